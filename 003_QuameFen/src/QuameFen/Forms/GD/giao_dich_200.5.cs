/*
 * Works out the charges on waybill rows in the gr_lke grid: the main freight, and the
 * extra-service and cash-on-delivery fees. cuoc_chinh1 handles the active row and cuoc_chinh_dong
 * handles a row given by index. Both gather the row's customer, weight, province, district and
 * tariff, plus the form's currency, sending province and date, and pass them to P_CUOC_CHINH,
 * which calls CPN_GTRI_CUOC_CHINH_1. They write the results back into the row's cells and
 * b_phu_phi, then call the matching totals method. cuoc_bs1, cuoc_bs_temp and cuoc_bs_dong take
 * the service codes in the vung_sau cell, take out any code already priced in se.dv_gt, price the
 * rest through P_CUOC_DV, and keep the detail rows in b_dt_dv_cd under each so_hieu. cuoc_bs1 and
 * cuoc_bs_temp send the row's current cuoc_chinh to the service query, so the main charge should
 * be filled in before they run.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Cthuvien;
using System.Text.RegularExpressions;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_200 : fnhap
    {
        /// <summary>
        /// Computes the main charge for the active row. It returns early after showing a message on
        /// a bad district, a currency mismatch, a zero charge or a query error, and then tong_cuoc1
        /// is skipped.
        /// </summary>
        private void cuoc_chinh1()
        {
            // b_nsd.ma_dvi chooses the per-office branches throughout the method.
            se.se_nsd b_nsd = se.Fse_KTRA();
            string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
            string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
            // For ma_dvi 190 the ma_kh cell holds a ten_tat value, and P_HOI_MA_kh swaps it for
            // the matching ma before the query.
            if (b_nsd.ma_dvi == "190")
            {
                b_ma_kh = P_HOI_MA_kh(b_ma_kh);
            }
            // Underscores and commas are removed, so "1,250__" is sent as "1250".
            string b_kl = gr_lke.ActiveRow.Cells["kluong"].Text.Replace("_", "").Replace(",", "").Trim();
            // For ma_dvi 210 the weight can be raised to the total of this so_id's detail rows,
            // each row adding kluong × so_luong. Rows 3×2 and 5×1 give 11, so a cell weight of 10
            // becomes 11, while a cell weight of 12 stays 12.
            if (b_nsd.ma_dvi == "210")
            {
                string b_so_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                int b_kl_sk = 0;
                DataTable b_dt_sk_ct = null;
                // b_hang stays -1 if the lookup throws, and the code then treats the so_id as not
                // held in se.b_dt_sk.
                int b_hang = -1;
                try
                {
                    b_hang = bang.Fi_TIM_ROW(se.b_dt_sk, "so_id", b_so_id);
                }
                catch
                {
                }
                // Rows already in se.b_dt_sk are filtered out locally. Otherwise they are fetched
                // from CPN_SK_XEM, but only when the numeric so_id is above 100000.
                if (b_hang >= 0)
                    b_dt_sk_ct = bang.Fdt_LOC(se.b_dt_sk, "so_id", b_so_id);
                else if (double.Parse(b_so_id) > 100000)
                {
                    try
                    {
                        object[] ojb = { b_so_id };
                        b_dt_sk_ct = dbsql.Fdt_LKE(ojb, "CPN_SK_XEM");
                    }
                    catch
                    {
                    }
                }
                // The so_id's old rows are replaced with the gathered ones. If that throws,
                // se.b_dt_sk becomes a copy of the gathered rows, as long as any were found.
                try
                {
                    bang.P_BO_HANG(ref se.b_dt_sk, "so_id", b_so_id);
                    bang.P_THEM_HANG(ref se.b_dt_sk, b_dt_sk_ct);
                }
                catch
                {
                    if (b_dt_sk_ct != null)
                        se.b_dt_sk = b_dt_sk_ct.Copy();
                }
                // A row that fails to parse ends the loop, and the partial sum gathered so far is
                // kept.
                try
                {
                    for (int i = 0; i < se.b_dt_sk.Rows.Count; i++)
                    {
                        if (se.b_dt_sk.Rows[i]["so_id"].ToString() == b_so_id)
                            b_kl_sk = b_kl_sk + int.Parse(se.b_dt_sk.Rows[i]["kluong"].ToString()) * int.Parse(se.b_dt_sk.Rows[i]["so_luong"].ToString());
                    }
                }
                catch
                {
                }
                if (b_kl_sk > int.Parse(b_kl))
                    b_kl = b_kl_sk.ToString();
            }
            int b_qte;
            // b_qte is 1 for USD. It is also forced to 1 when tn_qt is visible and shows "QT".
            if (ma_nt.Text == "USD") b_qte = 1; else b_qte = 0;
            if (tn_qt.Text == "QT" & tn_qt.Visible)
                b_qte = 1;
            string b_loai_bp = gr_lke.ActiveRow.Cells["loai_bp"].Text;
            int b_huyen = 0;
            // A district that chuyen.OBJ_I cannot convert stops the method before the charge cell
            // is touched.
            try
            {
                b_huyen = chuyen.OBJ_I(gr_lke.ActiveRow.Cells["huyen"].Text.Trim());
            }
            catch
            {
                MessageBox.Show("Lỗi: huyện không hợp lệ"); return;
            }
            string b_ma_bcuoc = "";
            // With chk_dtac checked, the tariff comes from the ma_bcuoc combo. A null
            // SelectedValue throws on ToString and yields "0". Otherwise the row's own bang_cuoc
            // cell is used.
            if (chk_dtac.Checked)
            {
                try
                {
                    b_ma_bcuoc = ma_bcuoc.SelectedValue.ToString();
                }
                catch { b_ma_bcuoc = "0"; }
            }
            else
                b_ma_bcuoc = gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString();

            // When FQL_KTRA("khai_thac") returns "C" and b_so_id_ctu is "0", the tariff is
            // cleared.
            try
            {
                if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                {
                    b_ma_bcuoc = "";
                }
            }
            catch
            {
            }

            // Under the same condition, a row bang_cuoc that is neither "0" nor empty replaces the
            // cleared tariff. So in that mode the row's own tariff wins, or the tariff stays
            // empty.
            if (gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString() != "0" & gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString() != "")
            {
                if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                {
                    b_ma_bcuoc = gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString();
                }
            }

            // Zeroing first means every early return below leaves 0 in the cell instead of a stale
            // charge.
            gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = 0;
            string b_noi_gui = tinh_gui.Text;
            int b_ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
            try
            {
                // Columns used from row 0: [0] main charge, [1] cuoc_phat, [2] b_phu_phi, [4]
                // cuoc_hx, and ma_nt. If P_CUOC_CHINH swallowed an error it returns an empty
                // table, so Rows[0] throws and the general catch below reports it.
                DataTable dt = P_CUOC_CHINH(1, b_ma_kh, b_ma_bcuoc, b_loai_bp, b_kl, b_tinh, b_huyen, b_qte, b_noi_gui, b_ngay_ht);

                // The first grid row sets the form currency from the result, with "VND" used when
                // it comes back blank.
                if (gr_lke.ActiveRow.Index == 0)
                {
                    ma_nt.Text = dt.Rows[0]["ma_nt"].ToString();
                    if (ma_nt.Text == "") ma_nt.Text = "VND";
                }

                // stt stays 0 when there is no active cell, because reading its row then throws
                // and is caught.
                int stt = 0;
                try
                {
                    stt = gr_lke.ActiveCell.Row.Index;
                }
                catch
                {
                }

                // For these offices the first row fixes the currency and each later row must match
                // it. A mismatch stops here with the cell already at 0.
                if (b_nsd.ma_dvi == "270" | b_nsd.ma_dvi == "490" |
                   b_nsd.ma_dvi == "320" | b_nsd.ma_dvi == "680" |
                   b_nsd.ma_dvi == "681" | b_nsd.ma_dvi == "682" |
                   b_nsd.ma_dvi == "683" | b_nsd.ma_dvi == "684" |
                   b_nsd.ma_dvi == "685" | b_nsd.ma_dvi == "686" |
                   b_nsd.ma_dvi == "687" | b_nsd.ma_dvi == "688")
                {
                    if (stt == 0)
                    {
                        ma_nt.Text = dt.Rows[0]["ma_nt"].ToString();
                    }
                    if (stt > 0)
                    {
                        if (ma_nt.Text != dt.Rows[0]["ma_nt"].ToString())
                        {
                            MessageBox.Show("loi: Bill khác loại tiền với bill đã nhập trong chứng từ :loi");
                            return;
                        }
                    }
                    if (dt.Rows[0]["ma_nt"].ToString() == "USD")
                    {
                        // A USD result gives the six money columns a format with grouping and
                        // decimal places: ".##" is appended for ma_dvi 231 and ".####" otherwise.
                        string b_dinh_dang = "###.###.###";

                        if (b_nsd.ma_dvi == "231")
                            b_dinh_dang = b_dinh_dang + ".##";
                        else
                            b_dinh_dang = b_dinh_dang + ".####";
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = b_dinh_dang;
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = b_dinh_dang;
                        gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = b_dinh_dang;
                        gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = b_dinh_dang;
                        gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = b_dinh_dang;
                        gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = b_dinh_dang;
                    }
                }
                // A zero charge is accepted for ma_dvi 250 with these customer codes, and for
                // b_kieu_cty 740 or 200. Everywhere else a charge whose text is exactly "0" stops
                // with "chưa khai cước".
                if (b_nsd.ma_dvi == "250" && (b_ma_kh == "TTHY" | b_ma_kh == "TTCM" | b_ma_kh == "TTHCM" | b_ma_kh == "TTBG" | b_ma_kh == "TTBN"))
                {

                }
                else
                {
                    if (b_kieu_cty == "740" | b_kieu_cty == "200") { }
                    else if (dt.Rows[0][0].ToString() == "0")
                    {
                        MessageBox.Show("Lỗi: chưa khai cước");
                        return;
                    }
                }
                gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = dt.Rows[0][0].ToString();
                // bang_cuoc is overwritten with the tariff actually sent, which may be the cleared
                // empty value.
                gr_lke.ActiveRow.Cells["bang_cuoc"].Value = b_ma_bcuoc;
                gr_lke.ActiveRow.Cells["cuoc_phat"].Value = dt.Rows[0][1].ToString();
                gr_lke.ActiveRow.Cells["cuoc_hx"].Value = dt.Rows[0][4].ToString();
                b_phu_phi = chuyen.OBJ_N(dt.Rows[0][2].ToString());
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
            // Totals are recomputed only when the charge was written successfully.
            tong_cuoc1();
        }
        /// <summary>
        /// Row-index version of cuoc_chinh1. It has no ten_tat lookup for 190, no weight raise for
        /// 210, no QT override, no restoring of the row tariff and no currency checks.
        /// </summary>
        private void cuoc_chinh_dong(int b_dong)
        {
            string b_tinh = gr_lke.Rows[b_dong].Cells["tinh"].Text;
            string b_ma_kh = gr_lke.Rows[b_dong].Cells["ma_kh"].Text;
            string b_kl = gr_lke.Rows[b_dong].Cells["kluong"].Text.Replace("_", "").Replace(",", "").Trim();
            int b_qte;
            if (ma_nt.Text == "USD") b_qte = 1; else b_qte = 0;
            string b_loai_bp = gr_lke.Rows[b_dong].Cells["loai_bp"].Text;
            int b_huyen = 0;
            try
            {
                b_huyen = chuyen.OBJ_I(gr_lke.Rows[b_dong].Cells["huyen"].Text.Trim());
            }
            catch
            {
                MessageBox.Show("Lỗi: huyện không hợp lệ"); return;
            }
            string b_ma_bcuoc = "";
            if (chk_dtac.Checked)
            {
                try
                {
                    b_ma_bcuoc = ma_bcuoc.SelectedValue.ToString();
                }
                catch { b_ma_bcuoc = "0"; }
            }
            else
                b_ma_bcuoc = gr_lke.Rows[b_dong].Cells["bang_cuoc"].Value.ToString();

            try
            {
                // Here a "C" result clears the tariff regardless of b_so_id_ctu.
                if (lenh.FQL_KTRA("khai_thac") == "C")
                {
                    b_ma_bcuoc = "";
                }
            }
            catch
            {
            }

            gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Value = 0;
            string b_noi_gui = tinh_gui.Text;
            int b_ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
            se.se_nsd b_nsd = se.Fse_KTRA();
            try
            {
                DataTable dt = P_CUOC_CHINH(1, b_ma_kh, b_ma_bcuoc, b_loai_bp, b_kl, b_tinh, b_huyen, b_qte, b_noi_gui, b_ngay_ht);

                if (b_nsd.ma_dvi == "250" && (b_ma_kh == "TTHY" | b_ma_kh == "TTCM" | b_ma_kh == "TTHCM" | b_ma_kh == "TTBG" | b_ma_kh == "TTBN"))
                {
                }
                else
                {
                    // The zero-charge exemption is decided by this list of ma_dvi values, not by
                    // b_kieu_cty as in cuoc_chinh1.
                    if (b_nsd.ma_dvi == "520" | b_nsd.ma_dvi == "740" | b_nsd.ma_dvi == "741" | b_nsd.ma_dvi == "743" | b_nsd.ma_dvi == "641" | b_nsd.ma_dvi == "320") { }
                    else if (dt.Rows[0][0].ToString() == "0")
                    {
                        MessageBox.Show("Lỗi: chưa khai cước");
                        return;
                    }
                }

                gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Value = dt.Rows[0][0].ToString();
                gr_lke.Rows[b_dong].Cells["bang_cuoc"].Value = b_ma_bcuoc;
                gr_lke.Rows[b_dong].Cells["cuoc_phat"].Value = dt.Rows[0][1].ToString();
                gr_lke.Rows[b_dong].Cells["cuoc_hx"].Value = dt.Rows[0][4].ToString();
                b_phu_phi = chuyen.OBJ_N(dt.Rows[0][2].ToString());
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
            // Totals for row b_dong are refreshed only on success.
            tong_cuoc_dong(b_dong);
        }
        /// <summary>
        /// Returns the ma of the se.b_dt_ma_kh row whose ten_tat equals the argument, using the
        /// lookup result as the row index.
        /// </summary>
        private string P_HOI_MA_kh(string b_ten_tat)
        {
            int r = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ten_tat", b_ten_tat);
            string s = se.b_dt_ma_kh.Rows[r]["ma"].ToString();
            return s;
        }
        /// <summary>
        /// Returns the mabc of the se.b_dt_ma_kh row whose ma equals the argument.
        /// </summary>
        private string P_HOI_BCUOC(string b_ma_kh)
        {
            int r = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b_ma_kh);
            string s = se.b_dt_ma_kh.Rows[r]["mabc"].ToString();
            return s;
        }
        /// <summary>
        /// Returns the ten_tat of the se.b_dt_ma_kh row whose ma equals the argument.
        /// </summary>
        private string P_HOI_TEN_TAT(string b_ma_kh)
        {
            int r = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b_ma_kh);
            string s = se.b_dt_ma_kh.Rows[r]["ten_tat"].ToString();
            return s;
        }

        /// <summary>
        /// The ten arguments go to CPN_GTRI_CUOC_CHINH_1 in the array's order. Any exception is
        /// shown as a message and an empty DataTable comes back, so callers fail when they read
        /// Rows[0].
        /// </summary>
        private DataTable P_CUOC_CHINH(int b_kieu, string b_ma_kh, string b_ma_dtac, string b_loai_bp, string b_kl,
            string b_tinh, int b_huyen, int b_qte, string b_gui_tu, int b_ngay_ht)
        {
            object[] ojb = { b_kieu, b_ma_kh, b_ma_dtac, b_loai_bp, b_kl, b_tinh, b_huyen, b_qte, b_gui_tu, b_ngay_ht };
            DataTable dt = new DataTable();
            try
            {
                dt = dbsql.Fdt_LKE(ojb, "CPN_GTRI_CUOC_CHINH_1");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return dt;
        }

        /// <summary>
        /// Returns an empty table with no columns when b_dv is blank. When the query throws, it
        /// returns a one-column table "loi" holding the message in row 0, and callers spot this by
        /// testing Columns.Count == 1.
        /// </summary>
        private DataTable P_CUOC_DV(int b_kieu, string b_ma_kh, string b_ma_dtac, string b_dv, string b_kl, string b_tinh,
             int b_huyen, int b_qte, string b_kgia, string b_cchinh, string b_noi_gui, int b_ngay_ht)
        {
            object[] ojb2 = { 2, b_ma_kh, b_ma_dtac, b_dv, b_kl, b_tinh, b_huyen, b_qte, b_kgia, b_cchinh, b_noi_gui };
            DataTable dt = new DataTable();
            se.se_nsd b_nsd = se.Fse_KTRA();
            try
            {
                if (b_dv.Trim() != "")
                {
                    object[] ojb = { 2, b_ma_kh, b_ma_dtac, b_dv, b_kl, b_tinh, b_huyen, b_qte, b_kgia, b_cchinh, b_noi_gui, b_ngay_ht };
                    dt = dbsql.Fdt_LKE(ojb2, "CPN_GTRI_CUOC_DV_1");
                }
            }
            catch (Exception ex)
            {
                dt.Columns.Add("loi");
                dt.Rows.Add();
                dt.Rows[0][0] = ex.Message;
            }
            return dt;
        }
        /// <summary>
        /// Computes cuoc_bs and cuoc_phat_bs for the active row. It stores the priced detail rows
        /// in b_dt_dv_cd and the service-only totals in b_tem_cuoc_dv and b_tem_cuoc_dv_dtac.
        /// </summary>
        private void cuoc_bs1()
        {
            try
            {
                se.se_nsd b_nsd = se.Fse_KTRA();
                double b_cuoc = 0, b_cuoc_dtac = 0;
                double b_cuoc_cod = 0;
                double b_cuoc_cod_dtac = 0;
                DataTable dt = new DataTable();
                string b_dv2 = gr_lke.ActiveRow.Cells["vung_sau"].Text;
                string b_sohieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                try
                {
                    // Each se.dv_gt row with this so_hieu adds its cuoc and cuoc_dtac to the COD
                    // totals, and its ma is removed from the code list, treated as a regex
                    // pattern. "COD,BP,VAS" with ma "BP" becomes "COD,,VAS" and then "COD,VAS".
                    // With ma "COD" it becomes ",BP,VAS" and then "BP,VAS".
                    if (se.dv_gt.Rows.Count > 0)
                    {
                        for (int i = 0; i < se.dv_gt.Rows.Count; i++)
                        {
                            if (se.dv_gt.Rows[i]["so_hieu"].ToString() == b_sohieu)
                            {
                                b_cuoc_cod = b_cuoc_cod + chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc"].ToString());
                                b_dv2 = Regex.Replace(b_dv2, se.dv_gt.Rows[i]["ma"].ToString(), "");
                                b_cuoc_cod_dtac = b_cuoc_cod_dtac + chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc_dtac"].ToString());
                            }
                        }

                        b_dv2 = Regex.Replace(b_dv2, ",,", ",");
                        // When every code is removed, Substring on the empty string throws. The
                        // silent catch then leaves an empty list, so no service query runs.
                        if (b_dv2.Substring(0, 1) == ",")
                            b_dv2 = b_dv2.Substring(1);
                    }
                }
                catch (Exception)
                {
                }
                if (b_dv2.Trim() != "")
                {
                    // The tariff always comes from the combo here, whatever chk_dtac says, and is
                    // then cleared under the same khai_thac rule as the main charge.
                    string b_ma_bcuoc = "";
                    try
                    {
                        b_ma_bcuoc = ma_bcuoc.SelectedValue.ToString();
                    }
                    catch { }

                    try
                    {
                        if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                        {
                            b_ma_bcuoc = "";
                        }
                    }
                    catch
                    {
                    }

                    string b_kl = gr_lke.ActiveRow.Cells["kluong"].Text.Replace(",", "");
                    string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                    if (b_nsd.ma_dvi == "190")
                    {
                        b_ma_kh = P_HOI_MA_kh(b_ma_kh);
                    }
                    string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
                    // The district flag is 1 only when the cell text is exactly "1", and 0 for
                    // anything else.
                    int b_huyen = 0;
                    if (gr_lke.ActiveRow.Cells["huyen"].Text == "1")
                        b_huyen = 1;
                    int b_qte = 0;
                    string b_dv_t = b_dv2;
                    // Any currency other than VND counts as foreign here, not only USD.
                    if (ma_nt.Text != "VND")
                        b_qte = 1;
                    // b_loi_dv is reset here and set to "loi" when the service query throws, so
                    // other code can tell the fee is missing.
                    b_loi_dv = "";
                    string b_noi_gui = tinh_gui.Text;
                    int b_ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
                    try
                    {
                        if (b_dv_t.Trim() != "")
                        {
                            string b_cuoc_chinh = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Replace(",", "");
                            dt = P_CUOC_DV(2, b_ma_kh, b_ma_bcuoc, b_dv_t, b_kl, b_tinh, b_huyen, b_qte, "0", b_cuoc_chinh, b_noi_gui, b_ngay_ht);
                            if (dt.Columns.Count == 1)//lỗi return dc col lỗi
                            {
                                // For ma_dvi 220 the error table is not shown and the service fee
                                // stays 0.
                                if (b_nsd.ma_dvi == "220")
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
                                // The so_hieu and kgia columns are added so the rows in b_dt_dv_cd
                                // can be replaced by waybill later.
                                b_cuoc = bang.Fn_TIM_TONG(dt, "cuoc");
                                b_cuoc_dtac = bang.Fn_TIM_TONG(dt, "cuoc_dtac");
                                b_tem_cuoc_dv = b_cuoc;
                                b_tem_cuoc_dv_dtac = b_cuoc_dtac;
                                bang.P_THEM_COL(ref dt, "so_hieu", b_sohieu);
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
                        // This waybill's earlier detail rows are dropped before the new ones are
                        // added. If that throws, b_dt_dv_cd becomes a copy of dt.
                        bang.P_BO_HANG(ref b_dt_dv_cd, "so_hieu", b_sohieu);
                        bang.P_THEM_HANG(ref b_dt_dv_cd, dt);
                    }
                    catch
                    {
                        b_dt_dv_cd = dt.Copy();
                    }
                }
                else
                    b_cuoc = 0;

                tinh_cuoc_cod_tem();
                // cuoc_bs = service fee + b_tem_cuoc_cod + dv_gt COD fees. For example, 20000 +
                // 5000 + 3000 gives 28000. The partner amount goes into cuoc_phat_bs the same way.
                b_cuoc = b_cuoc + b_tem_cuoc_cod + b_cuoc_cod;
                b_cuoc_dtac = b_cuoc_dtac + b_tem_cuoc_cod_dtac + b_cuoc_cod_dtac;

                gr_lke.ActiveRow.Cells["cuoc_bs"].Value = b_cuoc;
                gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = b_cuoc_dtac;
            }
            catch (Exception)
            {
                // Any other failure zeroes cuoc_bs and leaves cuoc_phat_bs as it was.
                gr_lke.ActiveRow.Cells["cuoc_bs"].Value = 0;
            }
        }
        /// <summary>
        /// Recomputes only b_tem_cuoc_dv and b_tem_cuoc_dv_dtac for the active row, zeroing them
        /// first. The grid and b_dt_dv_cd are left untouched, and an error table is always shown.
        /// </summary>
        private void cuoc_bs_temp()
        {
            se.se_nsd b_nsd = se.Fse_KTRA();
            b_tem_cuoc_dv = 0;
            b_tem_cuoc_dv_dtac = 0;
            try
            {
                double b_cuoc = 0, b_cuoc_dtac = 0;
                double b_cuoc_cod = 0;
                double b_cuoc_cod_dtac = 0;
                DataTable dt = new DataTable();
                string b_dv2 = gr_lke.ActiveRow.Cells["vung_sau"].Text;
                string b_sohieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                // Same code-list pruning as in cuoc_bs1, including the silent catch when the list
                // ends up empty.
                try
                {
                    if (se.dv_gt.Rows.Count > 0)
                    {
                        for (int i = 0; i < se.dv_gt.Rows.Count; i++)
                        {
                            if (se.dv_gt.Rows[i]["so_hieu"].ToString() == b_sohieu)
                            {
                                b_cuoc_cod = b_cuoc_cod + chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc"].ToString());
                                b_dv2 = Regex.Replace(b_dv2, se.dv_gt.Rows[i]["ma"].ToString(), "");
                                b_cuoc_cod_dtac = b_cuoc_cod_dtac + chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc_dtac"].ToString());
                            }
                        }

                        b_dv2 = Regex.Replace(b_dv2, ",,", ",");
                        if (b_dv2.Substring(0, 1) == ",")
                            b_dv2 = b_dv2.Substring(1);
                    }
                }
                catch (Exception)
                {
                }
                if (b_dv2.Trim() != "")
                {
                    string b_ma_bcuoc = "";
                    try
                    {
                        b_ma_bcuoc = ma_bcuoc.SelectedValue.ToString();
                    }
                    catch { }

                    // The same khai_thac rule as cuoc_bs1 clears the combo tariff.
                    try
                    {
                        if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                        {
                            b_ma_bcuoc = "";
                        }
                    }
                    catch
                    {
                    }

                    string b_kl = gr_lke.ActiveRow.Cells["kluong"].Text.Replace(",", "");
                    string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                    if (b_nsd.ma_dvi == "190")
                    {
                        b_ma_kh = P_HOI_MA_kh(b_ma_kh);
                    }
                    string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
                    string b_cuoc_chinh = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Replace(",", "");
                    int b_huyen = 0;
                    if (gr_lke.ActiveRow.Cells["huyen"].Text == "1")
                        b_huyen = 1;
                    int b_qte = 0;
                    string b_dv_t = b_dv2;
                    if (ma_nt.Text != "VND")
                        b_qte = 1;
                    b_loi_dv = "";
                    string b_noi_gui = tinh_gui.Text;
                    int b_ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
                    try
                    {
                        if (b_dv_t.Trim() != "")
                        {
                            dt = P_CUOC_DV(2, b_ma_kh, b_ma_bcuoc, b_dv_t, b_kl, b_tinh, b_huyen, b_qte, "0", b_cuoc_chinh, b_noi_gui, b_ngay_ht);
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
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                        b_loi_dv = "loi";
                        return;
                    }
                }
                else
                    b_cuoc = 0;
            }
            catch (Exception)
            {
                // On an unexpected failure both values stay 0.
                b_tem_cuoc_dv = 0;
                b_tem_cuoc_dv_dtac = 0;
            }
        }
        /// <summary>
        /// Service and COD fees for row b_dong. COD is priced from se.ket_qua rather than through
        /// b_tem_cuoc_cod, and nothing is added from the b_tem fields.
        /// </summary>
        private void cuoc_bs_dong(int b_dong)
        {
            try
            {
                double b_cuoc = 0, b_cuoc_dtac = 0;
                double b_cuoc_cod = 0;
                double b_cuoc_cod_dtac = 0;
                DataTable dt = new DataTable();
                string b_dv2 = gr_lke.Rows[b_dong].Cells["vung_sau"].Text;
                string b_sohieu = gr_lke.Rows[b_dong].Cells["so_hieu"].Text;
                // When the list contains "COD", its fee is cuoc_cod + cuoc_ct from the se.ket_qua
                // row with this so_hieu (with cuoc_cod_dtac + cuoc_ct_dtac for the partner
                // amount), and the code is removed. "BP,COD,VAS" becomes "BP,VAS".
                if (b_dv2.Contains("COD"))
                {
                    int c = bang.Fi_TIM_ROW(se.ket_qua, "so_hieu", b_sohieu);
                    b_cuoc_cod = chuyen.OBJ_N(se.ket_qua.Rows[c]["cuoc_cod"]) + chuyen.OBJ_N(se.ket_qua.Rows[c]["cuoc_ct"]);
                    b_cuoc_cod_dtac = chuyen.OBJ_N(se.ket_qua.Rows[c]["cuoc_cod_dtac"]) + chuyen.OBJ_N(se.ket_qua.Rows[c]["cuoc_ct_dtac"]);
                    b_dv2 = b_dv2.Replace("COD", "");
                    b_dv2 = b_dv2.Replace(",,", ",");
                }

                // Codes already priced in se.dv_gt are then removed and their fees added, as in
                // cuoc_bs1.
                try
                {
                    if (se.dv_gt.Rows.Count > 0)
                    {
                        for (int i = 0; i < se.dv_gt.Rows.Count; i++)
                        {
                            if (se.dv_gt.Rows[i]["so_hieu"].ToString() == b_sohieu)
                            {
                                b_cuoc_cod = b_cuoc_cod + chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc"].ToString());
                                b_dv2 = Regex.Replace(b_dv2, se.dv_gt.Rows[i]["ma"].ToString(), "");
                                b_cuoc_cod_dtac = b_cuoc_cod_dtac + chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc_dtac"].ToString());
                            }
                        }

                        b_dv2 = Regex.Replace(b_dv2, ",,", ",");
                        if (b_dv2.Substring(0, 1) == ",")
                            b_dv2 = b_dv2.Substring(1);
                    }
                }
                catch (Exception)
                {
                }
                if (b_dv2.Trim() != "")
                {
                    // Here the combo tariff is used without the khai_thac clearing or the 190
                    // customer lookup.
                    string b_ma_bcuoc = "";
                    try
                    {
                        b_ma_bcuoc = ma_bcuoc.SelectedValue.ToString();
                    }
                    catch { }

                    string b_kl = gr_lke.Rows[b_dong].Cells["kluong"].Text.Replace(",", "");
                    string b_ma_kh = gr_lke.Rows[b_dong].Cells["ma_kh"].Text;
                    string b_tinh = gr_lke.Rows[b_dong].Cells["tinh"].Text;
                    int b_huyen = 0;
                    if (gr_lke.Rows[b_dong].Cells["huyen"].Text == "1")
                        b_huyen = 1;
                    int b_qte = 0;
                    string b_dv_t = b_dv2;
                    if (ma_nt.Text != "VND")
                        b_qte = 1;
                    b_loi_dv = "";
                    string b_noi_gui = tinh_gui.Text;
                    int b_ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
                    try
                    {
                        if (b_dv_t.Trim() != "")
                        {
                            // "0" is sent for the main charge, so services are priced without the
                            // row's cuoc_chinh.
                            dt = P_CUOC_DV(2, b_ma_kh, b_ma_bcuoc, b_dv_t, b_kl, b_tinh, b_huyen, b_qte, "0", "0", b_noi_gui, b_ngay_ht);

                            if (dt.Columns.Count == 1)
                            {
                                MessageBox.Show(dt.Rows[0]["loi"].ToString());
                                return;
                            }
                            b_cuoc = bang.Fn_TIM_TONG(dt, "cuoc");
                            b_cuoc_dtac = bang.Fn_TIM_TONG(dt, "cuoc_dtac");
                            bang.P_THEM_COL(ref dt, "so_hieu", b_sohieu);
                            bang.P_THEM_COL(ref dt, "kgia", "0");
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                        b_loi_dv = "loi";
                        return;
                    }
                    // The row's earlier detail rows in b_dt_dv_cd are replaced, with the same copy
                    // fallback as in cuoc_bs1.
                    try
                    {
                        bang.P_BO_HANG(ref b_dt_dv_cd, "so_hieu", b_sohieu);
                        bang.P_THEM_HANG(ref b_dt_dv_cd, dt);
                    }
                    catch
                    {
                        b_dt_dv_cd = dt.Copy();
                    }
                }
                else
                    b_cuoc = 0;

                // cuoc_bs is the service fee plus the COD fees from se.ket_qua and se.dv_gt.
                b_cuoc = b_cuoc + b_cuoc_cod;
                b_cuoc_dtac = b_cuoc_dtac + b_cuoc_cod_dtac;

                gr_lke.Rows[b_dong].Cells["cuoc_bs"].Value = b_cuoc;
                gr_lke.Rows[b_dong].Cells["cuoc_phat_bs"].Value = b_cuoc_dtac;
            }
            catch (Exception)
            {
                // A failure zeroes cuoc_bs only.
                gr_lke.Rows[b_dong].Cells["cuoc_bs"].Value = 0;
            }
        }
    }
}
