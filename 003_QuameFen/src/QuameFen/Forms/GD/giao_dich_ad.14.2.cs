/*
 * Loads a document and its line items into the editable grid, and handles several related actions:
 * importing partner bills from Excel, updating the document date, checking the dthu column when a
 * cell is left, and exporting a table to Excel. KTRA_BILL_SDBS stores the document id in the
 * b_so_id_ctu field. ten_ctu_Leave and btn_ngay_bke_Click later read that field, where "0" means
 * no document is loaded. Loading either appends rows or resets the header controls. It also
 * refills the static tables Cthuvien.se.ket_qua and Cthuvien.se.dv_gt, which other code shares
 * across calls. Database work goes through dbsql.P_GOIHAM and named procedures.
 */
using Cthuvien;
using DevComponents.DotNetBar;
using Excel=Microsoft.Office.Interop.Excel;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Newtonsoft.Json;
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Windows.Forms;
using CrystalDecisions.Shared;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_ad : Cthuvien.fnhap
    {
         
   
        /// <summary>
        /// Fills the form from the dataset returned by P_CTU_CT. If b_id_ctu is "0", the id comes
        /// from the active row of gr_ctu, which therefore must have an active row. The method has
        /// two modes. In append mode the grid already has rows and b_so_id_sdbs is not "0", so new
        /// rows are added to the shared tables. In reset mode the header controls and shared tables
        /// are rebuilt from row 0 of table 0. Any exception is caught at the end and shown in full.
        /// </summary>
        void KTRA_BILL_SDBS(string b_id_ctu, string b_so_id)
        {
            try
            {
                Cthuvien.se.se_nsd s_nsd = Cthuvien.se.Fse_KTRA();
                // This is the grid's row count before loading. Together with b_so_id_sdbs, it
                // picks the mode below.
                int jg = ultraDataSource1.Rows.Count;
              
                gr_lke.Enabled = true;
                // The id is saved in the field b_so_id_ctu, so later handlers work against the
                // document loaded here.
                if (b_id_ctu == "0") b_so_id_ctu = gr_ctu.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
                else b_so_id_ctu = b_id_ctu;

                // Table 0 supplies both the header values and the grid rows. Table 1 is copied and
                // passed through P_DON on so_cod before use. Table 2 goes to dv_gt.
                DataSet ds = P_CTU_CT(b_so_id_ctu,b_so_id);
                DataTable dt = ds.Tables[1].Copy();
                bang.P_DON(ref dt, "so_cod");
                DataTable dt_1 = ds.Tables[0];
               
                if ((b_so_id_sdbs != "0") & (jg > 0))
                {
                    try
                    {
                        // The empty catches let loading go on if a shared table or a result table
                        // cannot be appended to.
                        if (ds.Tables[1].Rows.Count > 0) bang.P_THEM_HANG(ref Cthuvien.se.ket_qua, dt);
                    }
                    catch
                    {
                    }
                    try
                    {
                        if (ds.Tables[2].Rows.Count > 0) bang.P_THEM_HANG(ref Cthuvien.se.dv_gt, ds.Tables[2]);
                    }
                    catch
                    {
                    }
                    if (jg > 0)
                    {
                        // While the grid holds rows, these header controls are locked.
                        ngay_nh.Enabled = false;
                        ma_bcuoc.Enabled = false;
                        tui_so.Enabled = false;
                        ma_nt.Enabled = false;
                        tu_dvi.Enabled = false;
                    }
                    // These three columns are removed before binding. The extra argument 1 is
                    // passed to bang_ultra only in this append branch; the reset branch calls it
                    // without it.
                    bang.P_BO_COT(ref dt_1, "gio_nh");
                    bang.P_BO_COT(ref dt_1, "ma_nt");
                    bang.P_BO_COT(ref dt_1, "ma_tke");
                    bang.bang_ultra(ref ultraDataSource1, dt_1, 1);
                }
                else
                {
                    String bt;
                    // Row 0 must exist. An empty table 0 throws here, and the outer catch reports
                    // it.
                    bt = dt_1.Rows[0]["ten_ctu"].ToString();
                    
                    tui_so.Value = chuyen.OBJ_N(dt_1.Rows[0]["tui_so"]);
                    tinh_gui.Text = dt_1.Rows[0]["ma_dvi_htai"].ToString();
                    // A vat of "0" checks chk_vat only for units 150, 170, 171 and 720. Any other
                    // vat value checks it for everyone. Unit 640 is then forced to checked
                    // whatever the result.
                    if (dt_1.Rows[0]["vat"].ToString() == "0")
                    {
                        if ((s_nsd.ma_dvi == "150") || (s_nsd.ma_dvi == "170") ||(s_nsd.ma_dvi == "171")|| s_nsd.ma_dvi =="720")
                        {
                            chk_vat.Checked = true;
                        }
                        else
                        {
                            chk_vat.Checked = false;
                        }

                    }
                    else
                        chk_vat.Checked = true;

                    if (s_nsd.ma_dvi == "640") chk_vat.Checked = true;
                    try
                    {
                        // The shared tables are emptied first and replaced below only when the new
                        // result has rows. So an empty table 1 leaves ket_qua with its columns but
                        // no rows.
                        Cthuvien.se.ket_qua.Rows.Clear();

                    }
                    catch
                    {
                    }

                    try
                    {
                        Cthuvien.se.dv_gt.Rows.Clear();
                    }
                    catch
                    {
                    }
                    if (ds.Tables[1].Rows.Count > 0)
                        Cthuvien.se.ket_qua = dt.Copy();
                    if (ds.Tables[2].Rows.Count > 0)
                        Cthuvien.se.dv_gt = ds.Tables[2].Copy();
                    // The receiver is restored only when lenh.FQL_KTRA("giao_nhan") returns "C".
                    if (lenh.FQL_KTRA("giao_nhan") == "C")
                    {
                        nguoi_nhan.SelectedValue = dt_1.Rows[0]["ng_nhan"].ToString();
                    }

                    try
                    {
                        string s_ma_nt;
                        s_ma_nt = dt_1.Rows[0]["ma_nt"].ToString();
                        ma_nt.Text = s_ma_nt;
                        // When ma_tinh has exactly two characters, tn_qt is set to "QT" and the
                        // loaded currency is kept. Otherwise the currency is forced to "VND".
                        if (dt_1.Rows[0]["ma_tinh"].ToString().Length == 2)
                        {
                            tn_qt.Text = "QT";
                        }
                        else
                        {
                            ma_nt.Text = "VND";
                        }
                    }
                    catch
                    {
                    }
                    string by;
                    try
                    {
                        knoi.SelectedValue = dt_1.Rows[0]["knoi"].ToString();
                    }
                    catch
                    {
                    }
                    try
                    {
                        // An empty stored time falls back to the current time as "HH:mm"
                        // (24-hour). The catch fallback uses the 12-hour "hh:mm" pattern instead.
                        gio_nh.Text = dt_1.Rows[0]["gio_nh"].ToString();
                        if (gio_nh.Text.ToString()== "") 
                        {
                            gio_nh.Text = DateTime.Now.ToString("HH:mm");
                        }
                    }
                    catch
                    {
                        gio_nh.Text = DateTime.Now.ToString("hh:mm");
                    }
                    // These columns are dropped only after their values have been copied into
                    // controls, so the bound grid no longer carries them.
                    bang.P_BO_COT(ref dt_1, "gio_nh");
                    bang.P_BO_COT(ref dt_1, "ma_nt");
                    bang.P_BO_COT(ref dt_1, "ma_tke");
                    lbl_nsd.Text = "NSD " + chuyen.OBJ_S(dt_1.Rows[0]["nsd"]);
                    // For USD, the money columns get a pattern with two extra decimal places for
                    // unit 231 ("###.###.###.##") and four extra for every other unit.
                    if (ma_nt.Text == "USD")
                    {
                        string as_if = "###.###.###";
                        if (s_nsd.ma_dvi == "231") as_if = as_if + ".##"; 
                        else as_if = as_if + ".####";
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = as_if;
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = as_if;
                        gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = as_if;
                        gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = as_if;
                        gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = as_if;
                        gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = as_if;
                    }
                    ten_ctu.Text = bt;

                    bang.bang_ultra(ref ultraDataSource1, dt_1);
                    if (trang_thai.Text != "Treo")
                    {
                        // The grid is made editable by gr_sua only when the status text is not
                        // "Treo".
                        gr_sua(gr_lke);
                    }
                    ma_bcuoc.SelectedValue = dt_1.Rows[0]["bang_cuoc"].ToString();
                    by = dt_1.Rows[0]["ngay_ht"].ToString();
                    // ngay_ht is read as an eight-character yyyyMMdd value and rearranged into
                    // ddMMyyyy for the date box. A shorter value makes Substring throw, and the
                    // outer catch handles it.
                    ngay_nh.Text = by.Substring(6, 2) + by.Substring(4, 2) + by.Substring(0, 4);
                    // b_dt_dv is reloaded from BP_MA_TSC_XEM_CTIET only in reset mode.
                    Cthuvien.se.b_dt_dv = Cthuvien.dbsql.Fdt_LKE(new Object[] { 1 }, "BP_MA_TSC_XEM_CTIET");

                }
                // Both modes end with the same steps: bind the grid, run chung_tu_tong, renumber
                // rows with P_DAT_STT, call CT_TREO, then apply the extra visibility changes for
                // units 520, 740 and 741.
                gr_lke.DataSource = ultraDataSource1;
                chung_tu_tong(gr_lke);
                grid2.P_DAT_STT(gr_lke);
                CT_TREO();
                if (s_nsd.ma_dvi == "520")
                {
                    AN_HIEN_520();
                }

                if (s_nsd.ma_dvi == "740" || s_nsd.ma_dvi == "741")
                {
                    AN_HIEN_740();
                }
            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.ToString());
            }
        }

       
       
        






        /// <summary>
        /// Takes a snapshot of the grid when the document name box loses focus. If no document is
        /// loaded and the grid has at most one row, it calls ctu_moi. Otherwise, for unit 520 only,
        /// it writes the customer code from the row selected in ten_ctu into every row and
        /// recalculates its charges.
        /// </summary>
        private void ten_ctu_Leave(object sender, EventArgs e)
        {
            DataTable dt_1;
            dt_1 = grid2.Fdt_GRID_BANG(gr_lke);
            if (chk_bill_td.Checked)
            {
                // không cần xóa hàng
            }
            else
            {
                // P_DON on so_hieu runs only when chk_bill_td is unchecked and the name is blank.
                if (ten_ctu.Text.ToString().Trim()=="")
                {
                    bang.P_DON(ref dt_1, "so_hieu");
                }
            }

            // "0" in b_so_id_ctu means no document was loaded by KTRA_BILL_SDBS.
            if (b_so_id_ctu == "0" & (dt_1.Rows.Count == 0 || dt_1.Rows.Count == 1))
            {
                ctu_moi();
            }
            else
            {
                
                se.se_nsd s_nsd = Cthuvien.se.Fse_KTRA();
                if (s_nsd.ma_dvi == "520")
                {
                    String s_ma;
                    s_ma = ten_ctu.SelectedRow.Cells["ma"].Text;
                    if (dt_1.Rows.Count>0)
                    {
                        // gr_lke rows are addressed with the same index i as dt_1, so the loop
                        // relies on the two having matching order and count. After ch_ct is set to
                        // "1", cuoc_chinh_dong and cuoc_bs_dong recompute the charges for that
                        // row.
                        for (int i = 0; i < dt_1.Rows.Count; i++)
                        {
                            gr_lke.Rows[i].Cells["ma_kh"].Value = s_ma;
                            gr_lke.Rows[i].Cells["ch_ct"].Value = "1";
                            cuoc_chinh_dong(i);
                            cuoc_bs_dong(i);
                        }
                    }
                }
            }
        }

        //chuyển file excel sang table
        private void button1_Click(object sender, EventArgs e)
        {
            // Reads Sheet1 of a chosen workbook and turns its first four columns into a bill
            // table. It then sends the table as XML to CPN_BILL_DTAC_NH_EXCEL. Cancelling the
            // dialog leaves pathFile empty, and nothing happens.
            string pathFile = string.Empty;
            DataTable dt = new DataTable();
            dt.TableName = "bill";
            //Open file excel
            OpenFileDialog OpenFileDialog1 = new OpenFileDialog();
            OpenFileDialog1.Filter = "XLS files (*.xls)|*.xls| (*.xlsx) |*.xlsx";

            OpenFileDialog1.Title = "Select a Excel file";

            if (OpenFileDialog1.ShowDialog() == DialogResult.OK) pathFile = OpenFileDialog1.FileName;
            if (pathFile == string.Empty)
            {

            }
            else
            {
                try
                {
                   
                   
                    //import excel to datatable
                    OleDbConnection MyConnection = new OleDbConnection();
                    // A path containing "xlsx" uses the ACE 12.0 provider; anything else uses Jet
                    // 4.0. HDR=NO makes the header row come in as data, and IMEX=1 with
                    // ImportMixedTypes=Text reads mixed columns as text.
                    if(pathFile.Contains("xlsx"))
                    {
                        MyConnection.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + pathFile + ";Extended Properties=\"Excel 12.0;IMEX=1;HDR=NO;ImportMixedTypes=Text\";";
                    }
                    else
                    {
                        MyConnection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + pathFile + ";Extended Properties=\"Excel 8.0;IMEX=1;HDR=NO;ImportMixedTypes=Text\";";
                    }
                    
                    OleDbDataAdapter MyCommand = new OleDbDataAdapter("select * from  [Sheet1$]", MyConnection);
                    MyCommand.Fill(dt);
                  
                    // Tìm cột từ cột 0 đến cột 3 thì đặt tên vào dòng đổi tên nhỏ hơn 4
                    for (int i = 0; i < dt.Columns.Count; i++)
                    {
                        // Columns 0 to 2 take their names from the first row's cell values. Column
                        // 3 is always renamed "cuoc".
                        if (i < 4)
                        {
                            if (i  == 3)
                            {
                                dt.Columns[i].ColumnName = "cuoc";
                            }
                            else
                                dt.Columns[i].ColumnName = dt.Rows[0][i].ToString();
                        }

                        // xóa cột dư
                        try
                        {
                            // On each pass where i exceeds 3, the column at position 4 is removed.
                            // Because the column count shrinks as columns are removed, the loop
                            // bound changes while it runs.
                            if (i > 3) dt.Columns.RemoveAt(4);
                        }
                        catch
                        {
                        }


                    }

                    // The header row is deleted once its values have become column names.
                    // AcceptChanges commits the deletion, so row 0 is then the first data row.
                    dt.Rows[0].Delete();
                    dt.AcceptChanges();
                    bang.P_DON(ref dt, "so_bill");
                    DataColumnCollection columns = dt.Columns;
                    if (columns.Contains("cuoc"))
                    {

                    }
                    else
                    {
                        // Adds "cuoc" when the sheet had fewer than four columns, so the loop
                        // below can always read it.
                        dt.Columns.Add("cuoc");
                    }


                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        if (dt.Rows[i]["cuoc"].ToString().Trim() == "")
                        {
                            dt.Rows[i]["cuoc"] = "0";
                        }
                        // Commas are stripped before parsing, and the value is rounded to a whole
                        // number. For example "1,234.6" becomes 1235. Math.Round rounds halves to
                        // even, so 2.5 becomes 2.
                        dt.Rows[i]["cuoc"] = (Math.Round(double.Parse(dt.Rows[i]["cuoc"].ToString().Trim().Replace(",", "")), 0));
                        try
                        {
                            // If the value does not fit an int, the zero-based data row index is
                            // shown and the handler returns without sending anything.
                            dt.Rows[i]["cuoc"] = int.Parse(dt.Rows[i]["cuoc"].ToString());
                        }
                        catch
                        {
                            MessageBox.Show("lỗi cước dòng: " + i.ToString());
                            return;
                        }
                    }
                    string s = bang.bang_xml(dt);
                    dbsql.P_GOIHAM(s, "CPN_BILL_DTAC_NH_EXCEL");
                    MessageBox.Show("Cap nhat bill doi tac thanh cong");
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }
        


        private void btn_ngay_bke_Click(object sender, EventArgs e)
        {
            int so; ;
            // The code treats the return value 30000101 from CNG_SO as an invalid entry and
            // returns focus to the date box.
            so = chuyen.CNG_SO(ngay_nh.Text);
            if (so == 30000101)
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
            else
            {
                
                // The date is sent only when a document is loaded and b_so_id_sdbs is "0". Any
                // other state exits without a message.
                if (b_so_id_ctu != "0" && b_so_id_sdbs == "0")
                {
                    // The procedure receives the document id, the numeric date and the current
                    // document name, in that order.
                    Object[] obl = { b_so_id_ctu, so, ten_ctu.Text };
                    try
                    {
                        dbsql.P_GOIHAM(obl, "CPN_BKE_NGAY_SUA");
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message.ToString());
                    }
                }
            }
        }



        private void gr_lke_BeforeCellDeactivate(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // b_enter is cleared while ktra_dthu runs and restored afterwards, so the check always
            // sees it as false.
            bool b_001;
            b_001 = b_enter;
            b_enter = false;
            string s_cot = gr_lke.ActiveCell.Column.Key;

            // Leaving either dthu or dthu_qd runs the check on the "dthu" column, and only when
            // the currency is VND.
            if (s_cot == "dthu" & (ma_nt.Text == "VND"))
            {
                ktra_dthu( gr_lke,"dthu");
            }
            if (s_cot == "dthu_qd" & (ma_nt.Text == "VND"))
            {
                ktra_dthu(gr_lke, "dthu");
            }
            b_enter = b_001;

        }






        /// <summary>
        /// Opens a new visible Excel workbook. Column names go in row 1 and data starts in row 2,
        /// because Excel cells are 1-based. The workbook is left open for the user and is not
        /// saved.
        /// </summary>
        private void Excel_FromDataTable(DataTable dt)
        {
            //Tong row
            int progress = dt.Rows.Count;
            double b_th;
            b_th = 0;
            int block = 0;

            //Tạo Excel
            Excel.Application excel = new Microsoft.Office.Interop.Excel.Application();
            Excel.Workbook wb = excel.Application.Workbooks.Add(true);
            int i = 0;
            foreach (System.Data.DataColumn col in dt.Columns)
            {
                i++;
                excel.Cells[1, i] = col.ColumnName;
            }
            int j;
            j = 0;

            foreach (System.Data.DataRow row in dt.Rows)
            {
                block++;
                j++;
                //Write the cell
                i = 0;
                foreach (System.Data.DataColumn col in dt.Columns)
                {
                    i++;
                    excel.Cells[j + 1, i] = row[col.ColumnName];
                }
                // This is integer percentage progress. For example, row 3 of 8 gives 300/8 = 37.
                // An empty table never enters the loop, so a zero count is never divided by.
                var realTotal = ((block * 100) / progress);
                b_th = Math.Floor((double)realTotal);
            }

            object misValue = System.Reflection.Missing.Value;
            excel.Visible = true;
            Excel.Worksheet xlWorkSheet = (Excel.Worksheet)excel.ActiveSheet;
            xlWorkSheet.Activate();
        }






        private void dr_kh_RowSelected(object sender, RowSelectedEventArgs e)
        {
            string s_ma_kh;
            s_ma_kh = dr_kh.SelectedRow.Cells["ma"].Value.ToString();
           
        }

        
        private void giao_dich_Resize(object sender, EventArgs e)
        {
            
            int aa;
            aa = this.Height;
        }

     

        private void ten_CheckedChanged(object sender, EventArgs e)
        {
            // Every change to the ten checkbox is passed to chon_cot together with the grid.
            chon_cot(ten, gr_lke);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, while base.Dispose
            // runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
     };
}
