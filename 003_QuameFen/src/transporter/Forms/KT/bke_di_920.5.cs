/*
 * Loads one partner manifest's consignments through a stored procedure and turns them into a
 * DataSet. The DataSet holds a detail table named BK and a one-row header table named CH. It then
 * sends that DataSet to an Excel template export, an Excel print, or a report viewer. Everything
 * happens in bd3_doitac in a fixed order: choose the procedure, build the detail layout, fill the
 * rows, optionally rebuild BK from the raw result, fill the header, then resolve the template
 * name. Column sets are chosen from lists of lstt.ma_dvi codes, and many cells are written by
 * position, so each add-column block and its matching fill block must stay in step.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
using Newtonsoft.Json;
using Cthuvien;

namespace transporter.Forms.KT
{
    public partial class bke_di_920 : fnhap
    {
        /// <summary>
        /// Builds and outputs one manifest. b_kieu_in picks the output: "E" exports to Excel, "I"
        /// prints through Excel, and any other value opens the report viewer. b_so_cot equal to 1
        /// is required, together with a listed branch code, for the wider detail and header
        /// layouts. b_so_bke is sent to the procedure as its last parameter and is also printed in
        /// the header. On an empty result or a failed fetch, the method shows a message and returns
        /// before anything is built.
        /// </summary>
        private void bd3_doitac(string b_kieu_in, int b_so_cot, string b_so_bke)
        {
            // The session object drives the method. ma_dvi selects every layout branch, ten_dvi
            // goes into the header, and ten_sv, ten_db and ten_dbo are passed on to the Excel
            // calls.
            se.se_nsd lstt = se.Fse_KTRA();
            DataSet lds = new DataSet();
            DataSet lds1 = new DataSet();
            DataTable dt0 = new DataTable();
            DataTable dtc = new DataTable();
            string be_den = ten_ctu.Text, bngay = ngay_dk_den.Text;
            // Positional parameter array for dbsql.Fds_LKE. Only the last slot varies here: it
            // carries the manifest number.
            object[] obj = { "", "0", "0", "0", "", "1", "", b_so_bke };
            #region "Lấy dữ liệu"
            try
            {
                // The procedure depends on the branch and the chosen template. For example, branch
                // 210 with dr_mau at index 2 ends up calling CPN_DTAC_BK_CT_211, while any other
                // branch always uses CPN_DTAC_BK_CT.
                string proc = "CPN_DTAC_BK_CT";
                if (lstt.ma_dvi == "210")
                {
                    proc = "CPN_DTAC_BK_CT_210";
                    string col = dr_mau.SelectedIndex.ToString();
                    if (col != "0")
                    {
                        proc = "CPN_DTAC_BK_CT_211";
                    }
                }
                // Table 0 holds the consignment rows. Later steps also read Tables[1] for branches
                // 330 and 331, and Tables[2] for branch 210.
                lds1 = dbsql.Fds_LKE(obj, proc);
                dt0 = lds1.Tables[0];
                // An empty result stops here with a message, so no empty manifest is ever exported
                // or shown.
                if (dt0.Rows.Count == 0)
                {
                    MessageBox.Show("Không có số liệu");
                    return;
                }
            }
            catch (Exception ex)
            {
                // Any failure from the procedure call is reported and ends the method before dt0
                // is used.
                MessageBox.Show("Lỗi: " + ex.Message);
                return;
            }
            #endregion

            // dc is the default detail layout. The order of the Columns.Add calls below fixes the
            // positional indices that the row loop writes with l_row[n].
            DataTable dc = new DataTable();
            #region "add cot 1"
            // These six base columns, positions 0 to 5, exist for every branch. Position 0 gets a
            // running number and positions 1 to 5 are copied by position from the first result
            // columns.
            dc.Columns.Add("stt", System.Type.GetType("System.String"));
            dc.Columns.Add("so_hieu", System.Type.GetType("System.String"));
            dc.Columns.Add("ma_kh", System.Type.GetType("System.String"));
            dc.Columns.Add("kluong", System.Type.GetType("System.String"));
            dc.Columns.Add("tinh", System.Type.GetType("System.String"));
            dc.Columns.Add("ghi_chu", System.Type.GetType("System.String"));
            // Positions 6 to 11 (partner bill, address and the named customer and receiver fields)
            // are added only when the branch is in this list and b_so_cot is 1.
            if ((
                lstt.ma_dvi == "200" || lstt.ma_dvi == "141" || lstt.ma_dvi == "148" || lstt.ma_dvi == "142" || lstt.ma_dvi == "210" || lstt.ma_dvi == "230" || lstt.ma_dvi == "250" || lstt.ma_dvi == "251" || lstt.ma_dvi == "252" || lstt.ma_dvi == "253" || lstt.ma_dvi == "254" || lstt.ma_dvi == "255" || lstt.ma_dvi == "530" || lstt.ma_dvi == "531" || lstt.ma_dvi == "610" || lstt.ma_dvi == "611" || lstt.ma_dvi == "630" || lstt.ma_dvi == "631" || lstt.ma_dvi == "650" || lstt.ma_dvi == "651" || lstt.ma_dvi == "260" || lstt.ma_dvi == "261" || lstt.ma_dvi == "262" || lstt.ma_dvi == "570" || lstt.ma_dvi == "571" || lstt.ma_dvi == "572" || lstt.ma_dvi == "710" || lstt.ma_dvi == "550" || lstt.ma_dvi == "550" || lstt.ma_dvi == "720" || lstt.ma_dvi == "590" || lstt.ma_dvi == "730" || lstt.ma_dvi == "740" || lstt.ma_dvi == "741" || lstt.ma_dvi == "743" || lstt.ma_dvi == "680" || lstt.ma_dvi == "681" || lstt.ma_dvi == "682" || lstt.ma_dvi == "683" || lstt.ma_dvi == "684" || lstt.ma_dvi == "685" || lstt.ma_dvi == "150" || lstt.ma_dvi == "260" || lstt.ma_dvi == "300" || lstt.ma_dvi == "460" || lstt.ma_dvi == "360" || lstt.ma_dvi == "300" || lstt.ma_dvi == "642" || lstt.ma_dvi == "320" || lstt.ma_dvi == "340" || lstt.ma_dvi == "620" || lstt.ma_dvi == "470" || lstt.ma_dvi == "380" || lstt.ma_dvi == "390" || lstt.ma_dvi == "400" || lstt.ma_dvi == "401" || lstt.ma_dvi == "402" || lstt.ma_dvi == "290" || lstt.ma_dvi == "420" || lstt.ma_dvi == "430" || lstt.ma_dvi == "310" || lstt.ma_dvi == "450" || lstt.ma_dvi == "460" || lstt.ma_dvi == "190" || lstt.ma_dvi == "500" || lstt.ma_dvi == "460" || lstt.ma_dvi == "330" || lstt.ma_dvi == "331" || lstt.ma_dvi == "332" || lstt.ma_dvi == "280" || lstt.ma_dvi == "510" || lstt.ma_dvi == "660" || lstt.ma_dvi == "460" || lstt.ma_dvi == "850" || lstt.ma_dvi == "210" || lstt.ma_dvi == "900" || lstt.ma_dvi == "910" || lstt.ma_dvi == "920" || lstt.ma_dvi == "890" || lstt.ma_dvi == "580" || lstt.ma_dvi == "610" || lstt.ma_dvi == "510" || lstt.ma_dvi == "350" || lstt.ma_dvi == "351" || lstt.ma_dvi == "190" || lstt.ma_dvi == "930" || lstt.ma_dvi == "130" || lstt.ma_dvi == "950" || lstt.ma_dvi == "490" || lstt.ma_dvi == "640" || lstt.ma_dvi == "641" || lstt.ma_dvi == "642" || lstt.ma_dvi == "643" || lstt.ma_dvi == "650" || lstt.ma_dvi == "651" || lstt.ma_dvi == "520" || lstt.ma_dvi == "160" || lstt.ma_dvi == "170" || lstt.ma_dvi == "120" || lstt.ma_dvi == "710" || lstt.ma_dvi == "550" || lstt.ma_dvi == "990" || lstt.ma_dvi == "802" || lstt.ma_dvi == "804" || lstt.ma_dvi == "803" || b_kieu_cty == "740" || lstt.ma_dvi == "750" || lstt.ma_dvi == "780" || lstt.ma_dvi == "700" || lstt.ma_dvi == "840" || lstt.ma_dvi == "841" || lstt.ma_dvi == "842" || lstt.ma_dvi == "860" || lstt.ma_dvi == "861") & b_so_cot == 1)
            {
                dc.Columns.Add("bill_dtac", System.Type.GetType("System.String"));
                dc.Columns.Add("dchi", System.Type.GetType("System.String"));
                dc.Columns.Add("ten_kh", System.Type.GetType("System.String"));
                dc.Columns.Add("ten_nnhan", System.Type.GetType("System.String"));
                dc.Columns.Add("dt_nnhan", System.Type.GetType("System.String"));
                dc.Columns.Add("loai_thu", System.Type.GetType("System.String"));
            }
            // Positions 12 to 16 are added for every branch outside the negated list. Code 842
            // appears inside that list but is also ORed in outside the negation, so 842 still gets
            // these columns.
            if (!(lstt.ma_dvi == "650" || lstt.ma_dvi == "651" || lstt.ma_dvi == "710" || lstt.ma_dvi == "550" || lstt.ma_dvi == "590" || lstt.ma_dvi == "730" || lstt.ma_dvi == "740" || lstt.ma_dvi == "741" || lstt.ma_dvi == "743" || lstt.ma_dvi == "680" || lstt.ma_dvi == "681" || lstt.ma_dvi == "682" || lstt.ma_dvi == "683" || lstt.ma_dvi == "684" || lstt.ma_dvi == "685" || lstt.ma_dvi == "150" || lstt.ma_dvi == "260" || lstt.ma_dvi == "300" || lstt.ma_dvi == "360" || lstt.ma_dvi == "642" || lstt.ma_dvi == "320" || lstt.ma_dvi == "620" || lstt.ma_dvi == "470" || lstt.ma_dvi == "380" || lstt.ma_dvi == "390" || lstt.ma_dvi == "400" || lstt.ma_dvi == "401" || lstt.ma_dvi == "402" || lstt.ma_dvi == "290" || lstt.ma_dvi == "420" || lstt.ma_dvi == "430" || lstt.ma_dvi == "310" || lstt.ma_dvi == "450" || lstt.ma_dvi == "460" || lstt.ma_dvi == "190" || lstt.ma_dvi == "500" || lstt.ma_dvi == "330" || lstt.ma_dvi == "331" || lstt.ma_dvi == "332" || lstt.ma_dvi == "280" || lstt.ma_dvi == "340" || lstt.ma_dvi == "510" || lstt.ma_dvi == "850" || lstt.ma_dvi == "210" || lstt.ma_dvi == "900" || lstt.ma_dvi == "910" || lstt.ma_dvi == "920" || lstt.ma_dvi == "890" || lstt.ma_dvi == "580" || lstt.ma_dvi == "610" || lstt.ma_dvi == "510" || lstt.ma_dvi == "350" || lstt.ma_dvi == "351" || lstt.ma_dvi == "190" || lstt.ma_dvi == "930" || lstt.ma_dvi == "130" || lstt.ma_dvi == "950" || lstt.ma_dvi == "490" || lstt.ma_dvi == "640" || lstt.ma_dvi == "641" || lstt.ma_dvi == "642" || lstt.ma_dvi == "643" || lstt.ma_dvi == "650" || lstt.ma_dvi == "651" || lstt.ma_dvi == "520" || lstt.ma_dvi == "160" || lstt.ma_dvi == "170" || lstt.ma_dvi == "120" || lstt.ma_dvi == "710" || lstt.ma_dvi == "550" || lstt.ma_dvi == "990" || lstt.ma_dvi == "80" || lstt.ma_dvi == "803" || lstt.ma_dvi == "804" || b_kieu_cty == "740" || lstt.ma_dvi == "860" || lstt.ma_dvi == "861" || lstt.ma_dvi == "840" || lstt.ma_dvi == "841") || lstt.ma_dvi == "842")
            {
                dc.Columns.Add("dthoai_gui", System.Type.GetType("System.String"));
                dc.Columns.Add("tien_thu", System.Type.GetType("System.String"));
                dc.Columns.Add("tien_cod", System.Type.GetType("System.String"));
                dc.Columns.Add("ttdn", System.Type.GetType("System.Int32"));
                dc.Columns.Add("barcode", System.Type.GetType("System.Int32"));

            }
            // This list and the one at the next loai_bp block share no branch code, so loai_bp is
            // never added twice. A code placed in both lists would make Columns.Add throw on the
            // duplicate name.
            if ((lstt.ma_dvi == "620" || lstt.ma_dvi == "210" || lstt.ma_dvi == "120" || lstt.ma_dvi == "860" || lstt.ma_dvi == "861" || lstt.ma_dvi == "840" || lstt.ma_dvi == "841") || lstt.ma_dvi == "842")
            {
                dc.Columns.Add("loai_bp", System.Type.GetType("System.String"));
                dc.Columns.Add("sokien", System.Type.GetType("System.Int32"));
            }

            // Branch 590 alone gets a dthu column, which the row loop fills at position 18.
            if (lstt.ma_dvi == "590")
            {
                dc.Columns.Add("dthu", System.Type.GetType("System.Int32"));
            }
            // Branches 490, 500 and 640 to 651 get loai_bp, dvu and ngay_ht, and the row loop
            // fills these three by name.
            if ((lstt.ma_dvi == "500" || lstt.ma_dvi == "490" || lstt.ma_dvi == "640" || lstt.ma_dvi == "641" || lstt.ma_dvi == "642" || lstt.ma_dvi == "650" || lstt.ma_dvi == "651" || lstt.ma_dvi == "640" || lstt.ma_dvi == "641" || lstt.ma_dvi == "642") || lstt.ma_dvi == "643")
            {
                dc.Columns.Add("loai_bp", System.Type.GetType("System.String"));
                dc.Columns.Add("dvu", System.Type.GetType("System.String"));
                dc.Columns.Add("ngay_ht", System.Type.GetType("System.String"));
            }
            // quan_huyen is added last for 300 and 990 so that it does not shift the earlier
            // positions. It is filled by name from the result.
            if (lstt.ma_dvi == "300" || lstt.ma_dvi == "990")
            {

                dc.Columns.Add("quan_huyen", System.Type.GetType("System.String"));

            }
            // cty_nhan is added only for 840, 841 and 842. Its fill below tolerates a result that
            // lacks the column.
            if (lstt.ma_dvi == "840" || lstt.ma_dvi == "841" || lstt.ma_dvi == "842")
            {
                dc.Columns.Add("cty_nhan", System.Type.GetType("System.String"));

            }
            #endregion
            #region "add du lieu cot 2"

            // Builds one dc row per result row, in result order.
            int i_dong = dt0.Rows.Count;
            for (int n = 0; n < i_dong; n++)
            {

                // For 620, 210 and 120, a blank sokien in the raw result becomes "1" inside dt0
                // itself. The copied row value and any later sum over dt0 therefore see one piece
                // instead of an empty string.
                if (lstt.ma_dvi == "620" | lstt.ma_dvi == "210" || lstt.ma_dvi == "120")
                {
                    if (string.IsNullOrEmpty(dt0.Rows[n]["sokien"].ToString()))
                    {
                        dt0.Rows[n]["sokien"] = "1";
                    }
                }
                DataRow l_row = dc.NewRow();
                // Running number starting at 1: the first consignment gets 1 and the twenty-fifth
                // gets 25.
                l_row[0] = n + 1;
                if (lstt.ma_dvi == "300" || lstt.ma_dvi == "990")
                {
                    l_row["quan_huyen"] = dt0.Rows[n]["quan_huyen"].ToString();
                }
                // Positions 1 to 5 copy result columns 1 to 5 by position, so the procedure's
                // column order must match so_hieu, ma_kh, kluong, tinh and ghi_chu.
                l_row[1] = dt0.Rows[n][1].ToString();
                l_row[2] = dt0.Rows[n][2].ToString();
                l_row[3] = dt0.Rows[n][3].ToString();
                l_row[4] = dt0.Rows[n][4].ToString();
                l_row[5] = dt0.Rows[n][5].ToString();
                // Result columns 6 and 7 are copied by position and the next four by name. The
                // positions assume that columns 6 to 11 were added above for this branch.
                if (
                lstt.ma_dvi == "200" || lstt.ma_dvi == "210" || lstt.ma_dvi == "230" || lstt.ma_dvi == "141" || lstt.ma_dvi == "148" || lstt.ma_dvi == "142" || lstt.ma_dvi == "250" || lstt.ma_dvi == "251" || lstt.ma_dvi == "252" || lstt.ma_dvi == "253" || lstt.ma_dvi == "254" || lstt.ma_dvi == "255" || lstt.ma_dvi == "531" || lstt.ma_dvi == "530" || lstt.ma_dvi == "610" || lstt.ma_dvi == "611" || lstt.ma_dvi == "630" || lstt.ma_dvi == "631" || lstt.ma_dvi == "650" || lstt.ma_dvi == "651" || lstt.ma_dvi == "260" || lstt.ma_dvi == "261" || lstt.ma_dvi == "262" || lstt.ma_dvi == "570" || lstt.ma_dvi == "571" || lstt.ma_dvi == "572" || lstt.ma_dvi == "710" || lstt.ma_dvi == "550" || lstt.ma_dvi == "720" || lstt.ma_dvi == "590" || lstt.ma_dvi == "730" || lstt.ma_dvi == "740" || lstt.ma_dvi == "741" || lstt.ma_dvi == "743" || lstt.ma_dvi == "680" || lstt.ma_dvi == "681" || lstt.ma_dvi == "682" || lstt.ma_dvi == "683" || lstt.ma_dvi == "684" || lstt.ma_dvi == "685" || lstt.ma_dvi == "150" || lstt.ma_dvi == "260" || lstt.ma_dvi == "300" || lstt.ma_dvi == "460" || lstt.ma_dvi == "360" || lstt.ma_dvi == "642" || lstt.ma_dvi == "320" || lstt.ma_dvi == "620" || lstt.ma_dvi == "470" || lstt.ma_dvi == "380" || lstt.ma_dvi == "390" || lstt.ma_dvi == "400" || lstt.ma_dvi == "401" || lstt.ma_dvi == "402" || lstt.ma_dvi == "290" || lstt.ma_dvi == "420" || lstt.ma_dvi == "430" || lstt.ma_dvi == "460" || lstt.ma_dvi == "310" || lstt.ma_dvi == "450" || lstt.ma_dvi == "190" || lstt.ma_dvi == "500" || lstt.ma_dvi == "330" || lstt.ma_dvi == "331" || lstt.ma_dvi == "332" || lstt.ma_dvi == "280" || lstt.ma_dvi == "340" || lstt.ma_dvi == "510" || lstt.ma_dvi == "660" || lstt.ma_dvi == "460" || lstt.ma_dvi == "850" || lstt.ma_dvi == "210" || lstt.ma_dvi == "900" || lstt.ma_dvi == "920" || lstt.ma_dvi == "580" || lstt.ma_dvi == "890" || lstt.ma_dvi == "510" || lstt.ma_dvi == "350" || lstt.ma_dvi == "351" || lstt.ma_dvi == "930" || lstt.ma_dvi == "130" || lstt.ma_dvi == "950" || lstt.ma_dvi == "490" || lstt.ma_dvi == "640" || lstt.ma_dvi == "641" || lstt.ma_dvi == "642" || lstt.ma_dvi == "643" || lstt.ma_dvi == "650" || lstt.ma_dvi == "651" || lstt.ma_dvi == "520" || lstt.ma_dvi == "160" || lstt.ma_dvi == "170" || lstt.ma_dvi == "120" || lstt.ma_dvi == "710" || lstt.ma_dvi == "550" || lstt.ma_dvi == "990" || lstt.ma_dvi == "803" || lstt.ma_dvi == "802" || lstt.ma_dvi == "804" || b_kieu_cty == "740" || lstt.ma_dvi == "750" || lstt.ma_dvi == "780" || lstt.ma_dvi == "700" || lstt.ma_dvi == "840" || lstt.ma_dvi == "841" || lstt.ma_dvi == "842" || lstt.ma_dvi == "860" || lstt.ma_dvi == "861")
                {
                    l_row[6] = dt0.Rows[n][6].ToString();
                    l_row[7] = dt0.Rows[n][7].ToString();
                    l_row[8] = dt0.Rows[n]["ten_kh"].ToString();
                    l_row[9] = dt0.Rows[n]["ten_nnhan"].ToString();
                    l_row[10] = dt0.Rows[n]["dt_nnhan"].ToString();
                    l_row[11] = dt0.Rows[n]["loai_thu"].ToString();
                }
                // Fills positions 12 to 15 from named result columns. This uses the same branch
                // rule as the add-column block for dthoai_gui through barcode.
                if (!(lstt.ma_dvi == "650" || lstt.ma_dvi == "651" || lstt.ma_dvi == "710" || lstt.ma_dvi == "550" || lstt.ma_dvi == "590" || lstt.ma_dvi == "730" || lstt.ma_dvi == "740" || lstt.ma_dvi == "741" || lstt.ma_dvi == "743" || lstt.ma_dvi == "680" || lstt.ma_dvi == "681" || lstt.ma_dvi == "682" || lstt.ma_dvi == "683" || lstt.ma_dvi == "684" || lstt.ma_dvi == "685" || lstt.ma_dvi == "150" || lstt.ma_dvi == "260" || lstt.ma_dvi == "300" || lstt.ma_dvi == "460" || lstt.ma_dvi == "360" || lstt.ma_dvi == "642" || lstt.ma_dvi == "320" || lstt.ma_dvi == "620" || lstt.ma_dvi == "470" || lstt.ma_dvi == "380" || lstt.ma_dvi == "390" || lstt.ma_dvi == "400" || lstt.ma_dvi == "401" || lstt.ma_dvi == "402" || lstt.ma_dvi == "290" || lstt.ma_dvi == "420" || lstt.ma_dvi == "430" || lstt.ma_dvi == "310" || lstt.ma_dvi == "450" || lstt.ma_dvi == "460" || lstt.ma_dvi == "190" || lstt.ma_dvi == "500" || lstt.ma_dvi == "330" || lstt.ma_dvi == "331" || lstt.ma_dvi == "332" || lstt.ma_dvi == "280" || lstt.ma_dvi == "340" || lstt.ma_dvi == "510" || lstt.ma_dvi == "850" || lstt.ma_dvi == "210" || lstt.ma_dvi == "900" || lstt.ma_dvi == "910" || lstt.ma_dvi == "920" || lstt.ma_dvi == "890" || lstt.ma_dvi == "580" || lstt.ma_dvi == "610" || lstt.ma_dvi == "510" || lstt.ma_dvi == "350" || lstt.ma_dvi == "351" || lstt.ma_dvi == "930" || lstt.ma_dvi == "130" || lstt.ma_dvi == "950" || lstt.ma_dvi == "490" || lstt.ma_dvi == "640" || lstt.ma_dvi == "641" || lstt.ma_dvi == "642" || lstt.ma_dvi == "643" || lstt.ma_dvi == "650" || lstt.ma_dvi == "651" || lstt.ma_dvi == "520" || lstt.ma_dvi == "160" || lstt.ma_dvi == "170" || lstt.ma_dvi == "120" || lstt.ma_dvi == "710" || lstt.ma_dvi == "550" || lstt.ma_dvi == "990" || b_kieu_cty == "740" || lstt.ma_dvi == "860" || lstt.ma_dvi == "861" || lstt.ma_dvi == "840" || lstt.ma_dvi == "841") || lstt.ma_dvi == "842")
                {
                    l_row[12] = dt0.Rows[n]["dthoai_gui"].ToString();
                    l_row[13] = dt0.Rows[n]["tien_thu"].ToString();
                    l_row[14] = dt0.Rows[n]["tien_cod"].ToString();
                    l_row[15] = dt0.Rows[n]["ttdn"].ToString();
                    if (lstt.ma_dvi == "620" || lstt.ma_dvi == "210" || lstt.ma_dvi == "120")
                    {
                        l_row[17] = dt0.Rows[n]["loai_bp"].ToString();
                        l_row[18] = dt0.Rows[n]["sokien"].ToString();
                    }
                    if (lstt.ma_dvi == "590")
                    {
                        l_row[17] = dt0.Rows[n]["loai_bp"].ToString();
                    }
                }
                if (lstt.ma_dvi == "590")
                {
                    l_row[18] = dt0.Rows[n]["dthu"].ToString();
                }
                // This list matches the one that added loai_bp, dvu and ngay_ht, and these cells
                // are written by name rather than by position.
                if (lstt.ma_dvi == "500" | lstt.ma_dvi == "490" || lstt.ma_dvi == "650" || lstt.ma_dvi == "651" || lstt.ma_dvi == "640" || lstt.ma_dvi == "641" || lstt.ma_dvi == "642" || lstt.ma_dvi == "643")
                {
                    l_row["loai_bp"] = dt0.Rows[n]["loai_bp"].ToString();
                    l_row["dvu"] = dt0.Rows[n]["dvu"].ToString();
                    l_row["ngay_ht"] = dt0.Rows[n]["ngay_ht"].ToString();
                }
                if (lstt.ma_dvi == "840" || lstt.ma_dvi == "841" || lstt.ma_dvi == "842")
                {
                    // If the result has no cty_nhan column, the indexer throws and the cell is
                    // simply left unset instead of aborting the manifest.
                    try
                    {
                        l_row["cty_nhan"] = dt0.Rows[n]["cty_nhan"].ToString();
                    }
                    catch { }
                }

                dc.Rows.Add(l_row);
                // Commits each added row, so every row in dc has the Unchanged state before it is
                // copied.
                dc.AcceptChanges();
            }
            #endregion

            // Four branch groups replace dc with a copy of the raw procedure result as the BK
            // table. Every other branch uses the layout built in dc.
            if (lstt.ma_dvi == "560")
            {
                for (int j = 0; j < dt0.Rows.Count; j++)
                {
                    // Overwrites the first raw column with the strings "1", "2" and so on, in row
                    // order.
                    dt0.Rows[j][0] = (j + 1).ToString();
                }
                dtc = dt0.Copy();
            }
            else if ((lstt.ma_dvi == "740" || lstt.ma_dvi == "741" || lstt.ma_dvi == "743") & dr_mau.SelectedIndex == 1)
            {
                for (int nn = 0; nn < dt0.Rows.Count; nn++)
                {
                    // Wraps so_hieu in asterisks directly inside dt0, so "B001" becomes "*B001*".
                    // This happens only for branches 740, 741 and 743 when dr_mau is at index 1.
                    dt0.Rows[nn]["so_hieu"] = "*" + dt0.Rows[nn]["so_hieu"].ToString() + "*";
                }
                dtc = dt0.Copy();
            }
            else if (lstt.ma_dvi == "300" && dr_mau.SelectedIndex == 1)
            {


                // Branch 300 with template index 1 keeps so_hieu plain and adds a separate barcode
                // column holding the wrapped value.
                dt0.Columns.Add("barcode", System.Type.GetType("System.String"));
                int columnIndex = 0;

                while (columnIndex < dt0.Rows.Count)
                {
                    try
                    {
                        // A row whose so_hieu cannot be read keeps an empty barcode, and the loop
                        // continues with the next row.
                        dt0.Rows[columnIndex]["barcode"] = "*" + dt0.Rows[columnIndex]["so_hieu"].ToString() + "*";
                    }
                    catch { }
                    columnIndex++;
                }
                dtc = dt0.Copy();
            }
            else if (lstt.ma_dvi == "860" || lstt.ma_dvi == "861" || lstt.ma_dvi == "840" || lstt.ma_dvi == "841" || lstt.ma_dvi == "842")
            {
                // For 840 to 842, 860 and 861, each raw row gets stt renumbered from 1 and a
                // wrapped barcode.
                dt0.Columns.Add("barcode", System.Type.GetType("System.String"));
                int columnIndex = 0;
                while (columnIndex < dt0.Rows.Count)
                {
                    try
                    {
                        // Both assignments share one try block. If the result has no stt column,
                        // the barcode assignment for that row is skipped as well.
                        dt0.Rows[columnIndex]["stt"] = columnIndex + 1;
                        dt0.Rows[columnIndex]["barcode"] = "*" + dt0.Rows[columnIndex]["so_hieu"].ToString() + "*";
                    }
                    catch { }
                    columnIndex++;
                }
                dtc = dt0.Copy();
            }
            else
                dtc = dc.Copy();
            // BK is the name under which the detail table travels in lds to the Excel and report
            // calls.
            dtc.TableName = "BK";
            lds.Tables.Add(dtc);
            string bdt_den1 = ma_dtac.Text;

            // dd is the header table CH and always carries exactly one row.
            DataTable dd = new DataTable();
            dd.TableName = "CH";

            // The first five header columns exist for every branch and are written by position
            // right after the row is created.
            dd.Columns.Add("tinh", System.Type.GetType("System.String"));
            dd.Columns.Add("tong", System.Type.GetType("System.String"));
            dd.Columns.Add("ngay_ht", System.Type.GetType("System.String"));
            dd.Columns.Add("ten_dvi", System.Type.GetType("System.String"));
            dd.Columns.Add("ten_bc", System.Type.GetType("System.String"));
            if (lstt.ma_dvi == "200" || lstt.ma_dvi == "210")
            {
                dd.Columns.Add("nv_phat", System.Type.GetType("System.String"));

            }
            // Positions 5 to 9 (so_bke, tong_kl, tong_sl, dtac, barcode) are added for listed
            // branches only when b_so_cot is 1. Branch 620 adds two more totals after them.
            if ((lstt.ma_dvi == "560" || lstt.ma_dvi == "141" || lstt.ma_dvi == "230" || lstt.ma_dvi == "148" || lstt.ma_dvi == "142" || lstt.ma_dvi == "250" || lstt.ma_dvi == "251" || lstt.ma_dvi == "252" || lstt.ma_dvi == "253" || lstt.ma_dvi == "254" || lstt.ma_dvi == "255" || lstt.ma_dvi == "531" || lstt.ma_dvi == "530" || lstt.ma_dvi == "610" || lstt.ma_dvi == "611" || lstt.ma_dvi == "630" || lstt.ma_dvi == "631" || lstt.ma_dvi == "650" || lstt.ma_dvi == "651" || lstt.ma_dvi == "260" || lstt.ma_dvi == "261" || lstt.ma_dvi == "262" || lstt.ma_dvi == "570" || lstt.ma_dvi == "571" || lstt.ma_dvi == "572" || lstt.ma_dvi == "710" || lstt.ma_dvi == "550" || lstt.ma_dvi == "720" || lstt.ma_dvi == "590" || lstt.ma_dvi == "730" || lstt.ma_dvi == "740" || lstt.ma_dvi == "741" || lstt.ma_dvi == "743" || lstt.ma_dvi == "680" || lstt.ma_dvi == "681" || lstt.ma_dvi == "682" || lstt.ma_dvi == "683" || lstt.ma_dvi == "684" || lstt.ma_dvi == "685" || lstt.ma_dvi == "150" || lstt.ma_dvi == "260" || lstt.ma_dvi == "300" || lstt.ma_dvi == "460" || lstt.ma_dvi == "360" || lstt.ma_dvi == "300" || lstt.ma_dvi == "642" || lstt.ma_dvi == "320" || lstt.ma_dvi == "620" || lstt.ma_dvi == "470" || lstt.ma_dvi == "380" || lstt.ma_dvi == "390" || lstt.ma_dvi == "400" || lstt.ma_dvi == "401" || lstt.ma_dvi == "402" || lstt.ma_dvi == "290" || lstt.ma_dvi == "420" || lstt.ma_dvi == "430" || lstt.ma_dvi == "310" || lstt.ma_dvi == "450" || lstt.ma_dvi == "460" || lstt.ma_dvi == "190" || lstt.ma_dvi == "500" || lstt.ma_dvi == "330" || lstt.ma_dvi == "331" || lstt.ma_dvi == "332" || lstt.ma_dvi == "280" || lstt.ma_dvi == "340" || lstt.ma_dvi == "510" || lstt.ma_dvi == "660" || lstt.ma_dvi == "460" || lstt.ma_dvi == "850" || lstt.ma_dvi == "210" || lstt.ma_dvi == "920" || lstt.ma_dvi == "900" || lstt.ma_dvi == "910" || lstt.ma_dvi == "890" || lstt.ma_dvi == "510" || lstt.ma_dvi == "350" || lstt.ma_dvi == "351" || lstt.ma_dvi == "930" || lstt.ma_dvi == "130" || lstt.ma_dvi == "950" || lstt.ma_dvi == "490" || lstt.ma_dvi == "640" || lstt.ma_dvi == "641" || lstt.ma_dvi == "642" || lstt.ma_dvi == "643" || lstt.ma_dvi == "650" || lstt.ma_dvi == "651" || lstt.ma_dvi == "520" || lstt.ma_dvi == "160" || lstt.ma_dvi == "170" || lstt.ma_dvi == "120" || lstt.ma_dvi == "710" || lstt.ma_dvi == "550" || lstt.ma_dvi == "990" || b_kieu_cty == "740" || lstt.ma_dvi == "780" || lstt.ma_dvi == "700" || lstt.ma_dvi == "840" || lstt.ma_dvi == "841" || lstt.ma_dvi == "842" || lstt.ma_dvi == "860" || lstt.ma_dvi == "861") & b_so_cot == 1)
            {
                dd.Columns.Add("so_bke", System.Type.GetType("System.String"));
                dd.Columns.Add("tong_kl", System.Type.GetType("System.String"));
                dd.Columns.Add("tong_sl", System.Type.GetType("System.String"));
                dd.Columns.Add("dtac", System.Type.GetType("System.String"));

                dd.Columns.Add("barcode", System.Type.GetType("System.String"));
                if (lstt.ma_dvi == "620")
                {
                    dd.Columns.Add("tong_cod", System.Type.GetType("System.String"));
                    dd.Columns.Add("tong_kien", System.Type.GetType("System.String"));
                }
            }
            // tong_thu and tong_cod are added for 650, 651 and 640, but nothing in this method
            // fills them.
            if (lstt.ma_dvi == "650" || lstt.ma_dvi == "651")
            {
                dd.Columns.Add("tong_thu", System.Type.GetType("System.String"));
                dd.Columns.Add("tong_cod", System.Type.GetType("System.String"));
            }
            if (lstt.ma_dvi == "640")
            {
                dd.Columns.Add("tong_thu", System.Type.GetType("System.String"));
                dd.Columns.Add("tong_cod", System.Type.GetType("System.String"));
            }
            // These three header columns are filled by name, so their position does not depend on
            // the optional columns before them.
            dd.Columns.Add("ten_bke", System.Type.GetType("System.String"));
            dd.Columns.Add("ngay_dk_den", System.Type.GetType("System.String"));
            dd.Columns.Add("nsd", System.Type.GetType("System.String"));
            if (lstt.ma_dvi == "210")
            {
                // Bill counts for branch 210, filled by name from the third result table.
                dd.Columns.Add("bill_cod", System.Type.GetType("System.Int32"));
                dd.Columns.Add("bill_ht", System.Type.GetType("System.Int32"));
                dd.Columns.Add("bill_th", System.Type.GetType("System.Int32"));
                dd.Columns.Add("kvuc_bta", System.Type.GetType("System.String"));
            }
            if (lstt.ma_dvi == "750")
            {
                dd.Columns.Add("ghi_chu", System.Type.GetType("System.String"));

            }

            // Creates the single header row that every following write targets as Rows[0].
            dd.Rows.Add();
            dd.Rows[0][0] = bdt_den1;
            // tong is the number of consignment rows, for example 25 for a 25-row result.
            dd.Rows[0][1] = dt0.Rows.Count;
            dd.Rows[0][2] = ngay_ht.Text;
            dd.Rows[0][3] = lstt.ten_dvi;
            // Default title. For 330 and 331 it is replaced by ten_nsd from the first row of
            // result table 1, and the default stays if that table or value is missing.
            dd.Rows[0][4] = "BẢN KÊ ĐỐI TÁC";
            try
            {
                if (lstt.ma_dvi == "330" || lstt.ma_dvi == "331")
                {
                    dd.Rows[0][4] = lds1.Tables[1].Rows[0]["ten_nsd"].ToString();
                }
            }
            catch
            {

            }
            if ((lstt.ma_dvi == "560" || lstt.ma_dvi == "141" || lstt.ma_dvi == "230" || lstt.ma_dvi == "142" || lstt.ma_dvi == "148" || lstt.ma_dvi == "251" || lstt.ma_dvi == "250" || lstt.ma_dvi == "252" || lstt.ma_dvi == "253" || lstt.ma_dvi == "254" || lstt.ma_dvi == "255" || lstt.ma_dvi == "530" || lstt.ma_dvi == "531" || lstt.ma_dvi == "610" || lstt.ma_dvi == "611" || lstt.ma_dvi == "630" || lstt.ma_dvi == "631" || lstt.ma_dvi == "650" || lstt.ma_dvi == "651" || lstt.ma_dvi == "260" || lstt.ma_dvi == "261" || lstt.ma_dvi == "262" || lstt.ma_dvi == "570" || lstt.ma_dvi == "571" || lstt.ma_dvi == "572" || lstt.ma_dvi == "720" || lstt.ma_dvi == "590" || lstt.ma_dvi == "730" || lstt.ma_dvi == "740" || lstt.ma_dvi == "741" || lstt.ma_dvi == "743" || lstt.ma_dvi == "680" || lstt.ma_dvi == "681" || lstt.ma_dvi == "682" || lstt.ma_dvi == "683" || lstt.ma_dvi == "684" || lstt.ma_dvi == "685" || lstt.ma_dvi == "150" || lstt.ma_dvi == "260" || lstt.ma_dvi == "300" || lstt.ma_dvi == "460" || lstt.ma_dvi == "360" || lstt.ma_dvi == "642" || lstt.ma_dvi == "320" || lstt.ma_dvi == "620" || lstt.ma_dvi == "470" || lstt.ma_dvi == "380" || lstt.ma_dvi == "390" || lstt.ma_dvi == "400" || lstt.ma_dvi == "401" || lstt.ma_dvi == "402" || lstt.ma_dvi == "290" || lstt.ma_dvi == "420" || lstt.ma_dvi == "430" || lstt.ma_dvi == "310" || lstt.ma_dvi == "450" || lstt.ma_dvi == "190" || lstt.ma_dvi == "500" || lstt.ma_dvi == "330" || lstt.ma_dvi == "331" || lstt.ma_dvi == "332" || lstt.ma_dvi == "280" || lstt.ma_dvi == "340" || lstt.ma_dvi == "660" || lstt.ma_dvi == "460" || lstt.ma_dvi == "850" || lstt.ma_dvi == "210" || lstt.ma_dvi == "900" || lstt.ma_dvi == "920" || lstt.ma_dvi == "910" || lstt.ma_dvi == "890" || lstt.ma_dvi == "510" || lstt.ma_dvi == "350" || lstt.ma_dvi == "351" || lstt.ma_dvi == "930" || lstt.ma_dvi == "130" || lstt.ma_dvi == "950" || lstt.ma_dvi == "490" || lstt.ma_dvi == "640" || lstt.ma_dvi == "641" || lstt.ma_dvi == "642" || lstt.ma_dvi == "643" || lstt.ma_dvi == "650" || lstt.ma_dvi == "651" || lstt.ma_dvi == "520" || lstt.ma_dvi == "160" || lstt.ma_dvi == "170" || lstt.ma_dvi == "120" || lstt.ma_dvi == "710" || lstt.ma_dvi == "550" || b_kieu_cty == "740" || lstt.ma_dvi == "990" || lstt.ma_dvi == "780" || lstt.ma_dvi == "700" || lstt.ma_dvi == "860" || lstt.ma_dvi == "861" || lstt.ma_dvi == "840" || lstt.ma_dvi == "841" || lstt.ma_dvi == "842") & b_so_cot == 1)
            {
                // Writes positions 5 to 9 in order: the manifest number, the bang.Fn_TIM_TONG
                // result over kluong, the row count, the partner code and the manifest number
                // wrapped in asterisks.
                dd.Rows[0][5] = b_so_bke;
                dd.Rows[0][6] = bang.Fn_TIM_TONG(dt0, "kluong");
                dd.Rows[0][7] = dt0.Rows.Count;
                #region
                try
                {
                    dd.Rows[0][8] = bdt_den1;
                    dd.Rows[0][9] = "*" + b_so_bke + "*";
                }
                catch
                {

                }
                #endregion
                // Branch 620 adds the Fn_TIM_TONG results for tien_cod and sokien at positions 10
                // and 11. The sokien values reflect the blanks already set to "1".
                if (lstt.ma_dvi == "620")
                {
                    dd.Rows[0][10] = bang.Fn_TIM_TONG(dt0, "tien_cod");
                    dd.Rows[0][11] = bang.Fn_TIM_TONG(dt0, "sokien");
                }
            }

            dd.Rows[0]["ten_bke"] = ten_ctu.Text;
            dd.Rows[0]["ngay_dk_den"] = bngay;
            try
            {
                // Takes the user name from the first consignment row. If the column is missing,
                // the nsd cell is left empty.
                dd.Rows[0]["nsd"] = dt0.Rows[0]["nsd"].ToString();
            }
            catch { }
            if (lstt.ma_dvi == "210")
            {
                // There is no guard here: branch 210 requires the procedure to return a third
                // table with at least one row, otherwise this throws out of the method.
                dd.Rows[0]["bill_cod"] = lds1.Tables[2].Rows[0]["bill_cod"].ToString();
                dd.Rows[0]["bill_ht"] = lds1.Tables[2].Rows[0]["bill_ht"].ToString();
                dd.Rows[0]["bill_th"] = lds1.Tables[2].Rows[0]["bill_th"].ToString();
                dd.Rows[0]["kvuc_bta"] = lds1.Tables[2].Rows[0]["kvuc_bta"].ToString();
            }
            if (lstt.ma_dvi == "750")
            {
                // For branch 750, the note text is set only when the partner value is EMS, and it
                // is blank for any other partner.
                if (ma_dtac.Value.ToString() == "EMS")
                {
                    dd.Rows[0]["ghi_chu"] = "(Bảng kê đã bao gồm VAT + PPXD)";
                }
                else
                {
                    dd.Rows[0]["ghi_chu"] = "";
                }
            }
            lds.Tables.Add(dd);

            // Fallback template base name, used when the PBP_KIEU_BC lookup fails or returns no
            // row.
            string l_ten_bc = "bd3_dtac";
            try
            {
                DataTable dt1 = dbsql.Fdt_LKE("BD3_DTAC", "PBP_KIEU_BC");
                l_ten_bc = dt1.Rows[0]["ten_bc"].ToString();
            }
            catch { }
            // When the template selector is visible and not at index 0, its index is appended to
            // the name. For example, a lookup name of bd3_dtac with index 2 gives bd3_dtac_2.
            if (dr_mau.Visible)
            {
                try
                {
                    string pb = dr_mau.SelectedIndex.ToString();
                    if (pb != "0")
                    {
                        l_ten_bc = l_ten_bc + "_" + pb;
                    }
                }
                catch { }
            }
            string ckq = "";
            if (b_kieu_in == "E")
            {
                try
                {
                    // Both offsets start at 0. If ten_db parses but ten_dbo does not, db_dong
                    // keeps its parsed value and db_cot stays 0.
                    float db_dong = 0, db_cot = 0;
                    try
                    {
                        db_dong = float.Parse(lstt.ten_db);
                        db_cot = float.Parse(lstt.ten_dbo);
                    }
                    catch { }
                    // Exports lds to the Excel template named by l_ten_bc plus ".xml" under
                    // "output/". Any exception is shown to the user rather than propagated.
                    c_excelmau.InputExcel(lds, l_ten_bc + ".xml", "output/", ref ckq, lstt.ten_sv, db_dong, db_cot, 0, 0);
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
                    float db_dong = 0, db_cot = 0;
                    try
                    {
                        db_dong = float.Parse(lstt.ten_db);
                        db_cot = float.Parse(lstt.ten_dbo);
                    }
                    catch { }
                    // Same inputs as the export branch, but sent to print through the Excel
                    // template instead.
                    c_excelmau.PrintExcel(lds, l_ten_bc + ".xml", "output/", ref ckq, lstt.ten_sv, db_dong, db_cot, 0, 0);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                // Any other b_kieu_in value opens the report viewer on the same DataSet, using the
                // template name plus ".rpt".
                QuameFen.BC_KT BC = new QuameFen.BC_KT(lds, l_ten_bc + ".rpt", "");
                BC.Show();

            }
        }
    }
}
