/*
 * Event handlers and helpers for a WinForms screen that edits a bill list (bang ke) shown in the
 * Infragistics grid gr_lke, which is fed from ultraDataSource1. KTRA_BILL_SDBS loads a list from
 * P_CTU_CT and either fills the header controls and the grid or appends rows when b_so_id_sdbs is
 * set. It also writes the shared tables Cthuvien.se.ket_qua and Cthuvien.se.dv_gt. Other handlers
 * import bills from Excel sheets through OLE DB, export the list to Excel, delete selected bills,
 * and send the grid back to stored procedures as XML built by bang.bang_xml. Many branches depend
 * on the session unit code L_SE.ma_dvi and on form-level flags such as b_so_id_ctu, b_so_id_sdbs,
 * b_nhap_file and b_xoa_dong.
 */
using Cthuvien;
using Infragistics.Documents.Excel;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Data;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Web.Services.Description;
using System.Windows.Forms;


namespace QuameFen.Forms.GD
{
    public partial class giao_dich_200 : Cthuvien.fnhap
    {        
        /// <summary>
        /// Loads the details of one bill list into the form. b_id_ctu "0" means the list id is read
        /// from the active row of gr_ctu. The dataset from P_CTU_CT must hold at least three
        /// tables, and Tables[0] must have a row when the form is filled fresh. Any exception is
        /// shown with its full text and the method returns.
        /// </summary>
        private void KTRA_BILL_SDBS(string b_id_ctu, string b_so_id)
        {
            try
            {

                #region doi tac bs phieu
                // Session info; its ma_dvi unit code selects several unit-specific branches below.
                var L_SE = Cthuvien.se.Fse_KTRA();



                // After this loop b equals the current row count of ultraDataSource1, so b > 0
                // means the grid already holds rows.
                int b = 0;
                for (int i = 0; i < ultraDataSource1.Rows.Count; i++)
                {
                    b = b + 1;
                }

                gr_lke.Enabled = true;

                // The chosen id is stored in the form field b_so_id_ctu, which btn_excel_Click,
                // btn_ngay_bke_Click and ten_ctu_Leave read later.
                if (b_id_ctu == "0") b_so_id_ctu = gr_ctu.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
                else b_so_id_ctu = b_id_ctu;

                DataSet ds = P_CTU_CT(b_so_id_ctu, b_so_id);

                // Tables[1] is copied before P_DON so the dataset's own table stays unchanged. The
                // copy is what gets stored in Cthuvien.se.ket_qua.
                DataTable dt = ds.Tables[1].Copy();
                Cthuvien.bang.P_DON(ref dt, "so_cod");

                DataTable dt1 = ds.Tables[0];


                // For unit 190 each ma_kh value is replaced by what P_HOI_TEN_TAT returns for it,
                // before the rows reach the grid.
                if(L_SE.ma_dvi == "190")
                {
                    for(int iL =0; iL< dt1.Rows.Count; iL++)
                    {

                        dt1.Rows[iL]["ma_kh"] = P_HOI_TEN_TAT(dt1.Rows[iL]["ma_kh"].ToString());

                    }
                }
               

                // Append mode applies only while a supplementary id is set and the grid is not
                // empty. Otherwise the else branch reloads the header controls and replaces the
                // shared tables.
                if (b_so_id_sdbs != "0" & b > 0)
                {
                    try
                    {
                        // Rows are appended to the shared session tables instead of replacing
                        // them, so earlier results are kept. A failure here is ignored and loading
                        // continues.
                        if (ds.Tables[1].Rows.Count > 0) Cthuvien.bang.P_THEM_HANG(ref Cthuvien.se.ket_qua, dt);
                    }
                    catch
                    {
                    }

                    try
                    {
                        if (ds.Tables[2].Rows.Count > 0) Cthuvien.bang.P_THEM_HANG(ref Cthuvien.se.dv_gt, ds.Tables[2]);
                    }
                    catch
                    {
                    }

                    if (b > 0)
                    {
                        // With rows already present, the header fields that describe the list are
                        // locked so appended rows keep the same date, rate table, bag, currency
                        // and sender unit.
                        ngay_nh.Enabled = false;
                        ma_bcuoc.Enabled = false;
                        tui_so.Enabled = false;
                        ma_nt.Enabled = false;
                        tu_dvi.Enabled = false;
                    }

                    // These three columns are dropped before binding, so they do not appear in the
                    // grid.
                    Cthuvien.bang.P_BO_COT(ref dt1, "gio_nh");
                    Cthuvien.bang.P_BO_COT(ref dt1, "ma_nt");
                    Cthuvien.bang.P_BO_COT(ref dt1, "ma_tke");


                    // The extra argument 1 is passed only in append mode, unlike the fresh load
                    // below.
                    Cthuvien.bang.bang_ultra(ref ultraDataSource1, dt1,1);

                }
                else
                {

                    #region
                    // The header controls are filled from the first row of Tables[0].
                    var ck = dt1.Rows[0]["ten_ctu"].ToString();
                    tui_so.Value = chuyen.OBJ_N(dt1.Rows[0]["tui_so"]);
                    tinh_gui.Text = dt1.Rows[0]["ma_dvi_htai"].ToString();

                    // VAT box: a non-zero vat always checks it. A vat of "0" checks it only for
                    // units 150, 170, 171 and 720. Unit 640 is then forced to checked whatever vat
                    // holds.
                    if (dt1.Rows[0]["vat"].ToString() == "0")
                    {
                        if (L_SE.ma_dvi == "150"
                            || L_SE.ma_dvi == "170"
                            || L_SE.ma_dvi == "171"
                            || L_SE.ma_dvi == "720")
                        {
                            chk_vat.Checked = true;
                        }
                        else
                        {
                            chk_vat.Checked = false;
                        }
                       
                    }
                    else chk_vat.Checked = true;
                    if (L_SE.ma_dvi == "640")
                        chk_vat.Checked = true;
                    try
                    {
                        // The shared tables are cleared before being replaced. If one of them is
                        // null, the exception is ignored.
                        Cthuvien.se.ket_qua.Rows.Clear();
                    }
                    catch
                    {
                    }

                    try
                    {
                        Cthuvien.se.dv_gt.Rows.Clear();
                    }
                    catch
                    {
                    }

                    if (ds.Tables[1].Rows.Count > 0) Cthuvien.se.ket_qua = dt.Copy();
                    if (ds.Tables[2].Rows.Count > 0) Cthuvien.se.dv_gt = ds.Tables[2].Copy();

                    // The receiver is filled only when the session holds the giao_nhan permission
                    // with value "C".
                    if (Cthuvien.lenh.FQL_KTRA("giao_nhan") == "C")
                    {
                        nguoi_nhan.SelectedValue = dt1.Rows[0]["ng_nhan"].ToString();
                    }



                    try
                    {
                        // ma_nt and gio_nh are read here, before P_BO_COT removes those columns
                        // further down. Moving the removal earlier would make these reads fail.
                        var frt = dt1.Rows[0]["ma_nt"].ToString();
                        ma_nt.Text = frt;

                        // A two-character ma_tinh sets tn_qt to "QT", which fires
                        // tn_qt_TextChanged and so CT_QT.
                        if (dt1.Rows[0]["ma_tinh"].ToString().Length == 2)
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

                        knoi.SelectedValue = dt1.Rows[0]["knoi"].ToString();
                    }
                    catch
                    {
                    }

                    try
                    {
                        // An empty or missing gio_nh falls back to the current time in HH:mm form.
                        gio_nh.Text = dt1.Rows[0]["gio_nh"].ToString();
                        if (gio_nh.Text.ToString() == "")
                        {
                            gio_nh.Text = DateTime.Now.ToString("HH:mm");
                        }
                    }
                    catch
                    {
                        gio_nh.Text = DateTime.Now.ToString("HH:mm");
                    }



                    Cthuvien.bang.P_BO_COT(ref dt1, "gio_nh");
                    Cthuvien.bang.P_BO_COT(ref dt1, "ma_nt");
                    Cthuvien.bang.P_BO_COT(ref dt1, "ma_tke");

                    lbl_nsd.Text = "NSD " + chuyen.OBJ_S(dt1.Rows[0]["nsd"]);
                    // For USD the money columns get a format with two extra decimal places for
                    // unit 231 and four for every other unit.
                    if (ma_nt.Text == "USD")
                    {
                        var l_string = "###.###.###";
                        if(L_SE.ma_dvi == "231")
                            l_string = l_string + ".##";
                        else
                            l_string = l_string + ".####";
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = l_string;
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = l_string;
                        gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = l_string;
                        gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = l_string;
                        gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = l_string;
                        gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = l_string;
                    }
                    ten_ctu.Text = ck;
                    Cthuvien.bang.bang_ultra(ref ultraDataSource1, dt1);

                    // gr_sua is applied to the grid unless the list status text is "Treo".
                    if (trang_thai.Text != "Treo")
                    {
                        gr_sua(gr_lke);
                    }


                    ma_bcuoc.SelectedValue = dt1.Rows[0]["bang_cuoc"].ToString();
                    var ng_ht = dt1.Rows[0]["ngay_ht"].ToString();
                    // ngay_ht is read as an eight-character yyyyMMdd string and reordered to
                    // ddMMyyyy for ngay_nh. A value shorter than eight characters throws into the
                    // outer catch.
                    ngay_nh.Text = ng_ht.Substring(6, 2) + ng_ht.Substring(4, 2) + ng_ht.Substring(0, 4);
                    // Shared lookup table loaded with parameter 1; it is refreshed on every fresh
                    // load.
                    Cthuvien.se.b_dt_dv = dbsql.Fdt_LKE(new Object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
                    #endregion

                }


                // Both branches end here. The grid is rebound, totals and row numbers are
                // recomputed, and CT_TREO runs.
                gr_lke.DataSource = ultraDataSource1;
                chung_tu_tong(gr_lke);
                grid2.P_DAT_STT(gr_lke);
                CT_TREO();


                // Units 740, 741 and 743 also run AN_HIEN_740 after loading.
                if (L_SE.ma_dvi == "740" 
                    || L_SE.ma_dvi == "741"
                    || L_SE.ma_dvi == "743")
                {
                   
                    AN_HIEN_740();
                }
                #endregion


               


            }

            catch (System.Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }


            return;



        }

        

        private void BILL_HOAN_CT(string b_so_hieu)
        {
        }

       
        /// <summary>
        /// In supplementary mode, a pending "1" in b_so_hieu_enter pulls focus back to so_hieu once
        /// and resets the flag to "0", so the next leave is not blocked.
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
        /// Each column checkbox hands itself to chon_cot together with gr_lke.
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
        /// Opens the template file bc\file_mau_001.xlsx under the application folder with the
        /// shell's default program.
        /// </summary>
        private void btn_mau_Click(object sender, EventArgs e)
        {
            #region fmau
            Cthuvien.se.se_nsd L_SE = Cthuvien.se.Fse_KTRA();

            String fileName = "";
            fileName = System.Windows.Forms.Application.StartupPath + "\\bc\\file_mau_001.xlsx";
            try
            {
                System.Diagnostics.Process.Start(fileName);
            }
            catch (Exception)
            {
                // If the shell cannot open it, Excel is started through Interop, shows the
                // workbook maximised at 100% zoom and stays open. The original exception is then
                // rethrown by the bare throw.
                try
                {
                    var xlApp = new Microsoft.Office.Interop.Excel.Application();
                    var xlWorkbook = xlApp.Workbooks.Open(fileName);

                    xlApp.Visible = true;
                    xlApp.ActiveWindow.Zoom = 100;
                    xlApp.ActiveWindow.WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlMaximized;
                    xlApp.WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlMaximized;
                }
                finally
                {

                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
                throw;
            }
            #endregion
        }

        private void chk_dtac_CheckedChanged(object sender, EventArgs e)
        {
            // The rate-table selector is visible only while chk_dtac is checked.
            if (chk_dtac.Checked) ma_bcuoc.Visible = true;
            else ma_bcuoc.Visible = false;
        }

        private void tinh_gui_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Enter in tinh_gui starts a new list through ctu_moi.
            if (e.KeyCode == Keys.Return)
            {
                ctu_moi();
            }
        }



        /// <summary>
        /// When the list name is left and no list is chosen yet (b_so_id_ctu "0"), a grid with zero
        /// or one rows, counted after the optional P_DON, starts a new list.
        /// </summary>
        private void ten_ctu_Leave(object sender, EventArgs e)
        {
            DataTable dtb = grid2.Fdt_GRID_BANG(gr_lke);
            if (chk_bill_td.Checked) { }
            else
            {
                // P_DON on so_hieu runs only when chk_bill_td is unchecked and the name box is
                // blank.
                if (ten_ctu.Text.ToString().Trim() == "")
                {
                    bang.P_DON(ref dtb, "so_hieu");
                }
            }

            if (b_so_id_ctu == "0")
            {
                if (dtb.Rows.Count == 0 | dtb.Rows.Count == 1)
                {
                    ctu_moi();
                }
            }
        }
    


        /// <summary>
        /// Imports partner bills from Sheet1 of a chosen Excel file and sends them as XML to
        /// CPN_BILL_DTAC_NH_EXCEL. An empty path from a cancelled dialog ends the method.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            #region
            string p = string.Empty;
            DataTable dt1 = new DataTable();
            dt1.TableName = "bill";
            OpenFileDialog folderBrowserDialog1 = new OpenFileDialog();
            folderBrowserDialog1.Filter = "XLS files (*.xls)|*.xls| (*.xlsx) |*.xlsx";
            folderBrowserDialog1.Title = "Select a Excel file";

            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                p = folderBrowserDialog1.FileName;
            if (p == string.Empty)
            {
                return;
            }
            else
            {

                try
                {

                    System.Data.OleDb.OleDbConnection C = new System.Data.OleDb.OleDbConnection();

                    // Any path containing "xlsx" uses the ACE provider and the rest use Jet.
                    // HDR=NO keeps the header line as the first data row, and IMEX=1 with
                    // ImportMixedTypes=Text reads mixed columns as text.
                    if (p.Contains("xlsx"))
                    {
                        C.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + p + ";Extended Properties=\"Excel 12.0;IMEX=1;HDR=NO;ImportMixedTypes=Text\";";
                    }
                    else
                    {
                        C.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + p + ";Extended Properties=\"Excel 8.0;IMEX=1;HDR=NO;ImportMixedTypes=Text\";";
                    }

                    System.Data.OleDb.OleDbDataAdapter a = new System.Data.OleDb.OleDbDataAdapter("select * from  [Sheet1$]",
                        C);


                    a.Fill(dt1);


                    // The first three columns are renamed from the text in the first row. For each
                    // later index the column at position 4 is removed, and any failure of that
                    // removal is ignored.
                    for (int i = 0; i < dt1.Columns.Count; i++)
                    {
                        if (i < 3)
                        {
                            dt1.Columns[i].ColumnName = dt1.Rows[0][i].ToString();
                        }

                        try
                        {
                            if (i > 2)
                                dt1.Columns.RemoveAt(4);
                        }
                        catch
                        {

                        }


                    }
                    // The header row is deleted and AcceptChanges makes the deletion final, so it
                    // is neither counted nor sent.
                    dt1.Rows[0].Delete();
                    dt1.AcceptChanges();
                    bang.P_DON(ref dt1, "so_bill");


                    System.Data.DataColumnCollection cl_col2 = dt1.Columns;

                    // A missing cuoc column is added so that every row has a charge to normalise.
                    if (cl_col2.Contains("cuoc"))
                    {
                    }
                    else
                    {
                        dt1.Columns.Add("cuoc");

                    }

                    for (int k = 0; k < dt1.Rows.Count; k++)
                    {

                        // A blank charge becomes "0". Then commas and dots are stripped and the
                        // value is parsed as an int, so "1.250.000" becomes 1250000.
                        if (dt1.Rows[k]["cuoc"].ToString().Trim() == "")
                        {
                            dt1.Rows[k]["cuoc"] = "0";
                        }
                        dt1.Rows[k]["cuoc"] = dt1.Rows[k]["cuoc"].ToString().Trim().Replace(",", "").Replace(".", "");
                        try
                        {
                            dt1.Rows[k]["cuoc"] = int.Parse(dt1.Rows[k]["cuoc"].ToString());
                        }
                        catch
                        {
                            // The reported row is the zero-based index after the header row was
                            // removed. Nothing is sent to the server when any charge fails to
                            // parse.
                            MessageBox.Show("lỗi cước dòng: " + k.ToString());
                            return;
                        }
                    }



                    String b_xml = bang.bang_xml(dt1);

                    dbsql.P_GOIHAM(b_xml, "CPN_BILL_DTAC_NH_EXCEL");
                    MessageBox.Show("Cap nhat bill doi tac thanh cong");


                }
                catch (Exception exx)
                {
                    MessageBox.Show(exx.Message);
                }

            }
            #endregion
        }

        private void so_hieu_TextChanged(object sender, EventArgs e)
        {
        }

        private void tong_cuoc_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Saves a new date and name for the chosen list. The code treats 30000101 from CNG_SO as a
        /// failed date and returns focus to ngay_nh.
        /// </summary>
        private void btn_ngay_bke_Click(object sender, EventArgs e)
        {
            int L_ngay = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);

            if(L_ngay == 30000101)
            {
                MessageBox.Show("loi:ngay nhap bang ke:loi");
                ngay_nh.Focus();
            }
            else
            {
                if (b_so_id_ctu == "0")
                {
                    MessageBox.Show("loi:chua chon bang ke:loi");
                }
                else
                {
                    // The update runs only for a chosen list outside supplementary mode. In
                    // supplementary mode the method returns without a message.
                    if (b_so_id_ctu != "0" && b_so_id_sdbs == "0")
                    {

                        Object[] parram = new Object[]{
                        b_so_id_ctu,
                        L_ngay,
                        ten_ctu.Text
                        };
                        try
                        {


                            // Parameters go in this order: list id, numeric date, list name. No
                            // message is shown on success.
                            Cthuvien.dbsql.P_GOIHAM(parram, "CPN_BKE_NGAY_SUA");



                        }
                        catch (Exception exx)
                        {
                            MessageBox.Show(exx.Message);
                        }
                    }
                    else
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
        /// b_enter is saved, cleared while ktra_dthu runs, and restored afterwards. Handlers that
        /// check it therefore see false during the check.
        /// </summary>
        private void gr_lke_BeforeCellDeactivate(object sender, System.ComponentModel.CancelEventArgs e)
        {
            bool l_enter = b_enter;
            b_enter = false;
            string cot = this.gr_lke.ActiveCell.Column.Key;

            // The check runs only in VND. Leaving either dthu or dthu_qd validates the dthu
            // column.
            if (cot == "dthu" & ma_nt.Text == "VND")
            {


                ktra_dthu(gr_lke, "dthu");

            }
            if (cot == "dthu_qd" & ma_nt.Text == "VND")
            {
                ktra_dthu(gr_lke, "dthu");
            }
            b_enter = l_enter;
        }

        /// <summary>
        /// Exports the current list to Excel. Unit 620 reads the data through P_CTU_CT_EXCEL and
        /// every other unit through P_CTU_CT.
        /// </summary>
        private void btn_excel_Click(object sender, EventArgs e)
        {
            #region
            Cthuvien.se.se_nsd L_se = Cthuvien.se.Fse_KTRA();
            
            DataSet ds = new DataSet();
            DataTable dt_add = new DataTable();
            DataTable dt_add_hide = new DataTable();
            dt_add.TableName = "BK";
            dt_add_hide.TableName = "CH";
            DataSet ds_excel = new DataSet();
            if (L_se.ma_dvi == "620")
            {
                ds_excel = P_CTU_CT_EXCEL(b_so_id_ctu, "0");
            }
            else
            {
                ds_excel = P_CTU_CT(b_so_id_ctu, "0");
            }

            
            DataTable dt = ds_excel.Tables[0];
            try
            {
                // The kieu_000 permission sets the form field b_kieu_cty to "000". The field is
                // never reset here, so later exports from the form take the plain path too.
                if(Cthuvien.lenh.FQL_KTRA("kieu_000")== "C")
                {
                    b_kieu_cty = "000";
                }
            }
            catch(Exception)
            {

            }


            // These units, and the "000" type, get a plain dump of Tables[0] and skip the
            // template.
            if (L_se.ma_dvi == "640" 
                || L_se.ma_dvi == "350" 
                || L_se.ma_dvi == "351"
                || L_se.ma_dvi == "400" 
                || L_se.ma_dvi == "401" 
                || L_se.ma_dvi == "460" 
                || L_se.ma_dvi == "200"
                || b_kieu_cty == "000")
            {
                Cthuvien.bang.Excel_FromDataTable(dt);
                return;
            }
            else
            {
                dt_add = dt.Copy();
                dt_add.TableName = "BK";
                // CH is a one-row header table. It holds time plus date, the list name, six
                // characters of the list id and the same characters wrapped in asterisks as the
                // barcode text.
                dt_add_hide.Columns.Add("ngay_ht", typeof(System.String));
                dt_add_hide.Columns.Add("ten_bke", typeof(System.String));
                dt_add_hide.Columns.Add("so_bke", typeof(System.String));
                dt_add_hide.Columns.Add("barcode", typeof(System.String));
                dt_add_hide.Rows.Add();

                dt_add_hide.Rows[0]["ngay_ht"] = gio_nh.Text.ToString() + " " + ngay_nh.Text;
                dt_add_hide.Rows[0]["ten_bke"] = ten_ctu.Text;
                // Substring(8, 6) takes characters 8 to 13, so b_so_id_ctu must be at least 14
                // characters long or the export throws.
                dt_add_hide.Rows[0]["so_bke"] = b_so_id_ctu.ToString().Substring(8, 6);
                dt_add_hide.Rows[0]["barcode"] = "*" + b_so_id_ctu.ToString().Substring(8, 6) + "*";
                ds.Tables.Add(dt_add);
                ds.Tables.Add(dt_add_hide);

                String fileGOC = "";
                // The template name defaults to BKE_CT, with separate templates for units 360, 620
                // and 650.
                string b_maubc = "BKE_CT";

                if (L_se.ma_dvi == "360")
                {
                    b_maubc = "BKE_CT_360";

                }

                if (L_se.ma_dvi == "620")
                {
                    b_maubc = "BKE_CT_620";

                }

                if(L_se.ma_dvi == "650")
                {
                    b_maubc = "BKE_CT_650";
                }

                
                try
                {
                    float l_hang = 0;
                    float l_nguyen = 0;


                    // Unit 650 renders through bang_to_excel, which returns the output path by
                    // ref. The file is then opened, and a failure to open it is ignored.
                    if (L_se.ma_dvi == "650")
                    {
                        String g_duongdan = "";
                        try
                        {
                            l_hang = 0;
                            l_nguyen = 0;
                        }
                        catch
                        {

                        }

                        Cthuvien.bang.bang_to_excel(ds, b_maubc, ref g_duongdan);
                        try
                        {
                            System.Diagnostics.Process.Start(g_duongdan);
                        }
                        catch (Exception)
                        {
                        }
                        finally
                        {

                        }

                        return;

                    }

                    // Every other unit fills the .xml template through c_excelmau.InputExcel into
                    // the output/ folder, passing the session server name and zero values for the
                    // remaining numbers.
                    c_excelmau.InputExcel(ds, b_maubc + ".xml", "output/", ref fileGOC, L_se.ten_sv, l_hang, l_nguyen,0,0);
                }
                catch (Exception em)
                {
                    MessageBox.Show(em.Message);
                }

            }
            #endregion
        }

        /// <summary>
        /// Deletes the ticked bills after a Yes confirmation. dt_H holds the chosen rows and
        /// dt_tong the whole grid, which is rebound once every chosen row has been handled.
        /// </summary>
        private void btn_xoa_bill_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Lưu ý: Xóa bưu phẩm được chọn", "Xóa bưu phẩm", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {

                try
                {
                    DataTable dt_H = grid2.Fdt_CTRUC_BANG(gr_lke);
                    grid2.P_THEM_CHON(ref dt_H, gr_lke);
                    DataTable dt_tong = grid2.Fdt_GRID_BANG(gr_lke);
                    for (int i = 0; i < dt_H.Rows.Count; i++)
                    {
                        try
                        {
                            String b_id = dt_H.Rows[i]["so_id"].ToString();
                            // An empty so_id marks a row not yet saved. Only the grid's active row
                            // is removed, with b_xoa_dong set to "C" during the delete, and the
                            // method returns there, so later chosen rows are not handled and the
                            // grid is not rebuilt.
                            if (b_id == "")
                            {                               
                                b_xoa_dong = "C";
                                gr_lke.ActiveRow.Delete();
                                b_xoa_dong = "K";
                                return;
                            }

                            Object[] ord = new Object[] { b_id };
                            try
                            {
                                // Each saved bill is deleted on the server by id before it is
                                // dropped from dt_tong. A server error shows a message and returns
                                // before the grid is rebound.
                                Cthuvien.dbsql.P_GOIHAM(ord, "CPN_BILL_XOA");
                                try
                                {
                                    Cthuvien.bang.P_BO_HANG(ref dt_tong, "so_id", b_id);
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

                            catch (System.Exception ex)
                            {
                                MessageBox.Show("loi: " + ex.Message);
                                return;
                            }

                        }
                        catch (Exception)
                        {
                        }
                        
                    }
                    Cthuvien.bang.bang_ultra(ref ultraDataSource1, dt_tong);
                    gr_lke.DataSource = ultraDataSource1;
                    MessageBox.Show("Xóa bưu phẩm thành công");
                }
                
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }

            }
            else { }


        }

        private void tn_qt_TextChanged(object sender, EventArgs e)
        {
            // A change to the domestic/international text reruns CT_QT.
            CT_QT();
        }

        private void btnchon_Click(object sender, EventArgs e)
        {
            b_xoa_dong = "C";
            gr_lke.ActiveRow.Delete();
        }

        /// <summary>
        /// Checks the so_bill values from Sheet1 of a chosen Excel file against the server. The
        /// header row supplies column names here because HDR is not turned off.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            #region
            Cthuvien.se.se_nsd L_SE = Cthuvien.se.Fse_KTRA();

            string p = string.Empty;
            DataTable dt1 = new DataTable();
            OpenFileDialog folderBrowserDialog1 = new OpenFileDialog();
            folderBrowserDialog1.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx";
            folderBrowserDialog1.Title = "Select a Excel file";

            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                p = folderBrowserDialog1.FileName;
            if (p == string.Empty)
            {
                return;
            }
            else
            {
                try
                {

                    System.Data.OleDb.OleDbConnection c = new System.Data.OleDb.OleDbConnection();

                    if (p.Contains("xlsx"))
                    {
                        c.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + p + ";Extended Properties=\"Excel 12.0;IMEX=1\";";
                    }
                    else
                    {
                        c.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + p + ";Extended Properties=\"Excel 8.0;IMEX=1\";";
                    }



                    System.Data.OleDb.OleDbDataAdapter a = new System.Data.OleDb.OleDbDataAdapter();
                    a = new System.Data.OleDb.OleDbDataAdapter("select * from  [Sheet1$]",
                        c);


                    a.Fill(dt1);

                    bang.P_DON(ref dt1, "so_bill");
                    dt1.TableName = "bp";


                    String b_xml = bang.bang_xml(dt1);

                    // CPN_BP_EXCEL_PT returns one row per bill with a ktra flag.
                    DataTable dt_k = dbsql.Fdt_LKE(b_xml, "CPN_BP_EXCEL_PT");


                    DataTable dt_k1 = dt1.Copy();
                    DataTable dt_k2 = dt1.Copy();

                    int xemt = 0;

                    // Bills flagged "1" are removed from dt_k2 and all others from dt_k1. dt_k1
                    // therefore becomes the used list and dt_k2 the unused one, and a bill missing
                    // from dt_k stays in both.
                    for(int i = 0; i <dt_k.Rows.Count; i++)
                    {
                        if (dt_k.Rows[i]["ktra"].ToString() == "1")
                        {
                            bang.P_BO_HANG(ref dt_k2, "so_bill", dt_k.Rows[i]["so_bill"].ToString());
                        }
                        else {
                            bang.P_BO_HANG(ref dt_k1, "so_bill", dt_k.Rows[i]["so_bill"].ToString());
                        }

                    }




                    bang.P_THEM_COL(ref dt_k1, "tinh_trang", "Đã sử dụng");



                    MessageBox.Show("Xuất Excel danh sách bill đã sử dụng");

                    Excel_FromDataTable(dt_k1);

                    MessageBox.Show("Xuất Excel danh sách bill chưa sử dụng");
                    Excel_FromDataTable(dt_k2);

                    MessageBox.Show("Phân tích excel thành công!");
                }
                catch (Exception)
                {
                }

            }
            #endregion
        }
        /// <summary>
        /// Writes a DataTable into a new Excel workbook through Interop, then shows it. Column
        /// names go in row 1 and each data row r in row r + 1, because Excel cells start at 1.
        /// </summary>
        private void Excel_FromDataTable(DataTable dt)
        {
            int so = dt.Rows.Count;
            double l_phantram = 0.00;
            int i = 0;
            var app = new Microsoft.Office.Interop.Excel.Application();
            var wb = app.Application.Workbooks.Add(true);
            int b_colume = 0;
            foreach (DataColumn dc in dt.Columns)
            {
                b_colume = b_colume + 1;
                app.Cells[1, b_colume] = dc.ColumnName;

            }
            int b_row = 0;
            foreach (DataRow dr in dt.Rows)
            {
                i = i + 1;
                b_row = b_row + 1;
                b_colume = 0;
                foreach (DataColumn dc in dt.Columns)
                {
                    b_colume = b_colume + 1;
                    app.Cells[b_row + 1, b_colume] = dr[dc.ColumnName];
                }

                double l_pt = i * 100 / so;
                l_phantram = Math.Floor(l_pt);
            }
            var c = System.Reflection.Missing.Value;
            app.Visible = true;
            var xlApp = (Microsoft.Office.Interop.Excel.Worksheet)app.ActiveSheet;
            xlApp.Activate();

        }

        /// <summary>
        /// Starts a new list and runs nhap_file with both file flags set. b_file_bstt goes back to
        /// 0 right after, while b_nhap_file stays 1 until btn_bstt_Click succeeds.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            ctu_moi();
            b_nhap_file = 1;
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
            try
            {
                var ds = dr_kh.SelectedRow.Cells["ma"].Value.ToString();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sends the grid rows to CPN_BSTT_KVIET_1 as XML in a table named bp. Every row gets
        /// tinh_gui as its current unit and kluong_qd without commas.
        /// </summary>
        private void btn_bstt_Click(object sender, EventArgs e)
        {
            
                DataTable dt_ds = grid2.Fdt_GRID_BANG(gr_lke);
                dt_ds.TableName = "bp";

            for (int i = 0; i < dt_ds.Rows.Count; i++)
            {
                dt_ds.Rows[i]["kluong_qd"]  = dt_ds.Rows[i]["kluong_qd"].ToString().Replace(",", "");
                dt_ds.Rows[i]["ma_dvi_htai"] = tinh_gui.Text;
                // A ma_tinh of three or four characters stops the send at the first such row,
                // which is reported with a 1-based number.
                if (dt_ds.Rows[i]["ma_tinh"].ToString().Length == 3 || dt_ds.Rows[i]["ma_tinh"].ToString().Length == 4)
                {
                    MessageBox.Show("loi:sai ma tinh dòng " + (i+1).ToString()+ ":loi");
                    return;
                }
             
            }

            // The column calralix_xa is renamed to xa before serialising.
            bang.P_DOI_TENCOL(ref dt_ds, "calralix_xa", "xa");
            String b_xml = bang.bang_xml(dt_ds);
                Object[] parram = new Object[]{
                        b_xml
                    };
                try
                {
                    Cthuvien.dbsql.P_GOIHAM(parram, "CPN_BSTT_KVIET_1");
                    // b_nhap_file is reset only after the server call succeeds.
                    b_nhap_file = 0;
                   
                    System.Windows.Forms.MessageBox.Show("BSTT thành công");


                }
                catch (Exception exx)
                {
                    System.Windows.Forms.MessageBox.Show("loi:" + exx.Message + ":loi");
                }
        }

        private void so_hieu_KeyPress(object sender, KeyPressEventArgs e)
        {
            // While b_so_hieu_enter is "-1", keystrokes in so_hieu are discarded and focus stays
            // there.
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

        private void dien_thoai_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(dien_thoai, gr_lke);
        }

        private void ten_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(ten, gr_lke);
        }

        private void qh_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(qh, gr_lke);
        }

        private void xp_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(xp, gr_lke);
        }

        /// <summary>
        /// Disposes the designer components before the base form.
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
