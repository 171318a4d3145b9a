/*
 * Event handlers for a form derived from Cthuvien.fnhap. They load partner bill lists from Excel
 * sheets, clean them up, turn them into XML with Cthuvien.bang.bang_xml and send them to the
 * database through Cthuvien.dbsql under names such as CPN_BILL_DTAC_NH_EXCEL and CPN_BSTT. They
 * also export the details of the chosen list to Excel, delete bills, change a list's date and
 * check values as grid cells are edited. The handlers share form fields: b_so_id_ctu identifies
 * the chosen list, b_xoa_dong is set to "C" while grid rows are deleted in code, and b_enter is
 * cleared while a cell is being checked.
 */
using DevComponents.DotNetBar;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabbedMdi;
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using System.Xml.Serialization;
using Cthuvien;
using Newtonsoft.Json;
using System.Net.Http;
using CrystalDecisions.CrystalReports.Engine;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_drop : Cthuvien.fnhap
    {
        /// <summary>
        /// Reads the first sheet of a chosen Excel file, uses its first row as column names, turns
        /// the cuoc column into whole numbers and sends the table as XML. Nothing is sent if any
        /// cuoc value fails to parse.
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e)
        {
            string fileName = string.Empty;
            DataTable dt = new DataTable();
            dt.TableName = "bill";
            OpenFileDialog ofd = new OpenFileDialog();

            ofd.Filter = "XLS files (*.xls)|*.xls| (*.xlsx) |*.xlsx";
            ofd.Title = "Select a Excel file";
            if (ofd.ShowDialog() == DialogResult.OK)
                fileName = ofd.FileName;

            // A cancelled dialog leaves fileName empty, so the handler returns without opening
            // anything.
            if (fileName == string.Empty)
            { return; }
            else
            {
                try
                {
                    System.Data.OleDb.OleDbConnection MyConnection;

                    MyConnection = new System.Data.OleDb.OleDbConnection();
                    // Any path containing "xlsx" uses the ACE 12.0 provider, and other paths use
                    // Jet 4.0 for .xls files. HDR=NO puts the header text in row 0, and IMEX=1
                    // with ImportMixedTypes=Text reads mixed columns as text.
                    if (fileName.Contains("xlsx"))
                    {
                        MyConnection.ConnectionString
                            = "Provider=Microsoft.ACE.OLEDB.12.0;"
                            + "Data Source=" + fileName + ";"
                            + "Extended Properties=\"Excel 12.0;"
                            + "IMEX=1;"
                            + "HDR=NO;"
                             + "ImportMixedTypes=Text\";";
                    }
                    else
                    {
                        MyConnection.ConnectionString
                            = "Provider=Microsoft.Jet.OLEDB.4.0;"
                            + "Data Source=" + fileName + ";"
                            + "Extended Properties=\"Excel 8.0;"
                            + "IMEX=1;"
                             + "HDR=NO;"
                            + "ImportMixedTypes=Text\";";
                    }

                    System.Data.OleDb.OleDbDataAdapter MyCommand
                        = new System.Data.OleDb.OleDbDataAdapter(
                            "select * from  [Sheet1$]", MyConnection);
                    MyCommand.Fill(dt);
                    for (int i = 0; i < dt.Columns.Count; i++)
                    {
                        // Only the first three columns are renamed from the header text in row 0.
                        if (i < 3)
                        {
                            dt.Columns[i].ColumnName = dt.Rows[0][i].ToString();
                        }
                        // RemoveAt(4) throws when the table has five or fewer columns, and the
                        // empty catch lets the loop go on.
                        try
                        {
                            if (i > 2)
                                dt.Columns.RemoveAt(4);

                        }
                        catch
                        {
                        }
                    }
                    // Row 0 holds the header text already used as names. AcceptChanges makes the
                    // Delete final, so the cuoc loop below starts at the first data row.
                    dt.Rows[0].Delete();
                    dt.AcceptChanges();
                    Cthuvien.bang.P_DON(ref dt, "so_bill");
                    DataColumnCollection col = dt.Columns;
                    // When the sheet has no cuoc header, the column is added empty, and every row
                    // then becomes "0" in the loop below.
                    if (col.Contains("cuoc"))
                    {
                    }
                    else
                    {
                        dt.Columns.Add("cuoc");

                    }
                    for (int kg = 0; kg < dt.Rows.Count; kg++)
                    {
                        // Blank amounts become "0". Commas and dots are then removed, so " 1,250 "
                        // becomes "1250" and "12.5" becomes "125".
                        if (dt.Rows[kg]["cuoc"].ToString().Trim() == "") { dt.Rows[kg]["cuoc"] = "0"; }
                        dt.Rows[kg]["cuoc"] = dt.Rows[kg]["cuoc"].ToString().Trim().Replace(",", "").Replace(".", "");
                        try
                        {
                            // Text that is not an integer, or is too large for int, stops the
                            // whole import. The row shown is zero-based and counts data rows after
                            // the header row was removed.
                            dt.Rows[kg]["cuoc"] = int.Parse(dt.Rows[kg]["cuoc"].ToString());
                        }
                        catch
                        {
                            MessageBox.Show("lỗi cước dòng: " + kg);
                            return;
                        }
                    }
                    // The XML comes from the table named "bill", built with the columns that are
                    // left after the renaming and removal above.
                    string ruot = Cthuvien.bang.bang_xml(dt);
                    Cthuvien.dbsql.P_GOIHAM(ruot, "CPN_BILL_DTAC_NH_EXCEL");
                    MessageBox.Show("Cap nhat bill doi tac thanh cong");
                }
                catch (Exception exx)
                {
                    MessageBox.Show(exx.Message);
                }
            }
        }

        private void so_hieu_TextChanged(object sender, System.EventArgs e)
        {

        }

        private void tong_cuoc_Click(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Sends a new date for the chosen list, but only when the date parses, a list is chosen
        /// and b_so_id_sdbs is "0". When b_so_id_sdbs is anything else, nothing happens and no
        /// message is shown.
        /// </summary>
        private void btn_ngay_bke_Click(object sender, System.EventArgs e)
        {
            int so_ngay = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);
            // The code treats a result of 30000101 from CNG_SO as a bad date and puts focus back
            // on the date box.
            if (so_ngay == 30000101)
            {
                MessageBox.Show("loi:ngay nhap bang ke:loi");
                ngay_nh.Focus();
                return;
            }
            else
                if (b_so_id_ctu == "0")
            {
                MessageBox.Show("loi:chua chon bang ke:loi");
                return;
            }
            else
                    if (b_so_id_ctu != "0" && b_so_id_sdbs == "0")
            {

                // The parameter order is list id, date as a number, then list name.
                // CPN_BKE_NGAY_SUA receives them in that order.
                object[] prs = 
            {           
            b_so_id_ctu,
            so_ngay,
            ten_ctu.Text
            };
                try
                {
                    Cthuvien.dbsql.P_GOIHAM(prs, "CPN_BKE_NGAY_SUA");
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        private void cod_CheckedChanged(object sender, System.EventArgs e)
        {
            // Passes the checkbox and the list grid to chon_cot each time the checkbox changes.
            chon_cot(cod, gr_lke);

        }

        private void gr_lke_Leave(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Before the active cell is left, the dthu and dthu_qd columns are checked with ktra_dthu,
        /// but only when the currency is VND.
        /// </summary>
        private void gr_lke_BeforeCellDeactivate(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // b_enter is saved and cleared while ktra_dthu runs, then restored, so its value after
            // this handler is the same as before.
            bool da_bch = b_enter;
            b_enter = false;
            string ten_col = gr_lke.ActiveCell.Column.Key;
            if (ten_col == "dthu" & ma_nt.Text == "VND")
            {
                ktra_dthu(gr_lke, "dthu");
            }
            // Editing dthu_qd also checks the dthu column, not dthu_qd.
            if (ten_col == "dthu_qd" & ma_nt.Text == "VND")
            {
                ktra_dthu(gr_lke, "dthu");
            }
            b_enter = da_bch;
        }

        /// <summary>
        /// Exports the details of list b_so_id_ctu. Unit codes 640, 350, 351, 400, 401 and 460 get
        /// a plain dump of the table. Other units get a template fill with a header table and a
        /// barcode text.
        /// </summary>
        private void btn_excel_Click(object sender, System.EventArgs e)
        {
            Cthuvien.se.se_nsd kh = Cthuvien.se.Fse_KTRA();
            DataSet da = new DataSet();
            DataTable dtb1 = new DataTable();
            DataTable dtb2 = new DataTable();
            DataTable dtb3 = new DataTable();
            DataSet dsa = new DataSet();
            // Unit 620 loads the details with P_CTU_CT_EXCEL, and every other unit uses P_CTU_CT.
            // Both are called with "0" as the second argument.
            if (kh.ma_dvi == "620")
            {
                dsa = P_CTU_CT_EXCEL(b_so_id_ctu, "0");
            }
            else
            {
                dsa = P_CTU_CT(b_so_id_ctu, "0"); // chi tiết bảng kê
            }
            DataTable dt = dsa.Tables[0];
            if (kh.ma_dvi == "640" || kh.ma_dvi == "350" || kh.ma_dvi == "351" || kh.ma_dvi == "400" || kh.ma_dvi == "401" || kh.ma_dvi == "460")
            {
                Cthuvien.bang.Excel_FromDataTable(dt);
                return;
            }
            else
            {
                // dtb1 is a copy, so the table can be renamed "BK" and added to the new DataSet
                // while it still belongs to dsa.
                dtb1 = dt.Copy();
                dtb1.TableName = "BK";
                DataTable dtb6 = new DataTable();
                dtb6.TableName = "CH";
                dtb6.Columns.Add("ngay_ht", typeof(string));
                dtb6.Columns.Add("ten_bke", typeof(string));
                dtb6.Columns.Add("so_bke", typeof(string));
                dtb6.Columns.Add("barcode", typeof(string));
                dtb6.Rows.Add();
                dtb6.Rows[0]["ngay_ht"] = gio_nh.Text.ToString() + " " + ngay_nh.Text;
                dtb6.Rows[0]["ten_bke"] = ten_ctu.Text;
                // The list number is the six characters starting at index 8 of b_so_id_ctu. For
                // example "ABCDEFGH123456" gives "123456" and the barcode text "*123456*". An id
                // shorter than 14 characters throws here, before the try block below, so the
                // exception escapes the handler.
                dtb6.Rows[0]["so_bke"] = b_so_id_ctu.ToString().Substring(8, 6);
                dtb6.Rows[0]["barcode"] = "*" + b_so_id_ctu.ToString().Substring(8, 6) + "*";

                da.Tables.Add(dtb1);
                da.Tables.Add(dtb6);
                string duong_dan = "";
                // The template name starts as BKE_CT and gets a unit suffix for 360, 620 and 650.
                // It is passed on with ".xml" added.
                string ten_file = "BKE_CT";
                if (kh.ma_dvi == "360")
                {
                    ten_file = "BKE_CT_360";
                }
                if (kh.ma_dvi == "620")
                {
                    ten_file = "BKE_CT_620";
                }
                if (kh.ma_dvi == "650")
                {
                    ten_file = "BKE_CT_650";
                }
                try
                {
                    float itop = 0.0f;
                    float ileft = 0.0f;
                    // Unit 650 builds the workbook with bang_to_excel, which fills strFilePath.
                    // The file is then opened with the shell, and a failure to open it is ignored.
                    if (kh.ma_dvi == "650")
                    {
                        try
                        {
                            itop = 0.0f;
                            ileft = 0.0f;
                        }
                        catch
                        {

                        }
                        String strFilePath = "";
                        Cthuvien.bang.bang_to_excel(da, ten_file, ref strFilePath);
                        try
                        {
                            System.Diagnostics.Process.Start(strFilePath);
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
                        // Other units fill the template through c_excelmau.InputExcel into
                        // "output/". Both offsets are zero here.
                        c_excelmau.InputExcel(da, ten_file + ".xml", "output/", ref duong_dan, kh.ten_sv, itop, ileft, 0, 0);

                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Deletes the active grid row after the user confirms. A row with a stored so_id is
        /// deleted in the database first, and the grid row is removed only if that call succeeds.
        /// </summary>
        private void btn_xoa_bill_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Lưu ý: Xóa bưu phẩm được chọn", "Xóa bưu phẩm", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                try
                {
                    string id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString().Trim();
                    // An empty so_id means the row was never saved, so it is only removed from the
                    // grid and no database call is made.
                    if (id == "")
                    {
                        // b_xoa_dong stays "C" only while Delete runs and is set back to "K" right
                        // after.
                        b_xoa_dong = "C";
                        gr_lke.ActiveRow.Delete();
                        b_xoa_dong = "K";
                        return;
                    }
                    object[] prs =
                {
                    id
                    
                };
                    try
                    {
                        Cthuvien.dbsql.P_GOIHAM(prs, "CPN_BILL_XOA");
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
                    // Also catches the exception thrown when no row is active or the so_id cell is
                    // missing.
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
            }
        }

        private void tn_qt_TextChanged(object sender, EventArgs e)
        {
            // CT_QT runs again each time the text changes.
            CT_QT();
        }



        private void btnchon_Click(object sender, EventArgs e)
        {

            b_xoa_dong = "C";
            gr_lke.ActiveRow.Delete();
        }

        /// <summary>
        /// Reads Sheet1 of a chosen Excel file using the default header handling, sends it as table
        /// "bp" to CPN_BP_EXCEL_PT and splits the rows into two tables by the returned ktra flag.
        /// Both tables are then shown in Excel.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {

            Cthuvien.se.se_nsd kh = Cthuvien.se.Fse_KTRA();
            string fileName = string.Empty;
            DataTable dt = new DataTable();
            OpenFileDialog ofd = new OpenFileDialog();

            ofd.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx";
            ofd.Title = "Select a Excel file";
            if (ofd.ShowDialog() == DialogResult.OK)
                fileName = ofd.FileName;

            if (fileName == string.Empty)
            { return; }
            else
            {
                try
                {
                    System.Data.OleDb.OleDbConnection MyConnection;

                    MyConnection = new System.Data.OleDb.OleDbConnection();
                    // Unlike button1_Click, HDR is not set, so the provider default applies.
                    // ImportMixedTypes is not set either.
                    if (fileName.Contains("xlsx"))
                    {
                        MyConnection.ConnectionString
                            = "Provider=Microsoft.ACE.OLEDB.12.0;"
                            + "Data Source=" + fileName + ";"
                            + "Extended Properties=\"Excel 12.0;"
                            + "IMEX=1\";";
                    }
                    else
                    {
                        MyConnection.ConnectionString
                            = "Provider=Microsoft.Jet.OLEDB.4.0;"
                            + "Data Source=" + fileName + ";"
                            + "Extended Properties=\"Excel 8.0;"
                            + "IMEX=1\";";
                    }
                    System.Data.OleDb.OleDbDataAdapter MyCommand
                        = new System.Data.OleDb.OleDbDataAdapter();
                    MyCommand
                        = new System.Data.OleDb.OleDbDataAdapter(
                            "select * from  [Sheet1$]", MyConnection);
                    MyCommand.Fill(dt);
                    Cthuvien.bang.P_DON(ref dt, "so_bill");
                    dt.TableName = "bp";
                    string ruot = Cthuvien.bang.bang_xml(dt);
                    DataTable dt_kt = Cthuvien.dbsql.Fdt_LKE(ruot, "CPN_BP_EXCEL_PT");
                    // dt_dung and dt_sai both start as full copies. Each result row with ktra "1"
                    // applies P_BO_HANG to dt_sai for that so_bill, and any other value applies it
                    // to dt_dung.
                    DataTable dt_dung = dt.Copy();
                    DataTable dt_sai = dt.Copy();
                    int ddd = 0;
                    for (int s = 0; s < dt_kt.Rows.Count; s++)
                    {
                        if (dt_kt.Rows[s]["ktra"].ToString() == "1")
                        {
                            Cthuvien.bang.P_BO_HANG(ref dt_sai, "so_bill", dt_kt.Rows[s]["so_bill"].ToString());
                        }
                        else
                        {
                            Cthuvien.bang.P_BO_HANG(ref dt_dung, "so_bill", dt_kt.Rows[s]["so_bill"].ToString());
                        }
                    }
                    // dt_dung gets a tinh_trang column with "Đã sử dụng" before export, and dt_sai
                    // is exported without it.
                    Cthuvien.bang.P_THEM_COL(ref dt_dung, "tinh_trang", "Đã sử dụng");
                    MessageBox.Show("Xuất Excel danh sách bill đã sử dụng");
                    Excel_FromDataTable(dt_dung);
                    MessageBox.Show("Xuất Excel danh sách bill chưa sử dụng");
                    Excel_FromDataTable(dt_sai);
                    MessageBox.Show("Phân tích excel thành công!");
                }
                catch (Exception)
                {
                }

            }
        }

        /// <summary>
        /// Writes a DataTable into a new workbook in a new Excel instance through Interop and
        /// leaves Excel open and visible. The workbook is not saved and the COM objects are not
        /// released.
        /// </summary>
        private void Excel_FromDataTable(DataTable dt)
        {
            #region
            //progress
            int maxValue = dt.Rows.Count;
            // The percentage counts i * 100 / maxValue, which gives 50 for row 2 of 4. With zero
            // rows the loop never runs, so there is no division by zero.
            double getint;
            int i = 0;

            //Excel
            var oXL = new Microsoft.Office.Interop.Excel.Application();
            var oWB = oXL.Application.Workbooks.Add(true);

            int colIndex = 0;
            foreach (System.Data.DataColumn col in dt.Columns)
            {
                colIndex++;
                // Interop cells are 1-based, so column names go in row 1 starting at column 1.
                oXL.Cells[1, colIndex] = col.ColumnName;
            }
            int rowIndex = 0;

            foreach (DataRow row in dt.Rows)
            {
                //progress
                i += 1;
                rowIndex++;
                colIndex = 0;
                foreach (System.Data.DataColumn col in dt.Columns)
                {
                    colIndex++;
                    // Data rows go one row below their index, so the first DataRow fills sheet row
                    // 2.
                    oXL.Cells[rowIndex + 1, colIndex] = row[col.ColumnName];
                }
                var set = i * 100 / maxValue;
                getint = Math.Floor(Convert.ToDouble(set));
            }
            var oMissing = System.Reflection.Missing.Value;

            #region     oXL visible
            oXL.Visible =
               true;

            ((Microsoft.Office.Interop.Excel.Worksheet)oXL.ActiveSheet).Activate();
            #endregion
            #endregion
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

        private void dr_kh_RowSelected(object sender, Infragistics.Win.UltraWinGrid.RowSelectedEventArgs e)
        {
            try
            {
                // Reads the ma cell of the selected row. A missing selection or cell is ignored by
                // the empty catch.
                string ma_kh = (dr_kh.SelectedRow.Cells["ma"].Value).ToString();
            }
            catch
            {

            }

        }

        /// <summary>
        /// Copies the grid into table "bp", cleans each row and sends it as XML to CPN_BSTT.
        /// Nothing is sent if any row fails the ma_tinh check.
        /// </summary>
        private void btn_bstt_Click(object sender, EventArgs e)
        {
            DataTable dt = Cthuvien.grid2.Fdt_GRID_BANG(gr_lke);
            dt.TableName = "bp";
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Only commas are removed from kluong_qd, so "1,250.5" becomes "1250.5".
                dt.Rows[i]["kluong_qd"] = dt.Rows[i]["kluong_qd"].ToString().Replace(",", "");
                // Every row gets the current tinh_gui text as ma_dvi_htai.
                dt.Rows[i]["ma_dvi_htai"] = tinh_gui.Text;
                // A ma_tinh of length 3 or 4 is refused. The row number shown is 1-based, and the
                // handler returns before any database call.
                if (dt.Rows[i]["ma_tinh"].ToString().Length == 3 || dt.Rows[i]["ma_tinh"].ToString().Length == 4)
                {
                    MessageBox.Show("loi:sai ma tinh dòng " + (i + 1).ToString() + ":loi");
                    return;
                }
            }
            string ruot = Cthuvien.bang.bang_xml(dt);
            object[] prs = 
            {           
            ruot
            };
            try
            {
                Cthuvien.dbsql.P_GOIHAM(prs, "CPN_BSTT");
                MessageBox.Show("BSTT thành công");
            }
            catch (Exception ex)
            {
                MessageBox.Show("loi:" + ex.Message + ":loi");
            }
        }

        /// <summary>
        /// When b_so_hieu_enter is "-1", every keystroke in so_hieu is swallowed and focus stays on
        /// the box. Any other value lets typing through.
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

        /// <summary>
        /// Disposes the form's components container when disposing is true, then lets the base form
        /// release its own resources.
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
