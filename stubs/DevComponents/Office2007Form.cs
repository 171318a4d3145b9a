// Stand-in for DevComponents DotNetBar's Office2007Form, written from its callers in this repo (fMain, Cthuvien.fnhap and
// the forms built on it): the callers use it only as a form base, so it is a plain Windows Forms form.
namespace DevComponents.DotNetBar
{
    public class Office2007Form : System.Windows.Forms.Form
    {
    }
}
