/*
 * Handles data entry in the gr_lke grid of giao_dich_200: key presses and cell activation drive
 * checks per column, open lookup forms, and prepare each cell's value list, display format or
 * input mask. On Enter, gr_lke_KeyDown sets b_enter and sends the active column to a check method.
 * Most of those checks end by moving to the next cell with next_cell, and gr_lke_AfterCellActivate
 * runs the per-column setup only while b_enter is true. ktra_dthu splits an entered revenue into
 * base, VAT, main charge and surcharge, using the VAT rate chosen by the ngay_nh value and the
 * surcharge rate b_phu_phi that P_HOI_PPNL loads. P_LKE loads the voucher list for the date in
 * ngay_nh into gr_ctu.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Cthuvien;
using Newtonsoft.Json;
using Infragistics.Win.UltraWinGrid;
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_200 : Cthuvien.fnhap
    {
        /// <summary>
        /// Rebuilds the charge columns of the active row from the entered revenue "dthu", working
        /// backwards: first VAT and pre-VAT value, then the main charge and surcharge left after
        /// the additional charge "cuoc_bs". The grid cells are only rewritten when dthu no longer
        /// matches "tong_cuoc" plus "vat".
        /// </summary>
        private void ktra_dthu(UltraGrid gr, string b_cot)
        {
            se.se_nsd ba = se.Fse_KTRA();
            double b = chuyen.OBJ_N(gr.ActiveRow.Cells["cuoc_chinh"].Text.Trim());
            double so_bs = chuyen.OBJ_N(gr.ActiveRow.Cells["cuoc_bs"].Text.Trim());
            double S_con_lai = chuyen.OBJ_N(gr.ActiveRow.Cells["p_phi"].Text.Trim());
            double n_phi_cod = 0;
            double gtri = chuyen.OBJ_N(gr.ActiveRow.Cells["tong_cuoc"].Text.Trim());
            double tg_thue = chuyen.OBJ_N(gr.ActiveRow.Cells["vat"].Text.Trim());
            string vung = gr.ActiveRow.Cells["huyen"].Text.Trim();
            double dthu = chuyen.OBJ_N(gr.ActiveRow.Cells["dthu"].Text.Trim());
            double muc_pp = 0;
            double b_gtri_thue = 0;
            // Sets the rates: if the ngay_nh value converted by chuyen.CNG_SO is below 20230700,
            // b_vat and b_vat_dv become 10; otherwise they become 8.
            if (chuyen.CNG_SO(ngay_nh.Text) < 20230700)
            { b_vat = 10; b_vat_dv = 10; }
            else
            { b_vat = 8; b_vat_dv = 8; }
            // b_gtri_thue is the VAT rate as a fraction. The split formulas below reduce to dthu *
            // r / (1 + r) for VAT and dthu / (1 + r) for the value before VAT.
            b_gtri_thue = b_vat / 100;
            try
            {
                // A tolerance of 1 keeps a row that already adds up, apart from rounding, from
                // being recalculated. For example, dthu 108000 against 100000 + 8000 skips all the
                // rewriting below.
                if (Math.Abs(dthu - (gtri + tg_thue)) > 1)
                {
                    if (b_vat > 0)
                    {
                        // With the VAT box checked, dthu is treated as VAT-inclusive. If
                        // b_gtri_thue is 0.08 and dthu is 108000, then tg_thue = 108000 / 10.8 *
                        // 0.8 = 8000 and gtri = 108000 / 10.8 * 10 = 100000. VND rounds to whole
                        // units, other currencies to 4 decimals.
                        if (chk_vat.Checked)
                        {
                            if (ma_nt.Text == "VND")
                            {

                                tg_thue = Math.Round(dthu / (10 + b_gtri_thue * 10) * b_gtri_thue * 10, 0, System.MidpointRounding.AwayFromZero);
                                gtri = Math.Round(dthu / (10 + b_gtri_thue * 10) * 10, 0, System.MidpointRounding.AwayFromZero);

                            }
                            else
                            {
                                tg_thue = Math.Round(dthu / (10 + b_gtri_thue * 10) * b_gtri_thue * 10, 4, System.MidpointRounding.AwayFromZero);
                                gtri = Math.Round(dthu / (10 + b_gtri_thue * 10) * 10, 4, System.MidpointRounding.AwayFromZero);

                            }
                        }
                        else
                        { tg_thue = 0; gtri = dthu - tg_thue; }
                    }
                    else
                    {
                        gtri = dthu;
                        if (ma_nt.Text == "VND")
                        {
                            tg_thue = Math.Round(dthu / (10 + b_gtri_thue * 10) * b_gtri_thue * 10, 0, System.MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            tg_thue = Math.Round(dthu / (10 + b_gtri_thue * 10) * b_gtri_thue * 10, 4, System.MidpointRounding.AwayFromZero);
                        }
                    }
                    // The amount left for the main charge plus surcharge is the pre-VAT value
                    // minus the additional charge "cuoc_bs".
                    S_con_lai = gtri - so_bs;
                    //Tính phụ phí nhiên liệu 2
                    if (ba.ma_dvi == "710" && tn_qt.Text == "QT")
                    {
                        // For unit "710" with tn_qt showing "QT", the surcharge rate is loaded
                        // here, before b_phu_phi is read below. P_HOI_PPNL only changes b_phu_phi
                        // while it is still 0.
                        P_HOI_PPNL();
                    }
                    // The COD surcharge applies only when both the "ppnl_dv" and "ppnl_cod"
                    // settings return "C". In every other case n_phi_cod stays 0.
                    if (lenh.FQL_KTRA("ppnl_dv") == "C")
                    {
                        //COD
                        if (lenh.FQL_KTRA("ppnl_cod") == "C")
                        {
                            // The COD surcharge is the rate applied to the additional charge. For
                            // example, so_bs 50000 at rate 20 gives 10000, rounded to a whole
                            // unit.
                            n_phi_cod = Math.Round(so_bs * b_phu_phi / 100, 0, System.MidpointRounding.AwayFromZero);
                        }
                    }
                    else
                    {
                        n_phi_cod = 0;
                    }
                    // The COD surcharge is taken out before the remainder is split into main
                    // charge and surcharge. It is added back into muc_pp afterwards.
                    S_con_lai = S_con_lai - n_phi_cod;
                    // n_tron is the decimal count for non-VND amounts: 4 by default, 2 for unit
                    // "231". The VND branches always round to 0 decimals.
                    int n_tron = 4;
                    if (ba.ma_dvi == "231") n_tron = 2;
                    if (ma_nt.Text == "VND")
                    {
                        if (lenh.FQL_KTRA("ppnl_hx") == "C")
                        {
                            // The main charge is the remainder with the surcharge ratio removed.
                            // If b_phu_phi / 100 evaluates to 0.2, S_con_lai 120000 gives b =
                            // 120000 / 1.2 = 100000.
                            b = Math.Round(S_con_lai / (1 + b_phu_phi / 100), 0, System.MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                             if(vung=="1")
                            {
                                // When the "huyen" cell holds "1", the divisor is 1.2 plus the
                                // surcharge ratio, and the result is scaled back by 1.2. With a
                                // ratio of 0.2, S_con_lai 120000 gives 120000 / 1.4 * 1.2 ≈
                                // 102857.
                                b = Math.Round(S_con_lai / (1.2 + b_phu_phi / 100) * 1.2, 0, System.MidpointRounding.AwayFromZero);
                            }
                            else
                            b = Math.Round(S_con_lai / (1 + b_phu_phi / 100), 0, System.MidpointRounding.AwayFromZero);
                        }
                    }
                    else
                        b = Math.Round(S_con_lai / (1 + b_phu_phi / 100), n_tron, System.MidpointRounding.AwayFromZero);

                    // The surcharge cell takes whatever the main charge did not absorb, plus the
                    // COD surcharge. In the 120000 example with no COD surcharge, muc_pp = 120000
                    // - 100000 = 20000.
                    muc_pp = n_phi_cod + S_con_lai - b;


                    // Writes the derived values back into the active row of the grid passed in as
                    // gr. These writes happen only inside the mismatch branch.
                    gr.ActiveRow.Cells["p_phi"].Value = muc_pp;
                    gr.ActiveRow.Cells["cuoc_chinh"].Value = b;
                    gr.ActiveRow.Cells["tong_cuoc"].Value = gtri;
                    gr.ActiveRow.Cells["vat"].Value = tg_thue;
                    if (ma_nt.Text == "USD")
                    {
                        gr_lke.ActiveRow.Cells["dthu_qd"].Value = Math.Round(dthu * b_tg, 0, System.MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        gr_lke.ActiveRow.Cells["dthu_qd"].Value = dthu;
                    }
                }

                // The converted revenue "dthu_qd" is refreshed on every call, whether or not a
                // recalculation happened. USD is multiplied by b_tg and rounded to whole units,
                // and every other currency is copied unchanged.
                if (ma_nt.Text == "USD")
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = Math.Round(dthu * b_tg, 0, System.MidpointRounding.AwayFromZero);
                }
                else
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = dthu;
                }
                // The move to the next cell happens only when this check was reached through
                // Enter, which sets b_enter in gr_lke_KeyDown.
                if (b_enter)
                    next_cell(gr, b_so_cot);
            }
            catch
            {
                // Any exception in the calculation, such as a missing active row or column, ends
                // in this single message, and the row is left as far as it got.
                MessageBox.Show("Lỗi: Mã dịch vụ");
            }
        }
        /// <summary>
        /// Validates the staff code typed into column b_cot against the "ma" column of se.b_dt_cbo.
        /// When "pt_tt" is "T", it also requires a code and shows the matching "ten" in ten_huyen.
        /// </summary>
        private void ktra_nv_gn(UltraGrid gr, string b_cot)
        {
            se.se_nsd ba = se.Fse_KTRA();
            string ma = chuyen.OBJ_S(gr.ActiveRow.Cells[b_cot].Text.Trim());
            // For unit "640", a code that is neither blank nor "0" must exist in se.b_dt_cbo,
            // whatever the payment type. An unknown code stops here without moving the cursor.
            if (ma != "" & ma != "0" & ba.ma_dvi == "640" )
            {
                int an = bang.Fi_TIM_ROW(se.b_dt_cbo, "ma", ma);
                if (an < 0)
                {
                    MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo");
                    return;
                }

            }
            try
            {
                // ten_huyen is cleared first, so a name from an earlier row does not remain when
                // the lookup fails or is skipped.
                ten_huyen.Text = "";
                // Only payment type "T" makes the staff code mandatory. A blank code there shows a
                // message and keeps the cursor in place.
                if ((gr.ActiveRow.Cells["pt_tt"].Value).ToString() == "T")
                {
                    if (ma == "")
                    {
                        MessageBox.Show("Lỗi: Thanh toán tiền-Nhập mã nhân viên nhận");
                        return;
                    }
                    if (ma != "")
                    {

                        int an = bang.Fi_TIM_ROW(se.b_dt_cbo, "ma", ma);
                        if (an < 0)
                        {
                            MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo");
                            return;
                        }
                        else
                        {
                            // Bang.Fi_TIM_ROW returns a negative index when no row matches, so a
                            // non-negative index can be used to read the name directly.
                            ten_huyen.Text = se.b_dt_cbo.Rows[an]["ten"].ToString();
                            next_cell(gr_lke, b_so_cot);
                        }
                    }

                }
                else
                {
                    // Both "P" and every other payment type simply move on in gr_lke without
                    // checking the code.
                    if ((gr.ActiveRow.Cells["pt_tt"].Value).ToString() == "P")
                    {
                        next_cell(gr_lke, b_so_cot);
                        return;
                    }
                    else
                    {
                        next_cell(gr_lke, b_so_cot); return;
                    }


                }

            }
            catch
            {
                // An exception, such as a null "pt_tt" value, is reported with the same message as
                // an unknown code.
                MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo"); return;
            }
        }
        /// <summary>
        /// Accepts only "LP" or "EMS" in column b_cot. Any other value, including blank, shows a
        /// message and keeps the cursor in place.
        /// </summary>
        private void ktra_nv_phat(UltraGrid gr, string b_cot)
        {
            se.se_nsd ba = se.Fse_KTRA();

            try
            {
                string ma = chuyen.OBJ_S(gr.ActiveRow.Cells[b_cot].Text.Trim());
                if (ma != "LP" & ma != "EMS")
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

        /// <summary>
        /// Loads the voucher list for the date in ngay_nh into gr_ctu and highlights every row
        /// whose "ma_tke" is not "0". It also resets b_chuyen_hang to "0".
        /// </summary>
        private void P_LKE()
        {
            b_chuyen_hang = "0";
            int ngay = 0;
            // Text containing "/" is converted by chuyen.CNG_SO on its first 10 characters.
            // Otherwise it is reordered by hand.
            if (ngay_nh.Text.Contains("/"))
            {
                ngay = chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10));
            }
            else
            {
                // Reorders the unslashed text as characters 4–7, then 2–3, then 0–1. For example,
                // "01072023" becomes 20230701. Text shorter than 8 characters makes Substring
                // throw, and nothing here catches it.
                ngay = int.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2));
            }
            // The converted date is passed to "CPN_CTU_LKE" as a string, and only the first table
            // returned is shown.
            Object[] pas = { ngay.ToString() };
            DataSet ds = dbsql.Fds_LKE(pas, "CPN_CTU_LKE");
            DataTable tb = ds.Tables[0];
            gr_ctu.DataSource = tb;
            // Grid rows are matched to table rows by index, so the colouring assumes the grid
            // shows the rows in the table's order.
            for (int i = 0; i < gr_ctu.Rows.Count; i++)
                if (gr_ctu.Rows[i].Cells["ma_tke"].Value.ToString() != "0")
                    gr_ctu.DisplayLayout.Rows[i].CellAppearance.BackColor = Color.Cyan;


        }
        /// <summary>
        /// Starts a new voucher: ctu_moi runs first, ten_ctu is unlocked, cleared and focused, and
        /// ma_bcuoc goes back to its first entry.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            ctu_moi();
            ten_ctu.ReadOnly = false;
            ten_ctu.Text = "";
            ten_ctu.Focus();
            ma_bcuoc.SelectedIndex = 0;
            // se.b_dt_dv is reloaded from "BP_MA_TSC_XEM_CTIET" with parameter 1 each time this
            // button is pressed.
            se.b_dt_dv = dbsql.Fdt_LKE(new Object[] { 1 }, "BP_MA_TSC_XEM_CTIET");

        }


        /// <summary>
        /// Central key handler for gr_lke. F1 and F2 open lookup forms depending on the active
        /// column, Enter runs that column's check, and the arrow keys move between cells. Any
        /// exception is shown as a message.
        /// </summary>
        private void gr_lke_KeyDown(object sender, KeyEventArgs e)
        {
            se.se_nsd ba = se.Fse_KTRA();


            try
            {
                string cot = "";
                // With no active cell, reading the column key throws. The inner catch leaves cot
                // empty, so none of the column-specific branches below match.
                try
                {
                    cot = gr_lke.ActiveCell.Column.Key;
                }
                catch { }

                if (e.KeyCode == Keys.F2 && cot == "vung_sau")
                {
                    string i_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text.Trim();
                    if (ba.ma_dvi == "190")
                    {
                        i_ma_kh = P_HOI_MA_kh(i_ma_kh);
                    }
                }
                if (e.KeyCode == Keys.F1 && cot == "vung_sau")
                {//chọn dịch vụ gia tăng 
                    string i_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text.Trim();
                    if (ba.ma_dvi == "190")
                    {
                        i_ma_kh = P_HOI_MA_kh(i_ma_kh);
                    }
                    string i_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text.Trim();
                    // b_act_so_hieu keeps the "so_hieu" of the row the extra-service form was
                    // opened for.
                    b_act_so_hieu = i_hieu;

                    string i_loai = ma_bcuoc.SelectedValue.ToString();
                    string i_ngay = chuyen.CNG_SO(ngay_nh.Text).ToString();
                    string i_kluong = gr_lke.ActiveRow.Cells["kluong"].Text.Trim();
                    string i_cuoc_chinh = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Trim();
                    string i_ddich = ba.ma_dvi;
                    string i_tinh = gr_lke.ActiveRow.Cells["tinh"].Text.Trim();
                    string i_huyen = gr_lke.ActiveRow.Cells["huyen"].Text.Trim();
                    string i_tgui = tinh_gui.Text;

                    // When form2.Ff_MO gives null, a new frm_dvgt is built from the row values
                    // collected above. Otherwise the form it returned is shown and activated as it
                    // is.
                    transporter.Forms.GD.frm_dvgt frm = (transporter.Forms.GD.frm_dvgt)form2.Ff_MO("frm_dvgt");
                    if (frm == null) frm = new transporter.Forms.GD.frm_dvgt(i_hieu, i_ma_kh, i_loai, i_kluong, i_ddich, i_tinh, i_huyen, i_cuoc_chinh, b_ma_vung, i_ngay, b_ma_dv,i_tgui);

                    //đặt form1 thành cha của form2
                    frm.Owner = this;
                    //Hiện thị form2
                    frm.Show();
                    frm.Activate();
                }
                if (e.KeyCode == Keys.F1 && cot == "ma_kh")
                {
                    BP_MA_CN_KH frm = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
                if (frm == null) frm = new BP_MA_CN_KH();

                //đặt form1 thành cha của form2
                frm.Owner = this;
                  //Hiện thị form2
                  frm.Show();
                  frm.Activate();
                }
                if (e.KeyCode == Keys.F1 && cot == "ma_kh")
                {
                    BP_MA_CN_KH frm = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
                    if (frm == null) frm = new BP_MA_CN_KH();

                    //đặt form1 thành cha của form2
                    frm.Owner = this;
                    //Hiện thị form2
                    frm.Show();
                    frm.Activate();
                }
                if (e.KeyCode == Keys.F1 && cot == "tinh")
                {
                    BP_ma_tinh frm = (BP_ma_tinh)form2.Ff_MO("BP_ma_tinh");
                if (frm == null) frm = new BP_ma_tinh();

                //đặt form1 thành cha của form2
                frm.Owner = this;
                //Hiện thị form2
                frm.Show();
                frm.Activate();
                }

               
                // F1 and F2 on "kluong" both open frm_sk, built with the row's "so_id" when a new
                // one is needed.
                if (e.KeyCode == Keys.F1 && cot == "kluong")
                {
                    string us = gr_lke.ActiveRow.Cells["so_id"].Text.Trim();
                frm_sk frm = (frm_sk)form2.Ff_MO("frm_sk");
                   if (frm == null) frm = new frm_sk(us);

                   //đặt form1 thành cha của form2
                   frm.Owner = this;
                   //Hiện thị form2
                   frm.Show();
                   frm.Activate();
                }
                if (e.KeyCode == Keys.F2 && cot == "kluong")
                {
                    string us = gr_lke.ActiveRow.Cells["so_id"].Text.Trim();
                    frm_sk frm = (frm_sk)form2.Ff_MO("frm_sk");
                    if (frm == null) frm = new frm_sk(us);

                    //đặt form1 thành cha của form2
                    frm.Owner = this;
                    //Hiện thị form2
                    frm.Show();
                    frm.Activate();
                }
                //Bat enter
                if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
                {
                    // b_enter stays true after this, which lets the cell-activation handler run
                    // its per-column setup for the cells the checks move to.
                    b_enter = true;
                    // Each case either runs a check method, most of which move on themselves, or
                    // calls next_cell directly. A case that returns early leaves the cursor where
                    // it is.
                    switch (cot)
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
                        case "quan_huyen":
                            ktra_huyen();
                            break;
                        case "xa_calralix":
                            ktra_xa();
                            break;
                        case "dchi":
                            try
                            {
                                // Once the "kieu_000" setting returns "C", b_kieu_cty stays "000"
                                // for later rows too. A failing lookup is ignored.
                                if (lenh.FQL_KTRA("kieu_000") == "C")
                                {
                                    b_kieu_cty = "000";
                                }
                            }
                            catch { }
                            // In mode "000", a blank "dchi" shows a message and keeps the cursor
                            // in place. Every other mode moves on without checking.
                            if (b_kieu_cty == "000")
                            {
                                string i_dia_chi = gr_lke.ActiveRow.Cells["dchi"].Text.ToString().Trim();
                                if (i_dia_chi == "")
                                {
                                    MessageBox.Show("loi: Chưa nhập địa chỉ chi tiết :loi");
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
                            break;
                        case "dien_thoai":
                            ktra_dthoai(gr_lke, "dien_thoai");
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
                            // "kluong_qd" goes through xuong_dong. Any column without its own case
                            // just advances.
                            if (cot == "kluong_qd")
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
                    // For units "640", "641" and "642" the arrow keys get no extra handling here.
                    if (ba.ma_dvi == "640" || ba.ma_dvi == "641" || ba.ma_dvi == "642")
                    {

                    }
                    else
                    {
                        int dong = gr_lke.ActiveRow.Index;
                        int hang = gr_lke.Rows.Count - 1;
                        if (e.KeyCode == Keys.Down)
                        {//Sử dụng phím mũi tên lên xuống để nhảy dòng
                            // The row index is held inside the grid. For example, Down on the last
                            // row, or Up on row 0, re-activates the same row.
                            if (dong < hang) dong = dong + 1;

                        }
                        else
                        {
                            if (dong > 0) dong = dong - 1;

                        }
                        // On "pt_tt" the arrows are left to the grid, so its own handling applies
                        // there.
                        if (cot != "pt_tt")
                        {
                            gr_lke.Rows[dong].Cells[cot].Activate();
                            //Áp dụng dòng hiện tại
                            gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                        }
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
                        // Left on "kluong_qd" only leaves edit mode. On every other column it
                        // moves to the previous cell.
                        if (cot == "kluong_qd")
                        { gr_lke.PerformAction(UltraGridAction.ExitEditMode); }
                        else {
                            prev_cell(gr_lke, b_so_cot);
                        }
                    }

                }
                // This second F1 check opens the customer and province forms without setting
                // Owner.
                if (e.KeyCode == Keys.F1)
                {
                    switch (cot)
                    {
                        case "ma_kh":
                            BP_MA_CN_KH frm = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
                            if (frm == null) frm = new BP_MA_CN_KH();
                            frm.Show();
                            frm.Activate();
                            break;
                        case "tinh":
                            BP_ma_tinh frm2 = (BP_ma_tinh)form2.Ff_MO("BP_ma_tinh");
                            if (frm2 == null) frm2 = new BP_ma_tinh();
                            frm2.Show();
                            frm2.Activate();
                            break;
                    }
                }
            }
            catch (Exception x)
            {
                // Any exception in the handler, apart from reading the column key, surfaces only
                // as its message. The key press is not marked handled here.
                MessageBox.Show(x.Message);
            }
        }
        /// <summary>
        /// Runs on every cell activation in gr_lke. The district and commune lists, the default
        /// customer for unit "210" and the "ch_ct" flag are handled each time. The per-column setup
        /// inside the switch runs only once b_enter has been set by an Enter press.
        /// </summary>
        private void gr_lke_AfterCellActivate(object sender, EventArgs e)
        {
            se.se_nsd ba = se.Fse_KTRA();
            string cot = gr_lke.ActiveCell.Column.Key;
            string ma_kh = gr_lke.ActiveCell.Row.Cells["ma_kh"].Value.ToString();
            if (cot == "quan_huyen")
            {
                huyen_lke();
            }
            if (cot == "xa_calralix")
            {
                xa_lke();
            }
            // For unit "210", a blank customer code is filled from b_ma_kh_spx. The local ma_kh is
            // updated as well, so the address and name lookups below use it.
            if (ba.ma_dvi == "210" && ma_kh == "")
            {
                gr_lke.ActiveRow.Cells["ma_kh"].Value = b_ma_kh_spx;
                ma_kh = b_ma_kh_spx;
            }
            // This compares the cell object's ToString result, not its value, and sets "ch_ct" to
            // "1" whenever that string is not empty.
            if (gr_lke.ActiveCell.Row.Cells["so_id_ctu"].ToString() != "")
            {
                gr_lke.ActiveCell.Row.Cells["ch_ct"].Value = "1";
            }
            // Exceptions in the per-column setup are swallowed, so a failed lookup leaves the cell
            // as it was with no message.
            if (b_enter)
            {
                try
                {
                    switch (cot)
                    {
                        case "tinh":
                            // Non-VND entry gets the dr_den drop-down on "tinh", and VND gets free
                            // entry.
                            if (ma_nt.Text != "VND")
                            {
                                gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = dr_den;
                            }
                            else
                            {
                                gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = null;
                            }
                            // When tn_qt is visible, its text takes precedence: "QT" gets dr_den
                            // and anything else clears the list.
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
                            // For USD, the six money columns use the "###.###.###" pattern with
                            // ".##" added for unit "231" and ".####" added otherwise.
                            if (ma_nt.Text == "USD")
                            {
                                string a = "###.###.###";
                                if (ba.ma_dvi == "231") a = a + ".##";
                                else a = a + ".####";
                                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = a;
                                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = a;
                                gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = a;
                                gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = a;
                                gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = a;
                                gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = a;
                            }
                            try
                            {
                                // The weight mask is reset to "nnn,nnn,nnn" each time, so the
                                // decimal part added below does not pile up across activations.
                                gr_lke.DisplayLayout.Bands[0].Columns["kluong"].MaskInput = "nnn,nnn,nnn";
                                // Reads the decimal count "so_tp" of the row's "loai_bp" from
                                // b_dt_sp. If the lookup or parse throws, the catch below leaves
                                // the mask without decimals.
                                int zi = bang.Fi_TIM_ROW(b_dt_sp, "ma", gr_lke.ActiveRow.Cells["loai_bp"].Value.ToString());
                                int ai = int.Parse(b_dt_sp.Rows[zi]["so_tp"].ToString());

                                string a = "";
                                if (zi >= 0)
                                {
                                    if (ai == 1) a = ".n";
                                    if (ai == 2) a = ".nn";
                                    if (ai == 3) a = ".nnn";
                                    if (ai == 4) a = ".nnnn";
                                    if (ai == 5) a = ".nnnnn";
                                    if (ai == 6) a = ".nnnnnn";
                                }
                                int c_bp = bang.Fi_TIM_ROW(b_dt_sp, "ma", gr_lke.ActiveRow.Cells["loai_bp"].Value.ToString());

                                // Adds a decimal part for so_tp values 1 to 6 only. For example, 3
                                // gives "nnn,nnn,nnn.nnn", and 0 or 7 gives no decimal part.
                                gr_lke.DisplayLayout.Bands[0].Columns["kluong"].MaskInput += a;
                            }
                            catch { }
                            break;
                        case "dchi":
                            // Appends a field hint to whatever ten_huyen already shows.
                            ten_huyen.Text = ten_huyen.Text + "       Tên người nhận***Điện thoại nhận***Địa chỉ nhận";
                            try
                            {
                                if (ba.ma_dvi == "631")
                                { }
                                else
                                {
                                    // Except for unit "631", the address list for the row's
                                    // customer is reloaded into dr_dchi_ct from "CPN_DCHI_KH_LKE",
                                    // and b_dt_ten_nhan is cleared too. Failures are shown as a
                                    // message.
                                    b_dt_dchi = null;
                                    b_dt_ten_nhan = null;
                                    b_dt_dchi = dbsql.Fdt_LKE(ma_kh, "CPN_DCHI_KH_LKE");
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
                                if (ba.ma_dvi == "631")
                                { }
                                else
                                {
                                    b_dt_ten_nhan = null;
                                    b_dt_ten_nhan = dbsql.Fdt_LKE(ma_kh, "CPN_TEN_NHAN_LKE");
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
                            // The main charge is calculated by cuoc_chinh1 only when the cell is
                            // empty or "0", so a value already typed is kept.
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
                            // Here dthu is the form's check box, not a grid column. Totals are
                            // recalculated when "ghi_chu" is entered only while it is unchecked.
                            if (!dthu.Checked)
                            {
                                tong_cuoc1();
                            }
                            break;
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
                            // Keeps the "so_hieu" value the cell held when it was entered, stored
                            // in b_so_hieu_cu.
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
        /// Loads the surcharge rate for the active row from "CPN_HOI_PPNL", keyed by customer,
        /// "loai_bp", receiving province and district, and sending province. The rate is stored in
        /// b_phu_phi for ktra_dthu to use.
        /// </summary>
        private void P_HOI_PPNL()
        {
            string ma_tinh_nhan = gr_lke.ActiveRow.Cells["tinh"].Text;
            se.se_nsd ba = se.Fse_KTRA();
            string ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
            // For unit "190", the customer code is first passed through P_HOI_MA_kh, the same step
            // used before opening the extra-service form.
            if (ba.ma_dvi == "190")
            {
                ma_kh = P_HOI_MA_kh(ma_kh);
            }
            string huyen_nhan = gr_lke.ActiveRow.Cells["huyen"].Text;

            string pp = gr_lke.ActiveRow.Cells["loai_bp"].Text;
            string ma_tinh_gui = tinh_gui.Text;
            Object[] pas_pnl = { ma_kh, pp, ma_tinh_nhan, huyen_nhan, ma_tinh_gui };
            DataTable tb_pnl = new DataTable();
            try
            {
                tb_pnl = dbsql.Fdt_LKE(pas_pnl, "CPN_HOI_PPNL");
                // A non-zero b_phu_phi is kept, so the rate is only read the first time while it
                // is still 0.
                if (b_phu_phi == 0)
                {
                    try
                    {
                        // The first cell of the first row must parse as an int. An empty result or
                        // non-integer text leaves b_phu_phi unchanged without a message.
                        b_phu_phi = int.Parse(tb_pnl.Rows[0][0].ToString());
                    }
                    catch
                    { }
                }
            }
            catch (Exception ex)
            {
                // A failing query is reported, and b_phu_phi keeps its previous value.
                MessageBox.Show(ex.Message);
                return;
            }
        }
    }
}
