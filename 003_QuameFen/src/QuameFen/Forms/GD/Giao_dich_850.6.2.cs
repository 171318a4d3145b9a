/*
 * Computes the freight charges for rows of the gr_lke grid. cuoc_chinh1 prices the active row and
 * cuoc_chinh_dong prices a row given by index; both go through P_CUOC_CHINH, write the result
 * cells, and then call tong_cuoc1 or tong_cuoc_dong. cuoc_bs1, cuoc_bs_temp and cuoc_bs_dong price
 * the extra services listed in vung_sau through P_CUOC_DV. Services already priced in se.dv_gt are
 * taken out of that list first. The methods share the session tables se.b_dt_sk, se.dv_gt and
 * se.ket_qua and the form fields b_dt_dv_cd, b_phu_phi, b_tem_cuoc_dv, b_tem_cuoc_dv_dtac and
 * b_loi_dv. cuoc_bs1 and cuoc_bs_temp read the cuoc_chinh cell, so the main charge has to be set
 * before they run.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Cthuvien;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Net.Http;
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_850 : Cthuvien.fnhap
    {
        /// <summary>
        /// Prices the active row's main charge. Any early return (bad huyen, currency mismatch,
        /// zero charge, exception) leaves cuoc_chinh at 0 or unchanged, and tong_cuoc1 is not
        /// called.
        /// </summary>
        private void cuoc_chinh1()
        {
            string ls_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
            string ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
            // Underscores and thousands commas are stripped, so "1,250" becomes "1250". That text
            // is parsed as an int further down and is also sent to the procedure.
            string kluong = gr_lke.ActiveRow.Cells["kluong"].Text.Replace("_", "").Replace(",", "").Trim();

            se.se_nsd b_nsd = se.Fse_KTRA();
            // Only for unit "210": the weight is recomputed from the se.b_dt_sk rows with this
            // row's so_id, and the larger of the recomputed and entered weights is used.
            if (b_nsd.ma_dvi == "210")
            {
                string so_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                int klong_tong = 0;
                DataTable dt_tinh = null;
                int vt = -1;
                try
                {
                    // A failure in the lookup is swallowed and vt stays -1, so the code falls
                    // through to the database branch.
                    vt = bang.Fi_TIM_ROW(se.b_dt_sk, "so_id", so_id);
                }
                catch { }
                if (vt >= 0)
                {
                    // If this so_id already has rows in the cached table, they are taken from
                    // se.b_dt_sk through Fdt_LOC and no query is made.
                    dt_tinh = bang.Fdt_LOC(se.b_dt_sk, "so_id", so_id);
                }
                else
                {
                    // Only an so_id above 100000 is loaded through CPN_SK_XEM; for smaller values
                    // dt_tinh stays null.
                    if (double.Parse(so_id) > 100000)
                    {
                        try
                        {
                            object[] p1 = { so_id };
                            dt_tinh = dbsql.Fdt_LKE(p1, "CPN_SK_XEM");
                        }
                        catch { }
                    }
                }
                try
                {
                    // This so_id's rows in se.b_dt_sk are replaced by removing them and appending
                    // dt_tinh. If either call throws, the catch makes the whole cache a copy of
                    // dt_tinh, or leaves it as it is when dt_tinh is null.
                    bang.P_BO_HANG(ref se.b_dt_sk, "so_id", so_id);
                    bang.P_THEM_HANG(ref se.b_dt_sk, dt_tinh);
                }
                catch
                {
                    if (dt_tinh != null)
                    {
                        se.b_dt_sk = dt_tinh.Copy();
                    }

                }
                try
                {
                    // Sums kluong × so_luong over the matching rows. For example, rows (2, 3) and
                    // (5, 1) give 6 + 5 = 11. A parse failure ends the loop and keeps the partial
                    // sum.
                    for (int i = 0; i < se.b_dt_sk.Rows.Count; i++)
                    {
                        if (se.b_dt_sk.Rows[i]["so_id"].ToString() == so_id)
                        {
                            klong_tong += int.Parse(se.b_dt_sk.Rows[i]["kluong"].ToString()) * int.Parse(se.b_dt_sk.Rows[i]["so_luong"].ToString());
                        }
                    }
                }
                catch { }
                // With an entered weight of "8", a sum of 11 turns kluong into "11", while a sum
                // of 6 leaves it at "8".
                if (klong_tong > int.Parse(kluong))
                {
                    kluong = klong_tong.ToString();
                }
            }

            int b_qte;
            // b_qte is 1 when the currency is USD or when tn_qt reads "QT"; otherwise it is 0.
            if (ma_nt.Text == "USD")
                b_qte = 1;
            else
                b_qte = 0;

            if (tn_qt.Text == "QT") b_qte = 1;
            string loai_bp = gr_lke.ActiveRow.Cells["loai_bp"].Text;
            int b_huyen = 0;
            try
            {
                // A huyen text that is not a valid integer aborts with a message before any cell
                // is touched.
                b_huyen = chuyen.OBJ_I(gr_lke.ActiveRow.Cells["huyen"].Text.Trim());
            }
            catch
            {
                MessageBox.Show("Lỗi: huyện không hợp lệ");
                return;
            }
            string bang_cuoc = "";
            // With chk_dtac checked, the rate table comes from the ma_bcuoc selection, or "0" when
            // reading it throws; otherwise it comes from the row's own bang_cuoc cell.
            if (chk_dtac.Checked)
            {
                try
                {
                    bang_cuoc = ma_bcuoc.SelectedValue.ToString();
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
                // When the khai_thac check returns "C" and b_so_id_ctu is "0", bang_cuoc is
                // cleared. The next block restores the row's own bang_cuoc when that cell is
                // neither "0" nor empty, so under that condition a value in the row takes
                // precedence.
                if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                {
                    bang_cuoc = "";
                }
            }
            catch { }
            if (gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString() != "0" & gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString() != "")
            {
                if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                {
                    bang_cuoc = gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString();
                }
            }
            // Zeroed before pricing so that a failed lookup leaves 0 instead of the previous
            // charge.
            gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = 0;

            string b_gui_tu = tinh_gui.Text;
            int b_ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
            try
            {
                // If the procedure fails, P_CUOC_CHINH returns a table with no rows. Rows[0] then
                // throws, and the general catch below reports it and returns.
                DataTable dt_cc = P_CUOC_CHINH(1, ma_kh, bang_cuoc, loai_bp, kluong, ls_tinh, b_huyen, b_qte, b_gui_tu, b_ngay_ht);
                // Only the first grid row sets the form currency ma_nt from the result, defaulting
                // to "VND" when the result has none.
                if (gr_lke.ActiveRow.Index == 0)
                {

                    ma_nt.Text = dt_cc.Rows[0]["ma_nt"].ToString();
                    if (ma_nt.Text == "") ma_nt.Text = "VND";
                }
                {

                    int i_vt = 0;
                    // i_vt falls back to 0 when there is no active cell.
                    try { i_vt = gr_lke.ActiveCell.Row.Index; } catch { }
                    // For the listed units, the first row fixes ma_nt and every later row must
                    // return the same currency, otherwise the method stops. A USD result switches
                    // the six money columns to a format with decimal places.
                    if (b_nsd.ma_dvi == "270" || b_nsd.ma_dvi == "490" || b_nsd.ma_dvi == "320" || b_nsd.ma_dvi == "680" || b_nsd.ma_dvi == "681" || b_nsd.ma_dvi == "682" || b_nsd.ma_dvi == "683" || b_nsd.ma_dvi == "684"
                        || b_nsd.ma_dvi == "685" || b_nsd.ma_dvi == "686" || b_nsd.ma_dvi == "687" || b_nsd.ma_dvi == "688")
                    {
                        if (i_vt == 0)
                        {
                            ma_nt.Text = dt_cc.Rows[0]["ma_nt"].ToString();
                        }
                        if (i_vt > 0)
                        {
                            if (ma_nt.Text != dt_cc.Rows[0]["ma_nt"].ToString())
                            {
                                MessageBox.Show("loi: Bill khác loại tiền với bill đã nhập trong chứng từ :loi");
                                return;
                            }
                        }
                        if (dt_cc.Rows[0]["ma_nt"].ToString() == "USD")
                        {
                            string cuoc_format = "###.###.###";
                            if (b_nsd.ma_dvi == "231")
                                cuoc_format += ".##";
                            else
                                cuoc_format += ".####";
                            gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = cuoc_format;
                            gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = cuoc_format;
                            gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = cuoc_format;
                            gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = cuoc_format;
                            gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = cuoc_format;
                            gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = cuoc_format;
                        }
                    }

                    // het kt ma_nt

                    if (b_nsd.ma_dvi == "250" && (ma_kh == "TTHY" || ma_kh == "TTCM" || ma_kh == "TTHCM" || ma_kh == "TTBG" || ma_kh == "TTBN"))
                    {
                    }
                    else
                    {
                        // The zero-charge check is skipped for unit "250" with the listed customer
                        // codes and for the units named here. For every other case, a "0" in the
                        // first result column aborts before the result cells are written.
                        if (b_nsd.ma_dvi == "520" || b_nsd.ma_dvi == "720" || b_nsd.ma_dvi == "740"
                            || b_nsd.ma_dvi == "741" || b_nsd.ma_dvi == "150" || b_nsd.ma_dvi == "641"
                            || b_nsd.ma_dvi == "320" || b_nsd.ma_dvi == "540" || b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "310" || b_nsd.ma_dvi == "631")
                        {
                        }
                        else if (dt_cc.Rows[0][0].ToString() == "0")
                        {
                            MessageBox.Show("Lỗi: chưa khai cước");
                            return;
                        }

                    }
                    // hoi gom vat
                    if (P_HOI_GOM_VAT() == "C")
                    {
                        // When P_HOI_GOM_VAT answers "C", the returned charge is treated as
                        // including a 10% tax and is divided by 1.10 and rounded to a whole
                        // number. For example, 110000 gives 100000 and 12000 gives 10909.
                        gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = Math.Round(double.Parse(dt_cc.Rows[0][0].ToString()) / 1.10, 0);
                        gr_lke.ActiveRow.Cells["bang_cuoc"].Value = bang_cuoc;
                        // Result columns are read by position: 1 goes to cuoc_phat, 4 to cuoc_hx
                        // and 2 to b_phu_phi.
                        gr_lke.ActiveRow.Cells["cuoc_phat"].Value = dt_cc.Rows[0][1].ToString();
                        gr_lke.ActiveRow.Cells["cuoc_hx"].Value = dt_cc.Rows[0][4].ToString();
                        b_phu_phi = chuyen.OBJ_N(dt_cc.Rows[0][2].ToString());
                    }
                    else
                    {
                        gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = dt_cc.Rows[0][0].ToString();
                        gr_lke.ActiveRow.Cells["bang_cuoc"].Value = bang_cuoc;
                        gr_lke.ActiveRow.Cells["cuoc_phat"].Value = dt_cc.Rows[0][1].ToString();
                        gr_lke.ActiveRow.Cells["cuoc_hx"].Value = dt_cc.Rows[0][4].ToString();
                        b_phu_phi = chuyen.OBJ_N(dt_cc.Rows[0][2].ToString());
                    }
                }
            }
            catch (SqlException ex)
            {
                // Both catch blocks show the message and return, so tong_cuoc1 runs only after all
                // cells and b_phu_phi have been set.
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
        /// Prices row b_dong in the same way as cuoc_chinh1, but without the unit "210" weight
        /// recomputation, the tn_qt check, the currency handling and the tax division. It ends with
        /// tong_cuoc_dong for that row.
        /// </summary>
        private void cuoc_chinh_dong(int b_dong)
        {
            string ls_tinh = gr_lke.Rows[b_dong].Cells["tinh"].Text;
            string ma_kh = gr_lke.Rows[b_dong].Cells["ma_kh"].Text;
            string kluong = gr_lke.Rows[b_dong].Cells["kluong"].Text.Replace("_", "").Replace(",", "").Trim();

            int b_qte;
            if (ma_nt.Text == "USD")
                b_qte = 1;
            else
                b_qte = 0;

            string loai_bp = gr_lke.Rows[b_dong].Cells["loai_bp"].Text;
            int b_huyen = 0;
            try
            {
                b_huyen = chuyen.OBJ_I(gr_lke.Rows[b_dong].Cells["huyen"].Text.Trim());
            }
            catch
            {
                MessageBox.Show("Lỗi: huyện không hợp lệ");
                return;
            }
            string bang_cuoc = "";
            if (chk_dtac.Checked)
            {
                try
                {
                    bang_cuoc = ma_bcuoc.SelectedValue.ToString();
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
                // Here bang_cuoc is cleared whenever the khai_thac check returns "C", whatever
                // b_so_id_ctu is, and the row's own value is not restored.
                if (lenh.FQL_KTRA("khai_thac") == "C")
                {
                    bang_cuoc = "";
                }
            }
            catch { }
            // Zeroed before pricing so that an aborted run leaves 0 in this row.
            gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Value = 0;

            string b_gui_tu = tinh_gui.Text;
            int b_ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
            se.se_nsd b_nsd = se.Fse_KTRA();
            try
            {
                DataTable dt_cc = P_CUOC_CHINH(1, ma_kh, bang_cuoc, loai_bp, kluong, ls_tinh, b_huyen, b_qte, b_gui_tu, b_ngay_ht);

                if (b_nsd.ma_dvi == "250" && (ma_kh == "TTHY" || ma_kh == "TTCM" || ma_kh == "TTHCM" || ma_kh == "TTBG" || ma_kh == "TTBN"))
                {
                }
                else
                {
                    // This list of units that skip the zero-charge check is shorter than the one
                    // in cuoc_chinh1.
                    if (b_nsd.ma_dvi == "520" || b_nsd.ma_dvi == "740"
                        || b_nsd.ma_dvi == "741" || b_nsd.ma_dvi == "641" || b_nsd.ma_dvi == "320")
                    {
                    }
                    else if (dt_cc.Rows[0][0].ToString() == "0")
                    {
                        MessageBox.Show("Lỗi: chưa khai cước");
                        return;
                    }

                }
                // Same positional mapping as in cuoc_chinh1: column 0 to cuoc_chinh, 1 to
                // cuoc_phat, 4 to cuoc_hx and 2 to b_phu_phi.
                gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Value = dt_cc.Rows[0][0].ToString();
                gr_lke.Rows[b_dong].Cells["bang_cuoc"].Value = bang_cuoc;
                gr_lke.Rows[b_dong].Cells["cuoc_phat"].Value = dt_cc.Rows[0][1].ToString();
                gr_lke.Rows[b_dong].Cells["cuoc_hx"].Value = dt_cc.Rows[0][4].ToString();

                b_phu_phi = chuyen.OBJ_N(dt_cc.Rows[0][2].ToString());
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
            // Reached only when pricing succeeded, since every error path returns first.
            tong_cuoc_dong(b_dong);
        }
        /// <summary>
        /// Packs the ten arguments into an array in the order they are passed to
        /// CPN_GTRI_CUOC_CHINH_1. On an exception it shows the message and returns a new table with
        /// no columns or rows, and callers detect that when they index Rows[0].
        /// </summary>
        private DataTable P_CUOC_CHINH(int b_kieu, string b_ma_kh, string b_ma_dtac, string b_loai_bp, string b_kl, string b_tinh,
       int b_huyen, int b_qte, string b_gui_tu, int b_ngay_ht)
        {
            object[] p1 ={  b_kieu, 
                            b_ma_kh, 
                            b_ma_dtac, 
                            b_loai_bp, 
                            b_kl, 
                            b_tinh,
                            b_huyen,
                            b_qte,
                            b_gui_tu,
                            b_ngay_ht
                        };
            DataTable dt_pre = new DataTable();
            try
            {
                dt_pre = dbsql.Fdt_LKE(p1, "CPN_GTRI_CUOC_CHINH_1");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return dt_pre;


        }
        /// <summary>
        /// Prices the comma-separated service codes in b_dv. The first array element is the literal
        /// 2. Unit "520" calls CPN_GTRI_CUOC_DV_LS with twelve values that add b_ngay_ht; every
        /// other unit calls CPN_GTRI_CUOC_DV_1 with eleven.
        /// </summary>
        private DataTable P_CUOC_DV(int b_kieu, string b_ma_kh, string b_ma_dtac, string b_dv, string b_kl, string b_tinh, int b_huyen, int b_qte, string b_kgia, string b_cchinh,
            string b_noi_gui, int b_ngay_ht)
        {
            object[] p1 ={  2, 
                            b_ma_kh, 
                            b_ma_dtac, 
                            b_dv, 
                            b_kl, 
                            b_tinh,
                            b_huyen,
                            b_qte,
                            b_kgia,
                            b_cchinh,
                            b_noi_gui
                        };
            DataTable dt_pre = new DataTable();
            se.se_nsd b_nsd = se.Fse_KTRA();
            try
            {
                // A blank service list makes no call and returns an empty table.
                if (b_dv.Trim() != "")
                {
                    object[] p2 ={  2, 
                            b_ma_kh, 
                            b_ma_dtac, 
                            b_dv, 
                            b_kl, 
                            b_tinh,
                            b_huyen,
                            b_qte,
                            b_kgia,
                            b_cchinh,
                            b_noi_gui,
                            b_ngay_ht
                        };
                    if (b_nsd.ma_dvi == "520")
                    {
                        dt_pre = dbsql.Fdt_LKE(p2, "CPN_GTRI_CUOC_DV_LS");
                    }
                    else
                        dt_pre = dbsql.Fdt_LKE(p1, "CPN_GTRI_CUOC_DV_1");

                }
            }
            catch (Exception ex)
            {
                // On failure dt_pre is still the new empty table, so the result has exactly one
                // column, "loi", holding the message. Callers test Columns.Count == 1 to recognise
                // it.
                dt_pre.Columns.Add("loi");
                dt_pre.Rows.Add();
                dt_pre.Rows[0]["loi"] = ex.Message;
            }

            return dt_pre;

        }

        /// <summary>
        /// Computes the supplementary charge of the active row. It takes services already priced in
        /// se.dv_gt out of vung_sau, prices the rest through P_CUOC_DV, caches those rows in
        /// b_dt_dv_cd, adds the COD and pre-priced amounts, and writes cuoc_bs and cuoc_phat_bs.
        /// </summary>
        private void cuoc_bs1()
        {
            try
            {
                se.se_nsd b_nsd = se.Fse_KTRA();
                double cb_chinh = 0, cbp_chinh = 0, cb_phu = 0, cbp_phu = 0;
                DataTable dt_pre = new DataTable();
                string vung_sau = gr_lke.ActiveRow.Cells["vung_sau"].Text;
                string so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                try
                {
                    if (se.dv_gt.Rows.Count > 0)
                    {
                        for (int i = 0; i < se.dv_gt.Rows.Count; i++)
                        {
                            if (se.dv_gt.Rows[i]["so_hieu"].ToString() == so_hieu)
                            {
                                cb_phu += chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc"].ToString());
                                // Each matching se.dv_gt row adds its amounts to cb_phu and
                                // cbp_phu and removes its code from the list. Regex.Replace treats
                                // the code as a regular-expression pattern.
                                vung_sau = Regex.Replace(vung_sau, se.dv_gt.Rows[i]["ma"].ToString(), "");
                                cbp_phu += chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc_dtac"].ToString());
                            }
                        }
                        // Cleans up after removal: "A,B,C" minus "B" gives "A,,C" and then "A,C",
                        // while minus "A" gives ",B,C" and then "B,C".
                        vung_sau = Regex.Replace(vung_sau, ",,", ",");
                        // If every code was removed, vung_sau is empty and Substring throws. The
                        // empty catch keeps the empty list, so no service pricing happens.
                        if (vung_sau.Substring(0, 1) == ",") vung_sau = vung_sau.Substring(1);
                    }
                }
                catch (Exception)
                {
                }

                if (vung_sau.Trim() != "")
                {
                    string bang_cuoc = "";
                    try
                    {
                        bang_cuoc = ma_bcuoc.SelectedValue.ToString();
                    }
                    catch { }
                    try
                    {
                        // Same clearing condition as cuoc_chinh1, but here the row's bang_cuoc is
                        // never restored.
                        if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                        {
                            bang_cuoc = "";
                        }
                    }
                    catch { }
                    string kluong = gr_lke.ActiveRow.Cells["kluong"].Text.Replace(",", "");
                    string ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                    string ls_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
                    // The cuoc_chinh cell is read as the base for the service price, so the main
                    // charge must already be in that cell.
                    string ls_cuoc_chinh = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Replace(",", "");
                    int b_huyen = 0;
                    // Here b_huyen is 1 only when the huyen text is exactly "1", and 0 for
                    // anything else.
                    if (gr_lke.ActiveRow.Cells["huyen"].Text == "1") b_huyen = 1;
                    int b_qte = 0;
                    string b_dv1 = vung_sau;
                    // Any currency other than VND sets b_qte to 1, whereas cuoc_chinh1 sets it
                    // only for USD or QT.
                    if (ma_nt.Text != "VND") b_qte = 1;
                    // b_loi_dv is cleared here and set to "loi" only when pricing throws.
                    b_loi_dv = "";
                    string b_gui_tu = tinh_gui.Text;
                    int b_ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
                    try
                    {
                        if (b_dv1.Trim() != "")
                        {
                            dt_pre = P_CUOC_DV(2, ma_kh, bang_cuoc, b_dv1, kluong, ls_tinh, b_huyen, b_qte, "0", ls_cuoc_chinh, b_gui_tu, b_ngay_ht);
                            // A one-column result is the error table from P_CUOC_DV. Unit "220"
                            // carries on silently with a service charge of 0; every other unit
                            // sees the message and nothing is written to the row.
                            if (dt_pre.Columns.Count == 1)
                            {
                                if (b_nsd.ma_dvi == "220")
                                {

                                }
                                else
                                {
                                    MessageBox.Show(dt_pre.Rows[0]["loi"].ToString());
                                    return;

                                }

                            }
                            else
                            {

                                // The summed service amounts are also kept in b_tem_cuoc_dv and
                                // b_tem_cuoc_dv_dtac. Each row is tagged with so_hieu and kgia "0"
                                // so the cache can later be replaced per so_hieu.
                                cb_chinh = bang.Fn_TIM_TONG(dt_pre, "cuoc");
                                cbp_chinh = bang.Fn_TIM_TONG(dt_pre, "cuoc_dtac");
                                b_tem_cuoc_dv = cb_chinh;
                                b_tem_cuoc_dv_dtac = cbp_chinh;

                                bang.P_THEM_COL(ref dt_pre, "so_hieu", so_hieu);
                                bang.P_THEM_COL(ref dt_pre, "kgia", "0");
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
                        // This so_hieu's cached service rows are replaced. If that throws, the
                        // whole cache becomes a copy of dt_pre.
                        bang.P_BO_HANG(ref b_dt_dv_cd, "so_hieu", so_hieu);
                        bang.P_THEM_HANG(ref b_dt_dv_cd, dt_pre);
                    }
                    catch
                    {
                        b_dt_dv_cd = dt_pre.Copy();
                    }

                }
                else
                    cb_chinh = 0;
                // Called before b_tem_cuoc_cod and b_tem_cuoc_cod_dtac are added below.
                tinh_cuoc_cod_tem();

                if (P_HOI_PPNL_DV() == "C")
                {
                }

                // For example, services 20000 plus COD 15000 plus pre-priced services 5000 give a
                // cuoc_bs of 40000.
                cb_chinh += b_tem_cuoc_cod + cb_phu;
                cbp_chinh += b_tem_cuoc_cod_dtac + cbp_phu;
                gr_lke.ActiveRow.Cells["cuoc_bs"].Value = cb_chinh;
                gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = cbp_chinh;

            }
            catch (Exception)
            {
                // Any other failure sets cuoc_bs to 0 and leaves cuoc_phat_bs as it was.
                gr_lke.ActiveRow.Cells["cuoc_bs"].Value = 0;
            }
        }



        /// <summary>
        /// Runs the same service pricing as cuoc_bs1 but only fills b_tem_cuoc_dv and
        /// b_tem_cuoc_dv_dtac. It writes no cells, does not touch b_dt_dv_cd and adds no COD
        /// amount.
        /// </summary>
        private void cuoc_bs_temp()
        {
            // Reset first so that an empty list, an error table or an exception leaves both totals
            // at 0.
            b_tem_cuoc_dv = 0;
            b_tem_cuoc_dv_dtac = 0;
            try
            {
                double cb_chinh = 0, cbp_chinh = 0, cb_phu = 0, cbp_phu = 0;
                DataTable dt_pre = new DataTable();
                string vung_sau = gr_lke.ActiveRow.Cells["vung_sau"].Text;
                string so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                try
                {
                    if (se.dv_gt.Rows.Count > 0)
                    {
                        for (int i = 0; i < se.dv_gt.Rows.Count; i++)
                        {
                            if (se.dv_gt.Rows[i]["so_hieu"].ToString() == so_hieu)
                            {
                                cb_phu += chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc"].ToString());
                                vung_sau = Regex.Replace(vung_sau, se.dv_gt.Rows[i]["ma"].ToString(), "");
                                cbp_phu += chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc_dtac"].ToString());
                            }
                        }
                        vung_sau = Regex.Replace(vung_sau, ",,", ",");
                        if (vung_sau.Substring(0, 1) == ",") vung_sau = vung_sau.Substring(1);
                    }
                }
                catch (Exception)
                {
                }

                if (vung_sau.Trim() != "")
                {
                    string bang_cuoc = "";
                    try
                    {
                        bang_cuoc = ma_bcuoc.SelectedValue.ToString();
                    }
                    catch { }
                    try
                    {
                        if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                        {
                            bang_cuoc = "";
                        }
                    }
                    catch { }
                    string kluong = gr_lke.ActiveRow.Cells["kluong"].Text.Replace(",", "");
                    string ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                    string ls_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
                    string ls_cuoc_chinh = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Replace(",", "");
                    int b_huyen = 0;
                    if (gr_lke.ActiveRow.Cells["huyen"].Text == "1") b_huyen = 1;
                    int b_qte = 0;
                    string b_dv1 = vung_sau;
                    if (ma_nt.Text != "VND") b_qte = 1;
                    b_loi_dv = "";
                    string b_gui_tu = tinh_gui.Text;
                    int b_ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
                    try
                    {
                        if (b_dv1.Trim() != "")
                        {
                            dt_pre = P_CUOC_DV(2, ma_kh, bang_cuoc, b_dv1, kluong, ls_tinh, b_huyen, b_qte, "0", ls_cuoc_chinh, b_gui_tu, b_ngay_ht);
                            if (dt_pre.Columns.Count == 1)
                            {
                                // Unlike cuoc_bs1, an error table here always shows its message,
                                // whatever the unit.
                                MessageBox.Show(dt_pre.Rows[0]["loi"].ToString());
                                return;
                            }

                            cb_chinh = bang.Fn_TIM_TONG(dt_pre, "cuoc");
                            cbp_chinh = bang.Fn_TIM_TONG(dt_pre, "cuoc_dtac");
                            b_tem_cuoc_dv = cb_chinh;
                            b_tem_cuoc_dv_dtac = cbp_chinh;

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
                    cb_chinh = 0;

            }
            catch (Exception)
            {
                b_tem_cuoc_dv = 0;
                b_tem_cuoc_dv_dtac = 0;
            }
        }
        // Tinh cuoc phu dong
        private void cuoc_bs_dong(int b_dong)
        {
            try
            {
                double cb_chinh = 0, cbp_chinh = 0, cb_phu = 0, cbp_phu = 0;
                double cb_cod = 0, cbp_cod = 0;
                DataTable dt_pre = new DataTable();
                string vung_sau = gr_lke.Rows[b_dong].Cells["vung_sau"].Text;
                string so_hieu = gr_lke.Rows[b_dong].Cells["so_hieu"].Text;
                // When the list contains "COD", the amount is the sum of cuoc_cod and cuoc_ct, and
                // of their _dtac pair, from the se.ket_qua row with this so_hieu. If that lookup
                // gives no valid index, the indexing throws and the outer catch sets cuoc_bs to 0.
                if (vung_sau.Contains("COD"))
                {
                    int vt = bang.Fi_TIM_ROW(se.ket_qua, "so_hieu", so_hieu);
                    cb_cod = chuyen.OBJ_N(se.ket_qua.Rows[vt]["cuoc_cod"]) + chuyen.OBJ_N(se.ket_qua.Rows[vt]["cuoc_ct"]);
                    cbp_cod = chuyen.OBJ_N(se.ket_qua.Rows[vt]["cuoc_cod_dtac"]) + chuyen.OBJ_N(se.ket_qua.Rows[vt]["cuoc_ct_dtac"]);

                    // "COD" is removed so it is not priced again. "COD,X" becomes ",X", and the
                    // leading comma is trimmed only when se.dv_gt has rows.
                    vung_sau = vung_sau.Replace("COD", "");
                    vung_sau = vung_sau.Replace(",,", ",");
                }
                try
                {
                    if (se.dv_gt.Rows.Count > 0)
                    {
                        for (int i = 0; i < se.dv_gt.Rows.Count; i++)
                        {
                            if (se.dv_gt.Rows[i]["so_hieu"].ToString() == so_hieu)
                            {
                                cb_phu += chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc"].ToString());
                                vung_sau = Regex.Replace(vung_sau, se.dv_gt.Rows[i]["ma"].ToString(), "");
                                cbp_phu += chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc_dtac"].ToString());
                            }
                        }
                        vung_sau = Regex.Replace(vung_sau, ",,", ",");
                        if (vung_sau.Substring(0, 1) == ",") vung_sau = vung_sau.Substring(1);
                    }
                }
                catch (Exception)
                {
                }

                if (vung_sau.Trim() != "")
                {
                    string bang_cuoc = "";
                    try
                    {
                        bang_cuoc = ma_bcuoc.SelectedValue.ToString();
                    }
                    catch { }
                    string kluong = gr_lke.Rows[b_dong].Cells["kluong"].Text.Replace(",", "");
                    string ma_kh = gr_lke.Rows[b_dong].Cells["ma_kh"].Text;
                    string ls_tinh = gr_lke.Rows[b_dong].Cells["tinh"].Text;
                    int b_huyen = 0;
                    if (gr_lke.Rows[b_dong].Cells["huyen"].Text == "1") b_huyen = 1;
                    int b_qte = 0;
                    string b_dv1 = vung_sau;
                    if (ma_nt.Text != "VND") b_qte = 1;
                    b_loi_dv = "";
                    string b_gui_tu = tinh_gui.Text;
                    int b_ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
                    try
                    {
                        if (b_dv1.Trim() != "")
                        {
                            // The main charge is passed as "0" here rather than read from the row.
                            dt_pre = P_CUOC_DV(2, ma_kh, bang_cuoc, b_dv1, kluong, ls_tinh, b_huyen, b_qte, "0", "0", b_gui_tu, b_ngay_ht);
                            if (dt_pre.Columns.Count == 1)
                            {
                                MessageBox.Show(dt_pre.Rows[0]["loi"].ToString());
                                return;
                            }

                            cb_chinh = bang.Fn_TIM_TONG(dt_pre, "cuoc");
                            cbp_chinh = bang.Fn_TIM_TONG(dt_pre, "cuoc_dtac");
                            bang.P_THEM_COL(ref dt_pre, "so_hieu", so_hieu);
                            bang.P_THEM_COL(ref dt_pre, "kgia", "0");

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
                        // Same per-so_hieu replacement of cached service rows as in cuoc_bs1, with
                        // a full copy of dt_pre as the fallback.
                        bang.P_BO_HANG(ref b_dt_dv_cd, "so_hieu", so_hieu);
                        bang.P_THEM_HANG(ref b_dt_dv_cd, dt_pre);
                    }
                    catch
                    {
                        b_dt_dv_cd = dt_pre.Copy();
                    }

                }
                else
                    cb_chinh = 0;


                // For example, services 20000 plus COD 8000 plus pre-priced services 2000 give a
                // cuoc_bs of 30000.
                cb_chinh += cb_cod + cb_phu;
                cbp_chinh += cbp_cod + cbp_phu;
                gr_lke.Rows[b_dong].Cells["cuoc_bs"].Value = cb_chinh;
                gr_lke.Rows[b_dong].Cells["cuoc_phat_bs"].Value = cbp_chinh;

            }
            catch (Exception)
            {
                // Any failure outside the inner catches sets cuoc_bs to 0 and leaves cuoc_phat_bs
                // unchanged.
                gr_lke.Rows[b_dong].Cells["cuoc_bs"].Value = 0;
            }
        }


    }
}
