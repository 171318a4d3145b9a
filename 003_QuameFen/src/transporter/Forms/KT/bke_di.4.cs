/*
 * Builds a partner handover list and its one-row header, then sends both to an Excel template, a
 * printer or a report window. One data query, keyed by the list number, returns the shipment rows.
 * The current user's unit code (ma_dvi) then decides which extra columns the list and header get
 * and which fields are copied into them. Columns are added group by group and many rows are filled
 * by position, so the order of the Add calls fixes each field's index. The finished DataSet holds
 * table BK (the rows) and table CH (the header), and b_kieu_in chooses export, print or on-screen
 * report.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cthuvien;

namespace transporter.Forms.KT
{
    public partial class bke_di : Cthuvien.fnhap
    {
        /// <summary>
        /// b_kieu_in picks the output ("E" for Excel export, "I" for print, anything else for the
        /// report window). The optional column groups in BK and CH are added only when b_so_cot is
        /// 1. b_so_bke is the list number, used both as the query key and as a header field.
        /// </summary>
        private void bd3_doitac(string b_kieu_in, int b_so_cot, string b_so_bke)
        {
            // b_nsd supplies the unit code that every branch below tests, plus the unit name and
            // the two margin strings parsed before export. b_ds collects BK and then CH in that
            // order.
            se.se_nsd b_nsd = se.Fse_KTRA(); DataSet b_ds = new DataSet(); DataSet b_dsLKE = new DataSet();
            DataTable b_dt = new DataTable(); DataTable dt2 = new DataTable();
            string b_ctu = ten_ctu.Text;
            string b_dkden = ngay_dk_den.Text;
            // Query input array. Only the last slot varies, carrying the list number; the other
            // slots are fixed for every call.
            string[] s_nhap = { "", "0", "0", "0", "", "1", "", b_so_bke };
            try
            {
                // The default source name applies to every unit except 210. For 210 a second name
                // is used, and a third when the template drop-down is on any entry other than the
                // first.
                string s_tado = "CPN_DTAC_BK_CT";
                if (b_nsd.ma_dvi == "210")
                {
                    s_tado = "CPN_DTAC_BK_CT_210";
                    if (dr_mau.SelectedIndex.ToString() != "0")
                        s_tado = "CPN_DTAC_BK_CT_211";
                }
                // Only Tables[0] (the shipment rows) is required here. Tables[1] is read later for
                // units 330 and 331, and Tables[2] for unit 210.
                b_dsLKE = dbsql.Fds_LKE(s_nhap, s_tado);
                b_dt = b_dsLKE.Tables[0];
                // With no rows the method shows a message and returns before any table is built,
                // so nothing is exported or shown.
                if (b_dt.Rows.Count == 0) { MessageBox.Show("Không có số liệu"); return; }
            }
            catch (Exception ex)
            {
                // A failing query is reported with its message and ends the method. The later
                // steps never run on a partly filled b_dt.
                MessageBox.Show("Lỗi: " + ex.Message); return;
            }
            // The six base columns always sit at indices 0 to 5. The row loop fills index 0 with
            // the running number and indices 1 to 5 from query columns 1 to 5, all by position.
            DataTable dtBK = new DataTable();
            dtBK.Columns.Add("stt", typeof(string));
            dtBK.Columns.Add("so_hieu", typeof(string));
            dtBK.Columns.Add("ma_kh", typeof(string));
            dtBK.Columns.Add("kluong", typeof(string));
            dtBK.Columns.Add("tinh", typeof(string));
            dtBK.Columns.Add("ghi_chu", typeof(string));
            // First optional group, added only for the listed units and only when b_so_cot is 1.
            // When present its six columns take indices 6 to 11, and every later group shifts up
            // by six.
            if ((b_nsd.ma_dvi == "200" || b_nsd.ma_dvi == "141"|| b_nsd.ma_dvi == "148"|| b_nsd.ma_dvi == "142" ||
                b_nsd.ma_dvi == "210" || b_nsd.ma_dvi == "230" || b_nsd.ma_dvi == "250" || b_nsd.ma_dvi == "251" ||
                b_nsd.ma_dvi == "252" ||
                b_nsd.ma_dvi == "253" ||
                b_nsd.ma_dvi == "254" ||
                b_nsd.ma_dvi == "255" ||
                b_nsd.ma_dvi == "530" || b_nsd.ma_dvi == "531" ||
                b_nsd.ma_dvi == "610" || b_nsd.ma_dvi == "611" ||
                b_nsd.ma_dvi == "630" || b_nsd.ma_dvi == "631" ||
                b_nsd.ma_dvi == "650" || b_nsd.ma_dvi == "651"
                || b_nsd.ma_dvi == "260" || b_nsd.ma_dvi == "261" || b_nsd.ma_dvi == "262"
                || b_nsd.ma_dvi == "570" || b_nsd.ma_dvi == "571" || b_nsd.ma_dvi == "572"
                || b_nsd.ma_dvi == "710" || b_nsd.ma_dvi == "550" || b_nsd.ma_dvi == "720"  || b_nsd.ma_dvi == "590"
                || b_nsd.ma_dvi == "730"
                || b_nsd.ma_dvi == "740" || b_nsd.ma_dvi == "741" || b_nsd.ma_dvi == "743"
                || b_nsd.ma_dvi == "680" || b_nsd.ma_dvi == "681" || b_nsd.ma_dvi == "682" || b_nsd.ma_dvi == "683"|| b_nsd.ma_dvi == "684" || b_nsd.ma_dvi == "685"
                || b_nsd.ma_dvi == "150" || b_nsd.ma_dvi == "260"
                || b_nsd.ma_dvi == "300" || b_nsd.ma_dvi == "460" || b_nsd.ma_dvi == "360"
                || b_nsd.ma_dvi == "642"
                || b_nsd.ma_dvi == "320"
                || b_nsd.ma_dvi == "340"
                || b_nsd.ma_dvi == "620" || b_nsd.ma_dvi == "470"
                || b_nsd.ma_dvi == "380" || b_nsd.ma_dvi == "390" || b_nsd.ma_dvi == "400" || b_nsd.ma_dvi == "401"
                || b_nsd.ma_dvi == "402" || b_nsd.ma_dvi == "290"
                || b_nsd.ma_dvi == "420"
                || b_nsd.ma_dvi == "430"
                || b_nsd.ma_dvi == "310" || b_nsd.ma_dvi == "450" || b_nsd.ma_dvi == "460" || b_nsd.ma_dvi == "190"
                || b_nsd.ma_dvi == "500"
                || b_nsd.ma_dvi == "460" || b_nsd.ma_dvi == "330"  || b_nsd.ma_dvi == "331"  || b_nsd.ma_dvi == "332"
                || b_nsd.ma_dvi == "280" || b_nsd.ma_dvi == "510" || b_nsd.ma_dvi == "660"
                || b_nsd.ma_dvi == "460" || b_nsd.ma_dvi == "850" || b_nsd.ma_dvi == "210" || b_nsd.ma_dvi == "900"
                || b_nsd.ma_dvi == "910" || b_nsd.ma_dvi == "920"
                || b_nsd.ma_dvi == "890" || b_nsd.ma_dvi == "580" || b_nsd.ma_dvi == "610" || b_nsd.ma_dvi == "510"
                || b_nsd.ma_dvi == "350" || b_nsd.ma_dvi == "351" || b_nsd.ma_dvi == "190"
                || b_nsd.ma_dvi == "930" || b_nsd.ma_dvi == "130" || b_nsd.ma_dvi == "950"
                || b_nsd.ma_dvi == "490" || b_nsd.ma_dvi == "640" || b_nsd.ma_dvi == "641" || b_nsd.ma_dvi == "642" ||
                b_nsd.ma_dvi == "643" || b_nsd.ma_dvi == "650" || b_nsd.ma_dvi == "651"
                || b_nsd.ma_dvi == "520" || b_nsd.ma_dvi == "160" || b_nsd.ma_dvi == "170" || b_nsd.ma_dvi == "120"
                || b_nsd.ma_dvi == "710" || b_nsd.ma_dvi == "550" || b_nsd.ma_dvi == "990"
                || b_nsd.ma_dvi == "802"
                || b_nsd.ma_dvi == "804"
                || b_nsd.ma_dvi == "803"
                || b_kieu_cty == "740"
                || b_nsd.ma_dvi == "750"
                || b_nsd.ma_dvi == "780" || b_nsd.ma_dvi == "700"
                || b_nsd.ma_dvi == "840" || b_nsd.ma_dvi == "841" || b_nsd.ma_dvi == "842"
                || b_nsd.ma_dvi == "860" || b_nsd.ma_dvi == "861")
                && b_so_cot == 1
                )
            {
                dtBK.Columns.Add("bill_dtac", typeof(string));
                dtBK.Columns.Add("dchi", typeof(string));
                dtBK.Columns.Add("ten_kh", typeof(string));
                dtBK.Columns.Add("ten_nnhan", typeof(string));
                dtBK.Columns.Add("dt_nnhan", typeof(string));
                dtBK.Columns.Add("loai_thu", typeof(string));
            }
            // Second optional group, tested without b_so_cot. Right after the first group these
            // five columns take indices 12 to 16. The row loop fills 12 to 15 and leaves barcode
            // (16) empty.
            if ((b_nsd.ma_dvi == "650" || b_nsd.ma_dvi == "651"
                || b_nsd.ma_dvi == "710" || b_nsd.ma_dvi == "550"
                || b_nsd.ma_dvi == "590"
                || b_nsd.ma_dvi == "730"
                || b_nsd.ma_dvi == "740" || b_nsd.ma_dvi == "741" || b_nsd.ma_dvi == "743"
                || b_nsd.ma_dvi == "680" || b_nsd.ma_dvi == "681" || b_nsd.ma_dvi == "682" || b_nsd.ma_dvi == "683" || b_nsd.ma_dvi == "684" || b_nsd.ma_dvi == "685"
                || b_nsd.ma_dvi == "150" || b_nsd.ma_dvi == "260"
                || b_nsd.ma_dvi == "300" || b_nsd.ma_dvi == "360"
                || b_nsd.ma_dvi == "642"
                || b_nsd.ma_dvi == "320"
                || b_nsd.ma_dvi == "620" || b_nsd.ma_dvi == "470"
                || b_nsd.ma_dvi == "380" || b_nsd.ma_dvi == "390" || b_nsd.ma_dvi == "400" || b_nsd.ma_dvi == "401"
                || b_nsd.ma_dvi == "402" || b_nsd.ma_dvi == "290"
                || b_nsd.ma_dvi == "420"
                || b_nsd.ma_dvi == "430" || b_nsd.ma_dvi == "310" || b_nsd.ma_dvi == "450" || b_nsd.ma_dvi == "460" || b_nsd.ma_dvi == "190"
                || b_nsd.ma_dvi == "500"
                || b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "331" || b_nsd.ma_dvi == "332"
                || b_nsd.ma_dvi == "280"
                || b_nsd.ma_dvi == "340"
                || b_nsd.ma_dvi == "510" || b_nsd.ma_dvi == "850" || b_nsd.ma_dvi == "210" || b_nsd.ma_dvi == "900"
                || b_nsd.ma_dvi == "910" || b_nsd.ma_dvi == "920"
                || b_nsd.ma_dvi == "890" || b_nsd.ma_dvi == "580" || b_nsd.ma_dvi == "610" || b_nsd.ma_dvi == "510"
                || b_nsd.ma_dvi == "350" || b_nsd.ma_dvi == "351" || b_nsd.ma_dvi == "190"
                || b_nsd.ma_dvi == "930" || b_nsd.ma_dvi == "130" || b_nsd.ma_dvi == "950"
                || b_nsd.ma_dvi == "490" || b_nsd.ma_dvi == "640" || b_nsd.ma_dvi == "641" || b_nsd.ma_dvi == "642" ||
                b_nsd.ma_dvi == "643" 
                || b_nsd.ma_dvi == "520" || b_nsd.ma_dvi == "160" || b_nsd.ma_dvi == "170" || b_nsd.ma_dvi == "120"
                || b_nsd.ma_dvi == "710" || b_nsd.ma_dvi == "550" || b_nsd.ma_dvi == "990"
                || b_nsd.ma_dvi == "80" || b_nsd.ma_dvi == "803" || b_nsd.ma_dvi == "804"
                || b_kieu_cty == "740"
                || b_nsd.ma_dvi == "860" || b_nsd.ma_dvi == "861" || b_nsd.ma_dvi == "840" || b_nsd.ma_dvi == "841" || b_nsd.ma_dvi == "842")
                )
            {
                dtBK.Columns.Add("dthoai_gui", typeof(string));
                dtBK.Columns.Add("tien_thu", typeof(string));
                dtBK.Columns.Add("tien_cod", typeof(string));
                dtBK.Columns.Add("ttdn", typeof(int));
                dtBK.Columns.Add("barcode", typeof(int));
            }
            // When both earlier groups are present, loai_bp lands at index 17 and sokien at 18.
            // The row loop writes exactly those two indices for units 620, 210 and 120.
            if (b_nsd.ma_dvi == "620" || b_nsd.ma_dvi == "210" || b_nsd.ma_dvi == "120"
                || b_nsd.ma_dvi == "860" || b_nsd.ma_dvi == "861" || b_nsd.ma_dvi == "840" || b_nsd.ma_dvi == "841" || b_nsd.ma_dvi == "842"
                )
            {
                dtBK.Columns.Add("loai_bp", typeof(string));
                dtBK.Columns.Add("sokien", typeof(int));
            }
            // dthu is added only for unit 590, after the second group.
            if (b_nsd.ma_dvi == "590")
            {
                dtBK.Columns.Add("dthu", typeof(int));
            }
            // These three columns are filled by name in the row loop, so their position does not
            // matter to the copy.
            if (b_nsd.ma_dvi == "500" || b_nsd.ma_dvi == "490" || b_nsd.ma_dvi == "650" || b_nsd.ma_dvi == "651" ||
                b_nsd.ma_dvi == "640" || b_nsd.ma_dvi == "641" || b_nsd.ma_dvi == "642" || b_nsd.ma_dvi == "643")
            {
                dtBK.Columns.Add("loai_bp", typeof(string));
                dtBK.Columns.Add("dvu", typeof(string));
                dtBK.Columns.Add("ngay_ht", typeof(string));
            }
            // quan_huyen is filled by name, so it can come after the other groups.
            if (b_nsd.ma_dvi == "300" || b_nsd.ma_dvi == "990")
            {
                dtBK.Columns.Add("quan_huyen", typeof(string));
            }
            // cty_nhan is filled by name inside a try, so a query without that column leaves it
            // empty instead of stopping the list.
            if (b_nsd.ma_dvi == "840" || b_nsd.ma_dvi == "841" || b_nsd.ma_dvi == "842")
            {
                dtBK.Columns.Add("cty_nhan", typeof(string));
            }
            // One BK row is built per query row, in query order.
            int vao = b_dt.Rows.Count;
            for (int i = 0; i < vao; i++)
            {
                if (b_nsd.ma_dvi == "620"|| b_nsd.ma_dvi == "210" || b_nsd.ma_dvi == "120")
                {
                    // An empty piece count becomes "1", written back into b_dt itself. Both the
                    // copy into BK and the sokien header total for unit 620 therefore see 1 rather
                    // than an empty value.
                    if (b_dt.Rows[i]["sokien"].ToString() == "") b_dt.Rows[i]["sokien"] = "1";
                }
                DataRow Drowend = dtBK.NewRow();
                // The running number starts at 1, so the third query row gets 3 in stt.
                Drowend[0] = i + 1;
                if (b_nsd.ma_dvi == "300" || b_nsd.ma_dvi == "990")
                {
                    Drowend["quan_huyen"] = b_dt.Rows[i]["quan_huyen"].ToString();
                }
                // Indices 1 to 5 are copied by position. The query's columns 1 to 5 must therefore
                // come in the order so_hieu, ma_kh, kluong, tinh, ghi_chu, or values land under
                // the wrong headings.
                Drowend[1] = b_dt.Rows[i][1].ToString();
                Drowend[2] = b_dt.Rows[i][2].ToString();
                Drowend[3] = b_dt.Rows[i][3].ToString();
                Drowend[4] = b_dt.Rows[i][4].ToString();
                Drowend[5] = b_dt.Rows[i][5].ToString();
                // This test mirrors the unit list of the first column group but not its b_so_cot
                // check. The writes to indices 6 to 11 below rely on that group's columns being in
                // place.
                if ((b_nsd.ma_dvi == "200" || b_nsd.ma_dvi == "210"|| b_nsd.ma_dvi == "230" ||b_nsd.ma_dvi == "141"|| b_nsd.ma_dvi == "148" || b_nsd.ma_dvi == "142" ||b_nsd.ma_dvi == "250" ||
                b_nsd.ma_dvi == "251" || b_nsd.ma_dvi == "252" ||
                b_nsd.ma_dvi == "253" ||
                b_nsd.ma_dvi == "254" ||
                b_nsd.ma_dvi == "255" ||
                     b_nsd.ma_dvi == "531" || b_nsd.ma_dvi == "530" ||
                     b_nsd.ma_dvi == "610" || b_nsd.ma_dvi == "611" ||
                     b_nsd.ma_dvi == "630" || b_nsd.ma_dvi == "631" ||
                      b_nsd.ma_dvi == "650" || b_nsd.ma_dvi == "651" ||
                      b_nsd.ma_dvi == "260" || b_nsd.ma_dvi == "261" || b_nsd.ma_dvi == "262"
                      || b_nsd.ma_dvi == "570" || b_nsd.ma_dvi == "571" || b_nsd.ma_dvi == "572"
                      || b_nsd.ma_dvi == "710" || b_nsd.ma_dvi == "550" || b_nsd.ma_dvi == "720" || b_nsd.ma_dvi == "590"
                      || b_nsd.ma_dvi == "730"
                      || b_nsd.ma_dvi == "740" || b_nsd.ma_dvi == "741" || b_nsd.ma_dvi == "743"
                      || b_nsd.ma_dvi == "680" || b_nsd.ma_dvi == "681" || b_nsd.ma_dvi == "682" || b_nsd.ma_dvi == "683" || b_nsd.ma_dvi == "684" || b_nsd.ma_dvi == "685"
                      || b_nsd.ma_dvi == "150" || b_nsd.ma_dvi == "260"
                      || b_nsd.ma_dvi == "300" || b_nsd.ma_dvi == "460" || b_nsd.ma_dvi == "360"
                      || b_nsd.ma_dvi == "642"
                      || b_nsd.ma_dvi == "320"
                      || b_nsd.ma_dvi == "620" || b_nsd.ma_dvi == "470"
                      || b_nsd.ma_dvi == "380" || b_nsd.ma_dvi == "390"|| b_nsd.ma_dvi == "400" || b_nsd.ma_dvi == "401"
                      || b_nsd.ma_dvi == "402" || b_nsd.ma_dvi == "290"
                      || b_nsd.ma_dvi == "420"
                      || b_nsd.ma_dvi == "430" || b_nsd.ma_dvi == "460" || b_nsd.ma_dvi == "310" || b_nsd.ma_dvi == "450" || b_nsd.ma_dvi == "190"
                      || b_nsd.ma_dvi == "500"
                      || b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "331" || b_nsd.ma_dvi == "332"
                      || b_nsd.ma_dvi == "280" || b_nsd.ma_dvi == "340"
                      || b_nsd.ma_dvi == "510" || b_nsd.ma_dvi == "660" || b_nsd.ma_dvi == "460" || b_nsd.ma_dvi == "850" || b_nsd.ma_dvi == "210" || b_nsd.ma_dvi == "900"
                      || b_nsd.ma_dvi == "920" || b_nsd.ma_dvi == "580"
                      || b_nsd.ma_dvi == "890" || b_nsd.ma_dvi == "510" || b_nsd.ma_dvi == "350" || b_nsd.ma_dvi == "351"
                      || b_nsd.ma_dvi == "930" || b_nsd.ma_dvi == "130" || b_nsd.ma_dvi == "950"
                      || b_nsd.ma_dvi == "490" || b_nsd.ma_dvi == "640" || b_nsd.ma_dvi == "641" || b_nsd.ma_dvi == "642" ||
                      b_nsd.ma_dvi == "643" || b_nsd.ma_dvi == "650" || b_nsd.ma_dvi == "651"
                      || b_nsd.ma_dvi == "520" || b_nsd.ma_dvi == "160" || b_nsd.ma_dvi == "170" || b_nsd.ma_dvi == "120"
                      || b_nsd.ma_dvi == "710" || b_nsd.ma_dvi == "550" || b_nsd.ma_dvi == "990"
                      || b_nsd.ma_dvi == "803"
                      || b_nsd.ma_dvi == "802"
                      || b_nsd.ma_dvi == "804"
                      || b_kieu_cty == "740"
                      || b_nsd.ma_dvi == "750"
                      || b_nsd.ma_dvi == "780" || b_nsd.ma_dvi == "700"
                      || b_nsd.ma_dvi == "840" || b_nsd.ma_dvi == "841" || b_nsd.ma_dvi == "842"
                      || b_nsd.ma_dvi == "860" || b_nsd.ma_dvi == "861"))
                {
                    // Indices 6 and 7 take query columns 6 and 7 by position (bill_dtac, dchi in
                    // BK). Indices 8 to 11 read the source by name.
                    Drowend[6] = b_dt.Rows[i][6].ToString();
                    Drowend[7] = b_dt.Rows[i][7].ToString();
                    Drowend[8] = b_dt.Rows[i]["ten_kh"].ToString();
                    Drowend[9] = b_dt.Rows[i]["ten_nnhan"].ToString();
                    Drowend[10] = b_dt.Rows[i]["dt_nnhan"].ToString();
                    Drowend[11] = b_dt.Rows[i]["loai_thu"].ToString();
                }
                if ((b_nsd.ma_dvi == "650" || b_nsd.ma_dvi == "651"
                || b_nsd.ma_dvi == "710" || b_nsd.ma_dvi == "550"
                || b_nsd.ma_dvi == "590"
                || b_nsd.ma_dvi == "730"
                || b_nsd.ma_dvi == "740" || b_nsd.ma_dvi == "741" || b_nsd.ma_dvi == "743"
                || b_nsd.ma_dvi == "680" || b_nsd.ma_dvi == "681" || b_nsd.ma_dvi == "682" || b_nsd.ma_dvi == "683" || b_nsd.ma_dvi == "684" || b_nsd.ma_dvi == "685"
                || b_nsd.ma_dvi == "150" || b_nsd.ma_dvi == "260"
                || b_nsd.ma_dvi == "300" || b_nsd.ma_dvi == "460" || b_nsd.ma_dvi == "360"
                || b_nsd.ma_dvi == "642"
                || b_nsd.ma_dvi == "320"
                || b_nsd.ma_dvi == "620" || b_nsd.ma_dvi == "470"
                || b_nsd.ma_dvi == "380" || b_nsd.ma_dvi == "390" || b_nsd.ma_dvi == "400" || b_nsd.ma_dvi == "401"
                || b_nsd.ma_dvi == "402" || b_nsd.ma_dvi == "290"
                || b_nsd.ma_dvi == "420"
                || b_nsd.ma_dvi == "430"
                || b_nsd.ma_dvi == "310" || b_nsd.ma_dvi == "450" || b_nsd.ma_dvi == "460" || b_nsd.ma_dvi == "190"
                || b_nsd.ma_dvi == "500"
                || b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "331" || b_nsd.ma_dvi == "332"
                || b_nsd.ma_dvi == "280" || b_nsd.ma_dvi == "340"
                || b_nsd.ma_dvi == "510" || b_nsd.ma_dvi == "850" || b_nsd.ma_dvi == "210" || b_nsd.ma_dvi == "900"
                || b_nsd.ma_dvi == "910" || b_nsd.ma_dvi == "920"
                || b_nsd.ma_dvi == "890" || b_nsd.ma_dvi == "580" || b_nsd.ma_dvi == "610" || b_nsd.ma_dvi == "510"
                || b_nsd.ma_dvi == "350" || b_nsd.ma_dvi == "351" || b_nsd.ma_dvi == "190"
                || b_nsd.ma_dvi == "930" || b_nsd.ma_dvi == "130" || b_nsd.ma_dvi == "950"
                || b_nsd.ma_dvi == "490" || b_nsd.ma_dvi == "640" || b_nsd.ma_dvi == "641" || b_nsd.ma_dvi == "642" ||
                b_nsd.ma_dvi == "643"
                || b_nsd.ma_dvi == "520" || b_nsd.ma_dvi == "160" || b_nsd.ma_dvi == "170" || b_nsd.ma_dvi == "120"
                || b_nsd.ma_dvi == "710" || b_nsd.ma_dvi == "550" || b_nsd.ma_dvi == "990"
                || b_kieu_cty == "740"
                || b_nsd.ma_dvi == "860" || b_nsd.ma_dvi == "861" || b_nsd.ma_dvi == "840" || b_nsd.ma_dvi == "841" || b_nsd.ma_dvi == "842")
                )
                {
                    // Source fields are read by name but written to fixed indices 12 to 15. These
                    // indices match dthoai_gui, tien_thu, tien_cod and ttdn only when the first
                    // group's six columns come before them.
                    Drowend[12] = b_dt.Rows[i]["dthoai_gui"].ToString();
                    Drowend[13] = b_dt.Rows[i]["tien_thu"].ToString();
                    Drowend[14] = b_dt.Rows[i]["tien_cod"].ToString();
                    Drowend[15] = b_dt.Rows[i]["ttdn"].ToString();
                    // With both earlier groups and the 620/210/120 group present, index 17 is
                    // loai_bp and index 18 is sokien.
                    if (b_nsd.ma_dvi == "620" || b_nsd.ma_dvi == "210" || b_nsd.ma_dvi == "120")
                    {
                        Drowend[17] = b_dt.Rows[i]["loai_bp"].ToString();
                        Drowend[18] = b_dt.Rows[i]["sokien"].ToString();
                    }
                    if (b_nsd.ma_dvi == "590")
                        Drowend[17] = b_dt.Rows[i]["loai_bp"].ToString();
                }
                if (b_nsd.ma_dvi == "590")
                {
                    Drowend[18] = b_dt.Rows[i]["dthu"].ToString();
                }
                // Filled by column name, so these values reach their columns wherever the groups
                // placed them.
                if (b_nsd.ma_dvi == "500" || b_nsd.ma_dvi == "490" || b_nsd.ma_dvi == "650" || b_nsd.ma_dvi == "651" ||
                    b_nsd.ma_dvi == "640" || b_nsd.ma_dvi == "641" || b_nsd.ma_dvi == "642" || b_nsd.ma_dvi == "643")
                {
                    Drowend["loai_bp"] = b_dt.Rows[i]["loai_bp"].ToString();
                    Drowend["dvu"] = b_dt.Rows[i]["dvu"].ToString();
                    Drowend["ngay_ht"] = b_dt.Rows[i]["ngay_ht"].ToString();
                }
                if (b_nsd.ma_dvi == "840" || b_nsd.ma_dvi == "841" || b_nsd.ma_dvi == "842")
                {
                    // A missing cty_nhan in the query throws here and is swallowed, leaving the
                    // cell empty while the row is still added.
                    try {
                        Drowend["cty_nhan"] = b_dt.Rows[i]["cty_nhan"].ToString();
                    } catch { }
                }
                // Each row is added and the table's changes are accepted at once, so every BK row
                // ends in the Unchanged state.
                dtBK.Rows.Add(Drowend);
                dtBK.AcceptChanges();
            }
            // This chain picks what goes out as table BK. For unit 560, for units 740/741/743 or
            // 300 on template index 1, and for the 840/860 family, it is a copy of the query table
            // reshaped in place. Every other case uses the dtBK built above.
            if (b_nsd.ma_dvi == "560")
            {
                for (int i = 0; i < b_dt.Rows.Count; i++)
                {
                    // Column 0 of the query table is overwritten with 1-based numbers, so the
                    // output keeps all query columns and gets a fresh sequence.
                    b_dt.Rows[i][0] = (i + 1).ToString();
                }
                dt2 = b_dt.Copy();
            }
            else if ((b_nsd.ma_dvi == "740" || b_nsd.ma_dvi == "741" || b_nsd.ma_dvi == "743" )&& dr_mau.SelectedIndex == 1)
            {
                for (int i = 0; i < b_dt.Rows.Count; i++)
                {
                    // so_hieu itself is wrapped in asterisks, so "AB123" becomes "*AB123*" in the
                    // copied table.
                    b_dt.Rows[i]["so_hieu"] = "*" + b_dt.Rows[i]["so_hieu"].ToString() + "*";
                }
                dt2 = b_dt.Copy();
            }
            else if (b_nsd.ma_dvi == "300" && dr_mau.SelectedIndex == 1)
            {
                // A new barcode column holds the wrapped so_hieu and leaves so_hieu as it was. A
                // row whose value fails to set keeps an empty barcode.
                b_dt.Columns.Add("barcode", typeof(string));
                for (int i = 0; i < b_dt.Rows.Count; i++)
                {
                    try
                    {
                        b_dt.Rows[i]["barcode"] = "*" + b_dt.Rows[i]["so_hieu"].ToString() + "*";
                    }
                    catch { }
                }
                dt2 = b_dt.Copy();
            }
            else if (b_nsd.ma_dvi == "860" || b_nsd.ma_dvi == "861" || b_nsd.ma_dvi == "840" || b_nsd.ma_dvi == "841" || b_nsd.ma_dvi == "842")
            {
                // The query table gets a barcode column and its stt is renumbered from 1. Both
                // writes share one try, so if stt cannot be set, that row's barcode stays empty
                // too.
                b_dt.Columns.Add("barcode", typeof(string));
                for (int i = 0; i < b_dt.Rows.Count; i++)
                {
                    try
                    {
                        b_dt.Rows[i]["stt"] = (i + 1);
                        b_dt.Rows[i]["barcode"] = "*" + b_dt.Rows[i]["so_hieu"].ToString() + "*";
                    }
                    catch { }
                }
                dt2 = b_dt.Copy();
            }
            else
                dt2 = dtBK.Copy();
            // The list goes out under the name BK and the header below under CH.
            dt2.TableName = "BK";
            b_ds.Tables.Add(dt2);
            string Dtac = ma_dtac.Text;
            // The header always has exactly one row. Its first five columns, at indices 0 to 4,
            // are written by position further down.
            DataTable dtCH = new DataTable();
            dtCH.TableName = "CH";
            dtCH.Columns.Add("tinh", typeof(string));
            dtCH.Columns.Add("tong", typeof(string));
            dtCH.Columns.Add("ngay_ht", typeof(string));
            dtCH.Columns.Add("ten_dvi", typeof(string));
            dtCH.Columns.Add("ten_bc", typeof(string));
            // For units 200 and 210, nv_phat takes index 5, and every optional header column after
            // it moves up by one.
            if(b_nsd.ma_dvi == "200" || b_nsd.ma_dvi == "210")
            {
                dtCH.Columns.Add("nv_phat", typeof(string));
            }
            // Optional header group gated by unit and b_so_cot. Without nv_phat it takes indices 5
            // to 9, which the positional writes further down expect.
            if ((b_nsd.ma_dvi == "560" || b_nsd.ma_dvi == "141"|| b_nsd.ma_dvi == "230"|| b_nsd.ma_dvi == "142" || b_nsd.ma_dvi == "148"|| b_nsd.ma_dvi == "250" || b_nsd.ma_dvi == "251" || b_nsd.ma_dvi == "252" ||
                b_nsd.ma_dvi == "253" ||
                b_nsd.ma_dvi == "254" ||
                b_nsd.ma_dvi == "255" ||
                b_nsd.ma_dvi == "531" || b_nsd.ma_dvi == "530" ||
                b_nsd.ma_dvi == "610" || b_nsd.ma_dvi == "611" ||
                b_nsd.ma_dvi == "630" || b_nsd.ma_dvi == "631" ||
                b_nsd.ma_dvi == "650" || b_nsd.ma_dvi == "651" ||
                b_nsd.ma_dvi == "260" || b_nsd.ma_dvi == "261" || b_nsd.ma_dvi == "262"
                || b_nsd.ma_dvi == "570" || b_nsd.ma_dvi == "571" || b_nsd.ma_dvi == "572"
                || b_nsd.ma_dvi == "710" || b_nsd.ma_dvi == "550" || b_nsd.ma_dvi == "720" || b_nsd.ma_dvi == "590"
                || b_nsd.ma_dvi == "730"
                || b_nsd.ma_dvi == "740" || b_nsd.ma_dvi == "741" || b_nsd.ma_dvi == "743"
                || b_nsd.ma_dvi == "680" || b_nsd.ma_dvi == "681" || b_nsd.ma_dvi == "682" || b_nsd.ma_dvi == "683" || b_nsd.ma_dvi == "684" || b_nsd.ma_dvi == "685"
                || b_nsd.ma_dvi == "150" || b_nsd.ma_dvi == "260"
                || b_nsd.ma_dvi == "300" || b_nsd.ma_dvi == "460" || b_nsd.ma_dvi == "360" || b_nsd.ma_dvi == "300"
                || b_nsd.ma_dvi == "642"
                || b_nsd.ma_dvi == "320"
                || b_nsd.ma_dvi == "620" || b_nsd.ma_dvi == "470"
                || b_nsd.ma_dvi == "380" || b_nsd.ma_dvi == "390" || b_nsd.ma_dvi == "400" || b_nsd.ma_dvi == "401"
                || b_nsd.ma_dvi == "402" || b_nsd.ma_dvi == "290"
                || b_nsd.ma_dvi == "420" || b_nsd.ma_dvi == "430" || b_nsd.ma_dvi == "310" || b_nsd.ma_dvi == "450" || b_nsd.ma_dvi == "460" || b_nsd.ma_dvi == "190"
                || b_nsd.ma_dvi == "500"
                || b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "331" || b_nsd.ma_dvi == "332"
                || b_nsd.ma_dvi == "280" || b_nsd.ma_dvi == "340"
                || b_nsd.ma_dvi == "510" || b_nsd.ma_dvi == "660" || b_nsd.ma_dvi == "460" || b_nsd.ma_dvi == "850" || b_nsd.ma_dvi == "210" || b_nsd.ma_dvi == "920"
                || b_nsd.ma_dvi == "900" || b_nsd.ma_dvi == "910"
                || b_nsd.ma_dvi == "890" || b_nsd.ma_dvi == "510" || b_nsd.ma_dvi == "350" || b_nsd.ma_dvi == "351"
                || b_nsd.ma_dvi == "930" || b_nsd.ma_dvi == "130" || b_nsd.ma_dvi == "950"
                || b_nsd.ma_dvi == "490" || b_nsd.ma_dvi == "640" || b_nsd.ma_dvi == "641" || b_nsd.ma_dvi == "642" ||
                b_nsd.ma_dvi == "643" || b_nsd.ma_dvi == "650" || b_nsd.ma_dvi == "651"
                || b_nsd.ma_dvi == "520" || b_nsd.ma_dvi == "160" || b_nsd.ma_dvi == "170" || b_nsd.ma_dvi == "120"
                || b_nsd.ma_dvi == "710" || b_nsd.ma_dvi == "550" || b_nsd.ma_dvi == "990"
                || b_kieu_cty == "740"
                || b_nsd.ma_dvi == "780" || b_nsd.ma_dvi == "700"
                || b_nsd.ma_dvi == "840" || b_nsd.ma_dvi == "841" || b_nsd.ma_dvi == "842"
                || b_nsd.ma_dvi == "860" || b_nsd.ma_dvi == "861")
                 && b_so_cot == 1)
            {
                dtCH.Columns.Add("so_bke", typeof(string));
                dtCH.Columns.Add("tong_kl", typeof(string));
                dtCH.Columns.Add("tong_sl", typeof(string));
                dtCH.Columns.Add("dtac", typeof(string));
                dtCH.Columns.Add("barcode", typeof(string));
                // For unit 620 the two extra totals take indices 10 and 11, matching the writes
                // that fill them.
                if(b_nsd.ma_dvi == "620")
                {
                    dtCH.Columns.Add("tong_cod", typeof(string));
                    dtCH.Columns.Add("tong_kien", typeof(string));
                }
            }
            // Added by name only, so these columns sit after whatever came before for 650/651 and
            // for 640.
            if (b_nsd.ma_dvi == "650" || b_nsd.ma_dvi == "651")
            {
                dtCH.Columns.Add("tong_thu", typeof(string));
                dtCH.Columns.Add("tong_cod", typeof(string));
            }
            if (b_nsd.ma_dvi == "640")
            {
                dtCH.Columns.Add("tong_thu", typeof(string));
                dtCH.Columns.Add("tong_cod", typeof(string));
            }
            // These columns are always added and are always filled by name, so their position can
            // vary by unit.
            dtCH.Columns.Add("ten_bke", typeof(string));
            dtCH.Columns.Add("ngay_dk_den", typeof(string));
            dtCH.Columns.Add("nsd", typeof(string));
            // Unit 210 gets four extra header fields, filled from the third result table.
            if (b_nsd.ma_dvi == "210")
            {
                dtCH.Columns.Add("bill_cod", typeof(int));
                dtCH.Columns.Add("bill_ht", typeof(int));
                dtCH.Columns.Add("bill_th", typeof(int));
                dtCH.Columns.Add("kvuc_bta", typeof(string));
            }
            if (b_nsd.ma_dvi == "750")
            {
                dtCH.Columns.Add("ghi_chu", typeof(string));
            }
            // A single empty row is added, and every write after this targets row 0.
            dtCH.Rows.Add();
            // Index 0 (tinh) gets the partner code from ma_dtac, and index 1 (tong) gets the
            // number of query rows; for example, 25 shipments give 25.
            dtCH.Rows[0][0] = Dtac;
            dtCH.Rows[0][1] = b_dt.Rows.Count;
            dtCH.Rows[0][2] = ngay_ht.Text;
            dtCH.Rows[0][3] = b_nsd.ten_dvi;
            // A fixed title is set first, so every unit has a value even when the override below
            // fails.
            dtCH.Rows[0][4] = "BẢN KÊ ĐỐI TÁC";
            try
            {
                // Units 330 and 331 replace the title with ten_nsd from the second result table. A
                // missing table or row is swallowed and the fixed title stays.
                if (b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "331")
                {
                    dtCH.Rows[0][4] = b_dsLKE.Tables[1].Rows[0]["ten_nsd"].ToString();
                }
            }
            catch
            {
            }
            // The unit list here must stay aligned with the header group above. The writes below
            // go to indices 5 to 9 (and 10, 11 for 620), which exist only when that group was
            // added.
            if ((b_nsd.ma_dvi == "560" || b_nsd.ma_dvi == "141" || b_nsd.ma_dvi == "230" || b_nsd.ma_dvi == "142" || b_nsd.ma_dvi == "148" ||  b_nsd.ma_dvi == "251" ||
                  b_nsd.ma_dvi == "250" ||
                  b_nsd.ma_dvi == "252" ||
                  b_nsd.ma_dvi == "253" ||
                  b_nsd.ma_dvi == "254" ||
                  b_nsd.ma_dvi == "255" ||
                  b_nsd.ma_dvi == "530" || b_nsd.ma_dvi == "531" ||
                  b_nsd.ma_dvi == "610" || b_nsd.ma_dvi == "611" ||
                  b_nsd.ma_dvi == "630" || b_nsd.ma_dvi == "631" ||
                  b_nsd.ma_dvi == "650" || b_nsd.ma_dvi == "651" ||
                  b_nsd.ma_dvi == "260" || b_nsd.ma_dvi == "261" || b_nsd.ma_dvi == "262"
                  || b_nsd.ma_dvi == "570" || b_nsd.ma_dvi == "571" || b_nsd.ma_dvi == "572"
                  || b_nsd.ma_dvi == "720" || b_nsd.ma_dvi == "590"
                  || b_nsd.ma_dvi == "730"
                  || b_nsd.ma_dvi == "740" || b_nsd.ma_dvi == "741" || b_nsd.ma_dvi == "743"
                  || b_nsd.ma_dvi == "680" || b_nsd.ma_dvi == "681" || b_nsd.ma_dvi == "682" || b_nsd.ma_dvi == "683"  || b_nsd.ma_dvi == "684" || b_nsd.ma_dvi == "685"
                  || b_nsd.ma_dvi == "150" || b_nsd.ma_dvi == "260"
                  || b_nsd.ma_dvi == "300" || b_nsd.ma_dvi == "460" || b_nsd.ma_dvi == "360"
                  || b_nsd.ma_dvi == "642"
                  || b_nsd.ma_dvi == "320"
                  || b_nsd.ma_dvi == "620" || b_nsd.ma_dvi == "470"
                  || b_nsd.ma_dvi == "380" || b_nsd.ma_dvi == "390" || b_nsd.ma_dvi == "400" || b_nsd.ma_dvi == "401"
                  || b_nsd.ma_dvi == "402" || b_nsd.ma_dvi == "290"
                  || b_nsd.ma_dvi == "420" || b_nsd.ma_dvi == "430" || b_nsd.ma_dvi == "310" || b_nsd.ma_dvi == "450" || b_nsd.ma_dvi == "190"
                  || b_nsd.ma_dvi == "500"
                  || b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "331" || b_nsd.ma_dvi == "332"
                  || b_nsd.ma_dvi == "280" || b_nsd.ma_dvi == "340"
                  || b_nsd.ma_dvi == "660" || b_nsd.ma_dvi == "460" || b_nsd.ma_dvi == "850" || b_nsd.ma_dvi == "210" || b_nsd.ma_dvi == "900"
                  || b_nsd.ma_dvi == "920" || b_nsd.ma_dvi == "910"
                  || b_nsd.ma_dvi == "890" || b_nsd.ma_dvi == "510" || b_nsd.ma_dvi == "350" || b_nsd.ma_dvi == "351"
                  || b_nsd.ma_dvi == "930" || b_nsd.ma_dvi == "130" || b_nsd.ma_dvi == "950"
                  || b_nsd.ma_dvi == "490" || b_nsd.ma_dvi == "640" || b_nsd.ma_dvi == "641" || b_nsd.ma_dvi == "642" ||
                  b_nsd.ma_dvi == "643" || b_nsd.ma_dvi == "650" || b_nsd.ma_dvi == "651"
                  || b_nsd.ma_dvi == "520" || b_nsd.ma_dvi == "160" || b_nsd.ma_dvi == "170" || b_nsd.ma_dvi == "120"
                  || b_nsd.ma_dvi == "710" || b_nsd.ma_dvi == "550"
                  || b_kieu_cty == "740"
                  || b_nsd.ma_dvi == "990"
                  || b_nsd.ma_dvi == "780" || b_nsd.ma_dvi == "700"
                  || b_nsd.ma_dvi == "860" || b_nsd.ma_dvi == "861" || b_nsd.ma_dvi == "840" || b_nsd.ma_dvi == "841" || b_nsd.ma_dvi == "842")
                  && b_so_cot == 1)
            {
                dtCH.Rows[0][5] = b_so_bke;
                // Index 6 gets bang.Fn_TIM_TONG's result for the kluong column of the query rows,
                // and index 7 gets the row count again.
                dtCH.Rows[0][6] = bang.Fn_TIM_TONG(b_dt, "kluong");
                dtCH.Rows[0][7] = b_dt.Rows.Count;
                try
                {
                    dtCH.Rows[0][8] = Dtac;
                    // The list number gets the same asterisk wrapping as the row barcodes, so list
                    // "BK01" gives "*BK01*".
                    dtCH.Rows[0][9] = "*" + b_so_bke + "*";
                }
                catch { }
                if(b_nsd.ma_dvi == "620")
                {
                    // For unit 620 these two values come from the query table after the empty
                    // piece counts were set to "1".
                    dtCH.Rows[0][10] = bang.Fn_TIM_TONG(b_dt, "tien_cod");
                    dtCH.Rows[0][11] = bang.Fn_TIM_TONG(b_dt, "sokien");
                }
            }
            // Written by name, so the title and expected-arrival text land correctly whatever
            // optional columns came before.
            dtCH.Rows[0]["ten_bke"] = ten_ctu.Text; 
            dtCH.Rows[0]["ngay_dk_den"] = b_dkden;
            try
            {
                // nsd comes from the first query row. A query without that column leaves the
                // header field empty because the exception is swallowed.
                dtCH.Rows[0]["nsd"] = b_dt.Rows[0]["nsd"].ToString();
            }
            catch { }
            // These reads are not guarded. Unit 210 needs a third result table with at least one
            // row, or the exception leaves the method before any output.
            if (b_nsd.ma_dvi == "210")
            {
                dtCH.Rows[0]["bill_cod"] = b_dsLKE.Tables[2].Rows[0]["bill_cod"].ToString();
                dtCH.Rows[0]["bill_ht"] = b_dsLKE.Tables[2].Rows[0]["bill_ht"].ToString();
                dtCH.Rows[0]["bill_th"] = b_dsLKE.Tables[2].Rows[0]["bill_th"].ToString();
                dtCH.Rows[0]["kvuc_bta"] = b_dsLKE.Tables[2].Rows[0]["kvuc_bta"].ToString();
            }
            if (b_nsd.ma_dvi == "750")
            {
                // The note is set only when the partner value equals "EMS". Any other partner gets
                // an empty note.
                if (ma_dtac.Value.ToString() == "EMS")
                {
                    dtCH.Rows[0]["ghi_chu"] = "(Bảng kê đã bao gồm VAT + PPXD)";
                }
                else
                {
                    dtCH.Rows[0]["ghi_chu"] = "";
                }
            }
            // The header is added after BK, so b_ds holds BK at index 0 and CH at index 1.
            b_ds.Tables.Add(dtCH);
            // The template base name falls back to "bd3_dtac" when the lookup fails or returns no
            // row, because the catch leaves the default in place.
            string tenbc = "bd3_dtac";
            try
            {
                DataTable dt = dbsql.Fdt_LKE("BD3_DTAC", "PBP_KIEU_BC");
                tenbc = dt.Rows[0]["ten_bc"].ToString();
            }
            catch { }
            if (dr_mau.Visible)
            {
                try
                {
                    // A visible template drop-down on any entry but the first appends its index,
                    // so "bd3_dtac" with entry 2 becomes "bd3_dtac_2". The same base name is used
                    // for the .xml and the .rpt file.
                    if (dr_mau.SelectedIndex.ToString() != "0")
                        tenbc = tenbc + "_" + dr_mau.SelectedIndex;
                }
                catch
                {
                }
            }
            string tenfile = "";
            if (b_kieu_in == "E")
            {
                try
                {
                    // Both margins start at 0 and are parsed in one try. If ten_db parses but
                    // ten_dbo does not, p_right keeps its value and p_bottom stays 0.
                    float p_right = 0, p_bottom = 0;
                    try
                    {
                        p_right = float.Parse(b_nsd.ten_db);
                        p_bottom = float.Parse(b_nsd.ten_dbo);
                    }
                    catch { }
                    // Export uses the base name with ".xml" and the "output/" folder, and tenfile
                    // is passed by reference for the call to fill. Any export error is shown in a
                    // message box instead of propagating.
                    c_excelmau.InputExcel(b_ds, tenbc + ".xml", "output/", ref tenfile, b_nsd.ten_sv, p_right, p_bottom, 0, 0);
                }
                catch (Exception lthu)
                {
                    System.Windows.Forms.MessageBox.Show(lthu.Message);
                }
            }
            else if (b_kieu_in == "I")
            {
                try
                {
                    float p_right = 0, p_bottom = 0;
                    try
                    {
                        p_right = float.Parse(b_nsd.ten_db);
                        p_bottom = float.Parse(b_nsd.ten_dbo);
                    }
                    catch { }
                    // Printing takes the same inputs as export, with margins computed the same
                    // way, and reports its errors the same way.
                    c_excelmau.PrintExcel(b_ds, tenbc + ".xml", "output/", ref tenfile, b_nsd.ten_sv, p_right, p_bottom, 0, 0);
                }
                catch (Exception lthu)
                {
                    System.Windows.Forms.MessageBox.Show(lthu.Message);
                }
            }
            else
            {
                // Any other b_kieu_in value opens the report window with the same DataSet and the
                // base name plus ".rpt". The form is shown modeless, so the method returns at
                // once.
                QuameFen.BC_KT f = new QuameFen.BC_KT(b_ds, tenbc + ".rpt", "");
                f.Show();
            }
        }
    }
}
