/*
 * Handles the parcel entry form's buttons and grid events. Handlers read the user's unit code from
 * se.Fse_KTRA, the grid gr_lke, or an Excel sheet the user picks, and several of them turn the
 * data into an XML table with bang.bang_xml and pass it to a named stored routine through dbsql.
 * The two Excel imports read Sheet1 over OLE DB, using the ACE provider when the path contains
 * "xlsx" and Jet otherwise. Results go out through Excel automation or the grid exporter. Form
 * fields such as b_so_id_ctu, b_xoa_dong, b_enter and b_file_bstt carry state between handlers,
 * and several handlers set one only around a single call.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;

namespace QuameFen.Forms.GD;

public partial class giao_dich_ad_moi : fnhap
{
	/// <summary>
	/// Opens the Excel template for the user's unit, chosen by ma_dvi in branch order so the first
	/// matching list wins. For example, "831" gets file_mau_830.xls. Only if no unit list matches
	/// does b_kieu_cty "560" choose file_mau_560.xls, and otherwise the generic file_mau.xls is
	/// used.
	/// </summary>
	private void btn_mau_Click(object sender, EventArgs e)
	{
		se.se_nsd nsd = se.Fse_KTRA();
		string text = "";
		if (nsd.ma_dvi == "650")
		{
			text = Application.StartupPath + "\\bc\\file_mau_650.xls";
		}
		else if (nsd.ma_dvi == "830" || nsd.ma_dvi == "831")
		{
			text = Application.StartupPath + "\\bc\\file_mau_830.xls";
		}
		else if (nsd.ma_dvi == "740" || nsd.ma_dvi == "741" || nsd.ma_dvi == "170" || nsd.ma_dvi == "171" || nsd.ma_dvi == "760" || nsd.ma_dvi == "110" || nsd.ma_dvi == "120" || nsd.ma_dvi == "280" || nsd.ma_dvi == "260" || nsd.ma_dvi == "300" || nsd.ma_dvi == "320" || nsd.ma_dvi == "350" || nsd.ma_dvi == "642" || nsd.ma_dvi == "380" || nsd.ma_dvi == "390" || nsd.ma_dvi == "400" || nsd.ma_dvi == "290" || nsd.ma_dvi == "420" || nsd.ma_dvi == "430" || nsd.ma_dvi == "440" || nsd.ma_dvi == "460" || nsd.ma_dvi == "500" || nsd.ma_dvi == "220" || nsd.ma_dvi == "340" || nsd.ma_dvi == "660" || nsd.ma_dvi == "550" || nsd.ma_dvi == "510" || nsd.ma_dvi == "580" || nsd.ma_dvi == "240" || nsd.ma_dvi == "590" || nsd.ma_dvi == "100" || nsd.ma_dvi == "820")
		{
			text = Application.StartupPath + "\\bc\\file_mau_740.xls";
		}
		else if (nsd.ma_dvi == "150" || nsd.ma_dvi == "330" || nsd.ma_dvi == "360")
		{
			text = Application.StartupPath + "\\bc\\file_mau_150.xls";
		}
		else if (nsd.ma_dvi == "180" || nsd.ma_dvi == "181" || nsd.ma_dvi == "182" || nsd.ma_dvi == "183" || nsd.ma_dvi == "184" || nsd.ma_dvi == "185")
		{
			text = Application.StartupPath + "\\bc\\file_mau_180.xls";
		}
		else if (nsd.ma_dvi == "680" || nsd.ma_dvi == "681" || nsd.ma_dvi == "682" || nsd.ma_dvi == "683" || nsd.ma_dvi == "684" || nsd.ma_dvi == "685" || nsd.ma_dvi == "686" || nsd.ma_dvi == "687" || nsd.ma_dvi == "688" || nsd.ma_dvi == "689" || nsd.ma_dvi == "690" || nsd.ma_dvi == "682" || nsd.ma_dvi == "691" || nsd.ma_dvi == "500")
		{
			text = Application.StartupPath + "\\bc\\file_mau_680.xls";
		}
		else if (nsd.ma_dvi == "730")
		{
			text = Application.StartupPath + "\\bc\\file_mau_730.xls";
		}
		else if (b_kieu_cty == "560")
		{
			text = Application.StartupPath + "\\bc\\file_mau_560.xls";
		}
		else
		{
			text = Application.StartupPath + "\\bc\\file_mau.xls";
		}
		try
		{
			try
			{
				// Opens the file through the shell's file association; Excel automation is tried
				// only if this throws.
				Process.Start(text);
			}
			catch (Exception)
			{
				try
				{
					// Creates the COM object for the given class id and casts it to the Excel
					// Application interface, then opens the template and shows it maximized at
					// 100% zoom.
					Microsoft.Office.Interop.Excel.Application application = (Microsoft.Office.Interop.Excel.Application)Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046")));
					Microsoft.Office.Interop.Excel._Workbook workbook = application.Workbooks.Open(text, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
					application.Visible = true;
					application.ActiveWindow.Zoom = 100;
					application.ActiveWindow.WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlMaximized;
					application.WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlMaximized;
				}
				catch (Exception)
				{
					throw;
				}
				finally
				{
					// Runs whether or not the automation attempt succeeded, forcing a collection
					// and waiting for finalizers.
					GC.Collect();
					GC.WaitForPendingFinalizers();
				}
				throw;
			}
		}
		finally
		{
		}
	}

	private void chk_dtac_CheckedChanged(object sender, EventArgs e)
	{
		// The partner freight code field is shown only while the partner box is checked.
		if (chk_dtac.Checked)
		{
			ma_bcuoc.Visible = true;
		}
		else
		{
			ma_bcuoc.Visible = false;
		}
	}

	private void tinh_gui_KeyDown(object sender, KeyEventArgs e)
	{
		// Pressing Enter in the sending-unit field starts a new document.
		if (e.KeyCode == Keys.Return)
		{
			ctu_moi();
		}
	}

	/// <summary>
	/// On leaving the document-name dropdown, a new document is started and nothing else is done if
	/// no document is loaded (b_so_id_ctu "0") and the grid has at most one row. Otherwise only
	/// unit "520" goes on to apply the selected customer to every row.
	/// </summary>
	private void ten_ctu_Leave(object sender, EventArgs e)
	{
		DataTable dataTable = grid2.Fdt_GRID_BANG(gr_lke);
		if (chk_bill_td.Checked)
		{
		}
		else if (((Control)ten_ctu).Text.ToString().Trim() == "")
		{
			bang.P_DON(ref dataTable, "so_hieu");
		}
		if (b_so_id_ctu == "0" && (dataTable.Rows.Count == 0 || dataTable.Rows.Count == 1))
		{
			ctu_moi();
			return;
		}
		se.se_nsd nsd = se.Fse_KTRA();
		if (!(nsd.ma_dvi == "520"))
		{
			return;
		}
		string text = ((UltraDropDownBase)ten_ctu).SelectedRow.Cells["ma"].Text;
		if (dataTable.Rows.Count > 0)
		{
			for (int i = 0; i < dataTable.Rows.Count; i++)
			{
				// Every row gets the selected code as ma_kh and ch_ct "1", and its main and extra
				// charges are then recalculated by cuoc_chinh_dong and cuoc_bs_dong.
				gr_lke.Rows[i].Cells["ma_kh"].Value = text;
				gr_lke.Rows[i].Cells["ch_ct"].Value = "1";
				cuoc_chinh_dong(i);
				cuoc_bs_dong(i);
			}
		}
	}

	/// <summary>
	/// Imports partner bills and their charges from Sheet1 and sends them to
	/// CPN_BILL_DTAC_NH_EXCEL. A cancelled dialog leaves the path empty and returns at once.
	/// </summary>
	private void button1_Click(object sender, EventArgs e)
	{
		string text = string.Empty;
		DataTable dataTable = new DataTable();
		dataTable.TableName = "bill";
		OpenFileDialog openFileDialog = new OpenFileDialog();
		openFileDialog.Filter = "XLS files (*.xls)|*.xls| (*.xlsx) |*.xlsx";
		openFileDialog.Title = "Select a Excel file";
		if (openFileDialog.ShowDialog() == DialogResult.OK)
		{
			text = openFileDialog.FileName;
		}
		if (text == string.Empty)
		{
			return;
		}
		try
		{
			OleDbConnection oleDbConnection = new OleDbConnection();
			if (text.Contains("xlsx"))
			{
				// HDR=NO makes the header row arrive as data row 0, so column names are taken from
				// it below and the row is deleted afterwards. IMEX=1 with ImportMixedTypes=Text
				// reads mixed columns as text.
				oleDbConnection.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + text + ";Extended Properties=\"Excel 12.0;IMEX=1;HDR=NO;ImportMixedTypes=Text\";";
			}
			else
			{
				oleDbConnection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + text + ";Extended Properties=\"Excel 8.0;IMEX=1;HDR=NO;ImportMixedTypes=Text\";";
			}
			OleDbDataAdapter oleDbDataAdapter = new OleDbDataAdapter("select * from  [Sheet1$]", oleDbConnection);
			oleDbDataAdapter.Fill(dataTable);
			for (int i = 0; i < dataTable.Columns.Count; i++)
			{
				// The first three columns take their names from the header cells, and the fourth
				// is always renamed "cuoc" whatever its header says.
				if (i < 4)
				{
					if (i == 3)
					{
						dataTable.Columns[i].ColumnName = "cuoc";
					}
					else
					{
						dataTable.Columns[i].ColumnName = dataTable.Rows[0][i].ToString();
					}
				}
				try
				{
					// On each pass past index 3, the column sitting at position 4 is removed; a
					// failed removal is ignored.
					if (i > 3)
					{
						dataTable.Columns.RemoveAt(4);
					}
				}
				catch
				{
				}
			}
			dataTable.Rows[0].Delete();
			dataTable.AcceptChanges();
			bang.P_DON(ref dataTable, "so_bill");
			DataColumnCollection columns = dataTable.Columns;
			if (!columns.Contains("cuoc"))
			{
				dataTable.Columns.Add("cuoc");
			}
			for (int j = 0; j < dataTable.Rows.Count; j++)
			{
				// A blank charge becomes "0".
				if (dataTable.Rows[j]["cuoc"].ToString().Trim() == "")
				{
					dataTable.Rows[j]["cuoc"] = "0";
				}
				// Thousands commas are stripped before parsing and the value is rounded to a whole
				// number, e.g. "12,345.6" becomes 12346.
				dataTable.Rows[j]["cuoc"] = Math.Round(double.Parse(dataTable.Rows[j]["cuoc"].ToString().Trim().Replace(",", "")), 0);
				try
				{
					// A value that cannot be read back as an int stops the whole import; the
					// message gives the zero-based index counted after the header row was removed.
					dataTable.Rows[j]["cuoc"] = int.Parse(dataTable.Rows[j]["cuoc"].ToString());
				}
				catch
				{
					MessageBox.Show("lỗi cước dòng: " + j);
					return;
				}
			}
			string s = bang.bang_xml(dataTable);
			dbsql.P_GOIHAM(s, "CPN_BILL_DTAC_NH_EXCEL");
			MessageBox.Show("Cap nhat bill doi tac thanh cong");
		}
		catch (Exception ex)
		{
			MessageBox.Show(ex.Message);
		}
	}

	private void so_hieu_TextChanged(object sender, EventArgs e)
	{
	}

	private void tong_cuoc_Click(object sender, EventArgs e)
	{
	}

	private void btn_ngay_bke_Click(object sender, EventArgs e)
	{
		// The code treats a result of 30000101 from CNG_SO as an unreadable date and sends the
		// focus back to the date field.
		int num = chuyen.CNG_SO(ngay_nh.Text);
		if (num == 30000101)
		{
			MessageBox.Show("loi:ngay nhap bang ke:loi");
			ngay_nh.Focus();
		}
		else
		{
			if (b_so_id_ctu == "0")
			{
				MessageBox.Show("loi:chua chon bang ke:loi");
				return;
			}
			// The date is sent only when a manifest is loaded and b_so_id_sdbs is "0".
			if (!(b_so_id_ctu != "0") || !(b_so_id_sdbs == "0"))
			{
				return;
			}
			// Sends the manifest id, the date number and the manifest name shown in the dropdown
			// to CPN_BKE_NGAY_SUA.
			object[] values = new object[3] { b_so_id_ctu, num, ((Control)ten_ctu).Text };
			try
			{
				dbsql.P_GOIHAM(values, "CPN_BKE_NGAY_SUA");
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}
	}

	private void cod_CheckedChanged(object sender, EventArgs e)
	{
		chon_cot(cod, gr_lke);
	}

	private void gr_lke_Leave(object sender, EventArgs e)
	{
	}

	private void gr_lke_BeforeCellDeactivate(object sender, CancelEventArgs e)
	{
		// b_enter is cleared while the revenue check runs and then restored to its earlier value.
		bool num = b_enter;
		b_enter = false;
		// Both the dthu and dthu_qd cells run the check on the "dthu" column, and only when the
		// currency is VND.
		if (gr_lke.ActiveCell.Column.Key == "dthu" && ((Control)ma_nt).Text == "VND")
		{
			ktra_dthu(gr_lke, "dthu");
		}
		if (gr_lke.ActiveCell.Column.Key == "dthu_qd" && ((Control)ma_nt).Text == "VND")
		{
			ktra_dthu(gr_lke, "dthu");
		}
		b_enter = num;
	}

	private void btn_excel_Click(object sender, EventArgs e)
	{
		// The file name carries the current time down to the second, and the exported file is then
		// opened through the shell.
		string text = Application.StartupPath + "\\output\\baocao" + DateTime.Now.ToString("yyyy_MM_dd_hh_mm_ss") + ".xls";
		ultraGridExcelExporter1.Export(gr_lke, text);
		Process.Start(text);
	}

	private void btn_xoa_bill_Click(object sender, EventArgs e)
	{
		if (MessageBox.Show("Lưu ý: Xóa bưu phẩm được chọn", "Xóa bưu phẩm", MessageBoxButtons.YesNo) != DialogResult.Yes)
		{
			return;
		}
		try
		{
			// A row with an empty so_id exists only in the grid, so it is removed there without
			// calling the database.
			string text = gr_lke.ActiveRow.Cells["so_id"].Value.ToString().Trim();
			if (text == "")
			{
				b_xoa_dong = "C";
				gr_lke.ActiveRow.Delete();
				b_xoa_dong = "K";
				return;
			}
			object[] values = new object[1] { text };
			try
			{
				dbsql.P_GOIHAM(values, "CPN_BILL_XOA");
				// The grid row is removed only after CPN_BILL_XOA succeeds. b_xoa_dong is "C" only
				// for the Delete call and then goes back to "K".
				b_xoa_dong = "C";
				gr_lke.ActiveRow.Delete();
				b_xoa_dong = "K";
				MessageBox.Show("Xóa bưu phẩm thành công");
			}
			catch (SqlException ex)
			{
				MessageBox.Show("loi: " + ex.Message);
			}
			catch (Exception ex2)
			{
				MessageBox.Show("loi: " + ex2.Message);
			}
		}
		catch (Exception ex3)
		{
			MessageBox.Show(ex3.Message);
		}
	}

	private void tn_qt_TextChanged(object sender, EventArgs e)
	{
		CT_QT();
	}

	private void btnchon_Click(object sender, EventArgs e)
	{
		// Sets b_xoa_dong to "C" before deleting the active grid row.
		b_xoa_dong = "C";
		gr_lke.ActiveRow.Delete();
	}

	/// <summary>
	/// Checks which bill numbers in Sheet1 are used. Unlike the partner import, the first row is
	/// read as headers, so the sheet must have a so_bill column.
	/// </summary>
	private void button3_Click(object sender, EventArgs e)
	{
		se.se_nsd nsd = se.Fse_KTRA();
		string text = string.Empty;
		DataTable dataTable = new DataTable();
		OpenFileDialog openFileDialog = new OpenFileDialog();
		openFileDialog.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx";
		openFileDialog.Title = "Select a Excel file";
		if (openFileDialog.ShowDialog() == DialogResult.OK)
		{
			text = openFileDialog.FileName;
		}
		if (text == string.Empty)
		{
			return;
		}
		try
		{
			OleDbConnection oleDbConnection = new OleDbConnection();
			if (text.Contains("xlsx"))
			{
				oleDbConnection.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + text + ";Extended Properties=\"Excel 12.0;IMEX=1\";";
			}
			else
			{
				oleDbConnection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + text + ";Extended Properties=\"Excel 8.0;IMEX=1\";";
			}
			OleDbDataAdapter oleDbDataAdapter = new OleDbDataAdapter();
			oleDbDataAdapter = new OleDbDataAdapter("select * from  [Sheet1$]", oleDbConnection);
			oleDbDataAdapter.Fill(dataTable);
			bang.P_DON(ref dataTable, "so_bill");
			dataTable.TableName = "bp";
			string s = bang.bang_xml(dataTable);
			// Each result row names a so_bill. With ktra "1" the bill is dropped from the unused
			// list; with any other value it is dropped from the used list. The two copies
			// therefore split the sheet by the routine's answer.
			DataTable dataTable2 = dbsql.Fdt_LKE(s, "CPN_BP_EXCEL_PT");
			DataTable dataTable3 = dataTable.Copy();
			DataTable dataTable4 = dataTable.Copy();
			for (int i = 0; i < dataTable2.Rows.Count; i++)
			{
				if (dataTable2.Rows[i]["ktra"].ToString() == "1")
				{
					bang.P_BO_HANG(ref dataTable4, "so_bill", dataTable2.Rows[i]["so_bill"].ToString());
				}
				else
				{
					bang.P_BO_HANG(ref dataTable3, "so_bill", dataTable2.Rows[i]["so_bill"].ToString());
				}
			}
			bang.P_THEM_COL(ref dataTable3, "tinh_trang", "Đã sử dụng");
			MessageBox.Show("Xuất Excel danh sách bill đã sử dụng");
			// The used list, tagged with tinh_trang, is exported first and the unused list second,
			// each to its own new workbook.
			Excel_FromDataTable(dataTable3);
			MessageBox.Show("Xuất Excel danh sách bill chưa sử dụng");
			Excel_FromDataTable(dataTable4);
			MessageBox.Show("Phân tích excel thành công!");
		}
		catch (Exception)
		{
		}
	}

	/// <summary>
	/// Writes the table into a new workbook through Excel automation. Column names go in row 1 and
	/// each data row follows from row 2, written one cell at a time.
	/// </summary>
	private void Excel_FromDataTable(DataTable dt)
	{
		int count = dt.Rows.Count;
		double num = 0.0;
		int num2 = 0;
		Microsoft.Office.Interop.Excel.Application application = (Microsoft.Office.Interop.Excel.Application)Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046")));
		Microsoft.Office.Interop.Excel.Workbook workbook = application.Application.Workbooks.Add(true);
		int num3 = 0;
		foreach (DataColumn column in dt.Columns)
		{
			num3++;
			application.Cells[1, num3] = column.ColumnName;
		}
		int num4 = 0;
		foreach (DataRow row in dt.Rows)
		{
			num2++;
			num4++;
			num3 = 0;
			foreach (DataColumn column2 in dt.Columns)
			{
				num3++;
				application.Cells[num4 + 1, num3] = row[column2.ColumnName];
			}
			// Integer division, e.g. 3 rows done out of 8 gives 37.
			double num5 = num2 * 100 / count;
			num = Math.Floor(num5);
		}
		object missing = Type.Missing;
		application.Visible = true;
		((Microsoft.Office.Interop.Excel.Worksheet)application.ActiveSheet).Activate();
	}

	private void button4_Click(object sender, EventArgs e)
	{
		ctu_moi();
		// b_file_bstt is 1 only while nhap_file runs after a fresh document is started.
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
		string text = ((UltraDropDownBase)dr_kh).SelectedRow.Cells["ma"].Value.ToString();
	}

	private void btn_bstt_Click(object sender, EventArgs e)
	{
		DataTable dataTable = grid2.Fdt_GRID_BANG(gr_lke);
		dataTable.TableName = "bp";
		for (int i = 0; i < dataTable.Rows.Count; i++)
		{
			// Removes commas from the converted weight, and every row's current unit is set to the
			// sending-unit field's text.
			dataTable.Rows[i]["kluong_qd"] = dataTable.Rows[i]["kluong_qd"].ToString().Replace(",", "");
			dataTable.Rows[i]["ma_dvi_htai"] = ((Control)tinh_gui).Text;
			// A province code of 3 or 4 characters stops the whole submission before anything is
			// sent; the message gives the 1-based row.
			if (dataTable.Rows[i]["ma_tinh"].ToString().Length == 3 || dataTable.Rows[i]["ma_tinh"].ToString().Length == 4)
			{
				MessageBox.Show("loi:sai ma tinh dòng " + (i + 1) + ":loi");
				return;
			}
		}
		string s = bang.bang_xml(dataTable);
		object[] values = new object[1] { s };
		dbsql.P_GOIHAM(values, "CPN_BSTT_560");
	}

	private void giao_dich_Resize(object sender, EventArgs e)
	{
		_ = Height;
	}

	private void gr_lke_BeforePerformAction(object sender, BeforeUltraGridPerformActionEventArgs e)
	{
		// Cancels only the grid action with this numeric value; all other actions proceed.
		if (e.UltraGridAction == (UltraGridAction)42)
		{
			e.Cancel = true;
		}
	}

	private void dien_thoai_CheckedChanged(object sender, EventArgs e)
	{
		chon_cot(dien_thoai, gr_lke);
	}

	private void ten_CheckedChanged(object sender, EventArgs e)
	{
		chon_cot(ten, gr_lke);
	}

	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
	protected override void Dispose(bool disposing)
	{
		// Designer components are released only on an explicit Dispose, not during finalization.
		if (disposing && (components != null))
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}
}
