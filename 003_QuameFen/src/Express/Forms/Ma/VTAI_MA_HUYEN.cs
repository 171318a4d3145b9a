// Written from its callers (fMain) because no file of the program held this class.
namespace Express.Forms.Ma
{
    /// <summary>
    /// Mã huyện vận tải: lists the rows of VTAI_MA_HUYEN_XEM in the shared listing screen.
    /// </summary>
    public class VTAI_MA_HUYEN : QuameFen.Forms.lke_chung
    {
        public VTAI_MA_HUYEN() : base("Mã huyện vận tải", "VTAI_MA_HUYEN_XEM", 'K') { }
    }
}
