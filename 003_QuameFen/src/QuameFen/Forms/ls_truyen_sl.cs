// Written from its callers (fMain) because no file of the program held this class.
namespace QuameFen.Forms
{
    /// <summary>
    /// Lịch sử truyền số liệu: lists the rows of CPN_LS_TRUYEN_SL_XEM in the shared listing screen.
    /// </summary>
    public class ls_truyen_sl : QuameFen.Forms.lke_chung
    {
        public ls_truyen_sl() : base("Lịch sử truyền số liệu", "CPN_LS_TRUYEN_SL_XEM", 'D') { }
    }
}
