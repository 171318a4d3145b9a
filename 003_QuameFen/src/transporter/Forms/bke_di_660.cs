/*
 * Builds and outputs a partner statement report for one statement number, shaped by the logged-in
 * user's unit code. bd3_doitac01 runs a stored procedure, chosen by unit code and template
 * selection, to get the detail rows. It copies those rows into a report DataSet as table "BK" and
 * adds a one-row header table "CH" whose columns depend on the unit code and the column mode. Some
 * header values are written by column position, so the order of the Columns.Add calls decides
 * where each value lands. The template name comes from a lookup with a fallback, may get a
 * dropdown-index suffix, and the print mode sends the DataSet to Excel export, Excel printing or a
 * report viewer window.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System; 
using Cthuvien; 
using Microsoft.Win32;
using System.Management;
using System.Net.Security;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using System.Security.Cryptography.X509Certificates;
using Newtonsoft.Json.Linq;
using Infragistics.Documents.Excel;
using ClosedXML.Excel;

namespace transporter.Forms
{
    namespace KT
    {
        public partial class bke_di_660 : fnhap
        {

            /// <summary>
            /// b_kieu_in selects the output: "E" exports to Excel, "I" prints through Excel, and
            /// any other value opens the .rpt viewer. Only b_so_cot == 1 adds the per-statement
            /// columns. b_so_bke is both sent to the procedure and printed. The method returns
            /// early, after a message, if the query throws or returns no detail rows.
            /// </summary>
            void bd3_doitac01(string b_kieu_in, int b_so_cot, string b_so_bke)
            {
                se.se_nsd v_nsd;
                DataSet BC = new DataSet();
                DataSet ds = new DataSet();
                DataTable dt = new DataTable();
                DataTable dt01 = new DataTable();


                v_nsd = se.Fse_KTRA(); string v_ten_ctu = ten_ctu.Text, v_ngay_dk_den = ngay_dk_den.Text;
                // Positional arguments for the stored procedure; only the last slot varies here,
                // carrying the statement number.
                object[] v_tso = new object[] { "", "0", "0", "0", "", "1", "", b_so_bke };
                try
                {
                    // Procedure choice: unit 210 switches to the _210 variant, and to _211 when
                    // the template dropdown is not on its first entry (e.g. unit 210 with index 2
                    // runs CPN_DTAC_BK_CT_211); every other unit uses the default name.
                    string v_pro = "CPN_DTAC_BK_CT";
                    if (v_nsd.ma_dvi == "210")
                    {
                        v_pro = "CPN_DTAC_BK_CT_210";
                        string v_idex = dr_mau.SelectedIndex.ToString();
                        if (v_idex != "0")
                        {
                            v_pro = "CPN_DTAC_BK_CT_211";
                        }
                    }

                    // Table 0 holds the detail rows; some units later read tables 1 and 2 of the
                    // same result.
                    ds = dbsql.Fds_LKE(v_tso, v_pro);
                    dt = ds.Tables[0];
                    if (dt.Rows.Count == 0) { MessageBox.Show("Không có số liệu"); return; }

                }
                catch (Exception ex) { MessageBox.Show("Lỗi: " + ex.Message); return; }
                // A copy is added because ds.Tables[0] already belongs to ds, and a DataTable can
                // be in only one DataSet at a time; the name "BK" is what the templates bind to.
                dt01 = dt.Copy(); dt01.TableName = "BK"; BC.Tables.Add(dt01);
                string v_dtac = ma_dtac.Text;
                // Header table; its first five columns are always tinh, tong, ngay_ht, ten_dvi and
                // ten_bc, at positions 0 to 4, which the positional writes below rely on.
                DataTable dt02 = new DataTable(); //Create new data table 
                dt02.TableName = "CH";
                dt02.Columns.Add("tinh", typeof(System.String));
                dt02.Columns.Add("tong", typeof(System.String));
                dt02.Columns.Add("ngay_ht", typeof(System.String));
                dt02.Columns.Add("ten_dvi", typeof(System.String));
                dt02.Columns.Add("ten_bc", typeof(System.String));

                // For units 200 and 210 this column takes position 5, moving every column added
                // after it one place right.
                if (v_nsd.ma_dvi == "200" || v_nsd.ma_dvi == "210")
                {
                    dt02.Columns.Add("nv_phat", typeof(System.String));
                }
                // For the units listed here, column mode 1 adds five per-statement columns; when
                // nv_phat was not added they sit at positions 5 to 9.
                if (v_nsd.ma_dvi == "560" || v_nsd.ma_dvi == "141" || v_nsd.ma_dvi == "230"
                    || v_nsd.ma_dvi == "148" || v_nsd.ma_dvi == "142" || v_nsd.ma_dvi == "250"
                    || v_nsd.ma_dvi == "251" || v_nsd.ma_dvi == "252" || v_nsd.ma_dvi == "253" || v_nsd.ma_dvi == "254" || v_nsd.ma_dvi == "255"
                    || v_nsd.ma_dvi == "531" || v_nsd.ma_dvi == "530" || v_nsd.ma_dvi == "610" || v_nsd.ma_dvi == "611" || v_nsd.ma_dvi == "630" || v_nsd.ma_dvi == "631" || v_nsd.ma_dvi == "650" || v_nsd.ma_dvi == "651"
                    || v_nsd.ma_dvi == "260" || v_nsd.ma_dvi == "261" || v_nsd.ma_dvi == "262" || v_nsd.ma_dvi == "570" || v_nsd.ma_dvi == "571" || v_nsd.ma_dvi == "572" || v_nsd.ma_dvi == "710"
                    || v_nsd.ma_dvi == "550" || v_nsd.ma_dvi == "720"
                    || v_nsd.ma_dvi == "590" || v_nsd.ma_dvi == "730" || v_nsd.ma_dvi == "740" || v_nsd.ma_dvi == "741" || v_nsd.ma_dvi == "743"
                    || v_nsd.ma_dvi == "680" || v_nsd.ma_dvi == "681" || v_nsd.ma_dvi == "682" || v_nsd.ma_dvi == "683"
                    || v_nsd.ma_dvi == "684" || v_nsd.ma_dvi == "685" || v_nsd.ma_dvi == "150" || v_nsd.ma_dvi == "260"
                    || v_nsd.ma_dvi == "300" || v_nsd.ma_dvi == "460" || v_nsd.ma_dvi == "360"
                    || v_nsd.ma_dvi == "300" || v_nsd.ma_dvi == "642"
                    || v_nsd.ma_dvi == "320" || v_nsd.ma_dvi == "620" || v_nsd.ma_dvi == "470"
                    || v_nsd.ma_dvi == "380" || v_nsd.ma_dvi == "390" || v_nsd.ma_dvi == "400" || v_nsd.ma_dvi == "401"
                    || v_nsd.ma_dvi == "402" || v_nsd.ma_dvi == "290" || v_nsd.ma_dvi == "420" || v_nsd.ma_dvi == "430"
                    || v_nsd.ma_dvi == "310" || v_nsd.ma_dvi == "450" || v_nsd.ma_dvi == "460"
                    || v_nsd.ma_dvi == "190" || v_nsd.ma_dvi == "500" || v_nsd.ma_dvi == "330" || v_nsd.ma_dvi == "331" || v_nsd.ma_dvi == "332" || v_nsd.ma_dvi == "280" || v_nsd.ma_dvi == "340" || v_nsd.ma_dvi == "510"
                    || v_nsd.ma_dvi == "660" || v_nsd.ma_dvi == "460"
                    || v_nsd.ma_dvi == "850" || v_nsd.ma_dvi == "210" || v_nsd.ma_dvi == "920"
                    || v_nsd.ma_dvi == "900" || v_nsd.ma_dvi == "910" || v_nsd.ma_dvi == "890" || v_nsd.ma_dvi == "510" || v_nsd.ma_dvi == "350" || v_nsd.ma_dvi == "351"
                    || v_nsd.ma_dvi == "930" || v_nsd.ma_dvi == "130" || v_nsd.ma_dvi == "950" || v_nsd.ma_dvi == "490"
                    || v_nsd.ma_dvi == "640" || v_nsd.ma_dvi == "641" || v_nsd.ma_dvi == "642" || v_nsd.ma_dvi == "650" || v_nsd.ma_dvi == "651" || v_nsd.ma_dvi == "520" || v_nsd.ma_dvi == "160" || v_nsd.ma_dvi == "170"
                    || v_nsd.ma_dvi == "120" || v_nsd.ma_dvi == "710" || v_nsd.ma_dvi == "550" || v_nsd.ma_dvi == "990" || b_kieu_cty == "740" || v_nsd.ma_dvi == "780" || v_nsd.ma_dvi == "700"
                    || v_nsd.ma_dvi == "840" || v_nsd.ma_dvi == "841" || v_nsd.ma_dvi == "842"
                    || v_nsd.ma_dvi == "860" || v_nsd.ma_dvi == "861" || v_nsd.ma_dvi == "643") //dvi chung
                {

                    if (b_so_cot == 1)//1 cột
                    {
                        dt02.Columns.Add("so_bke", typeof(System.String));
                        dt02.Columns.Add("tong_kl", typeof(System.String));
                        dt02.Columns.Add("tong_sl", typeof(System.String));
                        dt02.Columns.Add("dtac", typeof(System.String));
                        dt02.Columns.Add("barcode", typeof(System.String));

                        // Unit 620 appends two more totals at positions 10 and 11, filled
                        // positionally further down.
                        if (v_nsd.ma_dvi == "620")
                        {
                            dt02.Columns.Add("tong_cod", typeof(System.String));
                            dt02.Columns.Add("tong_kien", typeof(System.String));
                        }
                    }
                }
                if (v_nsd.ma_dvi == "650" || v_nsd.ma_dvi == "651")
                {
                    dt02.Columns.Add("tong_thu", typeof(System.String));
                    dt02.Columns.Add("tong_cod", typeof(System.String));
                }
                // Units 640 to 643 get float-typed total columns, so these totals are stored as
                // numbers rather than text.
                if (v_nsd.ma_dvi == "640" || v_nsd.ma_dvi == "641" || v_nsd.ma_dvi == "642" || v_nsd.ma_dvi == "643")
                {
                    dt02.Columns.Add("tong_thu", typeof(float));
                    dt02.Columns.Add("tong_cod", typeof(float));
                }
                // These columns are appended after the unit-specific ones and filled by name, so
                // their position does not matter.
                dt02.Columns.Add("ten_bke", typeof(System.String));
                dt02.Columns.Add("ngay_dk_den", typeof(System.String));
                dt02.Columns.Add("nsd", typeof(System.String));
                if (v_nsd.ma_dvi == "210")
                {
                    // Integer-typed columns for unit 210; the string values assigned later are
                    // converted to Int32 by the DataRow on assignment.
                    dt02.Columns.Add("bill_cod", typeof(System.Int32)); dt02.Columns.Add("bill_ht", typeof(System.Int32)); dt02.Columns.Add("bill_th", typeof(System.Int32));
                    dt02.Columns.Add("kvuc_bta", typeof(System.String));
                }
                if (v_nsd.ma_dvi == "750")
                {
                    dt02.Columns.Add("ghi_chu", typeof(System.String));
                }
                // An empty value array yields a row with every column DBNull, so any column not
                // assigned below stays DBNull in the report.
                dt02.Rows.Add(new object[] { });
                // The row count is assigned to the string column tong, so it is stored as text,
                // e.g. 37 becomes "37".
                dt02.Rows[0][0] = v_dtac; dt02.Rows[0][1] = dt.Rows.Count; dt02.Rows[0][2] = ngay_ht.Text; dt02.Rows[0][3] = v_nsd.ten_dvi;
                dt02.Rows[0][4] = "BẢN KÊ ĐỐI TÁC";
                // Units 330 and 331 replace the default title with ten_nsd from the second result
                // table; if that table or row is absent the exception is swallowed and the default
                // title stays.
                try
                {
                    if (v_nsd.ma_dvi == "330" || v_nsd.ma_dvi == "331")
                        dt02.Rows[0][4] = ds.Tables[1].Rows[0]["ten_nsd"].ToString();
                }
                catch { }
                // Same unit set as the column-adding check; the positional writes below assume
                // that layout, e.g. unit 560 with mode 1 gives 5 so_bke, 6 tong_kl, 7 tong_sl, 8
                // dtac, 9 barcode.
                if (v_nsd.ma_dvi == "560" || v_nsd.ma_dvi == "141" || v_nsd.ma_dvi == "230"
                    || v_nsd.ma_dvi == "142" || v_nsd.ma_dvi == "148" || v_nsd.ma_dvi == "251"
                    || v_nsd.ma_dvi == "250" || v_nsd.ma_dvi == "252" || v_nsd.ma_dvi == "253" || v_nsd.ma_dvi == "254" || v_nsd.ma_dvi == "255"
                    || v_nsd.ma_dvi == "530" || v_nsd.ma_dvi == "531" || v_nsd.ma_dvi == "610" || v_nsd.ma_dvi == "611" || v_nsd.ma_dvi == "630" || v_nsd.ma_dvi == "631" || v_nsd.ma_dvi == "650" || v_nsd.ma_dvi == "651"
                    || v_nsd.ma_dvi == "260" || v_nsd.ma_dvi == "261" || v_nsd.ma_dvi == "262" || v_nsd.ma_dvi == "570" || v_nsd.ma_dvi == "571" || v_nsd.ma_dvi == "572" || v_nsd.ma_dvi == "720"
                    || v_nsd.ma_dvi == "590" || v_nsd.ma_dvi == "730" || v_nsd.ma_dvi == "740" || v_nsd.ma_dvi == "741" || v_nsd.ma_dvi == "743"
                    || v_nsd.ma_dvi == "680" || v_nsd.ma_dvi == "681" || v_nsd.ma_dvi == "682" || v_nsd.ma_dvi == "683"
                    || v_nsd.ma_dvi == "684" || v_nsd.ma_dvi == "685" || v_nsd.ma_dvi == "150" || v_nsd.ma_dvi == "260"
                    || v_nsd.ma_dvi == "300" || v_nsd.ma_dvi == "460" || v_nsd.ma_dvi == "360" || v_nsd.ma_dvi == "642"
                    || v_nsd.ma_dvi == "320" || v_nsd.ma_dvi == "620" || v_nsd.ma_dvi == "470"
                    || v_nsd.ma_dvi == "380" || v_nsd.ma_dvi == "390" || v_nsd.ma_dvi == "400" || v_nsd.ma_dvi == "401"
                    || v_nsd.ma_dvi == "402" || v_nsd.ma_dvi == "290" || v_nsd.ma_dvi == "420" || v_nsd.ma_dvi == "430"
                    || v_nsd.ma_dvi == "310" || v_nsd.ma_dvi == "450" || v_nsd.ma_dvi == "190" || v_nsd.ma_dvi == "500"
                    || v_nsd.ma_dvi == "330" || v_nsd.ma_dvi == "331" || v_nsd.ma_dvi == "332" || v_nsd.ma_dvi == "280" || v_nsd.ma_dvi == "340"
                    || v_nsd.ma_dvi == "660" || v_nsd.ma_dvi == "460"
                    || v_nsd.ma_dvi == "850" || v_nsd.ma_dvi == "210" || v_nsd.ma_dvi == "900" || v_nsd.ma_dvi == "920"
                    || v_nsd.ma_dvi == "910" || v_nsd.ma_dvi == "890" || v_nsd.ma_dvi == "510" || v_nsd.ma_dvi == "350"
                    || v_nsd.ma_dvi == "351" || v_nsd.ma_dvi == "930" || v_nsd.ma_dvi == "130" || v_nsd.ma_dvi == "950"
                    || v_nsd.ma_dvi == "490" || v_nsd.ma_dvi == "640" || v_nsd.ma_dvi == "641" || v_nsd.ma_dvi == "642"
                    || v_nsd.ma_dvi == "650" || v_nsd.ma_dvi == "651" || v_nsd.ma_dvi == "520" || v_nsd.ma_dvi == "160"
                    || v_nsd.ma_dvi == "170" || v_nsd.ma_dvi == "120" || v_nsd.ma_dvi == "710" || v_nsd.ma_dvi == "550"
                    || b_kieu_cty == "740" || v_nsd.ma_dvi == "990" || v_nsd.ma_dvi == "780" || v_nsd.ma_dvi == "700"
                    || v_nsd.ma_dvi == "860" || v_nsd.ma_dvi == "861" || v_nsd.ma_dvi == "840" || v_nsd.ma_dvi == "841" || v_nsd.ma_dvi == "842") //dvi chung
                {

                    if (b_so_cot == 1)//1 cột
                    {
                        dt02.Rows[0][5] = b_so_bke;
                        // Weight comes from bang.Fn_TIM_TONG over the kluong column of the detail
                        // rows; the quantity is simply the detail row count.
                        dt02.Rows[0][6] = bang.Fn_TIM_TONG(dt, "kluong"); dt02.Rows[0][7] = dt.Rows.Count;

                        // Any exception from these two positional writes is swallowed, leaving
                        // those positions DBNull.
                        try
                        {
                            dt02.Rows[0][8] = v_dtac;
                            // The number is wrapped in asterisks, the start/stop character that
                            // Code 39 barcode fonts expect, e.g. "BK001" becomes "*BK001*".
                            dt02.Rows[0][9] = "*" + b_so_bke + "*";
                        }
                        catch { }

                        if (v_nsd.ma_dvi == "620")
                        {
                            dt02.Rows[0][10] = bang.Fn_TIM_TONG(dt, "tien_cod"); dt02.Rows[0][11] = bang.Fn_TIM_TONG(dt, "sokien");
                        }
                    }
                }
                dt02.Rows[0]["ten_bke"] = ten_ctu.Text; dt02.Rows[0]["ngay_dk_den"] = v_ngay_dk_den;
                // Takes the user name from the first detail row; if the procedure returns no nsd
                // column, the header cell stays DBNull.
                try
                {
                    dt02.Rows[0]["nsd"] = dt.Rows[0]["nsd"].ToString();
                }
                catch
                { }
                if (v_nsd.ma_dvi == "210")
                {
                    // Unit 210 reads its bill counts and area from the first row of the third
                    // result table.
                    dt02.Rows[0]["bill_cod"] = ds.Tables[2].Rows[0]["bill_cod"].ToString(); dt02.Rows[0]["bill_ht"] = ds.Tables[2].Rows[0]["bill_ht"].ToString(); dt02.Rows[0]["bill_th"] = ds.Tables[2].Rows[0]["bill_th"].ToString();
                    dt02.Rows[0]["kvuc_bta"] = ds.Tables[2].Rows[0]["kvuc_bta"].ToString();
                }
                if (v_nsd.ma_dvi == "750")
                {
                    // Unit 750 shows the VAT and fuel surcharge note only for partner EMS; other
                    // partners get an empty string instead of DBNull.
                    if (ma_dtac.Value.ToString() == "EMS")
                    {
                        dt02.Rows[0]["ghi_chu"] = "(Bảng kê đã bao gồm VAT + PPXD)";
                    }
                    else
                    {
                        dt02.Rows[0]["ghi_chu"] = "";
                    }
                }

                // For units 640 to 643 these writes by name overwrite any positional weight and
                // count, and fill the float total columns from dthu and tien_cod.
                if (v_nsd.ma_dvi == "640" || v_nsd.ma_dvi == "641" || v_nsd.ma_dvi == "642" || v_nsd.ma_dvi == "643")
                {
                    dt02.Rows[0]["tong_kl"] = bang.Fn_TIM_TONG(dt, "kluong");
                    dt02.Rows[0]["tong_sl"] = dt.Rows.Count;
                    dt02.Rows[0]["tong_thu"] = bang.Fn_TIM_TONG(dt, "dthu");
                    dt02.Rows[0]["tong_cod"] = bang.Fn_TIM_TONG(dt, "tien_cod");
                }

                // BC now holds "BK" then "CH"; every output path below gets this same DataSet.
                BC.Tables.Add(dt02);
                // Fallback template base name, kept whenever the lookup below throws or returns no
                // row.
                string filename = "bd3_dtac";
                try
                {
                    // The PBP_KIEU_BC lookup keyed by BD3_DTAC supplies the configured template
                    // base name from its first row's ten_bc.
                    DataTable dt_ld = dbsql.Fdt_LKE("BD3_DTAC", "PBP_KIEU_BC");
                    filename = dt_ld.Rows[0]["ten_bc"].ToString();
                }
                catch
                {
                }
                // A visible template dropdown on a non-first entry adds its index, e.g. index 2
                // turns "bd3_dtac" into "bd3_dtac_2"; index 0 keeps the base name.
                if (dr_mau.Visible == true)
                {
                    try
                    {
                        string v_idex = dr_mau.SelectedIndex.ToString();
                        if (v_idex != "0")
                        {
                            filename = filename + "_" + v_idex;
                        }
                    }
                    catch
                    {
                    }
                }
                // Passed by ref to the Excel helpers, which may set it.
                string ref_fnam = "";
                if (b_kieu_in == "E")
                {
                    try
                    {
                        // Both values default to 0; since they are parsed in one try, a failure on
                        // ten_db also leaves len2 at 0, while a failure on ten_dbo keeps the
                        // parsed len1.
                        float len1 = 0, len2 = 0;
                        try
                        {
                            len1 = float.Parse(v_nsd.ten_db); len2 = float.Parse(v_nsd.ten_dbo);

                        }
                        catch { }
                        // Excel export uses the ".xml" template and "output/" folder; any error is
                        // shown in a message box rather than propagated.
                        c_excelmau.InputExcel(BC, filename + ".xml", "output/", ref ref_fnam, v_nsd.ten_sv, len1, len2, 0, 0);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }



                }
                else if (b_kieu_in == "I")
                {
                    try
                    {
                        // Same parsing and fallbacks as the export path.
                        float len1 = 0, len2 = 0;
                        try
                        {
                            len1 = float.Parse(v_nsd.ten_db); len2 = float.Parse(v_nsd.ten_dbo);

                        }
                        catch { }
                        // Identical to the export call except that PrintExcel is used, so both
                        // Excel paths share the template name and arguments.
                        c_excelmau.PrintExcel(BC, filename + ".xml", "output/", ref ref_fnam, v_nsd.ten_sv, len1, len2, 0, 0);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }

                }
                else
                {
                    // Every other print mode opens the report viewer with the ".rpt" template of
                    // the same base name.
                    QuameFen.BC_KT crpt = new QuameFen.BC_KT(BC, filename + ".rpt", "");
                    crpt.Show();
                }

            }
        }
    }
}
