/*
 * Builds and outputs partner manifest reports for one manifest number. Each of the three methods
 * runs a stored-procedure query through dbsql, puts the detail rows into a table named "BK", and
 * builds a one-row header table named "CH" from form controls (ma_dtac, ngay_ht, so_id_ctu,
 * dr_mau) and from the object returned by se.Fse_KTRA(). It then picks a template name, "bd3_dtac"
 * unless the PBP_KIEU_BC lookup gives another. The b_kieu_in argument sends the DataSet to Excel
 * export ("E"), Excel printing ("I") or a BC_KT report window (any other value). The methods share
 * no state beyond the form's controls and fields.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using QuameFen;
using Cthuvien;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;

namespace transporter.Forms.KT
{
    public partial class dieu_phoi : fnhap
    {
        /// <summary>
        /// Passes the query rows straight into "BK" with no reshaping; b_so_cot is not read here.
        /// </summary>
        private void bd3_doitac_ma_bke(string b_kieu_in, int b_so_cot, string b_so_bke)
        {
            se.se_nsd se_nsd_KT = se.Fse_KTRA();
            DataSet dataSet = new DataSet();
            DataSet dataSet2 = new DataSet();
            DataTable dataTable = new DataTable();
            DataTable dataTable2 = new DataTable();
            try
            {
                string text = "CPN_DTAC_BK_CT_DPHOI";
                // Arguments go to the procedure by position, with the manifest number in the last
                // slot; the first result table holds the detail rows.
                dataSet2 = dbsql.Fds_LKE(new object[8] { "", "0", "0", "0", "", "1", "", b_so_bke }, text);
                dataTable = dataSet2.Tables[0];
                // An empty result shows a message and returns before any report is built.
                if (dataTable.Rows.Count == 0)
                {
                    MessageBox.Show("Không có số liệu");
                    return;
                }
            }
            catch (SqlException ex)
            {
                // Only SqlException is caught around the query; any other exception from it
                // propagates to the caller.
                MessageBox.Show("Lỗi: " + ex.Message);
                return;
            }
            // Copy gives the DataSet its own table, so renaming it to "BK" does not touch the
            // query result.
            dataTable2 = dataTable.Copy();
            dataTable2.TableName = "BK";
            dataSet.Tables.Add(dataTable2);
            string text2 = ((Control)ma_dtac).Text;
            // The header table has a single row whose columns are filled by index, so the order of
            // the Columns.Add calls fixes what each index means.
            DataTable dataTable3 = new DataTable();
            dataTable3.TableName = "CH";
            dataTable3.Columns.Add("tinh", typeof(string));
            dataTable3.Columns.Add("tong", typeof(string));
            dataTable3.Columns.Add("ngay_ht", typeof(string));
            dataTable3.Columns.Add("ten_dvi", typeof(string));
            dataTable3.Columns.Add("ten_bc", typeof(string));
            dataTable3.Columns.Add("so_bke", typeof(string));
            dataTable3.Columns.Add("tong_kl", typeof(string));
            dataTable3.Columns.Add("barcode", typeof(string));
            dataTable3.Rows.Add();
            // Only this method upper-cases both the partner text and the unit name (index 3) for
            // the header.
            dataTable3.Rows[0][0] = text2.ToUpper();
            // The "tong" column holds the count of detail rows, e.g. 12 rows gives 12.
            dataTable3.Rows[0][1] = dataTable.Rows.Count;
            dataTable3.Rows[0][2] = ((Control)ngay_ht).Text;
            dataTable3.Rows[0][3] = se_nsd_KT.ten_dvi.ToUpper();
            dataTable3.Rows[0][4] = "BẢN KÊ ĐỐI TÁC";
            dataTable3.Rows[0][5] = b_so_bke;
            // Fills tong_kl with the value bang.Fn_TIM_TONG returns for the "kluong" column of the
            // unfiltered query rows.
            dataTable3.Rows[0][6] = bang.Fn_TIM_TONG(dataTable, "kluong");
            // The barcode value is the manifest number wrapped in asterisks, e.g. "BK01" becomes
            // "*BK01*".
            dataTable3.Rows[0][7] = "*" + b_so_bke + "*";
            dataSet.Tables.Add(dataTable3);
            // Default template base name, kept when the lookup below throws or returns no rows,
            // since the empty catch swallows the error.
            string text3 = "bd3_dtac";
            try
            {
                DataTable dataTable4 = dbsql.Fdt_LKE("BD3_DTAC", "PBP_KIEU_BC");
                text3 = dataTable4.Rows[0]["ten_bc"].ToString();
            }
            catch
            {
            }
            // When the template selector is visible, a selected index other than 0 becomes a
            // suffix, e.g. base "bd3_dtac" with index 2 gives "bd3_dtac_2.xml" or
            // "bd3_dtac_2.rpt".
            if (((Control)dr_mau).Visible)
            {
                try
                {
                    string text4 = ((UltraComboEditor)dr_mau).SelectedIndex.ToString();
                    if (text4 != "0")
                    {
                        text3 = text3 + "_" + text4;
                    }
                }
                catch
                {
                }
            }
            string text5 = "";
            if (b_kieu_in == "E")
            {
                try
                {
                    // Both values start at 0; if parsing ten_db fails both stay 0, and if only
                    // ten_dbo fails, name_db keeps its parsed value.
                    float name_db = 0f;
                    float name_dbo = 0f;
                    try
                    {
                        name_db = float.Parse(se_nsd_KT.ten_db);
                        name_dbo = float.Parse(se_nsd_KT.ten_dbo);
                    }
                    catch
                    {
                    }
                    // Same DataSet, template base and "output/" folder as the print branch; only
                    // the c_excelmau method differs.
                    c_excelmau.InputExcel(dataSet, text3 + ".xml", "output/", ref text5, se_nsd_KT.ten_sv, name_db, name_dbo);
                }
                catch (Exception ex2)
                {
                    // Excel errors are shown to the user and not rethrown, so the method ends
                    // normally.
                    Exception ex3 = ex2;
                    MessageBox.Show(ex3.Message);
                }
            }
            else if (b_kieu_in == "I")
            {
                try
                {
                    float name_db = 0f;
                    float name_dbo = 0f;
                    try
                    {
                        name_db = float.Parse(se_nsd_KT.ten_db);
                        name_dbo = float.Parse(se_nsd_KT.ten_dbo);
                    }
                    catch
                    {
                    }
                    // Print branch, taken when b_kieu_in is "I"; text5 is passed by ref and not
                    // read afterwards here.
                    c_excelmau.PrintExcel(dataSet, text3 + ".xml", "output/", ref text5, se_nsd_KT.ten_sv, name_db, name_dbo);
                }
                catch (Exception ex4)
                {
                    Exception ex3 = ex4;
                    MessageBox.Show(ex3.Message);
                }
            }
            else
            {
                // Any b_kieu_in other than "E" or "I" opens the report viewer with the ".rpt" form
                // of the same template name.
                new BC_KT(dataSet, text3 + ".rpt", "").Show();
            }
        }

        /// <summary>
        /// Reshapes the detail rows into a fixed column set and, when b_so_cot is 2, lays them out
        /// side by side. The second result table from the query supplies a weight value for some
        /// units.
        /// </summary>
        private void bd3_doitac_2(string b_kieu_in, int b_so_cot, string b_so_bke)
        {
            se.se_nsd se_nsd_KT = se.Fse_KTRA();
            DataSet dataSet = new DataSet();
            DataSet dataSet2 = new DataSet();
            DataTable dataTable = new DataTable();
            DataTable dataTable2 = new DataTable();
            DataTable dataTable3 = new DataTable();
            try
            {
                // Unlike the first method, this query catch handles every exception type, not just
                // SqlException.
                dataSet2 = dbsql.Fds_LKE(new object[8] { "", "0", "0", "0", "", "1", "", b_so_bke }, "CPN_DTAC_BK_CT_MA_BKE");
                dataTable = dataSet2.Tables[0];
                if (dataTable.Rows.Count == 0)
                {
                    MessageBox.Show("Không có số liệu");
                    return;
                }
            }
            catch (Exception ex)
            {
                Exception ex2 = ex;
                MessageBox.Show("Lỗi: " + ex2.Message);
                return;
            }
            // The detail table is rebuilt with its own columns: source columns 1 to 5 are copied
            // by position, while ttdn, bill_dtac and dthu are copied by name.
            DataTable dataTable4 = new DataTable();
            dataTable4.Columns.Add("stt", typeof(string));
            dataTable4.Columns.Add("so_hieu", typeof(string));
            dataTable4.Columns.Add("ma_kh", typeof(string));
            dataTable4.Columns.Add("kluong", typeof(string));
            dataTable4.Columns.Add("tinh", typeof(string));
            dataTable4.Columns.Add("ghi_chu", typeof(string));
            dataTable4.Columns.Add("ttdn", typeof(string));
            dataTable4.Columns.Add("bill_dtac", typeof(string));
            dataTable4.Columns.Add("dthu", typeof(int));
            // A second set of columns with a "_1" suffix holds the right-hand half of each printed
            // row.
            if (b_so_cot == 2)
            {
                dataTable4.Columns.Add("stt_1", typeof(string));
                dataTable4.Columns.Add("so_hieu_1", typeof(string));
                dataTable4.Columns.Add("ma_kh_1", typeof(string));
                dataTable4.Columns.Add("kluong_1", typeof(string));
                dataTable4.Columns.Add("tinh_1", typeof(string));
                dataTable4.Columns.Add("ghi_chu_1", typeof(string));
                dataTable4.Columns.Add("ttdn_1", typeof(string));
                dataTable4.Columns.Add("bill_dtac_1", typeof(string));
                dataTable4.Columns.Add("dthu_1", typeof(int));
            }
            if (b_so_cot == 2)
            {
                // num2 is the number of full pairs, e.g. 5 source rows gives num = 2.5 and num2 =
                // 2.
                double num = (double)dataTable.Rows.Count / 2.0;
                int num2 = (int)Math.Floor(num);
                for (int i = 0; i < num2; i++)
                {
                    DataRow dataRow = dataTable4.NewRow();
                    // The left half gets source row i and the right half gets row i + num2. With 5
                    // rows, printed rows are (1,3) and (2,4), and row 5 is handled below.
                    dataRow[0] = i + 1;
                    dataRow[1] = dataTable.Rows[i][1].ToString();
                    dataRow[2] = dataTable.Rows[i][2].ToString();
                    dataRow[3] = dataTable.Rows[i][3].ToString();
                    dataRow[4] = dataTable.Rows[i][4].ToString();
                    dataRow[5] = dataTable.Rows[i][5].ToString();
                    dataRow[6] = dataTable.Rows[i]["ttdn"].ToString();
                    dataRow[7] = dataTable.Rows[i]["bill_dtac"].ToString();
                    // dthu is an int column, so a value that does not convert, or a missing dthu
                    // column, is skipped and the cell stays null.
                    try
                    {
                        dataRow[8] = dataTable.Rows[i]["dthu"].ToString();
                    }
                    catch
                    {
                    }
                    dataRow[9] = i + num2 + 1;
                    dataRow[10] = dataTable.Rows[i + num2][1].ToString();
                    dataRow[11] = dataTable.Rows[i + num2][2].ToString();
                    dataRow[12] = dataTable.Rows[i + num2][3].ToString();
                    dataRow[13] = dataTable.Rows[i + num2][4].ToString();
                    dataRow[14] = dataTable.Rows[i + num2][5].ToString();
                    dataRow[15] = dataTable.Rows[i + num2]["ttdn"].ToString();
                    dataRow[16] = dataTable.Rows[i + num2]["bill_dtac"].ToString();
                    try
                    {
                        dataRow[17] = dataTable.Rows[i + num2]["dthu"].ToString();
                    }
                    catch
                    {
                    }
                    dataTable4.Rows.Add(dataRow);
                    dataTable4.AcceptChanges();
                }
                // With an odd count, Ceiling exceeds Floor, e.g. 3 > 2 for 5 rows. One more row is
                // added with only the right half set, holding the last source row numbered as the
                // total count.
                if (num2 < Math.Ceiling(num))
                {
                    DataRow dataRow = dataTable4.NewRow();
                    dataRow[9] = dataTable.Rows.Count;
                    dataRow[10] = dataTable.Rows[dataTable.Rows.Count - 1][1].ToString();
                    dataRow[11] = dataTable.Rows[dataTable.Rows.Count - 1][2].ToString();
                    dataRow[12] = dataTable.Rows[dataTable.Rows.Count - 1][3].ToString();
                    dataRow[13] = dataTable.Rows[dataTable.Rows.Count - 1][4].ToString();
                    dataRow[14] = dataTable.Rows[dataTable.Rows.Count - 1][5].ToString();
                    dataRow[15] = dataTable.Rows[dataTable.Rows.Count - 1]["ttdn"].ToString();
                    dataRow[16] = dataTable.Rows[dataTable.Rows.Count - 1]["bill_dtac"].ToString();
                    try
                    {
                        dataRow[17] = dataTable.Rows[dataTable.Rows.Count - 1]["dthu"].ToString();
                    }
                    catch
                    {
                    }
                    dataTable4.Rows.Add(dataRow);
                    dataTable4.AcceptChanges();
                }
            }
            // "BK" is taken from the reshaped table, not from the raw query rows.
            dataTable2 = dataTable4.Copy();
            dataTable2.TableName = "BK";
            dataSet.Tables.Add(dataTable2);
            // The header's "tinh" value comes from the first column of the first row of the
            // CPN_MA_KH_TEN lookup, keyed by the partner combo's Value.
            DataTable dataTable5 = dbsql.Fdt_LKE(((UltraCombo)ma_dtac).Value.ToString(), "CPN_MA_KH_TEN");
            DataTable dataTable6 = new DataTable();
            dataTable6.TableName = "CH";
            dataTable6.Columns.Add("tinh", typeof(string));
            dataTable6.Columns.Add("tong", typeof(string));
            dataTable6.Columns.Add("ngay_ht", typeof(string));
            dataTable6.Columns.Add("ten_dvi", typeof(string));
            dataTable6.Columns.Add("ten_bc", typeof(string));
            // The five extra header columns are added when the unit code is not in this list, or
            // when b_kieu_cty is "740" whatever the unit code.
            if (se_nsd_KT.ma_dvi != "530" && se_nsd_KT.ma_dvi != "531" && se_nsd_KT.ma_dvi != "532" && se_nsd_KT.ma_dvi != "740" && se_nsd_KT.ma_dvi != "741" && se_nsd_KT.ma_dvi != "743" && se_nsd_KT.ma_dvi != "170" && se_nsd_KT.ma_dvi != "171" && se_nsd_KT.ma_dvi != "180" && se_nsd_KT.ma_dvi != "181" && se_nsd_KT.ma_dvi != "182" && se_nsd_KT.ma_dvi != "183" && se_nsd_KT.ma_dvi != "184" && se_nsd_KT.ma_dvi != "260" && se_nsd_KT.ma_dvi != "430" && se_nsd_KT.ma_dvi != "280" && se_nsd_KT.ma_dvi != "510" && se_nsd_KT.ma_dvi != "660" && se_nsd_KT.ma_dvi != "210" && se_nsd_KT.ma_dvi != "900" && se_nsd_KT.ma_dvi != "910" && se_nsd_KT.ma_dvi != "920" && se_nsd_KT.ma_dvi != "890" && se_nsd_KT.ma_dvi != "350" && se_nsd_KT.ma_dvi != "351" && se_nsd_KT.ma_dvi != "190" && se_nsd_KT.ma_dvi != "930" && se_nsd_KT.ma_dvi != "130" && se_nsd_KT.ma_dvi != "950" && se_nsd_KT.ma_dvi != "490" && se_nsd_KT.ma_dvi != "640" && se_nsd_KT.ma_dvi != "641" && se_nsd_KT.ma_dvi != "642" && se_nsd_KT.ma_dvi != "650" && se_nsd_KT.ma_dvi != "651" && se_nsd_KT.ma_dvi != "520" && se_nsd_KT.ma_dvi != "160" && se_nsd_KT.ma_dvi != "170" && se_nsd_KT.ma_dvi != "120" && se_nsd_KT.ma_dvi != "710" && se_nsd_KT.ma_dvi != "550" || b_kieu_cty == "740")
            {
                dataTable6.Columns.Add("so_bke", typeof(string));
                dataTable6.Columns.Add("tong_kl", typeof(string));
                dataTable6.Columns.Add("tong_sl", typeof(string));
                dataTable6.Columns.Add("dtac", typeof(string));
                dataTable6.Columns.Add("cod", typeof(string));
            }
            // Barcode is added after the optional columns, so its index is 10 when they exist and
            // 5 when they do not.
            dataTable6.Columns.Add("barcode", typeof(string));
            dataTable6.Rows.Add();
            dataTable6.Rows[0][0] = dataTable5.Rows[0][0].ToString();
            dataTable6.Rows[0][1] = dataTable.Rows.Count;
            dataTable6.Rows[0][2] = ((Control)ngay_ht).Text;
            dataTable6.Rows[0][3] = se_nsd_KT.ten_dvi;
            dataTable6.Rows[0][4] = "BẢN KÊ ĐỐI TÁC";
            // Here so_bke comes from the so_id_ctu control text, not from the b_so_bke argument.
            dataTable6.Rows[0][5] = ((Control)so_id_ctu).Text;
            // The second result table from the query is copied so its first row can supply
            // kluong_bke below.
            dataTable3 = dataSet2.Tables[1].Copy();
            try
            {
                // For these unit codes, or b_kieu_cty "740", the total weight comes from
                // kluong_bke via chuyen.CH_CSO. Otherwise it comes from bang.Fn_TIM_TONG over the
                // detail rows.
                if (se_nsd_KT.ma_dvi == "740" || se_nsd_KT.ma_dvi == "741" || se_nsd_KT.ma_dvi == "743" || se_nsd_KT.ma_dvi == "745" || b_kieu_cty == "740")
                {
                    dataTable6.Rows[0][6] = chuyen.CH_CSO(dataTable3.Rows[0]["kluong_bke"].ToString());
                }
                else
                {
                    dataTable6.Rows[0][6] = bang.Fn_TIM_TONG(dataTable, "kluong");
                }
            }
            catch
            {
            }
            // tong_sl repeats the detail row count and dtac takes the partner combo's Value.
            dataTable6.Rows[0][7] = dataTable.Rows.Count;
            dataTable6.Rows[0][8] = ((UltraCombo)ma_dtac).Value.ToString();
            dataTable6.Rows[0]["cod"] = "";
            dataSet.Tables.Add(dataTable6);
            // This method looks up the template name but applies no dr_mau suffix, unlike the
            // other two.
            string text = "bd3_dtac";
            try
            {
                DataTable dataTable7 = dbsql.Fdt_LKE("BD3_DTAC", "PBP_KIEU_BC");
                text = dataTable7.Rows[0]["ten_bc"].ToString();
            }
            catch
            {
            }
            string text2 = "";
            // Output dispatch matches the first method: "E" exports, "I" prints, anything else
            // opens BC_KT with the ".rpt" name.
            if (b_kieu_in == "E")
            {
                try
                {
                    float name_db = 0f;
                    float name_dbo = 0f;
                    try
                    {
                        name_db = float.Parse(se_nsd_KT.ten_db);
                        name_dbo = float.Parse(se_nsd_KT.ten_dbo);
                    }
                    catch
                    {
                    }
                    c_excelmau.InputExcel(dataSet, text + ".xml", "output/", ref text2, se_nsd_KT.ten_sv, name_db, name_dbo);
                }
                catch (Exception ex3)
                {
                    Exception ex2 = ex3;
                    MessageBox.Show(ex2.Message);
                }
            }
            else if (b_kieu_in == "I")
            {
                try
                {
                    float name_db = 0f;
                    float name_dbo = 0f;
                    try
                    {
                        name_db = float.Parse(se_nsd_KT.ten_db);
                        name_dbo = float.Parse(se_nsd_KT.ten_dbo);
                    }
                    catch
                    {
                    }
                    // Print errors are reported in a message box and not rethrown.
                    c_excelmau.PrintExcel(dataSet, text + ".xml", "output/", ref text2, se_nsd_KT.ten_sv, name_db, name_dbo);
                }
                catch (Exception ex4)
                {
                    Exception ex2 = ex4;
                    MessageBox.Show(ex2.Message);
                }
            }
            else
            {
                new BC_KT(dataSet, text + ".rpt", "").Show();
            }
        }

        /// <summary>
        /// Like the first method, it passes the detail rows through unchanged. The procedure it
        /// calls and the header columns it adds depend on the unit code in ma_dvi; b_so_cot is not
        /// read.
        /// </summary>
        private void bd3_doitac01(string b_kieu_in, int b_so_cot, string b_so_bke)
        {
            se.se_nsd se_nsd_KT = se.Fse_KTRA();
            DataSet dataSet = new DataSet();
            DataSet dataSet2 = new DataSet();
            DataTable dataTable = new DataTable();
            DataTable dataTable2 = new DataTable();
            // The argument array is built before the try so it is the same whichever procedure
            // name is chosen below.
            object[] ma_so = new object[8] { "", "0", "0", "0", "", "1", "", b_so_bke };
            try
            {
                string text3 = "CPN_DTAC_BK_CT_MA_BKE";
                // Unit "210" uses its own procedure, CPN_DTAC_BK_CT_210. It switches to
                // CPN_DTAC_BK_CT_211 when dr_mau's selected index is not 0, whether or not the
                // control is visible.
                if (se_nsd_KT.ma_dvi == "210")
                {
                    text3 = "CPN_DTAC_BK_CT_210";
                    string text4 = ((UltraComboEditor)dr_mau).SelectedIndex.ToString();
                    if (text4 != "0")
                    {
                        text3 = "CPN_DTAC_BK_CT_211";
                    }
                }
                // Any failure here, including reading dr_mau above, is caught below and ends the
                // method with a message.
                dataSet2 = dbsql.Fds_LKE(ma_so, text3);
                dataTable = dataSet2.Tables[0];
                if (dataTable.Rows.Count == 0)
                {
                    MessageBox.Show("Không có số liệu");
                    return;
                }
            }
            catch (Exception ex)
            {
                Exception ex2 = ex;
                MessageBox.Show("Lỗi: " + ex2.Message);
                return;
            }
            // Detail rows go into "BK" as returned, with whatever columns the chosen procedure
            // produced.
            dataTable2 = dataTable.Copy();
            dataTable2.TableName = "BK";
            dataSet.Tables.Add(dataTable2);
            string text5 = ((Control)ma_dtac).Text;
            DataTable dataTable3 = new DataTable();
            dataTable3.TableName = "CH";
            dataTable3.Columns.Add("tinh", typeof(string));
            dataTable3.Columns.Add("tong", typeof(string));
            dataTable3.Columns.Add("ngay_ht", typeof(string));
            dataTable3.Columns.Add("ten_dvi", typeof(string));
            dataTable3.Columns.Add("ten_bc", typeof(string));
            // Units "200" and "210" get an extra nv_phat header column, which this method leaves
            // empty.
            if (se_nsd_KT.ma_dvi == "200" || se_nsd_KT.ma_dvi == "210")
            {
                dataTable3.Columns.Add("nv_phat", typeof(string));
            }
            // Only unit "170" gets so_bke, tong_kl, tong_sl and barcode columns; these sit at
            // indexes 5 to 8 because nv_phat is never added for that unit.
            if (se_nsd_KT.ma_dvi == "170")
            {
                dataTable3.Columns.Add("so_bke", typeof(string));
                dataTable3.Columns.Add("tong_kl", typeof(string));
                dataTable3.Columns.Add("tong_sl", typeof(string));
                dataTable3.Columns.Add("barcode", typeof(string));
            }
            dataTable3.Rows.Add();
            dataTable3.Rows[0][0] = text5;
            dataTable3.Rows[0][1] = dataTable.Rows.Count;
            dataTable3.Rows[0][2] = ((Control)ngay_ht).Text;
            dataTable3.Rows[0][3] = se_nsd_KT.ten_dvi;
            dataTable3.Rows[0][4] = "BẢN KÊ ĐỐI TÁC";
            // These cells exist only for unit "170", so they are filled only then. Any error
            // leaves them empty without stopping the report.
            if (se_nsd_KT.ma_dvi == "170")
            {
                try
                {
                    dataTable3.Rows[0][5] = b_so_bke;
                    dataTable3.Rows[0][6] = bang.Fn_TIM_TONG(dataTable, "kluong");
                    dataTable3.Rows[0][7] = dataTable.Rows.Count;
                    dataTable3.Rows[0][8] = "*" + b_so_bke + "*";
                }
                catch (Exception)
                {
                }
            }
            dataSet.Tables.Add(dataTable3);
            // The template name follows the same default, lookup and dr_mau suffix rules as the
            // first method. For unit "210" the same selected index therefore picks both the
            // procedure and the template suffix.
            string text6 = "bd3_dtac";
            try
            {
                DataTable dataTable4 = dbsql.Fdt_LKE("BD3_DTAC", "PBP_KIEU_BC");
                text6 = dataTable4.Rows[0]["ten_bc"].ToString();
            }
            catch
            {
            }
            if (((Control)dr_mau).Visible)
            {
                try
                {
                    string text7 = ((UltraComboEditor)dr_mau).SelectedIndex.ToString();
                    if (text7 != "0")
                    {
                        text6 = text6 + "_" + text7;
                    }
                }
                catch
                {
                }
            }
            string text8 = "";
            // "E" exports through c_excelmau.InputExcel, using the session's ten_sv and the parsed
            // ten_db and ten_dbo values.
            if (b_kieu_in == "E")
            {
                try
                {
                    float name_db = 0f;
                    float name_dbo = 0f;
                    try
                    {
                        name_db = float.Parse(se_nsd_KT.ten_db);
                        name_dbo = float.Parse(se_nsd_KT.ten_dbo);
                    }
                    catch
                    {
                    }
                    c_excelmau.InputExcel(dataSet, text6 + ".xml", "output/", ref text8, se_nsd_KT.ten_sv, name_db, name_dbo);
                }
                catch (Exception ex3)
                {
                    Exception ex2 = ex3;
                    MessageBox.Show(ex2.Message);
                }
            }
            else if (b_kieu_in == "I")
            {
                try
                {
                    float name_db = 0f;
                    float name_dbo = 0f;
                    try
                    {
                        name_db = float.Parse(se_nsd_KT.ten_db);
                        name_dbo = float.Parse(se_nsd_KT.ten_dbo);
                    }
                    catch
                    {
                    }
                    // The print path mirrors the export call and differs only in calling
                    // PrintExcel.
                    c_excelmau.PrintExcel(dataSet, text6 + ".xml", "output/", ref text8, se_nsd_KT.ten_sv, name_db, name_dbo);
                }
                catch (Exception ex4)
                {
                    Exception ex2 = ex4;
                    MessageBox.Show(ex2.Message);
                }
            }
            else
            {
                // Falls back to the report window when b_kieu_in is neither "E" nor "I".
                new BC_KT(dataSet, text6 + ".rpt", "").Show();
            }
        }
    }
}
