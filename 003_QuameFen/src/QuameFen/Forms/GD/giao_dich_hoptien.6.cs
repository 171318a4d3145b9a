/*
 * Prices the parcel rows of the entry grid gr_lke. There is a main-charge routine and an
 * extra-service routine for the active row, and another of each for a row chosen by index; a
 * helper for each calls a stored procedure and returns its DataTable. The main-charge routines
 * gather weight, destination, district, currency flag, rate table and date from the row and the
 * form, write the returned charge into the row, then hand over to the total routines. The service
 * routines take the row's comma-separated service codes, drop those already priced in se.dv_gt,
 * price the rest, add COD charges and write cuoc_bs and cuoc_phat_bs. Shared state includes
 * se.b_dt_sk, se.dv_gt, b_dt_dv_cd, the b_tem_cuoc_dv pair and b_phu_phi, and most errors end a
 * routine early with a MessageBox.
 */
using Cthuvien;
using DevComponents.DotNetBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Deployment.Application;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using static Cthuvien.trung_gian;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_hoptien : fnhap
    {
        #region cuoc_chinh
        /// <summary>
        /// Prices the main charge of the active row. For unit 210 it may first raise the weight to
        /// a sum held in se.b_dt_sk for the row's so_id. It then picks the currency flag and rate
        /// table, calls P_CUOC_CHINH, checks currency and zero rate, and writes the result. Errors
        /// met after cuoc_chinh is zeroed show a message and return before tong_cuoc1, leaving
        /// cuoc_chinh at 0.
        /// </summary>
        private void cuoc_chinh1()
        {
            string tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
            string ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
            // Underscores and commas are stripped so the text can later go through int.Parse, e.g.
            // "1,250" becomes "1250".
            string kl = gr_lke.ActiveRow.Cells["kluong"].Text.Replace("_", "").Replace(",", "").Trim();
            //-------------
            se.se_nsd kt = se.Fse_KTRA();
            if (kt.ma_dvi == "210")
            {
                string so_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                int sl = 0;
                DataTable dt_get = null;
                int tmr = -1;
                // A failed lookup counts as not found; only a result of 0 or more is treated as a
                // cached match in se.b_dt_sk.
                try { tmr = bang.Fi_TIM_ROW(se.b_dt_sk, "so_id", so_id); } catch { };
                if (tmr >= 0)
                {
                    dt_get = bang.Fdt_LOC(se.b_dt_sk, "so_id", so_id);
                }
                else
                {
                    // Only ids above 100000 are fetched from CPN_SK_XEM; a fetch error is
                    // swallowed and dt_get stays null.
                    if (double.Parse(so_id) > 100000)
                    {
                        try
                        {
                            object[] p = { so_id };
                            dt_get = dbsql.Fdt_LKE(p, "CPN_SK_XEM");
                        }
                        catch { }
                    }
                }
                // Replaces this so_id's rows in the shared table with dt_get. If that throws, the
                // whole shared table becomes a copy of dt_get, when there is one.
                try
                {
                    bang.P_BO_HANG(ref se.b_dt_sk, "so_id", so_id);
                    bang.P_THEM_HANG(ref se.b_dt_sk, dt_get);
                }
                catch
                {
                    if (dt_get != null)
                        se.b_dt_sk = dt_get.Copy();
                }
                try
                {
                    // Sums kluong times so_luong over the so_id's rows, e.g. rows 2×3 and 5×1 give
                    // 11. A non-numeric cell stops the sum where it is, with no message.
                    for (int i = 0; i < se.b_dt_sk.Rows.Count; i++)
                    {
                        if (se.b_dt_sk.Rows[i]["so_id"].ToString() == so_id)
                        {
                            sl += int.Parse(se.b_dt_sk.Rows[i]["kluong"].ToString()) * int.Parse(se.b_dt_sk.Rows[i]["so_luong"].ToString());
                        }
                    }
                }
                catch { }
                // The larger weight wins. With kl "10" and a sum of 11, kl becomes "11"; a sum at
                // or below kl leaves it alone.
                if (sl > int.Parse(kl)) { kl = sl.ToString(); }
            }

            //-------------
            int qte = 0;
            // qte is 1 for a USD document or when tn_qt is visible and shows "QT", otherwise 0.
            if (ma_nt.Text == "USD") qte = 1;
            if (tn_qt.Text == "QT" & tn_qt.Visible) qte = 1;
            string b_loai_bp = gr_lke.ActiveRow.Cells["loai_bp"].Text;
            int huyen = 0;
            // A district that won't convert aborts pricing before anything in the row is changed.
            try { huyen = chuyen.OBJ_I(gr_lke.ActiveRow.Cells["huyen"].Text.Trim()); }
            catch { MessageBox.Show("Lỗi: huyện không hợp lệ"); return; }

            string ct = "";
            // With chk_dtac ticked, the rate table comes from ma_bcuoc and falls back to "0" when
            // nothing is selected; otherwise the row's own bang_cuoc is reused.
            if (chk_dtac.Checked)
            {
                try { ct = ma_bcuoc.SelectedValue.ToString(); } catch { ct = "0"; }
            }
            else
            {
                ct = (gr_lke.ActiveRow.Cells["bang_cuoc"].Value).ToString();
            }
            try
            {
                // When FQL_KTRA("khai_thac") is "C" and b_so_id_ctu is "0", the table is blanked
                // here. Just below, it is put back to the row's bang_cuoc when that is neither "0"
                // nor blank, so the net result is the row's table or blank.
                if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                {
                    ct = "";
                }
            }
            catch { }
            if (gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString() != "0" & gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString() != "")
            {
                if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                {
                    ct = gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString();
                }
            }
            // Zeroed first so that a lookup ending in an error leaves 0 in the row, not the
            // previous charge.
            gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = 0;
            string b_gui_di = tinh_gui.Text;
            // The entry date text is turned into a number by CNG_SO and passed as the pricing
            // date.
            int b_ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
            try
            {
                DataTable dt = P_CUOC_CHINH(1, ma_kh, ct, b_loai_bp, kl, tinh, huyen, qte, b_gui_di, b_ngay_ht);
                //-------------------------
                if (gr_lke.ActiveRow.Index == 0)
                {
                    // Only the first grid row sets the document currency from the result, with
                    // blank treated as VND.
                    ma_nt.Text = dt.Rows[0]["ma_nt"].ToString();
                    if (ma_nt.Text == "") ma_nt.Text = "VND";
                }
                int i_stt = 0;
                try
                {
                    i_stt = gr_lke.ActiveCell.Row.Index;
                }
                catch { }
                // For these units the currency set by the first row binds all later rows: a bill
                // whose result currency differs is refused and its cuoc_chinh stays 0. i_stt falls
                // back to 0 when there is no active cell.
                if (kt.ma_dvi == "270" || kt.ma_dvi == "490" || kt.ma_dvi == "320"
                  || kt.ma_dvi == "680" || kt.ma_dvi == "681" || kt.ma_dvi == "682"
                  || kt.ma_dvi == "683" || kt.ma_dvi == "684" || kt.ma_dvi == "685"
                  || kt.ma_dvi == "686" || kt.ma_dvi == "687" || kt.ma_dvi == "688"
                  )
                {
                    if (i_stt == 0)
                    {
                        ma_nt.Text = dt.Rows[0]["ma_nt"].ToString();
                    }
                    if (i_stt > 0)
                    {
                        if (ma_nt.Text != dt.Rows[0]["ma_nt"].ToString())
                        {
                            MessageBox.Show("loi: Bill khác loại tiền với bill đã nhập trong chứng từ :loi");
                            return;
                        }
                    }
                    // For a USD result the six money columns get a mask with a decimal part, so
                    // fractional amounts show.
                    if (dt.Rows[0]["ma_nt"].ToString() == "USD")
                    {
                        string smask = "###.###.###";
                        if (kt.ma_dvi == "231")
                            smask += ".##";
                        else smask += ".####";
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = smask;
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = smask;
                        gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = smask;
                        gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = smask;
                        gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = smask;
                        gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = smask;
                    }
                }
                // The zero-rate check is skipped for unit 250 with the listed customers and for
                // the listed units, so those can keep a main charge of 0. All others stop with
                // "chưa khai cước" when column 0 is "0".
                if (kt.ma_dvi == "250" && (ma_kh == "TTHY" || ma_kh == "TTCM" || ma_kh == "TTHCM" || ma_kh == "TTBG" || ma_kh == "TTBN"))
                {
                }
                else
                if (kt.ma_dvi == "520" || kt.ma_dvi == "720" || kt.ma_dvi == "740" || kt.ma_dvi == "741"
                  || kt.ma_dvi == "150" || kt.ma_dvi == "641" || kt.ma_dvi == "320" || kt.ma_dvi == "540" || kt.ma_dvi == "330" || kt.ma_dvi == "310"
                  || kt.ma_dvi == "631"
                  || kt.ma_dvi == "620" || kt.ma_dvi == "850"
                  || kt.ma_dvi == "470")
                {
                }
                else
                    if (dt.Rows[0][0].ToString() == "0")
                {
                    MessageBox.Show("Lỗi: chưa khai cước");
                    return;
                }
                // Result columns are read by position: 0 is the main charge, 4 goes to cuoc_hx and
                // 2 to b_phu_phi. The rate table actually used is written back to bang_cuoc.
                gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = dt.Rows[0][0].ToString();
                gr_lke.ActiveRow.Cells["bang_cuoc"].Value = ct;
                gr_lke.ActiveRow.Cells["cuoc_hx"].Value = dt.Rows[0][4].ToString();
                b_phu_phi = chuyen.OBJ_N(dt.Rows[0][2].ToString());
            }
            catch (SqlException se)
            {
                MessageBox.Show("loi: " + se.Message);
                return;
            }
            catch (Exception er)
            {
                // This also catches the case where P_CUOC_CHINH returned an empty table, since
                // dt.Rows[0] then throws.
                MessageBox.Show("loi: " + er.Message);
                return;
            }
            // Totals are recomputed only after a successful lookup.
            tong_cuoc1();
        }
        /// <summary>
        /// Row-index version of cuoc_chinh1, used to reprice any row. It has no unit-210 weight
        /// step, and qte depends only on USD. It makes no currency consistency check and has a
        /// shorter exemption list. It also writes column 1 to cuoc_phat, and it ends with
        /// tong_cuoc_dong for the same row.
        /// </summary>
        private void cuoc_chinh_dong(int b_dong)
        {
            string tinh = gr_lke.Rows[b_dong].Cells["tinh"].Text;
            string ma_kh = gr_lke.Rows[b_dong].Cells["ma_kh"].Text;
            string kl = gr_lke.Rows[b_dong].Cells["kluong"].Text.Replace("_", "").Replace(",", "").Trim();
            //-------------                       
            int qte = 0;
            if (ma_nt.Text == "USD") qte = 1;
            string b_loai_bp = gr_lke.Rows[b_dong].Cells["loai_bp"].Text;
            int huyen = 0;
            try { huyen = chuyen.OBJ_I(gr_lke.Rows[b_dong].Cells["huyen"].Text.Trim()); }
            catch { MessageBox.Show("Lỗi: huyện không hợp lệ"); return; }
            string ct = "";
            if (chk_dtac.Checked)
            {
                try { ct = ma_bcuoc.SelectedValue.ToString(); } catch { ct = "0"; }
            }
            else
            {
                ct = (gr_lke.Rows[b_dong].Cells["bang_cuoc"].Value).ToString();
            }
            try
            {
                // b_so_id_ctu is not checked and the row's bang_cuoc is not restored, so in this
                // mode the procedure always receives a blank rate table.
                if (lenh.FQL_KTRA("khai_thac") == "C")
                {
                    ct = "";
                }
            }
            catch { }
            gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Value = 0;
            string b_gui_di = tinh_gui.Text;
            int b_ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
            se.se_nsd kt = se.Fse_KTRA();
            try
            {
                DataTable dt = P_CUOC_CHINH(1, ma_kh, ct, b_loai_bp, kl, tinh, huyen, qte, b_gui_di, b_ngay_ht);

                if (kt.ma_dvi == "250" && (ma_kh == "TTHY" || ma_kh == "TTCM" || ma_kh == "TTHCM" || ma_kh == "TTBG" || ma_kh == "TTBN"))
                {
                }
                else
                if (kt.ma_dvi == "520" || kt.ma_dvi == "740" || kt.ma_dvi == "741" || kt.ma_dvi == "641" || kt.ma_dvi == "320")
                {
                }
                else
                        if (dt.Rows[0][0].ToString() == "0")
                {
                    MessageBox.Show("Lỗi: chưa khai cước");
                    return;
                }


                gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Value = dt.Rows[0][0].ToString();
                gr_lke.Rows[b_dong].Cells["bang_cuoc"].Value = ct;
                // Only this row-index version writes cuoc_phat, from result column 1.
                gr_lke.Rows[b_dong].Cells["cuoc_phat"].Value = dt.Rows[0][1].ToString();
                gr_lke.Rows[b_dong].Cells["cuoc_hx"].Value = dt.Rows[0][4].ToString();
                b_phu_phi = chuyen.OBJ_N(dt.Rows[0][2].ToString());
            }
            catch (SqlException se)
            {
                MessageBox.Show("loi: " + se.Message);
                return;
            }
            catch (Exception er)
            {
                MessageBox.Show("loi: " + er.Message);
                return;
            }
            tong_cuoc_dong(b_dong);
        }
        //---------------
        private DataTable P_CUOC_CHINH(int b_kieu, string b_ma_kh,
            string b_ma_dtac, string b_loai_bp, string b_kl, string b_tinh,
            int b_huyen, int b_qte, string b_gui_tu, int b_ngay_ht)
        {
            // Values go to CPN_GTRI_CUOC_CHINH_1 by position in this order, with the weight passed
            // as text.
            object[] p = { b_kieu, b_ma_kh, b_ma_dtac, b_loai_bp, b_kl, b_tinh,
                    b_huyen, b_qte, b_gui_tu ,b_ngay_ht};
            DataTable dt = new DataTable();
            try
            {
                dt = dbsql.Fdt_LKE(p, "CPN_GTRI_CUOC_CHINH_1");
            }
            catch (Exception er) { MessageBox.Show(er.Message); }
            // On error a message has already been shown and the table has no rows, so callers that
            // index Rows[0] throw into their own catch.
            return dt;
        }
        #endregion
        #region cước DV
        /// <summary>
        /// Prices extra services. It returns a zero-column table when b_dv is blank, the
        /// procedure's result on success, or a one-column table "loi" holding the error text.
        /// Callers detect the error case by Columns.Count == 1.
        /// </summary>
        private DataTable P_CUOC_DV(int b_kieu, string b_ma_kh,
           string b_ma_dtac, string b_dv, string b_kl, string b_tinh,
           int b_huyen, int b_qte, string b_kgia, string b_cchinh, string b_noi_gui, int b_ngay_ht)
        {

            // p carries eleven values with 2 first and no date; p2 below adds the date as a
            // twelfth.
            object[] p = { 2, b_ma_kh, b_ma_dtac, b_dv, b_kl, b_tinh,
                    b_huyen, b_qte, b_kgia, b_cchinh, b_noi_gui};

            DataTable dt = new DataTable();
            se.se_nsd kk = se.Fse_KTRA();
            try
            {
                if (b_dv.Trim() != "")
                {
                    object[] p2 = { 2, b_ma_kh, b_ma_dtac, b_dv, b_kl, b_tinh,
                    b_huyen, b_qte, b_kgia, b_cchinh, b_noi_gui,b_ngay_ht};
                    // Unit 520 uses CPN_GTRI_CUOC_DV_LS with the date; every other unit uses
                    // CPN_GTRI_CUOC_DV_1 without it.
                    if (kk.ma_dvi == "520")
                    {
                        dt = dbsql.Fdt_LKE(p2, "CPN_GTRI_CUOC_DV_LS");
                    }
                    else
                        dt = dbsql.Fdt_LKE(p, "CPN_GTRI_CUOC_DV_1");
                }
            }
            catch (Exception er)
            {
                // dt is still the empty table when the call throws, so one column and one row give
                // the single-column error shape.
                dt.Columns.Add("loi");
                dt.Rows.Add();
                dt.Rows[0][0] = er.Message;
            }
            return dt;
        }
        /// <summary>
        /// Prices the extra services of the active row, writing the cuoc sum to cuoc_bs and the
        /// cuoc_dtac sum to cuoc_phat_bs. It sends the row's current cuoc_chinh, so the main charge
        /// should be priced first. An unexpected error sets cuoc_bs to 0 and leaves cuoc_phat_bs as
        /// it was.
        /// </summary>
        private void cuoc_bs1()
        {
            try
            {
                se.se_nsd kt = se.Fse_KTRA();
                double b_cuoc = 0, b_cuoc_dtac = 0, b_cuoc_cod_ed = 0, b_cuoc_cod_ed_dtac = 0;
                DataTable dt = new DataTable();
                string b_dv = gr_lke.ActiveRow.Cells["vung_sau"].Text;
                string so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                try
                {
                    // Services already priced for this so_hieu in se.dv_gt are not priced again:
                    // their cuoc and cuoc_dtac are summed, and their code is cut from the list.
                    // Regex.Replace treats the code as a pattern.
                    if (se.dv_gt.Rows.Count > 0)
                    {
                        for (int i = 0; i < se.dv_gt.Rows.Count; i++)
                        {
                            if (se.dv_gt.Rows[i]["so_hieu"].ToString() == so_hieu)
                            {
                                b_cuoc_cod_ed += chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc"].ToString());
                                b_dv = Regex.Replace(b_dv, se.dv_gt.Rows[i]["ma"].ToString(), "");
                                b_cuoc_cod_ed_dtac += chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc_dtac"].ToString());
                            }
                        }
                        // Tidies the list after removals: "X,Y,Z" minus "Y" gives "X,,Z" and then
                        // "X,Z", and ",Y" loses its leading comma. If the list ends up empty,
                        // Substring throws and the empty catch keeps it empty, so no service is
                        // priced.
                        b_dv = Regex.Replace(b_dv, ",,", ",");
                        if (b_dv.Substring(0, 1) == ",") b_dv = b_dv.Substring(1);
                    }
                }
                catch (Exception) { }
                if (b_dv.Trim() != "")
                {
                    string ct = "";
                    // The rate table comes from ma_bcuoc whatever chk_dtac says, is blank when
                    // nothing is selected, and is cleared under the same khai_thac "C" and
                    // b_so_id_ctu "0" condition as the main charge.
                    try { ct = ma_bcuoc.SelectedValue.ToString(); } catch { }
                    try
                    {
                        if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                        {
                            ct = "";
                        }
                    }
                    catch { }
                    // Only commas are stripped here, unlike the main-charge weight.
                    string kl = gr_lke.ActiveRow.Cells["kluong"].Text.Replace(",", "");
                    string makh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                    string tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
                    int huyen = 0;
                    // The district flag is 1 only for the exact text "1"; any other text gives 0
                    // without error.
                    if (gr_lke.ActiveRow.Cells["huyen"].Text == "1") huyen = 1;
                    int qte = 0;
                    string dv = b_dv;
                    // Any currency other than VND, blank included, counts as foreign here.
                    if (ma_nt.Text != "VND") qte = 1;
                    // b_loi_dv is cleared before pricing and set to "loi" when the call throws, so
                    // it reflects whether the last service pricing failed.
                    b_loi_dv = "";
                    string b_gui_di = tinh_gui.Text;
                    int b_ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
                    try
                    {
                        if (dv.Trim() != "")
                        {
                            string cuoc_c = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Replace(",", "");
                            dt = P_CUOC_DV(2, makh, ct, dv, kl, tinh, huyen, qte, "0", cuoc_c, b_gui_di, b_ngay_ht);
                            // On the error shape, unit 220 carries on with a service charge of 0;
                            // other units show the error and return without touching the grid.
                            if (dt.Columns.Count == 1)
                            {
                                if (kt.ma_dvi == "220") { } else { MessageBox.Show(dt.Rows[0]["loi"].ToString()); return; }
                            }
                            else
                            {
                                // The sums are kept in b_tem_cuoc_dv and b_tem_cuoc_dv_dtac, and
                                // each result row is tagged with so_hieu and kgia "0" before
                                // storage.
                                b_cuoc = bang.Fn_TIM_TONG(dt, "cuoc");
                                b_cuoc_dtac = bang.Fn_TIM_TONG(dt, "cuoc_dtac");
                                b_tem_cuoc_dv = b_cuoc;
                                b_tem_cuoc_dv_dtac = b_cuoc_dtac;
                                bang.P_THEM_COL(ref dt, "so_hieu", so_hieu);
                                bang.P_THEM_COL(ref dt, "kgia", "0");
                            }
                        }
                    }
                    catch (Exception ex) { MessageBox.Show(ex.Message); b_loi_dv = "loi"; return; }
                    try
                    {
                        // Replaces this bill's rows in b_dt_dv_cd, so repricing a bill does not
                        // duplicate its services. If the merge throws, the whole table becomes a
                        // copy of this result.
                        bang.P_BO_HANG(ref b_dt_dv_cd, "so_hieu", so_hieu);
                        bang.P_THEM_HANG(ref b_dt_dv_cd, dt);
                    }
                    catch { b_dt_dv_cd = dt.Copy(); }
                }
                else b_cuoc = 0;
                // tinh_cuoc_cod_tem runs before b_tem_cuoc_cod and b_tem_cuoc_cod_dtac are read.
                // For example, services of 5000 and 3000, b_tem_cuoc_cod of 12000 and 2000 already
                // priced in se.dv_gt give a cuoc_bs of 22000.
                tinh_cuoc_cod_tem();
                b_cuoc += b_tem_cuoc_cod + b_cuoc_cod_ed;
                b_cuoc_dtac += b_tem_cuoc_cod_dtac + b_cuoc_cod_ed_dtac;
                gr_lke.ActiveRow.Cells["cuoc_bs"].Value = b_cuoc;
                gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = b_cuoc_dtac;
            }
            catch (Exception) { gr_lke.ActiveRow.Cells["cuoc_bs"].Value = 0; }
        }
        /// <summary>
        /// Runs the same service pricing as cuoc_bs1 for the active row but only fills
        /// b_tem_cuoc_dv and b_tem_cuoc_dv_dtac. It writes no grid cell and leaves b_dt_dv_cd
        /// alone. Both fields start at 0, so any early return, blank list or error leaves them at
        /// 0.
        /// </summary>
        private void cuoc_bs_temp()
        {//bien b_cuoc_dv lam bein tam luu da tinh de biet dv khac duoc hay ko
            b_tem_cuoc_dv = 0;
            b_tem_cuoc_dv_dtac = 0;
            try
            {
                double b_cuoc = 0, b_cuoc_dtac = 0, b_cuoc_cod_ed = 0, b_cuoc_cod_ed_dtac = 0;
                DataTable dt = new DataTable();
                string b_dv = gr_lke.ActiveRow.Cells["vung_sau"].Text;
                string so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                try
                {
                    if (se.dv_gt.Rows.Count > 0)
                    {
                        for (int i = 0; i < se.dv_gt.Rows.Count; i++)
                        {
                            if (se.dv_gt.Rows[i]["so_hieu"].ToString() == so_hieu)
                            {
                                b_cuoc_cod_ed += chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc"].ToString());
                                b_dv = Regex.Replace(b_dv, se.dv_gt.Rows[i]["ma"].ToString(), "");
                                b_cuoc_cod_ed_dtac += chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc_dtac"].ToString());
                            }
                        }
                        b_dv = Regex.Replace(b_dv, ",,", ",");
                        if (b_dv.Substring(0, 1) == ",") b_dv = b_dv.Substring(1);
                    }
                }
                catch (Exception) { }
                if (b_dv.Trim() != "")
                {
                    string ct = "";
                    try { ct = ma_bcuoc.SelectedValue.ToString(); } catch { }
                    try
                    {
                        if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                        {
                            ct = "";
                        }
                    }
                    catch { }
                    string kl = gr_lke.ActiveRow.Cells["kluong"].Text.Replace(",", "");
                    string makh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                    string tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
                    string cuoc_c = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Replace(",", "");
                    int huyen = 0;
                    if (gr_lke.ActiveRow.Cells["huyen"].Text == "1") huyen = 1;
                    int qte = 0;
                    string dv = b_dv;
                    if (ma_nt.Text != "VND") qte = 1;
                    b_loi_dv = "";
                    string b_gui_di = tinh_gui.Text;
                    int b_ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
                    try
                    {
                        if (dv.Trim() != "")
                        {
                            dt = P_CUOC_DV(2, makh, ct, dv, kl, tinh, huyen, qte, "0", cuoc_c, b_gui_di, b_ngay_ht);
                            if (dt.Columns.Count == 1)
                            {
                                MessageBox.Show(dt.Rows[0]["loi"].ToString());
                                return;
                            }
                            b_cuoc = bang.Fn_TIM_TONG(dt, "cuoc");
                            b_cuoc_dtac = bang.Fn_TIM_TONG(dt, "cuoc_dtac");
                            b_tem_cuoc_dv = b_cuoc;
                            b_tem_cuoc_dv_dtac = b_cuoc_dtac;
                        }
                    }
                    catch (Exception ex) { MessageBox.Show(ex.Message); b_loi_dv = "loi"; return; }
                }
                else b_cuoc = 0;
            }
            catch (Exception)
            {
                b_tem_cuoc_dv = 0;
                b_tem_cuoc_dv_dtac = 0;
            }
        }
        /// <summary>
        /// Row-index version of cuoc_bs1. It takes COD charges from se.ket_qua instead of
        /// tinh_cuoc_cod_tem and sends "0" as the main charge. It keeps the rate table in khai_thac
        /// "C" mode and leaves b_tem_cuoc_dv unchanged.
        /// </summary>
        private void cuoc_bs_dong(int b_dong)
        {
            try
            {
                double b_cuoc = 0, b_cuoc_dtac = 0, b_cuoc_cod = 0, b_cuoc_dtac_cod = 0, b_cuoc_cod_ed = 0, b_cuoc_cod_ed_dtac = 0;
                DataTable dt = new DataTable();
                string b_dv = gr_lke.Rows[b_dong].Cells["vung_sau"].Text;
                string sohieu = gr_lke.Rows[b_dong].Cells["so_hieu"].Text;
                // When the list holds "COD", this bill's row in se.ket_qua gives the COD charge as
                // cuoc_cod plus cuoc_ct, and the dtac pair likewise. "COD" is then dropped from
                // the list so it is not priced again.
                if (b_dv.Contains("COD"))
                {
                    // Any exception from this lookup ends in the outer catch, which sets cuoc_bs
                    // to 0.
                    int tmr = bang.Fi_TIM_ROW(se.ket_qua, "so_hieu", sohieu);
                    b_cuoc_cod = chuyen.OBJ_N(se.ket_qua.Rows[tmr]["cuoc_cod"]) + chuyen.OBJ_N(se.ket_qua.Rows[tmr]["cuoc_ct"]);
                    b_cuoc_dtac_cod = chuyen.OBJ_N(se.ket_qua.Rows[tmr]["cuoc_cod_dtac"]) + chuyen.OBJ_N(se.ket_qua.Rows[tmr]["cuoc_ct_dtac"]);
                    b_dv = b_dv.Replace("COD", "");
                    b_dv = b_dv.Replace(",,", ",");
                }
                try
                {
                    if (se.dv_gt.Rows.Count > 0)
                    {
                        for (int i = 0; i < se.dv_gt.Rows.Count; i++)
                        {
                            if (se.dv_gt.Rows[i]["so_hieu"].ToString() == sohieu)
                            {
                                b_cuoc_cod_ed += chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc"].ToString());
                                b_dv = Regex.Replace(b_dv, se.dv_gt.Rows[i]["ma"].ToString(), "");
                                b_cuoc_cod_ed_dtac += chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc_dtac"].ToString());
                            }
                        }
                        b_dv = Regex.Replace(b_dv, ",,", ",");
                        if (b_dv.Substring(0, 1) == ",") b_dv = b_dv.Substring(1);
                    }
                }
                catch (Exception) { }
                if (b_dv.Trim() != "")
                {
                    string ct = "";
                    try { ct = ma_bcuoc.SelectedValue.ToString(); }
                    catch { }
                    string kl = gr_lke.Rows[b_dong].Cells["kluong"].Text.Replace(",", "");
                    string makh = gr_lke.Rows[b_dong].Cells["ma_kh"].Text;
                    string tinh = gr_lke.Rows[b_dong].Cells["tinh"].Text;
                    int huyen = 0;
                    if (gr_lke.Rows[b_dong].Cells["huyen"].Text == "1") huyen = 1;
                    int qte = 0;
                    string dv = b_dv;
                    if (ma_nt.Text != "VND") qte = 1;
                    b_loi_dv = "";
                    string b_gui_di = tinh_gui.Text;
                    int b_ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
                    try
                    {
                        if (dv.Trim() != "")
                        {
                            // "0" is sent as the main charge instead of the row's cuoc_chinh.
                            dt = P_CUOC_DV(2, makh, ct, dv, kl, tinh, huyen, qte, "0", "0",
                                b_gui_di, b_ngay_ht);
                            if (dt.Columns.Count == 1)
                            {
                                MessageBox.Show(dt.Rows[0]["loi"].ToString());
                                return;
                            }
                            b_cuoc = bang.Fn_TIM_TONG(dt, "cuoc");
                            b_cuoc_dtac = bang.Fn_TIM_TONG(dt, "cuoc_dtac");
                            bang.P_THEM_COL(ref dt, "so_hieu", sohieu);
                            bang.P_THEM_COL(ref dt, "kgia", "0");
                        }
                    }
                    catch (Exception ex) { MessageBox.Show(ex.Message); b_loi_dv = "loi"; return; }
                    try
                    {
                        bang.P_BO_HANG(ref b_dt_dv_cd, "so_hieu", sohieu);
                        bang.P_THEM_HANG(ref b_dt_dv_cd, dt);
                    }
                    catch { b_dt_dv_cd = dt.Copy(); }
                }
                else b_cuoc = 0;
                // For example, services of 5000, COD of 10000 plus 2000 from se.ket_qua and
                // nothing in se.dv_gt give a cuoc_bs of 17000.
                b_cuoc += b_cuoc_cod + b_cuoc_cod_ed;
                b_cuoc_dtac += b_cuoc_dtac_cod + b_cuoc_cod_ed_dtac;
                gr_lke.Rows[b_dong].Cells["cuoc_bs"].Value = b_cuoc;
                gr_lke.Rows[b_dong].Cells["cuoc_phat_bs"].Value = b_cuoc_dtac;
            }
            catch (Exception) { gr_lke.Rows[b_dong].Cells["cuoc_bs"].Value = 0; }
        }
        #endregion
    }
}
