// Written from its callers (fMain) because no file of the program held this class.
namespace transporter.Forms.KH
{
    /// <summary>
    /// Cước dịch vụ: lists the rows of CPN_MA_CUOC_DV_XEM in the shared listing screen.
    /// </summary>
    public class kh_cuoc_dv : QuameFen.Forms.lke_chung
    {
        public kh_cuoc_dv() : base("Cước dịch vụ", "CPN_MA_CUOC_DV_XEM", 'D') { }
    }
}
