/*
 * Works out the money cells of the voucher grid gr_lke one row at a time. cuoc_chinh1 handles the
 * active row and cuoc_chinh_dong handles a given row index. Each gathers weight, province,
 * district, customer and tariff code, calls P_CUOC_CHINH, writes the main freight, the partner
 * charge and related cells, then hands off to tong_cuoc1 or tong_cuoc_dong. cuoc_bs1, cuoc_bs_temp
 * and cuoc_bs_dong price the comma-separated service list in vung_sau: services already priced in
 * the shared table Cthuvien.se.dv_gt are dropped from the list and their stored charges are added,
 * the rest go through P_CUOC_DV, and COD amounts are added on top. Form-level state is shared
 * across calls: b_phu_phi, b_tem_cuoc_dv and its partner twin, b_dt_dv_cd, b_loi_dv, b_kluong_kg
 * and b_so_id_ctu. Because the service pricing in cuoc_bs1 and cuoc_bs_temp reads the row's
 * cuoc_chinh cell, the main freight has to be in that cell before they run.
 */
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Data;
using System.Text.RegularExpressions;
using System.Windows.Forms;


namespace QuameFen.Forms.GD
{
    public partial class giao_dich_ad_moi : fnhap
    {
        #region cuoc_chinh
        /// <summary>
        /// Prices the main freight of the active row. For unit 210 the weight may first be raised
        /// to the total of the item lines. It then picks a tariff code, queries the tariff, checks
        /// currency and missing-tariff rules, writes the cells and finally calls tong_cuoc1.
        /// Returns taken after cuoc_chinh is zeroed leave that cell at 0 and skip the totals.
        /// </summary>
        private void cuoc_chinh1()
        {
            string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
            string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
            // Underscores and thousands commas are removed so the text parses, e.g. "1,250_"
            // becomes "1250". An empty or non-numeric weight makes double.Parse below throw
            // outside any try, so the exception leaves this method.
            string b_kl = gr_lke.ActiveRow.Cells["kluong"].Text.Replace("_", "").Replace(",", "").Trim();
            // When b_kluong_kg is "1" the entered weight is multiplied by 1000 before it is sent
            // to the tariff query, e.g. "2.5" becomes "2500".
            if (b_kluong_kg == "1")
            {
                b_kl = (double.Parse(b_kl) * 1000).ToString();
            }
            // The session object from Fse_KTRA supplies ma_dvi, the unit code that every
            // unit-specific branch below compares against.
            se.se_nsd ptrinh = Cthuvien.se.Fse_KTRA();
            int b_qte;
            string b_loai_bp;
            int b_huyen;
            string b_ma_bcuoc, b_noi_gui;
            int b_ngay_ht;
            // Only for unit "210": the weight can be replaced by the total taken from the item
            // lines for this row's so_id, held in the shared table Cthuvien.se.b_dt_sk.
            if (ptrinh.ma_dvi == "210")
            {

                string sss = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                int sl = 0;
                DataTable dt2 = null;
                // dong_kt stays -1 when the search throws, which sends control to the database
                // branch.
                int dong_kt = -1;
                try
                {
                    dong_kt = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_sk, "so_id", sss);
                }
                catch
                {
                }
                // If the shared table already holds lines for this so_id, they are filtered into
                // dt2. Otherwise they are loaded with CPN_SK_XEM, but only when so_id is above
                // 100000, so smaller ids leave dt2 null.
                if (dong_kt >= 0)
                {
                    dt2 = Cthuvien.bang.Fdt_LOC(Cthuvien.se.b_dt_sk, "so_id", sss);
                }
                else
                {
                    if (double.Parse(sss) > 100000)
                    {
                        try
                        {
                            object[] kieu12 = new object[] { sss };
                            dt2 = dbsql.Fdt_LKE(kieu12, "CPN_SK_XEM");
                        }
                        catch
                        {
                        }
                    }
                }
                try
                {
                    // This so_id's lines are removed from the shared table and dt2 is appended, so
                    // the table holds one current set per so_id. If either call throws, the whole
                    // shared table is replaced by a copy of dt2 when dt2 exists, which drops the
                    // lines of every other so_id.
                    Cthuvien.bang.P_BO_HANG(ref Cthuvien.se.b_dt_sk, "so_id", sss);
                    Cthuvien.bang.P_THEM_HANG(ref Cthuvien.se.b_dt_sk, dt2);
                }
                catch
                {
                    if (dt2 != null)
                    {
                        Cthuvien.se.b_dt_sk = dt2.Copy();
                    }
                }
                try
                {
                    for (int i = 0; i < Cthuvien.se.b_dt_sk.Rows.Count; i++)
                    {
                        if (Cthuvien.se.b_dt_sk.Rows[i]["so_id"].ToString() == sss)
                        {
                            sl += int.Parse(Cthuvien.se.b_dt_sk.Rows[i]["kluong"].ToString()) * int.Parse(Cthuvien.se.b_dt_sk.Rows[i]["so_luong"].ToString());
                        }
                    }
                }
                catch
                {
                }
                // The item total replaces the entered weight only when it is larger: entered 1000
                // with sum 1100 gives 1100, while entered 1500 keeps 1500.
                if (sl > int.Parse(b_kl))
                {
                    b_kl = sl.ToString();
                }
            }
            // b_qte is 1 when the voucher currency is USD or tn_qt reads "QT", otherwise 0; it
            // goes to the tariff query.
            if (ma_nt.Text == "USD") b_qte = 1;
            else b_qte = 0;
            if (tn_qt.Text == "QT") b_qte = 1;
            b_loai_bp = gr_lke.ActiveRow.Cells["loai_bp"].Text;
            b_huyen = 0;
            try
            {
                // An unparsable district shows an error and returns before any cell is changed.
                b_huyen = chuyen.OBJ_I(gr_lke.ActiveRow.Cells["huyen"].Text.Trim());
            }
            catch
            {
                MessageBox.Show("Lỗi: huyện không hợp lệ");
                return;
            }
            b_ma_bcuoc = "";
            // With chk_dtac checked, the code comes from the ma_bcuoc combo, and "0" is used when
            // nothing is selected because SelectedValue.ToString() then throws. Otherwise it comes
            // from the row's bang_cuoc cell.
            if (chk_dtac.Checked)
            {
                try
                {
                    b_ma_bcuoc = ma_bcuoc.SelectedValue.ToString();
                }
                catch
                {
                    b_ma_bcuoc = "0";
                }
            }
            else
            {
                b_ma_bcuoc = gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString();
            }
            // When the khai_thac setting is "C" and b_so_id_ctu is "0", the chosen code is
            // cleared. The next block then puts back the row's own bang_cuoc when it is neither
            // "0" nor empty. For example, bang_cuoc "5" sends "5", while bang_cuoc "0" sends "".
            try
            {
                if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                {
                    b_ma_bcuoc = "";//gt_moi
                }
            }
            catch { }
            if (gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString() != "0" & gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString() != "")
            {
                if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                {
                    b_ma_bcuoc = gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString();
                }
            }
            // Zeroed before the query, so a failure or abort after this point leaves 0 rather than
            // the previous freight.
            gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = 0;
            b_noi_gui = tinh_gui.Text;
            b_ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
            try
            {
                // Result columns are read by position: 0 is the main freight, 1 goes to cuoc_phat,
                // 2 to b_phu_phi and 4 to cuoc_hx. If P_CUOC_CHINH failed it returns an empty
                // table, and Rows[0] then throws into the generic handler below, which shows a
                // second message.
                DataTable dt = P_CUOC_CHINH(1, b_ma_kh, b_ma_bcuoc, b_loai_bp, b_kl, b_tinh, b_huyen, b_qte, b_noi_gui, b_ngay_ht);
                //Lan dau tien xac dinh loai tien
                if (gr_lke.ActiveRow.Index == 0)
                {
                    // On the first grid row the currency box takes the tariff's ma_nt, defaulting
                    // to "VND" when that is empty.
                    ma_nt.Text = dt.Rows[0]["ma_nt"].ToString();
                    if (ma_nt.Text == "") ma_nt.Text = "VND";
                }
                //Kiem tra kiu tien khi xac dinh cac bill
                int dong_hien_tai = 0;
                try
                {
                    // dong_hien_tai stays 0 when there is no active cell, so that case is handled
                    // as the first bill.
                    dong_hien_tai = gr_lke.ActiveCell.Row.Index;
                }
                catch { }
                // For these units the first bill sets the currency, and any later bill whose
                // tariff currency differs aborts with a message. That abort leaves cuoc_chinh at 0
                // and skips the totals.
                if (ptrinh.ma_dvi == "270" || ptrinh.ma_dvi == "490" || ptrinh.ma_dvi == "320" || ptrinh.ma_dvi == "680" || ptrinh.ma_dvi == "681"
                    || ptrinh.ma_dvi == "682" || ptrinh.ma_dvi == "683" || ptrinh.ma_dvi == "684" || ptrinh.ma_dvi == "685" || ptrinh.ma_dvi == "686" || ptrinh.ma_dvi == "687" || ptrinh.ma_dvi == "688")
                {
                    //Xac dinh lai kieu tien
                    //Neu nhap bill dau tien
                    if (dong_hien_tai == 0)
                    {
                        ma_nt.Text = dt.Rows[0]["ma_nt"].ToString();
                    }
                    //Neu khoong phai bill dau tien
                    if (dong_hien_tai > 0)
                    {
                        if (ma_nt.Text != dt.Rows[0]["ma_nt"].ToString())
                        {
                            MessageBox.Show("loi: Bill khác loại tiền với bill đã nhập trong chứng từ :loi");
                            return;
                        }
                    }
                    //Thiet lap lai format ngoai te
                    if (dt.Rows[0]["ma_nt"].ToString() == "USD")
                    {
                        // For USD results the six money columns get the same display format: the
                        // base pattern plus ".##" for unit 231, or ".####" for every other unit.
                        string format = "###.###.###";
                        if (ptrinh.ma_dvi == "231")
                            format = format + ".##";
                        else
                            format = format + ".####";
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = format;
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = format;
                        gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = format;
                        gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = format;
                        gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = format;
                        gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = format;
                    }
                }

                //Bo qua TTHY
                if (ptrinh.ma_dvi == "250" && (b_ma_kh == "TTHY" || b_ma_kh == "TTCM" || b_ma_kh == "TTHCM" || b_ma_kh == "TTBG" || b_ma_kh == "TTBN"))
                {
                }
                else
                {
                    //Bo qua :EMS ngoai nuoc
                    if (ptrinh.ma_dvi == "520" || ptrinh.ma_dvi == "720" || ptrinh.ma_dvi == "740" || ptrinh.ma_dvi == "741" || ptrinh.ma_dvi == "150"
                        || ptrinh.ma_dvi == "641" || ptrinh.ma_dvi == "320" || ptrinh.ma_dvi == "540" || ptrinh.ma_dvi == "330" || ptrinh.ma_dvi == "310" || ptrinh.ma_dvi == "631" || ptrinh.ma_dvi == "160")
                    {
                    }
                    //San pham ma khong khai cuoc
                    else if (dt.Rows[0][0].ToString() == "0")
                    {
                        // Outside the skipped unit and customer lists, a freight of "0" counts as
                        // no tariff defined. The method returns with cuoc_chinh still 0 and
                        // without totals.
                        MessageBox.Show("Lỗi: chưa khai cước");
                        return;
                    }
                }
                //Cuoc gom VAT: quy doi lai cuoc chinh
                if (P_HOI_GOM_VAT() == "C")
                {
                    // When P_HOI_GOM_VAT answers "C", the tariff figure is divided by 1.1 and
                    // rounded to a whole number, e.g. 55000 becomes 50000. Math.Round here rounds
                    // halves to even. The other cells are filled the same way as in the plain
                    // branch.
                    gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = Math.Round((double.Parse(dt.Rows[0][0].ToString()) / 1.1), 0);
                    gr_lke.ActiveRow.Cells["bang_cuoc"].Value = b_ma_bcuoc;
                    gr_lke.ActiveRow.Cells["cuoc_phat"].Value = dt.Rows[0][1].ToString();
                    //Them phu uu chien
                    gr_lke.ActiveRow.Cells["cuoc_hx"].Value = dt.Rows[0][4].ToString();
                    //Them phu uu chien
                    b_phu_phi = chuyen.OBJ_N(dt.Rows[0][2].ToString());
                }
                else
                {
                    // Without that conversion, the tariff figure is stored exactly as the query
                    // returned it.
                    gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = dt.Rows[0][0].ToString();
                    gr_lke.ActiveRow.Cells["bang_cuoc"].Value = b_ma_bcuoc;
                    gr_lke.ActiveRow.Cells["cuoc_phat"].Value = dt.Rows[0][1].ToString();
                    //Them phu uu chien
                    gr_lke.ActiveRow.Cells["cuoc_hx"].Value = dt.Rows[0][4].ToString();
                    //Them phu uu chien
                    b_phu_phi = chuyen.OBJ_N(dt.Rows[0][2].ToString());
                }
            }
            catch (System.Data.SqlClient.SqlException oExcep)
            {
                // Database and other errors show their message and return, so tong_cuoc1 is not
                // run and cuoc_chinh stays 0.
                MessageBox.Show("loi: " + oExcep.Message);
                return;
            }
            catch (Exception sbExcep)
            {
                MessageBox.Show("loi: " + sbExcep.Message);
                return;
            }
            // Totals are recomputed only after every step above has succeeded.
            tong_cuoc1();
        }

        /// <summary>
        /// Prices row b_dong the same way as cuoc_chinh1, but leaves out the unit 210 item-weight
        /// step, the currency checks, the column formatting and the 1.1 division. b_qte here
        /// depends only on the currency box, not on tn_qt, and a shorter list of units skips the
        /// missing-tariff check. It ends with tong_cuoc_dong(b_dong).
        /// </summary>
        private void cuoc_chinh_dong(int b_dong)
        {
            string b_tinh = gr_lke.Rows[b_dong].Cells["tinh"].Text;
            string b_ma_kh = gr_lke.Rows[b_dong].Cells["ma_kh"].Text;
            string b_kl = gr_lke.Rows[b_dong].Cells["kluong"].Text.Replace("_", "").Replace(",", "").Trim();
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
                b_huyen = chuyen.OBJ_I(gr_lke.Rows[b_dong].Cells["huyen"].Text.Trim());
            }
            catch
            {
                MessageBox.Show("Lỗi: huyện không hợp lệ");
                return;
            }
            string b_ma_bcuoc = "";
            if (chk_dtac.Checked)
            {
                try
                {
                    b_ma_bcuoc = ma_bcuoc.SelectedValue.ToString();
                }
                catch
                {
                    b_ma_bcuoc = "0";
                }
            }
            else
            {
                b_ma_bcuoc = gr_lke.Rows[b_dong].Cells["bang_cuoc"].Value.ToString();
            }
            try
            {
                // Here the khai_thac "C" setting clears the code whatever b_so_id_ctu holds, and
                // nothing restores it. Under that setting the query always gets an empty code, and
                // bang_cuoc is overwritten with "".
                if (lenh.FQL_KTRA("khai_thac") == "C")//gt_mi
                {
                    b_ma_bcuoc = "";
                }
            }
            catch { }
            gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Value = 0;
            string b_noi_gui = tinh_gui.Text;
            int b_ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
            se.se_nsd ptrinh = Cthuvien.se.Fse_KTRA();
            try
            {
                DataTable dt = P_CUOC_CHINH(1, b_ma_kh, b_ma_bcuoc, b_loai_bp, b_kl, b_tinh, b_huyen, b_qte, b_noi_gui, b_ngay_ht);
                //Bo qua TTHY
                if (ptrinh.ma_dvi == "250" && (b_ma_kh == "TTHY" || b_ma_kh == "TTCM" || b_ma_kh == "TTHCM" || b_ma_kh == "TTBG" || b_ma_kh == "TTBN"))
                {
                }
                else
                {
                    //Bo qua :EMS ngoai nuoc
                    if (ptrinh.ma_dvi == "520" || ptrinh.ma_dvi == "740" || ptrinh.ma_dvi == "741" || ptrinh.ma_dvi == "641" || ptrinh.ma_dvi == "320")
                    {
                    }
                    //San pham ma khong khai cuoc
                    else if (dt.Rows[0][0].ToString() == "0")
                    {
                        MessageBox.Show("Lỗi: chưa khai cước");
                        return;
                    }
                }
                // Stores the query result directly, without the 1.1 division used in cuoc_chinh1.
                gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Value = dt.Rows[0][0].ToString();
                gr_lke.Rows[b_dong].Cells["bang_cuoc"].Value = b_ma_bcuoc;
                gr_lke.Rows[b_dong].Cells["cuoc_phat"].Value = dt.Rows[0][1].ToString();
                //Them phu uu chien
                gr_lke.Rows[b_dong].Cells["cuoc_hx"].Value = dt.Rows[0][4].ToString();
                //Them phu uu chien
                b_phu_phi = chuyen.OBJ_N(dt.Rows[0][2].ToString());
            }
            catch (System.Data.SqlClient.SqlException oExcep)
            {
                MessageBox.Show("loi: " + oExcep.Message);
                return;
            }
            catch (Exception sbExcep)
            {
                MessageBox.Show("loi: " + sbExcep.Message);
                return;
            }
            tong_cuoc_dong(b_dong);
        }
        /// <summary>
        /// Packs the ten arguments in the order CPN_GTRI_CUOC_CHINH_1 takes them and runs it
        /// through dbsql.Fdt_LKE. On any exception it shows the message and returns the new empty
        /// table, so callers that read Rows[0] fail and reach their own handlers.
        /// </summary>
        private DataTable P_CUOC_CHINH(int b_kieu, string b_ma_kh, string b_ma_dtac, string b_loai_bp, string b_kl, string b_tinh, int b_huyen, int b_qte, string b_gui_tu, int b_ngay_ht)
        {
            object[] kieu12 =
				{
					b_kieu,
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
            DataTable dt = new DataTable();
            try
            {
                dt = dbsql.Fdt_LKE(kieu12, "CPN_GTRI_CUOC_CHINH_1");
            }
            catch (Exception oExcep)
            {
                MessageBox.Show(oExcep.Message);
            }
            return dt;
        }
        #endregion
        #region cuoc_bs
        /// <summary>
        /// Computes the active row's extra-service charge. That is the priced services, plus the
        /// COD amount from tinh_cuoc_cod_tem, plus charges already stored in dv_gt for this
        /// so_hieu. It writes cuoc_bs and cuoc_phat_bs and keeps the priced lines in b_dt_dv_cd.
        /// Any uncaught exception sets cuoc_bs to 0.
        /// </summary>
        private void cuoc_bs1()
        {
            try
            {
                se.se_nsd ptrinh = Cthuvien.se.Fse_KTRA();
                double b_cuoc, b_cuoc_dtac, b_cuoc_all, b_cuoc_all_dtac;
                b_cuoc = 0;
                b_cuoc_dtac = 0;
                b_cuoc_all = 0;
                b_cuoc_all_dtac = 0;
                DataTable dt = new DataTable();
                string b_dv = gr_lke.ActiveRow.Cells["vung_sau"].Text;
                string b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                try
                {
                    // Each dv_gt row with this so_hieu adds its cuoc and cuoc_dtac and removes its
                    // code from the list, using the code as a regex pattern. For example,
                    // "BP,COD,PTT" minus "COD" becomes "BP,,PTT" and then "BP,PTT", and "COD,BP"
                    // becomes ",BP" and then "BP".
                    if (Cthuvien.se.dv_gt.Rows.Count > 0)
                    {
                        for (int i = 0; i < Cthuvien.se.dv_gt.Rows.Count; i++)
                        {
                            if (Cthuvien.se.dv_gt.Rows[i]["so_hieu"].ToString() == b_so_hieu)
                            {
                                b_cuoc_all += chuyen.OBJ_N(Cthuvien.se.dv_gt.Rows[i]["cuoc"].ToString());
                                b_dv = Regex.Replace(b_dv, Cthuvien.se.dv_gt.Rows[i]["ma"].ToString(), "");
                                b_cuoc_all_dtac = b_cuoc_all_dtac + chuyen.OBJ_N(Cthuvien.se.dv_gt.Rows[i]["cuoc_dtac"].ToString());
                            }
                        }
                        b_dv = Regex.Replace(b_dv, "\\,\\,", ",");
                        // If every code was removed the list is empty, Substring throws, and the
                        // empty catch leaves b_dv "", which skips pricing. An earlier throw in the
                        // loop likewise keeps the totals gathered so far.
                        if (b_dv.Substring(0, 1) == ",") b_dv = b_dv.Substring(1);
                    }
                }
                catch (Exception)
                {
                }
                if (b_dv.Trim() != "")
                {
                    //tinh dv co ban
                    string b_ma_bcuoc = "";
                    try
                    {
                        // The code always comes from the combo here, whatever chk_dtac holds, and
                        // stays "" when nothing is selected. It is then cleared under khai_thac
                        // "C" with b_so_id_ctu "0", as in cuoc_chinh1.
                        b_ma_bcuoc = ma_bcuoc.SelectedValue.ToString();
                    }
                    catch { }
                    try
                    {
                        if (Cthuvien.lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                        {
                            b_ma_bcuoc = "";//gt_moi
                        }
                    }
                    catch { }
                    // Only commas are stripped here, not underscores, before the same ×1000
                    // scaling.
                    string b_kl = gr_lke.ActiveRow.Cells["kluong"].Text.Replace(",", "");
                    if (b_kluong_kg == "1")
                    {
                        b_kl = (double.Parse(b_kl) * 1000).ToString();
                    }
                    string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                    string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
                    // The current cuoc_chinh text, minus commas, is passed as b_cchinh, so main
                    // freight must already be in the cell.
                    string b_cchinh = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Replace(",", "");
                    int b_huyen = 0;
                    // District counts as 1 only when the text is exactly "1"; any other value
                    // sends 0. b_qte is 1 for any currency other than VND.
                    if (gr_lke.ActiveRow.Cells["huyen"].Text == "1") b_huyen = 1;
                    int b_qte = 0;
                    string b_dv1 = b_dv;
                    if (ma_nt.Text != "VND") b_qte = 1;
                    b_loi_dv = "";
                    string b_noi_gui = tinh_gui.Text;
                    int b_ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
                    try
                    {
                        if (b_dv1.Trim() != "")
                        {
                            dt = P_CUOC_DV(2, b_ma_kh, b_ma_bcuoc, b_dv1, b_kl, b_tinh, b_huyen, b_qte, "0", b_cchinh, b_noi_gui, b_ngay_ht);
                            // A one-column result is P_CUOC_DV's error table. Unit 220 carries on
                            // with this query's charge at 0, and every other unit shows the
                            // message and returns without writing cuoc_bs.
                            if (dt.Columns.Count == 1)
                            {
                                if (ptrinh.ma_dvi == "220")
                                {
                                }
                                else
                                {
                                    //San pham ma khong khai cuoc DV
                                    MessageBox.Show(dt.Rows[0]["loi"].ToString());
                                    return;
                                }
                            }
                            else
                            {
                                // The cuoc and cuoc_dtac lines are summed and kept in
                                // b_tem_cuoc_dv and b_tem_cuoc_dv_dtac. Columns so_hieu and kgia
                                // "0" are added so the lines can be merged into b_dt_dv_cd by
                                // bill.
                                b_cuoc = Cthuvien.bang.Fn_TIM_TONG(dt, "cuoc");
                                b_cuoc_dtac = Cthuvien.bang.Fn_TIM_TONG(dt, "cuoc_dtac");
                                b_tem_cuoc_dv = b_cuoc;
                                b_tem_cuoc_dv_dtac = b_cuoc_dtac;
                                bang.P_THEM_COL(ref dt, "so_hieu", b_so_hieu);
                                bang.P_THEM_COL(ref dt, "kgia", "0");
                            }
                        }
                    }
                    catch (Exception oExep)
                    {
                        // b_loi_dv is set to "loi" so other code can see the failure, and the
                        // method returns before cuoc_bs is written, leaving its previous value.
                        MessageBox.Show(oExep.Message);
                        b_loi_dv = "loi";
                        return;
                    }
                    try
                    {
                        // This bill's old lines in b_dt_dv_cd are replaced by the new ones. If
                        // that throws, b_dt_dv_cd becomes a copy of dt alone, dropping every other
                        // bill's lines.
                        bang.P_BO_HANG(ref b_dt_dv_cd, "so_hieu", b_so_hieu);
                        bang.P_THEM_HANG(ref b_dt_dv_cd, dt);
                    }
                    catch
                    {
                        b_dt_dv_cd = dt.Copy();
                    }
                }
                else b_cuoc = 0;
                // Called even when no service was priced. The b_tem_cuoc_cod figures it leaves are
                // added just below.
                tinh_cuoc_cod_tem();
                if (P_HOI_PPNL_DV() == "C")
                {
                }
                // Example: priced services 20000, COD 15000 and stored charges 5000 put 40000 in
                // cuoc_bs. The partner figures are summed the same way into cuoc_phat_bs.
                b_cuoc = b_cuoc + b_tem_cuoc_cod + b_cuoc_all;
                b_cuoc_dtac = b_cuoc_dtac + b_tem_cuoc_cod_dtac + b_cuoc_all_dtac;
                gr_lke.ActiveRow.Cells["cuoc_bs"].Value = b_cuoc;
                gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = b_cuoc_dtac;
            }
            catch (Exception)
            {
                gr_lke.ActiveRow.Cells["cuoc_bs"].Value = 0;
            }
        }
        /// <summary>
        /// Runs the same service pricing as cuoc_bs1 but only sets b_tem_cuoc_dv and
        /// b_tem_cuoc_dv_dtac. It touches no grid cell and no b_dt_dv_cd and adds no COD. Both
        /// fields are reset to 0 first, so a blank list, an error table or an exception leaves them
        /// at 0. There is no unit 220 exception here.
        /// </summary>
        private void cuoc_bs_temp()
        {
            b_tem_cuoc_dv = 0;
            b_tem_cuoc_dv_dtac = 0;
            try
            {
                double b_cuoc, b_cuoc_dtac, b_cuoc_all, b_cuoc_all_dtac;
                b_cuoc = 0;
                b_cuoc_dtac = 0;
                b_cuoc_all = 0;
                b_cuoc_all_dtac = 0;
                DataTable dt = new DataTable();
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
                                b_cuoc_all += chuyen.OBJ_N(Cthuvien.se.dv_gt.Rows[i]["cuoc"].ToString());
                                b_dv = Regex.Replace(b_dv, Cthuvien.se.dv_gt.Rows[i]["ma"].ToString(), "");
                                b_cuoc_all_dtac = b_cuoc_all_dtac + chuyen.OBJ_N(Cthuvien.se.dv_gt.Rows[i]["cuoc_dtac"].ToString());
                            }
                        }
                        b_dv = Regex.Replace(b_dv, "\\,\\,", ",");
                        if (b_dv.Substring(0, 1) == ",") b_dv = b_dv.Substring(1);
                    }
                }
                catch (Exception)
                {
                }
                if (b_dv.Trim() != "")
                {
                    //tinh dv co ban
                    string b_ma_bcuoc = "";
                    try
                    {
                        b_ma_bcuoc = ma_bcuoc.SelectedValue.ToString();
                    }
                    catch { }
                    try
                    {
                        if (Cthuvien.lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                        {
                            b_ma_bcuoc = "";//gt_moi
                        }
                    }
                    catch { }
                    string b_kl = gr_lke.ActiveRow.Cells["kluong"].Text.Replace(",", "");
                    if (b_kluong_kg == "1")
                    {
                        b_kl = (double.Parse(b_kl) * 1000).ToString();
                    }
                    string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                    string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;

                    string b_cchinh = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Replace(",", "");
                    int b_huyen = 0;
                    if (gr_lke.ActiveRow.Cells["huyen"].Text == "1") b_huyen = 1;
                    int b_qte = 0;
                    string b_dv1 = b_dv;
                    if (ma_nt.Text != "VND") b_qte = 1;
                    b_loi_dv = "";
                    string b_noi_gui = tinh_gui.Text;
                    int b_ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
                    try
                    {
                        if (b_dv1.Trim() != "")
                        {
                            dt = P_CUOC_DV(2, b_ma_kh, b_ma_bcuoc, b_dv1, b_kl, b_tinh, b_huyen, b_qte, "0", b_cchinh, b_noi_gui, b_ngay_ht);
                            // An error table shows its message and returns, and the fields keep
                            // the zeros set at the start.
                            if (dt.Columns.Count == 1)
                            {
                                //San pham ma khong khai cuoc DV
                                MessageBox.Show(dt.Rows[0]["loi"].ToString());
                                return;
                            }
                            b_cuoc = Cthuvien.bang.Fn_TIM_TONG(dt, "cuoc");
                            b_cuoc_dtac = Cthuvien.bang.Fn_TIM_TONG(dt, "cuoc_dtac");
                            b_tem_cuoc_dv = b_cuoc;
                            b_tem_cuoc_dv_dtac = b_cuoc_dtac;
                        }
                    }
                    catch (Exception oExep)
                    {
                        MessageBox.Show(oExep.Message);
                        b_loi_dv = "loi";
                        return;
                    }
                }
                else b_cuoc = 0;
            }
            catch (Exception)
            {
                b_tem_cuoc_dv = 0;
                b_tem_cuoc_dv_dtac = 0;
            }
        }

        /// <summary>
        /// Prices row b_dong's services. COD comes from the se.ket_qua row for this so_hieu
        /// (cuoc_cod plus cuoc_ct, and their partner columns) instead of tinh_cuoc_cod_tem. The
        /// weight is not scaled by b_kluong_kg, "0" is sent as the main freight, the tariff code is
        /// not cleared by khai_thac, and the b_tem fields are not updated.
        /// </summary>
        private void cuoc_bs_dong(int b_dong)
        {
            try
            {
                double b_cuoc, b_cuoc_dtac, b_cuoc_cod, b_cuoc_cod_dtac, b_cuoc_all, b_cuoc_all_dtac;
                b_cuoc = 0;
                b_cuoc_dtac = 0;
                b_cuoc_cod = 0;
                b_cuoc_cod_dtac = 0;
                b_cuoc_all = 0;
                b_cuoc_all_dtac = 0;
                DataTable dt = new DataTable();
                string b_dv = gr_lke.Rows[b_dong].Cells["vung_sau"].Text;
                string b_so_hieu = gr_lke.Rows[b_dong].Cells["so_hieu"].Text;

                // Any list containing "COD" takes COD from ket_qua and drops every "COD"
                // substring. "BP,COD,PTT" becomes "BP,PTT", but "COD,BP" keeps a leading comma
                // that the step below removes only when dv_gt has rows.
                if (b_dv.Contains("COD"))
                {
                    int dong_tim = bang.Fi_TIM_ROW(se.ket_qua, "so_hieu", b_so_hieu);
                    b_cuoc_cod = chuyen.OBJ_N(se.ket_qua.Rows[dong_tim]["cuoc_cod"]) + chuyen.OBJ_N(se.ket_qua.Rows[dong_tim]["cuoc_ct"]);
                    b_cuoc_cod_dtac = chuyen.OBJ_N(se.ket_qua.Rows[dong_tim]["cuoc_cod_dtac"]) + chuyen.OBJ_N(se.ket_qua.Rows[dong_tim]["cuoc_ct_dtac"]);
                    b_dv = b_dv.Replace("COD", "");
                    b_dv = b_dv.Replace(",,", ",");
                }
                try
                {
                    if (Cthuvien.se.dv_gt.Rows.Count > 0)
                    {
                        for (int i = 0; i < Cthuvien.se.dv_gt.Rows.Count; i++)
                        {
                            if (Cthuvien.se.dv_gt.Rows[i]["so_hieu"].ToString() == b_so_hieu)
                            {
                                b_cuoc_all += chuyen.OBJ_N(Cthuvien.se.dv_gt.Rows[i]["cuoc"].ToString());
                                b_dv = Regex.Replace(b_dv, Cthuvien.se.dv_gt.Rows[i]["ma"].ToString(), "");
                                b_cuoc_all_dtac = b_cuoc_all_dtac + chuyen.OBJ_N(Cthuvien.se.dv_gt.Rows[i]["cuoc_dtac"].ToString());
                            }
                        }
                        b_dv = Regex.Replace(b_dv, "\\,\\,", ",");
                        if (b_dv.Substring(0, 1) == ",") b_dv = b_dv.Substring(1);
                    }
                }
                catch (Exception)
                {
                }
                if (b_dv.Trim() != "")
                {
                    //tinh dv co ban
                    string b_ma_bcuoc = "";
                    try
                    {
                        b_ma_bcuoc = ma_bcuoc.SelectedValue.ToString();
                    }
                    catch { }


                    // The weight goes to the query as entered, minus commas, without the ×1000
                    // scaling.
                    string b_kl = gr_lke.Rows[b_dong].Cells["kluong"].Text.Replace(",", "");
                    string b_ma_kh = gr_lke.Rows[b_dong].Cells["ma_kh"].Text;
                    string b_tinh = gr_lke.Rows[b_dong].Cells["tinh"].Text;
                    int b_huyen = 0;
                    if (gr_lke.Rows[b_dong].Cells["huyen"].Text == "1") b_huyen = 1;
                    int b_qte = 0;
                    string b_dv1 = b_dv;
                    if (ma_nt.Text != "VND") b_qte = 1;
                    b_loi_dv = "";
                    string b_noi_gui = tinh_gui.Text;
                    int b_ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
                    try
                    {
                        if (b_dv1.Trim() != "")
                        {
                            dt = P_CUOC_DV(2, b_ma_kh, b_ma_bcuoc, b_dv1, b_kl, b_tinh, b_huyen, b_qte, "0", "0", b_noi_gui, b_ngay_ht);
                            if (dt.Columns.Count == 1)
                            {
                                //San pham ma khong khai cuoc DV
                                MessageBox.Show(dt.Rows[0]["loi"].ToString());
                                return;
                            }
                            b_cuoc = Cthuvien.bang.Fn_TIM_TONG(dt, "cuoc");
                            b_cuoc_dtac = Cthuvien.bang.Fn_TIM_TONG(dt, "cuoc_dtac");
                            bang.P_THEM_COL(ref dt, "so_hieu", b_so_hieu);
                            bang.P_THEM_COL(ref dt, "kgia", "0");
                        }
                    }
                    catch (Exception oExep)
                    {
                        MessageBox.Show(oExep.Message);
                        b_loi_dv = "loi";
                        return;
                    }
                    // As in cuoc_bs1, a failed merge replaces b_dt_dv_cd with this bill's lines
                    // alone.
                    try
                    {
                        bang.P_BO_HANG(ref b_dt_dv_cd, "so_hieu", b_so_hieu);
                        bang.P_THEM_HANG(ref b_dt_dv_cd, dt);
                    }
                    catch
                    {
                        b_dt_dv_cd = dt.Copy();
                    }
                }
                else b_cuoc = 0;
                // Sums the priced services, the COD from ket_qua and the stored dv_gt charges,
                // e.g. 20000 + 15000 + 5000 = 40000.
                b_cuoc = b_cuoc + b_cuoc_cod + b_cuoc_all;
                b_cuoc_dtac = b_cuoc_dtac + b_cuoc_cod_dtac + b_cuoc_all_dtac;
                gr_lke.Rows[b_dong].Cells["cuoc_bs"].Value = b_cuoc;
                gr_lke.Rows[b_dong].Cells["cuoc_phat_bs"].Value = b_cuoc_dtac;
            }
            catch (Exception)
            {
                // Any uncaught exception zeroes cuoc_bs but leaves cuoc_phat_bs unchanged.
                gr_lke.Rows[b_dong].Cells["cuoc_bs"].Value = 0;
            }
        }
        #endregion
    }
}
