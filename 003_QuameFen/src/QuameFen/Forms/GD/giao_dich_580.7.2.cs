/*
 * Works out extra charges, totals, surcharge fees, VAT and revenue for the shipment rows of grid
 * gr_lke, and checks a DataTable of those rows before it is used further. cuoc_bs_dong builds a
 * row's cuoc_bs and cuoc_phat_bs from COD amounts in Cthuvien.se.ket_qua, matching entries in
 * Cthuvien.se.dv_gt and a P_CUOC_DV call for any service codes still left, and keeps the priced
 * service rows in b_dt_dv_cd. tong_cuoc1 (active row) and tong_cuoc_dong (row by index) then read
 * cuoc_chinh, cuoc_bs and related cells and write tong_cuoc, p_phi, vat, dthu and dthu_qd, so
 * cuoc_bs has to be filled before totals are computed. They share the form fields b_phu_phi,
 * b_vat, b_vat_dv and b_tg; tong_cuoc1 loads b_phu_phi and sets both VAT rates, while
 * tong_cuoc_dong only reads them. ktra_th_bp walks the table cell by cell, fills unit columns and
 * blanks, cross-checks totals, and stops with 0 at the first error after showing a message.
 */
using System;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_580  : Cthuvien.fnhap
    {
        #region ********* Cap nhat cuoc boi sung ************
        /// <summary>
        /// Tinh cuoc bo sung khi nhap lstt
        /// </summary>
        /// <param name="b_dong">stt cua hang trong gr_lke</param>
        private void cuoc_bs_dong(int b_dong)
        {
            // Any exception in this method, such as a missing cell or a failed lookup, lands in
            // the outer catch. That catch sets cuoc_bs to 0 but leaves cuoc_phat_bs as it was.
            try
            {
                // b_cuoc and b_cuoc_dtac hold services priced by P_CUOC_DV, b_tong_cuoc and
                // b_tong_cuoc_dtac hold services taken from dv_gt, and b_cuoc_cod and
                // b_cuoc_cod_dtac hold COD. The _dtac sums end up in cuoc_phat_bs.
                double b_tong_cuoc = 0, b_tong_cuoc_dtac = 0, b_cuoc_cod = 0, b_cuoc_cod_dtac = 0, b_cuoc = 0, b_cuoc_dtac = 0;
                System.Data.DataTable b_dt = new DataTable();
                // vung_sau is the row's comma-separated list of service codes. It is cut down
                // below so that only codes not priced elsewhere reach P_CUOC_DV.
                string vung_sau = gr_lke.Rows[b_dong].Cells["vung_sau"].Text;
                string so_hieu = gr_lke.Rows[b_dong].Cells["so_hieu"].Text;
                // COD is priced from the ket_qua row with the same so_hieu, as cuoc_cod plus
                // cuoc_ct, and as cuoc_cod_dtac plus cuoc_ct_dtac for the partner side. The code
                // is then removed from the list, e.g. "A,COD,B" becomes "A,,B" and then "A,B".
                if (vung_sau.Contains("COD")==true)
                {
                    int k = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.ket_qua, "so_hieu", so_hieu);
                    b_cuoc_cod = Cthuvien.chuyen.OBJ_N(Cthuvien.se.ket_qua.Rows[k]["cuoc_cod"]) + Cthuvien.chuyen.OBJ_N(Cthuvien.se.ket_qua.Rows[k]["cuoc_ct"]);
                    b_cuoc_cod_dtac = Cthuvien.chuyen.OBJ_N(Cthuvien.se.ket_qua.Rows[k]["cuoc_cod_dtac"]) + Cthuvien.chuyen.OBJ_N(Cthuvien.se.ket_qua.Rows[k]["cuoc_ct_dtac"]);
                    vung_sau = vung_sau.Replace("COD", "");
                    vung_sau = vung_sau.Replace(",,", ",");
                }
                {
                    // Errors in this step are swallowed, so any removals and totals already made
                    // stay in place and the method carries on.
                    try
                    {
                        if (Cthuvien.se.dv_gt.Rows.Count > 0)
                        {
                            for (int i = 0; i < Cthuvien.se.dv_gt.Rows.Count; i++)
                            {
                                // Each dv_gt row with this so_hieu adds its cuoc and cuoc_dtac and
                                // strips its ma from vung_sau, so that code is not priced a second
                                // time by P_CUOC_DV. Regex.Replace treats ma as a regular
                                // expression pattern.
                                if (Cthuvien.se.dv_gt.Rows[i]["so_hieu"].ToString() == so_hieu)
                                {
                                    b_tong_cuoc += Cthuvien.chuyen.OBJ_N(Cthuvien.se.dv_gt.Rows[i]["cuoc"].ToString());
                                    vung_sau = System.Text.RegularExpressions.Regex.Replace(vung_sau, Cthuvien.se.dv_gt.Rows[i]["ma"].ToString(), "");
                                    b_tong_cuoc_dtac += Cthuvien.chuyen.OBJ_N(Cthuvien.se.dv_gt.Rows[i]["cuoc_dtac"].ToString());
                                }
                            }
                            // Tidies the list after removals. For example, removing A from "A,B"
                            // leaves ",B", which becomes "B". If vung_sau is now empty, Substring
                            // throws, the catch above absorbs it, and the list stays empty.
                            vung_sau=System.Text.RegularExpressions.Regex.Replace(vung_sau, ",,", ",");
                            if (vung_sau.Substring(0, 1) == ",") vung_sau = vung_sau.Substring(1);
                        }
                    }
                    catch (Exception) { }
                    
                }
                // Service pricing runs only while codes remain. With none left, b_cuoc is 0 and
                // the row still gets the COD and dv_gt amounts at the end.
                if (vung_sau.Trim() != "")
                {
                    string ma_bcuoc = "";
                    // If no price table is selected, SelectedValue is null, ToString throws, and
                    // ma_bcuoc stays "".
                    try { ma_bcuoc = this.ma_bcuoc.SelectedValue.ToString(); }
                    catch { }
                    // Commas are stripped from the weight text, so "1,500" is passed as "1500".
                    string kluong = gr_lke.Rows[b_dong].Cells["kluong"].Text.Replace(",", "");
                    string ma_kh = gr_lke.Rows[b_dong].Cells["ma_kh"].Text;
                    string tinh = gr_lke.Rows[b_dong].Cells["tinh"].Text;
                    int huyen = 0;
                    // huyen becomes 1 only when the cell text is exactly "1". ma_nt becomes 1 for
                    // any currency other than VND.
                    if (gr_lke.Rows[b_dong].Cells["huyen"].Text == "1") huyen = 1;
                    int ma_nt = 0; string lan_phat = vung_sau;
                    if (this.ma_nt.Text != "VND") ma_nt = 1;
                    // b_loi_dv is cleared on every pass that reaches pricing. It is set to "loi"
                    // only when P_CUOC_DV throws.
                    b_loi_dv = "";
                    // tinh gui/nhan phia dtac
                    string ma_tinh1 = tinh_gui.Text;
                    // The sender province comes from tinh_gui and the date number from ngay_nh
                    // through CNG_SO. Both are passed to P_CUOC_DV.
                    int ngay_nhan1 = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);
                    try
                    {
                        //Tinh cuoc dich vu
                        if (lan_phat.Trim() != "")
                        {
                            // A result with a single column is treated as an error table, and its
                            // "loi" text is shown. The method then returns without touching
                            // cuoc_bs, cuoc_phat_bs or b_dt_dv_cd.
                            b_dt = P_CUOC_DV(2, ma_kh, ma_bcuoc, lan_phat, kluong, tinh, huyen, ma_nt, "0", "0", ma_tinh1, ngay_nhan1);
                            if (b_dt.Columns.Count == 1)
                            {
                                MessageBox.Show(b_dt.Rows[0]["loi"].ToString());
                                return;
                            }
                            // The charges are summed over all returned rows. so_hieu and kgia="0"
                            // columns are then added so these rows can be traced back to this bill
                            // inside b_dt_dv_cd.
                            b_cuoc = Cthuvien.bang.Fn_TIM_TONG(b_dt, "cuoc");
                            b_cuoc_dtac = Cthuvien.bang.Fn_TIM_TONG(b_dt, "cuoc_dtac");
                            Cthuvien.bang.P_THEM_COL(ref b_dt,"so_hieu", so_hieu);
                            Cthuvien.bang.P_THEM_COL(ref b_dt, "kgia","0");
                        }

                    }
                    catch (Exception ex)
                    {
                        // On an exception the message is shown and b_loi_dv is flagged. The method
                        // returns, leaving the row's charge cells unchanged.
                        MessageBox.Show(ex.Message);
                        b_loi_dv = "loi";
                        return;
                    }
                    //luu  cac dich vu vao b_dt_dv_cd
                    {
                        try
                        {
                            // The bill's earlier service rows are removed before the new ones are
                            // added, so pricing the same row again does not duplicate them. If
                            // either call throws, b_dt_dv_cd is replaced by a copy of b_dt.
                            Cthuvien.bang.P_BO_HANG(ref b_dt_dv_cd, "so_hieu", so_hieu);
                            Cthuvien.bang.P_THEM_HANG(ref b_dt_dv_cd, b_dt);
                        }
                        catch
                        {
                            b_dt_dv_cd = b_dt.Copy();
                        }
                    }
                }
                else b_cuoc = 0;
                // Example: P_CUOC_DV gives 5000, COD gives 3000 and dv_gt gives 2000, so cuoc_bs
                // becomes 10000. The partner-side amounts are added the same way into
                // cuoc_phat_bs.
                b_cuoc += b_cuoc_cod + b_tong_cuoc;
                b_cuoc_dtac += b_cuoc_cod_dtac + b_tong_cuoc_dtac;
                // tong_cuoc1 and tong_cuoc_dong read these cells later as the extra charge.
                gr_lke.Rows[b_dong].Cells["cuoc_bs"].Value = b_cuoc;
                gr_lke.Rows[b_dong].Cells["cuoc_phat_bs"].Value = b_cuoc_dtac;
            }
            catch (Exception) { gr_lke.Rows[b_dong].Cells["cuoc_bs"].Value = 0; }
        }
        #endregion

        #region ********* Cap nhat tong cuoc khi thay doi mot hang cua gr_lke ************

        /// <summary>
        /// Recomputes the totals of gr_lke.ActiveRow. Unlike tong_cuoc_dong, it nets cuoc_hx out of
        /// the base, applies unit- and price-table-specific surcharge rules, loads b_phu_phi when
        /// it is zero, and sets b_vat and b_vat_dv from the entry date.
        /// </summary>
        private void tong_cuoc1()
        {
            // Any exception blanks only the active row's tong_cuoc cell. The other output cells
            // keep their earlier values.
            try
            {
                Cthuvien.se.se_nsd se_nsd1 = Cthuvien.se.Fse_KTRA();
                // chuyen_double turns blank or unparsable text into 0. cuoc is cuoc_chinh less
                // cuoc_hx and serves as the base for some surcharge branches.
                double cuoc_chinh = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_chinh"].Text);
                double cuoc_hx = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_hx"].Text);
                double cuoc = cuoc_chinh - cuoc_hx;
                double cuoc_phat = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_phat"].Text);
                double cuoc_bs = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_bs"].Text);
                string b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                string ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                string huyen = gr_lke.ActiveRow.Cells["huyen"].Text;

                double phu_phi = 0.0D;
                // COD here is read from the row's own cuoc_cod and cuoc_ct cells, not from
                // ket_qua.
                double cuoc_cod = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_cod"].Text) + chuyen_double(gr_lke.ActiveRow.Cells["cuoc_ct"].Text);
                // tong_cuoc is the charge without cuoc_hx plus the extra charge. The surcharge and
                // VAT are built on top of it.
                double tong_cuoc = cuoc + cuoc_bs;
                double p_phat = cuoc_phat;
                double vat_thanh_tien = 0;
                double b_vat_tu_ct = 0;

                string ma_bcuoc = P_HOI_BCUOC(ma_kh);
                // A zero rate is taken to mean not yet loaded, so P_HOI_PPNL is called whenever
                // b_phu_phi is 0.
                if (b_phu_phi == 0) P_HOI_PPNL();
                // With the ppnl_dv flag set to "C", unit 710 takes the rate on cuoc with default
                // banker's rounding. Other units then use the ppnl_cod flag to decide whether COD
                // stays in the base. Example: tong_cuoc 100000, cuoc_cod 20000 and a rate of 10
                // give 10000 when the flag is "C" and 8000 otherwise.
                if (Cthuvien.lenh.FQL_KTRA("ppnl_dv") == "C")
                {
                    if (se_nsd1.ma_dvi == "710") phu_phi = Math.Round(cuoc * b_phu_phi / 100);
                    else if (Cthuvien.lenh.FQL_KTRA("ppnl_cod") == "C")
                        phu_phi = Math.Round(tong_cuoc * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                    else phu_phi = Math.Round((tong_cuoc - cuoc_cod) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                }
                else if (se_nsd1.ma_dvi == "210" && (P_HOI_BCUOC(ma_kh) == "SSD0017" || P_HOI_BCUOC(ma_kh) == "SD2000" 
                    || P_HOI_BCUOC(ma_kh) == "SD2005" || P_HOI_BCUOC(ma_kh) == "SD2010" || P_HOI_BCUOC(ma_kh) == "SD2015"
                    || P_HOI_BCUOC(ma_kh) == "SD2020" || P_HOI_BCUOC(ma_kh) == "SD2025" || P_HOI_BCUOC(ma_kh) == "SD0017" 
                    || P_HOI_BCUOC(ma_kh) == "SD0517" || P_HOI_BCUOC(ma_kh) == "SD1017" || P_HOI_BCUOC(ma_kh) == "SD1517"
                    || P_HOI_BCUOC(ma_kh) == "SD3019ACB" || P_HOI_BCUOC(ma_kh) == "SATRAFOOD" || P_HOI_BCUOC(ma_kh) == "SD3019."))
                {
                    // For unit 210 with one of the listed price tables, the same COD rule applies
                    // even without ppnl_dv. The result is rounded half away from zero to a whole
                    // number.
                    if (Cthuvien.lenh.FQL_KTRA("ppnl_cod") == "C")
                        phu_phi = Math.Round(tong_cuoc * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                    else phu_phi = Math.Round((tong_cuoc - cuoc_cod) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                }
                else if (se_nsd1.ma_dvi == "400" && P_HOI_BCUOC(ma_kh) == "C1HT")
                {
                    // Unit 400 with price table C1HT follows the same COD rule as the branch
                    // above.
                    if (Cthuvien.lenh.FQL_KTRA("ppnl_cod") == "C")
                        phu_phi = Math.Round(tong_cuoc * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                    else phu_phi = Math.Round((tong_cuoc - cuoc_cod) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    // This is the default path. With ppnl_hx set to "C" the base is cuoc_chinh.
                    // Otherwise rows with huyen "1" use cuoc (net of cuoc_hx) and other rows use
                    // cuoc_chinh, rounded to 3 decimals.
                    if (Cthuvien.lenh.FQL_KTRA("ppnl_hx") == "C")
                        phu_phi = Math.Round(cuoc_chinh * b_phu_phi / 100, 3);
                    else
                    {
                        if (huyen == "1") phu_phi = Math.Round(cuoc * b_phu_phi / 100, 3);
                        else phu_phi = Math.Round(cuoc_chinh * b_phu_phi / 100, 3);
                    }
                }

                //TInh vat gtri gia tăng
                if (Cthuvien.chuyen.CNG_SO(ngay_nh.Text) < 20230700)
                {
                    // Entry dates whose CNG_SO number is below the cutoff get rate 10, and later
                    // ones get 8. Both rates are set to the same value here.
                    b_vat = 10;
                    b_vat_dv = 10;
                }
                else
                {
                    b_vat = 8;
                    b_vat_dv = 8;
                }

                // Converts the percentage to a fraction, so 8 becomes 0.08.
                b_vat_tu_ct = b_vat / 100;

                // For VND with a positive rate, VAT is (tong_cuoc + phu_phi) times the rate, e.g.
                // (100000 + 8000) * 0.08 = 8640. When b_vat_dv is 0, only cuoc_chinh plus the
                // surcharge is taxed, and cuoc_bs/11 is added as the VAT already inside it.
                if (ma_nt.Text == "VND")
                {
                    if (b_vat > 0)
                    {
                        if (b_vat_dv == 0)
                            vat_thanh_tien = Math.Round((cuoc_chinh + phu_phi) * b_vat_tu_ct, 3, MidpointRounding.AwayFromZero) + Math.Round(cuoc_bs / 11, 3, MidpointRounding.AwayFromZero);
                        else vat_thanh_tien = Math.Round((tong_cuoc + phu_phi) * b_vat_tu_ct, 3, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        // With a zero rate the divisor is 10, so VAT becomes one tenth of the
                        // base, e.g. 110000 gives 11000.
                        vat_thanh_tien = Math.Round((tong_cuoc + phu_phi) / (10 + b_vat_tu_ct * 10), 3, MidpointRounding.AwayFromZero);
                    }
                }
                else
                {
                    // For other currencies the surcharge is recomputed from tong_cuoc, which
                    // overrides every branch above. VAT is then kept to 4 decimals.
                    phu_phi = Math.Round(tong_cuoc * b_phu_phi / 100, 3, MidpointRounding.AwayFromZero);
                    if (b_vat > 0)
                    {
                        vat_thanh_tien = Math.Round((tong_cuoc + phu_phi) * b_vat_tu_ct, 4, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        vat_thanh_tien = Math.Round((tong_cuoc + phu_phi) / (10 + b_vat_tu_ct * 10), 3, MidpointRounding.AwayFromZero);
                    }
                }
                // Revenue is the total plus surcharge plus VAT. Example: 108000 + 8640 = 116640.
                double b_dthu = tong_cuoc + phu_phi;
                if (b_vat > 0)
                {
                    // For unit 802 and this one customer code, VAT is cut to its whole part before
                    // being added to revenue.
                    if (se_nsd1.ma_dvi == "802" && ma_kh == "NUIPHAOCODONG")
                    {
                        try
                        {
                            vat_thanh_tien = int.Parse(Math.Truncate(vat_thanh_tien).ToString());
                        }
                        catch { }

                    }
                    // When b_vat_dv is 0, revenue is rebuilt with cuoc_bs reduced by its VAT
                    // share, and the split VAT is added back.
                    if (b_vat_dv > 0) b_dthu += Math.Round(vat_thanh_tien, 3);
                    else b_dthu = cuoc_chinh + Math.Round((cuoc_bs / (10 + b_vat_tu_ct)) * 10, 3, MidpointRounding.AwayFromZero) + phu_phi + vat_thanh_tien;
                }
                //Luu:Khach hang khong co hoa don COD nhu binh dinh rieng , thi coi kh minh ko coi gia tri gia tang COd, thu tra coi
                if (chk_vat.Checked == false)
                {
                    // With chk_vat unchecked, VAT is zeroed and revenue becomes total plus
                    // surcharge. When b_vat is also 0, the amounts are first treated as 10%
                    // VAT-inclusive, e.g. 110000 / 1.1 = 100000.
                    if (b_vat == 0)
                    {
                        cuoc_chinh = Math.Round(cuoc_chinh / 1.1, 3, MidpointRounding.AwayFromZero);
                        cuoc_bs = Math.Round(cuoc_bs / 1.1, 3, MidpointRounding.AwayFromZero);
                        tong_cuoc = cuoc_chinh + cuoc_bs;
                        phu_phi = Math.Round(phu_phi / 1.1, 3, MidpointRounding.AwayFromZero);

                    }
                    vat_thanh_tien = 0;
                    b_dthu = tong_cuoc + phu_phi;
                }
                // The tong_cuoc cell gets the total including the surcharge, unlike the local
                // variable of the same name. cuoc_phat is written back unchanged.
                gr_lke.ActiveRow.Cells["tong_cuoc"].Value = tong_cuoc + phu_phi;
                gr_lke.ActiveRow.Cells["cuoc_phat"].Value = p_phat;
                gr_lke.ActiveRow.Cells["p_phi"].Value = phu_phi;
                gr_lke.ActiveRow.Cells["vat"].Value = vat_thanh_tien;
                gr_lke.ActiveRow.Cells["dthu"].Value = b_dthu;
                // USD revenue is converted with b_tg and rounded to a whole number. Any other
                // currency is copied as is.
                if (ma_nt.Text == "USD")
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = Math.Round(b_dthu * b_tg, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = b_dthu;
                }

            }
            catch (Exception)
            {
                gr_lke.ActiveRow.Cells["tong_cuoc"].Value = "";
            }
        }

        /// <summary>
        /// Recomputes the totals of the row at index b_dong, giving whole-number results for VND.
        /// It does not subtract cuoc_hx, does not load b_phu_phi, and does not set b_vat or
        /// b_vat_dv; it uses whatever values those fields already hold.
        /// </summary>
        private void tong_cuoc_dong(int b_dong)
        {
            try
            {
                double cuoc_chinh = chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Text);
                double cuoc_phat = chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_phat"].Text);
                double cuoc_bs = chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_bs"].Text);
                string b_so_hieu = gr_lke.Rows[b_dong].Cells["so_hieu"].Text;
                double cuoc_cod = 0, phu_phi = 0;
                // COD is looked up in ket_qua by so_hieu. If the lookup throws, cuoc_cod stays 0
                // and the full base is used for the surcharge.
                try
                {
                    int k = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.ket_qua, "so_hieu", b_so_hieu);
                    cuoc_cod = Cthuvien.chuyen.OBJ_N(Cthuvien.se.ket_qua.Rows[k]["cuoc_cod"].ToString()) + Cthuvien.chuyen.OBJ_N(Cthuvien.se.ket_qua.Rows[k]["cuoc_ct"].ToString());

                }
                catch { }
                // tinh_phi, the main charge plus the extra charge, is the base for both the
                // surcharge and VAT.
                double tinh_phi = cuoc_chinh + cuoc_bs; double cuoc_ls = cuoc_phat;
                double phu_phi_ls = 0;
                double vat_thanh_tien = 0;
                // This uses the same ppnl_dv and ppnl_cod rule as tong_cuoc1 but with no unit or
                // price-table exceptions. Without ppnl_dv the rate applies to cuoc_chinh with
                // default banker's rounding.
                if (Cthuvien.lenh.FQL_KTRA("ppnl_dv") == "C")
                {
                    if (Cthuvien.lenh.FQL_KTRA("ppnl_cod") == "C")
                        phu_phi_ls = Math.Round(tinh_phi * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                    else phu_phi_ls = Math.Round((tinh_phi - cuoc_cod) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    phu_phi_ls = Math.Round(cuoc_chinh * b_phu_phi / 100);
                }
                //Tinh vat gtri gia tan
                if (ma_nt.Text == "VND")
                {
                    // For VND VAT is one tenth of the base, and b_vat only chooses the branch.
                    // Example: (100000 + 10000) / 10 = 11000. When b_vat_dv is 0, cuoc_bs/11 is
                    // the VAT taken out of an inclusive extra charge.
                    if (b_vat > 0)
                    {
                        if (b_vat_dv == 0)
                            vat_thanh_tien = Math.Round((cuoc_chinh + phu_phi_ls) / 10, 0, MidpointRounding.AwayFromZero) + Math.Round(cuoc_bs / 11, 0, MidpointRounding.AwayFromZero);
                        else vat_thanh_tien = Math.Round((tinh_phi + phu_phi_ls) / 10, 0, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        // With a zero rate VAT is taken out of an inclusive amount, e.g. 110000 /
                        // 11 = 10000.
                        vat_thanh_tien = Math.Round((tinh_phi + phu_phi_ls) / 11, 0, MidpointRounding.AwayFromZero);
                    }
                }
                else
                {
                    // For other currencies the surcharge is recomputed from tinh_phi to 2
                    // decimals. VAT is kept to 4 decimals, or to 2 when it is taken out of an
                    // inclusive amount.
                    phu_phi_ls = Math.Round(tinh_phi * b_phu_phi / 100, 2, MidpointRounding.AwayFromZero);
                    if (b_vat > 0)
                    {
                        vat_thanh_tien = Math.Round((tinh_phi + phu_phi_ls) / 10, 4, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        vat_thanh_tien = Math.Round((tinh_phi + phu_phi_ls) / 11, 2, MidpointRounding.AwayFromZero);
                    }
                }
                // Revenue is the base plus the surcharge, plus VAT when b_vat is positive. With
                // b_vat_dv at 0, cuoc_bs is first reduced to its amount before VAT.
                double b_dthu = tinh_phi + phu_phi_ls;
                if (b_vat > 0)
                {
                    if (b_vat_dv > 0) b_dthu += vat_thanh_tien;
                    else b_dthu = cuoc_chinh + Math.Round(cuoc_bs / 11 * 10, 0, MidpointRounding.AwayFromZero) + phu_phi_ls + vat_thanh_tien;
                }

                //Luu:Khach hang khong co hoa don COD nhu binh dinh rieng , thi coi kh minh ko coi gia tri gia tang COd, thu tra coi
                if (chk_vat.Checked == false)
                {
                    // With chk_vat unchecked this matches tong_cuoc1, except that the
                    // divide-by-1.1 results are rounded to whole numbers.
                    if (b_vat == 0)
                    {
                        cuoc_chinh = Math.Round(cuoc_chinh / 1.1, 0, MidpointRounding.AwayFromZero);
                        cuoc_bs = Math.Round(cuoc_bs / 1.1, 0, MidpointRounding.AwayFromZero);
                        tinh_phi = cuoc_chinh + cuoc_bs;
                        phu_phi_ls = Math.Round(phu_phi_ls / 1.1, 0, MidpointRounding.AwayFromZero);
                    }
                    vat_thanh_tien = 0;
                    b_dthu = tinh_phi + phu_phi_ls;
                }
                // These are the same output cells that tong_cuoc1 fills, so ktra_th_bp checks them
                // the same way whichever method wrote them.
                gr_lke.Rows[b_dong].Cells["tong_cuoc"].Value = (tinh_phi + phu_phi_ls);
                gr_lke.Rows[b_dong].Cells["cuoc_phat"].Value = cuoc_ls;
                gr_lke.Rows[b_dong].Cells["p_phi"].Value = phu_phi_ls;
                gr_lke.Rows[b_dong].Cells["vat"].Value = vat_thanh_tien;
                gr_lke.Rows[b_dong].Cells["dthu"].Value = b_dthu;
                // USD revenue is converted with b_tg, and other currencies are copied, which keeps
                // dthu_qd equal to dthu for VND.
                if (ma_nt.Text == "USD")
                {
                    gr_lke.Rows[b_dong].Cells["dthu_qd"].Value = Math.Round(b_dthu * b_tg, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    gr_lke.Rows[b_dong].Cells["dthu_qd"].Value = b_dthu;
                }

            }
            catch (Exception)
            {
                gr_lke.Rows[b_dong].Cells["tong_cuoc"].Value = "";
            }
        }

        #endregion

        #region **********Ham thu vien*********

        /// <summary>
        /// Parses as double, floors, and converts to int. "3.7" gives 3 and "-2.5" gives -3. Blank,
        /// non-numeric or out-of-range text gives 0, and parsing follows the current culture.
        /// </summary>
        private int chuyen_int(string b_bien)
        {
            int k;
            try { k = int.Parse(Math.Floor(double.Parse(b_bien)).ToString()); }
            catch { k = 0; };
            return k;
        }
        /// <summary>
        /// Any text that fails to parse, including blank, gives 0, so empty grid cells count as
        /// zero in every total. Parsing follows the current culture.
        /// </summary>
        private double chuyen_double(string b_bien)
        {
            double k;
            try { k = double.Parse(b_bien); }
            catch { k = 0; };
            return k;
        }
        #endregion
        #region ********* kiem tra thanh cong phat va bao phat *********

        /// <summary>
        ///kiem tra thanh cong phat 310 va bao phat
        /// </summary>
        /// <param name="b_dt">table dich</param>
        /// <returns>- lenh:0/1</returns>
        private int ktra_th_bp(ref System.Data.DataTable b_dt)
        {
            // The session user's ma_dvi fills the ma_dvi column and decides which checks are
            // relaxed below.
            Cthuvien.se.se_nsd se_nsd1 = Cthuvien.se.Fse_KTRA();
            string ma_dvi = se_nsd1.ma_dvi;

            // The ma_kh and ng_nhan checks search b_dt_ma_kh, so the session lists are prepared
            // first whenever it is empty.
            if (Cthuvien.se.b_dt_ma_kh.Rows.Count == 0)
            {
                Cthuvien.kenh.CHUAN_BI_SO_LIEU_SESSION();
            }

            // Row i of b_dt is assumed to match gr_lke.Rows[i], since errors activate the grid row
            // or cell at the same index. Both must keep the same order and count.
            for (int i = 0; i < b_dt.Rows.Count; i++)
            {
                // Each cell is checked by its column name. The blank-to-"0" step and the total
                // cross-checks sit inside this loop, so they run after every column of the row.
                for (int j = 0; j < b_dt.Columns.Count; j++)
                {
                    int ij;
                    string b_ten = b_dt.Columns[j].ColumnName;
                    string gia_tri = b_dt.Rows[i][j].ToString();
                    switch (b_ten)
                    {
                        // The customer code must equal a trimmed ma in b_dt_ma_kh. The search is
                        // linear and stops at the first match.
                        case "ma_kh":
                            string loi = "K";
                            for (ij = 0; ij < Cthuvien.se.b_dt_ma_kh.Rows.Count; ij++)
                            {
                                if (gia_tri == Cthuvien.se.b_dt_ma_kh.Rows[ij]["ma"].ToString().Trim())
                                {
                                    loi = "C";
                                    break;
                                }
                            }
                            if (loi == "K")
                            {
                                MessageBox.Show("Mã khách hàng không hợp lệ");
                                gr_lke.Rows[i].Cells[j].Activate();
                                return 0;
                            }
                            break;
                        // A price table value of "0" is accepted only when the khai_thac flag is
                        // "C".
                        case "bang_cuoc":
                            if (gia_tri == "0")
                            {
                                if (Cthuvien.lenh.FQL_KTRA("khai_thac") != "C")
                                {
                                    MessageBox.Show("Lỗi: chưa chọn tuyến phát: Lỗi");
                                    gr_lke.Rows[i].Cells[j].Activate();
                                    return 0;
                                }
                            }
                            break;
                        // A zero or unparsable weight is rejected except for units 631, 160 and
                        // 720.
                        case "kluong":
                            double b_kluong = Cthuvien.chuyen.OBJ_N(gia_tri);
                            if (b_kluong == 0)
                            {
                                if (se_nsd1.ma_dvi == "631" || se_nsd1.ma_dvi == "160" || se_nsd1.ma_dvi == "720")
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
                        // A blank or "0" destination province is rejected, and the row's stt is
                        // shown in the message.
                        case "tinh":
                            string b_tinh = Cthuvien.chuyen.OBJ_S(gia_tri);
                            if (b_tinh == "" || b_tinh == "0")
                            {
                                MessageBox.Show("Nơi đến không hợp lệ STT: " + gr_lke.Rows[i].Cells["stt"].Value.ToString());
                                gr_lke.Rows[i].Cells[j].Activate();
                                return 0;
                            }
                            break;
                        // huyen must be exactly "0" or "1", the same flag that cuoc_bs_dong and
                        // tong_cuoc1 read.
                        case "huyen":
                            string b_huyen = Cthuvien.chuyen.OBJ_S(gia_tri);
                            if (b_huyen != "0" && b_huyen != "1")
                            {
                                MessageBox.Show("Huyện không hợp lệ STT: " + gr_lke.Rows[i].Cells["stt"].Value.ToString());
                                gr_lke.Rows[i].Cells[j].Activate();
                                return 0;
                            }
                            break;
                        // stt must parse as an int. The parsed value is not kept.
                        case "stt":
                            string b_stt = Cthuvien.chuyen.OBJ_S(gia_tri);
                            try
                            {
                                int stt = int.Parse(b_stt);
                            }
                            catch
                            {
                                MessageBox.Show("STT không hợp lệ -STT: " + gr_lke.Rows[i].Cells["stt"].Value.ToString());
                                gr_lke.Rows[i].Cells[j].Activate();
                                return 0;
                            }
                            break;                        
                        // ma_dvi and ma_dvi_htai are not validated; they are overwritten with the
                        // session unit and the tinh_gui text.
                        case "ma_dvi":
                            b_dt.Rows[i][j] = ma_dvi;
                            break;
                        case "ma_dvi_htai":
                            b_dt.Rows[i][j] = tinh_gui.Text;
                            break;
                        // A blank or zero total is accepted only for unit 250 with the listed
                        // customer codes, or when b_kieu_cty is 740 or 200. Otherwise the cell is
                        // opened for editing.
                        case "tong_cuoc":
                            string ma_k1 = gr_lke.Rows[i].Cells["ma_kh"].Text;
                            if (se_nsd1.ma_dvi == "250" && (ma_k1 == "TTHY" || ma_k1 == "TTCM" || ma_k1 == "TTHCM" || ma_k1 == "TTBG" || ma_k1 == "TTBN"))
                            {
                            }
                            else
                            {
                                if (gia_tri == "" || gia_tri == "0")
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
                            }
                            break;
                        // The rule for ng_nhan depends on pt_tt in the same row. For "T" the
                        // upper-cased value must be a staff code in b_dt_cbo.
                        case "ng_nhan":
                            string pt_tt = b_dt.Rows[i]["pt_tt"].ToString();
                            if (pt_tt == "T")
                            {
                                if (gia_tri == "")
                                {
                                    MessageBox.Show("Lỗi: Thanh toán tiền-Nhập mã nhân viên nhận");
                                    gr_lke.Rows[i].Cells[j].Activate();
                                    return 0;
                                }
                                else
                                {
                                    int b_tim = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_cbo, "ma", gia_tri.ToUpper());
                                    if (b_tim < 0)
                                    {
                                        MessageBox.Show("Lỗi:Thanh toán tiền- Mã nhân viên chưa khai báo");
                                        return 0;
                                    }
                                }
                            }
                            else if (pt_tt == "P")
                            {
                                //Sua lai cho phep dich vu dac biet khong yeu cau nguoi nhan kg can nguoi nhan
                                if (b_kieu_cty == "740" || b_kieu_cty == "200" || ma_dvi == "610")
                                {
                                }
                                else
                                {
                                    // For "P" the first letter picks the lookup. "K123" looks for
                                    // "123" in b_dt_ma_kh, while a "D" prefix tries b_dt_dvi first
                                    // and then b_dt_ma_kh. Any other prefix, or an empty value, is
                                    // rejected.
                                    if (gia_tri != "" && gia_tri != "0")
                                    {
                                        string ma = gia_tri;
                                        string so_ma = ma.Substring(0, 1);
                                        string ma_kh = ma.Substring(1);
                                        if (so_ma == "K")
                                        {
                                            int b_tim = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ma", ma_kh);
                                            if (b_tim < 0)
                                            {
                                                MessageBox.Show("Lỗi:Mã khách hàng chưa khai báo"); return 0;
                                            }
                                        }
                                        else if (so_ma == "D")
                                        {
                                            int b_tim = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_dvi, "ma", ma_kh);
                                            if (b_tim < 0)
                                            {
                                                b_tim = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ma", ma_kh);
                                                if (b_tim < 0)
                                                {
                                                    MessageBox.Show("Lỗi:Đối tượng thu hộ chưa khai báo"); return 0;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            MessageBox.Show("Lỗi: NNTT-Nhập đối tượng thanh toán: D-đơn vị, Đối tác;K-Khách hàng" + "  STT:" + gr_lke.Rows[i].Cells["stt"].Value.ToString());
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
                            else if (pt_tt.ToUpper() == "C")
                            {
                                // For "C" or "c" only unit 640 checks the code against b_dt_cbo,
                                // and blank or "0" passes.
                                if (gia_tri.Trim() != "" && gia_tri.Trim() != "0" && se_nsd1.ma_dvi == "640")
                                {
                                    int b_tim = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_cbo, "ma", gia_tri.ToUpper());
                                    if (b_tim < 0)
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
                            if (se_nsd1.ma_dvi == "200")
                            {
                            }
                            break;
                        // A ma_tinh of exactly three characters is rejected; every other length
                        // passes.
                        case "ma_tinh":
                            string ma_tinh = b_dt.Rows[i]["ma_tinh"].ToString();
                            if (ma_tinh.Length == 3)
                            {
                                MessageBox.Show("Mã tỉnh không hợp lệ");
                                return 0;
                            }
                            break;
                    }

                    #region kiem tra giá trị null
                    // Blanks turn into "0" only after the switch has checked them, so the
                    // cross-checks below and any later use see zero.
                    if (b_dt.Rows[i][j].ToString() == "" || b_dt.Rows[i][j] == null)
                    {
                        b_dt.Rows[i][j] = "0";
                    }
                    #endregion
                    #region
                    // The sum of cuoc_chinh, cuoc_bs and p_phi, rounded to whole, must be within 2
                    // of tong_cuoc, except for unit 631. Example: 100000 + 5000 + 10500 = 115500,
                    // so 115501 passes and 115503 fails.
                    double b_tong_cuoc = 0, b_dthu_tong = 0;
                    b_tong_cuoc = Math.Round(Cthuvien.chuyen.OBJ_N(b_dt.Rows[i]["cuoc_chinh"]) + Cthuvien.chuyen.OBJ_N(b_dt.Rows[i]["cuoc_bs"]) + Cthuvien.chuyen.OBJ_N(b_dt.Rows[i]["p_phi"]), 0);
                    b_tong_cuoc = Math.Round(b_tong_cuoc, 4);
                    if (se_nsd1.ma_dvi != "631")
                    {
                        if (Math.Abs(b_tong_cuoc - Cthuvien.chuyen.OBJ_N(b_dt.Rows[i]["tong_cuoc"])) > 2)
                        {
                            MessageBox.Show("Lỗi :không đồng bộ cước bill: " + b_dt.Rows[i]["so_hieu"].ToString());
                            gr_lke.Rows[i].Activate();
                            return 0;
                        }
                    }
                    // Adding vat gives the expected revenue. For VND it must be within 2 of the
                    // rounded dthu, except for units 610, 590, 591 and 631.
                    b_dthu_tong = Math.Round(b_tong_cuoc + Cthuvien.chuyen.OBJ_N(b_dt.Rows[i]["vat"]), 0);

                    if (se_nsd1.ma_dvi == "610" || se_nsd1.ma_dvi == "590" || se_nsd1.ma_dvi == "591")
                    {

                    }
                    else if (se_nsd1.ma_dvi == "631")
                    {
                    }
                    else
                    {
                        if (((Math.Abs(b_dthu_tong - Math.Round(Cthuvien.chuyen.OBJ_N(b_dt.Rows[i]["dthu"]), 0)) > 2) && this.ma_nt.Text == "VND"))
                        {
                            MessageBox.Show("Lỗi 1:không đồng bộ cước bill " + b_dt.Rows[i]["so_hieu"].ToString());
                            gr_lke.Rows[i].Activate();
                            return 0;
                        }
                    }
                    // For VND, dthu_qd must be within 2 of dthu, except for unit 631. The total
                    // methods copy dthu into dthu_qd for VND.
                    if (((Math.Abs(Math.Round(Cthuvien.chuyen.OBJ_N(b_dt.Rows[i]["dthu_qd"]), 0) - Math.Round(Cthuvien.chuyen.OBJ_N(b_dt.Rows[i]["dthu"]), 0)) > 2) && this.ma_nt.Text == "VND" && se_nsd1.ma_dvi != "631"))
                    {
                        MessageBox.Show("Lỗi 2: không đồng bộ cước bill 1:  " + b_dt.Rows[i]["so_hieu"].ToString());
                        gr_lke.Rows[i].Activate();
                        return 0;
                    }
                    #endregion


                }

            }
            // 1 is returned only when every cell of every row has passed.
            return 1;
        }


        #endregion
    }
}
