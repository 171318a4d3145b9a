/*
 * Prices and checks the rows of the gr_lke grid. cuoc_bs_dong builds a row's extra-service charge
 * from three sources: COD amounts in Cthuvien.se.ket_qua, matching services in Cthuvien.se.dv_gt,
 * and a P_CUOC_DV call for whatever codes are left. tong_cuoc1 (for the active row) and
 * tong_cuoc_dong (for a given row) then turn the main and extra charges into the fuel surcharge,
 * VAT, revenue and converted-revenue cells. Both read cuoc_bs from the grid, which cuoc_bs_dong
 * writes, so calling it first keeps their totals current. They share form fields: b_phu_phi (a
 * percentage), b_vat and b_vat_dv (which tong_cuoc1 sets and tong_cuoc_dong only reads), b_tg for
 * USD conversion, and b_dt_dv_cd (the priced service rows kept per so_hieu). ktra_th_bp walks a
 * table that mirrors the grid, stops at the first bad value with a message, fills unit columns and
 * blanks, and checks that tong_cuoc, dthu and dthu_qd agree with their parts within 2.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Cthuvien;
using System.Text.RegularExpressions;
using ClosedXML.Excel;
using Infragistics.Win.UltraWinGrid;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Net.Http;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_580 : Cthuvien.fnhap
    {
        /// <summary>
        /// Writes row b_dong's extra-service total to cuoc_bs and the partner-side total to
        /// cuoc_phat_bs. vung_sau is read as a comma-separated list of service codes, and each
        /// priced code is removed so it is not priced twice. An exception that reaches the outer
        /// catch zeroes cuoc_bs and leaves cuoc_phat_bs as it was. A pricing error returns early
        /// and writes neither cell.
        /// </summary>
        private void cuoc_bs_dong(int b_dong)
        {
            try
            {
                double b_cuoc_bs = 0;
                double b_cuoc_bs_cod = 0;
                double b_cuoc_dtac = 0;
                double b_cuoc_bs_cod_dtac = 0;
                double b_cuoc_dvu = 0;
                double b_cuoc_dvu_dtac = 0;
                DataTable b_dt = new DataTable();
                string b_vung_sau = gr_lke.Rows[b_dong].Cells["vung_sau"].Text;
                string b_so_hieu = gr_lke.Rows[b_dong].Cells["so_hieu"].Text;
                // COD charges come from the Cthuvien.se.ket_qua row with the same so_hieu. If the
                // returned index is not a valid row, the indexer throws and the outer catch zeroes
                // cuoc_bs.
                if (b_vung_sau.Contains("COD"))
                {
                    int m = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.ket_qua, "so_hieu", b_so_hieu);
                    b_cuoc_bs_cod = Cthuvien.chuyen.OBJ_N(Cthuvien.se.ket_qua.Rows[m]["cuoc_cod"]) + Cthuvien.chuyen.OBJ_N(Cthuvien.se.ket_qua.Rows[m]["cuoc_ct"]);
                    b_cuoc_bs_cod_dtac = Cthuvien.chuyen.OBJ_N(Cthuvien.se.ket_qua.Rows[m]["cuoc_cod_dtac"]) + Cthuvien.chuyen.OBJ_N(Cthuvien.se.ket_qua.Rows[m]["cuoc_ct_dtac"]);
                    // Example: BP,COD,HT becomes BP,,HT and then BP,HT. A leading COD leaves a
                    // leading comma, which is stripped only in the dv_gt block below, and that
                    // block runs only when dv_gt has rows.
                    b_vung_sau = b_vung_sau.Replace("COD", "");
                    b_vung_sau = b_vung_sau.Replace(",,", ",");
                }
                // Dịch vụ bổ sung
                try
                {
                    // Services already priced for this so_hieu in Cthuvien.se.dv_gt add their cuoc
                    // and cuoc_dtac and are removed from vung_sau. Any failure here is swallowed,
                    // keeping whatever totals and vung_sau text were reached.
                    if (Cthuvien.se.dv_gt.Rows.Count > 0)
                    {
                        for (int k = 0; k < Cthuvien.se.dv_gt.Rows.Count; k++)
                        {
                            if (Cthuvien.se.dv_gt.Rows[k]["so_hieu"].ToString() == b_so_hieu)
                            {
                                b_cuoc_dvu = b_cuoc_dvu + Cthuvien.chuyen.OBJ_N(Cthuvien.se.dv_gt.Rows[k]["cuoc"].ToString());
                                // The ma value is used as a regular expression, and every match is
                                // deleted, including matches inside longer codes. Continuing the
                                // example, removing BP from BP,HT leaves ,HT, which the two lines
                                // after the loop turn into HT.
                                b_vung_sau = System.Text.RegularExpressions.Regex.Replace(b_vung_sau, Cthuvien.se.dv_gt.Rows[k]["ma"].ToString(), "");
                                b_cuoc_dvu_dtac = b_cuoc_dvu_dtac + Cthuvien.chuyen.OBJ_N(Cthuvien.se.dv_gt.Rows[k]["cuoc_dtac"].ToString());
                            }
                        }
                        b_vung_sau = Regex.Replace(b_vung_sau, ",,", ",");
                        // On an empty vung_sau, Substring throws and the catch below absorbs it;
                        // the blank check that follows then skips pricing.
                        if (b_vung_sau.Substring(0, 1) == ",") b_vung_sau = b_vung_sau.Substring(1);
                    }
                }
                catch (Exception ex)
                { }


                // Only codes left after the COD and dv_gt matches are priced. When none remain,
                // b_dt_dv_cd is left as it is and cuoc_bs gets only the COD and dv_gt parts.
                if (b_vung_sau.Trim() != "")
                {
                    String b_bao_cuoc = "";
                    try
                    {
                        // A missing tariff selection leaves b_bao_cuoc empty instead of failing.
                        b_bao_cuoc = ma_bcuoc.SelectedValue.ToString();
                    }
                    catch { }
                    // Thousand separators are stripped from the weight text before it is passed
                    // on. The district flag becomes 1 only for the exact text 1; anything else
                    // counts as 0.
                    string b_kluong = gr_lke.Rows[b_dong].Cells["kluong"].Text.Replace(",", "");
                    string b_ma_kh = gr_lke.Rows[b_dong].Cells["ma_kh"].Text;
                    String b_ma_tinh = gr_lke.Rows[b_dong].Cells["tinh"].Text;
                    int b_huyen = 0; if (gr_lke.Rows[b_dong].Cells["huyen"].Text == "1") b_huyen = 1;
                    int kieu_nt = 0;
                    string b_vung_sau1 = b_vung_sau;
                    // kieu_nt tells P_CUOC_DV whether the form currency is VND (0) or any other
                    // currency (1).
                    if (ma_nt.Text != "VND") kieu_nt = 1;
                    // Cleared on each call and set to loi only when pricing throws, so it reflects
                    // this call alone.
                    b_loi_dv = "";
                    string b_ma_tinh_gui = tinh_gui.Text;
                    int b_ngay_ht = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);
                    try
                    {
                        if (b_vung_sau1.Trim() != "")
                        {
                            b_dt = P_CUOC_DV(2, b_ma_kh, b_bao_cuoc, b_vung_sau1, b_kluong, b_ma_tinh, b_huyen, kieu_nt, "0", "0", b_ma_tinh_gui, b_ngay_ht);
                            // A one-column result is treated as an error table whose loi column
                            // holds the message. The message is shown and the method returns
                            // without touching the row's cells.
                            if (b_dt.Columns.Count == 1)
                            {
                                MessageBox.Show(b_dt.Rows[0]["loi"].ToString());
                                return;
                            }
                            // Totals are taken over every returned row. The added so_hieu and kgia
                            // columns tag each row so b_dt_dv_cd can be filtered by shipment.
                            b_cuoc_bs = Cthuvien.bang.Fn_TIM_TONG(b_dt, "cuoc");
                            b_cuoc_dtac = Cthuvien.bang.Fn_TIM_TONG(b_dt, "cuoc_dtac");
                            Cthuvien.bang.P_THEM_COL(ref b_dt, "so_hieu", b_so_hieu);
                            Cthuvien.bang.P_THEM_COL(ref b_dt, "kgia", "0");
                        }
                    }
                    catch (Exception ex)
                    {
                        // A throw from P_CUOC_DV or the column helpers shows the message, flags
                        // b_loi_dv and returns without writing the row.
                        MessageBox.Show(ex.Message); b_loi_dv = "loi";
                        return;
                    }
                    try
                    {
                        // Replaces this shipment's earlier rows in the shared b_dt_dv_cd with the
                        // new ones, so repricing a row does not duplicate its services. If either
                        // step throws, b_dt_dv_cd becomes a copy of this result alone, dropping
                        // the rows of every other shipment.
                        Cthuvien.bang.P_BO_HANG(ref b_dt_dv_cd, "so_hieu", b_so_hieu);
                        Cthuvien.bang.P_THEM_HANG(ref b_dt_dv_cd, b_dt);
                    }
                    catch { b_dt_dv_cd = b_dt.Copy(); }
                }
                else b_cuoc_bs = 0;
                // Example: 12000 from P_CUOC_DV, 5000 COD plus 3000 cuoc_ct, and 2000 from dv_gt
                // give cuoc_bs 22000. The partner totals are summed the same way into
                // cuoc_phat_bs.
                b_cuoc_bs = b_cuoc_bs + b_cuoc_bs_cod + b_cuoc_dvu;
                b_cuoc_dtac = b_cuoc_dtac + b_cuoc_bs_cod_dtac + b_cuoc_dvu_dtac;
                gr_lke.Rows[b_dong].Cells["cuoc_bs"].Value = b_cuoc_bs;
                gr_lke.Rows[b_dong].Cells["cuoc_phat_bs"].Value = b_cuoc_dtac;
            }
            catch (Exception ex)
            {
                gr_lke.Rows[b_dong].Cells["cuoc_bs"].Value = 0;
            }
        }
        /// <summary>
        /// Recomputes the active row's totals from its cuoc_chinh, cuoc_hx, cuoc_bs and COD cells.
        /// It writes the fuel surcharge to p_phi, main plus extra plus surcharge to tong_cuoc, VAT
        /// to vat, revenue to dthu and the converted revenue to dthu_qd. It also sets the shared
        /// b_vat and b_vat_dv fields that tong_cuoc_dong reads. cuoc_phat is written back
        /// unchanged, and a failure blanks only tong_cuoc, which ktra_th_bp rejects unless an
        /// exemption applies.
        /// </summary>
        private void tong_cuoc1()
        {
            try
            {
                Cthuvien.se.se_nsd rs = Cthuvien.se.Fse_KTRA();
                double b_cuoc_dgtg = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_chinh"].Text);
                double b_cuoc_hx = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_hx"].Text);
                // b_cuoc_chinh is cuoc_chinh minus cuoc_hx, and it is used only for the surcharge
                // of district rows (huyen 1) in the last branch below. b_cuoc_dgtg, the full
                // cuoc_chinh, feeds everything else.
                double b_cuoc_chinh = b_cuoc_dgtg - b_cuoc_hx;
                double b_cuoc_phat = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_phat"].Text);
                double b_cuoc_bs = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_bs"].Text);
                string b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                string b_huyen = gr_lke.ActiveRow.Cells["huyen"].Text;
                double khuyen_mai = 0;
                // The row's own COD cells are subtracted from the surcharge base wherever ppnl_cod
                // is not C.
                double b_cuoc_cod = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_cod"].Text) + chuyen_double(gr_lke.ActiveRow.Cells["cuoc_ct"].Text);
                double b_cong = b_cuoc_dgtg + b_cuoc_bs;
                double b_tong = b_cuoc_phat;
                double b_ppnl = 0;
                double b_vat_tien = 0;
                double b_thu = 0;
                double b_vat_tien1 = 0;
                string b_bc = P_HOI_BCUOC(b_ma_kh);
                //Xac dinh PP nhien lieu
                if (b_phu_phi == 0)
                {
                    // b_phu_phi is divided by 100 below, so it is a percentage. When it is 0,
                    // P_HOI_PPNL is called before any surcharge is computed.
                    P_HOI_PPNL();
                }
                // Under ppnl_dv, unit 710 uses cuoc_chinh alone, rounded with ties to even. Other
                // units use main plus extra, less COD unless ppnl_cod is C. Units 210 (listed
                // tariffs) and 400 (tariff C1HT) get the same main-plus-extra rule without
                // ppnl_dv. Example: cong 100000, COD 20000 and rate 15 give 15000 with ppnl_cod C
                // and 12000 without.
                if (lenh.FQL_KTRA("ppnl_dv") == "C")
                {
                    if (rs.ma_dvi == "710")
                    {
                        b_ppnl = Math.Round(b_cuoc_dgtg * b_phu_phi / 100);
                    }
                    else
                        if (lenh.FQL_KTRA("ppnl_cod") == "C")
                    {
                        b_ppnl = Math.Round(b_cong * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                    }
                    else b_ppnl = Math.Round(((b_cong - b_cuoc_cod) * b_phu_phi / 100), 0, MidpointRounding.AwayFromZero);
                }
                else
                    if (rs.ma_dvi == "210" & (P_HOI_BCUOC(b_ma_kh) == "SSD0017" || P_HOI_BCUOC(b_ma_kh) == "SD2000" || P_HOI_BCUOC(b_ma_kh) == "SD2005"
                  || P_HOI_BCUOC(b_ma_kh) == "SD2010" || P_HOI_BCUOC(b_ma_kh) == "SD2015" || P_HOI_BCUOC(b_ma_kh) == "SD2020" || P_HOI_BCUOC(b_ma_kh) == "SD2025"
                  || P_HOI_BCUOC(b_ma_kh) == "SD0017" || P_HOI_BCUOC(b_ma_kh) == "SD0517" || P_HOI_BCUOC(b_ma_kh) == "SD1017" || P_HOI_BCUOC(b_ma_kh) == "SD1517"
                  || P_HOI_BCUOC(b_ma_kh) == "SD3019ACB" || P_HOI_BCUOC(b_ma_kh) == "SATRAFOOD" ||  P_HOI_BCUOC(b_ma_kh) == "SD3019."))
                {
                    if (lenh.FQL_KTRA("ppnl_cod") == "C")
                    {
                        b_ppnl = Math.Round(b_cong * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                    }
                    else b_ppnl = Math.Round(((b_cong - b_cuoc_cod) * b_phu_phi / 100), 0, MidpointRounding.AwayFromZero);
                }
                else
                    if (rs.ma_dvi == "400" & b_bc == "C1HT")
                {
                    if (lenh.FQL_KTRA("ppnl_cod") == "C")
                    {
                        b_ppnl = Math.Round(b_cong * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                    }
                    else b_ppnl = Math.Round(((b_cong - b_cuoc_cod) * b_phu_phi / 100), 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    // The remaining cases keep three decimals. ppnl_hx C uses the full cuoc_chinh.
                    // Otherwise a district row (huyen 1) leaves cuoc_hx out of the base and other
                    // rows use the full cuoc_chinh. cuoc_bs is never part of the base here.
                    if (lenh.FQL_KTRA("ppnl_hx") == "C")
                    {
                        b_ppnl = Math.Round(b_cuoc_dgtg * b_phu_phi / 100, 3);
                    }
                    else
                    {
                        if (b_huyen == "1")
                        {
                            b_ppnl = Math.Round((b_cuoc_chinh * b_phu_phi / 100), 3);
                        }
                        else
                            b_ppnl = Math.Round((b_cuoc_dgtg * b_phu_phi / 100), 3);
                    }
                }
                // The VAT rate fields come from the entry date: a CNG_SO value of ngay_nh below
                // the fixed threshold gives 10, and anything else gives 8.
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
                // The rate as a fraction. With it at 0.08, main plus extra of 100000 and a
                // surcharge of 15000 give VAT 9200.
                double b_vat_nd = b_vat / 100;                
                if (ma_nt.Text == "VND")
                {
                    if (b_vat > 0)
                    {
                        if (b_vat_dv == 0)
                            b_vat_tien = Math.Round((b_cuoc_dgtg + b_ppnl) * b_vat_nd, 3, MidpointRounding.AwayFromZero) + Math.Round(b_cuoc_bs / 11, 3, MidpointRounding.AwayFromZero);
                        else
                            b_vat_tien = Math.Round((b_cong + b_ppnl) * b_vat_nd, 3, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        b_vat_tien = Math.Round((b_cong + b_ppnl) / (10 + b_vat_nd * 10), 3, MidpointRounding.AwayFromZero);
                    }
                }
                else
                {
                    // For any currency other than VND, the surcharge chosen above is replaced by
                    // main plus extra times the rate, to three decimals. The unit and switch rules
                    // therefore decide the surcharge only for VND.
                    b_ppnl = Math.Round((b_cong * b_phu_phi / 100), 3, MidpointRounding.AwayFromZero);
                    if (b_vat > 0)
                    {
                        b_vat_tien = Math.Round((b_cong + b_ppnl) * b_vat_nd, 4, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        b_vat_tien = Math.Round((b_cong + b_ppnl) / (10 + b_vat_nd * 10), 3, MidpointRounding.AwayFromZero);
                    }
                }
                b_thu = b_cong + b_ppnl;
                if (b_vat > 0)
                {
                    if (rs.ma_dvi == "802" & b_ma_kh == "NUIPHAOCODONG")
                    {
                        try
                        {
                            // For one customer code under unit 802, VAT is cut to a whole number.
                            // If the parse fails, the value stays as computed.
                            b_vat_tien = int.Parse(Math.Truncate(b_vat_tien).ToString());
                        }
                        catch { }
                    }
                    // With VAT on, revenue is main plus extra plus surcharge plus VAT rounded to
                    // three places.
                    if (b_vat_dv > 0) b_thu += Math.Round(b_vat_tien, 3);
                    else b_thu = b_cuoc_dgtg + Math.Round(b_cuoc_bs / (10 + b_vat_nd) * 10, 3, MidpointRounding.AwayFromZero) + b_ppnl + b_vat_tien;
                }
                // Clearing chk_vat zeroes VAT, so dthu equals the tong_cuoc value.
                if (chk_vat.Checked == false)
                {
                    if (b_vat == 0)
                    {
                        b_cuoc_dgtg = Math.Round(b_cuoc_dgtg / 1.1, 3, MidpointRounding.AwayFromZero);
                        b_cuoc_bs = Math.Round(b_cuoc_bs / 1.1, 3, MidpointRounding.AwayFromZero);
                        b_cong = b_cuoc_dgtg + b_cuoc_bs;
                        b_ppnl = Math.Round(b_ppnl / 1.1, 3, MidpointRounding.AwayFromZero);
                    }
                    b_vat_tien = 0;
                    b_thu = b_cong + b_ppnl;
                }
                // tong_cuoc excludes VAT. It is the sum that ktra_th_bp compares with cuoc_chinh
                // plus cuoc_bs plus p_phi.
                gr_lke.ActiveRow.Cells["tong_cuoc"].Value = b_cong + b_ppnl;
                gr_lke.ActiveRow.Cells["cuoc_phat"].Value = b_tong;
                gr_lke.ActiveRow.Cells["p_phi"].Value = b_ppnl;
                gr_lke.ActiveRow.Cells["vat"].Value = b_vat_tien;
                gr_lke.ActiveRow.Cells["dthu"].Value = b_thu;
                // tinh tiền quy đổi
                if (ma_nt.Text == "USD")
                {
                    // Only USD is converted, at the b_tg rate rounded to a whole number: 25.5 at
                    // 23000 gives 586500. Every other currency, VND included, copies dthu
                    // unchanged.
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = Math.Round(b_thu * b_tg, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = b_thu;
                }
            }
            catch (Exception ex)
            {
                // After a failure only tong_cuoc is blanked; p_phi, vat, dthu and dthu_qd keep
                // their older values.
                gr_lke.ActiveRow.Cells["tong_cuoc"].Value = "";
            }
        }
        /// <summary>
        /// Recomputes the totals for row b_dong and writes the same cells as tong_cuoc1, with these
        /// differences: cuoc_hx is not subtracted, VND amounts are rounded to whole numbers, and
        /// VAT uses fixed divisors of 10 and 11 instead of b_vat's value. It neither reloads
        /// b_phu_phi nor sets b_vat and b_vat_dv. It relies on those fields, and on b_tg, as
        /// earlier calls such as tong_cuoc1 left them.
        /// </summary>
        private void tong_cuoc_dong(int b_dong)
        {
            try
            {
                double b_cuoc_chinh = chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Text);
                double b_cuoc_phat = chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_phat"].Text);
                double b_cuoc_bs = chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_bs"].Text);
                string b_so_hieu = gr_lke.Rows[b_dong].Cells["so_hieu"].Text;
                double b_cuoc_cod = 0;
                double b_ppnl = 0;
                double b_vat_tien = 0;
                double b_thu = 0;
                try
                {
                    // COD comes from Cthuvien.se.ket_qua by so_hieu rather than from the row's
                    // cells. Any lookup failure leaves it at 0, so nothing is deducted below.
                    int m = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.ket_qua, "so_hieu", b_so_hieu);
                    b_cuoc_cod = Cthuvien.chuyen.OBJ_N(Cthuvien.se.ket_qua.Rows[m]["cuoc_cod"].ToString())
                        + Cthuvien.chuyen.OBJ_N(Cthuvien.se.ket_qua.Rows[m]["cuoc_ct"].ToString());
                }
                catch { }
                double b_cong = b_cuoc_chinh + b_cuoc_bs;
                double b_cuoc_phatqd = b_cuoc_phat;
                //Xac dinh PP nhien lieu
                if (lenh.FQL_KTRA("ppnl_dv") == "C")
                {
                    // Under ppnl_dv the base is main plus extra, less COD unless ppnl_cod is C.
                    // Without ppnl_dv the base is cuoc_chinh alone, rounded with ties to even.
                    if (lenh.FQL_KTRA("ppnl_cod") == "C")
                    {
                        b_ppnl = Math.Round(b_cong * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                    }
                    else b_ppnl = Math.Round(((b_cong - b_cuoc_cod) * b_phu_phi / 100), 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    b_ppnl = Math.Round(b_cuoc_chinh * b_phu_phi / 100);
                }                
                //---------------------------------------------
                if (ma_nt.Text == "VND")
                {
                    // Example for VND with VAT: cong 100000 and surcharge 15000 give vat 11500 by
                    // dividing by 10. When b_vat_dv is 0, the extra charges are taken as
                    // VAT-inclusive and their VAT is cuoc_bs/11 (11000 gives 1000). With b_vat not
                    // above 0, VAT is extracted from the total as (cong + ppnl)/11.
                    if (b_vat > 0)
                    {
                        if (b_vat_dv == 0)
                            b_vat_tien = Math.Round((b_cuoc_chinh + b_ppnl) / 10, 0, MidpointRounding.AwayFromZero) + Math.Round(b_cuoc_bs / 11, 0, MidpointRounding.AwayFromZero);
                        else
                            b_vat_tien = Math.Round((b_cong + b_ppnl) / 10, 0, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        b_vat_tien = Math.Round((b_cong + b_ppnl) / 11, 0, MidpointRounding.AwayFromZero);
                    }
                }
                else
                {
                    // Non-VND rows recompute the surcharge on main plus extra to two decimals,
                    // replacing the rule above, and round VAT to four or two decimals.
                    b_ppnl = Math.Round(b_cong * b_phu_phi / 100, 2, MidpointRounding.AwayFromZero);
                    if (b_vat > 0)
                    {
                        b_vat_tien = Math.Round((b_cong + b_ppnl) / 10, 4, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        b_vat_tien = Math.Round((b_cong + b_ppnl) / 11, 2, MidpointRounding.AwayFromZero);
                    }
                }
                b_thu = b_cong + b_ppnl;
                if (b_vat > 0)
                {
                    // When b_vat_dv is 0, cuoc_bs counts at its pre-VAT value (11000 contributes
                    // 10000), because its VAT is already in b_vat_tien.
                    if (b_vat_dv > 0) b_thu += b_vat_tien;
                    else b_thu = b_cuoc_chinh + Math.Round(b_cuoc_bs / 11 * 10, 0, MidpointRounding.AwayFromZero) + b_ppnl + b_vat_tien;
                }
                if (chk_vat.Checked == false)
                {
                    // With b_vat at 0 and chk_vat cleared, main, extra and surcharge are divided
                    // by 1.1 to whole numbers (110000 becomes 100000) before tong_cuoc and dthu
                    // are written.
                    if (b_vat == 0)
                    {
                        b_cuoc_chinh = Math.Round(b_cuoc_chinh / 1.1, 0, MidpointRounding.AwayFromZero);
                        b_cuoc_bs = Math.Round(b_cuoc_bs / 1.1, 0, MidpointRounding.AwayFromZero);
                        b_cong = b_cuoc_chinh + b_cuoc_bs;
                        b_ppnl = Math.Round(b_ppnl / 1.1, 0, MidpointRounding.AwayFromZero);
                    }
                    b_vat_tien = 0;
                    b_thu = b_cong + b_ppnl;
                }
                gr_lke.Rows[b_dong].Cells["tong_cuoc"].Value = b_cong + b_ppnl;
                gr_lke.Rows[b_dong].Cells["cuoc_phat"].Value = b_cuoc_phatqd;
                gr_lke.Rows[b_dong].Cells["p_phi"].Value = b_ppnl;
                gr_lke.Rows[b_dong].Cells["vat"].Value = b_vat_tien;
                gr_lke.Rows[b_dong].Cells["dthu"].Value = b_thu;
                // tinh tiền quy đổi
                if (ma_nt.Text == "USD")
                {
                    gr_lke.Rows[b_dong].Cells["dthu_qd"].Value = Math.Round(b_thu * b_tg, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    gr_lke.Rows[b_dong].Cells["dthu_qd"].Value = b_thu;
                }
            }
            catch (Exception ex)
            {
                gr_lke.Rows[b_dong].Cells["tong_cuoc"].Value = "";
            }
        }
        /// <summary>
        /// Floors the parsed number: 12.7 gives 12 and -1.5 gives -2. Null input, text that is not
        /// a number in the current culture, or a value outside int range (which overflows int.Parse
        /// or prints in exponent form) gives 0.
        /// </summary>
        private int chuyen_int(String b_bien)
        {
            int b_kq;
            try
            {
                b_kq = int.Parse(Math.Floor(double.Parse(b_bien)).ToString());
            }
            catch
            {
                b_kq = 0;
            }
            return b_kq;
        }
        /// <summary>
        /// Parses with the current culture. Null, empty or non-numeric text gives 0, so a blank
        /// grid cell counts as zero in the totals.
        /// </summary>
        private double chuyen_double(String b_bien)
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
        /// <summary>
        /// Checks a table of entered rows before saving and returns 1 if all pass, or 0 at the
        /// first failure after showing a message. Failures activate grid row i, cell j, so the
        /// table's rows and columns must line up with the grid's. The table is changed in place:
        /// ma_dvi and ma_dvi_htai are overwritten and empty values become 0. It needs cuoc_chinh,
        /// cuoc_bs, p_phi, tong_cuoc, vat, dthu, dthu_qd and so_hieu columns, because DataRow
        /// throws on an unknown column name.
        /// </summary>
        private int ktra_th_bp(ref DataTable b_dt)
        {
            Cthuvien.se.se_nsd rs = Cthuvien.se.Fse_KTRA();
            string b_ma_dvi = rs.ma_dvi;
            // Customer codes are checked against Cthuvien.se.b_dt_ma_kh, so an empty table
            // triggers kenh.CHUAN_BI_SO_LIEU_SESSION first. If the table is still empty, every
            // ma_kh is rejected.
            if (Cthuvien.se.b_dt_ma_kh.Rows.Count == 0)
            {
                kenh.CHUAN_BI_SO_LIEU_SESSION();
            }
            for (int i = 0; i < b_dt.Rows.Count; i++)
            {
                for (int j = 0; j < b_dt.Columns.Count; j++)
                {
                    string b_kieu = b_dt.Columns[j].ColumnName;
                    string b_gia_tri = b_dt.Rows[i][j].ToString();
                    switch (b_kieu)
                    {
                        case "ma_kh":
                            // The entered value must equal the trimmed stored code exactly; the
                            // entered value itself is not trimmed, so trailing spaces fail.
                            string b_kq = "K";
                            for (int k = 0; k < Cthuvien.se.b_dt_ma_kh.Rows.Count; k++)
                            {
                                if (b_gia_tri == Cthuvien.se.b_dt_ma_kh.Rows[k]["ma"].ToString().Trim())
                                {
                                    b_kq = "C";
                                    break;
                                }
                            }
                            if (b_kq == "K")
                            {
                                MessageBox.Show("Mã khách hàng không hợp lệ");
                                gr_lke.Rows[i].Cells[j].Activate();
                                return 0;
                            }
                            break;
                        case "bang_cuoc":
                            // A tariff of 0 passes only when the khai_thac switch is C.
                            if (b_gia_tri == "0")
                            {
                                if (lenh.FQL_KTRA("khai_thac") != "C")
                                {
                                    MessageBox.Show("Lỗi: chưa chọn tuyến phát: Lỗi");
                                    gr_lke.Rows[i].Cells[j].Activate();
                                    return 0;
                                }

                            }
                            break;
                        case "kluong":
                           double b_khoi_luong = Cthuvien.chuyen.OBJ_N(b_gia_tri);
                            // A zero weight is accepted only for units 631, 160 and 720.
                            if (b_khoi_luong == 0)
                            {
                                if (rs.ma_dvi == "631" || rs.ma_dvi == "160" || rs.ma_dvi == "720") { }
                                else
                                {
                                    MessageBox.Show("Khối lượng không hợp lệ");
                                    gr_lke.Rows[i].Cells[j].Activate();
                                    return 0;
                                }
                            }
                            break;
                        case "tinh":
                            string b_tinh = Cthuvien.chuyen.OBJ_S(b_gia_tri);
                            if (b_tinh == "" || b_tinh == "0")
                            {
                                MessageBox.Show("Nơi đến không hợp lệ STT: " + gr_lke.Rows[i].Cells["stt"].Value.ToString());
                                gr_lke.Rows[i].Cells[j].Activate();
                                return 0;
                            }
                            break;
                        case "huyen":
                            string b_huyen = Cthuvien.chuyen.OBJ_S(b_gia_tri);
                            // Only 0 and 1 are accepted, the same values cuoc_bs_dong reads as the
                            // district flag.
                            if (b_huyen != "0" & b_huyen != "1")
                            {
                                MessageBox.Show("Huyện không hợp lệ STT: " + gr_lke.Rows[i].Cells["stt"].Value.ToString());
                                gr_lke.Rows[i].Cells[j].Activate();
                                return 0;
                            }
                            break;
                        case "stt":
                            string b_stt = Cthuvien.chuyen.OBJ_S(b_gia_tri);
                            try
                            {
                                int x = int.Parse(b_stt);
                            }
                            catch
                            {
                                MessageBox.Show("STT không hợp lệ -STT: " + gr_lke.Rows[i].Cells["stt"].Value.ToString());
                                gr_lke.Rows[i].Cells[j].Activate();
                                return 0;
                            }
                            break;
                        case "ma_dvi":
                            // These two columns are not checked. They are overwritten with the
                            // session unit and the sending-province text.
                            b_dt.Rows[i][j] = b_ma_dvi;
                            break;
                        case "ma_dvi_htai":
                            b_dt.Rows[i][j] = tinh_gui.Text;
                            break;
                        case "tong_cuoc":
                            string b_ma_dvi1 = gr_lke.Rows[i].Cells["ma_kh"].Text;
                            // Unit 250 skips this check for five listed customer codes. Otherwise
                            // an empty or 0 tong_cuoc fails unless b_kieu_cty is 740 or 200, and
                            // the cell is put into edit mode.
                            if (rs.ma_dvi == "250" && (b_ma_dvi1 == "TTHY" || b_ma_dvi1 == "TTCM" || b_ma_dvi1 == "TTHCM" || b_ma_dvi1 == "TTBG" || b_ma_dvi1 == "TTBN"))
                            { }
                            else if (b_gia_tri == "" || b_gia_tri == "0")
                            {
                                if (b_kieu_cty == "740" || b_kieu_cty == "200")
                                { }
                                else
                                {
                                    MessageBox.Show("Lỗi: Chưa nhập cước " + i.ToString() + " " + gr_lke.Rows[i].Cells["tinh"].Text);
                                    gr_lke.Rows[i].Cells[j].Activate();
                                    gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                                    return 0;
                                }
                            }
                            break;
                        case "ng_nhan":
                            // The receiving-staff rule depends on the row's pt_tt. T needs a staff
                            // code found in Cthuvien.se.b_dt_cbo (upper-cased), and P needs a
                            // payer code. C is compared case-insensitively, unlike T and P, and is
                            // checked only for unit 640.
                            string b_pt_tt = b_dt.Rows[i]["pt_tt"].ToString();
                            if (b_pt_tt == "T")
                            {
                                if (b_gia_tri == "")
                                {
                                    MessageBox.Show("Lỗi: Thanh toán tiền-Nhập mã nhân viên nhận");
                                    gr_lke.Rows[i].Cells[j].Activate();
                                    return 0;
                                }
                                else
                                {
                                    int m = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_cbo, "ma", b_gia_tri.ToUpper());
                                    if (m < 0)
                                    {
                                        MessageBox.Show("Lỗi:Thanh toán tiền- Mã nhân viên chưa khai báo");
                                        return 0;
                                    }
                                }
                            }
                            else if (b_pt_tt == "P")
                            {
                                if (b_kieu_cty == "740" || b_kieu_cty == "200" || b_ma_dvi == "610") { }
                                else
                                {
                                    if (b_gia_tri != "" & b_gia_tri != "0")
                                    {
                                        // The first character picks the payer type and the rest is
                                        // the code. KABC looks up customer ABC; DXYZ looks up XYZ
                                        // among units and then among customers. Any other prefix
                                        // fails.
                                        string b_chuoi = b_gia_tri;
                                        string b_dt_tt = b_chuoi.Substring(0, 1);
                                        string b_ma = b_chuoi.Substring(1, b_chuoi.Length - 1);
                                        if (b_dt_tt == "K")
                                        {
                                            int m = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ma", b_ma);
                                            if (m < 0)
                                            {
                                                MessageBox.Show("Lỗi:Mã khách hàng chưa khai báo");
                                                return 0;
                                            }
                                        }
                                        else if (b_dt_tt == "D")
                                        {
                                            int m = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_dvi, "ma", b_ma);
                                            if (m < 0)
                                            {
                                                m = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ma", b_ma);
                                                if (m < 0)
                                                {
                                                    MessageBox.Show("Lỗi:Đối tượng thu hộ chưa khai báo");
                                                    return 0;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            MessageBox.Show("Lỗi: NNTT-Nhập đối tượng thanh toán: D-đơn vị, Đối tác;K-Khách hàng " + " STT:" + gr_lke.Rows[i].Cells["stt"].Value.ToString());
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
                            else if (b_pt_tt.ToUpper() == "C")
                            {
                                if (b_gia_tri.Trim() != "" & b_gia_tri.Trim() != "0" && rs.ma_dvi == "640")
                                {
                                    int m = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_cbo, "ma", b_gia_tri.ToUpper());
                                    if (m < 0)
                                    {
                                        MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo");
                                        gr_lke.Rows[i].Cells[j].Activate();
                                        gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                                        return 0;
                                    }
                                }
                            }
                            break;
                        case "ng_phat":
                            if (rs.ma_dvi == "200") { }
                            break;
                        case "ma_tinh":
                            string b_ma_tinh = b_dt.Rows[i]["ma_tinh"].ToString();
                            // A three-character ma_tinh is rejected; any other length passes.
                            if (b_ma_tinh.Length == 3)
                            {
                                MessageBox.Show("Mã tỉnh không hợp lệ");
                                return 0;
                            }
                            break;
                        default:
                            break;
                    }
                    // Blank values become 0 only after the column's own check, so the checks above
                    // still see the empty text.
                    if (b_dt.Rows[i][j].ToString() == "" || b_dt.Rows[i][j] == null)
                    {
                        b_dt.Rows[i][j] = "0";
                    }
                    // This runs inside the column loop, so the totals are rechecked for every
                    // column, and a mismatch stops the walk before later columns are validated.
                    // Example: cuoc_chinh 100000, cuoc_bs 5000 and p_phi 15750 sum to 120750; a
                    // tong_cuoc of 120752 passes and 120753 fails. Unit 631 is exempt.
                    double b_cuoc_chinh = Math.Round(Cthuvien.chuyen.OBJ_N(b_dt.Rows[i]["cuoc_chinh"]) + Cthuvien.chuyen.OBJ_N(b_dt.Rows[i]["cuoc_bs"]) + Cthuvien.chuyen.OBJ_N(b_dt.Rows[i]["p_phi"]), 0);
                    b_cuoc_chinh = Math.Round(b_cuoc_chinh, 4);
                    if (Math.Abs(b_cuoc_chinh - Cthuvien.chuyen.OBJ_N(b_dt.Rows[i]["tong_cuoc"])) > 2)
                    {
                        if (rs.ma_dvi != "631")
                        {
                            MessageBox.Show("Lỗi :không đồng bộ cước bill: " + b_dt.Rows[i]["so_hieu"].ToString());
                            gr_lke.Rows[i].Activate(); return 0;
                        }
                    }
                    // Here b_vat_tien holds the rounded charge sum plus vat. For VND it must match
                    // the rounded dthu within 2, and units 610, 590, 591 and 631 skip this check.
                    double b_vat_tien = Math.Round(b_cuoc_chinh + Cthuvien.chuyen.OBJ_N(b_dt.Rows[i]["vat"]), 0);
                    if (rs.ma_dvi == "610" || rs.ma_dvi == "590" || rs.ma_dvi == "591" || rs.ma_dvi == "631") { }
                    else
                    {
                        if (Math.Abs(b_vat_tien - Math.Round(Cthuvien.chuyen.OBJ_N(b_dt.Rows[i]["dthu"]), 0)) > 2 & ma_nt.Text == "VND")
                        {
                            MessageBox.Show("Lỗi 1:không đồng bộ cước bill " + b_dt.Rows[i]["so_hieu"].ToString());
                            gr_lke.Rows[i].Activate(); return 0;
                        }
                    }
                    // For VND, dthu_qd must equal dthu within 2. Rows priced by tong_cuoc1 or
                    // tong_cuoc_dong meet this, since both copy dthu for every currency except
                    // USD. Unit 631 is exempt.
                    if (Math.Abs(Math.Round(Cthuvien.chuyen.OBJ_N(b_dt.Rows[i]["dthu_qd"]), 0) - Math.Round(Cthuvien.chuyen.OBJ_N(b_dt.Rows[i]["dthu"]), 0)) > 2 & ma_nt.Text == "VND")
                    {
                        if (rs.ma_dvi != "631")
                        {
                            MessageBox.Show("Lỗi 2: không đồng bộ cước bill 1:  " + b_dt.Rows[i]["so_hieu"].ToString());
                            gr_lke.Rows[i].Activate(); return 0;
                        }
                    }
                }
            }
            // Reached only when every column of every row has passed.
            return 1;
        }
    }
}
