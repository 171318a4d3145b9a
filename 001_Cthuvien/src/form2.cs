using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

namespace Cthuvien
{
public partial class form2
{
}
}
