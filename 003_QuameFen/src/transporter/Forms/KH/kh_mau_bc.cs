// Written from its callers (fMain) because no file of the program held this class.
namespace transporter.Forms.KH
{
    /// <summary>
    /// Mẫu báo cáo khách hàng: lists the rows of KH_MAU_BC_XEM in the shared listing screen.
    /// </summary>
    public class kh_mau_bc : QuameFen.Forms.lke_chung
    {
        public kh_mau_bc() : base("Mẫu báo cáo khách hàng", "KH_MAU_BC_XEM", 'D') { }
    }
}
