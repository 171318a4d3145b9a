/*
 * Computes the charges for shipment rows of the gr_lke grid. The cuoc_bs methods take a row's
 * comma-separated vung_sau code list and drop the codes already priced in se.dv_gt. They price the
 * remaining codes through P_CUOC_DV, keep the priced rows per so_hieu in b_dt_dv_cd, and write the
 * totals into cuoc_bs and cuoc_phat_bs. The tong_cuoc methods then read cuoc_chinh and cuoc_bs
 * from the row to derive the surcharge p_phi, the VAT, the revenue and a converted revenue, so a
 * cuoc_bs pass has to run first for the totals to reflect current services. Variants ending in 1
 * or _temp work on gr_lke.ActiveRow, and the _dong variants work on a row index.
 */
using DevComponents.DotNetBar;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Cthuvien;
using CrystalDecisions.Shared;
using System.Management;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using CrystalDecisions.CrystalReports.Engine;
using System.Net.Http;
using System.Web.Services.Description;
using DevComponents.DotNetBar.Controls;
using ClosedXML.Excel;
using System.Text.RegularExpressions;
using ClosedXML.Excel.Drawings;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using Control = System.Windows.Forms.Control;

namespace QuameFen.Forms.GD
{
	/// <summary>
	/// Summary description for giao_dich.
	/// </summary>
	public partial class giao_dich_dha : fnhap
	{
        #region combo_combo
        /// <summary>
        /// Recomputes the supplementary charge of the active row: the P_CUOC_DV price of its
        /// service codes, plus the charges from tinh_cuoc_cod_tem, plus the se.dv_gt charges for
        /// the same so_hieu. It writes the customer total to cuoc_bs and the partner total to
        /// cuoc_phat_bs.
        /// </summary>
        private void cuoc_bs1()
        {
            try
            {
                se.se_nsd nsd = se.Fse_KTRA();
                double cBs = 0, cBsDt = 0, cDvCt = 0, cDvCtDtac = 0;
                DataTable dt_bs = new DataTable();
                
                // cuoc_bs starts as the full code list and is narrowed below. Only what remains
                // after the narrowing is sent for pricing.
                string cuoc_bs = gr_lke.ActiveRow.Cells["vung_sau"].Text;
                string so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                try
                {
                    if (se.dv_gt.Rows.Count > 0)
                    {
                        // Each se.dv_gt row with this so_hieu adds its cuoc and cuoc_dtac to the
                        // running totals. Its ma is then cut out of the code list, so that charge
                        // is not priced a second time.
                        for (int i = 0; i < se.dv_gt.Rows.Count; i++)
                        {
                            if (se.dv_gt.Rows[i]["so_hieu"].ToString() == so_hieu)
                            {
                                cDvCt = cDvCt + chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc"].ToString());
                                // ma is applied as a regular expression pattern, not as a literal,
                                // so it removes every place it matches.
                                cuoc_bs = Regex.Replace(cuoc_bs, se.dv_gt.Rows[i]["ma"].ToString(), "");
                                cDvCtDtac = cDvCtDtac + chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc_dtac"].ToString());

                            }
                        }

                        // Example: "A,B,C" with ma "B" becomes "A,,C" and then "A,C". With ma "A"
                        // it becomes ",B,C", and the leading comma is then cut to give "B,C".
                        cuoc_bs = Regex.Replace(cuoc_bs, ",,", ",");
                        // If the list is empty by now, Substring throws. The empty catch swallows
                        // this, and the empty list leads to cBs = 0 below.
                        if (cuoc_bs.Substring(0, 1) == ",") cuoc_bs = cuoc_bs.Substring(1);
                    }
                }
                catch (Exception)
                { }

                if (cuoc_bs.Trim() != "")
                {
                    string ma_bc = "";
                    // When the ma_bcuoc combo has no selection, the call throws and ma_bc stays
                    // "".
                    try
                    { ma_bc = ma_bcuoc.SelectedValue.ToString(); }
                    catch
                    {
                    }
                    try
                    {
                        // When the khai_thac setting is "C" and b_so_id_ctu is "0", the price is
                        // requested with no ma_bc.
                        if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                        {
                            ma_bc = "";
                        }
                    }
                    catch { }
                    string kluong = gr_lke.ActiveRow.Cells["kluong"].Text.Replace(",", "");
                    // When b_kluong_kg is "1", the weight is scaled by 1000 before pricing. For
                    // example, "1.5" becomes "1500".
                    if (b_kluong_kg == "1")
                    {
                        kluong = (double.Parse(kluong) * 1000).ToString();
                    }
                    string ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                    string tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
                    int huyen = 0;
                    // huyen is 1 only when the cell text is exactly "1". Any other text, including
                    // empty, gives 0.
                    if (gr_lke.ActiveRow.Cells["huyen"].Text == "1")
                        huyen = 1;
                    
                    int ma_nte = 0; string cuoc_ma = cuoc_bs;
                    // ma_nte is 0 only for VND. Every other currency is sent as 1.
                    if (ma_nt.Text != "VND") ma_nte = 1;
                    // b_loi_dv is cleared here and set to "loi" only when pricing throws, so
                    // callers can check it after the call.
                    b_loi_dv = "";
                    string tinh_gui = this.tinh_gui.Text;
                    int ngay_nh = chuyen.CNG_SO(this.ngay_nh.Text);
                    try
                    {
                        if (cuoc_ma.Trim() != "")
                        {
                            string cuoc_chinh = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Replace(",", "");
                            // The trailing ".000" is stripped from the weight text. For example,
                            // "2.000" is sent as "2", while "1500" is sent unchanged.
                            dt_bs = P_CUOC_DV(2, ma_kh, ma_bc, cuoc_ma, kluong.Replace(".000", ""), tinh, huyen, ma_nte, "0",
                                cuoc_chinh, tinh_gui, ngay_nh);
                            // A result with a single column is treated as an error table whose
                            // first row holds a loi message. The method then shows it and returns,
                            // leaving the grid cells as they were.
                            if (dt_bs.Columns.Count == 1)
                            {
                                // For ma_dvi "220" the message and the early return are skipped,
                                // and processing goes on to the b_dt_dv_cd merge with the error
                                // table.
                                if (nsd.ma_dvi == "220")
                                {
                                }
                                else
                                {
                                    MessageBox.Show(dt_bs.Rows[0]["loi"].ToString());
                                    return;
                                }
                            }
                            else
                            {
                                // The priced totals are also kept in b_tem_cuoc_dv and
                                // b_tem_cuoc_dv_dtac for other code in the form to read.
                                cBs = cBs + bang.Fn_TIM_TONG(dt_bs, "cuoc");
                                cBsDt = cBsDt + bang.Fn_TIM_TONG(dt_bs, "cuoc_dtac");
                                b_tem_cuoc_dv = cBs;
                                b_tem_cuoc_dv_dtac = cBsDt;
                                // The added so_hieu column lets the merge below find and replace
                                // this shipment's rows. kgia is filled with "0".
                                bang.P_THEM_COL(ref dt_bs, "so_hieu", so_hieu);
                                bang.P_THEM_COL(ref dt_bs, "kgia", "0");
                            }
                            
                        }
                    }
                    catch (Exception l)
                    {
                        MessageBox.Show(l.Message);
                        b_loi_dv = "loi";
                        return;

                    }
                    try
                    {
                        // The shipment's old priced rows are removed before the new ones are
                        // appended, so repeated recalculation does not pile up rows.
                        bang.P_BO_HANG(ref b_dt_dv_cd, "so_hieu", so_hieu);
                        bang.P_THEM_HANG(ref b_dt_dv_cd, dt_bs);
                    }
                    catch
                    {
                        // If the merge throws, the whole cache is replaced by a copy of this
                        // shipment's rows.
                        b_dt_dv_cd = dt_bs.Copy();
                    }
                }
                else
                    cBs = 0;


                // tinh_cuoc_cod_tem runs before b_tem_cuoc_cod and b_tem_cuoc_cod_dtac are read on
                // the next lines.
                tinh_cuoc_cod_tem();
                
                if (P_HOI_PPNL_DV() == "C")
                {
                }
                // Example: service price 20000, b_tem_cuoc_cod 5000 and dv_gt charges 3000 give
                // cuoc_bs = 28000.
                cBs = cBs +  b_tem_cuoc_cod + cDvCt;
                cBsDt = cBsDt  + b_tem_cuoc_cod_dtac + cDvCtDtac;
                gr_lke.ActiveRow.Cells["cuoc_bs"].Value = cBs;
                gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = cBsDt;
            }
            catch (Exception l)
            {
                // Any other failure writes 0 to cuoc_bs and leaves cuoc_phat_bs unchanged.
                gr_lke.ActiveRow.Cells["cuoc_bs"].Value = 0;

            }
        }
        /// <summary>
        /// Prices the active row's remaining service codes like cuoc_bs1 but only fills
        /// b_tem_cuoc_dv and b_tem_cuoc_dv_dtac. It writes no grid cell and does not touch
        /// b_dt_dv_cd.
        /// </summary>
        private void cuoc_bs_temp()
        {
            // The totals are zeroed first, so an empty code list, an error table or an exception
            // leaves them at 0.
            b_tem_cuoc_dv = 0;
            b_tem_cuoc_dv_dtac = 0;
            try
            {
                double cBs = 0, cBsDt = 0, cDvCt = 0, cDvCtDtac = 0;
                DataTable dt_bs = new DataTable();

                string cuoc_bs = gr_lke.ActiveRow.Cells["vung_sau"].Text;
                string so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                try
                {
                    if (se.dv_gt.Rows.Count > 0)
                    {
                        for (int i = 0; i < se.dv_gt.Rows.Count; i++)
                        {
                            if (se.dv_gt.Rows[i]["so_hieu"].ToString() == so_hieu)
                            {
                                cDvCt = cDvCt + chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc"].ToString());
                                cuoc_bs = Regex.Replace(cuoc_bs, se.dv_gt.Rows[i]["ma"].ToString(), "");
                                cDvCtDtac = cDvCtDtac + chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc_dtac"].ToString());

                            }
                        }

                        cuoc_bs = Regex.Replace(cuoc_bs, ",,", ",");
                        if (cuoc_bs.Substring(0, 1) == ",") cuoc_bs = cuoc_bs.Substring(1);
                    }
                }
                catch (Exception)
                { }

                if (cuoc_bs.Trim() != "")
                {
                    string ma_bc = "";
                    try
                    { ma_bc = ma_bcuoc.SelectedValue.ToString(); }
                    catch
                    {
                    }
                    try
                    {
                        if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                        {
                            ma_bc = "";
                        }
                    }
                    catch { }
                    string kluong = gr_lke.ActiveRow.Cells["kluong"].Text.Replace(",", "");
                    if (b_kluong_kg == "1")
                    {
                        kluong = (double.Parse(kluong) * 1000).ToString();
                    }
                    string ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                    string tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
                    string cuoc_chinh = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Replace(",", "");
                    int huyen = 0;
                    if (gr_lke.ActiveRow.Cells["huyen"].Text == "1")
                        huyen = 1;

                    int ma_nte = 0; string cuoc_ma = cuoc_bs;
                    if (ma_nt.Text != "VND") ma_nte = 1;
                    b_loi_dv = "";
                    string tinh_gui = this.tinh_gui.Text;
                    int ngay_nh = chuyen.CNG_SO(this.ngay_nh.Text);
                    try
                    {
                        if (cuoc_ma.Trim() != "")
                        {
                            // Unlike cuoc_bs1, the weight is sent without stripping ".000", and an
                            // error table always stops with a message.
                            dt_bs = P_CUOC_DV(2, ma_kh, ma_bc, cuoc_ma, kluong, tinh, huyen, ma_nte, "0",
                                cuoc_chinh, tinh_gui, ngay_nh);
                            if (dt_bs.Columns.Count == 1)
                            {
                                MessageBox.Show(dt_bs.Rows[0]["loi"].ToString());
                                return;
                            }
                            cBs = cBs + bang.Fn_TIM_TONG(dt_bs, "cuoc");
                            cBsDt = cBsDt + bang.Fn_TIM_TONG(dt_bs, "cuoc_dtac");
                            b_tem_cuoc_dv = cBs;
                            b_tem_cuoc_dv_dtac = cBsDt;
                        }
                    }
                    catch (Exception l)
                    {
                        MessageBox.Show(l.Message);
                        b_loi_dv = "loi";
                        return;

                    }

                }
                else
                    cBs = 0;

            }
            catch (Exception l)
            {
                b_tem_cuoc_dv = 0;
                b_tem_cuoc_dv_dtac = 0;

            }
        }
        /// <summary>
        /// Recomputes cuoc_bs and cuoc_phat_bs for the row at index b_dong. COD and the related ct
        /// charges are read from se.ket_qua, not from tinh_cuoc_cod_tem.
        /// </summary>
        private void cuoc_bs_dong( int b_dong)
        {
            
            try
            {
                double cBs = 0, cBsDt = 0,cDvCtCod=0,cDvCtDtacCod=0,cDvCt=0,cDvCtDtac=0;
                DataTable dt_bs = new DataTable();

                string cuoc_bs = gr_lke.Rows[b_dong].Cells["vung_sau"].Text;
                string so_hieu = gr_lke.Rows[b_dong].Cells["so_hieu"].Text;
                // For a code list containing COD, the COD and ct charges of the matching
                // se.ket_qua row are taken directly, and COD is removed from the list so it is not
                // priced again. Example: "COD,A" becomes ",A", and the leading comma is cut in the
                // block below when se.dv_gt has rows.
                if (cuoc_bs.Contains("COD"))
                {
                    // This lookup sits outside the inner try, so a failure here reaches the outer
                    // catch and sets cuoc_bs to 0.
                    int i_row = bang.Fi_TIM_ROW(se.ket_qua, "so_hieu", so_hieu);
                    cDvCtCod = chuyen.OBJ_N(se.ket_qua.Rows[i_row]["cuoc_cod"]) +
                             chuyen.OBJ_N(se.ket_qua.Rows[i_row]["cuoc_ct"]);

                    cDvCtDtacCod = chuyen.OBJ_N(se.ket_qua.Rows[i_row]["cuoc_cod_dtac"]) +
                                 chuyen.OBJ_N(se.ket_qua.Rows[i_row]["cuoc_ct_dtac"]);

                    cuoc_bs = cuoc_bs.Replace("COD", "");
                    cuoc_bs = cuoc_bs.Replace(",,", ",");
                }
                try
                {
                    if (se.dv_gt.Rows.Count > 0)
                    {
                        for (int i = 0; i < se.dv_gt.Rows.Count; i++)
                        {
                            if (se.dv_gt.Rows[i]["so_hieu"].ToString() == so_hieu)
                            {
                                cDvCt = cDvCt + chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc"].ToString());
                                cuoc_bs = Regex.Replace(cuoc_bs, se.dv_gt.Rows[i]["ma"].ToString(), "");
                                cDvCtDtac = cDvCtDtac + chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc_dtac"].ToString());

                            }
                        }

                        cuoc_bs = Regex.Replace(cuoc_bs, ",,", ",");
                        if (cuoc_bs.Substring(0, 1) == ",") cuoc_bs = cuoc_bs.Substring(1);
                    }
                }
                catch (Exception)
                { }

                if (cuoc_bs.Trim() != "")
                {
                    string ma_bc = "";
                    try
                    { ma_bc = ma_bcuoc.SelectedValue.ToString(); }
                    catch
                    {
                    }
                    // Here the weight is sent as typed, with only commas removed. There is no kg
                    // scaling and no khai_thac check on ma_bc.
                    string kluong = gr_lke.Rows[b_dong].Cells["kluong"].Text.Replace(",", "");
                    string ma_kh = gr_lke.Rows[b_dong].Cells["ma_kh"].Text;
                    string tinh = gr_lke.Rows[b_dong].Cells["tinh"].Text;
                    
                    int huyen = 0;
                    if (gr_lke.Rows[b_dong].Cells["huyen"].Text == "1")
                        huyen = 1;

                    int ma_nte = 0; string cuoc_ma = cuoc_bs;
                    if (ma_nt.Text != "VND") ma_nte = 1;
                    b_loi_dv = "";
                    string tinh_gui = this.tinh_gui.Text;
                    int ngay_nh = chuyen.CNG_SO(this.ngay_nh.Text);
                    try
                    {
                        if (cuoc_ma.Trim() != "")
                        {
                            // cuoc_chinh is passed as "0" here, while the ActiveRow variants pass
                            // the row's main charge.
                            dt_bs = P_CUOC_DV(2, ma_kh, ma_bc, cuoc_ma, kluong, tinh, huyen, ma_nte, "0",
                                "0", tinh_gui, ngay_nh);
                            if (dt_bs.Columns.Count == 1)
                            {
                                MessageBox.Show(dt_bs.Rows[0]["loi"].ToString());
                                return;
                            }
                            cBs = cBs + bang.Fn_TIM_TONG(dt_bs, "cuoc");
                            cBsDt = cBsDt + bang.Fn_TIM_TONG(dt_bs, "cuoc_dtac");
                            bang.P_THEM_COL(ref dt_bs, "so_hieu", so_hieu);
                            bang.P_THEM_COL(ref dt_bs, "kgia", "0");
                        }
                    }
                    catch (Exception l)
                    {
                        MessageBox.Show(l.Message);
                        b_loi_dv = "loi";
                        return;

                    }
                    try
                    {
                        bang.P_BO_HANG(ref b_dt_dv_cd, "so_hieu", so_hieu);
                        bang.P_THEM_HANG(ref b_dt_dv_cd, dt_bs);
                    }
                    catch
                    {
                        b_dt_dv_cd = dt_bs.Copy();
                    }
                }
                else
                    cBs = 0;

                // The COD and dv_gt charges are added even when the service code list is empty.
                cBs = cBs + cDvCtCod + cDvCt;
                cBsDt = cBsDt  + cDvCtDtacCod + cDvCtDtac;
                gr_lke.Rows[b_dong].Cells["cuoc_bs"].Value = cBs;
                gr_lke.Rows[b_dong].Cells["cuoc_phat_bs"].Value = cBsDt;
            }
            catch (Exception l)
            {
                gr_lke.Rows[b_dong].Cells["cuoc_bs"].Value = 0;

            }

        }

        /// <summary>
        /// Derives the active row's surcharge p_phi, VAT, revenue dthu and converted revenue
        /// dthu_qd from cuoc_chinh, cuoc_hx, cuoc_bs, cuoc_cod and cuoc_ct. It then rewrites
        /// tong_cuoc and cuoc_chinh so that the rounded parts add up to dthu.
        /// </summary>
        private void tong_cuoc1()
        {
            try 
            {
                se.se_nsd nsd = se.Fse_KTRA();
                double tem = 0;
                double cuoc_chinh = 0;
                cuoc_chinh = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.ToString());
                double cuoc_chinh_khong_vat = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_hx"].Text);
                // cuoc_hang_xep_nen is the main charge minus the cuoc_hx value. It is the
                // surcharge base for rows flagged huyen "1" when neither ppnl_dv nor ppnl_hx
                // applies.
                double cuoc_hang_xep_nen = cuoc_chinh - cuoc_chinh_khong_vat;
                double cuoc_gh = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_phat"].Text);
                tem = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_bs"].Text.ToString());
                string so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                string chk_huyen= gr_lke.ActiveRow.Cells["huyen"].Text;
                double cBs = 0;
                // cod_ct is the COD plus ct charge already included in cuoc_bs. It is taken off
                // the surcharge base unless ppnl_cod is "C".
                double cod_ct = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_cod"].Text)+chuyen_double(gr_lke.ActiveRow.Cells["cuoc_ct"].Text);
                double tong_cuoc_khong_phi = (cuoc_chinh + tem);
                double tong_phi_chinh = cuoc_gh;
                double phi_bs = 0;
                double p_phi = 0;
                double vat_t = 0;
                // Example with b_phu_phi 10, cuoc_chinh 50000, cuoc_bs 10000 and cod_ct 4000: when
                // ppnl_cod is "C", p_phi = 60000 * 10 / 100 = 6000. Otherwise p_phi = (60000 -
                // 4000) * 10 / 100 = 5600.
                if (lenh.FQL_KTRA("ppnl_dv") == "C"||P_HOI_PPNL_DV()=="C")
                {
                    if (lenh.FQL_KTRA("ppnl_cod") == "C")
                    {
                        p_phi = Math.Round((tong_cuoc_khong_phi) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                    }
                    else
                        p_phi = Math.Round((tong_cuoc_khong_phi-cod_ct) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    // Without ppnl_dv, only the main charge carries the surcharge. The two
                    // branches below use Math.Round's default to-even rounding, not AwayFromZero.
                    if (lenh.FQL_KTRA("ppnl_hx") == "C")
                    {
                        p_phi = Math.Round(cuoc_chinh * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        if (chk_huyen == "1")
                        {
                            p_phi = Math.Round(cuoc_hang_xep_nen * b_phu_phi / 100);
                        }
                        else
                            p_phi = Math.Round(cuoc_chinh * b_phu_phi / 100);
                    }
                }

                // The rates are assigned here on every call, 10 when the numeric ngay_nh is below
                // 20230700 and 8 otherwise. Both values are positive, so the b_vat > 0 and
                // b_vat_dv > 0 paths below are the ones taken with these rates.
                if (chuyen.CNG_SO(this.ngay_nh.Text) < 20230700)
                {
                    b_vat=10;
                    b_vat_dv=10;
                }
                else
                {
                    b_vat = 8;
                    b_vat_dv = 8;
                }
                // phi_bs is the rate as a fraction. The VAT formulas multiply the taxable total by
                // it.
                phi_bs = b_vat / 100;
                // For foreign currency the surcharge is recomputed on the main and supplementary
                // charges together, kept to 3 decimals, with the VAT kept to 4 decimals.
                if (ma_nt.Text != "VND")
                {
                    // bổ sung vat ngoại tệ bưu phẩm
                    p_phi = Math.Round((tong_cuoc_khong_phi) * b_phu_phi / 100, 3, MidpointRounding.AwayFromZero);
                    if (b_vat > 0)
                    {
                        vat_t = Math.Round((tong_cuoc_khong_phi + p_phi) * phi_bs, 4, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        vat_t = Math.Round((tong_cuoc_khong_phi + p_phi) / (10 + phi_bs * 10), 3,
                            MidpointRounding.AwayFromZero);
                    }
                }
                else
                {
                    // Example with phi_bs at 0.08: (60000 + 6000) * 0.08 = 5280 VAT, and dthu
                    // becomes 66000 + 5280 = 71280.
                    if (b_vat > 0)
                    {
                        if (b_vat_dv == 0)
                            vat_t = Math.Round((cuoc_chinh + p_phi) * phi_bs, 3,
                                MidpointRounding.AwayFromZero) + Math.Round(tem / (10 + phi_bs * 10), 3,
                                MidpointRounding.AwayFromZero);
                        else
                            vat_t = Math.Round((tong_cuoc_khong_phi + p_phi) * phi_bs, 3, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        vat_t = Math.Round((tong_cuoc_khong_phi + p_phi) / (10 + phi_bs * 10), 3,
                            MidpointRounding.AwayFromZero);
                    }
                }
                double dthu_va_vat = tong_cuoc_khong_phi + p_phi;
                if (b_vat > 0)
                {
                    if (b_vat_dv > 0)
                        dthu_va_vat += vat_t;
                    else
                        dthu_va_vat = cuoc_chinh + Math.Round((tem / (10 + phi_bs)) * 10, 0, MidpointRounding.AwayFromZero) + p_phi+vat_t;
                }
                
                // An unchecked chk_vat removes the VAT, so revenue is only charges plus surcharge.
                if (!chk_vat.Checked)
                {
                    if (b_vat == 0)
                    {
                        cuoc_chinh = Math.Round((cuoc_chinh) / (1.1), 0,
                            MidpointRounding.AwayFromZero);
                        tem = Math.Round((tem) / (1.1), 0, MidpointRounding.AwayFromZero);
                        tong_cuoc_khong_phi = (cuoc_chinh + tem);
                        p_phi = Math.Round(p_phi / (1.1), 0, MidpointRounding.AwayFromZero);
                    }
                    vat_t = 0;
                    dthu_va_vat = tong_cuoc_khong_phi + p_phi;
                }

                // This rounding uses to-even, so a value ending in .5 goes to the even neighbour.
                dthu_va_vat = Math.Round(dthu_va_vat, 0);
                // For these three units the VAT cell is set to revenue minus charges. Example:
                // 71280 - 60000 = 11280, which folds the surcharge into the VAT.
                if (nsd.ma_dvi == "545" || nsd.ma_dvi == "546" || nsd.ma_dvi == "547")
                {
                    vat_t = dthu_va_vat - tong_cuoc_khong_phi;
                }

                gr_lke.ActiveRow.Cells["tong_cuoc"].Value = tong_cuoc_khong_phi + p_phi;
                gr_lke.ActiveRow.Cells["cuoc_phat"].Value =  cuoc_gh;
                gr_lke.ActiveRow.Cells["p_phi"].Value = p_phi;
                gr_lke.ActiveRow.Cells["vat"].Value = vat_t;
                gr_lke.ActiveRow.Cells["dthu"].Value = dthu_va_vat;
                gr_lke.ActiveRow.Cells["dthu"].Value = Math.Round(dthu_va_vat, MidpointRounding.AwayFromZero);
                gr_lke.ActiveRow.Cells["vat"].Value = Math.Round(vat_t, MidpointRounding.AwayFromZero);
                // The value written to tong_cuoc above is replaced: tong_cuoc is rounded revenue
                // minus rounded VAT, so tong_cuoc + vat always equals dthu in the grid.
                gr_lke.ActiveRow.Cells["tong_cuoc"].Value =
                    Math.Round(dthu_va_vat, MidpointRounding.AwayFromZero) - Math.Round(vat_t, MidpointRounding.AwayFromZero);
                gr_lke.ActiveRow.Cells["p_phi"].Value = Math.Round(p_phi, MidpointRounding.AwayFromZero);
                gr_lke.ActiveRow.Cells["cuoc_bs"].Value = Math.Round(tem, MidpointRounding.AwayFromZero);
                // The main charge takes up any rounding remainder. Example: 66000 - 6000 - 10000 =
                // 50000. If any of the three cell values does not parse as an int, the catch below
                // blanks tong_cuoc.
                gr_lke.ActiveRow.Cells["cuoc_chinh"].Value =
                    int.Parse(gr_lke.ActiveRow.Cells["tong_cuoc"].Value.ToString()) -
                    int.Parse(gr_lke.ActiveRow.Cells["p_phi"].Value.ToString()) -
                    int.Parse(gr_lke.ActiveRow.Cells["cuoc_bs"].Value.ToString())
                    ;
                if (ma_nt.Text == "USD")
                {
                    // Only USD is converted with b_tg. Every other currency copies dthu unchanged.
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = Math.Round(dthu_va_vat * b_tg, 0, MidpointRounding.AwayFromZero);
                }else
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = gr_lke.ActiveRow.Cells["dthu"].Value;
                }
            }
            catch (Exception l) { 
                // Cells written before the failure keep their new values. Only tong_cuoc is
                // blanked.
                gr_lke.ActiveRow.Cells["tong_cuoc"].Value =
                    "";
                
            }
        }
        /// <summary>
        /// Same surcharge and VAT scheme as tong_cuoc1 for the row at index b_dong. There is no
        /// final revenue rounding, no unit-specific VAT rule, and no rewrite of cuoc_chinh.
        /// </summary>
        private void tong_cuoc_dong(int b_dong)
        {
            try
            {
                // Here tem holds the row's cuoc_chinh, tem_bs holds cuoc_bs, and the local
                // cuoc_chinh holds cuoc_phat, which is written back unchanged.
                double tem = chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Text.ToString());
                double cuoc_chinh= chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_phat"].Text.ToString());
                double tem_bs = chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_bs"].Text.ToString());
                string so_hieu = gr_lke.Rows[b_dong].Cells["so_hieu"].Text;
                double cDvCT=0;
                double cod_ct = 0;
                try
                {
                    // If no se.ket_qua row matches, cod_ct stays 0 and the full supplementary
                    // charge counts toward the surcharge base.
                    int i_row = bang.Fi_TIM_ROW(se.ket_qua, "so_hieu", so_hieu);
                    cod_ct = chuyen.OBJ_N(se.ket_qua.Rows[i_row]["cuoc_cod"].ToString()) +
                             chuyen.OBJ_N(se.ket_qua.Rows[i_row]["cuoc_ct"].ToString());
                }
                catch
                { }
                    
                double p_phi = 0;
                double phi_bs = 0;
                double tem_con_laimon = tem + tem_bs;
                double vat_r = 0;
                // Only the ppnl_dv setting is checked here. Otherwise the surcharge is on the main
                // charge alone, with to-even rounding, whatever the huyen flag.
                if (lenh.FQL_KTRA("ppnl_dv") == "C")
                {
                    if (lenh.FQL_KTRA("ppnl_cod") == "C")
                    {
                        p_phi = Math.Round((tem_con_laimon) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                    }
                    else
                        p_phi = Math.Round((tem_con_laimon - cod_ct) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    p_phi = Math.Round((tem) * b_phu_phi / 100);
                }
                if (chuyen.CNG_SO(this.ngay_nh.Text) < 20230700)
                {
                    b_vat=10;
                    b_vat_dv=10;
                }
                else
                {
                    b_vat = 8;
                    b_vat_dv = 8;
                }
                phi_bs = b_vat / 100;
                // As in tong_cuoc1, foreign currency puts the surcharge on the combined charges at
                // 3 decimals and the VAT at 4 decimals.
                if (ma_nt.Text != "VND")
                {
                    // bổ sung vat ngoại tệ bưu phẩm
                    p_phi = Math.Round((tem_con_laimon) * b_phu_phi / 100, 3, MidpointRounding.AwayFromZero);
                    if (b_vat > 0)
                    {
                        vat_r = Math.Round((tem_con_laimon + p_phi) * phi_bs, 4, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        vat_r = Math.Round((tem_con_laimon + p_phi) / (10 + phi_bs * 10), 3,
                            MidpointRounding.AwayFromZero);
                    }
                }
                else
                {
                    if (b_vat > 0)
                    {
                        if (b_vat_dv == 0)
                            vat_r = Math.Round((tem + p_phi) * phi_bs, 3,
                                MidpointRounding.AwayFromZero) + Math.Round(tem_bs / (10 + phi_bs * 10), 3,
                                MidpointRounding.AwayFromZero);
                        else
                            vat_r = Math.Round((tem_con_laimon + p_phi) * phi_bs, 3,
                                MidpointRounding.AwayFromZero);
                        
                    }
                    else
                    {
                        vat_r = Math.Round((tem_con_laimon + p_phi) / (10 + phi_bs * 10), 3,
                            MidpointRounding.AwayFromZero);
                    }
                }
                // Example with phi_bs at 0.08, tem 50000, tem_bs 10000 and p_phi 6000: VAT 5280
                // gives thu_val 71280.
                double thu_val = tem_con_laimon + p_phi;
                if (b_vat > 0)
                {
                    if (b_vat_dv > 0)
                        thu_val += vat_r;
                    else
                        thu_val = tem + Math.Round(tem_bs / (10 + phi_bs * 10) * 10, 0, MidpointRounding.AwayFromZero) + p_phi + vat_r;
                }

                if (!chk_vat.Checked)
                {
                    if (b_vat == 0)
                    {
                        // In this variant the VAT-free amounts are divided by 1 + phi_bs, where
                        // tong_cuoc1 uses 1.1.
                        tem = Math.Round((tem) / (1 + phi_bs), 0, MidpointRounding.AwayFromZero);
                        tem_bs = Math.Round((tem_bs) / (1 + phi_bs), 0, MidpointRounding.AwayFromZero);
                        tem_con_laimon = tem + tem_bs;
                        p_phi = Math.Round(p_phi / (1 + phi_bs), 0, MidpointRounding.AwayFromZero);
                    }

                    
                    vat_r = 0;
                    thu_val = tem_con_laimon + p_phi;
                }
                // tong_cuoc is written from the unrounded parts, so tong_cuoc + vat can differ
                // slightly from dthu.
                gr_lke.Rows[b_dong].Cells["tong_cuoc"].Value = tem + tem_bs + p_phi;
                gr_lke.Rows[b_dong].Cells["cuoc_phat"].Value = cuoc_chinh;
                gr_lke.Rows[b_dong].Cells["p_phi"].Value = p_phi;
                gr_lke.Rows[b_dong].Cells["vat"].Value = vat_r;
                gr_lke.Rows[b_dong].Cells["dthu"].Value = thu_val;
                if (ma_nt.Text == "USD")
                {
                    // USD revenue is converted with b_tg and rounded away from zero. Other
                    // currencies copy thu_val as is.
                    gr_lke.Rows[b_dong].Cells["dthu_qd"].Value = Math.Round(thu_val * b_tg, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    gr_lke.Rows[b_dong].Cells["dthu_qd"].Value = thu_val;
                }

            }
            catch (Exception l)
            {
                gr_lke.Rows[b_dong].Cells["tong_cuoc"].Value = "";

            }
        }
        #endregion
        #region thu muc dung chung
        /// <summary>
        /// Rounds to the nearest whole number away from zero. For example, "2.5" gives 3 and "-2.5"
        /// gives -3. Text that is empty, null, non-numeric, or out of int range gives 0.
        /// </summary>
        int chuyen_int(string b_bien)
        {
            int tem;
            try
            {
                tem = int.Parse(Math.Round(double.Parse(b_bien), 0, MidpointRounding.AwayFromZero).ToString());
            }
            catch
            {
                tem = 0;
            }

            return tem;
        }
        /// <summary>
        /// Parses with double.Parse, so the current culture's number format applies. Any text that
        /// fails to parse, including null, gives 0 instead of throwing.
        /// </summary>
        double chuyen_double(string b_bien)
        {
            double tem;
            try
            {
                tem = double.Parse(b_bien);
            }
            catch
            {
                tem = 0;
            }

            return tem;
        }
        #endregion
    }
}
