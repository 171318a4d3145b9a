/*
 * Handles data entry on the van_tai form: the diem_rot grid of drop points, plus the carrier,
 * vehicle, goods and bill fields. Key and leave events check a field, move focus to the next cell
 * or control, and call TINH_CUOC whenever an input that feeds the freight charge changes.
 * Drop-point rows are filled from two sources: the cached tables in Cthuvien.se (b_dt_diem_rot,
 * b_dt_tinh), and the stored procedure VTAI_DIEM_ROT_XEM, queried through Cthuvien.dbsql.Fdt_LKE.
 * diem_rot_InitializeLayout enables multi-cell paste, and when a paste overflows, diem_rot_Error
 * adds rows to the backing ultraDataSource2 and then refills the coded rows.
 */
using System;
using transporter.Forms.GD;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;

namespace transporter.Forms.GD
{
    public partial class van_tai: Cthuvien.fnhap
    {
        /// <summary>
        /// Moves the cursor through a drop-point row in diem_rot and fills dependent cells,
        /// choosing the branch by the key of the active column: stt goes to ma, ma to ten, ten to
        /// tinh, tinh to sl, sl to trang_thai, and any other column jumps to ma on the next row.
        /// Every branch ends with P_STT, so sequence numbers are rewritten after each move.
        /// </summary>
        private void P_DIEM_ROT() {
            // Reading Column.Key throws when no cell is active, so callers need an active cell in
            // diem_rot.
            string t_ten = this.diem_rot.ActiveCell.Column.Key;
            if (t_ten == "ten")
            {
                // Focus moves before the value is written, so edit mode opens on tinh while it is
                // being refilled.
                this.diem_rot.ActiveRow.Cells["tinh"].Activate();
                diem_rot.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                try
                {
                    string b;
                    // Refills tinh from the cached b_dt_diem_rot table by matching the name in
                    // ten; any failure in this lookup is swallowed and tinh keeps its value.
                    b = this.diem_rot.ActiveRow.Cells["ten"].Value.ToString();
                    int bb_dong;
                    bb_dong = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_diem_rot, "ten", b);
                    string ma_tinh;
                    ma_tinh = Cthuvien.se.b_dt_diem_rot.Rows[bb_dong]["tinh"].ToString();
                    this.diem_rot.ActiveRow.Cells["tinh"].Value = ma_tinh;
                }
                catch
                {
                }
              
            }
            else if  (t_ten == "ma")
            {
                // The code typed in ma is sent to VTAI_DIEM_ROT_XEM, and only the first result row
                // is used.
                object[] arrParams = new object[] { this.diem_rot.ActiveRow.Cells["ma"].Text };
                System.Data.DataTable _dt;
                _dt = Cthuvien.dbsql.Fdt_LKE(arrParams, "VTAI_DIEM_ROT_XEM");
                try
                {
                    // With no result rows, Rows[0] throws into the empty catch and ten and tinh
                    // stay unchanged, but the cursor still moves to ten below.
                    this.diem_rot.ActiveRow.Cells["ten"].Value = _dt.Rows[0]["ten"].ToString();
                    this.diem_rot.ActiveRow.Cells["tinh"].Value = _dt.Rows[0]["tinh"].ToString();
                }
                catch
                {
                    
                }
                this.diem_rot.ActiveRow.Cells["ten"].Activate();
                diem_rot.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                try
                {
                }
                catch
                {

                }
            }
            else if (t_ten == "tinh" )   
            {
                // ktra_tinh returns "C" only when the province resolves in b_dt_tinh; on "K" it
                // has already shown a message and put focus back on tinh, so this branch does
                // nothing more.
                string _stt = ktra_tinh(diem_rot, "tinh");
                if (_stt == "C")
                {
                    this.diem_rot.ActiveRow.Cells["sl"].Activate();
                    diem_rot.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                    try
                    {
                        // After a successful check, tinh is overwritten again with the cached
                        // value for the row's name whenever that name is found in b_dt_diem_rot.
                        string b;
                        b = this.diem_rot.ActiveRow.Cells["ten"].Value.ToString();
                        int bb_dong;
                        bb_dong = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_diem_rot, "ten", b);
                        string ma_tinh;
                        ma_tinh = Cthuvien.se.b_dt_diem_rot.Rows[bb_dong]["tinh"].ToString();
                        this.diem_rot.ActiveRow.Cells["tinh"].Value = ma_tinh;
                    }
                    catch
                    {

                    }              
                }
            }
            else if (t_ten == "sl")
            {
                this.diem_rot.ActiveRow.Cells["trang_thai"].Activate();
                diem_rot.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                try
                {
                    // Same cache refill as in the ten branch, so tinh is re-derived from the name
                    // each time the cursor leaves sl.
                    string b;
                    b = this.diem_rot.ActiveRow.Cells["ten"].Value.ToString();
                    int bb_dong;
                    bb_dong = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_diem_rot, "ten", b);
                    string ma_tinh;
                    ma_tinh = Cthuvien.se.b_dt_diem_rot.Rows[bb_dong]["tinh"].ToString();
                    this.diem_rot.ActiveRow.Cells["tinh"].Value = ma_tinh;
                }
                catch
                {

                }
            }
            else if (t_ten == "stt") {
               
                // stt is filled by P_STT, so editing starts at ma.
                this.diem_rot.ActiveRow.Cells["ma"].Activate();
                diem_rot.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
            }
            else
            {
                int _cot = 0;
                try{
                    // Index of the current row; if reading it fails, 0 is used and the next step
                    // targets row 1.
                    _cot = diem_rot.ActiveCell.Row.Index;
                }
                catch{}
                // When the current row is the last one, a blank row is appended to
                // ultraDataSource2 first, so that Rows[_cot + 1] exists.
                if (this.diem_rot.ActiveRow.HasNextSibling() == false){
                    ultraDataSource2.Rows.Add();
                }
                this.diem_rot.Rows[_cot + 1].Activate();    
                // Rows get the default status "Chưa có" only when trang_thai is empty; a status
                // already present is kept.
                if (this.diem_rot.ActiveRow.Cells["trang_thai"].Value.ToString() == "")
                    this.diem_rot.ActiveRow.Cells["trang_thai"].Value = "Chưa có";
                this.diem_rot.ActiveRow.Cells["ma"].Activate();
                diem_rot.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                
            }
            P_STT();

        }
        /// <summary>
        /// Resolves the province for the active row of gr and writes it back. It returns "C" on
        /// success, or "K" after warning the user. The input is the b_cot text, but the ma of a
        /// selected row in dr_den takes precedence. A value longer than 4 characters is treated as
        /// a name and swapped for its ma_tinh code through the ten column of b_dt_tinh; shorter
        /// values are taken as codes.
        /// </summary>
        private string ktra_tinh(Infragistics.Win.UltraWinGrid.UltraGrid gr,string b_cot)   {
            string _stt = "K";
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            string ma_tinh = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            try
            {
                // Any exception here, such as no row being selected in dr_den, leaves the grid
                // text in place.
                ma_tinh = dr_den.SelectedRow.Cells["ma"].Text;
            }
            catch { }
            if (ma_tinh.Length > 4)
            {
                int ind = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_tinh, "ten", ma_tinh);
                // A -1 result from Fi_TIM_ROW is treated as no match, here and below; a name that
                // is not found passes through unchanged and then fails the code lookup.
                if (ind > -1)
                {
                    ma_tinh = Cthuvien.se.b_dt_tinh.Rows[ind]["ma_tinh"].ToString();
                }
            }
            // The code match uses the upper-cased value, so "ab" and "AB" both resolve, and the
            // cell is then rewritten in upper case.
            int _dong = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_tinh, "ma_tinh", ma_tinh.ToUpper());
            if (_dong > -1)
            {
                _stt = "C";
                gr.ActiveRow.Cells["tinh"].Value = ma_tinh.ToUpper();
                // Builds the parent entry from the first two characters of the matched row's ma
                // plus "0000", so ma "123456" gives "120000"; that entry's ma_tinh goes into the
                // row's ma_tinh cell.
                string cap_1 = Cthuvien.se.b_dt_tinh.Rows[_dong]["ma"].ToString().Substring(0, 2) + "0000";
                int _dong_cap_1 = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_tinh, "ma", cap_1);
                gr.ActiveRow.Cells["ma_tinh"].Value = Cthuvien.se.b_dt_tinh.Rows[_dong_cap_1]["ma_tinh"].ToString();

            }
            else
            {
                // Leaves focus on tinh so the user corrects the province before moving on.
                MessageBox.Show("Tỉnh chưa khai báo");
                gr.ActiveRow.Cells["tinh"].Activate();
                return _stt;
            }
            return _stt;
        }
        /// <summary>
        /// Checks every row of gr instead of only the active row. For each row whose b_cot cell has
        /// text, the tinh text is looked up by name, upper-cased, in b_dt_tinh. A hit rewrites tinh
        /// and ma_tinh as ktra_tinh does; a miss warns and records the row index. Blank rows are
        /// skipped, except that a blank last row is deleted when the grid has more than one row.
        /// </summary>
        private string ktra_tinh_th(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            string _stt = "K";
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            for (int i = 0; i < gr.Rows.Count; i++)
            {
               
                string ma_tinh = gr.Rows[i].Cells[b_cot].Text.ToString().Trim();
                if (ma_tinh.Trim() != "")
                {
                    try
                    {
                        ma_tinh = gr.Rows[i].Cells["tinh"].Text;
                    }
                    catch { }
                    int ind = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_tinh, "ten", ma_tinh.ToUpper());
                    if (ind > -1)
                    {
                        // The result is overwritten for each non-blank row, so it reflects the
                        // last one. If rows 0 and 2 miss and row 3 hits, it returns "C". If row 3
                        // misses, it returns "3". With no non-blank rows it stays "K".
                        _stt = "C";
                        gr.Rows[i].Cells["tinh"].Value = ma_tinh.ToUpper();
                        string cap_1 = Cthuvien.se.b_dt_tinh.Rows[ind]["ma"].ToString().Substring(0, 2) + "0000";
                        int _dong_cap_1 = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_tinh, "ma", cap_1);
                        gr.Rows[i].Cells["ma_tinh"].Value = Cthuvien.se.b_dt_tinh.Rows[_dong_cap_1]["ma_tinh"].ToString();
                        // P_TINH_TEN_MA runs only when the last row resolves, and it receives that
                        // row's tinh text as typed, not the upper-cased form written to the cell.
                        if (i == gr.Rows.Count - 1)
                        {
                            P_TINH_TEN_MA(ma_tinh);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Tỉnh chưa khai báo");
                        gr.Rows[i].Cells["tinh"].Activate();
                        _stt = i.ToString();
                    }
                }
                else
                {
                    if (gr.Rows.Count > 1)
                    {
                        if (i == gr.Rows.Count - 1)
                        {
                            // Deleting the last row shortens gr.Rows, so the loop condition ends
                            // the loop right after this.
                            gr.Rows[i].Delete();
                        }
                    }
                }
            }
            return _stt;
        }
        /// <summary>
        /// Refills ten and tinh for every row whose ma cell has text, querying VTAI_DIEM_ROT_XEM
        /// once per row and using the first result row. Rows with an empty code are left alone. It
        /// always returns "C", so callers cannot tell from the result whether any code had no
        /// match.
        /// </summary>
        private string ktra_dr_th(Infragistics.Win.UltraWinGrid.UltraGrid gr)
        {
            string _stt = "C";
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            for (int i = 0; i < gr.Rows.Count; i++)
            {

                string ma_tinh = gr.Rows[i].Cells["ma"].Text.ToString().Trim();
                if (ma_tinh.Trim() != "")
                {
                    object[] arrParams = new object[] { ma_tinh };
                    System.Data.DataTable _dt;
                    _dt = Cthuvien.dbsql.Fdt_LKE(arrParams, "VTAI_DIEM_ROT_XEM");
                    // A code with no result leaves that row's cells as they were, because the
                    // exception is swallowed.
                    try
                    {
                        gr.Rows[i].Cells["ten"].Value = _dt.Rows[0]["ten"].ToString();
                        gr.Rows[i].Cells["tinh"].Value = _dt.Rows[0]["tinh"].ToString();
                    }
                    catch
                    {

                    }
                    // Activating ten on each row in turn leaves the ten cell of the last coded row
                    // active and in edit mode.
                    gr.Rows[i].Cells["ten"].Activate();
                    gr.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                   
                   
                }
                else
                {
                    
                }
            }
            return _stt;
        }
        /// <summary>
        /// Writes 1-based sequence numbers into the stt column in row order, so row 0 gets 1 and
        /// row 4 gets 5; any exception ends the loop and is swallowed.
        /// </summary>
        private void P_STT() {
            try
            {
                for (int _dong = 0; _dong <= diem_rot.Rows.Count; _dong++)
                {
                    this.diem_rot.Rows[_dong].Cells["stt"].Value = (_dong+1);
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// On leaving the carrier lookup, a selected row is required: without one, the user is
        /// warned and focus stays there. Otherwise the text becomes the selected row's upper-cased
        /// ma and details are loaded through xe_chi_tiet.
        /// </summary>
        private void ma_dtac_Leave(object sender, EventArgs e)
        {
            string ma_dtac = "";
            try
            {
                ma_dtac = this.ma_dtac.SelectedRow.Cells["ma"].Text.ToUpper();
            }
            catch
            {
                MessageBox.Show("loi:Sai lái xe:loi");
                this.ma_dtac.Focus();
                return;
            }
            try
            {
                this.ma_dtac.Text = this.ma_dtac.SelectedRow.Cells["ma"].Text.ToUpper();
             
                // Exceptions from xe_chi_tiet are swallowed here, so a failed load shows nothing
                // to the user.
                xe_chi_tiet();
            }
            catch (Exception)
            {
            }
           
        }
        private void ngay_adung_MaskChanged(object sender, Infragistics.Win.UltraWinMaskedEdit.MaskChangedEventArgs e)
        {
           
        }

        private void dc_gui_TextChanged(object sender, EventArgs e)
        {

        }

        private void dr_rot_KeyDown(object sender, KeyEventArgs e)
        {
            
        }

        private void gr_lke_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {

        }

        private void label12_Click(object sender, EventArgs e)
        {

        }

        private void label3_Click(object sender, EventArgs e)
        {
          
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {
          
        }

        private void tien_tt_ValueChanged_1(object sender, EventArgs e)
        {
            
        }


        /// <summary>
        /// Focus jumps to btn_luu only while panel1 is hidden; while panel1 is visible, the normal
        /// tab order applies.
        /// </summary>
        private void nd_Leave(object sender, EventArgs e)
        {
            if (panel1.Visible == true) { }
            else
            {
                this.btn_luu.Focus();
            }


        }

        private void gr_lke_KeyDown_1(object sender, KeyEventArgs e)
        {
          
        
        }

        private void gr_lke_AfterRowActivate(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens the Excel template bc\file_mau_vtai.xlsx from the application folder, first
        /// through the shell file association.
        /// </summary>
        private void btn_mau_Click(object sender, EventArgs e)
        {
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();            
            string path = "";
            path = Application.StartupPath + "\\bc\\file_mau_vtai.xlsx";
            try
            {
                try
                {
                    Process.Start(path);
                }
                catch (Exception)
                {
                    try
                    {
                        // Fallback when the shell cannot open the file: starts Excel through COM
                        // interop, opens the workbook and shows it maximized at 100% zoom.
                        try
                        {
                            Microsoft.Office.Interop.Excel.Application excel = new Microsoft.Office.Interop.Excel.Application();
                            Microsoft.Office.Interop.Excel.Workbook wb = excel.Workbooks.Open(path);
                            excel.Visible = true;
                            excel.ActiveWindow.Zoom = 100; //or any custom Zoom value you want.
                            excel.ActiveWindow.WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlMaximized;
                            excel.WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlMaximized;
                        }
                        catch (Exception)
                        {
                            throw;
                        }
                    }
                    finally
                    {
                        // Runs whether or not the interop attempt succeeded, forcing a collection
                        // and waiting for finalizers after the Excel objects go out of use.
                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                    }
                    throw;
                }
            }
            finally
            {

            }
        } //view file mau

        private void diem_rot_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            // Enables multi-cell operations, including copy and paste, which the paste-overflow
            // handling in diem_rot_Error depends on; CellSelect makes a click select cells.
            e.Layout.Override.AllowMultiCellOperations = Infragistics.Win.UltraWinGrid.AllowMultiCellOperation.All;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
        }

        private void label34_Click(object sender, EventArgs e)
        {
         
        }

        private void label28_Click_1(object sender, EventArgs e)
        {
            
        }

        private void loai_xe_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
         
        }
      
        private void ten_kh_Leave(object sender, EventArgs e)
        {
           
        }
     
        private void gr_lke_InitializeLayout_1(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {

        }
     

        private void panel3_Paint(object sender, PaintEventArgs e)
        {

        }

        private void panel3_Paint_1(object sender, PaintEventArgs e)
        {

        }

        private void cuoc_lx_ValueChanged(object sender, EventArgs e)
        {
            
        }

        private void btnchon_Click(object sender, EventArgs e)
        {
            // Deletes the active drop-point row without confirmation, since
            // diem_rot_BeforeRowsDeleted turns the prompt off; an active row is required.
            this.diem_rot.ActiveRow.Delete();        
        }

        private void so_hieu_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter on a non-blank bill number loads that bill; blank input is ignored.
            if (e.KeyCode == Keys.Return)
            {
                if (so_hieu.Text.Trim() != "")
                {
                    BILL_CT();
                }
            
            }
        } //thong tin bill

        /// <summary>
        /// Loads a bill by number through VTAI_BILL_CT. When a row comes back, it sets ngay_adung
        /// from ngay_ht, then runs Get_Data, P_DAT_HANG on gr_lke keyed by so_hieu, and
        /// CHUYEN_HANG, in that order. With no rows, it warns and returns focus to so_hieu.
        /// </summary>
        private void BILL_CT()
        {
            string _so_ct = this.so_hieu.Text;
            Object[] arrParams = new object[] {
                _so_ct
            };
            System.Data.DataTable _dt;
            _dt = Cthuvien.dbsql.Fdt_LKE(arrParams, "VTAI_BILL_CT");
            if ( _dt.Rows.Count > 0) {
                String _so_id = _dt.Rows[0]["so_id"].ToString();
                this.ngay_adung.Text = _dt.Rows[0]["ngay_ht"].ToString();            
                Get_Data();
                Cthuvien.grid2.P_DAT_HANG(gr_lke, "so_hieu", _so_ct);
                CHUYEN_HANG();
            }
            else
            {
                MessageBox.Show("loi: Bill khong ton tai :loi");
                this.so_hieu.Focus();

            }
        }

        private void dr_hang_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // The charge is computed only when the weight text is neither empty nor "0".
                if (kluong.Value.ToString() != "" & kluong.Value.ToString() != "0")
                {
                    TINH_CUOC();
                }
            }
        }

        /// <summary>
        /// Returns true only when customer, warehouse, goods type, a non-zero weight and a vehicle
        /// are all set and the vehicle lookup has a selected row. Each check compares the value's
        /// text with "", and the weight also with "0". A null value makes ToString throw, and the
        /// outer catch returns false. A passing check also rewrites bien_xe with the selected row's
        /// upper-cased ma.
        /// </summary>
        private bool P_KTRA_TINH_CUOC()
        {
            bool _tinh_cuoc = false;
            try
            {
                if (ma_kh.Value.ToString() == "") return false;
                if (kh_gui.Value.ToString() == "") return false;
                if (dr_hang.SelectedValue.ToString() == "") return false;
                if (kluong.Value.ToString() == "0" || kluong.Value.ToString() == "") return false;
                if (this.bien_xe.Value.ToString() == "") return false;
                try
                {
                    this.bien_xe.Value = this.bien_xe.SelectedRow.Cells["ma"].Text.ToUpper();
                    _tinh_cuoc = true;
                }
                catch
                {
                    _tinh_cuoc = false;

                }
            }
            catch
            {
                return false;
            }
            return _tinh_cuoc;

        }

        /// <summary>
        /// Enter on gio recomputes the charge and then hands input to the diem_rot grid through
        /// gr_nhap.
        /// </summary>
        private void gio_KeyDown_1(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                TINH_CUOC();
                gr_nhap(diem_rot);
            }
        }

        private void bien_xe_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Without a selected vehicle row, the exception is swallowed and xe_chi_tiet is
                // not called.
                try
                {
                    this.bien_xe.Value = this.bien_xe.SelectedRow.Cells["ma"].Text.ToUpper();

                    xe_chi_tiet();
                }
                catch (Exception)
                {
                }
            }
        }


        private void ky_thue_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                TINH_CUOC();
            }
        }

        private void kem_nguoi_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                TINH_CUOC();
            }
        }

        /// <summary>
        /// Enter accepts the typed text only when it equals a ten_kho value exactly, including case
        /// and spacing, and activates the first matching row; otherwise it warns and keeps focus on
        /// kh_gui.
        /// </summary>
        private void kh_gui_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.Return)
            {
                string ten_tinh = kh_gui.Text;
                string _ktra = "K";
                for (int i = 0; i < kh_gui.Rows.Count; i++)
                {
                    if (kh_gui.Rows[i].Cells["ten_kho"].Value.ToString() == ten_tinh)
                    {
                        kh_gui.Rows[i].Activate();
                        _ktra = "C";
                        break;
                    }
                }
                if (_ktra == "K")
                {
                    MessageBox.Show("lỗi:Sai kho đóng hàng:lỗi");
                    kh_gui.Focus();
                }
                else
                {
                }
            }
        }

        private void dia_chi_TextChanged(object sender, EventArgs e)
        {
          
        }

        private void ngay_nghi_CheckedChanged(object sender, EventArgs e)
        {
            // Every toggle, on or off, recomputes the charge.
            TINH_CUOC();
        } //qui dinh qua ngay

        private void gio_phu_troi_KeyDown(object sender, KeyEventArgs e)
        {
           
        }

        private void gio_nghi_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Hours are converted with CSO_SO, and only a result above zero triggers a
                // recompute.
                if (Cthuvien.chuyen.CSO_SO(gio_nghi.Value.ToString()) > 0)
                {
                    TINH_CUOC();
                }
            }
        }

        private void gio_thuong_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (Cthuvien.chuyen.CSO_SO(gio_thuong.Value.ToString()) > 0)
                {
                    TINH_CUOC();
                }
            }
        }

        private void so_hieu_TextChanged(object sender, EventArgs e)
        {
        }


        private void quay_xe_CheckedChanged(object sender, EventArgs e)
        {
                TINH_CUOC();
        }
        private void thu_khay_CheckedChanged(object sender, EventArgs e)
        {
            TINH_CUOC();
        }

        private void gio_KeyPress(object sender, KeyPressEventArgs e)
        {
        
        }

        private void dr_hang_Leave(object sender, EventArgs e)
        {
            string _so = "";
            try
            {
                // An empty selected value gives the first warning; a null one makes ToString throw
                // and gives the second. Both return focus to dr_hang.
                _so = dr_hang.SelectedValue.ToString();
                if (_so == "")
                {
                    MessageBox.Show("loi:Chưa chọn loại hàng:loi");
                    this.dr_hang.Focus();
                   
                }
            }
            catch
            {
                 MessageBox.Show("loi:Loại hàng:loi");
                    this.dr_hang.Focus();
            }
        }

        private void loai_xe_Leave(object sender, EventArgs e)
        {
            string _ma = "";
            try
            {
                // Only a null value reaches the warning, through the exception from ToString; an
                // empty value passes.
                _ma = loai_xe.Value.ToString();
            }
            catch
            {
                MessageBox.Show("loi:Chọn loại xe:loi");
                loai_xe.Focus();
             
            }
        }

        private void diem_rot_BeforeRowsDeleted(object sender, Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventArgs e)
        {
            // Turns off the grid's built-in delete confirmation for diem_rot, so deletes from
            // btnchon_Click happen at once.
            e.DisplayPromptMsg = false;
            
        }

        private void boc_xep_CheckedChanged(object sender, EventArgs e)
        {
            TINH_CUOC();
        } //qui dinh quay dau, can cau,...

        private void diem_rot_BeforeMultiCellOperation(object sender, Infragistics.Win.UltraWinGrid.BeforeMultiCellOperationEventArgs e)
        {
            if (e.Operation == Infragistics.Win.UltraWinGrid.MultiCellOperation.Paste)
            {
                int cell_rows = e.Cells.RowCount;
            }
        }

        /// <summary>
        /// Handles a paste into diem_rot that has more rows than remain from the anchor cell down.
        /// The pasted row count is read from the grid's exception message, blank rows are added to
        /// ultraDataSource2, the error is cancelled, and ktra_dr_th fills names and provinces for
        /// the coded rows.
        /// </summary>
        private void diem_rot_Error(object sender, Infragistics.Win.UltraWinGrid.ErrorEventArgs e)
        {
            if (e.MultiCellOperationErrorInfo != null &&
            e.MultiCellOperationErrorInfo.Operation == Infragistics.Win.UltraWinGrid.MultiCellOperation.Paste)
            {
                // Must match the start of the grid's message exactly; if the message text differs,
                // StartsWith fails and the error is left to the grid.
                const string fixedPartOfMessage = "Contents being pasted have more rows than what's available starting from the anchor cell. Paste contents have ";

                InvalidOperationException invalidOperationException = e.MultiCellOperationErrorInfo.Exception as InvalidOperationException;

                if (invalidOperationException != null)
                {
                    string messageText = invalidOperationException.Message;

                    if (messageText.StartsWith(fixedPartOfMessage))
                    {
                        // If the rest of the message reads "5 rows ...", cutting at " rows" leaves
                        // "5" for int.Parse.
                        messageText = messageText.Substring(fixedPartOfMessage.Length);

                        int intIndexOfFirstSpace = messageText.IndexOf(" rows");

                        if (intIndexOfFirstSpace == -1)
                            return;

                        messageText = messageText.Substring(0, intIndexOfFirstSpace);

                        int currentRowCount = this.ultraDataSource2.Rows.Count;

                        // The target is the pasted count minus all existing rows, not minus the
                        // rows below the anchor. With 3 rows and a 5-row paste, it adds 2 rows for
                        // a total of 5; a zero or negative result adds none.
                        int numberOfRowsToAdd = int.Parse(messageText) - currentRowCount;

                        for (int i = 0; i < numberOfRowsToAdd; i++)
                        {
                            this.ultraDataSource2.Rows.Add();
                        }

                        // Cancelling keeps the grid from showing its own error for this paste.
                        e.Cancel = true;

                        Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid = (Infragistics.Win.UltraWinGrid.UltraGrid)sender;

                        // Leaves edit mode before ktra_dr_th activates cells and re-enters edit
                        // mode row by row.
                        ultraGrid.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
                        ktra_dr_th(diem_rot);
                    }
                }
            }
        } //copy 2 dong

        private void diem_rot_AfterCellUpdate(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
         
        }
        
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Frees the components container only on an explicit dispose, before the base form
            // releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
