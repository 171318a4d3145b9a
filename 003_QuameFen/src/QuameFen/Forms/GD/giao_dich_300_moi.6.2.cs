/*
 * Computes freight charges for bills in the grid gr_lke. The main charge comes from stored
 * procedure CPN_GTRI_CUOC_CHINH_1 through P_CUOC_CHINH, and supplementary service charges come
 * from CPN_GTRI_CUOC_DV_1 through P_CUOC_DV. The active-row routines (cuoc_chinh1, cuoc_bs1,
 * cuoc_bs_temp) work on gr_lke.ActiveRow, and the _dong routines take an explicit row index. State
 * is shared through form fields (b_phu_phi, b_tem_cuoc_dv, b_tem_cuoc_dv_dtac, b_loi_dv,
 * b_dt_dv_cd) and through session tables on se (b_dt_sk, dv_gt, ket_qua, b_dt_ma_kh). cuoc_bs1
 * reads the cuoc_chinh cell that cuoc_chinh1 writes, so the main charge should be computed first;
 * each main-charge routine then hands off to its total routine.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using System.Data.SqlClient;
using Infragistics.Shared;
using System.Text.RegularExpressions;
using Point = System.Drawing.Point;
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_300_moi : fnhap
    {
        /// <summary>
        /// Looks up a surcharge for the active row with CPN_HOI_PPNL and stores the first result
        /// cell in b_phu_phi, but only while b_phu_phi is still 0, so a value that is already set
        /// is kept. The grid cells are read before the try, so calling this with no active row
        /// throws to the caller.
        /// </summary>
        void P_HOI_PPNL()
        {
            se.se_nsd b_nsd = se.Fse_KTRA();

            string tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
            string ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
            // For ma_dvi 190 the grid holds a ten_tat value, which P_HOI_MA_kh translates to the
            // ma column of se.b_dt_ma_kh before the query.
            if (b_nsd.ma_dvi == "190")
            {
                ma_kh = P_HOI_MA_kh(ma_kh);
            }
            string huyen = gr_lke.ActiveRow.Cells["huyen"].Text;
            string loai_bp = gr_lke.ActiveRow.Cells["loai_bp"].Text;
            string noi_gui = this.tinh_gui.Text;
            // The array order is the order in which the values are handed to CPN_HOI_PPNL.
            object[] lke = { ma_kh, loai_bp, tinh, huyen, noi_gui };
            DataTable dt0 = new DataTable();

            try
            {
                dt0 = dbsql.Fdt_LKE(lke, "CPN_HOI_PPNL");
                if (b_phu_phi == 0)
                {
                    try
                    {
                        // An empty result (no Rows[0]) or a non-integer such as "12.5" throws here
                        // and is swallowed, so b_phu_phi stays 0.
                        b_phu_phi = int.Parse(dt0.Rows[0][0].ToString());
                    }
                    catch
                    {
                    }
                }
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message);
            }
        }

        /// <summary>
        /// Computes the main charge for the active row. It resolves the customer, weight, district
        /// and tariff, calls P_CUOC_CHINH, and writes cuoc_chinh, bang_cuoc, cuoc_phat and cuoc_hx.
        /// It sets b_phu_phi and calls tong_cuoc1 only when every step succeeds. Every error path
        /// shows a message and returns, leaving cuoc_chinh at 0.
        /// </summary>
        private void cuoc_chinh1()
        {
            se.se_nsd b_nsd = se.Fse_KTRA();
            string tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
            string ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
            if (b_nsd.ma_dvi == "190")
            {
                ma_kh = P_HOI_MA_kh(ma_kh);
            }
            // Strips underscores and thousands separators, so "1,250_" becomes "1250".
            string kluong = gr_lke.ActiveRow.Cells["kluong"].Text.Replace("_", "").Replace(",", "").Trim();
            // For ma_dvi 210 the weight may be raised to the summed weight of the bill's items.
            // The items come from the cached se.b_dt_sk rows with the same so_id, or, when there
            // are none and so_id exceeds 100000, from CPN_SK_XEM.
            if (b_nsd.ma_dvi == "210")
            {
                string so_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                int kluong1 = 0;
                DataTable dt1 = null;
                int row = -1;
                try
                {
                    row = bang.Fi_TIM_ROW(se.b_dt_sk, "so_id", so_id);
                }
                catch { }
                if (row >= 0)
                {
                    dt1 = bang.Fdt_LOC(se.b_dt_sk, "so_id", so_id);
                }
                else
                {
                    // so_id must parse as a number here, because this parse is not inside a try.
                    if (double.Parse(so_id) > 100000) {
                        try
                        {
                            object[] obj2 = { so_id };
                            dt1 = dbsql.Fdt_LKE(obj2, "CPN_SK_XEM");
                        }
                        catch
                        {
                        }
                    }
                }
                try
                {
                    // Replaces this so_id's rows in the cache with dt1. If the merge throws, the
                    // cache becomes a copy of dt1 when dt1 exists.
                    bang.P_BO_HANG(ref se.b_dt_sk, "so_id", so_id);
                    bang.P_THEM_HANG(ref se.b_dt_sk, dt1);
                }
                catch
                {
                    if (dt1 != null)
                    {
                        se.b_dt_sk = dt1.Copy();
                    }
                }
                try
                {
                    for (int i = 0; i < se.b_dt_sk.Rows.Count; i++)
                    {
                        if (se.b_dt_sk.Rows[i]["so_id"].ToString() == so_id)
                        {
                            // Example: items of kluong 3 × so_luong 4 and kluong 2 × so_luong 5
                            // give 22. A non-integer cell ends the loop and keeps the partial sum.
                            kluong1 += int.Parse(se.b_dt_sk.Rows[i]["kluong"].ToString()) * int.Parse(se.b_dt_sk.Rows[i]["so_luong"].ToString());
                        }
                    }
                }
                catch
                {

                }
                // The item total only ever raises the typed weight. With a typed weight of 20 and
                // an item total of 22, kluong becomes "22"; with a typed 30 it stays "30".
                if (kluong1 > int.Parse(kluong))
                {
                    kluong = kluong1.ToString();
                }

            }
            int qte;
            // qte is 1 for a USD currency, and tn_qt "QT" forces it to 1 even when the currency is
            // VND.
            if (this.ma_nt.Text == "USD") qte = 1; else qte = 0;
            if (this.tn_qt.Text == "QT") qte = 1;
            string loai_bp = gr_lke.ActiveRow.Cells["loai_bp"].Text;
            int loai_bp1 = 0;
            try
            {
                // The district cell must convert through chuyen.OBJ_I. On failure the method
                // returns before cuoc_chinh is touched. The value travels as the b_huyen argument.
                loai_bp1 = chuyen.OBJ_I(gr_lke.ActiveRow.Cells["huyen"].Text.Trim());
            }
            catch
            {
                MessageBox.Show("Lỗi: huyện không hợp lệ");
                return;
            }
            string bcuoc = "";
            // With chk_dtac checked, the tariff comes from the ma_bcuoc combo, and a missing
            // selection makes SelectedValue.ToString throw, giving "0". Otherwise it comes from
            // the row's bang_cuoc cell.
            if (this.chk_dtac.Checked)
            {
                try
                {
                    bcuoc = ma_bcuoc.SelectedValue.ToString();
                }
                catch
                {
                    bcuoc = "0";
                }
            }
            else
            {
                bcuoc = gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString();
            }
            try
            {
                // When FQL_KTRA("khai_thac") returns "C" and b_so_id_ctu is "0", the tariff is
                // cleared. The next block then restores the row's own bang_cuoc if that is neither
                // "0" nor empty, so under that condition the grid value wins and the fallback is
                // an empty tariff.
                if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                {
                    bcuoc = "";
                }
            }
            catch { }
            if (gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString() != "0" & gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString() != "")
            {
                if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                {
                    bcuoc = gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString();
                }
            }

            // Zeroing first means a failed query or a rejected result leaves 0 in the cell, not
            // the previous charge.
            gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = 0;
            string noi_gui = this.tinh_gui.Text;
            // The entry date text is converted by chuyen.CNG_SO into the integer date passed as
            // the last procedure argument.
            int ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
            try
            {
                DataTable dt1 = P_CUOC_CHINH(1, ma_kh, bcuoc, loai_bp, kluong, tinh, loai_bp1, qte, noi_gui, ngay_ht);
                // The first grid row sets the form currency from the result, defaulting to VND
                // when the result column is empty.
                if (gr_lke.ActiveRow.Index == 0)
                {
                    this.ma_nt.Text = dt1.Rows[0]["ma_nt"].ToString();
                    if (this.ma_nt.Text == "") this.ma_nt.Text = "VND";
                }
                // With no active cell the index stays 0, and the row is treated as the first row
                // of the document.
                int index = 0;
                try
                {
                    index = gr_lke.ActiveCell.Row.Index;
                }
                catch
                {

                }
                // For these units all bills in a document must share one currency. The first row
                // sets ma_nt, and a later row with a different ma_nt shows a message and returns
                // with cuoc_chinh left at 0 and no total recomputed.
                if (b_nsd.ma_dvi == "270" || b_nsd.ma_dvi == "490" || b_nsd.ma_dvi == "320" 
                    || b_nsd.ma_dvi == "680" || b_nsd.ma_dvi == "681" || b_nsd.ma_dvi == "682"
                    || b_nsd.ma_dvi == "683" || b_nsd.ma_dvi == "684" || b_nsd.ma_dvi == "685"
                    || b_nsd.ma_dvi == "686"
                    || b_nsd.ma_dvi == "687" || b_nsd.ma_dvi == "688")
                {
                    if (index == 0)
                    {
                        this.ma_nt.Text = dt1.Rows[0]["ma_nt"].ToString();
                    }
                    if (index > 0)
                    {
                        if (this.ma_nt.Text != dt1.Rows[0]["ma_nt"].ToString())
                        {
                            MessageBox.Show("loi: Bill khác loại tiền với bill đã nhập trong chứng từ :loi");
                            return;
                        }
                    }
                    // For USD results the money columns get a decimal part in their display
                    // format: two places for ma_dvi 231 and four otherwise.
                    if (dt1.Rows[0]["ma_nt"].ToString() == "USD")
                    {
                        string f = "###.###.###";
                        if (b_nsd.ma_dvi == "231") f = f + ".##";
                        else
                            f = f + ".####";
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = f;
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = f;
                        gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = f;
                        gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = f;
                        gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = f;
                        gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = f;
                    }
                }

                // A main charge of "0" means no tariff is configured and is rejected. The check is
                // skipped for ma_dvi 250 with the listed customer codes, and for b_kieu_cty 740 or
                // 200.
                if (b_nsd.ma_dvi == "250" && (ma_kh == "TTHY" || ma_kh == "TTCM" || ma_kh == "TTHCM" || ma_kh == "TTBG" || ma_kh == "TTBN"))
                {

                }
                else
                {
                    if (b_kieu_cty == "740" || b_kieu_cty == "200")
                    {

                    }
                    else
                      if (dt1.Rows[0][0].ToString() == "0")
                    {
                        MessageBox.Show("Lỗi: chưa khai cước");
                        return;
                    }
                }




                // Result columns used: 0 is the main charge, 1 goes to cuoc_phat, 2 goes to
                // b_phu_phi and 4 goes to cuoc_hx. If P_CUOC_CHINH returned its empty table,
                // Rows[0] throws into the general catch below.
                gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = dt1.Rows[0][0].ToString();
                gr_lke.ActiveRow.Cells["bang_cuoc"].Value = bcuoc;
                gr_lke.ActiveRow.Cells["cuoc_phat"].Value = dt1.Rows[0][1].ToString();
                gr_lke.ActiveRow.Cells["cuoc_hx"].Value = dt1.Rows[0][4].ToString();
                b_phu_phi = chuyen.OBJ_N(dt1.Rows[0][2].ToString());
            }
            catch (SqlException er)
            {
                MessageBox.Show("loi: " + er.Message);

                return;
            }
            catch (Exception er)
            {
                MessageBox.Show("loi: " + er.Message);
                return;
            }
            // Reached only after a successful write, because every error path above returns first.
            tong_cuoc1();



        }

        /// <summary>
        /// Computes the main charge for row b_dong. Unlike cuoc_chinh1, it does no ma_dvi 190 name
        /// mapping, no 210 weight adjustment and no currency sync, and qte depends only on ma_nt.
        /// Its zero-charge exemption is a fixed ma_dvi list. It finishes with tong_cuoc_dong for
        /// the same row.
        /// </summary>
        private void cuoc_chinh_dong(int b_dong)
        {

            string tinh = gr_lke.Rows[b_dong].Cells["tinh"].Text;
            string ma_kh = gr_lke.Rows[b_dong].Cells["ma_kh"].Text;
            string kluong = gr_lke.Rows[b_dong].Cells["kluong"].Text.Replace("_", "").Replace(",", "").Trim();
            int qte;
            if (this.ma_nt.Text == "USD") qte = 1; else qte = 0;
            string loai_bp = gr_lke.Rows[b_dong].Cells["loai_bp"].Text;

            int loai_bp1 = 0;
            try
            {
                loai_bp1 = chuyen.OBJ_I(gr_lke.Rows[b_dong].Cells["huyen"].Text.Trim());
            }
            catch
            {
                MessageBox.Show("Lỗi: huyện không hợp lệ");
                return;
            }
            string bcuoc = "";
            if (this.chk_dtac.Checked)
            {
                try
                {
                    bcuoc = ma_bcuoc.SelectedValue.ToString();
                }
                catch
                {
                    bcuoc = "0";
                }
            }
            else
            {
                bcuoc = gr_lke.Rows[b_dong].Cells["bang_cuoc"].Value.ToString();
            }
            try
            {
                // Here the "C" permission alone clears the tariff, with no b_so_id_ctu check and
                // no restore from the grid cell.
                if (lenh.FQL_KTRA("khai_thac") == "C")
                {
                    bcuoc = "";
                }
            }
            catch { }

            // As in cuoc_chinh1, the cell is zeroed first so that any failure leaves 0.
            gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Value = 0;
            string noi_gui = this.tinh_gui.Text;
            int ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
            se.se_nsd b_nsd = se.Fse_KTRA();
            try
            {
                DataTable dt1 = P_CUOC_CHINH(1, ma_kh, bcuoc, loai_bp, kluong, tinh, loai_bp1, qte, noi_gui, ngay_ht);

                if (b_nsd.ma_dvi == "250" && (ma_kh == "TTHY" || ma_kh == "TTCM" || ma_kh == "TTHCM" || ma_kh == "TTBG" || ma_kh == "TTBN"))
                {

                }
                else
                {
                    // These units accept a zero main charge; all others get the "chưa khai cước"
                    // message and return with cuoc_chinh at 0.
                    if (b_nsd.ma_dvi == "520" || b_nsd.ma_dvi == "740"
                        || b_nsd.ma_dvi == "741" || b_nsd.ma_dvi == "743"
                        || b_nsd.ma_dvi == "641" || b_nsd.ma_dvi == "320")
                    {

                    }
                    else
                     if (dt1.Rows[0][0].ToString() == "0")
                    {
                        MessageBox.Show("Lỗi: chưa khai cước");
                        return;
                    }
                }




                gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Value = dt1.Rows[0][0].ToString();
                gr_lke.Rows[b_dong].Cells["bang_cuoc"].Value = bcuoc;
                gr_lke.Rows[b_dong].Cells["cuoc_phat"].Value = dt1.Rows[0][1].ToString();
                gr_lke.Rows[b_dong].Cells["cuoc_hx"].Value = dt1.Rows[0][4].ToString();
                b_phu_phi = chuyen.OBJ_N(dt1.Rows[0][2].ToString());
            }
            catch (SqlException er)
            {
                MessageBox.Show("loi: " + er.Message);

                return;
            }
            catch (Exception er)
            {
                MessageBox.Show("loi: " + er.Message);
                return;
            }
            // Runs only after the row was written successfully.
            tong_cuoc_dong(b_dong);



        }
        /// <summary>
        /// Maps a ten_tat to its ma in se.b_dt_ma_kh, using the result of Fi_TIM_ROW directly as
        /// the row index.
        /// </summary>
        private string P_HOI_MA_kh(string b_ten_tat)
        {
            return se.b_dt_ma_kh.Rows[bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ten_tat", b_ten_tat)]["ma"].ToString();

        }
        /// <summary>
        /// Returns the mabc column of the se.b_dt_ma_kh row whose ma matches.
        /// </summary>
        private string P_HOI_BCUOC(string b_ma_kh)
        {
            return se.b_dt_ma_kh.Rows[bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b_ma_kh)]["mabc"].ToString();

        }
        /// <summary>
        /// Reverse of P_HOI_MA_kh: it returns the ten_tat for a ma.
        /// </summary>
        private string P_HOI_TEN_TAT(string b_ma_kh)
        {
            return se.b_dt_ma_kh.Rows[bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b_ma_kh)]["ten_tat"].ToString();

        }
        /// <summary>
        /// Sends the ten arguments in declaration order to CPN_GTRI_CUOC_CHINH_1. On failure it
        /// shows the message and returns an empty table, so callers fail on Rows[0] and fall into
        /// their own catch.
        /// </summary>
        private DataTable P_CUOC_CHINH(int b_kieu, string b_ma_kh, string b_ma_dtac, string b_loai_bp, string b_kl, string b_tinh, int b_huyen, int b_qte, string b_gui_tu, int b_ngay_ht)
        {
            object[] lke = { b_kieu, b_ma_kh, b_ma_dtac, b_loai_bp, b_kl, b_tinh, b_huyen, b_qte, b_gui_tu, b_ngay_ht };
            DataTable dt = new DataTable();
            try
            {
                dt = dbsql.Fdt_LKE(lke, "CPN_GTRI_CUOC_CHINH_1");
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message);
            }
            return dt;

        }
        /// <summary>
        /// Queries supplementary service charges. A blank service list returns an empty table
        /// without calling the database. A failure returns a one-column "loi" table holding the
        /// message, which callers detect with Columns.Count == 1. The first value sent is always 2.
        /// </summary>
        private DataTable P_CUOC_DV(int b_kieu, string b_ma_kh, string b_ma_dtac, string b_dv, string b_kl, string b_tinh, int b_huyen, int b_qte, string b_kgia, string b_cchinh, string b_noi_gui, int b_ngay_ht)
        {
            object[] lke = { 2, b_ma_kh, b_ma_dtac, b_dv, b_kl, b_tinh, b_huyen, b_qte, b_kgia, b_cchinh, b_noi_gui };
            DataTable dt2 = new DataTable();
            se.se_nsd b_nsd = se.Fse_KTRA();
            try
            {
                if (b_dv.Trim() != "")
                {
                    object[] lke1 = { 2, b_ma_kh, b_ma_dtac, b_dv, b_kl, b_tinh, b_huyen, b_qte, b_kgia, b_cchinh, b_noi_gui, b_ngay_ht };
                    dt2 = dbsql.Fdt_LKE(lke, "CPN_GTRI_CUOC_DV_1");

                }
            }
            catch (Exception er)
            {
                // Builds the error shape callers test for: a single column "loi" with one row
                // holding the message.
                dt2.Columns.Add("loi");
                dt2.Rows.Add();
                dt2.Rows[0][0] = er.Message;

            }
            return dt2;

        }
        /// <summary>
        /// Computes the supplementary charge for the active row. It sums charges for services
        /// already listed in se.dv_gt, queries the remaining service codes, adds the COD amounts
        /// from tinh_cuoc_cod_tem, and writes cuoc_bs and cuoc_phat_bs. It also caches the
        /// per-service rows in b_dt_dv_cd under the bill's so_hieu.
        /// </summary>
        private void cuoc_bs1()
        {
            try
            {
                se.se_nsd b_nsd = se.Fse_KTRA();
                double cuoc_dv = 0;
                double cuoc_dv_dtac = 0;
                double cuoc_ct = 0;
                double cuoc_ct_dtac = 0;
                DataTable dt1 = new DataTable();
                string dv = gr_lke.ActiveRow.Cells["vung_sau"].Text;
                string so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                // Services listed in se.dv_gt for this so_hieu are priced from that table and
                // removed from the code list. Example: "COD,BP,HT" with a dv_gt row for "BP" at
                // 5000 becomes "COD,,HT", then "COD,HT", with cuoc_ct 5000. A leading comma is
                // then stripped. If the list ends up empty, Substring throws and the swallowed
                // error leaves dv as "".
                try
                {
                    if (se.dv_gt.Rows.Count > 0)
                    {
                        for (int i = 0; i < se.dv_gt.Rows.Count; i++)
                        {
                            if (se.dv_gt.Rows[i]["so_hieu"].ToString() == so_hieu)
                            {
                                cuoc_ct += chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc"].ToString());
                                dv = Regex.Replace(dv, se.dv_gt.Rows[i]["ma"].ToString(), "");
                                cuoc_ct_dtac += chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc_dtac"].ToString());
                            }
                        }
                        dv = Regex.Replace(dv, ",,", ",");
                        if (dv.Substring(0, 1) == ",") dv = dv.Substring(1);
                    }
                }
                catch (Exception er)
                {

                }
                // Only codes that remain go to the service query; otherwise the service part is 0.
                if (dv.Trim() != "")
                {
                    string bcuoc = "";
                    try
                    {
                        bcuoc = ma_bcuoc.SelectedValue.ToString();
                    }
                    catch { }
                    try
                    {
                        // Same permission rule as the main charge: "C" with b_so_id_ctu "0" sends
                        // an empty tariff.
                        if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                        {
                            bcuoc = "";
                        }
                    }
                    catch { }
                    string kluong = gr_lke.ActiveRow.Cells["kluong"].Text.Replace(",", "");
                    string ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                    if (b_nsd.ma_dvi == "190")
                    {
                        ma_kh = P_HOI_MA_kh(ma_kh);
                    }
                    string tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
                    int huyen = 0;
                    // Here the district flag is 1 only when the cell text is exactly "1", and 0
                    // for any other text.
                    if ((gr_lke.ActiveRow.Cells["huyen"].Text == "1")) huyen = 1;
                    int tn_qt = 0;
                    string ma_dtac = dv;
                    // Any currency other than VND is sent as international (1).
                    if (this.ma_nt.Text != "VND") tn_qt = 1;
                    b_loi_dv = "";
                    string noi_gui = this.tinh_gui.Text;
                    int ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
                    try
                    {
                        if (ma_dtac.Trim() != "")
                        {
                            // Sends the row's current main charge without separators, so
                            // cuoc_chinh must already hold its value.
                            string b_cchinh = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Replace(",", "");
                            dt1 = P_CUOC_DV(2, ma_kh, bcuoc, ma_dtac, kluong, tinh, huyen, tn_qt, "0", b_cchinh, noi_gui, ngay_ht);
                            // A one-column table is P_CUOC_DV's error. For ma_dvi 220 it is
                            // ignored and processing continues; other units show it and return
                            // without touching the grid.
                            if (dt1.Columns.Count == 1)
                            {
                                if (b_nsd.ma_dvi == "220")
                                {

                                }
                                else
                                {
                                    MessageBox.Show(dt1.Rows[0]["loi"].ToString());
                                    return;
                                }
                            }
                            else
                            {

                                // Sums the per-service rows and keeps the totals in b_tem_cuoc_dv
                                // and b_tem_cuoc_dv_dtac. The rows are tagged with so_hieu and
                                // kgia "0" so they can be found and replaced by bill later.
                                cuoc_dv = bang.Fn_TIM_TONG(dt1, "cuoc");
                                cuoc_dv_dtac = bang.Fn_TIM_TONG(dt1, "cuoc_dtac");
                                b_tem_cuoc_dv = cuoc_dv;
                                b_tem_cuoc_dv_dtac = cuoc_dv_dtac;
                                bang.P_THEM_COL(ref dt1, "so_hieu", so_hieu);
                                bang.P_THEM_COL(ref dt1, "kgia", "0");
                            }

                        }
                    }
                    catch (Exception er)
                    {
                        MessageBox.Show(er.Message);
                        b_loi_dv = "loi";
                        return;
                    }
                    try
                    {
                        // Removes this bill's earlier service rows before adding the new ones, so
                        // recalculating a bill does not duplicate rows. If the merge throws,
                        // b_dt_dv_cd is replaced by a copy of dt1.
                        bang.P_BO_HANG(ref b_dt_dv_cd, "so_hieu", so_hieu);
                        bang.P_THEM_HANG(ref b_dt_dv_cd, dt1);
                    }
                    catch
                    {
                        b_dt_dv_cd = dt1.Copy();
                    }
                }
                else cuoc_dv = 0;

                // After tinh_cuoc_cod_tem runs, b_tem_cuoc_cod and b_tem_cuoc_cod_dtac are added
                // in. Example: services 20000, COD 15000 and dv_gt charges 5000 give cuoc_bs
                // 40000.
                tinh_cuoc_cod_tem();
                cuoc_dv += b_tem_cuoc_cod + cuoc_ct;
                cuoc_dv_dtac += b_tem_cuoc_cod_dtac + cuoc_ct_dtac;
                {
                    gr_lke.ActiveRow.Cells["cuoc_bs"].Value = cuoc_dv;
                    gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = cuoc_dv_dtac;
                }
            }
            catch (Exception er)
            {
                // Any other failure sets cuoc_bs to 0 and leaves cuoc_phat_bs unchanged.
                gr_lke.ActiveRow.Cells["cuoc_bs"].Value = 0;
            }

        }
        /// <summary>
        /// Runs the same service pricing as cuoc_bs1 but only sets b_tem_cuoc_dv and
        /// b_tem_cuoc_dv_dtac. It writes no grid cell, leaves b_dt_dv_cd untouched and adds no COD
        /// amount. Both fields are reset first, so an empty service list or any failure leaves them
        /// at 0.
        /// </summary>
        private void cuoc_bs_temp()
        {
            se.se_nsd b_nsd = se.Fse_KTRA();
            b_tem_cuoc_dv = 0;
            b_tem_cuoc_dv_dtac = 0;
            try
            {
                double cuoc_dv = 0;
                double cuoc_dv_dtac = 0;
                double cuoc_ct = 0;
                double cuoc_ct_dtac = 0;
                DataTable dt1 = new DataTable();
                string dv = gr_lke.ActiveRow.Cells["vung_sau"].Text;
                string so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                try
                {
                    // As in cuoc_bs1, services already priced in se.dv_gt are removed from the
                    // code list before the query.
                    if (se.dv_gt.Rows.Count > 0)
                    {
                        for (int i = 0; i < se.dv_gt.Rows.Count; i++)
                        {
                            if (se.dv_gt.Rows[i]["so_hieu"].ToString() == so_hieu)
                            {
                                cuoc_ct += chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc"].ToString());
                                dv = Regex.Replace(dv, se.dv_gt.Rows[i]["ma"].ToString(), "");
                                cuoc_ct_dtac += chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc_dtac"].ToString());
                            }
                        }
                        dv = Regex.Replace(dv, ",,", ",");
                        if (dv.Substring(0, 1) == ",") dv = dv.Substring(1);
                    }
                }
                catch (Exception er)
                {

                }
                if (dv.Trim() != "")
                {
                    string bcuoc = "";
                    try
                    {
                        bcuoc = ma_bcuoc.SelectedValue.ToString();
                    }
                    catch { }
                    try
                    {
                        if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                        {
                            bcuoc = "";
                        }
                    }
                    catch { }
                    string kluong = gr_lke.ActiveRow.Cells["kluong"].Text.Replace(",", "");
                    string ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                    if (b_nsd.ma_dvi == "190")
                    {
                        ma_kh = P_HOI_MA_kh(ma_kh);
                    }
                    string tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
                    string b_cchinh = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Replace(",", "");
                    int huyen = 0;
                    if ((gr_lke.ActiveRow.Cells["huyen"].Text == "1")) huyen = 1;
                    int tn_qt = 0;
                    string ma_dtac = dv;
                    if (this.ma_nt.Text != "VND") tn_qt = 1;
                    b_loi_dv = "";
                    string noi_gui = this.tinh_gui.Text;
                    int ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
                    try
                    {
                        if (ma_dtac.Trim() != "")
                        {
                            dt1 = P_CUOC_DV(2, ma_kh, bcuoc, ma_dtac, kluong, tinh, huyen, tn_qt, "0", b_cchinh, noi_gui, ngay_ht);
                            // Unlike cuoc_bs1, no unit is exempt: an error table always shows its
                            // message and returns with the fields still 0.
                            if (dt1.Columns.Count == 1)
                            {
                                MessageBox.Show(dt1.Rows[0]["loi"].ToString());
                                return;
                            }
                            cuoc_dv = bang.Fn_TIM_TONG(dt1, "cuoc");
                            cuoc_dv_dtac = bang.Fn_TIM_TONG(dt1, "cuoc_dtac");
                            b_tem_cuoc_dv = cuoc_dv;
                            b_tem_cuoc_dv_dtac = cuoc_dv_dtac;
                        }
                    }
                    catch (Exception er)
                    {
                        MessageBox.Show(er.Message);
                        b_loi_dv = "loi";
                        return;
                    }

                }
                else cuoc_dv = 0;



            }
            catch (Exception er)
            {
                // The reset is repeated here because the outer failure can happen after the fields
                // were set.
                b_tem_cuoc_dv = 0;
                b_tem_cuoc_dv_dtac = 0;
            }

        }

        /// <summary>
        /// Computes the supplementary charge for row b_dong. COD and related amounts come from the
        /// bill's row in se.ket_qua instead of tinh_cuoc_cod_tem. There is no ma_dvi 190 mapping
        /// and no permission rule, and "0" is sent as the main charge.
        /// </summary>
        private void cuoc_bs_dong(int b_dong)
        {

            try
            {
                double cuoc_dv = 0;
                double cuoc_dv_dtac = 0;
                double cuoc_ct = 0;
                double cuoc_ct_dtac = 0;
                double cuoc_ct1 = 0;
                double cuoc_ct_dtac1 = 0;
                DataTable dt1 = new DataTable();
                string dv = gr_lke.Rows[b_dong].Cells["vung_sau"].Text;
                string so_hieu = gr_lke.Rows[b_dong].Cells["so_hieu"].Text;

                // When the codes include COD, the bill's se.ket_qua row supplies cuoc_cod +
                // cuoc_ct (and the matching dtac pair), and COD is removed from the list. For
                // example, "COD,BP" becomes ",BP".
                if (dv.Contains("COD"))
                {
                    int d = bang.Fi_TIM_ROW(se.ket_qua, "so_hieu", so_hieu);
                    cuoc_ct = chuyen.OBJ_N(se.ket_qua.Rows[d]["cuoc_cod"]) + chuyen.OBJ_N(se.ket_qua.Rows[d]["cuoc_ct"]);
                    cuoc_ct_dtac = chuyen.OBJ_N(se.ket_qua.Rows[d]["cuoc_cod_dtac"]) + chuyen.OBJ_N(se.ket_qua.Rows[d]["cuoc_ct_dtac"]);
                    dv = dv.Replace("COD", "");
                    dv = dv.Replace(",,", ",");
                }
                // Prices services listed in se.dv_gt separately into cuoc_ct1 and cuoc_ct_dtac1,
                // and strips a leading comma left by either removal step.
                try
                {
                    if (se.dv_gt.Rows.Count > 0)
                    {
                        for (int i = 0; i < se.dv_gt.Rows.Count; i++)
                        {
                            if (se.dv_gt.Rows[i]["so_hieu"].ToString() == so_hieu)
                            {
                                cuoc_ct1 += chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc"].ToString());
                                dv = Regex.Replace(dv, se.dv_gt.Rows[i]["ma"].ToString(), "");
                                cuoc_ct_dtac1 += chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc_dtac"].ToString());
                            }
                        }
                        dv = Regex.Replace(dv, ",,", ",");
                        if (dv.Substring(0, 1) == ",") dv = dv.Substring(1);
                    }
                }
                catch (Exception er)
                {

                }
                if (dv.Trim() != "")
                {
                    string bcuoc = "";
                    try
                    {
                        bcuoc = ma_bcuoc.SelectedValue.ToString();
                    }
                    catch { }
                    string kluong = gr_lke.Rows[b_dong].Cells["kluong"].Text.Replace(",", "");
                    string ma_kh = gr_lke.Rows[b_dong].Cells["ma_kh"].Text;
                    string tinh = gr_lke.Rows[b_dong].Cells["tinh"].Text;
                    int huyen = 0;
                    if ((gr_lke.Rows[b_dong].Cells["huyen"].Text == "1")) huyen = 1;
                    int tn_qt = 0;
                    string ma_dtac = dv;
                    if (this.ma_nt.Text != "VND") tn_qt = 1;
                    b_loi_dv = "";
                    string noi_gui = this.tinh_gui.Text;
                    int ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
                    try
                    {
                        if (ma_dtac.Trim() != "")
                        {
                            dt1 = P_CUOC_DV(2, ma_kh, bcuoc, ma_dtac, kluong, tinh, huyen, tn_qt, "0", "0", noi_gui, ngay_ht);
                            if (dt1.Columns.Count == 1)
                            {
                                MessageBox.Show(dt1.Rows[0]["loi"].ToString());
                                return;
                            }
                            cuoc_dv = bang.Fn_TIM_TONG(dt1, "cuoc");
                            cuoc_dv_dtac = bang.Fn_TIM_TONG(dt1, "cuoc_dtac");
                            bang.P_THEM_COL(ref dt1, "so_hieu", so_hieu);
                            bang.P_THEM_COL(ref dt1, "kgia", "0");
                        }
                    }
                    catch (Exception er)
                    {
                        MessageBox.Show(er.Message);
                        b_loi_dv = "loi";
                        return;
                    }
                    // Replaces this bill's rows in b_dt_dv_cd the same way cuoc_bs1 does, falling
                    // back to a copy of dt1.
                    try
                    {
                        bang.P_BO_HANG(ref b_dt_dv_cd, "so_hieu", so_hieu);
                        bang.P_THEM_HANG(ref b_dt_dv_cd, dt1);
                    }
                    catch
                    {
                        b_dt_dv_cd = dt1.Copy();
                    }
                }
                else cuoc_dv = 0;
                // The row total is the queried services plus the se.ket_qua amounts plus the dv_gt
                // amounts. Example: 20000 + 15000 + 5000 gives 40000.
                cuoc_dv += cuoc_ct + cuoc_ct1;
                cuoc_dv_dtac += cuoc_ct_dtac + cuoc_ct_dtac1;
                {
                    gr_lke.Rows[b_dong].Cells["cuoc_bs"].Value = cuoc_dv;
                    gr_lke.Rows[b_dong].Cells["cuoc_phat_bs"].Value = cuoc_dv_dtac;
                }
            }
            catch (Exception er)
            {
                // Any failure sets cuoc_bs for that row to 0 and leaves cuoc_phat_bs as it was.
                gr_lke.Rows[b_dong].Cells["cuoc_bs"].Value = 0;
            }

        }
    }

}
