/*
 * Loads and edits document details for giao_dich_raldavex. KTRA_BILL_SDBS fetches a document's
 * three detail tables through P_CTU_CT. When b_so_id_sdbs is not "0" and the grid source already
 * has rows, it appends to the session tables se.ket_qua and se.dv_gt; otherwise it replaces them
 * and fills the header controls. Either way it binds ultraDataSource1 to gr_lke and reapplies
 * column states through CT_TREO. btn_mau_Click opens a template workbook chosen by company type
 * and unit, and button1_Click imports the first sheet of a chosen Excel file and sends it as XML
 * to CPN_BILL_DTAC_NH_EXCEL. The remaining handlers toggle columns, show ma_bcuoc or call ctu_moi.
 */
using System;
using System.Data;
using System.Linq;
using System.Diagnostics;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Cthuvien;

namespace QuameFen.Forms.GD
{
    // Members that the designer and the other pieces of giao_dich_raldavex call and that no piece of it holds;
    // taken over from the sibling forms (giao_dich_300.7.cs, giao_dich_300.9.cs, giao_dich_300_moi.12.cs), whose grids and controls are the same.
    public partial class giao_dich_raldavex : fnhap
    {
        /// <summary>
        /// A "Treo" status clears most column checkboxes and disables the vat column. Any other
        /// status re-checks them only when b_so_id_sdbs is "0". Each box is then passed with gr_lke
        /// to chon_cot, so chon_cot sees the settled states.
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
        /// Loads a document into gr_lke. A b_id_ctu of "0" means so_id_ctu is taken from gr_ctu's
        /// active row, which must then exist; any other value is used directly. The id is kept in
        /// the field b_so_id_ctu, which ten_ctu_Leave later tests. Any exception ends the load with
        /// a message box showing the full exception text.
        /// </summary>
        private void KTRA_BILL_SDBS(String b_id_ctu, String b_so_id)
        {
            try
            {
                Cthuvien.se.se_nsd log = Cthuvien.se.Fse_KTRA();
                // irow is the grid source's row count before this load, and it chooses between the
                // append path and the replace path.
                int irow = ultraDataSource1.Rows.Count;
                gr_lke.Enabled = true;
                if (b_id_ctu == "0")
                    b_so_id_ctu = gr_ctu.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
                else b_so_id_ctu = b_id_ctu;
                DataSet ds = P_CTU_CT(b_so_id_ctu, b_so_id);
                // Tables[1] is copied and the copy goes through P_DON with so_cod. The session
                // tables receive the copy, while the row-count checks below still read the
                // original table.
                DataTable dt_ketqua1 = ds.Tables[1].Copy();
                Cthuvien.bang.P_DON(ref dt_ketqua1, "so_cod");

                DataTable dt = ds.Tables[0];
                // For unit 190, each ma_kh value is overwritten in place with what P_HOI_TEN_TAT
                // returns for it, before any binding.
                if (log.ma_dvi == "190")
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        dt.Rows[i]["ma_kh"] = P_HOI_TEN_TAT(dt.Rows[i]["ma_kh"].ToString());
                    }
                }
                // Append path: non-empty Tables[1] and Tables[2] are added to se.ket_qua and
                // se.dv_gt, and the header controls are locked. Three columns are then dropped
                // from dt, and its rows go to ultraDataSource1 through bang_ultra with a third
                // argument of 1.
                if (b_so_id_sdbs != "0" & irow > 0)
                {
                    try
                    {
                        if (ds.Tables[1].Rows.Count > 0)
                            Cthuvien.bang.P_THEM_HANG(ref Cthuvien.se.ket_qua, dt_ketqua1);
                    }
                    catch { }
                    try
                    {
                        if (ds.Tables[2].Rows.Count > 0)
                            Cthuvien.bang.P_THEM_HANG(ref Cthuvien.se.dv_gt, ds.Tables[2]);
                    }
                    catch { }
                    if (irow > 0)
                    {
                        ngay_nh.Enabled = false;
                        ma_bcuoc.Enabled = false;
                        tui_so.Enabled = false;
                        ma_nt.Enabled = false;
                        tu_dvi.Enabled = false;
                    }
                    Cthuvien.bang.P_BO_COT(ref dt, "gio_nh");
                    Cthuvien.bang.P_BO_COT(ref dt, "ma_nt");
                    Cthuvien.bang.P_BO_COT(ref dt, "ma_tke");

                    Cthuvien.bang.bang_ultra(ref ultraDataSource1, dt, 1);
                }
                else
                {
                    // Replace path: the header values come from the first detail row, so an empty
                    // Tables[0] throws here and the catch reports it.
                    string ten_chung_tu = dt.Rows[0]["ten_ctu"].ToString();
                    tui_so.Value = Cthuvien.chuyen.OBJ_N(dt.Rows[0]["tui_so"]);
                    tinh_gui.Text = dt.Rows[0]["ma_dvi_htai"].ToString();

                    // chk_vat is checked when vat is not "0". When vat is "0", only units 150,
                    // 170, 171 and 720 check it. Unit 640 then checks it in every case.
                    if (dt.Rows[0]["vat"].ToString() == "0")
                    {
                        if (log.ma_dvi == "150" || log.ma_dvi == "170" || log.ma_dvi == "171" || log.ma_dvi == "720")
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
                    if (log.ma_dvi == "640")
                        chk_vat.Checked = true;
                    // The session tables are cleared, each inside its own guard so a failure does
                    // not stop the load. They are then replaced by copies only when the new tables
                    // have rows.
                    try
                    {
                        Cthuvien.se.ket_qua.Rows.Clear();
                    }
                    catch { }
                    try
                    {
                        Cthuvien.se.dv_gt.Rows.Clear();
                    }
                    catch { }
                    if (ds.Tables[1].Rows.Count > 0)
                        Cthuvien.se.ket_qua = dt_ketqua1.Copy();
                    if (ds.Tables[2].Rows.Count > 0)
                        Cthuvien.se.dv_gt = ds.Tables[2].Copy();
                    // The receiver is set only when FQL_KTRA("giao_nhan") returns "C".
                    if (Cthuvien.lenh.FQL_KTRA("giao_nhan") == "C")
                        nguoi_nhan.SelectedValue = dt.Rows[0]["ng_nhan"].ToString();
                    try
                    {
                        string ma_nt_1 = dt.Rows[0]["ma_nt"].ToString();
                        ma_nt.Text = ma_nt_1;
                        // A ma_tinh of exactly two characters sets tn_qt to "QT"; other lengths
                        // leave tn_qt unchanged.
                        if (dt.Rows[0]["ma_tinh"].ToString().Length == 2)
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
                        knoi.SelectedValue = dt.Rows[0]["knoi"].ToString();
                    }
                    catch { }
                    // The receive time falls back to the current time as HH:mm when the stored
                    // value is empty or cannot be read.
                    try
                    {
                        gio_nh.Text = dt.Rows[0]["gio_nh"].ToString();
                        if (gio_nh.Text.ToString() == "")
                        {
                            gio_nh.Text = System.DateTime.Now.ToString("HH:mm");
                        }
                    }
                    catch
                    {
                        gio_nh.Text = System.DateTime.Now.ToString("HH:mm");
                    }
                    // gio_nh, ma_nt and ma_tke are dropped from dt only after their values were
                    // read into controls above, and before dt is bound.
                    Cthuvien.bang.P_BO_COT(ref dt, "gio_nh");
                    Cthuvien.bang.P_BO_COT(ref dt, "ma_nt");
                    Cthuvien.bang.P_BO_COT(ref dt, "ma_tke");
                    lbl_nsd.Text = "NSD " + Cthuvien.chuyen.OBJ_S(dt.Rows[0]["nsd"]);
                    // USD documents get a grouped format with decimals on six money columns: two
                    // places for unit 231, giving "###.###.###.##", and four places for every
                    // other unit.
                    if (ma_nt.Text == "USD")
                    {
                        string cs = "###.###.###";
                        if (log.ma_dvi == "231") cs += ".##";
                        else cs += ".####";
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = cs;
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = cs;
                        gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = cs;
                        gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = cs;
                        gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = cs;
                        gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = cs;
                    }

                    ten_ctu.Text = ten_chung_tu;
                    Cthuvien.bang.bang_ultra(ref ultraDataSource1, dt);

                    // gr_sua runs on gr_lke after binding, unless the status is "Treo".
                    if (trang_thai.Text != "Treo")
                    {
                        gr_sua(gr_lke);
                    }
                    ma_bcuoc.SelectedValue = dt.Rows[0]["bang_cuoc"].ToString();

                    // ngay_ht is read as yyyyMMdd and reordered to ddMMyyyy for ngay_nh. A value
                    // shorter than eight characters makes Substring throw, and the catch reports
                    // it.
                    String ngay_ht = dt.Rows[0]["ngay_ht"].ToString();
                    ngay_nh.Text = ngay_ht.Substring(6, 2) + ngay_ht.Substring(4, 2) + ngay_ht.Substring(0, 4);

                    // se.b_dt_dv is reloaded from BP_MA_TSC_XEM_CTIET with the argument 1 on every
                    // replace-path load.
                    Cthuvien.se.b_dt_dv = Cthuvien.dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");

                }

                // Both paths end here. The source is rebound, chung_tu_tong and P_DAT_STT run on
                // gr_lke, and CT_TREO reapplies the column checkboxes. Units 740, 741 and 743 also
                // get AN_HIEN_740.
                gr_lke.DataSource = ultraDataSource1;
                chung_tu_tong(gr_lke);
                Cthuvien.grid2.P_DAT_STT(gr_lke);
                CT_TREO();
                if (log.ma_dvi == "740" || log.ma_dvi == "741" || log.ma_dvi == "743")
                {
                    AN_HIEN_740();
                }

            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }
        }

        /// <summary>
        /// Runs three stored routines with the same id pair and adds their results in order, so
        /// callers read them as Tables[0], Tables[1] and Tables[2].
        /// </summary>
        private DataSet P_CTU_CT(String b_so_id_ctu, String b_so_id)
        {
            DataSet ds = new DataSet();
            Object[] pa = { b_so_id_ctu, b_so_id };
            DataTable st = Cthuvien.dbsql.Fdt_LK_DR(pa, "CPN_CTU_CHI_TIET_300");
            ds.Tables.Add(st);
            DataTable st_ngt = Cthuvien.dbsql.Fdt_LK_DR(pa, "CPN_CTU_CHI_TIET_1_2");
            ds.Tables.Add(st_ngt);
            DataTable st_hqh = Cthuvien.dbsql.Fdt_LK_DR(pa, "CPN_CTU_CHI_TIET_1_3");
            ds.Tables.Add(st_hqh);
            return ds;
        }

        private void btn_ktra_bill_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Builds a template path under the bc folder beside the executable. It then tries the
        /// shell first and Excel through COM second.
        /// </summary>
        private void btn_mau_Click(object sender, EventArgs e)
        {
            var oDvi = se.Fse_KTRA();
            string link_excel = "";
            // The first matching condition wins: b_kieu_cty "740" takes priority over any branch
            // code, then the branch lists are tried in order, and a code found in no list gets
            // file_mau.xls. For example, ma_dvi "431" matches the list that yields
            // file_mau_300.xlsx before any later test is reached.
            if (b_kieu_cty == "740")
            {
                link_excel = @Application.StartupPath + @"\bc\file_mau_300.xlsx";
            }
            else if (oDvi.ma_dvi == "150" || oDvi.ma_dvi == "330" || oDvi.ma_dvi == "360" || oDvi.ma_dvi == "850")
            {
                link_excel = @Application.StartupPath + @"\bc\file_mau_150.xls";
            }
            else if (oDvi.ma_dvi == "180" || oDvi.ma_dvi == "181" || oDvi.ma_dvi == "182" || oDvi.ma_dvi == "183" || oDvi.ma_dvi == "184" || oDvi.ma_dvi == "185")
            {
                link_excel = @Application.StartupPath + @"\bc\file_mau_180.xls";
            }
            else if (oDvi.ma_dvi == "310")
            {
                link_excel = @Application.StartupPath + @"\bc\file_mau_310.xls";
            }
            else if (oDvi.ma_dvi == "680" || oDvi.ma_dvi == "681" || oDvi.ma_dvi == "682" || oDvi.ma_dvi == "683" || oDvi.ma_dvi == "684" || oDvi.ma_dvi == "685" || oDvi.ma_dvi == "686" || oDvi.ma_dvi == "687" || oDvi.ma_dvi == "688" || oDvi.ma_dvi == "689" || oDvi.ma_dvi == "690" || oDvi.ma_dvi=="682" || oDvi.ma_dvi == "691" || oDvi.ma_dvi == "500")
            {
                link_excel = @Application.StartupPath + @"\bc\file_mau_680.xls";
            }
            else if (oDvi.ma_dvi == "300" || oDvi.ma_dvi == "990" || oDvi.ma_dvi == "301" || oDvi.ma_dvi == "430" || oDvi.ma_dvi == "431")
            {
                link_excel = @Application.StartupPath + @"\bc\file_mau_300.xlsx";
            }
            else if (oDvi.ma_dvi == "430" || oDvi.ma_dvi == "431")
            {
                link_excel = @Application.StartupPath + @"\bc\file_mau_430.xlsx";
            }
            else
                link_excel= @Application.StartupPath + @"\bc\file_mau.xls";
            
            
            try
            {
                try
                {
                    // Process.Start opens the file with the application registered in the shell
                    // for its extension; the COM route below runs only if this call throws.
                    Process.Start(link_excel);
                }
                catch (Exception)
                {
                    try
                    {
                        try
                        {
                            Microsoft.Office.Interop.Excel.Application oExcel;
                            Microsoft.Office.Interop.Excel.Workbook wBook;

                            // Creates an Excel Application instance through COM from a class ID
                            // and casts it to the interop type, so the workbook can be opened
                            // directly.
                            oExcel = (Microsoft.Office.Interop.Excel.Application)Activator.CreateInstance(
                            System.Runtime.InteropServices.Marshal.GetTypeFromCLSID(
                            new Guid("00024500-0000-0000-C000-000000000046")));

                            // Every optional parameter of Open is passed as Type.Missing, so Excel
                            // applies its own defaults.
                            wBook = oExcel.Workbooks.Open(link_excel, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

                            // The instance starts hidden, so it is made visible and its
                            // application and active windows are maximized for the user.
                            oExcel.Visible = true;
                            oExcel.ActiveWindow.Zoom = 100;
                            oExcel.ActiveWindow.WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlMaximized;
                            oExcel.WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlMaximized;
                        }
                        catch (Exception)
                        {
                            throw;
                        }
                    }
                    finally
                    {
                        // Runs whether or not the COM open succeeded, forcing a collection and
                        // waiting for finalizers so runtime wrappers for the COM objects can be
                        // released.
                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                    }
                    // After the fallback, the exception from Process.Start is rethrown even when
                    // Excel opened the workbook, so the handler always ends with that exception on
                    // this path.
                    throw;
                }
            }
            finally
            {

            }
        }

        /// <summary>
        /// Imports partner bills from the sheet named Sheet1 of a chosen workbook. Cancelling the
        /// dialog leaves filePath empty and returns before any connection is made.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            string filePath = string.Empty;
            DataTable dt_filename = new DataTable();
            dt_filename.TableName = "bill";
            OpenFileDialog open = new OpenFileDialog();
            open.Filter = "XLS files (*.xls)|*.xls| (*.xlsx) |*.xlsx";
            open.Title = "Select a Excel file";
            if (open.ShowDialog() == DialogResult.OK)
                filePath = open.FileName;

            if (filePath == string.Empty) { return; }
            try
            {
                System.Data.OleDb.OleDbConnection MyConnection;

                MyConnection = new System.Data.OleDb.OleDbConnection();

                // Any path containing "xlsx" uses the ACE 12.0 provider, and all others use Jet
                // 4.0. HDR=NO returns the header row as data, and IMEX=1 with
                // ImportMixedTypes=Text reads mixed columns as text.
                if (filePath.Contains("xlsx"))
                {
                    MyConnection.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + filePath + ";Extended Properties=\"Excel 12.0;IMEX=1;HDR=NO;ImportMixedTypes=Text\";";
                }
                else
                {
                    MyConnection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + filePath + ";Extended Properties=\"Excel 8.0;IMEX=1;HDR=NO;ImportMixedTypes=Text\";";
                }

                System.Data.OleDb.OleDbDataAdapter MyCommand = new System.Data.OleDb.OleDbDataAdapter("select * from  [Sheet1$]", MyConnection);
                MyCommand.Fill(dt_filename);
                // The first three columns take their names from the header row's values; that row
                // is deleted further down. From index 3 on, each pass removes whatever column sits
                // at index 4, and a failed removal is ignored.
                for (int i = 0; i < dt_filename.Columns.Count; i++)
                {
                    if (i < 3)
                    {
                        dt_filename.Columns[i].ColumnName = dt_filename.Rows[0][i].ToString();
                    }
                    try
                    {
                        if (i > 2)
                            dt_filename.Columns.RemoveAt(4);
                    }
                    catch
                    {

                    }
                }
                // Delete followed by AcceptChanges removes the header row for good, so row 0
                // becomes the first bill.
                dt_filename.Rows[0].Delete();
                dt_filename.AcceptChanges();
                // P_DON is given so_bill, one of the names taken from the header row.
                Cthuvien.bang.P_DON(ref dt_filename, "so_bill");
                DataColumnCollection _col = dt_filename.Columns;
                // A sheet without a cuoc column gets one, which the loop below fills with "0".
                if (_col.Contains("cuoc"))
                {
                }
                else
                {
                    dt_filename.Columns.Add("cuoc");
                }
                // Each cuoc value is trimmed, blanks become "0", and commas and dots are stripped
                // before parsing, so "1.250.000" becomes 1250000. A value that still fails
                // int.Parse shows its row index i, counted from 0 after the header row was
                // removed, and stops before anything is sent.
                for (int i = 0; i < dt_filename.Rows.Count; i++)
                {
                    if (dt_filename.Rows[i]["cuoc"].ToString().Trim() == "")
                    {
                        dt_filename.Rows[i]["cuoc"] = "0";
                    }
                    dt_filename.Rows[i]["cuoc"] = dt_filename.Rows[i]["cuoc"].ToString().Trim().Replace(",", "").Replace(".", "");
                    try
                    {
                        dt_filename.Rows[i]["cuoc"] = int.Parse(dt_filename.Rows[i]["cuoc"].ToString());
                    }
                    catch
                    {
                        MessageBox.Show("lỗi cước dòng: " + i);
                        return;
                    }
                }
                // The whole table goes as one XML string in a single P_GOIHAM call, and the
                // success message appears only if that call does not throw.
                string s_bill = Cthuvien.bang.bang_xml(dt_filename);
                Cthuvien.dbsql.P_GOIHAM(s_bill, "CPN_BILL_DTAC_NH_EXCEL");
                MessageBox.Show("Cap nhat bill doi tac thanh cong");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void chk_bill_td_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void chk_dtac_CheckedChanged(object sender, EventArgs e)
        {
            // ma_bcuoc is shown only while chk_dtac is checked.
            if (chk_dtac.Checked)
                ma_bcuoc.Visible = true;
            else
                ma_bcuoc.Visible = false;
                
        }

        /// <summary>
        /// Hands the checkbox and gr_lke to chon_cot; ng_nhan, ng_phat, cod and kgia use the same
        /// pattern with their own checkbox.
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
        /// When b_so_id_sdbs is not "0" and b_so_hieu_enter is "1", focus is pulled back to so_hieu
        /// and the flag is reset to "0", so only the first leave after the flag is set is blocked.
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

        private void so_hieu_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Reads gr_lke into a table. When chk_bill_td is clear and ten_ctu is blank, the table
        /// goes through P_DON on so_hieu. When b_so_id_ctu is "0" and the table has at most one
        /// row, ctu_moi is called.
        /// </summary>
        private void ten_ctu_Leave(object sender, EventArgs e)
        {
            DataTable _bang = Cthuvien.grid2.Fdt_GRID_BANG(gr_lke);
            if (chk_bill_td.Checked)
            {
            }
            else if (ten_ctu.Text.ToString().Trim() == "")
                Cthuvien.bang.P_DON(ref _bang, "so_hieu");
            if (b_so_id_ctu == "0")
            {
                if (_bang.Rows.Count == 0 || _bang.Rows.Count == 1)
                {
                    ctu_moi();
                }
            }
        }

        private void tinh_gui_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in tinh_gui calls ctu_moi.
            if (e.KeyCode == Keys.Return) { ctu_moi(); }
        }
    }
}
