/*
 * Computes the charges for rows of the gr_lke grid on this transaction form: the extra-service
 * fee, the percentage surcharge, VAT and revenue. The cuoc_bs_* methods remove from a row's
 * service list (vung_sau) any codes already priced in se.dv_gt and price the rest through
 * P_CUOC_DV. For the active row the sum is held in the b_tem_cuoc_dv fields; for a row given by
 * index it is written into the cuoc_bs and cuoc_phat_bs cells. The tong_cuoc* methods read
 * cuoc_chinh and cuoc_bs back from the same row, so a row's extra fee must be written before its
 * totals are computed if it is to count. Both steps share form state such as b_phu_phi, b_vat,
 * b_tg, the ma_nt currency box and the ngay_nh date box, and most failures leave zero or blank
 * cells instead of raising.
 */
using System;
using System.Windows.Forms;
using QuameFen;
using QuameFen.Forms;
using System.Data;
using Cthuvien;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using System.Data.SqlTypes;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using DevComponents.DotNetBar;
using System.Net.NetworkInformation;
using System.Data.OleDb;
using System.Linq;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Net.Http;
using System.Management;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_ad : Cthuvien.fnhap
    {
        /// <summary>
        /// Prices the active row's extra services without touching the grid. The sum goes into
        /// b_tem_cuoc_dv and b_tem_cuoc_dv_dtac, and b_loi_dv is set to "loi" if the pricing call
        /// throws.
        /// </summary>
        void cuoc_bs_temp()
        {
            // Reset first so that every early return, whether from an error table or an exception,
            // leaves both totals at zero rather than a previous row's values.
            b_tem_cuoc_dv = 0;
            b_tem_cuoc_dv_dtac = 0;
            try
            {
                double cuoc = 0;
                double cuoc_dtac = 0;
                double b_cuoc_cod = 0;
                double b_cuoc_cod_dtac = 0;
                DataTable dt = new DataTable();

                // vung_sau holds the row's service codes as a comma-separated list, and so_hieu is
                // the key that matches the row in the shared tables.
                string ps = gr_lke.ActiveRow.Cells["vung_sau"].Text;
                string so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;


                try
                {
                    // Codes already priced in se.dv_gt for this so_hieu are removed from the list
                    // so they are not charged again. Each code is used as a regex pattern, so
                    // removing "A" from "A,B" leaves ",B", which the next two steps turn into "B".
                    if (Cthuvien.se.dv_gt.Rows.Count > 0)
                    {
                        for (int i = 0; i < Cthuvien.se.dv_gt.Rows.Count; i++)
                        {
                            if (Cthuvien.se.dv_gt.Rows[i]["so_hieu"].ToString() == so_hieu)
                            {
                                b_cuoc_cod += chuyen.OBJ_N(Cthuvien.se.dv_gt.Rows[i]["cuoc"].ToString());
                                ps = System.Text.RegularExpressions.Regex.Replace(ps, Cthuvien.se.dv_gt.Rows[i]["ma"].ToString(), "");
                                b_cuoc_cod_dtac += chuyen.OBJ_N(Cthuvien.se.dv_gt.Rows[i]["cuoc_dtac"].ToString());
                            }

                        }
                        ps = System.Text.RegularExpressions.Regex.Replace(ps, ",,", ",");
                        // If every code was removed, ps is empty and Substring throws. The empty
                        // catch below swallows this, ps stays empty, and the pricing step is
                        // skipped.
                        if (ps.Substring(0, 1) == ",")
                            ps = ps.Substring(1);
                    }
                }
                catch (Exception ex)
                {
                }


                if (ps.Trim() != "")
                {
                    string ma_bu_cuc = "";
                    try
                    {
                        // With no selected bureau, SelectedValue is null and ToString throws, so
                        // the code stays empty.
                        ma_bu_cuc = ma_bcuoc.SelectedValue.ToString();
                    }
                    catch
                    {
                    }
                    try
                    {
                        // When the khai_thac option is on and b_so_id_ctu is "0", pricing runs
                        // without a bureau code.
                        if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                        {
                            ma_bu_cuc = "";
                        }
                    }
                    catch
                    {
                    }
                    // Thousands separators are stripped from the weight. When b_kluong_kg is "1"
                    // the weight is scaled by 1000, so a weight of 2 becomes "2000".
                    string kl = gr_lke.ActiveRow.Cells["kluong"].Text.Replace(",", "");
                    if (b_kluong_kg == "1")
                    {
                        kl = (double.Parse(kl) * 1000).ToString();
                    }
                    string ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                    string ma_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
                    string cuoc_ = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Replace(",", "");
                    int huyen = 0;
                    if (gr_lke.ActiveRow.Cells["huyen"].Text == "1")
                        huyen = 1;
                    int quoc_te = 0;
                    string dv_pvu = ps;
                    // Any currency other than VND marks the pricing call as international.
                    if (ma_nt.Text != "VND")
                        quoc_te = 1;
                    // Cleared before pricing so that a "loi" value can only come from this call.
                    b_loi_dv = "";
                    string b_tgui = tinh_gui.Text;
                    Int32 b_ng = chuyen.CNG_SO(ngay_nh.Text);
                    try
                    {
                        if (dv_pvu.Trim() != "")
                        {
                            // Prices the remaining codes through P_CUOC_DV, passing the cleaned
                            // cuoc_chinh text as the tenth argument. A one-column result is
                            // treated as an error table: its loi message is shown and both totals
                            // stay at zero.
                            dt = P_CUOC_DV(2, ma_kh, ma_bu_cuc, dv_pvu, kl, ma_tinh, huyen, quoc_te, "0", cuoc_, b_tgui, b_ng);
                            if (dt.Columns.Count == 1)
                            {
                                MessageBox.Show(dt.Rows[0]["loi"].ToString());
                                return;
                            }
                            // The sums of the cuoc and cuoc_dtac columns over all returned rows
                            // become the held results.
                            cuoc = bang.Fn_TIM_TONG(dt, "cuoc");
                            cuoc_dtac = bang.Fn_TIM_TONG(dt, "cuoc_dtac");
                            b_tem_cuoc_dv = cuoc;
                            b_tem_cuoc_dv_dtac = cuoc_dtac;
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                        b_loi_dv = "loi";
                        return;
                    }

                }
                else
                    cuoc = 0;
            }
            catch (Exception ex)
            {
                // Any other failure, for example when there is no active row, zeroes both totals.
                b_tem_cuoc_dv = 0;
                b_tem_cuoc_dv_dtac = 0;
            }
        }
        /// <summary>
        /// Prices the extra services of the row at index b_dong, writes the results into its
        /// cuoc_bs and cuoc_phat_bs cells, and records the priced service rows in b_dt_dv_cd.
        /// Unlike cuoc_bs_temp, it adds COD and already-priced amounts, passes "0" in place of the
        /// main fee, and skips both the khai_thac check and the kilogram scaling.
        /// </summary>
        void cuoc_bs_dong(int b_dong)
        {
            try
            {
                double cuoc = 0;
                double cuoc_dtac = 0;
                double b_cuoc_cod = 0;
                double b_cuoc_cod_dtac = 0;
                double cuoc_cod = 0;
                double cuoc_cod_dtac = 0;
                DataTable dt = new DataTable();

                string ps = gr_lke.Rows[b_dong].Cells["vung_sau"].Text;
                string so_hieu = gr_lke.Rows[b_dong].Cells["so_hieu"].Text;
             

                // A COD code is priced from se.ket_qua instead of through P_CUOC_DV. It takes
                // cuoc_cod plus cuoc_ct, and their _dtac counterparts, for this so_hieu, and then
                // drops "COD" from the list.
                if (ps.Contains("COD"))
                {
                    int i_row = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.ket_qua, "so_hieu", so_hieu);
                    b_cuoc_cod = chuyen.OBJ_N(Cthuvien.se.ket_qua.Rows[i_row]["cuoc_cod"]) + chuyen.OBJ_N(Cthuvien.se.ket_qua.Rows[i_row]["cuoc_ct"]);
                    b_cuoc_cod_dtac = chuyen.OBJ_N(Cthuvien.se.ket_qua.Rows[i_row]["cuoc_cod_dtac"]) + chuyen.OBJ_N(Cthuvien.se.ket_qua.Rows[i_row]["cuoc_ct_dtac"]);
                    ps = ps.Replace("COD", "");
                    ps = ps.Replace(",,", ",");
                }

                try
                {
                    // Amounts already priced in se.dv_gt for this so_hieu are summed into cuoc_cod
                    // and cuoc_cod_dtac, and their codes are removed from the list. They enter the
                    // final total without being priced again.
                    if (Cthuvien.se.dv_gt.Rows.Count > 0)
                    {
                        for (int i = 0; i < Cthuvien.se.dv_gt.Rows.Count; i++)
                        {
                            if (Cthuvien.se.dv_gt.Rows[i]["so_hieu"].ToString() == so_hieu)
                            {
                                cuoc_cod += chuyen.OBJ_N(Cthuvien.se.dv_gt.Rows[i]["cuoc"].ToString());
                                ps = System.Text.RegularExpressions.Regex.Replace(ps, Cthuvien.se.dv_gt.Rows[i]["ma"].ToString(), "");
                                cuoc_cod_dtac += chuyen.OBJ_N(Cthuvien.se.dv_gt.Rows[i]["cuoc_dtac"].ToString());
                            }

                        }
                        ps = System.Text.RegularExpressions.Regex.Replace(ps, ",,", ",");
                        // An empty list makes Substring throw. The empty catch keeps ps empty, so
                        // pricing is skipped.
                        if (ps.Substring(0, 1) == ",")
                            ps = ps.Substring(1);
                    }
                }
                catch (Exception ex)
                {
                }


                if (ps.Trim() != "")
                {
                    string ma_bu_cuc = "";
                    try
                    {
                        ma_bu_cuc = ma_bcuoc.SelectedValue.ToString();
                    }
                    catch
                    {
                    }
                    // The weight is passed as entered, with separators removed and no kilogram
                    // scaling.
                    string kl = gr_lke.Rows[b_dong].Cells["kluong"].Text.Replace(",", "");
                    string ma_kh = gr_lke.Rows[b_dong].Cells["ma_kh"].Text;
                    string ma_tinh = gr_lke.Rows[b_dong].Cells["tinh"].Text;
                    int huyen = 0;
                    if (gr_lke.Rows[b_dong].Cells["huyen"].Text == "1")
                        huyen = 1;
                    int quoc_te = 0;
                    string dv_pvu = ps;
                    if (ma_nt.Text != "VND")
                        quoc_te = 1;
                    b_loi_dv = "";
                    string b_tgui = tinh_gui.Text;
                    Int32 b_ng = chuyen.CNG_SO(ngay_nh.Text);
                    try
                    {
                        if (dv_pvu.Trim() != "")
                        {
                            // A one-column result is an error table. The method then returns and
                            // leaves the row's cells and b_dt_dv_cd unchanged.
                            dt = P_CUOC_DV(2, ma_kh, ma_bu_cuc, dv_pvu, kl, ma_tinh, huyen, quoc_te, "0", "0", b_tgui, b_ng);
                            if (dt.Columns.Count == 1)
                            {
                                MessageBox.Show(dt.Rows[0]["loi"].ToString());
                                return;
                            }

                            cuoc = bang.Fn_TIM_TONG(dt, "cuoc");
                            cuoc_dtac = bang.Fn_TIM_TONG(dt, "cuoc_dtac");
                            // Tagging each returned row with so_hieu, and kgia set to "0", lets
                            // the next step find and replace this consignment's rows in
                            // b_dt_dv_cd.
                            bang.P_THEM_COL(ref dt, "so_hieu", so_hieu);
                            bang.P_THEM_COL(ref dt, "kgia", "0");
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                        b_loi_dv = "loi";
                        return;
                    }

              
                    // luu bang dt_cuoc lai
                    try
                    {
                        // Old rows for this so_hieu are removed before the new ones are appended,
                        // so repeated pricing keeps one set per consignment. If either call
                        // throws, b_dt_dv_cd is replaced by a copy of dt alone.
                        bang.P_BO_HANG(ref b_dt_dv_cd, "so_hieu", so_hieu);
                        bang.P_THEM_HANG(ref b_dt_dv_cd, dt);
                    }
                    catch
                    {
                        b_dt_dv_cd = dt.Copy();
                    }


                }
                else
                    cuoc = 0;
                // Final extra fee = priced services + COD from se.ket_qua + amounts from se.dv_gt.
                // For example, 5000 + (15000 + 2000) + 3000 = 25000 is written to cuoc_bs.
                cuoc += b_cuoc_cod + cuoc_cod;
                cuoc_dtac += b_cuoc_cod_dtac + cuoc_cod_dtac;
                gr_lke.Rows[b_dong].Cells["cuoc_bs"].Value = cuoc;
                gr_lke.Rows[b_dong].Cells["cuoc_phat_bs"].Value = cuoc_dtac;
            }
            catch (Exception ex)
            {
                // On failure only cuoc_bs is reset; cuoc_phat_bs keeps its previous value.
                gr_lke.Rows[b_dong].Cells["cuoc_bs"].Value = 0;
            }
        }

        /// <summary>
        /// Returns the mabc value of the se.b_dt_ma_kh row whose ma equals the customer code.
        /// tong_cuoc1 uses it to choose the surcharge rule.
        /// </summary>
        string P_HOI_BCUOC(string b_ma_kh)
        {
            return se.b_dt_ma_kh.Rows[bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b_ma_kh)]["mabc"].ToString();
        }

        /// <summary>
        /// Computes surcharge, VAT and revenue for the active row from its cuoc_chinh, cuoc_bs and
        /// COD cells. It writes them back rounded to whole units and rederives cuoc_chinh so that
        /// the row's parts add up.
        /// </summary>
        void tong_cuoc1()
        {
            try
            {
                se.se_nsd nsd = se.Fse_KTRA();
                double b_vat_cuoc = 0;
                double b_cuoc_phat = 0;
                // chuyen_double turns empty or unparsable cells into 0, so missing amounts count
                // as zero.
                double b_cuoc = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.ToString());
                double c_cuoc_hx = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_hx"].Text);
                // The main fee minus cuoc_hx. In the default branch it is the surcharge base for
                // rows whose huyen flag is "1".
                double b_cuoc_hx = b_cuoc - c_cuoc_hx;
                string ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                double b_cuoc_phat_1 = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_phat"].Text);
                b_cuoc_phat = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_bs"].Text.ToString());
                string so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                string b_huyen = gr_lke.ActiveRow.Cells["huyen"].Text;
                double b_cuoc_pp_4 = 0;
                double b_bccp_cod = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_cod"].Text) +
                                    chuyen_double(gr_lke.ActiveRow.Cells["cuoc_ct"].Text);
                // b_cuoc_3 is the main fee plus the extra-service fee taken from cuoc_bs.
                double b_cuoc_3 = b_cuoc + b_cuoc_phat;
                double b_cuoc_phuphi_2 = b_cuoc_phat_1;
                double b_cuoc_tuyen = 0;
                string pp_bucuc = P_HOI_BCUOC(ma_kh);
                // The surcharge is b_phu_phi percent of a base chosen by options, the user's unit
                // and the customer's bureau; a base of 100000 at 15 gives 15000. Under ppnl_dv,
                // unit 710 uses the main fee, and unit 330 uses the main fee when FQL_HOI returns
                // 0 and main plus extras otherwise. Other units use main plus extras, minus COD
                // unless ppnl_cod is on.
                if (lenh.FQL_KTRA("ppnl_dv") == "C")
                {
                    if (nsd.ma_dvi == "710")
                    {
                        // Math.Round with only a digit count rounds halves to even, unlike the
                        // AwayFromZero calls in the other branches.
                        b_cuoc_pp_4 = Math.Round(b_cuoc * b_phu_phi / 100, 0);
                    }
                    else if (nsd.ma_dvi == "330")
                    {
                        double b_hoi = lenh.FQL_HOI("ppnl_dv", "0", pp_bucuc, "0", "0");
                        if (b_hoi == 0)
                        {
                            b_cuoc_pp_4 = Math.Round(b_cuoc * b_phu_phi / 100, 0);
                        }
                        else
                        {
                            b_cuoc_pp_4 = Math.Round(b_cuoc_3 * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                        }
                    }
                    else if (lenh.FQL_KTRA("ppnl_cod") == "C")
                    {
                        b_cuoc_pp_4 = Math.Round(b_cuoc_3 * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                    }
                    else
                        b_cuoc_pp_4 = Math.Round((b_cuoc_3 - b_bccp_cod) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                }
                else if (nsd.ma_dvi == "210" & (pp_bucuc == "SSD0017" || pp_bucuc == "SD2000" || pp_bucuc == "SD2005" || pp_bucuc == "SD2010" || pp_bucuc == "SD2015" ||
                             pp_bucuc == "SD2020" || pp_bucuc == "SD2025" || pp_bucuc == "SD0017" || pp_bucuc == "SD0517" || pp_bucuc == "SD1017" ||
                             pp_bucuc == "SD1517" || pp_bucuc == "SD3019ACB" || pp_bucuc == "SATRAFOOD" || pp_bucuc == "SD3019."))
                {
                    if (lenh.FQL_KTRA("ppnl_cod") == "C")
                    {
                        b_cuoc_pp_4 = Math.Round(b_cuoc_3 * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                    }
                    else
                        b_cuoc_pp_4 = Math.Round((b_cuoc_3 - b_bccp_cod) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                }
                else if (nsd.ma_dvi == "400" & pp_bucuc == "C1HT")
                {
                    if (lenh.FQL_KTRA("ppnl_cod") == "C")
                    {
                        b_cuoc_pp_4 = Math.Round(b_cuoc_3 * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                    }
                    else
                        b_cuoc_pp_4 = Math.Round((b_cuoc_3 - b_bccp_cod) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    // Otherwise the surcharge is kept to 3 decimals. Its base is the main fee when
                    // ppnl_hx is on, main minus cuoc_hx for huyen rows, and the main fee alone for
                    // all other rows.
                    if (lenh.FQL_KTRA("ppnl_hx") == "C")
                    {
                        b_cuoc_pp_4 = Math.Round(b_cuoc * b_phu_phi / 100, 3);
                    }
                    else
                    {
                        if (b_huyen == "1")
                        {
                            b_cuoc_pp_4 = Math.Round(b_cuoc_hx * b_phu_phi / 100, 3);
                        }
                        else
                            b_cuoc_pp_4 = Math.Round(b_cuoc * b_phu_phi / 100, 3);
                    }
                }

                // The integer from CNG_SO is compared with 20230700. Dates below it set both rates
                // to 10, and all others to 8. This overwrites the shared b_vat and b_vat_dv fields
                // on every call.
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
                double b_vat_rate = b_vat / 100;
                // For VND the VAT is the rate times (main + extras + surcharge), rounded to 3
                // decimals. For example, 0.08 × (100000 + 15000) = 9200.
                if (ma_nt.Text == "VND")
                {
                    if (b_vat > 0)
                    {
                        if (b_vat_dv == 0)
                            b_vat_cuoc = Math.Round(((b_cuoc + b_cuoc_pp_4) * b_vat_rate), 3, MidpointRounding.AwayFromZero)
                                         + Math.Round(b_cuoc_phat / (10 + b_vat_rate * 10), 3, MidpointRounding.AwayFromZero);
                        else
                            b_vat_cuoc = Math.Round(((b_cuoc_3 + b_cuoc_pp_4) * b_vat_rate), 3, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        b_vat_cuoc = Math.Round(((b_cuoc_3 + b_cuoc_pp_4) / (10 + b_vat_rate * 10)), 3, MidpointRounding.AwayFromZero);
                    }
                }
                else
                {
                    // Other currencies recompute the surcharge on main plus extras at 3 decimals,
                    // replacing the value from the branch above, and round VAT to 4 decimals.
                    b_cuoc_pp_4 = Math.Round(b_cuoc_3 * b_phu_phi / 100, 3, MidpointRounding.AwayFromZero);
                    if (b_vat > 0)
                    {
                        b_vat_cuoc = Math.Round((b_cuoc_3 + b_cuoc_pp_4) * b_vat_rate, 4, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        b_vat_cuoc = Math.Round(((b_cuoc_3 + b_cuoc_pp_4) / (10 + b_vat_rate * 10)), 3, MidpointRounding.AwayFromZero);
                    }
                }
                // Revenue is main plus extras plus surcharge, with VAT added when both rates are
                // positive.
                b_cuoc_tuyen = b_cuoc_3 + b_cuoc_pp_4;

                if (b_vat > 0)
                {
                    if (b_vat_dv > 0)
                        b_cuoc_tuyen += b_vat_cuoc;
                    else
                        b_cuoc_tuyen = b_cuoc + Math.Round(b_cuoc_phat / (10 + b_vat_rate) * 10, 0, MidpointRounding.AwayFromZero) + b_cuoc_pp_4 + b_vat_cuoc;
                }
                // With the VAT box unchecked, VAT is zeroed and revenue falls back to main plus
                // extras plus surcharge.
                if (!chk_vat.Checked)
                {
                    if (b_vat == 0)
                    {
                        b_cuoc = Math.Round(b_cuoc / 1.1, 0, MidpointRounding.AwayFromZero);
                        b_cuoc_phat = Math.Round(b_cuoc_phat / 1.1, 0, MidpointRounding.AwayFromZero);
                        b_cuoc_3 = b_cuoc + b_cuoc_phat;
                        b_cuoc_pp_4 = Math.Round(b_cuoc_pp_4 / 1.1, 0, MidpointRounding.AwayFromZero);
                    }
                    b_vat_cuoc = 0;
                    b_cuoc_tuyen = b_cuoc_3 + b_cuoc_pp_4;
                }
                // Units 350 and 351 round every amount to a whole number before writing.
                if (nsd.ma_dvi == "350" || nsd.ma_dvi == "351")
                {
                    b_cuoc_3 = Math.Round(b_cuoc_3, MidpointRounding.AwayFromZero);
                    b_cuoc_pp_4 = Math.Round(b_cuoc_pp_4, MidpointRounding.AwayFromZero);
                    b_cuoc_phuphi_2 = Math.Round(b_cuoc_phuphi_2, MidpointRounding.AwayFromZero);
                    b_vat_cuoc = Math.Round(b_vat_cuoc, MidpointRounding.AwayFromZero);
                    b_cuoc_tuyen = Math.Round(b_cuoc_tuyen, MidpointRounding.AwayFromZero);
                    b_cuoc_phat = Math.Round(b_cuoc_phat, MidpointRounding.AwayFromZero);
                }
                // These first writes are overwritten just below by rounded values. tong_cuoc ends
                // as rounded revenue minus rounded VAT, so in the grid tong_cuoc + vat always
                // equals dthu.
                gr_lke.ActiveRow.Cells["tong_cuoc"].Value = b_cuoc_3 + b_cuoc_pp_4;
                gr_lke.ActiveRow.Cells["cuoc_phat"].Value = b_cuoc_phuphi_2;
                gr_lke.ActiveRow.Cells["p_phi"].Value = b_cuoc_pp_4;
                gr_lke.ActiveRow.Cells["vat"].Value = b_vat_cuoc;
                gr_lke.ActiveRow.Cells["dthu"].Value = b_cuoc_tuyen;
                gr_lke.ActiveRow.Cells["dthu"].Value = Math.Round(b_cuoc_tuyen, MidpointRounding.AwayFromZero);
                gr_lke.ActiveRow.Cells["vat"].Value =  Math.Round(b_vat_cuoc, MidpointRounding.AwayFromZero);
                gr_lke.ActiveRow.Cells["tong_cuoc"].Value = Math.Round(b_cuoc_tuyen, MidpointRounding.AwayFromZero) - Math.Round(b_vat_cuoc, MidpointRounding.AwayFromZero);
                gr_lke.ActiveRow.Cells["p_phi"].Value = Math.Round(b_cuoc_pp_4, MidpointRounding.AwayFromZero);
                gr_lke.ActiveRow.Cells["cuoc_bs"].Value =  Math.Round(b_cuoc_phat, MidpointRounding.AwayFromZero);
                if(nsd.ma_dvi == "350" || nsd.ma_dvi == "351")
                {
                }
                else
                {
                    // Except for units 350 and 351, cuoc_chinh is rederived as tong_cuoc − p_phi −
                    // cuoc_bs. All three were just rounded to whole values, so int.Parse can read
                    // them. For example, dthu 124200 and vat 9200 give tong_cuoc 115000, and with
                    // p_phi 15000 and cuoc_bs 0, cuoc_chinh becomes 100000.
                    gr_lke.ActiveRow.Cells["cuoc_chinh"].Value =
                    int.Parse(gr_lke.ActiveRow.Cells["tong_cuoc"].Value.ToString()) -
                    int.Parse(gr_lke.ActiveRow.Cells["p_phi"].Value.ToString()) -
                    int.Parse(gr_lke.ActiveRow.Cells["cuoc_bs"].Value.ToString());
                }
                // For USD, the converted revenue is revenue times b_tg, rounded to a whole number.
                // Any other currency copies dthu unchanged.
                if (ma_nt.Text == "USD")
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value =
                        Math.Round(b_cuoc_tuyen * b_tg, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = gr_lke.ActiveRow.Cells["dthu"].Value;
                }
            }
            catch (Exception ex)
            {
                // Any failure blanks tong_cuoc. Cells already written earlier in the try keep
                // their new values.
                gr_lke.ActiveRow.Cells["tong_cuoc"].Value = "";
            }
        }

        /// <summary>
        /// Row-index version of tong_cuoc1 with fewer rules. It has no unit- or bureau-specific
        /// surcharge rules and no huyen base, does not round the written cells to whole numbers,
        /// and leaves cuoc_chinh as it is.
        /// </summary>
        void tong_cuoc_dong(int b_dong)
        {
            try
            {
                double b_cuoc = chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Text);
                double b_cuoc_phat_1 = chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_phat"].Text);
                double b_cuoc_phat = chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_bs"].Text);
                string so_hieu = gr_lke.Rows[b_dong].Cells["so_hieu"].Text;
                double b_cuoc_pp_4 = 0;
                double b_bccp_cod = 0;
                // COD is looked up in se.ket_qua by so_hieu instead of being read from the grid.
                // If the lookup throws, the surcharge is computed with no COD deduction.
                try
                {
                    int i_row = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.ket_qua, "so_hieu", so_hieu);
                    b_bccp_cod = Cthuvien.chuyen.OBJ_N(Cthuvien.se.ket_qua.Rows[i_row]["cuoc_cod"].ToString()) + Cthuvien.chuyen.OBJ_N(Cthuvien.se.ket_qua.Rows[i_row]["cuoc_ct"].ToString());
                }
                catch
                {
                }


                double b_cuoc_3 = b_cuoc + b_cuoc_phat;
                double b_cuoc_phuphi_2 = b_cuoc_phat_1;
                double b_cuoc_tuyen = 0;
                double b_cuoc_ttw = 0;

                // Under ppnl_dv the base is main plus extras, less COD unless ppnl_cod is on.
                // Otherwise the base is the main fee alone, rounded half to even.
                if (lenh.FQL_KTRA("ppnl_dv") == "C")
                {
                    if (lenh.FQL_KTRA("ppnl_cod") == "C")
                    {
                        b_cuoc_pp_4 = Math.Round(b_cuoc_3 * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                    }
                    else
                        b_cuoc_pp_4 = Math.Round((b_cuoc_3 - b_bccp_cod) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    b_cuoc_pp_4 = Math.Round(b_cuoc * b_phu_phi / 100);
                }

                // Sets the shared b_vat and b_vat_dv fields the same way tong_cuoc1 does.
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
                    

                double b_vat_rate = b_vat / 100;
                // VAT and the non-VND surcharge recomputation use the same formulas as tong_cuoc1,
                // with the VAT kept in b_cuoc_ttw.
                if (ma_nt.Text == "VND")
                {
                    if (b_vat > 0)
                    {
                        if (b_vat_dv == 0)
                            b_cuoc_ttw = Math.Round(((b_cuoc + b_cuoc_pp_4) * b_vat_rate), 3, MidpointRounding.AwayFromZero)
                                         + Math.Round(b_cuoc_phat / (10 + b_vat_rate * 10), 3, MidpointRounding.AwayFromZero);
                        else
                            b_cuoc_ttw = Math.Round(((b_cuoc_3 + b_cuoc_pp_4) * b_vat_rate), 3, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        b_cuoc_ttw = Math.Round(((b_cuoc_3 + b_cuoc_pp_4) / (10 + b_vat_rate * 10)), 3, MidpointRounding.AwayFromZero);
                    }
                }
                else
                {
                    b_cuoc_pp_4 = Math.Round(b_cuoc_3 * b_phu_phi / 100, 3, MidpointRounding.AwayFromZero);
                    if (b_vat > 0)
                    {
                        b_cuoc_ttw = Math.Round((b_cuoc_3 + b_cuoc_pp_4) * b_vat_rate, 4, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        b_cuoc_ttw = Math.Round(((b_cuoc_3 + b_cuoc_pp_4) / (10 + b_vat_rate * 10)), 3, MidpointRounding.AwayFromZero);
                    }
                }
                b_cuoc_tuyen = b_cuoc_3 + b_cuoc_pp_4;

                if (b_vat > 0)
                {
                    if (b_vat_dv > 0)
                        b_cuoc_tuyen += b_cuoc_ttw;
                    else
                        b_cuoc_tuyen = b_cuoc + Math.Round(b_cuoc_phat / (10 + b_vat_rate * 10) * 10, 0, MidpointRounding.AwayFromZero) + b_cuoc_pp_4 + b_cuoc_ttw;
                }
                if (!chk_vat.Checked)
                {
                    if (b_vat == 0)
                    {
                        b_cuoc = Math.Round(b_cuoc / (1 + b_vat_rate), 0, MidpointRounding.AwayFromZero);
                        b_cuoc_phat = Math.Round(b_cuoc_phat / (1 + b_vat_rate), 0, MidpointRounding.AwayFromZero);
                        b_cuoc_3 = b_cuoc + b_cuoc_phat;
                        b_cuoc_pp_4 = Math.Round(b_cuoc_pp_4 / (1 + b_vat_rate), 0, MidpointRounding.AwayFromZero);
                    }
                    b_cuoc_ttw = 0;
                    b_cuoc_tuyen = b_cuoc_3 + b_cuoc_pp_4;
                }
                // Values are written unrounded, and for currencies other than USD, dthu_qd takes
                // the unrounded revenue.
                gr_lke.Rows[b_dong].Cells["tong_cuoc"].Value = b_cuoc_3 + b_cuoc_pp_4;
                gr_lke.Rows[b_dong].Cells["cuoc_phat"].Value = b_cuoc_phuphi_2;
                gr_lke.Rows[b_dong].Cells["p_phi"].Value = b_cuoc_pp_4;
                gr_lke.Rows[b_dong].Cells["vat"].Value = b_cuoc_ttw;
                gr_lke.Rows[b_dong].Cells["dthu"].Value = b_cuoc_tuyen;
                if (ma_nt.Text == "USD")
                {
                    gr_lke.Rows[b_dong].Cells["dthu_qd"].Value =
                        Math.Round(b_cuoc_tuyen * b_tg, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    gr_lke.Rows[b_dong].Cells["dthu_qd"].Value = b_cuoc_tuyen;
                }
            }
            catch (Exception ex)
            {
                // A failure blanks tong_cuoc only.
                gr_lke.Rows[b_dong].Cells["tong_cuoc"].Value = "";
            }
        }

        /// <summary>
        /// Parses a decimal string, rounds halves away from zero and returns the result as an int,
        /// so 2.5 gives 3 and −2.5 gives −3. Text that does not parse, or a value outside the int
        /// range, gives 0.
        /// </summary>
        int chuyen_int(string b_bien)
        {
            int b_kq;
            try
            {
                b_kq = int.Parse(System.Math.Round(double.Parse(b_bien), 0, System.MidpointRounding.AwayFromZero).ToString());
            }
            catch
            {
                b_kq = 0;
            }
            return b_kq;
        }
        /// <summary>
        /// Returns 0 for null, empty or unparsable text. This is how blank grid cells count as zero
        /// in the totals above.
        /// </summary>
        double chuyen_double(string b_bien)
        {
            double b_kq;
            try
            {
                b_kq = double.Parse(b_bien);
            }
            catch
            {
                b_kq = 0;
            }
            return b_kq;
        }
    }
}
