// Written from its callers (fMain) because no file of the program held this class.
namespace QuameFen.Forms
{
    /// <summary>
    /// Định vị: lists the rows of CPN_DINH_VI_BP_120 in the shared listing screen.
    /// </summary>
    public class Tracking_120 : QuameFen.Forms.lke_chung
    {
        public Tracking_120() : base("Định vị", "CPN_DINH_VI_BP_120", 'T') { }
    }
}
