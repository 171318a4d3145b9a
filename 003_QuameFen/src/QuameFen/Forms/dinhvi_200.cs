// Written from its callers (fMain) because no file of the program held this class.
namespace QuameFen.Forms
{
    /// <summary>
    /// Định vị: lists the rows of CPN_DINH_VI_BP_200 in the shared listing screen.
    /// </summary>
    public class dinhvi_200 : QuameFen.Forms.lke_chung
    {
        public dinhvi_200() : base("Định vị", "CPN_DINH_VI_BP_200", 'T') { }
    }
}
