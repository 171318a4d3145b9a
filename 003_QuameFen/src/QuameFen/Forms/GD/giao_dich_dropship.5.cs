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

    }
}
