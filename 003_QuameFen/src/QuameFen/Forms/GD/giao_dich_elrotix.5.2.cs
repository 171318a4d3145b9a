/*
 * Works out the main charge and the extra-service charge for rows of the gr_lke grid, writing them
 * to the cuoc_chinh, cuoc_phat, cuoc_hx, cuoc_bs and cuoc_phat_bs cells. cuoc_chinh1 and cuoc_bs1
 * work on the active row, cuoc_chinh_dong and cuoc_bs_dong on a given row index, and cuoc_bs_temp
 * only fills the b_tem_cuoc_dv fields. Each gathers inputs from grid cells and form controls
 * (currency, sending province, date, rate table) and passes them to the stored procedures
 * CPN_GTRI_CUOC_CHINH_1 and CPN_GTRI_CUOC_DV_1 through P_CUOC_CHINH and P_CUOC_DV. Services whose
 * charges are already stored in the session table se.dv_gt for the same so_hieu are removed from
 * vung_sau and their stored amounts are added directly, so only the remaining codes are priced by
 * the database. Results are also shared through class fields such as b_phu_phi, b_dt_dv_cd and
 * b_loi_dv. The main-charge methods call tong_cuoc1 or tong_cuoc_dong only after a successful
 * lookup.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.OracleClient;
using System.Data.SqlClient;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Cthuvien;
using Newtonsoft.Json;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_elrotix : Cthuvien.fnhap
    {
        /// <summary>
        /// Computes the main charge for the active grid row and then recomputes totals through
        /// tong_cuoc1; on any lookup error it shows a message and returns with cuoc_chinh left at
        /// 0.
        /// </summary>
        private void cuoc_chinh1()
        {
            se.se_nsd b_se = Cthuvien.se.Fse_KTRA();

            string b_gui_tu = gr_lke.ActiveRow.Cells["tinh"].Text;
            string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
            if (b_se.ma_dvi == "190")
            {
                // For unit 190 the ma_kh cell holds the ten_tat value, which P_HOI_MA_kh turns
                // into the ma code the procedure expects.
                b_ma_kh = P_HOI_MA_kh(b_ma_kh);
            }
            // Strips underscores and thousands separators, so "1,250__" becomes "1250" before it
            // is sent as the weight.
            string b_kluong = gr_lke.ActiveRow.Cells["kluong"].Text.Replace("_", "").Replace(",", "").Trim();
            // For unit 210 the weight may be raised to the total weight of the so_id's detail
            // rows, which are kept in the session table se.b_dt_sk.
            if (b_se.ma_dvi == "210")
            {
                string b_so_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                int b_kl_sk = 0;
                DataTable b_dt_sk = null;
                int b_dong_sk = -1;
                try
                {
                    // A failed lookup leaves b_dong_sk at -1, which the next test treats as no
                    // cached row.
                    b_dong_sk = Cthuvien.bang.Fi_TIM_ROW(se.b_dt_sk, "so_id", b_so_id);
                }
                catch
                {
                }
                if (b_dong_sk >= 0)
                {
                    b_dt_sk = Cthuvien.bang.Fdt_LOC(se.b_dt_sk, "so_id", b_so_id);
                }
                else if (double.Parse(b_so_id) > 100000)
                {
                    try
                    {
                        object[] p_sql = { b_so_id };
                        b_dt_sk = dbsql.Fdt_LKE(p_sql, "CPN_SK_XEM");
                    }
                    catch
                    {
                    }
                }
                try
                {
                    // Replaces the cached rows of this so_id with the fresh set; if that throws,
                    // the whole cache is replaced by a copy of b_dt_sk when one was loaded.
                    Cthuvien.bang.P_BO_HANG(ref se.b_dt_sk, "so_id", b_so_id);
                    Cthuvien.bang.P_THEM_HANG(ref se.b_dt_sk, b_dt_sk);
                }
                catch
                {
                    if (b_dt_sk != null) se.b_dt_sk = b_dt_sk.Copy();
                }
                try
                {
                    // Sums kluong times so_luong over the matching rows, for example 2×3 + 5×1 =
                    // 11; a non-numeric value stops the loop and keeps the partial sum.
                    for (int d = 0; d < se.b_dt_sk.Rows.Count; d++)
                    {
                        if (se.b_dt_sk.Rows[d]["so_id"].ToString() == b_so_id)
                        {
                            b_kl_sk += int.Parse(se.b_dt_sk.Rows[d]["kluong"].ToString()) * int.Parse(se.b_dt_sk.Rows[d]["so_luong"].ToString());
                        }
                    }
                }
                catch
                {
                }
                // The detail total replaces the entered weight only when larger: entered 8 and
                // detail 11 gives 11, entered 15 keeps 15.
                if (b_kl_sk > int.Parse(b_kluong))
                {
                    b_kluong = b_kl_sk.ToString();
                }
            }
            Int32 b_kg_quoc_te;
            // The international flag is 1 when the currency is USD or when tn_qt shows QT,
            // otherwise 0.
            if (ma_nt.Text == "USD")
                b_kg_quoc_te = 1;
            else
                b_kg_quoc_te = 0;
            if (tn_qt.Text == "QT")
                b_kg_quoc_te = 1;
            String b_loai_bp = gr_lke.ActiveRow.Cells["loai_bp"].Text;
            Int32 b_id_huyen = 0;
            try
            {
                // An unparsable huyen cell ends the method before cuoc_chinh is reset, so the old
                // value stays in the cell.
                b_id_huyen = chuyen.OBJ_I(gr_lke.ActiveRow.Cells["huyen"].Text.Trim());
            }
            catch
            {
                MessageBox.Show("Lỗi: huyện không hợp lệ");
                return;
            }
            String b_ma_dtac = "";
            // With chk_dtac ticked the rate table comes from the ma_bcuoc combo, falling back to
            // "0" when nothing is selected; otherwise it comes from the row's bang_cuoc cell.
            if (this.chk_dtac.Checked)
                try { b_ma_dtac = this.ma_bcuoc.SelectedValue.ToString(); }
                catch { b_ma_dtac = "0"; }
            else
                b_ma_dtac = gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString();

            try
            {
                // When the khai_thac check returns "C" and b_so_id_ctu is "0", the rate table is
                // cleared; the next block restores it from the row when the row has a real rate
                // table.
                if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                {
                    b_ma_dtac = "";
                }
            }
            catch { }

            // The row value is used again only if it is neither "0" nor empty, and only under the
            // same khai_thac and b_so_id_ctu condition as the clearing above.
            if (gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString() != "0" & gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString() != "")
            {
                if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                {
                    b_ma_dtac = gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString();
                }
            }

            // Reset first, so every early return below leaves the row with a zero main charge
            // rather than a stale one.
            gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = 0;

            String b_noi_gui = this.tinh_gui.Text;
            Int32 b_ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
            try
            {
                // The row's tinh goes into the procedure's b_tinh slot and the form's tinh_gui
                // into its b_gui_tu slot. If the query fails, P_CUOC_CHINH returns an empty table,
                // so Rows[0] throws and the general catch below reports it.
                DataTable b_da = P_CUOC_CHINH(1, b_ma_kh, b_ma_dtac, b_loai_bp, b_kluong, b_gui_tu, b_id_huyen, b_kg_quoc_te, b_noi_gui, b_ngay_ht);
                // The first grid row decides the voucher currency, with an empty result treated as
                // VND.
                if (gr_lke.ActiveRow.Index == 0)
                {
                    ma_nt.Text = b_da.Rows[0]["ma_nt"].ToString();
                    if (ma_nt.Text == "") ma_nt.Text = "VND";
                }
                Int32 dong = 0;
                // dong stays 0 when there is no active cell, which makes the row count as the
                // first one.
                try
                {
                    dong = gr_lke.ActiveCell.Row.Index;
                }
                catch
                {
                }
                // For these units the first row sets the currency and every later row must return
                // the same currency, otherwise the row is rejected with cuoc_chinh still 0.
                if (b_se.ma_dvi == "270" || b_se.ma_dvi == "490" || b_se.ma_dvi == "320" ||
                    b_se.ma_dvi == "680" || b_se.ma_dvi == "681" || b_se.ma_dvi == "682" || b_se.ma_dvi == "683" || b_se.ma_dvi == "684" ||
                    b_se.ma_dvi == "685" || b_se.ma_dvi == "686" || b_se.ma_dvi == "687" || b_se.ma_dvi == "688")
                {
                    if (dong == 0)
                    {
                        ma_nt.Text = b_da.Rows[0]["ma_nt"].ToString();
                    }
                    if (dong > 0)
                    {
                        if (ma_nt.Text != b_da.Rows[0]["ma_nt"].ToString())
                        {
                            MessageBox.Show("loi: Bill khác loại tiền với bill đã nhập trong chứng từ :loi");
                            return;
                        }
                    }
                    // A USD result switches the six money columns to a format string with decimal
                    // places.
                    if (b_da.Rows[0]["ma_nt"].ToString() == "USD")
                    {
                        string b_dinh_dang = "###.###.###";
                        if (b_se.ma_dvi == "231") b_dinh_dang = b_dinh_dang + ".##";
                        else b_dinh_dang = b_dinh_dang + ".####";
                        this.gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = b_dinh_dang;
                        this.gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = b_dinh_dang;
                        this.gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = b_dinh_dang;
                        this.gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = b_dinh_dang;
                        this.gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = b_dinh_dang;
                        this.gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = b_dinh_dang;
                    }
                }
                // A zero main charge is accepted for unit 250 with the listed customer codes and
                // when b_kieu_cty is 740 or 200; in all other cases it stops with an error.
                if (b_se.ma_dvi == "250" && (b_ma_kh == "TTHY" || b_ma_kh == "TTCM" || b_ma_kh == "TTHCM" || b_ma_kh== "TTBG" || b_ma_kh== "TTBN"))
                {
                }
                else
                {
                    if (b_kieu_cty == "740" || b_kieu_cty == "200")
                    {
                    }
                    else
                    {
                        if (b_da.Rows[0][0].ToString() == "0")
                        {
                            MessageBox.Show("Lỗi: chưa khai cước");
                            return;
                        }
                    }
                }
                // Result columns by position: 0 is the main charge, 1 goes to cuoc_phat, 2 goes to
                // the b_phu_phi field and 4 goes to cuoc_hx.
                gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = b_da.Rows[0][0].ToString();
                gr_lke.ActiveRow.Cells["bang_cuoc"].Value = b_ma_dtac;
                gr_lke.ActiveRow.Cells["cuoc_phat"].Value = b_da.Rows[0][1].ToString();
                gr_lke.ActiveRow.Cells["cuoc_hx"].Value = b_da.Rows[0][4].ToString();
                b_phu_phi = chuyen.OBJ_N(b_da.Rows[0][2].ToString());
            }
            catch (SqlException loi)
            {
                MessageBox.Show("loi: " + loi.Message);
                return;
            }
            catch (Exception loi)
            {
                MessageBox.Show("loi: " + loi.Message);
                return;
            }
            // Reached only when the charge was written, so totals are not recomputed after an
            // error.
            tong_cuoc1();
        }

        /// <summary>
        /// Row-index version of cuoc_chinh1. It skips the unit 190 and 210 handling, the tn_qt flag
        /// and the currency checks, and finishes with tong_cuoc_dong for the same row.
        /// </summary>
        private void cuoc_chinh_dong(int b_dong)
        {
            string b_gui_tu = gr_lke.Rows[b_dong].Cells["tinh"].Text;
            string b_ma_kh = gr_lke.Rows[b_dong].Cells["ma_kh"].Text;
            String b_kluong = gr_lke.Rows[b_dong].Cells["kluong"].Text.Replace("_", "").Replace(",", "").Trim();
            Int32 b_kg_quoc_te;
            if (ma_nt.Text == "USD")
                b_kg_quoc_te = 1;
            else
                b_kg_quoc_te = 0;
            String b_loai_bp = gr_lke.Rows[b_dong].Cells["loai_bp"].Text;
            Int32 b_id_huyen = 0;
            try
            {
                b_id_huyen = chuyen.OBJ_I(gr_lke.Rows[b_dong].Cells["huyen"].Text.Trim());
            }
            catch
            {
                MessageBox.Show("Lỗi: huyện không hợp lệ");
                return;
            }
            String b_ma_dtac = "";
            if (this.chk_dtac.Checked)
                try { b_ma_dtac = this.ma_bcuoc.SelectedValue.ToString(); }
                catch { b_ma_dtac = "0"; }
            else
                b_ma_dtac = gr_lke.Rows[b_dong].Cells["bang_cuoc"].Value.ToString();

            try
            {
                // Unlike cuoc_chinh1, a "C" result clears the rate table whatever b_so_id_ctu
                // holds, and nothing restores it from the row.
                if (lenh.FQL_KTRA("khai_thac") == "C")
                {
                    b_ma_dtac = "";
                }
            }
            catch { }

            gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Value = 0;

            String b_noi_gui = this.tinh_gui.Text;
            Int32 b_ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
            Cthuvien.se.se_nsd b_se = Cthuvien.se.Fse_KTRA();
            try
            {
                DataTable b_da = P_CUOC_CHINH(1, b_ma_kh, b_ma_dtac, b_loai_bp, b_kluong, b_gui_tu, b_id_huyen, b_kg_quoc_te,
                    b_noi_gui, b_ngay_ht);
                if (b_se.ma_dvi == "250" && (b_ma_kh == "TTHY" || b_ma_kh == "TTCM" || b_ma_kh == "TTHCM" || b_ma_kh == "TTBG" || b_ma_kh == "TTBN"))
                {
                }
                else
                {
                    // This method exempts a different list of units from the zero-charge check
                    // than cuoc_chinh1.
                    if (b_se.ma_dvi == "520" || b_se.ma_dvi == "740" || b_se.ma_dvi == "741" || b_se.ma_dvi == "743" || b_se.ma_dvi == "641" || b_se.ma_dvi == "320")
                    {
                    }
                    else
                    {
                        if (b_da.Rows[0][0].ToString() == "0")
                        {
                            MessageBox.Show("Lỗi: chưa khai cước");
                            return;
                        }
                    }
                }
                gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Value = b_da.Rows[0][0].ToString();
                gr_lke.Rows[b_dong].Cells["bang_cuoc"].Value = b_ma_dtac;
                gr_lke.Rows[b_dong].Cells["cuoc_phat"].Value = b_da.Rows[0][1].ToString();
                gr_lke.Rows[b_dong].Cells["cuoc_hx"].Value = b_da.Rows[0][4].ToString();
                b_phu_phi = chuyen.OBJ_N(b_da.Rows[0][2].ToString());
            }
            catch (SqlException loi)
            {
                MessageBox.Show("loi: " + loi.Message);
                return;
            }
            catch (Exception loi)
            {
                MessageBox.Show("loi: " + loi.Message);
                return;
            }
            // Runs only after a successful lookup; the error paths return before it.
            tong_cuoc_dong(b_dong);
        }

        #region HAM_LOCAL

        /// <summary>
        /// Returns the ma of the customer row whose ten_tat matches; the row index comes straight
        /// from Fi_TIM_ROW, so a missing match is not handled here and any exception reaches the
        /// caller.
        /// </summary>
        private String P_HOI_MA_kh(String b_ten_tat)
        {
            return Cthuvien.se.b_dt_ma_kh.Rows[Cthuvien.bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ten_tat", b_ten_tat)]["ma"].ToString();
        }

        /// <summary>
        /// Returns the mabc column of the customer row whose ma matches b_ma_kh.
        /// </summary>
        private String P_HOI_BCUOC(String b_ma_kh)
        {
            return Cthuvien.se.b_dt_ma_kh.Rows[Cthuvien.bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b_ma_kh)]["mabc"].ToString();
        }

        /// <summary>
        /// Returns the ten_tat of the customer row whose ma matches, the reverse of P_HOI_MA_kh.
        /// </summary>
        private String P_HOI_TEN_TAT(String b_ma_kh)
        {
            return Cthuvien.se.b_dt_ma_kh.Rows[Cthuvien.bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b_ma_kh)]["ten_tat"].ToString();
        }

        /// <summary>
        /// Runs CPN_GTRI_CUOC_CHINH_1 and returns its table; callers read the result by column
        /// position, so the procedure's column order matters.
        /// </summary>
        private DataTable P_CUOC_CHINH(int b_kieu, String b_ma_kh, String b_ma_dtac, String b_loai_bp, String b_kl,
            String b_tinh, int b_huyen, int b_qte, String b_gui_tu, int b_ngay_ht)
        {
            // The array order must match the procedure's parameter order.
            object[] p_sql = {
              b_kieu, b_ma_kh, b_ma_dtac, b_loai_bp, b_kl, b_tinh, b_huyen,b_qte,b_gui_tu,b_ngay_ht
            };
            DataTable b_da = new DataTable();
            try
            {
                b_da = dbsql.Fdt_LKE(p_sql, "CPN_GTRI_CUOC_CHINH_1");
            }
            catch (Exception loi)
            {
                // The error is only shown; the caller receives an empty table with no rows.
                MessageBox.Show(loi.Message);
            }
            return b_da;
        }

        /// <summary>
        /// Prices a comma-separated list of service codes through CPN_GTRI_CUOC_DV_1 and reports
        /// failure in-band rather than by throwing.
        /// </summary>
        private DataTable P_CUOC_DV(int b_kieu, String b_ma_kh, String b_ma_dtac, String b_dv, String b_kl, String b_tinh,
            int b_huyen, int b_qte, string b_kgia, String b_cchinh, string b_noi_gui, int b_ngay_ht)
        {
            // The array starts with the constant 2 and ends with b_noi_gui; its order must match
            // the procedure's parameters.
            object[] p_sql = {
              2,  b_ma_kh, b_ma_dtac, b_dv, b_kl,b_tinh,b_huyen,b_qte,b_kgia,b_cchinh,b_noi_gui
            };
            DataTable b_da = new DataTable();
            se.se_nsd b_se = Cthuvien.se.Fse_KTRA();
            try
            {
                // A blank service list skips the query and returns an empty table with no columns,
                // which callers do not treat as an error.
                if (b_dv.Trim() != "")
                {
                    b_da = dbsql.Fdt_LKE(p_sql, "CPN_GTRI_CUOC_DV_1");
                }
            }
            catch (Exception loi)
            {
                // On failure the result is a one-column table named loi holding the message;
                // callers detect an error by Columns.Count == 1.
                b_da.Columns.Add("loi");
                b_da.Rows.Add();
                b_da.Rows[0][0] = loi.Message;
            }
            return b_da;
        }

        /// <summary>
        /// Computes the extra-service charge of the active row. It adds stored charges from
        /// se.dv_gt, database prices for the remaining codes and the COD charge from
        /// tinh_cuoc_cod_tem, and also refreshes this row's rows in b_dt_dv_cd.
        /// </summary>
        private void cuoc_bs1()
        {
            try
            {
                se.se_nsd b_se = Cthuvien.se.Fse_KTRA();
                double b_cuoc = 0, b_cuoc_dtac = 0, g_cuoc = 0, g_cuoc_dtac = 0;
                DataTable b_da = new DataTable();
                String b_vung_sau = gr_lke.ActiveRow.Cells["vung_sau"].Text;
                String b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                try
                {
                    // Each se.dv_gt row with this so_hieu adds its stored cuoc and cuoc_dtac and
                    // removes its code from vung_sau so the database does not price it twice.
                    if(se.dv_gt.Rows.Count>0)
                    {
                        for(int d=0;d < se.dv_gt.Rows.Count;d++)
                        {
                            if (se.dv_gt.Rows[d]["so_hieu"].ToString() == b_so_hieu)
                            {
                                g_cuoc += chuyen.OBJ_N(se.dv_gt.Rows[d]["cuoc"].ToString());
                                // The ma value is used as a regular expression pattern and every
                                // match is removed, not only whole comma-separated items.
                                b_vung_sau = System.Text.RegularExpressions.Regex.Replace(b_vung_sau, se.dv_gt.Rows[d]["ma"].ToString(), "");
                                g_cuoc_dtac += chuyen.OBJ_N(se.dv_gt.Rows[d]["cuoc_dtac"].ToString());
                            }
                        }
                        // Tidies the list after removals: "COD,BP,HEN" without BP becomes
                        // "COD,,HEN" and then "COD,HEN", and a leading comma is dropped. If every
                        // code was removed, Substring throws on the empty string, the catch
                        // swallows it, and the empty list skips pricing.
                        b_vung_sau = System.Text.RegularExpressions.Regex.Replace(b_vung_sau, ",,", ",");
                        if (b_vung_sau.Substring(0,1) == ",") b_vung_sau = b_vung_sau.Substring(1);
                    }
                }
                catch (Exception )
                {
                }
                // Only codes left after the stored-service removal are sent for pricing.
                if (b_vung_sau.Trim()!="" )
                {
                    String b_ma_dtac = "";
                    try { b_ma_dtac = this.ma_bcuoc.SelectedValue.ToString(); } catch { }
                    try
                    {
                        if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                        {
                            b_ma_dtac = "";
                        }
                    }
                    catch { }
                    // Only commas are removed from the weight here, unlike cuoc_chinh1, which also
                    // removes underscores.
                    String b_kl = gr_lke.ActiveRow.Cells["kluong"].Text.Replace(",", "");
                    String b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                    if (b_se.ma_dvi == "190")
                    {
                        b_ma_kh = P_HOI_MA_kh(b_ma_kh);
                    }
                    String b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
                    Int32 b_huyen = 0;
                    // The district flag is 1 only when the cell text is exactly "1", unlike
                    // cuoc_chinh1, which parses the cell as a number.
                    if (gr_lke.ActiveRow.Cells["huyen"].Text == "1") b_huyen = 1;

                    Int32 b_qte = 0;
                    String b_dv = b_vung_sau;
                    // Any currency other than VND marks the request as international.
                    if (this.ma_nt.Text != "VND") b_qte = 1;
                    // b_loi_dv is cleared before pricing and set to "loi" only when an exception
                    // reaches the catch below.
                    b_loi_dv = "";
                    String b_noi_gui = this.tinh_gui.Text;
                    Int32 b_ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
                    try
                    {
                        if (b_dv.Trim() != "")
                        {
                            // The current main charge is sent without separators, so cuoc_chinh
                            // should be computed before this runs.
                            String cuoc_chinh = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Replace(",", "");
                            b_da = P_CUOC_DV(2, b_ma_kh, b_ma_dtac, b_dv, b_kl, b_tinh, b_huyen, b_qte, "0",
                                cuoc_chinh, b_noi_gui, b_ngay_ht);
                            // A one-column result is the error table built by P_CUOC_DV.
                            if (b_da.Columns.Count == 1)
                            {
                                // Unit 220 ignores the pricing error and continues with b_cuoc
                                // still 0.
                                if (b_se.ma_dvi == "220")
                                {

                                }
                                else
                                {
                                    MessageBox.Show(b_da.Rows[0]["loi"].ToString());
                                    return;
                                }
                            }
                            else
                            {
                                // Totals of all returned service rows; they are also kept in
                                // b_tem_cuoc_dv and b_tem_cuoc_dv_dtac for use elsewhere in the
                                // class.
                                b_cuoc = Cthuvien.bang.Fn_TIM_TONG(b_da, "cuoc");
                                b_cuoc_dtac = Cthuvien.bang.Fn_TIM_TONG(b_da, "cuoc_dtac");
                                b_tem_cuoc_dv = b_cuoc;
                                b_tem_cuoc_dv_dtac = b_cuoc_dtac;
                                Cthuvien.bang.P_THEM_COL(ref b_da, "so_hieu", b_so_hieu);
                                Cthuvien.bang.P_THEM_COL(ref b_da, "kgia", "0");
                            }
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
                        // Drops this bill's earlier service rows from b_dt_dv_cd before appending
                        // the new ones, so repeated runs do not duplicate them; if that fails,
                        // b_dt_dv_cd is replaced by this result alone.
                        Cthuvien.bang.P_BO_HANG(ref b_dt_dv_cd, "so_hieu", b_so_hieu);
                        Cthuvien.bang.P_THEM_HANG(ref b_dt_dv_cd, b_da);
                    }
                    catch
                    {
                        b_dt_dv_cd = b_da.Copy();
                    }
                }
                else
                    b_cuoc = 0;
                // Must run before the next line, which reads the b_tem_cuoc_cod fields it sets.
                tinh_cuoc_cod_tem();
                // For example, 20000 from the database, 5000 COD and 3000 stored in se.dv_gt give
                // a cuoc_bs of 28000.
                b_cuoc = b_cuoc + b_tem_cuoc_cod + g_cuoc;
                b_cuoc_dtac = b_cuoc_dtac + b_tem_cuoc_cod_dtac + g_cuoc_dtac;

                gr_lke.ActiveRow.Cells["cuoc_bs"].Value = b_cuoc;
                gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = b_cuoc_dtac;
            }
            catch (Exception )
            {
                // Any unexpected error zeroes cuoc_bs but leaves cuoc_phat_bs as it was.
                gr_lke.ActiveRow.Cells["cuoc_bs"].Value = 0;
            }
        }

        /// <summary>
        /// Repeats the pricing in cuoc_bs1 for the active row but only updates b_tem_cuoc_dv and
        /// b_tem_cuoc_dv_dtac; it writes no grid cells and does not touch b_dt_dv_cd.
        /// </summary>
        private void cuoc_bs_temp()
        {
            se.se_nsd b_se = Cthuvien.se.Fse_KTRA();
            // Both fields start at 0, so any early exit leaves zero rather than a previous row's
            // amount.
            b_tem_cuoc_dv = 0;
            b_tem_cuoc_dv_dtac = 0;
            try
            {
                double b_cuoc = 0, b_cuoc_dtac = 0, g_cuoc = 0, g_cuoc_dtac = 0;
                DataTable b_da = new DataTable();
                String b_vung_sau = gr_lke.ActiveRow.Cells["vung_sau"].Text;
                String b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                try
                {
                    if (se.dv_gt.Rows.Count > 0)
                    {
                        for (int d = 0; d < se.dv_gt.Rows.Count; d++)
                        {
                            if (se.dv_gt.Rows[d]["so_hieu"].ToString() == b_so_hieu)
                            {
                                g_cuoc += chuyen.OBJ_N(se.dv_gt.Rows[d]["cuoc"].ToString());
                                b_vung_sau = System.Text.RegularExpressions.Regex.Replace(b_vung_sau, se.dv_gt.Rows[d]["ma"].ToString(), "");
                                g_cuoc_dtac += chuyen.OBJ_N(se.dv_gt.Rows[d]["cuoc_dtac"].ToString());
                            }
                        }
                        b_vung_sau = System.Text.RegularExpressions.Regex.Replace(b_vung_sau, ",,", ",");
                        if (b_vung_sau.Substring(0, 1) == ",") b_vung_sau = b_vung_sau.Substring(1);
                    }
                }
                catch (Exception)
                {
                }
                if (b_vung_sau.Trim() != "")
                {
                    String b_ma_dtac = "";
                    try { b_ma_dtac = this.ma_bcuoc.SelectedValue.ToString(); } catch { }
                    try
                    {
                        if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                        {
                            b_ma_dtac = "";
                        }
                    }
                    catch { }
                    String b_kl = gr_lke.ActiveRow.Cells["kluong"].Text.Replace(",", "");
                    String b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                    if (b_se.ma_dvi == "190")
                    {
                        b_ma_kh = P_HOI_MA_kh(b_ma_kh);
                    }
                    String b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
                    String cuoc_chinh = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Replace(",", "");
                    Int32 b_huyen = 0;
                    if (gr_lke.ActiveRow.Cells["huyen"].Text == "1") b_huyen = 1;

                    Int32 b_qte = 0;
                    String b_dv = b_vung_sau;
                    if (this.ma_nt.Text != "VND") b_qte = 1;
                    b_loi_dv = "";
                    String b_noi_gui = this.tinh_gui.Text;
                    Int32 b_ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
                    try
                    {
                        if (b_dv.Trim() != "")
                        {
                            b_da = P_CUOC_DV(2, b_ma_kh, b_ma_dtac, b_dv, b_kl, b_tinh, b_huyen, b_qte, "0", cuoc_chinh,
                                b_noi_gui, b_ngay_ht);
                            // Here every pricing error is shown and stops, with no exception for
                            // unit 220.
                            if (b_da.Columns.Count == 1)
                            {
                                MessageBox.Show(b_da.Rows[0]["loi"].ToString());
                                return;
                            }
                            b_cuoc = Cthuvien.bang.Fn_TIM_TONG(b_da, "cuoc");
                            b_cuoc_dtac = Cthuvien.bang.Fn_TIM_TONG(b_da, "cuoc_dtac");
                            b_tem_cuoc_dv = b_cuoc;
                            b_tem_cuoc_dv_dtac = b_cuoc_dtac;
                        }
                    }
                    catch (Exception loi)
                    {
                        MessageBox.Show(loi.Message);
                        b_loi_dv = "loi";
                        return;
                    }
                }
                else
                    b_cuoc = 0;
            }
            catch
            {
                b_tem_cuoc_dv = 0;
                b_tem_cuoc_dv_dtac = 0;
            }
        }

        /// <summary>
        /// Computes the extra-service charge for the row at b_dong. Its COD amount comes from the
        /// session table se.ket_qua instead of tinh_cuoc_cod_tem, and the service query gets "0" as
        /// the main charge.
        /// </summary>
        private void cuoc_bs_dong(int b_dong)
        {
            try
            {
                double b_cuoc = 0, b_cuoc_dtac = 0, t_cuoc = 0, t_cuoc_dtac = 0, g_cuoc = 0, g_cuoc_dtac = 0;
                DataTable b_da = new DataTable();
                String b_vung_sau = gr_lke.Rows[b_dong].Cells["vung_sau"].Text;
                String b_so_hieu = gr_lke.Rows[b_dong].Cells["so_hieu"].Text;
                // When COD is listed, its charge is cuoc_cod plus cuoc_ct from the se.ket_qua row
                // with this so_hieu, and COD is taken out of the list. A missing row makes the
                // lookup throw, and the outer catch sets cuoc_bs to 0.
                if (b_vung_sau.Contains("COD"))
                {
                    int b_dong_tem = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.ket_qua, "so_hieu", b_so_hieu);
                    t_cuoc = chuyen.OBJ_N(Cthuvien.se.ket_qua.Rows[b_dong_tem]["cuoc_cod"]) + chuyen.OBJ_N(Cthuvien.se.ket_qua.Rows[b_dong_tem]["cuoc_ct"]);
                    t_cuoc_dtac = chuyen.OBJ_N(Cthuvien.se.ket_qua.Rows[b_dong_tem]["cuoc_cod_dtac"]) + chuyen.OBJ_N(Cthuvien.se.ket_qua.Rows[b_dong_tem]["cuoc_ct_dtac"]);
                    // For example, "COD,BP" becomes ",BP" here; if se.dv_gt then removes BP, the
                    // list is reduced to "," and then emptied by the leading-comma step.
                    b_vung_sau = b_vung_sau.Replace("COD", "");
                    b_vung_sau = b_vung_sau.Replace(",,", ",");
                }
                try
                {
                    if (se.dv_gt.Rows.Count > 0)
                    {
                        for (int d = 0; d < se.dv_gt.Rows.Count; d++)
                        {
                            if (se.dv_gt.Rows[d]["so_hieu"].ToString() == b_so_hieu)
                            {
                                g_cuoc += chuyen.OBJ_N(se.dv_gt.Rows[d]["cuoc"].ToString());
                                b_vung_sau = System.Text.RegularExpressions.Regex.Replace(b_vung_sau, se.dv_gt.Rows[d]["ma"].ToString(), "");
                                g_cuoc_dtac += chuyen.OBJ_N(se.dv_gt.Rows[d]["cuoc_dtac"].ToString());
                            }
                        }
                        b_vung_sau = System.Text.RegularExpressions.Regex.Replace(b_vung_sau, ",,", ",");
                        if (b_vung_sau.Substring(0, 1) == ",") b_vung_sau = b_vung_sau.Substring(1);
                    }
                }
                catch (Exception )
                {
                }
                // Unlike cuoc_bs1, there is no unit 190 customer mapping and no khai_thac clearing
                // of the rate table here.
                if (b_vung_sau.Trim() != "")
                {
                    String b_ma_dtac = "";
                    try { b_ma_dtac = this.ma_bcuoc.SelectedValue.ToString(); } catch { }

                    String b_kl = gr_lke.Rows[b_dong].Cells["kluong"].Text.Replace(",", "");
                    String b_ma_kh = gr_lke.Rows[b_dong].Cells["ma_kh"].Text;
                    String b_tinh = gr_lke.Rows[b_dong].Cells["tinh"].Text;
                    Int32 b_huyen = 0;
                    if (gr_lke.Rows[b_dong].Cells["huyen"].Text == "1") b_huyen = 1;

                    Int32 b_qte = 0;
                    String b_dv = b_vung_sau;
                    if (this.ma_nt.Text != "VND") b_qte = 1;
                    b_loi_dv = "";
                    String b_noi_gui = this.tinh_gui.Text;
                    Int32 b_ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
                    try
                    {
                        if (b_dv.Trim() != "")
                        {
                            // The main charge is passed as "0" rather than read from the row.
                            b_da = P_CUOC_DV(2, b_ma_kh, b_ma_dtac, b_dv, b_kl, b_tinh, b_huyen, b_qte, "0", "0",
                                b_noi_gui, b_ngay_ht);
                            if (b_da.Columns.Count == 1)
                            {
                                MessageBox.Show(b_da.Rows[0]["loi"].ToString());
                                return;
                            }
                            b_cuoc = bang.Fn_TIM_TONG(b_da, "cuoc");
                            b_cuoc_dtac = bang.Fn_TIM_TONG(b_da, "cuoc_dtac");
                            bang.P_THEM_COL(ref b_da, "so_hieu", b_so_hieu);
                            bang.P_THEM_COL(ref b_da, "kgia", "0");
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
                        Cthuvien.bang.P_BO_HANG(ref b_dt_dv_cd, "so_hieu", b_so_hieu);
                        Cthuvien.bang.P_THEM_HANG(ref b_dt_dv_cd, b_da);
                    }
                    catch
                    {
                        b_dt_dv_cd = b_da.Copy();
                    }
                }
                else
                    b_cuoc = 0;
                // Total is the database price plus the COD amount from se.ket_qua plus the stored
                // se.dv_gt charges, and the cuoc_dtac side is summed the same way.
                b_cuoc = b_cuoc + t_cuoc + g_cuoc;
                b_cuoc_dtac = b_cuoc_dtac + t_cuoc_dtac + g_cuoc_dtac;
                gr_lke.Rows[b_dong].Cells["cuoc_bs"].Value = b_cuoc;
                gr_lke.Rows[b_dong].Cells["cuoc_phat_bs"].Value = b_cuoc_dtac;
            }
            catch (Exception )
            {
                // Only cuoc_bs is zeroed on error; cuoc_phat_bs keeps its previous value.
                gr_lke.Rows[b_dong].Cells["cuoc_bs"].Value = 0;
            }
        }
        #endregion HAM_LOCAL
    }
}
