/*
 * Prices consignment rows of the gr_lke grid in two stages: main freight comes from the stored
 * procedure CPN_GTRI_CUOC_CHINH_1, and extra services come from CPN_GTRI_CUOC_DV_1 or, for ma_dvi
 * 520, from CPN_GTRI_CUOC_DV_LS. Each stage has an active-row version (cuoc_chinh1, cuoc_bs1) and
 * a version that takes a row index (cuoc_chinh_dong, cuoc_bs_dong), and cuoc_bs_temp only fills
 * the b_tem_cuoc_dv fields without touching the grid. Inputs come from row cells (tinh, huyen,
 * kluong, ma_kh, loai_bp, bang_cuoc, vung_sau, so_hieu) and from form controls (ma_nt, tn_qt,
 * tinh_gui, ngay_nh, chk_dtac, ma_bcuoc), and many branches depend on the session's ma_dvi. The
 * active-row service lookups pass the row's current cuoc_chinh text, so main freight is priced
 * before the extra charges. Services already listed in se.dv_gt are summed directly and removed
 * from the list sent to the database, and results go to grid cells and to shared fields such as
 * b_phu_phi, b_tem_cuoc_dv and b_dt_dv_cd.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Cthuvien;
using System.Text.RegularExpressions;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Linq;
using System.Drawing.Printing;
using Infragistics.Documents.Excel;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_hoptien_kt : Cthuvien.fnhap
    {
        /// <summary>
        /// Compared with "0" next to the khai_thac check in cuoc_chinh1, cuoc_bs1 and cuoc_bs_temp;
        /// the partner tariff code is blanked only when both conditions hold.
        /// </summary>
        public string b_so_id_ctu;
        /// <summary>
        /// Set from column 2 of the main-freight result by both cuoc_chinh1 and cuoc_chinh_dong, so
        /// it holds the value for whichever row was priced last.
        /// </summary>
        public double b_phu_phi;
        public string b_dv;

        #region cuoc chinh
        /// <summary>
        /// Prices main freight for the active row. It builds the lookup arguments, calls
        /// P_CUOC_CHINH, checks the currency and any zero result, writes cuoc_chinh, bang_cuoc,
        /// cuoc_phat and cuoc_hx, then calls tong_cuoc1; every return before the end skips
        /// tong_cuoc1.
        /// </summary>
        private void cuoc_chinh1()
        {
            string c_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
            string c_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
            // Underscores and thousands commas are stripped before the weight is used, e.g.
            // "1,250_" becomes "1250".
            string c_kluong = gr_lke.ActiveRow.Cells["kluong"].Text.Replace("_", "").Replace(",", "").Trim();
            se.se_nsd r_nsd = Cthuvien.se.Fse_KTRA();
            // For ma_dvi 210 the billed weight can be raised to the summed weight of the item
            // records for this so_id held in se.b_dt_sk.
            if (r_nsd.ma_dvi == "210")
            {
                string so_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                int a_kl = 0;
                DataTable dt_skien_gc = null;
                int index = -1;
                try
                {
                    // If the lookup throws, index stays at -1 and the code falls through to the
                    // database path.
                    index = bang.Fi_TIM_ROW(se.b_dt_sk, "so_id", so_id);
                }
                catch { }
                if (index >= 0)
                {
                    dt_skien_gc = bang.Fdt_LOC(se.b_dt_sk, "so_id", so_id);
                }
                else
                {
                    // Only so_id values above 100000 are fetched with CPN_SK_XEM; smaller ids
                    // leave dt_skien_gc null.
                    if (double.Parse(so_id) > 100000)
                    {
                        try
                        {
                            object[] a_oj = { so_id };
                            dt_skien_gc = dbsql.Fdt_LKE(a_oj, "CPN_SK_XEM");
                        }
                        catch { }
                    }
                }


                // so_id is passed to P_BO_HANG on se.b_dt_sk and then dt_skien_gc is added; if
                // either call throws, the whole table is replaced by a copy of dt_skien_gc when
                // one was found.
                try
                {
                    bang.P_BO_HANG(ref se.b_dt_sk, "so_id", so_id);
                    bang.P_THEM_HANG(ref se.b_dt_sk, dt_skien_gc);
                }
                catch
                {
                    if (dt_skien_gc != null) se.b_dt_sk = dt_skien_gc.Copy();
                }
                try
                {
                    // Each matching record adds kluong times so_luong; records 2 x 3 and 5 x 1
                    // give 11. A value that does not parse as an integer ends the loop in the
                    // empty catch, and the partial sum is kept.
                    for (int ana = 0; ana < se.b_dt_sk.Rows.Count; ana++)
                    {
                        if (se.b_dt_sk.Rows[ana]["so_id"].ToString() == so_id)
                        {
                            a_kl += int.Parse(se.b_dt_sk.Rows[ana]["kluong"].ToString()) * int.Parse(se.b_dt_sk.Rows[ana]["so_luong"].ToString());
                        }
                    }
                }
                catch { }
                // The summed weight is used only when it is larger: with kluong "10" and a_kl 11,
                // c_kluong becomes "11"; with a_kl 8 it stays "10".
                if (a_kl > int.Parse(c_kluong)) c_kluong = a_kl.ToString();
            }
            int f_qte;
            // f_qte is 1 when the form currency is USD, and a visible tn_qt showing "QT" forces 1
            // for any currency.
            if (ma_nt.Text == "USD") f_qte = 1; else f_qte = 0;
            if (tn_qt.Text == "QT" & tn_qt.Visible) f_qte = 1;
            string c_loai_bp = gr_lke.ActiveRow.Cells["loai_bp"].Text;
            int c_huyen = 0;
            try
            {
                // If chuyen.OBJ_I cannot convert huyen, pricing stops before cuoc_chinh is
                // cleared, so the cell keeps its old amount.
                c_huyen = chuyen.OBJ_I(gr_lke.ActiveRow.Cells["huyen"].Text.Trim());
            }
            catch
            {
                MessageBox.Show("Lỗi: huyện không hợp lệ");
                return;
            }
            string c_ma_dtac = "";
            // With chk_dtac checked, the tariff code comes from the ma_bcuoc combo, or "0" when
            // reading SelectedValue throws; otherwise the row's own bang_cuoc is reused.
            if (chk_dtac.Checked)
            {
                try
                {
                    c_ma_dtac = ma_bcuoc.SelectedValue.ToString();
                }
                catch { c_ma_dtac = "0"; }
            }
            else
            {
                c_ma_dtac = gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString();
            }
            try
            {
                // When khai_thac returns "C" and b_so_id_ctu is "0", the tariff code is blanked.
                // The next block puts back a row's own bang_cuoc when it is neither empty nor "0",
                // so only rows without one are priced with an empty code.
                if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                {
                    c_ma_dtac = "";
                }
            }
            catch { }
            if (gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString() != "0" & gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString() != "")
            {
                if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                {
                    c_ma_dtac = gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString();
                }
            }

            // cuoc_chinh is zeroed before the lookup, so every early return below leaves 0 rather
            // than an old amount.
            gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = 0;
            string b_gui_tu = tinh_gui.Text;
            // ngay_nh text goes through chuyen.CNG_SO to become the integer date passed as the
            // last lookup argument.
            int b_ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
            try
            {
                // When P_CUOC_CHINH fails, it has already shown a message and returns a table with
                // no rows, so the Rows[0] read below throws into the general catch and a second
                // message appears.
                DataTable dt = P_CUOC_CHINH(1, c_ma_kh, c_ma_dtac, c_loai_bp, c_kluong, c_tinh, c_huyen, f_qte, b_gui_tu, b_ngay_ht);
                // The first grid row sets the form currency from the result, defaulting to "VND"
                // when the returned ma_nt is empty.
                if (gr_lke.ActiveRow.Index == 0) 
                {
                    ma_nt.Text = dt.Rows[0]["ma_nt"].ToString(); if (ma_nt.Text == "") ma_nt.Text = "VND";
                }
                
                int active_idx = 0;
                try
                {
                    // ActiveCell can be null while a row is active; the catch then keeps index 0.
                    active_idx = gr_lke.ActiveCell.Row.Index;
                }
                catch
                {

                }
                // For these ma_dvi values, every row after the first must match the currency
                // already set; a mismatch shows a message and returns with cuoc_chinh left at 0.
                if (r_nsd.ma_dvi == "270" || r_nsd.ma_dvi == "490" || r_nsd.ma_dvi == "320" || r_nsd.ma_dvi == "680" || r_nsd.ma_dvi == "681" || r_nsd.ma_dvi == "682" || r_nsd.ma_dvi == "683" || r_nsd.ma_dvi == "684" || r_nsd.ma_dvi == "685" || r_nsd.ma_dvi == "686" || r_nsd.ma_dvi == "687" || r_nsd.ma_dvi == "688")
                {
                    if (active_idx == 0)
                    {
                        ma_nt.Text = dt.Rows[0]["ma_nt"].ToString();
                    }
                    if (active_idx > 0)
                    {
                        if (ma_nt.Text != dt.Rows[0]["ma_nt"].ToString())
                        {
                            MessageBox.Show("loi: Bill khác loại tiền với bill đã nhập trong chứng từ :" + "loi");
                            return;
                        }
                    }

                    // A USD result switches the display format of six money columns to one with
                    // decimal places.
                    if (dt.Rows[0]["ma_nt"].ToString() == "USD")
                    {
                        string s_format = "###.###.###";
                        if (r_nsd.ma_dvi == "231") s_format += ".##";
                        else s_format += ".####";
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = s_format;
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = s_format;
                        gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = s_format;
                        gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = s_format;
                        gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = s_format;
                        gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = s_format;
                    }
                }
                // A zero main freight is accepted for ma_dvi 250 with the listed ma_kh codes and
                // for the ma_dvi values in the next list; everywhere else a "0" in column 0 stops
                // with a message.
                if (r_nsd.ma_dvi == "250" && (c_ma_kh == "TTHY" || c_ma_kh == "TTCM" || c_ma_kh == "TTHCM" || c_ma_kh == "TTBG" || c_ma_kh == "TTBN"))
                {

                }
                else
                {
                    if (r_nsd.ma_dvi == "520" || r_nsd.ma_dvi == "720"
                        || r_nsd.ma_dvi == "740" || r_nsd.ma_dvi == "741" || r_nsd.ma_dvi == "150"
                        || r_nsd.ma_dvi == "641" || r_nsd.ma_dvi == "320" || r_nsd.ma_dvi == "540"
                        || r_nsd.ma_dvi == "330" || r_nsd.ma_dvi == "310" || r_nsd.ma_dvi == "631"
                        || r_nsd.ma_dvi == "620" || r_nsd.ma_dvi == "470" || r_nsd.ma_dvi == "850")
                    {
                    }
                    else if (dt.Rows[0][0].ToString() == "0")
                    {
                        MessageBox.Show("Lỗi: chưa khai cước");
                        return;
                    }
                }
                // Result columns are read by position: 0 goes to cuoc_chinh, 1 to cuoc_phat, 2 to
                // b_phu_phi and 4 to cuoc_hx, and bang_cuoc records the tariff code actually used.
                gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = dt.Rows[0][0].ToString();
                gr_lke.ActiveRow.Cells["bang_cuoc"].Value = c_ma_dtac;
                gr_lke.ActiveRow.Cells["cuoc_phat"].Value = dt.Rows[0][1].ToString();
                gr_lke.ActiveRow.Cells["cuoc_hx"].Value = dt.Rows[0][4].ToString();
                b_phu_phi = chuyen.OBJ_N(dt.Rows[0][2].ToString());
            }
            catch (SqlException se)
            {
                MessageBox.Show("loi: " + se.Message);
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show("loi: " + ex.Message);
                return;
            }
            tong_cuoc1();
        }
        /// <summary>
        /// Prices main freight the same way for row b_dong and ends with tong_cuoc_dong. Unlike
        /// cuoc_chinh1, it skips the ma_dvi 210 weight merge, the tn_qt override and the currency
        /// checks, and it blanks the tariff code whenever khai_thac is "C", whatever b_so_id_ctu
        /// holds.
        /// </summary>
        void cuoc_chinh_dong(int b_dong)
        {
            string c_tinh = gr_lke.Rows[b_dong].Cells["tinh"].Text;
            string c_ma_kh = gr_lke.Rows[b_dong].Cells["ma_kh"].Text;
            string c_kluong = gr_lke.Rows[b_dong].Cells["kluong"].Text.Replace("_", "").Replace(",", "").Trim();

            int f_qte;
            if (ma_nt.Text == "USD") f_qte = 1; else f_qte = 0;

            string c_loai_bp = gr_lke.Rows[b_dong].Cells["loai_bp"].Text;
            int c_huyen = 0;
            try
            {
                c_huyen = chuyen.OBJ_I(gr_lke.Rows[b_dong].Cells["huyen"].Text.Trim());
            }
            catch
            {
                MessageBox.Show("Lỗi: huyện không hợp lệ");
                return;
            }
            string c_ma_dtac = "";
            if (chk_dtac.Checked)
            {
                try
                {
                    c_ma_dtac = ma_bcuoc.SelectedValue.ToString();
                }
                catch { c_ma_dtac = "0"; }
            }
            else
            {
                c_ma_dtac = gr_lke.Rows[b_dong].Cells["bang_cuoc"].Value.ToString();
            }
            try
            {
                // There is no b_so_id_ctu condition here and the row's bang_cuoc is not put back
                // afterwards, so a "C" result always prices with an empty code.
                if (lenh.FQL_KTRA("khai_thac") == "C")
                {
                    c_ma_dtac = "";
                }
            }
            catch { }
            gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Value = 0;
            string b_gui_tu = tinh_gui.Text;
            int b_ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
            se.se_nsd r_nsd = Cthuvien.se.Fse_KTRA();
            try
            {
                DataTable dt = P_CUOC_CHINH(1, c_ma_kh, c_ma_dtac, c_loai_bp, c_kluong, c_tinh, c_huyen, f_qte, b_gui_tu, b_ngay_ht);
                if (r_nsd.ma_dvi == "250" && (c_ma_kh == "TTHY" || c_ma_kh == "TTCM" || c_ma_kh == "TTHCM" || c_ma_kh == "TTBG" || c_ma_kh == "TTBN"))
                {

                }
                else
                {
                    // This list of ma_dvi values that accept a zero result is shorter than the one
                    // in cuoc_chinh1.
                    if (r_nsd.ma_dvi == "520"
                        || r_nsd.ma_dvi == "740" || r_nsd.ma_dvi == "741"
                        || r_nsd.ma_dvi == "641" || r_nsd.ma_dvi == "320")
                    {
                    }
                    else if (dt.Rows[0][0].ToString() == "0")
                    {
                        MessageBox.Show("Lỗi: chưa khai cước");
                        return;
                    }
                }
                gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Value = dt.Rows[0][0].ToString();
                gr_lke.Rows[b_dong].Cells["bang_cuoc"].Value = c_ma_dtac;
                gr_lke.Rows[b_dong].Cells["cuoc_phat"].Value = dt.Rows[0][1].ToString();
                gr_lke.Rows[b_dong].Cells["cuoc_hx"].Value = dt.Rows[0][4].ToString();
                b_phu_phi = chuyen.OBJ_N(dt.Rows[0][2].ToString());
            }
            catch (SqlException se)
            {
                MessageBox.Show("loi: " + se.Message);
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
        /// Passes its ten arguments in this order to CPN_GTRI_CUOC_CHINH_1. On an exception it
        /// shows the message and returns the empty DataTable it started with, so callers get zero
        /// rows.
        /// </summary>
        private DataTable P_CUOC_CHINH(int b_kieu, string b_ma_kh, string b_ma_dtac, string b_loai_bp, string b_kl, string b_tinh, int b_huyen, int b_qte, string b_gui_tu, int b_ngay_ht)
        {
            object[] p ={ b_kieu, b_ma_kh, b_ma_dtac, b_loai_bp, b_kl, b_tinh, b_huyen, b_qte, b_gui_tu, b_ngay_ht };
            DataTable dt = new DataTable();
            try
            {
                dt = dbsql.Fdt_LKE(p, "CPN_GTRI_CUOC_CHINH_1");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return dt;
        }
        /// <summary>
        /// Prices the comma-separated service codes in b_dv, and the first procedure argument is 2
        /// whatever b_kieu holds. For ma_dvi 520 the call goes to CPN_GTRI_CUOC_DV_LS with
        /// b_ngay_ht appended; other offices call CPN_GTRI_CUOC_DV_1 without the date.
        /// </summary>
        private DataTable P_CUOC_DV(int b_kieu, string b_ma_kh, string b_ma_dtac, string b_dv, string b_kl, string b_tinh, int b_huyen, int b_qte, string b_kgia, string b_cchinh, string b_noi_gui, int b_ngay_ht)
        {
            object[] p = { 2, b_ma_kh, b_ma_dtac, b_dv, b_kl, b_tinh, b_huyen, b_qte, b_kgia, b_cchinh, b_noi_gui };
            DataTable dt = new DataTable();
            se.se_nsd r_nsd = Cthuvien.se.Fse_KTRA();
            try
            {
                // An empty code list returns a table with no columns, not the one-column error
                // table.
                if (b_dv.Trim() != "")
                {
                    object[] a = { 2, b_ma_kh, b_ma_dtac, b_dv, b_kl, b_tinh, b_huyen, b_qte, b_kgia, b_cchinh, b_noi_gui,b_ngay_ht};
                    if (r_nsd.ma_dvi == "520")
                    {
                        dt = dbsql.Fdt_LKE(a, "CPN_GTRI_CUOC_DV_LS");
                    }
                    else
                        dt = dbsql.Fdt_LKE(p, "CPN_GTRI_CUOC_DV_1");
                }
            }
            catch (Exception ex)
            {
                // A failure comes back as a one-column table named loi that holds the exception
                // message; callers test Columns.Count == 1 to detect it.
                dt.Columns.Add("loi");
                dt.Rows.Add(new object[] { });
                dt.Rows[0][0] = ex.Message;
            }
            return dt;
        }
        #endregion
        #region cuoc BS
        /// <summary>
        /// Computes extra-service charges for the active row and writes cuoc_bs and cuoc_phat_bs.
        /// Services already in se.dv_gt for the same so_hieu are summed directly, the remaining
        /// codes are priced through P_CUOC_DV with the row's current cuoc_chinh, and the
        /// b_tem_cuoc_cod fields read after tinh_cuoc_cod_tem are added at the end.
        /// </summary>
        void cuoc_bs1()
        {
            try
            {
                se.se_nsd r_se = Cthuvien.se.Fse_KTRA();
                // These locals hide the tong_cuoc status label field inside this method.
                double tong_cuoc = 0;
                double tong_cuoctpat = 0;
                double cuoc_ct = 0;
                double cuoc_ct_tpat = 0;
                DataTable dt = new DataTable();
                string b_dsvu = gr_lke.ActiveRow.Cells["vung_sau"].Text;
                string b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                try
                {
                    if (se.dv_gt.Rows.Count > 0)
                    {
                        for (int f = 0; f < se.dv_gt.Rows.Count; f++)
                        {
                            // Each matching se.dv_gt row adds its cuoc and cuoc_dtac and removes
                            // its ma from the list, with ma used as a regex pattern, so that
                            // service is not priced again.
                            if (se.dv_gt.Rows[f]["so_hieu"].ToString() == b_so_hieu)
                            {
                                cuoc_ct += chuyen.OBJ_N(se.dv_gt.Rows[f]["cuoc"].ToString());
                                b_dsvu = Regex.Replace(b_dsvu, se.dv_gt.Rows[f]["ma"].ToString(), "");
                                cuoc_ct_tpat += chuyen.OBJ_N(se.dv_gt.Rows[f]["cuoc_dtac"].ToString());
                            }
                        }
                        // Example of the clean-up: "COD,BP,HG" without BP gives "COD,,HG" and then
                        // "COD,HG"; "BP,HG" without BP gives ",HG" and then "HG". If every code is
                        // removed, Substring on the empty string throws, and the empty catch
                        // leaves the list empty.
                        b_dsvu = Regex.Replace(b_dsvu, ",,", ",");
                        if (b_dsvu.Substring(0, 1) == ",") b_dsvu = b_dsvu.Substring(1);
                    }

                }
                catch (Exception ec) { }
                if (b_dsvu.Trim() != "")
                {
                    string m_ma_dtac = "";
                    try
                    {
                        // The partner code always comes from ma_bcuoc here, whether or not
                        // chk_dtac is checked; if reading it throws, the code stays empty.
                        m_ma_dtac = ma_bcuoc.SelectedValue.ToString();
                    }
                    catch { }
                    try
                    {
                        if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                        {
                            m_ma_dtac = "";
                        }
                    }
                    catch { }
                    string b_kl = gr_lke.ActiveRow.Cells["kluong"].Text.Replace(",", "");
                    string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                    string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
                    // Only a huyen text of exactly "1" sends 1; any other value sends 0.
                    int b_huyen = 0; if (gr_lke.ActiveRow.Cells["huyen"].Text == "1") b_huyen = 1;
                    int b_qteQT = 0;
                    string b_vung_sau = b_dsvu;
                    // Any form currency other than VND marks the lookup as foreign (1).
                    if (ma_nt.Text != "VND") b_qteQT = 1;
                    // b_loi_dv is cleared before each lookup and set to "loi" only when the lookup
                    // or the summing throws, not when P_CUOC_DV returns its error table.
                    b_loi_dv = "";
                    string b_gui_tu = tinh_gui.Text;
                    int b_ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
                    try
                    {
                        if (b_vung_sau.Trim() != "")
                        {
                            // Passes the row's current main freight, so cuoc_chinh1 is expected to
                            // have run for this row first.
                            string b_cchinh = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Replace(",", "");
                            dt = P_CUOC_DV(2, b_ma_kh, m_ma_dtac, b_vung_sau, b_kl, b_tinh, b_huyen, b_qteQT, "0", b_cchinh, b_gui_tu, b_ngay_ht);
                            if (dt.Columns.Count == 1)
                            {
                                // For ma_dvi 220 an error table brings no message, the service
                                // total stays 0 and pricing continues.
                                if (r_se.ma_dvi == "220")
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
                                tong_cuoc = bang.Fn_TIM_TONG(dt, "cuoc");
                                tong_cuoctpat = bang.Fn_TIM_TONG(dt, "cuoc_dtac");
                                // These shared fields are assigned here only after a lookup that
                                // succeeds.
                                b_tem_cuoc_dv = tong_cuoc;
                                b_tem_cuoc_dv_dtac = tong_cuoctpat;
                                // Each priced service row is tagged with so_hieu and a kgia of "0"
                                // before it is merged into b_dt_dv_cd.
                                bang.P_THEM_COL(ref dt, "so_hieu", b_so_hieu);
                                bang.P_THEM_COL(ref dt, "kgia", "0");
                            }
                        }
                    }
                    catch (Exception et)
                    {
                        MessageBox.Show(et.Message);
                        b_loi_dv = "loi";
                        return;
                    }
                    try
                    {
                        // so_hieu is passed to P_BO_HANG on b_dt_dv_cd before the new rows are
                        // added. If either step throws, b_dt_dv_cd becomes a copy of this lookup
                        // alone, without rows for other consignments.
                        bang.P_BO_HANG(ref b_dt_dv_cd, "so_hieu", b_so_hieu);
                        bang.P_THEM_HANG(ref b_dt_dv_cd, dt);
                    }
                    catch
                    {
                        b_dt_dv_cd = dt.Copy();
                    }
                }
                else tong_cuoc = 0;
                // tinh_cuoc_cod_tem runs before b_tem_cuoc_cod and b_tem_cuoc_cod_dtac are read.
                // Example: se.dv_gt charges of 20000, priced services of 15000 and a
                // b_tem_cuoc_cod of 5000 give a cuoc_bs of 40000.
                tinh_cuoc_cod_tem();
                tong_cuoc += b_tem_cuoc_cod + cuoc_ct;
                tong_cuoctpat += b_tem_cuoc_cod_dtac + cuoc_ct_tpat;
                gr_lke.ActiveRow.Cells["cuoc_bs"].Value = tong_cuoc;
                gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = tong_cuoctpat;
            }
            catch (Exception ex)
            {
                // Only cuoc_bs is zeroed on an unexpected error; cuoc_phat_bs keeps its previous
                // value.
                gr_lke.ActiveRow.Cells["cuoc_bs"].Value = 0;
            }
        }
        /// <summary>
        /// Runs the same service lookup as cuoc_bs1 for the active row but only stores the sums in
        /// b_tem_cuoc_dv and b_tem_cuoc_dv_dtac. It writes no grid cells and does not touch
        /// b_dt_dv_cd.
        /// </summary>
        void cuoc_bs_temp()
        {
            // Both fields start at 0, so a row with nothing left to price, an error table or any
            // exception leaves them at 0.
            b_tem_cuoc_dv = 0;
            b_tem_cuoc_dv_dtac = 0;
            try
            {
                double tong_cuoc = 0;
                double tong_cuoctpat = 0;
                double cuoc_ct = 0;
                double cuoc_ct_tpat = 0;
                DataTable dt = new DataTable();

                string b_dsvu = gr_lke.ActiveRow.Cells["vung_sau"].Text;
                string b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                try
                {
                    if (se.dv_gt.Rows.Count > 0)
                    {
                        for (int f = 0; f < se.dv_gt.Rows.Count; f++)
                        {
                            if (se.dv_gt.Rows[f]["so_hieu"].ToString() == b_so_hieu)
                            {
                                cuoc_ct += chuyen.OBJ_N(se.dv_gt.Rows[f]["cuoc"].ToString());
                                b_dsvu = Regex.Replace(b_dsvu, se.dv_gt.Rows[f]["ma"].ToString(), "");
                                cuoc_ct_tpat += chuyen.OBJ_N(se.dv_gt.Rows[f]["cuoc_dtac"].ToString());
                            }
                        }
                        b_dsvu = Regex.Replace(b_dsvu, ",,", ",");
                        if (b_dsvu.Substring(0, 1) == ",") b_dsvu = b_dsvu.Substring(1);
                    }

                }
                catch (Exception ec) { }
                if (b_dsvu.Trim() != "")
                {
                    string m_ma_dtac = "";
                    try
                    {
                        m_ma_dtac = ma_bcuoc.SelectedValue.ToString();
                    }
                    catch { }
                    try
                    {
                        if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                        {
                            m_ma_dtac = "";
                        }
                    }
                    catch { }
                    string b_kl = gr_lke.ActiveRow.Cells["kluong"].Text.Replace(",", "");
                    string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                    string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
                    string b_cchinh = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Replace(",", "");
                    int b_huyen = 0; if (gr_lke.ActiveRow.Cells["huyen"].Text == "1") b_huyen = 1;
                    int b_qteQT = 0;
                    string b_vung_sau = b_dsvu;
                    if (ma_nt.Text != "VND") b_qteQT = 1;
                    b_loi_dv = "";
                    string b_gui_tu = tinh_gui.Text;
                    int b_ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
                    try
                    {
                        if (b_vung_sau.Trim() != "")
                        {
                            dt = P_CUOC_DV(2, b_ma_kh, m_ma_dtac, b_vung_sau, b_kl, b_tinh, b_huyen, b_qteQT, "0",b_cchinh,b_gui_tu,b_ngay_ht);
                            // Unlike cuoc_bs1, there is no ma_dvi 220 exception here: every error
                            // table is shown.
                            if (dt.Columns.Count == 1)
                            {
                                MessageBox.Show(dt.Rows[0]["loi"].ToString());
                                return;
                            }
                            tong_cuoc = bang.Fn_TIM_TONG(dt, "cuoc");
                            tong_cuoctpat = bang.Fn_TIM_TONG(dt, "cuoc_dtac");
                            b_tem_cuoc_dv = tong_cuoc;
                            b_tem_cuoc_dv_dtac = tong_cuoctpat;
                        }
                    }
                    catch (Exception et)
                    {
                        MessageBox.Show(et.Message);
                        b_loi_dv = "loi";
                        return;
                    }
                }
                else tong_cuoc = 0;
            }
            catch (Exception ex)
            {
                b_tem_cuoc_dv = 0;
                b_tem_cuoc_dv_dtac = 0;
            }
        }
        /// <summary>
        /// Computes extra-service charges for row b_dong without using the active row. COD comes
        /// from the stored se.ket_qua row for the same so_hieu rather than from tinh_cuoc_cod_tem,
        /// there is no khai_thac check, and results go to cuoc_bs, cuoc_phat_bs and b_dt_dv_cd.
        /// </summary>
        void cuoc_bs_dong(int b_dong)
        {
            try
            {
                double tong_cuoc = 0;
                double tong_cuoctpat = 0;
                double cuoc_cod = 0;
                double cuoc_cod_tpat = 0;
                double cuoc_ct = 0;
                double cuoc_ct_tpat = 0;
                DataTable dt = new DataTable();
                string dsvu = gr_lke.Rows[b_dong].Cells["vung_sau"].Text;
                string so_hieu = gr_lke.Rows[b_dong].Cells["so_hieu"].Text;
                // COD plus cuoc_ct from se.ket_qua, and their _dtac counterparts, are added as
                // fixed amounts, and COD is removed from the list. For example "COD,BP" becomes
                // ",BP", and the next block drops the leading comma when se.dv_gt has rows.
                if (dsvu.Contains("COD"))
                {
                    // Any failure while finding or reading the se.ket_qua row lands in the outer
                    // catch, which zeroes cuoc_bs only.
                    int j = bang.Fi_TIM_ROW(se.ket_qua, "so_hieu", so_hieu);
                    cuoc_cod = chuyen.OBJ_N(se.ket_qua.Rows[j]["cuoc_cod"]) + chuyen.OBJ_N(se.ket_qua.Rows[j]["cuoc_ct"]);
                    cuoc_cod_tpat = chuyen.OBJ_N(se.ket_qua.Rows[j]["cuoc_cod_dtac"]) + chuyen.OBJ_N(se.ket_qua.Rows[j]["cuoc_ct_dtac"]);
                    dsvu = dsvu.Replace("COD", "");
                    dsvu = dsvu.Replace(",,", ",");
                }
                try
                {
                    if (se.dv_gt.Rows.Count > 0)
                    {
                        for (int f = 0; f < se.dv_gt.Rows.Count; f++)
                        {
                            if (se.dv_gt.Rows[f]["so_hieu"].ToString() == so_hieu)
                            {
                                cuoc_ct += chuyen.OBJ_N(se.dv_gt.Rows[f]["cuoc"].ToString());
                                dsvu = Regex.Replace(dsvu, se.dv_gt.Rows[f]["ma"].ToString(), "");
                                cuoc_ct_tpat += chuyen.OBJ_N(se.dv_gt.Rows[f]["cuoc_dtac"].ToString());
                            }
                        }
                        dsvu = Regex.Replace(dsvu, ",,", ",");
                        if (dsvu.Substring(0, 1) == ",") dsvu = dsvu.Substring(1);
                    }

                }
                catch (Exception ec) { }
                if (dsvu.Trim() != "")
                {
                    string m_ma_dtac = "";
                    try
                    {
                        m_ma_dtac = ma_bcuoc.SelectedValue.ToString();
                    }
                    catch { }
                    string b_kl = gr_lke.Rows[b_dong].Cells["kluong"].Text.Replace(",", "");
                    string b_ma_kh = gr_lke.Rows[b_dong].Cells["ma_kh"].Text;
                    string b_tinh = gr_lke.Rows[b_dong].Cells["tinh"].Text;
                    // Main freight is sent as "0" here, whereas the active-row methods send the
                    // row's cuoc_chinh text.
                    string b_cchinh = "0";
                    int b_huyen = 0; if (gr_lke.Rows[b_dong].Cells["huyen"].Text == "1") b_huyen = 1;
                    int b_qteQT = 0;
                    string b_vung_sau = dsvu;
                    if (ma_nt.Text != "VND") b_qteQT = 1;
                    b_loi_dv = "";
                    string b_gui_tu = tinh_gui.Text;
                    int b_ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
                    try
                    {
                        if (b_vung_sau.Trim() != "")
                        {
                            dt = P_CUOC_DV(2, b_ma_kh, m_ma_dtac, b_vung_sau, b_kl, b_tinh, b_huyen, b_qteQT, "0", b_cchinh, b_gui_tu,b_ngay_ht);
                            if (dt.Columns.Count == 1)
                            {
                                MessageBox.Show(dt.Rows[0]["loi"].ToString());
                                return;
                            }
                            tong_cuoc = bang.Fn_TIM_TONG(dt, "cuoc");
                            tong_cuoctpat = bang.Fn_TIM_TONG(dt, "cuoc_dtac");
                            bang.P_THEM_COL(ref dt, "so_hieu", so_hieu);
                            bang.P_THEM_COL(ref dt, "kgia", "0");
                        }
                    }
                    catch (Exception et)
                    {
                        MessageBox.Show(et.Message);
                        b_loi_dv = "loi";
                        return;
                    }
                    try
                    {
                        bang.P_BO_HANG(ref b_dt_dv_cd, "so_hieu", so_hieu);
                        bang.P_THEM_HANG(ref b_dt_dv_cd, dt);
                    }
                    catch
                    {
                        b_dt_dv_cd = dt.Copy();
                    }
                }
                else tong_cuoc = 0;
                // The total is priced services plus COD from se.ket_qua plus se.dv_gt charges;
                // 15000 + 8000 + 2000 gives a cuoc_bs of 25000.
                tong_cuoc += cuoc_cod + cuoc_ct;
                tong_cuoctpat += cuoc_cod_tpat + cuoc_ct_tpat;
                gr_lke.Rows[b_dong].Cells["cuoc_bs"].Value = tong_cuoc;
                gr_lke.Rows[b_dong].Cells["cuoc_phat_bs"].Value = tong_cuoctpat;
            }
            catch (Exception ex)
            {
                gr_lke.Rows[b_dong].Cells["cuoc_bs"].Value = 0;
            }
        }
        #endregion

        #region variables
        #region dv them
        /// <summary>
        /// Sum of cuoc from the latest successful service lookup by cuoc_bs1 or cuoc_bs_temp; the
        /// next field holds the matching cuoc_dtac sum.
        /// </summary>
        public double b_tem_cuoc_dv;
        public double b_tem_cuoc_dv_dtac;
        /// <summary>
        /// Priced service rows across consignments, each tagged with so_hieu and kgia. cuoc_bs1 and
        /// cuoc_bs_dong pass the so_hieu to P_BO_HANG before appending new rows.
        /// </summary>
        public DataTable b_dt_dv_cd;
        /// <summary>
        /// Holds "" after a service lookup that did not throw and "loi" after one that did.
        /// </summary>
        public string b_loi_dv;
        #endregion
        #region phu_phi
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cuoc_bs;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cuoc_chinh;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor tinh;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor kluong;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor vung_sau;
        /// <summary>
        /// Its SelectedValue is the tariff code for main freight when chk_dtac is checked, and it
        /// is always the code for service lookups.
        /// </summary>
        private ComboBox ma_bcuoc;
        #endregion
        #region local
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ma_kh;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor loai_bp;
        private MaskedTextBox ngay_nh;
        /// <summary>
        /// Form currency: its Text is tested against "USD" for main freight and against "VND" for
        /// services, and it may be overwritten from the main-freight result.
        /// </summary>
        private kieu ma_nt;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor dthu;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor huyen;
        private TextBox so_hieu;
        #endregion
        #region import
        /// <summary>
        /// Its Text is passed as b_gui_tu or b_noi_gui to every pricing call.
        /// </summary>
        private ma tinh_gui;
        #endregion
        /// <summary>
        /// When checked, main freight uses ma_bcuoc; when unchecked, it uses the row's bang_cuoc.
        /// </summary>
        CheckBox chk_dtac;
        /// <summary>
        /// Hidden by the local tong_cuoc variables in the service-charge methods.
        /// </summary>
        ToolStripStatusLabel tong_cuoc;
        #endregion
        /// <summary>
        /// Used only while Visible: a Text of "QT" then forces foreign pricing in cuoc_chinh1.
        /// </summary>
        private kieu tn_qt;
        /// <summary>
        /// Holds the consignment rows; the pricing methods read tinh, huyen, kluong, ma_kh,
        /// loai_bp, vung_sau and so_hieu and write the charge columns and bang_cuoc.
        /// </summary>
        private UltraGrid gr_lke;
        /// <summary>
        /// Read by cuoc_bs1 right after tinh_cuoc_cod_tem and added to cuoc_bs; the next field is
        /// added to cuoc_phat_bs in the same way.
        /// </summary>
        public double b_tem_cuoc_cod;
        public double b_tem_cuoc_cod_dtac;
    }
}
