/*
 * Computes and validates freight charges for rows of the gr_lke grid. tong_cuoc1 works on the
 * active row and tong_cuoc_dong on a row chosen by index. Both read the charge cells, add a
 * percentage surcharge taken from the member b_phu_phi, apply a VAT rate chosen by the ngay_nh
 * date, and write the totals back into the same row. They share the members b_phu_phi, b_vat,
 * b_vat_dv and b_tg, and each call overwrites b_vat and b_vat_dv. chuyen_double and chuyen_int
 * turn cell text into numbers and fall back to 0, while ktra_th_bp checks a DataTable cell by
 * cell, stops at the first bad value with a message, and fills in unit codes and blanks.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_200 : fnhap
    {
        /// <summary>
        /// Recalculates the active row. The revenue base is cuoc_chinh plus cuoc_bs, a surcharge is
        /// taken from it, VAT is added, and the results go into tong_cuoc, p_phi, vat, dthu and
        /// dthu_qd. Unlike tong_cuoc_dong, it refreshes b_phu_phi through P_HOI_PPNL and picks the
        /// surcharge base by unit, rate table and district.
        /// </summary>
        private void tong_cuoc1()
        {
            try
            {
                // The session user row supplies ma_dvi, which selects the unit-specific surcharge
                // branches below.
                se.se_nsd b_nsd_row = se.Fse_KTRA();
                double b_cc, b_cc_hx, b_cuoc_chinh, b_cuoc_phat, b_cuoc_bs; string b_so_hieu, b_ma_kh, b_huyen;
                double b_cuoc, b_cuocph, tong_phu_phi, b_vat_dc, tong_vat, tong_dthu;
                string b_loai_bc;
                b_cuoc_chinh = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_chinh"].Text);
                b_cc_hx = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_hx"].Text);
                // b_cc is the main charge less its cuoc_hx part, for example 50000 - 10000 =
                // 40000. It becomes the surcharge base only when ppnl_hx is off and huyen is "1".
                b_cc = b_cuoc_chinh - b_cc_hx;
                b_cuoc_phat = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_phat"].Text);
                b_cuoc_bs = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_bs"].Text);
                b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                b_huyen = gr_lke.ActiveRow.Cells["huyen"].Text;
                b_vat_dc = 0;
                // b_cuoc sums the COD and cuoc_ct cells, and it is subtracted from the surcharge
                // base when ppnl_cod is not "C".
                b_cuoc = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_cod"].Text) + chuyen_double(gr_lke.ActiveRow.Cells["cuoc_ct"].Text);
                tong_dthu = b_cuoc_chinh + b_cuoc_bs;
                b_cuocph = b_cuoc_phat;
                tong_phu_phi = 0; tong_vat = 0;
                // The customer's rate table code, together with ma_dvi, decides whether the
                // branches for units 210 and 400 apply.
                b_loai_bc = P_HOI_BCUOC(b_ma_kh);
                // This call must run before the surcharge lines, because they read b_phu_phi.
                P_HOI_PPNL(); // lay gia tri ppnl
                // The first three branches share one rule: with ppnl_cod "C" the surcharge is
                // taken on the full base, otherwise on the base minus COD. For example, base
                // 100000, COD 20000 and b_phu_phi 10 give (100000 - 20000) * 10 / 100 = 8000.
                // Halves round away from zero.
                if (lenh.FQL_KTRA("ppnl_dv") == "C")
                {
                    if (lenh.FQL_KTRA("ppnl_cod") == "C")
                        tong_phu_phi = Math.Round((tong_dthu) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                    else
                        tong_phu_phi = Math.Round((tong_dthu - b_cuoc) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                }
                else if (b_nsd_row.ma_dvi == "210" & (b_loai_bc == "SSD0017" || b_loai_bc == "SD2000" || b_loai_bc == "SD2005" || b_loai_bc == "SD2010" || b_loai_bc == "SD2015" || b_loai_bc == "SD2020" || b_loai_bc == "SD2025"
                  || b_loai_bc == "SD0017" || b_loai_bc == "SD0517"
                  || b_loai_bc == "SD1017" || b_loai_bc == "SD1517" || b_loai_bc == "SD3019ACB" || b_loai_bc == "SATRAFOOD" || b_loai_bc == "SD3019."))
                {
                    if (lenh.FQL_KTRA("ppnl_cod") == "C")
                        tong_phu_phi = Math.Round((tong_dthu) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                    else
                        tong_phu_phi = Math.Round((tong_dthu - b_cuoc) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                }
                else if (b_nsd_row.ma_dvi == "400" & (b_loai_bc == "C1HT"))
                {
                    if (lenh.FQL_KTRA("ppnl_cod") == "C")
                        tong_phu_phi = Math.Round((tong_dthu) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                    else
                        tong_phu_phi = Math.Round((tong_dthu - b_cuoc) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    // In this fallback branch, Math.Round without a mode rounds halves to even, so
                    // 12.5 becomes 12 here but 13 in the branches above.
                    if (lenh.FQL_KTRA("ppnl_hx") == "C")
                    {
                        tong_phu_phi = Math.Round(b_cuoc_chinh * b_phu_phi / 100);
                    }
                    else
                    {
                        // When huyen is "1" the surcharge is taken on b_cc; any other value uses
                        // the full main charge.
                        if (b_huyen == "1")
                        {
                            tong_phu_phi = Math.Round(b_cc * b_phu_phi / 100);
                        }
                        else
                            tong_phu_phi = Math.Round(b_cuoc_chinh * b_phu_phi / 100);
                    }
                }
                // The VAT rate follows the receive date: a CNG_SO value below the threshold gets
                // 10, anything else gets 8. b_vat and b_vat_dv are always set together here, so
                // they match in the branches below.
                if (chuyen.CNG_SO(ngay_nh.Text) < 20230700) {b_vat = 10; b_vat_dv = 10;}
                else {b_vat = 8; b_vat_dv = 8;}
                // b_vat_dc is b_vat divided by 100 and is the multiplier used in the VAT formulas.
                b_vat_dc = b_vat / 100;
                if (ma_nt.Text == "VND")
                {
                    // With a positive rate, VAT is charged on revenue plus surcharge and kept to 3
                    // decimals, rounding halves away from zero.
                    if (b_vat > 0)
                    {
                        if (b_vat_dv == 0)
                            tong_vat = Math.Round(((b_cuoc_chinh + tong_phu_phi) * b_vat_dc), 3, MidpointRounding.AwayFromZero)
                                  + Math.Round((b_cuoc_bs / (10 + b_vat_dc)), 3, MidpointRounding.AwayFromZero);
                        else
                            tong_vat = Math.Round((tong_dthu + tong_phu_phi) * b_vat_dc, 3, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        tong_vat = Math.Round((tong_dthu + tong_phu_phi) / (10 + b_vat_dc * 10), 3, MidpointRounding.AwayFromZero);
                    }
                }
                else
                {
                    // For any currency other than VND, the surcharge is recomputed on the whole
                    // base at 3 decimals, replacing whichever branch ran above. VAT is then kept
                    // to 4 decimals.
                    tong_phu_phi = Math.Round(tong_dthu * b_phu_phi / 100, 3, MidpointRounding.AwayFromZero);
                    if (b_vat > 0)
                    {
                        tong_vat = Math.Round((tong_dthu + tong_phu_phi) * b_vat_dc, 4, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        tong_vat = Math.Round((tong_dthu + tong_phu_phi) / (10 + b_vat_dc * 10), 3, MidpointRounding.AwayFromZero);
                    }
                }
                // tong_thu is the amount to collect: revenue plus surcharge, with VAT added when
                // b_vat_dv is positive.
                double tong_thu = tong_dthu + tong_phu_phi;
                if (b_vat > 0)
                    if (b_vat_dv > 0) tong_thu += tong_vat;
                    else tong_thu = b_cuoc_chinh + Math.Round((b_cuoc_bs / (10 + b_vat_dc * 10) * 10), 0, MidpointRounding.AwayFromZero) + tong_phu_phi + tong_vat;
                // When chk_vat is unchecked, VAT is dropped and the total is revenue plus
                // surcharge. The amounts are divided by (1 + b_vat_dc) only when b_vat is 0.
                if (!chk_vat.Checked)
                {
                    if (b_vat == 0)
                    {
                        b_cuoc_chinh = Math.Round((b_cuoc_chinh / (1 + b_vat_dc)), 0, MidpointRounding.AwayFromZero);
                        b_cuoc_bs = Math.Round((b_cuoc_bs / (1 + b_vat_dc)), 0, MidpointRounding.AwayFromZero);
                        tong_dthu = b_cuoc_chinh + b_cuoc_bs;
                        tong_phu_phi = Math.Round((tong_phu_phi / (1 + b_vat_dc)), 0, MidpointRounding.AwayFromZero);
                    }
                    tong_vat = 0;
                    tong_thu = tong_dthu + tong_phu_phi;
                }
                // tong_cuoc excludes VAT, while dthu holds the collected total.
                gr_lke.ActiveRow.Cells["tong_cuoc"].Value = (tong_dthu + tong_phu_phi);
                // The penalty is written back unchanged and takes no part in any total.
                gr_lke.ActiveRow.Cells["cuoc_phat"].Value = b_cuocph;
                gr_lke.ActiveRow.Cells["p_phi"].Value = tong_phu_phi;
                gr_lke.ActiveRow.Cells["vat"].Value = tong_vat;
                gr_lke.ActiveRow.Cells["dthu"].Value = tong_thu;
                // Only USD is converted, using the rate b_tg and rounding to whole units; for
                // example, 10.5 at rate 24000 gives 252000. Every other currency copies the total
                // as it is.
                if (ma_nt.Text == "USD")
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = Math.Round(tong_thu * b_tg, 0, MidpointRounding.AwayFromZero);
                else
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = tong_thu;
                }
            }
            catch (Exception)
            {
                // Any exception above blanks tong_cuoc, and cells written before the failure keep
                // their new values.
                gr_lke.ActiveRow.Cells["tong_cuoc"].Value = "";
            }
        }
        /// <summary>
        /// Runs the same charge calculation for the row at index b_dong. It does not call
        /// P_HOI_PPNL, so it uses b_phu_phi as earlier calls left it, and it has no unit,
        /// rate-table or district surcharge branches.
        /// </summary>
        private void tong_cuoc_dong(int b_dong)
        {
            try
            {
                double cuocchinh, cuocphat, cuocbs, cuocph, pphi, tongdthu, vat;
                string b_so_hieu;
                cuocchinh = chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Text);
                cuocphat = chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_phat"].Text);
                cuocbs = chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_bs"].Text);
                b_so_hieu = gr_lke.Rows[b_dong].Cells["so_hieu"].Text;
                double tongcuoccod = 0;
                // The COD amount comes from the session table se.ket_qua, matched by so_hieu, not
                // from the grid. If the lookup or conversion throws, tongcuoccod stays 0.
                try
                {
                    Int32 vitri = bang.Fi_TIM_ROW(se.ket_qua, "so_hieu", b_so_hieu);
                    tongcuoccod = chuyen.OBJ_N(se.ket_qua.Rows[vitri]["cuoc_cod"].ToString()) + chuyen.OBJ_N(se.ket_qua.Rows[vitri]["cuoc_ct"].ToString());
                }
                catch { }
                tongdthu = cuocchinh + cuocbs;
                cuocph = cuocphat;
                pphi = 0;
                double vat_dc;
                vat_dc = 0; vat = 0;
                // With ppnl_dv "C" the surcharge follows the COD rule used in tong_cuoc1.
                // Otherwise it is taken on the main charge only, with halves rounded to even.
                if (lenh.FQL_KTRA("ppnl_dv") == "C")
                {
                    if (lenh.FQL_KTRA("ppnl_cod") == "C")
                        pphi = Math.Round(tongdthu * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                    else
                        pphi = Math.Round((tongdthu - tongcuoccod) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);


                }
                else
                {
                    pphi = Math.Round(cuocchinh * b_phu_phi / 100);

                }
                // The VAT rate is chosen by date exactly as in tong_cuoc1.
                if (chuyen.CNG_SO(ngay_nh.Text) < 20230700) {b_vat = 10; b_vat_dv = 10;}
                else {b_vat = 8; b_vat_dv = 8;}
                vat_dc = b_vat / 100;
                if (ma_nt.Text == "VND")
                {
                    if (b_vat > 0)
                    {
                        if (b_vat_dv == 0)
                            vat = Math.Round(((cuocchinh + pphi) * vat_dc), 3, MidpointRounding.AwayFromZero)
                                  + Math.Round((cuocbs / (10 + vat_dc)), 3, MidpointRounding.AwayFromZero);
                        else
                            vat = Math.Round((tongdthu + pphi) * vat_dc, 3, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        vat = Math.Round((tongdthu + pphi) / (10 + vat_dc * 10), 3, MidpointRounding.AwayFromZero);
                    }

                }
                else
                {
                    // For currencies other than VND, the surcharge is recomputed on the whole
                    // base, replacing the COD-adjusted value.
                    pphi = Math.Round(tongdthu * b_phu_phi / 100, 3, MidpointRounding.AwayFromZero);
                    if (b_vat > 0)
                    {
                        vat = Math.Round((tongdthu + pphi) * vat_dc, 4, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        vat = Math.Round((tongdthu + pphi) / (10 + vat_dc * 10), 3, MidpointRounding.AwayFromZero);
                    }
                }

                double tongthu = tongdthu + pphi;
                if (b_vat > 0)
                    if (b_vat_dv > 0) tongthu += vat;
                    else tongthu = cuocchinh + Math.Round((cuocbs / (10 + vat_dc * 10) * 10), 0, MidpointRounding.AwayFromZero) + pphi + vat;
                // When chk_vat is unchecked, VAT is cleared and the total becomes revenue plus
                // surcharge, as in tong_cuoc1.
                if (!chk_vat.Checked)
                {
                    if (b_vat == 0)
                    {
                        cuocchinh = Math.Round((cuocchinh / (1 + vat_dc)), 0, MidpointRounding.AwayFromZero);
                        cuocbs = Math.Round((cuocbs / (1 + vat_dc)), 0, MidpointRounding.AwayFromZero);
                        tongdthu = cuocchinh + cuocbs;
                        pphi = Math.Round((pphi / (1 + vat_dc)), 0, MidpointRounding.AwayFromZero);
                    }
                    vat = 0;
                    tongthu = tongdthu + pphi;
                }
                // The results go to the same cells as in tong_cuoc1, but in row b_dong.
                gr_lke.Rows[b_dong].Cells["tong_cuoc"].Value = (tongdthu + pphi);
                gr_lke.Rows[b_dong].Cells["cuoc_phat"].Value = cuocph;
                gr_lke.Rows[b_dong].Cells["p_phi"].Value = pphi;
                gr_lke.Rows[b_dong].Cells["vat"].Value = vat;
                gr_lke.Rows[b_dong].Cells["dthu"].Value = tongthu;
                if (ma_nt.Text == "USD")
                    gr_lke.Rows[b_dong].Cells["dthu_qd"].Value = Math.Round(tongthu * b_tg, 0, MidpointRounding.AwayFromZero);
                else
                    gr_lke.Rows[b_dong].Cells["dthu_qd"].Value = tongthu;
            }
            catch (Exception)
            {
                // On any exception only tong_cuoc is blanked.
                gr_lke.Rows[b_dong].Cells["tong_cuoc"].Value = "";
            }
        }
        /// <summary>
        /// Parses the text as a double, floors it and parses the result as an int, so "12.7" gives
        /// 12 and "-1.2" gives -2. Any failure returns 0, including null, non-numeric text or a
        /// value outside the int range.
        /// </summary>
        private int chuyen_int(string b_bien)
        {
            int jj;
            try
            {
                jj = int.Parse(Math.Floor(double.Parse(b_bien)).ToString());
            }
            catch
            {
                return 0;
            }
            return jj;
        }
        /// <summary>
        /// Parses with the current culture's number format. Null, empty or non-numeric text returns
        /// 0, so a blank grid cell counts as zero in the charge formulas.
        /// </summary>
        private double chuyen_double(string b_bien)
        {
            double b_double;
            try
            {
                b_double = double.Parse(b_bien);
            }
            catch
            {
                return 0;
            }
            return b_double;
        }
        /// <summary>
        /// Checks every row of b_dt and returns 1 when all cells pass, or 0 at the first failure. A
        /// failure shows a message and, in most cases, activates grid cell (i, j), so the grid and
        /// the table are assumed to share row and column positions. It also writes into b_dt:
        /// ma_dvi and ma_dvi_htai are overwritten, and empty values become "0".
        /// </summary>
        private int ktra_th_bp(ref DataTable b_dt)
        {
            se.se_nsd nsd = se.Fse_KTRA();
            string ma_dvi = nsd.ma_dvi;
            // The customer list is loaded into the session only when it is empty, because the
            // ma_kh check scans it.
            if (se.b_dt_ma_kh.Rows.Count == 0)
            {
                kenh.CHUAN_BI_SO_LIEU_SESSION();
            }
            for (int i = 0; i < b_dt.Rows.Count; i++)
            {
                for (int j = 0; j < b_dt.Columns.Count; j++)
                {
                    string tencot = b_dt.Columns[j].ColumnName;
                    string giatri = b_dt.Rows[i][j].ToString();
                    // Each check sees the raw value, because the blank-to-"0" replacement runs
                    // after the switch for that cell. Cells in earlier columns of the same row
                    // have already been replaced.
                    switch (tencot)
                    {
                        case "ma_kh":
                            String tren;
                            tren = "K";
                            for (int k = 0; k < se.b_dt_ma_kh.Rows.Count; k++)
                            {
                                // Codes in the list are trimmed before comparing, but the entered
                                // value is not, so a trailing space fails the match.
                                if (giatri == se.b_dt_ma_kh.Rows[k]["ma"].ToString().Trim())
                                {
                                    tren = "C";
                                    break;
                                }

                            }
                            if (tren == "K")
                            {
                                // The first unknown code stops the whole check, so later rows are
                                // not examined.
                                System.Windows.Forms.MessageBox.Show("Mã khách hàng không hợp lệ");
                                (gr_lke.Rows[i].Cells[j]).Activate();
                                return 0;
                            }
                            break;
                        case "bang_cuoc":
                            // A rate table of "0" is accepted only when the khai_thac setting is
                            // "C".
                            if (giatri == "0")
                            {
                                //kiểm tra khai thac
                                if (lenh.FQL_KTRA("khai_thac") != "C")
                                {
                                    System.Windows.Forms.MessageBox.Show("Lỗi: chưa chọn tuyến phát: Lỗi");
                                    (gr_lke.Rows[i].Cells[j]).Activate();
                                    return 0;
                                }

                            };
                            break;
                        case "kluong":
                            double bb = chuyen.OBJ_N(giatri);
                            // A zero weight is allowed only for units 631, 160 and 720.
                            if (bb == 0)
                            {
                                if (nsd.ma_dvi == "631" || nsd.ma_dvi == "160" || nsd.ma_dvi == "720") //cac DIA PHƯƠNG CŨ
                                {
                                }
                                else
                                {
                                    System.Windows.Forms.MessageBox.Show("Khối lượng không hợp lệ");
                                    (gr_lke.Rows[i].Cells[j]).Activate();
                                    return 0;
                                }

                            }
                            break;
                        case "tinh":
                            string tinh1 = chuyen.OBJ_S(giatri);
                            // Both an empty value and "0" count as no destination.
                            if (tinh1 == "" || tinh1 == "0")
                            {
                                System.Windows.Forms.MessageBox.Show("Nơi đến không hợp lệ STT: "+gr_lke.Rows[i].Cells["stt"].Value);
                                (gr_lke.Rows[i].Cells[j]).Activate();
                                return 0;

                            }
                            break;
                        case "quan_huyen":
                            string quan_huyen = chuyen.OBJ_S(giatri);
                            break;
                        case "huyen":
                            string huyen = chuyen.OBJ_S(giatri);
                            // huyen must be exactly "0" or "1", matching the district choice in
                            // tong_cuoc1.
                            if (huyen != "0" & huyen != "1")
                            {
                                System.Windows.Forms.MessageBox.Show("Huyện không hợp lệ STT: "+gr_lke.Rows[i].Cells["stt"].Value);
                                (gr_lke.Rows[i].Cells[j]).Activate();
                                return 0;
                            }
                            break;
                        case "stt":
                            string stt = chuyen.OBJ_S(giatri);
                            // stt must parse as an int, so "1.5" or a blank fails.
                            try { int kiemtra = int.Parse(stt); } catch { System.Windows.Forms.MessageBox.Show("STT không hợp lệ -STT: "+gr_lke.Rows[i].Cells["stt"].Value); (gr_lke.Rows[i].Cells[j]).Activate(); return 0; };
                            break;
                        case "ma_dvi":
                            // The unit columns are overwritten from the session user and the
                            // tinh_gui field, whatever was entered.
                            b_dt.Rows[i][j] = nsd.ma_dvi;
                            break;

                        case "ma_dvi_htai":
                            b_dt.Rows[i][j] = tinh_gui.Text;
                            break;
                        case "tong_cuoc":
                            string b_ma_kh;
                            b_ma_kh = gr_lke.Rows[i].Cells["ma_kh"].Text;
                            // For unit 250 the listed customers may have no charge. For everyone
                            // else, an empty or "0" total is rejected unless b_kieu_cty is 740 or
                            // 200.
                            if (nsd.ma_dvi == "250" && (b_ma_kh == "TTHY" || b_ma_kh == "TTCM" || b_ma_kh == "TTHCM" || b_ma_kh == "TTBG" || b_ma_kh == "TTBN"))
                            {

                            }
                            else if (giatri == "" || giatri == "0")
                            {
                                if(b_kieu_cty=="740" || b_kieu_cty == "200"){}else{
                                System.Windows.Forms.MessageBox.Show("Lỗi: Chưa nhập cước "+i+" "+gr_lke.Rows[i].Cells["tinh"].Text);
                                  (gr_lke.Rows[i].Cells[j]).Activate();
                                // Edit mode opens on the activated cell so the charge can be typed
                                // at once.
                                gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                                return 0;
                                }
                            }
                            break;
                        case "ng_nhan":
                            // The payment type pt_tt drives this check. If pt_tt lies in an
                            // earlier column, a blank there has already become "0".
                            string tien_mat = b_dt.Rows[i]["pt_tt"].ToString();
                            // Payment type "T" needs a staff code, which is upper-cased and then
                            // looked up in se.b_dt_cbo.
                            if (tien_mat == "T")
                            {
                                if (giatri == "")
                                {
                                    System.Windows.Forms.MessageBox.Show("Lỗi: Thanh toán tiền-Nhập mã nhân viên nhận");
                                    (gr_lke.Rows[i].Cells[j]).Activate();
                                    return 0;
                                }
                                Int32 j_row = bang.Fi_TIM_ROW(se.b_dt_cbo, "ma", giatri.ToUpper());
                                if (j_row < 0)
                                {
                                    // This message does not activate the cell.
                                    System.Windows.Forms.MessageBox.Show("Lỗi:Thanh toán tiền- Mã nhân viên chưa khai báo");
                                    return 0;
                                }
                            }
                            else if (tien_mat == "P" ||tien_mat.ToUpper()=="C")
                            {
                                // For "C" in either case, a staff code is checked only at unit 640
                                // and only when one is given. "P" passes with no check.
                                if (tien_mat.ToUpper()=="C" &&(giatri.Trim() != "" && giatri.Trim() != "0" && nsd.ma_dvi=="640"))
                                {
                                    Int32 j_row = bang.Fi_TIM_ROW(se.b_dt_cbo, "ma", giatri.ToUpper());
                                    if (j_row < 0)
                                    {
                                        System.Windows.Forms.MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo");
                                        (gr_lke.Rows[i].Cells[j]).Activate();
                                        gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                                        return 0;
                                    }
                                }

                            }

                            break;
                        case "ng_phat":
                            break;
                        case "ma_tinh":
                            string ma_tinh = b_dt.Rows[i]["ma_tinh"].ToString();
                            // A ma_tinh of exactly three characters is rejected, and this message
                            // activates no cell.
                            if(ma_tinh.Length==3) {System.Windows.Forms.MessageBox.Show("Mã tỉnh không hợp lệ");return 0;}
                            break;
                        default:
                            break;

                    }
                    // DBNull prints as an empty string, so null database values are also replaced
                    // by "0".
                    if (b_dt.Rows[i][j].ToString() == "" || b_dt.Rows[i][j] == null)
                        b_dt.Rows[i][j] = "0";
                }
            }
            // Reaching this line means every row passed.
            return 1;
        }
    }
}
