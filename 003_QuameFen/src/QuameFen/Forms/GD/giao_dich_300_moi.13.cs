/*
 * Event handlers for a WinForms entry screen that manages a consignment list: the gr_lke grid, the
 * document identified by b_so_id_ctu, and the server procedures reached through dbsql. Several
 * handlers read and write shared form flags (b_so_id_ctu, b_so_id_sdbs, b_so_hieu_enter, b_enter,
 * b_xoa_dong, b_nhap_file), so these flags act as state passed between events. Excel files move in
 * two directions: they are read through OLE DB, turned into XML with bang.bang_xml and sent to
 * stored procedures, and grid or server data is written out to Excel through Interop, c_excelmau
 * or bang helpers. The unit code from se.Fse_KTRA() (ma_dvi) chooses templates and export paths in
 * several places.
 */
using Cthuvien;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using KP_In_tem;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_300_moi : fnhap
    {
        private void so_hieu_Leave(object sender, EventArgs e)
        {
            // Focus is pulled back only while b_so_id_sdbs holds something other than "0" and
            // b_so_hieu_enter is "1". Resetting the flag to "0" means the next Leave lets focus
            // go, so each time the flag is set, focus is held once.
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
            // Each checkbox handler like this passes its own checkbox and gr_lke to chon_cot, so
            // one shared routine handles every column toggle.
            chon_cot(this.kluong_qd, this.gr_lke);
        }

        private void ng_nhan_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(this.ng_nhan, this.gr_lke);
        }

        private void ng_phat_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(this.ng_phat, this.gr_lke);
        }

        private void btn_mau_Click(object sender, EventArgs e)
        {
            var se_nsd = se.Fse_KTRA();
            var fileName = string.Empty;
            // b_kieu_cty "740" is checked before any unit code, so it wins over every ma_dvi
            // branch. Otherwise the first ma_dvi group that matches picks the template, and any
            // unit not listed falls through to file_mau.xls.
            if (b_kieu_cty == "740")
            {
                fileName = System.Windows.Forms.Application.StartupPath + @"\bc\file_mau_300_moi.xlsx";
            }
            else if (se_nsd.ma_dvi == "150" || se_nsd.ma_dvi == "330" || se_nsd.ma_dvi == "360" || se_nsd.ma_dvi == "850")
            {
                fileName = System.Windows.Forms.Application.StartupPath + @"\bc\file_mau_150.xls";
            }
            else if (se_nsd.ma_dvi == "180" || se_nsd.ma_dvi == "181" || se_nsd.ma_dvi == "182" || se_nsd.ma_dvi == "183" || se_nsd.ma_dvi == "184" || se_nsd.ma_dvi == "185")
            {
                fileName = System.Windows.Forms.Application.StartupPath + @"\bc\file_mau_180.xls";
            }
            else if (se_nsd.ma_dvi == "310")
            {
                fileName = System.Windows.Forms.Application.StartupPath + @"\bc\file_mau_310.xls";
            }
            else if (se_nsd.ma_dvi == "680" || se_nsd.ma_dvi == "681" || se_nsd.ma_dvi == "682"
                || se_nsd.ma_dvi == "683" || se_nsd.ma_dvi == "684" || se_nsd.ma_dvi == "685"
                || se_nsd.ma_dvi == "686" || se_nsd.ma_dvi == "687" || se_nsd.ma_dvi == "688"
                || se_nsd.ma_dvi == "689" || se_nsd.ma_dvi == "690" || se_nsd.ma_dvi == "682"
                || se_nsd.ma_dvi == "691" || se_nsd.ma_dvi == "500")
            {
                fileName = System.Windows.Forms.Application.StartupPath + @"\bc\file_mau_680.xls";
            }
            else if (se_nsd.ma_dvi == "300" || se_nsd.ma_dvi == "990" || se_nsd.ma_dvi == "301")
            {
                fileName = System.Windows.Forms.Application.StartupPath + @"\bc\file_mau_300_moi.xlsx";
            }
            else
            {
                fileName = System.Windows.Forms.Application.StartupPath + @"\bc\file_mau.xls";
            }

            try
            {
                // Process.Start on a file path asks the shell to open the file with its associated
                // program.
                System.Diagnostics.Process.Start(fileName);
            }
            catch (Exception)
            {
                try
                {
                    // If the shell open fails, Excel is started through Interop and the workbook
                    // is opened visible and maximized. All the optional Open arguments are passed
                    // as Type.Missing.
                    var excel = new Excel.Application();
                    var wb = excel.Workbooks.Open(fileName, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                    excel.Visible = true;
                    excel.ActiveWindow.Zoom = 100;
                    excel.ActiveWindow.WindowState = Excel.XlWindowState.xlMaximized;
                    excel.WindowState = Excel.XlWindowState.xlMaximized;
                }
                finally
                {
                    // This piece of code is for freeing up the unmanaged resources, otherwise excel process will stay alive even after closing.  
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
                // Once the Interop attempt finishes, the exception from Process.Start is still
                // raised to the caller. If the Interop attempt itself throws, that newer exception
                // takes its place.
                throw;
            }
        }

        private void chk_dtac_CheckedChanged(object sender, EventArgs e)
        {
            // ma_bcuoc is shown exactly while chk_dtac is checked.
            if (chk_dtac.Checked)
                ma_bcuoc.Visible = true;
            else
                ma_bcuoc.Visible = false;
        }

        private void tinh_gui_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode == Keys.Return)
            {
                // Pressing Enter in tinh_gui calls ctu_moi. No other key does anything here.
                ctu_moi();
            }
        }

        private void ten_ctu_Leave(object sender, EventArgs e)
        {
            var dt = grid2.Fdt_GRID_BANG(gr_lke);
            // When chk_bill_td is checked, the table read from the grid is left as it is.
            // bang.P_DON on so_hieu runs only when the box is unchecked and ten_ctu is blank.
            if (this.chk_bill_td.Checked)
            {
            }
            else if (this.ten_ctu.Text.ToString().Trim() == "")
            {
                bang.P_DON(ref dt, "so_hieu");
            }

            // ctu_moi runs only if no document is loaded (b_so_id_ctu is "0") and the grid holds
            // at most one row. The single & evaluates both operands, with the same result as &&
            // here.
            if (this.b_so_id_ctu == "0" & dt.Rows.Count <= 1)
            {
                ctu_moi();
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            string path = string.Empty;
            DataTable dt_doi_chieu = new DataTable();
            dt_doi_chieu.TableName = "bill";
            OpenFileDialog op_dialog = new OpenFileDialog();
            op_dialog.Filter = "XLS files (*.xls)|*.xls| (*.xlsx) |*.xlsx";
            op_dialog.Title = "Select a Excel file";

            if (op_dialog.ShowDialog() == DialogResult.OK)
                path = op_dialog.FileName;

            // An empty path means the dialog was cancelled, so nothing is read.
            if (path == string.Empty)
            {
                return;
            }
            try
            {
                System.Data.OleDb.OleDbConnection cnn = new System.Data.OleDb.OleDbConnection();
                // A path containing "xlsx" anywhere selects the ACE provider. Any other path uses
                // Jet, which reads only the older .xls format.
                if (path.Contains("xlsx"))
                {
                    // HDR=NO makes the sheet's first row arrive as ordinary data, and
                    // ImportMixedTypes=Text with IMEX=1 reads mixed columns as text. That first
                    // row is used below for column names.
                    cnn.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + path + ";Extended Properties=\"Excel 12.0;IMEX=1;HDR=NO;ImportMixedTypes=Text\";";
                }
                else
                {
                    cnn.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + path + ";Extended Properties=\"Excel 8.0;IMEX=1;HDR=NO;ImportMixedTypes=Text\";";
                }
                // Only the sheet named Sheet1 is read. A workbook without that sheet makes Fill
                // throw, and the outer catch shows the message.
                System.Data.OleDb.OleDbDataAdapter da = new System.Data.OleDb.OleDbDataAdapter("select * from  [Sheet1$]", cnn);
                da.Fill(dt_doi_chieu);
                for (int i = 0; i < dt_doi_chieu.Columns.Count; i++)
                {
                    if (i < 3)
                    {
                        // The first three columns take their names from the cells of the first
                        // row. For example, a header row "so_bill | cuoc | x" names the columns
                        // so_bill, cuoc and x.
                        dt_doi_chieu.Columns[i].ColumnName = dt_doi_chieu.Rows[0][i].ToString();
                    }
                    try
                    {
                        if (i > 2)
                            dt_doi_chieu.Columns.RemoveAt(4);
                    }
                    catch
                    {
                    }
                }
                // The header row is deleted and the change is accepted so that it is really
                // removed before the data is processed.
                dt_doi_chieu.Rows[0].Delete();
                dt_doi_chieu.AcceptChanges();

                bang.P_DON(ref dt_doi_chieu, "so_bill");


                DataColumnCollection cols = dt_doi_chieu.Columns;

                if (cols.Contains("cuoc"))
                {

                }
                else
                {
                    // If the file has no cuoc column, one is added so the loop below can fill
                    // every row with "0".
                    dt_doi_chieu.Columns.Add("cuoc");
                }


                for (int i = 0; i < dt_doi_chieu.Rows.Count; i++)
                {
                    if (dt_doi_chieu.Rows[i]["cuoc"].ToString().Trim() == "")
                    {
                        dt_doi_chieu.Rows[i]["cuoc"] = "0";
                    }
                    // Both thousands separators are stripped before parsing. "12,500" becomes
                    // "12500", and "1.250" also becomes "1250".
                    dt_doi_chieu.Rows[i]["cuoc"] = dt_doi_chieu.Rows[i]["cuoc"].ToString().Trim().Replace(",", "").Replace(".", "");

                    try
                    {
                        // A value that still fails int.Parse stops the whole import before
                        // anything is sent. The message shows the zero-based data row index, so
                        // the first data row appears as 0.
                        dt_doi_chieu.Rows[i]["cuoc"] = int.Parse(dt_doi_chieu.Rows[i]["cuoc"].ToString());
                    }
                    catch
                    {
                        System.Windows.Forms.MessageBox.Show("lỗi cước dòng: " + i.ToString());
                        return;
                    }
                }

                // The cleaned table, named "bill", is serialized to XML and sent in one call to
                // CPN_BILL_DTAC_NH_EXCEL.
                var v_sql = bang.bang_xml(dt_doi_chieu);
                dbsql.P_GOIHAM(v_sql, "CPN_BILL_DTAC_NH_EXCEL");
                MessageBox.Show("Cap nhat bill doi tac thanh cong");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message); //write actual exception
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
            int ngay_so = chuyen.CNG_SO(ngay_nh.Text);


            // chuyen.CNG_SO returning 30000101 is treated as an invalid date entry, and focus goes
            // back to ngay_nh.
            if (ngay_so == 30000101)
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
            // The date change is sent only for a loaded document with b_so_id_sdbs equal to "0".
            // The server receives the document id, the date as a number, and the current ten_ctu
            // text.
            if (b_so_id_ctu != "0" & b_so_id_sdbs == "0")
            {
                object[] v_sql = {
                    this.b_so_id_ctu,
                    ngay_so,
                    this.ten_ctu.Text
                };
                try
                {
                    dbsql.P_GOIHAM(v_sql, "CPN_BKE_NGAY_SUA");
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        private void cod_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(this.cod, this.gr_lke);
        }

        private void gr_lke_Leave(object sender, EventArgs e)
        {
        }

        private void gr_lke_BeforeCellDeactivate(object sender, CancelEventArgs e)
        {
            // b_enter is saved and cleared while ktra_dthu runs, then restored. This keeps the
            // check from acting on the Enter state, and other handlers see the flag unchanged
            // afterwards.
            var chk = b_enter;
            b_enter = false;
            var v_cot_key = this.gr_lke.ActiveCell.Column.Key;
            // The revenue check runs only when the currency is VND. Leaving either dthu or dthu_qd
            // checks the dthu column.
            if (v_cot_key == "dthu" & this.ma_nt.Text == "VND")
            {
                ktra_dthu(this.gr_lke, "dthu");
            }
            if (v_cot_key == "dthu_qd" & this.ma_nt.Text == "VND")
            {
                ktra_dthu(this.gr_lke, "dthu");
            }
            b_enter = chk;
        }

        private void btn_excel_Click(object sender, EventArgs e)
        {

            var se_nsd = se.Fse_KTRA();
            var all_ds = new DataSet();
            var dt_5 = new DataTable();
            var dt_1 = new DataTable();
            var dt_bk = new DataTable();
            var dt_ct = new DataSet();

            // Unit 620 loads the document detail through P_CTU_CT_EXCEL. Every other unit uses
            // P_CTU_CT. In both cases only the first table of the returned set is used.
            if (se_nsd.ma_dvi == "620")
            {
                dt_ct = P_CTU_CT_EXCEL(b_so_id_ctu, "0");
            }
            else
            {
                dt_ct = P_CTU_CT(b_so_id_ctu, "0");
            }

            var v_dt_ct = dt_ct.Tables[0];
            // For these units the raw detail table goes straight to bang.Excel_FromDataTable, and
            // none of the template tables below are built.
            if (se_nsd.ma_dvi == "640" || se_nsd.ma_dvi == "350" || se_nsd.ma_dvi == "351" || se_nsd.ma_dvi == "460"
                || se_nsd.ma_dvi == "400" || se_nsd.ma_dvi == "401")
            {
                bang.Excel_FromDataTable(v_dt_ct);
                return;
            }

            dt_bk = v_dt_ct.Copy();
            dt_bk.TableName = "BK";

            var dt_ch = new DataTable();
            dt_ch.TableName = "CH";
            dt_ch.Columns.Add("ngay_ht", typeof(string));
            dt_ch.Columns.Add("ten_bke", typeof(string));
            dt_ch.Columns.Add("so_bke", typeof(string));
            dt_ch.Columns.Add("barcode", typeof(string));
            dt_ch.Rows.Add();
            dt_ch.Rows[0]["ngay_ht"] = this.gio_nh.Text.ToString() + ' ' + ngay_nh.Text;
            dt_ch.Rows[0]["ten_bke"] = this.ten_ctu.Text;
            // The list number is the six characters that start at index 8 of b_so_id_ctu. For
            // example, "00000000123456" gives "123456" and a barcode value of "*123456*". An id
            // shorter than 14 characters makes Substring throw, and because this happens before
            // the try block, the exception leaves the handler.
            dt_ch.Rows[0]["so_bke"] = b_so_id_ctu.ToString().Substring(8, 6);
            dt_ch.Rows[0]["barcode"] = '*' + b_so_id_ctu.ToString().Substring(8, 6) + '*';

            all_ds.Tables.Add(dt_bk);
            all_ds.Tables.Add(dt_ch);
            string fileName = "";


            // The template name starts as BKE_CT, and units 360, 620 and 650 each switch to their
            // own variant.
            string v_file_form = "BKE_CT";
            if (se_nsd.ma_dvi == "360")
            {
                v_file_form = "BKE_CT_360";
            }
            if (se_nsd.ma_dvi == "620")
            {
                v_file_form = "BKE_CT_620";
            }
            if (se_nsd.ma_dvi == "650")
            {
                v_file_form = "BKE_CT_650";
            }

            try
            {
                float fromheader = 0;
                float fromfooter = 0;

                if (se_nsd.ma_dvi == "650")
                {
                    try
                    {
                        fromheader = 0;
                        fromfooter = 0;
                    }
                    catch { }
                    var url = "";
                    // Unit 650 builds its file with bang.bang_to_excel, which returns the file
                    // location through url. That file is then opened through the shell, and an
                    // open failure is ignored.
                    bang.bang_to_excel(all_ds, v_file_form, ref url);
                    try
                    {
                        System.Diagnostics.Process.Start(url);
                    }
                    catch (Exception)
                    {

                    }
                    return;
                }
                else
                {
                    // All other units fill the XML template named by v_file_form through
                    // c_excelmau.InputExcel, writing under "output/". The server name from the
                    // session and zero margins are passed along.
                    c_excelmau.InputExcel(all_ds, v_file_form + ".xml", "output/", ref fileName, se_nsd.ten_sv, fromheader, fromfooter, 0, 0);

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
                    // The cell value is read and trimmed. If there is no active row, the exception
                    // is caught by the outer handler and its message is shown.
                    string so_id = this.gr_lke.ActiveRow.Cells["so_id"].Value.ToString().Trim();
                    // A row with an empty so_id has not been saved, so it is removed from the grid
                    // only and the server is not called.
                    if (so_id == "")
                    {
                        // b_xoa_dong is set to "C" just for the duration of the grid Delete and
                        // set back to "K" right after. This lets the grid's row-delete logic tell
                        // that the deletion came from code.
                        this.b_xoa_dong = "C";
                        this.gr_lke.ActiveRow.Delete();
                        this.b_xoa_dong = "K";
                        return;
                    }

                    object[] v_sql = {
                    so_id
                };
                    try
                    {
                        // The server delete runs first, and the grid row is removed only if it
                        // succeeds. After a SQL or other error the row stays in the grid.
                        dbsql.P_GOIHAM(v_sql, "CPN_BILL_XOA");
                        this.b_xoa_dong = "C";
                        this.gr_lke.ActiveRow.Delete();
                        this.b_xoa_dong = "K";
                        MessageBox.Show("Xóa bưu phẩm thành công");
                    }
                    catch (System.Data.SqlClient.SqlException sql_E)
                    {
                        MessageBox.Show("loi: " + sql_E.Message);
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
                }
            }
            else { }
        }

        private void tn_qt_TextChanged(object sender, EventArgs e)
        {
            // Every text change in tn_qt reruns CT_QT.
            CT_QT();
        }

        private void btnchon_Click(object sender, EventArgs e)
        {

            // The active row is deleted with b_xoa_dong set to "C", and the flag is not set back
            // here.
            this.b_xoa_dong = "C";
            this.gr_lke.ActiveRow.Delete();
        }

        private void button3_Click(object sender, EventArgs e)

        {
            var se_nsd = se.Fse_KTRA();

            string path = string.Empty;
            DataTable dt_doi_chieu = new DataTable();
            OpenFileDialog op_dialog = new OpenFileDialog();
            op_dialog.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx";
            op_dialog.Title = "Select a Excel file";

            if (op_dialog.ShowDialog() == DialogResult.OK)
                path = op_dialog.FileName;

            if (path == string.Empty)
            {
                return;
            }
            try
            {
                System.Data.OleDb.OleDbConnection cnn = new System.Data.OleDb.OleDbConnection();
                // Unlike button1_Click, the connection string here leaves HDR at its default, so
                // the sheet's first row supplies the column names directly.
                if (path.Contains("xlsx"))
                {
                    cnn.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + path + ";Extended Properties=\"Excel 12.0;IMEX=1\";";
                }
                else
                {
                    cnn.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + path + ";Extended Properties=\"Excel 8.0;IMEX=1\";";
                }
                System.Data.OleDb.OleDbDataAdapter da = new System.Data.OleDb.OleDbDataAdapter();
                da = new System.Data.OleDb.OleDbDataAdapter("select * from  [Sheet1$]", cnn);
                da.Fill(dt_doi_chieu);
                bang.P_DON(ref dt_doi_chieu, "so_bill");
                dt_doi_chieu.TableName = "bp";
                var v_s_xml = Cthuvien.bang.bang_xml(dt_doi_chieu);
                // CPN_BP_EXCEL_PT returns one row per bill with a ktra flag. That result decides
                // how the two copies of the imported list are split below.
                var dt_ketqua = dbsql.Fdt_LKE(v_s_xml, "CPN_BP_EXCEL_PT");
                var dt_sudung = dt_doi_chieu.Copy();
                var dt_chuasd = dt_doi_chieu.Copy();
                var v_i = 0;
                for (int i = 0; i < dt_ketqua.Rows.Count; i++)
                {
                    // A bill with ktra "1" is removed from dt_chuasd, so it stays only in
                    // dt_sudung. Any other value removes it from dt_sudung instead. A bill missing
                    // from the result stays in both lists.
                    if (dt_ketqua.Rows[i]["ktra"].ToString() == "1")
                    {
                        bang.P_BO_HANG(ref dt_chuasd, "so_bill", dt_ketqua.Rows[i]["so_bill"].ToString());
                    }
                    else
                    {
                        bang.P_BO_HANG(ref dt_sudung, "so_bill", dt_ketqua.Rows[i]["so_bill"].ToString());
                    }
                }
                // Only the dt_sudung list gets the added tinh_trang column before export.
                bang.P_THEM_COL(ref dt_sudung, "tinh_trang", "Đã sử dụng");
                MessageBox.Show("Xuất Excel danh sách bill đã sử dụng");
                // The two lists are exported in turn to separate Excel instances, each announced
                // by a message box first.
                Excel_FromDataTable(dt_sudung);
                MessageBox.Show("Xuất Excel danh sách bill chưa sử dụng");
                Excel_FromDataTable(dt_chuasd);
                MessageBox.Show("Phân tích excel thành công!");

            }
            catch (Exception)
            {
                // Any failure during reading, the server call or export ends the handler silently,
                // with no message.
                return;
            }
        }

        /// <summary>
        /// Writes the table into a new workbook cell by cell: column names go in row 1 and data row
        /// r goes in sheet row r + 1. Excel is then shown without saving.
        /// </summary>
        private void Excel_FromDataTable(System.Data.DataTable dt)
        {
            int dong1 = dt.Rows.Count;
            double tiendo = 0;
            int dong_1 = 0;
            Excel.Application app = new Excel.Application();
            Excel._Workbook workbook = (Excel._Workbook)app.Application.Workbooks.Add(true);
            Excel._Worksheet worksheet = null;

            int Cot = 0;
            foreach (System.Data.DataColumn column in dt.Columns)
            {
                Cot = Cot + 1;
                // Interop cell indexes start at 1, which is why Cot and q are incremented before
                // each write.
                app.Cells[1, Cot] = column.ColumnName;

            }

            var r = 0;
            foreach (System.Data.DataRow row in dt.Rows)
            {
                dong_1 = dong_1 + 1;
                r = r + 1;


                var q = 0;

                foreach (DataColumn col in dt.Columns)
                {
                    q = q + 1;
                    app.Cells[r + 1, q] = row[col.ColumnName];
                }

                // This percentage is computed inside the row loop only. An empty table therefore
                // skips the loop, so no division by zero happens and only the header row is
                // written.
                var dm_1 = dong_1 * 100 / dong1;
                tiendo = Math.Floor((double)dm_1);


            }
            object misValue = System.Reflection.Missing.Value;
            app.Visible = true;
            // Excel is made visible and its active sheet activated, leaving the workbook open for
            // the user.
            worksheet = (Excel._Worksheet)app.ActiveSheet;
            worksheet.Activate();
        }

        private void button4_Click(object sender, EventArgs e)
        {

            // Both file-import flags are set to 1 before nhap_file runs, so that routine can tell
            // it was started from this button.
            this.b_nhap_file = 1;
            this.b_file_bstt = 1;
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
                var v_ma = this.dr_kh.SelectedRow.Cells["ma"].Value.ToString();

            }
            catch { }
        }

        private void btn_bstt_Click(object sender, EventArgs e)
        {
            var dt_bp = grid2.Fdt_GRID_BANG(this.gr_lke);
            dt_bp.TableName = "bp";
            for (int i = 0; i < dt_bp.Rows.Count; i++)
            {
                // Commas are stripped from kluong_qd before it is serialized, so "1,250" is sent
                // as "1250".
                dt_bp.Rows[i]["kluong_qd"] = dt_bp.Rows[i]["kluong_qd"].ToString().Replace(",", "");
                // Every row's ma_dvi_htai is overwritten with the tinh_gui text.
                dt_bp.Rows[i]["ma_dvi_htai"] = this.tinh_gui.Text;
                // Any row whose ma_tinh is 3 or 4 characters long stops the whole update. The
                // message shows a one-based row number, and nothing has been sent to the server
                // yet.
                if (dt_bp.Rows[i]["ma_tinh"].ToString().Length == 3 || dt_bp.Rows[i]["ma_tinh"].ToString().Length == 4)
                {
                    MessageBox.Show("loi:sai ma tinh dòng " + (i + 1).ToString() + ":loi");
                    return;
                }
            }
            var v_sql = bang.bang_xml(dt_bp);
            object[] p_1 =
            {
                v_sql,
            };
            try
            {
                // All grid rows are sent in one XML call to CPN_BSTT_300. b_nhap_file is reset to
                // 0 only when that call succeeds.
                dbsql.P_GOIHAM(p_1, "CPN_BSTT_300");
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
            // While b_so_hieu_enter is "-1", every keystroke in so_hieu is swallowed and focus is
            // kept in the field.
            if (b_so_hieu_enter == "-1")
            {
                e.Handled = true;
                this.so_hieu.Focus();
            }
            else
                e.Handled = false;

        }

        private void so_hieu_Click(object sender, EventArgs e)
        {

        }

        private void kgia_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(this.kgia, this.gr_lke);
        }

        protected override void Dispose(bool disposing)
        {
            // This is the standard WinForms disposal: components created by the designer are
            // disposed only on an explicit Dispose, and the base form always finishes the cleanup.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


    }
}
