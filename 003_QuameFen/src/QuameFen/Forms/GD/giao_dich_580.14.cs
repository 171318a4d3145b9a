/*
 * Drives a screen that loads one batch and its item rows into gr_lke, lets staff edit or delete
 * items and change the batch date, and imports or exports Excel sheets. KTRA_BILL_SDBS is the
 * central loader: it stores the chosen batch id in b_so_id_ctu, calls P_CTU_CT, binds item rows
 * through ultraDataSource1 and fills the header controls. It also pushes side tables into the
 * shared se.ket_qua and se.dv_gt. The field b_so_id_sdbs decides whether a load appends to the
 * grid or replaces it, and whether the date change in btn_ngay_bke_Click is allowed. Import and
 * submit handlers turn a DataTable into XML with bang_xml and pass it to a stored procedure
 * through P_GOIHAM or Fdt_LKE. Much of the behaviour branches on the unit code returned by
 * se.Fse_KTRA().
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Cthuvien;
using System.Data;
using Infragistics.Win.UltraWinGrid;
using System.Diagnostics;
using System.Reflection;
using Excel = Microsoft.Office.Interop.Excel;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Shared;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_580 : Cthuvien.fnhap
    {

        /// <summary>
        /// Loads batch data in one of two modes. When b_so_id_sdbs is not "0" and the grid already
        /// holds rows, it appends to the grid and to the shared tables. Otherwise it does a full
        /// load that replaces the grid and fills every header control from the first item row. Any
        /// exception is shown as full exception text and the form keeps its previous state from
        /// that point on.
        /// </summary>
        private void KTRA_BILL_SDBS(string b_id_ctu,string b_so_id)
        {
            try
            {
                se.se_nsd P_NSD = se.Fse_KTRA();
                // The row count is taken before any reload, so it reflects what the grid held when
                // the call started; this count picks the append or full-load path.
                int so_dong = ultraDataSource1.Rows.Count;
                gr_lke.Enabled = true;
                // An id of "0" means "use the batch under the cursor in gr_ctu", so gr_ctu must
                // have an active row; otherwise the exception reaches the outer catch. The chosen
                // id is kept in b_so_id_ctu, which the date-change and export handlers read later.
                if (b_id_ctu == "0") b_so_id_ctu = gr_ctu.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
                else b_so_id_ctu = b_id_ctu;
                DataSet ds = P_CTU_CT(b_so_id_ctu, b_so_id);
                // Works on a copy so P_DON does not change ds.Tables[1]; the emptiness checks
                // further down still test the untouched ds.Tables[1].
                DataTable b_ket_qua = ds.Tables[1].Copy();
                Cthuvien.bang.P_DON(ref b_ket_qua, "so_cod");
                DataTable bang = ds.Tables[0];
                // For unit 190 only, each ma_kh value is replaced with what P_HOI_TEN_TAT returns,
                // before the table is bound.
                if (P_NSD.ma_dvi == "190")
                {
                    for (int ii = 0; ii < bang.Rows.Count; ii++)
                    {
                        bang.Rows[ii]["ma_kh"]= P_HOI_TEN_TAT(bang.Rows[ii]["ma_kh"].ToString());

                    }
                    
                }

                
                // Append path: rows are added to the existing shared tables instead of replacing
                // them, and the header inputs are locked so the batch's entry date, rate table,
                // bag, currency and source unit cannot change once items exist.
                if (b_so_id_sdbs != "0" & so_dong > 0)
                {
                    // Each append runs in its own empty catch, so a failure while adding to
                    // se.ket_qua or se.dv_gt is ignored and the grid still loads.
                    try
                    {
                        if(ds.Tables[1].Rows.Count>0)Cthuvien.bang.P_THEM_HANG(ref Cthuvien.se.ket_qua, b_ket_qua);
                    }
                    catch { }
                    try
                    {
                        if (ds.Tables[2].Rows.Count > 0) Cthuvien.bang.P_THEM_HANG(ref Cthuvien.se.dv_gt, ds.Tables[2]);
                    }
                    catch { }
                    // so_dong is above zero on this path, so the five header inputs are always
                    // disabled here.
                    if (so_dong > 0)
                    {
                        ngay_nh.Enabled = false;
                        ma_bcuoc.Enabled = false;
                        tui_so.Enabled = false;
                        ma_nt.Enabled = false;
                        tu_dvi.Enabled = false;
                    }
                    // The header-only columns gio_nh, ma_nt and ma_tke are dropped before binding.
                    // The append path passes an extra argument of 1 to bang_ultra, which the full
                    // load does not.
                    Cthuvien.bang.P_BO_COT(ref bang, "gio_nh");
                    Cthuvien.bang.P_BO_COT(ref bang, "ma_nt");
                    Cthuvien.bang.P_BO_COT(ref bang, "ma_tke");
                    Cthuvien.bang.bang_ultra(ref ultraDataSource1, bang, 1);
                }
                else
                {
                    // Full load: header values come from row 0 of Tables[0]. An empty table raises
                    // an index error, which the outer catch shows.
                    string ttu = bang.Rows[0]["ten_ctu"].ToString();
                    tui_so.Value = Cthuvien.chuyen.OBJ_N(bang.Rows[0]["tui_so"]);
                    tinh_gui.Text = bang.Rows[0]["ma_dvi_htai"].ToString();
                    // chk_vat rule: a vat of "0" leaves it unchecked except for units 150, 170,
                    // 171 and 720, which check it. Any other vat value checks it. Unit 640 is
                    // checked in every case because the next if overrides both branches.
                    if (bang.Rows[0]["vat"].ToString() == "0")
                    {
                        if (P_NSD.ma_dvi == "150" || P_NSD.ma_dvi == "170" || P_NSD.ma_dvi == "171" || P_NSD.ma_dvi == "720" || (P_NSD.ma_dvi == "720"))
                        {
                            chk_vat.Checked = true;
                        }
                        else { chk_vat.Checked = false; }
                      
                    }
                    else
                        chk_vat.Checked = true;

                    if (P_NSD.ma_dvi == "640") chk_vat.Checked = true;
                    try
                    {
                        // The shared tables are cleared before they are replaced. If the new
                        // Tables[1] or Tables[2] is empty, the shared table stays cleared rather
                        // than keeping the previous batch's rows.
                        se.ket_qua.Rows.Clear();
                    }
                    catch { }
                    try
                    {
                        se.dv_gt.Rows.Clear();
                    }
                    catch { }
                    if ((ds.Tables[1].Rows.Count > 0)) se.ket_qua = b_ket_qua.Copy();
                    if (ds.Tables[2].Rows.Count > 0) se.dv_gt = ds.Tables[2].Copy();

                    // nguoi_nhan is set only when FQL_KTRA for "giao_nhan" returns "C".
                    if ((Cthuvien.lenh.FQL_KTRA("giao_nhan") == "C"))
                    {
                        nguoi_nhan.SelectedValue = bang.Rows[0]["ng_nhan"].ToString();
                    }
                    String gh;

                    try
                    {
                        String ndu = bang.Rows[0]["ma_nt"].ToString();
                        ma_nt.Text = ndu;

                        // A two-character ma_tinh sets tn_qt to "QT". A longer code leaves tn_qt
                        // as it was.
                        if (bang.Rows[0]["ma_tinh"].ToString().Length == 2)
                        {
                            tn_qt.Text = "QT";
                        }
                        else
                        {
                        }
                        
                    }
                    catch { }
                    try
                    {
                        knoi.SelectedValue = bang.Rows[0]["knoi"].ToString();
                    }
                    catch { }
                    try
                    {
                        // gio_nh must be read before P_BO_COT removes that column further down. An
                        // empty or unreadable value falls back to the current time in HH:mm form,
                        // for example 14:05.
                        gio_nh.Text = bang.Rows[0]["gio_nh"].ToString();
                        if (gio_nh.Text.ToString() == "")
                        {
                            gio_nh.Text = DateTime.Now.ToString("HH:mm");
                        }
                    }
                    catch
                    {
                        gio_nh.Text = DateTime.Now.ToString("HH:mm");
                    }
                    Cthuvien.bang.P_BO_COT(ref bang, "gio_nh");
                    Cthuvien.bang.P_BO_COT(ref bang, "ma_nt");
                    Cthuvien.bang.P_BO_COT(ref bang, "ma_tke");
                    // Like gio_nh and ma_nt, nsd is read from row 0 and shown in the label after
                    // the "NSD " prefix.
                    lbl_nsd.Text = "NSD " + Cthuvien.chuyen.OBJ_S(bang.Rows[0]["nsd"]);
                    // For USD batches, the six money columns get extra decimal places:
                    // "###.###.###.##" for unit 231 and "###.###.###.####" for every other unit.
                    if (ma_nt.Text == "USD")
                    {
                        string dd = "###.###.###";
                        if (P_NSD.ma_dvi == "231") dd += ".##";
                        else dd += ".####";

                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = dd;
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = dd;
                        gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = dd;
                        gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = dd;
                        gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = dd;
                        gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = dd;
                    }
                    ten_ctu.Text = ttu;
                    Cthuvien.bang.bang_ultra(ref ultraDataSource1, bang);
                    // gr_sua runs for every status except "Treo".
                    if (trang_thai.Text != "Treo")
                    {
                        gr_sua(gr_lke);
                    }
                    ma_bcuoc.SelectedValue = bang.Rows[0]["bang_cuoc"].ToString();
                    // ngay_ht is read as yyyyMMdd and rebuilt as ddMMyyyy by taking characters
                    // 6–7, then 4–5, then 0–3. A value shorter than eight characters makes
                    // Substring throw.
                    gh = bang.Rows[0]["ngay_ht"].ToString();
                    ngay_nh.Text = gh.Substring(6, 2) + gh.Substring(4, 2) + gh.Substring(0, 4);

                    // Only the full load refreshes se.b_dt_dv, by calling BP_MA_TSC_XEM_CTIET with
                    // the single parameter 1.
                    Cthuvien.se.b_dt_dv = Cthuvien.dbsql.Fdt_LKE(new object[] { 1 },"BP_MA_TSC_XEM_CTIET");
                }

                // Both paths end here: the grid is rebound, totals are recomputed, rows are
                // renumbered and CT_TREO runs. After that, units 740, 741 and 743 call
                // AN_HIEN_740, and unit 802 calls AN_HIEN_802.
                gr_lke.DataSource = ultraDataSource1;
                chung_tu_tong(gr_lke);
                Cthuvien.grid2.P_DAT_STT(gr_lke);
                CT_TREO();
                if (P_NSD.ma_dvi == "740" || P_NSD.ma_dvi == "741" || (P_NSD.ma_dvi == "743"))
                {
                    AN_HIEN_740();
                }
                if (P_NSD.ma_dvi == "802")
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

        /// <summary>
        /// In append mode, the first time so_hieu is left after b_so_hieu_enter was set to "1",
        /// focus is pulled back to so_hieu. The flag is then reset to "0" so the next leave goes
        /// through.
        /// </summary>
        private void so_hieu_Leave(object sender, EventArgs e)
        {
            if (b_so_id_sdbs  != "0")
            {
                if (b_so_hieu_enter == "1")
                {
                    so_hieu.Focus();
                    b_so_hieu_enter = "0";
                }
            }
        }
        /// <summary>
        /// Each column checkbox passes itself and gr_lke to chon_cot.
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
        /// Opens a template workbook from the bc folder under the startup path. The file is chosen
        /// by b_kieu_cty first and then by the user's unit code; if nothing matches, file_mau.xls
        /// is used.
        /// </summary>
        private void btn_mau_Click(object sender, EventArgs e)
        {
            Cthuvien.se.se_nsd P_nsd = Cthuvien.se.Fse_KTRA();
            string fileName;
            // A b_kieu_cty of "740" wins over any unit-code match below it.
            if (b_kieu_cty == "740")
            {
                fileName = Application.StartupPath + "\\bc\\file_mau_740.xls";
            }
            else if (P_nsd.ma_dvi == "150" || P_nsd.ma_dvi == "330" || (P_nsd.ma_dvi == "360") || (P_nsd.ma_dvi == "850"))
            {
                fileName = Application.StartupPath + "\\bc\\file_mau_150.xls";
            }
            else if (P_nsd.ma_dvi == "180" || (P_nsd.ma_dvi == "181" || (P_nsd.ma_dvi == "182" || (P_nsd.ma_dvi == "183" || (P_nsd.ma_dvi == "184" || (P_nsd.ma_dvi == "185"))))))
            {
                fileName = Application.StartupPath + "\\bc\\file_mau_180.xls";
            }
            else if (P_nsd.ma_dvi == "310")
            {
                fileName = Application.StartupPath + "\\bc\\file_mau_310.xls";
            }
            else if (P_nsd.ma_dvi == "580")
            {
                fileName = Application.StartupPath + "\\bc\\file_mau_580.xls";
            }
            else if (P_nsd.ma_dvi == "680" || P_nsd.ma_dvi == "681" || P_nsd.ma_dvi == "682" || P_nsd.ma_dvi == "683" || P_nsd.ma_dvi == "684" || P_nsd.ma_dvi == "685"
                || P_nsd.ma_dvi == "686" || P_nsd.ma_dvi == "687" || P_nsd.ma_dvi == "688" || P_nsd.ma_dvi == "689" || P_nsd.ma_dvi == "690" || P_nsd.ma_dvi == "682" || P_nsd.ma_dvi == "691"||P_nsd.ma_dvi=="500")
            {
                fileName = Application.StartupPath + "\\bc\\file_mau_680.xls";
            }
            else if (P_nsd.ma_dvi == "730")
            {
                fileName = Application.StartupPath + "\\bc\\file_mau_730.xls";
            }
            else
            {
                fileName = Application.StartupPath + "\\bc\\file_mau.xls";
            }

            
            try
            {
                // The file is first opened with its associated program. Only if that throws does
                // the code start Excel through COM and open the file directly.
                Process.Start(fileName);
            }
            catch (Exception)
            {
                Excel.Application oXL = null;
                Excel._Workbook oWB = null;               
                try
                {
                    // Creates a COM object from the fixed class id and casts it to
                    // Excel.Application. The workbook is then opened, shown and maximized at 100%
                    // zoom.
                    oXL = (Excel.Application)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046")));
                    oWB = (Excel._Workbook)(oXL.Workbooks.Open(fileName, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value));
                    oXL.Visible = true;
                    oXL.ActiveWindow.Zoom = 100;
                    oXL.ActiveWindow.WindowState = Excel.XlWindowState.xlMaximized;
                    oXL.WindowState = Excel.XlWindowState.xlMaximized;
                }
                catch (Exception)
                {
                    throw;
                }
                finally
                {
                    // Forcing a collection and waiting for finalizers lets COM wrappers that are
                    // no longer referenced be finalized once the attempt ends.
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
                throw;
            }
        }

        /// <summary>
        /// ma_bcuoc is visible exactly when chk_dtac is checked.
        /// </summary>
        private void chk_dtac_CheckedChanged(object sender, EventArgs e)
        {
            if (chk_dtac.Checked)
                ma_bcuoc.Visible = true;
            else
                ma_bcuoc.Visible = false;
        }

        /// <summary>
        /// Pressing Enter in tinh_gui starts a new batch through ctu_moi.
        /// </summary>
        private void tinh_gui_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ctu_moi();
            }
        }

        /// <summary>
        /// Reads the grid's rows. When chk_bill_td is unchecked and the batch name is empty, the
        /// copy is passed through P_DON on so_hieu. A new batch is started only when no batch is
        /// loaded (b_so_id_ctu is "0") and the grid holds zero or one row.
        /// </summary>
        private void ten_ctu_Leave(object sender, EventArgs e)
        {          
            DataTable dt = Cthuvien.grid2.Fdt_GRID_BANG(gr_lke);
            if (chk_bill_td.Checked)
            {

            }
            else if (ten_ctu.Text.ToString().Trim() == "")
            {
                Cthuvien.bang.P_DON(ref dt,"so_hieu");
                
            }
            if ((b_so_id_ctu == "0" && (dt.Rows.Count == 0 || dt.Rows.Count==1)))
            {
                ctu_moi();
            }
            else
            {

            }
        }
        /// <summary>
        /// Imports partner bills. Sheet1 is read with HDR=NO, so the sheet's header line arrives as
        /// data row 0. The first three columns are named from that row, then the row is removed.
        /// After P_DON on so_bill, each cuoc value is normalized to an integer and the whole table
        /// goes to CPN_BILL_DTAC_NH_EXCEL in a single call.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            string str = string.Empty;
            DataTable dt = new DataTable();
            dt.TableName = "bill";
            OpenFileDialog fdlg = new OpenFileDialog();
            fdlg.Filter = "XLS files (*.xls)|*.xls| (*.xlsx) |*.xlsx";
            fdlg.Title = "Select a Excel file";
            if (fdlg.ShowDialog() == DialogResult.OK)
                str = fdlg.FileName;
            // Cancelling the dialog leaves str empty, and the method returns without touching
            // anything.
            if (str == string.Empty)
            {
                return;
            }

            try
            {
                System.Data.OleDb.OleDbConnection MyConnection;
                System.Data.OleDb.OleDbDataAdapter MyCommand;
                MyConnection = new System.Data.OleDb.OleDbConnection();

                // A path containing "xlsx" anywhere uses the ACE 12.0 provider; any other path
                // uses Jet 4.0. IMEX=1 with ImportMixedTypes=Text makes mixed columns come back as
                // text. The sheet must be named Sheet1.
                if (str.Contains("xlsx"))
                {
                    MyConnection.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + str + ";Extended Properties=\"Excel 12.0;IMEX=1;HDR=NO;ImportMixedTypes=Text\";";
                }
                else
                {
                    MyConnection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + str + ";Extended Properties=\"Excel 8.0;IMEX=1;HDR=NO;ImportMixedTypes=Text\";";
                }

       
                MyCommand = new System.Data.OleDb.OleDbDataAdapter("select * from  [Sheet1$]", MyConnection);
                MyCommand.Fill(dt);
                // Only the first three columns take their names from the header row, so names such
                // as so_bill and cuoc must come from the sheet's own header cells in those
                // positions.
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    if (i < 3)
                    {
                        dt.Columns[i].ColumnName = dt.Rows[0][i].ToString();
                    }
                    try
                    {
                        if (i > 2)
                            dt.Columns.RemoveAt(4);
                    }
                    catch { }
                }
                // Delete followed by AcceptChanges removes the header row for good, so row indexes
                // in later error messages count from the first data row, starting at 0.
                dt.Rows[0].Delete();
                dt.AcceptChanges();
                Cthuvien.bang.P_DON(ref dt, "so_bill");

                System.Data.DataColumnCollection col = dt.Columns;
                if (col.Contains("cuoc"))
                {
                  
                }
                else
                {
                    // Without a cuoc column, a blank one is added; the loop below then sets every
                    // value to "0".
                    dt.Columns.Add("cuoc");
                }
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (dt.Rows[i]["cuoc"].ToString().Trim() == "")
                    {
                        dt.Rows[i]["cuoc"] = "0";
                    }
                    // Both separators are stripped before parsing, so "1,250" becomes 1250 and
                    // "12.5" becomes 125. The first value that still fails to parse shows its
                    // zero-based row index and aborts before anything is sent.
                    dt.Rows[i]["cuoc"] = dt.Rows[i]["cuoc"].ToString().Trim().Replace(",", "").Replace(".", "");
                    try
                    {
                        dt.Rows[i]["cuoc"] = int.Parse(dt.Rows[i]["cuoc"].ToString());
                    }
                    catch
                    {
                        MessageBox.Show("lỗi cước dòng: "+i.ToString());
                        return;
                    }
                }
                string gh = Cthuvien.bang.bang_xml(dt);
                Cthuvien.dbsql.P_GOIHAM(gh,"CPN_BILL_DTAC_NH_EXCEL");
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

        /// <summary>
        /// Changes the date of the loaded batch. A CNG_SO result of 30000101 is reported as a bad
        /// entry date. The change is allowed only when a batch is loaded and b_so_id_sdbs is "0";
        /// in append mode the method does nothing.
        /// </summary>
        private void btn_ngay_bke_Click(object sender, EventArgs e)
        {
            int b_ngay_hien =Cthuvien.chuyen.CNG_SO(ngay_nh.Text);
            if (b_ngay_hien == 30000101)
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
            if (b_so_id_ctu != "0" && b_so_id_sdbs == "0")
            {
                object[] goi_ham = { b_so_id_ctu, b_ngay_hien, ten_ctu.Text };
                try
                {
                    // Sends the batch id, the numeric date and the current batch name to
                    // CPN_BKE_NGAY_SUA, then refreshes the list with P_LKE. A database error is
                    // shown and no refresh happens.
                    Cthuvien.dbsql.P_GOIHAM(goi_ham, "CPN_BKE_NGAY_SUA");
                    MessageBox.Show("Lưu chứng từ thành công");
                    P_LKE();

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                return;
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
        /// b_enter is saved, cleared while ktra_dthu runs, and then restored. Leaving either dthu
        /// or dthu_qd checks the "dthu" column, and only for VND batches.
        /// </summary>
        private void gr_lke_BeforeCellDeactivate(object sender, System.ComponentModel.CancelEventArgs e)
        {
            bool ss = b_enter;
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
            b_enter = ss;
        }

        /// <summary>
        /// Every unit except 820 gets a direct grid export to a timestamped .xls file under output,
        /// which is then opened. Unit 820 goes on to build the batch report from P_CTU_CT data.
        /// </summary>
        private void btn_excel_Click(object sender, EventArgs e)
        {
            se.se_nsd P_nsd = Cthuvien.se.Fse_KTRA();
             
            if (P_nsd.ma_dvi != "820")
            {
                string fileExcel = System.Windows.Forms.Application.StartupPath + "\\output\\baocao" + System.DateTime.Now.ToString("yyyy_MM_dd_hh_mm_ss") + ".xls";
                this.ultraGridExcelExporter1.Export(gr_lke, fileExcel);
                System.Diagnostics.Process.Start(fileExcel);

                return;

            }

           
            DataSet cs = new DataSet();
            DataTable sheet1 = new DataTable();
            DataTable sheet2 = new DataTable();
            DataTable ttu = new DataTable();
            DataSet dsReplace = new DataSet();
            DataTable bangdau = new DataTable();


            // P_CTU_CT_EXCEL is used for units 620 and 550; P_CTU_CT is used for all others. Both
            // are called with "0" as the second argument.
            if (P_nsd.ma_dvi == "620" || (P_nsd.ma_dvi == "550"))
            {
                dsReplace = P_CTU_CT_EXCEL(b_so_id_ctu, "0");
            }
            else
            {
                dsReplace = P_CTU_CT(b_so_id_ctu, "0");
            }
            
            DataTable bang = dsReplace.Tables[0];
            // For the listed units, or when b_kieu_cty is "740", the raw table goes to the
            // library's Excel_FromDataTable, not to the private method of the same name in this
            // class.
            if (P_nsd.ma_dvi == "640" || P_nsd.ma_dvi == "350" || P_nsd.ma_dvi == "351" || P_nsd.ma_dvi == "400" || P_nsd.ma_dvi == "401" || P_nsd.ma_dvi == "460" || b_kieu_cty == "740")
            {
                Cthuvien.bang.Excel_FromDataTable(bang);
                return;
            }
            sheet1 = bang.Copy();
            sheet1.TableName = "BK";
            ttu.TableName = "CH";
            ttu.Columns.Add("ngay_ht", typeof(System.String));
            ttu.Columns.Add("ten_bke", typeof(System.String));
            ttu.Columns.Add("so_bke", typeof(System.String));
            ttu.Columns.Add("barcode", typeof(System.String));
            ttu.Rows.Add();
            // The "CH" table has one row: time plus date, batch name, and six characters taken
            // from position 8 of b_so_id_ctu. For example, "AAAAAAAA123456" gives "123456" as the
            // number and "*123456*" as the barcode text. b_so_id_ctu therefore needs at least 14
            // characters.
            ttu.Rows[0]["ngay_ht"] = gio_nh.Text.ToString() + " " + ngay_nh.Text;
            ttu.Rows[0]["ten_bke"] = ten_ctu.Text;
            ttu.Rows[0]["so_bke"] = b_so_id_ctu.ToString().Substring(8, 6);
            ttu.Rows[0]["barcode"] = "*" + b_so_id_ctu.ToString().Substring(8, 6) + "*";
            cs.Tables.Add(sheet1);
            cs.Tables.Add(ttu);
            string path = "";
            // The template name defaults to BKE_CT, and units 360, 620 and 650 get their own
            // suffixed name.
            string tenFileExcel = "BKE_CT";
            if (P_nsd.ma_dvi == "360")
            {
                tenFileExcel = "BKE_CT_360";
            }
            if (P_nsd.ma_dvi == "620")
            {
                tenFileExcel = "BKE_CT_620";
            }
            if (P_nsd.ma_dvi == "650")
            {
                tenFileExcel = "BKE_CT_650";
            }
            try
            {
                float dtSTart = 0f;
                float dtEnd = 0f;
                // Unit 650 writes the workbook with bang_to_excel and opens the path it returns;
                // an error while opening is ignored. Every other unit fills the .xml template
                // through c_excelmau.InputExcel, with zero start and end values.
                if (P_nsd.ma_dvi == "650")
                {
                    try
                    {
                        dtSTart = 0f;
                        dtEnd = 0f;
                    }
                    catch
                    {
                    }
                    string path_bke = "";
                    Cthuvien.bang.bang_to_excel(cs, tenFileExcel, ref path_bke);
                    try
                    {
                        System.Diagnostics.Process.Start(path_bke);
                    }
                    catch(Exception)
                    { }
                }
                else
                {
                    c_excelmau.InputExcel(cs, tenFileExcel + ".xml", "output/", ref path, P_nsd.ten_sv, dtSTart, dtEnd, 0, 0);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// After a Yes confirmation, dt1 is built from the grid structure plus P_THEM_CHON, and dt2
        /// is a full copy of the grid rows. Each row in dt1 that has a so_id is deleted through
        /// CPN_BILL_XOA and dropped from dt2. Then the grid is rebound from dt2.
        /// </summary>
        private void btn_xoa_bill_Click(object sender, EventArgs e)
        {

            try
            {
                if (MessageBox.Show("Lưu ý: Xóa bưu phẩm được chọn", "Xóa bưu phẩm", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    DataTable dt1 = Cthuvien.grid2.Fdt_CTRUC_BANG(gr_lke);
                    Cthuvien.grid2.P_THEM_CHON(ref dt1, gr_lke);
                    DataTable dt2 = Cthuvien.grid2.Fdt_GRID_BANG(gr_lke);
                    for (int i = 0; i < dt1.Rows.Count; i++)
                    {
                        try
                        {
                            string so_id = dt1.Rows[i]["so_id"].ToString();
                            // A row without so_id has no database record. The grid's active row is
                            // deleted, with b_xoa_dong set to "C" only for that call and set back
                            // to "K" afterwards, and the method returns at once.
                            if (so_id == "")
                            {
                                b_xoa_dong = "C";                               
                                        gr_lke.ActiveRow.Delete();
                                        
                                       
                                b_xoa_dong = "K";                               
                                return;
                            }
                            object[] goi_ham = { so_id };
                            try
                            {
                                Cthuvien.dbsql.P_GOIHAM(goi_ham, "CPN_BILL_XOA");
                                try
                                {
                                    Cthuvien.bang.P_BO_HANG(ref dt2, "so_id", so_id);
                                }
                                catch
                                {
                                }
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
                        }
                    }
                    // The grid is rebuilt from dt2, which now lacks every row deleted in this
                    // pass.
                    Cthuvien.bang.bang_ultra(ref ultraDataSource1, dt2);
                    gr_lke.DataSource = ultraDataSource1;
                    MessageBox.Show("Xóa bưu phẩm thành công");
                }
                else
                {

                }
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message);
            }


        }

        /// <summary>
        /// Any change to tn_qt's text, including the "QT" set during a load, runs CT_QT.
        /// </summary>
        private void tn_qt_TextChanged(object sender, EventArgs e)
        {
            CT_QT();
        }

        /// <summary>
        /// Deletes the active grid row with b_xoa_dong set to "C"; this handler leaves the flag at
        /// "C" afterwards.
        /// </summary>
        private void btnchon_Click(object sender, EventArgs e)
        {
            b_xoa_dong = "C";
            gr_lke.ActiveRow.Delete();
        }

        /// <summary>
        /// Checks a bill list against usage. Sheet1 is read with its first row as column headers
        /// and must contain so_bill. CPN_BP_EXCEL_PT returns a ktra value per bill. Bills marked
        /// "1" stay in bill_sd and other returned bills stay in bill_fsd; for example, A with ktra
        /// 1 and B with ktra 0 give bill_sd {A} and bill_fsd {B}. Bills that the result does not
        /// list stay in both tables.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            se.se_nsd P_NSD = Cthuvien.se.Fse_KTRA();
            string str = string.Empty;
            DataTable dt = new DataTable();
            OpenFileDialog fdlg = new OpenFileDialog();
            fdlg.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx";
            fdlg.Title = "Select a Excel file";
            if (fdlg.ShowDialog() == DialogResult.OK)
                str = fdlg.FileName;
            if (str == string.Empty)
            {
                return;
            }
            try
            {

                System.Data.OleDb.OleDbConnection MyConnection;
                System.Data.OleDb.OleDbDataAdapter MyCommand;
                MyConnection = new System.Data.OleDb.OleDbConnection();
                if (str.Contains("xlsx"))
                {
                    MyConnection.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + str + ";Extended Properties=\"Excel 12.0;IMEX=1\";";
                }
                else
                {
                    MyConnection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + str + ";Extended Properties=\"Excel 8.0;IMEX=1\";";
                }

                MyCommand = new System.Data.OleDb.OleDbDataAdapter();

                MyCommand = new System.Data.OleDb.OleDbDataAdapter("select * from  [Sheet1$]", MyConnection);

                MyCommand.Fill(dt);     
                Cthuvien.bang.P_DON(ref dt, "so_bill");
                dt.TableName = "bp";
                
                string gh = Cthuvien.bang.bang_xml(dt);
                DataTable dt_kq = Cthuvien.dbsql.Fdt_LKE(gh, "CPN_BP_EXCEL_PT");
                DataTable bill_sd = dt.Copy();
                DataTable bill_fsd = dt.Copy();
                int k = 0;
                for (int i = 0; i < dt_kq.Rows.Count; i++)
                {
                    if (dt_kq.Rows[i]["ktra"].ToString() == "1")
                    {
                         
                        Cthuvien.bang.P_BO_HANG(ref bill_fsd, "so_bill", dt_kq.Rows[i]["so_bill"].ToString());
                    }
                    else
                    {
                        
                        Cthuvien.bang.P_BO_HANG(ref bill_sd, "so_bill",dt_kq.Rows[i]["so_bill"].ToString());
                    }

                }
                // Only the first list gets a tinh_trang column, and each list opens as its own
                // Excel workbook after a notice.
                Cthuvien.bang.P_THEM_COL(ref bill_sd, "tinh_trang", "Đã sử dụng");
                MessageBox.Show("Xuất Excel danh sách bill đã sử dụng");
                Excel_FromDataTable(bill_sd);
                MessageBox.Show("Xuất Excel danh sách bill chưa sử dụng");
                Excel_FromDataTable(bill_fsd);

                MessageBox.Show("Phân tích excel thành công!");
               
            }
            catch (Exception ex)
            {
                
            }

        }
        /// <summary>
        /// Starts a separate Excel instance through COM and adds a workbook. Column names go in row
        /// 1 and values start in row 2, written one cell at a time; for example, 2 columns by 3
        /// rows fill A1:B1 and A2:B4. Excel is shown only after all cells are written. An empty
        /// table gets a header row only.
        /// </summary>
        private void Excel_FromDataTable(DataTable dt)
        {
            int result = dt.Rows.Count;
            double per = 0;
            int count = 0;

            Excel.Application excelapp = (Excel.Application)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046")));
            excelapp.Application.Workbooks.Add(true);
            int c = 0;
            foreach (DataColumn col in dt.Columns)
            {
                c = c + 1;
                excelapp.Cells[1, c] = col.ColumnName;
            }

            int i = 0;
            foreach (DataRow row in dt.Rows)
            {
                count++;
                i = i + 1;
                c = 0;
                foreach (DataColumn col in dt.Columns)
                {
                    c = c + 1;
                    excelapp.Cells[i + 1, c] = row[col.ColumnName];

                }
                double a = (count * 100) / result;
                per = Math.Floor(a);

            }
            object misValue = System.Reflection.Missing.Value;
            excelapp.Visible = true;
            Excel.Worksheet ws = (Excel.Worksheet)excelapp.ActiveSheet;
            ws.Activate();

        }

        /// <summary>
        /// The order matters: ctu_moi resets to a new batch first, then b_file_bstt is set to 1,
        /// and only then does nhap_file run.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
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
                string kh = dr_kh.SelectedRow.Cells["ma"].Value.ToString();
            }
            catch { }
        }

        /// <summary>
        /// Submits the grid as table "bp" to CPN_BSTT_580. For each row, commas are removed from
        /// kluong_qd ("1,250" becomes "1250") and ma_dvi_htai is set to tinh_gui's text. The first
        /// ma_tinh that is 3 or 4 characters long is reported with its one-based row number, and
        /// the method stops before anything is sent.
        /// </summary>
        private void btn_bstt_Click(object sender, EventArgs e)
        {


            DataTable dt = Cthuvien.grid2.Fdt_GRID_BANG(gr_lke);            
            dt.TableName = "bp";
            for (int j = 0; j < dt.Rows.Count; j++)
            {
                dt.Rows[j]["kluong_qd"] = dt.Rows[j]["kluong_qd"].ToString().Replace(",", "");
                dt.Rows[j]["ma_dvi_htai"] = tinh_gui.Text;
                if (dt.Rows[j]["ma_tinh"].ToString().Length == 3 || dt.Rows[j]["ma_tinh"].ToString().Length == 4)
                {
                    MessageBox.Show("loi:sai ma tinh dòng " + (j + 1).ToString()+":loi");
                    return;
                }
                
            }            
            string gh = Cthuvien.bang.bang_xml(dt);
            object[] goi_ham = { gh };
            try
            {                
                Cthuvien.dbsql.P_GOIHAM(goi_ham, "CPN_BSTT_580");
                MessageBox.Show("BSTT thành công");
            }
            catch (Exception ex)
            {
                MessageBox.Show("loi:" + ex.Message+":loi");
            }
        }

        /// <summary>
        /// While b_so_hieu_enter is "-1", every keystroke in so_hieu is swallowed and focus stays
        /// on the field.
        /// </summary>
        private void so_hieu_KeyPress(object sender, KeyPressEventArgs e)
        {
             
            if (b_so_hieu_enter == "-1")
            {
                e.Handled = true;
                so_hieu.Focus();
            }
            else
                e.Handled = false;
        }

        private void so_hieu_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Disposes the designer's components container only when called with disposing true and
        /// the container exists, then lets the base form release its own resources.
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
