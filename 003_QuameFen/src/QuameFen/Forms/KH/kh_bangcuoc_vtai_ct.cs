// Written from its callers (fMain) because no file of the program held this class.
namespace QuameFen.Forms.KH
{
    /// <summary>
    /// Bảng cước vận tải chi tiết: lists the rows of KH_BANGCUOC_VTAI_CT_XEM in the shared listing screen.
    /// </summary>
    public class kh_bangcuoc_vtai_ct : QuameFen.Forms.lke_chung
    {
        public kh_bangcuoc_vtai_ct() : base("Bảng cước vận tải chi tiết", "KH_BANGCUOC_VTAI_CT_XEM", 'D') { }
    }
}
