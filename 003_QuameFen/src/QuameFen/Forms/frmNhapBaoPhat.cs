// Written from its callers (fMain) because no file of the program held this class.
namespace QuameFen.Forms
{
    /// <summary>
    /// Nhập báo phát: lists the rows of CPN_NHAP_BAO_PHAT_XEM in the shared listing screen.
    /// </summary>
    public class frmNhapBaoPhat : QuameFen.Forms.lke_chung
    {
        public frmNhapBaoPhat() : base("Nhập báo phát", "CPN_NHAP_BAO_PHAT_XEM", 'T') { }
    }
}
