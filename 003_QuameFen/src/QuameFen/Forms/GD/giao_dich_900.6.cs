/*
 * Computes charges for rows of the shipment grid gr_lke in two stages. The cuoc_bs methods price
 * the extra services listed in a row and write the customer charge to cuoc_bs and the partner
 * charge to cuoc_phat_bs. The tong_cuoc methods then read cuoc_chinh and cuoc_bs and derive fuel
 * surcharge, VAT, net, gross and converted revenue, so their result depends on cuoc_bs already
 * holding the current extra charge. Methods ending in 1 work on the active row, those ending in
 * _dong on a row index, and cuoc_bs_temp only fills the b_tem_cuoc_dv fields. Services already
 * priced in se.dv_gt are added as fixed amounts, the rest are priced by P_CUOC_DV, and the priced
 * tables are kept per so_hieu in b_dt_dv_cd.
 */
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_900 : fnhap
    {
        #region cong thuc
        #region cuoc_bs
        /// <summary>
        /// Prices the extra services of the active row. Each total has three parts: services priced
        /// by P_CUOC_DV, the COD amounts in the b_tem_cuoc_cod fields, and fixed amounts from
        /// se.dv_gt. A pricing error returns early without touching the cells. Any other exception
        /// sets cuoc_bs to 0 and leaves cuoc_phat_bs as it was.
        /// </summary>
        private void cuoc_bs1()
        {
            try
            {
                // Current session. Its ma_dvi decides below whether a pricing error is shown.
                se.se_nsd b_nsd = se.Fse_KTRA();

                // b and bs_quest collect the customer and partner charges. The _ngoai pair
                // collects the fixed amounts taken from se.dv_gt.
                double b = 0;
                double bs_quest = 0;
                double bs_dv_ngoai = 0;
                double bs_dv_ngoai_dtac = 0;
                DataTable b_tinh = new DataTable();
                // Comma-separated service codes for the row. Codes found in se.dv_gt are stripped
                // from it below so they are not priced a second time.
                string b_m_ct = gr_lke.ActiveRow.Cells["vung_sau"].Text;
                string so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                try
                {
                    if (se.dv_gt.Rows.Count > 0)
                    {
                        for (int i = 0; i < se.dv_gt.Rows.Count; i++)
                        {
                            // Each se.dv_gt row with this shipment number adds its fixed cuoc and
                            // cuoc_dtac. Its code ma is passed as a regex pattern, so every match
                            // of it in the list text is removed.
                            if (se.dv_gt.Rows[i]["so_hieu"].ToString() == so_hieu)
                            {
                                bs_dv_ngoai += chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc"].ToString());
                                b_m_ct = Regex.Replace(b_m_ct, se.dv_gt.Rows[i]["ma"].ToString(), "");
                                bs_dv_ngoai_dtac += chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc_dtac"].ToString());
                            }
                        }
                        // Removing B from A,B,C leaves A,,C, which becomes A,C. A leading comma
                        // left by removing the first code is dropped next. If the list is empty,
                        // Substring throws and the empty catch keeps the sums already added, so
                        // the row gets only fixed amounts and COD.
                        b_m_ct = Regex.Replace(b_m_ct, ",,", ",");
                        if (b_m_ct.Substring(0, 1) == ",") b_m_ct = b_m_ct.Substring(1);
                    }
                }
                catch (Exception)
                {
                }
                if (b_m_ct.Trim() != "")
                {
                    string b_mloai_gcuoc = "";
                    try
                    {
                        // If reading the selection fails, the tariff code stays empty and pricing
                        // goes on without it.
                        b_mloai_gcuoc = ma_bcuoc.SelectedValue.ToString();
                    }
                    catch
                    { 
                    }
                    try
                    {
                        if (lenh.FQL_KTRA("khai_thac") == "C"
                            && b_so_id_ctu == "0")
                        {
                            b_mloai_gcuoc = "";
                        }
                    }
                    catch { }
                    // Thousands separators are removed. When b_kluong_kg is 1 the weight is scaled
                    // by 1000, so 1.5 becomes 1500. A blank weight makes double.Parse throw into
                    // the outer catch, which sets cuoc_bs to 0.
                    string b_kg = gr_lke.ActiveRow.Cells["kluong"].Text.Replace(",", "");
                    if (b_kluong_kg == "1")
                    {
                        b_kg = (double.Parse(b_kg) * 1000).ToString();
                    }
                    string b_loai_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                    string b_tinh_nhan = gr_lke.ActiveRow.Cells["tinh"].Text;
                    int b_dv_huyen = 0;
                    if (gr_lke.ActiveRow.Cells["huyen"].Text == "1") b_dv_huyen = 1;
                    int b_nuoc = 0;
                    string b_ma_ct = b_m_ct;
                    if (ma_nt.Text != "VND") b_nuoc = 1;
                    b_loi_dv = "";
                    string b_tinh_gui = tinh_gui.Text;
                    int b_ngay = chuyen.CNG_SO(ngay_nh.Text);
                    try
                    {
                        if (b_ma_ct.Trim() != "")
                        {
                            string b_cuoc_chinh = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Replace(",", "");
                            // Calls P_CUOC_DV in mode 2 with the row's main charge. A .000 suffix
                            // in the weight text is cut, so 1500.000 is sent as 1500.
                            b_tinh = P_CUOC_DV(2, b_loai_kh, b_mloai_gcuoc, b_ma_ct, b_kg.Replace(".000", ""),
                                            b_tinh_nhan, b_dv_huyen, b_nuoc, "0",
                                            b_cuoc_chinh, b_tinh_gui, b_ngay);
                            // A single-column result carries an error text in loi instead of
                            // charges. For unit 220 the message is not shown and the method goes
                            // on with the service charge at 0, still storing that table for the
                            // shipment below.
                            if (b_tinh.Columns.Count == 1)
                            {
                                if (b_nsd.ma_dvi == "220")
                                {
                                }
                                else
                                {
                                    MessageBox.Show(b_tinh.Rows[0]["loi"].ToString());
                                    return;
                                }
                            }
                            else
                            {
                                // Service charge is the sum of cuoc and partner charge the sum of
                                // cuoc_dtac, both also kept in the b_tem_cuoc_dv fields. The table
                                // is tagged with so_hieu and a kgia of 0 so it can sit in
                                // b_dt_dv_cd beside other shipments' rows.
                                b = bang.Fn_TIM_TONG(b_tinh, "cuoc");
                                bs_quest = bang.Fn_TIM_TONG(b_tinh, "cuoc_dtac");
                                b_tem_cuoc_dv = b;
                                b_tem_cuoc_dv_dtac = bs_quest;
                                bang.P_THEM_COL(ref b_tinh, "so_hieu", so_hieu);
                                bang.P_THEM_COL(ref b_tinh, "kgia", "0");
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // b_loi_dv is set to loi, and the grid cells keep their earlier values.
                        MessageBox.Show(ex.Message);
                        b_loi_dv = "loi";
                        return;
                    }
                    try
                    {
                        // Old rows for this shipment in b_dt_dv_cd are replaced by the new table.
                        // If that fails, b_dt_dv_cd becomes a copy of this table alone, dropping
                        // other shipments' rows.
                        bang.P_BO_HANG(ref b_dt_dv_cd, "so_hieu", so_hieu);
                        bang.P_THEM_HANG(ref b_dt_dv_cd, b_tinh);
                    }
                    catch
                    {
                        b_dt_dv_cd = b_tinh.Copy();
                    }
                }
                else b = 0;
                // Called before the additions below that read b_tem_cuoc_cod and
                // b_tem_cuoc_cod_dtac.
                tinh_cuoc_cod_tem();
                if (P_HOI_PPNL_DV() == "C")
                {
                }
                // Example: priced services 15000, COD 8000 and a fixed se.dv_gt amount 5000 give
                // cuoc_bs 28000. The partner column adds the matching _dtac values the same way.
                b += b_tem_cuoc_cod + bs_dv_ngoai;
                bs_quest += b_tem_cuoc_cod_dtac + bs_dv_ngoai_dtac;
                gr_lke.ActiveRow.Cells["cuoc_bs"].Value = b;
                gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = bs_quest;
            }
            catch (Exception)
            {
                gr_lke.ActiveRow.Cells["cuoc_bs"].Value = 0;
            }
        }
        /// <summary>
        /// Runs the same code stripping and pricing as cuoc_bs1 for the active row, but only stores
        /// the sums in b_tem_cuoc_dv and b_tem_cuoc_dv_dtac. It writes no grid cell and leaves
        /// b_dt_dv_cd unchanged. Both fields are zeroed first, so an error result, a caught
        /// exception or an empty list leaves them at 0. Unlike cuoc_bs1, it shows the pricing error
        /// for every unit and sends the weight text without cutting .000.
        /// </summary>
        private void cuoc_bs_temp()
        {
            b_tem_cuoc_dv = 0;
            b_tem_cuoc_dv_dtac = 0;
            try
            {
                double bs = 0;
                double bs_quest = 0;
                double bs_dv_ngoai = 0;
                double bs_dv_ngoai_dtac = 0;
                DataTable b_tinh = new DataTable();
                string b_m_ct = gr_lke.ActiveRow.Cells["vung_sau"].Text;
                string so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                try
                {
                    if (se.dv_gt.Rows.Count > 0)
                    {
                        for (int i = 0; i < se.dv_gt.Rows.Count; i++)
                        {
                            if (se.dv_gt.Rows[i]["so_hieu"].ToString() == so_hieu)
                            {
                                bs_dv_ngoai += chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc"].ToString());
                                b_m_ct = Regex.Replace(b_m_ct, se.dv_gt.Rows[i]["ma"].ToString(), "");
                                bs_dv_ngoai_dtac += chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc_dtac"].ToString());
                            }
                        }
                        b_m_ct = Regex.Replace(b_m_ct, ",,", ",");
                        // Same clean-up as in cuoc_bs1. An empty list throws here and the
                        // exception is ignored.
                        if (b_m_ct.Substring(0, 1) == ",") b_m_ct = b_m_ct.Substring(1);
                    }
                }
                catch (Exception)
                {
                }
                if (b_m_ct.Trim() != "")
                {
                    string b_mloai_gcuoc = "";
                    try
                    {
                        b_mloai_gcuoc = ma_bcuoc.SelectedValue.ToString();
                    }
                    catch
                    { }
                    try
                    {
                        if (lenh.FQL_KTRA("khai_thac") == "C"
                            && b_so_id_ctu == "0")
                        {
                            b_mloai_gcuoc = "";
                        }
                    }
                    catch { }
                    string b_kg = gr_lke.ActiveRow.Cells["kluong"].Text.Replace(",", "");
                    if (b_kluong_kg == "1")
                    {
                        // A blank weight makes double.Parse throw into the outer catch, which
                        // leaves both fields at 0.
                        b_kg = (double.Parse(b_kg) * 1000).ToString();
                    }
                    string b_loai_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                    string b_tinh_nhan = gr_lke.ActiveRow.Cells["tinh"].Text;
                    string b_cuoc_chinh = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Replace(",", "");
                    int b_dv_huyen = 0;
                    if (gr_lke.ActiveRow.Cells["huyen"].Text == "1") b_dv_huyen = 1;
                    int b_nuoc = 0;
                    string b_ma_ct = b_m_ct;
                    if (ma_nt.Text != "VND") b_nuoc = 1;
                    b_loi_dv = "";
                    string b_tinh_gui = tinh_gui.Text;
                    int b_ngay = chuyen.CNG_SO(ngay_nh.Text);
                    try
                    {
                        if (b_ma_ct.Trim() != "")
                        {
                            b_tinh = P_CUOC_DV(2, b_loai_kh, b_mloai_gcuoc,
                                b_ma_ct, b_kg, b_tinh_nhan, b_dv_huyen, b_nuoc, "0",
                                b_cuoc_chinh, b_tinh_gui, b_ngay);
                            // An error result is shown and ends the method with both fields still
                            // 0.
                            if (b_tinh.Columns.Count == 1)
                            {
                                MessageBox.Show( b_tinh.Rows[0]["loi"].ToString());
                                return;
                            }
                            bs = bang.Fn_TIM_TONG(b_tinh, "cuoc");
                            bs_quest = bang.Fn_TIM_TONG(b_tinh, "cuoc_dtac");
                            b_tem_cuoc_dv = bs;
                            b_tem_cuoc_dv_dtac = bs_quest;
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                        b_loi_dv = "loi";
                        return;
                    }
                }
                else bs = 0;

            }
            catch (Exception)
            {
                b_tem_cuoc_dv = 0;
                b_tem_cuoc_dv_dtac = 0;
            }
        }
        /// <summary>
        /// Recomputes cuoc_bs and cuoc_phat_bs for the row at index b_dong, taking COD charges from
        /// se.ket_qua instead of the b_tem_cuoc_cod fields. It skips the khai_thac check and the
        /// kilogram scaling, and prices with a main charge of 0. Otherwise the stripping, pricing
        /// and storage in b_dt_dv_cd follow cuoc_bs1, except that every pricing error is shown.
        /// </summary>
        private void cuoc_bs_dong(int b_dong)
        {
            try
            {
                double b = 0;
                double bs_quest = 0;
                double b_cod = 0;
                double b_quest_cod = 0;
                double b_dv_ngoai = 0;
                double b_dv_ngoai_dtac = 0;
                DataTable b_tinh = new DataTable();
                string b_m_ct = gr_lke.Rows[b_dong].Cells["vung_sau"].Text;
                string so_hieu = gr_lke.Rows[b_dong].Cells["so_hieu"].Text;
                // With a COD code, the shipment's se.ket_qua row supplies cuoc_cod plus cuoc_ct,
                // and their _dtac pair for the partner. COD is then cut from the list so P_CUOC_DV
                // does not price it: BP,COD,GT becomes BP,,GT and then BP,GT.
                if (b_m_ct.Contains("COD"))
                {
                    // Any exception from this lookup reaches the outer catch, which sets cuoc_bs
                    // to 0.
                    int n = bang.Fi_TIM_ROW(se.ket_qua, "so_hieu", so_hieu);
                    b_cod = chuyen.OBJ_N(se.ket_qua.Rows[n]["cuoc_cod"]) + chuyen.OBJ_N(se.ket_qua.Rows[n]["cuoc_ct"]);
                    b_quest_cod = chuyen.OBJ_N(se.ket_qua.Rows[n]["cuoc_cod_dtac"]) + chuyen.OBJ_N(se.ket_qua.Rows[n]["cuoc_ct_dtac"]);
                    b_m_ct = b_m_ct.Replace("COD", "");
                    b_m_ct = b_m_ct.Replace(",,", ",");
                }
                try
                {
                    if (se.dv_gt.Rows.Count > 0)
                    {
                        for (int i = 0; i < se.dv_gt.Rows.Count; i++)
                        {
                            if (se.dv_gt.Rows[i]["so_hieu"].ToString() == so_hieu)
                            {
                                b_dv_ngoai += chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc"].ToString());
                                b_m_ct = Regex.Replace(b_m_ct, se.dv_gt.Rows[i]["ma"].ToString(), "");
                                b_dv_ngoai_dtac += chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc_dtac"].ToString());
                            }
                        }
                        b_m_ct = Regex.Replace(b_m_ct, ",,", ",");
                        if (b_m_ct.Substring(0, 1) == ",") b_m_ct = b_m_ct.Substring(1);
                    }
                }
                catch (Exception)
                {
                }
                if (b_m_ct.Trim() != "")
                {
                    string b_mloai_gcuoc = "";
                    try
                    {
                        b_mloai_gcuoc = ma_bcuoc.SelectedValue.ToString();
                    }
                    catch
                    { }
                    string b_kg = gr_lke.Rows[b_dong].Cells["kluong"].Text.Replace(",", "");
                    string b_loai_kh = gr_lke.Rows[b_dong].Cells["ma_kh"].Text;
                    string b_tinh_nhan = gr_lke.Rows[b_dong].Cells["tinh"].Text;
                    int b_dv_huyen = 0;
                    if (gr_lke.Rows[b_dong].Cells["huyen"].Text == "1") b_dv_huyen = 1;
                    int b_nuoc = 0;
                    string b_ma_ct = b_m_ct;
                    if (ma_nt.Text != "VND") b_nuoc = 1;
                    b_loi_dv = "";
                    string b_tinh_gui = tinh_gui.Text;
                    int b_ngay = chuyen.CNG_SO(ngay_nh.Text);
                    try
                    {
                        if (b_ma_ct.Trim() != "")
                        {
                            // Weight goes as shown in the grid, and the main charge goes as 0.
                            b_tinh = P_CUOC_DV(2, b_loai_kh, b_mloai_gcuoc, b_ma_ct, b_kg,
                                            b_tinh_nhan, b_dv_huyen, b_nuoc, "0",
                                            "0", b_tinh_gui, b_ngay);
                            if (b_tinh.Columns.Count == 1)
                            {
                                MessageBox.Show( b_tinh.Rows[0]["loi"].ToString());
                                return;
                            }
                            b = bang.Fn_TIM_TONG(b_tinh, "cuoc");
                            bs_quest = bang.Fn_TIM_TONG(b_tinh, "cuoc_dtac");
                            bang.P_THEM_COL(ref b_tinh, "so_hieu", so_hieu);
                            bang.P_THEM_COL(ref b_tinh, "kgia", "0");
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
                        bang.P_BO_HANG(ref b_dt_dv_cd,"so_hieu", so_hieu);
                        bang.P_THEM_HANG(ref b_dt_dv_cd, b_tinh);
                     
                    }
                    catch
                    {
                        b_dt_dv_cd = b_tinh.Copy();
                    }
                    
                }
                else b = 0;

                // Result is priced services plus COD from se.ket_qua plus fixed se.dv_gt amounts,
                // with the _dtac values summed the same way for the partner.
                b += b_cod + b_dv_ngoai;
                bs_quest += b_quest_cod + b_dv_ngoai_dtac;
                gr_lke.Rows[b_dong].Cells["cuoc_bs"].Value = b;
                gr_lke.Rows[b_dong].Cells["cuoc_phat_bs"].Value = bs_quest;
            }
            catch (Exception)
            {
                gr_lke.Rows[b_dong].Cells["cuoc_bs"].Value = 0;
            }
        }
        #endregion
        #region tong_cuoc
        /// <summary>
        /// Turns the active row's cuoc_chinh and cuoc_bs into p_phi, vat, net tong_cuoc, gross dthu
        /// and converted dthu_qd. It then rewrites cuoc_chinh so the whole-number parts add up to
        /// the net. The surcharge base depends on settings read through lenh.FQL_KTRA, the VAT rate
        /// on the receipt date, and the rounding on the currency in ma_nt.
        /// </summary>
        private void tong_cuoc1()
        {
            try
            {
                // Session unit ma_dvi selects the VAT rule for units 545 to 547 below.
                se.se_nsd b_nsd = se.Fse_KTRA();
                double cuoc_goc = 0;
                cuoc_goc = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.ToString());

                double cuoc_hx = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_hx"].Text);
                // Main charge less cuoc_hx. It is the surcharge base only for district rows (huyen
                // 1) when neither the service rule nor ppnl_hx applies.
                double b_cuoc_goc = cuoc_goc - cuoc_hx;
                double cuoc_phat = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_phat"].Text);
                double cuoc_bs = 0;
                cuoc_bs = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_bs"].Text.ToString());
                string so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                string huyen = gr_lke.ActiveRow.Cells["huyen"].Text;

                double p_phi = 0, vat = 0, tong = 0, b_cp = 0;
                // COD part, taken out of the surcharge base when ppnl_cod is not C.
                double b_cuoc_cd = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_cod"].Text) + chuyen_double(gr_lke.ActiveRow.Cells["cuoc_ct"].Text);

                // tong is the amount before surcharge and tax. cuoc_phat is written back unchanged
                // and is not added to any total.
                tong = cuoc_goc + cuoc_bs;
                b_cp = cuoc_phat;

                double thue = 0;

                // Surcharge is b_phu_phi percent of a base. Under the service rule the base is
                // tong, less the COD part unless ppnl_cod is C. For example, cuoc_goc 100000,
                // cuoc_bs 20000, COD 5000 and b_phu_phi 15 give (120000 - 5000) * 15 / 100 =
                // 17250.
                if (lenh.FQL_KTRA("ppnl_dv") == "C" || P_HOI_PPNL_DV() == "C")
                {
                    if (lenh.FQL_KTRA("ppnl_cod") == "C")
                    {
                        p_phi = System.Math.Round(tong * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                    }
                    else p_phi = System.Math.Round((tong - b_cuoc_cd) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    if (lenh.FQL_KTRA("ppnl_hx") == "C")
                    {
                        p_phi = System.Math.Round(cuoc_goc * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        // These two Math.Round calls use the default midpoint rule, which rounds
                        // .5 to the even neighbour, so 1234.5 becomes 1234.
                        if (huyen == "1")
                        {
                            p_phi = System.Math.Round(b_cuoc_goc * b_phu_phi / 100);
                        }
                        else p_phi = System.Math.Round(cuoc_goc * b_phu_phi / 100);
                    }
                }
                // Below 20230700 both b_vat and b_vat_dv become 10, otherwise 8, so the two rates
                // are always equal after this step.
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
                thue = b_vat / 100;

                // For VND, VAT is (tong + p_phi) * thue rounded to 3 decimals whenever both rates
                // are positive.
                if (ma_nt.Text == "VND")
                {
                    if (b_vat > 0)
                    {
                        if (b_vat_dv == 0)
                            vat = System.Math.Round((cuoc_goc + p_phi) * thue, 3, MidpointRounding.AwayFromZero) + System.Math.Round(cuoc_bs / (10 + thue * 10), 3, MidpointRounding.AwayFromZero);
                        else vat = System.Math.Round((tong + p_phi) * thue, 3, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        vat = System.Math.Round((tong + p_phi) / (10 + thue * 10), 3, MidpointRounding.AwayFromZero);
                    }
                }
                else
                {
                    // For any other currency, the surcharge is recomputed as b_phu_phi percent of
                    // tong to 3 decimals, replacing the settings-based value, and VAT is kept to 4
                    // decimals.
                    p_phi = System.Math.Round(tong * b_phu_phi / 100, 3, MidpointRounding.AwayFromZero);
                    if (b_vat > 0)
                    {
                        vat = System.Math.Round((tong + p_phi) * thue, 4, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        vat = System.Math.Round((tong + p_phi) / (10 + thue * 10), 3, MidpointRounding.AwayFromZero);
                    }
                }
                // With both rates positive, the gross is tong + p_phi + vat.
                double tong_cuoc = tong + p_phi;
                if (b_vat > 0)
                {
                    if (b_vat_dv > 0)
                        tong_cuoc += vat;
                    else tong_cuoc = cuoc_goc + System.Math.Round(cuoc_bs / (10 + thue) * 10, 0, MidpointRounding.AwayFromZero) + p_phi + vat;
                }
                // With chk_vat unchecked, VAT is dropped and the gross is tong + p_phi.
                if (chk_vat.Checked == false)
                {
                    if (b_vat == 0)
                    {
                        cuoc_goc = System.Math.Round((cuoc_goc / 1.1), 0, MidpointRounding.AwayFromZero);
                        cuoc_bs = System.Math.Round(cuoc_bs/1.1, 0, MidpointRounding.AwayFromZero);
                        tong = cuoc_goc + cuoc_bs;
                        p_phi = System.Math.Round(p_phi / 1.1, 0, MidpointRounding.AwayFromZero);
                    }
                    vat = 0;
                    tong_cuoc = tong + p_phi;
                }
                // Default rounding sends a gross ending in .5 to the even whole number.
                tong_cuoc = System.Math.Round(tong_cuoc, 0);
                // For units 545, 546 and 547, vat becomes the gross minus tong, so it also absorbs
                // p_phi and the rounding. With tong 120000 and gross 148230, vat is 28230.
                if (b_nsd.ma_dvi == "545" || b_nsd.ma_dvi == "546" || b_nsd.ma_dvi == "547")
                {
                    vat = tong_cuoc - tong;
                }
                // These writes are provisional. The block below overwrites dthu, vat, tong_cuoc
                // and p_phi with whole numbers.
                gr_lke.ActiveRow.Cells["tong_cuoc"].Value = tong + p_phi;
                gr_lke.ActiveRow.Cells["cuoc_phat"].Value = b_cp;
                gr_lke.ActiveRow.Cells["p_phi"].Value = p_phi;
                gr_lke.ActiveRow.Cells["vat"].Value = vat;
                gr_lke.ActiveRow.Cells["dthu"].Value = tong_cuoc;
                #region lam tron
                gr_lke.ActiveRow.Cells["dthu"].Value = System.Math.Round(tong_cuoc, MidpointRounding.AwayFromZero);
                gr_lke.ActiveRow.Cells["vat"].Value = System.Math.Round(vat, MidpointRounding.AwayFromZero);
                // Net is gross minus rounded VAT, so net plus VAT equals dthu exactly. tong
                // 120000, p_phi 17250 and vat 10980 give dthu 148230 and net 137250.
                gr_lke.ActiveRow.Cells["tong_cuoc"].Value = System.Math.Round(tong_cuoc, MidpointRounding.AwayFromZero) - System.Math.Round(vat, MidpointRounding.AwayFromZero);
                gr_lke.ActiveRow.Cells["p_phi"].Value = System.Math.Round(p_phi, MidpointRounding.AwayFromZero);
                gr_lke.ActiveRow.Cells["cuoc_bs"].Value = System.Math.Round(cuoc_bs, MidpointRounding.AwayFromZero);

                #endregion
                // cuoc_chinh is rebuilt from the cell texts as net - p_phi - cuoc_bs, here 137250
                // - 17250 - 20000 = 100000. For units 545 to 547 with a whole tong, the net equals
                // tong, so cuoc_chinh becomes cuoc_goc minus p_phi.
                gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = System.Int32.Parse(gr_lke.ActiveRow.Cells["tong_cuoc"].Value.ToString())
                                                            - System.Int32.Parse(gr_lke.ActiveRow.Cells["p_phi"].Value.ToString())
                                                            - System.Int32.Parse(gr_lke.ActiveRow.Cells["cuoc_bs"].Value.ToString());
                // USD gross is multiplied by b_tg and rounded to whole units, so 25 at 23500 gives
                // 587500. Every other currency copies dthu.
                if (ma_nt.Text == "USD")
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = System.Math.Round(tong_cuoc * b_tg,0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = gr_lke.ActiveRow.Cells["dthu"].Value;
                }
            }
            catch (Exception)
            {
                // Only tong_cuoc is blanked. Cells already written before the failure keep their
                // new values.
                gr_lke.ActiveRow.Cells["tong_cuoc"].Value = "";
            }
        }
        /// <summary>
        /// Same charge chain as tong_cuoc1 for the row at index b_dong, with fewer rules. The COD
        /// part comes from se.ket_qua, the service rule follows only the ppnl_dv setting, and the
        /// fallback base is always the full main charge. There is no unit-specific VAT, no
        /// whole-number clean-up and no rewriting of cuoc_chinh, so dthu, vat and a non-USD dthu_qd
        /// are written as computed and may hold decimals.
        /// </summary>
        private void tong_cuoc_dong(int b_dong)
        {
            try
            {
                double cuoc_goc = chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Text);
                double cuoc_phat = chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_phat"].Text);
                double cuoc_bs = chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_bs"].Text);
                string so_hieu = gr_lke.Rows[b_dong].Cells["so_hieu"].Text;
                double cuoc_cod = 0;
                double p_phi_cod = 0;
                // If the shipment is missing from se.ket_qua or a value fails to convert, the COD
                // part stays 0 and the whole of tong is the surcharge base.
                try
                {
                    int n = bang.Fi_TIM_ROW(se.ket_qua, "so_hieu", so_hieu);
                    p_phi_cod = chuyen.OBJ_N(se.ket_qua.Rows[n]["cuoc_cod"].ToString()) + chuyen.OBJ_N(se.ket_qua.Rows[n]["cuoc_ct"].ToString());
                }
                catch { }

                double tong = cuoc_goc + cuoc_bs;
                double cp = cuoc_phat;
                double p_phi = 0, vat = 0, tong_cuoc = 0;
                if (lenh.FQL_KTRA("ppnl_dv") == "C")
                {
                    if (lenh.FQL_KTRA("ppnl_cod") == "C")
                    {
                        p_phi = System.Math.Round(tong * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                    }
                    else p_phi = System.Math.Round((tong - p_phi_cod) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    // Fallback base is cuoc_goc with default to-even rounding. cuoc_hx and the
                    // ppnl_hx rule play no part here.
                    p_phi = System.Math.Round(cuoc_goc * b_phu_phi / 100);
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
                double thue = b_vat / 100;
                if (ma_nt.Text == "VND")
                {
                    if (b_vat > 0)
                    {
                        if (b_vat_dv == 0)
                            vat = System.Math.Round((cuoc_goc + p_phi) * thue, 3, MidpointRounding.AwayFromZero) + System.Math.Round(cuoc_bs / (10 + thue * 10), 3, MidpointRounding.AwayFromZero);
                        else vat = System.Math.Round((tong + p_phi) * thue, 3, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        vat = System.Math.Round((tong + p_phi) / (10 + thue * 10), 3, MidpointRounding.AwayFromZero);
                    }
                }
                else
                {
                    // Non-VND currencies again replace the surcharge with b_phu_phi percent of
                    // tong.
                    p_phi = System.Math.Round(tong * b_phu_phi / 100, 3, MidpointRounding.AwayFromZero);
                    if (b_vat > 0)
                    {
                        vat = System.Math.Round((tong + p_phi) * thue, 4, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        vat = System.Math.Round((tong + p_phi) / (10 + thue * 10), 3, MidpointRounding.AwayFromZero);
                    }
                }
                tong_cuoc = tong + p_phi;
                if (b_vat > 0)
                {
                    if (b_vat_dv > 0)
                        tong_cuoc += vat;
                    else tong_cuoc = cuoc_goc + System.Math.Round((cuoc_bs / (10 + thue * 10) * 10), 0, MidpointRounding.AwayFromZero) + p_phi + vat;
                }
                // Unchecked chk_vat drops VAT, so dthu is tong + p_phi.
                if (chk_vat.Checked == false)
                {
                    if (b_vat == 0)
                    {
                        cuoc_goc = System.Math.Round((cuoc_goc / (1 + thue)), 0, MidpointRounding.AwayFromZero);
                        cuoc_bs = System.Math.Round((cuoc_bs / (1 + thue)), 0, MidpointRounding.AwayFromZero);
                        tong = cuoc_goc + cuoc_bs;
                        p_phi = System.Math.Round((p_phi / (1 + thue)), 0, MidpointRounding.AwayFromZero);
                    }
                    vat = 0;
                    tong_cuoc = tong + p_phi;
                }
                gr_lke.Rows[b_dong].Cells["tong_cuoc"].Value = tong + p_phi;
                gr_lke.Rows[b_dong].Cells["cuoc_phat"].Value = cp;
                gr_lke.Rows[b_dong].Cells["p_phi"].Value = p_phi;
                gr_lke.Rows[b_dong].Cells["vat"].Value = vat;
                gr_lke.Rows[b_dong].Cells["dthu"].Value = tong_cuoc;
                // USD gross is converted with b_tg and rounded. Other currencies copy the
                // unrounded gross.
                if (ma_nt.Text == "USD")
                {
                    gr_lke.Rows[b_dong].Cells["dthu_qd"].Value = System.Math.Round(tong_cuoc * b_tg, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    gr_lke.Rows[b_dong].Cells["dthu_qd"].Value = tong_cuoc;
                }
            }
            catch (Exception)
            {
                // Only tong_cuoc is blanked on failure.
                gr_lke.Rows[b_dong].Cells["tong_cuoc"].Value = "";
            }
        }
        #endregion
        #endregion
        /// <summary>
        /// Rounds a numeric text to a whole number with halves away from zero, so 2.5 gives 3 and
        /// -2.5 gives -3. Text that does not parse as a double, or a result outside the int range,
        /// yields 0.
        /// </summary>
        private int chuyen_int(string b_bien)
        {
            int result;
            try
            {
                result = int.Parse(System.Math.Round(double.Parse(b_bien), 0, MidpointRounding.AwayFromZero).ToString());
            }
            catch (Exception)
            {
                result = 0;
            }
            return result;
        }
        /// <summary>
        /// Parses text with the current culture's double rules. Empty, null or non-numeric text
        /// yields 0, so blank grid cells count as zero charges.
        /// </summary>
        private double chuyen_double(string b_bien)
        {
            double result;
            try
            {
                result = double.Parse(b_bien);
            }
            catch (Exception)
            {
                result = 0;
            }
            return result;
        }



    }
}
