/*
 * Part of a data-entry form that records consignments in the editable grid gr_lke and lists
 * vouchers in gr_ctu. Keystrokes in gr_lke are routed by the active column's key: Enter runs a
 * per-column check, which either shows an error message and leaves the cursor in place or moves on
 * with next_cell. F1 opens lookup forms, and the arrow keys move between cells. When a cell is
 * activated after an Enter press (the b_enter flag), the handler reconfigures that column's value
 * list, format or input mask, or reloads per-customer dropdown data. Lookups go through named
 * stored procedures via Cthuvien.dbsql and through tables cached in Cthuvien.se, and the session
 * user's unit code from Fse_KTRA switches several behaviours.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Cthuvien;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_850 : Cthuvien.fnhap

    {
        /// <summary>
        /// Checks the code in column b_cot of the active row against the payment method in pt_tt.
        /// For "T" the code must be non-empty and found in Cthuvien.se.b_dt_cbo, and its name is
        /// then shown in ten_huyen. For "P" the code is a payer reference, which the listed units
        /// and a hidden ng_phat column skip. Any other method just advances. The cursor only moves
        /// on success, so a failed check leaves the user on the same cell.
        /// </summary>
        void ktra_nv_gn(Infragistics.Win.UltraWinGrid.UltraGrid gr, String b_cot)
        {
            Cthuvien.se.se_nsd as_dmnv = Cthuvien.se.Fse_KTRA();
            try
            {
                // Cleared first so that a failed lookup does not leave the previous employee's
                // name on screen.
                ten_huyen.Text = "";
                string as_ma = Cthuvien.chuyen.OBJ_S(gr.ActiveRow.Cells[b_cot].Text.Trim());
                if (gr.ActiveRow.Cells["pt_tt"].Value.ToString() == "T")
                {
                    if (as_ma == "")
                    {
                        MessageBox.Show("Lỗi: Thanh toán tiền-Nhập mã nhân viên nhận"); return;


                    }
                    if (as_ma != "")
                    {
                        // Fi_TIM_ROW gives a negative index when no row of the table has this
                        // value in "ma", which the next test treats as an undeclared employee.
                        int ai_vt = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_cbo, "ma", as_ma);
                        if (ai_vt < 0)
                        {
                            MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo");
                        }
                        else
                        {
                            // Shows the matched employee's "ten" before moving to the next cell.
                            ten_huyen.Text = Cthuvien.se.b_dt_cbo.Rows[ai_vt]["ten"].ToString();
                            next_cell(this.gr_lke, b_so_cot);
                        }
                    }

                }
                else if (gr.ActiveRow.Cells["pt_tt"].Value.ToString() == "P")
                {



                    // Users of these unit codes are not asked for a payer reference at all; the
                    // cell is simply left.
                    if (as_dmnv.ma_dvi == "650" || as_dmnv.ma_dvi == "680" || as_dmnv.ma_dvi == "681" || as_dmnv.ma_dvi == "682"
|| as_dmnv.ma_dvi == "683" || as_dmnv.ma_dvi == "260" || as_dmnv.ma_dvi == "261" || as_dmnv.ma_dvi == "262" || as_dmnv.ma_dvi == "710" || as_dmnv.ma_dvi == "720" || as_dmnv.ma_dvi == "630" || as_dmnv.ma_dvi == "631" || as_dmnv.ma_dvi == "730" || as_dmnv.ma_dvi == "740" || as_dmnv.ma_dvi == "170" || as_dmnv.ma_dvi == "171" || as_dmnv.ma_dvi == "172"

|| as_dmnv.ma_dvi == "680" || as_dmnv.ma_dvi == "681" || as_dmnv.ma_dvi == "682" || as_dmnv.ma_dvi == "683" || as_dmnv.ma_dvi == "684" || as_dmnv.ma_dvi == "685" || as_dmnv.ma_dvi == "686" || as_dmnv.ma_dvi == "687" || as_dmnv.ma_dvi == "688" || as_dmnv.ma_dvi == "689" || as_dmnv.ma_dvi == "690" || as_dmnv.ma_dvi == "691" || as_dmnv.ma_dvi == "760" || as_dmnv.ma_dvi == "144" || as_dmnv.ma_dvi == "141" || as_dmnv.ma_dvi == "148" || as_dmnv.ma_dvi == "140" || as_dmnv.ma_dvi == "180" || as_dmnv.ma_dvi == "181" || as_dmnv.ma_dvi == "182" || as_dmnv.ma_dvi == "183" || as_dmnv.ma_dvi == "184" || as_dmnv.ma_dvi == "110" || as_dmnv.ma_dvi == "120" || as_dmnv.ma_dvi == "150" || as_dmnv.ma_dvi == "190" || as_dmnv.ma_dvi == "641" || as_dmnv.ma_dvi == "280" || as_dmnv.ma_dvi == "300" || as_dmnv.ma_dvi == "260" || as_dmnv.ma_dvi == "310" || as_dmnv.ma_dvi == "320" || as_dmnv.ma_dvi == "330" || as_dmnv.ma_dvi == "350" || as_dmnv.ma_dvi == "642" || as_dmnv.ma_dvi == "380" || as_dmnv.ma_dvi == "390" || as_dmnv.ma_dvi == "400" || as_dmnv.ma_dvi == "290" || as_dmnv.ma_dvi == "420" || as_dmnv.ma_dvi == "430" || as_dmnv.ma_dvi == "440" || as_dmnv.ma_dvi == "460" || as_dmnv.ma_dvi == "500" || as_dmnv.ma_dvi == "220" || as_dmnv.ma_dvi == "340" || as_dmnv.ma_dvi == "660" || as_dmnv.ma_dvi == "550" || as_dmnv.ma_dvi == "510" || as_dmnv.ma_dvi == "580" || as_dmnv.ma_dvi == "240" || as_dmnv.ma_dvi == "610" || as_dmnv.ma_dvi == "590" || as_dmnv.ma_dvi == "570" || as_dmnv.ma_dvi == "100" || as_dmnv.ma_dvi == "820" || as_dmnv.ma_dvi == "480"


|| as_dmnv.ma_dvi == "150")
                    {

                        next_cell(this.gr_lke, b_so_cot);
                        return;
                    }
                    // With the ng_phat column hidden, no payer reference is required either.
                    if (this.gr_lke.DisplayLayout.Bands[0].Columns["ng_phat"].Hidden == true)
                    {
                        next_cell(this.gr_lke, b_so_cot);
                        return;
                    }
                    if (as_ma == "")
                    {
                        MessageBox.Show("Lỗi: NNTT-Nhập đối tượng thanh toán: D-Đơn vị, Đối tác;K-Khách hàng; "); return;
                    }
                    // The first character selects the payer type and the rest is the code, for
                    // example "K123" gives tt "K" and ma "123"; a one-character entry gives an
                    // empty ma, which then fails the table lookup.
                    string tt = as_ma.Substring(0, 1);
                    string ma = as_ma.Substring(1);

                    // Customer payers must exist in the cached customer table b_dt_ma_kh.
                    if (tt == "K")
                    {
                        int ai_vt = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ma", ma);
                        if (ai_vt < 0)
                        {
                            MessageBox.Show("Lỗi:Mã khách hàng chưa khai báo"); ; return;
                        }
                        next_cell(this.gr_lke, b_so_cot);

                    }
                    else if (tt == "D")
                    {
                        // Unit payers are looked up in the unit table first and then in the
                        // customer table, so the error appears only when the code is missing from
                        // both.
                        int ai_vt = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_dvi, "ma", ma);
                        if (ai_vt < 0)
                        {
                            ai_vt = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ma", ma);


                            if (ai_vt < 0)
                            {
                                MessageBox.Show("Lỗi:Chưa khai báo đối tượng thu hộ"); ; return;
                            }
                            next_cell(this.gr_lke, b_so_cot);
                        }
                        else
                        {
                            next_cell(this.gr_lke, b_so_cot);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Lỗi: NNTT-Nhập đối tượng thanh toán: D-đơn vị, Đối tác;K-Khách hàng"); return;
                    }
                }
                else
                {
                    // Payment methods other than "T" and "P" need no code in this column.
                    next_cell(this.gr_lke, b_so_cot);
                }
            }
            catch
            {

                // Any exception in the checks above, such as no active row or a missing cell, ends
                // here with the same message as an unknown employee.
                MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo"); ; return;
            }
        }
        /// <summary>
        /// Accepts only the exact trimmed values "LP" or "EMS" in column b_cot. Any other value
        /// shows a message and keeps the cursor, and an exception shows a generic delivery-route
        /// error.
        /// </summary>
        void ktra_nv_phat(Infragistics.Win.UltraWinGrid.UltraGrid gr, String b_cot)
        {
            Cthuvien.se.se_nsd as_dmnv = Cthuvien.se.Fse_KTRA();
            try
            {
                string as_ma = Cthuvien.chuyen.OBJ_S(gr.ActiveRow.Cells[b_cot].Text.Trim());
                if (as_ma != "LP" & as_ma != "EMS")
                {
                    MessageBox.Show("Lỗi:Chọn tuyến phát EMS hoặc LP"); return;
                }

                next_cell(this.gr_lke, b_so_cot);



            }
            catch
            {
                MessageBox.Show("Lỗi:Tuyến phát");
            }


        }
        /// <summary>
        /// Converts the date in ngay_nh to a number and loads the vouchers for it from CPN_CTU_LKE
        /// into gr_ctu. Rows whose ma_tke is not "0" are painted cyan.
        /// </summary>
        private void P_LKE() // Load dữ liệu kê từ ngày
        {


            int li_ngay;

            // Two text shapes are accepted: with slashes, the first ten characters go to CNG_SO;
            // without, an eight-digit ddMMyyyy string is reordered to yyyyMMdd by taking
            // characters 4–7, then 2–3, then 0–1.
            if (ngay_nh.Text.Contains("/"))
            {
                li_ngay = Cthuvien.chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10));
            }
            else
            {
                // Nothing here catches a failure, so text shorter than eight characters or
                // containing non-digits throws out of P_LKE.
                li_ngay = int.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2));
            }

            Object[] li_nh = new Object[] { li_ngay.ToString() };
            // The stored procedure receives the numeric date as its string form.
            DataSet lds_lke = Cthuvien.dbsql.Fds_LKE(li_nh, "CPN_CTU_LKE");
            DataTable ldt_lke = lds_lke.Tables[0];
            this.gr_ctu.DataSource = ldt_lke;
            for (int i = 0; i < this.gr_ctu.Rows.Count; i++)
            {
                if (this.gr_ctu.Rows[i].Cells["ma_tke"].Value.ToString() != "0")
                {
                    this.gr_ctu.DisplayLayout.Rows[i].CellAppearance.BackColor = System.Drawing.Color.Cyan;
                }
            }


        }

        /// <summary>
        /// Starts a new voucher: ctu_moi resets the form, the voucher name is unlocked, cleared and
        /// focused, the tariff combo goes back to its first entry, and the shared b_dt_dv table is
        /// reloaded from BP_MA_TSC_XEM_CTIET.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            ctu_moi();
            ten_ctu.ReadOnly = false;
            ten_ctu.Text = ""; ten_ctu.Focus();
            ma_bcuoc.SelectedIndex = 0;

            Cthuvien.se.b_dt_dv = Cthuvien.dbsql.Fdt_LKE(new Object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
        }
        /// <summary>
        /// Routes gr_lke keys by the active column's key. Enter sets b_enter and calls the column's
        /// check. F1 opens lookup or detail forms, Up/Down move within the same column, and
        /// Left/Right step through cells. Exceptions raised anywhere in the handler are swallowed.
        /// </summary>
        private void gr_lke_KeyDown(object sender, KeyEventArgs e)
        {
            // Tab is ignored by this handler before the session or the active cell is read.
            if (e.KeyCode == Keys.Tab)
            {

                return;
            }
            Cthuvien.se.se_nsd as_dmnv = Cthuvien.se.Fse_KTRA();
            try
            {
                string b_cot = "";
                // With no active cell the column key stays empty, so column-specific branches do
                // not match and Enter falls to the default case.
                try
                {
                    b_cot = gr_lke.ActiveCell.Column.Key;
                }
                catch
                {

                }

                if (e.KeyCode == Keys.F2)
                {
                    if (b_cot == "vung_sau")
                    {
                        string ma_kh = this.gr_lke.ActiveRow.Cells["ma_kh"].Text.Trim();
                    }
                }

                // F1 on vung_sau opens frm_dvgt with the active row's customer, item number,
                // weight, main fee, province and district plus the form's tariff, date and sending
                // province. b_act_so_hieu records which item the form was opened for.
                if (e.KeyCode == Keys.F1)
                {
                    if (b_cot == "vung_sau")
                    {
                        string ma_kh = this.gr_lke.ActiveRow.Cells["ma_kh"].Text.Trim();
                        string so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text.Trim();
                        b_act_so_hieu = so_hieu;
                        String ma_bcuoc = this.ma_bcuoc.SelectedValue.ToString();
                        String ngay = Cthuvien.chuyen.CNG_SO(ngay_nh.Text).ToString();
                        String kluong = this.gr_lke.ActiveRow.Cells["kluong"].Text.Trim();
                        String cuoc_chinh = this.gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Trim();
                        String ma_dvi = as_dmnv.ma_dvi;
                        String tinh = this.gr_lke.ActiveRow.Cells["tinh"].Text.Trim();
                        String huyen = this.gr_lke.ActiveRow.Cells["huyen"].Text.Trim();
                        String tinh_gui1 = tinh_gui.Text;
                        // Ff_MO is checked for an already open frm_dvgt, and a new one is built
                        // only when it returns null, so a reused form keeps the arguments it was
                        // first created with.
                        transporter.Forms.GD.frm_dvgt fen3 = (transporter.Forms.GD.frm_dvgt)Cthuvien.form2.Ff_MO("frm_dvgt");
                        if (fen3 == null) fen3 = new transporter.Forms.GD.frm_dvgt(so_hieu, ma_kh, ma_bcuoc, kluong, ma_dvi, tinh, huyen, cuoc_chinh, b_ma_vung, ngay, b_ma_dv, tinh_gui1);
                        fen3.Owner = this; fen3.Show(); fen3.Activate();
                    }
                }

                if (e.KeyCode == Keys.F1)
                {
                    if (b_cot == "ma_kh")
                    {
                        BP_MA_CN_KH fen = (BP_MA_CN_KH)Cthuvien.form2.Ff_MO("BP_MA_CN_KH");
                        if (fen == null) fen = new BP_MA_CN_KH();
                        fen.Owner = this;
                        fen.Show();
                        fen.Activate();


                    }
                }

                if (e.KeyCode == Keys.F1)
                {
                    if (b_cot == "ma_kh")
                    {
                        BP_MA_CN_KH fen2 = (BP_MA_CN_KH)Cthuvien.form2.Ff_MO("BP_MA_CN_KH");
                        if (fen2 == null) fen2 = new BP_MA_CN_KH();
                        fen2.Owner = this;
                        fen2.Show();
                        fen2.Activate();
                    }
                }


                // F1 on tinh opens the province lookup owned by this form.
                if (e.KeyCode == Keys.F1)
                {
                    if (b_cot == "tinh")
                    {
                        BP_ma_tinh fen1 = (BP_ma_tinh)Cthuvien.form2.Ff_MO("BP_ma_tinh");
                        if (fen1 == null) fen1 = new BP_ma_tinh();
                        fen1.Owner = this;
                        fen1.Show();
                        fen1.Activate();


                    }
                }

                // F1 on kluong opens frm_sk for the row's so_id.
                if (e.KeyCode == Keys.F1)
                {
                    if (b_cot == "kluong")
                    {
                        string b_nh = this.gr_lke.ActiveRow.Cells["so_id"].Text.Trim();
                        frm_sk fen = (frm_sk)Cthuvien.form2.Ff_MO("frm_sk");
                        if (fen == null) fen = new frm_sk(b_nh);
                        fen.Owner = this;
                        fen.Show();
                        fen.Activate();
                    }
                }
                // b_enter tells gr_lke_AfterCellActivate that the next activation comes from Enter
                // navigation, which turns on its per-column setup. Each check moves the cursor
                // itself on success.
                if (e.KeyCode == Keys.Return)
                {
                    b_enter = true;

                    switch (b_cot)
                    {

                        case "bill_dtac":
                            ktra_bill_dtac(this.gr_lke, "loai_bp");

                            break;
                        case "so_hieu":
                            ktra_bp(this.gr_lke, "so_hieu");

                            break;
                        case "loai_bp":
                            ktra_loai_bp(this.gr_lke, "loai_bp");
                            break;
                        case "ma_kh":
                            ktra_kh(this.gr_lke, "ma_kh");
                            break;
                        case "phong":
                            next_cell(this.gr_lke, b_so_cot);
                            break;
                        case "tinh":
                            ktra_tinh(this.gr_lke, "tinh");
                            break;
                        case "huyen":
                            next_cell(this.gr_lke, b_so_cot);
                            break;
                        case "kluong":
                            ktra_kluong(this.gr_lke, "kluong");
                            break;
                        case "vung_sau":
                            ktra_dv(this.gr_lke, "vung_sau");
                            break;
                        // The total is recomputed before leaving the main-fee cell so that it
                        // reflects the value just typed.
                        case "cuoc_chinh":
                            tong_cuoc1();
                            next_cell(this.gr_lke, b_so_cot);
                            break;

                        case "dthu":
                            ktra_dthu(this.gr_lke, "dthu");
                            break;
                        case "pt_tt":
                            ktra_ttoan(this.gr_lke, "pt_tt");
                            break;
                        case "ng_nhan":
                            ktra_nv_gn(this.gr_lke, "ng_nhan");
                            break;
                        case "cod":
                            ktra_cod(this.gr_lke, "cod");
                            break;


                        // ng_phat is handled by xuong_dong; every other unlisted column just
                        // advances.
                        default:
                            if (b_cot == "ng_phat")
                            {
                                xuong_dong(this.gr_lke);
                            }
                            else next_cell(this.gr_lke, b_so_cot);
                            break;
                    }
                }

                // Moves one row within the same column, clamped to the grid: Down on the last row
                // and Up on the first row stay put, for example with five rows idong 4 equals ile
                // 4 and does not change.
                if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
                {
                    int idong = gr_lke.ActiveRow.Index;
                    int ile = this.gr_lke.Rows.Count - 1;
                    if (e.KeyCode == Keys.Down)
                    {
                        if (idong < ile) idong++;
                    }
                    else
                    {
                        if (idong > 0) idong--;

                    }
                    // The pt_tt column is not re-activated here.
                    if (b_cot != "pt_tt")

                    {

                        // An empty b_cot makes this line throw, which the outer catch absorbs.
                        this.gr_lke.Rows[idong].Cells[b_cot].Activate();
                        this.gr_lke.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                    }
                }






                if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
                {
                    if (e.KeyCode == Keys.Right)
                    {
                        next_cell(this.gr_lke, b_so_cot);
                    }
                    else
                    {
                        prev_cell(this.gr_lke, b_so_cot);
                    }
                }

                if (e.KeyCode == Keys.F1)
                {
                    switch (b_cot)
                    {
                        case "ma_kh":
                            BP_MA_CN_KH fen = (BP_MA_CN_KH)Cthuvien.form2.Ff_MO("BP_MA_CN_KH");
                            if (fen == null) fen = new BP_MA_CN_KH();
                            fen.Show();
                            fen.Activate();
                            break;

                        case "tinh":
                            BP_ma_tinh fen2 = (BP_ma_tinh)Cthuvien.form2.Ff_MO("BP_ma_tinh");
                            if (fen2 == null) fen2 = new BP_ma_tinh();
                            fen2.Show();
                            fen2.Activate();
                            break;
                    }
                }
            }
            catch (Exception ex)
            {

            }

        }


        /// <summary>
        /// Runs whenever a gr_lke cell becomes active. It fills a missing customer code for certain
        /// units and marks the row as changed. When Enter navigation brought the cursor here, it
        /// prepares the target column before the user types.
        /// </summary>
        private void gr_lke_AfterCellActivate(object sender, EventArgs e)
        {

            Cthuvien.se.se_nsd as_dmnv = Cthuvien.se.Fse_KTRA();
            String b_cot = gr_lke.ActiveCell.Column.Key;
            string ma_kh = this.gr_lke.ActiveCell.Row.Cells["ma_kh"].Value.ToString();
            // For these four unit codes an empty customer cell is filled with b_ma_kh_spx, and the
            // local ma_kh follows so that later lookups use it.
            if ((as_dmnv.ma_dvi == "850" || as_dmnv.ma_dvi == "851" || as_dmnv.ma_dvi == "860" || as_dmnv.ma_dvi == "861") && ma_kh == "")
            {
                this.gr_lke.ActiveRow.Cells["ma_kh"].Value = b_ma_kh_spx;
                ma_kh = b_ma_kh_spx;
            }
            if (this.gr_lke.ActiveCell.Row.Cells["so_id_ctu"].ToString() != "")
            {
                gr_lke.ActiveCell.Row.Cells["ch_ct"].Value = "1";

            }
            // Column setup only happens after Enter navigation, not after mouse or arrow
            // activation, unless b_enter is still set.
            if (b_enter == true)
            {
                try
                {
                    switch (b_cot)
                    {

                        // The destination dropdown dr_den is attached for non-VND currency. When
                        // tn_qt is visible its "QT" test runs second and decides the final value
                        // list.
                        case "tinh":
                            if (ma_nt.Text != "VND")
                            {
                                this.gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = dr_den;
                            }
                            else
                            {
                                this.gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = null;
                            }

                            if (tn_qt.Visible == true)
                            {
                                if (tn_qt.Text == "QT")
                                {
                                    this.gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = dr_den;

                                }
                                else
                                {
                                    this.gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = null;


                                }
                            }
                            break;

                        case "kluong":

                            // For USD the six amount columns get a decimal format: unit 231 gets
                            // two decimal places and every other unit four.
                            if (this.ma_nt.Text == "USD")
                            {
                                string format_so = "###.###.###";
                                if (as_dmnv.ma_dvi == "231") format_so += ".##"; else format_so += ".####";
                                this.gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = format_so;
                                this.gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = format_so;
                                this.gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = format_so;
                                this.gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = format_so;
                                this.gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = format_so;
                                this.gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = format_so;
                            }
                            try
                            {

                                // The mask is reset to the integer pattern before decimals are
                                // appended, so repeated activations do not stack suffixes. For
                                // example, so_tp 2 for the row's loai_bp gives "nnn,nnn,nnn.nn".
                                this.gr_lke.DisplayLayout.Bands[0].Columns["kluong"].MaskInput = "nnn,nnn,nnn";


                                int ai_vt = Cthuvien.bang.Fi_TIM_ROW(this.b_dt_sp, "ma", this.gr_lke.ActiveRow.Cells["loai_bp"].Value.ToString());
                                // An unknown loai_bp gives a negative index, Rows then throws, and
                                // the catch leaves the weight mask as whole numbers only.
                                int so_tp = int.Parse(b_dt_sp.Rows[ai_vt]["so_tp"].ToString());
                                string nmask_dt = "";
                                if (ai_vt > 0)
                                {
                                    if (so_tp == 1) nmask_dt = ".n";
                                    if (so_tp == 2) nmask_dt = ".nn";
                                    if (so_tp == 3) nmask_dt = ".nnn";
                                    if (so_tp == 4) nmask_dt = ".nnnn";
                                    if (so_tp == 5) nmask_dt = ".nnnnn";
                                    if (so_tp == 6) nmask_dt = ".nnnnnn";
                                }
                                int li_vt = Cthuvien.bang.Fi_TIM_ROW(this.b_dt_sp, "ma", this.gr_lke.ActiveRow.Cells["loai_bp"].Value.ToString());
                                this.gr_lke.DisplayLayout.Bands[0].Columns["kluong"].MaskInput += nmask_dt;
                            }
                            catch
                            {
                            }
                            break;

                        case "dchi":

                            // Appends the field-order hint for the address cell (name, phone,
                            // address) to the status label.
                            this.ten_huyen.Text += "       Tên người nhận***Điện thoại nhận***Địa chỉ nhận";

                            try
                            {
                                // Unit 631 keeps whatever address list is already bound.
                                if (as_dmnv.ma_dvi == "631")
                                {

                                }
                                else
                                {
                                    this.b_dt_dchi = null;
                                    this.b_dt_ten_nhan = null;
                                    // Loads the customer's saved addresses from CPN_DCHI_KH_LKE
                                    // into the dr_dchi_ct dropdown. Database errors are shown as a
                                    // message.
                                    this.b_dt_dchi = Cthuvien.dbsql.Fdt_LKE((Object)ma_kh, "CPN_DCHI_KH_LKE");

                                    dr_dchi_ct.DataSource = this.b_dt_dchi;

                                }
                            }
                            catch (Exception eo)
                            {
                                MessageBox.Show(eo.Message);
                            }

                            break;
                        case "ten_kh":

                            try
                            {

                                if (as_dmnv.ma_dvi == "631")
                                {

                                }
                                else
                                {
                                    this.b_dt_ten_nhan = null;
                                    // Loads the customer's known recipient names from
                                    // CPN_TEN_NHAN_LKE into dr_ten_nhan, with the same unit 631
                                    // exception as addresses.
                                    this.b_dt_ten_nhan = Cthuvien.dbsql.Fdt_LKE((Object)ma_kh, "CPN_TEN_NHAN_LKE");
                                    dr_ten_nhan.DataSource = this.b_dt_ten_nhan;

                                }

                            }
                            catch (Exception eo)
                            {
                                MessageBox.Show(eo.Message);
                            }
                            break;
                        case "vung_sau":
                            ktra_bs(this.gr_lke, "vung_sau");
                            break;



                        case "cuoc_chinh":

                            // The main fee is calculated only when the cell is empty or "0", so a
                            // value already typed is not overwritten.
                            if (this.gr_lke.ActiveRow.Cells["cuoc_chinh"].Value.ToString() == "" || this.gr_lke.ActiveRow.Cells["cuoc_chinh"].Value.ToString() == "0")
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
                            // Entering the total cell always recomputes it.
                            tong_cuoc1();
                            break;
                        case "ghi_chu":
                            if (cuoc_chinh.Checked == false)
                            {
                            }
                            if (cuoc_bs.Checked == false)
                            {
                            }
                            // Leaving for the note cell recomputes the total only while the dthu
                            // checkbox is unchecked.
                            if (dthu.Checked == false)
                            {
                                tong_cuoc1();
                            }
                            break;

                        case "loai_bp":
                            ktra_lbp(this.gr_lke, "loai_bp");
                            break;
                        case "so_hieu":
                            // Remembers the item number before editing in b_so_hieu_cu so that it
                            // can be compared once it changes.
                            b_so_hieu_cu = this.gr_lke.ActiveRow.Cells["so_hieu"].Value.ToString();
                            break;

                    }
                }
                catch (Exception eo)
                {
                }

            }

        }
        /// <summary>
        /// Asks CPN_HOI_PPNL for the surcharge by customer, item type, province, district and
        /// sending province. The first cell of the result is stored in b_phu_phi only while that
        /// field is 0, so a non-zero surcharge is kept. An empty result throws and is shown as a
        /// message.
        /// </summary>
        private void P_HOI_PPNL()
        {

            String b_tinh = this.gr_lke.ActiveRow.Cells["tinh"].Text;
            String b_ma_kh = this.gr_lke.ActiveRow.Cells["ma_kh"].Text;
            String b_huyen = this.gr_lke.ActiveRow.Cells["huyen"].Text;
            String b_loai_bp = this.gr_lke.ActiveRow.Cells["loai_bp"].Text;
            String tinh_gui1 = tinh_gui.Text;
            Object[] b_nh = new Object[] { b_ma_kh, b_loai_bp, b_tinh, b_huyen, tinh_gui1 };
            DataTable ldt = new DataTable();
            try
            {
                ldt = Cthuvien.dbsql.Fdt_LKE(b_nh, "CPN_HOI_PPNL");
                if (this.b_phu_phi == 0)
                {
                    this.b_phu_phi = double.Parse(ldt.Rows[0][0].ToString());
                }
            }
            catch (Exception eo)
            {
                MessageBox.Show(eo.Message);
            }
        }
        /// <summary>
        /// Returns "C" only when CPN_HOI_PPNL_DV's first cell is "C" for the row's customer; an
        /// empty result or any error quietly yields "K".
        /// </summary>
        private string P_HOI_PPNL_DV() // HOI Phụ phí nội lần đổi vùng
        {
            string b_ma_kh = this.gr_lke.ActiveRow.Cells["ma_kh"].Text;
            Object[] b_nh = new Object[] { b_ma_kh };
            string ai_cho = "K";
            DataTable ldt = new DataTable();
            try
            {
                ldt = Cthuvien.dbsql.Fdt_LKE(b_nh, "CPN_HOI_PPNL_DV");
                if (ldt.Rows[0][0].ToString() == "C")
                {

                    ai_cho = "C";
                }
            }
            catch (Exception eo)
            {

                ai_cho = "K";
            }
            return ai_cho;
        }
        /// <summary>
        /// Returns "C" only when CPN_HOI_GOM_VAT's first cell is "C" for the row's customer. An
        /// empty result is checked and gives "K", while a database error is shown as a message and
        /// also returns "K".
        /// </summary>
        private string P_HOI_GOM_VAT() // HOI GHI CHÚ KÈM VAT
        {
            string ai_cho = "K";
            string b_ma_kh = this.gr_lke.ActiveRow.Cells["ma_kh"].Text;
            Object[] b_nh = new Object[] { b_ma_kh };
            DataTable ldt = new DataTable();
            try
            {
                ldt = Cthuvien.dbsql.Fdt_LKE(b_nh, "CPN_HOI_GOM_VAT");
                if (ldt.Rows.Count > 0)
                {
                    if (ldt.Rows[0][0].ToString() == "C")
                    {
                        ai_cho = "C";
                    }
                }
            }
            catch (Exception eo)
            {
                MessageBox.Show(eo.Message);
            }
            return ai_cho;
        }







    }

}
