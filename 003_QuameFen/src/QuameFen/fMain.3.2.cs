using System;
using System.Data.OleDb;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Infragistics.Win.UltraWinTabbedMdi;
namespace QuameFen
{
    public partial class fMain : DevComponents.DotNetBar.Office2007Form
    {

    }
}
