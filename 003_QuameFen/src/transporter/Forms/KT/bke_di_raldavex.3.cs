/*
 * Reads the signed-in user's session, loads the rows for the manifest number typed in so_id_ctu,
 * and reshapes them into a table whose columns depend on the user's unit code. P_IN decides
 * whether bd3_doitac_2 or bd3_doitac handles the request. bd3_doitac then picks which table
 * becomes "BK" and builds a one-row "CH" header table. It resolves a template name and sends both
 * tables to the Excel export, the Excel print or the report form. Both methods read shared form
 * controls: so_id_ctu, dr_mau, ten_ctu, ngay_dk_den, ngay_ht and ma_dtac. Many values are written
 * by column position, so each block of columns must be added before the loop or header code that
 * fills it.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using System.Net.Sockets;
using transporter;

namespace transporter.Forms.KT
{
    public partial class bke_di_raldavex : fnhap
    {
        /// <summary>
        /// Routes the manifest number to one of two builders by unit code, always passing "E",
        /// which in bd3_doitac selects the Excel export branch. Column mode 2 goes with
        /// bd3_doitac_2 and mode 1 with bd3_doitac.
        /// </summary>
        private void P_IN(string b_kieu)
        {
            // The session is read on every call, so the routing always follows the unit code of
            // the current user.
            se.se_nsd b_nsd = se.Fse_KTRA();
            // Units in this list always go to bd3_doitac_2, whatever template is selected in
            // dr_mau.
            if (b_nsd.ma_dvi == "530" || b_nsd.ma_dvi == "531" || b_nsd.ma_dvi == "532" ||
                b_nsd.ma_dvi == "170" || b_nsd.ma_dvi == "171" || b_nsd.ma_dvi == "180" || b_nsd.ma_dvi == "181" ||
                b_nsd.ma_dvi == "182" || b_nsd.ma_dvi == "183" || b_nsd.ma_dvi == "184" || b_nsd.ma_dvi == "260" || b_nsd.ma_dvi == "430")
            {
                bd3_doitac_2("E", 2, so_id_ctu.Text.ToString());
            }
            else
                if (b_nsd.ma_dvi == "740" || b_nsd.ma_dvi == "741" || b_nsd.ma_dvi == "743")
                {
                    // For these three units the template combo decides: index 0 goes to
                    // bd3_doitac_2, and any other index goes to bd3_doitac, where index 1 also
                    // gets barcode-framed so_hieu values.
                    if (dr_mau.SelectedIndex == 0)
                    {
                        bd3_doitac_2("E", 2, so_id_ctu.Text.ToString());
                    }
                    else
                    {
                        bd3_doitac("E", 1, so_id_ctu.Text.ToString());
                    }
                }
                else
                {
                    // Every unit not listed above uses bd3_doitac with column mode 1.
                    bd3_doitac("E", 1, so_id_ctu.Text.ToString());
                }
        }
        /// <summary>
        /// Builds the BK and CH tables for manifest b_so_bke and outputs them: b_kieu_in "E"
        /// exports to Excel, "I" prints through Excel, and anything else opens the report form.
        /// b_so_cot equal to 1 is what enables the extra detail and header columns for the listed
        /// units.
        /// </summary>
        private void bd3_doitac(string b_kieu_in, int b_so_cot, string b_so_bke)
        {
            se.se_nsd b_nsd = se.Fse_KTRA();
            DataSet ds = new DataSet();
            DataSet lds = new DataSet();
            DataTable ldt = new DataTable();
            DataTable ldt1 = new DataTable();
            string b_ten = ten_ctu.Text;
            string b_datetime = ngay_dk_den.Text;
            // Filter values for the query, with the manifest number in the last of the eight slots
            // and fixed values in the others.
            string[] b_tk = new string[8] { "", "0", "0", "0", "", "1", "", b_so_bke };
            try
            {
                // Query name: unit 210 uses its own query, switching to the _211 variant when any
                // template other than the first is selected.
                string b_kieu = "CPN_DTAC_BK_CT_190";
                if (b_nsd.ma_dvi == "210")
                {
                    b_kieu = "CPN_DTAC_BK_CT_210";
                    string b_ck = dr_mau.SelectedIndex.ToString();
                    if (b_ck != "0")
                    {
                        b_kieu = "CPN_DTAC_BK_CT_211";
                    }
                }
                // The returned set is used beyond its first table: Tables[1] supplies the header
                // title for 330/331, and Tables[2] supplies the bill counts for 210.
                lds = dbsql.Fds_LKE(b_tk, b_kieu);
                ldt = lds.Tables[0];
                // An empty result stops here with a message and no output, which guarantees that
                // ldt.Rows[0] exists for the header code below.
                if (ldt.Rows.Count == 0)
                {
                    MessageBox.Show("Không có số liệu");
                    return;
                }
            }
            catch (Exception ex)
            {
                // Any failure while querying shows the error text and ends the method before any
                // table is built.
                MessageBox.Show("Lỗi: " + ex.Message);
                return;
            }
            // dt holds the reshaped rows and is filled by index, so the order in which columns are
            // added fixes each index. The base columns are 0 to 5.
            DataTable dt = new DataTable();
            dt.Columns.Add("stt", typeof(string));
            dt.Columns.Add("so_hieu", typeof(string));
            dt.Columns.Add("ma_kh", typeof(string));
            dt.Columns.Add("kluong", typeof(string));
            dt.Columns.Add("tinh", typeof(string));
            dt.Columns.Add("ghi_chu", typeof(string));
            // Columns 6 to 11 exist only for these units and only when b_so_cot is 1.
            if ((b_nsd.ma_dvi == "200" || b_nsd.ma_dvi == "141" || b_nsd.ma_dvi == "148" || b_nsd.ma_dvi == "142" || b_nsd.ma_dvi == "210" || b_nsd.ma_dvi == "230" || b_nsd.ma_dvi == "250" ||
                        b_nsd.ma_dvi == "251" || b_nsd.ma_dvi == "252" || b_nsd.ma_dvi == "253" || b_nsd.ma_dvi == "254" || b_nsd.ma_dvi == "255" || b_nsd.ma_dvi == "530" || b_nsd.ma_dvi == "531" ||
                        b_nsd.ma_dvi == "610" || b_nsd.ma_dvi == "611" || b_nsd.ma_dvi == "630" || b_nsd.ma_dvi == "631" || b_nsd.ma_dvi == "650" || b_nsd.ma_dvi == "260" || b_nsd.ma_dvi == "261" || b_nsd.ma_dvi == "262" || b_nsd.ma_dvi == "570" ||
                        b_nsd.ma_dvi == "571" || b_nsd.ma_dvi == "572" ||
                        b_nsd.ma_dvi == "710" || b_nsd.ma_dvi == "720" || b_nsd.ma_dvi == "650" || b_nsd.ma_dvi == "590" || b_nsd.ma_dvi == "730" || b_nsd.ma_dvi == "740" ||
                        b_nsd.ma_dvi == "741" || b_nsd.ma_dvi == "743" || b_nsd.ma_dvi == "680" || b_nsd.ma_dvi == "681" || b_nsd.ma_dvi == "682" || b_nsd.ma_dvi == "683" || b_nsd.ma_dvi == "684" ||
                        b_nsd.ma_dvi == "685" || b_nsd.ma_dvi == "150" ||
                        b_nsd.ma_dvi == "260" || b_nsd.ma_dvi == "300" || b_nsd.ma_dvi == "460" || b_nsd.ma_dvi == "360" || b_nsd.ma_dvi == "642" || b_nsd.ma_dvi == "320" || b_nsd.ma_dvi == "340" || b_nsd.ma_dvi == "620" || b_nsd.ma_dvi == "470" || b_nsd.ma_dvi == "380" || b_nsd.ma_dvi == "390" ||
                        b_nsd.ma_dvi == "400" || b_nsd.ma_dvi == "401" || b_nsd.ma_dvi == "402" || b_nsd.ma_dvi == "290" || b_nsd.ma_dvi == "420" || b_nsd.ma_dvi == "430" ||
                        b_nsd.ma_dvi == "310" || b_nsd.ma_dvi == "450" || b_nsd.ma_dvi == "460" || b_nsd.ma_dvi == "190" || b_nsd.ma_dvi == "500" || b_nsd.ma_dvi == "460" ||
                        b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "331" || b_nsd.ma_dvi == "332" || b_nsd.ma_dvi == "280" || b_nsd.ma_dvi == "510" || b_nsd.ma_dvi == "660" || b_nsd.ma_dvi == "460" ||
                        b_nsd.ma_dvi == "850" || b_nsd.ma_dvi == "210" || b_nsd.ma_dvi == "900" || b_nsd.ma_dvi == "910" || b_nsd.ma_dvi == "920" || b_nsd.ma_dvi == "890" ||
                        b_nsd.ma_dvi == "580" || b_nsd.ma_dvi == "610" || b_nsd.ma_dvi == "510" || b_nsd.ma_dvi == "350" || b_nsd.ma_dvi == "351" || b_nsd.ma_dvi == "190") && b_so_cot == 1)
            {
                dt.Columns.Add("bill_dtac", typeof(string));
                dt.Columns.Add("dchi", typeof(string));
                dt.Columns.Add("ten_kh", typeof(string));
                dt.Columns.Add("ten_nnhan", typeof(string));
                dt.Columns.Add("dt_nnhan", typeof(string));
                dt.Columns.Add("loai_thu", typeof(string));

            }
            // Columns 12 to 16. The loop never fills barcode (16), so it stays empty in dt.
            if (b_nsd.ma_dvi == "650" || b_nsd.ma_dvi == "710" || b_nsd.ma_dvi == "590" || b_nsd.ma_dvi == "730" ||
                        b_nsd.ma_dvi == "740" || b_nsd.ma_dvi == "741" || b_nsd.ma_dvi == "743" || b_nsd.ma_dvi == "680" || b_nsd.ma_dvi == "681" || b_nsd.ma_dvi == "682" || b_nsd.ma_dvi == "683" || b_nsd.ma_dvi == "684" ||
                        b_nsd.ma_dvi == "685" || b_nsd.ma_dvi == "150" ||
                        b_nsd.ma_dvi == "260" || b_nsd.ma_dvi == "300" || b_nsd.ma_dvi == "360" || b_nsd.ma_dvi == "642" || b_nsd.ma_dvi == "320" || b_nsd.ma_dvi == "620" || b_nsd.ma_dvi == "470" || b_nsd.ma_dvi == "380" || b_nsd.ma_dvi == "390" ||
                        b_nsd.ma_dvi == "400" || b_nsd.ma_dvi == "401" || b_nsd.ma_dvi == "402" || b_nsd.ma_dvi == "290" || b_nsd.ma_dvi == "420" || b_nsd.ma_dvi == "430" ||
                        b_nsd.ma_dvi == "310" || b_nsd.ma_dvi == "450" || b_nsd.ma_dvi == "460" || b_nsd.ma_dvi == "190" || b_nsd.ma_dvi == "500" ||
                        b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "331" || b_nsd.ma_dvi == "332" || b_nsd.ma_dvi == "280" || b_nsd.ma_dvi == "340" || b_nsd.ma_dvi == "510" || b_nsd.ma_dvi == "850" || b_nsd.ma_dvi == "210" || b_nsd.ma_dvi == "900" || b_nsd.ma_dvi == "910" || b_nsd.ma_dvi == "920" || b_nsd.ma_dvi == "890" ||
                        b_nsd.ma_dvi == "580" || b_nsd.ma_dvi == "610" || b_nsd.ma_dvi == "510" || b_nsd.ma_dvi == "350" || b_nsd.ma_dvi == "351" || b_nsd.ma_dvi == "190")
            {
                dt.Columns.Add("dthoai_gui", typeof(string));
                dt.Columns.Add("tien_thu", typeof(string));
                dt.Columns.Add("tien_cod", typeof(string));
                dt.Columns.Add("ttdn", typeof(int));
                dt.Columns.Add("barcode", typeof(int));
            }
            // For 620/210, which also have 12 to 16, these land at indexes 17 and 18, matching the
            // positional writes in the loop.
            if (b_nsd.ma_dvi == "620" || b_nsd.ma_dvi == "210")
            {
                dt.Columns.Add("loai_bp", typeof(string));
                dt.Columns.Add("sokien", typeof(int));


            }
            if (b_nsd.ma_dvi == "590")
            {
                dt.Columns.Add("dthu", typeof(int));
            }
            // For 190 these follow index 16 and are filled by name rather than position.
            if (b_nsd.ma_dvi == "190")
            {
                dt.Columns.Add("loai_bp", typeof(string));
                dt.Columns.Add("dvu", typeof(string));
                dt.Columns.Add("ngay_ht", typeof(string));
            }


            int b_i = ldt.Rows.Count;

            for (int j = 0; j < b_i; j++)
            {
                // A blank piece count for 620 is replaced by "1" in the raw table ldt itself, so
                // both the copied row and the later tong_kien total see 1.
                if (b_nsd.ma_dvi == "620")
                {
                    if (ldt.Rows[j]["sokien"].ToString() == "")
                    {
                        ldt.Rows[j]["sokien"] = "1";
                    }
                }
                DataRow R = dt.NewRow();
                // stt is 1-based; the third row gets 3.
                R[0] = j + 1;
                // Columns 1 to 5 are copied by position from the query result. The query must
                // return the shipment number, customer code, weight, province and note in that
                // order, and its column 0 is not copied.
                R[1] = ldt.Rows[j][1].ToString();
                R[2] = ldt.Rows[j][2].ToString();
                R[3] = ldt.Rows[j][3].ToString();
                R[4] = ldt.Rows[j][4].ToString();
                R[5] = ldt.Rows[j][5].ToString();
                // Fills 6 to 11 for these units: the first two by position from the query, the
                // rest by name.
                if ((b_nsd.ma_dvi == "200" || b_nsd.ma_dvi == "210" || b_nsd.ma_dvi == "230" || b_nsd.ma_dvi == "141" || b_nsd.ma_dvi == "148" || b_nsd.ma_dvi == "142" || b_nsd.ma_dvi == "250" ||
                            b_nsd.ma_dvi == "251" || b_nsd.ma_dvi == "252" || b_nsd.ma_dvi == "253" || b_nsd.ma_dvi == "254" || b_nsd.ma_dvi == "255" || b_nsd.ma_dvi == "531" || b_nsd.ma_dvi == "530" ||
                            b_nsd.ma_dvi == "610" || b_nsd.ma_dvi == "611" || b_nsd.ma_dvi == "630" || b_nsd.ma_dvi == "631" || b_nsd.ma_dvi == "650" ||
                            b_nsd.ma_dvi == "260" || b_nsd.ma_dvi == "261" || b_nsd.ma_dvi == "262" || b_nsd.ma_dvi == "570" || b_nsd.ma_dvi == "571" || b_nsd.ma_dvi == "572" || b_nsd.ma_dvi == "710" || b_nsd.ma_dvi == "720" || b_nsd.ma_dvi == "650" || b_nsd.ma_dvi == "590" ||
                            b_nsd.ma_dvi == "730" || b_nsd.ma_dvi == "740" || b_nsd.ma_dvi == "741" || b_nsd.ma_dvi == "743" || b_nsd.ma_dvi == "680" || b_nsd.ma_dvi == "681" || b_nsd.ma_dvi == "682" || b_nsd.ma_dvi == "683" || b_nsd.ma_dvi == "684" ||
                            b_nsd.ma_dvi == "685" || b_nsd.ma_dvi == "150" ||
                            b_nsd.ma_dvi == "260" || b_nsd.ma_dvi == "300" || b_nsd.ma_dvi == "460" || b_nsd.ma_dvi == "360" || b_nsd.ma_dvi == "642" || b_nsd.ma_dvi == "320" || b_nsd.ma_dvi == "620" || b_nsd.ma_dvi == "470" || b_nsd.ma_dvi == "380" || b_nsd.ma_dvi == "390" ||
                            b_nsd.ma_dvi == "400" || b_nsd.ma_dvi == "401" || b_nsd.ma_dvi == "402" || b_nsd.ma_dvi == "290" || b_nsd.ma_dvi == "420" || b_nsd.ma_dvi == "430" ||
                            b_nsd.ma_dvi == "460" || b_nsd.ma_dvi == "310" || b_nsd.ma_dvi == "450" || b_nsd.ma_dvi == "190" || b_nsd.ma_dvi == "500" ||
                            b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "331" || b_nsd.ma_dvi == "332" || b_nsd.ma_dvi == "280" || b_nsd.ma_dvi == "340" ||
                            b_nsd.ma_dvi == "510" || b_nsd.ma_dvi == "660" || b_nsd.ma_dvi == "460" || b_nsd.ma_dvi == "850" || b_nsd.ma_dvi == "210" || b_nsd.ma_dvi == "900" || b_nsd.ma_dvi == "920" ||
                            b_nsd.ma_dvi == "580" || b_nsd.ma_dvi == "890" || b_nsd.ma_dvi == "510" || b_nsd.ma_dvi == "350" || b_nsd.ma_dvi == "351" || b_nsd.ma_dvi == "190"))
                {
                    R[6] = ldt.Rows[j][6].ToString();
                    R[7] = ldt.Rows[j][7].ToString();
                    R[8] = ldt.Rows[j]["ten_kh"].ToString();
                    R[9] = ldt.Rows[j]["ten_nnhan"].ToString();
                    R[10] = ldt.Rows[j]["dt_nnhan"].ToString();
                    R[11] = ldt.Rows[j]["loai_thu"].ToString();

                }
                // Fills sender phone, collected amount, COD and ttdn at 12 to 15 for these units.
                if (b_nsd.ma_dvi == "650" || b_nsd.ma_dvi == "710" || b_nsd.ma_dvi == "590" || b_nsd.ma_dvi == "730" || b_nsd.ma_dvi == "740" || b_nsd.ma_dvi == "741" ||
                    b_nsd.ma_dvi == "743" || b_nsd.ma_dvi == "680" || b_nsd.ma_dvi == "681" || b_nsd.ma_dvi == "682" || b_nsd.ma_dvi == "683" || b_nsd.ma_dvi == "684" ||
                            b_nsd.ma_dvi == "685" || b_nsd.ma_dvi == "150" ||
                            b_nsd.ma_dvi == "260" || b_nsd.ma_dvi == "300" || b_nsd.ma_dvi == "460" || b_nsd.ma_dvi == "360" || b_nsd.ma_dvi == "642" || b_nsd.ma_dvi == "320" || b_nsd.ma_dvi == "620" || b_nsd.ma_dvi == "470" || b_nsd.ma_dvi == "380" || b_nsd.ma_dvi == "390" ||
                            b_nsd.ma_dvi == "400" || b_nsd.ma_dvi == "401" || b_nsd.ma_dvi == "402" || b_nsd.ma_dvi == "290" || b_nsd.ma_dvi == "420" || b_nsd.ma_dvi == "430" ||
                            b_nsd.ma_dvi == "310" || b_nsd.ma_dvi == "450" || b_nsd.ma_dvi == "460" || b_nsd.ma_dvi == "190" || b_nsd.ma_dvi == "500" ||
                            b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "331" || b_nsd.ma_dvi == "332" || b_nsd.ma_dvi == "280" || b_nsd.ma_dvi == "340" || b_nsd.ma_dvi == "510" || b_nsd.ma_dvi == "850" || b_nsd.ma_dvi == "210"
                            || b_nsd.ma_dvi == "900" || b_nsd.ma_dvi == "910" || b_nsd.ma_dvi == "920" || b_nsd.ma_dvi == "890" ||
                            b_nsd.ma_dvi == "580" || b_nsd.ma_dvi == "610" || b_nsd.ma_dvi == "510" || b_nsd.ma_dvi == "350" || b_nsd.ma_dvi == "351" || b_nsd.ma_dvi == "190")
                {
                    R[12] = ldt.Rows[j]["dthoai_gui"].ToString();
                    R[13] = ldt.Rows[j]["tien_thu"].ToString();
                    R[14] = ldt.Rows[j]["tien_cod"].ToString();
                    R[15] = ldt.Rows[j]["ttdn"].ToString();
                    // Piece type and piece count at 17 and 18 for 620/210; for 620 the count may
                    // be the "1" set above.
                    if (b_nsd.ma_dvi == "620" || b_nsd.ma_dvi == "210")
                    {
                        R[17] = ldt.Rows[j]["loai_bp"].ToString();
                        R[18] = ldt.Rows[j]["sokien"].ToString();
                    }
                    if (b_nsd.ma_dvi == "590")
                    {
                        R[17] = ldt.Rows[j]["loai_bp"].ToString();
                    }

                }
                if (b_nsd.ma_dvi == "590")
                {
                    R[18] = ldt.Rows[j]["dthu"].ToString();
                }
                // Written by name, so these do not depend on their index.
                if (b_nsd.ma_dvi == "190")
                {
                    R["loai_bp"] = ldt.Rows[j]["loai_bp"].ToString();
                    R["dvu"] = ldt.Rows[j]["dvu"].ToString();
                    R["ngay_ht"] = ldt.Rows[j]["ngay_ht"].ToString();
                }
                dt.Rows.Add(R);
                // Each added row is marked unchanged straight away; this does not alter the values
                // passed on.
                dt.AcceptChanges();
            }

            // Picks the table that becomes BK. For 560 the raw query rows are used with column 0
            // renumbered 1 to n, so every query column reaches the template, not just the reshaped
            // ones.
            if (b_nsd.ma_dvi == "560")
            {
                for (int j = 0; j < ldt.Rows.Count; j++)
                {
                    ldt.Rows[j][0] = (j + 1).ToString();
                }

                // A copy is needed because ldt already belongs to lds, and a DataTable cannot be
                // added to a second DataSet without raising an exception.
                ldt1 = ldt.Copy();
            }
            else if (((b_nsd.ma_dvi == "740" || b_nsd.ma_dvi == "741") || b_nsd.ma_dvi == "743") && dr_mau.SelectedIndex == 1)
            {
                for (int j = 0; j < ldt.Rows.Count; j++)
                {
                    ldt.Rows[j]["so_hieu"] = '*' + ldt.Rows[j]["so_hieu"].ToString() + '*';
                }
                ldt1 = ldt.Copy();
            }
            else if (b_nsd.ma_dvi == "300" && dr_mau.SelectedIndex == 1)
            {
                ldt.Columns.Add("barcode", typeof(string));
                int j = 0;
                while (j < ldt.Rows.Count)
                {
                    try
                    {
                        ldt.Rows[j]["barcode"] = '*' + ldt.Rows[j]["so_hieu"].ToString() + '*';
                    }
                    catch
                    {

                    }
                    j = j + 1;
                }
                ldt1 = ldt.Copy();
            }
            else ldt1 = dt.Copy();
            // The set passed on carries the shipment rows as BK and the header as CH.
            ldt1.TableName = "BK";
            ds.Tables.Add(ldt1);
            // The partner code typed on the form goes into the header's first column and, for the
            // listed units, into dtac as well.
            string b_dtac = ma_dtac.Text;
            // Single-row header table, again filled partly by position, so its column order
            // matters.
            DataTable dt_ch = new DataTable();
            dt_ch.TableName = "CH";
            dt_ch.Columns.Add("tinh", typeof(string));
            dt_ch.Columns.Add("tong", typeof(string));
            dt_ch.Columns.Add("ngay_ht", typeof(string));
            dt_ch.Columns.Add("ten_dvi", typeof(string));
            dt_ch.Columns.Add("ten_bc", typeof(string));
            // nv_phat sits at index 5 for 200/210 and is not written anywhere below.
            if (b_nsd.ma_dvi == "200" || b_nsd.ma_dvi == "210")
            {
                dt_ch.Columns.Add("nv_phat", typeof(string));
            }
            // Adds so_bke, tong_kl, tong_sl, dtac and barcode after any nv_phat. Unit 620 also
            // gets tong_cod and tong_kien at 10 and 11.
            if ((b_nsd.ma_dvi == "560" || b_nsd.ma_dvi == "141" || b_nsd.ma_dvi == "230" || b_nsd.ma_dvi == "148" || b_nsd.ma_dvi == "142" || b_nsd.ma_dvi == "250" || b_nsd.ma_dvi == "251" || b_nsd.ma_dvi == "252" || b_nsd.ma_dvi == "253" || b_nsd.ma_dvi == "254" || b_nsd.ma_dvi == "255" || b_nsd.ma_dvi == "531" || b_nsd.ma_dvi == "530" || b_nsd.ma_dvi == "610" || b_nsd.ma_dvi == "611" || b_nsd.ma_dvi == "630" || b_nsd.ma_dvi == "631" || b_nsd.ma_dvi == "650" || b_nsd.ma_dvi == "260" || b_nsd.ma_dvi == "261" || b_nsd.ma_dvi == "262" ||
                        b_nsd.ma_dvi == "570" || b_nsd.ma_dvi == "571" || b_nsd.ma_dvi == "572" ||
                        b_nsd.ma_dvi == "710" || b_nsd.ma_dvi == "720" || b_nsd.ma_dvi == "590" || b_nsd.ma_dvi == "730" || b_nsd.ma_dvi == "740" || b_nsd.ma_dvi == "741" || b_nsd.ma_dvi == "743" || b_nsd.ma_dvi == "680" || b_nsd.ma_dvi == "681" || b_nsd.ma_dvi == "682" || b_nsd.ma_dvi == "683" || b_nsd.ma_dvi == "684" ||
                        b_nsd.ma_dvi == "685" || b_nsd.ma_dvi == "150" ||
                        b_nsd.ma_dvi == "260" || b_nsd.ma_dvi == "300" || b_nsd.ma_dvi == "460" || b_nsd.ma_dvi == "360" || b_nsd.ma_dvi == "300" || b_nsd.ma_dvi == "642" || b_nsd.ma_dvi == "320" || b_nsd.ma_dvi == "620" || b_nsd.ma_dvi == "470" || b_nsd.ma_dvi == "380" || b_nsd.ma_dvi == "390" ||
                        b_nsd.ma_dvi == "400" || b_nsd.ma_dvi == "401" || b_nsd.ma_dvi == "402" || b_nsd.ma_dvi == "290" || b_nsd.ma_dvi == "420" || b_nsd.ma_dvi == "430" ||
                        b_nsd.ma_dvi == "310" || b_nsd.ma_dvi == "450" || b_nsd.ma_dvi == "460" || b_nsd.ma_dvi == "190" || b_nsd.ma_dvi == "500" ||
                        b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "331" || b_nsd.ma_dvi == "332" || b_nsd.ma_dvi == "280" || b_nsd.ma_dvi == "340" ||
                        b_nsd.ma_dvi == "510" || b_nsd.ma_dvi == "660" || b_nsd.ma_dvi == "460" ||
                        b_nsd.ma_dvi == "850" || b_nsd.ma_dvi == "210" || b_nsd.ma_dvi == "920" || b_nsd.ma_dvi == "900" || b_nsd.ma_dvi == "910" || b_nsd.ma_dvi == "890" || b_nsd.ma_dvi == "510" || b_nsd.ma_dvi == "350" ||
                        b_nsd.ma_dvi == "351" || b_nsd.ma_dvi == "190") && b_so_cot == 1)
            {
                dt_ch.Columns.Add("so_bke", typeof(string));
                dt_ch.Columns.Add("tong_kl", typeof(string));
                dt_ch.Columns.Add("tong_sl", typeof(string));
                dt_ch.Columns.Add("dtac", typeof(string));
                dt_ch.Columns.Add("barcode", typeof(string));
                if (b_nsd.ma_dvi == "620")
                {
                    dt_ch.Columns.Add("tong_cod", typeof(string));
                    dt_ch.Columns.Add("tong_kien", typeof(string));
                }
            }
            dt_ch.Columns.Add("ten_bke", typeof(string));
            dt_ch.Columns.Add("ngay_dk_den", typeof(string));
            dt_ch.Columns.Add("nsd", typeof(string));
            if (b_nsd.ma_dvi == "210")
            {
                dt_ch.Columns.Add("bill_cod", typeof(int));
                dt_ch.Columns.Add("bill_ht", typeof(int));
                dt_ch.Columns.Add("bill_th", typeof(int));
                dt_ch.Columns.Add("kvuc_bta", typeof(string));
            }

            // The one header row gets the partner code at 0, the row count at 1, the entry date
            // text at 2, the unit name at 3 and the default title at 4.
            dt_ch.Rows.Add();
            dt_ch.Rows[0][0] = b_dtac;
            dt_ch.Rows[0][1] = ldt.Rows.Count;
            dt_ch.Rows[0][2] = ngay_ht.Text;
            dt_ch.Rows[0][3] = b_nsd.ten_dvi;
            dt_ch.Rows[0][4] = "BẢN KÊ ĐỐI TÁC";

            try
            {
                // For 330/331 the title becomes ten_nsd from the first row of the second result
                // table. If that table, row or column is missing, the catch keeps the default
                // title.
                if (b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "331")
                {
                    dt_ch.Rows[0][4] = lds.Tables[1].Rows[0]["ten_nsd"].ToString();
                }
            }
            catch
            {

            }
            // For a unit without nv_phat, such as 620, positions 5 to 9 are so_bke, tong_kl,
            // tong_sl, dtac and barcode.
            if ((b_nsd.ma_dvi == "560" || b_nsd.ma_dvi == "141" || b_nsd.ma_dvi == "230" || b_nsd.ma_dvi == "142" || b_nsd.ma_dvi == "148" ||
                b_nsd.ma_dvi == "251" || b_nsd.ma_dvi == "250" || b_nsd.ma_dvi == "252" || b_nsd.ma_dvi == "253" || b_nsd.ma_dvi == "254" || b_nsd.ma_dvi == "255" || b_nsd.ma_dvi == "530" || b_nsd.ma_dvi == "531" || b_nsd.ma_dvi == "610" || b_nsd.ma_dvi == "611" || b_nsd.ma_dvi == "630"
                || b_nsd.ma_dvi == "631" || b_nsd.ma_dvi == "650" || b_nsd.ma_dvi == "260" || b_nsd.ma_dvi == "261" || b_nsd.ma_dvi == "262" ||
                        b_nsd.ma_dvi == "570" || b_nsd.ma_dvi == "571" || b_nsd.ma_dvi == "572" ||
                        b_nsd.ma_dvi == "720" || b_nsd.ma_dvi == "590" || b_nsd.ma_dvi == "730" || b_nsd.ma_dvi == "740" || b_nsd.ma_dvi == "741" || b_nsd.ma_dvi == "743" || b_nsd.ma_dvi == "680" || b_nsd.ma_dvi == "681" || b_nsd.ma_dvi == "682" || b_nsd.ma_dvi == "683" || b_nsd.ma_dvi == "684" ||
                        b_nsd.ma_dvi == "685" || b_nsd.ma_dvi == "150" ||
                        b_nsd.ma_dvi == "260" || b_nsd.ma_dvi == "300" || b_nsd.ma_dvi == "460" || b_nsd.ma_dvi == "360" || b_nsd.ma_dvi == "642" || b_nsd.ma_dvi == "320" || b_nsd.ma_dvi == "620" || b_nsd.ma_dvi == "470" || b_nsd.ma_dvi == "380" || b_nsd.ma_dvi == "390" ||
                        b_nsd.ma_dvi == "400" || b_nsd.ma_dvi == "401" || b_nsd.ma_dvi == "402" || b_nsd.ma_dvi == "290" || b_nsd.ma_dvi == "420" || b_nsd.ma_dvi == "430" ||
                        b_nsd.ma_dvi == "310" || b_nsd.ma_dvi == "450" || b_nsd.ma_dvi == "190" || b_nsd.ma_dvi == "500" || b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "331" || b_nsd.ma_dvi == "332" || b_nsd.ma_dvi == "280" || b_nsd.ma_dvi == "340" ||
                        b_nsd.ma_dvi == "660" || b_nsd.ma_dvi == "460" || b_nsd.ma_dvi == "850" || b_nsd.ma_dvi == "210" || b_nsd.ma_dvi == "900" || b_nsd.ma_dvi == "920" || b_nsd.ma_dvi == "910" || b_nsd.ma_dvi == "890" ||
                        b_nsd.ma_dvi == "510" || b_nsd.ma_dvi == "350" || b_nsd.ma_dvi == "351" || b_nsd.ma_dvi == "190") && b_so_cot == 1)
            {
                dt_ch.Rows[0][5] = b_so_bke;
                // Total weight comes from bang.Fn_TIM_TONG over the raw rows, and the row count
                // fills tong_sl.
                dt_ch.Rows[0][6] = bang.Fn_TIM_TONG(ldt, "kluong");
                dt_ch.Rows[0][7] = ldt.Rows.Count;
                try
                {
                    dt_ch.Rows[0][8] = b_dtac;
                    // The manifest number framed as barcode text, e.g. "10025" becomes "*10025*".
                    dt_ch.Rows[0][9] = '*' + b_so_bke + '*';
                }
                catch
                {

                }
                if (b_nsd.ma_dvi == "620")
                {
                    // COD and piece totals for 620 are taken from the raw rows after blank piece
                    // counts became "1", so counts "" and "2" enter as 1 and 2.
                    dt_ch.Rows[0][10] = bang.Fn_TIM_TONG(ldt, "tien_cod");
                    dt_ch.Rows[0][11] = bang.Fn_TIM_TONG(ldt, "sokien");
                }
            }
            // These are written by name, so they land correctly whatever optional columns were
            // added earlier.
            dt_ch.Rows[0]["ten_bke"] = ten_ctu.Text;
            dt_ch.Rows[0]["ngay_dk_den"] = b_datetime;
            try
            {
                // Taken from the first raw row, which exists because an empty result returned
                // earlier. The catch only covers a missing nsd column, leaving the field empty.
                dt_ch.Rows[0]["nsd"] = ldt.Rows[0]["nsd"].ToString();
            }
            catch { }

            if (b_nsd.ma_dvi == "210")
            {
                // Unit 210 requires the query to return a third table whose first row holds these
                // four columns; there is no catch around this block.
                dt_ch.Rows[0]["bill_cod"] = lds.Tables[2].Rows[0]["bill_cod"].ToString();
                dt_ch.Rows[0]["bill_ht"] = lds.Tables[2].Rows[0]["bill_ht"].ToString();
                dt_ch.Rows[0]["bill_th"] = lds.Tables[2].Rows[0]["bill_th"].ToString();
                dt_ch.Rows[0]["kvuc_bta"] = lds.Tables[2].Rows[0]["kvuc_bta"].ToString();
            }
            ds.Tables.Add(dt_ch);
            // Template base name: the default is replaced by ten_bc from the first row of the
            // PBP_KIEU_BC lookup, and any failure of that lookup keeps the default.
            string b_mau = "bd3_dtac";
            try
            {
                DataTable ldt0 = dbsql.Fdt_LKE("BD3_DTAC", "PBP_KIEU_BC");
                b_mau = ldt0.Rows[0]["ten_bc"].ToString();
            }
            catch { }
            // A visible template combo with any index other than 0 appends it as a suffix, e.g.
            // "bd3_dtac" with index 1 becomes "bd3_dtac_1". The same base is used with ".xml" for
            // Excel and ".rpt" for the report.
            if (dr_mau.Visible)
                try
                {
                    string b_con_them_chu = dr_mau.SelectedIndex.ToString();
                    if (b_con_them_chu != "0")
                    {
                        b_mau = b_mau + "_" + b_con_them_chu;
                    }
                }
                catch { }
            string b_filename = "";
            if (b_kieu_in == "E")
            {
                try
                {
                    // Offsets are parsed from the session fields ten_db and ten_dbo. If the first
                    // parse fails both stay 0; if only the second fails, the first keeps its
                    // parsed value.
                    float li_vedoc = 0;
                    float li_vengang = 0;
                    try
                    {
                        li_vedoc = float.Parse(b_nsd.ten_db);
                        li_vengang = float.Parse(b_nsd.ten_dbo);
                    }
                    catch
                    {
                    }
                    // Excel export from the .xml template into the "output/" folder, with the
                    // session's ten_sv and the two offsets; any error is shown as a message.
                    c_excelmau.InputExcel(ds, b_mau + ".xml", "output/", ref b_filename, b_nsd.ten_sv, li_vedoc, li_vengang, 0, 0);
                }
                catch (System.Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                }
            }
            else if (b_kieu_in == "I")
            {
                try
                {
                    float li_vedoc = 0;
                    float li_vengang = 0;
                    try
                    {
                        li_vedoc = float.Parse(b_nsd.ten_db);
                        li_vengang = float.Parse(b_nsd.ten_dbo);
                    }
                    catch
                    {
                    }
                    c_excelmau.PrintExcel(ds, b_mau + ".xml", "output/", ref b_filename, b_nsd.ten_sv, li_vedoc, li_vengang, 0, 0);
                }
                catch (System.Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                }
            }
            else
            {
                // Any other mode opens the report form on the .rpt template. Show is not modal, so
                // the method returns while the report window stays open.
                QuameFen.BC_KT f_bc_kt = new QuameFen.BC_KT(ds, b_mau + ".rpt", "");
                f_bc_kt.Show();
            }
        }
    }
}
