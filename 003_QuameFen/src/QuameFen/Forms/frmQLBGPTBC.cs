// Written from its callers (fMain) because no file of the program held this class.
namespace QuameFen.Forms
{
    /// <summary>
    /// Quản lý gửi phát tại bưu cục: lists the rows of CPN_QL_BG_PT_BC_XEM in the shared listing screen.
    /// </summary>
    public class frmQLBGPTBC : QuameFen.Forms.lke_chung
    {
        public frmQLBGPTBC() : base("Quản lý gửi phát tại bưu cục", "CPN_QL_BG_PT_BC_XEM", 'D') { }
    }
}
