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
         
   
        void KTRA_BILL_SDBS(string b_id_ctu, string b_so_id)
        {
            try
            {
                Cthuvien.se.se_nsd s_nsd = Cthuvien.se.Fse_KTRA();
                int jg = ultraDataSource1.Rows.Count;
              
                gr_lke.Enabled = true;
                if (b_id_ctu == "0") b_so_id_ctu = gr_ctu.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
                else b_so_id_ctu = b_id_ctu;

                DataSet ds = P_CTU_CT(b_so_id_ctu,b_so_id);
                // A copy is taken so that P_DON on "so_cod" does not change ds.Tables[1]. The
                // row-count checks below still read the original table.
                DataTable dt = ds.Tables[1].Copy();
                bang.P_DON(ref dt, "so_cod");
                DataTable dt_1 = ds.Tables[0];
               
                // This branch runs only when both b_so_id_sdbs is not "0" and the grid already
                // holds rows. In that case the fetched fees and services are appended to the
                // shared tables and the header controls are locked. The else branch instead
                // rebuilds the header and replaces those tables.
                if ((b_so_id_sdbs != "0") & (jg > 0))
                {
                    try
                    {
                        // Failures while appending to the shared tables are ignored, for example
                        // when they have not been created yet, so a missing table does not stop
                        // the batch from loading.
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
                        ngay_nh.Enabled = false;
                        ma_bcuoc.Enabled = false;
                        tui_so.Enabled = false;
                        ma_nt.Enabled = false;
                        tu_dvi.Enabled = false;
                    }
                    bang.P_BO_COT(ref dt_1, "gio_nh");
                    bang.P_BO_COT(ref dt_1, "ma_nt");
                    bang.P_BO_COT(ref dt_1, "ma_tke");
                    bang.bang_ultra(ref ultraDataSource1, dt_1, 1);
                }
                else
                {
                    String bt;
                    // Every read of dt_1.Rows[0] assumes the first result set has at least one
                    // row. An empty batch throws, and the outer catch shows the error.
                    bt = dt_1.Rows[0]["ten_ctu"].ToString();
                    
                    tui_so.Value = chuyen.OBJ_N(dt_1.Rows[0]["tui_so"]);
                    tinh_gui.Text = dt_1.Rows[0]["ma_dvi_htai"].ToString();
                    if (dt_1.Rows[0]["vat"].ToString() == "0")
                    {
                        // For a batch whose stored VAT is "0", these units still get VAT checked.
                        // Unit 640 below always has it checked, whatever the stored value.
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
                    // The shared tables were cleared just above. When a result set is empty, its
                    // table stays empty rather than keeping the previous batch's rows.
                    if (ds.Tables[1].Rows.Count > 0)
                        Cthuvien.se.ket_qua = dt.Copy();
                    if (ds.Tables[2].Rows.Count > 0)
                        Cthuvien.se.dv_gt = ds.Tables[2].Copy();
                    if (lenh.FQL_KTRA("giao_nhan") == "C")
                    {
                        nguoi_nhan.SelectedValue = dt_1.Rows[0]["ng_nhan"].ToString();
                    }

                    try
                    {
                        string s_ma_nt;
                        s_ma_nt = dt_1.Rows[0]["ma_nt"].ToString();
                        ma_nt.Text = s_ma_nt;
                        // A two-character province code marks the batch as international.
                        // Otherwise the currency is forced back to VND, overriding the value just
                        // loaded.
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
                        gio_nh.Text = dt_1.Rows[0]["gio_nh"].ToString();
                        if (gio_nh.Text.ToString()== "") 
                        {
                            gio_nh.Text = DateTime.Now.ToString("HH:mm");
                        }
                    }
                    catch
                    {
                        // This fallback uses "hh", which is 12-hour time, while the normal path
                        // above uses 24-hour "HH". An afternoon entry at 14:05 would show as
                        // 02:05.
                        gio_nh.Text = DateTime.Now.ToString("hh:mm");
                    }
                    // These columns have already been copied into header controls. They are
                    // dropped before the table is bound to the grid.
                    bang.P_BO_COT(ref dt_1, "gio_nh");
                    bang.P_BO_COT(ref dt_1, "ma_nt");
                    bang.P_BO_COT(ref dt_1, "ma_tke");
                    lbl_nsd.Text = "NSD " + chuyen.OBJ_S(dt_1.Rows[0]["nsd"]);
                    if (ma_nt.Text == "USD")
                    {
                        // For USD amounts, unit 231 shows 2 decimal places and all other units
                        // show 4.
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
                        gr_sua(gr_lke);
                    }
                    ma_bcuoc.SelectedValue = dt_1.Rows[0]["bang_cuoc"].ToString();
                    by = dt_1.Rows[0]["ngay_ht"].ToString();
                    // ngay_ht is read as yyyyMMdd and reordered to ddMMyyyy for the date box. For
                    // example, 20240315 becomes 15032024. A value shorter than 8 characters
                    // throws.
                    ngay_nh.Text = by.Substring(6, 2) + by.Substring(4, 2) + by.Substring(0, 4);
                    Cthuvien.se.b_dt_dv = Cthuvien.dbsql.Fdt_LKE(new Object[] { 1 }, "BP_MA_TSC_XEM_CTIET");

                }
                gr_lke.DataSource = ultraDataSource1;
                chung_tu_tong(gr_lke);
                grid2.P_DAT_STT(gr_lke);
                // These steps run in both branches, after the grid is bound, because they work on
                // the rows now shown. The branch-specific show/hide logic runs last.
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

       
        private void so_hieu_Leave(object sender, EventArgs e)
        {
            // Focus is sent back to so_hieu only once after an Enter press, and only while an sdbs
            // id is set. The flag is reset so that the next Leave is allowed through.
            if (b_so_id_sdbs != "0")
            {
                if (b_so_hieu_enter == "1")
                {
                    so_hieu.Focus();
                    b_so_hieu_enter = "0";

                }
            }

        }
       
        
        private void kluong_qd_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(kluong_qd, gr_lke);
        }

        private void ng_nhan_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(ng_nhan, gr_lke);
        }

        private void ng_phat_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(ng_phat, gr_lke);
        }

        private void btn_mau_Click(object sender, EventArgs e)
        {
            se.se_nsd s_nsd = se.Fse_KTRA();
            String fileName = "";
            // The Excel template is chosen by the user's unit, and the first match wins. Unit 500
            // appears in both the 740 list and the 680 list, so it always gets the 740 template. A
            // b_kieu_cty of "560" is checked only after every unit code.
            if (s_nsd.ma_dvi == "650")
            {
                fileName = Application.StartupPath +  @"\bc\file_mau_650.xls";
            }
            else if (s_nsd.ma_dvi == "830" || s_nsd.ma_dvi == "831")
            {
                fileName = Application.StartupPath + @"\bc\file_mau_830.xls";
            }
            else if ((s_nsd.ma_dvi == "740") || (s_nsd.ma_dvi == "741")
                    || (s_nsd.ma_dvi == "170")
                    || (s_nsd.ma_dvi == "171")
                    || (s_nsd.ma_dvi == "760")
                    || (s_nsd.ma_dvi == "110")
                    || (s_nsd.ma_dvi == "120")
                    || (s_nsd.ma_dvi == "280")
                    || (s_nsd.ma_dvi == "260")
                    || (s_nsd.ma_dvi == "300")
                    || (s_nsd.ma_dvi == "320")
                    || s_nsd.ma_dvi == "642"
                    || s_nsd.ma_dvi == "380"
                    || s_nsd.ma_dvi == "390"
                    || s_nsd.ma_dvi == "290"
                    || s_nsd.ma_dvi == "420"
                    || s_nsd.ma_dvi == "430"
                    || s_nsd.ma_dvi == "440"
                    || s_nsd.ma_dvi == "460"
                    || s_nsd.ma_dvi == "500"
                    || s_nsd.ma_dvi == "220"
                    || s_nsd.ma_dvi == "340"
                    || s_nsd.ma_dvi == "660"
                    || s_nsd.ma_dvi == "550"
                    || s_nsd.ma_dvi == "510"
                    || s_nsd.ma_dvi == "580"
                    || s_nsd.ma_dvi == "240"
                    || s_nsd.ma_dvi == "590"
                    || s_nsd.ma_dvi == "100"
                    || s_nsd.ma_dvi == "820"
            )
            {
                fileName = Application.StartupPath + @"\bc\file_mau_740.xls";
            }
            else if (s_nsd.ma_dvi == "330")
            {
                fileName = Application.StartupPath + @"\bc\file_mau_560.xls";
            } 
            else if (s_nsd.ma_dvi == "150" || s_nsd.ma_dvi == "360")
            {
                fileName = Application.StartupPath + @"\bc\file_mau_150.xls";
            }else if (s_nsd.ma_dvi == "180" ||
                      s_nsd.ma_dvi == "181" ||
                      s_nsd.ma_dvi == "182" ||
                      s_nsd.ma_dvi == "183" ||
                      s_nsd.ma_dvi == "184" ||
                      s_nsd.ma_dvi == "185")
            {
                fileName = Application.StartupPath + @"\bc\file_mau_180.xls";
            }
            else if (s_nsd.ma_dvi == "680" || s_nsd.ma_dvi == "681" || s_nsd.ma_dvi == "682" || s_nsd.ma_dvi == "683" || s_nsd.ma_dvi == "684" || s_nsd.ma_dvi == "685" || s_nsd.ma_dvi == "686" || s_nsd.ma_dvi == "687" || s_nsd.ma_dvi == "688" || s_nsd.ma_dvi == "689" || s_nsd.ma_dvi == "690" || s_nsd.ma_dvi == "682" || s_nsd.ma_dvi == "691" || s_nsd.ma_dvi == "500")
            {
                fileName = Application.StartupPath + @"\bc\file_mau_680.xls";
            }
            else if (s_nsd.ma_dvi == "730")
            {
                fileName = Application.StartupPath + @"\bc\file_mau_730.xls";
            }
            else if (b_kieu_cty == "560")
            {
                fileName = Application.StartupPath + @"\bc\file_mau_560.xls";
            }
            else
            {
                fileName = Application.StartupPath + @"\bc\file_mau.xls";
            }

            try
            {
                // The shell opens the file with its associated program first. Excel Interop is
                // used only if that fails. If Interop also fails, the exception is rethrown to the
                // caller.
                System.Diagnostics.Process.Start(fileName);
            }
            catch (Exception)
            {
                try
                {
                    Excel.Application excelApp = new Excel.Application();
                    Excel.Workbook excelBook;
                    excelBook = excelApp.Workbooks.Open(fileName);
                    
                    // Make the sheet visible.
                    excelApp.Visible = true;

                    // Set some properties of the Excel document.
                    excelApp.ActiveWindow.Zoom = 100;
                    excelApp.ActiveWindow.WindowState = Excel.XlWindowState.xlMaximized;
                    excelApp.WindowState = Excel.XlWindowState.xlMaximized;
                }
                catch (Exception)
                {
                    throw;
                }
                finally
                {
                    // Collecting garbage and waiting for finalizers releases the runtime wrappers
                    // around Interop COM objects. The Excel window opened above stays open for the
                    // user.
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
            }
            finally
            {
            }
        }

        private void chk_dtac_CheckedChanged(object sender, EventArgs e)
        {
            
            if (chk_dtac.Checked)
                ma_bcuoc.Visible = true;
            else
                ma_bcuoc.Visible = false;
        }

       private void tinh_gui_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ctu_moi();
            }
        }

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
                if (ten_ctu.Text.ToString().Trim()=="")
                {
                    // Unless the keep-bills option is ticked, an empty batch name makes P_DON run
                    // on so_hieu over the grid copy before the row count is checked. This affects
                    // only the local copy used for counting, not the grid.
                    bang.P_DON(ref dt_1, "so_hieu");
                }
            }

            // A new batch is started only when no batch is selected and the grid holds at most one
            // row. One row allows for the grid's empty entry line.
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
                    // For unit 520, every grid row takes the customer code of the selected batch
                    // name. Both fees are then recalculated per row. This assumes ten_ctu has a
                    // selected row.
                    s_ma = ten_ctu.SelectedRow.Cells["ma"].Text;
                    if (dt_1.Rows.Count>0)
                    {
                        for (int i = 0; i < dt_1.Rows.Count; i++)
                        {
                            // Rows are addressed by the same index in the table copy and in the
                            // grid, which relies on both being in the same order.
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
                    if(pathFile.Contains("xlsx"))
                    {
                        // The provider is chosen by whether "xlsx" appears anywhere in the path,
                        // not by the file extension. ImportMixedTypes=Text with IMEX=1 reads mixed
                        // columns as text, which the fee parsing below depends on.
                        MyConnection.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + pathFile + ";Extended Properties=\"Excel 12.0;IMEX=1;HDR=NO;ImportMixedTypes=Text\";";
                    }
                    else
                    {
                        MyConnection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + pathFile + ";Extended Properties=\"Excel 8.0;IMEX=1;HDR=NO;ImportMixedTypes=Text\";";
                    }
                    
                    // Only a sheet named Sheet1 is read. Any other sheet name makes Fill throw,
                    // and the error is shown in the catch below.
                    OleDbDataAdapter MyCommand = new OleDbDataAdapter("select * from  [Sheet1$]", MyConnection);
                    MyCommand.Fill(dt);
                  
                    // Tìm cột từ cột 0 đến cột 3 thì đặt tên vào dòng đổi tên nhỏ hơn 4
                    for (int i = 0; i < dt.Columns.Count; i++)
                    {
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
                            // Each pass with i > 3 removes the column at index 4, and the loop
                            // bound is re-read every pass, so only columns 0 to 3 are kept. For a
                            // sheet with 7 columns, passes 4, 5 and 6 each drop one column, and
                            // the loop ends with 4 columns left.
                            if (i > 3) dt.Columns.RemoveAt(4);
                        }
                        catch
                        {
                        }


                    }

                    // The header row was only needed to name the columns. It is deleted here so
                    // that P_DON and the fee parsing below never see it as a bill.
                    dt.Rows[0].Delete();
                    dt.AcceptChanges();
                    bang.P_DON(ref dt, "so_bill");
                    DataColumnCollection columns = dt.Columns;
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
                        // Thousands separators are stripped before parsing and the fee is rounded
                        // to a whole number. For example, "12,345.6" becomes 12346. A cell that
                        // does not parse as a double throws and ends the whole import in the outer
                        // catch.
                        dt.Rows[i]["cuoc"] = (Math.Round(double.Parse(dt.Rows[i]["cuoc"].ToString().Trim().Replace(",", "")), 0));
                        try
                        {
                            // Values beyond the int range fail here. The import stops at the first
                            // bad row and nothing is sent to the database. The row number shown
                            // counts from zero after the header row was removed.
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
        
        private void so_hieu_TextChanged(object sender, EventArgs e)
        {

        }

        private void tong_cuoc_Click(object sender, EventArgs e)
        {

        }

        private void btn_ngay_bke_Click(object sender, EventArgs e)
        {
            int so; ;
            so = chuyen.CNG_SO(ngay_nh.Text);
            // 30000101 is the value CNG_SO returns here for a date it cannot read. It is treated
            // as invalid input.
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
                
                // The batch date can be changed only for a saved batch that is not in sdbs mode.
                if (b_so_id_ctu != "0" && b_so_id_sdbs == "0")
                {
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

        private void cod_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(cod, gr_lke);
        }

        private void gr_lke_Leave(object sender, EventArgs e)
        {

        }

        private void gr_lke_BeforeCellDeactivate(object sender, System.ComponentModel.CancelEventArgs e)
        {
            bool b_001;
            b_001 = b_enter;
            b_enter = false;
            string s_cot = gr_lke.ActiveCell.Column.Key;

            // Both dthu and dthu_qd check the dthu column, and only for VND. b_enter is saved,
            // cleared during the check and then restored.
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

        private void btn_excel_Click(object sender, EventArgs e)
        {
           
            // The timestamp in the file name uses 12-hour "hh". Exports made in the same second,
            // or twelve hours apart at the same clock time, reuse the same name.
            string tenFile = Application.StartupPath + @"\output\baocao" + DateTime.Now.ToString("yyyy_MM_dd_hh_mm_ss") + @".xls";
            ultraGridExcelExporter1.Export(gr_lke, tenFile);
            Process.Start(tenFile);

        }

        private void btn_xoa_bill_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Lưu ý: Xóa bưu phẩm được chọn", "Xóa bưu phẩm", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                try
                {
                    String s_so_id;
                    s_so_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString().Trim();
                    // A row with an empty so_id has never been saved, so it is removed only from
                    // the grid. b_xoa_dong is set to "C" around the delete and back to "K"
                    // afterwards.
                    if (s_so_id == "")
                    {
                        b_xoa_dong = "C";
                        gr_lke.ActiveRow.Delete();
                        b_xoa_dong = "K";
                        return;
                    }
                    Object[] obl = {s_so_id};
                    
                    try
                    {
                        // The row is removed from the grid only after the database delete
                        // succeeds. On failure the grid is left unchanged.
                        dbsql.P_GOIHAM(obl, "CPN_BILL_XOA");
                        b_xoa_dong = "C";
                        gr_lke.ActiveRow.Delete(); b_xoa_dong = "K";
                        MessageBox.Show("Xóa bưu phẩm thành công");
                    }
                    catch (SqlException ex)
                    {
                        MessageBox.Show("loi: "+ex.Message);
                        return;
                    }catch (Exception ex)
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
                return;
            }
        }

        private void tn_qt_TextChanged(object sender, EventArgs e)
        {
            CT_QT();
        }

        private void btnchon_Click(object sender, EventArgs e)
        {
            b_xoa_dong = "C";
            // Unlike the delete button, this handler leaves b_xoa_dong at "C" after the delete.
            gr_lke.ActiveRow.Delete();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            se.se_nsd s_nsd = se.Fse_KTRA();
            string pathFile = string.Empty;
            DataTable dt = new DataTable();

            //Open file excel
            OpenFileDialog OpenFileDialog1 = new OpenFileDialog();
            OpenFileDialog1.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx";

            OpenFileDialog1.Title = "Select a Excel file";

            if (OpenFileDialog1.ShowDialog() == DialogResult.OK) pathFile = OpenFileDialog1.FileName;
            if (pathFile == string.Empty)
            {
               
            }
            else
            {
                try
                {
                    OleDbConnection MyConnection = new OleDbConnection();
                    if (pathFile.Contains("xlsx"))
                    {
                        MyConnection.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + pathFile + ";Extended Properties=\"Excel 12.0;IMEX=1\";";
                    }
                    else
                    {
                        MyConnection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + pathFile + ";Extended Properties=\"Excel 8.0;IMEX=1\";";
                    }

                    OleDbDataAdapter MyCommand = new OleDbDataAdapter();
                    //import excel to datatable
                    MyCommand = new OleDbDataAdapter("select * from  [Sheet1$]", MyConnection);
                    
                    MyCommand.Fill(dt);
                    bang.P_DON(ref dt, "so_bill");
                    dt.TableName = "bp";
                    String s_chuoi;
                    s_chuoi = bang.bang_xml(dt);
                   // The procedure returns ktra per bill. Bills with ktra "1" are removed from
                   // dt2, and all others are removed from dt1. dt1 is then exported as the used
                   // bills and dt2 as the unused ones.
                   DataTable dt_bc =  dbsql.Fdt_LKE(s_chuoi, "CPN_BP_EXCEL_PT");
                   DataTable dt1 = dt.Copy();
                   DataTable dt2 = dt.Copy();
                   int i_ind_1;
                   i_ind_1 = 0;
                    for (int i = 0; i < dt_bc.Rows.Count; i++)
                    {
                        if (dt_bc.Rows[i]["ktra"].ToString() == "1")
                        {

                            bang.P_BO_HANG(ref dt2, "so_bill", dt_bc.Rows[i]["so_bill"].ToString());
                        }
                        else
                        {
                            bang.P_BO_HANG(ref dt1, "so_bill", dt_bc.Rows[i]["so_bill"].ToString());

                        }

                    }

                    // Lay bill đã sử dụng
                    bang.P_THEM_COL(ref dt1, "tinh_trang", "Đã sử dụng");
                    MessageBox.Show("Xuất Excel danh sách bill đã sử dụng");
                    Excel_FromDataTable(dt1);
                    //Lay bill chua su dung
                    MessageBox.Show("Xuất Excel danh sách bill chưa sử dụng");
                    Excel_FromDataTable(dt2);
                    MessageBox.Show("Phân tích excel thành công!");

                }
                catch (Exception)
                {
                }
            }
        }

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
                    // Cells are written one at a time through COM, with row 1 holding the headers,
                    // so data starts on row 2.
                    excel.Cells[j + 1, i] = row[col.ColumnName];
                }
                // Integer division gives a whole percentage. For example, row 3 of 7 gives 42. An
                // empty table skips this loop, so there is no division by zero.
                var realTotal = ((block * 100) / progress);
                b_th = Math.Floor((double)realTotal);
            }

            object misValue = System.Reflection.Missing.Value;
            excel.Visible = true;
            Excel.Worksheet xlWorkSheet = (Excel.Worksheet)excel.ActiveSheet;
            xlWorkSheet.Activate();
        }


        private void button4_Click(object sender, EventArgs e)
        {
            ctu_moi();
            // The flag is set only while nhap_file runs, after a new batch has been started. It is
            // reset to 0 afterwards, but only if nhap_file returns without throwing.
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
            string s_ma_kh;
            s_ma_kh = dr_kh.SelectedRow.Cells["ma"].Value.ToString();
           
        }

        private void btn_bstt_Click(object sender, EventArgs e)
        {
            DataTable dt;
            dt = grid2.Fdt_GRID_BANG(gr_lke);
            dt.TableName = "bp";
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dt.Rows[i]["kluong_qd"] = dt.Rows[i]["kluong_qd"].ToString().Replace(",", "");
                dt.Rows[i]["ma_dvi_htai"] = tinh_gui.Text;
                // A province code of 3 or 4 characters stops the whole send. The first such row is
                // reported as 1-based. Thousands separators are stripped from the weight before
                // sending.
                if (dt.Rows[i]["ma_tinh"].ToString().Length == 3 || dt.Rows[i]["ma_tinh"].ToString().Length == 4)
                {
                    MessageBox.Show("loi:sai ma tinh dòng " + (i + 1).ToString() + ":loi");
                    return;
                }
            }
            String s;
            s = bang.bang_xml(dt);
            Object[] c = { s };
            dbsql.P_GOIHAM(c, "CPN_BSTT_560");
        }
        
        private void giao_dich_Resize(object sender, EventArgs e)
        {
            
            int aa;
            aa = this.Height;
        }

        private void gr_lke_BeforePerformAction(object sender, BeforeUltraGridPerformActionEventArgs e)
        {
            // Deleting rows from the grid's own keyboard or actions is always cancelled, so rows
            // are removed only through the delete buttons.
            if (e.UltraGridAction == UltraGridAction.DeleteRows)
            {
                e.Cancel = true;
            }
        }
     
        private void dien_thoai_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(dien_thoai, gr_lke);
        }

        private void ten_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(ten, gr_lke);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
     };
}
