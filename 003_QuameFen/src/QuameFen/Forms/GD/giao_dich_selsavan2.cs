/*
 * Works out per-row postage amounts on a Windows Forms data-entry screen and writes them into the
 * gr_lke grid, fetching every figure from stored procedures through Cthuvien.dbsql.Fdt_LKE.
 * cuoc_chinh1 (active row) and cuoc_chinh_dong (a given row index) fill cuoc_chinh, cuoc_phat,
 * cuoc_hx and the b_phu_phi field through P_CUOC_CHINH, then hand off to tong_cuoc1 or
 * tong_cuoc_dong. cuoc_bs1, cuoc_bs_temp and cuoc_bs_dong price the comma-separated codes in the
 * vung_sau cell through P_CUOC_DV. State is shared through form fields such as b_phu_phi,
 * b_tem_cuoc_dv, b_dt_dv_cd and b_so_id_ctu, and through tables reached via Cthuvien.se (b_dt_sk,
 * dv_gt, ket_qua). cuoc_bs1 and cuoc_bs_temp pass the row's current cuoc_chinh text to the lookup,
 * so they see whatever the main-amount step last wrote there.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Cthuvien;
using System.Data.SqlClient;
using System.Net.NetworkInformation;
using System.Windows.Forms.DataVisualization.Charting;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win;
using Microsoft.CSharp.RuntimeBinder;
using System.Security.Cryptography;
using System.Data.OracleClient;
using System.Net.Http;
using Infragistics.Documents.Excel;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;


namespace QuameFen.Forms.GD
{
    public partial class giao_dich_selsavan:Cthuvien.fnhap
    {
        /// <summary>
        /// Computes the main amount for the active row: it builds the lookup inputs from the row
        /// and the form, fetches one result row, checks currency and missing-rate conditions,
        /// writes the cells and then calls tong_cuoc1. Every early return skips tong_cuoc1.
        /// </summary>
        private void cuoc_chinh1()
        {
            String b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
            String b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
            // Underscores and thousands commas are stripped so the weight can be parsed and sent
            // as plain digits, e.g. "1,250__" becomes "1250".
            String b_kl = gr_lke.ActiveRow.Cells["kluong"].Text.Replace("_", "").Replace(",", "").Trim();

            // The unit code ma_dvi from this object selects the unit-specific branches below; the
            // codes are compared as strings.
            Cthuvien.se.se_nsd ord_nsd = Cthuvien.se.Fse_KTRA();

            // For this unit, the weight sent to the lookup may be raised to the total weight of
            // the item lines stored for this so_id in the shared table Cthuvien.se.b_dt_sk.
            if (ord_nsd.ma_dvi == "210")
            {


                String sid = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                int kluong_timthay = 0;
                System.Data.DataTable dt_kq = null;

                // r stays -1 when the search throws, so a failed search is handled like "not
                // found".
                int r = -1;
                try
                {
                    r = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_sk, "so_id", sid);
                }
                catch { }

                if (r >= 0)
                {
                    dt_kq = bang.Fdt_LOC(Cthuvien.se.b_dt_sk, "so_id", sid);
                }
                else
                {
                    // Only so_id values above 100000 are fetched through CPN_SK_XEM; for smaller
                    // ids, or when that call throws, dt_kq stays null.
                    if (double.Parse(sid) > 100000)
                    {
                        try
                        {
                            Object[] p6 = new Object[] { sid };
                            dt_kq = Cthuvien.dbsql.Fdt_LKE(p6, "CPN_SK_XEM");
                        }
                        catch
                        { }

                    }


                }



                try
                {
                    // Drops this so_id's rows from the shared table and appends the fetched rows;
                    // if that throws, the whole shared table is replaced by a copy of dt_kq, but
                    // only when dt_kq is not null.
                    bang.P_BO_HANG(ref Cthuvien.se.b_dt_sk, "so_id", sid);
                    bang.P_THEM_HANG(ref Cthuvien.se.b_dt_sk, dt_kq);
                }
                catch
                {
                    if (dt_kq != null)
                    {
                        Cthuvien.se.b_dt_sk = dt_kq.Copy();
                    }
                }

                try
                {
                    for (int j = 0; j < Cthuvien.se.b_dt_sk.Rows.Count; j++)
                    {
                        if (Cthuvien.se.b_dt_sk.Rows[j]["so_id"].ToString() == sid)
                        {
                            kluong_timthay += int.Parse(Cthuvien.se.b_dt_sk.Rows[j]["kluong"].ToString()) * int.Parse(Cthuvien.se.b_dt_sk.Rows[j]["so_luong"].ToString());
                        }
                    }

                }
                catch { }
                // The entered weight is only ever raised, never lowered: with a total of 11 and
                // "8" in the cell, b_kl becomes "11"; with "15" it stays "15".
                if (kluong_timthay > int.Parse(b_kl))
                {
                    b_kl = kluong_timthay.ToString();
                }
            }


            int b_qte;
            // b_qte is 1 when the currency box says USD or when tn_qt says QT, otherwise 0.
            if (ma_nt.Text == "USD") b_qte = 1; else b_qte = 0;
            if (tn_qt.Text == "QT") b_qte = 1;

            String b_loai_bp = gr_lke.ActiveRow.Cells["loai_bp"].Text;
            int b_huyen = 0;
            try
            {
                // An unparsable huyen value ends the method before any cell has been changed.
                b_huyen = chuyen.OBJ_I(gr_lke.ActiveRow.Cells["huyen"].Text.Trim());
            }
            catch
            {
                MessageBox.Show("Lỗi: huyện không hợp lệ");
                return;
            }



            String b_dv = "";
            // With chk_dtac ticked the selected ma_bcuoc value is used, falling back to "0" when
            // SelectedValue is null and ToString throws; otherwise the row's own bang_cuoc value
            // is used.
            if (chk_dtac.Checked)
            {
                try
                {
                    b_dv = ma_bcuoc.SelectedValue.ToString();
                }
                catch
                {
                    b_dv = "0";
                }
            }
            else
            {
                b_dv = gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString();
            }
            try
            {
                // When FQL_KTRA("khai_thac") returns "C" and b_so_id_ctu is "0", b_dv is first
                // cleared. The next block then restores the row's bang_cuoc unless it is "0" or
                // empty. Example: bang_cuoc "12" gives b_dv "12", bang_cuoc "0" gives b_dv "".
                if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                {
                    b_dv = "";
                }
                
            }
            catch { }
            // nếu có mã bảng cước
            if (gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString() != "0" & gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString() != "")
            {
                
                if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                {
                    b_dv = gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString();
                }

            }


            // Zeroed before the lookup, so any later return leaves 0 in cuoc_chinh rather than the
            // previous amount.
            gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = 0;

            String b_gui_tu = tinh_gui.Text;
            int b_ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
            try
            {
                // cước chính
                DataTable dt = P_CUOC_CHINH(1, b_ma_kh, b_dv, b_loai_bp, b_kl, b_tinh, b_huyen, b_qte, b_gui_tu, b_ngay_ht);
                // The first grid row decides the form's currency from the lookup's ma_nt column,
                // defaulting to VND when it comes back empty.
                if (gr_lke.ActiveRow.Index == 0)
                {
                  

                    ma_nt.Text = dt.Rows[0]["ma_nt"].ToString();
                    if (ma_nt.Text == "") ma_nt.Text = "VND";
                }
                int b_index = 0;
                try
                {
                    // b_index stays 0 when there is no active cell, which makes the row count as
                    // the first row below.
                    b_index = gr_lke.ActiveCell.Row.Index;
                }
                catch { }




                // For these units every row after the first must share the currency of the first.
                // The first row sets ma_nt.
                if ((ord_nsd.ma_dvi == "270" || ord_nsd.ma_dvi == "490" || ord_nsd.ma_dvi == "320" || ord_nsd.ma_dvi == "680"  || ord_nsd.ma_dvi == "681" || ord_nsd.ma_dvi == "682" || ord_nsd.ma_dvi == "683" || ord_nsd.ma_dvi == "684" || ord_nsd.ma_dvi == "685" || ord_nsd.ma_dvi == "686") || ord_nsd.ma_dvi == "687" || ord_nsd.ma_dvi == "688")
                {

                    if (b_index == 0)
                    {
                      
                        ma_nt.Text = dt.Rows[0]["ma_nt"].ToString();
                    }
                    if(b_index > 0)
                    {
                        // A mismatched currency returns before any amount is written, so
                        // cuoc_chinh stays 0 and totals are not recomputed.
                        if(ma_nt.Text != dt.Rows[0]["ma_nt"].ToString())
                        {
                            MessageBox.Show("loi: Bill khác loại tiền với bill đã nhập trong chứng từ :loi");
                            return;
                        }
                    }

                     // For USD results the six amount columns get a format with decimal places:
                     // two decimal places for unit 231 and four for any other unit.
                     if (dt.Rows[0]["ma_nt"].ToString() == "USD") {

                        String b_format = "###.###.###";
                        if (ord_nsd.ma_dvi == "231") b_format += ".##"; else b_format += ".####";
                            gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = b_format;
                            gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = b_format;
                            gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = b_format;
                            gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = b_format;
                            gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = b_format;
                            gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = b_format;

                    }
                }

                // Units in these two lists skip the zero-rate check below; the first case applies
                // only to unit 250 with one of the listed customer codes.
                if (ord_nsd.ma_dvi == "250" && (b_ma_kh == "TTHY" || b_ma_kh == "TTCM" || b_ma_kh == "TTHCM" || b_ma_kh == "TTBG" || b_ma_kh == "TTBN"))
                {

                }
                else if (ord_nsd.ma_dvi == "520" || ord_nsd.ma_dvi == "720" || ord_nsd.ma_dvi == "740" || ord_nsd.ma_dvi == "741" || ord_nsd.ma_dvi == "150" || ord_nsd.ma_dvi == "641" || ord_nsd.ma_dvi == "320" || ord_nsd.ma_dvi == "540" || ord_nsd.ma_dvi == "330" || ord_nsd.ma_dvi == "310" || ord_nsd.ma_dvi == "631")
                {


                }
                else
                {


                    // A first result column equal to "0" is treated as "no rate defined": the
                    // method shows an error and returns with cuoc_chinh left at 0.
                    if (dt.Rows[0][0].ToString() == "0")
                    {
                        MessageBox.Show("Lỗi: chưa khai cước");
                        return;
                    }
                }
                // When P_HOI_GOM_VAT returns "C", the stored amount is divided by 1.1 and rounded
                // to a whole number, e.g. 110000 becomes 100000 and 55555 becomes 50505. The other
                // columns are written unchanged in both branches.
                if (P_HOI_GOM_VAT() == "C")
                {
                    
                    gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = Math.Round(double.Parse(dt.Rows[0][0].ToString()) / 1.1,0);
                    
                    gr_lke.ActiveRow.Cells["bang_cuoc"].Value = b_dv;
                    // Result columns map by position: 0 to cuoc_chinh, 1 to cuoc_phat, 4 to
                    // cuoc_hx and 2 to the field b_phu_phi. Column 3 is not read.
                    gr_lke.ActiveRow.Cells["cuoc_phat"].Value = dt.Rows[0][1].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_hx"].Value = dt.Rows[0][4].ToString();
                    
                    // b_phu_phi is a form field, so it holds the value from whichever row was
                    // computed last.
                    b_phu_phi = chuyen.OBJ_N(dt.Rows[0][2].ToString());
                }
                else
                {
                    gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = dt.Rows[0][0].ToString();
                    gr_lke.ActiveRow.Cells["bang_cuoc"].Value = b_dv;
                    gr_lke.ActiveRow.Cells["cuoc_phat"].Value = dt.Rows[0][1].ToString();
                     gr_lke.ActiveRow.Cells["cuoc_hx"].Value = dt.Rows[0][4].ToString();
                    b_phu_phi = chuyen.OBJ_N(dt.Rows[0][2].ToString());
                }
            }
            catch (SqlException ms)
            {
                MessageBox.Show("loi: " + ms.Message);
                return;
            }
            catch (Exception es)
            {
                MessageBox.Show("loi: " + es.Message);
                return;
            }
            // Runs only after the cells were written successfully.
            tong_cuoc1();

        }
        /// <summary>
        /// Same main-amount lookup as cuoc_chinh1 but for row b_dong. It has no weight merge and no
        /// currency check or format change, never divides by 1.1, and ends with
        /// tong_cuoc_dong(b_dong).
        /// </summary>
        private void cuoc_chinh_dong(int b_dong)
        {
            String b_tinh = gr_lke.Rows[b_dong].Cells["tinh"].Text;
            String b_ma_kh = gr_lke.Rows[b_dong].Cells["ma_kh"].Text;
            String b_kl = gr_lke.Rows[b_dong].Cells["kluong"].Text.Replace("_", "").Replace(",", "").Trim();

            int b_qte;
            // Only the USD currency sets b_qte here; tn_qt is not consulted.
            if (ma_nt.Text == "USD") b_qte = 1; else b_qte = 0;
            String b_loai_bp = gr_lke.Rows[b_dong].Cells["loai_bp"].Text;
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


            String b_dv = "";

            if (chk_dtac.Checked)
            {
                try
                {
                    b_dv = ma_bcuoc.SelectedValue.ToString();
                }
                catch
                {
                    b_dv = "0";
                }
            }
            else
            {
                b_dv = gr_lke.Rows[b_dong].Cells["bang_cuoc"].Value.ToString();
            }
            try
            {
                // Here "C" from FQL_KTRA clears b_dv whatever b_so_id_ctu holds, and no later step
                // restores the row's bang_cuoc.
                if (lenh.FQL_KTRA("khai_thac") == "C")
                {
                    b_dv = "";
                }
               
            }
            catch { }




            gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Value = 0;

            String b_gui_tu = tinh_gui.Text;
            int b_ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
            Cthuvien.se.se_nsd ord_nsd = Cthuvien.se.Fse_KTRA();

            try
            {
                // cước chính
                DataTable dt = P_CUOC_CHINH(1, b_ma_kh, b_dv, b_loai_bp, b_kl, b_tinh, b_huyen, b_qte, b_gui_tu, b_ngay_ht);

                // The exempt unit list here is shorter than in cuoc_chinh1, so units such as 720
                // or 150 do get the zero-rate check on this path.
                if (ord_nsd.ma_dvi == "250" && (b_ma_kh == "TTHY" || b_ma_kh == "TTCM" || b_ma_kh == "TTHCM" || b_ma_kh == "TTBG" || b_ma_kh == "TTBN"))
                {

                }
                else if (ord_nsd.ma_dvi == "520" || ord_nsd.ma_dvi == "740" || ord_nsd.ma_dvi == "741" || ord_nsd.ma_dvi == "641" || ord_nsd.ma_dvi == "320")
                {


                }
                else
                {


                    if (dt.Rows[0][0].ToString() == "0")
                    {
                        MessageBox.Show("Lỗi: chưa khai cước");
                        return;
                    }
                }
               
                    // Written as returned; the empty b_dv chosen above is also written back into
                    // bang_cuoc.
                    gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Value = dt.Rows[0][0].ToString();
                    gr_lke.Rows[b_dong].Cells["bang_cuoc"].Value = b_dv;
                    gr_lke.Rows[b_dong].Cells["cuoc_phat"].Value = dt.Rows[0][1].ToString();
                    gr_lke.Rows[b_dong].Cells["cuoc_hx"].Value = dt.Rows[0][4].ToString();
                    b_phu_phi = chuyen.OBJ_N(dt.Rows[0][2].ToString());
           
            }
            catch (SqlException ms)
            {
                MessageBox.Show("loi: " + ms.Message);
                return;
            }
            catch (Exception es)
            {
                MessageBox.Show("loi: " + es.Message);
                return;
            }
            // Totals for this row are recomputed only after a successful lookup.
            tong_cuoc_dong(b_dong);
        }
        /// <summary>
        /// Sends the ten values in this exact order to CPN_GTRI_CUOC_CHINH_1. On failure it shows
        /// the message and returns the fresh, empty DataTable instead of throwing.
        /// </summary>
        private DataTable P_CUOC_CHINH(int b_kieu, String b_ma_kh, String b_ma_dtac, String b_loai_bp, String b_kl, String b_tinh, int b_huyen, int b_qte, String b_gui_tu, int b_ngay_ht)
        {
            Object[] p7 = new Object[] { b_kieu, b_ma_kh, b_ma_dtac, b_loai_bp, b_kl, b_tinh, b_huyen, b_qte, b_gui_tu, b_ngay_ht };
            System.Data.DataTable dt = new System.Data.DataTable();
            try
            {
                dt = Cthuvien.dbsql.Fdt_LKE(p7, "CPN_GTRI_CUOC_CHINH_1");

            }
            catch (Exception ms) { MessageBox.Show(ms.Message); }

            // Callers read dt.Rows[0] straight away, so an empty table raises an exception that
            // lands in their general catch.
            return dt;


        }
        /// <summary>
        /// Returns the extra-service rate rows for the codes in b_dv. Errors come back as data, not
        /// exceptions, so callers must test the shape of the result.
        /// </summary>
        private DataTable P_CUOC_DV(int b_kieu, String b_ma_kh, String b_ma_dtac, String b_dv, String b_kl, String b_tinh, int b_huyen, int b_qte, String b_kgia, String b_cchinh, String b_noi_gui, int b_ngay_ht)
        {
            // The default parameter list starts with the literal 2 and carries eleven values,
            // without b_ngay_ht.
            Object[] p14 = new Object[] { 2, b_ma_kh, b_ma_dtac, b_dv, b_kl, b_tinh, b_huyen, b_qte, b_kgia, b_cchinh, b_noi_gui };
            System.Data.DataTable dt = new System.Data.DataTable();
            Cthuvien.se.se_nsd ord_nsd = Cthuvien.se.Fse_KTRA();

            try
            {
                // A blank code list skips the call and returns a table with no columns and no
                // rows.
                if (b_dv.Trim() != "")
                {
                    Object[] p15 = new Object[] { 2, b_ma_kh, b_ma_dtac, b_dv, b_kl, b_tinh, b_huyen, b_qte, b_kgia, b_cchinh, b_noi_gui, b_ngay_ht };
                    // Unit 520 uses a different procedure and appends b_ngay_ht as a twelfth
                    // value.
                    if (ord_nsd.ma_dvi == "520")
                    {
                        dt = Cthuvien.dbsql.Fdt_LKE(p15, "CPN_GTRI_CUOC_DV_LS");
                    }
                    else
                        dt = Cthuvien.dbsql.Fdt_LKE(p14, "CPN_GTRI_CUOC_DV_1");
                }

            }
            catch (Exception ek)
            {
                // On any exception the result becomes a single-column table named loi holding the
                // message. Callers detect failure by Columns.Count == 1.
                dt.Columns.Add("loi");
                dt.Rows.Add();
                dt.Rows[0][0] = ek.Message;
            }
            return dt;
        }
        /// <summary>
        /// Computes the extra-service amounts for the active row: it subtracts codes already priced
        /// in dv_gt, looks up the rest, adds the separately computed COD amounts and writes cuoc_bs
        /// and cuoc_phat_bs. It also records the lookup sums in b_tem_cuoc_dv / b_tem_cuoc_dv_dtac
        /// and merges the rate rows into b_dt_dv_cd.
        /// </summary>
        private void cuoc_bs1()
        {
            try
            {

                Cthuvien.se.se_nsd ord_nsd = Cthuvien.se.Fse_KTRA();
                double b_cuoc = 0;
                double b_cuocdt = 0;
                double b_cbit_dthu = 0;
                double b_cdt_dthu = 0;
                System.Data.DataTable dt = new System.Data.DataTable();
                // vung_sau holds a comma-separated list of service codes.
                String b_ma_dvu = gr_lke.ActiveRow.Cells["vung_sau"].Text;
                // tìm cước đổi trả lại
                String b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                try
                {

                    // Each dv_gt row with this so_hieu adds its cuoc and cuoc_dtac to the running
                    // amounts and removes its code from the list, e.g. "A,B,C" minus B gives
                    // "A,,C" and then "A,C". The code is used as a regular expression pattern.
                    if (Cthuvien.se.dv_gt.Rows.Count > 0)
                    {
                        for (int j = 0; j < Cthuvien.se.dv_gt.Rows.Count; j++)
                        {
                            if (Cthuvien.se.dv_gt.Rows[j]["so_hieu"].ToString() == b_so_hieu)
                            {
                                b_cdt_dthu += chuyen.OBJ_N(Cthuvien.se.dv_gt.Rows[j]["cuoc"].ToString());
                                b_ma_dvu = System.Text.RegularExpressions.Regex.Replace(b_ma_dvu, Cthuvien.se.dv_gt.Rows[j]["ma"].ToString(), "");
                                b_cbit_dthu += chuyen.OBJ_N(Cthuvien.se.dv_gt.Rows[j]["cuoc_dtac"].ToString());
                            }
                        }
                        b_ma_dvu = System.Text.RegularExpressions.Regex.Replace(b_ma_dvu, ",,", ",");
                        // Drops a leading comma left when the first code was removed. If every
                        // code was removed the list is empty, Substring throws, the empty catch
                        // keeps the empty list and the lookup below is skipped.
                        if (b_ma_dvu.Substring(0, 1) == ",") b_ma_dvu = b_ma_dvu.Substring(1);
                    }

                }
                catch (Exception) { }




                if (b_ma_dvu.Trim() != "" )
                {
                    String b_dv = "";
                    try
                    {
                        // A null SelectedValue leaves b_dv empty here, unlike the "0" fallback in
                        // the main-amount methods.
                        b_dv = ma_bcuoc.SelectedValue.ToString();
                    }
                    catch
                    {
                    }

                    try
                    {
                        if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                        {
                            b_dv = "";
                        }
                    }catch { }


                    // Only commas are stripped from the weight on this path; underscores are kept.
                    String b_kl = gr_lke.ActiveRow.Cells["kluong"].Text.Replace(",", "");
                    String b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                    String b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;

                    // Sends the row's current main amount to the lookup, so cuoc_chinh should
                    // already be filled for this row.
                    String b_cchinh = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Replace(",", "");
                    int b_huyen = 0;
                    // Only a huyen text of exactly "1" counts as 1; anything else is sent as 0.
                    if (gr_lke.ActiveRow.Cells["huyen"].Text == "1") b_huyen = 1;
                    int b_qte = 0;
                    String b_ma_dv = b_ma_dvu;
                    // Any currency other than VND sets b_qte to 1.
                    if (ma_nt.Text != "VND") b_qte = 1;
                    // b_loi_dv is reset before the lookup and set to "loi" only when the lookup
                    // block throws.
                    b_loi_dv = "";


                    String b_gui_tu = tinh_gui.Text;
                    int b_ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
                    try
                    {
                        if (b_ma_dv.Trim() != "")
                        {
                            dt = P_CUOC_DV(2, b_ma_kh, b_dv, b_ma_dv, b_kl, b_tinh, b_huyen, b_qte, "0", b_cchinh, b_gui_tu, b_ngay_ht);
                            // A single-column result means P_CUOC_DV failed. For unit 220 the
                            // message is suppressed and processing continues with no service
                            // amount for these codes.
                            if (dt.Columns.Count == 1)
                            {
                                if (ord_nsd.ma_dvi == "220")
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
                                // Sums the cuoc and cuoc_dtac columns over all returned rows and
                                // also keeps the sums in the form fields.
                                b_cuoc = bang.Fn_TIM_TONG(dt, "cuoc");
                                b_cuocdt = bang.Fn_TIM_TONG(dt, "cuoc_dtac");

                                b_tem_cuoc_dv = b_cuoc;
                                b_tem_cuoc_dv_dtac = b_cuocdt;
                                // Tags every rate row with this so_hieu and kgia "0" so b_dt_dv_cd
                                // can later be filtered and replaced per item.
                                bang.P_THEM_COL(ref dt, "so_hieu", b_so_hieu);
                                bang.P_THEM_COL(ref dt, "kgia", "0");
                            }
                        }

                    }
                    catch (Exception es)
                    {
                        MessageBox.Show(es.Message);
                        b_loi_dv = "loi";
                        return;
                    }
                    // Replaces this so_hieu's rows in b_dt_dv_cd with the new rows. If that
                    // throws, the whole table becomes a copy of dt.
                    try { bang.P_BO_HANG(ref b_dt_dv_cd, "so_hieu", b_so_hieu); bang.P_THEM_HANG(ref b_dt_dv_cd, dt); }
                    catch { b_dt_dv_cd = dt.Copy(); }
                }
                else b_cuoc = 0;
                // cuoc_cod
                tinh_cuoc_cod_tem();
                if (P_HOI_PPNL_DV() == "C")
                {

                }
                    // Final amounts are the lookup sums plus the COD fields set around
                    // tinh_cuoc_cod_tem() plus the dv_gt amounts, e.g. 20000 + 15000 + 5000 gives
                    // a cuoc_bs of 40000.
                    b_cuoc += b_tem_cuoc_cod + b_cdt_dthu;
                    b_cuocdt += b_tem_cuoc_cod_dtac + b_cbit_dthu;
                gr_lke.ActiveRow.Cells["cuoc_bs"].Value = b_cuoc;
                gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = b_cuocdt;

            }
            catch (Exception)
            {

                // Any unexpected error zeroes cuoc_bs only; cuoc_phat_bs keeps its old value.
                gr_lke.ActiveRow.Cells["cuoc_bs"].Value = 0;
            }



        }
        /// <summary>
        /// Runs the same code subtraction and lookup as cuoc_bs1 for the active row but only fills
        /// b_tem_cuoc_dv and b_tem_cuoc_dv_dtac. It writes no grid cell and leaves b_dt_dv_cd
        /// unchanged.
        /// </summary>
        private void cuoc_bs_temp()
        {
            // Both fields are zeroed first, so every early return or error leaves them at 0.
            b_tem_cuoc_dv = 0;
            b_tem_cuoc_dv_dtac = 0;
            try
            {
                double b_cuoc_tam = 0;
                double b_cuocdt = 0;

                double b_cbit_dthu = 0;
                double b_cdt_dthu = 0;
                System.Data.DataTable dt = new System.Data.DataTable();
                String b_ma_dvu = gr_lke.ActiveRow.Cells["vung_sau"].Text;
                // tìm cước đổi trả lại
                String b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                try
                {

                    if (Cthuvien.se.dv_gt.Rows.Count > 0)
                    {
                        for (int j = 0; j < Cthuvien.se.dv_gt.Rows.Count; j++)
                        {
                            if (Cthuvien.se.dv_gt.Rows[j]["so_hieu"].ToString() == b_so_hieu)
                            {
                                b_cdt_dthu += chuyen.OBJ_N(Cthuvien.se.dv_gt.Rows[j]["cuoc"].ToString());
                                b_ma_dvu = System.Text.RegularExpressions.Regex.Replace(b_ma_dvu, Cthuvien.se.dv_gt.Rows[j]["ma"].ToString(), "");
                                b_cbit_dthu += chuyen.OBJ_N(Cthuvien.se.dv_gt.Rows[j]["cuoc_dtac"].ToString());
                            }
                        }
                        b_ma_dvu = System.Text.RegularExpressions.Regex.Replace(b_ma_dvu, ",,", ",");
                        if (b_ma_dvu.Substring(0, 1) == ",") b_ma_dvu = b_ma_dvu.Substring(1);
                    }

                }
                catch (Exception) { }




                if (b_ma_dvu.Trim() != "")
                {
                    String b_dv = "";
                    try
                    {
                        b_dv = ma_bcuoc.SelectedValue.ToString();
                    }
                    catch
                    {
                    }

                    try
                    {
                        if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                        {
                            b_dv = "";
                        }
                    }
                    catch { }


                    String b_kl = gr_lke.ActiveRow.Cells["kluong"].Text.Replace(",", "");
                    String b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                    String b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;

                    String b_cchinh = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Replace(",", "");
                    int b_huyen = 0;
                    if (gr_lke.ActiveRow.Cells["huyen"].Text == "1") b_huyen = 1;
                    int b_qte = 0;
                  
                    String b_ma_dv = b_ma_dvu;
                    if (ma_nt.Text != "VND") b_qte = 1;
                    b_loi_dv = "";


                    String b_gui_tu = tinh_gui.Text;
                    int b_ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
                    try
                    {
                        if (b_ma_dv.Trim() != "")
                        {
                            dt = P_CUOC_DV(2, b_ma_kh, b_dv, b_ma_dv, b_kl, b_tinh, b_huyen, b_qte, "0", b_cchinh, b_gui_tu, b_ngay_ht);
                            // Unlike cuoc_bs1 there is no unit exception: any lookup error shows
                            // its message and returns with the fields still 0.
                            if (dt.Columns.Count == 1)
                            {
                                MessageBox.Show(dt.Rows[0]["loi"].ToString());
                                return;

                            }
                            b_cuoc_tam = bang.Fn_TIM_TONG(dt, "cuoc");
                            b_cuocdt = bang.Fn_TIM_TONG(dt, "cuoc_dtac");

                            b_tem_cuoc_dv = b_cuoc_tam;
                            b_tem_cuoc_dv_dtac = b_cuocdt;
                           
                        }

                    }
                    catch (Exception es)
                    {
                        MessageBox.Show(es.Message);
                        b_loi_dv = "loi";
                        return;
                    }
                    
                }
                else b_cuoc_tam = 0;
                

            }
            catch (Exception)
            {

                // The outer catch again forces both fields to 0.
                b_tem_cuoc_dv = 0;
                b_tem_cuoc_dv_dtac = 0;
            }



        }
        /// <summary>
        /// Extra-service amounts for row b_dong. Any COD amount is read from the stored ket_qua row
        /// for this so_hieu instead of being recomputed, and the remaining codes are priced with a
        /// main amount of "0".
        /// </summary>
        private void cuoc_bs_dong(int b_dong)
        {
            try
            {

                double b_cuoc = 0;
                double b_cuocdt = 0;

                double b_au_cuoc = 0;
                double b_au_cuocdt = 0;

                double b_cbit_dthu = 0;
                double b_cdt_dthu = 0;
                System.Data.DataTable dt = new System.Data.DataTable();
                String b_ma_dvu = gr_lke.Rows[b_dong].Cells["vung_sau"].Text;
                // tìm cước đổi trả lại
                String b_so_hieu = gr_lke.Rows[b_dong].Cells["so_hieu"].Text;

                // When the list contains COD, the item's stored cuoc_cod + cuoc_ct (and their dtac
                // counterparts) are taken from ket_qua, and COD is removed from the list so it is
                // not priced again.
                if (b_ma_dvu.Contains("COD"))
                {

                    // tìm bản ghi cod
                    int b_dong_cod = bang.Fi_TIM_ROW(Cthuvien.se.ket_qua, "so_hieu", b_so_hieu);
                    b_au_cuoc = chuyen.OBJ_N(Cthuvien.se.ket_qua.Rows[b_dong_cod]["cuoc_cod"]) + chuyen.OBJ_N(Cthuvien.se.ket_qua.Rows[b_dong_cod]["cuoc_ct"]);

                    b_au_cuocdt = chuyen.OBJ_N(Cthuvien.se.ket_qua.Rows[b_dong_cod]["cuoc_cod_dtac"]) + chuyen.OBJ_N(Cthuvien.se.ket_qua.Rows[b_dong_cod]["cuoc_ct_dtac"]);
                    // Removing the code can leave a doubled comma, e.g. "A,COD,B" becomes "A,,B"
                    // and then "A,B".
                    b_ma_dvu = b_ma_dvu.Replace("COD", "");
                    b_ma_dvu = b_ma_dvu.Replace(",,", ",");
                }
                try
                {

                    if (Cthuvien.se.dv_gt.Rows.Count > 0)
                    {
                        for (int j = 0; j < Cthuvien.se.dv_gt.Rows.Count; j++)
                        {
                            if (Cthuvien.se.dv_gt.Rows[j]["so_hieu"].ToString() == b_so_hieu)
                            {
                                b_cdt_dthu += chuyen.OBJ_N(Cthuvien.se.dv_gt.Rows[j]["cuoc"].ToString());
                                b_ma_dvu = System.Text.RegularExpressions.Regex.Replace(b_ma_dvu, Cthuvien.se.dv_gt.Rows[j]["ma"].ToString(), "");
                                b_cbit_dthu += chuyen.OBJ_N(Cthuvien.se.dv_gt.Rows[j]["cuoc_dtac"].ToString());
                            }
                        }
                        b_ma_dvu = System.Text.RegularExpressions.Regex.Replace(b_ma_dvu, ",,", ",");
                        if (b_ma_dvu.Substring(0, 1) == ",") b_ma_dvu = b_ma_dvu.Substring(1);
                    }

                }
                catch (Exception) { }


                if (b_ma_dvu.Trim() != "")
                {

                    String b_dv = "";
                    try
                    {
                        // No khai_thac check is made on this path, so the selected ma_bcuoc value
                        // is always sent when one is selected.
                        b_dv = ma_bcuoc.SelectedValue.ToString();
                    }
                    catch
                    {
                    }
                    String b_kl = gr_lke.Rows[b_dong].Cells["kluong"].Text.Replace(",", "");
                    String b_ma_kh = gr_lke.Rows[b_dong].Cells["ma_kh"].Text;
                    String b_tinh = gr_lke.Rows[b_dong].Cells["tinh"].Text;
                    
                    int b_huyen = 0;
                    if (gr_lke.Rows[b_dong].Cells["huyen"].Text == "1") b_huyen = 1;
                    int b_qte = 0;
                   
                    String b_ma_dv = b_ma_dvu;
                    if (ma_nt.Text != "VND") b_qte = 1;
                    b_loi_dv = "";


                    String b_gui_tu = tinh_gui.Text;
                    int b_ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
                    try
                    {
                        if (b_ma_dv.Trim() != "")
                        {
                            // "0" is sent as the main amount instead of the row's cuoc_chinh.
                            dt = P_CUOC_DV(2, b_ma_kh, b_dv, b_ma_dv, b_kl, b_tinh, b_huyen, b_qte, "0", "0", b_gui_tu, b_ngay_ht);
                            if (dt.Columns.Count == 1)
                            {
                                MessageBox.Show(dt.Rows[0]["loi"].ToString());
                                return;

                            }
                            b_cuoc = bang.Fn_TIM_TONG(dt, "cuoc");
                            b_cuocdt = bang.Fn_TIM_TONG(dt, "cuoc_dtac");
                            bang.P_THEM_COL(ref dt, "so_hieu", b_so_hieu);
                            bang.P_THEM_COL(ref dt, "kgia", "0");
                        }

                    }
                    catch (Exception es)
                    {
                        MessageBox.Show(es.Message);
                        b_loi_dv = "loi";
                        return;
                    }
                    // Same per-so_hieu replacement of rows in b_dt_dv_cd as in cuoc_bs1.
                    try { bang.P_BO_HANG(ref b_dt_dv_cd, "so_hieu", b_so_hieu); bang.P_THEM_HANG(ref b_dt_dv_cd, dt); }
                    catch { b_dt_dv_cd = dt.Copy(); }
                }
                else b_cuoc = 0;
                // cuoc_cod
                b_cuoc += b_au_cuoc + b_cdt_dthu;
                // Totals combine the lookup sums, the stored COD amounts and the dv_gt amounts;
                // with no remaining codes b_cuoc starts from 0.
                b_cuocdt += b_au_cuocdt + b_cbit_dthu;
                gr_lke.Rows[b_dong].Cells["cuoc_bs"].Value = b_cuoc;
                gr_lke.Rows[b_dong].Cells["cuoc_phat_bs"].Value = b_cuocdt;

            }
            catch (Exception)
            {

                // Any error, including a so_hieu missing from ket_qua, zeroes cuoc_bs for this row
                // and leaves cuoc_phat_bs as it was.
                gr_lke.Rows[b_dong].Cells["cuoc_bs"].Value = 0;
            }



        }

    }
}
