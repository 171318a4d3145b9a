using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Cthuvien;
using static Cthuvien.se;
using System.Linq;
namespace QuameFen.Forms.GD
{
    public partial class giao_dich : fnhap
    {
        #region Ktra dthu
        /// <summary>
        /// Splits the entered revenue (dthu) of the active row into base charge, surcharge, charge
        /// before VAT and VAT, then writes them back to the row. It runs when Enter is pressed on
        /// the dthu column.
        /// </summary>
        private void ktra_dthu(UltraGrid gr, string b_cot)
        {
            se_nsd sf = Cthuvien.se.Fse_KTRA();
            //công thức tổng cước
            double ca = 0, cc = 0, ck = 0;
            // These are the split values already on the row. If dthu already equals tong_cuoc +
            // vat, the split is skipped and only the converted revenue is refreshed.
            double cf = chuyen.OBJ_N(gr.ActiveRow.Cells["tong_cuoc"].Text.Trim());
            double ci = chuyen.OBJ_N(gr.ActiveRow.Cells["vat"].Text.Trim());
            // When huyen is "1", the VND base-charge formula below uses the 1.2 divisor.
            string ting = gr.ActiveRow.Cells["huyen"].Text.Trim();
            double cd = chuyen.OBJ_N(gr.ActiveRow.Cells["dthu"].Text.Trim());
            double ch = 0, ct;
           ////Vat
			if (chuyen.CNG_SO(ngay_nh.Text) < 20230700)
            {
                b_vat = 10;
                b_vat_dv = 10;
            }
			if (chuyen.CNG_SO(ngay_nh.Text) >= 20230700)
            {
                b_vat = 8;
                b_vat_dv = 8;
            }
            // ct is the VAT rate as a fraction, e.g. 8 gives 0.08.
            ct = (b_vat / 100);
            try
            {
                // Only recompute when the stored total plus VAT no longer matches the revenue.
                // Otherwise an unchanged row keeps any figures edited by hand.
                if (cd != cf + ci)
                {
                    //Tinh vat và tổng cước bưu gửi (đã bao gồm VAT)
                    if (b_vat > 0)
                    {
                        // When the VAT box is checked, revenue is treated as VAT-inclusive and
                        // split back out. With ct 0.08 and dthu 108000: 108000 / 10.8 = 10000, so
                        // ci = 10000 * 0.8 = 8000 and cf = 10000 * 10 = 100000. VND rounds to
                        // whole units; other currencies keep 4 decimals.
                        if (chk_vat.Checked == true)
                        {
                            if (((System.Windows.Forms.Control)ma_nt).Text == "VND")
                            {
                                ci = Math.Round(chuyen.OBJ_N(gr.ActiveRow.Cells["dthu"].Text.Trim())
                                    / ((10 + (ct * 10))) * ct * 10, 0, MidpointRounding.AwayFromZero);
                                cf = Math.Round((chuyen.OBJ_N(gr.ActiveRow.Cells["dthu"].Text.Trim())
                                      / ((10 + (ct * 10)))) * 10, 0, MidpointRounding.AwayFromZero);
                            }
                            else
                            {
                                ci = Math.Round(chuyen.OBJ_N(gr.ActiveRow.Cells["dthu"].Text.Trim())
                                    / ((10 + (ct * 10))) * ct * 10, 4, MidpointRounding.AwayFromZero);
                                cf = Math.Round((chuyen.OBJ_N(gr.ActiveRow.Cells["dthu"].Text.Trim())
                                      / ((10 + (ct * 10)))) * 10, 4, MidpointRounding.AwayFromZero);
                            }
                        }
                        else
                        {
                            // With VAT unchecked, no VAT is taken out and the whole revenue
                            // becomes tong_cuoc.
                            ci = 0;
                            cf = chuyen.OBJ_N(gr.ActiveRow.Cells["dthu"].Text.Trim()) - ci;
                        }
                    }

                    else
                    {

                        // Here the whole revenue is kept as tong_cuoc, and VAT is still derived as
                        // the VAT-inclusive share of it.
                        cf = chuyen.OBJ_N(gr.ActiveRow.Cells["dthu"].Text.Trim());
                        if (((System.Windows.Forms.Control)ma_nt).Text == "VND")
                            ci = Math.Round(chuyen.OBJ_N(gr.ActiveRow.Cells["dthu"].Text.Trim())
                                / ((10 + (ct * 10))) * ct * 10, 0, MidpointRounding.AwayFromZero);
                        else
                            ci = Math.Round(chuyen.OBJ_N(gr.ActiveRow.Cells["dthu"].Text.Trim())
                                / ((10 + (ct * 10))) * ct * 10, 4, MidpointRounding.AwayFromZero);
                    }
                    ////Tính phụ phí
                    ch = cf - chuyen.OBJ_N(gr.ActiveRow.Cells["cuoc_bs"].Text.Trim());

                    //Chuyen hang
                    if (sf.ma_dvi == "710" & ((System.Windows.Forms.Control)tn_qt).Text == "QT")
                    {
                        // For unit 710 on international (QT) items, P_HOI_PPNL runs before the
                        // surcharge flags are read. It may set b_phu_phi, the surcharge percent
                        // used below.
                        P_HOI_PPNL();
                    }
                    // ck is a percentage of cuoc_bs, taken only when both ppnl_dv and ppnl_cod are
                    // "C". With cuoc_bs 50000 and b_phu_phi 10, ck = 5000.
                    if (lenh.FQL_KTRA("ppnl_dv") == "C")
                    {
                        if (lenh.FQL_KTRA("ppnl_cod") == "C")
                            ck = Math.Round(chuyen.OBJ_N(gr.ActiveRow.Cells["cuoc_bs"].Text.Trim()) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);

                    }
                    else ck = 0;
                    // ck is removed from ch so the base-charge split below works only on the
                    // remainder. It is added back into the surcharge at cc.
                    ch = ch - ck;


                    // Decimal places for non-VND base charge: unit 231 uses 2 and all others 4.
                    // This matches the .## / .#### display formats set when the kluong cell is
                    // activated.
                    int custDigits = 4;
                    if (sf.ma_dvi == "231") custDigits = 2;
                    if (((System.Windows.Forms.Control)ma_nt).Text == "VND")
                    {
                        // The base charge is what remains after removing b_phu_phi percent. With
                        // ch 110000 and b_phu_phi 10: 110000 / 1.1 = 100000.
                        if (lenh.FQL_KTRA("ppnl_hx") == "C")
                            ca = Math.Round(chuyen.OBJ_N(ch) / ((1 + (b_phu_phi / 100))), 0, MidpointRounding.AwayFromZero);
                        else
                        {
                            // For huyen "1", the 1.2 factor is added to the divisor and multiplied
                            // back in. With ch 130000 and b_phu_phi 10: 130000 / 1.3 * 1.2 =
                            // 120000.
                            if (ting == "1")
                            {
                                ca = Math.Round(chuyen.OBJ_N(ch) / ((1.2 + (b_phu_phi / 100))) * 1.2, 0, MidpointRounding.AwayFromZero);
                            }
                            else ca = Math.Round(chuyen.OBJ_N(ch) / ((1 + (b_phu_phi / 100))), 0, MidpointRounding.AwayFromZero);
                        }

                    }
                    else ca = Math.Round(chuyen.OBJ_N(ch) / ((1 + (b_phu_phi / 100))), custDigits, MidpointRounding.AwayFromZero);

                    // The surcharge is everything not in the base charge, so p_phi + cuoc_chinh
                    // always equals ch + ck. With ck 0, ch 110000 and ca 100000, cc = 10000.
                    cc = ck + ch - ca;

                    gr.ActiveRow.Cells["p_phi"].Value = cc;
                    gr.ActiveRow.Cells["cuoc_chinh"].Value = ca;
                    gr.ActiveRow.Cells["tong_cuoc"].Value = cf;
                    gr.ActiveRow.Cells["vat"].Value = ci;

                    // The converted revenue dthu_qd is dthu times the rate b_tg for USD, rounded
                    // to whole units. Any other currency copies dthu unchanged.
                    if (((System.Windows.Forms.Control)ma_nt).Text == "USD")
                    {
                        gr_lke.ActiveRow.Cells["dthu_qd"].Value = System.Math.Round(chuyen.OBJ_N(gr.ActiveRow.Cells["dthu"].Text.Trim()) * b_tg, 0, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        gr_lke.ActiveRow.Cells["dthu_qd"].Value = chuyen.OBJ_N(gr.ActiveRow.Cells["dthu"].Text.Trim());
                    }
                }
                // dthu_qd is refreshed whether or not the split above ran, so a rate change still
                // reaches rows whose split was skipped.
                if (((System.Windows.Forms.Control)ma_nt).Text == "USD")
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = System.Math.Round(chuyen.OBJ_N(gr.ActiveRow.Cells["dthu"].Text.Trim()) * b_tg, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = chuyen.OBJ_N(gr.ActiveRow.Cells["dthu"].Text.Trim());
                }

                // The cursor advances only when this check came from the Enter key.
                if (b_enter == true)
                    this.next_cell(gr, b_so_cot);
            }
            catch
            {
                // Any failure here, including a missing column or no active row, is reported as a
                // service-code error. The row is left partly updated.
                MessageBox.Show("Lỗi: Mã dịch vụ");
                return;
            }
        }
        #endregion
        #region ktra nguong nhan
        /// <summary>
        /// Checks the receiving staff or payer code in b_cot according to the payment type pt_tt.
        /// It moves to the next cell only when the check passes.
        /// </summary>
        private void ktra_nv_gn(UltraGrid gr, string b_cot)
        {
            se_nsd sf = Cthuvien.se.Fse_KTRA();
            string as1 = Cthuvien.chuyen.OBJ_S(gr.ActiveRow.Cells[b_cot].Text.Trim());
            // Unit 640 checks any non-empty, non-"0" code against the staff list before the
            // payment-type rules run.
            if (as1 != "" & as1 != "0")
            {
                if (sf.ma_dvi == "640")
                {
                    int dr = bang.Fi_TIM_ROW(Cthuvien.se.b_dt_cbo, "ma", as1);
                    if (dr < 0)
                    {
                        MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo");
                        return;
                    }
                }
            }
            try
            {
                ten_huyen.Text = "";

                // For payment type "T", a staff code is required. Its name is shown in ten_huyen
                // as confirmation.
                if (gr.ActiveRow.Cells["pt_tt"].Value.ToString() == "T")
                {
                    if (as1 == "")
                    {
                        MessageBox.Show("Lỗi: Thanh toán tiền-Nhập mã nhân viên nhận");
                        return;
                    }

                    if (as1 != "")
                    {
                        int ai = bang.Fi_TIM_ROW(Cthuvien.se.b_dt_cbo, "ma", as1);
                        if (ai < 0)
                        {
                            MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo");
                            return;
                        }
                        else
                        {
                            ten_huyen.Text = Cthuvien.se.b_dt_cbo.Rows[ai]["ten"].ToString();
                        }

                    }
                    next_cell(gr_lke, b_so_cot);

                }
                else if (gr.ActiveRow.Cells["pt_tt"].Value.ToString() == "P")
                {
                    // For payment type "P", company types 740 and 200, or a hidden ng_phat column,
                    // skip the payer check entirely.
                    if (b_kieu_cty == "740" || b_kieu_cty == "200")
                    {
                        next_cell(gr_lke, b_so_cot);
                    }
                    else if (gr_lke.DisplayLayout.Bands[0].Columns["ng_phat"].Hidden)
                    {
                        next_cell(gr_lke, b_so_cot);
                    }
                    else
                    {
                        if (as1 == "")
                        {
                            MessageBox.Show("Lỗi: NNTT-Nhập đối tượng thanh toán: D-Đơn vị, Đối tác;K-Khách hàng; ");
                            return;
                        }
                        // The payer code is a one-letter prefix plus a code. "K" means customer,
                        // looked up in b_dt_ma_kh. "D" means unit or partner, looked up in
                        // b_dt_dvi first and then in b_dt_ma_kh. as1 is non-empty here, so
                        // Substring(0, 1) cannot throw.
                        string as2 = as1.Substring(0, 1);
                        string as3 = as1.Substring(1);
                        if (as2 == "K")
                        {
                            int dr = bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ma", as3);
                            if (dr < 0)
                            {
                                MessageBox.Show("Lỗi:Mã khách hàng chưa khai báo");
                                return;
                            }
                            next_cell(gr_lke, b_so_cot);
                        }
                        else if (as2 == "D")
                        {
                            int dr = bang.Fi_TIM_ROW(Cthuvien.se.b_dt_dvi, "ma", as3);
                            if (dr < 0)
                            {
                                dr = bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ma", as3);
                                if (dr < 0)
                                {
                                    MessageBox.Show("Lỗi:Chưa khai báo đối tượng thu hộ");
                                    return;
                                }
                                next_cell(gr_lke, b_so_cot);
                            }
                            else
                            {
                                next_cell(gr_lke, b_so_cot);
                            }

                        }
                        else
                        {
                            MessageBox.Show("Lỗi: NNTT-Nhập đối tượng thanh toán: D-đơn vị, Đối tác;K-Khách hàng");
                            return;
                        }
                    }
                }
                else
                {
                    next_cell(gr_lke, b_so_cot);
                }
            }
            catch
            {
                MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo");
                return;
            }
        }
        #endregion
        #region ktra_nv_phat
        /// <summary>
        /// Only the delivery routes "LP" and "EMS" are accepted, and the comparison is
        /// case-sensitive. Any other value keeps the cursor in the cell.
        /// </summary>
        private void ktra_nv_phat(UltraGrid gr, string b_cot)
        {
            se_nsd sf = Cthuvien.se.Fse_KTRA();
            try
            {
                string as1 = Cthuvien.chuyen.OBJ_S(gr.ActiveRow.Cells[b_cot].Text.Trim());
                if (as1 != "LP" & as1 != "EMS")
                {
                    MessageBox.Show("Lỗi:Chọn tuyến phát EMS hoặc LP");
                    return;
                }
                next_cell(gr_lke, b_so_cot);
            }
            catch
            {
                MessageBox.Show("Lỗi:Tuyến phát");
                return;
            }
        }
        #endregion
        #region P_LKE
        /// <summary>
        /// Lists the vouchers for the entry date in gr_ctu. b_chuyen_hang is reset to "0" first.
        /// </summary>
        private void P_LKE()
        {
            b_chuyen_hang = "0";
            int a = 0;
            // A date typed without slashes is taken as ddMMyyyy and reordered to yyyyMMdd, e.g.
            // "05072023" becomes 20230705. A date with slashes goes through CNG_SO on its first 10
            // characters.
            if (!ngay_nh.Text.Contains("/"))
            {
                a = int.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2));
            }
            else
            {
                a = Cthuvien.chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10));
            }
            object[] oPara1 = { a.ToString() };
            DataSet ds_tra = Cthuvien.dbsql.Fds_LKE(oPara1, "CPN_CTU_LKE");
            DataTable dt_tra = ds_tra.Tables[0];
            //
            gr_ctu.DataSource = dt_tra;
            // Vouchers whose ma_tke is not "0" are shaded cyan.
            for (int i = 0; i < gr_ctu.Rows.Count; i++)
            {
                if (gr_ctu.Rows[i].Cells["ma_tke"].Value.ToString() != "0")
                { gr_ctu.DisplayLayout.Rows[i].CellAppearance.BackColor = System.Drawing.Color.Cyan; }
            }
        }
        #endregion
        /// <summary>
        /// Starts a new voucher. It clears and unlocks its name, resets the charge table selection
        /// and reloads b_dt_dv.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {

            ctu_moi();
            ten_ctu.ReadOnly = false;
            ten_ctu.Text = "";
            ten_ctu.Focus();
            ma_bcuoc.SelectedIndex = 0;
            Cthuvien.se.b_dt_dv = dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
        }
        #region gr_lke_KeyDown
        private void gr_lke_KeyDown(object sender, KeyEventArgs e)
        {
            se_nsd sf = Cthuvien.se.Fse_KTRA();
            try
            {
                string as1 = "";
                // With no active cell, as1 stays "" and none of the column-specific keys below
                // match.
                try
                {
                    as1 = gr_lke.ActiveCell.Column.Key;
                }
                catch
                { }
                //them nhanh
                if (e.KeyCode == Keys.F2 & as1 == "vung_sau")
                {
                    string as2 = gr_lke.ActiveRow.Cells["ma_kh"].Text.Trim();
                    // Only unit 190 resolves the customer code through P_HOI_MA_kh.
                    if (sf.ma_dvi == "190")
                    {
                        as2 = P_HOI_MA_kh(as2);
                    }
                }
                //diem phat thanh ma va ten  ok
                if (e.KeyCode == Keys.F1 & as1 == "vung_sau")
                {
                    string as2 = gr_lke.ActiveRow.Cells["ma_kh"].Text.Trim();
                    if (sf.ma_dvi == "190")
                    {
                        as2 = P_HOI_MA_kh(as2);
                    }
                    string as3 = gr_lke.ActiveRow.Cells["so_hieu"].Text.Trim();
                    b_act_so_hieu = as3;
                    string as4 = ma_bcuoc.SelectedValue.ToString();
                    string as5 = chuyen.CNG_SO(ngay_nh.Text).ToString();
                    string as6 = gr_lke.ActiveRow.Cells["kluong"].Text.Trim();
                    string as7 = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Trim();
                    string as8 = sf.ma_dvi;
                    string as9 = gr_lke.ActiveRow.Cells["tinh"].Text.Trim();
                    string as10 = gr_lke.ActiveRow.Cells["huyen"].Text.Trim();
                    string as11 = tinh_gui.Text;
                    // An already open frm_dvgt is reused as is, so the row values are passed only
                    // when the form is first created. b_act_so_hieu still records the current item
                    // number.
                    transporter.Forms.GD.frm_dvgt oForm = (transporter.Forms.GD.frm_dvgt)form2.Ff_MO("frm_dvgt");
                    if (oForm == null) oForm = new transporter.Forms.GD.frm_dvgt(as3, as2, as4, as6, as8, as9, as10, as7, b_ma_vung, as5, b_ma_dv, as11);
                    oForm.Owner = this;
                    oForm.Show();
                    oForm.Activate();
                }
                //diem goc ma
                if (e.KeyCode == Keys.F1 & as1 == "ma_kh")
                {
                    BP_MA_CN_KH oForm = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
                    if (oForm == null) oForm = new BP_MA_CN_KH();
                    oForm.Owner = this;
                    oForm.Show();
                    oForm.Activate();
                }
                //diem goc ten
                if (e.KeyCode == Keys.F1 & as1 == "ma_kh")
                {
                    BP_MA_CN_KH oForm = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
                    if (oForm == null) oForm = new BP_MA_CN_KH();
                    oForm.Owner = this;
                    oForm.Show();
                    oForm.Activate();
                }
                //diem den ma= ok
                if (e.KeyCode == Keys.F1 & as1 == "tinh")
                {
                    BP_ma_tinh oForm = (BP_ma_tinh)form2.Ff_MO("BP_ma_tinh");
                    if (oForm == null) oForm = new BP_ma_tinh();
                    oForm.Owner = this;
                    oForm.Show();
                    oForm.Activate();
                }



                //ct_khoi Khhai bao
                if (e.KeyCode == Keys.F1 & as1 == "kluong")
                {
                    // Unit 430 uses its own weight-entry form. Both forms receive the row's so_id.
                    if (sf.ma_dvi == "430")
                    {
                        string as2 = gr_lke.ActiveRow.Cells["so_id"].Text.Trim();
                        khoi_luong_430 oForm = (khoi_luong_430)form2.Ff_MO("khoi_luong_430");
                        if (oForm == null) oForm = new khoi_luong_430(as2);
                        oForm.Owner = this;
                        oForm.Show();
                        oForm.Activate();
                    }
                    else
                    {
                        string as2 = gr_lke.ActiveRow.Cells["so_id"].Text.Trim();
                        frm_sk oForm = (frm_sk)form2.Ff_MO("frm_sk");
                        if (oForm == null) oForm = new frm_sk(as2);
                        oForm.Owner = this;
                        oForm.Show();
                        oForm.Activate();
                    }

                }
                //tra cuu ks
                if (e.KeyCode == Keys.F2 & as1 == "kluong")
                {
                    if (sf.ma_dvi == "430")
                    {
                        string as2 = gr_lke.ActiveRow.Cells["so_id"].Text.Trim();
                        khoi_luong_430 oForm = (khoi_luong_430)form2.Ff_MO("khoi_luong_430");
                        if (oForm == null) oForm = new khoi_luong_430(as2);
                        oForm.Owner = this;
                        oForm.Show();
                        oForm.Activate();
                    }
                    else
                    {
                        string as2 = gr_lke.ActiveRow.Cells["so_id"].Text.Trim();
                        frm_sk oForm = (frm_sk)form2.Ff_MO("frm_sk");
                        if (oForm == null) oForm = new frm_sk(as2);
                        oForm.Owner = this;
                        oForm.Show();
                        oForm.Activate();
                    }
                }


                // Enter flags b_enter so the checks and the AfterCellActivate handler know the
                // move came from Enter. It then runs the check for the current column, and each
                // check advances the cursor itself.
                if (e.KeyCode == Keys.Return)
                {
                    b_enter = true;
                    switch (as1)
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
                        default:
                            //Xuong dong
                            if (as1 == "ng_phat")
                            {
                                xuong_dong(gr_lke);
                            }
                            else
                                next_cell(gr_lke, b_so_cot);
                            break;

                    }
                }
                //
                if (e.KeyCode == Keys.Down | e.KeyCode == Keys.Up)
                {
                    // Units 640, 641 and 642 keep the grid's default Up/Down behaviour. Others
                    // move to the same column one row up or down, stopping at the first and last
                    // rows.
                    if (sf.ma_dvi == "640" | sf.ma_dvi == "641" | sf.ma_dvi == "642")
                    {

                    }
                    else
                    {
                        int ai = gr_lke.ActiveRow.Index;
                        int aa = gr_lke.Rows.Count - 1;
                        if (e.KeyCode == Keys.Down)
                        {
                            if (ai < aa)
                                ai++;
                        }
                        else
                        {
                            if (ai > 0)
                                ai--;
                        }
                        // The pt_tt column is not re-activated here, so the grid's own handling of
                        // that column applies.
                        if (as1 != "pt_tt")
                        {
                            gr_lke.Rows[ai].Cells[as1].Activate();
                            gr_lke.PerformAction(UltraGridAction.ActivateCell);
                        }
                    }
                }
                //
                if (e.KeyCode == Keys.Left | e.KeyCode == Keys.Right)
                {
                    if (e.KeyCode == Keys.Right) { next_cell(gr_lke, b_so_cot); }
                    else
                    {
                        // Left from kluong_qd uses the grid's own previous-cell action instead of
                        // prev_cell.
                        if (as1 == "kluong_qd")
                        {
                            gr_lke.PerformAction(UltraGridAction.PrevCellByTab);
                        }
                        else
                        { prev_cell(gr_lke, b_so_cot); }
                    }
                }
                // This second F1 block opens the same lookups without setting Owner.
                if ((e.KeyCode == Keys.F1))
                {
                    switch (as1)
                    {
                        case "ma_kh":
                            BP_MA_CN_KH oForm1 = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
                            if (oForm1 == null) oForm1 = new BP_MA_CN_KH();
                            oForm1.Show();
                            oForm1.Activate();
                            break;
                        case "tinh":
                            BP_ma_tinh oForm2 = (BP_ma_tinh)form2.Ff_MO("BP_ma_tinh");
                            if (oForm2 == null) oForm2 = new BP_ma_tinh();
                            oForm2.Show();
                            oForm2.Activate();
                            break;

                    }
                }
            }
            catch (Exception oE)
            {
                MessageBox.Show(oE.Message);
                return;
            }
        }
        #endregion
        #region gr_lke_AfterCellActivate
        /// <summary>
        /// Runs on every cell change. Defaults and flags are applied each time, but the
        /// column-specific preparation runs only after an Enter move.
        /// </summary>
        private void gr_lke_AfterCellActivate(object sender, EventArgs e)
        {
            se_nsd sf = Cthuvien.se.Fse_KTRA();
            String as1 = gr_lke.ActiveCell.Column.Key;
            String as2 = gr_lke.ActiveCell.Row.Cells["ma_kh"].Value.ToString();
            // Unit 210 fills an empty customer code with b_ma_kh_spx, so the address and name
            // lookups below have a code to use.
            if (sf.ma_dvi == "210" & as2 == "")
            {
                gr_lke.ActiveRow.Cells["ma_kh"].Value = b_ma_kh_spx;
                as2 = b_ma_kh_spx;
            }
            if (gr_lke.ActiveCell.Row.Cells["so_id_ctu"].ToString() != "")
            {

                gr_lke.ActiveCell.Row.Cells["ch_ct"].Value = "1";
            }

            if (b_enter)
            {
                try
                {
                    switch (as1)
                    {
                        case "tinh":
                            // The destination column shows the dr_den list only for non-VND or
                            // international (QT) entries. Otherwise it is free text. When tn_qt is
                            // visible, it overrides the currency rule.
                            if (((System.Windows.Forms.Control)ma_nt).Text != "VND")
                                gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = dr_den;
                            else
                                gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = null;

                            if (((System.Windows.Forms.Control)tn_qt).Visible)
                            {
                                if (((System.Windows.Forms.Control)tn_qt).Text == "QT")
                                {
                                    gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = dr_den;
                                }
                                else
                                    gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = null;
                            }
                            break;

                        case "kluong":

                            // For USD, money columns show 2 decimals for unit 231 and 4 for
                            // others, matching the rounding in ktra_dthu.
                            if (((System.Windows.Forms.Control)ma_nt).Text == "USD")
                            {
                                string as12 = "###.###.###";

                                if (sf.ma_dvi == "231") as12 += ".##";
                                else as12 += ".####";

                                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = as12;
                                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = as12;
                                gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = as12;
                                gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = as12;
                                gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = as12;
                                gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = as12;
                            }

                            try
                            {
                                // The weight mask gets as many decimal places as so_tp for the
                                // item type, from 1 to 6. Any other value, or a failed lookup,
                                // leaves the whole-number mask. Errors are ignored.
                                gr_lke.DisplayLayout.Bands[0].Columns["kluong"].MaskInput = "nnn,nnn,nnn,nnn";
                                int col = bang.Fi_TIM_ROW(b_dt_sp, "ma", gr_lke.ActiveRow.Cells["loai_bp"].Value.ToString());
                                int b_so_tp = int.Parse(b_dt_sp.Rows[col]["so_tp"].ToString());
                                string as14 = "";
                                if (col >= 0)
                                {
                                    if (b_so_tp == 1) as14 = ".n";
                                    if (b_so_tp == 2) as14 = ".nn";
                                    if (b_so_tp == 3) as14 = ".nnn";
                                    if (b_so_tp == 4) as14 = ".nnnn";
                                    if (b_so_tp == 5) as14 = ".nnnnn";
                                    if (b_so_tp == 6) as14 = ".nnnnnn";
                                }
                                int dr = bang.Fi_TIM_ROW(b_dt_sp, "ma", gr_lke.ActiveRow.Cells["loai_bp"].Value.ToString());
                                gr_lke.DisplayLayout.Bands[0].Columns["kluong"].MaskInput += as14;
                            }
                            catch
                            { }
                            break;
                        case "dchi":
                            //
                            ten_huyen.Text += "       Tên người nhận***Điện thoại nhận***Địa chỉ nhận";
                            try
                            {
                                // Unit 631 skips the recipient address and name lookups. Others
                                // reload them for the current customer code.
                                if (sf.ma_dvi == "631")
                                {
                                   
                                }
                                else
                                {
                                    b_dt_dchi = null;
                                    b_dt_ten_nhan = null;
                                    b_dt_dchi = dbsql.Fdt_LKE(as2, "CPN_DCHI_KH_LKE");
                                    dr_dchi_ct.DataSource = b_dt_dchi;
                                }


                            }
                            catch (Exception oE)
                            {
                                MessageBox.Show(oE.Message);
                                return;
                            }
                            break;
                        case "ten_kh":
                            try
                            {
                                if (sf.ma_dvi == "631")
                                {
                                    
                                }
                                else
                                {
                                    b_dt_ten_nhan = null;                                    
                                    b_dt_ten_nhan = dbsql.Fdt_LKE(as2, "CPN_TEN_NHAN_LKE");
                                    dr_ten_nhan.DataSource = b_dt_ten_nhan;
                                }

                            }
                            catch (Exception oE)
                            {
                                MessageBox.Show(oE.Message);
                                return;
                            }
                            break;
                        case "vung_sau":
                            ktra_bs(gr_lke, "vung_sau");
                            break;
                        case "cuoc_chinh":
                            // The base charge is computed only when the cell is empty or 0, so a
                            // value typed in is kept.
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
                            // When the dthu box is unchecked, the total is recomputed on reaching
                            // ghi_chu.
                            if (!dthu.Checked)
                                tong_cuoc1();

                            break;
                        case "loai_bp":
                            ktra_lbp(gr_lke, "loai_bp");
                            break;
                        case "so_hieu":
                            // Keeps the item number held before editing, so a later check can
                            // compare against it.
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
    }
}
