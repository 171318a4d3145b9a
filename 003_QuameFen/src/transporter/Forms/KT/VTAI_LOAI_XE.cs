// Written from its callers (fMain) because no file of the program held this class.
namespace transporter.Forms.KT
{
    /// <summary>
    /// Loại trọng tải: lists the rows of VTAI_LOAI_XE_XEM in the shared listing screen.
    /// </summary>
    public class VTAI_LOAI_XE : QuameFen.Forms.lke_chung
    {
        public VTAI_LOAI_XE() : base("Loại trọng tải", "VTAI_LOAI_XE_XEM", 'K') { }
    }
}
