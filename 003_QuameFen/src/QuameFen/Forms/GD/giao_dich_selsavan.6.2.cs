/*
 * Works out the main and extra charges for rows of the grid gr_lke and writes them back into its
 * cells. It calls stored procedures through dbsql.Fdt_LKE and guards most steps with silent catch
 * blocks. cuoc_chinh1 and cuoc_chinh_dong price the main charge through P_CUOC_CHINH, then hand
 * off to tong_cuoc1 or tong_cuoc_dong. cuoc_bs1, cuoc_bs_temp and cuoc_bs_dong price the service
 * codes listed in a row's vung_sau cell through P_CUOC_DV. Before that, they drop any codes
 * already priced in se.dv_gt and add those codes' charges. State is shared through the session
 * tables se.b_dt_sk, se.dv_gt and se.ket_qua, and through the form fields b_dt_dv_cd,
 * b_tem_cuoc_dv, b_tem_cuoc_dv_dtac, b_phu_phi and b_loi_dv.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Cthuvien;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_selsavan : fnhap
    {
        /// <summary>
        /// Prices the main charge of the active grid row. It collects province, customer, weight,
        /// district, part type and tariff, calls P_CUOC_CHINH with kind 1 and checks the result. It
        /// then fills cuoc_chinh, bang_cuoc, cuoc_phat and cuoc_hx and calls tong_cuoc1. Every
        /// failure path shows a message and returns before tong_cuoc1, so totals are only
        /// recomputed after a successful price.
        /// </summary>
        private void cuoc_chinh1()
        {
            string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
            string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
            // Underscores and thousands commas are stripped and the text is trimmed, so "1,250__"
            // becomes "1250". That clean integer form is what int.Parse(b_kl) below relies on.
            string b_kl = gr_lke.ActiveRow.Cells["kluong"].Text.Replace("_", "").Replace(",", "").Trim();

            se.se_nsd se_nsd1 = new se.se_nsd();
            se_nsd1 = se.Fse_KTRA();

            // Only for unit 210, the weight sent for pricing is raised to the total held for this
            // row's so_id in the shared table se.b_dt_sk, when that total is larger.
            if (se_nsd1.ma_dvi == "210")
            {
                string so_id1 = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                int kl_sk1 = 0;
                DataTable dt2 = null;
                // -1 means not found. A lookup that throws also leaves -1, so control falls
                // through to the database fetch.
                int ddd = -1;
                try
                {
                    ddd = bang.Fi_TIM_ROW(se.b_dt_sk, "so_id", so_id1);
                }
                catch { }
                if (ddd >= 0)
                {
                    // Rows already held for this id are filtered out of se.b_dt_sk rather than
                    // fetched again.
                    dt2 = bang.Fdt_LOC(se.b_dt_sk, "so_id", so_id1);
                }
                else
                {
                    // Only ids above 100000 are fetched from CPN_SK_XEM. A smaller uncached id, or
                    // a failed fetch, leaves dt2 null.
                    if (double.Parse(so_id1) > 100000)
                    {
                        try
                        {
                            object[] pas = { so_id1 };
                            dt2 = dbsql.Fdt_LKE(pas, "CPN_SK_XEM");
                        }
                        catch { }
                    }
                }

                try
                {
                    // Removes the held rows for this id, then appends dt2, so the id is never
                    // counted twice. If either call throws, the whole table is replaced by a copy
                    // of dt2 when dt2 is not null.
                    bang.P_BO_HANG(ref se.b_dt_sk, "so_id", so_id1);
                    bang.P_THEM_HANG(ref se.b_dt_sk, dt2);
                }
                catch
                {
                    if (dt2 != null)
                    {
                        se.b_dt_sk = dt2.Copy();
                    }
                }
                try
                {
                    // Sums kluong × so_luong over the rows for this id. For example, rows (5, 2)
                    // and (3, 1) give 13. An unparsable value ends the loop through the empty
                    // catch and keeps the partial sum.
                    for (int ij = 0; ij < se.b_dt_sk.Rows.Count; ij++)
                    {
                        if (se.b_dt_sk.Rows[ij]["so_id"].ToString() == so_id1)
                        {
                            kl_sk1 += int.Parse(se.b_dt_sk.Rows[ij]["kluong"].ToString()) * int.Parse(se.b_dt_sk.Rows[ij]["so_luong"].ToString());
                        }
                    }
                }
                catch { }
                // With a grid weight of 10 and a summed 13, b_kl becomes "13". With a sum of 8,
                // the grid's 10 is kept.
                if (kl_sk1 > int.Parse(b_kl))
                {
                    b_kl = kl_sk1.ToString();
                }
            }

            int b_qte;
            // b_qte is 1 when the currency is USD, or when tn_qt reads QT even with a VND
            // currency, and 0 otherwise.
            if (ma_nt.Text == "USD")
                b_qte = 1;
            else
                b_qte = 0;

            if (tn_qt.Text == "QT")
                b_qte = 1;

            string b_loai_bp;
            b_loai_bp = gr_lke.ActiveRow.Cells["loai_bp"].Text;

            int b_huyen;
            b_huyen = 0;
            try
            {
                // An unparsable district aborts with a message before cuoc_chinh is reset at 143,
                // so the row keeps its earlier charge.
                b_huyen = chuyen.OBJ_I(gr_lke.ActiveRow.Cells["huyen"].Text.Trim());

            }
            catch
            {
                MessageBox.Show("Lỗi: huyện không hợp lệ");
                return;

            }


            string b_bcuoc1;
            b_bcuoc1 = "";

            // When chk_dtac is checked, the tariff comes from the ma_bcuoc selection, falling back
            // to "0" if reading it throws. Otherwise it comes from the row's own bang_cuoc cell.
            if (chk_dtac.Checked == true)
            {

                try
                {

                    b_bcuoc1 = ma_bcuoc.SelectedValue.ToString();
                }
                catch
                {

                    b_bcuoc1 = "0";
                }
            }
            else
            {
                b_bcuoc1 = gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString();
            }

            try
            {
                // When the khai_thac check returns C and the voucher id b_so_id_ctu is "0", the
                // tariff is blanked. If the check throws, the tariff chosen above stays.
                if (lenh.FQL_KTRA("khai_thac") == "C")
                {
                    if (b_so_id_ctu == "0")
                    {
                        b_bcuoc1 = "";
                    }
                }
            }
            catch { }
            // Under that same condition, a row whose bang_cuoc is neither "0" nor empty gets its
            // own tariff back. The blanking at 133 therefore only sticks for rows without one.
            if (gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString() != "0" & (gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString() != ""))
                if ((lenh.FQL_KTRA("khai_thac") == "C") && (b_so_id_ctu == "0"))
                {
                    b_bcuoc1 = gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString();
                }
            // The charge is zeroed before the call, so every early return below leaves 0 in the
            // cell instead of a stale price.
            gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = 0;

            string b_gui_tu;
            b_gui_tu = tinh_gui.Text;
            int b_ngay_ht;
            // The entry date from ngay_nh goes to the procedure as a number produced by
            // chuyen.CNG_SO.
            b_ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
            try
            {
                DataTable dt1;
                dt1 = P_CUOC_CHINH(1,
                b_ma_kh,
                b_bcuoc1,
                b_loai_bp,
                b_kl,
                b_tinh,
                b_huyen,
                b_qte,
                b_gui_tu,
                b_ngay_ht);
                // The first grid row sets the voucher currency from the result's ma_nt, and a
                // blank value becomes VND.
                if (gr_lke.ActiveRow.Index == 0)
                {
                    ma_nt.Text = dt1.Rows[0]["ma_nt"].ToString();
                    if (ma_nt.Text == "") ma_nt.Text = "VND";
                }
                int row_id;
                row_id = 0;
                try
                {
                    // row_id stays 0 when there is no active cell to read.
                    row_id = gr_lke.ActiveCell.Row.Index;
                }
                catch { }

                // For the listed units, the first row fixes the currency and every later row must
                // match it. A mismatch shows a message and returns, leaving cuoc_chinh at 0 and
                // skipping totals. A USD result switches the six money columns to a decimal
                // display format.
                if ((se_nsd1.ma_dvi == "270") || (se_nsd1.ma_dvi == "490") || (se_nsd1.ma_dvi == "320") || (se_nsd1.ma_dvi == "680") || (se_nsd1.ma_dvi == "681") || (se_nsd1.ma_dvi == "682") || (se_nsd1.ma_dvi == "683") || (se_nsd1.ma_dvi == "684") || (se_nsd1.ma_dvi == "685") || (se_nsd1.ma_dvi == "686") || (se_nsd1.ma_dvi == "687") || se_nsd1.ma_dvi == "688")
                {
                    if (row_id == 0)
                        ma_nt.Text = dt1.Rows[0]["ma_nt"].ToString();
                    if (row_id > 0)
                    {
                        if (ma_nt.Text != dt1.Rows[0]["ma_nt"].ToString())
                        {
                            MessageBox.Show("loi: Bill khác loại tiền với bill đã nhập trong chứng từ :loi");
                            return;
                        }

                    }
                    if (dt1.Rows[0]["ma_nt"].ToString() == "USD")
                    {
                        // The format is built as "###.###.###" followed by ".##" or ".####" and
                        // applied to each charge column.
                        string format1 = "###.###.###";
                        if (se_nsd1.ma_dvi == "231")
                            format1 = format1 + ".##";
                        else
                            format1 = format1 + ".####";
                        this.gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = format1;
                        this.gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = format1;
                        this.gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = format1;
                        this.gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = format1;
                        this.gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = format1;
                        this.gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = format1;
                    }

                }
                // A first-column result of "0" means no tariff is declared and aborts with a
                // message. Unit 250 with the five listed customer codes, and the units listed on
                // the next check, accept a zero charge instead.
                if (se_nsd1.ma_dvi == "250" && (b_ma_kh == "TTHY" || b_ma_kh == "TTCM" || b_ma_kh == "TTHCM" || b_ma_kh == "TTBG" || b_ma_kh == "TTBN"))
                {
                }
                else
                {
                    if ((se_nsd1.ma_dvi == "520") || (se_nsd1.ma_dvi == "720") || (se_nsd1.ma_dvi == "740") || (se_nsd1.ma_dvi == "741") || (se_nsd1.ma_dvi == "150") || (se_nsd1.ma_dvi == "641") || (se_nsd1.ma_dvi == "320") || (se_nsd1.ma_dvi == "540") || (se_nsd1.ma_dvi == "330") || (se_nsd1.ma_dvi == "310") || se_nsd1.ma_dvi == "631")
                    {

                    }
                    else
                    {

                        if (dt1.Rows[0][0].ToString() == "0")
                        {
                            MessageBox.Show("Lỗi: chưa khai cước");
                            return;
                        }
                    }
                }
                // When P_HOI_GOM_VAT returns C, the returned charge is divided by 1.1 and rounded
                // to a whole number, so 110000 stores 100000. Otherwise it is stored as returned.
                // In both cases column 1 goes to cuoc_phat, column 4 to cuoc_hx and column 2 to
                // b_phu_phi.
                if (P_HOI_GOM_VAT() == "C")
                {
                    gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = Math.Round(double.Parse(dt1.Rows[0][0].ToString()) / 1.1, 0);

                    gr_lke.ActiveRow.Cells["bang_cuoc"].Value = b_bcuoc1;
                    gr_lke.ActiveRow.Cells["cuoc_phat"].Value = dt1.Rows[0][1].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_hx"].Value = dt1.Rows[0][4].ToString();
                    b_phu_phi = chuyen.OBJ_N(dt1.Rows[0][2].ToString());
                }
                else
                {
                    gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = dt1.Rows[0][0].ToString();
                    gr_lke.ActiveRow.Cells["bang_cuoc"].Value = b_bcuoc1;
                    gr_lke.ActiveRow.Cells["cuoc_phat"].Value = dt1.Rows[0][1].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_hx"].Value = dt1.Rows[0][4].ToString();
                    b_phu_phi = chuyen.OBJ_N(dt1.Rows[0][2].ToString());
                }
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
            // Reached only after the cells were written.
            tong_cuoc1();


        }
        /// <summary>
        /// Prices the main charge of row index b_dong with the same procedure call as cuoc_chinh1,
        /// then calls tong_cuoc_dong. It has no unit-210 weight adjustment, no QT override, no
        /// currency checks and no division by 1.1, and it has a shorter list of units exempt from
        /// the zero check. An invalid b_dong throws from the first line, outside any handler.
        /// </summary>
        private void cuoc_chinh_dong(int b_dong)
        {
            string b_tinh = gr_lke.Rows[b_dong].Cells["tinh"].Text;
            string b_ma_kh = gr_lke.Rows[b_dong].Cells["ma_kh"].Text;
            string b_kl = gr_lke.Rows[b_dong].Cells["kluong"].Text.Replace("_", "").Replace(",", "").Trim();

            int b_qte;
            // Only the currency decides b_qte here, since the tn_qt box is not consulted.
            if (ma_nt.Text == "USD")
                b_qte = 1;
            else
                b_qte = 0;

            string b_loai_bp;
            b_loai_bp = gr_lke.Rows[b_dong].Cells["loai_bp"].Text;

            int b_huyen;
            b_huyen = 0;
            try
            {
                b_huyen = chuyen.OBJ_I(gr_lke.Rows[b_dong].Cells["huyen"].Text.Trim());

            }
            catch
            {
                MessageBox.Show("Lỗi: huyện không hợp lệ");
                return;

            }


            string b_bcuoc1;
            b_bcuoc1 = "";

            if (chk_dtac.Checked == true)
            {

                try
                {

                    b_bcuoc1 = ma_bcuoc.SelectedValue.ToString();
                }
                catch
                {

                    b_bcuoc1 = "0";
                }
            }
            else
            {
                b_bcuoc1 = gr_lke.Rows[b_dong].Cells["bang_cuoc"].Value.ToString();
            }

            try
            {
                // The tariff is blanked whenever the khai_thac check returns C, whatever the
                // voucher id or the row's own tariff.
                if (lenh.FQL_KTRA("khai_thac") == "C")
                {

                    b_bcuoc1 = "";

                }
            }
            catch { }
            // Zeroed first so that a failed or rejected price leaves 0 in the cell.
            gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Value = 0;

            string b_gui_tu;
            b_gui_tu = tinh_gui.Text;
            int b_ngay_ht;
            b_ngay_ht = chuyen.CNG_SO(ngay_nh.Text);

            se.se_nsd se_nsd1 = new se.se_nsd();
            se_nsd1 = se.Fse_KTRA();
            try
            {
                DataTable dt1;
                dt1 = P_CUOC_CHINH(1,
                b_ma_kh,
                b_bcuoc1,
                b_loai_bp,
                b_kl,
                b_tinh,
                b_huyen,
                b_qte,
                b_gui_tu,
                b_ngay_ht);

                // A zero charge aborts, except for unit 250 with the listed customers and for the
                // five units in the inner list.
                if (se_nsd1.ma_dvi == "250" && (b_ma_kh == "TTHY" || b_ma_kh == "TTCM" || b_ma_kh == "TTHCM" || b_ma_kh == "TTBG" || b_ma_kh == "TTBN"))
                {
                }
                else
                {
                    if ((se_nsd1.ma_dvi == "520") || (se_nsd1.ma_dvi == "740") || (se_nsd1.ma_dvi == "741") || (se_nsd1.ma_dvi == "641") || (se_nsd1.ma_dvi == "320"))
                    {

                    }
                    else
                    {
                        if (dt1.Rows[0][0].ToString() == "0")
                        {
                            MessageBox.Show("Lỗi: chưa khai cước");
                            return;
                        }
                    }
                }
                // The raw charge is stored without the VAT-style division, and b_phu_phi is
                // overwritten with column 2 as in cuoc_chinh1.
                gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Value = dt1.Rows[0][0].ToString();
                gr_lke.Rows[b_dong].Cells["bang_cuoc"].Value = b_bcuoc1;
                gr_lke.Rows[b_dong].Cells["cuoc_phat"].Value = dt1.Rows[0][1].ToString();
                gr_lke.Rows[b_dong].Cells["cuoc_hx"].Value = dt1.Rows[0][4].ToString();
                b_phu_phi = chuyen.OBJ_N(dt1.Rows[0][2].ToString());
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
            // Totals for this row run only after a successful write.
            tong_cuoc_dong(b_dong);


        }

        /// <summary>
        /// Passes the ten arguments positionally to CPN_GTRI_CUOC_CHINH_1, so their order in pas is
        /// the order the procedure receives them. On any error it shows the message and returns an
        /// empty table with no rows. Callers then fail at Rows[0] and report that in their own
        /// handler.
        /// </summary>
        private DataTable P_CUOC_CHINH(int b_kieu,
                string b_ma_kh,
                string b_ma_dtac,
                string b_loai_bp,
                string b_kl,
                string b_tinh,
                int b_huyen,
                int b_qte,
                string b_gui_tu,
                int b_ngay_ht)
        {
            //kieu = 2 thi 2 dich vu goc ,3 dich vu cong them ,1 dich vu chinh
            object[] pas ={b_kieu,
                b_ma_kh,
                b_ma_dtac,
                b_loai_bp,
                b_kl,
                b_tinh,
                b_huyen,
                b_qte,
                b_gui_tu,
                b_ngay_ht};
            // Starts as an empty table so that a failed call still returns a non-null result.
            DataTable dtk = new DataTable();
            try
            {
                dtk = dbsql.Fdt_LKE(pas, "CPN_GTRI_CUOC_CHINH_1");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return dtk;

        }
        /// <summary>
        /// Prices the comma-separated service codes in b_dv. An empty or blank b_dv returns an
        /// empty table without any call. The kind value sent is always 2, whatever b_kieu holds.
        /// b_kgia and b_cchinh are passed through as text.
        /// </summary>
        private DataTable P_CUOC_DV(int b_kieu,
                string b_ma_kh,
                string b_ma_dtac,
                string b_dv,
                string b_kl,
                string b_tinh,
                int b_huyen,
                int b_qte,
                string b_kgia,
                string b_cchinh,
                string b_noi_gui,
                int b_ngay_ht
            )
        {
            // The default parameter list has eleven values and leaves out the date.
            object[] pas ={2,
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
            DataTable dtk = new DataTable();
            se.se_nsd se_nsd1 = new se.se_nsd();
            se_nsd1 = se.Fse_KTRA();
            try
            {
                if (b_dv.Trim() != "")
                {
                    // Unit 520 calls CPN_GTRI_CUOC_DV_LS with the date appended as a twelfth
                    // value. Every other unit calls CPN_GTRI_CUOC_DV_1 with the eleven values in
                    // pas.
                    object[] pas1 = { 2,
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
                
                ,b_ngay_ht
            };
                    if (se_nsd1.ma_dvi == "520")
                    {
                        dtk = dbsql.Fdt_LKE(pas1, "CPN_GTRI_CUOC_DV_LS");

                    }
                    else
                        dtk = dbsql.Fdt_LKE(pas, "CPN_GTRI_CUOC_DV_1");

                }
            }
            catch (Exception ex)
            {
                // On failure the table becomes one column, loi, with one row holding the message.
                // Callers check for an error with Columns.Count == 1.
                dtk.Columns.Add("loi");
                dtk.Rows.Add();
                dtk.Rows[0][0] = ex.Message;
            }
            return dtk;

        }
        /// <summary>
        /// Computes the active row's extra charge. Codes already priced in se.dv_gt are removed
        /// from vung_sau and their charges added. The remaining codes are priced through P_CUOC_DV
        /// and this waybill's rows in b_dt_dv_cd are replaced. The COD amounts from
        /// tinh_cuoc_cod_tem are added, and the sums are written to cuoc_bs and cuoc_phat_bs. An
        /// unexpected error sets cuoc_bs to 0.
        /// </summary>
        private void cuoc_bs1()
        {
            try
            {
                se.se_nsd se_nsd1 = new se.se_nsd();
                se_nsd1 = se.Fse_KTRA();
                double b_phi_dvu = 0;
                double b_phi_dvu_dtac = 0;
                double b_tem_phi_ph = 0;
                double b_tem_phi_ph_dtac = 0;
                DataTable dt2 = new DataTable();
                string b_vung_sau_dv = gr_lke.ActiveRow.Cells["vung_sau"].Text;

                string b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;

                {
                    try
                    {
                        // Each se.dv_gt row with this so_hieu adds its cuoc and cuoc_dtac and
                        // removes its ma from the list. For example, "COD,BP,HT" with a BP row of
                        // 5000 becomes "COD,,HT" with 5000 added.
                        if (se.dv_gt.Rows.Count > 0)
                        {
                            for (int hh = 0; hh < se.dv_gt.Rows.Count; hh++)
                            {
                                if (se.dv_gt.Rows[hh]["so_hieu"].ToString() == b_so_hieu)
                                {
                                    b_tem_phi_ph = b_tem_phi_ph + chuyen.OBJ_N(se.dv_gt.Rows[hh]["cuoc"].ToString());
                                    b_vung_sau_dv = System.Text.RegularExpressions.Regex.Replace(b_vung_sau_dv, se.dv_gt.Rows[hh]["ma"].ToString(), "");
                                    b_tem_phi_ph_dtac = b_tem_phi_ph_dtac + chuyen.OBJ_N(se.dv_gt.Rows[hh]["cuoc_dtac"].ToString());
                                }
                            }
                            // Doubled commas collapse and a leading comma is cut, so "COD,,HT"
                            // becomes "COD,HT" and ",HT" becomes "HT". An emptied list makes
                            // Substring throw, which the empty catch absorbs while keeping the
                            // sums already made.
                            b_vung_sau_dv = System.Text.RegularExpressions.Regex.Replace(b_vung_sau_dv, ",,", ",");
                            if (b_vung_sau_dv.Substring(0, 1) == ",")
                                b_vung_sau_dv = b_vung_sau_dv.Substring(1);
                        }
                    }
                    catch (Exception ex)
                    {
                    }

                }

                if (b_vung_sau_dv.Trim() != "")
                {
                    string b_bcuoc1;
                    b_bcuoc1 = "";
                    // The tariff stays blank when nothing is selected in ma_bcuoc.
                    try
                    {
                        b_bcuoc1 = ma_bcuoc.SelectedValue.ToString();
                    }
                    catch { }
                    try
                    {
                        // Same blanking rule as in cuoc_chinh1, but the row's own tariff is never
                        // restored here.
                        if (lenh.FQL_KTRA("khai_thac") == "C")
                        {

                            if (b_so_id_ctu == "0")
                            {
                                b_bcuoc1 = "";
                            }
                        }
                    }
                    catch { }
                    // Only commas are removed from the weight, not underscores.
                    string b_kl = gr_lke.ActiveRow.Cells["kluong"].Text.Replace(",", "");
                    string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                    string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
                    // The district flag is 1 only for the exact text "1". The international flag
                    // is 1 for any currency other than VND.
                    int b_huyen = 0;
                    if (gr_lke.ActiveRow.Cells["huyen"].Text == "1")
                        b_huyen = 1;
                    int b_qt = 0;
                    string b_dvu = b_vung_sau_dv;
                    if (ma_nt.Text != "VND")
                        b_qt = 1;
                    // Cleared before pricing and set to "loi" when pricing throws.
                    b_loi_dv = "";
                    string b_noi_gui;
                    b_noi_gui = tinh_gui.Text;
                    int b_ngay_ht;
                    b_ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
                    try
                    {
                        if (b_dvu.Trim() != "")
                        {

                            // The main charge currently in the row is passed as b_cchinh, so the
                            // service price depends on cuoc_chinh having been filled first.
                            string b_cuoc_ch1 = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Replace(",", "");
                            dt2 = P_CUOC_DV(2,
                            b_ma_kh,
                            b_bcuoc1,
                            b_dvu,
                            b_kl,
                            b_tinh,
                            b_huyen,
                            b_qt,
                            "0",
                            b_cuoc_ch1,
                            b_noi_gui,
                            b_ngay_ht);
                            // A one-column result is the error table. It is shown and ends the
                            // method, except for unit 220, which goes on and adds no service
                            // charge.
                            if (dt2.Columns.Count == 1)
                            {
                                if (se_nsd1.ma_dvi != "220")
                                {
                                    MessageBox.Show(dt2.Rows[0]["loi"].ToString());
                                    return;
                                }
                            }
                            else
                            {
                                // Sums the cuoc and cuoc_dtac columns, keeps them in the form
                                // fields b_tem_cuoc_dv and b_tem_cuoc_dv_dtac, then tags each row
                                // with this so_hieu and kgia "0" for the merge below.
                                b_phi_dvu = bang.Fn_TIM_TONG(dt2, "cuoc");
                                b_phi_dvu_dtac = bang.Fn_TIM_TONG(dt2, "cuoc_dtac");
                                b_tem_cuoc_dv = b_phi_dvu;
                                b_tem_cuoc_dv_dtac = b_phi_dvu_dtac;
                                bang.P_THEM_COL(ref dt2, "so_hieu", b_so_hieu);
                                bang.P_THEM_COL(ref dt2, "kgia", "0");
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
                        // Replaces this waybill's rows in b_dt_dv_cd. If that throws, the whole
                        // table becomes a copy of dt2.
                        bang.P_BO_HANG(ref b_dt_dv_cd, "so_hieu", b_so_hieu);
                        bang.P_THEM_HANG(ref b_dt_dv_cd, dt2);
                    }
                    catch
                    {
                        b_dt_dv_cd = dt2.Copy();
                    }
                }
                else
                    b_phi_dvu = 0;

                // The COD step runs before the final sums, which add b_tem_cuoc_cod and
                // b_tem_cuoc_cod_dtac.
                tinh_cuoc_cod_tem();

                if (P_HOI_PPNL_DV() == "C")
                {
                }

                // For example, services 20000 plus COD 15000 plus pre-priced 5000 give cuoc_bs
                // 40000. The parallel partner-side sums go to cuoc_phat_bs.
                b_phi_dvu = (b_phi_dvu) + b_tem_cuoc_cod + b_tem_phi_ph;
                b_phi_dvu_dtac = b_phi_dvu_dtac + b_tem_cuoc_cod_dtac + b_tem_phi_ph_dtac;
                gr_lke.ActiveRow.Cells["cuoc_bs"].Value = b_phi_dvu;
                gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = b_phi_dvu_dtac;
            }
            catch (Exception ex)
            {
                // Only cuoc_bs is reset, and cuoc_phat_bs keeps its previous value.
                gr_lke.ActiveRow.Cells["cuoc_bs"].Value = 0;
            }
        }
        /// <summary>
        /// Runs the same service pricing as cuoc_bs1 for the active row, but only stores the result
        /// in b_tem_cuoc_dv and b_tem_cuoc_dv_dtac. It writes no grid cell, leaves b_dt_dv_cd alone
        /// and adds no COD. Both fields are zeroed first, so any error or early return leaves them
        /// at 0.
        /// </summary>
        private void cuoc_bs_temp()
        {
            b_tem_cuoc_dv = 0;
            b_tem_cuoc_dv_dtac = 0;
            try
            {
                double b_phi_dvu = 0;
                double b_phi_dvu_dtac = 0;
                double b_tem_phi_ph = 0;
                double b_tem_phi_ph_dtac = 0;
                DataTable dt2 = new DataTable();
                string b_vung_sau_dv = gr_lke.ActiveRow.Cells["vung_sau"].Text;

                string b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;

                {
                    try
                    {
                        if (se.dv_gt.Rows.Count > 0)
                        {
                            for (int hh = 0; hh < se.dv_gt.Rows.Count; hh++)
                            {
                                if (se.dv_gt.Rows[hh]["so_hieu"].ToString() == b_so_hieu)
                                {
                                    b_tem_phi_ph = b_tem_phi_ph + chuyen.OBJ_N(se.dv_gt.Rows[hh]["cuoc"].ToString());
                                    b_vung_sau_dv = System.Text.RegularExpressions.Regex.Replace(b_vung_sau_dv, se.dv_gt.Rows[hh]["ma"].ToString(), "");
                                    b_tem_phi_ph_dtac = b_tem_phi_ph_dtac + chuyen.OBJ_N(se.dv_gt.Rows[hh]["cuoc_dtac"].ToString());
                                }
                            }
                            b_vung_sau_dv = System.Text.RegularExpressions.Regex.Replace(b_vung_sau_dv, ",,", ",");
                            if (b_vung_sau_dv.Substring(0, 1) == ",")
                                b_vung_sau_dv = b_vung_sau_dv.Substring(1);
                        }
                    }
                    catch (Exception ex)
                    {
                    }

                }

                if (b_vung_sau_dv.Trim() != "")
                {
                    string b_bcuoc1;
                    b_bcuoc1 = "";
                    try
                    {
                        b_bcuoc1 = ma_bcuoc.SelectedValue.ToString();
                    }
                    catch { }
                    try
                    {
                        if (lenh.FQL_KTRA("khai_thac") == "C")
                        {

                            if (b_so_id_ctu == "0")
                            {
                                b_bcuoc1 = "";
                            }
                        }
                    }
                    catch { }
                    string b_kl = gr_lke.ActiveRow.Cells["kluong"].Text.Replace(",", "");
                    string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                    string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
                    // The row's main charge, with commas removed, is sent as b_cchinh.
                    string b_cuoc_ct = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Replace(",", "");
                    int b_huyen = 0;
                    if (gr_lke.ActiveRow.Cells["huyen"].Text == "1")
                        b_huyen = 1;
                    int b_qt = 0;
                    string b_dvu = b_vung_sau_dv;
                    if (ma_nt.Text != "VND")
                        b_qt = 1;
                    b_loi_dv = "";
                    string b_noi_gui;
                    b_noi_gui = tinh_gui.Text;
                    int b_ngay_ht;
                    b_ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
                    try
                    {
                        if (b_dvu.Trim() != "")
                        {


                            dt2 = P_CUOC_DV(2,
                            b_ma_kh,
                            b_bcuoc1,
                            b_dvu,
                            b_kl,
                            b_tinh,
                            b_huyen,
                            b_qt,
                            "0",
                            b_cuoc_ct,
                            b_noi_gui,
                            b_ngay_ht);
                            // Here the error table always aborts, with no unit exemption.
                            if (dt2.Columns.Count == 1)
                            {
                                MessageBox.Show(dt2.Rows[0]["loi"].ToString());
                                return;
                            }
                            b_phi_dvu = bang.Fn_TIM_TONG(dt2, "cuoc");
                            b_phi_dvu_dtac = bang.Fn_TIM_TONG(dt2, "cuoc_dtac");
                            b_tem_cuoc_dv = b_phi_dvu;
                            b_tem_cuoc_dv_dtac = b_phi_dvu_dtac;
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
                    b_phi_dvu = 0;
            }

            catch (Exception ex)
            {
                // A failure anywhere resets both fields to 0.
                b_tem_cuoc_dv = 0;
                b_tem_cuoc_dv_dtac = 0;
            }

        }

        /// <summary>
        /// Computes the extra charge of row index b_dong. COD is taken from se.ket_qua instead of
        /// tinh_cuoc_cod_tem, there is no khai_thac check, and "0" is sent as the main charge.
        /// Results are merged into b_dt_dv_cd as in cuoc_bs1.
        /// </summary>
        private void cuoc_bs_dong(int b_dong)
        {
            try
            {
                double b_phi_dvu = 0;
                double b_phi_dvu_dtac = 0;
                double b_tem_phi_ph = 0;
                double b_tem_phi_ph_dtac = 0;
                DataTable dt2 = new DataTable();
                string b_vung_sau_dv = gr_lke.Rows[b_dong].Cells["vung_sau"].Text;

                string b_so_hieu = gr_lke.Rows[b_dong].Cells["so_hieu"].Text;
                // When the list holds COD, this waybill's COD and ct charges (and their dtac pair)
                // come from se.ket_qua and COD is removed, so "COD,BP" becomes ",BP". A lookup
                // that does not give a valid row index throws to the outer handler, which sets
                // cuoc_bs to 0.
                if (b_vung_sau_dv.Contains("COD"))
                {
                    int dd = bang.Fi_TIM_ROW(se.ket_qua, "so_hieu", b_so_hieu);
                    b_tem_phi_ph = chuyen.OBJ_N(se.ket_qua.Rows[dd]["cuoc_cod"]) + chuyen.OBJ_N(se.ket_qua.Rows[dd]["cuoc_ct"]);
                    b_tem_phi_ph_dtac = chuyen.OBJ_N(se.ket_qua.Rows[dd]["cuoc_cod_dtac"]) + chuyen.OBJ_N(se.ket_qua.Rows[dd]["cuoc_ct_dtac"]);

                    b_vung_sau_dv = b_vung_sau_dv.Replace("COD", "");
                    b_vung_sau_dv = b_vung_sau_dv.Replace(",,", ",");
                }

                {
                    try
                    {
                        if (se.dv_gt.Rows.Count > 0)
                        {
                            for (int hh = 0; hh < se.dv_gt.Rows.Count; hh++)
                            {
                                if (se.dv_gt.Rows[hh]["so_hieu"].ToString() == b_so_hieu)
                                {
                                    b_tem_phi_ph = b_tem_phi_ph + chuyen.OBJ_N(se.dv_gt.Rows[hh]["cuoc"].ToString());
                                    b_vung_sau_dv = System.Text.RegularExpressions.Regex.Replace(b_vung_sau_dv, se.dv_gt.Rows[hh]["ma"].ToString(), "");
                                    b_tem_phi_ph_dtac = b_tem_phi_ph_dtac + chuyen.OBJ_N(se.dv_gt.Rows[hh]["cuoc_dtac"].ToString());
                                }
                            }
                            b_vung_sau_dv = System.Text.RegularExpressions.Regex.Replace(b_vung_sau_dv, ",,", ",");
                            if (b_vung_sau_dv.Substring(0, 1) == ",")
                                b_vung_sau_dv = b_vung_sau_dv.Substring(1);
                        }
                    }
                    catch (Exception ex)
                    {
                    }

                }

                if (b_vung_sau_dv.Trim() != "")
                {
                    string b_bcuoc1;
                    b_bcuoc1 = "";
                    try
                    {
                        b_bcuoc1 = ma_bcuoc.SelectedValue.ToString();
                    }
                    catch { }
                    string b_kl = gr_lke.Rows[b_dong].Cells["kluong"].Text.Replace(",", "");
                    string b_ma_kh = gr_lke.Rows[b_dong].Cells["ma_kh"].Text;
                    string b_tinh = gr_lke.Rows[b_dong].Cells["tinh"].Text;

                    int b_huyen = 0;
                    if (gr_lke.Rows[b_dong].Cells["huyen"].Text == "1")
                        b_huyen = 1;
                    int b_qt = 0;
                    string b_dvu = b_vung_sau_dv;
                    if (ma_nt.Text != "VND")
                        b_qt = 1;
                    b_loi_dv = "";
                    string b_noi_gui;
                    b_noi_gui = tinh_gui.Text;
                    int b_ngay_ht;
                    b_ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
                    try
                    {
                        if (b_dvu.Trim() != "")
                        {


                            // "0" is sent as the main charge, unlike the active-row versions.
                            dt2 = P_CUOC_DV(2,
                            b_ma_kh,
                            b_bcuoc1,
                            b_dvu,
                            b_kl,
                            b_tinh,
                            b_huyen,
                            b_qt,
                            "0",
                            "0",
                            b_noi_gui,
                            b_ngay_ht);

                            // The error table aborts without touching the cells. b_loi_dv is left
                            // empty because no exception was raised.
                            if (dt2.Columns.Count == 1)
                            {
                                MessageBox.Show(dt2.Rows[0]["loi"].ToString());
                                return;
                            }


                            b_phi_dvu = bang.Fn_TIM_TONG(dt2, "cuoc");
                            b_phi_dvu_dtac = bang.Fn_TIM_TONG(dt2, "cuoc_dtac");
                            bang.P_THEM_COL(ref dt2, "so_hieu", b_so_hieu);
                            bang.P_THEM_COL(ref dt2, "kgia", "0");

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


                        // Replaces this waybill's rows in b_dt_dv_cd, or on failure copies dt2
                        // over the whole table.
                        bang.P_BO_HANG(ref b_dt_dv_cd, "so_hieu", b_so_hieu);
                        bang.P_THEM_HANG(ref b_dt_dv_cd, dt2);
                    }
                    catch
                    {
                        b_dt_dv_cd = dt2.Copy();
                    }
                }
                else
                    b_phi_dvu = 0;


                // For example, COD 12000 from se.ket_qua plus services 8000 give cuoc_bs 20000.
                // The dtac sums go to cuoc_phat_bs.
                b_phi_dvu = b_phi_dvu + b_tem_phi_ph;
                b_phi_dvu_dtac = b_phi_dvu_dtac + b_tem_phi_ph_dtac;
                gr_lke.Rows[b_dong].Cells["cuoc_bs"].Value = b_phi_dvu;
                gr_lke.Rows[b_dong].Cells["cuoc_phat_bs"].Value = b_phi_dvu_dtac;
            }
            catch (Exception ex)
            {
                // As in cuoc_bs1, only cuoc_bs is reset on failure.
                gr_lke.Rows[b_dong].Cells["cuoc_bs"].Value = 0;
            }
        }

    }

}
