/*
 * Computes the charges of one parcel row in gr_lke in two steps. First the supplementary charge:
 * the row's comma-separated service list in vung_sau is stripped of codes already priced in
 * se.dv_gt and of COD, and the rest is priced through P_CUOC_DV. Then the totals: cuoc_chinh,
 * cuoc_bs, cuoc_phat and COD amounts are read back, and tong_cuoc, p_phi, vat, dthu and dthu_qd
 * are written. Each step comes in an ActiveRow variant and an indexed-row variant (b_dong).
 * tong_cuoc_dong reads the cuoc_bs cell that cuoc_bs_dong writes, so the supplement must be
 * computed first. The methods share form fields: they read b_phu_phi and b_tg, overwrite b_vat and
 * b_vat_dv on every totals call, and write b_loi_dv, b_tem_cuoc_dv(_dtac) and b_dt_dv_cd.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using DevComponents.AdvTree;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDataSource;
using DevComponents.DotNetBar.Controls;
using Infragistics.Win;
using Infragistics.Documents.Excel;
using Infragistics.Win.Misc;
using System.Linq;
using System.Data.Common;
using Cthuvien;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;


namespace QuameFen.Forms.GD
{
    public partial class giao_dich_ad : fnhap
    {
        /// <summary>
        /// Prices the active row's remaining services without touching the grid; the results go
        /// only into b_tem_cuoc_dv and b_tem_cuoc_dv_dtac for a caller to read.
        /// </summary>
        private void cuoc_bs_temp()
        {

            // Zeroed first, so every early return, whether a tariff error or an exception, leaves
            // both fields at 0 rather than a previous row's value.
            b_tem_cuoc_dv = 0;
            b_tem_cuoc_dv_dtac = 0;
            try
            {
                double b_cuoc = 0;
                double b_cuoc_dtac = 0;
                double b_cuoc_dl = 0;
                double b_cuoc_dl_dtac = 0;
                DataTable dt_cuoc_dich_vu = new DataTable();
                // vung_sau holds the row's service codes as one comma-separated string, and it is
                // edited in place below before pricing.
                string v_dich_vu = gr_lke.ActiveRow.Cells["vung_sau"].Text;
                string so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                try
                {
                    if (se.dv_gt.Rows.Count > 0)
                    {
                        // Each se.dv_gt row whose so_hieu matches this parcel has its code removed
                        // from the list, so that service is not priced a second time by P_CUOC_DV.
                        for (int igt = 0; igt < se.dv_gt.Rows.Count; igt++)
                        {
                            if (se.dv_gt.Rows[igt]["so_hieu"].ToString() == so_hieu)
                            {
                                b_cuoc_dl += chuyen.OBJ_N(se.dv_gt.Rows[igt]["cuoc"].ToString());
                                // The ma value is used as a regular-expression pattern, so every
                                // match of it anywhere in the list is removed, including inside
                                // longer codes.
                                v_dich_vu = System.Text.RegularExpressions.Regex.Replace(v_dich_vu, se.dv_gt.Rows[igt]["ma"].ToString(), "");
                                b_cuoc_dl_dtac += chuyen.OBJ_N(se.dv_gt.Rows[igt]["cuoc_dtac"].ToString());
                            }
                        }

                        // Removal leaves gaps: "AAA,BBB,CCC" with BBB removed becomes "AAA,,CCC",
                        // and this turns it into "AAA,CCC"; a removed first code leaves ",CCC",
                        // which the next line turns into "CCC".
                        v_dich_vu = System.Text.RegularExpressions.Regex.Replace(v_dich_vu, ",,", ",");
                        // If every code was removed, v_dich_vu is "" and Substring throws; the
                        // empty catch swallows it and the Trim check below skips pricing.
                        if (v_dich_vu.Substring(0,1) == ",") v_dich_vu = v_dich_vu.Substring(1);
                    }
                }
                catch (Exception ex)
                {
                }

                if (v_dich_vu.Trim() != "")
                {
                    string v_bcuoc = "";
                    try
                    {
                        // SelectedValue is null when nothing is chosen in ma_bcuoc; the resulting
                        // exception is swallowed and v_bcuoc stays "".
                        v_bcuoc = ma_bcuoc.SelectedValue.ToString();
                    }
                    catch
                    {
                    }
                    try
                    {
                        // When lenh.FQL_KTRA("khai_thac") returns "C" and b_so_id_ctu is "0", the
                        // ma_bcuoc selection is dropped and P_CUOC_DV gets an empty v_bcuoc.
                        if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                        {
                            v_bcuoc = "";
                        }
                    }
                    catch
                    {
                    }
                    string v_khoi_luong = gr_lke.ActiveRow.Cells["kluong"].Text.Replace(",", "");
                    // When b_kluong_kg is "1" the grid weight is scaled by 1000 before pricing,
                    // e.g. "1.5" becomes "1500"; thousands separators are stripped first so
                    // double.Parse sees a plain number.
                    if (b_kluong_kg == "1")
                    {
                        v_khoi_luong = (double.Parse(v_khoi_luong) * 1000).ToString();
                    }
                    string v_matinh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                    string v_ltuyen_ngoai = gr_lke.ActiveRow.Cells["tinh"].Text;
                    string vcuoc_chinh_vck = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Replace(",", "");
                    int v_ngoai = 0;
                    if (gr_lke.ActiveRow.Cells["huyen"].Text == "1") v_ngoai = 1;
                    int v_nt = 0;
                    string v_dv2 = v_dich_vu;
                    if (ma_nt.Text != "VND") v_nt = 1;
                    b_loi_dv = "";
                    string v_tinh_gui = tinh_gui.Text;
                    int v_ngay_nh = chuyen.CNG_SO(ngay_nh.Text);
                    try
                    {
                        if (v_dv2.Trim() != "")
                        {
                            // Unlike cuoc_bs_dong, this call passes the row's cuoc_chinh text as
                            // the tenth argument instead of "0", and it passes the scaled weight.
                            dt_cuoc_dich_vu = P_CUOC_DV(2, v_matinh, v_bcuoc, v_dv2, v_khoi_luong, v_ltuyen_ngoai, v_ngoai, v_nt, "0", vcuoc_chinh_vck, v_tinh_gui, v_ngay_nh);
                            // A result with a single column is the tariff lookup's error form; its
                            // loi value is shown, and the temp fields stay 0.
                            if (dt_cuoc_dich_vu.Columns.Count == 1)
                            {
                                MessageBox.Show(dt_cuoc_dich_vu.Rows[0]["loi"].ToString());
                                return;
                            }

                            b_cuoc = bang.Fn_TIM_TONG(dt_cuoc_dich_vu, "cuoc");
                            b_cuoc_dtac = bang.Fn_TIM_TONG(dt_cuoc_dich_vu, "cuoc_dtac");
                            // These fields hold the amounts returned by bang.Fn_TIM_TONG for the
                            // cuoc and cuoc_dtac columns; the se.dv_gt amounts gathered above are
                            // not added here.
                            b_tem_cuoc_dv = b_cuoc;
                            b_tem_cuoc_dv_dtac = b_cuoc_dtac;
                        }

                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                        // b_loi_dv is set to "loi" only on this exception path; it is cleared to
                        // "" just before each pricing attempt.
                        b_loi_dv = "loi";
                        return;
                    }


                }
                else b_cuoc = 0;
            }
            catch (Exception ex)
            {
                b_tem_cuoc_dv = 0;
                b_tem_cuoc_dv_dtac = 0;
            }
        }
        /// <summary>
        /// Computes the supplementary charge for grid row b_dong and writes it to cuoc_bs and
        /// cuoc_phat_bs, as the tariff result plus COD fees plus se.dv_gt amounts; it also records
        /// the priced service rows in b_dt_dv_cd.
        /// </summary>
        private void cuoc_bs_dong(int b_dong)
        {

            try
            {
                double b_cuoc = 0;
                double b_cuoc_dtac = 0;
                double b_cod = 0;
                double b_cod_dtac = 0;
                double b_cuoc_dl = 0;
                double b_cuoc_dl_dtac = 0;
                DataTable dt_cuoc_dich_vu = new DataTable();
                string v_dich_vu = gr_lke.Rows[b_dong].Cells["vung_sau"].Text;
                string so_hieu = gr_lke.Rows[b_dong].Cells["so_hieu"].Text;
                // COD is priced from the parcel's se.ket_qua row rather than the tariff: cuoc_cod
                // + cuoc_ct, and likewise for the _dtac pair. The code is then removed from the
                // list, and ",," is collapsed.
                if (v_dich_vu.Contains("COD"))
                {
                    // If the lookup or the cell read throws, the outer catch sets cuoc_bs to 0 and
                    // cuoc_phat_bs keeps its old value.
                    int row1 = bang.Fi_TIM_ROW(se.ket_qua, "so_hieu", so_hieu);
                    b_cod = chuyen.OBJ_N(se.ket_qua.Rows[row1]["cuoc_cod"]) + chuyen.OBJ_N(se.ket_qua.Rows[row1]["cuoc_ct"]);
                    b_cod_dtac = chuyen.OBJ_N(se.ket_qua.Rows[row1]["cuoc_cod_dtac"]) + chuyen.OBJ_N(se.ket_qua.Rows[row1]["cuoc_ct_dtac"]);
                    v_dich_vu = v_dich_vu.Replace("COD", "");
                    v_dich_vu = v_dich_vu.Replace(",,", ",");
                }
                try
                {
                    if (se.dv_gt.Rows.Count > 0)
                    {
                        for (int igt = 0; igt < se.dv_gt.Rows.Count; igt++)
                        {
                            if (se.dv_gt.Rows[igt]["so_hieu"].ToString() == so_hieu)
                            {
                                b_cuoc_dl += chuyen.OBJ_N(se.dv_gt.Rows[igt]["cuoc"].ToString());
                                v_dich_vu = System.Text.RegularExpressions.Regex.Replace(v_dich_vu, se.dv_gt.Rows[igt]["ma"].ToString(), "");
                                b_cuoc_dl_dtac += chuyen.OBJ_N(se.dv_gt.Rows[igt]["cuoc_dtac"].ToString());
                            }
                        }

                        v_dich_vu = System.Text.RegularExpressions.Regex.Replace(v_dich_vu, ",,", ",");
                        if (v_dich_vu.Substring(0, 1) == ",") v_dich_vu = v_dich_vu.Substring(1);
                    }
                }
                catch (Exception ex)
                {
                }

                if (v_dich_vu.Trim() != "")
                {
                    string v_bcuoc = "";
                    try
                    {
                        v_bcuoc = ma_bcuoc.SelectedValue.ToString();
                    }
                    catch
                    {
                    }
                    string v_khoi_luong = gr_lke.Rows[b_dong].Cells["kluong"].Text.Replace(",", "");
                    string v_matinh = gr_lke.Rows[b_dong].Cells["ma_kh"].Text;
                    string v_ltuyen_ngoai = gr_lke.Rows[b_dong].Cells["tinh"].Text;
                    int v_ngoai = 0;
                    if (gr_lke.Rows[b_dong].Cells["huyen"].Text == "1") v_ngoai = 1;
                    int v_nt = 0;
                    string v_dv2 = v_dich_vu;
                    if (ma_nt.Text != "VND") v_nt = 1;
                    b_loi_dv = "";
                    string v_tinh_gui = tinh_gui.Text;
                    int v_ngay_nh = chuyen.CNG_SO(ngay_nh.Text);
                    try
                    {
                        if (v_dv2.Trim() != "")
                        {
                            // Passes "0" where cuoc_bs_temp passes cuoc_chinh, and the weight is
                            // used as shown in the grid without the b_kluong_kg scaling.
                            dt_cuoc_dich_vu = P_CUOC_DV(2, v_matinh, v_bcuoc, v_dv2, v_khoi_luong, v_ltuyen_ngoai, v_ngoai, v_nt, "0", "0", v_tinh_gui, v_ngay_nh);
                            if (dt_cuoc_dich_vu.Columns.Count == 1)
                            {
                                MessageBox.Show(dt_cuoc_dich_vu.Rows[0]["loi"].ToString());
                                return;
                            }

                            b_cuoc = bang.Fn_TIM_TONG(dt_cuoc_dich_vu, "cuoc");
                            b_cuoc_dtac = bang.Fn_TIM_TONG(dt_cuoc_dich_vu, "cuoc_dtac");
                            // Each returned service row is tagged with the parcel's so_hieu and a
                            // kgia of "0", so that P_BO_HANG can find and drop this parcel's rows
                            // by so_hieu on a later pass.
                            bang.P_THEM_COL(ref dt_cuoc_dich_vu, "so_hieu", so_hieu);
                            bang.P_THEM_COL(ref dt_cuoc_dich_vu, "kgia", "0");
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
                        // Replaces rather than appends: the parcel's old rows are removed before
                        // the new ones are added, so repeated recalculation does not duplicate
                        // services.
                        bang.P_BO_HANG(ref b_dt_dv_cd, "so_hieu", so_hieu);
                        bang.P_THEM_HANG(ref b_dt_dv_cd, dt_cuoc_dich_vu);
                    }
                    catch
                    {
                        // If b_dt_dv_cd cannot take the rows, for example before it holds a table,
                        // it is replaced by a copy of this parcel's rows alone.
                        b_dt_dv_cd = dt_cuoc_dich_vu.Copy();
                    }




                }
                else b_cuoc = 0;
                // COD and se.dv_gt amounts are added even when no service was left to price; e.g.
                // a tariff of 0, COD 15000 and a dv_gt amount of 5000 give cuoc_bs 20000.
                b_cuoc += b_cod + b_cuoc_dl;
                b_cuoc_dtac += b_cod_dtac + b_cuoc_dl_dtac;
                gr_lke.Rows[b_dong].Cells["cuoc_bs"].Value = b_cuoc;
                gr_lke.Rows[b_dong].Cells["cuoc_phat_bs"].Value = b_cuoc_dtac;
            }
            catch (Exception ex)
            {
                // Only cuoc_bs is zeroed on failure; cuoc_phat_bs keeps whatever it held.
                gr_lke.Rows[b_dong].Cells["cuoc_bs"].Value = 0;
            }
        }

        /// <summary>
        /// Returns the mabc of the se.b_dt_ma_kh row whose ma equals b_ma_kh; a failed lookup
        /// surfaces as an exception in the caller, which tong_cuoc1 catches by blanking tong_cuoc.
        /// </summary>
        private string P_HOI_BCUOC(string b_ma_kh)
        {
            string b_mm = se.b_dt_ma_kh.Rows[bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b_ma_kh)]["mabc"].ToString();
            return b_mm;
        }

        /// <summary>
        /// Recomputes the active row's surcharge (p_phi), VAT and revenue from the grid cells. The
        /// surcharge base depends on lenh flags, the unit code bd1.ma_dvi and the customer's mabc
        /// from P_HOI_BCUOC.
        /// </summary>
        private void tong_cuoc1()
        {
            try
            {
                se.se_nsd bd1 = se.Fse_KTRA();


                double v_cuoc = 0;
                double v_cuoc1 = 0;
                // chuyen_double turns blank or unparsable cells into 0, so a missing charge makes
                // the totals smaller rather than failing.
                v_cuoc = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.ToString());

                double b_cuoc_hx = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_hx"].Text);
                // Here v_cuoc_chinh is the main charge minus cuoc_hx; it is used only as the
                // surcharge base for rows whose huyen is "1".
                double v_cuoc_chinh = v_cuoc - b_cuoc_hx;


                string v_matinh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                double vcuoc_phat = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_phat"].Text);
                v_cuoc1 = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_bs"].Text.ToString());
                string so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                string v_ngoai_tinh = gr_lke.ActiveRow.Cells["huyen"].Text;

                double b_cuoc_cod = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_cod"].Text) + chuyen_double(gr_lke.ActiveRow.Cells["cuoc_ct"].Text);
                // v_tong_cuoc is main plus supplementary charge; it includes COD, because
                // cuoc_bs_dong folds COD into cuoc_bs, and that is why some branches subtract
                // b_cuoc_cod from it.
                double v_tong_cuoc = v_cuoc + v_cuoc1;

                double v_thanh_tien = 0;
                double v_ttien = 0;

                string b_mm = P_HOI_BCUOC(v_matinh);

                // Surcharge is p_phi = base × b_phu_phi / 100, and the branches differ only in the
                // base and the rounding.
                if (lenh.FQL_KTRA("ppnl_dv") == "C")
                {
                    if (bd1.ma_dvi == "710")
                    {
                        // Math.Round without a mode rounds halves to even: a base of 12345 at
                        // b_phu_phi 10 gives 1234.5, which becomes 1234, where the AwayFromZero
                        // branches would give 1235.
                        v_thanh_tien = Math.Round(v_cuoc * b_phu_phi / 100);
                    }else if (bd1.ma_dvi == "330" )
                    {
                        // For unit 330 the lenh.FQL_HOI value for this customer's mabc picks the
                        // base: 0 means main charge only, anything else means main plus
                        // supplementary.
                        double b_ppnl_dv = lenh.FQL_HOI("ppnl_dv", "0", b_mm, "0", "0");
                        if (b_ppnl_dv ==0)
                        {
                            v_thanh_tien = Math.Round(v_cuoc * b_phu_phi / 100);
                        }

                        else {
                            v_thanh_tien = System.Math.Round(v_tong_cuoc * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                        }
                    }else if ( lenh.FQL_KTRA("ppnl_cod")=="C")
                    {
                        // The ppnl_cod flag decides whether COD stays in the surcharge base;
                        // without it the base is total minus COD, e.g. (100000 − 20000) × 10 / 100
                        // = 8000.
                        v_thanh_tien = System.Math.Round(v_tong_cuoc * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                    }
                    else v_thanh_tien = System.Math.Round((v_tong_cuoc - b_cuoc_cod) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                }else if (bd1.ma_dvi == "210" & ( (P_HOI_BCUOC(v_matinh) == "SSD0017" || P_HOI_BCUOC(v_matinh) == "SD2000" || P_HOI_BCUOC(v_matinh) == "SD2005" || P_HOI_BCUOC(v_matinh) == "SD2010" || P_HOI_BCUOC(v_matinh) == "SD2015" || P_HOI_BCUOC(v_matinh) == "SD2020" || P_HOI_BCUOC(v_matinh) == "SD2025" || P_HOI_BCUOC(v_matinh) == "SD0017" || P_HOI_BCUOC(v_matinh) == "SD0517" || P_HOI_BCUOC(v_matinh) == "SD1017" || P_HOI_BCUOC(v_matinh) == "SD1517" || P_HOI_BCUOC(v_matinh) == "SD3019ACB" || P_HOI_BCUOC(v_matinh) == "SATRAFOOD" ) || P_HOI_BCUOC(v_matinh) == "SD3019." ))
                {
                    // Unit 210 with one of the listed mabc codes, and unit 400 with C1HT below,
                    // use the same COD rule as the flagged branch above.
                    if (lenh.FQL_KTRA("ppnl_cod") == "C")
                    {
                        v_thanh_tien = System.Math.Round(v_tong_cuoc * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                    }
                    else v_thanh_tien = System.Math.Round((v_tong_cuoc - b_cuoc_cod) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                }else if ( bd1.ma_dvi =="400" & P_HOI_BCUOC(v_matinh) == "C1HT")
                {
                    if (lenh.FQL_KTRA("ppnl_cod") == "C")
                    {
                        v_thanh_tien = System.Math.Round(v_tong_cuoc * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                    }
                    else v_thanh_tien = System.Math.Round((v_tong_cuoc - b_cuoc_cod) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                }
                else 
                {
                    // Default branch: rounded to 3 decimals rather than whole units, on the main
                    // charge alone; rows with huyen "1" use the main charge minus cuoc_hx, unless
                    // the ppnl_hx flag is "C".
                    if (lenh.FQL_KTRA("ppnl_hx") == "C")
                    {
                        v_thanh_tien = System.Math.Round(v_cuoc * b_phu_phi / 100, 3);
                    }
                    else {
                        if (v_ngoai_tinh =="1")
                        {
                            v_thanh_tien = System.Math.Round(v_cuoc_chinh * b_phu_phi / 100, 3);
                        }
                        else v_thanh_tien = System.Math.Round(v_cuoc * b_phu_phi / 100, 3);
                    }
                }

                // b_vat and b_vat_dv are overwritten from the voucher date on every call, so
                // values set elsewhere do not survive a recalculation.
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
                Double d_vat = b_vat / 100;
                        // In VND the tax is d_vat applied to supplementary + main + surcharge,
                        // kept at 3 decimals here and rounded to whole units when written.
                        if (ma_nt.Text == "VND")
                        {
                            if (b_vat > 0)
                            {
                                if (b_vat_dv == 0)
                                    v_ttien = Math.Round((v_cuoc + v_thanh_tien) * d_vat, 3, MidpointRounding.AwayFromZero)
                                        + Math.Round(v_cuoc1 / (10 + d_vat * 10), 3, MidpointRounding.AwayFromZero);
                                else v_ttien = Math.Round((v_cuoc1 + v_cuoc + v_thanh_tien) * d_vat, 3, MidpointRounding.AwayFromZero);
                            }
                            else
                            {
                                v_ttien = Math.Round((v_cuoc1 + v_cuoc + v_thanh_tien) / (10 + d_vat * 10), 3, MidpointRounding.AwayFromZero);
                            }
                        }
                        else
                        {
                            // For any currency other than VND, the surcharge from the branches
                            // above is replaced by one on the full total including COD, at 3
                            // decimals, and the tax on it is kept at 4 decimals.
                            v_thanh_tien = System.Math.Round(v_tong_cuoc * b_phu_phi / 100, 3, MidpointRounding.AwayFromZero);
                            if (b_vat > 0)
                            {
                                v_ttien = System.Math.Round( (v_tong_cuoc + v_thanh_tien) * d_vat, 4, MidpointRounding.AwayFromZero);
                            }
                                
                            else
                            {
                                v_ttien = System.Math.Round((v_tong_cuoc + v_thanh_tien) / (10 + d_vat * 10),3, MidpointRounding.AwayFromZero);
                            }
                               
                        }

                // Revenue before tax; the tax is added just below whenever b_vat is positive.
                double v_tong = v_tong_cuoc + v_thanh_tien;

                if (b_vat > 0)
                {
                    if (b_vat_dv > 0)
                        v_tong += v_ttien;
                    else
                        v_tong = v_cuoc + System.Math.Round(v_cuoc1 / (10 + d_vat) * 10, 0, MidpointRounding.AwayFromZero) + v_thanh_tien + v_ttien;
                }
                // With chk_vat unchecked the row carries no tax: vat becomes 0 and revenue is
                // charges plus surcharge only.
                if (!chk_vat.Checked)
                {
                    if (b_vat == 0)
                    {
                        v_cuoc = System.Math.Round(v_cuoc / 1.1, 0, MidpointRounding.AwayFromZero);
                        v_cuoc1 = System.Math.Round(v_cuoc1 / 1.1, 0, MidpointRounding.AwayFromZero);
                        v_tong_cuoc = v_cuoc + v_cuoc1;
                        v_thanh_tien = System.Math.Round(v_thanh_tien / 1.1, 0, MidpointRounding.AwayFromZero);
                    }

                    v_ttien = 0;
                    v_tong = v_tong_cuoc + v_thanh_tien;
                }

            // Units 350 and 351 round every amount to whole units here, and further down they keep
            // the cuoc_chinh cell as entered.
            if (bd1.ma_dvi == "350"|| bd1.ma_dvi=="351")
            {
                    v_tong_cuoc = System.Math.Round(v_tong_cuoc, MidpointRounding.AwayFromZero);
                    v_thanh_tien = System.Math.Round(v_thanh_tien, MidpointRounding.AwayFromZero);
                    vcuoc_phat = System.Math.Round(vcuoc_phat, MidpointRounding.AwayFromZero);
                    v_ttien = System.Math.Round(v_ttien, MidpointRounding.AwayFromZero);
                    v_tong = System.Math.Round(v_tong, MidpointRounding.AwayFromZero);
                    v_cuoc1 = System.Math.Round(v_cuoc1, MidpointRounding.AwayFromZero);
                }

                gr_lke.ActiveRow.Cells["tong_cuoc"].Value = v_tong_cuoc + v_thanh_tien;
                gr_lke.ActiveRow.Cells["cuoc_phat"].Value = vcuoc_phat;
                gr_lke.ActiveRow.Cells["p_phi"].Value = v_thanh_tien;
                gr_lke.ActiveRow.Cells["vat"].Value = v_ttien;
                gr_lke.ActiveRow.Cells["dthu"].Value = v_tong;
                // These rounded writes replace the raw values written just above, so the cells end
                // up holding whole numbers.
                gr_lke.ActiveRow.Cells["dthu"].Value = System.Math.Round(v_tong, MidpointRounding.AwayFromZero);
                gr_lke.ActiveRow.Cells["vat"].Value = System.Math.Round(v_ttien, MidpointRounding.AwayFromZero);
                // tong_cuoc is derived so that it plus vat equals dthu: a v_tong of 108000.4 and a
                // v_ttien of 8000.2 give 108000 − 8000 = 100000.
                gr_lke.ActiveRow.Cells["tong_cuoc"].Value =
                    System.Math.Round(v_tong, MidpointRounding.AwayFromZero) - System.Math.Round(v_ttien, MidpointRounding.AwayFromZero);
                gr_lke.ActiveRow.Cells["p_phi"].Value = System.Math.Round(v_thanh_tien, MidpointRounding.AwayFromZero);
                gr_lke.ActiveRow.Cells["cuoc_bs"].Value = System.Math.Round(v_cuoc1, MidpointRounding.AwayFromZero);
                // For other units cuoc_chinh is recomputed as tong_cuoc − p_phi − cuoc_bs, so the
                // three parts add up exactly: 100000 − 10000 − 5000 = 85000. If a cell's text is
                // not a valid int, int.Parse throws, and the catch then blanks tong_cuoc after the
                // other cells were already written.
                if (bd1.ma_dvi == "350" || bd1.ma_dvi == "351")
                {

                }
                else
                    gr_lke.ActiveRow.Cells["cuoc_chinh"].Value =
                        int.Parse(gr_lke.ActiveRow.Cells["tong_cuoc"].Value.ToString()) -
                        int.Parse(gr_lke.ActiveRow.Cells["p_phi"].Value.ToString()) -
                        int.Parse(gr_lke.ActiveRow.Cells["cuoc_bs"].Value.ToString());
                // Only USD is converted, as v_tong × b_tg rounded to whole units; every other
                // currency, VND included, copies dthu unchanged.
                if (ma_nt.Text == "USD")
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = System.Math.Round(v_tong * b_tg, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = gr_lke.ActiveRow.Cells["dthu"].Value;
                }
            }
            catch (Exception ex)
            {
                // On any failure only tong_cuoc is blanked; cells written before the failure keep
                // their new values.
                gr_lke.ActiveRow.Cells["tong_cuoc"].Value = "";
            }
        }

        /// <summary>
        /// The totals for row b_dong, a simpler version of tong_cuoc1: no unit-specific branches
        /// and no rounding of the written amounts, and cuoc_chinh is never rewritten.
        /// </summary>
        private void tong_cuoc_dong(int b_dong)
        {
            try
            {

                double v_cuoc = chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Text);
                double vcuoc_phat = chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_phat"].Text);
                double v_cuoc1 = chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_bs"].Text);
                string so_hieu = gr_lke.Rows[b_dong].Cells["so_hieu"].Text;

                double b_cod = 0;

                // A missing se.ket_qua row or cell is swallowed, leaving b_cod at 0, so the
                // COD-excluding base below then equals the full total.
                try
                {
                    int row1 = bang.Fi_TIM_ROW(se.ket_qua, "so_hieu", so_hieu);
                    b_cod = chuyen.OBJ_N(se.ket_qua.Rows[row1]["cuoc_cod"].ToString()) + chuyen.OBJ_N(se.ket_qua.Rows[row1]["cuoc_ct"].ToString());
                   
                }
                catch
                {
                }


                double v_thanh_tien = 0;
                double v_ttien = 0;

                // In this method v_cuoc_chinh means main plus supplementary charge, unlike
                // tong_cuoc1, where it is main minus cuoc_hx.
                double v_cuoc_chinh = v_cuoc + v_cuoc1;
                double v_cuoc_phat = vcuoc_phat;

                // With ppnl_dv set, the base is main plus supplementary, minus COD unless ppnl_cod
                // is also "C"; otherwise the main charge alone is used, with half-to-even
                // rounding.
                if (lenh.FQL_KTRA("ppnl_dv") == "C")
                {
                    if (lenh.FQL_KTRA("ppnl_cod") == "C")
                    {
                        v_thanh_tien = System.Math.Round(v_cuoc_chinh * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                    }
                    else v_thanh_tien = System.Math.Round((v_cuoc_chinh - b_cod) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    v_thanh_tien = System.Math.Round(v_cuoc * b_phu_phi / 100);
                }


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

                Double d_vat = b_vat / 100;
                if (ma_nt.Text == "VND")
                {
                    if (b_vat > 0)
                    {
                        if (b_vat_dv == 0)
                            v_ttien = Math.Round((v_cuoc + v_thanh_tien) * d_vat, 3, MidpointRounding.AwayFromZero)
                                + Math.Round(v_cuoc1 / (10 + d_vat * 10), 3, MidpointRounding.AwayFromZero);
                        else v_ttien = Math.Round((v_cuoc_chinh + v_thanh_tien) * d_vat, 3, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        v_ttien = Math.Round((v_cuoc_chinh + v_thanh_tien) / (10 + d_vat * 10), 3, MidpointRounding.AwayFromZero);
                    }
                }
                else
                {
                    // As in tong_cuoc1, any currency other than VND recomputes the surcharge on
                    // the full total at 3 decimals.
                    v_thanh_tien = System.Math.Round(v_cuoc_chinh * b_phu_phi / 100, 3, MidpointRounding.AwayFromZero);
                    if (b_vat > 0)
                    {
                        v_ttien = System.Math.Round((v_cuoc_chinh + v_thanh_tien) * d_vat, 4, MidpointRounding.AwayFromZero);
                    }

                    else
                    {
                        v_ttien = System.Math.Round((v_cuoc_chinh + v_thanh_tien) / (10 + d_vat * 10), 3, MidpointRounding.AwayFromZero);
                    }

                }


                double v_tong = v_cuoc_chinh + v_thanh_tien;

                if (b_vat > 0)
                {
                    if (b_vat_dv > 0)
                        v_tong += v_ttien;
                    else
                        v_tong = v_cuoc + System.Math.Round(v_cuoc1 / (10 + d_vat * 10) * 10, 0, MidpointRounding.AwayFromZero) + v_thanh_tien + v_ttien;
                }
                // Unchecked chk_vat removes the tax; when b_vat is 0 the amounts are first divided
                // by (1 + d_vat) and rounded to whole units.
                if (!chk_vat.Checked)
                {
                    if (b_vat == 0)
                    {
                        v_cuoc = System.Math.Round(v_cuoc / (1 + d_vat), 0, MidpointRounding.AwayFromZero);
                        v_cuoc1 = System.Math.Round(v_cuoc1 / (1 + d_vat), 0, MidpointRounding.AwayFromZero);
                        v_cuoc_chinh = v_cuoc + v_cuoc1;
                        v_thanh_tien = System.Math.Round(v_thanh_tien / (1 + d_vat), 0, MidpointRounding.AwayFromZero);
                    }

                    v_ttien = 0;
                    v_tong = v_cuoc_chinh + v_thanh_tien;
                }

                // Values are written unrounded, so fractional amounts from the 3- and 4-decimal
                // steps can reach the grid.
                gr_lke.Rows[b_dong].Cells["tong_cuoc"].Value = v_cuoc_chinh + v_thanh_tien;
                gr_lke.Rows[b_dong].Cells["cuoc_phat"].Value = v_cuoc_phat;
                gr_lke.Rows[b_dong].Cells["p_phi"].Value = v_thanh_tien;
                gr_lke.Rows[b_dong].Cells["vat"].Value = v_ttien;
                gr_lke.Rows[b_dong].Cells["dthu"].Value = v_tong;

                // USD revenue is converted with b_tg and rounded; any other currency copies the
                // unrounded v_tong.
                if (ma_nt.Text == "USD")
                {
                    gr_lke.Rows[b_dong].Cells["dthu_qd"].Value = System.Math.Round(v_tong * b_tg, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    gr_lke.Rows[b_dong].Cells["dthu_qd"].Value = v_tong;
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a bad b_dong index on the first read, blanks tong_cuoc
                // and leaves the other cells as they were.
                gr_lke.Rows[b_dong].Cells["tong_cuoc"].Value = "";
            }
        }

        /// <summary>
        /// Parses b_bien as a double, rounds halves away from zero and converts to int: "2.5" gives
        /// 3 and "-2.5" gives −3. Blank or non-numeric text, or a value outside the int range,
        /// gives 0.
        /// </summary>
        private int chuyen_int(string b_bien)
        {
            int kq;
            try
            {
                kq = int.Parse(System.Math.Round(double.Parse(b_bien), 0, MidpointRounding.AwayFromZero).ToString());
            }
            catch
            {
                kq = 0;
            }
            return kq;

        }

        /// <summary>
        /// Returns 0 for null, blank or unparsable text instead of throwing. double.Parse uses the
        /// current culture and accepts group separators, so a grid text of "12,345" reads as 12345
        /// where the comma is the group separator.
        /// </summary>
        private double chuyen_double(string b_bien)
        {
            double kq;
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
