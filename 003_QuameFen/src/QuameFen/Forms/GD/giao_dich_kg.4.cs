/*
 * Prices each consignment row of the gr_lke grid in two stages: extra-service fees first, then
 * surcharge, VAT, totals and revenue. cuoc_bs1 and cuoc_bs_dong read the row's comma-separated
 * service codes from vung_sau. They take out codes already priced in se.dv_gt (and COD, whose
 * amount comes separately), ask CPN_GTRI_CUOC_DV_1 for the rest through P_CUOC_DV, and write
 * cuoc_bs and cuoc_phat_bs; cuoc_bs_temp runs the same lookup but only fills the b_tem_cuoc_dv
 * fields. tong_cuoc1 and tong_cuoc_dong then read cuoc_chinh and cuoc_bs back from the row, so
 * cuoc_bs has to be current before the totals are worked out. All of them share form fields such
 * as b_phu_phi, b_vat, b_vat_dv, b_tg and b_dt_dv_cd, and read the currency from ma_nt.
 */
using Cthuvien;

using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Documents.Excel;
using Infragistics.Win.Misc;
using CrystalDecisions.CrystalReports.Engine;
using System.Data.SqlClient;
using System.Data.OracleClient;
using System.Management;
using ClosedXML.Excel;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_kg : Cthuvien.fnhap
    {
        #region Ham lay cac thong so

        /// <summary>
        /// Maps a short name (ten_tat) to the value in column ma of se.b_dt_ma_kh; cuoc_bs1 and
        /// cuoc_bs_temp use it for unit 190, where the ma_kh cell holds the short name. Lookup
        /// exceptions are not caught here and reach the caller's outer try block.
        /// </summary>
        private string P_HOI_MA_kh(string b_ten_tat)
        {
            return se.b_dt_ma_kh.Rows[bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ten_tat", b_ten_tat)]["ma"].ToString();
        }
        /// <summary>
        /// Returns column mabc for the row whose ma matches; tong_cuoc1 compares the result with
        /// fixed codes to choose the surcharge rule for units 210 and 400.
        /// </summary>
        private string P_HOI_BCUOC(string b_ma_kh)
        {
            return se.b_dt_ma_kh.Rows[bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b_ma_kh)]["mabc"].ToString();
        }
        /// <summary>
        /// Reverse of P_HOI_MA_kh: returns ten_tat for the row whose ma matches.
        /// </summary>
        private string P_HOI_TEN_TAT(string b_ma_kh)
        {
            return se.b_dt_ma_kh.Rows[bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b_ma_kh)]["ten_tat"].ToString();
        }
        #endregion

        //-----------------------------------------------Phia duoi ------------------------------------------
        private DataTable P_CUOC_CHINH(int b_kieu, string b_ma_kh, string b_ma_dtac, string b_loai_bp, string b_kl, string b_tinh, int b_huyen, int b_qte, string b_gui_tu, int b_ngay_ht)
        {
            // The ten values reach CPN_GTRI_CUOC_CHINH_1 by position, so their order has to match
            // the procedure's parameter order.
            object[] b_mang ={b_kieu,
                              b_ma_kh,
                              b_ma_dtac,
                              b_loai_bp,
                              b_kl,
                              b_tinh,
                              b_huyen,
                              b_qte,
                              b_gui_tu,
                              b_ngay_ht
                              };
            DataTable b_dt = new DataTable();


            // On failure the message is shown and the empty table with no columns is returned, so
            // the caller gets no rows instead of an exception.
            try
            {
                b_dt = dbsql.Fdt_LKE(b_mang, "CPN_GTRI_CUOC_CHINH_1");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return b_dt;
        }

        private DataTable P_CUOC_DV(int b_kieu, string b_ma_kh, string b_ma_dtac, string b_dv, string b_kl, string b_tinh, int b_huyen, int b_qte, string b_kgia, string b_cchinh, string b_noi_gui, int b_ngay_ht)
        {
            // Eleven values go to CPN_GTRI_CUOC_DV_1 by position, and the first is fixed at 2
            // whatever b_kieu holds.
            object[] b_mang ={2,
                              b_ma_kh,
                              b_ma_dtac,
                              b_dv,
                              b_kl,
                              b_tinh,
                              b_huyen,
                              b_qte,
                              b_kgia,
                              b_cchinh,
                              b_noi_gui
                              };


            DataTable b_dt = new DataTable();

            se.se_nsd b_nsd = se.Fse_KTRA();
            try
            {

                // A blank service list skips the procedure and returns a table with no columns and
                // no rows; the shown callers only call with a non-blank list.
                if (b_dv.Trim() != "")
                {
                    b_dt = dbsql.Fdt_LKE(b_mang, "CPN_GTRI_CUOC_DV_1");
                }


            }

            catch (Exception ex)
            {
                // Errors come back as a table with the single column loi and the message in row 0,
                // not as an exception; each shown caller detects this with Columns.Count == 1.
                b_dt.Columns.Add("loi");
                b_dt.Rows.Add();
                b_dt.Rows[0][0] = ex.Message;
            }
            return b_dt;
        }

        #region Cuoc phu


        /// <summary>
        /// Works out the extra-service fee for the active row and writes it to cuoc_bs, with the
        /// _dtac counterpart in cuoc_phat_bs. The fee is the procedure's amount for codes not yet
        /// priced, plus amounts already held in se.dv_gt for this so_hieu, plus the b_tem_cuoc_cod
        /// amounts. The procedure's rows are also kept in b_dt_dv_cd.
        /// </summary>
        private void cuoc_bs1()
        {
            //giá tạm tính là dòng active
            try
            {
                se.se_nsd b_nsd = se.Fse_KTRA();
                double b_bs = 0;

                double b_bs_dtac = 0;
                double b_bs_tem = 0;
                double b_bs_tem_dtac = 0;
                DataTable b_dt_tam = new DataTable();
                // vung_sau holds the row's service codes as a comma-separated list.
                string b_pphu = gr_lke.ActiveRow.Cells["vung_sau"].Text;
                string b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;

                try
                {

                    // Codes already priced in se.dv_gt for this so_hieu are summed from there and
                    // cut out of the list so the procedure does not price them again. Each code is
                    // used as a regular-expression pattern and every match is removed, so a code
                    // that is part of a longer code is cut out of it as well.
                    if (se.dv_gt.Rows.Count > 0)
                    {
                        for (int i = 0; i < se.dv_gt.Rows.Count; i++)
                        {
                            if (se.dv_gt.Rows[i]["so_hieu"].ToString() == b_so_hieu)
                            {
                                b_bs_tem += chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc"].ToString());
                                b_pphu = System.Text.RegularExpressions.Regex.Replace(b_pphu, se.dv_gt.Rows[i]["ma"].ToString(), "");
                                b_bs_tem_dtac = b_bs_tem_dtac + chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc_dtac"].ToString());
                            }
                        }
                        //bo dau ","
                        b_pphu = System.Text.RegularExpressions.Regex.Replace(b_pphu, ",,", ",");
                        // Example: 'COD,BP,HT' minus BP gives 'COD,,HT', collapsed to 'COD,HT';
                        // 'BP,HT' minus BP gives ',HT', trimmed to 'HT'. If every code is removed
                        // the string is empty, Substring throws, and the empty catch leaves b_pphu
                        // empty so the procedure is skipped.
                        if (b_pphu.Substring(0, 1) == ",")
                            b_pphu = b_pphu.Substring(1);
                    }
                }
                catch (Exception)
                { }

                if (b_pphu.Trim() != "")
                {
                    String b_bc = "";
                    // A null SelectedValue makes ToString throw, which leaves b_bc empty so no
                    // ma_bcuoc value is sent.
                    try
                    {
                        b_bc = ma_bcuoc.SelectedValue.ToString();
                    }
                    catch
                    {
                    }

                    try
                    {
                        // When khai_thac is C and b_so_id_ctu is '0', the ma_bcuoc value is not
                        // sent either.
                        if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                        {
                            b_bc = "";
                        }
                    }
                    catch { }
                    // Thousands separators are stripped so the weight reaches the procedure as a
                    // plain number string, e.g. '1,250' becomes '1250'.
                    String b_kl = gr_lke.ActiveRow.Cells["kluong"].Text.Replace(",", "");
                    String b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                    // For unit 190 the ma_kh cell is looked up as a short name and replaced with
                    // its ma value before the call.
                    if (b_nsd.ma_dvi == "190")
                    {
                        b_ma_kh = P_HOI_MA_kh(b_ma_kh);
                    }
                    String b_ma_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
                    int b_nc = 0;
                    // Only the exact text '1' in huyen sends 1; any other text, blank included,
                    // sends 0.
                    if (gr_lke.ActiveRow.Cells["huyen"].Text == "1")
                        b_nc = 1;
                    int b_qte = 0;
                    String b_loai_dv = b_pphu;
                    // Any currency other than VND, a blank one included, sets b_qte to 1.
                    if (ma_nt.Text != "VND")
                        b_qte = 1;
                    // b_loi_dv is cleared here and becomes 'loi' only when the procedure call
                    // throws, so it can be checked after this method returns.
                    b_loi_dv = "";
                    String b_noi_gui = tinh_gui.Text;

                    int b_ngay_ht = chuyen.CNG_SO(ngay_nh.Text);

                    try
                    {
                        if (b_loai_dv.Trim() != "")
                        {
                            // The row's current main postage is sent with separators removed, so
                            // cuoc_chinh needs to be priced before this runs.
                            string b_cchinh = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Replace(",", "");
                            b_dt_tam = P_CUOC_DV(2, b_ma_kh, b_bc, b_loai_dv, b_kl, b_ma_tinh, b_nc, b_qte, "0", b_cchinh, b_noi_gui, b_ngay_ht);
                            // A single column means P_CUOC_DV returned its loi table.
                            if (b_dt_tam.Columns.Count == 1)
                            {
                                // Unit 220 shows no message and goes on with b_bs at 0, so the row
                                // still gets its se.dv_gt and COD amounts.
                                if (b_nsd.ma_dvi == "220")
                                {
                                }
                                else
                                {
                                    MessageBox.Show(b_dt_tam.Rows[0]["loi"].ToString());
                                    return;
                                }
                            }
                            else
                            {
                                // The procedure's fee is also kept in the b_tem_cuoc_dv fields,
                                // apart from the COD and se.dv_gt amounts added further down.
                                b_bs = bang.Fn_TIM_TONG(b_dt_tam, "cuoc");
                                b_bs_dtac = bang.Fn_TIM_TONG(b_dt_tam, "cuoc_dtac");
                                b_tem_cuoc_dv = b_bs;
                                b_tem_cuoc_dv_dtac = b_bs_dtac;
                                // The so_hieu and kgia columns are attached through
                                // bang.P_THEM_COL before the rows join b_dt_dv_cd, where rows are
                                // handled per so_hieu.
                                bang.P_THEM_COL(ref b_dt_tam, "so_hieu", b_so_hieu);
                                bang.P_THEM_COL(ref b_dt_tam, "kgia", "0");
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                        // An exception leaves cuoc_bs as it was and returns with b_loi_dv set.
                        b_loi_dv = "loi";
                        return;
                    }
                    try
                    {
                        // b_dt_dv_cd goes through bang.P_BO_HANG for this so_hieu and then
                        // bang.P_THEM_HANG with the new rows; if either throws, b_dt_dv_cd is
                        // replaced by a copy of b_dt_tam, holding only this consignment's rows.
                        bang.P_BO_HANG(ref b_dt_dv_cd, "so_hieu", b_so_hieu);
                        bang.P_THEM_HANG(ref b_dt_dv_cd, b_dt_tam);
                    }
                    catch
                    {
                        b_dt_dv_cd = b_dt_tam.Copy();
                    }
                }
                else
                    b_bs = 0;

                // tinh_cuoc_cod_tem runs before b_tem_cuoc_cod and b_tem_cuoc_cod_dtac are read on
                // the next lines. Example: procedure fee 15000, se.dv_gt amount 5000 and COD 20000
                // give cuoc_bs = 40000.
                tinh_cuoc_cod_tem();
                b_bs = b_bs + b_tem_cuoc_cod + b_bs_tem;
                b_bs_dtac = b_bs_dtac + b_tem_cuoc_cod_dtac + b_bs_tem_dtac;
                gr_lke.ActiveRow.Cells["cuoc_bs"].Value = b_bs;

                gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = b_bs_dtac;
            }
            catch (Exception)
            {
                // Any other failure zeroes cuoc_bs but leaves cuoc_phat_bs as it was.
                gr_lke.ActiveRow.Cells["cuoc_bs"].Value = 0;
            }
        }
        /// <summary>
        /// Runs the same service-fee lookup as cuoc_bs1 for the active row but writes nothing to
        /// the grid or b_dt_dv_cd; it only leaves the procedure's fee in b_tem_cuoc_dv and
        /// b_tem_cuoc_dv_dtac. Both are reset to 0 first, so an early return or failure leaves them
        /// at 0, and se.dv_gt and COD amounts are never included in them.
        /// </summary>
        private void cuoc_bs_temp()
        {
            se.se_nsd b_nsd = se.Fse_KTRA();
            b_tem_cuoc_dv = 0;
            b_tem_cuoc_dv_dtac = 0;
            //giá tạm tính là dòng active
            try
            {
                double b_bs = 0;

                double b_bs_dtac = 0;
                double b_bs_tem = 0;
                double b_bs_tem_dtac = 0;
                DataTable b_dt_tam = new DataTable();
                string b_pphu = gr_lke.ActiveRow.Cells["vung_sau"].Text;
                string b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;

                try
                {

                    if (se.dv_gt.Rows.Count > 0)
                    {
                        for (int i = 0; i < se.dv_gt.Rows.Count; i++)
                        {
                            if (se.dv_gt.Rows[i]["so_hieu"].ToString() == b_so_hieu)
                            {
                                b_bs_tem += chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc"].ToString());
                                b_pphu = System.Text.RegularExpressions.Regex.Replace(b_pphu, se.dv_gt.Rows[i]["ma"].ToString(), "");
                                b_bs_tem_dtac = b_bs_tem_dtac + chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc_dtac"].ToString());
                            }
                        }
                        //bo dau ","
                        b_pphu = System.Text.RegularExpressions.Regex.Replace(b_pphu, ",,", ",");
                        if (b_pphu.Substring(0, 1) == ",")
                            b_pphu = b_pphu.Substring(1);
                    }
                }
                catch (Exception)
                { }

                if (b_pphu.Trim() != "")
                {
                    String b_bc = "";
                    try
                    {
                        b_bc = ma_bcuoc.SelectedValue.ToString();
                    }
                    catch
                    {
                    }

                    try
                    {
                        if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                        {
                            b_bc = "";
                        }
                    }
                    catch { }
                    String b_kl = gr_lke.ActiveRow.Cells["kluong"].Text.Replace(",", "");
                    String b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                    if (b_nsd.ma_dvi == "190")
                    {
                        b_ma_kh = P_HOI_MA_kh(b_ma_kh);
                    }
                    String b_ma_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;

                    var b_cuoc_chinh = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Replace(",", "");

                    int b_nc = 0;
                    if (gr_lke.ActiveRow.Cells["huyen"].Text == "1")
                        b_nc = 1;
                    int b_qte = 0;
                    String b_loai_dv = b_pphu;
                    if (ma_nt.Text != "VND")
                        b_qte = 1;
                    b_loi_dv = "";
                    String b_noi_gui = tinh_gui.Text;

                    int b_ngay_ht = chuyen.CNG_SO(ngay_nh.Text);

                    try
                    {
                        if (b_loai_dv.Trim() != "")
                        {
                            b_dt_tam = P_CUOC_DV(2, b_ma_kh, b_bc, b_loai_dv, b_kl, b_ma_tinh, b_nc, b_qte, "0", b_cuoc_chinh, b_noi_gui, b_ngay_ht);
                            // Unlike cuoc_bs1 there is no case for unit 220: any loi table is
                            // shown and both fields stay at 0.
                            if (b_dt_tam.Columns.Count == 1)
                            {
                                MessageBox.Show(b_dt_tam.Rows[0]["loi"].ToString());
                                return;
                            }
                            else
                            {
                                b_bs = bang.Fn_TIM_TONG(b_dt_tam, "cuoc");
                                b_bs_dtac = bang.Fn_TIM_TONG(b_dt_tam, "cuoc_dtac");
                                b_tem_cuoc_dv = b_bs;
                                b_tem_cuoc_dv_dtac = b_bs_dtac;
                            }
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
                    b_bs = 0;
            }
            catch (Exception)
            {
                b_tem_cuoc_dv = 0;
                b_tem_cuoc_dv_dtac = 0;
            }
        }

        /// <summary>
        /// Row-index version of cuoc_bs1 for row b_dong. It takes COD from se.ket_qua instead of
        /// tinh_cuoc_cod_tem, sends cuoc_chinh as '0', skips the unit-190 short-name mapping and
        /// the khai_thac rule for ma_bcuoc, and leaves the b_tem_cuoc_dv fields untouched.
        /// </summary>
        private void cuoc_bs_dong(int b_dong)
        {
            try
            {
                double b_bs = 0;
                double b_bs_dtac = 0, b_cod = 0, b_cod_dtac = 0, b_bs_tem = 0, b_bs_tem_dtac = 0;
                DataTable b_dt_tam = new DataTable();
                string b_pphu = gr_lke.Rows[b_dong].Cells["vung_sau"].Text;
                string b_so_hieu = gr_lke.Rows[b_dong].Cells["so_hieu"].Text;
                // Contains is case-sensitive, so only upper-case COD is handled here. COD is
                // cuoc_cod plus cuoc_ct from the se.ket_qua row with this so_hieu; 'BP,COD,HT'
                // becomes 'BP,,HT' and then 'BP,HT', so the procedure does not price COD again.
                if (b_pphu.Contains("COD"))
                {
                    // If the returned index is not a valid row, the exception reaches the outer
                    // catch and cuoc_bs becomes 0.
                    int b_row = bang.Fi_TIM_ROW(se.ket_qua, "so_hieu", b_so_hieu);
                    b_cod = chuyen.OBJ_N(se.ket_qua.Rows[b_row]["cuoc_cod"]) + chuyen.OBJ_N(se.ket_qua.Rows[b_row]["cuoc_ct"]);
                    b_cod_dtac = chuyen.OBJ_N(se.ket_qua.Rows[b_row]["cuoc_cod_dtac"]) + chuyen.OBJ_N(se.ket_qua.Rows[b_row]["cuoc_ct_dtac"]);
                    b_pphu = b_pphu.Replace("COD", "");
                    b_pphu = b_pphu.Replace(",,", ",");
                }


                try
                {

                    if (se.dv_gt.Rows.Count > 0)
                    {
                        for (int i = 0; i < se.dv_gt.Rows.Count; i++)
                        {
                            if (se.dv_gt.Rows[i]["so_hieu"].ToString() == b_so_hieu)
                            {
                                b_bs_tem += chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc"].ToString());
                                b_pphu = System.Text.RegularExpressions.Regex.Replace(b_pphu, se.dv_gt.Rows[i]["ma"].ToString(), "");
                                b_bs_tem_dtac = b_bs_tem_dtac + chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc_dtac"].ToString());
                            }
                        }
                        //bo dau ","
                        b_pphu = System.Text.RegularExpressions.Regex.Replace(b_pphu, ",,", ",");
                        if (b_pphu.Substring(0, 1) == ",")
                            b_pphu = b_pphu.Substring(1);
                    }
                }
                catch (Exception)
                { }

                if (b_pphu.Trim() != "")
                {
                    String b_bc = "";
                    try
                    {
                        b_bc = ma_bcuoc.SelectedValue.ToString();
                    }
                    catch
                    {
                    }

                    String b_kl = gr_lke.Rows[b_dong].Cells["kluong"].Text.Replace(",", "");
                    String b_ma_kh = gr_lke.Rows[b_dong].Cells["ma_kh"].Text;
                    String b_ma_tinh = gr_lke.Rows[b_dong].Cells["tinh"].Text;
                    int b_nc = 0;
                    if (gr_lke.Rows[b_dong].Cells["huyen"].Text == "1")
                        b_nc = 1;
                    int b_qte = 0;
                    String b_loai_dv = b_pphu;
                    if (ma_nt.Text != "VND")
                        b_qte = 1;
                    b_loi_dv = "";
                    String b_noi_gui = tinh_gui.Text;

                    int b_ngay_ht = chuyen.CNG_SO(ngay_nh.Text);

                    try
                    {
                        if (b_loai_dv.Trim() != "")
                        {
                            // cuoc_chinh is sent as '0' here rather than the row's main postage.
                            b_dt_tam = P_CUOC_DV(2, b_ma_kh, b_bc, b_loai_dv, b_kl, b_ma_tinh, b_nc, b_qte, "0", "0", b_noi_gui, b_ngay_ht);
                            if (b_dt_tam.Columns.Count == 1)
                            {
                                MessageBox.Show(b_dt_tam.Rows[0]["loi"].ToString());
                                return;
                            }
                            else
                            {
                                b_bs = bang.Fn_TIM_TONG(b_dt_tam, "cuoc");
                                b_bs_dtac = bang.Fn_TIM_TONG(b_dt_tam, "cuoc_dtac");
                                bang.P_THEM_COL(ref b_dt_tam, "so_hieu", b_so_hieu);
                                bang.P_THEM_COL(ref b_dt_tam, "kgia", "0");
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
                        bang.P_BO_HANG(ref b_dt_dv_cd, "so_hieu", b_so_hieu);
                        bang.P_THEM_HANG(ref b_dt_dv_cd, b_dt_tam);
                    }
                    catch
                    {
                        b_dt_dv_cd = b_dt_tam.Copy();
                    }
                }
                else
                    b_bs = 0;

                // Example: procedure fee 10000, COD 25000 and no se.dv_gt amount give cuoc_bs =
                // 35000.
                b_bs = b_bs + b_cod + b_bs_tem;
                b_bs_dtac = b_bs_dtac + b_cod_dtac + b_bs_tem_dtac;
                gr_lke.Rows[b_dong].Cells["cuoc_bs"].Value = b_bs;
                gr_lke.Rows[b_dong].Cells["cuoc_phat_bs"].Value = b_bs_dtac;
            }
            catch (Exception)
            {
                gr_lke.Rows[b_dong].Cells["cuoc_bs"].Value = 0;
            }
        }
        #endregion

        #region Cuoc chinh
        /// <summary>
        /// Derives surcharge, VAT, total and revenue for the active row from the cuoc_chinh and
        /// cuoc_bs already in the grid. The surcharge base depends on the ppnl_* settings, the unit
        /// code and the customer's mabc; VAT and revenue depend on b_vat, b_vat_dv, ma_nt and
        /// chk_vat. Any failure blanks tong_cuoc and leaves the other cells as they were.
        /// </summary>
        private void tong_cuoc1()
        {
            try
            {
                se.se_nsd b_nsd = se.Fse_KTRA();
                double b_cchinh = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_chinh"].Text);
                double b_cuoc_hx = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_hx"].Text);
                // Main postage without cuoc_hx, used only for the huyen '1' surcharge case below;
                // e.g. 80000 minus 10000 gives 70000.
                double b_cchinh_all = b_cchinh - b_cuoc_hx;
                double b_phat = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_phat"].Text);
                double b_bs = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_bs"].Text);
                string b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                string b_dvi = gr_lke.ActiveRow.Cells["huyen"].Text;
                // COD from the row cells, taken out of the surcharge base when ppnl_cod is not C.
                var b_cod = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_cod"].Text) + chuyen_double(gr_lke.ActiveRow.Cells["cuoc_ct"].Text);
                var b_cuoc = b_cchinh + b_bs;
                var b_cl = b_phat;
                double b_p_phi = 0, b_thue = 0;
                // A failed lookup of the customer here ends in the catch and blanks tong_cuoc.
                var b_mabc = P_HOI_BCUOC(b_ma_kh);

                // P_HOI_PPNL is called before b_phu_phi is read below.
                P_HOI_PPNL();
                // With ppnl_dv on, the base is main plus extra fees. Example at b_phu_phi 15:
                // b_cchinh 100000 and b_bs 20000, of which COD is 5000, give 18000 when ppnl_cod
                // is C and 115000 * 0.15 = 17250 otherwise.
                if (lenh.FQL_KTRA("ppnl_dv") == "C")
                {
                    if (b_nsd.ma_dvi == "710")
                    {
                        // Unit 710 charges on main postage only. Math.Round without a mode rounds
                        // halves to even, unlike the AwayFromZero calls nearby: 12.5 gives 12, not
                        // 13.
                        b_p_phi = Math.Round(b_cchinh * b_phu_phi / 100);
                    }
                    else if (lenh.FQL_KTRA("ppnl_cod") == "C")
                    {
                        b_p_phi = Math.Round(b_cuoc * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);

                    }
                    else
                        b_p_phi = Math.Round((b_cuoc - b_cod) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                }
                else
                    if (b_nsd.ma_dvi == "210" && (b_mabc == "SSD0017" || b_mabc == "SD2000" || b_mabc == "SD2005" || b_mabc == "SD2010" || b_mabc == "SD2015" || b_mabc == "SD2020"
                                                || b_mabc == "SD2025" || b_mabc == "SD0017" || b_mabc == "SD0517" || b_mabc == "SD1017" || b_mabc == "SD1517" || b_mabc == "SD3019ACB"
                                                || b_mabc == "SATRAFOOD" || b_mabc == "SD3019."))
                {

                    // Unit 210 with one of the listed mabc codes, and unit 400 with C1HT below,
                    // use the same base as the ppnl_dv case.
                    if (lenh.FQL_KTRA("ppnl_cod") == "C")
                    {
                        b_p_phi = Math.Round(b_cuoc * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);

                    }
                    else
                        b_p_phi = Math.Round((b_cuoc - b_cod) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                }
                else
                    if (b_nsd.ma_dvi == "400" && P_HOI_BCUOC(b_ma_kh) == "C1HT")
                {
                    if (lenh.FQL_KTRA("ppnl_cod") == "C")
                    {
                        b_p_phi = Math.Round(b_cuoc * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);

                    }
                    else
                        b_p_phi = Math.Round((b_cuoc - b_cod) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    // Otherwise only main postage is charged: all of it when ppnl_hx is C, and
                    // without cuoc_hx when huyen is '1'. Example at 15: cuoc_chinh 80000 with
                    // cuoc_hx 10000 and huyen '1' gives 10500.
                    if (lenh.FQL_KTRA("ppnl_hx") == "C")
                    {
                        b_p_phi = Math.Round(b_cchinh * b_phu_phi / 100);
                    }
                    else
                    {
                        if (b_dvi == "1")
                        {
                            b_p_phi = Math.Round(b_cchinh_all * b_phu_phi / 100);
                        }
                        else
                            b_p_phi = Math.Round(b_cchinh * b_phu_phi / 100);
                    }
                }


                // In VND, VAT is rounded to whole units. With b_vat > 0 it is a tenth of the
                // amounts, except that when b_vat_dv is 0 the extra fees' VAT is split out of them
                // as b_bs / 11; with b_vat = 0 VAT is split out of everything as (b_cuoc +
                // b_p_phi) / 11.
                if (ma_nt.Text == "VND")
                {
                    if (b_vat > 0)
                    {
                        // Example: b_cchinh 100000, b_p_phi 15000 and b_bs 20000 give 11500 + 1818
                        // = 13318.
                        if (b_vat_dv == 0)
                            b_thue = Math.Round((b_cchinh + b_p_phi) / 10, 0, MidpointRounding.AwayFromZero) + Math.Round(b_bs / 11, 0, MidpointRounding.AwayFromZero);
                        else
                            b_thue = Math.Round((b_cuoc + b_p_phi) / 10, 0, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        // Example: b_cuoc 120000 and b_p_phi 18000 give 138000 / 11 = 12545.45,
                        // rounded to 12545.
                        b_thue = Math.Round((b_cuoc + b_p_phi) / 11, 0, MidpointRounding.AwayFromZero);
                    }

                }
                else
                {
                    // Other currencies recompute the surcharge on main plus extra fees to two
                    // decimals, replacing the rule chosen above; VAT keeps four decimals when
                    // b_vat > 0 and two otherwise.
                    b_p_phi = Math.Round(b_cuoc * b_phu_phi / 100, 2, MidpointRounding.AwayFromZero);
                    if (b_vat > 0)
                    {
                        b_thue = Math.Round((b_cuoc + b_p_phi) / 10, 4, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        b_thue = Math.Round((b_cuoc + b_p_phi) / 11, 2, MidpointRounding.AwayFromZero);
                    }
                }
                // With b_vat > 0 and b_vat_dv > 0 VAT is added on top. With b_vat_dv = 0 the extra
                // fees count net as b_bs / 11 * 10; e.g. 100000 + 18182 + 15000 + 13318 = 146500,
                // the 20000 of fees being 18182 plus 1818 VAT. With b_vat = 0 revenue stays b_cuoc
                // + b_p_phi.
                var b_dthu = b_cuoc + b_p_phi;
                if (b_vat > 0)
                {
                    if (b_vat_dv > 0)
                        b_dthu = b_dthu + b_thue;
                    else b_dthu = b_cchinh + Math.Round(b_bs / 11 * 10, 0, MidpointRounding.AwayFromZero) + b_p_phi + b_thue;
                }

                // With chk_vat cleared no VAT is charged, and when b_vat is 0 each part is first
                // divided by 1.1. Example: 100000, 20000 and 18000 become 90909, 18182 and 16364,
                // giving dthu 125455.
                if (chk_vat.Checked == false)
                {
                    if (b_vat == 0)
                    {
                        b_cchinh = Math.Round(b_cchinh / 1.1, 0, MidpointRounding.AwayFromZero);
                        b_bs = Math.Round(b_bs / 1.1, 0, MidpointRounding.AwayFromZero);
                        b_cuoc = b_cchinh + b_bs;
                        b_p_phi = Math.Round(b_p_phi / 1.1, 0, MidpointRounding.AwayFromZero);
                    }
                    b_thue = 0;
                    b_dthu = b_cuoc + b_p_phi;

                }
                // tong_cuoc is the total before VAT, and cuoc_phat is written back with the value
                // read at the start.
                gr_lke.ActiveRow.Cells["tong_cuoc"].Value = b_cuoc + b_p_phi;
                gr_lke.ActiveRow.Cells["cuoc_phat"].Value = b_cl;
                gr_lke.ActiveRow.Cells["p_phi"].Value = b_p_phi;
                gr_lke.ActiveRow.Cells["vat"].Value = b_thue;
                gr_lke.ActiveRow.Cells["dthu"].Value = b_dthu;
                // Only USD is multiplied by b_tg and rounded to whole units, e.g. 12.5 at 23000
                // gives 287500; every other currency, VND included, copies dthu unchanged.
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

        #region TinhTien
        /// <summary>
        /// Row-index counterpart of tong_cuoc1 for row b_dong. It does not call P_HOI_PPNL, so it
        /// uses whatever b_phu_phi already holds; it takes COD from se.ket_qua rather than the grid
        /// and has no unit, mabc or cuoc_hx surcharge cases.
        /// </summary>
        private void tong_cuoc_dong(int b_dong)
        {
            try
            {
                double b_cchinh = chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Text);
                double b_phat = chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_phat"].Text);
                double b_bs = chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_bs"].Text);
                string b_so_hieu = gr_lke.Rows[b_dong].Cells["so_hieu"].Text;
                double b_cod = 0;
                // A failed lookup in se.ket_qua is ignored and COD stays 0, so the ppnl_cod
                // exclusion then subtracts nothing.
                try
                {
                    int b_row = bang.Fi_TIM_ROW(se.ket_qua, "so_hieu", b_so_hieu);
                    b_cod = chuyen.OBJ_N(se.ket_qua.Rows[b_row]["cuoc_cod"].ToString()) + chuyen.OBJ_N(se.ket_qua.Rows[b_row]["cuoc_ct"].ToString());
                }
                catch
                {

                }
                var b_cuoc = b_cchinh + b_bs;
                var b_cl = b_phat;
                var b_p_phi = 0.0;
                // Same base choice as the ppnl_dv case of tong_cuoc1; otherwise the surcharge is
                // on cuoc_chinh with half-to-even rounding.
                if (lenh.FQL_KTRA("ppnl_dv") == "C")
                {
                    if (lenh.FQL_KTRA("ppnl_cod") == "C")
                    {
                        b_p_phi = Math.Round(b_cuoc * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                    }
                    else
                        b_p_phi = Math.Round((b_cuoc - b_cod) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    b_p_phi = Math.Round(b_cchinh * b_phu_phi / 100);
                }

                // VAT, revenue, the chk_vat step and the USD conversion below match tong_cuoc1
                // line for line, so keeping the two in step means changing both.
                var b_thue = 0.0;
                if (ma_nt.Text == "VND")
                {
                    if (b_vat > 0)
                    {
                        if (b_vat_dv == 0)
                            b_thue = Math.Round((b_cchinh + b_p_phi) / 10, 0, MidpointRounding.AwayFromZero) + Math.Round(b_bs / 11, 0, MidpointRounding.AwayFromZero);
                        else
                            b_thue = Math.Round((b_cuoc + b_p_phi) / 10, 0, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        b_thue = Math.Round((b_cuoc + b_p_phi) / 11, 0, MidpointRounding.AwayFromZero);
                    }

                }
                else
                {
                    b_p_phi = Math.Round(b_cuoc * b_phu_phi / 100, 2, MidpointRounding.AwayFromZero);
                    if (b_vat > 0)
                    {
                        b_thue = Math.Round((b_cuoc + b_p_phi) / 10, 4, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        b_thue = Math.Round((b_cuoc + b_p_phi) / 11, 2, MidpointRounding.AwayFromZero);
                    }
                }
                var b_dthu = b_cuoc + b_p_phi;
                if (b_vat > 0)
                {
                    if (b_vat_dv > 0)
                        b_dthu = b_dthu + b_thue;
                    else b_dthu = b_cchinh + Math.Round(b_bs / 11 * 10, 0, MidpointRounding.AwayFromZero) + b_p_phi + b_thue;
                }
                if (chk_vat.Checked == false)
                {
                    if (b_vat == 0)
                    {
                        b_cchinh = Math.Round(b_cchinh / 1.1, 0, MidpointRounding.AwayFromZero);
                        b_bs = Math.Round(b_bs / 1.1, 0, MidpointRounding.AwayFromZero);
                        b_cuoc = b_cchinh + b_bs;
                        b_p_phi = Math.Round(b_p_phi / 1.1, 0, MidpointRounding.AwayFromZero);
                    }
                    b_thue = 0;
                    b_dthu = b_cuoc + b_p_phi;
                }
                gr_lke.Rows[b_dong].Cells["tong_cuoc"].Value = b_cuoc + b_p_phi;
                gr_lke.Rows[b_dong].Cells["cuoc_phat"].Value = b_cl;
                gr_lke.Rows[b_dong].Cells["p_phi"].Value = b_p_phi;
                gr_lke.Rows[b_dong].Cells["vat"].Value = b_thue;
                gr_lke.Rows[b_dong].Cells["dthu"].Value = b_dthu;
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
        #endregion

        /// <summary>
        /// Parses through double and floors before converting, so '12.7' gives 12 and '-1.5' gives
        /// -2; blank, non-numeric or out-of-int-range text gives 0.
        /// </summary>
        private int chuyen_int(string b_bien)
        {
            int b_so;
            try
            {
                b_so = int.Parse(Math.Floor(double.Parse(b_bien)).ToString());
            }
            catch
            {
                b_so = 0;
            }
            return b_so;
        }
        /// <summary>
        /// Parses with double.Parse; blank, null or non-numeric text gives 0, so an empty cell
        /// counts as zero in the totals.
        /// </summary>
        private double chuyen_double(string b_bien)
        {
            double b_so;
            try
            {
                b_so = double.Parse(b_bien);
            }
            catch
            {
                b_so = 0;
            }
            return b_so;
        }

    }
}
