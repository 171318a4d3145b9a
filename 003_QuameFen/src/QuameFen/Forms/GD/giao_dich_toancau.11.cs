/*
 * Handles the manifest screen's buttons and grid events. Partner bill sheets are read through OLE
 * DB, their charge column is cleaned, and the table is sent as XML to stored procedures. An
 * uploaded bill list is split into two lists from a database check, and each list opens in Excel.
 * A manifest export picks its template and route from the logged-in user's ma_dvi. Database calls
 * go through dbsql.P_GOIHAM or dbsql.Fdt_LKE with a procedure name, passing either an object array
 * or an XML string built by bang.bang_xml. The date change and the export both act on the manifest
 * id held in b_so_id_ctu.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using ClosedXML.Excel;
using Cthuvien;
using System.Linq;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_toancau : fnhap
    {
        private void button1_Click(object sender, EventArgs e)//Nhập file ds đơn hàng
        {
            // An empty path means the dialog was cancelled, so the method returns before touching
            // any file.
            string path = string.Empty;
            DataTable dt_file = new DataTable();
            // The table name is set before the table is handed to bang.bang_xml.
            dt_file.TableName = "bill";
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Filter = "XLS files (*.xls)|*.xls| (*.xlsx) |*.xlsx";
            fileDialog.Title = "Select a Excel file";
            if (fileDialog.ShowDialog() == DialogResult.OK)
                path = fileDialog.FileName;
            if (path == string.Empty)
                return;
            try
            {
                var cnn = new System.Data.OleDb.OleDbConnection();
                //for .xlsx
                if (path.Contains("xlsx"))
                {
                    // A path containing "xlsx" uses the ACE provider and any other path uses Jet.
                    // HDR=NO makes OLE DB read the first sheet row as data, so the columns arrive
                    // with generic names. IMEX=1 reads mixed-type columns as text.
                    cnn.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + path +
                                               ";Extended Properties=\"Excel 12.0;IMEX=1;HDR=NO;ImportMixedTypes=Text\";";
                }
                else
                {
                    cnn.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + path +
                                               ";Extended Properties=\"Excel 8.0;IMEX=1;HDR=NO;ImportMixedTypes=Text\";";
                }

                // Only the sheet named Sheet1 is read; a workbook without it throws into the outer
                // catch.
                var da = new System.Data.OleDb.OleDbDataAdapter("select * from  [Sheet1$]", cnn);
                da.Fill(dt_file);

                // Only the first three columns take their names from the sheet's first row, so
                // so_bill and cuoc must be among the first three headers to be found by name. From
                // the fourth column on, each pass tries to remove the column at index 4, and any
                // error from that is ignored.
                for (int i = 0; i < dt_file.Columns.Count; i++)
                {
                    if (i < 3)
                    {
                        dt_file.Columns[i].ColumnName = dt_file.Rows[0][i].ToString();
                    }

                    try
                    {
                        if (i > 2) dt_file.Columns.RemoveAt(4);

                    }
                    catch { }

                }
                // The header row has been used for names, so it is deleted. AcceptChanges then
                // removes it for good; without it the loop below would reach a row in Deleted
                // state and throw when reading it.
                dt_file.Rows[0].Delete();
                dt_file.AcceptChanges();
                bang.P_DON(ref dt_file, "so_bill");
                var dc = dt_file.Columns;
                // If the sheet had no cuoc header, the column is added empty and every row gets 0
                // below.
                if (dc.Contains("cuoc"))
                {
                }
                else
                {
                    dt_file.Columns.Add("cuoc");
                }
                for (int i = 0; i < dt_file.Rows.Count; i++)
                {
                    if (dt_file.Rows[i]["cuoc"].ToString().Trim() == "")
                    {

                        dt_file.Rows[i]["cuoc"] = "0";
                    }
                    // Thousands separators are stripped before parsing. For example, "1.250.000"
                    // becomes "1250000" and then the int 1250000.
                    dt_file.Rows[i]["cuoc"] = dt_file.Rows[i]["cuoc"].ToString().Trim().Replace(",", "").Replace(".", "");
                    try
                    {
                        // A non-numeric value, or one beyond int range, stops the whole import
                        // before anything is sent. The row index counts from zero after the header
                        // was removed, so row 0 is the sheet's second row.
                        dt_file.Rows[i]["cuoc"] = int.Parse(dt_file.Rows[i]["cuoc"].ToString());

                    }
                    catch
                    {
                        MessageBox.Show("lỗi cước dòng: " + i.ToString());
                        return;
                    }
                }

                string xml = bang.bang_xml(dt_file);
                // The whole cleaned table goes to CPN_BILL_DTAC_NH_EXCEL in a single call.
                dbsql.P_GOIHAM(xml, "CPN_BILL_DTAC_NH_EXCEL");
                MessageBox.Show("Cap nhat bill doi tac thanh cong");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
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
            // A result of 30000101 from chuyen.CNG_SO is treated as a bad date, and focus returns
            // to ngay_nh.
            int ngay = chuyen.CNG_SO(ngay_nh.Text);
            if (ngay == 30000101)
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

            // The date is changed only when b_so_id_sdbs is "0"; otherwise the method does
            // nothing. The call passes the manifest id, the numeric date and the manifest name.
            if (b_so_id_ctu != "0" && (b_so_id_sdbs == "0"))
            {
                // sửa ngày trong bảng kê

                object[] pararr = { b_so_id_ctu, ngay, ten_ctu.Text };
                try
                {
                    dbsql.P_GOIHAM(pararr, "CPN_BKE_NGAY_SUA");
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        private void cod_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(cod, this.gr_lke);
        }

        private void gr_lke_Leave(object sender, EventArgs e)
        {
        }

        private void gr_lke_BeforeCellDeactivate(object sender, CancelEventArgs e)
        {
            // b_enter is cleared while ktra_dthu runs and then restored to its earlier value. The
            // check runs only for the dthu or dthu_qd column when the currency is VND, and both
            // cases check the dthu column.
            bool ba = b_enter;
            b_enter = false;
            string kq = gr_lke.ActiveCell.Column.Key;
            if (kq == "dthu" & ma_nt.Text == "VND")
                ktra_dthu(gr_lke, "dthu");
            if (kq == "dthu_qd" & ma_nt.Text == "VND")
                ktra_dthu(gr_lke, "dthu");
            b_enter = ba;
        }

        private void btn_excel_Click(object sender, EventArgs e)
        {
            se.se_nsd nsd = se.Fse_KTRA();
            DataSet ds_bke = new DataSet();
            DataTable dtbke = new DataTable();
            DataTable dt_qt = new DataTable();
            DataTable dt_bk = new DataTable();
            DataSet dt_ctu = new DataSet();
            // Branch 620 loads its rows through P_CTU_CT_EXCEL; every other branch uses P_CTU_CT.
            if (nsd.ma_dvi == "620")
            {
                dt_ctu = P_CTU_CT_EXCEL(b_so_id_ctu, "0");
            }
            else dt_ctu = P_CTU_CT(b_so_id_ctu, "0");
            DataTable dt = dt_ctu.Tables[0];
            // These five branches get a plain table dump and skip the template export entirely.
            if (nsd.ma_dvi == "640" || nsd.ma_dvi == "350" || nsd.ma_dvi == "351" || nsd.ma_dvi == "400" || nsd.ma_dvi == "401")
            {
                bang.Excel_FromDataTable(dt);
                return;
            }
            // The template gets two tables. BK holds the detail rows, and CH holds one header row
            // with the time and date, the name, the short manifest number and the barcode text.
            dt_bk = dt.Copy();
            dt_bk.TableName = "BK";
            DataTable dt_ch = new DataTable();
            dt_ch.TableName = "CH";
            dt_ch.Columns.Add("ngay_ht", typeof(string));
            dt_ch.Columns.Add("ten_bke", typeof(string));
            dt_ch.Columns.Add("so_bke", typeof(string));
            dt_ch.Columns.Add("barcode", typeof(string));
            dt_ch.Rows.Add();
            dt_ch.Rows[0]["ngay_ht"] = gio_nh.Text.ToString() + " " + ngay_nh.Text;
            dt_ch.Rows[0]["ten_bke"] = ten_ctu.Text;
            // b_so_id_ctu must have at least 14 characters, since characters 9 to 14 are taken.
            // For example, an id of AAAAAAAA123456 gives so_bke "123456" and barcode "*123456*".
            // This runs outside the try, so a shorter id is not caught here.
            dt_ch.Rows[0]["so_bke"] = b_so_id_ctu.ToString().Substring(8, 6);
            dt_ch.Rows[0]["barcode"] = "*" + b_so_id_ctu.ToString().Substring(8, 6) + "*";

            ds_bke.Tables.Add(dt_bk);
            ds_bke.Tables.Add(dt_ch);

            string s_duong_dan_dich = "";
            // The template is BKE_CT unless the branch is 360, 620 or 650, which each have their
            // own suffixed template.
            string filemau = "BKE_CT";
            if (nsd.ma_dvi == "360")
            {
                filemau = "BKE_CT_360";
            }
            if (nsd.ma_dvi == "620")
            {
                filemau = "BKE_CT_620";
            }
            if (nsd.ma_dvi == "650")
            {
                filemau = "BKE_CT_650";
            }

            try
            {
                float l_rong = 0,
                  l_rong2 = 0;
                // Branch 650 fills its template through bang.bang_to_excel, which returns the
                // output path by ref. The shell then opens that path, and any failure to open is
                // ignored.
                if (nsd.ma_dvi == "650")
                {
                    try
                    {

                        l_rong = 0;
                        l_rong2 = 0;

                    }
                    catch
                    {
                    }
                    string file = "";
                    bang.bang_to_excel(ds_bke, filemau, ref file);
                    try
                    {
                        System.Diagnostics.Process.Start(file);
                    }
                    catch (Exception) { }
                    finally { }
                }
                else
                {
                    // The other branches go through c_excelmau.InputExcel with the .xml template
                    // and the output/ folder. Both width values passed are 0.
                    c_excelmau.InputExcel(ds_bke, filemau + ".xml", "output/", ref s_duong_dan_dich, nsd.ten_sv, l_rong, l_rong2, 0, 0);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }




        private void btn_xoa_bill_Click(object sender, EventArgs e)
        {
            // Nothing happens unless the user confirms with Yes.
            if (MessageBox.Show("Lưu ý: Xóa bưu phẩm được chọn", "Xóa bưu phẩm", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                try
                {

                    // If no row is active, reading its cell throws, and the outer catch shows the
                    // message.
                    string b_so_id_bill = (gr_lke.ActiveRow.Cells["so_id"].Value).ToString().Trim();
                    // A row with a blank so_id is removed from the grid only, with no database
                    // call.
                    if (b_so_id_bill == "")
                    {

                        // b_xoa_dong holds "C" during the grid Delete call and goes back to "K"
                        // afterwards.
                        this.b_xoa_dong = "C";
                        this.gr_lke.ActiveRow.Delete();
                        this.b_xoa_dong = "K";
                        return;
                    }

                    object[] pararr = { b_so_id_bill };
                    try
                    {
                        // The database delete runs first, so if CPN_BILL_XOA throws, the grid row
                        // stays in place.
                        dbsql.P_GOIHAM(pararr, "CPN_BILL_XOA");
                        this.b_xoa_dong = "C";
                        this.gr_lke.ActiveRow.Delete();
                        this.b_xoa_dong = "K";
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
            this.CT_QT();
        }

        private void btnchon_Click(object sender, EventArgs e)
        {
            this.b_xoa_dong = "C";
            this.gr_lke.ActiveRow.Delete();
        }

        /// <summary>
        /// Both import buttons read Sheet1, but this one relies on the default header setting, so
        /// the sheet's first row becomes the column names.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)//Nhập file ds đơn hàng
        {
            se.se_nsd nsd = se.Fse_KTRA();

            string path = string.Empty;
            DataTable dt_file = new DataTable();
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx";
            fileDialog.Title = "Select a Excel file";
            if (fileDialog.ShowDialog() == DialogResult.OK)
                path = fileDialog.FileName;
            if (path == string.Empty)
                return;
            try
            {
                var cnn = new System.Data.OleDb.OleDbConnection();
                //for .xlsx
                if (path.Contains("xlsx"))
                {
                    cnn.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + path +
                                               ";Extended Properties=\"Excel 12.0;IMEX=1\";";
                }
                else
                {
                    cnn.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + path +
                                               ";Extended Properties=\"Excel 8.0;IMEX=1\";";
                }
                var da = new System.Data.OleDb.OleDbDataAdapter();
                da = new System.Data.OleDb.OleDbDataAdapter("select * from  [Sheet1$]", cnn);
                da.Fill(dt_file);
                bang.P_DON(ref dt_file, "so_bill");
                dt_file.TableName = "bp";
                string xml1 = bang.bang_xml(dt_file);
                // CPN_BP_EXCEL_PT returns one row per checked bill, with columns so_bill and ktra.
                DataTable dt = dbsql.Fdt_LKE(xml1, "CPN_BP_EXCEL_PT");

                // Two copies of the uploaded list are trimmed against the check result. For rows
                // with ktra "1", the bill is passed to P_BO_HANG on dt0; for all other rows it is
                // passed on dt1. dt1 is then exported with the label "Đã sử dụng", and dt0 as the
                // unused list.
                DataTable dt1 = dt_file.Copy();
                DataTable dt0 = dt_file.Copy();

                int dem = 0;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (dt.Rows[i]["ktra"].ToString() == "1")
                    { bang.P_BO_HANG(ref dt0, "so_bill", dt.Rows[i]["so_bill"].ToString()); }
                    else
                    {
                        bang.P_BO_HANG(ref dt1, "so_bill", dt.Rows[i]["so_bill"].ToString());
                    }
                }


                bang.P_THEM_COL(ref dt1, "tinh_trang", "Đã sử dụng");
                MessageBox.Show("Xuất Excel danh sách bill đã sử dụng");
                // The user is told which list opens before each Excel window appears.
                Excel_FromDataTable(dt1);

                MessageBox.Show("Xuất Excel danh sách bill chưa sử dụng");
                Excel_FromDataTable(dt0);

                MessageBox.Show("Phân tích excel thành công!");
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Writes any table into a new Excel workbook and leaves Excel open and visible, without
        /// saving. Column names go in row 1 and data starts at row 2, because Excel cells are
        /// 1-based. For example, a table with 2 columns and 3 rows fills A1:B4.
        /// </summary>
        private void Excel_FromDataTable(DataTable dt)
        {
            // This holds the row count. The loop below never runs for an empty table, so the
            // division by it is never reached with zero.
            int colCount = dt.Rows.Count;
            double progressBarPercent = 0.0;
            int strDowned = 0;
            // khởi động chương trình excel
            Microsoft.Office.Interop.Excel.Application excel = new Microsoft.Office.Interop.Excel.Application();
            Microsoft.Office.Interop.Excel.Workbook workbook = excel.Application.Workbooks.Add(true);

            // dặt tên vào dòng đầu tiên
            int i = 0;
            foreach (DataColumn col in dt.Columns)
            {
                i += 1;
                excel.Cells[1, i] = col.ColumnName;
            }

            //đưa dữ liệu vào file excel
            int rowIndex = 0;
            foreach (DataRow row in dt.Rows)
            {
                strDowned += 1;
                rowIndex += 1;
                i = 0;
                foreach (DataColumn col in dt.Columns)
                {
                    i += 1;
                    excel.Cells[rowIndex + 1, i] = row[col.ColumnName];
                }
                // The percentage uses integer division before Floor; for example, 1 row of 3 gives
                // 100/3 = 33.
                double f = strDowned * 100 / colCount;
                progressBarPercent = Math.Floor(f);
            }

            object misValue = System.Reflection.Missing.Value;

            excel.Visible = true;
            Microsoft.Office.Interop.Excel.Worksheet wsh = (Microsoft.Office.Interop.Excel.Worksheet)excel.ActiveSheet;
            wsh.Activate();

        }

        private void button4_Click(object sender, EventArgs e)
        {
            // b_file_bstt is set to 1 before nhap_file runs.
            this.b_file_bstt = 1;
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
                // Reading the selected row's ma cell throws when nothing is selected, and the
                // empty catch absorbs that.
                string k = (dr_kh.SelectedRow.Cells["ma"].Value).ToString();
            }
            catch
            {
            }
        }

        private void btn_bstt_Click(object sender, EventArgs e)
        {
            // Copies every grid row into a table named bp, fixes each row, and checks it before
            // the single CPN_BSTT call.
            DataTable dt_squeo1 = Cthuvien.grid2.Fdt_GRID_BANG(this.gr_lke);
            dt_squeo1.TableName = "bp";
            for (int i = 0; i < dt_squeo1.Rows.Count; i++)
            {
                // Commas are removed from kluong_qd, so "1,250" is sent as "1250".
                dt_squeo1.Rows[i]["kluong_qd"] = dt_squeo1.Rows[i]["kluong_qd"].ToString().Replace(",", "");
                // Every row is stamped with the current tinh_gui text as ma_dvi_htai.
                dt_squeo1.Rows[i]["ma_dvi_htai"] = tinh_gui.Text;
                // A ma_tinh of 3 or 4 characters stops the whole update and reports a 1-based row
                // number. Earlier rows are already changed in the local table, but nothing has
                // been sent yet.
                if (dt_squeo1.Rows[i]["ma_tinh"].ToString().Length == 3 || dt_squeo1.Rows[i]["ma_tinh"].ToString().Length == 4)
                {
                    MessageBox.Show("loi:sai ma tinh dòng " + (i + 1).ToString() + ":loi");
                    return;
                }
            }
            string xml1 = Cthuvien.bang.bang_xml(dt_squeo1);
            object[] pr = { xml1 };
            try
            {
                dbsql.P_GOIHAM(pr, "CPN_BSTT");
                MessageBox.Show("BSTT thành công");

            }
            catch (Exception ex)
            {
                MessageBox.Show("loi:" + ex.Message + ":loi");
            }
        }

        private void so_hieu_KeyPress(object sender, KeyPressEventArgs e)
        {
            // While b_so_hieu_enter is "-1", setting Handled to true drops every typed character
            // and focus stays on so_hieu.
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

        /// <summary>
        /// Standard Windows Forms cleanup: the designer's components container is disposed only on
        /// an explicit Dispose call, then the base form finishes.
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
