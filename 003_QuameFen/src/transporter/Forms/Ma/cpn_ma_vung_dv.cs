// Written from its callers (fMain) because no file of the program held this class.
namespace transporter.Forms.Ma
{
    /// <summary>
    /// Vùng dịch vụ: lists the rows of CPN_MA_VUNG_DV_XEM in the shared listing screen.
    /// </summary>
    public class cpn_ma_vung_dv : QuameFen.Forms.lke_chung
    {
        public cpn_ma_vung_dv() : base("Vùng dịch vụ", "CPN_MA_VUNG_DV_XEM", 'K') { }
    }
}
