// Written from its callers (fMain) because no file of the program held this class.
namespace transporter.Forms.KH
{
    /// <summary>
    /// Điều chỉnh thời gian: lists the rows of DCHINH_TGIA_XEM in the shared listing screen.
    /// </summary>
    public class dchinh_tgia : QuameFen.Forms.lke_chung
    {
        public dchinh_tgia() : base("Điều chỉnh thời gian", "DCHINH_TGIA_XEM", 'D') { }
    }
}
