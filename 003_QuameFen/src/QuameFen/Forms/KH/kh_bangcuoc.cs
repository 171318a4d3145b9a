// Written from its callers (fMain) because no file of the program held this class.
namespace QuameFen.Forms.KH
{
    /// <summary>
    /// Bảng cước khách hàng: lists the rows of KH_BANGCUOC_XEM in the shared listing screen.
    /// </summary>
    public class kh_bangcuoc : QuameFen.Forms.lke_chung
    {
        public kh_bangcuoc() : base("Bảng cước khách hàng", "KH_BANGCUOC_XEM", 'D') { }
    }
}
