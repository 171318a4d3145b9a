// Written from its callers (fMain) because no file of the program held this class.
namespace QuameFen.Forms.KH
{
    /// <summary>
    /// Công nợ khách hàng: lists the rows of KH_CONGNO_XEM in the shared listing screen.
    /// </summary>
    public class kh_congno : QuameFen.Forms.lke_chung
    {
        public kh_congno() : base("Công nợ khách hàng", "KH_CONGNO_XEM", 'D') { }
    }
}
