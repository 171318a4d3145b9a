/*
 * Lets an operator check a spreadsheet of waybill numbers against the server and send grid rows to
 * the server. The import handler reads the first sheet through OLE DB and sends it as XML to
 * CPN_BP_EXCEL_PT. It splits the returned flags into two copies of the sheet and opens each copy
 * in a new Excel window. The send handler cleans the grid rows and stamps each one with the
 * sending unit. It stops at the first row with a bad province code, and otherwise calls CPN_BSTT.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Microsoft.Office.Interop.Excel;
using DataTable = System.Data.DataTable;

namespace QuameFen.Forms.GD
{
	public partial class giao_dich_raldavex : Cthuvien.fnhap
	{
        private void button3_Click(object sender, EventArgs e)
		{
			se.se_nsd se_nsd = se.Fse_KTRA();
			string fileName = string.Empty;
			DataTable data_xls = new DataTable();
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx";
            dialog.Title = "Select a Excel file";

            if (dialog.ShowDialog() == DialogResult.OK)
                fileName = dialog.FileName;

            // A cancelled dialog leaves the name empty, so nothing is read.
            if (fileName == string.Empty)
            { 
                return;
            }

            try
            {
                System.Data.OleDb.OleDbConnection MyConnection;
                System.Data.OleDb.OleDbDataAdapter MyCommand;
                MyConnection = new System.Data.OleDb.OleDbConnection();

                // Any path containing "xlsx" goes to the ACE provider and every other path to Jet;
                // IMEX=1 makes mixed-type columns read as text.
                if (fileName.Contains("xlsx"))
                {
                    MyConnection.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + fileName + ";" + "Extended Properties=\"Excel 12.0;" + "IMEX=1\";";
                }
                else
                {
                    MyConnection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + fileName + ";" + "Extended Properties=\"Excel 8.0;" + "IMEX=1\";";
                }

                MyCommand = new System.Data.OleDb.OleDbDataAdapter();

                // Only a sheet named Sheet1 is read; a missing sheet throws and ends in the silent
                // catch below.
                MyCommand = new System.Data.OleDb.OleDbDataAdapter("select * from  [Sheet1$]", MyConnection);

                MyCommand.Fill(data_xls);
                bang.P_DON(ref data_xls, "so_bill");

                data_xls.TableName = "bp";
                string bp = bang.bang_xml(data_xls);

                // Each returned row carries a so_bill and a ktra flag that picks which copy loses
                // that bill.
                DataTable dt = dbsql.Fdt_LKE(bp, "CPN_BP_EXCEL_PT");
                // Two independent copies let each list drop rows without affecting the other.
                DataTable data_chua = data_xls.Copy();
                DataTable data_da = data_xls.Copy();

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // A bill flagged "1" is removed from data_da and kept in data_chua; any other
                    // flag removes it from data_chua.
                    if (dt.Rows[i]["ktra"].ToString() == "1")
                        bang.P_BO_HANG(ref data_da, "so_bill", dt.Rows[i]["so_bill"].ToString());
                    else
                        bang.P_BO_HANG(ref data_chua, "so_bill", dt.Rows[i]["so_bill"].ToString());
                }


                bang.P_THEM_COL(ref data_chua, "tinh_trang", "Đã sử dụng");

                MessageBox.Show("Xuất Excel danh sách bill đã sử dụng");
                Excel_FromDataTable(data_chua);

                MessageBox.Show("Xuất Excel danh sách bill chưa sử dụng");
                Excel_FromDataTable(data_da);

                MessageBox.Show("Phân tích excel thành công!");
            }
            catch (Exception)
            {
                // Any failure ends the click with no message, and no Excel window opens if it
                // happens before the first export.
                return;
            }
		}
        /// <summary>
        /// Row 1 holds the column names and data starts on row 2, both 1-based; two columns and
        /// three rows fill A1:B1 and A2:B4.
        /// </summary>
        private void Excel_FromDataTable(DataTable dt)
        {
            Microsoft.Office.Interop.Excel.Application excel = new Microsoft.Office.Interop.Excel.Application();  // creating new Excelapplication  
            Workbook workbook = excel.Application.Workbooks.Add(true); //creating workbook  

            int col = 0;
            foreach (DataColumn column in dt.Columns)
            {
                col++;
                excel.Cells[1, col] = column.ColumnName;
            }

            int row = 0;
            foreach (DataRow item in dt.Rows)
            {
                row++;
                col = 0;

                foreach (DataColumn column in dt.Columns)
                {
                    col++;

                    excel.Cells[row + 1, col] = item[column.ColumnName];
                }
            }

            excel.Visible = true;

            Worksheet worksheet = (Worksheet)excel.ActiveSheet;
            worksheet.Activate();
        }
        private void button4_Click(object sender, EventArgs e)
		{
			// The flag is 1 only while nhap_file runs and goes back to 0 afterwards.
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

		private void dr_kh_RowSelected(object sender, RowSelectedEventArgs e)
		{
		}

		private void btn_bstt_Click(object sender, EventArgs e)
		{
			DataTable dataTable = grid2.Fdt_GRID_BANG(gr_lke);
			dataTable.TableName = "bp";
			for (int i = 0; i < dataTable.Rows.Count; i++)
			{
				// Thousands separators are stripped, so "1,250" is sent as "1250".
				dataTable.Rows[i]["kluong_qd"] = dataTable.Rows[i]["kluong_qd"].ToString().Replace(",", "");
			}
			for (int j = 0; j < dataTable.Rows.Count; j++)
			{
				dataTable.Rows[j]["ma_dvi_htai"] = tinh_gui.Text;
				// A 3- or 4-character province code on row j stops the send, reporting j+1, so
				// index 0 shows as row 1, and CPN_BSTT is not called.
				if (dataTable.Rows[j]["ma_tinh"].ToString().Length == 3 || dataTable.Rows[j]["ma_tinh"].ToString().Length == 4)
				{
					MessageBox.Show("loi:sai ma tinh dòng " + (j + 1) + ":loi");
					return;
				}
			}
			string bp = bang.bang_xml(dataTable);
			object[] item = new object[1] { bp };
			dbsql.P_GOIHAM(item, "CPN_BSTT");
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
