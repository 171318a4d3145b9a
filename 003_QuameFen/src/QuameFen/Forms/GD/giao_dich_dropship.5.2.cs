/*
 * Works out the charges for the rows of the dropship grid gr_lke. cuoc_bs_dong builds a row's
 * extra charge from three sources: COD amounts in se.ket_qua, service prices already listed in
 * se.dv_gt, and a P_CUOC_DV quote for any service codes left over. It writes the quoted rows into
 * b_dt_dv_cd. tong_cuoc1 (active row) and tong_cuoc_dong (row by index) read the main and extra
 * charge cells back and compute surcharge, VAT, revenue and converted revenue. For totals to
 * reflect a new extra charge, cuoc_bs_dong must run on the row first.
 */
namespace QuameFen.Forms.GD
{
    using System;
    using System.Data;
    using System.Windows.Forms;
    using Cthuvien;
    using DevComponents.DotNetBar;
    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinMaskedEdit;
    using Infragistics.Win.UltraWinToolTip;

    public partial class giao_dich_dropship : fnhap
    {


        /// <summary>
        /// Fills cuoc_bs and cuoc_phat_bs for row b_dong; the _dtac amounts are summed in parallel
        /// into the second cell. Example: COD 20000 + cuoc_ct 5000, a dv_gt price of 10000 and a
        /// quoted 15000 give cuoc_bs = 50000.
        /// </summary>
        private void cuoc_bs_dong(int b_dong)
        {
            try
            {
                double cuoc_bs_temp = 0;
                double cuoc_bs_phat_temp = 0;
                double b_tem_cuoc_cod1 = 0;
                double b_tem_cuoc_cod_dtac1 = 0;
                double cuoc_bs_ds = 0;
                double b_cuoc_bs_ds = 0;
                DataTable b_dt = new DataTable();
                string b_vung_sau = gr_lke.Rows[b_dong].Cells["vung_sau"].Text;
                string b_so_hieu = gr_lke.Rows[b_dong].Cells["so_hieu"].Text;
                // vung_sau is handled as a comma-separated code list; COD is priced from
                // se.ket_qua rather than quoted, so it is stripped and the doubled comma it leaves
                // is collapsed.
                if (b_vung_sau.Contains("COD"))
                {
                    // If no se.ket_qua row matches so_hieu, the indexer throws and the outer catch
                    // sets cuoc_bs to 0.
                    int i_cod = bang.Fi_TIM_ROW(se.ket_qua, "so_hieu", b_so_hieu);
                    b_tem_cuoc_cod1 = chuyen.OBJ_N(se.ket_qua.Rows[i_cod]["cuoc_cod"]) + chuyen.OBJ_N(se.ket_qua.Rows[i_cod]["cuoc_ct"]);
                    b_tem_cuoc_cod_dtac1 = chuyen.OBJ_N(se.ket_qua.Rows[i_cod]["cuoc_cod_dtac"]) + chuyen.OBJ_N(se.ket_qua.Rows[i_cod]["cuoc_ct_dtac"]);
                    b_vung_sau = b_vung_sau.Replace("COD", "");
                    b_vung_sau = b_vung_sau.Replace(",,", ",");
                }
                // Any exception while pruning the list is swallowed, and the list is used in
                // whatever state it reached.
                try
                {
                    if (se.dv_gt.Rows.Count > 0)
                    {
                        for (int i = 0; i < se.dv_gt.Rows.Count; i++)
                        {
                            if (se.dv_gt.Rows[i]["so_hieu"].ToString() == b_so_hieu)
                            {
                                cuoc_bs_ds += chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc"].ToString());
                                // Each matching dv_gt code is already priced, so it is removed
                                // from the list; the code is passed as a regex pattern, not as
                                // literal text.
                                b_vung_sau = System.Text.RegularExpressions.Regex.Replace(b_vung_sau, se.dv_gt.Rows[i]["ma"].ToString(), "");
                                b_cuoc_bs_ds += chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc_dtac"].ToString());
                            }
                        }
                        b_vung_sau = System.Text.RegularExpressions.Regex.Replace(b_vung_sau, ",,", ",");
                        // Drops a leading comma left when the first code was removed.
                        if (b_vung_sau.Substring(0, 1) == ",") b_vung_sau = b_vung_sau.Substring(1);
                    }
                } catch (Exception ex) { }

                // Only codes not covered above are sent for quoting; with none left, the row total
                // uses COD and dv_gt amounts alone.
                if (b_vung_sau.Trim() != "")
                {
                    string b_ma_bcuoc = "";
                    try {
                        // With no bảng cước selected, the code stays empty instead of failing.
                        b_ma_bcuoc = ma_bcuoc.SelectedValue.ToString();
                    } catch {  }

                    // Thousands separators are removed from the displayed weight before it is
                    // passed on.
                    string b_kluong = gr_lke.Rows[b_dong].Cells["kluong"].Text.Replace(",", "");
                    string b_ma_kh = gr_lke.Rows[b_dong].Cells["ma_kh"].Text;
                    string b_tinh = gr_lke.Rows[b_dong].Cells["tinh"].Text;
                    int b_huyen = 0;
                    if (gr_lke.Rows[b_dong].Cells["huyen"].Text == "1") b_huyen = 1;
                    int b_doi_ngoai = 0;
                    string dv_gt = b_vung_sau;
                    // Any currency other than VND is flagged as foreign for the quote.
                    if (ma_nt.Text != "VND") b_doi_ngoai = 1;
                    b_loi_dv = "";
            
                    string b_tinh_gui = tinh_gui.Text;
                    int b_ngay_nh = chuyen.CNG_SO(ngay_nh.Text);
                  
                    try
                    {
                        if (dv_gt.Trim() != "")
                        {
                            b_dt = P_CUOC_DV(2, b_ma_kh, b_ma_bcuoc, dv_gt, b_kluong, b_tinh, b_huyen, b_doi_ngoai, "0", "0", b_tinh_gui, b_ngay_nh);
                            // A single-column result is an error table carrying a loi message;
                            // returning here leaves both cells unchanged.
                            if (b_dt.Columns.Count == 1)
                            {
                                MessageBox.Show(b_dt.Rows[0]["loi"].ToString());    
                                return; 
                            }
                            else
                            {
                                cuoc_bs_temp = bang.Fn_TIM_TONG(b_dt, "cuoc");
                                cuoc_bs_phat_temp = bang.Fn_TIM_TONG(b_dt, "cuoc_dtac");
                                // Tags the quoted rows with the waybill and a zero kgia so they
                                // can be merged into b_dt_dv_cd and later removed by so_hieu.
                                bang.P_THEM_COL(ref b_dt, "so_hieu", b_so_hieu);
                                bang.P_THEM_COL(ref b_dt, "kgia", "0");
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                        // b_loi_dv is cleared before quoting and set here, so callers can tell the
                        // quote call threw.
                        b_loi_dv = "loi";
                        return;
                    }
                    try
                    {
                        // Replaces any earlier quote rows for this waybill, so re-running a row
                        // does not duplicate them; if the merge throws, b_dt_dv_cd becomes a copy
                        // of this quote only.
                        bang.P_BO_HANG(ref b_dt_dv_cd, "so_hieu", b_so_hieu);
                        bang.P_THEM_HANG(ref b_dt_dv_cd, b_dt);
                    }
                    catch {b_dt_dv_cd = b_dt.Copy();}
                }
 
                cuoc_bs_temp += b_tem_cuoc_cod1 + cuoc_bs_ds;
                cuoc_bs_phat_temp += b_tem_cuoc_cod_dtac1 + b_cuoc_bs_ds;
                gr_lke.Rows[b_dong].Cells["cuoc_bs"].Value = cuoc_bs_temp;
                gr_lke.Rows[b_dong].Cells["cuoc_phat_bs"].Value = cuoc_bs_phat_temp;
            }
            catch (Exception ex)
            {
                gr_lke.Rows[b_dong].Cells["cuoc_bs"].Value = 0;
            }
        }

        /// <summary>
        /// Recomputes totals for gr_lke.ActiveRow from its cells; unparsable cells count as 0, and
        /// any exception blanks tong_cuoc only.
        /// </summary>
        private void tong_cuoc1()
        {
   
            try
            {
                double b_cuoc = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_chinh"].Text);
                double b_raldavex_duong = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_hx"].Text);
                
                // Main charge minus the cuoc_hx cell; used only for huyen rows under the
                // ppnl_hx-off rule.
                double b_cuoc_hx = b_cuoc - b_raldavex_duong;
                double b_cuoc_phat = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_phat"].Text);
                double b_cuoc_bs = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_bs"].Text);
                string so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                string huyen = gr_lke.ActiveRow.Cells["huyen"].Text;
                double cuoc_bs = 0;
                // Here the COD amount comes from the grid cells, while tong_cuoc_dong reads it
                // from se.ket_qua.
                double b_cuoc_cod = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_cod"].Text) + chuyen_double(gr_lke.ActiveRow.Cells["cuoc_ct"].Text);

                double b_cuoc_nl = b_cuoc + b_cuoc_bs;
                double b_cuoc_phat_nl = b_cuoc_phat;

                double b_nh = 0;
                double b_vat = 0;
                // Surcharge base: with ppnl_dv on, main plus extra charge, minus COD unless
                // ppnl_cod is also on. Otherwise it is the main charge, or main minus cuoc_hx for
                // huyen rows when ppnl_hx is off.
                if (lenh.FQL_KTRA("ppnl_dv") == "C")
                {  if (lenh.FQL_KTRA("ppnl_cod") == "C")
                    {
                        b_nh = Math.Round(b_cuoc_nl * this.b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                    } else b_nh = Math.Round((b_cuoc_nl - b_cuoc_cod) * this.b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                    
                }
                else
                {
                    if (lenh.FQL_KTRA("ppnl_hx") == "C")
                    {
                        // Math.Round with no mode rounds midpoints to even, unlike the
                        // AwayFromZero rounding of the ppnl_dv branch.
                        b_nh = Math.Round(b_cuoc * this.b_phu_phi/100);
                    }
                    else
                    {
                        if (huyen == "1")
                        {
                            b_nh = Math.Round(b_cuoc_hx * this.b_phu_phi/100);
                        }
                        else b_nh = Math.Round(b_cuoc * this.b_phu_phi/100);
                    }
                }
                
                if (this.ma_nt.Text == "VND")
                {
                    if (this.b_vat > 0)
                    {
                        // With b_vat_dv zero, the extra charge is treated as VAT-inclusive: 10% on
                        // main plus surcharge, plus 1/11 of cuoc_bs. Example: cuoc 100000, cuoc_bs
                        // 11000, b_phu_phi 10 with ppnl_dv and ppnl_cod on: nh 11100, VAT 11110 +
                        // 1000 = 12110.
                        if (this.b_vat_dv == 0) b_vat = Math.Round((b_cuoc + b_nh) / 10, 0, MidpointRounding.AwayFromZero) + Math.Round(b_cuoc_bs / 11, 0, MidpointRounding.AwayFromZero);
                        else b_vat = Math.Round((b_cuoc_nl + b_nh) / 10, 0, MidpointRounding.AwayFromZero);
                    }else{
                        // With b_vat zero, amounts are taken as VAT-inclusive and VAT is extracted
                        // as 1/11 of the gross.
                        b_vat = Math.Round((b_cuoc_nl + b_nh) / 11, 0, MidpointRounding.AwayFromZero);
                    }
                
                }
                else {
                    // loại tiền USD, EUR
                     b_nh = Math.Round(b_cuoc_nl * this.b_phu_phi / 100, 2, MidpointRounding.AwayFromZero);
                    if (this.b_vat > 0)
                    {
                        b_vat = Math.Round((b_cuoc_nl  + b_nh )  / 10, 4, MidpointRounding.AwayFromZero);
                    }
                    else {
                        b_vat = Math.Round((b_cuoc_nl  + b_nh) / 11, 2, MidpointRounding.AwayFromZero);
                    }
                }
                
                double b_tong_cuoc = b_cuoc_nl  + b_nh;
                if (this.b_vat > 0)
                {
                    // In the b_vat_dv zero case, the extra charge enters the total net of its VAT.
                    // Continuing the example: 100000 + 10000 + 11100 + 12110 = 133210.
                    if (this.b_vat_dv > 0) b_tong_cuoc = b_tong_cuoc + b_vat;
                    else b_tong_cuoc = b_cuoc + Math.Round(b_cuoc_bs / 11 * 10, 0, MidpointRounding.AwayFromZero) + b_nh + b_vat;
                }

                // With chk_vat off, VAT is zeroed and the total is the pre-VAT sum; amounts are
                // divided by 1.1 only when they were VAT-inclusive (b_vat zero).
                if (!this.chk_vat.Checked)
                {
                    if (this.b_vat == 0)
                    {
                        b_cuoc = Math.Round(b_cuoc / 1.1, 0, MidpointRounding.AwayFromZero);
                        b_cuoc_bs = Math.Round(b_cuoc_bs / 1.1, 0, MidpointRounding.AwayFromZero);
                        b_cuoc_nl = b_cuoc  + b_cuoc_bs;
                        b_nh = Math.Round(b_nh / 1.1, 0, MidpointRounding.AwayFromZero);
                    }
                    b_vat = 0;
                    b_tong_cuoc = b_cuoc_nl  + b_nh;
                }
                // tong_cuoc never includes VAT; dthu carries the VAT-inclusive total when VAT
                // applies.
                gr_lke.ActiveRow.Cells["tong_cuoc"].Value =  b_cuoc_nl + b_nh;
                gr_lke.ActiveRow.Cells["cuoc_phat"].Value = b_cuoc_phat_nl;
                gr_lke.ActiveRow.Cells["p_phi"].Value = b_nh;
                gr_lke.ActiveRow.Cells["vat"].Value = b_vat;
                gr_lke.ActiveRow.Cells["dthu"].Value = b_tong_cuoc;
                // Only USD is converted with the b_tg rate, rounded to whole units; any other
                // currency is copied to dthu_qd as is.
                if (this.ma_nt.Text == "USD")
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = Math.Round(b_tong_cuoc * this.b_tg, 0, MidpointRounding.AwayFromZero);
                }
                else {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = b_tong_cuoc;
                }

                
            }
            catch (Exception ex)
            {
                gr_lke.ActiveRow.Cells["tong_cuoc"].Value = "";
            }
        }

        /// <summary>
        /// Same calculation as tong_cuoc1 but for the row at index b_dong. It differs in two ways:
        /// COD comes from se.ket_qua, and there is no ppnl_hx or huyen split.
        /// </summary>
        private void tong_cuoc_dong(int b_dong)
        {

            try
            {
                double b_cuoc = chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Text);
                double b_cuoc_phat = chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_phat"].Text);
                double b_cuoc_bs = chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_bs"].Text);
                string so_hieu = gr_lke.Rows[b_dong].Cells["so_hieu"].Text;
                double cuoc_bs = 0;
                double b_cuoc_cod = 0;
                try
                {
                    // A missing se.ket_qua row leaves the COD amount at 0, so the surcharge base
                    // is not reduced.
                    int i_cod = bang.Fi_TIM_ROW(se.ket_qua, "so_hieu", so_hieu);
                    b_cuoc_cod = chuyen.OBJ_N(se.ket_qua.Rows[i_cod]["cuoc_cod"].ToString()) + chuyen.OBJ_N(se.ket_qua.Rows[i_cod]["cuoc_ct"].ToString());
                } catch { }

                double b_cuoc_nl = b_cuoc + b_cuoc_bs;
                double b_cuoc_phat_nl = b_cuoc_phat;

                double b_nh = 0;
                double b_vat = 0;
                if (lenh.FQL_KTRA("ppnl_dv") == "C")
                {
                    if (lenh.FQL_KTRA("ppnl_cod") == "C")
                      {  b_nh = Math.Round(b_cuoc_nl * this.b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);}
                      else b_nh = Math.Round((b_cuoc_nl - b_cuoc_cod) * this.b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                }
                else {
                   
                    // Without ppnl_dv, the surcharge is always on the main charge, rounding
                    // midpoints to even.
                    b_nh = Math.Round(b_cuoc * this.b_phu_phi/100);
                   
                }


                if (this.ma_nt.Text == "VND")
                {
                    if (this.b_vat > 0)
                    {
                        if (this.b_vat_dv == 0) b_vat = Math.Round((b_cuoc + b_nh) / 10, 0, MidpointRounding.AwayFromZero) + Math.Round(b_cuoc_bs / 11, 0, MidpointRounding.AwayFromZero);
                        else b_vat = Math.Round((b_cuoc_nl + b_nh) / 10, 0, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        b_vat = Math.Round((b_cuoc_nl + b_nh) / 11, 0, MidpointRounding.AwayFromZero);
                    }

                }
                else
                {
                    // loại tiền USD, EUR
                    b_nh = Math.Round(b_cuoc_nl * this.b_phu_phi / 100, 2, MidpointRounding.AwayFromZero);
                    if (this.b_vat > 0)
                    {
                        b_vat = Math.Round((b_cuoc_nl + b_nh) / 10, 4, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        b_vat = Math.Round((b_cuoc_nl + b_nh) / 11, 2, MidpointRounding.AwayFromZero);
                    }
                }

                double b_tong_cuoc = b_cuoc_nl + b_nh;
                if (this.b_vat > 0)
                {
                    if (this.b_vat_dv > 0) b_tong_cuoc = b_tong_cuoc + b_vat;
                    else b_tong_cuoc = b_cuoc + Math.Round(b_cuoc_bs / 11 * 10, 0, MidpointRounding.AwayFromZero) + b_nh + b_vat;
                }

                if (!this.chk_vat.Checked)
                {
                    // Only VAT-inclusive amounts (b_vat zero) are reduced by 1.1 when VAT is
                    // unticked.
                    if (this.b_vat == 0)
                    {
                        b_cuoc = Math.Round(b_cuoc / 1.1, 0, MidpointRounding.AwayFromZero);
                        b_cuoc_bs = Math.Round(b_cuoc_bs / 1.1, 0, MidpointRounding.AwayFromZero);
                        b_cuoc_nl = b_cuoc + b_cuoc_bs;
                        b_nh = Math.Round(b_nh / 1.1, 0, MidpointRounding.AwayFromZero);
                    }
                    b_vat = 0;
                    b_tong_cuoc = b_cuoc_nl + b_nh;
                }
                gr_lke.Rows[b_dong].Cells["tong_cuoc"].Value = b_cuoc_nl + b_nh;
                gr_lke.Rows[b_dong].Cells["cuoc_phat"].Value = b_cuoc_phat_nl;
                gr_lke.Rows[b_dong].Cells["p_phi"].Value = b_nh;
                gr_lke.Rows[b_dong].Cells["vat"].Value = b_vat;
                gr_lke.Rows[b_dong].Cells["dthu"].Value = b_tong_cuoc;
                if (this.ma_nt.Text == "USD")
                {
                    gr_lke.Rows[b_dong].Cells["dthu_qd"].Value = Math.Round(b_tong_cuoc * this.b_tg, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    gr_lke.Rows[b_dong].Cells["dthu_qd"].Value = b_tong_cuoc;
                }


            }
            catch (Exception ex)
            {
                gr_lke.Rows[b_dong].Cells["tong_cuoc"].Value = "";
            }
        }


        /// <summary>
        /// Parses cell text with double.Parse under the current culture; null, empty or unparsable
        /// text yields 0 instead of throwing.
        /// </summary>
        private double chuyen_double(string b_bien)
        {
            double b_double;
            try
            {
                b_double = double.Parse(b_bien);
            }
            catch { b_double = 0; }
            return b_double;
        }
    }

}
