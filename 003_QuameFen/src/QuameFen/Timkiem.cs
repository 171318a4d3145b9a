// Written from its callers (fMain) because no file of the program held this class.
namespace QuameFen
{
    /// <summary>
    /// Tìm kiếm: lists the rows of CPN_TIM_KIEM_BP in the shared listing screen.
    /// </summary>
    public class Timkiem : QuameFen.Forms.lke_chung
    {
        public Timkiem() : base("Tìm kiếm", "CPN_TIM_KIEM_BP", 'T') { }
    }
}
