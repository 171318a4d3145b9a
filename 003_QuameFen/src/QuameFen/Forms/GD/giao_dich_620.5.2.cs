/*
 * Computes the charges for the shipment rows in the grid gr_lke and writes the totals back into
 * the grid's cells. The extra-service charge for a row starts from its comma-separated service
 * codes in "vung_sau". Codes already priced in se.dv_gt are added directly. Any codes left over
 * are priced through P_CUOC_DV, and the priced rows are kept per tracking number in b_dt_dv_cd.
 * tong_cuoc1 and tong_cuoc_dong then combine the main charge, the extra charge, a fuel surcharge
 * based on b_phu_phi and VAT into the cells tong_cuoc, p_phi, vat, dthu and dthu_qd, so the
 * cuoc_bs methods must run before the tong_cuoc methods for the same row. The methods working on
 * the active row also pass results through shared fields such as b_tem_cuoc_dv, b_tem_cuoc_dv_dtac
 * and b_loi_dv.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;


namespace QuameFen.Forms.GD
{
    public partial class giao_dich_620 : Cthuvien.fnhap
    {
        /// <summary>
        /// Looks up the row of se.b_dt_ma_kh whose "ma" column equals the customer code and returns
        /// its "mabc" column as text; there is no guard, so a failed lookup surfaces as an
        /// exception in the caller.
        /// </summary>
        private string P_HOI_BCUOC(string b_ma_kh)
        {
            return (se.b_dt_ma_kh.Rows[bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b_ma_kh)]["mabc"].ToString());
        }
        /// <summary>
        /// Same row lookup in se.b_dt_ma_kh as P_HOI_BCUOC, but returns the "ten_tat" column.
        /// </summary>
        private string P_HOI_TEN_TAT(string b_ma_kh)
        {
            return (se.b_dt_ma_kh.Rows[bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b_ma_kh)]["ten_tat"].ToString());
        }
        /// <summary>
        /// Packs the arguments in parameter order into an object array and passes it with the name
        /// "CPN_GTRI_CUOC_CHINH_1" to dbsql.Fdt_LKE. On any exception the message is shown in a box
        /// and an empty table with no columns is returned, so callers must handle an empty result.
        /// </summary>
        private System.Data.DataTable P_CUOC_CHINH(int b_kieu, string b_ma_kh, string b_ma_dtac, string b_loai_bp, string b_kl, string b_tinh, int b_huyen, int b_qte, string b_gui_tu, int b_ngay_ht)
        {
            object[] ls_data = { b_kieu, b_ma_kh, b_ma_dtac, b_loai_bp, b_kl, b_tinh, b_huyen, b_qte, b_gui_tu, b_ngay_ht };
            DataTable ldt = new DataTable();
            try
            {
                ldt = dbsql.Fdt_LKE(ls_data, "CPN_GTRI_CUOC_CHINH_1");
            }
            catch (Exception exx)
            { MessageBox.Show(exx.Message); }
            return ldt;
        }
        /// <summary>
        /// Prices the service codes in b_dv through dbsql.Fdt_LKE with the name
        /// "CPN_GTRI_CUOC_DV_1". The result has three shapes: an empty table with no columns when
        /// b_dv is blank, the returned rows on success, or a one-column "loi" table holding the
        /// exception message. Callers tell the error shape apart by checking for a column count of
        /// exactly 1.
        /// </summary>
        private System.Data.DataTable P_CUOC_DV(int b_kieu, string b_ma_kh, string b_ma_dtac, string b_dv, string b_kl, string b_tinh, int b_huyen, int b_qte, string b_kgia, string b_cchinh, string b_noi_gui, int b_ngay_ht)
        {
            object[] ls_data = { 2, b_ma_kh, b_ma_dtac, b_dv, b_kl, b_tinh, b_huyen, b_qte, b_kgia, b_cchinh, b_noi_gui };
            DataTable ldt = new DataTable();
            se.se_nsd lset = se.Fse_KTRA();
            try
            {
                // A blank or whitespace-only code list skips the database call entirely, and ldt
                // stays a table with zero columns.
                if (b_dv.Trim() != "")
                {
                    object[] ls_data2 = { 2, b_ma_kh, b_ma_dtac, b_dv, b_kl, b_tinh, b_huyen, b_qte, b_kgia, b_cchinh, b_noi_gui, b_ngay_ht };
                    ldt = dbsql.Fdt_LKE(ls_data,"CPN_GTRI_CUOC_DV_1");
                }

            }
            catch (Exception exx)
            {
                // Errors are turned into data rather than rethrown, so the callers decide whether
                // to show the message or ignore it.
                ldt.Columns.Add("loi");
                ldt.Rows.Add();
                ldt.Rows[0][0] = exx.Message;
            }
            return ldt;
        }
        /// <summary>
        /// Computes the extra-service charge for gr_lke.ActiveRow and writes it to cuoc_bs, with
        /// the partner-side amount in cuoc_phat_bs. It also updates b_dt_dv_cd, the shared fields
        /// b_tem_cuoc_dv and b_tem_cuoc_dv_dtac, and b_loi_dv. Any exception outside the inner
        /// handlers sets cuoc_bs to 0.
        /// </summary>
        private void cuoc_bs1()
        {
            try
            {
                se.se_nsd lset = Cthuvien.se.Fse_KTRA();
                // tim cac DV le trong vung sau
                double b_cuoc_bs = 0, b_cban_bs = 0;
                double b_tem_cban = 0, b_tem_cuoc = 0;
                DataTable ldt = new DataTable();
                // vung_sau is a comma-separated list of service codes, and the steps below remove
                // the codes already priced in se.dv_gt.
                string b_vung_sau = gr_lke.ActiveRow.Cells["vung_sau"].Text;
                string b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                try
                {
                    if (se.dv_gt.Rows.Count > 0)
                    {
                        // Every se.dv_gt row with this tracking number adds its "cuoc" to
                        // b_tem_cban and its "cuoc_dtac" to b_tem_cuoc, and its "ma" code is
                        // removed from the list. Because Regex.Replace is used, "ma" acts as a
                        // pattern and also matches inside longer codes.
                        for (int i = 0; i < se.dv_gt.Rows.Count; i++)
                            if (se.dv_gt.Rows[i]["so_hieu"].ToString() == b_so_hieu)
                            {
                                b_tem_cban = b_tem_cban + chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc"].ToString());
                                b_vung_sau = System.Text.RegularExpressions.Regex.Replace(b_vung_sau, se.dv_gt.Rows[i]["ma"].ToString(), "");
                                b_tem_cuoc = b_tem_cuoc + chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc_dtac"].ToString());
                            }
                        // For example, "COD,BP,AR" with BP removed becomes "COD,,AR" and then
                        // "COD,AR". A single pass only merges pairs, so ",,," turns into ",,". A
                        // trailing comma is left in place.
                        b_vung_sau = System.Text.RegularExpressions.Regex.Replace(b_vung_sau, ",,", ",");
                        // When every code was removed the string is empty and Substring throws.
                        // The empty catch swallows this, so b_vung_sau stays "" and the pricing
                        // block below is skipped.
                        if (b_vung_sau.Substring(0, 1) == ",")
                            b_vung_sau = b_vung_sau.Substring(1);
                    }
                }
                catch (Exception exx) { }
                // Only codes that se.dv_gt did not already price are sent to the database for
                // pricing.
                if (b_vung_sau.Trim() != "")
                {

                    string ls_bcuoc = "";
                    try
                    {
                        // With no selection, SelectedValue is null and ToString throws, which
                        // leaves the price list code blank.
                        ls_bcuoc = ma_bcuoc.SelectedValue.ToString();
                    }
                    catch { }
                    try
                    {
                        // When the "khai_thac" setting is "C" and b_so_id_ctu is "0", the price
                        // list code is cleared whatever is selected.
                        if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                        {
                            ls_bcuoc = "";
                        }
                    }
                    catch { }
                    string b_kluong = gr_lke.ActiveRow.Cells["kluong"].Text.Replace(",", "");
                    string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                    // Unit "190" maps the customer code through P_HOI_MA_kh before pricing;
                    // cuoc_bs_dong does not do this.
                    if (lset.ma_dvi == "190")
                    {
                        b_ma_kh = P_HOI_MA_kh(b_ma_kh);
                    }
                    string ls_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
                    int b_huyen = 0;
                    if (gr_lke.ActiveRow.Cells["huyen"].Text == "1")
                        b_huyen = 1;
                    int b_qte = 0;
                    string b_dv_cd = b_vung_sau;
                    // Any currency other than VND marks the request as international (b_qte = 1).
                    if (ma_nt.Text != "VND")
                        b_qte = 1;
                    b_loi_dv = "";
                    string b_tinh_gui = tinh_gui.Text;
                    // The entry date is passed in numeric form from chuyen.CNG_SO.
                    int b_ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
                    try
                    {
                        if (b_dv_cd.Trim() != "")
                        {
                            string b_cuoc_chinh = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Replace(",", "");
                            ldt = P_CUOC_DV(2, b_ma_kh, ls_bcuoc, b_dv_cd, b_kluong, ls_tinh, b_huyen, b_qte, "0", b_cuoc_chinh, b_tinh_gui, b_ngay_ht);
                            // A one-column result is the error form from P_CUOC_DV. Unit "220"
                            // carries on silently with b_cuoc_bs left at 0, while other units show
                            // the message and return without touching the cuoc_bs cell.
                            if (ldt.Columns.Count == 1)
                            {
                                if (lset.ma_dvi == "220")
                                {
                                }
                                else
                                {
                                    MessageBox.Show(ldt.Rows[0]["loi"].ToString());
                                    return;
                                }
                            }
                            else
                            {
                                // On success, the "cuoc" and "cuoc_dtac" totals are kept in the
                                // shared fields for other code to read. The rows are then tagged
                                // with the tracking number and kgia "0" so they can be replaced
                                // later by tracking number.
                                b_cuoc_bs = bang.Fn_TIM_TONG(ldt, "cuoc");
                                b_cban_bs = bang.Fn_TIM_TONG(ldt, "cuoc_dtac");
                                b_tem_cuoc_dv = b_cuoc_bs;
                                b_tem_cuoc_dv_dtac = b_cban_bs;
                                bang.P_THEM_COL(ref ldt, "so_hieu", b_so_hieu);
                                bang.P_THEM_COL(ref ldt, "kgia", "0");
                            }
                        }
                    }
                    catch (Exception exx)
                    {
                        MessageBox.Show(exx.Message);
                        b_loi_dv = "loi";
                        return;
                    }
                    try
                    {
                        // Removes this tracking number's earlier rows from b_dt_dv_cd before
                        // appending the new ones, so pricing the same row again does not duplicate
                        // its services.
                        bang.P_BO_HANG(ref b_dt_dv_cd, "so_hieu", b_so_hieu);
                        bang.P_THEM_HANG(ref b_dt_dv_cd, ldt);
                    }
                    catch
                    {
                        // If the remove or append fails, for example because b_dt_dv_cd does not
                        // exist yet, the table is replaced outright by a copy of this result.
                        b_dt_dv_cd = ldt.Copy();
                    }

                    ///// end tinh
                }
                else
                    b_cuoc_bs = 0;
                //  thu tinh cuoc cod

                tinh_cuoc_cod_tem();
                // tinh_cuoc_cod_tem, called just before, must leave b_tem_cuoc_cod and
                // b_tem_cuoc_cod_dtac set for this row. Note that cuoc_bs receives the dv_gt
                // "cuoc" sum (b_tem_cban), while cuoc_phat_bs receives the dv_gt "cuoc_dtac" sum
                // (b_tem_cuoc).
                b_cuoc_bs += b_tem_cuoc_cod+b_tem_cban;
                b_cban_bs += b_tem_cuoc_cod_dtac+b_tem_cuoc;
                // Example: database services 20000, COD 15000 and dv_gt 5000 give cuoc_bs = 40000.
                gr_lke.ActiveRow.Cells["cuoc_bs"].Value = b_cuoc_bs;
                gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = b_cban_bs;

            }
            catch (Exception exx)
            {
                // Only cuoc_bs is reset here; cuoc_phat_bs keeps its earlier value.
                gr_lke.ActiveRow.Cells["cuoc_bs"].Value = 0;
            }
        }
        /// <summary>
        /// Dry run of the cuoc_bs1 pricing for the active row. It only fills b_tem_cuoc_dv and
        /// b_tem_cuoc_dv_dtac, and writes neither the grid cells nor b_dt_dv_cd.
        /// </summary>
        private void cuoc_bs_temp()
        {
            se.se_nsd lset = Cthuvien.se.Fse_KTRA();
            // Both fields are reset first, so any early return or blank code list leaves them at
            // 0.
            b_tem_cuoc_dv = 0;
            b_tem_cuoc_dv_dtac = 0;
            try
            {
                double b_cuoc_bs = 0, b_cban_bs = 0;
                double b_tem_cban = 0, b_tem_cuoc = 0;
                DataTable ldt = new DataTable();
                string b_vung_sau = gr_lke.ActiveRow.Cells["vung_sau"].Text;
                string b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                try
                {
                    if (se.dv_gt.Rows.Count > 0)
                    {
                        for (int i = 0; i < se.dv_gt.Rows.Count; i++)
                            if (se.dv_gt.Rows[i]["so_hieu"].ToString() == b_so_hieu)
                            {
                                b_tem_cban = b_tem_cban + chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc"].ToString());
                                b_vung_sau = System.Text.RegularExpressions.Regex.Replace(b_vung_sau, se.dv_gt.Rows[i]["ma"].ToString(), "");
                                b_tem_cuoc = b_tem_cuoc + chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc_dtac"].ToString());
                            }
                        b_vung_sau = System.Text.RegularExpressions.Regex.Replace(b_vung_sau, ",,", ",");
                        if (b_vung_sau.Substring(0, 1) == ",")
                            b_vung_sau = b_vung_sau.Substring(1);
                    }
                }
                catch (Exception exx) { }
                if (b_vung_sau.Trim() != "")
                {

                    string ls_bcuoc = "";
                    try
                    {
                        ls_bcuoc = ma_bcuoc.SelectedValue.ToString();
                    }
                    catch { }
                    try
                    {
                        if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                        {
                            ls_bcuoc = "";
                        }
                    }
                    catch { }
                    string b_kluong = gr_lke.ActiveRow.Cells["kluong"].Text.Replace(",", "");
                    string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                    if (lset.ma_dvi == "190")
                    {
                        b_ma_kh = P_HOI_MA_kh(b_ma_kh);
                    }
                    string ls_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
                    string b_cuoc_chinhb = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Replace(",", "");
                    int b_huyen = 0;
                    if (gr_lke.ActiveRow.Cells["huyen"].Text == "1")
                        b_huyen = 1;
                    int b_qte = 0;
                    string b_dv_cd = b_vung_sau;
                    if (ma_nt.Text != "VND")
                        b_qte = 1;
                    b_loi_dv = "";
                    string b_tinh_gui = tinh_gui.Text;
                    int b_ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
                    try
                    {
                        if (b_dv_cd.Trim() != "")
                        {
                            ldt = P_CUOC_DV(2, b_ma_kh, ls_bcuoc, b_dv_cd, b_kluong, ls_tinh, b_huyen, b_qte, "0", b_cuoc_chinhb, b_tinh_gui, b_ngay_ht);
                            // Unlike cuoc_bs1, there is no exception for unit "220": an error
                            // table always shows its message, and the fields stay at 0.
                            if (ldt.Columns.Count == 1)
                            {
                                MessageBox.Show(ldt.Rows[0]["loi"].ToString());
                                return;
                            }
                            else
                            {
                                b_cuoc_bs = bang.Fn_TIM_TONG(ldt, "cuoc");
                                b_cban_bs = bang.Fn_TIM_TONG(ldt, "cuoc_dtac");
                                b_tem_cuoc_dv = b_cuoc_bs;
                                b_tem_cuoc_dv_dtac = b_cban_bs;

                            }
                        }
                    }
                    catch (Exception exx)
                    {
                        MessageBox.Show(exx.Message);
                        b_loi_dv = "loi";
                        return;
                    }
                }
                else
                    b_cuoc_bs = 0;

            }
            catch (Exception exx)
            {
                // Any failure after the reset leaves both service totals at 0.
                b_tem_cuoc_dv = 0;
                b_tem_cuoc_dv_dtac = 0;

            }
        }
        /// <summary>
        /// Computes the extra charge for the grid row at index b_dong rather than the active row.
        /// The COD charge comes from se.ket_qua, and the result is written to cuoc_bs and
        /// cuoc_phat_bs. The main charge is sent to pricing as "0", and the "khai_thac" check and
        /// the unit "190" customer mapping of cuoc_bs1 are not applied here.
        /// </summary>
        private void cuoc_bs_dong(int b_dong)
        {
            try
            {
                double b_cuoc_bs = 0, b_cban_bs = 0, b_cuoc_cod = 0, b_cban_cod = 0, b_cuoc_dv = 0, b_cban_dv = 0;
                DataTable ldt = new DataTable();
                string b_vung_sau = gr_lke.Rows[b_dong].Cells["vung_sau"].Text;
                string b_so_hieu = gr_lke.Rows[b_dong].Cells["so_hieu"].Text;
                // The COD amount is the sum of cuoc_cod and cuoc_ct from the se.ket_qua row with
                // the same tracking number, with the partner side taken from the _dtac columns.
                if (b_vung_sau.Contains("COD"))
                {
                    int b_temdm = bang.Fi_TIM_ROW(se.ket_qua, "so_hieu",b_so_hieu);
                    b_cuoc_cod = chuyen.OBJ_N(se.ket_qua.Rows[b_temdm]["cuoc_cod"]) + chuyen.OBJ_N(se.ket_qua.Rows[b_temdm]["cuoc_ct"]);
                    b_cban_cod = chuyen.OBJ_N(se.ket_qua.Rows[b_temdm]["cuoc_cod_dtac"]) + chuyen.OBJ_N(se.ket_qua.Rows[b_temdm]["cuoc_ct_dtac"]);
                    // Plain string replacement removes "COD" wherever it occurs in the list. For
                    // example, "BP,COD,AR" becomes "BP,,AR" and then "BP,AR".
                    b_vung_sau = b_vung_sau.Replace("COD","");
                    b_vung_sau = b_vung_sau.Replace(",,", ",");
                }
                try
                {
                    if (se.dv_gt.Rows.Count > 0)
                    {
                        // This loop works the same way as in cuoc_bs1, but its sums go into
                        // b_cuoc_dv and b_cban_dv, which are added to the total at the end.
                        for (int i = 0; i < se.dv_gt.Rows.Count; i++)
                            if (se.dv_gt.Rows[i]["so_hieu"].ToString() == b_so_hieu)
                            {
                                b_cuoc_dv += chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc"].ToString());
                                b_vung_sau = System.Text.RegularExpressions.Regex.Replace(b_vung_sau, se.dv_gt.Rows[i]["ma"].ToString(), "");
                                b_cban_dv += chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc_dtac"].ToString());
                            }
                        b_vung_sau = System.Text.RegularExpressions.Regex.Replace(b_vung_sau, ",,", ",");
                        if (b_vung_sau.Substring(0, 1) == ",")
                            b_vung_sau = b_vung_sau.Substring(1);
                    }
                }
                catch (Exception exx) { }

                if (b_vung_sau.Trim() != "")
                {
                   
                    string ls_bcuoc = "";
                    try
                    {
                        ls_bcuoc = ma_bcuoc.SelectedValue.ToString();
                    }
                    catch { }
                    string b_kluong = gr_lke.Rows[b_dong].Cells["kluong"].Text.Replace(",", "");
                    string b_ma_kh = gr_lke.Rows[b_dong].Cells["ma_kh"].Text;
                    string ls_tinh = gr_lke.Rows[b_dong].Cells["tinh"].Text;
                    int b_huyen = 0;
                    if (gr_lke.Rows[b_dong].Cells["huyen"].Text == "1")
                        b_huyen = 1;
                    int b_qte = 0;
                    string b_dv_cd = b_vung_sau;
                    if (ma_nt.Text != "VND")
                        b_qte = 1;
                    b_loi_dv = "";
                    string b_tinh_gui = tinh_gui.Text;
                    int b_ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
                    try
                    {
                        if (b_dv_cd.Trim() != "")
                        {
                            // Passes "0" as the main charge, whereas cuoc_bs1 passes the row's
                            // cuoc_chinh.
                            ldt = P_CUOC_DV(2, b_ma_kh, ls_bcuoc, b_dv_cd, b_kluong, ls_tinh, b_huyen, b_qte, "0","0",b_tinh_gui,b_ngay_ht);
                            if (ldt.Columns.Count == 1)
                            {
                                MessageBox.Show(ldt.Rows[0]["loi"].ToString());
                                return;
                            }
                            else
                            {
                                b_cuoc_bs = bang.Fn_TIM_TONG(ldt, "cuoc");
                                b_cban_bs = bang.Fn_TIM_TONG(ldt, "cuoc_dtac");
                                bang.P_THEM_COL(ref ldt, "so_hieu", b_so_hieu);
                                bang.P_THEM_COL(ref ldt, "kgia", "0");
                            }
                        }
                    }
                    catch (Exception exx)
                    {
                        MessageBox.Show(exx.Message);
                        b_loi_dv = "loi";
                        return;
                    }
                    try
                    {
                        // Replaces this tracking number's rows in b_dt_dv_cd, the same way
                        // cuoc_bs1 does.
                        bang.P_BO_HANG(ref b_dt_dv_cd, "so_hieu", b_so_hieu);
                        bang.P_THEM_HANG(ref b_dt_dv_cd, ldt);
                    }
                    catch
                    {
                        b_dt_dv_cd = ldt.Copy();
                    }

                    ///// end tinh
                }
                else
                    b_cuoc_bs = 0;
                // tinh cod

                b_cuoc_bs += b_cuoc_cod+ b_cuoc_dv;
                // The final charge is database services plus COD plus the dv_gt services, and the
                // same sum is made for the partner-side columns.
                b_cban_bs += b_cban_cod+ b_cban_dv;
                gr_lke.Rows[b_dong].Cells["cuoc_bs"].Value = b_cuoc_bs;
                gr_lke.Rows[b_dong].Cells["cuoc_phat_bs"].Value = b_cban_bs;

            }
            catch (Exception exx)
            {
                // Only cuoc_bs is reset on failure.
                gr_lke.Rows[b_dong].Cells["cuoc_bs"].Value = 0;
            }
        }
        /// <summary>
        /// Turns the active row's charges into totals. The extra charge is cuoc_chinh + cuoc_bs; a
        /// fuel surcharge is added on top of it, then VAT, and converted revenue is filled in for
        /// USD rows. Any exception blanks tong_cuoc and leaves the other cells unchanged.
        /// </summary>
        private void tong_cuoc1()
        {
            try
            {
                se.se_nsd lset = Cthuvien.se.Fse_KTRA();
                double b_cuoc_chinh = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_chinh"].Text);
                double b_cuoc_hx = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_hx"].Text);
                // This is the main charge minus the cuoc_hx part, and it is used for the surcharge
                // only when huyen is "1" in the fallback branch.
                double b_cuoc_trung = b_cuoc_chinh - b_cuoc_hx;
                double b_cuoc_phat = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_phat"].Text);
                double b_cuoc_bs = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_bs"].Text);
                string b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                string b_huyen = gr_lke.ActiveRow.Cells["huyen"].Text;
                double b_cuoc_them = 0, b_sv_cod = 0;
                double b_cuoc_thue = 0, b_cuoc_cuoc = b_cuoc_phat, b_vat2 = 0, b_cuoc_thue2 = 0, b_cuoc_phat_nl = 0;
                // The COD part taken from the grid (cuoc_cod + cuoc_ct) can be left out of the
                // surcharge base.
                double b_cod = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_cod"].Text) + chuyen_double(gr_lke.ActiveRow.Cells["cuoc_ct"].Text);
                double b_cuoc_1kg = b_cuoc_chinh + b_cuoc_bs;
                string ls_bcuoc = P_HOI_BCUOC(b_ma_kh);
                // P_HOI_PPNL runs before the branches below, which read b_phu_phi as a percentage.
                P_HOI_PPNL();
                // Three cases put the surcharge on chinh + bs: the "ppnl_dv" setting, unit "210"
                // with one of the listed price lists, or unit "400" with "C1HT". In each case COD
                // is subtracted unless "ppnl_cod" is "C". The & operator does not short-circuit,
                // so the price-list lookups run even for other units.
                if (lenh.FQL_KTRA("ppnl_dv") == "C")
                {
                    if (lenh.FQL_KTRA("ppnl_cod") == "C")
                    {
                        // Example: 1kg 60000, COD 5000, b_phu_phi 20 gives 12000 when COD is
                        // included, or 11000 when it is excluded. Rounding is to whole units, with
                        // halves rounded away from zero.
                        b_cuoc_phat_nl = Math.Round(b_cuoc_1kg * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                    }
                    else
                        b_cuoc_phat_nl = Math.Round((b_cuoc_1kg - b_cod) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                }
                else if (lset.ma_dvi == "210" & (P_HOI_BCUOC(b_ma_kh) == "SSD0017"
                                                 || P_HOI_BCUOC(b_ma_kh) == "SD2000"
                                                 || P_HOI_BCUOC(b_ma_kh) == "SD2005"
                                                 || P_HOI_BCUOC(b_ma_kh) == "SD2010"
                                                 || P_HOI_BCUOC(b_ma_kh) == "SD2015"
                                                 || P_HOI_BCUOC(b_ma_kh) == "SD2020"
                                                 || P_HOI_BCUOC(b_ma_kh) == "SD2025"
                                                 || P_HOI_BCUOC(b_ma_kh) == "SD0017"
                                                 || P_HOI_BCUOC(b_ma_kh) == "SD0517"
                                                 || P_HOI_BCUOC(b_ma_kh) == "SD1017"
                                                 || P_HOI_BCUOC(b_ma_kh) == "SD1517"
                                                 || P_HOI_BCUOC(b_ma_kh) == "SD3019ACB"
                                                 || P_HOI_BCUOC(b_ma_kh) == "WELRADOR"
                                                 || P_HOI_BCUOC(b_ma_kh) == "SD3019."))
                {
                    if (lenh.FQL_KTRA("ppnl_cod") == "C")
                    {
                        b_cuoc_phat_nl = Math.Round(b_cuoc_1kg * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                    }
                    else
                        b_cuoc_phat_nl = Math.Round((b_cuoc_1kg - b_cod) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                }
                else if (lset.ma_dvi == "400" & P_HOI_BCUOC(b_ma_kh) == "C1HT")
                {
                    if (lenh.FQL_KTRA("ppnl_cod") == "C")
                    {
                        b_cuoc_phat_nl = Math.Round(b_cuoc_1kg * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                    }
                    else
                        b_cuoc_phat_nl = Math.Round((b_cuoc_1kg - b_cod) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    // In the fallback case the surcharge uses only the main charge, or chinh − hx
                    // when huyen is "1". Here Math.Round is called without a mode, so halves round
                    // to even (2.5 becomes 2).
                    if (lenh.FQL_KTRA("ppnl_hx") == "C")
                    {
                        b_cuoc_phat_nl = Math.Round(b_cuoc_chinh * b_phu_phi / 100);
                    }
                    else
                    {
                        if (b_huyen == "1")
                        {
                            b_cuoc_phat_nl = Math.Round(b_cuoc_trung * b_phu_phi / 100);
                        }
                        else
                            b_cuoc_phat_nl = Math.Round(b_cuoc_chinh * b_phu_phi / 100);
                    }
                }
                // The VAT rate is chosen by comparing the numeric entry date with 20230700: below
                // it gives 10, otherwise 8. Both b_vat and b_vat_dv get the same rate.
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
                // The rate is divided by 100 here to give the fraction that is multiplied in
                // below.
                double b_vatt = b_vat / 100;


                // tinh vat
                if (ma_nt.Text == "VND")
                {
                    // For VND the tax is (1kg + surcharge) × rate, rounded to 3 decimals.
                    if (b_vat > 0)
                    {
                        if (b_vat_dv == 0)
                            b_cuoc_thue = Math.Round((b_cuoc_chinh + b_cuoc_phat_nl) * b_vatt, 3, MidpointRounding.AwayFromZero) + Math.Round(b_cuoc_bs / (10 + b_vatt), 3, MidpointRounding.AwayFromZero);
                        else
                            b_cuoc_thue = Math.Round((b_cuoc_1kg + b_cuoc_phat_nl) * b_vatt, 3, MidpointRounding.AwayFromZero);

                    }
                    else
                    {
                        b_cuoc_thue = Math.Round((b_cuoc_1kg + b_cuoc_phat_nl) / (10 + b_vatt), 3, MidpointRounding.AwayFromZero);

                    }
                }
                else
                {
                    // For non-VND rows the surcharge is recomputed on the whole 1kg amount,
                    // rounded to 3 decimals, which replaces the result of the branches above,
                    // including the COD exclusion. Tax is then rounded to 4 decimals.
                    b_cuoc_phat_nl = Math.Round(b_cuoc_1kg * b_phu_phi / 100, 3, MidpointRounding.AwayFromZero);
                    if (b_vat > 0)
                    {
                        b_cuoc_thue = Math.Round((b_cuoc_1kg + b_cuoc_phat_nl) * b_vatt, 4, MidpointRounding.AwayFromZero);

                    }
                    else
                    {
                        b_cuoc_thue = Math.Round((b_cuoc_1kg + b_cuoc_phat_nl) / (10 + b_vatt / 100), 3, MidpointRounding.AwayFromZero);

                    }

                }


                // The total is 1kg + surcharge + tax. If b_vatt is 0.08, then 60000 + 11000 gives
                // 5680 tax and a 76680 total.
                double b_cuoc_tong = (b_cuoc_1kg + b_cuoc_phat_nl);

                if (b_vat > 0)
                {
                    if (b_vat_dv > 0)
                        b_cuoc_tong = b_cuoc_tong + b_cuoc_thue;
                    else
                        b_cuoc_tong = b_cuoc_chinh + Math.Round(b_cuoc_bs / (10 + b_vatt * 10) * 10, 0, MidpointRounding.AwayFromZero) + b_cuoc_phat_nl + b_cuoc_thue;

                }
                // When chk_vat is unchecked, tax is forced to 0 and the total becomes 1kg +
                // surcharge. The block that backs VAT out of the amounts runs only when the rate
                // is 0.
                if (chk_vat.Checked == false)
                {
                    if (b_vat == 0)
                    {
                        b_cuoc_chinh = Math.Round(b_cuoc_chinh / (1 + b_vatt), 0, MidpointRounding.AwayFromZero);
                        b_cuoc_bs = Math.Round(b_cuoc_bs / (1 + b_vatt), 0, MidpointRounding.AwayFromZero);
                        b_cuoc_1kg = b_cuoc_chinh + b_cuoc_bs;
                        b_cuoc_phat_nl = Math.Round(b_cuoc_phat_nl / (1 + b_vatt), 0, MidpointRounding.AwayFromZero);
                    }
                    b_cuoc_thue = 0;
                    b_cuoc_tong = b_cuoc_1kg + b_cuoc_phat_nl;
                }

                // tong_cuoc never includes tax; dthu does. cuoc_phat is written back with the
                // value it had on entry.
                gr_lke.ActiveRow.Cells["tong_cuoc"].Value = b_cuoc_1kg + b_cuoc_phat_nl; ;
                gr_lke.ActiveRow.Cells["cuoc_phat"].Value = b_cuoc_cuoc;
                gr_lke.ActiveRow.Cells["p_phi"].Value = b_cuoc_phat_nl;
                gr_lke.ActiveRow.Cells["vat"].Value = b_cuoc_thue;
                gr_lke.ActiveRow.Cells["dthu"].Value = b_cuoc_tong;
                // Only USD is converted, at rate b_tg rounded to whole units; every other currency
                // copies the total unchanged.
                if (ma_nt.Text == "USD")
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = Math.Round(b_cuoc_tong * b_tg, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = b_cuoc_tong;
                }

            }
            catch (Exception exx)
            {
                // On failure only tong_cuoc is blanked, so the other totals keep stale values.
                gr_lke.ActiveRow.Cells["tong_cuoc"].Value = "";
            }
        }

        /// <summary>
        /// The same total calculation as tong_cuoc1, for the row at index b_dong. It drops the
        /// unit- and price-list-specific surcharge cases and the hx/huyen handling, and takes COD
        /// from se.ket_qua instead of the grid.
        /// </summary>
        private void tong_cuoc_dong(int b_dong)
        {
            try
            {
                double b_cuoc_chinh = chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Text);
                double b_cuoc_phat = chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_phat"].Text);
                double b_cuoc_bs = chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_bs"].Text);
                string b_so_hieu = gr_lke.Rows[b_dong].Cells["so_hieu"].Text;
                double b_cuoc_them = 0, b_sv_cod = 0;
                try
                {
                    // If the se.ket_qua lookup fails, b_sv_cod stays 0, so COD is then never
                    // subtracted from the surcharge base.
                    int b_temdm = bang.Fi_TIM_ROW(se.ket_qua, "so_hieu", b_so_hieu);
                    b_sv_cod = chuyen.OBJ_N(se.ket_qua.Rows[b_temdm]["cuoc_cod"].ToString()) + chuyen.OBJ_N(se.ket_qua.Rows[b_temdm]["cuoc_ct"].ToString());
                }
                catch { }
                /// 1kg dv cung CL ko tinh cuoc hx
                double b_cuoc_1kg = b_cuoc_chinh + b_cuoc_bs;

                // tinh phu phi nhien lieu

                double b_cuoc_thue = 0, b_cuoc_cuoc = b_cuoc_phat, b_vat2 = 0, b_cuoc_thue2 = 0, b_cuoc_phat_nl = 0;
                // The surcharge is computed as in the "ppnl_dv" branch of tong_cuoc1; otherwise it
                // falls back to main charge × b_phu_phi / 100, with halves rounded to even.
                if (lenh.FQL_KTRA("ppnl_dv") == "C")
                {
                    if (lenh.FQL_KTRA("ppnl_cod") == "C")
                    {
                        b_cuoc_phat_nl = Math.Round(b_cuoc_1kg * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                    }
                    else
                        b_cuoc_phat_nl = Math.Round((b_cuoc_1kg - b_sv_cod) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    b_cuoc_phat_nl = Math.Round(b_cuoc_chinh * b_phu_phi / 100);
                }
                // tinh VAT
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
                double b_vatt = b_vat / 100;


                // tinh vat
                if (ma_nt.Text == "VND")
                {
                    if (b_vat > 0)
                    {
                        if (b_vat_dv == 0)
                            b_cuoc_thue = Math.Round((b_cuoc_chinh + b_cuoc_phat_nl) * b_vatt, 3, MidpointRounding.AwayFromZero) + Math.Round(b_cuoc_bs / (10 + b_vatt), 3, MidpointRounding.AwayFromZero);
                        else
                            b_cuoc_thue = Math.Round((b_cuoc_1kg + b_cuoc_phat_nl) * b_vatt, 3, MidpointRounding.AwayFromZero);

                    }
                    else
                    {
                        b_cuoc_thue = Math.Round((b_cuoc_1kg + b_cuoc_phat_nl) / (10 + b_vatt), 3, MidpointRounding.AwayFromZero);

                    }
                }
                else
                {
                    b_cuoc_phat_nl = Math.Round(b_cuoc_1kg * b_phu_phi / 100, 3, MidpointRounding.AwayFromZero);
                    if (b_vat > 0)
                    {
                        b_cuoc_thue = Math.Round((b_cuoc_1kg + b_cuoc_phat_nl) * b_vatt, 4, MidpointRounding.AwayFromZero);

                    }
                    else
                    {
                        b_cuoc_thue = Math.Round((b_cuoc_1kg + b_cuoc_phat_nl) / (10 + b_vatt / 100), 3, MidpointRounding.AwayFromZero);

                    }

                }


                double b_cuoc_tong = (b_cuoc_1kg + b_cuoc_phat_nl);

                if (b_vat > 0)
                {
                    if (b_vat_dv > 0)
                        b_cuoc_tong = b_cuoc_tong + b_cuoc_thue;
                    else
                        b_cuoc_tong = b_cuoc_chinh + Math.Round(b_cuoc_bs / (10 + b_vatt * 10) * 10, 0, MidpointRounding.AwayFromZero) + b_cuoc_phat_nl + b_cuoc_thue;

                }
                // The chk_vat handling matches tong_cuoc1: when unchecked, tax is 0 and dthu
                // becomes 1kg + surcharge.
                if (chk_vat.Checked == false)
                {
                    if (b_vat == 0)
                    {
                        b_cuoc_chinh = Math.Round(b_cuoc_chinh / (1 + b_vatt), 0, MidpointRounding.AwayFromZero);
                        b_cuoc_bs = Math.Round(b_cuoc_bs / (1 + b_vatt), 0, MidpointRounding.AwayFromZero);
                        b_cuoc_1kg = b_cuoc_chinh + b_cuoc_bs;
                        b_cuoc_phat_nl = Math.Round(b_cuoc_phat_nl / (1 + b_vatt), 0, MidpointRounding.AwayFromZero);
                    }
                    b_cuoc_thue = 0;
                    b_cuoc_tong = b_cuoc_1kg + b_cuoc_phat_nl;
                }

                gr_lke.Rows[b_dong].Cells["tong_cuoc"].Value = b_cuoc_1kg + b_cuoc_phat_nl; ;
                gr_lke.Rows[b_dong].Cells["cuoc_phat"].Value = b_cuoc_cuoc;
                gr_lke.Rows[b_dong].Cells["p_phi"].Value = b_cuoc_phat_nl;
                gr_lke.Rows[b_dong].Cells["vat"].Value = b_cuoc_thue;
                gr_lke.Rows[b_dong].Cells["dthu"].Value = b_cuoc_tong;
                if (ma_nt.Text == "USD")
                {
                    gr_lke.Rows[b_dong].Cells["dthu_qd"].Value = Math.Round(b_cuoc_tong * b_tg, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    gr_lke.Rows[b_dong].Cells["dthu_qd"].Value = b_cuoc_tong;
                }

            }
            catch (Exception exx)
            {
                gr_lke.Rows[b_dong].Cells["tong_cuoc"].Value = "";
            }
        }
        
        /// <summary>
        /// Parses text as a number and truncates it toward negative infinity, so "12.7" gives 12
        /// and "-1.5" gives -2. Unparsable, null or out-of-range input returns 0.
        /// </summary>
        private int chuyen_int(string b_bien)
        {
            int so = 0;
            try
            {
                // The double is floored, printed and parsed again as int; values beyond the int
                // range make int.Parse throw, which the catch turns into 0.
                so = int.Parse(Math.Floor(double.Parse(b_bien)).ToString());
            }
            catch
            {
                so = 0;
            }
            return so;
        }
        /// <summary>
        /// Parses with the current culture's number format. Any parse failure, including null or
        /// empty text, yields 0, so blank grid cells count as zero charge.
        /// </summary>
        private double chuyen_double(string b_bien)
        {
            double so = 0;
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
    }

}
