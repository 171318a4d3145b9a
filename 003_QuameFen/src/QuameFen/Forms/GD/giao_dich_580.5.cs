/*
 * Works out the charges for consignment rows in the gr_lke grid. cuoc_chinh1 handles the active
 * row and cuoc_chinh_dong handles a given row: each reads customer, weight, province, district and
 * price table from the row and prices it through P_CUOC_CHINH. They write cuoc_chinh, bang_cuoc,
 * cuoc_phat and cuoc_hx, then refresh totals with tong_cuoc1 or tong_cuoc_dong. cuoc_bs1 and
 * cuoc_bs_temp price the extra services listed in vung_sau through P_CUOC_DV or P_CUOC_DV_803,
 * leaving out services already priced in se.dv_gt. The service lookup sends the row's current
 * cuoc_chinh text, so the main freight should be computed first. All these steps share form fields
 * such as b_kluong_kg, b_so_id_ctu, b_phu_phi and the b_tem totals.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Cthuvien;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_580 : Cthuvien.fnhap
    {
        /// <summary>
        /// Computes the main freight of the active row, then refreshes totals. An invalid district
        /// returns before cuoc_chinh is touched. A failed lookup or a currency mismatch returns
        /// after cuoc_chinh was set to 0. Neither early return calls tong_cuoc1.
        /// </summary>
        private void cuoc_chinh1()
        {
            // tinh cuoc chinh cho 1 dong
            se.se_nsd b_ng_nhap;
            b_ng_nhap = se.Fse_KTRA();
            string b_noi_gui = gr_lke.ActiveRow.Cells["tinh"].Text;
            string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
            // For unit 190 the ma_kh cell is matched against the ten_tat column, and P_HOI_MA_kh
            // turns it into the ma value sent to the lookup.
            if (b_ng_nhap.ma_dvi == "190")
            {
                b_ma_kh = P_HOI_MA_kh(b_ma_kh);
            }
            // Removes '_' and ',' from the weight text so it parses as a number, e.g. "1,250"
            // becomes "1250".
            string b_kl = gr_lke.ActiveRow.Cells["kluong"].Text.Replace("_", "").Replace(",", "").Trim();
            // With b_kluong_kg set to "1" the weight is scaled by 1000, e.g. 2.5 becomes 2500.
            if (b_kluong_kg == "1")
            {
                b_kl = (double.Parse(b_kl) * 1000).ToString();
            }
            // For unit 210, the weight sent is raised to the sum of kluong times so_luong over the
            // rows cached for this so_id, when that sum is larger than the entered weight.
            if (b_ng_nhap.ma_dvi == "210")
            {
                string b_ky_hieu = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                int b_tong_luong = 0;
                DataTable b_dt_sk = null;
                int b_vt = -1;
                try
                {
                    b_vt = bang.Fi_TIM_ROW(se.b_dt_sk, "so_id", b_ky_hieu);
                }
                catch { }

                // Uses the rows already cached in se.b_dt_sk for this so_id. Otherwise it fetches
                // them with CPN_SK_XEM, but only when so_id is above 100000.
                if (b_vt >= 0)
                {
                    b_dt_sk = bang.Fdt_LOC(se.b_dt_sk, "so_id", b_ky_hieu);
                }
                else
                {
                    // lay tu csdl
                    if (double.Parse(b_ky_hieu) > 100000)
                    {
                        // ky hieu the
                        try
                        {
                            object[] p_lke = { b_ky_hieu };
                            b_dt_sk = dbsql.Fdt_LKE(p_lke, "CPN_SK_XEM");
                        }
                        catch { }
                    }
                }

                try
                {
                    // Replaces this so_id's rows in the cache with the ones just found. If either
                    // call throws, the cache becomes a copy of the found rows, as long as there
                    // are any.
                    bang.P_BO_HANG(ref se.b_dt_sk, "so_id", b_ky_hieu);
                    bang.P_THEM_HANG(ref se.b_dt_sk, b_dt_sk);
                }
                catch
                {
                    if (b_dt_sk != null) se.b_dt_sk = b_dt_sk.Copy();
                }


                try
                {
                    // Example: rows (300, 2) and (500, 1) give 1100, so an entered 1000 becomes
                    // 1100. A row that does not parse as an integer ends the loop and keeps the
                    // partial sum.
                    for (int i = 0; i < se.b_dt_sk.Rows.Count; i++)
                    {
                        if (se.b_dt_sk.Rows[i]["so_id"].ToString() == b_ky_hieu)
                        {
                            b_tong_luong += int.Parse(se.b_dt_sk.Rows[i]["kluong"].ToString()) * int.Parse(se.b_dt_sk.Rows[i]["so_luong"].ToString());
                        }
                    }
                }
                catch { }
                if (b_tong_luong > int.Parse(b_kl))
                {
                    b_kl = b_tong_luong.ToString();
                }                

            }
            // b_qte is 1 when the form currency is USD or tn_qt is "QT", and 0 otherwise.
            int b_qte;
            if (ma_nt.Text == "USD") b_qte = 1;
            else b_qte = 0;
            if (tn_qt.Text == "QT") b_qte = 1;
            string b_loai_bp = gr_lke.ActiveRow.Cells["loai_bp"].Text;
            int b_huyen = 0;
            try
            {
                b_huyen = Cthuvien.chuyen.OBJ_I(gr_lke.ActiveRow.Cells["huyen"].Text.Trim());
            }
            catch
            {
                MessageBox.Show("Lỗi: huyện không hợp lệ");
                return;
            }
            string b_bang_cuoc = "";
            // The price table comes from ma_bcuoc when chk_dtac is checked, or "0" if nothing is
            // selected there. Otherwise it comes from the row's bang_cuoc cell.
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
                // In khai_thac mode "C" on a voucher whose b_so_id_ctu is "0", the table is first
                // cleared. The next check puts back the row's own bang_cuoc if that cell is
                // neither "0" nor empty. So a row holding "5" sends "5", and a row holding "0"
                // sends "".
                if (Cthuvien.lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                {
                    b_bang_cuoc = "";
                }
            }
            catch
            {

            }

            if (gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString() != "0" & gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString() != "")
            {
                if (Cthuvien.lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                {
                    b_bang_cuoc = gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString();
                }
            }

            // Zeroing first means a lookup that throws leaves 0 instead of the previous amount.
            gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = 0;
            string b_gui_tu = tinh_gui.Text;
            int b_ngay_ht = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);
            try
            {
                DataTable dttem = P_CUOC_CHINH(1, b_ma_kh, b_bang_cuoc, b_loai_bp, b_kl, b_noi_gui, b_huyen, b_qte, b_gui_tu, b_ngay_ht);
                // On the first grid row the form currency follows the result's ma_nt, but only
                // when that is VND or USD. A still-blank currency defaults to VND.
                if (gr_lke.ActiveRow.Index == 0)
                {
                    if (dttem.Rows[0]["ma_nt"].ToString() == "VND" || dttem.Rows[0]["ma_nt"].ToString()== "USD")
                    {
                        ma_nt.Text = dttem.Rows[0]["ma_nt"].ToString();
                    }
                    if (ma_nt.Text=="") ma_nt.Text = "VND";
                }

                int b_so_dong = 0;
                try
                {
                    // b_so_dong stays 0 when there is no active cell, which counts as the first
                    // row below.
                    b_so_dong = gr_lke.ActiveCell.Row.Index;
                }
                catch
                {

                }
                // For the listed units, the first row sets the currency and every later row must
                // return the same ma_nt. A mismatch shows a message and returns with cuoc_chinh
                // left at 0.
                if (b_ng_nhap.ma_dvi == "270" || b_ng_nhap.ma_dvi == "490" || b_ng_nhap.ma_dvi == "491" || b_ng_nhap.ma_dvi == "320"
                      || b_ng_nhap.ma_dvi == "680" || b_ng_nhap.ma_dvi == "681" || b_ng_nhap.ma_dvi == "682" || b_ng_nhap.ma_dvi == "683"
                      || b_ng_nhap.ma_dvi == "684" || b_ng_nhap.ma_dvi == "685" || b_ng_nhap.ma_dvi == "686" || b_ng_nhap.ma_dvi == "687"
                      || b_ng_nhap.ma_dvi == "688")
                {
                    if (b_so_dong == 0)
                    {
                        ma_nt.Text = dttem.Rows[0]["ma_nt"].ToString();
                    }
                    if (b_so_dong > 0)
                    {
                        if (ma_nt.Text != dttem.Rows[0]["ma_nt"].ToString())
                        {
                            MessageBox.Show("loi: Bill khác loại tiền với bill đã nhập trong chứng từ :" + "loi");
                            return;
                        }
                    }
 
                    // A USD result switches the six money columns to a display format with decimal
                    // places.
                    if (dttem.Rows[0]["ma_nt"].ToString() == "USD")
                    {
                        string b_format = "###.###.###";
                        if (b_ng_nhap.ma_dvi == "231") b_format += ".##";
                        else b_format += ".####";
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = b_format;
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = b_format;
                        gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = b_format;
                        gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = b_format;
                        gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = b_format;
                        gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = b_format;
                    }
                    

                }

                // For a net-of-VAT customer the returned freight is divided by 1.1 and rounded,
                // e.g. 110000 becomes 100000. Result columns 1, 4 and 2 go to cuoc_phat, cuoc_hx
                // and b_phu_phi.
                if (P_HOI_GOM_VAT() == "C")
                {
                    gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = Math.Round(double.Parse(dttem.Rows[0][0].ToString()) / 1.1);
                    gr_lke.ActiveRow.Cells["bang_cuoc"].Value = b_bang_cuoc;
                    gr_lke.ActiveRow.Cells["cuoc_phat"].Value = dttem.Rows[0][1].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_hx"].Value = dttem.Rows[0][4].ToString();
                    b_phu_phi = Cthuvien.chuyen.OBJ_N(dttem.Rows[0][2].ToString());
                }
                else
                {
                    gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = dttem.Rows[0][0].ToString();
                    gr_lke.ActiveRow.Cells["bang_cuoc"].Value = b_bang_cuoc;
                    gr_lke.ActiveRow.Cells["cuoc_phat"].Value = dttem.Rows[0][1].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_hx"].Value = dttem.Rows[0][4].ToString();
                    b_phu_phi = Cthuvien.chuyen.OBJ_N(dttem.Rows[0][2].ToString());
                }
                b_phu_phi = Cthuvien.chuyen.OBJ_N(dttem.Rows[0][2].ToString());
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
            // Totals are refreshed only when every step above succeeded.
            tong_cuoc1();
        }

        /// <summary>
        /// Asks CPN_HOI_GOM_VAT about the active row's ma_kh text as it stands. It returns "C" only
        /// when the first cell of the first row is "C". No rows gives "K", and so does an error,
        /// after a message.
        /// </summary>
        private string P_HOI_GOM_VAT()
        {
            string b_ket_qua = "K";
            string p_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
            object[] p_lke = { p_ma_kh };
            DataTable b_dt = new DataTable();
            try
            {
                b_dt = dbsql.Fdt_LKE(p_lke, "CPN_HOI_GOM_VAT");
                if (b_dt.Rows.Count > 0)
                {
                    if (b_dt.Rows[0][0].ToString() == "C")
                    {
                        b_ket_qua = "C";
                    }

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return b_ket_qua;
        }

        /// <summary>
        /// Same answer rule as the overload above, but for a given customer code and through
        /// CPN_HOI_VAT.
        /// </summary>
        private string P_HOI_GOM_VAT(string b_ma_kh)
        {
            string b_ket_qua = "K";

            object[] p_lke = { b_ma_kh };
            DataTable b_dt = new DataTable();
            try
            {
                b_dt = dbsql.Fdt_LKE(p_lke, "CPN_HOI_VAT");
                if (b_dt.Rows.Count > 0)
                {
                    if (b_dt.Rows[0][0].ToString() == "C")
                    {
                        b_ket_qua = "C";
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return b_ket_qua;
        }

        /// <summary>
        /// Prices the row at index b_dong and refreshes totals with tong_cuoc_dong. It skips the
        /// unit 190 conversion, the unit 210 weight sum, the tn_qt check, the currency checks and
        /// the VAT division done for the active row. Early returns leave totals untouched.
        /// </summary>
        private void cuoc_chinh_dong(int b_dong)
        {
            string b_noi_gui = gr_lke.Rows[b_dong].Cells["tinh"].Text;
            string b_ma_kh = gr_lke.Rows[b_dong].Cells["ma_kh"].Text;
            string b_kl = gr_lke.Rows[b_dong].Cells["kluong"].Text.Replace("_", "").Replace(",", "").Trim();
            se.se_nsd b_ng_nhap;
            b_ng_nhap = se.Fse_KTRA();
            if (b_kluong_kg == "1")
            {
                b_kl = (double.Parse(b_kl) * 1000).ToString();
            }
            int b_qte;
            if (ma_nt.Text == "USD") b_qte = 1;
            else b_qte = 0;
            string b_loai_bp = gr_lke.Rows[b_dong].Cells["loai_bp"].Text;
            int b_huyen = 0;
            try
            {
                b_huyen = Cthuvien.chuyen.OBJ_I(gr_lke.Rows[b_dong].Cells["huyen"].Text.Trim());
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
                // Here the table is cleared whenever khai_thac is "C", whatever b_so_id_ctu holds,
                // and it is not restored from the cell.
                if (Cthuvien.lenh.FQL_KTRA("khai_thac") == "C")
                {
                    b_bang_cuoc = "";
                }
            }
            catch
            {

            }
            gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Value = 0;
            string b_gui_tu = tinh_gui.Text;
            int b_ngay_ht = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);
            try
            {
                DataTable dttem = P_CUOC_CHINH(1, b_ma_kh, b_bang_cuoc, b_loai_bp, b_kl, b_noi_gui, b_huyen, b_qte, b_gui_tu, b_ngay_ht);
                gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Value = dttem.Rows[0][0].ToString();
                gr_lke.Rows[b_dong].Cells["bang_cuoc"].Value = b_bang_cuoc;
                gr_lke.Rows[b_dong].Cells["cuoc_phat"].Value = dttem.Rows[0][1].ToString();
                gr_lke.Rows[b_dong].Cells["cuoc_hx"].Value = dttem.Rows[0][4].ToString();
                b_phu_phi = Cthuvien.chuyen.OBJ_N(dttem.Rows[0][2].ToString());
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
        /// Returns the ma of the customer row whose ten_tat matches, taken from the row index that
        /// Fi_TIM_ROW gives.
        /// </summary>
        private string P_HOI_MA_kh(string b_ten_tat)
        {
            return Cthuvien.se.b_dt_ma_kh.Rows[Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ten_tat", b_ten_tat)]["ma"].ToString();
        }

        /// <summary>
        /// Returns the mabc column of the customer row whose ma matches.
        /// </summary>
        private string P_HOI_BCUOC(string b_ma_kh)
        {            
            return Cthuvien.se.b_dt_ma_kh.Rows[Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ma", b_ma_kh)]["mabc"].ToString();
        }

        /// <summary>
        /// Returns the ten_tat column of the customer row whose ma matches.
        /// </summary>
        private string P_HOI_TEN_TAT(string b_ma_kh)
        {
            return Cthuvien.se.b_dt_ma_kh.Rows[Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ma", b_ma_kh)]["ten_tat"].ToString();
        }

        /// <summary>
        /// Sends the ten arguments in this order to CPN_GTRI_CUOC_CHINH_1. On an error it shows a
        /// message and returns an empty table. The callers' Rows[0] then throws and lands in their
        /// own catch, which shows a second message.
        /// </summary>
        private DataTable P_CUOC_CHINH(int b_kieu, string b_ma_kh, string b_ma_dtac, string b_loai_bp, string b_kl, string b_tinh, int b_huyen, int b_qte, string b_gui_tu,int b_ngay_ht)
        {
            object[] p_lke = { b_kieu, b_ma_kh, b_ma_dtac, b_loai_bp, b_kl, b_tinh, b_huyen, b_qte, b_gui_tu, b_ngay_ht };
            DataTable b_dt = new DataTable();
            try
            {
                b_dt = dbsql.Fdt_LKE(p_lke, "CPN_GTRI_CUOC_CHINH_1");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return b_dt;
        }

        /// <summary>
        /// Prices the services in b_dv through CPN_GTRI_CUOC_DV_1 with a first argument of 2. A
        /// blank b_dv returns an empty table without a call.
        /// </summary>
        private DataTable P_CUOC_DV(int b_kieu, string b_ma_kh, string b_ma_dtac, string b_dv, string b_kl, string b_tinh, int b_huyen, int b_qte, string b_kgia, string b_cchinh, string b_noi_gui,int b_ngay_ht)
        {
            object[] p_lke = { 2, b_ma_kh, b_ma_dtac, b_dv, b_kl, b_tinh, b_huyen, b_qte, b_kgia, b_cchinh, b_noi_gui };
            DataTable b_dt = new DataTable();
            se.se_nsd b_ng_nhap;
            b_ng_nhap = se.Fse_KTRA();


                try
                {
                    if (b_dv.Trim() != "")
                    {
                        b_dt = dbsql.Fdt_LKE(p_lke, "CPN_GTRI_CUOC_DV_1");
                    }
                }
                catch (Exception ex)
                {
                    // An error is returned as a one-column "loi" table holding the message.
                    // Callers test Columns.Count == 1 to detect it.
                    b_dt.Columns.Add("loi");
                    b_dt.Rows.Add();
                    b_dt.Rows[0][0] = ex.Message;
                }
           
            return b_dt;
        }

        /// <summary>
        /// Same contract as P_CUOC_DV, but it sends b_chxa after b_cchinh and calls
        /// CPN_GTRI_CUOC_DV_1_803.
        /// </summary>
        private DataTable P_CUOC_DV_803(int b_kieu, string b_ma_kh, string b_ma_dtac, string b_dv, string b_kl, string b_tinh, int b_huyen, int b_qte, string b_kgia, string b_cchinh, string b_chxa, string b_noi_gui,int b_ngay_ht)
        {
            object[] p_lke = { 2, b_ma_kh, b_ma_dtac, b_dv, b_kl, b_tinh, b_huyen, b_qte, b_kgia, b_cchinh, b_chxa, b_noi_gui };
            DataTable b_dt = new DataTable();
            se.se_nsd b_ng_nhap;
            b_ng_nhap = se.Fse_KTRA();


            try
            {
                if (b_dv.Trim() != "")
                {
                    b_dt = dbsql.Fdt_LKE(p_lke, "CPN_GTRI_CUOC_DV_1_803");
                }
            }
            catch (Exception ex)
            {
                b_dt.Columns.Add("loi");
                b_dt.Rows.Add();
                b_dt.Rows[0][0] = ex.Message;
            }
            

            return b_dt;
        }

        /// <summary>
        /// Sets cuoc_bs of the active row to the sum of three amounts: services already priced in
        /// se.dv_gt for this so_hieu, services still to price, and the COD charge. cuoc_phat_bs
        /// gets the matching cuoc_dtac sums.
        /// </summary>
        private void cuoc_bs1()
        {
            // tinh cuoc bo sung cho dv ghi them

            try
            {
                se.se_nsd b_ng_nhap;
                b_ng_nhap = se.Fse_KTRA();
                double b_tong = 0;
                double b_tong_dtac = 0;
                double b_tong_da_tinh = 0;
                double b_tong_dtac_da_tinh = 0;
                DataTable b_dt = new DataTable();
                string b_dv = gr_lke.ActiveRow.Cells["vung_sau"].Text;
                string b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                try
                {
                    if (Cthuvien.se.dv_gt.Rows.Count > 0)
                    {
                        // Each dv_gt row with this so_hieu adds its cuoc and cuoc_dtac, and its ma
                        // is cut from the list. Example: "A,B,C" with B priced at 5000 becomes
                        // "A,,C", then "A,C", and b_tong_da_tinh is 5000.
                        for (int i = 0; i < Cthuvien.se.dv_gt.Rows.Count; i++)
                        {
                            if (Cthuvien.se.dv_gt.Rows[i]["so_hieu"].ToString() == b_so_hieu)
                            {
                                b_tong_da_tinh += chuyen.OBJ_N(Cthuvien.se.dv_gt.Rows[i]["cuoc"].ToString());
                                b_dv = System.Text.RegularExpressions.Regex.Replace(b_dv, Cthuvien.se.dv_gt.Rows[i]["ma"].ToString(), "");
                                b_tong_dtac_da_tinh += chuyen.OBJ_N(Cthuvien.se.dv_gt.Rows[i]["cuoc_dtac"].ToString());
                            }
                        }
                        b_dv = System.Text.RegularExpressions.Regex.Replace(b_dv, ",,", ",");
                        // If the list ends up empty, Substring throws and the catch keeps it
                        // empty. The already-priced sums are kept and no new lookup is made.
                        if (b_dv.Substring(0, 1) == ",") b_dv = b_dv.Substring(1);
                    }
                }
                catch (Exception)
                {

                }
                if (b_dv.Trim() != "")
                {
                    // tinh lai cuoc dv ghi them
                    string b_ma_bc = "";
                    try
                    {
                        b_ma_bc = ma_bcuoc.SelectedValue.ToString();
                    }
                    catch
                    {

                    }

                    // The ma_bcuoc table is cleared in khai_thac mode "C" when b_so_id_ctu is "0",
                    // the same condition used for the main freight.
                    try
                    {
                        if (Cthuvien.lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                        {
                            b_ma_bc = "";
                        }
                    }
                    catch
                    {

                    }
                    string b_kl = gr_lke.ActiveRow.Cells["kluong"].Text.Replace(",", "");
                    if (b_kluong_kg == "1")
                    {
                        b_kl = (double.Parse(b_kl) * 1000).ToString();
                    }
                    string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                    if (b_ng_nhap.ma_dvi == "190")
                    {
                        b_ma_kh = P_HOI_MA_kh(b_ma_kh);
                    }
                    string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
                    int b_huyen = 0;
                    // The district flag is 1 only when the huyen cell is exactly "1", and 0
                    // otherwise. b_qte is 1 for any currency other than VND.
                    if (gr_lke.ActiveRow.Cells["huyen"].Text == "1") b_huyen = 1;
                    int b_qte = 0;
                    string b_loai_dv = b_dv;
                    if (ma_nt.Text != "VND") b_qte = 1;
                    b_loi_dv = "";

                    string b_noi_gui = tinh_gui.Text;
                    int b_ngay_ht = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);
                    try
                    {
                        if (b_loai_dv.Trim() != "")
                        {
                            string b_cuoc_chinh1 = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Replace(",", "");

                            string b_ma_kh1 = gr_lke.ActiveRow.Cells["ma_kh"].Text.Replace(",", "");
                            // Unit 803 with this one customer code uses the 803 procedure, which
                            // also receives the row's cuoc_hx.
                            if (b_ng_nhap.ma_dvi == "803" && b_ma_kh1=="RONGXIN")
                            {
                                string b_cuoc_hx = gr_lke.ActiveRow.Cells["cuoc_hx"].Text.Replace(",", "");
                                b_dt = P_CUOC_DV_803(2, b_ma_kh, b_ma_bc, b_loai_dv, b_kl, b_tinh, b_huyen, b_qte, "0", b_cuoc_chinh1, b_cuoc_hx, b_noi_gui, b_ngay_ht);
                            }
                            else
                            {
                                b_dt = P_CUOC_DV(2, b_ma_kh, b_ma_bc, b_loai_dv, b_kl, b_tinh, b_huyen, b_qte, "0", b_cuoc_chinh1, b_noi_gui, b_ngay_ht);
                            }
                            // A one-column result is the error table. Unit 220 continues with
                            // b_tong at 0. Other units show the message and return without
                            // changing cuoc_bs.
                            if (b_dt.Columns.Count == 1)
                            {
                                if (b_ng_nhap.ma_dvi == "220")
                                {
                                }
                                else
                                {
                                    MessageBox.Show(b_dt.Rows[0]["loi"].ToString());
                                    return;
                                }
                                
                            }
                            else
                            {
                                // Sums cuoc and cuoc_dtac over the returned rows and keeps them in
                                // the b_tem_cuoc_dv fields. It then tags each row with so_hieu and
                                // kgia "0" so they can be replaced per consignment.
                                b_tong = bang.Fn_TIM_TONG(b_dt, "cuoc");
                                b_tong_dtac = bang.Fn_TIM_TONG(b_dt, "cuoc_dtac");
                                b_tem_cuoc_dv = b_tong;
                                b_tem_cuoc_dv_dtac = b_tong_dtac;
                                bang.P_THEM_COL(ref b_dt, "so_hieu", b_so_hieu);
                                bang.P_THEM_COL(ref b_dt, "kgia", "0");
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
                        // Replaces this so_hieu's rows in b_dt_dv_cd. If that throws, b_dt_dv_cd
                        // becomes a copy of only these rows.
                        bang.P_BO_HANG(ref b_dt_dv_cd, "so_hieu", b_so_hieu);
                        bang.P_THEM_HANG(ref b_dt_dv_cd, b_dt);
                    }
                    catch
                    {
                        b_dt_dv_cd = b_dt.Copy();
                    }
                }
                else
                    b_tong = 0;
                // tinh_cuoc_cod_tem is called before the COD fields are read. Example: new
                // services 12000, COD 8000 and already priced 5000 give cuoc_bs 25000.
                tinh_cuoc_cod_tem();
                b_tong += b_tem_cuoc_cod + b_tong_da_tinh;
                b_tong_dtac += b_tem_cuoc_cod_dtac + b_tong_dtac_da_tinh;
                gr_lke.ActiveRow.Cells["cuoc_bs"].Value = b_tong;
                gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = b_tong_dtac;

            }
            catch (Exception)
            {
                // Any other error sets cuoc_bs to 0 and leaves cuoc_phat_bs as it was.
                gr_lke.ActiveRow.Cells["cuoc_bs"].Value = 0;
            }
        }

        /// <summary>
        /// Runs the same service pricing as cuoc_bs1 but only fills b_tem_cuoc_dv and
        /// b_tem_cuoc_dv_dtac. It does not touch the grid or b_dt_dv_cd, adds no COD, and has no
        /// 803 path.
        /// </summary>
        private void cuoc_bs_temp()
        {

            se.se_nsd b_ng_nhap;
            b_ng_nhap = se.Fse_KTRA();
            // Reset first, so an empty list, an error table or an exception leaves both totals at
            // 0.
            b_tem_cuoc_dv = 0;
            b_tem_cuoc_dv_dtac = 0;

            try
            {
                double b_tong = 0;
                double b_tong_dtac = 0;
                double b_tong_da_tinh = 0;
                double b_tong_dtac_da_tinh = 0;
                DataTable b_dt = new DataTable();
                string b_dv = gr_lke.ActiveRow.Cells["vung_sau"].Text;
                string b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                try
                {
                    if (Cthuvien.se.dv_gt.Rows.Count > 0)
                    {
                        for (int i = 0; i < Cthuvien.se.dv_gt.Rows.Count; i++)
                        {
                            if (Cthuvien.se.dv_gt.Rows[i]["so_hieu"].ToString() == b_so_hieu)
                            {
                                b_tong_da_tinh += chuyen.OBJ_N(Cthuvien.se.dv_gt.Rows[i]["cuoc"].ToString());
                                b_dv = System.Text.RegularExpressions.Regex.Replace(b_dv, Cthuvien.se.dv_gt.Rows[i]["ma"].ToString(), "");
                                b_tong_dtac_da_tinh += chuyen.OBJ_N(Cthuvien.se.dv_gt.Rows[i]["cuoc_dtac"].ToString());
                            }
                        }
                        b_dv = System.Text.RegularExpressions.Regex.Replace(b_dv, ",,", ",");
                        if (b_dv.Substring(0, 1) == ",") b_dv = b_dv.Substring(1);
                    }
                }
                catch (Exception)
                {

                }
                if (b_dv.Trim() != "")
                {
                    // tinh lai cuoc dv ghi them
                    string b_ma_bc = "";
                    try
                    {
                        b_ma_bc = ma_bcuoc.SelectedValue.ToString();
                    }
                    catch
                    {

                    }

                    try
                    {
                        if (Cthuvien.lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                        {
                            b_ma_bc = "";
                        }
                    }
                    catch
                    {

                    }
                    string b_kl = gr_lke.ActiveRow.Cells["kluong"].Text.Replace(",", "");
                    if (b_kluong_kg == "1")
                    {
                        b_kl = (double.Parse(b_kl) * 1000).ToString();
                    }
                    string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                    if (b_ng_nhap.ma_dvi == "190")
                    {
                        b_ma_kh = P_HOI_MA_kh(b_ma_kh);
                    }
                    string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
                    string b_cuoc_chinh = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Replace(",", "");
                    int b_huyen = 0;
                    if (gr_lke.ActiveRow.Cells["huyen"].Text == "1") b_huyen = 1;
                    int b_qte = 0;
                    string b_loai_dv = b_dv;
                    if (ma_nt.Text != "VND") b_qte = 1;
                    b_loi_dv = "";

                    string b_noi_gui = tinh_gui.Text;
                    int b_ngay_ht = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);
                    try
                    {
                        if (b_loai_dv.Trim() != "")
                        {
                            b_dt = P_CUOC_DV(2, b_ma_kh, b_ma_bc, b_loai_dv, b_kl, b_tinh, b_huyen, b_qte, "0", b_cuoc_chinh, b_noi_gui, b_ngay_ht);
                            // An error table shows its message and returns with b_loi_dv still "".
                            // b_loi_dv becomes "loi" only when an exception is caught below.
                            if (b_dt.Columns.Count == 1)
                            {
                                MessageBox.Show(b_dt.Rows[0]["loi"].ToString());
                                return;
                            }
                            b_tong = bang.Fn_TIM_TONG(b_dt, "cuoc");
                            b_tong_dtac = bang.Fn_TIM_TONG(b_dt, "cuoc_dtac");
                            b_tem_cuoc_dv = b_tong;
                            b_tem_cuoc_dv_dtac = b_tong_dtac;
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
                    b_tong = 0;

            }
            catch (Exception)
            {

                b_tem_cuoc_dv = 0;
                b_tem_cuoc_dv_dtac = 0;
            }
        }
    }
}
