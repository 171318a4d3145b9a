/*
 * Two buttons run the same import-and-export flow: the user picks an Excel file, the worksheet
 * named Sheet1 is read through OLE DB into a DataTable, bang.P_DON is applied with a column name,
 * and the table is serialized to XML under the name "bp". That XML goes to dbsql.Fdt_LKE together
 * with a name string, and the DataTable it returns is written into a new, visible Excel workbook
 * by Excel_FromDataTable. The two handlers differ only in the column name given to P_DON and the
 * name passed to Fdt_LKE.
 */
using Cthuvien;
using System;
using System.Data;
using System.Data.OleDb;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using System.Data.SqlClient;
using System.Linq;
using Newtonsoft.Json;
using ClosedXML.Excel;
using Infragistics.Excel;
using DevComponents.DotNetBar;
using System.Net.Http.Headers;
using Excel = Microsoft.Office.Interop.Excel;

namespace transporter.Forms.KH
{  
    public partial class tien_ich : Cthuvien.fnhap
    {
        public tien_ich()
        {
            // InitializeComponent, in the designer half of this partial class, creates both
            // buttons and attaches their Click handlers, so it must run before the form is shown.
            this.InitializeComponent();
        }
        private void btn_dtac_goc_Click(object sender, EventArgs e)
        {

            se.se_nsd _nsd = se.Fse_KTRA();

            string path = String.Empty;
            DataTable dt = new DataTable();

            OpenFileDialog op = new OpenFileDialog();
            op.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx";
            op.Title = "Select a Excel file";
            // If the dialog is cancelled, path stays empty and the next check returns before
            // anything is read.
            if (op.ShowDialog() == DialogResult.OK) path = op.FileName;

            if (path == String.Empty)
                return;

            try
            {

                OleDbConnection cnn = new OleDbConnection();

                // Any path containing "xlsx" uses the ACE 12.0 provider, and every other path uses
                // Jet 4.0 with Excel 8.0. For example, "a.xlsx" goes to ACE and "a.xls" goes to
                // Jet. IMEX=1 makes the provider read mixed-type columns as text.
                if (path.Contains("xlsx"))
                {
                    cnn.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + path + ";Extended Properties=\"Excel 12.0;IMEX=1\";";
                }
                else
                {
                    cnn.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + path + ";Extended Properties=\"Excel 8.0;IMEX=1\";";
                }

                var da = new OleDbDataAdapter();

                // Only the sheet named Sheet1 is read. If the workbook has no such sheet, Fill
                // throws, control jumps to the catch, and the success message is skipped.
                da = new OleDbDataAdapter("select * from  [Sheet1$]", cnn);

                // Fill opens the closed connection itself and closes it again when it is done.
                da.Fill(dt);
                bang.P_DON(ref dt, "bill_dtac");

                dt.TableName = "bp";
                string bp = Cthuvien.bang.bang_xml(dt);

                DataTable dt_kq = dbsql.Fdt_LKE(bp, "CPN_EXCEL_BILL_DTAC_BILL_GOC");

                Excel_FromDataTable(dt_kq);

                MessageBox.Show("Phân tích excel thành công!");
            }
            catch (Exception ex)
            {

            }

        }

        /// <summary>
        /// Column names are written to row 1 and data rows start at row 2, using Excel's 1-based
        /// cells. For example, a table with 3 columns and 2 rows fills A1:C1 with headers and A2:C3
        /// with values.
        /// </summary>
        public static void Excel_FromDataTable(DataTable dt)
        {

            int total = dt.Rows.Count;
            double pt_all = 0;
            int i = 0;

            Excel.Application excel = new Excel.Application();
            Excel.Workbook wb = excel.Application.Workbooks.Add(true);

            int columnCounter = 0;

            foreach (DataColumn column in dt.Columns)
            {
                columnCounter = columnCounter + 1;
                excel.Cells[1, columnCounter] = column.ColumnName;
            }

            int rowCounter = 0;

            foreach (DataRow row in dt.Rows)
            {
                i++;
                rowCounter = rowCounter + 1;
                columnCounter = 0;

                foreach (DataColumn column in dt.Columns)
                {
                    columnCounter = columnCounter + 1;
                    excel.Cells[rowCounter + 1, columnCounter] = row[column.ColumnName];
                }

                // i * 100 / total is integer division done before conversion to double, so for i =
                // 1 and total = 3 the result is already 33. Total is never zero here because the
                // loop only runs when rows exist.
                double tp = i * 100 / total;
                pt_all = Math.Floor(tp);

            }

            object misValue = System.Reflection.Missing.Value;
            // Showing the application hands the new workbook to the user. Nothing in this method
            // saves or closes it.
            excel.Visible = true;

            Excel.Worksheet ws = (Excel.Worksheet)excel.ActiveSheet;
            ws.Activate();

        }

        /// <summary>
        /// This handler follows the same steps as btn_dtac_goc_Click but passes "so_bill" to P_DON
        /// and CPN_EXCEL_BILL_GOC_BILL_DTAC to Fdt_LKE.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            se.se_nsd _nsd = se.Fse_KTRA();

            string path = String.Empty;
            DataTable dt = new DataTable();

            OpenFileDialog op = new OpenFileDialog();
            op.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx";
            op.Title = "Select a Excel file";
            if (op.ShowDialog() == DialogResult.OK) path = op.FileName;

            if (path == String.Empty)
                return;

            try
            {

                OleDbConnection cnn = new OleDbConnection();

                if (path.Contains("xlsx"))
                {
                    cnn.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + path + ";Extended Properties=\"Excel 12.0;IMEX=1\";";
                }
                else
                {
                    cnn.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + path + ";Extended Properties=\"Excel 8.0;IMEX=1\";";
                }

                var da = new OleDbDataAdapter();

                da = new OleDbDataAdapter("select * from  [Sheet1$]", cnn);

                da.Fill(dt);
                bang.P_DON(ref dt, "so_bill");

                dt.TableName = "bp";
                string bp = Cthuvien.bang.bang_xml(dt);

                DataTable dt_kq = dbsql.Fdt_LKE(bp, "CPN_EXCEL_BILL_GOC_BILL_DTAC");

                Excel_FromDataTable(dt_kq);

                MessageBox.Show("Phân tích excel thành công!");
            }
            catch (Exception ex)
            {

            }
        }
    }
}
