/*
 * Event handlers for a parcel bill screen backed by the gr_lke grid and stored procedures called
 * through dbsql. A bill is deleted from the database before its row leaves the grid, and the
 * b_xoa_dong flag is switched around each programmatic row delete. An Excel list of bill numbers
 * is checked against the database, split into two tables and opened in Excel through Interop. Grid
 * rows can be sent back in batch as XML, and leaving the consolidated bill box loads its counts
 * and date into the form.
 */
using Cthuvien;
using Cthuvien.hamdung;
using Infragistics.Win.UltraWinGrid;
using Microsoft.Office.Interop.Excel;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_selsavan : Cthuvien.fnhap
    {
        #region Sự kiện

        private void btn_xoa_bill_Click(object sender, EventArgs e)
        {
            // Nothing happens unless the user answers Yes.
            if (MessageBox.Show("Lưu ý: Xóa bưu phẩm được chọn", "Xóa bưu phẩm", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {
                try
                {
                    string so_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString().Trim();
                    // An empty so_id means the row has no database record, so it is only removed
                    // from the grid and no procedure is called.
                    if (so_id == "")
                    {
                        // b_xoa_dong is "C" only while Delete runs and is put back to "K" right
                        // after.
                        b_xoa_dong = "C";
                        gr_lke.ActiveRow.Delete();
                        b_xoa_dong = "K";
                    }
                    else
                    {
                        object[] pas = new object[] { so_id };
                        try
                        {
                            // The grid row is deleted only after CPN_BILL_XOA returns without an
                            // exception, so on failure the row stays and the error is shown.
                            dbsql.P_GOIHAM(pas, "CPN_BILL_XOA");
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
                        catch (System.Exception ex)
                        {
                            MessageBox.Show("loi: " + ex.Message);
                            return;
                        }
                    }
                }
                catch (Exception ex)
                { MessageBox.Show(ex.Message); }
            }
            else { }
        }
        /// <summary>
        /// CT_QT runs again on every text change, including each keystroke.
        /// </summary>
        private void tn_qt_TextChanged(object sender, EventArgs e)
        {
            CT_QT();
        }
        private void btnchon_Click(object sender, EventArgs e)
        {
            // The flag is set to "C" and, unlike the delete button, is not put back to "K" here.
            b_xoa_dong = "C";
            gr_lke.ActiveRow.Delete();
        }
        private void button3_Click(object sender, EventArgs e)
        {
            se.se_nsd u = se.Fse_KTRA();

            string fileName = string.Empty;
            System.Data.DataTable dt = new System.Data.DataTable();
            OpenFileDialog opfd = new OpenFileDialog();
            // Two filter entries, so either .xls or .xlsx files can be picked; cancelling leaves
            // fileName empty and the method returns.
            opfd.Filter = "XLS files (*.xls)|*.xls|" + " (*.xlsx)|*.xlsx";
            opfd.Title = "Select a Excel file";
            if (opfd.ShowDialog() == DialogResult.OK) fileName = opfd.FileName;
            if (fileName == string.Empty) return;
            try
            {
                System.Data.OleDb.OleDbConnection con = new System.Data.OleDb.OleDbConnection();
                // The provider is picked by whether the path contains "xlsx": ACE 12.0 for it, Jet
                // 4.0 otherwise; IMEX=1 is set in both strings.
                if (fileName.Contains("xlsx"))
                {
                    con.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + fileName + ";Extended Properties=\"Excel 12.0;IMEX=1\";";
                }
                else
                {
                    con.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + fileName + ";Extended Properties=\"Excel 8.0;IMEX=1\";";
                }
                System.Data.OleDb.OleDbDataAdapter ad = new System.Data.OleDb.OleDbDataAdapter();
                // Only a sheet named Sheet1 is read, and its first row supplies the column names,
                // so the file needs a so_bill column.
                ad = new System.Data.OleDb.OleDbDataAdapter("select * from  [Sheet1$]", con);
                ad.Fill(dt);
                bang.P_DON(ref dt, "so_bill");
                dt.TableName = "bp";
                string xm = bang.bang_xml(dt);
                // The bill list is sent as XML to CPN_BP_EXCEL_PT; each result row carries so_bill
                // and a ktra flag.
                System.Data.DataTable dts_beninh = dbsql.Fdt_LKE(xm, "CPN_BP_EXCEL_PT");
                // Two copies of the Excel table start identical and are then trimmed differently.
                System.Data.DataTable dt2_nc = dt.Copy();
                System.Data.DataTable dt2 = dt.Copy();
                int pm = 0;
                for (int i = 0; i < dts_beninh.Rows.Count; i++)
                {
                    // A ktra of "1" passes the bill to P_BO_HANG on dt2, any other value passes it
                    // to P_BO_HANG on dt2_nc.
                    if (dts_beninh.Rows[i]["ktra"].ToString() == "1")
                    {
                        bang.P_BO_HANG(ref dt2, "so_bill", dts_beninh.Rows[i]["so_bill"].ToString());
                    }
                    else
                    {
                        bang.P_BO_HANG(ref dt2_nc, "so_bill", dts_beninh.Rows[i]["so_bill"].ToString());
                    }
                }
                // dt2_nc gets a tinh_trang column set to "Đã sử dụng" and is opened first as the
                // used list; dt2 is opened second as the unused list.
                bang.P_THEM_COL(ref dt2_nc, "tinh_trang", "Đã sử dụng");
                MessageBox.Show("Xuất Excel danh sách bill đã sử dụng");
                this.Excel_FromDataTable(dt2_nc);
                MessageBox.Show("Xuất Excel danh sách bill chưa sử dụng");
                this.Excel_FromDataTable(dt2);
                MessageBox.Show("Phân tích excel thành công!");
            }
            catch (Exception eeee)
            {

            }
        }
        /// <summary>
        /// Opens a new Excel instance and workbook, writes column names in row 1 and each data row
        /// starting at row 2, then makes Excel visible for the user to save or close.
        /// </summary>
        private void Excel_FromDataTable(System.Data.DataTable dt)
        {
            int count = dt.Rows.Count;
            double d = 0;
            int i = 0;
            Microsoft.Office.Interop.Excel.Application excel;
            Microsoft.Office.Interop.Excel.Workbook worKbooK;
            Microsoft.Office.Interop.Excel.Worksheet worKsheeT;
            excel = new Microsoft.Office.Interop.Excel.Application();
            worKbooK = excel.Application.Workbooks.Add(true);
            //Tiêu đề
            int col = 0;
            // Cells are 1-based, so col is incremented before each write.
            foreach (DataColumn column in dt.Columns)
            {
                col++;
                excel.Cells[1, col] = column.ColumnName;
            }
            int row = 0;
            foreach (DataRow item in dt.Rows)
            {
                i++;
                row++;
                col = 0;
                foreach (DataColumn column in dt.Columns)
                {
                    col++;
                    excel.Cells[row + 1, col] = item[column.ColumnName];
                }
                // Integer division happens before the value becomes a double, for example i = 1
                // and count = 3 gives 100 / 3 = 33. With zero rows this loop does not run, so
                // count is never a divisor.
                double progressPercentage = (i * 100 / count);
                d = Math.Floor(progressPercentage);
            }
            object misValue = System.Reflection.Missing.Value;
            excel.Visible = true;

            worKsheeT = (Microsoft.Office.Interop.Excel.Worksheet)excel.ActiveSheet;
            worKsheeT.Activate();
        }
        private void button4_Click(object sender, EventArgs e)
        {
            // b_file_bstt is 1 only while nhap_file runs and is reset to 0 afterward.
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


        private void dr_kh_RowSelected(object sender, Infragistics.Win.UltraWinGrid.RowSelectedEventArgs e)
        {
            string kh = dr_kh.SelectedRow.Cells["ma"].Value.ToString();
        }
        private void btn_bstt_Click(object sender, EventArgs e)
        {
            // The grid contents are copied into a table named "bp" before being serialized to XML.
            System.Data.DataTable dt = grid2.Fdt_GRID_BANG(gr_lke);
            dt.TableName = "bp";
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Thousands separators are stripped from kluong_qd, for example "1,250" becomes
                // "1250".
                dt.Rows[i]["kluong_qd"] = dt.Rows[i]["kluong_qd"].ToString().Replace(",", "");
                dt.Rows[i]["ma_dvi_htai"] = tinh_gui.Text;
                // A ma_tinh of length 3 or 4 stops the batch, and nothing is sent to CPN_BSTT; the
                // message shows a 1-based row number.
                if (dt.Rows[i]["ma_tinh"].ToString().Length == 3 || dt.Rows[i]["ma_tinh"].ToString().Length == 4)
                {
                    MessageBox.Show("loi:sai ma tinh dòng " + (i + 1).ToString() + ":loi");
                    return;
                }
            }
            string CP_XML = bang.bang_xml(dt);
            object[] pas = new object[] { CP_XML };
            dbsql.P_GOIHAM(pas, "CPN_BSTT");
        }

        private void giao_dich_Resize(object sender, EventArgs e)
        {
            int ht = this.Height;

        }

        /// <summary>
        /// Cancels the grid's own DeleteSelectedRows action, so selected rows cannot be removed by
        /// that grid action.
        /// </summary>
        private void gr_lke_BeforePerformAction(object sender, BeforeUltraGridPerformActionEventArgs e)
        {
            //Chặn xóa dòng trong grid ultra
            if (e.UltraGridAction == UltraGridAction.DeleteSelectedRows)
            {
                e.Cancel = true;
            }
        }
        private void bill_tong_Leave(object sender, EventArgs e)
        {
            // Blank input is ignored; otherwise the bill number is upper-cased, panel2 is shown,
            // the details are loaded and focus moves to so_hieu.
            if (bill_tong.Text.ToString().Trim() != "")
            {
                string b_so_hieu = bill_tong.Text.ToUpper();
                string ngay = chuyen.CNG_CSO(ngay_nh.Text);
                panel2.Visible = true;
                CHUNG_TU_DEN_BILL_TONG(b_so_hieu);
                so_hieu.Focus();
            }
        }
        private void CHUNG_TU_DEN_BILL_TONG(string b_so_hieu)
        {
            se.se_nsd u = se.Fse_KTRA();
            object[] pas = new object[] { b_so_hieu };
            string proc = "CPN_CTU_BILL_TONG_CT";
            // The query runs before the try block, so only exceptions from filling the fields are
            // swallowed.
            System.Data.DataTable dt_loc = dbsql.Fdt_LKE(pas, proc);
            try
            {
                // Only the first returned row is used. It fills both counts, converts ngay_ht for
                // display, stores so_id_ctu in b_so_id_ctu and passes it to CHUYEN_HANG with "0".
                if (dt_loc.Rows.Count > 0)
                {
                    sl_thuc.Text = dt_loc.Rows[0]["so_luong_thuc"].ToString();
                    sl_xn.Text = dt_loc.Rows[0]["so_luong_nkho"].ToString();
                    ngay_nh.Text = chuyen.CSO_CNG(dt_loc.Rows[0]["ngay_ht"].ToString());
                    b_so_id_ctu = dt_loc.Rows[0]["so_id_ctu"].ToString();
                    CHUYEN_HANG(b_so_id_ctu, "0");
                }
                else
                {
                    // With no match, the bill box and both count boxes are cleared.
                    bill_tong.Text = "";
                    sl_thuc.Text = "";
                    sl_xn.Text = "";
                }
            }
            catch
            { }
        }

        private void gr_lke_SizeChanged(object sender, EventArgs e)
        {
        }

        private void gr_lke_AfterColPosChanged(object sender, AfterColPosChangedEventArgs e)
        {
            // The checkbox position is recalculated each time a grid column's position changes.
            P_VTRI_CHECKBOX();
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Follows the standard Windows Forms pattern: designer components are released only on
            // an explicit dispose, then the base form cleans up.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
