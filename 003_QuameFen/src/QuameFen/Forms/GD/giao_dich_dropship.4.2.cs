/*
 * Handles editing of the waybill grid gr_lke on the dropship transaction form, covering keyboard
 * navigation, F1 lookup windows and the calculation of shipping charges. gr_lke_KeyDown runs on
 * every key in the grid. Enter sets the shared b_enter flag and runs a check routine or moves to
 * the next cell. gr_lke_AfterCellActivate reads b_enter and, only when it is set, prepares the
 * newly active cell: it chooses value lists, input masks or dropdown data, or recomputes charges.
 * cuoc_chinh1 (active row) and cuoc_chinh_dong (a given row index) price a row through
 * P_CUOC_CHINH, write the results into its charge cells and then total the row.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinMaskedEdit;
using Cthuvien;
using ComboBox = System.Windows.Forms.ComboBox;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Shared;
using Infragistics.Win.Misc;
using transporter.Forms.GD;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_dropship : fnhap
    {
        /// <summary>
        /// Central key handler for the grid. Several independent if blocks test the same key, so
        /// one keystroke can run more than one of them. Any exception raised inside is shown in a
        /// message box and does not propagate.
        /// </summary>
        private void gr_lke_KeyDown(object sender, KeyEventArgs e)
        {
            // Tab is left entirely to the grid's own handling.
            if (e.KeyCode != Keys.Tab)
            {
                se.se_nsd b_nsd = se.Fse_KTRA();
                try
                {
                    // Reading the column key throws when no cell is active. The empty catch leaves
                    // b_cot as "", so none of the column-specific branches match.
                    string b_cot = "";
                    try
                    {
                        b_cot = gr_lke.ActiveCell.Column.Key;
                    }
                    catch
                    {
                    }
                    // F1 on the surcharge-area column opens frm_dvgt, built from the active row's
                    // customer, number, weight, main charge, province and district, together with
                    // the form's rate table, date and sending province.
                    if (e.KeyCode == Keys.F1 && b_cot == "vung_sau")
                    {
                        string b_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text.Trim();
                        string b_sh = gr_lke.ActiveRow.Cells["so_hieu"].Text.Trim();
                        // The active row's number is stored in the form field b_act_so_hieu before
                        // the popup opens.
                        b_act_so_hieu = b_sh;
                        string b_bcuoc = ma_bcuoc.SelectedValue.ToString();
                        // The entry date text is converted to a number with chuyen.CNG_SO before
                        // it is passed on as a string.
                        string b_ngay = chuyen.CNG_SO(ngay_nh.Text).ToString();
                        string b_kl = gr_lke.ActiveRow.Cells["kluong"].Text.Trim();
                        string b_cchinh = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Trim();
                        string b_ma_dvi = b_nsd.ma_dvi;
                        string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text.Trim();
                        string b_huyen = gr_lke.ActiveRow.Cells["huyen"].Text.Trim();
                        string b_gui = tinh_gui.Text;
                        frm_dvgt b_frm_dvgt = (frm_dvgt)form2.Ff_MO("frm_dvgt");
                        // form2.Ff_MO returns an already open instance, and only when it returns
                        // null is a new form built with the row values. A reused instance is shown
                        // as it is, without these arguments.
                        if (b_frm_dvgt == null) b_frm_dvgt = new frm_dvgt(b_sh, b_kh, b_bcuoc, b_kl, b_ma_dvi, b_tinh, b_huyen, b_cchinh, b_ma_vung, b_ngay, b_ma_dv, b_gui);
                        // Setting Owner ties the popup to this form.
                        b_frm_dvgt.Owner = this;
                        b_frm_dvgt.Show();
                        b_frm_dvgt.Activate();
                    }
                    // F1 on the customer column opens the customer lookup form, or brings up the
                    // open one, with this form as owner.
                    if (e.KeyCode == Keys.F1 && b_cot == "ma_kh")
                    {
                        BP_MA_CN_KH b_frm_kh = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
                        if (b_frm_kh == null) b_frm_kh = new BP_MA_CN_KH();
                        b_frm_kh.Owner = this;
                        b_frm_kh.Show();
                        b_frm_kh.Activate();
                    }
                    if (e.KeyCode == Keys.F1 && b_cot == "ma_kh")
                    {
                        BP_MA_CN_KH b_frm_kh2 = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
                        if (b_frm_kh2 == null) b_frm_kh2 = new BP_MA_CN_KH();
                        b_frm_kh2.Owner = this;
                        b_frm_kh2.Show();
                        b_frm_kh2.Activate();
                    }
                    // F1 on the province column opens the province lookup form, reusing an open
                    // instance when there is one.
                    if (e.KeyCode == Keys.F1 && b_cot == "tinh")
                    {
                        BP_ma_tinh b_frm_tinh = (BP_ma_tinh)form2.Ff_MO("BP_ma_tinh");
                        if (b_frm_tinh == null) b_frm_tinh = new BP_ma_tinh();
                        b_frm_tinh.Owner = this;
                        b_frm_tinh.Show();
                        b_frm_tinh.Activate();
                    }
                    // F1 on the weight column opens frm_sk for the row's so_id.
                    if (e.KeyCode == Keys.F1 && b_cot == "kluong")
                    {
                        string b_so_id = gr_lke.ActiveRow.Cells["so_id"].Text.Trim();
                        frm_sk b_frm_sk = (frm_sk)form2.Ff_MO("frm_sk");
                        if (b_frm_sk == null) b_frm_sk = new frm_sk(b_so_id);
                        b_frm_sk.Owner = this;
                        b_frm_sk.Show();
                        b_frm_sk.Activate();
                    }
                    // Enter sets b_enter, which gr_lke_AfterCellActivate requires before it does
                    // any per-column work. It then validates the current column or simply
                    // advances.
                    if (e.KeyCode == Keys.Return)
                    {
                        b_enter = true;
                        switch (b_cot)
                        {
                            case "bill_dtac":
                                // In the bill_dtac column, Enter checks with ktra_bill_dtac and
                                // passes "loai_bp" as the column argument.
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
                                // next_cell receives b_so_cot, the form's column count or column
                                // setting, to decide where to move.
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
                            default:
                                // Any column not listed above advances with next_cell, except
                                // ng_phat, which calls xuong_dong instead.
                                if (b_cot == "ng_phat")
                                {
                                    xuong_dong(gr_lke);
                                }
                                else next_cell(gr_lke, b_so_cot);
                                break;
                        }
                    }
                    // Moves to the same column in the row above or below, clamped to the grid. For
                    // example, with 5 rows, Down on index 4 stays at 4 and Up on index 0 stays at
                    // 0.
                    if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
                    {
                        int b_dong = gr_lke.ActiveRow.Index;
                        int b_dong_cuoi = gr_lke.Rows.Count - 1;
                        if (e.KeyCode == Keys.Down)
                        {
                            if (b_dong < b_dong_cuoi) b_dong++;
                        }
                        else
                        {
                            if (b_dong > 0) b_dong--;
                        }
                        // On the pt_tt column the row index is computed but no cell is activated
                        // from here.
                        if (b_cot != "pt_tt")
                        {
                            gr_lke.Rows[b_dong].Cells[b_cot].Activate();
                            // After the move the cell is put straight into edit mode, so typing
                            // continues without a click.
                            gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                        }
                    }
                    // Right and Left step through columns with next_cell and prev_cell instead of
                    // the grid's default arrow behaviour.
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
                    // A further F1 block for ma_kh and tinh opens the same lookups without setting
                    // Owner.
                    if (e.KeyCode == Keys.F1)
                    {
                        if (b_cot == "ma_kh")
                        {
                            BP_MA_CN_KH b_frm_kh3 = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
                            if (b_frm_kh3 == null) b_frm_kh3 = new BP_MA_CN_KH();
                            b_frm_kh3.Show();
                            b_frm_kh3.Activate();
                        }
                        else if (b_cot == "tinh")
                        {
                            BP_ma_tinh b_frm_tinh2 = (BP_ma_tinh)form2.Ff_MO("BP_ma_tinh");
                            if (b_frm_tinh2 == null) b_frm_tinh2 = new BP_ma_tinh();
                            b_frm_tinh2.Show();
                            b_frm_tinh2.Activate();
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Every failure in the handler, including a missing active row, ends here as a
                    // message box.
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Runs whenever a grid cell becomes active. The customer default and the ch_ct flag are
        /// applied on every activation, while the per-column preparation below runs only after
        /// Enter has set b_enter.
        /// </summary>
        private void gr_lke_AfterCellActivate(object sender, EventArgs e)
        {
            se.se_nsd b_nsd = se.Fse_KTRA();
            string b_cot = gr_lke.ActiveCell.Column.Key;
            string b_kh = gr_lke.ActiveCell.Row.Cells["ma_kh"].Value.ToString();
            // For unit 210 an empty customer code is filled with b_ma_kh_spx, and the local b_kh
            // is updated so later lookups use it.
            if (b_nsd.ma_dvi == "210" & b_kh == "")
            {
                gr_lke.ActiveRow.Cells["ma_kh"].Value = b_ma_kh_spx;
                b_kh = b_ma_kh_spx;
            }
            // A row that already has a voucher id (so_id_ctu) gets ch_ct set to "1".
            if (gr_lke.ActiveCell.Row.Cells["so_id_ctu"].Text != "")
            {
                gr_lke.ActiveCell.Row.Cells["ch_ct"].Value = "1";
            }
            if (b_enter)
            {
                try
                {
                    // Exceptions from the preparation steps are swallowed by the empty catch at
                    // the end, so a failed step leaves the cell as it was.
                    switch (b_cot)
                    {
                        case "tinh":
                            // The province column gets the dr_den dropdown for non-VND currency
                            // and free entry for VND. When tn_qt is visible, its text overrides
                            // this: "QT" selects dr_den and any other text clears the list. For
                            // example, USD with tn_qt visible and empty ends with no list.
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
                            // For USD, one format string is built and applied to all six money
                            // columns. Unit 231 gets a different suffix from the other units.
                            if (ma_nt.Text == "USD")
                            {
                                string b_format = ".####";
                                if (b_nsd.ma_dvi == "231") b_format += ".##"; else b_format += ".####";
                                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = b_format;
                                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = b_format;
                                gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = b_format;
                                gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = b_format;
                                gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = b_format;
                                gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = b_format;
                            }
                            try
                            {
                                // The mask is reset to the integer part first, so the decimal part
                                // appended below never stacks on a previous one.
                                gr_lke.DisplayLayout.Bands[0].Columns["kluong"].MaskInput = "nnn,nnn,nnn";
                                // The decimal places come from so_tp in the b_dt_sp row whose ma
                                // matches the row's loai_bp. For example, so_tp 2 at row index 3
                                // gives "nnn,nnn,nnn.nn". A match at index 0, an so_tp outside 1
                                // to 6, or a failed lookup (caught below) leaves only the integer
                                // mask.
                                int b_hang = bang.Fi_TIM_ROW(b_dt_sp, "ma", gr_lke.ActiveRow.Cells["loai_bp"].Value.ToString());
                                int b_so_tp = int.Parse(b_dt_sp.Rows[b_hang]["so_tp"].ToString());
                                string b_mask = "";
                                if (b_hang > 0)
                                {
                                    if (b_so_tp == 1) b_mask = ".n";
                                    if (b_so_tp == 2) b_mask = ".nn";
                                    if (b_so_tp == 3) b_mask = ".nnn";
                                    if (b_so_tp == 4) b_mask = ".nnnn";
                                    if (b_so_tp == 5) b_mask = ".nnnnn";
                                    if (b_so_tp == 6) b_mask = ".nnnnnn";
                                }
                                gr_lke.DisplayLayout.Bands[0].Columns["kluong"].MaskInput += b_mask;
                            }
                            catch
                            {
                            }
                            break;
                        case "dchi":
                            // The caption hint is appended to ten_huyen each time the address
                            // column is entered after Enter.
                            ten_huyen.Text += "       Tên người nhận***Điện thoại nhận***Địa chỉ nhận";
                            try
                            {
                                // Except for unit 631, the customer's stored addresses are loaded
                                // into the dr_dchi_ct dropdown. The cached recipient-name table is
                                // cleared as well.
                                if (b_nsd.ma_dvi != "631")
                                {
                                    b_dt_dchi = null;
                                    b_dt_ten_nhan = null;
                                    b_dt_dchi = dbsql.Fdt_LKE(b_kh, "CPN_DCHI_KH_LKE");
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
                                // Except for unit 631, recipient names saved for the customer are
                                // loaded into dr_ten_nhan.
                                if (b_nsd.ma_dvi != "631")
                                {
                                    b_dt_ten_nhan = null;
                                    b_dt_ten_nhan = dbsql.Fdt_LKE(b_kh, "CPN_TEN_NHAN_LKE");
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
                            // The main charge is recomputed only when the cell is empty or "0", so
                            // a nonzero value typed earlier is kept.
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
                            // Leaving through the note column retotals the row only when the dthu
                            // checkbox is unchecked.
                            if (!dthu.Checked)
                            {
                                tong_cuoc1();
                            }
                            break;
                        case "loai_bp":
                            ktra_lbp(gr_lke, "loai_bp");
                            break;
                        case "so_hieu":
                            // The value held when the cell is entered is saved in b_so_hieu_cu for
                            // later comparison.
                            b_so_hieu_cu = gr_lke.ActiveRow.Cells["so_hieu"].Value.ToString();
                            break;
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Sends the active row's customer, product type, province and district, together with the
        /// tu_dvi text, to CPN_HOI_PPNL. Errors are shown and not rethrown.
        /// </summary>
        private void P_HOI_PPNL()
        {
            string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
            string b_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
            string b_huyen = gr_lke.ActiveRow.Cells["huyen"].Text;
            string b_loai_bp = gr_lke.ActiveRow.Cells["loai_bp"].Text;
            string b_tu_dvi = tu_dvi.Text;
            object[] b_thamso = new object[] { b_kh, b_loai_bp, b_tinh, b_huyen, b_tu_dvi };
            DataTable b_dt = new DataTable();
            try
            {
                b_dt = dbsql.Fdt_LKE(b_thamso, "CPN_HOI_PPNL");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Prices the active row. The weight, destination and rate table are sent to P_CUOC_CHINH,
        /// the result columns are copied into the row's charge cells and the surcharge field, and
        /// the row is totalled with tong_cuoc1 only when all of that succeeds.
        /// </summary>
        private void cuoc_chinh1()
        {
            string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
            string b_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
            // sets is parsed outside any try, so a non-numeric value throws out of this method to
            // its caller.
            int b_sets = int.Parse(gr_lke.ActiveRow.Cells["sets"].Text);
            // Mask placeholders and thousands separators are removed, so "1,250__" becomes "1250".
            string b_kl = gr_lke.ActiveRow.Cells["kluong"].Text.Replace("_", "").Replace(",", "").Trim();
            se.se_nsd b_nsd = se.Fse_KTRA();
            int b_qte;
            // The international flag is 1 for USD or when tn_qt reads "QT", and 0 otherwise.
            if (ma_nt.Text == "USD") b_qte = 1; else b_qte = 0;
            if (tn_qt.Text == "QT") b_qte = 1;
            string b_loai_bp = gr_lke.ActiveRow.Cells["loai_bp"].Text;
            int b_huyen = 0;
            try
            {
                // A district that chuyen.OBJ_I cannot convert stops pricing with a message before
                // any cell is changed.
                b_huyen = chuyen.OBJ_I(gr_lke.ActiveRow.Cells["huyen"].Text.Trim());
            }
            catch
            {
                MessageBox.Show("Lỗi: huyện không hợp lệ");
                return;
            }
            string b_bcuoc = "";
            // The row's own rate table is used only when it is set (not "" or "0"), the khai_thac
            // permission is "C" and b_so_id_ctu is "0". In every other case an empty rate table is
            // sent.
            if (gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString() != "0" & gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString() != "")
            {
                if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                {
                    b_bcuoc = gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString();
                }
            }
            // The main charge is zeroed before the query, so a failed query leaves the cell at 0.
            gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = 0;
            string b_gui = tinh_gui.Text;
            int b_ngay = chuyen.CNG_SO(ngay_nh.Text);
            try
            {
                string b_kl_qd = gr_lke.ActiveRow.Cells["kluong_qd"].Text.Replace("_", "").Replace(",", "").Trim();
                // Converted weight replaces actual weight when it is larger, compared as integers.
                // For example, actual "1200" and converted "1500" price at 1500. A decimal weight
                // makes int.Parse throw, and the actual weight is kept.
                if (b_kl_qd != "")
                {
                    try
                    {
                        if (int.Parse(b_kl_qd) > int.Parse(b_kl))
                        {
                            b_kl = b_kl_qd;
                        }
                    }
                    catch
                    {
                    }
                }
                // P_CUOC_CHINH returns an empty table on failure. Rows[0] then throws, the catch
                // below shows a message, and tong_cuoc1 is skipped.
                DataTable b_dt = P_CUOC_CHINH(1, b_kh, b_bcuoc, b_loai_bp, b_kl, b_tinh, b_huyen, b_qte, b_gui, b_ngay, b_sets);
                // Only the first row sets the form currency from the result, falling back to "USD"
                // when it is blank.
                if (gr_lke.ActiveRow.Index == 0)
                {
                    ma_nt.Text = b_dt.Rows[0]["ma_nt"].ToString();
                    if (ma_nt.Text == "") ma_nt.Text = "USD";
                }
                // A USD result reformats the six money columns, using ".###" as the base, as the
                // weight branch of gr_lke_AfterCellActivate does.
                if (b_dt.Rows[0]["ma_nt"].ToString() == "USD")
                {
                    string b_format = ".###";
                    if (b_nsd.ma_dvi == "231") b_format += ".##"; else b_format += ".####";
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = b_format;
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = b_format;
                    gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = b_format;
                    gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = b_format;
                    gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = b_format;
                    gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = b_format;
                }
                // Here result column 1 fills both cuoc_chinh and cuoc_phat, column 4 gives cuoc_hx
                // and column 2 becomes the form-level b_phu_phi used by totalling.
                gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = b_dt.Rows[0][1].ToString();
                gr_lke.ActiveRow.Cells["bang_cuoc"].Value = b_bcuoc;
                gr_lke.ActiveRow.Cells["cuoc_phat"].Value = b_dt.Rows[0][1].ToString();
                gr_lke.ActiveRow.Cells["cuoc_hx"].Value = b_dt.Rows[0][4].ToString();
                b_phu_phi = chuyen.OBJ_N(b_dt.Rows[0][2].ToString());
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
            tong_cuoc1();
        }

        /// <summary>
        /// Prices the row at index b_dong in the same way as cuoc_chinh1, for a row that need not
        /// be active, and totals it with tong_cuoc_dong. Unlike cuoc_chinh1 it does not change the
        /// form currency or the column formats.
        /// </summary>
        private void cuoc_chinh_dong(int b_dong)
        {
            string b_tinh = gr_lke.Rows[b_dong].Cells["tinh"].Text;
            string b_kh = gr_lke.Rows[b_dong].Cells["ma_kh"].Text;
            string b_kl = gr_lke.Rows[b_dong].Cells["kluong"].Text.Replace("_", "").Replace(",", "").Trim();
            int b_sets = int.Parse(gr_lke.Rows[b_dong].Cells["sets"].Text);
            int b_qte;
            // The international flag here depends only on the currency being USD. tn_qt is not
            // consulted.
            if (ma_nt.Text == "USD") b_qte = 1; else b_qte = 0;
            string b_loai_bp = gr_lke.Rows[b_dong].Cells["loai_bp"].Text;
            int b_huyen = 0;
            try
            {
                b_huyen = chuyen.OBJ_I(gr_lke.Rows[b_dong].Cells["huyen"].Text.Trim());
            }
            catch
            {
                MessageBox.Show("Lỗi: huyện không hợp lệ");
                return;
            }
            string b_bcuoc = "";
            // With chk_dtac checked, the rate table comes from the ma_bcuoc combo, or "0" if
            // reading it throws. Otherwise it comes from the row.
            if (chk_dtac.Checked)
            {
                try
                {
                    b_bcuoc = ma_bcuoc.SelectedValue.ToString();
                }
                catch
                {
                    b_bcuoc = "0";
                }
            }
            else
            {
                b_bcuoc = gr_lke.Rows[b_dong].Cells["bang_cuoc"].Value.ToString();
            }
            try
            {
                // When the khai_thac permission is "C", the rate table is cleared whatever was
                // chosen above.
                if (lenh.FQL_KTRA("khai_thac") == "C")
                {
                    b_bcuoc = "";
                }
            }
            catch
            {
            }
            gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Value = 0;
            string b_gui = tinh_gui.Text;
            int b_ngay = chuyen.CNG_SO(ngay_nh.Text);
            se.se_nsd b_nsd = se.Fse_KTRA();
            try
            {
                DataTable b_dt = P_CUOC_CHINH(1, b_kh, b_bcuoc, b_loai_bp, b_kl, b_tinh, b_huyen, b_qte, b_gui, b_ngay, b_sets);
                // b_bo_qua lifts the zero-charge check for unit 250 with customers TTHY, TTCM,
                // TTHCM, TTBG or TTBN, and for units 520, 740, 741, 641 and 320.
                bool b_bo_qua = (b_nsd.ma_dvi == "250" && (b_kh == "TTHY" || b_kh == "TTCM" || b_kh == "TTHCM" || b_kh == "TTBG" || b_kh == "TTBN"))
                    || b_nsd.ma_dvi == "520" || b_nsd.ma_dvi == "740" || b_nsd.ma_dvi == "741" || b_nsd.ma_dvi == "641" || b_nsd.ma_dvi == "320";
                // For every other unit, a zero in result column 0 shows an error and returns,
                // leaving the cell at the 0 written above.
                if (!b_bo_qua && b_dt.Rows[0][0].ToString() == "0")
                {
                    MessageBox.Show("Lỗi: chưa khai cước");
                    return;
                }
                // In this method cuoc_chinh takes result column 0, while cuoc_phat takes column 1,
                // cuoc_hx column 4 and b_phu_phi column 2.
                gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Value = b_dt.Rows[0][0].ToString();
                gr_lke.Rows[b_dong].Cells["bang_cuoc"].Value = b_bcuoc;
                gr_lke.Rows[b_dong].Cells["cuoc_phat"].Value = b_dt.Rows[0][1].ToString();
                gr_lke.Rows[b_dong].Cells["cuoc_hx"].Value = b_dt.Rows[0][4].ToString();
                b_phu_phi = chuyen.OBJ_N(b_dt.Rows[0][2].ToString());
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
            tong_cuoc_dong(b_dong);
        }

        /// <summary>
        /// Sends the eleven pricing arguments, in this order, to CPN_GTRI_CUOC_CHINH_510.
        /// </summary>
        private DataTable P_CUOC_CHINH(int b_kieu, string b_ma_kh, string b_ma_dtac, string b_loai_bp, string b_kl, string b_tinh, int b_huyen, int b_qte, string b_gui_tu, int b_ngay_ht, int b_sets)
        {
            object[] b_thamso = new object[] { b_kieu, b_ma_kh, b_ma_dtac, b_loai_bp, b_kl, b_tinh, b_huyen, b_qte, b_gui_tu, b_ngay_ht, b_sets };
            DataTable b_dt = new DataTable();
            try
            {
                b_dt = dbsql.Fdt_LKE(b_thamso, "CPN_GTRI_CUOC_CHINH_510");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            // After an error has been shown, the returned table has no rows, so callers that read
            // Rows[0] throw and fall into their own catch.
            return b_dt;
        }

        /// <summary>
        /// Looks up the charge for service b_dv. A blank service returns an empty table without any
        /// query.
        /// </summary>
        private DataTable P_CUOC_DV(int b_kieu, string b_ma_kh, string b_ma_dtac, string b_dv, string b_kl, string b_tinh, int b_huyen, int b_qte, string b_kgia, string b_cchinh, string b_noi_gui, int b_ngay_ht)
        {
            // Kind 2 is sent in the first position, and this argument list omits the date.
            object[] b_thamso = new object[] { 2, b_ma_kh, b_ma_dtac, b_dv, b_kl, b_tinh, b_huyen, b_qte, b_kgia, b_cchinh, b_noi_gui };
            DataTable b_dt = new DataTable();
            se.se_nsd b_nsd = se.Fse_KTRA();
            try
            {
                if (b_dv.Trim() != "")
                {
                    object[] b_thamso_ls = new object[] { 2, b_ma_kh, b_ma_dtac, b_dv, b_kl, b_tinh, b_huyen, b_qte, b_kgia, b_cchinh, b_noi_gui, b_ngay_ht };
                    // Unit 520 uses CPN_GTRI_CUOC_DV_LS with the date added as a twelfth argument.
                    // Other units use CPN_GTRI_CUOC_DV_1 without it.
                    if (b_nsd.ma_dvi == "520")
                    {
                        b_dt = dbsql.Fdt_LKE(b_thamso_ls, "CPN_GTRI_CUOC_DV_LS");
                    }
                    else b_dt = dbsql.Fdt_LKE(b_thamso, "CPN_GTRI_CUOC_DV_1");
                }
            }
            catch (Exception ex)
            {
                // On failure the method returns a one-row table whose single column "loi" holds
                // the error message, instead of showing it, so callers can detect the error from
                // the column.
                b_dt.Columns.Add("loi");
                b_dt.Rows.Add(new object[0]);
                b_dt.Rows[0][0] = ex.Message;
            }
            return b_dt;
        }
    }
}
