/*
 * Works out the main charge for the grid's active row and writes it back into that row.
 * tinh_cuoc_chinh reads region, customer, weight, district and rate-table values from
 * gr_lke.ActiveRow and may turn kilograms into grams. For unit "210" it may raise the weight to a
 * total built from rows in the shared table se.b_dt_sk. It then picks a currency flag and a
 * rate-table code, calls P_CUOC_CHINH, copies the first result row into the grid cells and ends
 * with tong_cuoc1. P_CUOC_DV runs one of two service-charge procedures and returns any error
 * inside a one-cell "loi" table instead of throwing.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using Infragistics.Win;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.Misc;
using DevComponents.DotNetBar;
using System.Media;
using System.Data.SqlClient;
using System.Management;
using System.Text.RegularExpressions;
using CrystalDecisions.Windows.Forms;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_ad_moi : Cthuvien.fnhap
    {
        private void tinh_cuoc_chinh()
        {
            string b_vung = gr_lke.ActiveRow.Cells["tinh"].Text;
            string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
            // Strips mask underscores and thousands commas, so "1,250_" becomes "1250" and the
            // later double.Parse and int.Parse calls can read it.
            string b_kl = gr_lke.ActiveRow.Cells["kluong"].Text.Replace("_", "").Replace(",", "").Trim();

            //Doi tu kg sang g
            if (b_kluong_kg == "1")
            {
                // When b_kluong_kg is "1" the weight was typed in kilograms, so "2.5" becomes
                // "2500".
                b_kl = (double.Parse(b_kl) * 1000).ToString();
            }

            se.se_nsd nsd = se.Fse_KTRA();

            #region Khoi luong theo so kien
            if (nsd.ma_dvi == "210")
            {
                // so_id is the key that matches this row's entries in se.b_dt_sk.
                string so_id = ((object)gr_lke.ActiveRow.Cells["so_id"].Value).ToString();

                int tong_kl_sk = 0;
                DataTable dt_sk = null;
                int row_sk = -1;

                try
                {
                    // Any exception is swallowed and row_sk stays -1, which sends control to the
                    // database branch below.
                    row_sk = bang.Fi_TIM_ROW(se.b_dt_sk, "so_id", so_id);
                }
                catch
                {
                }

                if (row_sk >= 0)
                {
                    // If the id is already in the shared table, its filtered rows are reused.
                    // Otherwise only ids above 100000 are queried through CPN_SK_XEM, and dt_sk
                    // stays null for smaller ids.
                    dt_sk = bang.Fdt_LOC(se.b_dt_sk, "so_id", so_id);
                }
                else if (double.Parse(so_id) > 100000)
                {
                    try
                    {
                        object[] parameter = { so_id };
                        dt_sk = dbsql.Fdt_LKE(parameter, "CPN_SK_XEM");
                    }
                    catch
                    {
                    }
                }

                try
                {
                    // Replaces this id's rows in the shared table with dt_sk. If that throws, a
                    // non-null dt_sk is copied in as the whole table.
                    bang.P_BO_HANG(ref se.b_dt_sk, "so_id", so_id);
                    bang.P_THEM_HANG(ref se.b_dt_sk, dt_sk);
                }
                catch
                {
                    if (dt_sk != null)
                    {
                        se.b_dt_sk = dt_sk.Copy();
                    }
                }

                try
                {
                    // Sums kluong times so_luong over the matching rows, so rows 500×2 and 300×1
                    // give 1300. A parse failure stops the loop and keeps the partial sum.
                    for (int i = 0; i < se.b_dt_sk.Rows.Count; i++)
                    {
                        if (se.b_dt_sk.Rows[i]["so_id"].ToString() == so_id)
                        {
                            tong_kl_sk += int.Parse(se.b_dt_sk.Rows[i]["kluong"].ToString()) * int.Parse(se.b_dt_sk.Rows[i]["so_luong"].ToString());
                        }
                    }
                }
                catch
                {
                }

                // The weight is only ever raised: an entered 1000 with a total of 1300 becomes
                // "1300", while a smaller total leaves the entered value.
                if (tong_kl_sk > int.Parse(b_kl))
                {
                    b_kl = tong_kl_sk.ToString();
                }
            }
            #endregion

            // k is 1 for USD or when tn_qt reads "QT", and 0 otherwise. It is passed to
            // P_CUOC_CHINH.
            int k;
            if (((Control)ma_nt).Text == "USD")
                k = 1;
            else
                k = 0;

            if (((Control)tn_qt).Text == "QT") k = 1;
            string n = gr_lke.ActiveRow.Cells["loai_bp"].Text;
            int s = 0;

            {
                try
                {
                    // A district that cannot convert to an integer shows a message and leaves the
                    // method before any charge cell changes.
                    s = chuyen.OBJ_I(gr_lke.ActiveRow.Cells["huyen"].Text.Trim());
                }
                catch (Exception)
                {
                    MessageBox.Show("Lỗi: huyện không hợp lệ");
                    return;
                }
            }

            string ma_bc = "";
            // With chk_dtac checked, the rate table comes from the combo, or "0" when reading
            // SelectedValue throws. Otherwise it comes from the row's bang_cuoc cell.
            if (chk_dtac.Checked)
            {
                try
                {
                    ma_bc = ma_bcuoc.SelectedValue.ToString();
                }
                catch
                {
                    ma_bc = "0";
                }
            }
            else
            {
                ma_bc = gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString();
            }

            //Chỉ với SOTP mới có bảng cước; còn GDN chưa nhập bảng cước thì tra ra nhiều dòng giá cước
            try
            {
                // In "C" mode with b_so_id_ctu "0", ma_bc is cleared here and then restored at the
                // next check from the row's bang_cuoc when that cell is neither "0" nor empty. In
                // that mode only the row's own table is used.
                if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                {
                    ma_bc = "";
                }
            }
            catch
            {

            }

            if (gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString() != "0" & gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString() != "")

            {
                if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                {
                    ma_bc = gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString();
                }
            }

            // Resetting to 0 first means every early return below leaves 0 rather than an earlier
            // charge.
            gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = 0;
            string b_gui_tu = ((Control)tinh_gui).Text;
            int b_ngay_ht = chuyen.CNG_SO(ngay_nh.Text);

            try
            {
                DataTable dt_cuoc = P_CUOC_CHINH(1, b_ma_kh, ma_bc, n, b_kl, b_vung, s, k, b_gui_tu, b_ngay_ht);

                // The first grid row sets the form currency from the result, falling back to "VND"
                // when it is empty.
                if (gr_lke.ActiveRow.Index == 0)
                {
                    ((Control)ma_nt).Text = dt_cuoc.Rows[0]["ma_nt"].ToString();
                    if (((Control)ma_nt).Text == "") ((Control)ma_nt).Text = "VND";
                }

                #region Chi cho nhập bill có tỷ giá giống nhau
                // row stays 0 when there is no active cell.
                int row = 0;
                try
                {
                    row = gr_lke.ActiveCell.Row.Index;
                }
                catch
                {

                }

                //xu ly tỷ giá
                if (nsd.ma_dvi == "270" || nsd.ma_dvi == "490" || nsd.ma_dvi == "320" || nsd.ma_dvi == "680" || nsd.ma_dvi == "681" || nsd.ma_dvi == "682"
                    || nsd.ma_dvi == "683" || nsd.ma_dvi == "684" || nsd.ma_dvi == "685" || nsd.ma_dvi == "686" || nsd.ma_dvi == "687" || nsd.ma_dvi == "688")
                {
                    // For the listed units, row 0 fixes the currency. Any later row whose result
                    // currency differs shows a message and returns, leaving cuoc_chinh at 0.
                    if (row == 0)
                    {
                        ((Control)ma_nt).Text = dt_cuoc.Rows[0]["ma_nt"].ToString();
                    }

                    if (row > 0)
                    {
                        if (((Control)ma_nt).Text != dt_cuoc.Rows[0]["ma_nt"].ToString())
                        {
                            MessageBox.Show("loi: Bill khác loại tiền với bill đã nhập trong chứng từ :loi");
                            return;
                        }
                    }

                    if (dt_cuoc.Rows[0]["ma_nt"].ToString() == "USD")
                    {
                        // USD results switch the six money columns to a fractional format: two
                        // decimals for unit "231", four otherwise.
                        string fm = "###.###.###";

                        if (nsd.ma_dvi == "231")
                            fm = fm + ".##";
                        else
                            fm = fm + ".####";
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = fm;
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = fm;
                        gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = fm;
                        gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = fm;
                        gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = fm;
                        gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = fm;
                    }
                }
                #endregion

                #region Xử lý rẽ nhánh
                // The listed unit and customer combinations skip the zero check. For everyone else
                // a first-column "0" means no charge is set up, and the method stops.
                if (nsd.ma_dvi == "250" && (b_ma_kh == "TTHY" || b_ma_kh == "TTCM" || b_ma_kh == "TTHCM" || b_ma_kh == "TTBG" || b_ma_kh == "TTBN"))
                {
                }
                else if (nsd.ma_dvi == "520" || nsd.ma_dvi == "720" || nsd.ma_dvi == "740" || nsd.ma_dvi == "741" || nsd.ma_dvi == "150" || nsd.ma_dvi == "641" || nsd.ma_dvi == "320" || nsd.ma_dvi == "540" || nsd.ma_dvi == "330" || nsd.ma_dvi == "310" || nsd.ma_dvi == "631" || nsd.ma_dvi == "160")
                {
                }
                else if (dt_cuoc.Rows[0][0].ToString() == "0")
                {
                    MessageBox.Show("Lỗi: chưa khai cước");
                    return;
                }
                #endregion

                if (P_HOI_GOM_VAT() == "C")
                {
                    // When P_HOI_GOM_VAT returns "C", column 0 is treated as VAT-inclusive and
                    // divided by 1.1, then rounded. For example, 12345 / 1.1 = 11222.73, which
                    // becomes 11223. Columns 1, 2 and 4 fill cuoc_phat, b_phu_phi and cuoc_hx.
                    gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = Math.Round(double.Parse(dt_cuoc.Rows[0][0].ToString()) / 1.1, 0);
                    gr_lke.ActiveRow.Cells["bang_cuoc"].Value = ma_bc;
                    gr_lke.ActiveRow.Cells["cuoc_phat"].Value = dt_cuoc.Rows[0][1].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_hx"].Value = dt_cuoc.Rows[0][4].ToString();
                    b_phu_phi = chuyen.OBJ_N(dt_cuoc.Rows[0][2].ToString());
                }
                else
                {
                    gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = dt_cuoc.Rows[0][0].ToString();
                    gr_lke.ActiveRow.Cells["bang_cuoc"].Value = ma_bc;
                    gr_lke.ActiveRow.Cells["cuoc_phat"].Value = dt_cuoc.Rows[0][1].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_hx"].Value = dt_cuoc.Rows[0][4].ToString();
                    b_phu_phi = chuyen.OBJ_N(dt_cuoc.Rows[0][2].ToString());
                }
            }
            catch (SqlException ex)
            {
                // Both handlers show the message and return, so tong_cuoc1 is skipped. An empty
                // dt_cuoc also ends up here through its row index.
                MessageBox.Show("loi: " + ex.Message);
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show("loi: " + ex.Message);
                return;
            }
            // Totals are recalculated only after a charge has been written.
            tong_cuoc1();
        }

        private DataTable P_CUOC_DV(int b_kieu, string b_ma_kh, string b_ma_dtac, string b_dv, string b_kl, string b_tinh, int b_huyen, int b_qte, string b_kgia, string b_cchinh, string b_noi_gui, int b_ngay_ht)
        {
            // Holds eleven values without b_ngay_ht. The leading 2 is fixed whatever b_kieu is,
            // and parameter_dv adds the date for CPN_GTRI_CUOC_DV_LS.
            object[] parameter = { 2, b_ma_kh, b_ma_dtac, b_dv, b_kl, b_tinh, b_huyen, b_qte, b_kgia, b_cchinh, b_noi_gui };
            DataTable dt = new DataTable();
            se.se_nsd nsd = se.Fse_KTRA();
            try
            {
                // A blank service code returns an empty table with no columns.
                if (b_dv.Trim() != "")
                {
                    object[] parameter_dv = { 2, b_ma_kh, b_ma_dtac, b_dv, b_kl, b_tinh, b_huyen, b_qte, b_kgia, b_cchinh, b_noi_gui, b_ngay_ht };
                    if (nsd.ma_dvi == "520")
                    {
                        dt = dbsql.Fdt_LKE(parameter_dv, "CPN_GTRI_CUOC_DV_LS");
                    }
                    else
                        dt = dbsql.Fdt_LKE(parameter, "CPN_GTRI_CUOC_DV_1");
                }
            }
            catch (Exception ex)
            {
                // Errors are returned inside the result, so callers must check for a "loi" column
                // rather than catch an exception.
                dt.Columns.Add("loi");
                dt.Rows.Add();
                dt.Rows[0][0] = ex.Message;
            }
            return dt;
        }



    }
}
