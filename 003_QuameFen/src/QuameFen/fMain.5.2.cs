#region Using Directives

using System;
using System.Data;
using System.Windows.Forms;
using QuameFen.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Cthuvien;
using System.Diagnostics;
using Infragistics.Win.UltraWinDataSource;
using System.Data.OracleClient;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Documents.Excel;
using Newtonsoft.Json;
using System.Net.Http;
using transporter.Forms;
using System.Web.Services.Description;
using System.Deployment.Application;
using CrystalDecisions.Shared;
using Infragistics.Win.Misc;
using System.Runtime.Remoting.Messaging;


#endregion

namespace QuameFen
{
    public partial class fMain : DevComponents.DotNetBar.Office2007Form
    {
    }
}
