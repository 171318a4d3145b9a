/*
 * Event handlers for a consignment-list form. They read rows from the gr_lke grid with
 * grid2.Fdt_GRID_BANG or from Sheet1 of an Excel file chosen by the user. The rows are serialized
 * with bang.bang_xml and passed by name to stored procedures through dbsql, or written out to
 * Excel. The handlers share form fields kept on the class: b_so_id_ctu, the selected list id,
 * where "0" means no list is selected; b_xoa_dong, the "C"/"K" flag set around grid row deletes;
 * b_enter; and b_file_bstt. Many handlers branch on the unit code from se.Fse_KTRA().ma_dvi.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using System.Data.OleDb;
using Infragistics.Win.UltraWinEditors;
using System.Drawing.Printing;
using System.Security.Cryptography;
using Cthuvien;
using System.Reflection;
using System.Runtime.CompilerServices;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.ComponentModel;
using CrystalDecisions;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_hoptien_kt : Cthuvien.fnhap
    {
        private void ten_ctu_Leave(object sender, EventArgs e)
        {
            // The customer is reassigned through gr_lke.Rows[i] using indexes from dt_kt, so row i
            // of the table must be row i of the grid.
            DataTable dt_kt = grid2.Fdt_GRID_BANG(gr_lke);
            // The so_hieu pass through bang.P_DON runs only when the bill checkbox is off and the
            // list name is blank.
            if (chk_bill_td.Checked)
            {
            }
            else if (ten_ctu.Text.ToString().Trim() == "")
            {
                bang.P_DON(ref dt_kt, "so_hieu");
            }
            // A new list is started by ctu_moi only when no list is selected and the grid holds at
            // most one row. Otherwise only unit 520 recalculates.
            if (b_so_id_ctu == "0" & (dt_kt.Rows.Count == 0 || dt_kt.Rows.Count == 1))
            {
                ctu_moi();
            }
            else
            {
                se.se_nsd se_nsd1 = se.Fse_KTRA();
                if (se_nsd1.ma_dvi == "520")
                {
                    // The customer code comes from the "ma" cell of the row picked in ten_ctu, so
                    // a row must be selected there.
                    string ma_kh1 = ten_ctu.SelectedRow.Cells["ma"].Text;
                    if (dt_kt.Rows.Count > 0)
                    {
                        for (int i = 0; i < dt_kt.Rows.Count; i++)
                        {
                            // Each row gets the new customer and ch_ct "1", and then its main
                            // charge and extra charge are recomputed by cuoc_chinh_dong and
                            // cuoc_bs_dong.
                            gr_lke.Rows[i].Cells["ma_kh"].Value = ma_kh1;
                            gr_lke.Rows[i].Cells["ch_ct"].Value = "1";
                            cuoc_chinh_dong(i); cuoc_bs_dong(i);
                        }
                    }
                }
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // An empty path means the dialog was cancelled, and nothing is imported.
            string filePath = string.Empty;
            System.Data.DataTable tb = new System.Data.DataTable();
            tb.TableName = "bill";
            OpenFileDialog open = new OpenFileDialog();
            open.Filter = "XLS files (*.xls)|*.xls| (*.xlsx) |*.xlsx";
            open.Title = "Select a Excel file";
            Nullable<DialogResult> dialog = open.ShowDialog();
            if (dialog == DialogResult.OK)
                filePath = open.FileName;
            if (filePath != String.Empty)
            {
                try
                {

                    System.Data.OleDb.OleDbConnection strcon = new System.Data.OleDb.OleDbConnection();
                    // The ACE provider is used for any name containing "xlsx", and Jet for the
                    // rest. With HDR=NO the header row comes in as data, and ImportMixedTypes=Text
                    // reads cells as text.
                    if (filePath.Contains("xlsx"))
                    {
                        strcon.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source="
                                               + filePath + ";Extended Properties=\"Excel 12.0;IMEX=1;HDR=NO;ImportMixedTypes=Text\";";
                    }
                    else {
                        strcon.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source="
                                               + filePath + ";Extended Properties=\"Excel 8.0;IMEX=1;HDR=NO;ImportMixedTypes=Text\";";
                    }
                    System.Data.OleDb.OleDbDataAdapter adap = new System.Data.OleDb.OleDbDataAdapter("select * from  [Sheet1$]", strcon);
                    adap.Fill(tb);
                    // The first three columns are renamed from the values in the sheet's first
                    // row. For each later index, column 4 is removed. With six sheet columns, i=3
                    // and i=4 each remove index 4, which leaves four columns, and the fourth keeps
                    // its provider-given name. The error from a removal that is out of range is
                    // swallowed.
                    for (int i = 0; i < tb.Columns.Count; i++)
                    {
                        if (i < 3)
                        {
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
                    // The header row is deleted and then committed, so the row indexes in the
                    // charge loop and its error message start at the first data row.
                    tb.Rows[0].Delete();
                    tb.AcceptChanges();
                    bang.P_DON(ref tb, "so_bill");
                    DataColumnCollection cols = tb.Columns;
                  
                    // If none of the header names was "cuoc", an empty charge column is added, and
                    // every row then imports a charge of 0.
                    if (cols.Contains("cuoc"))
                    {
                    }
                    else { tb.Columns.Add("cuoc"); }

                    for (int i = 0; i < tb.Rows.Count; i++)
                    {
                        if (tb.Rows[i]["cuoc"].ToString().Trim() == "")
                        {
                            tb.Rows[i]["cuoc"] = "0";
                        }
                        // Thousands separators of either kind are stripped before parsing. For
                        // example, "1.250.000" becomes "1250000", which is stored as 1250000. A
                        // blank cell becomes 0.
                        tb.Rows[i]["cuoc"] = tb.Rows[i]["cuoc"].ToString().Trim().Replace(",", "").Replace(".", "");
                        try
                        {
                            tb.Rows[i]["cuoc"] = int.Parse(tb.Rows[i]["cuoc"].ToString());
                        }
                        catch
                        {
                            // The first value that does not parse stops the import before anything
                            // is sent. The reported row number is zero-based after the header row
                            // has been removed.
                            MessageBox.Show("lỗi cước dòng: " + i.ToString());
                            return;
                        }
                    }

                    // The table name "bill" set above becomes part of the XML passed to
                    // CPN_BILL_DTAC_NH_EXCEL.
                    string xml = bang.bang_xml(tb);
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
            int ngay_so = chuyen.CNG_SO(ngay_nh.Text);
            // A converted value of 30000101 is handled as an unreadable date: the user gets a
            // message, focus returns to the date box, and the update stops.
            if (ngay_so == 30000101)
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
            // The date change is sent only when b_so_id_sdbs is "0". Otherwise the click does
            // nothing and shows no message. The parameters are the list id, the numeric date and
            // the list name.
            if (b_so_id_ctu != "0" && b_so_id_sdbs == "0")
            {
                try
                {
                    object[] p_so = new object[] { b_so_id_ctu, ngay_so, ten_ctu.Text};
                    dbsql.P_GOIHAM(p_so, "CPN_BKE_NGAY_SUA");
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
            // b_enter is cleared while the revenue check runs and restored afterwards, so code
            // that tests it sees false during ktra_dthu.
            bool b1 = b_enter; b_enter = false;
            string ten_col = gr_lke.ActiveCell.Column.Key;
            if (ten_col == "dthu" & ma_nt.Text == "VND")
            {
                ktra_dthu(gr_lke, "dthu");
            }
            // Leaving dthu_qd also checks the "dthu" column, and only for VND.
            if (ten_col == "dthu_qd" & ma_nt.Text == "VND")
            {
                ktra_dthu(gr_lke, "dthu");
            }
            b_enter = b1;
        }
    

        private void btn_excel_Click(object sender, EventArgs e)
        {
            se.se_nsd nsd = se.Fse_KTRA();
            DataSet ds = new DataSet();
            DataTable tb0 = new DataTable();
            DataTable tb = new DataTable();
            DataTable tb1 = new DataTable();
            DataSet p_ctu = new DataSet();    
            // Unit 620 loads the list through P_CTU_CT_EXCEL, and every other unit through
            // P_CTU_CT. Both calls use the current list id and "0".
            if (nsd.ma_dvi == "620")
            {
                p_ctu = P_CTU_CT_EXCEL(b_so_id_ctu, "0");
            }
            else
            {
                p_ctu = P_CTU_CT(b_so_id_ctu, "0");
            }
            DataTable tb3 = p_ctu.Tables[0];
            // Units 640, 350, 400 and 401 get a plain dump of the list table through
            // bang.Excel_FromDataTable. Every other unit fills an Excel template.
            if (nsd.ma_dvi != "640" && nsd.ma_dvi != "350" && nsd.ma_dvi != "400" && nsd.ma_dvi != "401")
            {
                tb = tb3.Copy();
                tb.TableName = "BK";

                DataTable tb_ch = new DataTable();
                tb_ch.TableName = "CH";
                tb_ch.Columns.Add("ngay_ht", System.Type.GetType("System.String"));
                tb_ch.Columns.Add("ten_bke", System.Type.GetType("System.String"));
                tb_ch.Columns.Add("so_bke", System.Type.GetType("System.String"));
                tb_ch.Columns.Add("barcode", System.Type.GetType("System.String"));
                // CH holds a single header row for the template: the time and date, the list name,
                // and the list number.
                tb_ch.Rows.Add();
                tb_ch.Rows[0]["ngay_ht"] = gio_nh.Text.ToString() + " " + ngay_nh.Text;
                tb_ch.Rows[0]["ten_bke"] = ten_ctu.Text;
                // The list number is characters 8 to 13 of b_so_id_ctu, so the id must be at least
                // 14 characters long. For example, "ABCDEFGH123456" gives "123456" and the barcode
                // text "*123456*".
                tb_ch.Rows[0]["so_bke"] = b_so_id_ctu.ToString().Substring(8, 6);
                tb_ch.Rows[0]["barcode"] = "*" + b_so_id_ctu.ToString().Substring(8, 6) + "*";
                ds.Tables.Add(tb);
                ds.Tables.Add(tb_ch);
                string dir_fileout = "";
                // BKE_CT is the default template, with separate variants for units 360, 620 and
                // 170. The ".xml" extension is appended when the template is passed to InputExcel.
                string file_mau = "BKE_CT";
                if (nsd.ma_dvi == "360")
                {
                    file_mau = "BKE_CT_360";
                }
           
                if (nsd.ma_dvi == "620")
                {
                    file_mau = "BKE_CT_620";
                }
                if (nsd.ma_dvi == "170")
                {
                    file_mau = "BKE_CT_170";
                }
               
                   
                try
                {
                    float x1 = 0;
                    float x2 = 0;
                    try
                    {
                        x1 = 0 ;
                        x2 = 0  ;
                    }
                    catch
                    {
                    }

                    // The two offsets are always 0 here. The data set, with tables BK and CH, is
                    // written to the "output/" folder using the user's ten_sv value.
                    c_excelmau.InputExcel(ds, file_mau + ".xml", @"output/", ref dir_fileout, nsd.ten_sv, x1 , x2,0,0);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                
            }
            else
            {
                bang.Excel_FromDataTable(tb3);
            }
        }
        private void btn_xoa_bill_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Lưu ý: Xóa bưu phẩm được chọn", "Xóa bưu phẩm", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                try
                {
                    string so_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString().Trim();
                    // A row without so_id exists only in the grid, so it is removed locally and
                    // nothing is sent to the database.
                    if (so_id == "")
                    {
                        // b_xoa_dong is "C" only for the duration of the grid Delete call and is
                        // set back to "K" afterwards.
                        b_xoa_dong = "C";
                        gr_lke.ActiveRow.Delete();
                        b_xoa_dong = "K";
                        return;
                    }
                    object[] p_so = new object[] { so_id };
                    try
                    {
                        // The database delete runs first. The grid row is removed only if
                        // CPN_BILL_XOA succeeds, so a failed call leaves the grid unchanged.
                        dbsql.P_GOIHAM(p_so, "CPN_BILL_XOA");
                        b_xoa_dong = "C";
                        gr_lke.ActiveRow.Delete();
                        b_xoa_dong = "K";
                        MessageBox.Show("Xóa bưu phẩm thành công");
                    }
                    catch (SqlException ex)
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
                    // A missing active row also ends up here, because reading its so_id cell
                    // throws.
                    MessageBox.Show(ex.Message);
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
            // The active grid row is removed with b_xoa_dong left at "C". No database call is
            // made.
            b_xoa_dong = "C";
            gr_lke.ActiveRow.Delete();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            se.se_nsd nsd = se.Fse_KTRA();

            string filePath = string.Empty;
            System.Data.DataTable tb = new System.Data.DataTable();
            OpenFileDialog open = new OpenFileDialog();
            open.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx";
            open.Title = "Select a Excel file";
            Nullable<DialogResult> dialog = open.ShowDialog();
            if (dialog == DialogResult.OK)
                filePath = open.FileName;
            if (filePath != String.Empty)
            {
                try
                {
                    // This connection string does not set HDR, so the sheet's first row supplies
                    // the column names, and a "so_bill" column is required.
                    OleDbConnection strcon = new OleDbConnection();
                    if (filePath.Contains("xlsx"))
                    {
                        strcon.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source="
                                               + filePath + ";Extended Properties=\"Excel 12.0;IMEX=1\";";
                    }
                    else {
                        strcon.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source="
                                               + filePath + ";Extended Properties=\"Excel 8.0;IMEX=1\";";
                    }

                    OleDbDataAdapter adap = new OleDbDataAdapter();
                    adap = new System.Data.OleDb.OleDbDataAdapter("select * from  [Sheet1$]", strcon);
                    adap.Fill(tb);
                    bang.P_DON(ref tb, "so_bill");
                    tb.TableName = "bp";
                    string xml = bang.bang_xml(tb);
                    // The procedure returns one row per checked bill, with so_bill and ktra. A
                    // ktra of "1" marks a bill number that is already used.
                    DataTable tb1 = dbsql.Fdt_LKE(xml, "CPN_BP_EXCEL_PT");

                    // tb3 ends up holding the used bills and tb4 the unused ones. Each returned
                    // bill is removed from the list it does not belong to, and a bill the
                    // procedure did not return stays in both lists.
                    DataTable tb3 = tb.Copy();
                    DataTable tb4 = tb.Copy();
                    int z1 = 0;
                    for (int i = 0; i < tb1.Rows.Count; i++)
                    {
                        if (tb1.Rows[i]["ktra"].ToString() == "1")
                        {
                            bang.P_BO_HANG(ref tb4, "so_bill", tb1.Rows[i]["so_bill"].ToString());
                        }
                        else
                        {
                            bang.P_BO_HANG(ref tb3, "so_bill", tb1.Rows[i]["so_bill"].ToString());
                        }
                    }
                    // Only the used-bill list gets the tinh_trang column before both lists are
                    // shown in Excel.
                    bang.P_THEM_COL(ref tb3, "tinh_trang", "Đã sử dụng");
                    MessageBox.Show("Xuất Excel danh sách bill đã sử dụng");
                    Excel_FromDataTable(tb3);
                    MessageBox.Show("Xuất Excel danh sách bill chưa sử dụng");
                    Excel_FromDataTable(tb4);
                    MessageBox.Show("Phân tích excel thành công!");

                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Opens a new, visible Excel instance with an unsaved workbook and fills its active sheet
        /// cell by cell. Column names go in row 1 and data row k goes in sheet row k+1. The
        /// workbook is left open for the user to save.
        /// </summary>
        private void Excel_FromDataTable(DataTable dt)
        {
            int n = dt.Rows.Count;
            double vt = 0;
            int i = 0;
            Microsoft.Office.Interop.Excel.Application xla ;
            xla = new Microsoft.Office.Interop.Excel.Application();
            Microsoft.Office.Interop.Excel.Workbook xlw = xla.Application.Workbooks.Add(true);
            int tong_Cols = 0;
            foreach (DataColumn c in dt.Columns)
            {
                tong_Cols++;
                xla.Cells[1, tong_Cols] = c.ColumnName;
            }
            int row1 = 0;
            foreach (DataRow dr in dt.Rows)
            {
                i = i + 1;
                row1 = row1 + 1;
                tong_Cols = 0;
                foreach (DataColumn c in dt.Columns)
                {
                    tong_Cols = tong_Cols + 1;
                    xla.Cells[row1 + 1, tong_Cols] = dr[c.ColumnName];
                }
                double gt = i * 100 / n;
                vt = Math.Floor(gt);
            }
          
            object misValue = System.Reflection.Missing.Value;
            xla.Visible = true;
            Microsoft.Office.Interop.Excel.Worksheet xlSheet = (Microsoft.Office.Interop.Excel.Worksheet)xla.ActiveSheet;
            xlSheet.Activate();
        }


        /// <summary>
        /// b_file_bstt is 1 only while nhap_file runs on a freshly reset list, and 0 again
        /// afterwards.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            ctu_moi();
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

        private void dr_kh_RowSelected(object sender, RowSelectedEventArgs e)
        {
            string ma_kh1 = dr_kh.SelectedRow.Cells["ma"].Value.ToString();
        }

        private void btn_bstt_Click(object sender, EventArgs e)
        {
            DataTable dt = grid2.Fdt_GRID_BANG(gr_lke);
            dt.TableName = "bp";
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Commas are stripped from kluong_qd, and every row is stamped with the current
                // tinh_gui text as ma_dvi_htai.
                dt.Rows[i]["kluong_qd"] = dt.Rows[i]["kluong_qd"].ToString().Replace(",", "");
                dt.Rows[i]["ma_dvi_htai"] = tinh_gui.Text;
                // A ma_tinh of 3 or 4 characters rejects the whole batch before anything is sent.
                // The message gives the 1-based row number.
                if (dt.Rows[i]["ma_tinh"].ToString().Length == 3 || dt.Rows[i]["ma_tinh"].ToString().Length == 4)
                {
                    MessageBox.Show("loi:sai ma tinh dòng " + (i+1).ToString() + ":loi");
                    return;
                }
            }
            string xml = bang.bang_xml(dt);
            object[] so = new object[] { xml };
            try
            {
                // The rows are sent as XML to CPN_BSTT_920_1. Only SqlException is caught here, so
                // other errors propagate.
                dbsql.P_GOIHAM(so, "CPN_BSTT_920_1");
                MessageBox.Show("BSTT thành công!");
            }
            catch (SqlException ex)
            {
                MessageBox.Show("loi: " + ex.Message);
            }
        }

        private void ma_can_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(ma_can, gr_lke);
        }

        protected override void Dispose(bool disposing)
        {
            // The standard designer pattern: owned components are released only on explicit
            // disposal, then the base form disposes.
            if ((disposing) && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
