/*
 * Works out freight charges for rows of the gr_lke grid. cuoc_chinh1 (active row) and
 * cuoc_chinh_dong (row by index) call P_CUOC_CHINH, write cuoc_chinh, bang_cuoc, cuoc_phat and
 * cuoc_hx from the first result row, then call tong_cuoc1 or tong_cuoc_dong. cuoc_bs1,
 * cuoc_bs_temp and cuoc_bs_dong price the service codes in the vung_sau cell through P_CUOC_DV.
 * State is shared through form fields (b_phu_phi, b_loi_dv, b_tem_cuoc_dv, b_tem_cuoc_dv_dtac,
 * b_dt_dv_cd) and through se.b_dt_sk, se.dv_gt and se.ket_qua. The base charge has to be set
 * first, because cuoc_bs1 and cuoc_bs_temp send the cuoc_chinh cell text to the service lookup.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Data;
using Cthuvien;

using Infragistics.Win.UltraWinGrid;

using System.Data.SqlClient;
using System.Data.OracleClient;
using System.Runtime.CompilerServices;
using QuameFen.Forms.GD;
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_850 : Cthuvien.fnhap
    {
        /// <summary>
        /// Computes the active row's base charge. It can raise the weight from package lists for
        /// unit 210, chooses a tariff and currency, and rejects a zero charge. It writes the result
        /// cells and recomputes totals only when every step succeeds.
        /// </summary>
        private void cuoc_chinh1()
        {
            string v_vung_gui = gr_lke.ActiveRow.Cells["tinh"].Text;
            string v_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
            // Weight is read as display text with underscores and thousands commas stripped, so
            // "1,250_" becomes "1250".
            string v_kl = gr_lke.ActiveRow.Cells["kluong"].Text.Replace("_", "").Replace(",", "").Trim();
            // The ma_dvi of the returned se.se_nsd value selects the unit-specific branches below.
            se.se_nsd se_nsd = se.Fse_KTRA();

            //Kluong voi so_id;
            if (se_nsd.ma_dvi == "210")
            {
                // This block runs only for ma_dvi 210. It can replace the typed weight with the
                // total from the package-list rows that share this row's so_id.
                string v_so_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                int v_kl_so_id = 0;
                DataTable v_dt_ketdon = null;

                // The value stays -1 when Fi_TIM_ROW throws, so a failed search is handled the
                // same way as no match.
                int v_dong_ke = -1;
                try
                {
                    v_dong_ke = bang.Fi_TIM_ROW(se.b_dt_sk, "so_id", v_so_id);
                }
                catch
                {
                }

                // A non-negative index is taken to mean rows for this so_id are already in
                // se.b_dt_sk, so they are taken from there through Fdt_LOC and no query is made.
                if (v_dong_ke >= 0)
                {
                    //Lay kluong trong bang ke truc tiep
                    v_dt_ketdon = bang.Fdt_LOC(se.b_dt_sk, "so_id", v_so_id);
                }
                else
                {
                    // The database is queried only when so_id parses to more than 100000. For
                    // smaller ids v_dt_ketdon stays null.
                    if (Double.Parse(v_so_id) > 100000)
                    {
                        try
                        {
                            object[] p0 = { v_so_id };
                            // CPN_SK_XEM receives so_id as its only parameter. A failure is
                            // swallowed and leaves v_dt_ketdon null.
                            v_dt_ketdon = dbsql.Fdt_LKE(p0, "CPN_SK_XEM");
                        }
                        catch { }
                    }
                }
                // se.b_dt_sk is passed by ref first to P_BO_HANG keyed on so_id and then to
                // P_THEM_HANG with the fetched rows. The loop below counts every row carrying this
                // so_id.
                try
                {
                    //Neu co danh sach tu CSDL thi cap nhat vao danh sach dang khai thac
                    //Lay kluong trong bang ke tu CSDL
                    bang.P_BO_HANG(ref se.b_dt_sk, "so_id", v_so_id);
                    bang.P_THEM_HANG(ref se.b_dt_sk, v_dt_ketdon);
                }
                catch
                {
                    // If either call throws and rows were fetched, se.b_dt_sk becomes a copy of
                    // v_dt_ketdon alone, so any rows for other so_id values drop out of it.
                    if (v_dt_ketdon != null)
                    {
                        se.b_dt_sk = v_dt_ketdon.Copy();
                    }
                }
                try
                {
                    // The loop adds kluong × so_luong for each matching row. For example, rows (5,
                    // 2) and (3, 1) give 13. A parse failure ends the loop silently and keeps the
                    // partial sum.
                    for (int i = 0; i < se.b_dt_sk.Rows.Count; i++)
                    {
                        if (se.b_dt_sk.Rows[i]["so_id"].ToString() == v_so_id)
                        {
                            v_kl_so_id += int.Parse(se.b_dt_sk.Rows[i]["kluong"].ToString()) * int.Parse(se.b_dt_sk.Rows[i]["so_luong"].ToString());
                        }
                    }
                }
                catch
                {
                }

                // The larger of the typed weight and the package-list total is used. Typed 10 with
                // a total of 13 sends "13", and typed 15 keeps "15". v_kl must parse as a whole
                // number here.
                if (v_kl_so_id > int.Parse(v_kl))
                {
                    v_kl = v_kl_so_id.ToString();
                }
            }

            // v_qte is sent as b_qte. It is 1 when ma_nt is USD or when tn_qt reads QT, and 0
            // otherwise.
            int v_qte;
            if (ma_nt.Text == "USD") v_qte = 1; else v_qte = 0;
            if (tn_qt.Text == "QT") v_qte = 1;

            string v_loai_bp = gr_lke.ActiveRow.Cells["loai_bp"].Text;

            // A huyen cell that chuyen.OBJ_I cannot convert stops the calculation with a message,
            // before any cell of the row is changed.
            int v_huyen = 0;
            try
            {
                v_huyen = chuyen.OBJ_I(gr_lke.ActiveRow.Cells["huyen"].Text.Trim());
            }
            catch
            {
                MessageBox.Show("Lỗi: huyện không hợp lệ");
                return;
            }

            string bc = "";
            // With chk_dtac ticked, the tariff comes from the ma_bcuoc combo, or "0" when it has
            // no selection. Otherwise the row's own bang_cuoc cell is used.
            if (chk_dtac.Checked)
            {
                try
                {
                    bc = ma_bcuoc.SelectedValue.ToString();
                }
                catch
                {
                    bc = "0";
                }
            }
            else
            {
                bc = gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString();
            }


            try
            {
                // When FQL_KTRA("khai_thac") returns "C" and b_so_id_ctu is "0", the chosen tariff
                // is cleared. Any exception from that check leaves the choice as it is.
                if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                {
                    bc = "";
                }
            }
            catch
            {
            }

            // In that same mode, a row whose bang_cuoc cell holds something other than "0" or
            // empty gets that value back. So such a row keeps its stored tariff, and a row without
            // one is priced with an empty tariff.
            if ((gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString() != "0" & gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString() != ""))
            {
                if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                {
                    bc = gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString();
                }
            }

            // cuoc_chinh is zeroed before the lookup, so every early return below leaves 0 in the
            // cell instead of the earlier amount.
            gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = 0;

            // Origin province and the entry date as a number from chuyen.CNG_SO complete the ten
            // parameters. b_kieu is always 1 here.
            string wgui_tu = tinh_gui.Text;
            int wngay_ht = chuyen.CNG_SO(ngay_nh.Text);
            try
            {
                // When P_CUOC_CHINH fails, it shows its own message and returns a table with no
                // rows. Reading Rows[0] then throws, and the catch below shows a second message
                // and returns.
                DataTable Dt = P_CUOC_CHINH(1, v_ma_kh, bc, v_loai_bp, v_kl, v_vung_gui, v_huyen, v_qte, wgui_tu, wngay_ht);

                //Nuoc ngoai thay doi tien
                if (gr_lke.ActiveRow.Index == 0)
                {
                    // The first grid row sets the form currency ma_nt from the result's ma_nt, or
                    // VND when that is empty.
                    ma_nt.Text = Dt.Rows[0]["ma_nt"].ToString();
                    if (ma_nt.Text == "") ma_nt.Text = "VND";
                }
                int n_dong = 0;
                try
                {
                    // n_dong stays 0 when there is no active cell, so the row is then treated as
                    // the first for the currency check.
                    n_dong = gr_lke.ActiveCell.Row.Index;
                }
                catch { }
                // For the listed units, row 0 sets ma_nt, and any later row whose result currency
                // differs stops with a message before any charge is written, leaving cuoc_chinh at
                // 0.
                if (se_nsd.ma_dvi == "270" || se_nsd.ma_dvi == "490" || se_nsd.ma_dvi == "320" || se_nsd.ma_dvi == "680" ||
                    se_nsd.ma_dvi == "681" || se_nsd.ma_dvi == "682" || se_nsd.ma_dvi == "683" || se_nsd.ma_dvi == "684" || se_nsd.ma_dvi == "685" || se_nsd.ma_dvi == "686" || se_nsd.ma_dvi == "687" || se_nsd.ma_dvi == "688")
                {
                    if (n_dong == 0)
                    {
                        ma_nt.Text = Dt.Rows[0]["ma_nt"].ToString();
                    }
                    if (n_dong > 0)
                    {
                        if (ma_nt.Text != Dt.Rows[0]["ma_nt"].ToString())
                        {
                            MessageBox.Show("loi: Bill khác loại tiền với bill đã nhập trong chứng từ :loi");
                            return;
                        }
                    }
                    if (Dt.Rows[0]["ma_nt"].ToString() == "USD")
                    {
                        // A USD result gives the six money columns a format with decimal places:
                        // two places for unit 231 and four for any other unit.
                        string wd = "###.###.###";
                        if (se_nsd.ma_dvi == "231")
                            wd += ".##";
                        else
                            wd += ".####";
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = wd;
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = wd;
                        gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = wd;
                        gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = wd;
                        gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = wd;
                        gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = wd;
                    }
                }

                //Cho phep khai cuoc = 0 voi K21 vung quoc te/bill chuyen hoan
                if (se_nsd.ma_dvi == "250" && (v_ma_kh=="TTHY" || v_ma_kh== "TTCM" || v_ma_kh== "TTHCM" || v_ma_kh== "TTBG" || v_ma_kh== "TTBN"))
                {

                }
                else if (se_nsd.ma_dvi == "520" || se_nsd.ma_dvi == "720" || se_nsd.ma_dvi == "740" || se_nsd.ma_dvi == "741" || se_nsd.ma_dvi == "150" || se_nsd.ma_dvi== "641" || se_nsd.ma_dvi == "320" || se_nsd.ma_dvi == "540" || se_nsd.ma_dvi == "330" || se_nsd.ma_dvi == "310" || se_nsd.ma_dvi == "631")
                {

                }
                else if (Dt.Rows[0][0].ToString() == "0")
                {
                    // Apart from the exempt unit and customer-code combinations above, a base
                    // charge of exactly "0" stops here with a message and leaves cuoc_chinh at 0.
                    // The exempt cases go on and store the zero.
                    MessageBox.Show("Lỗi: chưa khai cước");
                    return;
                }
                //Tu dong tach cuoc/bang cuoc khi tu dong khai, khong gan lai khi thay doi bang cuoc
                if (P_HOI_GOM_VAT() == "C")
                {
                    // When P_HOI_GOM_VAT returns "C", column 0 is divided by 1.1 and rounded to a
                    // whole number: 110000 becomes 100000 and 55555 becomes 50505. Only this
                    // column is divided.
                    gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = Math.Round(double.Parse(Dt.Rows[0][0].ToString()) / 1.1, 0);
                    gr_lke.ActiveRow.Cells["bang_cuoc"].Value = bc;
                    // Result columns are read by position: 1 goes to cuoc_phat, 4 to cuoc_hx, and
                    // 2 to b_phu_phi through chuyen.OBJ_N.
                    gr_lke.ActiveRow.Cells["cuoc_phat"].Value = Dt.Rows[0][1].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_hx"].Value = Dt.Rows[0][4].ToString();
                    b_phu_phi = chuyen.OBJ_N(Dt.Rows[0][2].ToString());
                }
                else
                {
                    gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = Dt.Rows[0][0].ToString();
                    gr_lke.ActiveRow.Cells["bang_cuoc"].Value = bc;
                    gr_lke.ActiveRow.Cells["cuoc_phat"].Value = Dt.Rows[0][1].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_hx"].Value = Dt.Rows[0][4].ToString();
                    b_phu_phi = chuyen.OBJ_N(Dt.Rows[0][2].ToString());
                }
            }
            catch (SqlException ex)
            {
                // SQL errors and all other errors are reported the same way, and both return.
                MessageBox.Show("loi: " + ex.Message);
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show("loi: " + ex.Message);
                return;
            }
            // Totals are recomputed only after a successful store, because every failure path
            // above returns before this call.
            tong_cuoc1();
        }
        /// <summary>
        /// Same lookup as cuoc_chinh1 for row b_dong, which must be a valid row index. It has no
        /// unit-210 package-list weight, no tn_qt override, no currency check, no division by 1.1
        /// and no bang_cuoc restore. Fewer units are exempt from the zero-charge check, and it ends
        /// with tong_cuoc_dong(b_dong).
        /// </summary>
        private void cuoc_chinh_dong(int b_dong)
        {
            string v_vung_gui = gr_lke.Rows[b_dong].Cells["tinh"].Text;
            string v_ma_kh = gr_lke.Rows[b_dong].Cells["ma_kh"].Text;
            string v_kl = gr_lke.Rows[b_dong].Cells["kluong"].Text.Replace("_", "").Replace(",", "").Trim();
            int v_qte;
            // Only ma_nt decides v_qte here: 1 for USD and 0 otherwise.
            if (ma_nt.Text == "USD") v_qte = 1; else v_qte = 0;

            string v_loai_bp = gr_lke.Rows[b_dong].Cells["loai_bp"].Text;
            int v_huyen = 0;
            try
            {
                v_huyen = chuyen.OBJ_I(gr_lke.Rows[b_dong].Cells["huyen"].Text.Trim());
            }
            catch
            {
                MessageBox.Show("Lỗi: huyện không hợp lệ");
                return;
            }

            string bc = "";
            if (chk_dtac.Checked)
            {
                try
                {
                    bc = ma_bcuoc.SelectedValue.ToString();
                }
                catch
                {
                    bc = "0";
                }
            }
            else
            {
                bc = gr_lke.Rows[b_dong].Cells["bang_cuoc"].Value.ToString();
            }

            try
            {
                // The tariff is cleared whenever FQL_KTRA("khai_thac") returns "C", whatever
                // b_so_id_ctu holds, and nothing puts the row's bang_cuoc back.
                if (lenh.FQL_KTRA("khai_thac") == "C")
                {
                    bc = "";
                }
            }
            catch
            {
            }

            // Zeroing first means a rejected or failed lookup leaves 0 in this row's cuoc_chinh.
            gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Value = 0;

            string wgui_tu = tinh_gui.Text;
            int wngay_ht = chuyen.CNG_SO(ngay_nh.Text);

            se.se_nsd se_nsd = se.Fse_KTRA();

            try
            {
                DataTable Dt = P_CUOC_CHINH(1, v_ma_kh, bc, v_loai_bp, v_kl, v_vung_gui, v_huyen, v_qte, wgui_tu, wngay_ht);

                //Cho phep khai cuoc = 0 voi K21 vung quoc te/bill chuyen hoan
                if (se_nsd.ma_dvi == "250" && (v_ma_kh == "TTHY" || v_ma_kh == "TTCM" || v_ma_kh == "TTHCM" || v_ma_kh == "TTBG" || v_ma_kh == "TTBN"))
                {

                }
                else if (se_nsd.ma_dvi == "520" || se_nsd.ma_dvi == "740" || se_nsd.ma_dvi == "741" || se_nsd.ma_dvi == "641" || se_nsd.ma_dvi == "320")
                {

                }
                else if (Dt.Rows[0][0].ToString() == "0")
                {
                    // A zero charge from a unit outside this shorter exempt list stops here and
                    // leaves cuoc_chinh at 0.
                    MessageBox.Show("Lỗi: chưa khai cước");
                    return;
                }

                // Column 0 is stored exactly as returned, with no division by 1.1 in this path.
                gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Value = Dt.Rows[0][0].ToString();
                gr_lke.Rows[b_dong].Cells["bang_cuoc"].Value = bc;

                //Tu dong tach cuoc/bang cuoc khi tu dong khai, khong gan lai khi thay doi bang cuoc
                gr_lke.Rows[b_dong].Cells["cuoc_phat"].Value = Dt.Rows[0][1].ToString();
                gr_lke.Rows[b_dong].Cells["cuoc_hx"].Value = Dt.Rows[0][4].ToString();
                b_phu_phi = chuyen.OBJ_N(Dt.Rows[0][2].ToString());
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
        /// Passes the ten arguments, in order, as the parameter array for CPN_GTRI_CUOC_CHINH_1
        /// through dbsql.Fdt_LKE. On failure it shows the exception message and returns a new table
        /// with no columns or rows.
        /// </summary>
        private DataTable P_CUOC_CHINH(int b_kieu, string b_ma_kh, string b_ma_dtac, string b_loai_bp, string b_kl, string b_tinh, int b_huyen, int b_qte, string b_gui_tu, int b_ngay_ht)
        {
            object[] p0 = { b_kieu, b_ma_kh, b_ma_dtac, b_loai_bp, b_kl, b_tinh, b_huyen, b_qte, b_gui_tu, b_ngay_ht };
            DataTable Dt = new DataTable();
            try
            {
                Dt = dbsql.Fdt_LKE(p0, "CPN_GTRI_CUOC_CHINH_1");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return Dt;
        }

        /// <summary>
        /// Looks up charges for the comma-separated service codes in b_dv. Both parameter arrays
        /// start with 2 whatever b_kieu holds. Unit 520 calls CPN_GTRI_CUOC_DV_LS with twelve
        /// values ending in b_ngay_ht, and other units call CPN_GTRI_CUOC_DV_1 with the first
        /// eleven. A blank b_dv returns an empty table.
        /// </summary>
        private DataTable P_CUOC_DV(int b_kieu, string b_ma_kh, string b_ma_dtac, string b_dv, string b_kl, string b_tinh, int b_huyen, int b_qte, string b_kgia, string b_cchinh, string b_noi_gui, int b_ngay_ht)
        {
            object[] p0 = { 2, b_ma_kh, b_ma_dtac, b_dv, b_kl, b_tinh, b_huyen, b_qte, b_kgia, b_cchinh, b_noi_gui };
            DataTable Dt = new DataTable();

            se.se_nsd se_nsd = se.Fse_KTRA();

            try
            {
                // With only blanks in b_dv, no query runs and the returned table has no columns.
                if (b_dv.Trim() != "")
                {
                    object[] p1 = { 2, b_ma_kh, b_ma_dtac, b_dv, b_kl, b_tinh, b_huyen, b_qte, b_kgia, b_cchinh, b_noi_gui, b_ngay_ht };
                    if (se_nsd.ma_dvi == "520")
                    {
                        Dt = dbsql.Fdt_LKE(p1, "CPN_GTRI_CUOC_DV_LS");
                    }
                    else
                        Dt = dbsql.Fdt_LKE(p0, "CPN_GTRI_CUOC_DV_1");
                }
            }
            catch (Exception ex)
            {
                // Dt is still the new table here, so the error result has exactly one column,
                // "loi", holding the message. Callers treat Columns.Count == 1 as a failed lookup.
                Dt.Columns.Add("loi");
                Dt.Rows.Add();
                Dt.Rows[0][0] = ex.Message;
            }
            return Dt;
        }
        /// <summary>
        /// Prices the active row's services. cuoc_bs is built from the cuoc amounts and
        /// cuoc_phat_bs from the cuoc_dtac amounts. Codes already charged in se.dv_gt are added
        /// directly, the rest go to P_CUOC_DV, and the tinh_cuoc_cod_tem figures are added to both
        /// totals.
        /// </summary>
        private void cuoc_bs1()
        {
            try
            {
                se.se_nsd se_nsd = se.Fse_KTRA();

                double v_cuoc_bs = 0;
                double v_cuoc_phat_bs = 0;
                double v_cuoc_cod_bs = 0;
                double v_cuoc_phat_cod_bs = 0;

                DataTable Dt = new DataTable();
                // vung_sau holds the row's comma-separated service codes. Codes found in se.dv_gt
                // for this so_hieu are taken out of it.
                string v_dv_cu = gr_lke.ActiveRow.Cells["vung_sau"].Text;
                string v_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;

                try
                {
                    if (se.dv_gt.Rows.Count > 0)
                    {
                        for (int i = 0; i < se.dv_gt.Rows.Count; i++)
                        {
                            if (se.dv_gt.Rows[i]["so_hieu"].ToString() == v_so_hieu)
                            {
                                v_cuoc_cod_bs += chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc"].ToString());
                                // Each matching ma is removed as a regex pattern. With "COD,BP,HT"
                                // and ma "BP" the list becomes "COD,,HT", and the ",," collapse
                                // below gives "COD,HT".
                                v_dv_cu = Regex.Replace(v_dv_cu, se.dv_gt.Rows[i]["ma"].ToString(), "");
                                v_cuoc_phat_cod_bs += chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc_dtac"].ToString());
                            }
                        }
                        v_dv_cu = Regex.Replace(v_dv_cu, ",,", ",");

                        // Removing the first code leaves a leading comma, which is cut here. If
                        // the list is empty by now, Substring throws, and the empty catch keeps
                        // the empty list, so no lookup follows.
                        if (v_dv_cu.Substring(0, 1) == ",")
                            v_dv_cu = v_dv_cu.Substring(1);
                    }
                }
                catch (Exception ex)
                {
                }

                // Only codes not already charged go to the tariff lookup. With none left,
                // v_cuoc_bs stays 0 and only the stored and tinh_cuoc_cod_tem amounts are added.
                if (v_dv_cu.Trim() != "")
                {
                    string bc = "";
                    try
                    {
                        // Unlike cuoc_chinh1, the ma_bcuoc combo is read whether or not chk_dtac
                        // is ticked, and the tariff stays empty when the combo has no selection.
                        bc = ma_bcuoc.SelectedValue.ToString();
                    }
                    catch
                    {
                    }

                    try
                    {
                        if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                        {
                            bc = "";
                        }
                    }
                    catch
                    {
                    }

                    // Commas are removed from the weight, but underscores are not. The cuoc_chinh
                    // text is sent as the base charge, so this row's base charge should already be
                    // set.
                    string v_kl = gr_lke.ActiveRow.Cells["kluong"].Text.Replace(",", "");
                    string v_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                    string v_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
                    string v_cchinh = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Replace(",", "");

                    int v_huyen = 0;
                    // huyen is sent as 1 only for the exact text "1". v_qte is 1 for any currency
                    // other than VND.
                    if (gr_lke.ActiveRow.Cells["huyen"].Text == "1") v_huyen = 1;
                    int v_qte = 0;
                    string v_dv = v_dv_cu;
                    if (ma_nt.Text != "VND") v_qte = 1;
                    // b_loi_dv is reset before the lookup and set to "loi" only when an exception
                    // reaches the catch below.
                    b_loi_dv = "";

                    string wgui_tu = tinh_gui.Text;
                    int wngay_ht = chuyen.CNG_SO(ngay_nh.Text);

                    try
                    {
                        if (v_dv.Trim() != "")
                        {
                            // kgia is always sent as "0".
                            Dt = P_CUOC_DV(2, v_ma_kh, bc, v_dv, v_kl, v_tinh, v_huyen, v_qte, "0", v_cchinh, wgui_tu, wngay_ht);

                            if (Dt.Columns.Count == 1)
                            {
                                // For unit 220 the error table is ignored: the service amounts
                                // stay 0 and the one-column table goes on to the b_dt_dv_cd
                                // update. Other units show the message and return without touching
                                // cuoc_bs.
                                if (se_nsd.ma_dvi == "220")
                                {

                                }
                                else
                                {
                                    MessageBox.Show(Dt.Rows[0]["loi"].ToString());
                                    return;
                                }
                            }
                            else
                            {
                                // The values Fn_TIM_TONG returns for the cuoc and cuoc_dtac
                                // columns become the service amounts and are also kept in
                                // b_tem_cuoc_dv and b_tem_cuoc_dv_dtac. Columns so_hieu and kgia
                                // "0" are then added to Dt.
                                v_cuoc_bs = bang.Fn_TIM_TONG(Dt, "cuoc");
                                v_cuoc_phat_bs = bang.Fn_TIM_TONG(Dt, "cuoc_dtac");
                                b_tem_cuoc_dv = v_cuoc_bs;
                                b_tem_cuoc_dv_dtac = v_cuoc_phat_bs;
                                bang.P_THEM_COL(ref Dt, "so_hieu", v_so_hieu);
                                bang.P_THEM_COL(ref Dt, "kgia", "0");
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
                        // b_dt_dv_cd is passed to P_BO_HANG keyed on this so_hieu and then to
                        // P_THEM_HANG with Dt. If either throws, b_dt_dv_cd becomes a copy of Dt
                        // alone.
                        bang.P_BO_HANG(ref b_dt_dv_cd, "so_hieu", v_so_hieu);
                        bang.P_THEM_HANG(ref b_dt_dv_cd, Dt);
                    }
                    catch
                    {
                        b_dt_dv_cd = Dt.Copy();
                    }
                }
                else
                    v_cuoc_bs = 0;

                // This call runs on every path, including when no service was looked up.
                // b_tem_cuoc_cod and b_tem_cuoc_cod_dtac are read right after it.
                tinh_cuoc_cod_tem();

                if (P_HOI_PPNL_DV() == "C")
                {
                }

                // Example: tariff services 20000, stored se.dv_gt charges 5000 and b_tem_cuoc_cod
                // 15000 give cuoc_bs 40000. cuoc_phat_bs adds the matching _dtac figures the same
                // way.
                v_cuoc_bs += b_tem_cuoc_cod + v_cuoc_cod_bs;
                v_cuoc_phat_bs += b_tem_cuoc_cod_dtac + v_cuoc_phat_cod_bs;

                gr_lke.ActiveRow.Cells["cuoc_bs"].Value = v_cuoc_bs;

                gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = v_cuoc_phat_bs;
            }
            catch (Exception ex)
            {
                // Any other failure sets cuoc_bs to 0 and leaves cuoc_phat_bs as it was.
                gr_lke.ActiveRow.Cells["cuoc_bs"].Value = 0;
            }
        }
        /// <summary>
        /// Runs the cuoc_bs1 service lookup for the active row but only sets b_tem_cuoc_dv and
        /// b_tem_cuoc_dv_dtac. It writes no grid cells and leaves b_dt_dv_cd alone. Both fields are
        /// zeroed first, so they read 0 when no code is left or the lookup returns an error table,
        /// and that error is shown for every unit, 220 included.
        /// </summary>
        private void cuoc_bs_temp()
        {
            b_tem_cuoc_dv = 0;
            b_tem_cuoc_dv_dtac = 0;
            try
            {
                double v_cuoc_bs = 0;
                double v_cuoc_phat_bs = 0;
                double v_cuoc_cod_bs = 0;
                double v_cuoc_phat_cod_bs = 0;

                DataTable Dt = new DataTable();
                string v_dv_cu = gr_lke.ActiveRow.Cells["vung_sau"].Text;
                string v_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;

                try
                {
                    if (se.dv_gt.Rows.Count > 0)
                    {
                        for (int i = 0; i < se.dv_gt.Rows.Count; i++)
                        {
                            if (se.dv_gt.Rows[i]["so_hieu"].ToString() == v_so_hieu)
                            {
                                v_cuoc_cod_bs += chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc"].ToString());
                                // Codes already charged in se.dv_gt are stripped here exactly as
                                // in cuoc_bs1, so only the remaining codes are priced.
                                v_dv_cu = Regex.Replace(v_dv_cu, se.dv_gt.Rows[i]["ma"].ToString(), "");
                                v_cuoc_phat_cod_bs += chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc_dtac"].ToString());
                            }
                        }
                        v_dv_cu = Regex.Replace(v_dv_cu, ",,", ",");

                        if (v_dv_cu.Substring(0, 1) == ",")
                            v_dv_cu = v_dv_cu.Substring(1);
                    }
                }
                catch (Exception ex)
                {
                }

                if (v_dv_cu.Trim() != "")
                {
                    string bc = "";
                    try
                    {
                        bc = ma_bcuoc.SelectedValue.ToString();
                    }
                    catch
                    {
                    }

                    try
                    {
                        if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                        {
                            bc = "";
                        }
                    }
                    catch
                    {
                    }

                    string v_kl = gr_lke.ActiveRow.Cells["kluong"].Text.Replace(",", "");
                    string v_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                    string v_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
                    string v_cchinh = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Replace(",", "");

                    int v_huyen = 0;
                    if (gr_lke.ActiveRow.Cells["huyen"].Text == "1") v_huyen = 1;
                    int v_qte = 0;
                    string v_dv = v_dv_cu;
                    if (ma_nt.Text != "VND") v_qte = 1;
                    b_loi_dv = "";

                    string wgui_tu = tinh_gui.Text;
                    int wngay_ht = chuyen.CNG_SO(ngay_nh.Text);

                    try
                    {
                        if (v_dv.Trim() != "")
                        {
                            // The same parameters as in cuoc_bs1 are sent, including the row's
                            // cuoc_chinh text as the base charge.
                            Dt = P_CUOC_DV(2, v_ma_kh, bc, v_dv, v_kl, v_tinh, v_huyen, v_qte, "0", v_cchinh, wgui_tu, wngay_ht);

                            if (Dt.Columns.Count == 1)
                            {
                                MessageBox.Show(Dt.Rows[0]["loi"].ToString());
                                return;
                            }
                            else
                            {
                                v_cuoc_bs = bang.Fn_TIM_TONG(Dt, "cuoc");
                                v_cuoc_phat_bs = bang.Fn_TIM_TONG(Dt, "cuoc_dtac");
                                b_tem_cuoc_dv = v_cuoc_bs;
                                b_tem_cuoc_dv_dtac = v_cuoc_phat_bs;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                        // An exception in this block also sets b_loi_dv, and both b_tem_ fields
                        // keep the 0 set at the start.
                        b_loi_dv = "loi";
                        return;
                    }
                }
                else
                    v_cuoc_bs = 0;
            }
            catch (Exception ex)
            {
                b_tem_cuoc_dv = 0;
                b_tem_cuoc_dv_dtac = 0;
            }
        }
        /// <summary>
        /// Prices the services of row b_dong. When vung_sau contains COD, the COD and cuoc_ct
        /// amounts come from the se.ket_qua row with the same so_hieu, and COD is dropped from the
        /// code list. It does not call tinh_cuoc_cod_tem, does not clear the tariff for khai_thac,
        /// and does not set the b_tem_ fields.
        /// </summary>
        private void cuoc_bs_dong(int b_dong)
        {
            try
            {
                double v_cuoc_bs = 0;
                double v_cuoc_phat_bs = 0;
                double v_cuoc_cod_bs = 0;
                double v_cuoc_phat_cod_bs = 0;
                double v_cuoc_ct = 0;
                double v_cuoc_phat_ct = 0;

                DataTable Dt = new DataTable();
                string v_dv_cu = gr_lke.Rows[b_dong].Cells["vung_sau"].Text;
                string v_so_hieu = gr_lke.Rows[b_dong].Cells["so_hieu"].Text;

                if (v_dv_cu.Contains("COD"))
                {
                    // The index from Fi_TIM_ROW is used directly, so se.ket_qua must hold a row
                    // with this so_hieu. Otherwise the outer catch sets cuoc_bs to 0. Example:
                    // cuoc_cod 12000 plus cuoc_ct 3000 gives 15000.
                    int v_dong_ctu = bang.Fi_TIM_ROW(se.ket_qua, "so_hieu", v_so_hieu);
                    v_cuoc_ct = chuyen.OBJ_N(se.ket_qua.Rows[v_dong_ctu]["cuoc_cod"]) + chuyen.OBJ_N(se.ket_qua.Rows[v_dong_ctu]["cuoc_ct"]);
                    v_cuoc_phat_ct = chuyen.OBJ_N(se.ket_qua.Rows[v_dong_ctu]["cuoc_cod_dtac"]) + chuyen.OBJ_N(se.ket_qua.Rows[v_dong_ctu]["cuoc_ct_dtac"]);
                    // Every "COD" is removed with a plain Replace and then ",," is collapsed, so
                    // "BP,COD,HT" becomes "BP,HT".
                    v_dv_cu = v_dv_cu.Replace("COD", "");
                    v_dv_cu = v_dv_cu.Replace(",,", ",");
                }

                try
                {
                    if (se.dv_gt.Rows.Count > 0)
                    {
                        for (int i = 0; i < se.dv_gt.Rows.Count; i++)
                        {
                            if (se.dv_gt.Rows[i]["so_hieu"].ToString() == v_so_hieu)
                            {
                                v_cuoc_cod_bs += chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc"].ToString());
                                v_dv_cu = Regex.Replace(v_dv_cu, se.dv_gt.Rows[i]["ma"].ToString(), "");
                                v_cuoc_phat_cod_bs += chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc_dtac"].ToString());
                            }
                        }
                        v_dv_cu = Regex.Replace(v_dv_cu, ",,", ",");

                        if (v_dv_cu.Substring(0, 1) == ",")
                            v_dv_cu = v_dv_cu.Substring(1);
                    }
                }
                catch (Exception ex)
                {
                }

                if (v_dv_cu.Trim() != "")
                {
                    string bc = "";
                    try
                    {
                        bc = ma_bcuoc.SelectedValue.ToString();
                    }
                    catch
                    {
                    }

                    string v_kl = gr_lke.Rows[b_dong].Cells["kluong"].Text.Replace(",", "");
                    string v_ma_kh = gr_lke.Rows[b_dong].Cells["ma_kh"].Text;
                    string v_tinh = gr_lke.Rows[b_dong].Cells["tinh"].Text;

                    int v_huyen = 0;
                    if (gr_lke.Rows[b_dong].Cells["huyen"].Text == "1") v_huyen = 1;
                    int v_qte = 0;
                    string v_dv = v_dv_cu;
                    if (ma_nt.Text != "VND") v_qte = 1;
                    b_loi_dv = "";

                    string wgui_tu = tinh_gui.Text;
                    int wngay_ht = chuyen.CNG_SO(ngay_nh.Text);
                    try
                    {
                        if (v_dv.Trim() != "")
                        {
                            // The base charge is sent as "0" here, not the row's cuoc_chinh.
                            Dt = P_CUOC_DV(2, v_ma_kh, bc, v_dv, v_kl, v_tinh, v_huyen, v_qte, "0", "0", wgui_tu, wngay_ht);
                            if (Dt.Columns.Count == 1)
                            {
                                MessageBox.Show(Dt.Rows[0]["loi"].ToString());
                                return;
                            }

                            v_cuoc_bs = bang.Fn_TIM_TONG(Dt, "cuoc");
                            v_cuoc_phat_bs = bang.Fn_TIM_TONG(Dt, "cuoc_dtac");
                            bang.P_THEM_COL(ref Dt, "so_hieu", v_so_hieu);
                            bang.P_THEM_COL(ref Dt, "kgia", "0");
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
                        bang.P_BO_HANG(ref b_dt_dv_cd, "so_hieu", v_so_hieu);
                        bang.P_THEM_HANG(ref b_dt_dv_cd, Dt);
                    }
                    catch
                    {
                        b_dt_dv_cd = Dt.Copy();
                    }
                }
                else
                    v_cuoc_bs = 0;

                // Example: tariff services 20000, se.ket_qua amounts 15000 and stored se.dv_gt
                // charges 5000 give cuoc_bs 40000. The _dtac figures make cuoc_phat_bs the same
                // way.
                v_cuoc_bs += v_cuoc_ct + v_cuoc_cod_bs;
                v_cuoc_phat_bs += v_cuoc_phat_ct + v_cuoc_phat_cod_bs;

                gr_lke.Rows[b_dong].Cells["cuoc_bs"].Value = v_cuoc_bs;
                gr_lke.Rows[b_dong].Cells["cuoc_phat_bs"].Value = v_cuoc_phat_bs;
            }
            catch (Exception ex)
            {
                // A failure sets only cuoc_bs to 0, and cuoc_phat_bs keeps its earlier value.
                gr_lke.Rows[b_dong].Cells["cuoc_bs"].Value = 0;
            }
        }
    }
}
