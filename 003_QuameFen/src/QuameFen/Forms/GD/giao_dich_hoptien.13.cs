/*
 * Event handlers for the manifest form, a partial class of fnhap, act on the parcel grid gr_lke
 * and the current manifest id b_so_id_ctu, which the code treats as "0" when no manifest is
 * chosen. Handlers read the grid into a DataTable with grid2.Fdt_GRID_BANG or read Sheet1 of a
 * user-picked workbook over OLE DB. They then serialize the table with bang.bang_xml and pass it
 * to a named stored procedure through dbsql.P_GOIHAM or dbsql.Fdt_LKE. The flags b_xoa_dong,
 * b_enter and b_file_bstt are set around grid deletes, cell checks and file import, so other
 * handlers can see which operation is under way.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using System.Data.SqlClient;
using Excel = Microsoft.Office.Interop.Excel;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using System.Linq;
using Infragistics.Win.UltraWinToolTip;
using System.ComponentModel;
using System.Data.SqlTypes;

namespace QuameFen.Forms.GD {
public partial class giao_dich_hoptien : fnhap
{
	/// <summary>
	/// When the manifest-name box loses focus, this either starts a new manifest or, for unit
	/// "520", stamps the chosen customer onto every grid row and recomputes its charges.
	/// </summary>
	void ten_ctu_Leave(object sender, System.EventArgs e)
	{
        DataTable dt_lke = grid2.Fdt_GRID_BANG(gr_lke);
       
        // A checked chk_bill_td skips the so_hieu pass, so the raw grid row count is what the test
        // below sees.
        if (chk_bill_td.Checked)
        {

        }
        else if ((ten_ctu.Text.ToString().Trim() == ""))
        {
            bang.P_DON(ref dt_lke, "so_hieu");
        }

        // Both sides of & are always evaluated. A new manifest is started only when none is chosen
        // and the grid holds at most one row, so an almost empty grid is replaced rather than
        // updated.
        if (b_so_id_ctu == "0" & (dt_lke.Rows.Count == 0 || dt_lke.Rows.Count == 1))
		{ ctu_moi(); }
        else
        {
            se.se_nsd row = se.Fse_KTRA();
            if (row.ma_dvi == "520")
            {
                // The customer code comes from the row currently selected in the ten_ctu dropdown.
                string ma_kh = ten_ctu.SelectedRow.Cells["ma"].Text;
                if (dt_lke.Rows.Count > 0)
                {
                    // The loop is bounded by dt_lke's row count but writes to gr_lke.Rows[i], so
                    // it relies on the two having matching row order and count.
                    for (int i = 0; i < dt_lke.Rows.Count; i++)
                    {
                        gr_lke.Rows[i].Cells["ma_kh"].Value = ma_kh;
                        gr_lke.Rows[i].Cells["ch_ct"].Value = "1";
                        // ch_ct and ma_kh are set before the two charge routines run for row i, so
                        // both see the new customer.
                        cuoc_chinh_dong(i);
                        cuoc_bs_dong(i);
                    }
                }
            }
        }
    }
        /// <summary>
        /// Imports partner bills from Sheet1 of an .xls or .xlsx file, normalizes the cuoc charge
        /// to an integer on every row, and sends the table as XML to CPN_BILL_DTAC_NH_EXCEL.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            string fname = string.Empty;
            DataTable dt = new DataTable();
            dt.TableName = "bill";
            OpenFileDialog odlg = new OpenFileDialog();
            odlg.Filter = "XLS files (*.xls)|*.xls| (*.xlsx) |*.xlsx";
            odlg.Title = "Select a Excel file";
            if (odlg.ShowDialog() == DialogResult.OK)
                fname = odlg.FileName;
            if (fname == string.Empty)
                return;
            
                try
                {
                    System.Data.OleDb.OleDbConnection oleDbConnection = new System.Data.OleDb.OleDbConnection();
                    // Any path containing "xlsx" uses the ACE 12.0 provider, and everything else
                    // uses Jet 4.0. HDR=NO makes the sheet's first row arrive as data under
                    // default column names such as F1, F2.
                    if (fname.Contains("xlsx"))
                    {
                        oleDbConnection.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + fname + ";Extended Properties=\"Excel 12.0;IMEX=1;HDR=NO;ImportMixedTypes=Text\";";
                    }
                    else
                    {
                        oleDbConnection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + fname + ";Extended Properties=\"Excel 8.0;IMEX=1;HDR=NO;ImportMixedTypes=Text\";";
                    }                  
                   
                    System.Data.OleDb.OleDbDataAdapter oleDbDataAdapter = new System.Data.OleDb.OleDbDataAdapter("select * from  [Sheet1$]", oleDbConnection);
                    oleDbDataAdapter.Fill(dt);

                    // Only the first three columns take their names from the header row. Any later
                    // column keeps its default name, so a "cuoc" header is found only if it sits
                    // in one of the first three columns.
                    for (int i = 0; i < dt.Columns.Count; i++)
                    {
                                if (i < 3)
                                {
                                    dt.Columns[i].ColumnName = dt.Rows[0][i].ToString();
                                }
                                try
                                {
                                    // For each index past 2, the column at position 4 is dropped.
                                    // When fewer than five columns remain, RemoveAt throws and the
                                    // empty catch ignores it.
                                    if (i > 2)
                                        dt.Columns.RemoveAt(4);//xoa cot nhieu thua tai excel
                                }
                                catch { }                       
                    }
                    // The header row is removed once its text has become column names.
                    // AcceptChanges commits the delete so the row no longer counts in dt.Rows.
                    dt.Rows[0].Delete();
                    dt.AcceptChanges();
                    bang.P_DON(ref dt, "so_bill");

                    // thêm cột cước nếu file upload ko có cột cước
                    var colName = dt.Columns;
                    if (colName.Contains("cuoc"))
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
                        // Commas and dots are both stripped before parsing, so "1,250.00" becomes
                        // "125000" and is stored as 125000.
                        dt.Rows[i]["cuoc"] = dt.Rows[i]["cuoc"].ToString().Trim().Replace(",", "").Replace(".", "");
                        try
                        {
                            dt.Rows[i]["cuoc"] = int.Parse(dt.Rows[i]["cuoc"].ToString());
                        }
                        catch
                        {
                            // The reported index is zero-based and counts from the first data row.
                            // Returning here means nothing is sent to the server.
                            MessageBox.Show("lỗi cước dòng: "+ i);
                            return;
                        }
                    }
                    string b = bang.bang_xml(dt);
                    dbsql.P_GOIHAM((object)b, "CPN_BILL_DTAC_NH_EXCEL");
                    MessageBox.Show("Cap nhat bill doi tac thanh cong");
                }
                catch (Exception  ex)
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
    /// Saves a new date for the chosen manifest via CPN_BKE_NGAY_SUA, passing the id, the date as a
    /// number from chuyen.CNG_SO, and the manifest name.
    /// </summary>
    private void btn_ngay_bke_Click(object sender, EventArgs e)
    {
        int ngay = chuyen.CNG_SO(ngay_nh.Text);
        // A result of 30000101 from CNG_SO is treated as an unusable date: the user is told and
        // the focus returns to ngay_nh.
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
        else if (b_so_id_ctu != "0" && b_so_id_sdbs == "0")
        {
            object[] txtParams = { b_so_id_ctu, ngay, ten_ctu.Text };
            try
            {
                dbsql.P_GOIHAM(txtParams, "CPN_BKE_NGAY_SUA");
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

    /// <summary>
    /// Before leaving a cell, revenue is checked when the currency is VND, with b_enter cleared
    /// during the check and restored afterwards.
    /// </summary>
    private void gr_lke_BeforeCellDeactivate(object sender, System.ComponentModel.CancelEventArgs e)
    {
        bool iii = b_enter;
        b_enter = false;
        string col_edit = gr_lke.ActiveCell.Column.Key;
        if (col_edit == "dthu" & ma_nt.Text == "VND")
        {
            ktra_dthu(gr_lke,"dthu");
        }
        // Edits to dthu_qd also run the check against the dthu column, not dthu_qd.
        if (col_edit == "dthu_qd" & ma_nt.Text == "VND")
        {
            ktra_dthu(gr_lke, "dthu");
        }
        b_enter = iii;
    }
    /// <summary>
    /// Exports the chosen manifest's parcels: some units get a plain workbook, and the rest get a
    /// template filled from a detail table and a one-row header table.
    /// </summary>
    private void btn_excel_Click(object sender, EventArgs e)
    {
        se.se_nsd row = se.Fse_KTRA();
        DataSet ds_tat_ca = new DataSet();
        DataTable dt_ctu = new DataTable();
        DataTable dt_ctu1 = new DataTable();
        DataTable dt_ctu2 = new DataTable();
        DataSet dt_kieugui = new DataSet();
        // Unit "620" loads through P_CTU_CT_EXCEL and all others through P_CTU_CT, and only the
        // first returned table is used.
        if (row.ma_dvi == "620")
        {
            dt_kieugui = P_CTU_CT_EXCEL(b_so_id_ctu, "0");
        }
        else
        {
            dt_kieugui = P_CTU_CT(b_so_id_ctu, "0");
        }
        DataTable dt_ctu3 = dt_kieugui.Tables[0];
        
        if (row.ma_dvi == "640" || row.ma_dvi == "350" || row.ma_dvi == "400" || row.ma_dvi == "401")
        {
            bang.Excel_FromDataTable(dt_ctu3);
        }
        else
        {
            // The template receives two tables, "BK" with the parcel rows and "CH" with a single
            // header row.
            dt_ctu1 = dt_ctu3.Copy(); dt_ctu1.TableName = "BK";

            DataTable dt_ctu2_tgui = new DataTable();
            dt_ctu2_tgui.TableName = "CH";
            dt_ctu2_tgui.Columns.Add("ngay_ht", typeof(string));
            dt_ctu2_tgui.Columns.Add("ten_bke", typeof(string));
            dt_ctu2_tgui.Columns.Add("so_bke", typeof(string));
            dt_ctu2_tgui.Columns.Add("barcode", typeof(string));
            dt_ctu2_tgui.Rows.Add();
            dt_ctu2_tgui.Rows[0]["ngay_ht"] = gio_nh.Text.ToString() + " " + ngay_nh.Text;
            dt_ctu2_tgui.Rows[0]["ten_bke"] = ten_ctu.Text;
            // Takes the six characters starting at index 8, so b_so_id_ctu must be at least 14
            // characters long. The barcode field is the same text wrapped in asterisks.
            dt_ctu2_tgui.Rows[0]["so_bke"] = b_so_id_ctu.Substring(8, 6);
            dt_ctu2_tgui.Rows[0]["barcode"] = "*"+ b_so_id_ctu.Substring(8, 6) + "*";

            ds_tat_ca.Tables.Add(dt_ctu1);
            ds_tat_ca.Tables.Add(dt_ctu2_tgui);

            string path = "";
            string tenex = "BKE_CT";
            // The template defaults to BKE_CT.xml, with a unit-specific file for units 360, 620
            // and 170.
            if (row.ma_dvi == "360")
            {
                tenex = "BKE_CT_360";
            }
            if (row.ma_dvi == "620")
            {
                tenex = "BKE_CT_620";
            }
            if (row.ma_dvi == "170")
            {
                tenex = "BKE_CT_170";
            }
            try
            {
                float w = 0; float h = 0;
                try
                {
                    w = 0;
                    h = 0;
                }
                catch
                {

                }
                // Width and height are passed as 0. The template call fills in path by reference.
                c_excelmau.InputExcel(ds_tat_ca, tenex + ".xml", "output/", ref path,
                                      row.ten_sv, w, h, 0, 0);
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
    /// <summary>
    /// After confirmation, deletes the active parcel. A row with an empty so_id exists only in the
    /// grid and is just removed; a saved row is deleted on the server with CPN_BILL_XOA first.
    /// </summary>
    private void btn_xoa_bill_Click(object sender, EventArgs e)
    {
        if (MessageBox.Show("Lưu ý: Xóa bưu phẩm được chọn", "Xóa bưu phẩm", MessageBoxButtons.YesNo) == DialogResult.Yes)
        {

            try
            {
                string so_id_ctt = gr_lke.ActiveRow.Cells["so_id"].Value.ToString().Trim();
                if(so_id_ctt == "")
                {
                	// b_xoa_dong is "C" only while the grid row is being deleted and is set back
                	// to "K" straight after.
                	b_xoa_dong = "C";
                    gr_lke.ActiveRow.Delete();
                    b_xoa_dong = "K";
                    return;
                }
                object[] Params = { so_id_ctt };
                try
                {
                    // The grid row is removed only after the server call returns without throwing,
                    // so a failed server delete leaves the row visible.
                    dbsql.P_GOIHAM(Params, "CPN_BILL_XOA");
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
                // Errors raised before the server call, such as having no active row, land here.
                MessageBox.Show(ex.Message);
            }
        }
        else
        {
            return;
        }
    }

    private void tn_qt_TextChanged(object sender, EventArgs e)
    {
        CT_QT();
    }

    private void btnchon_Click(object sender, EventArgs e)
    {
        // Unlike btn_xoa_bill_Click, this leaves b_xoa_dong at "C" after the delete and makes no
        // server call.
        b_xoa_dong = "C";
        gr_lke.ActiveRow.Delete();
    }

    /// <summary>
    /// Checks which bills in a spreadsheet are already used: the sheet goes to CPN_BP_EXCEL_PT, and
    /// the result splits the bills into two workbooks.
    /// </summary>
    private void button3_Click(object sender, EventArgs e)
    {
        se.se_nsd row = se.Fse_KTRA();

        string fname = string.Empty;
        DataTable dt = new DataTable();
        
        OpenFileDialog odlg = new OpenFileDialog();
        odlg.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx";
        odlg.Title = "Select a Excel file";
        if (odlg.ShowDialog() == DialogResult.OK)
            fname = odlg.FileName;
        if (fname == string.Empty)
            return;
        try
        {
            System.Data.OleDb.OleDbConnection oleDbConnection = new System.Data.OleDb.OleDbConnection();
            if (fname.Contains("xlsx"))
            {
                // No HDR setting is given here, so the provider default applies and the sheet's
                // first row supplies the column names.
                oleDbConnection.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + fname + ";Extended Properties=\"Excel 12.0;IMEX=1\";";
            }
            else
            {
                oleDbConnection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + fname + ";Extended Properties=\"Excel 8.0;IMEX=1\";";
            }
            System.Data.OleDb.OleDbDataAdapter oleDbDataAdapter = new System.Data.OleDb.OleDbDataAdapter();
            oleDbDataAdapter = new System.Data.OleDb.OleDbDataAdapter("select * from  [Sheet1$]", oleDbConnection);
            oleDbDataAdapter.Fill(dt);

            bang.P_DON(ref dt, "so_bill");
            dt.TableName = "bp";
            string mangxml = bang.bang_xml(dt);
            DataTable dt_lke = dbsql.Fdt_LKE(mangxml, "CPN_BP_EXCEL_PT");

            //chuyển bill sử dụng sang 1 table khác để xuất excel
            DataTable dt_bill_1 = dt.Copy();

            DataTable dt_bill_2 = dt.Copy();

            int sll_bpc_sudung = 0;
            // A result row with ktra "1" removes that bill from dt_bill_2, and any other value
            // removes it from dt_bill_1. A bill missing from the result stays in both lists.
            for (int i = 0; i < dt_lke.Rows.Count; i++)
            {
                if (dt_lke.Rows[i]["ktra"].ToString() == "1")
                {
                    bang.P_BO_HANG(ref dt_bill_2, "so_bill", dt_lke.Rows[i]["so_bill"].ToString());
                }
                else
                    bang.P_BO_HANG(ref dt_bill_1, "so_bill", dt_lke.Rows[i]["so_bill"].ToString());
            }
            bang.P_THEM_COL(ref dt_bill_1, "tinh_trang", "Đã sử dụng");
            MessageBox.Show("Xuất Excel danh sách bill đã sử dụng");
            // The first workbook holds the bills marked used, with a tinh_trang column added; the
            // second holds the rest.
            Excel_FromDataTable(dt_bill_1);
            MessageBox.Show("Xuất Excel danh sách bill chưa sử dụng");
            Excel_FromDataTable(dt_bill_2);
            MessageBox.Show("Phân tích excel thành công!");
        }
        catch { }
    }

    /// <summary>
    /// Writes a DataTable into a new visible Excel workbook: column names in row 1 and the data
    /// from row 2 on, one interop call per cell. The workbook is left open and unsaved for the
    /// user.
    /// </summary>
    private void Excel_FromDataTable(DataTable dt)
    {
        //creating Excel Application
        int dem = dt.Rows.Count;
        double per = 0;
        int cou = 0;
        Excel.Application _excel = new Excel.Application();
        Excel.Workbook _workBook = _excel.Application.Workbooks.Add(true);

        int col = 0;

        //header
        foreach (DataColumn c in dt.Columns)
        {
            col++;
            _excel.Cells[1, col] = c.ColumnName;
        }

        //data
        int row = 0;
        foreach (DataRow r in dt.Rows)
        {
            cou++;
            row++;
            col = 0;
            double thuchien;
            foreach (DataColumn c in dt.Columns)
            {
                col++;
                // Excel cells are 1-based, and row + 1 skips the header, so the first data row
                // goes to row 2.
                _excel.Cells[row + 1, col] = r[c.ColumnName];
            }

            thuchien = (cou * 100) / (dem); per = Math.Floor(thuchien);
        }

        object misValue = System.Reflection.Missing.Value;

        _excel.Visible = true;

        Excel.Worksheet sheet1 = (Excel.Worksheet)_excel.ActiveSheet;
        sheet1.Activate();
    }
    
    /// <summary>
    /// Starts a new manifest and imports a file with b_file_bstt set to 1 for the duration of
    /// nhap_file, then resets the flag to 0.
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
        string ma_kh_moi = dr_kh.SelectedRow.Cells["ma"].Value.ToString();
    }
    
    
    /// <summary>
    /// Sends every grid row to CPN_BSTT_920_1 after normalizing weight and current unit. Nothing is
    /// sent if any row fails the province-code check.
    /// </summary>
    private void btn_bstt_Click(object sender, EventArgs e)
    {       
        DataTable dt_lke = grid2.Fdt_GRID_BANG(gr_lke);
        
        dt_lke.TableName = "bp";
        for (int i = 0; i < dt_lke.Rows.Count; i++)
        {
        	// Commas are removed from kluong_qd, so "1,250" is sent as "1250".
        	dt_lke.Rows[i]["kluong_qd"] = dt_lke.Rows[i]["kluong_qd"].ToString().Replace(",","");
        	// Every row's ma_dvi_htai is overwritten with the text of tinh_gui.
        	dt_lke.Rows[i]["ma_dvi_htai"] = tinh_gui.Text;
            // A ma_tinh of length 3 or 4 rejects the whole batch, and the message shows the row
            // number counting from 1.
            if (dt_lke.Rows[i]["ma_tinh"].ToString().Length == 3 || dt_lke.Rows[i]["ma_tinh"].ToString().Length == 4)
            {
                MessageBox.Show("loi:sai ma tinh dòng " + (i + 1) + ":loi");
                return;
            }
        }
        string mangxml = bang.bang_xml(dt_lke);
        object[] txtParams = { mangxml };
        try
        {
            dbsql.P_GOIHAM(txtParams, "CPN_BSTT_920_1");
            MessageBox.Show("BSTT thành công!");
        }
        catch (System.Data.SqlClient.SqlException ex)
        {
            MessageBox.Show("loi: " + ex.Message);
        }
    }

    private void ma_can_CheckedChanged(object sender, EventArgs e)
    {
        chon_cot(ma_can, gr_lke);
    }

    /// <summary>
    /// Releases the designer's components container when disposing, then defers to the base form.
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
