using Cthuvien;
using System.Windows.Forms;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich : fnhap
    {
    }
}
