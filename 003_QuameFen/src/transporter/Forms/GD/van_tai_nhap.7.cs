/*
 * Validation, lookup and event-handling code for the van_tai_nhap transport entry form, which
 * derives from fnhap. Province and district checks look up codes in the shared tables se.b_dt_tinh
 * and se.b_dt_huyen through bang.Fi_TIM_ROW, write the resolved province code back into grid
 * cells, and set ddl_noiphat from the drop-point grid. Stored procedures called through
 * dbsql.Fdt_LKE fill drop-point rows (VTAI_DIEM_ROT_XEM), load a bill (VTAI_BILL_CT) and price
 * loading and unloading (VTAI_GTRI_CUOC_DV_1). Several Enter-key handlers call TINH_CUOC, and the
 * checkbox handlers call it only while b_chuyen_hang is 0. When a paste into diem_rot has more
 * rows than the grid, the error handler adds rows to ultraDataSource2 and pastes again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Cthuvien;
using System.Diagnostics;
using System.Data;
using System.Data.SqlClient;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using transporter;
namespace transporter.Forms.GD
{
    public partial class van_tai_nhap : fnhap
    {
        /// <summary>
        /// Checks the province in column b_cot of the active row and returns "C" if it resolves to
        /// a known ma_tinh, otherwise "K". On success it writes the code to the tinh cell and the
        /// parent province's ma_tinh to the ma_tinh cell.
        /// </summary>
        private string ktra_tinh(UltraGrid gr, string b_cot)
        {
            string re = "K";
            se.se_nsd dt = se.Fse_KTRA();
           
            string b_ma = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
           
            
                // If dr_den has a selected row, its ma replaces the grid text. With no selection
                // the access throws, the error is swallowed, and the cell text is kept.
                try { b_ma = dr_den.SelectedRow.Cells["ma"].Text; }
                catch { }
            // A value longer than four characters is treated as a province name (ten) and mapped
            // to its ma_tinh. Shorter values are used as codes as they are.
            if (b_ma.Length > 4)
            {
                int b_dong = bang.Fi_TIM_ROW(se.b_dt_tinh, "ten", b_ma);
                if (b_dong > -1)
                {
                    b_ma = se.b_dt_tinh.Rows[b_dong]["ma_tinh"].ToString();
                }
            }
            int n_rowt = bang.Fi_TIM_ROW(se.b_dt_tinh, "ma_tinh", b_ma.ToUpper());
            if (n_rowt >= 0)
            {
                re = "C";
                gr.ActiveRow.Cells["tinh"].Value = b_ma.ToUpper();
                // The parent province row is found by keeping the first two characters of the
                // matched row's ma and appending "0000". For example, ma "101500" gives "100000",
                // and that row's ma_tinh goes into the ma_tinh cell.
                string b_tinh = se.b_dt_tinh.Rows[n_rowt]["ma"].ToString().Substring(0,2) + "0000";
                int b_ro=bang.Fi_TIM_ROW(se.b_dt_tinh,"ma",b_tinh);
                gr.ActiveRow.Cells["ma_tinh"].Value = se.b_dt_tinh.Rows[b_ro]["ma_tinh"].ToString();
            }
            else
            {
                // On a miss the user sees a message and the tinh cell is activated for correction.
                // "K" is returned.
                System.Windows.Forms.MessageBox.Show("Tỉnh chưa khai báo");
                gr.ActiveRow.Cells["tinh"].Activate();
                return re;
            }
            return re;
        }
        // ktra tinh th
         private string ktra_tinh_th(UltraGrid gr, string b_cot)
        {
            // Walks every drop-point row, checks that an address is present, and resolves each
            // code to a district and its parent province. Returns "C" once any row's code is found
            // in se.b_dt_huyen. It returns "K" immediately if a row has a code but no detailed
            // address (ten), and "K" if no row matched.
            string re = "K";
            se.se_nsd dt = se.Fse_KTRA();
            string b_xa_nhat="";
            for (int k = 0; k < gr.Rows.Count; k++)
            {
                string b_ma = gr.Rows[k].Cells[b_cot].Value.ToString().Trim();
                string b_mah=gr.Rows[k].Cells["huyen"].Value.ToString().Trim();
                string b_ten = gr.Rows[k].Cells["ten"].Value.ToString().Trim();
                string b_xa = gr.Rows[k].Cells["xa_nhat"].Value.ToString().Trim();
                // A non-empty huyen cell takes priority over the b_cot column as the code for this
                // row.
                if (b_mah != "")
                {
                    b_ma = b_mah;
                }
                // A row flagged "X" in xa_nhat records its code. The last flagged row wins and
                // overrides ddl_noiphat after the loop.
                if (b_xa == "X")
                {
                   
                    b_xa_nhat = b_ma;
                    
                }
                if (b_ten == "" & b_ma!="")
                {
                    System.Windows.Forms.MessageBox.Show("Chưa nhập địa chỉ chi tiết");
                    gr.Rows[k].Cells["ten"].Activate();
                    re = "K";
                    return re;
                }
                    if (b_ma.Trim() != "")
                    {
                        // The code may be a province name. If so, it is first mapped to ma_tinh
                        // and then looked up by ma in the district table.
                        int n_rowt = bang.Fi_TIM_ROW(se.b_dt_tinh, "ten", b_ma.ToUpper());
                        if (n_rowt >= 0)
                        {
                            b_ma = se.b_dt_tinh.Rows[n_rowt]["ma_tinh"].ToString();
                        }
                        int n_que = bang.Fi_TIM_ROW(se.b_dt_huyen, "ma", b_ma.ToUpper());
                        if (n_que >= 0)
                        {
                            re = "C";
                            // For customer GHN with province cell HNI, the parent province is
                            // fixed to "100000" instead of being derived from the district's
                            // ma_bc.
                            if (ma_kh.Value.ToString() == "GHN" && gr.Rows[k].Cells[b_cot].Value.ToString() == "HNI")
                            {
                                string b_tinh = "100000";
                                int b_ro = bang.Fi_TIM_ROW(se.b_dt_tinh, "ma", b_tinh);
                                gr.Rows[k].Cells["ma_tinh"].Value = se.b_dt_tinh.Rows[b_ro]["ma_tinh"].ToString();
                                // Only the last row sets ddl_noiphat here, so without an "X" row
                                // the destination is the last row's resolved code.
                                if (k == gr.Rows.Count - 1)
                                {
                                    ddl_noiphat.Value = b_ma;
                                }
                            }
                            else
                            {
                                // The parent province comes from the first two characters of the
                                // district's ma_bc plus "0000", the same rule ktra_tinh uses.
                                string b_tinh = se.b_dt_huyen.Rows[n_que]["ma_bc"].ToString().Substring(0, 2) + "0000";
                                int b_ro = bang.Fi_TIM_ROW(se.b_dt_tinh, "ma", b_tinh);
                                gr.Rows[k].Cells["ma_tinh"].Value = se.b_dt_tinh.Rows[b_ro]["ma_tinh"].ToString();
                                if (k == gr.Rows.Count - 1)
                                {
                                    ddl_noiphat.Value = b_ma;
                                }
                            }

                        }
                    }
                    else
                    {
                        // A trailing row with no code and no address is deleted, but only when the
                        // grid has more than one row. Deleting row k == Count-1 shrinks Count to
                        // k, so the loop then ends.
                        if (gr.Rows[k].Cells["ten"].Value.ToString().Trim() == "")
                        {
                            if (gr.Rows.Count > 1)
                            {
                                if (k == gr.Rows.Count - 1)
                                {
                                    gr.Rows[k].Delete();
                                }
                            }
                        }
                    }
                
            }

            if (b_xa_nhat != "")
            {
                ddl_noiphat.Value = b_xa_nhat;
            }
            return re;
        }
        /// <summary>
        /// For each row that has a ma, fetches the drop point through VTAI_DIEM_ROT_XEM and copies
        /// its ten, tinh and huyen into the row. Always returns "C".
        /// </summary>
        private string ktra_dr_th(UltraGrid gr)
        {
            string re = "C";
            se.se_nsd dt = se.Fse_KTRA();
            for (int k = 0; k < gr.Rows.Count; k++)
            {
                string b_ma =gr.Rows[k].Cells["ma"].Text.ToString().Trim();
                if (b_ma.Trim() != "")
                {
                    object[] mang = { b_ma };
                    DataTable ds = dbsql.Fdt_LKE(mang, "VTAI_DIEM_ROT_XEM");
                        // An empty result throws on Rows[0]. The catch swallows it and leaves that
                        // row's fields unchanged.
                        try
                        {
                            gr.Rows[k].Cells["ten"].Value = ds.Rows[0]["ten"].ToString();
                            gr.Rows[k].Cells["tinh"].Value = ds.Rows[0]["tinh"].ToString();
                            gr.Rows[k].Cells["huyen"].Value = ds.Rows[0]["huyen"].ToString();
                        }
                        catch { }
                        // Activating ten and then performing NextCell moves the active cell past
                        // ten in the row just filled.
                        gr.Rows[k].Cells["ten"].Activate();
                   
                   
                        gr.PerformAction(UltraGridAction.NextCell);
                        
                }
            }
            return re;
        }
        /// <summary>
        /// Writes 1-based sequence numbers into the stt column of diem_rot rows. Any exception ends
        /// the loop silently.
        /// </summary>
        private void P_STT()
        {
            try
            {
                 for (int i = 0; i <= diem_rot.Rows.Count; i++)
                    {
                       diem_rot.Rows[i].Cells["stt"].Value = i+1;
                     }
            }
            catch { }
            
        }
        
        /// <summary>
        /// When the driver combo is left without a selected row, an error is shown and focus
        /// returns to it.
        /// </summary>
        private void ma_dtac_Leave(object sender, EventArgs e)
        {
            string b_ma = "";
            try
            {
                b_ma = ma_dtac.SelectedRow.Cells["ma"].Text.ToUpper();
            }
            catch
            {
                MessageBox.Show("loi:Sai lái xe:loi");
                ma_dtac.Focus();
                return;
            }
            try
            {
                    // Normalises the displayed text to the selected row's uppercase ma. If no
                    // vehicle plate is set, loai_xe is reset to "0".
                    ma_dtac.Text = ma_dtac.SelectedRow.Cells["ma"].Text.ToUpper();
                string bien = "";
                try
                {
                    bien = bien_xe.Value.ToString();
                }
                catch { }
                if (bien == "")
                {
                    loai_xe.Value = "0";
                }
            }
            catch (Exception ex)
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

        private void gr_lke_InitializeLayout(object sender, InitializeLayoutEventArgs e)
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
        /// Copies the selected plate in uppercase into bien_xe and reloads vehicle details through
        /// xe_chi_tiet. It then checks the customer's nnhan_hcm flag.
        /// </summary>
        private void bien_xe_Leave(object sender, EventArgs e)
        {
            string b_ma = "";
            try
            {
                b_ma = bien_xe.SelectedRow.Cells["ma"].Value.ToString();

            }
            catch
            {
            }
            try
            {
                    bien_xe.Value = bien_xe.SelectedRow.Cells["ma"].Text.ToUpper();
                xe_chi_tiet();
                // The customer is looked up in se.b_dt_ma_kh by the uppercase ma_kh text. A flag
                // value of "1" triggers a warning and moves focus to trong_tai.
                int n_rowt = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", ma_kh.Text.ToUpper());
                if (n_rowt > -1)
                {
                    try
                    {
                        string b_nnhan_hcm = se.b_dt_ma_kh.Rows[n_rowt]["nnhan_hcm"].ToString();
                        if (b_nnhan_hcm == "1")
                        {
                            MessageBox.Show("lỗi:Khách tính cước chính theo tải trọng xe:lỗi");
                            trong_tai.Focus();
                        }
                    }
                    catch { }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// When panel1 is hidden, leaving nd jumps focus straight to the save button.
        /// </summary>
        private void nd_Leave(object sender, EventArgs e)
        {
            if (!panel1.Visible)
            {
                btn_luu.Focus();
            }

        }

        private void gr_lke_KeyDown_1(object sender, KeyEventArgs e)
        {

        }

        private void gr_lke_AfterRowActivate(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens the template workbook bc\file_mau_vtai_230.xls under the startup folder with the
        /// shell's default handler.
        /// </summary>
        private void btn_mau_Click(object sender, EventArgs e)
        {
            se.se_nsd s1= se.Fse_KTRA();
            string b_file = "";
            b_file = Application.StartupPath + "\\bc\\file_mau_vtai_230.xls";
                try
                {
                    System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo();
                    psi.FileName = b_file;
                    System.Diagnostics.Process.Start(psi);

                }
                catch (Exception Ex)
                {
                    // If the shell launch throws, the workbook is opened through Excel interop,
                    // shown maximised at 100% zoom. An error here is rethrown.
                    try
                    {
                        Microsoft.Office.Interop.Excel.Application excel = new Microsoft.Office.Interop.Excel.Application();
                        Microsoft.Office.Interop.Excel._Workbook xcel = excel.Workbooks.Open(b_file,
                        Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                        Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                        Type.Missing, Type.Missing);
                        excel.Visible = true;
                        excel.ActiveWindow.Zoom = 100;
                        excel.ActiveWindow.WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlMaximized;
                        excel.WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlMaximized;

                    }
                    catch (Exception ex)
                    {
                        throw;
                    }
                    finally
                    {
                        // Forces a collection and waits for finalizers after the interop attempt,
                        // so unreferenced COM runtime wrappers for Excel are finalised.
                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                    }
                }
        }

        /// <summary>
        /// Turning on multi-cell operations and click-to-select-cell allows block copy and paste in
        /// diem_rot, which diem_rot_Error relies on.
        /// </summary>
        private void diem_rot_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            e.Layout.Override.AllowMultiCellOperations = AllowMultiCellOperation.All;
            e.Layout.Override.CellClickAction = CellClickAction.CellSelect;
        }

        private void label34_Click(object sender, EventArgs e)
        {

        }

        private void loai_xe_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {

        }

        private void ten_kh_Leave(object sender, EventArgs e)
        {

        }

        private void gr_lke_InitializeLayout_1(object sender, InitializeLayoutEventArgs e)
        {

        }

        private void loai_xe_ValueChanged(object sender, EventArgs e)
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

        /// <summary>
        /// Deletes the active drop-point row. diem_rot_BeforeRowsDeleted suppresses the
        /// confirmation prompt.
        /// </summary>
        private void btnchon_Click(object sender, EventArgs e)
        {
            diem_rot.ActiveRow.Delete();
        }

        /// <summary>
        /// Enter with a non-blank bill number loads that bill through BILL_CT.
        /// </summary>
        private void so_hieu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (so_hieu.Text.Trim() != "")
                {
                    BILL_CT();
                }
            }
        }

        
        /// <summary>
        /// Loads bill so_hieu through VTAI_BILL_CT and uses only the first returned row. ngay_adung
        /// is set from ngay_ht before Get_Data, P_DAT_HANG on gr_lke and CHUYEN_HANG run. An empty
        /// result shows a message and refocuses so_hieu.
        /// </summary>
        private void BILL_CT()
        {
            string b_ma = so_hieu.Text;
            object[] mang = { b_ma };
            DataTable ds = dbsql.Fdt_LKE(mang, "VTAI_BILL_CT");
            if (ds.Rows.Count > 0)
            {
                string b_id = ds.Rows[0]["so_id"].ToString();
                ngay_adung.Text = ds.Rows[0]["ngay_ht"].ToString();
                
                Get_Data();
                grid2.P_DAT_HANG(gr_lke, "so_hieu", b_ma);

                CHUYEN_HANG();
              
               
            }
            else
            {
                MessageBox.Show("loi: Bill khong ton tai :loi");
                so_hieu.Focus();
            }
        }

        /// <summary>
        /// Enter recomputes the charge only when the weight is neither blank nor exactly "0".
        /// </summary>
        private void dr_hang_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (kluong.Value.ToString() != "" &  kluong.Value.ToString()!="0")
                {
                    TINH_CUOC();
                }
            }
        }

        /// <summary>
        /// Returns true only when ma_kh, kh_gui, the dr_hang selection and a weight other than ""
        /// or "0" are all present. Any exception, such as a null value, yields false.
        /// </summary>
        private bool P_KTRA_TINH_CUOC()
        {
            
            bool re = false;
            try
            {

                if (ma_kh.Value.ToString() == "")
                    return false;
                if (kh_gui.Value.ToString() == "")
                    return false;
                if (dr_hang.SelectedValue.ToString() == "")
                    return false;
                // The comparison is on strings, so a weight of "0.0" counts as set.
                if (kluong.Value.ToString() == "0" || kluong.Value.ToString() == "")
                    return false;

                try
                {
                        // Side effect: bien_xe is normalised to the selected row's uppercase ma. A
                        // missing selection is ignored.
                        bien_xe.Value = bien_xe.SelectedRow.Cells["ma"].Text.ToUpper();
                }
                catch
                {
                }
                
                re = true;
            }
            catch
            {
                return false;
            }
            return re;
        }


        /// <summary>
        /// Enter on gio recomputes the charge and then calls gr_nhap on the drop-point grid.
        /// </summary>
        private void gio_KeyDown_1(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                TINH_CUOC();
                gr_nhap(diem_rot);
            }
        }

        /// <summary>
        /// Same normalisation as bien_xe_Leave, and it also copies trong_tai from the selected
        /// vehicle row when that cell is present.
        /// </summary>
        private void bien_xe_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                        bien_xe.Value = bien_xe.SelectedRow.Cells["ma"].Text.ToUpper();
                    xe_chi_tiet();
                    try
                    {
                        trong_tai.Value=bien_xe.SelectedRow.Cells["trong_tai"].Value.ToString();
                    }
                    catch { }
                }
                catch (Exception ex)
                { }
            }
        }

        private void loai_xe_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                TINH_CUOC();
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
        /// Enter activates the first kh_gui row whose ten_kho equals the typed text and sets b_ktra
        /// to "C". With no match, b_ktra is left unchanged.
        /// </summary>
        private void kh_gui_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                string b_ten = kh_gui.Text;
                for (int i = 0; i < kh_gui.Rows.Count; i++)
                {
                    if (kh_gui.Rows[i].Cells["ten_kho"].Value.ToString() == b_ten)
                    {
                        kh_gui.Rows[i].Activate();
                        b_ktra = "C";
                        break;
                    }
                }
            }
        }

        private void dia_chi_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Recalculates only while b_chuyen_hang is 0, so changing the checkbox while b_chuyen_hang
        /// is non-zero leaves the charge untouched.
        /// </summary>
        private void ngay_nghi_CheckedChanged(object sender, EventArgs e)
        {
            if (b_chuyen_hang == 0)
                TINH_CUOC();
        }

        private void gio_phu_troi_KeyDown(object sender, KeyEventArgs e)
        {

        }

        private void gio_nghi_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Recalculates only when chuyen.CSO_SO of the entered hours is greater than zero.
                if (chuyen.CSO_SO(gio_nghi.Value.ToString()) > 0)
                    TINH_CUOC();
            }
        }

        private void gio_thuong_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (chuyen.CSO_SO(gio_thuong.Value.ToString()) > 0)
                    TINH_CUOC();
            }
        }

        private void so_hieu_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Hides txt_cn and chu_nhat for every customer other than MAP. Nothing in these handlers
        /// shows them again.
        /// </summary>
        private void ma_kh_ValueChanged(object sender, EventArgs e)
        {
            if (ma_kh.Text != "MAP")
            {
                txt_cn.Visible = false;
                chu_nhat.Visible = false;
            }
        }

        private void quay_xe_CheckedChanged(object sender, EventArgs e)
        {
            if (b_chuyen_hang == 0)
                TINH_CUOC();
        }

        private void thu_khay_CheckedChanged(object sender, EventArgs e)
        {
            if (b_chuyen_hang == 0)
                TINH_CUOC();
        }

        private void gio_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// A blank selection, or a SelectedValue that throws, shows a message and returns focus to
        /// dr_hang.
        /// </summary>
        private void dr_hang_Leave(object sender, EventArgs e)
        {
            string b_ma = "";
            try
            {
                b_ma = dr_hang.SelectedValue.ToString();
                if (b_ma == "")
                {
                    MessageBox.Show("loi:Chưa chọn loại hàng:loi");
                    dr_hang.Focus();
                    return; 
                }
            }
            catch
            {
               MessageBox.Show("loi:Loại hàng:loi");
                    dr_hang.Focus();
            }
        }

        /// <summary>
        /// The message appears only if reading loai_xe.Value throws. The value itself is not
        /// checked.
        /// </summary>
        private void loai_xe_Leave(object sender, EventArgs e)
        {
            string b_ma = "";
            try
            {
                b_ma = loai_xe.Value.ToString();
            }
            catch
            {
                MessageBox.Show("loi:Chọn loại xe:loi");
                loai_xe.Focus();
            }
        }

        /// <summary>
        /// Suppresses the grid's built-in delete confirmation for diem_rot.
        /// </summary>
        private void diem_rot_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            e.DisplayPromptMsg = false;
        }

        /// <summary>
        /// Reprices loading and unloading when the box is toggled, but only while b_chuyen_hang is
        /// 0.
        /// </summary>
        private void boc_xep_CheckedChanged(object sender, EventArgs e)
        {
            if (b_chuyen_hang == 0)
            {
                tinh_bxep();
            }
        }
        /// <summary>
        /// Gathers sender province, destination, goods type, vehicle type, weight, partner and
        /// channel. When boc_xep is checked, it prices the BOCXEP service through
        /// VTAI_GTRI_CUOC_DV_1 in mode 2. Both amounts are written to cuoc_bx and cuoc_bx_tp, then
        /// P_PHI runs.
        /// </summary>
        private void tinh_bxep()
        {
            string b_tinh_noi = "";
            try
            {
                b_tinh_noi = kh_gui.SelectedRow.Cells["ma_tinh"].Value.ToString();
            }
            catch { b_tinh_noi = ""; }
            // Missing selections fall back to "" or "0" through swallowed exceptions, so the
            // procedure still receives every parameter.
            int b_ngay_db = chuyen.CNG_SO(ngay_adung.Text);
            string b_loai_xe = "0";
            string b_tinh_den = "";
            try { b_tinh_den = ddl_noiphat.Value.ToString(); }
            catch { }
            string b_huyen_den = "";
            try { b_huyen_den = ddl_noiphat.Value.ToString(); }
            catch { }
            string b_lhang = dr_hang.SelectedValue.ToString();
            try { b_loai_xe = loai_xe.Value.ToString(); }
            catch { }
            string b_ma_kh = kh_gui.Value.ToString();
            double b_kg = 0;

            try
            {
                b_kg = Double.Parse(kluong.Value.ToString());
            }
            catch { }
            // The weight is scaled by 1,000,000 and passed as an integer string. For example,
            // kluong 1.5 gives 1500000 before chuyen.OBJ_I; a parse failure leaves 0.
            int b_kluong = chuyen.OBJ_I(b_kg * 1000000);

            string b_daily = "";
            try
            {
                b_daily = ma_dtac.Value.ToString();
            }
            catch { }
            if (boc_xep.Checked)
            {
                DataTable dttam = new DataTable();
                string b_phu_phi = "";
                b_phu_phi = b_tinh_den;
                try
                {
                    string b_kenh = "";
                    try
                    {
                        b_kenh = dr_kenh.SelectedValue.ToString();
                    }
                    catch { }
                    // Parameter order is fixed by the procedure: mode 2, customer, partner,
                    // service "BOCXEP", scaled weight, destination, three zero values, current
                    // main charge, sender province, vehicle type, goods type and channel.
                    object[] mang = { 2, ma_kh.Text, b_daily, "BOCXEP", b_kluong.ToString(), b_tinh_den, 0, 0, "0", cuoc_chinh.Value.ToString(), b_tinh_noi, b_loai_xe, b_lhang, b_kenh };
                    try
                    {
                        dttam = dbsql.Fdt_LKE(mang, "VTAI_GTRI_CUOC_DV_1");
                    }
                    catch (SqlException exsql)
                    {
                        
                        MessageBox.Show("loi: " + exsql.Message);

                        // On a SqlException, b_thoat is set to "C" and p_ktra is hidden. The
                        // method returns before cuoc_bx, cuoc_bx_tp and P_PHI are updated.
                        b_thoat = "C";
                        p_ktra.Visible = false;
                        return;
                    }
                    // cuoc is the customer charge and cuoc_dtac the partner charge. An empty
                    // result or unparsable value is caught below, and the fields are then written
                    // with the previous amounts.
                    b_boc_xep = float.Parse(dttam.Rows[0]["cuoc"].ToString());
                    
                    b_boc_xep_tp = float.Parse( dttam.Rows[0]["cuoc_dtac"].ToString());
                }
                catch (Exception ex)
                {
                    MessageBox.Show("loi: " + ex.Message + " :loi");
                }
            }
            else
            {
                b_boc_xep = 0;
                b_boc_xep_tp = 0;
            }
            cuoc_bx.Value=b_boc_xep.ToString() ;
            cuoc_bx_tp.Value=b_boc_xep_tp ;
            P_PHI();

        }

        /// <summary>
        /// Runs before a multi-cell operation on diem_rot. For a paste, e.Cells.RowCount is the
        /// height of the pasted block.
        /// </summary>
        private void diem_rot_BeforeMultiCellOperation(object sender, Infragistics.Win.UltraWinGrid.BeforeMultiCellOperationEventArgs e)
        {
            if (e.Operation == Infragistics.Win.UltraWinGrid.MultiCellOperation.Paste)
            {
                // The table of data to apply being pasted is e.Cells.Region
                int rowCount = e.Cells.RowCount;
            }
        }

        /// <summary>
        /// Recovers from a paste that has more rows than exist below the anchor cell. It reads the
        /// needed count from the exception message, adds rows to ultraDataSource2, and repeats the
        /// paste.
        /// </summary>
        private void diem_rot_Error(object sender, Infragistics.Win.UltraWinGrid.ErrorEventArgs e)
        {
            // Handle the error we need to handle.
            if (e.MultiCellOperationErrorInfo != null && e.MultiCellOperationErrorInfo.Operation == Infragistics.Win.UltraWinGrid.MultiCellOperation.Paste)
            {
                System.InvalidOperationException invalidOperationException = e.MultiCellOperationErrorInfo.Exception as System.InvalidOperationException;
                if (invalidOperationException != null)
                {
                    // Only errors whose message starts with this exact text are handled. Any other
                    // paste error passes through unchanged.
                    const string ERR_MSG_PASTE_CONTENT_ROWS_LIMIT = "Contents being pasted have more rows than what's available starting from the anchor cell. Paste contents have ";
                    string message = invalidOperationException.Message;

                    // If this is the error we're concerned about then resolve it.
                    if (message.StartsWith(ERR_MSG_PASTE_CONTENT_ROWS_LIMIT))
                    {
                        // For example, "...Paste contents have 5 rows..." leaves "5 rows...", and
                        // cutting at " rows" gives "5". With 2 rows already present, 3 rows are
                        // added.
                        message = message.Substring(ERR_MSG_PASTE_CONTENT_ROWS_LIMIT.Length);
                        // Get the paste content row count. The message will look like 'n rows'
                        int messageRowsIdx = message.IndexOf(" rows");
                        if (messageRowsIdx == -1)
                            return;

                        message = message.Substring(0, messageRowsIdx);

                        // Get the total number of rows already in the data source.
                        int dataSourceRowCount = ultraDataSource2.Rows.Count;

                        // Determine how many rows need to be added.
                        int rowsToAdd = Int32.Parse(message) - dataSourceRowCount;
                        // If the data source already holds at least the pasted count, rowsToAdd is
                        // zero or negative and no rows are added.
                        for (int i = 0; i < rowsToAdd; i++)
                        {
                            ultraDataSource2.Rows.Add();
                        }

                        // Cancel the failed paste and paste again now that enough rows exist.
                        e.Cancel = true;
                        // After cancelling the error, the paste is repeated on the same grid.
                        // ktra_dr_th then fills ten, tinh and huyen for every pasted code.
                        UltraGrid gr = (UltraGrid)sender;

                        gr.PerformAction(UltraGridAction.Paste);
                        ktra_dr_th(diem_rot);
                    }
                }
            }
        }

        private void diem_rot_AfterCellUpdate(object sender, CellEventArgs e)
        {
        }
    }
}
