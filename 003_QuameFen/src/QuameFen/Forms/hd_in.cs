// Written from its callers (fMain) because no file of the program held this class.
namespace QuameFen.Forms
{
    /// <summary>
    /// Hóa đơn in: lists the rows of PHD_HD_IN_LKE in the shared listing screen.
    /// </summary>
    public class hd_in : QuameFen.Forms.lke_chung
    {
        public hd_in() : base("Hóa đơn in", "PHD_HD_IN_LKE", 'D') { }
    }
}
