/*
 * Keyboard-driven row entry in the gr_lke grid of a partial form class: validation per cell, fee
 * and VAT back-calculation, document listing and lookup windows. gr_lke_KeyDown is the hub; Enter
 * sets the shared b_enter flag and sends the active column to a ktra_* check, and each check
 * decides whether to advance with next_cell. gr_lke_AfterCellActivate prepares the next cell:
 * value lists, input masks, number formats, address and name drop-downs, default charges.
 * ktra_dthu splits a typed revenue back into base charge, surcharge, total and VAT, using the form
 * field b_phu_phi that P_HOI_PPNL may fill. Results go to shared form fields and to FSE's static
 * tables.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using Cthuvien;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using FSE = Cthuvien.se;
using se_nsd = Cthuvien.se.se_nsd;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_elrotix : fnhap
    {
        #region ktra_dthu()

        /// <summary>
        /// Rebuilds the charge columns of the active row from the revenue in "dthu", but only when
        /// that revenue is more than 1 away from tong_cuoc + vat. The b_cot parameter is not read.
        /// Any exception shows the same fixed message.
        /// </summary>
        private void ktra_dthu(UltraGrid gr, string b_cot)
        {
            // kq.ma_dvi is the unit code that selects unit-specific rules further down (710, 231).
            se_nsd kq = FSE.Fse_KTRA();
            double b_gtrinh = chuyen.OBJ_N(gr.ActiveRow.Cells["cuoc_chinh"].Text.Trim());

            double b_gtrinh_bs = chuyen.OBJ_N(gr.ActiveRow.Cells["cuoc_bs"].Text.Trim());

            double b_pphi = chuyen.OBJ_N(gr.ActiveRow.Cells["p_phi"].Text.Trim());
            double b_ppnl = 0;
            double b_tong_cuoc = chuyen.OBJ_N(gr.ActiveRow.Cells["tong_cuoc"].Text.Trim());

            double b_vat_tien = chuyen.OBJ_N(gr.ActiveRow.Cells["vat"].Text.Trim());
            string b_vung = gr.ActiveRow.Cells["huyen"].Text.Trim();

            double b_cuoc_dthu = chuyen.OBJ_N(gr.ActiveRow.Cells["dthu"].Text.Trim());
            double b_vat_tien1 = 0;
            double b_cuoc_dthu1 = 0;
            // The VAT percentage depends only on the numeric form of ngay_nh: below 20230700 it is
            // 10, otherwise 8. b_vat and b_vat_dv are form fields, so this also changes them for
            // other code on the form.
            if (chuyen.CNG_SO(ngay_nh.Text) < 20230700)
            {
                b_vat = 10;
                b_vat_dv = 10;
            }
            else
            {
                b_vat = 8;
                b_vat_dv = 8;
            }

            // Converts the percentage to a fraction, e.g. 8 becomes 0.08. The formulas below
            // multiply by 10 on both sides, so revenue / (10 + 0.8) * 10 is the same as revenue /
            // 1.08.
            b_vat_tien1 = (double)b_vat / 100;

            try
            {
                // A tolerance of 1 absorbs rounding, so a revenue that already matches tong_cuoc +
                // vat leaves the row's split alone.
                if (Math.Abs(b_cuoc_dthu - (b_tong_cuoc + b_vat_tien)) > 1)
                {
                    if (b_vat > 0)
                    {
                        // With chk_vat checked, the revenue is treated as VAT-inclusive. Example
                        // at 8%: dthu 108000 / 10.8 = 10000, so VAT = 10000 * 0.8 = 8000 and total
                        // = 10000 * 10 = 100000.
                        if (chk_vat.Checked)
                        {
                            // VND amounts are rounded to whole units; other currencies keep 4
                            // decimals here.
                            if (ma_nt.Text == "VND")
                            {

                                b_vat_tien = Math.Round(b_cuoc_dthu / (10 + (b_vat_tien1 * 10)) * b_vat_tien1 * 10, 0,
                                    MidpointRounding.AwayFromZero);
                                b_tong_cuoc = Math.Round(b_cuoc_dthu / (10 + (b_vat_tien1 * 10)) * 10, 0, MidpointRounding.AwayFromZero);
                            }
                            else
                            {

                                b_vat_tien = Math.Round(b_cuoc_dthu / (10 + (b_vat_tien1 * 10)) * b_vat_tien1 * 10, 4,
                                    MidpointRounding.AwayFromZero);
                                b_tong_cuoc = Math.Round(b_cuoc_dthu / (10 + (b_vat_tien1 * 10)) * 10, 4, MidpointRounding.AwayFromZero);
                            }


                        }
                        else
                        {
                            // Without chk_vat, no VAT is split off and the whole revenue becomes
                            // the total.
                            b_vat_tien = 0;
                            b_tong_cuoc = b_cuoc_dthu - b_vat_tien;
                        }
                    }
                    else
                    {
                        b_tong_cuoc = b_cuoc_dthu;
                        if (ma_nt.Text == "VND")
                        {
                            b_vat_tien = Math.Round(
                                b_cuoc_dthu / (10 + (b_vat_tien1 * 10)) * b_vat_tien1 * 10, 0,
                                MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            b_vat_tien = Math.Round(
                                b_cuoc_dthu / (10 + (b_vat_tien1 * 10)) * b_vat_tien1 * 10, 4,
                                MidpointRounding.AwayFromZero);
                        }
                    }



                    // What remains for the base charge and surcharge is the total minus the extra
                    // charge in cuoc_bs. Example: 100000 - 20000 = 80000.
                    b_cuoc_dthu1 = b_tong_cuoc - b_gtrinh_bs;
                    // For unit 710 on "QT" entries, P_HOI_PPNL is called so that b_phu_phi gets a
                    // percentage before it is used below. It only sets one when the current value
                    // is 0. The single & evaluates both conditions.
                    if (kq.ma_dvi == "710" & tn_qt.Text == "QT")
                    {
                        P_HOI_PPNL();
                    }
                    // A surcharge on the extra charge is applied only when both the "ppnl_dv" and
                    // "ppnl_cod" settings are "C". Example: cuoc_bs 20000 at b_phu_phi 15 gives
                    // 3000.
                    if (lenh.FQL_KTRA("ppnl_dv") == "C")
                    {
                        if (lenh.FQL_KTRA("ppnl_cod") == "C")
                        {
                            b_ppnl = Math.Round(b_gtrinh_bs * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                        }
                    }
                    else
                    {
                        b_ppnl = 0;
                    }
                    // Continuing the example, 80000 - 3000 = 77000 is left to split into base
                    // charge and surcharge.
                    b_cuoc_dthu1 = b_cuoc_dthu1 - b_ppnl;
                    // Decimal places for non-VND base charges: 4 in general, 2 for unit 231,
                    // matching the display format set in gr_lke_AfterCellActivate.
                    int b_sole = 4;
                    if (kq.ma_dvi == "231")
                        b_sole = 2;

                    if (ma_nt.Text == "VND")
                    {
                        if (lenh.FQL_KTRA("ppnl_hx") == "C")
                        {

                            // Removes the percentage surcharge from the remainder. Example: 77000
                            // / (1 + 10/100) = 70000 at b_phu_phi 10.
                            b_gtrinh = Math.Round(b_cuoc_dthu1 / (1 + ((double)b_phu_phi / 100)), 0, MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            // In VND without "ppnl_hx", rows whose "huyen" is "1" use a 1.2
                            // factor. Example: 77000 / (1.2 + 0.10) * 1.2 = 71076.92, rounded to
                            // 71077.
                            if (b_vung == "1")
                            {
                                b_gtrinh = Math.Round(b_cuoc_dthu1 / (1.2 + ((double)b_phu_phi / 100)) * 1.2, 0, MidpointRounding.AwayFromZero);
                            }
                            else
                                b_gtrinh = Math.Round(b_cuoc_dthu1 / (1 + ((double)b_phu_phi / 100)), 0, MidpointRounding.AwayFromZero);
                        }
                    }
                    else
                        b_gtrinh = Math.Round(b_cuoc_dthu1 / (1 + ((double)b_phu_phi / 100)), b_sole, MidpointRounding.AwayFromZero);
                    // The surcharge column collects everything above the base charge. Example:
                    // 3000 + 77000 - 70000 = 10000, so base, surcharge, extra charge and VAT add
                    // back to the revenue.
                    b_pphi = b_ppnl + b_cuoc_dthu1 - b_gtrinh;
                    // Values go back to the grid passed in as gr. The converted revenue below is
                    // always written to gr_lke's active row.
                    gr.ActiveRow.Cells["p_phi"].Value = b_pphi;
                    gr.ActiveRow.Cells["cuoc_chinh"].Value = b_gtrinh;
                    gr.ActiveRow.Cells["tong_cuoc"].Value = b_tong_cuoc;
                    gr.ActiveRow.Cells["vat"].Value = b_vat_tien;
                    if (ma_nt.Text == "USD")
                    {
                        // USD revenue is converted with the form's rate b_tg and rounded to a
                        // whole number. Any other currency is copied unchanged.
                        gr_lke.ActiveRow.Cells["dthu_qd"].Value = Math.Round(b_cuoc_dthu * b_tg, 0, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        gr_lke.ActiveRow.Cells["dthu_qd"].Value = b_cuoc_dthu;
                    }
                }
                // This runs whether or not the split above was redone, so "dthu_qd" always follows
                // the current revenue.
                if (ma_nt.Text == "USD")
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = Math.Round(b_cuoc_dthu * b_tg, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = b_cuoc_dthu;
                }
                // Moves to the next cell only when the check came from Enter in gr_lke_KeyDown,
                // which sets b_enter.
                if (b_enter)
                    next_cell(gr, b_so_cot);
            }
            catch
            {
                MessageBox.Show("Lỗi: Mã dịch vụ");
            }
        }
        #endregion
        #region Ktra nhan vien

        /// <summary>
        /// Checks the staff code in column b_cot against FSE.b_dt_cbo. The payment method in
        /// "pt_tt" decides whether a code is required. Every error path returns without moving, so
        /// the cursor stays in the cell.
        /// </summary>
        private void ktra_nv_gn(UltraGrid gr, string b_cot)
        {
            se_nsd kq = FSE.Fse_KTRA();
            string b_nv = chuyen.OBJ_S(gr.ActiveRow.Cells[b_cot].Text.Trim());
            // For unit 640, any code other than empty or "0" must exist in the "ma" column of
            // FSE.b_dt_cbo. Fi_TIM_ROW's negative result marks a missing code.
            if (b_nv != "" & b_nv != "0" & kq.ma_dvi == "640")
            {
                int j = bang.Fi_TIM_ROW(FSE.b_dt_cbo, "ma", b_nv);
                if (j < 0)
                {
                    MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo");
                    return;
                }
            }
            try
            {
                // ten_huyen is cleared first, so it shows a staff name only after a successful
                // lookup.
                ten_huyen.Text = "";
                // Payment method "T" requires a staff code. The matching "ten" is shown in
                // ten_huyen, and the cursor advances only when the code is found.
                if (gr.ActiveRow.Cells["pt_tt"].Value.ToString() == "T")
                {
                    if (b_nv == "")
                    {
                        MessageBox.Show("Lỗi: Thanh toán tiền-Nhập mã nhân viên nhận");
                        return;
                    }

                    if (b_nv != "")
                    {
                        int i = bang.Fi_TIM_ROW(FSE.b_dt_cbo, "ma", b_nv);
                        if (i < 0)
                        {
                            MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo");

                        }
                        else
                        {
                            ten_huyen.Text = FSE.b_dt_cbo.Rows[i]["ten"].ToString();
                            next_cell(gr_lke, b_so_cot);
                        }
                    }

                }
                else if (gr.ActiveRow.Cells["pt_tt"].Value.ToString() == "P")
                {
                    next_cell(gr_lke, b_so_cot);
                }
                else
                {
                    next_cell(gr_lke, b_so_cot);
                }
            }
            catch
            {
                MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo");
            }


        }
        #endregion
        #region Ktra Nhan vien
        /// <summary>
        /// Accepts only "LP" or "EMS" in column b_cot. Anything else shows a message and keeps the
        /// cursor in the cell.
        /// </summary>
        private void ktra_nv_phat(UltraGrid gr, string b_cot)
        {
            se_nsd kq = FSE.Fse_KTRA();
            try
            {
                string b_vung = chuyen.OBJ_S(gr.ActiveRow.Cells[b_cot].Text.Trim());
                if (b_vung != "LP" & b_vung != "EMS")
                {
                    MessageBox.Show("Lỗi:Chọn tuyến phát EMS hoặc LP");
                    return;
                }
                next_cell(gr_lke, b_so_cot);
            }
            catch
            {
                MessageBox.Show("Lỗi:Tuyến phát");
            }

        }

        #endregion
        #region P _LKE()

        /// <summary>
        /// Loads the document list for the entry date into gr_ctu and resets b_chuyen_hang to "0".
        /// </summary>
        private void P_LKE()
        {
            b_chuyen_hang = "0";
            int b_ngay = 0;
            // Text containing "/" is converted from its first 10 characters by CNG_SO. Otherwise
            // the digits are taken as ddMMyyyy and rearranged into a yyyyMMdd number: characters
            // 4–7, then 2–3, then 0–1.
            if (ngay_nh.Text.Contains("/"))
            {
                b_ngay = chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10));
            }
            else
            {
                b_ngay = int.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2));
            }
            object[] p = { b_ngay.ToString() };
            // The stored procedure CPN_CTU_LKE receives the date as text, and only the first
            // returned table is shown.
            DataSet ds = dbsql.Fds_LKE(p, "CPN_CTU_LKE");

            DataTable dt1 = ds.Tables[0];


            gr_ctu.DataSource = dt1;
            // Rows whose "ma_tke" is anything but "0" are colored cyan. The loop relies on
            // gr_ctu.Rows and DisplayLayout.Rows having the same order.
            for (int i = 0; i < gr_ctu.Rows.Count; i++)
            {
                if (gr_ctu.Rows[i].Cells["ma_tke"].Value.ToString() != "0")
                {
                    gr_ctu.DisplayLayout.Rows[i].CellAppearance.BackColor = Color.Cyan;
                }

            }
        }
        #endregion
        #region Them moi
        /// <summary>
        /// Starts a new document with ctu_moi and unlocks its name box for typing. The product list
        /// is reset to its first entry.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            ctu_moi();
            ten_ctu.ReadOnly = false;
            ten_ctu.Text = "";
            ten_ctu.Focus();
            ma_bcuoc.SelectedIndex = 0;

            // Reloads the shared FSE.b_dt_dv table from BP_MA_TSC_XEM_CTIET with the parameter 1.
            // Other forms that read FSE.b_dt_dv see the new data.
            FSE.b_dt_dv = dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
        }

        #endregion
        #region GR_KeyDown()

        /// <summary>
        /// Central key handler for gr_lke. F1/F2 open lookup windows depending on the column, Enter
        /// runs the column's check, and the arrow keys move between cells. Any exception is shown
        /// as its message.
        /// </summary>
        private void gr_lke_KeyDown(object sender, KeyEventArgs e)
        {

            se_nsd kq = FSE.Fse_KTRA();
            try
            {
                string b_cot = "";
                // With no active cell the key lookup throws. b_cot then stays empty and no
                // column-specific branch matches.
                try { b_cot = gr_lke.ActiveCell.Column.Key; }
                catch { }
                if (e.KeyCode == Keys.F2 & b_cot == "vung_sau")
                {
                    string vtinh = gr_lke.ActiveRow.Cells["ma_kh"].Text.Trim();
                    if (kq.ma_dvi == "190")
                    {
                        vtinh = P_HOI_MA_kh(vtinh);
                    }

                }
                // F1 on "vung_sau" opens frm_dvgt with the row's customer, product, weight,
                // destination and charge. Unit 190 first maps the customer code through
                // P_HOI_MA_kh. The waybill number is kept in b_act_so_hieu.
                if (e.KeyCode == Keys.F1 & b_cot == "vung_sau")
                {
                    string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text.Trim();
                    if (kq.ma_dvi == "190")
                    {
                        b_ma_kh = P_HOI_MA_kh(b_ma_kh);
                    }
                    string b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text.Trim();
                    b_act_so_hieu = b_so_hieu;
                    string b_loai_bp = ma_bcuoc.SelectedValue.ToString();
                    string b_ngay = chuyen.CNG_SO(ngay_nh.Text).ToString();
                    string b_klg = gr_lke.ActiveRow.Cells["kluong"].Text.Trim();
                    string b_tong_cuoc = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Trim();
                    string b_dvi = kq.ma_dvi;
                    string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text.Trim();
                    string b_huyen = gr_lke.ActiveRow.Cells["huyen"].Text.Trim();
                    string b_tdi = tinh_gui.Text;

                    transporter.Forms.GD.frm_dvgt f_dvgt = (transporter.Forms.GD.frm_dvgt)form2.Ff_MO("frm_dvgt");
                    // A new instance is built only when Ff_MO returns null. Otherwise the returned
                    // form is reused, and these constructor arguments are not passed to it.
                    if (f_dvgt == null) f_dvgt = new transporter.Forms.GD.frm_dvgt(b_so_hieu, b_ma_kh, b_loai_bp, b_klg, b_dvi, b_tinh, b_huyen, b_tong_cuoc, b_ma_vung, b_ngay, b_ma_dv, b_tdi);
                    // Making this form the owner ties the window's lifetime to this form and lets
                    // it reach back through Owner.
                    f_dvgt.Owner = this;
                    f_dvgt.Show();
                    f_dvgt.Activate();


                }
                if (e.KeyCode == Keys.F1 & b_cot == "ma_kh")
                {
                    BP_MA_CN_KH f_nh = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
                    if (f_nh == null) f_nh = new BP_MA_CN_KH();
                    f_nh.Owner = this;
                    f_nh.Show();
                    f_nh.Activate();
                }
                if (e.KeyCode == Keys.F1 & b_cot == "ma_kh")
                {
                    BP_MA_CN_KH f_nh = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
                    if (f_nh == null) f_nh = new BP_MA_CN_KH();
                    f_nh.Owner = this;
                    f_nh.Show();
                    f_nh.Activate();
                }
                if (e.KeyCode == Keys.F1 & b_cot == "tinh")
                {
                    BP_ma_tinh f_tinh = (BP_ma_tinh)form2.Ff_MO("BP_ma_tinh");
                    if (f_tinh == null) f_tinh = new BP_ma_tinh();
                    f_tinh.Owner = this;
                    f_tinh.Show();
                    f_tinh.Activate();
                }
                // F1 and F2 on "kluong" both open frm_sk for the row's so_id.
                if (e.KeyCode == Keys.F1 & b_cot == "kluong")
                {
                    string b_so_id = gr_lke.ActiveRow.Cells["so_id"].Text.Trim();
                    frm_sk f_sk = (frm_sk)form2.Ff_MO("frm_sk");
                    if (f_sk == null) f_sk = new frm_sk(b_so_id);
                    f_sk.Owner = this;
                    f_sk.Show();
                    f_sk.Activate();
                }
                if (e.KeyCode == Keys.F2 & b_cot == "kluong")
                {
                    string b_so_id = gr_lke.ActiveRow.Cells["so_id"].Text.Trim();
                    frm_sk f_sk = (frm_sk)form2.Ff_MO("frm_sk");
                    if (f_sk == null) f_sk = new frm_sk(b_so_id);
                    f_sk.Owner = this;
                    f_sk.Show();
                    f_sk.Activate();
                }
                if (e.KeyCode == Keys.Return)
                {
                    // b_enter tells ktra_dthu and gr_lke_AfterCellActivate that the move came from
                    // Enter. Their auto-advance and per-column setup depend on it.
                    b_enter = true;
                    // Each check receives gr_lke and its column key, and decides itself whether to
                    // advance. Columns listed here with only next_cell advance without a check.
                    switch (b_cot)
                    {
                        case "bill_dtac":
                            ktra_bill_dtac(gr_lke, "loai_bp");
                            break;
                        case "so_hieu":
                            {
                                ktra_bp(gr_lke, "so_hieu");
                                break;
                            }
                        case "loai_bp":
                            {
                                ktra_loai_bp(gr_lke, "loai_bp");
                                break;
                            }
                        case "ma_kh":
                            {
                                ktra_kh(gr_lke, "ma_kh");

                                break;
                            }
                        case "phong":
                            {
                                next_cell(gr_lke, b_so_cot);
                                break;
                            }
                        case "tinh":

                            {
                                ktra_tinh(gr_lke, "tinh");
                                break;
                            }
                        case "quan_huyen":
                            {
                                ktra_huyen();
                                break;
                            }
                        case "xa_calralix":
                            {
                                ktra_xa();
                                break;
                            }


                        case "dchi":
                            try
                            {
                                // If the "kieu_000" setting is "C", b_kieu_cty becomes "000". It
                                // is a form field, so it stays "000" for later rows. Errors
                                // reading the setting are ignored.
                                if (lenh.FQL_KTRA("kieu_000") == "C")
                                {
                                    b_kieu_cty = "000";
                                }
                            }
                            catch { }
                            // In mode "000" an empty address is rejected. When b_kieu_cty is
                            // anything else, Enter on "dchi" does not advance at all.
                            if (b_kieu_cty == "000")
                            {
                                string diachi = gr_lke.ActiveRow.Cells["dchi"].Text.ToString().Trim();
                                if (diachi == "")
                                {
                                    MessageBox.Show("loi: Chưa nhập địa chỉ chi tiết :loi");
                                }
                                else
                                {
                                    next_cell(gr_lke, b_so_cot);
                                }
                            }

                            break;
                        case "dien_thoai":
                            ktra_dthoai(gr_lke, "dien_thoai");

                            break;

                        case "huyen":
                            {
                                next_cell(gr_lke, b_so_cot);
                                break;
                            }

                        case "kluong":
                            {
                                ktra_kluong(gr_lke, "kluong");
                                break;
                            }

                        case "vung_sau":
                            {
                                ktra_dv(gr_lke, "vung_sau");

                                break;
                            }
                        // Enter on "cuoc_chinh" recomputes the total with tong_cuoc1 before moving
                        // on.
                        case "cuoc_chinh":
                            {
                                tong_cuoc1();
                                next_cell(gr_lke, b_so_cot);
                                break;
                            }
                        case "dthu":
                            {
                                ktra_dthu(gr_lke, "dthu");
                                break;
                            }
                        case "pt_tt":
                            {
                                ktra_ttoan(gr_lke, "pt_tt");
                                break;
                            }
                        case "ng_nhan":
                            {
                                ktra_nv_gn(gr_lke, "ng_nhan");

                                break;
                            }

                        case "cod":
                            {
                                ktra_cod(gr_lke, "cod");

                                break;
                            }
                        default:
                            // In "ng_phat" Enter calls xuong_dong. Every column not listed above
                            // goes through next_cell.
                            if (b_cot == "ng_phat")
                            {

                                xuong_dong(gr_lke);
                            }
                            else
                                next_cell(gr_lke, b_so_cot);
                            break;
                    }

                }
                if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
                {
                    // For units 640, 641 and 642 the handler returns here. The arrow keys then get
                    // only the grid's own handling, and the Left/Right and F1 branches below are
                    // skipped.
                    if (kq.ma_dvi == "640" | kq.ma_dvi == "641" | kq.ma_dvi == "642")
                    {
                        return;
                    }

                    // The row index is clamped to the grid. Example: Down on the last row keeps i
                    // = Count - 1, and Up on row 0 keeps 0.
                    int i = gr_lke.ActiveRow.Index;
                    int j = gr_lke.Rows.Count - 1;
                    if (e.KeyCode == Keys.Down)
                    {
                        if (i < j)
                            i++;
                    }
                    else
                    {
                        if (i > 0)
                            i--;
                    }
                    // The same column is activated in the new row, except "pt_tt", which keeps the
                    // grid's own behavior.
                    if (b_cot != "pt_tt")
                    {
                        gr_lke.Rows[i].Cells[b_cot].Activate();
                        gr_lke.PerformAction(UltraGridAction.ActivateCell);
                    }
                }
                if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
                {
                    if (e.KeyCode == Keys.Right)
                    {
                        next_cell(gr_lke, b_so_cot);
                    }
                    else
                    {
                        // Left from "kluong_qd" uses the grid's PrevCell instead of prev_cell.
                        if (b_cot == "kluong_qd")
                        {
                            gr_lke.PerformAction(UltraGridAction.PrevCell);
                        }
                        else
                            prev_cell(gr_lke, b_so_cot);
                    }
                }
                // This second F1 pass opens the customer or province window again without setting
                // Owner. It runs after the branches above in the same key press.
                if (e.KeyCode == Keys.F1)
                {
                    switch (b_cot)
                    {
                        case "ma_kh":

                            BP_MA_CN_KH f_nh = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
                            if (f_nh == null) f_nh = new BP_MA_CN_KH();
                            f_nh.Show();
                            f_nh.Activate();
                            break;
                        case "tinh":

                            BP_ma_tinh f_tinh = (BP_ma_tinh)form2.Ff_MO("BP_ma_tinh");
                            if (f_tinh == null) f_tinh = new BP_ma_tinh();
                            f_tinh.Show();
                            f_tinh.Activate();
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }



        }

        #endregion
        #region gr_lke_AfterCellActivate()

        /// <summary>
        /// Runs on every cell activation in gr_lke. District and commune lists, the unit-210
        /// customer default and the "ch_ct" flag apply always. The per-column setup in the switch
        /// runs only after Enter (b_enter).
        /// </summary>
        private void gr_lke_AfterCellActivate(object sender, EventArgs e)
        {
            se_nsd kq = FSE.Fse_KTRA();
            string sw_cot = gr_lke.ActiveCell.Column.Key;
            string ma_kh5 = gr_lke.ActiveCell.Row.Cells["ma_kh"].Value.ToString();
            if (sw_cot == "quan_huyen")
            {
                huyen_lke();
            }
            if (sw_cot == "xa_calralix")
            {
                xa_lke();

            }
            // For unit 210, an empty customer code is filled from b_ma_kh_spx. The local copy is
            // updated too, so the address and name lookups below use it.
            if (kq.ma_dvi == "210" & ma_kh5 == "")
            {
                gr_lke.ActiveRow.Cells["ma_kh"].Value = b_ma_kh_spx;
                ma_kh5 = b_ma_kh_spx;
            }
            if (gr_lke.ActiveCell.Row.Cells["so_id_ctu"].ToString() != "")
            {
                gr_lke.ActiveCell.Row.Cells["ch_ct"].Value = "1";
            }

            if (b_enter)
            {
                try
                {
                    // Errors in any of these setups are swallowed silently, so activation never
                    // shows an exception from here.
                    switch (sw_cot)
                    {
                        case "tinh":
                            {
                                // Non-VND entries pick destinations from dr_den, while VND allows
                                // free typing. When tn_qt is visible, its value decides instead:
                                // "QT" uses dr_den, anything else clears the list.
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
                            }
                        case "kluong":
                            {
                                // USD amounts are formatted with 2 decimals for unit 231 and 4
                                // otherwise, matching the rounding in ktra_dthu.
                                if (ma_nt.Text == "USD")
                                {
                                    string ma = "###.###.###";

                                    if (kq.ma_dvi == "231")
                                        ma += ".##";
                                    else
                                        ma += ".####";
                                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = ma;
                                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = ma;
                                    gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = ma;
                                    gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = ma;
                                    gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = ma;
                                    gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = ma;
                                }
                                try
                                {

                                    // The weight mask is reset to whole digits before decimals are
                                    // appended, so repeated activations do not stack decimal
                                    // parts.
                                    gr_lke.DisplayLayout.Bands[0].Columns["kluong"].MaskInput = "nnn,nnn,nnn";
                                    // The number of decimals comes from the "so_tp" column of
                                    // b_dt_sp for the row's product. Example: so_tp 3 gives
                                    // "nnn,nnn,nnn.nnn". Values outside 1–6 add no decimals.
                                    int kk = bang.Fi_TIM_ROW(b_dt_sp, "ma", gr_lke.ActiveRow.Cells["loai_bp"].Value.ToString());
                                    int b_so_tp = int.Parse(b_dt_sp.Rows[kk]["so_tp"].ToString());
                                    string datdau = "";
                                    if (kk >= 0)
                                    {
                                        if (b_so_tp == 1) datdau = ".n";
                                        if (b_so_tp == 2) datdau = ".nn";
                                        if (b_so_tp == 3) datdau = ".nnn";
                                        if (b_so_tp == 4) datdau = ".nnnn";
                                        if (b_so_tp == 5) datdau = ".nnnnn";
                                        if (b_so_tp == 6) datdau = ".nnnnnn";

                                    }
                                    int i = bang.Fi_TIM_ROW(b_dt_sp, "ma", gr_lke.ActiveRow.Cells["loai_bp"].Value.ToString());

                                    gr_lke.DisplayLayout.Bands[0].Columns["kluong"].MaskInput += datdau;
                                }
                                catch
                                {

                                }
                                break;
                            }
                        case "dchi":

                            // Appends a column header hint to ten_huyen on each activation of
                            // "dchi".
                            ten_huyen.Text += "       Tên người nhận***Điện thoại nhận***Địa chỉ nhận";
                            try
                            {
                                // Unit 631 skips the address and recipient lookups. The return
                                // also leaves the whole handler.
                                if (kq.ma_dvi == "631")
                                {
                                    return;
                                }
                                b_dt_dchi = null;
                                b_dt_ten_nhan = null;
                                // Addresses saved for the current customer are loaded by
                                // CPN_DCHI_KH_LKE into the dr_dchi_ct drop-down. The cached
                                // recipient-name table is cleared at the same time.
                                b_dt_dchi = dbsql.Fdt_LKE(ma_kh5, "CPN_DCHI_KH_LKE");
                                dr_dchi_ct.DataSource = b_dt_dchi;
                            }
                            catch (Exception ed)
                            {
                                MessageBox.Show(ed.Message);
                            }
                            break;
                        case "ten_kh":
                            try
                            {
                                if (kq.ma_dvi == "631")
                                {
                                    return;
                                }

                                b_dt_ten_nhan = null;
                                // Recipient names saved for the customer are loaded into
                                // dr_ten_nhan through CPN_TEN_NHAN_LKE.
                                b_dt_ten_nhan = dbsql.Fdt_LKE(ma_kh5, "CPN_TEN_NHAN_LKE");
                                dr_ten_nhan.DataSource = b_dt_ten_nhan;
                            }
                            catch (Exception ed)
                            {
                                MessageBox.Show(ed.Message);
                            }
                            break;
                        case "vung_sau":
                            {

                                ktra_bs(gr_lke, "vung_sau");

                                break;
                            }

                        case "cuoc_chinh":
                            {
                                // A default base charge comes from cuoc_chinh1 only when the cell
                                // is empty or "0". A value already typed is kept.
                                if (gr_lke.ActiveRow.Cells["cuoc_chinh"].Value.ToString() == "" || (gr_lke.ActiveRow.Cells["cuoc_chinh"].Value.ToString() == "0"))
                                {
                                    cuoc_chinh1();
                                }
                                break;
                            }
                        case "cuoc_bs":
                            {
                                break;
                            }
                        case "tong_cuoc":
                            {
                                tong_cuoc1();
                                break;
                            }

                        case "ghi_chu":
                            {
                                // Leaving the note column recomputes the total, unless the dthu
                                // checkbox is checked.
                                if (!dthu.Checked)
                                {
                                    tong_cuoc1();
                                }
                                break;
                            }

                        case "loai_bp":
                            ktra_lbp(gr_lke, "loai_bp");
                            break;
                        case "quan_huyen":
                            huyen_lke();
                            break;
                        case "xa_calralix":
                            xa_lke();
                            break;
                        case "so_hieu":
                            // Keeps the waybill number as it was before editing in b_so_hieu_cu,
                            // for comparison with the new value.
                            b_so_hieu_cu = gr_lke.ActiveRow.Cells["so_hieu"].Value.ToString();
                            break;
                    }
                }
                catch (Exception)
                {

                }
            }


        }

        #endregion
        #region ten dich vu
        /// <summary>
        /// Looks up the surcharge percentage for the active row through CPN_HOI_PPNL. It passes
        /// customer (mapped through P_HOI_MA_kh for unit 190), product, destination province,
        /// district and sending province.
        /// </summary>
        private void P_HOI_PPNL()
        {
            se_nsd kq = FSE.Fse_KTRA();
            String b_den = gr_lke.ActiveRow.Cells["tinh"].Text;
            string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
            if (kq.ma_dvi == "190")
            {
                b_ma_kh = P_HOI_MA_kh(b_ma_kh);
            }
            string b_huyen = gr_lke.ActiveRow.Cells["huyen"].Text;
            String b_loai_bp = gr_lke.ActiveRow.Cells["loai_bp"].Text;
            String b_tinh_di = tinh_gui.Text;

            object[] p = { b_ma_kh, b_loai_bp, b_den, b_huyen, b_tinh_di };
            DataTable dt1 = new DataTable();
            try
            {
                dt1 = dbsql.Fdt_LKE(p, "CPN_HOI_PPNL");
                // b_phu_phi is set only while it is 0, so this method never replaces a nonzero
                // percentage. Example: a value of 15 from an earlier row stays in place.
                if (b_phu_phi == 0)
                {
                    try
                    {
                        // The first cell of the first row is read as an integer. An empty result
                        // or non-integer text is ignored and leaves b_phu_phi at 0.
                        b_phu_phi = int.Parse(dt1.Rows[0][0].ToString());
                    }
                    catch
                    {

                    }
                }
            }
            catch (Exception e)
            {
                // Database errors are shown as their message, and b_phu_phi keeps its previous
                // value.
                MessageBox.Show(e.Message);
            }

        }
        #endregion
    }
}
