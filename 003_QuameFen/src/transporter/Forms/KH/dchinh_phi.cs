// Written from its callers (fMain) because no file of the program held this class.
namespace transporter.Forms.KH
{
    /// <summary>
    /// Điều chỉnh phí: lists the rows of DCHINH_PHI_XEM in the shared listing screen.
    /// </summary>
    public class dchinh_phi : QuameFen.Forms.lke_chung
    {
        public dchinh_phi() : base("Điều chỉnh phí", "DCHINH_PHI_XEM", 'D') { }
    }
}
