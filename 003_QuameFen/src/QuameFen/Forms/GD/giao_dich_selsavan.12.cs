/*
 * Event handlers for a grid-based WinForms entry form built on Cthuvien.fnhap, where rows of
 * gr_lke are deleted, checked and sent to stored procedures through Cthuvien.dbsql. One handler
 * reads Sheet1 of an Excel file and sends it as XML to CPN_BP_EXCEL_PT. It then splits the rows
 * into two tables by the returned ktra flag and opens each table in its own Excel workbook through
 * Interop. Row deletion is coordinated through the shared field b_xoa_dong, which is set to "C"
 * around explicit Delete calls, while gr_lke_BeforePerformAction cancels grid-initiated deletes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Reflection;
using Excel = Microsoft.Office.Interop.Excel;
using System.Linq;

using Cthuvien;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinGrid;
using System.Data.OleDb;



namespace QuameFen.Forms.GD
{
    public partial class giao_dich_selsavan : Cthuvien.fnhap
    {
        /// <summary>
        /// After confirmation, a row whose so_id is blank is removed only from the grid. Otherwise
        /// CPN_BILL_XOA runs first, and the grid row is removed only if that call returns without
        /// throwing, so a failed database delete leaves the row on screen.
        /// </summary>
        private void btn_xoa_bill_Click(object sender, EventArgs e)
        {
            if (System.Windows.Forms.MessageBox.Show("Lưu ý: Xóa bưu phẩm được chọn", "Xóa bưu phẩm", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                try
                {
                    // If no row is active or so_id is null, the exception raised here reaches the
                    // outer catch and its message is shown.
                    string b_so_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString().Trim();
                    if (b_so_id == "")
                    {
                        // b_xoa_dong is "C" only while Delete runs and goes back to "K"
                        // immediately afterwards.
                        b_xoa_dong = "C"; gr_lke.ActiveRow.Delete(); b_xoa_dong = "K";
                    }
                    else
                    {

                        object[] p11 = { b_so_id };

                        try
                        {
                            Cthuvien.dbsql.P_GOIHAM(p11, "CPN_BILL_XOA");
                            b_xoa_dong = "C"; gr_lke.ActiveRow.Delete(); b_xoa_dong = "K";
                            System.Windows.Forms.MessageBox.Show("Xóa bưu phẩm thành công");
                        }
                        catch (System.Data.SqlClient.SqlException ex)
                        {
                            System.Windows.Forms.MessageBox.Show("loi: " + ex.Message); return;
                        }
                        catch (System.Exception ex)
                        {
                            System.Windows.Forms.MessageBox.Show("loi: " + ex.Message); return;
                        }

                    }

                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show((ex.Message));
                }
            }
            else
            {

            }
          
        }
        private void tn_qt_TextChanged(object sender, EventArgs e)
        {
            CT_QT();
        }  
        private void btnchon_Click(object sender, EventArgs e)
        {
            // Deletes the active row with b_xoa_dong set to "C"; it is not reset to "K" here.
            b_xoa_dong = "C"; gr_lke.ActiveRow.Delete();
        }
        private void button3_Click(object sender, EventArgs e)
        {

            Cthuvien.se.se_nsd dt_nsd = Cthuvien.se.Fse_KTRA();
           

            string filePath = string.Empty; DataTable dt = new DataTable();

            // Cancelling the dialog leaves filePath empty, so the handler returns before any file
            // is opened.
            OpenFileDialog theDialog = new OpenFileDialog();
            theDialog.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx";
            theDialog.Title = "Select a Excel file";
            if (theDialog.ShowDialog() == DialogResult.OK)
                filePath = theDialog.FileName;
            if (filePath == string.Empty) { return; }
            try
            {
          
                OleDbConnection cnn = new OleDbConnection();
                // The provider is chosen by whether the path contains "xlsx" anywhere. For
                // example, "C:\data\list.xls" uses Jet 4.0 with Excel 8.0, while "list.xlsx" uses
                // ACE 12.0. IMEX=1 makes mixed-type columns read as text.
                if (filePath.Contains("xlsx"))
                {
                    cnn.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + filePath + ";Extended Properties=\"Excel 12.0;IMEX=1\";";

                }
                else
                {
                    cnn.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + filePath + ";Extended Properties=\"Excel 8.0;IMEX=1\";";
                }


                OleDbDataAdapter oleda = new OleDbDataAdapter();
                // Only a sheet named Sheet1 is read. If Fill throws, the empty catch below ends
                // the handler with no message.
                oleda = new OleDbDataAdapter("select * from  [Sheet1$]", cnn);

                oleda.Fill(dt);
                Cthuvien.bang.P_DON(ref dt, "so_bill");
                // The table is named "bp" before it is serialized to XML and checked by
                // CPN_BP_EXCEL_PT.
                dt.TableName = "bp";
                string b_xml = Cthuvien.bang.bang_xml(dt);
                DataTable dt_ktra = Cthuvien.dbsql.Fdt_LKE(b_xml, "CPN_BP_EXCEL_PT");

                // Both copies start with every imported row. Each check row then removes its
                // so_bill from exactly one copy. For example, with check rows A ktra "1" and B
                // ktra "0", dt_da_sdung keeps A and loses B, and dt_chua_sdung keeps B and loses
                // A. Imported rows not mentioned in dt_ktra stay in both copies.
                DataTable dt_da_sdung = dt.Copy();
                DataTable dt_chua_sdung = dt.Copy();

                int dem = 0;
                for(int j=0;j <dt_ktra.Rows.Count;j++)
                    {
                    if(dt_ktra.Rows[j]["ktra"].ToString()=="1")
                    {
                        
                        Cthuvien.bang.P_BO_HANG(ref dt_chua_sdung, "so_bill", dt_ktra.Rows[j]["so_bill"].ToString());
                    }    
                    else
                    {
                        Cthuvien.bang.P_BO_HANG(ref dt_da_sdung, "so_bill", dt_ktra.Rows[j]["so_bill"].ToString());
                    }    
                }
                // Only dt_da_sdung gets P_THEM_COL with column tinh_trang and the fixed value "Đã
                // sử dụng".
                Cthuvien.bang.P_THEM_COL(ref dt_da_sdung, "tinh_trang", "Đã sử dụng");
                // Each export starts a separate Excel instance, and a message box before each
                // tells the user which list the next workbook holds.
                MessageBox.Show("Xuất Excel danh sách bill đã sử dụng");
                Excel_FromDataTable(dt_da_sdung);
                MessageBox.Show("Xuất Excel danh sách bill chưa sử dụng");
                Excel_FromDataTable(dt_chua_sdung);
                System.Windows.Forms.MessageBox.Show("Phân tích excel thành công!");
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Writes column names into row 1 and each DataTable row i into Excel row i + 2, cell by
        /// cell on the new workbook's active sheet. Here rowcount is the 1-based column index. The
        /// workbook is shown to the user and left unsaved.
        /// </summary>
        private void Excel_FromDataTable(DataTable dt)
        {
            int TotalCount = dt.Rows.Count;
            double progress = 0;
            int k = 0;
            Excel::Application exApp = new Excel.Application();
            Excel::Workbook excelWrkBook = exApp.Workbooks.Add(true);
            int rowcount = 0;
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                rowcount += 1;
                exApp.Cells[1, rowcount] = dt.Columns[i].ColumnName;
            }
            int Rowindex = 0;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                k++;
                Rowindex++;
                rowcount = 0;
                for (int j = 0; j < dt.Columns.Count; j++)
                {
                    rowcount += 1;

                    // For example, dt.Rows[0] goes to Excel row 2, and its third column goes to
                    // cell (2, 3).
                    exApp.Cells[Rowindex + 1, rowcount] = dt.Rows[i][dt.Columns[j].ColumnName];

                }

                progress = k * 100 / TotalCount;

                progress = Math.Floor(progress);

            }


            object missValue = Type.Missing;

            // Excel is made visible only after every cell is filled, leaving the open workbook for
            // the user to inspect or save.
            exApp.Visible = true;
            Excel._Worksheet excelWrkSheet = exApp.ActiveSheet;
            excelWrkSheet.Activate();

        }

        private void button4_Click(object sender, EventArgs e)
        {

            // b_file_bstt is 1 only while nhap_file runs and is set back to 0 when it returns.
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
            string ma_kh = dr_kh.SelectedRow.Cells["ma"].Value.ToString();

        }



        /// <summary>
        /// Copies the grid into a table, strips commas from kluong_qd (for example "1,250" becomes
        /// "1250") and stamps every row's ma_dvi_htai with tinh_gui.Text. The whole table is then
        /// sent as XML to CPN_BSTT.
        /// </summary>
        private void btn_bstt_Click(object sender, EventArgs e)
        {
            DataTable dt = Cthuvien.grid2.Fdt_GRID_BANG(gr_lke);
            dt.TableName = "bp";
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dt.Rows[i]["kluong_qd"] = dt.Rows[i]["kluong_qd"].ToString().Replace(",", "");
                dt.Rows[i]["ma_dvi_htai"] = tinh_gui.Text;
                
                // A ma_tinh of length 3 or 4 stops the whole send at the first such row, and
                // nothing reaches CPN_BSTT. For example, "ABC" at i = 4 reports row 5, while
                // lengths 2 or 5 pass.
                if (dt.Rows[i]["ma_tinh"].ToString().Length == 3 || dt.Rows[i]["ma_tinh"].ToString().Length == 4)
                {
                    MessageBox.Show("loi:sai ma tinh dòng " + (i + 1).ToString() + ":loi"); return;
                }
               

            }
            string data = Cthuvien.bang.bang_xml(dt);

            object[] p = { (data) };

            Cthuvien.dbsql.P_GOIHAM(p, "CPN_BSTT");
        }


        private void giao_dich_Resize(object sender, EventArgs e)
        {
            int test_hight = this.Height;
        }

        private void gr_lke_BeforePerformAction(object sender, Infragistics.Win.UltraWinGrid.BeforeUltraGridPerformActionEventArgs e)
        {
            // Any DeleteRows action performed through the grid itself is cancelled.
            if (e.UltraGridAction == UltraGridAction.DeleteRows)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// A blank bill_tong does nothing. Otherwise the uppercased text is looked up, panel2 is
        /// shown and focus moves to so_hieu.
        /// </summary>
        private void bill_tong_Leave(object sender, EventArgs e)
        {
            if(bill_tong.Text.ToString().Trim()!="")
            {
                string ma_dvi_bill_tong = bill_tong.Text.ToUpper();
                string ngay_nhap = Cthuvien.chuyen.CNG_CSO(ngay_nh.Text);

             
                panel2.Visible = true;
                CHUNG_TU_DEN_BILL_TONG(ma_dvi_bill_tong);
                so_hieu.Focus();
            }    

        }

        /// <summary>
        /// Calls CPN_CTU_BILL_TONG_CT outside the try, so its exceptions are not caught here. The
        /// first returned row fills sl_thuc, sl_xn and ngay_nh (converted with CSO_CNG), stores
        /// so_id_ctu in b_so_id_ctu and passes it to CHUYEN_HANG with "0". With no rows, bill_tong
        /// and both counts are cleared. Exceptions inside the try are ignored without a message.
        /// </summary>
        private void CHUNG_TU_DEN_BILL_TONG(string b_so_hieu)
        {

            Cthuvien.se.se_nsd dt_dn = Cthuvien.se.Fse_KTRA();
            object[] p = { (b_so_hieu) };
            string gh = "CPN_CTU_BILL_TONG_CT";

            DataTable dt = Cthuvien.dbsql.Fdt_LKE(p, gh);
            try
            {
                if (dt.Rows.Count > 0)
                {
                    sl_thuc.Text = dt.Rows[0]["so_luong_thuc"].ToString();
                    sl_xn.Text = dt.Rows[0]["so_luong_nkho"].ToString();
                    ngay_nh.Text = Cthuvien.chuyen.CSO_CNG(dt.Rows[0]["ngay_ht"].ToString());
                    b_so_id_ctu = dt.Rows[0]["so_id_ctu"].ToString();
                    CHUYEN_HANG(b_so_id_ctu, "0");
                }
                else
                {
                   
                    bill_tong.Text = "";
                    sl_thuc.Text = "";
                    sl_xn.Text = "";
                }
            }
            catch
            {


            }
        }

        private void gr_lke_SizeChanged(object sender, EventArgs e)
        {
     
        }

        private void gr_lke_AfterColPosChanged(object sender, Infragistics.Win.UltraWinGrid.AfterColPosChangedEventArgs e)
        {
            P_VTRI_CHECKBOX();
        }

        /// <summary>
        /// Form components are disposed only on an explicit dispose (disposing true), and the base
        /// class always gets the call afterwards.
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
