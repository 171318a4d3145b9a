// Written from its callers (fMain) because no file of the program held this class.
namespace QuameFen.Forms
{
    /// <summary>
    /// Nhập báo phát bưu tá: lists the rows of CPN_GD_PHAT_XEM in the shared listing screen.
    /// </summary>
    public class frmgdphat : QuameFen.Forms.lke_chung
    {
        public frmgdphat() : base("Nhập báo phát bưu tá", "CPN_GD_PHAT_XEM", 'T') { }
    }
}
