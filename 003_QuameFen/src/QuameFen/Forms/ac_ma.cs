// Written from its callers (fMain) because no file of the program held this class.
namespace QuameFen.Forms
{
    /// <summary>
    /// Cấp phát mã: lists the rows of CPN_CAP_PHAT_MA_LKE in the shared listing screen.
    /// </summary>
    public class ac_ma : QuameFen.Forms.lke_chung
    {
        public ac_ma() : base("Cấp phát mã", "CPN_CAP_PHAT_MA_LKE", 'D') { }
    }
}
