/*
 * Builds several reports from the form's filter controls. Most methods follow the same path: read
 * dates, customer code and other filters, call a stored procedure through dbsql, copy the result
 * into a detail table named "BK", and add a one-row header table named "CH" holding the date
 * range, company details from the session returned by se.Fse_KTRA, and column totals. The report
 * template name is looked up under a key in PBP_KIEU_BC, with a hard-coded name kept if the lookup
 * fails. An argument of "E" sends the data set to c_excelmau.InputExcel with an .xml template; any
 * other value opens a BC_KT viewer with an .rpt template. BC_37 and BC_28 always open the viewer,
 * and the methods share no state except the form's controls.
 */
using Cthuvien;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Data;
using System.Windows.Forms;

namespace QuameFen.Forms
{
    public partial class xem_bao_cao_cn : fnhap
    {
        /// <summary>
        /// Builds the monthly summary report, with one "BK" row per month and a "CH" row of totals.
        /// b_kieu "E" exports to Excel; anything else opens the viewer.
        /// </summary>
        private void tt_th_thang(string b_kieu)
        {
            DataSet dataSet = new DataSet();
            DataTable dtb = new DataTable();
            DataTable dataTable = new DataTable();
            // "-1" is the service filter sent when the service controls are hidden or can't be
            // read; text2 and text3 then stay empty.
            string text = "-1";
            string text2 = "";
            string text3 = "";
            try
            {
                if (dich_vu.Visible)
                {
                    text = dich_vu.Value.ToString();
                    text2 = tinh.Value.ToString();
                    // Only the codes "HCM" and "DNG" are swapped for fixed numeric codes before
                    // being sent; every other province value goes through unchanged.
                    if (text2 == "HCM")
                    {
                        text2 = "700000";
                    }
                    if (text2 == "DNG")
                    {
                        text2 = "550000";
                    }
                    text3 = giao_hang.Value.ToString();
                }
            }
            catch
            {
            }
            // giao_hang is read again in its own try because an exception from dich_vu.Value or
            // tinh.Value in the block above stops it before text3 is assigned.
            try
            {
                if (dich_vu.Visible)
                {
                    text3 = giao_hang.Value.ToString();
                }
            }
            catch
            {
            }
            // Parameters are positional, so their order must match what CPN_BC_DT_TT_THANG_TH
            // expects; both dates pass through chuyen.CNG_SO first.
            object[] pro = new object[8]
            {
                chuyen.CNG_SO(ngay_d.Text),
                chuyen.CNG_SO(ngay_c.Text),
                ma_kh.Text,
                text2,
                gio.Value,
                text,
                loai_bp.Value,
                text3
            };
            dtb = dbsql.Fdt_LKE(pro, "CPN_BC_DT_TT_THANG_TH");
            // Clone copies only the schema. ngay_ht is switched to string while the table is still
            // empty, because a DataColumn's type can't be changed once it holds data; rows are
            // copied in afterwards by bang.P_CHEN_HANG.
            dataTable = dtb.Clone();
            dataTable.Columns["ngay_ht"].DataType = typeof(string);
            bang.P_CHEN_HANG(ref dataTable, dtb, 0);
            string text4 = "";
            // Renumbers stt from 1 in row order and reformats each ngay_ht in place.
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                dataTable.Rows[i]["stt"] = i + 1;
                text4 = dataTable.Rows[i]["ngay_ht"].ToString();
                // Moves characters 5–6 to the front, then a slash, then the first four. For
                // "202403" the result is "03/2024". A value shorter than six characters makes
                // Substring throw, and nothing here catches it.
                dataTable.Rows[i]["ngay_ht"] = text4.Substring(4, 2) + "/" + text4.Substring(0, 4);
            }
            dataTable.TableName = "BK";
            dataSet.Tables.Add(dataTable);
            DataTable dataTable2 = new DataTable();
            dataTable2.TableName = "CH";
            dataTable2.Columns.Add("ngay_d", typeof(string));
            dataTable2.Columns.Add("ngay_c", typeof(string));
            dataTable2.Columns.Add("ten_cty", typeof(string));
            dataTable2.Columns.Add("tong", typeof(string));
            dataTable2.Columns.Add("cc_ppnl_vat", typeof(string));
            dataTable2.Columns.Add("pp_vat", typeof(string));
            dataTable2.Columns.Add("giao_nhan", typeof(string));
            dataTable2.Columns.Add("gn_tt", typeof(string));
            dataTable2.Columns.Add("gn_ton", typeof(string));
            dataTable2.Columns.Add("chi_nhanh", typeof(string));
            dataTable2.Columns.Add("cn_tt", typeof(string));
            dataTable2.Columns.Add("cn_ton", typeof(string));
            dataTable2.Columns.Add("khcn", typeof(string));
            dataTable2.Columns.Add("kh_tt", typeof(string));
            dataTable2.Columns.Add("kh_ton", typeof(string));
            dataTable2.Columns.Add("gn_cl", typeof(string));
            dataTable2.Columns.Add("cn_cl", typeof(string));
            dataTable2.Rows.Add();
            se.se_nsd se_nsd = se.Fse_KTRA();
            dataTable2.Rows[0][0] = ngay_d.Text;
            dataTable2.Rows[0][1] = ngay_c.Text;
            dataTable2.Rows[0][2] = se_nsd.ten_dvi;
            // Totals are summed from dtb, the unformatted result, not from the table with string
            // dates. The index order of these assignments must follow the column order added
            // above.
            dataTable2.Rows[0][3] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dtb, "tong"), 1);
            dataTable2.Rows[0][4] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dtb, "cc_ppnl_vat"), 1);
            dataTable2.Rows[0][5] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dtb, "pp_vat"), 1);
            dataTable2.Rows[0][6] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dtb, "giao_nhan"), 1);
            dataTable2.Rows[0][7] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dtb, "gn_tt"), 1);
            dataTable2.Rows[0][8] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dtb, "gn_ton"), 1);
            dataTable2.Rows[0][9] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dtb, "chi_nhanh"), 1);
            dataTable2.Rows[0][10] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dtb, "cn_tt"), 1);
            dataTable2.Rows[0][11] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dtb, "cn_ton"), 1);
            dataTable2.Rows[0][12] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dtb, "khcn"), 1);
            dataTable2.Rows[0][13] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dtb, "kh_tt"), 1);
            dataTable2.Rows[0][14] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dtb, "kh_ton"), 1);
            dataTable2.Rows[0][15] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dtb, "gn_cl"), 1);
            dataTable2.Rows[0][16] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dtb, "cn_cl"), 1);
            dataTable2.AcceptChanges();
            dataSet.Tables.Add(dataTable2);
            // Default template name, used if the PBP_KIEU_BC lookup throws or returns no row.
            string text5 = "TT_NGAY_TH";
            try
            {
                DataTable dataTable3 = dbsql.Fdt_LKE("TT_NGAY_TH", "PBP_KIEU_BC");
                text5 = dataTable3.Rows[0]["ten_bc"].ToString();
            }
            catch
            {
            }
            string ggan = "";
            if (b_kieu == "E")
            {
                try
                {
                    // chanh is always passed as 0. The three parses run in order, so if one fails
                    // the values after it also stay 0.
                    float dbx = 0f;
                    float dbox = 0f;
                    float dipx = 0f;
                    float chanh = 0f;
                    try
                    {
                        dbx = float.Parse(se_nsd.ten_db);
                        dbox = float.Parse(se_nsd.ten_dbo);
                        dipx = float.Parse(se_nsd.ip);
                    }
                    catch
                    {
                    }
                    try
                    {
                        // Any exception from the export is caught and ignored here, so the user
                        // gets no message when it fails.
                        c_excelmau.InputExcel(dataSet, text5 + ".xml", "output/", ref ggan, se_nsd.ten_sv, dbx, dbox, dipx, chanh);
                    }
                    catch (Exception)
                    {
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                // Returning here keeps the Excel path from also opening the viewer below.
                return;
            }
            BC_KT bC_KT = new BC_KT(dataSet, text5 + ".rpt", "");
            bC_KT.Show();
        }

        /// <summary>
        /// Builds the detailed debt report for one customer or partner. The code is formed by
        /// joining loai_dt and ma_dt; for example "D" and "371" give "D371".
        /// </summary>
        private void cn_kh_ct(string b_kieu_in)
        {
            DataSet dataSet = new DataSet();
            DataSet dataSet2 = new DataSet();
            DataTable dataTable = new DataTable();
            DataTable dataTable2 = new DataTable();
            DataTable dataTable3 = new DataTable();
            int ma_nv = chuyen.CNG_SO(ngay_d.Text);
            int ma_nv2 = chuyen.CNG_SO(ngay_c.Text);
            string text = loai_dt.Text + ma_dt.Text;
            se.se_nsd se_nsd = se.Fse_KTRA();
            // For session unit "370" with user "HCM", any code other than "D371" leaves without
            // showing a report or a message.
            if (se_nsd.ma_dvi == "370" && se_nsd.nsd == "HCM" && text != "D371")
            {
                return;
            }
            object[] pro = new object[3]
            {
                text,
                ma_nv,
                ma_nv2
            };
            // Fds_LKE returns several tables. Table 0 holds the detail rows, and the first cell of
            // table 1 fills tien_ung further down.
            dataSet2 = dbsql.Fds_LKE(pro, "CPN_BP_CN_LKE");
            dataTable = dataSet2.Tables[0].Copy();
            // The procedure's "phi" column is renamed "dthu" so the total below and the report's
            // BK fields can find it under that name.
            bang.P_DOI_TENCOL(ref dataTable, "phi", "dthu");
            // The BK table is a second copy, so the renamed dataTable stays available for the
            // totals.
            dataTable3 = dataTable.Copy();
            dataTable3.TableName = "BK";
            dataSet.Tables.Add(dataTable3);
            object[] pro2 = new object[1]
            {
                text
            };
            DataTable dataTable4 = new DataTable();
            dataTable4 = dbsql.Fdt_LKE(pro2, "CPN_MA_CN_CT");
            dataTable2.Columns.Add("ngay_d", typeof(string));
            dataTable2.Columns.Add("ngay_c", typeof(string));
            dataTable2.Columns.Add("ma_kh", typeof(string));
            dataTable2.Columns.Add("ten_kh", typeof(string));
            dataTable2.Columns.Add("ten_tat", typeof(string));
            dataTable2.Columns.Add("dchi", typeof(string));
            dataTable2.Columns.Add("ngay_bc", typeof(string));
            dataTable2.Columns.Add("ten_cty", typeof(string));
            dataTable2.Columns.Add("dchi_cty", typeof(string));
            dataTable2.Columns.Add("kluong", typeof(string));
            dataTable2.Columns.Add("dthu", typeof(string));
            dataTable2.Columns.Add("ttoan", typeof(string));
            dataTable2.Columns.Add("ton", typeof(string));
            dataTable2.Columns.Add("tien_ung", typeof(string));
            dataTable2.Rows.Add();
            dataTable2.Rows[0]["ngay_d"] = ngay_d.Text;
            dataTable2.Rows[0]["ngay_c"] = ngay_c.Text;
            dataTable2.Rows[0]["ma_kh"] = text;
            // Name, short name and address come from the first row of CPN_MA_CN_CT. If there is no
            // row, the catch fills them with empty strings instead of failing.
            try
            {
                dataTable2.Rows[0]["ten_kh"] = dataTable4.Rows[0]["ten"].ToString();
                dataTable2.Rows[0]["ten_tat"] = dataTable4.Rows[0]["ten_tat"].ToString();
                dataTable2.Rows[0]["dchi"] = dataTable4.Rows[0]["dchi"].ToString();
            }
            catch
            {
                dataTable2.Rows[0]["ten_kh"] = "";
                dataTable2.Rows[0]["ten_tat"] = "";
                dataTable2.Rows[0]["dchi"] = "";
            }
            // The report date is the current local date in dd/MM/yyyy form, not either end of the
            // selected range.
            dataTable2.Rows[0]["ngay_bc"] = DateTime.Now.ToString("dd/MM/yyyy");
            dataTable2.Rows[0]["ten_cty"] = se_nsd.ten_dvi;
            dataTable2.Rows[0]["dchi_cty"] = se_nsd.dchi_dvi;
            dataTable2.Rows[0]["kluong"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dataTable, "kluong").ToString(), 1).ToString();
            dataTable2.Rows[0]["dthu"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dataTable, "dthu").ToString(), 1).ToString();
            dataTable2.Rows[0]["ttoan"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dataTable, "ttoan").ToString(), 1).ToString();
            dataTable2.Rows[0]["ton"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dataTable, "ton").ToString(), 1).ToString();
            // There is no try here, so a missing second result table or an empty one throws out of
            // the method.
            dataTable2.Rows[0]["tien_ung"] = dataSet2.Tables[1].Rows[0][0].ToString();
            dataTable2.AcceptChanges();
            dataTable2.TableName = "CH";
            dataSet.Tables.Add(dataTable2);
            if (b_kieu_in == "E")
            {
                string text2 = "cn_ct_ps_ton";
                try
                {
                    // Both branches look up the key CN_CT_PS_TON, so they differ only in the
                    // fallback name used when the lookup fails.
                    DataTable dataTable5 = dbsql.Fdt_LKE("CN_CT_PS_TON", "PBP_KIEU_BC");
                    text2 = dataTable5.Rows[0]["ten_bc"].ToString();
                    // Codes not starting with "K" use the "_1" variant of the template. An empty
                    // code makes Substring throw; the catch then keeps the looked-up name without
                    // the suffix.
                    if (text.Substring(0, 1) != "K")
                    {
                        text2 += "_1";
                    }
                }
                catch
                {
                }
                string ggan = "";
                try
                {
                    float dbx = 0f;
                    float dbox = 0f;
                    float dipx = 0f;
                    float chanh = 0f;
                    try
                    {
                        dbx = float.Parse(se_nsd.ten_db);
                        dbox = float.Parse(se_nsd.ten_dbo);
                        dipx = float.Parse(se_nsd.ip);
                    }
                    catch
                    {
                    }
                    try
                    {
                        // As in the other export branches, a failure inside InputExcel is silently
                        // ignored.
                        c_excelmau.InputExcel(dataSet, text2 + ".xml", "output/", ref ggan, se_nsd.ten_sv, dbx, dbox, dipx, chanh);
                    }
                    catch (Exception)
                    {
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                string text3 = "cong_no_ct";
                try
                {
                    DataTable dataTable6 = dbsql.Fdt_LKE("CN_CT_PS_TON", "PBP_KIEU_BC");
                    text3 = dataTable6.Rows[0]["ten_bc"].ToString();
                    if (text.Substring(0, 1) != "K")
                    {
                        text3 += "_1";
                    }
                }
                catch
                {
                }
                BC_KT bC_KT = new BC_KT(dataSet, text3 + ".rpt", "");
                bC_KT.Show();
            }
        }

        /// <summary>
        /// Builds the summary debt report for the customer code in ma_kh, over the selected date
        /// range.
        /// </summary>
        private void cn_th_bill(string b_kieu_in)
        {
            DataSet dataSet = new DataSet();
            DataTable dataTable = new DataTable();
            DataTable dataTable2 = new DataTable();
            DataTable dataTable3 = new DataTable();
            int ma_nv = chuyen.CNG_SO(ngay_d.Text);
            int ma_nv2 = chuyen.CNG_SO(ngay_c.Text);
            // A fourth procedure parameter: "C" when chk_tt is checked, otherwise "K".
            string text = "K";
            if (chk_tt.Checked)
            {
                text = "C";
            }
            string text2 = ma_kh.Text;
            object[] pro = new object[4]
            {
                text2,
                ma_nv,
                ma_nv2,
                text
            };
            // The totals below are taken from this table, and its copy becomes BK.
            dataTable = dbsql.Fdt_LKE(pro, "CPN_BP_CN_TH_LKE");
            se.se_nsd se_nsd = se.Fse_KTRA();
            dataTable3 = dataTable.Copy();
            dataTable3.TableName = "BK";
            dataSet.Tables.Add(dataTable3);
            object[] pro2 = new object[1]
            {
                ma_kh.Text
            };
            DataTable dataTable4 = new DataTable();
            dataTable4 = dbsql.Fdt_LKE(pro2, "CPN_MA_CN_CT");
            dataTable2.Columns.Add("ngay_d", typeof(string));
            dataTable2.Columns.Add("ngay_c", typeof(string));
            dataTable2.Columns.Add("ma_kh", typeof(string));
            dataTable2.Columns.Add("ten_kh", typeof(string));
            dataTable2.Columns.Add("ten_tat", typeof(string));
            dataTable2.Columns.Add("dchi", typeof(string));
            dataTable2.Columns.Add("ngay_bc", typeof(string));
            dataTable2.Columns.Add("ten_cty", typeof(string));
            dataTable2.Columns.Add("dchi_cty", typeof(string));
            dataTable2.Columns.Add("kluong", typeof(string));
            dataTable2.Columns.Add("dthu", typeof(string));
            dataTable2.Columns.Add("ttoan", typeof(string));
            dataTable2.Columns.Add("ton", typeof(string));
            // The CH table has the same layout as in cn_kh_ct, minus tien_ung.
            dataTable2.Rows.Add();
            dataTable2.Rows[0]["ngay_d"] = ngay_d.Text;
            dataTable2.Rows[0]["ngay_c"] = ngay_c.Text;
            dataTable2.Rows[0]["ma_kh"] = text2;
            try
            {
                dataTable2.Rows[0]["ten_kh"] = dataTable4.Rows[0]["ten"].ToString();
                dataTable2.Rows[0]["ten_tat"] = dataTable4.Rows[0]["ten_tat"].ToString();
                dataTable2.Rows[0]["dchi"] = dataTable4.Rows[0]["dchi"].ToString();
            }
            catch
            {
                dataTable2.Rows[0]["ten_kh"] = "";
                dataTable2.Rows[0]["ten_tat"] = "";
                dataTable2.Rows[0]["dchi"] = "";
            }
            dataTable2.Rows[0]["ngay_bc"] = DateTime.Now.ToString("dd/MM/yyyy");
            dataTable2.Rows[0]["ten_cty"] = se_nsd.ten_dvi;
            dataTable2.Rows[0]["dchi_cty"] = se_nsd.dchi_dvi;
            dataTable2.Rows[0]["kluong"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dataTable, "kluong").ToString(), 1).ToString();
            dataTable2.Rows[0]["dthu"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dataTable, "dthu").ToString(), 1).ToString();
            dataTable2.Rows[0]["ttoan"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dataTable, "ttoan").ToString(), 1).ToString();
            dataTable2.Rows[0]["ton"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dataTable, "ton").ToString(), 1).ToString();
            dataTable2.AcceptChanges();
            dataTable2.TableName = "CH";
            dataSet.Tables.Add(dataTable2);
            if (b_kieu_in == "E")
            {
                // The Excel branch adds no "_1" suffix, whatever the customer code is.
                string text3 = "CN_TH";
                try
                {
                    DataTable dataTable5 = dbsql.Fdt_LKE("CN_TH", "PBP_KIEU_BC");
                    text3 = dataTable5.Rows[0]["ten_bc"].ToString();
                }
                catch
                {
                }
                string ggan = "";
                try
                {
                    float dbx = 0f;
                    float dbox = 0f;
                    float dipx = 0f;
                    float chanh = 0f;
                    try
                    {
                        dbx = float.Parse(se_nsd.ten_db);
                        dbox = float.Parse(se_nsd.ten_dbo);
                        dipx = float.Parse(se_nsd.ip);
                    }
                    catch
                    {
                    }
                    try
                    {
                        c_excelmau.InputExcel(dataSet, text3 + ".xml", "output/", ref ggan, se_nsd.ten_sv, dbx, dbox, dipx, chanh);
                    }
                    catch (Exception)
                    {
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                return;
            }
            string text4 = "CN_TH";
            try
            {
                DataTable dataTable6 = dbsql.Fdt_LKE("CN_TH", "PBP_KIEU_BC");
                text4 = dataTable6.Rows[0]["ten_bc"].ToString();
                // In the print branch, customer codes not starting with "K" switch to the "_1"
                // template. An empty code throws, and the catch leaves the looked-up name
                // unsuffixed.
                if (text2.Substring(0, 1) != "K")
                {
                    text4 += "_1";
                }
            }
            catch
            {
            }
            BC_KT bC_KT = new BC_KT(dataSet, text4 + ".rpt", "");
            bC_KT.Show();
        }

        /// <summary>
        /// Builds the bag handover slip for one date and code. It always opens
        /// phieu_giao_tui_thu.rpt, with at least 20 detail lines.
        /// </summary>
        private void BC_37()
        {
            DataSet dataSet = new DataSet();
            DataTable dataTable = new DataTable();
            DataTable table = new DataTable();
            int ma_nv = chuyen.CNG_SO(ngay_d.Text);
            object[] pro = new object[2]
            {
                ma_nv,
                ma_kh.Text
            };
            dataTable = dbsql.Fdt_LKE(pro, "CPN_BC_THEO_DOI_CHUYEN_THU_GIAO");
            dataTable.TableName = "BK";
            // num is the real row count. It fills the slip's bag count and sets where the blank
            // padding rows start.
            int num = dataTable.Rows.Count;
            DataTable dataTable2 = new DataTable();
            dataTable2.Columns.Add("stt", typeof(string));
            dataTable2.Columns.Add("tinh", typeof(string));
            dataTable2.Columns.Add("ten_dvi", typeof(string));
            dataTable2.Columns.Add("ngay_ht", typeof(string));
            dataTable2.Columns.Add("chuyen_thu", typeof(string));
            dataTable2.Columns.Add("tui_so", typeof(string));
            dataTable2.Columns.Add("kluong", typeof(string));
            dataTable2.Columns.Add("tui_f", typeof(string));
            dataTable2.Columns.Add("ghi_chu", typeof(string));
            int num2 = num + 1;
            // Copies the nine report columns by name into a table whose columns are all strings,
            // so the result must contain every one of these column names.
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                DataRow dataRow = dataTable2.NewRow();
                dataRow[0] = dataTable.Rows[i]["stt"];
                dataRow[1] = dataTable.Rows[i]["tinh"];
                dataRow[2] = dataTable.Rows[i]["ten_dvi"];
                dataRow[3] = dataTable.Rows[i]["ngay_ht"];
                dataRow[4] = dataTable.Rows[i]["chuyen_thu"];
                dataRow[5] = dataTable.Rows[i]["tui_so"];
                dataRow[6] = dataTable.Rows[i]["kluong"];
                dataRow[7] = dataTable.Rows[i]["tui_f"];
                dataRow[8] = dataTable.Rows[i]["ghi_chu"];
                dataTable2.Rows.Add(dataRow);
            }
            // Pads with blank rows up to 20, numbering them after the real rows. With 7 fetched
            // rows, rows numbered 8 to 20 are added. With 20 or more, no padding is added.
            for (int j = num; j < 20; j++)
            {
                DataRow dataRow2 = dataTable2.NewRow();
                dataRow2[0] = num2;
                dataRow2[1] = "";
                dataRow2[2] = "";
                dataRow2[3] = "";
                dataRow2[4] = "";
                dataRow2[5] = "";
                dataRow2[6] = "";
                dataRow2[7] = "";
                dataRow2[8] = "";
                dataTable2.Rows.Add(dataRow2);
                num2++;
            }
            // The detail table is added without a name, so DataTableCollection gives it a default
            // name ("Table1") instead of BK.
            DataSet dataSet2 = new DataSet();
            dataSet2.Tables.Add(dataTable2.Copy());
            DataTable dataTable3 = new DataTable("TSO");
            dataTable3.Columns.Add("bc_nhan", typeof(string));
            dataTable3.Columns.Add("ngay_gui", typeof(string));
            dataTable3.Columns.Add("so_tui", typeof(string));
            DataRow dataRow3 = dataTable3.NewRow();
            string text = "";
            // The receiving unit name comes from the first row; with no rows it stays empty.
            if (dataTable.Rows.Count > 0)
            {
                text = dataTable.Rows[0]["ten_dvi"].ToString();
            }
            dataRow3[0] = text;
            dataRow3[1] = ngay_d.Text;
            // Counts only the fetched rows, not the padding; 7 rows give "7 túi".
            dataRow3[2] = num + " túi";
            dataTable3.Rows.Add(dataRow3);
            dataTable3.AcceptChanges();
            dataSet2.Tables.Add(dataTable3.Copy());
            BC_KT bC_KT = new BC_KT(dataSet2, "phieu_giao_tui_thu.rpt", "");
            bC_KT.Show();
        }

        /// <summary>
        /// Builds the BC28 report for the start date only. The rows come from khaithac.BC_28, and a
        /// one-row table carries the date shown on the report.
        /// </summary>
        private void BC_28()
        {
            DataSet dataSet = new DataSet();
            DataTable dataTable = new DataTable();
            DataTable dataTable2 = new DataTable();
            int ma_nv = chuyen.CNG_SO(ngay_d.Text);
            dataTable = QuameFen.Classes.khaithac.BC_28(ma_nv);
            dataTable2 = dataTable.Copy();
            dataSet.Tables.Add(dataTable2);
            DataTable dataTable3 = new DataTable();
            dataTable3.Columns.Add("ngay_ht", typeof(string));
            dataTable3.Rows.Add();
            dataTable3.Rows[0][0] = ngay_d.Text;
            dataTable3.AcceptChanges();
            dataSet.Tables.Add(dataTable3);
            BC_KT bC_KT = new BC_KT(dataSet, "BC28.rpt", "");
            bC_KT.Show();
        }

        private void BC_29()
        {
        }

        private void BC_29_gui()
        {
        }

        private void BC_30()
        {
        }

        /// <summary>
        /// Builds the detailed daily revenue report. It chooses the stored procedure by session
        /// unit, renumbers the rows, adds totals, and then either exports or shows the report
        /// according to b_kieu.
        /// </summary>
        private void doanh_thu(string b_kieu)
        {
            se.se_nsd se_nsd = se.Fse_KTRA();
            DataSet dataSet = new DataSet();
            DataTable dataTable = new DataTable();
            DataTable dataTable2 = new DataTable();
            // The service code from dvu is used unless the dich_vu controls are visible, in which
            // case dich_vu replaces it. An empty dvu becomes "-1".
            string text = dvu.Text.Trim();
            if (text == "")
            {
                text = "-1";
            }
            string text2 = "";
            string text3 = "";
            try
            {
                if (dich_vu.Visible)
                {
                    text = dich_vu.Value.ToString();
                    text2 = tinh.Value.ToString();
                    if (text2 == "HCM")
                    {
                        text2 = "700000";
                    }
                    if (text2 == "DNG")
                    {
                        text2 = "550000";
                    }
                    text3 = giao_hang.Value.ToString();
                }
                else
                {
                    // With the service controls hidden, the province comes from noi_den mapped
                    // through TRAN_KT.ma_tinh_bchinh. If the mapping throws, text2 keeps the raw
                    // noi_den text.
                    text2 = noi_den.Text;
                    text2 = transporter.Classes.TRAN_KT.ma_tinh_bchinh(text2);
                }
            }
            catch
            {
            }
            // Re-reads giao_hang separately, so an exception from dich_vu or tinh above doesn't
            // leave text3 empty.
            try
            {
                if (dich_vu.Visible)
                {
                    text3 = giao_hang.Value.ToString();
                }
            }
            catch
            {
            }
            string text4 = "";
            try
            {
                text4 = tui_so.Text;
            }
            catch
            {
            }
            // The flag is "C" when chk_tct is checked or the form was opened as the doanh_thu_tct
            // report, and "K" otherwise.
            string text5 = "K";
            if (chk_tct.Checked)
            {
                text5 = "C";
            }
            if (m_ten_bao_cao == "doanh_thu_tct")
            {
                text5 = "C";
            }
            // ma_cbo's value is read only to fill the twelfth parameter, which is sent only by the
            // unit "640" call.
            string text6 = "";
            try
            {
                text6 = ma_cbo.Value.ToString();
            }
            catch
            {
            }
            // The area filter stays empty unless the kvuc control is visible and its value can be
            // read.
            string text7 = "";
            if (kvuc.Visible)
            {
                try
                {
                    text7 = kvuc.Value.ToString();
                }
                catch
                {
                }
            }
            // Eleven positional parameters for the usual procedures. pro2 is the same list with
            // ma_cbo added at the end.
            object[] pro = new object[11]
            {
                chuyen.CNG_SO(ngay_d.Text),
                chuyen.CNG_SO(ngay_c.Text),
                ma_kh.Text,
                text2,
                gio.Value,
                text,
                loai_bp.Value,
                text3,
                text4,
                text5,
                text7
            };
            object[] pro2 = new object[12]
            {
                chuyen.CNG_SO(ngay_d.Text),
                chuyen.CNG_SO(ngay_c.Text),
                ma_kh.Text,
                text2,
                gio.Value,
                text,
                loai_bp.Value,
                text3,
                text4,
                text5,
                text7,
                text6
            };
            // Units "230", "590" and "640" each use their own procedure; every other unit uses the
            // default one.
            string text8 = "CPN_BC_DT_NGAY_CT_1";
            if (se_nsd.ma_dvi == "230")
            {
                text8 = "VTAI_BC_DT_NGAY_CT_PHONG_04_01_2019";
            }
            if (se_nsd.ma_dvi == "590")
            {
                text8 = "CPN_BC_DT_NGAY_CT_590";
            }
            if (se_nsd.ma_dvi == "640")
            {
                text8 = "CPN_BC_DT_NGAY_CT";
            }
            try
            {
                // Only unit "640" sends the twelve-parameter list. A query error is shown to the
                // user, and the method returns before building anything.
                dataTable2 = ((!(se_nsd.ma_dvi == "640")) ? dbsql.Fdt_LKE(pro, text8) : dbsql.Fdt_LKE(pro2, text8));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            // Renumbers stt from 1 in returned order, so the result must have an stt column.
            for (int i = 0; i < dataTable2.Rows.Count; i++)
            {
                dataTable2.Rows[i]["stt"] = i + 1;
            }
            dataTable = dataTable2.Copy();
            dataTable.TableName = "BK";
            dataSet.Tables.Add(dataTable);
            DataTable dataTable3 = new DataTable();
            dataTable3.TableName = "CH";
            dataTable3.Columns.Add("ngay_d", typeof(string));
            dataTable3.Columns.Add("ngay_c", typeof(string));
            dataTable3.Columns.Add("ten_cty", typeof(string));
            dataTable3.Columns.Add("tong", typeof(string));
            dataTable3.Columns.Add("cc_ppnl_vat", typeof(string));
            dataTable3.Columns.Add("pp_vat", typeof(string));
            dataTable3.Columns.Add("nvgn", typeof(string));
            dataTable3.Rows.Add();
            dataTable3.Rows[0][0] = ngay_d.Text;
            dataTable3.Rows[0][1] = ngay_c.Text;
            dataTable3.Rows[0][2] = se_nsd.ten_dvi;
            dataTable3.Rows[0][3] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dataTable2, "tong"), 1);
            dataTable3.Rows[0][4] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dataTable2, "cc_ppnl_vat"), 1);
            dataTable3.Rows[0][5] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dataTable2, "pp_vat"), 1);
            // nvgn shows the raw tui_so text entered on the form, not a total.
            dataTable3.Rows[0][6] = text4;
            dataTable3.AcceptChanges();
            dataSet.Tables.Add(dataTable3);
            string text10 = "DT_NGAY_CT";
            try
            {
                DataTable dataTable4 = dbsql.Fdt_LKE("DT_NGAY_CT", "PBP_KIEU_BC");
                text10 = dataTable4.Rows[0]["ten_bc"].ToString();
            }
            catch
            {
            }
            try
            {
                // A template variant is chosen by the dr_mau index: index 0 keeps the base name,
                // and index 2 turns "DT_NGAY_CT" into "DT_NGAY_CT_2". The .xml and .rpt files must
                // exist under the suffixed name.
                string text11 = dr_mau.SelectedIndex.ToString();
                if (text11 != "0")
                {
                    text10 = text10 + "_" + text11;
                }
            }
            catch
            {
            }
            string ggan = "";
            if (b_kieu == "E")
            {
                try
                {
                    float dbx = 0f;
                    float dbox = 0f;
                    float dipx = 0f;
                    float chanh = 0f;
                    try
                    {
                        dbx = float.Parse(se_nsd.ten_db);
                        dbox = float.Parse(se_nsd.ten_dbo);
                        dipx = float.Parse(se_nsd.ip);
                    }
                    catch
                    {
                    }
                    try
                    {
                        // Unlike the other export branches, this one shows InputExcel failures to
                        // the user.
                        c_excelmau.InputExcel(dataSet, text10 + ".xml", "output/", ref ggan, se_nsd.ten_sv, dbx, dbox, dipx, chanh);
                    }
                    catch (Exception ex2)
                    {
                        MessageBox.Show(ex2.Message);
                    }
                }
                catch (Exception ex3)
                {
                    MessageBox.Show(ex3.Message);
                }
                return;
            }
            BC_KT bC_KT = new BC_KT(dataSet, text10 + ".rpt", "");
            bC_KT.Show();
        }
    }
}
