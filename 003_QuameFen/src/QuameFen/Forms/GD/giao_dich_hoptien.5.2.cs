/*
 * Computes the freight charges for rows of the gr_lke grid: a main charge and a supplementary
 * service charge, each either for the active row or for a row picked by index. Each method reads
 * the row's province, district, customer, weight and service cells, plus form-wide inputs such as
 * currency, sender province, date and tariff choice. It sends these to stored procedures through
 * Cthuvien.dbsql.Fdt_LKE and writes the returned amounts back into the row's cells. The
 * main-charge methods finish by calling tong_cuoc1 or tong_cuoc_dong. The service-charge methods
 * share form fields (b_dt_dv_cd, b_tem_cuoc_dv, b_tem_cuoc_dv_dtac, b_loi_dv) and session tables
 * (dv_gt, ket_qua, b_dt_sk).
 */
using System;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_hoptien : Cthuvien.fnhap
    {
        #region cuoc_chinh
        /// <summary>
        /// Prices the active row's main charge and fills cuoc_chinh, bang_cuoc and cuoc_hx, and
        /// sets b_phu_phi. Any failure shows a message and returns before tong_cuoc1, so cuoc_chinh
        /// stays at the 0 written before the query.
        /// </summary>
        void cuoc_chinh1()
        {
            string b_tinh, b_ma_kh, b_kl, b_loai_bp, b_bang_cuoc;
            b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
            b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
            // Underscores and thousands separators are removed so the weight text can be parsed as
            // a plain integer further down.
            b_kl = gr_lke.ActiveRow.Cells["kluong"].Text.Replace("_", "").Replace(",", "").Trim();

            Cthuvien.se.se_nsd kh = Cthuvien.se.Fse_KTRA();
            // For unit 210 the weight is raised to the sum held in the session table b_dt_sk for
            // this so_id.
            if (kh.ma_dvi == "210")
            {
                string so_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                int kl_t = 0;
                DataTable dt_bk = null;
                int vt1 = -1;
                // A negative index means no row for this so_id is in b_dt_sk. A lookup failure is
                // swallowed and also counts as not found.
                try { vt1 = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_sk, "so_id", so_id); } catch { }
                if (vt1 < 0)
                {
                    // Rows are fetched from CPN_SK_XEM only for ids above 100000. Otherwise dt_bk
                    // stays null.
                    if (Double.Parse(so_id) > 100000)
                        try
                        {
                            object[] mangdl = { so_id };
                            dt_bk = Cthuvien.dbsql.Fdt_LKE(mangdl, "CPN_SK_XEM");
                        }
                        catch { }
                }
                else
                {
                    dt_bk = Cthuvien.bang.Fdt_LOC(Cthuvien.se.b_dt_sk, "so_id", so_id);

                }
                try
                {
                    // Rows for this so_id are replaced by dt_bk. When found locally, dt_bk is a
                    // filtered copy of those same rows, so the set is rebuilt unchanged.
                    Cthuvien.bang.P_BO_HANG(ref Cthuvien.se.b_dt_sk, "so_id", so_id);
                    Cthuvien.bang.P_THEM_HANG(ref Cthuvien.se.b_dt_sk, dt_bk);
                }
                catch
                {
                    // If the replace fails, for example because b_dt_sk is null, the whole session
                    // table becomes a copy of dt_bk.
                    if (dt_bk != null)
                        Cthuvien.se.b_dt_sk = dt_bk.Copy();
                }

                try
                {
                    for (int i = 0; i < Cthuvien.se.b_dt_sk.Rows.Count; i++)
                    {
                        if (Cthuvien.se.b_dt_sk.Rows[i]["so_id"].ToString() == so_id)
                        {
                            // Each matching row contributes kluong × so_luong. For example, rows
                            // 500×2 and 300×1 give kl_t = 1300. A non-integer value ends the loop
                            // and keeps the partial sum.
                            kl_t += int.Parse(Cthuvien.se.b_dt_sk.Rows[i]["kluong"].ToString()) * int.Parse(Cthuvien.se.b_dt_sk.Rows[i]["so_luong"].ToString());
                        }
                    }
                }
                catch { }
                // The row weight is only ever raised. With kl_t 1300 and b_kl "1000", b_kl becomes
                // "1300". This parse is outside any try, so b_kl must be integer text here.
                if (kl_t > int.Parse(b_kl))
                    b_kl = kl_t.ToString();
            }
            int b_qte;
            if (ma_nt.Text == "USD")
                b_qte = 1;
            else
                b_qte = 0;
            // The flag is 1 for USD, or when tn_qt is visible and reads "QT". The single &
            // evaluates both operands.
            if (tn_qt.Text == "QT" & tn_qt.Visible) b_qte = 1;
            b_loai_bp = gr_lke.ActiveRow.Cells["loai_bp"].Text;
            int b_huyen = 0;
            try
            {
                // A district that cannot be converted stops the pricing before any cell is
                // changed.
                b_huyen = Cthuvien.chuyen.OBJ_I(gr_lke.ActiveRow.Cells["huyen"].Text.Trim());
            }
            catch
            {
                MessageBox.Show("Lỗi: huyện không hợp lệ");
                return;
            }


            b_bang_cuoc = "";
            // With chk_dtac checked, the tariff comes from the ma_bcuoc combo, and "0" is used
            // when nothing is selected. Otherwise the row's own bang_cuoc value is used.
            if (chk_dtac.Checked)
            {
                try
                {
                    b_bang_cuoc = ma_bcuoc.SelectedValue.ToString();
                }
                catch
                {
                    b_bang_cuoc = "0";
                }
            }
            else
                b_bang_cuoc = gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString();
            try
            {
                // When the khai_thac permission returns "C" and b_so_id_ctu is "0", the tariff is
                // cleared. The next statement puts the row's own non-empty, non-"0" tariff back
                // under the same condition.
                if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                {
                    b_bang_cuoc = "";
                }
            }
            catch { }
            if (gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString() != "0" & gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString() != "")
                if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                    b_bang_cuoc = gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString();
            // The cell is zeroed first so that every early return leaves 0 rather than a stale
            // charge.
            gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = 0;
            string b_gui_tu = tinh_gui.Text;
            int b_ngay_ht = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);
            try
            {
                // If the procedure fails, P_CUOC_CHINH returns an empty table. The dt.Rows[0]
                // access then throws and the generic catch below shows it.
                DataTable dt = P_CUOC_CHINH(1, b_ma_kh, b_bang_cuoc, b_loai_bp, b_kl, b_tinh, b_huyen, b_qte, b_gui_tu, b_ngay_ht);

                // The first grid row sets the form currency from the result, defaulting to VND
                // when none is returned.
                if (gr_lke.ActiveRow.Index == 0)
                {
                    ma_nt.Text = dt.Rows[0]["ma_nt"].ToString();
                    if (ma_nt.Text == "") ma_nt.Text = "VND";
                }
                int b_dong_gd = 0;
                try
                {
                    // The row index of the active cell is used. If there is no active cell, 0 is
                    // kept, which the next block treats as the first row.
                    b_dong_gd = gr_lke.ActiveCell.Row.Index;
                }
                catch { }

                // For these units, the first row sets the currency and later rows must return the
                // same one. A mismatch shows a message and leaves cuoc_chinh at 0.
                if (kh.ma_dvi == "270" || kh.ma_dvi == "490" || kh.ma_dvi == "320" || kh.ma_dvi == "680" || kh.ma_dvi == "681" || kh.ma_dvi == "682" || kh.ma_dvi == "683" || kh.ma_dvi == "684" || kh.ma_dvi == "685" || kh.ma_dvi == "686" || kh.ma_dvi == "687" || kh.ma_dvi == "688")
                {
                    if (b_dong_gd == 0)
                    {
                        ma_nt.Text = dt.Rows[0]["ma_nt"].ToString();
                    }
                    if (b_dong_gd > 0)
                    {
                        if (ma_nt.Text != dt.Rows[0]["ma_nt"].ToString())
                        {
                            MessageBox.Show("loi: Bill khác loại tiền với bill đã nhập trong chứng từ :loi");
                            return;
                        }
                    }
                    if (dt.Rows[0]["ma_nt"].ToString() == "USD")
                    {
                        // USD amounts get a fractional display format on the six money columns:
                        // two decimals for unit 231, four otherwise.
                        string fm = "###.###.###";
                        if (kh.ma_dvi == "231") fm += ".##";
                        else fm += ".####";
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = fm;
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = fm;
                        gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = fm;
                        gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = fm;
                        gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = fm;
                        gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = fm;
                    }
                }
                // A zero main charge is accepted for unit 250 with these customer codes and for
                // the listed units. Any other unit gets the message and returns.
                if (kh.ma_dvi == "250" && (b_ma_kh == "TTHY" || b_ma_kh == "TTCM" || b_ma_kh == "TTHCM" || b_ma_kh == "TTBG" || b_ma_kh == "TTBN"))
                {

                }
                else if (kh.ma_dvi == "520" || kh.ma_dvi == "720" || kh.ma_dvi == "740" || kh.ma_dvi == "741" ||
                    kh.ma_dvi == "150" || kh.ma_dvi == "641" || kh.ma_dvi == "320"
                   || kh.ma_dvi == "540" || kh.ma_dvi == "330" || kh.ma_dvi == "310"
                    || kh.ma_dvi == "631" || kh.ma_dvi == "620"
                    || kh.ma_dvi == "470" || kh.ma_dvi == "850")
                {

                }
                else if (dt.Rows[0][0].ToString() == "0")
                {
                    MessageBox.Show("Lỗi: chưa khai cước");
                    return;
                }
                // Result columns by position: 0 is the main charge, 2 is read into b_phu_phi and 4
                // goes to cuoc_hx.
                gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = dt.Rows[0][0].ToString();

                gr_lke.ActiveRow.Cells["bang_cuoc"].Value = b_bang_cuoc;
                gr_lke.ActiveRow.Cells["cuoc_hx"].Value = dt.Rows[0][4].ToString();
                b_phu_phi = Cthuvien.chuyen.OBJ_N(dt.Rows[0][2].ToString());


            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                MessageBox.Show("loi: " + ex.Message);
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show("loi: " + ex.Message);
                return;
            }
            // Totals are recomputed only after a successful price.
            tong_cuoc1();
        }

        /// <summary>
        /// Row-index form of cuoc_chinh1 for row b_dong. It adds no weight adjustment from b_dt_sk,
        /// no tn_qt check and no currency consistency check. It also copies result column 1 into
        /// cuoc_phat, then calls tong_cuoc_dong.
        /// </summary>
        void cuoc_chinh_dong(int b_dong)
        {
            string b_tinh, b_ma_kh, b_kl, b_loai_bp, b_bang_cuoc;
            b_tinh = gr_lke.Rows[b_dong].Cells["tinh"].Text;
            b_ma_kh = gr_lke.Rows[b_dong].Cells["ma_kh"].Text;
            b_kl = gr_lke.Rows[b_dong].Cells["kluong"].Text.Replace("_", "").Replace(",", "").Trim();
            int b_qte;
            if (ma_nt.Text == "USD")
                b_qte = 1;
            else
                b_qte = 0;
            b_loai_bp = gr_lke.Rows[b_dong].Cells["loai_bp"].Text;
            int b_huyen = 0;
            try
            {
                b_huyen = Cthuvien.chuyen.OBJ_I(gr_lke.Rows[b_dong].Cells["huyen"].Text.Trim());
            }
            catch
            {
                MessageBox.Show("Lỗi: huyện không hợp lệ");
                return;
            }
            b_bang_cuoc = "";
            if (chk_dtac.Checked)
            {
                try
                {
                    b_bang_cuoc = ma_bcuoc.SelectedValue.ToString();
                }
                catch
                {
                    b_bang_cuoc = "0";
                }
            }
            else
                b_bang_cuoc = gr_lke.Rows[b_dong].Cells["bang_cuoc"].Value.ToString();
            try
            {
                // Here a "C" permission alone clears the tariff, whatever b_so_id_ctu holds, and
                // nothing restores the row's own tariff.
                if (lenh.FQL_KTRA("khai_thac") == "C")
                {
                    b_bang_cuoc = "";
                }
            }
            catch { }
            // Zeroed first so any early return leaves 0 in this row.
            gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Value = 0;
            string b_gui_tu = tinh_gui.Text;
            int b_ngay_ht = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);
            Cthuvien.se.se_nsd kh = Cthuvien.se.Fse_KTRA();

            try
            {
                DataTable dt = P_CUOC_CHINH(1, b_ma_kh, b_bang_cuoc, b_loai_bp, b_kl, b_tinh, b_huyen, b_qte, b_gui_tu, b_ngay_ht);

                // The set of units exempt from the zero-charge check is shorter here than in
                // cuoc_chinh1.
                if (kh.ma_dvi == "250" && (b_ma_kh == "TTHY" || b_ma_kh == "TTCM" || b_ma_kh == "TTHCM" || b_ma_kh == "TTBG" || b_ma_kh == "TTBN"))
                {

                }
                else if (kh.ma_dvi == "520" || kh.ma_dvi == "740" || kh.ma_dvi == "741" || kh.ma_dvi == "641" || kh.ma_dvi == "320")
                {

                }
                else if (dt.Rows[0][0].ToString() == "0")
                {
                    MessageBox.Show("Lỗi: chưa khai cước");
                    return;
                }

                gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Value = dt.Rows[0][0].ToString();

                gr_lke.Rows[b_dong].Cells["bang_cuoc"].Value = b_bang_cuoc;
                gr_lke.Rows[b_dong].Cells["cuoc_phat"].Value = dt.Rows[0][1].ToString();
                gr_lke.Rows[b_dong].Cells["cuoc_hx"].Value = dt.Rows[0][4].ToString();

                b_phu_phi = Cthuvien.chuyen.OBJ_N(dt.Rows[0][2].ToString());


            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                MessageBox.Show("loi: " + ex.Message);
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show("loi: " + ex.Message);
                return;
            }
            tong_cuoc_dong(b_dong);
        }
        /// <summary>
        /// Sends the ten arguments, in this order, to CPN_GTRI_CUOC_CHINH_1. On an exception it
        /// shows the message and returns an empty table, so callers must expect zero rows.
        /// </summary>
        DataTable P_CUOC_CHINH(int b_kieu, string b_ma_kh, string b_ma_dtac, string b_loai_bp, string b_kl, string b_tinh, int b_huyen, int b_qte, string b_gui_tu, int b_ngay_ht)
        {
            object[] mangdl1 = { b_kieu, b_ma_kh, b_ma_dtac, b_loai_bp, b_kl, b_tinh, b_huyen, b_qte, b_gui_tu, b_ngay_ht };
            DataTable dt1 = new DataTable();
            try
            {
                dt1 = Cthuvien.dbsql.Fdt_LKE(mangdl1, "CPN_GTRI_CUOC_CHINH_1");
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);

            }
            return dt1;
        }
        /// <summary>
        /// Prices the comma-separated service codes in b_dv. The procedure's first argument is
        /// always 2, whatever b_kieu is.
        /// </summary>
        DataTable P_CUOC_DV(int b_kieu, string b_ma_kh, string b_ma_dtac, string b_dv, string b_kl, string b_tinh, int b_huyen, int b_qte, string b_kgia, string b_cchinh, string b_noi_gui, int b_ngay_ht)
        {
            object[] mangdl = { 2, b_ma_kh, b_ma_dtac, b_dv, b_kl, b_tinh, b_huyen, b_qte, b_kgia, b_cchinh, b_noi_gui };
            DataTable dt = new DataTable();
            Cthuvien.se.se_nsd kh = Cthuvien.se.Fse_KTRA();
            try
            {
                // A blank service list skips the query and returns a table with no columns.
                if (b_dv.Trim() != "")
                {
                    object[] mangdl2 = { 2, b_ma_kh, b_ma_dtac, b_dv, b_kl, b_tinh, b_huyen, b_qte, b_kgia, b_cchinh, b_noi_gui, b_ngay_ht };
                    // Unit 520 calls CPN_GTRI_CUOC_DV_LS with the date as a twelfth value. Other
                    // units call CPN_GTRI_CUOC_DV_1 with the eleven values in mangdl.
                    if (kh.ma_dvi == "520")
                    {
                        dt = Cthuvien.dbsql.Fdt_LKE(mangdl2, "CPN_GTRI_CUOC_DV_LS");
                    }
                    else
                        dt = Cthuvien.dbsql.Fdt_LKE(mangdl, "CPN_GTRI_CUOC_DV_1");
                }
            }
            catch (System.Exception ex)
            {
                // On failure the table gets a single loi column holding the message. Callers treat
                // any one-column result as this error.
                dt.Columns.Add("loi");
                dt.Rows.Add();
                dt.Rows[0][0] = ex.Message;
            }
            return dt;
        }
        #endregion
        #region cuoc_bs
        /// <summary>
        /// Sets cuoc_bs and cuoc_phat_bs on the active row. The result adds three parts: services
        /// priced by P_CUOC_DV, services already priced in dv_gt for the same so_hieu, and the COD
        /// amounts left by tinh_cuoc_cod_tem. For example, 20000 + 5000 + 15000 gives cuoc_bs
        /// 40000.
        /// </summary>
        void cuoc_bs1()
        {
            try
            {
                Cthuvien.se.se_nsd kh = Cthuvien.se.Fse_KTRA();

                double b_cuoc_bs = 0, b_cuoc_phat = 0, b_cuoc_vaode = 0, b_cuoc_vaode_dtac = 0;
                DataTable dt = new DataTable();
                String vung_sau2 = gr_lke.ActiveRow.Cells["vung_sau"].Text;
                string b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                //lay cuoc va o tiep vao se tu trong dan
                try
                {
                    // Services already listed in dv_gt for this waybill add their stored cuoc and
                    // cuoc_dtac directly and are removed from the list sent for pricing.
                    if (Cthuvien.se.dv_gt.Rows.Count > 0)
                    {

                        for (int i = 0; i < Cthuvien.se.dv_gt.Rows.Count; i++)
                        {
                            if (Cthuvien.se.dv_gt.Rows[i]["so_hieu"].ToString() == b_so_hieu)
                            {
                                b_cuoc_vaode += Cthuvien.chuyen.OBJ_N(Cthuvien.se.dv_gt.Rows[i]["cuoc"].ToString());
                                // The dv_gt code is used as a regular expression pattern. Removing
                                // B from "A,B,C" leaves "A,,C".
                                vung_sau2 = System.Text.RegularExpressions.Regex.Replace(vung_sau2, Cthuvien.se.dv_gt.Rows[i]["ma"].ToString(), "");
                                b_cuoc_vaode_dtac += Cthuvien.chuyen.OBJ_N(Cthuvien.se.dv_gt.Rows[i]["cuoc_dtac"].ToString());
                            }
                        }
                        // Doubled commas collapse, so "A,,C" becomes "A,C", and a leading comma is
                        // then dropped. An empty list makes Substring throw. The empty catch
                        // swallows it and the list stays empty.
                        vung_sau2 = System.Text.RegularExpressions.Regex.Replace(vung_sau2, ",,", ",");
                        if (vung_sau2.Substring(0, 1) == ",")
                            vung_sau2 = vung_sau2.Substring(1);
                    }
                } catch (System.Exception ex) { 
                    
                
                }
                // With nothing left to price, rows for this so_hieu in b_dt_dv_cd are left as they
                // are.
                if (vung_sau2.Trim() != "")
                {
                    string b_ma_dtac = "";
                    try
                    {
                        b_ma_dtac = ma_bcuoc.SelectedValue.ToString();
                    }
                    catch
                    {
                    }
                    try
                    {
                        // Same rule as for the main charge: a "C" permission with b_so_id_ctu "0"
                        // prices the services without a tariff code.
                        if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                        {
                            b_ma_dtac = "";
                        }
                    }
                    catch { }
                    string b_kl = gr_lke.ActiveRow.Cells["kluong"].Text.Replace(",", "");
                    string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                    string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
                    int b_huyen = 0;
                    // The district flag is 1 only when the cell text is exactly "1".
                    if (gr_lke.ActiveRow.Cells["huyen"].Text == "1")
                        b_huyen = 1;
                    int b_qte = 0;
                    string vung_sau = vung_sau2;
                    // Any currency other than VND, including empty text, counts as foreign here,
                    // unlike the main-charge methods, which test for USD.
                    if (ma_nt.Text != "VND")
                        b_qte = 1;
                    b_loi_dv = "";
                    string b_gui_tu = tinh_gui.Text;
                    int b_ngay_ht = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);
                    try
                    {
                        if (vung_sau.Trim() != "")
                        {
                            string b_cchinh = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Replace(",", "");
                            // The row's current main charge is passed with the services, so
                            // cuoc_chinh should be priced before this runs.
                            dt = P_CUOC_DV(2, b_ma_kh, b_ma_dtac, vung_sau, b_kl, b_tinh, b_huyen, b_qte, "0", b_cchinh, b_gui_tu, b_ngay_ht);

                            if (dt.Columns.Count == 1)
                            {
                                // For unit 220 the error is not shown and the service part stays
                                // 0.
                                if (kh.ma_dvi == "220")
                                {

                                }
                                else
                                {
                                    MessageBox.Show(dt.Rows[0]["loi"].ToString());
                                    return;
                                }
                            }
                            else
                            {
                                // The cuoc and cuoc_dtac columns are summed over all returned rows
                                // and also kept in the b_tem fields.
                                b_cuoc_bs = Cthuvien.bang.Fn_TIM_TONG(dt, "cuoc");
                                b_cuoc_phat = Cthuvien.bang.Fn_TIM_TONG(dt, "cuoc_dtac");
                                b_tem_cuoc_dv = b_cuoc_bs;
                                b_tem_cuoc_dv_dtac = b_cuoc_phat;
                                // Tagging the rows with so_hieu lets b_dt_dv_cd hold the services
                                // of several waybills and lets them be replaced per waybill.
                                Cthuvien.bang.P_THEM_COL(ref dt, "so_hieu", b_so_hieu);
                                Cthuvien.bang.P_THEM_COL(ref dt, "kgia", "0");
                            }
                        }
                    }
                    catch (System.Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                        b_loi_dv = "loi";
                        return;
                    }
                    try
                    {
                        Cthuvien.bang.P_BO_HANG(ref b_dt_dv_cd, "so_hieu", b_so_hieu);
                        Cthuvien.bang.P_THEM_HANG(ref b_dt_dv_cd, dt);
                    }
                    catch
                    {
                        // If the replace fails, for example because b_dt_dv_cd is null, the table
                        // is reset to this waybill's rows only.
                        b_dt_dv_cd = dt.Copy();
                    }


                }
                else
                    b_cuoc_bs = 0;
                // The COD amounts are read from b_tem_cuoc_cod and b_tem_cuoc_cod_dtac right after
                // this call.
                tinh_cuoc_cod_tem();
                

                b_cuoc_bs += b_tem_cuoc_cod + b_cuoc_vaode;
                b_cuoc_phat += b_tem_cuoc_cod_dtac + b_cuoc_vaode_dtac;
                gr_lke.ActiveRow.Cells["cuoc_bs"].Value = b_cuoc_bs;
                gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = b_cuoc_phat;

            }
            catch (Exception ex)
            {
                // Any unexpected failure zeroes cuoc_bs but leaves cuoc_phat_bs unchanged.
                gr_lke.ActiveRow.Cells["cuoc_bs"].Value = 0;

            }

        }

        /// <summary>
        /// Computes the service-charge sums for the active row into b_tem_cuoc_dv and
        /// b_tem_cuoc_dv_dtac only. It writes no grid cell, does not touch b_dt_dv_cd and adds no
        /// COD amount.
        /// </summary>
        void cuoc_bs_temp()
        {
            // Both fields are reset first, so an early return or an empty list leaves 0 in them.
            b_tem_cuoc_dv = 0;
            b_tem_cuoc_dv_dtac = 0;
            try
            {
                double b_cuoc_bs = 0, b_cuoc_vaode_dtac = 0, b_cuoc_vaode = 0, b_cuoc_vaode_dtac1 = 0;
                DataTable dt = new DataTable();
                String vung_sau2 = gr_lke.ActiveRow.Cells["vung_sau"].Text;
                string b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                try
                {
                    if (Cthuvien.se.dv_gt.Rows.Count > 0)
                    {

                        for (int i = 0; i < Cthuvien.se.dv_gt.Rows.Count; i++)
                        {
                            if (Cthuvien.se.dv_gt.Rows[i]["so_hieu"].ToString() == b_so_hieu)
                            {
                                b_cuoc_vaode += Cthuvien.chuyen.OBJ_N(Cthuvien.se.dv_gt.Rows[i]["cuoc"].ToString());
                                vung_sau2 = System.Text.RegularExpressions.Regex.Replace(vung_sau2, Cthuvien.se.dv_gt.Rows[i]["ma"].ToString(), "");
                                b_cuoc_vaode_dtac += Cthuvien.chuyen.OBJ_N(Cthuvien.se.dv_gt.Rows[i]["cuoc_dtac"].ToString());
                            }
                        }
                        vung_sau2 = System.Text.RegularExpressions.Regex.Replace(vung_sau2, ",,", ",");
                        if (vung_sau2.Substring(0, 1) == ",")
                            vung_sau2 = vung_sau2.Substring(1);
                    }
                } catch (System.Exception ex) { 
                    
                
                }
                if (vung_sau2.Trim() != "")
                {
                    string b_ma_dtac = "";
                    try
                    {
                        b_ma_dtac = ma_bcuoc.SelectedValue.ToString();
                    }
                    catch
                    {
                    }
                    try
                    {
                        if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                        {
                            b_ma_dtac = "";
                        }
                    }
                    catch
                    {
                    }

                    string b_kl = gr_lke.ActiveRow.Cells["kluong"].Text.Replace(",", "");
                    string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                    string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
                    int b_huyen = 0;
                    if (gr_lke.ActiveRow.Cells["huyen"].Text == "1")
                        b_huyen = 1;
                    string b_cchinh = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Replace(",", "");
                    int b_qte = 0;
                    string vung_sau = vung_sau2;
                    if (ma_nt.Text != "VND")
                        b_qte = 1;
                    b_loi_dv = "";
                    string b_gui_tu = tinh_gui.Text;
                    int b_ngay_ht = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);
                    try
                    {
                        if (vung_sau.Trim() != "")
                        {
                            // Uses the same dv_gt filtering and argument rules as cuoc_bs1.
                            dt = P_CUOC_DV(2, b_ma_kh, b_ma_dtac, vung_sau, b_kl, b_tinh, b_huyen, b_qte, "0", b_cchinh, b_gui_tu, b_ngay_ht);

                            // An error table is always reported here, with no exception for any
                            // unit.
                            if (dt.Columns.Count == 1)
                            {
                                MessageBox.Show(dt.Rows[0]["loi"].ToString());
                                return;
                            }
                            b_cuoc_bs = Cthuvien.bang.Fn_TIM_TONG(dt, "cuoc");
                            b_cuoc_vaode_dtac1 = Cthuvien.bang.Fn_TIM_TONG(dt, "cuoc_dtac");
                            b_tem_cuoc_dv = b_cuoc_bs;
                            b_tem_cuoc_dv_dtac = b_cuoc_vaode_dtac1;
                        }
                    }
                    catch (System.Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                        b_loi_dv = "loi";
                        return;
                    }


                }
                else
                    b_cuoc_bs = 0;

            }
            catch (Exception ex)
            {
                // Any unexpected failure leaves both fields at 0.
                b_tem_cuoc_dv = 0;
                b_tem_cuoc_dv_dtac = 0;
            }
        }
        /// <summary>
        /// Row-index form of cuoc_bs1 for row b_dong. COD amounts come from the session table
        /// ket_qua instead of tinh_cuoc_cod_tem, and the services are priced with a main charge of
        /// "0". No khai_thac permission check is made.
        /// </summary>
        void cuoc_bs_dong(int b_dong)
        {
            try
            {
                double b_cuoc_bs = 0, b_cuoc_phat = 0, b_cuoc_vaHDD_phat = 0, b_cuoc_vaode = 0, b_cuoc_vaode_dtac = 0;
                DataTable dt = new DataTable();
                String vung_sau2 = gr_lke.Rows[b_dong].Cells["vung_sau"].Text;
                string b_so_hieu = gr_lke.Rows[b_dong].Cells["so_hieu"].Text;
                // A COD code in the list adds cuoc_cod + cuoc_ct to cuoc_bs and cuoc_cod_dtac +
                // cuoc_ct_dtac to cuoc_phat_bs, using the ket_qua row for this waybill.
                if (vung_sau2.Contains("COD"))
                {
                    // A negative index means no ket_qua row. The row access then throws and the
                    // outer catch sets cuoc_bs to 0.
                    int vt1 = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.ket_qua, "so_hieu", b_so_hieu);
                    b_cuoc_vaHDD_phat = Cthuvien.chuyen.OBJ_N(Cthuvien.se.ket_qua.Rows[vt1]["cuoc_cod"]) + Cthuvien.chuyen.OBJ_N(Cthuvien.se.ket_qua.Rows[vt1]["cuoc_ct"]);
                    b_cuoc_vaode_dtac = Cthuvien.chuyen.OBJ_N(Cthuvien.se.ket_qua.Rows[vt1]["cuoc_cod_dtac"]) + Cthuvien.chuyen.OBJ_N(Cthuvien.se.ket_qua.Rows[vt1]["cuoc_ct_dtac"]);
                    // "COD,A" becomes ",A". The leading comma is dropped only in the dv_gt block
                    // below, which runs only when dv_gt has rows.
                    vung_sau2 = vung_sau2.Replace("COD", "");
                    vung_sau2 = vung_sau2.Replace(",,", ",");
                }
                try
                {
                    if (Cthuvien.se.dv_gt.Rows.Count > 0)
                    {

                        for (int i = 0; i < Cthuvien.se.dv_gt.Rows.Count; i++)
                        {
                            if (Cthuvien.se.dv_gt.Rows[i]["so_hieu"].ToString() == b_so_hieu)
                            {
                                b_cuoc_vaode += Cthuvien.chuyen.OBJ_N(Cthuvien.se.dv_gt.Rows[i]["cuoc"].ToString());
                                vung_sau2 = System.Text.RegularExpressions.Regex.Replace(vung_sau2, Cthuvien.se.dv_gt.Rows[i]["ma"].ToString(), "");
                                b_cuoc_vaode_dtac += Cthuvien.chuyen.OBJ_N(Cthuvien.se.dv_gt.Rows[i]["cuoc_dtac"].ToString());
                            }
                        }
                        vung_sau2 = System.Text.RegularExpressions.Regex.Replace(vung_sau2, ",,", ",");
                        if (vung_sau2.Substring(0, 1) == ",")
                            vung_sau2 = vung_sau2.Substring(1);
                    }
                }
                catch { }
                if (vung_sau2.Trim() != "")
                {
                    string b_ma_dtac = "";
                    try
                    {
                        b_ma_dtac = ma_bcuoc.SelectedValue.ToString();
                    }
                    catch { }
                    string b_kl = gr_lke.Rows[b_dong].Cells["kluong"].Text.Replace(",", "");
                    string b_ma_kh = gr_lke.Rows[b_dong].Cells["ma_kh"].Text;
                    string b_tinh = gr_lke.Rows[b_dong].Cells["tinh"].Text;
                    int b_huyen = 0;
                    if (gr_lke.Rows[b_dong].Cells["huyen"].Text == "1")
                        b_huyen = 1;
                    int b_qte = 0;
                    string vung_sau = vung_sau2;
                    if (ma_nt.Text != "VND")
                        b_qte = 1;
                    b_loi_dv = "";
                    string b_gui_tu = tinh_gui.Text;
                    int b_ngay_ht = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);
                    try
                    {
                        if (vung_sau.Trim() != "")
                        {
                            // The main charge argument is "0" here, not the row's cuoc_chinh.
                            dt = P_CUOC_DV(2, b_ma_kh, b_ma_dtac, vung_sau, b_kl, b_tinh, b_huyen, b_qte, "0", "0", b_gui_tu, b_ngay_ht);

                            if (dt.Columns.Count == 1)
                            {
                                MessageBox.Show(dt.Rows[0]["loi"].ToString());
                                return;
                            }
                            b_cuoc_bs = Cthuvien.bang.Fn_TIM_TONG(dt, "cuoc");
                            b_cuoc_phat = Cthuvien.bang.Fn_TIM_TONG(dt, "cuoc_dtac");
                            Cthuvien.bang.P_THEM_COL(ref dt, "so_hieu", b_so_hieu);
                            Cthuvien.bang.P_THEM_COL(ref dt, "kgia", "0");
                        }
                    }
                    catch (System.Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                        b_loi_dv = "loi";
                        return;
                    }
                    try
                    {
                        // The rows for this waybill replace any earlier ones in b_dt_dv_cd, keyed
                        // by so_hieu.
                        Cthuvien.bang.P_BO_HANG(ref b_dt_dv_cd, "so_hieu", b_so_hieu);
                        Cthuvien.bang.P_THEM_HANG(ref b_dt_dv_cd, dt);
                    }
                    catch
                    {
                        b_dt_dv_cd = dt.Copy();
                    }


                }
                else
                    b_cuoc_bs = 0;
                // For example, services 20000, cuoc_cod + cuoc_ct of 15000 and dv_gt charges of
                // 5000 give cuoc_bs 40000. The partner total adds the COD and dv_gt partner
                // amounts to the summed cuoc_dtac.
                b_cuoc_bs += b_cuoc_vaHDD_phat + b_cuoc_vaode;
                b_cuoc_phat += b_cuoc_vaode_dtac;
                gr_lke.Rows[b_dong].Cells["cuoc_bs"].Value = b_cuoc_bs;
                gr_lke.Rows[b_dong].Cells["cuoc_phat_bs"].Value = b_cuoc_phat;

            }
            catch (Exception ex)
            {
                // Only cuoc_bs is reset on failure, and cuoc_phat_bs keeps its earlier value.
                gr_lke.Rows[b_dong].Cells["cuoc_bs"].Value = 0;
            }
        }
        #endregion
    }
}
