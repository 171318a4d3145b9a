using Cthuvien;
using Infragistics.Documents.Excel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
namespace QuameFen.Forms.GD
{
    public partial class giao_dich : Cthuvien.fnhap
    {
    }
}
