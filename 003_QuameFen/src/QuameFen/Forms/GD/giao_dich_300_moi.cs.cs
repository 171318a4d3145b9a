/*
 * Prices waybill rows in the gr_lke grid. The base-rate methods read a row's customer, weight,
 * province, district, rate table and currency, call a stored procedure through P_CUOC_CHINH, and
 * write cuoc_chinh, cuoc_phat, cuoc_hx and bang_cuoc back to the row. They also leave column 2 of
 * the result in b_phu_phi, then hand off to the totalling methods. The add-on methods take the
 * service list in vung_sau, drop services already priced in se.dv_gt, price the rest through
 * P_CUOC_DV, and write cuoc_bs and cuoc_phat_bs. The base-rate job and the add-on job each have an
 * active-row version and a version that takes a row index. cuoc_bs1 and cuoc_bs_temp send the
 * row's cuoc_chinh text, so the base rate should be set first.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.OracleClient;
using System.Linq;
using System.Net.Http.Headers;
using System.Data.Sql;
using System.Net.Http;
using System.Net.Mail;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Windows.Forms;
using ClosedXML;
using ClosedXML.Excel;
using System.Text.RegularExpressions;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_300_moi : Cthuvien.fnhap
    {
        /// <summary>
        /// Fills b_phu_phi from the first cell of the CPN_HOI_PPNL result for the active row, but
        /// only while it is still 0. cuoc_chinh1 overwrites b_phu_phi on success, so a non-zero
        /// value it left wins over this lookup.
        /// </summary>
        void P_HOI_PPNL()
        {
            se.se_nsd nsd_ht = se.Fse_KTRA();
            string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
            string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
            // For unit code 190 the grid's ma_kh text is looked up as a ten_tat in se.b_dt_ma_kh
            // and replaced by that row's ma before being sent.
            if (nsd_ht.ma_dvi == "190") { b_ma_kh = P_HOI_MA_kh(b_ma_kh); }

            string b_tp = gr_lke.ActiveRow.Cells["huyen"].Text;
            string b_lbp = gr_lke.ActiveRow.Cells["loai_bp"].Text;
            string b_gui_tu = tinh_gui.Text;

            object[] b_ts = { b_ma_kh, b_lbp,b_tinh, b_tp, b_gui_tu };
            System.Data.DataTable dt_kq = new System.Data.DataTable();
            try { dt_kq = dbsql.Fdt_LKE(b_ts, "CPN_HOI_PPNL");
                // Parse failures are swallowed and leave b_phu_phi at 0, for example an empty
                // result with no row 0 or a non-integer first cell; errors from the database call
                // show a message instead.
                if(b_phu_phi == 0){try{ b_phu_phi = int.Parse(dt_kq.Rows[0][0].ToString());}catch{}}
            } catch (Exception ex) { MessageBox.Show(ex.Message); }
        }
        /// <summary>
        /// Computes the base rate for the active grid row, writes the result cells and b_phu_phi,
        /// then calls tong_cuoc1. Every error path returns before that call, so totals are only
        /// refreshed after a successful lookup.
        /// </summary>
        void cuoc_chinh1()
        {
            se.se_nsd nsd_ht = se.Fse_KTRA();
            string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
            string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
            if (nsd_ht.ma_dvi == "190") { b_ma_kh = P_HOI_MA_kh(b_ma_kh); }
            // Underscores and thousands commas are stripped, so "1,250__" becomes "1250" before it
            // is parsed or sent.
            string b_kl = gr_lke.ActiveRow.Cells["kluong"].Text.Replace("_", "").Replace(",", "").Trim();
            // For unit code 210 the chargeable weight may be raised to the sum of the waybill's
            // item lines, each kluong times so_luong, held in the shared se.b_dt_sk table keyed by
            // so_id.
            if (nsd_ht.ma_dvi == "210")
            {
                string ma_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                int b_kl_sk = 0;
                System.Data.DataTable dt_sk = null;
                int i_tim = -1;
                try { i_tim = bang.Fi_TIM_ROW(se.b_dt_sk, "so_id", ma_id); }
                catch { }
                // Item lines come from se.b_dt_sk when this so_id is already there. Otherwise they
                // are loaded with CPN_SK_XEM, but only for ids above 100000, and dt_sk stays null
                // for smaller ids.
                if (i_tim >= 0) { dt_sk = bang.Fdt_LOC(se.b_dt_sk, "so_id", ma_id); }
                else { if (double.Parse(ma_id) > 100000) { try { object[] b_ts_sk = { ma_id }; dt_sk = dbsql.Fdt_LKE(b_ts_sk, "CPN_SK_XEM"); } catch { } } }
                try
                {
                    // Rows for this so_id are removed and dt_sk appended, so the table holds one
                    // set of them. If either call throws and dt_sk is not null, the whole table is
                    // replaced by a copy of dt_sk.
                    bang.P_BO_HANG(ref se.b_dt_sk, "so_id", ma_id);
                    bang.P_THEM_HANG(ref se.b_dt_sk, dt_sk);
                }
                catch { if (dt_sk != null) { se.b_dt_sk = dt_sk.Copy(); } }
                try
                {
                    for (int i = 0; i < se.b_dt_sk.Rows.Count; i++)
                    {
                        if (se.b_dt_sk.Rows[i]["so_id"].ToString() == ma_id)
                        {
                            // A non-integer kluong or so_luong throws, and the empty catch ends
                            // the summing with the partial total so far.
                            b_kl_sk += (int.Parse(se.b_dt_sk.Rows[i]["kluong"].ToString()) * int.Parse(se.b_dt_sk.Rows[i]["so_luong"].ToString()));
                        }
                    }
                }
                catch { }
                // Example: lines of 3 x 2 and 5 x 1 give 11; with 10 entered, b_kl becomes "11",
                // while with 12 entered it stays "12".
                if (b_kl_sk > int.Parse(b_kl))
                {
                    b_kl = b_kl_sk.ToString();
                }

            }
            int b_qt;
            // b_qt is 1 when the currency is USD or the tn_qt field reads QT, otherwise 0.
            if (ma_nt.Text == "USD") b_qt = 1; else b_qt = 0;
            if (tn_qt.Text == "QT") b_qt = 1;
            string b_lbp = gr_lke.ActiveRow.Cells["loai_bp"].Text;
            int b_tp = 0;
            try
            {
                // If the district text cannot be converted, the method stops here before any grid
                // cell is written.
                b_tp = chuyen.OBJ_I(gr_lke.ActiveRow.Cells["huyen"].Text.Trim());
            }
            catch
            {
                MessageBox.Show("Lỗi: huyện không hợp lệ");
                return;
            }
            string b_bang_cuoc = "";
            // With chk_dtac checked, the rate table comes from the ma_bcuoc combo. With nothing
            // selected, SelectedValue is null, ToString throws, and "0" is used.
            if (chk_dtac.Checked)
            {
                try
                {
                    b_bang_cuoc = ma_bcuoc.SelectedValue.ToString();
                }
                catch { b_bang_cuoc = "0"; }
            }
            else
            {
                b_bang_cuoc = gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString();

            }
            try
            {
                // In khai_thac mode C, on a document whose b_so_id_ctu is "0", the chosen rate
                // table is cleared; the next block puts back the row's own bang_cuoc when that is
                // neither "0" nor empty.
                if (lenh.FQL_KTRA("khai_thac") == "C")
                {
                    if(b_so_id_ctu == "0") { b_bang_cuoc = ""; }
                }
            }
            catch { }
            // Example: in that mode, a combo value B1 and a row value B2 give B2, while a row
            // value of "0" leaves the table empty.
            if (gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString() != "0" & gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString() != "")
            {
                if (lenh.FQL_KTRA("khai_thac") == "C")
                {
                    if (b_so_id_ctu == "0") { b_bang_cuoc = gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString(); }
                }
            }
            // Cleared first so that a failed lookup or a refused zero rate leaves 0 in the row
            // rather than an earlier fare.
            gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = 0;

            string b_gui_tu = tinh_gui.Text;
            int b_ngay_ht = chuyen.CNG_SO(ngay_nh.Text);

            try
            {
                // If P_CUOC_CHINH fails, it shows its own message and returns an empty table, so
                // the Rows[0] reads below throw and the general catch shows a second message.
                System.Data.DataTable dt_kq = P_CUOC_CHINH(1, b_ma_kh, b_bang_cuoc, b_lbp, b_kl, b_tinh, b_tp, b_qt, b_gui_tu, b_ngay_ht);
                // Only the first grid row sets the document currency from the result, falling back
                // to VND when the result leaves ma_nt empty.
                if (gr_lke.ActiveRow.Index == 0)
                {
                    ma_nt.Text = dt_kq.Rows[0]["ma_nt"].ToString();
                    if (ma_nt.Text == "") ma_nt.Text = "VND";
                }
                int b_ii = 0;
                // b_ii stays 0 when no cell is active, which makes the row count as the first one
                // in the check below.
                try { b_ii = gr_lke.ActiveCell.Row.Index; } catch { }

                // For these unit codes every waybill on a document must share one currency: the
                // first row sets ma_nt, and a later row with a different currency is rejected
                // before any fare is written.
                if (nsd_ht.ma_dvi == "270" || nsd_ht.ma_dvi == "490" || nsd_ht.ma_dvi == "320" || nsd_ht.ma_dvi == "680" || nsd_ht.ma_dvi == "681" || nsd_ht.ma_dvi == "682" || nsd_ht.ma_dvi == "683" || nsd_ht.ma_dvi == "684" || nsd_ht.ma_dvi == "685" || nsd_ht.ma_dvi == "686" || nsd_ht.ma_dvi == "687" || nsd_ht.ma_dvi == "688")
                {
                    if (b_ii == 0) { ma_nt.Text = dt_kq.Rows[0]["ma_nt"].ToString(); }
                    if (b_ii > 0)
                    {
                        if (ma_nt.Text != dt_kq.Rows[0]["ma_nt"].ToString())
                        {
                            MessageBox.Show("loi: Bill khác loại tiền với bill đã nhập trong chứng từ :loi");
                            return;
                        }
                    }
                    // USD results switch the six money columns to a display format with extra
                    // decimal places.
                    if (dt_kq.Rows[0]["ma_nt"].ToString() == "USD")
                    {
                        string phan_thap_phan = "###.###.###";
                        if (nsd_ht.ma_dvi == "231") phan_thap_phan += ".##"; else phan_thap_phan += ".####";
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = phan_thap_phan;
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = phan_thap_phan;
                        gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = phan_thap_phan;
                        gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = phan_thap_phan;
                        gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = phan_thap_phan;
                        gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = phan_thap_phan;
                    }
                }

                // A result of "0" is refused with a message, except for unit 250 with the listed
                // customer codes and when b_kieu_cty is 740 or 200.
                if (nsd_ht.ma_dvi == "250" && ((b_ma_kh == "TTHY") || (b_ma_kh == "TTCM") || (b_ma_kh == "TTHCM") || (b_ma_kh == "TTBG") || (b_ma_kh == "TTBN"))) { }
                else
                {
                    if (b_kieu_cty == "740" || b_kieu_cty == "200") { }
                    else if (dt_kq.Rows[0][0].ToString() == "0")
                    {
                        MessageBox.Show("Lỗi: chưa khai cước");
                        return;
                    }
                }
                // Result columns are read by position: 0 is cuoc_chinh, 1 is cuoc_phat, 2 goes to
                // b_phu_phi and 4 is cuoc_hx. The bang_cuoc written back is the table actually
                // sent, which may be empty after the mode C clearing.
                gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = dt_kq.Rows[0][0].ToString();
                gr_lke.ActiveRow.Cells["bang_cuoc"].Value = b_bang_cuoc;
                gr_lke.ActiveRow.Cells["cuoc_phat"].Value = dt_kq.Rows[0][1].ToString();
                gr_lke.ActiveRow.Cells["cuoc_hx"].Value = dt_kq.Rows[0][4].ToString();

                b_phu_phi = chuyen.OBJ_N(dt_kq.Rows[0][2].ToString());
            }
            catch (SqlException ex)
            {
                MessageBox.Show("loi: " + ex.Message);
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
        /// Row-index version of cuoc_chinh1 for row b_dong. Unlike cuoc_chinh1, it sends the
        /// customer code as shown and ignores tn_qt. In mode C it always clears the rate table
        /// without restoring it, and it leaves the currency and column formats alone. Its zero-rate
        /// exemptions differ, and it finishes with tong_cuoc_dong.
        /// </summary>
        void cuoc_chinh_dong(int b_dong)
        {
            string b_tinh = gr_lke.Rows[b_dong].Cells["tinh"].Text;
            string b_ma_kh = gr_lke.Rows[b_dong].Cells["ma_kh"].Text;
            string b_kl = gr_lke.Rows[b_dong].Cells["kluong"].Text.Replace("_", "").Replace(",", "").Trim();
            int b_qt;
            if (ma_nt.Text == "USD") b_qt = 1; else b_qt = 0;
            string b_lbp = gr_lke.Rows[b_dong].Cells["loai_bp"].Text;
            int b_tp = 0;
            try
            {
                b_tp = chuyen.OBJ_I((string)gr_lke.Rows[b_dong].Cells["huyen"].Text.Trim());
            }
            catch
            {
                MessageBox.Show("Lỗi: huyện không hợp lệ");
                return;
            }
            string b_bang_cuoc = "";
            if (chk_dtac.Checked)
            {
                try
                {
                    b_bang_cuoc = ma_bcuoc.SelectedValue.ToString();
                }
                catch { b_bang_cuoc = "0"; }
            }
            else
            {
                b_bang_cuoc = gr_lke.Rows[b_dong].Cells["bang_cuoc"].Value.ToString();

            }
            try
            {
                if (lenh.FQL_KTRA("khai_thac") == "C")
                {
                    b_bang_cuoc = "";
                }
            }
            catch { }
            gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Value = 0;

            string b_gui_tu = tinh_gui.Text;
            int b_ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
            se.se_nsd nsd_ht = se.Fse_KTRA();
            try
            {
                System.Data.DataTable dt_kq = P_CUOC_CHINH(1, b_ma_kh, b_bang_cuoc, b_lbp, b_kl, b_tinh, b_tp, b_qt, b_gui_tu, b_ngay_ht);
               
                if (nsd_ht.ma_dvi == "250" && ((b_ma_kh == "TTHY") || (b_ma_kh == "TTCM") || (b_ma_kh == "TTHCM") || (b_ma_kh == "TTBG") || (b_ma_kh == "TTBN"))) { }
                else
                {
                    // Zero rates pass for these unit codes, which are tested on nsd_ht.ma_dvi, not
                    // on b_kieu_cty as in cuoc_chinh1.
                    if (nsd_ht.ma_dvi == "520" || nsd_ht.ma_dvi == "740" || nsd_ht.ma_dvi == "741" || nsd_ht.ma_dvi == "743" || nsd_ht.ma_dvi == "641" || nsd_ht.ma_dvi == "320"){}
                    else if (dt_kq.Rows[0][0].ToString() == "0")
                    {
                        MessageBox.Show("Lỗi: chưa khai cước");
                        return;
                    }
                }
                gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Value = dt_kq.Rows[0][0].ToString();
                gr_lke.Rows[b_dong].Cells["bang_cuoc"].Value = b_bang_cuoc;
                gr_lke.Rows[b_dong].Cells["cuoc_phat"].Value = dt_kq.Rows[0][1].ToString();
                gr_lke.Rows[b_dong].Cells["cuoc_hx"].Value = dt_kq.Rows[0][4].ToString();
                b_phu_phi = chuyen.OBJ_N(dt_kq.Rows[0][2].ToString());
            }
            catch (SqlException ex)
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
        /// Each of these three lookups searches se.b_dt_ma_kh by one column and returns another
        /// from the matching row: ten_tat to ma here, ma to mabc and ma to ten_tat below.
        /// </summary>
        string P_HOI_MA_kh(string b_ten_tat)
        {
            return se.b_dt_ma_kh.Rows[bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ten_tat", b_ten_tat)]["ma"].ToString();
        }
        string P_HOI_BCUOC(string b_ma_kh)
        {
            return se.b_dt_ma_kh.Rows[bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b_ma_kh)]["mabc"].ToString();
        }
        string P_HOI_TEN_TAT(string b_ma_kh)
        {
            return se.b_dt_ma_kh.Rows[bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b_ma_kh)]["ten_tat"].ToString();
        }
        /// <summary>
        /// Sends the ten arguments in this order to CPN_GTRI_CUOC_CHINH_1. On any exception it
        /// shows the message and returns an empty table with no rows, which callers reach through
        /// Rows[0].
        /// </summary>
        System.Data.DataTable P_CUOC_CHINH(int b_kieu, string b_ma_kh, string b_ma_dtac, string b_loai_bp, string b_kl, string b_tinh, int b_huyen, int b_qte, string b_gui_tu, int b_ngay_ht)
        {
            object[] b_ts = { b_kieu, b_ma_kh, b_ma_dtac, b_loai_bp, b_kl, b_tinh, b_huyen, b_qte, b_gui_tu, b_ngay_ht };
            System.Data.DataTable dt_kq = new System.Data.DataTable();
            try
            {
                dt_kq = dbsql.Fdt_LKE(b_ts, "CPN_GTRI_CUOC_CHINH_1");
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            return dt_kq;
        }
        /// <summary>
        /// Prices the comma-separated service list b_dv with CPN_GTRI_CUOC_DV_1. A blank list
        /// returns an empty table with no columns. An exception returns a table with the single
        /// column loi holding the message, which callers detect as Columns.Count == 1.
        /// </summary>
        System.Data.DataTable P_CUOC_DV(int b_kieu, string b_ma_kh, string b_ma_dtac, string b_dv, string b_kl, string b_tinh, int b_huyen, int b_qte, string b_kgia, string b_cchinh, string b_noi_gui, int b_ngay_ht)
        {
            object[] b_ts = { 2, b_ma_kh, b_ma_dtac, b_dv, b_kl, b_tinh, b_huyen, b_qte, b_kgia, b_cchinh, b_noi_gui };
            System.Data.DataTable dt_kq = new System.Data.DataTable();
            se.se_nsd nsd_ht = se.Fse_KTRA();
            try
            {
                if (b_dv.Trim() != "")
                {
                    dt_kq = dbsql.Fdt_LKE(b_ts, "CPN_GTRI_CUOC_DV_1");
                }
            }
            catch (Exception ex)
            {
                dt_kq.Columns.Add("loi");
                dt_kq.Rows.Add();
                dt_kq.Rows[0][0] = ex.Message;
            }
            return dt_kq;
        }
        /// <summary>
        /// Computes add-on fees for the active row. Services already priced in se.dv_gt are taken
        /// at their stored amounts, the rest are priced through P_CUOC_DV, and then the COD amounts
        /// are added. Any unexpected exception sets cuoc_bs to 0.
        /// </summary>
        void cuoc_bs1()
        {
            try
            {
                se.se_nsd nsd_ht = se.Fse_KTRA();
                double b_cuoc = 0, b_cuoc_dtac = 0;
                double b_bptem = 0, b_bptem_dtac = 0;
                System.Data.DataTable dt_sel = new System.Data.DataTable();
                string b_dvu = gr_lke.ActiveRow.Cells["vung_sau"].Text;
                string b_shieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;

                try
                {
                    if (se.dv_gt.Rows.Count > 0)
                    {
                        // Every se.dv_gt row for this so_hieu adds its cuoc and cuoc_dtac to
                        // b_bptem and b_bptem_dtac and removes its ma from the list. ma is used as
                        // a regex pattern, so each match anywhere in the text is removed.
                        for (int i = 0; i < se.dv_gt.Rows.Count; i++)
                        {
                            if (se.dv_gt.Rows[i]["so_hieu"].ToString() == b_shieu)
                            {
                                b_bptem += chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc"].ToString());
                                b_dvu = Regex.Replace(b_dvu, se.dv_gt.Rows[i]["ma"].ToString(), "");
                                b_bptem_dtac += chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc_dtac"].ToString());
                            }
                        }
                        // Doubled and leading commas left by the removals are tidied: "COD,BP,HT"
                        // minus BP becomes "COD,,HT" and then "COD,HT". An empty list makes
                        // Substring throw, and the empty catch keeps the list as it is.
                        b_dvu = Regex.Replace(b_dvu, ",,", ","); if (b_dvu.Substring(0, 1) == ",") b_dvu = b_dvu.Substring(1);
                    }
                }
                catch (Exception ex) { }
                // When no services remain, b_dt_dv_cd is not touched, and only the COD and stored
                // amounts make up the fee.
                if (b_dvu.Trim() != "")
                {
                    string b_bang_cuoc = "";
                    try
                    {
                        b_bang_cuoc = ma_bcuoc.SelectedValue.ToString();
                    }
                    catch { }
                    try
                    {
                        // Same mode C rule as the base rate: the rate table is cleared when
                        // b_so_id_ctu is "0", with no restore from the row here.
                        if (lenh.FQL_KTRA("khai_thac") == "C")
                        {
                            if(b_so_id_ctu == "0") { b_bang_cuoc = ""; }
                        }
                    }
                    catch { }

                    string b_kl = gr_lke.ActiveRow.Cells["kluong"].Text.Replace(",", "");
                    string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                    if (nsd_ht.ma_dvi == "190") { b_ma_kh = P_HOI_MA_kh(b_ma_kh); }
                    string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
                    // The district flag is 1 only when the huyen text is exactly "1", and b_qt is
                    // 1 for any currency other than VND.
                    int b_tp = 0; if (gr_lke.ActiveRow.Cells["huyen"].Text == "1") b_tp = 1;
                    int b_qt = 0;
                    string b_dv = b_dvu;
                    if (ma_nt.Text != "VND") b_qt = 1;
                    b_loi_dv = "";

                    // The base fare is sent from the row's cuoc_chinh cell, so it must already
                    // hold the result of the base-rate lookup.
                    string b_cchinh = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Replace(",", "");
                    string b_gui_tu = tinh_gui.Text;
                    int b_ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
                    try
                    {
                        if (b_dv.Trim() != "")
                        {
                            dt_sel = P_CUOC_DV(2, b_ma_kh, b_bang_cuoc, b_dv, b_kl, b_tinh, b_tp, b_qt, "0", b_cchinh, b_gui_tu, b_ngay_ht);
                            // A one-column result is the error table from P_CUOC_DV. For unit 220
                            // the error is passed over silently and the service fee stays 0.
                            if (dt_sel.Columns.Count == 1)
                            {
                                if (nsd_ht.ma_dvi == "220")
                                {
                                }
                                else
                                {
                                    MessageBox.Show(dt_sel.Rows[0]["loi"].ToString());
                                    return;
                                }
                            }
                            else
                            {
                                b_cuoc = bang.Fn_TIM_TONG(dt_sel, "cuoc");
                                b_cuoc_dtac = bang.Fn_TIM_TONG(dt_sel, "cuoc_dtac");
                                // The totals are also kept in b_tem_cuoc_dv and
                                // b_tem_cuoc_dv_dtac, and each detail row is tagged with this
                                // so_hieu and kgia "0" before being stored.
                                b_tem_cuoc_dv = b_cuoc;
                                b_tem_cuoc_dv_dtac = b_cuoc_dtac;
                                bang.P_THEM_COL(ref dt_sel, "so_hieu", b_shieu);
                                bang.P_THEM_COL(ref dt_sel, "kgia", "0");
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
                        // This waybill's earlier detail rows are removed and the new ones appended
                        // to b_dt_dv_cd. If that throws, b_dt_dv_cd is replaced by a copy of this
                        // waybill's rows alone.
                        bang.P_BO_HANG(ref b_dt_dv_cd, "so_hieu", b_shieu);
                        bang.P_THEM_HANG(ref b_dt_dv_cd, dt_sel);
                    }
                    catch { b_dt_dv_cd = dt_sel.Copy(); }
                }
                else b_cuoc = 0;
                // The COD amounts are read from the b_tem_cuoc_cod fields after this call.
                // Example: services 12000, COD 8000 and stored services 5000 give a cuoc_bs of
                // 25000.
                tinh_cuoc_cod_tem();
                b_cuoc += b_tem_cuoc_cod + b_bptem;
                b_cuoc_dtac += b_tem_cuoc_cod_dtac + b_bptem_dtac;

                gr_lke.ActiveRow.Cells["cuoc_bs"].Value = b_cuoc;
                gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = b_cuoc_dtac;
            }
            catch (Exception ex)
            {
                // Only cuoc_bs is reset here; cuoc_phat_bs keeps whatever it held before.
                gr_lke.ActiveRow.Cells["cuoc_bs"].Value = 0;
                return;
            }
        }
        /// <summary>
        /// Repeats the service pricing of cuoc_bs1 without touching the grid, b_dt_dv_cd or COD. It
        /// only leaves the service totals in b_tem_cuoc_dv and b_tem_cuoc_dv_dtac, which are zeroed
        /// first so that an error or an empty list leaves 0.
        /// </summary>
        void cuoc_bs_temp()
        {
            se.se_nsd nsd_ht = se.Fse_KTRA();
            b_tem_cuoc_dv = 0;
            b_tem_cuoc_dv_dtac = 0;

            try
            {
                double b_cuoc = 0, b_cuoc_dtac = 0;
                double b_bptem = 0, b_bptem_dtac = 0;
                System.Data.DataTable dt_sel = new System.Data.DataTable();
                string b_dvu = gr_lke.ActiveRow.Cells["vung_sau"].Text;
                string b_shieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;

                try
                {
                    if (se.dv_gt.Rows.Count > 0)
                    {
                        for (int i = 0; i < se.dv_gt.Rows.Count; i++)
                        {
                            if (se.dv_gt.Rows[i]["so_hieu"].ToString() == b_shieu)
                            {
                                b_bptem += chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc"].ToString());
                                b_dvu = Regex.Replace(b_dvu, se.dv_gt.Rows[i]["ma"].ToString(), "");
                                b_bptem_dtac += chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc_dtac"].ToString());
                            }
                        }
                        b_dvu = Regex.Replace(b_dvu, ",,", ","); if (b_dvu.Substring(0, 1) == ",") b_dvu = b_dvu.Substring(1);
                    }
                }
                catch (Exception ex) { }
                if (b_dvu.Trim() != "")
                {
                    string b_bang_cuoc = "";
                    try
                    {
                        b_bang_cuoc = ma_bcuoc.SelectedValue.ToString();
                    }
                    catch { }
                    try
                    {
                        if (lenh.FQL_KTRA("khai_thac") == "C")
                        {
                            if(b_so_id_ctu == "0") { b_bang_cuoc = ""; }
                        }
                    }
                    catch { }

                    string b_kl = gr_lke.ActiveRow.Cells["kluong"].Text.Replace(",", "");
                    string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                    if (nsd_ht.ma_dvi == "190") { b_ma_kh = P_HOI_MA_kh(b_ma_kh); }
                    string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
                    string b_cchinh = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Replace(",", "");

                    int b_tp = 0; if (gr_lke.ActiveRow.Cells["huyen"].Text == "1") b_tp = 1;
                    int b_qt = 0;
                    string b_dv = b_dvu;
                    if (ma_nt.Text != "VND") b_qt = 1;
                    // b_loi_dv is cleared for this attempt and set to "loi" only when pricing
                    // throws; a one-column error table leaves it empty.
                    b_loi_dv = "";
                    string b_gui_tu = tinh_gui.Text;
                    int b_ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
                    try
                    {
                        if (b_dv.Trim() != "")
                        {
                            dt_sel = P_CUOC_DV(2, b_ma_kh, b_bang_cuoc, b_dv, b_kl, b_tinh, b_tp, b_qt, "0", b_cchinh, b_gui_tu, b_ngay_ht);
                            if (dt_sel.Columns.Count == 1)
                            {
                                // Unlike cuoc_bs1, there is no unit 220 exception here, so the
                                // error message is always shown.
                                MessageBox.Show(dt_sel.Rows[0]["loi"].ToString());
                                return;
                            }
                            else
                            {
                                b_cuoc = bang.Fn_TIM_TONG(dt_sel, "cuoc");
                                b_cuoc_dtac = bang.Fn_TIM_TONG(dt_sel, "cuoc_dtac");
                                b_tem_cuoc_dv = b_cuoc;
                                b_tem_cuoc_dv_dtac = b_cuoc_dtac;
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
                else b_cuoc = 0;
            }
            catch (Exception ex)
            {
                b_tem_cuoc_dv = 0;
                b_tem_cuoc_dv_dtac = 0;
                return;
            }
        }
        /// <summary>
        /// Row-index version of cuoc_bs1 for row b_dong. COD comes from se.ket_qua instead of
        /// tinh_cuoc_cod_tem, the base fare is sent as "0", and the rate table always comes from
        /// the combo. The customer code is sent as shown, and mode C is not checked.
        /// </summary>
        void cuoc_bs_dong(int b_dong)
        {
            try
            {
                double b_cuoc = 0, b_cuoc_dtac = 0;
                double b_cod = 0, b_cod_dtac = 0;
                double b_bptem = 0, b_bptem_dtac = 0;
                System.Data.DataTable dt_sel = new System.Data.DataTable();
                string b_dvu = gr_lke.Rows[b_dong].Cells["vung_sau"].Text;
                string b_shieu = gr_lke.Rows[b_dong].Cells["so_hieu"].Text;
                // A COD service makes the waybill's row in se.ket_qua supply cuoc_cod plus
                // cuoc_ct, and the dtac pair likewise. "COD" is then dropped from the list so it
                // is not priced again, so "BP,COD,HT" becomes "BP,,HT" and then "BP,HT".
                if (b_dvu.Contains("COD"))
                {
                    int b_ii = bang.Fi_TIM_ROW(se.ket_qua, "so_hieu", b_shieu);
                    b_cod = chuyen.OBJ_N(se.ket_qua.Rows[b_ii]["cuoc_cod"]) + chuyen.OBJ_N(se.ket_qua.Rows[b_ii]["cuoc_ct"]);
                    b_cod_dtac = chuyen.OBJ_N(se.ket_qua.Rows[b_ii]["cuoc_cod_dtac"]) + chuyen.OBJ_N(se.ket_qua.Rows[b_ii]["cuoc_ct_dtac"]);
                    b_dvu = b_dvu.Replace("COD", ""); b_dvu = b_dvu.Replace(",,", ",");
                }
                try
                {
                    if (se.dv_gt.Rows.Count > 0)
                    {
                        for (int i = 0; i < se.dv_gt.Rows.Count; i++)
                        {
                            if (se.dv_gt.Rows[i]["so_hieu"].ToString() == b_shieu)
                            {
                                b_bptem += chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc"].ToString());
                                b_dvu = Regex.Replace(b_dvu, se.dv_gt.Rows[i]["ma"].ToString(), "");
                                b_bptem_dtac += chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc_dtac"].ToString());
                            }
                        }
                        b_dvu = Regex.Replace(b_dvu, ",,", ","); if (b_dvu.Substring(0, 1) == ",") b_dvu = b_dvu.Substring(1);
                    }
                }
                catch (Exception ex) { }
                if (b_dvu.Trim() != "")
                {
                    string b_bang_cuoc = "";
                    try
                    {
                        b_bang_cuoc = ma_bcuoc.SelectedValue.ToString();
                    }
                    catch { }

                    string b_kl = gr_lke.Rows[b_dong].Cells["kluong"].Text.Replace(",", "");
                    string b_ma_kh = gr_lke.Rows[b_dong].Cells["ma_kh"].Text;
                    string b_tinh = gr_lke.Rows[b_dong].Cells["tinh"].Text;
                    int b_tp = 0; if (gr_lke.Rows[b_dong].Cells["huyen"].Text == "1") b_tp = 1;
                    int b_qt = 0;
                    string b_dv = b_dvu;
                    if (ma_nt.Text != "VND") b_qt = 1;
                    b_loi_dv = "";

                    string b_gui_tu = tinh_gui.Text;
                    int b_ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
                    try
                    {
                        if (b_dv.Trim() != "")
                        {
                            dt_sel = P_CUOC_DV(2, b_ma_kh, b_bang_cuoc, b_dv, b_kl, b_tinh, b_tp, b_qt, "0", "0", b_gui_tu, b_ngay_ht);
                            if (dt_sel.Columns.Count == 1)
                            {
                                MessageBox.Show(dt_sel.Rows[0]["loi"].ToString());
                                return;
                            }
                            else
                            {
                                b_cuoc = bang.Fn_TIM_TONG(dt_sel, "cuoc");
                                b_cuoc_dtac = bang.Fn_TIM_TONG(dt_sel, "cuoc_dtac");
                                bang.P_THEM_COL(ref dt_sel, "so_hieu", b_shieu);
                                bang.P_THEM_COL(ref dt_sel, "kgia", "0");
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
                        bang.P_BO_HANG(ref b_dt_dv_cd, "so_hieu", b_shieu);
                        bang.P_THEM_HANG(ref b_dt_dv_cd, dt_sel);
                    }
                    catch { b_dt_dv_cd = dt_sel.Copy(); }
                }
                else b_cuoc = 0;
                // The fee is services plus COD plus stored services, for example 12000 + 8000 +
                // 5000 = 25000; the dtac amounts are summed the same way into cuoc_phat_bs.
                b_cuoc += b_cod + b_bptem;
                b_cuoc_dtac += b_cod_dtac + b_bptem_dtac;

                gr_lke.Rows[b_dong].Cells["cuoc_bs"].Value = b_cuoc;
                gr_lke.Rows[b_dong].Cells["cuoc_phat_bs"].Value = b_cuoc_dtac;
            }
            catch (Exception ex)
            {
                // As in cuoc_bs1, only cuoc_bs is reset to 0 on an unexpected exception.
                gr_lke.Rows[b_dong].Cells["cuoc_bs"].Value = 0;
                return;
            }
        }
    }
}
