/*
 * Builds the data for a partner listing of one batch and sends it to an Excel template, to a
 * printer through an Excel template, or to a report window. bd3_doitac runs a listing procedure
 * chosen from the logged-in unit code (se_nsd.ma_dvi) and the template selector dr_mau. It then
 * copies the returned rows into a detail table whose columns depend on that unit code and on
 * b_so_cot. Either that built table or the raw procedure result becomes the detail table "BK", and
 * a one-row header table "CH" is filled from form controls, session fields and totals. A template
 * lookup, an optional template suffix and the b_kieu_in switch then decide which output routine
 * receives the two-table DataSet.
 */
using ClosedXML.Excel;
using Cthuvien;
using DevComponents.DotNetBar;
using DevComponents.Editors;
using DevComponents.Editors.DateTimeAdv;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinTabbedMdi;
using System;
using System.Data;
using System.Deployment.Application;
using System.IO.Ports;
using System.Management;
using System.Net.Http;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Web;
using System.Web.Services;
using System.Windows.Forms;

namespace transporter.Forms.KT
{
    public partial class bke_di : fnhap
    {
        /// <summary>
        /// b_kieu_in selects the output: "E" and "I" go to the Excel routines, and any other value
        /// opens the report window. b_so_cot must be 1 for the wider column sets in both tables.
        /// b_so_bke is the batch number; it is passed as the last procedure parameter and written
        /// into the header. When loading fails or returns no rows, a message box is shown and the
        /// method returns before any output.
        /// </summary>
        private void bd3_doitac(string b_kieu_in, int b_so_cot, string b_so_bke)
        {
            // Session record for the current user. Its ma_dvi drives the column and layout
            // branches below, and its ten_dvi, ten_sv, ten_db and ten_dbo feed the header and the
            // Excel calls.
            se.se_nsd se_nsd = Cthuvien.se.Fse_KTRA();

            //Pramemter
            string[] l_tentruong = { "", "0", "0", "0", "", "1", "", b_so_bke };
            // l_ds ends up holding two tables, "BK" then "CH", added unconditionally once the data
            // loads; all three output paths receive this DataSet.
            DataSet l_ds = new DataSet();
            DataSet v_dataraw = new DataSet();
            DataTable v_datatable = new DataTable();

            string tenctu = ten_ctu.Text;
            string ngaydkden = ngay_dk_den.Text;

            //Lấy dữ liệu trả về
            try
            {
                // Default listing procedure; only unit 210 switches to one of its own variants
                // below.
                string v_tensp = "CPN_DTAC_BK_CT";

                if (se_nsd.ma_dvi == "210")
                {
                    v_tensp = "CPN_DTAC_BK_CT_210";
                    string v_mau = dr_mau.SelectedIndex.ToString();
                    // For unit 210 the template selector also selects the procedure: index 0 keeps
                    // the _210 variant, and any other index, for example 1, switches to _211. A
                    // SelectedIndex of -1 becomes "-1", which is not "0", so it also picks _211.
                    if (v_mau != "0")
                    {
                        v_tensp = "CPN_DTAC_BK_CT_211";
                    }
                }
                // The first table of the result holds the detail rows. For units 330 and 331 a
                // second table is read later for the title, and for unit 210 a third table
                // supplies header values.
                v_dataraw = dbsql.Fds_LKE(l_tentruong, v_tensp);
                v_datatable = v_dataraw.Tables[0];

                // After this check at least one detail row exists, which the later read of
                // Rows[0]["nsd"] relies on.
                if (v_datatable.Rows.Count == 0)
                {
                    MessageBox.Show("Không có số liệu");
                    return;
                }
            }
            catch (Exception ex)
            {
                // Any exception from the query or from reaching Tables[0] is shown and ends the
                // method, so nothing is output.
                MessageBox.Show("Lỗi: " + ex.Message);
                return;
            }

            //Tạo tên cột
            DataTable v_datatable1 = new DataTable();
            // The six base columns, positions 0 to 5, exist for every unit. The row loop fills
            // position 0 with a counter and copies positions 1 to 5 by number from source columns
            // 1 to 5, so the procedure's first columns must come in this order.
            v_datatable1.Columns.Add("stt", typeof(string));
            v_datatable1.Columns.Add("so_hieu", typeof(string));
            v_datatable1.Columns.Add("ma_kh", typeof(string));
            v_datatable1.Columns.Add("kluong", typeof(string));
            v_datatable1.Columns.Add("tinh", typeof(string));
            v_datatable1.Columns.Add("ghi_chu", typeof(string));
            // The six extra columns (positions 6 to 11) are added only when b_so_cot is 1 and
            // either ma_dvi is in this list or the b_kieu_cty member equals "740". The single &
            // acts as a logical AND on two bools; both sides are evaluated, which has no side
            // effect here.
            if ((se_nsd.ma_dvi == "200" || se_nsd.ma_dvi == "141" || se_nsd.ma_dvi == "148" || se_nsd.ma_dvi == "142" || se_nsd.ma_dvi == "210" || se_nsd.ma_dvi == "230" || se_nsd.ma_dvi == "250" || se_nsd.ma_dvi == "251" || se_nsd.ma_dvi == "252" || se_nsd.ma_dvi == "253" || se_nsd.ma_dvi == "254" || se_nsd.ma_dvi == "255" || se_nsd.ma_dvi == "530" || se_nsd.ma_dvi == "531" || se_nsd.ma_dvi == "610" || se_nsd.ma_dvi == "611" || se_nsd.ma_dvi == "630" || se_nsd.ma_dvi == "631" || se_nsd.ma_dvi == "650" || se_nsd.ma_dvi == "651" || se_nsd.ma_dvi == "260" || se_nsd.ma_dvi == "261" || se_nsd.ma_dvi == "262" || se_nsd.ma_dvi == "570" || se_nsd.ma_dvi == "571" || se_nsd.ma_dvi == "572" || se_nsd.ma_dvi == "710" || se_nsd.ma_dvi == "550" || se_nsd.ma_dvi == "550" || se_nsd.ma_dvi == "720" || se_nsd.ma_dvi == "590" || se_nsd.ma_dvi == "730" || se_nsd.ma_dvi == "740" || se_nsd.ma_dvi == "741" || se_nsd.ma_dvi == "743" || se_nsd.ma_dvi == "680" || se_nsd.ma_dvi == "681" || se_nsd.ma_dvi == "682" || se_nsd.ma_dvi == "683" || se_nsd.ma_dvi == "684" || se_nsd.ma_dvi == "685" || se_nsd.ma_dvi == "150" || se_nsd.ma_dvi == "260" || se_nsd.ma_dvi == "300" || se_nsd.ma_dvi == "460" || se_nsd.ma_dvi == "360" || se_nsd.ma_dvi == "642" || se_nsd.ma_dvi == "320" || se_nsd.ma_dvi == "340" || se_nsd.ma_dvi == "620" || se_nsd.ma_dvi == "470" || se_nsd.ma_dvi == "380" || se_nsd.ma_dvi == "390" || se_nsd.ma_dvi == "400" || se_nsd.ma_dvi == "401" || se_nsd.ma_dvi == "402" || se_nsd.ma_dvi == "290" || se_nsd.ma_dvi == "420" || se_nsd.ma_dvi == "430" || se_nsd.ma_dvi == "310" || se_nsd.ma_dvi == "450" || se_nsd.ma_dvi == "460" || se_nsd.ma_dvi == "190" || se_nsd.ma_dvi == "500" || se_nsd.ma_dvi == "460" || se_nsd.ma_dvi == "330" || se_nsd.ma_dvi == "331" || se_nsd.ma_dvi == "332" || se_nsd.ma_dvi == "280" || se_nsd.ma_dvi == "510" || se_nsd.ma_dvi == "660" || se_nsd.ma_dvi == "460" || se_nsd.ma_dvi == "850" || se_nsd.ma_dvi == "210" || se_nsd.ma_dvi == "900" || se_nsd.ma_dvi == "910" || se_nsd.ma_dvi == "920" || se_nsd.ma_dvi == "890" || se_nsd.ma_dvi == "580" || se_nsd.ma_dvi == "610" || se_nsd.ma_dvi == "510" || se_nsd.ma_dvi == "350" || se_nsd.ma_dvi == "351" || se_nsd.ma_dvi == "190" || se_nsd.ma_dvi == "930" || se_nsd.ma_dvi == "130" || se_nsd.ma_dvi == "950" || se_nsd.ma_dvi == "490" || se_nsd.ma_dvi == "640" || se_nsd.ma_dvi == "641" || se_nsd.ma_dvi == "642" || se_nsd.ma_dvi == "643" || se_nsd.ma_dvi == "650" || se_nsd.ma_dvi == "651" || se_nsd.ma_dvi == "520" || se_nsd.ma_dvi == "160" || se_nsd.ma_dvi == "170" || se_nsd.ma_dvi == "120" || se_nsd.ma_dvi == "710" || se_nsd.ma_dvi == "550" || se_nsd.ma_dvi == "990" || se_nsd.ma_dvi == "802" || se_nsd.ma_dvi == "804" || se_nsd.ma_dvi == "803" || b_kieu_cty == "740" || se_nsd.ma_dvi == "750" || se_nsd.ma_dvi == "780" || se_nsd.ma_dvi == "700" || se_nsd.ma_dvi == "840" || se_nsd.ma_dvi == "841" || se_nsd.ma_dvi == "842" || se_nsd.ma_dvi == "860" || se_nsd.ma_dvi == "861") & b_so_cot == 1)
            {
                v_datatable1.Columns.Add("bill_dtac", typeof(string));
                v_datatable1.Columns.Add("dchi", typeof(string));
                v_datatable1.Columns.Add("ten_kh", typeof(string));
                v_datatable1.Columns.Add("ten_nnhan", typeof(string));
                v_datatable1.Columns.Add("dt_nnhan", typeof(string));
                v_datatable1.Columns.Add("loai_thu", typeof(string));
            }
            // Five more columns follow for units in this list, with no b_so_cot condition. On the
            // b_so_cot = 1 path they sit at positions 12 to 16, and the row loop addresses them by
            // number.
            if (se_nsd.ma_dvi == "650" || se_nsd.ma_dvi == "651" || se_nsd.ma_dvi == "710" || se_nsd.ma_dvi == "550" || se_nsd.ma_dvi == "590" || se_nsd.ma_dvi == "730" || se_nsd.ma_dvi == "740" || se_nsd.ma_dvi == "741" || se_nsd.ma_dvi == "743" || se_nsd.ma_dvi == "680" || se_nsd.ma_dvi == "681" || se_nsd.ma_dvi == "682" || se_nsd.ma_dvi == "683" || se_nsd.ma_dvi == "684" || se_nsd.ma_dvi == "685" || se_nsd.ma_dvi == "150" || se_nsd.ma_dvi == "260" || se_nsd.ma_dvi == "300" || se_nsd.ma_dvi == "360" || se_nsd.ma_dvi == "642" || se_nsd.ma_dvi == "320" || se_nsd.ma_dvi == "620" || se_nsd.ma_dvi == "470" || se_nsd.ma_dvi == "380" || se_nsd.ma_dvi == "390" || se_nsd.ma_dvi == "400" || se_nsd.ma_dvi == "401" || se_nsd.ma_dvi == "402" || se_nsd.ma_dvi == "290" || se_nsd.ma_dvi == "420" || se_nsd.ma_dvi == "430" || se_nsd.ma_dvi == "310" || se_nsd.ma_dvi == "450" || se_nsd.ma_dvi == "460" || se_nsd.ma_dvi == "190" || se_nsd.ma_dvi == "500" || se_nsd.ma_dvi == "330" || se_nsd.ma_dvi == "331" || se_nsd.ma_dvi == "332" || se_nsd.ma_dvi == "280" || se_nsd.ma_dvi == "340" || se_nsd.ma_dvi == "510" || se_nsd.ma_dvi == "850" || se_nsd.ma_dvi == "210" || se_nsd.ma_dvi == "900" || se_nsd.ma_dvi == "910" || se_nsd.ma_dvi == "920" || se_nsd.ma_dvi == "890" || se_nsd.ma_dvi == "580" || se_nsd.ma_dvi == "610" || se_nsd.ma_dvi == "510" || se_nsd.ma_dvi == "350" || se_nsd.ma_dvi == "351" || se_nsd.ma_dvi == "190" || se_nsd.ma_dvi == "930" || se_nsd.ma_dvi == "130" || se_nsd.ma_dvi == "950" || se_nsd.ma_dvi == "490" || se_nsd.ma_dvi == "640" || se_nsd.ma_dvi == "641" || se_nsd.ma_dvi == "642" || se_nsd.ma_dvi == "643" || se_nsd.ma_dvi == "520" || se_nsd.ma_dvi == "160" || se_nsd.ma_dvi == "170" || se_nsd.ma_dvi == "120" || se_nsd.ma_dvi == "710" || se_nsd.ma_dvi == "550" || se_nsd.ma_dvi == "990" || se_nsd.ma_dvi == "80" || se_nsd.ma_dvi == "803" || se_nsd.ma_dvi == "804" || b_kieu_cty == "740" || se_nsd.ma_dvi == "860" || se_nsd.ma_dvi == "861" || se_nsd.ma_dvi == "840" || se_nsd.ma_dvi == "841" || se_nsd.ma_dvi == "842")
            {
                v_datatable1.Columns.Add("dthoai_gui", typeof(string));
                v_datatable1.Columns.Add("tien_thu", typeof(string));
                v_datatable1.Columns.Add("tien_cod", typeof(string));
                v_datatable1.Columns.Add("ttdn", typeof(int));
                v_datatable1.Columns.Add("barcode", typeof(int));
            }
            // For these units loai_bp and sokien follow at positions 17 and 18. For example, unit
            // 620 with b_so_cot 1 has 6 base, 6 extra and 5 further columns, which is 17 in all,
            // so loai_bp lands at 17 and sokien at 18. These are the numbers the loop uses.
            if (se_nsd.ma_dvi == "620" || se_nsd.ma_dvi == "210" || se_nsd.ma_dvi == "120" || se_nsd.ma_dvi == "860" || se_nsd.ma_dvi == "861" || se_nsd.ma_dvi == "840" || se_nsd.ma_dvi == "841" || se_nsd.ma_dvi == "842")
            {
                v_datatable1.Columns.Add("loai_bp", typeof(string));
                v_datatable1.Columns.Add("sokien", typeof(int));
            }
            if (se_nsd.ma_dvi == "590")
            {
                v_datatable1.Columns.Add("dthu", typeof(int));
            }
            // This group adds loai_bp, dvu and ngay_ht, which the loop fills by name, so their
            // position does not matter.
            if (se_nsd.ma_dvi == "500" || se_nsd.ma_dvi == "490" || se_nsd.ma_dvi == "640" || se_nsd.ma_dvi == "641" || se_nsd.ma_dvi == "642" || se_nsd.ma_dvi == "650" || se_nsd.ma_dvi == "651" || se_nsd.ma_dvi == "640" || se_nsd.ma_dvi == "641" || se_nsd.ma_dvi == "642" || se_nsd.ma_dvi == "643")
            {
                v_datatable1.Columns.Add("loai_bp", typeof(string));
                v_datatable1.Columns.Add("dvu", typeof(string));
                v_datatable1.Columns.Add("ngay_ht", typeof(string));
            }
            // quan_huyen is filled by name, from a source column of the same name, for units 300
            // and 990.
            if (se_nsd.ma_dvi == "300" || se_nsd.ma_dvi == "990")
            {
                v_datatable1.Columns.Add("quan_huyen", typeof(string));
            }
            // cty_nhan exists only for units 840 to 842 and is filled by name.
            if (se_nsd.ma_dvi == "840" || se_nsd.ma_dvi == "841" || se_nsd.ma_dvi == "842")
            {
                v_datatable1.Columns.Add("cty_nhan", typeof(string));
            }
            // The row count is read once. The loop edits values in v_datatable but adds no rows to
            // it, so the count stays valid.
            int v_sldong = v_datatable.Rows.Count;
            for (int i = 0; i < v_sldong; i++)
            {
                // For 620, 210 and 120 a blank sokien is set to "1" in place. DBNull.ToString
                // gives an empty string, so a null sokien also becomes "1". The edit is made in
                // v_datatable itself, so the header's sokien total for 620 is computed from the
                // filled values.
                if (se_nsd.ma_dvi == "620" || se_nsd.ma_dvi == "210" || se_nsd.ma_dvi == "120")
                {
                    if (v_datatable.Rows[i]["sokien"].ToString() == "")
                    {
                        v_datatable.Rows[i]["sokien"] = "1";
                    }
                }
                // One output row per source row. Position 0 (stt) gets the 1-based index, so the
                // third source row gets 3 whatever stt the source carries.
                DataRow v_dr = v_datatable1.NewRow();
                //datarow
                v_dr[0] = i + 1;
                if (se_nsd.ma_dvi == "300" || se_nsd.ma_dvi == "990")
                {
                    v_dr["quan_huyen"] = v_datatable.Rows[i]["quan_huyen"].ToString();
                }
                // Every value is passed through ToString, so DBNull becomes an empty string and
                // numbers become text in these string columns.
                v_dr[1] = v_datatable.Rows[i][1].ToString();
                v_dr[2] = v_datatable.Rows[i][2].ToString();
                v_dr[3] = v_datatable.Rows[i][3].ToString();
                v_dr[4] = v_datatable.Rows[i][4].ToString();
                v_dr[5] = v_datatable.Rows[i][5].ToString();
                // Positions 6 to 11 are the six extra columns from the b_so_cot = 1 path.
                // Positions 6 and 7 are copied from source positions 6 and 7. Positions 8 to 11
                // are read from source columns named ten_kh, ten_nnhan, dt_nnhan and loai_thu.
                // Reordering the procedure's columns 6 and 7 therefore changes what lands here.
                if (se_nsd.ma_dvi == "200" || se_nsd.ma_dvi == "210" || se_nsd.ma_dvi == "230" || se_nsd.ma_dvi == "141" || se_nsd.ma_dvi == "148" || se_nsd.ma_dvi == "142" || se_nsd.ma_dvi == "250" || se_nsd.ma_dvi == "251" || se_nsd.ma_dvi == "252" || se_nsd.ma_dvi == "253" || se_nsd.ma_dvi == "254" || se_nsd.ma_dvi == "255" || se_nsd.ma_dvi == "531" || se_nsd.ma_dvi == "530" || se_nsd.ma_dvi == "610" || se_nsd.ma_dvi == "611" || se_nsd.ma_dvi == "630" || se_nsd.ma_dvi == "631" || se_nsd.ma_dvi == "650" || se_nsd.ma_dvi == "651" || se_nsd.ma_dvi == "260" || se_nsd.ma_dvi == "261" || se_nsd.ma_dvi == "262" || se_nsd.ma_dvi == "570" || se_nsd.ma_dvi == "571" || se_nsd.ma_dvi == "572" || se_nsd.ma_dvi == "710" || se_nsd.ma_dvi == "550" || se_nsd.ma_dvi == "720" || se_nsd.ma_dvi == "590" || se_nsd.ma_dvi == "730" || se_nsd.ma_dvi == "740" || se_nsd.ma_dvi == "741" || se_nsd.ma_dvi == "743" || se_nsd.ma_dvi == "680" || se_nsd.ma_dvi == "681" || se_nsd.ma_dvi == "682" || se_nsd.ma_dvi == "683" || se_nsd.ma_dvi == "684" || se_nsd.ma_dvi == "685" || se_nsd.ma_dvi == "150" || se_nsd.ma_dvi == "260" || se_nsd.ma_dvi == "300" || se_nsd.ma_dvi == "460" || se_nsd.ma_dvi == "360" || se_nsd.ma_dvi == "642" || se_nsd.ma_dvi == "320" || se_nsd.ma_dvi == "620" || se_nsd.ma_dvi == "470" || se_nsd.ma_dvi == "380" || se_nsd.ma_dvi == "390" || se_nsd.ma_dvi == "400" || se_nsd.ma_dvi == "401" || se_nsd.ma_dvi == "402" || se_nsd.ma_dvi == "290" || se_nsd.ma_dvi == "420" || se_nsd.ma_dvi == "430" || se_nsd.ma_dvi == "460" || se_nsd.ma_dvi == "310" || se_nsd.ma_dvi == "450" || se_nsd.ma_dvi == "190" || se_nsd.ma_dvi == "500" || se_nsd.ma_dvi == "330" || se_nsd.ma_dvi == "331" || se_nsd.ma_dvi == "332" || se_nsd.ma_dvi == "280" || se_nsd.ma_dvi == "340" || se_nsd.ma_dvi == "510" || se_nsd.ma_dvi == "660" || se_nsd.ma_dvi == "460" || se_nsd.ma_dvi == "850" || se_nsd.ma_dvi == "210" || se_nsd.ma_dvi == "900" || se_nsd.ma_dvi == "920" || se_nsd.ma_dvi == "580" || se_nsd.ma_dvi == "890" || se_nsd.ma_dvi == "510" || se_nsd.ma_dvi == "350" || se_nsd.ma_dvi == "351" || se_nsd.ma_dvi == "930" || se_nsd.ma_dvi == "130" || se_nsd.ma_dvi == "950" || se_nsd.ma_dvi == "490" || se_nsd.ma_dvi == "640" || se_nsd.ma_dvi == "641" || se_nsd.ma_dvi == "642" || se_nsd.ma_dvi == "643" || se_nsd.ma_dvi == "650" || se_nsd.ma_dvi == "651" || se_nsd.ma_dvi == "520" || se_nsd.ma_dvi == "160" || se_nsd.ma_dvi == "170" || se_nsd.ma_dvi == "120" || se_nsd.ma_dvi == "710" || se_nsd.ma_dvi == "550" || se_nsd.ma_dvi == "990" || se_nsd.ma_dvi == "803" || se_nsd.ma_dvi == "802" || se_nsd.ma_dvi == "804" || b_kieu_cty == "740" || se_nsd.ma_dvi == "750" || se_nsd.ma_dvi == "780" || se_nsd.ma_dvi == "700" || se_nsd.ma_dvi == "840" || se_nsd.ma_dvi == "841" || se_nsd.ma_dvi == "842" || se_nsd.ma_dvi == "860" || se_nsd.ma_dvi == "861")
                {
                    v_dr[6] = v_datatable.Rows[i][6].ToString();
                    v_dr[7] = v_datatable.Rows[i][7].ToString();
                    v_dr[8] = v_datatable.Rows[i]["ten_kh"].ToString();
                    v_dr[9] = v_datatable.Rows[i]["ten_nnhan"].ToString();
                    v_dr[10] = v_datatable.Rows[i]["dt_nnhan"].ToString();
                    v_dr[11] = v_datatable.Rows[i]["loai_thu"].ToString(); ;
                }
                // Positions 12 to 15 receive dthoai_gui, tien_thu, tien_cod and ttdn, read from
                // source columns of those names.
                if (se_nsd.ma_dvi == "650" || se_nsd.ma_dvi == "651" || se_nsd.ma_dvi == "710" || se_nsd.ma_dvi == "550" || se_nsd.ma_dvi == "590" || se_nsd.ma_dvi == "730" || se_nsd.ma_dvi == "740" || se_nsd.ma_dvi == "741" || se_nsd.ma_dvi == "743" || se_nsd.ma_dvi == "680" || se_nsd.ma_dvi == "681" || se_nsd.ma_dvi == "682" || se_nsd.ma_dvi == "683" || se_nsd.ma_dvi == "684" || se_nsd.ma_dvi == "685" || se_nsd.ma_dvi == "150" || se_nsd.ma_dvi == "260" || se_nsd.ma_dvi == "300" || se_nsd.ma_dvi == "460" || se_nsd.ma_dvi == "360" || se_nsd.ma_dvi == "642" || se_nsd.ma_dvi == "320" || se_nsd.ma_dvi == "620" || se_nsd.ma_dvi == "470" || se_nsd.ma_dvi == "380" || se_nsd.ma_dvi == "390" || se_nsd.ma_dvi == "400" || se_nsd.ma_dvi == "401" || se_nsd.ma_dvi == "402" || se_nsd.ma_dvi == "290" || se_nsd.ma_dvi == "420" || se_nsd.ma_dvi == "430" || se_nsd.ma_dvi == "310" || se_nsd.ma_dvi == "450" || se_nsd.ma_dvi == "460" || se_nsd.ma_dvi == "190" || se_nsd.ma_dvi == "500" || se_nsd.ma_dvi == "330" || se_nsd.ma_dvi == "331" || se_nsd.ma_dvi == "332" || se_nsd.ma_dvi == "280" || se_nsd.ma_dvi == "340" || se_nsd.ma_dvi == "510" || se_nsd.ma_dvi == "850" || se_nsd.ma_dvi == "210" || se_nsd.ma_dvi == "900" || se_nsd.ma_dvi == "910" || se_nsd.ma_dvi == "920" || se_nsd.ma_dvi == "890" || se_nsd.ma_dvi == "580" || se_nsd.ma_dvi == "610" || se_nsd.ma_dvi == "510" || se_nsd.ma_dvi == "350" || se_nsd.ma_dvi == "351" || se_nsd.ma_dvi == "930" || se_nsd.ma_dvi == "130" || se_nsd.ma_dvi == "950" || se_nsd.ma_dvi == "490" || se_nsd.ma_dvi == "640" || se_nsd.ma_dvi == "641" || se_nsd.ma_dvi == "642" || se_nsd.ma_dvi == "643" || se_nsd.ma_dvi == "520" || se_nsd.ma_dvi == "160" || se_nsd.ma_dvi == "170" || se_nsd.ma_dvi == "120" || se_nsd.ma_dvi == "710" || se_nsd.ma_dvi == "550" || se_nsd.ma_dvi == "990" || b_kieu_cty == "740" || se_nsd.ma_dvi == "860" || se_nsd.ma_dvi == "861" || se_nsd.ma_dvi == "840" || se_nsd.ma_dvi == "841" || se_nsd.ma_dvi == "842")
                {
                    v_dr[12] = v_datatable.Rows[i]["dthoai_gui"].ToString(); ;
                    v_dr[13] = v_datatable.Rows[i]["tien_thu"].ToString();
                    v_dr[14] = v_datatable.Rows[i]["tien_cod"].ToString();
                    v_dr[15] = v_datatable.Rows[i]["ttdn"].ToString();
                    // These writes go by number, so they depend on the column count worked out
                    // where loai_bp and sokien were added.
                    if (se_nsd.ma_dvi == "620" || se_nsd.ma_dvi == "210" || se_nsd.ma_dvi == "120")
                    {
                        v_dr[17] = v_datatable.Rows[i]["loai_bp"].ToString();
                        v_dr[18] = v_datatable.Rows[i]["sokien"].ToString();
                    }
                    if (se_nsd.ma_dvi == "590")
                    {
                        v_dr[17] = v_datatable.Rows[i]["loai_bp"].ToString();
                    }
                }
                if (se_nsd.ma_dvi == "590")
                {
                    v_dr[18] = v_datatable.Rows[i]["dthu"].ToString();
                }
                // Same set of units as the group that added loai_bp, dvu and ngay_ht; the values
                // are written by name.
                if (se_nsd.ma_dvi == "500" || se_nsd.ma_dvi == "490" || se_nsd.ma_dvi == "650" || se_nsd.ma_dvi == "651" || se_nsd.ma_dvi == "640" || se_nsd.ma_dvi == "641" || se_nsd.ma_dvi == "642" || se_nsd.ma_dvi == "643")
                {
                    v_dr["loai_bp"] = v_datatable.Rows[i]["loai_bp"].ToString();
                    v_dr["dvu"] = v_datatable.Rows[i]["dvu"].ToString();
                    v_dr["ngay_ht"] = v_datatable.Rows[i]["ngay_ht"].ToString();
                }
                // Any failure while reading cty_nhan is swallowed and the row is still added,
                // leaving that cell as DBNull.
                if (se_nsd.ma_dvi == "840" || se_nsd.ma_dvi == "841" || se_nsd.ma_dvi == "842")
                {
                    try
                    {
                        v_dr["cty_nhan"] = v_datatable.Rows[i]["cty_nhan"].ToString();
                    }
                    catch
                    {
                        ;
                    }
                }
                v_datatable1.Rows.Add(v_dr);
                // AcceptChanges after each add marks the rows as unchanged; they stay in the
                // table.
                v_datatable1.AcceptChanges();
            }

            //Chọn kiểu in
            DataTable v_datatable2 = new DataTable();
            // Layout choice. For the units in the first branches, "BK" is the raw procedure
            // result, edited in place, instead of the table built above. The first matching branch
            // wins, and every other unit falls through to the built table.
            if (se_nsd.ma_dvi == "560")
            {
                // Unit 560 overwrites the first source column with 1-based strings ("1", "2", …)
                // and then copies the whole result.
                for (int i = 0; i < v_datatable.Rows.Count; i++)
                {
                    v_datatable.Rows[i][0] = (i + 1).ToString();
                }
                v_datatable2 = v_datatable.Copy();
            }
            else if ((se_nsd.ma_dvi == "740" || se_nsd.ma_dvi == "741" || se_nsd.ma_dvi == "743") && dr_mau.SelectedIndex == 1)
            {
                // Units 740, 741 and 743 with template index 1 wrap each so_hieu in asterisks, so
                // AB12 becomes *AB12*. With any other index they match no later branch and get the
                // built table.
                for (int i = 0; i < v_datatable.Rows.Count; i++)
                {
                    v_datatable.Rows[i]["so_hieu"] = "*" + v_datatable.Rows[i]["so_hieu"].ToString() + "*";
                }
                v_datatable2 = v_datatable.Copy();
            }
            else if (se_nsd.ma_dvi == "300" && dr_mau.SelectedIndex == 1)
            {
                // Unit 300 with template index 1 adds a string barcode column to the source and
                // fills it with the asterisk-wrapped so_hieu. A failure on any row is swallowed
                // and the loop moves on.
                v_datatable.Columns.Add("barcode", typeof(string));
                for (int i = 0; i < v_datatable.Rows.Count; i++)
                {
                    try
                    {
                        v_datatable.Rows[i]["barcode"] = "*" + v_datatable.Rows[i]["so_hieu"].ToString() + "*";
                    }
                    catch
                    {
                        ;
                    }
                }
                v_datatable2 = v_datatable.Copy();
            }
            else if (se_nsd.ma_dvi == "860" || se_nsd.ma_dvi == "861" || se_nsd.ma_dvi == "840" || se_nsd.ma_dvi == "841" || se_nsd.ma_dvi == "842")
            {
                // Units 860, 861 and 840 to 842 renumber the source's stt column 1, 2, 3… and add
                // the asterisk-wrapped barcode. If the stt assignment fails for a row, that row's
                // barcode is not set either.
                v_datatable.Columns.Add("barcode", typeof(string));
                for (int i = 0; i < v_datatable.Rows.Count; i++)
                {
                    try
                    {
                        v_datatable.Rows[i]["stt"] = i + 1;
                        v_datatable.Rows[i]["barcode"] = "*" + v_datatable.Rows[i]["so_hieu"].ToString() + "*";
                    }
                    catch
                    {
                        ;
                    }
                }
                v_datatable2 = v_datatable.Copy();
            }
            else
                v_datatable2 = v_datatable1.Copy();
            // Whichever branch produced it, the chosen table is renamed "BK" before it is added.
            // Because the branches used Copy, later reads of v_datatable work on a separate table.
            v_datatable2.TableName = "BK";
            l_ds.Tables.Add(v_datatable2);

            //Thông tin chung
            string v_ma_dtac = ma_dtac.Text;
            // Header table with a single row. Columns 0 to 4 exist for every unit and are filled
            // by position just below.
            DataTable v_datatable3 = new DataTable();
            v_datatable3.TableName = "CH";
            v_datatable3.Columns.Add("tinh", typeof(string));
            v_datatable3.Columns.Add("tong", typeof(string));
            v_datatable3.Columns.Add("ngay_ht", typeof(string));
            v_datatable3.Columns.Add("ten_dvi", typeof(string));
            v_datatable3.Columns.Add("ten_bc", typeof(string));
            if (se_nsd.ma_dvi == "200" || se_nsd.ma_dvi == "210")
            {
                v_datatable3.Columns.Add("nv_phat", typeof(string));
            }
            // The double negation reduces to this: ma_dvi is in the list or is 861, and b_so_cot
            // is 1. Only then does the header get so_bke, tong_kl, tong_sl, dtac and barcode, plus
            // tong_cod and tong_kien for unit 620.
            if ((!(!(se_nsd.ma_dvi == "560") && !(se_nsd.ma_dvi == "141") && !(se_nsd.ma_dvi == "230") && !(se_nsd.ma_dvi == "148") && !(se_nsd.ma_dvi == "142") && !(se_nsd.ma_dvi == "250") && !(se_nsd.ma_dvi == "251") && !(se_nsd.ma_dvi == "252") && !(se_nsd.ma_dvi == "253") && !(se_nsd.ma_dvi == "254") && !(se_nsd.ma_dvi == "255") && !(se_nsd.ma_dvi == "531") && !(se_nsd.ma_dvi == "530") && !(se_nsd.ma_dvi == "610") && !(se_nsd.ma_dvi == "611") && !(se_nsd.ma_dvi == "630") && !(se_nsd.ma_dvi == "631") && !(se_nsd.ma_dvi == "650") && !(se_nsd.ma_dvi == "651") && !(se_nsd.ma_dvi == "260") && !(se_nsd.ma_dvi == "261") && !(se_nsd.ma_dvi == "262") && !(se_nsd.ma_dvi == "570") && !(se_nsd.ma_dvi == "571") && !(se_nsd.ma_dvi == "572") && !(se_nsd.ma_dvi == "710") && !(se_nsd.ma_dvi == "550") && !(se_nsd.ma_dvi == "720") && !(se_nsd.ma_dvi == "590") && !(se_nsd.ma_dvi == "730") && !(se_nsd.ma_dvi == "740") && !(se_nsd.ma_dvi == "741") && !(se_nsd.ma_dvi == "743") && !(se_nsd.ma_dvi == "680") && !(se_nsd.ma_dvi == "681") && !(se_nsd.ma_dvi == "682") && !(se_nsd.ma_dvi == "683") && !(se_nsd.ma_dvi == "684") && !(se_nsd.ma_dvi == "685") && !(se_nsd.ma_dvi == "150") && !(se_nsd.ma_dvi == "260") && !(se_nsd.ma_dvi == "300") && !(se_nsd.ma_dvi == "460") && !(se_nsd.ma_dvi == "360") && !(se_nsd.ma_dvi == "300") && !(se_nsd.ma_dvi == "642") && !(se_nsd.ma_dvi == "320") && !(se_nsd.ma_dvi == "620") && !(se_nsd.ma_dvi == "470") && !(se_nsd.ma_dvi == "380") && !(se_nsd.ma_dvi == "390") && !(se_nsd.ma_dvi == "400") && !(se_nsd.ma_dvi == "401") && !(se_nsd.ma_dvi == "402") && !(se_nsd.ma_dvi == "290") && !(se_nsd.ma_dvi == "420") && !(se_nsd.ma_dvi == "430") && !(se_nsd.ma_dvi == "310") && !(se_nsd.ma_dvi == "450") && !(se_nsd.ma_dvi == "460") && !(se_nsd.ma_dvi == "190") && !(se_nsd.ma_dvi == "500") && !(se_nsd.ma_dvi == "330") && !(se_nsd.ma_dvi == "331") && !(se_nsd.ma_dvi == "332") && !(se_nsd.ma_dvi == "280") && !(se_nsd.ma_dvi == "340") && !(se_nsd.ma_dvi == "510") && !(se_nsd.ma_dvi == "660") && !(se_nsd.ma_dvi == "460") && !(se_nsd.ma_dvi == "850") && !(se_nsd.ma_dvi == "210") && !(se_nsd.ma_dvi == "920") && !(se_nsd.ma_dvi == "900") && !(se_nsd.ma_dvi == "910") && !(se_nsd.ma_dvi == "890") && !(se_nsd.ma_dvi == "510") && !(se_nsd.ma_dvi == "350") && !(se_nsd.ma_dvi == "351") && !(se_nsd.ma_dvi == "930") && !(se_nsd.ma_dvi == "130") && !(se_nsd.ma_dvi == "950") && !(se_nsd.ma_dvi == "490") && !(se_nsd.ma_dvi == "640") && !(se_nsd.ma_dvi == "641") && !(se_nsd.ma_dvi == "642") && !(se_nsd.ma_dvi == "643") && !(se_nsd.ma_dvi == "650") && !(se_nsd.ma_dvi == "651") && !(se_nsd.ma_dvi == "520") && !(se_nsd.ma_dvi == "160") && !(se_nsd.ma_dvi == "170") && !(se_nsd.ma_dvi == "120") && !(se_nsd.ma_dvi == "710") && !(se_nsd.ma_dvi == "550") && !(b_kieu_cty == "740") && !(se_nsd.ma_dvi == "990") && !(se_nsd.ma_dvi == "780") && !(se_nsd.ma_dvi == "700") && !(se_nsd.ma_dvi == "860") && !(se_nsd.ma_dvi == "861") && !(se_nsd.ma_dvi == "840") && !(se_nsd.ma_dvi == "841") && !(se_nsd.ma_dvi == "842")) || se_nsd.ma_dvi == "861") & b_so_cot == 1)
            {
                v_datatable3.Columns.Add("so_bke", typeof(string));
                v_datatable3.Columns.Add("tong_kl", typeof(string));
                v_datatable3.Columns.Add("tong_sl", typeof(string));
                v_datatable3.Columns.Add("dtac", typeof(string));
                v_datatable3.Columns.Add("barcode", typeof(string));
                if (se_nsd.ma_dvi == "620")
                {
                    v_datatable3.Columns.Add("tong_cod", typeof(string));
                    v_datatable3.Columns.Add("tong_kien", typeof(string));
                }
            }
            if (se_nsd.ma_dvi == "650" || se_nsd.ma_dvi == "651")
            {
                v_datatable3.Columns.Add("tong_thu", typeof(string));
                v_datatable3.Columns.Add("tong_cod", typeof(string));
            }
            if (se_nsd.ma_dvi == "640")
            {
                v_datatable3.Columns.Add("tong_thu", typeof(string));
                v_datatable3.Columns.Add("tong_cod", typeof(string));
            }
            // ten_bke, ngay_dk_den and nsd are added for every unit and filled by name, so the
            // optional columns before them do not affect them.
            v_datatable3.Columns.Add("ten_bke", typeof(string));
            v_datatable3.Columns.Add("ngay_dk_den", typeof(string));
            v_datatable3.Columns.Add("nsd", typeof(string));
            // For unit 210 these four columns are filled by name from the first row of the
            // procedure's third result table.
            if (se_nsd.ma_dvi == "210")
            {
                v_datatable3.Columns.Add("bill_cod", typeof(int));
                v_datatable3.Columns.Add("bill_ht", typeof(int));
                v_datatable3.Columns.Add("bill_th", typeof(int));
                v_datatable3.Columns.Add("kvuc_bta", typeof(string));
            }
            if (se_nsd.ma_dvi == "750")
            {
                v_datatable3.Columns.Add("ghi_chu", typeof(string));
            }
            // The single header row holds the partner code text in column tinh, the detail row
            // count, the ngay_ht text, the unit name and a fixed title.
            v_datatable3.Rows.Add();
            v_datatable3.Rows[0][0] = v_ma_dtac;
            v_datatable3.Rows[0][1] = v_datatable.Rows.Count;
            v_datatable3.Rows[0][2] = ngay_ht.Text;
            v_datatable3.Rows[0][3] = se_nsd.ten_dvi;
            v_datatable3.Rows[0][4] = "BẢN KÊ ĐỐI TÁC";
            try
            {
                // For 330 and 331 the title is replaced with ten_nsd from the first row of the
                // procedure's second table. If that table or row is missing, the exception is
                // swallowed and the fixed title stays.
                if (se_nsd.ma_dvi == "330" || se_nsd.ma_dvi == "331")
                {
                    v_datatable3.Rows[0][4] = v_dataraw.Tables[1].Rows[0]["ten_nsd"].ToString();
                }
            }
            catch
            { }
            // Same form of condition as the column one above: ma_dvi is in the list or is 861, and
            // b_so_cot is 1. Values go in by position from 5 onward. For 620 the positions are
            // so_bke 5, tong_kl 6, tong_sl 7, dtac 8, barcode 9, tong_cod 10 and tong_kien 11.
            if ((!(!(se_nsd.ma_dvi == "560") && !(se_nsd.ma_dvi == "141") && !(se_nsd.ma_dvi == "230") && !(se_nsd.ma_dvi == "142") && !(se_nsd.ma_dvi == "148") && !(se_nsd.ma_dvi == "251") && !(se_nsd.ma_dvi == "250") && !(se_nsd.ma_dvi == "252") && !(se_nsd.ma_dvi == "253") && !(se_nsd.ma_dvi == "254") && !(se_nsd.ma_dvi == "255") && !(se_nsd.ma_dvi == "530") && !(se_nsd.ma_dvi == "531") && !(se_nsd.ma_dvi == "610") && !(se_nsd.ma_dvi == "611") && !(se_nsd.ma_dvi == "630") && !(se_nsd.ma_dvi == "631") && !(se_nsd.ma_dvi == "650") && !(se_nsd.ma_dvi == "651") && !(se_nsd.ma_dvi == "260") && !(se_nsd.ma_dvi == "261") && !(se_nsd.ma_dvi == "262") && !(se_nsd.ma_dvi == "570") && !(se_nsd.ma_dvi == "571") && !(se_nsd.ma_dvi == "572") && !(se_nsd.ma_dvi == "720") && !(se_nsd.ma_dvi == "590") && !(se_nsd.ma_dvi == "730") && !(se_nsd.ma_dvi == "740") && !(se_nsd.ma_dvi == "741") && !(se_nsd.ma_dvi == "743") && !(se_nsd.ma_dvi == "680") && !(se_nsd.ma_dvi == "681") && !(se_nsd.ma_dvi == "682") && !(se_nsd.ma_dvi == "683") && !(se_nsd.ma_dvi == "684") && !(se_nsd.ma_dvi == "685") && !(se_nsd.ma_dvi == "150") && !(se_nsd.ma_dvi == "260") && !(se_nsd.ma_dvi == "300") && !(se_nsd.ma_dvi == "460") && !(se_nsd.ma_dvi == "360") && !(se_nsd.ma_dvi == "642") && !(se_nsd.ma_dvi == "320") && !(se_nsd.ma_dvi == "620") && !(se_nsd.ma_dvi == "470") && !(se_nsd.ma_dvi == "380") && !(se_nsd.ma_dvi == "390") && !(se_nsd.ma_dvi == "400") && !(se_nsd.ma_dvi == "401") && !(se_nsd.ma_dvi == "402") && !(se_nsd.ma_dvi == "290") && !(se_nsd.ma_dvi == "420") && !(se_nsd.ma_dvi == "430") && !(se_nsd.ma_dvi == "310") && !(se_nsd.ma_dvi == "450") && !(se_nsd.ma_dvi == "190") && !(se_nsd.ma_dvi == "500") && !(se_nsd.ma_dvi == "330") && !(se_nsd.ma_dvi == "331") && !(se_nsd.ma_dvi == "332") && !(se_nsd.ma_dvi == "280") && !(se_nsd.ma_dvi == "340") && !(se_nsd.ma_dvi == "660") && !(se_nsd.ma_dvi == "460") && !(se_nsd.ma_dvi == "850") && !(se_nsd.ma_dvi == "210") && !(se_nsd.ma_dvi == "900") && !(se_nsd.ma_dvi == "920") && !(se_nsd.ma_dvi == "910") && !(se_nsd.ma_dvi == "890") && !(se_nsd.ma_dvi == "510") && !(se_nsd.ma_dvi == "350") && !(se_nsd.ma_dvi == "351") && !(se_nsd.ma_dvi == "930") && !(se_nsd.ma_dvi == "130") && !(se_nsd.ma_dvi == "950") && !(se_nsd.ma_dvi == "490") && !(se_nsd.ma_dvi == "640") && !(se_nsd.ma_dvi == "641") && !(se_nsd.ma_dvi == "642") && !(se_nsd.ma_dvi == "643") && !(se_nsd.ma_dvi == "650") && !(se_nsd.ma_dvi == "651") && !(se_nsd.ma_dvi == "520") && !(se_nsd.ma_dvi == "160") && !(se_nsd.ma_dvi == "170") && !(se_nsd.ma_dvi == "120") && !(se_nsd.ma_dvi == "710") && !(se_nsd.ma_dvi == "550") && !(b_kieu_cty == "740") && !(se_nsd.ma_dvi == "990") && !(se_nsd.ma_dvi == "780") && !(se_nsd.ma_dvi == "700") && !(se_nsd.ma_dvi == "860") && !(se_nsd.ma_dvi == "861") && !(se_nsd.ma_dvi == "840") && !(se_nsd.ma_dvi == "841") && !(se_nsd.ma_dvi == "842")) || se_nsd.ma_dvi == "861") & b_so_cot == 1)
            {
                v_datatable3.Rows[0][5] = b_so_bke;
                // tong_kl holds what bang.Fn_TIM_TONG returns for the source's kluong column;
                // tong_sl is the source row count.
                v_datatable3.Rows[0][6] = bang.Fn_TIM_TONG(v_datatable, "kluong");
                v_datatable3.Rows[0][7] = v_datatable.Rows.Count;
                // If position 8 or 9 is missing the exception is swallowed; a failure at 8 also
                // skips 9. barcode wraps the batch number in asterisks, so batch 123 gives *123*.
                try
                {
                    v_datatable3.Rows[0][8] = v_ma_dtac;
                    v_datatable3.Rows[0][9] = "*" + b_so_bke + "*";
                }
                catch
                {
                    ;
                }
                // For 620 the totals come from the source's tien_cod and sokien columns. The
                // sokien total includes the "1" put in for blanks in the row loop.
                if (se_nsd.ma_dvi == "620")
                {
                    v_datatable3.Rows[0][10] = bang.Fn_TIM_TONG(v_datatable, "tien_cod");
                    v_datatable3.Rows[0][11] = bang.Fn_TIM_TONG(v_datatable, "sokien");
                }
            }
            v_datatable3.Rows[0]["ten_bke"] = ten_ctu.Text;
            v_datatable3.Rows[0]["ngay_dk_den"] = ngaydkden;
            try
            {
                // nsd comes from the first detail row, which the empty-result check guarantees. A
                // missing nsd column is swallowed and the cell stays empty.
                v_datatable3.Rows[0]["nsd"] = v_datatable.Rows[0]["nsd"].ToString();
            }
            catch
            {
                ;
            }
            if (se_nsd.ma_dvi == "210")
            {
                v_datatable3.Rows[0]["bill_cod"] = v_dataraw.Tables[2].Rows[0]["bill_cod"].ToString();
                v_datatable3.Rows[0]["bill_ht"] = v_dataraw.Tables[2].Rows[0]["bill_ht"].ToString();
                v_datatable3.Rows[0]["bill_th"] = v_dataraw.Tables[2].Rows[0]["bill_th"].ToString();
                v_datatable3.Rows[0]["kvuc_bta"] = v_dataraw.Tables[2].Rows[0]["kvuc_bta"].ToString();
            }
            if (se_nsd.ma_dvi == "750")
            {
                // For unit 750 the note is set only when ma_dtac.Value is exactly "EMS"; any other
                // value writes an empty note.
                if (ma_dtac.Value.ToString() == "EMS")
                {
                    v_datatable3.Rows[0]["ghi_chu"] = "(Bảng kê đã bao gồm VAT + PPXD)";
                }
                else
                {
                    v_datatable3.Rows[0]["ghi_chu"] = "";
                }
            }
            l_ds.Tables.Add(v_datatable3);

            // Lấy tên đường dẫn
            string v_path = "bd3_dtac";
            try
            {
                // The template base name is the ten_bc column of the first row returned for
                // "BD3_DTAC". Any failure, such as no row, no column or a query error, keeps the
                // default "bd3_dtac".
                DataTable v_datapath = dbsql.Fdt_LKE("BD3_DTAC", "PBP_KIEU_BC");
                v_path = v_datapath.Rows[0]["ten_bc"].ToString();
            }
            catch
            {
                ;
            }
            // When the template selector is visible, a non-zero index is added as a suffix: base
            // bd3_dtac with index 2 gives bd3_dtac_2, and the output calls then append ".xml" or
            // ".rpt". Index 0 adds nothing, and -1 gives "_-1".
            if (dr_mau.Visible)
            {
                try
                {
                    string v_mau = dr_mau.SelectedIndex.ToString();
                    if (v_mau != "0")
                    {
                        v_path +=  "_" + v_mau;
                    }
                }
                catch
                {
                    ;
                }
            }

            //Tham số
            string ma_gd = "";

            // "E" and "I" send the same DataSet, template name and "output/" folder to
            // c_excelmau.InputExcel and to PrintExcel respectively. An exception from either call
            // is shown in a message box and ends the method without being rethrown.
            if (b_kieu_in == "E")
            {
                try
                {
                    float ldop_x = 0;
                    float ldpo_y = 0;
                    // The offsets come from the session's ten_db and ten_dbo text and are parsed
                    // in one try. If ten_db parses but ten_dbo does not, x keeps its parsed value
                    // and y stays 0. If ten_db fails, both stay 0.
                    try
                    {
                        ldop_x = float.Parse(se_nsd.ten_db);
                        ldpo_y = float.Parse(se_nsd.ten_dbo);
                    }
                    catch
                    {
                        ;
                    }
                    // ma_gd starts empty and is passed by reference along with the session's
                    // ten_sv; the last two arguments are fixed at 0.
                    c_excelmau.InputExcel(l_ds, v_path + ".xml", "output/", ref ma_gd, se_nsd.ten_sv, ldop_x, ldpo_y, 0, 0);
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message);
                }
            }
            else if (b_kieu_in == "I")
            {
                try
                {
                    float ldop_x = 0;
                    float ldpo_y = 0;
                    try
                    {
                        ldop_x = float.Parse(se_nsd.ten_db);
                        ldpo_y = float.Parse(se_nsd.ten_dbo);
                    }
                    catch
                    {
                        ;
                    }
                    // Same arguments as the export branch, sent to PrintExcel.
                    c_excelmau.PrintExcel(l_ds, v_path + ".xml", "output/", ref ma_gd, se_nsd.ten_sv, ldop_x, ldpo_y, 0, 0);
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message);
                }
            }
            else
            {
                // Any other b_kieu_in value opens a BC_KT window with the DataSet and the .rpt
                // template name. Show returns at once, so the window stays open after this method
                // ends.
                QuameFen.BC_KT f = new QuameFen.BC_KT(l_ds, v_path + ".rpt", "");
                f.Show();
            }
        }
    }
}
