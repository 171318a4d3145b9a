// Written from its callers (fMain) because no file of the program held this class.
namespace transporter.Forms.KH
{
    /// <summary>
    /// Đối soát nạp tiền: lists the rows of DOI_SOAT_NAP_TIEN_XEM in the shared listing screen.
    /// </summary>
    public class Doi_soat_nap_tien : QuameFen.Forms.lke_chung
    {
        public Doi_soat_nap_tien() : base("Đối soát nạp tiền", "DOI_SOAT_NAP_TIEN_XEM", 'D') { }
    }
}
