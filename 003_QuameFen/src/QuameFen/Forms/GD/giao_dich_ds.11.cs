/*
 * Event handlers that move shipment data between spreadsheets, the grid gr_lke and stored
 * procedures called through dbsql. The two spreadsheet imports open the chosen file through OLE
 * DB, read Sheet1 into a DataTable, turn it into XML with bang.bang_xml and pass that XML to a
 * procedure. The bill check splits the procedure's reply into two tables and opens each one in a
 * new Excel window through Excel_FromDataTable. The list export chooses its data source, layout
 * and template from the unit code that se.Fse_KTRA returns. Shared form state ties the handlers
 * together: b_so_id_ctu identifies the current list, and b_xoa_dong is set to C around grid-row
 * deletes.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Cthuvien;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_ds : fnhap
    {
        #region[btn_ok]

        private void button1_Click(object sender, EventArgs e)
        {
            var fileUrlstr = string.Empty;
            var dt = new System.Data.DataTable();
            dt.TableName = "bill";
            var openFileDialog = new OpenFileDialog();
            // The filter offers .xls and .xlsx files, but the provider below is chosen from the
            // path text alone.
            openFileDialog.Filter = "XLS files (*.xls)|*.xls| (*.xlsx) |*.xlsx";
            openFileDialog.Title = "Select a Excel file";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
                fileUrlstr = openFileDialog.FileName;
            // A cancelled dialog leaves the path empty, so nothing is read.
            if (fileUrlstr == string.Empty) return;
            try
            {
                var connection = new System.Data.OleDb.OleDbConnection();
                // Any path containing "xlsx" uses the ACE 12 provider, and every other path uses
                // Jet 4.0. HDR=NO makes the header row come in as data row 0. IMEX=1 with
                // ImportMixedTypes=Text reads mixed columns as text, so fee cells arrive as
                // strings.
                if (fileUrlstr.Contains("xlsx"))
                {
                    connection.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + fileUrlstr +
                                                  ";Extended Properties=\"Excel 12.0;IMEX=1;HDR=NO;ImportMixedTypes=Text\";";
                }
                else
                {                 
                    connection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + fileUrlstr +
                                                  ";Extended Properties=\"Excel 8.0;IMEX=1;HDR=NO;ImportMixedTypes=Text\";";
                }

                var sda = new System.Data.OleDb.OleDbDataAdapter("select * from  [Sheet1$]", connection);
                sda.Fill(dt);

                 // tach lay cot cuoc
                for (int i=0; i< dt.Columns.Count;i++)
                {
                    // The first three columns take their names from the header row. From the
                    // fourth column on, each pass removes column index 4 while Columns.Count
                    // shrinks. For example, with seven columns, passes i=3 and i=4 remove two
                    // columns, and the loop stops at i=5 with four columns left. The fourth keeps
                    // the provider's default name, because HDR=NO.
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
                // Delete only marks the header row as deleted. AcceptChanges then removes it, so
                // row 0 becomes the first data row before the fee loop.
                dt.Rows[0].Delete(); 
                dt.AcceptChanges();

                bang.P_DON(ref dt, "so_bill");
                var mangC = dt.Columns;
                // If no header in the first three columns was "cuoc", an empty fee column is
                // added. Its blank cells then become "0" below.
                if (mangC.Contains("cuoc"))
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

                    // Commas and dots are stripped before parsing, so "1.250.000" becomes 1250000.
                    // A value such as "12,5" would become 125.
                    dt.Rows[i]["cuoc"] = dt.Rows[i]["cuoc"].ToString().Trim().Replace(",", "").Replace(".", "");
                    try
                    {
                        // The first value that is not an integer stops the import before anything
                        // is sent. The row number shown counts from zero after the header row.
                        dt.Rows[i]["cuoc"] = int.Parse(dt.Rows[i]["cuoc"].ToString());
                    }
                    catch
                    {
                        MessageBox.Show("lỗi cước dòng: " + i.ToString());
                        return;
                    }
                   
                }

                var ss = bang.bang_xml(dt);
                Cthuvien.dbsql.P_GOIHAM(ss, "CPN_BILL_DTAC_NH_EXCEL");
                MessageBox.Show("Cap nhat bill doi tac thanh cong");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion[btn_ok]
        private void so_hieu_TextChanged(object sender, EventArgs e)
        {

        }


       
        private void tong_cuoc_Click(object sender, EventArgs e)
        {

        }

        private void btn_ngay_bke_Click(object sender, EventArgs e)
        {
            // chuyen.CNG_SO returns 30000101 for a date it rejects, and that value is treated as a
            // bad entry.
            int c_ngay_gh = chuyen.CNG_SO(ngay_nh.Text);
            if (c_ngay_gh == 30000101)
            {
                MessageBox.Show("loi:ngay nhap bang ke:loi");
                ngay_nh.Focus();
            }
            else if (b_so_id_ctu=="0")
            {
                MessageBox.Show("loi:chua chon bang ke:loi");
            }
            else if (b_so_id_ctu!="0" && b_so_id_sdbs == "0")
            {
                // The procedure gets the list id, the date as a number and the list name from
                // ten_ctu.
                var p = new object[] { b_so_id_ctu, c_ngay_gh, ten_ctu.Text};
                try
                {
                    dbsql.P_GOIHAM(p, "CPN_BKE_NGAY_SUA");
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
            // b_enter is cleared while the revenue check runs and restored afterwards. Anything
            // that reads it during ktra_dthu therefore sees false.
            var enter = b_enter;
            b_enter = false;
            var name_cot = gr_lke.ActiveCell.Column.Key;
            // Leaving either dthu or dthu_qd runs the same check on the dthu column, but only when
            // the currency is VND.
            if (name_cot == "dthu" & ma_nt.Text == "VND")
            {
                ktra_dthu(gr_lke, "dthu");
            }
            if (name_cot == "dthu_qd" & ma_nt.Text == "VND")
            {
                ktra_dthu(gr_lke, "dthu");
            }
            b_enter = enter;
        }

        private void btn_excel_Click(object sender, EventArgs e)
        {


            var dvi = se.Fse_KTRA();
            var ds = new System.Data.DataSet();
            var dt_inbc1 = new System.Data.DataTable();
            var dt_inbc = new System.Data.DataTable();
            var dt_dh = new System.Data.DataTable();

            var ds_bke = new System.Data.DataSet();


            // Unit 620 loads the list through P_CTU_CT_EXCEL, and every other unit uses P_CTU_CT.
            // Both load with "0" as the second argument.
            if (dvi.ma_dvi == "620") ds_bke = P_CTU_CT_EXCEL(b_so_id_ctu, "0");
            else  ds_bke = P_CTU_CT(b_so_id_ctu, "0");
           
            var dt_bke = ds_bke.Tables[0];
            


            // These six units get the raw list table sent to Excel with no template.
            if (dvi.ma_dvi == "640" || dvi.ma_dvi == "350" || dvi.ma_dvi == "351"
               || dvi.ma_dvi == "400" || dvi.ma_dvi == "401" || dvi.ma_dvi == "460")
            {
                

                bang.Excel_FromDataTable(dt_bke);
            }
            else
            {

                // The template path needs two tables: "BK" holds the list rows, and "CH" holds one
                // header row with the time and date, the name, the list number and a barcode.
                dt_inbc = dt_bke.Copy();
                dt_inbc.TableName = "BK";
                var dt_ngay = new System.Data.DataTable();
                dt_ngay.TableName = "CH";
                dt_ngay.Columns.Add("ngay_ht", typeof(string));
                dt_ngay.Columns.Add("ten_bke", typeof(string));
                dt_ngay.Columns.Add("so_bke", typeof(string));
                dt_ngay.Columns.Add("barcode", typeof(string));
                dt_ngay.Rows.Add();
                dt_ngay.Rows[0]["ngay_ht"] = gio_nh.Text.ToString() + " " + ngay_nh.Text;
                dt_ngay.Rows[0]["ten_bke"] = ten_ctu.Text;
                // Characters 8 to 13 of the list id form the printed number, so the id must have
                // at least 14 characters. This step is outside the try, so a shorter id throws
                // from the handler itself. The barcode text wraps the same six characters in
                // asterisks.
                dt_ngay.Rows[0]["so_bke"] = b_so_id_ctu.ToString().Substring(8, 6);
                dt_ngay.Rows[0]["barcode"] = "*" + b_so_id_ctu.ToString().Substring(8, 6) + "*";

                ds.Tables.Add(dt_inbc);
                ds.Tables.Add(dt_ngay);
                var mau_excel = "";
                // BKE_CT is the default template. Units 360, 620 and 650 switch to their own
                // suffixed templates.
                var mau_excel1 = "BKE_CT";
                if (dvi.ma_dvi == "360")
                {
                    mau_excel1 = "BKE_CT_360";
                }

                if (dvi.ma_dvi == "620")
                {
                    mau_excel1 = "BKE_CT_620";
                }

                if (dvi.ma_dvi == "650")
                {
                    mau_excel1 = "BKE_CT_650";
                    
                }
                try
                {
                    float dong1 = 0;
                    float dong2 = 0;
                    if (dvi.ma_dvi == "650") 
                    {
                        try
                        {
                             dong1 = 0;
                             dong2 = 0;
                        }
                        catch { }
                        string ten_fileP = "";
                        // For unit 650, bang.bang_to_excel fills ten_fileP with the written file's
                        // path, and that file is opened with its associated program. A failure to
                        // open it is ignored, so the file stays written but unopened.
                        bang.bang_to_excel(ds, mau_excel1, ref ten_fileP);
                        try
                        {
                            System.Diagnostics.Process.Start(ten_fileP);
                        }
                        catch (Exception)
                        {

                        }
                        finally
                        {

                        }

                     }
                    else c_excelmau.InputExcel(ds, mau_excel1 + ".xml", "output/", ref mau_excel, dvi.ten_sv, dong1, dong2,0,0);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }

        }

        private void btn_xoa_bill_Click(object sender, EventArgs e)
        { 
            
            // Declining the prompt leaves the grid and database untouched.
            if (MessageBox.Show("Lưu ý: Xóa bưu phẩm được chọn", "Xóa bưu phẩm", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {

                var so_id_bp = "";
                try
                {
                    so_id_bp = gr_lke.ActiveRow.Cells["so_id"].Value.ToString().Trim();
                    // A blank so_id marks a row that has no database record, so only the grid row
                    // is removed.
                    if (so_id_bp == "")

                    {
                        // b_xoa_dong is C only for the length of the grid delete and goes back to
                        // K afterwards.
                        b_xoa_dong = "C";
                        gr_lke.ActiveRow.Delete();
                        b_xoa_dong = "K";
                        return;
                    }
                    var p = new object[] { so_id_bp };

                    try
                    {
                        // The database delete runs first, so the grid row is removed only when
                        // CPN_BILL_XOA succeeds. A failure keeps the row and shows the error.
                        Cthuvien.dbsql.P_GOIHAM(p, "CPN_BILL_XOA");
                        b_xoa_dong = "C";
                        gr_lke.ActiveRow.Delete();
                        b_xoa_dong = "K";
                        MessageBox.Show("Xóa bưu phẩm thành công");
                        return;
                    }
                    catch (System.Data.SqlClient.SqlException sqlEx)
                    {
                        MessageBox.Show("loi: " + sqlEx.Message);
                        return;
                    }
                    catch (Exception sqlEx)
                    {
                        MessageBox.Show("loi: " + sqlEx.Message);
                        return;
                    }
                }
                catch (Exception ex)
                {
                    // This also catches the case where no row is active, because ActiveRow is then
                    // null.
                    MessageBox.Show(ex.Message);
                }
                               
            }
            else
            {
                return;
            }
        }

        private void tn_qt_TextChanged(object sender, EventArgs e)
        {
            CT_QT();
        }

        private void btnchon_Click(object sender, EventArgs e)
        {
            // This removes the active grid row with no database call and leaves b_xoa_dong at C.
            b_xoa_dong = "C";
            gr_lke.ActiveRow.Delete();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            var dvi = se.Fse_KTRA();
            var fileUrlstr = string.Empty;
            

            
            var dt = new System.Data.DataTable();

            var openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx";
            openFileDialog.Title = "Select a Excel file";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
                fileUrlstr = openFileDialog.FileName;
            if (fileUrlstr == string.Empty) return;
            try
            {
               
               
                var connection = new System.Data.OleDb.OleDbConnection();
                // These connection strings leave out HDR=NO. The provider's default then treats
                // the first row as column names, so the sheet needs a so_bill header.
                if (fileUrlstr.Contains("xlsx"))
                {
                    connection.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + fileUrlstr +
                                                  ";Extended Properties=\"Excel 12.0;IMEX=1\";";
                }
                else
                {

                    connection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + fileUrlstr +
                                                  ";Extended Properties=\"Excel 8.0;IMEX=1\";";
                }



                var sda = new System.Data.OleDb.OleDbDataAdapter();

                sda = new System.Data.OleDb.OleDbDataAdapter("select * from  [Sheet1$]", connection);

                sda.Fill(dt);

                bang.P_DON(ref dt, "so_bill");
                dt.TableName = "bp";
                var ss = bang.bang_xml(dt);

                // CPN_BP_EXCEL_PT answers with rows that carry so_bill and a ktra flag.
                var dt_kq = Cthuvien.dbsql.Fdt_LKE(ss, "CPN_BP_EXCEL_PT");

                // The two copies of the sheet are split by that flag. A ktra of "1" sends the bill
                // to P_BO_HANG against dt_thua_sd, and any other value sends it against dt_thua.
                // dt_thua is then exported as the used list and dt_thua_sd as the unused list.
                var dt_thua = dt.Copy();
                var dt_thua_sd = dt.Copy();
                var k = 0;
                for (int i = 0; i < dt_kq.Rows.Count; i++)
                {

                    if (dt_kq.Rows[i]["ktra"].ToString() == "1")
                    {

                        bang.P_BO_HANG(ref dt_thua_sd, "so_bill", dt_kq.Rows[i]["so_bill"].ToString());

                    }
                    else
                    {
                        bang.P_BO_HANG(ref dt_thua, "so_bill", dt_kq.Rows[i]["so_bill"].ToString());
                    }
                        
                    }



                // Only the used list gets the tinh_trang column.
                bang.P_THEM_COL(ref dt_thua, "tinh_trang", "Đã sử dụng");
                MessageBox.Show("Xuất Excel danh sách bill đã sử dụng");
                
                Excel_FromDataTable(dt_thua);

                MessageBox.Show("Xuất Excel danh sách bill chưa sử dụng");
                Excel_FromDataTable(dt_thua_sd);
                MessageBox.Show("Phân tích excel thành công!");
            }
            catch (Exception)
            {
            }

        }
        private void Excel_FromDataTable(System.Data.DataTable dt)
        {
            var dem = dt.Rows.Count;
            double iSo = 0;
            var j = 0;
            // The CLSID is resolved to a COM type and started, and the result is cast to the Excel
            // Application interface. Each call therefore opens its own Excel instance.
            var myExcel = (Microsoft.Office.Interop.Excel.Application)Activator.CreateInstance(
                          System.Runtime.InteropServices.Marshal.GetTypeFromCLSID(
                          new Guid("00024500-0000-0000-C000-000000000046")));
            var oWB = myExcel.Application.Workbooks.Add(true);
            var iColumn = 0;
            foreach (System.Data.DataColumn dc in dt.Columns)
            {
                iColumn = iColumn + 1;
                // Excel cells are 1-based. Row 1 holds the column names, and data row n of the
                // table goes to sheet row n+1.
                myExcel.Cells[1, iColumn] = dc.ColumnName;
            }
            var iRow = 0;
            foreach (System.Data.DataRow dr in dt.Rows)
            {
                j++;
                iRow = iRow + 1;
                iColumn = 0;
                foreach (System.Data.DataColumn dc in dt.Columns)
                {
                    iColumn = iColumn + 1;
                    myExcel.Cells[(iRow + 1), iColumn] = dr[dc.ColumnName];
                }
                double dSO = (j) * 100 / dem;
                iSo = Math.Floor(dSO);
            }
            var oMissing = System.Reflection.Missing.Value;
            // Excel is made visible only after every cell is written, so the user sees the
            // finished sheet. An empty table gives a sheet with only the header row.
            myExcel.Visible = true;
            var oSheet = (Microsoft.Office.Interop.Excel.Worksheet)myExcel.ActiveSheet;
            oSheet.Activate();
        }

        private void button4_Click(object sender, EventArgs e)
        {
            // The flag is set before nhap_file runs, so that call sees the value 1.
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
                var ma_kh = this.dr_kh.SelectedRow.Cells["ma"].Value.ToString();
            }
            catch
            {
            }
        }

        private void btn_bstt_Click(object sender, EventArgs e)
        {

            var dt = grid2.Fdt_GRID_BANG(gr_lke);
            dt.TableName = "bp";
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Thousands separators are removed from the converted weight, so "1,250.5" becomes
                // "1250.5".
                dt.Rows[i]["kluong_qd"] = dt.Rows[i]["kluong_qd"].ToString().Replace(",", "");
                // Every row is stamped with the sending unit from tinh_gui before the save.
                dt.Rows[i]["ma_dvi_htai"] = tinh_gui.Text;
                // A province code of length 3 or 4 stops the whole save at the first such row,
                // before anything is sent. The message gives the row number counting from one.
                if(dt.Rows[i]["ma_tinh"].ToString().Length == 3 || dt.Rows[i]["ma_tinh"].ToString().Length == 4)
                {
                    MessageBox.Show("loi:sai ma tinh dòng " + (i + 1).ToString() + ":loi");
                    return;
                }
            }

            var ss = bang.bang_xml(dt);

            var p = new object[] { ss };

            try
            {
                // All grid rows go to CPN_BSTT as one XML document in a single call.
                dbsql.P_GOIHAM(p, "CPN_BSTT");
                MessageBox.Show("BSTT thành công");

            }
            catch (Exception ex)
            {
                MessageBox.Show("loi:" + ex.Message + ":loi");

            }

        }

        private void so_hieu_KeyPress(object sender, KeyPressEventArgs e)
        {
            // While b_so_hieu_enter is "-1", every key press is swallowed and focus stays on
            // so_hieu.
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
            // The designer's components are disposed only on an explicit dispose, not during
            // finalisation. The base form then releases its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
