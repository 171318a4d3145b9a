/*
 * Produces a listing for one partner and one listing number, based on the signed-in user's unit
 * code (ma_dvi). It runs a stored procedure chosen by that code and copies the first result table
 * as "BK". It then builds a one-row header table "CH" whose columns depend on the unit code and on
 * b_so_cot. Both tables go to an Excel file, an Excel print job or a Crystal Reports viewer,
 * chosen by b_kieu_in. Header columns must be added before any values are written, because part of
 * the fill is by column position.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cthuvien;
using QuameFen;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using System.Management;
using System.Data.SqlClient;
namespace transporter.Forms.KT
{
    /// <summary>
    /// Bản kê đối tác
    /// </summary>
    public partial class bke_di_920 : fnhap
    {

        #region Khai báo biến

        #endregion

        private void bd3_doitac01(string b_kieu_in, int b_so_cot, string b_so_bke)
        {
            // Session information from se.Fse_KTRA; its ma_dvi drives every branch below, its
            // ten_dvi fills the header and its ten_sv, ten_db and ten_dbo feed the Excel print
            // path.
            se.se_nsd v_nsd = se.Fse_KTRA();
            DataSet v_ds_in = new DataSet();
            DataSet v_ds = new DataSet();
            DataTable nhan_dt = new DataTable();
            DataTable nhan_in = new DataTable();
            string v_ten_ctu = ten_ctu.Text;
            string v_ngay_dk_den = ngay_dk_den.Text;
            // Positional arguments for the stored procedure; only the last slot comes from the
            // caller, as the listing number b_so_bke.
            object[] p_mang = { "", "0", "0", "0", "", "1", "", b_so_bke };
            try
            {

                // Unit 210 gets its own procedure, and a non-zero dr_mau index switches it to the
                // _211 variant. The same index also adds a suffix to the report template name
                // further down.
                string v_store = "CPN_DTAC_BK_CT";

                if (v_nsd.ma_dvi == "210")
                {
                    v_store = "CPN_DTAC_BK_CT_210";
                    var v_ma_phat = dr_mau.SelectedIndex.ToString();
                    if (v_ma_phat != "0")
                    {
                        v_store = "CPN_DTAC_BK_CT_211";
                    }
                }

                // Only table 0 is needed by every unit. Units 330 and 331 also read table 1, and
                // unit 210 reads table 2.
                v_ds = dbsql.Fds_LKE(p_mang, v_store);
                nhan_dt = v_ds.Tables[0];
                // An empty result stops the method with a message before any header or report is
                // built, so the code below may read nhan_dt.Rows[0].
                if (nhan_dt.Rows.Count == 0)
                {
                    MessageBox.Show("Không có số liệu");
                    return;
                }
            }
            catch (Exception ex)
            {
                // Any failure while running the procedure is shown to the user and ends the
                // method.
                MessageBox.Show("Lỗi: " + ex.Message);
                return;
            }
            // A copy named "BK" goes into the output set, while nhan_dt stays available for the
            // totals computed below.
            nhan_in = nhan_dt.Copy();
            nhan_in.TableName = "BK";
            v_ds_in.Tables.Add(nhan_in);
            string v_ma_dtac = ma_dtac.Text;
            // Columns 0 to 4 are always tinh, tong, ngay_ht, ten_dvi and ten_bc, in that order.
            // The positional writes at the end of the column setup depend on this order.
            DataTable ch = new DataTable();
            ch.TableName = "CH";
            ch.Columns.Add("tinh", typeof(string));
            ch.Columns.Add("tong", typeof(string));
            ch.Columns.Add("ngay_ht", typeof(string));
            ch.Columns.Add("ten_dvi", typeof(string));
            ch.Columns.Add("ten_bc", typeof(string));
            // For units 200 and 210, nv_phat takes position 5, which moves every later column one
            // place to the right.
            if (v_nsd.ma_dvi == "200" || v_nsd.ma_dvi == "210")
            {
                ch.Columns.Add("nv_phat", typeof(string));
            }
            // The listing columns are added only when the unit is in this list and b_so_cot is 1.
            // Repeated codes in the list change nothing. One term tests the field b_kieu_cty
            // rather than ma_dvi.
            if ((v_nsd.ma_dvi == "560" || v_nsd.ma_dvi == "141" ||
                v_nsd.ma_dvi == "230" || v_nsd.ma_dvi == "148" ||
                v_nsd.ma_dvi == "142" || v_nsd.ma_dvi == "250" ||
                v_nsd.ma_dvi == "251" || v_nsd.ma_dvi == "252" ||
                v_nsd.ma_dvi == "253" || v_nsd.ma_dvi == "254" ||
                v_nsd.ma_dvi == "255" || v_nsd.ma_dvi == "531" ||
                v_nsd.ma_dvi == "530" || v_nsd.ma_dvi == "610" ||
                v_nsd.ma_dvi == "611" || v_nsd.ma_dvi == "630" ||
                v_nsd.ma_dvi == "631" || v_nsd.ma_dvi == "650" ||
                v_nsd.ma_dvi == "651" || v_nsd.ma_dvi == "260" ||
                v_nsd.ma_dvi == "261" || v_nsd.ma_dvi == "262" ||
                v_nsd.ma_dvi == "570" || v_nsd.ma_dvi == "571" ||
                v_nsd.ma_dvi == "572" || v_nsd.ma_dvi == "710" ||
                v_nsd.ma_dvi == "550" || v_nsd.ma_dvi == "720" ||
                v_nsd.ma_dvi == "590" || v_nsd.ma_dvi == "730" ||
                v_nsd.ma_dvi == "740" || v_nsd.ma_dvi == "741" ||
                v_nsd.ma_dvi == "743" || v_nsd.ma_dvi == "680" ||
                v_nsd.ma_dvi == "681" || v_nsd.ma_dvi == "682" ||
                v_nsd.ma_dvi == "683" || v_nsd.ma_dvi == "684" ||
                v_nsd.ma_dvi == "685" || v_nsd.ma_dvi == "150" ||
                v_nsd.ma_dvi == "260" || v_nsd.ma_dvi == "300" ||
                v_nsd.ma_dvi == "460" || v_nsd.ma_dvi == "360" ||
                v_nsd.ma_dvi == "300" ||
                v_nsd.ma_dvi == "642" ||
                v_nsd.ma_dvi == "320" || v_nsd.ma_dvi == "620" ||
                v_nsd.ma_dvi == "470" || v_nsd.ma_dvi == "380" ||
                v_nsd.ma_dvi == "390" || v_nsd.ma_dvi == "400" ||
                v_nsd.ma_dvi == "401" || v_nsd.ma_dvi == "402" ||
                v_nsd.ma_dvi == "290" || v_nsd.ma_dvi == "420" ||
                v_nsd.ma_dvi == "430" || v_nsd.ma_dvi == "310" || v_nsd.ma_dvi == "450" ||
v_nsd.ma_dvi == "460" || v_nsd.ma_dvi == "190" || v_nsd.ma_dvi == "500" ||
                v_nsd.ma_dvi == "330" || v_nsd.ma_dvi == "331" || v_nsd.ma_dvi == "332" ||
v_nsd.ma_dvi == "280" || v_nsd.ma_dvi == "340" || v_nsd.ma_dvi == "510" ||
v_nsd.ma_dvi == "660" || v_nsd.ma_dvi == "460" || v_nsd.ma_dvi == "850" ||
v_nsd.ma_dvi == "210" || v_nsd.ma_dvi == "920" || v_nsd.ma_dvi == "900" || v_nsd.ma_dvi == "910" ||
                v_nsd.ma_dvi == "890" || v_nsd.ma_dvi == "510" || v_nsd.ma_dvi == "350" || v_nsd.ma_dvi == "351" || v_nsd.ma_dvi == "930" || v_nsd.ma_dvi == "130" || v_nsd.ma_dvi == "950" || v_nsd.ma_dvi == "490" ||
                v_nsd.ma_dvi == "640" || v_nsd.ma_dvi == "641" || v_nsd.ma_dvi == "642" || v_nsd.ma_dvi == "650" || v_nsd.ma_dvi == "651" || v_nsd.ma_dvi == "520" || v_nsd.ma_dvi == "160" || v_nsd.ma_dvi == "170" || v_nsd.ma_dvi == "120" || v_nsd.ma_dvi == "710" ||
v_nsd.ma_dvi == "550" || b_kieu_cty == "740" || v_nsd.ma_dvi == "990" || v_nsd.ma_dvi == "780" || v_nsd.ma_dvi == "700" || v_nsd.ma_dvi == "840" || v_nsd.ma_dvi == "841" || v_nsd.ma_dvi == "842" ||
                v_nsd.ma_dvi == "860" ||
v_nsd.ma_dvi == "861" ||
                    v_nsd.ma_dvi == "643"

                ) && b_so_cot == 1)
            {
                // These five columns follow the base ones and are filled by position, from index 5
                // onward, in the matching block below.
                ch.Columns.Add("so_bke", typeof(string));
                ch.Columns.Add("tong_kl", typeof(string));
                ch.Columns.Add("tong_sl", typeof(string));
                ch.Columns.Add("dtac", typeof(string));
                ch.Columns.Add("barcode", typeof(string));
                if (v_nsd.ma_dvi == "620")
                {
                    ch.Columns.Add("tong_cod", typeof(string));
                    ch.Columns.Add("tong_kien", typeof(string));
                }
            }
            // Units 650 and 651 get text-typed payment columns, while units 640 to 643 get
            // float-typed ones. Only the 640 to 643 set is filled later, by name.
            if (v_nsd.ma_dvi == "650" || v_nsd.ma_dvi == "651")
            {
                ch.Columns.Add("tong_thu", typeof(string));
                ch.Columns.Add("tong_cod", typeof(string));
            }
            if (v_nsd.ma_dvi == "640" || v_nsd.ma_dvi == "641" || v_nsd.ma_dvi == "642" ||
v_nsd.ma_dvi == "643")
            {
                ch.Columns.Add("tong_thu", typeof(float));
                ch.Columns.Add("tong_cod", typeof(float));
            }
            // Added after all the conditional columns, so these are always written by name rather
            // than by position.
            ch.Columns.Add("ten_bke", typeof(string));
            ch.Columns.Add("ngay_dk_den", typeof(string));
            ch.Columns.Add("nsd", typeof(string));
            // Integer-typed bill counts plus an area text for unit 210, filled from the third
            // result table.
            if (v_nsd.ma_dvi == "210")
            {
                ch.Columns.Add("bill_cod", typeof(int));
                ch.Columns.Add("bill_ht", typeof(int));
                ch.Columns.Add("bill_th", typeof(int));
                ch.Columns.Add("kvuc_bta", typeof(string));
            }
            if (v_nsd.ma_dvi == "750")
            {
                ch.Columns.Add("ghi_chu", typeof(string));
            }
            // The header table always holds exactly one row; every write targets row 0.
            ch.Rows.Add();
            ch.Rows[0][0] = v_ma_dtac;
            // Record count of the main result, so at least 1 here because of the earlier empty
            // check.
            ch.Rows[0][1] = nhan_dt.Rows.Count;
            ch.Rows[0][2] = ngay_ht.Text;
            ch.Rows[0][3] = v_nsd.ten_dvi;
            // Default title; units 330 and 331 replace it with ten_nsd from result table 1. Any
            // failure there is ignored and the default stays.
            ch.Rows[0][4] = "BẢN KÊ ĐỐI TÁC";
            try
            {
                if (v_nsd.ma_dvi == "330" || v_nsd.ma_dvi == "331")
                {
                    ch.Rows[0][4] = v_ds.Tables[1].Rows[0]["ten_nsd"].ToString();
                }
            }
            catch (Exception ex)
            {
            }
            // Second unit list for the positional fill. It is not identical to the first list (643
            // appears only in the first). Positions 5 to 11 land in whatever columns the earlier
            // adds placed there.
            if ((v_nsd.ma_dvi == "560" || v_nsd.ma_dvi == "141" ||
                v_nsd.ma_dvi == "230" || v_nsd.ma_dvi == "142" ||
                v_nsd.ma_dvi == "148" || v_nsd.ma_dvi == "251" || v_nsd.ma_dvi == "250" ||
                v_nsd.ma_dvi == "252" || v_nsd.ma_dvi == "253" || v_nsd.ma_dvi == "254" ||
                v_nsd.ma_dvi == "255" || v_nsd.ma_dvi == "530" || v_nsd.ma_dvi == "531" ||
                v_nsd.ma_dvi == "610" ||
                v_nsd.ma_dvi == "611" || v_nsd.ma_dvi == "630" || v_nsd.ma_dvi == "631" ||
                                v_nsd.ma_dvi == "650" || v_nsd.ma_dvi == "651" ||
                                v_nsd.ma_dvi == "260" ||
                v_nsd.ma_dvi == "261" ||
                v_nsd.ma_dvi == "262" || v_nsd.ma_dvi == "570" || v_nsd.ma_dvi == "571" ||
                v_nsd.ma_dvi == "572" || v_nsd.ma_dvi == "720" || v_nsd.ma_dvi == "590" ||
                v_nsd.ma_dvi == "730" || v_nsd.ma_dvi == "740" || v_nsd.ma_dvi == "741" ||
                v_nsd.ma_dvi == "743" || v_nsd.ma_dvi == "680" || v_nsd.ma_dvi == "681" ||
                v_nsd.ma_dvi == "682" || v_nsd.ma_dvi == "683" || v_nsd.ma_dvi == "684" ||
                v_nsd.ma_dvi == "685" || v_nsd.ma_dvi == "150" || v_nsd.ma_dvi == "260" ||
                v_nsd.ma_dvi == "300" || v_nsd.ma_dvi == "460" || v_nsd.ma_dvi == "360" ||
                        v_nsd.ma_dvi == "642" ||
                v_nsd.ma_dvi == "320" || v_nsd.ma_dvi == "620" || v_nsd.ma_dvi == "470" ||
                v_nsd.ma_dvi == "380" || v_nsd.ma_dvi == "390" || v_nsd.ma_dvi == "400" ||
                v_nsd.ma_dvi == "401" || v_nsd.ma_dvi == "402" || v_nsd.ma_dvi == "290" ||
                v_nsd.ma_dvi == "420" || v_nsd.ma_dvi == "430" || v_nsd.ma_dvi == "310" || v_nsd.ma_dvi == "450" ||
                        v_nsd.ma_dvi == "190" || v_nsd.ma_dvi == "500" ||
                v_nsd.ma_dvi == "330" || v_nsd.ma_dvi == "331" || v_nsd.ma_dvi == "332" || v_nsd.ma_dvi == "280" ||
                v_nsd.ma_dvi == "340" || v_nsd.ma_dvi == "660" || v_nsd.ma_dvi == "460" || v_nsd.ma_dvi == "850" ||
                v_nsd.ma_dvi == "210" || v_nsd.ma_dvi == "900" || v_nsd.ma_dvi == "920" ||
                v_nsd.ma_dvi == "910" || v_nsd.ma_dvi == "890" || v_nsd.ma_dvi == "510" ||
                v_nsd.ma_dvi == "350" || v_nsd.ma_dvi == "351" || v_nsd.ma_dvi == "930" ||
                v_nsd.ma_dvi == "130" || v_nsd.ma_dvi == "950" ||
                v_nsd.ma_dvi == "490" || v_nsd.ma_dvi == "640" ||
                v_nsd.ma_dvi == "641" || v_nsd.ma_dvi == "642" || v_nsd.ma_dvi == "650" || v_nsd.ma_dvi == "651" ||
                v_nsd.ma_dvi == "520" || v_nsd.ma_dvi == "160" || v_nsd.ma_dvi == "170" || v_nsd.ma_dvi == "120"
                || v_nsd.ma_dvi == "710" || v_nsd.ma_dvi == "550" || b_kieu_cty == "740" || v_nsd.ma_dvi == "990"
                || v_nsd.ma_dvi == "780" || v_nsd.ma_dvi == "700" || v_nsd.ma_dvi == "860" ||
                v_nsd.ma_dvi == "861" || v_nsd.ma_dvi == "840" || v_nsd.ma_dvi == "841" ||
                v_nsd.ma_dvi == "842"

                ) && b_so_cot == 1)
            {
                // Example for a unit without nv_phat, such as 560 with b_so_cot 1. Index 5 is
                // so_bke, 6 is tong_kl, 7 is tong_sl, 8 is dtac and 9 is barcode.
                ch.Rows[0][5] = b_so_bke;
                // tong_kl gets the value bang.Fn_TIM_TONG computes over the kluong column of the
                // result rows.
                ch.Rows[0][6] = bang.Fn_TIM_TONG(nhan_dt, "kluong");
                ch.Rows[0][7] = nhan_dt.Rows.Count;
                // Errors on these two writes, such as an index past the last column, are swallowed
                // and the cells stay empty.
                try
                {
                    ch.Rows[0][8] = v_ma_dtac;
                    // The barcode text is the listing number wrapped in asterisks, so "123"
                    // becomes "*123*".
                    ch.Rows[0][9] = "*" + b_so_bke + "*";
                }
                catch (Exception ex)
                {
                }
                // Only unit 620 has columns at positions 10 and 11 (tong_cod and tong_kien) from
                // the earlier add.
                if (v_nsd.ma_dvi == "620")
                {
                    ch.Rows[0][10] = bang.Fn_TIM_TONG(nhan_dt, "tien_cod");
                    ch.Rows[0][11] = bang.Fn_TIM_TONG(nhan_dt, "sokien");
                }
            }
            // ten_bke comes from ten_ctu.Text read directly, and ngay_dk_den from the value
            // captured at the start.
            ch.Rows[0]["ten_bke"] = ten_ctu.Text;
            ch.Rows[0]["ngay_dk_den"] = v_ngay_dk_den;
            try
            {
                // nsd is taken from the first data row. If the procedure returns no nsd column,
                // the header cell stays empty.
                ch.Rows[0]["nsd"] = nhan_dt.Rows[0]["nsd"].ToString();
            }
            catch (Exception ex)
            {
            }
            // These reads are not guarded. For unit 210 the chosen procedure must return a third
            // table with at least one row, or the exception leaves this method.
            if (v_nsd.ma_dvi == "210")
            {
                ch.Rows[0]["bill_cod"] = v_ds.Tables[2].Rows[0]["bill_cod"].ToString();
                ch.Rows[0]["bill_ht"] = v_ds.Tables[2].Rows[0]["bill_ht"].ToString();
                ch.Rows[0]["bill_th"] = v_ds.Tables[2].Rows[0]["bill_th"].ToString();
                ch.Rows[0]["kvuc_bta"] = v_ds.Tables[2].Rows[0]["kvuc_bta"].ToString();
            }
            if (v_nsd.ma_dvi == "750")
            {
                // Unit 750 shows the VAT note only when the selected partner value is exactly
                // "EMS"; any other partner gets an empty note.
                if (ma_dtac.Value.ToString() == "EMS")
                {
                    ch.Rows[0]["ghi_chu"] = "(Bảng kê đã bao gồm VAT + PPXD)";
                }
                else
                {
                    ch.Rows[0]["ghi_chu"] = "";
                }
            }
            // By-name writes for units 640 to 643. tong_kl and tong_sl exist only when those units
            // passed the first list with b_so_cot 1, because the base columns do not include them.
            if (v_nsd.ma_dvi == "640" || v_nsd.ma_dvi == "641" || v_nsd.ma_dvi == "642" ||
v_nsd.ma_dvi == "643")
            {
                ch.Rows[0]["tong_kl"] = bang.Fn_TIM_TONG(nhan_dt, "kluong");
                ch.Rows[0]["tong_sl"] = nhan_dt.Rows.Count;
                ch.Rows[0]["tong_thu"] = bang.Fn_TIM_TONG(nhan_dt, "dthu");
                ch.Rows[0]["tong_cod"] = bang.Fn_TIM_TONG(nhan_dt, "tien_cod");
            }
            // The header table is added after it is fully filled, so the output set holds "BK"
            // then "CH".
            v_ds_in.Tables.Add(ch);
            // Default template base name, used when the lookup below fails or returns no rows.
            string v_ten_bc = "bd3_dtac";
            try
            {
                // The template base name is read from ten_bc in the first row of this lookup. Any
                // failure keeps "bd3_dtac".
                DataTable dtoan = dbsql.Fdt_LKE("BD3_DTAC", "PBP_KIEU_BC");
                v_ten_bc = dtoan.Rows[0]["ten_bc"].ToString();
            }
            catch (Exception ex)
            {
            }
            // The dr_mau suffix applies only while the control is visible.
            if (dr_mau.Visible == true)
            {
                try
                {
                    string v_nv = dr_mau.SelectedIndex.ToString();
                    if (v_nv != "0")
                    {
                        // Example: base "bd3_dtac" with index 2 gives "bd3_dtac_2". With no
                        // selection the index is -1, which gives a "_-1" suffix.
                        v_ten_bc = v_ten_bc + "_" + v_nv;
                    }
                }
                catch (Exception ex)
                {
                }
            }
            // Passed by reference to the Excel helpers, which may set it.
            string v_fileEx = "";
            if (b_kieu_in == "E")
            {
                try
                {
                    float v_tong_trang_le = 0;
                    float v_tong_trang_chan = 0;
                    try
                    {
                        // ten_db and ten_dbo are parsed as numbers. If parsing fails, both stay 0.
                        v_tong_trang_le = float.Parse(v_nsd.ten_db);
                        v_tong_trang_chan = float.Parse(v_nsd.ten_dbo);
                    }
                    catch (Exception ex)
                    {
                    }
                    // "E" builds an Excel file from the .xlsx template under "output/". Errors are
                    // shown and the method ends.
                    c_excelmau.InputExcel_goc_NoExcel(v_ds_in, v_ten_bc + ".xlsx", "output/", ref v_fileEx);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            if (b_kieu_in == "I")
            {
                try
                {
                    float v_tong_trang_le = 0;
                    float v_tong_trang_chan = 0;
                    try
                    {
                        v_tong_trang_le = float.Parse(v_nsd.ten_db);
                        v_tong_trang_chan = float.Parse(v_nsd.ten_dbo);
                    }
                    catch (Exception ex)
                    {
                    }
                    // "I" prints through an .xml template, passing the server name from ten_sv and
                    // the two parsed numbers.
                    c_excelmau.PrintExcel(v_ds_in, v_ten_bc + ".xml", "output/",
                                ref v_fileEx, v_nsd.ten_sv, v_tong_trang_le, v_tong_trang_chan,
                                0, 0);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            // Any other value of b_kieu_in opens the Crystal Reports viewer with the .rpt template
            // of the same base name.
            if (b_kieu_in != "E" && b_kieu_in != "I")
            {
                BC_KT bc = new BC_KT(v_ds_in, v_ten_bc + ".rpt", "");
                bc.Show();
            }
        }
    }
}
