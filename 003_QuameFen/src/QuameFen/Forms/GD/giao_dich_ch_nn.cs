/*
 * Computes the charges for each shipment row of the grid gr_lke and checks the rows before they
 * are saved. cuoc_bs_dong fills a row's extra-service amounts (cuoc_bs and cuoc_phat_bs) from
 * three sources: the COD figures in se.ket_qua, the matching service rows in se.dv_gt, and a
 * server charge lookup; it also keeps the form-level table b_dt_dv_cd in step. tong_cuoc1 (active
 * row) and tong_cuoc_dong (row by index) read cuoc_chinh and cuoc_bs back from the grid and derive
 * fuel surcharge, VAT, revenue and converted revenue, so a row's totals only include extra
 * services after cuoc_bs_dong has run for it. tong_cuoc1 also sets the shared VAT rates b_vat and
 * b_vat_dv, which tong_cuoc_dong only reads. ktra_th_bp walks a table of the rows, checks codes
 * and amounts, and returns 1 to allow saving or 0 after showing the first error.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Cthuvien;
using System.Text.RegularExpressions;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich : fnhap
    {
        /// <summary>
        /// Works out the extra-service charge for grid row b_dong and writes it to cuoc_bs, with
        /// the partner share going to cuoc_phat_bs. The row's vung_sau text is a comma-separated
        /// list of service codes. COD and the codes found in se.dv_gt for the same so_hieu are
        /// priced from local tables and stripped out of that list; any codes still left are priced
        /// by P_CUOC_DV.
        /// </summary>
        private void cuoc_bs_dong(int b_dong)
        {
            try
            {
                double b_cuocbs = 0;
                double b_cuoc_phat_dv = 0;
                double b_cuoc_vung = 0;
                double b_cuoc_phat_vung = 0;
                double b_cuoc_dv_gt = 0;
                double b_cuoc_phat_dv_gt = 0;

                DataTable b_kq = new DataTable();

                // ma_lke is trimmed down step by step, so after the next two blocks it holds only
                // the codes that still need a server price.
                string ma_lke = gr_lke.Rows[b_dong].Cells["vung_sau"].Text;
                string b_so_hieu = gr_lke.Rows[b_dong].Cells["so_hieu"].Text;
                // When the list holds COD, the row's COD and collection charges are taken from
                // se.ket_qua. If no row there has this so_hieu, the negative index makes the
                // indexing throw, and the outer catch sets cuoc_bs to 0.
                if (ma_lke.Contains("COD")) // đơn có cod hoặc cần thanh toán
                {
                    int dr;
                    dr = bang.Fi_TIM_ROW(se.ket_qua, "so_hieu", b_so_hieu);
                    b_cuoc_vung = chuyen.OBJ_N(se.ket_qua.Rows[dr]["cuoc_cod"]) + chuyen.OBJ_N(se.ket_qua.Rows[dr]["cuoc_ct"]);
                    b_cuoc_phat_vung = chuyen.OBJ_N(se.ket_qua.Rows[dr]["cuoc_cod_dtac"]) + chuyen.OBJ_N(se.ket_qua.Rows[dr]["cuoc_ct_dtac"]);
                    // Removing "COD" from the middle leaves a double comma, which the next line
                    // collapses. For example, "BP,COD,AR" becomes "BP,,AR" and then "BP,AR".
                    ma_lke = ma_lke.Replace("COD", "");
                    ma_lke = ma_lke.Replace(",,", ",");
                }
                try
                {
                    if (se.dv_gt.Rows.Count > 0)
                    {
                        // Every se.dv_gt row with this so_hieu adds its charge and partner share,
                        // and its code is removed from the list. The code is passed to
                        // Regex.Replace as a pattern, so it is matched as a regular expression
                        // rather than as plain text.
                        for (int j = 0; j < se.dv_gt.Rows.Count; j++)
                        {
                            if (se.dv_gt.Rows[j]["so_hieu"].ToString() == b_so_hieu)
                            {
                                b_cuoc_dv_gt += chuyen.OBJ_N(se.dv_gt.Rows[j]["cuoc"].ToString());
                                ma_lke = Regex.Replace(ma_lke, se.dv_gt.Rows[j]["ma"].ToString(), "");
                                b_cuoc_phat_dv_gt += chuyen.OBJ_N(se.dv_gt.Rows[j]["cuoc_dtac"].ToString());
                            }
                        }
                        // Cleans up the commas left behind by the removals. If the list has become
                        // empty, Substring throws; the empty catch then leaves ma_lke empty, so
                        // the server lookup below is skipped.
                        ma_lke = Regex.Replace(ma_lke, ",,", ",");
                        if (ma_lke.Substring(0, 1) == ",") ma_lke = ma_lke.Substring(1);
                    }
                }
                catch (Exception)
                {
                }

                if (ma_lke.Trim() != "")
                {
                    string so_hieu_cuoc_chinh = "";
                    // If no price table is selected, reading SelectedValue throws and the main
                    // price-table code stays empty.
                    try
                    {
                        so_hieu_cuoc_chinh = ma_bcuoc.SelectedValue.ToString();
                    }
                    catch
                    {
                    }
                    // Thousands separators are stripped so the weight reaches P_CUOC_DV as a plain
                    // number string.
                    string b_kluong = gr_lke.Rows[b_dong].Cells["kluong"].Text.Replace(",", "");
                    string b_ma_kh = gr_lke.Rows[b_dong].Cells["ma_kh"].Text;
                    string b_tinh = gr_lke.Rows[b_dong].Cells["tinh"].Text;
                    int b_huyen = 0;
                    if (gr_lke.Rows[b_dong].Cells["huyen"].Text == "1") b_huyen = 1;
                    int b_ex = 0;
                    string b_ma;
                    b_ma = ma_lke;
                    // Any currency other than VND sets b_ex to 1 for the charge lookup.
                    if (ma_nt.Text != "VND") b_ex = 1;
                    // b_loi_dv is cleared here and set to "loi" only if the lookup throws, so
                    // other code can tell whether the last pricing attempt failed.
                    b_loi_dv = "";
                    string b_noi_gui = tinh_gui.Text;
                    int b_ngay = chuyen.CNG_SO(ngay_nh.Text);
                    try
                    {
                        if (b_ma.Trim() != "")
                        {
                            b_kq = P_CUOC_DV(2, b_ma_kh, so_hieu_cuoc_chinh, b_ma, b_kluong, b_tinh, b_huyen, b_ex, "0", "0", b_noi_gui, b_ngay);

                            // A single-column result is the error form of P_CUOC_DV, carrying a
                            // loi message. Returning here leaves the row's cuoc_bs and
                            // cuoc_phat_bs unchanged.
                            if (b_kq.Columns.Count == 1)
                            {
                                MessageBox.Show(b_kq.Rows[0]["loi"].ToString());
                                return;
                            }

                            // The charge and partner share are summed over every service row
                            // returned. The result is then tagged with so_hieu and a zero kgia so
                            // it can be stored in b_dt_dv_cd.
                            b_cuocbs = bang.Fn_TIM_TONG(b_kq, "cuoc");
                            b_cuoc_phat_dv = bang.Fn_TIM_TONG(b_kq, "cuoc_dtac");
                            bang.P_THEM_COL(ref b_kq, "so_hieu", b_so_hieu);
                            bang.P_THEM_COL(ref b_kq, "kgia", "0");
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
                        // Old service rows for this shipment are removed before the new ones are
                        // appended, so pricing the same row again does not duplicate them. If
                        // either step throws (for example when b_dt_dv_cd has not been created
                        // yet), the table is replaced by a copy of this result.
                        bang.P_BO_HANG(ref b_dt_dv_cd, "so_hieu", b_so_hieu);
                        bang.P_THEM_HANG(ref b_dt_dv_cd, b_kq);
                    }
                    catch
                    {
                        b_dt_dv_cd = b_kq.Copy();
                    }
                }
                else b_cuocbs = 0;
                // The total extra charge is server-priced services plus COD/collection plus the
                // se.dv_gt services. For example, 5000 + (10000 + 2000) = 17000.
                b_cuocbs = b_cuocbs + (b_cuoc_vung + b_cuoc_dv_gt);
                // The partner share is built the same way from the three partner amounts and
                // reuses b_cuoc_phat_vung as its holder.
                b_cuoc_phat_vung = b_cuoc_phat_dv + (b_cuoc_phat_vung + b_cuoc_phat_dv_gt);

                gr_lke.Rows[b_dong].Cells["cuoc_bs"].Value = b_cuocbs;
                gr_lke.Rows[b_dong].Cells["cuoc_phat_bs"].Value = b_cuoc_phat_vung;
            }
            catch (Exception)
            {
                gr_lke.Rows[b_dong].Cells["cuoc_bs"].Value = 0;
            }

        }
        /// <summary>
        /// Recomputes fuel surcharge, VAT, total revenue and converted revenue for the grid's
        /// active row from its cuoc_chinh, cuoc_bs, cuoc_hx and COD cells. It also sets the shared
        /// fields b_vat and b_vat_dv from the entry date, and tong_cuoc_dong later reads them. Any
        /// exception sets tong_cuoc to 0 and leaves the other cells as they were.
        /// </summary>
        private void tong_cuoc1()
        {
            try
            {
                se.se_nsd b_td = se.Fse_KTRA();

                double cuoc = 0, b_vat1 = 0, p_phi = 0, tien_tra_hx;
                double p_bien = 0;
                string stthang, b_ma_kh, b_huyen;
                string b_so_hieu;
                double b_cuoc_cod;
                cuoc = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_chinh"].Text);

                // cuocth_hx is the main charge minus the cuoc_hx amount. It is used as the
                // surcharge base for rows whose huyen flag is "1".
                tien_tra_hx = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_hx"].Text);
                double cuocth_hx = cuoc - tien_tra_hx;

                p_bien = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_phat"].Text);

                double b_cuocbs = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_bs"].Text);

                stthang = gr_lke.ActiveRow.Cells["so_hieu"].Text;

                b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;

                b_huyen = gr_lke.ActiveRow.Cells["huyen"].Text;

                double b_cuoc_tam = 0;
                double b_cuoc_phat = 0;
                b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;

                // COD plus collection charge, read from the row itself. Some branches subtract it
                // from the surcharge base.
                b_cuoc_cod = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_cod"].Text) + chuyen_double(gr_lke.ActiveRow.Cells["cuoc_ct"].Text);

                // The main charge plus extras is the base for most surcharge and VAT formulas
                // below.
                b_cuoc_tam = cuoc + b_cuocbs;

                b_cuoc_phat = p_bien;

                string b_ma_bc;

                b_ma_bc = P_HOI_BCUOC(b_ma_kh);
                // The fuel-surcharge percentage b_phu_phi is loaded only while it is still 0, so a
                // loaded value is reused across rows.
                if (b_phu_phi == 0) P_HOI_PPNL();
                double b_thue, b_tong;
                // The surcharge base depends on the ppnl_dv setting, the user's unit code and the
                // customer's price table. Some branches use only the main charge, some use main
                // plus extras, and some use main plus extras minus COD. For example, with main
                // 100000, extras 20000, COD 10000, a rate of 15 and ppnl_cod not "C", the result
                // is (120000 - 10000) * 15 / 100 = 16500.
                if (lenh.FQL_KTRA("ppnl_dv") == "C")
                {
                    if (b_td.ma_dvi == "710")
                    {
                        p_phi = Math.Round(cuoc * b_phu_phi / 100);
                    }
                    else
                        if (b_td.ma_dvi == "330")
                    {

                        // For this unit, a zero from the ppnl_dv lookup for the price table keeps
                        // the base at the main charge only; any other value widens it to main plus
                        // extras.
                        double ppnl_tru = lenh.FQL_HOI("ppnl_dv", "0", b_ma_bc, "0", "0");
                        if (ppnl_tru == 0)
                        {
                            p_phi = Math.Round(cuoc * b_phu_phi / 100);
                        }
                        else
                        {
                            p_phi = Math.Round(b_cuoc_tam * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                        }
                    }
                    else
                        if (lenh.FQL_KTRA("ppnl_cod") == "C")
                    { p_phi = Math.Round(b_cuoc_tam * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero); }
                    else p_phi = Math.Round((b_cuoc_tam - b_cuoc_cod) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);

                }
                else
                    if (b_td.ma_dvi == "210" & ((P_HOI_BCUOC(b_ma_kh) == "SSD0017") || (P_HOI_BCUOC(b_ma_kh) == "SD2000") || (P_HOI_BCUOC(b_ma_kh) == "SD2005") || (P_HOI_BCUOC(b_ma_kh) == "SD2010")
                    || (P_HOI_BCUOC(b_ma_kh) == "SD2015") || (P_HOI_BCUOC(b_ma_kh) == "SD2020") || (P_HOI_BCUOC(b_ma_kh) == "SD2025") || (P_HOI_BCUOC(b_ma_kh) == "SD0017")
                    || (P_HOI_BCUOC(b_ma_kh) == "SD0517") || (P_HOI_BCUOC(b_ma_kh) == "SD1017") || (P_HOI_BCUOC(b_ma_kh) == "SD1517") || (P_HOI_BCUOC(b_ma_kh) == "SD3019ACB") || (P_HOI_BCUOC(b_ma_kh) == "SATRAFOOD")
                        || (P_HOI_BCUOC(b_ma_kh) == "SD3019.")))
                {

                    if (lenh.FQL_KTRA("ppnl_cod") == "C")
                    { p_phi = Math.Round(b_cuoc_tam * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero); }
                    else p_phi = Math.Round((b_cuoc_tam - b_cuoc_cod) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);

                }
                else
                    if (b_td.ma_dvi == "400" & (P_HOI_BCUOC(b_ma_kh) == "C1HT"))
                {
                    if (lenh.FQL_KTRA("ppnl_cod") == "C")
                    { p_phi = Math.Round(b_cuoc_tam * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero); }
                    else p_phi = Math.Round((b_cuoc_tam - b_cuoc_cod) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);

                }
                else
                {

                    // Default case, rounded to three decimals: if the ppnl_hx setting is not "C"
                    // and the row's huyen flag is "1", the surcharge is taken on the main charge
                    // net of cuoc_hx; otherwise it is taken on the main charge.
                    if (lenh.FQL_KTRA("ppnl_hx") == "C")
                    {
                        p_phi = Math.Round(cuoc * b_phu_phi / 100, 3);
                    }
                    else
                    {
                        if (b_huyen == "1")
                        {
                            p_phi = Math.Round(cuocth_hx * b_phu_phi / 100, 3);
                        }
                        else p_phi = Math.Round(cuoc * b_phu_phi / 100, 3);
                    }
                }

                // The VAT rate depends only on the entry date compared with a fixed cutoff value:
                // 10 below it and 8 from it onward. Because both fields are class level, this also
                // changes the rate seen by later calls.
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

                b_vat1 = b_vat / 100;

                // For VND, when both rates are non-zero, tax is the rate times main plus extras
                // plus surcharge. For example, (120000 + 16500) * 0.08 = 10920. With b_vat_dv at
                // 0, tax is the rate on main plus surcharge plus one eleventh of the extras.
                if (ma_nt.Text == "VND")
                {

                    if (b_vat > 0)
                    {
                        if (b_vat_dv == 0)

                            b_thue = Math.Round((cuoc + p_phi) * b_vat1, 3, MidpointRounding.AwayFromZero) + Math.Round(b_cuocbs / 11, 3, MidpointRounding.AwayFromZero);
                        else b_thue = Math.Round((b_cuoc_tam + p_phi) * b_vat1, 3, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        b_thue = Math.Round((b_cuoc_tam + p_phi) / (10 + b_vat1 * 10), 3, MidpointRounding.AwayFromZero);
                    }
                }
                else
                {
                    // For other currencies, the surcharge set above is replaced by the rate
                    // applied to main plus extras, rounded to three decimals, whatever branch ran
                    // before.
                    p_phi = Math.Round(b_cuoc_tam * b_phu_phi / 100, 3, MidpointRounding.AwayFromZero);
                    if (b_vat > 0)
                    {
                        b_thue = Math.Round((b_cuoc_tam + p_phi) * b_vat1, 4, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        b_thue = Math.Round((b_cuoc_tam + p_phi) / (10 + b_vat1 * 10), 3, MidpointRounding.AwayFromZero);
                    }
                }
                // Revenue starts as main plus extras plus surcharge and has the tax added below.
                // For example, 136500 + 10920 = 147420.
                b_tong = b_cuoc_tam + p_phi;
                if (b_vat > 0)
                {
                    if (b_td.ma_dvi == "802" && (b_ma_kh == "NUIPHAOCODONG"))
                    {
                        try
                        {
                            // For one unit and customer pair, the tax is cut down to whole units.
                            // If the parse throws, the unrounded tax is kept.
                            b_thue = Int32.Parse(Math.Truncate(b_thue).ToString());
                        }
                        catch
                        {
                        }
                    }
                    // When b_vat_dv is 0, the extras are put back at ten parts in eleven before
                    // the separate tax is added. Otherwise the rounded tax is simply added on.
                    if (b_vat_dv > 0) b_tong = b_tong + Math.Round(b_thue, 3); else b_tong = cuoc + Math.Round((b_cuocbs / (10 + b_vat1)) * 10, 3, MidpointRounding.AwayFromZero) + p_phi + b_thue;
                }
                // With the VAT box unchecked, tax is zeroed and revenue equals the pre-tax total.
                // Only when b_vat is 0 are the amounts first divided by 1.1, which turns 110000
                // into 100000.
                if (chk_vat.Checked == false)
                {
                    if (b_vat == 0)//neu dv khong phai chiu vat
                    {
                        cuoc = Math.Round(cuoc / 1.1, 3, MidpointRounding.AwayFromZero);
                        b_cuocbs = Math.Round(b_cuocbs / 1.1, 3, MidpointRounding.AwayFromZero);
                        b_cuoc_tam = cuoc + b_cuocbs;
                        p_phi = Math.Round(p_phi / 1.1, 3, MidpointRounding.AwayFromZero);
                    }
                    b_thue = 0;
                    b_tong = b_cuoc_tam + p_phi;
                }
                gr_lke.ActiveRow.Cells["tong_cuoc"].Value = b_cuoc_tam + p_phi;
                gr_lke.ActiveRow.Cells["cuoc_phat"].Value = b_cuoc_phat;
                gr_lke.ActiveRow.Cells["p_phi"].Value = p_phi;
                gr_lke.ActiveRow.Cells["vat"].Value = b_thue;
                gr_lke.ActiveRow.Cells["dthu"].Value = b_tong;
                // Only USD rows are converted with the rate b_tg and rounded to whole units. Every
                // other currency copies dthu unchanged into dthu_qd.
                if (ma_nt.Text == "USD")
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = Math.Round(b_tong * b_tg, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = b_tong;
                }
            }
            catch (Exception)
            {
                gr_lke.ActiveRow.Cells["tong_cuoc"].Value = 0;
            }
        }
        /// <summary>
        /// Same calculation as tong_cuoc1, for the grid row at index b_dong. It reads COD from
        /// se.ket_qua instead of the row, and it leaves b_vat and b_vat_dv as they are. VND amounts
        /// are rounded to whole units, and a failure blanks tong_cuoc instead of zeroing it.
        /// </summary>
        private void tong_cuoc_dong(int b_dong)
        {
            try
            {

                double cuoc = 0, p_phi = 0;
                double p_bien = 0;
                string b_so_hieu;
                double b_cuoc_cod = 0;

                cuoc = chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Text);

                p_bien = chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_phat"].Text);

                double b_cuocbs = chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_bs"].Text);

                double b_cuoc_tam = 0;
                double b_cuoc_phat = 0;
                b_so_hieu = gr_lke.Rows[b_dong].Cells["so_hieu"].Text;
                // If the shipment is not in se.ket_qua, the error is swallowed and COD stays 0, so
                // the COD-aware surcharge below uses the full main plus extras.
                try
                {
                    int dr = bang.Fi_TIM_ROW(se.ket_qua, "so_hieu", b_so_hieu);
                    b_cuoc_cod = chuyen.OBJ_N(se.ket_qua.Rows[dr]["cuoc_cod"].ToString()) + chuyen.OBJ_N(se.ket_qua.Rows[dr]["cuoc_ct"].ToString());

                }
                catch
                {
                }

                b_cuoc_tam = cuoc + b_cuocbs;


                b_cuoc_phat = p_bien;

                double b_thue = 0, b_tong;

                // With ppnl_dv set to "C", the surcharge is COD-aware unless ppnl_cod is also "C";
                // otherwise it is based on the main charge only. For example, (100000 + 20000 -
                // 10000) * 15 / 100 = 16500.
                if (lenh.FQL_KTRA("ppnl_dv") == "C")
                {

                    if (lenh.FQL_KTRA("ppnl_cod") == "C")
                    { p_phi = Math.Round(b_cuoc_tam * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero); }
                    else p_phi = Math.Round((b_cuoc_tam - b_cuoc_cod) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);

                }
                else
                {
                    p_phi = Math.Round(cuoc * b_phu_phi / 100);
                }
                // Here tax is always a tenth of the base whenever b_vat is positive; the rate's
                // value only picks the branch. For example, (120000 + 16500) / 10 = 13650, giving
                // revenue 150150.
                if (ma_nt.Text == "VND")
                {

                    if (b_vat > 0)
                    {
                        // With b_vat_dv at 0, the extras are treated as tax-inclusive. Extras of
                        // 11000 give tax of 1000, and the revenue line below puts back 10000 as
                        // the net extras.
                        if (b_vat_dv == 0)

                            b_thue = Math.Round((cuoc + p_phi) / 10, 0, MidpointRounding.AwayFromZero) + Math.Round(b_cuocbs / 11, 0, MidpointRounding.AwayFromZero);
                        else b_thue = Math.Round((b_cuoc_tam + p_phi) / 10, 0, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        b_thue = Math.Round((b_cuoc_tam + p_phi) / 11, 0, MidpointRounding.AwayFromZero);
                    }
                }
                else
                {
                    // Non-VND rows recompute the surcharge on main plus extras to two decimals,
                    // replacing the value chosen above.
                    p_phi = Math.Round(b_cuoc_tam * b_phu_phi / 100, 2, MidpointRounding.AwayFromZero);
                    if (b_vat > 0)
                    {
                        b_thue = Math.Round((b_cuoc_tam + p_phi) / 10, 4, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        b_thue = Math.Round((b_cuoc_tam + p_phi) / 11, 2, MidpointRounding.AwayFromZero);
                    }
                }
                b_tong = b_cuoc_tam + p_phi;
                if (b_vat > 0)
                {
                    if (b_vat_dv > 0) b_tong = b_tong + b_thue; else b_tong = cuoc + Math.Round((b_cuocbs / 11) * 10, 0, MidpointRounding.AwayFromZero) + p_phi + b_thue;
                }
                // Unchecking VAT zeroes the tax. When b_vat is 0, the amounts are also divided by
                // 1.1 and rounded to whole units.
                if (chk_vat.Checked == false)
                {
                    if (b_vat == 0)//neu dv khong phai chiu vat
                    {
                        cuoc = Math.Round(cuoc / 1.1, 0, MidpointRounding.AwayFromZero);
                        b_cuocbs = Math.Round(b_cuocbs / 1.1, 0, MidpointRounding.AwayFromZero);
                        b_cuoc_tam = cuoc + b_cuocbs;
                        p_phi = Math.Round(p_phi / 1.1, 0, MidpointRounding.AwayFromZero);
                    }
                    b_thue = 0;
                    b_tong = b_cuoc_tam + p_phi;
                }
                gr_lke.Rows[b_dong].Cells["tong_cuoc"].Value = b_cuoc_tam + p_phi;
                gr_lke.Rows[b_dong].Cells["cuoc_phat"].Value = b_cuoc_phat;
                gr_lke.Rows[b_dong].Cells["p_phi"].Value = p_phi;
                gr_lke.Rows[b_dong].Cells["vat"].Value = b_thue;
                gr_lke.Rows[b_dong].Cells["dthu"].Value = b_tong;
                if (ma_nt.Text == "USD")
                {
                    gr_lke.Rows[b_dong].Cells["dthu_qd"].Value = Math.Round(b_tong * b_tg, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    gr_lke.Rows[b_dong].Cells["dthu_qd"].Value = b_tong;
                }
            }
            catch (Exception)
            {
                gr_lke.Rows[b_dong].Cells["tong_cuoc"].Value = "";
            }
        }
        /// <summary>
        /// Parses text as a double, floors it, and returns it as an int. For example, "12.7" gives
        /// 12 and "-1.2" gives -2. Text that is empty, not a number, or beyond the int range gives
        /// 0.
        /// </summary>
        int chuyen_int(string b_bien)
        {
            int so;
            try
            {
                // Parsing follows the current culture's number format, so a thousands separator
                // that culture does not accept makes this return 0.
                so = Int32.Parse(Math.Floor(double.Parse(b_bien)).ToString());
            }
            catch
            {
                so = 0;
            }
            return so;
        }
        /// <summary>
        /// Parses text as a double in the current culture. Null, empty or non-numeric text gives 0
        /// instead of throwing, which the charge methods rely on when cells are blank.
        /// </summary>
        double chuyen_double(string b_bien)
        {
            double so;
            try
            {
                so = double.Parse(b_bien);
            }
            catch
            {
                so = 0;
            }
            return so;
        }
        /// <summary>
        /// Checks every row and column of b_dt before saving. It shows a message and returns 0 at
        /// the first problem, or returns 1 when everything passes. It also writes into b_dt: the
        /// unit code columns are filled, and empty values become "0". Error focus uses the same row
        /// index in gr_lke, so b_dt's rows must be in grid order.
        /// </summary>
        private int ktra_th_bp(ref DataTable b_dt)
        {
            se.se_nsd b_td = se.Fse_KTRA();
            string ma_dvi = b_td.ma_dvi;

            // The session lookup tables are loaded if the customer list is still empty, because
            // the customer and payer checks search them.
            if (se.b_dt_ma_kh.Rows.Count == 0)
            {
                kenh.CHUAN_BI_SO_LIEU_SESSION();
            }
            for (int i = 0; i < b_dt.Rows.Count; i++)
            {
                for (int j = 0; j < b_dt.Columns.Count; j++)
                {
                    string cot = b_dt.Columns[j].ColumnName;
                    string bien = b_dt.Rows[i][j].ToString();
                    switch (cot)
                    {
                        // The customer code must match the trimmed ma of some row in
                        // se.b_dt_ma_kh, and the comparison is case-sensitive.
                        case "ma_kh":
                            string kq = "K";
                            for (int k = 0; k < se.b_dt_ma_kh.Rows.Count; k++)
                            {

                                if (bien == se.b_dt_ma_kh.Rows[k]["ma"].ToString().Trim())
                                {
                                    kq = "C";
                                    break;
                                }
                            }
                            if (kq == "K")
                            {
                                MessageBox.Show("Mã khách hàng không hợp lệ");
                                gr_lke.Rows[i].Cells[j].Activate();
                                return 0;
                            }
                            break;
                        // A price-table value of "0" is only allowed when the khai_thac setting is
                        // "C".
                        case "bang_cuoc":
                            if (bien == "0")
                            {
                                if (lenh.FQL_KTRA("khai_thac") != "C")
                                {
                                    MessageBox.Show("Lỗi: chưa chọn tuyến phát: Lỗi");
                                    gr_lke.Rows[i].Cells[j].Activate();
                                    return 0;
                                }
                            }
                            break;
                        // Zero weight is rejected except for three unit codes.
                        case "kluong":
                            double kl = chuyen.OBJ_N(bien);

                            if (kl == 0)
                            {
                                if (b_td.ma_dvi == "631" || b_td.ma_dvi == "160" || b_td.ma_dvi == "720")
                                {

                                }
                                else
                                {
                                    MessageBox.Show("Khối lượng không hợp lệ");
                                    gr_lke.Rows[i].Cells[j].Activate();
                                    return 0;
                                }
                            }
                            break;
                        case "tinh":
                            string ma_tinh = chuyen.OBJ_S(bien);
                            if (ma_tinh == "" || ma_tinh == "0")
                            {
                                MessageBox.Show("Nơi đến không hợp lệ STT: " + gr_lke.Rows[i].Cells["stt"].Value.ToString());
                                gr_lke.Rows[i].Cells[j].Activate();
                                return 0;
                            }
                            break;
                        // The district flag must be exactly "0" or "1"; tong_cuoc1 reads "1" as
                        // the case that uses cuoc_hx.
                        case "huyen":
                            string huyen = chuyen.OBJ_S(bien);
                            if (huyen != "0" & huyen != "1")
                            {
                                MessageBox.Show("Huyện không hợp lệ STT: " + gr_lke.Rows[i].Cells["stt"].Value.ToString());
                                gr_lke.Rows[i].Cells[j].Activate();
                                return 0;
                            }
                            break;
                        case "stt":
                            string stt = chuyen.OBJ_S(bien);

                            try
                            {
                                int sp = Int32.Parse(stt);
                            }
                            catch
                            {
                                MessageBox.Show("STT không hợp lệ -STT: " + gr_lke.Rows[i].Cells["stt"].Value.ToString());
                                gr_lke.Rows[i].Cells[j].Activate();
                                return 0;
                            }
                            break;
                        // These two columns are not checked; they are overwritten with the user's
                        // unit and the sending-place text.
                        case "ma_dvi":
                            b_dt.Rows[i][j] = ma_dvi;
                            break;
                        case "ma_dvi_htai":
                            b_dt.Rows[i][j] = tinh_gui.Text;
                            break;
                        case "tong_cuoc":
                            // A zero or blank total is rejected unless the unit and customer code
                            // pair is one of the listed exceptions or b_kieu_cty is 740 or 200. In
                            // that case the cell is also put into edit mode.
                            string b_ma_tt = gr_lke.Rows[i].Cells["ma_kh"].Text;

                            if (b_td.ma_dvi == "250" && (b_ma_tt == "TTHY" || b_ma_tt == "TTCM" || b_ma_tt == "TTHCM" || b_ma_tt == "TTBG" || b_ma_tt == "TTBN"))
                            {

                            }
                            else
                            if (bien == "" || bien == "0")
                            {
                                if (b_kieu_cty == "740" || b_kieu_cty == "200")
                                {

                                }
                                else
                                {
                                    MessageBox.Show("Lỗi: Chưa nhập cước " + i.ToString() + " " + gr_lke.Rows[i].Cells["tinh"].Text);
                                    gr_lke.Rows[i].Cells[j].Activate();
                                    gr_lke.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                                    return 0;
                                }
                            }
                            break;

                        case "ng_nhan":
                            // What the receiver column must hold depends on the payment method in
                            // pt_tt. For "T" it is a staff code that must exist in se.b_dt_cbo,
                            // compared in upper case. For "P" it is a payer code. For "C" it is
                            // checked only for unit 640.
                            string b_pthuc = b_dt.Rows[i]["pt_tt"].ToString();
                            if (b_pthuc == "T")
                            {
                                if (bien == "")
                                {
                                    MessageBox.Show("Lỗi: Thanh toán tiền-Nhập mã nhân viên nhận");
                                    gr_lke.Rows[i].Cells[j].Activate();
                                    return 0;
                                }
                                int sp = bang.Fi_TIM_ROW(se.b_dt_cbo, "ma", bien.ToUpper());
                                if (sp < 0)
                                {
                                    MessageBox.Show("Lỗi:Thanh toán tiền- Mã nhân viên chưa khai báo");
                                    return 0;
                                }
                            }
                            else
                                if (b_pthuc == "P")
                            {
                                if (b_kieu_cty == "740" || b_kieu_cty == "200" || ma_dvi=="610")
                                {

                                }
                                else
                                {

                                    // A payer code starts with a type letter followed by the code.
                                    // K means the rest must be a customer; D means the rest must
                                    // be a unit or, failing that, a customer. For example, "K123"
                                    // looks up "123" in the customer list. Any other letter, or an
                                    // empty or "0" value, is rejected.
                                    if (bien != "" & bien != "0")
                                    {
                                        string doi_tuong = bien;

                                        string b_loai = doi_tuong.Substring(0, 1);
                                        string b_doi_tuong1 = doi_tuong.Substring(1);

                                        if (b_loai == "K")
                                        {
                                            int sp = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b_doi_tuong1);
                                            if (sp < 0)
                                            {
                                                MessageBox.Show("Lỗi:Mã khách hàng chưa khai báo");
                                                return 0;
                                            }
                                        }
                                        else
                                            if (b_loai == "D")
                                        {
                                            int tim = bang.Fi_TIM_ROW(se.b_dt_dvi, "ma", b_doi_tuong1);
                                            if (tim < 0)
                                            {
                                                tim = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b_doi_tuong1);

                                                if (tim < 0)
                                                {
                                                    MessageBox.Show("Lỗi:Đối tượng thu hộ chưa khai báo");
                                                    return 0;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            MessageBox.Show("Lỗi: NNTT-Nhập đối tượng thanh toán: D-đơn vị, Đối tác;K-Khách hàng  STT:" + gr_lke.Rows[i].Cells["stt"].Value.ToString());
                                            return 0;
                                        }
                                    }
                                    else
                                    {
                                        MessageBox.Show("Lỗi: NNTT-Nhập đối tượng thanh toán: D-đơn vị, Đối tác;K-Khách hàng");
                                        return 0;
                                    }

                                }
                            }
                            else
                                if (b_pthuc.ToUpper() == "C")
                            {

                                if (bien.Trim() != "" & bien.Trim() != "0" && ma_dvi=="640")
                                {
                                    int sp = bang.Fi_TIM_ROW(se.b_dt_cbo, "ma", bien.ToUpper());
                                    if (sp < 0)
                                    {
                                        MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo");
                                        gr_lke.Rows[i].Cells[j].Activate();
                                        gr_lke.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                                        return 0;
                                    }
                                }
                            }
                            break;
                        case "ng_phat":
                            break;
                        // Province codes that are exactly three characters long are rejected.
                        case "ma_tinh":
                            string ma_tinhz = b_dt.Rows[i]["ma_tinh"].ToString();

                            if (ma_tinhz.Length == 3)
                            {
                                MessageBox.Show("Mã tỉnh không hợp lệ");
                                return 0;
                            }
                            break;

                    }
                    // A DBNull value gives an empty string from ToString, so it is replaced with
                    // "0" here as well.
                    if ((b_dt.Rows[i][j].ToString() == "" || b_dt.Rows[i][j] == null))
                    {
                        b_dt.Rows[i][j] = "0";
                    }
                    // Main plus extras plus surcharge, rounded to whole units, must be within 2 of
                    // tong_cuoc. For example, 100000 + 20000 + 16500 = 136500. This check and the
                    // next two run after every column, using the row's values as they stand at
                    // that point.
                    double b_t_cuoc = Math.Round(chuyen.OBJ_N(b_dt.Rows[i]["cuoc_chinh"]) + chuyen.OBJ_N(b_dt.Rows[i]["cuoc_bs"]) + chuyen.OBJ_N(b_dt.Rows[i]["p_phi"]), 0);
                    b_t_cuoc = Math.Round(b_t_cuoc, 4);
                    if (Math.Abs(b_t_cuoc - chuyen.OBJ_N(b_dt.Rows[i]["tong_cuoc"])) > 2)
                    {
                        if (b_td.ma_dvi != "631")
                        {
                            MessageBox.Show("Lỗi :không đồng bộ cước bill: " + b_dt.Rows[i]["so_hieu"].ToString());
                            gr_lke.Rows[i].Activate();
                            return 0;
                        }
                    }
                    // In VND, that sum plus vat must be within 2 of dthu, so 136500 + 10920 is
                    // checked against 147420. The listed units skip this check.
                    double b_t_cuoc1 = Math.Round(b_t_cuoc + chuyen.OBJ_N(b_dt.Rows[i]["vat"]), 0);
                    if (!(b_td.ma_dvi == "610" || b_td.ma_dvi == "590" || b_td.ma_dvi == "591" || b_td.ma_dvi == "631"))
                    {
                        if (Math.Abs(b_t_cuoc1 - Math.Round(chuyen.OBJ_N(b_dt.Rows[i]["dthu"]), 0)) > 2 && ma_nt.Text == "VND")
                        {
                            MessageBox.Show("Lỗi 1:không đồng bộ cước bill " + b_dt.Rows[i]["so_hieu"].ToString());
                            gr_lke.Rows[i].Activate();
                            return 0;
                        }
                    }

                    // In VND, converted revenue must also be within 2 of revenue, since tong_cuoc1
                    // and tong_cuoc_dong copy dthu into dthu_qd for every currency except USD.
                    if (Math.Abs(Math.Round(chuyen.OBJ_N(b_dt.Rows[i]["dthu_qd"]), 0) - Math.Round(chuyen.OBJ_N(b_dt.Rows[i]["dthu"]), 0)) > 2 && ma_nt.Text == "VND")
                    {
                        if (b_td.ma_dvi != "631")
                        {
                            MessageBox.Show("Lỗi 2: không đồng bộ cước bill 1:  " + b_dt.Rows[i]["so_hieu"].ToString());
                            gr_lke.Rows[i].Activate();
                            return 0;
                        }
                    }
                }
            }
            return 1;
        }

    }
}
