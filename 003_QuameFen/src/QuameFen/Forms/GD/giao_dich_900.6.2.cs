/*
 * Computes the charges of one shipment row in the gr_lke grid for the giao_dich_900 form:
 * extra-service fees first, then the totals with surcharge, VAT and revenue. cuoc_bs1 and
 * cuoc_bs_dong work out the service fee by stripping prepriced codes from the row's vung_sau list
 * and pricing the rest through P_CUOC_DV. They write cuoc_bs and cuoc_phat_bs and keep the priced
 * detail rows in b_dt_dv_cd, keyed by so_hieu. tong_cuoc1 and tong_cuoc_dong read those cells
 * back, so they only include the service fee after a cuoc_bs method has run. Shared inputs are
 * Cthuvien.se.dv_gt (fixed fees per so_hieu), Cthuvien.se.ket_qua (COD fees) and form fields such
 * as b_phu_phi, b_vat and b_tg.
 */
using Cthuvien;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using QuameFen;
using Infragistics.Win.UltraWinGrid;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_900 : Cthuvien.fnhap
    {
        /// <summary>
        /// Prices the extra services of the active row and writes the sum to cuoc_bs, with the
        /// partner share in cuoc_phat_bs. The sum is the P_CUOC_DV result for the remaining codes,
        /// plus the COD amounts left in b_tem_cuoc_cod fields by tinh_cuoc_cod_tem, plus any fixed
        /// fees from dv_gt. An early return leaves both cells unchanged, and any other failure sets
        /// cuoc_bs to 0.
        /// </summary>
        private void cuoc_bs1()
        {
            try
            {
                // b_se_nsd is read only for its ma_dvi, which decides below whether a pricing
                // error is shown.
                Cthuvien.se.se_nsd b_se_nsd = Cthuvien.se.Fse_KTRA();

                // The _tam totals collect fixed fees taken from dv_gt, while b_cuoc_bs and
                // b_cuoc_dtac hold what P_CUOC_DV returns. The two are added together only at the
                // end.
                double b_cuoc_bs = 0, b_cuoc_dtac = 0, b_cuoc_bs_tam = 0, b_cuoc_dtac_tam = 0;
                DataTable b_tb = new DataTable();

                // vung_sau holds a comma-separated list of service codes; the codes left after the
                // dv_gt step are the ones sent for pricing.
                string b_vung_sau = gr_lke.ActiveRow.Cells["vung_sau"].Text;
                string b_so_ct = gr_lke.ActiveRow.Cells["so_hieu"].Text;                
               
                // Any exception in this block is swallowed. For example, Substring on an empty
                // string throws once every code has been removed, and the string then stays empty
                // so no pricing call is made.
                try
                {
                   
                    //DV cước kèm theo
                    if (Cthuvien.se.dv_gt.Rows.Count > 0)
                    {
                        for (int i = 0; i < Cthuvien.se.dv_gt.Rows.Count; i++)
                        {
                            // Each dv_gt row for this so_hieu adds its fixed fee and partner fee
                            // and removes its code from the list, so that service is never priced
                            // twice.
                            if (Cthuvien.se.dv_gt.Rows[i]["so_hieu"].ToString() == b_so_ct)
                            {
                                b_cuoc_bs_tam += Cthuvien.chuyen.OBJ_N(Cthuvien.se.dv_gt.Rows[i]["cuoc"].ToString());
                                // The code is used as a regular expression pattern, not as literal
                                // text. With "COD,PTT,BP" and a code of "PTT", the result is
                                // "COD,,BP".
                                b_vung_sau = System.Text.RegularExpressions.Regex.Replace(b_vung_sau, Cthuvien.se.dv_gt.Rows[i]["ma"].ToString(), "");
                                b_cuoc_dtac_tam += Cthuvien.chuyen.OBJ_N(Cthuvien.se.dv_gt.Rows[i]["cuoc_dtac"].ToString());
                            }
                        }

                        // Closes the gap left by a removed code: "COD,,BP" becomes "COD,BP". Only
                        // one pass is made, so three commas in a row collapse to two.
                        b_vung_sau = System.Text.RegularExpressions.Regex.Replace(b_vung_sau, ",,", ",");
                        // Removing the first code leaves a leading comma, as in ",PTT,BP"; this
                        // line trims it to "PTT,BP".
                        if (b_vung_sau.Substring(0, 1) == ",") b_vung_sau = b_vung_sau.Substring(1);
                    }
                }
                catch (Exception ex)
                {
                }
                //end DV cước kèm theo               

                if (b_vung_sau.Trim() != "")
                {
                    // If the price-table combo has no selection, SelectedValue throws and the code
                    // stays an empty string.
                    string b_ma_bcuoc = ""; try { b_ma_bcuoc = ma_bcuoc.SelectedValue.ToString(); } catch { }

                    try
                    {
                        // When the khai_thac permission is "C" and no voucher is loaded yet
                        // (b_so_id_ctu is "0"), the price-table code is cleared before pricing.
                        if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                        {
                            b_ma_bcuoc = "";
                        }
                    }
                    catch { }
                    // The thousands separators are removed so that double.Parse can read the
                    // weight.
                    string b_kluong = gr_lke.ActiveRow.Cells["kluong"].Text.Replace(",", "");

                    // When b_kluong_kg is "1", the grid weight is in kilograms and is converted to
                    // grams: "1.5" becomes "1500".
                    if (b_kluong_kg == "1")
                    {
                        b_kluong = (double.Parse(b_kluong) * 1000).ToString();
                    }


                    string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                    string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
                    // huyen is passed as a flag, 1 only for the exact text "1" and 0 for anything
                    // else.
                    int b_huyen = 0; if (gr_lke.ActiveRow.Cells["huyen"].Text == "1") b_huyen = 1;
                    int b_ngoai_te = 0;
                    string b_vung_sau_dv = b_vung_sau;

                    // Any currency other than VND makes the pricing call use the foreign-currency
                    // mode.
                    if (ma_nt.Text != "VND") b_ngoai_te = 1;
                    // b_loi_dv is reset before each pricing attempt and set to "loi" only when the
                    // call throws.
                    b_loi_dv = "";
                    // The entry date is turned into a number by CNG_SO and sent as the starting
                    // date of the tariff.
                    string b_tinh_gui = tinh_gui.Text; int tu_ngay = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);
                    try
                    {                      
                        if (b_vung_sau_dv.Trim() != "")
                        {

                            string cuoc_goc = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Replace(",", "");
                            // The call is made in mode 2 and receives the row's base fare from
                            // cuoc_chinh. A ".000" suffix is stripped from the weight string
                            // first, so "1500.000" is sent as "1500".
                            b_tb = P_CUOC_DV(2, b_ma_kh, b_ma_bcuoc, b_vung_sau_dv, b_kluong.Replace(".000", ""), b_tinh, b_huyen, b_ngoai_te, "0", cuoc_goc, b_tinh_gui, tu_ngay);
                            // A result with a single column is an error table whose loi column
                            // holds the message.
                            if (b_tb.Columns.Count == 1)
                            {
                                // For unit "220" the error is not shown and the method carries on,
                                // so the service fee from this call stays 0.
                                if (b_se_nsd.ma_dvi == "220")
                                {
                                }
                                else
                                {
                                    MessageBox.Show(b_tb.Rows[0]["loi"].ToString());
                                    
                                    return;
                                }                                
                            }
                            else
                            {
                                // Fn_TIM_TONG sums the cuoc and cuoc_dtac columns over every
                                // priced service row.
                                b_cuoc_bs = Cthuvien.bang.Fn_TIM_TONG(b_tb, "cuoc");
                                b_cuoc_dtac = Cthuvien.bang.Fn_TIM_TONG(b_tb, "cuoc_dtac");

                                // Copies of the totals are kept in the b_tem_cuoc_dv fields so
                                // other code can read them after the method returns.
                                b_tem_cuoc_dv = b_cuoc_bs;
                                b_tem_cuoc_dv_dtac = b_cuoc_dtac;                           

                                // Each detail row is tagged with its so_hieu and a kgia of "0", so
                                // it can later be found and replaced per shipment inside
                                // b_dt_dv_cd.
                                Cthuvien.bang.P_THEM_COL(ref b_tb, "so_hieu", b_so_ct);
                                Cthuvien.bang.P_THEM_COL(ref b_tb, "kgia", "0");
                            }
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
                        // Old detail rows for this so_hieu are removed first and the new ones
                        // appended, so recomputing a row does not duplicate its services. If
                        // either step throws, b_dt_dv_cd is replaced with a copy of this row's
                        // table alone.
                        Cthuvien.bang.P_BO_HANG(ref b_dt_dv_cd, "so_hieu", b_so_ct);
                        Cthuvien.bang.P_THEM_HANG(ref b_dt_dv_cd, b_tb);
                    }
                    catch
                    {
                        b_dt_dv_cd = b_tb.Copy();
                    }
                }
                else b_cuoc_bs = 0;

                // tinh_cuoc_cod_tem is called even when no code is left to price. The COD amounts
                // it leaves in b_tem_cuoc_cod and b_tem_cuoc_cod_dtac are added just below.
                tinh_cuoc_cod_tem();
               
                if (P_HOI_PPNL_DV() == "C")
                {
                }
                // Final fee = priced services + COD + fixed dv_gt fees. For example, 5000 + 12000
                // + 3000 = 20000.
                b_cuoc_bs += b_tem_cuoc_cod + b_cuoc_bs_tam;
                b_cuoc_dtac += b_tem_cuoc_cod_dtac + b_cuoc_dtac_tam;


                {
                    gr_lke.ActiveRow.Cells["cuoc_bs"].Value = b_cuoc_bs;
                    gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = b_cuoc_dtac;
                }
               
            }
            catch (Exception ex)
            {
                // Any unexpected failure resets only cuoc_bs to 0; cuoc_phat_bs keeps its previous
                // value.
                gr_lke.ActiveRow.Cells["cuoc_bs"].Value = 0;
            }
        }

        /// <summary>
        /// Runs the same service pricing as cuoc_bs1 for the active row but writes nothing to the
        /// grid or to b_dt_dv_cd. The result only goes into b_tem_cuoc_dv and b_tem_cuoc_dv_dtac,
        /// which are zeroed first so that any failure leaves them at 0. COD amounts and fixed dv_gt
        /// fees are left out of these fields. Unlike cuoc_bs1, an error table is always shown, and
        /// the weight string is sent without stripping ".000".
        /// </summary>
        private void cuoc_bs_temp()
        {
            b_tem_cuoc_dv = 0;
            b_tem_cuoc_dv_dtac = 0;
            try
            {
                double b_cuoc_bs = 0, b_cuoc_dtac = 0, b_cuoc_bs_tam = 0, b_cuoc_dtac_tam = 0;
                DataTable b_tb = new DataTable();

                string b_vung_sau = gr_lke.ActiveRow.Cells["vung_sau"].Text;
                string b_so_ct = gr_lke.ActiveRow.Cells["so_hieu"].Text;

                try
                {
                    //DV cước kèm theo
                    if (Cthuvien.se.dv_gt.Rows.Count > 0)
                    {
                        for (int i = 0; i < Cthuvien.se.dv_gt.Rows.Count; i++)
                        {
                            if (Cthuvien.se.dv_gt.Rows[i]["so_hieu"].ToString() == b_so_ct)
                            {
                                b_cuoc_bs_tam += Cthuvien.chuyen.OBJ_N(Cthuvien.se.dv_gt.Rows[i]["cuoc"].ToString());
                                // As in cuoc_bs1, each dv_gt code is removed as a regex pattern so
                                // it is not priced again.
                                b_vung_sau = System.Text.RegularExpressions.Regex.Replace(b_vung_sau, Cthuvien.se.dv_gt.Rows[i]["ma"].ToString(), "");
                                b_cuoc_dtac_tam += Cthuvien.chuyen.OBJ_N(Cthuvien.se.dv_gt.Rows[i]["cuoc_dtac"].ToString());
                            }
                        }
                        b_vung_sau = System.Text.RegularExpressions.Regex.Replace(b_vung_sau, ",,", ",");
                        // An empty list makes Substring throw here. The empty catch below absorbs
                        // it and the pricing block is then skipped.
                        if (b_vung_sau.Substring(0, 1) == ",") b_vung_sau = b_vung_sau.Substring(1);
                    }
                }
                catch (Exception ex)
                {
                }
                //end DV cước kèm theo               

                if (b_vung_sau.Trim() != "")
                {
                    string b_ma_bcuoc = ""; try { b_ma_bcuoc = ma_bcuoc.SelectedValue.ToString(); } catch { }
                    try
                    {
                        // The same khai_thac rule as in cuoc_bs1 clears the price-table code for a
                        // voucher that has not been saved yet.
                        if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                        {
                            b_ma_bcuoc = "";
                        }
                    }
                    catch { }
                    string b_kluong = gr_lke.ActiveRow.Cells["kluong"].Text.Replace(",", "");

                    if (b_kluong_kg == "1")
                    {
                        b_kluong = (double.Parse(b_kluong) * 1000).ToString();
                    }

                    string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                    string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
                    // The base fare is read before the call so P_CUOC_DV can price services that
                    // depend on it.
                    string b_cuoc_goc = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Replace(",", "");
                    int b_huyen = 0; if (gr_lke.ActiveRow.Cells["huyen"].Text == "1") b_huyen = 1;
                    int b_ngoai_te = 0;
                    string b_vung_sau_dv = b_vung_sau;

                    if (ma_nt.Text != "VND") b_ngoai_te = 1;
                    b_loi_dv = "";
                    string b_tinh_gui = tinh_gui.Text; int tu_ngay = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);
                    try
                    {
                        if (b_vung_sau_dv.Trim() != "")
                        {
                            b_tb = P_CUOC_DV(2, b_ma_kh, b_ma_bcuoc, b_vung_sau_dv, b_kluong, b_tinh, b_huyen, b_ngoai_te, "0",b_cuoc_goc, b_tinh_gui, tu_ngay);

                            // Returning here leaves both temp fields at the 0 set at the top of
                            // the method.
                            if (b_tb.Columns.Count == 1)
                            {
                                MessageBox.Show(b_tb.Rows[0]["loi"].ToString());
                                                             
                                return;
                            }                           

                            b_cuoc_bs = Cthuvien.bang.Fn_TIM_TONG(b_tb, "cuoc");
                            b_cuoc_dtac = Cthuvien.bang.Fn_TIM_TONG(b_tb, "cuoc_dtac");

                            b_tem_cuoc_dv = b_cuoc_bs;
                            b_tem_cuoc_dv_dtac = b_cuoc_dtac;
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                        b_loi_dv = "loi";
                       
                        return;
                    }                   

                }
                else b_cuoc_bs = 0;               
            }
            catch (Exception ex)
            {
                // The outer catch resets the temp totals so callers never read a half-computed
                // value.
                b_tem_cuoc_dv = 0;
                b_tem_cuoc_dv_dtac = 0;
            }
        }

        /// <summary>
        /// Prices the extra services for the grid row at index b_dong instead of the active row,
        /// for batch recalculation. COD is taken straight from Cthuvien.se.ket_qua instead of
        /// tinh_cuoc_cod_tem. The khai_thac rule is not applied, and "0" is sent as the base fare.
        /// </summary>
        private void cuoc_bs_dong(int b_dong)
        {
            try
            {
                double b_cuoc_bs = 0, b_cuoc_dtac = 0, b_cuoc_cod = 0, b_cuoc_cod_dtac = 0, b_cuoc_bs_tam = 0, b_cuoc_dtac_tam = 0;
                DataTable b_tb = new DataTable();

                // An index outside gr_lke.Rows throws here, and the outer catch then tries to
                // write to that same row.
                string b_vung_sau = gr_lke.Rows[b_dong].Cells["vung_sau"].Text;
                string b_so_ct = gr_lke.Rows[b_dong].Cells["so_hieu"].Text;                

                //tinh cuoc COD rieng
                if (b_vung_sau.Contains("COD"))
                {
                    // Any exception from the ket_qua lookup or row access reaches the outer catch,
                    // which writes 0 to cuoc_bs.
                    int b_dong_cod = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.ket_qua, "so_hieu", b_so_ct);
                    b_cuoc_cod = Cthuvien.chuyen.OBJ_N(Cthuvien.se.ket_qua.Rows[b_dong_cod]["cuoc_cod"]) + Cthuvien.chuyen.OBJ_N(Cthuvien.se.ket_qua.Rows[b_dong_cod]["cuoc_ct"]);
                    b_cuoc_cod_dtac = Cthuvien.chuyen.OBJ_N(Cthuvien.se.ket_qua.Rows[b_dong_cod]["cuoc_cod_dtac"]) + Cthuvien.chuyen.OBJ_N(Cthuvien.se.ket_qua.Rows[b_dong_cod]["cuoc_ct_dtac"]);

                    b_vung_sau = b_vung_sau.Replace("COD", "");
                    // Unlike the dv_gt step, this removal does not trim a leading comma; "COD,BP"
                    // becomes ",BP". The trim in the dv_gt block runs only when dv_gt has rows.
                    b_vung_sau = b_vung_sau.Replace(",,", ",");
                }

                try
                {
                    //DV cước kèm theo
                    if (Cthuvien.se.dv_gt.Rows.Count > 0)
                    {
                        for (int i = 0; i < Cthuvien.se.dv_gt.Rows.Count; i++)
                        {
                            if (Cthuvien.se.dv_gt.Rows[i]["so_hieu"].ToString() == b_so_ct)
                            {
                                b_cuoc_bs_tam += Cthuvien.chuyen.OBJ_N(Cthuvien.se.dv_gt.Rows[i]["cuoc"].ToString());
                                b_vung_sau = System.Text.RegularExpressions.Regex.Replace(b_vung_sau, Cthuvien.se.dv_gt.Rows[i]["ma"].ToString(), "");
                                b_cuoc_dtac_tam += Cthuvien.chuyen.OBJ_N(Cthuvien.se.dv_gt.Rows[i]["cuoc_dtac"].ToString());
                            }
                        }
                        b_vung_sau = System.Text.RegularExpressions.Regex.Replace(b_vung_sau, ",,", ",");
                        if (b_vung_sau.Substring(0, 1) == ",") b_vung_sau = b_vung_sau.Substring(1);
                    }
                }
                catch (Exception ex)
                {
                }
                //end DV cước kèm theo               

                if (b_vung_sau.Trim() != "")
                {
                    // The price-table code comes from the form's combo, so every row in a batch is
                    // priced with the same table.
                    string b_ma_bcuoc=""; try { b_ma_bcuoc = ma_bcuoc.SelectedValue.ToString(); } catch { };
                    string b_kluong = gr_lke.Rows[b_dong].Cells["kluong"].Text.Replace(",", "");
                    string b_ma_kh = gr_lke.Rows[b_dong].Cells["ma_kh"].Text;
                    string b_tinh = gr_lke.Rows[b_dong].Cells["tinh"].Text;
                    int b_huyen = 0; if (gr_lke.Rows[b_dong].Cells["huyen"].Text == "1") b_huyen = 1;
                    int b_ngoai_te = 0;
                    string b_vung_sau_dv = b_vung_sau;

                    if (ma_nt.Text != "VND") b_ngoai_te = 1;
                    b_loi_dv = "";
                    string b_tinh_gui = tinh_gui.Text; int tu_ngay = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);
                    try
                    {
                        if (b_vung_sau_dv.Trim() != "")
                        {
                            // The base fare argument is the fixed "0" rather than the row's
                            // cuoc_chinh, unlike in cuoc_bs1.
                            b_tb = P_CUOC_DV(2, b_ma_kh, b_ma_bcuoc, b_vung_sau_dv, b_kluong, b_tinh, b_huyen, b_ngoai_te, "0", "0", b_tinh_gui, tu_ngay);
                            if (b_tb.Columns.Count == 1)
                            {
                                MessageBox.Show(b_tb.Rows[0]["loi"].ToString());
                               
                                return;
                            }
                            b_cuoc_bs = Cthuvien.bang.Fn_TIM_TONG(b_tb, "cuoc");
                            b_cuoc_dtac = Cthuvien.bang.Fn_TIM_TONG(b_tb, "cuoc_dtac");
                            Cthuvien.bang.P_THEM_COL(ref b_tb, "so_hieu", b_so_ct);
                            Cthuvien.bang.P_THEM_COL(ref b_tb, "kgia", "0");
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
                        // As in cuoc_bs1, the row's old detail lines in b_dt_dv_cd are replaced by
                        // the new ones.
                        Cthuvien.bang.P_BO_HANG(ref b_dt_dv_cd, "so_hieu", b_so_ct);
                        Cthuvien.bang.P_THEM_HANG(ref b_dt_dv_cd, b_tb);
                    }
                    catch
                    {
                        b_dt_dv_cd = b_tb.Copy();
                    }
                }
                else b_cuoc_bs = 0;

                
                // The per-row total is made of the same three parts as in cuoc_bs1, with COD taken
                // from ket_qua.
                b_cuoc_bs += b_cuoc_cod + b_cuoc_bs_tam;
                b_cuoc_dtac += b_cuoc_cod_dtac + b_cuoc_dtac_tam;


                gr_lke.Rows[b_dong].Cells["cuoc_bs"].Value = b_cuoc_bs;
                gr_lke.Rows[b_dong].Cells["cuoc_phat_bs"].Value = b_cuoc_dtac;
            }
            catch (Exception ex)
            {
                gr_lke.Rows[b_dong].Cells["cuoc_bs"].Value = 0;
            }
        }

        /// <summary>
        /// Builds the active row's totals from cuoc_chinh, cuoc_hx, cuoc_bs, cuoc_cod and cuoc_ct.
        /// It writes the surcharge p_phi, VAT, tong_cuoc, revenue dthu and converted revenue
        /// dthu_qd, then rewrites cuoc_chinh so that tong_cuoc = cuoc_chinh + p_phi + cuoc_bs after
        /// rounding. Any failure clears tong_cuoc.
        /// </summary>
        private void tong_cuoc1()
        {
            try
            {
                Cthuvien.se.se_nsd b_se_nsd = Cthuvien.se.Fse_KTRA();

                double b_cuoc_bs=0;

                // chuyen_double turns an empty or unreadable cell into 0, so a blank cell adds
                // nothing rather than throwing.
                double b_cuoc_hoa = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.ToString());

                double b_cuoc_hoa_hx = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_hx"].Text);
                // b_cuoc_hoa_pn is the base fare without its cuoc_hx part, and is used only for
                // the huyen branch of the surcharge.
                double b_cuoc_hoa_pn = b_cuoc_hoa - b_cuoc_hoa_hx;

                double b_cuoc_phat = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_phat"].Text);

                b_cuoc_bs = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_bs"].Text.ToString());

                string b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                string b_huyen = gr_lke.ActiveRow.Cells["huyen"].Text;
                double b_tam1 = 0;

                // b_tam2 is the COD amount (cuoc_cod + cuoc_ct), which the ppnl_cod setting can
                // exclude from the surcharge base.
                double b_tam2 = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_cod"].Text) + chuyen_double( gr_lke.ActiveRow.Cells["cuoc_ct"].Text);
                // b_tam3 is base fare plus extra services, the amount that VAT and revenue are
                // built on.
                double b_tam3 = b_cuoc_hoa + b_cuoc_bs;
                double b_tam4 = b_cuoc_phat;
                double b_phu_phi_tinh = 0;

                // The surcharge base depends on settings. With ppnl_dv (or P_HOI_PPNL_DV) on, the
                // base is fare plus services, including COD only when ppnl_cod is "C". Otherwise
                // the base is the fare alone, or the fare minus cuoc_hx for a huyen row. With
                // b_tam3 = 25000, b_tam2 = 5000 and b_phu_phi = 10, this gives 2500 with ppnl_cod
                // on and 2000 without it.
                if (lenh.FQL_KTRA("ppnl_dv") == "C" || P_HOI_PPNL_DV() == "C")
                {
                    if (lenh.FQL_KTRA("ppnl_cod") == "C")
                    {
                        b_phu_phi_tinh = Math.Round(b_tam3 * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                    }
                    else b_phu_phi_tinh = Math.Round((b_tam3 - b_tam2) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                }                
                else
                 {
                     if (lenh.FQL_KTRA("ppnl_hx") == "C")
                        b_phu_phi_tinh = Math.Round(b_cuoc_hoa * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                    else
                    {
                        if (b_huyen == "1")
                        {
                            // This Math.Round uses .NET's default banker's rounding, so 2.5
                            // becomes 2, unlike the AwayFromZero branches above.
                            b_phu_phi_tinh = Math.Round(b_cuoc_hoa_pn * b_phu_phi / 100);
                        }
                        else b_phu_phi_tinh = Math.Round(b_cuoc_hoa * b_phu_phi / 100);
                    }
                }

               

                 
                   
                // The VAT rate is 10 when the entry date number from CNG_SO is below 20230700, and
                // 8 otherwise. Both the main and the service rate are set to the same value here.
                if (Cthuvien.chuyen.CNG_SO(ngay_nh.Text) < 20230700)
                {
                    b_vat = 10;
                    b_vat_dv = 10;
                }else
                {
                    b_vat = 8;
                    b_vat_dv = 8;
                }
                

                // vat_dttm is b_vat divided by 100, the factor applied to the amounts below.
                double vat_dttm = b_vat / 100;
                if (ma_nt.Text == "VND")
                {
                    if (b_vat > 0)
                    {
                        // When the service rate b_vat_dv is 0, only fare and surcharge are taxed
                        // at vat_dttm, and a separate term from cuoc_bs is added. Otherwise fare,
                        // services and surcharge are taxed together. If vat_dttm is 0.08, then
                        // (25000 + 2500) × 0.08 = 2200.
                        if (b_vat_dv == 0)
                            b_tam1 = Math.Round((b_cuoc_hoa + b_phu_phi_tinh) * vat_dttm, 3, MidpointRounding.AwayFromZero) + Math.Round(b_cuoc_bs / (10 + vat_dttm * 10), 3, MidpointRounding.AwayFromZero);
                        else b_tam1 = Math.Round((b_tam3 + b_phu_phi_tinh) * vat_dttm, 3, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        b_tam1 = Math.Round((b_tam3 + b_phu_phi_tinh) / (10 + vat_dttm * 10), 3, MidpointRounding.AwayFromZero);
                    }
                }
                else
                {
                    // For non-VND currencies the surcharge is always recomputed on b_tam3 to three
                    // decimals, overriding the branch chosen above, and VAT is kept to four
                    // decimals.
                    b_phu_phi_tinh = Math.Round(b_tam3 * b_phu_phi / 100, 3, MidpointRounding.AwayFromZero);
                    if (b_vat > 0)
                    {
                        b_tam1 = Math.Round((b_tam3 + b_phu_phi_tinh) * vat_dttm, 4, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        b_tam1 = Math.Round((b_tam3 + b_phu_phi_tinh) / (10 + vat_dttm * 10), 3, MidpointRounding.AwayFromZero);
                    }
                }

                // Revenue starts as fare plus services plus surcharge, and VAT is added to it when
                // both rates are positive: 27500 + 2200 = 29700.
                double b_travc = b_tam3 + b_phu_phi_tinh;

                if (b_vat > 0)
                {
                    if (b_vat_dv > 0) b_travc += b_tam1;
                    else b_travc = b_cuoc_hoa + Math.Round(b_cuoc_bs / (10 + vat_dttm) * 10, 0, MidpointRounding.AwayFromZero) + b_phu_phi_tinh + b_tam1;
                }

                // With the VAT box unchecked, VAT is forced to 0 and revenue becomes fare plus
                // services plus surcharge only.
                if (chk_vat.Checked == false)
                {
                    if (b_vat == 0)
                    {
                        b_cuoc_hoa = Math.Round(b_cuoc_hoa / 1.1, 0, MidpointRounding.AwayFromZero);
                        b_cuoc_bs = Math.Round(b_cuoc_bs / 1.1, 0, MidpointRounding.AwayFromZero);
                        b_tam3 = b_cuoc_hoa + b_cuoc_bs;
                        b_phu_phi_tinh = Math.Round(b_phu_phi_tinh / 1.1, 0, MidpointRounding.AwayFromZero);
                    }
                    b_tam1 = 0;
                    b_travc = b_tam3 + b_phu_phi_tinh;

                }               
                // Revenue is rounded to a whole unit here with Math.Round's default banker's
                // rounding.
                b_travc = Math.Round(b_travc,0);
                // For units 545, 546 and 547, VAT is redefined as rounded revenue minus b_tam3, so
                // it also absorbs the surcharge.
                if (b_se_nsd.ma_dvi == "545" || b_se_nsd.ma_dvi == "546" || b_se_nsd.ma_dvi == "547")
                {
                    b_tam1 = b_travc - b_tam3;
                }
                #region them vao theo chenh lech 15/10/2024

                // These values are written first; the lines after the region overwrite dthu, vat,
                // tong_cuoc and p_phi with whole numbers.
                gr_lke.ActiveRow.Cells["tong_cuoc"].Value = b_tam3 + b_phu_phi_tinh;
                gr_lke.ActiveRow.Cells["cuoc_phat"].Value = b_cuoc_phat;
                gr_lke.ActiveRow.Cells["p_phi"].Value = b_phu_phi_tinh;                
                gr_lke.ActiveRow.Cells["vat"].Value = b_tam1;
                gr_lke.ActiveRow.Cells["dthu"].Value = b_travc;

                #endregion

                // tong_cuoc is taken as rounded revenue minus rounded VAT, so tong_cuoc + vat
                // always equals dthu: 29700 − 2200 = 27500.
                gr_lke.ActiveRow.Cells["dthu"].Value = Math.Round(b_travc, MidpointRounding.AwayFromZero);
                gr_lke.ActiveRow.Cells["vat"].Value = Math.Round(b_tam1, MidpointRounding.AwayFromZero);
                gr_lke.ActiveRow.Cells["tong_cuoc"].Value = Math.Round(b_travc, MidpointRounding.AwayFromZero) - Math.Round(b_tam1, MidpointRounding.AwayFromZero);


                gr_lke.ActiveRow.Cells["p_phi"].Value = Math.Round(b_phu_phi_tinh, MidpointRounding.AwayFromZero); ;                
                gr_lke.ActiveRow.Cells["cuoc_bs"].Value = Math.Round(b_cuoc_bs, MidpointRounding.AwayFromZero);
              
                // cuoc_chinh is recalculated so the row's parts add up to tong_cuoc: 27500 − 2500
                // − 5000 = 20000. int.Parse needs whole-number text, and a fractional value throws
                // into the catch, which clears tong_cuoc.
                gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = int.Parse(gr_lke.ActiveRow.Cells["tong_cuoc"].Value.ToString()) -  int.Parse(gr_lke.ActiveRow.Cells["p_phi"].Value.ToString()) -  int.Parse(gr_lke.ActiveRow.Cells["cuoc_bs"].Value.ToString());

                if (ma_nt.Text == "USD")
                {
                    // For USD, revenue is converted at the b_tg rate and rounded to a whole
                    // number; for any other currency dthu is copied as it is.
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = Math.Round(b_travc * b_tg, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = gr_lke.ActiveRow.Cells["dthu"].Value;
                }

            }
            catch (Exception ex)
            {
                gr_lke.ActiveRow.Cells["tong_cuoc"].Value = "";
            }
        }

        /// <summary>
        /// Row-index version of the totals used for batch recalculation. The surcharge uses only
        /// the ppnl_dv and ppnl_cod settings, with no P_HOI_PPNL_DV, ppnl_hx or huyen branches.
        /// Values are written without the final whole-number rounding, and cuoc_chinh is not
        /// rewritten, so tong_cuoc + vat = dthu holds only before rounding.
        /// </summary>
        private void tong_cuoc_dong(int b_dong)
        {            

            try
            {
               
                double b_cuoc_hoa = chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Text);
                double b_cuoc_phat = chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_phat"].Text);
                double b_cuoc_bs = chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_bs"].Text);

                string b_so_hieu = gr_lke.Rows[b_dong].Cells["so_hieu"].Text;

                double b_cuoc_cod = 0;
                double b_cuoc_nltl = 0;
                // A missing or unreadable ket_qua match is swallowed and COD stays 0, so the
                // surcharge base then includes no COD deduction.
                try
                {
                    int b_dong_cod = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.ket_qua, "so_hieu", b_so_hieu);
                    b_cuoc_cod = Cthuvien.chuyen.OBJ_N(Cthuvien.se.ket_qua.Rows[b_dong_cod]["cuoc_cod"].ToString()) + Cthuvien.chuyen.OBJ_N(Cthuvien.se.ket_qua.Rows[b_dong_cod]["cuoc_ct"].ToString());
                }
                catch { }
                
                double b_tam1 = 0, b_tam2, b_tam3, b_tam4, b_tam_tai, b_phu_phi_tinh = 0;

                // b_tam2 here plays the part of b_tam3 in tong_cuoc1 (fare plus services), and
                // b_tam3 only carries cuoc_phat back to its cell.
                b_tam2 = b_cuoc_hoa + b_cuoc_bs;
                b_tam3 = b_cuoc_phat;
                b_tam4 = 0;
                if (lenh.FQL_KTRA("ppnl_dv") == "C")
                {
                    if (lenh.FQL_KTRA("ppnl_cod") == "C")
                    {
                        b_phu_phi_tinh = Math.Round(b_tam2 * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                    }
                    else b_phu_phi_tinh = Math.Round((b_tam2 - b_cuoc_cod) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    
                    // Without ppnl_dv the surcharge is the fare times b_phu_phi percent, with
                    // banker's rounding.
                    b_phu_phi_tinh = Math.Round(b_cuoc_hoa * b_phu_phi / 100);

                }

                // The same date-based VAT rate rule as in tong_cuoc1: 10 below 20230700, otherwise
                // 8.
                if (Cthuvien.chuyen.CNG_SO(ngay_nh.Text) < 20230700)
                {
                    b_vat = 10;
                    b_vat_dv = 10;
                }
                else
                {
                    b_vat = 8;
                    b_vat_dv = 8;
                }

                double vat_tam1 = b_vat / 100;
                if (ma_nt.Text == "VND")
                {
                    if (b_vat > 0)
                    {
                        if (b_vat_dv == 0)
                            b_tam1 = Math.Round((b_cuoc_hoa + b_phu_phi_tinh) * vat_tam1, 3, MidpointRounding.AwayFromZero) + Math.Round(b_cuoc_bs / (10 + vat_tam1 * 10), 3, MidpointRounding.AwayFromZero);
                        else b_tam1 = Math.Round((b_tam2 + b_phu_phi_tinh) * vat_tam1, 3, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        b_tam1 = Math.Round((b_tam2 + b_phu_phi_tinh) / (10 + vat_tam1 * 10), 3, MidpointRounding.AwayFromZero);
                    }
                }
                else
                {
                    // As in tong_cuoc1, foreign currency recomputes the surcharge on fare plus
                    // services to three decimals.
                    b_phu_phi_tinh = Math.Round(b_tam2 * b_phu_phi / 100, 3, MidpointRounding.AwayFromZero);
                    if (b_vat > 0)
                    {
                        b_tam1 = Math.Round((b_tam2 + b_phu_phi_tinh) * vat_tam1, 4, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        b_tam1 = Math.Round((b_tam2 + b_phu_phi_tinh) / (10 + vat_tam1 * 10), 3, MidpointRounding.AwayFromZero);
                    }
                }
                // b_tam_tai is the row revenue before VAT; VAT is added below only when both rates
                // are positive.
                b_tam_tai = b_tam2 + b_phu_phi_tinh;

                if (b_vat > 0)
                {
                    if (b_vat_dv > 0) b_tam_tai += b_tam1;
                    else b_tam_tai = b_cuoc_hoa + Math.Round(b_cuoc_bs / (10 + vat_tam1 * 10) * 10, 0, MidpointRounding.AwayFromZero) + b_phu_phi_tinh + b_tam1;
                }

                // An unchecked VAT box drops VAT and sets revenue to fare plus services plus
                // surcharge.
                if (chk_vat.Checked == false)
                {
                    if (b_vat == 0)
                    {
                        b_cuoc_hoa = Math.Round(b_cuoc_hoa / (1+vat_tam1), 0, MidpointRounding.AwayFromZero);
                        b_cuoc_bs = Math.Round(b_cuoc_bs / (1+vat_tam1), 0, MidpointRounding.AwayFromZero);
                        b_tam2 = b_cuoc_hoa + b_cuoc_bs;
                        b_phu_phi_tinh = Math.Round(b_phu_phi_tinh / (1+vat_tam1), 0, MidpointRounding.AwayFromZero);
                    }
                    b_tam1 = 0;
                    b_tam_tai = b_tam2 + b_phu_phi_tinh;
                }

                #region them vao theo chenh lech 15/10/2024
                // The row's totals are written directly from the unrounded values computed above.
                gr_lke.Rows[b_dong].Cells["tong_cuoc"].Value = b_tam2 + b_phu_phi_tinh;
                gr_lke.Rows[b_dong].Cells["cuoc_phat"].Value = b_tam3;
                gr_lke.Rows[b_dong].Cells["p_phi"].Value = b_phu_phi_tinh;
                gr_lke.Rows[b_dong].Cells["vat"].Value = b_tam1;
                gr_lke.Rows[b_dong].Cells["dthu"].Value = b_tam_tai;
                #endregion
                if (ma_nt.Text == "USD")
                {
                    // USD revenue is converted at b_tg and rounded; any other currency copies
                    // revenue unchanged.
                    gr_lke.Rows[b_dong].Cells["dthu_qd"].Value = Math.Round(b_tam_tai * b_tg, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    gr_lke.Rows[b_dong].Cells["dthu_qd"].Value = b_tam_tai;
                }
                
            }
            catch (Exception ex)
            {
                // Any failure blanks tong_cuoc for that row, and the other cells keep their
                // earlier values.
                gr_lke.Rows[b_dong].Cells["tong_cuoc"].Value = "";
            }
        }

        /// <summary>
        /// Parses the text as a double and rounds it away from zero, so "2.5" gives 3 and "-2.5"
        /// gives -3. Empty text, text that cannot be parsed, or a value outside the int range all
        /// give 0.
        /// </summary>
        private int chuyen_int(string b_bien)
        {
            int kq = 0;

            try
            {
                kq = int.Parse(Math.Round(double.Parse(b_bien), 0, MidpointRounding.AwayFromZero).ToString());
            }
            catch
            {
                kq = 0;
            }
            return kq;
        }
        /// <summary>
        /// Parses the text as a double and returns 0 when the text is empty, null or cannot be
        /// parsed, so the totals code treats blank grid cells as zero.
        /// </summary>
        private double chuyen_double(string b_bien)
        {
            double kq = 0;

            try
            {
                kq = double.Parse(b_bien);
            }
            catch
            {
                kq = 0;
            }
            return kq;
        }
       
    }
   
}
