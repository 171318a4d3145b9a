// Written from its callers (fMain) because no file of the program held this class.
namespace Express.Forms.GD
{
    /// <summary>
    /// Chốt số liệu vận tải: lists the rows of VAN_TAI_TKE_XEM in the shared listing screen.
    /// </summary>
    public class van_tai_tke : QuameFen.Forms.lke_chung
    {
        public van_tai_tke() : base("Chốt số liệu vận tải", "VAN_TAI_TKE_XEM", 'D') { }
    }
}
