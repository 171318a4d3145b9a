/*
 * Event handlers for a manifest entry form: they pick and open an Excel template per branch,
 * import partner bill fees and check bill lists read from Sheet1 of a chosen workbook through OLE
 * DB, export the loaded manifest to Excel, delete grid rows and their stored shipments, change a
 * manifest's date and submit supplementary rows. Most handlers read shared form fields such as
 * b_so_id_ctu, b_so_id_sdbs and b_xoa_dong, and hand work to the database by passing a stored
 * procedure name to dbsql.P_GOIHAM or dbsql.Fdt_LKE. Spreadsheet and grid data are loaded into a
 * DataTable, serialized with bang.bang_xml and sent as a single XML parameter. The column
 * checkboxes all pass themselves and gr_lke to chon_cot.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Data.SqlClient;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Documents.Excel;
using System.Windows.Forms.DataVisualization.Charting;
using Cthuvien;
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_300 : Cthuvien.fnhap 
    {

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

        private void chk_dtac_CheckedChanged(object sender, EventArgs e)
        {
            // ma_bcuoc is shown only while chk_dtac is checked.
            if (chk_dtac.Checked)
                ma_bcuoc.Visible = true;
            else
                ma_bcuoc.Visible = false;
                
        }

        private void tinh_gui_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in tinh_gui calls ctu_moi.
            if (e.KeyCode == Keys.Return) { ctu_moi(); }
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



        private void btn_xoa_bill_Click(object sender, EventArgs e)
        {
            DialogResult dialogResult = MessageBox.Show("Lưu ý: Xóa bưu phẩm được chọn", "Xóa bưu phẩm", MessageBoxButtons.YesNo);
            if (dialogResult == DialogResult.Yes)
            {
                try
                {
                    // An empty so_id marks a row that has no stored shipment, so it is only
                    // removed from the grid, with no database call.
                    string so_idxoa = gr_lke.ActiveRow.Cells["so_id"].Value.ToString().Trim();
                    if (so_idxoa == "")
                    {
                        // b_xoa_dong is "C" only while the row is being deleted and goes back to
                        // "K" right after.
                        b_xoa_dong = "C";
                        gr_lke.ActiveRow.Delete();
                        b_xoa_dong = "K";
                        return;
                    }
                    object[] oPara = new object[] { so_idxoa };
                    try
                    {
                        // The shipment is deleted on the server first. The grid row is removed
                        // only if CPN_BILL_XOA succeeds, so a failed call leaves the grid
                        // unchanged.
                        dbsql.P_GOIHAM(oPara, "CPN_BILL_XOA");
                        b_xoa_dong = "C";
                        gr_lke.ActiveRow.Delete();
                        b_xoa_dong = "K";
                        MessageBox.Show("Xóa bưu phẩm thành công");

                    }
                    catch (SqlException bug)
                    {
                        MessageBox.Show("loi: " + bug.Message);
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
                    // A missing active row makes the ActiveRow access throw, and the message is
                    // shown here.
                    MessageBox.Show(ex.Message);
                }
            }
            else if (dialogResult == DialogResult.No)
            {
            }
        }
        private void tn_qt_TextChanged(object sender, EventArgs e)
        {
            // CT_QT runs on every text change in tn_qt, including each keystroke.
            CT_QT();
        }

        

        private void btnchon_Click(object sender, EventArgs e)
        {
            // Removes the active grid row without any database call and leaves b_xoa_dong at "C"
            // afterwards.
            b_xoa_dong = "C";
            gr_lke.ActiveRow.Delete();
        }

        void Excel_FromDataTable(DataTable dt)
        {
            // Writes the table into a new Excel workbook cell by cell through COM. Column names go
            // in row 1, and data row r goes in Excel row r+1.
            int tong_so_dong = dt.Rows.Count;
            double phantramhoanthanh = 0;
            int count = 0;

            Microsoft.Office.Interop.Excel.Application excel;
            Microsoft.Office.Interop.Excel.Workbook worKbooK;

            excel = (Microsoft.Office.Interop.Excel.Application)Activator.CreateInstance(
            System.Runtime.InteropServices.Marshal.GetTypeFromCLSID(
            new Guid("00024500-0000-0000-C000-000000000046")));
            // create a new workbook
            worKbooK = excel.Application.Workbooks.Add(true);
            //inserts firstrow headertext
            int colIndex = 0;

            foreach (DataColumn dc in dt.Columns)
            {
                colIndex++;
                excel.Cells[1, colIndex] = dc.ColumnName;
            }

            int rowIndex = 0;
            foreach (DataRow dr in dt.Rows)
            {
                count++;
                rowIndex++;
                colIndex = 0;
                foreach (DataColumn dc in dt.Columns)
                {
                    colIndex++;
                    excel.Cells[rowIndex + 1, colIndex] = dr[dc.ColumnName];
                }
                // count*100/tong_so_dong is integer division before it is widened to Double; for 1
                // of 3 rows it gives 33. An empty table never reaches this line, so there is no
                // division by zero.
                Double total = count * 100 / tong_so_dong;
                phantramhoanthanh = Math.Floor(total);
            }
            Object defaultColumnWidth = System.Reflection.Missing.Value;
            // The workbook is shown but never saved or closed, so the user decides whether to keep
            // it.
            excel.Visible = true;
            Microsoft.Office.Interop.Excel.Worksheet ws = (Microsoft.Office.Interop.Excel.Worksheet)excel.ActiveSheet;
            ws.Activate();
        }

        private void button4_Click(object sender, EventArgs e)
        {
            // Both flags are set to 1 before nhap_file is called.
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
        private void btn_bstt_Click(object sender, EventArgs e)
        {
            DataTable dtNHAP;
            // Sends the whole grid as supplementary rows in a table named "bp".
            dtNHAP = grid2.Fdt_GRID_BANG(gr_lke);
            dtNHAP.TableName = "bp";

            for (int i = 0; i < dtNHAP.Rows.Count; i++)
            {
                // Commas are removed from kluong_qd, and ma_dvi_htai is overwritten with the
                // tinh_gui text on every row.
                dtNHAP.Rows[i]["kluong_qd"]= dtNHAP.Rows[i]["kluong_qd"].ToString().Replace(",", "");
                dtNHAP.Rows[i]["ma_dvi_htai"] = tinh_gui.Text;
                // A ma_tinh of exactly 3 or 4 characters stops the whole submission and reports
                // the 1-based row. For example, "HNI" is rejected, while a 2- or 5-character code
                // passes.
                if (dtNHAP.Rows[i]["ma_tinh"].ToString().Length==3 || dtNHAP.Rows[i]["ma_tinh"].ToString().Length == 4)
                {
                    MessageBox.Show("loi:sai ma tinh dòng " + (i + 1) + ":loi");
                    return;
                }    
                

            }

            string xml = bang.bang_xml(dtNHAP);
            object[] para = new object[] { xml };
            try
            {
                // All rows go to CPN_BSTT_300 in one call, and b_nhap_file returns to 0 only when
                // that call succeeds.
                dbsql.P_GOIHAM(para, "CPN_BSTT_300");
                b_nhap_file = 0;
                MessageBox.Show("BSTT thành công");
                
            }
            catch (Exception ex)
            {
                MessageBox.Show("loi:" + ex.Message + ":loi");
            }
        }
        private void so_hieu_KeyPress(object sender, KeyPressEventArgs e)
        {
            // While b_so_hieu_enter is "-1", every keystroke in so_hieu is swallowed and focus
            // stays on the box.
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

        private void kgia_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(kgia, gr_lke);
        }

        /// <summary>
        /// Releases the designer component container only on an explicit dispose, and then lets the
        /// base form finish its own cleanup.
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
