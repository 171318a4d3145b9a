/*
 * Computes the charges for each row of the gr_lke grid: extra service fees, cash-on-delivery
 * add-ons, the percentage surcharge, VAT, the amount due and its converted value. The cuoc_bs
 * methods fill the cuoc_bs and cuoc_phat_bs cells. They add fees already listed in se.dv_gt to
 * fees fetched through P_CUOC_DV for the codes still left in vung_sau, plus COD amounts. The
 * tong_cuoc methods then read cuoc_bs, so it must be refreshed first for a total to reflect new
 * fees. Methods ending in 1 work on the active row and the _dong ones on a row index; cuoc_bs_temp
 * only refreshes the shared fee fields. Fetched fee rows are kept per so_hieu in the shared table
 * b_dt_dv_cd, and any earlier rows for the same item are replaced.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using System.Text.RegularExpressions;
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_raldavex : Cthuvien.fnhap
    {
        /// <summary>
        /// Packs the ten arguments, in declaration order, into the parameter array for
        /// CPN_GTRI_CUOC_CHINH_1 and returns the resulting table. On failure the error text is
        /// shown in a message box and an empty table with no columns is returned.
        /// </summary>
        DataTable P_CUOC_CHINH(int b_kieu,string b_ma_kh, string b_ma_dtac, string b_loai_bp, string b_kl, string b_tinh, int b_huyen, int b_qte, string b_gui_tu, int b_ngay_ht)
        {
            object[] b_mang ={ b_kieu, b_ma_kh, b_ma_dtac, b_loai_bp, b_kl, b_tinh, b_huyen, b_qte, b_gui_tu, b_ngay_ht };
            DataTable dt = new DataTable();
            try
            {
                 dt = dbsql.Fdt_LKE(b_mang, "CPN_GTRI_CUOC_CHINH_1");
            }
            catch(Exception loi)
            {
                MessageBox.Show(loi.Message);
            }
            return dt;
        }
        /// <summary>
        /// Returns the service-fee table for the codes in b_dv. The first array element is the
        /// literal 2 whatever b_kieu holds, and b_ngay_ht is sent only on the "520" branch. A blank
        /// b_dv returns a table with no columns. A failure returns a one-column table "loi" whose
        /// single row holds the message, and callers test for it with Columns.Count == 1.
        /// </summary>
        DataTable P_CUOC_DV(int b_kieu,string b_ma_kh, string b_ma_dtac, string b_dv, string b_kl, string b_tinh, int b_huyen, int b_qte, string b_kgia, string b_cchinh, string b_noi_gui, int b_ngay_ht)
        {
            object[] b_mang = { 2, b_ma_kh, b_ma_dtac, b_dv, b_kl, b_tinh, b_huyen, b_qte, b_kgia, b_cchinh, b_noi_gui};
            DataTable dt = new DataTable();
            se.se_nsd Objse = se.Fse_KTRA();
            try
            {
                if (b_dv.Trim() != "")
                {
                    object[] b_mang_ls ={ 2, b_ma_kh, b_ma_dtac, b_dv, b_kl, b_tinh, b_huyen, b_qte, b_kgia, b_cchinh, b_noi_gui,b_ngay_ht };
                    // When Objse.ma_dvi is "520", the call goes to CPN_GTRI_CUOC_DV_LS with the
                    // twelve-value array that ends in b_ngay_ht. Any other value goes to
                    // CPN_GTRI_CUOC_DV_1 with eleven values.
                    if (Objse.ma_dvi=="520")
                    {
                        dt = dbsql.Fdt_LKE(b_mang_ls, "CPN_GTRI_CUOC_DV_LS");
                    }
                    else dt = dbsql.Fdt_LKE(b_mang, "CPN_GTRI_CUOC_DV_1");
                }
            }
            catch (Exception loi)
            {
                // The error is returned as data rather than thrown, so callers must check the
                // column count before reading fee columns.
                dt.Columns.Add("loi");
                dt.Rows.Add();
                dt.Rows[0][0] = loi.Message;
            }
            return dt;
        }
        /// <summary>
        /// Recomputes cuoc_bs and cuoc_phat_bs for the active row. Each is the sum of fetched
        /// service fees, COD fees from tinh_cuoc_cod_tem and preset fees from se.dv_gt. The fetched
        /// rows are also recorded in b_dt_dv_cd.
        /// </summary>
        void cuoc_bs1()
        {
            try
            {
                Cthuvien.se.se_nsd Objse = se.Fse_KTRA();
                double tong = 0;
                double tong_p = 0;
                double tong_dv = 0;
                double tong_dv_p = 0;
                DataTable dt_dv = new DataTable();
                // vung_sau is a comma-separated list of service codes. Codes already priced in
                // se.dv_gt are stripped from it below, so they are not fetched again.
                string dv = gr_lke.ActiveRow.Cells["vung_sau"].Text;
                string so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                try
                {
                    if (se.dv_gt.Rows.Count > 0)
                    {
                        // Each se.dv_gt row for this so_hieu adds its cuoc and cuoc_dtac to the
                        // preset totals and removes its ma from the list. The ma acts as a
                        // regular-expression pattern and removes every match. Example: "COD,BP,XN"
                        // with ma "BP" becomes "COD,,XN", then "COD,XN" after the ",," collapse.
                        for (int vv = 0; vv < se.dv_gt.Rows.Count; vv++)
                        {
                            if (se.dv_gt.Rows[vv]["so_hieu"].ToString() == so_hieu)
                            {
                                tong_dv += chuyen.OBJ_N(se.dv_gt.Rows[vv]["cuoc"].ToString());
                                dv = Regex.Replace(dv, se.dv_gt.Rows[vv]["ma"].ToString(), "");
                                tong_dv_p += chuyen.OBJ_N(se.dv_gt.Rows[vv]["cuoc_dtac"].ToString());
                            }
                        }
                        dv = Regex.Replace(dv, ",,", ",");
                        // A leading comma left by removing the first code is dropped. If every
                        // code was removed, Substring on the empty string throws and the empty
                        // catch leaves dv empty, so no fees are fetched.
                        if (dv.Substring(0, 1) == ",") dv = dv.Substring(1);
                    }
                }
                catch (Exception) { }
                if (dv.Trim() != "")
                {
                    string dv_bc = "";
                    try
                    {
                        // A null selection in ma_bcuoc makes ToString throw, and dv_bc stays
                        // empty.
                        dv_bc = ma_bcuoc.SelectedValue.ToString();
                    }
                    catch { }

                    try
                    {
                        // When FQL_KTRA("khai_thac") returns "C" and b_so_id_ctu is "0", the
                        // selection is discarded and the fetch gets an empty b_ma_dtac.
                        if (Cthuvien.lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                        {
                            dv_bc = "";
                        }
                    }
                    catch { }
                   
                    // Thousands separators are stripped so the weight is sent as plain digits,
                    // e.g. "1,250" becomes "1250".
                    string kl = gr_lke.ActiveRow.Cells["kluong"].Text.Replace(",", "");
                    string ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                    // For Objse.ma_dvi "190", the customer code goes through P_HOI_MA_kh. The
                    // province name from the grid is swapped for its ma_tinh row value in
                    // se.b_dt_tinh.
                    if (Objse.ma_dvi == "190")
                    {
                        ma_kh = P_HOI_MA_kh(ma_kh);
                    }
                    string tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
                    if (Objse.ma_dvi == "190")
                    {
                        tinh = se.b_dt_tinh.Rows[bang.Fi_TIM_ROW(se.b_dt_tinh, "ten", tinh)]["ma_tinh"].ToString();
                    }
                    int huyen = 0;
                    // huyen is 1 only for the exact cell text "1". qte is 1 for any currency other
                    // than VND.
                    if (gr_lke.ActiveRow.Cells["huyen"].Text == "1") huyen = 1;
                    int qte = 0;
                    string noi_gui = dv;
                    if (ma_nt.Text != "VND") qte = 1;
                    // b_loi_dv is cleared here and set to "loi" only if the fetch below throws.
                    b_loi_dv = "";
                    string gui_tu = this.tinh_gui.Text;
                    int ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
                    try
                    {
                        if (noi_gui.Trim() != "")
                        {
                            string cchinh = this.gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Replace(",", "");
                            // The row's current main postage goes to the fetch; cuoc_bs_dong sends
                            // "0" instead.
                            dt_dv = P_CUOC_DV(2, ma_kh, dv_bc, noi_gui, kl, tinh, huyen, qte, "0", cchinh, gui_tu, ngay_ht);
                            if (dt_dv.Columns.Count == 1)
                            {
                                // For Objse.ma_dvi "220" a fetch error is neither shown nor fatal:
                                // tong stays 0 and the one-column error table goes on into the
                                // b_dt_dv_cd merge. For any other value the message is shown and
                                // the method returns with the row's cells unchanged.
                                if (Objse.ma_dvi != "220") 
                                {
                                    MessageBox.Show(dt_dv.Rows[0]["loi"].ToString());
                                    return;
                                }                                
                            }
                            else
                            {
                                tong = bang.Fn_TIM_TONG(dt_dv, "cuoc");
                                tong_p = bang.Fn_TIM_TONG(dt_dv, "cuoc_dtac");
                                // The fetched totals are also kept in the shared fields
                                // b_tem_cuoc_dv and b_tem_cuoc_dv_dtac.
                                b_tem_cuoc_dv = tong;
                                b_tem_cuoc_dv_dtac = tong_p;
                                // Each fetched row is tagged with so_hieu and kgia "0", which lets
                                // P_BO_HANG find and replace this item's rows in b_dt_dv_cd later.
                                bang.P_THEM_COL(ref dt_dv,"so_hieu",so_hieu);
                                bang.P_THEM_COL(ref dt_dv, "kgia", "0");
                            }
                        }
                    }
                    catch (Exception loi)
                    {
                        MessageBox.Show(loi.Message);
                        b_loi_dv = "loi";
                        return;
                    }
                    try {
                        // Rows for this so_hieu are removed before the new ones are appended, so
                        // repeated recalculation keeps a single set per item. If either step
                        // throws, b_dt_dv_cd is replaced by a copy of this item's table alone.
                        bang.P_BO_HANG(ref b_dt_dv_cd, "so_hieu", so_hieu);
                        bang.P_THEM_HANG(ref b_dt_dv_cd, dt_dv);
                    }
                    catch {
                        b_dt_dv_cd = dt_dv.Copy();
                    }
                }
                else tong = 0;
                // tinh_cuoc_cod_tem runs before b_tem_cuoc_cod and b_tem_cuoc_cod_dtac are read.
                // Example: fetched 12,000, COD 8,000 and preset 5,000 give cuoc_bs 25,000.
                tinh_cuoc_cod_tem();
                tong += b_tem_cuoc_cod + tong_dv;
                tong_p += b_tem_cuoc_cod_dtac + tong_dv_p;
                gr_lke.ActiveRow.Cells["cuoc_bs"].Value = tong;
                gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = tong_p;
            }
            catch (Exception)
            {
                // Any other failure zeroes cuoc_bs but leaves cuoc_phat_bs as it was.
                gr_lke.ActiveRow.Cells["cuoc_bs"].Value = 0;
            }
        }
        /// <summary>
        /// Runs the same service-fee lookup as cuoc_bs1 for the active row, but only sets
        /// b_tem_cuoc_dv and b_tem_cuoc_dv_dtac. No grid cell and no b_dt_dv_cd row is changed.
        /// </summary>
        void cuoc_bs_temp()
        {
            Cthuvien.se.se_nsd Objse = se.Fse_KTRA();
            // Both fields are zeroed first, so they stay 0 when no codes remain or the fetch
            // fails.
            b_tem_cuoc_dv = 0;
            b_tem_cuoc_dv_dtac = 0;
            try
            {
                double tong = 0;
                double tong_p = 0;
                double tong_dv = 0;
                double tong_dv_p = 0;
                DataTable dt_dv = new DataTable();
                string dv = gr_lke.ActiveRow.Cells["vung_sau"].Text;
                string so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                try
                {
                    if (se.dv_gt.Rows.Count > 0)
                    {
                        for (int vv = 0; vv < se.dv_gt.Rows.Count; vv++)
                        {
                            if (se.dv_gt.Rows[vv]["so_hieu"].ToString() == so_hieu)
                            {
                                tong_dv += chuyen.OBJ_N(se.dv_gt.Rows[vv]["cuoc"].ToString());
                                dv = Regex.Replace(dv, se.dv_gt.Rows[vv]["ma"].ToString(), "");
                                tong_dv_p += chuyen.OBJ_N(se.dv_gt.Rows[vv]["cuoc_dtac"].ToString());
                            }
                        }
                        dv = Regex.Replace(dv, ",,", ",");
                        if (dv.Substring(0, 1) == ",") dv = dv.Substring(1);
                    }
                }
                catch (Exception) { }
                if (dv.Trim() != "")
                {
                    string dv_bc = "";
                    try
                    {
                        dv_bc = ma_bcuoc.SelectedValue.ToString();
                    }
                    catch { }
                    try
                    {
                        if (Cthuvien.lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                        {
                            dv_bc = "";
                        }
                    }
                    catch { }
                   
                    string kl = gr_lke.ActiveRow.Cells["kluong"].Text.Replace(",", "");
                    string ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                    if (Objse.ma_dvi == "190")
                    {
                        ma_kh = P_HOI_MA_kh(ma_kh);
                    }
                    string tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
                    if (Objse.ma_dvi == "190")
                    {
                        tinh = se.b_dt_tinh.Rows[bang.Fi_TIM_ROW(se.b_dt_tinh, "ten", tinh)]["ma_tinh"].ToString();
                    }
                    string cchinh = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Replace(",", "");
                    int huyen = 0;
                    if (gr_lke.ActiveRow.Cells["huyen"].Text == "1") huyen = 1;
                    int qte = 0;
                    string noi_gui = dv;
                    if (ma_nt.Text != "VND") qte = 1;
                    b_loi_dv = "";
                    string gui_tu = this.tinh_gui.Text;
                    int ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
                    try
                    {
                        if (noi_gui.Trim() != "")
                        {
                            dt_dv = P_CUOC_DV(2, ma_kh, dv_bc, noi_gui, kl, tinh, huyen, qte, "0", cchinh, gui_tu, ngay_ht);
                            // Unlike cuoc_bs1, this method has no exception for "220": any fetch
                            // error is shown and the fields stay 0.
                            if (dt_dv.Columns.Count == 1)
                            {
                                MessageBox.Show(dt_dv.Rows[0]["loi"].ToString());
                                return;
                            }
                            // The fetched sums overwrite tong_dv and tong_dv_p, so the preset
                            // se.dv_gt fees summed above never reach the fields; only fetched fees
                            // are stored.
                            tong_dv = bang.Fn_TIM_TONG(dt_dv, "cuoc");
                            tong_dv_p = bang.Fn_TIM_TONG(dt_dv, "cuoc_dtac");
                            b_tem_cuoc_dv = tong_dv;
                            b_tem_cuoc_dv_dtac = tong_dv_p;
                        }
                    }
                    catch (Exception loi)
                    {
                        MessageBox.Show(loi.Message);
                        b_loi_dv = "loi";
                        return;
                    }
                }
                else tong = 0;
            }
            catch (Exception)
            {
                b_tem_cuoc_dv = 0;
                b_tem_cuoc_dv_dtac = 0;
            }
        }
        /// <summary>
        /// Recomputes cuoc_bs and cuoc_phat_bs for the row at index b_dong. COD fees come from the
        /// se.ket_qua row with the same so_hieu rather than from tinh_cuoc_cod_tem.
        /// </summary>
        void cuoc_bs_dong(int b_dong)
        {
            try
            {
                double tong = 0;
                double tong_p = 0;
                double tong_bs = 0;
                double tong_bs_p = 0;
                double cod = 0;
                double cod_p = 0;
                DataTable dt_dv = new DataTable();
                string dv = gr_lke.Rows[b_dong].Cells["vung_sau"].Text;
                string so_hieu = gr_lke.Rows[b_dong].Cells["so_hieu"].Text;
                //kiểm tra tiền cod và dịch vụ có không
                if (dv.Contains("COD"))
                {
                    // COD is cuoc_cod plus cuoc_ct, and the partner side uses the _dtac columns.
                    // The code is then removed so it is not fetched as a service. Contains and
                    // Replace are case-sensitive, so only "COD" in upper case matches. Example:
                    // "BP,COD,XN" becomes "BP,,XN", then "BP,XN".
                    int id = bang.Fi_TIM_ROW(se.ket_qua, "so_hieu", so_hieu);
                    cod = chuyen.OBJ_N(se.ket_qua.Rows[id]["cuoc_cod"]) + chuyen.OBJ_N(se.ket_qua.Rows[id]["cuoc_ct"]);
                    cod_p = chuyen.OBJ_N(se.ket_qua.Rows[id]["cuoc_cod_dtac"]) + chuyen.OBJ_N(se.ket_qua.Rows[id]["cuoc_ct_dtac"]);
                    dv = dv.Replace("COD", "");
                    dv = dv.Replace(",,", ",");
                }
                try
                {
                    if (se.dv_gt.Rows.Count > 0)
                    {
                        for (int vv = 0; vv < se.dv_gt.Rows.Count; vv++)
                        {
                            if (se.dv_gt.Rows[vv]["so_hieu"].ToString() == so_hieu)
                            {
                                tong_bs += chuyen.OBJ_N(se.dv_gt.Rows[vv]["cuoc"].ToString());
                                dv = Regex.Replace(dv, se.dv_gt.Rows[vv]["ma"].ToString(), "");
                                tong_bs_p += chuyen.OBJ_N(se.dv_gt.Rows[vv]["cuoc_dtac"].ToString());
                            }
                        }
                        dv = Regex.Replace(dv, ",,", ",");
                        if (dv.Substring(0, 1) == ",") dv = dv.Substring(1);
                    }
                }
                catch (Exception) { }

                if (dv.Trim() != "")
                {
                    string dv_bc = "";
                    try
                    {
                        dv_bc = ma_bcuoc.SelectedValue.ToString();
                    }
                    catch { }
                    // Unlike cuoc_bs1, there is no khai_thac check on dv_bc and no "190" mapping
                    // of customer or province; the raw grid text is sent.
                    string kl = gr_lke.Rows[b_dong].Cells["kluong"].Text.Replace(",", "");
                    string ma_kh = gr_lke.Rows[b_dong].Cells["ma_kh"].Text;
                    string tinh = gr_lke.Rows[b_dong].Cells["tinh"].Text;
                    int huyen = 0;
                    if (gr_lke.Rows[b_dong].Cells["huyen"].Text == "1") huyen = 1;
                    int qte = 0;
                    string noi_gui = dv;
                    if (ma_nt.Text != "VND") qte = 1;
                    b_loi_dv = "";
                    string gui_tu = this.tinh_gui.Text;
                    int ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
                    try
                    {
                        if (noi_gui.Trim() != "")
                        {
                            // Main postage is sent as "0" here, not the row's cuoc_chinh.
                            dt_dv = P_CUOC_DV(2, ma_kh, dv_bc, noi_gui, kl, tinh, huyen, qte, "0", "0", gui_tu, ngay_ht);
                            if (dt_dv.Columns.Count == 1)
                            {
                                MessageBox.Show(dt_dv.Rows[0]["loi"].ToString());
                                return;
                            }
                            tong = bang.Fn_TIM_TONG(dt_dv, "cuoc");
                            tong_p = bang.Fn_TIM_TONG(dt_dv, "cuoc_dtac");
                            bang.P_THEM_COL(ref dt_dv, "so_hieu", so_hieu);
                            bang.P_THEM_COL(ref dt_dv, "kgia", "0");
                        }
                    }
                    catch (Exception loi)
                    {
                        MessageBox.Show(loi.Message);
                        b_loi_dv = "loi";
                        return;
                    }
                    try
                    {
                        // Same per-item replacement as in cuoc_bs1: old rows for so_hieu are
                        // dropped, then the new ones are appended, and the table is replaced by a
                        // copy of this item's table if either step throws.
                        bang.P_BO_HANG(ref b_dt_dv_cd, "so_hieu", so_hieu);
                        bang.P_THEM_HANG(ref b_dt_dv_cd, dt_dv);
                    }
                    catch
                    {
                        b_dt_dv_cd = dt_dv.Copy();
                    }
                }
                else tong = 0;
                // The extra charge is fetched fees plus COD plus preset fees, e.g. 12,000 + 8,000
                // + 5,000 = 25,000.
                tong += cod + tong_bs;
                tong_p += cod_p + tong_bs_p;
                gr_lke.Rows[b_dong].Cells["cuoc_bs"].Value = tong;
                gr_lke.Rows[b_dong].Cells["cuoc_phat_bs"].Value = tong_p;
            }
            catch (Exception)
            {
                // On failure only cuoc_bs is zeroed.
                gr_lke.Rows[b_dong].Cells["cuoc_bs"].Value = 0;
            }
        }
        //doi tien                      
        void tong_cuoc1()
        {
            // Derives the surcharge, VAT, amount due and converted amount for the active row from
            // cuoc_chinh, cuoc_hx, cuoc_bs and the COD cells. cuoc_bs must already be current.
            try
            {
                // chuyen_double returns 0 for unparsable text, so blank cells count as zero.
                double cuoc = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_chinh"].Text);
                double chuyen_hoan = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_hx"].Text);
                // This difference is the surcharge base only for huyen "1" rows, and only when
                // neither ppnl_dv nor ppnl_hx is "C".
                double cuoc_hx = cuoc - chuyen_hoan;
                double tong_phat_coban = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_phat"].Text);
                double tong_bs = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_bs"].Text);
                string so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                string huyen_ngoai = gr_lke.ActiveRow.Cells["huyen"].Text;
                double phat = 0;
                double tien_cod = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_cod"].Text) + chuyen_double(gr_lke.ActiveRow.Cells["cuoc_ct"].Text);
                double tong_coban = cuoc + tong_bs;
                double tong_p = tong_phat_coban;
                double vat = 0;

                // Surcharge base by setting: with ppnl_dv "C", main plus extra charges, less COD
                // unless ppnl_cod is also "C", rounded to whole units away from zero. Otherwise,
                // with ppnl_hx "C", main postage alone. Otherwise huyen "1" uses cuoc_hx. Example:
                // base 50,000 at b_phu_phi 15 gives 7,500.
                if (lenh.FQL_KTRA("ppnl_dv") == "C")
                {
                    if (lenh.FQL_KTRA("ppnl_cod") == "C")
                    {
                        phat = Math.Round(tong_coban * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                    }
                    else phat = Math.Round((tong_coban - tien_cod) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    if (lenh.FQL_KTRA("ppnl_hx") == "C")
                    {
                        // Math.Round without a mode rounds halves to even, so 2,502.5 becomes
                        // 2,502, unlike the away-from-zero branches above.
                        phat = Math.Round(cuoc * b_phu_phi / 100);
                    }
                    else
                    {
                        if (huyen_ngoai == "1")
                        {
                            phat = Math.Round(cuoc_hx * b_phu_phi / 100);
                        }
                        else phat = Math.Round(cuoc * b_phu_phi / 100);
                    }
                }

                // In this method, VND rows get no VAT whatever b_vat holds.
                if (ma_nt.Text == "VND")
                {
                    vat = 0;
                }
                else
                {
                    //doi ti gia
                    phat = Math.Round(tong_coban * b_phu_phi / 100, 2, MidpointRounding.AwayFromZero);
                    // For other currencies the surcharge is recomputed on main plus extra charges
                    // to 2 decimals, replacing the choice made above. With b_vat above 0, VAT is a
                    // tenth added to 4 decimals; otherwise it is the 1/11 share already inside the
                    // amount. Example: base 20.00 at 15% gives phat 3.00 and VAT 2.3 or 2.09.
                    if (b_vat > 0)
                    {
                        vat = Math.Round((tong_coban + phat) / 10, 4, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        vat = Math.Round((tong_coban + phat) / 11, 2, MidpointRounding.AwayFromZero);
                    }
                }

                double thanh_tien = tong_coban + phat;
                // With b_vat above 0: if b_vat_dv is also above 0, VAT is added on top. Otherwise
                // extra charges are counted net of their 1/11 share before phat and VAT are added,
                // e.g. tong_bs 11,000 counts as 10,000.
                if (b_vat > 0)
                {
                    if (b_vat_dv > 0)
                        thanh_tien += vat;
                    else
                        thanh_tien = cuoc + Math.Round(tong_bs / 11 * 10, 0, MidpointRounding.AwayFromZero) + phat + vat;
                }

                // An unchecked chk_vat drops VAT, and the amount due becomes main plus extra
                // charges plus surcharge.
                if (chk_vat.Checked == false)
                {
                    if (b_vat == 0)
                    {
                        tong_coban = cuoc + tong_bs;
                    }
                    vat = 0;
                    thanh_tien = tong_coban + phat;
                }
                // tong_cuoc never includes VAT; dthu is the amount due. cuoc_phat is written back
                // with the value read at the start.
                gr_lke.ActiveRow.Cells["tong_cuoc"].Value = tong_coban + phat;
                gr_lke.ActiveRow.Cells["cuoc_phat"].Value = tong_p;
                gr_lke.ActiveRow.Cells["p_phi"].Value = phat;
                gr_lke.ActiveRow.Cells["vat"].Value = vat;
                gr_lke.ActiveRow.Cells["dthu"].Value = thanh_tien;
                // Only USD is multiplied by b_tg and rounded to whole units. Every other currency,
                // VND included, copies dthu unchanged. Example: 137.50 at 23,000 gives 3,162,500.
                if (ma_nt.Text == "USD")
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = Math.Round(thanh_tien * b_tg, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = thanh_tien;
                }
            }
            catch (Exception)
            {
                // On failure only tong_cuoc is blanked; the other cells keep their previous
                // values.
                gr_lke.ActiveRow.Cells["tong_cuoc"].Value = "";
            }
        }
        void tong_cuoc_dong(int b_dong)
        {
            // Same calculation for row b_dong, with these differences: COD comes from se.ket_qua
            // and is 0 if the lookup throws. The surcharge has no ppnl_hx or huyen branch. VND
            // rows do get VAT. An unchecked chk_vat with b_vat 0 divides the amounts by 1.1.
            try
            {
                double cuoc = chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Text);
                double phat_coban = chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_phat"].Text);
                double bs = chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_bs"].Text);
                string so_hieu = gr_lke.Rows[b_dong].Cells["so_hieu"].Text;
                double phat = 0;
                double tien_cod = 0;
                try
                {
                    int dong = bang.Fi_TIM_ROW(se.ket_qua, "so_hieu", so_hieu);
                    tien_cod = chuyen.OBJ_N(se.ket_qua.Rows[dong]["cuoc_cod"].ToString()) + chuyen.OBJ_N(se.ket_qua.Rows[dong]["cuoc_ct"].ToString());
                }
                catch { }
                double tong = cuoc + bs;
                double tong_p = phat_coban;
                double vat = 0;
                if (lenh.FQL_KTRA("ppnl_dv") == "C")
                {
                    if (lenh.FQL_KTRA("ppnl_cod") == "C")
                    {
                        phat = Math.Round(tong * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                    }
                    else phat = Math.Round((tong - tien_cod) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    phat = Math.Round(cuoc * b_phu_phi / 100);
                }

                if (ma_nt.Text == "VND")
                {
                    // With b_vat above 0 and b_vat_dv 0, VAT is a tenth of main plus surcharge
                    // plus the 1/11 share inside the extra charges. E.g. cuoc 100,000, phat 15,000
                    // and bs 11,000 give 11,500 + 1,000 = 12,500. b_vat_dv above 0 takes a tenth
                    // of everything; b_vat 0 takes the 1/11 share of everything.
                    if (b_vat > 0)
                    {
                        if (b_vat_dv == 0)
                            vat = Math.Round((cuoc + phat) / 10, 0, MidpointRounding.AwayFromZero) + Math.Round(bs / 11, 0, MidpointRounding.AwayFromZero);
                        else
                            vat = Math.Round((tong + phat) / 10, 0, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        vat = Math.Round((tong + phat) / 11, 0, MidpointRounding.AwayFromZero);
                    }
                }
                else
                {
                    phat = Math.Round(tong * b_phu_phi / 100, 2, MidpointRounding.AwayFromZero);
                    if (b_vat > 0)
                    {
                        vat = Math.Round((tong + phat) / 10, 4, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        vat = Math.Round((tong + phat) / 11, 2, MidpointRounding.AwayFromZero);
                    }
                }


                double thanh_tien = tong + phat;
                // Continuing the example: 100,000 + 10,000 + 15,000 + 12,500 = 137,500.
                if (b_vat > 0)
                {
                    if (b_vat_dv > 0)
                        thanh_tien += vat;
                    else
                        thanh_tien = cuoc + Math.Round(bs / 11 * 10, 0, MidpointRounding.AwayFromZero) + phat + vat;
                }

                if (chk_vat.Checked == false)
                {
                    // With b_vat 0, main, extra charges and surcharge are each divided by 1.1 and
                    // rounded, e.g. cuoc 110,000 becomes 100,000. tong_cuoc, p_phi and dthu then
                    // all show these net values.
                    if (b_vat == 0)
                    {
                        cuoc = Math.Round(cuoc / 1.1, 0, MidpointRounding.AwayFromZero);
                        bs = Math.Round(bs / 1.1, 0, MidpointRounding.AwayFromZero);
                        tong = cuoc + bs;
                        phat = Math.Round(phat / 1.1, 0, MidpointRounding.AwayFromZero);
                    }
                    vat = 0;
                    thanh_tien = tong + phat;
                }
                gr_lke.Rows[b_dong].Cells["tong_cuoc"].Value = tong + phat;
                gr_lke.Rows[b_dong].Cells["cuoc_phat"].Value = tong_p;
                gr_lke.Rows[b_dong].Cells["p_phi"].Value = phat;
                gr_lke.Rows[b_dong].Cells["vat"].Value = vat;
                gr_lke.Rows[b_dong].Cells["dthu"].Value = thanh_tien;
                if (ma_nt.Text == "USD")
                {
                    gr_lke.Rows[b_dong].Cells["dthu_qd"].Value = Math.Round(thanh_tien * b_tg, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    gr_lke.Rows[b_dong].Cells["dthu_qd"].Value = thanh_tien;
                }
            }
            catch (Exception)
            {
                // On failure only tong_cuoc is blanked.
                gr_lke.Rows[b_dong].Cells["tong_cuoc"].Value = "";
            }
        }
        /// <summary>
        /// Parses with the current culture, floors, then converts to int, so "12.7" gives 12 and
        /// "-1.5" gives -2. Empty, null, non-numeric or out-of-int-range text gives 0.
        /// </summary>
        int chuyen_int(string b_bien)
        {
            int kq = 0;
            try
            {
                kq = int.Parse(Math.Floor(double.Parse(b_bien)).ToString());
            }
            catch
            {
                kq = 0;
            }
            return kq;
        }
        /// <summary>
        /// Parses with the current culture. Empty, null or unparsable text gives 0, so blank grid
        /// cells add nothing to the totals.
        /// </summary>
        double chuyen_double(string b_bien)
        {
            double kq = 0;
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
