/*
 * Event handlers and helpers of the giao_dich_580 form that load a document and its bills into the
 * gr_lke grid, edit and delete bills, and move bill data between the grid, Excel files and stored
 * procedures. KTRA_BILL_SDBS is the main load path: it reads a document through P_CTU_CT and
 * either appends it to rows already in ultraDataSource1 or resets the header controls from it. It
 * then rebinds the grid and refreshes totals and row numbers. Form fields such as b_so_id_ctu,
 * b_so_id_sdbs, b_so_hieu_enter, b_xoa_dong and b_enter carry state between handlers, and many
 * branches depend on the unit code from Cthuvien.se.Fse_KTRA. The Excel imports read Sheet1
 * through OLE DB and send the rows to the database as XML; the exports use the Infragistics grid
 * exporter, Excel interop or report templates.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Cthuvien;
using Express.baocao;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using QuameFen.Forms.GD;
using Excel = Microsoft.Office.Interop.Excel;
using System.Reflection;
using System.Data.OleDb;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Newtonsoft.Json;
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_580 : Cthuvien.fnhap
    {
        /// <summary>
        /// Loads document b_id_ctu, or the active gr_ctu row when it is "0", into the grid. If
        /// b_so_id_sdbs is not "0" and the grid already had rows, the new bills are appended and
        /// the header controls are locked. Otherwise the grid and the header controls are replaced
        /// from the document's first master row. Any exception is shown in a message box, so a
        /// failed load leaves the form partly updated.
        /// </summary>
        private void KTRA_BILL_SDBS(string b_id_ctu, string b_so_id)
        {
            try
            {
                se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
                // The row count is taken before anything is loaded, so j reflects the grid as it
                // was when the call started; it decides between appending and replacing.
                int j = ultraDataSource1.Rows.Count;

                gr_lke.Enabled = true;
                // sao b_so_id_ctu = b_id_ctu
                if (b_id_ctu == "0")
                    b_so_id_ctu = gr_ctu.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
                else
                    b_so_id_ctu = b_id_ctu;
                // The returned DataSet is indexed by position: table 0 holds the master rows,
                // table 1 the results kept in se.ket_qua, and table 2 the rows kept in se.dv_gt.
                DataSet sua_ct1 = P_CTU_CT(b_so_id_ctu, b_so_id);

                // Works on a copy, so the bang.P_DON call on so_cod does not touch
                // sua_ct1.Tables[1], whose row count is still checked later.
                DataTable dt_ket_qua = sua_ct1.Tables[1].Copy(); //ket_qua   
                bang.P_DON(ref dt_ket_qua, "so_cod");
                DataTable dt_ctu = sua_ct1.Tables[0]; //master  
                // TRƯỜNG HỢP THÊM SỬA    

                // BILL TD
                if (b_nsd.ma_dvi == "190")
                {
                    // For unit 190, every ma_kh value in the master rows is replaced with the
                    // result of P_HOI_TEN_TAT before the rows reach the grid.
                    for (int i = 0; i < dt_ctu.Rows.Count; i++)
                    {
                        dt_ctu.Rows[i]["ma_kh"] = P_HOI_TEN_TAT(dt_ctu.Rows[i]["ma_kh"].ToString());
                    }
                }
                // Append case: a supplement id is set and the grid already holds bills. Every
                // other case, including an empty grid, falls to the reload branch.
                if (b_so_id_sdbs != "0" && j > 0)
                {
                    // thêm chung tử
                    try
                    {
                        // Each append is wrapped in its own empty catch, so a DataSet with fewer
                        // than three tables, or an unset target table, skips that part without
                        // stopping the load.
                        if (sua_ct1.Tables[1].Rows.Count > 0)                            
                                bang.P_THEM_HANG(ref se.ket_qua, dt_ket_qua);
                    }
                    catch { }
                    try
                    {
                        if (sua_ct1.Tables[2].Rows.Count > 0)
                            bang.P_THEM_HANG(ref se.dv_gt, sua_ct1.Tables[2]);
                    }
                    catch { }
                    
                    if (j > 0)
                    {
                        // Locks the date, rate table, bag number, currency and source-unit
                        // controls once bills exist, so appended bills keep the header values of
                        // the bills already shown.
                        ngay_nh.Enabled = false;
                        ma_bcuoc.Enabled = false;
                        tui_so.Enabled = false;
                        ma_nt.Enabled = false;
                        tu_dvi.Enabled = false;                        
                    }

                    // The same three columns are passed to bang.P_BO_COT in both branches before
                    // the table is bound; in the reload branch their values are read first.
                    bang.P_BO_COT(ref dt_ctu, "gio_nh");
                    bang.P_BO_COT(ref dt_ctu, "ma_nt");
                    bang.P_BO_COT(ref dt_ctu, "ma_tke");                    
                    // Unlike the reload branch, this call passes an extra argument of 1 to
                    // bang.bang_ultra; this is what separates adding to the grid from replacing
                    // it.
                    bang.bang_ultra(ref ultraDataSource1, dt_ctu, 1);
                }
                // QUAY LẠI CHUNG TỪ
                else
                {
                    // Every header value in this branch comes from row 0, so a master table with
                    // no rows throws here and ends in the outer message box.
                    string ten_bke = dt_ctu.Rows[0]["ten_ctu"].ToString();

                    tui_so.Value = chuyen.OBJ_N(dt_ctu.Rows[0]["tui_so"]);
                    tinh_gui.Text = dt_ctu.Rows[0]["ma_dvi_htai"].ToString();

                    // VAT box rule: a vat value other than "0" checks the box. A value of "0"
                    // checks it only for units 150, 170, 171 and 720. Unit 640 is then checked in
                    // every case.
                    if (dt_ctu.Rows[0]["vat"].ToString() == "0")
                    {
                        if (b_nsd.ma_dvi == "150" || b_nsd.ma_dvi == "170" || b_nsd.ma_dvi == "171" || b_nsd.ma_dvi == "720")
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

                    if(b_nsd.ma_dvi == "640")
                        chk_vat.Checked = true;

                    // Both session tables are cleared first. If table 1 or 2 of this document is
                    // empty, the session table stays cleared instead of keeping the previous
                    // document's rows.
                    try { se.ket_qua.Rows.Clear(); }
                    catch { }
                    try { se.dv_gt.Rows.Clear(); }
                    catch { }
                    if (sua_ct1.Tables[1].Rows.Count > 0)
                        se.ket_qua = dt_ket_qua.Copy();
                    if (sua_ct1.Tables[2].Rows.Count > 0)
                        se.dv_gt = sua_ct1.Tables[2].Copy();

                    // The receiver is restored only when the "giao_nhan" setting returns "C".
                    if (lenh.FQL_KTRA("giao_nhan") == "C")                    
                        nguoi_nhan.SelectedValue = dt_ctu.Rows[0]["ng_nhan"].ToString();
                     
                    try
                    {
                        string kieu_ma_nt = dt_ctu.Rows[0]["ma_nt"].ToString();
                        ma_nt.Text = kieu_ma_nt;
                        // A two-character ma_tinh sets tn_qt to "QT", which raises
                        // tn_qt_TextChanged and so calls CT_QT. Other lengths leave tn_qt
                        // unchanged.
                        if (dt_ctu.Rows[0]["ma_tinh"].ToString().Length == 2)
                        {
                            tn_qt.Text = "QT";                            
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
                        knoi.SelectedValue = dt_ctu.Rows[0]["knoi"].ToString();
                    }
                    catch { }
                    try
                    {
                        // A blank or unreadable gio_nh falls back to the current time in HH:mm
                        // form, so the time box is never left empty.
                        gio_nh.Text = dt_ctu.Rows[0]["gio_nh"].ToString();
                        if (gio_nh.Text.ToString() == "")
                        {
                            gio_nh.Text = System.DateTime.Now.ToString("HH:mm");
                        }
                    }
                    catch
                    {
                        gio_nh.Text = System.DateTime.Now.ToString("HH:mm");
                    }

                    // These columns have to go after ma_nt and gio_nh have been read into the
                    // controls above; running this earlier would make those reads throw into the
                    // empty catch blocks.
                    bang.P_BO_COT(ref dt_ctu, "gio_nh");
                    bang.P_BO_COT(ref dt_ctu, "ma_nt");
                    bang.P_BO_COT(ref dt_ctu, "ma_tke");

                    lbl_nsd.Text = "NSD " + chuyen.OBJ_S(dt_ctu.Rows[0]["nsd"]);
                    // For USD documents the six money columns get the format "###.###.###" with
                    // two extra decimal places for unit 231 and four for every other unit, for
                    // example "###.###.###.####".
                    if (ma_nt.Text == "USD")
                    {
                        string b_dinh_dang = "###.###.###";
                        if (b_nsd.ma_dvi == "231")
                            b_dinh_dang += ".##";
                        else
                            b_dinh_dang += ".####";
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = b_dinh_dang;
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = b_dinh_dang;
                        gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = b_dinh_dang;
                        gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = b_dinh_dang;
                        gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = b_dinh_dang;
                        gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = b_dinh_dang;
                    }
                    ten_ctu.Text = ten_bke;
                    bang.bang_ultra(ref ultraDataSource1, dt_ctu);
                    // gr_sua is applied to the grid only when trang_thai does not read "Treo".
                    if (trang_thai.Text != "Treo")
                    {
                        gr_sua(gr_lke);
                    }
                    ma_bcuoc.SelectedValue = dt_ctu.Rows[0]["bang_cuoc"].ToString();
                    string b_ngay_nh = dt_ctu.Rows[0]["ngay_ht"].ToString();
                    // ngay_ht is taken as an eight-character string in yyyyMMdd order and rebuilt
                    // as ddMMyyyy, for example "12345678" becomes "78563412". A shorter value
                    // throws and ends in the outer catch.
                    ngay_nh.Text = b_ngay_nh.Substring(6, 2) + b_ngay_nh.Substring(4, 2) + b_ngay_nh.Substring(0, 4);

                    // Refreshes se.b_dt_dv from BP_MA_TSC_XEM_CTIET with the argument 1; this
                    // happens only on a full reload, not when appending.
                    se.b_dt_dv = dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
                }
                
                // Shared tail of both branches: rebind, recompute totals, renumber rows, then
                // CT_TREO. Units 740, 741 and 743 also get AN_HIEN_740, and unit 802 gets
                // AN_HIEN_802.
                gr_lke.DataSource = ultraDataSource1;
                chung_tu_tong(gr_lke);
                grid2.P_DAT_STT(gr_lke);
                CT_TREO();

                if (b_nsd.ma_dvi == "740" || b_nsd.ma_dvi == "741" || b_nsd.ma_dvi == "743")
                {
                    AN_HIEN_740();
                }
                if (b_nsd.ma_dvi == "802")
                {
                    AN_HIEN_802();
                }

            }
            catch (Exception loi)
            {
                MessageBox.Show(loi.ToString());
            }

        }
        #region "so hieu"
        private void BILL_HOAN_CT(string b_so_hieu)
        {
        }
        /// <summary>
        /// Leaving the number box while a supplement is open pulls focus back once if
        /// b_so_hieu_enter is "1", and resets the flag to "0" so the next leave is allowed.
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

        #endregion
        /// <summary>
        /// Each of these checkbox handlers passes its checkbox and gr_lke to chon_cot.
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
        /// Opens the sample import workbook for the user's unit from the bc folder under the
        /// startup path. b_kieu_cty "740" is tested before any unit code, and units with no match
        /// get file_mau.xls.
        /// </summary>
        private void btn_mau_Click(object sender, EventArgs e)
        {
            se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();

            string kieu = "";
            if (b_kieu_cty == "740")
            {
                kieu = Application.StartupPath + "\\bc\\file_mau_740.xls";
            }
            else if (b_nsd.ma_dvi == "150" || b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "360" || b_nsd.ma_dvi == "850")
            {
                kieu = Application.StartupPath + "\\bc\\file_mau_150.xls";
            }
            else if (b_nsd.ma_dvi == "180" || b_nsd.ma_dvi == "181" || b_nsd.ma_dvi == "182" || b_nsd.ma_dvi == "183" || b_nsd.ma_dvi == "184" || b_nsd.ma_dvi == "185")
            {
                kieu = Application.StartupPath + "\\bc\\file_mau_180.xls";
            }
            else if (b_nsd.ma_dvi == "310")
            {
                kieu = Application.StartupPath + "\\bc\\file_mau_310.xls";
            }
            else if (b_nsd.ma_dvi == "580")
            {
                kieu = Application.StartupPath + "\\bc\\file_mau_580.xls";
            }
            else if (b_nsd.ma_dvi == "680" || b_nsd.ma_dvi == "681" || b_nsd.ma_dvi == "682" || b_nsd.ma_dvi == "683" || b_nsd.ma_dvi == "684" || b_nsd.ma_dvi == "685" || b_nsd.ma_dvi == "686" || b_nsd.ma_dvi == "687" || b_nsd.ma_dvi == "688" || b_nsd.ma_dvi == "689" || b_nsd.ma_dvi == "690" || b_nsd.ma_dvi == "691" ||  b_nsd.ma_dvi == "500")
            {
                kieu = Application.StartupPath + "\\bc\\file_mau_680.xls";
            }
            else if (b_nsd.ma_dvi == "730")
            {
                kieu = Application.StartupPath + "\\bc\\file_mau_730.xls";
            }
            else
            {
                kieu = Application.StartupPath + "\\bc\\file_mau.xls";
            }
            try
            {
                try
                {
                    // The shell opens the file with its associated program first; only if that
                    // throws does the code start Excel through interop.
                    System.Diagnostics.Process.Start(kieu);
                }
                catch (Exception ex)
                {
                    try
                    {
                        // The interop fallback opens the workbook in a new Excel instance, makes
                        // it visible and maximizes both the window and the workbook at 100 percent
                        // zoom.
                        Microsoft.Office.Interop.Excel.Application xla = new
                        Microsoft.Office.Interop.Excel.Application();

                        Microsoft.Office.Interop.Excel._Workbook wb = xla.Workbooks.Open(kieu,
                        Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                        Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

                        xla.Visible = true;
                        xla.ActiveWindow.Zoom = 100;
                        xla.ActiveWindow.WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlMaximized;
                        xla.WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlMaximized;
                    }
                    catch (Exception exx) { throw; }
                    finally
                    {
                        // cleanup code goes here
                        GC.Collect();
                        // The finally block forces a garbage collection and waits for finalizers,
                        // whether or not the interop open succeeded.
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
            // The rate-table dropdown is visible only while chk_dtac is checked.
            if (chk_dtac.Checked)
                ma_bcuoc.Visible = true;
            else ma_bcuoc.Visible = false;

        }

        private void tinh_gui_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the sending-unit box starts a new document through ctu_moi.
            if (e.KeyCode == Keys.Return)
            {
                ctu_moi();
            }
        }


        /// <summary>
        /// Leaving the document name box starts a new document only when none is selected
        /// (b_so_id_ctu is "0") and the grid holds zero or one bill.
        /// </summary>
        private void ten_ctu_Leave(object sender, EventArgs e)
        {
            // chi thao tac voi cac bill trong BKE
            DataTable dt_bp = grid2.Fdt_GRID_BANG(gr_lke);
            // When chk_bill_td is checked the so_hieu call is skipped. Otherwise it runs only if
            // the name box is blank.
            if (chk_bill_td.Checked)
            {// TRƯỜNG HỢP CHỨNG TỪ TỪ BILL TD ĐƯỢC SỬA VÀ LUÔN LÀ MỚI 
            }
            else
            {
                if (ten_ctu.Text.ToString().Trim() == "")
                {
                    bang.P_DON(ref dt_bp, "so_hieu");
                }
            }
            if ((b_so_id_ctu == "0") && (dt_bp.Rows.Count == 0 || dt_bp.Rows.Count == 1))
            {
                ctu_moi();
            }

            else
            {
            }
        }
        /// <summary>
        /// Imports partner bills from Sheet1 of a chosen xls or xlsx file and sends them to
        /// CPN_BILL_DTAC_NH_EXCEL as XML. A bad freight value aborts the import before anything is
        /// saved.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            //gán sự kiện đọc file xls
            string FilePath = string.Empty;
            DataTable dtexcel = new DataTable();
            dtexcel.TableName = "bill";
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "XLS files (*.xls)|*.xls| (*.xlsx) |*.xlsx";
            openFileDialog1.Title = "Select a Excel file";

            if ((openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK))
                FilePath = openFileDialog1.FileName;
            // A cancelled dialog leaves FilePath empty and the handler returns without doing
            // anything.
            if (FilePath == string.Empty) { return; }
            else
            {
                try
                {
                    OleDbConnection oledbConn = new OleDbConnection();
                    /*doc sheet1*/
                    if (FilePath.Contains("xlsx"))
                    {
                        oledbConn.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + FilePath + ";Extended Properties=\"Excel 12.0;IMEX=1;HDR=NO;ImportMixedTypes=Text\";";
                    }
                    else
                    {
                        oledbConn.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + FilePath + ";Extended Properties=\"Excel 8.0;IMEX=1;HDR=NO;ImportMixedTypes=Text\";";
                    }
                    OleDbDataAdapter oddbDataAdapInv = new OleDbDataAdapter("select * from  [Sheet1$]", oledbConn);
                    oddbDataAdapInv.Fill(dtexcel);

                    // Only the first three columns are renamed, using the values in the sheet's
                    // first row.
                    for (int i = 0; i < dtexcel.Columns.Count; i++)
                    {
                        if (i < 3)
                        {
                            dtexcel.Columns[i].ColumnName = dtexcel.Rows[0][i].ToString();
                        }
                        try
                        {
                            if (i > 2)
                                dtexcel.Columns.RemoveAt(4);
                        }
                        catch { }
                    }
                    // The header row is deleted and AcceptChanges commits the deletion, so row 0
                    // is now the first bill.
                    dtexcel.Rows[0].Delete();
                    dtexcel.AcceptChanges();
                    bang.P_DON(ref dtexcel, "so_bill");

                    // A sheet without a cuoc column gets an empty one, which the loop below fills
                    // with 0.
                    DataColumnCollection columns = dtexcel.Columns;
                    if (columns.Contains("cuoc")) { }
                    else
                    {
                        dtexcel.Columns.Add("cuoc");
                    }

                    // Normalizes freight: a blank value becomes "0", commas and periods are
                    // stripped, and the result must parse as int. For example "1.250,00" becomes
                    // "125000" and then 125000. A value that fails to parse, or overflows int,
                    // shows its zero-based row index and returns without saving.
                    for (int i = 0; i < dtexcel.Rows.Count; i++)
                    {
                        if (dtexcel.Rows[i]["cuoc"].ToString().Trim() == "")
                        {
                            dtexcel.Rows[i]["cuoc"] = "0";
                        }
                        dtexcel.Rows[i]["cuoc"] = dtexcel.Rows[i]["cuoc"].ToString().Trim().Replace(",", "").Replace(".", "");
                        try
                        {
                            dtexcel.Rows[i]["cuoc"] = int.Parse(dtexcel.Rows[i]["cuoc"].ToString());
                        }
                        catch
                        {
                            MessageBox.Show("lỗi cước dòng: " + i.ToString());
                            return;
                        }
                    }
                    // lưu vào db
                    string xml = bang.bang_xml(dtexcel);
                    dbsql.P_GOIHAM(xml, "CPN_BILL_DTAC_NH_EXCEL");
                    MessageBox.Show("Cap nhat bill doi tac thanh cong");

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }

            }
        }
        #region "doi soat excel"
        private void so_hieu_TextChanged(object sender, EventArgs e)
        {

        }
        private void tong_cuoc_Click(object sender, EventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// Saves a new date and name for the selected document through CPN_BKE_NGAY_SUA and then
        /// reloads the list with P_LKE.
        /// </summary>
        private void btn_ngay_bke_Click(object sender, EventArgs e)
        {
            int b_ngay=chuyen.CNG_SO(ngay_nh.Text);
            // chuyen.CNG_SO result 30000101 is handled as an unusable date: an error is shown and
            // focus goes back to the date box.
            if (b_ngay == 30000101)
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
            // The save runs only when no supplement is open (b_so_id_sdbs is "0"). The date goes
            // to the procedure as the integer from CNG_SO, not as the box text.
            if(b_so_id_ctu != "0" && b_so_id_sdbs=="0")
            {
                object[] list = new object[] { b_so_id_ctu, b_ngay, ten_ctu.Text };
                try
                {
                    dbsql.P_GOIHAM(list, "CPN_BKE_NGAY_SUA");
                    MessageBox.Show("Lưu chứng từ thành công");

                    P_LKE();

                }
                catch (Exception msg)
                {
                    MessageBox.Show(msg.Message);
                }
            }
        }

        private void cod_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(cod, gr_lke);
        }

        #region cac su kien khi nhap bưu phâm
        private void gr_lke_Leave(object sender, EventArgs e)
        {

        }
        // check tổng cước
        private void gr_lke_BeforeCellDeactivate(object sender, CancelEventArgs e)
        {
            // b_enter is cleared while ktra_dthu runs and its earlier value is restored
            // afterwards.
            bool temp = b_enter;
            b_enter = false;
            string key = this.gr_lke.ActiveCell.Column.Key;
            if (key == "dthu" & ma_nt.Text == "VND")
            {
                ktra_dthu(gr_lke, "dthu"); // check
            }
            //check tong cuoc
            if (key == "dthu_qd" & ma_nt.Text == "VND")
            {
                ktra_dthu(gr_lke, "dthu");
            }
            
            b_enter = temp;
        }

        #endregion

        /// <summary>
        /// For every unit except 820, the whole grid goes to a time-stamped .xls in the output
        /// folder, which is then opened. The else branch runs only for unit 820.
        /// </summary>
        private void btn_excel_Click(object sender, EventArgs e)
        {
            se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();

                if (b_nsd.ma_dvi != "820")
                {
                    string b_ten_file_excel = Application.StartupPath + "\\output\\baocao" + DateTime.Now.ToString("yyyy_MM_dd_hh_mm_ss") + ".xls";
                    ultraGridExcelExporter1.Export(gr_lke, b_ten_file_excel);
                    System.Diagnostics.Process.Start(b_ten_file_excel);
                }
                else // dong goi
                {
                    //khai bao bien
                    DataSet tmpsetLke = new DataSet();
                    DataTable tmpDt = new DataTable();
                    DataTable k_ctu = new DataTable();
                    DataTable dtttk = new DataTable();

                    DataSet tmp = new DataSet();

                    
                    // Units 620 and 550 read the document through P_CTU_CT_EXCEL and the rest
                    // through P_CTU_CT, in both cases with "0" as the second id. Only table 0 is
                    // used.
                    if (b_nsd.ma_dvi == "620" || b_nsd.ma_dvi == "550")
                    {
                        tmp = P_CTU_CT_EXCEL(b_so_id_ctu, "0");
                    }
                    else
                    {
                        tmp = P_CTU_CT(b_so_id_ctu, "0");
                    }

                    // csdl
                    DataTable dsbill = tmp.Tables[0];
                    // These units, or company type 740, get a plain dump of the master rows
                    // through bang.Excel_FromDataTable instead of a template.
                    if (b_nsd.ma_dvi == "640" || b_nsd.ma_dvi == "350" || b_nsd.ma_dvi == "351" || b_nsd.ma_dvi == "400" || b_nsd.ma_dvi == "401" || b_nsd.ma_dvi == "460" || b_kieu_cty == "740")
                    {
                        bang.Excel_FromDataTable(dsbill);
                    }
                    else
                    {
                        // copy cac cột từ master
                        tmpDt = dsbill.Copy();
                        tmpDt.TableName = "BK";

                        // Builds the one-row header table "CH" next to the bill table "BK". The
                        // time and date are joined with a space, and the number and its
                        // asterisk-wrapped barcode text are characters 9 to 14 of b_so_id_ctu, so
                        // the id needs at least 14 characters or Substring throws.
                        k_ctu.TableName = "CH";
                        k_ctu.Columns.Add("ngay_ht", typeof(string));
                        k_ctu.Columns.Add("ten_bke", typeof(string));
                        k_ctu.Columns.Add("so_bke", typeof(string));
                        k_ctu.Columns.Add("barcode", typeof(string));
                        k_ctu.Rows.Add();
                        k_ctu.Rows[0]["ngay_ht"] = gio_nh.Text.ToString() + " " + ngay_nh.Text;
                        k_ctu.Rows[0]["ten_bke"] = ten_ctu.Text;
                        k_ctu.Rows[0]["so_bke"] = b_so_id_ctu.ToString().Substring(8, 6);
                        k_ctu.Rows[0]["barcode"] = "*" + b_so_id_ctu.ToString().Substring(8, 6) + "*";

                        tmpsetLke.Tables.Add(tmpDt);
                        tmpsetLke.Tables.Add(k_ctu);

                        DataSet setLke = tmpsetLke;
                        string kq_export = "";
                        // Template name: "BKE_CT" by default, with a unit suffix for 360, 620 or
                        // 650. 650 goes through bang.bang_to_excel, and the others go through
                        // c_excelmau.InputExcel with "<name>.xml" and zero left and top offsets.
                        string b_kieu_xuat = "BKE_CT";
                        
                        if (b_nsd.ma_dvi == "360")
                        {
                            b_kieu_xuat = "BKE_CT_360";
                        }
                        if (b_nsd.ma_dvi == "620")
                        {
                            b_kieu_xuat = "BKE_CT_620";
                        }
                        if (b_nsd.ma_dvi == "650")
                        {
                            b_kieu_xuat = "BKE_CT_650";
                        }
                        try
                        {
                            float b_left = 0;
                            float b_top = 0;
                            if (b_nsd.ma_dvi == "650")
                            {
                                try
                                {
                                    b_left = 0;
                                    b_top = 0;
                                }
                                catch { }
                                string ten = "";
                                bang.bang_to_excel(tmpsetLke, b_kieu_xuat, ref ten);
                                try
                                {
                                    // A failure to open the file produced for unit 650 is ignored.
                                    try { System.Diagnostics.Process.Start(ten); }
                                    catch (Exception ex)
                                    {
                                    }
                                }
                                finally { }
                            }
                            else
                            {
                                c_excelmau.InputExcel(setLke, b_kieu_xuat + ".xml", "output/", ref kq_export, b_nsd.ten_sv, b_left, b_top, 0, 0);
                            }
                        }
                        catch (Exception eq)
                        {
                            MessageBox.Show(eq.Message);
                        }
                    }
                }
        }
        /// <summary>
        /// Deletes the checked bills after a Yes on the confirmation. Saved bills are deleted
        /// through CPN_BILL_XOA and passed to bang.P_BO_HANG on the grid table, and the grid is
        /// rebound from that table at the end.
        /// </summary>
        private void btn_xoa_bill_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Lưu ý: Xóa bưu phẩm được chọn",
                "Xóa bưu phẩm", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {
                try
                {
                    DataTable dtchon = Cthuvien.grid2.Fdt_CTRUC_BANG(gr_lke);
                    Cthuvien.grid2.P_THEM_CHON(ref dtchon, gr_lke);
                    DataTable dt_ctu = Cthuvien.grid2.Fdt_GRID_BANG(gr_lke);
                    for (int i = 0; i < dtchon.Rows.Count; i++)
                    {
                        try
                        {
                            string b_so_id = dtchon.Rows[i]["so_id"].ToString();
                            // nếu không có mã thì thao tác dòng trongbảng
                            if (b_so_id == "")
                            {
                                b_xoa_dong = "C";
                                gr_lke.ActiveRow.Delete();
                                b_xoa_dong = "K";
                                return;
                            }

                            object[] list = { b_so_id };
                            try
                            {
                                dbsql.P_GOIHAM(list, "CPN_BILL_XOA");
                                try
                                {
                                    bang.P_BO_HANG(ref dt_ctu, "so_id", b_so_id);
                                }
                                catch { }
                            }
                            
                            catch (SqlException eq)
                            {
                                MessageBox.Show("loi: " + eq.Message);
                                return;
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show("loi: " + ex.Message);
                                return;
                            }
                        }
                        catch { }

                    }
                    //load lai grid bang 
                    bang.bang_ultra(ref ultraDataSource1, dt_ctu);
                    gr_lke.DataSource = ultraDataSource1;
                    MessageBox.Show("Xóa bưu phẩm thành công");
                }
                catch (Exception msg)
                {
                    MessageBox.Show(msg.Message);
                }
            }
            else
            {
            }
        }

        /// <summary>
        /// Any change to tn_qt, including the one made while loading a document, calls CT_QT.
        /// </summary>
        private void tn_qt_TextChanged(object sender, EventArgs e)
        {
            CT_QT();
        }

        private void btnchon_Click(object sender, EventArgs e)
        {
            // b_xoa_dong is set to "C" before the active row is deleted.
            b_xoa_dong = "C";
            gr_lke.ActiveRow.Delete();
        }

        /// <summary>
        /// Checks the bill numbers in Sheet1 of a chosen file against CPN_BP_EXCEL_PT and opens two
        /// Excel lists built from the sheet. Any exception is swallowed silently.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
            string FilePath = string.Empty;
            DataTable dtexcel = new DataTable();
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx";
            openFileDialog1.Title = "Select a Excel file";
            if ((openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK))
                FilePath = openFileDialog1.FileName;
            if (FilePath == string.Empty) { return; }
            else
            {
                try
                {
                    OleDbConnection oledbConn = new OleDbConnection();
                    // No HDR setting is given here, so OLE DB uses the sheet's first row as column
                    // names. The sheet must therefore have a so_bill header.
                    if (FilePath.Contains("xlsx"))
                    {
                        oledbConn.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + FilePath + ";Extended Properties=\"Excel 12.0;IMEX=1\";";
                    }
                    else
                    {
                        oledbConn.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + FilePath + ";Extended Properties=\"Excel 8.0;IMEX=1\";";

                    }

                    OleDbDataAdapter oddbDataAdapInv = new OleDbDataAdapter();
                    oddbDataAdapInv = new OleDbDataAdapter("select * from  [Sheet1$]", oledbConn);

                    oddbDataAdapInv.Fill(dtexcel);
                    bang.P_DON(ref dtexcel, "so_bill");
                    dtexcel.TableName = "bp";
                    string xml = bang.bang_xml(dtexcel);
                    DataTable k_KT = dbsql.Fdt_LKE(xml, "CPN_BP_EXCEL_PT");



                    // Each list starts as a full copy of the sheet. For every checked bill,
                    // bang.P_BO_HANG is called on bill_dung when ktra is "1" and on bill_kdung
                    // otherwise. Bills the procedure does not return stay untouched in both
                    // copies.
                    DataTable bill_kdung = dtexcel.Copy();
                    DataTable bill_dung = dtexcel.Copy();
                    int i = 0;

                    for (i = 0; i < k_KT.Rows.Count; i++)
                    {
                        if (k_KT.Rows[i]["ktra"].ToString() == "1")
                        {
                            bang.P_BO_HANG(ref bill_dung, "so_bill", k_KT.Rows[i]["so_bill"].ToString());
                        }
                        else
                        {
                            bang.P_BO_HANG(ref bill_kdung, "so_bill", k_KT.Rows[i]["so_bill"].ToString());
                        }
                    }
                    bang.P_THEM_COL(ref bill_kdung, "tinh_trang", "Đã sử dụng");
                    MessageBox.Show("Xuất Excel danh sách bill đã sử dụng");
                    Excel_FromDataTable(bill_kdung);
                    MessageBox.Show("Xuất Excel danh sách bill chưa sử dụng");
                    Excel_FromDataTable(bill_dung);

                    MessageBox.Show("Phân tích excel thành công!");
                }
                catch (Exception ex)
                {
                }
            }
        }
        /// <summary>
        /// Writes a DataTable into a new visible, unsaved Excel workbook: column names in row 1 and
        /// each data row at its index plus 2. Excel cells are 1-based.
        /// </summary>
        private void Excel_FromDataTable(DataTable dt)
        {
            int iRows = dt.Rows.Count;
            double iColPercent;
            iColPercent = 0;
            int iRowNo = 0;
            var excelApp = new Excel.Application();
            Excel.Workbook workBook = excelApp.Application.Workbooks.Add(true);
            //thông tin dòng cột trên sheet
            //xuất định dạng
            int iCol = 0;
            foreach (DataColumn dc in dt.Columns)
            {
                iCol++;
                excelApp.Cells[1, iCol] = dc.ColumnName;
            }

            int iRowCount;
            //xuất dữ liệu
            foreach (DataRow dr in dt.Rows)
            {
                iRowNo++;
                iRowCount = iRowNo + 1;
                iCol = 0;
                foreach (DataColumn dc in dt.Columns)
                {
                    iCol++;
                    excelApp.Cells[iRowCount, iCol] = dr[dc.ColumnName];
                }

                // Progress is computed with integer division, for example row 1 of 3 gives 33. A
                // table with no rows never enters this loop, so iRows of zero is never divided by.
                iColPercent = (iRowNo * 100) / iRows;
                iColPercent = Math.Floor(iColPercent);
            }
            //Phần xử lý trên excel
            object obj = Missing.Value;
            excelApp.Visible = true;

            Excel.Worksheet worksheet = (Excel.Worksheet)excelApp.ActiveSheet;
            worksheet.Activate();
        }

        /// <summary>
        /// The order matters: ctu_moi resets the form before b_file_bstt is set to 1, and nhap_file
        /// runs only after the flag is set.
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
                string b_ma_kh = dr_kh.SelectedRow.Cells["ma"].Value.ToString();

            }
            catch
            {
            }
        }

        /// <summary>
        /// Sends every grid row to CPN_BSTT_580 as XML in a table named "bp".
        /// </summary>
        private void btn_bstt_Click(object sender, EventArgs e)
        {

            DataTable dt_bp = grid2.Fdt_GRID_BANG(gr_lke);
            dt_bp.TableName = "bp";
            for (int i = 0; i < dt_bp.Rows.Count; i++)
            {
                // Commas are stripped from kluong_qd, for example "1,250" becomes "1250", and
                // every row gets the current sending unit from tinh_gui.
                dt_bp.Rows[i]["kluong_qd"] = dt_bp.Rows[i]["kluong_qd"].ToString().Replace(",", "");

                dt_bp.Rows[i]["ma_dvi_htai"] = tinh_gui.Text;

                // A ma_tinh of length 3 or 4 stops the whole send and reports the 1-based row
                // number. Other lengths, including empty, pass.
                if (dt_bp.Rows[i]["ma_tinh"].ToString().Length == 3 || dt_bp.Rows[i]["ma_tinh"].ToString().Length == 4)
                {
                    MessageBox.Show("loi:sai ma tinh dòng " + (i + 1).ToString() + ":loi");
                    return;
                }

            }
            string xml = bang.bang_xml(dt_bp);
            object[] list = { xml };
            try
            {
                dbsql.P_GOIHAM(list, "CPN_BSTT_580");
                MessageBox.Show("BSTT thành công");
            }
            catch (Exception ex)
            {
                MessageBox.Show("loi:" + ex.Message + ":loi");

            }
        }

        /// <summary>
        /// While b_so_hieu_enter is "-1", every keystroke in the number box is swallowed and focus
        /// stays on it.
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

        /// <summary>
        /// Disposes the designer's component container when called from Dispose, then lets the base
        /// form release its own resources.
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
