/*
 * Event handlers for the giao_dich manifest form: they load a manifest's items into the gr_lke
 * grid, delete items, change the manifest date, and move data between the screen, the database and
 * Excel. Grid data flows through ultraDataSource1, filled by bang.bang_ultra from tables returned
 * by P_CTU_CT or rebuilt from the grid, while COD and service rows live in the shared se.ket_qua
 * and se.dv_gt tables. The form fields b_so_id_ctu (current manifest id, "0" when none) and
 * b_so_id_sdbs decide whether a load replaces the screen or appends to it, and whether a date edit
 * is allowed. Imports read Sheet1 of a chosen workbook through OLE DB, serialize the rows with
 * bang.bang_xml and pass them to a stored procedure. Exports use the grid exporter, report
 * templates or a late-bound Excel instance, and many branches depend on the user's unit code from
 * Fse_KTRA.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing.Printing;
using System.Management;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
namespace QuameFen.Forms.GD
{
	public partial class giao_dich : fnhap
	{
		/// <summary>
		/// Excel's maximized window-state value, assigned to both the application and its active
		/// window when a template is opened through COM.
		/// </summary>
		private const int XlMaximized = -4137;

		/// <summary>
		/// Loads a manifest's items into gr_lke. With b_id_ctu "0" the id comes from the active
		/// gr_ctu row. When b_so_id_sdbs is not "0" and the grid already holds rows, the fetched
		/// rows are appended. Otherwise the header controls and the shared COD and service tables
		/// are replaced from the result.
		/// </summary>

		private void BILL_HOAN_CT(string b_so_hieu)
		{
		}


		private void kluong_qd_CheckedChanged(object sender, EventArgs e)
		{
			chon_cot(kluong_qd, gr_lke);
		}

		private void ng_nhan_CheckedChanged(object sender, EventArgs e)
		{
			chon_cot(ng_nhan, gr_lke);
		}

		private void ng_phat_CheckedChanged(object sender, EventArgs e)
		{
			chon_cot(ng_phat, gr_lke);
		}

		/// <summary>
		/// Picks a template under bc\ by company type or unit group, falling back to file_mau.xls,
		/// and opens it with the shell file association.
		/// </summary>

		private void chk_dtac_CheckedChanged(object sender, EventArgs e)
		{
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
			if (e.KeyCode == Keys.Return)
			{
				ctu_moi();
			}
		}

		/// <summary>
		/// On leaving the manifest name, a new manifest is started only when none is selected and
		/// the grid holds zero or one row. Duplicate so_hieu rows are collapsed first when bill
		/// tracking is off and the name is blank.
		/// </summary>

		/// <summary>
		/// Imports partner bills from Sheet1 of a workbook and sends them as XML to
		/// CPN_BILL_DTAC_NH_EXCEL.
		/// </summary>
		private void button1_Click(object sender, EventArgs e)
		{
			string FilePath = string.Empty;
			DataTable dt = new DataTable();
			dt.TableName = "bill";
			OpenFileDialog odf = new OpenFileDialog();
			odf.Filter = "XLS files (*.xls)|*.xls| (*.xlsx) |*.xlsx";
			odf.Title = "Select a Excel file";
			if (odf.ShowDialog() == DialogResult.OK)
			{
				FilePath = odf.FileName;
			}
			if (!(FilePath == string.Empty))
			{
				try
				{
					OleDbConnection myConnection = new OleDbConnection();
					// A path containing "xlsx" uses the ACE provider, any other the Jet provider.
					// IMEX=1 with ImportMixedTypes=Text reads mixed columns as text, and HDR=NO
					// keeps the header line as data row 0.
					if (FilePath.Contains("xlsx"))
					{
						myConnection.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + FilePath + ";Extended Properties=\"Excel 12.0;IMEX=1;HDR=NO;ImportMixedTypes=Text\";";
					}
					else
					{
						myConnection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + FilePath + ";Extended Properties=\"Excel 8.0;IMEX=1;HDR=NO;ImportMixedTypes=Text\";";
					}
					OleDbDataAdapter oleDbData = new OleDbDataAdapter("select * from  [Sheet1$]", myConnection);
					oleDbData.Fill(dt);
					for (int i = 0; i < dt.Columns.Count; i++)
					{
						// The first three columns take their names from the header row, which is
						// then deleted so only data rows remain.
						if (i < 3)
						{
							dt.Columns[i].ColumnName = dt.Rows[0][i].ToString();
						}
						try
						{
							if (i > 2)
							{
								dt.Columns.RemoveAt(4);
							}
						}
						catch
						{
						}
					}
					dt.Rows[0].Delete();
					dt.AcceptChanges();
					bang.P_DON(ref dt, "so_bill");
					DataColumnCollection columns = dt.Columns;
					if (!columns.Contains("cuoc"))
					{
						dt.Columns.Add("cuoc");
					}
					// A blank cuoc becomes 0, and commas and dots are stripped before parsing, so
					// "1,200.00" becomes "120000" and is stored as 120000.
					for (int j = 0; j < dt.Rows.Count; j++)
					{
						if (dt.Rows[j]["cuoc"].ToString().Trim() == "")
						{
							dt.Rows[j]["cuoc"] = "0";
						}
						dt.Rows[j]["cuoc"] = dt.Rows[j]["cuoc"].ToString().Trim().Replace(",", "")
							.Replace(".", "");
						try
						{
							dt.Rows[j]["cuoc"] = int.Parse(dt.Rows[j]["cuoc"].ToString());
						}
						catch
						{
							// A bad amount aborts the whole import before the database call; j is
							// zero-based after the header row was removed, so j=0 is spreadsheet
							// row 2.
							MessageBox.Show("lỗi cước dòng: " + j);
							return;
						}
					}
					string xml = bang.bang_xml(dt);
					dbsql.P_GOIHAM((object)xml, "CPN_BILL_DTAC_NH_EXCEL");
					MessageBox.Show("Cap nhat bill doi tac thanh cong");
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message);
				}
			}
		}

		private void so_hieu_TextChanged(object sender, EventArgs e)
		{
		}

		private void tong_cuoc_Click(object sender, EventArgs e)
		{
		}


		private void cod_CheckedChanged(object sender, EventArgs e)
		{
			chon_cot(cod, gr_lke);
		}

		private void gr_lke_Leave(object sender, EventArgs e)
		{
		}



		/// <summary>
		/// After confirmation, deletes the chosen rows with CPN_BILL_XOA, removes each one from a
		/// copy of the grid data, then rebinds the grid from that copy.
		/// </summary>
		private void btn_xoa_bill_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show("Lưu ý: Xóa bưu phẩm được chọn", "Xóa bưu phẩm", MessageBoxButtons.YesNo) != DialogResult.Yes)
			{
				return;
			}
			try
			{
				DataTable dt_del = grid2.Fdt_CTRUC_BANG(gr_lke);
				grid2.P_THEM_CHON(ref dt_del, gr_lke);
				DataTable data = grid2.Fdt_GRID_BANG(gr_lke);
				for (int i = 0; i < dt_del.Rows.Count; i++)
				{
					try
					{
						string so_dong_id = dt_del.Rows[i]["so_id"].ToString();
						// A row without so_id was never saved, so only the active grid row is
						// deleted, with b_xoa_dong set to "C" during the delete; the return then
						// ends the whole loop without rebinding.
						if (so_dong_id == "")
						{
							b_xoa_dong = "C";
							gr_lke.ActiveRow.Delete();
							b_xoa_dong = "K";
							return;
						}
						object[] p13 = new object[1] { so_dong_id };
						try
						{
							dbsql.P_GOIHAM(p13, "CPN_BILL_XOA");
							try
							{
								bang.P_BO_HANG(ref data, "so_id", so_dong_id);
							}
							catch
							{
							}
						}
						catch (SqlException ex)
						{
							MessageBox.Show("loi: " + ex.Message);
							return;
						}
						catch (Exception ex2)
						{
							MessageBox.Show("loi: " + ex2.Message);
							return;
						}
					}
					catch (Exception)
					{
					}
				}
				bang.bang_ultra(ref ultraDataSource1, data);
				gr_lke.DataSource = ultraDataSource1;
				MessageBox.Show("Xóa bưu phẩm thành công");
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
			b_xoa_dong = "C";
			gr_lke.ActiveRow.Delete();
		}

		/// <summary>
		/// Classifies the bills listed in Sheet1 (first row used as column names) with
		/// CPN_BP_EXCEL_PT and opens two Excel lists.
		/// </summary>
		private void button3_Click(object sender, EventArgs e)
		{
			Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
			string FilePath = string.Empty;
			DataTable dt = new DataTable();
			OpenFileDialog odf = new OpenFileDialog();
			odf.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx";
			odf.Title = "Select a Excel file";
			if (odf.ShowDialog() == DialogResult.OK)
			{
				FilePath = odf.FileName;
			}
			if (!(FilePath == string.Empty))
			{
				try
				{
					OleDbConnection myConnection = new OleDbConnection();
					if (FilePath.Contains("xlsx"))
					{
						myConnection.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + FilePath + ";Extended Properties=\"Excel 12.0;IMEX=1\";";
					}
					else
					{
						myConnection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + FilePath + ";Extended Properties=\"Excel 8.0;IMEX=1\";";
					}
					OleDbDataAdapter oleDbData = new OleDbDataAdapter();
					oleDbData = new OleDbDataAdapter("select * from  [Sheet1$]", myConnection);
					oleDbData.Fill(dt);
					bang.P_DON(ref dt, "so_bill");
					dt.TableName = "bp";
					string dt_xml = bang.bang_xml(dt);
					DataTable dt_kq = dbsql.Fdt_LKE((object)dt_xml, "CPN_BP_EXCEL_PT");
					DataTable dt_ct = dt.Copy();
					DataTable dt_hd = dt.Copy();
					// Both lists start as full copies. A result with ktra "1" removes the bill
					// from dt_hd, any other ktra removes it from dt_ct, so dt_ct ends with the
					// ktra "1" bills, labelled as used. Bills missing from the result stay in both
					// lists.
					for (int i = 0; i < dt_kq.Rows.Count; i++)
					{
						if (dt_kq.Rows[i]["ktra"].ToString() == "1")
						{
							bang.P_BO_HANG(ref dt_hd, "so_bill", dt_kq.Rows[i]["so_bill"].ToString());
						}
						else
						{
							bang.P_BO_HANG(ref dt_ct, "so_bill", dt_kq.Rows[i]["so_bill"].ToString());
						}
					}
					bang.P_THEM_COL(ref dt_ct, "tinh_trang", "Đã sử dụng");
					MessageBox.Show("Xuất Excel danh sách bill đã sử dụng");
					Excel_FromDataTable(dt_ct);
					MessageBox.Show("Xuất Excel danh sách bill chưa sử dụng");
					Excel_FromDataTable(dt_hd);
					MessageBox.Show("Phân tích excel thành công!");
				}
				catch (Exception)
				{
				}
			}
		}

		/// <summary>
		/// Writes a table into a new workbook cell by cell with 1-based indexes: column names in
		/// row 1, data from row 2. Two columns and three rows fill A1:B1 and A2:B4, and the window
		/// is shown only after all writes.
		/// </summary>

		private void button4_Click(object sender, EventArgs e)
		{
			// The flag b_file_bstt is set after ctu_moi has reset the form, so it is in place when
			// nhap_file runs.
			ctu_moi();
			b_file_bstt = 1;
			nhap_file();
		}

		private void mau_in_ValueChanged(object sender, EventArgs e)
		{
		}

		private void dr_kh_Leave(object sender, EventArgs e)
		{
		}


		/// <summary>
		/// Sends the grid items as XML to CPN_BSTT after stripping commas from kluong_qd and
		/// stamping each row with the sending unit from tinh_gui.
		/// </summary>

		private void so_hieu_KeyPress(object sender, KeyPressEventArgs e)
		{
			// While the Enter flag is "-1", every key press in so_hieu is swallowed and focus
			// stays on the box.
			if (b_so_hieu_enter == "-1")
			{
				e.Handled = true;
				so_hieu.Focus();
			}
			else
			{
				e.Handled = false;
			}
		}

		private void so_hieu_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Disposes the designer components container before the base form.
		/// </summary>
	}
}
