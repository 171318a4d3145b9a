// Written from its callers (fMain) because no file of the program held this class.
namespace QuameFen.Forms.Ma
{
    /// <summary>
    /// Mã khu vực: lists the rows of CPN_MA_KV_XEM in the shared listing screen.
    /// </summary>
    public class cpn_ma_kv : QuameFen.Forms.lke_chung
    {
        public cpn_ma_kv() : base("Mã khu vực", "CPN_MA_KV_XEM", 'K') { }
    }
}
