/*
 * Validation handlers for the cells of a shipment-entry grid. Each handler reads the active row's
 * cell, checks it against lookup tables or cached code lists, and may write derived values back
 * into the row. Only when the check passes does it call next_cell to move focus on; on failure it
 * shows a MessageBox and returns, so focus stays on the bad cell. The ten_huyen label is shared as
 * a hint line. The comma-delimited code lists b_ma_sp and b_ma_dv are filled by ktra_lbp,
 * ktra_bill_dtac and ktra_bs, and must be built before ktra_loai_bp and ktra_dv rely on them.
 * ktra_dthu splits the entered dthu back into its fee fields, and P_LKE reloads the voucher list
 * for the date in ngay_nh.
 */
using Cthuvien;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using System.Windows.Forms.VisualStyles;
using System.Text.RegularExpressions;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolTip;

using System.Web.Services.Description;


namespace QuameFen.Forms.GD
{
    public partial class giao_dich_selsavan : fnhap
    {
        /// <summary>
        /// Checks a destination code against dr_tinh. On a match it moves focus, shows the matching
        /// "ten" in ten_huyen and writes the code back into the cell.
        /// </summary>
        private void P_KTRA_QT(UltraGrid gr, string b_cot)
        {

            int ck = 0;
            string ma_den = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            try
            {
                // A selected row in dr_den replaces the typed code. The empty catch keeps the
                // typed, trimmed code when reading the selection throws.
                ma_den = dr_den.SelectedRow.Cells["ma"].Text;
            }
            catch
            {

            }
            // Exact, case-sensitive string comparison against each row's "ma". The first match
            // wins and ends the loop.
            for (int i = 0; i < dr_tinh.Rows.Count; i++)
            {

                if (dr_tinh.Rows[i].Cells["ma"].Value.ToString() == ma_den)
                {
                    // next_cell runs before the write-back below, so the code is stored into the
                    // row only after focus has been moved.
                    next_cell(gr, b_so_cot);

                    ten_huyen.Text = dr_tinh.Rows[i].Cells["ten"].Value.ToString() + "  ";
                    ck = 1;
                    break;
                }
            }
            // With no match the cell keeps whatever text was typed, and focus does not move.
            if (ck == 0)
            {
                MessageBox.Show("Lỗi: mã nước không hợp lệ");
                return;
            }
            gr.ActiveRow.Cells[b_cot].Value = ma_den;


        }
        /// <summary>
        /// Fills ten_huyen with the product code list and, for units 610, 611 and 590, puts the
        /// customer name of gr_lke's active row in front of it. It never calls next_cell.
        /// </summary>
        private void ktra_lbp(UltraGrid gr, string b_cot)
        {
            try
            {
                ten_huyen.Text = "";

                se.se_nsd obj_nsd;
                // Builds the cache only while b_sp is empty; later calls reuse the stored display
                // text. If se.b_dt_sp has no rows, b_sp stays empty, so every call rebuilds it and
                // appends another comma to b_ma_sp.
                if (b_sp == "")
                {
                    DataTable dt = se.b_dt_sp.Copy();

                    ten_huyen.Text = "";
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {

                        ten_huyen.Text = ten_huyen.Text + dt.Rows[i]["ma"].ToString() + "-" + dt.Rows[i]["ten"].ToString() + "; ";
                        // Starting from an empty b_ma_sp, codes A and B give ",A,B" here and
                        // ",A,B," after the trailing comma below. Wrapping every code in commas
                        // lets ktra_loai_bp match whole codes only, so "A" does not match inside
                        // "AB".
                        b_ma_sp = b_ma_sp + "," + dt.Rows[i]["ma"].ToString();
                    }

                    b_sp = ten_huyen.Text;
                    b_ma_sp = b_ma_sp + ",";
                }
                else
                {
                    ten_huyen.Text = b_sp;
                }
                obj_nsd = se.Fse_KTRA();


                if (obj_nsd.ma_dvi == "610" || obj_nsd.ma_dvi == "611" || obj_nsd.ma_dvi == "590")
                {


                    // The customer code is read from gr_lke, not from the grid passed in.
                    string ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Value.ToString();

                    // A negative index is treated as "not found", in which case the label keeps
                    // only the product list.
                    int i = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", ma_kh);
                    if (i >= 0)
                    {
                        ten_huyen.Text = se.b_dt_ma_kh.Rows[i]["ten"].ToString() + " : " + ten_huyen.Text;
                    }
                }

            }
            catch
            {
                // Any failure in the block ends here, including a missing active row or a missing
                // ma_kh value.
                MessageBox.Show("Lỗi:Sai mã bưu phẩm");
                return;
            }

        }
        /// <summary>
        /// Builds the same product-list cache as ktra_lbp, shared through b_sp and b_ma_sp, then
        /// always moves focus on. Whichever of the two runs first fills the cache.
        /// </summary>
        private void ktra_bill_dtac(UltraGrid gr, string b_cot)
        {
            try
            {
                ten_huyen.Text = "";

                if (b_sp == "")
                {
                    DataTable dt = se.b_dt_sp.Copy();

                    ten_huyen.Text = "";
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {

                        ten_huyen.Text = ten_huyen.Text + dt.Rows[i]["ma"].ToString() + "-" + dt.Rows[i]["ten"].ToString() + "; ";
                        b_ma_sp = b_ma_sp + "," + dt.Rows[i]["ma"].ToString();
                    }

                    b_sp = ten_huyen.Text;
                    b_ma_sp = b_ma_sp + ",";
                }
                else
                {
                    ten_huyen.Text = b_sp;
                }
                next_cell(gr, b_so_cot);
            }
            catch
            {
                MessageBox.Show("Lỗi:Sai mã bưu phẩm");
                return;
            }

        }
        /// <summary>
        /// Accepts a product type only if it appears in the b_ma_sp list, so ktra_lbp or
        /// ktra_bill_dtac must have built that list first.
        /// </summary>
        private void ktra_loai_bp(UltraGrid gr, string b_cot)
        {
            try
            {
                string loai_bp = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
                // A blank entry is allowed, but focus stays on the cell.
                if (loai_bp == "") return;

                // The leading and trailing commas make this a whole-code match. With b_ma_sp
                // ",A,AB,", "A" and "AB" pass and "B" fails.
                if (!b_ma_sp.Contains("," + loai_bp + ","))
                {
                    MessageBox.Show("lỗi: loại bưu phẩm");
                    return;
                }



                next_cell(gr, b_so_cot);
            }
            catch
            {
                MessageBox.Show("Lỗi: Loại bưu phẩm");
                return;
            }



        }
        /// <summary>
        /// Validates the comma-separated service codes, recalculates the extra charge through
        /// cuoc_bs1, and for unit 520 appends service names to the note cell.
        /// </summary>
        private void ktra_dv(UltraGrid gr, string b_cot)
        {

            try
            {
                string s_dv = gr.ActiveRow.Cells[b_cot].Text.Trim().ToUpper();
                se.se_nsd obj_nsd = se.Fse_KTRA();
                // For unit 570 the test is a plain substring match. "01,13,05" is rejected, but
                // "13,01" or "01,05,13" pass.
                if (obj_nsd.ma_dvi == "570")
                {
                    if (s_dv.ToString().Contains("01,13"))
                    {
                        MessageBox.Show("Lỗi: dịch vụ " + s_dv);
                        return;
                    }
                }

                string so_hieu = gr.ActiveRow.Cells["so_hieu"].Text.Trim();
                string ma_kh = gr.ActiveRow.Cells["ma_kh"].Text.Trim();
                // Codes are split on commas without trimming each piece, so a space after a comma
                // becomes part of the code being looked up.
                string[] ar = Regex.Split(s_dv, ",");
                DataTable dv_gt_temp = new DataTable();
                DataTable dv_cod_temp = new DataTable();

                se.se_nsd obj_nsd2;
                if (s_dv.Trim() != "")
                {
                    try
                    {
                        // If filtering fails, the empty DataTable created above is kept, and only
                        // b_ma_dv can then accept a code.
                        dv_gt_temp = bang.Fdt_LOC(se.dv_gt, "so_hieu", so_hieu);
                    }
                    catch
                    {

                    }
                    try
                    {
                        dv_cod_temp = bang.Fdt_LOC(se.cod, "so_hieu", so_hieu);
                    }
                    catch
                    {

                    }
                    for (int i = 0; i < ar.Length; i++)
                    {

                        if (ar[i].Trim() != "")
                        {
                            // A code passes if it is in the b_ma_dv master list built by ktra_bs,
                            // or declared for this so_hieu in the filtered dv_gt rows. "COD"
                            // passes even if it is in neither.
                            if (!b_ma_dv.Contains(string.Format(",{0},", ar[i])))
                            {
                                if (bang.Fi_TIM_ROW(dv_gt_temp, "ma", ar[i]) < 0)
                                {
                                    if (ar[i] == "COD")
                                    {
                                    }
                                    else
                                    {
                                        MessageBox.Show(string.Format("Lỗi: dịch vụ {0} chưa khai báo", ar[i]));
                                        // Returning here skips cuoc_bs1, the unit 520 note step
                                        // and the focus move.
                                        return;
                                    }
                                }
                            }
                        }
                    }
                    // Recalculation runs only after every code in the entry has passed.
                    cuoc_bs1();


                }
                else
                {

                }


                obj_nsd2 = se.Fse_KTRA();
                // Unit 520 adds ",name" to ghi_chu for each code found in se.b_dt_dv. The text is
                // added to what the cell already holds, so each pass lengthens the note.
                if (obj_nsd2.ma_dvi == "520")
                {
                    string ghi_chu = gr.ActiveRow.Cells["ghi_chu"].Text.Trim();
                    DataTable dt_dv = se.b_dt_dv.Copy();
                    for (int i = 0; i <= ar.Length - 1; i++)
                    {
                        int h = bang.Fi_TIM_ROW(dt_dv, "ma", ar[i].ToString());
                        if (h >= 0)
                        {
                            ghi_chu = ghi_chu + "," + dt_dv.Rows[h]["ten"].ToString();
                        }
                    }
                    gr.ActiveRow.Cells["ghi_chu"].Value = ghi_chu;
                }


                // Focus moves only while b_loi_dv is empty. That field is not set in this method.
                if (b_loi_dv == "") next_cell(gr_lke, b_so_cot);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi: dịch vụ " + ex.Message);
                return;
            }

        }
        /// <summary>
        /// Handles the COD amount. A zero or blank amount resets the COD fields and recomputes
        /// cuoc_bs and cuoc_phat_bs from service charges. A non-zero amount is passed to
        /// tinh_cuoc_cod.
        /// </summary>
        private void ktra_cod(UltraGrid gr, string b_cot)
        {


            try
            {
                // Blank and "0" are treated alike, and the cell is normalised to "0".
                if (gr.ActiveRow.Cells[b_cot].Text.Trim() == "" || gr.ActiveRow.Cells[b_cot].Text.Trim() == "0")
                {
                    gr.ActiveRow.Cells[b_cot].Value = "0";
                    // When vung_sau is filled, the COD parts are forced to zero, so cuoc_bs equals
                    // b_tem_cuoc_dv alone.
                    if (gr.ActiveRow.Cells["vung_sau"].Text.Trim() != "")
                    {
                        b_tem_cuoc_cod = 0;
                        b_tem_cuoc_cod_dtac = 0;

                        cuoc_bs_temp();
                        double cuoc_bs = 0;
                        cuoc_bs = cuoc_bs + b_tem_cuoc_dv;
                        double cuoc_bs_dtac = 0;
                        cuoc_bs_dtac = cuoc_bs_dtac + b_tem_cuoc_dv_dtac;
                        gr_lke.ActiveRow.Cells["cuoc_bs"].Value = cuoc_bs;
                        gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = cuoc_bs_dtac;
                    }
                    else
                    {
                        // The COD parts come from tinh_cuoc_cod and are added to the service
                        // parts. For example, a service part of 5000 and a COD part of 3000 give
                        // cuoc_bs 8000.
                        int cod = int.Parse(gr.ActiveRow.Cells[b_cot].Text);
                        tinh_cuoc_cod(cod);
                        cuoc_bs_temp();
                        double cuoc_bs = 0;
                        double cuoc_bs_dtac = 0;
                        cuoc_bs = b_tem_cuoc_dv + b_tem_cuoc_cod;
                        cuoc_bs_dtac = b_tem_cuoc_dv_dtac + b_tem_cuoc_cod_dtac;
                        gr_lke.ActiveRow.Cells["cuoc_bs"].Value = cuoc_bs;
                        gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = cuoc_bs_dtac;

                    }
                    // Every COD-related cell is cleared whichever branch ran, so no earlier COD
                    // figures remain in the row.
                    gr_lke.ActiveRow.Cells["so_cod"].Value = "";
                    gr_lke.ActiveRow.Cells["tien_hd"].Value = "0";
                    gr_lke.ActiveRow.Cells["so_hd"].Value = "";
                    gr_lke.ActiveRow.Cells["cuoc_cod"].Value = "0";
                    gr_lke.ActiveRow.Cells["cuoc_ct"].Value = "0";
                    gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = "0";
                    gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = "0";

                    next_cell(gr_lke, b_so_cot);


                    return;
                }
                // Thousands separators are stripped, so "1,500,000" parses as 1500000. Decimals,
                // other text or values beyond int range throw and end in the catch below. On this
                // path cuoc_bs is not recomputed here.
                int so = int.Parse(gr.ActiveRow.Cells[b_cot].Text.Replace(",", ""));
                tinh_cuoc_cod(so);
                next_cell(gr_lke, b_so_cot);


            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi: COD " + ex.Message);
                return;
            }


        }

        /// <summary>
        /// Builds the service display text b_dv and the comma-wrapped code list b_ma_dv from
        /// se.b_dt_dv, once, in the same way as the product list. ktra_dv depends on b_ma_dv.
        /// </summary>
        private void ktra_bs(UltraGrid gr, string b_cot)
        {
            try
            {
                ten_huyen.Text = "";

                if (b_dv == "")
                {
                    DataTable dt = se.b_dt_dv.Copy();

                    ten_huyen.Text = "";
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {

                        ten_huyen.Text = ten_huyen.Text + dt.Rows[i]["ma"].ToString() + "-" + dt.Rows[i]["ten"].ToString() + "; ";
                        b_ma_dv = b_ma_dv + "," + dt.Rows[i]["ma"].ToString();
                    }

                    b_dv = ten_huyen.Text;
                    b_ma_dv = b_ma_dv + ",";
                }
                else
                {
                    ten_huyen.Text = b_dv;
                }
            }
            catch
            {
                MessageBox.Show("Lỗi: Mã dịch vụ");
                return;
            }



        }
        /// <summary>
        /// Works backwards from the collected amount dthu to tong_cuoc, vat, cuoc_chinh and p_phi,
        /// then converts dthu into dthu_qd.
        /// </summary>
        private void ktra_dthu(UltraGrid gr, string b_cot)
        {
            se.se_nsd obj_nsd;
            obj_nsd = se.Fse_KTRA();
            double cuoc = chuyen.OBJ_N(gr.ActiveRow.Cells["cuoc_chinh"].Text.Trim());
            double cuoc_bs = chuyen.OBJ_N(gr.ActiveRow.Cells["cuoc_bs"].Text.Trim());
            double phu_phi = chuyen.OBJ_N(gr.ActiveRow.Cells["p_phi"].Text.Trim());
            double phu_phi_nl = 0;
            double tong_cuoc = chuyen.OBJ_N(gr.ActiveRow.Cells["tong_cuoc"].Text.Trim());
            double vat = chuyen.OBJ_N(gr.ActiveRow.Cells["vat"].Text.Trim());
            string ghi_chu = gr.ActiveRow.Cells["huyen"].Text.Trim();
            double dthu = chuyen.OBJ_N(gr.ActiveRow.Cells["dthu"].Text.Trim());
            double cuoc0 = 0;
            // The VAT rate depends only on how the text in ngay_nh converts through CNG_SO
            // compared with 20230700.
            if (chuyen.CNG_SO(ngay_nh.Text) < 20230700)
            {
                b_vat = 10;
                b_vat_dv = 10;
            }
            else
            {
                b_vat = 8; //giam 2%
                b_vat_dv = 8; //giam 2%
            }

            double vat_1 = b_vat / 100;
            try
            {
                // The split is recomputed only when dthu differs from tong_cuoc + vat by more than
                // 1. Otherwise the stored fields are kept, and only dthu_qd is refreshed below.
                if (Math.Abs(dthu - (tong_cuoc + vat)) > 1)
                {
                    if (b_vat > 0)
                    {
                        if (chk_vat.Checked)
                        {
                            if (ma_nt.Text == "VND")
                            {
                                // dthu / (10 + 10·vat_1) · 10·vat_1 equals dthu·vat_1 / (1 +
                                // vat_1). With vat_1 at 0.08 and dthu 10800, the divisor is 10.8,
                                // giving vat 800 and tong_cuoc 10000. VND rounds to whole units
                                // and other currencies to 4 places.
                                vat = Math.Round(dthu / (10 + vat_1 * 10) * vat_1 * 10, 0, MidpointRounding.AwayFromZero);
                                tong_cuoc = Math.Round(dthu / (10 + vat_1 * 10) * 10, 0, MidpointRounding.AwayFromZero);
                            }
                            else
                            {
                                vat = Math.Round(dthu / (10 + vat_1 * 10) * vat_1 * 10, 4, MidpointRounding.AwayFromZero);
                                tong_cuoc = Math.Round(dthu / (10 + vat_1 * 10) * 10, 4, MidpointRounding.AwayFromZero);
                            }
                        }
                        else
                        {
                            // With the VAT box unchecked, the whole dthu is taken as tong_cuoc and
                            // vat is zero.
                            vat = 0;
                            tong_cuoc = dthu - vat;
                        }
                    }
                    else
                    {
                        tong_cuoc = dthu;
                        if (ma_nt.Text == "VND")
                        {
                            vat = Math.Round(dthu / (10 + vat_1 * 10) * vat_1 * 10, 0, MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            vat = Math.Round(dthu / (10 + vat_1 * 10) * vat_1 * 10, 4, MidpointRounding.AwayFromZero);
                        }

                    }


                    // cuoc0 is the net amount less the extra charge, and becomes the base for the
                    // main fee and surcharge.
                    cuoc0 = tong_cuoc - cuoc_bs;


                    // Both sides of & are always evaluated. P_HOI_PPNL is called only for unit 710
                    // with tn_qt equal to "QT".
                    if (obj_nsd.ma_dvi == "710" & tn_qt.Text == "QT")
                    {
                        P_HOI_PPNL();
                    }

                    // phu_phi_nl is non-zero only when both the ppnl_dv and ppnl_cod settings
                    // return "C". In every other case it stays at 0.
                    if (lenh.FQL_KTRA("ppnl_dv") == "C")
                    {
                        if (lenh.FQL_KTRA("ppnl_cod") == "C")
                        {

                            phu_phi_nl = Math.Round(cuoc_bs * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                        }

                    }
                    else
                    {
                        phu_phi_nl = 0;
                    }




                    cuoc0 = cuoc0 - phu_phi_nl;
                    // so_le is used only by the non-VND branch. It is 2 decimals for unit 231 and
                    // 4 for all others.
                    int so_le = 4;
                    if (obj_nsd.ma_dvi == "231") so_le = 2;
                    if (ma_nt.Text == "VND")
                    {
                        if (lenh.FQL_KTRA("ppnl_hx") == "C")
                        {
                            // Main fee = cuoc0 / (1 + b_phu_phi/100). With b_phu_phi at 20 and
                            // cuoc0 11000, cuoc is 9166.67, rounded to 9167.
                            cuoc = Math.Round(cuoc0 / (1 + b_phu_phi / 100), 0, MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            if (ghi_chu == "1")
                            {
                                // When the huyen cell holds "1", the main fee is scaled by 1.2.
                                // With b_phu_phi at 20 and cuoc0 14000, cuoc is 14000 / 1.4 · 1.2
                                // = 12000.
                                cuoc = Math.Round(cuoc0 / (1.2 + b_phu_phi / 100) * 1.2, 0, MidpointRounding.AwayFromZero);
                            }
                            else
                                cuoc = Math.Round(cuoc0 / (1 + b_phu_phi / 100), 0, MidpointRounding.AwayFromZero);
                        }
                    }
                    else
                        cuoc = Math.Round(cuoc0 / (1 + b_phu_phi / 100), so_le, MidpointRounding.AwayFromZero);
                    // The surcharge takes whatever rounding leaves, so cuoc + phu_phi matches
                    // cuoc0 plus phu_phi_nl. In the 11000 example above it is 1833 when phu_phi_nl
                    // is zero.
                    phu_phi = phu_phi_nl + cuoc0 - cuoc;



                    gr.ActiveRow.Cells["p_phi"].Value = phu_phi;
                    gr.ActiveRow.Cells["cuoc_chinh"].Value = cuoc;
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
                // This conversion runs whether or not the split was recomputed. USD amounts are
                // multiplied by b_tg and rounded to whole units, so 12.5 at a rate of 24000 gives
                // 300000. Every other currency copies dthu unchanged.
                if (ma_nt.Text == "USD")
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = Math.Round(dthu * b_tg, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = dthu;
                }

                // Focus moves only when b_enter is set.
                if (b_enter) next_cell(gr, b_so_cot);
            }
            catch
            {
                // Any exception in the split, such as a missing active row in gr_lke, ends here.
                MessageBox.Show("Lỗi: Mã dịch vụ");
                return;
            }
        }
        /// <summary>
        /// Checks the code entered for the payment method in pt_tt. "T" needs a staff code from
        /// se.b_dt_cbo. "P" may need a payer prefixed with K or D. Any other value moves on without
        /// a check.
        /// </summary>
        private void ktra_nv_gn(UltraGrid gr, string b_cot)
        {
            se.se_nsd obj_nsd;
            obj_nsd = se.Fse_KTRA();
            try
            {
                ten_huyen.Text = "";
                string ma_nv_gn = chuyen.OBJ_S(gr.ActiveRow.Cells[b_cot].Text.Trim());
                // A null pt_tt value throws here and is reported through the catch as an
                // undeclared staff code.
                if (gr.ActiveRow.Cells["pt_tt"].Value.ToString() == "T")
                {
                    if (ma_nv_gn == "")
                    {
                        MessageBox.Show("Lỗi: Thanh toán tiền-Nhập mã nhân viên nhận");
                        return;
                    }
                    if (ma_nv_gn != "")
                    {
                        int i = bang.Fi_TIM_ROW(se.b_dt_cbo, "ma", ma_nv_gn);
                        if (i < 0)
                        {
                            MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo");
                            return;
                        }
                        else
                        {
                            ten_huyen.Text = se.b_dt_cbo.Rows[i]["ten"].ToString();
                            next_cell(gr_lke, b_so_cot);
                        }
                    }
                }
                else if (gr.ActiveRow.Cells["pt_tt"].Value.ToString() == "P")
                {
                    // The move-on branch is taken for units not in this list, and for unit 150
                    // through the final || even though 150 is in the list. Units in the list go to
                    // the payer checks below.
                    if (!(obj_nsd.ma_dvi != "650" &
                        obj_nsd.ma_dvi != "680" &
                        obj_nsd.ma_dvi != "681" &
                        obj_nsd.ma_dvi != "682" &
                        obj_nsd.ma_dvi != "683" &
                        obj_nsd.ma_dvi != "260" &
                        obj_nsd.ma_dvi != "261" &
                        obj_nsd.ma_dvi != "262" &
                        obj_nsd.ma_dvi != "710" &
                        obj_nsd.ma_dvi != "720" &
                        obj_nsd.ma_dvi != "630" &
                        obj_nsd.ma_dvi != "631" &
                        obj_nsd.ma_dvi != "730" &
                        obj_nsd.ma_dvi != "740" &
                        obj_nsd.ma_dvi != "170" &
                        obj_nsd.ma_dvi != "171" &
                        obj_nsd.ma_dvi != "172" &
                        obj_nsd.ma_dvi != "680" &
                        obj_nsd.ma_dvi != "681" &
                        obj_nsd.ma_dvi != "682" &
                        obj_nsd.ma_dvi != "683" &
                        obj_nsd.ma_dvi != "684" &
                        obj_nsd.ma_dvi != "685" &
                        obj_nsd.ma_dvi != "686" &
                        obj_nsd.ma_dvi != "687" &
                        obj_nsd.ma_dvi != "688" &
                        obj_nsd.ma_dvi != "689" &
                        obj_nsd.ma_dvi != "690" &
                        obj_nsd.ma_dvi != "691" &
                        obj_nsd.ma_dvi != "760" &
                        obj_nsd.ma_dvi != "144" &
                        obj_nsd.ma_dvi != "141" &
                        obj_nsd.ma_dvi != "148" &
                        obj_nsd.ma_dvi != "140" &
                        obj_nsd.ma_dvi != "180" &
                        obj_nsd.ma_dvi != "181" &
                        obj_nsd.ma_dvi != "182" &
                        obj_nsd.ma_dvi != "183" &
                        obj_nsd.ma_dvi != "184" &
                        obj_nsd.ma_dvi != "110" &
                        obj_nsd.ma_dvi != "120" &
                        obj_nsd.ma_dvi != "150" &
                        obj_nsd.ma_dvi != "190" &
                        obj_nsd.ma_dvi != "641" &
                        obj_nsd.ma_dvi != "280" &
                        obj_nsd.ma_dvi != "300" &
                        obj_nsd.ma_dvi != "260" &
                        obj_nsd.ma_dvi != "310" &
                        obj_nsd.ma_dvi != "320" &
                        obj_nsd.ma_dvi != "330" &
                        obj_nsd.ma_dvi != "350" &
                        obj_nsd.ma_dvi != "642" &
                        obj_nsd.ma_dvi != "380" &
                        obj_nsd.ma_dvi != "390" &
                        obj_nsd.ma_dvi != "400" &
                        obj_nsd.ma_dvi != "290" &
                        obj_nsd.ma_dvi != "420" &
                        obj_nsd.ma_dvi != "430" &
                        obj_nsd.ma_dvi != "440" &
                        obj_nsd.ma_dvi != "460" &
                        obj_nsd.ma_dvi != "500" &
                        obj_nsd.ma_dvi != "220" &
                        obj_nsd.ma_dvi != "340" &
                        obj_nsd.ma_dvi != "660" &
                        obj_nsd.ma_dvi != "550" &
                        obj_nsd.ma_dvi != "510" &
                        obj_nsd.ma_dvi != "580" &
                        obj_nsd.ma_dvi != "240" &
                        obj_nsd.ma_dvi != "610" &
                        obj_nsd.ma_dvi != "590" &
                        obj_nsd.ma_dvi != "570" &
                        obj_nsd.ma_dvi != "100" &
                        obj_nsd.ma_dvi != "820" &
                        obj_nsd.ma_dvi != "480") ||
                        obj_nsd.ma_dvi == "150")
                    {

                        next_cell(gr_lke, b_so_cot);
                    }
                    else
                    {
                        // When the ng_phat column is hidden, the payer code is not checked at all.
                        if (gr_lke.DisplayLayout.Bands[0].Columns["ng_phat"].Hidden)
                        {
                            next_cell(gr_lke, b_so_cot);
                            return;

                        }

                        if (ma_nv_gn == "")
                        {
                            MessageBox.Show("Lỗi: NNTT-Nhập đối tượng thanh toán: D-Đơn vị, Đối tác;K-Khách hàng; ");
                            return;
                        }
                        // The first character selects the lookup and the rest is the code. "K123"
                        // looks for customer "123". A lone "K" searches for an empty code.
                        string ma_dt = ma_nv_gn.Substring(0, 1);
                        string ma = ma_nv_gn.Substring(1);
                        if (ma_dt == "K")
                        {

                            int i = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", ma);
                            if (i < 0)
                            {
                                MessageBox.Show("Lỗi:Mã khách hàng chưa khai báo");
                                return;
                            }
                            else
                            {
                                next_cell(gr_lke, b_so_cot);
                                return;
                            }

                        }
                        else if (ma_dt == "D")
                        {
                            // A D code is looked up among units first, then among customers. It
                            // fails only if it is in neither table.
                            int i = bang.Fi_TIM_ROW(se.b_dt_dvi, "ma", ma);
                            if (i < 0)
                            {
                                i = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", ma);
                                if (i < 0)
                                {
                                    MessageBox.Show("Lỗi:Chưa khai báo đối tượng thu hộ");
                                    return;
                                }
                                else
                                {
                                    next_cell(gr_lke, b_so_cot);
                                    return;
                                }
                            }
                            else
                            {
                                next_cell(gr_lke, b_so_cot);
                                return;

                            }

                        }
                        else
                        {
                            // Any prefix other than K or D is rejected, including lowercase "k" or
                            // "d".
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
        /// <summary>
        /// Accepts exactly "LP" or "EMS" after trimming. The comparison is case-sensitive, so "lp"
        /// is rejected.
        /// </summary>
        private void ktra_nv_phat(UltraGrid gr, string b_cot)
        {
            se.se_nsd obj_nsd;
            obj_nsd = se.Fse_KTRA();
            try
            {

                string ma_nv_gn = chuyen.OBJ_S(gr.ActiveRow.Cells[b_cot].Text.Trim());
                if (ma_nv_gn != "LP" & ma_nv_gn != "EMS")
                {
                    MessageBox.Show("Lỗi:Chọn tuyến phát EMS hoặc LP");
                    return;
                }
                else
                {
                    next_cell(gr_lke, b_so_cot);
                }


            }
            catch
            {
                MessageBox.Show("Lỗi:Tuyến phát");
                return;
            }
        }

        /// <summary>
        /// Loads the vouchers for the day in ngay_nh into gr_ctu through the CPN_CTU_LKE procedure
        /// and colours flagged rows cyan.
        /// </summary>
        private void P_LKE()
        {
            int ngay = 0;
            // Text containing "/" is converted by CNG_SO using its first 10 characters.
            if (ngay_nh.Text.Contains("/"))
            {
                ngay = chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10));
            }
            else
            {
                // Otherwise the text is treated as eight digits and reordered: characters 4–7
                // first, then 2–3, then 0–1. Shorter or non-numeric text throws, and this method
                // does not catch it.
                ngay = int.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2));
            }
            object[] p = new object[] { ngay.ToString() };

            DataSet _ds = dbsql.Fds_LKE(p, "CPN_CTU_LKE");
            DataTable dt = _ds.Tables[0];
            // Binding replaces the whole grid contents, so earlier highlighting does not carry
            // over.
            gr_ctu.DataSource = dt;
            for (int i = 0; i < gr_ctu.Rows.Count; i++)
            {
                // A row is highlighted whenever ma_tke is anything other than the text "0". The
                // grid row index is assumed to match the display layout row index.
                if (gr_ctu.Rows[i].Cells["ma_tke"].Value.ToString() != "0")
                {
                    gr_ctu.DisplayLayout.Rows[i].CellAppearance.BackColor = System.Drawing.Color.Cyan;


                }
            }
        }
    }
}
