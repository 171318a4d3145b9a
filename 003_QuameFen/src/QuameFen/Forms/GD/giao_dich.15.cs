/*
 * Part of the giao_dich form that loads a voucher's detail rows into the gr_lke grid, either
 * appending to rows already loaded or replacing them and filling the header controls. It also
 * opens per-unit Excel templates, exports the grid to Excel, saves the voucher date, submits BSTT
 * rows, and checks revenue cells as the user leaves them. Much of the behaviour branches on the
 * current user's unit code from se.Fse_KTRA. The methods share form state: b_so_id_ctu holds the
 * selected voucher id ("0" when none) and b_so_id_sdbs marks the append mode. KTRA_BILL_SDBS fills
 * the shared se.ket_qua and se.dv_gt tables that other code reads.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Microsoft.CSharp.RuntimeBinder;
using System.Data.OleDb;
using System.Data.SqlClient;

namespace QuameFen.Forms.GD
{
	public partial class giao_dich : fnhap
	{
        /// <summary>
        /// Loads voucher b_id_ctu, or the active gr_ctu row's so_id_ctu when it is "0". Tables[0]
        /// of the result holds the detail rows, Tables[1] the so_cod rows and Tables[2] the dv_gt
        /// rows. Any exception, such as an empty Tables[0] reaching the Rows[0] reads, goes to the
        /// outer catch and is shown in a message box.
        /// </summary>
        private void KTRA_BILL_SDBS(string b_id_ctu, string b_so_id)
		{
			try
			{
                se.se_nsd nsd = se.Fse_KTRA();
                // Counted before the data source is reloaded, so it tells whether rows were
                // already on screen when this call began.
                int rowsCount = this.ultraDataSource1.Rows.Count;
                this.gr_lke.Enabled = true;
                if (b_id_ctu == "0")
                    this.b_so_id_ctu = this.gr_ctu.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
                else
                    this.b_so_id_ctu = b_id_ctu;
                DataSet ds_ctu_ct = this.P_CTU_CT(this.b_so_id_ctu, b_so_id);
                // A copy goes to P_DON, so the row count checks below still read the original
                // Tables[1].
                DataTable dataTableDon = ds_ctu_ct.Tables[1].Copy();
                bang.P_DON(ref dataTableDon, "so_cod");
				DataTable dataTable = ds_ctu_ct.Tables[0];

				// For this unit each ma_kh is passed through P_HOI_TEN_TAT before the rows are
				// bound.
				if (nsd.ma_dvi == "190") {
					for (int i = 0; i < dataTable.Rows.Count; ++i) {
						dataTable.Rows[i]["ma_kh"] = P_HOI_TEN_TAT(dataTable.Rows[i]["ma_kh"].ToString());
					}
				}
                // Append mode needs a non-"0" b_so_id_sdbs and existing rows. The `&` operator
                // evaluates both operands.
                if (this.b_so_id_sdbs != "0" & rowsCount > 0)
                {
                    // Adds the new so_cod rows to se.ket_qua. Any error, for example from a null
                    // shared table, is swallowed so the load can continue.
                    try
                    {
                        if (ds_ctu_ct.Tables[1].Rows.Count > 0) 
                        {
                            bang.P_THEM_HANG(ref se.ket_qua, dataTableDon);
                        }
                    }
                    catch
                    {
                    }
                    try
                    {
                        if (ds_ctu_ct.Tables[2].Rows.Count > 0)
                        {
                            bang.P_THEM_HANG(ref se.dv_gt, ds_ctu_ct.Tables[2]);
                        }
                        
                    }
                    catch
                    {
                    }
                    // Locks the header fields so rows appended later cannot change the date, rate
                    // table, bag, currency or source unit.
                    if (rowsCount > 0)
                    {
                        this.ngay_nh.Enabled = false;
                        this.ma_bcuoc.Enabled = false;
                        this.tui_so.Enabled = false;
                        this.ma_nt.Enabled = false;
                        this.tu_dvi.Enabled = false;
                    }
                    bang.P_BO_COT(ref dataTable, "gio_nh");
                    bang.P_BO_COT(ref dataTable, "ma_nt");
                    bang.P_BO_COT(ref dataTable, "ma_tke");
                    bang.bang_ultra(ref this.ultraDataSource1, dataTable, 1);
                }
                else
                {
                    // Replace mode takes all header values from the first detail row.
                    string str_truong_ten = dataTable.Rows[0]["ten_ctu"].ToString();
                    this.tui_so.Value = chuyen.OBJ_N(dataTable.Rows[0]["tui_so"]);
                    this.tinh_gui.Text = dataTable.Rows[0]["ma_dvi_htai"].ToString();
                    // A vat value of "0" still checks the box for the four listed units. Any other
                    // vat value checks it, and unit 640 is forced on below whatever the vat value
                    // is.
                    if (dataTable.Rows[0]["vat"].ToString() == "0")
                        if (nsd.ma_dvi == "170" || nsd.ma_dvi == "150" || nsd.ma_dvi == "171" || nsd.ma_dvi == "720")
                        {
                            this.chk_vat.Checked = true;
                        }
                        else
                        {
                            this.chk_vat.Checked = false;
                        }
                    else
                        this.chk_vat.Checked = true;
                    if (nsd.ma_dvi == "640")
                        this.chk_vat.Checked = true;
                    try
                    {
                        // The shared tables are cleared first, so they end up empty when the new
                        // voucher has no rows for them.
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

                    // Copies are assigned, so later edits to se.ket_qua or se.dv_gt do not touch
                    // the DataSet just loaded.
                    if (ds_ctu_ct.Tables[1].Rows.Count > 0)
                        se.ket_qua = dataTableDon.Copy();
                    if (ds_ctu_ct.Tables[2].Rows.Count > 0)
                        se.dv_gt = ds_ctu_ct.Tables[2].Copy();
                    if (lenh.FQL_KTRA("giao_nhan") == "C")
                    {
                        this.nguoi_nhan.SelectedValue = dataTable.Rows[0]["ng_nhan"].ToString();
                    }
                    try
                    {
                        string truong_ngoai_te = dataTable.Rows[0]["ma_nt"].ToString();
                        this.ma_nt.Text = truong_ngoai_te;

                        // A two-character ma_tinh sets tn_qt to "QT"; otherwise tn_qt keeps its
                        // current text.
                        if (dataTable.Rows[0]["ma_tinh"].ToString().Length == 2)
                        {
                            this.tn_qt.Text = "QT";
                        }
                        else
                        {
                        }

                    }
                    catch
                    {
                    }
                    try
                    {
                        this.knoi.SelectedValue = dataTable.Rows[0]["knoi"].ToString();
                    }
                    catch
                    {
                    }
                    try
                    {
                        this.gio_nh.Text = dataTable.Rows[0]["gio_nh"].ToString();
                        // An empty stored time falls back to the current time in 24-hour form. The
                        // catch path below uses the 12-hour "hh" pattern instead.
                        if (this.gio_nh.Text.ToString() == "")
                        {
                            this.gio_nh.Text = System.DateTime.Now.ToString("HH:mm");
                        }

                    }
                    catch
                    {
                        this.gio_nh.Text = System.DateTime.Now.ToString("hh:mm");
                    }
                    // Kept after gio_nh and ma_nt have been read from row 0 above.
                    bang.P_BO_COT(ref dataTable, "gio_nh"); 
                    bang.P_BO_COT(ref dataTable, "ma_nt");
                    bang.P_BO_COT(ref dataTable, "ma_tke");
                    this.lbl_nsd.Text = "NSD " + chuyen.OBJ_S(dataTable.Rows[0]["nsd"]);
                    if (this.ma_nt.Text == "USD")
                    {
                        // For USD the money columns get "###.###.###" plus ".##" for unit 231, or
                        // ".####" for every other unit.
                        string str_format = "###.###.###";
                        if (nsd.ma_dvi == "231")
                            str_format += ".##";
                        else
                            str_format += ".####";
                        
                        this.gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = str_format;
                        this.gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = str_format;
                        this.gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = str_format;
                        this.gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = str_format;
                        this.gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = str_format;
                        this.gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = str_format;
                    }
                    this.ten_ctu.Text = str_truong_ten;
                    bang.bang_ultra(ref this.ultraDataSource1, dataTable);
                    // The grid is made editable through gr_sua only when the voucher status is not
                    // "Treo".
                    if (this.trang_thai.Text != "Treo")
                    {
                        this.gr_sua(this.gr_lke);
                    }
                    this.ma_bcuoc.SelectedValue = dataTable.Rows[0]["bang_cuoc"].ToString();
                    string str1 = dataTable.Rows[0]["ngay_ht"].ToString();
                    // ngay_ht is read as YYYYMMDD and rearranged to DDMMYYYY: characters 6–7, then
                    // 4–5, then 0–3. A value shorter than 8 characters throws and ends in the
                    // outer catch.
                    this.ngay_nh.Text = str1.Substring(6, 2) + str1.Substring(4, 2) + str1.Substring(0, 4);
                    // Stores into se.b_dt_dv the rows from BP_MA_TSC_XEM_CTIET called with the
                    // single parameter 1.
                    se.b_dt_dv = dbsql.Fdt_LKE(new object[]
                    {
                        1
                    }, "BP_MA_TSC_XEM_CTIET");
                }
                // Both modes meet here: bind the grid, compute totals, number the rows, apply
                // CT_TREO, then show or hide columns for the listed units.
                this.gr_lke.DataSource = (object)this.ultraDataSource1;
                this.chung_tu_tong(this.gr_lke);
                grid2.P_DAT_STT(this.gr_lke);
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
        /// <summary>
        /// In append mode, a pending Enter flag sends focus back to so_hieu once. The flag is
        /// reset, so the next Leave passes normally.
        /// </summary>
        private void so_hieu_Leave(object sender, EventArgs e)
        {
            if (this.b_so_id_sdbs != "0" )
            {
                if (this.b_so_hieu_enter == "1")
                {
                    this.so_hieu.Focus();
                    this.b_so_hieu_enter = "0";
                }
            }
        }
		/// <summary>
		/// Picks a template under bc\ by company type 740 first, then by unit code, with
		/// file_mau.xls as the default. Unit 682 appears twice in its list.
		/// </summary>
		private void btn_mau_Click(object sender, EventArgs e)
		{
			se.se_nsd nsd = se.Fse_KTRA();
			string filename = "";
			if (b_kieu_cty == "740")
			{
                filename = Application.StartupPath + "\\bc\\file_mau_740.xls";
			}
			else
				if (nsd.ma_dvi == "150" || nsd.ma_dvi == "330" || nsd.ma_dvi == "360" || nsd.ma_dvi == "850")
				{
                    filename = Application.StartupPath + "\\bc\\file_mau_150.xls";
				}
				else
					if (nsd.ma_dvi == "180" || nsd.ma_dvi == "181" || nsd.ma_dvi == "182" || nsd.ma_dvi == "183" || nsd.ma_dvi == "184" || nsd.ma_dvi == "185")
					{
                        filename = Application.StartupPath + "\\bc\\file_mau_180.xls";
					}
					else
						if (nsd.ma_dvi == "310")
						{
                            filename = Application.StartupPath + "\\bc\\file_mau_310.xls";
						}
						else
							if (nsd.ma_dvi == "680" || nsd.ma_dvi == "681" || nsd.ma_dvi == "682" || nsd.ma_dvi == "683" || nsd.ma_dvi == "684" || nsd.ma_dvi == "685" || nsd.ma_dvi == "686" || nsd.ma_dvi == "687" || nsd.ma_dvi == "688" || nsd.ma_dvi == "689" || nsd.ma_dvi == "690" || nsd.ma_dvi == "682" || nsd.ma_dvi == "691" || nsd.ma_dvi == "500")
							{
                                filename = Application.StartupPath + "\\bc\\file_mau_680.xls";
							}
							else
								if (nsd.ma_dvi == "730")
								{
                                    filename = Application.StartupPath + "\\bc\\file_mau_730.xls";
								}
								else
								{
                                    filename = Application.StartupPath + "\\bc\\file_mau.xls";
								}
			try
			{
				// Opens the file through its shell association. If that fails, Excel is started
				// through interop instead.
				Process.Start(filename);
			}
			catch (Exception)
			{
				try
				{
					Microsoft.Office.Interop.Excel.Application excelApp = new Microsoft.Office.Interop.Excel.Application();
					Microsoft.Office.Interop.Excel.Workbook wb = excelApp.Workbooks.Open(filename,
					Type.Missing, Type.Missing, Type.Missing, Type.Missing,
					Type.Missing, Type.Missing, Type.Missing, Type.Missing,
					Type.Missing, Type.Missing, Type.Missing, Type.Missing,
					Type.Missing, Type.Missing);
					excelApp.Visible = true;
					excelApp.ActiveWindow.Zoom = 100;
					excelApp.ActiveWindow.WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlMaximized;
					excelApp.WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlMaximized;
				}
				catch (Exception)
				{
					// Errors from the interop fallback are rethrown to the caller after the
					// finally block runs.
					throw;
				}
				finally
				{
					// Forces a collection and waits for finalizers so released COM wrappers for
					// Excel are cleaned up.
					GC.Collect();
					GC.WaitForPendingFinalizers();
				}
			}
			finally
			{
			}
		}
		/// <summary>
		/// When leaving the voucher name box, P_DON is applied to the grid's rows on so_hieu only
		/// if chk_bill_td is unchecked and the name is blank. ctu_moi starts a new voucher only
		/// when none is selected and the grid holds zero or one row.
		/// </summary>
		private void ten_ctu_Leave(object sender, EventArgs e)
		{
            DataTable dt_bill_gr = grid2.Fdt_GRID_BANG(this.gr_lke);
            if (this.chk_bill_td.Checked)
            {
            }
            else
            {
                if (this.ten_ctu.Text.ToString().Trim() == "")
                {
                    bang.P_DON(ref dt_bill_gr, "so_hieu");
                }
            }
			if (b_so_id_ctu == "0" & (dt_bill_gr.Rows.Count == 0 || dt_bill_gr.Rows.Count == 1))
			{
				ctu_moi();
			}
			else
			{

			}
		}
		private void btn_ngay_bke_Click(object sender, EventArgs e)
		{
			// CNG_SO's result of 30000101 is treated as an unparsable date.
			int i_ngay_nh = chuyen.CNG_SO(this.ngay_nh.Text);
			if (i_ngay_nh == 30000101)
			{
				MessageBox.Show("loi:ngay nhap bang ke:loi");
				ngay_nh.Focus();
				return;
			}
			if (b_so_id_ctu == "0")
			{
				MessageBox.Show("loi:chua chon bang ke:loi");
				return;
			}
			// The date is saved only for a selected voucher outside append mode. It sends id, date
			// as a number and name to CPN_BKE_NGAY_SUA, then reloads the list with P_LKE.
			if (b_so_id_ctu != "0" && b_so_id_sdbs == "0")
			{
				object[] loi = new object[] { b_so_id_ctu, i_ngay_nh,this.ten_ctu.Text };
				try
				{
					dbsql.P_GOIHAM(loi, "CPN_BKE_NGAY_SUA");
					MessageBox.Show("Lưu chứng từ thành công");
                    this.P_LKE();
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message);
				}
			}
		}



		/// <summary>
		/// b_enter is cleared while ktra_dthu runs and restored afterwards, so the check does not
		/// see the Enter state. Both dthu and dthu_qd trigger a check of the "dthu" column, and
		/// only for VND.
		/// </summary>
		private void gr_lke_BeforeCellDeactivate(object sender,
			CancelEventArgs e)
		{
			bool enterkey = this.b_enter;
			this.b_enter = false;
			string col = this.gr_lke.ActiveCell.Column.Key;
			if (col == "dthu" & this.ma_nt.Text == "VND")
			{
				this.ktra_dthu(this.gr_lke, "dthu");
			}
			if (col == "dthu_qd" & this.ma_nt.Text == "VND")
			{
				this.ktra_dthu(this.gr_lke, "dthu");
			}
			this.b_enter = enterkey;
		}

		private void btn_excel_Click(object sender, EventArgs e)
		{
			se.se_nsd nsd = se.Fse_KTRA();
			// Every unit except 820 gets a plain grid export to output\baocao plus a timestamp,
			// which is then opened.
			if (nsd.ma_dvi != "820")
			{
				string path = Application.StartupPath + "\\output\\baocao" +
					DateTime.Now.ToString("yyyy_MM_dd_hh_mm_ss") + ".xls";
				this.ultraGridExcelExporter1.Export(this.gr_lke, path);
				Process.Start(path);
			}
			else
			{
				DataSet ds_ctron = new DataSet();
				DataTable dt = new DataTable();
				DataTable dtBK = new DataTable();
				DataTable dtCH = new DataTable();
				DataSet ds_ctu_ct = new DataSet();
				// Detail rows are fetched with P_CTU_CT_EXCEL for 620 or 550 and with P_CTU_CT
				// otherwise, with "0" as the second id.
				if (nsd.ma_dvi == "620" || nsd.ma_dvi == "550")
				{
					ds_ctu_ct = this.P_CTU_CT_EXCEL(this.b_so_id_ctu, "0");
				}
				else
				{
					ds_ctu_ct = this.P_CTU_CT(this.b_so_id_ctu, "0");
				}
				DataTable dataTable = ds_ctu_ct.Tables[0];
                if(nsd.ma_dvi=="640" || nsd.ma_dvi == "350" || nsd.ma_dvi == "351" || nsd.ma_dvi == "400" || nsd.ma_dvi == "401" || nsd.ma_dvi == "460" || b_kieu_cty == "740")
                {
                    // Calls bang.Excel_FromDataTable, not the private method of the same name in
                    // this class.
                    bang.Excel_FromDataTable(dataTable);
                }
                else
                {
                    // Builds a two-table set for a template: BK holds the detail rows and CH holds
                    // one header row.
                    dtBK = dataTable.Copy();
                    dtBK.TableName = "BK";
                    dtCH = new DataTable();
                    dtCH.TableName = "CH";
                    dtCH.Columns.Add("ngay_ht", typeof(string));
                    dtCH.Columns.Add("ten_bke", typeof(string));
                    dtCH.Columns.Add("so_bke", typeof(string));
                    dtCH.Columns.Add("barcode", typeof(string));

                    dtCH.Rows.Add();
                    dtCH.Rows[0]["ngay_ht"] = this.gio_nh.Text.ToString() + " " + this.ngay_nh.Text;
                    dtCH.Rows[0]["ten_bke"] = this.ten_ctu.Text;
                    // Characters 8–13 of the voucher id form the list number, so the id must be at
                    // least 14 characters long. The barcode text is that number wrapped in
                    // asterisks.
                    dtCH.Rows[0]["so_bke"] = this.b_so_id_ctu.ToString().Substring(8, 6);
                    dtCH.Rows[0]["barcode"] = "*" + b_so_id_ctu.ToString().Substring(8, 6) + "*";

                    ds_ctron.Tables.Add(dtBK);
                    ds_ctron.Tables.Add(dtCH);
                    string b_filename = "";
                    // Base template name BKE_CT, with unit-specific names for 360, 620 and 650.
                    string str_pdf = "BKE_CT";
                    if (nsd.ma_dvi == "360")
                    {
                        str_pdf = "BKE_CT_360";
                    }
                    if (nsd.ma_dvi == "620")
                    {
                        str_pdf = "BKE_CT_620";
                    }
                    if (nsd.ma_dvi == "650")
                    {
                        str_pdf = "BKE_CT_650";
                    }
                    try
                    {
                        float t_x_doc = 0;
                        float t_x_ngang = 0;
                        // Unit 650 goes through bang.bang_to_excel, which returns the produced
                        // file name in frname, and that file is opened. Other units fill the .xml
                        // template into output/ with zero offsets.
                        if (nsd.ma_dvi == "650")
                        {
                            try
                            {
                                t_x_doc = 0;
                                t_x_ngang = 0;
                            }
                            catch
                            {
                            }
                            string frname = "";
                            bang.bang_to_excel(ds_ctron, str_pdf, ref frname);
                            try
                            {
                                Process.Start(frname);
                            }
                            catch (Exception)
                            {
                            }
                        }
                        else
                        {
                            c_excelmau.InputExcel(ds_ctron, str_pdf + ".xml", "output/", ref b_filename, nsd.ten_sv, t_x_doc, t_x_ngang, 0, 0);

                        }
                    }

                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }

                }
			}
		}
        /// <summary>
        /// Writes the column names into row 1 and each data row from row 2 down, since Excel cells
        /// are 1-based, then shows Excel with the active sheet.
        /// </summary>
        private void Excel_FromDataTable(DataTable dt)
		{
			int total = dt.Rows.Count;
			double ptram = 0;
			int i = 0;
            Microsoft.Office.Interop.Excel.Application excelApp = new Microsoft.Office.Interop.Excel.Application();
			Microsoft.Office.Interop.Excel.Workbook wb = excelApp.Application.Workbooks.Add(true);
			int j = 0;
			foreach (DataColumn col in dt.Columns)
			{
				j++;
				excelApp.Cells[1, j] = col.ColumnName;
			}
			int k = 0;
			foreach (DataRow row in dt.Rows)
			{
				i++;
				k++;
				j = 0;
				foreach (DataColumn col in dt.Columns)
				{
					j++;
					excelApp.Cells[k + 1, j] = row[col.ColumnName];
				}
				// Integer division gives a whole percentage, e.g. 3 of 8 rows gives 37. With zero
				// rows the loop never runs, so total is never a divisor.
				double retValue = (i * 100) / total;
				ptram = Math.Floor(retValue);
			}
			object misVal = System.Reflection.Missing.Value;
			excelApp.Visible = true;
			Microsoft.Office.Interop.Excel.Worksheet xlWorksheet = ((Microsoft.Office.Interop.Excel.Worksheet)
			  excelApp.ActiveSheet);
			xlWorksheet.Activate();
		}



        /// <summary>
        /// Reads the "ma" cell of the selected customer row into a local. The error when no row is
        /// selected is swallowed.
        /// </summary>
        private void dr_kh_RowSelected(object sender, RowSelectedEventArgs e)
        {
			try
			{
				string ma_kh = this.dr_kh.SelectedRow.Cells["ma"].Value.ToString();
			}
			catch
			{
			}
        }

        /// <summary>
        /// Sends all grid rows to CPN_BSTT as XML of a table named "bp".
        /// </summary>
        private void btn_bstt_Click(object sender, EventArgs e)
        {
            DataTable dt_ct_phat = grid2.Fdt_GRID_BANG(this.gr_lke);
            dt_ct_phat.TableName = "bp";
            for (int i = 0; i < dt_ct_phat.Rows.Count; i++)
            {
				// Strips thousands separators, e.g. "1,250" becomes "1250", and stamps every row
				// with the tinh_gui unit.
				dt_ct_phat.Rows[i]["kluong_qd"] = dt_ct_phat.Rows[i]["kluong_qd"].ToString().Replace(",","");
				dt_ct_phat.Rows[i]["ma_dvi_htai"] = this.tinh_gui.Text;
				// A ma_tinh of length 3 or 4 stops the whole submission at the first such row,
				// reported by its 1-based row number. Nothing is sent in that case.
				if(dt_ct_phat.Rows[i]["ma_tinh"].ToString().Length==3 || dt_ct_phat.Rows[i]["ma_tinh"].ToString().Length == 4)
				{
					MessageBox.Show("loi:sai ma tinh dòng " + (i + 1).ToString() + ":loi");
					return;
				}
            }
			
			string strXML = bang.bang_xml(dt_ct_phat);
			object[] tien = new object[] { strXML };
			try
			{
				dbsql.P_GOIHAM(tien, "CPN_BSTT");
				MessageBox.Show("BSTT thành công");
			}
			catch (Exception ex)
			{

				MessageBox.Show("loi:" + ex.Message + ":loi");
			}
        }



        /// <summary>
        /// Releases the designer components container before the base form's disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
	}
}
