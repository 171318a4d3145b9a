/*
 * Event handlers for the shipment-list entry form. Most handlers read the grid gr_lke or an Excel
 * sheet into a DataTable, turn it into XML with bang_xml, and pass it to a named stored procedure
 * through P_GOIHAM or Fdt_LKE. Handlers share form fields: b_so_id_ctu holds the selected list id,
 * and "0" means none is chosen. b_so_id_sdbs and b_so_hieu_enter steer focus and saving.
 * b_xoa_dong is set to "C" around grid row deletes. b_enter is suspended while a cell is checked.
 * Excel output goes through COM automation, the shell, or template helpers, depending on the unit
 * code from Fse_KTRA.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Express;
using System.Reflection;
using System.Diagnostics;
using ClosedXML.Excel;
using System.Data.OleDb;
using System.Data.SqlClient;

using System.Security.Cryptography;
using System.Runtime.Remoting.Messaging;
using Infragistics.Win.UltraWinGrid;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_kg : Cthuvien.fnhap
    {
        /// <summary>
        /// Focus is forced back to so_hieu only when b_so_id_sdbs is not "0" and b_so_hieu_enter is
        /// "1". The flag then resets to "0", so the next Leave lets focus move on.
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
        /// Each checkbox handler below passes its own checkbox and gr_lke to chon_cot, so the
        /// checkbox state is what drives chon_cot on the list grid.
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
        /// The template is chosen by b_kieu_cty first, then by se.ma_dvi. A b_kieu_cty of "740"
        /// wins over any unit code. For example, unit "183" gets file_mau_180.xls, and an unlisted
        /// unit falls through to file_mau.xls. All files live under the bc folder beside the
        /// executable.
        /// </summary>
        private void btn_mau_Click(object sender, EventArgs e)
        {
            var se = Cthuvien.se.Fse_KTRA();
            string fileName = "";
            if (b_kieu_cty == "740")
            {
                fileName = Application.StartupPath + "\\bc\\file_mau_740.xls";
            }
            else if (se.ma_dvi == "150" || se.ma_dvi == "330" || se.ma_dvi == "360" || se.ma_dvi == "850")
            {
                fileName = Application.StartupPath + "\\bc\\file_mau_150.xls";
            }
            else if (se.ma_dvi == "180" || se.ma_dvi == "181" || se.ma_dvi == "182" || se.ma_dvi == "183" || se.ma_dvi == "184" || se.ma_dvi == "185")
            {
                fileName = Application.StartupPath + "\\bc\\file_mau_180.xls";
            }
            else if (se.ma_dvi == "310")
            {
                fileName = Application.StartupPath + "\\bc\\file_mau_310.xls";
            }

            else if (se.ma_dvi == "680" || se.ma_dvi == "681" || se.ma_dvi == "682" || se.ma_dvi == "683" || se.ma_dvi == "684" || se.ma_dvi == "685" || se.ma_dvi == "686" || se.ma_dvi == "687" || se.ma_dvi == "688" || se.ma_dvi == "689" || se.ma_dvi == "690" || se.ma_dvi == "682" || se.ma_dvi == "691" || se.ma_dvi == "500")
            {
                fileName = Application.StartupPath + "\\bc\\file_mau_680.xls";
            }
            else if (se.ma_dvi == "730")
            {
                fileName = Application.StartupPath + "\\bc\\file_mau_730.xls";
            }
            else
            {
                fileName = Application.StartupPath + "\\bc\\file_mau.xls";
            }
            try
            {
                try
                {
                    // The shell opens the file with its associated program. Only if that throws
                    // does the Excel automation path below run.
                    System.Diagnostics.Process.Start(fileName);
                }
                catch (Exception)
                {
                    try
                    {
                        // The COM object created from this CLSID is cast to the Excel Application
                        // interface. The workbook is opened with every optional argument left as
                        // Type.Missing and shown maximized at 100% zoom. The Excel instance stays
                        // open for the user.
                        Microsoft.Office.Interop.Excel.Application oExcel = (Microsoft.Office.Interop.Excel.Application)System.Activator.CreateInstance(System.Runtime.InteropServices.Marshal.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046")));
                        Microsoft.Office.Interop.Excel._Workbook oBook = oExcel.Workbooks.Open(fileName, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                        oExcel.Visible = true;
                        oExcel.ActiveWindow.Zoom = 100;
                        oExcel.ActiveWindow.WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlMaximized;
                        oExcel.WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlMaximized;

                    }

                    catch (Exception)
                    {
                        // A failure of the automation path is rethrown after the finally block
                        // runs, so it leaves this click handler.
                        throw;
                    }
                    finally
                    {
                        // Forcing a collection and waiting for finalizers lets unreferenced COM
                        // wrappers be released. This runs whether or not the workbook opened.
                        System.GC.Collect();
                        System.GC.WaitForPendingFinalizers();
                    }


                }

            }

            finally
            {

            }

        }

        private void chk_dtac_CheckedChanged(object sender, EventArgs e)
        {
            // ma_bcuoc is visible exactly while chk_dtac is checked.
            if (chk_dtac.Checked)
                ma_bcuoc.Visible = true;
            else
                ma_bcuoc.Visible = false;
        }

        private void tinh_gui_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Pressing Enter in tinh_gui starts a new document through ctu_moi.
                ctu_moi();
            }
        }

        private void ten_ctu_Leave(object sender, EventArgs e)
        {
            // The grid is read into a table so the row count can be checked after blank so_hieu
            // rows may have been dropped.
            var tb = Cthuvien.grid2.Fdt_GRID_BANG(gr_lke);
            // neu hd tu in thi ko test tai day
            if (chk_bill_td.Checked)
            {
                // ko test
            }
            else
            {
                // neu so hieu trong thi xoa dong so hieu
                if (ten_ctu.Text.ToString().Trim() == "")
                {
                    Cthuvien.bang.P_DON(ref tb, "so_hieu");
                }
            }

            // With no list selected, zero rows or one row both lead to ctu_moi. Two or more rows
            // leave the form unchanged.
            if (b_so_id_ctu == "0" & tb.Rows.Count == 0)
            {
                ctu_moi();
                return;
            }
            else if (b_so_id_ctu == "0" & tb.Rows.Count == 1)
            {
                ctu_moi();
                return;
            }
        }

        /// <summary>
        /// Imports a partner bill sheet. Sheet1 is read with HDR=NO, so the header row arrives as
        /// data row 0. IMEX=1 with ImportMixedTypes=Text returns mixed columns as text. The first
        /// three column names are then taken from that row.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            string PathConn = string.Empty;
            System.Data.DataTable dt = new System.Data.DataTable();
            dt.TableName = "bill";
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "XLS files (*.xls)|*.xls| (*.xlsx) |*.xlsx";
            openFileDialog1.Title = "Select a Excel file";

            if (openFileDialog1.ShowDialog() == DialogResult.OK) PathConn = openFileDialog1.FileName;
            if (PathConn == string.Empty) return;
            else
            {
                try
                {
                    OleDbConnection MyConnection;
                    MyConnection = new OleDbConnection();
                    if (PathConn.Contains("xlsx"))
                    {
                        // The ACE provider is used when the path contains "xlsx" anywhere; all
                        // other paths use Jet.
                        MyConnection.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + PathConn + ";Extended Properties=\"Excel 12.0;IMEX=1;HDR=NO;ImportMixedTypes=Text\";";
                    }
                    else
                    {
                        MyConnection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + PathConn + ";Extended Properties=\"Excel 8.0;IMEX=1;HDR=NO;ImportMixedTypes=Text\";";
                    }


                    OleDbDataAdapter myCommand = new OleDbDataAdapter("select * from  [Sheet1$]", MyConnection);
                    myCommand.Fill(dt);

                    // Trace with six columns: passes 0 to 2 rename columns from row 0. Passes 3
                    // and 4 each remove index 4, and the count drops to 4, which ends the loop.
                    // What remains is the three renamed columns plus the fourth column under its
                    // provider-given name. Removal errors on narrower sheets are ignored.
                    for (int i = 0; i < dt.Columns.Count; i++)
                    {
                        if (i < 3)
                        {
                            dt.Columns[i].ColumnName = dt.Rows[0][i].ToString();

                        }
                        try
                        {
                            if (i > 2) dt.Columns.RemoveAt(4);
                        }
                        catch
                        {

                        }

                    }

                    // Delete only marks the header row. AcceptChanges removes it, so row 0 becomes
                    // the first data row.
                    dt.Rows[0].Delete();
                    dt.AcceptChanges();

                    // xoa dong trong
                    Cthuvien.bang.P_DON(ref dt, "so_bill");

                    DataColumnCollection columns = dt.Columns;
                    // A sheet without a cuoc column gets an empty one, which the loop below fills
                    // with 0 on every row.
                    if (columns.Contains("cuoc"))
                    {

                    }
                    else
                    {
                        dt.Columns.Add("cuoc");
                    }
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        if (dt.Rows[i]["cuoc"].ToString().Trim() == "")
                        {
                            dt.Rows[i]["cuoc"] = "0";
                        }
                        // Blank values become "0", then commas and dots are stripped before
                        // int.Parse. So "1,250" and "1.250" both become 1250, and "12.5" becomes
                        // 125.
                        dt.Rows[i]["cuoc"] = dt.Rows[i]["cuoc"].ToString().Trim().Replace(",", "").Replace(".", "");
                        try
                        {
                            dt.Rows[i]["cuoc"] = int.Parse(dt.Rows[i]["cuoc"].ToString());
                        }
                        catch
                        {
                            // The reported index is zero-based and counts data rows after the
                            // header was removed. Nothing is sent to the database once a row
                            // fails.
                            MessageBox.Show("lỗi cước dòng: " + i.ToString());
                            return;
                        }

                    }

                    // The table, named "bill", is sent as XML in one call. The success message
                    // appears only if that call does not throw.
                    string strxml = Cthuvien.bang.bang_xml(dt);
                    Cthuvien.dbsql.P_GOIHAM(strxml, "CPN_BILL_DTAC_NH_EXCEL");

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
            // A CNG_SO result of 30000101 is rejected, and focus returns to the date box.
            int ngay = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);
            if (ngay == 30000101)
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
            // The date is saved only when b_so_id_sdbs is "0". Otherwise the handler ends
            // silently. After a successful save, P_LKE reloads the list.
            if (b_so_id_ctu != "0" & b_so_id_sdbs == "0")
            {
                var mangct = new object[] { b_so_id_ctu, ngay, ten_ctu.Text };
                try
                {
                    Cthuvien.dbsql.P_GOIHAM(mangct, "CPN_BKE_NGAY_SUA");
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
            // b_enter is held false during the check and restored afterwards, so code reading it
            // inside ktra_dthu sees false.
            var hamto_enter = b_enter;
            b_enter = false;

            UltraGridCell cell = gr_lke.ActiveCell;
            var colname = cell.Column.Key;
            // Leaving either dthu or dthu_qd in VND runs the same check, on column "dthu".
            if (colname == "dthu" & ma_nt.Text == "VND")
            {
                ktra_dthu(gr_lke, "dthu");
            }
            if (colname == "dthu_qd" & ma_nt.Text == "VND")
            {
                ktra_dthu(gr_lke, "dthu");
            }

            b_enter = hamto_enter;
        }

        private void btn_excel_Click(object sender, EventArgs e)
        {
            var se = Cthuvien.se.Fse_KTRA();
            System.Data.DataSet ds_bke = new System.Data.DataSet();
            System.Data.DataTable dt_bke = new System.Data.DataTable();
            System.Data.DataTable dt_bke_tt = new System.Data.DataTable();
            System.Data.DataSet ds_bk = new System.Data.DataSet();
            // Unit "620" loads its rows through P_CTU_CT_EXCEL. Every other unit uses P_CTU_CT.
            // Both receive the list id and "0".
            if (se.ma_dvi == "620")
            {
                ds_bk = P_CTU_CT_EXCEL(b_so_id_ctu, "0");
            }
            else
            {
                // lay cot xem/in bang ke
                ds_bk = P_CTU_CT(b_so_id_ctu, "0");
            }
            var dt = ds_bk.Tables[0];

            // These units, and company type "740", get the first returned table dumped straight to
            // Excel with no template.
            if (se.ma_dvi == "640" || se.ma_dvi == "350" || se.ma_dvi == "351" || se.ma_dvi == "400" || se.ma_dvi == "401"
                || se.ma_dvi == "460" || b_kieu_cty == "740"
            )
            {
                Cthuvien.bang.Excel_FromDataTable(dt);
                return;
            }
            // lam mau cho kieu thong thuong

            dt_bke = dt.Copy();
            dt_bke.TableName = "BK";
            dt_bke_tt.TableName = "CH";
            dt_bke_tt.Columns.Add("ngay_ht", typeof(string));
            dt_bke_tt.Columns.Add("ten_bke", typeof(string));
            dt_bke_tt.Columns.Add("so_bke", typeof(string));
            dt_bke_tt.Columns.Add("barcode", typeof(string));
            dt_bke_tt.Rows.Add();
            dt_bke_tt.Rows[0]["ngay_ht"] = gio_nh.Text.ToString() + " " + ngay_nh.Text;
            dt_bke_tt.Rows[0]["ten_bke"] = ten_ctu.Text;
            // Characters 8 to 13 of the list id form the short number. For example, id
            // "ABCDEFGH123456" gives "123456" and barcode "*123456*". The id must be at least 14
            // characters, and this runs before the try block.
            dt_bke_tt.Rows[0]["so_bke"] = b_so_id_ctu.ToString().Substring(8, 6);
            dt_bke_tt.Rows[0]["barcode"] = "*" + b_so_id_ctu.ToString().Substring(8, 6) + "*";
            ds_bke.Tables.Add(dt_bke);
            ds_bke.Tables.Add(dt_bke_tt);
            string fileName = "";
            // BKE_CT is the default template name. Units 360, 620 and 650 replace it with their
            // own suffixed name.
            string xmlfilename = "BKE_CT";
            if (se.ma_dvi == "360")
            {
                xmlfilename = "BKE_CT_360";
            }

            if (se.ma_dvi == "620")
            {
                xmlfilename = "BKE_CT_620";
            }
            if (se.ma_dvi == "650")
            {
                xmlfilename = "BKE_CT_650";
            }
            try
            {
                float kcach_cot = 0;
                float kcach_dong = 0;
                // Unit 650 is rendered by bang_to_excel, which reports the output path through
                // fname_htai. That file is opened through the shell, errors are ignored, and the
                // handler returns.
                if (se.ma_dvi == "650")
                {
                    try
                    {
                        kcach_cot = 0;
                        kcach_dong = 0;
                    }
                    catch
                    {

                    }
                    string fname_htai = "";
                    Cthuvien.bang.bang_to_excel(ds_bke, xmlfilename, ref fname_htai);
                    // mo file ra 
                    try
                    {
                        try
                        {
                            System.Diagnostics.Process.Start(fname_htai);
                        }
                        catch (Exception)
                        {

                        }

                    }

                    finally
                    {

                    }
                    return;
                }
                else
                {
                    // Other units fill the "<name>.xml" template into the output folder, passing
                    // se.ten_sv and zero column and row spacing.
                    c_excelmau.InputExcel(ds_bke, xmlfilename + ".xml", "output/", ref fileName, se.ten_sv, kcach_cot, kcach_dong, 0f, 0f);
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btn_xoa_bill_Click(object sender, EventArgs e)
        {

            if (MessageBox.Show("Lưu ý: Xóa bưu phẩm được chọn", "Xóa bưu phẩm", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                try
                {
                    // With no active row, this line throws, and the outer catch shows the message.
                    var so_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString().Trim();
                    // A blank so_id marks a row not yet saved, so it is removed from the grid
                    // only.
                    if (so_id == "")
                    {
                        b_xoa_dong = "C";
                        gr_lke.ActiveRow.Delete();
                        b_xoa_dong = "K";
                    }
                    else
                    {
                        {
                            var mangct = new object[] { so_id };

                            try
                            {
                                // The database delete runs first. The grid row is removed only
                                // after CPN_BILL_XOA succeeds, so a failed delete leaves the row
                                // visible.
                                Cthuvien.dbsql.P_GOIHAM(mangct, "CPN_BILL_XOA");
                                // b_xoa_dong is "C" only for the duration of Delete, so handlers
                                // triggered by the delete can tell it apart from other row
                                // changes.
                                b_xoa_dong = "C";
                                gr_lke.ActiveRow.Delete();
                                b_xoa_dong = "K";
                                MessageBox.Show("Xóa bưu phẩm thành công");
                            }
                            catch (SqlException ex)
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
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
            }
        }

        private void tn_qt_TextChanged(object sender, EventArgs e)
        {
            // CT_QT is rerun on every text change of tn_qt, including each keystroke.
            CT_QT();
        }

        private void btnchon_Click(object sender, EventArgs e)
        {
            // Removes the active row from the grid only, with no database call, and leaves
            // b_xoa_dong at "C" afterwards.
            b_xoa_dong = "C";
            gr_lke.ActiveRow.Delete();
        }

        /// <summary>
        /// Sorts a bill-number sheet into used and unused bills. This connection string omits HDR,
        /// so the provider's default takes the first row as column names. Any exception ends the
        /// handler without a message.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            var se = Cthuvien.se.Fse_KTRA();
            string PathConn = string.Empty;
            System.Data.DataTable dt = new System.Data.DataTable();
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx";
            openFileDialog1.Title = "Select a Excel file";

            if (openFileDialog1.ShowDialog() == DialogResult.OK) PathConn = openFileDialog1.FileName;
            if (PathConn == string.Empty) return;
            else
            {
                try
                {
                    OleDbConnection MyConnection;
                    MyConnection = new OleDbConnection();
                    if (PathConn.Contains("xlsx"))
                    {
                        MyConnection.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + PathConn + ";Extended Properties=\"Excel 12.0;IMEX=1\";";
                    }
                    else
                    {
                        MyConnection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + PathConn + ";Extended Properties=\"Excel 8.0;IMEX=1\";";
                    }
                    var myCommand = new OleDbDataAdapter();
                    myCommand = new OleDbDataAdapter("select * from  [Sheet1$]", MyConnection);
                    myCommand.Fill(dt);
                    Cthuvien.bang.P_DON(ref dt, "so_bill");

                    dt.TableName = "bp";
                    string strxml = Cthuvien.bang.bang_xml(dt);
                    // CPN_BP_EXCEL_PT returns so_bill with a ktra flag for each bill it analyses.
                    var dt_phantich = Cthuvien.dbsql.Fdt_LKE(strxml, "CPN_BP_EXCEL_PT");
                    var dt_dalapbill = dt.Copy();
                    var dt_chualapbill = dt.Copy();
                    var j = 0;
                    // Each result row removes its bill from exactly one copy. For example, bills A
                    // and B with results A ktra "1" and B ktra "0" give a used list of A and an
                    // unused list of B. Bills missing from the result stay in both lists.
                    for (int i = 0; i < dt_phantich.Rows.Count; i++)
                    {
                        if (dt_phantich.Rows[i]["ktra"].ToString() == "1")
                        {
                            Cthuvien.bang.P_BO_HANG(ref dt_chualapbill, "so_bill", dt_phantich.Rows[i]["so_bill"].ToString());
                        }
                        else
                        {
                            Cthuvien.bang.P_BO_HANG(ref dt_dalapbill, "so_bill", dt_phantich.Rows[i]["so_bill"].ToString());
                        }
                    }

                    // Only the used list gets the tinh_trang column. Each list opens in its own
                    // Excel window, after a message box.
                    Cthuvien.bang.P_THEM_COL(ref dt_dalapbill, "tinh_trang", "Đã sử dụng");
                    MessageBox.Show("Xuất Excel danh sách bill đã sử dụng");
                    Excel_FromDataTable(dt_dalapbill);
                    MessageBox.Show("Xuất Excel danh sách bill chưa sử dụng");
                    Excel_FromDataTable(dt_chualapbill);
                    MessageBox.Show("Phân tích excel thành công!");
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Starts a new Excel instance through COM and writes column names into row 1, then each
        /// data row from row 2. The writes go cell by cell through the application's Cells, which
        /// target the active sheet of the new workbook. An empty table yields a header row only.
        /// Excel becomes visible only after all cells are written.
        /// </summary>
        private void Excel_FromDataTable(System.Data.DataTable dt)
        {
            int total = dt.Rows.Count;
            double value = 0;
            int s = 0;

            Microsoft.Office.Interop.Excel.Application oXL;
            Microsoft.Office.Interop.Excel._Workbook oWB;
            oXL = (Microsoft.Office.Interop.Excel.Application)System.Activator.CreateInstance(System.Runtime.InteropServices.Marshal.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046")));
            oWB = (Microsoft.Office.Interop.Excel._Workbook)(oXL.Application.Workbooks.Add(true));
            Microsoft.Office.Interop.Excel.Worksheet oSheet;
            int k = 0;
            foreach (System.Data.DataColumn c in dt.Columns)
            {
                k = k + 1;
                oXL.Cells[1, k] = c.ColumnName;
            }
            int st = 0;
            foreach (System.Data.DataRow dr in dt.Rows)
            {
                s = s + 1;
                st = st + 1;
                k = 0;
                foreach (System.Data.DataColumn c in dt.Columns)
                {
                    k = k + 1;
                    oXL.Cells[st + 1, k] = dr[c.ColumnName];
                }
                var tt = (s) * 100 / total;
                value = Math.Floor((double)tt);
            }
            object misValue = System.Reflection.Missing.Value;
            oXL.Visible = true;
            oSheet = (Microsoft.Office.Interop.Excel.Worksheet)oXL.ActiveSheet;
            oSheet.Activate();
        }

        private void button4_Click(object sender, EventArgs e)
        {
            ctu_moi();
            // b_file_bstt is set to 1 after ctu_moi has run and before nhap_file is called.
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
                // Reading the cell inside try keeps a missing selection or column from raising.
                var ma = dr_kh.SelectedRow.Cells["ma"].Value.ToString();
            }
            catch
            {
            }
        }

        private void btn_bstt_Click(object sender, EventArgs e)
        {
            // The grid table is renamed "bp" before being serialised into the XML sent to
            // CPN_BSTT.
            var tb = Cthuvien.grid2.Fdt_GRID_BANG(gr_lke);
            tb.TableName = "bp";
            for (int i = 0; i < tb.Rows.Count; i++)
            {
                // Commas are stripped from kluong_qd so "1,5" becomes "15". Every row's
                // ma_dvi_htai is overwritten with tinh_gui.
                tb.Rows[i]["kluong_qd"] = tb.Rows[i]["kluong_qd"].ToString().Replace(",", "");
                tb.Rows[i]["ma_dvi_htai"] = tinh_gui.Text;
                // A ma_tinh of length 3 or 4 stops the whole update and reports a one-based row
                // number. For example, "AB" passes and "ABC" fails. Nothing is sent once a row
                // fails.
                if (tb.Rows[i]["ma_tinh"].ToString().Length == 3 || tb.Rows[i]["ma_tinh"].ToString().Length == 4)
                {
                    MessageBox.Show("loi:sai ma tinh dòng " + (i + 1).ToString() + ":loi");
                    return;
                }
            }
            string strxml = Cthuvien.bang.bang_xml(tb);
            // The XML goes to CPN_BSTT as the single element of the parameter array.
            object[] ma = new object[] { strxml };
            try
            {
                Cthuvien.dbsql.P_GOIHAM(ma, "CPN_BSTT");
                MessageBox.Show("BSTT thành công");
            }
            catch (Exception ex)
            {
                MessageBox.Show("loi:" + ex.Message + ":loi");
            }
        }

        private void so_hieu_KeyPress(object sender, KeyPressEventArgs e)
        {
            // While b_so_hieu_enter is "-1", every key typed into so_hieu is swallowed and focus
            // is kept there.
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

        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit dispose, never from the
            // finalizer path. The base form is disposed in both cases.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
