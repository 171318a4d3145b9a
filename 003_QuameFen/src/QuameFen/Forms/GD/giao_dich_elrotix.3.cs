/*
 * Handles editing of the day's parcel rows in the gr_lke grid. gr_lke_KeyDown is the entry point:
 * Enter sets b_enter and sends the active column to its check (amount split, staff code, route and
 * others), arrow keys move the cursor, and F1/F2 open lookup forms. gr_lke_AfterCellActivate then
 * sets up value lists, masks and totals for the newly active column, but only once b_enter is set.
 * ktra_dthu splits the collected amount and relies on form fields shared with P_HOI_PPNL, chiefly
 * b_phu_phi, b_vat and b_tg. P_LKE reloads the voucher list for the date in ngay_nh.
 */
using Cthuvien;
using DevComponents.DotNetBar.SuperGrid;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_elrotix : fnhap
    {
        /// <summary>
        /// Splits the collected amount (dthu) of the active row back into tong_cuoc, vat,
        /// cuoc_chinh and p_phi, keeping cuoc_bs as entered. The values are then written back to
        /// the row and the cursor moves on. Every value is read from the cell text, so an empty
        /// cell is passed through chuyen.OBJ_N.
        /// </summary>
        void ktra_dthu(Infragistics.Win.UltraWinGrid.UltraGrid gr, String b_cot)
        {
            Cthuvien.se.se_nsd s_nsd = Cthuvien.se.Fse_KTRA();
            double d_cuoc_chinh = chuyen.OBJ_N(gr.ActiveRow.Cells["cuoc_chinh"].Text.Trim());
            double d_cuoc_bs = chuyen.OBJ_N(gr.ActiveRow.Cells["cuoc_bs"].Text.Trim());
            double d_p_phi = chuyen.OBJ_N(gr.ActiveRow.Cells["p_phi"].Text.Trim());
            double d_ppnl = 0;
            double d_so_BC_CP = chuyen.OBJ_N(gr.ActiveRow.Cells["tong_cuoc"].Text.Trim());
            double d_so_tien_vat = chuyen.OBJ_N(gr.ActiveRow.Cells["vat"].Text.Trim());
            string s_huyen = gr.ActiveRow.Cells["huyen"].Text.Trim();
            double d_dthu = chuyen.OBJ_N(gr.ActiveRow.Cells["dthu"].Text.Trim());
            double d_con_lai = 0;
            double d_ty_le_vat = 0;
            // Chooses the VAT percentage from the numeric form of the entry date: below the cutoff
            // constant it is 10, otherwise 8. The result is stored in the shared b_vat and
            // b_vat_dv fields, so other calculations see it too.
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
            // Turns the percentage into a fraction, for example 8 into 0.08, which the split
            // formulas below use.
            d_ty_le_vat = b_vat / 100;
            try
            {
                // The row is split again only when dthu differs from the current tong_cuoc plus
                // vat by more than 1. A row whose parts already add up to the collected amount,
                // within rounding, is left untouched.
                if (Math.Abs(d_dthu - (d_so_BC_CP + d_so_tien_vat)) > 1)
                {
                    if (b_vat > 0)
                    {
                        if (chk_vat.Checked)
                        {
                            if (ma_nt.Text == "VND")
                            {
                                // Takes VAT out of a gross amount. For a rate of 0.08 the divisor
                                // is 10.8, so a dthu of 108000 gives 10000 per tenth, which is VAT
                                // 8000 and base 100000. VND rounds to whole units, while other
                                // currencies keep 4 decimals.
                                d_so_tien_vat = Math.Round(d_dthu / (10 + d_ty_le_vat * 10) * d_ty_le_vat * 10, 0, MidpointRounding.AwayFromZero);
                                d_so_BC_CP = Math.Round(d_dthu / (10 + d_ty_le_vat * 10) * 10, 0, MidpointRounding.AwayFromZero);
                            }
                            else
                            {
                                d_so_tien_vat = Math.Round(d_dthu / (10 + d_ty_le_vat * 10) * d_ty_le_vat * 10, 4, MidpointRounding.AwayFromZero);
                                d_so_BC_CP = Math.Round(d_dthu / (10 + d_ty_le_vat * 10) * 10, 4, MidpointRounding.AwayFromZero);
                            }
                        }
                        else
                        {
                            // When chk_vat is unchecked, no VAT is charged and the whole collected
                            // amount becomes the base freight.
                            d_so_tien_vat = 0;
                            d_so_BC_CP = d_dthu - d_so_tien_vat;
                        }
                    }
                    else
                    {
                        // When b_vat is not positive, the base freight takes the full collected
                        // amount and VAT is still worked out with the same formula.
                        d_so_BC_CP = d_dthu;
                        if (ma_nt.Text == "VND")
                        {
                            d_so_tien_vat = Math.Round(d_dthu / (10 + d_ty_le_vat * 10) * d_ty_le_vat * 10, 0, MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            d_so_tien_vat = Math.Round(d_dthu / (10 + d_ty_le_vat * 10) * d_ty_le_vat * 10, 4, MidpointRounding.AwayFromZero);
                        }
                    }
                    // The remainder is what is left to share between main freight and surcharge
                    // once the supplementary charge cuoc_bs is taken from the base.
                    d_con_lai = d_so_BC_CP - d_cuoc_bs;
                    // Only for this unit on an international (QT) row is the surcharge rate
                    // fetched from the database. Everywhere else b_phu_phi keeps whatever value it
                    // already holds.
                    if (s_nsd.ma_dvi == "710" & tn_qt.Text == "QT")
                    {
                        P_HOI_PPNL();
                    }
                    // The fee on the supplementary charge applies only when both the ppnl_dv and
                    // the ppnl_cod settings are "C". It is cuoc_bs times b_phu_phi percent,
                    // rounded to a whole unit. In every other combination d_ppnl stays 0.
                    if (Cthuvien.lenh.FQL_KTRA("ppnl_dv") == "C")
                    {
                        if (Cthuvien.lenh.FQL_KTRA("ppnl_cod") == "C")
                        {
                            d_ppnl = Math.Round(d_cuoc_bs * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                        }
                    }
                    else
                    {
                        d_ppnl = 0;
                    }
                    d_con_lai -= d_ppnl;
                    // The number of decimals is used only in the non-VND branch: 2 for unit 231
                    // and 4 for all others.
                    int n_so_le = 4;
                    if (s_nsd.ma_dvi == "231") n_so_le = 2;
                    if (ma_nt.Text == "VND")
                    {
                        // With the ppnl_hx setting on, the remainder is treated as main freight
                        // plus b_phu_phi percent on it, so the main freight is the remainder
                        // divided by that factor.
                        if (Cthuvien.lenh.FQL_KTRA("ppnl_hx") == "C")
                        {
                            d_cuoc_chinh = Math.Round(d_con_lai / (1 + b_phu_phi / 100), 0, MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            // For rows whose huyen cell is "1", the main freight carries an extra
                            // 1.2 factor in both the numerator and the denominator, which changes
                            // how the remainder is shared between main freight and surcharge.
                            if (s_huyen == "1")
                            {
                                d_cuoc_chinh = Math.Round(d_con_lai / (1.2 + b_phu_phi / 100) * 1.2, 0, MidpointRounding.AwayFromZero);
                            }
                            else
                                d_cuoc_chinh = Math.Round(d_con_lai / (1 + b_phu_phi / 100), 0, MidpointRounding.AwayFromZero);
                        }
                    }
                    else
                        d_cuoc_chinh = Math.Round(d_con_lai / (1 + b_phu_phi / 100), n_so_le, MidpointRounding.AwayFromZero);
                    // The surcharge takes whatever the main freight does not cover, so rounding
                    // error ends up here. Because p_phi = tong_cuoc - cuoc_bs - cuoc_chinh, the
                    // three charges always add back to tong_cuoc.
                    d_p_phi = d_ppnl + d_con_lai - d_cuoc_chinh;

                    gr.ActiveRow.Cells["p_phi"].Value = d_p_phi;
                    gr.ActiveRow.Cells["cuoc_chinh"].Value = d_cuoc_chinh;
                    gr.ActiveRow.Cells["tong_cuoc"].Value = d_so_BC_CP;
                    gr.ActiveRow.Cells["vat"].Value = d_so_tien_vat;
                    // The converted amount for USD is dthu multiplied by b_tg and rounded to whole
                    // units. Any other currency copies dthu unchanged. This cell is written on
                    // gr_lke itself, not on the grid passed in.
                    if (ma_nt.Text == "USD")
                    {
                        gr_lke.ActiveRow.Cells["dthu_qd"].Value = Math.Round(d_dthu * b_tg, 0, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        gr_lke.ActiveRow.Cells["dthu_qd"].Value = d_dthu;
                    }

                }
                // dthu_qd is set again here, so it is refreshed even when the split above was
                // skipped.
                if (ma_nt.Text == "USD")
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = Math.Round(d_dthu * b_tg, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = d_dthu;
                }
                // The cursor moves on only when the check was started by the Enter key.
                if (b_enter) next_cell(gr, b_so_cot);
            }
            catch
            {
                // Any failure during the split, such as a missing column or a missing active row,
                // ends up here with the service-code message and leaves the row as far as it was
                // written.
                MessageBox.Show("Lỗi: Mã dịch vụ");
                return;
            }
        }
        /// <summary>
        /// Checks the receiving staff code on Enter and moves the cursor on. For payment method
        /// "T", a known staff code is required and the staff name is shown in ten_huyen. The code
        /// is looked up in the "ma" column of the shared se.b_dt_cbo table.
        /// </summary>
        void ktra_nv_gn(Infragistics.Win.UltraWinGrid.UltraGrid gr, String b_cot)
        {
            Cthuvien.se.se_nsd s_nsd = Cthuvien.se.Fse_KTRA();
            String d_ngan_hang = chuyen.OBJ_S(gr.ActiveRow.Cells[b_cot].Text.Trim());
            // Unit 640 checks any code other than empty or "0" against the staff table, whatever
            // the payment method. An unknown code stops here without moving the cursor.
            if (d_ngan_hang != "" && d_ngan_hang != "0" && s_nsd.ma_dvi == "640")
            {
                int d_row = bang.Fi_TIM_ROW(se.b_dt_cbo, "ma", d_ngan_hang);
                if (d_row < 0)
                {
                    MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo");
                    return;
                }
            }
            try
            {
                // The name display is cleared first, so a row that fails the check, or is not paid
                // by method "T", shows no stale staff name.
                ten_huyen.Text = "";
                // A null pt_tt value makes ToString throw, which is caught below and reported as
                // an undeclared staff code.
                if (gr.ActiveRow.Cells["pt_tt"].Value.ToString() == "T")
                {
                    if (d_ngan_hang == "")
                    {
                        MessageBox.Show("Lỗi: Thanh toán tiền-Nhập mã nhân viên nhận");
                        return;
                    }

                    if (d_ngan_hang != "")
                    {
                        int d_row = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_cbo, "ma", d_ngan_hang);
                        if (d_row < 0)
                        {
                            MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo");
                            return;
                        }

                        ten_huyen.Text = se.b_dt_cbo.Rows[d_row]["ten"].ToString();
                        next_cell(gr_lke, b_so_cot);
                    }
                }
                else if (gr.ActiveRow.Cells["pt_tt"].Value.ToString() == "P")
                {
                    // Payment methods "P" and anything else need no staff code, so the cursor
                    // simply moves on.
                    next_cell(gr_lke, b_so_cot);

                }

                else
                {
                    next_cell(gr_lke, b_so_cot);
                }
            }
            catch
            {
                // An exception here shows the same undeclared-code message as a failed lookup, so
                // the two cases look the same to the user.
                MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo");
                return;

            }

        }
        /// <summary>
        /// Accepts only the exact route codes "LP" or "EMS" after trimming, and the match is
        /// case-sensitive. Any other value, including empty, shows a message and keeps the cursor
        /// in place.
        /// </summary>
        void ktra_nv_phat(Infragistics.Win.UltraWinGrid.UltraGrid gr, String b_cot)
        {
            Cthuvien.se.se_nsd s_nsd = Cthuvien.se.Fse_KTRA();
            try
            {
                // The cell text is read twice, once for each comparison.
                if (chuyen.OBJ_S(gr.ActiveRow.Cells[b_cot].Text.Trim()) != "LP" && chuyen.OBJ_S(gr.ActiveRow.Cells[b_cot].Text.Trim()) != "EMS")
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
        /// Reloads the voucher list in gr_ctu for the date in ngay_nh and marks rows whose ma_tke
        /// is not "0".
        /// </summary>
        private void P_LKE()
        {

            b_chuyen_hang = "0";
            int date;

            // Dates typed with slashes are converted from their first 10 characters by
            // chuyen.CNG_SO. Plain digit input is expected as DDMMYYYY and is rearranged into
            // YYYYMMDD.
            if (ngay_nh.Text.Contains("/"))
            {
                date = chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10));
            }
            else
            {
                // Fewer than 8 characters, or anything that is not a digit, makes Substring or
                // int.Parse throw. This method does not catch that.
                date = int.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2));
            }
            object[] p = { date.ToString() };
            DataSet ds = dbsql.Fds_LKE(p, "CPN_CTU_LKE");
            DataTable d_table = ds.Tables[0];
            gr_ctu.DataSource = d_table;

            // The loop relies on gr_ctu.Rows and DisplayLayout.Rows sharing the same index for
            // each row.
            for (int i = 0; i < gr_ctu.Rows.Count; i++)
            {
                if (gr_ctu.Rows[i].Cells["ma_tke"].Value.ToString() != "0")
                {
                    gr_ctu.DisplayLayout.Rows[i].CellAppearance.BackColor = Color.Cyan;
                }

            }


        }

        /// <summary>
        /// Starts a new voucher: ctu_moi resets the form, the voucher name becomes editable and is
        /// cleared, and the rate selector goes back to its first entry.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            ctu_moi();
            ten_ctu.ReadOnly = false;
            ten_ctu.Text = "";
            ten_ctu.Focus();
            ma_bcuoc.SelectedIndex = 0;
            // The shared service table se.b_dt_dv is refreshed from the database each time a new
            // voucher starts.
            Cthuvien.se.b_dt_dv = Cthuvien.dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
        }



        /// <summary>
        /// Keyboard dispatcher for the entry grid. Each key block below is checked on its own, so
        /// one key press can run more than one block.
        /// </summary>
        private void gr_lke_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            Cthuvien.se.se_nsd s_nsd = Cthuvien.se.Fse_KTRA();
            try
            {
                String columnkey = "";
                // When no cell is active, columnkey stays empty and only blocks that don't depend
                // on the column can match.
                try { columnkey = gr_lke.ActiveCell.Column.Key; } catch { }


                if (e.KeyCode == Keys.F2 && columnkey == "vung_sau")
                {
                    string e_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text.Trim();
                    if (s_nsd.ma_dvi == "190")
                    {
                        e_kh = P_HOI_MA_kh(e_kh);
                    }

                }
                // F1 on the service column opens the added-services form with the active row's
                // item number, customer, weight, destination and freight. The item number is also
                // kept in b_act_so_hieu.
                if (e.KeyCode == Keys.F1 && columnkey == "vung_sau")
                {

                    string s_so = gr_lke.ActiveRow.Cells["ma_kh"].Text.Trim();
                    if (s_nsd.ma_dvi == "190")
                    {
                        s_so = P_HOI_MA_kh(s_so);
                    }
                    string s_sohieu = gr_lke.ActiveRow.Cells["so_hieu"].Text.Trim();
                    b_act_so_hieu = s_sohieu;
                    string s_loai = ma_bcuoc.SelectedValue.ToString();
                    string s_ten = chuyen.CNG_SO(ngay_nh.Text).ToString();
                    string s_kluong = gr_lke.ActiveRow.Cells["kluong"].Text.Trim();
                    string s_cuoc = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Trim();
                    string s = s_nsd.ma_dvi;
                    string s_tinh = gr_lke.ActiveRow.Cells["tinh"].Text.Trim();
                    string s_huyen = gr_lke.ActiveRow.Cells["huyen"].Text.Trim();
                    string s_tinh_gui = tinh_gui.Text;

                    // form2.Ff_MO returns a form that is already open, and a new one is built only
                    // when it returns null. An already open form is therefore reused without
                    // receiving the current row's values.
                    transporter.Forms.GD.frm_dvgt _frmDVGT = (transporter.Forms.GD.frm_dvgt)form2.Ff_MO("frm_dvgt");
                    if (_frmDVGT == null) _frmDVGT = new transporter.Forms.GD.frm_dvgt(s_sohieu, s_so, s_loai, s_kluong, s, s_tinh, s_huyen, s_cuoc, b_ma_vung, s_ten, b_ma_dv, s_tinh_gui);
                    _frmDVGT.Owner = this;
                    _frmDVGT.Show();
                    _frmDVGT.Activate();
                }

                if (e.KeyCode == Keys.F1 && columnkey == "ma_kh")
                {
                    BP_MA_CN_KH s_mokh = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
                    if (s_mokh == null) s_mokh = new BP_MA_CN_KH();
                    s_mokh.Owner = this;
                    s_mokh.Show();
                    s_mokh.Activate();
                }
                if (e.KeyCode == Keys.F1 && columnkey == "ma_kh")
                {
                    BP_MA_CN_KH s_mokh = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
                    if (s_mokh == null) s_mokh = new BP_MA_CN_KH();
                    s_mokh.Owner = this;
                    s_mokh.Show();
                    s_mokh.Activate();
                }
                if (e.KeyCode == Keys.F1 && columnkey == "tinh")
                {
                    BP_ma_tinh s_mokh = (BP_ma_tinh)form2.Ff_MO("BP_ma_tinh");
                    if (s_mokh == null) s_mokh = new BP_ma_tinh();
                    s_mokh.Owner = this;
                    s_mokh.Show();
                    s_mokh.Activate();
                }

                // F1 or F2 on the weight column opens the weight declaration form for the row's
                // so_id.
                if (e.KeyCode == Keys.F1 && columnkey == "kluong")//F1 : ke khai trong luong
                {
                    string s_sohieu = gr_lke.ActiveRow.Cells["so_id"].Text.Trim();
                    frm_sk s_frmSk = (frm_sk)form2.Ff_MO("frm_sk");
                    if (s_frmSk == null) s_frmSk = new frm_sk(s_sohieu);
                    s_frmSk.Owner = this;
                    s_frmSk.Show();
                    s_frmSk.Activate();
                }

                if (e.KeyCode == Keys.F2 && columnkey == "kluong")
                {
                    string s_sohieu = gr_lke.ActiveRow.Cells["so_id"].Text.Trim();
                    frm_sk s_frmSk = (frm_sk)form2.Ff_MO("frm_sk");
                    if (s_frmSk == null) s_frmSk = new frm_sk(s_sohieu);
                    s_frmSk.Owner = this;
                    s_frmSk.Show();
                    s_frmSk.Activate();
                }
                // Enter marks the session as keyboard-driven through b_enter. This enables the
                // setup in gr_lke_AfterCellActivate and the cursor moves inside the checks.
                if (e.KeyCode == Keys.Enter)
                {
                    b_enter = true;
                    switch (columnkey)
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
                            // The address is required only when the kieu_000 setting switches
                            // b_kieu_cty to "000". Otherwise Enter on dchi does nothing and the
                            // cursor stays in place.
                            try
                            {
                                if (Cthuvien.lenh.FQL_KTRA("kieu_000") == "C")
                                {
                                    b_kieu_cty = "000";
                                }
                            }
                            catch { }
                            // An empty address stops here with a message, and the cursor stays on
                            // the address cell.
                            if (b_kieu_cty == "000")
                            {
                                string so = gr_lke.ActiveRow.Cells["dchi"].Text.ToString().Trim();
                                if (so == "")
                                {
                                    MessageBox.Show("loi: Chưa nhập địa chỉ chi tiết :loi");
                                    return;
                                }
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
                        // Enter on ng_phat goes to xuong_dong instead of the next cell. Every
                        // column not listed above just moves to the next cell.
                        default:
                            if (columnkey == "ng_phat")
                            {
                                xuong_dong(gr_lke);

                            }
                            else
                                next_cell(gr_lke, b_so_cot);
                            break;

                    }

                }
                // Up and Down keep the same column and move one row, clamped between the first and
                // the last row, then enter edit mode.
                if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
                {
                    // For units 640, 641 and 642, the grid's own Up/Down handling is left alone.
                    if (s_nsd.ma_dvi == "640" || s_nsd.ma_dvi == "641" || s_nsd.ma_dvi == "642")
                    {
                    }
                    else
                    {
                        int n_row = gr_lke.ActiveRow.Index;
                        int tong_n_row = gr_lke.Rows.Count - 1;
                        if (e.KeyCode == Keys.Down)
                        {
                            if (n_row < tong_n_row) n_row++;

                        }
                        else
                        {
                            if (n_row > 0) n_row--;

                        }
                        // On pt_tt only the row index is worked out and no cell is activated. With
                        // an empty columnkey, the lookup of Cells[""] throws and ends in the catch
                        // below.
                        if (columnkey != "pt_tt")
                        {
                            gr_lke.Rows[n_row].Cells[columnkey].Activate();
                            gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                        }
                    }



                }
                // Right always moves to the next cell. Left moves back with prev_cell, except on
                // kluong_qd, where the grid's own Shift+Tab action is used.
                if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
                {
                    if (e.KeyCode == Keys.Right)
                    {
                        next_cell(gr_lke, b_so_cot);
                    }
                    else
                    {
                        if (columnkey == "kluong_qd")
                        {
                            gr_lke.PerformAction(UltraGridAction.PrevCellByTab);
                        }
                        else
                        {
                            prev_cell(gr_lke, b_so_cot);
                        }

                    }

                }

                if (e.KeyCode == Keys.F1)
                {
                    switch (columnkey)
                    {
                        case "ma_kh":
                            BP_MA_CN_KH billCus_Search = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
                            if (billCus_Search == null) billCus_Search = new BP_MA_CN_KH();
                            billCus_Search.Show();
                            billCus_Search.Activate();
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
                // Any error from the handlers above is shown as the raw exception message, and the
                // key press is otherwise ignored.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Prepares the newly active cell: it loads the district and ward lists, fills a default
        /// customer and sets up the column's value list, mask or totals. Most steps run only after
        /// an Enter has set b_enter.
        /// </summary>
        private void gr_lke_AfterCellActivate(object sender, EventArgs e)
        {
            Cthuvien.se.se_nsd s_nsd = Cthuvien.se.Fse_KTRA();
            String columnkey = gr_lke.ActiveCell.Column.Key;
            string ma_kh = gr_lke.ActiveCell.Row.Cells["ma_kh"].Value.ToString();
            // The district and ward lists are loaded on every activation of their columns, and
            // loaded again inside the b_enter block below.
            if (columnkey == "quan_huyen")
            {
                huyen_lke();
            }
            if (columnkey == "xa_calralix")
            {
                xa_lke();
            }
            // For unit 210, an empty customer code is filled with b_ma_kh_spx, and the local ma_kh
            // is updated so the address and name lookups below use it.
            if (s_nsd.ma_dvi == "210" & ma_kh == "")
            {
                gr_lke.ActiveRow.Cells["ma_kh"].Value = b_ma_kh_spx;
                ma_kh = b_ma_kh_spx;
            }
            if (gr_lke.ActiveCell.Row.Cells["so_id_ctu"].ToString() != "")
            {
                gr_lke.ActiveCell.Row.Cells["ch_ct"].Value = "1";
            }

            // Errors in this block are swallowed with an empty catch, so a failed setup step just
            // leaves the column as it was.
            if (b_enter)
            {
                try
                {
                    // Destinations use the dr_den list for non-VND rows and free entry for VND
                    // rows. When tn_qt is visible, its value decides instead: "QT" uses the list
                    // and anything else clears it.
                    if (columnkey == "tinh")
                    {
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
                    }
                    if (columnkey == "kluong")
                    {
                        // For USD, all money columns show 2 decimals for unit 231 and 4 decimals
                        // otherwise.
                        if (ma_nt.Text == "USD")
                        {
                            string format = "###.###.###";
                            if (s_nsd.ma_dvi == "231") format += ".##";
                            else
                                format += ".####";
                            gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = format;
                            gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = format;
                            gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = format;
                            gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = format;
                            gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = format;
                            gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = format;
                        }
                        try
                        {
                            // The weight mask starts as "nnn,nnn,nnn" and gets so_tp decimal
                            // places from the product type in b_dt_sp. For example, so_tp 2 gives
                            // "nnn,nnn,nnn.nn". Values outside 1 to 6 add no decimals, and a
                            // failed lookup keeps the whole-number mask.
                            gr_lke.DisplayLayout.Bands[0].Columns["kluong"].MaskInput = "nnn,nnn,nnn";
                            int n_row = bang.Fi_TIM_ROW(b_dt_sp, "ma", gr_lke.ActiveRow.Cells["loai_bp"].Value.ToString());
                            int n_so_tp = int.Parse(b_dt_sp.Rows[n_row]["so_tp"].ToString());
                            string format = "";
                            if (n_row > 0)
                            {
                                if (n_so_tp == 1) format = ".n";
                                if (n_so_tp == 2) format = ".nn";
                                if (n_so_tp == 3) format = ".nnn";
                                if (n_so_tp == 4) format = ".nnnn";
                                if (n_so_tp == 5) format = ".nnnnn";
                                if (n_so_tp == 6) format = ".nnnnnn";
                            }
                            int b_kiem = bang.Fi_TIM_ROW(b_dt_sp, "ma", gr_lke.ActiveRow.Cells["loai_bp"].Value.ToString());
                            gr_lke.DisplayLayout.Bands[0].Columns["kluong"].MaskInput += format;
                        }
                        catch { }

                    }
                    // Entering the address column appends a column caption to ten_huyen, then
                    // loads the customer's saved addresses into the dr_dchi_ct dropdown.
                    if (columnkey == "dchi")
                    {
                        ten_huyen.Text += "       Tên người nhận***Điện thoại nhận***Địa chỉ nhận";
                        try
                        {
                            // Unit 631 returns right after the caption is appended, so no address
                            // list is loaded for it.
                            if (s_nsd.ma_dvi == "631")
                            {
                                return;
                            }
                            b_dt_dchi = null;
                            b_dt_ten_nhan = null;
                            b_dt_dchi = dbsql.Fdt_LKE(ma_kh, "CPN_DCHI_KH_LKE");
                            dr_dchi_ct.DataSource = b_dt_dchi;
                        }
                        catch (Exception es)
                        {
                            MessageBox.Show(es.Message);
                        }

                    }
                    // The recipient-name dropdown is filled from the customer's saved names,
                    // except for unit 631.
                    if (columnkey == "ten_kh")
                    {
                        try
                        {
                            if (s_nsd.ma_dvi == "631")
                            {
                                return;
                            }
                            b_dt_ten_nhan = null;
                            b_dt_ten_nhan = dbsql.Fdt_LKE(ma_kh, "CPN_TEN_NHAN_LKE");
                            dr_ten_nhan.DataSource = b_dt_ten_nhan;

                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                    }

                    if (columnkey == "vung_sau")
                    {
                        ktra_bs(gr_lke, "vung_sau");

                    }
                    // The main freight is worked out by cuoc_chinh1 only when the cell is empty or
                    // "0", so a value typed in is never overwritten on entry.
                    if (columnkey == "cuoc_chinh")
                    {
                        if (gr_lke.ActiveRow.Cells["cuoc_chinh"].Value.ToString() == "" ||
                          gr_lke.ActiveRow.Cells["cuoc_chinh"].Value.ToString() == "0")
                        {
                            cuoc_chinh1();
                        }
                    }
                    if (columnkey == "tong_cuoc")
                    {
                        tong_cuoc1();


                    }
                    // Reaching the note column recomputes the totals only when the dthu checkbox
                    // is unchecked.
                    if (columnkey == "ghi_chu")
                    {
                        if (dthu.Checked == false)
                        {
                            tong_cuoc1();
                        }
                    }
                    if (columnkey == "loai_bp")
                    {
                        ktra_lbp(gr_lke, "loai_bp");
                    }
                    if (columnkey == "quan_huyen")
                    {
                        huyen_lke();
                    }
                    if (columnkey == "xa_calralix")
                    {
                        xa_lke();
                    }
                    // Saves the item number the cell holds on activation in b_so_hieu_cu, before
                    // the user edits it.
                    if (columnkey == "so_hieu")
                    {
                        b_so_hieu_cu = gr_lke.ActiveRow.Cells["so_hieu"].Value.ToString();
                    }
                }
                catch (Exception)
                {
                }
            }
        }



        /// <summary>
        /// Fetches the surcharge percentage for the active row into b_phu_phi, using the
        /// CPN_HOI_PPNL procedure. The procedure is given the customer, product type, destination
        /// province and district, and the sending province.
        /// </summary>
        private void P_HOI_PPNL()
        {
            Cthuvien.se.se_nsd s_nsd = Cthuvien.se.Fse_KTRA();
            string tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
            string ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
            // For unit 190, the customer code is first passed through P_HOI_MA_kh before the
            // query.
            if (s_nsd.ma_dvi == "190")
            {
                ma_kh = P_HOI_MA_kh(ma_kh);
            }
            string huyen = gr_lke.ActiveRow.Cells["huyen"].Text;
            string loai_bp = gr_lke.ActiveRow.Cells["loai_bp"].Text;
            string s_tinh_gui = tinh_gui.Text;
            object[] p_ppnl = { ma_kh, loai_bp, tinh, huyen, s_tinh_gui };
            DataTable dt = new DataTable();
            try
            {
                dt = dbsql.Fdt_LKE(p_ppnl, "CPN_HOI_PPNL");
                // The rate is filled only while b_phu_phi is 0, so once set it is kept for later
                // rows, whatever their route. An empty result throws on Rows[0], and that error is
                // swallowed, leaving the rate at 0.
                if (b_phu_phi == 0)
                {
                    try
                    {
                        b_phu_phi = int.Parse(dt.Rows[0][0].ToString());
                    }
                    catch { }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }
    }
}
