/*
 * Works out the main freight and extra-service charges for rows of the gr_lke grid, writes them
 * into the row's cells and, for the main charge, then calls the totals routine. cuoc_chinh1 and
 * cuoc_bs1 work on the active row, cuoc_chinh_dong and cuoc_bs_dong do the same for a given row
 * index, and cuoc_bs_temp only fills b_tem_cuoc_dv and b_tem_cuoc_dv_dtac without touching the
 * grid. Inputs come from row cells and form controls (ma_nt, tn_qt, chk_dtac, ma_bcuoc, tinh_gui,
 * ngay_nh), and prices come back through P_CUOC_CHINH and P_CUOC_DV. Results also go into shared
 * state: b_phu_phi, b_loi_dv, the b_tem_* fields, the b_dt_dv_cd table and the se.b_dt_sk table.
 * cuoc_bs1 and cuoc_bs_temp read the cuoc_chinh cell, so they see whatever the main-charge step
 * last wrote there.
 */
using Cthuvien;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_elrotix : fnhap
    {
        /// <summary>
        /// Computes the main charge for the active row and writes cuoc_chinh, bang_cuoc, cuoc_phat
        /// and cuoc_hx, then sets b_phu_phi and calls tong_cuoc1. Any failure along the way shows a
        /// message and returns before totals are recalculated.
        /// </summary>
        private void cuoc_chinh1()
        {
            // ad is read once here; its ma_dvi selects the unit-specific branches further down.
            se.se_nsd ad = se.Fse_KTRA();
            
            string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
            string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
            if (ad.ma_dvi == "190")
            {
                // For unit 190 the grid cell holds the ten_tat value, which is swapped for the
                // matching ma from se.b_dt_ma_kh before querying.
                b_ma_kh = P_HOI_MA_kh(b_ma_kh);
                
            }
            // Underscores and thousands commas are stripped, so a cell showing "1,250_" becomes
            // "1250".
            string b_kl = gr_lke.ActiveRow.Cells["kluong"].Text.Replace("_", "").Replace(",", "").Trim();

            // For unit 210 the entered weight is compared with the summed item weights of this
            // so_id, and the larger one is used.
            if (ad.ma_dvi == "210")
            {
                string b_so_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                int b_kl_sk = 0;
                DataTable b_dt_sk = null;
                int b_dong_sk = -1;
                // If Fi_TIM_ROW throws, b_dong_sk stays -1 and the rows are treated as not cached.
                try { b_dong_sk = bang.Fi_TIM_ROW(se.b_dt_sk, "so_id", b_so_id); }
                catch { }
                // Cached rows are filtered from se.b_dt_sk. Otherwise they are loaded through
                // CPN_SK_XEM only when so_id exceeds 100000. In every other case b_dt_sk stays
                // null.
                if (b_dong_sk >= 0)
                    b_dt_sk = bang.Fdt_LOC(se.b_dt_sk, "so_id", b_so_id);
                else if (double.Parse(b_so_id) > 100000)
                {
                    try
                    {
                        object[] mang_sk = { b_so_id };
                        b_dt_sk = dbsql.Fdt_LKE(mang_sk, "CPN_SK_XEM");
                    }
                    catch { }
                }
                try
                {
                    // This so_id's rows in the cache are replaced by the set just found. If that
                    // throws, the cache becomes a copy of the loaded rows, provided any were
                    // loaded.
                    bang.P_BO_HANG(ref se.b_dt_sk, "so_id", b_so_id);
                    bang.P_THEM_HANG(ref se.b_dt_sk, b_dt_sk);
                }
                catch
                {
                    if (b_dt_sk != null) se.b_dt_sk = b_dt_sk.Copy();
                }
                try
                {
                    // Sums kluong times so_luong over matching rows. For example, rows 3×2 and 5×1
                    // give 11. A parse error stops the loop and keeps the partial sum.
                    for (int b_vt = 0; b_vt < se.b_dt_sk.Rows.Count; b_vt++)
                    {
                        if (se.b_dt_sk.Rows[b_vt]["so_id"].ToString() == b_so_id)
                            b_kl_sk += int.Parse(se.b_dt_sk.Rows[b_vt]["kluong"].ToString()) * int.Parse(se.b_dt_sk.Rows[b_vt]["so_luong"].ToString());
                    }
                }
                catch { }
                // With an entered weight of 10 and an item total of 11, the query uses 11.
                if (b_kl_sk > int.Parse(b_kl)) b_kl = b_kl_sk.ToString();
            }

            // _cthl goes to the query as b_qte. It is 1 when the form currency is USD or tn_qt is
            // QT, and 0 otherwise.
            int _cthl;
            if (ma_nt.Text == "USD") _cthl = 1; else _cthl = 0;
            if (tn_qt.Text == "QT") _cthl = 1;

            string b_loai_bp = gr_lke.ActiveRow.Cells["loai_bp"].Text;
            int b_huyen = 0;
            // An unparsable district aborts before any cell of the row has been changed.
            try { b_huyen = chuyen.OBJ_I(gr_lke.ActiveRow.Cells["huyen"].Text.Trim()); }
            catch
            {
                MessageBox.Show("Lỗi: huyện không hợp lệ"); return;
            }
            string b_ma_dtac = "";
            // The rate table comes from the ma_bcuoc selection when chk_dtac is ticked. With no
            // selection, SelectedValue.ToString throws and "0" is used. Otherwise it comes from
            // the row's own bang_cuoc cell.
            if (chk_dtac.Checked)
            {
                try
                {
                    b_ma_dtac = ma_bcuoc.SelectedValue.ToString();
                }
                catch
                { b_ma_dtac = "0"; }
            }
            else
                b_ma_dtac =  gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString();


            try
            {
                // When FQL_KTRA("khai_thac") returns "C" and b_so_id_ctu is "0", the table code is
                // cleared. Under the same condition, the next block puts back the row's bang_cuoc
                // value when that is neither "0" nor empty.
                if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                {
                    b_ma_dtac = "";
                }
            }
            catch { }
            if (gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString() != "0" &
               gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString() != "")
            {
                if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                {
                    b_ma_dtac = gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString();
                }
            }

            // cuoc_chinh is zeroed first, so any early return below leaves 0 rather than the
            // previous charge.
            gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = 0;
            string b_gui_tu = tinh_gui.Text;
            int b_ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
            try
            {
                // If the query failed, P_CUOC_CHINH returns an empty table, and the dt.Rows[0]
                // reads below throw into the general catch.
                DataTable dt = P_CUOC_CHINH(1, b_ma_kh, b_ma_dtac, b_loai_bp, b_kl, b_tinh, b_huyen, _cthl, b_gui_tu, b_ngay_ht);
                // Only the first grid row sets the form currency from the result, falling back to
                // VND when the result is blank.
                if (gr_lke.ActiveRow.Index == 0)
                {
                    ma_nt.Text = dt.Rows[0]["ma_nt"].ToString();
                    if (ma_nt.Text == "") ma_nt.Text = "VND";
                }
                    int so_luong_bp = 0;
                // so_luong_bp holds the row index of the active cell, or 0 when there is no active
                // cell.
                try { so_luong_bp = gr_lke.ActiveCell.Row.Index; } catch { }


                // For these units the row at index 0 adopts the result currency. Any later row
                // whose result currency differs from ma_nt is rejected, and its cuoc_chinh stays
                // 0.
                if (ad.ma_dvi == "270" || ad.ma_dvi == "490" || ad.ma_dvi == "320" || ad.ma_dvi == "680" || ad.ma_dvi == "681" || ad.ma_dvi == "682" || ad.ma_dvi == "683" || ad.ma_dvi == "684" || ad.ma_dvi == "685" || ad.ma_dvi == "686" || ad.ma_dvi == "687" || ad.ma_dvi == "688")
                {
                    if (so_luong_bp == 0) { ma_nt.Text = dt.Rows[0]["ma_nt"].ToString(); }
                    if (so_luong_bp > 0)
                    {
                        if (ma_nt.Text != dt.Rows[0]["ma_nt"].ToString())
                        {
                            MessageBox.Show("loi: Bill khác loại tiền với bill đã nhập trong chứng từ :loi"); return;
                        }
                    }

                    if (dt.Rows[0]["ma_nt"].ToString() == "USD")
                    {
                        // The format is set on band 0 columns, so it applies to every row of the
                        // grid, not just this one.
                        string b_mask = "###.###.###";
                        if (ad.ma_dvi == "231") b_mask += ".##";
                        else b_mask += ".####";
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = b_mask;
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = b_mask;
                        gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = b_mask;
                        gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = b_mask;
                        gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = b_mask;
                        gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = b_mask;
                    }
                }

                // For unit 250 with these five customer codes, a zero charge is accepted.
                // Otherwise a zero in result column 0 stops with an error, unless b_kieu_cty is
                // 740 or 200.
                if (ad.ma_dvi == "250" && (b_ma_kh == "TTHY" || b_ma_kh == "TTCM" || b_ma_kh == "TTHCM" || b_ma_kh == "TTBG" || b_ma_kh == "TTBN"))

                { }
                else
                {
                    if (b_kieu_cty == "740" || b_kieu_cty == "200") { }
                    else if(dt.Rows[0][0].ToString() == "0")
                    {
                       
                           MessageBox.Show("Lỗi: chưa khai cước");
                           return;
                        
                    }

                }
                // Result columns map by position: 0 to cuoc_chinh, 1 to cuoc_phat, 4 to cuoc_hx,
                // and 2 to b_phu_phi. bang_cuoc stores the table code actually sent, which may be
                // "" after the khai_thac rule.
                gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = dt.Rows[0][0].ToString();
                gr_lke.ActiveRow.Cells["bang_cuoc"].Value = b_ma_dtac;
                gr_lke.ActiveRow.Cells["cuoc_phat"].Value = dt.Rows[0][1].ToString();
                gr_lke.ActiveRow.Cells["cuoc_hx"].Value = dt.Rows[0][4].ToString();
                b_phu_phi = chuyen.OBJ_N(dt.Rows[0][2].ToString());





            }
            catch (SqlException sq)
            {
                MessageBox.Show("loi: " + sq.Message);
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show("loi: " + ex.Message);
                return;
            }
            // Totals for the active row are recalculated only after a successful lookup.
            tong_cuoc1();
        }

        /// <summary>
        /// Row-index version of cuoc_chinh1. It skips the unit 190 customer lookup, the unit 210
        /// item weights, the tn_qt flag and the currency and format handling. It uses its own list
        /// of units exempt from the zero-charge check and finishes with tong_cuoc_dong.
        /// </summary>
        private void cuoc_chinh_dong(int b_dong)
        {
            string b_tinh = gr_lke.Rows[(int)b_dong].Cells["tinh"].Text;
            string b_ma_kh = gr_lke.Rows[(int)b_dong].Cells["ma_kh"].Text;
            string b_kl = gr_lke.Rows[(int)b_dong].Cells["kluong"].Text.Replace("_", "").Replace(",", "").Trim();

            int _cthl; ;
            // Only the form currency sets the flag here: USD gives 1, anything else 0.
            if (ma_nt.Text == "USD") _cthl = 1; else _cthl = 0;

            string b_loai_bp = gr_lke.Rows[(int)b_dong].Cells["loai_bp"].Text;
            int b_huyen = 0;
            try { b_huyen = chuyen.OBJ_I(gr_lke.Rows[(int)b_dong].Cells["huyen"].Text.Trim()); }
            catch
            {
                MessageBox.Show("Lỗi: huyện không hợp lệ"); return;
            }
            string b_ma_dtac = "";
            if (chk_dtac.Checked)
            {
                try
                {
                    b_ma_dtac = ma_bcuoc.SelectedValue.ToString();
                }
                catch
                { b_ma_dtac = "0"; }
            }
            else
                b_ma_dtac = gr_lke.Rows[(int)b_dong].Cells["bang_cuoc"].Value.ToString();

            try
            {
                // Unlike cuoc_chinh1, a "C" result clears the table code whatever b_so_id_ctu is,
                // and nothing restores it.
                if (lenh.FQL_KTRA("khai_thac") == "C")
                {
                    b_ma_dtac = "";
                }
            }
            catch { }
            gr_lke.Rows[(int)b_dong].Cells["cuoc_chinh"].Value = 0;
            string b_gui_tu = tinh_gui.Text;
            int b_ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
            se.se_nsd ad = se.Fse_KTRA();
            try
            {
                DataTable dt = P_CUOC_CHINH(1, b_ma_kh, b_ma_dtac, b_loai_bp, b_kl, b_tinh, b_huyen, _cthl, b_gui_tu, b_ngay_ht);
                if (ad.ma_dvi == "250" && (b_ma_kh == "TTHY" || b_ma_kh == "TTCM" || b_ma_kh == "TTHCM" || b_ma_kh == "TTBG" || b_ma_kh == "TTBN"))
                { }
                else
                {
                    // These units accept a zero main charge; every other unit gets the error and
                    // returns with cuoc_chinh left at 0.
                    if (ad.ma_dvi == "520" || ad.ma_dvi == "740" || ad.ma_dvi == "741" || ad.ma_dvi == "743" || ad.ma_dvi == "641" || ad.ma_dvi == "320")
                    { }
                    else if (dt.Rows[0][0].ToString() == "0")
                    {

                        MessageBox.Show("Lỗi: chưa khai cước");
                        return;

                    }

                }
                // The same positional mapping as in cuoc_chinh1 is written into row b_dong.
                gr_lke.Rows[(int)b_dong].Cells["cuoc_chinh"].Value = dt.Rows[0][0].ToString();
                gr_lke.Rows[(int)b_dong].Cells["bang_cuoc"].Value = b_ma_dtac;
                gr_lke.Rows[(int)b_dong].Cells["cuoc_phat"].Value = dt.Rows[0][1].ToString();
                gr_lke.Rows[(int)b_dong].Cells["cuoc_hx"].Value = dt.Rows[0][4].ToString();
                b_phu_phi = chuyen.OBJ_N(dt.Rows[0][2].ToString());
            }
            catch (SqlException sq)
            {
                MessageBox.Show("loi: " + sq.Message);
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show("loi: " + ex.Message);
                return;
            }
            tong_cuoc_dong((int)b_dong);
        }

        /// <summary>
        /// Looks up se.b_dt_ma_kh by ten_tat and returns ma. The index from Fi_TIM_ROW is used
        /// directly as the row position.
        /// </summary>
        private string P_HOI_MA_kh(string b_ten_tat) { return se.b_dt_ma_kh.Rows[bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ten_tat", b_ten_tat)]["ma"].ToString(); }
        /// <summary>
        /// Looks up se.b_dt_ma_kh by ma and returns its mabc column.
        /// </summary>
        private string P_HOI_BCUOC(string b_ma_kh) { return se.b_dt_ma_kh.Rows[bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b_ma_kh)]["mabc"].ToString(); }
        /// <summary>
        /// Looks up se.b_dt_ma_kh by ma and returns its ten_tat column.
        /// </summary>
        private string P_HOI_TEN_TAT(string b_ma_kh) { return se.b_dt_ma_kh.Rows[bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b_ma_kh)]["ten_tat"].ToString(); }
        /// <summary>
        /// Sends the ten arguments to CPN_GTRI_CUOC_CHINH_1 through dbsql.Fdt_LKE. On an exception
        /// it shows the message and returns a new table with no columns or rows.
        /// </summary>
        private DataTable P_CUOC_CHINH(int b_kieu, string b_ma_kh, string b_ma_dtac, string b_loai_bp, string b_kl, string b_tinh, int b_huyen, int b_qte, string b_gui_tu, int b_ngay_ht)
        {
            // Values are bound by position, so this order must match what CPN_GTRI_CUOC_CHINH_1
            // expects.
            object[] mang_bien = { b_kieu, b_ma_kh, b_ma_dtac, b_loai_bp, b_kl, b_tinh, b_huyen, b_qte, b_gui_tu, b_ngay_ht };
            DataTable dt = new DataTable();

            try
            {
                dt = dbsql.Fdt_LKE(mang_bien, "CPN_GTRI_CUOC_CHINH_1");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return dt;
        }

        /// <summary>
        /// Prices the listed services through CPN_GTRI_CUOC_DV_1, with 2 as the first value of the
        /// argument array. A blank service list returns an empty table without querying. Callers
        /// detect failure by a result with exactly one column.
        /// </summary>
        private DataTable P_CUOC_DV(int b_kieu, string b_ma_kh, string b_ma_dtac, string b_dv, string b_kl, string b_tinh, int b_huyen, int b_qte, string b_kgia, string b_cchinh, string b_noi_gui, int b_ngay_ht)
        {
            object[] mang_bien = { 2, b_ma_kh, b_ma_dtac, b_dv, b_kl, b_tinh, b_huyen, b_qte, b_kgia, b_cchinh, b_noi_gui };
            DataTable dt = new DataTable();
            var ad = se.Fse_KTRA();
            try
            {
                
                if (b_dv.Trim() != "")
                {
                    dt = dbsql.Fdt_LKE(mang_bien, "CPN_GTRI_CUOC_DV_1");
                }
            }
            catch (Exception ex)
            {
                // dt is still the fresh empty table here, so the added loi column is its only
                // column and row 0 carries the message.
                dt.Columns.Add("loi");
                dt.Rows.Add();
                dt.Rows[0][0] = ex.Message;
            }
            return dt;
        }
        /// <summary>
        /// Computes the extra charge for the active row. Services already priced for this so_hieu
        /// in se.dv_gt are summed and dropped from the list, and the remaining services are priced
        /// through P_CUOC_DV and cached in b_dt_dv_cd. COD amounts are then added, and cuoc_bs and
        /// cuoc_phat_bs are written.
        /// </summary>
        private void cuoc_bs1()
        {
            try
            {
                var ad = se.Fse_KTRA();
                double b_cuoc_dv = 0, b_cuoc_dv_dtac = 0, b_cuoc_cod = 0, b_cuoc_cod_dtac = 0;
                DataTable dt = new DataTable();
                string b_dv = gr_lke.ActiveRow.Cells["vung_sau"].Text;
                string b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                try
                {
                    // Each matching dv_gt row adds its cuoc and cuoc_dtac and deletes its ma from
                    // the list, using ma as a regular-expression pattern. For example, "COD,BP,AR"
                    // minus "BP" gives "COD,,AR", which the next step turns into "COD,AR".
                    if (se.dv_gt.Rows.Count > 0)
                    {
                        for (int b_vt = 0; b_vt < se.dv_gt.Rows.Count; b_vt++)
                        {
                            if (se.dv_gt.Rows[b_vt]["so_hieu"].ToString() == b_so_hieu)
                            {
                                b_cuoc_cod += chuyen.OBJ_N(se.dv_gt.Rows[b_vt]["cuoc"].ToString());
                                b_dv = System.Text.RegularExpressions.Regex.Replace(b_dv, se.dv_gt.Rows[b_vt]["ma"].ToString(), "");
                                b_cuoc_cod_dtac += chuyen.OBJ_N(se.dv_gt.Rows[b_vt]["cuoc_dtac"].ToString());
                            }
                        }
                        b_dv = System.Text.RegularExpressions.Regex.Replace(b_dv, ",,", ",");
                        // A leading comma is dropped, so ",AR" becomes "AR". If every code was
                        // removed, b_dv is empty, Substring throws, and the empty catch keeps the
                        // empty list, so pricing is skipped.
                        if (b_dv.Substring(0, 1) == ",") b_dv = b_dv.Substring(1);
                    }

                }
                catch (Exception)
                {

                }
                if (b_dv.Trim() != "")
                {
                    string b_ma_dtac = "";
                    try
                    {
                        // Only the ma_bcuoc selection is used here; chk_dtac is not consulted.
                        // With no selection the code stays "".
                        b_ma_dtac = ma_bcuoc.SelectedValue.ToString();
                    }
                    catch { }

                    try
                    {
                        // Same khai_thac rule as the main charge, without restoring the row's
                        // bang_cuoc.
                        if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                        {
                            b_ma_dtac = "";
                        }
                    }
                    catch { }

                    // Only commas are removed from the weight here; underscores stay.
                    string b_kl = gr_lke.ActiveRow.Cells["kluong"].Text.Replace(",", ""); ;
                    string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                    if (ad.ma_dvi == "190")
                    {
                        b_ma_kh = P_HOI_MA_kh(b_ma_kh);
                    }
                    string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
                    int b_huyen = 0;
                    // The district flag is 1 only when the cell text is exactly "1", and 0
                    // otherwise.
                    if (gr_lke.ActiveRow.Cells["huyen"].Text == "1") b_huyen = 1;
                    int _cthl = 0;
                    string b_vung_sau = b_dv;
                    if (ma_nt.Text != "VND") _cthl = 1;
                    // b_loi_dv is reset and becomes "loi" only when the pricing call throws.
                    b_loi_dv = "";
                    string b_gui_tu = tinh_gui.Text;
                    int b_ngay_ht = chuyen.CNG_SO(ngay_nh.Text);

                    try
                    {
                        if (b_vung_sau.Trim() != "")
                        {
                            // The current cuoc_chinh cell, without commas, is passed as the main
                            // charge, so the value depends on the main charge having been
                            // computed.
                            string b_cuoc_chinh = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Replace(",", "");

                            dt = P_CUOC_DV(2, b_ma_kh, b_ma_dtac, b_vung_sau, b_kl, b_tinh, b_huyen, _cthl, "0", b_cuoc_chinh, b_gui_tu, b_ngay_ht);
                            // A one-column result is the loi table from P_CUOC_DV. For unit 220 it
                            // is passed over: the service charge stays 0 and processing continues.
                            if (dt.Columns.Count == 1)
                            {
                                if (ad.ma_dvi == "220") { }
                                else
                                {
                                    MessageBox.Show(dt.Rows[0]["loi"].ToString());
                                    return;
                                }
                            }
                            else
                            {
                                b_cuoc_dv = bang.Fn_TIM_TONG(dt, "cuoc");
                                b_cuoc_dv_dtac = bang.Fn_TIM_TONG(dt, "cuoc_dtac");
                                // The sums are also kept in b_tem_cuoc_dv and b_tem_cuoc_dv_dtac
                                // for use elsewhere in the form.
                                b_tem_cuoc_dv = b_cuoc_dv;
                                b_tem_cuoc_dv_dtac = b_cuoc_dv_dtac;
                                // so_hieu and kgia columns are added so the cached rows can be
                                // replaced per bill later.
                                bang.P_THEM_COL(ref dt, "so_hieu", b_so_hieu);
                                bang.P_THEM_COL(ref dt, "kgia", "0");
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
                        // Replaces this bill's rows in b_dt_dv_cd with the new result. If that
                        // throws, the cache becomes a copy of dt.
                        bang.P_BO_HANG(ref b_dt_dv_cd, "so_hieu", b_so_hieu);
                        bang.P_THEM_HANG(ref b_dt_dv_cd, dt);
                    }
                    catch
                    {
                        b_dt_dv_cd = dt.Copy();
                    }
                    
                }
                else b_cuoc_dv = 0;
                // tinh_cuoc_cod_tem runs before b_tem_cuoc_cod is read on the next line.
                tinh_cuoc_cod_tem();
                // Total = priced services + b_tem_cuoc_cod + dv_gt amounts. For example, 15000 +
                // 20000 + 5000 gives 40000. COD amounts are added even when no service was left to
                // price.
                b_cuoc_dv = b_cuoc_dv + b_tem_cuoc_cod + b_cuoc_cod;
                b_cuoc_dv_dtac = b_cuoc_dv_dtac + b_tem_cuoc_cod_dtac + b_cuoc_cod_dtac;
                gr_lke.ActiveRow.Cells["cuoc_bs"].Value = b_cuoc_dv;
                gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = b_cuoc_dv_dtac;
            }
            catch (Exception)
            {
                // Any unhandled error sets cuoc_bs to 0 and leaves cuoc_phat_bs unchanged.
                gr_lke.ActiveRow.Cells["cuoc_bs"].Value = 0;
            }
        }


        /// <summary>
        /// Runs the same service pricing as cuoc_bs1 for the active row, but only stores the sums
        /// in b_tem_cuoc_dv and b_tem_cuoc_dv_dtac. It writes no grid cells and does not touch
        /// b_dt_dv_cd.
        /// </summary>
        private void cuoc_bs_temp()
        {
            var ad = se.Fse_KTRA();
            // Both fields start at 0, so an empty list or any early return leaves 0.
            b_tem_cuoc_dv = 0;
            b_tem_cuoc_dv_dtac = 0;
            try
            {

                double b_cuoc_dv = 0, b_cuoc_dv_dtac = 0, b_cuoc_cod = 0, b_cuoc_cod_dtac = 0;
                DataTable dt = new DataTable();
                string b_dv = gr_lke.ActiveRow.Cells["vung_sau"].Text;
                string b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                try
                {
                    if (se.dv_gt.Rows.Count > 0)
                    {
                        for (int b_vt = 0; b_vt < se.dv_gt.Rows.Count; b_vt++)
                        {
                            if (se.dv_gt.Rows[b_vt]["so_hieu"].ToString() == b_so_hieu)
                            {
                                b_cuoc_cod += chuyen.OBJ_N(se.dv_gt.Rows[b_vt]["cuoc"].ToString());
                                b_dv = System.Text.RegularExpressions.Regex.Replace(b_dv, se.dv_gt.Rows[b_vt]["ma"].ToString(), "");
                                b_cuoc_cod_dtac += chuyen.OBJ_N(se.dv_gt.Rows[b_vt]["cuoc_dtac"].ToString());
                            }
                        }
                        // Same list cleanup as in cuoc_bs1: doubled commas are collapsed, and an
                        // empty list ends in the empty catch.
                        b_dv = System.Text.RegularExpressions.Regex.Replace(b_dv, ",,", ",");
                        if (b_dv.Substring(0, 1) == ",") b_dv = b_dv.Substring(1);
                    }

                }
                catch (Exception)
                {

                }
                if (b_dv.Trim() != "")
                {
                    string b_ma_dtac = "";
                    try
                    {
                        b_ma_dtac = ma_bcuoc.SelectedValue.ToString();

                    }
                    catch { }
                    try
                    {
                        if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                        {
                            b_ma_dtac = "";
                        }
                    }
                    catch { }
                    string b_kl = gr_lke.ActiveRow.Cells["kluong"].Text.Replace(",", "");
                    string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                    if (ad.ma_dvi == "190")
                    {
                        b_ma_kh = P_HOI_MA_kh(b_ma_kh);
                    }
                    string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
                    // The main charge is read from the grid before pricing, as in cuoc_bs1.
                    string b_cuoc_chinh = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Replace(",", "");
                    int b_huyen = 0;
                    if (gr_lke.ActiveRow.Cells["huyen"].Text == "1") b_huyen = 1;
                    int _cthl = 0;

                    string b_vung_sau = b_dv;
                    if (ma_nt.Text != "VND") _cthl = 1;
                    b_loi_dv = "";
                    string b_gui_tu = tinh_gui.Text;
                    int b_ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
                    try
                    {

                        if (b_vung_sau.Trim() != "")
                        {

                            dt = P_CUOC_DV(2, b_ma_kh, b_ma_dtac, b_vung_sau, b_kl, b_tinh, b_huyen, _cthl, "0", b_cuoc_chinh, b_gui_tu, b_ngay_ht);
                            // No unit is exempt here: any error result shows its message and
                            // returns, leaving the fields at 0.
                            if (dt.Columns.Count == 1)
                            {
                                MessageBox.Show(dt.Rows[0]["loi"].ToString());
                                return;
                            }
                            b_cuoc_dv = bang.Fn_TIM_TONG(dt, "cuoc");
                            b_cuoc_dv_dtac = bang.Fn_TIM_TONG(dt, "cuoc_dtac");

                            b_tem_cuoc_dv = b_cuoc_dv;
                            b_tem_cuoc_dv_dtac = b_cuoc_dv_dtac;

                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                        b_loi_dv = "loi";
                        return;
                    }


                }
                else b_cuoc_dv = 0;


            }
            catch (Exception)
            {
                // An unexpected error resets both fields to 0.
                b_tem_cuoc_dv = 0;
                b_tem_cuoc_dv_dtac = 0;
            }
        }

        /// <summary>
        /// Computes the extra charge for row b_dong. COD amounts come from the se.ket_qua row with
        /// this so_hieu, and dv_gt amounts are summed into b_use. The rest is priced with a main
        /// charge of "0". The method writes cuoc_bs and cuoc_phat_bs but does not call any totals
        /// routine.
        /// </summary>
        private void cuoc_bs_dong(int b_dong)
        {
            try
            {
                double b_cuoc_dv = 0, b_cuoc_dv_dtac = 0, b_cuoc_cod = 0, b_cuoc_cod_dtac = 0, b_use = 0, b_use_dtac = 0;
                DataTable dt = new DataTable();
                string b_dv = gr_lke.Rows[(int)b_dong].Cells["vung_sau"].Text;
                string b_so_hieu = gr_lke.Rows[(int)b_dong].Cells["so_hieu"].Text;
                // The check is case-sensitive and matches COD anywhere in the list.
                if (b_dv.Contains("COD"))
                {
                    int i = bang.Fi_TIM_ROW(se.ket_qua, "so_hieu", b_so_hieu);
                    // COD charge = cuoc_cod + cuoc_ct from ket_qua; the partner side uses the two
                    // _dtac columns.
                    b_cuoc_cod = chuyen.OBJ_N(se.ket_qua.Rows[i]["cuoc_cod"]) + chuyen.OBJ_N(se.ket_qua.Rows[i]["cuoc_ct"]);
                    b_cuoc_cod_dtac = chuyen.OBJ_N(se.ket_qua.Rows[i]["cuoc_cod_dtac"]) + chuyen.OBJ_N(se.ket_qua.Rows[i]["cuoc_ct_dtac"]);
                    // Every "COD" is removed and doubled commas are collapsed. A leading comma, as
                    // in "COD,BP" becoming ",BP", is stripped only by the dv_gt block below, which
                    // runs only when se.dv_gt has rows.
                    b_dv = b_dv.Replace("COD", "");
                    b_dv = b_dv.Replace(",,", ",");
                }
                try
                {
                    if (se.dv_gt.Rows.Count > 0)
                    {
                        for (int b_vt = 0; b_vt < se.dv_gt.Rows.Count; b_vt++)
                        {
                            if (se.dv_gt.Rows[b_vt]["so_hieu"].ToString() == b_so_hieu)
                            {
                                b_use += chuyen.OBJ_N(se.dv_gt.Rows[b_vt]["cuoc"].ToString());
                                b_dv = System.Text.RegularExpressions.Regex.Replace(b_dv, se.dv_gt.Rows[b_vt]["ma"].ToString(), "");
                                b_use_dtac += chuyen.OBJ_N(se.dv_gt.Rows[b_vt]["cuoc_dtac"].ToString());
                            }
                        }
                        b_dv = System.Text.RegularExpressions.Regex.Replace(b_dv, ",,", ",");
                        if (b_dv.Substring(0, 1) == ",") b_dv = b_dv.Substring(1);
                    }

                }
                catch (Exception)
                {

                }
                if (b_dv.Trim() != "")
                {
                    string b_ma_dtac = "";
                    try
                    {
                        // Unlike the active-row methods, no khai_thac rule clears the table code
                        // here.
                        b_ma_dtac = ma_bcuoc.SelectedValue.ToString();
                    }
                    catch { }
                    string b_kl = gr_lke.Rows[(int)b_dong].Cells["kluong"].Text.Replace(",", "");
                    string b_ma_kh = gr_lke.Rows[(int)b_dong].Cells["ma_kh"].Text;
                    string b_tinh = gr_lke.Rows[(int)b_dong].Cells["tinh"].Text;
                    int b_huyen = 0;
                    if (gr_lke.Rows[(int)b_dong].Cells["huyen"].Text == "1") b_huyen = 1;
                    int _cthl = 0;
                    string b_vung_sau = b_dv;
                    if (ma_nt.Text != "VND") _cthl = 1;
                    b_loi_dv = "";
                    string b_gui_tu = tinh_gui.Text;
                    int b_ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
                    try
                    {
                        if (b_vung_sau.Trim() != "")
                        {
                            // "0" is sent as the main charge instead of the row's cuoc_chinh.
                            dt = P_CUOC_DV(2, b_ma_kh, b_ma_dtac, b_vung_sau, b_kl, b_tinh, b_huyen, _cthl, "0", "0", b_gui_tu, b_ngay_ht);
                            if (dt.Columns.Count == 1)
                            {
                                MessageBox.Show(dt.Rows[0]["loi"].ToString());
                                return;
                            }
                            b_cuoc_dv = bang.Fn_TIM_TONG(dt, "cuoc");
                            b_cuoc_dv_dtac = bang.Fn_TIM_TONG(dt, "cuoc_dtac");
                            bang.P_THEM_COL(ref dt, "so_hieu", b_so_hieu);
                            bang.P_THEM_COL(ref dt, "kgia", "0");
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
                        // Caches the priced rows per so_hieu as in cuoc_bs1.
                        bang.P_BO_HANG(ref b_dt_dv_cd, "so_hieu", b_so_hieu);
                        bang.P_THEM_HANG(ref b_dt_dv_cd, dt);
                    }
                    catch
                    {
                        b_dt_dv_cd = dt.Copy();
                    }
                }
                else b_cuoc_dv = 0;
                // Total = priced services + ket_qua COD + dv_gt amounts. For example, 10000 +
                // 30000 + 5000 gives 45000.
                b_cuoc_dv = b_cuoc_dv + b_cuoc_cod + b_use;
                b_cuoc_dv_dtac = b_cuoc_dv_dtac + b_cuoc_cod_dtac + b_use_dtac;
                gr_lke.Rows[(int)b_dong].Cells["cuoc_bs"].Value = b_cuoc_dv;
                gr_lke.Rows[(int)b_dong].Cells["cuoc_phat_bs"].Value = b_cuoc_dv_dtac;
            }
            catch (Exception)
            {
                // Any unhandled error sets cuoc_bs of this row to 0.
                gr_lke.Rows[(int)b_dong].Cells["cuoc_bs"].Value = 0;
            }
        }
    }
}
