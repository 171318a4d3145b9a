/*
 * Builds one partner handover list from the shipments stored under a single list number and sends
 * it to an Excel template, to print, or to an on-screen report. It reads the shipments into a raw
 * table. The user's unit code (ma_dvi) and the b_so_cot flag decide which columns go into a detail
 * table, or whether the raw table is passed on directly. A one-row header table then gets the
 * partner, counts, totals, list name, date and a barcode string. Both tables go into one DataSet
 * whose template name comes from a lookup plus the selected dr_mau layout.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace transporter.Forms.KT
{
    public partial class dieu_phoi_239 : Cthuvien.fnhap
    {
        /// <summary>
        /// b_kieu_in picks the output: "E" fills the Excel template, "I" prints it, and any other
        /// value opens the report form. b_so_cot equal to 1 enables the extended detail and header
        /// columns for the listed units. b_so_bke is the list number used for the query, the
        /// header's so_bke and the header barcode.
        /// </summary>
        private void bd3_doitac(string b_kieu_in, int b_so_cot, string b_so_bke)
        {
            // s_nsd supplies ma_dvi, which drives every column choice below, plus ten_dvi for the
            // header and the ten_sv, ten_db and ten_dbo values passed to the Excel calls.
            Cthuvien.se.se_nsd s_nsd = Cthuvien.se.Fse_KTRA();

            // ds ends up holding two tables, the detail table "BK" and the header table "CH". tds
            // keeps every result table of the query, because the header later reads its second and
            // third tables for some units.
            DataSet ds = new DataSet();
            DataSet tds = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();
            string ten_bke = ten_ctu.Text;
            string ngay_ht1 = ngay_dk_den.Text;
            // The last element carries the list number to the query; the other positions are
            // passed through unchanged.
            object[] v_a = { "", "0", "0", "0", "", "1", "", b_so_bke };
            try
            {
                // Names the listing that Cthuvien.dbsql.Fds_LKE runs; its first result table holds
                // one row per shipment.
                string lmavung = "CPN_DTAC_BK_CT_DPHOI";
                tds = Cthuvien.dbsql.Fds_LKE(v_a, lmavung);
                dt = tds.Tables[0];
                // Returning on an empty result means all later code can read dt.Rows[0] without
                // checking the row count first.
                if (dt.Rows.Count == 0)
                {
                    MessageBox.Show("Không có số liệu");
                    return;
                }
            }
            catch (Exception ex)
            {
                // A failed query shows its message and stops before any table is built, so nothing
                // is exported or shown.
                MessageBox.Show("Lỗi: " + ex.Message);
                return;
            }
            // The six base columns at positions 0–5 always exist. Later blocks append columns in a
            // fixed order, and the loop below fills many of them by position. Adding or reordering
            // a column here shifts every later positional write.
            var dtemp = new DataTable();
            dtemp.Columns.Add("stt", typeof(string));
            dtemp.Columns.Add("so_hieu", typeof(string));
            dtemp.Columns.Add("ma_kh", typeof(string));
            dtemp.Columns.Add("kluong", typeof(string));
            dtemp.Columns.Add("tinh", typeof(string));
            dtemp.Columns.Add("ghi_chu", typeof(string));
            // Positions 6–11 (bill_dtac through loai_thu) are added only when the unit is listed
            // here and b_so_cot is 1. The class member b_kieu_cty equal to "740" also admits the
            // block, whatever ma_dvi is.
            if ((s_nsd.ma_dvi == "200" || s_nsd.ma_dvi == "141" || s_nsd.ma_dvi == "148" || s_nsd.ma_dvi == "142" || s_nsd.ma_dvi == "210"
                || s_nsd.ma_dvi == "230" || s_nsd.ma_dvi == "250" || s_nsd.ma_dvi == "251" || s_nsd.ma_dvi == "252" || s_nsd.ma_dvi == "253" || s_nsd.ma_dvi == "254"
                || s_nsd.ma_dvi == "255" || s_nsd.ma_dvi == "530" || s_nsd.ma_dvi == "531" || s_nsd.ma_dvi == "610" || s_nsd.ma_dvi == "611" || s_nsd.ma_dvi == "630"
                || s_nsd.ma_dvi == "631" || s_nsd.ma_dvi == "650" || s_nsd.ma_dvi == "651" || s_nsd.ma_dvi == "260" || s_nsd.ma_dvi == "261" || s_nsd.ma_dvi == "262"
                || s_nsd.ma_dvi == "570" || s_nsd.ma_dvi == "571" || s_nsd.ma_dvi == "572" || s_nsd.ma_dvi == "710" || s_nsd.ma_dvi == "550" || s_nsd.ma_dvi == "550" || s_nsd.ma_dvi == "720"
                || s_nsd.ma_dvi == "590" || s_nsd.ma_dvi == "730" || s_nsd.ma_dvi == "740" || s_nsd.ma_dvi == "741" || s_nsd.ma_dvi == "743" || s_nsd.ma_dvi == "680" || s_nsd.ma_dvi == "681"
                || s_nsd.ma_dvi == "682" || s_nsd.ma_dvi == "683" || s_nsd.ma_dvi == "684" || s_nsd.ma_dvi == "685" || s_nsd.ma_dvi == "150" || s_nsd.ma_dvi == "260" || s_nsd.ma_dvi == "300"
                || s_nsd.ma_dvi == "460" || s_nsd.ma_dvi == "360" || s_nsd.ma_dvi == "642" || s_nsd.ma_dvi == "320" || s_nsd.ma_dvi == "340"|| s_nsd.ma_dvi == "620"|| s_nsd.ma_dvi == "470"
                || s_nsd.ma_dvi == "380" || s_nsd.ma_dvi == "390"|| s_nsd.ma_dvi == "400"|| s_nsd.ma_dvi == "401"|| s_nsd.ma_dvi == "402" || s_nsd.ma_dvi == "290" || s_nsd.ma_dvi == "420"
                || s_nsd.ma_dvi == "430" || s_nsd.ma_dvi == "310" || s_nsd.ma_dvi == "450" || s_nsd.ma_dvi == "460" || s_nsd.ma_dvi == "190" || s_nsd.ma_dvi == "500" || s_nsd.ma_dvi == "460"
                || s_nsd.ma_dvi == "330" || s_nsd.ma_dvi == "331" || s_nsd.ma_dvi == "332" || s_nsd.ma_dvi == "280" || s_nsd.ma_dvi == "510" || s_nsd.ma_dvi == "660" || s_nsd.ma_dvi == "460" || s_nsd.ma_dvi == "850"
                || s_nsd.ma_dvi == "210" || s_nsd.ma_dvi == "900" || s_nsd.ma_dvi == "910" || s_nsd.ma_dvi == "920" || s_nsd.ma_dvi == "890" || s_nsd.ma_dvi == "580" || s_nsd.ma_dvi == "610"
                || s_nsd.ma_dvi == "510" || s_nsd.ma_dvi == "350" || s_nsd.ma_dvi == "351" || s_nsd.ma_dvi == "190" || s_nsd.ma_dvi == "930" || s_nsd.ma_dvi == "130" || s_nsd.ma_dvi == "950"
                || s_nsd.ma_dvi == "490" || s_nsd.ma_dvi == "640" || s_nsd.ma_dvi == "641" || s_nsd.ma_dvi == "642" || s_nsd.ma_dvi == "650" || s_nsd.ma_dvi == "651" || s_nsd.ma_dvi == "520"
                || s_nsd.ma_dvi == "160" || s_nsd.ma_dvi == "170" || s_nsd.ma_dvi == "120" || s_nsd.ma_dvi == "710" || s_nsd.ma_dvi == "550" || s_nsd.ma_dvi == "990" || s_nsd.ma_dvi=="802" || s_nsd.ma_dvi=="804"|| s_nsd.ma_dvi=="803"|| b_kieu_cty=="740"|| s_nsd.ma_dvi == "750"
                || s_nsd.ma_dvi == "780" || s_nsd.ma_dvi == "700" || s_nsd.ma_dvi=="840" || s_nsd.ma_dvi=="841" || s_nsd.ma_dvi=="842"|| s_nsd.ma_dvi=="860" || s_nsd.ma_dvi=="861")
                && b_so_cot == 1)
            {
                dtemp.Columns.Add("bill_dtac", typeof(string));
                dtemp.Columns.Add("dchi", typeof(string));
                dtemp.Columns.Add("ten_kh", typeof(string));
                dtemp.Columns.Add("ten_nnhan", typeof(string));
                dtemp.Columns.Add("dt_nnhan", typeof(string));
                dtemp.Columns.Add("loai_thu", typeof(string));
            }
            // Appends five columns at the next positions without testing b_so_cot. With the
            // previous block present they sit at 12–16. ttdn and barcode are typed int, so the
            // strings copied into ttdn must convert to a number.
            if (
                s_nsd.ma_dvi == "650" || s_nsd.ma_dvi == "651" || s_nsd.ma_dvi == "710" || s_nsd.ma_dvi == "550"
                || s_nsd.ma_dvi == "590" || s_nsd.ma_dvi == "730" || s_nsd.ma_dvi == "740" || s_nsd.ma_dvi == "741" || s_nsd.ma_dvi == "743" || s_nsd.ma_dvi == "680" || s_nsd.ma_dvi == "681"
                || s_nsd.ma_dvi == "682" || s_nsd.ma_dvi == "683" || s_nsd.ma_dvi == "684" || s_nsd.ma_dvi == "685" || s_nsd.ma_dvi == "150" || s_nsd.ma_dvi == "260" || s_nsd.ma_dvi == "300"
                || s_nsd.ma_dvi == "360" || s_nsd.ma_dvi == "642" || s_nsd.ma_dvi == "320" || s_nsd.ma_dvi == "620" || s_nsd.ma_dvi == "470" || s_nsd.ma_dvi == "380" || s_nsd.ma_dvi == "390"
                || s_nsd.ma_dvi == "400" || s_nsd.ma_dvi == "401" || s_nsd.ma_dvi == "402" || s_nsd.ma_dvi == "290" || s_nsd.ma_dvi == "420" || s_nsd.ma_dvi == "430" || s_nsd.ma_dvi == "310"
                || s_nsd.ma_dvi == "450" || s_nsd.ma_dvi == "460" || s_nsd.ma_dvi == "190" || s_nsd.ma_dvi == "500" || s_nsd.ma_dvi == "330" || s_nsd.ma_dvi == "331" || s_nsd.ma_dvi == "332" || s_nsd.ma_dvi == "280"
                || s_nsd.ma_dvi == "340" || s_nsd.ma_dvi == "510" || s_nsd.ma_dvi == "850" || s_nsd.ma_dvi == "210" || s_nsd.ma_dvi == "900" || s_nsd.ma_dvi == "910" || s_nsd.ma_dvi == "920" || s_nsd.ma_dvi == "890"
                || s_nsd.ma_dvi == "580" || s_nsd.ma_dvi == "610" || s_nsd.ma_dvi == "510" || s_nsd.ma_dvi == "350" || s_nsd.ma_dvi == "351" || s_nsd.ma_dvi == "190" || s_nsd.ma_dvi == "930"
                || s_nsd.ma_dvi == "130" || s_nsd.ma_dvi == "950" || s_nsd.ma_dvi == "490" || s_nsd.ma_dvi == "640" || s_nsd.ma_dvi == "641" || s_nsd.ma_dvi == "642" || s_nsd.ma_dvi == "520"
                || s_nsd.ma_dvi == "160" || s_nsd.ma_dvi == "170" || s_nsd.ma_dvi == "120" || s_nsd.ma_dvi == "710" || s_nsd.ma_dvi == "550" || s_nsd.ma_dvi == "990" || s_nsd.ma_dvi == "80" || s_nsd.ma_dvi=="803" || s_nsd.ma_dvi == "804" || b_kieu_cty == "740"
                || s_nsd.ma_dvi == "860" || s_nsd.ma_dvi == "861"
                )
            {
                dtemp.Columns.Add("dthoai_gui", typeof(string));
                dtemp.Columns.Add("tien_thu", typeof(string));
                dtemp.Columns.Add("tien_cod", typeof(string));
                dtemp.Columns.Add("ttdn", typeof(int));
                dtemp.Columns.Add("barcode", typeof(int));
            }
            // For these units loai_bp and sokien follow the previous five columns. For 620, 210
            // and 120 the loop below writes them at positions 17 and 18.
            if (s_nsd.ma_dvi == "620" || s_nsd.ma_dvi == "210" || s_nsd.ma_dvi == "120" || s_nsd.ma_dvi == "860" || s_nsd.ma_dvi=="861")
            {
                dtemp.Columns.Add("loai_bp", typeof(string));
                dtemp.Columns.Add("sokien", typeof(int));
            }
            if (s_nsd.ma_dvi == "590")
            {
                // dthu is the only extra column for unit 590 beyond the blocks above.
                dtemp.Columns.Add("dthu", typeof(int));
            }
            // These three columns are filled by name further down, so their position in the table
            // does not matter.
            if (s_nsd.ma_dvi == "500" || s_nsd.ma_dvi == "490" || s_nsd.ma_dvi == "640" || s_nsd.ma_dvi == "641" || s_nsd.ma_dvi == "642" || s_nsd.ma_dvi == "650" || s_nsd.ma_dvi == "651" || s_nsd.ma_dvi == "640"|| s_nsd.ma_dvi=="641" || s_nsd.ma_dvi == "642")
            {
                dtemp.Columns.Add("loai_bp", typeof(string));
                dtemp.Columns.Add("dvu", typeof(string));
                dtemp.Columns.Add("ngay_ht", typeof(string));
            }
            if (s_nsd.ma_dvi == "300" || s_nsd.ma_dvi == "990")
            {
                // quan_huyen is added last and read and written by name, so its position never
                // affects the indexed writes.
                dtemp.Columns.Add("quan_huyen", typeof(string));
            }
            int so_dong = dt.Rows.Count;
            for (int n = 0; n < so_dong; n++)
            {
                // A blank piece count is set to "1" in the raw table itself. The header's
                // tong_kien later totals from that same table. For example, pieces "", "3" become
                // "1", "3", so an uncounted shipment contributes one piece.
                if (s_nsd.ma_dvi == "620" || s_nsd.ma_dvi == "210" || s_nsd.ma_dvi == "120")
                {
                    if (dt.Rows[n]["sokien"].ToString() == "")
                    {
                        dt.Rows[n]["sokien"] = "1";
                    }
                }
                DataRow dr = dtemp.NewRow();
                // The row number is regenerated from the loop counter starting at 1, so column 0
                // of the query result is not copied.
                dr[0] = n + 1;
                if (s_nsd.ma_dvi == "300" || s_nsd.ma_dvi == "990")
                {
                    dr["quan_huyen"] = dt.Rows[n]["quan_huyen"].ToString();
                }
                // Copied by position from query columns 1–5, which relies on the listing returning
                // so_hieu, ma_kh, kluong, tinh and ghi_chu in that order.
                dr[1] = dt.Rows[n][1].ToString();//so_hieu
                dr[2] = dt.Rows[n][2].ToString();//ma_kh
                dr[3] = dt.Rows[n][3].ToString();//kluong
                dr[4] = dt.Rows[n][4].ToString();//tinh
                dr[5] = dt.Rows[n][5].ToString();//ghi_chu

                // Positions 6–11 land in bill_dtac through loai_thu only when the block that added
                // those six columns ran. The last four source values are read by name, but
                // bill_dtac and dchi come from query columns 6 and 7 by position.
                if (s_nsd.ma_dvi == "200" || s_nsd.ma_dvi == "210" || s_nsd.ma_dvi == "230" || s_nsd.ma_dvi == "141" || s_nsd.ma_dvi == "148" || s_nsd.ma_dvi == "142" || s_nsd.ma_dvi == "250"
                    || s_nsd.ma_dvi == "251" || s_nsd.ma_dvi == "252" || s_nsd.ma_dvi == "253" || s_nsd.ma_dvi == "254" || s_nsd.ma_dvi == "255" || s_nsd.ma_dvi == "531" || s_nsd.ma_dvi == "530"
                    || s_nsd.ma_dvi == "610" || s_nsd.ma_dvi == "611" || s_nsd.ma_dvi == "630" || s_nsd.ma_dvi == "631" || s_nsd.ma_dvi == "650" || s_nsd.ma_dvi == "651" || s_nsd.ma_dvi == "260"
                    || s_nsd.ma_dvi == "261" || s_nsd.ma_dvi == "262" || s_nsd.ma_dvi == "570" || s_nsd.ma_dvi == "571" || s_nsd.ma_dvi == "572" || s_nsd.ma_dvi == "710" || s_nsd.ma_dvi == "550" || s_nsd.ma_dvi == "720"
                    || s_nsd.ma_dvi == "590" || s_nsd.ma_dvi == "730" || s_nsd.ma_dvi == "740" || s_nsd.ma_dvi == "741" || s_nsd.ma_dvi == "743" || s_nsd.ma_dvi == "680" || s_nsd.ma_dvi == "681" || s_nsd.ma_dvi == "682"
                    || s_nsd.ma_dvi == "683" || s_nsd.ma_dvi == "684" || s_nsd.ma_dvi == "685" || s_nsd.ma_dvi == "150" || s_nsd.ma_dvi == "260" || s_nsd.ma_dvi == "300" || s_nsd.ma_dvi == "460" || s_nsd.ma_dvi == "360" || s_nsd.ma_dvi == "642"
                    || s_nsd.ma_dvi == "320" || s_nsd.ma_dvi == "620" || s_nsd.ma_dvi == "470" || s_nsd.ma_dvi == "380" || s_nsd.ma_dvi == "390" || s_nsd.ma_dvi == "400" || s_nsd.ma_dvi == "401" || s_nsd.ma_dvi == "402" || s_nsd.ma_dvi == "290" || s_nsd.ma_dvi == "420"
                    || s_nsd.ma_dvi == "430" || s_nsd.ma_dvi == "460" || s_nsd.ma_dvi == "310" || s_nsd.ma_dvi == "450" || s_nsd.ma_dvi == "190" || s_nsd.ma_dvi == "500" || s_nsd.ma_dvi == "330" || s_nsd.ma_dvi == "331" || s_nsd.ma_dvi == "332"
                    || s_nsd.ma_dvi == "280" || s_nsd.ma_dvi == "340" || s_nsd.ma_dvi == "510" || s_nsd.ma_dvi == "660" || s_nsd.ma_dvi == "460" || s_nsd.ma_dvi == "850" || s_nsd.ma_dvi == "210" || s_nsd.ma_dvi == "900" || s_nsd.ma_dvi == "920"
                    || s_nsd.ma_dvi == "580" || s_nsd.ma_dvi == "890" || s_nsd.ma_dvi == "510" || s_nsd.ma_dvi == "350" || s_nsd.ma_dvi == "351" || s_nsd.ma_dvi == "930" || s_nsd.ma_dvi == "130" || s_nsd.ma_dvi == "950" || s_nsd.ma_dvi == "490" || s_nsd.ma_dvi == "640"
                    || s_nsd.ma_dvi == "641" || s_nsd.ma_dvi == "642" || s_nsd.ma_dvi == "650" || s_nsd.ma_dvi == "651" || s_nsd.ma_dvi == "520" || s_nsd.ma_dvi == "160" || s_nsd.ma_dvi == "170" || s_nsd.ma_dvi == "120" || s_nsd.ma_dvi == "710" || s_nsd.ma_dvi == "550"
                    || s_nsd.ma_dvi == "990" || s_nsd.ma_dvi == "803" || s_nsd.ma_dvi == "802" || s_nsd.ma_dvi == "804" || b_kieu_cty == "740" || s_nsd.ma_dvi == "750" || s_nsd.ma_dvi == "780" || s_nsd.ma_dvi == "700"
                    || s_nsd.ma_dvi == "840" || s_nsd.ma_dvi == "841" || s_nsd.ma_dvi == "842"  || s_nsd.ma_dvi == "860" || s_nsd.ma_dvi == "861"
                    )
                {
                    dr[6] = dt.Rows[n][6].ToString();//bill_dtac
                    dr[7] = dt.Rows[n][7].ToString();//dchi
                    dr[8] = dt.Rows[n]["ten_kh"].ToString();
                    dr[9] = dt.Rows[n]["ten_nnhan"].ToString();//ten_nnhan
                    dr[10] = dt.Rows[n]["dt_nnhan"].ToString();//dt_nnhan
                    dr[11] = dt.Rows[n]["loai_thu"].ToString();
                }
                if (
                s_nsd.ma_dvi == "650" || s_nsd.ma_dvi == "651" || s_nsd.ma_dvi == "710" || s_nsd.ma_dvi == "550"
                || s_nsd.ma_dvi == "590" || s_nsd.ma_dvi == "730" || s_nsd.ma_dvi == "740" || s_nsd.ma_dvi == "741" || s_nsd.ma_dvi == "743" || s_nsd.ma_dvi == "680" || s_nsd.ma_dvi == "681"
                || s_nsd.ma_dvi == "682" || s_nsd.ma_dvi == "683" || s_nsd.ma_dvi == "684" || s_nsd.ma_dvi == "685" || s_nsd.ma_dvi == "150" || s_nsd.ma_dvi == "260" || s_nsd.ma_dvi == "300"
                || s_nsd.ma_dvi == "460" || s_nsd.ma_dvi == "360" || s_nsd.ma_dvi=="642" || s_nsd.ma_dvi == "320" || s_nsd.ma_dvi == "620" || s_nsd.ma_dvi == "470" || s_nsd.ma_dvi == "380" || s_nsd.ma_dvi == "390"
                || s_nsd.ma_dvi == "400" || s_nsd.ma_dvi == "401" || s_nsd.ma_dvi == "402" || s_nsd.ma_dvi == "290" || s_nsd.ma_dvi == "420" || s_nsd.ma_dvi == "430" || s_nsd.ma_dvi == "310"
                || s_nsd.ma_dvi == "450" || s_nsd.ma_dvi == "460" || s_nsd.ma_dvi == "190" || s_nsd.ma_dvi == "500" || s_nsd.ma_dvi == "330" || s_nsd.ma_dvi == "331" || s_nsd.ma_dvi == "332" || s_nsd.ma_dvi == "280"
                || s_nsd.ma_dvi == "340" || s_nsd.ma_dvi == "510" || s_nsd.ma_dvi == "850" || s_nsd.ma_dvi == "210" || s_nsd.ma_dvi == "900" || s_nsd.ma_dvi == "910" || s_nsd.ma_dvi == "920" || s_nsd.ma_dvi == "890"
                || s_nsd.ma_dvi == "580" || s_nsd.ma_dvi == "610" || s_nsd.ma_dvi == "510" || s_nsd.ma_dvi == "350" || s_nsd.ma_dvi == "351" || s_nsd.ma_dvi == "930"
                || s_nsd.ma_dvi == "130" || s_nsd.ma_dvi == "950" || s_nsd.ma_dvi == "490" || s_nsd.ma_dvi == "640"
                || s_nsd.ma_dvi == "641" || s_nsd.ma_dvi=="642" || s_nsd.ma_dvi == "520" || s_nsd.ma_dvi == "160" || s_nsd.ma_dvi == "170" || s_nsd.ma_dvi == "120" || s_nsd.ma_dvi == "710" || s_nsd.ma_dvi == "550"
                || s_nsd.ma_dvi == "990" || b_kieu_cty == "740" || s_nsd.ma_dvi == "860" || s_nsd.ma_dvi == "861")
                {
                    // Fills positions 12–15. The int-typed barcode column at position 16 is never
                    // written in this loop and stays null.
                    dr[12] = dt.Rows[n]["dthoai_gui"].ToString();
                    dr[13] = dt.Rows[n]["tien_thu"].ToString();
                    dr[14] = dt.Rows[n]["tien_cod"].ToString();
                    dr[15] = dt.Rows[n]["ttdn"].ToString();
                    // Positions 17 and 18 are loai_bp and sokien only for units that got the
                    // columns from the 620/210/120 block. sokien already holds the "1" default set
                    // at the top of the loop.
                    if (s_nsd.ma_dvi == "620" || s_nsd.ma_dvi == "210" || s_nsd.ma_dvi == "120")
                    {
                        dr[17] = dt.Rows[n]["loai_bp"].ToString();
                        dr[18] = dt.Rows[n]["sokien"].ToString();
                    }
                    if (s_nsd.ma_dvi == "590")
                    {
                        dr[17] = dt.Rows[n]["loai_bp"].ToString();
                    }
                }
                if (s_nsd.ma_dvi == "590")
                {
                    dr[18] = dt.Rows[n]["dthu"].ToString();
                }
                // Written by name into the columns added for these units. That works wherever
                // those columns sit, including after loai_bp from another block.
                if (s_nsd.ma_dvi == "500" || s_nsd.ma_dvi == "490" || s_nsd.ma_dvi == "650" || s_nsd.ma_dvi == "651" || s_nsd.ma_dvi == "640" || s_nsd.ma_dvi == "641" || s_nsd.ma_dvi == "642")
                {
                    dr["loai_bp"] = dt.Rows[n]["loai_bp"].ToString();
                    dr["dvu"] = dt.Rows[n]["dvu"].ToString();
                    dr["ngay_ht"] = dt.Rows[n]["ngay_ht"].ToString();
                }
                dtemp.Rows.Add(dr);
                // Marks the rows as unchanged after each add, so the table's copies carry no
                // pending row states.
                dtemp.AcceptChanges();
            }
            // From here the detail table "BK" is chosen. The branches below pass the raw query
            // table, with all its columns, instead of the detail table built above. Only the final
            // else uses that built table.
            if (s_nsd.ma_dvi == "560")
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Overwrites column 0 of the raw rows with 1, 2, 3 and so on, so the printed
                    // numbering follows row order regardless of what the query returned there.
                    dt.Rows[i][0] = (i + 1).ToString();
                }
                dt1 = dt.Copy();
            }
            else if ((s_nsd.ma_dvi == "740" || s_nsd.ma_dvi == "741" || s_nsd.ma_dvi == "743") && dr_mau.SelectedIndex == 1)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dt.Rows[i]["so_hieu"] = "*" + dt.Rows[i]["so_hieu"].ToString() + "*";
                }
                dt1 = dt.Copy();
            }
            else if (s_nsd.ma_dvi == "300" && dr_mau.SelectedIndex == 1)
            {
                // Unlike the 740 branch, so_hieu keeps its plain text here and the
                // asterisk-wrapped copy goes into a new string column. A row whose assignment
                // throws is skipped silently and keeps a null barcode.
                dt.Columns.Add("barcode", typeof(string));
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    try
                    {
                        dt.Rows[i]["barcode"] = "*" + dt.Rows[i]["so_hieu"].ToString() + "*";
                    }
                    catch
                    {
                    }
                }
                dt1 = dt.Copy();
            }
            else if (s_nsd.ma_dvi == "860" || s_nsd.ma_dvi == "861")
            {
                // Renumbers the stt column and adds the same kind of barcode column. Both writes
                // share one try per row, so if setting stt throws, that row's barcode is left null
                // as well.
                dt.Columns.Add("barcode", typeof(string));
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    try
                    {
                        dt.Rows[i]["stt"] = i + 1;
                        dt.Rows[i]["barcode"] = "*" + dt.Rows[i]["so_hieu"].ToString() + "*";
                    }
                    catch
                    {
                    }
                }
                dt1 = dt.Copy();
            }
            else
                dt1 = dtemp.Copy();
            // The detail table is always named BK and the header table CH. Each is a copy added to
            // ds, so the later edits to dt do not reach the exported BK table.
            dt1.TableName = "BK";
            ds.Tables.Add(dt1);
            // The partner text from ma_dtac fills both the header's tinh column and, in the
            // extended layout, its dtac column.
            string v_tdoi = ma_dtac.Text;

            // Header table with exactly one row. Columns 0–4 (tinh, tong, ngay_ht, ten_dvi,
            // ten_bc) always come first and are written by position below.
            var dvi = new DataTable();
            dvi.TableName = "CH";
            dvi.Columns.Add("tinh", typeof(string));
            dvi.Columns.Add("tong", typeof(string));
            dvi.Columns.Add("ngay_ht", typeof(string));
            dvi.Columns.Add("ten_dvi", typeof(string));
            dvi.Columns.Add("ten_bc", typeof(string));
            if (s_nsd.ma_dvi == "200" || s_nsd.ma_dvi == "210")
            {
                dvi.Columns.Add("nv_phat", typeof(string));
            }
            if ((s_nsd.ma_dvi == "560" || s_nsd.ma_dvi == "141" || s_nsd.ma_dvi == "230" || s_nsd.ma_dvi == "148" || s_nsd.ma_dvi == "142" || s_nsd.ma_dvi == "250"
            || s_nsd.ma_dvi == "251" || s_nsd.ma_dvi == "252" || s_nsd.ma_dvi == "253" || s_nsd.ma_dvi == "254" || s_nsd.ma_dvi == "255" || s_nsd.ma_dvi == "531"
            || s_nsd.ma_dvi == "530" || s_nsd.ma_dvi == "610" || s_nsd.ma_dvi == "611" || s_nsd.ma_dvi == "630" || s_nsd.ma_dvi == "631" || s_nsd.ma_dvi == "650"
            || s_nsd.ma_dvi == "651" || s_nsd.ma_dvi == "260" || s_nsd.ma_dvi == "261" || s_nsd.ma_dvi == "262" || s_nsd.ma_dvi == "570" || s_nsd.ma_dvi == "571"
            || s_nsd.ma_dvi == "572" || s_nsd.ma_dvi == "710" || s_nsd.ma_dvi == "550" || s_nsd.ma_dvi == "720" || s_nsd.ma_dvi == "590" || s_nsd.ma_dvi == "730"
            || s_nsd.ma_dvi == "740" || s_nsd.ma_dvi == "741" || s_nsd.ma_dvi == "743" || s_nsd.ma_dvi == "680"|| s_nsd.ma_dvi == "681" || s_nsd.ma_dvi == "682"
            || s_nsd.ma_dvi == "683" || s_nsd.ma_dvi == "684" || s_nsd.ma_dvi == "685" || s_nsd.ma_dvi == "150" || s_nsd.ma_dvi == "260" || s_nsd.ma_dvi == "300"
            || s_nsd.ma_dvi == "460" || s_nsd.ma_dvi == "360" || s_nsd.ma_dvi == "300" || s_nsd.ma_dvi == "642" || s_nsd.ma_dvi == "320" || s_nsd.ma_dvi == "620"
            || s_nsd.ma_dvi == "470" || s_nsd.ma_dvi == "380" || s_nsd.ma_dvi == "390" || s_nsd.ma_dvi == "400" || s_nsd.ma_dvi == "401" || s_nsd.ma_dvi == "402" || s_nsd.ma_dvi == "290" || s_nsd.ma_dvi == "420"
            || s_nsd.ma_dvi == "430" || s_nsd.ma_dvi == "310" || s_nsd.ma_dvi == "450" || s_nsd.ma_dvi == "460" || s_nsd.ma_dvi == "190" || s_nsd.ma_dvi == "500"
            || s_nsd.ma_dvi == "330" || s_nsd.ma_dvi == "331" || s_nsd.ma_dvi == "332" || s_nsd.ma_dvi == "280" || s_nsd.ma_dvi == "340"
            || s_nsd.ma_dvi == "510" || s_nsd.ma_dvi == "660" || s_nsd.ma_dvi == "460" || s_nsd.ma_dvi == "850" || s_nsd.ma_dvi == "210"
            || s_nsd.ma_dvi == "920" || s_nsd.ma_dvi == "900" || s_nsd.ma_dvi == "910" || s_nsd.ma_dvi == "890" || s_nsd.ma_dvi == "510" || s_nsd.ma_dvi == "350"
            || s_nsd.ma_dvi == "351" || s_nsd.ma_dvi == "930" || s_nsd.ma_dvi == "130" || s_nsd.ma_dvi == "950" || s_nsd.ma_dvi == "490" || s_nsd.ma_dvi == "640"
            || s_nsd.ma_dvi == "641" || s_nsd.ma_dvi == "642" || s_nsd.ma_dvi == "650" || s_nsd.ma_dvi == "651" || s_nsd.ma_dvi == "520" || s_nsd.ma_dvi == "160"
            || s_nsd.ma_dvi == "170" || s_nsd.ma_dvi == "120" || s_nsd.ma_dvi == "710" || s_nsd.ma_dvi == "550" || b_kieu_cty == "740" || s_nsd.ma_dvi == "990" || s_nsd.ma_dvi == "780" || s_nsd.ma_dvi == "700"
            || s_nsd.ma_dvi == "840" || s_nsd.ma_dvi == "841" || s_nsd.ma_dvi == "842"  || s_nsd.ma_dvi == "860" || s_nsd.ma_dvi == "861"
            )
            && b_so_cot == 1)
            {
                // These five header columns are added only for the listed units when b_so_cot is
                // 1. Unit 620 also gets cash-on-delivery and piece totals right after them.
                dvi.Columns.Add("so_bke", typeof(string));
                dvi.Columns.Add("tong_kl", typeof(string));
                dvi.Columns.Add("tong_sl", typeof(string));
                dvi.Columns.Add("dtac", typeof(string));
                dvi.Columns.Add("barcode", typeof(string));
                if (s_nsd.ma_dvi == "620")
                {
                    dvi.Columns.Add("tong_cod", typeof(string));
                    dvi.Columns.Add("tong_kien", typeof(string));
                }
            }
            if (s_nsd.ma_dvi == "650" || s_nsd.ma_dvi == "651")
            {
                dvi.Columns.Add("tong_thu", typeof(string));
                dvi.Columns.Add("tong_cod", typeof(string));
            }
            if (s_nsd.ma_dvi == "640")
            {
                dvi.Columns.Add("tong_thu", typeof(string));
                dvi.Columns.Add("tong_cod", typeof(string));
            }
            // These three are always added and always written by name, so their position varies
            // with the optional columns before them.
            dvi.Columns.Add("ten_bke", typeof(string));
            dvi.Columns.Add("ngay_dk_den", typeof(string));
            dvi.Columns.Add("nsd", typeof(string));
            if (s_nsd.ma_dvi == "210")
            {
                // The three bill counts are int-typed, so the strings read from the third result
                // table must convert to numbers.
                dvi.Columns.Add("bill_cod", typeof(int));
                dvi.Columns.Add("bill_ht", typeof(int));
                dvi.Columns.Add("bill_th", typeof(int));
                dvi.Columns.Add("kvuc_bta", typeof(string));
            }
            if (s_nsd.ma_dvi == "750")
            {
                dvi.Columns.Add("ghi_chu",typeof(string));
            }
            // Adds one row of DBNull values; every later write goes into this single row.
            dvi.Rows.Add();
            dvi.Rows[0][0] = v_tdoi;//tinh
            // tong is the number of shipments in the raw result, the same count as the rows of
            // either possible BK table.
            dvi.Rows[0][1] = dt.Rows.Count;//tong
            dvi.Rows[0][2] = ngay_ht.Text;//ngay_ht
            dvi.Rows[0][3] = s_nsd.ten_dvi;//ten_dvi
            // Default title. For units 330 and 331 it is replaced by ten_nsd from the query's
            // second result table. If that table or row is missing, the catch keeps the default.
            dvi.Rows[0][4] = "BẢN KÊ ĐỐI TÁC";//ten_bc
            try
            {
                if (s_nsd.ma_dvi == "330" || s_nsd.ma_dvi == "331")
                {
                    dvi.Rows[0][4] = tds.Tables[1].Rows[0]["ten_nsd"].ToString();
                }
            }
            catch { }
            if ((s_nsd.ma_dvi == "560" || s_nsd.ma_dvi == "141" || s_nsd.ma_dvi == "230" || s_nsd.ma_dvi == "142" || s_nsd.ma_dvi == "148" || s_nsd.ma_dvi == "251"
            || s_nsd.ma_dvi == "250" || s_nsd.ma_dvi == "252" || s_nsd.ma_dvi == "253" || s_nsd.ma_dvi == "254" || s_nsd.ma_dvi == "255" || s_nsd.ma_dvi == "530"
            || s_nsd.ma_dvi == "531" || s_nsd.ma_dvi == "610" || s_nsd.ma_dvi == "611" || s_nsd.ma_dvi == "630" || s_nsd.ma_dvi == "631" || s_nsd.ma_dvi == "650"
            || s_nsd.ma_dvi == "651" || s_nsd.ma_dvi == "260" || s_nsd.ma_dvi == "261" || s_nsd.ma_dvi == "262" || s_nsd.ma_dvi == "570" || s_nsd.ma_dvi == "571"
            || s_nsd.ma_dvi == "572" || s_nsd.ma_dvi == "720" || s_nsd.ma_dvi == "590" || s_nsd.ma_dvi == "730" || s_nsd.ma_dvi == "740" || s_nsd.ma_dvi == "741"
            || s_nsd.ma_dvi == "743" || s_nsd.ma_dvi == "680" || s_nsd.ma_dvi == "681" || s_nsd.ma_dvi == "682" || s_nsd.ma_dvi == "683" || s_nsd.ma_dvi == "684"
            || s_nsd.ma_dvi == "685" || s_nsd.ma_dvi == "150" || s_nsd.ma_dvi == "260" || s_nsd.ma_dvi == "300" || s_nsd.ma_dvi == "460" || s_nsd.ma_dvi == "360"
            || s_nsd.ma_dvi == "642" || s_nsd.ma_dvi == "320" || s_nsd.ma_dvi == "620" || s_nsd.ma_dvi == "470" || s_nsd.ma_dvi == "380" || s_nsd.ma_dvi == "390" || s_nsd.ma_dvi == "400"
            || s_nsd.ma_dvi == "401" || s_nsd.ma_dvi == "402" || s_nsd.ma_dvi == "290" || s_nsd.ma_dvi == "420" || s_nsd.ma_dvi == "430" || s_nsd.ma_dvi == "310" || s_nsd.ma_dvi == "450"
            || s_nsd.ma_dvi == "460" || s_nsd.ma_dvi == "190" || s_nsd.ma_dvi == "500" || s_nsd.ma_dvi == "330" || s_nsd.ma_dvi == "331" || s_nsd.ma_dvi == "332" || s_nsd.ma_dvi == "280"
            || s_nsd.ma_dvi == "340" || s_nsd.ma_dvi == "660" || s_nsd.ma_dvi == "460" || s_nsd.ma_dvi == "850" || s_nsd.ma_dvi == "210" || s_nsd.ma_dvi == "900" || s_nsd.ma_dvi == "920"
            || s_nsd.ma_dvi == "910" || s_nsd.ma_dvi == "890" || s_nsd.ma_dvi == "510" || s_nsd.ma_dvi == "350" || s_nsd.ma_dvi == "351" || s_nsd.ma_dvi == "930" || s_nsd.ma_dvi == "130"
            || s_nsd.ma_dvi == "950" || s_nsd.ma_dvi == "490" || s_nsd.ma_dvi == "640" || s_nsd.ma_dvi == "641" || s_nsd.ma_dvi == "642" || s_nsd.ma_dvi == "650" || s_nsd.ma_dvi == "651" || s_nsd.ma_dvi == "520"
            || s_nsd.ma_dvi == "160" || s_nsd.ma_dvi == "170" || s_nsd.ma_dvi == "120" || s_nsd.ma_dvi == "710" || s_nsd.ma_dvi == "550"|| b_kieu_cty == "740" || s_nsd.ma_dvi == "990" || s_nsd.ma_dvi == "780" || s_nsd.ma_dvi == "700"
            || s_nsd.ma_dvi == "860" || s_nsd.ma_dvi == "861"
            )
            && b_so_cot == 1)
            {
                // Positions 5–9 are written by index and assume so_bke through barcode directly
                // follow the five fixed columns. Any optional column added before them shifts
                // these writes.
                dvi.Rows[0][5] = b_so_bke;//so_bke
                // Totals come from the raw rows, not from the detail table, so they include values
                // such as the sokien defaults written into dt.
                dvi.Rows[0][6] = Cthuvien.bang.Fn_TIM_TONG(dt, "kluong");//tong_kl
                dvi.Rows[0][7] = dt.Rows.Count;//tong_sl
                try
                {
                    dvi.Rows[0][8] = v_tdoi;//dtac
                    // Wraps the list number in asterisks so the header barcode uses the same start
                    // and stop marks as the shipment barcodes.
                    dvi.Rows[0][9] = "*" + b_so_bke + "*";//barcode
                }
                catch { }
                if (s_nsd.ma_dvi == "620")
                {
                    // Positions 10 and 11 are tong_cod and tong_kien, which were added only for
                    // 620 right after barcode.
                    dvi.Rows[0][10] = Cthuvien.bang.Fn_TIM_TONG(dt, "tien_cod");//tong_cod
                    dvi.Rows[0][11] = Cthuvien.bang.Fn_TIM_TONG(dt, "sokien");//tong_kien
                }
            }
            dvi.Rows[0]["ten_bke"] = ten_ctu.Text;//ten_bke
            dvi.Rows[0]["ngay_dk_den"] = ngay_ht1;//ngay_dk_den
            // The user name comes from the first shipment row, which exists because empty results
            // returned early. The catch covers a result without an nsd column and leaves the cell
            // empty.
            try
            {
                dvi.Rows[0]["nsd"] = dt.Rows[0]["nsd"].ToString();//nsd
            }
            catch
            {
            }
            // The bill counts and area come from the first row of the query's third result table.
            // This block has no try, so a missing table or row ends the method with an exception
            // before any output.
            if (s_nsd.ma_dvi == "210")
            {
                dvi.Rows[0]["bill_cod"] = tds.Tables[2].Rows[0]["bill_cod"].ToString();//bill_cod
                dvi.Rows[0]["bill_ht"] = tds.Tables[2].Rows[0]["bill_ht"].ToString();//bill_ht
                dvi.Rows[0]["bill_th"] = tds.Tables[2].Rows[0]["bill_th"].ToString();//bill_th
                dvi.Rows[0]["kvuc_bta"] = tds.Tables[2].Rows[0]["kvuc_bta"].ToString();//kvuc_bta
            }
            if (s_nsd.ma_dvi == "750")
            {
                // Only when the partner value is exactly "EMS" does the header note say VAT and
                // fuel surcharge are included; every other partner gets an empty note.
                if (ma_dtac.Value.ToString() == "EMS")
                {
                    dvi.Rows[0]["ghi_chu"] = "(Bảng kê đã bao gồm VAT + PPXD)";
                }
                else
                {
                    dvi.Rows[0]["ghi_chu"] = "";
                }
            }
            ds.Tables.Add(dvi);
            // Falls back to "bd3_dtac" when the PBP_KIEU_BC lookup for BD3_DTAC fails or returns
            // no rows. The name is used for both the .xml template and the .rpt report.
            string ten_bc = "bd3_dtac";
            try
            {
                System.Data.DataTable v_tbc = Cthuvien.dbsql.Fdt_LKE("BD3_DTAC", "PBP_KIEU_BC");
                ten_bc = v_tbc.Rows[0]["ten_bc"].ToString();
            }
            catch
            {
            }
            // A visible layout picker other than index 0 appends its index to the template name.
            // For example, index 2 gives "bd3_dtac_2". With no selection the index is -1, giving
            // "bd3_dtac_-1".
            if (dr_mau.Visible)
            {
                try
                {
                    string kieu_bk = dr_mau.SelectedIndex.ToString();
                    if (kieu_bk != "0")
                    {
                        ten_bc = ten_bc + "_" + kieu_bk;
                    }
                }
                catch { }
            }
            string xxx = "";
            if (b_kieu_in == "E")
            {
                try
                {
                    // Each float.Parse uses the current culture. If ten_db parses but ten_dbo
                    // throws, dbs keeps its value and dbo stays 0. If ten_db throws first, both
                    // stay 0.
                    float dbs = 0; float dbo = 0;
                    try
                    {
                        dbs = float.Parse(s_nsd.ten_db);
                        dbo = float.Parse(s_nsd.ten_dbo);
                    }
                    catch { }
                    // Hands ds, with its BK and CH tables, to the Excel template under the
                    // "output/" folder. Any error from this call is shown in a message box instead
                    // of being raised.
                    c_excelmau.InputExcel(ds, ten_bc + ".xml", "output/", ref xxx, s_nsd.ten_sv, dbs, dbo, 0, 0);
                }
                catch (Exception ex)
                { MessageBox.Show(ex.Message); }
            }
            else if (b_kieu_in == "I")
            {
                try
                {
                    float dbs = 0; float dbo = 0;
                    try
                    {
                        dbs = float.Parse(s_nsd.ten_db);
                        dbo = float.Parse(s_nsd.ten_dbo);
                    }
                    catch { }
                    // Same arguments as the export branch, but through PrintExcel. Errors are
                    // again shown in a message box only.
                    c_excelmau.PrintExcel(ds, ten_bc + ".xml", "output/", ref xxx, s_nsd.ten_sv, dbs, dbo, 0, 0);
                }
                catch (Exception ex) { MessageBox.Show(ex.Message); }
            }
            else
            {
                // Any other output kind opens the report form with ds and the same template name
                // with the .rpt extension. It is shown modeless, so this method returns while the
                // form stays open.
                QuameFen.BC_KT fBC = new QuameFen.BC_KT(ds, ten_bc + ".rpt", "");
                fBC.Show();
            }
        }
    }
}
