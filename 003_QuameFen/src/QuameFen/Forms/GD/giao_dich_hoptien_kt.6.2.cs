/*
 * Fills pricing cells of the gr_lke grid for one bill row at a time, using the stored procedures
 * CPN_GTRI_CUOC_CHINH_1 (through P_CUOC_CHINH) for the cuoc_chinh value and CPN_GTRI_CUOC_DV_1 or
 * CPN_GTRI_CUOC_DV_LS (through P_CUOC_DV) for the cuoc_bs services value. cuoc_chinh1 and cuoc_bs1
 * work on the active row, cuoc_chinh_dong and cuoc_bs_dong on a row index, and cuoc_bs_temp only
 * computes into form fields without touching cells. State is shared through form fields
 * (b_phu_phi, b_tem_cuoc_dv, b_tem_cuoc_dv_dtac, b_loi_dv, b_dt_dv_cd) and session tables in se
 * (b_dt_sk, dv_gt, ket_qua). The services methods read the row's cuoc_chinh text (except
 * cuoc_bs_dong), so the cuoc_chinh step has to run first for a row. A successful cuoc_chinh step
 * then hands off to tong_cuoc1 or tong_cuoc_dong.
 */
using Cthuvien;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win;
using System.Text.RegularExpressions;
using Infragistics.Win.UltraWinEditors;
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_hoptien_kt : fnhap
    {
        /// <summary>
        /// Builds the procedure inputs from the active row, may raise kluong from the session table
        /// se.b_dt_sk when the unit code is 210, chooses bang_cuoc, calls P_CUOC_CHINH and writes
        /// the result cells. Every error path shows a message and returns before tong_cuoc1, so
        /// totals are only recalculated after a successful lookup.
        /// </summary>
        private void cuoc_chinh1()
        {
            string tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
            string ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
            // Underscores and thousands commas are stripped so masked text such as "1,250" becomes
            // "1250", which the int.Parse below and the procedure can read.
            string kluong = gr_lke.ActiveRow.Cells["kluong"].Text.Replace("_", "").Replace(",", "").Trim();
            se.se_nsd b_dvi = se.Fse_KTRA();
            if (b_dvi.ma_dvi == "210")//thai nguyen
            {
                // so_id is the key used to find and replace this row's entries in se.b_dt_sk.
                string so_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                int av_n = 0;
                DataTable dt_temid = null;
                int b_i = -1;
                try
                {
                    // A lookup that throws leaves b_i at -1, so it is handled the same as "not
                    // found" and the database is tried instead.
                    b_i = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_sk, "so_id", (object)so_id);
                }
                catch
                {
                }
                if (b_i >= 0)//nhu ng trong dt_sk
                {
                    // Fdt_LOC takes only the rows whose so_id matches, so dt_temid holds just this
                    // id's entries.
                    dt_temid = Cthuvien.bang.Fdt_LOC(Cthuvien.se.b_dt_sk, "so_id", so_id);
                }
                else
                {
                    // Only ids above 100000 are fetched with CPN_SK_XEM; a smaller id that is not
                    // cached leaves dt_temid null, and a failed fetch is ignored.
                    if (Double.Parse(so_id) > 100000)
                    {
                        try
                        {
                            object[] mangtso = new object[] { so_id };
                            dt_temid = Cthuvien.dbsql.Fdt_LKE(mangtso, "CPN_SK_XEM");
                        }
                        catch
                        {
                        }
                    }
                }
                try
                {
                    // Removing the id's rows before appending dt_temid keeps one copy of them in
                    // se.b_dt_sk instead of piling up duplicates on each recalculation.
                    Cthuvien.bang.P_BO_HANG(ref Cthuvien.se.b_dt_sk, "so_id", (object)so_id);
                    Cthuvien.bang.P_THEM_HANG(ref Cthuvien.se.b_dt_sk, dt_temid);
                }
                catch
                {
                    // If the shared table cannot be edited, it is replaced by a copy of this id's
                    // rows alone; with dt_temid null the shared table is left as it was.
                    if (dt_temid != null)
                    {
                        Cthuvien.se.b_dt_sk = dt_temid.Copy();
                    }
                }
                try
                {
                    // Sums kluong × so_luong over every row for this id; for rows (2, 3) and (5,
                    // 1) av_n is 2×3 + 5×1 = 11. A parse error stops the loop and keeps the
                    // partial sum.
                    for (int i = 0; i < Cthuvien.se.b_dt_sk.Rows.Count; i++)
                    {
                        if (Cthuvien.se.b_dt_sk.Rows[i]["so_id"].ToString() == so_id)
                        {
                            av_n = av_n + (int.Parse(Cthuvien.se.b_dt_sk.Rows[i]["kluong"].ToString()) * int.Parse(Cthuvien.se.b_dt_sk.Rows[i]["so_luong"].ToString()));
                        }
                    }
                }
                catch
                {
                }

                // kluong is only ever raised: grid value 10 with av_n 11 sends "11", while grid
                // value 12 stays "12".
                if (av_n > int.Parse(kluong))
                {
                    kluong = av_n.ToString();
                }

            }

            // qt becomes 1 when the currency box shows USD, or when tn_qt is visible and shows
            // "QT"; any other state sends 0.
            int qt = 0;


            if (this.ma_nt.Text == "USD") qt = 1;
            else qt = 0;
            if (this.tn_qt.Text == "QT" & this.tn_qt.Visible == true) qt = 1;

            string loai_bp = gr_lke.ActiveRow.Cells["loai_bp"].Text;
            int huyen = 0;
            try
            {
                // An unreadable huyen aborts before cuoc_chinh is reset, so the cell keeps its
                // earlier value.
                huyen = Cthuvien.chuyen.OBJ_I(this.gr_lke.ActiveRow.Cells["huyen"].Text.Trim());

            }
            catch
            {
                MessageBox.Show("Lỗi: huyện không hợp lệ");
                return;
            }
            // With chk_dtac checked the combo's selection is used; no selection makes
            // SelectedValue throw and "0" is sent. Otherwise the row's own bang_cuoc is kept.
            string bang_cuoc = "";
            if (this.chk_dtac.Checked)
            {
                try
                {
                    bang_cuoc = this.ma_bcuoc.SelectedValue.ToString();
                }
                catch
                {
                    bang_cuoc = "0";
                }
            }
            else
            {
                bang_cuoc = gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString();

            }
            try
            {
                // When FQL_KTRA("khai_thac") returns "C" and b_so_id_ctu is "0", bang_cuoc is
                // cleared; if the check throws, the earlier choice stands.
                if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                {
                    bang_cuoc = "";
                }
            }
            catch
            {
            }
            // Under that same condition a row that already holds a bang_cuoc other than "0" or
            // empty gets it back, so the net result is the row's value, or an empty string when it
            // is "0" or empty.
            if (this.gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString() != "0" & this.gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString() != "")
            {
                if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                {
                    bang_cuoc = this.gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString();
                }
            }
            // Resetting cuoc_chinh to 0 first means any later abort leaves 0 in the cell rather
            // than a stale value from an earlier lookup.
            gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = 0;
            string gui_tu = this.tinh_gui.Text;
            int b_ngay_ht = Cthuvien.chuyen.CNG_SO(this.ngay_nh.Text);
            try
            {
                // P_CUOC_CHINH returns an empty table after showing its own message, so Rows[0]
                // then throws and the general catch below shows a second message and returns.
                DataTable dt_temp = P_CUOC_CHINH(1, ma_kh, bang_cuoc, loai_bp, kluong, tinh, huyen, qt, gui_tu, b_ngay_ht);
                // Only the first grid row sets the document currency from the result's ma_nt; an
                // empty ma_nt falls back to "VND".
                if (gr_lke.ActiveRow.Index == 0)
                {
                    this.ma_nt.Text = dt_temp.Rows[0]["ma_nt"].ToString();
                    if (this.ma_nt.Text == "") this.ma_nt.Text = "VND";
                }

                int ch_ngang = 0;
                try
                {
                    // With no active cell the property access throws and ch_ngang stays 0, so the
                    // row is handled like the first one.
                    ch_ngang = gr_lke.ActiveCell.Row.Index;
                }
                catch
                {
                }
                // For these unit codes the first row sets ma_nt and every later row must return
                // the same ma_nt; a mismatch shows a message and returns with cuoc_chinh left at
                // 0.
                if (b_dvi.ma_dvi == "270" || b_dvi.ma_dvi == "490" || b_dvi.ma_dvi == "320" || b_dvi.ma_dvi == "680" || b_dvi.ma_dvi == "681" || b_dvi.ma_dvi == "682"
                    || b_dvi.ma_dvi == "683" || b_dvi.ma_dvi == "684" || b_dvi.ma_dvi == "685" || b_dvi.ma_dvi == "686" || b_dvi.ma_dvi == "687" || b_dvi.ma_dvi == "688")
                {
                    if (ch_ngang == 0)
                    {
                        this.ma_nt.Text = dt_temp.Rows[0]["ma_nt"].ToString();
                    }
                    if (ch_ngang > 0)
                    {
                        if (this.ma_nt.Text != dt_temp.Rows[0]["ma_nt"].ToString())
                        {
                            MessageBox.Show("loi: Bill khác loại tiền với bill đã nhập trong chứng từ :loi");
                            return;
                        }
                    }
                    if (dt_temp.Rows[0]["ma_nt"].ToString() == "USD")
                    {
                        // The base mask gets two or four fraction places depending on the unit
                        // code, and the same mask is applied to all six money columns so they
                        // display alike.
                        string format = "###.###.###";//de hien thi khung tien don vi 0,0001 usd
                        if (b_dvi.ma_dvi == "231")
                            format += ".##";
                        else
                            format += ".####";
                        this.gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = format;
                        this.gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = format;
                        this.gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = format;
                        this.gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = format;
                        this.gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = format;
                        this.gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = format;
                    }
                }
                // The "0" check is skipped for unit 250 with the listed ma_kh values and for the
                // unit codes in the list below. For all others a first result column equal to the
                // text "0" shows a message and returns before any cell is written.
                if (b_dvi.ma_dvi == "250" && (ma_kh == "TTHY" || ma_kh == "TTCM" || ma_kh == "TTHCM" || ma_kh == "TTBG" || ma_kh == "TTBN")) { }
                else
                {
                    if (b_dvi.ma_dvi == "520" || b_dvi.ma_dvi == "720" || b_dvi.ma_dvi == "740" || b_dvi.ma_dvi == "741" || b_dvi.ma_dvi == "150" || b_dvi.ma_dvi == "641"
                        || b_dvi.ma_dvi == "320" || b_dvi.ma_dvi == "540" || b_dvi.ma_dvi == "330" || b_dvi.ma_dvi == "310" || b_dvi.ma_dvi == "631" || b_dvi.ma_dvi == "620" || b_dvi.ma_dvi == "470" || b_dvi.ma_dvi == "850") { }
                    else
                    {
                        if (dt_temp.Rows[0][0].ToString() == "0")
                        {
                            MessageBox.Show("Lỗi: chưa khai cước");
                            return;
                        }
                    }
                }
                // Result columns are read by position: 0 goes to cuoc_chinh, 1 to cuoc_phat, 4 to
                // cuoc_hx and 2 to b_phu_phi, so the procedure's column order must not change. The
                // chosen bang_cuoc is written back so the row records what was used.
                this.gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = dt_temp.Rows[0][0].ToString();
                this.gr_lke.ActiveRow.Cells["bang_cuoc"].Value = bang_cuoc;
                this.gr_lke.ActiveRow.Cells["cuoc_phat"].Value = dt_temp.Rows[0][1].ToString();
                this.gr_lke.ActiveRow.Cells["cuoc_hx"].Value = dt_temp.Rows[0][4].ToString();
                b_phu_phi = Cthuvien.chuyen.OBJ_N(dt_temp.Rows[0][2].ToString());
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
            // Runs only after every result cell has been written.
            tong_cuoc1();
        }

        /// <summary>
        /// Same lookup as cuoc_chinh1 for the row at index b_dong. It skips the se.b_dt_sk kluong
        /// adjustment, ignores tn_qt when setting qt, and does no currency checks or formatting. It
        /// also has a shorter exempt list and ends with tong_cuoc_dong(b_dong).
        /// </summary>
        private void cuoc_chinh_dong(int b_dong)
        {
            string tinh = gr_lke.Rows[b_dong].Cells["tinh"].Text;
            string ma_kh = gr_lke.Rows[b_dong].Cells["ma_kh"].Text;
            string kluong = gr_lke.Rows[b_dong].Cells["kluong"].Text.Replace("_", "").Replace(",", "").Trim();
            int qt = 0;


            if (this.ma_nt.Text == "USD") qt = 1;
            else qt = 0;

            string loai_bp = gr_lke.Rows[b_dong].Cells["loai_bp"].Text;
            int huyen = 0;
            try
            {
                huyen = Cthuvien.chuyen.OBJ_I(this.gr_lke.Rows[b_dong].Cells["huyen"].Text.Trim());
            }
            catch
            {
                MessageBox.Show("Lỗi: huyện không hợp lệ");
                return;
            }
            string bang_cuoc = "";
            if (this.chk_dtac.Checked)
            {
                try
                {
                    bang_cuoc = this.ma_bcuoc.SelectedValue.ToString();
                }
                catch
                {
                    bang_cuoc = "0";
                }
            }
            else
            {
                bang_cuoc = gr_lke.Rows[b_dong].Cells["bang_cuoc"].Value.ToString();
            }
            try
            {
                // Unlike cuoc_chinh1, a "C" result clears bang_cuoc whatever b_so_id_ctu holds,
                // and the row's own bang_cuoc is never restored.
                if (lenh.FQL_KTRA("khai_thac") == "C")
                {
                    bang_cuoc = "";
                }
            }
            catch
            {
            }
            // Cleared before the lookup so a failed lookup leaves 0 in this row.
            gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Value = 0;
            string gui_tu = this.tinh_gui.Text;
            int b_ngay_ht = Cthuvien.chuyen.CNG_SO(this.ngay_nh.Text);
            se.se_nsd b_dvi = se.Fse_KTRA();
            try
            {
                // An empty result from P_CUOC_CHINH makes Rows[0] throw, which the general catch
                // reports before returning.
                DataTable dt_temp = P_CUOC_CHINH(1, ma_kh, bang_cuoc, loai_bp, kluong, tinh, huyen, qt, gui_tu, b_ngay_ht);
                if (b_dvi.ma_dvi == "250" && (ma_kh == "TTHY" || ma_kh == "TTCM" || ma_kh == "TTHCM" || ma_kh == "TTBG" || ma_kh == "TTBN")) { }
                else
                {
                    if (b_dvi.ma_dvi == "520" || b_dvi.ma_dvi == "740" || b_dvi.ma_dvi == "741" || b_dvi.ma_dvi == "641" || b_dvi.ma_dvi == "320") { }
                    else
                    {
                        if (dt_temp.Rows[0][0].ToString() == "0")
                        {
                            MessageBox.Show("Lỗi: chưa khai cước");
                            return;
                        }
                    }
                }
                // Same positional mapping as in cuoc_chinh1: columns 0, 1 and 4 go to cells and
                // column 2 goes to b_phu_phi.
                this.gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Value = dt_temp.Rows[0][0].ToString();
                this.gr_lke.Rows[b_dong].Cells["bang_cuoc"].Value = bang_cuoc;
                this.gr_lke.Rows[b_dong].Cells["cuoc_phat"].Value = dt_temp.Rows[0][1].ToString();
                this.gr_lke.Rows[b_dong].Cells["cuoc_hx"].Value = dt_temp.Rows[0][4].ToString();
                b_phu_phi = Cthuvien.chuyen.OBJ_N(dt_temp.Rows[0][2].ToString());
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
        /// Packs the ten arguments, in the order CPN_GTRI_CUOC_CHINH_1 expects them, into an object
        /// array for Fdt_LKE. On failure it shows the message and returns an empty table with no
        /// rows, and callers reading Rows[0] must be ready for that.
        /// </summary>
        private DataTable P_CUOC_CHINH(int b_kieu, string b_ma_kh, string b_ma_dtac, string b_loai_bp, string b_kl,
            string b_tinh, int b_huyen, int b_qte, string b_gui_tu, int b_ngay_ht)
        {
            object[] mang = new object[] { b_kieu, b_ma_kh, b_ma_dtac, b_loai_bp,
                    b_kl, b_tinh, b_huyen, b_qte, b_gui_tu, b_ngay_ht };
            DataTable dt = new DataTable();
            try
            {
                dt = Cthuvien.dbsql.Fdt_LKE(mang, "CPN_GTRI_CUOC_CHINH_1");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return dt;

        }
        /// <summary>
        /// A blank b_dv returns a table with no columns and no rows. Unit 520 calls
        /// CPN_GTRI_CUOC_DV_LS with twelve values that include b_ngay_ht, and every other unit
        /// calls CPN_GTRI_CUOC_DV_1 with the first eleven.
        /// </summary>
        private DataTable P_CUOC_DV(int b_kieu, string b_ma_kh, string b_ma_dtac, string b_dv, string b_kl,
            string b_tinh, int b_huyen, int b_qte, string b_kgia, string b_cchinh, string b_noi_gui, int b_ngay_ht)
        {
            //kieu = 2 : dich vu
            object[] mang = new object[] { 2, b_ma_kh, b_ma_dtac, b_dv,
                    b_kl, b_tinh, b_huyen, b_qte, b_kgia, b_cchinh, b_noi_gui };
            DataTable dt = new DataTable();
            se.se_nsd b_dvi = se.Fse_KTRA();
            try
            {
                if (b_dv.Trim() != "")
                {
                    object[] mang2 = new object[] { 2, b_ma_kh, b_ma_dtac, b_dv,
                    b_kl, b_tinh, b_huyen, b_qte, b_kgia, b_cchinh, b_noi_gui, b_ngay_ht };
                    if (b_dvi.ma_dvi == "520")
                    {
                        dt = Cthuvien.dbsql.Fdt_LKE(mang2, "CPN_GTRI_CUOC_DV_LS");
                    }
                    else
                        dt = Cthuvien.dbsql.Fdt_LKE(mang, "CPN_GTRI_CUOC_DV_1");
                }
            }
            catch (Exception ex)
            {
                // dt is still the empty table here because Fdt_LKE's result is assigned only on
                // success, so the error comes back as a one-column "loi" table with the message in
                // row 0; callers test Columns.Count == 1 to spot it.
                dt.Columns.Add("loi");
                dt.Rows.Add();
                dt.Rows[0][0] = ex.Message;
            }
            return dt;
        }
        /// <summary>
        /// Works out cuoc_bs and cuoc_phat_bs for the active row. Codes in vung_sau already priced
        /// in se.dv_gt for this so_hieu are removed and their values summed, the remaining codes
        /// are priced through P_CUOC_DV, and the priced rows are stored in b_dt_dv_cd. The values
        /// from tinh_cuoc_cod_tem are then added before the two cells are written.
        /// </summary>
        private void cuoc_bs1()
        {
            try
            {
                se.se_nsd b_dvi = se.Fse_KTRA();
                double b_tem_cuoc_dv_mat = 0;
                double b_tem_cuoc_dv_dtac_mat = 0;
                double b_tem_cuoc_dv_cod = 0;
                double b_tem_cuoc_dv_dtac_cod = 0;
                DataTable dt_dvi = new DataTable();
                string b_ttin = gr_lke.ActiveRow.Cells["vung_sau"].Text;
                string so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                try
                {
                    if (se.dv_gt.Rows.Count > 0)
                    {
                        for (int i = 0; i < se.dv_gt.Rows.Count; i++)
                        {
                            if (se.dv_gt.Rows[i]["so_hieu"].ToString() == so_hieu)
                            {
                                b_tem_cuoc_dv_cod += Cthuvien.chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc"].ToString());
                                // ma is used as a regex pattern and removed wherever it matches in
                                // the comma list; removing "B" from "A,B,C" gives "A,,C", which
                                // the next step turns into "A,C".
                                b_ttin = System.Text.RegularExpressions.Regex.Replace(b_ttin, se.dv_gt.Rows[i]["ma"].ToString(), "");
                                b_tem_cuoc_dv_dtac_cod += Cthuvien.chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc_dtac"].ToString());
                            }
                        }
                        // Doubled commas left by removals are collapsed and one leading comma is
                        // dropped, so removing "A" from "A,B" gives "B". An emptied list makes
                        // Substring throw, and the empty catch keeps the empty text.
                        b_ttin = System.Text.RegularExpressions.Regex.Replace(b_ttin, ",,", ",");
                        if (b_ttin.Substring(0, 1) == ",")
                            b_ttin = b_ttin.Substring(1);
                    }
                }
                catch (Exception)
                {
                }

                // Services are priced only when codes remain after the already priced ones are
                // taken out.
                if (b_ttin.Trim() != "")
                {
                    string b_bang_cuoc = "";
                    try
                    {
                        // Here the rate table comes only from the combo; with nothing selected the
                        // exception is ignored and the empty string stays.
                        b_bang_cuoc = this.ma_bcuoc.SelectedValue.ToString();
                    }
                    catch
                    {
                    }
                    try
                    {
                        if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                        {
                            b_bang_cuoc = "";
                        }
                    }
                    catch
                    {
                    }
                    // Commas are stripped from kluong and from the row's current cuoc_chinh text,
                    // which is sent as b_cchinh, so cuoc_chinh must already be filled for this
                    // row.
                    string kluong_m = gr_lke.ActiveRow.Cells["kluong"].Text.Replace(",", "");
                    string ma_kh_m = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                    string tinh_d_dich = gr_lke.ActiveRow.Cells["tinh"].Text;
                    string cc_d_dich = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Replace(",", "");
                    int b_noi_nuoc = 0;
                    // b_noi_nuoc is 1 only when the huyen text is exactly "1". b_qt is 1 for any
                    // currency other than VND, a wider test than the USD check in the cuoc_chinh
                    // step.
                    if (gr_lke.ActiveRow.Cells["huyen"].Text == "1")
                        b_noi_nuoc = 1;
                    int b_qt = 0;
                    string b_dv_new = b_ttin;
                    if (ma_nt.Text != "VND") b_qt = 1;
                    // b_loi_dv is cleared before pricing and set to "loi" only when the pricing
                    // call throws, so other code can check whether the last attempt failed.
                    b_loi_dv = "";
                    string b_gui_tu = this.tinh_gui.Text;
                    int b_ngay_ht = Cthuvien.chuyen.CNG_SO(this.ngay_nh.Text);
                    try
                    {
                        if (b_dv_new.Trim() != "")
                        {
                            dt_dvi = P_CUOC_DV(2, ma_kh_m, b_bang_cuoc, b_dv_new,
                                kluong_m, tinh_d_dich, b_noi_nuoc, b_qt, "0", cc_d_dich, b_gui_tu, b_ngay_ht);
                            // A one-column table is the error form from P_CUOC_DV. Unit 220
                            // ignores it and carries on with services value 0, while every other
                            // unit shows the message and returns with the cells unchanged.
                            if (dt_dvi.Columns.Count == 1)//loi
                            {
                                if (b_dvi.ma_dvi == "220")
                                {
                                }
                                else
                                {
                                    MessageBox.Show(dt_dvi.Rows[0]["loi"].ToString());
                                    return;
                                }
                            }
                            else
                            {
                                // Fn_TIM_TONG totals each column over all returned rows. The
                                // totals are also kept in b_tem_cuoc_dv and b_tem_cuoc_dv_dtac for
                                // other code, and so_hieu and kgia columns are added so the rows
                                // can be keyed by bill in b_dt_dv_cd.
                                b_tem_cuoc_dv_mat = Cthuvien.bang.Fn_TIM_TONG(dt_dvi, "cuoc");
                                b_tem_cuoc_dv_dtac_mat = Cthuvien.bang.Fn_TIM_TONG(dt_dvi, "cuoc_dtac");
                                b_tem_cuoc_dv = b_tem_cuoc_dv_mat;
                                b_tem_cuoc_dv_dtac = b_tem_cuoc_dv_dtac_mat;
                                Cthuvien.bang.P_THEM_COL(ref dt_dvi, "so_hieu", so_hieu);
                                Cthuvien.bang.P_THEM_COL(ref dt_dvi, "kgia", "0");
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
                        // This bill's old rows are removed before the new ones are appended, so a
                        // repeat calculation does not double them. If that fails, b_dt_dv_cd
                        // becomes a copy of this bill's rows alone.
                        Cthuvien.bang.P_BO_HANG(ref b_dt_dv_cd, "so_hieu", (object)so_hieu);
                        Cthuvien.bang.P_THEM_HANG(ref b_dt_dv_cd, dt_dvi);
                    }
                    catch
                    {
                        b_dt_dv_cd = dt_dvi.Copy();
                    }
                }
                else
                    b_tem_cuoc_dv_mat = 0;
                // tinh_cuoc_cod_tem runs right before b_tem_cuoc_cod and b_tem_cuoc_cod_dtac are
                // read, so the values added below are the ones it has just set.
                tinh_cuoc_cod_tem();
                // cuoc_bs is the newly priced services plus b_tem_cuoc_cod plus the se.dv_gt
                // values; 5000 + 2000 + 1000 writes 8000. cuoc_phat_bs is built the same way from
                // the dtac columns.
                b_tem_cuoc_dv_mat = b_tem_cuoc_dv_mat + b_tem_cuoc_cod + b_tem_cuoc_dv_cod;
                b_tem_cuoc_dv_dtac_mat = b_tem_cuoc_dv_dtac_mat + b_tem_cuoc_cod_dtac + b_tem_cuoc_dv_dtac_cod;
                gr_lke.ActiveRow.Cells["cuoc_bs"].Value = b_tem_cuoc_dv_mat;
                gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = b_tem_cuoc_dv_dtac_mat;
            }
            catch (Exception)
            {
                // Any other error writes 0 to cuoc_bs but leaves cuoc_phat_bs unchanged.
                gr_lke.ActiveRow.Cells["cuoc_bs"].Value = 0;
                return;
            }
        }
        /// <summary>
        /// Runs the same code filtering and P_CUOC_DV pricing as cuoc_bs1 for the active row but
        /// writes no grid cells and leaves b_dt_dv_cd alone. It only sets b_tem_cuoc_dv and
        /// b_tem_cuoc_dv_dtac to the totals of the newly priced services. Both fields are zeroed
        /// first, so any early return leaves them at 0.
        /// </summary>
        private void cuoc_bs_temp()
        {
            b_tem_cuoc_dv = 0;
            b_tem_cuoc_dv_dtac = 0;
            try
            {
                double b_tem_cuoc_dv_mat = 0;
                double b_tem_cuoc_dv_cod = 0;
                double b_tem_cuoc_dv_dtac_mat = 0;
                double b_tem_cuoc_dv_dtac_cod = 0;
                DataTable dt_dvi = new DataTable();
                string b_ttin = gr_lke.ActiveRow.Cells["vung_sau"].Text;
                string so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                try
                {
                    if (se.dv_gt.Rows.Count > 0)
                    {
                        for (int i = 0; i < se.dv_gt.Rows.Count; i++)
                        {
                            if (se.dv_gt.Rows[i]["so_hieu"].ToString() == so_hieu)
                            {
                                b_tem_cuoc_dv_cod += Cthuvien.chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc"].ToString());
                                // Same regex removal as in cuoc_bs1: each already priced ma is
                                // taken out of the comma list before pricing.
                                b_ttin = System.Text.RegularExpressions.Regex.Replace(b_ttin, se.dv_gt.Rows[i]["ma"].ToString(), "");
                                b_tem_cuoc_dv_dtac_cod += Cthuvien.chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc_dtac"].ToString());
                            }
                        }
                        b_ttin = System.Text.RegularExpressions.Regex.Replace(b_ttin, ",,", ",");
                        if (b_ttin.Substring(0, 1) == ",")
                            b_ttin = b_ttin.Substring(1);
                    }
                }
                catch (Exception)
                {
                }

                if (b_ttin.Trim() != "")
                {
                    string b_bang_cuoc = "";
                    try
                    {
                        b_bang_cuoc = this.ma_bcuoc.SelectedValue.ToString();
                    }
                    catch
                    {
                    }
                    try
                    {
                        // Same rule as in cuoc_bs1: a "C" result with b_so_id_ctu "0" sends an
                        // empty rate table.
                        if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                        {
                            b_bang_cuoc = "";
                        }
                    }
                    catch
                    {
                    }
                    string kluong_m = gr_lke.ActiveRow.Cells["kluong"].Text.Replace(",", "");
                    string ma_kh_m = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                    string tinh_d_dich = gr_lke.ActiveRow.Cells["tinh"].Text;
                    string cc_d_dich = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Replace(",", "");
                    int b_noi_nuoc = 0;
                    if (gr_lke.ActiveRow.Cells["huyen"].Text == "1")
                        b_noi_nuoc = 1;
                    int b_qt = 0;
                    string b_dv_new = b_ttin;
                    if (ma_nt.Text != "VND") b_qt = 1;
                    b_loi_dv = "";
                    string b_gui_tu = this.tinh_gui.Text;
                    int b_ngay_ht = Cthuvien.chuyen.CNG_SO(this.ngay_nh.Text);
                    try
                    {
                        if (b_dv_new.Trim() != "")
                        {
                            dt_dvi = P_CUOC_DV(2, ma_kh_m, b_bang_cuoc, b_dv_new,
                                kluong_m, tinh_d_dich, b_noi_nuoc, b_qt, "0", cc_d_dich, b_gui_tu, b_ngay_ht);
                            // Unlike cuoc_bs1 there is no unit exception here: any error table
                            // shows its message and returns with both fields still 0.
                            if (dt_dvi.Columns.Count == 1)//loi
                            {
                                MessageBox.Show(dt_dvi.Rows[0]["loi"].ToString());
                                return;
                            }
                            else
                            {
                                b_tem_cuoc_dv_mat = Cthuvien.bang.Fn_TIM_TONG(dt_dvi, "cuoc");
                                b_tem_cuoc_dv_dtac_mat = Cthuvien.bang.Fn_TIM_TONG(dt_dvi, "cuoc_dtac");
                                b_tem_cuoc_dv = b_tem_cuoc_dv_mat;
                                b_tem_cuoc_dv_dtac = b_tem_cuoc_dv_dtac_mat;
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
                    b_tem_cuoc_dv = 0;

            }
            catch (Exception)
            {
                b_tem_cuoc_dv = 0;
                b_tem_cuoc_dv_dtac = 0;
                return;
            }
        }
        /// <summary>
        /// Works out cuoc_bs and cuoc_phat_bs for the row at index b_dong. Before the se.dv_gt
        /// filtering it takes COD values from se.ket_qua, and it sends "0" in place of the row's
        /// cuoc_chinh. It does not call tinh_cuoc_cod_tem and does not set b_tem_cuoc_dv or
        /// b_tem_cuoc_dv_dtac.
        /// </summary>
        private void cuoc_bs_dong(int b_dong)
        {
            try
            {
                double b_tem_cuoc_dv_mat = 0;
                double b_tem_cuoc_dv_cod = 0;
                double b_tem_cuoc_dv_dtac_mat = 0;
                double b_tem_cuoc_dv_dtac_cod = 0;
                DataTable dt_dvi = new DataTable();
                string b_ttin = this.gr_lke.Rows[b_dong].Cells["vung_sau"].Text;
                string so_hieu = this.gr_lke.Rows[b_dong].Cells["so_hieu"].Text;
                // When vung_sau lists COD, that bill's cuoc_cod + cuoc_ct and cuoc_cod_dtac +
                // cuoc_ct_dtac are read from se.ket_qua. COD is then removed from the list so it
                // is not priced again.
                if(b_ttin.Contains("COD"))
                {
                    // If the bill is not in se.ket_qua, the Rows access throws and the outer catch
                    // writes 0 to cuoc_bs.
                    int iii = Cthuvien.bang.Fi_TIM_ROW(se.ket_qua, "so_hieu", so_hieu);
                    b_tem_cuoc_dv_cod = Cthuvien.chuyen.OBJ_N(se.ket_qua.Rows[iii]["cuoc_cod"])
                        + Cthuvien.chuyen.OBJ_N(se.ket_qua.Rows[iii]["cuoc_ct"]);
                    b_tem_cuoc_dv_dtac_cod = Cthuvien.chuyen.OBJ_N(se.ket_qua.Rows[iii]["cuoc_cod_dtac"])
                        + Cthuvien.chuyen.OBJ_N(se.ket_qua.Rows[iii]["cuoc_ct_dtac"]);
                    // This is a plain string replace, not a regex: "A,COD,B" becomes "A,,B" and
                    // then "A,B". A leading comma left by "COD,A" is dropped only in the se.dv_gt
                    // block below.
                    b_ttin = b_ttin.Replace("COD", "");
                    b_ttin = b_ttin.Replace(",,", ",");
                }
                try
                {
                    if (se.dv_gt.Rows.Count > 0)
                    {
                        for (int i = 0; i < se.dv_gt.Rows.Count; i++)
                        {
                            if (se.dv_gt.Rows[i]["so_hieu"].ToString() == so_hieu)
                            {
                                // Adds onto the COD values taken above rather than starting from
                                // zero, so both sources end up in the same totals.
                                b_tem_cuoc_dv_cod += Cthuvien.chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc"].ToString());
                                b_ttin = System.Text.RegularExpressions.Regex.Replace(b_ttin, se.dv_gt.Rows[i]["ma"].ToString(), "");
                                b_tem_cuoc_dv_dtac_cod += Cthuvien.chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc_dtac"].ToString());
                            }
                        }
                        b_ttin = System.Text.RegularExpressions.Regex.Replace(b_ttin, ",,", ",");
                        if (b_ttin.Substring(0, 1) == ",")
                            b_ttin = b_ttin.Substring(1);
                    }
                }
                catch (Exception)
                {
                }
             
                if (b_ttin.Trim() != "")
                {
                    string b_bang_cuoc = "";
                    try
                    {
                        // The rate table comes only from the combo, with no khai_thac override in
                        // this method.
                        b_bang_cuoc = this.ma_bcuoc.SelectedValue.ToString();
                    }
                    catch
                    {
                    }
                    string kluong_m = this.gr_lke.Rows[b_dong].Cells["kluong"].Text.Replace(",", "");
                    string ma_kh_m = this.gr_lke.Rows[b_dong].Cells["ma_kh"].Text;
                    string tinh_d_dich = this.gr_lke.Rows[b_dong].Cells["tinh"].Text;
                    int b_noi_nuoc = 0;
                    if (this.gr_lke.Rows[b_dong].Cells["huyen"].Text == "1")
                        b_noi_nuoc = 1;
                    int b_qt = 0;
                    string b_dv_new = b_ttin;
                    if (ma_nt.Text != "VND") b_qt = 1;
                    b_loi_dv = "";

                    string b_gui_tu = this.tinh_gui.Text;
                    int b_ngay_ht = Cthuvien.chuyen.CNG_SO(this.ngay_nh.Text);

                    try
                    {
                        if (b_dv_new.Trim() != "")
                        {
                            // "0" is sent as b_cchinh, so pricing here does not depend on the
                            // row's cuoc_chinh.
                            dt_dvi = P_CUOC_DV(2, ma_kh_m, b_bang_cuoc, b_dv_new,
                                kluong_m, tinh_d_dich, b_noi_nuoc, b_qt, "0", "0", b_gui_tu, b_ngay_ht);
                            if (dt_dvi.Columns.Count == 1)
                            {
                                MessageBox.Show(dt_dvi.Rows[0]["loi"].ToString());
                                return;
                            }
                            else
                            {
                                b_tem_cuoc_dv_mat = Cthuvien.bang.Fn_TIM_TONG(dt_dvi, "cuoc");
                                b_tem_cuoc_dv_dtac_mat = Cthuvien.bang.Fn_TIM_TONG(dt_dvi, "cuoc_dtac");
                                Cthuvien.bang.P_THEM_COL(ref dt_dvi, "so_hieu", so_hieu);
                                Cthuvien.bang.P_THEM_COL(ref dt_dvi, "kgia", "0");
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
                        // Replaces this bill's rows in b_dt_dv_cd just as cuoc_bs1 does, falling
                        // back to a copy of this bill's rows alone if that fails.
                        Cthuvien.bang.P_BO_HANG(ref b_dt_dv_cd, "so_hieu", (object)so_hieu);
                        Cthuvien.bang.P_THEM_HANG(ref b_dt_dv_cd, dt_dvi);
                    }
                    catch
                    {
                        b_dt_dv_cd = dt_dvi.Copy();
                    }
                }
                else
                    b_tem_cuoc_dv_mat = 0;
                // The cell totals are newly priced services plus COD and se.dv_gt values; 3000
                // priced plus 1500 COD writes 4500 to cuoc_bs.
                b_tem_cuoc_dv_mat += b_tem_cuoc_dv_cod;
                b_tem_cuoc_dv_dtac_mat += b_tem_cuoc_dv_dtac_cod;
                this.gr_lke.Rows[b_dong].Cells["cuoc_bs"].Value = b_tem_cuoc_dv_mat;
                this.gr_lke.Rows[b_dong].Cells["cuoc_phat_bs"].Value = b_tem_cuoc_dv_dtac_mat;
            }
            catch (Exception)
            {
                // Only cuoc_bs is zeroed on failure; cuoc_phat_bs keeps whatever it held.
                this.gr_lke.Rows[b_dong].Cells["cuoc_bs"].Value = 0;
                return;
            }

        }
    }
}
