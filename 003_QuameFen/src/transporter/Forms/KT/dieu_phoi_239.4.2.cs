/*
 * Builds a partner manifest report from database rows for one manifest number (b_so_bke) and hands
 * it to an Excel template export, an Excel print, or a report form. bd3_doitac fetches the detail
 * rows, and the current unit code in the session (f_en.ma_dvi) together with b_so_cot decides
 * which extra columns the detail table gets and which cells are filled. The detail rows go into a
 * table named "BK" and a one-row header table named "CH", and both are put in one DataSet. The
 * template name comes from a lookup plus the dr_mau selection, and b_kieu_in chooses how the
 * output is produced.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

namespace transporter.Forms.KT
{
    public partial class dieu_phoi_239 : Cthuvien.fnhap
    {
        /// <summary>
        /// Needs a non-empty result from the manifest query; with no rows or a failing query it
        /// shows a message and returns before any table or output is built.
        /// </summary>
        private void bd3_doitac(string b_kieu_in, int b_so_cot, string b_so_bke)
        {
            // f_en holds the session values used below: ma_dvi chooses every branch, ten_dvi fills
            // the header, ten_db and ten_dbo give the page size, and ten_sv is passed to the Excel
            // calls.
            Cthuvien.se.se_nsd f_en = Cthuvien.se.Fse_KTRA();
            DataSet ds = new DataSet();
            DataSet ds1 = new DataSet();
            DataTable dt_bk = new DataTable();
            DataTable dt = new DataTable();
            // Both control texts are read once here, before any query runs, and go into the header
            // row at the end.
            String ten_bke = this.ten_ctu.Text;
            String ngay_dk_den = this.ngay_dk_den.Text;
            // Positional arguments for the query call: every slot is a fixed literal except the
            // last, which carries b_so_bke.
            Object[] objArrAssignTo0 = new Object[] { "", "0", "0", "0", "", "1", "", b_so_bke };
            try
            {
                String chuoi_sql = "CPN_DTAC_BK_CT_DPHOI";
                // ds1 is kept for later use: table 0 holds the detail rows, and further tables are
                // read for units 330/331 (table 1) and 210 (table 2).
                ds1 = Cthuvien.dbsql.Fds_LKE(objArrAssignTo0, chuoi_sql);
                DataTable dataTable1 = ds1.Tables[0];
                dt_bk = dataTable1;

                // An empty result ends the method here, so no empty report is ever exported or
                // printed.
                if (dt_bk.Rows.Count == 0)
                {
                    MessageBox.Show("Không có số liệu");
                    return;
                }
            }
            catch (Exception ex)
            {
                // Catches failures of the call itself and also an empty DataSet, where reading
                // Tables[0] throws.
                MessageBox.Show("Lỗi: " + ex.Message);
                return;
            }
            // dt1 is the default detail layout. Its first six columns (positions 0–5) are filled
            // by position in the loop, so their order here must match the order of the query's
            // columns.
            DataTable dt1 = new DataTable();
            dt1.Columns.Add("stt", typeof(String));
            dt1.Columns.Add("so_hieu", typeof(String));
            dt1.Columns.Add("ma_kh", typeof(String));
            dt1.Columns.Add("kluong", typeof(String));
            dt1.Columns.Add("tinh", typeof(String));
            dt1.Columns.Add("ghi_chu", typeof(String));
            // The wide column group is added only when the unit is in this list (or b_kieu_cty is
            // "740") and b_so_cot is 1. When present it takes positions 6–11.
            if ((
                f_en.ma_dvi == "200" || f_en.ma_dvi == "141" ||
                f_en.ma_dvi == "148" || f_en.ma_dvi == "142" || f_en.ma_dvi == "210" ||
                f_en.ma_dvi == "230" || f_en.ma_dvi == "250" ||
                f_en.ma_dvi == "251" || f_en.ma_dvi == "252" ||
                f_en.ma_dvi == "253" || f_en.ma_dvi == "254" ||
                f_en.ma_dvi == "255" ||
                f_en.ma_dvi == "530" || f_en.ma_dvi == "531" || f_en.ma_dvi == "610" ||
                f_en.ma_dvi == "611" || f_en.ma_dvi == "630" || f_en.ma_dvi == "631" || f_en.ma_dvi == "650" || f_en.ma_dvi == "651"
                || f_en.ma_dvi == "260" || f_en.ma_dvi == "261" || f_en.ma_dvi == "262"
                || f_en.ma_dvi == "570" || f_en.ma_dvi == "571" || f_en.ma_dvi == "572"
                || f_en.ma_dvi == "710" || f_en.ma_dvi == "550" || f_en.ma_dvi == "550"
                || f_en.ma_dvi == "720" || f_en.ma_dvi == "590"
                || f_en.ma_dvi == "730" || f_en.ma_dvi == "740" || f_en.ma_dvi == "741" || f_en.ma_dvi == "743"
                || f_en.ma_dvi == "680" || f_en.ma_dvi == "681" || f_en.ma_dvi == "682" || f_en.ma_dvi == "683"
                || f_en.ma_dvi == "684" || f_en.ma_dvi == "685" || f_en.ma_dvi == "150" || f_en.ma_dvi == "260"
                || f_en.ma_dvi == "300" || f_en.ma_dvi == "460" || f_en.ma_dvi == "360" || f_en.ma_dvi == "642"
                || f_en.ma_dvi == "320" || f_en.ma_dvi == "340" || f_en.ma_dvi == "620" || f_en.ma_dvi == "470"
                || f_en.ma_dvi == "380" || f_en.ma_dvi == "390" || f_en.ma_dvi == "400" || f_en.ma_dvi == "401"
                || f_en.ma_dvi == "402" || f_en.ma_dvi == "290" || f_en.ma_dvi == "420" || f_en.ma_dvi == "430"
                || f_en.ma_dvi == "310" || f_en.ma_dvi == "450" || f_en.ma_dvi == "460" || f_en.ma_dvi == "190"
                || f_en.ma_dvi == "500" || f_en.ma_dvi == "460"
                || f_en.ma_dvi == "330" || f_en.ma_dvi == "331" || f_en.ma_dvi == "332" || f_en.ma_dvi == "280"
                || f_en.ma_dvi == "510" || f_en.ma_dvi == "660"
                || f_en.ma_dvi == "460" || f_en.ma_dvi == "850"
                || f_en.ma_dvi == "210" || f_en.ma_dvi == "900" || f_en.ma_dvi == "910" || f_en.ma_dvi == "920"
                || f_en.ma_dvi == "890" || f_en.ma_dvi == "580" || f_en.ma_dvi == "610"
                || f_en.ma_dvi == "510"
                || f_en.ma_dvi == "350" || f_en.ma_dvi == "351" || f_en.ma_dvi == "190"
                || f_en.ma_dvi == "930" || f_en.ma_dvi == "130"
                || f_en.ma_dvi == "950"
                || f_en.ma_dvi == "490"
                || f_en.ma_dvi == "640" || f_en.ma_dvi == "641" || f_en.ma_dvi == "642" || f_en.ma_dvi == "650"
                || f_en.ma_dvi == "651" || f_en.ma_dvi == "520" || f_en.ma_dvi == "160" || f_en.ma_dvi == "170"
                || f_en.ma_dvi == "120" || f_en.ma_dvi == "710" || f_en.ma_dvi == "550"
                || f_en.ma_dvi == "990" || f_en.ma_dvi == "802" || f_en.ma_dvi == "804"
                || f_en.ma_dvi == "803" || b_kieu_cty == "740"
                || f_en.ma_dvi == "750" || f_en.ma_dvi == "780"
                || f_en.ma_dvi == "700" || f_en.ma_dvi == "840" || f_en.ma_dvi == "841" || f_en.ma_dvi == "842" || f_en.ma_dvi == "860" || f_en.ma_dvi == "861")
                && b_so_cot == 1)
            {
                dt1.Columns.Add("bill_dtac", typeof(String));
                dt1.Columns.Add("dchi", typeof(String));
                dt1.Columns.Add("ten_kh", typeof(String));
                dt1.Columns.Add("ten_nnhan", typeof(String));
                dt1.Columns.Add("dt_nnhan", typeof(String));
                dt1.Columns.Add("loai_thu", typeof(String));
            }
            // This group does not depend on b_so_cot. When the group above is also present, these
            // columns take positions 12–16.
            if (f_en.ma_dvi == "650" || f_en.ma_dvi == "651"
                || f_en.ma_dvi == "710" || f_en.ma_dvi == "550"
                || f_en.ma_dvi == "590"
                || f_en.ma_dvi == "730" || f_en.ma_dvi == "740" || f_en.ma_dvi == "741" || f_en.ma_dvi == "743"
                || f_en.ma_dvi == "680" || f_en.ma_dvi == "681" || f_en.ma_dvi == "682" || f_en.ma_dvi == "683"
                || f_en.ma_dvi == "684" || f_en.ma_dvi == "685"
                || f_en.ma_dvi == "150"
                || f_en.ma_dvi == "260" || f_en.ma_dvi == "300"
                || f_en.ma_dvi == "360" || f_en.ma_dvi == "642"
                || f_en.ma_dvi == "320"
                || f_en.ma_dvi == "620" || f_en.ma_dvi == "470"
                || f_en.ma_dvi == "380" || f_en.ma_dvi == "390" || f_en.ma_dvi == "400" || f_en.ma_dvi == "401"
                || f_en.ma_dvi == "402" || f_en.ma_dvi == "290" || f_en.ma_dvi == "420" || f_en.ma_dvi == "430"
                || f_en.ma_dvi == "310" || f_en.ma_dvi == "450" || f_en.ma_dvi == "460" || f_en.ma_dvi == "190" || f_en.ma_dvi == "500"
                || f_en.ma_dvi == "330" || f_en.ma_dvi == "331" || f_en.ma_dvi == "332" || f_en.ma_dvi == "280"
                || f_en.ma_dvi == "340" || f_en.ma_dvi == "510"
                || f_en.ma_dvi == "850"
                || f_en.ma_dvi == "210" || f_en.ma_dvi == "900" || f_en.ma_dvi == "910" || f_en.ma_dvi == "920"
                || f_en.ma_dvi == "890" || f_en.ma_dvi == "580" || f_en.ma_dvi == "610"
                || f_en.ma_dvi == "510"
                || f_en.ma_dvi == "350" || f_en.ma_dvi == "351" || f_en.ma_dvi == "190"
                || f_en.ma_dvi == "930" || f_en.ma_dvi == "130"
                || f_en.ma_dvi == "950" || f_en.ma_dvi == "490" || f_en.ma_dvi == "640" || f_en.ma_dvi == "641" || f_en.ma_dvi == "642"
                || f_en.ma_dvi == "520" || f_en.ma_dvi == "160" || f_en.ma_dvi == "170"
                || f_en.ma_dvi == "120" || f_en.ma_dvi == "710" || f_en.ma_dvi == "550" || f_en.ma_dvi == "990"
                || f_en.ma_dvi == "80" || f_en.ma_dvi == "803" || f_en.ma_dvi == "804"
                || b_kieu_cty == "740"
                || f_en.ma_dvi == "860" || f_en.ma_dvi == "861")
            {
                dt1.Columns.Add("dthoai_gui", typeof(String));
                dt1.Columns.Add("tien_thu", typeof(String));
                dt1.Columns.Add("tien_cod", typeof(String));
                dt1.Columns.Add("ttdn", typeof(int));
                dt1.Columns.Add("barcode", typeof(int));
            }
            // For units 620, 210 and 120 with b_so_cot 1, both earlier groups are present, so 6 +
            // 6 + 5 = 17 puts loai_bp at position 17 and sokien at 18, the indexes the loop
            // writes.
            if (f_en.ma_dvi == "620" || f_en.ma_dvi == "210" ||
                f_en.ma_dvi == "120" || f_en.ma_dvi == "860" || f_en.ma_dvi == "861")
            {
                dt1.Columns.Add("loai_bp", typeof(String));
                dt1.Columns.Add("sokien", typeof(int));
            }
            if (f_en.ma_dvi == "590")
            {
                dt1.Columns.Add("dthu", typeof(int));
            }
            // This list shares no unit with the one at 129, so loai_bp is added at most once.
            // These three columns are filled by name, so their position does not matter.
            if (f_en.ma_dvi == "500" || f_en.ma_dvi == "490" || f_en.ma_dvi == "650"
                || f_en.ma_dvi == "651" || f_en.ma_dvi == "640" || f_en.ma_dvi == "641" || f_en.ma_dvi == "642")
            {
                dt1.Columns.Add("loai_bp", typeof(String));
                dt1.Columns.Add("dvu", typeof(String));
                dt1.Columns.Add("ngay_ht", typeof(String));
            }
            // quan_huyen is filled by name in the loop, so it can sit after any other group.
            if (f_en.ma_dvi == "300" ||
                f_en.ma_dvi == "990")
            {
                dt1.Columns.Add("quan_huyen", typeof(String));
            }
            // The row count is taken once; the loop only changes cells of dt_bk and never adds
            // rows to it.
            int solan = dt_bk.Rows.Count;
            for (int i = 0; i < solan; i++)
            {
                // A blank sokien is set to "1" in dt_bk itself, not only in the output row. The
                // later total over sokien for unit 620 therefore counts each blank row as one
                // piece.
                if (f_en.ma_dvi == "620" || f_en.ma_dvi == "210"
                || f_en.ma_dvi == "120")
                {
                    if (dt_bk.Rows[i]["sokien"].ToString() == "")
                    {
                        dt_bk.Rows[i]["sokien"] = "1";
                    }
                }
                // Each source row gives exactly one output row, in the same order.
                DataRow E_ROWit_kqua1 = dt1.NewRow();
                // stt is the 1-based position as text (the third row gets "3"), no matter what
                // dt_bk holds in its column 0.
                E_ROWit_kqua1[0] = string.Concat("", i + 1);
                if (f_en.ma_dvi == "300" ||
                    f_en.ma_dvi == "990")
                {
                    E_ROWit_kqua1["quan_huyen"] = dt_bk.Rows[i]["quan_huyen"].ToString();
                }
                // Source columns 1–5 are copied by position, not by name. ToString turns a DBNull
                // cell into an empty string.
                E_ROWit_kqua1[1] = dt_bk.Rows[i][1].ToString();
                E_ROWit_kqua1[2] = dt_bk.Rows[i][2].ToString();
                E_ROWit_kqua1[3] = dt_bk.Rows[i][3].ToString();
                E_ROWit_kqua1[4] = dt_bk.Rows[i][4].ToString();
                E_ROWit_kqua1[5] = dt_bk.Rows[i][5].ToString();
                // For these units, source positions 6 and 7 go to target positions 6 and 7. The
                // four named source columns fill target positions 8–11.
                if (f_en.ma_dvi == "200" ||
                 f_en.ma_dvi == "210" ||
                 f_en.ma_dvi == "230" ||
                 f_en.ma_dvi == "141" || f_en.ma_dvi == "148" ||
                 f_en.ma_dvi == "142" || f_en.ma_dvi == "250" ||
                 f_en.ma_dvi == "251" || f_en.ma_dvi == "252" || f_en.ma_dvi == "253" ||
                 f_en.ma_dvi == "254" || f_en.ma_dvi == "255" || f_en.ma_dvi == "531" ||
                 f_en.ma_dvi == "530" || f_en.ma_dvi == "610" || f_en.ma_dvi == "611" ||
                 f_en.ma_dvi == "630" || f_en.ma_dvi == "631" || f_en.ma_dvi == "650" || f_en.ma_dvi == "651"
                 || f_en.ma_dvi == "260" || f_en.ma_dvi == "261" || f_en.ma_dvi == "262"
                 || f_en.ma_dvi == "570" || f_en.ma_dvi == "571" || f_en.ma_dvi == "572"
                 || f_en.ma_dvi == "710" || f_en.ma_dvi == "550" || f_en.ma_dvi == "720" || f_en.ma_dvi == "590"
                 || f_en.ma_dvi == "730" || f_en.ma_dvi == "740" || f_en.ma_dvi == "741" || f_en.ma_dvi == "743"
                 || f_en.ma_dvi == "680" || f_en.ma_dvi == "681" || f_en.ma_dvi == "682" || f_en.ma_dvi == "683"
                 || f_en.ma_dvi == "684" || f_en.ma_dvi == "685" || f_en.ma_dvi == "150" || f_en.ma_dvi == "260"
                 || f_en.ma_dvi == "300" || f_en.ma_dvi == "460" || f_en.ma_dvi == "360"
                 || f_en.ma_dvi == "642" || f_en.ma_dvi == "320" || f_en.ma_dvi == "620" || f_en.ma_dvi == "470"
                 || f_en.ma_dvi == "380" || f_en.ma_dvi == "390" || f_en.ma_dvi == "400" || f_en.ma_dvi == "401"
                 || f_en.ma_dvi == "402" || f_en.ma_dvi == "290" || f_en.ma_dvi == "420" || f_en.ma_dvi == "430"
                 || f_en.ma_dvi == "460" || f_en.ma_dvi == "310" || f_en.ma_dvi == "450" || f_en.ma_dvi == "190"
                 || f_en.ma_dvi == "500"
                 || f_en.ma_dvi == "330" || f_en.ma_dvi == "331" || f_en.ma_dvi == "332" || f_en.ma_dvi == "280" || f_en.ma_dvi == "340"
                 || f_en.ma_dvi == "510" || f_en.ma_dvi == "660"
                 || f_en.ma_dvi == "460" || f_en.ma_dvi == "850"
                 || f_en.ma_dvi == "210" || f_en.ma_dvi == "900"
                 || f_en.ma_dvi == "920" || f_en.ma_dvi == "580" || f_en.ma_dvi == "890" || f_en.ma_dvi == "510" || f_en.ma_dvi == "350" || f_en.ma_dvi == "351"
                 || f_en.ma_dvi == "930" || f_en.ma_dvi == "130"
                 || f_en.ma_dvi == "950"
                 || f_en.ma_dvi == "490"
                 || f_en.ma_dvi == "640" || f_en.ma_dvi == "641" || f_en.ma_dvi == "642" || f_en.ma_dvi == "650" || f_en.ma_dvi == "651"
                 || f_en.ma_dvi == "520" || f_en.ma_dvi == "160" || f_en.ma_dvi == "170" || f_en.ma_dvi == "120" || f_en.ma_dvi == "710" || f_en.ma_dvi == "550" || f_en.ma_dvi == "990"
                 || f_en.ma_dvi == "803" || f_en.ma_dvi == "802" || f_en.ma_dvi == "804"
                 || b_kieu_cty == "740"
                 || f_en.ma_dvi == "750" || f_en.ma_dvi == "780"
                 || f_en.ma_dvi == "700" || f_en.ma_dvi == "840" || f_en.ma_dvi == "841" || f_en.ma_dvi == "842" || f_en.ma_dvi == "860" || f_en.ma_dvi == "861")
                {
                    E_ROWit_kqua1[6] = dt_bk.Rows[i][6].ToString();
                    E_ROWit_kqua1[7] = dt_bk.Rows[i][7].ToString();
                    E_ROWit_kqua1[8] = dt_bk.Rows[i]["ten_kh"].ToString();
                    E_ROWit_kqua1[9] = dt_bk.Rows[i]["ten_nnhan"].ToString();
                    E_ROWit_kqua1[10] = dt_bk.Rows[i]["dt_nnhan"].ToString();
                    E_ROWit_kqua1[11] = dt_bk.Rows[i]["loai_thu"].ToString();
                }
                // For these units, target positions 12–15 take the sender phone, collected amount,
                // COD amount and ttdn, read by name from the source.
                if (f_en.ma_dvi == "650" || f_en.ma_dvi == "651"
                || f_en.ma_dvi == "710" || f_en.ma_dvi == "550" || f_en.ma_dvi == "590"
                || f_en.ma_dvi == "730" || f_en.ma_dvi == "740" || f_en.ma_dvi == "741" || f_en.ma_dvi == "743"
                || f_en.ma_dvi == "680" || f_en.ma_dvi == "681" || f_en.ma_dvi == "682" || f_en.ma_dvi == "683"
                || f_en.ma_dvi == "684" || f_en.ma_dvi == "685" || f_en.ma_dvi == "150"
                || f_en.ma_dvi == "260" || f_en.ma_dvi == "300" || f_en.ma_dvi == "460"
                || f_en.ma_dvi == "360" || f_en.ma_dvi == "642" || f_en.ma_dvi == "320"
                || f_en.ma_dvi == "620" || f_en.ma_dvi == "470"
                || f_en.ma_dvi == "380" || f_en.ma_dvi == "390" || f_en.ma_dvi == "400" || f_en.ma_dvi == "401"
                || f_en.ma_dvi == "402" || f_en.ma_dvi == "290" || f_en.ma_dvi == "420" || f_en.ma_dvi == "430"
                || f_en.ma_dvi == "310" || f_en.ma_dvi == "450" || f_en.ma_dvi == "460" || f_en.ma_dvi == "190"
                || f_en.ma_dvi == "500"
                || f_en.ma_dvi == "330" || f_en.ma_dvi == "331" || f_en.ma_dvi == "332" || f_en.ma_dvi == "280" || f_en.ma_dvi == "340"
                || f_en.ma_dvi == "510" || f_en.ma_dvi == "850"
                 || f_en.ma_dvi == "210" || f_en.ma_dvi == "900" || f_en.ma_dvi == "910" || f_en.ma_dvi == "920"
                 || f_en.ma_dvi == "890" || f_en.ma_dvi == "580" || f_en.ma_dvi == "610"
                 || f_en.ma_dvi == "510"
                 || f_en.ma_dvi == "350" || f_en.ma_dvi == "351" || f_en.ma_dvi == "190"
                 || f_en.ma_dvi == "930" || f_en.ma_dvi == "130"
                 || f_en.ma_dvi == "950" || f_en.ma_dvi == "490" || f_en.ma_dvi == "640" || f_en.ma_dvi == "641" || f_en.ma_dvi == "642"
                 || f_en.ma_dvi == "520" || f_en.ma_dvi == "160" || f_en.ma_dvi == "170" || f_en.ma_dvi == "120" || f_en.ma_dvi == "710" || f_en.ma_dvi == "550" || f_en.ma_dvi == "990"
                 || b_kieu_cty == "740"
                 || f_en.ma_dvi == "860" || f_en.ma_dvi == "861")
                {
                    E_ROWit_kqua1[12] = dt_bk.Rows[i]["dthoai_gui"].ToString();
                    E_ROWit_kqua1[13] = dt_bk.Rows[i]["tien_thu"].ToString();
                    E_ROWit_kqua1[14] = dt_bk.Rows[i]["tien_cod"].ToString();
                    E_ROWit_kqua1[15] = dt_bk.Rows[i]["ttdn"].ToString();
                    // Positions 17 and 18 are loai_bp and sokien only under the column count
                    // worked out at 129.
                    if (f_en.ma_dvi == "620" || f_en.ma_dvi == "210" || f_en.ma_dvi == "120")
                    {

                        E_ROWit_kqua1[17] = dt_bk.Rows[i]["loai_bp"].ToString();
                        E_ROWit_kqua1[18] = dt_bk.Rows[i]["sokien"].ToString();
                    }
                    if (f_en.ma_dvi == "590")
                    {
                        E_ROWit_kqua1[17] = dt_bk.Rows[i]["loai_bp"].ToString();
                    }
                }
                if (f_en.ma_dvi == "590")
                {
                    E_ROWit_kqua1[18] = dt_bk.Rows[i]["dthu"].ToString();
                }
                // Assigned by column name, so these values land correctly wherever the columns
                // sit.
                if (f_en.ma_dvi == "500" || f_en.ma_dvi == "490" || f_en.ma_dvi == "650"
                || f_en.ma_dvi == "651" || f_en.ma_dvi == "640" || f_en.ma_dvi == "641" || f_en.ma_dvi == "642")
                {
                    E_ROWit_kqua1["loai_bp"] = dt_bk.Rows[i]["loai_bp"].ToString();
                    E_ROWit_kqua1["dvu"] = dt_bk.Rows[i]["dvu"].ToString();
                    E_ROWit_kqua1["ngay_ht"] = dt_bk.Rows[i]["ngay_ht"].ToString();
                }
                // AcceptChanges after each add leaves every row of dt1 in the Unchanged state.
                dt1.Rows.Add(E_ROWit_kqua1);
                dt1.AcceptChanges();

            }
            // Some units use a copy of the raw dt_bk, with the query's own columns, instead of
            // dt1. For 560 the first column is renumbered 1..n first.
            if (f_en.ma_dvi == "560")
            {
                for (int i = 0; i < dt_bk.Rows.Count; i++)
                {
                    dt_bk.Rows[i][0] = (i + 1).ToString();
                }
                dt = dt_bk.Copy();
            }
            else if (((f_en.ma_dvi == "740" || f_en.ma_dvi == "741") || f_en.ma_dvi == "743") && this.dr_mau.SelectedIndex == 1)
            {
                // For units 740/741/743 with the second dr_mau entry, so_hieu is wrapped in
                // asterisks in place, for example 123 becomes *123*. The header totals read other
                // columns, so they are unaffected.
                for (int r = 0; r < dt_bk.Rows.Count; r++)
                {
                    dt_bk.Rows[r]["so_hieu"] = "*" + dt_bk.Rows[r]["so_hieu"].ToString() + "*";
                }
                dt = dt_bk.Copy();
            }
            else if (f_en.ma_dvi == "300" && this.dr_mau.SelectedIndex == 1)
            {
                // Unit 300 with the second dr_mau entry keeps so_hieu as it is and puts the
                // wrapped value in a new string barcode column. A row whose assignment throws
                // keeps a null barcode.
                dt_bk.Columns.Add("barcode", typeof(string));
                int r = 0;
                while (r < dt_bk.Rows.Count)
                {
                    try
                    {
                        dt_bk.Rows[r]["barcode"] = ("*" + dt_bk.Rows[r]["so_hieu"].ToString() + "*");
                    }
                    catch
                    {
                    }
                    r++;
                }
                dt = dt_bk.Copy();
            }
            else if (f_en.ma_dvi == "860" || f_en.ma_dvi == "861")
            {
                // For 860 and 861 the output is dt_bk whatever dr_mau shows. stt is renumbered
                // from 1 and a barcode column is filled the same way as for unit 300.
                dt_bk.Columns.Add("barcode", typeof(string));
                int r = 0;
                while (r < dt_bk.Rows.Count)
                {
                    try
                    {
                        // The empty catch below also covers a result without an stt column. In
                        // that case neither cell of that row is set.
                        dt_bk.Rows[r]["stt"] = (r+1);
                        dt_bk.Rows[r]["barcode"] = ("*" + dt_bk.Rows[r]["so_hieu"].ToString() + "*");

                    }
                    catch
                    {
                    }
                    r++;
                }
                dt = dt_bk.Copy();
            }
            else
                dt = dt1.Copy();
            // The detail table is added under the name "BK", before the header table "CH".
            dt.TableName = "BK";
            ds.Tables.Add(dt);
            // The partner code is read from the control text and goes into the header row's first
            // cell, and again into dtac when that column exists.
            String ma_doi_tac = this.ma_dtac.Text;
            // The header table always has one row. Its first five columns are fixed, and later
            // positions depend on unit and b_so_cot because some cells below are written by index.
            DataTable dt_check = new DataTable();
            dt_check.TableName = "CH";
            dt_check.Columns.Add("tinh", typeof(String));
            dt_check.Columns.Add("tong", typeof(String));
            dt_check.Columns.Add("ngay_ht", typeof(String));
            dt_check.Columns.Add("ten_dvi", typeof(String));
            dt_check.Columns.Add("ten_bc", typeof(String));
            if (f_en.ma_dvi == "200" || f_en.ma_dvi == "210")
            {
                dt_check.Columns.Add("nv_phat", typeof(String));
            }

            // When the unit is listed here and b_so_cot is 1, so_bke, tong_kl, tong_sl, dtac and
            // barcode follow the first columns. Unit 620 also gets tong_cod and tong_kien.
            if ((
                f_en.ma_dvi == "560" || f_en.ma_dvi == "141" || f_en.ma_dvi == "230" ||
                f_en.ma_dvi == "148" || f_en.ma_dvi == "142" || f_en.ma_dvi == "250" ||
                f_en.ma_dvi == "251" || f_en.ma_dvi == "252" ||
                f_en.ma_dvi == "253" || f_en.ma_dvi == "254" ||
                f_en.ma_dvi == "255" ||
                f_en.ma_dvi == "530" || f_en.ma_dvi == "531" || f_en.ma_dvi == "610" ||
                f_en.ma_dvi == "611" || f_en.ma_dvi == "630" || f_en.ma_dvi == "631" || f_en.ma_dvi == "650" || f_en.ma_dvi == "651"
                || f_en.ma_dvi == "260" || f_en.ma_dvi == "261" || f_en.ma_dvi == "262"
                || f_en.ma_dvi == "570" || f_en.ma_dvi == "571" || f_en.ma_dvi == "572"
                || f_en.ma_dvi == "710" || f_en.ma_dvi == "550" || f_en.ma_dvi == "720" || f_en.ma_dvi == "590"
                || f_en.ma_dvi == "730" || f_en.ma_dvi == "740" || f_en.ma_dvi == "741" || f_en.ma_dvi == "743"
                || f_en.ma_dvi == "680" || f_en.ma_dvi == "681" || f_en.ma_dvi == "682" || f_en.ma_dvi == "683"
                || f_en.ma_dvi == "684" || f_en.ma_dvi == "685" || f_en.ma_dvi == "150" || f_en.ma_dvi == "260"
                || f_en.ma_dvi == "300" || f_en.ma_dvi == "460" || f_en.ma_dvi == "360"
                || f_en.ma_dvi == "300"
                || f_en.ma_dvi == "642" || f_en.ma_dvi == "320"
                || f_en.ma_dvi == "620" || f_en.ma_dvi == "470"
                || f_en.ma_dvi == "380" || f_en.ma_dvi == "390" || f_en.ma_dvi == "400" || f_en.ma_dvi == "401"
                || f_en.ma_dvi == "402" || f_en.ma_dvi == "290" || f_en.ma_dvi == "420" || f_en.ma_dvi == "430"
                || f_en.ma_dvi == "310" || f_en.ma_dvi == "450" || f_en.ma_dvi == "460"
                || f_en.ma_dvi == "190" || f_en.ma_dvi == "500" || f_en.ma_dvi == "330" || f_en.ma_dvi == "331" || f_en.ma_dvi == "332"
                || f_en.ma_dvi == "280" || f_en.ma_dvi == "340"
                || f_en.ma_dvi == "510" || f_en.ma_dvi == "660"
                || f_en.ma_dvi == "460" || f_en.ma_dvi == "850"
                || f_en.ma_dvi == "210"
                || f_en.ma_dvi == "920" || f_en.ma_dvi == "900" || f_en.ma_dvi == "910"
                || f_en.ma_dvi == "890" || f_en.ma_dvi == "510" || f_en.ma_dvi == "350" || f_en.ma_dvi == "351"
                || f_en.ma_dvi == "930" || f_en.ma_dvi == "130"
                || f_en.ma_dvi == "950" || f_en.ma_dvi == "490" || f_en.ma_dvi == "640" || f_en.ma_dvi == "641" || f_en.ma_dvi == "642"
                || f_en.ma_dvi == "650" || f_en.ma_dvi == "651" || f_en.ma_dvi == "520"
                || f_en.ma_dvi == "160" || f_en.ma_dvi == "170" || f_en.ma_dvi == "120" || f_en.ma_dvi == "710" || f_en.ma_dvi == "550" || f_en.ma_dvi == "990"
                || b_kieu_cty == "740"
                || f_en.ma_dvi == "780"
                || f_en.ma_dvi == "700" || f_en.ma_dvi == "840" || f_en.ma_dvi == "841" || f_en.ma_dvi == "842" || f_en.ma_dvi == "860" || f_en.ma_dvi == "861")
                && b_so_cot == 1)
            {
                dt_check.Columns.Add("so_bke", typeof(String));
                dt_check.Columns.Add("tong_kl", typeof(String));
                dt_check.Columns.Add("tong_sl", typeof(String));
                dt_check.Columns.Add("dtac", typeof(String));
                dt_check.Columns.Add("barcode", typeof(String));
                if (f_en.ma_dvi == "620")
                {
                    dt_check.Columns.Add("tong_cod", typeof(String));
                    dt_check.Columns.Add("tong_kien", typeof(String));
                }
            }
            if (f_en.ma_dvi == "650" || f_en.ma_dvi == "651")
            {
                dt_check.Columns.Add("tong_thu", typeof(String));
                dt_check.Columns.Add("tong_cod", typeof(String));
            }
            if (f_en.ma_dvi == "640")
            {
                dt_check.Columns.Add("tong_thu", typeof(String));
                dt_check.Columns.Add("tong_cod", typeof(String));
            }
            // These three columns are always present and are filled by name, so the groups added
            // before them do not affect where they are written.
            dt_check.Columns.Add("ten_bke", typeof(String));
            dt_check.Columns.Add("ngay_dk_den", typeof(String));
            dt_check.Columns.Add("nsd", typeof(String));
            // The columns for unit 210 are filled from the query's third result table near the
            // end.
            if (f_en.ma_dvi == "210")
            {
                dt_check.Columns.Add("bill_cod", typeof(int));
                dt_check.Columns.Add("bill_ht", typeof(int));
                dt_check.Columns.Add("bill_th", typeof(int));
                dt_check.Columns.Add("kvuc_bta", typeof(String));
            }
            if (f_en.ma_dvi == "750")
            {
                dt_check.Columns.Add("ghi_chu", typeof(String));
            }
            // Adding an empty value array creates the single header row with every cell null; the
            // assignments below fill it by index and by name.
            dt_check.Rows.Add(new Object[] { });
            dt_check.Rows[0][0] = ma_doi_tac;
            // tong is the number of detail rows, the same count used for tong_sl below.
            dt_check.Rows[0][1] = dt_bk.Rows.Count;
            dt_check.Rows[0][2] = ngay_ht.Text;
            dt_check.Rows[0][3] = f_en.ten_dvi;
            // Default title. For units 330 and 330's neighbour 331 it is replaced by ten_nsd from
            // the first row of the query's second table. If that table or row is missing, the
            // default stays.
            dt_check.Rows[0][4] = "BẢN KÊ ĐỐI TÁC";
            try
            {
                if (f_en.ma_dvi == "330" || f_en.ma_dvi == "331")
                {
                    dt_check.Rows[0][4] = ds1.Tables[1].Rows[0]["ten_nsd"].ToString();
                }
            }
            catch { }
            // Writes by position 5–9: the manifest number, the total of kluong, the row count, the
            // partner code and the barcode text.
            if ((f_en.ma_dvi == "560" || f_en.ma_dvi == "141" || f_en.ma_dvi == "230" || f_en.ma_dvi == "142"
                || f_en.ma_dvi == "148"
                || f_en.ma_dvi == "251" || f_en.ma_dvi == "250" ||
                f_en.ma_dvi == "252" || f_en.ma_dvi == "253" ||
                f_en.ma_dvi == "254" || f_en.ma_dvi == "255" ||
                f_en.ma_dvi == "530" || f_en.ma_dvi == "531" ||
                f_en.ma_dvi == "610" || f_en.ma_dvi == "611" ||
                f_en.ma_dvi == "630" || f_en.ma_dvi == "631" ||
                f_en.ma_dvi == "650" || f_en.ma_dvi == "651"
                || f_en.ma_dvi == "260" || f_en.ma_dvi == "261" || f_en.ma_dvi == "262"
                || f_en.ma_dvi == "570" || f_en.ma_dvi == "571" || f_en.ma_dvi == "572"
                || f_en.ma_dvi == "720" || f_en.ma_dvi == "590"
                || f_en.ma_dvi == "730" || f_en.ma_dvi == "740" || f_en.ma_dvi == "741" || f_en.ma_dvi == "743"
                || f_en.ma_dvi == "680" || f_en.ma_dvi == "681" || f_en.ma_dvi == "682" || f_en.ma_dvi == "683"
                || f_en.ma_dvi == "684" || f_en.ma_dvi == "685" || f_en.ma_dvi == "150" || f_en.ma_dvi == "260"
                || f_en.ma_dvi == "300" || f_en.ma_dvi == "460" || f_en.ma_dvi == "360" || f_en.ma_dvi == "642"
                || f_en.ma_dvi == "320" || f_en.ma_dvi == "620" || f_en.ma_dvi == "470"
                || f_en.ma_dvi == "380" || f_en.ma_dvi == "390" || f_en.ma_dvi == "400" || f_en.ma_dvi == "401"
                || f_en.ma_dvi == "402" || f_en.ma_dvi == "290" || f_en.ma_dvi == "420" || f_en.ma_dvi == "430"
                || f_en.ma_dvi == "310" || f_en.ma_dvi == "450"
                || f_en.ma_dvi == "190" || f_en.ma_dvi == "500" || f_en.ma_dvi == "330" || f_en.ma_dvi == "331" || f_en.ma_dvi == "332" || f_en.ma_dvi == "280"
                || f_en.ma_dvi == "340" || f_en.ma_dvi == "660"
                || f_en.ma_dvi == "460" || f_en.ma_dvi == "850"
                || f_en.ma_dvi == "210" || f_en.ma_dvi == "900"
                || f_en.ma_dvi == "920" || f_en.ma_dvi == "910" || f_en.ma_dvi == "890" || f_en.ma_dvi == "510" || f_en.ma_dvi == "350" || f_en.ma_dvi == "351"
                || f_en.ma_dvi == "930" || f_en.ma_dvi == "130"
                || f_en.ma_dvi == "950" || f_en.ma_dvi == "490" || f_en.ma_dvi == "640" || f_en.ma_dvi == "641"
                || f_en.ma_dvi == "642" || f_en.ma_dvi == "650" || f_en.ma_dvi == "651"
                || f_en.ma_dvi == "520" || f_en.ma_dvi == "160" || f_en.ma_dvi == "170" || f_en.ma_dvi == "120" || f_en.ma_dvi == "710" || f_en.ma_dvi == "550"
                || b_kieu_cty == "740"
                || f_en.ma_dvi == "990"
                || f_en.ma_dvi == "780"
                || f_en.ma_dvi == "700" || f_en.ma_dvi == "860" || f_en.ma_dvi == "861")
                && b_so_cot == 1)
            {
                dt_check.Rows[0][5] = b_so_bke;
                // The totals come from dt_bk, not dt1, so they reflect the source values,
                // including any sokien defaults set in the loop.
                dt_check.Rows[0][6] = Cthuvien.bang.Fn_TIM_TONG(dt_bk, "kluong");

                dt_check.Rows[0][7] = dt_bk.Rows.Count;
                try
                {
                    dt_check.Rows[0][8] = ma_doi_tac;
                    // The manifest number is wrapped in asterisks, for example 15 gives *15*. A
                    // failure on either cell is ignored.
                    dt_check.Rows[0][9] = "*" + b_so_bke + "*";
                }
                catch
                {
                }
                if (f_en.ma_dvi == "620")
                {
                    // For unit 620, three rows whose sokien was "", "2" and "" reach this call as
                    // 1, 2 and 1 because of the defaulting in the loop.
                    dt_check.Rows[0][10] = Cthuvien.bang.Fn_TIM_TONG(dt_bk, "tien_cod");
                    dt_check.Rows[0][11] = Cthuvien.bang.Fn_TIM_TONG(dt_bk, "sokien");
                }
            }
            dt_check.Rows[0]["ten_bke"] = ten_ctu.Text;
            dt_check.Rows[0]["ngay_dk_den"] = ngay_dk_den;
            try
            {
                // nsd is read from the first detail row; if the result has no nsd column, the cell
                // stays null.
                dt_check.Rows[0]["nsd"] = dt_bk.Rows[0]["nsd"].ToString();
            }
            catch { }
            // Outside any try, so for unit 210 the query must return at least three tables, with a
            // row in the third; otherwise the exception leaves the method.
            if (f_en.ma_dvi == "210")
            {
                dt_check.Rows[0]["bill_cod"] = ds1.Tables[2].Rows[0]["bill_cod"].ToString();
                dt_check.Rows[0]["bill_ht"] = ds1.Tables[2].Rows[0]["bill_ht"].ToString();
                dt_check.Rows[0]["bill_th"] = ds1.Tables[2].Rows[0]["bill_th"].ToString();
                dt_check.Rows[0]["kvuc_bta"] = ds1.Tables[2].Rows[0]["kvuc_bta"].ToString();
            }
            if (f_en.ma_dvi == "750")
            {
                // Compares the partner control's Value, not its Text. A match adds the VAT note,
                // and any other partner gets an empty note.
                if (this.ma_dtac.Value.ToString() == "EMS")
                {
                    dt_check.Rows[0]["ghi_chu"] = "(Bảng kê đã bao gồm VAT + PPXD)";
                }
                else
                {
                    dt_check.Rows[0]["ghi_chu"] = "";
                }
            }
            ds.Tables.Add(dt_check);
            // Default template base name, used whenever the lookup below fails or returns no row.
            String ten_chuan = "bd3_dtac";
            try
            {
                DataTable dt2 = new DataTable();
                // The first row's ten_bc replaces the default. A missing row or column leaves
                // "bd3_dtac".
                dt2 = Cthuvien.dbsql.Fdt_LKE("BD3_DTAC", "PBP_KIEU_BC");
                ten_chuan = dt2.Rows[0]["ten_bc"].ToString();
            }
            catch { }
            // A visible dr_mau with a non-zero selection adds a suffix: index 2 turns "bd3_dtac"
            // into "bd3_dtac_2". A hidden dropdown is ignored.
            if (this.dr_mau.Visible)
            {
                try
                {
                    String nhom = this.dr_mau.SelectedIndex.ToString();
                    if (nhom != "0")
                    {
                        ten_chuan = ten_chuan + "_" + nhom;
                    }
                }
                catch { }
            }
            String str_ten = "";
            // "E" goes to the Excel export and "I" to the Excel print. Any other value opens the
            // report form.
            if (b_kieu_in == "E")
            {
                try
                {
                    // Width and height come from ten_db and ten_dbo. If only the second parse
                    // fails, w keeps its parsed value and h stays 0.
                    float w = 0, h = 0;
                    try
                    {
                        w = float.Parse(f_en.ten_db);
                        h = float.Parse(f_en.ten_dbo);
                    }
                    catch { }
                    // Uses template file ten_chuan + ".xml" and folder "output/". Any error is
                    // shown in a message box and not rethrown.
                    c_excelmau.InputExcel(ds, ten_chuan + ".xml", "output/", ref str_ten, f_en.ten_sv, w, h, 0, 0);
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
                    float w = 0, h = 0;
                    try
                    {
                        w = float.Parse(f_en.ten_db);
                        h = float.Parse(f_en.ten_dbo);
                    }
                    catch { }
                    // Same arguments as the export branch, but through PrintExcel.
                    c_excelmau.PrintExcel(ds, ten_chuan + ".xml", "output/", ref str_ten, f_en.ten_sv, w, h, 0, 0);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                // The report form gets the same DataSet with the template name ending in ".rpt".
                // Show is modeless, so the method returns while the form stays open.
                QuameFen.BC_KT bc_in_loi = new QuameFen.BC_KT(ds, ten_chuan + ".rpt", "");
                bc_in_loi.Show();
            }
        }
    }
}
