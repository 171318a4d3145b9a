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
        private void ten_ctu_Leave(object sender, EventArgs e)
        {
            // Reads the grid rows into a table. When chk_bill_td is unchecked and ten_ctu is
            // blank, the table goes through bang.P_DON on so_hieu before the count below, because
            // dt is passed by ref.
            var dt = grid2.Fdt_GRID_BANG(gr_lke);
            if(chk_bill_td.Checked)
            {

            }
            else
            {
                if (ten_ctu.Text.ToString().Trim() == "")
                {
                    bang.P_DON(ref dt, "so_hieu");
                }
            }
            
            // ctu_moi runs only when no manifest id is loaded (b_so_id_ctu is "0") and the table
            // has zero or one row.
            if ((b_so_id_ctu == "0" && (dt.Rows.Count == 0 || dt.Rows.Count == 1)))
            {               
                ctu_moi();
            }
            else
            {
            }
        }
        private void button1_Click(object sender, EventArgs e)
        {
            string path = string.Empty;
            System.Data.DataTable dt = new System.Data.DataTable();
            dt.TableName = "bill";

            OpenFileDialog fd = new OpenFileDialog();
            fd.Filter = "XLS files (*.xls)|*.xls| (*.xlsx) |*.xlsx";
            fd.Title = "Select a Excel file";
            // A cancelled dialog leaves path empty, and the handler then does nothing.
            if (fd.ShowDialog() == DialogResult.OK)
                path = fd.FileName;

            if (path == string.Empty)
            {

            }
            else
            {


                try
                {

                    System.Data.OleDb.OleDbConnection MyConnection = new System.Data.OleDb.OleDbConnection();

                    if (path.Contains("xlsx"))
                    {
                        // HDR=NO makes the first sheet row arrive as data so it can supply column
                        // names below; IMEX=1 with ImportMixedTypes=Text asks for mixed columns to
                        // be read as text. A path containing "xlsx" uses the ACE provider, and any
                        // other path uses Jet.
                        MyConnection.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + path + ";Extended Properties=\"Excel 12.0;IMEX=1;HDR=NO;ImportMixedTypes=Text\";";
                    }
                    else
                    {
                        MyConnection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + path + ";Extended Properties=\"Excel 8.0;IMEX=1;HDR=NO;ImportMixedTypes=Text\";";
                    }



                    // Only a sheet named Sheet1 is read; another sheet name makes Fill throw, and
                    // the catch below shows the message.
                    System.Data.OleDb.OleDbDataAdapter DtSet = new System.Data.OleDb.OleDbDataAdapter("select * from  [Sheet1$]", MyConnection);

                    DtSet.Fill(dt);
                    // The first three columns are renamed from the values in row 0. For each later
                    // index the column at position 4 is removed while the count shrinks. Tracing
                    // six columns: i=3 removes the fifth, i=4 removes the new fifth, and the loop
                    // ends at four columns, so the fourth column keeps its provider-assigned name.
                    for (int i = 0; i < dt.Columns.Count; i++)
                    {
                        if (i < 3)
                        {
                            dt.Columns[i].ColumnName = dt.Rows[0][i].ToString();
                        }
                        try
                        {
                            if (i > 2)
                                dt.Columns.RemoveAt(4);
                        }
                        catch { }
                        
                    }
                        
                    // The header row is deleted and the change accepted so it is no longer in the
                    // table before de-duplication and XML.
                    dt.Rows[0].Delete();
                    dt.AcceptChanges();

                    // Column names come from the sheet's first row, so that row must contain
                    // "so_bill" for this call.
                    bang.P_DON(ref dt, "so_bill");

                    DataColumnCollection columns = dt.Columns;
                    if (columns.Contains("cuoc"))
                    {
                    }
                    else
                    {
                        // A sheet without a "cuoc" header gets an empty column here, and the loop
                        // below fills it with "0" for every row.
                        dt.Columns.Add("cuoc");
                    }
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        if (dt.Rows[i]["cuoc"].ToString().Trim() == "")
                        {
                            dt.Rows[i]["cuoc"] = "0";
                        }
                        // Both commas and dots are stripped, so "1,250" and "1.250" each become
                        // 1250, and "12.5" becomes 125.
                        dt.Rows[i]["cuoc"] = dt.Rows[i]["cuoc"].ToString().Trim().Replace(",", "").Replace(".", "");
                        try
                        {
                            dt.Rows[i]["cuoc"] = int.Parse(dt.Rows[i]["cuoc"].ToString());
                        }
                        catch
                        {
                            // A value that still fails int.Parse aborts the whole import before
                            // anything is sent. The reported index is zero-based and counts from
                            // the first data row after the header.
                            MessageBox.Show("lỗi cước dòng: " + i);return;
                        }
                    }
                    // The table named "bill" is serialized and sent to CPN_BILL_DTAC_NH_EXCEL in
                    // one call.
                    string xml = bang.bang_xml(dt);
                    dbsql.P_GOIHAM(xml, "CPN_BILL_DTAC_NH_EXCEL");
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
            // chuyen.CNG_SO converts the ngay_nh text to a number. A result of 30000101 is treated
            // as a rejected date: a message is shown and focus returns to ngay_nh.
            int ngay=chuyen.CNG_SO(ngay_nh.Text);
            if(ngay==30000101)
            {
                MessageBox.Show("loi:ngay nhap bang ke:loi");ngay_nh.Focus();
                return;
            }    
            if(b_so_id_ctu=="0")
            {
                MessageBox.Show("loi:chua chon bang ke:loi");
                return;
            }
            
            // The date is changed only when a manifest is loaded and b_so_id_sdbs is "0";
            // otherwise the click does nothing.
            if(b_so_id_ctu!="0" && b_so_id_sdbs=="0")
            {
                // Sends the manifest id, the numeric date and the current ten_ctu to
                // CPN_BKE_NGAY_SUA. Success shows no message.
                object[] para = new object[] {b_so_id_ctu,ngay,ten_ctu.Text  };
                try
                {
                    dbsql.P_GOIHAM(para, "CPN_BKE_NGAY_SUA");
                    
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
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

        private void gr_lke_BeforeCellDeactivate(object sender, CancelEventArgs e)
        {
            // b_enter is saved, held false while ktra_dthu runs, then restored, so code reached
            // from ktra_dthu sees b_enter as false.
            bool c_enter = b_enter;
            b_enter = false;
            string colmm=gr_lke.ActiveCell.Column.Key;
            // Leaving either dthu or dthu_qd rechecks the "dthu" column, and only when ma_nt is
            // "VND".
            if (colmm== "dthu" & ma_nt.Text=="VND") 
            {
                ktra_dthu(gr_lke, "dthu");
            }    
            if ( colmm=="dthu_qd" & ma_nt.Text=="VND") 
            {
                ktra_dthu(gr_lke, "dthu");
            }    
                
            b_enter = c_enter;
        }

        private void btn_excel_Click(object sender, EventArgs e)
        {
            var oDvi = se.Fse_KTRA();
            DataSet oDts = new DataSet();
            DataTable dtCT = new DataTable();
            DataTable dtBK = new DataTable();
            
            dtBK.TableName = "BK";
            DataTable dtCH = new DataTable();
            dtCH.TableName = "CH";
            dtCH.Columns.Add("ngay_ht", typeof(string));
            dtCH.Columns.Add("ten_bke", typeof(string));
            dtCH.Columns.Add("so_bke", typeof(string));
            dtCH.Columns.Add("barcode", typeof(string));
            var oDsbp = new DataSet();
            
            // Branch "620" loads rows through P_CTU_CT_EXCEL and every other branch through
            // P_CTU_CT. Both get the manifest id and "0", and only the first returned table is
            // used.
            if (oDvi.ma_dvi == "620")
            {
                oDsbp = P_CTU_CT_EXCEL(b_so_id_ctu, "0");
            }
            else
            {
                oDsbp = P_CTU_CT(b_so_id_ctu, "0");
            }
            
            var dtbp = oDsbp.Tables[0];

            
            // These branches get a plain dump of the rows and skip the report template entirely.
            if (oDvi.ma_dvi == "640" || oDvi.ma_dvi == "350" || oDvi.ma_dvi == "351" || oDvi.ma_dvi == "400" || oDvi.ma_dvi == "401" || oDvi.ma_dvi == "460")
            {
                bang.Excel_FromDataTable(dtbp);
                return;
            }


            // The report gets two tables: BK, a copy of the detail rows, and CH, a single header
            // row.
            dtBK = dtbp.Copy();
            dtBK.TableName = "BK";
            dtCH.Rows.Add();
            dtCH.Rows[0]["ngay_ht"] = gio_nh.Text.ToString() + " " + ngay_nh.Text;
            dtCH.Rows[0]["ten_bke"] = ten_ctu.Text;
            // so_bke is the six characters starting at index 8 of b_so_id_ctu, so the id needs at
            // least 14 characters; "1234567890123456" gives "901234", and the barcode field
            // becomes "*901234*". This runs outside the try block below.
            dtCH.Rows[0]["so_bke"] = b_so_id_ctu.ToString().Substring(8, 6);
            dtCH.Rows[0]["barcode"] = "*"+ b_so_id_ctu.ToString().Substring(8, 6)+"*";

            oDts.Tables.Add(dtBK);
            oDts.Tables.Add(dtCH);

            string ss = "";
            // The template name defaults to BKE_CT and is replaced for branches 360, 620 and 650.
            string cprBKE = "BKE_CT";
            if (oDvi.ma_dvi == "360")
            {
                cprBKE = "BKE_CT_360";
            }
            if (oDvi.ma_dvi == "620")
            {
                cprBKE = "BKE_CT_620";
            }
            if(oDvi.ma_dvi == "650")
            {
                cprBKE = "BKE_CT_650";
            }    

            try
            {
                // left and right start at 0 and are set to 0 again for 650, so the margins passed
                // to InputExcel are 0 in every case.
                float left = 0;
                float right = 0;
                try
                {
                    if (oDvi.ma_dvi == "650")
                    {
                        left = 0f;
                        right = 0f;
                    }
                }
                catch
                {

                }
                // Branch 650 builds the file with bang.bang_to_excel, which returns the file path
                // through ss1, and opens it. A failure to open the file is ignored.
                if (oDvi.ma_dvi == "650")
                {
                    string ss1 = "";
                    bang.bang_to_excel(oDts, cprBKE, ref ss1);
                    try
                    {
                        Process.Start(ss1);
                    }
                    catch (Exception)
                    {
                    }
                }
                else
                c_excelmau.InputExcel(oDts, cprBKE + ".xml", "output/", ref ss, oDvi.ten_sv, left, right, 0.0f, 0.0f);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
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
        private void button3_Click(object sender, EventArgs e)
        {
            var oDvi = se.Fse_KTRA();
            string path = string.Empty;
            System.Data.DataTable dt = new System.Data.DataTable();

            OpenFileDialog fd = new OpenFileDialog();
            fd.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx";
            fd.Title = "Select a Excel file";
            if (fd.ShowDialog() == DialogResult.OK)
                path = fd.FileName;

            if (path == string.Empty)
            {

            }
            else
            {


                try
                {

                    System.Data.OleDb.OleDbConnection MyConnection = new System.Data.OleDb.OleDbConnection();

                    if (path.Contains("xlsx"))
                    {
                        // Without HDR=NO the first sheet row is read as column headers, so the
                        // sheet's own header must name a "so_bill" column.
                        MyConnection.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + path + ";Extended Properties=\"Excel 12.0;IMEX=1\";";
                    }
                    else
                    {
                        MyConnection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + path + ";Extended Properties=\"Excel 8.0;IMEX=1\";";
                    }



                    System.Data.OleDb.OleDbDataAdapter DtSet = new System.Data.OleDb.OleDbDataAdapter();
                    DtSet = new System.Data.OleDb.OleDbDataAdapter("select * from  [Sheet1$]", MyConnection);

                    DtSet.Fill(dt);

                    bang.P_DON(ref dt, "so_bill");
                    dt.TableName = "bp";
                    string xml = bang.bang_xml(dt);
                    // CPN_BP_EXCEL_PT returns result rows carrying ktra and so_bill for the
                    // submitted bills.
                    DataTable results = dbsql.Fdt_LKE(xml, "CPN_BP_EXCEL_PT");
                    DataTable dtchon = dt.Copy();
                    DataTable dtkhongdung = dt.Copy();
                    int tongcong = 0;
                    // A result row whose ktra is "1" removes that bill from dtkhongdung; any other
                    // value removes it from dtchon. With bills A and B, where A returns "1" and B
                    // returns "0", dtchon keeps A and dtkhongdung keeps B. Bills absent from the
                    // results stay in both tables.
                    for(int i=0;i<results.Rows.Count;i++)
                    {
                        if (results.Rows[i]["ktra"].ToString() == "1")
                            bang.P_BO_HANG(ref dtkhongdung, "so_bill", results.Rows[i]["so_bill"].ToString());
                        else
                            bang.P_BO_HANG(ref dtchon, "so_bill", results.Rows[i]["so_bill"].ToString());
                    }
                    // Only the dtchon table gets the tinh_trang column, filled with the
                    // used-status text.
                    bang.P_THEM_COL(ref dtchon, "tinh_trang", "Đã sử dụng");
                    MessageBox.Show("Xuất Excel danh sách bill đã sử dụng");
                    Excel_FromDataTable(dtchon);

                    MessageBox.Show("Xuất Excel danh sách bill chưa sử dụng");
                    Excel_FromDataTable(dtkhongdung);


                    MessageBox.Show("Phân tích excel thành công!");
                }
                catch (Exception)
                {
                }
            }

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
