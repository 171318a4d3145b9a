/*
 * Builds a two-table dataset for one document and sends it to an Excel template export, an Excel
 * print or a report window. P_IN reads the logged-in unit code from the session and chooses
 * bd3_doitac_2 or bd3_doitac. bd3_doitac does the work. It runs a query for the detail rows and
 * reshapes them into a table named "BK". It then fills a one-row header table named "CH" and picks
 * a template name. Which columns exist is decided by long lists of unit codes, and later
 * positional writes rely on those same tests having added the matching columns in the same order.
 * Both methods share state only through the form's controls (so_id_ctu, ten_ctu, ngay_dk_den,
 * ngay_ht, ma_dtac, dr_mau) and the session object returned by se.Fse_KTRA().
 */
using QuameFen;
using Cthuvien;
using System;
using System.Data;
using System.Management;
using System.Windows.Forms;

namespace transporter.Forms.KT
{
    public partial class bke_di_raldavex : fnhap
    {
        /// <summary>
        /// Routes the export by the session's unit code. Units in the first list always go to
        /// bd3_doitac_2 with 2 columns. Units 740, 741 and 743 use bd3_doitac_2 only when the first
        /// dr_mau entry is selected, and otherwise use bd3_doitac with 1 column. Every other unit
        /// uses bd3_doitac with 1 column. Each call passes "E" as the print kind and the document
        /// id from so_id_ctu.
        /// </summary>
        private void P_IN(string b_kieu)
        {
            // The session object is fetched again on each call, so a change of unit between calls
            // is picked up.
            se.se_nsd se_KTRA = se.Fse_KTRA();
            bool flag;
            if (!(se_KTRA.ma_dvi == "530" || se_KTRA.ma_dvi == "531" || se_KTRA.ma_dvi == "532" || se_KTRA.ma_dvi == "170"
                || se_KTRA.ma_dvi == "171" || se_KTRA.ma_dvi == "180" || se_KTRA.ma_dvi == "181" || se_KTRA.ma_dvi == "182"
                || se_KTRA.ma_dvi == "183" || se_KTRA.ma_dvi == "184" || se_KTRA.ma_dvi == "260" || se_KTRA.ma_dvi == "430"))
            {
                flag = false;
            }
            else
            {
                this.bd3_doitac_2("E", 2, so_id_ctu.Text);
                flag = true;
            }
            // The empty branch means the unit was already handled by the first list; only the else
            // side does more routing.
            if (flag)
            {
            }
            else
            {
                flag = (se_KTRA.ma_dvi == "740" || se_KTRA.ma_dvi == "741" || se_KTRA.ma_dvi == "743");
                if (flag)
                {
                    // SelectedIndex 0 picks the two-column variant; any other value, including -1
                    // when nothing is selected, falls to bd3_doitac.
                    flag = (dr_mau.SelectedIndex == 0);
                    if (flag)
                    {
                        this.bd3_doitac_2("E", 2, so_id_ctu.Text);
                    }
                    else
                    {
                        this.bd3_doitac("E", 1, so_id_ctu.Text);
                    }
                }
                else
                {
                    this.bd3_doitac("E", 1, so_id_ctu.Text);
                }
            }
        }

        /// <summary>
        /// b_kieu_in selects the output: "E" exports to Excel, "I" prints through Excel, and
        /// anything else opens a report form. b_so_cot gates the wide optional column groups; only
        /// the value 1 adds them. b_so_bke is the last query parameter and is also printed in the
        /// header.
        /// </summary>
        private void bd3_doitac(string b_kieu_in, int b_so_cot, string b_so_bke)
        {
            se.se_nsd se_KTRA = se.Fse_KTRA();
            DataSet dataSet = new DataSet();
            DataSet dataSet2 = new DataSet();
            DataTable dataTable = new DataTable();
            DataTable dataTable2 = new DataTable();
            string text = ten_ctu.Text;
            string text2 = ngay_dk_den.Text;
            // Eight positional query parameters. Only the last one, the document id, varies here,
            // so the order must match what the named query expects.
            object[] array = new object[]
            {
                "", "0", "0", "0", "", "1", "", b_so_bke
            };
            try
            {
                // Query choice: unit 210 with dr_mau index 0 uses the _210 query. Unit 210 with
                // any other index, -1 included, uses _211. All other units use the _190 query.
                string text3 = "CPN_DTAC_BK_CT_190";
                if (se_KTRA.ma_dvi == "210")
                {
                    text3 = "CPN_DTAC_BK_CT_210";
                    string a = dr_mau.SelectedIndex.ToString();
                    if (a != "0")
                    {
                        text3 = "CPN_DTAC_BK_CT_211";
                    }
                }
                // Fds_LKE returns a DataSet. Tables[0] holds the detail rows. Later steps also
                // read Tables[1] for units 330/331 and Tables[2] for unit 210.
                dataSet2 = dbsql.Fds_LKE(array, text3);
                dataTable = dataSet2.Tables[0];
                // An empty result or a query exception shows a message and returns before any
                // table is built, so nothing is exported.
                if (dataTable.Rows.Count == 0)
                {
                    MessageBox.Show("Không có số liệu");
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi: " + ex.Message);
                return;
            }
            // The six base columns occupy positions 0-5 for every unit. This reshaped table
            // becomes "BK" unless a special case below replaces it.
            DataTable dataTable3 = new DataTable();
            dataTable3.Columns.Add("stt", typeof(string));
            dataTable3.Columns.Add("so_hieu", typeof(string));
            dataTable3.Columns.Add("ma_kh", typeof(string));
            dataTable3.Columns.Add("kluong", typeof(string));
            dataTable3.Columns.Add("tinh", typeof(string));
            dataTable3.Columns.Add("ghi_chu", typeof(string));
            // The first optional group adds six columns at positions 6-11. It is added for units
            // outside the list, and for 190, and only when b_so_cot is 1. "190" is inside the
            // list, so the trailing test is what lets it back in.
            if (((!(
                se_KTRA.ma_dvi == "200" || se_KTRA.ma_dvi == "141" || se_KTRA.ma_dvi == "148" || se_KTRA.ma_dvi == "142" ||
                se_KTRA.ma_dvi == "210" || se_KTRA.ma_dvi == "230" || se_KTRA.ma_dvi == "250" || se_KTRA.ma_dvi == "251" ||
                se_KTRA.ma_dvi == "252" || se_KTRA.ma_dvi == "253" || se_KTRA.ma_dvi == "254" || se_KTRA.ma_dvi == "255" ||
                se_KTRA.ma_dvi == "530" || se_KTRA.ma_dvi == "531" || se_KTRA.ma_dvi == "610" || se_KTRA.ma_dvi == "611" ||
                se_KTRA.ma_dvi == "630" || se_KTRA.ma_dvi == "631" || se_KTRA.ma_dvi == "650" || se_KTRA.ma_dvi == "260" ||
                se_KTRA.ma_dvi == "261" || se_KTRA.ma_dvi == "262" || se_KTRA.ma_dvi == "570" || se_KTRA.ma_dvi == "571" ||
                se_KTRA.ma_dvi == "572" || se_KTRA.ma_dvi == "710" || se_KTRA.ma_dvi == "720" || se_KTRA.ma_dvi == "650" ||
                se_KTRA.ma_dvi == "590" || se_KTRA.ma_dvi == "730" || se_KTRA.ma_dvi == "740" || se_KTRA.ma_dvi == "741" ||
                se_KTRA.ma_dvi == "743" || se_KTRA.ma_dvi == "680" || se_KTRA.ma_dvi == "681" || se_KTRA.ma_dvi == "682" ||
                se_KTRA.ma_dvi == "683" || se_KTRA.ma_dvi == "684" || se_KTRA.ma_dvi == "685" || se_KTRA.ma_dvi == "150" ||
                se_KTRA.ma_dvi == "260" || se_KTRA.ma_dvi == "300" || se_KTRA.ma_dvi == "460" || se_KTRA.ma_dvi == "360" ||
                se_KTRA.ma_dvi == "642" || se_KTRA.ma_dvi == "320" || se_KTRA.ma_dvi == "340" || se_KTRA.ma_dvi == "620" ||
                se_KTRA.ma_dvi == "470" || se_KTRA.ma_dvi == "380" || se_KTRA.ma_dvi == "390" || se_KTRA.ma_dvi == "400" ||
                se_KTRA.ma_dvi == "401" || se_KTRA.ma_dvi == "402" || se_KTRA.ma_dvi == "290" || se_KTRA.ma_dvi == "420" ||
                se_KTRA.ma_dvi == "430" || se_KTRA.ma_dvi == "310" || se_KTRA.ma_dvi == "450" || se_KTRA.ma_dvi == "460" ||
                se_KTRA.ma_dvi == "190" || se_KTRA.ma_dvi == "500" || se_KTRA.ma_dvi == "460" || se_KTRA.ma_dvi == "330" ||
                se_KTRA.ma_dvi == "331" || se_KTRA.ma_dvi == "332" || se_KTRA.ma_dvi == "280" || se_KTRA.ma_dvi == "510" ||
                se_KTRA.ma_dvi == "660" || se_KTRA.ma_dvi == "460" || se_KTRA.ma_dvi == "850" || se_KTRA.ma_dvi == "210" ||
                se_KTRA.ma_dvi == "900" || se_KTRA.ma_dvi == "910" || se_KTRA.ma_dvi == "920" || se_KTRA.ma_dvi == "890" ||
                se_KTRA.ma_dvi == "580" || se_KTRA.ma_dvi == "610" || se_KTRA.ma_dvi == "510" || se_KTRA.ma_dvi == "350" ||
                se_KTRA.ma_dvi == "351"))
                ||
                se_KTRA.ma_dvi == "190")
                && b_so_cot == 1)
            {
                dataTable3.Columns.Add("bill_dtac", typeof(string));
                dataTable3.Columns.Add("dchi", typeof(string));
                dataTable3.Columns.Add("ten_kh", typeof(string));
                dataTable3.Columns.Add("ten_nnhan", typeof(string));
                dataTable3.Columns.Add("dt_nnhan", typeof(string));
                dataTable3.Columns.Add("loai_thu", typeof(string));
            }
            // The second optional group has no b_so_cot test. Its position follows the first
            // group: 12-16 when both groups are present, 6-10 when only this one is.
            if ((!(
                se_KTRA.ma_dvi == "650" ||
                se_KTRA.ma_dvi == "710" || se_KTRA.ma_dvi == "590" || se_KTRA.ma_dvi == "730" || se_KTRA.ma_dvi == "740" ||
                se_KTRA.ma_dvi == "741" || se_KTRA.ma_dvi == "743" || se_KTRA.ma_dvi == "680" || se_KTRA.ma_dvi == "681" ||
                se_KTRA.ma_dvi == "682" || se_KTRA.ma_dvi == "683" || se_KTRA.ma_dvi == "684" || se_KTRA.ma_dvi == "685" ||
                se_KTRA.ma_dvi == "150" || se_KTRA.ma_dvi == "260" || se_KTRA.ma_dvi == "300" || se_KTRA.ma_dvi == "360" ||
                se_KTRA.ma_dvi == "642" || se_KTRA.ma_dvi == "320" || se_KTRA.ma_dvi == "620" || se_KTRA.ma_dvi == "470" ||
                se_KTRA.ma_dvi == "380" || se_KTRA.ma_dvi == "390" || se_KTRA.ma_dvi == "400" || se_KTRA.ma_dvi == "401" ||
                se_KTRA.ma_dvi == "402" || se_KTRA.ma_dvi == "290" || se_KTRA.ma_dvi == "420" || se_KTRA.ma_dvi == "430" ||
                se_KTRA.ma_dvi == "310" || se_KTRA.ma_dvi == "450" || se_KTRA.ma_dvi == "460" || se_KTRA.ma_dvi == "190" ||
                se_KTRA.ma_dvi == "500" || se_KTRA.ma_dvi == "330" || se_KTRA.ma_dvi == "331" || se_KTRA.ma_dvi == "332" ||
                se_KTRA.ma_dvi == "280" || se_KTRA.ma_dvi == "340" || se_KTRA.ma_dvi == "510" || se_KTRA.ma_dvi == "850" ||
                se_KTRA.ma_dvi == "210" || se_KTRA.ma_dvi == "900" || se_KTRA.ma_dvi == "910" || se_KTRA.ma_dvi == "920" ||
                se_KTRA.ma_dvi == "890" || se_KTRA.ma_dvi == "580" || se_KTRA.ma_dvi == "610" || se_KTRA.ma_dvi == "510" ||
                se_KTRA.ma_dvi == "350" || se_KTRA.ma_dvi == "351"))
                ||
                se_KTRA.ma_dvi == "190")
            {
                dataTable3.Columns.Add("dthoai_gui", typeof(string));
                dataTable3.Columns.Add("tien_thu", typeof(string));
                dataTable3.Columns.Add("tien_cod", typeof(string));
                dataTable3.Columns.Add("ttdn", typeof(int));
                dataTable3.Columns.Add("barcode", typeof(int));
            }
            // These extras are appended after whatever columns precede them, so their positions
            // vary with the unit.
            if (se_KTRA.ma_dvi == "620" || se_KTRA.ma_dvi == "210")
            {
                dataTable3.Columns.Add("loai_bp", typeof(string));
                dataTable3.Columns.Add("sokien", typeof(int));
            }
            if (se_KTRA.ma_dvi == "590")
            {
                dataTable3.Columns.Add("dthu", typeof(int));
            }
            // For 190 with b_so_cot 1, the table has 6+6+5 = 17 columns, then loai_bp, dvu and
            // ngay_ht at 17, 18 and 19. The loop writes these by name, not by position.
            if (se_KTRA.ma_dvi == "190")
            {
                dataTable3.Columns.Add("loai_bp", typeof(string));
                dataTable3.Columns.Add("dvu", typeof(string));
                dataTable3.Columns.Add("ngay_ht", typeof(string));
            }
            // Each fetched row becomes one new row in dataTable3.
            int count = dataTable.Rows.Count;
            for (int i = 0; i < count; i++)
            {
                // For unit 620, a blank sokien is set to "1" in the fetched table itself, so any
                // later read or copy of the fetched rows sees 1.
                if (se_KTRA.ma_dvi == "620")
                {
                    bool flag = dataTable.Rows[i]["sokien"].ToString() == "";
                    if (flag)
                    {
                        dataTable.Rows[i]["sokien"] = "1";
                    }
                }
                DataRow dataRow = dataTable3.NewRow();
                // stt is the running number i+1, stored as text. Source columns 1-5 are copied by
                // position, so the query must return them in this order; fetched column 0 is not
                // copied.
                dataRow[0] = i + 1;
                dataRow[1] = dataTable.Rows[i][1].ToString();
                dataRow[2] = dataTable.Rows[i][2].ToString();
                dataRow[3] = dataTable.Rows[i][3].ToString();
                dataRow[4] = dataTable.Rows[i][4].ToString();
                dataRow[5] = dataTable.Rows[i][5].ToString();
                // This mirrors the first column-group test, without the b_so_cot condition.
                // Positions 6 and 7 are copied by index and 8-11 by source name.
                if ((!(
                    se_KTRA.ma_dvi == "200" || se_KTRA.ma_dvi == "210" || se_KTRA.ma_dvi == "230" || se_KTRA.ma_dvi == "141"
                    || se_KTRA.ma_dvi == "148" || se_KTRA.ma_dvi == "142" || se_KTRA.ma_dvi == "250" || se_KTRA.ma_dvi == "251"
                    || se_KTRA.ma_dvi == "252" || se_KTRA.ma_dvi == "253" || se_KTRA.ma_dvi == "254" || se_KTRA.ma_dvi == "255"
                    || se_KTRA.ma_dvi == "531" || se_KTRA.ma_dvi == "530" || se_KTRA.ma_dvi == "610" || se_KTRA.ma_dvi == "611"
                    || se_KTRA.ma_dvi == "630" || se_KTRA.ma_dvi == "631" || se_KTRA.ma_dvi == "650" || se_KTRA.ma_dvi == "260"
                    || se_KTRA.ma_dvi == "261" || se_KTRA.ma_dvi == "262" || se_KTRA.ma_dvi == "570" || se_KTRA.ma_dvi == "571"
                    || se_KTRA.ma_dvi == "572" || se_KTRA.ma_dvi == "710" || se_KTRA.ma_dvi == "720" || se_KTRA.ma_dvi == "650"
                    || se_KTRA.ma_dvi == "590" || se_KTRA.ma_dvi == "730" || se_KTRA.ma_dvi == "740" || se_KTRA.ma_dvi == "741"
                    || se_KTRA.ma_dvi == "743" || se_KTRA.ma_dvi == "680" || se_KTRA.ma_dvi == "681" || se_KTRA.ma_dvi == "682"
                    || se_KTRA.ma_dvi == "683" || se_KTRA.ma_dvi == "684" || se_KTRA.ma_dvi == "685" || se_KTRA.ma_dvi == "150"
                    || se_KTRA.ma_dvi == "260" || se_KTRA.ma_dvi == "300" || se_KTRA.ma_dvi == "460" || se_KTRA.ma_dvi == "360"
                    || se_KTRA.ma_dvi == "642" || se_KTRA.ma_dvi == "320" || se_KTRA.ma_dvi == "620" || se_KTRA.ma_dvi == "470"
                    || se_KTRA.ma_dvi == "380" || se_KTRA.ma_dvi == "390" || se_KTRA.ma_dvi == "400" || se_KTRA.ma_dvi == "401"
                    || se_KTRA.ma_dvi == "402" || se_KTRA.ma_dvi == "290" || se_KTRA.ma_dvi == "420" || se_KTRA.ma_dvi == "430"
                    || se_KTRA.ma_dvi == "460" || se_KTRA.ma_dvi == "310" || se_KTRA.ma_dvi == "450" || se_KTRA.ma_dvi == "190"
                    || se_KTRA.ma_dvi == "500" || se_KTRA.ma_dvi == "330" || se_KTRA.ma_dvi == "331" || se_KTRA.ma_dvi == "332"
                    || se_KTRA.ma_dvi == "280" || se_KTRA.ma_dvi == "340" || se_KTRA.ma_dvi == "510" || se_KTRA.ma_dvi == "660"
                    || se_KTRA.ma_dvi == "460" || se_KTRA.ma_dvi == "850" || se_KTRA.ma_dvi == "210" || se_KTRA.ma_dvi == "900"
                    || se_KTRA.ma_dvi == "920" || se_KTRA.ma_dvi == "580" || se_KTRA.ma_dvi == "890" || se_KTRA.ma_dvi == "510"
                    || se_KTRA.ma_dvi == "350" || se_KTRA.ma_dvi == "351"))
                    || se_KTRA.ma_dvi == "190")
                {
                    dataRow[6] = dataTable.Rows[i][6].ToString();
                    dataRow[7] = dataTable.Rows[i][7].ToString();
                    dataRow[8] = dataTable.Rows[i]["ten_kh"].ToString();
                    dataRow[9] = dataTable.Rows[i]["ten_nnhan"].ToString();
                    dataRow[10] = dataTable.Rows[i]["dt_nnhan"].ToString();
                    dataRow[11] = dataTable.Rows[i]["loai_thu"].ToString();
                }
                // This mirrors the second column-group test. Positions 12-15 line up with the
                // layout only when the first group is also present. The barcode column at 16 is
                // left unfilled here.
                if ((!(
                    se_KTRA.ma_dvi == "650" ||
                    se_KTRA.ma_dvi == "710" || se_KTRA.ma_dvi == "590" || se_KTRA.ma_dvi == "730" || se_KTRA.ma_dvi == "740"
                    || se_KTRA.ma_dvi == "741" || se_KTRA.ma_dvi == "743" || se_KTRA.ma_dvi == "680" || se_KTRA.ma_dvi == "681"
                    || se_KTRA.ma_dvi == "682" || se_KTRA.ma_dvi == "683" || se_KTRA.ma_dvi == "684" || se_KTRA.ma_dvi == "685"
                    || se_KTRA.ma_dvi == "150" || se_KTRA.ma_dvi == "260" || se_KTRA.ma_dvi == "300" || se_KTRA.ma_dvi == "360"
                    || se_KTRA.ma_dvi == "642" || se_KTRA.ma_dvi == "320" || se_KTRA.ma_dvi == "620" || se_KTRA.ma_dvi == "470"
                    || se_KTRA.ma_dvi == "380" || se_KTRA.ma_dvi == "390" || se_KTRA.ma_dvi == "400" || se_KTRA.ma_dvi == "401"
                    || se_KTRA.ma_dvi == "402" || se_KTRA.ma_dvi == "290" || se_KTRA.ma_dvi == "420" || se_KTRA.ma_dvi == "430"
                    || se_KTRA.ma_dvi == "310" || se_KTRA.ma_dvi == "450" || se_KTRA.ma_dvi == "460" || se_KTRA.ma_dvi == "190"
                    || se_KTRA.ma_dvi == "500" || se_KTRA.ma_dvi == "330" || se_KTRA.ma_dvi == "331" || se_KTRA.ma_dvi == "332"
                    || se_KTRA.ma_dvi == "280" || se_KTRA.ma_dvi == "340" || se_KTRA.ma_dvi == "510" || se_KTRA.ma_dvi == "850"
                    || se_KTRA.ma_dvi == "210" || se_KTRA.ma_dvi == "900" || se_KTRA.ma_dvi == "910" || se_KTRA.ma_dvi == "920"
                    || se_KTRA.ma_dvi == "890" || se_KTRA.ma_dvi == "580" || se_KTRA.ma_dvi == "610" || se_KTRA.ma_dvi == "510"
                    || se_KTRA.ma_dvi == "350" || se_KTRA.ma_dvi == "351"))
                    || se_KTRA.ma_dvi == "190")
                {
                    dataRow[12] = dataTable.Rows[i]["dthoai_gui"].ToString();
                    dataRow[13] = dataTable.Rows[i]["tien_thu"].ToString();
                    dataRow[14] = dataTable.Rows[i]["tien_cod"].ToString();
                    dataRow[15] = dataTable.Rows[i]["ttdn"].ToString();
                    if (se_KTRA.ma_dvi == "620" || se_KTRA.ma_dvi == "210")
                    {
                        dataRow[17] = dataTable.Rows[i]["loai_bp"].ToString();
                        dataRow[18] = dataTable.Rows[i]["sokien"].ToString();
                    }
                    if (se_KTRA.ma_dvi == "590")
                    {
                        dataRow[17] = dataTable.Rows[i]["loai_bp"].ToString();
                    }
                }
                if (se_KTRA.ma_dvi == "590")
                {
                    dataRow[18] = dataTable.Rows[i]["dthu"].ToString();
                }
                if (se_KTRA.ma_dvi == "190")
                {
                    // Unit 190 fills its three extra columns by name, so their position does not
                    // matter.
                    dataRow["loai_bp"] = dataTable.Rows[i]["loai_bp"].ToString();
                    dataRow["dvu"] = dataTable.Rows[i]["dvu"].ToString();
                    dataRow["ngay_ht"] = dataTable.Rows[i]["ngay_ht"].ToString();
                }
                dataTable3.Rows.Add(dataRow);
                // AcceptChanges marks each added row as unchanged; the content is not altered.
                dataTable3.AcceptChanges();
            }
            // Chooses the "BK" source. For unit 560, column 0 of the fetched rows is renumbered
            // 1..n as text and the fetched table is shipped as is, so dataTable3 is discarded and
            // every query column reaches the template.
            if (se_KTRA.ma_dvi == "560")
            {
                for (int j = 0; j < dataTable.Rows.Count; j++)
                {
                    dataTable.Rows[j][0] = (j + 1).ToString();
                }
                dataTable2 = dataTable.Copy();
            }
            else
            {
                // Units 740/741/743 with dr_mau index 1 wrap so_hieu in asterisks in place (for
                // example "AB12" becomes "*AB12*") and ship the fetched table.
                bool flag = se_KTRA.ma_dvi == "740" || se_KTRA.ma_dvi == "741" || se_KTRA.ma_dvi == "743";
                if (flag)
                {
                    flag = (dr_mau.SelectedIndex == 1);
                }
                if (flag)
                {
                    for (int k = 0; k < dataTable.Rows.Count; k++)
                    {
                        dataTable.Rows[k]["so_hieu"] = "*" + dataTable.Rows[k]["so_hieu"].ToString() + "*";
                    }
                    dataTable2 = dataTable.Copy();
                }
                else
                {
                    // Unit 300 with dr_mau index 1 adds a separate barcode column to the fetched
                    // table holding the asterisk-wrapped so_hieu; so_hieu itself stays plain. A
                    // failure on a row is ignored and leaves that cell null.
                    flag = (se_KTRA.ma_dvi == "300" && dr_mau.SelectedIndex == 1);
                    if (flag)
                    {
                        dataTable.Columns.Add("barcode", typeof(string));
                        for (int l = 0; l < dataTable.Rows.Count; l++)
                        {
                            try
                            {
                                dataTable.Rows[l]["barcode"] = "*" + dataTable.Rows[l]["so_hieu"].ToString() + "*";
                            }
                            catch
                            {
                            }
                        }
                        dataTable2 = dataTable.Copy();
                    }
                    else
                    {
                        // All remaining cases ship a copy of the reshaped dataTable3.
                        dataTable2 = dataTable3.Copy();
                    }
                }
            }
            // The table names "BK" and "CH" are what the template or report uses to find the two
            // tables.
            dataTable2.TableName = "BK";
            dataSet.Tables.Add(dataTable2);
            // The partner code from ma_dtac goes into header column 0 and, in the summary group,
            // into dtac.
            string text4 = ma_dtac.Text;
            // The header table holds exactly one row. Columns 0-4 are fixed. Units 200 and 210 add
            // nv_phat at 5, which shifts every later positional column by one.
            DataTable dataTable4 = new DataTable();
            dataTable4.TableName = "CH";
            dataTable4.Columns.Add("tinh", typeof(string));
            dataTable4.Columns.Add("tong", typeof(string));
            dataTable4.Columns.Add("ngay_ht", typeof(string));
            dataTable4.Columns.Add("ten_dvi", typeof(string));
            dataTable4.Columns.Add("ten_bc", typeof(string));
            bool flag2 = se_KTRA.ma_dvi == "200" || se_KTRA.ma_dvi == "210";
            if (flag2)
            {
                dataTable4.Columns.Add("nv_phat", typeof(string));
            }
            // The summary group (so_bke, tong_kl, tong_sl, dtac, barcode) has its own unit list
            // and also needs b_so_cot 1. For a unit outside the list other than 200/210, it sits
            // at 5-9, followed by ten_bke, ngay_dk_den and nsd at 10-12.
            if (((!(
                se_KTRA.ma_dvi == "560" || se_KTRA.ma_dvi == "141" || se_KTRA.ma_dvi == "230" || se_KTRA.ma_dvi == "142"
                || se_KTRA.ma_dvi == "148" || se_KTRA.ma_dvi == "251" || se_KTRA.ma_dvi == "250" || se_KTRA.ma_dvi == "252"
                || se_KTRA.ma_dvi == "253" || se_KTRA.ma_dvi == "254" || se_KTRA.ma_dvi == "255" || se_KTRA.ma_dvi == "530"
                || se_KTRA.ma_dvi == "531" || se_KTRA.ma_dvi == "610" || se_KTRA.ma_dvi == "611" || se_KTRA.ma_dvi == "630"
                || se_KTRA.ma_dvi == "631" || se_KTRA.ma_dvi == "650" || se_KTRA.ma_dvi == "260" || se_KTRA.ma_dvi == "261"
                || se_KTRA.ma_dvi == "262" || se_KTRA.ma_dvi == "570" || se_KTRA.ma_dvi == "571" || se_KTRA.ma_dvi == "572"
                || se_KTRA.ma_dvi == "710" || se_KTRA.ma_dvi == "720" || se_KTRA.ma_dvi == "590" || se_KTRA.ma_dvi == "730" || se_KTRA.ma_dvi == "740"
                || se_KTRA.ma_dvi == "741" || se_KTRA.ma_dvi == "743" || se_KTRA.ma_dvi == "680" || se_KTRA.ma_dvi == "681"
                || se_KTRA.ma_dvi == "682" || se_KTRA.ma_dvi == "683" || se_KTRA.ma_dvi == "684" || se_KTRA.ma_dvi == "685"
                || se_KTRA.ma_dvi == "150" || se_KTRA.ma_dvi == "260" || se_KTRA.ma_dvi == "300" || se_KTRA.ma_dvi == "460"
                || se_KTRA.ma_dvi == "360" || se_KTRA.ma_dvi == "300" || se_KTRA.ma_dvi == "642" || se_KTRA.ma_dvi == "320"
                || se_KTRA.ma_dvi == "620" || se_KTRA.ma_dvi == "470" || se_KTRA.ma_dvi == "380" || se_KTRA.ma_dvi == "390"
                || se_KTRA.ma_dvi == "400" || se_KTRA.ma_dvi == "401" || se_KTRA.ma_dvi == "402" || se_KTRA.ma_dvi == "290"
                || se_KTRA.ma_dvi == "420" || se_KTRA.ma_dvi == "430" || se_KTRA.ma_dvi == "310" || se_KTRA.ma_dvi == "450"
                || se_KTRA.ma_dvi == "460" || se_KTRA.ma_dvi == "190" || se_KTRA.ma_dvi == "500" || se_KTRA.ma_dvi == "330"
                || se_KTRA.ma_dvi == "331" || se_KTRA.ma_dvi == "332" || se_KTRA.ma_dvi == "280" || se_KTRA.ma_dvi == "340"
                || se_KTRA.ma_dvi == "660" || se_KTRA.ma_dvi == "460" || se_KTRA.ma_dvi == "850" || se_KTRA.ma_dvi == "210"
                || se_KTRA.ma_dvi == "900" || se_KTRA.ma_dvi == "920" || se_KTRA.ma_dvi == "910" || se_KTRA.ma_dvi == "510" || se_KTRA.ma_dvi == "890"
                || se_KTRA.ma_dvi == "510" || se_KTRA.ma_dvi == "350" || se_KTRA.ma_dvi == "351"))
                ||
                se_KTRA.ma_dvi == "190")
                && b_so_cot == 1)
            {
                dataTable4.Columns.Add("so_bke", typeof(string));
                dataTable4.Columns.Add("tong_kl", typeof(string));
                dataTable4.Columns.Add("tong_sl", typeof(string));
                dataTable4.Columns.Add("dtac", typeof(string));
                dataTable4.Columns.Add("barcode", typeof(string));
                if (se_KTRA.ma_dvi == "620")
                {
                    dataTable4.Columns.Add("tong_cod", typeof(string));
                    dataTable4.Columns.Add("tong_kien", typeof(string));
                }
            }
            // These three columns are always added and are written by name below, so their
            // shifting position does not matter.
            dataTable4.Columns.Add("ten_bke", typeof(string));
            dataTable4.Columns.Add("ngay_dk_den", typeof(string));
            dataTable4.Columns.Add("nsd", typeof(string));
            if (se_KTRA.ma_dvi == "210")
            {
                // Unit 210 gets three integer bill columns and kvuc_bta, all filled by name from
                // the third result table.
                dataTable4.Columns.Add("bill_cod", typeof(int));
                dataTable4.Columns.Add("bill_ht", typeof(int));
                dataTable4.Columns.Add("bill_th", typeof(int));
                dataTable4.Columns.Add("kvuc_bta", typeof(string));
            }
            // An empty value array adds one row with every column set to DBNull; the writes below
            // then fill it.
            dataTable4.Rows.Add(Array.Empty<object>());
            dataTable4.Rows[0][0] = text4;
            // tong is the number of fetched detail rows.
            dataTable4.Rows[0][1] = dataTable.Rows.Count;
            dataTable4.Rows[0][2] = ngay_ht.Text;
            dataTable4.Rows[0][3] = se_KTRA.ten_dvi;
            // Column 4 gets a fixed title. Units 330/331 replace it with ten_nsd from the first
            // row of the second result table. If that table or row is missing, the exception is
            // swallowed and the fixed title stays.
            dataTable4.Rows[0][4] = "BẢN KÊ ĐỐI TÁC";
            try
            {
                bool flag3 = se_KTRA.ma_dvi == "330" || se_KTRA.ma_dvi == "331";
                if (flag3)
                {
                    dataTable4.Rows[0][4] = dataSet2.Tables[1].Rows[0]["ten_nsd"].ToString();
                }
            }
            catch { }
            // Writes the summary values by position 5-9, which matches the layout built above when
            // nv_phat is absent. tong_kl is the sum of kluong from bang.Fn_TIM_TONG. barcode is
            // the asterisk-wrapped document id, for example "123" becomes "*123*". Failures on
            // positions 8-9 are ignored.
            if (((!(
                se_KTRA.ma_dvi == "560" || se_KTRA.ma_dvi == "141" || se_KTRA.ma_dvi == "230" || se_KTRA.ma_dvi == "142"
                || se_KTRA.ma_dvi == "148" || se_KTRA.ma_dvi == "251" || se_KTRA.ma_dvi == "250" || se_KTRA.ma_dvi == "252"
                || se_KTRA.ma_dvi == "253" || se_KTRA.ma_dvi == "254" || se_KTRA.ma_dvi == "255" || se_KTRA.ma_dvi == "530"
                || se_KTRA.ma_dvi == "531" || se_KTRA.ma_dvi == "610" || se_KTRA.ma_dvi == "611" || se_KTRA.ma_dvi == "630"
                || se_KTRA.ma_dvi == "631" || se_KTRA.ma_dvi == "650" || se_KTRA.ma_dvi == "260" || se_KTRA.ma_dvi == "261"
                || se_KTRA.ma_dvi == "262" || se_KTRA.ma_dvi == "570" || se_KTRA.ma_dvi == "571" || se_KTRA.ma_dvi == "572"
                || se_KTRA.ma_dvi == "720" || se_KTRA.ma_dvi == "590" || se_KTRA.ma_dvi == "730" || se_KTRA.ma_dvi == "740"
                || se_KTRA.ma_dvi == "741" || se_KTRA.ma_dvi == "743" || se_KTRA.ma_dvi == "680" || se_KTRA.ma_dvi == "681"
                || se_KTRA.ma_dvi == "682" || se_KTRA.ma_dvi == "683" || se_KTRA.ma_dvi == "684" || se_KTRA.ma_dvi == "685"
                || se_KTRA.ma_dvi == "150" || se_KTRA.ma_dvi == "260" || se_KTRA.ma_dvi == "300" || se_KTRA.ma_dvi == "460"
                || se_KTRA.ma_dvi == "360" || se_KTRA.ma_dvi == "642" || se_KTRA.ma_dvi == "320" || se_KTRA.ma_dvi == "620"
                || se_KTRA.ma_dvi == "470" || se_KTRA.ma_dvi == "380" || se_KTRA.ma_dvi == "390" || se_KTRA.ma_dvi == "400"
                || se_KTRA.ma_dvi == "401" || se_KTRA.ma_dvi == "402" || se_KTRA.ma_dvi == "290" || se_KTRA.ma_dvi == "420"
                || se_KTRA.ma_dvi == "430" || se_KTRA.ma_dvi == "310" || se_KTRA.ma_dvi == "450" || se_KTRA.ma_dvi == "190"
                || se_KTRA.ma_dvi == "500" || se_KTRA.ma_dvi == "330" || se_KTRA.ma_dvi == "331" || se_KTRA.ma_dvi == "332"
                || se_KTRA.ma_dvi == "280" || se_KTRA.ma_dvi == "340" || se_KTRA.ma_dvi == "660" || se_KTRA.ma_dvi == "460"
                || se_KTRA.ma_dvi == "850" || se_KTRA.ma_dvi == "210" || se_KTRA.ma_dvi == "900" || se_KTRA.ma_dvi == "920"
                || se_KTRA.ma_dvi == "910" || se_KTRA.ma_dvi == "890" || se_KTRA.ma_dvi == "510" || se_KTRA.ma_dvi == "350"
                || se_KTRA.ma_dvi == "351"))
                ||
                se_KTRA.ma_dvi == "190")
                && b_so_cot == 1)
            {
                dataTable4.Rows[0][5] = b_so_bke;
                dataTable4.Rows[0][6] = bang.Fn_TIM_TONG(dataTable, "kluong");
                dataTable4.Rows[0][7] = dataTable.Rows.Count;
                try
                {
                    dataTable4.Rows[0][8] = text4;
                    dataTable4.Rows[0][9] = "*" + b_so_bke + "*";
                }
                catch { }
                if (se_KTRA.ma_dvi == "620")
                {
                    dataTable4.Rows[0][10] = bang.Fn_TIM_TONG(dataTable, "tien_cod");
                    dataTable4.Rows[0][11] = bang.Fn_TIM_TONG(dataTable, "sokien");
                }
            }
            // ten_bke is read from ten_ctu at export time. ngay_dk_den uses the value captured
            // when the method started.
            dataTable4.Rows[0]["ten_bke"] = ten_ctu.Text;
            dataTable4.Rows[0]["ngay_dk_den"] = text2;
            try
            {
                // nsd comes from the first fetched row, which exists because the empty case
                // returned earlier. A missing nsd column is ignored and leaves the cell null.
                dataTable4.Rows[0]["nsd"] = dataTable.Rows[0]["nsd"].ToString();
            }
            catch { }
            if (se_KTRA.ma_dvi == "210")
            {
                // For unit 210, the four values are read from the first row of the third result
                // table.
                dataTable4.Rows[0]["bill_cod"] = dataSet2.Tables[2].Rows[0]["bill_cod"].ToString();
                dataTable4.Rows[0]["bill_ht"] = dataSet2.Tables[2].Rows[0]["bill_ht"].ToString();
                dataTable4.Rows[0]["bill_th"] = dataSet2.Tables[2].Rows[0]["bill_th"].ToString();
                dataTable4.Rows[0]["kvuc_bta"] = dataSet2.Tables[2].Rows[0]["kvuc_bta"].ToString();
            }
            dataSet.Tables.Add(dataTable4);
            // The template name defaults to "bd3_dtac" and is replaced by ten_bc from the BD3_DTAC
            // lookup. If the lookup fails or returns no row, the default stays.
            string text5 = "bd3_dtac";
            try
            {
                DataTable dataTable5 = dbsql.Fdt_LKE("BD3_DTAC", "PBP_KIEU_BC");
                text5 = dataTable5.Rows[0]["ten_bc"].ToString();
            }
            catch { }
            // Only while dr_mau is visible, a non-zero index is appended. For example, "bd3_dtac"
            // with index 2 becomes "bd3_dtac_2"; index 0 leaves it unchanged; index -1 gives
            // "bd3_dtac_-1".
            if (dr_mau.Visible)
            {
                try
                {
                    string a2 = dr_mau.SelectedIndex.ToString();
                    if (a2 != "0")
                    {
                        text5 = text5 + "_" + a2;
                    }
                }
                catch { }
            }
            // text6 is passed by reference to the Excel calls; its value afterwards is not read
            // here.
            string text6 = "";
            // "E" exports through InputExcel using the template text5 + ".xml" and the folder
            // "output/". The two widths are parsed from ten_db and ten_dbo with float.Parse, which
            // uses the current culture. If either parse throws, the remaining value stays 0, while
            // a width already parsed is kept. Errors are shown, then the method returns. P_IN's
            // calls always take this branch.
            if (b_kieu_in == "E")
            {
                try
                {
                    float sW_be = 0f;
                    float sW_khac = 0f;
                    try
                    {
                        sW_be = float.Parse(se_KTRA.ten_db);
                        sW_khac = float.Parse(se_KTRA.ten_dbo);
                    }
                    catch { }
                    c_excelmau.InputExcel(dataSet, text5 + ".xml", "output/", ref text6, se_KTRA.ten_sv, sW_be, sW_khac, 0f, 0f);
                }
                catch (Exception ex2)
                {
                    MessageBox.Show(ex2.Message);
                }
                return;
            }
            // "I" passes the same inputs to PrintExcel, with the same width parsing and error
            // handling.
            if (b_kieu_in == "I")
            {
                try
                {
                    float sW_be2 = 0f;
                    float sW_khac2 = 0f;
                    try
                    {
                        sW_be2 = float.Parse(se_KTRA.ten_db);
                        sW_khac2 = float.Parse(se_KTRA.ten_dbo);
                    }
                    catch { }
                    c_excelmau.PrintExcel(dataSet, text5 + ".xml", "output/", ref text6, se_KTRA.ten_sv, sW_be2, sW_khac2, 0f, 0f);
                }
                catch (Exception ex3)
                {
                    MessageBox.Show(ex3.Message);
                }
                return;
            }
            // Any other print kind opens BC_KT with the same dataset and the template name plus
            // ".rpt". Show displays it without blocking this form.
            BC_KT bC_KT = new BC_KT(dataSet, text5 + ".rpt", "");
            bC_KT.Show();
        }
    }
}
