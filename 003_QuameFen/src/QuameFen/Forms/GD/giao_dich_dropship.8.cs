/*
 * Manages a statement's parcels in the grid gr_lke. KTRA_BILL_SDBS is the central loader: it
 * fetches three result sets through P_CTU_CT, fills ultraDataSource1, binds it to the grid, then
 * runs CT_TREO and the unit-specific show/hide routines. Column checkboxes are set by CT_TREO and
 * CT_QT and applied to the grid through chon_cot. The shared fields b_so_id_ctu and b_so_id_sdbs
 * are compared with "0" in several handlers to pick a branch. Two spreadsheet handlers read Sheet1
 * through OLE DB and send it to the database as XML, and one writes its results back out through
 * Excel automation.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Cthuvien;
using System.IO;
using System.ComponentModel;
using Infragistics.Documents.Excel;
using System.Diagnostics;
using Microsoft.Office.Interop;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_dropship : Cthuvien.fnhap
    {
        /// <summary>
        /// Runs before every cell activation, so the cod column's editability is worked out again
        /// for the active row each time. This only happens for rows with a non-empty so_id when the
        /// user's ma_dvi is "740". If FQL_HOI_Q returns "C", cod is editable. Otherwise cod is
        /// locked once the row holds anything other than "0" or blank: cod "15000" gives Disabled,
        /// while "0" or "" gives AllowEdit. CellActivation is set on the whole column, so the
        /// setting holds for every row until the next activation. Other units, and rows with an
        /// empty so_id, leave the column as it was.
        /// </summary>
        private void gr_lke_BeforeCellActivate(object sender, CancelableCellEventArgs e)
        {
            Cthuvien.se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
            if (gr_lke.ActiveRow.Cells["so_id"].Value.ToString() != "")
            {
                if (b_nsd.ma_dvi == "740")
                {
                    if (Cthuvien.lenh.FQL_HOI_Q("CPN", "NBO", "Q") == "C")
                    {
                        gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.AllowEdit;
                    }
                    else
                    {
                        if ((gr_lke.ActiveRow.Cells["cod"].Value.ToString() != "0") && (gr_lke.ActiveRow.Cells["cod"].Value.ToString().Trim() != ""))
                            gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.Disabled;
                        else
                            gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.AllowEdit;
                    }
                }
            }
            else
            {

            }
        } 

        private void btn_in_nhieu_Click(object sender, EventArgs e)
        {
            bill_a5_ttiep("");
        }
        private void trang_thai_TextChanged(object sender, EventArgs e)
        {
            // Runs CT_TREO again on every change, so the column checkboxes and grid columns follow
            // the value in trang_thai.
            CT_TREO();
        }
        /// <summary>
        /// Sets the column checkboxes from the state text, then applies them to the grid. When the
        /// text is "Treo", most boxes are cleared and the vat column is disabled. Otherwise the
        /// boxes are re-checked, and cuoc_bs, dthu and ma_nt are enabled, only when b_so_id_sdbs is
        /// "0". In every other case the boxes keep their current values. The cod box is cleared in
        /// the "Treo" branch but is not set back here.
        /// </summary>
        private void CT_TREO()
        {
            if (trang_thai.Text == "Treo")
            {
                bill_dtac.Checked = false;
                loai_bp.Checked = false;
                ma_kh.Checked = false;
                phong.Checked = false;
                dchi.Checked = false;
                huyen.Checked = false;
                vung_sau.Checked = false;
                ghi_chu.Checked = false;
                pt_tt.Checked = false;
                cuoc_chinh.Checked = false;
                cuoc_bs.Checked = false;
                cuoc_chinh.Checked = false;
                dthu.Checked = false;
                cod.Checked = false;
                gr_lke.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.Disabled;
            }
            else
            {
                if (b_so_id_sdbs == "0")
                {
                    bill_dtac.Checked = true;
                    loai_bp.Checked = true;
                    ma_kh.Checked = true;
                    phong.Checked = true;
                    dchi.Checked = true;
                    huyen.Checked = true;
                    vung_sau.Checked = true;
                    ghi_chu.Checked = true;
                    pt_tt.Checked = true;
                    cuoc_bs.Enabled = true;
                    cuoc_chinh.Checked = true;
                    dthu.Enabled = true;
                    ma_nt.Enabled = true;
                }
            }

            // These calls run whichever branch was taken. Checkbox changes made above reach gr_lke
            // only through these chon_cot calls.
            chon_cot(bill_dtac, gr_lke);
            chon_cot(loai_bp, gr_lke);
            chon_cot(ma_kh, gr_lke);
            chon_cot(phong, gr_lke);
            chon_cot(tinh, gr_lke);
            chon_cot(dchi, gr_lke);
            chon_cot(huyen, gr_lke);
            chon_cot(kluong, gr_lke);
            chon_cot(ghi_chu, gr_lke);
            chon_cot(pt_tt, gr_lke);
            chon_cot(cuoc_chinh, gr_lke);
            chon_cot(cuoc_bs, gr_lke);
            chon_cot(dthu, gr_lke);
            chon_cot(cod, gr_lke);
        }
        /// <summary>
        /// Switches the column set on the tn_qt text. When it is "QT", the partner bill and address
        /// boxes are checked, the fare boxes are cleared and vat is disabled. The currency is also
        /// set to "USD" while ma_nt is enabled, except for the units listed below, which keep their
        /// current currency. Any other text restores the full column set and sets "VND". The same
        /// chon_cot sequence as CT_TREO follows, with vung_sau included as well.
        /// </summary>
        private void CT_QT()
        {
            Cthuvien.se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
            if (tn_qt.Text == "QT")
            {
                bill_dtac.Checked = true;
                dchi.Checked = true;
                phong.Checked = false;
                vung_sau.Checked = false;
                huyen.Checked = false;
                cuoc_chinh.Checked = false;
                cuoc_bs.Checked = false;
                cuoc_chinh.Checked = false;
                dthu.Checked = false;
                gr_lke.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.Disabled;
                if (ma_nt.Enabled)
                {
                    // For these unit codes ma_nt.Text is left unchanged. Every other unit is
                    // switched to "USD".
                    if ((b_nsd.ma_dvi == "680") || (b_nsd.ma_dvi == "681") || (b_nsd.ma_dvi == "682") || (b_nsd.ma_dvi == "683") || (b_nsd.ma_dvi == "684") || (b_nsd.ma_dvi == "685") || (b_nsd.ma_dvi == "533") || (b_nsd.ma_dvi == "530") || (b_nsd.ma_dvi == "531") || (b_nsd.ma_dvi == "694"))
                    {

                    }
                    else
                    {
                        ma_nt.Text = "USD";
                    }
                }
            }
            else
            {
                bill_dtac.Checked = true;
                loai_bp.Checked = true;
                ma_kh.Checked = true;
                phong.Checked = true;
                dchi.Checked = true;
                huyen.Checked = true;
                vung_sau.Checked = true;
                ghi_chu.Checked = true;
                pt_tt.Checked = true;
                cuoc_bs.Enabled = true;
                cuoc_chinh.Checked = true;
                dthu.Enabled = true;
                ma_nt.Enabled = true;
                // ma_nt.Enabled is set to true on the line before, so "VND" is always assigned in
                // this branch.
                if (ma_nt.Enabled)
                {
                    ma_nt.Text = "VND";
                }
            }

            chon_cot(bill_dtac, gr_lke);
            chon_cot(loai_bp, gr_lke);
            chon_cot(ma_kh, gr_lke);
            chon_cot(phong, gr_lke);
            chon_cot(tinh, gr_lke);
            chon_cot(dchi, gr_lke);
            chon_cot(huyen, gr_lke);
            chon_cot(kluong, gr_lke);
            chon_cot(vung_sau, gr_lke);
            chon_cot(ghi_chu, gr_lke);
            chon_cot(pt_tt, gr_lke);
            chon_cot(cuoc_chinh, gr_lke);
            chon_cot(cuoc_bs, gr_lke);
            chon_cot(dthu, gr_lke);
            chon_cot(cod, gr_lke);
        }
        private void chk_bill_td_CheckedChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Writes "-1" into cuoc_phat of the first grid row when b_so_id_sdbs is not "0". This
        /// needs at least one row, because it addresses Rows[0] directly.
        /// </summary>
        private void ma_bcuoc_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (b_so_id_sdbs != "0")
            {
                gr_lke.Rows[0].Cells["cuoc_phat"].Value = "-1";
            }
        }
        private void btn_ktra_bill_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Loads a statement into the grid in one of two modes. The statement id comes from the
        /// active gr_ctu row when b_id_ctu is "0", and from b_id_ctu otherwise. It is kept in the
        /// field b_so_id_ctu, which the date and export handlers read later. If b_so_id_sdbs is not
        /// "0" and the data source already has rows, the new detail rows are appended to the
        /// session tables and the header controls are locked. Otherwise the header controls are
        /// filled from the first row and the session tables are replaced. Any exception is shown in
        /// full in a message box.
        /// </summary>
        private void KTRA_BILL_SDBS(string b_id_ctu, string b_so_id)
        {
            try
            {
                Cthuvien.se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
                // This count is taken before the data source is reloaded, so it holds the row
                // count from before this call.
                int count = ultraDataSource1.Rows.Count;
                gr_lke.Enabled = true;
                if (b_id_ctu == "0")
                    b_so_id_ctu = gr_ctu.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
                else
                    b_so_id_ctu = b_id_ctu;
                DataSet b_dt_ctet = P_CTU_CT(b_so_id_ctu, b_so_id);
                // P_DON works on a copy, so table 1 in the DataSet keeps its original rows. The
                // Rows.Count checks below read that original table, not the copy.
                DataTable b_kqua = b_dt_ctet.Tables[1].Copy();
                Cthuvien.bang.P_DON(ref b_kqua, "so_cod");
                DataTable dt = b_dt_ctet.Tables[0];
                if ((b_so_id_sdbs != "0") & (count > 0))
                {
                    try
                    {
                        if (b_dt_ctet.Tables[1].Rows.Count > 0)
                            Cthuvien.bang.P_THEM_HANG(ref Cthuvien.se.ket_qua, b_kqua);
                    }
                    catch { }
                    try
                    {
                        if (b_dt_ctet.Tables[2].Rows.Count > 0)
                            Cthuvien.bang.P_THEM_HANG(ref Cthuvien.se.dv_gt, b_dt_ctet.Tables[2]);

                    }
                    catch { }
                    if (count > 0)
                    {
                        ngay_nh.Enabled = false;
                        ma_bcuoc.Enabled = false;
                        tui_so.Enabled = false;
                        ma_nt.Enabled = false;
                        tu_dvi.Enabled = false;
                    }
                    // These three columns are dropped before bang_ultra fills the data source, so
                    // they never become grid columns.
                    Cthuvien.bang.P_BO_COT(ref dt, "gio_nh");
                    Cthuvien.bang.P_BO_COT(ref dt, "ma_nt");
                    Cthuvien.bang.P_BO_COT(ref dt, "ma_tke");
                    Cthuvien.bang.bang_ultra(ref ultraDataSource1, dt, 1);
                }
                else
                {
                    // Reads dt.Rows[0], so this branch needs table 0 to have at least one row. An
                    // empty result throws and ends in the outer catch.
                    string b_name = dt.Rows[0]["ten_ctu"].ToString();
                    tinh_gui.Text = dt.Rows[0]["ma_dvi_htai"].ToString();
                    // A vat value of "0" checks chk_vat only for units 150, 170, 171 and 720. Any
                    // other value checks it. Unit 640 is checked afterwards in every case: with
                    // vat "0" it is first unchecked, then checked again on the next test.
                    if (dt.Rows[0]["vat"].ToString() == "0")
                    {
                        if ((b_nsd.ma_dvi == "150") || (b_nsd.ma_dvi == "170") || (b_nsd.ma_dvi == "171") || (b_nsd.ma_dvi=="720"))
                        {
                            chk_vat.Checked = true;
                        }
                        else
                        {
                            chk_vat.Checked = false;
                        }
                    }
                    else
                        chk_vat.Checked = true;
                    if (b_nsd.ma_dvi == "640")
                        chk_vat.Checked = true;
                    try
                    {
                        // The empty catch lets the load go on if clearing fails, for example when
                        // the session field is null and Rows throws.
                        Cthuvien.se.ket_qua.Rows.Clear();
                    }
                    catch { }
                    try
                    {
                        Cthuvien.se.dv_gt.Rows.Clear();
                    }
                    catch { }
                    // Each session table is replaced only when the new result has rows. Otherwise
                    // it stays cleared from the step above.
                    if (b_dt_ctet.Tables[1].Rows.Count > 0)
                        Cthuvien.se.ket_qua = b_kqua.Copy();
                    if (b_dt_ctet.Tables[2].Rows.Count > 0)
                        Cthuvien.se.dv_gt = b_dt_ctet.Tables[2].Copy();
                    if (Cthuvien.lenh.FQL_KTRA("giao_nhan") == "C")
                    {
                        nguoi_nhan.SelectedValue = dt.Rows[0]["ng_nhan"].ToString();
                    }
                    string b_ngay = string.Empty;
                    try
                    {
                        string b_dong = dt.Rows[0]["ma_nt"].ToString();
                        ma_nt.Text = b_dong;
                        // A two-character ma_tinh keeps the currency read from the row and sets
                        // tn_qt to "QT", the text CT_QT tests for. Any other length forces "VND"
                        // over the value just read, and tn_qt is left as it was.
                        if (dt.Rows[0]["ma_tinh"].ToString().Length == 2)
                        {
                            tn_qt.Text = "QT";
                        }
                        else
                        {
                            ma_nt.Text = "VND";
                        }
                    }
                    catch { }
                    try
                    {
                        knoi.SelectedValue = dt.Rows[0]["knoi"].ToString();
                    }
                    catch { }
                    try
                    {
                        gio_nh.Text = dt.Rows[0]["gio_nh"].ToString();
                        // An empty gio_nh falls back to the current time in 24-hour "HH:mm" form.
                        if (gio_nh.Text.ToString() == "")
                        {
                            gio_nh.Text = DateTime.Now.ToString("HH:mm");
                        }
                    }
                    catch { gio_nh.Text = DateTime.Now.ToString("hh:mm"); }
                    // These columns are removed only after gio_nh and ma_nt were copied into their
                    // controls above.
                    Cthuvien.bang.P_BO_COT(ref dt, "gio_nh");
                    Cthuvien.bang.P_BO_COT(ref dt, "ma_nt");
                    Cthuvien.bang.P_BO_COT(ref dt, "ma_tke");
                    lbl_nsd.Text = "NSD " + Cthuvien.chuyen.OBJ_S(dt.Rows[0]["nsd"]);
                    // The format string is built by appending to ".####". Unit 231 gets ".####.##"
                    // and other units get ".####.####". The result is applied to the six money
                    // columns.
                    if (ma_nt.Text == "USD")
                    {
                        string b_fm = ".####";
                        if (b_nsd.ma_dvi == "231")
                            b_fm = b_fm + ".##";
                        else
                            b_fm = b_fm + ".####";
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = b_fm;
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = b_fm;
                        gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = b_fm;
                        gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = b_fm;
                        gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = b_fm;
                        gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = b_fm;
                    }
                    ten_ctu.Text = b_name;
                    Cthuvien.bang.bang_ultra(ref ultraDataSource1, dt);
                    // Rows become editable through gr_sua only when the state is not "Treo".
                    if (trang_thai.Text != "Treo")
                    {
                        gr_sua(gr_lke);
                    }
                    ma_bcuoc.SelectedValue = dt.Rows[0]["bang_cuoc"].ToString();
                    b_ngay = dt.Rows[0]["ngay_ht"].ToString();
                    // Reads ngay_ht as eight characters laid out year-month-day. It takes
                    // positions 6–7, then 4–5, then 0–3, which gives day-month-year for ngay_nh. A
                    // shorter value makes Substring throw, and the outer catch reports it.
                    ngay_nh.Text = b_ngay.Substring(6, 2) + b_ngay.Substring(4, 2) + b_ngay.Substring(0, 4);
                    Cthuvien.se.b_dt_dv = Cthuvien.dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
                }
                // The shared tail binds the grid, computes totals and row numbers, then runs
                // CT_TREO after binding so chon_cot acts on the loaded columns. The unit-specific
                // routines run last so their show/hide settings win over CT_TREO.
                gr_lke.DataSource = ultraDataSource1;
                chung_tu_tong(gr_lke);
                Cthuvien.grid2.P_DAT_STT(gr_lke);
                CT_TREO();
                if (b_nsd.ma_dvi == "520")
                {
                    AN_HIEN_520();
                }
                if ((b_nsd.ma_dvi == "740") || (b_nsd.ma_dvi == "741"))
                {
                    AN_HIEN_740();
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.ToString()); }
        }
        /// <summary>
        /// When b_so_id_sdbs is not "0" and b_so_hieu_enter is "1", focus goes back to so_hieu
        /// once. The flag is then reset to "0", so the next leave goes through.
        /// </summary>
        private void so_hieu_Leave(object sender, EventArgs e)
        {
            if (b_so_id_sdbs != "0")
            {
                if (b_so_hieu_enter == "1")
                {
                    so_hieu.Focus();
                    b_so_hieu_enter = "0";
                }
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
        /// Opens the import template, which differs for units 510, 511 and 512. It first uses the
        /// shell's file association. If that throws, it falls back to starting Excel through COM
        /// and opening the file maximised. Exceptions from the COM path are rethrown to the caller.
        /// </summary>
        private void btn_mau_Click(object sender, EventArgs e)
        {
            Cthuvien.se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
            string b_file = "";
            if ((b_nsd.ma_dvi == "510") || (b_nsd.ma_dvi == "511") || (b_nsd.ma_dvi == "512"))
            {
                b_file = Application.StartupPath + @"\bc\filemau_dropship.xlsx";
            }
            else
            {
                b_file = Application.StartupPath + @"\bc\file_mau.xls";
            }
            try
            {
                System.Diagnostics.Process.Start(b_file);
                // A successful shell open returns here, and the COM path and its finally block are
                // skipped.
                return;
            }
            catch (Exception) { }
            try
            {
                // Creates the COM object registered under this class id and casts it to the Excel
                // Application interface.
                Microsoft.Office.Interop.Excel.Application p = (Microsoft.Office.Interop.Excel.Application)Activator.CreateInstance(
    Type.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046")));

                Microsoft.Office.Interop.Excel._Workbook book = (Microsoft.Office.Interop.Excel._Workbook)(p.Workbooks.Open(b_file));
                p.Visible = true;
                p.ActiveWindow.Zoom = 100;
                p.ActiveWindow.WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlMaximized;
                p.WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlMaximized;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Forces a collection and waits for finalizers so the runtime wrappers around the
                // Excel COM objects are released. This runs whether the COM path succeeds or
                // throws.
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
        }
        private void chk_dtac_CheckedChanged(object sender, EventArgs e)
        {
            if (chk_dtac.Checked)
                ma_bcuoc.Visible = true;
            else
                ma_bcuoc.Visible = false;
        }
        /// <summary>
        /// Return in tinh_gui starts a new statement through ctu_moi.
        /// </summary>
        private void tinh_gui_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ctu_moi();
            }
        }
        /// <summary>
        /// Imports partner bill numbers from Sheet1 of a chosen workbook. HDR=NO makes the header a
        /// data row, and IMEX=1 with ImportMixedTypes=Text reads mixed columns as text. The first
        /// row supplies names for the first four columns and is then removed. Rows are passed
        /// through P_DON on so_bill, turned into XML and sent to CPN_BILL_DTAC_NH_EXCEL_510. Any
        /// failure, including an empty sheet, shows only its message.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            string filePath = string.Empty;
            DataTable b_dt_sheet = new DataTable();
            b_dt_sheet.TableName = "bill";
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Filter = "XLS files (*.xls)|*.xls| (*.xlsx) |*.xlsx";
            fileDialog.Title = "Select a Excel file";
            if (fileDialog.ShowDialog() == DialogResult.OK)
                filePath = fileDialog.FileName;
            if (filePath == string.Empty)
                return;
            try
            {
                OleDbConnection cnn = new OleDbConnection();
                // The ACE provider is used whenever the path contains "xlsx" anywhere; otherwise
                // the Jet provider reads the older format.
                if (filePath.Contains("xlsx"))
                {
                    cnn.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + filePath + ";Extended Properties=\"Excel 12.0;IMEX=1;HDR=NO;ImportMixedTypes=Text\";";
                }
                else
                {
                    cnn.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + filePath + ";Extended Properties=\"Excel 8.0;IMEX=1;HDR=NO;ImportMixedTypes=Text\";";
                }
                OleDbCommand excelCommand = new OleDbCommand("select * from  [Sheet1$]", cnn);
                OleDbDataAdapter excelAdapter = new OleDbDataAdapter(excelCommand);
                excelAdapter.Fill(b_dt_sheet);
                // Columns 0–3 take their names from the first data row. Columns at index 4 and
                // above are removed by position while the column count shrinks.
                for (int i = 0; i < b_dt_sheet.Columns.Count; i++)
                {
                    if (i < 4)
                    {
                        b_dt_sheet.Columns[i].ColumnName = b_dt_sheet.Rows[0][i].ToString();
                    }
                    try
                    {
                        if (i > 3)
                            b_dt_sheet.Columns.RemoveAt(4);
                    }
                    catch { }
                }
                // Delete on its own only marks the row. AcceptChanges removes it, so the header
                // row is not serialised with the bills.
                b_dt_sheet.Rows[0].Delete();
                b_dt_sheet.AcceptChanges();
                Cthuvien.bang.P_DON(ref b_dt_sheet, "so_bill");
                DataColumnCollection col = b_dt_sheet.Columns;
                string b_xml = Cthuvien.bang.bang_xml(b_dt_sheet);
                Cthuvien.dbsql.P_GOIHAM(b_xml, "CPN_BILL_DTAC_NH_EXCEL_510");
                MessageBox.Show("Cap nhat bill doi tac thanh cong");
            }
            catch (Exception ex1)
            {
                MessageBox.Show(ex1.Message);
            }
        }
        private void so_hieu_TextChanged(object sender, EventArgs e)
        {
        }
        private void tong_cuoc_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Changes the date of the selected statement. The date text is converted with CNG_SO, and
        /// a result of 30000101 is rejected as a bad date and focus returns to ngay_nh. A statement
        /// must be selected, and the update is sent only when b_so_id_sdbs is "0". The procedure
        /// gets the statement id, the numeric date and the statement name.
        /// </summary>
        private void btn_ngay_bke_Click(object sender, EventArgs e)
        {
            int b_so_ngay = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);
            if (b_so_ngay == 30000101)
            {
                MessageBox.Show("loi:ngay nhap bang ke:loi");
                ngay_nh.Focus();
            }
            else if (b_so_id_ctu == "0")
            {
                MessageBox.Show("loi:chua chon bang ke:loi");
                return;
            }
            else
            {
                if (b_so_id_ctu != "0" && b_so_id_sdbs == "0")
                {
                    object[] b = new object[] { b_so_id_ctu, b_so_ngay, ten_ctu.Text };
                    try
                    {
                        Cthuvien.dbsql.P_GOIHAM(b, "CPN_BKE_NGAY_SUA");
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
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
        /// <summary>
        /// Saves b_enter, clears it while ktra_dthu runs, then restores it, so code that reads
        /// b_enter sees false during the check. Leaving either dthu or dthu_qd checks the dthu
        /// column, and only when the currency is VND.
        /// </summary>
        private void gr_lke_BeforeCellDeactivate(object sender, System.ComponentModel.CancelEventArgs e)
        {
            bool b_enterr = b_enter;
            b_enter = false;
            string b_name = gr_lke.ActiveCell.Column.Key;
            if (((b_name == "dthu") & (ma_nt.Text == "VND")))
            {
                ktra_dthu(gr_lke, "dthu");
            }
            if (((b_name == "dthu_qd") & (ma_nt.Text == "VND")))
            {
                ktra_dthu(gr_lke, "dthu");
            }
            b_enter = b_enterr;

        }
        private void tn_qt_TextChanged(object sender, EventArgs e)
        {
            CT_QT();
        }
        /// <summary>
        /// Removes the active row from the grid only, with no database call, and leaves b_xoa_dong
        /// at "C".
        /// </summary>
        private void btnchon_Click(object sender, EventArgs e)
        {
            b_xoa_dong = "C";
            gr_lke.ActiveRow.Delete();
        }
        /// <summary>
        /// Sorts the bill numbers on Sheet1, read with a header row, into used and unused lists.
        /// CPN_BP_EXCEL_PT returns so_bill and ktra for the bills it recognises. A ktra of "1"
        /// removes the bill from the unused copy, and any other value removes it from the used
        /// copy. With sheet bills A, B and C, where A returns "1" and B returns "0", the used list
        /// is A and C and the unused list is B and C: a bill missing from the result stays in both.
        /// The used list gets a tinh_trang column, and both lists open in Excel.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            Cthuvien.se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
            string filePath = string.Empty;
            DataTable b_dt_sheet = new DataTable();
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx";
            fileDialog.Title = "Select a Excel file";
            if (fileDialog.ShowDialog() == DialogResult.OK)
                filePath = fileDialog.FileName;
            if (filePath == string.Empty)
                return;
            try
            {
                OleDbConnection cnn = new OleDbConnection();
                if (filePath.Contains("xlsx"))
                {
                    cnn.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + filePath + ";Extended Properties=\"Excel 12.0;IMEX=1\";";
                }
                else
                {
                    cnn.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + filePath + ";Extended Properties=\"Excel 8.0;IMEX=1\";";
                }
                OleDbDataAdapter excelAdapter = new OleDbDataAdapter();
                OleDbCommand excelCommand;
                excelCommand = new OleDbCommand("select * from  [Sheet1$]", cnn);
                excelAdapter = new OleDbDataAdapter(excelCommand);
                excelAdapter.Fill(b_dt_sheet);
                Cthuvien.bang.P_DON(ref b_dt_sheet, "so_bill");
                b_dt_sheet.TableName = "bp";
                string b_xml = Cthuvien.bang.bang_xml(b_dt_sheet);
                DataTable b_dt_tv = Cthuvien.dbsql.Fdt_LKE(b_xml, "CPN_BP_EXCEL_PT");
                DataTable b_dt_chua_su_dung = b_dt_sheet.Copy();
                DataTable b_dt_da_su_dung = b_dt_sheet.Copy();
                int b_ktra = 0;
                for (int count = 0; count < b_dt_tv.Rows.Count; count++)
                {
                    if (b_dt_tv.Rows[count]["ktra"].ToString() == "1")
                    {
                        Cthuvien.bang.P_BO_HANG(ref b_dt_chua_su_dung, "so_bill", b_dt_tv.Rows[count]["so_bill"].ToString());
                    }
                    else
                    {
                        Cthuvien.bang.P_BO_HANG(ref b_dt_da_su_dung, "so_bill", b_dt_tv.Rows[count]["so_bill"].ToString());
                    }
                }
                Cthuvien.bang.P_THEM_COL(ref b_dt_da_su_dung, "tinh_trang", "Đã sử dụng");
                MessageBox.Show("Xuất Excel danh sách bill đã sử dụng");
                Excel_FromDataTable(b_dt_da_su_dung);
                MessageBox.Show("Xuất Excel danh sách bill chưa sử dụng");
                Excel_FromDataTable(b_dt_chua_su_dung);
                MessageBox.Show("Phân tích excel thành công!");
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Starts Excel through COM and writes the table into a new workbook. Column names go in
        /// row 1 and each DataRow goes in the following rows, one COM cell assignment per value.
        /// Excel is then made visible with the sheet active. The workbook is left open and unsaved
        /// for the user.
        /// </summary>
        private void Excel_FromDataTable(DataTable dt)
        {
            int toltal = dt.Rows.Count;
            double x = 0;
            int humKey = 0;

            #region Saving to Excel File
            Microsoft.Office.Interop.Excel.Application xlexcel = (Microsoft.Office.Interop.Excel.Application)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046")));
            Microsoft.Office.Interop.Excel.Workbook xlWorkBook;
            xlWorkBook = xlexcel.Application.Workbooks.Add(true);
            int columnNumber = 0;
            foreach (DataColumn col in dt.Columns)// create columns
            {
                columnNumber += 1;
                xlexcel.Cells[1, columnNumber] = col.ColumnName;
            }
            int rowNumber = 0;
            foreach (DataRow dr in dt.Rows)
            {
                humKey += 1;
                rowNumber += 1;
                columnNumber = 0;
                foreach (DataColumn col in dt.Columns)// creat inner collumn
                {
                    columnNumber += 1;
                    // Excel cells are 1-based, and the +1 keeps row 1 for the headers, so the
                    // first DataRow lands in row 2.
                    xlexcel.Cells[rowNumber + 1, columnNumber] = dr[col.ColumnName];
                }
                // This is integer arithmetic before the conversion to double, so row 3 of 8 gives
                // 300 / 8 = 37, not 37.5.
                double ressss = (humKey * 100) / toltal;
                x = Math.Floor(ressss);
            }

            object oMissing = Type.Missing;
            xlexcel.Visible = true;
            Microsoft.Office.Interop.Excel.Worksheet xlWorkSheet;
            xlWorkSheet = (Microsoft.Office.Interop.Excel.Worksheet)xlexcel.ActiveSheet;
            xlWorkSheet.Activate();

            #endregion
        }
    }
}
