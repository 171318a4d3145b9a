/*
 * Imports bill numbers from an Excel sheet, sends them to the database for checking, and opens two
 * Excel workbooks with the bills split by the check's result. Excel_FromDataTable writes any
 * DataTable into a new visible Excel window, and button3_Click calls it once per group.
 * btn_bstt_Click checks the grid rows, then sends them as one XML payload to CPN_BSTT.
 * button4_Click raises the b_file_bstt flag only while nhap_file runs.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cthuvien;
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_raldavex : Cthuvien.fnhap
    {

        private void button3_Click(System.Object sender, System.EventArgs e)
        {
            se.se_nsd nsdt = Cthuvien.se.Fse_KTRA();
            String strfilepath = String.Empty;
            DataTable dt_pt = new DataTable();
            var myOpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            myOpenFileDialog.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx";
            myOpenFileDialog.Title = "Select a Excel file";
            // A cancelled dialog leaves the path empty, and the next check ends the handler before
            // any connection is built.
            if (myOpenFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                strfilepath = myOpenFileDialog.FileName;
            if (strfilepath == string.Empty)
                return;
            try
            {
                System.Data.OleDb.OleDbConnection oleDbCon = new System.Data.OleDb.OleDbConnection();
                // Any path containing "xlsx" uses the ACE 12.0 provider, and anything else uses
                // Jet 4.0. IMEX=1 makes columns with mixed types read as text.
                if (strfilepath.Contains("xlsx"))
                {
                    oleDbCon.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + strfilepath + ";Extended Properties=\"Excel 12.0;IMEX=1\";";
                }
                else
                {
                    oleDbCon.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + strfilepath + ";Extended Properties=\"Excel 8.0;IMEX=1\";";
                }
                System.Data.OleDb.OleDbDataAdapter oleDAdapter = new System.Data.OleDb.OleDbDataAdapter();
                // Only the worksheet named Sheet1 is read, so a workbook without that sheet fails
                // inside the try.
                oleDAdapter = new System.Data.OleDb.OleDbDataAdapter("select * from  [Sheet1$]", oleDbCon);
                oleDAdapter.Fill(dt_pt);
                bang.P_DON(ref dt_pt, "so_bill");
                dt_pt.TableName = "bp";
                string xmlbp = bang.bang_xml(dt_pt);
                // The table is renamed "bp" and serialized to XML before the call, so the payload
                // carries that table name. Each result row carries so_bill and a ktra flag.
                DataTable dt_check = dbsql.Fdt_LKE(xmlbp, "CPN_BP_EXCEL_PT");

                // Two independent copies are made so each can be trimmed by so_bill separately.
                DataTable dt_pt_1 = dt_pt.Copy();
                DataTable dt_pt_eli = dt_pt.Copy();

                int dem = 0;
                // A ktra of "1" applies P_BO_HANG to dt_pt_eli for that bill, and any other value
                // applies it to dt_pt_1, so each copy ends up handling one group.
                for (int i = 0; i < dt_check.Rows.Count; i++)
                {
                    if (dt_check.Rows[i]["ktra"].ToString() == "1")
                    {
                        bang.P_BO_HANG(ref dt_pt_eli, "so_bill", dt_check.Rows[i]["so_bill"].ToString());
                    }
                    else
                    {
                        bang.P_BO_HANG(ref dt_pt_1, "so_bill", dt_check.Rows[i]["so_bill"].ToString());
                    }
                }
                // Only the first table gets the tinh_trang column, which holds the "Đã sử dụng"
                // label.
                bang.P_THEM_COL(ref dt_pt_1, "tinh_trang", "Đã sử dụng");
                System.Windows.Forms.MessageBox.Show("Xuất Excel danh sách bill đã sử dụng");
                Excel_FromDataTable(dt_pt_1);

                System.Windows.Forms.MessageBox.Show("Xuất Excel danh sách bill chưa sử dụng");
                Excel_FromDataTable(dt_pt_eli);
                System.Windows.Forms.MessageBox.Show("Phân tích excel thành công!");
            }
            catch (Exception)
            {
            }

        }


        void Excel_FromDataTable(System.Data.DataTable dt)
        {
            int soluong = dt.Rows.Count;
            int percent = 0;
            int dem = 0;
            Microsoft.Office.Interop.Excel.Application excel = new Microsoft.Office.Interop.Excel.Application();
            Microsoft.Office.Interop.Excel.Workbook wb = excel.Application.Workbooks.Add(true);

            int i = 0;
            int j;
            // Row 1 holds the column names, so data starts at row 2 (j + 1).
            foreach (System.Data.DataColumn c in dt.Columns)
            {
                i++;
                excel.Cells[1, i] = c.ColumnName;
            }
            j = 0;
            foreach (System.Data.DataRow dr in dt.Rows)
            {
                dem++;
                j++;
                i = 0;
                foreach (System.Data.DataColumn c in dt.Columns)
                {
                    i++;
                    excel.Cells[j + 1, i] = dr[c.ColumnName];
                }
                // The division is done in integers before widening to double. For example, 3 of 7
                // rows gives 300 / 7 = 42. An empty table never enters the loop, so soluong = 0 is
                // never divided by.
                double habv = dem * 100 / soluong;
                percent = (int)Math.Floor(habv);
            }

            object misValue = System.Reflection.Missing.Value;
            // The window is shown only after every cell is filled.
            excel.Visible = true;
            Microsoft.Office.Interop.Excel.Worksheet worksheet1 = (Microsoft.Office.Interop.Excel.Worksheet)excel.ActiveSheet;

            worksheet1.Activate();
        }


        private void button4_Click(object sender, System.EventArgs e)
        {
            // The flag is 1 only during nhap_file and is reset to 0 once nhap_file returns.
            b_file_bstt = 1;
            nhap_file();
            b_file_bstt = 0;
        }

        private void mau_in_ValueChanged(object sender, EventArgs e)
        {

        }

        private void dr_kh_Leave(object sender, EventArgs e)
        {

        }

        private void dr_kh_RowSelected(object sender, Infragistics.Win.UltraWinGrid.RowSelectedEventArgs e)
        {

        }

        private void btn_bstt_Click(object sender, EventArgs e)
        {
            System.Data.DataTable dt = Cthuvien.grid2.Fdt_GRID_BANG(gr_lke);
            dt.TableName = "bp";
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Thousands separators are removed, so "1,250" becomes "1250".
                dt.Rows[i]["kluong_qd"] = dt.Rows[i]["kluong_qd"].ToString().Replace(",", "");
                dt.Rows[i]["ma_dvi_htai"] = tinh_gui.Text;

                // A ma_tinh of length 3 or 4 stops the whole batch, and the message shows the
                // 1-based row number. Nothing is sent if any row fails.
                if (dt.Rows[i]["ma_tinh"].ToString().Length == 3 || dt.Rows[i]["ma_tinh"].ToString().Length == 4)
                {
                    System.Windows.Forms.MessageBox.Show("loi:sai ma tinh dòng " + (i + 1).ToString() + ":loi");
                    return;
                }
            }

            string xml = Cthuvien.bang.bang_xml(dt);
            Object[] parameters = new Object[] { xml };
            // The whole grid goes as a single XML parameter, not one call per row.
            Cthuvien.dbsql.P_GOIHAM(parameters, "CPN_BSTT");
        }

        protected override void Dispose(bool disposing)
        {
            // This is the standard designer pattern: components are released only on an explicit
            // dispose, and the base form is always disposed.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
