using System.Windows.Forms;

using System.Data.OleDb;
using System.Net.Mail;
using Cthuvien;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinDock;

namespace Express.Forms.GD
{
    public partial class van_tai_nhap_239 : fnhap
    {
        /// <summary>
        /// Plain settable properties with no checks, so negative counts or an empty code are held
        /// as given.
        /// </summary>
        public class Header
        {
            public string makh { set; get; }
            public int sobill { set; get; }
            public int sokien { set; get; }
            /// <summary>
            /// An int, so it holds only whole amounts and overflows past int.MaxValue.
            /// </summary>
            public int tongcuoc { set; get; }
        }
    }
}
