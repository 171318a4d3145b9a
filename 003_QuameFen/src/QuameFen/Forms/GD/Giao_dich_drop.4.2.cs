using System;
using System.Linq;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System.Text.RegularExpressions;
using Infragistics.Win.Misc;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_drop : fnhap
    {


    }
}
