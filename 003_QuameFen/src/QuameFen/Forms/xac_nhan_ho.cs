// Written from its callers (fMain) because no file of the program held this class.
namespace QuameFen.Forms
{
    /// <summary>
    /// Xác nhận hộ: lists the rows of CPN_XAC_NHAN_HO_XEM in the shared listing screen.
    /// </summary>
    public class xac_nhan_ho : QuameFen.Forms.lke_chung
    {
        public xac_nhan_ho() : base("Xác nhận hộ", "CPN_XAC_NHAN_HO_XEM", 'D') { }
    }
}
