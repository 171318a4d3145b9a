/*
 * Handles keyboard-driven entry in the shipment grid gr_lke of the giao_dich_580 form, together
 * with a few related form actions. gr_lke_KeyDown routes Return, arrow and function keys by the
 * key of the active column. It either calls per-column checks such as ktra_nv_gn and ktra_nv_phat,
 * which move on with next_cell when the input passes, or it opens lookup forms.
 * gr_lke_AfterCellActivate reacts when a cell becomes active, but only once a Return press has set
 * b_enter; it then adjusts value lists, input masks and dropdown data sources for that column.
 * P_LKE loads the voucher list for the chosen date into gr_ctu, button5_Click starts a new
 * voucher, and P_HOI_PPNL asks the database for a surcharge. State is shared through form fields
 * such as b_enter, b_so_cot, b_act_so_hieu and b_phu_phi, and through session tables held by se.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using QuameFen.CDiaBan;
using Cthuvien;
using Infragistics.Win;
using Infragistics.Win.Misc;
using GardenixBase.BP_DANH_MUC;
using transporter.Forms.GD;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_580 : fnhap
    {
        /// <summary>
        /// Validates the code typed into column b_cot of the active row, using the payment method
        /// in the pt_tt cell of the same row to decide which table the code must exist in. When the
        /// check passes it calls next_cell to move on. When it fails it shows a message and
        /// returns, so the current cell stays active for correction.
        /// </summary>
        private void ktra_nv_gn(UltraGrid gr, string b_cot)
        {
            // The session user is read first because its ma_dvi selects the unit-specific rule
            // just below.
            se.se_nsd v = se.Fse_KTRA();
            string b_ma = chuyen.OBJ_S(gr.ActiveRow.Cells[b_cot].Text.Trim());

            // For unit "640" only, any code other than "" or "0" must already exist in se.b_dt_cbo
            // before the payment-method checks run. The & operator evaluates all three
            // comparisons, but it gives the same result as && here.
            if (b_ma != "" & b_ma != "0" & v.ma_dvi == "640")
            {
                // Fi_TIM_ROW returns a negative index when no row's ma column equals b_ma. Every
                // lookup in this method treats such a result as an unknown code.
                int r0 = bang.Fi_TIM_ROW(se.b_dt_cbo, "ma", b_ma);
                if (r0 < 0)
                {
                    System.Windows.Forms.MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo");
                    return;
                }
            }

            try
            {
                // Cleared first so that a staff name shown for an earlier row does not stay
                // visible when this check fails or takes another branch.
                ten_huyen.Text = "";

                // Method "T" requires a non-empty staff code that exists in se.b_dt_cbo. The
                // matching ten is then shown in ten_huyen before focus moves on.
                if (gr.ActiveRow.Cells["pt_tt"].Value.ToString() == "T")
                {
                    if (b_ma == "")
                    {
                        System.Windows.Forms.MessageBox.Show("Lỗi: Thanh toán tiền-Nhập mã nhân viên nhận");
                        return;
                    }
                    if (b_ma != "")
                    {
                        int r = bang.Fi_TIM_ROW(se.b_dt_cbo, "ma", b_ma);
                        if (r < 0)
                        {
                            System.Windows.Forms.MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo");
                            return;
                        }
                        else
                        {
                            ten_huyen.Text = se.b_dt_cbo.Rows[r]["ten"].ToString();
                            next_cell(gr_lke, b_so_cot);
                        }
                    }
                }
                else
                {
                    // Method "P" validates a payer code. Any other pt_tt value, handled in the
                    // final else, just moves to the next cell without checking.
                    if (gr.ActiveRow.Cells["pt_tt"].Value.ToString() == "P")
                    {
                        #region 740, 200 luon Cong no
                        // For company types "740" and "200" the payer code is not checked at all.
                        if (b_kieu_cty == "740" || b_kieu_cty == "200")
                        {
                            next_cell(gr_lke, b_so_cot);
                        }
                        #endregion
                        else if (gr_lke.DisplayLayout.Bands[0].Columns["ng_phat"].Hidden)
                        {
                            // When the ng_phat column is hidden, the payer check is also skipped.
                            next_cell(gr_lke, b_so_cot);
                        }
                        else
                        {
                            #region PP tra cham
                            if (b_ma == "")
                            {
                                System.Windows.Forms.MessageBox.Show("Lỗi: NNTT-Nhập đối tượng thanh toán: D-Đơn vị, Đối tác;K-Khách hàng; ");
                                return;
                            }
                            // The first character is a kind prefix and the rest is the code. For
                            // example, "K123" gives cPP "K" and cMA "123", so only "123" is looked
                            // up.
                            string cPP = b_ma.Substring(0, 1);
                            string cMA = b_ma.Substring(1);
                            // Prefix "K" requires cMA to be a customer code in se.b_dt_ma_kh.
                            if (cPP == "K")
                            {
                                int r = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", cMA);
                                if (r < 0)
                                {
                                    System.Windows.Forms.MessageBox.Show("Lỗi:Mã khách hàng chưa khai báo");
                                    return;
                                }
                                next_cell(gr_lke, b_so_cot);
                            }
                            else
                            {
                                // Prefix "D" looks in se.b_dt_dvi first and falls back to
                                // se.b_dt_ma_kh. A code such as "D55" therefore passes if "55" is
                                // in either table, and fails only when both lookups return a
                                // negative index.
                                if (cPP == "D")
                                {
                                    int r1 = bang.Fi_TIM_ROW(se.b_dt_dvi, "ma", cMA);
                                    if (r1 < 0)
                                    {
                                        r1 = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", cMA);
                                        if (r1 < 0)
                                        {
                                            System.Windows.Forms.MessageBox.Show("Lỗi:Chưa khai báo đối tượng thu hộ");
                                            return;
                                        }
                                        else
                                        {
                                            next_cell(gr_lke, b_so_cot);
                                        }
                                    }
                                    else
                                    {
                                        next_cell(gr_lke, b_so_cot);
                                    }
                                }
                                else
                                {
                                    // Any prefix other than "K" or "D" is rejected with the same
                                    // prompt as an empty code.
                                    System.Windows.Forms.MessageBox.Show("Lỗi: NNTT-Nhập đối tượng thanh toán: D-đơn vị, Đối tác;K-Khách hàng");
                                    return;
                                }
                            }
                            #endregion
                        }
                    }
                    else
                    {
                        next_cell(gr_lke, b_so_cot);
                    }
                }
            }
            catch
            {
                // Any exception inside the try block, such as a null pt_tt value, is reported with
                // the unknown-staff-code message rather than the real error.
                System.Windows.Forms.MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo");
            }
            return;
        }

        /// <summary>
        /// Accepts only the exact trimmed values "LP" or "EMS", compared case-sensitively. Any
        /// other value shows a message and keeps the cell active. An accepted value moves focus
        /// with next_cell.
        /// </summary>
        private void ktra_nv_phat(UltraGrid gr, string b_cot)
        {
            se.se_nsd v = se.Fse_KTRA();
            try
            {
                string b_ma = chuyen.OBJ_S(gr.ActiveRow.Cells[b_cot].Text.Trim());
                if (b_ma != "LP" & b_ma != "EMS")
                {
                    System.Windows.Forms.MessageBox.Show("Lỗi:Chọn tuyến phát EMS hoặc LP");
                    return;
                }
               
                next_cell(gr_lke, b_so_cot);
                return;
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("Lỗi:Tuyến phát");
                return;
            }
        }
        /// <summary>
        /// Loads the voucher list for the date in ngay_nh into gr_ctu and colours the rows whose
        /// ma_tke is not "0".
        /// </summary>
        private void P_LKE()
        {
            // b_chuyen_hang is reset to "0" on every reload.
            b_chuyen_hang = "0";

            int ngay1 = 0;
            // Text containing "/" is converted through chuyen.CNG_SO on its first 10 characters.
            // Text without it is taken as ddMMyyyy digits and reordered to a yyyyMMdd number:
            // characters 4–7 become the year, 2–3 the month and 0–1 the day.
            if (ngay_nh.Text.Contains("/"))
            {
                ngay1 = chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10));
            }
            else
            {
                ngay1 = Int32.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2));
            }
            // The date number is passed to CPN_CTU_LKE as a string, and only the first table of
            // the result is bound.
            object[] dt = { ngay1.ToString() };

            DataSet dkq1 = dbsql.Fds_LKE(dt, "CPN_CTU_LKE");
            DataTable dt1 = dkq1.Tables[0];
            gr_ctu.DataSource = dt1;

            // gr_ctu.Rows and DisplayLayout.Rows are both indexed by i, so the colouring relies on
            // the two collections being in the same order. Rows whose ma_tke is not "0" get a cyan
            // background.
            for (int i = 0; i < gr_ctu.Rows.Count; i++)
            {
                if (gr_ctu.Rows[i].Cells["ma_tke"].Value.ToString() != "0")
                { gr_ctu.DisplayLayout.Rows[i].CellAppearance.BackColor = Color.Cyan; }
            }
        }

        /// <summary>
        /// Starts a new voucher by calling ctu_moi, unlocking and clearing ten_ctu for typing, and
        /// selecting the first ma_bcuoc entry.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            ctu_moi();
            ten_ctu.ReadOnly = false;
            ten_ctu.Text = "";
            ten_ctu.Focus();
            ma_bcuoc.SelectedIndex = 0;
            // Reloads the shared session table se.b_dt_dv from BP_MA_TSC_XEM_CTIET with parameter
            // 1 each time a new voucher is started.
            se.b_dt_dv = dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET"); 
        }

        private void gr_lke_KeyDown(object sender, KeyEventArgs e)
        {
            se.se_nsd vs = se.Fse_KTRA();
            try
            {
                // If no cell is active, the lookup throws and is swallowed, leaving cot1 as "".
                // That matches no column case, so only key handling that ignores the column, such
                // as Return's default branch and the arrow keys, can still act.
                string cot1 = "";
                try 
                {
                    cot1 = gr_lke.ActiveCell.Column.Key;
                }
                catch 
                { }
                // F2 on vung_sau, for unit "190" only, passes the customer code through
                // P_HOI_MA_kh.
                if (e.KeyCode == Keys.F2 & cot1 == "vung_sau")
                {
                    string mkh = gr_lke.ActiveRow.Cells["ma_kh"].Text.Trim();
                    if (vs.ma_dvi == "190")
                    {
                        mkh = P_HOI_MA_kh(mkh);
                    }
                }
                // F1 on vung_sau gathers the row's number, customer, weight, main charge, province
                // and district, plus the form's tariff, date and sending province, and opens
                // frm_dvgt with them.
                if (e.KeyCode == Keys.F1 & cot1 == "vung_sau")
                {
                    string mkh = gr_lke.ActiveRow.Cells["ma_kh"].Text.Trim();
                    if (vs.ma_dvi == "190")
                    {
                        mkh = P_HOI_MA_kh(mkh);
                    }
                    string so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text.Trim();
                    // b_act_so_hieu records which row's so_hieu the opened form relates to.
                    b_act_so_hieu = so_hieu;
                    string tinh = ma_bcuoc.SelectedValue.ToString();
                    string ngay = chuyen.CNG_SO(ngay_nh.Text).ToString();
                    string kluong = gr_lke.ActiveRow.Cells["kluong"].Text.Trim();
                    string cchinh = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Trim();
                    string mdvi = vs.ma_dvi;
                    string ctinh = gr_lke.ActiveRow.Cells["tinh"].Text.Trim();
                    string huyen = gr_lke.ActiveRow.Cells["huyen"].Text.Trim();
                    string tgui = tinh_gui.Text;
                    // A new frm_dvgt, built with the current row's values, is created only when
                    // form2.Ff_MO yields null. An instance that it returns is shown as it is,
                    // without these values being passed again.
                    frm_dvgt gt = (frm_dvgt)form2.Ff_MO("frm_dvgt");
                    if (gt == null) 
                        gt = new frm_dvgt(so_hieu, mkh, tinh, kluong, mdvi, ctinh, huyen,
                            cchinh, b_ma_vung, ngay, b_ma_dv, tgui);
                    
                    // Setting Owner makes the opened form an owned window of this form.
                    gt.Owner = this;
                    gt.Show();
                    gt.Activate();
                }
                // F1 on ma_kh opens the BP_MA_CN_KH customer form.
                if (e.KeyCode == Keys.F1 & cot1 == "ma_kh")
                {
                    BP_MA_CN_KH gt = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
                    if (gt == null) gt = new BP_MA_CN_KH();
                    gt.Owner = this;
                    gt.Show();
                    gt.Activate();
                }
                if (e.KeyCode == Keys.F1 & cot1 == "ma_kh")
                {
                  BP_MA_CN_KH gt = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
                  if (gt == null) gt = new BP_MA_CN_KH();
                  gt.Owner = this;
                  gt.Show();
                  gt.Activate();
                }
                // F1 on tinh opens the BP_ma_tinh province form.
                if (e.KeyCode == Keys.F1 & cot1 == "tinh")
                {
                    BP_ma_tinh gt = (BP_ma_tinh)form2.Ff_MO("BP_ma_tinh");
                    if (gt == null) gt = new BP_ma_tinh();
                    gt.Owner = this;
                    gt.Show();
                    gt.Activate();
                }
                // F1 on kluong opens a weight form keyed by the row's so_id: khoi_luong_430 for
                // unit "430", frm_sk for all other units.
                if (e.KeyCode == Keys.F1 & cot1 == "kluong")
                {
                    if (vs.ma_dvi == "430")
                    {
                        string sid = gr_lke.ActiveRow.Cells["so_id"].Text.Trim();
                        khoi_luong_430 gt = (khoi_luong_430)form2.Ff_MO("khoi_luong_430");
                        if (gt == null) gt = new khoi_luong_430(sid);
                        gt.Owner = this;
                        gt.Show();
                        gt.Activate();
                    }
                    else
                    {
                        string sid = gr_lke.ActiveRow.Cells["so_id"].Text.Trim();
                        frm_sk gt = (frm_sk)form2.Ff_MO("frm_sk");
                        if (gt == null) gt = new frm_sk(sid);
                        gt.Owner = this;
                        gt.Show();
                        gt.Activate();
                    }
                }
                // F2 on kluong behaves the same as F1 on kluong.
                if (e.KeyCode == Keys.F2 & cot1 == "kluong")
                {
                    if (vs.ma_dvi == "430")
                    {
                        string sid = gr_lke.ActiveRow.Cells["so_id"].Text.Trim();
                        khoi_luong_430 gt = (khoi_luong_430)form2.Ff_MO("khoi_luong_430");
                        if (gt == null) gt = new khoi_luong_430(sid);
                        gt.Owner = this;
                        gt.Show();
                        gt.Activate();
                    }
                    else
                    {
                        string sid = gr_lke.ActiveRow.Cells["so_id"].Text.Trim();
                        frm_sk gt = (frm_sk)form2.Ff_MO("frm_sk");
                        if (gt == null) gt = new frm_sk(sid);
                        gt.Owner = this;
                        gt.Show();
                        gt.Activate();
                    }
                }
                // Return sets b_enter, which enables the column logic in gr_lke_AfterCellActivate
                // for cells reached afterwards. It then runs the check for the current column;
                // most checks end by moving to the next cell.
                if (e.KeyCode == Keys.Return)
                {
                    b_enter = true;
                    switch (cot1)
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
                            ktra_kluong(gr_lke, "kluong");
                            break;
                        case "vung_sau":
                            ktra_dv(gr_lke, "vung_sau");
                            break;
                        // The total charge is recomputed before leaving cuoc_chinh, so the row's
                        // totals match the entered main charge.
                        case "cuoc_chinh":
                            tong_cuoc1();
                            next_cell(gr_lke, b_so_cot);
                            break;
                        case "dthu":

                            ktra_dthu(gr_lke, "dthu");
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
                        // ng_phat is handled by xuong_dong, which moves the entry down a row
                        // rather than across.
                        case "ng_phat":
                            xuong_dong(gr_lke);
                            break;
                        default:
                            next_cell(gr_lke, b_so_cot);
                            break;
                    }
                }

                // Up and Down do nothing here for units "640", "641" and "642". For other units
                // they activate the same column one row up or down, clamped to the grid. For
                // example, in a grid of 5 rows with index 4 active, Down stays at 4.
                if (e.KeyCode == Keys.Down | e.KeyCode == Keys.Up)
                {
                    if ((vs.ma_dvi == "640") || (vs.ma_dvi == "641") || (vs.ma_dvi == "642"))
                    {

                    }
                    else
                    { 
                        int act_r_lke = gr_lke.ActiveRow.Index;
                        int c_row_count = gr_lke.Rows.Count - 1;
                        if (e.KeyCode == Keys.Down)
                        {
                            if (act_r_lke < c_row_count) act_r_lke++;
                        }
                        else
                        {
                            if (act_r_lke > 0) act_r_lke--;
                        }
                       
                        // In pt_tt the row is not changed here, and the cell is not put into edit
                        // mode.
                        if (cot1 != "pt_tt")
                        {
                            gr_lke.Rows[act_r_lke].Cells[cot1].Activate();
                            gr_lke.PerformAction(UltraGridAction.EnterEditMode); 
                        }
                    }
                }
                // Right always calls next_cell. Left only exits edit mode in kluong_qd, and moves
                // back with prev_cell in every other column.
                if (e.KeyCode == Keys.Left | e.KeyCode == Keys.Right)
                {

                    if (e.KeyCode == Keys.Right)
                    {
                        next_cell(gr_lke, b_so_cot);
                    }
                    else
                    {
                        if (cot1 == "kluong_qd")
                        {
                            gr_lke.PerformAction(UltraGridAction.ExitEditMode);
                        }
                        else
                        {
                            prev_cell(gr_lke, b_so_cot);
                        }
                    }
                }

                // This second F1 switch also opens the customer or province form for ma_kh and
                // tinh, but without setting Owner.
                if (e.KeyCode == Keys.F1)
                {
                    switch (cot1)
                    {
                        case "ma_kh":
                            BP_MA_CN_KH gt = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
                            if (gt == null) gt = new BP_MA_CN_KH();
                            gt.Show();
                            gt.Activate();
                            break;
                        case "tinh":
                            BP_ma_tinh gt0 = (BP_ma_tinh)form2.Ff_MO("BP_ma_tinh");
                            if (gt0 == null) gt0 = new BP_ma_tinh();
                            gt0.Show();
                            gt0.Activate();
                            break;
                    }
                }
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message);
            }
        }

        /// <summary>
        /// Runs on every cell activation. The ma_kh default and the ch_ct marker are always
        /// applied, while the column-specific setup runs only after b_enter has been set by a
        /// Return press.
        /// </summary>
        private void gr_lke_AfterCellActivate(object sender, EventArgs e)
        {
            se.se_nsd v = se.Fse_KTRA();
            string b = gr_lke.ActiveCell.Column.Key;
            string ma_kh = gr_lke.ActiveCell.Row.Cells["ma_kh"].Value.ToString();
            // For unit "210", an empty ma_kh is filled with b_ma_kh_spx, both in the cell and in
            // the local copy used further down.
            if ((v.ma_dvi == "210") && (ma_kh == ""))
            {
                gr_lke.ActiveRow.Cells["ma_kh"].Value = b_ma_kh_spx;
                ma_kh = b_ma_kh_spx;
            }
            // ch_ct is set to "1" when the text form of the so_id_ctu cell is not empty.
            if (gr_lke.ActiveCell.Row.Cells["so_id_ctu"].ToString() != "")
            {
                gr_lke.ActiveCell.Row.Cells["ch_ct"].Value = "1";
            }

            if (b_enter)
            {
                try
                {
                    switch (b)
                    {
                        #region chon tinh
                        // The tinh column uses the dr_den list when the currency is not VND, and
                        // no list when it is. If tn_qt is visible, its text decides instead: "QT"
                        // gives dr_den, anything else gives no list.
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
                        #endregion
                        #region so luong
                        case "kluong":
                            // For USD, the money columns are formatted with two decimals for unit
                            // "231" and with four decimals for all other units.
                            if (ma_nt.Text == "USD")
                            {
                                string a_mask_formar = "###.###.###";
                                if (v.ma_dvi == "231") a_mask_formar += ".##"; else a_mask_formar += ".####";
                                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = a_mask_formar;
                                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = a_mask_formar;
                                gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = a_mask_formar;
                                gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = a_mask_formar;
                                gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = a_mask_formar;
                                gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = a_mask_formar;
                            }
                            #region conmask nhap kluong
                            // Builds the kluong input mask from an integer part plus the number of
                            // decimal places given by so_tp for the row's loai_bp in b_dt_sp. For
                            // example, so_tp 2 gives "nnn,nnn,nnn,nnn.nn", and values outside 1–6
                            // add no decimals. Because the integer mask is set first, a failed
                            // lookup or parse leaves it integer-only, and the exception is
                            // swallowed.
                            try
                            {
                                gr_lke.DisplayLayout.Bands[0].Columns["kluong"].MaskInput = "nnn,nnn,nnn,nnn";
                                int r1 = bang.Fi_TIM_ROW(b_dt_sp, "ma", gr_lke.ActiveRow.Cells["loai_bp"].Value.ToString());
                                int so_tp = Int32.Parse(b_dt_sp.Rows[r1]["so_tp"].ToString());
                                string c_so_tp = "";
                                if (r1 >= 0)
                                {
                                    if (so_tp == 1) c_so_tp = ".n";
                                    if (so_tp == 2) c_so_tp = ".nn";
                                    if (so_tp == 3) c_so_tp = ".nnn";
                                    if (so_tp == 4) c_so_tp = ".nnnn";
                                    if (so_tp == 5) c_so_tp = ".nnnnn";
                                    if (so_tp == 6) c_so_tp = ".nnnnnn";
                                }

                                int r2 = bang.Fi_TIM_ROW(b_dt_sp, "ma", gr_lke.ActiveRow.Cells["loai_bp"].Value.ToString());
                                gr_lke.DisplayLayout.Bands[0].Columns["kluong"].MaskInput += c_so_tp;
                            }
                            catch
                            {
                            }
                            #endregion
                            break;
                        #endregion
                        #region dia chi
                        // Appends a header hint to ten_huyen, then, for units other than "631",
                        // loads the customer's delivery addresses into dr_dchi_ct.
                        case "dchi":
                            ten_huyen.Text += "       Tên người nhận***Điện thoại nhận***Địa chỉ nhận";
                            try
                            {
                                if (v.ma_dvi != "631")
                                {
                                    b_dt_dchi = null;
                                    b_dt_ten_nhan = null;
                                    b_dt_dchi = dbsql.Fdt_LKE(ma_kh, "CPN_DCHI_KH_LKE");
                                    dr_dchi_ct.DataSource = b_dt_dchi;
                                }
                            }
                            catch (Exception e1)
                            {
                                MessageBox.Show(e1.Message);
                            }
                            break;
                        #endregion
                        #region nguoi nhan
                        // For units other than "631", reloads the recipient names for the current
                        // customer into dr_ten_nhan.
                        case "ten_kh":
                            #region gan lai
                            try
                            {
                                if (v.ma_dvi != "631")
                                {
                                    b_dt_ten_nhan = null;
                                    b_dt_ten_nhan = dbsql.Fdt_LKE(ma_kh, "CPN_TEN_NHAN_LKE");
                                    dr_ten_nhan.DataSource = b_dt_ten_nhan;
                                }
                            }
                            catch (Exception e1)
                            {
                                MessageBox.Show(e1.Message);
                            }
                            #endregion
                            break;
                        #endregion
                        #region vung sau
                        case "vung_sau":
                            ktra_bs(gr_lke, "vung_sau");
                            break;
                        #endregion
                        #region cuoc chinh
                        // The main charge is calculated only when the cell is empty or "0", so a
                        // value the user already typed is kept.
                        case "cuoc_chinh":
                            if (gr_lke.ActiveRow.Cells["cuoc_chinh"].Value.ToString() == "" |
                                gr_lke.ActiveRow.Cells["cuoc_chinh"].Value.ToString() == "0")
                            {
                                cuoc_chinh1();
                            }
                            break;
                        #endregion
                        #region cuoc_bs
                        case "cuoc_bs":
                            break;
                        #endregion
                        #region tong cuoc
                        case "tong_cuoc":
                            tong_cuoc1();
                            break;
                        #endregion
                        #region ghi chu
                        // Totals are recomputed on reaching ghi_chu unless the dthu box is
                        // checked.
                        case "ghi_chu":
                            if (!dthu.Checked)
                            {
                                tong_cuoc1();
                            }
                            break;
                        #endregion
                        #region loai bsung
                        case "loai_bp":
                            ktra_lbp(gr_lke, "loai_bp");
                            break;
                        #endregion
                        // Stores the so_hieu value as it is before editing, in b_so_hieu_cu.
                        case "so_hieu":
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
        /// Queries CPN_HOI_PPNL for the active row's customer, type, province and district together
        /// with the sending province, and stores the first cell of the result in b_phu_phi.
        /// </summary>
        private void P_HOI_PPNL()
        {
            se.se_nsd v = se.Fse_KTRA();
            string ctinh = gr_lke.ActiveRow.Cells["tinh"].Text;
            string mkh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
            // For unit "190", the customer code is first passed through P_HOI_MA_kh.
            if (v.ma_dvi == "190")
            {
                mkh = P_HOI_MA_kh(mkh);
            }
            // This local named chuyen holds the district text and hides the chuyen helper class
            // for the rest of the method.
            string chuyen = gr_lke.ActiveRow.Cells["huyen"].Text;
            string loai = gr_lke.ActiveRow.Cells["loai_bp"].Text;
            string tgui = tinh_gui.Text;
            // The parameters are passed to the procedure in this order: customer, type, province,
            // district, sending province.
            object[] pas = { mkh, loai, ctinh, chuyen, tgui };
            DataTable dtb3 = new DataTable();
            try
            {
                dtb3 = dbsql.Fdt_LKE(pas, "CPN_HOI_PPNL");
                // b_phu_phi is only filled while it is still 0, so a non-zero value already set is
                // kept. If the result is empty or not an integer, the inner catch leaves it at 0.
                if (b_phu_phi == 0)
                {
                    try
                    {
                        b_phu_phi = Int32.Parse(dtb3.Rows[0][0].ToString());
                    }
                    catch { }
                }
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message);
            }
        }

    }
}
