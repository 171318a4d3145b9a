// Written from its callers (fMain) because no file of the program held this class.
namespace QuameFen.Forms
{
    /// <summary>
    /// Tìm kiếm: lists the rows of CPN_TIM_KIEM_BP_850 in the shared listing screen.
    /// </summary>
    public class tim_kiem_850 : QuameFen.Forms.lke_chung
    {
        public tim_kiem_850() : base("Tìm kiếm", "CPN_TIM_KIEM_BP_850", 'T') { }
    }
}
