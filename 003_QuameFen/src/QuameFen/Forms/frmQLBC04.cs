// Written from its callers (fMain) because no file of the program held this class.
namespace QuameFen.Forms
{
    /// <summary>
    /// Quản lý BC04 bưu tá: lists the rows of CPN_QL_BC04_XEM in the shared listing screen.
    /// </summary>
    public class frmQLBC04 : QuameFen.Forms.lke_chung
    {
        public frmQLBC04() : base("Quản lý BC04 bưu tá", "CPN_QL_BC04_XEM", 'D') { }
    }
}
