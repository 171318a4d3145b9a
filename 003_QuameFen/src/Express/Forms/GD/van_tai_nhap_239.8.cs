/*
 * Event handlers and helpers for a transport entry form built on Infragistics grids and combos.
 * The diem_rot grid of drop points is checked by ktra_tinh_th and filled from the database by
 * ktra_dr_th, including after a paste that diem_rot_Error enlarges and repeats. Key presses,
 * leaves and check changes feed the fee recalculation TINH_CUOC; the check-change handlers run it
 * only while the form field b_chuyen_hang is 0. tinh_bxep fetches the loading fee from the
 * VTAI_GTRI_CUOC_DV_1 procedure into the fields b_boc_xep and b_boc_xep_tp and then calls P_PHI.
 * BILL_CT reloads a bill through VTAI_BILL_CT, Get_Data and CHUYEN_HANG.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Data;
using Cthuvien;
using System.Runtime.InteropServices;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;

namespace Express.Forms.GD
{
    public partial class van_tai_nhap_239 : fnhap
    {
        /// <summary>
        /// Checks every row of gr and returns "C" once any row's place resolves to a district,
        /// otherwise "K". A row whose place is filled but whose "ten" is empty stops the walk at
        /// once with "K". The place is the b_cot cell, or the "huyen" cell when that is not empty.
        /// For each matched row, the province code is written into the row's "ma_tinh" cell. A
        /// blank last row is deleted when the grid has more than one row. ddl_noiphat ends up
        /// holding the row marked "X", or otherwise the place of the last matched row.
        /// </summary>
        string ktra_tinh_th(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {

            // Starts as "K" and is set to "C" only on a district match, and the loop never sets it
            // back, so one match in any row is enough for "C".
            string b_ktra = "K";
            se.se_nsd a = Cthuvien.se.Fse_KTRA();
            string dia_chi_chon = "";
            for (int k = 0; k < gr.Rows.Count; k++)
            {
                string t = gr.Rows[k].Cells[b_cot].Value.ToString().Trim();
                // A non-empty "huyen" overrides the b_cot value, so the district is what gets
                // matched when both are present.
                string huyen = gr.Rows[k].Cells["huyen"].Value.ToString().Trim();
                string ten = gr.Rows[k].Cells["ten"].Value.ToString().Trim();
                string xa_nhat = gr.Rows[k].Cells["xa_nhat"].Value.ToString().Trim();
                if (huyen != "")
                {
                    t = huyen;

                }
                // If several rows are marked "X", the last one wins, because dia_chi_chon is
                // overwritten on each.
                if (xa_nhat == "X")
                {

                    dia_chi_chon = t;
                }
                // The single & still evaluates both sides; it acts here as a plain logical AND on
                // the two bools.
                if (ten == "" & t != "")
                {
                    MessageBox.Show("Chưa nhập địa chỉ chi tiết");
                    gr.Rows[k].Cells["ten"].Activate();
                    b_ktra = "K";
                    return b_ktra;

                }
                if (t.Trim() != "")
                {
                    // Two-step lookup. A province name found in b_dt_tinh ("ten") is first swapped
                    // for its ma_tinh, then the result is searched in b_dt_huyen's "ma" column. A
                    // value that is not a province name goes straight to the district search.
                    int vt = bang.Fi_TIM_ROW(se.b_dt_tinh, "ten", t.ToUpper());
                    if (vt >= 0) t = se.b_dt_tinh.Rows[vt]["ma_tinh"].ToString();
                    vt = bang.Fi_TIM_ROW(se.b_dt_huyen, "ma", t.ToUpper());
                    // Fi_TIM_ROW yields a negative index when nothing matches, so a place unknown
                    // to b_dt_huyen leaves the row's ma_tinh untouched.
                    if (vt >= 0)
                    {
                        b_ktra = "C";

                        
                        // This test reads the raw b_cot cell, not the t resolved above, so it
                        // applies only when that cell literally holds "HNI" and the customer code
                        // is "GHN".
                        if (ma_kh.Value.ToString() == "GHN" && gr.Rows[k].Cells[b_cot].Value.ToString() == "HNI")
                        {

                            // The code "100000" is looked up in b_dt_tinh's "ma" column, and that
                            // row's ma_tinh is written into the grid.
                            string b = "100000";

                            int v = bang.Fi_TIM_ROW(se.b_dt_tinh, "ma", b);
                            gr.Rows[k].Cells["ma_tinh"].Value = se.b_dt_tinh.Rows[v]["ma_tinh"].ToString();

                            if (k == gr.Rows.Count - 1)
                                ddl_noiphat.Value = t;
                        }
                        else
                        {
                            // The province code is built from the first two characters of the
                            // district's ma_bc plus "0000". For example, ma_bc "700123" gives "70"
                            // + "0000" = "700000", which is then searched in b_dt_tinh's "ma"
                            // column.
                            string br_tinh = se.b_dt_huyen.Rows[vt]["ma_bc"].ToString().Substring(0, 2) + "0000";
                            int vtt = bang.Fi_TIM_ROW(se.b_dt_tinh, "ma", br_tinh);
                            gr.Rows[k].Cells["ma_tinh"].Value = se.b_dt_tinh.Rows[vtt]["ma_tinh"].ToString();
                            if (k == gr.Rows.Count - 1)
                                ddl_noiphat.Value = t;
                        }

                    }
                    else
                    {
                    }


                }
                else
                {


                    // A blank row is removed only when it is the last one and not the only one.
                    // Because it is at the last index, the loop ends right after the delete.
                    if (gr.Rows.Count > 1)
                    {
                        if (k == gr.Rows.Count - 1)
                            gr.Rows[k].Delete();
                    }

                }

            }
            if (dia_chi_chon != "") ddl_noiphat.Value = dia_chi_chon;
            return b_ktra;

        }
       /// <summary>
       /// For each drop-point row with a code in "ma", loads the code's details through
       /// VTAI_DIEM_ROT_XEM and copies "ten", "tinh" and "huyen" into the row. The row's "ten" cell
       /// is then activated in edit mode. It returns "C" in every case.
       /// </summary>
       string ktra_dr_th(Infragistics.Win.UltraWinGrid.UltraGrid gr)
        {

            string b_ktra = "C";
            se.se_nsd a = Cthuvien.se.Fse_KTRA();
            for (int k = 0; k < gr.Rows.Count; k++)
            {
                string t = gr.Rows[k].Cells["ma"].Text.ToString().Trim();



                if (t.Trim() != "")
                {
                    object[] l_keys = new object[] { t };
                    // Each non-empty row costs one database call, so a pasted block of n coded
                    // rows makes n calls.
                    DataTable b_tinh = dbsql.Fdt_LKE(l_keys, "VTAI_DIEM_ROT_XEM");

                    // When the procedure returns no rows, Rows[0] throws and the empty catch
                    // leaves that row's cells as they were.
                    try
                    {
                        gr.Rows[k].Cells["ten"].Value = b_tinh.Rows[0]["ten"].ToString();
                        gr.Rows[k].Cells["tinh"].Value = b_tinh.Rows[0]["tinh"].ToString();
                        gr.Rows[k].Cells["huyen"].Value = b_tinh.Rows[0]["huyen"].ToString();
                    }
                    catch
                    {
                    }
                    gr.Rows[k].Cells["ten"].Activate();

                    // Runs inside the loop, so after a multi-row call the edit cursor is left on
                    // the last coded row's "ten" cell.
                    gr.PerformAction(UltraGridAction.EnterEditMode);


                }
                else
                {

                }
            }
            return b_ktra;
        }
        /// <summary>
        /// Writes each row's 1-based position into "stt", so the row at index 2 gets 3. Exceptions
        /// from the grid access are swallowed by the catch.
        /// </summary>
        void P_STT()
        {
            try
            {
                for (int i = 0; i <= diem_rot.Rows.Count; i++)
                {
                    diem_rot.Rows[i].Cells["stt"].Value = (i + 1);

                }
            }
            catch
            {
            }
        } 

        /// <summary>
        /// When the partner combo is left with a row selected, its text is set to that row's
        /// uppercase "ma". With no selection, SelectedRow access throws and the whole block is
        /// skipped.
        /// </summary>
        private void ma_dtac_Leave(object sender, EventArgs e)
        {
            string b_chon = "";
            try
            {
                b_chon = ma_dtac.SelectedRow.Cells["ma"].Text.ToUpper();

            }
            catch
            {
            }


            try
            {

                this.ma_dtac.Text = ma_dtac.SelectedRow.Cells["ma"].Text.ToUpper();
                string bien = "";
                try
                {
                    bien = bien_xe.Value.ToString();
                }
                catch
                {
                }
                // A missing vehicle plate resets the vehicle type to "0"; a plate that is present
                // keeps the chosen type.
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

        private void gr_header_InitializeLayout(object sender, InitializeLayoutEventArgs e)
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
        /// Normalizes the plate to the selected row's uppercase "ma" and calls xe_chi_tiet. It then
        /// checks the customer's nnhan_hcm flag in se.b_dt_ma_kh.
        /// </summary>
        private void bien_xe_Leave(object sender, EventArgs e)
        {
            string b_chon = "";
            try
            {
                b_chon = bien_xe.SelectedRow.Cells["ma"].Value.ToString();
            }
            catch { }
            if (b_chon == "")
            {
            }
            try
            {
                bien_xe.Value = bien_xe.SelectedRow.Cells["ma"].Text.ToUpper();
                xe_chi_tiet();

                // The customer is matched by the uppercase text of ma_kh against the "ma" column
                // of the cached customer table.
                int vanr = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", ma_kh.Text.ToUpper());

               

                if (vanr > -1)
                {

                    try
                    {
                        string nnhan_hcm = se.b_dt_ma_kh.Rows[vanr]["nnhan_hcm"].ToString();

                        // A customer flagged "1" gets a warning and focus moves to trong_tai, so
                        // the load capacity can be entered.
                        if (nnhan_hcm == "1")
                        {
                            MessageBox.Show("lỗi:Khách tính cước chính theo tải trọng xe:lỗi");
                            trong_tai.Focus(); return;
                        }
                        else
                        {

                        }
                    }
                    catch
                    {
                    }

                }
            }
            catch (Exception ex)
            {


            }

        }

        private void nd_Leave(object sender, EventArgs e)
        {
            // Focus jumps to the save button only while panel1 is hidden.
            if (panel1.Visible == false)
                btn_luu.Focus();
        }
        private void gr_lke_KeyDown_1(object sender, KeyEventArgs e)
        {

        }

        private void gr_header_KeyDown_1(object sender, KeyEventArgs e)
        {

        }

        private void gr_lke_AfterRowActivate(object sender, EventArgs e)
        {

        }

        private void gr_header_AfterRowActivate(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens the template workbook bc\file_mau_vtai_moi.xls under the application folder, first
        /// through the shell's file association. If that throws, it falls back to starting Excel
        /// through COM.
        /// </summary>
        private void btn_mau_Click(object sender, EventArgs e)
        {
            Cthuvien.se.se_nsd a = Cthuvien.se.Fse_KTRA();

            string tenfile = "";

            
            tenfile = Application.StartupPath + @"\bc\file_mau_vtai_moi.xls";
            
            try
            {
                Process.Start(tenfile);
            }
            catch
            {
                Microsoft.Office.Interop.Excel.Application xlApp;
                Microsoft.Office.Interop.Excel._Workbook xlWorkBook;
                try
                {
                    // The COM object is created from a fixed class id and cast to the Excel
                    // interop Application type. Every optional argument of Workbooks.Open is
                    // passed as Missing.Value, so Excel's defaults apply.
                    xlApp = (Microsoft.Office.Interop.Excel.Application)Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046")));
                    xlWorkBook = xlApp.Workbooks.Open(tenfile, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
                    xlApp.Visible = true;
                    xlApp.ActiveWindow.Zoom = 100;
                    xlApp.ActiveWindow.WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlMaximized;
                    xlApp.WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlMaximized;

                }
                catch (Exception ex)
                {

                    // Failures of the COM fallback reach the caller of the click handler after the
                    // finally block has run.
                    throw;
                }
                finally
                {
                    // Forces a collection and waits for finalizers, so COM wrappers that are no
                    // longer referenced are finalized before the handler returns.
                    GC.Collect();
                    GC.WaitForPendingFinalizers();


                }
            }


        }

        private void diem_rot_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Turns on multi-cell copy and paste for diem_rot, which the paste handling in
            // diem_rot_Error depends on.
            e.Layout.Override.AllowMultiCellOperations =  Infragistics.Win.UltraWinGrid.AllowMultiCellOperation.All;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText; 
        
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

        private void gr_lke_InitializeLayout_1(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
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

        private void btnchon_Click(object sender, EventArgs e)
        {

            // Throws if no row is active. The delete prompt is suppressed by
            // diem_rot_BeforeRowsDeleted.
            diem_rot.ActiveRow.Delete();
        }

        private void so_hieu_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.Enter)
            {
                if (so_hieu.Text.Trim() != "")
                {
                    BILL_CT();
                }
            }

        }
        /// <summary>
        /// Looks up the bill number typed in so_hieu. When found, it sets the date from ngay_ht,
        /// reloads the form with Get_Data, positions gr_lke on the bill's "so_hieu" row and runs
        /// CHUYEN_HANG. Otherwise it reports the bill as missing and returns focus to so_hieu.
        /// </summary>
        void BILL_CT()
        {
            string b_bill = so_hieu.Text;
            object[] l_keys = new object[] { b_bill };
            DataTable hd = dbsql.Fdt_LKE(l_keys, "VTAI_BILL_CT");
            if (hd.Rows.Count > 0)
            {
                string vand = hd.Rows[0]["so_id"].ToString();
                ngay_adung.Text = hd.Rows[0]["ngay_ht"].ToString();
                Get_Data();

                grid2.P_DAT_HANG(gr_lke, "so_hieu", b_bill);
                CHUYEN_HANG();
            }
            else
            {
                MessageBox.Show("loi: Bill khong ton tai :loi");
                so_hieu.Focus();
            }
        }

        private void dr_hang_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Recalculation is skipped while the weight is empty or exactly the text "0".
                if ((kluong.Value.ToString() != "") && (kluong.Value.ToString() != "0"))
                {
                    TINH_CUOC();
                }



            }


        }
        /// <summary>
        /// Returns true only when ma_kh, kh_gui, dr_hang and a non-zero kluong are all filled. Any
        /// exception, such as a null Value or SelectedValue, gives false. As a side effect, it
        /// normalizes the plate to the selected row's uppercase code.
        /// </summary>
        Boolean P_KTRA_TINH_CUOC()
        {
            Boolean vanr = false;
            try
            {
                if (ma_kh.Value.ToString() == "") return false;
                if (kh_gui.Value.ToString() == "") return false;

                if (dr_hang.SelectedValue.ToString() == "") return false;
                if ((kluong.Value.ToString() == "0") || (kluong.Value.ToString() == "")) return false;

                try
                {
                    // The plate normalization has its own catch, so having no selected plate row
                    // does not make the check fail.
                    bien_xe.Value = bien_xe.SelectedRow.Cells["ma"].Text.ToUpper(); ;
                }
                catch { }

                vanr = true;

            }
            catch
            {
                return false;
            }
            return vanr;
        }

        private void gio_KeyDown_1(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.Enter)
            {
                // Fees are recalculated before gr_nhap processes the drop-point grid.
                TINH_CUOC();
                gr_nhap(this.diem_rot);



            }

        }

        /// <summary>
        /// Enter normalizes the plate and calls xe_chi_tiet, then copies the selected vehicle's
        /// "trong_tai". The inner catch means a missing capacity value does not undo the earlier
        /// steps.
        /// </summary>
        private void bien_xe_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                try
                {
                    bien_xe.Value = bien_xe.SelectedRow.Cells["ma"].Text.ToUpper(); ;
                    xe_chi_tiet();
                    try
                    {
                        trong_tai.Value = bien_xe.SelectedRow.Cells["trong_tai"].Value.ToString();

                    }
                    catch { }


                }
                catch (Exception ex)
                {


                }

            }

        }

        private void loai_xe_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {

               

                TINH_CUOC();
            }
        }

        private void ky_thue_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {

              
                TINH_CUOC();
            }

        }

        private void kem_nguoi_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {

                
                TINH_CUOC();
            }

        }

        /// <summary>
        /// Enter activates the first row whose "ten_kho" equals the typed text exactly and sets the
        /// form-level b_ktra to "C". When nothing matches, b_ktra is left as it was.
        /// </summary>
        private void kh_gui_KeyDown(object sender, KeyEventArgs e)
        {
           
                if (e.KeyCode == Keys.Enter)
                {

                    string ten_hang = kh_gui.Text;
                    for (int i = 0; i < kh_gui.Rows.Count; i++)
                    {
                        if (kh_gui.Rows[i].Cells["ten_kho"].Value.ToString() == ten_hang)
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
        /// Like the other check-change handlers here, it recalculates only while b_chuyen_hang is
        /// 0, so other values of that field suppress the recalculation.
        /// </summary>
        private void ngay_nghi_CheckedChanged(object sender, EventArgs e)
        {
            if (b_chuyen_hang == 0)
            {
                TINH_CUOC();
            }
        }

        private void gio_phu_troi_KeyDown(object sender, KeyEventArgs e)
        {


        }

        private void gio_nghi_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {

                // The hour value is converted by chuyen.CSO_SO, and zero or a negative result does
                // not trigger recalculation.
                if (Cthuvien.chuyen.CSO_SO((gio_nghi.Value.ToString())) > 0)
                {
                    TINH_CUOC();
                }
            }
        }

        private void gio_thuong_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {

                if (Cthuvien.chuyen.CSO_SO((gio_thuong.Value.ToString())) > 0)
                {
                    TINH_CUOC();
                }

            }
        }

        private void so_hieu_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Hides txt_cn and chu_nhat for any customer code other than "MAP". They are shown again
        /// only by ky_thue_ValueChanged.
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
            {
                TINH_CUOC();
            }
        }

        private void thu_khay_CheckedChanged(object sender, EventArgs e)
        {
            if (b_chuyen_hang == 0)
            {
                TINH_CUOC();
            }
        }

        private void gio_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        /// <summary>
        /// A null SelectedValue throws in ToString and lands in the catch, so both an empty and a
        /// missing goods type return focus to dr_hang.
        /// </summary>
        private void dr_hang_Leave(object sender, EventArgs e)
        {
            string b_dr_hang;
            try
            {
                b_dr_hang = dr_hang.SelectedValue.ToString();
                if (b_dr_hang == "")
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

        private void loai_xe_Leave(object sender, EventArgs e)
        {
            string b_xe;
            try
            {
                // Only a null Value reaches the catch; any non-null value, including an empty one,
                // passes.
                b_xe = loai_xe.Value.ToString();

            }
            catch
            {
                MessageBox.Show("loi:Chọn loại xe:loi");
                loai_xe.Focus();
            }
        }

        /// <summary>
        /// Deletes from diem_rot proceed without the grid's confirmation prompt.
        /// </summary>
        private void diem_rot_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            e.DisplayPromptMsg = false;
        }

        private void boc_xep_CheckedChanged(object sender, EventArgs e)
        {
            if (b_chuyen_hang == 0)
            {
                tinh_bxep();
            }
        }
        /// <summary>
        /// Gathers the sender's province, delivery place, goods type, vehicle type, weight, partner
        /// and channel. When boc_xep is ticked, it fetches the loading fee and the partner's
        /// loading fee from VTAI_GTRI_CUOC_DV_1; when it is not, both are set to zero. Both values
        /// are then shown and P_PHI is called.
        /// </summary>
        void tinh_bxep()
        {
            string b_tinh_dc = "";
            try
            {
                // Empty when no sender row is selected.
                b_tinh_dc = kh_gui.SelectedRow.Cells["ma_tinh"].Value.ToString();
            }
            catch
            {
                b_tinh_dc = "";
            }

            Int32 t_ngay = Cthuvien.chuyen.CNG_SO(this.ngay_adung.Text);

            string ma_xe = ("0");


            string noi_phat_in = "";

            try
            {

                noi_phat_in = ddl_noiphat.Value.ToString();
            }
            catch
            {
            }

            string t_noi= ("");
            try
            {
                t_noi = ddl_noiphat.Value.ToString();
            }
            catch
            {
            }


            string b_dr_hang = dr_hang.SelectedValue.ToString();


            try
            {
                // Vehicle type stays "0" when loai_xe has no value.
                ma_xe = loai_xe.Value.ToString();
            }
            catch
            {
            }


            string b_dr_khach = kh_gui.Value.ToString();

            double b_cso = 0;
            try
            {
                // A weight that does not parse is treated as 0.
                b_cso = Double.Parse(kluong.Value.ToString());
            }
            catch
            {

            }

            // The weight is scaled by one million before being sent, so 2.5 becomes 2500000 after
            // chuyen.OBJ_N.
            double t_cso = Cthuvien.chuyen.OBJ_N(b_cso * 1000000);


            string b_ma_dtac = "";
            try
            {
                b_ma_dtac = ma_dtac.Value.ToString();
            }
            catch
            {
            }


            if (boc_xep.Checked)
            {

                DataTable hh = new DataTable();
               
                string noi_gia = "";

                noi_gia = noi_phat_in;
                try
                {
                    string b_nhan_gian=""; 



                    try
                    {
                        b_nhan_gian = dr_kenh.SelectedValue.ToString();

                    }
                    catch
                    {
                    }




                    // The 14 positional parameters must stay in this order for the procedure: mode
                    // 2, customer, partner, the service code "BOCXEP", the scaled weight, the
                    // delivery place, 0, 0, "0", the main fee, the province, the vehicle type, the
                    // goods type and the channel.
                    object[] keys = new object[] { 2, ma_kh.Text, b_ma_dtac, "BOCXEP", t_cso.ToString(), t_noi, 0, 0, "0", cuoc_chinh.Value.ToString(), b_tinh_dc, ma_xe, b_dr_hang, b_nhan_gian };
                    hh = dbsql.Fdt_LKE(keys, "VTAI_GTRI_CUOC_DV_1");
                    // An empty result or an unparsable "cuoc" lands in the catch. The fields then
                    // keep their previous values, and those are still shown and passed to P_PHI.
                    b_boc_xep = float.Parse(hh.Rows[0]["cuoc"].ToString());
                    b_boc_xep_tp = float.Parse(hh.Rows[0]["cuoc_dtac"].ToString());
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

            cuoc_bx.Value = b_boc_xep.ToString();
            // cuoc_bx gets the value as a string, while cuoc_bx_tp gets the float itself.
            cuoc_bx_tp.Value = b_boc_xep_tp; 


            P_PHI();
        }

        private void diem_rot_BeforeMultiCellOperation(object sender, BeforeMultiCellOperationEventArgs e)
        {
            if (e.Operation == Infragistics.Win.UltraWinGrid.MultiCellOperation.Paste)
            {
                int row_count = e.Cells.RowCount;
            }
        }

        /// <summary>
        /// Handles a paste into diem_rot that has more rows than the grid has from the anchor cell
        /// down. It reads the pasted row count from the exception text, adds empty rows to
        /// ultraDataSource2, cancels the error and pastes again. The pasted codes are then resolved
        /// with ktra_dr_th.
        /// </summary>
        private void diem_rot_Error(object sender, ErrorEventArgs e)
        {
            if (e.MultiCellOperationErrorInfo != null)
            {

                if (e.MultiCellOperationErrorInfo.Operation == Infragistics.Win.UltraWinGrid.MultiCellOperation.Paste)
                {

                    InvalidOperationException invalidOpExc =e.MultiCellOperationErrorInfo.Exception as InvalidOperationException;
                    if (invalidOpExc != null)
                    {
                        // This must match the library's English exception text exactly; any other
                        // message falls through and the error is handled normally.
                        const string StartMessageToCheck =
                            "Contents being pasted have more rows than what's available " +
                            "starting from the anchor cell. Paste contents have ";

                        string exceptionMessage = invalidOpExc.Message;
                        if (exceptionMessage.StartsWith(StartMessageToCheck))
                        {
                            exceptionMessage = exceptionMessage.Substring(StartMessageToCheck.Length);
                            // The count is the text between the prefix and " rows". For example,
                            // "5 rows ..." gives "5".
                            int indexOfRowsWord = exceptionMessage.IndexOf(" rows");
                            if (indexOfRowsWord == -1)
                                return;
                            exceptionMessage = exceptionMessage.Substring(0, indexOfRowsWord);

                            int currentRowCount = ultraDataSource2.Rows.Count;
                            // With a 5-row paste and 3 rows in ultraDataSource2, this adds 2 rows.
                            // A count at or below the current total adds none.
                            int requiredRowCount = int.Parse(exceptionMessage) - currentRowCount;
                            for (int i = 0; i < requiredRowCount; i++)
                            {
                                ultraDataSource2.Rows.Add();
                            }
                            e.Cancel = true;

                            Infragistics.Win.UltraWinGrid.UltraGrid b_grid = (Infragistics.Win.UltraWinGrid.UltraGrid)sender;
                            // Retries the paste on the grid that raised the error, which can now
                            // hold the rows.
                            b_grid.PerformAction(UltraGridAction.Paste); 

                            ktra_dr_th(diem_rot);
                        }
                    }
                }
            }
        }

        #region maNote

        private void diem_rot_AfterCellUpdate(object sender, CellEventArgs e)
        {

        }

        
        /// <summary>
        /// Resets the form-level fee totals and the per-point fees to zero, and sets the drop-point
        /// piece count to "0". It then puts the clicked cell into edit mode, except in the "ma"
        /// column.
        /// </summary>
        private void diem_rot_ClickCell(object sender, ClickCellEventArgs e)
        {

            b_cuocchinh_tong = 0;
            b_cuocbsung_tong = 0;
            b_tongcuoc_tong = 0;
            b_pphi_tong = 0;

            b_cuocchinh_drot = 0;
            b_cuocbsung_drot = 0;
            b_tongcuoc_drot = 0;
            b_pphi_drot = 0;

            txtsokien_rot.Value = "0"; 

            string b_issue_id = soid.Text.ToString();
            string b_khach = "";

            float t_cuocch = 0;
            float t_cuocbx = 0;
            float t_cuocbs = 0;
            float t_pphi = 0;

            float b_per = 0;

            DataTable b_cuoc_rot = new DataTable();

      
            try
            {
                diem_rot.ActiveCell.Activate();
                // Having no active cell throws here, and the catch leaves the grid as it is.
                if (diem_rot.ActiveCell.Column.Key !="ma")

                    diem_rot.PerformAction(UltraGridAction.EnterEditMode); 
     

                
            }
            catch
            {
            }

        }


        private void gio_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {

        }

        private void dthu_ValueChanged(object sender, EventArgs e)
        {

        }

        private void dvu_db_ValueChanged(object sender, EventArgs e)
        {

        }

        private void khong_tai_CheckedChanged(object sender, EventArgs e)
        {
            if (b_chuyen_hang == 0)
            {
                TINH_CUOC();
            }
        }



        #endregion

        /// <summary>
        /// Recalculates under the b_chuyen_hang guard, then sets the visibility of txt_cn and
        /// chu_nhat. For "MAP" with the fifth item (index 4) selected, both are shown, and chu_nhat
        /// defaults to its first item if nothing is selected. Other items for "MAP" leave
        /// visibility unchanged, and other customers hide both.
        /// </summary>
        private void ky_thue_ValueChanged(object sender, EventArgs e)
        {
            if (b_chuyen_hang == 0)
            {
                TINH_CUOC();
            }
            if (ma_kh.Text.ToUpper() == "MAP")
            {


                if (ky_thue.SelectedIndex == 4)
                {
                    txt_cn.Visible = true;
                    chu_nhat.Visible = true;
                    if (chu_nhat.SelectedIndex == -1)
                    {
                        chu_nhat.SelectedIndex = 0;
                    }

                }
            }
            else
            {
                txt_cn.Visible = false;
                chu_nhat.Visible = false;
            }
        }

        private void chu_nhat_ValueChanged(object sender, EventArgs e)
        {
            if (b_chuyen_hang == 0)
            {
                TINH_CUOC();
            }
        }

        private void them_gio_ValueChanged(object sender, EventArgs e)
        {

        }

        private void phi_khac_ValueChanged(object sender, EventArgs e)
        {

        }

        private void nut1_Click(object sender, EventArgs e)
        {

        }
        
        private void nd_TextChanged(object sender, EventArgs e)
        {

        }

        private void chk2dau_CheckStateChanged(object sender, EventArgs e)
        {

        }

        private void chk2dau_CheckedChanged(object sender, EventArgs e)
        {
            if (b_chuyen_hang == 0)
            {
                TINH_CUOC();
            }
        }

        private void cuoc_chinh_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {


                // The revenue is the integer sum of the main fee and the special service fee. For
                // example, 500000 + 20000 gives 520000. int.Parse throws on empty or decimal text,
                // and there is no catch here.
                dthu.Value = int.Parse(cuoc_chinh.Value.ToString()) + int.Parse(dvu_db.Value.ToString());

            }
        }

        private void dvu_db_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {


                // The same sum as in cuoc_chinh_KeyDown, so Enter in either field refreshes dthu.
                dthu.Value = int.Parse(cuoc_chinh.Value.ToString()) + int.Parse(dvu_db.Value.ToString());

            }
        }

        private void cuoc_lx_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {


                // tong_lx is the integer sum of cuoc_lx and pp_lx. For example, 300000 + 50000
                // gives 350000. As above, non-integer text throws.
                tong_lx.Value = int.Parse(cuoc_lx.Value.ToString()) + int.Parse(pp_lx.Value.ToString());

            }
        }

        private void pp_lx_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.Enter)
            {


                // The same sum as in cuoc_lx_KeyDown, so Enter in either field updates the total.
                tong_lx.Value = int.Parse(cuoc_lx.Value.ToString()) + int.Parse(pp_lx.Value.ToString());

            }
        }
    }
}
