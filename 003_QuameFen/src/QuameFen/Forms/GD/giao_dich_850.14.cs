/*
 * Handles bill entry on the transaction grid gr_lke of giao_dich_850. It loads an existing bill
 * and its document by bill number: Enter in so_hieu calls BILL_CT, which calls KTRA_BILL_SDBS,
 * which reads three result sets through P_CTU_CT. It also imports a sheet of bills in nhap_file,
 * computing the main charge, surcharge, VAT and revenue for each row; uploads partner bill charges
 * from Excel in button1_Click; and opens a template workbook in btn_mau_Click. These paths share
 * the form fields b_so_id_sdbs, b_so_id_ctu and b_so_hieu_enter, the grid source ultraDataSource1
 * and the session tables in se (ket_qua, dv_gt, b_dt_ma_kh, b_dt_tinh). CT_TREO sets the column
 * checkboxes from trang_thai and b_so_id_sdbs, then passes each one to chon_cot so the grid
 * follows them.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Diagnostics;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Cthuvien;

namespace QuameFen.Forms.GD
{
    // Members that the designer and the other pieces of giao_dich_850 call and that no piece of it holds;
    // taken over from the sibling forms (giao_dich_300.7.cs, giao_dich_300.9.cs, giao_dich_300_moi.10.2.cs, giao_dich_300_moi.12.cs, giao_dich_ad.14.2.cs, giao_dich_300_moi.cs.cs, giao_dich_900.12.cs), whose grids and controls are the same.
    public partial class giao_dich_850 : fnhap
    {
        /// <summary>
        /// Sets the column checkboxes from the state of the bill, then applies them to gr_lke. In
        /// the held state ("Treo") every listed box is cleared and the vat cell is disabled.
        /// Otherwise the boxes are checked and the cuoc_bs, dthu and ma_nt boxes are enabled, but
        /// only when b_so_id_sdbs is "0". The closing chon_cot calls run in both cases.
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
                // In the held state the vat column is disabled here; nothing in this method turns
                // it back on for the other states.
                gr_lke.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.Disabled;
            }
            else
            {
                // b_so_id_sdbs is "0" for a new entry: nhap_file sets it so for a plain import,
                // and BILL_CT replaces it with the so_id of a bill found in the database. So the
                // boxes are reset to checked only when no stored bill is being edited, and an
                // edited bill keeps whatever states the boxes already had.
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
            // chon_cot also receives tinh and kluong, which this method never sets, so those
            // columns follow whatever state their boxes already hold; vung_sau is set above but is
            // not passed here.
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
        /// Fills a DataSet with three tables, in a fixed order, from three stored lists called with
        /// the same document id and bill id. KTRA_BILL_SDBS relies on that order: Tables[0] holds
        /// the bill rows, Tables[1] the set copied into se.ket_qua and Tables[2] the set copied
        /// into se.dv_gt.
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

        private void btn_mau_Click(object sender, EventArgs e)
        {
            // The session user from se.Fse_KTRA supplies only its ma_dvi here; the other branch
            // test uses the form field b_kieu_cty.
            var oDvi = se.Fse_KTRA();
            string link_excel = "";
            // The first matching condition wins: b_kieu_cty "740" takes priority over any branch
            // code, then the branch lists are tried in order, and a code found in no list gets
            // file_mau.xls. For example, ma_dvi "431" matches the list that yields
            // file_mau_300.xlsx before any later test is reached.
            if (b_kieu_cty == "740")
            {
                // The @ before Application is a verbatim-identifier prefix and changes nothing;
                // the @ on the literal keeps its backslashes as written, so every template path is
                // the bc folder under the program's startup folder.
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
            
            
            // The outer finally is empty, so an exception rethrown from the fallback below leaves
            // this click handler unhandled.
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

                            // The fourteen Type.Missing values fill every optional argument after
                            // the file name, so Excel opens the workbook with its default
                            // settings.
                            wBook = oExcel.Workbooks.Open(link_excel, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

                            // The instance starts hidden, so it is made visible and its
                            // application and active windows are maximized for the user.
                            oExcel.Visible = true;
                            // Zoom and window state are set through ActiveWindow, which exists
                            // only after the Open call above has returned a workbook.
                            oExcel.ActiveWindow.Zoom = 100;
                            oExcel.ActiveWindow.WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlMaximized;
                            oExcel.WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlMaximized;
                        }
                        catch (Exception)
                        {
                            // The bare throw keeps the original stack trace, and the outer finally
                            // still runs the garbage collection before the exception moves on.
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
        /// Uploads partner bill charges from the first sheet of a chosen workbook. The heading row
        /// is read as data, renamed onto the columns and then deleted. The cuoc column is
        /// normalised to whole numbers. The table is then sent as XML to CPN_BILL_DTAC_NH_EXCEL.
        /// Any exception in this process appears in a message box and nothing is saved.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            string filePath = string.Empty;
            DataTable dt_filename = new DataTable();
            dt_filename.TableName = "bill";
            OpenFileDialog open = new OpenFileDialog();
            // The filter offers two entries, .xls and .xlsx, and the dialog shows only one of them
            // at a time.
            open.Filter = "XLS files (*.xls)|*.xls| (*.xlsx) |*.xlsx";
            open.Title = "Select a Excel file";
            if (open.ShowDialog() == DialogResult.OK)
                filePath = open.FileName;

            // A cancelled dialog leaves filePath empty, so the method returns before any
            // connection is made.
            if (filePath == string.Empty) { return; }
            try
            {
                System.Data.OleDb.OleDbConnection MyConnection;

                MyConnection = new System.Data.OleDb.OleDbConnection();

                // The test looks for "xlsx" anywhere in the full path: such paths use the ACE 12.0
                // provider, and all others use Jet 4.0. HDR=NO keeps the heading row as ordinary
                // data, and IMEX=1 with ImportMixedTypes=Text reads mixed columns as text, so bill
                // numbers with letters are not lost.
                if (filePath.Contains("xlsx"))
                {
                    MyConnection.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + filePath + ";Extended Properties=\"Excel 12.0;IMEX=1;HDR=NO;ImportMixedTypes=Text\";";
                }
                else
                {
                    MyConnection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + filePath + ";Extended Properties=\"Excel 8.0;IMEX=1;HDR=NO;ImportMixedTypes=Text\";";
                }

                // The query always reads the sheet named Sheet1. With HDR=NO the provider names
                // the columns F1, F2 and so on, which is why the names are taken from row 0 below.
                System.Data.OleDb.OleDbDataAdapter MyCommand = new System.Data.OleDb.OleDbDataAdapter("select * from  [Sheet1$]", MyConnection);
                MyCommand.Fill(dt_filename);
                for (int i = 0; i < dt_filename.Columns.Count; i++)
                {
                    // Only the first three columns get their names from the heading row. So a cuoc
                    // heading counts for the test below only if it is among the first three
                    // headings; otherwise a new empty cuoc column is added.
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
                // Delete only marks the heading row, and AcceptChanges then removes it, so row 0
                // afterwards is the first bill.
                dt_filename.Rows[0].Delete();
                dt_filename.AcceptChanges();
                Cthuvien.bang.P_DON(ref dt_filename, "so_bill");
                DataColumnCollection _col = dt_filename.Columns;
                if (_col.Contains("cuoc"))
                {
                }
                else
                {
                    dt_filename.Columns.Add("cuoc");
                }
                // A blank cuoc becomes "0". Commas and periods are then stripped, so "1,200" and
                // "1.200" both become "1200", and the result is parsed as an int. A value that
                // still fails to parse shows its zero-based row index, counted after the heading
                // row was removed, and the whole upload stops before anything is sent.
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
                // bang.bang_xml serialises the table, which the code named "bill", and P_GOIHAM
                // passes that XML to the stored procedure; the success message shows only if that
                // call returns without an exception.
                string s_bill = Cthuvien.bang.bang_xml(dt_filename);
                Cthuvien.dbsql.P_GOIHAM(s_bill, "CPN_BILL_DTAC_NH_EXCEL");
                MessageBox.Show("Cap nhat bill doi tac thanh cong");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void chk_dtac_CheckedChanged(object sender, EventArgs e)
        {
            // ma_bcuoc is shown only while chk_dtac is checked.
            if (chk_dtac.Checked)
                ma_bcuoc.Visible = true;
            else
                ma_bcuoc.Visible = false;
                
        }

        private void giao_dich_Resize(object sender, EventArgs e)
        {
            
            int aa;
            aa = this.Height;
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
        /// Imports bills from a sheet into gr_lke as a new document. It reads the named columns,
        /// renames and adds columns, and sends the table to CPN_GD_BP_PTICH_DCHI_300 for address
        /// analysis. It then checks and prices each row when trang_thai is "Hoàn thành" and zeroes
        /// the charges for any other state. Finally it binds the result to the grid. Any check that
        /// fails shows a message and returns before the grid is changed.
        /// </summary>
        private void nhap_file()
        {
            // b_so_id_ctu "0" marks the imported rows as a new document. b_so_id_sdbs becomes "1"
            // only for a b_file_bstt import, which makes the P_DON and CPN_BSTT_EXCEL_NH_300_2
            // steps below run.
            b_so_id_ctu = "0";

            // loai_ex becomes "C" for units 180 to 185. For them a non-zero doanh_thu value in the
            // analysed table later overrides the computed revenue, and the doanh_thu column is
            // dropped before binding.
            string loai_ex = "K";
            // k_bill stays "K" only for an xlsx file opened by unit 210, the one connection string
            // with HDR=NO. Only then are the headings copied from row 0 and that row removed. The
            // other strings leave HDR at its default, so the provider takes the headings from the
            // sheet.
            string k_bill = "K"; //bo bill
            if (b_file_bstt == 1)
            {
                b_so_id_sdbs = "1";
            }
            else b_so_id_sdbs = "0";
            se.se_nsd nsd_f = se.Fse_KTRA();
            if (nsd_f.ma_dvi == "180" || nsd_f.ma_dvi == "181"
                || nsd_f.ma_dvi == "182" || nsd_f.ma_dvi == "183" || nsd_f.ma_dvi == "184"
                || nsd_f.ma_dvi == "185")
            {
                loai_ex = "C";
            }
            string path = string.Empty;
            DataTable tbl = new DataTable();
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx";
            ofd.Title = "Select a Excel file";

            if (ofd.ShowDialog() == DialogResult.OK)
                path = ofd.FileName;

            if (path == string.Empty)
                return;
            try
            {
                            OleDbConnection conn = new OleDbConnection();

                if (path.Contains("xlsx") & nsd_f.ma_dvi=="210")
                {
                    conn.ConnectionString= @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + path + ";Extended Properties=\"Excel 12.0;IMEX=1;HDR=NO;TypeGuessRows=100;ImportMixedTypes=Text\";";
                }
                else if (path.Contains("xlsx"))
                {
                    conn.ConnectionString = @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + path + ";Extended Properties=\"Excel 12.0;IMEX=1;TypeGuessRows=100;ImportMixedTypes=Text\";";
                    k_bill = "C";
                }
                else
                {
                    conn.ConnectionString = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + path + ";Extended Properties=\"Excel 8.0;IMEX=1;TypeGuessRows=100;ImportMixedTypes=Text\";";
                    k_bill = "C";
                }
                OleDbDataAdapter oleda = new OleDbDataAdapter();
                // Selects the named columns from Sheet1 and renames ten_nn to ten_kh, so the rest
                // of the method works with ten_kh.
                oleda = new OleDbDataAdapter("select stt, so_bill, bill_dtac,loai_bp, ma_kh, phong, dien_thoai, ten_nn as ten_kh, dchi, huyen, kluong, dv, cod, ghi_chu,pt_tt, kluong_qd,ng_nhan, ng_phat, khai_gia from  [Sheet1$]", conn);
                oleda.Fill(tbl);
                // The clone has no rows yet, so each column type can be changed to string.
                // ImportRow then converts every value to text, which lets later code write values
                // such as "xoa", "0" or "C" into any column.
                DataTable tbl1 = tbl.Clone();
                for (int i = 0; i < tbl1.Columns.Count; i++)
                {
                    tbl1.Columns[i].DataType = typeof(string);
                }
                foreach (DataRow dr1 in tbl.Rows)
                {
                    tbl1.ImportRow(dr1);
                }

                if (k_bill == "K")
                {
                    for (int i = 0; i < tbl1.Columns.Count; i++)
                    {
                        tbl1.Columns[i].ColumnName = tbl1.Rows[0][i].ToString();
                    }
                    tbl1.Rows.RemoveAt(0);
                }
                if (b_file_bstt == 1)
                {
                    bang.P_DON(ref tbl1, "so_bill");
                }
                // For units 150, 330, 360 and 850 a non-blank phone number is put in front of the
                // address with "***" between them. For example, dien_thoai "0901" and dchi "12 A"
                // give "0901***12 A".
                if (nsd_f.ma_dvi == "150"
                    || nsd_f.ma_dvi == "330" || nsd_f.ma_dvi == "360" || nsd_f.ma_dvi == "850")
                {
                    for (int i = 0; i < tbl1.Rows.Count; i++)
                    {
                        if (tbl1.Rows[i]["dien_thoai"].ToString().Trim() != "")
                            tbl1.Rows[i]["dchi"] = tbl1.Rows[i]["dien_thoai"].ToString().Trim() + "***" + tbl1.Rows[i]["dchi"].ToString().Trim();
                    }
                }
                bang.P_BO_COT(ref tbl1, "stt,so_bill,bill_dtac,loai_bp,ma_kh,phong,dien_thoai,ten_kh,dchi,huyen,kluong,dv,cod,ghi_chu,pt_tt,kluong_qd,ng_nhan,ng_phat,khai_gia", 1);
                    // The sheet's ghi_chu column becomes cuoc_chinh, and the dv and so_bill
                    // columns become vung_sau and so_hieu. A failure of the last two renames is
                    // ignored, and an empty ghi_chu column is added again further down.
                    bang.P_DOI_TENCOL(ref tbl1, "ghi_chu", "cuoc_chinh");
                try
                {
                    bang.P_DOI_TENCOL(ref tbl1, "dv", "vung_sau");
                    bang.P_DOI_TENCOL(ref tbl1, "so_bill", "so_hieu");
                }
                catch { }
               

                if (trang_thai.Text == "Hoàn thành" & b_file_bstt == 0)
                {
                    bang.P_DON(ref tbl1, "ma_kh");
                }
   
                // A row with both ma_kh and so_hieu blank gets ma_kh "xoa", the value then passed
                // to P_BO_HANG; the other rows get an upper-case customer code. pt_tt is trimmed
                // and upper-cased so that the later P, T or C check also accepts "p " or "t".
                for (int i = 0; i < tbl1.Rows.Count; i++)
                {
                    if (tbl1.Rows[i]["ma_kh"].ToString().Trim() == "" & tbl1.Rows[i]["so_hieu"].ToString().Trim() == "")
                    {
                        tbl1.Rows[i]["ma_kh"] = "xoa";
                    }
                    else
                    {
                        tbl1.Rows[i]["ma_kh"] = tbl1.Rows[i]["ma_kh"].ToString().ToUpper();
                    }
                    tbl1.Rows[i]["pt_tt"] = tbl1.Rows[i]["pt_tt"].ToString().Trim().ToUpper();
                }
                bang.P_BO_HANG(ref tbl1, "ma_kh", "xoa");
                // Adds the computed and bookkeeping columns, all of them string typed. Adding
                // cuoc_phat is wrapped because DataColumnCollection.Add throws if a column of that
                // name already exists.
                tbl1.Columns.Add("cot_1");
                tbl1.Columns.Add("cuoc_bs");
                tbl1.Columns.Add("p_phi");
                tbl1.Columns.Add("tong_cuoc", typeof(string));
                tbl1.Columns.Add("vat");
                tbl1.Columns.Add("dthu");
                tbl1.Columns.Add("ghi_chu");
                tbl1.Columns.Add("ch_ct");
                tbl1.Columns.Add("so_id");
                tbl1.Columns.Add("ma_dvi");
                tbl1.Columns.Add("ma_dvi_htai");
                tbl1.Columns.Add("ten_ctu");
                tbl1.Columns.Add("so_id_ctu");
                tbl1.Columns.Add("ngay_ht");
                tbl1.Columns.Add("nsd");
                tbl1.Columns.Add("bang_cuoc");
                try { 
                    tbl1.Columns.Add("cuoc_phat");
                } catch { }
                tbl1.Columns.Add("cuoc_phat_bs");
                tbl1.Columns.Add("c_k");
                tbl1.Columns.Add("ma_tinh");
                tbl1.Columns.Add("dthu_qd");
                tbl1.Columns.Add("cuoc_hx");
                tbl1.Columns.Add("knoi");
                tbl1.Columns.Add("so_cod");
                tbl1.Columns.Add("tien_hd");
                tbl1.Columns.Add("so_hd");
                tbl1.Columns.Add("cuoc_cod");
                tbl1.Columns.Add("cuoc_ct");
                tbl1.Columns.Add("cuoc_cod_dtac");
                tbl1.Columns.Add("cuoc_ct_dtac");
                tbl1.Columns.Add("cuoc_kgia");
                bang.P_DOI_VTRI(ref tbl1, "cuoc_bs", "pt_tt");
                bang.P_DOI_VTRI(ref tbl1, "p_phi", "kluong_qd");
                bang.P_DOI_VTRI(ref tbl1, "tong_cuoc", "ng_nhan");
                bang.P_DOI_VTRI(ref tbl1, "vat", "ng_phat");
                bang.P_DOI_VTRI(ref tbl1, "dthu", "khai_gia");
                bang.P_DOI_VTRI(ref tbl1, "ghi_chu", "cot_1");
                bang.P_BO_COT(ref tbl1, "cot_1");
// The table must be named "bill" before bang_xml_full serialises it. Its result from
// CPN_GD_BP_PTICH_DCHI_300 replaces tbl1 and is also kept as tin0, where each row's rates are
// later found by stt.
tbl1.TableName = "bill";
                string mang = bang.bang_xml_full(tbl1);
                DataTable tin0 = dbsql.Fdt_LKE(mang, "CPN_GD_BP_PTICH_DCHI_300");
                tbl1 = tin0;
                // For a b_file_bstt import the analysed table goes through CPN_BSTT_EXCEL_NH_300_2
                // as well. After that tbl1 no longer matches tin0 row by row, so the later lookups
                // find rows by stt and not by position.
                if (b_file_bstt == 1)
                {
                    string mang1 = bang.bang_xml(tbl1);
                    DataTable tin1 = dbsql.Fdt_LKE(mang1, "CPN_BSTT_EXCEL_NH_300_2");
                    tbl1 = tin1;
                }
                // When the state is "Hoàn thành", the length of the first row's tinh sets the kind
                // that every other row must match. If the first length is 3, any row of length 2
                // is refused; if it is 2, any row of another length is refused. For example,
                // lengths 3, 3, 2 stop the import with the zero-based index 2. A length-2 tinh
                // sets b_tinh_13 to "C", and the same length test gives tn_qt "QT" in
                // KTRA_BILL_SDBS.
                string b_tinh_13 = "K";
                int b_tinh_can = 0;
                int b_tinh_cu = 0;
                if (trang_thai.Text == "Hoàn thành")
                {
                    for (int i = 0; i < tbl1.Rows.Count; i++)
                    {
                        if (i == 0)
                        {
                            b_tinh_can = tbl1.Rows[i]["tinh"].ToString().Length;
                        }
                        b_tinh_cu = tbl1.Rows[i]["tinh"].ToString().Length;
                        if (b_tinh_can == 3 & b_tinh_cu == 2)
                        {
                            MessageBox.Show("Lỗi nơi đến dòng " + i.ToString());
                            return;
                        }
                        if (b_tinh_can == 2 & b_tinh_cu != 2)
                        {
                            MessageBox.Show("Lỗi nơi đến dòng " + i.ToString());
                            return;
                        }
                        if (b_tinh_cu == 2)
                        {
                            b_tinh_13 = "C";
                        }
                        // An unreadable cod value only shows a message and the loop goes on. A bad
                        // huyen or pt_tt value stops the import: huyen must be "0" or "1", and
                        // pt_tt must be P, T or C. These messages give one-based row numbers.
                        try
                        {
                            tbl1.Rows[i]["cod"] = Math.Round(double.Parse(tbl1.Rows[i]["cod"].ToString()));
                        }
                        catch
                        {
                            MessageBox.Show("loi:tien cod bill thu " + (i + 1).ToString() + ":loi");
                        }
                        string tbl1_huyen = tbl1.Rows[i]["huyen"].ToString();
                        if (tbl1_huyen != "0" & tbl1_huyen != "1")
                        {
                            MessageBox.Show("loi:thong tin huyen xa bill " + (i + 1).ToString() + ":loi");
                            return;
                        }
                        string tbl1_pthuc = tbl1.Rows[i]["pt_tt"].ToString().Trim();
                        if (tbl1_pthuc != "P" & tbl1_pthuc != "T" & tbl1_pthuc != "C")
                        {
                            MessageBox.Show("loi:thong tin thanh toan " + (i + 1).ToString() + ":loi");
                            return;
                        }
                    }
                }
                DataTable tbl0_tam;
                string tbl0_ma_kh_dtac;

                tbl0_tam = tbl1.Copy();
                bang.P_BO_COT(ref tbl0_tam, new string[] { "so_hieu", "khai_gia" }, 1);
                bang.P_BO_COT(ref tbl1, "khai_gia");
                tbl0_ma_kh_dtac = "";
                
                // The rate table comes from the ma_bcuoc combo and is then overridden in order:
                // b_kieu_cty "740" gives "TUPHAT", unit 530 gives "VP" and unit 630 gives "ASEAN".
                // The last matching test wins, so a unit 530 user with b_kieu_cty "740" ends with
                // "VP".
                string b_ma_bcuoc = ma_bcuoc.SelectedValue.ToString();
                if (b_kieu_cty == "740") b_ma_bcuoc = "TUPHAT"; //tuphat.cochan
                if (nsd_f.ma_dvi == "530")b_ma_bcuoc="VP";
                if (nsd_f.ma_dvi == "630") b_ma_bcuoc = "ASEAN";
                if (trang_thai.Text == "Hoàn thành")
                {
                    bang.P_DON(ref tbl1, "ma_kh");
                }
                // b_vat_kt and b_cod_kt become "C" when lenh.FQL_KTRA returns "C" for ppnl_dv and
                // ppnl_cod respectively. Together they choose the surcharge formula further down.
                string b_vat_kt = "K"; //ma don vi trien khai
                string b_cod_kt = "K";
                if (lenh.FQL_KTRA("ppnl_dv") == "C") b_vat_kt = "C";
                if (lenh.FQL_KTRA("ppnl_cod") == "C") b_cod_kt = "C";
                // Rows whose so_id is "0" or blank are numbered 10001, 10002 and so on in row
                // order. The counter lives in the form field b_id_dong_moi.
                b_id_dong_moi = 10001;
                string b_stt = "";
                int b_tk = 0;
                for (int i = 0; i < tbl1.Rows.Count; i++)
                {

                    try
                    {
                        if (tbl1.Rows[i]["so_id"].ToString() == "0" || tbl1.Rows[i]["so_id"].ToString().Trim() == "")
                        {
                            tbl1.Rows[i]["so_id"] = b_id_dong_moi;
                            b_id_dong_moi = b_id_dong_moi + 1;
                        }
                        // For non-USD rows with a tinh value, ma_tinh is filled in. When b_tinh_13
                        // is "K", the code is looked up in the ma_tinh column of se.b_dt_tinh and
                        // the first column of the first match is stored. When it is "C", the tinh
                        // value is stored as it is. If no row matches, Rows[0] throws and the
                        // import stops with the one-based row number.
                        string tg_noi = tbl1.Rows[i]["tinh"].ToString().Trim();
                        if (tg_noi != "")
                        {
                            if (ma_nt.Text == "USD")
                            {
                            }
                            else
                            {
                                DataTable t1 = new DataTable();
                                if (b_tinh_13 == "K")
                                {
                                    t1 = bang.Fdt_LOC(se.b_dt_tinh, "ma_tinh", tg_noi);
                                }
                                string b_matinh = tg_noi;
                                try {
                                    if (b_tinh_13 == "K")
                                    {
                                        b_matinh = t1.Rows[0][0].ToString();
                                    }
                                    tbl1.Rows[i]["ma_tinh"]=b_matinh;
                                } catch{
                                    MessageBox.Show("Lỗi:mã tỉnh dòng"+(i+1).ToString());
                                    return;
                                }
                            }
                        }
                        // Only rows in the "Hoàn thành" state are priced. Any other state goes to
                        // the else branch, which fills the COD numbers from so_hieu and sets every
                        // charge column to "0".
                        if (trang_thai.Text == "Hoàn thành")
                        {
                            tbl1.Rows[i]["bang_cuoc"] = b_ma_bcuoc;
                            tbl0_ma_kh_dtac = tbl1.Rows[i]["ma_kh"].ToString();
                            // For unit 190 the sheet carries the customer's short name, so
                            // P_HOI_MA_kh turns it into the code before the check against
                            // se.b_dt_ma_kh. A customer that is not found, or a blank loai_bp,
                            // stops the import.
                            if (nsd_f.ma_dvi == "190") tbl0_ma_kh_dtac = P_HOI_MA_kh(tbl0_ma_kh_dtac);
                            DataTable tbl0_ma_kh = bang.Fdt_LOC(se.b_dt_ma_kh, "ma", tbl0_ma_kh_dtac);
                            if (tbl0_ma_kh.Rows.Count > 0)
                            {

                            }
                            else
                            {
                                MessageBox.Show("loi: Mã kh " + tbl0_ma_kh_dtac + " chưa khai báo");
                                return;
                            }
                            string loai_bp = tbl1.Rows[i]["loai_bp"].ToString();
                            if (loai_bp == "")
                            {
                                MessageBox.Show("Lỗi: bưu phẩm "+ tbl1.Rows[i]["stt"].ToString() + " chưa khai loại bp");
                                return;

                            }
                            int tbl1_huyen = int.Parse(tbl1.Rows[i]["huyen"].ToString());
                            string tbl1_dvu = tbl1.Rows[i]["vung_sau"].ToString();
                            if (tbl1_dvu == "0") tbl1_dvu = "";
                            string tbl1_klg = tbl1.Rows[i]["kluong"].ToString();
                            string tbl1_tnoi = tinh_gui.Text;
                            int b_hoan = 0;
                            if (b_tinh_13 == "C") b_hoan = 1;

                            //cong no sd
                            int b_ngay = chuyen.CNG_SO(ngay_nh.Text);
                            // The row's stt locates its analysed row in tin0. From that row the
                            // code copies cuoc_chinh, cuoc_hx and cuoc_bs, and the surcharge
                            // percentage goes into the form field b_phu_phi. An empty tinh in tin0
                            // means the address could not be analysed, and the import stops with
                            // that row's one-based number.
                            b_stt = tbl1.Rows[i]["stt"].ToString();
                            b_tk = bang.Fi_TIM_ROW(tin0, "stt", b_stt);
                            if (tin0.Rows[b_tk]["tinh"].ToString() == "")
                            {
                                MessageBox.Show("Lỗi: Lỗi địa chỉ chi tiết dòng " + (i + 1).ToString());
                                return;
                            }
                            tbl1.Rows[i]["cuoc_chinh"] = tin0.Rows[b_tk]["cuoc_chinh"].ToString();
                            tbl1.Rows[i]["cuoc_hx"] = tin0.Rows[b_tk]["cuoc_hx"].ToString();
                            b_phu_phi = chuyen.OBJ_N(tin0.Rows[b_tk]["p_phi"].ToString());
                            tbl1.Rows[i]["cuoc_bs"] = tin0.Rows[b_tk]["cuoc_bs"].ToString();
                            tbl1.Rows[i]["cuoc_phat_bs"] = "0";
                            string tbl1_nnhan = tinh_gui.Text;
                            // A row that names a vung_sau service while tin0 returned cuoc_bs "0"
                            // has no declared rate for that service, so the import stops.
                            if (tbl1_dvu != "" & tbl1_dvu != "0")
                            {
                                if (tin0.Rows[b_tk]["cuoc_bs"].ToString() == "0")
                                {
                                    MessageBox.Show("Lỗi: Cước dịch vụ " + tbl1_dvu + " chưa khai báo dòng " + (i + 1).ToString());
                                    return;
                                }

                            }

                            // A non-zero cod must parse as an int. The bill number becomes both
                            // so_cod and so_hd, and the amount becomes tien_hd.
                            if (tbl1.Rows[i]["cod"].ToString() != "0")
                            {
                                int cod_so = 0;
                                string cod_sh = tbl1.Rows[i]["so_hieu"].ToString();
                                DataTable dtnn, dtnn1;
                                try
                                {
                                    cod_so = int.Parse(tbl1.Rows[i]["cod"].ToString());
                                }
                                catch (Exception)
                                {
                                    MessageBox.Show("loi:tien cod dong " + i.ToString() + ":loi");
                                    return;
                                }
                                //cod
                                tbl1.Rows[i]["so_cod"] = cod_sh;
                                tbl1.Rows[i]["tien_hd"] = tbl1.Rows[i]["cod"].ToString();
                                tbl1.Rows[i]["so_hd"] = cod_sh;

                                dtnn = new DataTable();
                                dtnn1 = new DataTable();
                                // Only positive amounts are priced. Units 180 to 185, 300, 990 and
                                // 301 call CPN_MA_COD_SP_CT, which takes loai_bp as an extra
                                // argument; the other units call CPN_MA_COD_CT. A second
                                // CPN_MA_COD_CT call with b_ma_bcuoc in place of the customer
                                // gives the partner's fees.
                                if (cod_so > 0)
                                {
                                    if (nsd_f.ma_dvi == "181" || nsd_f.ma_dvi == "180" || nsd_f.ma_dvi == "182"
                                        || nsd_f.ma_dvi == "183" || nsd_f.ma_dvi == "184" || nsd_f.ma_dvi == "185"
                                        || nsd_f.ma_dvi == "300" || nsd_f.ma_dvi == "990" || nsd_f.ma_dvi== "301")
                                    {
                                        object[] cod_dt = { tbl0_ma_kh_dtac, cod_so, tg_noi, tbl1_huyen,0,loai_bp };
                                        dtnn = dbsql.Fdt_LKE(cod_dt, "CPN_MA_COD_SP_CT");
                                    }
                                    else
                                    {
                                        object[] cod_dt = { tbl0_ma_kh_dtac, cod_so, tg_noi, tbl1_huyen,0 };
                                        dtnn = dbsql.Fdt_LKE(cod_dt, "CPN_MA_COD_CT");
                                    }
                                    object[] cod_dt1 = { b_ma_bcuoc, cod_so, tg_noi, tbl1_huyen,0 };
                                    dtnn1 = dbsql.Fdt_LKE(cod_dt1, "CPN_MA_COD_CT");
                                    // The customer's thu_ho and chuyen_tien fees are added to
                                    // cuoc_bs, and the partner's fees to cuoc_phat_bs. For
                                    // example, cuoc_bs 5000, thu_ho 10000 and chuyen_tien 2000
                                    // give cuoc_bs 17000. If either lookup returns no row, Rows[0]
                                    // throws and the empty catch leaves the remaining COD fields
                                    // as they were.
                                    try
                                    {
                                        tbl1.Rows[i]["cuoc_cod"] = chuyen_int(dtnn.Rows[0]["thu_ho"].ToString());
                                        tbl1.Rows[i]["cuoc_ct"] = dtnn.Rows[0]["chuyen_tien"].ToString();
                                        tbl1.Rows[i]["cuoc_cod_dtac"] = chuyen_int(dtnn1.Rows[0]["thu_ho"].ToString());
                                        tbl1.Rows[i]["cuoc_ct_dtac"] = dtnn1.Rows[0]["chuyen_tien"].ToString();
                                        tbl1.Rows[i]["cuoc_bs"] = chuyen_int(tbl1.Rows[i]["cuoc_bs"].ToString()) + chuyen_int(dtnn.Rows[0]["thu_ho"].ToString())
                                            + chuyen_int(dtnn.Rows[0]["chuyen_tien"].ToString());

                                        tbl1.Rows[i]["cuoc_phat_bs"] = chuyen_int(tbl1.Rows[i]["cuoc_phat_bs"].ToString()) + chuyen_int(dtnn1.Rows[0]["thu_ho"].ToString())
                                         + chuyen_int(dtnn1.Rows[0]["chuyen_tien"].ToString());
                                        // A note " Thu <amount>; ", with the amount formatted by
                                        // chuyen.CH_CSO, is put in front of ghi_chu. This happens
                                        // only when ghi_chu does not already hold that note and
                                        // the unit is not 150, so the same note is never added
                                        // twice.
                                        string cod_chinh = " Thu " + chuyen.CH_CSO(tbl1.Rows[i]["tien_hd"].ToString(), -1) + "; ";
                                        if (!tbl1.Rows[i]["ghi_chu"].ToString().Contains(cod_chinh))
                                        {
                                            if (nsd_f.ma_dvi == "150")
                                            {
                                            }
                                            else
                                            {
                                                tbl1.Rows[i]["ghi_chu"] = cod_chinh + " " + tbl1.Rows[i]["ghi_chu"].ToString();
                                            }
                                        }
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }
                            }
                            // tbl1_tong is cuoc_chinh plus cuoc_bs, and it is the base for the
                            // surcharge, VAT and revenue below.
                            double sum_cuoc = chuyen_int(tbl1.Rows[i]["cuoc_chinh"].ToString());
                            double sum_cuoc_bs = chuyen_int(tbl1.Rows[i]["cuoc_bs"].ToString());
                            tbl1.Rows[i]["tong_cuoc"] = (sum_cuoc_bs + sum_cuoc).ToString();
                            double sum_p_phi = 0, sum_cuoc_vat = 0, tyle = 0, b_vat_dv1 = 0;
                            double tbl1_tong = sum_cuoc + sum_cuoc_bs;
                            double tbl1_cuoc_phat = 0;
                            try
                            {
                                tbl1_cuoc_phat = double.Parse(tbl1.Rows[i]["cuoc_phat"].ToString());
                            }
                            catch
                            {
                            }
                            // With ppnl_dv on, the surcharge is tbl1_tong * b_phu_phi / 100,
                            // rounded away from zero; for example, 20000 at 15 gives 3000. With it
                            // off, only cuoc_chinh is surcharged, and Math.Round then uses its
                            // default rounding to even.
                            if (b_vat_kt == "C")
                            {
                                if (b_cod_kt == "C")
                                    sum_p_phi = Math.Round(tbl1_tong * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                                else
                                    sum_p_phi = Math.Round((tbl1_tong - b_vat_dv1) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);

                            }
                            else
                                sum_p_phi = Math.Round(sum_cuoc * b_phu_phi / 100);
                            // The VAT rate in b_vat and b_vat_dv depends on the entry date.
                            // ngay_nh is converted by chuyen.CNG_SO and compared with the
                            // threshold in the condition: below it the rate is 10, otherwise 8.
                            if (chuyen.CNG_SO(ngay_nh.Text) < 20230700)
                            {
                                b_vat = 10;
                                b_vat_dv = 10;
                            }
                            else
                            {
                                b_vat = 8;
                                b_vat_dv = 8;
                            }
                            tyle = b_vat / 100;
                            // In VND the VAT is (total + surcharge) * tyle, rounded to 3 decimals.
                            // In other currencies the surcharge is first recomputed on the full
                            // total to 3 decimals, and the VAT is then rounded to 4 decimals.
                            if (ma_nt.Text == "VND")
                            {
                                if (b_vat > 0)

                                {
                                    if (b_vat_dv == 0)
                                        sum_cuoc_vat = Math.Round((sum_cuoc + sum_p_phi) * tyle, 3, MidpointRounding.AwayFromZero) + Math.Round(sum_cuoc_bs / (10 + tyle * 10), 3, MidpointRounding.AwayFromZero);
                                    else
                                        sum_cuoc_vat = Math.Round((tbl1_tong + sum_p_phi) * tyle, 3, MidpointRounding.AwayFromZero);
                                }
                                else
                                {
                                    sum_cuoc_vat = Math.Round((tbl1_tong + sum_p_phi) / (10 + tyle * 10), 3, MidpointRounding.AwayFromZero);
                                }

                            }
                            else
                            {
                                sum_p_phi = Math.Round(tbl1_tong * b_phu_phi / 100, 3, MidpointRounding.AwayFromZero);
                                if (b_vat > 0)
                                {
                                    sum_cuoc_vat = Math.Round((tbl1_tong + sum_p_phi) * tyle, 4, MidpointRounding.AwayFromZero);
                                }
                                else
                                {
                                    sum_cuoc_vat = Math.Round((tbl1_tong + sum_p_phi) / (10 + tyle * 10), 3, MidpointRounding.AwayFromZero);
                                }
                            }

                            // The revenue thu_kh is total plus surcharge, with the VAT added
                            // whenever b_vat and b_vat_dv are positive.
                            double thu_kh = tbl1_tong + sum_p_phi;
                            if (b_vat > 0)
                            {
                                if (b_vat_dv > 0)
                                    thu_kh = thu_kh + sum_cuoc_vat;

                                else
                                    thu_kh = sum_cuoc + Math.Round(sum_cuoc_bs / (10 + tyle * 10) * 10, 0, MidpointRounding.AwayFromZero) +
                                        sum_p_phi + sum_cuoc_vat;
                                                }


                            // When chk_vat is unchecked the row carries no VAT, and its revenue is
                            // just total plus surcharge. When b_vat is also 0, the charges and
                            // surcharge are first divided by 1.1 and rounded to whole numbers.
                            if (!chk_vat.Checked)
                            {
                                if (b_vat == 0)
                                {
                                    sum_cuoc = Math.Round(sum_cuoc / 1.1, 0, MidpointRounding.AwayFromZero);
                                    sum_cuoc_bs = Math.Round(sum_cuoc_bs / 1.1, 0, MidpointRounding.AwayFromZero);
                                    tbl1_tong = sum_cuoc + sum_cuoc_bs;
                                    sum_p_phi = Math.Round(sum_p_phi / 1.1, 0, MidpointRounding.AwayFromZero);
                                }
                                sum_cuoc_vat = 0;
                                thu_kh = tbl1_tong + sum_p_phi;
                            }
                            tbl1.Rows[i]["tong_cuoc"] = tbl1_tong + sum_p_phi;
                            tbl1.Rows[i]["cuoc_phat"] = tbl1_cuoc_phat;
                            tbl1.Rows[i]["p_phi"] = sum_p_phi;
                            tbl1.Rows[i]["vat"] = sum_cuoc_vat;
                            tbl1.Rows[i]["dthu"] = thu_kh;
                            // In USD the converted revenue dthu_qd is thu_kh times the rate b_tg,
                            // rounded to a whole number; otherwise it equals thu_kh.
                            if (ma_nt.Text == "USD")
                            {
                                tbl1.Rows[i]["dthu_qd"] = Math.Round(thu_kh * b_tg, 0, MidpointRounding.AwayFromZero);
                            }
                            else
                            {
                                tbl1.Rows[i]["dthu_qd"] = thu_kh;
                            }
                            tbl1.Rows[i]["ch_ct"] = "1";
                            if (tbl1.Rows[i]["cuoc_bs"].ToString() == "") tbl1.Rows[i]["cuoc_bs"] = "0";
                            if (tbl1.Rows[i]["cuoc_phat"].ToString() == "") tbl1.Rows[i]["cuoc_phat"] = "0";
                            if (tbl1.Rows[i]["cuoc_phat_bs"].ToString() == "") tbl1.Rows[i]["cuoc_phat_bs"] = "0";
                            // For loai_ex "C" rows a non-zero doanh_thu replaces dthu and dthu_qd.
                            // When the row has VAT and the currency is VND, the parts are worked
                            // back from that amount: vat = dt / (10 + tyle * 10), cuoc_chinh = (dt
                            // - vat - cuoc_bs) / (1 + b_phu_phi / 100), and p_phi takes what is
                            // left. So vat + cuoc_bs + cuoc_chinh + p_phi always adds up to
                            // doanh_thu.
                            if (loai_ex== "C"){
                                if (tbl1.Rows[i]["doanh_thu"].ToString() != "" & tbl1.Rows[i]["doanh_thu"].ToString() != "0") 
                                {
                                    double dt = double.Parse(tbl1.Rows[i]["doanh_thu"].ToString());
                                    tbl1.Rows[i]["dthu"] = dt.ToString();
                                    if (ma_nt.Text == "USD")
                                    {
                                        tbl1.Rows[i]["dthu_qd"] = Math.Round(dt * b_tg, 0, MidpointRounding.AwayFromZero);
                                    }
                                    else
                                    {
                                        tbl1.Rows[i]["dthu_qd"] = dt;
                                    }
                                    if (sum_cuoc_vat > 0)
                                    {
                                        if (ma_nt.Text == "VND")
                                        {
                                            sum_cuoc_vat = Math.Round(dt / (10 + tyle * 10));
                                            tbl1.Rows[i]["vat"] = sum_cuoc_vat;
                                            tbl1.Rows[i]["tong_cuoc"] = dt - sum_cuoc_vat;
                                            sum_cuoc = Math.Round((dt - sum_cuoc_vat - sum_cuoc_bs) / (1 + b_phu_phi / 100));
                                            tbl1.Rows[i]["cuoc_chinh"] = sum_cuoc;
                                            tbl1.Rows[i]["p_phi"] = dt - sum_cuoc_vat - sum_cuoc_bs - sum_cuoc;
                                        }
                                        else
                                            sum_cuoc_vat = Math.Round(dt / (10 + tyle * 10),2);
                                    }
                                }
                            }

                        }
                        else
                        {
                            tbl1.Rows[i]["so_cod"] = tbl1.Rows[i]["so_hieu"];
                            tbl1.Rows[i]["so_hd"] = tbl1.Rows[i]["so_hieu"];
                            tbl1.Rows[i]["cuoc_cod"] = "0";
                            tbl1.Rows[i]["cuoc_ct"] = "0";
                            tbl1.Rows[i]["cuoc_cod_dtac"] = "0";
                            tbl1.Rows[i]["cuoc_ct_dtac"] = "0";
                            tbl1.Rows[i]["cuoc_bs"] = "0";
                            tbl1.Rows[i]["cuoc_phat_bs"] = "0";
                            tbl1.Rows[i]["tong_cuoc"] = "0";
                            // Only unit 920 keeps the cuoc_phat value it came with; all other
                            // units get "0". Blank kluong and kluong_qd values become "0".
                            if (nsd_f.ma_dvi=="920")
                            {
                                
                            }
                            else {
                                tbl1.Rows[i]["cuoc_phat"] = "0";
                            }
                            tbl1.Rows[i]["p_phi"] = "0";
                            tbl1.Rows[i]["vat"] = "0";
                            tbl1.Rows[i]["dthu_qd"] = "0";
                            tbl1.Rows[i]["dthu"] = "0";
                            if (tbl1.Rows[i]["kluong"].ToString().Trim() == "")
                            {
                                tbl1.Rows[i]["kluong"] = "0";
                            }
                            if (tbl1.Rows[i]["kluong_qd"].ToString().Trim() == "")
                            {
                                tbl1.Rows[i]["kluong_qd"] = "0";
                            }
                            tbl1.Rows[i]["cuoc_hx"] = "0";
                            tbl1.Rows[i]["cuoc_chinh"] = "0";
                            tbl1.Rows[i]["tien_hd"] = "0";
                            tbl1.Rows[i]["ch_ct"] = "1";
                            tbl1.Rows[i]["cuoc_bs"] = "0";
                            tbl1.Rows[i]["cuoc_phat_bs"] = "0";
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any other exception in a row stops the import before the grid is rebound
                        // and shows i + 2 as the row.
                        MessageBox.Show(ex.Message + " lỗi dòng " + (i + 2).ToString());
                        return;
                    }

                }
                // After every row passes, the document gets the name "Nhap tu dong" followed by
                // today's date in dd/MM/yyyy, and today becomes the entry date.
                ten_ctu.Text = "Nhap tu dong" + DateTime.Now.ToString("dd/MM/yyyy");
                ngay_nh.Text = DateTime.Now.ToString("dd/MM/yyyy");

                if (loai_ex=="C")
                {
                    bang.P_BO_COT(ref tbl1, "doanh_thu");
                }
                // The table is copied into ultraDataSource1 and bound before gr_sua, chung_tu_tong
                // and grid2.P_DAT_STT run, so those calls work on the imported rows.
                bang.bang_ultra(ref ultraDataSource1, tbl1);
                gr_lke.DataSource = ultraDataSource1;
                btnchon.Visible = true;
                b_excel = "C";
                gr_sua(gr_lke);
                chung_tu_tong(gr_lke);
                grid2.P_DAT_STT(gr_lke);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// On Enter with a non-blank bill number the method does the following. It calls gr_sua and
        /// CT_TREO and locks the p_phi, tong_cuoc and vat columns. When no stored bill is being
        /// edited, it starts a new document and clears the rows. It then loads the bill through
        /// BILL_CT and moves focus. Any other key resets b_so_hieu_enter to "0", and the chk_ngay
        /// check at the end runs on every key.
        /// </summary>
        void so_hieu_KeyDown(object sender, KeyEventArgs e)
        {
            Cthuvien.se.se_nsd se_ = se.Fse_KTRA();
            if (e.KeyCode == Keys.Return)
            {
                if (so_hieu.Text.Trim() != "")
                {
                    gr_sua(gr_lke);
                    CT_TREO();
                    gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Activation.Disabled;
                    gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].CellActivation = Activation.Disabled;
                    gr_lke.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.Disabled;

                    if (b_so_id_sdbs == "0")
                    {
                        ctu_moi();
                        ultraDataSource1.Rows.Clear();
                    }

                    BILL_CT();

                    // The grid is searched with the upper-cased number, and the same case is used
                    // in BILL_CT.
                    int i_dong = Cthuvien.grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu.Text.ToUpper());
                    try
                    {
                        double dth_check = double.Parse(gr_lke.Rows[i_dong].Cells["dthu"].Value.ToString());
                        // For the units in this list, the box is always cleared and the bill's
                        // so_hieu cell goes into edit mode. For other units, a row with positive
                        // dthu clears the box and keeps focus on so_hieu for the next bill, and
                        // b_so_hieu_enter is set so that so_hieu_Leave pulls focus back; a row
                        // without positive dthu is opened for editing.
                        if (se_.ma_dvi == "650" || se_.ma_dvi == "710" || se_.ma_dvi == "720" || se_.ma_dvi == "630"
                            || se_.ma_dvi == "730" || se_.ma_dvi == "740" || se_.ma_dvi == "170" || se_.ma_dvi == "171"
                            || se_.ma_dvi == "172" || se_.ma_dvi == "680" || se_.ma_dvi == "681" || se_.ma_dvi == "682"
                            || se_.ma_dvi == "683" || se_.ma_dvi == "684" || se_.ma_dvi == "685" || se_.ma_dvi == "686"
                            || se_.ma_dvi == "687" || se_.ma_dvi == "688" || se_.ma_dvi == "689"
                            || se_.ma_dvi == "690" || se_.ma_dvi == "691" || se_.ma_dvi == "760" || se_.ma_dvi == "180"
                            || se_.ma_dvi == "181" || se_.ma_dvi == "182" || se_.ma_dvi == "183" || se_.ma_dvi == "184"
                            || se_.ma_dvi == "110" || se_.ma_dvi == "120" || se_.ma_dvi == "150" || se_.ma_dvi == "190"
                            || se_.ma_dvi == "641" || se_.ma_dvi == "280" || se_.ma_dvi == "300" || se_.ma_dvi == "260"
                            || se_.ma_dvi == "310" || se_.ma_dvi == "320" || se_.ma_dvi == "330" || se_.ma_dvi == "350"
                            || se_.ma_dvi == "642" || se_.ma_dvi == "380" || se_.ma_dvi == "390" || se_.ma_dvi == "400"
                            || se_.ma_dvi == "290" || se_.ma_dvi == "420" || se_.ma_dvi == "430" || se_.ma_dvi == "440"
                            || se_.ma_dvi == "460" || se_.ma_dvi == "500" || se_.ma_dvi == "220" || se_.ma_dvi == "340"
                            || se_.ma_dvi == "660" || se_.ma_dvi == "550" || se_.ma_dvi == "510" || se_.ma_dvi == "580"
                            || se_.ma_dvi == "240" || se_.ma_dvi == "590" || se_.ma_dvi == "570" || se_.ma_dvi == "820"
                            )
                        {
                            so_hieu.Text = "";
                            gr_lke.Rows[i_dong].Cells["so_hieu"].Activate();
                            gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                        }
                        else
                        {
                            if (dth_check > 0)
                            {
                                so_hieu.Text = "";
                                so_hieu.Focus();
                                b_so_hieu_enter = "1";
                            }
                            else
                            {
                                gr_lke.Rows[i_dong].Cells["so_hieu"].Activate();
                                gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                            }
                        }
                    }
                    catch
                    {
                        // Any exception in the lookup or the dthu parse lands here. The code first
                        // tries to put the cell into edit mode, and if that fails too, it clears
                        // the box and returns focus to so_hieu with the flag set.
                        try
                        {
                            gr_lke.Rows[i_dong].Cells["so_hieu"].Activate();
                            gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                        }
                        catch (Exception)
                        {
                            so_hieu.Text = "";
                            so_hieu.Focus();
                            b_so_hieu_enter = "1";
                        }

                    }

                }
                else
                {
                    so_hieu.Focus();
                    b_so_hieu_enter = "1";
                }
            }
            else
            {
                b_so_hieu_enter = "0";
            }
            // chk_ngay is shown only while a stored bill is being edited and lenh.FQL_HOI_Q("CPN",
            // "NBO", "Q") returns "C"; in every other case it is hidden.
            if (b_so_id_sdbs != "0")
            {
                string postgresString = lenh.FQL_HOI_Q("CPN", "NBO", "Q");
                if (postgresString == "C")
                {
                    chk_ngay.Visible = true;
                }
                else
                {
                    chk_ngay.Visible = false;
                }
            }
            else
                chk_ngay.Visible = false;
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
        /// Unless chk_bill_td is checked, a blank document name passes the grid rows to P_DON.
        /// Then, if no document id exists yet (b_so_id_ctu "0") and the grid has zero rows or one
        /// row, ctu_moi starts a new document.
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

        /// <summary>
        /// Each of these three lookups searches se.b_dt_ma_kh by one column and returns another
        /// from the matching row: ten_tat to ma here, ma to mabc and ma to ten_tat below.
        /// </summary>
        string P_HOI_MA_kh(string b_ten_tat)
        {
            return se.b_dt_ma_kh.Rows[bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ten_tat", b_ten_tat)]["ma"].ToString();
        }

        /// <summary>
        /// A bill already in the grid is opened for editing. Otherwise CPN_SO_HIEU_CTU is queried
        /// with the number as typed. A hit makes its so_id the new b_so_id_sdbs, shows btnchon and
        /// loads the bill through KTRA_BILL_SDBS. A miss shows a message and returns focus to
        /// so_hieu.
        /// </summary>
        void BILL_CT()
        {
            string so_hieu_ = so_hieu.Text;
            if (so_hieu_.Trim() != "")
            {
                int dng = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu_.ToUpper());
                if (dng >= 0)
                {
                    gr_lke.Rows[dng].Cells["so_hieu"].Activate();
                    gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                }
                else
                {
                    object[] BamCmd = { so_hieu_ };
                    DataTable dt_bill = dbsql.Fdt_LKE(BamCmd, "CPN_SO_HIEU_CTU");
                    if (dt_bill.Rows.Count > 0)
                    {
                        string b_so_id_tmp = dt_bill.Rows[0]["so_id"].ToString();
                        string b_so_id_ctu_tmp = dt_bill.Rows[0]["so_id_ctu"].ToString();
                        b_so_id_sdbs = dt_bill.Rows[0]["so_id"].ToString();
                        btnchon.Visible = true;
                        KTRA_BILL_SDBS(b_so_id_ctu_tmp, b_so_id_tmp);
                    }
                    else
                    {
                        MessageBox.Show("loi: Bill khong ton tai :loi");
                        so_hieu.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Loads a stored bill with its document into the grid and the session tables. If grid rows
        /// already exist and a stored bill is being edited, the new rows and their COD and service
        /// sets are appended, and the header fields are locked. Otherwise the header fields are
        /// filled from the first bill row and the session tables are replaced. Every exception ends
        /// in a message box with the full exception text.
        /// </summary>
        private void KTRA_BILL_SDBS(String b_id_ctu, String b_so_id)
        {
            try
            {
                Cthuvien.se.se_nsd log = Cthuvien.se.Fse_KTRA();
                int irow = ultraDataSource1.Rows.Count;
                gr_lke.Enabled = true;
                // A document id of "0" means that the caller does not know it, so it is taken from
                // the active row of gr_ctu; that row must exist.
                if (b_id_ctu == "0")
                    b_so_id_ctu = gr_ctu.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
                else b_so_id_ctu = b_id_ctu;
                DataSet ds = P_CTU_CT(b_so_id_ctu, b_so_id);
                DataTable dt_ketqua1 = ds.Tables[1].Copy();
                Cthuvien.bang.P_DON(ref dt_ketqua1, "so_cod");

                DataTable dt = ds.Tables[0];
                // For unit 190 the customer codes are turned into short names for display. This is
                // the reverse of the conversion that nhap_file applies before its checks.
                if (log.ma_dvi == "190")
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        dt.Rows[i]["ma_kh"] = P_HOI_TEN_TAT(dt.Rows[i]["ma_kh"].ToString());
                    }
                }
                // With the single &, irow > 0 is tested even when b_so_id_sdbs is "0". The
                // appended COD and service rows go through P_THEM_HANG into se.ket_qua and
                // se.dv_gt, and any failure there is ignored.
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
                    // gio_nh, ma_nt and ma_tke are dropped before bang_ultra so that they do not
                    // reach the grid source; the other branch reads them first and then drops
                    // them.
                    Cthuvien.bang.P_BO_COT(ref dt, "gio_nh");
                    Cthuvien.bang.P_BO_COT(ref dt, "ma_nt");
                    Cthuvien.bang.P_BO_COT(ref dt, "ma_tke");

                    Cthuvien.bang.bang_ultra(ref ultraDataSource1, dt, 1);
                }
                else
                {
                    string ten_chung_tu = dt.Rows[0]["ten_ctu"].ToString();
                    tui_so.Value = Cthuvien.chuyen.OBJ_N(dt.Rows[0]["tui_so"]);
                    tinh_gui.Text = dt.Rows[0]["ma_dvi_htai"].ToString();

                    // A stored vat of "0" leaves chk_vat checked only for units 150, 170, 171 and
                    // 720. A non-zero vat always checks it, and unit 640 is checked in every case.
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
                    // Any exception from clearing se.ket_qua and se.dv_gt is ignored. The two
                    // tables are then replaced by copies only when the new result sets have rows,
                    // so an empty set leaves them cleared.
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
                    // nguoi_nhan takes the stored ng_nhan only when lenh.FQL_KTRA("giao_nhan")
                    // returns "C".
                    if (Cthuvien.lenh.FQL_KTRA("giao_nhan") == "C")
                        nguoi_nhan.SelectedValue = dt.Rows[0]["ng_nhan"].ToString();
                    try
                    {
                        string ma_nt_1 = dt.Rows[0]["ma_nt"].ToString();
                        ma_nt.Text = ma_nt_1;
                        // A two-character ma_tinh marks the bill with tn_qt "QT". A longer code
                        // leaves tn_qt as it was.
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
                    // gio_nh falls back to the current time in HH:mm when the stored value is
                    // empty or cannot be read.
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
                    Cthuvien.bang.P_BO_COT(ref dt, "gio_nh");
                    Cthuvien.bang.P_BO_COT(ref dt, "ma_nt");
                    Cthuvien.bang.P_BO_COT(ref dt, "ma_tke");
                    lbl_nsd.Text = "NSD " + Cthuvien.chuyen.OBJ_S(dt.Rows[0]["nsd"]);
                    // USD bills show six money columns with the format "###.###.###". Unit 231
                    // adds two more decimals and all other units add four.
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

                    // gr_sua runs only when the bill is not held ("Treo"), so held bills keep the
                    // grid settings they already had.
                    if (trang_thai.Text != "Treo")
                    {
                        gr_sua(gr_lke);
                    }
                    ma_bcuoc.SelectedValue = dt.Rows[0]["bang_cuoc"].ToString();

                    // ngay_ht is read as an eight-character yyyyMMdd string and rearranged to
                    // ddMMyyyy. For example, "12345678" becomes "78561234". A shorter value makes
                    // Substring throw, which ends in the outer catch.
                    String ngay_ht = dt.Rows[0]["ngay_ht"].ToString();
                    ngay_nh.Text = ngay_ht.Substring(6, 2) + ngay_ht.Substring(4, 2) + ngay_ht.Substring(0, 4);

                    Cthuvien.se.b_dt_dv = Cthuvien.dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");

                }

                // Both branches end by binding ultraDataSource1, refreshing the totals and row
                // numbers, and calling CT_TREO. AN_HIEN_740 then runs as well for units 740, 741
                // and 743.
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
                // e.ToString() shows the exception type, message and stack trace, not just the
                // message.
                MessageBox.Show(e.ToString());
            }
        }

        string P_HOI_TEN_TAT(string b_ma_kh)
        {
            return se.b_dt_ma_kh.Rows[bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b_ma_kh)]["ten_tat"].ToString();
        }
    }
}
