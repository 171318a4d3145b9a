/*
 * Computes the main and supplementary charges for rows of the gr_lke grid and writes them back
 * into the row's cells. cuoc_chinh1 and cuoc_chinh_dong gather the row's values and call
 * P_CUOC_CHINH, which runs the stored procedure CPN_GTRI_CUOC_CHINH_1. They then fill cuoc_chinh,
 * cuoc_phat and cuoc_hx, set b_phu_phi, and finish with a total recalculation. cuoc_bs1,
 * cuoc_bs_temp and cuoc_bs_dong first remove from the row's vung_sau service list the codes
 * already priced in se.dv_gt or se.ket_qua, then price what is left through P_CUOC_DV
 * (CPN_GTRI_CUOC_DV_1) and add the amounts. They share the session tables on se and the form
 * fields b_phu_phi, b_tem_cuoc_dv*, b_loi_dv and b_dt_dv_cd. The ActiveRow variants need an active
 * grid row, while the _dong variants take a row index.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_200 : fnhap
    {
        private void cuoc_chinh1()
        {
            se.se_nsd n_nsd = se.Fse_KTRA();
            string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
            string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
            // For unit 190 the ma_kh cell holds a ten_tat value, which P_HOI_MA_kh maps to the ma
            // column of se.b_dt_ma_kh before it is sent to the database.
            if (n_nsd.ma_dvi == "190")
                b_ma_kh = P_HOI_MA_kh(b_ma_kh);
            string b_kluong = gr_lke.ActiveRow.Cells["kluong"].Text.Replace("_", "").Replace(",", "").Trim();

            // For unit 210 the weight sent may be raised to the total weight of the se.b_dt_sk
            // rows that carry this row's so_id.
            if (n_nsd.ma_dvi == "210")
            {
                string at_so_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                int b_kl = 0;
                DataTable dt_sk = null;
                int ir_sk = -1;
                // If the lookup throws, ir_sk stays -1, which is treated like "not found" and
                // leads to the database branch.
                try { ir_sk = bang.Fi_TIM_ROW(se.b_dt_sk, "so_id", at_so_id); } catch { }
                if (ir_sk >= 0) dt_sk = bang.Fdt_LOC(se.b_dt_sk, "so_id", at_so_id);
                else
                {
                    // The database is queried only for so_id values above 100000. Otherwise dt_sk
                    // stays null and no rows are added.
                    if (double.Parse(at_so_id) > 100000)
                    {
                        try { dt_sk = dbsql.Fdt_LKE(new object[] { at_so_id }, "CPN_SK_XEM"); } catch { }
                    }
                }
                try
                {
                    // Replaces this so_id's rows in the session table with dt_sk. If either call
                    // throws, the whole table is replaced by a copy of dt_sk, but only when dt_sk
                    // is not null.
                    bang.P_BO_HANG(ref se.b_dt_sk, "so_id", at_so_id);
                    bang.P_THEM_HANG(ref se.b_dt_sk, dt_sk);
                }
                catch { if (dt_sk != null) se.b_dt_sk = dt_sk.Copy(); }
                try
                {
                    // Sums kluong × so_luong over the matching rows. For example, rows (500, 3)
                    // and (200, 2) give 1900. A parse failure ends the loop and keeps the partial
                    // sum.
                    for (int ir = 0; ir < se.b_dt_sk.Rows.Count; ir++)
                        if (se.b_dt_sk.Rows[ir]["so_id"].ToString() == at_so_id)
                            b_kl += int.Parse(se.b_dt_sk.Rows[ir]["kluong"].ToString()) * int.Parse(se.b_dt_sk.Rows[ir]["so_luong"].ToString());
                }
                catch { }
                // Only raises the weight. With b_kl 1900 and a cell of 1500, "1900" is sent, but
                // with a cell of 2500 the cell value stays.
                if (b_kl > int.Parse(b_kluong)) b_kluong = b_kl.ToString();
            }

            // b_qte is 1 when the currency box shows USD, or when tn_qt is visible and shows "QT".
            int b_qte = ma_nt.Text == "USD" ? 1 : 0;
            if (tn_qt.Text == "QT" && tn_qt.Visible) b_qte = 1;
            string b_loai_bp = gr_lke.ActiveRow.Cells["loai_bp"].Text;
            int b_huyen = 0;
            // The huyen cell must convert through chuyen.OBJ_I. Otherwise the method stops before
            // any cell is changed.
            try { b_huyen = chuyen.OBJ_I(gr_lke.ActiveRow.Cells["huyen"].Text.Trim()); }
            catch { MessageBox.Show("Lỗi: huyện không hợp lệ"); return; }

            string b_bcuoc = "";
            // With chk_dtac checked, the rate table comes from the ma_bcuoc combo, or "0" when
            // nothing is selected. Otherwise it comes from the row's bang_cuoc cell.
            if (chk_dtac.Checked) { try { b_bcuoc = ma_bcuoc.SelectedValue.ToString(); } catch { b_bcuoc = "0"; } }
            else { b_bcuoc = gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString(); }
            // When FQL_KTRA("khai_thac") returns "C" and b_so_id_ctu is "0", the rate table is
            // blanked. The next block then restores it from the row's bang_cuoc cell when that
            // cell is neither "0" nor empty.
            try { if (Cthuvien.lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0") b_bcuoc = ""; } catch { }
            if (gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString() != "0" && gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString() != "")
            {
                if (Cthuvien.lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                    b_bcuoc = gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString();
            }

            // Cleared before the query so that a failed or rejected lookup leaves 0 instead of the
            // previous charge.
            gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = 0;
            string b_gui_tu = tinh_gui.Text;
            int b_ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
            try
            {
                // P_CUOC_CHINH returns a table with no rows after a database error, so dt.Rows[0]
                // throws here and the catch below shows a second message.
                DataTable dt = P_CUOC_CHINH(1, b_ma_kh, b_bcuoc, b_loai_bp, b_kluong, b_tinh, b_huyen, b_qte, b_gui_tu, b_ngay_ht);
                // Only the first grid row sets the document currency, and a blank result defaults
                // it to VND.
                if (gr_lke.ActiveRow.Index == 0)
                {
                    ma_nt.Text = dt.Rows[0]["ma_nt"].ToString();
                    if (ma_nt.Text == "") ma_nt.Text = "VND";
                }
                int ir = 0;
                // If there is no active cell, ir stays 0 and the row is handled as the first one.
                try { ir = gr_lke.ActiveCell.Row.Index; } catch { }

                // For these units the first row fixes the currency, and a later row with a
                // different currency is refused with cuoc_chinh left at 0.
                if (n_nsd.ma_dvi == "270" || n_nsd.ma_dvi == "490" ||
                    n_nsd.ma_dvi == "320" || n_nsd.ma_dvi == "680" || n_nsd.ma_dvi == "681" || n_nsd.ma_dvi == "682" ||
                    n_nsd.ma_dvi == "683" || n_nsd.ma_dvi == "684" || n_nsd.ma_dvi == "685" || n_nsd.ma_dvi == "686" ||
                    n_nsd.ma_dvi == "687" || n_nsd.ma_dvi == "688")
                {
                    if (ir == 0) ma_nt.Text = dt.Rows[0]["ma_nt"].ToString();
                    if (ir > 0 && ma_nt.Text != dt.Rows[0]["ma_nt"].ToString())
                    {
                        MessageBox.Show("loi: Bill khác loại tiền với bill đã nhập trong chứng từ :loi");
                        return;
                    }
                    if (dt.Rows[0]["ma_nt"].ToString() == "USD")
                    {
                        // For USD results the six money columns get a mask with four decimal
                        // places added after the grouping pattern.
                        string b_kdang = "###.###.###";
                        b_kdang += n_nsd.ma_dvi == "231" ? ".##" : ".####";
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = b_kdang;
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = b_kdang;
                        gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = b_kdang;
                        gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = b_kdang;
                        gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = b_kdang;
                        gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = b_kdang;
                    }
                }

                // A charge of "0" in column 0 means no charge has been configured. It is accepted
                // only for unit 250 with the listed customer codes, or when b_kieu_cty is 740 or
                // 200. In every other case the method stops.
                if (n_nsd.ma_dvi == "250" && (b_ma_kh == "TTHY" || b_ma_kh == "TTCM" || b_ma_kh == "TTHCM" || b_ma_kh == "TTBG" || b_ma_kh == "TTBN")) { }
                else
                {
                    if (b_kieu_cty == "740" || b_kieu_cty == "200") { }
                    else
                    {
                        if (dt.Rows[0][0].ToString() == "0")
                        {
                            MessageBox.Show("Lỗi: chưa khai cước");
                            return;
                        }
                    }
                }
                // Result columns map as follows: 0 → cuoc_chinh, 1 → cuoc_phat, 4 → cuoc_hx, and 2
                // → b_phu_phi. Column 3 is not read. The rate table actually used is written back
                // to bang_cuoc.
                gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = dt.Rows[0][0].ToString();
                gr_lke.ActiveRow.Cells["bang_cuoc"].Value = b_bcuoc;
                gr_lke.ActiveRow.Cells["cuoc_phat"].Value = dt.Rows[0][1].ToString();
                gr_lke.ActiveRow.Cells["cuoc_hx"].Value = dt.Rows[0][4].ToString();
                b_phu_phi = chuyen.OBJ_N(dt.Rows[0][2].ToString());
            }
            catch (SqlException s) { MessageBox.Show("loi: " + s.Message); return; }
            catch (Exception s) { MessageBox.Show("loi: " + s.Message); return; }
            // Recomputes the totals only after the charge has been stored successfully.
            tong_cuoc1();
        }

        /// <summary>
        /// Prices the row at index b_dong. Compared with cuoc_chinh1 it has no ma_kh mapping for
        /// unit 190, no weight override for unit 210, no QT check and no currency handling.
        /// </summary>
        private void cuoc_chinh_dong(int b_dong)
        {
            string b_tinh = gr_lke.Rows[b_dong].Cells["tinh"].Text;
            string b_ma_kh = gr_lke.Rows[b_dong].Cells["ma_kh"].Text;
            string b_kluong = gr_lke.Rows[b_dong].Cells["kluong"].Text.Replace("_", "").Replace(",", "").Trim();
            int b_qte = ma_nt.Text == "USD" ? 1 : 0;
            string b_loai_bp = gr_lke.Rows[b_dong].Cells["loai_bp"].Text;
            int b_huyen = 0;
            try { b_huyen = chuyen.OBJ_I(gr_lke.Rows[b_dong].Cells["huyen"].Text.Trim()); }
            catch { MessageBox.Show("Lỗi: huyện không hợp lệ"); return; }

            string b_bcuoc = "";
            if (chk_dtac.Checked) { try { b_bcuoc = ma_bcuoc.SelectedValue.ToString(); } catch { b_bcuoc = "0"; } }
            else b_bcuoc = gr_lke.Rows[b_dong].Cells["bang_cuoc"].Value.ToString();
            // Here the rate table is blanked whenever the check returns "C", whatever b_so_id_ctu
            // is, and it is not restored from the cell.
            try { if (Cthuvien.lenh.FQL_KTRA("khai_thac") == "C") b_bcuoc = ""; } catch { }

            gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Value = 0;
            string b_gui_tu = tinh_gui.Text;
            int b_ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
            se.se_nsd n_nsd = se.Fse_KTRA();
            try
            {
                DataTable dt = P_CUOC_CHINH(1, b_ma_kh, b_bcuoc, b_loai_bp, b_kluong, b_tinh, b_huyen, b_qte, b_gui_tu, b_ngay_ht);
                if (n_nsd.ma_dvi == "250" && (b_ma_kh == "TTHY" || b_ma_kh == "TTCM" || b_ma_kh == "TTHCM" || b_ma_kh == "TTBG" || b_ma_kh == "TTBN")) { }
                else
                {
                    // The zero-charge rejection is waived by unit code here, instead of by
                    // b_kieu_cty as in cuoc_chinh1.
                    if (n_nsd.ma_dvi == "520" || n_nsd.ma_dvi == "740" || n_nsd.ma_dvi == "741" || n_nsd.ma_dvi == "743" || n_nsd.ma_dvi == "641" || n_nsd.ma_dvi == "320") { }
                    else
                    {
                        if (dt.Rows[0][0].ToString() == "0")
                        {
                            MessageBox.Show("Lỗi: chưa khai cước");
                            return;
                        }
                    }
                }
                gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Value = dt.Rows[0][0].ToString();
                gr_lke.Rows[b_dong].Cells["bang_cuoc"].Value = b_bcuoc;
                gr_lke.Rows[b_dong].Cells["cuoc_phat"].Value = dt.Rows[0][1].ToString();
                gr_lke.Rows[b_dong].Cells["cuoc_hx"].Value = dt.Rows[0][4].ToString();
                b_phu_phi = chuyen.OBJ_N(dt.Rows[0][2].ToString());
            }
            catch (SqlException s) { MessageBox.Show("loi: " + s.Message); return; }
            catch (Exception s) { MessageBox.Show("loi: " + s.Message); return; }
            // Recomputes the totals of the same row index after a successful lookup.
            tong_cuoc_dong(b_dong);
        }

        /// <summary>
        /// Looks up the ma for a ten_tat in se.b_dt_ma_kh. P_HOI_BCUOC and P_HOI_TEN_TAT below do
        /// the reverse lookup by ma and return mabc or ten_tat.
        /// </summary>
        private string P_HOI_MA_kh(string b_ten_tat)
        {
            int i = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ten_tat", b_ten_tat);
            return se.b_dt_ma_kh.Rows[i]["ma"].ToString();
        }
        private string P_HOI_BCUOC(string b_ma_kh)
        {
            int i = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b_ma_kh);
            return se.b_dt_ma_kh.Rows[i]["mabc"].ToString();
        }
        private string P_HOI_TEN_TAT(string b_ma_kh)
        {
            int i = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b_ma_kh);
            return se.b_dt_ma_kh.Rows[i]["ten_tat"].ToString();
        }

        /// <summary>
        /// Passes the ten values positionally, so their order must match the parameter order of
        /// CPN_GTRI_CUOC_CHINH_1. On failure it shows the message and returns an empty table
        /// without rows.
        /// </summary>
        private DataTable P_CUOC_CHINH(int b_kieu, string b_ma_kh, string b_ma_dtac, string b_loai_bp, string b_kl, string b_tinh, int b_huyen, int b_qte, string b_gui_tu, int b_ngay_ht)
        {
            object[] item = new object[] { b_kieu, b_ma_kh, b_ma_dtac, b_loai_bp, b_kl, b_tinh, b_huyen, b_qte, b_gui_tu, b_ngay_ht };
            DataTable tam = new DataTable();
            try { tam = dbsql.Fdt_LKE(item, "CPN_GTRI_CUOC_CHINH_1"); }
            catch (Exception x) { MessageBox.Show(x.Message); }
            return tam;
        }

        /// <summary>
        /// Sends eleven values with the first fixed at 2. A blank b_dv returns an empty table with
        /// no database call. An error returns a one-column "loi" table holding the message, which
        /// callers detect through Columns.Count == 1.
        /// </summary>
        private DataTable P_CUOC_DV(int b_kieu, string b_ma_kh, string b_ma_dtac, string b_dv, string b_kl, string b_tinh, int b_huyen, int b_qte, string b_kgia, string b_cchinh, string b_noi_gui, int b_ngay_ht)
        {
            object[] item = new object[] { 2, b_ma_kh, b_ma_dtac, b_dv, b_kl, b_tinh, b_huyen, b_qte, b_kgia, b_cchinh, b_noi_gui };
            DataTable tam = new DataTable();
            se.se_nsd n_nsd = se.Fse_KTRA();
            try
            {
                if (b_dv.Trim() != "")
                {
                    tam = dbsql.Fdt_LKE(item, "CPN_GTRI_CUOC_DV_1");
                }
            }
            catch (Exception x)
            {
                tam.Columns.Add("loi");
                tam.Rows.Add();
                tam.Rows[0][0] = x.Message;
            }
            return tam;
        }

        /// <summary>
        /// Computes the supplementary charges of the active row and stores them in cuoc_bs and
        /// cuoc_phat_bs. It also refreshes this row's service rows in b_dt_dv_cd.
        /// </summary>
        private void cuoc_bs1()
        {
            try
            {
                se.se_nsd n_nsd = se.Fse_KTRA();
                double b_cuoc = 0, b_cuoc_dtac = 0, tong_cuoc1 = 0, tong_cuoc_dtac1 = 0;
                DataTable dt = new DataTable();
                string b_dv = gr_lke.ActiveRow.Cells["vung_sau"].Text;
                string b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;

                try
                {
                    // Each se.dv_gt row for this so_hieu adds its cuoc and cuoc_dtac, and its ma
                    // is removed from the service list. For example, "BP,COD,PTT" minus COD
                    // becomes "BP,,PTT" and then "BP,PTT", and "COD,BP" becomes ",BP" and then
                    // "BP".
                    if (se.dv_gt.Rows.Count > 0)
                    {
                        for (int i = 0; i < se.dv_gt.Rows.Count; i++)
                        {
                            if (se.dv_gt.Rows[i]["so_hieu"].ToString() == b_so_hieu)
                            {
                                tong_cuoc1 += chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc"].ToString());
                                b_dv = Regex.Replace(b_dv, se.dv_gt.Rows[i]["ma"].ToString(), "");
                                tong_cuoc_dtac1 += chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc_dtac"].ToString());
                            }
                        }
                        b_dv = Regex.Replace(b_dv, ",,", ",");
                        // If every code was removed, b_dv is "", Substring throws, and the empty
                        // catch leaves b_dv blank, so nothing is priced through the database.
                        if (b_dv.Substring(0, 1) == ",") b_dv = b_dv.Substring(1);
                    }
                }
                catch (Exception) { }

                if (b_dv.Trim() != "")
                {
                    string b_bcuoc = "";
                    try { b_bcuoc = ma_bcuoc.SelectedValue.ToString(); } catch { }
                    try { if (Cthuvien.lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0") b_bcuoc = ""; } catch { }
                    string b_kl = gr_lke.ActiveRow.Cells["kluong"].Text.Replace(",", "");
                    string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                    if (n_nsd.ma_dvi == "190") b_ma_kh = P_HOI_MA_kh(b_ma_kh);
                    string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
                    string b_cchinh = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Replace(",", "");
                    // Here huyen is 1 only when the cell is exactly "1". No numeric conversion is
                    // done, unlike cuoc_chinh1.
                    int b_huyen = gr_lke.ActiveRow.Cells["huyen"].Text == "1" ? 1 : 0;
                    // Any currency other than VND, including a blank box, counts as international.
                    int b_qte = ma_nt.Text != "VND" ? 1 : 0;
                    string b_dv1 = b_dv;
                    b_loi_dv = "";
                    string b_noi_gui = tinh_gui.Text;
                    int b_ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
                    try
                    {
                        if (b_dv1.Trim() != "")
                        {
                            dt = P_CUOC_DV(2, b_ma_kh, b_bcuoc, b_dv1, b_kl, b_tinh, b_huyen, b_qte, "0", b_cchinh, b_noi_gui, b_ngay_ht);
                            // A one-column table is P_CUOC_DV's error form. Unit 220 skips the
                            // message and continues with b_cuoc still 0.
                            if (dt.Columns.Count == 1)
                            {
                                if (n_nsd.ma_dvi != "220") { MessageBox.Show(dt.Rows[0]["loi"].ToString()); return; }
                            }
                            else
                            {
                                b_cuoc = bang.Fn_TIM_TONG(dt, "cuoc");
                                b_cuoc_dtac = bang.Fn_TIM_TONG(dt, "cuoc_dtac");
                                // Keeps the amounts priced through the database in form fields for
                                // use outside this method.
                                b_tem_cuoc_dv = b_cuoc;
                                b_tem_cuoc_dv_dtac = b_cuoc_dtac;
                                bang.P_THEM_COL(ref dt, "so_hieu", b_so_hieu);
                                bang.P_THEM_COL(ref dt, "kgia", "0");
                            }
                        }
                    }
                    catch (Exception x) { MessageBox.Show(x.Message); b_loi_dv = "loi"; return; }
                    // Replaces this so_hieu's rows in b_dt_dv_cd. If that throws, the table
                    // becomes a copy of dt.
                    try { bang.P_BO_HANG(ref b_dt_dv_cd, "so_hieu", b_so_hieu); bang.P_THEM_HANG(ref b_dt_dv_cd, dt); }
                    catch { b_dt_dv_cd = dt.Copy(); }
                }
                else b_cuoc = 0;
                // tinh_cuoc_cod_tem must run first because the next two lines read the
                // b_tem_cuoc_cod fields it is called to prepare.
                tinh_cuoc_cod_tem();
                // The total is services priced now, plus COD amounts, plus the se.dv_gt amounts.
                // For example, 15000 + 10000 + 5000 gives a cuoc_bs of 30000.
                b_cuoc += b_tem_cuoc_cod + tong_cuoc1;
                b_cuoc_dtac += b_tem_cuoc_cod_dtac + tong_cuoc_dtac1;
                gr_lke.ActiveRow.Cells["cuoc_bs"].Value = b_cuoc;
                gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = b_cuoc_dtac;
            }
            catch (Exception) { gr_lke.ActiveRow.Cells["cuoc_bs"].Value = 0; }
        }

        /// <summary>
        /// Runs the same pricing as cuoc_bs1 but leaves the grid and b_dt_dv_cd untouched. It only
        /// sets b_tem_cuoc_dv and b_tem_cuoc_dv_dtac, which are reset first so that any early exit
        /// leaves them at 0.
        /// </summary>
        private void cuoc_bs_temp()
        {
            se.se_nsd n_nsd = se.Fse_KTRA();
            b_tem_cuoc_dv = 0;
            b_tem_cuoc_dv_dtac = 0;
            try
            {
                double b_cuoc = 0, b_cuoc_dtac = 0, tong_cuoc1 = 0, tong_cuoc_dtac1 = 0;
                DataTable dt = new DataTable();
                string b_dv = gr_lke.ActiveRow.Cells["vung_sau"].Text;
                string b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                try
                {
                    if (se.dv_gt.Rows.Count > 0)
                    {
                        for (int i = 0; i < se.dv_gt.Rows.Count; i++)
                        {
                            if (se.dv_gt.Rows[i]["so_hieu"].ToString() == b_so_hieu)
                            {
                                tong_cuoc1 += chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc"].ToString());
                                b_dv = Regex.Replace(b_dv, se.dv_gt.Rows[i]["ma"].ToString(), "");
                                tong_cuoc_dtac1 += chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc_dtac"].ToString());
                            }
                        }
                        b_dv = Regex.Replace(b_dv, ",,", ",");
                        if (b_dv.Substring(0, 1) == ",") b_dv = b_dv.Substring(1);
                    }
                }
                catch (Exception) { }
                if (b_dv.Trim() != "")
                {
                    string b_bcuoc = "";
                    try { b_bcuoc = ma_bcuoc.SelectedValue.ToString(); } catch { }
                    try { if (Cthuvien.lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0") b_bcuoc = ""; } catch { }
                    string b_kl = gr_lke.ActiveRow.Cells["kluong"].Text.Replace(",", "");
                    string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                    if (n_nsd.ma_dvi == "190") b_ma_kh = P_HOI_MA_kh(b_ma_kh);
                    string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
                    string b_cchinh = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Replace(",", "");
                    int b_huyen = gr_lke.ActiveRow.Cells["huyen"].Text == "1" ? 1 : 0;
                    int b_qte = ma_nt.Text != "VND" ? 1 : 0;
                    string b_dv1 = b_dv;
                    b_loi_dv = "";
                    string b_noi_gui = tinh_gui.Text;
                    int b_ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
                    try
                    {
                        if (b_dv1.Trim() != "")
                        {
                            dt = P_CUOC_DV(2, b_ma_kh, b_bcuoc, b_dv1, b_kl, b_tinh, b_huyen, b_qte, "0", b_cchinh, b_noi_gui, b_ngay_ht);
                            // Unlike cuoc_bs1, a database error is reported for every unit, and
                            // the method returns with the amounts still 0.
                            if (dt.Columns.Count == 1) { MessageBox.Show(dt.Rows[0]["loi"].ToString()); return; }
                            b_cuoc = bang.Fn_TIM_TONG(dt, "cuoc");
                            b_cuoc_dtac = bang.Fn_TIM_TONG(dt, "cuoc_dtac");
                            b_tem_cuoc_dv = b_cuoc;
                            b_tem_cuoc_dv_dtac = b_cuoc_dtac;
                        }
                    }
                    catch (Exception x) { MessageBox.Show(x.Message); b_loi_dv = "loi"; return; }
                }
                else b_cuoc = 0;
            }
            catch (Exception) { b_tem_cuoc_dv = 0; b_tem_cuoc_dv_dtac = 0; }
        }

        /// <summary>
        /// Computes the supplementary charges of row b_dong. COD amounts come from se.ket_qua
        /// instead of tinh_cuoc_cod_tem, the rate table is never blanked, and the main charge is
        /// sent as "0".
        /// </summary>
        private void cuoc_bs_dong(int b_dong)
        {
            try
            {
                double b_cuoc = 0, b_cuoc_dtac = 0, tong_cuoc1 = 0, tong_cuoc_dtac1 = 0;
                DataTable dt = new DataTable();
                string b_dv = gr_lke.Rows[b_dong].Cells["vung_sau"].Text;
                string b_so_hieu = gr_lke.Rows[b_dong].Cells["so_hieu"].Text;
                // The row of se.ket_qua with this so_hieu supplies the COD parts. For example,
                // cuoc_cod 8000 + cuoc_ct 2000 adds 10000, and "COD" is then removed from the list
                // so it is not priced again.
                if (b_dv.Contains("COD"))
                {
                    int ir = bang.Fi_TIM_ROW(se.ket_qua, "so_hieu", b_so_hieu);
                    double b_cuoc_cod = chuyen.OBJ_N(se.ket_qua.Rows[ir]["cuoc_cod"]) + chuyen.OBJ_N(se.ket_qua.Rows[ir]["cuoc_ct"]);
                    double b_cuoc_cod_dtac = chuyen.OBJ_N(se.ket_qua.Rows[ir]["cuoc_cod_dtac"]) + chuyen.OBJ_N(se.ket_qua.Rows[ir]["cuoc_ct_dtac"]);
                    b_dv = b_dv.Replace("COD", "");
                    // "BP,COD,PTT" becomes "BP,,PTT" and then "BP,PTT". A leading comma, as in
                    // ",BP", is only removed further down, and only when se.dv_gt has rows.
                    b_dv = b_dv.Replace(",,", ",");
                    tong_cuoc1 += b_cuoc_cod;
                    tong_cuoc_dtac1 += b_cuoc_cod_dtac;
                }
                try
                {
                    if (se.dv_gt.Rows.Count > 0)
                    {
                        for (int i = 0; i < se.dv_gt.Rows.Count; i++)
                        {
                            if (se.dv_gt.Rows[i]["so_hieu"].ToString() == b_so_hieu)
                            {
                                tong_cuoc1 += chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc"].ToString());
                                b_dv = Regex.Replace(b_dv, se.dv_gt.Rows[i]["ma"].ToString(), "");
                                tong_cuoc_dtac1 += chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc_dtac"].ToString());
                            }
                        }
                        b_dv = Regex.Replace(b_dv, ",,", ",");
                        if (b_dv.Substring(0, 1) == ",") b_dv = b_dv.Substring(1);
                    }
                }
                catch (Exception) { }
                if (b_dv.Trim() != "")
                {
                    string b_bcuoc = "";
                    try { b_bcuoc = ma_bcuoc.SelectedValue.ToString(); } catch { }
                    string b_kl = gr_lke.Rows[b_dong].Cells["kluong"].Text.Replace(",", "");
                    string b_ma_kh = gr_lke.Rows[b_dong].Cells["ma_kh"].Text;
                    string b_tinh = gr_lke.Rows[b_dong].Cells["tinh"].Text;
                    int b_huyen = gr_lke.Rows[b_dong].Cells["huyen"].Text == "1" ? 1 : 0;
                    int b_qte = ma_nt.Text != "VND" ? 1 : 0;
                    string b_dv1 = b_dv;
                    b_loi_dv = "";
                    string b_noi_gui = tinh_gui.Text;
                    int b_ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
                    try
                    {
                        if (b_dv1.Trim() != "")
                        {
                            // The main charge is passed as "0" here, whereas the ActiveRow
                            // variants send the row's cuoc_chinh.
                            dt = P_CUOC_DV(2, b_ma_kh, b_bcuoc, b_dv1, b_kl, b_tinh, b_huyen, b_qte, "0", "0", b_noi_gui, b_ngay_ht);
                            if (dt.Columns.Count == 1) { MessageBox.Show(dt.Rows[0]["loi"].ToString()); return; }
                            b_cuoc = bang.Fn_TIM_TONG(dt, "cuoc");
                            b_cuoc_dtac = bang.Fn_TIM_TONG(dt, "cuoc_dtac");
                            bang.P_THEM_COL(ref dt, "so_hieu", b_so_hieu);
                            bang.P_THEM_COL(ref dt, "kgia", "0");
                        }
                    }
                    catch (Exception x) { MessageBox.Show(x.Message); b_loi_dv = "loi"; return; }
                    try { bang.P_BO_HANG(ref b_dt_dv_cd, "so_hieu", b_so_hieu); bang.P_THEM_HANG(ref b_dt_dv_cd, dt); }
                    catch { b_dt_dv_cd = dt.Copy(); }
                }
                else b_cuoc = 0;
                // Adds the COD and se.dv_gt amounts to the services priced now. If the outer catch
                // fires, only cuoc_bs is reset to 0, and cuoc_phat_bs keeps its old value.
                b_cuoc += tong_cuoc1;
                b_cuoc_dtac += tong_cuoc_dtac1;
                gr_lke.Rows[b_dong].Cells["cuoc_bs"].Value = b_cuoc;
                gr_lke.Rows[b_dong].Cells["cuoc_phat_bs"].Value = b_cuoc_dtac;
            }
            catch (Exception) { gr_lke.Rows[b_dong].Cells["cuoc_bs"].Value = 0; }
        }
    }
}
