// Written from its callers (fMain) because no file of the program held this class.
namespace transporter.Forms.KT
{
    /// <summary>
    /// Kho nội đồng: lists the rows of VTAI_KHO_XEM in the shared listing screen.
    /// </summary>
    public class VTAI_KHO : QuameFen.Forms.lke_chung
    {
        public VTAI_KHO() : base("Kho nội đồng", "VTAI_KHO_XEM", 'D') { }
    }
}
