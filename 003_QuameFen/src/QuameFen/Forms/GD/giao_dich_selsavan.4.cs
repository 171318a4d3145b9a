/*
 * Part of a shipment-entry form built around the grid gr_lke, handling its keyboard,
 * cell-activation and column-alignment logic. gr_lke_KeyDown handles the keys: F1 opens lookup
 * windows that depend on the active column, Enter runs a check or move for each column and sets
 * b_enter, and the arrow keys move between cells. gr_lke_AfterCellActivate does work only once
 * b_enter is true, and it prepares the newly active cell: value lists, currency formats, the
 * weight decimal mask, recipient lists, or charge recalculation. The P_HOI_* helpers read customer
 * rules for the active row from stored procedures, such as the surcharge amount kept in b_phu_phi
 * and "C"/"K" flags for per-service surcharge and VAT grouping. P_VTRI_CHECKBOX lines up controls
 * named after grid columns with those columns' on-screen positions.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OracleClient;
using System.Drawing;
using System.Management;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Cthuvien;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using QuameFen.Forms.GD;
using Infragistics.Win;
using zenvedex.frm;

using Newtonsoft.Json.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_selsavan : Cthuvien.fnhap
    {
        /// <summary>
        /// Sets each control's Left to the left edge of the matching cell in the first grid row, so
        /// the controls sit above their columns. Each group has its own try, so if a column is
        /// missing or there is no row 0, only the rest of that group is skipped and later groups
        /// still run.
        /// </summary>
        void P_VTRI_CHECKBOX()
        {
            se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
            try
            {
                Rectangle b_rec = gr_lke.Rows[0].Cells["huyen"].GetUIElement().Rect;
                huyen.Left = b_rec.Left;

                Rectangle b_rec1 = gr_lke.Rows[0].Cells["kluong"].GetUIElement().Rect;
                kluong.Left = b_rec1.Left;
                Rectangle b_rec3 = gr_lke.Rows[0].Cells["vung_sau"].GetUIElement().Rect;
                vung_sau.Left = b_rec3.Left;
                Rectangle b_rec4 = gr_lke.Rows[0].Cells["cod"].GetUIElement().Rect;
                cod.Left = b_rec4.Left;
            }
            catch { }
            // Independent of the first group, so a failure on huyen, kluong, vung_sau or cod does
            // not stop the charge, revenue, payment and note controls from being placed.
            try
            {
                Rectangle b_rec2 = gr_lke.Rows[0].Cells["cuoc_chinh"].GetUIElement().Rect;
                cuoc_chinh.Left = b_rec2.Left;
                Rectangle b_rec9 = gr_lke.Rows[0].Cells["cuoc_bs"].GetUIElement().Rect;
                cuoc_bs.Left = b_rec9.Left;

                Rectangle b_rec5 = gr_lke.Rows[0].Cells["dthu"].GetUIElement().Rect;
                dthu.Left = b_rec5.Left;
                Rectangle b_rec6 = gr_lke.Rows[0].Cells["pt_tt"].GetUIElement().Rect;
                pt_tt.Left = b_rec6.Left;
                Rectangle bp = gr_lke.Rows[0].Cells["ghi_chu"].GetUIElement().Rect;
                ghi_chu.Left = bp.Left;
            }
            catch { }
            try
            {
                Rectangle b_rec7 = gr_lke.Rows[0].Cells["kluong_qd"].GetUIElement().Rect;
                kluong_qd.Left = b_rec7.Left;
            }
            catch { }
            try
            {
                // Only for unit "631" is dchi placed over the ten_kh column and made visible; for
                // other units this method leaves its visibility unchanged.
                if (b_nsd.ma_dvi == "631")
                {                    
                    Rectangle b_rec8 = gr_lke.Rows[0].Cells["ten_kh"].GetUIElement().Rect;
                    dchi.Left = b_rec8.Left;
                    dchi.Visible = true;
                    if (b_nsd.nsd == "ADMIN")
                    {
                        MessageBox.Show(dchi.Left.ToString());
                    }
                    
                }

            }
            catch
            {

            }
            try
            {
                Rectangle b_rec10 = gr_lke.Rows[0].Cells["ng_nhan"].GetUIElement().Rect;
                ng_nhan.Left = b_rec10.Left;
            }
            catch
            { }
            try
            {
                Rectangle bm = gr_lke.Rows[0].Cells["tinh"].GetUIElement().Rect;
                tinh.Left = bm.Left;
            }
            catch { }
        }
        /// <summary>
        /// Starts a new document with ctu_moi, then reopens ten_ctu for typing with an empty value,
        /// selects the first entry of ma_bcuoc and reloads se.b_dt_dv from BP_MA_TSC_XEM_CTIET with
        /// parameter 1.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        { ctu_moi();
            ten_ctu.ReadOnly = false; ten_ctu.Text = ""; ten_ctu.Focus();
            ma_bcuoc.SelectedIndex=0;
            se.b_dt_dv = dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
            
        }
        private void gr_lke_KeyDown(object sender, KeyEventArgs e)
        {
            // Tab returns at once, before any other branch runs, so none of the custom handling
            // applies to it.
            if (e.KeyCode == Keys.Tab) {
                return;
            }

            se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA(); 
            try
            {
                string b_key = "";
                // With no active cell, b_key stays empty and matches no column branch: Enter then
                // goes to next_cell through the default case, and Up/Down fail on Cells[""] and
                // are swallowed by the outer catch.
                try
                {
                    b_key = gr_lke.ActiveCell.Column.Key;
                }
                catch { }

                if (e.KeyCode == Keys.F2 & b_key == "vung_sau")
                { string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text.Trim();
                }
                // F1 on vung_sau collects the row's shipment data, the form-level b_ma_vung and
                // b_ma_dv, and the sender province, then opens frm_dvgt. The constructor arguments
                // are used only when Ff_MO finds no open instance, so an already open window keeps
                // the values it was created with and is simply shown again.
                if (e.KeyCode == Keys.F1 & b_key == "vung_sau")
                {
                    string b_ma_kh_dung = gr_lke.ActiveRow.Cells["ma_kh"].Text.Trim();
                    string b_so_hieu2 = gr_lke.ActiveRow.Cells["so_hieu"].Text.Trim();
                    // Keeps the shipment number of the row being edited in b_act_so_hieu, stored
                    // at form level outside this handler.
                    b_act_so_hieu = b_so_hieu2;
                    string b_loai_bp = ma_bcuoc.SelectedValue.ToString();
                    string b_ngay = Cthuvien.chuyen.CNG_SO(ngay_nh.Text).ToString();
                    string b_kl = gr_lke.ActiveRow.Cells["kluong"].Text.Trim();
                    string b_c_chinh = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Trim();
                    string b_tmoc = b_nsd.ma_dvi;
                    string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text.Trim();
                    string b_huyen = gr_lke.ActiveRow.Cells["huyen"].Text.Trim();
                    string b_tinh_gui = tinh_gui.Text;
                    transporter.Forms.GD.frm_dvgt b_form = (transporter.Forms.GD.frm_dvgt)Cthuvien.form2.Ff_MO("frm_dvgt");
                    if (b_form == null)
                        b_form = new transporter.Forms.GD.frm_dvgt(b_so_hieu2, b_ma_kh_dung, b_loai_bp, b_kl, b_tmoc, b_tinh, b_huyen, b_c_chinh, b_ma_vung, b_ngay, b_ma_dv, b_tinh_gui);
                    b_form.Owner = this;
                    b_form.Show();
                    b_form.Activate();
                }
                // F1 on ma_kh opens the customer lookup owned by this form. Because the code tests
                // the key, not else-if, this block, the next one and the F1 switch further down
                // all run for the same key press.
                if (e.KeyCode == Keys.F1 & b_key == "ma_kh")
                {
                    Forms.DM.BP_MA_CN_KH b_form = (Forms.DM.BP_MA_CN_KH)Cthuvien.form2.Ff_MO("BP_MA_CN_KH");
                    if (b_form == null) b_form = new Forms.DM.BP_MA_CN_KH();
                    b_form.Owner = this;
                    b_form.Show();
                    b_form.Activate();
                }
                if (e.KeyCode == Keys.F1 & b_key == "ma_kh")
                {
                    Forms.DM.BP_MA_CN_KH b_form = (Forms.DM.BP_MA_CN_KH)Cthuvien.form2.Ff_MO("BP_MA_CN_KH");
                    if (b_form == null) b_form = new Forms.DM.BP_MA_CN_KH();
                    b_form.Owner = this;
                    b_form.Show();
                    b_form.Activate();
                }
                if (e.KeyCode == Keys.F1 & b_key == "tinh")
                {
                    Forms.DM.BP_ma_tinh b_form = (Forms.DM.BP_ma_tinh)Cthuvien.form2.Ff_MO("BP_ma_tinh");
                    if (b_form == null) b_form = new Forms.DM.BP_ma_tinh();
                    b_form.Owner = this;
                    b_form.Show();
                    b_form.Activate();
                }
                // F1 on kluong opens frm_sk_ct for the row's so_id. As with the other lookups, an
                // already open instance keeps the so_id it was created with.
                if (e.KeyCode == Keys.F1 & b_key == "kluong")
                { string b_so_id = gr_lke.ActiveRow.Cells["so_id"].Text.Trim();
                    Forms.GD.frm_sk_ct b_form = (Forms.GD.frm_sk_ct)Cthuvien.form2.Ff_MO("frm_sk_ct");
                    if (b_form == null) b_form = new Forms.GD.frm_sk_ct(b_so_id);
                    b_form.Owner = this;
                    b_form.Show();
                    b_form.Activate();
                }                

                // Enter sets b_enter, which gr_lke_AfterCellActivate requires before it prepares
                // the next cell. Each column then gets its own check routine, while phong and
                // huyen only move on with next_cell using b_so_cot.
                if (e.KeyCode == Keys.Return)
                {
                    b_enter = true;
                    switch (b_key)
                    {
                        case "bill_dtac":
                            ktra_bill_dtac((UltraGrid)gr_lke, "loai_bp");
                            break;
                        case "so_hieu":
                            ktra_bp((UltraGrid)gr_lke, "so_hieu");
                            break;
                        case "loai_bp":
                            ktra_loai_bp((UltraGrid)gr_lke, "loai_bp");
                            break;
                        case "ma_kh":
                            ktra_kh((UltraGrid)gr_lke, "ma_kh");
                            break;
                        case "phong":
                            next_cell((UltraGrid)gr_lke, b_so_cot);
                            break;
                        case "tinh":
                            ktra_tinh((UltraGrid)gr_lke, "tinh");
                            break;
                        case "huyen":
                            next_cell((UltraGrid)gr_lke, b_so_cot);
                            break;
                        case "kluong":
                            ktra_kluong((UltraGrid)gr_lke, "kluong");
                            break;
                        case "vung_sau":
                            ktra_dv((UltraGrid)gr_lke, "vung_sau");
                            break;
                        // Recomputes the total before leaving cuoc_chinh, so the amount just typed
                        // is reflected before the cursor moves.
                        case "cuoc_chinh":
                            tong_cuoc1();
                            next_cell((UltraGrid)gr_lke, b_so_cot);
                            break;
                        case "dthu":
                            ktra_dthu((UltraGrid)gr_lke, "dthu");
                            break;
                        case "pt_tt":
                            ktra_ttoan((UltraGrid)gr_lke, "pt_tt");
                            break;
                        case "ng_nhan":
                            ktra_nv_gn((UltraGrid)gr_lke, "ng_nhan");
                            break;
                        case "cod":
                            ktra_cod((UltraGrid)gr_lke, "cod");
                            break;
                        default:
                            // On ng_phat, Enter calls xuong_dong instead of next_cell; every other
                            // column without a case just moves to the next cell.
                            if (b_key == "ng_phat")
                            {
                                xuong_dong((UltraGrid)gr_lke);
                            }
                            else
                                next_cell((UltraGrid)gr_lke, b_so_cot);
                            break;
                    }
                }
                // Moves to the same column in the row above or below, clamped to 0..Count-1.
                // Example: with 5 rows, Down on index 4 keeps index 4 and Up on index 0 keeps
                // index 0.
                if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
                {
                    int b_row = gr_lke.ActiveRow.Index;
                    int b_end_row = gr_lke.Rows.Count - 1;
                    if (e.KeyCode == Keys.Down)
                    {
                        if (b_row < b_end_row) b_row += 1;
                    }
                    else
                    {
                        if (b_row > 0) b_row -= 1;
                    }
                    // For pt_tt this handler does not move the cursor on Up/Down; in every other
                    // column it activates the target cell and enters edit mode so typing can
                    // continue.
                    if (b_key != "pt_tt")
                    {
                        gr_lke.Rows[b_row].Cells[b_key].Activate();
                        gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                    }
                }
                // Left/Right are routed through next_cell/prev_cell with b_so_cot rather than left
                // to the grid's default caret movement inside the cell.
                if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
                {
                    if (e.KeyCode == Keys.Right)
                    {
                        next_cell((UltraGrid)gr_lke, b_so_cot);
                    }
                    else
                    {
                        prev_cell((UltraGrid)gr_lke, b_so_cot);
                    }
                }
                // This second F1 switch opens the customer and province lookups again without
                // setting Owner, after the earlier blocks have already shown them with this form
                // as owner.
                if (e.KeyCode == Keys.F1)
                {
                    switch (b_key)
                    {
                        case "ma_kh":
                            Forms.DM.BP_MA_CN_KH c_form = (Forms.DM.BP_MA_CN_KH)Cthuvien.form2.Ff_MO("BP_MA_CN_KH");
                            if (c_form == null) c_form = new Forms.DM.BP_MA_CN_KH();
                            c_form.Show();
                            c_form.Activate();
                            break;
                        case "tinh":
                            Forms.DM.BP_ma_tinh cx_form = (Forms.DM.BP_ma_tinh)Cthuvien.form2.Ff_MO("BP_ma_tinh");
                            if (cx_form == null) cx_form = new Forms.DM.BP_ma_tinh();
                            cx_form.Show();
                            cx_form.Activate();
                            break;
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        

        // Udp 6 - Hoi Phu phi nang luc
        private void P_HOI_PPNL()
        {
            // Sends CPN_HOI_PPNL the active row's customer, item type, the tinh cell (passed as
            // loai_hinh), huyen and the sender province from tinh_gui. The parameter order in obj
            // must match what the procedure expects.
            string loai_hinh = gr_lke.ActiveRow.Cells["tinh"].Text;
            string ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
            string huyen = gr_lke.ActiveRow.Cells["huyen"].Text;
            string loai_bp = gr_lke.ActiveRow.Cells["loai_bp"].Text;
            string tinh_gui = this.tinh_gui.Text;
            object[] obj = { ma_kh, loai_bp, loai_hinh, huyen, tinh_gui };
            DataTable dt = new DataTable();
            try
            {
                dt = dbsql.Fdt_LKE(obj, "CPN_HOI_PPNL");
                // b_phu_phi is written only while it is 0, so once a non-zero surcharge is loaded,
                // later calls keep that value until other code resets it. An empty result fails on
                // Rows[0] and the error text is shown.
                if (b_phu_phi == 0)
                {
                    b_phu_phi = double.Parse(dt.Rows[0][0].ToString());
                }

            }catch(Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }
        private string P_HOI_PPNL_DV()
        {
            // Returns "C" only when the first cell of the CPN_HOI_PPNL_DV result for the row's
            // customer is exactly "C". Any other value, an empty result or a database error gives
            // "K", with no message shown.
            string ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
            object[] obj = { ma_kh };
            string kq_hoi = "K";
            DataTable dt = new DataTable();
            try
            {
                dt = dbsql.Fdt_LKE(obj, "CPN_HOI_PPNL_DV");
                if (dt.Rows[0][0].ToString() == "C")
                {
                    kq_hoi = "C";
                }
            }
            catch
            {
                kq_hoi = "K";
            }
            return kq_hoi;
        }

        private string P_HOI_GOM_VAT()
        {
            // Same "C"/"K" convention for VAT grouping from CPN_HOI_GOM_VAT. Here an empty result
            // quietly gives "K" through the row-count check, while a database error is shown in a
            // message box and also gives "K".
            string kq_hoi = "K";
            string ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
            object[] obj = { ma_kh };
            DataTable dt = new DataTable();
            try
            {
                dt = dbsql.Fdt_LKE(obj, "CPN_HOI_GOM_VAT");
                if (dt.Rows.Count > 0)
                {
                    if (dt.Rows[0][0].ToString() == "C")
                        kq_hoi = "C";
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            return kq_hoi;
        }
        
        private void gr_lke_AfterCellActivate(object sender, EventArgs e)
        {
            se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA(); 
            string b_key = gr_lke.ActiveCell.Column.Key;
            string ma_kh = gr_lke.ActiveCell.Row.Cells["ma_kh"].Value.ToString();
            // For units 850 and 851, an empty customer code on the row is filled with b_ma_kh_spx,
            // and the local ma_kh is updated too so that the address and name lookups below use
            // it.
            if((b_nsd.ma_dvi=="850" || b_nsd.ma_dvi=="851") & ma_kh=="")
            {
                gr_lke.ActiveRow.Cells["ma_kh"].Value = (object)b_ma_kh_spx;
                ma_kh = b_ma_kh_spx;
            }

            if (gr_lke.ActiveCell.Row.Cells["so_id_ctu"].ToString() != "")
            {
                gr_lke.ActiveCell.Row.Cells["ch_ct"].Value = "1";
            }
            
            
            
            // The column-specific preparation runs only after Enter has set b_enter; reaching a
            // cell by mouse before any Enter skips it.
            if (b_enter)
            {
                try
                {
                    switch (b_key)
                    {
                        // For province entry, a non-VND currency switches the column to the dr_den
                        // drop-down list. When tn_qt is visible, its "QT" value decides instead,
                        // and overrides the currency check.
                        case "tinh":
                            if (ma_nt.Text != "VND")
                            {
                                gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = dr_den;
                            }
                            else
                            {
                                gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = null;
                            }
                            if (tn_qt.Visible)
                            {
                                if (tn_qt.Text == "QT")
                                {
                                    gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = dr_den;
                                }
                                else
                                {
                                    gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = null;
                                }
                            }
                            break;
                        case "kluong":
                            // For USD, unit 231 uses two decimal places and other units four,
                            // applied to all six money columns. For other currencies this code
                            // leaves the existing formats unchanged.
                            if (ma_nt.Text == "USD")
                            {
                                string format = "###.###.###";
                                if (b_nsd.ma_dvi == "231") format += ".##"; else format += ".####";
                                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = format;
                                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = format;
                                gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = format;
                                gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = format;
                                gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = format;
                                gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = format;
                            }
                            try
                            {
                                // The mask is reset to the integer pattern first, so repeated
                                // activations do not keep appending decimals. The decimal part
                                // comes from so_tp of the loai_bp row in b_dt_sp; for example
                                // so_tp = 2 gives "nnn,nnn,nnn.nn".
                                gr_lke.DisplayLayout.Bands[0].Columns["kluong"].MaskInput = "nnn,nnn,nnn";
                                int b_d = Cthuvien.bang.Fi_TIM_ROW(b_dt_sp, "ma", gr_lke.ActiveRow.Cells["loai_bp"].Value.ToString());
                                int b_so = int.Parse(b_dt_sp.Rows[b_d]["so_tp"].ToString());
                                string db = "";
                                // Decimals are added only when the found index is above 0 and
                                // so_tp is 1 to 6, so a match in the first row or any other so_tp
                                // keeps the integer mask. If the lookup or parse throws, the catch
                                // also leaves the integer mask.
                                if (b_d > 0)
                                {
                                    if (b_so == 1) db = ".n";
                                    if (b_so == 2) db = ".nn";
                                    if (b_so == 3) db = ".nnn";
                                    if (b_so == 4) db = ".nnnn";
                                    if (b_so == 5) db = ".nnnnn";
                                    if (b_so == 6) db = ".nnnnnn";
                                }
                                int row = Cthuvien.bang.Fi_TIM_ROW(b_dt_sp, "ma", gr_lke.ActiveRow.Cells["loai_bp"].Value.ToString());

                                gr_lke.DisplayLayout.Bands[0].Columns["kluong"].MaskInput += db;
                            }
                            catch { }
                            break;
                        case "dchi":
                            // The column captions are appended to ten_huyen each time this case
                            // runs, so the label text grows with every activation of dchi.
                            ten_huyen.Text += "       Tên người nhận***Điện thoại nhận***Địa chỉ nhận";
                            try
                            {
                                if (b_nsd.ma_dvi == "631")
                                {

                                }
                                else
                                {
                                    // Both cached lists are cleared, then the address list is
                                    // reloaded for the current customer from CPN_DCHI_KH_LKE and
                                    // bound to dr_dchi_ct. Unit 631 loads nothing here.
                                    b_dt_dchi = null; b_dt_ten_nhan = null;
                                    b_dt_dchi = Cthuvien.dbsql.Fdt_LKE(ma_kh, "CPN_DCHI_KH_LKE");
                                    dr_dchi_ct.DataSource = b_dt_dchi;
                                }
                            }
                            catch (Exception wex)
                            {
                                MessageBox.Show(wex.Message);
                            }
                            break;
                        case "ten_kh":
                            try
                            {
                                if (b_nsd.ma_dvi == "631")
                                {
                                }
                                else
                                {
                                    // Reloads the stored recipient names for the row's customer
                                    // into dr_ten_nhan, except for unit 631, which skips the load.
                                    b_dt_ten_nhan = null;
                                    b_dt_ten_nhan = Cthuvien.dbsql.Fdt_LKE(ma_kh, "CPN_TEN_NHAN_LKE");
                                    dr_ten_nhan.DataSource = b_dt_ten_nhan;
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message);
                            }
                            break;
                        case "vung_sau":
                            ktra_bs((UltraGrid)gr_lke, "vung_sau");
                            break;
                        case "cuoc_chinh":
                            // The main charge is calculated only when the cell is empty or "0", so
                            // an amount typed by the user is not overwritten on re-entry.
                            if (gr_lke.ActiveRow.Cells["cuoc_chinh"].Value.ToString() == "" || gr_lke.ActiveRow.Cells["cuoc_chinh"].Value.ToString() == "0")
                            {
                                cuoc_chinh1();
                            }
                            break;
                        case "cuoc_bs":
                            break;
                        case "tong_cuoc":
                            tong_cuoc1();
                            break;
                        case "ghi_chu":
                            // When the dthu checkbox is ticked, reaching ghi_chu does not
                            // recompute the total.
                            if (!dthu.Checked)
                            {
                                tong_cuoc1();
                            }
                            break;
                        case "loai_bp":
                            ktra_lbp((UltraGrid)gr_lke, "loai_bp");
                            break;
                        case "so_hieu":
                            // Keeps the shipment number the cell held at activation in
                            // b_so_hieu_cu, before any edit to it.
                            b_so_hieu_cu = gr_lke.ActiveRow.Cells["so_hieu"].Value.ToString();
                            break;
                    }
                }
                catch
                {                   
                }
            }            
        }
    }
}
