/*
 * Handles cell activation in the shipment grid gr_lke and works out the base and extra-service
 * charges for a row. gr_lke_AfterCellActivate branches on the activated column's key. Depending on
 * the column it sets drop-down lists, input masks and money formats, loads the customer's saved
 * addresses or recipient names, or starts a charge calculation. cuoc_chinh1 (active row) and
 * cuoc_chinh_dong (a given row index) read the row and form controls and query P_CUOC_CHINH. They
 * write the base freight and related cells back, store the surcharge in b_phu_phi, and then call
 * tong_cuoc1 or tong_cuoc_dong. cuoc_bs1 adds up charges for the services listed in vung_sau,
 * using se.dv_gt, P_CUOC_DV and the COD amounts, and caches the priced rows in b_dt_dv_cd.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using System.Text.RegularExpressions;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_300 : Cthuvien.fnhap
    {
        #region Events
        /// <summary>
        /// Refreshing the district and commune lists and filling the default customer happen on
        /// every activation; the per-column work in the switch runs only while b_enter is true.
        /// </summary>
        private void gr_lke_AfterCellActivate(object sender, EventArgs e)
        {
            // The session's ma_dvi unit code selects the unit-specific branches throughout this
            // method.
            se.se_nsd no = se.Fse_KTRA(); 
            string ma_cot = gr_lke.ActiveCell.Column.Key;
            string ma_kh = gr_lke.ActiveCell.Row.Cells["ma_kh"].Value.ToString();
            if (ma_cot == "quan_huyen")
            {
                huyen_lke();
            }
            if (ma_cot == "xa_calralix")
            {
                xa_lke();
            }
            // For unit 210 a blank customer is replaced by b_ma_kh_rentadex in both the cell and
            // the local ma_kh, so the address and name lookups below query with that code.
            if (no.ma_dvi == "210" & ma_kh == "")
            {
                gr_lke.ActiveRow.Cells["ma_kh"].Value = b_ma_kh_rentadex;
                ma_kh = b_ma_kh_rentadex;
            }
            if (gr_lke.ActiveCell.Row.Cells["so_id_ctu"].ToString() != ""){
                 gr_lke.ActiveCell.Row.Cells["ch_ct"].Value = "1";
            }
            if (b_enter)
            {
                try
                {
                    switch (ma_cot)
                    {
                        // Province column: with a non-VND currency it gets the dr_den drop-down,
                        // and with VND it is free text. When tn_qt is visible its value is checked
                        // afterwards and overrides the currency choice: QT gives the drop-down,
                        // anything else gives free text.
                        case "tinh":
                            if (ma_nt.Text != "VND")
                            {
                                gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = dr_den;
                            }
                            else
                            {
                                gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = null;
                            }
                            if (tn_qt.Visible)
                            {
                                if (tn_qt.Text == "QT")
                                {
                                    gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = dr_den;
                                }
                                else
                                {
                                    gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = null;
                                }
                            }
                            break;
                        case "kluong":
                            // With USD, the six money columns show 2 decimal places for unit 231
                            // and 4 otherwise, e.g. "###.###.###.####".
                            if (ma_nt.Text == "USD")
                            {
                                string format = "###.###.###";
                                if (no.ma_dvi == "231") format = format + ".##";
                                else format = format + ".####";
                                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = format;
                                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = format;
                                gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = format;
                                gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = format;
                                gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = format;
                                gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = format;
                            }
                            try
                            {
                                // The mask is reset to integer digits on each activation before
                                // decimals are appended, so repeated visits don't stack suffixes.
                                // The number of decimals comes from so_tp in the b_dt_sp row whose
                                // ma equals loai_bp: so_tp 2 gives "nnn,nnn,nnn,nnn.nn", and
                                // values outside 1–6 add nothing. Any exception in this lookup is
                                // swallowed, leaving the integer-only mask.
                                gr_lke.DisplayLayout.Bands[0].Columns["kluong"].MaskInput = "nnn,nnn,nnn,nnn";
                                int len = bang.Fi_TIM_ROW(b_dt_sp, "ma", gr_lke.ActiveRow.Cells["loai_bp"].Value.ToString());
                                int so_tp = Convert.ToInt32(b_dt_sp.Rows[len]["so_tp"].ToString());
                                string them = "";
                                if (len > 0)
                                {
                                    if (so_tp == 1) them = ".n";
                                    if (so_tp == 2) them = ".nn";
                                    if (so_tp == 3) them = ".nnn";
                                    if (so_tp == 4) them = ".nnnn";
                                    if (so_tp == 5) them = ".nnnnn";
                                    if (so_tp == 6) them = ".nnnnnn";
                                }
                                int b_row = bang.Fi_TIM_ROW(b_dt_sp, "ma", gr_lke.ActiveRow.Cells["loai_bp"].Value.ToString());
                                gr_lke.DisplayLayout.Bands[0].Columns["kluong"].MaskInput += them;
                            }
                            catch { }
                            break;
                        // Address column: the label text is extended and the customer's saved
                        // addresses are loaded into dr_dchi_ct. Unit 631 skips the lookup, so its
                        // drop-down keeps whatever source it had.
                        case "dchi":
                            ten_huyen.Text = ten_huyen.Text + "       Tên người nhận***Điện thoại nhận***Địa chỉ nhận";
                            try
                            {
                                if (no.ma_dvi == "631")
                                {
                                }
                                else
                                {
                                    b_dt_dchi = null;
                                    b_dt_ten_nhan = null;
                                    b_dt_dchi = dbsql.Fdt_LKE(ma_kh, "CPN_DCHI_KH_LKE");
                                    dr_dchi_ct.DataSource = b_dt_dchi;
                                }
                            }
                            catch (Exception ex1)
                            {
                                MessageBox.Show(ex1.Message);
                            }
                            break;
                        // Recipient-name column: the customer's saved recipient names are loaded
                        // into dr_ten_nhan, again skipped for unit 631.
                        case "ten_kh":
                            try
                            {
                                if (no.ma_dvi == "631")
                                {
                                }
                                else
                                {
                                    b_dt_ten_nhan = null;
                                    b_dt_ten_nhan = dbsql.Fdt_LKE(ma_kh, "CPN_TEN_NHAN_LKE");
                                    dr_ten_nhan.DataSource = b_dt_ten_nhan;
                                }
                            }
                            catch (Exception ex1)
                            {
                                MessageBox.Show(ex1.Message);
                            }
                            break;
                        case "vung_sau":
                            ktra_bs(gr_lke, "vung_sau");
                            break;
                        case "cuoc_chinh":
                            // Base freight is looked up only when the cell is empty or "0", so a
                            // value already in the cell is kept on re-entry.
                            if (gr_lke.ActiveRow.Cells["cuoc_chinh"].Value.ToString() == "" || gr_lke.ActiveRow.Cells["cuoc_chinh"].Value.ToString() == "0")
                            {
                                cuoc_chinh1();
                            }
                            break;
                        case "cuoc_bs":
                            if (!cuoc_chinh.Checked)
                            {
                            }
                            break;
                        case "tong_cuoc":
                            if (!cuoc_chinh.Checked)
                            {
                            }
                            if (!cuoc_bs.Checked)
                            {
                            }
                            // The total is recalculated each time its cell is entered.
                            tong_cuoc1();
                            break;
                        case "ghi_chu":
                            if (!cuoc_chinh.Checked)
                            {
                            }
                            if (!cuoc_bs.Checked)
                            {
                            }
                            // On the note column the total is recalculated only while dthu is
                            // unchecked.
                            if (!dthu.Checked)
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
                            // Keeps the bill number as it stood when the cell was entered.
                            b_so_hieu_cu = gr_lke.ActiveRow.Cells["so_hieu"].Value.ToString();
                            break;
                        default:
                            break;
                    }
                }
                catch (Exception ex)
                {

                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Looks up the surcharge with the row's customer, service type, province and district plus
        /// the sending province. It fills b_phu_phi from the first cell only while b_phu_phi is
        /// still 0, so an existing value wins. An empty result or a non-integer value leaves it
        /// unchanged.
        /// </summary>
        private void P_HOI_PPNL()
        {
            se.se_nsd no = se.Fse_KTRA();
            string tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
            string mkh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
            // For unit 190 the grid's customer cell holds a short name, which is mapped to the
            // customer code before querying.
            if (no.ma_dvi == "190")
            {
                mkh = P_HOI_MA_kh(mkh);
            }
            string huyen = gr_lke.ActiveRow.Cells["huyen"].Text;
            string loi_bp = gr_lke.ActiveRow.Cells["loai_bp"].Text;
            string noi_gui = tinh_gui.Text;
            object[] mang = { mkh, loi_bp, tinh, huyen, noi_gui };
            DataTable dt_phi = new DataTable();
            try
            {
                dt_phi = dbsql.Fdt_LKE(mang, "CPN_HOI_PPNL");
                if (b_phu_phi == 0)
                {
                    try
                    {
                        b_phu_phi = int.Parse(dt_phi.Rows[0][0].ToString());
                    }
                    catch { }
                }
            }
            catch (Exception loi)
            {
                MessageBox.Show(loi.Message);
            }
        }
        /// <summary>
        /// Computes the base freight for the active row and writes cuoc_chinh, bang_cuoc, cuoc_phat
        /// and cuoc_hx. When it gets that far, it ends by recalculating the total; every early
        /// return skips the total.
        /// </summary>
        private void cuoc_chinh1()
        {
            se.se_nsd no = se.Fse_KTRA(); 
            string tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
            string mkh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
            if (no.ma_dvi == "190")
            {
                mkh = P_HOI_MA_kh(mkh);
            }
            // Strips mask placeholders and thousands separators from the weight, e.g. "1,250__"
            // becomes "1250".
            string kluong = gr_lke.ActiveRow.Cells["kluong"].Text.Replace("_", "").Replace(",", "").Trim();
            if (no.ma_dvi == "210") // tính cước theo hàng hóa kê khai
            {
                // The declared goods lines for this so_id are taken from the cache se.b_dt_sk if
                // present. Otherwise they are fetched from the database, but only for so_id above
                // 100000. Next, the cache's lines for this so_id are replaced with them; if that
                // fails, the cache becomes a copy of b_dt.
                string b_so_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                int b_tong = 0;
                DataTable b_dt = null;
                int b_row = -1;
                try
                {
                    b_row = bang.Fi_TIM_ROW(se.b_dt_sk, "so_id", b_so_id);
                }
                catch { }
                if (b_row < 0) // ko có trong bảng lưu để kê hàng hóa, xuống SQL để kiếm tên hàng hóa thử xem.
                {
                    if (double.Parse(b_so_id) > 100000) // chi khi co so_id
                    {
                        try
                        {
                            object[] me = { b_so_id };

                            b_dt = dbsql.Fdt_LKE(me, "CPN_SK_XEM");
                        }
                        catch { }
                    }
                }
                else
                {
                    b_dt = bang.Fdt_LOC(se.b_dt_sk, "so_id", b_so_id);
                }
                try
                {
                    bang.P_BO_HANG(ref se.b_dt_sk, "so_id", b_so_id);
                    bang.P_THEM_HANG(ref se.b_dt_sk, b_dt);
                }
                catch
                {
                    if (b_dt != null) { se.b_dt_sk = b_dt.Copy(); }
                }
                try
                {
                    for (int i = 0; i < se.b_dt_sk.Rows.Count; i++)
                    {
                        if (se.b_dt_sk.Rows[i]["so_id"].ToString() == b_so_id)
                        {
                            b_tong += int.Parse(se.b_dt_sk.Rows[i]["kluong"].ToString()) * int.Parse(se.b_dt_sk.Rows[i]["so_luong"].ToString());
                        }
                    }
                }
                catch { }
                if (b_tong > int.Parse(kluong))
                {
                    kluong = b_tong.ToString();
                }
            }

            int qte;
            // The international flag is set by a USD currency or by tn_qt showing QT.
            if (ma_nt.Text == "USD") qte = 1; else qte = 0;
            if (tn_qt.Text == "QT") qte = 1;
            string loi_bp = gr_lke.ActiveRow.Cells["loai_bp"].Text;
            int huyen = 0;
            try
            {
              // A district that fails to convert stops the calculation before any cell is changed.
              huyen = chuyen.OBJ_I(gr_lke.ActiveRow.Cells["huyen"].Text.Trim());
            }
            catch
            {
                MessageBox.Show("Lỗi: huyện không hợp lệ");
                return;
            }

            string ma_dtac = "";

            // The rate table comes from the form's ma_bcuoc when chk_dtac is checked ("0" if
            // nothing is selected), otherwise from the row's own bang_cuoc.
            if (chk_dtac.Checked)
            {
                try
                {
                    ma_dtac = ma_bcuoc.SelectedValue.ToString();
                }
                catch
                {
                    ma_dtac = "0";
                }
            }
            else
            {
                ma_dtac = gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString();
            }
            try
            {
                if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0") // neu là máy khai thác thì chi xuông bảng cước bưu điện
                {
                    // chi xuong bang cuoc buu dien
                    ma_dtac = "";
                }
            }
            catch { }
            // In the same khai_thac mode, a row that already has a non-empty, non-zero bang_cuoc
            // gets it back. The net effect is: the row's own table if set, else empty.
            if (gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString() != "0" & gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString() != "")
            {

                if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                {
                    ma_dtac = gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString();
                }
            }
            // Zeroed first so that an aborted lookup doesn't leave the previous freight in the
            // cell.
            gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = 0;

            string noi_gui = tinh_gui.Text;
            // The entry date is converted to a number with CNG_SO and passed as the rate date.
            int ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
            try
            {
                // If the query fails, P_CUOC_CHINH shows its error and returns an empty table.
                // Rows[0] then throws, and the general catch below reports it and returns.
                DataTable b_tcuoc_chinh = P_CUOC_CHINH(1, mkh, ma_dtac, loi_bp, kluong, tinh, huyen, qte, noi_gui, ngay_ht);
                // The first row sets the voucher currency from the result, defaulting to VND when
                // blank.
                if (gr_lke.ActiveRow.Index == 0)
                {
                    ma_nt.Text = b_tcuoc_chinh.Rows[0]["ma_nt"].ToString();
                    if (ma_nt.Text == "") ma_nt.Text = "VND";
                }
                int dong = 0;
                try
                {
                    dong = gr_lke.ActiveCell.Row.Index;
                }
                catch { }
                // For these units the first row fixes the currency, and any later row whose result
                // is in another currency is rejected, leaving its freight at 0. A USD result also
                // switches the money columns to decimal formats.
                if (no.ma_dvi == "270" || no.ma_dvi == "490" || no.ma_dvi == "320" || no.ma_dvi == "680" || no.ma_dvi == "681" || no.ma_dvi == "682" || no.ma_dvi == "683" || no.ma_dvi == "684" || no.ma_dvi == "685" || no.ma_dvi == "686" || no.ma_dvi == "687" || no.ma_dvi == "688")
                {
                    if (dong == 0)
                    {
                        ma_nt.Text = b_tcuoc_chinh.Rows[0]["ma_nt"].ToString();
                    }
                    if (dong > 0)
                    {
                        if (ma_nt.Text != b_tcuoc_chinh.Rows[0]["ma_nt"].ToString())
                        {
                            MessageBox.Show("loi: Bill khác loại tiền với bill đã nhập trong chứng từ :loi");
                            return;
                        }
                    }
                    if (b_tcuoc_chinh.Rows[0]["ma_nt"].ToString() == "USD")
                    {
                        string format = "###.###.###";
                        if (no.ma_dvi == "231") format = format + ".##";
                        else format = format + ".####";
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = format;
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = format;
                        gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = format;
                        gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = format;
                        gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = format;
                        gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = format;
                    }
                }
                // A zero freight (first result column "0") aborts with a message, except for unit
                // 250 with the five listed customers, or when b_kieu_cty is 740 or 200; those
                // accept 0.
                if (no.ma_dvi == "250" && (mkh == "TTHY" || mkh == "TTCM" || mkh == "TTHCM" || mkh == "TTBG" || mkh == "TTBN"))
                {
                }
                else
                {
                    if (b_kieu_cty == "740" || b_kieu_cty == "200")
                    {
                    }
                    else
                    if (b_tcuoc_chinh.Rows[0][0].ToString() == "0")
                    {
                        MessageBox.Show("Lỗi: chưa khai cước");
                        return;
                    }
                }
                // Result columns used: 0 is the base freight, 1 goes to cuoc_phat, 2 to b_phu_phi
                // and 4 to cuoc_hx. The table actually queried is written back to bang_cuoc, which
                // is "" when it was cleared above.
                gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = b_tcuoc_chinh.Rows[0][0].ToString();
                gr_lke.ActiveRow.Cells["bang_cuoc"].Value = ma_dtac;
                gr_lke.ActiveRow.Cells["cuoc_phat"].Value = b_tcuoc_chinh.Rows[0][1].ToString();
                gr_lke.ActiveRow.Cells["cuoc_hx"].Value = b_tcuoc_chinh.Rows[0][4].ToString();
                b_phu_phi = chuyen.OBJ_N(b_tcuoc_chinh.Rows[0][2].ToString());
            }
            catch (System.Data.SqlClient.SqlException loi)
            {
                MessageBox.Show("loi: " + loi.Message);
                return;
            }
            catch (Exception loi)
            {
                MessageBox.Show("loi: " + loi.Message);
                return;
            }
            tong_cuoc1();


        }
        /// <summary>
        /// Same base-freight lookup as cuoc_chinh1, but for the row at index b_dong and with fewer
        /// steps. It has no short-name mapping, no declared-goods weight, no QT flag and no
        /// currency check. In khai_thac mode the table is cleared regardless of b_so_id_ctu and is
        /// not restored from bang_cuoc. The units allowed a zero freight are selected by ma_dvi
        /// instead of b_kieu_cty.
        /// </summary>
        private void cuoc_chinh_dong(int b_dong)
        {

            string tinh = gr_lke.Rows[b_dong].Cells["tinh"].Text;
            string mkh = gr_lke.Rows[b_dong].Cells["ma_kh"].Text;
            string kluong = gr_lke.Rows[b_dong].Cells["kluong"].Text.Replace("_", "").Replace(",", "").Trim();
            int qte;
            if (ma_nt.Text == "USD") qte = 1; else qte = 0;
            string loi_bp = gr_lke.Rows[b_dong].Cells["loai_bp"].Text;
            int huyen = 0;
            try
            {
                // As in cuoc_chinh1, a district that fails to convert aborts before any cell of
                // the row is touched.
                huyen = chuyen.OBJ_I(gr_lke.Rows[b_dong].Cells["huyen"].Text.Trim());
            }
            catch
            {
                MessageBox.Show("Lỗi: huyện không hợp lệ");
                return;
            }

            string ma_dtac = "";

            if (chk_dtac.Checked)
            {
                try
                {
                    ma_dtac = ma_bcuoc.SelectedValue.ToString();
                }
                catch
                {
                    ma_dtac = "0";
                }
            }
            else
            {
                ma_dtac = gr_lke.Rows[b_dong].Cells["bang_cuoc"].Value.ToString();
            }
            try
            {
                if (lenh.FQL_KTRA("khai_thac") == "C") // neu là máy khai thác thì chi xuông bảng cước bưu điện
                {
                    // chi xuong bang cuoc buu dien
                    ma_dtac = "";
                }
            }
            catch { }

            // Cleared before the query so an aborted lookup leaves 0, not the old freight.
            gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Value = 0;

            string noi_gui = tinh_gui.Text;
            int ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
            se.se_nsd no = se.Fse_KTRA();
            try
            {
                DataTable b_tcuoc_chinh = P_CUOC_CHINH(1, mkh, ma_dtac, loi_bp, kluong, tinh, huyen, qte, noi_gui, ngay_ht);

                if (no.ma_dvi == "250" && (mkh == "TTHY" || mkh == "TTCM" || mkh == "TTHCM" || mkh == "TTBG" || mkh == "TTBN"))
                {
                }
                else
                {
                    if (no.ma_dvi == "520" || no.ma_dvi == "740" || no.ma_dvi == "741" || no.ma_dvi == "743" || no.ma_dvi == "641" || no.ma_dvi == "320")
                    {
                    }
                    else
                    if (b_tcuoc_chinh.Rows[0][0].ToString() == "0")
                    {
                        MessageBox.Show("Lỗi: chưa khai cước");
                        return;
                    }
                }

                // Same column mapping as cuoc_chinh1: 0 base, 1 cuoc_phat, 2 surcharge, 4 cuoc_hx.
                gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Value = b_tcuoc_chinh.Rows[0][0].ToString();
                gr_lke.Rows[b_dong].Cells["bang_cuoc"].Value = ma_dtac;
                gr_lke.Rows[b_dong].Cells["cuoc_phat"].Value = b_tcuoc_chinh.Rows[0][1].ToString();
                gr_lke.Rows[b_dong].Cells["cuoc_hx"].Value = b_tcuoc_chinh.Rows[0][4].ToString();
                b_phu_phi = chuyen.OBJ_N(b_tcuoc_chinh.Rows[0][2].ToString());
            }
            catch (System.Data.SqlClient.SqlException lo)
            {
                MessageBox.Show("loi: " + lo.Message);
                return;
            }
            catch (Exception lo)
            {
                MessageBox.Show("loi: " + lo.Message);
                return;
            }

            // The row total is recalculated only after a successful lookup.
            tong_cuoc_dong(b_dong);
        }

        /// <summary>
        /// Maps a customer short name (ten_tat) to its code using the cached table se.b_dt_ma_kh;
        /// the next two methods use the same table to return mabc or ten_tat for a code.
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
        /// Sends the ten arguments in this fixed order to CPN_GTRI_CUOC_CHINH_1. On error it shows
        /// the message and returns an empty table, so callers see zero rows.
        /// </summary>
        DataTable P_CUOC_CHINH(int b_kieu, string b_ma_kh, string b_ma_dtac, string b_loai_bp, string b_kl, string b_tinh, int b_huyen, int b_qte, string b_gui_tu, int b_ngay_ht)
        {
            object[] mang = { b_kieu, b_ma_kh, b_ma_dtac, b_loai_bp, b_kl, b_tinh, b_huyen, b_qte, b_gui_tu, b_ngay_ht };
            DataTable dt_cc = new DataTable();
            try
            {
                dt_cc = dbsql.Fdt_LKE(mang, "CPN_GTRI_CUOC_CHINH_1");
            }
            catch (Exception loi)
            {
                MessageBox.Show(loi.Message);
            }
            return dt_cc;
        }
        /// <summary>
        /// The first value sent is always 2, whatever b_kieu is, and b_ngay_ht is not part of the
        /// array.
        /// </summary>
        DataTable P_CUOC_DV(int b_kieu, string b_ma_kh, string b_ma_dtac, string b_dv, string b_kl, string b_tinh, int b_huyen, int b_qte, string b_kgia, string b_cchinh, string b_noi_gui, int b_ngay_ht)
        {
            object[] mang = { 2, b_ma_kh, b_ma_dtac, b_dv, b_kl, b_tinh, b_huyen, b_qte, b_kgia, b_cchinh, b_noi_gui };
            DataTable dt_cc = new DataTable();
            se.se_nsd no = se.Fse_KTRA();
            try
            {
                // A blank service list skips the query and returns a table with no columns.
                if (b_dv.Trim() != "")
                {
                    dt_cc = dbsql.Fdt_LKE(mang, "CPN_GTRI_CUOC_DV_1");
                }
            }
            catch (Exception loi)
            {
                // On error the result is a single-column "loi" table holding the message; cuoc_bs1
                // treats a one-column result as this error form.
                dt_cc.Columns.Add("loi");
                dt_cc.Rows.Add();
                dt_cc.Rows[0][0] = loi.Message;
            }

            return dt_cc;
        }
        /// <summary>
        /// Computes the extra-service charge for the active row. Services already priced in
        /// se.dv_gt for this bill number are added as they stand and removed from the service list.
        /// The remaining codes are priced by P_CUOC_DV, and COD amounts are added before cuoc_bs
        /// and cuoc_phat_bs are written.
        /// </summary>
        private void cuoc_bs1()
        {

            try
            {
                se.se_nsd no = se.Fse_KTRA(); 
                double b_tong = 0;
                double b_tem = 0;
                double cuoc_without_vat = 0;
                double cuoc_without_vat_tem = 0;
                DataTable b_ttemp = new DataTable();
                string b_vung = gr_lke.ActiveRow.Cells["vung_sau"].Text;
                string b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                try
                {
                    if (se.dv_gt.Rows.Count > 0)
                    {
                        for (int i = 0; i < se.dv_gt.Rows.Count; i++)
                        {
                            // Each matching dv_gt row adds its cuoc and cuoc_dtac and deletes its
                            // code from the list (the code is used as a regex pattern). E.g.
                            // "A,B,C" with B priced at 5000 becomes "A,,C" then "A,C", with 5000
                            // carried.
                            if (se.dv_gt.Rows[i]["so_hieu"].ToString() == b_so_hieu)
                            {
                                cuoc_without_vat += chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc"].ToString());
                                b_vung = Regex.Replace(b_vung,se.dv_gt.Rows[i]["ma"].ToString(), "");
                                cuoc_without_vat_tem += chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc_dtac"].ToString());
                            }
                        }
                        b_vung = Regex.Replace(b_vung, ",,", ",");
                        // If the list becomes empty, Substring throws; the catch absorbs it and
                        // the list stays empty, so no new pricing is done.
                        if (b_vung.Substring(0,1) == ",") b_vung = b_vung.Substring(1);
                    }
                }
                catch (Exception loi1) { }

                if (b_vung.Trim() != "")
                {
                    string ma_dtac = "";

                    try
                    {
                        // The rate table is taken only from ma_bcuoc here, not from the row's
                        // bang_cuoc; with no selection it stays empty.
                        ma_dtac = ma_bcuoc.SelectedValue.ToString();
                    }
                    catch
                    {
                    }
                    try
                    {
                        if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0") // neu là máy khai thác thì chi xuông bảng cước bưu điện
                        {
                            // chi xuong bang cuoc buu dien
                            ma_dtac = "";
                        }
                    }
                    catch { }


                    string kluong = gr_lke.ActiveRow.Cells["kluong"].Text.Replace(",", "");
                    string mkh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                    if (no.ma_dvi == "190")
                    {
                        mkh = P_HOI_MA_kh(mkh);
                    }
                    string tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
                    int huyen = 0;
                    // District is 1 only when the cell text is exactly "1"; anything else counts
                    // as 0.
                    if (gr_lke.ActiveRow.Cells["huyen"].Text == "1") huyen = 1;
                    int qte = 0;
                    string vung = b_vung;
                    // Here the international flag follows the currency alone; tn_qt is not
                    // consulted.
                    if (ma_nt.Text != "VND") qte = 1;
                    // Cleared before pricing and set to "loi" when the service lookup throws, so
                    // other code can tell the last run failed.
                    b_loi_dv = "";
                    string noi_gui = tinh_gui.Text;
                    int ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
                    try
                    {

                        if (vung.Trim() != "")
                        {
                            string cuoc_chinh = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Replace(",", "");
                            b_ttemp = P_CUOC_DV(2, mkh, ma_dtac, vung, kluong, tinh, huyen, qte, "0", cuoc_chinh, noi_gui, ngay_ht);
                            // A one-column result is the error table from P_CUOC_DV. Unit 220
                            // ignores it and carries on with a service total of 0; other units
                            // show the message and stop without changing the cells.
                            if (b_ttemp.Columns.Count == 1)
                            {
                                if (no.ma_dvi == "220")
                                {
                                }
                                else
                                {
                                    MessageBox.Show(b_ttemp.Rows[0]["loi"].ToString());
                                    return;
                                }
                            }
                            else
                            {
                                // Sums the fee and partner-fee columns, keeps them in
                                // b_tem_cuoc_dv and b_tem_cuoc_dv_dtac, and tags each row with the
                                // bill number and kgia "0".
                                b_tong = bang.Fn_TIM_TONG(b_ttemp, "cuoc");
                                b_tem = bang.Fn_TIM_TONG(b_ttemp, "cuoc_dtac");

                                b_tem_cuoc_dv = b_tong;
                                b_tem_cuoc_dv_dtac = b_tem;
                                bang.P_THEM_COL(ref b_ttemp, "so_hieu", b_so_hieu);
                                bang.P_THEM_COL(ref b_ttemp, "kgia", "0");
                            }
                        }
                    }
                    catch (Exception lo)
                    {
                        MessageBox.Show(lo.Message);
                        b_loi_dv = "loi";
                        return;
                    }





                    try
                    {
                        // This bill's earlier rows in b_dt_dv_cd are replaced by the new ones; if
                        // that fails, b_dt_dv_cd becomes a copy of the new rows alone.
                        bang.P_BO_HANG(ref b_dt_dv_cd, "so_hieu", b_so_hieu);
                        bang.P_THEM_HANG(ref b_dt_dv_cd, b_ttemp);

                    }
                    catch
                    {
                        b_dt_dv_cd = b_ttemp.Copy();
                    }

                }
                else b_tong = 0;
                // The COD amounts it leaves in b_tem_cuoc_cod and b_tem_cuoc_cod_dtac are added
                // next. E.g. new services 12000 + COD 3000 + already priced 5000 gives cuoc_bs
                // 20000. cuoc_phat_bs is built the same way from the partner amounts.
                tinh_cuoc_cod_tem();
                b_tong = b_tong + b_tem_cuoc_cod + cuoc_without_vat;
                b_tem = b_tem + b_tem_cuoc_cod_dtac + cuoc_without_vat_tem;
                gr_lke.ActiveRow.Cells["cuoc_bs"].Value = b_tong;
                gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = b_tem;
            }
            catch (Exception loi)
            {
                // Any other failure sets cuoc_bs to 0 and leaves cuoc_phat_bs as it was.
                gr_lke.ActiveRow.Cells["cuoc_bs"].Value = 0;
            }
        }

        #endregion
    }
}
