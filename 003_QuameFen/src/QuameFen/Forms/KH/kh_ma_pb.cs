// Written from its callers (fMain) because no file of the program held this class.
namespace QuameFen.Forms.KH
{
    /// <summary>
    /// Phòng ban khách hàng: lists the rows of KH_MA_PB_XEM in the shared listing screen.
    /// </summary>
    public class kh_ma_pb : QuameFen.Forms.lke_chung
    {
        public kh_ma_pb() : base("Phòng ban khách hàng", "KH_MA_PB_XEM", 'D') { }
    }
}
