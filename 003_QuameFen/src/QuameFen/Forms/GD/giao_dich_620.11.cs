/*
 * A Windows Forms handler set that reads bill spreadsheets through OLE DB, shapes them as
 * DataTables, serialises them with bang.bang_xml and hands the XML to named database routines
 * through dbsql. Manifest edits and exports work from the same form state: b_so_id_ctu identifies
 * the open manifest, and gr_lke holds its shipment rows. Grid-row removal raises b_xoa_dong to "C"
 * around each Delete call. Most handlers catch exceptions and report them in a message box;
 * button3_Click swallows them silently.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using Excel = Microsoft.Office.Interop.Excel;

namespace QuameFen.Forms.GD
{
    // ReSharper disable once InconsistentNaming
    public partial class giao_dich_620 : fnhap
    {
        /// <summary>
        /// Imports partner bill charges. The sheet's first row is read as data and then used as
        /// headers; blank charges become 0, and thousands separators are stripped before parsing.
        /// The table is sent only if every charge parses.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            var file = string.Empty;
            var tb = new DataTable();
            tb.TableName = "bill";
            var openFileDialog1 = new OpenFileDialog();

            // The filter offers two entries, one for .xls and one for .xlsx; a cancelled dialog
            // leaves file empty, so nothing happens.
            openFileDialog1.Filter = "XLS files (*.xls)|*.xls| (*.xlsx) |*.xlsx";
            openFileDialog1.Title = "Select a Excel file";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
                file = openFileDialog1.FileName;
            if (file == string.Empty)
            {
            }
            else
            {
                try
                {
                    var oledbConn = new OleDbConnection();
                    // This is a substring test on the whole path, so any path containing "xlsx"
                    // selects the ACE provider.
                    if (file.Contains("xlsx"))
                    {
                        // HDR=NO makes the driver name columns F1, F2, and so on, and return the
                        // header line as row 0. IMEX=1 with ImportMixedTypes=Text reads mixed
                        // cells as text.
                        oledbConn.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + file +
                                                     ";Extended Properties=\"Excel 12.0;IMEX=1;HDR=NO;ImportMixedTypes=Text\";";
                    }
                    else
                    {
                        oledbConn.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + file +
                                                     ";Extended Properties=\"Excel 8.0;IMEX=1;HDR=NO;ImportMixedTypes=Text\";";
                    }

                    var da = new OleDbDataAdapter("select * from  [Sheet1$]", oledbConn);
                    da.Fill(tb);
                    // Column count is re-read each pass while columns are removed. With six
                    // columns, i=3 and i=4 each drop index 4, then i=5 fails the test, leaving
                    // four columns. Index 3 keeps its driver name; the empty catch absorbs
                    // RemoveAt when index 4 does not exist.
                    for (var i = 0; i < tb.Columns.Count; i++)
                    {
                        if (i < 3)
                        {
                            // Only the first three columns take their names from row 0, which
                            // holds the sheet's header text.
                            tb.Columns[i].ColumnName = tb.Rows[0][i].ToString();
                        }

                        try
                        {
                            if (i > 2)
                                tb.Columns.RemoveAt(4);
                        }
                        catch
                        {
                        }
                    }

                    // Delete only marks the header row; AcceptChanges then removes it, so data
                    // rows start at index 0.
                    tb.Rows[0].Delete();
                    tb.AcceptChanges();
                   
                        bang.P_DON(ref tb, "so_bill");
                        var col=tb.Columns;
                        // When the sheet has no cuoc column, one is added, and every row then gets
                        // "0" from the blank check below.
                        if (col.Contains("cuoc"))
                        {
                        }
                        else
                        {
                            tb.Columns.Add("cuoc");
                        }
                        for (var i = 0; i < tb.Rows.Count; i++)
                        {
                            if (tb.Rows[i]["cuoc"].ToString().Trim() == "")
                            {
                                tb.Rows[i]["cuoc"] = "0";
                            }

                            // Both commas and dots are stripped, so "1.250.000" and "1,250,000"
                            // both become 1250000. A value with a decimal part is therefore scaled
                            // up rather than rejected.
                            tb.Rows[i]["cuoc"] =
                                tb.Rows[i]["cuoc"].ToString().Trim().Replace(",", "").Replace(".", "");
                            try
                            {
                                // Any parse failure, including overflow past int range, stops the
                                // import before anything is sent. The reported row index is
                                // zero-based and counts from the first data row.
                                tb.Rows[i]["cuoc"] = int.Parse(tb.Rows[i]["cuoc"].ToString());
                            }
                            catch
                            {
                                MessageBox.Show("lỗi cước dòng: " + i);
                                return;
                            }
                        }

                        var xml = bang.bang_xml(tb);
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

        /// <summary>
        /// Changes the open manifest's date and name. CNG_SO returning 30000101 means the typed
        /// date was rejected.
        /// </summary>
        private void btn_ngay_bke_Click(object sender, EventArgs e)
        {
            var ngay_ht_nh = chuyen.CNG_SO(ngay_nh.Text);
            if (ngay_ht_nh == 30000101)
            {
                MessageBox.Show("loi:ngay nhap bang ke:loi");
                ngay_nh.Focus();
            }
            else if (b_so_id_ctu == "0")
            {
                MessageBox.Show("loi:chua chon bang ke:loi");
                
            }
            else if (b_so_id_ctu != "0" && b_so_id_sdbs == "0")
            {
                // Argument order is manifest id, numeric date, then manifest name.
                object[] parms =
                {
                    b_so_id_ctu,
                    ngay_ht_nh,
                    ten_ctu.Text
                };
                try
                {
                    dbsql.P_GOIHAM(parms, "CPN_BKE_NGAY_SUA");
                }
                catch (Exception exx)
                {
                    MessageBox.Show(exx.Message);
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

        /// <summary>
        /// Checks revenue when leaving a revenue cell in VND. b_enter is cleared during the check
        /// and restored afterwards, so whatever ktra_dthu triggers sees it false.
        /// </summary>
        private void gr_lke_BeforeCellDeactivate(object sender, CancelEventArgs e)
        {
            var lc_enter = b_enter;
            b_enter = false;
            var cot =gr_lke.ActiveCell.Column.Key;
         
            if (cot == "dthu" && ma_nt.Text=="VND")
            {
                ktra_dthu(gr_lke,"dthu");

              
            }
            // Leaving dthu_qd also validates the dthu column, not dthu_qd.
            if (cot == "dthu_qd" && ma_nt.Text == "VND")
            {
                ktra_dthu(gr_lke, "dthu");

              
            }
            b_enter = lc_enter;
        }

        /// <summary>
        /// Exports the open manifest. Unit 620 loads through P_CTU_CT_EXCEL and every other unit
        /// through P_CTU_CT. The units listed below get a plain grid dump; the rest get a template
        /// fill using a detail table BK and a one-row header table CH.
        /// </summary>
        private void btn_excel_Click(object sender, EventArgs e)
        {
            var sse = se.Fse_KTRA();
            var ds1 = new DataSet();

            var kq = new DataTable();
            var kq1 = new DataTable();
            var kq2 = new DataTable();
            var ds = new DataSet();
            if (sse.ma_dvi == "620")
            {
                ds = P_CTU_CT_EXCEL(b_so_id_ctu, "0");
            }
            else
            {
                 ds = P_CTU_CT(b_so_id_ctu, "0");
            }
            var k1 = ds.Tables[0];
            if(sse.ma_dvi=="640" || sse.ma_dvi=="350" ||sse.ma_dvi=="351"|| sse.ma_dvi == "400" || sse.ma_dvi == "401" || sse.ma_dvi=="460")

            {
                bang.Excel_FromDataTable(k1);
            }
            else
            {
                // The copy is needed because k1 still belongs to ds, and a DataTable can be in
                // only one DataSet.
                kq = k1.Copy();
                kq.TableName = "BK";
                var kq3 = new DataTable();
                kq3.TableName = "CH";
                kq3.Columns.Add("ngay_ht", typeof(string));
                kq3.Columns.Add("ten_bke", typeof(string));
                kq3.Columns.Add("so_bke", typeof(string));
                kq3.Columns.Add("barcode", typeof(string));
                kq3.Rows.Add();
                kq3.Rows[0]["ngay_ht"] = gio_nh.Text.ToString() +" "+ ngay_nh.Text;

                kq3.Rows[0]["ten_bke"] = ten_ctu.Text;
                // Needs b_so_id_ctu to be at least 14 characters. Characters 8 to 13 become the
                // manifest number. This call is outside the try block, so a shorter id throws out
                // of the handler.
                kq3.Rows[0]["so_bke"] = b_so_id_ctu.ToString().Substring(8, 6);
                kq3.Rows[0]["barcode"] = "*" + b_so_id_ctu.ToString().Substring(8, 6) + "*";

                ds1.Tables.Add(kq);

                ds1.Tables.Add(kq3);

                    var pch = "";
                var file = "BKE_CT" ;
                // Template name defaults to BKE_CT; units 360, 620 and 650 each use their own
                // suffixed template.
                if (sse.ma_dvi == "360")
                {
                    file = "BKE_CT_360";
                }
                if (sse.ma_dvi=="620")
                {
                    file = "BKE_CT_620";

                }
                if(sse.ma_dvi=="650")
                {
                    file = "BKE_CT_650";
                }
                try
                {
                    float lc_le_ngang = 0, lc_le_doc = 0;
                    if (sse.ma_dvi == "650")
                    {
                        try
                        {
                            lc_le_ngang = 0;
                            lc_le_doc = 0;
                        }
                        catch
                        {
                        }

                        var fileName = "";
                        // Unit 650 writes a file through bang.bang_to_excel and opens it with the
                        // shell's associated program. A failure to open the file is ignored.
                        bang.bang_to_excel(ds1, file, ref fileName);
                        try
                        {
                            try
                            {
                                System.Diagnostics.Process.Start(fileName);
                            }
                            catch (Exception)
                            {

                            }
                        }
                        finally
                        {

                        }



                    }
                    else
                    {
                        // Other units fill the .xml template into output/, with both margin
                        // arguments left at 0.
                        c_excelmau.InputExcel(ds1, file + ".xml", "output/", ref pch, sse.ten_sv, lc_le_ngang, lc_le_doc,0,0);
                    }
                }
                catch (Exception exx)
                {
                    MessageBox.Show(exx.Message);
                }
            }
        }

        /// <summary>
        /// Deletes the active shipment after confirmation. A row with an empty so_id is removed
        /// only from the grid. Otherwise CPN_BILL_XOA runs first, and the grid row goes only if
        /// that call succeeds.
        /// </summary>
        private void btn_xoa_bill_Click(object sender, EventArgs e)
        {
            if

            (MessageBox.Show("Lưu ý: Xóa bưu phẩm được chọn", "Xóa bưu phẩm", MessageBoxButtons.YesNo) ==
             DialogResult.Yes)
            {
                try
                {
                    // With no active row this throws NullReferenceException, which the outer catch
                    // reports.
                    string so_id_bill = gr_lke.ActiveRow.Cells["so_id"].Value.ToString().Trim();
                    if (so_id_bill == "")
                    {
                        b_xoa_dong = "C";

                        gr_lke.ActiveRow.Delete();
                        b_xoa_dong = "K";
                        return;
                    }
                    object[] param1 =
                    {
                        so_id_bill
                    };
                    try
                    {
                        dbsql.P_GOIHAM(param1, "CPN_BILL_XOA");
                        b_xoa_dong = "C";

                        gr_lke.ActiveRow.Delete();
                        b_xoa_dong = "K";

                        MessageBox.Show("Xóa bưu phẩm thành công");
                    }
                    catch (SqlException exx)
                    {
                        MessageBox.Show("loi: " + exx.Message);
                        return;
                    }

                    catch (Exception exx)
                    {
                        MessageBox.Show("loi: " + exx.Message);
                        return;
                    }
                }
                catch (Exception exx)
                {
                    MessageBox.Show(exx.Message);
                }
            }
        }

        private void tn_qt_TextChanged(object sender, EventArgs e)
        {
            CT_QT();
        }

        /// <summary>
        /// Removes the active grid row without a server call and leaves b_xoa_dong at "C".
        /// </summary>
        private void btnchon_Click(object sender, EventArgs e)
        {
            b_xoa_dong = "C";
            gr_lke.ActiveRow.Delete();
        }

        /// <summary>
        /// Checks which bill numbers are already used. The sheet is read with the driver's default
        /// header handling, so row one supplies column names. Results are split into two tables,
        /// and each is opened in Excel.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            var sse = se.Fse_KTRA();
            var file = string.Empty;
            var table = new DataTable();
            var openFileDialog1 = new OpenFileDialog();

            openFileDialog1.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx";
            openFileDialog1.Title = "Select a Excel file";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
                file = openFileDialog1.FileName;
            if (file == string.Empty)
            {
            }
            else
            {
                try
                {
                    var excelConnection = new OleDbConnection();
                    if (file.Contains("xlsx"))
                    {
                        excelConnection.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + file +
                                                           ";Extended Properties=\"Excel 12.0;IMEX=1\";";
                    }
                    else
                    {
                        excelConnection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + file +
                                                           ";Extended Properties=\"Excel 8.0;IMEX=1\";";
                    }
                    var da = new OleDbDataAdapter();
                    da = new OleDbDataAdapter("select * from  [Sheet1$]", excelConnection);
                    da.Fill(table);

                    bang.P_DON(ref table, "so_bill");
                    table.TableName = "bp";

                    var xml = bang.bang_xml(table);
                    var ds = dbsql.Fdt_LKE(xml, "CPN_BP_EXCEL_PT");
                    var df1 = table.Copy();
                    var df2 = table.Copy();
                    var kt = 0;
                    // Each returned row removes its bill from one copy. A ktra of "1" removes it
                    // from df2, so df1 keeps the used bills and df2 keeps the rest. A bill missing
                    // from the result stays in both.
                    for (var i = 0; i < ds.Rows.Count; i++)
                    {
                        if (ds.Rows[i]["ktra"].ToString() == "1")
                        {
                            bang.P_BO_HANG(ref df2, "so_bill", ds.Rows[i]["so_bill"].ToString());
                        }
                        else
                        {
                            bang.P_BO_HANG(ref df1, "so_bill", ds.Rows[i]["so_bill"].ToString());
                        }

                      
                    }

                    bang.P_THEM_COL(ref df1, "tinh_trang", "Đã sử dụng");
                    MessageBox.Show("Xuất Excel danh sách bill đã sử dụng");
                    Excel_FromDataTable(df1);
                    MessageBox.Show("Xuất Excel danh sách bill chưa sử dụng");
                    Excel_FromDataTable(df2);
                    MessageBox.Show("Phân tích excel thành công!");
                }
                catch (Exception)
                {
                }
            }
        }
        /// <summary>
        /// Writes the table cell by cell into a new workbook of a late-bound Excel instance.
        /// Headers go in row 1 and data starts at row 2. Excel is made visible at the end, so the
        /// workbook stays open for the user.
        /// </summary>
        private void Excel_FromDataTable(DataTable dt)
        {
            int n = dt.Rows.Count;
            double percent = 0;
            int kk = 0;
            var application = Activator.CreateInstance(
                Type.GetTypeFromProgID("Excel.Application", true)) as Excel.Application;
            var workbook = application.Application.Workbooks.Add(true);
            int b = 0;
            foreach (DataColumn col in dt.Columns)
            {
                b = b + 1;
                application.Cells[1, b] = col.ColumnName;
            }

            int i = 0;
            foreach (DataRow row in dt.Rows)
            {
                kk = kk + 1;
                i = i + 1;
                b = 0;
                foreach (DataColumn col in dt.Columns)
                {
                    b = b + 1;
                    application.Cells[i + 1, b] = row[col.ColumnName];
                }

                // This runs only inside the row loop, so an empty table never divides by n = 0.
                // Example: 3 rows gives 33, 66 and 100.
                var k = kk * 100 / n;
                percent = Math.Floor((double)k);
            }

            object misValue = System.Reflection.Missing.Value;
            application.Visible = true;
            Excel._Worksheet xlWorkSheet = (Excel._Worksheet) application.ActiveSheet;
            xlWorkSheet.Activate();
        }
        private void button4_Click(object sender, EventArgs e)
        {
            // b_file_bstt is set to 1 before nhap_file runs.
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

                var ma_kh = dr_kh.SelectedRow.Cells["ma"].Value.ToString();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Saves corrected delivery details from the grid. kluong_qd loses its commas and every row
        /// gets tinh_gui as ma_dvi_htai. Nothing is sent if any ma_tinh has 3 or 4 characters.
        /// </summary>
        private void btn_bstt_Click(object sender, EventArgs e)
        {
            var result = grid2.Fdt_GRID_BANG(gr_lke);
            result.TableName = "bp";
            for (var i = 0; i < result.Rows.Count; i++)
            {
                result.Rows[i]["kluong_qd"] = result.Rows[i]["kluong_qd"].ToString().Replace(",", "");

                result.Rows[i]["ma_dvi_htai"] = tinh_gui.Text;
                if (result.Rows[i]["ma_tinh"].ToString().Length == 3 ||
                    result.Rows[i]["ma_tinh"].ToString().Length == 4)
                {
                    // The message shows a one-based row number. Rows already edited in this loop
                    // belong only to the local table, so aborting leaves the grid unchanged.
                    MessageBox.Show("loi:sai ma tinh dòng " + (i + 1) + ":loi");
                    return;
                }
            }

            // calralix_xa is renamed to xa before serialising, so the XML carries xa.
            bang.P_DOI_TENCOL(ref result, "calralix_xa", "xa");
            var xml2 = bang.bang_xml(result);
            object[] parms =
            {
                xml2
            };
            try
            {
                dbsql.P_GOIHAM(parms, "CPN_BSTT_KVIET");
                MessageBox.Show("BSTT thành công");
            }
            catch (Exception exx)
            {
                MessageBox.Show("loi:" + exx.Message + ":loi");
            }
        }

        private void so_hieu_KeyPress(object sender, KeyPressEventArgs e)
        {
            // While b_so_hieu_enter is "-1", every keystroke in so_hieu is discarded and focus
            // stays there.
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
        /// Frees the components container before the base form's disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
