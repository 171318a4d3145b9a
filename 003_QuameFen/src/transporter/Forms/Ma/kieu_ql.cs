// Written from its callers (fMain) because no file of the program held this class.
namespace transporter.Forms.Ma
{
    /// <summary>
    /// Kiểu quản lý: lists the rows of BP_KIEU_QL_XEM in the shared listing screen.
    /// </summary>
    public class kieu_ql : QuameFen.Forms.lke_chung
    {
        public kieu_ql() : base("Kiểu quản lý", "BP_KIEU_QL_XEM", 'K') { }
    }
}
