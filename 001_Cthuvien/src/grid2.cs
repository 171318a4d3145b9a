using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

namespace Cthuvien
{
    public partial class grid2
    {
    }
}
