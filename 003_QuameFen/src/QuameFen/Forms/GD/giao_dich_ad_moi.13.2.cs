/*
 * Event handlers for a Windows Forms transaction screen built around the gr_lke grid. The handlers
 * open a template workbook chosen by the user's unit code, and they import Excel sheets through
 * OLE DB into DataTables. Those tables are serialized to XML with bang.bang_xml and passed to
 * named database procedures through dbsql. The handlers also delete or edit grid rows and export
 * grid or table data to Excel. They share form-level state: b_so_id_ctu is "0" while no voucher is
 * selected, and b_xoa_dong is set to "C" around each grid row deletion.
 */
#pragma warning disable 1591

namespace QuameFen.Forms.GD
{
    using System;
    using System.ComponentModel;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;
    using System.Data.OleDb;
    using Newtonsoft.Json;
    using Cthuvien;
    using CrystalDecisions.CrystalReports.Engine;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinEditors;
    using CrystalDecisions.Shared;
    using ClosedXML.Excel;
    using iTextSharp.text;
    using iTextSharp.text.pdf;
    using Excel = Microsoft.Office.Interop.Excel;
    using System.Reflection;
    using ExcelDown = Microsoft.Office.Interop.Excel;
    public partial class giao_dich_ad_moi : Cthuvien.fnhap
    {
        private void btn_mau_Click(object sender, EventArgs e)
        {
            // Reads the current user's session, whose ma_dvi unit code picks the template below;
            // branches are tested in order and the first match wins.
            Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
            string link_mau = "";
            if (nsd.ma_dvi == "650")
            {
                link_mau = Application.StartupPath + "\\bc\\file_mau_650.xls";
            }
            else if (nsd.ma_dvi == "830" || nsd.ma_dvi == "831")
            {
                link_mau = Application.StartupPath + "\\bc\\file_mau_830.xls";
            }
            else if (nsd.ma_dvi == "740" || nsd.ma_dvi == "741" || nsd.ma_dvi == "170" || nsd.ma_dvi == "171" || nsd.ma_dvi == "760" || nsd.ma_dvi == "110" || nsd.ma_dvi == "120" || nsd.ma_dvi == "280" || nsd.ma_dvi == "260" || nsd.ma_dvi == "300" || nsd.ma_dvi == "320" || nsd.ma_dvi == "350" || nsd.ma_dvi == "642" || nsd.ma_dvi == "380" || nsd.ma_dvi == "390" || nsd.ma_dvi == "400" || nsd.ma_dvi == "290" || nsd.ma_dvi == "420" || nsd.ma_dvi == "430" || nsd.ma_dvi == "440" || nsd.ma_dvi == "460" || nsd.ma_dvi == "500" || nsd.ma_dvi == "220" || nsd.ma_dvi == "340" || nsd.ma_dvi == "660" || nsd.ma_dvi == "550" || nsd.ma_dvi == "510" || nsd.ma_dvi == "580" || nsd.ma_dvi == "240" || nsd.ma_dvi == "590" || nsd.ma_dvi == "100" || nsd.ma_dvi == "820")
            {
                // Since this list is tested before the 680 list, a code appearing in both, such as
                // "500", gets file_mau_740.xls.
                link_mau = Application.StartupPath + "\\bc\\file_mau_740.xls";
            }
            else if (nsd.ma_dvi == "150" || nsd.ma_dvi == "330" || nsd.ma_dvi == "360")
            {
                link_mau = Application.StartupPath + "\\bc\\file_mau_150.xls";
            }
            else if (nsd.ma_dvi == "180" || nsd.ma_dvi == "181" || nsd.ma_dvi == "182" || nsd.ma_dvi == "183" || nsd.ma_dvi == "184" || nsd.ma_dvi == "185")
            {
                link_mau = Application.StartupPath + "\\bc\\file_mau_180.xls";
            }
            else if (nsd.ma_dvi == "680" || nsd.ma_dvi == "681" || nsd.ma_dvi == "682" || nsd.ma_dvi == "683" || nsd.ma_dvi == "684" || nsd.ma_dvi == "685" || nsd.ma_dvi == "686" || nsd.ma_dvi == "687" || nsd.ma_dvi == "688" || nsd.ma_dvi == "689" || nsd.ma_dvi == "690" || nsd.ma_dvi == "682" || nsd.ma_dvi == "691" || nsd.ma_dvi == "500")
            {
                link_mau = Application.StartupPath + "\\bc\\file_mau_680.xls";
            }
            else if (nsd.ma_dvi == "730")
            {
                link_mau = Application.StartupPath + "\\bc\\file_mau_730.xls";
            }
            else if (b_kieu_cty == "560")
            {
                link_mau = Application.StartupPath + "\\bc\\file_mau_560.xls";
            }
            else
            {
                // Any code not listed, e.g. "999", falls through to the generic file_mau.xls.
                link_mau = Application.StartupPath + "\\bc\\file_mau.xls";
            }

            try
            {
                // Lets the shell open the .xls with whatever program is associated with it; if
                // that throws, Excel is started through COM interop instead.
                System.Diagnostics.Process.Start(link_mau);
            }
            catch (Exception)
            {
                Excel.Application ExcelApp = null;
                Excel.Workbook workbook = null;
                try
                {
                    // Opens the template in a new visible, maximized Excel instance at 100% zoom.
                    ExcelApp = new Excel.Application();
                    workbook = ExcelApp.Workbooks.Open(link_mau);
                    ExcelApp.Visible = true;
                    ExcelApp.ActiveWindow.Zoom = (100);
                    ExcelApp.ActiveWindow.WindowState = Excel.XlWindowState.xlMaximized;
                    ExcelApp.WindowState = Excel.XlWindowState.xlMaximized;
                }
                catch (Exception)
                {
                    throw;
                }
                finally
                {
                    // Forces a collection and waits for finalizers so that released COM wrappers
                    // for Excel are finalized.
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
                throw;
            }
        }

        private void chk_dtac_CheckedChanged(object sender, EventArgs e)
        {
            // Partner field ma_bcuoc is shown only while the partner checkbox is ticked.
            if (chk_dtac.Checked) ma_bcuoc.Visible = true;
            else ma_bcuoc.Visible = false;
        }

        private void tinh_gui_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Enter in the sending-province box starts a new voucher.
            if (e.KeyCode == Keys.Return)
            {
                ctu_moi();
            }
        }

        private void ten_ctu_Leave(object sender, EventArgs e)
        {
            // Copies the grid rows into a DataTable so row counts can be checked without touching
            // the grid.
            DataTable dt_bke = grid2.Fdt_GRID_BANG(gr_lke);
            if (chk_bill_td.Checked)
            {
            }
            else
            {
                // With chk_bill_td unticked and no voucher name entered, the table is passed
                // through bang.P_DON keyed on so_hieu before the rows are counted.
                if (ten_ctu.Text.ToString().Trim() == "")
                {
                    bang.P_DON(ref dt_bke, "so_hieu");
                }
            }
            // No voucher selected and at most one row means there is nothing to carry over, so a
            // fresh voucher is started.
            if (b_so_id_ctu == "0" && (dt_bke.Rows.Count == 0 || dt_bke.Rows.Count == 1))
            {
                ctu_moi();
            }
            else
            {
                Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
                // Only for unit 520: the chosen customer code is written into every grid row and
                // each row's main and extra charges are recalculated.
                if (nsd.ma_dvi == "520")
                {
                    string mach = ten_ctu.SelectedRow.Cells["ma"].Text;
                    if (dt_bke.Rows.Count > 0)
                    {
                        // Grid rows are addressed by the table's row index, so row i of the table
                        // must line up with row i of gr_lke.
                        for (int i = 0; i < dt_bke.Rows.Count; i++)
                        {
                            gr_lke.Rows[i].Cells["ma_kh"].Value = mach;
                            // ch_ct is set to "1" before the charge methods run for that row.
                            gr_lke.Rows[i].Cells["ch_ct"].Value = "1";
                            cuoc_chinh_dong(i);
                            cuoc_bs_dong(i);
                        }
                    }
                }
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            string ket_noi = string.Empty;
            DataTable dt_phan_tich = new DataTable();
            dt_phan_tich.TableName = "bill";
            OpenFileDialog theDialog = new OpenFileDialog();
            // Only .xls and .xlsx files are offered; cancelling leaves ket_noi empty and the
            // method returns.
            theDialog.Filter = "XLS files (*.xls)|*.xls| (*.xlsx) |*.xlsx";
            theDialog.Title = "Select a Excel file";
            if (theDialog.ShowDialog() == DialogResult.OK)
                ket_noi = theDialog.FileName;
            if (ket_noi == string.Empty)
            {
                return;
            }
            else
            {
                try
                {
                    OleDbConnection MSExcelConnection = new OleDbConnection();
                    // .xlsx files use the ACE 12.0 provider and others the Jet 4.0 provider.
                    // HDR=NO makes the header line arrive as data row 0, and IMEX=1 with
                    // ImportMixedTypes=Text reads mixed columns as text.
                    if (ket_noi.Contains("xlsx"))
                    {
                        MSExcelConnection.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + ket_noi + ";Extended Properties=\"Excel 12.0;IMEX=1;HDR=NO;ImportMixedTypes=Text\";";
                    }
                    else
                    {
                        MSExcelConnection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + ket_noi + ";Extended Properties=\"Excel 8.0;IMEX=1;HDR=NO;ImportMixedTypes=Text\";";
                    }
                    // The sheet must be named Sheet1.
                    OleDbDataAdapter MSExcelDataAdapter = new OleDbDataAdapter("select * from  [Sheet1$]", MSExcelConnection);

                    MSExcelDataAdapter.Fill(dt_phan_tich);
                    for (int i = 0; i < dt_phan_tich.Columns.Count; i++)
                    {
                        // Columns 0 to 2 take their names from the header text in row 0, and
                        // column 3 is always renamed "cuoc" whatever its header says.
                        if (i < 4)
                        {
                            if (i == 3) dt_phan_tich.Columns[i].ColumnName = "cuoc";
                            else
                                dt_phan_tich.Columns[i].ColumnName = dt_phan_tich.Rows[0][i].ToString();
                        }
                        try
                        {
                            // Columns past the fourth are dropped by removing position 4, and any
                            // failure there is ignored.
                            if (i > 3)
                                dt_phan_tich.Columns.RemoveAt(4);
                        }
                        catch
                        {
                        }
                    }
                    // The header row is deleted, and AcceptChanges commits the deletion so later
                    // loops see only data rows with shifted indices.
                    dt_phan_tich.Rows[0].Delete();
                    dt_phan_tich.AcceptChanges();
                    bang.P_DON(ref dt_phan_tich, "so_bill");
                    DataColumnCollection cols = dt_phan_tich.Columns;
                    // A "cuoc" column is added if the sheet had fewer than four columns, so the
                    // charge loop below can always read it.
                    if (cols.Contains("cuoc"))
                    {
                    }
                    else
                    {
                        dt_phan_tich.Columns.Add("cuoc");
                    }
                    for (int i = 0; i < dt_phan_tich.Rows.Count; i++)
                    {
                        // Blank charges become 0. Otherwise commas are stripped and the value is
                        // rounded to a whole number, e.g. "1,234.6" gives 1234.6 and then 1235.
                        if (dt_phan_tich.Rows[i]["cuoc"].ToString().Trim() == "")
                        {
                            dt_phan_tich.Rows[i]["cuoc"] = "0";
                        }
                        dt_phan_tich.Rows[i]["cuoc"] = Math.Round(double.Parse(dt_phan_tich.Rows[i]["cuoc"].ToString().Trim().Replace(",", "")), 0);
                        try
                        {
                            // The rounded value must also parse as an int. A value outside int
                            // range shows the zero-based row index and returns before anything is
                            // sent to the database.
                            dt_phan_tich.Rows[i]["cuoc"] = int.Parse(dt_phan_tich.Rows[i]["cuoc"].ToString());
                        }
                        catch
                        {
                            MessageBox.Show("lỗi cước dòng: " + i.ToString());
                            return;
                        }
                    }
                    string chuoi_mst = bang.bang_xml(dt_phan_tich);
                    // The whole table is sent as one XML string to CPN_BILL_DTAC_NH_EXCEL.
                    dbsql.P_GOIHAM((object)chuoi_mst, "CPN_BILL_DTAC_NH_EXCEL");

                    MessageBox.Show("Cap nhat bill doi tac thanh cong");
                }
                catch (Exception e1)
                {
                    MessageBox.Show(e1.Message);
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
            // The date text is converted to an integer, and the code treats 30000101 as an invalid
            // date.
            int ngaycn = chuyen.CNG_SO(ngay_nh.Text);
            if (ngaycn == 30000101)
            {
                MessageBox.Show("loi:ngay nhap bang ke:loi");
                ngay_nh.Focus();
                return;
            }
            else if (b_so_id_ctu == "0")
            {
                MessageBox.Show("loi:chua chon bang ke:loi");
                return;
            }
            else if (b_so_id_ctu != "0" && b_so_id_sdbs == "0")
            {
                // The procedure receives the voucher id, the numeric date and the voucher name
                // text.
                object[] _p1 = { b_so_id_ctu, ngaycn, ten_ctu.Text };
                try
                {
                    dbsql.P_GOIHAM(_p1, "CPN_BKE_NGAY_SUA");
                }
                catch (Exception e1)
                {
                    MessageBox.Show(e1.Message);
                }
            }
        }

        private void cod_CheckedChanged(object sender, EventArgs e)
        {
            // Delegates to chon_cot with the checkbox and grid.
            chon_cot(cod, gr_lke);
        }

        private void gr_lke_Leave(object sender, EventArgs e)
        {
        }

        private void gr_lke_BeforeCellDeactivate(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Saves b_enter and clears it while the check runs, then restores it, so the flag
            // holds its caller's value after the cell changes.
            bool a = b_enter;
            b_enter = false;
            string cot = ((UltraGridBase)gr_lke).ActiveCell.Column.Key;
            // For VND only, leaving either dthu or dthu_qd triggers ktra_dthu, and both cases pass
            // the "dthu" column.
            if (cot == "dthu" & ma_nt.Text == "VND")
            {
                ktra_dthu(gr_lke, "dthu");
            }
            if (cot == "dthu_qd" & ma_nt.Text == "VND")
            {
                ktra_dthu(gr_lke, "dthu");
            }
            b_enter = a;
        }

        private void btn_excel_Click(object sender, EventArgs e)
        {
            // The report is written under output with a name built from the current time, e.g.
            // baocao2024_01_05_03_07_09.xls, and then opened by the shell.
            string b_bcao = Application.StartupPath + "\\output\\baocao" + DateTime.Now.ToString("yyyy_MM_dd_hh_mm_ss") + ".xls";
            ultraGridExcelExporter1.Export(gr_lke, b_bcao);
            System.Diagnostics.Process.Start(b_bcao);
        }

        private void btn_xoa_bill_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Lưu ý: Xóa bưu phẩm được chọn", "Xóa bưu phẩm",
                MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                try
                {
                    // so_id is blank for rows that were never saved; those are only removed from
                    // the grid and no procedure is called.
                    var so_id_ = ((UltraGridBase)gr_lke).ActiveRow.Cells["so_id"].Value.ToString().Trim();
                    if (so_id_ == "")
                    {
                        // b_xoa_dong is "C" only while the row is being deleted, then goes back to
                        // "K".
                        b_xoa_dong = "C";
                        this.gr_lke.ActiveRow.Delete();
                        b_xoa_dong = "K";
                        return;
                    }
                    object[] op = { so_id_ };
                    try
                    {
                        // Saved rows are deleted in the database through CPN_BILL_XOA first; the
                        // grid row is removed only if that call does not throw.
                        dbsql.P_GOIHAM(op, "CPN_BILL_XOA");
                        b_xoa_dong = "C";
                        this.gr_lke.ActiveRow.Delete();
                        b_xoa_dong = "K";
                        MessageBox.Show("Xóa bưu phẩm thành công");
                    }
                    catch (System.Data.SqlClient.SqlException err)
                    {
                        MessageBox.Show("loi: " + err.Message);
                        return;
                    }
                    catch (Exception er)
                    {
                        MessageBox.Show("loi: " + er.Message);
                        return;
                    }
                }
                catch (Exception er1)
                {
                    MessageBox.Show(er1.Message);
                }
            }
            else
            {
            }
        }

        private void tn_qt_TextChanged(object sender, EventArgs e)
        {
            // Recomputes with CT_QT on every text change of tn_qt.
            CT_QT();
        }

        private void btnchon_Click(object sender, EventArgs e)
        {
            // Marks the deletion with b_xoa_dong "C" and removes the active grid row without any
            // database call.
            b_xoa_dong = "C";
            this.gr_lke.ActiveRow.Delete();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
            string ket_noi = string.Empty;
            DataTable dt_phan_tich = new DataTable();
            OpenFileDialog theDialog = new OpenFileDialog();
            theDialog.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx";
            theDialog.Title = "Select a Excel file";
            if (theDialog.ShowDialog() == DialogResult.OK)
                ket_noi = theDialog.FileName;
            if (ket_noi == string.Empty)
            {
                return;
            }
            else
            {
                try
                {
                    OleDbConnection MSExcelConnection = new OleDbConnection();
                    // Same provider choice as the partner import, but HDR is not set, so the
                    // provider's default treats the first row as column names.
                    if (ket_noi.Contains("xlsx"))
                    {
                        MSExcelConnection.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + ket_noi + ";Extended Properties=\"Excel 12.0;IMEX=1\";";
                    }
                    else
                    {
                        MSExcelConnection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + ket_noi + ";Extended Properties=\"Excel 8.0;IMEX=1\";";
                    }
                    OleDbDataAdapter MSExcelDataAdapter = new OleDbDataAdapter();
                    MSExcelDataAdapter = new OleDbDataAdapter("select * from  [Sheet1$]", MSExcelConnection);

                    MSExcelDataAdapter.Fill(dt_phan_tich);
                    bang.P_DON(ref dt_phan_tich, "so_bill");
                    dt_phan_tich.TableName = "bp";
                    string chuoi_mst = bang.bang_xml(dt_phan_tich);
                    // CPN_BP_EXCEL_PT returns one row per checked bill with a ktra flag and its
                    // so_bill.
                    DataTable kq = dbsql.Fdt_LKE((object)chuoi_mst, "CPN_BP_EXCEL_PT");

                    // Two copies are trimmed in opposite ways: bills with ktra "1" are removed
                    // from dt_bd_sd, and all other returned bills are removed from dt_bd.
                    DataTable dt_bd = dt_phan_tich.Copy();
                    DataTable dt_bd_sd = dt_phan_tich.Copy();
                    int kt = 0;


                    for (int i = 0; i < kq.Rows.Count; i++)
                    {
                        if (kq.Rows[i]["ktra"].ToString() == "1")
                        {
                            bang.P_BO_HANG(ref dt_bd_sd, "so_bill", kq.Rows[i]["so_bill"].ToString());
                        }
                        else
                        {
                            bang.P_BO_HANG(ref dt_bd, "so_bill", kq.Rows[i]["so_bill"].ToString());
                        }
                    }
                    // dt_bd, which keeps the ktra "1" bills, gets a tinh_trang column marked as
                    // used before export. Bills absent from kq stay in both copies.
                    bang.P_THEM_COL(ref dt_bd, "tinh_trang", "Đã sử dụng");

                    MessageBox.Show("Xuất Excel danh sách bill đã sử dụng");
                    // Each list opens in its own Excel window after a message box.
                    Excel_FromDataTable(dt_bd);

                    MessageBox.Show("Xuất Excel danh sách bill chưa sử dụng");
                    Excel_FromDataTable(dt_bd_sd);


                    MessageBox.Show("Phân tích excel thành công!");
                }
                catch (Exception e1)
                {
                }
            }
        }

        private void Excel_FromDataTable(DataTable dt)
        {
            // k, i and j track progress as a percentage of rows written.
            int k = dt.Rows.Count;
            double j = 0.0;
            int i = 0;
            // creating Excel Application

            var app = new Excel.Application();


            // creating new WorkBook within Excel application
            var workbook = app.Application.Workbooks.Add(true);



            int columnIndex = 0;
            // Column names go in row 1 starting at column 1, because Excel cell indexes are
            // 1-based.
            foreach (DataColumn item in dt.Columns)
            {
                columnIndex++;
                app.Cells[1, columnIndex] = item.ColumnName;
            }
            int j1 = 0;
            foreach (DataRow item in dt.Rows)
            {
                i++;
                j1++;
                columnIndex = 0;
                foreach (DataColumn col in dt.Columns)
                {
                    columnIndex++;
                    // Data row n is written to sheet row n+1 below the header, one COM call per
                    // cell.
                    app.Cells[j1 + 1, columnIndex] = item[col.ColumnName];
                }

                // Integer division gives whole percentages, e.g. row 3 of 8 yields 37. An empty
                // table never enters this loop, so k is never zero here.
                double dd = ((i * 100) / k);
                j = Math.Floor(dd);
            }


            var missing = System.Reflection.Missing.Value;

            // The workbook is left open and visible for the user to save.
            app.Visible = true;

            var sheet = (Excel.Worksheet)app.ActiveSheet;
            sheet.Activate();
        }

        private void button4_Click(object sender, EventArgs e)
        {
            ctu_moi();
            // b_file_bstt is 1 only for the duration of nhap_file, right after a new voucher is
            // started, and is reset to 0 afterwards.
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
            string mach = ((object)dr_kh.SelectedRow.Cells["ma"].Value).ToString();
        }

        private void btn_bstt_Click(object sender, EventArgs e)
        {
            // Builds the XML payload from the grid contents.
            DataTable dt = Cthuvien.grid2.Fdt_GRID_BANG(gr_lke);
            dt.TableName = "bp";
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Thousands separators are stripped from kluong_qd, and every row gets the current
                // sending province as ma_dvi_htai.
                dt.Rows[i]["kluong_qd"] = dt.Rows[i]["kluong_qd"].ToString().Replace(",", "");
                dt.Rows[i]["ma_dvi_htai"] = tinh_gui.Text;
                // Any row with a 3- or 4-character ma_tinh stops the whole send, reporting a
                // 1-based row number, so nothing reaches CPN_BSTT_560.
                if (dt.Rows[i]["ma_tinh"].ToString().Length == 3 || dt.Rows[i]["ma_tinh"].ToString().Length == 4)
                {
                    MessageBox.Show("loi:sai ma tinh dòng " + (i + 1).ToString() + ":loi");
                    return;
                }
            }
            string chuoi_mst = Cthuvien.bang.bang_xml(dt);
            object[] p = { chuoi_mst };
            Cthuvien.dbsql.P_GOIHAM(p, "CPN_BSTT_560");
        }

        private void giao_dich_Resize(object sender, EventArgs e)
        {
            int chieucao = Height;
        }

        private void gr_lke_BeforePerformAction(object sender, BeforeUltraGridPerformActionEventArgs e)
        {
            // Cancels the grid's tab-to-next-cell action.
            if (e.UltraGridAction == UltraGridAction.NextCellByTab)
            {
                e.Cancel = true;
            }
        }

        private void dien_thoai_CheckedChanged(object sender, EventArgs e)
        {
            // Delegates to chon_cot with this checkbox and the grid.
            chon_cot(dien_thoai, gr_lke);
        }

        private void ten_CheckedChanged(object sender, EventArgs e)
        {
            // Same column toggle for the ten checkbox.
            chon_cot(ten, gr_lke);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer component container when called from Dispose rather than a
            // finalizer, then lets the base form release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

#pragma warning restore 1591
