// Written from its callers (fMain) because no file of the program held this class.
namespace Express.Forms.Ma
{
    /// <summary>
    /// Mã vùng vận tải: lists the rows of VTAI_MA_VUNG_XEM in the shared listing screen.
    /// </summary>
    public class vtai_ma_vung : QuameFen.Forms.lke_chung
    {
        public vtai_ma_vung() : base("Mã vùng vận tải", "VTAI_MA_VUNG_XEM", 'K') { }
    }
}
