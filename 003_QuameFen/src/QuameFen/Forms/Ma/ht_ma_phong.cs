// Written from its callers (fMain) because no file of the program held this class.
namespace QuameFen.Forms.Ma
{
    /// <summary>
    /// Mã phòng: lists the rows of HT_MA_PHONG_XEM in the shared listing screen.
    /// </summary>
    public class ht_ma_phong : QuameFen.Forms.lke_chung
    {
        public ht_ma_phong() : base("Mã phòng", "HT_MA_PHONG_XEM", 'D') { }
    }
}
