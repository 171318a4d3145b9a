// Written from its callers (fMain) because no file of the program held this class.
namespace Express.Forms.Ma
{
    /// <summary>
    /// Phụ phí xăng dầu: lists the rows of VTAI_PHI_XANG_DAU_XEM in the shared listing screen.
    /// </summary>
    public class VTAI_PHI_XANG_DAU : QuameFen.Forms.lke_chung
    {
        public VTAI_PHI_XANG_DAU() : base("Phụ phí xăng dầu", "VTAI_PHI_XANG_DAU_XEM", 'K') { }
    }
}
