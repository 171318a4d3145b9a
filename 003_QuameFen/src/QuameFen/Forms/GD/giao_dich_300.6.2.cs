/*
 * Handles cell activation in the gr_lke grid and prices each bill row by passing grid and form
 * values to dbsql.Fdt_LKE stored-procedure calls. Activating a column runs a column-specific step:
 * it adjusts value lists and masks, loads address or recipient lists, or computes charges.
 * cuoc_chinh1 and cuoc_chinh_dong fetch the main charge through P_CUOC_CHINH and write it to the
 * row, then call tong_cuoc1 or tong_cuoc_dong. cuoc_bs1 builds the supplementary charge from
 * se.dv_gt rows and P_CUOC_DV, stores the priced service rows in b_dt_dv_cd keyed by so_hieu, and
 * adds the b_tem_cuoc_cod values. Shared state includes the tables se.b_dt_sk, se.b_dt_ma_kh and
 * se.dv_gt and the form fields b_phu_phi, b_dt_dv_cd and b_tem_cuoc_dv.
 */
using System;
using System.Data;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.Misc;


namespace QuameFen.Forms.GD
{
    public partial class giao_dich_300 : Cthuvien.fnhap
    {
        #region

        /// <summary>
        /// Reads the active column key and the row's ma_kh, then acts by column. For quan_huyen and
        /// xa_calralix the list refresh runs even when b_enter is false, and runs again inside the
        /// switch when it is true. The switch runs only while b_enter is set, and any exception it
        /// raises is swallowed, so a failed lookup leaves the grid unchanged.
        /// </summary>
        private void gr_lke_AfterCellActivate(object sender, EventArgs e)
        {
            Cthuvien.se.se_nsd d = se.Fse_KTRA();


            string a = gr_lke.ActiveCell.Column.Key;
            String m_kh = gr_lke.ActiveCell.Row.Cells["ma_kh"].Value.ToString();


            if (a == "quan_huyen")
            {
                huyen_lke();
            }
            if (a == "xa_calralix")
            {
                xa_lke();
            }

            // For ma_dvi 210 an empty ma_kh is filled from b_ma_kh_spx. The value goes both into
            // the grid and into m_kh, so the address and recipient lookups below use it.
            if (d.ma_dvi == "210")
            {
                if (m_kh == "")
                {
                    gr_lke.ActiveRow.Cells["ma_kh"].Value = b_ma_kh_spx;
                    m_kh = b_ma_kh_spx;
                }
            }
            if (gr_lke.ActiveCell.Row.Cells["so_id_ctu"].ToString() != "")
            {
                gr_lke.ActiveCell.Row.Cells["ch_ct"].Value = "1";
            }

            if (b_enter)
            {
                try
                {
                    switch (a)
                    {
                        // Attaches dr_den to the tinh column when the currency is not VND. If
                        // tn_qt is visible, its text decides instead: "QT" attaches dr_den and
                        // anything else removes the list. For example, ma_nt "USD" with tn_qt
                        // visible and reading "TN" ends with no list.
                        case "tinh":
                            if (ma_nt.Text != "VND")
                                gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = dr_den;
                            else
                                gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = null;
                            if (tn_qt.Visible)
                            {
                                if (tn_qt.Text == "QT")
                                    gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = dr_den;
                                else
                                    gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = null;
                            }
                            break;
                        case "kluong":
                            // For USD, the six money columns get a format with two decimals when
                            // ma_dvi is 231 and four otherwise, for example "###.###.###.####".
                            if (ma_nt.Text == "USD")
                            {
                                String b_fm = "###.###.###";
                                if (d.ma_dvi == "231") b_fm = b_fm + ".##";
                                else b_fm = b_fm + ".####";
                                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = b_fm;
                                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = b_fm;
                                gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = b_fm;
                                gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = b_fm;
                                gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = b_fm;
                                gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = b_fm;
                            }
                            try
                            {
                                // Resets the kluong mask to the integer base on each activation so
                                // decimal parts cannot stack up. It then appends as many decimal
                                // places as the so_tp of the b_dt_sp row whose ma equals loai_bp,
                                // for example so_tp 3 giving "nnn,nnn,nnn,nnn.nnn". Decimals are
                                // added only when the matched index is above zero and so_tp is 1
                                // to 6. A missing row or an unparsable so_tp is swallowed and
                                // leaves the integer mask.
                                gr_lke.DisplayLayout.Bands[0].Columns["kluong"].MaskInput = "nnn,nnn,nnn,nnn";
                                int b_row = bang.Fi_TIM_ROW(b_dt_sp, "ma", gr_lke.ActiveRow.Cells["loai_bp"].Value.ToString());
                                Int32 b_so_tp = Int32.Parse(b_dt_sp.Rows[b_row]["so_tp"].ToString()); ;
                                String b_thap_phan = "";
                                if (b_row > 0)
                                {
                                    if (b_so_tp == 1)
                                        b_thap_phan = ".n";
                                    if (b_so_tp == 2)
                                        b_thap_phan = ".nn";
                                    if (b_so_tp == 3)
                                        b_thap_phan = ".nnn";
                                    if (b_so_tp == 4)
                                        b_thap_phan = ".nnnn";
                                    if (b_so_tp == 5)
                                        b_thap_phan = ".nnnnn";
                                    if (b_so_tp == 6)
                                        b_thap_phan = ".nnnnnn";
                                }

                                bang.Fi_TIM_ROW(b_dt_sp, "ma", gr_lke.ActiveRow.Cells["loai_bp"].Value.ToString());
                                gr_lke.DisplayLayout.Bands[0].Columns["kluong"].MaskInput += b_thap_phan;
                            }
                            catch
                            {
                            }
                            break;

                        case "dchi":
                            // Appends the recipient-name, phone and address caption to ten_huyen
                            // each time the dchi cell is activated.
                            ten_huyen.Text += "       Tên người nhận***Điện thoại nhận***Địa chỉ nhận";
                            try
                            {
                                // For ma_dvi 631 nothing is loaded. Otherwise both cached tables
                                // are cleared and the address list for m_kh is loaded from
                                // CPN_DCHI_KH_LKE and bound to dr_dchi_ct.
                                if (d.ma_dvi == "631")
                                {
                                }
                                else
                                {
                                    b_dt_dchi = null;
                                    b_dt_ten_nhan = null;
                                    b_dt_dchi = dbsql.Fdt_LKE(m_kh, "CPN_DCHI_KH_LKE");
                                    dr_dchi_ct.DataSource = b_dt_dchi;
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message);
                            }
                            break;
                        case "ten_kh":
                            try
                            {
                                // The recipient-name list for m_kh comes from CPN_TEN_NHAN_LKE and
                                // is bound to dr_ten_nhan, except for ma_dvi 631.
                                if (d.ma_dvi == "631")
                                {
                                }
                                else
                                {
                                    b_dt_ten_nhan = null;
                                    b_dt_ten_nhan = dbsql.Fdt_LKE(m_kh, "CPN_TEN_NHAN_LKE");
                                    dr_ten_nhan.DataSource = b_dt_ten_nhan;
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message);
                            }
                            break;
                        case "vung_sau":
                            ktra_bs(gr_lke, "vung_sau");
                            break;
                        case "cuoc_chinh":
                            // Recomputes the main charge only when the cell is empty or "0", so an
                            // existing charge survives re-entering the cell.
                            if (gr_lke.ActiveRow.Cells["cuoc_chinh"].Value.ToString() == "" || gr_lke.ActiveRow.Cells["cuoc_chinh"].Value.ToString() == "0")
                            {
                                cuoc_chinh1();
                            }
                            break;
                        case "cuoc_bs":

                            if (cuoc_chinh.Checked == false)
                            { }
                            ;
                            break;
                        case "tong_cuoc":

                            if (cuoc_chinh.Checked == false)
                            {
                            }

                            if (cuoc_bs.Checked == false)
                            { }
                            ;
                            // Every activation of tong_cuoc recomputes the total. For ghi_chu the
                            // total is recomputed only when dthu is unchecked.
                            tong_cuoc1();

                            break;
                        case "ghi_chu":

                            if (cuoc_chinh.Checked == false)
                            {
                            }

                            if (cuoc_bs.Checked == false)
                            { }
                            ;
                            if (dthu.Checked == false)
                            {
                                tong_cuoc1();
                            }
                            break;
                        case "loai_bp":
                            ktra_lbp(gr_lke, "loai_bp");
                            break;
                        case "quan_huyen":
                            huyen_lke();
                            break;
                        case "xa_calralix":
                            xa_lke();
                            break;
                        case "so_hieu":
                            // Keeps the so_hieu value present when the cell is entered in
                            // b_so_hieu_cu.
                            b_so_hieu_cu = gr_lke.ActiveRow.Cells["so_hieu"].Value.ToString();
                            break;
                    }
                }
                catch (Exception)
                {

                }
            }
        }

        /// <summary>
        /// Asks CPN_HOI_PPNL for a surcharge, passing customer code, loai_bp, tinh, huyen and the
        /// sending province. The first cell of the first row is stored in b_phu_phi only while
        /// b_phu_phi is 0, so a nonzero surcharge is never overwritten. An empty result or an
        /// unparsable value leaves it unchanged.
        /// </summary>
        private void P_HOI_PPNL()
        {

            Cthuvien.se.se_nsd d = se.Fse_KTRA();
            String b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
            String b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
            if (d.ma_dvi == "190")
            {
                // For ma_dvi 190 the ma_kh cell holds a ten_tat value, and P_HOI_MA_kh maps it to
                // the customer code.
                b_ma_kh = P_HOI_MA_kh(b_ma_kh);
            }

            String b_huyen = gr_lke.ActiveRow.Cells["huyen"].Text;
            String b_loai_bp = gr_lke.ActiveRow.Cells["loai_bp"].Text;
            String b_gui_tu = tinh_gui.Text;
            object[] a_obj = { b_ma_kh, b_loai_bp, b_tinh, b_huyen, b_gui_tu };
            System.Data.DataTable dt1 = new System.Data.DataTable();
            try
            {
                dt1 = dbsql.Fdt_LKE(a_obj, "CPN_HOI_PPNL");
                if (b_phu_phi == 0)
                {
                    try
                    {
                        b_phu_phi = int.Parse(dt1.Rows[0][0].ToString());
                    }
                    catch
                    {
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Computes the main charge for the active row. It works out weight, currency flag, huyen
        /// and rate table, then calls P_CUOC_CHINH and validates the result. Columns 0, 1 and 4 are
        /// written to the row and column 2 goes to b_phu_phi, and only a successful pass reaches
        /// tong_cuoc1.
        /// </summary>
        private void cuoc_chinh1()
        {
            Cthuvien.se.se_nsd d = se.Fse_KTRA();
            String b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
            String b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
            if (d.ma_dvi == "190")
            {
                b_ma_kh = P_HOI_MA_kh(b_ma_kh);
            }
            // Removes mask placeholders and thousands separators, so "_1,250_" becomes "1250".
            String b_kluong = gr_lke.ActiveRow.Cells["kluong"].Text.Replace("_", "").Replace(",", "").Trim();

            // For ma_dvi 210 the weight may be raised to the item total. That total is the sum of
            // kluong × so_luong over se.b_dt_sk rows with this so_id. For example, items 2×3 and
            // 5×1 give 11, which replaces an entered 8 but not an entered 12.
            if (d.ma_dvi == "210")
            {
                String b_so_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                int i_kl = 0;
                DataTable dt_tim_sp = null;
                int i_row_tim = -1;
                try
                {
                    i_row_tim = bang.Fi_TIM_ROW(se.b_dt_sk, "so_id", b_so_id);
                }
                catch
                {
                }
                // Item rows are taken from se.b_dt_sk when it already has this so_id. Otherwise
                // they come from CPN_SK_XEM, but only for so_id above 100000.
                if (i_row_tim >= 0)
                {
                    dt_tim_sp = bang.Fdt_LOC(se.b_dt_sk, "so_id", b_so_id);
                }
                else
                {
                    if (Double.Parse(b_so_id) > 100000)
                    {
                        try
                        {
                            object[] a_obj = { b_so_id };
                            dt_tim_sp = dbsql.Fdt_LKE(a_obj, "CPN_SK_XEM");
                        }
                        catch
                        {
                        }
                    }
                }

                try
                {
                    // Replaces this so_id's rows in se.b_dt_sk with the found rows. If that
                    // throws, se.b_dt_sk becomes a copy of dt_tim_sp when it is not null.
                    bang.P_BO_HANG(ref se.b_dt_sk, "so_id", b_so_id);
                    bang.P_THEM_HANG(ref se.b_dt_sk, dt_tim_sp);
                }
                catch
                {
                    if (dt_tim_sp != null)
                    {
                        se.b_dt_sk = dt_tim_sp.Copy();
                    }
                }

                try
                {
                    for (int kk = 0; kk < se.b_dt_sk.Rows.Count; kk++)
                    {
                        if (se.b_dt_sk.Rows[kk]["so_id"].ToString() == b_so_id)
                        {
                            i_kl = i_kl + int.Parse(se.b_dt_sk.Rows[kk]["kluong"].ToString()) * int.Parse(se.b_dt_sk.Rows[kk]["so_luong"].ToString());
                        }
                    }
                }
                catch
                {
                }
                if (i_kl > int.Parse(b_kluong))
                {
                    b_kluong = i_kl.ToString();
                }
            }

            String b_ma_nt;
            // b_ma_nt is the b_qte argument: "1" for USD or whenever tn_qt reads QT, otherwise
            // "0".
            if (ma_nt.Text == "USD") b_ma_nt = "1";
            else b_ma_nt = "0";
            if (tn_qt.Text == "QT")
                b_ma_nt = "1";
            String b_loai_bp = gr_lke.ActiveRow.Cells["loai_bp"].Text;
            Int32 b_huyen_gtri;

            // A huyen that chuyen.OBJ_I cannot convert stops pricing before anything in the row
            // changes.
            try
            {
                b_huyen_gtri = chuyen.OBJ_I(gr_lke.ActiveRow.Cells["huyen"].Text.Trim());
            }
            catch
            {
                MessageBox.Show("Lỗi: huyện không hợp lệ");
                return;
            }

            String b_bang_cuoc = "";
            // The rate table is the ma_bcuoc selection when chk_dtac is checked, with "0" if
            // reading it throws; otherwise it is the row's bang_cuoc cell.
            if (chk_dtac.Checked)
            {
                try
                {
                    b_bang_cuoc = ma_bcuoc.SelectedValue.ToString();
                }
                catch
                {
                    b_bang_cuoc = "0";
                }
            }
            else
            {
                b_bang_cuoc = gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString();
            }
            try
            {
                // When FQL_KTRA("khai_thac") is "C" and b_so_id_ctu is "0", the table is cleared.
                // It is then restored from the row's bang_cuoc if that cell is neither "0" nor
                // empty, so in that case the row's own table wins and the fallback is empty.
                if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                {
                    b_bang_cuoc = "";
                }
            }
            catch { }
            if (gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString() != "0" & gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString() != "")
            {
                if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                {
                    b_bang_cuoc = gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString();
                }
            }
            // Zeroes the cell before the lookup, so every return below leaves cuoc_chinh at 0.
            gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = 0;
            String b_gui_tu = tinh_gui.Text;
            Int32 b_ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
            try
            {
                // P_CUOC_CHINH returns an empty table when the call fails, so Rows[0] then throws
                // and the handlers below report it.
                DataTable dt1 = P_CUOC_CHINH(1, b_ma_kh, b_bang_cuoc, b_loai_bp, b_kluong, b_tinh, b_huyen_gtri, Int32.Parse(b_ma_nt), b_gui_tu, b_ngay_ht);
                // The first grid row sets the form currency from the result and defaults to VND
                // when it is blank.
                if (gr_lke.ActiveRow.Index == 0)
                {
                    ma_nt.Text = dt1.Rows[0]["ma_nt"].ToString();
                    if (ma_nt.Text == "") ma_nt.Text = "VND";
                }

                int b_loi_row = 0;
                try
                {
                    b_loi_row = gr_lke.ActiveCell.Row.Index;
                }
                catch
                {
                }

                // For the listed ma_dvi values, row 0 sets ma_nt. A later row whose result
                // currency differs from ma_nt is rejected, keeping one currency per voucher. A USD
                // result switches the money column formats as in the kluong case.
                if (d.ma_dvi == "270" || d.ma_dvi == "490" || d.ma_dvi == "320" || d.ma_dvi == "680" || d.ma_dvi == "681" || d.ma_dvi == "682" || d.ma_dvi == "683"
                    || d.ma_dvi == "684" || d.ma_dvi == "685" || d.ma_dvi == "686" || d.ma_dvi == "687" || d.ma_dvi == "688")
                {
                    if (b_loi_row == 0)
                    {
                        ma_nt.Text = dt1.Rows[0]["ma_nt"].ToString();
                    }
                    if (b_loi_row > 0)
                    {

                        if (ma_nt.Text != dt1.Rows[0]["ma_nt"].ToString())
                        {
                            MessageBox.Show("loi: Bill khác loại tiền với bill đã nhập trong chứng từ :loi");
                            return;
                        }
                    }
                    if (dt1.Rows[0]["ma_nt"].ToString() == "USD")
                    {
                        String b_fm = "###.###.###";
                        if (d.ma_dvi == "231") b_fm = b_fm + ".##";
                        else b_fm = b_fm + ".####";
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = b_fm;
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = b_fm;
                        gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = b_fm;
                        gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = b_fm;
                        gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = b_fm;
                        gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = b_fm;
                    }
                }

                // A "0" charge is an error except for ma_dvi 250 with the listed customer codes,
                // or when b_kieu_cty is 740 or 200; those cases accept 0.
                if (d.ma_dvi == "250" && (b_ma_kh == "TTHY" || b_ma_kh == "TTCM" || b_ma_kh == "TTHCM" || b_ma_kh == "TTBG" || b_ma_kh == "TTBN"))
                {

                }
                else
                {
                    if (b_kieu_cty == "740" || b_kieu_cty == "200")
                    {
                    }
                    else if (dt1.Rows[0][0].ToString() == "0")
                    {
                        MessageBox.Show("Lỗi: chưa khai cước");
                        return;
                    }
                }


                // Result column 0 is the main charge, 1 goes to cuoc_phat, 4 goes to cuoc_hx, and
                // 2 is parsed into b_phu_phi. The rate table actually used is written back to the
                // row.
                gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = dt1.Rows[0][0].ToString();
                gr_lke.ActiveRow.Cells["bang_cuoc"].Value = b_bang_cuoc;

                // cuoc_phat
                gr_lke.ActiveRow.Cells["cuoc_phat"].Value = dt1.Rows[0][1].ToString();
                gr_lke.ActiveRow.Cells["cuoc_hx"].Value = dt1.Rows[0][4].ToString();
                // phu phi
                b_phu_phi = chuyen.OBJ_N(dt1.Rows[0][2].ToString());
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                // Both handlers report the error and return, so the total is not recomputed.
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
        /// Prices row b_dong the way cuoc_chinh1 prices the active row, ending in tong_cuoc_dong.
        /// It has no 190 name mapping, no 210 item weights and no QT currency override. The
        /// khai_thac "C" check clears the table whatever b_so_id_ctu holds and does not restore it.
        /// There is no currency check, and the zero-charge exemptions use a different ma_dvi list.
        /// </summary>
        private void cuoc_chinh_dong(int b_dong)
        {
            String b_tinh = gr_lke.Rows[b_dong].Cells["tinh"].Text;
            String b_ma_kh = gr_lke.Rows[b_dong].Cells["ma_kh"].Text;
            String b_kluong = gr_lke.Rows[b_dong].Cells["kluong"].Text.Replace("_", "").Replace(",", "").Trim();

            String b_ma_nt;
            if (ma_nt.Text == "USD") b_ma_nt = "1";
            else b_ma_nt = "0";
            String b_loai_bp = gr_lke.Rows[b_dong].Cells["loai_bp"].Text;

            Int32 b_huyen_gtri;
            try
            {
                b_huyen_gtri = chuyen.OBJ_I(gr_lke.Rows[b_dong].Cells["huyen"].Text.Trim());
            }
            catch
            {
                MessageBox.Show("Lỗi: huyện không hợp lệ");
                return;
            }

            String b_bang_cuoc = "";
            if (chk_dtac.Checked)
            {
                try
                {
                    b_bang_cuoc = ma_bcuoc.SelectedValue.ToString();
                }
                catch
                {
                    b_bang_cuoc = "0";
                }
            }
            else
            {
                b_bang_cuoc = gr_lke.Rows[b_dong].Cells["bang_cuoc"].Value.ToString();
            }
            try
            {
                // Here khai_thac "C" alone empties the rate table, whatever the row's bang_cuoc
                // holds.
                if (lenh.FQL_KTRA("khai_thac") == "C")
                {
                    b_bang_cuoc = "";
                }
            }
            catch { }
            gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Value = 0;
            String b_gui_tu = tinh_gui.Text;
            Int32 b_ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
            Cthuvien.se.se_nsd d = se.Fse_KTRA();
            try
            {
                DataTable dt1 = P_CUOC_CHINH(1, b_ma_kh, b_bang_cuoc, b_loai_bp, b_kluong, b_tinh, b_huyen_gtri, Int32.Parse(b_ma_nt), b_gui_tu, b_ngay_ht);

                if (d.ma_dvi == "250" && (b_ma_kh == "TTHY" || b_ma_kh == "TTCM" || b_ma_kh == "TTHCM" || b_ma_kh == "TTBG" || b_ma_kh == "TTBN"))
                {
                }
                else
                {
                    // Rows are accepted with a "0" charge for these ma_dvi values, and for ma_dvi
                    // 250 with the listed customer codes.
                    if (d.ma_dvi == "520" || d.ma_dvi == "740" || d.ma_dvi == "741" || d.ma_dvi == "743" || d.ma_dvi == "641" ||d.ma_dvi=="320")
                    {
                    }
                    else if (dt1.Rows[0][0].ToString() == "0")
                    {
                        MessageBox.Show("Lỗi: chưa khai cước");
                        return;
                    }
                }

                gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Value = dt1.Rows[0][0].ToString();
                gr_lke.Rows[b_dong].Cells["bang_cuoc"].Value = b_bang_cuoc;

                // cuoc_phat
                gr_lke.Rows[b_dong].Cells["cuoc_phat"].Value = dt1.Rows[0][1].ToString();
                gr_lke.Rows[b_dong].Cells["cuoc_hx"].Value = dt1.Rows[0][4].ToString();
                // phu phi
                b_phu_phi = chuyen.OBJ_N(dt1.Rows[0][2].ToString());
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

            tong_cuoc_dong(b_dong);
        }
        /// <summary>
        /// These three helpers read one column from the se.b_dt_ma_kh row found by bang.Fi_TIM_ROW:
        /// ten_tat to ma here, ma to mabc, and ma to ten_tat.
        /// </summary>
        private string P_HOI_MA_kh(string b_ten_tat)
        {
            return se.b_dt_ma_kh.Rows[bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ten_tat", b_ten_tat)]["ma"].ToString();
        }
        private string P_HOI_BCUOC(string b_ma_kh)
        {
            return se.b_dt_ma_kh.Rows[bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b_ma_kh)]["mabc"].ToString();
        }
        private string P_HOI_TEN_TAT(string b_ma_kh)
        {
            return se.b_dt_ma_kh.Rows[bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b_ma_kh)]["ten_tat"].ToString();
        }
        /// <summary>
        /// Packs the arguments in the order CPN_GTRI_CUOC_CHINH_1 receives them. On failure it
        /// shows the message and returns an empty table.
        /// </summary>
        private System.Data.DataTable P_CUOC_CHINH(int b_kieu, string b_ma_kh, string b_ma_dtac
            , string b_loai_bp, string b_kl, string b_tinh, Int32 b_huyen, Int32 b_qte, string b_gui_tu, Int32 b_ngay_ht)
        {
            object[] a_obj = { b_kieu, b_ma_kh, b_ma_dtac, b_loai_bp, b_kl, b_tinh, b_huyen, b_qte, b_gui_tu, b_ngay_ht };
            DataTable dt1 = new DataTable();
            try
            {

                dt1 = dbsql.Fdt_LKE(a_obj, "CPN_GTRI_CUOC_CHINH_1");

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return dt1;
        }
        /// <summary>
        /// Calls CPN_GTRI_CUOC_DV_1 only for a non-blank service list; otherwise it returns a table
        /// with no columns. On failure it returns a one-column "loi" table holding the message, and
        /// cuoc_bs1 recognises that by its single column.
        /// </summary>
        private DataTable P_CUOC_DV(int b_kieu, string b_ma_kh, string b_ma_dtac, string b_dv
            , string b_kl, string b_tinh, Int32 b_huyen, Int32 b_qte, string b_kgia, string b_cchinh, string b_noi_gui, Int32 b_ngay_ht)
        {
            object[] a_obj = { 2, b_ma_kh, b_ma_dtac, b_dv, b_kl, b_tinh, b_huyen, b_qte, b_kgia, b_cchinh, b_noi_gui };
            DataTable dt1 = new DataTable();
            Cthuvien.se.se_nsd d = se.Fse_KTRA();
            try
            {
                if (b_dv.Trim() != "")
                {
                    object[] a_obj1 = { 2, b_ma_kh, b_ma_dtac, b_dv, b_kl, b_tinh, b_huyen, b_qte, b_kgia, b_cchinh, b_noi_gui, b_ngay_ht };
                    dt1 = dbsql.Fdt_LKE(a_obj, "CPN_GTRI_CUOC_DV_1");
                }
            }
            catch (Exception ex)
            {
                dt1.Columns.Add("loi");
                dt1.Rows.Add();
                dt1.Rows[0][0] = ex.Message;
            }
            return dt1;
        }
        /// <summary>
        /// Computes the supplementary charge for the active row. It adds charges for services
        /// already priced in se.dv_gt to database prices for the remaining services and to the
        /// b_tem_cuoc_cod values. The partner-side total is kept in parallel in cuoc_phat_bs.
        /// </summary>
        private void cuoc_bs1()
        {
            try
            {
                Cthuvien.se.se_nsd d = se.Fse_KTRA();
                Double b_gtri_bs = 0d;
                Double b_gtri_bs_dtac = 0d;
                Double b_tiem = 0;
                Double b_tiem_dtac = 0;
                DataTable dt1 = new DataTable();
                String b_dv;
                String b_so_hieu;
                b_dv = gr_lke.ActiveRow.Cells["vung_sau"].Text;
                b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                // Each se.dv_gt row with this so_hieu adds its cuoc and cuoc_dtac, and its ma is
                // removed from the service list so it is not priced twice. Doubled commas are then
                // collapsed and a leading comma dropped, so "A,B,C" minus B becomes "A,,C" and
                // then "A,C". If the list ends up empty, Substring throws; that is swallowed and
                // b_dv stays empty.
                try
                {
                    if (se.dv_gt.Rows.Count > 0)
                    {
                        for (int k = 0; k < se.dv_gt.Rows.Count; k++)
                        {
                            if (se.dv_gt.Rows[k]["so_hieu"].ToString() == b_so_hieu)
                            {
                                b_tiem = b_tiem + chuyen.OBJ_N(se.dv_gt.Rows[k]["cuoc"].ToString());
                                b_dv = Regex.Replace(b_dv, se.dv_gt.Rows[k]["ma"].ToString(), "");
                                b_tiem_dtac = b_tiem_dtac + chuyen.OBJ_N(se.dv_gt.Rows[k]["cuoc_dtac"].ToString());
                            }
                        }
                        b_dv = Regex.Replace(b_dv, ",,", ",");
                        if (b_dv.Substring(0, 1) == ",") b_dv = b_dv.Substring(1);
                    }
                }
                catch (Exception)
                {

                }

                // Remaining services use the ma_bcuoc table whether or not chk_dtac is checked.
                // That table is cleared for khai_thac "C" with b_so_id_ctu "0".
                if (b_dv.Trim() != "")
                {
                    String b_bang_cuoc = "";
                    try
                    {
                        b_bang_cuoc = ma_bcuoc.SelectedValue.ToString();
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
                    catch { }
                    String b_kluong = gr_lke.ActiveRow.Cells["kluong"].Text.Replace(",", "");
                    String b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                    if (d.ma_dvi == "190")
                    {
                        b_ma_kh = P_HOI_MA_kh(b_ma_kh);
                    }
                    String b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
                    int b_huyen = 0;
                    // huyen is 1 only when the cell text is exactly "1". b_qte is 1 for any
                    // currency other than VND.
                    if (gr_lke.ActiveRow.Cells["huyen"].Text == "1") b_huyen = 1;

                    int b_qte = 0;
                    String b_gia_tri = b_dv;
                    if (ma_nt.Text != "VND") b_qte = 1;
                    // b_loi_dv is cleared here and set to "loi" only when pricing throws.
                    b_loi_dv = "";
                    String b_gui_tu = tinh_gui.Text;
                    Int32 b_ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
                    try
                    {


                        if (b_gia_tri.Trim() != "")
                        {
                            String b_cchinh = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Replace(",", "");
                            dt1 = P_CUOC_DV(2, b_ma_kh, b_bang_cuoc, b_gia_tri, b_kluong, b_tinh, b_huyen, b_qte, "0", b_cchinh, b_gui_tu, b_ngay_ht);

                            // A single column means the error table from P_CUOC_DV. For ma_dvi 220
                            // the error is not shown and the priced part stays 0.
                            if (dt1.Columns.Count == 1)
                            {
                                if (d.ma_dvi == "220")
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

                                // The sums are kept in b_tem_cuoc_dv and b_tem_cuoc_dv_dtac. The
                                // so_hieu and kgia "0" columns are added so the rows can be keyed
                                // by bill in b_dt_dv_cd.
                                b_gtri_bs = bang.Fn_TIM_TONG(dt1, "cuoc");
                                b_gtri_bs_dtac = bang.Fn_TIM_TONG(dt1, "cuoc_dtac");
                                b_tem_cuoc_dv = b_gtri_bs;
                                b_tem_cuoc_dv_dtac = b_gtri_bs_dtac;
                                bang.P_THEM_COL(ref dt1, "so_hieu", b_so_hieu);
                                bang.P_THEM_COL(ref dt1, "kgia", "0");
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
                        // Replaces this bill's earlier service rows. If that throws, b_dt_dv_cd
                        // becomes a copy of dt1.
                        bang.P_BO_HANG(ref b_dt_dv_cd, "so_hieu", b_so_hieu);
                        bang.P_THEM_HANG(ref b_dt_dv_cd, dt1);
                    }
                    catch
                    {
                        b_dt_dv_cd = dt1.Copy();
                    }
                }
                else b_gtri_bs = 0;

                // Called before b_tem_cuoc_cod and b_tem_cuoc_cod_dtac are read in the sums below.
                tinh_cuoc_cod_tem();

                // cuoc_bs is priced services plus b_tem_cuoc_cod plus already-priced services, for
                // example 20000 + 5000 + 10000 = 35000. cuoc_phat_bs gets the matching cuoc_dtac
                // sum.
                b_gtri_bs = b_gtri_bs + b_tem_cuoc_cod + b_tiem;
                b_gtri_bs_dtac = b_gtri_bs_dtac + b_tem_cuoc_cod_dtac + b_tiem_dtac;
                gr_lke.ActiveRow.Cells["cuoc_bs"].Value = b_gtri_bs;
                gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = b_gtri_bs_dtac;
            }
            catch (Exception)
            {
                // Any other failure sets cuoc_bs to 0.
                gr_lke.ActiveRow.Cells["cuoc_bs"].Value = 0; return;
            }

        }
        #endregion
    }
}
