// Written from its callers (fMain) because no file of the program held this class.
namespace QuameFen.Forms
{
    /// <summary>
    /// Tìm kiếm: lists the rows of CPN_TIM_KIEM_BP_430 in the shared listing screen.
    /// </summary>
    public class Timkiem430 : QuameFen.Forms.lke_chung
    {
        public Timkiem430() : base("Tìm kiếm", "CPN_TIM_KIEM_BP_430", 'T') { }
    }
}
