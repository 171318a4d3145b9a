using System.Data.SqlClient;
using System.Net.Http;
using System.Windows.Forms;
using ClosedXML.Excel;
using Newtonsoft.Json;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDock;
using Cthuvien;
using CrystalDecisions.Shared;
using Infragistics.Win;
using Microsoft.CSharp.RuntimeBinder;
using CrystalDecisions.CrystalReports.Engine;
using System.Runtime.CompilerServices;
using QuameFen.Properties;
using QuameFen.Forms;

namespace QuameFen.Forms.GD
{
	public partial class giao_dich_580 : Cthuvien.fnhap
	{
	}
}
