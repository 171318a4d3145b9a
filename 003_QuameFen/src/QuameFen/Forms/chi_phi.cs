// Written from its callers (fMain) because no file of the program held this class.
namespace QuameFen.Forms
{
    /// <summary>
    /// Chi phí nhóm: lists the rows of CPN_CHI_PHI_XEM in the shared listing screen.
    /// </summary>
    public class chi_phi : QuameFen.Forms.lke_chung
    {
        public chi_phi() : base("Chi phí nhóm", "CPN_CHI_PHI_XEM", 'D') { }
    }
}
