/*
 * This partial form class handles several button actions, grid edits and Excel files for one
 * voucher. Excel workbooks are read through OleDb, reshaped in DataTables, turned into XML by
 * bang.bang_xml and passed to stored procedures through dbsql. Data from those procedures is
 * written back out, either to a template through c_excelmau or bang, or cell by cell through Excel
 * interop. Several handlers depend on form-level state set elsewhere: b_so_id_ctu holds the
 * selected voucher id, b_so_id_sdbs gates date edits, b_xoa_dong is switched around grid row
 * deletes, and b_enter is suspended during cell checks.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Cthuvien;
using System.Data.Common;
using ClosedXML.Excel;
using System.Diagnostics;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.Misc;
using DevComponents.DotNetBar;
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_620 : fnhap
    {
        /// <summary>
        /// Imports partner bills from Sheet1 of a chosen workbook and sends them as XML to
        /// CPN_BILL_DTAC_NH_EXCEL. If the dialog is cancelled the path stays empty and nothing
        /// happens.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            string excelpath = string.Empty;
            DataTable dt = new DataTable();
            dt.TableName = "bill";
            OpenFileDialog _openFileDialog = new OpenFileDialog();
            _openFileDialog.Filter = "XLS files (*.xls)|*.xls| (*.xlsx) |*.xlsx";
            _openFileDialog.Title = "Select a Excel file";

            if (_openFileDialog.ShowDialog() == DialogResult.OK)
                excelpath = _openFileDialog.FileName;

            if (excelpath == string.Empty)
            {
            }
            else
            {


                try
                {
                    System.Data.OleDb.OleDbConnection MyConnection = new System.Data.OleDb.OleDbConnection();
                    if (excelpath.Contains("xlsx"))
                    {
                        // With HDR=NO the provider names the columns F1, F2 and so on, and the
                        // sheet's header line arrives as row 0. IMEX=1 with ImportMixedTypes=Text
                        // reads mixed columns as text.
                        MyConnection.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + excelpath + ";Extended Properties=\"Excel 12.0;IMEX=1;HDR=NO;ImportMixedTypes=Text\";";
                    }
                    else
                    {
                        MyConnection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + excelpath + ";Extended Properties=\"Excel 8.0;IMEX=1;HDR=NO;ImportMixedTypes=Text\";";
                    }
                    System.Data.OleDb.OleDbDataAdapter MyCommand = new System.Data.OleDb.OleDbDataAdapter("select * from  [Sheet1$]", MyConnection);
                    MyCommand.Fill(dt);




                    // Only the first three columns take their names from the header row; for later
                    // indexes the loop tries to drop the column at position 4 and ignores any
                    // failure.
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
                        catch { }
                    }
                    // The header row is deleted after it has supplied column names. AcceptChanges
                    // then removes it from the table, so row 0 is the first bill.
                    dt.Rows[0].Delete();
                    dt.AcceptChanges();

                    // Rows are deduplicated on so_bill before the freight values are checked.
                    bang.P_DON(ref dt, "so_bill");


                    DataColumnCollection columns = dt.Columns;



                    // A sheet without a cuoc column still gets one, so every row can default to 0
                    // below.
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
                        // Both comma and period are stripped as separators before parsing. For
                        // example, " 12.500 " becomes "12500", which parses to 12500, and a blank
                        // cell becomes "0".
                        dt.Rows[i]["cuoc"] = dt.Rows[i]["cuoc"].ToString().Trim().Replace(",", "").Replace(".","") ;
                        try
                        {
                            dt.Rows[i]["cuoc"] = int.Parse(dt.Rows[i]["cuoc"].ToString());
                        }
                        catch
                        {
                            // The row number shown is zero-based and counts from the first row
                            // after the header. The import stops here without sending anything.
                            MessageBox.Show("lỗi cước dòng: " + i.ToString());
                            return;
                        }
                        
                    }
           



                                string b_xml = bang.bang_xml(dt);

                Cthuvien.dbsql.P_GOIHAM(b_xml, "CPN_BILL_DTAC_NH_EXCEL");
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
        /// Saves a new date and name for the selected voucher through CPN_BKE_NGAY_SUA.
        /// </summary>
        private void btn_ngay_bke_Click(object sender, EventArgs e)
        {
            int a = chuyen.CNG_SO(ngay_nh.Text);
            // A result of 30000101 from CNG_SO is treated as a rejected date entry, and focus goes
            // back to the date box.
            if (a == 30000101)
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

            // The update is sent only while b_so_id_sdbs is "0"; otherwise the click does nothing.
            if (b_so_id_ctu != "0" && b_so_id_sdbs == "0")
            {
                object[] x = { b_so_id_ctu, a,ten_ctu.Text };
                try
                {
                    Cthuvien.dbsql.P_GOIHAM(x, "CPN_BKE_NGAY_SUA");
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
            // b_enter is cleared while the revenue check runs and restored afterwards, so the
            // check does not see it as set.
            bool a = b_enter;
            b_enter = false;

            string key1 = gr_lke.ActiveCell.Column.Key;
            // Editing either dthu or dthu_qd triggers the same check on dthu, but only when the
            // currency is VND.
            if (key1 == "dthu" & ma_nt.Text == "VND")
            {
                ktra_dthu(gr_lke, "dthu");
            }

            if (key1 == "dthu_qd" & ma_nt.Text == "VND")
            {
                ktra_dthu(gr_lke, "dthu");
            }

            b_enter = a;
        }

        /// <summary>
        /// Exports the selected voucher. Unit 620 loads data with P_CTU_CT_EXCEL and every other
        /// unit uses P_CTU_CT.
        /// </summary>
        private void btn_excel_Click(object sender, EventArgs e)
        {
            se.se_nsd kq = se.Fse_KTRA();
            DataSet excel = new DataSet();
            DataTable bke = new DataTable();
            DataTable chitiet = new DataTable();
            DataTable hienthi = new DataTable();


            DataSet ds = new DataSet();
            if (kq.ma_dvi == "620")
            {
                ds = P_CTU_CT_EXCEL(b_so_id_ctu, "0");
            }
            else
            {
                ds = P_CTU_CT(b_so_id_ctu, "0");
            }
            DataTable dt = ds.Tables[0];


            // These units get a plain dump of the first result table with no template or header
            // block.
            if (kq.ma_dvi == "640" || kq.ma_dvi == "350" || kq.ma_dvi == "351" || kq.ma_dvi == "400" || kq.ma_dvi == "401" || kq.ma_dvi == "460")
            {
                bang.Excel_FromDataTable(dt);
                return;
            }

            chitiet = dt.Copy();
            chitiet.TableName = "BK";
            // CH is a single-row header table placed beside the detail table BK, so a template can
            // show the time, name and number.
            DataTable hientap = new DataTable();
            hientap.TableName = "CH";
            hientap.Columns.Add("ngay_ht", typeof(string));
            hientap.Columns.Add("ten_bke", typeof(string));
            hientap.Columns.Add("so_bke", typeof(string));
            hientap.Columns.Add("barcode", typeof(string));
            hientap.Rows.Add();
            hientap.Rows[0]["ngay_ht"] = gio_nh.Text.ToString() + " " + ngay_nh.Text;
            hientap.Rows[0]["ten_bke"] = ten_ctu.Text;
            // The number is taken as six characters from offset 8 of the voucher id, so the id
            // must be at least 14 characters long or Substring throws. The barcode field is the
            // same six characters wrapped in asterisks.
            hientap.Rows[0]["so_bke"] = b_so_id_ctu.ToString().Substring(8, 6);
            hientap.Rows[0]["barcode"] = "*" + b_so_id_ctu.ToString().Substring(8, 6) + "*";
            excel.Tables.Add(chitiet);
            excel.Tables.Add(hientap);
            string source = "";
            string mauxml = "BKE_CT";
            // The template name defaults to BKE_CT, and units 360, 620 and 650 each get their own
            // suffixed variant.
            if(kq.ma_dvi=="360")
            {
                mauxml = "BKE_CT_360";
            }
            if (kq.ma_dvi == "620")
            {
                mauxml = "BKE_CT_620";
            }
            if (kq.ma_dvi == "650")
            {
                mauxml = "BKE_CT_650";
            }


            try
            {
                float left = 0f;
                float top = 0f;
                // Unit 650 uses bang.bang_to_excel instead of c_excelmau, and the resulting file
                // path comes back through a_file. Failure to open that file is ignored, and the
                // method returns before the shared template call.
                if (kq.ma_dvi == "650")
                {
                    try
                    {
                        left = 0f;
                        top = 0f;
                        
                    }
                    catch { }
                   
                    string a_file = "";
                    bang.bang_to_excel(excel, mauxml, ref a_file);
                    try
                    {          
                        System.Diagnostics.Process.Start(a_file);               
                    }
                    catch (Exception) { } 
                    finally { }
                    return;
                }
                
                
                // The other units fill the template into the output folder. Both offsets are
                // always zero at this point.
                c_excelmau.InputExcel(excel, mauxml + ".xml", "output/", ref source, kq.ten_sv, left, top, 0f, 0f);
            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }




        }

        /// <summary>
        /// Deletes the active bill after the user confirms; any answer other than Yes exits.
        /// </summary>
        private void btn_xoa_bill_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Lưu ý: Xóa bưu phẩm được chọn", "Xóa bưu phẩm", MessageBoxButtons.YesNo) == DialogResult.Yes)
            { }
            else
            {
                return;
            }
            try
            {
                string ma_kthue_nv = gr_lke.ActiveRow.Cells["so_id"].Value.ToString().Trim();

                // A row with an empty so_id is removed from the grid only, with no database call.
                if (ma_kthue_nv == "")
                {
                    // b_xoa_dong is set to "C" for the duration of the grid delete and set back to
                    // "K" afterwards.
                    b_xoa_dong = "C";
                    gr_lke.ActiveRow.Delete();
                    b_xoa_dong = "K";
                    return;
                }

                object[] x = { ma_kthue_nv };
                try
                {
                    // The grid row is removed only after CPN_BILL_XOA succeeds, so a database
                    // error leaves the row visible.
                    dbsql.P_GOIHAM(x, "CPN_BILL_XOA");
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
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }
        private void tn_qt_TextChanged(object sender, EventArgs e)
        {
            CT_QT();
        }

        private void btnchon_Click(object sender, EventArgs e)
        {
            b_xoa_dong = "C";
            gr_lke.ActiveRow.Delete();
        }

        /// <summary>
        /// Checks which bills in a workbook are already used. With the default header setting, the
        /// first sheet row supplies the column names.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            se.se_nsd kq = se.Fse_KTRA();
            
            string excelpath = string.Empty;
            DataTable dt = new DataTable();
            OpenFileDialog _openFileDialog = new OpenFileDialog();
            _openFileDialog.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx";
            _openFileDialog.Title = "Select a Excel file";

            if (_openFileDialog.ShowDialog() == DialogResult.OK)
                excelpath = _openFileDialog.FileName;

            if (excelpath == string.Empty)
            {
            }
            else
            {


                try
                {
                    System.Data.OleDb.OleDbConnection MyConnection = new System.Data.OleDb.OleDbConnection();
                    if (excelpath.Contains("xlsx"))
                    {
                        MyConnection.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + excelpath + ";Extended Properties=\"Excel 12.0;IMEX=1\";";
                    }
                    else
                    {
                        MyConnection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + excelpath + ";Extended Properties=\"Excel 8.0;IMEX=1\";";
                    }
                    System.Data.OleDb.OleDbDataAdapter MyCommand = new System.Data.OleDb.OleDbDataAdapter();
                    MyCommand = new System.Data.OleDb.OleDbDataAdapter("select * from  [Sheet1$]", MyConnection);
                    MyCommand.Fill(dt);
                    bang.P_DON(ref dt, "so_bill");
                    dt.TableName = "bp";

                    string xml = bang.bang_xml(dt);
                    // The procedure returns one row per bill, with a ktra flag.
                    DataTable dt_kq = dbsql.Fdt_LKE(xml, "CPN_BP_EXCEL_PT");


                    DataTable dt_true = dt.Copy();
                    DataTable dt_false = dt.Copy();
                    int so_loi = 0;
                    // Both tables start as full copies. A bill flagged "1" is removed from
                    // dt_false and any other bill is removed from dt_true, so dt_true ends up
                    // holding only the flagged bills.
                    for (int i = 0; i < dt_kq.Rows.Count; i++)
                    {
                        if (dt_kq.Rows[i]["ktra"].ToString() == "1")
                        {
                            bang.P_BO_HANG(ref dt_false, "so_bill", dt_kq.Rows[i]["so_bill"].ToString());
                        }
                        else
                        {
                            bang.P_BO_HANG(ref dt_true, "so_bill", dt_kq.Rows[i]["so_bill"].ToString());
                        }
                    }

                    // Only the flagged list gets the status column before export.
                    bang.P_THEM_COL(ref dt_true, "tinh_trang", "Đã sử dụng");

                    MessageBox.Show("Xuất Excel danh sách bill đã sử dụng");
                    Excel_FromDataTable(dt_true);


                    MessageBox.Show("Xuất Excel danh sách bill chưa sử dụng");
                    Excel_FromDataTable(dt_false);

                    MessageBox.Show("Phân tích excel thành công!");

                }
                catch (Exception)
                {
                }
            }




        }
        /// <summary>
        /// Writes a table into a new Excel workbook through interop, one cell at a time. Column
        /// names go in row 1 and data rows start at row 2, so data row j is placed at Excel row j +
        /// 1.
        /// </summary>
        private void Excel_FromDataTable(DataTable dt)
        {
            int tongdong = dt.Rows.Count;
            Double phantram = 0;
            int dem = 0;
            Microsoft.Office.Interop.Excel.Application application = new Microsoft.Office.Interop.Excel.Application();
            Microsoft.Office.Interop.Excel.Workbook workbook = application.Application.Workbooks.Add(true);
            int i = 0;
            foreach (var column in dt.Columns)
            {
                i++;
                application.Cells[1, i] = ((DataColumn)column).ColumnName;
            }

            int j = 0;
            foreach (DataRow row in dt.Rows)
            {
                dem++;
                j++;
                i = 0;
                foreach (DataColumn column in dt.Columns)
                {
                    i++;
                    application.Cells[j + 1, i] = row[((DataColumn)column).ColumnName];
                }
                phantram = (Double)dem * 100 / (Double)tongdong;
                phantram = Math.Floor(phantram);
            }

            object missValue = System.Reflection.Missing.Value;
            // Excel is shown only after every cell has been written.
            application.Visible = true;
            Microsoft.Office.Interop.Excel.Worksheet worksheet = (Microsoft.Office.Interop.Excel.Worksheet)application.ActiveSheet;

            worksheet.Activate();
        }

        private void button4_Click(object sender, EventArgs e)
        {
            // The flag is set before nhap_file runs, so that method can read it.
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
                string b_ma_kh = dr_kh.SelectedRow.Cells["ma"].Value.ToString();

                
            }
            catch { }
        }

        private void btn_bstt_Click(object sender, EventArgs e)
        {
            
            // Sends the grid contents to CPN_BSTT_KVIET as XML. Every row is first stamped with
            // the sending unit from tinh_gui.
            DataTable dt = grid2.Fdt_GRID_BANG(gr_lke);
            dt.TableName = "bp";
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Thousands separators are removed from kluong_qd, so "1,250" is sent as "1250".
                dt.Rows[i]["kluong_qd"] = dt.Rows[i]["kluong_qd"].ToString().Replace(",", "");
                dt.Rows[i]["ma_dvi_htai"] = tinh_gui.Text;
                // A province code three or four characters long stops the whole send. The row
                // number in the message is one-based.
                if (dt.Rows[i]["ma_tinh"].ToString().Length == 3 || dt.Rows[i]["ma_tinh"].ToString().Length == 4)
                {
                    MessageBox.Show("loi:sai ma tinh dòng "+(i+1).ToString()+":loi");
                    return;
                }
            }
            // The grid column calralix_xa is renamed to xa before the table is serialised to XML.
            bang.P_DOI_TENCOL(ref dt, "calralix_xa", "xa");
            string xml = bang.bang_xml(dt);

            object[] x = { xml};
            try
            {
                dbsql.P_GOIHAM(x,"CPN_BSTT_KVIET");
                MessageBox.Show("BSTT thành công");
            }
            catch (Exception ex)
            {
                MessageBox.Show("loi:"+ex.Message+":loi");
            }
        }

        private void so_hieu_KeyPress(object sender, KeyPressEventArgs e)
        {
            // While b_so_hieu_enter is "-1", every key press in so_hieu is swallowed and focus
            // stays on that box.
            if(b_so_hieu_enter=="-1")
            {
                e.Handled = true;
                so_hieu.Focus();
                return;
            }
            else e.Handled = false;
        }

        private void so_hieu_Click(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, before the base form
            // is cleaned up.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
