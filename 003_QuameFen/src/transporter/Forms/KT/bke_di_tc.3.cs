/*
 * Builds a partner listing from a stored procedure result and hands it to an Excel export, an
 * Excel print or a report window. The query rows become a detail table named BK, and a one-row
 * header table named CH carries totals and form values; both go into one DataSet. The current unit
 * code, v_nsd.ma_dvi, together with b_so_cot and the dr_mau selection, decides which procedure
 * runs, which columns exist and which table becomes BK. Many cells are written by column position,
 * so each index depends on which earlier Columns.Add blocks ran and in what order. The header is
 * filled after the detail loop because it sums the query table after that loop has edited it.
 */
using Cthuvien;
using System;
using System.Data;
using System.Windows.Forms;

namespace transporter.Forms.KT
{
    public partial class bke_di_tc : Cthuvien.fnhap
    {
        /// <summary>
        /// b_kieu_in picks the output: "E" exports, "I" prints, any other value opens a report
        /// window. b_so_cot equal to 1 turns on the wider column sets for the units in the long
        /// lists. b_so_bke is sent to the query and also written into the header.
        /// </summary>
        void bd3_doitac(string b_kieu_in, int b_so_cot, string b_so_bke)
        {
            // The returned object supplies the unit code and name, the two margin strings and the
            // ten_sv value, which are all used further down.
            se.se_nsd v_nsd = se.Fse_KTRA();
            DataSet v_ds = new DataSet();
            DataSet v_ds_tt = new DataSet();
            DataTable dt = new DataTable();
            DataTable vdt_kq = new DataTable();
            // The form values are read once here; ngay_den later goes into the header's
            // ngay_dk_den cell.
            String ten_bke = ten_ctu.Text, ngay_den = ngay_dk_den.Text;
            // Eight positional query parameters; only the last one comes from the caller
            // (b_so_bke), and the rest are fixed values.
            object[] p = { "", "0", "0", "0", "", "1", "", b_so_bke };
            try
            {
                string ten_thu_tuc = "CPN_DTAC_BK_CT";
                // Unit 210 uses its own procedure, and a second variant when dr_mau is not on its
                // first entry. With no selection, SelectedIndex is -1, which gives "-1" and also
                // selects the _211 variant.
                if (v_nsd.ma_dvi == "210")
                {
                    ten_thu_tuc = "CPN_DTAC_BK_CT_210";
                    string tab = dr_mau.SelectedIndex.ToString();
                    if (tab != "0") { ten_thu_tuc = "CPN_DTAC_BK_CT_211"; }
                }
                // Table 0 holds the detail rows; tables 1 and 2 of the same DataSet are read later
                // for the header, so v_ds_tt has to stay alive until then.
                v_ds_tt = dbsql.Fds_LKE(p, ten_thu_tuc);
                dt = v_ds_tt.Tables[0];
                // With no rows the method stops before any table or output is built. Every later
                // dt.Rows[0] read depends on this check guaranteeing at least one row.
                if (dt.Rows.Count == 0) { MessageBox.Show("Không có số liệu"); return; }

            }
            catch (Exception ex)
            {
                // Any failure of the query or its table access is shown to the user, and the
                // method ends without output.
                MessageBox.Show("Lỗi: " + ex.Message);
                return;
            }
            DataTable dt2 = new DataTable();
            // The six base columns take indexes 0 to 5, and the row loop fills them by position.
            dt2.Columns.Add("stt", typeof(string)); dt2.Columns.Add("so_hieu", typeof(string)); dt2.Columns.Add("ma_kh", typeof(string));

            dt2.Columns.Add("kluong", typeof(string)); dt2.Columns.Add("tinh", typeof(string)); dt2.Columns.Add("ghi_chu", typeof(string));
            // Adds columns 6 to 11 only when the unit is listed and b_so_cot is 1. The loop fills
            // indexes 6 to 11 using a similar list without the b_so_cot test, so a listed unit
            // relies on being called with b_so_cot equal to 1.
            if (((v_nsd.ma_dvi == "200" || v_nsd.ma_dvi == "141" || v_nsd.ma_dvi == "148" || v_nsd.ma_dvi == "142" || v_nsd.ma_dvi == "210" || v_nsd.ma_dvi == "230" || v_nsd.ma_dvi == "250" || v_nsd.ma_dvi == "251" || v_nsd.ma_dvi == "252" || v_nsd.ma_dvi == "253" || v_nsd.ma_dvi == "254" || v_nsd.ma_dvi == "255" || v_nsd.ma_dvi == "530" || v_nsd.ma_dvi == "531" || v_nsd.ma_dvi == "610" || v_nsd.ma_dvi == "611" || v_nsd.ma_dvi == "630" || v_nsd.ma_dvi == "631" || v_nsd.ma_dvi == "650" || v_nsd.ma_dvi == "260" || v_nsd.ma_dvi == "261" || v_nsd.ma_dvi == "262" || v_nsd.ma_dvi == "570" || v_nsd.ma_dvi == "571" || v_nsd.ma_dvi == "572" || v_nsd.ma_dvi == "710" || v_nsd.ma_dvi == "720" || v_nsd.ma_dvi == "650" || v_nsd.ma_dvi == "590" || v_nsd.ma_dvi == "730" || v_nsd.ma_dvi == "740" || v_nsd.ma_dvi == "741" || v_nsd.ma_dvi == "743" || v_nsd.ma_dvi == "680" || v_nsd.ma_dvi == "681" || v_nsd.ma_dvi == "682" || v_nsd.ma_dvi == "683" || v_nsd.ma_dvi == "684" || v_nsd.ma_dvi == "685" || v_nsd.ma_dvi == "150" || v_nsd.ma_dvi == "260" || v_nsd.ma_dvi == "300" || v_nsd.ma_dvi == "460" || v_nsd.ma_dvi == "360" || v_nsd.ma_dvi == "642" || v_nsd.ma_dvi == "320" || v_nsd.ma_dvi == "340" || v_nsd.ma_dvi == "620" || v_nsd.ma_dvi == "470" || v_nsd.ma_dvi == "380" || v_nsd.ma_dvi == "390" || v_nsd.ma_dvi == "400" || v_nsd.ma_dvi == "401" || v_nsd.ma_dvi == "402" || v_nsd.ma_dvi == "290" || v_nsd.ma_dvi == "420" || v_nsd.ma_dvi == "430" || v_nsd.ma_dvi == "310" || v_nsd.ma_dvi == "450" || v_nsd.ma_dvi == "460" || v_nsd.ma_dvi == "190" || v_nsd.ma_dvi == "500" || v_nsd.ma_dvi == "460" || v_nsd.ma_dvi == "330" || v_nsd.ma_dvi == "331" || v_nsd.ma_dvi == "332" || v_nsd.ma_dvi == "280" || v_nsd.ma_dvi == "510" || v_nsd.ma_dvi == "660" || v_nsd.ma_dvi == "460" || v_nsd.ma_dvi == "850" || v_nsd.ma_dvi == "210" || v_nsd.ma_dvi == "900" || v_nsd.ma_dvi == "910" || v_nsd.ma_dvi == "920" || v_nsd.ma_dvi == "890" || v_nsd.ma_dvi == "580" || v_nsd.ma_dvi == "610" || v_nsd.ma_dvi == "510" || v_nsd.ma_dvi == "350" || v_nsd.ma_dvi == "351" || v_nsd.ma_dvi == "190" || v_nsd.ma_dvi == "930" || v_nsd.ma_dvi == "130" || v_nsd.ma_dvi == "950" || v_nsd.ma_dvi == "490" || v_nsd.ma_dvi == "640" || v_nsd.ma_dvi == "641" || v_nsd.ma_dvi == "642" || v_nsd.ma_dvi == "650" || v_nsd.ma_dvi == "520" || v_nsd.ma_dvi == "160" || v_nsd.ma_dvi == "170") || v_nsd.ma_dvi == "120") && b_so_cot == 1)
            {
                dt2.Columns.Add("bill_dtac", typeof(string)); dt2.Columns.Add("dchi", typeof(string));
                dt2.Columns.Add("ten_kh", typeof(string)); dt2.Columns.Add("ten_nnhan", typeof(string));
                dt2.Columns.Add("dt_nnhan", typeof(string)); dt2.Columns.Add("loai_thu", typeof(string));
            }

            // Appends five more columns, which land at 12 to 16 when the previous block also ran.
            // ttdn and barcode are int columns, so any value stored in them has to convert to an
            // integer.
            if ((v_nsd.ma_dvi == "650" || v_nsd.ma_dvi == "710" || v_nsd.ma_dvi == "590" || v_nsd.ma_dvi == "730" || v_nsd.ma_dvi == "740" || v_nsd.ma_dvi == "741" || v_nsd.ma_dvi == "743" || v_nsd.ma_dvi == "680" || v_nsd.ma_dvi == "681" || v_nsd.ma_dvi == "682" || v_nsd.ma_dvi == "683" || v_nsd.ma_dvi == "684" || v_nsd.ma_dvi == "685" || v_nsd.ma_dvi == "150" || v_nsd.ma_dvi == "260" || v_nsd.ma_dvi == "300" || v_nsd.ma_dvi == "360" || v_nsd.ma_dvi == "642" || v_nsd.ma_dvi == "320" || v_nsd.ma_dvi == "620" || v_nsd.ma_dvi == "470" || v_nsd.ma_dvi == "380" || v_nsd.ma_dvi == "390" || v_nsd.ma_dvi == "400" || v_nsd.ma_dvi == "401" || v_nsd.ma_dvi == "402" || v_nsd.ma_dvi == "290" || v_nsd.ma_dvi == "420" || v_nsd.ma_dvi == "430" || v_nsd.ma_dvi == "310" || v_nsd.ma_dvi == "450" || v_nsd.ma_dvi == "460" || v_nsd.ma_dvi == "190" || v_nsd.ma_dvi == "500" || v_nsd.ma_dvi == "330" || v_nsd.ma_dvi == "331" || v_nsd.ma_dvi == "332" || v_nsd.ma_dvi == "280" || v_nsd.ma_dvi == "340" || v_nsd.ma_dvi == "510" || v_nsd.ma_dvi == "850" || v_nsd.ma_dvi == "210" || v_nsd.ma_dvi == "900" || v_nsd.ma_dvi == "910" || v_nsd.ma_dvi == "920" || v_nsd.ma_dvi == "890" || v_nsd.ma_dvi == "580" || v_nsd.ma_dvi == "610" || v_nsd.ma_dvi == "510" || v_nsd.ma_dvi == "350" || v_nsd.ma_dvi == "351" || v_nsd.ma_dvi == "190" || v_nsd.ma_dvi == "930" || v_nsd.ma_dvi == "130" || v_nsd.ma_dvi == "950" || v_nsd.ma_dvi == "490" || v_nsd.ma_dvi == "640" || v_nsd.ma_dvi == "641" || v_nsd.ma_dvi == "642" || v_nsd.ma_dvi == "520" || v_nsd.ma_dvi == "160" || v_nsd.ma_dvi == "170") || v_nsd.ma_dvi == "120")
            {
                dt2.Columns.Add("dthoai_gui", typeof(string));
                dt2.Columns.Add("tien_thu", typeof(string));
                dt2.Columns.Add("tien_cod", typeof(string));
                dt2.Columns.Add("ttdn", typeof(int));
                dt2.Columns.Add("barcode", typeof(int));
            }
            // For units 620 and 210 these columns follow the block above. For example, with all
            // earlier blocks applied they sit at 17 (loai_bp) and 18 (sokien), which are the
            // indexes the loop writes.
            if (v_nsd.ma_dvi == "620" || v_nsd.ma_dvi == "210")
            {
                dt2.Columns.Add("loai_bp", typeof(string));
                dt2.Columns.Add("sokien", typeof(int));
            }
            if (v_nsd.ma_dvi == "590")
            {
                dt2.Columns.Add("dthu", typeof(int));
            }

            // No unit in this list is 620 or 210, so loai_bp is never added twice; a repeated name
            // would make Columns.Add throw. These three columns are filled by name, so their
            // position does not matter.
            if (v_nsd.ma_dvi == "500" || v_nsd.ma_dvi == "490" || v_nsd.ma_dvi == "640" || v_nsd.ma_dvi == "641" || v_nsd.ma_dvi == "642" || v_nsd.ma_dvi == "650" || v_nsd.ma_dvi == "640" || v_nsd.ma_dvi == "641" || v_nsd.ma_dvi == "642")
            {
                dt2.Columns.Add("loai_bp", typeof(string));
                dt2.Columns.Add("dvu", typeof(string));
                dt2.Columns.Add("ngay_ht", typeof(string));
            }

            int so_dong = dt.Rows.Count;
            // One output row per query row, taken in the query's order.
            for (int i = 0; i < so_dong; i++)
            {
                if (v_nsd.ma_dvi == "620")
                {
                    // For unit 620 a blank piece count is replaced by "1" in the query table
                    // itself. The change therefore also reaches the tong_kien total summed from dt
                    // for the header.
                    if (dt.Rows[i]["sokien"].ToString() == "") { dt.Rows[i]["sokien"] = "1"; }
                }
                DataRow dr2 = dt2.NewRow();
                // stt is a 1-based running number, so the third row gets 3. Columns 1 to 5 are
                // copied by position from the query, so the procedure's column order has to match;
                // query column 0 is not copied.
                dr2[0] = (i + 1); dr2[1] = dt.Rows[i][1].ToString(); dr2[2] = dt.Rows[i][2].ToString();
                dr2[3] = dt.Rows[i][3].ToString(); dr2[4] = dt.Rows[i][4].ToString();
                dr2[5] = dt.Rows[i][5].ToString();
                // bill dtac, dchi
                if (((v_nsd.ma_dvi == "200" || v_nsd.ma_dvi == "210" || v_nsd.ma_dvi == "230" || v_nsd.ma_dvi == "141" || v_nsd.ma_dvi == "148" || v_nsd.ma_dvi == "142" || v_nsd.ma_dvi == "250" || v_nsd.ma_dvi == "251" || v_nsd.ma_dvi == "252" || v_nsd.ma_dvi == "253" || v_nsd.ma_dvi == "254" || v_nsd.ma_dvi == "255" || v_nsd.ma_dvi == "531" || v_nsd.ma_dvi == "530" || v_nsd.ma_dvi == "610" || v_nsd.ma_dvi == "611" || v_nsd.ma_dvi == "630" || v_nsd.ma_dvi == "631" || v_nsd.ma_dvi == "650" || v_nsd.ma_dvi == "260" || v_nsd.ma_dvi == "261" || v_nsd.ma_dvi == "262" || v_nsd.ma_dvi == "570" || v_nsd.ma_dvi == "571" || v_nsd.ma_dvi == "572" || v_nsd.ma_dvi == "710" || v_nsd.ma_dvi == "720" || v_nsd.ma_dvi == "650" || v_nsd.ma_dvi == "590" || v_nsd.ma_dvi == "730" || v_nsd.ma_dvi == "740" || v_nsd.ma_dvi == "741" || v_nsd.ma_dvi == "743" || v_nsd.ma_dvi == "680" || v_nsd.ma_dvi == "681" || v_nsd.ma_dvi == "682" || v_nsd.ma_dvi == "683" || v_nsd.ma_dvi == "684" || v_nsd.ma_dvi == "685" || v_nsd.ma_dvi == "150" || v_nsd.ma_dvi == "260" || v_nsd.ma_dvi == "300" || v_nsd.ma_dvi == "460" || v_nsd.ma_dvi == "360" || v_nsd.ma_dvi == "642" || v_nsd.ma_dvi == "320" || v_nsd.ma_dvi == "620" || v_nsd.ma_dvi == "470" || v_nsd.ma_dvi == "380" || v_nsd.ma_dvi == "390" || v_nsd.ma_dvi == "400" || v_nsd.ma_dvi == "401" || v_nsd.ma_dvi == "402" || v_nsd.ma_dvi == "290" || v_nsd.ma_dvi == "420" || v_nsd.ma_dvi == "430" || v_nsd.ma_dvi == "460" || v_nsd.ma_dvi == "310" || v_nsd.ma_dvi == "450" || v_nsd.ma_dvi == "190" || v_nsd.ma_dvi == "500" || v_nsd.ma_dvi == "330" || v_nsd.ma_dvi == "331" || v_nsd.ma_dvi == "332" || v_nsd.ma_dvi == "280" || v_nsd.ma_dvi == "340" || v_nsd.ma_dvi == "510" || v_nsd.ma_dvi == "660" || v_nsd.ma_dvi == "460" || v_nsd.ma_dvi == "850" || v_nsd.ma_dvi == "210" || v_nsd.ma_dvi == "900" || v_nsd.ma_dvi == "920" || v_nsd.ma_dvi == "580" || v_nsd.ma_dvi == "890" || v_nsd.ma_dvi == "510" || v_nsd.ma_dvi == "350" || v_nsd.ma_dvi == "351" || v_nsd.ma_dvi == "930" || v_nsd.ma_dvi == "130" || v_nsd.ma_dvi == "950" || v_nsd.ma_dvi == "490" || v_nsd.ma_dvi == "640" || v_nsd.ma_dvi == "641" || v_nsd.ma_dvi == "642" || v_nsd.ma_dvi == "650" || v_nsd.ma_dvi == "520" || v_nsd.ma_dvi == "160" || v_nsd.ma_dvi == "170") || v_nsd.ma_dvi == "120"))
                {
                    // Indexes 6 and 7 are taken by position, and the next four cells by column
                    // name. The query must return ten_kh, ten_nnhan, dt_nnhan and loai_thu, or the
                    // name lookup throws.
                    dr2[6] = dt.Rows[i][6].ToString(); dr2[7] = dt.Rows[i][7].ToString();
                    dr2[8] = dt.Rows[i]["ten_kh"].ToString();
                    dr2[9] = dt.Rows[i]["ten_nnhan"].ToString();
                    dr2[10] = dt.Rows[i]["dt_nnhan"].ToString();
                    dr2[11] = dt.Rows[i]["loai_thu"].ToString();
                }


                if ((v_nsd.ma_dvi == "650" || v_nsd.ma_dvi == "710" || v_nsd.ma_dvi == "590" || v_nsd.ma_dvi == "730" || v_nsd.ma_dvi == "740" || v_nsd.ma_dvi == "741" || v_nsd.ma_dvi == "743" || v_nsd.ma_dvi == "680" || v_nsd.ma_dvi == "681" || v_nsd.ma_dvi == "682" || v_nsd.ma_dvi == "683" || v_nsd.ma_dvi == "684" || v_nsd.ma_dvi == "685" || v_nsd.ma_dvi == "150" || v_nsd.ma_dvi == "260" || v_nsd.ma_dvi == "300" || v_nsd.ma_dvi == "460" || v_nsd.ma_dvi == "360" || v_nsd.ma_dvi == "642" || v_nsd.ma_dvi == "320" || v_nsd.ma_dvi == "620" || v_nsd.ma_dvi == "470" || v_nsd.ma_dvi == "380" || v_nsd.ma_dvi == "390" || v_nsd.ma_dvi == "400" || v_nsd.ma_dvi == "401" || v_nsd.ma_dvi == "402" || v_nsd.ma_dvi == "290" || v_nsd.ma_dvi == "420" || v_nsd.ma_dvi == "430" || v_nsd.ma_dvi == "310" || v_nsd.ma_dvi == "450" || v_nsd.ma_dvi == "460" || v_nsd.ma_dvi == "190" || v_nsd.ma_dvi == "500" || v_nsd.ma_dvi == "330" || v_nsd.ma_dvi == "331" || v_nsd.ma_dvi == "332" || v_nsd.ma_dvi == "280" || v_nsd.ma_dvi == "340" || v_nsd.ma_dvi == "510" || v_nsd.ma_dvi == "850" || v_nsd.ma_dvi == "210" || v_nsd.ma_dvi == "900" || v_nsd.ma_dvi == "910" || v_nsd.ma_dvi == "920" || v_nsd.ma_dvi == "890" || v_nsd.ma_dvi == "580" || v_nsd.ma_dvi == "610" || v_nsd.ma_dvi == "510" || v_nsd.ma_dvi == "350" || v_nsd.ma_dvi == "351" || v_nsd.ma_dvi == "930" || v_nsd.ma_dvi == "130" || v_nsd.ma_dvi == "950" || v_nsd.ma_dvi == "490" || v_nsd.ma_dvi == "640" || v_nsd.ma_dvi == "641" || v_nsd.ma_dvi == "642" || v_nsd.ma_dvi == "520" || v_nsd.ma_dvi == "160" || v_nsd.ma_dvi == "170") || v_nsd.ma_dvi == "120")
                {
                    // These cells are written by index 12 to 15, which assumes the columns added
                    // at 43 and 50 are both present. Column 16 (barcode) is not written in this
                    // loop.
                    dr2[12] = dt.Rows[i]["dthoai_gui"].ToString();
                    dr2[13] = dt.Rows[i]["tien_thu"].ToString();
                    dr2[14] = dt.Rows[i]["tien_cod"].ToString();
                    dr2[15] = dt.Rows[i]["ttdn"].ToString();
                    if (v_nsd.ma_dvi == "620" || v_nsd.ma_dvi == "210")
                    {
                        // For 620 and 210 the source columns loai_bp and sokien go to positions 17
                        // and 18, following the worked layout above.
                        dr2[17] = dt.Rows[i]["loai_bp"].ToString();
                        dr2[18] = dt.Rows[i]["sokien"].ToString();
                    }
                    if (v_nsd.ma_dvi == "590")
                    {
                        dr2[17] = dt.Rows[i]["loai_bp"].ToString();
                    }
                }

                if (v_nsd.ma_dvi == "590")
                {
                    dr2[18] = dt.Rows[i]["dthu"].ToString();
                }
                if (v_nsd.ma_dvi == "500" || v_nsd.ma_dvi == "490" || v_nsd.ma_dvi == "650" || v_nsd.ma_dvi == "640" || v_nsd.ma_dvi == "641" || v_nsd.ma_dvi == "642")
                {
                    // Written by name, so these cells do not depend on how many positional columns
                    // came before.
                    dr2["loai_bp"] = dt.Rows[i]["loai_bp"].ToString();
                    dr2["dvu"] = dt.Rows[i]["dvu"].ToString();
                    dr2["ngay_ht"] = dt.Rows[i]["ngay_ht"].ToString();
                }
                dt2.Rows.Add(dr2);
                // Marks the new row as unchanged; the row's values are not affected.
                dt2.AcceptChanges();
            }
            // Unit 560 skips the reshaped table and uses the raw query table instead. Column 0 is
            // renumbered as the text "1", "2", … before it is copied.
            if (v_nsd.ma_dvi == "560")
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dt.Rows[i][0] = (i + 1).ToString();
                }
                vdt_kq = dt.Copy();
            }
            else if ((v_nsd.ma_dvi == "740" || v_nsd.ma_dvi == "741" || v_nsd.ma_dvi == "743") && dr_mau.SelectedIndex == 1)
            {
                // For these units with dr_mau on entry 1, the raw table is used with each so_hieu
                // wrapped in asterisks, so "AB12" becomes "*AB12*". The change is made in dt
                // itself, before the copy.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dt.Rows[i]["so_hieu"] = "*" + dt.Rows[i]["so_hieu"].ToString() + "*";
                }
                vdt_kq = dt.Copy();
            }
            else if (v_nsd.ma_dvi == "300" && dr_mau.SelectedIndex == 1)
            {
                // Unit 300 with entry 1 keeps so_hieu as it is and adds a separate barcode text
                // column holding the asterisk-wrapped value. A row whose write fails keeps an
                // empty cell.
                dt.Columns.Add("barcode", typeof(string));
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    try
                    {
                        dt.Rows[i]["barcode"] = "*" + dt.Rows[i]["so_hieu"].ToString() + "*";
                    }
                    catch { }
                }
                vdt_kq = dt.Copy();
            }
            else vdt_kq = dt2.Copy();

            // The detail table is added to the output set first and is named BK; the header
            // follows as CH.
            vdt_kq.TableName = "BK";
            v_ds.Tables.Add(vdt_kq);

            string b_ma_dtac = ma_dtac.Text;
            DataTable dt3 = new DataTable(); dt3.TableName = "CH";
            // Header columns 0 to 4. Units 200 and 210 also get nv_phat at index 5, which shifts
            // every positional column added after it by one.
            dt3.Columns.Add("tinh", typeof(string)); dt3.Columns.Add("tong", typeof(string)); dt3.Columns.Add("ngay_ht", typeof(string));
            dt3.Columns.Add("ten_dvi", typeof(string)); dt3.Columns.Add("ten_bc", typeof(string));
            if (v_nsd.ma_dvi == "200" || v_nsd.ma_dvi == "210") { dt3.Columns.Add("nv_phat", typeof(string)); }
            // For units without nv_phat the extra header fields take indexes 5 to 9, and unit 620
            // adds 10 and 11. These match the positional writes made below.
            if (((v_nsd.ma_dvi == "560" || v_nsd.ma_dvi == "141" || v_nsd.ma_dvi == "230" || v_nsd.ma_dvi == "148" || v_nsd.ma_dvi == "142" || v_nsd.ma_dvi == "250" || v_nsd.ma_dvi == "251" || v_nsd.ma_dvi == "252" || v_nsd.ma_dvi == "253" || v_nsd.ma_dvi == "254" || v_nsd.ma_dvi == "255" || v_nsd.ma_dvi == "531" || v_nsd.ma_dvi == "530" || v_nsd.ma_dvi == "610" || v_nsd.ma_dvi == "611" || v_nsd.ma_dvi == "630" || v_nsd.ma_dvi == "631" || v_nsd.ma_dvi == "650" || v_nsd.ma_dvi == "260" || v_nsd.ma_dvi == "261" || v_nsd.ma_dvi == "262" || v_nsd.ma_dvi == "570" || v_nsd.ma_dvi == "571" || v_nsd.ma_dvi == "572" || v_nsd.ma_dvi == "710" || v_nsd.ma_dvi == "720" || v_nsd.ma_dvi == "590" || v_nsd.ma_dvi == "730" || v_nsd.ma_dvi == "740" || v_nsd.ma_dvi == "741" || v_nsd.ma_dvi == "743" || v_nsd.ma_dvi == "680" || v_nsd.ma_dvi == "681" || v_nsd.ma_dvi == "682" || v_nsd.ma_dvi == "683" || v_nsd.ma_dvi == "684" || v_nsd.ma_dvi == "685" || v_nsd.ma_dvi == "150" || v_nsd.ma_dvi == "260" || v_nsd.ma_dvi == "300" || v_nsd.ma_dvi == "460" || v_nsd.ma_dvi == "360" || v_nsd.ma_dvi == "300" || v_nsd.ma_dvi == "642" || v_nsd.ma_dvi == "320" || v_nsd.ma_dvi == "620" || v_nsd.ma_dvi == "470" || v_nsd.ma_dvi == "380" || v_nsd.ma_dvi == "390" || v_nsd.ma_dvi == "400" || v_nsd.ma_dvi == "401" || v_nsd.ma_dvi == "402" || v_nsd.ma_dvi == "290" || v_nsd.ma_dvi == "420" || v_nsd.ma_dvi == "430" || v_nsd.ma_dvi == "310" || v_nsd.ma_dvi == "450" || v_nsd.ma_dvi == "460" || v_nsd.ma_dvi == "190" || v_nsd.ma_dvi == "500" || v_nsd.ma_dvi == "330" || v_nsd.ma_dvi == "331" || v_nsd.ma_dvi == "332" || v_nsd.ma_dvi == "280" || v_nsd.ma_dvi == "340" || v_nsd.ma_dvi == "510" || v_nsd.ma_dvi == "660" || v_nsd.ma_dvi == "460" || v_nsd.ma_dvi == "850" || v_nsd.ma_dvi == "210" || v_nsd.ma_dvi == "920" || v_nsd.ma_dvi == "900" || v_nsd.ma_dvi == "910" || v_nsd.ma_dvi == "890" || v_nsd.ma_dvi == "510" || v_nsd.ma_dvi == "350" || v_nsd.ma_dvi == "351" || v_nsd.ma_dvi == "930" || v_nsd.ma_dvi == "130" || v_nsd.ma_dvi == "950" || v_nsd.ma_dvi == "490" || v_nsd.ma_dvi == "640" || v_nsd.ma_dvi == "641" || v_nsd.ma_dvi == "642" || v_nsd.ma_dvi == "650" || v_nsd.ma_dvi == "520" || v_nsd.ma_dvi == "160" || v_nsd.ma_dvi == "170") || v_nsd.ma_dvi == "120") && b_so_cot == 1)
            {
                dt3.Columns.Add("so_bke", typeof(string));
                dt3.Columns.Add("tong_kl", typeof(string));
                dt3.Columns.Add("tong_sl", typeof(string));
                dt3.Columns.Add("dtac", typeof(string));
                dt3.Columns.Add("barcode", typeof(string));
                if (v_nsd.ma_dvi == "620")
                {
                    dt3.Columns.Add("tong_cod", typeof(string));
                    dt3.Columns.Add("tong_kien", typeof(string));
                }
            }
            // These columns are added last and are always written by name, so the variable blocks
            // above do not affect them.
            dt3.Columns.Add("ten_bke", typeof(string));
            dt3.Columns.Add("ngay_dk_den", typeof(string));
            dt3.Columns.Add("nsd", typeof(string));
            if (v_nsd.ma_dvi == "210")
            {
                dt3.Columns.Add("bill_cod", typeof(int));
                dt3.Columns.Add("bill_ht", typeof(int));
                dt3.Columns.Add("bill_th", typeof(int));
                dt3.Columns.Add("kvuc_bta", typeof(string));
            }
            // The header has exactly one row. The tinh cell takes the partner code from ma_dtac,
            // and tong takes the row count of the query table.
            dt3.Rows.Add();
            dt3.Rows[0][0] = b_ma_dtac; dt3.Rows[0][1] = dt.Rows.Count; dt3.Rows[0][2] = ngay_ht.Text;
            // Cell 4 starts as a fixed title string.
            dt3.Rows[0][3] = v_nsd.ten_dvi; dt3.Rows[0][4] = "BẢN KÊ ĐỐI TÁC";
            try
            {
                if (v_nsd.ma_dvi == "330" || v_nsd.ma_dvi == "331")
                {
                    // For units 330 and 331 the title is replaced by ten_nsd from the first row of
                    // result table 1. If that table, row or column is missing, the catch keeps the
                    // fixed title.
                    dt3.Rows[0][4] = v_ds_tt.Tables[1].Rows[0]["ten_nsd"].ToString();
                }
            }
            catch { }
            if (((v_nsd.ma_dvi == "560" || v_nsd.ma_dvi == "141" || v_nsd.ma_dvi == "230" || v_nsd.ma_dvi == "142" || v_nsd.ma_dvi == "148" || v_nsd.ma_dvi == "251" || v_nsd.ma_dvi == "250" || v_nsd.ma_dvi == "252" || v_nsd.ma_dvi == "253" || v_nsd.ma_dvi == "254" || v_nsd.ma_dvi == "255" || v_nsd.ma_dvi == "530" || v_nsd.ma_dvi == "531" || v_nsd.ma_dvi == "610" || v_nsd.ma_dvi == "611" || v_nsd.ma_dvi == "630" || v_nsd.ma_dvi == "631" || v_nsd.ma_dvi == "650" || v_nsd.ma_dvi == "260" || v_nsd.ma_dvi == "261" || v_nsd.ma_dvi == "262" || v_nsd.ma_dvi == "570" || v_nsd.ma_dvi == "571" || v_nsd.ma_dvi == "572" || v_nsd.ma_dvi == "720" || v_nsd.ma_dvi == "590" || v_nsd.ma_dvi == "730" || v_nsd.ma_dvi == "740" || v_nsd.ma_dvi == "741" || v_nsd.ma_dvi == "743" || v_nsd.ma_dvi == "680" || v_nsd.ma_dvi == "681" || v_nsd.ma_dvi == "682" || v_nsd.ma_dvi == "683" || v_nsd.ma_dvi == "684" || v_nsd.ma_dvi == "685" || v_nsd.ma_dvi == "150" || v_nsd.ma_dvi == "260" || v_nsd.ma_dvi == "300" || v_nsd.ma_dvi == "460" || v_nsd.ma_dvi == "360" || v_nsd.ma_dvi == "642" || v_nsd.ma_dvi == "320" || v_nsd.ma_dvi == "620" || v_nsd.ma_dvi == "470" || v_nsd.ma_dvi == "380" || v_nsd.ma_dvi == "390" || v_nsd.ma_dvi == "400" || v_nsd.ma_dvi == "401" || v_nsd.ma_dvi == "402" || v_nsd.ma_dvi == "290" || v_nsd.ma_dvi == "420" || v_nsd.ma_dvi == "430" || v_nsd.ma_dvi == "310" || v_nsd.ma_dvi == "450" || v_nsd.ma_dvi == "190" || v_nsd.ma_dvi == "500" || v_nsd.ma_dvi == "330" || v_nsd.ma_dvi == "331" || v_nsd.ma_dvi == "332" || v_nsd.ma_dvi == "280" || v_nsd.ma_dvi == "340" || v_nsd.ma_dvi == "660" || v_nsd.ma_dvi == "460" || v_nsd.ma_dvi == "850" || v_nsd.ma_dvi == "210" || v_nsd.ma_dvi == "900" || v_nsd.ma_dvi == "920" || v_nsd.ma_dvi == "910" || v_nsd.ma_dvi == "890" || v_nsd.ma_dvi == "510" || v_nsd.ma_dvi == "350" || v_nsd.ma_dvi == "351" || v_nsd.ma_dvi == "930" || v_nsd.ma_dvi == "130" || v_nsd.ma_dvi == "950" || v_nsd.ma_dvi == "490" || v_nsd.ma_dvi == "640" || v_nsd.ma_dvi == "641" || v_nsd.ma_dvi == "642" || v_nsd.ma_dvi == "650" || v_nsd.ma_dvi == "520" || v_nsd.ma_dvi == "160" || v_nsd.ma_dvi == "170") || v_nsd.ma_dvi == "120") && b_so_cot == 1)
            {

                // Header totals: cell 6 is the sum of the kluong column as returned by
                // bang.Fn_TIM_TONG over the query table, and cell 7 repeats the row count.
                dt3.Rows[0][5] = b_so_bke; dt3.Rows[0][6] = bang.Fn_TIM_TONG(dt, "kluong"); dt3.Rows[0][7] = dt.Rows.Count;
                try
                {
                    dt3.Rows[0][8] = b_ma_dtac;
                    // The listing number is wrapped in asterisks in the same way as so_hieu above;
                    // for example, "123" becomes "*123*".
                    dt3.Rows[0][9] = "*" + b_so_bke + "*";
                }
                catch { }
                if (v_nsd.ma_dvi == "620")
                {
                    dt3.Rows[0][10] = bang.Fn_TIM_TONG(dt, "tien_cod");
                    dt3.Rows[0][11] = bang.Fn_TIM_TONG(dt, "sokien");
                }
            }

            dt3.Rows[0]["ten_bke"] = ten_ctu.Text;
            dt3.Rows[0]["ngay_dk_den"] = ngay_den;
            try
            {
                // dt has at least one row at this point, so this catch only covers a missing nsd
                // column; in that case the cell stays null.
                dt3.Rows[0]["nsd"] = dt.Rows[0]["nsd"].ToString();
            }
            catch { }
            if (v_nsd.ma_dvi == "210")
            {
                // Unit 210 needs a third result table with at least one row. There is no catch
                // here, so if it is missing the exception leaves this method and no output is
                // produced.
                dt3.Rows[0]["bill_cod"] = v_ds_tt.Tables[2].Rows[0]["bill_cod"].ToString();
                dt3.Rows[0]["bill_ht"] = v_ds_tt.Tables[2].Rows[0]["bill_ht"].ToString();
                dt3.Rows[0]["bill_th"] = v_ds_tt.Tables[2].Rows[0]["bill_th"].ToString();
                dt3.Rows[0]["kvuc_bta"] = v_ds_tt.Tables[2].Rows[0]["kvuc_bta"].ToString();
            }
            // From here on v_ds holds BK and CH and nothing else is added to it.
            v_ds.Tables.Add(dt3);


            string ten_bc = "bd3_dtac";
            try
            {
                // The template base name is looked up through dbsql.Fdt_LKE. On any failure, such
                // as no row being returned, the default "bd3_dtac" is kept.
                DataTable DT4 = dbsql.Fdt_LKE("BD3_DTAC", "PBP_KIEU_BC");
                ten_bc = DT4.Rows[0]["ten_bc"].ToString();
            }
            catch { }
            if (dr_mau.Visible)
            {
                try
                {
                    string tab = dr_mau.SelectedIndex.ToString();
                    if (tab != "0")
                    {
                        // Any dr_mau entry other than the first adds a suffix. For example, entry
                        // 2 turns "bd3_dtac" into "bd3_dtac_2", and no selection gives
                        // "bd3_dtac_-1".
                        ten_bc = ten_bc + "_" + (tab);
                    }
                }
                catch { }
            }
            // Receives the resulting file name by ref from the export or print call; this method
            // does not use it afterwards.
            string file_excel = "";
            if (b_kieu_in == "E")
            {
                try
                {
                    // Margins default to 0. The two values are parsed with the current culture,
                    // and if the first parse fails the second one is never attempted, so both stay
                    // 0.
                    float left = 0.0f, right = 0.0f;
                    try
                    {
                        left = float.Parse(v_nsd.ten_db);
                        right = float.Parse(v_nsd.ten_dbo);
                    }
                    catch { }

                    // The Excel template name is the base name plus ".xml", for example
                    // "bd3_dtac_2.xml", with "output/" as the folder. The last two float arguments
                    // are always 0.
                    c_excelmau.InputExcel(v_ds, ten_bc + ".xml", "output/", ref file_excel, v_nsd.ten_sv,
                    left, right, (float)0, (float)0);
                }
                catch (Exception ex)
                {
                    // An export failure is only shown to the user and the method returns normally.
                    MessageBox.Show(ex.Message);
                }

            }
            else if (b_kieu_in == "I")
            {
                try
                {
                    float left = 0.0f, right = 0.0f;
                    try
                    {
                        // Margin handling is the same as in the export branch: 0 unless both
                        // values parse.
                        left = float.Parse(v_nsd.ten_db);
                        right = float.Parse(v_nsd.ten_dbo);
                    }
                    catch { }

                    // Same arguments as the export call above, but sent to PrintExcel.
                    c_excelmau.PrintExcel(v_ds, ten_bc + ".xml", "output/", ref file_excel, v_nsd.ten_sv,
                    left, right, (float)0, (float)0);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }

            }
            else
            {
                // The report window gets the same two-table DataSet and uses the ".rpt" form of
                // the same base name, for example "bd3_dtac.rpt". It is opened with Show, so this
                // method returns without waiting for the window to close.
                QuameFen.BC_KT frm = new QuameFen.BC_KT(v_ds, ten_bc + ".rpt", "");
                frm.Show();
            }
        }
    }
}
