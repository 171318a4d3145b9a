using System;
using System.Data;
using System.Windows.Forms;
using System.IO.Ports;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using System.Net.Http;
using Newtonsoft.Json;
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_ad_moi : Cthuvien.fnhap
    {
        /// <summary>
        /// Recalculates the active grid row's freight total, surcharge, VAT and revenue, then
        /// writes them back rounded to whole units. If any step throws, the catch blanks
        /// "tong_cuoc". The save check then rejects that row unless the unit is exempt.
        /// </summary>
        private void tong_cuoc1()
        {
            #region
            try
            {
                se.se_nsd nsd = se.Fse_KTRA();
                double ac = 0;
                double cuoc_chinh_hd = 0;
                cuoc_chinh_hd = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.ToString());
                double bs = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_hx"].Text);
                // Base amount without the "cuoc_hx" part. It is used only for the surcharge when
                // district is "1" and neither "ppnl_dv" nor "ppnl_hx" applies.
                double cuoc_chinh = cuoc_chinh_hd - bs;
                double p_toc = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_phat"].Text);
                ac = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_bs"].Text.ToString());
                string b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                string b_huyen = gr_lke.ActiveRow.Cells["huyen"].Text;
                double s_btt = 0;
                // COD and "cuoc_ct" charges. They are taken out of the surcharge base when
                // "ppnl_cod" is not "C".
                double ccd_phu_phi = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_cod"].Text) + chuyen_double(gr_lke.ActiveRow.Cells["cuoc_ct"].Text);

                // Pre-tax subtotal: main freight plus additional charge. Most surcharge and VAT
                // bases start from this.
                double s_tam_tinh = cuoc_chinh_hd + ac;
                double cuoc_phat = p_toc;
                double cuoc_phu_phi = 0;
                double dvi_vat = 0;
                double vat = 0;
                if (lenh.FQL_KTRA("ppnl_dv") == "C" || P_HOI_PPNL_DV() == "C")
                {
                    if (lenh.FQL_KTRA("ppnl_cod") == "C")
                    {
                        // Surcharge on the full subtotal, for example 100000 at b_phu_phi 15 gives
                        // 15000.
                        cuoc_phu_phi = Math.Round(s_tam_tinh * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);

                    }
                    else
                        cuoc_phu_phi = Math.Round((s_tam_tinh - ccd_phu_phi) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);

                }
                else
                {
                    if (lenh.FQL_KTRA("ppnl_hx") == "C")
                    {
                        cuoc_phu_phi = Math.Round(cuoc_chinh_hd * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);

                    }
                    else
                    {
                        if (b_huyen == "1")
                        {
                            // Math.Round without a mode rounds half to even, so 2.5 becomes 2
                            // here. The other branches round half away from zero.
                            cuoc_phu_phi = Math.Round(cuoc_chinh * b_phu_phi / 100);
                        }
                        else
                            cuoc_phu_phi = Math.Round(cuoc_chinh_hd * b_phu_phi / 100);
                    }
                }
                // The date field, converted to a number, picks the VAT rate: below 20230700 gives
                // 10, otherwise 8. Both rates are reassigned on every call.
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
                dvi_vat = b_vat / 100;
                if (ma_nt.Text == "VND")
                {
                    if (b_vat > 0)
                    {
                        if (b_vat_dv == 0)
                            vat = Math.Round((cuoc_chinh_hd + cuoc_phu_phi) * dvi_vat, 3, MidpointRounding.AwayFromZero) + Math.Round(ac / (10 + (dvi_vat * 10)), 3, MidpointRounding.AwayFromZero);
                        else
                            vat = Math.Round((s_tam_tinh + cuoc_phu_phi) * dvi_vat, 3, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        vat = Math.Round((s_tam_tinh + cuoc_phu_phi) / (10 + (dvi_vat * 10)), 3, MidpointRounding.AwayFromZero);
                    }

                }
                else
                {
                    // For non-VND currency the surcharge is recomputed on the full subtotal at 3
                    // decimals. This replaces whatever the rule branches above produced.
                    cuoc_phu_phi = Math.Round(s_tam_tinh * b_phu_phi / 100, 3, MidpointRounding.AwayFromZero);

                    if (b_vat > 0)
                    {
                        // Foreign-currency VAT keeps 4 decimals, for example (100 + 15) * 0.08 =
                        // 9.2.
                        vat = Math.Round((s_tam_tinh + cuoc_phu_phi) * dvi_vat, 4, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        vat = Math.Round((s_tam_tinh + cuoc_phu_phi) / (10 + (dvi_vat * 10)), 3, MidpointRounding.AwayFromZero);
                    }

                }
                double s_tong_cuoc = s_tam_tinh + cuoc_phu_phi;
                if (b_vat > 0)
                {
                    if (b_vat_dv > 0)
                        s_tong_cuoc = s_tong_cuoc + vat;
                    else
                        s_tong_cuoc = cuoc_chinh_hd + Math.Round(ac / (10 + dvi_vat) * 10, 0, MidpointRounding.AwayFromZero) + cuoc_phu_phi + vat;
                }
                // With the VAT box unchecked, VAT is dropped and revenue becomes subtotal plus
                // surcharge.
                if (!(chk_vat.Checked))
                {
                    if (b_vat == 0)
                    {
                        // Dividing by 1.1 strips a 10% tax from an amount that includes it, for
                        // example 110000 gives 100000.
                        cuoc_chinh_hd = Math.Round(cuoc_chinh_hd / (1.1), 0, MidpointRounding.AwayFromZero);
                        ac = Math.Round(ac / (1.1), 0, MidpointRounding.AwayFromZero);
                        s_tam_tinh = cuoc_chinh_hd + ac;
                        cuoc_phu_phi = Math.Round(cuoc_phu_phi / (1.1), 0, MidpointRounding.AwayFromZero);
                    }
                    vat = 0;
                    s_tong_cuoc = s_tam_tinh + cuoc_phu_phi;
                }
                gr_lke.ActiveRow.Cells["tong_cuoc"].Value = (cuoc_chinh_hd) + (ac) + (cuoc_phu_phi);
                gr_lke.ActiveRow.Cells["cuoc_phat"].Value = (cuoc_phat) ;
                gr_lke.ActiveRow.Cells["p_phi"].Value = (cuoc_phu_phi);
                gr_lke.ActiveRow.Cells["vat"].Value = (vat);
                gr_lke.ActiveRow.Cells["dthu"].Value = (s_tong_cuoc);

                // Overwrites the unrounded values written just above with whole amounts, using
                // away-from-zero rounding.
                gr_lke.ActiveRow.Cells["dthu"].Value = Math.Round(s_tong_cuoc, MidpointRounding.AwayFromZero);
                gr_lke.ActiveRow.Cells["vat"].Value = Math.Round(vat, MidpointRounding.AwayFromZero);
                // Stored as rounded revenue minus rounded VAT, so "tong_cuoc" plus "vat" always
                // equals "dthu". ktra_th_bp only allows a difference of 1 between them.
                gr_lke.ActiveRow.Cells["tong_cuoc"].Value = Math.Round(s_tong_cuoc, MidpointRounding.AwayFromZero) - Math.Round(vat, MidpointRounding.AwayFromZero);
                gr_lke.ActiveRow.Cells["p_phi"].Value = Math.Round(cuoc_phu_phi, MidpointRounding.AwayFromZero);
                gr_lke.ActiveRow.Cells["cuoc_bs"].Value = Math.Round(ac, MidpointRounding.AwayFromZero);
                // "cuoc_chinh" is rebuilt from the cells already rounded above, so the three parts
                // add up exactly to "tong_cuoc". int.Parse only accepts a whole-number string. A
                // fractional value would throw and the catch would blank "tong_cuoc".
                gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = int.Parse((gr_lke.ActiveRow.Cells["tong_cuoc"].Value).ToString()) - int.Parse((gr_lke.ActiveRow.Cells["p_phi"].Value).ToString()) - int.Parse((gr_lke.ActiveRow.Cells["cuoc_bs"].Value).ToString());

                if (ma_nt.Text =="USD")
                {
                    // USD revenue is converted with rate b_tg and rounded to whole units. Every
                    // other currency copies "dthu" unchanged.
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = Math.Round(s_tong_cuoc * b_tg, 0, MidpointRounding.AwayFromZero);

                }
                else
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = gr_lke.ActiveRow.Cells["dthu"].Value;

                }
            }
            catch (Exception e)
            {
                gr_lke.ActiveRow.Cells["tong_cuoc"].Value = "";

            }
            #endregion
        }
        /// <summary>
        /// Same calculation as tong_cuoc1, but for the row at index b_dong, with a few differences.
        /// The surcharge rule checks only "ppnl_dv". The COD amounts come from se.ket_qua, matched
        /// by bill number. The values are written without the final whole-unit rounding.
        /// </summary>
        private void tong_cuoc_dong(int b_dong)
        {
            #region
            try
            {
                double cuoc_chinh = chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Text);
                double p_toc = chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_phat"].Text);                
                double ac = chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_bs"].Text);
                string b_so_hieu = gr_lke.Rows[b_dong].Cells["so_hieu"].Text;
                double ccd_phu_phi = 0;
                // If the bill is not found in se.ket_qua, or the lookup fails, the COD amount
                // stays 0 and the whole subtotal is surcharged.
                try
                {
                    int r1 = bang.Fi_TIM_ROW(se.ket_qua, "so_hieu", b_so_hieu);
                    ccd_phu_phi = chuyen.OBJ_N (se.ket_qua.Rows[r1]["cuoc_cod"].ToString()) + chuyen.OBJ_N(se.ket_qua.Rows[r1]["cuoc_ct"].ToString());
                }
                catch
                {
                }

                double s_tam_tinh = cuoc_chinh + ac;
                double cuoc_phat = p_toc;
                double b_so_tiendua_muonh = 0;
                double cuoc_phu_phi = 0;
                double dvi_vat = 0;
                double vat = 0;
                if (lenh.FQL_KTRA("ppnl_dv") == "C")
                {
                    if (lenh.FQL_KTRA("ppnl_cod") == "C")
                    {
                        cuoc_phu_phi = Math.Round(s_tam_tinh * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);

                    }
                    else
                        cuoc_phu_phi = Math.Round((s_tam_tinh - ccd_phu_phi) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);

                }
                else
                {
                    cuoc_phu_phi = Math.Round(cuoc_chinh * b_phu_phi / 100);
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

                dvi_vat = b_vat / 100;
                if (ma_nt.Text == "VND")
                {
                    if (b_vat > 0)
                    {
                        if (b_vat_dv == 0)
                            vat = Math.Round((cuoc_chinh + cuoc_phu_phi) * dvi_vat, 3, MidpointRounding.AwayFromZero) + Math.Round(ac / (10 + (dvi_vat * 10)), 3, MidpointRounding.AwayFromZero);
                        else
                            vat = Math.Round((s_tam_tinh + cuoc_phu_phi) * dvi_vat, 3, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        vat = Math.Round((s_tam_tinh + cuoc_phu_phi) / (10 + (dvi_vat * 10)), 3, MidpointRounding.AwayFromZero);
                    }

                }
                else
                {
                    cuoc_phu_phi = Math.Round(s_tam_tinh * b_phu_phi / 100, 3, MidpointRounding.AwayFromZero);

                    if (b_vat > 0)
                    {
                        vat = Math.Round((s_tam_tinh + cuoc_phu_phi) * dvi_vat, 4, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        vat = Math.Round((s_tam_tinh + cuoc_phu_phi) / (10 + (dvi_vat * 10)), 3, MidpointRounding.AwayFromZero);
                    }

                }
                double s_tong_cuoc = s_tam_tinh + cuoc_phu_phi;
                if (b_vat > 0)
                {
                    if (b_vat_dv > 0)
                        s_tong_cuoc = s_tong_cuoc + vat;
                    else
                        s_tong_cuoc = cuoc_chinh + Math.Round(ac / (10 + (dvi_vat) * 10), 0, MidpointRounding.AwayFromZero) + cuoc_phu_phi + vat;
                }
                if (!(chk_vat.Checked))
                {
                    if (b_vat == 0)
                    {
                        // Strips tax using the current rate (1 + dvi_vat) rather than a fixed 1.1.
                        cuoc_chinh = Math.Round(cuoc_chinh / (1 + dvi_vat), 0, MidpointRounding.AwayFromZero);
                        ac = Math.Round(ac / (1 + dvi_vat), 0, MidpointRounding.AwayFromZero);
                        s_tam_tinh = cuoc_chinh + ac;
                        cuoc_phu_phi = Math.Round(cuoc_phu_phi / (1 + dvi_vat), 0, MidpointRounding.AwayFromZero);
                    }
                    vat = 0;
                    s_tong_cuoc = s_tam_tinh + cuoc_phu_phi;
                }
                gr_lke.Rows[b_dong].Cells["tong_cuoc"].Value =  s_tam_tinh +  cuoc_phu_phi;
                gr_lke.Rows[b_dong].Cells["cuoc_phat"].Value = cuoc_phat;
                gr_lke.Rows[b_dong].Cells["p_phi"].Value = cuoc_phu_phi;
                gr_lke.Rows[b_dong].Cells["vat"].Value = vat;
                gr_lke.Rows[b_dong].Cells["dthu"].Value = s_tong_cuoc;


                if (ma_nt.Text == "USD")
                {
                    gr_lke.Rows[b_dong].Cells["dthu_qd"].Value = Math.Round(s_tong_cuoc * b_tg, 0, MidpointRounding.AwayFromZero);

                }
                else
                {
                    // Unlike tong_cuoc1, this copies the unrounded revenue.
                    gr_lke.Rows[b_dong].Cells["dthu_qd"].Value = s_tong_cuoc;

                }

            }
            catch (Exception e)
            {
                gr_lke.Rows[b_dong].Cells["tong_cuoc"].Value = "";

            }
            #endregion
        }
        /// <summary>
        /// Rounds half away from zero and returns an int. Empty, non-numeric or out-of-int-range
        /// input gives 0.
        /// </summary>
        private int chuyen_int(string b_bien)
        {
            #region
            int Ai;
            try
            {
                Ai = int.Parse(Math.Round(double.Parse(b_bien), 0, MidpointRounding.AwayFromZero).ToString());

            }
            catch
            {
                Ai = 0;

            }
            return Ai;
            #endregion
        }
        /// <summary>
        /// Any text that does not parse, including empty or null, counts as 0, so blank grid cells
        /// act as zero amounts. Parsing uses the current culture.
        /// </summary>
        double chuyen_double(string b_bien)
        {
            #region
            double Ai;
            try
            {
                Ai = double.Parse(b_bien);
            }
            catch
            {
                Ai = 0;
            }
            return Ai;
            #endregion
        }
        /// <summary>
        /// Validates every row and column of b_dt before saving. It returns 1 when all rows pass.
        /// On the first failure it shows a message, usually activates the offending grid cell, and
        /// returns 0. Row i of b_dt is assumed to match row i of gr_lke. The table is also
        /// modified: unit codes are stamped in and blank cells become "0".
        /// </summary>
        private int ktra_th_bp(ref DataTable b_dt)
        {

            #region
            se.se_nsd b_nsd = se.Fse_KTRA();
            string b_ma_dvi = b_nsd.ma_dvi;
            // The customer list and related session tables are loaded when empty, so the
            // customer-code checks below have data to match.
            if (se.b_dt_ma_kh.Rows.Count == 0)
            {
                kenh.CHUAN_BI_SO_LIEU_SESSION();

            }
            for (int i = 0; i < b_dt.Rows.Count; i++)
            {
                for (int k = 0; k < b_dt.Columns.Count; k++)
                {

                    string ten = b_dt.Columns[k].ColumnName;
                    string gtri = b_dt.Rows[i][k].ToString();
                    int n;
                    double n_cg;
                 
                    double n_cgc;
                    if (ten == "so_hieu")
                    {
                        #region
                        if (!kytu.P_KTRA_ASCII(gtri))
                        {
                            MessageBox.Show("Sai ký tự bill");
                            gr_lke.Rows[i].Cells[k].Activate();
                            return 0;
                        }
                        #endregion
                    }
                    else if (ten == "ma_kh")
                    {
                        #region
                        string ma_kh_tra = "K";
                        for (n = 0; n < se.b_dt_ma_kh.Rows.Count; n++)
                        {
                            if (gtri == se.b_dt_ma_kh.Rows[n]["ma"].ToString().Trim())
                            {
                                ma_kh_tra = "C";
                                break;
                            }
                        }
                        if (ma_kh_tra == "K")
                        {
                            MessageBox.Show("Mã khách hàng không hợp lệ");
                            gr_lke.Rows[i].Cells[k].Activate();
                            return 0;
                        }
                        #endregion
                    }
                    else if (ten == "bang_cuoc")
                    {
                        #region
                        // A zero rate table means no delivery route was chosen. This is allowed
                        // only when "khai_thac" is "C".
                        if (gtri == "0")
                        {
                            if (lenh.FQL_KTRA("khai_thac") != "C")
                            {
                                MessageBox.Show("Lỗi: chưa chọn tuyến phát: Lỗi");
                                gr_lke.Rows[i].Cells[k].Activate();
                                return 0;
                            }
                        }
                        #endregion
                    }
                    else if (ten == "kluong")
                    {

                        #region
                        double dliegu = chuyen.OBJ_N(gtri);
                        string ma_dvi = b_nsd.ma_dvi;
                        // Zero weight is accepted only for the units listed.
                        if (dliegu == 0)
                        {
                            if (ma_dvi == "631" || ma_dvi == "160" || ma_dvi == "720" || ma_dvi == "130")
                            {


                            }
                            else
                            {
                                MessageBox.Show("Khối lượng không hợp lệ");
                                gr_lke.Rows[i].Cells[k].Activate();
                                return 0;
                            }
                        }
                        #endregion   
                    }
                    else if (ten == "tinh")
                    {

                        #region
                        string ma_tinh = chuyen.OBJ_S(gtri);
                        if (ma_tinh == "" || ma_tinh == "0")
                        {
                            MessageBox.Show("Nơi đến không hợp lệ STT: " + gr_lke.Rows[i].Cells["stt"].Value.ToString());
                            gr_lke.Rows[i].Cells[k].Activate();
                            return 0;
                        }
                        #endregion   
                    }
                    else if (ten == "huyen")
                    {

                        #region
                        string b_huyen = chuyen.OBJ_S(gtri);
                        // The district value must be exactly "0" or "1". tong_cuoc1 reads "1" to
                        // choose the reduced surcharge base.
                        if (b_huyen != "0" & b_huyen != "1")
                        {
                            MessageBox.Show("Huyện không hợp lệ STT: " + gr_lke.Rows[i].Cells["stt"].Value.ToString());
                            gr_lke.Rows[i].Cells[k].Activate();
                            return 0;
                        }
                        #endregion   
                    }
                    else if (ten == "stt")
                    {

                        #region
                        string b_stt = chuyen.OBJ_S(gtri);
                        try
                        {
                            int t_stt = int.Parse(b_stt);
                        }
                        catch
                        {
                            MessageBox.Show("STT không hợp lệ -STT: " + gr_lke.Rows[i].Cells["stt"].Value.ToString());
                            gr_lke.Rows[i].Cells[k].Activate();
                            return 0;
                        }
                        #endregion       
                    }
                    else if (ten == "ma_dvi")
                    {
                        // The unit codes are overwritten from the session user and the sender
                        // field, whatever the grid held.
                        b_dt.Rows[i][k] = b_ma_dvi;
                    }

                    else if (ten == "ma_dvi_htai")
                    {
                              b_dt.Rows[i][k] = tinh_gui.Text;
                    }
                    
                    else if (ten == "tong_cuoc")
                    {
                        #region
                        string ma_kh_pt = gr_lke.Rows[i].Cells["ma_kh"].Text;
                       
                        // Unit 250 with these customer codes skips the missing-freight check.
                        if (b_ma_dvi == "250" && (ma_kh_pt == "TTHY" || ma_kh_pt == "TTCM" || ma_kh_pt == "TTHCM" || ma_kh_pt == "TTBG" || ma_kh_pt == "TTBN"))
                        { }
                        else if (gtri == "" || gtri == "0")
                        {
                            if (b_ma_dvi == "520" || b_ma_dvi == "610" || b_ma_dvi == "590"
                                || b_ma_dvi == "720" || b_ma_dvi == "740" || b_ma_dvi == "741" || b_ma_dvi == "150" || b_ma_dvi == "641"
                                || b_ma_dvi == "180" || b_ma_dvi == "181" || b_ma_dvi == "182"
                                || b_ma_dvi == "183" || b_ma_dvi == "184" || b_ma_dvi == "185"
                                || b_ma_dvi == "540" || b_ma_dvi == "330" || b_ma_dvi == "310" || b_ma_dvi == "631" || b_ma_dvi == "840"
                                || b_ma_dvi == "841" || b_ma_dvi == "842" || b_ma_dvi == "160" || b_ma_dvi == "130")
                            {
                            }
                            else
                            {
                                MessageBox.Show("Lỗi: Chưa nhập cước " + i.ToString() + " " + gr_lke.Rows[i].Cells["tinh"].Text);
                                gr_lke.Rows[i].Cells[k].Activate();
                                // Leaves the freight cell in edit mode so the user can type the
                                // amount straight away.
                                gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                                return 0;
                            }
                        }
                        #endregion
                    }
                    else if (ten == "ng_nhan")
                    {
                        #region
                        // The payment method decides what the receiver field must hold. "T" needs
                        // a declared staff code. "P" needs a payer code with a K or D prefix
                        // unless the unit is exempt.
                        string pt_tt_ky = b_dt.Rows[i]["pt_tt"].ToString();
                        if (pt_tt_ky == "T")
                        {
                            #region
                            if (gtri == "")
                            {
                                MessageBox.Show("Lỗi: Thanh toán tiền-Nhập mã nhân viên nhận");
                                gr_lke.Rows[i].Cells[k].Activate();
                                return 0;
                            }
                            int maba = bang.Fi_TIM_ROW(se.b_dt_cbo, "ma", gtri);
                            if (maba < 0)
                            {
                                MessageBox.Show("Lỗi:Thanh toán tiền- Mã nhân viên chưa khai báo");
                                return 0;
                            }
                            #endregion
                        }
                        else if (pt_tt_ky == "P")
                        {
                            if (b_ma_dvi == "650" || b_ma_dvi == "680" || b_ma_dvi == "681"
                                || b_ma_dvi == "682" || b_ma_dvi == "683" || b_ma_dvi == "684"
                                || b_ma_dvi == "685" || b_ma_dvi == "686" || b_ma_dvi == "687"
                                || b_ma_dvi == "688" || b_ma_dvi == "689" || b_ma_dvi == "690"
                                || b_ma_dvi == "691"
                                || b_ma_dvi == "160" || b_ma_dvi == "260" || b_ma_dvi == "261"
                                || b_ma_dvi == "262" || b_ma_dvi == "710" || b_ma_dvi == "720"
                                || b_ma_dvi == "630" || b_ma_dvi == "631" || b_ma_dvi == "730"
                                || b_ma_dvi == "740" || b_ma_dvi == "170" || b_ma_dvi == "171" || b_ma_dvi == "172"
                                || b_ma_dvi == "685" || b_ma_dvi == "686" || b_ma_dvi == "687" || b_ma_dvi == "688" || b_ma_dvi == "689" || b_ma_dvi == "690" || b_ma_dvi == "691"
                                || b_ma_dvi == "610" || b_ma_dvi == "611" || b_ma_dvi == "612" || b_ma_dvi == "590" || b_ma_dvi == "613" || b_ma_dvi == "614"
                                || b_ma_dvi == "760" || b_ma_dvi == "144" || b_ma_dvi == "141" || b_ma_dvi == "140" || b_ma_dvi == "180" || b_ma_dvi == "181" || b_ma_dvi == "182" || b_ma_dvi == "183" || b_ma_dvi == "184" || b_ma_dvi == "110"
                                || b_ma_dvi == "120" || b_ma_dvi == "150" || b_ma_dvi == "190" || b_ma_dvi == "641" || b_ma_dvi == "280" || b_ma_dvi == "300"
                                || b_ma_dvi == "260" || b_ma_dvi == "310" || b_ma_dvi == "320" || b_ma_dvi == "330" || b_ma_dvi == "350" || b_ma_dvi == "642"
                                || b_ma_dvi == "380" || b_ma_dvi == "390" || b_ma_dvi == "400" || b_ma_dvi == "290" || b_ma_dvi == "420" || b_ma_dvi == "430"
                               || b_ma_dvi == "440" || b_ma_dvi == "460" || b_ma_dvi == "210" || b_ma_dvi == "500" || b_ma_dvi == "220" || b_ma_dvi == "340"
                               || b_ma_dvi == "660" || b_ma_dvi == "550" || b_ma_dvi == "510" || b_ma_dvi == "580" || b_ma_dvi == "240" || b_ma_dvi == "590"
                               || b_ma_dvi == "570" || b_ma_dvi == "100" || b_ma_dvi == "820" || b_ma_dvi == "530" || b_ma_dvi == "531" || b_ma_dvi == "533" || b_ma_dvi == "534" || b_ma_dvi == "535" || b_ma_dvi == "480" || b_kieu_cty == "560"
                                 || b_ma_dvi == "150")
                            { }
                            else
                            {
                                if ((gtri != "" & gtri != "0"))
                                {

                                    #region

                                    string chuoi = (gtri);
                                    // The first character selects the payer type and the rest is
                                    // the code. K is looked up among customers. D is looked up
                                    // among units, then among customers.
                                    string ky_hieu = chuoi.Substring(0, 1);
                                    string val = chuoi.Substring(1);
                                    if (ky_hieu == "K")
                                    {

                                        int maba = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", val);
                                        if (maba < 0)
                                        {
                                            MessageBox.Show("Lỗi:Mã khách hàng chưa khai báo");
                                            return 0;
                                        }
                                    }
                                    else if (ky_hieu == "D")
                                    {
                                        int maba = bang.Fi_TIM_ROW(se.b_dt_dvi, "ma", val);
                                        if (maba < 0)
                                        {
                                            maba = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", val);
                                            if (maba < 0)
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

                                    #endregion
                                }
                                else
                                {
                                    MessageBox.Show("Lỗi: NNTT-Nhập đối tượng thanh toán: D-đơn vị, Đối tác;K-Khách hàng");
                                    return 0;
                                }


                            }
                        }
                        #endregion   
                    }
                    else if (ten == "ng_phat")
                    {
                        #region
                        if (b_ma_dvi == "200")
                        { }
                        #endregion   
                    }
                    else if (ten == "ma_tinh")
                    {

                        #region
                        string ma_tinh = b_dt.Rows[i]["ma_tinh"].ToString();
                        // A province code of exactly 3 characters is rejected.
                        if (ma_tinh.Length == 3)
                        {
                            MessageBox.Show("Mã tỉnh không hợp lệ");
                            return 0;
                        }
                        #endregion   
                    }

                    // Blanks become "0" only after that column's own check has run. Those checks
                    // therefore see the raw empty value.
                    if ((b_dt.Rows[i][k].ToString() == "" || b_dt.Rows[i][k] == null))
                    {
                        b_dt.Rows[i][k] = "0";
                    }
                    // The consistency checks below run once for every column, not once per row.
                    // Each compares the row's saved parts with its totals.
                    n_cg = chuyen.OBJ_N(b_dt.Rows[i]["cuoc_chinh"]) + chuyen.OBJ_N(b_dt.Rows[i]["cuoc_bs"])
                        + chuyen.OBJ_N(b_dt.Rows[i]["p_phi"]);
                    n_cg = Math.Round(n_cg, 4);
                    // The sum of main freight, additional charge and surcharge must match
                    // "tong_cuoc" within 1, which absorbs per-part rounding.
                    if (Math.Abs(Math.Round(n_cg, 0, MidpointRounding.AwayFromZero) - chuyen.OBJ_N(b_dt.Rows[i]["tong_cuoc"])) > 1)
                    {
                        MessageBox.Show("Lỗi không đồng bộ cước bill " + b_dt.Rows[i]["so_hieu"].ToString());
                        gr_lke.Rows[i].Activate();
                        return 0;
                    }
                    n_cgc = n_cg + chuyen.OBJ_N(b_dt.Rows[i]["vat"]);
                    if (b_ma_dvi == "610" || b_ma_dvi == "590")
                    {
                    }
                    else
                    {
                        // The check of freight plus VAT against revenue runs only for VND and is
                        // skipped for units 610 and 590.
                        if (Math.Abs(Math.Round(n_cgc, 0) - chuyen.OBJ_N(b_dt.Rows[i]["dthu"])) > 1 & ma_nt.Text == "VND")
                        {
                            MessageBox.Show("Lỗi không đồng bộ cước bill " + b_dt.Rows[i]["so_hieu"].ToString());
                            gr_lke.Rows[i].Activate();
                            return 0;
                        }
                    }
                    // For VND the converted revenue must equal revenue within 1, since tong_cuoc1
                    // copies one into the other.
                    if (Math.Abs(chuyen.OBJ_N(b_dt.Rows[i]["dthu_qd"]) - chuyen.OBJ_N(b_dt.Rows[i]["dthu"])) > 1 & ma_nt.Text == "VND")
                    {
                        MessageBox.Show("Lỗi không đồng bộ cước bill " + b_dt.Rows[i]["so_hieu"].ToString());
                        gr_lke.Rows[i].Activate();
                        return 0;
                    }
                }
            }
            return 1;
            #endregion
        }


      
    }
}
