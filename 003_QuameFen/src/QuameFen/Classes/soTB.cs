using System.Windows.Forms;

namespace QuameFen.Classes
{
    /// <summary>
    /// Number box companion of ngayTB; form1 reads and writes it by Text, matched by control name.
    /// </summary>
    public class soTB : TextBox
    {
    }
}
