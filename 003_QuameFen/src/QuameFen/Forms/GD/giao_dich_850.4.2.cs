/*
 * Validation and recalculation handlers for cells in the active row of the gr_lke grid, as part of
 * the giao_dich_850 form class. Each handler takes a grid and a column name, reads or rewrites
 * that row's cells, and on success usually calls next_cell(gr, b_so_cot) to move the cursor on.
 * They rely on form fields such as b_so_cot, b_enter, b_ma_sp, b_phu_phi, b_tg and the
 * b_tem_cuoc_* temporaries, and on the logged-in user's unit (nsd.ma_dvi), which switches some
 * branches off for particular units.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Cthuvien;
using Infragistics.Win;
using System.Data.SqlClient;
using System.Data;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_850 : Cthuvien.fnhap
    {
        /// <summary>
        /// Normalises the payment type in pt_tt and, for type "N", maintains a "Thu
        /// &lt;amount&gt;;" prefix in the ghi_chu note. The cursor always advances at the end,
        /// whatever branch ran.
        /// </summary>
        private void ktra_ttoan(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            se.se_nsd nsd = se.Fse_KTRA();
            string hoaDon = ((object)gr_lke.ActiveRow.Cells["pt_tt"].Value).ToString();
            string tuyenPhat = "";
            try
            {
                tuyenPhat = ma_bcuoc.SelectedValue.ToString();
            }
            catch
            {
            }
            string maDvi = "0";
            // Any value other than C, T or P, including "N", is reset to "C" in the cell. The
            // local hoaDon keeps the value that was read, so the "N" branch below still runs.
            if (!(hoaDon == "C" || hoaDon == "T") && !(hoaDon == "P"))
            {
                gr_lke.ActiveRow.Cells["pt_tt"].Value = "C";
            }
            if (hoaDon == "N")
            {
                // The amount is tien_hd formatted by CH_CSO, so the marker looks like "Thu " +
                // formatted amount + ";".
                string payHd = "Thu " + Cthuvien.chuyen.CH_CSO(((object)gr_lke.ActiveRow.Cells["tien_hd"].Value).ToString(), -1) + ";";
                // A note without the marker gets it prepended, except for unit "150".
                if (!((object)gr_lke.ActiveRow.Cells["ghi_chu"].Value).ToString().Contains(payHd))
                {
                    if (nsd.ma_dvi == "150")
                    {
                    }
                    else
                        gr_lke.ActiveRow.Cells["ghi_chu"].Value = payHd + " " + ((object)gr_lke.ActiveRow.Cells["ghi_chu"].Value).ToString();
                }
                else
                {
                    string ghiChu = ((object)gr_lke.ActiveRow.Cells["ghi_chu"].Value).ToString();
                    ghiChu = ghiChu.Replace(payHd, "");
                    // If the note already has the single-amount marker, the whole note is replaced
                    // by a marker for tien_hd + cuoc_cod (e.g. 100000 + 20000 gives the formatted
                    // 120000), except for units "150" and "550".
                    double totalPay = Cthuvien.chuyen.CSO_SO(((object)gr_lke.ActiveRow.Cells["tien_hd"].Value).ToString());
                    totalPay += Cthuvien.chuyen.CSO_SO(((object)gr_lke.ActiveRow.Cells["cuoc_cod"].Value).ToString());
                    payHd = "Thu " + Cthuvien.chuyen.CH_CSO(totalPay.ToString(), -1) + ";";
                    if (nsd.ma_dvi == "150" || nsd.ma_dvi == "550")
                    {
                    }
                    else
                        gr_lke.ActiveRow.Cells["ghi_chu"].Value = payHd;
                }
            }
            next_cell(gr, b_so_cot);
        }



        /// <summary>
        /// Looks up the typed province code, upper-cased, in the b_dt_tinh table's ma_tinh column.
        /// Fi_TIM_ROW gives a row index, and any negative value is treated as not found.
        /// </summary>
        private void P_KTRA_TN(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            string tinh = ((object)gr.ActiveRow.Cells[b_cot].Text).ToString().Trim();
            int vt = Cthuvien.bang.Fi_TIM_ROW(se.b_dt_tinh, "ma_tinh", tinh.ToUpper());
            if (vt >= 0)
            {
                // On a match, the cell ma_tinh gets the table's internal code "ma", and ten_huyen
                // shows the province name with a hint for the 0/1 choice in the huyen column.
                tinh = se.b_dt_tinh.Rows[vt]["ma"].ToString();
                gr.ActiveRow.Cells["ma_tinh"].Value = tinh;
                ten_huyen.Text = se.b_dt_tinh.Rows[vt]["ten"].ToString() + " 0-Trung tâm tỉnh; 1-Huyện xã ";
                // The cursor only moves when b_enter is set.
                if (b_enter)
                    next_cell(gr, b_so_cot);
            }
            else
            {
                MessageBox.Show("Tỉnh chưa khai báo");
                // On failure, focus goes back to the tinh cell so the user must correct it.
                gr_lke.ActiveRow.Cells["tinh"].Activate();
            }
        }

        /// <summary>
        /// Checks a country code against the rows of the dr_tinh dropdown and writes it back into
        /// the cell only when it matches.
        /// </summary>
        private void P_KTRA_QT(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            int i1 = 0;
            string ma_tinh = ((object)gr.ActiveRow.Cells[b_cot].Text).ToString().Trim();
            try
            {
                // A selected row in dr_den overrides the typed text; if reading it throws (for
                // example with no selected row), the typed text is kept.
                ma_tinh = dr_den.SelectedRow.Cells["ma"].Text;
            }
            catch
            {
            }
            // Linear scan comparing the code exactly, including case, against each row's "ma".
            for (int i = 0; i < dr_tinh.Rows.Count; i++)
            {
                if ((((object)dr_tinh.Rows[i].Cells["ma"].Value).ToString()) == ma_tinh)
                {

                    // The cursor moves before the name is shown and before the code is written
                    // back into the cell at the end.
                    next_cell(gr, b_so_cot);
                    ten_huyen.Text = (((object)dr_tinh.Rows[i].Cells["ten"].Value).ToString()) + "  ";
                    i1 = 1;
                    break;
                }
            }
            // With no match, the cell keeps its text and the cursor does not move.
            if (i1 == 0)
            {
                MessageBox.Show("Lỗi: mã nước không hợp lệ");
                return;
            }
            else
            {
                gr.ActiveRow.Cells[b_cot].Value = ma_tinh;
            }
        }



        /// <summary>
        /// Accepts an empty product type silently, without moving the cursor. Otherwise the code
        /// must appear in the comma-separated list b_ma_sp.
        /// </summary>
        private void ktra_loai_bp(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            try
            {
                string ma_sp = ((object)gr.ActiveRow.Cells[b_cot].Text).ToString().Trim();
                if (ma_sp == "")
                    return;
                // Wrapping the code in commas forces a whole-entry match, so "E" does not match
                // inside ",EMS,". This means b_ma_sp needs a leading and trailing comma for its
                // first and last codes to match.
                if (!b_ma_sp.Contains("," + ma_sp + ","))
                {
                    MessageBox.Show("lỗi: loại bưu phẩm");
                    return;
                }
                else
                {
                    next_cell(gr, b_so_cot);
                }
            }
            catch
            {
                MessageBox.Show("Lỗi: Loại bưu phẩm");
            }
        }


        /// <summary>
        /// Handles the COD amount cell. An empty or zero amount clears every COD-related field and
        /// recomputes the surcharge totals. Any other amount is passed to tinh_cuoc_cod.
        /// </summary>
        private void ktra_cod(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            try
            {
                if (gr.ActiveRow.Cells[b_cot].Text.Trim() == "" || gr.ActiveRow.Cells[b_cot].Text.Trim() == "0")
                {

                    gr.ActiveRow.Cells[b_cot].Value = "0";
                    // When vung_sau has a value, the COD fee temporaries are zeroed before
                    // cuoc_bs_temp. cuoc_bs and cuoc_phat_bs then hold only the service charges
                    // b_tem_cuoc_dv and b_tem_cuoc_dv_dtac.
                    if (gr.ActiveRow.Cells["vung_sau"].Text.Trim() != "")
                    {
                        b_tem_cuoc_cod = 0;
                        b_tem_cuoc_cod_dtac = 0;
                        cuoc_bs_temp();

                        double cc = 0;
                        cc = cc + b_tem_cuoc_dv;
                        double ccd = 0;
                        ccd = ccd + b_tem_cuoc_dv_dtac;
                        gr_lke.ActiveRow.Cells["cuoc_bs"].Value = cc;
                        gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = ccd;
                    }
                    else
                    {
                        // Without vung_sau, the cell is parsed and run through tinh_cuoc_cod, and
                        // the COD fee temporaries are added to the service charges. Any parse
                        // failure lands in the catch below.
                        int cod = int.Parse(gr.ActiveRow.Cells[b_cot].Text);
                        tinh_cuoc_cod(cod);
                        cuoc_bs_temp();
                        double cc = 0;
                        double ccd = 0;
                        cc = b_tem_cuoc_dv + b_tem_cuoc_cod;
                        ccd = b_tem_cuoc_dv_dtac + b_tem_cuoc_cod_dtac;
                        gr_lke.ActiveRow.Cells["cuoc_bs"].Value = cc;
                        gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = ccd;
                    }
                    // The invoice and COD fields are reset together, so a zero COD leaves no COD
                    // number, invoice amount or COD fees on the row.
                    gr_lke.ActiveRow.Cells["so_cod"].Value = "";
                    gr_lke.ActiveRow.Cells["tien_hd"].Value = "0";
                    gr_lke.ActiveRow.Cells["so_hd"].Value = "";
                    gr_lke.ActiveRow.Cells["cuoc_cod"].Value = "0";
                    gr_lke.ActiveRow.Cells["cuoc_ct"].Value = "0";
                    gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = "0";
                    gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = "0";
                    next_cell(gr_lke, b_so_cot);
                }
                else
                {
                    // Thousands separators are stripped before parsing, e.g. "1,500,000" becomes
                    // 1500000. Text that is not numeric, or is beyond the int range, throws and is
                    // shown by the catch.
                    int cod = int.Parse(gr.ActiveRow.Cells[b_cot].Text.Replace(",", ""));
                    tinh_cuoc_cod(cod);
                    next_cell(gr_lke, b_so_cot);

                }
            }
            catch (System.Exception er)
            {
                MessageBox.Show("Lỗi: COD " + er.Message.ToString());
            }
        }


        /// <summary>
        /// Splits an entered total revenue (dthu) back into VAT, total charge, main charge and
        /// surcharge. It then sets dthu_qd, the revenue in local currency.
        /// </summary>
        private void ktra_dthu(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            se.se_nsd nsd = se.Fse_KTRA();
            double cuoc_chinh = chuyen.OBJ_N(gr.ActiveRow.Cells["cuoc_chinh"].Text.Trim());
            double cuoc_bs = chuyen.OBJ_N((gr.ActiveRow.Cells["cuoc_bs"].Text.Trim()));
            double p_phi = chuyen.OBJ_N(gr.ActiveRow.Cells["p_phi"].Text.Trim());
            double p_phi_hh = 0;
            double tong_cuoc = chuyen.OBJ_N(gr.ActiveRow.Cells["tong_cuoc"].Text.Trim());
            double vat = chuyen.OBJ_N(gr.ActiveRow.Cells["vat"].Text.Trim());
            String vg_sau = gr.ActiveRow.Cells["huyen"].Text.Trim();
            double dthu = chuyen.OBJ_N(((gr.ActiveRow.Cells["dthu"].Text.Trim())));
            double pt = 0;
            double vat_temp = 0;
            // The VAT rate is 10 for entry dates whose CNG_SO value is below the threshold and 8
            // from then on.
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
            vat_temp = b_vat / 100;
            try
            {
                // Recalculation only happens when dthu differs from tong_cuoc + vat by more than
                // 1, so small rounding gaps keep the existing split.
                if (Math.Abs(dthu - (tong_cuoc + vat)) > 1)
                {
                    if (b_vat > 0)
                    {
                        if (chk_vat.Checked)
                        {
                            if (ma_nt.Text == "VND")
                            {
                                // Both lines work out dthu·r/(1+r) and dthu/(1+r) with r =
                                // vat_temp. With r = 0.08, dthu 108000 gives vat 8000 and
                                // tong_cuoc 100000. VND rounds to whole units and other currencies
                                // to 4 decimals.
                                vat = Math.Round(dthu / (10 + vat_temp * 10) * vat_temp * 10, 0, MidpointRounding.AwayFromZero);
                                tong_cuoc = Math.Round(dthu / (10 + vat_temp * 10) * 10, 0, MidpointRounding.AwayFromZero);
                            }
                            else
                            {
                                vat = Math.Round(dthu / (10 + vat_temp * 10) * vat_temp * 10, 4, MidpointRounding.AwayFromZero);
                                tong_cuoc = Math.Round(dthu / (10 + vat_temp * 10) * 10, 4, MidpointRounding.AwayFromZero);
                            }
                        }
                        else
                        {
                            // With VAT unchecked, the whole revenue becomes the charge.
                            vat = 0;
                            tong_cuoc = dthu - vat;
                        }
                    }
                    else
                    {
                        tong_cuoc = dthu;
                        if (ma_nt.Text == "VND")
                        {
                            vat = Math.Round(dthu / (10 + vat_temp * 10) * vat_temp * 10, 0, MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            vat = Math.Round(dthu / (10 + vat_temp * 10) * vat_temp * 10, 4, MidpointRounding.AwayFromZero);
                        }
                    }
                    // p_phi_hh starts as the charge left after the supplementary charges cuoc_bs.
                    p_phi_hh = tong_cuoc - cuoc_bs;
                    if (nsd.ma_dvi == "710" & tn_qt.Text == "QT")
                    {
                        P_HOI_PPNL();
                    }
                    // pt, a percentage of cuoc_bs, is only non-zero when both ppnl_dv and ppnl_cod
                    // are "C". With ppnl_dv on and ppnl_cod off, it stays 0 from its initial
                    // value.
                    if (lenh.FQL_KTRA("ppnl_dv") == "C")
                    {
                        if (lenh.FQL_KTRA("ppnl_cod") == "C")
                        {
                            pt = Math.Round(cuoc_bs * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                        }
                    }
                    else
                    {
                        pt = 0;
                    }

                    p_phi_hh = p_phi_hh - pt;
                    // n_M is the decimal count used for non-VND main charges: 4, or 2 for unit
                    // "231".
                    int n_M = 4;
                    if (nsd.ma_dvi == "231") n_M = 2;
                    if (ma_nt.Text == "VND")
                    {
                        if (lenh.FQL_KTRA("ppnl_hx") == "C")
                        {
                            // The main charge is grossed down by the surcharge percent. For
                            // example, p_phi_hh 100000 with b_phu_phi 20 gives 83333.
                            cuoc_chinh = Math.Round(p_phi_hh / (1 + b_phu_phi / 100), 0, MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            if (vg_sau == "1")
                            {
                                // For huyen "1" without ppnl_hx, the divisor is 1.2 plus the
                                // surcharge and the result is scaled by 1.2. For example, 100000 /
                                // 1.4 · 1.2 gives 85714.
                                cuoc_chinh = Math.Round(p_phi_hh / (1.2 + b_phu_phi / 100) * 1.2, 0, MidpointRounding.AwayFromZero);
                            }
                            else
                                cuoc_chinh = Math.Round(p_phi_hh / (1 + b_phu_phi / 100), 0, MidpointRounding.AwayFromZero);
                        }
                    }
                    else
                        cuoc_chinh = Math.Round(p_phi_hh / (1 + b_phu_phi / 100), n_M, MidpointRounding.AwayFromZero);
                    // p_phi takes the remainder, so cuoc_chinh + p_phi + cuoc_bs always equals
                    // tong_cuoc.
                    p_phi = pt + p_phi_hh - cuoc_chinh;
                    gr.ActiveRow.Cells["p_phi"].Value = p_phi;
                    gr.ActiveRow.Cells["cuoc_chinh"].Value = cuoc_chinh;
                    gr.ActiveRow.Cells["tong_cuoc"].Value = tong_cuoc;
                    gr.ActiveRow.Cells["vat"].Value = vat;
                    if (ma_nt.Text == "USD")
                    {
                        gr_lke.ActiveRow.Cells["dthu_qd"].Value = Math.Round(dthu * b_tg, 0, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        gr_lke.ActiveRow.Cells["dthu_qd"].Value = dthu;
                    }
                }

                // dthu_qd is set again outside the recalculation block, so it updates even when
                // the split is left alone. USD is converted at b_tg and rounded to whole units,
                // and other currencies are copied.
                if (ma_nt.Text == "USD")
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = Math.Round(dthu * b_tg, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = dthu;
                }
                if (b_enter)
                    next_cell(gr, b_so_cot);
            }
            catch
            {
                // Any exception in the calculation is reported with this single message, and the
                // cursor stays put.
                MessageBox.Show("Lỗi: Mã dịch vụ");
            }

        }
    }
}
