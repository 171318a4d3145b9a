/*
 * Handles keys and cell activation in the gr_lke grid, and prices a grid row through stored
 * procedures. gr_lke_KeyDown sends F1 to lookup or child forms, Enter to a check method for each
 * column, and arrow keys to cell moves. gr_lke_AfterCellActivate does its work for each column
 * only while b_enter is true, and an Enter press sets it. cuoc_chinh1 and cuoc_chinh_dong read a
 * row's cells and call P_CUOC_CHINH. They write the returned charges back into the row, store
 * b_phu_phi, then hand off to tong_cuoc1 or tong_cuoc_dong. Form fields such as b_enter,
 * b_phu_phi, b_ma_kh_spx and the bound lookup tables carry state between these handlers.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using transporter.Forms.GD;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_dropship : fnhap
    {
        /// <summary>
        /// Tab returns at once and is left to the grid. Every other key is matched against a chain
        /// of separate if statements, not else-if, so one key press can run more than one block.
        /// Any exception raised in them is shown in a message box by the outer catch.
        /// </summary>
        private void gr_lke_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab) return;
            // Reads the session user record; its ma_dvi goes to the frm_dvgt child form below.
            se.se_nsd nsd = se.Fse_KTRA();
            try
            {
                string col = "";
                // ActiveCell is null when no cell is active; the empty catch then leaves col as
                // "", so no branch keyed on a column name fires.
                try { col = (string)gr_lke.ActiveCell.Column.Key; }
                catch { }
                if (e.KeyCode == Keys.F2 & col == "vung_sau")
                {
                    string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text.Trim();
                }
                // F1 in vung_sau opens frm_dvgt with the row's cells, the selected ma_bcuoc value,
                // the entry date as a number, and the tinh_gui text.
                if (e.KeyCode == Keys.F1 & col == "vung_sau")
                {
                    string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text.Trim();
                    string b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text.Trim();
                    b_act_so_hieu = b_so_hieu;
                    // SelectedValue must be set here; with no selection ToString throws and the
                    // outer catch shows the message.
                    string b_ma_dtac = ma_bcuoc.SelectedValue.ToString();
                    // CNG_SO turns the ngay_nh text into a number, which is then passed on as a
                    // string.
                    string b_ng_ht = chuyen.CNG_SO(ngay_nh.Text).ToString();
                    string b_kl = gr_lke.ActiveRow.Cells["kluong"].Text.Trim();
                    string b_chinh = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Trim();
                    string b_ma_dvi = nsd.ma_dvi;
                    string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text.Trim();
                    string b_huyen = gr_lke.ActiveRow.Cells["huyen"].Text.Trim();
                    string b_noi_gui = tinh_gui.Text;
                    // Ff_MO is asked for an existing frm_dvgt first, so the row values reach the
                    // form only when it is newly created here; a reused form is just shown and
                    // activated.
                    frm_dvgt frmdvgt = (frm_dvgt)form2.Ff_MO("frm_dvgt");
                    if (frmdvgt == null) frmdvgt = new frm_dvgt(b_so_hieu, b_ma_kh, b_ma_dtac, b_kl, b_ma_dvi, b_tinh, b_huyen, b_chinh, b_ma_vung, b_ng_ht, b_ma_dv, b_noi_gui);
                    // As an owned form, the child stays above this form and is closed along with
                    // it.
                    frmdvgt.Owner = this;
                    frmdvgt.Show();
                    frmdvgt.Activate();
                }
                // F1 in ma_kh opens or reuses the BP_MA_CN_KH lookup, owned by this form.
                if (e.KeyCode == Keys.F1 & (col == "ma_kh"))
                {
                    BP_MA_CN_KH BP_khachhang = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
                    if (BP_khachhang == null) BP_khachhang = new BP_MA_CN_KH();
                    BP_khachhang.Owner = this;
                    BP_khachhang.Show();
                    BP_khachhang.Activate();
                }
                if (e.KeyCode == Keys.F1 & (col == "ma_kh"))
                {
                    BP_MA_CN_KH BP_khachhang = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
                    if (BP_khachhang == null) BP_khachhang = new BP_MA_CN_KH();
                    BP_khachhang.Owner = this;
                    BP_khachhang.Show();
                    BP_khachhang.Activate();
                }
                // F1 in tinh does the same with the BP_ma_tinh lookup.
                if (e.KeyCode == Keys.F1 & (col == "tinh"))
                {
                    BP_ma_tinh BP_ma_tinh = (BP_ma_tinh)form2.Ff_MO("BP_ma_tinh");
                    if (BP_ma_tinh == null) BP_ma_tinh = new BP_ma_tinh();
                    BP_ma_tinh.Owner = this;
                    BP_ma_tinh.Show();
                    BP_ma_tinh.Activate();
                }
                // F1 in kluong opens frm_sk for the row's so_id; as with frm_dvgt, so_id is passed
                // only when the form is new.
                if (e.KeyCode == Keys.F1 & col == "kluong")
                {
                    string b_so_id = gr_lke.ActiveRow.Cells["so_id"].Text.Trim();
                    frm_sk frmSK = (frm_sk)form2.Ff_MO("frm_sk");
                    if (frmSK == null) frmSK = new frm_sk(b_so_id);
                    frmSK.Owner = this;
                    frmSK.Show();
                    frmSK.Activate();
                }
                // Enter sets b_enter, which gr_lke_AfterCellActivate needs before it does any
                // column work. It then runs the column's own check, or moves on with next_cell
                // across b_so_cot columns.
                if (e.KeyCode == Keys.Enter)
                {
                    b_enter = true;
                    switch (col)
                    {
                        case "bill_dtac":
                            ktra_bill_dtac(gr_lke, "loai_bp");
                            break;
                        case "so_hieu":
                            ktra_bp(gr_lke, "so_hieu");
                            break;
                        case "loai_bp":
                            ktra_loai_bp(gr_lke, "loai_bp");
                            break;
                        case "ma_kh":
                            ktra_kh(gr_lke, "ma_kh");
                            break;
                        case "phong":
                            next_cell(gr_lke, b_so_cot);
                            break;
                        case "tinh":
                            ktra_tinh(gr_lke, "tinh");
                            break;
                        case "huyen":
                            next_cell(gr_lke, b_so_cot);
                            break;
                        case "kluong":
                            next_cell(gr_lke, b_so_cot);
                            break;
                        case "so_kien":
                            next_cell(gr_lke, b_so_cot);
                            break;
                        case "vung_sau":
                            next_cell(gr_lke, b_so_cot);
                            break;
                        case "cuoc_chinh":
                            next_cell(gr_lke, b_so_cot);
                            break;
                        case "dthu":
                            next_cell(gr_lke, b_so_cot);
                            break;
                        case "pt_tt":
                            ktra_ttoan(gr_lke, "pt_tt");
                            break;
                        case "ng_nhan":
                            ktra_nv_gn(gr_lke, "ng_nhan");
                            break;
                        case "cod":
                            ktra_cod(gr_lke, "cod");
                            break;
                        // Enter in ng_phat hands off to xuong_dong instead of stepping to the next
                        // cell.
                        case "ng_phat":
                            xuong_dong(gr_lke);
                            break;
                        // Columns with no check of their own, named above or not, step to the next
                        // cell.
                        default:
                            next_cell(gr_lke, b_so_cot);
                            break;
                    }
                }
                // Up and Down keep the column and move one row, clamped at both ends; with 5 rows
                // cuoi is 4, so Down on row 4 stays on row 4 and Up on row 0 stays on row 0.
                if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
                {
                    int b_dong = gr_lke.ActiveRow.Index;
                    int cuoi = (int)gr_lke.Rows.Count - 1;
                    if (e.KeyCode == Keys.Down)
                    {
                        if (b_dong < cuoi) b_dong += 1;
                    }
                    else
                    {
                        if (b_dong > 0) b_dong -= 1;
                    }
                    // In pt_tt the target row is worked out but no cell is activated.
                    if (col != "pt_tt")
                    {
                        gr_lke.Rows[b_dong].Cells[col].Activate();
                        // Puts the newly active cell straight into edit mode, so typing goes into
                        // it.
                        gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                    }
                }
                // Left and Right step across b_so_cot columns with next_cell and prev_cell.
                if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
                {
                    if (e.KeyCode == Keys.Right)
                    {
                        next_cell(gr_lke, b_so_cot);
                    }
                    else
                    {
                        prev_cell(gr_lke, b_so_cot);
                    }
                }
                // This F1 switch runs after the ma_kh and tinh blocks above for the same key,
                // showing the same lookups without setting Owner.
                if (e.KeyCode == Keys.F1)
                {
                    switch (col)
                    {
                        case "ma_kh":
                            BP_MA_CN_KH BP_khachhang = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
                            if (BP_khachhang == null) BP_khachhang = new BP_MA_CN_KH();
                            BP_khachhang.Show();
                            BP_khachhang.Activate();
                            break;
                        case "tinh":
                            BP_ma_tinh BP_ma_tinh = (BP_ma_tinh)form2.Ff_MO("BP_ma_tinh");
                            if (BP_ma_tinh == null) BP_ma_tinh = new BP_ma_tinh();
                            BP_ma_tinh.Show();
                            BP_ma_tinh.Activate();
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// The ma_kh default and the ch_ct mark run on every activation. The work for each column
        /// below runs only while b_enter is true, and its errors are swallowed by an empty catch.
        /// </summary>
        private void gr_lke_AfterCellActivate(System.Object sender, System.EventArgs e)
        {
            se.se_nsd nsd = se.Fse_KTRA();
            // ActiveCell is used without a guard here, so it must be non-null when the event
            // fires.
            string col = (string)gr_lke.ActiveCell.Column.Key;
            // A DBNull value reads as "", which the check below treats as an empty ma_kh.
            string b_ma_kh = gr_lke.ActiveCell.Row.Cells["ma_kh"].Value.ToString();
            // For ma_dvi 210, an empty ma_kh is filled from b_ma_kh_spx. The local copy is updated
            // too, so the address and name lookups below use the filled-in code.
            if (nsd.ma_dvi == "210" & b_ma_kh == "")
            {
                gr_lke.ActiveRow.Cells["ma_kh"].Value = b_ma_kh_spx;
                b_ma_kh = b_ma_kh_spx;
            }

            if (gr_lke.ActiveCell.Row.Cells["so_id_ctu"].ToString() != "")
            {
                gr_lke.ActiveCell.Row.Cells["ch_ct"].Value = "1";
            }
            if (b_enter == true)
            {
                {
                    try
                    {
                        switch (col)
                        {
                            // Entering tinh picks the value list: dr_den when ma_nt is not VND,
                            // none when it is. When tn_qt is visible, its QT setting decides
                            // instead and overrides the currency choice.
                            case "tinh":
                                if ((string)ma_nt.Text != "VND")
                                {
                                    gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = (IValueList)(dr_den);
                                }
                                else
                                {
                                    gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = null;
                                }
                                if (tn_qt.Visible == true)
                                {
                                    if ((string)tn_qt.Text == "QT")
                                    {
                                        gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = (IValueList)(dr_den);
                                    }
                                    else
                                    {
                                        gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = null;
                                    }
                                }
                                break;
                            // Entering kluong with USD sets the money columns to a format string;
                            // ma_dvi 231 gets a different tail from the other units.
                            case "kluong":
                                if (ma_nt.Text == "USD")
                                {
                                    string b_fm = ".####";
                                    if (nsd.ma_dvi == "231")
                                        b_fm = b_fm + ".##";
                                    else
                                        b_fm = b_fm + ".####";
                                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = b_fm;
                                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = b_fm;
                                    gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = b_fm;
                                    gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = b_fm;
                                    gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = b_fm;
                                    gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = b_fm;

                                }
                                try
                                {
                                    // Resets the kluong mask, then appends one n for each decimal
                                    // place given by so_tp in the b_dt_sp row matching loai_bp.
                                    // For example, so_tp 2 gives nnn,nnn,nnn.nn. Values outside 1
                                    // to 6 add nothing, and a lookup or parse failure is caught
                                    // after the reset, leaving the plain mask.
                                    gr_lke.DisplayLayout.Bands[0].Columns["kluong"].MaskInput = "nnn,nnn,nnn";
                                    int b_r = bang.Fi_TIM_ROW(b_dt_sp, "ma", gr_lke.ActiveRow.Cells["loai_bp"].Value.ToString());
                                    int so = int.Parse(b_dt_sp.Rows[b_r]["so_tp"].ToString());
                                    string hien = ""; if (b_r >= 0) { if (so == 1) hien = ".n"; if (so == 2) hien = ".nn"; if (so == 3) hien = ".nnn"; if (so == 4) hien = ".nnnn"; if (so == 5) hien = ".nnnnn"; if (so == 6) hien = ".nnnnnn"; }
                                    gr_lke.DisplayLayout.Bands[0].Columns["kluong"].MaskInput = gr_lke.DisplayLayout.Bands[0].Columns["kluong"].MaskInput + hien;
                                }
                                catch { }
                                break;
                            case "dchi":
                                // Entering dchi appends the column captions to ten_huyen's text,
                                // and each later entry appends them again.
                                ten_huyen.Text = ten_huyen.Text + "       Tên người nhận***Điện thoại nhận***Địa chỉ nhận";
                                try
                                {
                                    if (nsd.ma_dvi == "631")
                                    {
                                    }
                                    else
                                    {
                                        // For every ma_dvi except 631, the customer's saved
                                        // addresses are reloaded from CPN_DCHI_KH_LKE for b_ma_kh
                                        // and bound to dr_dchi_ct. b_dt_ten_nhan is set to null
                                        // here as well.
                                        b_dt_dchi = null;
                                        b_dt_ten_nhan = null;
                                        b_dt_dchi = dbsql.Fdt_LKE(b_ma_kh, "CPN_DCHI_KH_LKE");
                                        dr_dchi_ct.DataSource = b_dt_dchi;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show(ex.Message);
                                }
                                break;
                            case "ten_kh":
                                try
                                {
                                    if (nsd.ma_dvi == "631")
                                    {
                                    }
                                    else
                                    {
                                        b_dt_ten_nhan = null;
                                        // Entering ten_kh reloads the saved recipient names from
                                        // CPN_TEN_NHAN_LKE in the same way and binds them to
                                        // dr_ten_nhan.
                                        b_dt_ten_nhan = dbsql.Fdt_LKE(b_ma_kh, "CPN_TEN_NHAN_LKE");
                                        dr_ten_nhan.DataSource = b_dt_ten_nhan;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show(ex.Message);
                                }
                                break;
                            case "vung_sau":
                                ktra_bs(gr_lke, "vung_sau");
                                break;
                            case "cuoc_chinh":
                                // The main charge is priced only when the cell is empty or 0, so a
                                // figure already keyed in or computed survives entering the cell
                                // again.
                                if (gr_lke.ActiveRow.Cells["cuoc_chinh"].Value.ToString() == "" || gr_lke.ActiveRow.Cells["cuoc_chinh"].Value.ToString() == "0")
                                {
                                    cuoc_chinh1();
                                }
                                break;
                            case "cuoc_bs":
                                if (cuoc_chinh.Checked == false)
                                {
                                }
                                break;
                            case "tong_cuoc":
                                if (cuoc_chinh.Checked == false)
                                {
                                }
                                if (cuoc_bs.Checked == false)
                                {
                                }
                                // Entering tong_cuoc always recomputes the total.
                                tong_cuoc1();
                                break;
                            case "ghi_chu":
                                if (cuoc_chinh.Checked == false)
                                {
                                }
                                if (cuoc_bs.Checked == false)
                                {
                                }
                                // In ghi_chu, the total is recomputed only while the dthu box is
                                // unchecked.
                                if (dthu.Checked == false)
                                {
                                    tong_cuoc1();
                                }

                                break;
                            case "loai_bp":
                                ktra_lbp(gr_lke, "loai_bp");
                                break;
                            case "so_hieu":
                                // Records the so_hieu value present when the cell is entered,
                                // before it is edited.
                                b_so_hieu_cu = (gr_lke.ActiveRow.Cells["so_hieu"].Value).ToString();
                                break;
                        }
                    }

                    catch (Exception)
                    {

                    }

                }
            }
        }
        /// <summary>
        /// Sends the active row's ma_kh, loai_bp, tinh and huyen, plus the tu_dvi text, to
        /// CPN_HOI_PPNL; a failure is shown in a message box.
        /// </summary>
        private void P_HOI_PPNL()
        {
            string tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
            string ma_khach = gr_lke.ActiveRow.Cells["ma_kh"].Text;
            string huyen = gr_lke.ActiveRow.Cells["huyen"].Text;
            string loai_bp = gr_lke.ActiveRow.Cells["loai_bp"].Text;
            string spx_tu_dung= tu_dvi.Text;
            object[] oPro_par = {ma_khach, loai_bp, tinh, huyen, spx_tu_dung};
            DataTable oDT = new DataTable();
            try
            {
                oDT = dbsql.Fdt_LKE(oPro_par, "CPN_HOI_PPNL");
                if (b_phu_phi == 0)
                {
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Prices the active row with kind 1, writes the charge columns back, stores b_phu_phi and
        /// then totals the row with tong_cuoc1. It returns early, without totalling, on a bad huyen
        /// or on any exception.
        /// </summary>
        private void cuoc_chinh1()
        {
            string tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
            string ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
            string bang_cuoc = gr_lke.ActiveRow.Cells["bang_cuoc"].Text;
            // int.Parse throws on an empty or non-numeric sets cell; nothing in this method
            // catches it, so the exception goes to the caller.
            int sets = int.Parse(gr_lke.ActiveRow.Cells["sets"].Text); //so kien
            // Strips mask placeholders and thousands separators, so masked text 1,250__ becomes
            // 1250.
            string kluong = gr_lke.ActiveRow.Cells["kluong"].Text.Replace("_", "").Replace(",", "").Trim();
            se.se_nsd nsd = se.Fse_KTRA();
            // qt is 1 when ma_nt is USD or tn_qt reads QT, and 0 otherwise.
            int qt; if (ma_nt.Text == "USD") { qt = 1; } else { qt = 0; }
            if ((string)tn_qt.Text == "QT")  { qt = 1; }
            string loai_bp = gr_lke.ActiveRow.Cells["loai_bp"].Text;
            int huyen_ng = 0;
            try
            {
                // A huyen that OBJ_I cannot convert stops pricing with a message, before
                // cuoc_chinh is touched.
                huyen_ng = chuyen.OBJ_I(gr_lke.ActiveRow.Cells["huyen"].Text.Trim());
            }
            catch
            {
                MessageBox.Show("Lỗi: huyện không hợp lệ");
                return;
            }
            string ma_bcuoc = "";
            // The row's bang_cuoc is sent only if it is neither 0 nor empty, the khai_thac check
            // returns C and b_so_id_ctu is "0". Otherwise an empty code is sent, and bang_cuoc is
            // set to "" when results are written.
            if (gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString() != "0" & gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString() != "")
            {
                if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu =="0")
                {
                    ma_bcuoc = gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString();
                }
            }
            // Zeroes the charge first, so a failed lookup leaves 0 in the cell rather than the old
            // figure.
            gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = 0;
            string b_noi_gui = tinh_gui.Text;
            int B_ng_ht = chuyen.CNG_SO(ngay_nh.Text);
            try
            {
                // When kluong_qd is larger than kluong, the larger figure is priced: kluong 3 with
                // kluong_qd 5 sends 5. Text that int.Parse rejects keeps the plain kluong.
                string b_kl_qd = gr_lke.ActiveRow.Cells["kluong_qd"].Text.Replace("_", "").Replace(",", "").Trim();
                if (b_kl_qd != "")
                {
                    try
                    {
                        if (int.Parse(b_kl_qd)>int.Parse(kluong))
                        {
                            kluong = b_kl_qd;
                        }
                    }
                    catch { }
                    
                }
                DataTable d_t0 = P_CUOC_CHINH(1, ma_kh, ma_bcuoc, loai_bp, kluong, tinh, huyen_ng, qt, b_noi_gui, B_ng_ht, sets);
                // Only grid row 0 sets the form's ma_nt from the result, and it falls back to USD
                // when the returned ma_nt is empty. A result with no rows throws on Rows[0] and is
                // reported by the catch below.
                if (gr_lke.ActiveRow.Index == 0)
                {
                    ma_nt.Text = d_t0.Rows[0]["ma_nt"].ToString();
                    if (ma_nt.Text == "") ma_nt.Text = "USD";
                }
                int r = 0;
                try { r = gr_lke.ActiveCell.Row.Index; }
                catch { }
                // When the result's currency is USD, the money columns get the format string built
                // here, with a different tail for ma_dvi 231.
                if (d_t0.Rows[0]["ma_nt"].ToString() == "USD")
                {
                    string b_fm = ".###";
                    if (nsd.ma_dvi == "231")
                        b_fm = b_fm + ".##";
                    else
                        b_fm = b_fm + ".####";
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = b_fm;
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = b_fm;
                    gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = b_fm;
                    gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = b_fm;
                    gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = b_fm;
                    gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = b_fm;
                }

                // Column 1 of the first result row fills both cuoc_chinh and cuoc_phat, column 4
                // fills cuoc_hx, and column 2 becomes b_phu_phi.
                gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = d_t0.Rows[0][1].ToString(); // cuoc phat
                gr_lke.ActiveRow.Cells["bang_cuoc"].Value = ma_bcuoc;
                gr_lke.ActiveRow.Cells["cuoc_phat"].Value = d_t0.Rows[0][1].ToString();
                gr_lke.ActiveRow.Cells["cuoc_hx"].Value = d_t0.Rows[0][4].ToString();
                b_phu_phi = chuyen.OBJ_N(d_t0.Rows[0][2].ToString());
            }
            catch (SqlException sqlEx)
            {
                MessageBox.Show("loi: " + sqlEx.Message);
                return;
            }
            catch (Exception sqlEx)
            {
                MessageBox.Show("loi: " + sqlEx.Message);
                return;
            }
            // Reached only when pricing succeeded; the row total is then recomputed from the new
            // charge.
            tong_cuoc1();
        }
        /// <summary>
        /// Prices the grid row at index b_dong rather than the active row, and ends with
        /// tong_cuoc_dong for that row.
        /// </summary>
        private void cuoc_chinh_dong(int b_dong)
        {
            string tinh = gr_lke.Rows[b_dong].Cells["tinh"].Text;
            string ma_kh = gr_lke.Rows[b_dong].Cells["ma_kh"].Text;
            string kluong = gr_lke.Rows[b_dong].Cells["kluong"].Text.Replace("_", "").Replace(",", "").Trim();
            int sets = int.Parse(gr_lke.Rows[b_dong].Cells["sets"].Text); //so kien
            // Here qt depends on ma_nt alone; tn_qt is not consulted.
            int qt; if (ma_nt.Text == "USD") { qt = 1; } else { qt = 0; }
            string loai_bp = gr_lke.Rows[b_dong].Cells["loai_bp"].Text;
            int huyen_ng = 0;
            try
            {
                huyen_ng = chuyen.OBJ_I(gr_lke.Rows[b_dong].Cells["huyen"].Text.Trim());
            }
            catch
            {
                MessageBox.Show("Lỗi: huyện không hợp lệ");
                return;
            }
            string ma_bcuoc = "";
            // With chk_dtac checked, the code comes from the ma_bcuoc combo, or "0" if it has no
            // selection; the local of the same name shadows the combo, hence this.ma_bcuoc.
            // Otherwise the code comes from the row's bang_cuoc.
            if (chk_dtac.Checked == true)
            {
                try { ma_bcuoc = this.ma_bcuoc.SelectedValue.ToString(); }
                catch { ma_bcuoc = "0"; }
            }
            else  {  ma_bcuoc = gr_lke.Rows[b_dong].Cells["bang_cuoc"].Value.ToString();   }
            try
            {
                // When the khai_thac check returns C, the code is cleared whichever source it came
                // from; if the check throws, the code is kept.
                if (lenh.FQL_KTRA("khai_thac") == "C")
                {
                    ma_bcuoc = "";
                }
            }
            catch
            {
            }
            gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Value = 0;
            string b_noi_gui = tinh_gui.Text;
            int B_ng_ht = chuyen.CNG_SO(ngay_nh.Text);
            se.se_nsd nsd = se.Fse_KTRA();
            try
            {
                DataTable d_t0 = P_CUOC_CHINH(1, ma_kh, ma_bcuoc, loai_bp, kluong, tinh, huyen_ng, qt, b_noi_gui, B_ng_ht, sets);

                // A "0" in column 0 stops pricing with a message and leaves cuoc_chinh at 0. This
                // stop is skipped for ma_dvi 250 with the five listed customer codes, and for
                // ma_dvi 520, 740, 741, 641 and 320.
                if (nsd.ma_dvi == "250" && (ma_kh == "TTHY" || ma_kh == "TTCM" || ma_kh == "TTHCM" || ma_kh == "TTBG" || ma_kh == "TTBN")) { }
                else
                {
                    if (nsd.ma_dvi == "520" || nsd.ma_dvi == "740" || nsd.ma_dvi == "741" || nsd.ma_dvi == "641" || nsd.ma_dvi == "320") { }
                    else
                    {
                        if (d_t0.Rows[0][0].ToString() == "0")
                        {
                            MessageBox.Show("Lỗi: chưa khai cước");
                            return;
                        }
                    }
                }
                // Here cuoc_chinh is taken from column 0 and cuoc_phat from column 1; cuoc_hx and
                // b_phu_phi come from columns 4 and 2.
                gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Value = d_t0.Rows[0][0].ToString();
                gr_lke.Rows[b_dong].Cells["bang_cuoc"].Value = ma_bcuoc;
                gr_lke.Rows[b_dong].Cells["cuoc_phat"].Value = d_t0.Rows[0][1].ToString();
                gr_lke.Rows[b_dong].Cells["cuoc_hx"].Value = d_t0.Rows[0][4].ToString();
                b_phu_phi = chuyen.OBJ_N(d_t0.Rows[0][2].ToString());
            }
            catch (SqlException sqlEx)
            {
                MessageBox.Show("loi: " + sqlEx.Message);
                return;
            }
            catch (Exception sqlEx)
            {
                MessageBox.Show("loi: " + sqlEx.Message);
                return;
            }
            tong_cuoc_dong(b_dong);
        }

        /// <summary>
        /// Packs the eleven pricing inputs in a fixed order for CPN_GTRI_CUOC_CHINH_510 and returns
        /// its table. On failure the message is shown and an empty DataTable is returned, so a
        /// caller reading Rows[0] then throws into its own catch.
        /// </summary>
        private DataTable P_CUOC_CHINH(int b_kieu, string b_ma_kh, string b_ma_dtac, string b_loai_bp, string b_kl, string b_tinh, int b_huyen, int b_qte, string b_gui_tu, int b_ngay_ht, int b_sets)
        {
            object[] oPro_par = {b_kieu ,b_ma_kh ,b_ma_dtac ,b_loai_bp,
    b_kl ,b_tinh ,b_huyen ,b_qte ,b_gui_tu , b_ngay_ht,b_sets };
            DataTable oDT = new DataTable();
            try
            {
                oDT = dbsql.Fdt_LKE(oPro_par, "CPN_GTRI_CUOC_CHINH_510");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return oDT;
        }
        /// <summary>
        /// Looks up the charge for the service code b_dv; a blank b_dv returns an empty table
        /// without calling the database. The first parameter sent is the constant 2.
        /// </summary>
        private DataTable P_CUOC_DV(int b_kieu, string b_ma_kh, string b_ma_dtac, string b_dv, string b_kl, string b_tinh, int b_huyen, int b_qte, string b_kgia, string b_cchinh, string b_noi_gui,int b_ngay_ht)
        {
            object[] oPro_par = { 2, b_ma_kh, b_ma_dtac, b_dv, b_kl, b_tinh, b_huyen, b_qte, b_kgia, b_cchinh, b_noi_gui }; 
            DataTable oDT = new DataTable();
            se.se_nsd nsd = se.Fse_KTRA();
            try
            {
                if (b_dv.Trim() != "")
                {
                    object[] oPro_par1 = { 2, b_ma_kh, b_ma_dtac, b_dv, b_kl, b_tinh, b_huyen, b_qte, b_kgia, b_cchinh, b_noi_gui,b_ngay_ht };
                    // ma_dvi 520 uses CPN_GTRI_CUOC_DV_LS, with b_ngay_ht appended as a twelfth
                    // parameter; other units use CPN_GTRI_CUOC_DV_1 with eleven.
                    if (nsd.ma_dvi == "520")
                    {
                        oDT = dbsql.Fdt_LKE(oPro_par1, "CPN_GTRI_CUOC_DV_LS");
                    }
                    else oDT = dbsql.Fdt_LKE(oPro_par, "CPN_GTRI_CUOC_DV_1");
                }
            }
            catch (Exception ex)
            {
                // A failure is reported in the returned table rather than in a message box: one
                // loi column with one row holding the exception text, which lets a caller tell
                // failure apart from an empty result.
                oDT.Columns.Add("loi");
                oDT.Rows.Add();
                oDT.Rows[0][0] = ex.Message;
            }
            return oDT;
        }
    }
}
