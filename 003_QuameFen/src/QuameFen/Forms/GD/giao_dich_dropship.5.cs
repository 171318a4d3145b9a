/*
 * Works out the extra charges and revenue totals for lines of the shipment grid gr_lke, either for
 * the active row or for a row given by index. The cuoc_bs methods start from the row's
 * comma-separated code list in vung_sau. They add the charges found for the line's so_hieu in
 * Cthuvien.se.dv_gt and drop those codes, price the remaining codes through P_CUOC_DV, and write
 * the sum into cuoc_bs and cuoc_phat_bs. The tong_cuoc methods read cuoc_chinh and cuoc_bs back
 * from the grid, so a cuoc_bs method must run first for the totals to include current extra
 * charges. They add a percentage surcharge from b_phu_phi and VAT per b_vat, b_vat_dv and chk_vat,
 * then fill tong_cuoc, p_phi, vat, dthu and dthu_qd. Form fields such as b_tem_cuoc_dv, b_loi_dv
 * and b_dt_dv_cd carry results between calls.
 */
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Data;
using System.Windows.Forms;


namespace QuameFen.Forms.GD
{
    public partial class giao_dich_dropship : Cthuvien.fnhap
    {
        /// <summary>
        /// Recomputes the active row's extra charge from three parts: the dv_gt charges matched by
        /// so_hieu, the P_CUOC_DV price of the codes left after those are removed, and the amounts
        /// in b_tem_cuoc_cod and b_tem_cuoc_cod_dtac. The cuoc sums go to cuoc_bs and the cuoc_dtac
        /// sums go to cuoc_phat_bs. A P_CUOC_DV error or exception returns early with both cells
        /// unchanged. Any other exception sets cuoc_bs to 0.
        /// </summary>
        private void cuoc_bs1()
        {
            try
            {
                // Only ma_dvi of the session info is read, to decide below whether a pricing error
                // is shown.
                Cthuvien.se.se_nsd ttin_nsd = Cthuvien.se.Fse_KTRA();

                double b_cuoc = 0;
                double b_cuoc_dtac = 0;


                double b_cuoc_gt = 0;
                double b_cuoc_gt_dtac = 0;

                DataTable dt_cuoc_bs = new DataTable();
                // Codes already charged through dv_gt are stripped from this list so that only the
                // rest is sent to P_CUOC_DV.
                string b_vung_sau = gr_lke.ActiveRow.Cells["vung_sau"].Text;
                string b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;

                try
                {
                    if (Cthuvien.se.dv_gt.Rows.Count > 0)
                    {
                        for (int i = 0; i < Cthuvien.se.dv_gt.Rows.Count; i++)
                        {
                            if (Cthuvien.se.dv_gt.Rows[i]["so_hieu"].ToString() == b_so_hieu)
                            {
                                b_cuoc_gt += Cthuvien.chuyen.OBJ_N(Cthuvien.se.dv_gt.Rows[i]["cuoc"].ToString());
                                // The dv_gt code is used as a regular expression pattern and
                                // removes every match, e.g. "COD,BP,HT" with ma "BP" becomes
                                // "COD,,HT".
                                b_vung_sau = System.Text.RegularExpressions.Regex.Replace(b_vung_sau, Cthuvien.se.dv_gt.Rows[i]["ma"].ToString(), "");
                                b_cuoc_gt_dtac += Cthuvien.chuyen.OBJ_N(Cthuvien.se.dv_gt.Rows[i]["cuoc_dtac"].ToString());
                            }
                        }

                        // Closes the gap a removal leaves and drops a leading comma, e.g. ",COD"
                        // becomes "COD". If every code was removed, Substring throws on the empty
                        // string and the empty catch keeps the empty list, which skips pricing. A
                        // null dv_gt is swallowed the same way.
                        b_vung_sau = System.Text.RegularExpressions.Regex.Replace(b_vung_sau, ",,", ",");
                        if (b_vung_sau.Substring(0, 1) == ",") b_vung_sau = b_vung_sau.Substring(1);
                    }
                }
                catch (Exception) { }

                if (b_vung_sau.Trim() != "")
                {
                    string b_ma_bcuoc = "";
                    try { b_ma_bcuoc = ma_bcuoc.SelectedValue.ToString(); }
                    catch { }

                    try
                    {
                        // When FQL_KTRA("khai_thac") returns "C" and b_so_id_ctu is "0", the
                        // selected ma_bcuoc is discarded and an empty code is priced. If the check
                        // throws, the selected value is kept.
                        if (Cthuvien.lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                        {
                            b_ma_bcuoc = "";
                        }
                    }
                    catch { }

                    // Thousands separators are stripped, so "1,250" is passed as "1250".
                    string b_kluong = gr_lke.ActiveRow.Cells["kluong"].Text.Replace(",", "");
                    string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                    string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
                    int b_huyen = 0;
                    // Only the exact text "1" marks the row as huyen; anything else counts as 0.
                    if (gr_lke.ActiveRow.Cells["huyen"].Text == "1") b_huyen = 1;
                    int b_ngoaite = 0;
                    string b_vung_phu = b_vung_sau;
                    // Any currency text other than "VND", including empty, sets the
                    // foreign-currency flag.
                    if (ma_nt.Text != "VND") b_ngoaite = 1;
                    // Cleared here and set to "loi" only if pricing throws, so after this call it
                    // reflects this row alone.
                    b_loi_dv = "";
                    string @tinh_gui = this.tinh_gui.Text;
                    int b_so_cng = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);

                    try
                    {
                        if (b_vung_phu.Trim() != "")
                        {
                            string b_cuoc_chinh = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Replace(",", "");
                            // A result with a single column is treated as an error table whose
                            // first row carries the message in loi.
                            dt_cuoc_bs = P_CUOC_DV(2, b_ma_kh, b_ma_bcuoc, b_vung_phu, b_kluong, b_tinh, b_huyen, b_ngoaite, "0", b_cuoc_chinh, tinh_gui, b_so_cng);
                            if (dt_cuoc_bs.Columns.Count == 1)
                            {
                                // For session unit "220" the error is not shown and processing
                                // continues with b_cuoc still 0, so only the dv_gt and
                                // b_tem_cuoc_cod amounts reach cuoc_bs.
                                if (ttin_nsd.ma_dvi == "220")
                                {
                                }
                                else
                                {
                                    MessageBox.Show(dt_cuoc_bs.Rows[0]["loi"].ToString());
                                    return;
                                }
                            }
                            else
                            {
                                // Sums cuoc and cuoc_dtac over all returned rows and keeps them in
                                // b_tem_cuoc_dv and b_tem_cuoc_dv_dtac as well. P_THEM_COL is then
                                // called with this so_hieu and kgia "0" before the table is merged
                                // into b_dt_dv_cd.
                                b_cuoc = Cthuvien.bang.Fn_TIM_TONG(dt_cuoc_bs, "cuoc");
                                b_cuoc_dtac = Cthuvien.bang.Fn_TIM_TONG(dt_cuoc_bs, "cuoc_dtac");
                                b_tem_cuoc_dv = b_cuoc;
                                b_tem_cuoc_dv_dtac = b_cuoc_dtac;
                                Cthuvien.bang.P_THEM_COL(ref dt_cuoc_bs, "so_hieu", b_so_hieu);
                                Cthuvien.bang.P_THEM_COL(ref dt_cuoc_bs, "kgia", "0");
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A pricing exception shows its message, marks b_loi_dv and returns before
                        // the grid cells and b_dt_dv_cd are touched.
                        MessageBox.Show(ex.Message);
                        b_loi_dv = "loi";
                        return;
                    }
                    try
                    {
                        // b_dt_dv_cd is shared by all lines. The so_hieu-keyed removal is called
                        // before the append, so a rerun for this line targets its earlier entries
                        // first. If either call throws, b_dt_dv_cd becomes a copy of this line's
                        // table alone.
                        Cthuvien.bang.P_BO_HANG(ref b_dt_dv_cd, "so_hieu", b_so_hieu);
                        Cthuvien.bang.P_THEM_HANG(ref b_dt_dv_cd, dt_cuoc_bs);
                    }
                    catch
                    {
                        b_dt_dv_cd = dt_cuoc_bs.Copy();
                    }
                }
                else b_cuoc = 0;

                // Runs before the sum, which reads b_tem_cuoc_cod and b_tem_cuoc_cod_dtac.
                tinh_cuoc_cod_tem();

                // Example: 12000 from P_CUOC_DV, 5000 in b_tem_cuoc_cod and 3000 from dv_gt give
                // cuoc_bs 20000.
                b_cuoc = b_cuoc + b_tem_cuoc_cod + b_cuoc_gt;
                b_cuoc_dtac = b_cuoc_dtac + b_tem_cuoc_cod_dtac + b_cuoc_gt_dtac;

                gr_lke.ActiveRow.Cells["cuoc_bs"].Value = b_cuoc;
                gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = b_cuoc_dtac;
            }
            catch (Exception) { gr_lke.ActiveRow.Cells["cuoc_bs"].Value = 0; }
        }

        /// <summary>
        /// Prices the active row's remaining codes the same way as cuoc_bs1 but only stores the
        /// P_CUOC_DV sums in b_tem_cuoc_dv and b_tem_cuoc_dv_dtac. It writes no grid cell and does
        /// not change b_dt_dv_cd. Both fields are zeroed first, so they stay 0 when every code is
        /// matched in dv_gt, when pricing reports an error or when anything throws. Unlike
        /// cuoc_bs1, a P_CUOC_DV error message is shown whatever the session unit.
        /// </summary>
        private void cuoc_bs_temp()
        {
            b_tem_cuoc_dv = 0;
            b_tem_cuoc_dv_dtac = 0;
            try
            {
                double b_cuoc = 0;
                double b_cuoc_dtac = 0;
                double b_cuoc_gt = 0;
                double b_cuoc_gt_dtac = 0;

                DataTable dt_cuoc_bs = new DataTable();
                string b_vung_sau = gr_lke.ActiveRow.Cells["vung_sau"].Text;
                string b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;

                try
                {
                    // Removes the codes matched in dv_gt for this so_hieu, exactly as in cuoc_bs1,
                    // so only the rest are priced.
                    if (Cthuvien.se.dv_gt.Rows.Count > 0)
                    {
                        for (int i = 0; i < Cthuvien.se.dv_gt.Rows.Count; i++)
                        {
                            if (Cthuvien.se.dv_gt.Rows[i]["so_hieu"].ToString() == b_so_hieu)
                            {
                                b_cuoc_gt += Cthuvien.chuyen.OBJ_N(Cthuvien.se.dv_gt.Rows[i]["cuoc"].ToString());
                                b_vung_sau = System.Text.RegularExpressions.Regex.Replace(b_vung_sau, Cthuvien.se.dv_gt.Rows[i]["ma"].ToString(), "");
                                b_cuoc_gt_dtac += Cthuvien.chuyen.OBJ_N(Cthuvien.se.dv_gt.Rows[i]["cuoc_dtac"].ToString());
                            }
                        }

                        b_vung_sau = System.Text.RegularExpressions.Regex.Replace(b_vung_sau, ",,", ",");
                        if (b_vung_sau.Substring(0, 1) == ",") b_vung_sau = b_vung_sau.Substring(1);
                    }
                }
                catch (Exception) { }

                if (b_vung_sau.Trim() != "")
                {
                    string b_ma_bcuoc = "";
                    try { b_ma_bcuoc = ma_bcuoc.SelectedValue.ToString(); }
                    catch { }

                    try
                    {
                        // Same khai_thac override of the price table code as in cuoc_bs1.
                        if (Cthuvien.lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                        {
                            b_ma_bcuoc = "";
                        }
                    }
                    catch { }

                    string b_kluong = gr_lke.ActiveRow.Cells["kluong"].Text.Replace(",", "");
                    string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                    string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
                    string b_cuoc_chinh = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Replace(",", "");
                    int b_huyen = 0;
                    if (gr_lke.ActiveRow.Cells["huyen"].Text == "1") b_huyen = 1;
                    int b_ngoaite = 0;
                    string b_vung_phu = b_vung_sau;
                    if (ma_nt.Text != "VND") b_ngoaite = 1;
                    b_loi_dv = "";
                    string @tinh_gui = this.tinh_gui.Text;
                    int b_so_cng = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);

                    try
                    {
                        if (b_vung_phu.Trim() != "")
                        {
                            dt_cuoc_bs = P_CUOC_DV(2, b_ma_kh, b_ma_bcuoc, b_vung_phu, b_kluong, b_tinh, b_huyen, b_ngoaite, "0", b_cuoc_chinh, tinh_gui, b_so_cng);
                            // Returning here leaves both fields at the 0 set at the top.
                            if (dt_cuoc_bs.Columns.Count == 1)
                            {
                                MessageBox.Show(dt_cuoc_bs.Rows[0]["loi"].ToString());
                                return;
                            }
                            b_cuoc = Cthuvien.bang.Fn_TIM_TONG(dt_cuoc_bs, "cuoc");
                            b_cuoc_dtac = Cthuvien.bang.Fn_TIM_TONG(dt_cuoc_bs, "cuoc_dtac");
                            b_tem_cuoc_dv = b_cuoc;
                            b_tem_cuoc_dv_dtac = b_cuoc_dtac;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Also leaves the fields at 0 and marks b_loi_dv for this row.
                        MessageBox.Show(ex.Message);
                        b_loi_dv = "loi";
                        return;
                    }
                }
                else b_cuoc = 0;
            }
            catch (Exception)
            {
                b_tem_cuoc_dv = 0;
                b_tem_cuoc_dv_dtac = 0;
            }
        }

        /// <summary>
        /// Computes the extra charge for the grid row at index b_dong and writes cuoc_bs and
        /// cuoc_phat_bs. The COD part comes from the Cthuvien.se.ket_qua row with the same so_hieu
        /// rather than from b_tem_cuoc_cod. P_CUOC_DV gets "0" as the main charge and the selected
        /// ma_bcuoc without the khai_thac override. The b_tem fields are left untouched, so this
        /// can run over many rows without disturbing the active row's figures.
        /// </summary>
        private void cuoc_bs_dong(int b_dong)
        {
            try
            {
                double b_cuoc = 0;
                double b_cuoc_dtac = 0;
                double b_cuoc_cod = 0;
                double b_cuoc_cod_dtac = 0;
                double b_cuoc_gt = 0;
                double b_cuoc_gt_dtac = 0;

                DataTable dt_cuoc_bs = new DataTable();
                string b_vung_sau = gr_lke.Rows[b_dong].Cells["vung_sau"].Text;
                string b_so_hieu = gr_lke.Rows[b_dong].Cells["so_hieu"].Text;

                // When the list contains COD, its charge is cuoc_cod plus cuoc_ct from ket_qua and
                // the text COD is removed so P_CUOC_DV does not price it again. Contains and
                // Replace match substrings, so COD inside a longer code also counts. "COD,BP"
                // becomes ",BP", whose leading comma is stripped in the dv_gt block only when
                // dv_gt has rows. If the ket_qua lookup throws, the outer catch sets cuoc_bs to 0.
                if (b_vung_sau.Contains("COD"))
                {
                    int b_k = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.ket_qua, "so_hieu", b_so_hieu);
                    b_cuoc_cod = Cthuvien.chuyen.OBJ_N(Cthuvien.se.ket_qua.Rows[b_k]["cuoc_cod"]) + Cthuvien.chuyen.OBJ_N(Cthuvien.se.ket_qua.Rows[b_k]["cuoc_ct"]);
                    b_cuoc_cod_dtac = Cthuvien.chuyen.OBJ_N(Cthuvien.se.ket_qua.Rows[b_k]["cuoc_cod_dtac"]) + Cthuvien.chuyen.OBJ_N(Cthuvien.se.ket_qua.Rows[b_k]["cuoc_ct_dtac"]);

                    b_vung_sau = b_vung_sau.Replace("COD", "");
                    b_vung_sau = b_vung_sau.Replace(",,", ",");
                }

                try
                {
                    // Same dv_gt matching and code removal as in cuoc_bs1.
                    if (Cthuvien.se.dv_gt.Rows.Count > 0)
                    {
                        for (int i = 0; i < Cthuvien.se.dv_gt.Rows.Count; i++)
                        {
                            if (Cthuvien.se.dv_gt.Rows[i]["so_hieu"].ToString() == b_so_hieu)
                            {
                                b_cuoc_gt += Cthuvien.chuyen.OBJ_N(Cthuvien.se.dv_gt.Rows[i]["cuoc"].ToString());
                                b_vung_sau = System.Text.RegularExpressions.Regex.Replace(b_vung_sau, Cthuvien.se.dv_gt.Rows[i]["ma"].ToString(), "");
                                b_cuoc_gt_dtac += Cthuvien.chuyen.OBJ_N(Cthuvien.se.dv_gt.Rows[i]["cuoc_dtac"].ToString());
                            }
                        }

                        b_vung_sau = System.Text.RegularExpressions.Regex.Replace(b_vung_sau, ",,", ",");
                        if (b_vung_sau.Substring(0, 1) == ",") b_vung_sau = b_vung_sau.Substring(1);
                    }
                }
                catch (Exception) { }

                if (b_vung_sau.Trim() != "")
                {
                    string b_ma_bcuoc = "";
                    try { b_ma_bcuoc = ma_bcuoc.SelectedValue.ToString(); }
                    catch { }
                    string b_kluong = gr_lke.Rows[b_dong].Cells["kluong"].Text.Replace(",", "");
                    string b_ma_kh = gr_lke.Rows[b_dong].Cells["ma_kh"].Text;
                    string b_tinh = gr_lke.Rows[b_dong].Cells["tinh"].Text;
                    int b_huyen = 0;
                    if (gr_lke.Rows[b_dong].Cells["huyen"].Text == "1") b_huyen = 1;
                    int b_ngoaite = 0;
                    string b_vung_phu = b_vung_sau;
                    if (ma_nt.Text != "VND") b_ngoaite = 1;
                    b_loi_dv = "";
                    string @tinh_gui = this.tinh_gui.Text;
                    int b_so_cng = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);
                    try
                    {
                        if (b_vung_phu.Trim() != "")
                        {
                            // "0" goes where cuoc_bs1 passes the row's cuoc_chinh.
                            dt_cuoc_bs = P_CUOC_DV(2, b_ma_kh, b_ma_bcuoc, b_vung_phu, b_kluong, b_tinh, b_huyen, b_ngoaite, "0", "0", tinh_gui, b_so_cng);
                            if (dt_cuoc_bs.Columns.Count == 1)
                            {
                                // The error is shown for every unit, and the row's cells keep
                                // their previous values.
                                MessageBox.Show(dt_cuoc_bs.Rows[0]["loi"].ToString());
                                return;
                            }
                            b_cuoc = Cthuvien.bang.Fn_TIM_TONG(dt_cuoc_bs, "cuoc");
                            b_cuoc_dtac = Cthuvien.bang.Fn_TIM_TONG(dt_cuoc_bs, "cuoc_dtac");

                            Cthuvien.bang.P_THEM_COL(ref dt_cuoc_bs, "so_hieu", b_so_hieu);
                            Cthuvien.bang.P_THEM_COL(ref dt_cuoc_bs, "kgia", "0");
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                        b_loi_dv = "loi";
                        return;
                    }
                    try
                    {
                        // Same so_hieu-keyed merge into the shared b_dt_dv_cd as in cuoc_bs1.
                        Cthuvien.bang.P_BO_HANG(ref b_dt_dv_cd, "so_hieu", b_so_hieu);
                        Cthuvien.bang.P_THEM_HANG(ref b_dt_dv_cd, dt_cuoc_bs);
                    }
                    catch
                    {
                        b_dt_dv_cd = dt_cuoc_bs.Copy();
                    }
                }
                else b_cuoc = 0;

                // The COD part here is the ket_qua amount found above, 0 when the list has no COD.
                b_cuoc = b_cuoc + b_cuoc_cod + b_cuoc_gt;
                b_cuoc_dtac = b_cuoc_dtac + b_cuoc_cod_dtac + b_cuoc_gt_dtac;

                gr_lke.Rows[b_dong].Cells["cuoc_bs"].Value = b_cuoc;
                gr_lke.Rows[b_dong].Cells["cuoc_phat_bs"].Value = b_cuoc_dtac;
            }
            catch (Exception) { gr_lke.Rows[b_dong].Cells["cuoc_bs"].Value = 0; }
        }

        /// <summary>
        /// Derives surcharge, VAT and revenue for the active row from its cuoc_chinh, cuoc_bs,
        /// cuoc_hx, cuoc_cod and cuoc_ct cells and form settings, then writes the results back to
        /// the same row. Any exception sets tong_cuoc to an empty string.
        /// </summary>
        private void tong_cuoc1()
        {
            try
            {
                double b_cuoc = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_chinh"].Text);
                double b_hang = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_hx"].Text);
                // Main charge minus cuoc_hx. It is only used as the surcharge base for a huyen row
                // when ppnl_hx is not "C".
                double b_cuoc1 = b_cuoc - b_hang;
                double b_cuoc_phat = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_phat"].Text);
                double b_cuoc_bs = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_bs"].Text);

                string b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                string b_huyen = gr_lke.ActiveRow.Cells["huyen"].Text;
                double b_cuoc_phat_tong = 0;

                // COD-related amount that is left out of the surcharge base when ppnl_dv is "C"
                // and ppnl_cod is not.
                double btm1 = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_cod"].Text) + chuyen_double(gr_lke.ActiveRow.Cells["cuoc_ct"].Text);

                double b_cuocptinh = b_cuoc + b_cuoc_bs;

                // cuoc_phat is only written back unchanged; the surcharge computed here goes to
                // p_phi.
                double b_phu_phi_tong = b_cuoc_phat;
                double b_phu_phi1 = 0, b_tien_vat = 0;
                // With ppnl_dv "C" the base is cuoc_chinh plus cuoc_bs, minus btm1 unless ppnl_cod
                // is also "C", and halves round away from zero. Example: 50000 plus 10000 with
                // btm1 4000 and b_phu_phi 15 gives (60000 - 4000) * 15 / 100 = 8400.
                if (Cthuvien.lenh.FQL_KTRA("ppnl_dv") == "C")
                {
                    if (Cthuvien.lenh.FQL_KTRA("ppnl_cod") == "C")
                    {
                        b_phu_phi1 = Math.Round(b_cuocptinh * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                    }
                    else b_phu_phi1 = Math.Round((b_cuocptinh - btm1) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    // Otherwise only the main charge is used, less cuoc_hx for a huyen row unless
                    // ppnl_hx is "C". Math.Round without a mode rounds halves to even, so 12345 at
                    // 10 percent gives 1234 here but 1235 in the branch above.
                    if (Cthuvien.lenh.FQL_KTRA("ppnl_hx") == "C")
                    {
                        b_phu_phi1 = Math.Round(b_cuoc * b_phu_phi / 100);
                    }
                    else
                    {
                        if (b_huyen == "1")
                        {
                            b_phu_phi1 = Math.Round((b_cuoc1) * b_phu_phi / 100); //TT huyen
                        }
                        else b_phu_phi1 = Math.Round(b_cuoc * b_phu_phi / 100);
                    }
                }

                // VND VAT is in whole units. With b_vat > 0 and b_vat_dv 0, 10 percent is added on
                // main charge plus surcharge, and cuoc_bs contributes its VAT share cuoc_bs / 11,
                // e.g. 11000 / 11 = 1000. With b_vat_dv set, 10 percent applies to everything.
                // With b_vat not positive, VAT is the /11 share of the whole amount.
                if (ma_nt.Text == "VND")
                {
                    if (b_vat > 0)
                    {
                        if (b_vat_dv == 0) b_tien_vat = Math.Round((b_cuoc + b_phu_phi1) / 10, 0, MidpointRounding.AwayFromZero) + Math.Round(b_cuoc_bs / 11, 0, MidpointRounding.AwayFromZero);
                        else b_tien_vat = Math.Round((b_cuocptinh + b_phu_phi1) / 10, 0, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        b_tien_vat = Math.Round((b_cuocptinh + b_phu_phi1) / 11, 0, MidpointRounding.AwayFromZero);
                    }
                }
                else
                {
                    // Any other currency recomputes the surcharge on cuoc_chinh plus cuoc_bs at
                    // two decimals, replacing whichever flag branch ran above. Added VAT keeps
                    // four decimals and the /11 share keeps two.
                    b_phu_phi1 = Math.Round(b_cuocptinh * b_phu_phi / 100, 2, MidpointRounding.AwayFromZero);
                    if (b_vat > 0)
                    {
                        b_tien_vat = Math.Round((b_cuocptinh + b_phu_phi1) / 10, 4, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        b_tien_vat = Math.Round((b_cuocptinh + b_phu_phi1) / 11, 2, MidpointRounding.AwayFromZero);
                    }
                }


                // With b_vat > 0, VAT is added on top. When b_vat_dv is 0, cuoc_bs enters at its
                // net value cuoc_bs / 11 * 10, so its VAT is counted once: cuoc 50000, cuoc_bs
                // 11000 and surcharge 7500 give VAT 5750 + 1000 = 6750 and dthu 50000 + 10000 +
                // 7500 + 6750 = 74250.
                double b_tong = b_cuocptinh + b_phu_phi1;

                if (b_vat > 0)
                {
                    if (b_vat_dv > 0) b_tong = b_tong + b_tien_vat;
                    else b_tong = b_cuoc + Math.Round((b_cuoc_bs / 11) * 10, 0, MidpointRounding.AwayFromZero) + b_phu_phi1 + b_tien_vat;
                }
                // An unchecked chk_vat drops VAT from the line. When b_vat is 0 the amounts
                // included VAT, so each is divided by 1.1 first, e.g. 55000 becomes 50000. With
                // b_vat > 0 they were net and are kept, and dthu then equals tong_cuoc.
                if (!chk_vat.Checked)
                {
                    if (b_vat == 0)
                    {
                        b_cuoc = Math.Round(b_cuoc / 1.1, 0, MidpointRounding.AwayFromZero);
                        b_cuoc_bs = Math.Round(b_cuoc_bs / 1.1, 0, MidpointRounding.AwayFromZero);
                        b_cuocptinh = b_cuoc + b_cuoc_bs;
                        b_phu_phi1 = Math.Round(b_phu_phi1 / 1.1, 0, MidpointRounding.AwayFromZero);
                    }
                    b_tien_vat = 0;
                    b_tong = b_cuocptinh + b_phu_phi1;

                }
                // tong_cuoc never includes added VAT. dthu differs from it only when b_vat > 0
                // with chk_vat checked.
                gr_lke.ActiveRow.Cells["tong_cuoc"].Value = b_cuocptinh + b_phu_phi1;
                gr_lke.ActiveRow.Cells["cuoc_phat"].Value = b_phu_phi_tong;
                gr_lke.ActiveRow.Cells["p_phi"].Value = b_phu_phi1;
                gr_lke.ActiveRow.Cells["vat"].Value = b_tien_vat;
                gr_lke.ActiveRow.Cells["dthu"].Value = b_tong;

                // Only USD is converted, at rate b_tg and rounded to whole units, e.g. 12.35 *
                // 23000 = 284050. VND and any other currency are copied unconverted.
                if (ma_nt.Text == "USD")
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = Math.Round(b_tong * b_tg, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = b_tong;
                }
            }
            catch (Exception) { gr_lke.ActiveRow.Cells["tong_cuoc"].Value = ""; }
        }

        /// <summary>
        /// Computes the same totals as tong_cuoc1 for the row at index b_dong, with two
        /// differences. btm1 comes from the Cthuvien.se.ket_qua row with the same so_hieu instead
        /// of grid cells. When ppnl_dv is not "C", the surcharge is always the main charge times
        /// b_phu_phi / 100, rounded half to even, with no cuoc_hx or huyen handling. Any exception
        /// sets this row's tong_cuoc to an empty string.
        /// </summary>
        private void tong_cuoc_dong(int b_dong)
        {
            try
            {
                double b_cuoc = chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Text);
                double b_cuoc_phat = chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_phat"].Text);
                double b_cuoc_bs = chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_bs"].Text);

                string b_so_hieu = gr_lke.Rows[b_dong].Cells["so_hieu"].Text;

                double b_cuoc_phat_tong = 0;
                double btm1 = 0;
                // If the so_hieu lookup throws, btm1 stays 0 and the whole base is surcharged.
                try
                {
                    int b_k = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.ket_qua, "so_hieu", b_so_hieu);
                    btm1 = Cthuvien.chuyen.OBJ_N(Cthuvien.se.ket_qua.Rows[b_k]["cuoc_cod"].ToString()) + Cthuvien.chuyen.OBJ_N(Cthuvien.se.ket_qua.Rows[b_k]["cuoc_ct"].ToString());
                }
                catch { }

                double b_cuoc_phat_tinh = b_cuoc + b_cuoc_bs;

                double b_phu_phi_tong = b_cuoc_phat;
                double b_phu_phi1 = 0, b_tien_vat = 0;
                if (Cthuvien.lenh.FQL_KTRA("ppnl_dv") == "C")
                {
                    if (Cthuvien.lenh.FQL_KTRA("ppnl_cod") == "C")
                    {
                        b_phu_phi1 = Math.Round(b_cuoc_phat_tinh * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                    }
                    else b_phu_phi1 = Math.Round((b_cuoc_phat_tinh - btm1) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    b_phu_phi1 = Math.Round(b_cuoc * b_phu_phi / 100);
                }

                // VAT rules and rounding match tong_cuoc1.
                if (ma_nt.Text == "VND")
                {
                    if (b_vat > 0)
                    {
                        if (b_vat_dv == 0) b_tien_vat = Math.Round((b_cuoc + b_phu_phi1) / 10, 0, MidpointRounding.AwayFromZero) + Math.Round(b_cuoc_bs / 11, 0, MidpointRounding.AwayFromZero);
                        else b_tien_vat = Math.Round((b_cuoc_phat_tinh + b_phu_phi1) / 10, 0, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        b_tien_vat = Math.Round((b_cuoc_phat_tinh + b_phu_phi1) / 11, 0, MidpointRounding.AwayFromZero);
                    }
                }
                else
                {
                    b_phu_phi1 = Math.Round(b_cuoc_phat_tinh * b_phu_phi / 100, 2, MidpointRounding.AwayFromZero);
                    if (b_vat > 0)
                    {
                        b_tien_vat = Math.Round((b_cuoc_phat_tinh + b_phu_phi1) / 10, 4, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        b_tien_vat = Math.Round((b_cuoc_phat_tinh + b_phu_phi1) / 11, 2, MidpointRounding.AwayFromZero);
                    }
                }
                // Net treatment of cuoc_bs when b_vat_dv is 0 matches tong_cuoc1, e.g. 74250 for
                // the same inputs.
                double b_tong = b_cuoc_phat_tinh + b_phu_phi1;

                if (b_vat > 0)
                {
                    if (b_vat_dv > 0) b_tong = b_tong + b_tien_vat;
                    else b_tong = b_cuoc + Math.Round((b_cuoc_bs / 11) * 10, 0, MidpointRounding.AwayFromZero) + b_phu_phi1 + b_tien_vat;
                }
                // Removing VAT here divides by 1.1 only when b_vat is 0, as in tong_cuoc1.
                if (!chk_vat.Checked)
                {
                    if (b_vat == 0)
                    {
                        b_cuoc = Math.Round(b_cuoc / 1.1, 0, MidpointRounding.AwayFromZero);
                        b_cuoc_bs = Math.Round(b_cuoc_bs / 1.1, 0, MidpointRounding.AwayFromZero);
                        b_cuoc_phat_tinh = b_cuoc + b_cuoc_bs;
                        b_phu_phi1 = Math.Round(b_phu_phi1 / 1.1, 0, MidpointRounding.AwayFromZero);
                    }
                    b_tien_vat = 0;
                    b_tong = b_cuoc_phat_tinh + b_phu_phi1;

                }
                gr_lke.Rows[b_dong].Cells["tong_cuoc"].Value = b_cuoc_phat_tinh + b_phu_phi1;
                gr_lke.Rows[b_dong].Cells["cuoc_phat"].Value = b_phu_phi_tong;
                gr_lke.Rows[b_dong].Cells["p_phi"].Value = b_phu_phi1;
                gr_lke.Rows[b_dong].Cells["vat"].Value = b_tien_vat;
                gr_lke.Rows[b_dong].Cells["dthu"].Value = b_tong;

                // Only USD rows are converted with b_tg; other currencies are copied.
                if (ma_nt.Text == "USD")
                {
                    gr_lke.Rows[b_dong].Cells["dthu_qd"].Value = Math.Round(b_tong * b_tg, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    gr_lke.Rows[b_dong].Cells["dthu_qd"].Value = b_tong;
                }
            }
            catch (Exception) { gr_lke.Rows[b_dong].Cells["tong_cuoc"].Value = ""; }
        }

        /// <summary>
        /// Parses b_bien as a double in the current culture, floors it and parses the result back
        /// as an int: "12.9" gives 12 and "-1.5" gives -2. Text that is null, unparsable, or
        /// outside the int range after flooring yields 0.
        /// </summary>
        private int chuyen_int(string b_bien)
        {
            int b_tra;
            try { b_tra = int.Parse(Math.Floor(Double.Parse(b_bien)).ToString()); }
            catch { b_tra = 0; }
            return b_tra;
        }

        /// <summary>
        /// Both totals methods read grid text through this, so an empty, null or non-numeric cell
        /// counts as 0 instead of aborting the calculation. Parsing uses the current culture, so
        /// the meaning of separators such as "," depends on it.
        /// </summary>
        private double chuyen_double(string b_bien)
        {
            double b_tra;
            try { b_tra = Double.Parse(b_bien); }
            catch { b_tra = 0; }
            return b_tra;
        }
    }
}
