// Written from its callers (fMain) because no file of the program held this class.
namespace Express.Forms.KT
{
    /// <summary>
    /// Quản lý gửi email: lists the rows of QUAN_LY_GUI_EMAIL_XEM in the shared listing screen.
    /// </summary>
    public class Quan_ly_gui_email : QuameFen.Forms.lke_chung
    {
        public Quan_ly_gui_email() : base("Quản lý gửi email", "QUAN_LY_GUI_EMAIL_XEM", 'D') { }
    }
}
