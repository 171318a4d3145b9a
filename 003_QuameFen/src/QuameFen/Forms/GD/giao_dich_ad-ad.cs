/*
 * Loads one shipment manifest into the gr_lke grid and its header controls, and handles the
 * buttons around it: deleting items, importing partner bill sheets, checking bill usage, exporting
 * the grid and opening templates. KTRA_BILL_SDBS gets three result tables from P_CTU_CT. It either
 * appends them to the rows already bound through ultraDataSource1 or replaces the header and the
 * grid with them, then always rebinds, recomputes totals and renumbers rows. Handlers share
 * b_so_id_ctu (the current manifest id, "0" when none is chosen), b_so_id_sdbs (append mode when
 * not "0") and the b_xoa_dong flag. Every grid row removal sets that flag to "C" just before
 * ActiveRow.Delete, then calls grid2.P_DAT_STT and chung_tu_tong in that order. Excel sheets are
 * read through OLE DB, turned into XML with bang.bang_xml and passed to stored procedures.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Excel = Microsoft.Office.Interop.Excel;
using Infragistics.Win;
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;
using System.Data.SqlClient;
using Infragistics.Win.UltraWinGrid;
using System.Windows.Forms.DataVisualization.Charting;
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_ad : Cthuvien.fnhap
    {
        /// <summary>
        /// Runs three stored procedures with the same two ids and returns their results as tables
        /// b_dt1, b_dt2 and b_dt3 at indexes 0, 1 and 2; KTRA_BILL_SDBS reads them by index, so the
        /// order of the Add calls matters. Each table is added as a Copy, so the DataSet holds its
        /// own instance rather than the one returned by Fdt_LKE.
        /// </summary>
        private DataSet P_CTU_CT(string b_so_id_ctu, string b_so_id)
        {
            DataSet ds = new DataSet();
            object[] _p = { b_so_id_ctu, b_so_id };
            string sql1 = "CPN_CTU_CHI_TIET_2_1";
            se.se_nsd obj = se.Fse_KTRA();
            // The same two conditions (b_kieu_cty "560" or unit "330") also select
            // file_mau_560.xls in btn_mau_Click, so these two paths change together.
            if (b_kieu_cty == "560" ||  obj.ma_dvi == "330")
            {
                sql1 = "CPN_CTU_CHI_TIET_2_1_560";
            }
            DataTable dt = dbsql.Fdt_LKE(_p, sql1);
            dt.TableName = "b_dt1";
            ds.Tables.Add(dt.Copy());

            DataTable dt1 = dbsql.Fdt_LKE(_p, "CPN_CTU_CHI_TIET_1_2");
            dt1.TableName = "b_dt2";
            ds.Tables.Add(dt1.Copy());

            DataTable dt2 = dbsql.Fdt_LKE(_p, "CPN_CTU_CHI_TIET_1_3");
            dt2.TableName = "b_dt3";
            ds.Tables.Add(dt2.Copy());

            return ds;
        }


        /// <summary>
        /// In append mode, a pending so_hieu Enter flag ("1") pulls focus back to so_hieu once and
        /// clears the flag, so the next Leave goes through.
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
            // This handler and the other single-line CheckedChanged handlers pass their checkbox
            // to chon_cot together with gr_lke.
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

        private void btn_mau_Click(object sender, EventArgs e)
        {
            // Picks the template by unit code, and the first matching branch wins. Unit 330 and
            // b_kieu_cty "560" are checked only after the long list, and any unmatched unit gets
            // file_mau.xls. The file is looked up in the bc folder under the startup path.
            se.se_nsd obj = se.Fse_KTRA();
            string str = "file_mau.xls";
            if (obj.ma_dvi == "650")
            {
                str = "file_mau_650.xls";
            }
            else if (obj.ma_dvi == "830" || obj.ma_dvi == "831")
            {
                str = "file_mau_830.xls";
            }
            else if (obj.ma_dvi == "740" || obj.ma_dvi == "741" || obj.ma_dvi == "170" || obj.ma_dvi == "171" || obj.ma_dvi == "760" || obj.ma_dvi == "110" || obj.ma_dvi == "120" || obj.ma_dvi == "280" || obj.ma_dvi == "260" || obj.ma_dvi == "300" || obj.ma_dvi == "320" || obj.ma_dvi == "642" || obj.ma_dvi == "380" || obj.ma_dvi == "390" || obj.ma_dvi == "290" || obj.ma_dvi == "420" || obj.ma_dvi == "430" || obj.ma_dvi == "440" || obj.ma_dvi == "460" || obj.ma_dvi == "500" || obj.ma_dvi == "220" || obj.ma_dvi == "340" || obj.ma_dvi == "660" || obj.ma_dvi == "550" || obj.ma_dvi == "510" || obj.ma_dvi == "580" || obj.ma_dvi == "240" || obj.ma_dvi == "590" || obj.ma_dvi == "100" || obj.ma_dvi == "820")
            {
                str = "file_mau_740.xls";
            }
            else if (obj.ma_dvi == "330" || b_kieu_cty == "560")
            {
                str = "file_mau_560.xls";
            }
            else if (obj.ma_dvi == "150" || obj.ma_dvi == "360")
            {
                str = "file_mau_150.xls";
            }
            else if (obj.ma_dvi == "180" || obj.ma_dvi == "181" || obj.ma_dvi == "182" || obj.ma_dvi == "183" || obj.ma_dvi == "184" || obj.ma_dvi == "185")
            {
                str = "file_mau_180.xls";
            }
            else if (obj.ma_dvi == "680" || obj.ma_dvi == "681" || obj.ma_dvi == "682" || obj.ma_dvi == "683" || obj.ma_dvi == "684" || obj.ma_dvi == "685" || obj.ma_dvi == "686" || obj.ma_dvi == "687" || obj.ma_dvi == "688" || obj.ma_dvi == "689" || obj.ma_dvi == "690" || obj.ma_dvi == "691")
            {
                str = "file_mau_680.xls";
            }
            else if (obj.ma_dvi == "730")
            {
                str = "file_mau_730.xls";
            }

            // Lấy đường dẫn đầy đủ đến file mẫu
            string filePath = System.IO.Path.Combine(Application.StartupPath, "bc", str);

            // Kiểm tra file có tồn tại không
            if (!System.IO.File.Exists(filePath))
            {
                MessageBox.Show($"Không tìm thấy file mẫu tại:\n{filePath}", "Thông báo");
                // A missing template stops here with its full path shown, so neither opening
                // method is tried.
                return;
            }
            try
            {
                // Cách 1: Mở bằng ProcessStartInfo (ưu tiên)
                System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo
                {
                    FileName = filePath,
                    UseShellExecute = true
                };

                // Opens the workbook with its shell-registered program; if that throws, the catch
                // starts an Excel instance through interop instead.
                System.Diagnostics.Process.Start(psi);
            }
            catch
            {
                // Cách 2: Dự phòng - Mở bằng Excel Application
                try
                {
                    // Khởi tạo Excel Application
                    Microsoft.Office.Interop.Excel.Application excelApp = new Microsoft.Office.Interop.Excel.Application();

                    // Mở workbook
                    excelApp.Workbooks.Open(filePath);

                    // Hiển thị Excel
                    excelApp.Visible = true;

                    // Đặt zoom 100% cho sheet đầu tiên
                    if (excelApp.ActiveWindow != null)
                    {
                        // Zoom and maximize are applied to the window only when Excel reports an
                        // active window.
                        excelApp.ActiveWindow.Zoom = 100;
                        excelApp.ActiveWindow.WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlMaximized;
                    }

                    // Tùy chọn: Phóng to cửa sổ Excel
                    excelApp.WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlMaximized;
                }
                catch (Exception ex)
                {
                    MessageBox.Show($"Không thể mở file mẫu: {ex.Message}");
                }
                finally
                {
                    // Runs after the interop attempt whether it succeeded or not, collecting and
                    // finalizing objects that are no longer referenced.
                    System.GC.Collect();
                    System.GC.WaitForPendingFinalizers();
                }
            }
        }


        private void chk_dtac_CheckedChanged(object sender, EventArgs e)
        {
            // The rate table combo is shown only while chk_dtac is checked.
            if (chk_dtac.Checked) ma_bcuoc.Visible = true;
            else ma_bcuoc.Visible = false;
        }

        private void tinh_gui_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter in tinh_gui starts a new manifest through ctu_moi.
                ctu_moi();
            }
        }



        private void so_hieu_TextChanged(object sender, EventArgs e)
        {

        }

        private void tong_cuoc_Click(object sender, EventArgs e)
        {

        }


        private void cod_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(cod, gr_lke);
        }

        private void gr_lke_Leave(object sender, EventArgs e)
        {

        }


        private void btn_excel_Click(object sender, EventArgs e)
        {
            try
            {
                // The output folder under the startup path is created when missing. The file name
                // carries a timestamp down to seconds, so each export gets its own file, which is
                // then opened through the shell.
                string folder = System.IO.Path.Combine(Application.StartupPath, "output");
                if (!System.IO.Directory.Exists(folder))
                {
                    System.IO.Directory.CreateDirectory(folder);
                }
                string filePath = System.IO.Path.Combine(folder, "baocao" + DateTime.Now.ToString("yyyy_MM_dd_HH_mm_ss") + ".xls");
                ultraGridExcelExporter1.Export(gr_lke, filePath);
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo
                {
                    FileName = filePath,
                    UseShellExecute = true
                });
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi khi xuất Excel: " + ex.Message);
            }
        }

        private void btn_xoa_bill_Click(object sender, EventArgs e)
        {
            // Deletes the active item. A row with an empty so_id is removed from the grid only; a
            // saved row is first deleted by CPN_BILL_XOA and removed from the grid only if that
            // call succeeds.
            if (gr_lke.ActiveRow == null) return;
            if (MessageBox.Show("Lưu ý: Xóa bưu phẩm được chọn", "Xóa bưu phẩm", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                try
                {
                    string b_id_ct = gr_lke.ActiveRow.Cells["so_id"].Value.ToString().Trim();
                    if (b_id_ct == "")
                    {
                        // b_xoa_dong is "C" just for the duration of ActiveRow.Delete; renumbering
                        // then precedes the totals, the same order used by every removal path.
                        b_xoa_dong = "C";
                        gr_lke.ActiveRow.Delete();
                        b_xoa_dong = "K";

                        grid2.P_DAT_STT(gr_lke);
                        chung_tu_tong(gr_lke);
                        return;
                    }
                    object[] _p = { b_id_ct };
                    try
                    {
                        dbsql.P_GOIHAM(_p, "CPN_BILL_XOA");
                        b_xoa_dong = "C";
                        gr_lke.ActiveRow.Delete();
                        b_xoa_dong = "K";
                        grid2.P_DAT_STT(gr_lke);
                        chung_tu_tong(gr_lke);
                        MessageBox.Show("Xóa bưu phẩm thành công");
                    }
                    catch (SqlException ex)
                    {
                        // When the stored procedure fails, the grid row is left in place, so the
                        // grid and the database stay matched.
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
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                }
            }
        }

        private void tn_qt_TextChanged(object sender, EventArgs e)
        {
            // Also runs when KTRA_BILL_SDBS sets tn_qt to "QT".
            CT_QT();
        }

        private void btnchon_Click(object sender, EventArgs e)
        {
            // Removes the active row from the grid only, with no database call; the finally block
            // resets b_xoa_dong to "K" even if Delete or the recalculation throws.
            if (gr_lke.ActiveRow == null) return;
            try
            {
                b_xoa_dong = "C";
                gr_lke.ActiveRow.Delete();
                grid2.P_DAT_STT(gr_lke);
                chung_tu_tong(gr_lke);
            }
            finally
            {
                b_xoa_dong = "K";
            }
        }

        private void button3_Click(object sender, EventArgs e)
        {
            // Checks which bills in a sheet have been used. The sheet is read with its first row
            // as header, and CPN_BP_EXCEL_PT returns so_bill with ktra. Each table is then opened
            // in its own Excel window.
            string fileName = string.Empty;
            DataTable bill = new DataTable();
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx";
                ofd.Title = "Select a Excel file";
                if (ofd.ShowDialog() == DialogResult.OK) fileName = ofd.FileName;
            }
            if (string.IsNullOrEmpty(fileName)) return;
        try
            {
                string cnn =
                    fileName.Contains("xlsx") ?
                "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + fileName + ";Extended Properties=\"Excel 12.0;IMEX=1\";" :
                "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + fileName + ";Extended Properties=\"Excel 8.0;IMEX=1\";";
                using (var conn = new System.Data.OleDb.OleDbConnection(cnn))
                {
                    using (var cmd = new System.Data.OleDb.OleDbDataAdapter("select * from [Sheet1$]", conn))
                    {
                        cmd.Fill(bill);
                    }
                }
                bang.P_DON(ref bill, "so_bill");
                bill.TableName = "bp";
                string so_url = bang.bang_xml(bill);

                DataTable dt1 = dbsql.Fdt_LKE(so_url, "CPN_BP_EXCEL_PT");
                DataTable bt = bill.Copy(), bt1 = bill.Copy();
                // bt loses bills marked ktra "1" and bt1 loses the rest. Example: with sheet bills
                // A, B, C and a result of A=1, B=0, bt keeps B, C and bt1 keeps A, C, so a bill
                // missing from the result stays in both.
                for (int i = 0; i < dt1.Rows.Count; i++)
                {
                    if (dt1.Rows[i]["ktra"].ToString() == "1")
                    {
                        bang.P_BO_HANG(ref bt, "so_bill", dt1.Rows[i]["so_bill"].ToString()); //Da su dung
                    }
                    else
                    {
                        bang.P_BO_HANG(ref bt1, "so_bill", dt1.Rows[i]["so_bill"].ToString());//chua su dung
                    }
                }
                // bt1 gets the tinh_trang column and is shown first, then bt, each after its own
                // message box.
                bang.P_THEM_COL(ref bt1, "tinh_trang", "Đã sử dụng");
                MessageBox.Show("Xuất Excel danh sách bill đã sử dụng");
                Excel_FromDataTable(bt1);
                MessageBox.Show("Xuất Excel danh sách bill chưa sử dụng");
                Excel_FromDataTable(bt);
                MessageBox.Show("Phân tích excel thành công!");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi phân tích Excel: " + ex.Message);
            }
        }

        private void button4_Click(object sender, EventArgs e)
        {
            // Starts a new manifest, then imports a file with b_file_bstt set to 1 only for that
            // nhap_file call.
            ctu_moi();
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



        private void btn_bstt_Click(object sender, EventArgs e)
        {
            // Collects the grid as table bp, strips commas from kluong_qd (for example "1,250"
            // becomes "1250") and stamps ma_dvi_htai with tinh_gui. It stops at the first ma_tinh
            // of three or four characters and reports the one-based row number, so nothing is
            // saved. Otherwise the rows go to CPN_BSTT_560 as XML.
            DataTable dt = grid2.Fdt_GRID_BANG(gr_lke);
            dt.TableName = "bp";
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dt.Rows[i]["kluong_qd"] = dt.Rows[i]["kluong_qd"].ToString().Replace(",", "");
                dt.Rows[i]["ma_dvi_htai"] = tinh_gui.Text;
                // ktra ma_tinh
                if (dt.Rows[i]["ma_tinh"].ToString().Length == 3 || dt.Rows[i]["ma_tinh"].ToString().Length == 4)
                {
                    MessageBox.Show("loi:sai ma tinh dòng " + (i + 1).ToString() + ":loi");
                    return;
                }
            }
            string _xml = bang.bang_xml(dt);

            object[] _p = { _xml };
            dbsql.P_GOIHAM(_p, "CPN_BSTT_560");
        }


        private void gr_lke_BeforePerformAction(object sender, Infragistics.Win.UltraWinGrid.BeforeUltraGridPerformActionEventArgs e)
        {
            // Only ExitEditMode is cancelled; every other grid action passes through.
            if (e.UltraGridAction == UltraGridAction.ExitEditMode)
            {
                e.Cancel = true; // chặn thao tác gây "ghi đè" và nhảy
                return;
            }
        }

        private void dien_thoai_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(dien_thoai, gr_lke);
        }
    }
}
