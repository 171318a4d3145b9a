/*
 * Event handlers for a WinForms form derived from fnhap that edits a list of items in the grid
 * gr_lke, along with helpers that move data between Excel and the database. Checkbox handlers pass
 * the toggled box and the grid to chon_cot. Import buttons read the worksheet Sheet1 through OLE
 * DB, serialize the rows to XML with bang.bang_xml and hand that XML to named routines through
 * dbsql. Export buttons write query or grid data to Excel through interop or template exporters.
 * Form fields shared across handlers steer control flow: b_so_id_ctu, b_so_id_sdbs,
 * b_so_hieu_enter, b_enter, and b_xoa_dong, which is set to "C" before programmatic row deletes.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Linq;

using Cthuvien;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_kg : Cthuvien.fnhap
    {
        /// <summary>
        /// Pulls focus back to so_hieu only when b_so_id_sdbs is not "0" and b_so_hieu_enter is
        /// "1". The flag is then reset to "0", so the next Leave lets focus go.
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
        /// Delegates to chon_cot with this checkbox and gr_lke; ng_nhan, ng_phat and cod use the
        /// same pattern.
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
        /// Picks a template workbook from the bc folder under the executable's directory.
        /// b_kieu_cty "740" is tested first and takes precedence over the unit code. Otherwise
        /// gt1.ma_dvi is matched against fixed groups of codes, and any unmatched code falls back
        /// to file_mau.xls. Example: ma_dvi "183" with b_kieu_cty not "740" opens file_mau_180.xls.
        /// </summary>
        private void btn_mau_Click(object sender, EventArgs e)
        {
            se.se_nsd gt1 = se.Fse_KTRA();
            string f1 = "";
            if (b_kieu_cty == "740")
            {
                f1 = Application.StartupPath + "\\bc\\file_mau_740.xls";
            }
            else if ((gt1.ma_dvi == "150") || (gt1.ma_dvi == "330") || (gt1.ma_dvi == "360") || (gt1.ma_dvi == "850"))
            {
                f1 = Application.StartupPath + "\\bc\\file_mau_150.xls";
            }
            else if ((gt1.ma_dvi == "180") || (gt1.ma_dvi == "181") || (gt1.ma_dvi == "182") || (gt1.ma_dvi == "183") || (gt1.ma_dvi == "184") || (gt1.ma_dvi == "185"))
            {
                f1 = Application.StartupPath + "\\bc\\file_mau_180.xls";
            }
            else if (gt1.ma_dvi == "310")
            {
                f1 = Application.StartupPath + "\\bc\\file_mau_310.xls";
            }
            else if ((gt1.ma_dvi == "680") || (gt1.ma_dvi == "681") || (gt1.ma_dvi == "682") || (gt1.ma_dvi == "683") || (gt1.ma_dvi == "684") || (gt1.ma_dvi == "685") || (gt1.ma_dvi == "686") || (gt1.ma_dvi == "687") || (gt1.ma_dvi == "688") || (gt1.ma_dvi == "689") || (gt1.ma_dvi == "690") || (gt1.ma_dvi == "682") || (gt1.ma_dvi == "691") || (gt1.ma_dvi == "500"))
            {
                f1 = Application.StartupPath + "\\bc\\file_mau_680.xls";
            }
            else if (gt1.ma_dvi == "730")
            {
                f1 = Application.StartupPath + "\\bc\\file_mau_730.xls";
            }
            else
            {
                f1 = Application.StartupPath + "\\bc\\file_mau.xls";
            }

            // Process.Start opens the file with the program the shell associates with it; Excel
            // automation is attempted only if this call throws.
            try
            {
                System.Diagnostics.Process.Start(f1);
            }
            catch (Exception)
            {

                try
                {
                    // Fallback path: starts Excel through interop, opens the template, makes it
                    // visible and maximizes both the window and the application at 100% zoom.
                    Microsoft.Office.Interop.Excel.Application ExcelAplication;
                    Microsoft.Office.Interop.Excel._Workbook ExcelWorkbook;
                    ExcelAplication = new Microsoft.Office.Interop.Excel.Application();
                    ExcelWorkbook = ExcelAplication.Workbooks.Open(f1, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing);
                    ExcelAplication.Visible = true;
                    ExcelAplication.ActiveWindow.Zoom = 100;
                    ExcelAplication.ActiveWindow.WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlMaximized;
                    ExcelAplication.WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlMaximized;
                }
                catch (Exception)
                {
                    throw;
                }
                finally
                {
                    // Forces a collection and waits for pending finalizers whether the interop
                    // block succeeded or threw.
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
                throw;
            }
        }

        /// <summary>
        /// ma_bcuoc is visible exactly while chk_dtac is checked.
        /// </summary>
        private void chk_dtac_CheckedChanged(object sender, EventArgs e)
        {
            if (chk_dtac.Checked)
                ma_bcuoc.Visible = true;
            else
                ma_bcuoc.Visible = false;
        }

        /// <summary>
        /// Pressing Enter in tinh_gui starts a new record through ctu_moi.
        /// </summary>
        private void tinh_gui_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.Return)
            {
                ctu_moi();
            }
        }

        /// <summary>
        /// When chk_bill_td is unchecked and ten_ctu is blank, dt1 first goes through P_DON on the
        /// so_hieu column. The row count is read afterwards, so it can differ from the grid's own
        /// count. A new record is started only when b_so_id_ctu is "0" and dt1 has zero or one
        /// rows.
        /// </summary>
        private void ten_ctu_Leave(object sender, EventArgs e)
        {
            DataTable dt1 = grid2.Fdt_GRID_BANG(gr_lke);
            if (chk_bill_td.Checked)
            {
            }
            else if (ten_ctu.Text.ToString().Trim() == "")
            {
                bang.P_DON(ref dt1, "so_hieu");
            }
            if ((b_so_id_ctu == "0") && ((dt1.Rows.Count == 0) || (dt1.Rows.Count == 1)))
            {
                ctu_moi();
            }
            else
            {

            }
        }

        /// <summary>
        /// Imports Sheet1 of a chosen .xls or .xlsx file into a table named "bill". The connection
        /// uses HDR=NO, so the header row arrives as ordinary data. IMEX=1 with
        /// ImportMixedTypes=Text reads mixed-type columns as text.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            string Ls_Dau;
            DataTable Dt_Excel = new System.Data.DataTable();
            Dt_Excel.TableName = "bill";
            OpenFileDialog fd = new OpenFileDialog();
            fd.Filter = "XLS files (*.xls)|*.xls| (*.xlsx) |*.xlsx";
            fd.Title = "Select a Excel file";
            if (fd.ShowDialog() == DialogResult.OK)
                Ls_Dau = fd.FileName;

            else
                return;
            if (Ls_Dau == String.Empty) return;
            try
            {

                System.Data.OleDb.OleDbConnection MyConnection = new System.Data.OleDb.OleDbConnection();

                // The provider is chosen by whether the path contains "xlsx" anywhere: ACE for
                // such paths, Jet for all others.
                if (Ls_Dau.Contains("xlsx"))
                {
                    MyConnection.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + Ls_Dau + ";Extended Properties=\"Excel 12.0;IMEX=1;HDR=NO;ImportMixedTypes=Text\";";
                }
                else
                {
                    MyConnection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Ls_Dau + ";Extended Properties=\"Excel 8.0;IMEX=1;HDR=NO;ImportMixedTypes=Text\";";
                }
                System.Data.OleDb.OleDbDataAdapter MyCommand = new System.Data.OleDb.OleDbDataAdapter("select * from  [Sheet1$]", MyConnection);
                MyCommand.Fill(Dt_Excel);

                for (int i = 0; i < Dt_Excel.Columns.Count; i++)
                {
                    // The first three columns take their names from the text in row 0, which is
                    // the sheet's header row because HDR=NO.
                    if (i < 3)
                    {
                        Dt_Excel.Columns[i].ColumnName =
                            Dt_Excel.Rows[0][i].ToString();
                    }
                    try
                    {
                        if (i > 2) Dt_Excel.Columns.RemoveAt(4);
                    }
                    catch
                    {

                    }
                }

                // Deleting the header row and then calling AcceptChanges removes it from the table
                // outright, so it is neither deduplicated nor serialized.
                Dt_Excel.Rows[0].Delete();
                Dt_Excel.AcceptChanges();
                bang.P_DON(ref Dt_Excel, "so_bill");
                DataColumnCollection Dcc = Dt_Excel.Columns;
                // Guarantees a cuoc column exists, so the loop below can fill it even when the
                // sheet had no such header.
                if (Dcc.Contains("cuoc"))
                {
                }
                else
                {
                    Dt_Excel.Columns.Add("cuoc");
                }

                // Each cuoc value goes through three steps: blank becomes "0", "," and "."
                // separators are stripped, and the result is parsed as an int. For example,
                // "1.250.000" becomes 1250000. The first value that fails to parse shows j, which
                // is zero-based and counted after the header row was removed, and the handler
                // returns before anything is sent.
                for (int j = 0; j < Dt_Excel.Rows.Count; j++)
                {
                    if (Dt_Excel.Rows[j]["cuoc"].ToString().Trim() == "")
                    {
                        Dt_Excel.Rows[j]["cuoc"] = "0";
                    }
                    Dt_Excel.Rows[j]["cuoc"] = Dt_Excel.Rows[j]["cuoc"].ToString().Trim().Replace(",", "").Replace(".", "");
                    try
                    {
                        Dt_Excel.Rows[j]["cuoc"] = int.Parse(Dt_Excel.Rows[j]["cuoc"].ToString());

                    }
                    catch
                    {
                        MessageBox.Show("lỗi cước dòng: " + j.ToString());
                        return;
                    }

                }
                // The whole table goes to CPN_BILL_DTAC_NH_EXCEL as one XML string. Any exception
                // from the import or the call is shown in a message box.
                string sql = bang.bang_xml(Dt_Excel);
                dbsql.P_GOIHAM(sql, "CPN_BILL_DTAC_NH_EXCEL");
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

        private void btn_ngay_bke_Click(object sender, EventArgs e)
        {
            // CNG_SO converts the typed date into a number, and a result of 30000101 is rejected.
            Int32 ngay = chuyen.CNG_SO(ngay_nh.Text);
            if (ngay == 30000101)
            {
                MessageBox.Show("loi:ngay nhap bang ke:loi");
                this.ngay_nh.Focus();

            }
            else if (b_so_id_ctu == "0")
            {
                MessageBox.Show("loi:chua chon bang ke:loi");
            }
            else if (b_so_id_ctu != "0" && b_so_id_sdbs == "0")
            {
                object[] mang_sql = { b_so_id_ctu, ngay, this.ten_ctu.Text };
                try
                {
                    // Sends the record id, the numeric date and the ten_ctu text in that order;
                    // P_LKE is called only after the call succeeds.
                    dbsql.P_GOIHAM(mang_sql, "CPN_BKE_NGAY_SUA");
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

        private void gr_lke_BeforeCellDeactivate(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // b_enter is saved, forced to false while ktra_dthu runs, then restored. Anything
            // reading it during the check therefore sees false.
            Boolean b_enter_tam = b_enter;
            b_enter = false;

            string column_name = gr_lke.ActiveCell.Column.Key;
            // Leaving either dthu or dthu_qd checks the dthu column, and only when ma_nt is "VND".
            // The & evaluates both operands, which has no side effect here.
            if (column_name == "dthu" & ma_nt.Text == "VND")
            {
                ktra_dthu(gr_lke, "dthu");
            }
            if (column_name == "dthu_qd" & ma_nt.Text == "VND")
            {
                ktra_dthu(gr_lke, "dthu");
            }
            b_enter = b_enter_tam;
        }

        private void btn_excel_Click(object sender, EventArgs e)
        {
            se.se_nsd obj = se.Fse_KTRA();

            DataSet ds = new DataSet();
            DataTable Dt_new = new DataTable();
            DataTable Dt_new1 = new DataTable();
            DataTable Dt_new2 = new DataTable();
            DataSet dt = new DataSet();
            // Unit 620 loads data through P_CTU_CT_EXCEL, and every other unit through P_CTU_CT;
            // both receive b_so_id_ctu and "0". Only the first returned table is used.
            if (obj.ma_dvi == "620")
            {
                dt = P_CTU_CT_EXCEL(b_so_id_ctu, "0");
            }
            else
            {
                dt = P_CTU_CT(b_so_id_ctu, "0");
            }
            DataTable dt1 = dt.Tables[0];
            // For the listed unit codes, or when b_kieu_cty is "740", the table is dumped to Excel
            // as is. Every other unit builds a DataSet from a copy named "BK" and a one-row header
            // table named "CH" for a template export.
            if ((obj.ma_dvi == "640") || (obj.ma_dvi == "350") || (obj.ma_dvi == "351") || (obj.ma_dvi == "400") || (obj.ma_dvi == "401") || (obj.ma_dvi == "460") || b_kieu_cty=="740")
            {
                bang.Excel_FromDataTable(dt1);
            }
            else
            {
                Dt_new = dt1.Copy();
                Dt_new.TableName = "BK";
                Dt_new2.TableName = "CH";
                Dt_new2.Columns.Add("ngay_ht", typeof(System.String));
                Dt_new2.Columns.Add("ten_bke", typeof(System.String));
                Dt_new2.Columns.Add("so_bke", typeof(System.String));
                Dt_new2.Columns.Add("barcode", typeof(System.String));
                Dt_new2.Rows.Add();
                Dt_new2.Rows[0]["ngay_ht"] = this.gio_nh.Text.ToString() + " " + this.ngay_nh.Text;
                Dt_new2.Rows[0]["ten_bke"] = this.ten_ctu.Text;
                // so_bke is the six characters starting at index 8 of b_so_id_ctu, so the id must
                // be at least 14 characters long or Substring throws. The barcode field wraps the
                // same six characters in asterisks.
                Dt_new2.Rows[0]["so_bke"] = b_so_id_ctu.ToString().Substring(8, 6);
                Dt_new2.Rows[0]["barcode"] = "*" + b_so_id_ctu.ToString().Substring(8, 6) + "*";

                ds.Tables.Add(Dt_new);
                ds.Tables.Add(Dt_new2);

                string so_bke1 = "";
                // The template name defaults to BKE_CT, and units 360, 620 and 650 get suffixed
                // variants. The codes are distinct, so at most one of the independent ifs applies.
                string cap1 = "BKE_CT";
                if (obj.ma_dvi == "360")
                {
                    cap1 = "BKE_CT_360";
                }
                if (obj.ma_dvi == "620")
                {
                    cap1 = "BKE_CT_620";
                }
                if (obj.ma_dvi == "650")
                {
                    cap1 = "BKE_CT_650";
                }
                try
                {
                    float rowN1 = 0;
                    float colN1 = 0;
                    // Unit 650 exports through bang.bang_to_excel, which returns a file path in
                    // res; that path is then opened through the shell, and any failure is ignored.
                    // Other units go through c_excelmau.InputExcel with the .xml template name,
                    // the "output/" folder, obj.ten_sv, and row and column offsets of 0.
                    if (obj.ma_dvi == "650")
                    {
                        try
                        {
                            rowN1 = 0;
                            colN1 = 0;
                        }
                        catch
                        {
                        }
                        string res = "";
                        bang.bang_to_excel(ds, cap1, ref res);

                        try
                        {
                            System.Diagnostics.Process.Start(res);
                        }
                        catch (Exception)
                        {

                        }
                        finally
                        {
                        }


                    }
                    else
                    {
                        c_excelmau.InputExcel(ds, cap1 + ".xml", "output/", ref so_bke1, obj.ten_sv, rowN1, colN1, 0, 0);

                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        private void btn_xoa_bill_Click(object sender, EventArgs e)
        {
            // After a Yes confirmation, the active row is deleted. A row with a blank so_id exists
            // only in the grid and is removed locally without a database call.
            if (MessageBox.Show("Lưu ý: Xóa bưu phẩm được chọn", "Xóa bưu phẩm", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                try
                {
                    string so_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString().Trim();
                    if (so_id == "")
                    {
                        b_xoa_dong = "C";
                        gr_lke.ActiveRow.Delete();
                        b_xoa_dong = "K";
                        return;
                    }
                    object[] mang_sql = { so_id };
                    try
                    {
                        // The row leaves the grid only after CPN_BILL_XOA succeeds, so a failed
                        // call keeps it visible. b_xoa_dong is "C" during the delete and "K"
                        // afterwards. With no active row, the outer catch shows the exception
                        // message.
                        dbsql.P_GOIHAM(mang_sql, "CPN_BILL_XOA");
                        b_xoa_dong = "C";
                        gr_lke.ActiveRow.Delete();
                        b_xoa_dong = "K";
                        MessageBox.Show("Xóa bưu phẩm thành công");
                    }
                    catch (System.Data.SqlClient.SqlException sq)
                    {
                        MessageBox.Show("loi: " + sq.Message);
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
            else
            {
            }
        }

        private void tn_qt_TextChanged(object sender, EventArgs e)
        {
            // Every text change in tn_qt recalculates through CT_QT.
            CT_QT();
        }

        private void btnchon_Click(object sender, EventArgs e)
        {
            // Removes the active grid row, setting b_xoa_dong to "C" first.
            b_xoa_dong = "C";
            gr_lke.ActiveRow.Delete();
        }

        /// <summary>
        /// Reads Sheet1 without an HDR setting, so the providers' default of a first-row header
        /// applies. P_DON runs on so_bill, the table is named "bp", and its XML goes to
        /// CPN_BP_EXCEL_PT. That call returns so_bill and ktra pairs.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            se.se_nsd gt1 = se.Fse_KTRA();
            string ls_dau;
            DataTable Dt_Excel = new System.Data.DataTable();
            OpenFileDialog fd = new OpenFileDialog();
            fd.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx";
            fd.Title = "Select a Excel file";
            if (fd.ShowDialog() == DialogResult.OK)
                ls_dau = fd.FileName;
            else return;
            if (ls_dau == String.Empty) return;

            try
            {
                System.Data.OleDb.OleDbConnection MyConnection = new System.Data.OleDb.OleDbConnection();
                if (ls_dau.Contains("xlsx"))
                {
                    MyConnection.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + ls_dau + ";Extended Properties=\"Excel 12.0;IMEX=1\";";
                }
                else
                {
                    MyConnection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + ls_dau + ";Extended Properties=\"Excel 8.0;IMEX=1\";";
                }
                System.Data.OleDb.OleDbDataAdapter MyCommand = new System.Data.OleDb.OleDbDataAdapter();
                MyCommand = new System.Data.OleDb.OleDbDataAdapter("select * from  [Sheet1$]", MyConnection);

                MyCommand.Fill(Dt_Excel);
                bang.P_DON(ref Dt_Excel, "so_bill");
                Dt_Excel.TableName = "bp";
                string sql = bang.bang_xml(Dt_Excel);
                DataTable dt_ktra = dbsql.Fdt_LKE(sql, "CPN_BP_EXCEL_PT");
                DataTable dt_da_sd = Dt_Excel.Copy();
                DataTable dt_chua_sd = Dt_Excel.Copy();
                // Both lists start as full copies. A ktra of "1" removes the bill from dt_chua_sd,
                // and any other value removes it from dt_da_sd. A bill missing from dt_ktra
                // therefore stays in both lists. Only dt_da_sd gets the tinh_trang column.
                // Exceptions in this handler are swallowed without a message.
                for (int i = 0; i < dt_ktra.Rows.Count; i++)
                {
                    if (dt_ktra.Rows[i]["ktra"].ToString() == "1")
                    {
                        bang.P_BO_HANG(ref dt_chua_sd, "so_bill", dt_ktra.Rows[i]["so_bill"].ToString());
                    }
                    else
                    {
                        bang.P_BO_HANG(ref dt_da_sd, "so_bill", dt_ktra.Rows[i]["so_bill"].ToString());
                    }
                }
                bang.P_THEM_COL(ref dt_da_sd, "tinh_trang", "Đã sử dụng");
                MessageBox.Show("Xuất Excel danh sách bill đã sử dụng");
                Excel_FromDataTable(dt_da_sd);
                MessageBox.Show("Xuất Excel danh sách bill chưa sử dụng");
                Excel_FromDataTable(dt_chua_sd);
                MessageBox.Show("Phân tích excel thành công!");
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Writes a table into a new Excel workbook cell by cell. Column names go in row 1, and
        /// data row n goes in Excel row n+1, with 1-based columns. For example, 2 columns and 3
        /// rows fill A1:B4. Excel becomes visible only after all cells are written, and the
        /// workbook is left unsaved for the user.
        /// </summary>
        private void Excel_FromDataTable(System.Data.DataTable dt)
        {

            int all = dt.Rows.Count;
            double new_all = 0;
            int so_index = 0;
            Microsoft.Office.Interop.Excel.Application xlApp = new Microsoft.Office.Interop.Excel.Application();
            Microsoft.Office.Interop.Excel.Workbook xlWorkBook = xlApp.Application.Workbooks.Add(true);
            int so_cot = 0;

            foreach (System.Data.DataColumn colm in dt.Columns)
            {
                so_cot++;
                xlApp.Cells[1, (object)so_cot] = colm.ColumnName;
            }
            //rows
            int i1 = 0;
            foreach (DataRow dr in dt.Rows)
            {
                so_index++;
                i1++;
                so_cot = 0;
                foreach (DataColumn dc in dt.Columns)
                {
                    so_cot++;
                    xlApp.Cells[(object)(i1 + 1), (object)so_cot] = dr[dc.ColumnName];
                }
                // The percentage runs only inside the row loop, so an empty table never reaches
                // the division by all.
                double a = (so_index * 100) / all;
                new_all = Math.Floor(a);
            }
            //Show the exel sheet
            object misValue = System.Reflection.Missing.Value;
            xlApp.Visible = true;
            Microsoft.Office.Interop.Excel.Worksheet xlsh;
            xlsh = (Microsoft.Office.Interop.Excel.Worksheet)xlApp.ActiveSheet;
            xlsh.Activate();
        }

        private void button4_Click(object sender, EventArgs e)
        {
            // ctu_moi runs before b_file_bstt is set to 1 and nhap_file is called.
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

        private void dr_kh_RowSelected(object sender, Infragistics.Win.UltraWinGrid.RowSelectedEventArgs e)
        {
            try
            {
                string ma = dr_kh.SelectedRow.Cells["ma"].Value.ToString();
            }
            catch (Exception)
            {
            }

        }

        private void btn_bstt_Click(object sender, EventArgs e)
        {
          // Grid rows are sent as table "bp". Commas are stripped from kluong_qd, and ma_dvi_htai
          // is stamped with the tinh_gui text.
          DataTable  Dt_excel= grid2.Fdt_GRID_BANG(gr_lke);
           Dt_excel.TableName = "bp";
            for (int i = 0; i < Dt_excel.Rows.Count; i++)
            {
                Dt_excel.Rows[i]["kluong_qd"] =
                                                 Dt_excel.Rows[i]["kluong_qd"].ToString().Replace(",", "");
                Dt_excel.Rows[i]["ma_dvi_htai"] =
                    this.tinh_gui.Text;
                // A ma_tinh of length 3 or 4 stops the whole send. The message reports i+1, a
                // 1-based row number. Rows before it were already edited in the local copy, but
                // nothing reaches CPN_BSTT.
                if (Dt_excel.Rows[i]["ma_tinh"].ToString().Length == 3 || Dt_excel.Rows[i]["ma_tinh"].ToString().Length == 4)
                {
                    MessageBox.Show("loi:sai ma tinh dòng " + (i + 1).ToString() + ":loi");
                    return;
                }
            }
            string sql = bang.bang_xml(Dt_excel);
            object[] sql1 = { sql };
            try
            {

                dbsql.P_GOIHAM(sql1, "CPN_BSTT");
                MessageBox.Show("BSTT thành công");
            }
            catch (Exception ex)
            {
                MessageBox.Show("loi:" + ex.Message + ":loi");

            }
        }

        private void so_hieu_KeyPress(object sender, KeyPressEventArgs e)
        {
            // While b_so_hieu_enter is "-1", keystrokes are swallowed and focus is kept on
            // so_hieu; any other value lets typing through.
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
        /// Disposes the components container only on an explicit dispose, then defers to the base
        /// form.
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
