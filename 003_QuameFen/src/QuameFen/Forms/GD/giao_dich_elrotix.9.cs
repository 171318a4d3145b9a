/*
 * Shows and edits a dispatch manifest's shipments and moves data between the screen, stored
 * procedures and Excel. KTRA_BILL_SDBS loads a manifest through P_CTU_CT into ultraDataSource1 and
 * the gr_lke grid. When b_so_id_sdbs is not "0" and the grid already has rows, it appends them.
 * Otherwise it refills the header controls and replaces the shared se.ket_qua and se.dv_gt tables.
 * Import handlers read Sheet1 of a chosen .xls/.xlsx file through OLE DB, turn it into XML with
 * ban.bang_xml and pass it to stored procedures, while other handlers export, delete rows, save
 * the date or send rows back. Form fields such as b_so_id_ctu, b_so_id_sdbs, b_xoa_dong and
 * b_so_hieu_enter carry state between handlers, so a manifest must be loaded (setting b_so_id_ctu)
 * before the date and export actions have an id to use.
 */
using Cthuvien;
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using se = Cthuvien.se;
using chuyen = Cthuvien.chuyen;
using ban = Cthuvien.bang;
using lenh = Cthuvien.lenh;
using grid2 = Cthuvien.grid2;
using dbsql = Cthuvien.dbsql;
using Excel = Microsoft.Office.Interop.Excel;
using System.Runtime.InteropServices;
using System.Diagnostics;
using _Excel = Microsoft.Office.Interop.Excel;
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_elrotix : fnhap
    {
        /// <summary>
        /// Loads manifest b_id_ctu, or the manifest of the active gr_ctu row when b_id_ctu is "0",
        /// together with shipment b_so_id, and stores the chosen id in b_so_id_ctu for later
        /// handlers; any exception ends the load with a message box showing the full exception
        /// text.
        /// </summary>
        private void KTRA_BILL_SDBS(string b_id_ctu, string b_so_id)
        {
            try
            {
                se.se_nsd kt = se.Fse_KTRA();
                // The row count is taken before anything is loaded because it selects the mode
                // below: with b_so_id_sdbs not "0" and rows already present, the new rows are
                // appended instead of replacing the header and grid.
                int so_dong = ultraDataSource1.Rows.Count;
                gr_lke.Enabled = true;
                if (b_id_ctu == "0") b_so_id_ctu = gr_ctu.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
                else b_so_id_ctu = b_id_ctu;
                // Table 0 holds the shipment rows; table 1 and table 2 feed the shared se.ket_qua
                // and se.dv_gt tables.
                DataSet dsct = P_CTU_CT(b_so_id_ctu, b_so_id);
                DataTable dt = dsct.Tables[1].Copy();
                // P_DON on so_cod is applied only to the copy; whether anything is copied further
                // down is still decided by the row count of the raw table 1.
                ban.P_DON(ref dt, "so_cod");
                DataTable tb = dsct.Tables[0];                
                // For unit 190, each ma_kh is replaced with the value P_HOI_TEN_TAT returns for it
                // before the rows are shown.
                if(kt.ma_dvi=="190")
                {
                    for (int i =0;i<tb.Rows.Count;i++)
                    {
                       tb.Rows[i]["ma_kh"]= P_HOI_TEN_TAT(tb.Rows[i]["ma_kh"].ToString());
                    }
                }
                if (b_so_id_sdbs != "0" & so_dong > 0)
                {
                    // Appending path: rows are added to the shared tables, and any failure there
                    // is swallowed so that the shipment rows are still appended.
                    try { if (dsct.Tables[1].Rows.Count > 0) ban.P_THEM_HANG(ref se.ket_qua, dt); }
                    catch { }
                    try { if (dsct.Tables[2].Rows.Count > 0) ban.P_THEM_HANG(ref se.dv_gt, dsct.Tables[2]); }
                    catch { }
                    // Once rows exist, the header fields for date, rate table, bag number,
                    // currency and sending unit are disabled so the appended shipments share the
                    // header already shown.
                    if (so_dong > 0)
                    {
                        ngay_nh.Enabled = false;
                        ma_bcuoc.Enabled = false;
                        tui_so.Enabled = false;
                        ma_nt.Enabled = false;
                        tu_dvi.Enabled = false;
                    }
                    // gio_nh, ma_nt and ma_tke are dropped before binding in both paths; only this
                    // appending path passes the extra argument 1 to bang_ultra.
                    ban.P_BO_COT(ref tb, "gio_nh");
                    ban.P_BO_COT(ref tb, "ma_nt");
                    ban.P_BO_COT(ref tb, "ma_tke");
                    ban.bang_ultra(ref ultraDataSource1, tb, 1);
                }
                else
                {
                    // Replacing path: every header control is read from row 0, so an empty table 0
                    // throws here and is reported by the outer catch.
                    string bo = tb.Rows[0]["ten_ctu"].ToString();
                    // The bag number is converted from the raw cell through chuyen.OBJ_N before it
                    // is assigned.
                    tui_so.Value = chuyen.OBJ_N(tb.Rows[0]["tui_so"]);
                    tinh_gui.Text = tb.Rows[0]["ma_dvi_htai"].ToString();
                    // For the VAT box, a stored vat of "0" leaves it checked only for units 150,
                    // 170, 171 and 720, any other stored value checks it, and unit 640 ends up
                    // checked in every case.
                    if (tb.Rows[0]["vat"].ToString() == "0")
                    {
                        if ((kt.ma_dvi == "150") || (kt.ma_dvi == "170") || (kt.ma_dvi == "171") || kt.ma_dvi == "720")
                        {
                            chk_vat.Checked = true;
                        }
                        else
                        {
                            chk_vat.Checked = false;
                        }
                    }
                    else chk_vat.Checked = true;
                    if (kt.ma_dvi == "640") chk_vat.Checked = true;
                    // The shared tables are cleared first and then replaced by copies only when
                    // the manifest has rows for them, so an empty table 1 or 2 leaves the matching
                    // shared table empty.
                    try { se.ket_qua.Rows.Clear(); }
                    catch { }
                    try { se.dv_gt.Rows.Clear(); }
                    catch { }
                    if (dsct.Tables[1].Rows.Count > 0) se.ket_qua = dt.Copy();
                    if (dsct.Tables[2].Rows.Count > 0) se.dv_gt = dsct.Tables[2].Copy();
                    // The receiver combo is set only when the giao_nhan setting returns "C".
                    if (lenh.FQL_KTRA("giao_nhan") == "C")
                    {
                        nguoi_nhan.SelectedValue = tb.Rows[0]["ng_nhan"].ToString();
                    }
                    try
                    {
                        string nt = tb.Rows[0]["ma_nt"].ToString();
                        ma_nt.Text = nt;
                        // A two-character ma_tinh sets tn_qt to "QT", which raises
                        // tn_qt_TextChanged and runs CT_QT; errors in this block are ignored.
                        if (tb.Rows[0]["ma_tinh"].ToString().Length == 2)
                        {
                            tn_qt.Text = "QT";
                        }
                    }
                    catch
                    {
                    }
                    try
                    {
                        knoi.SelectedValue = tb.Rows[0]["knoi"].ToString();
                    }
                    catch
                    {
                    }
                    // The time falls back to the current HH:mm when the stored value is empty or
                    // cannot be read.
                    try
                    {
                        gio_nh.Text = tb.Rows[0]["gio_nh"].ToString();
                        if (gio_nh.Text.ToString() == "")
                        {
                            gio_nh.Text = DateTime.Now.ToString("HH:mm");
                        }
                    }
                    catch
                    {
                        gio_nh.Text = DateTime.Now.ToString("HH:mm");
                    }
                    ban.P_BO_COT(ref tb, "gio_nh");
                    ban.P_BO_COT(ref tb, "ma_nt");
                    ban.P_BO_COT(ref tb, "ma_tke");
                    // The user label is built from the nsd column before the table is bound.
                    lbl_nsd.Text = "NSD " + chuyen.OBJ_S(tb.Rows[0]["nsd"]);
                    // For USD manifests, six money columns get a pattern ending in two decimals
                    // for unit 231 and in four for all other units, giving "###.###.###.##" or
                    // "###.###.###.####".
                    if (ma_nt.Text == "USD")
                    {
                        string fo = "###.###.###";
                        if (kt.ma_dvi == "231") fo += ".##"; else fo += ".####";
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = fo;
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = fo;
                        gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = fo;
                        gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = fo;
                        gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = fo;
                        gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = fo;
                    }
                    ten_ctu.Text = bo;
                    ban.bang_ultra(ref ultraDataSource1, tb);
                    // The grid is made editable through gr_sua unless trang_thai shows "Treo".
                    if (trang_thai.Text != "Treo")
                    {
                        gr_sua(gr_lke);
                    }
                    // The rate-table combo is selected from the manifest's bang_cuoc value.
                    ma_bcuoc.SelectedValue = tb.Rows[0]["bang_cuoc"].ToString();

                    // ngay_ht is taken as yyyyMMdd and rearranged from characters 6–7, 4–5 and 0–3
                    // into ddMMyyyy for the date mask; a value shorter than 8 characters throws.
                    string ht = tb.Rows[0]["ngay_ht"].ToString();
                    ngay_nh.Text = ht.Substring(6, 2) + ht.Substring(4, 2) + ht.Substring(0, 4);
                    // se.b_dt_dv is reloaded from BP_MA_TSC_XEM_CTIET with the argument 1 each
                    // time a manifest replaces the screen.
                    se.b_dt_dv = dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
                }
                // Both paths rebind the grid, then call chung_tu_tong, grid2.P_DAT_STT and CT_TREO
                // in that order, so these see the rows just loaded.
                gr_lke.DataSource = ultraDataSource1;

                chung_tu_tong(gr_lke);

                grid2.P_DAT_STT(gr_lke);

                CT_TREO();
                // Units 740, 741 and 743 also run AN_HIEN_740 after the grid is ready.
                if ((kt.ma_dvi == "740") || (kt.ma_dvi == "741") || kt.ma_dvi == "743")
                {
                    AN_HIEN_740();
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }
        }
        private void BILL_HOAN_CT(string b_so_hieu)
        {
        }
        /// <summary>
        /// When appending and b_so_hieu_enter is "1", leaving so_hieu sends focus back once and
        /// resets the flag to "0", so the next attempt to leave succeeds.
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


        /// <summary>
        /// Each of these check-box handlers passes its own box and gr_lke to chon_cot.
        /// </summary>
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
        /// Opens bc\file_mau_001.xlsx under the application folder through the shell; if the shell
        /// cannot open it, a new visible, maximised Excel instance opens the workbook instead.
        /// </summary>
        private void btn_mau_Click(object sender, EventArgs e)
        {
            se.se_nsd kt = se.Fse_KTRA();
            string duongdan = "";
            duongdan = Application.StartupPath + "\\bc\\file_mau_001.xlsx";
            try
            {
                System.Diagnostics.Process.Start(duongdan);
            }
            catch (Exception)
            {
                try
                {
                    _Excel.Application excel_app = new Excel.Application();
                    _Excel.Workbook wkb = excel_app.Workbooks.Open(duongdan);
                    excel_app.Visible = true;
                    excel_app.ActiveWindow.Zoom = 100;
                    excel_app.ActiveWindow.WindowState = _Excel.XlWindowState.xlMaximized;
                    excel_app.WindowState = _Excel.XlWindowState.xlMaximized;
                }
                catch (Exception)
                {
                    throw;
                }
                finally
                {
                    // Forcing a collection and waiting for finalizers lets COM wrappers that are
                    // no longer referenced be released.
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
                throw;
            }
            finally
            {

            }
        }


        /// <summary>
        /// ma_bcuoc is visible only while chk_dtac is checked.
        /// </summary>
        private void chk_dtac_CheckedChanged(object sender, EventArgs e)
        {
            if (chk_dtac.Checked) ma_bcuoc.Visible = true;
            else ma_bcuoc.Visible = false;
        }

        /// <summary>
        /// Pressing Enter in tinh_gui starts a new manifest through ctu_moi.
        /// </summary>
        private void tinh_gui_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ctu_moi();
            }
        }

        /// <summary>
        /// A new manifest is started only when none is loaded (b_so_id_ctu is "0") and the grid
        /// holds zero or one row; with chk_bill_td unchecked and an empty name, the rows first pass
        /// through P_DON on so_hieu before they are counted.
        /// </summary>
        private void ten_ctu_Leave(object sender, EventArgs e)
        {
            DataTable dt = grid2.Fdt_GRID_BANG(gr_lke);
            if (chk_bill_td.Checked)
            {
            }
            else if (ten_ctu.Text.ToString().Trim() == "")
            {
                ban.P_DON(ref dt, "so_hieu");
            }
            if ((b_so_id_ctu == "0") & ((dt.Rows.Count == 0) | (dt.Rows.Count == 1)))
            {
                ctu_moi();
            }
            else
            {
            }
        }


        /// <summary>
        /// Imports partner bill charges from Sheet1 of a chosen workbook and sends them, as a table
        /// named "bill", to CPN_BILL_DTAC_NH_EXCEL.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            string FilePath = string.Empty;
            DataTable tb = new DataTable();
            tb.TableName = "bill";
            OpenFileDialog theDialog = new OpenFileDialog();
            theDialog.Filter = "XLS files (*.xls)|*.xls| (*.xlsx) |*.xlsx";
            theDialog.Title = "Select a Excel file";

            if (theDialog.ShowDialog() == DialogResult.OK)
                FilePath = theDialog.FileName;
            // Cancelling the dialog leaves FilePath empty and ends the import without a message.
            if (FilePath == string.Empty)
            {
                return;
            }
            try
            {
                System.Data.OleDb.OleDbConnection Connection = new System.Data.OleDb.OleDbConnection();
                // A path containing "xlsx" uses the ACE 12.0 provider and any other path uses Jet
                // 4.0; HDR=NO keeps the first sheet row as data, and IMEX=1 with
                // ImportMixedTypes=Text reads mixed columns as text.
                if (FilePath.Contains("xlsx"))
                {
                    Connection.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + FilePath + ";Extended Properties=\"Excel 12.0;IMEX=1;HDR=NO;ImportMixedTypes=Text\";";
                }
                else
                {
                    Connection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + FilePath + ";Extended Properties=\"Excel 8.0;IMEX=1;HDR=NO;ImportMixedTypes=Text\";";
                }
                System.Data.OleDb.OleDbDataAdapter OleDAdapter = new System.Data.OleDb.OleDbDataAdapter("select * from  [Sheet1$]", Connection);
                OleDAdapter.Fill(tb);

                // The first three columns take their names from the cells of row 0, so the sheet's
                // first row must hold the names used later, such as so_bill and cuoc; from the
                // fourth pass on, the loop tries to remove the column at index 4 and ignores the
                // failure when none is there.
                for (int r = 0; r < tb.Columns.Count; r++)
                {
                    if (r < 3)
                    {
                        tb.Columns[r].ColumnName = tb.Rows[0][r].ToString();

                    }
                    try
                    {
                        if (r > 2) tb.Columns.RemoveAt(4);
                    }
                    catch
                    {
                    }

                }
                // Deleting and accepting row 0 removes the header row, leaving only data rows.
                tb.Rows[0].Delete();
                tb.AcceptChanges();
                Cthuvien.bang.P_DON(ref tb, "so_bill");

                DataColumnCollection columns = tb.Columns;
                // A sheet without a cuoc column gets one, and the loop below then fills every row
                // with 0.
                if (columns.Contains("cuoc"))
                {
                }
                else
                {
                    tb.Columns.Add("cuoc");
                }
                for (int i = 0; i < tb.Rows.Count; i++)
                {
                    // Each charge is trimmed, an empty value becomes "0", and every comma and dot
                    // is stripped before int.Parse, so "1.250.000" and "1,250,000" both become
                    // 1250000; a value that still fails, including one above int.MaxValue, stops
                    // the import with its 0-based row index and nothing is sent.
                    if (tb.Rows[i]["cuoc"].ToString().Trim() == "") { tb.Rows[i]["cuoc"] = "0"; }
                    tb.Rows[i]["cuoc"] = tb.Rows[i]["cuoc"].ToString().Trim().Replace(",", "").Replace(".", "");
                    try
                    {
                        tb.Rows[i]["cuoc"] = int.Parse(tb.Rows[i]["cuoc"].ToString());
                    }
                    catch
                    {
                        MessageBox.Show("lỗi cước dòng: " + i.ToString());
                        return;
                    }
                }
                // The table name "bill" set above becomes part of the XML that the stored
                // procedure receives.
                string phvu_xml = ban.bang_xml(tb);
                dbsql.P_GOIHAM(phvu_xml, "CPN_BILL_DTAC_NH_EXCEL");
                MessageBox.Show("Cap nhat bill doi tac thanh cong");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        private void so_hieu_TextChanged(object sender, EventArgs e)
        { }
        private void tong_cuoc_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Saves the date in ngay_nh and the name in ten_ctu for the loaded manifest through
        /// CPN_BKE_NGAY_SUA; a CNG_SO result of 30000101 is rejected and focus returns to the
        /// field.
        /// </summary>
        private void btn_ngay_bke_Click(object sender, EventArgs e)
        {
            int ngay = chuyen.CNG_SO(ngay_nh.Text);
            if (ngay == 30000101)
            {
                MessageBox.Show("loi:ngay nhap bang ke:loi");
                ngay_nh.Focus();
                return;
            }
            // Nothing is saved when no manifest is loaded, and nothing is saved while appending
            // (b_so_id_sdbs not "0").
            if (b_so_id_ctu == "0")
            {
                MessageBox.Show("loi:chua chon bang ke:loi");
            }
            else
            if (b_so_id_ctu != "0" && b_so_id_sdbs == "0")
            {
                object[] data_t = new object[] { b_so_id_ctu, ngay, ten_ctu.Text };
                try
                {
                    dbsql.P_GOIHAM(data_t, "CPN_BKE_NGAY_SUA");
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    return;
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
        /// Before a dthu or dthu_qd cell on a VND manifest is left, ktra_dthu checks the dthu
        /// column; b_enter is false while the check runs and is restored afterwards.
        /// </summary>
        private void gr_lke_BeforeCellDeactivate(object sender, CancelEventArgs e)
        {

            bool ck_bar = b_enter;
            b_enter = false;
            string cot = gr_lke.ActiveCell.Column.Key;
            if (cot == "dthu" & ma_nt.Text == "VND")
            {
                ktra_dthu(gr_lke, "dthu");
            }
            if (cot == "dthu_qd" & ma_nt.Text == "VND")
            {
                ktra_dthu(gr_lke, "dthu");
            }
            b_enter = ck_bar;
        }
        /// <summary>
        /// Exports the loaded manifest: unit 620 reads it through P_CTU_CT_EXCEL and all other
        /// units through P_CTU_CT.
        /// </summary>
        private void btn_excel_Click(object sender, EventArgs e)
        {

            se.se_nsd kt = se.Fse_KTRA();
            DataSet ds = new DataSet();
            DataTable tb = new DataTable();
            DataTable dt = new DataTable();
            DataTable dtrp = new DataTable();
            DataSet dsct = new DataSet();
            if (kt.ma_dvi == "620")
            {
                dsct = P_CTU_CT_EXCEL(b_so_id_ctu, "0");
            }
            else
            {
                dsct = P_CTU_CT(b_so_id_ctu, "0");
            }
            DataTable tb1 = dsct.Tables[0];
            try
            {
                // A kieu_000 setting of "C" sets b_kieu_cty to "000", which selects the plain
                // export below; a failing setting lookup is ignored.
                if (lenh.FQL_KTRA("kieu_000") == "C")
                {
                    b_kieu_cty = "000";
                }
            }
            catch
            {
            }
            // These units, or b_kieu_cty "000", dump table 0 straight to Excel; every other case
            // fills a template from a BK detail table and a one-row CH header table.
            if (kt.ma_dvi == "640" || kt.ma_dvi == "350" || kt.ma_dvi == "351" || kt.ma_dvi == "400" || kt.ma_dvi == "401" || kt.ma_dvi == "460" || b_kieu_cty == "000")
            {
                ban.Excel_FromDataTable(tb1);
            }
            else
            {

                dt = tb1.Copy();
                dt.TableName = "BK";
                DataTable dt1 = new DataTable();
                dt1.TableName = "CH";
                dt1.Columns.Add("ngay_ht", typeof(string));
                dt1.Columns.Add("ten_bke", typeof(string));
                dt1.Columns.Add("so_bke", typeof(string));
                dt1.Columns.Add("barcode", typeof(string));
                dt1.Rows.Add();
                // The CH row holds the time and date joined by a space, the manifest name, and the
                // six characters at offset 8 of b_so_id_ctu, wrapped in asterisks for the barcode
                // field; an id shorter than 14 characters throws before the try below.
                dt1.Rows[0]["ngay_ht"] = gio_nh.Text.ToString() + " " + ngay_nh.Text;
                dt1.Rows[0]["ten_bke"] = ten_ctu.Text;
                dt1.Rows[0]["so_bke"] = b_so_id_ctu.ToString().Substring(8, 6);
                dt1.Rows[0]["barcode"] = "*" + b_so_id_ctu.ToString().Substring(8, 6) + "*";
                ds.Tables.Add(dt);
                ds.Tables.Add(dt1);
                string path = "";
                // The template name defaults to BKE_CT, with BKE_CT_360, BKE_CT_620 and BKE_CT_650
                // for those units.
                string tenin = "BKE_CT";
                if(kt.ma_dvi=="360")
                {
                    tenin = "BKE_CT_360";
                }
                if (kt.ma_dvi == "620")
                {
                    tenin = "BKE_CT_620";
                }
                if (kt.ma_dvi == "650")
                {
                    tenin = "BKE_CT_650";
                }
                try
                {
                    float top = 0;
                    float left = 0;
                    // Unit 650 builds the file with bang_to_excel and opens it through the shell,
                    // ignoring any failure to open it; other units fill the tenin.xml template
                    // into output/ through c_excelmau.InputExcel with zero offsets.
                    if (kt.ma_dvi == "650")
                    {
                        try
                        {
                            top = 0;
                            left = 0;
                        }
                        catch
                        {
                        }
                        string file_excel = "";
                        Cthuvien.bang.bang_to_excel(ds, tenin, ref file_excel);
                        try
                        {
                            System.Diagnostics.Process.Start(file_excel);
                        }
                        catch (Exception)
                        {

                        }
                        finally
                        {

                        }
                    }
                    else
                    {
                        c_excelmau.InputExcel(ds, tenin + ".xml", "output/", ref path, kt.ten_sv, top, left, 0, 0);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Deletes the active shipment after a Yes answer; a row with an empty so_id is only
        /// removed from the grid, while any other row is removed only after CPN_BILL_XOA succeeds,
        /// so after a database error the row stays.
        /// </summary>
        private void btn_xoa_bill_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Lưu ý: Xóa bưu phẩm được chọn", "Xóa bưu phẩm", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                try
                {
                    // With no active row, this throws and the outer catch shows the message.
                    string so_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString().Trim();
                    if (so_id == "")
                    {
                        // b_xoa_dong is "C" only while the row is being deleted, so grid events
                        // raised by Delete see "C", and it is set back to "K" afterwards.
                        b_xoa_dong = "C";
                        gr_lke.ActiveRow.Delete();
                        b_xoa_dong = "K";
                        return;
                    }
                    object[] data_t = new object[] { so_id };
                    try
                    {
                        dbsql.P_GOIHAM(data_t, "CPN_BILL_XOA");

                        b_xoa_dong = "C";
                        gr_lke.ActiveRow.Delete();
                        b_xoa_dong = "K";
                        MessageBox.Show("Xóa bưu phẩm thành công");
                    }

                    catch (System.Data.SqlClient.SqlException ex)
                    {
                        MessageBox.Show("loi: " + ex.Message);
                        return;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("loi: " + ex.Message);
                        return;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    return;
                }
            }
            else
            {
            }
        }

        /// <summary>
        /// Any change to the tn_qt text reruns CT_QT.
        /// </summary>
        private void tn_qt_TextChanged(object sender, EventArgs e)
        {
            CT_QT();
        }
        /// <summary>
        /// Removes the active row from the grid only, with b_xoa_dong set to "C"; no stored
        /// procedure is called.
        /// </summary>
        private void btnchon_Click(object sender, EventArgs e)
        {
            b_xoa_dong = "C";
            gr_lke.ActiveRow.Delete();
        }

        /// <summary>
        /// Checks a bill list: Sheet1 is read with its first row as headers, then sent as table
        /// "bp" to CPN_BP_EXCEL_PT, whose reply rows carry so_bill and a ktra flag.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            se.se_nsd kt = se.Fse_KTRA();
            string FilePath = string.Empty;
            DataTable tb = new DataTable();
            OpenFileDialog theDialog = new OpenFileDialog();
            theDialog.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx";
            theDialog.Title = "Select a Excel file";

            if (theDialog.ShowDialog() == DialogResult.OK)
                FilePath = theDialog.FileName;
            if (FilePath == string.Empty)
            {
                return;
            }
            try
            {
                System.Data.OleDb.OleDbConnection Connection = new System.Data.OleDb.OleDbConnection();
                if (FilePath.Contains("xlsx"))
                {
                    Connection.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + FilePath + ";Extended Properties=\"Excel 12.0;IMEX=1\";";
                }
                else
                {
                    Connection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + FilePath + ";Extended Properties=\"Excel 8.0;IMEX=1\";";
                }
                System.Data.OleDb.OleDbDataAdapter OleDAdapter = new System.Data.OleDb.OleDbDataAdapter();
                OleDAdapter = new System.Data.OleDb.OleDbDataAdapter("select * from  [Sheet1$]", Connection);
                OleDAdapter.Fill(tb);

                ban.P_DON(ref tb, "so_bill");
                tb.TableName = "bp";

                string phvu_xml = ban.bang_xml(tb);
                DataTable tb1 = dbsql.Fdt_LKE(phvu_xml, "CPN_BP_EXCEL_PT");
                DataTable tb2 = tb.Copy();
                DataTable tb3 = tb.Copy();
                int dem = 0;
                // ktra "1" removes the bill from tb3 and any other value removes it from tb2, so
                // tb2 keeps the bills flagged "1" and tb3 the rest; a bill the reply does not list
                // stays in both.
                for (int i = 0; i < tb1.Rows.Count; i++)
                {
                    if (tb1.Rows[i]["ktra"].ToString() == "1")
                    {
                        ban.P_BO_HANG(ref tb3, "so_bill", tb1.Rows[i]["so_bill"].ToString());
                    }
                    else
                    {
                        ban.P_BO_HANG(ref tb2, "so_bill", tb1.Rows[i]["so_bill"].ToString());
                    }
                }
                // tb2 gets a tinh_trang column holding the used status, then each list opens in
                // its own Excel instance after a notice.
                ban.P_THEM_COL(ref tb2, "tinh_trang", "Đã sử dụng");
                MessageBox.Show("Xuất Excel danh sách bill đã sử dụng");
                Excel_FromDataTable(tb2);
                MessageBox.Show("Xuất Excel danh sách bill chưa sử dụng");
                Excel_FromDataTable(tb3);
                MessageBox.Show("Phân tích excel thành công!");

            }
            catch (Exception)
            {
            }

        }
        /// <summary>
        /// Writes a table into a new workbook of a newly created Excel instance, which is then made
        /// visible: column names fill sheet row 1 and the data row at 0-based index r fills sheet
        /// row r+2, so an empty table gives a sheet with headers only.
        /// </summary>
        private void Excel_FromDataTable(DataTable dt)
        {
            int total = dt.Rows.Count;
            double pt = 0;
            int ptnguyen = 0;
            //creating Excel Application  
            Microsoft.Office.Interop.Excel._Application app = (Microsoft.Office.Interop.Excel._Application)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046")));
            //creating new WorkBook within Excel application  
            Microsoft.Office.Interop.Excel._Workbook workbook = app.Application.Workbooks.Add(true);
            int columnNumber = 0;
            foreach (DataColumn column in dt.Columns)
            {
                columnNumber = columnNumber + 1;

                app.Cells[1, columnNumber] = column.ColumnName;
            }
            int rowNumber = 0;
            foreach (DataRow row in dt.Rows)
            {
                ptnguyen = ptnguyen + 1;
                rowNumber = rowNumber + 1;
                columnNumber = 0;

                foreach (DataColumn column in dt.Columns)
                {
                    columnNumber = columnNumber + 1;

                    // Each cell is set through a separate COM call to app.Cells, addressed by
                    // 1-based row and column.
                    app.Cells[rowNumber + 1, columnNumber] = row[column.ColumnName];

                }
                double dg_pt = (ptnguyen * 100) / total;
                pt = Math.Floor(dg_pt);

            }


            object misValue = System.Reflection.Missing.Value;

            app.Visible = true;
            Microsoft.Office.Interop.Excel.Worksheet excelWorksheet = (Microsoft.Office.Interop.Excel.Worksheet)app.ActiveSheet;
            excelWorksheet.Activate();


        }

        /// <summary>
        /// Both flags are set to 1 before nhap_file runs, so they are already in place when it
        /// starts.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            b_nhap_file = 1;
            b_file_bstt = 1;
            nhap_file();
        }

        private void mau_in_ValueChanged(object sender, EventArgs e)
        {

        }

        private void dr_kh_Leave(object sender, EventArgs e)
        {

        }

        private void dr_kh_RowSelected(object sender, Infragistics.Win.UltraWinGrid.RowSelectedEventArgs e)
        {
            try
            {
                string ma_kh = dr_kh.SelectedRow.Cells["ma"].Value.ToString();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sends every grid row as table "bp" to CPN_BSTT_KVIET_1 after preparing each row; on
        /// success b_nhap_file returns to 0.
        /// </summary>
        private void btn_bstt_Click(object sender, EventArgs e)
        {
            DataTable tb = grid2.Fdt_GRID_BANG(gr_lke);
            tb.TableName = "bp";
            for (int i = 0; i < tb.Rows.Count; i++)
            {
                // Commas are stripped from kluong_qd, so "1,250" is sent as "1250", and each row's
                // ma_dvi_htai is overwritten with tinh_gui.
                tb.Rows[i]["kluong_qd"] = tb.Rows[i]["kluong_qd"].ToString().Replace(",", "");
                tb.Rows[i]["ma_dvi_htai"] = tinh_gui.Text;
                // The first row whose ma_tinh has length 3 or 4 stops the upload, showing its
                // 1-based row number, and nothing is sent; every other length, including empty,
                // passes.
                if (tb.Rows[i]["ma_tinh"].ToString().Length == 3 || tb.Rows[i]["ma_tinh"].ToString().Length == 4)
                {
                    MessageBox.Show("loi:sai ma tinh dòng " + (i + 1).ToString() + ":loi");
                    return;
                }
            }
            // calralix_xa is renamed xa before the XML is built.
            ban.P_DOI_TENCOL(ref tb, "calralix_xa", "xa");
            string xml = ban.bang_xml(tb);
            object[] data = new object[] { xml };
            try
            {
                dbsql.P_GOIHAM(data, "CPN_BSTT_KVIET_1");
                b_nhap_file = 0;
                MessageBox.Show("BSTT thành công");
            }
            catch (Exception ex)
            {
                MessageBox.Show("loi:" + ex.Message + ":loi");
            }
        }

        /// <summary>
        /// While b_so_hieu_enter is "-1", every keystroke in so_hieu is discarded and focus stays
        /// there; any other value lets typing through.
        /// </summary>
        private void so_hieu_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (b_so_hieu_enter == "-1")
            {
                e.Handled = true;
                so_hieu.Focus();
            }
            else e.Handled = false;
        }

        private void so_hieu_Click(object sender, EventArgs e)
        {

        }

        private void so_kien_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(so_kien, gr_lke);
        }

        /// <summary>
        /// Disposes the designer components when disposing, then disposes the base form.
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
