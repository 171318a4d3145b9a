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
		private void KTRA_BILL_SDBS(string b_id_ctu, string b_so_id)
		{
			try
			{
				Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
				int so_dong_bill = ultraDataSource1.Rows.Count;
				gr_lke.Enabled = true;
				if (b_id_ctu == "0")
				{
					b_so_id_ctu = gr_ctu.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
				}
				else
				{
					b_so_id_ctu = b_id_ctu;
				}
				// P_CTU_CT returns at least two tables: item rows with header fields in Tables[0],
				// COD rows in Tables[1], and service rows in Tables[2], whose absence is tolerated
				// by the try blocks below.
				DataSet data_sdbs = P_CTU_CT(b_so_id_ctu, b_so_id);
				DataTable dt12 = data_sdbs.Tables[1].Copy();
				// The COD copy is deduplicated on so_cod before it is appended to or copied into
				// se.ket_qua.
				bang.P_DON(ref dt12, "so_cod");
				DataTable dt13 = data_sdbs.Tables[0];
				// For this unit each ma_kh value is replaced in place by P_HOI_TEN_TAT, so the
				// grid shows that result instead of the raw code.
				if (nsd.ma_dvi == "190")
				{
					for (int i = 0; i < dt13.Rows.Count; i++)
					{
						dt13.Rows[i]["ma_kh"] = P_HOI_TEN_TAT(dt13.Rows[i]["ma_kh"].ToString());
					}
				}
				// Append mode: the new rows are added to the session tables, and the header fields
				// stay locked so appended items cannot change the manifest's date, rate table,
				// bag, currency or source unit.
				if (b_so_id_sdbs != "0" & so_dong_bill > 0)
				{
					try
					{
						if (data_sdbs.Tables[1].Rows.Count > 0)
						{
							bang.P_THEM_HANG(ref se.ket_qua, dt12);
						}
					}
					catch
					{
					}
					try
					{
						if (data_sdbs.Tables[2].Rows.Count > 0)
						{
							bang.P_THEM_HANG(ref se.dv_gt, data_sdbs.Tables[2]);
						}
					}
					catch
					{
					}
					if (so_dong_bill > 0)
					{
						ngay_nh.Enabled = false;
						ma_bcuoc.Enabled = false;
						tui_so.Enabled = false;
						ma_nt.Enabled = false;
						tu_dvi.Enabled = false;
					}
					// These columns are dropped before binding so they do not appear as grid
					// columns; the third argument 1 selects bang_ultra's append behaviour.
					bang.P_BO_COT(ref dt13, "gio_nh");
					bang.P_BO_COT(ref dt13, "ma_nt");
					bang.P_BO_COT(ref dt13, "ma_tke");
					bang.bang_ultra(ref ultraDataSource1, dt13, 1);
				}
				else
				{
					// Replace mode reads every header value from the first row, so an empty
					// Tables[0] ends here in the outer catch with an error box.
					string ten_chung_tu = dt13.Rows[0]["ten_ctu"].ToString();
					tui_so.Value = chuyen.OBJ_N(dt13.Rows[0]["tui_so"]);
					tinh_gui.Text = dt13.Rows[0]["ma_dvi_htai"].ToString();
					// VAT is checked when the row's vat is not "0", or when it is "0" and the unit
					// is in the listed set; unit "640" is always checked.
					if (dt13.Rows[0]["vat"].ToString() == "0")
					{
						if (nsd.ma_dvi == "150" | nsd.ma_dvi == "170" | nsd.ma_dvi == "171" || nsd.ma_dvi == "720")
						{
							chk_vat.Checked = true;
						}
						else
						{
							chk_vat.Checked = false;
						}
					}
					else
					{
						chk_vat.Checked = true;
					}
					if (nsd.ma_dvi == "640")
					{
						chk_vat.Checked = true;
					}
					// The session tables are cleared first so that a manifest with no COD or
					// service rows does not keep the previous manifest's rows.
					try
					{
						se.ket_qua.Rows.Clear();
					}
					catch
					{
					}
					try
					{
						se.dv_gt.Rows.Clear();
					}
					catch
					{
					}
					if (data_sdbs.Tables[1].Rows.Count > 0)
					{
						se.ket_qua = dt12.Copy();
					}
					if (data_sdbs.Tables[2].Rows.Count > 0)
					{
						se.dv_gt = data_sdbs.Tables[2].Copy();
					}
					if (lenh.FQL_KTRA("giao_nhan") == "C")
					{
						nguoi_nhan.SelectedValue = dt13.Rows[0]["ng_nhan"].ToString();
					}
					try
					{
						string ma_nt = dt13.Rows[0]["ma_nt"].ToString();
						this.ma_nt.Text = ma_nt;
						// A two-character ma_tinh marks the manifest as international, the same
						// length rule btn_bstt_Click uses to accept a province code.
						if (dt13.Rows[0]["ma_tinh"].ToString().Length == 2)
						{
							tn_qt.Text = "QT";
						}
					}
					catch
					{
					}
					try
					{
						knoi.SelectedValue = dt13.Rows[0]["knoi"].ToString();
					}
					catch
					{
					}
					try
					{
						gio_nh.Text = dt13.Rows[0]["gio_nh"].ToString();
						// An empty stored time falls back to the current clock time in 24-hour
						// form.
						if (gio_nh.Text.ToString() == "")
						{
							gio_nh.Text = DateTime.Now.ToString("HH:mm");
						}
					}
					catch
					{
						gio_nh.Text = DateTime.Now.ToString("hh:mm");
					}
					// The columns are removed only after gio_nh and ma_nt have been copied into
					// their controls above.
					bang.P_BO_COT(ref dt13, "gio_nh");
					bang.P_BO_COT(ref dt13, "ma_nt");
					bang.P_BO_COT(ref dt13, "ma_tke");
					lbl_nsd.Text = "NSD " + chuyen.OBJ_S(dt13.Rows[0]["nsd"]);
					// For USD amounts the six money columns get a dotted format with two decimals
					// for unit "231" and four for every other unit.
					if (this.ma_nt.Text == "USD")
					{
						string format = "###.###.###";
						if (nsd.ma_dvi == "231")
						{
							format += ".##";
						}
						else
						{
							format += ".####";
						}
						gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = format;
						gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = format;
						gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = format;
						gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = format;
						gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = format;
						gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = format;
					}
					ten_ctu.Text = ten_chung_tu;
					bang.bang_ultra(ref ultraDataSource1, dt13);
					// Cells are editable through gr_sua unless the manifest status is "Treo".
					if (trang_thai.Text != "Treo")
					{
						gr_sua(gr_lke);
					}
					ma_bcuoc.SelectedValue = dt13.Rows[0]["bang_cuoc"].ToString();
					string day = dt13.Rows[0]["ngay_ht"].ToString();
					// Reorders the first eight characters of ngay_ht (positions 6–7, then 4–5,
					// then 0–3), so a value shaped YYYYMMDD becomes DDMMYYYY for the date box.
					ngay_nh.Text = day.Substring(6, 2) + day.Substring(4, 2) + day.Substring(0, 4);
					se.b_dt_dv = dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
				}
				// Rebinding, totals, row numbering and the pending-state check run in both modes,
				// after the data source has been filled.
				gr_lke.DataSource = ultraDataSource1;
				chung_tu_tong(gr_lke);
				grid2.P_DAT_STT(gr_lke);
				CT_TREO();
				if (nsd.ma_dvi == "740" || nsd.ma_dvi == "741" || nsd.ma_dvi == "743")
				{
					AN_HIEN_740();
				}
				if (nsd.ma_dvi == "802")
				{
					AN_HIEN_802();
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
		}

		private void BILL_HOAN_CT(string b_so_hieu)
		{
		}

		private void so_hieu_Leave(object sender, EventArgs e)
		{
			// While items are being appended and the Enter flag is "1", leaving so_hieu puts focus
			// back on it and clears the flag, so it fires once per Enter.
			if (b_so_id_sdbs != "0" && b_so_hieu_enter == "1")
			{
				so_hieu.Focus();
				b_so_hieu_enter = "0";
			}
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
		private void btn_mau_Click(object sender, EventArgs e)
		{
			Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
			string file_bill = "";
			if (b_kieu_cty == "740")
			{
				file_bill = Application.StartupPath + "\\bc\\file_mau_740.xls";
			}
			else if (nsd.ma_dvi == "150" || nsd.ma_dvi == "330" || nsd.ma_dvi == "360" || nsd.ma_dvi == "850")
			{
				file_bill = Application.StartupPath + "\\bc\\file_mau_150.xls";
			}
			else if (nsd.ma_dvi == "180" || nsd.ma_dvi == "181" || nsd.ma_dvi == "182" || nsd.ma_dvi == "183" || nsd.ma_dvi == "184" || nsd.ma_dvi == "185")
			{
				file_bill = Application.StartupPath + "\\bc\\file_mau_180.xls";
			}
			else if (nsd.ma_dvi == "310")
			{
				file_bill = Application.StartupPath + "\\bc\\file_mau_310.xls";
			}
			else if (nsd.ma_dvi == "680" || nsd.ma_dvi == "681" || nsd.ma_dvi == "682" || nsd.ma_dvi == "683" || nsd.ma_dvi == "684" || nsd.ma_dvi == "685" || nsd.ma_dvi == "686" || nsd.ma_dvi == "687" || nsd.ma_dvi == "688" || nsd.ma_dvi == "689" || nsd.ma_dvi == "690" || nsd.ma_dvi == "682" || nsd.ma_dvi == "691" || nsd.ma_dvi == "500")
			{
				file_bill = Application.StartupPath + "\\bc\\file_mau_680.xls";
			}
			else if (nsd.ma_dvi == "730")
			{
				file_bill = Application.StartupPath + "\\bc\\file_mau_730.xls";
			}
			else
			{
				file_bill = Application.StartupPath + "\\bc\\file_mau.xls";
			}
			try
			{
				Process.Start(file_bill);
			}
			catch (Exception)
			{
				// When the shell open fails, Excel is started through COM, the workbook is opened
				// and the window is shown maximized at 100% zoom.
				try
				{
					Type excelType = Type.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046"));
					dynamic oExcel = Activator.CreateInstance(excelType);
					dynamic oBook = oExcel.Workbooks.Open(file_bill);
					oExcel.Visible = true;
					oExcel.ActiveWindow.Zoom = 100;
					oExcel.ActiveWindow.WindowState = XlMaximized;
					oExcel.WindowState = XlMaximized;
				}
				catch (Exception)
				{
					throw;
				}
				finally
				{
					GC.Collect();
					GC.WaitForPendingFinalizers();
				}
				throw;
			}
		}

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
		private void ten_ctu_Leave(object sender, EventArgs e)
		{
			DataTable dt = grid2.Fdt_GRID_BANG(gr_lke);
			if (!chk_bill_td.Checked && ten_ctu.Text.ToString().Trim() == "")
			{
				bang.P_DON(ref dt, "so_hieu");
			}
			if (b_so_id_ctu == "0" && (dt.Rows.Count == 0 || dt.Rows.Count == 1))
			{
				ctu_moi();
			}
		}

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

		private void btn_ngay_bke_Click(object sender, EventArgs e)
		{
			// CNG_SO's result 30000101 is handled as an unreadable entry date.
			int day = chuyen.CNG_SO(ngay_nh.Text);
			if (day == 30000101)
			{
				MessageBox.Show("loi:ngay nhap bang ke:loi");
				ngay_nh.Focus();
			}
			else if (b_so_id_ctu == "0")
			{
				MessageBox.Show("loi:chua chon bang ke:loi");
			}
			else if (b_so_id_ctu != "0" && b_so_id_sdbs == "0")
			{
				object[] p13 = new object[3] { b_so_id_ctu, day, ten_ctu.Text };
				try
				{
					dbsql.P_GOIHAM(p13, "CPN_BKE_NGAY_SUA");
					MessageBox.Show("Lưu chứng từ thành công");
					P_LKE();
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
			// b_enter is cleared while ktra_dthu runs and restored afterwards. A change in either
			// dthu or dthu_qd triggers the check on column dthu, and only for VND.
			bool sd_tmp = b_enter;
			b_enter = false;
			string col = gr_lke.ActiveCell.Column.Key;
			if (col == "dthu" && ma_nt.Text == "VND")
			{
				ktra_dthu(gr_lke, "dthu");
			}
			if (col == "dthu_qd" && ma_nt.Text == "VND")
			{
				ktra_dthu(gr_lke, "dthu");
			}
			b_enter = sd_tmp;
		}

		private void btn_excel_Click(object sender, EventArgs e)
		{
			Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
			// For every unit except "820" the grid is exported as shown to a timestamped file
			// under output\ and opened.
			if (nsd.ma_dvi != "820")
			{
				string fileName = Application.StartupPath + "\\output\\baocao" + DateTime.Now.ToString("yyyy_MM_dd_hh_mm_ss") + ".xls";
				ultraGridExcelExporter1.Export(gr_lke, fileName);
				Process.Start(fileName);
				return;
			}
			DataSet dsdt = new DataSet();
			DataTable dt = new DataTable();
			DataTable dt2 = new DataTable();
			DataSet dsdt2 = new DataSet();
			dsdt2 = ((!(nsd.ma_dvi == "620") && !(nsd.ma_dvi == "550")) ? P_CTU_CT(b_so_id_ctu, "0") : P_CTU_CT_EXCEL(b_so_id_ctu, "0"));
			DataTable dt3 = dsdt2.Tables[0];
			if (nsd.ma_dvi == "640" || nsd.ma_dvi == "350" || nsd.ma_dvi == "351" || nsd.ma_dvi == "400" || nsd.ma_dvi == "401" || nsd.ma_dvi == "460" || b_kieu_cty == "740")
			{
				bang.Excel_FromDataTable(dt3);
				return;
			}
			dt = dt3.Copy();
			dt.TableName = "BK";
			dt2.TableName = "CH";
			// "CH" is a one-row header table for the report template: the time and date, manifest
			// name, short number and a barcode text wrapped in asterisks.
			dt2.Columns.Add("ngay_ht", typeof(string));
			dt2.Columns.Add("ten_bke", typeof(string));
			dt2.Columns.Add("so_bke", typeof(string));
			dt2.Columns.Add("barcode", typeof(string));
			dt2.Rows.Add();
			dt2.Rows[0]["ngay_ht"] = gio_nh.Text.ToString() + " " + ngay_nh.Text;
			dt2.Rows[0]["ten_bke"] = ten_ctu.Text;
			// The short number is six characters starting at offset 8 of the manifest id, so
			// "ABCDEFGH123456" gives "123456"; shorter ids throw and are not caught here.
			dt2.Rows[0]["so_bke"] = b_so_id_ctu.ToString().Substring(8, 6);
			dt2.Rows[0]["barcode"] = "*" + b_so_id_ctu.ToString().Substring(8, 6) + "*";
			dsdt.Tables.Add(dt);
			dsdt.Tables.Add(dt2);
			string fileName2 = "";
			string par = "BKE_CT";
			if (nsd.ma_dvi == "360")
			{
				par = "BKE_CT_360";
			}
			if (nsd.ma_dvi == "620")
			{
				par = "BKE_CT_620";
			}
			if (nsd.ma_dvi == "650")
			{
				par = "BKE_CT_650";
			}
			try
			{
				float top = 0f;
				float left = 0f;
				if (nsd.ma_dvi == "650")
				{
					try
					{
						top = 0f;
						left = 0f;
					}
					catch
					{
					}
					string file_name = "";
					bang.bang_to_excel(dsdt, par, ref file_name);
					try
					{
						Process.Start(file_name);
					}
					catch (Exception)
					{
					}
				}
				else
				{
					// The template file name is the chosen par plus ".xml", and the output folder
					// is output/.
					c_excelmau.InputExcel(dsdt, par + ".xml", "output/", ref fileName2, nsd.ten_sv, top, left, 0f, 0f);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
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
		private void Excel_FromDataTable(DataTable dt)
		{
			Type excel_type = Type.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046"));
			dynamic excel = Activator.CreateInstance(excel_type);
			dynamic excel_wb = excel.Application.Workbooks.Add(true);
			int i = 0;
			foreach (DataColumn c in dt.Columns)
			{
				i++;
				excel.Cells[1, i] = c.ColumnName;
			}
			int j = 0;
			foreach (DataRow dr in dt.Rows)
			{
				j++;
				i = 0;
				foreach (DataColumn c2 in dt.Columns)
				{
					i++;
					excel.Cells[j + 1, i] = dr[c2.ColumnName];
				}
			}
			excel.Visible = true;
			dynamic sheet = excel.ActiveSheet;
			sheet.Activate();
		}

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

		private void dr_kh_RowSelected(object sender, RowSelectedEventArgs e)
		{
			try
			{
				string ds = dr_kh.SelectedRow.Cells["ma"].Value.ToString();
			}
			catch
			{
			}
		}

		/// <summary>
		/// Sends the grid items as XML to CPN_BSTT after stripping commas from kluong_qd and
		/// stamping each row with the sending unit from tinh_gui.
		/// </summary>
		private void btn_bstt_Click(object sender, EventArgs e)
		{
			DataTable dt = grid2.Fdt_GRID_BANG(gr_lke);
			dt.TableName = "bp";
			for (int i = 0; i < dt.Rows.Count; i++)
			{
				dt.Rows[i]["kluong_qd"] = dt.Rows[i]["kluong_qd"].ToString().Replace(",", "");
				dt.Rows[i]["ma_dvi_htai"] = tinh_gui.Text;
				// A ma_tinh of three or four characters stops the send, and the message gives the
				// 1-based grid row. Rows before it have already been edited in the local copy, but
				// nothing reaches the database.
				if (dt.Rows[i]["ma_tinh"].ToString().Length == 3 || dt.Rows[i]["ma_tinh"].ToString().Length == 4)
				{
					MessageBox.Show("loi:sai ma tinh dòng " + (i + 1) + ":loi");
					return;
				}
			}
			string xml = bang.bang_xml(dt);
			object[] p13 = new object[1] { xml };
			try
			{
				dbsql.P_GOIHAM(p13, "CPN_BSTT");
				MessageBox.Show("BSTT thành công");
			}
			catch (Exception ex)
			{
				MessageBox.Show("loi:" + ex.Message + ":loi");
			}
		}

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
