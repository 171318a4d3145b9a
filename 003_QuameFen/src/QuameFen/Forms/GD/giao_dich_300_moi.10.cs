/*
 * Event handlers for a parcel manifest entry form, one part of a partial form class built on
 * Cthuvien.fnhap. Most handlers read the form's controls or the gr_lke grid and pass the data to
 * server procedures through dbsql.P_GOIHAM or dbsql.Fdt_LKE, often as XML built by bang.bang_xml.
 * Spreadsheet imports read Sheet1 of a user-chosen .xls or .xlsx file over OLE DB into a
 * DataTable. Exports either go through the bang and c_excelmau helpers or fill a new Excel
 * workbook through Office interop. String flags such as b_so_id_ctu, b_so_id_sdbs, b_so_hieu_enter
 * and b_xoa_dong carry state between handlers, and the signed-in user's ma_dvi from se.Fse_KTRA
 * picks templates and export paths.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Cthuvien;
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_300_moi : Cthuvien.fnhap
    {
        private void BILL_HOAN_CT(string b_so_hieu)
        {
        }
        private void so_hieu_Leave(object sender, EventArgs e)
        {
            // Focus is pulled back only while b_so_id_sdbs is not "0" and b_so_hieu_enter is "1".
            // The flag is then reset to "0", so focus is held back on one exit only, not on every
            // later exit.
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
            // Each of these column checkboxes passes itself and gr_lke to chon_cot when its
            // checked state changes.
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
            Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
            string file_mau = "";
            // b_kieu_cty "740" is tested first, so it wins over every ma_dvi rule below. Any
            // ma_dvi that no branch lists falls through to the generic file_mau.xls, and all paths
            // are resolved under the bc folder next to the executable.
            if (b_kieu_cty == "740")
            {
                file_mau = Application.StartupPath + @"\bc\file_mau_300_moi.xlsx";
            }
            else if (nsd.ma_dvi == "150" || nsd.ma_dvi == "330" || nsd.ma_dvi == "360" || nsd.ma_dvi == "850")
            {
                file_mau = Application.StartupPath + @"\bc\file_mau_150.xls";
            }
            else if (nsd.ma_dvi == "180" || nsd.ma_dvi == "181" || nsd.ma_dvi == "182" || nsd.ma_dvi == "183" || nsd.ma_dvi == "184" || nsd.ma_dvi == "185")
            {
                file_mau = Application.StartupPath + @"\bc\file_mau_180.xls";
            }
            else if (nsd.ma_dvi == "310")
            {
                file_mau = Application.StartupPath + @"\bc\file_mau_310.xls";
            }
            else if (nsd.ma_dvi == "680" || nsd.ma_dvi == "681" || nsd.ma_dvi == "682" || nsd.ma_dvi == "683" || nsd.ma_dvi == "684" || nsd.ma_dvi == "685" || nsd.ma_dvi == "686" || nsd.ma_dvi == "687" || nsd.ma_dvi == "688" || nsd.ma_dvi == "689" || nsd.ma_dvi == "690" || nsd.ma_dvi == "682" || nsd.ma_dvi == "691" || nsd.ma_dvi == "500")
            {
                file_mau = Application.StartupPath + @"\bc\file_mau_680.xls";
            }
            else if (nsd.ma_dvi == "300" || nsd.ma_dvi == "990" || nsd.ma_dvi == "301")
            {
                file_mau = Application.StartupPath + @"\bc\file_mau_300_moi.xlsx";
            }
            else
            {
                file_mau = Application.StartupPath + @"\bc\file_mau.xls";
            }
            try
            {
                try
                {
                    // Opens the template with whatever program the shell associates with its
                    // extension. If that throws, Excel is started through interop instead.
                    Process.Start(file_mau);
                }
                catch (Exception)
                {
                    try
                    {
                        var excel = new Microsoft.Office.Interop.Excel.Application();
                        excel.Workbooks.Open(file_mau);
                        excel.Visible = true;
                        excel.ActiveWindow.Zoom = 100;
                        excel.ActiveWindow.WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlMaximized;
                        excel.WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlMaximized;
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                    finally
                    {
                        // Forces a collection and waits for finalizers so the interop objects
                        // created in this block are finalized when it ends, whether or not opening
                        // succeeded.
                        GC.Collect();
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
            // The ma_bcuoc control is shown only while chk_dtac is checked.
            if (chk_dtac.Checked)
                ma_bcuoc.Visible = true;
            else
                ma_bcuoc.Visible = false;
        }

        private void tinh_gui_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Enter in tinh_gui starts a new manifest through ctu_moi. Other keys are
            // ignored.
            if (e.KeyCode == Keys.Return)
            {
                ctu_moi();
            }
        }

        private void ten_ctu_Leave(object sender, EventArgs e)
        {
            // The grid is copied into a DataTable, and the row count tested below is taken after
            // any P_DON call on that table.
            DataTable dt_bke = grid2.Fdt_GRID_BANG(gr_lke);
            if (chk_bill_td.Checked)
            {
                
            }
            else if(ten_ctu.Text.ToString().Trim()=="")
            {
                bang.P_DON(ref dt_bke, "so_hieu");
            }
            // A new manifest is started only when none is loaded (b_so_id_ctu "0") and the grid
            // holds at most one row. This keeps leaving the name box from resetting a manifest
            // that already has parcels.
            if (b_so_id_ctu == "0" && (dt_bke.Rows.Count==0 || dt_bke.Rows.Count==1))
            {
                ctu_moi();
            }
            else { }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            string excelPath = string.Empty;
            DataTable dt_excel = new DataTable();
            dt_excel.TableName = "bill";
            OpenFileDialog opnfiledlg = new OpenFileDialog();
            opnfiledlg.Filter = "XLS files (*.xls)|*.xls| (*.xlsx) |*.xlsx";
            opnfiledlg.Title = "Select a Excel file";
            if (opnfiledlg.ShowDialog() == DialogResult.OK)
                excelPath = opnfiledlg.FileName;
            if (excelPath == string.Empty)
                return;
            try
            {
                System.Data.OleDb.OleDbConnection clsConn = new System.Data.OleDb.OleDbConnection();
                // The provider is chosen by whether "xlsx" occurs anywhere in the path: ACE for
                // xlsx, Jet for others. HDR=NO makes the header row come back as data row 0, and
                // IMEX=1 with ImportMixedTypes=Text reads mixed columns as text.
                if (excelPath.Contains("xlsx"))
                {
                    clsConn.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + excelPath + @";Extended Properties=""Excel 12.0;IMEX=1;HDR=NO;ImportMixedTypes=Text"";";
                }
                else
                {
                    clsConn.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + excelPath + @";Extended Properties=""Excel 8.0;IMEX=1;HDR=NO;ImportMixedTypes=Text"";";
                }
                System.Data.OleDb.OleDbDataAdapter clsComm = new System.Data.OleDb.OleDbDataAdapter("select * from  [Sheet1$]", clsConn);
                clsComm.Fill(dt_excel);
                // The first three columns take their names from row 0. For i above 2, column index
                // 4 is removed while Columns.Count shrinks, so at most four columns survive. For
                // example, with six columns, i=3 and i=4 remove the fifth and sixth, and the
                // fourth keeps its provider-given name.
                for (int i = 0; i < dt_excel.Columns.Count; i++)
                {
                    if (i < 3)
                    {
                        dt_excel.Columns[i].ColumnName = dt_excel.Rows[0][i].ToString();
                    }
                    
                    try
                    {
                        if (i > 2)
                            dt_excel.Columns.RemoveAt(4);
                    }
                    catch { }
                }
                // The header row is deleted only after its values have been used as column names,
                // and AcceptChanges actually removes it from the table.
                dt_excel.Rows[0].Delete();
                dt_excel.AcceptChanges();
                bang.P_DON(ref dt_excel, "so_bill");
                DataColumnCollection cols = dt_excel.Columns;
                // If no header cell is named cuoc, an empty cuoc column is added, so every row
                // gets a charge of 0 below.
                if (cols.Contains("cuoc"))
                {
                }
                else
                {
                    dt_excel.Columns.Add("cuoc");
                }
                for (int i = 0; i < dt_excel.Rows.Count; i++)
                {
                    // Each charge is normalised by mapping blank to "0" and stripping commas and
                    // dots. For example, "1.250.000" becomes "1250000" and then parses to 1250000.
                    if (dt_excel.Rows[i]["cuoc"].ToString().Trim() == "")
                    {
                        dt_excel.Rows[i]["cuoc"] = "0";
                    }
                    dt_excel.Rows[i]["cuoc"] = dt_excel.Rows[i]["cuoc"].ToString().Trim().Replace(",", "").Replace(".", "");
                    try
                    {
                        dt_excel.Rows[i]["cuoc"] = int.Parse(dt_excel.Rows[i]["cuoc"].ToString());
                    }
                    catch
                    {
                        // The row index shown is zero-based and counted after the header row was
                        // removed. Nothing is sent to the server if any row fails to parse.
                        MessageBox.Show("lỗi cước dòng: " + i.ToString());
                        return;
                    }    
                }    
                string xml_bill = bang.bang_xml(dt_excel);
                // The whole sheet is sent in one XML call. Any exception here or above is shown as
                // a message instead of propagating.
                dbsql.P_GOIHAM(xml_bill, "CPN_BILL_DTAC_NH_EXCEL");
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
            // The date text is converted by chuyen.CNG_SO, and a result of 30000101 is rejected as
            // an invalid entry date.
            int so = chuyen.CNG_SO(ngay_nh.Text);
            if (so == 30000101)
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
                else if (b_so_id_ctu != "0" && b_so_id_sdbs=="0")
                {
                    // The procedure receives the manifest id, the converted date number and the
                    // current manifest name together.
                    object[] p_bke = new object[] { b_so_id_ctu, so, ten_ctu.Text };
                    try
                    {
                        dbsql.P_GOIHAM(p_bke, "CPN_BKE_NGAY_SUA");
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }    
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
            // b_enter is saved and cleared while the check runs, then restored, so ktra_dthu sees
            // it as false regardless of how the cell was left.
            bool b_enter_2 = b_enter;
            b_enter = false;
            string cot = ((Infragistics.Shared.KeyedSubObjectBase)(gr_lke.ActiveCell.Column)).Key;
            // Leaving either dthu or dthu_qd runs the check on the dthu column, and only when the
            // currency is VND.
            if (cot == "dthu" && ma_nt.Text == "VND")
            {
                ktra_dthu(gr_lke, "dthu");
            }
            if (cot =="dthu_qd" && ma_nt.Text == "VND")
            {
                ktra_dthu(gr_lke, "dthu");
            }

            b_enter = b_enter_2;
        }

        private void btn_excel_Click(object sender, EventArgs e)
        {
            se.se_nsd nsd = se.Fse_KTRA();
            DataSet ds_report = new DataSet();
            DataTable dt_bke = new DataTable();
            DataTable dt_bke_hn = new DataTable();
            DataTable dt_bke_hcm = new DataTable();
            DataSet ds_bke = new DataSet();
            // ma_dvi "620" loads the manifest detail through P_CTU_CT_EXCEL, and every other unit
            // uses P_CTU_CT. Only the first returned table is exported.
            if (nsd.ma_dvi == "620")
            {
                ds_bke = P_CTU_CT_EXCEL(b_so_id_ctu, "0");
            }    
            else
            {
                ds_bke = P_CTU_CT(b_so_id_ctu, "0");
            }    
            DataTable dt_bke_bk = ds_bke.Tables[0];
            // These units get a plain table dump. All others get a templated report built from the
            // BK detail table plus a one-row CH header table.
            if (nsd.ma_dvi == "640" || nsd.ma_dvi == "350" || nsd.ma_dvi == "351" || nsd.ma_dvi == "400" || nsd.ma_dvi == "401" || nsd.ma_dvi == "460")
            {        
                bang.Excel_FromDataTable(dt_bke_bk);
            }
            else
            {       
                dt_bke_hn = dt_bke_bk.Copy();
                dt_bke_hn.TableName = "BK";
                DataTable dt_chung = new DataTable();
                dt_chung.TableName = "CH";
                dt_chung.Columns.Add("ngay_ht", typeof(string));
                dt_chung.Columns.Add("ten_bke", typeof(string));
                dt_chung.Columns.Add("so_bke", typeof(string));
                dt_chung.Columns.Add("barcode", typeof(string));
                dt_chung.Rows.Add();
                dt_chung.Rows[0]["ngay_ht"] = gio_nh.Text.ToString() + " " + ngay_nh.Text;
                dt_chung.Rows[0]["ten_bke"] = ten_ctu.Text;
                // The manifest number is the six characters at index 8 to 13 of b_so_id_ctu, and
                // the barcode wraps it in asterisks. For example, "ABCDEFGH123456" gives "123456"
                // and "*123456*". An id shorter than 14 characters throws here, outside the try
                // below.
                dt_chung.Rows[0]["so_bke"] = b_so_id_ctu.ToString().Substring(8, 6);
                dt_chung.Rows[0]["barcode"] = "*" + b_so_id_ctu.ToString().Substring(8, 6) + "*";
                ds_report.Tables.Add(dt_bke_hn);
                ds_report.Tables.Add(dt_chung);
                string name_file = "";
                // BKE_CT is the default sheet, and units 360, 620 and 650 each use a sheet with
                // their own suffix.
                string sheet_mau = "BKE_CT";
                if (nsd.ma_dvi == "360")
                {
                    sheet_mau = "BKE_CT_360";
                }
                if (nsd.ma_dvi == "620")
                {
                    sheet_mau = "BKE_CT_620";
                }
                if (nsd.ma_dvi == "650")
                {
                    sheet_mau = "BKE_CT_650";
                }
                try
                {
                    float month = 0f;
                    float year = 0f;
                    // Unit 650 writes the report with bang.bang_to_excel and then opens the
                    // resulting file. A failure to open it is swallowed.
                    if (nsd.ma_dvi == "650")
                    {
                        try
                        {                         
                            month = 0f;
                            year = 0f;
                        }
                        catch { }
                        string v_fileName = "";
                        bang.bang_to_excel(ds_report, sheet_mau, ref v_fileName);
                        try
                        {
                            Process.Start(v_fileName);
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
                        // Every other unit fills the .xml template named after the sheet into the
                        // output folder through c_excelmau.InputExcel, with the user's ten_sv and
                        // zero month and year.
                        c_excelmau.InputExcel(ds_report, sheet_mau + ".xml", "output/", ref name_file, nsd.ten_sv, month, year, 0f, 0f);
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
            if (MessageBox.Show("Lưu ý: Xóa bưu phẩm được chọn", "Xóa bưu phẩm", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                try
                {
                    // The active row's so_id decides the path. If the active row is missing, the
                    // exception lands in the outer catch and is shown as a message.
                    string so_id_ctu = gr_lke.ActiveRow.Cells["so_id"].Value.ToString().Trim();
                    // A row with no so_id is removed from the grid only, with no server call.
                    if (so_id_ctu == "")
                    {
                        // b_xoa_dong is "C" only for the duration of the grid delete and goes back
                        // to "K" right after.
                        b_xoa_dong = "C";
                        gr_lke.ActiveRow.Delete();
                        b_xoa_dong = "K";
                        return;
                    }
                    else
                    { }
                    object[] p_bp_xoa = new object[] { so_id_ctu };
                    try
                    {
                        // The grid row is removed only after CPN_BILL_XOA succeeds. A server error
                        // leaves the row in place and shows the message.
                        dbsql.P_GOIHAM(p_bp_xoa, "CPN_BILL_XOA");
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
            // CT_QT runs on every text change in tn_qt, including each typed character.
            CT_QT();
        }

        private void btnchon_Click(object sender, EventArgs e)
        {
            b_xoa_dong = "C";
            gr_lke.ActiveRow.Delete();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            se.se_nsd nsd = se.Fse_KTRA();
            string excelPath = string.Empty;
            DataTable dt_excel = new DataTable();
            OpenFileDialog opnfiledlg = new OpenFileDialog();
            // The file is read the same way as the bill charge import, but without HDR=NO, so the
            // spreadsheet's first row supplies the column names, including so_bill.
            opnfiledlg.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx";
            opnfiledlg.Title = "Select a Excel file";
            if (opnfiledlg.ShowDialog() == DialogResult.OK)
                excelPath = opnfiledlg.FileName;
            if (excelPath == string.Empty)
                return;
            try
            {
                System.Data.OleDb.OleDbConnection clsConn = new System.Data.OleDb.OleDbConnection();
                if (excelPath.Contains("xlsx"))
                {
                    clsConn.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + excelPath + @";Extended Properties=""Excel 12.0;IMEX=1"";";
                }
                else
                {
                    clsConn.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + excelPath + @";Extended Properties=""Excel 8.0;IMEX=1"";";
                }
                System.Data.OleDb.OleDbDataAdapter clsComm = new System.Data.OleDb.OleDbDataAdapter();
                clsComm = new System.Data.OleDb.OleDbDataAdapter("select * from  [Sheet1$]", clsConn);
                clsComm.Fill(dt_excel);
                bang.P_DON(ref dt_excel, "so_bill");
                dt_excel.TableName = "bp";
                string xmlPhanTich = bang.bang_xml(dt_excel);
                // CPN_BP_EXCEL_PT returns one analysis table whose rows carry so_bill and a ktra
                // value for the bills sent.
                DataTable dt_ptich = dbsql.Fdt_LKE(xmlPhanTich, "CPN_BP_EXCEL_PT");
                DataTable dt_0 = dt_excel.Copy();
                DataTable dt_1 = dt_excel.Copy();
                int n = 0;
                // Two copies of the sheet are kept. A ktra of "1" passes that so_bill to P_BO_HANG
                // against dt_1, and any other ktra passes it against dt_0. dt_0 is then tagged and
                // exported as the used list, and dt_1 as the unused list.
                for (int i=0; i < dt_ptich.Rows.Count;i++)
                {
                    if (dt_ptich.Rows[i]["ktra"].ToString()=="1")
                    {
                        bang.P_BO_HANG(ref dt_1, "so_bill", dt_ptich.Rows[i]["so_bill"].ToString());
                    }
                    else
                    {
                        bang.P_BO_HANG(ref dt_0, "so_bill", dt_ptich.Rows[i]["so_bill"].ToString());
                    }    
                }
                bang.P_THEM_COL(ref dt_0, "tinh_trang", "Đã sử dụng");
                MessageBox.Show("Xuất Excel danh sách bill đã sử dụng");
                Excel_FromDataTable(dt_0);

                MessageBox.Show("Xuất Excel danh sách bill chưa sử dụng");
                Excel_FromDataTable(dt_1);
                MessageBox.Show("Phân tích excel thành công!");
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Writes a DataTable into a new Excel workbook through interop. Column names go in row 1,
        /// and data row r goes in Excel row r+1, so three data rows fill rows 2 to 4. Excel is made
        /// visible only after all cells are written.
        /// </summary>
        private void Excel_FromDataTable(DataTable dt)
        {
     
            int NumberOfRecord = dt.Rows.Count;
            double Percent = 0.0;
            int id = 0;
            Microsoft.Office.Interop.Excel.Application excelApp = new Microsoft.Office.Interop.Excel.Application();
            Microsoft.Office.Interop.Excel.Workbook excelWorkBook = excelApp.Application.Workbooks.Add(true);
            int colIndex = 0;
            int rowIndex = 0;
            foreach (DataColumn dtcol in dt.Columns)
            {
                colIndex = colIndex + 1;
                // Excel cell indexes start at 1, which is why colIndex is incremented before each
                // write.
                excelApp.Cells[1, colIndex] = dtcol.ColumnName;
            }
            rowIndex = 0;
            foreach (DataRow row in dt.Rows)
            {
                id += 1;
                rowIndex = rowIndex + 1;
                colIndex = 0;
                foreach (DataColumn col in dt.Columns)
                {
                    colIndex = colIndex + 1;
                    excelApp.Cells[rowIndex + 1, colIndex] = row[col.ColumnName];
                }
                double Prc = (id * 100) / NumberOfRecord;
                Percent = Math.Floor(Prc);
            }
            Object missingValue = System.Reflection.Missing.Value;
            excelApp.Visible = true;
            Microsoft.Office.Interop.Excel.Worksheet objSheet;
            objSheet = (Microsoft.Office.Interop.Excel.Worksheet)excelApp.ActiveSheet;
            objSheet.Activate();
        }

        private void button4_Click(object sender, EventArgs e)
        {          
            // Both flags are set before nhap_file runs. b_nhap_file is reset to 0 only after a
            // successful BSTT submit.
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

        private void dr_kh_RowSelected(object sender, RowSelectedEventArgs e)
        {
            try
            {
                string ma_kh = ((Infragistics.Win.UltraWinGrid.UltraDropDownBase)(dr_kh)).SelectedRow.Cells["ma"].Value.ToString();
            }
            catch
            {

            }
        }

        private void btn_bstt_Click(object sender, EventArgs e)
        {
            DataTable dt_grid_1 = grid2.Fdt_GRID_BANG(gr_lke);
            dt_grid_1.TableName = "bp";
            // Each row is prepared before sending: commas are stripped from kluong_qd, so "1,250"
            // becomes "1250", and ma_dvi_htai is overwritten with the tinh_gui text.
            for (int i = 0; i < dt_grid_1.Rows.Count; i++)
            {
                dt_grid_1.Rows[i]["kluong_qd"] = dt_grid_1.Rows[i]["kluong_qd"].ToString().Replace(",", "");
                dt_grid_1.Rows[i]["ma_dvi_htai"] = tinh_gui.Text;
                // A ma_tinh of length 3 or 4 stops the whole submit. The message gives the 1-based
                // grid row, and nothing is sent.
                if (dt_grid_1.Rows[i]["ma_tinh"].ToString().Length == 3 || dt_grid_1.Rows[i]["ma_tinh"].ToString().Length == 4)
                {
                    MessageBox.Show("loi:sai ma tinh dòng " + (i + 1).ToString() + ":loi");
                    return;
                }
            }
            string xml_bp = bang.bang_xml(dt_grid_1);
            object[] p_bstt = new object[] { xml_bp };
            try
            {
                // All grid rows go to CPN_BSTT_300 in one XML parameter named by the table name
                // bp.
                dbsql.P_GOIHAM(p_bstt, "CPN_BSTT_300");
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
            // While b_so_hieu_enter is "-1", every keystroke in so_hieu is discarded and focus
            // stays there. Any other value lets typing through.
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
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds designer-created components and is disposed only on an explicit
            // Dispose, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
