/*
 * Builds the handover list for one list number in three stages. It first runs a stored procedure
 * chosen by the user's branch code (v.ma_dvi). It then reshapes the first result table into a
 * detail table whose columns depend on that code and on b_so_cot, and builds a one-row header
 * table of counts, totals and labels. Both tables go into one DataSet, the detail table as BK and
 * the header as CH, which is sent to Excel export, Excel printing or a report window depending on
 * b_kieu_in. All of the work runs in one pass through bd3_doitac, which reads the form's controls
 * and fields but changes none of them.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Cthuvien;
namespace transporter.Forms.KT
{
    public partial class bke_di_239 : fnhap
    {
        /// <summary>
        /// Runs the whole build for list number b_so_bke and returns early, showing nothing, when
        /// the query fails or returns no rows. b_kieu_in picks the output: "E" calls InputExcel,
        /// "I" calls PrintExcel, and any other value opens a report window. b_so_cot decides
        /// whether the wide optional columns are added: they are added only when it is 1, and only
        /// for the branch codes listed in those conditions. b_so_bke is passed as the last query
        /// parameter and is also written into the header row.
        /// </summary>
        private void bd3_doitac(string b_kieu_in, int b_so_cot, string b_so_bke)
        {
            //B_SO_COT_BD3 =1 SO COT, BO TRONG BANG, B_SO_COT_BD3 =>1 KO BO TRONG BANG
            se.se_nsd v = se.Fse_KTRA();

            // v_ds receives the two output tables, BK and CH, and is the only object passed on to
            // the output routines.
            DataSet v_ds = new DataSet();
            // Holds the full procedure result. Table 0 holds the detail rows, table 1 is read for
            // code 330 and 331 titles, and table 2 is read for code 210 bill counts.
            DataSet v_ds_ngay = new DataSet();
            DataTable v_tbi = new DataTable();
            // v_tbi_2 becomes the detail table that is actually output: either a copy of the
            // reshaped v_tbi_bk or, for some codes, a copy of the raw source table.
            DataTable v_tbi_2 = new DataTable();
            string v_loai_ctu = ten_ctu.Text;
            // Read before the query runs and written to the header's ngay_dk_den column near the
            // end.
            string v_ngay_dk = ngay_dk_den.Text;
            // Parameter array for dbsql.Fds_LKE. Only the last element varies between calls, and
            // it carries the list number.
            string[] v_tso = { "", "0", "0", "0", "", "1", "", b_so_bke };
            try
            {
                // The procedure name is chosen per branch. Code 210 uses its own procedure, and a
                // second one when dr_mau has an index other than 0. For example, index 2 gives
                // "2", which is not "0", so the _211 procedure is used. An empty selection (-1)
                // also gives the _211 procedure.
                string v_store = "CPN_DTAC_BK_CT";
                if (v.ma_dvi == "210")
                {
                    v_store = "CPN_DTAC_BK_CT_210";
                    String doitac = dr_mau.SelectedIndex.ToString();
                    if (doitac != "0")
                    {
                        v_store = "CPN_DTAC_BK_CT_211";
                    }
                }

                // Every later step reads the source rows from v_tbi, so the empty check below is
                // the only guard against building an empty list.
                v_ds_ngay = dbsql.Fds_LKE(v_tso, v_store);
                v_tbi = v_ds_ngay.Tables[0];
                if (v_tbi.Rows.Count == 0)
                {
                    MessageBox.Show("Không có số liệu");
                    return;
                }
            }
            catch (Exception ex)
            {
                // Any failure while picking the procedure or querying it is shown as a message and
                // ends the method before any table is built.
                MessageBox.Show("Lỗi: " + ex.Message);
                return;
            }



            // The detail table's columns are added in a fixed order. The row-filling loop below
            // writes most of them by position, so 0 to 5 are always stt, so_hieu, ma_kh, kluong,
            // tinh and ghi_chu. Adding or reordering a column here shifts every later positional
            // write.
            DataTable v_tbi_bk = new DataTable();
            v_tbi_bk.Columns.Add("stt", typeof(string));
            v_tbi_bk.Columns.Add("so_hieu", typeof(string));
            v_tbi_bk.Columns.Add("ma_kh", typeof(string));
            v_tbi_bk.Columns.Add("kluong", typeof(string));
            v_tbi_bk.Columns.Add("tinh", typeof(string));
            v_tbi_bk.Columns.Add("ghi_chu", typeof(string));
            // Adds six customer and recipient columns, at positions 6 to 11, for the listed codes,
            // or when the form field b_kieu_cty is "740". This happens only when b_so_cot is 1,
            // because the whole list of codes is combined with that test.
            if ((v.ma_dvi == "200" || v.ma_dvi == "141" || v.ma_dvi == "148" || v.ma_dvi == "142" || v.ma_dvi == "210" || v.ma_dvi == "230" ||
                v.ma_dvi == "250" || v.ma_dvi == "251" || v.ma_dvi == "252" || v.ma_dvi == "253" || v.ma_dvi == "254" || v.ma_dvi == "255" || v.ma_dvi == "530" || v.ma_dvi == "531" || v.ma_dvi == "610" || v.ma_dvi == "611"
             || v.ma_dvi == "630" || v.ma_dvi == "631" || v.ma_dvi == "650" || v.ma_dvi == "651" || v.ma_dvi == "260" || v.ma_dvi == "261" || v.ma_dvi == "262" || v.ma_dvi == "570" || v.ma_dvi == "571" || v.ma_dvi == "572" || v.ma_dvi == "710"
                || v.ma_dvi == "550" || v.ma_dvi == "550" || v.ma_dvi == "720" || v.ma_dvi == "590" || v.ma_dvi == "730" || v.ma_dvi == "740"
                || v.ma_dvi == "741" || v.ma_dvi == "743" || v.ma_dvi == "680" || v.ma_dvi == "681" || v.ma_dvi == "682" || v.ma_dvi == "683" || v.ma_dvi == "684" || v.ma_dvi == "685" || v.ma_dvi == "150" || v.ma_dvi == "260" || v.ma_dvi == "300"
                || v.ma_dvi == "460" || v.ma_dvi == "360" || v.ma_dvi == "642" || v.ma_dvi == "320" || v.ma_dvi == "340" || v.ma_dvi == "620" || v.ma_dvi == "470" || v.ma_dvi == "380" || v.ma_dvi == "390" || v.ma_dvi == "400" || v.ma_dvi == "401" || v.ma_dvi == "402" || v.ma_dvi == "290"
                || v.ma_dvi == "420" || v.ma_dvi == "430" || v.ma_dvi == "310" || v.ma_dvi == "450" || v.ma_dvi == "460" || v.ma_dvi == "190" || v.ma_dvi == "500" || v.ma_dvi == "460" || v.ma_dvi == "330" || v.ma_dvi == "331" || v.ma_dvi == "332" || v.ma_dvi == "280"
                || v.ma_dvi == "510" || v.ma_dvi == "660" || v.ma_dvi == "460" || v.ma_dvi == "850"
                || v.ma_dvi == "210" || v.ma_dvi == "900" || v.ma_dvi == "910" || v.ma_dvi == "920" || v.ma_dvi == "890" || v.ma_dvi == "580" || v.ma_dvi == "610"
                || v.ma_dvi == "510" || v.ma_dvi == "350" || v.ma_dvi == "351" || v.ma_dvi == "190" || v.ma_dvi == "930" || v.ma_dvi == "130" || v.ma_dvi == "950" || v.ma_dvi == "490" || v.ma_dvi == "640" || v.ma_dvi == "641"
                || v.ma_dvi == "642" || v.ma_dvi == "643" || v.ma_dvi == "650" || v.ma_dvi == "651" || v.ma_dvi == "520" || v.ma_dvi == "160" || v.ma_dvi == "170" || v.ma_dvi == "120" || v.ma_dvi == "710" || v.ma_dvi == "550"
                || v.ma_dvi == "990" || v.ma_dvi == "802" || v.ma_dvi == "804" || v.ma_dvi == "803" || b_kieu_cty == "740" || v.ma_dvi == "750" || v.ma_dvi == "780" || v.ma_dvi == "700" || v.ma_dvi == "840" || v.ma_dvi == "841" || v.ma_dvi == "842" || v.ma_dvi == "860" || v.ma_dvi == "861") && b_so_cot == 1)
            {
                v_tbi_bk.Columns.Add("bill_dtac", typeof(string));
                v_tbi_bk.Columns.Add("dchi", typeof(string));
                v_tbi_bk.Columns.Add("ten_kh", typeof(string));
                v_tbi_bk.Columns.Add("ten_nnhan", typeof(string));
                v_tbi_bk.Columns.Add("dt_nnhan", typeof(string));
                v_tbi_bk.Columns.Add("loai_thu", typeof(string));
            }
            // Adds the sender phone, money and ttdn columns, plus an int column named barcode, at
            // positions 12 to 16. Unlike the block above, this one does not depend on b_so_cot.
            if (v.ma_dvi == "650" || v.ma_dvi == "651" || v.ma_dvi == "710" || v.ma_dvi == "550" || v.ma_dvi == "590" || v.ma_dvi == "730" || v.ma_dvi == "740" ||
                v.ma_dvi == "741" || v.ma_dvi == "743" || v.ma_dvi == "680" || v.ma_dvi == "681" || v.ma_dvi == "682" || v.ma_dvi == "683" || v.ma_dvi == "684" || v.ma_dvi == "685" || v.ma_dvi == "150" || v.ma_dvi == "260" || v.ma_dvi == "300"
                || v.ma_dvi == "360" || v.ma_dvi == "642" || v.ma_dvi == "320" || v.ma_dvi == "620" || v.ma_dvi == "470" || v.ma_dvi == "380" || v.ma_dvi == "390" || v.ma_dvi == "400" || v.ma_dvi == "401" || v.ma_dvi == "402" || v.ma_dvi == "290"
                || v.ma_dvi == "420" || v.ma_dvi == "430" || v.ma_dvi == "310" || v.ma_dvi == "450" || v.ma_dvi == "460" || v.ma_dvi == "190" || v.ma_dvi == "500" || v.ma_dvi == "330" || v.ma_dvi == "331" || v.ma_dvi == "332" || v.ma_dvi == "280"
                || v.ma_dvi == "340" || v.ma_dvi == "510" || v.ma_dvi == "850" || v.ma_dvi == "210" || v.ma_dvi == "900" || v.ma_dvi == "910" || v.ma_dvi == "920" || v.ma_dvi == "890" || v.ma_dvi == "580" || v.ma_dvi == "610"
                || v.ma_dvi == "510" || v.ma_dvi == "350" || v.ma_dvi == "351" || v.ma_dvi == "190" || v.ma_dvi == "930" || v.ma_dvi == "130" || v.ma_dvi == "950" || v.ma_dvi == "490" || v.ma_dvi == "640" || v.ma_dvi == "641"
                || v.ma_dvi == "642" || v.ma_dvi == "643" || v.ma_dvi == "520" || v.ma_dvi == "160" || v.ma_dvi == "170" || v.ma_dvi == "120" || v.ma_dvi == "710" || v.ma_dvi == "550"
                || v.ma_dvi == "990" || v.ma_dvi == "80" || v.ma_dvi == "803" || v.ma_dvi == "804" || b_kieu_cty == "740" || v.ma_dvi == "860" || v.ma_dvi == "861"
                || v.ma_dvi == "840" || v.ma_dvi == "841" || v.ma_dvi == "842")
            {
                v_tbi_bk.Columns.Add("dthoai_gui", typeof(string));
                v_tbi_bk.Columns.Add("tien_thu", typeof(string));
                v_tbi_bk.Columns.Add("tien_cod", typeof(string));
                // ttdn is typed int, so the text copied into it from the source must parse as an
                // integer, or the assignment in the loop throws.
                v_tbi_bk.Columns.Add("ttdn", typeof(int));
                v_tbi_bk.Columns.Add("barcode", typeof(int));
            }
            // loai_bp is also added in the block below, for a different set of codes. The two sets
            // must stay disjoint, because adding a column name twice throws
            // DuplicateNameException.
            if ((v.ma_dvi == "620" || v.ma_dvi == "210" || v.ma_dvi == "120" || v.ma_dvi == "860" || v.ma_dvi == "861" || v.ma_dvi == "840" || v.ma_dvi == "841" || v.ma_dvi == "842"))
            {
                v_tbi_bk.Columns.Add("loai_bp", typeof(string));
                v_tbi_bk.Columns.Add("sokien", typeof(int));
            }
            if (v.ma_dvi == "590")
            {
                v_tbi_bk.Columns.Add("dthu", typeof(int));
            }
            if ((v.ma_dvi == "500" || v.ma_dvi == "490" || v.ma_dvi == "640" || v.ma_dvi == "641" || v.ma_dvi == "642" || v.ma_dvi == "650" || v.ma_dvi == "651" || v.ma_dvi == "640" || v.ma_dvi == "641" || v.ma_dvi == "642" || v.ma_dvi == "643"))
            {
                v_tbi_bk.Columns.Add("loai_bp", typeof(string));
                v_tbi_bk.Columns.Add("dvu", typeof(string));
                v_tbi_bk.Columns.Add("ngay_ht", typeof(string));
            }

            if (v.ma_dvi == "300" || v.ma_dvi == "990")
            {
                v_tbi_bk.Columns.Add("quan_huyen", typeof(string));
            }

            if (v.ma_dvi == "840" || v.ma_dvi == "841" || v.ma_dvi == "842") 
            {
                v_tbi_bk.Columns.Add("cty_nhan", typeof(string));
            }

            // The row count is taken once, before the loop. The loop only changes cell values in
            // v_tbi and never adds or removes its rows.
            int vT3rows_count = v_tbi.Rows.Count;

            for (int i = 0; i < vT3rows_count; i++)
            {
                // Fills an empty sokien with "1" in the source table itself, not just in the new
                // row. Raw-table outputs and the 620 sokien total read that same table, so they
                // see the value too. For example, three parcels with sokien "", "2" and "" give
                // the values 1, 2 and 1.
                if (v.ma_dvi == "620" | v.ma_dvi == "210" || v.ma_dvi == "120")
                {
                    if (v_tbi.Rows[i]["sokien"].ToString() == "")
                        v_tbi.Rows[i]["sokien"] = "1";
                }
                var v_row = v_tbi_bk.NewRow();
                // stt is always a fresh sequence starting at 1, whatever the source row carries in
                // column 0.
                v_row[0] = i + 1;
                if (v.ma_dvi == "300" || v.ma_dvi == "990")
                {
                    v_row["quan_huyen"] = v_tbi.Rows[i]["quan_huyen"].ToString();
                }
                // Source columns 1 to 5 are copied by position. The procedure must therefore
                // return so_hieu, ma_kh, kluong, tinh and ghi_chu in that order, right after its
                // first column.
                v_row[1] = v_tbi.Rows[i][1].ToString();
                v_row[2] = v_tbi.Rows[i][2].ToString();
                v_row[3] = v_tbi.Rows[i][3].ToString();
                v_row[4] = v_tbi.Rows[i][4].ToString();
                v_row[5] = v_tbi.Rows[i][5].ToString();
                if ((v.ma_dvi == "200" || v.ma_dvi == "210" || v.ma_dvi == "230" || v.ma_dvi == "141" || v.ma_dvi == "148" || v.ma_dvi == "142" || v.ma_dvi == "250" || v.ma_dvi == "251"
                    || v.ma_dvi == "252" || v.ma_dvi == "253" || v.ma_dvi == "254" || v.ma_dvi == "255" || v.ma_dvi == "531" || v.ma_dvi == "530" || v.ma_dvi == "610" || v.ma_dvi == "611"
                    || v.ma_dvi == "630" || v.ma_dvi == "631" || v.ma_dvi == "650" || v.ma_dvi == "651" || v.ma_dvi == "260" || v.ma_dvi == "261" || v.ma_dvi == "262" || v.ma_dvi == "570" || v.ma_dvi == "571" || v.ma_dvi == "572" || v.ma_dvi == "710"
                    || v.ma_dvi == "550" || v.ma_dvi == "720" || v.ma_dvi == "590" || v.ma_dvi == "730" || v.ma_dvi == "740"
                    || v.ma_dvi == "741" || v.ma_dvi == "743" || v.ma_dvi == "680" || v.ma_dvi == "681" || v.ma_dvi == "682" || v.ma_dvi == "683" || v.ma_dvi == "684" || v.ma_dvi == "685" || v.ma_dvi == "150" || v.ma_dvi == "260" || v.ma_dvi == "300"
                    || v.ma_dvi == "460" || v.ma_dvi == "360" || v.ma_dvi == "642" || v.ma_dvi == "320" || v.ma_dvi == "620" || v.ma_dvi == "470" || v.ma_dvi == "380" || v.ma_dvi == "390" || v.ma_dvi == "400" || v.ma_dvi == "401" || v.ma_dvi == "402" || v.ma_dvi == "290"
                    || v.ma_dvi == "420" || v.ma_dvi == "430" || v.ma_dvi == "460" || v.ma_dvi == "310" || v.ma_dvi == "450" || v.ma_dvi == "190" || v.ma_dvi == "500" || v.ma_dvi == "330" || v.ma_dvi == "331" || v.ma_dvi == "332" || v.ma_dvi == "280"
                    || v.ma_dvi == "340" || v.ma_dvi == "510" || v.ma_dvi == "660" || v.ma_dvi == "460" || v.ma_dvi == "850" || v.ma_dvi == "210" || v.ma_dvi == "900" || v.ma_dvi == "920" || v.ma_dvi == "580" || v.ma_dvi == "890"
                    || v.ma_dvi == "510" || v.ma_dvi == "350" || v.ma_dvi == "351" || v.ma_dvi == "930" || v.ma_dvi == "130" || v.ma_dvi == "950" || v.ma_dvi == "490" || v.ma_dvi == "640" || v.ma_dvi == "641"
                    || v.ma_dvi == "642" || v.ma_dvi == "643" || v.ma_dvi == "650" || v.ma_dvi == "651" || v.ma_dvi == "520" || v.ma_dvi == "160" || v.ma_dvi == "170" || v.ma_dvi == "120" || v.ma_dvi == "710" || v.ma_dvi == "550"
                    || v.ma_dvi == "990" || v.ma_dvi == "803" || v.ma_dvi == "802" || v.ma_dvi == "804" || b_kieu_cty == "740" || v.ma_dvi == "750" || v.ma_dvi == "780" || v.ma_dvi == "700" || v.ma_dvi == "840" || v.ma_dvi == "841" || v.ma_dvi == "842"
                    || v.ma_dvi == "860" || v.ma_dvi == "861")
                    )
                {
                    // Positions 6 and 7 are copied by index from source columns 6 and 7. The rest
                    // are copied by name, so the procedure's column order matters only for those
                    // first two.
                    v_row[6] = v_tbi.Rows[i][6].ToString();
                    v_row[7] = v_tbi.Rows[i][7].ToString();
                    v_row[8] = v_tbi.Rows[i]["ten_kh"].ToString();
                    v_row[9] = v_tbi.Rows[i]["ten_nnhan"].ToString();
                    v_row[10] = v_tbi.Rows[i]["dt_nnhan"].ToString();
                    v_row[11] = v_tbi.Rows[i]["loai_thu"].ToString();
                }
                if (v.ma_dvi == "650" || v.ma_dvi == "651" || v.ma_dvi == "710" || v.ma_dvi == "550" || v.ma_dvi == "590" || v.ma_dvi == "730" || v.ma_dvi == "740"
                    || v.ma_dvi == "741" || v.ma_dvi == "743" || v.ma_dvi == "680" || v.ma_dvi == "681" || v.ma_dvi == "682" || v.ma_dvi == "683" || v.ma_dvi == "684" || v.ma_dvi == "685" || v.ma_dvi == "150" || v.ma_dvi == "260" || v.ma_dvi == "300"
                    || v.ma_dvi == "460" || v.ma_dvi == "360" || v.ma_dvi == "642" || v.ma_dvi == "320" || v.ma_dvi == "620" || v.ma_dvi == "470" || v.ma_dvi == "380" || v.ma_dvi == "390" || v.ma_dvi == "400" || v.ma_dvi == "401" || v.ma_dvi == "402" || v.ma_dvi == "290"
                    || v.ma_dvi == "420" || v.ma_dvi == "430" || v.ma_dvi == "310" || v.ma_dvi == "450" || v.ma_dvi == "460" || v.ma_dvi == "190" || v.ma_dvi == "500" || v.ma_dvi == "330" || v.ma_dvi == "331" || v.ma_dvi == "332" || v.ma_dvi == "280"
                    || v.ma_dvi == "340" || v.ma_dvi == "510" || v.ma_dvi == "850" || v.ma_dvi == "210" || v.ma_dvi == "900" || v.ma_dvi == "910" || v.ma_dvi == "920" || v.ma_dvi == "890" || v.ma_dvi == "580" || v.ma_dvi == "610"
                    || v.ma_dvi == "510" || v.ma_dvi == "350" || v.ma_dvi == "351" || v.ma_dvi == "930" || v.ma_dvi == "130" || v.ma_dvi == "950" || v.ma_dvi == "490" || v.ma_dvi == "640" || v.ma_dvi == "641"
                    || v.ma_dvi == "642" || v.ma_dvi == "643" || v.ma_dvi == "520" || v.ma_dvi == "160" || v.ma_dvi == "170" || v.ma_dvi == "120" || v.ma_dvi == "710" || v.ma_dvi == "550"
                    || v.ma_dvi == "990" || b_kieu_cty == "740" || v.ma_dvi == "860" || v.ma_dvi == "861" || v.ma_dvi == "840" || v.ma_dvi == "841" || v.ma_dvi == "842")
                {
                    // Positions 12 to 15 are the columns added in the second header block.
                    // Position 16, the int barcode column, is not written here.
                    v_row[12] = v_tbi.Rows[i]["dthoai_gui"].ToString();
                    v_row[13] = v_tbi.Rows[i]["tien_thu"].ToString();
                    v_row[14] = v_tbi.Rows[i]["tien_cod"].ToString();
                    v_row[15] = v_tbi.Rows[i]["ttdn"].ToString();
                    // For these three codes, positions 17 and 18 are the loai_bp and sokien
                    // columns added earlier, since they come right after the five columns at 12 to
                    // 16.
                    if (v.ma_dvi == "620" || v.ma_dvi == "210" || v.ma_dvi == "120")
                    {
                        v_row[17] = v_tbi.Rows[i]["loai_bp"].ToString();
                        v_row[18] = v_tbi.Rows[i]["sokien"].ToString();
                    }
                    if (v.ma_dvi == "590")
                        v_row[17] = v_tbi.Rows[i]["loai_bp"].ToString();
                }
                if (v.ma_dvi == "590")
                {
                    v_row[18] = v_tbi.Rows[i]["dthu"].ToString();
                }
                if ((v.ma_dvi == "500" || v.ma_dvi == "490" || v.ma_dvi == "650" || v.ma_dvi == "651" || v.ma_dvi == "640" || v.ma_dvi == "641" || v.ma_dvi == "642" || v.ma_dvi == "643"))
                {
                    // These codes get their extra columns written by name, so their place in the
                    // column order does not matter.
                    v_row["loai_bp"] = v_tbi.Rows[i]["loai_bp"].ToString();
                    v_row["dvu"] = v_tbi.Rows[i]["dvu"].ToString();
                    v_row["ngay_ht"] = v_tbi.Rows[i]["ngay_ht"].ToString();
                }

                if ((v.ma_dvi == "840" || v.ma_dvi == "841" || v.ma_dvi == "842"))
                {
                    // If the source has no cty_nhan column, the error is swallowed and that cell
                    // is left empty.
                    try
                    {
                        v_row["cty_nhan"] = v_tbi.Rows[i]["cty_nhan"].ToString();
                    }
                    catch
                    {
                    }
                }

                // AcceptChanges marks each added row as unchanged. The table is only copied and
                // read after this, so the row states do not alter the output.
                v_tbi_bk.Rows.Add(v_row);
                v_tbi_bk.AcceptChanges();
            }



            // This branch and the three that follow output the raw source table instead of
            // v_tbi_bk, so the reshaped table built above is discarded for those codes.
            if (v.ma_dvi == "560")
            {
                //loi xuat excel si tau nhan stt tu store DB
                for (int k_i = 0; k_i < v_tbi.Rows.Count; k_i++)
                {
                    // Renumbers column 0 of the source from 1 upward, so the exported sequence
                    // does not come from the database.
                    v_tbi.Rows[k_i][0] = ((int)(k_i + 1)).ToString();
                }
                v_tbi_2 = v_tbi.Copy();
            }
            else if ((v.ma_dvi == "740" || v.ma_dvi == "741" || v.ma_dvi == "743") && dr_mau.SelectedIndex == 1)
            {
                for (int k_i = 0; k_i < v_tbi.Rows.Count; k_i++)
                {
                    // Wraps so_hieu in asterisks in place for codes 740, 741 and 743 when dr_mau
                    // index 1 is selected. For example, "AB123" becomes "*AB123*".
                    v_tbi.Rows[k_i]["so_hieu"] = "*" + v_tbi.Rows[k_i]["so_hieu"].ToString() + "*";
                }
                v_tbi_2 = v_tbi.Copy();
            }
            else if (v.ma_dvi == "300" && dr_mau.SelectedIndex == 1)
            {
                // Adds a new text column to the source table. If the procedure already returns a
                // column named barcode, Columns.Add throws, and nothing here catches it.
                v_tbi.Columns.Add("barcode", typeof(string));
                int i = 0;
                while (i < v_tbi.Rows.Count)
                {
                    try
                    {
                        // The per-row try skips a row whose so_hieu cannot be read and leaves its
                        // barcode empty, without stopping the loop.
                        v_tbi.Rows[i]["barcode"] = "*" + v_tbi.Rows[i]["so_hieu"].ToString() + "*";
                    }
                    catch
                    {
                    }
                    i += 1;
                }
                v_tbi_2 = v_tbi.Copy();
            }
            else if (v.ma_dvi == "860" || v.ma_dvi == "861" || v.ma_dvi == "840" || v.ma_dvi == "841" || v.ma_dvi == "842")
            {
                // For codes 860, 861 and 840 to 842 the raw table is output with a barcode column
                // added, whatever dr_mau shows.
                v_tbi.Columns.Add("barcode", typeof(string));
                int i = 0;
                while (i < v_tbi.Rows.Count)
                {
                    try
                    {
                        // stt and barcode share one try. If writing stt fails, for example when
                        // the source has no stt column, that row's barcode is skipped as well.
                        v_tbi.Rows[i]["stt"] = i + 1;
                        v_tbi.Rows[i]["barcode"] = "*" + v_tbi.Rows[i]["so_hieu"].ToString() + "*";
                    }
                    catch
                    {
                    }
                    i += 1;
                }
                v_tbi_2 = v_tbi.Copy();
            }
            else
                v_tbi_2 = v_tbi_bk.Copy();

            // The detail table is named BK inside v_ds, and the header table below is named CH.
            v_tbi_2.TableName = "BK";
            v_ds.Tables.Add(v_tbi_2);
            //CHI TIET
            string vt3_ctu = ma_dtac.Text;
            DataTable v_tbi_ct = new DataTable();
            // Header table with exactly one row. Its first five columns, tinh, tong, ngay_ht,
            // ten_dvi and ten_bc, are always present and are written by position.
            v_tbi_ct.TableName = "CH";
            v_tbi_ct.Columns.Add("tinh", typeof(string));
            v_tbi_ct.Columns.Add("tong", typeof(string));
            v_tbi_ct.Columns.Add("ngay_ht", typeof(string));
            v_tbi_ct.Columns.Add("ten_dvi", typeof(string));
            v_tbi_ct.Columns.Add("ten_bc", typeof(string));
            if (v.ma_dvi == "200" || v.ma_dvi == "210")
            {
                // For codes 200 and 210, nv_phat sits at position 5. Any column added after it
                // moves one place to the right.
                v_tbi_ct.Columns.Add("nv_phat", typeof(string));
            }
            if ((v.ma_dvi == "560" || v.ma_dvi == "141" || v.ma_dvi == "230" || v.ma_dvi == "148" || v.ma_dvi == "142" || v.ma_dvi == "250" || v.ma_dvi == "251" ||
                v.ma_dvi == "252" || v.ma_dvi == "253" || v.ma_dvi == "254" || v.ma_dvi == "255" || v.ma_dvi == "531" || v.ma_dvi == "530" || v.ma_dvi == "610" || v.ma_dvi == "611"
                || v.ma_dvi == "630" || v.ma_dvi == "631" || v.ma_dvi == "650" || v.ma_dvi == "651" || v.ma_dvi == "260" || v.ma_dvi == "261" || v.ma_dvi == "262" || v.ma_dvi == "570" || v.ma_dvi == "571" || v.ma_dvi == "572" || v.ma_dvi == "710"
                || v.ma_dvi == "550" || v.ma_dvi == "720" || v.ma_dvi == "590" || v.ma_dvi == "730" || v.ma_dvi == "740"
                || v.ma_dvi == "741" || v.ma_dvi == "743" || v.ma_dvi == "680" || v.ma_dvi == "681" || v.ma_dvi == "682" || v.ma_dvi == "683" || v.ma_dvi == "684" || v.ma_dvi == "685" || v.ma_dvi == "150" || v.ma_dvi == "260" || v.ma_dvi == "300"
                || v.ma_dvi == "460" || v.ma_dvi == "360" || v.ma_dvi == "300" || v.ma_dvi == "642" || v.ma_dvi == "320" || v.ma_dvi == "620" || v.ma_dvi == "470" || v.ma_dvi == "380" || v.ma_dvi == "390" || v.ma_dvi == "400" || v.ma_dvi == "401" || v.ma_dvi == "402" || v.ma_dvi == "290"
                || v.ma_dvi == "420" || v.ma_dvi == "430" || v.ma_dvi == "310" || v.ma_dvi == "450" || v.ma_dvi == "460" || v.ma_dvi == "190" || v.ma_dvi == "500" || v.ma_dvi == "330" || v.ma_dvi == "331" || v.ma_dvi == "332" || v.ma_dvi == "280"
                || v.ma_dvi == "340" || v.ma_dvi == "510" || v.ma_dvi == "660" || v.ma_dvi == "460" || v.ma_dvi == "850" || v.ma_dvi == "210" || v.ma_dvi == "920" || v.ma_dvi == "900" || v.ma_dvi == "910" || v.ma_dvi == "890" || v.ma_dvi == "510"
                || v.ma_dvi == "350" || v.ma_dvi == "351" || v.ma_dvi == "930" || v.ma_dvi == "130" || v.ma_dvi == "950" || v.ma_dvi == "490" || v.ma_dvi == "640" || v.ma_dvi == "641"
                || v.ma_dvi == "642" || v.ma_dvi == "643" || v.ma_dvi == "650" || v.ma_dvi == "651" || v.ma_dvi == "520" || v.ma_dvi == "160" || v.ma_dvi == "170" || v.ma_dvi == "120" || v.ma_dvi == "710" || v.ma_dvi == "550"
                || v.ma_dvi == "990" || b_kieu_cty == "740" || v.ma_dvi == "780" || v.ma_dvi == "700" || v.ma_dvi == "840" || v.ma_dvi == "841" || v.ma_dvi == "842" || v.ma_dvi == "860"
                || v.ma_dvi == "861") && b_so_cot == 1)
            {
                // Wide-layout summary columns: list number, total weight, parcel count, partner
                // and list barcode, added only when b_so_cot is 1 and the code is listed.
                v_tbi_ct.Columns.Add("so_bke", typeof(string));
                v_tbi_ct.Columns.Add("tong_kl", typeof(string));
                v_tbi_ct.Columns.Add("tong_sl", typeof(string));
                v_tbi_ct.Columns.Add("dtac", typeof(string));
                v_tbi_ct.Columns.Add("barcode", typeof(string));
                if (v.ma_dvi == "620")
                {
                    v_tbi_ct.Columns.Add("tong_cod", typeof(string));
                    v_tbi_ct.Columns.Add("tong_kien", typeof(string));
                }
            }
            if (v.ma_dvi == "650" || v.ma_dvi == "651")
            {
                v_tbi_ct.Columns.Add("tong_thu", typeof(string));
                v_tbi_ct.Columns.Add("tong_cod", typeof(string));
            }
            if (v.ma_dvi == "640")
            {
                v_tbi_ct.Columns.Add("tong_thu", typeof(string));
                v_tbi_ct.Columns.Add("tong_cod", typeof(string));
            }
            // These three are always added and always written by name, so their position never
            // matters.
            v_tbi_ct.Columns.Add("ten_bke", typeof(string));
            v_tbi_ct.Columns.Add("ngay_dk_den", typeof(string));
            v_tbi_ct.Columns.Add("nsd", typeof(string));
            if (v.ma_dvi == "210")
            {
                // Bill counts for code 210, taken later from the procedure's third result table.
                v_tbi_ct.Columns.Add("bill_cod", typeof(int));
                v_tbi_ct.Columns.Add("bill_ht", typeof(int));
                v_tbi_ct.Columns.Add("bill_th", typeof(int));
                v_tbi_ct.Columns.Add("kvuc_bta", typeof(string));
            }

            if (v.ma_dvi == "750")
            {
                v_tbi_ct.Columns.Add("ghi_chu", typeof(string));
            }


            // Adds the single header row. Every later write targets Rows[0].
            v_tbi_ct.Rows.Add();
            v_tbi_ct.Rows[0][0] = vt3_ctu;
            // tong is the number of source rows. For example, 25 parcels give "25".
            v_tbi_ct.Rows[0][1] = v_tbi.Rows.Count;
            v_tbi_ct.Rows[0][2] = ngay_ht.Text;
            v_tbi_ct.Rows[0][3] = v.ten_dvi;
            v_tbi_ct.Rows[0][4] = "BẢN KÊ ĐỐI TÁC";
            try
            {
                if (v.ma_dvi == "330" || v.ma_dvi == "331")
                {
                    // For codes 330 and 331 the fixed title is replaced by ten_nsd from the
                    // procedure's second table. If that table or its first row is missing, the try
                    // keeps the fixed title.
                    v_tbi_ct.Rows[0][4] = v_ds_ngay.Tables[1].Rows[0]["ten_nsd"].ToString();
                }
            }
            catch { }

            // Fills the wide summary only under the same code and b_so_cot == 1 test that added
            // its columns above. These writes are positional, so they depend on the exact column
            // order built earlier.
            if ((v.ma_dvi == "560" || v.ma_dvi == "141" || v.ma_dvi == "230" || v.ma_dvi == "142" || v.ma_dvi == "148" || v.ma_dvi == "251" || v.ma_dvi == "250" || v.ma_dvi == "252" || v.ma_dvi == "253" || v.ma_dvi == "254" || v.ma_dvi == "255" ||
                v.ma_dvi == "530" || v.ma_dvi == "531" || v.ma_dvi == "610" || v.ma_dvi == "611" || v.ma_dvi == "630" || v.ma_dvi == "631" || v.ma_dvi == "650" || v.ma_dvi == "651" || v.ma_dvi == "260" || v.ma_dvi == "261" || v.ma_dvi == "262" || v.ma_dvi == "570" || v.ma_dvi == "571" || v.ma_dvi == "572"
                || v.ma_dvi == "720" || v.ma_dvi == "590" || v.ma_dvi == "730" || v.ma_dvi == "740"
                || v.ma_dvi == "741" || v.ma_dvi == "743" || v.ma_dvi == "680" || v.ma_dvi == "681" || v.ma_dvi == "682" || v.ma_dvi == "683" || v.ma_dvi == "684" || v.ma_dvi == "685" || v.ma_dvi == "150" || v.ma_dvi == "260" || v.ma_dvi == "300" || v.ma_dvi == "460"
                || v.ma_dvi == "360" || v.ma_dvi == "642" || v.ma_dvi == "320" || v.ma_dvi == "620" || v.ma_dvi == "470" || v.ma_dvi == "380" || v.ma_dvi == "390" || v.ma_dvi == "400" || v.ma_dvi == "401" || v.ma_dvi == "402" || v.ma_dvi == "290"
                || v.ma_dvi == "420" || v.ma_dvi == "430" || v.ma_dvi == "310" || v.ma_dvi == "450" || v.ma_dvi == "190" || v.ma_dvi == "500" || v.ma_dvi == "330" || v.ma_dvi == "331" || v.ma_dvi == "332" || v.ma_dvi == "280"
                || v.ma_dvi == "340" || v.ma_dvi == "660" || v.ma_dvi == "460" || v.ma_dvi == "850" || v.ma_dvi == "210" || v.ma_dvi == "900" || v.ma_dvi == "920" || v.ma_dvi == "910" || v.ma_dvi == "890" || v.ma_dvi == "510"
                || v.ma_dvi == "350" || v.ma_dvi == "351" || v.ma_dvi == "930" || v.ma_dvi == "130" || v.ma_dvi == "950" || v.ma_dvi == "490" || v.ma_dvi == "640" || v.ma_dvi == "641"
                || v.ma_dvi == "642" || v.ma_dvi == "643" || v.ma_dvi == "650" || v.ma_dvi == "651" || v.ma_dvi == "520" || v.ma_dvi == "160" || v.ma_dvi == "170" || v.ma_dvi == "120" || v.ma_dvi == "710" || v.ma_dvi == "550"
                || b_kieu_cty == "740" || v.ma_dvi == "990" || v.ma_dvi == "780" || v.ma_dvi == "700" || v.ma_dvi == "860" || v.ma_dvi == "861" || v.ma_dvi == "840" || v.ma_dvi == "841"
                || v.ma_dvi == "842") && b_so_cot == 1)
            {
                v_tbi_ct.Rows[0][5] = b_so_bke;
                // Total weight is the result of bang.Fn_TIM_TONG over the kluong column of the raw
                // source table v_tbi, not of the reshaped copy.
                v_tbi_ct.Rows[0][6] = bang.Fn_TIM_TONG(v_tbi, "kluong");
                v_tbi_ct.Rows[0][7] = v_tbi.Rows.Count;
                try
                {
                    v_tbi_ct.Rows[0][8] = vt3_ctu;
                    // The list number is wrapped in asterisks like the parcel codes. For example,
                    // "BK01" becomes "*BK01*".
                    v_tbi_ct.Rows[0][9] = "*" + b_so_bke + "*";
                }
                catch { }
                if (v.ma_dvi == "620")
                {
                    // The 620 totals read tien_cod and sokien from v_tbi, where empty sokien
                    // values were already set to "1" in the loop.
                    v_tbi_ct.Rows[0][10] = bang.Fn_TIM_TONG(v_tbi, "tien_cod");
                    v_tbi_ct.Rows[0][11] = bang.Fn_TIM_TONG(v_tbi, "sokien");
                }
            }
            v_tbi_ct.Rows[0]["ten_bke"] = ten_ctu.Text;
            v_tbi_ct.Rows[0]["ngay_dk_den"] = v_ngay_dk;
            try
            {
                // nsd is taken from the first source row, which exists because of the empty check.
                // The try covers a source without an nsd column.
                v_tbi_ct.Rows[0]["nsd"] = v_tbi.Rows[0]["nsd"].ToString();
            }
            catch { }
            if (v.ma_dvi == "210")
            {
                // Requires code 210's procedure to return a third table with at least one row,
                // because these reads are not wrapped in a try.
                v_tbi_ct.Rows[0]["bill_cod"] = v_ds_ngay.Tables[2].Rows[0]["bill_cod"].ToString();
                v_tbi_ct.Rows[0]["bill_ht"] = v_ds_ngay.Tables[2].Rows[0]["bill_ht"].ToString();
                v_tbi_ct.Rows[0]["bill_th"] = v_ds_ngay.Tables[2].Rows[0]["bill_th"].ToString();
                v_tbi_ct.Rows[0]["kvuc_bta"] = v_ds_ngay.Tables[2].Rows[0]["kvuc_bta"].ToString();
            }

            if (v.ma_dvi == "750")
            {
                // For code 750, a note is shown only when the partner value is exactly "EMS". Any
                // other value clears the note.
                if (ma_dtac.Value.ToString() == "EMS")
                {
                    v_tbi_ct.Rows[0]["ghi_chu"] = "(Bảng kê đã bao gồm VAT + PPXD)";
                }

                else
                {
                    v_tbi_ct.Rows[0]["ghi_chu"] = "";
                }
            }

            v_ds.Tables.Add(v_tbi_ct);
            // Excel
            string v_tdoc = "bd3_dtac";
            try
            {
                System.Data.DataTable vdt = Cthuvien.dbsql.Fdt_LKE("BD3_DTAC", "PBP_KIEU_BC");
                v_tdoc = vdt.Rows[0]["ten_bc"].ToString();
            }
            catch
            {
            }
            // When dr_mau is visible, a non-zero index is appended to the name. For example,
            // "bd3_dtac" with index 1 becomes "bd3_dtac_1", and ".xml" or ".rpt" is added
            // afterwards.
            if (dr_mau.Visible == true)
            {
                try
                {
                    string v_doitac = dr_mau.SelectedIndex.ToString();
                    if (v_doitac != "0")
                    {
                        v_tdoc += "_" + v_doitac;
                    }
                }
                catch
                {
                }
            }
            // v_rt is passed by reference to the Excel routines. This method does not read it
            // afterwards.
            string v_rt = "";
            if (b_kieu_in == "E")
            {
                try
                {
                    // Both numbers stay 0 unless v.ten_db and v.ten_dbo parse as floats. Because
                    // both parses share one try, a failure on the second leaves the first already
                    // set.
                    float dbo = 0;
                    float db = 0;
                    try
                    {
                        dbo = float.Parse(v.ten_db);
                        db = float.Parse(v.ten_dbo);
                    }
                    catch
                    {
                    }
                    // Excel export uses the .xml template under the output/ folder, passing the
                    // server name v.ten_sv and the two parsed numbers.
                    c_excelmau.InputExcel(v_ds, v_tdoc + ".xml", "output/", ref v_rt, v.ten_sv, dbo, db, 0, 0);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }

            }
            else
                if (b_kieu_in == "I")
            {
                try
                {

                    float dbo = 0;
                    float db = 0;
                    try
                    {
                        dbo = float.Parse(v.ten_db);
                        db = float.Parse(v.ten_dbo);
                    }
                    catch
                    {
                    }
                    // Same arguments as the export branch, but sent to PrintExcel instead of
                    // InputExcel.
                    c_excelmau.PrintExcel(v_ds, v_tdoc + ".xml", "output/", ref v_rt, v.ten_sv, dbo, db, 0, 0);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }

            }
            else
            {
                // ReSharper disable once LocalizableElement
                QuameFen.BC_KT v_kpi = new QuameFen.BC_KT(v_ds, v_tdoc + ".rpt", "");
                // Shows the report window without blocking, so the method returns while the window
                // stays open.
                v_kpi.Show();
            }
        }
    }
}
