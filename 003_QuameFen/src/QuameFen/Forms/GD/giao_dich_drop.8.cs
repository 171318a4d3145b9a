/*
 * Event handlers of a grid-based form that move bill and parcel data between Excel sheets, the
 * gr_lke grid and stored procedures. Excel input is read through OLE DB from a sheet named Sheet1
 * into a DataTable, turned into XML by bang.bang_xml and passed to dbsql.P_GOIHAM or
 * dbsql.Fdt_LKE. Excel output goes either through export helpers or through Excel Interop
 * directly. The shared field b_so_id_ctu names the current manifest for both the date change and
 * the export, and the date change goes ahead only while b_so_id_sdbs is "0". Row deletions set the
 * shared flag b_xoa_dong to "C" while a grid row is removed.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using Cthuvien;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_drop : Cthuvien.fnhap
    {
        #region Dispose
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer-created components are released only when disposing is true, then the base
            // form releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion Dispose

        /// <summary>
        /// Imports partner bills and charges from Sheet1 of a chosen workbook and sends the whole
        /// table in one call to CPN_BILL_DTAC_NH_EXCEL. The first sheet row is a header, and a
        /// single unparsable charge aborts the import before anything is saved.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            string path = string.Empty;
            DataTable dtx = new DataTable();
            dtx.TableName = "bill";

            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "XLS files (*.xls)|*.xls| (*.xlsx) |*.xlsx";
            dlg.Title = "Select a Excel file";
            if (dlg.ShowDialog() == DialogResult.OK)
                path = dlg.FileName;
            else
            {
                return;
            }

            try
            {
                OleDbConnection con = new OleDbConnection();

                
                // Any path containing "xlsx", even in a folder name, uses the ACE provider; every
                // other path uses Jet 4.0.
                if (path.Contains("xlsx"))
                {
                    // HDR=NO makes the header row arrive as data row 0, and IMEX=1 with
                    // ImportMixedTypes=Text reads mixed columns such as bill numbers as text.
                    con.ConnectionString = @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + path + @";Extended Properties=""Excel 12.0;IMEX=1;HDR=NO;ImportMixedTypes=Text"";";
                }
                else
                {
                    con.ConnectionString = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + path + @";Extended Properties=""Excel 8.0;IMEX=1;HDR=NO;ImportMixedTypes=Text"";";
                }

                // The sheet must be named Sheet1; otherwise Fill throws and the outer catch shows
                // the error text.
                OleDbDataAdapter adapter = new OleDbDataAdapter("select * from  [Sheet1$]", con);
                adapter.Fill(dtx);
                for (int i = 0; i < dtx.Columns.Count; i++)
                {
                    // Only the first three columns take their names from the header row. so_bill
                    // is later passed to bang.P_DON and cuoc is read below, so those headers must
                    // be among the first three; if no header says cuoc, an empty cuoc column is
                    // added and every charge becomes 0.
                    if (i < 3)
                    {
                        dtx.Columns[i].ColumnName = dtx.Rows[0][i].ToString();
                    }
                    try
                    {
                        if (i > 2) dtx.Columns.RemoveAt(4);
                    }
                    catch { }
                }
                // Delete only marks the header row; AcceptChanges removes it, so row 0 is then the
                // first real bill and the XML carries no header values.
                dtx.Rows[0].Delete();
                dtx.AcceptChanges();

                bang.P_DON(ref dtx, "so_bill");
                if (dtx.Columns.Contains("cuoc")) { }
                else
                { dtx.Columns.Add("cuoc"); }

                for (int i = 0; i < dtx.Rows.Count; i++)
                {
                    if (dtx.Rows[i]["cuoc"].ToString().Trim() == "") { dtx.Rows[i]["cuoc"] = "0"; }
                    // Separators are stripped before parsing, so "1,250,000" and "1.250.000" both
                    // become 1250000, and a blank cell has already been set to 0.
                    dtx.Rows[i]["cuoc"] = dtx.Rows[i]["cuoc"].ToString().Trim().Replace(",", "").Replace(".", "");
                    try
                    {
                        dtx.Rows[i]["cuoc"] = int.Parse(dtx.Rows[i]["cuoc"].ToString());
                    }
                    catch
                    {
                        // The index is zero-based and counts from the first row after the header,
                        // so sheet row 2 is reported as 0; returning here means nothing is sent to
                        // the database.
                        MessageBox.Show("lỗi cước dòng: " + i.ToString());
                        return;
                    }
                }

                string xml = bang.bang_xml(dtx);
                dbsql.P_GOIHAM(xml, "CPN_BILL_DTAC_NH_EXCEL");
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
        /// <summary>
        /// Changes the date of the manifest held in b_so_id_ctu. Nothing is sent when CNG_SO
        /// returns 30000101, which is reported as a bad date, or when no manifest is chosen. When
        /// b_so_id_sdbs is not "0" nothing is sent and no message appears.
        /// </summary>
        private void btn_ngay_bke_Click(object sender, EventArgs e)
        {
            int ngay = chuyen.CNG_SO(ngay_nh.Text);
            if (ngay == 30000101)
            {
                MessageBox.Show("loi:ngay nhap bang ke:loi");
                ngay_nh.Focus();
            }
            else if (b_so_id_ctu == "0")
            {
                MessageBox.Show("loi:chua chon bang ke:loi");
            }
            else if ((b_so_id_ctu != "0") && (b_so_id_sdbs == "0"))
            {

                // The procedure receives the manifest id, the date as the number from CNG_SO and
                // the current text of ten_ctu, so the manifest name is sent back with the date.
                object[] z = { b_so_id_ctu, ngay, ten_ctu.Text };
                try
                {
                    dbsql.P_GOIHAM(z, "CPN_BKE_NGAY_SUA");
                }
                catch (Exception lh)
                {
                    MessageBox.Show(lh.Message);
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
        /// b_enter is cleared while the revenue check runs and restored afterwards. Leaving either
        /// dthu or dthu_qd checks the dthu column, and only when the currency is VND.
        /// </summary>
        private void gr_lke_BeforeCellDeactivate(object sender, CancelEventArgs e)
        {
            bool bw_enter = b_enter;
            b_enter = false;
            string key = gr_lke.ActiveCell.Column.Key;
            if (key == "dthu" & ma_nt.Text == "VND")
            {
                ktra_dthu(gr_lke, "dthu");
            }
            if (key == "dthu_qd" & ma_nt.Text == "VND")
            {
                ktra_dthu(gr_lke, "dthu");
            }
            b_enter = bw_enter;
        }


        /// <summary>
        /// Exports the current manifest. Units 640, 350, 351, 400, 401 and 460 get the raw detail
        /// table in a new Excel window. Every other unit gets a template fill built from a detail
        /// table BK and a one-row header table CH.
        /// </summary>
        private void btn_excel_Click(object sender, EventArgs e)
        {

            Cthuvien.se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
            DataSet ds = new DataSet();
            DataTable dt02 = new DataTable();
            DataTable dt01 = new DataTable();
            DataTable dt03 = new DataTable();
            DataSet lke_ct = new DataSet();
            // Unit 620 loads its rows through P_CTU_CT_EXCEL, all others through P_CTU_CT; only
            // the first returned table is used.
            if (b_nsd.ma_dvi == "620")
            {
                lke_ct = P_CTU_CT_EXCEL(b_so_id_ctu, "0");
            }
            else
            {
                lke_ct = P_CTU_CT(b_so_id_ctu, "0");
            }
            DataTable dt00 = lke_ct.Tables[0];
            if ((b_nsd.ma_dvi == "640") || (b_nsd.ma_dvi == "350") || (b_nsd.ma_dvi == "351") || (b_nsd.ma_dvi == "400") || (b_nsd.ma_dvi == "401") || (b_nsd.ma_dvi == "460"))
            {
                bang.Excel_FromDataTable(dt00);
            }
            else
            {
                    dt02 = dt00.Copy(); dt02.TableName = "BK";
                    DataTable dt12 = new DataTable(); dt12.TableName = "CH";
                    dt12.Columns.Add("ngay_ht", typeof(string));
                    dt12.Columns.Add("ten_bke", typeof(string));
                    dt12.Columns.Add("so_bke", typeof(string));
                    dt12.Columns.Add("barcode", typeof(string));
                    dt12.Rows.Add();
                    // The header time is built as gio_nh followed by ngay_nh, separated by a
                    // space.
                    dt12.Rows[0]["ngay_ht"] = gio_nh.Text.ToString() + " " + ngay_nh.Text;
                    dt12.Rows[0]["ten_bke"] = ten_ctu.Text;
                    // The manifest number is the six characters starting at index 8, so
                    // b_so_id_ctu needs at least 14 characters or Substring throws; the barcode
                    // below uses the same six characters between asterisks.
                    dt12.Rows[0]["so_bke"] = b_so_id_ctu.ToString().Substring(8, 6);
                    dt12.Rows[0]["barcode"] = "*" + b_so_id_ctu.ToString().Substring(8, 6) + "*";
                    ds.Tables.Add(dt02);
                    ds.Tables.Add(dt12);
                    string path = "";
                    // Units 360, 620 and 650 have their own template names; every other unit uses
                    // BKE_CT.
                    string file_t = "BKE_CT";
                    if (b_nsd.ma_dvi == "360") { file_t = "BKE_CT_360"; }
                    if (b_nsd.ma_dvi == "620") { file_t = "BKE_CT_620"; }
                    if (b_nsd.ma_dvi == "650") { file_t = "BKE_CT_650"; }
                    try
                    {
                        float top = 0;
                        float bottom = 0;
                        // For unit 650, bang.bang_to_excel writes the file and returns its name
                        // through ref, then the file is opened with its associated program. A
                        // failure to open it is ignored.
                        if (b_nsd.ma_dvi == "650")
                        {
                            try
                            {
                                top = 0;
                                bottom = 0;
                            }
                            catch
                            {
                            }
                            string file_name = "";
                            bang.bang_to_excel(ds, file_t, ref file_name);
                            try
                            {
                                System.Diagnostics.Process.Start(file_name);
                            }
                            catch (Exception)
                            {
                            }
                            finally { }
                        }
                        else
                        {
                            // Other units fill the template file_t plus ".xml" into the output/
                            // folder using the session's ten_sv; top and bottom are 0 on every
                            // path.
                            c_excelmau.InputExcel(ds, file_t + ".xml", "output/", ref path, b_nsd.ten_sv, top, bottom, 0, 0);
                        }

                    }
                    catch (System.Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }

        }

        /// <summary>
        /// Deletes the active grid row after a Yes answer. A row with an empty so_id was never
        /// saved, so it is only removed from the grid. A saved row is first deleted by CPN_BILL_XOA
        /// and leaves the grid only if that call succeeds, so grid and database stay in step.
        /// </summary>
        private void btn_xoa_bill_Click(object sender, EventArgs e)
        {
            {
                if (MessageBox.Show("Lưu ý: Xóa bưu phẩm được chọn", "Xóa bưu phẩm", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    try
                    {

                        string so_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString().Trim();
                        if (so_id == "")
                        {
                            // b_xoa_dong is "C" only while the row is being removed and goes back
                            // to "K" right after.
                            b_xoa_dong = "C";
                            gr_lke.ActiveRow.Delete();
                            b_xoa_dong = "K";
                        }
                        else
                        {
                            object[] txt_Ex = { so_id };
                            try
                            {
                                dbsql.P_GOIHAM(txt_Ex, "CPN_BILL_XOA");
                                b_xoa_dong = "C";
                                gr_lke.ActiveRow.Delete();
                                b_xoa_dong = "K";
                                MessageBox.Show("Xóa bưu phẩm thành công");
                            }
                            catch (SqlException lh)
                            {
                                MessageBox.Show("loi: " + lh.Message);
                                return;
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show("loi: " + ex.Message);
                                return;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }

                }
            }
        }

        private void tn_qt_TextChanged(object sender, EventArgs e)
        {
            CT_QT();
        }

        /// <summary>
        /// Removes the active row from the grid only, with no database call, and leaves b_xoa_dong
        /// at "C".
        /// </summary>
        private void btnchon_Click(object sender, EventArgs e)
        {
            b_xoa_dong = "C";
            gr_lke.ActiveRow.Delete();
        }



        /// <summary>
        /// Checks which bill numbers in Sheet1 are already used. Here the first sheet row is read
        /// as the header, and CPN_BP_EXCEL_PT returns each so_bill with a ktra value, where "1" is
        /// treated as used.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            Cthuvien.se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
            string path = string.Empty;
            DataTable dtx = new DataTable();

            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx";
            dlg.Title = "Select a Excel file";
            if (dlg.ShowDialog() == DialogResult.OK)
                path = dlg.FileName;
            else
            {
                return;
            }

            try
            {
                OleDbConnection con = new OleDbConnection();


                if (path.Contains("xlsx"))
                {
                    con.ConnectionString = @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + path + @";Extended Properties=""Excel 12.0;IMEX=1"";";
                }
                else
                {
                    con.ConnectionString = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + path + @";Extended Properties=""Excel 8.0;IMEX=1"";";
                }
                OleDbDataAdapter adapter = new OleDbDataAdapter();
                adapter = new OleDbDataAdapter("select * from  [Sheet1$]", con);
                adapter.Fill(dtx);
                
                bang.P_DON(ref dtx, "so_bill");
                dtx.TableName = "bp";
                string xml = bang.bang_xml(dtx);
                DataTable dt = dbsql.Fdt_LKE(xml, "CPN_BP_EXCEL_PT");
                // Two copies of the sheet are filtered in opposite ways. A bill with ktra "1" is
                // removed from dt1, any other ktra removes it from dt2, so dt2 ends as the used
                // list and dt1 as the unused list. A bill the procedure does not return stays in
                // both lists.
                DataTable dt2 = dtx.Copy();
                DataTable dt1 = dtx.Copy();
                int dem = 0;

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if(dt.Rows[i]["ktra"].ToString()=="1")
                    {
                        bang.P_BO_HANG(ref dt1, "so_bill", dt.Rows[i]["so_bill"].ToString());
                        
                    }
                    else
                    {
                        bang.P_BO_HANG(ref dt2, "so_bill", dt.Rows[i]["so_bill"].ToString());
                        
                    }
                }
                // Only the used list gets the tinh_trang column, filled with the same status text
                // in every row.
                bang.P_THEM_COL(ref dt2, "tinh_trang", "Đã sử dụng");

                // Each list opens in its own Excel window after the user closes the message before
                // it.
                MessageBox.Show("Xuất Excel danh sách bill đã sử dụng");
                Excel_FromDataTable(dt2);
                MessageBox.Show("Xuất Excel danh sách bill chưa sử dụng");
                Excel_FromDataTable(dt1);
                MessageBox.Show("Phân tích excel thành công!");
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Writes a DataTable into a new, visible Excel workbook one cell at a time: column names
        /// in row 1, then one sheet row per data row. The workbook is left open and unsaved for the
        /// user. An empty table gives a sheet with only the header row.
        /// </summary>
        private void Excel_FromDataTable(DataTable dt)
        {
            int cnt = dt.Rows.Count;
            double pc = 0;
            int cnt_1 = 0;
            Microsoft.Office.Interop.Excel.Application xcelApp = new Microsoft.Office.Interop.Excel.Application();
            Microsoft.Office.Interop.Excel.Workbook workb = xcelApp.Application.Workbooks.Add(true);
            int inc = 0;
            foreach (DataColumn col in dt.Columns)
            {

                inc++; xcelApp.Cells[1, inc] = col.ColumnName;
            }
            int rin = 0;
            foreach (DataRow row in dt.Rows)
            {
                cnt_1 = cnt_1 + 1;
                rin = rin + 1;
                inc = 0;
                foreach (DataColumn col in dt.Columns)
                {
                    inc = inc + 1;
                    // Excel cells are 1-based and row 1 holds the header, so the third data row,
                    // for example, goes to sheet row 4.
                    xcelApp.Cells[rin + 1, inc] = row[col.ColumnName];
                }
                double c = (cnt_1 * 100) / cnt;
                pc = System.Math.Floor(c);

            }
            object missValue = System.Reflection.Missing.Value;
            xcelApp.Visible = true;
            Microsoft.Office.Interop.Excel.Worksheet worksheetx = (Microsoft.Office.Interop.Excel.Worksheet)xcelApp.ActiveSheet;
            worksheetx.Activate();
           
        }

        private void button4_Click(object sender, EventArgs e)
        {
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
            catch { }
        }

        /// <summary>
        /// Submits every grid row as XML to CPN_BSTT in one call. Each row has commas stripped from
        /// kluong_qd, so "1,250" becomes "1250", and gets ma_dvi_htai from tinh_gui.
        /// </summary>
        private void btn_bstt_Click(object sender, EventArgs e)
        {
            DataTable dt = Cthuvien.grid2.Fdt_GRID_BANG(gr_lke);
            dt.TableName = "bp";
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dt.Rows[i]["kluong_qd"] = dt.Rows[i]["kluong_qd"].ToString().Replace(",", "");
                dt.Rows[i]["ma_dvi_htai"] = tinh_gui.Text;
                // A ma_tinh of 3 or 4 characters stops the whole submit. The message gives the
                // 1-based row number, and nothing is sent for any row.
                if((dt.Rows[i]["ma_tinh"].ToString().Length)==3 || (dt.Rows[i]["ma_tinh"].ToString().Length) == 4)
                {
                    MessageBox.Show("loi:sai ma tinh dòng "+(i+1).ToString()+":loi");
                    return;
                }
            }
            string xml = bang.bang_xml(dt);
            object[] z = { xml };
            try
            {
                dbsql.P_GOIHAM(z, "CPN_BSTT");
                MessageBox.Show("BSTT thành công");
            }
            catch (Exception ex)
            {
                MessageBox.Show("loi:" + ex.Message + ":loi");
            }
            
        }

        /// <summary>
        /// While b_so_hieu_enter is "-1", every key typed into so_hieu is swallowed and focus stays
        /// on the field; otherwise keys pass through normally.
        /// </summary>
        private void so_hieu_KeyPress(object sender, KeyPressEventArgs e)
        {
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

        private void so_in_ValueChanged(object sender, EventArgs e)
        {

        }
    }
}
