// Written from its callers (fMain) because no file of the program held this class.
namespace transporter.Forms.KT
{
    /// <summary>
    /// Tên xe: lists the rows of VTAI_TEN_XE_XEM in the shared listing screen.
    /// </summary>
    public class VTAI_TEN_XE : QuameFen.Forms.lke_chung
    {
        public VTAI_TEN_XE() : base("Tên xe", "VTAI_TEN_XE_XEM", 'D') { }
    }
}
