/*
 * Builds a partner shipment list for one list number. It calls a stored procedure chosen by the
 * branch code in dt.ma_dvi and copies its rows into a table named BK, whose columns also depend on
 * the branch. It adds a one-row header table named CH with totals, the list barcode and title
 * fields, and puts both tables in one DataSet. It then picks a template name from a lookup and the
 * dr_mau selection. The DataSet is exported to an Excel template, printed, or opened as a Crystal
 * report, depending on b_kieu_in.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Net.Http;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win;
using Infragistics.Win.UltraWinDock;
using Cthuvien.bx;
using Soldaren_Class;
using Infragistics.Win.UltraWinListView;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Infragistics.Win.UltraWinEditors;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.Shared;
using QuameFen;
using System.Net.Http.Headers;
using ClosedXML.Excel;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDepot;
using EProvider;
using DevComponents.DotNetBar;
using Excel = Microsoft.Office.Interop.Excel;
using Microsoft.Office.Interop.Excel;
using DataTable = System.Data.DataTable;

using Microsoft.Office.Interop.Word;
using Word = Microsoft.Office.Interop.Word;
using EProvider.Code;

using QRCoder;
using System.Drawing.Imaging;
using System.Windows.Forms.DataVisualization.Charting;

namespace transporter.Forms.KT
{
    public partial class bke_di_660 : fnhap
    {
        /// <summary>
        /// b_kieu_in picks the output: "E" exports to Excel, "I" prints, and any other value opens
        /// the report form. b_so_cot must be 1 for the wide column set and the extended header
        /// fields. b_so_bke is the list number; it is sent to the procedure and printed as the
        /// header barcode. The method returns early, after a message box, when the procedure fails
        /// or returns no rows.
        /// </summary>
        private void bd3_doitac(string b_kieu_in, int b_so_cot, string b_so_bke)
        {
            // dt supplies the branch code ma_dvi, which drives every column decision below. It
            // also supplies ten_dvi for the header, and ten_sv, ten_db and ten_dbo for the Excel
            // calls.
            se.se_nsd dt = se.Fse_KTRA();
            DataSet ds = new DataSet();
            DataSet ds1 = new DataSet();
            DataTable dt1 = new DataTable();
            DataTable dt2 = new DataTable();
            string ten_bke = ten_ctu.Text;
            string ngaydk = ngay_dk_den.Text;
            // The procedure takes a fixed eight-slot parameter array. Only the last slot varies
            // here, carrying the list number b_so_bke.
            object[] mang = new object[] { "", "0", "0", "0", "", "1", "", b_so_bke };
            try
            {
                string ten_proc = "CPN_DTAC_BK_CT";
                // Branch 210 uses its own procedure, CPN_DTAC_BK_CT_210. It switches to
                // CPN_DTAC_BK_CT_211 whenever dr_mau's index is not 0. Because the index is
                // compared as a string, an index of -1 (no selection) also gives "-1" and so picks
                // _211.
                if (dt.ma_dvi == "210")
                {
                    ten_proc = "CPN_DTAC_BK_CT_210";
                    string ma_bu = "" + dr_mau.SelectedIndex;
                    if (ma_bu != "0")
                    {
                        ten_proc = "CPN_DTAC_BK_CT_211";
                    }
                }
                // Only the first result table holds the shipment rows. For branches 330/331
                // (second table) and 210 (third table), later steps also read the extra result
                // tables in ds1.
                ds1 = dbsql.Fds_LKE(mang, ten_proc);
                dt1 = ds1.Tables[0];
                if (dt1.Rows.Count == 0)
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
            // Six base columns always exist, at positions 0 to 5: stt, so_hieu, ma_kh, kluong,
            // tinh, ghi_chu. The blocks below append more columns in a fixed order. The row loop
            // writes several of them by position, so that order must match the indexes used there.
            dt2 = new DataTable();
            dt2.Columns.Add("stt", typeof(string));
            dt2.Columns.Add("so_hieu", typeof(string));
            dt2.Columns.Add("ma_kh", typeof(string));
            dt2.Columns.Add("kluong", typeof(string));
            dt2.Columns.Add("tinh", typeof(string));
            dt2.Columns.Add("ghi_chu", typeof(string));
            // Appends positions 6 to 11 (bill_dtac to loai_thu) for the listed branches, or when
            // b_kieu_cty is "740". This happens only when b_so_cot is 1, because the
            // non-short-circuit & joins the branch test with the b_so_cot test.
            if ((dt.ma_dvi == "200" || dt.ma_dvi == "141" || dt.ma_dvi == "148" || dt.ma_dvi == "142" || dt.ma_dvi == "210" || dt.ma_dvi == "230" || dt.ma_dvi == "250" || dt.ma_dvi == "251" || dt.ma_dvi == "252" || dt.ma_dvi == "253" || dt.ma_dvi == "254" || dt.ma_dvi == "255" || dt.ma_dvi == "530" || dt.ma_dvi == "531" || dt.ma_dvi == "610" || dt.ma_dvi == "611" || dt.ma_dvi == "630" || dt.ma_dvi == "631" || dt.ma_dvi == "650" || dt.ma_dvi == "651" || dt.ma_dvi == "260" || dt.ma_dvi == "261" || dt.ma_dvi == "262" || dt.ma_dvi == "570" || dt.ma_dvi == "571" || dt.ma_dvi == "572" || dt.ma_dvi == "710" || dt.ma_dvi == "550" || dt.ma_dvi == "550" || dt.ma_dvi == "720" || dt.ma_dvi == "590" || dt.ma_dvi == "730" || dt.ma_dvi == "740" || dt.ma_dvi == "741" || dt.ma_dvi == "743" || dt.ma_dvi == "680" || dt.ma_dvi == "681" || dt.ma_dvi == "682" || dt.ma_dvi == "683" || dt.ma_dvi == "684" || dt.ma_dvi == "685" || dt.ma_dvi == "150" || dt.ma_dvi == "260" || dt.ma_dvi == "300" || dt.ma_dvi == "460"
                || dt.ma_dvi == "360" || dt.ma_dvi == "642" || dt.ma_dvi == "320" || dt.ma_dvi == "340" || dt.ma_dvi == "620" || dt.ma_dvi == "470" || dt.ma_dvi == "380" || dt.ma_dvi == "390" || dt.ma_dvi == "400" || dt.ma_dvi == "401" || dt.ma_dvi == "402" || dt.ma_dvi == "290" || dt.ma_dvi == "420" || dt.ma_dvi == "430" || dt.ma_dvi == "310" || dt.ma_dvi == "450" || dt.ma_dvi == "460"
                || dt.ma_dvi == "190" || dt.ma_dvi == "500" || dt.ma_dvi == "460" || dt.ma_dvi == "330" || dt.ma_dvi == "331" || dt.ma_dvi == "332" || dt.ma_dvi == "280" || dt.ma_dvi == "510" || dt.ma_dvi == "660" || dt.ma_dvi == "460" || dt.ma_dvi == "850" || dt.ma_dvi == "210" || dt.ma_dvi == "900" || dt.ma_dvi == "910" || dt.ma_dvi == "920" || dt.ma_dvi == "890" || dt.ma_dvi == "580" || dt.ma_dvi == "610" || dt.ma_dvi == "510" || dt.ma_dvi == "350" || dt.ma_dvi == "351" || dt.ma_dvi == "190" || dt.ma_dvi == "930" || dt.ma_dvi == "130" || dt.ma_dvi == "950" || dt.ma_dvi == "490" || dt.ma_dvi == "640" || dt.ma_dvi == "641" || dt.ma_dvi == "642" || dt.ma_dvi == "643" || dt.ma_dvi == "650" || dt.ma_dvi == "651" || dt.ma_dvi == "520" || dt.ma_dvi == "160" || dt.ma_dvi == "170" || dt.ma_dvi == "120" || dt.ma_dvi == "710" || dt.ma_dvi == "550" || dt.ma_dvi == "990" || dt.ma_dvi == "802" || dt.ma_dvi == "804" || dt.ma_dvi == "803" || b_kieu_cty == "740" || dt.ma_dvi == "750" || dt.ma_dvi == "780" || dt.ma_dvi == "700" || dt.ma_dvi == "840" || dt.ma_dvi == "841" || dt.ma_dvi == "842" || dt.ma_dvi == "860" || dt.ma_dvi == "861") & b_so_cot == 1)
            {
                dt2.Columns.Add("bill_dtac", typeof(string));
                dt2.Columns.Add("dchi", typeof(string));
                dt2.Columns.Add("ten_kh", typeof(string));
                dt2.Columns.Add("ten_nnhan", typeof(string));
                dt2.Columns.Add("dt_nnhan", typeof(string));
                dt2.Columns.Add("loai_thu", typeof(string));
            }
            // Appends five more columns after the previous block. For branch 210 with b_so_cot 1
            // they land at positions 12 to 16: dthoai_gui, tien_thu, tien_cod, ttdn (int) and
            // barcode (int).
            if (dt.ma_dvi == "650" || dt.ma_dvi == "651" || dt.ma_dvi == "210" || dt.ma_dvi == "710" || dt.ma_dvi == "550" || dt.ma_dvi == "590" || dt.ma_dvi == "730" || dt.ma_dvi == "740" || dt.ma_dvi == "741" || dt.ma_dvi == "743" || dt.ma_dvi == "680" || dt.ma_dvi == "681" || dt.ma_dvi == "682" || dt.ma_dvi == "683" || dt.ma_dvi == "684" || dt.ma_dvi == "685" || dt.ma_dvi == "150" || dt.ma_dvi == "260" || dt.ma_dvi == "300" || dt.ma_dvi == "460" || dt.ma_dvi == "360" || dt.ma_dvi == "642" || dt.ma_dvi == "320" || dt.ma_dvi == "620" || dt.ma_dvi == "470" || dt.ma_dvi == "380" || dt.ma_dvi == "390" || dt.ma_dvi == "400" || dt.ma_dvi == "401" || dt.ma_dvi == "402" || dt.ma_dvi == "290" || dt.ma_dvi == "420"
                || dt.ma_dvi == "430" || dt.ma_dvi == "310" || dt.ma_dvi == "450" || dt.ma_dvi == "460" || dt.ma_dvi == "190" || dt.ma_dvi == "500" || dt.ma_dvi == "330" || dt.ma_dvi == "331" || dt.ma_dvi == "332" || dt.ma_dvi == "280" || dt.ma_dvi == "340" || dt.ma_dvi == "510"
                || dt.ma_dvi == "850" || dt.ma_dvi == "210" || dt.ma_dvi == "900" || dt.ma_dvi == "910" || dt.ma_dvi == "920" || dt.ma_dvi == "890" || dt.ma_dvi == "580" || dt.ma_dvi == "610" || dt.ma_dvi == "510" || dt.ma_dvi == "350" || dt.ma_dvi == "351" || dt.ma_dvi == "190" || dt.ma_dvi == "930" || dt.ma_dvi == "130" || dt.ma_dvi == "950" || dt.ma_dvi == "490" || dt.ma_dvi == "640" || dt.ma_dvi == "641" || dt.ma_dvi == "642" || dt.ma_dvi == "643" || dt.ma_dvi == "520" || dt.ma_dvi == "160" || dt.ma_dvi == "170"
                || dt.ma_dvi == "120" || dt.ma_dvi == "710" || dt.ma_dvi == "550" || dt.ma_dvi == "990" || dt.ma_dvi == "80" || dt.ma_dvi == "803" || dt.ma_dvi == "804" || b_kieu_cty == "740" || dt.ma_dvi == "860" || dt.ma_dvi == "861"
                || dt.ma_dvi == "840" || dt.ma_dvi == "841" || dt.ma_dvi == "842")
            {
                dt2.Columns.Add("dthoai_gui", typeof(string));
                dt2.Columns.Add("tien_thu", typeof(string));
                dt2.Columns.Add("tien_cod", typeof(string));
                dt2.Columns.Add("ttdn", typeof(int));
                dt2.Columns.Add("barcode", typeof(int));
            }
            // For 620, 210 and 120, loai_bp and sokien follow the previous block. With b_so_cot 1
            // on branch 210 this places them at 17 and 18, the indexes the row loop writes.
            if (dt.ma_dvi == "620" || dt.ma_dvi == "210" || dt.ma_dvi == "120" || dt.ma_dvi == "860" || dt.ma_dvi == "861" || dt.ma_dvi == "840" || dt.ma_dvi == "841" || dt.ma_dvi == "842")
            {
                dt2.Columns.Add("loai_bp", typeof(string));
                dt2.Columns.Add("sokien", typeof(int));
            }
            if (dt.ma_dvi == "590")
            {
                dt2.Columns.Add("dthu", typeof(int));
            }
            
            // These branches get loai_bp, dvu and ngay_ht. The loop fills them by column name, so
            // their position does not matter.
            if (dt.ma_dvi == "500" || dt.ma_dvi == "490" || dt.ma_dvi == "650" || dt.ma_dvi == "651" || dt.ma_dvi == "640" || dt.ma_dvi == "641" || dt.ma_dvi == "642" || dt.ma_dvi == "643")
            {
                dt2.Columns.Add("loai_bp", typeof(string));
                dt2.Columns.Add("dvu", typeof(string));
                dt2.Columns.Add("ngay_ht", typeof(string));
            }
           
            // quan_huyen exists only for branches 300 and 990. The loop writes it by name.
            if (dt.ma_dvi == "300" || dt.ma_dvi == "990")
            {
                dt2.Columns.Add("quan_huyen", typeof(string));
            }
            // cty_nhan is only added for the 840 group of branches. The loop's read of it
            // tolerates a procedure result that lacks that column.
            if (dt.ma_dvi == "840" || dt.ma_dvi == "841" || dt.ma_dvi == "842")
            {
                dt2.Columns.Add("cty_nhan", typeof(string));
            }
            
            int i;
            int n = dt1.Rows.Count;
            for (i = 0; i < n; i++)
            {
                // An empty sokien is replaced by "1" in the source row before copying. Without
                // this, the blank would have to go into the int sokien column of the output table,
                // where an empty string cannot be converted.
                if (dt.ma_dvi == "620" || dt.ma_dvi == "210" || dt.ma_dvi == "120")
                {
                    if (dt1.Rows[i]["sokien"].ToString() == "")
                    {
                        dt1.Rows[i]["sokien"] = "1";
                    }
                }
                DataRow r = dt2.NewRow();
                // stt is a running 1-based number, not the procedure's first column. For example,
                // the third row gets 3, stored as text.
                r[0] = i + 1;
                if (dt.ma_dvi == "300" || dt.ma_dvi == "990")
                {
                    r["quan_huyen"] = dt1.Rows[i]["quan_huyen"].ToString();
                }
                // Positions 1 to 5 are copied by index, not by name. The procedure must therefore
                // return so_hieu, ma_kh, kluong, tinh and ghi_chu as its second to sixth columns.
                r[1] = dt1.Rows[i][1].ToString();
                r[2] = dt1.Rows[i][2].ToString();
                r[3] = dt1.Rows[i][3].ToString();
                r[4] = dt1.Rows[i][4].ToString();
                r[5] = dt1.Rows[i][5].ToString();
                // Procedure columns 6 and 7 are copied by position into output positions 6 and 7.
                // The other four are looked up by name, so the procedure must return columns named
                // ten_kh, ten_nnhan, dt_nnhan and loai_thu.
                if (dt.ma_dvi == "200" || dt.ma_dvi == "210" || dt.ma_dvi == "230" || dt.ma_dvi == "141" || dt.ma_dvi == "148" || dt.ma_dvi == "142" || dt.ma_dvi == "250" || dt.ma_dvi == "251" || dt.ma_dvi == "252" || dt.ma_dvi == "253" || dt.ma_dvi == "254" || dt.ma_dvi == "255" || dt.ma_dvi == "531" || dt.ma_dvi == "530" || dt.ma_dvi == "610" || dt.ma_dvi == "611" || dt.ma_dvi == "630" || dt.ma_dvi == "631" || dt.ma_dvi == "650" || dt.ma_dvi == "651" || dt.ma_dvi == "260" || dt.ma_dvi == "261" || dt.ma_dvi == "262" || dt.ma_dvi == "570" || dt.ma_dvi == "571" || dt.ma_dvi == "572" || dt.ma_dvi == "710" || dt.ma_dvi == "550" || dt.ma_dvi == "720" || dt.ma_dvi == "590" || dt.ma_dvi == "730" || dt.ma_dvi == "740" || dt.ma_dvi == "741" || dt.ma_dvi == "743" || dt.ma_dvi == "680" || dt.ma_dvi == "681" || dt.ma_dvi == "682" || dt.ma_dvi == "683" || dt.ma_dvi == "684" || dt.ma_dvi == "685" || dt.ma_dvi == "150" || dt.ma_dvi == "260" || dt.ma_dvi == "300" || dt.ma_dvi == "460" || dt.ma_dvi == "360" || dt.ma_dvi == "642" || dt.ma_dvi == "320" || dt.ma_dvi == "620" || dt.ma_dvi == "470" || dt.ma_dvi == "380" || dt.ma_dvi == "390" || dt.ma_dvi == "400" || dt.ma_dvi == "401" || dt.ma_dvi == "402" || dt.ma_dvi == "290" || dt.ma_dvi == "420"
                    || dt.ma_dvi == "430" || dt.ma_dvi == "460" || dt.ma_dvi == "310" || dt.ma_dvi == "450" || dt.ma_dvi == "190" || dt.ma_dvi == "500" || dt.ma_dvi == "330" || dt.ma_dvi == "331" || dt.ma_dvi == "332" || dt.ma_dvi == "280" || dt.ma_dvi == "340" || dt.ma_dvi == "510" || dt.ma_dvi == "660" || dt.ma_dvi == "460" || dt.ma_dvi == "850" || dt.ma_dvi == "210" || dt.ma_dvi == "900" || dt.ma_dvi == "920" || dt.ma_dvi == "580" || dt.ma_dvi == "890" || dt.ma_dvi == "510" || dt.ma_dvi == "350" || dt.ma_dvi == "351" ||
                    dt.ma_dvi == "930" || dt.ma_dvi == "130" || dt.ma_dvi == "950" || dt.ma_dvi == "490" || dt.ma_dvi == "640" || dt.ma_dvi == "641" || dt.ma_dvi == "642" || dt.ma_dvi == "643" || dt.ma_dvi == "650" || dt.ma_dvi == "651" || dt.ma_dvi == "520" || dt.ma_dvi == "160" || dt.ma_dvi == "170" || dt.ma_dvi == "120" || dt.ma_dvi == "710" || dt.ma_dvi == "550" || dt.ma_dvi == "990" || dt.ma_dvi == "803" || dt.ma_dvi == "802" || dt.ma_dvi == "804" || b_kieu_cty == "740" || dt.ma_dvi == "750" || dt.ma_dvi == "780" || dt.ma_dvi == "700" || dt.ma_dvi == "840" || dt.ma_dvi == "841" || dt.ma_dvi == "842" || dt.ma_dvi == "860" || dt.ma_dvi == "861")
                {
                    r[6] = dt1.Rows[i][6].ToString();
                    r[7] = dt1.Rows[i][7].ToString();
                    r[8] = dt1.Rows[i]["ten_kh"].ToString();
                    r[9] = dt1.Rows[i]["ten_nnhan"].ToString();
                    r[10] = dt1.Rows[i]["dt_nnhan"].ToString();
                    r[11] = dt1.Rows[i]["loai_thu"].ToString();
                }
                if (dt.ma_dvi == "650" || dt.ma_dvi == "651" || dt.ma_dvi == "710" || dt.ma_dvi == "550" || dt.ma_dvi == "590" || dt.ma_dvi == "730" || dt.ma_dvi == "740" || dt.ma_dvi == "741" || dt.ma_dvi == "743" || dt.ma_dvi == "680" || dt.ma_dvi == "681" || dt.ma_dvi == "682" || dt.ma_dvi == "683" || dt.ma_dvi == "684" || dt.ma_dvi == "685" || dt.ma_dvi == "150" || dt.ma_dvi == "260" || dt.ma_dvi == "300" || dt.ma_dvi == "460" || dt.ma_dvi == "360" || dt.ma_dvi == "642" || dt.ma_dvi == "320" || dt.ma_dvi == "620" || dt.ma_dvi == "470" || dt.ma_dvi == "380" || dt.ma_dvi == "390" || dt.ma_dvi == "400" || dt.ma_dvi == "401" || dt.ma_dvi == "402" || dt.ma_dvi == "290" || dt.ma_dvi == "420"
                    || dt.ma_dvi == "430" || dt.ma_dvi == "310" || dt.ma_dvi == "450" || dt.ma_dvi == "460" || dt.ma_dvi == "190" || dt.ma_dvi == "500" || dt.ma_dvi == "330" || dt.ma_dvi == "331" || dt.ma_dvi == "332" || dt.ma_dvi == "280" || dt.ma_dvi == "340" || dt.ma_dvi == "510"
                    || dt.ma_dvi == "850" || dt.ma_dvi == "210" || dt.ma_dvi == "900" || dt.ma_dvi == "910" || dt.ma_dvi == "920" || dt.ma_dvi == "890" || dt.ma_dvi == "580" || dt.ma_dvi == "610" || dt.ma_dvi == "510" || dt.ma_dvi == "350" || dt.ma_dvi == "351" || dt.ma_dvi == "930" || dt.ma_dvi == "130" || dt.ma_dvi == "950" || dt.ma_dvi == "490" || dt.ma_dvi == "640" || dt.ma_dvi == "641" || dt.ma_dvi == "642" || dt.ma_dvi == "643" || dt.ma_dvi == "520" || dt.ma_dvi == "160" || dt.ma_dvi == "170"
                    || dt.ma_dvi == "120" || dt.ma_dvi == "710" || dt.ma_dvi == "550" || dt.ma_dvi == "990" || b_kieu_cty == "740" || dt.ma_dvi == "860" || dt.ma_dvi == "861" || dt.ma_dvi == "840" || dt.ma_dvi == "841" || dt.ma_dvi == "842")
                {
                    r[12] = dt1.Rows[i]["dthoai_gui"].ToString();
                    r[13] = dt1.Rows[i]["tien_thu"].ToString();
                    r[14] = dt1.Rows[i]["tien_cod"].ToString();
                    // ttdn is an int column, so the text read here is converted when it is
                    // assigned to the row.
                    r[15] = dt1.Rows[i]["ttdn"].ToString();
                    // For 210 and 120, loai_bp goes to position 17 and sokien to position 18, by
                    // index. These match the columns appended for them when the wide and extra
                    // blocks are present.
                    if (dt.ma_dvi == "620" || dt.ma_dvi == "210" || dt.ma_dvi == "120")
                    {
                        r[17] = dt1.Rows[i]["loai_bp"].ToString();
                        r[18] = dt1.Rows[i]["sokien"].ToString();
                    }
                    if (dt.ma_dvi == "590")
                    {
                        r[17] = dt1.Rows[i]["loai_bp"].ToString();
                    }
                }
                // Branch 590 copies dthu by position into index 18.
                if (dt.ma_dvi == "590")
                {
                    r[18] = dt1.Rows[i]["dthu"].ToString();
                }
                if (dt.ma_dvi == "500" || dt.ma_dvi == "490" || dt.ma_dvi == "650" || dt.ma_dvi == "651" || dt.ma_dvi == "640" || dt.ma_dvi == "641" || dt.ma_dvi == "642" || dt.ma_dvi == "643")
                {
                    r["loai_bp"] = dt1.Rows[i]["loai_bp"].ToString();
                    r["dvu"] = dt1.Rows[i]["dvu"].ToString();
                    r["ngay_ht"] = dt1.Rows[i]["ngay_ht"].ToString();
                }
                // The try lets a result without cty_nhan leave that cell unset instead of stopping
                // the whole list.
                if (dt.ma_dvi == "840" || dt.ma_dvi == "841" || dt.ma_dvi == "842")
                {
                    try
                    {
                        r["cty_nhan"] = dt1.Rows[i]["cty_nhan"].ToString();
                    }
                    catch
                    {

                    }
                }
                dt2.Rows.Add(r);
                dt2.AcceptChanges();
            }
            // From here on, four branch cases discard the table built above. They send the
            // procedure's own rows instead, taking their column layout and any extra columns from
            // dt1. Branch 560 only renumbers the first column 1, 2, 3 and so on before copying.
            if (dt.ma_dvi == "560")
            {
                
                for (int j = 0; j < dt1.Rows.Count; j++)
                {
                    dt1.Rows[j][0] = (j + 1).ToString();
                }
                dt2 = dt1.Copy();
            }
            else if ((dt.ma_dvi == "740" || dt.ma_dvi == "741" || dt.ma_dvi == "743") && dr_mau.SelectedIndex == 1)
            {
                for (int j = 0; j < dt1.Rows.Count; j++)
                {
                    dt1.Rows[j]["so_hieu"] = "*" + dt1.Rows[j]["so_hieu"].ToString() + "*";
                }
                dt2 = dt1.Copy();
            }
            else if (dt.ma_dvi == "300" && dr_mau.SelectedIndex == 1)
            {
                dt1.Columns.Add("barcode", typeof(string));
                for (int j = 0; j < dt1.Rows.Count; j++)
                {
                    try
                    {
                        dt1.Rows[j]["barcode"] = "*" + dt1.Rows[j]["so_hieu"].ToString() + "*";
                    }
                    catch
                    {

                    }
                }
                dt2 = dt1.Copy();
            }
            else if(dt.ma_dvi == "860" || dt.ma_dvi == "861" || dt.ma_dvi == "840" || dt.ma_dvi == "841" || dt.ma_dvi == "842")
            {
                dt1.Columns.Add("barcode", typeof(string));
                for (int j = 0; j < dt1.Rows.Count; j++)
                {
                    try
                    {
                        dt1.Rows[j]["stt"] = j + 1;
                        dt1.Rows[j]["barcode"] = "*" + dt1.Rows[j]["so_hieu"].ToString() + "*";
                    }
                    catch
                    {

                    }
                }
                dt2 = dt1.Copy();
            }
            else
                dt2 = dt2.Copy();
            // The templates refer to the detail table by the name BK and to the header table by
            // the name CH. Both names must stay as they are.
            dt2.TableName = "BK";
            ds.Tables.Add(dt2);
            string ma_dt = ma_dtac.Text;
            // CH always holds a single row of list-level values. Its first five columns, at
            // positions 0 to 4, are filled by index below.
            DataTable dtthem = new DataTable();
            dtthem.TableName = "CH";
            dtthem.Columns.Add("tinh", typeof(string));
            dtthem.Columns.Add("tong", typeof(string));
            dtthem.Columns.Add("ngay_ht", typeof(string));
            dtthem.Columns.Add("ten_dvi", typeof(string));
            dtthem.Columns.Add("ten_bc", typeof(string));
            // nv_phat exists only for 200 and 210 and is never filled here. On 210 it sits at
            // position 5, which shifts every header column after it by one.
            if (dt.ma_dvi == "200" || dt.ma_dvi == "210")
            {
                dtthem.Columns.Add("nv_phat", typeof(string));
            }
            // Adds so_bke, tong_kl, tong_sl, dtac and barcode, and for 620 also tong_cod and
            // tong_kien. Without nv_phat, as on 620, these take positions 5 to 11. Like the detail
            // columns, they depend on b_so_cot being 1.
            if ((dt.ma_dvi == "560" || dt.ma_dvi == "141" || dt.ma_dvi == "230" || dt.ma_dvi == "148" || dt.ma_dvi == "142" || dt.ma_dvi == "250" || dt.ma_dvi == "251" || dt.ma_dvi == "252" || dt.ma_dvi == "253" || dt.ma_dvi == "254" || dt.ma_dvi == "255" || dt.ma_dvi == "531" || dt.ma_dvi == "530" || dt.ma_dvi == "610" || dt.ma_dvi == "611" || dt.ma_dvi == "630" || dt.ma_dvi == "631" || dt.ma_dvi == "650" || dt.ma_dvi == "651" || dt.ma_dvi == "260" || dt.ma_dvi == "261" || dt.ma_dvi == "262" || dt.ma_dvi == "570" || dt.ma_dvi == "571" || dt.ma_dvi == "572" || dt.ma_dvi == "710" || dt.ma_dvi == "550" || dt.ma_dvi == "720" || dt.ma_dvi == "590" || dt.ma_dvi == "730" || dt.ma_dvi == "740" || dt.ma_dvi == "741" || dt.ma_dvi == "743" || dt.ma_dvi == "680" || dt.ma_dvi == "681" || dt.ma_dvi == "682" || dt.ma_dvi == "683" || dt.ma_dvi == "684" || dt.ma_dvi == "685" || dt.ma_dvi == "150" || dt.ma_dvi == "260" || dt.ma_dvi == "300" || dt.ma_dvi == "460" || dt.ma_dvi == "360" || dt.ma_dvi == "300" || dt.ma_dvi == "642" || dt.ma_dvi == "320" || dt.ma_dvi == "620" || dt.ma_dvi == "470" || dt.ma_dvi == "380" || dt.ma_dvi == "390" || dt.ma_dvi == "400" || dt.ma_dvi == "401" || dt.ma_dvi == "402" || dt.ma_dvi == "290" || dt.ma_dvi == "420"
                || dt.ma_dvi == "430" || dt.ma_dvi == "310" || dt.ma_dvi == "450" || dt.ma_dvi == "460" || dt.ma_dvi == "190" || dt.ma_dvi == "500" || dt.ma_dvi == "330" || dt.ma_dvi == "331" || dt.ma_dvi == "332" || dt.ma_dvi == "280" || dt.ma_dvi == "340" || dt.ma_dvi == "510" || dt.ma_dvi == "660" || dt.ma_dvi == "460" || dt.ma_dvi == "850" || dt.ma_dvi == "210" || dt.ma_dvi == "920" || dt.ma_dvi == "900" || dt.ma_dvi == "910" || dt.ma_dvi == "890" || dt.ma_dvi == "510" || dt.ma_dvi == "350" || dt.ma_dvi == "351" || dt.ma_dvi == "930" || dt.ma_dvi == "130" || dt.ma_dvi == "950" || dt.ma_dvi == "490" || dt.ma_dvi == "640" || dt.ma_dvi == "641" || dt.ma_dvi == "642" || dt.ma_dvi == "643"
                || dt.ma_dvi == "650" || dt.ma_dvi == "651" || dt.ma_dvi == "520" || dt.ma_dvi == "160" || dt.ma_dvi == "170" || dt.ma_dvi == "120" || dt.ma_dvi == "710" || dt.ma_dvi == "550" || dt.ma_dvi == "990" || b_kieu_cty == "740" || dt.ma_dvi == "780" || dt.ma_dvi == "700" || dt.ma_dvi == "840" || dt.ma_dvi == "841" || dt.ma_dvi == "842" || dt.ma_dvi == "860" || dt.ma_dvi == "861") & b_so_cot == 1)
            {
                dtthem.Columns.Add("so_bke", typeof(string));
                dtthem.Columns.Add("tong_kl", typeof(string));
                dtthem.Columns.Add("tong_sl", typeof(string));
                dtthem.Columns.Add("dtac", typeof(string));
                dtthem.Columns.Add("barcode", typeof(string));
                if (dt.ma_dvi == "620")
                {
                    dtthem.Columns.Add("tong_cod", typeof(string));
                    dtthem.Columns.Add("tong_kien", typeof(string));
                }
            }
            // tong_thu and tong_cod are created for 650, 651 and 640, but this method never fills
            // them.
            if (dt.ma_dvi == "650" || dt.ma_dvi == "651")
            {
                dtthem.Columns.Add("tong_thu", typeof(string));
                dtthem.Columns.Add("tong_cod", typeof(string));
            }
            if (dt.ma_dvi == "640")
            {
                dtthem.Columns.Add("tong_thu", typeof(string));
                dtthem.Columns.Add("tong_cod", typeof(string));
            }
            // These three columns are always present and are filled by name, so their position
            // does not matter.
            dtthem.Columns.Add("ten_bke", typeof(string));
            dtthem.Columns.Add("ngay_dk_den", typeof(string));
            dtthem.Columns.Add("nsd", typeof(string));
            if (dt.ma_dvi == "210")
            {
                dtthem.Columns.Add("bill_cod", typeof(int));
                dtthem.Columns.Add("bill_ht", typeof(int));
                dtthem.Columns.Add("bill_th", typeof(int));
                dtthem.Columns.Add("kvuc_bta", typeof(string));
               
            }
            if (dt.ma_dvi == "750")
            {
                dtthem.Columns.Add("ghi_chu", typeof(string));
            }
            // Column tinh holds the partner code from ma_dtac, and tong holds the row count.
            // ten_bc gets a fixed list title, which branches 330 and 331 replace below.
            dtthem.Rows.Add();
            dtthem.Rows[0][0] = ma_dt;
            dtthem.Rows[0][1] = dt1.Rows.Count;
            dtthem.Rows[0][2] = ngay_ht.Text;
            dtthem.Rows[0][3] = dt.ten_dvi;
            dtthem.Rows[0][4] = "BẢN KÊ ĐỐI TÁC";
            try
            {
                // The user name comes from the first row of the second result table. If that table
                // or row is missing, the catch keeps the fixed title.
                if (dt.ma_dvi == "330" || dt.ma_dvi == "331")
                {
                    dtthem.Rows[0][4] = ds1.Tables[1].Rows[0]["ten_nsd"].ToString();
                }
            }
            catch
            {

            }
            if ((dt.ma_dvi == "560" ||dt.ma_dvi == "141" || dt.ma_dvi == "230" || dt.ma_dvi == "142" || dt.ma_dvi == "148" || dt.ma_dvi == "251" || dt.ma_dvi == "250" || dt.ma_dvi == "252" || dt.ma_dvi == "253" || dt.ma_dvi == "254" || dt.ma_dvi == "255" || dt.ma_dvi == "530" || dt.ma_dvi == "531" || dt.ma_dvi == "610" || dt.ma_dvi == "611" || dt.ma_dvi == "630" || dt.ma_dvi == "631" || dt.ma_dvi == "650" || dt.ma_dvi == "651" || dt.ma_dvi == "260" || dt.ma_dvi == "261" || dt.ma_dvi == "262" || dt.ma_dvi == "570" || dt.ma_dvi == "571" || dt.ma_dvi == "572" || dt.ma_dvi == "720" || dt.ma_dvi == "590" || dt.ma_dvi == "730" || dt.ma_dvi == "740" || dt.ma_dvi == "741" || dt.ma_dvi == "743" || dt.ma_dvi == "680" || dt.ma_dvi == "681" || dt.ma_dvi == "682" || dt.ma_dvi == "683" || dt.ma_dvi == "684" || dt.ma_dvi == "685" || dt.ma_dvi == "150" || dt.ma_dvi == "260" || dt.ma_dvi == "300" || dt.ma_dvi == "460" || dt.ma_dvi == "360" || dt.ma_dvi == "642" || dt.ma_dvi == "320" || dt.ma_dvi == "620" || dt.ma_dvi == "470" || dt.ma_dvi == "380" || dt.ma_dvi == "390" || dt.ma_dvi == "400" || dt.ma_dvi == "401" || dt.ma_dvi == "402" || dt.ma_dvi == "290" || dt.ma_dvi == "420"
                || dt.ma_dvi == "430" || dt.ma_dvi == "310" || dt.ma_dvi == "450" || dt.ma_dvi == "190" || dt.ma_dvi == "500" || dt.ma_dvi == "330" || dt.ma_dvi == "331" || dt.ma_dvi == "332" || dt.ma_dvi == "280" || dt.ma_dvi == "340" || dt.ma_dvi == "660" || dt.ma_dvi == "460" || dt.ma_dvi == "850" || dt.ma_dvi == "210" || dt.ma_dvi == "900" || dt.ma_dvi == "920" || dt.ma_dvi == "910" || dt.ma_dvi == "890" || dt.ma_dvi == "510" || dt.ma_dvi == "350" || dt.ma_dvi == "351" || dt.ma_dvi == "930" || dt.ma_dvi == "130" || dt.ma_dvi == "950" || dt.ma_dvi == "490" || dt.ma_dvi == "640" || dt.ma_dvi == "641" || dt.ma_dvi == "642" || dt.ma_dvi == "643" || dt.ma_dvi == "650" || dt.ma_dvi == "651" || dt.ma_dvi == "520" || dt.ma_dvi == "160" || dt.ma_dvi == "170" || dt.ma_dvi == "120" || dt.ma_dvi == "710" || dt.ma_dvi == "550" || b_kieu_cty == "740" || dt.ma_dvi == "990" || dt.ma_dvi == "780" || dt.ma_dvi == "700" || dt.ma_dvi == "860" || dt.ma_dvi == "861" || dt.ma_dvi == "840" || dt.ma_dvi == "841" || dt.ma_dvi == "842") & b_so_cot == 1)
            {
                // For a branch without nv_phat, a list number of 123 gives so_bke "123" and
                // barcode "*123*". tong_kl comes from bang.Fn_TIM_TONG over the raw kluong column
                // of dt1, not the copied table. tong_sl repeats the row count.
                dtthem.Rows[0][5] = b_so_bke;
                dtthem.Rows[0][6] = bang.Fn_TIM_TONG(dt1, "kluong");
                dtthem.Rows[0][7] = dt1.Rows.Count;
                try
                {
                    dtthem.Rows[0][8] = ma_dt;
                    dtthem.Rows[0][9] = "*" + b_so_bke + "*";
                }
                catch
                {

                }
                // Branch 620 adds values from bang.Fn_TIM_TONG over tien_cod and over sokien.
                // Blank sokien values were already set to "1" in dt1.
                if (dt.ma_dvi == "620")
                {
                    dtthem.Rows[0][10] = bang.Fn_TIM_TONG(dt1, "tien_cod");
                    dtthem.Rows[0][11] = bang.Fn_TIM_TONG(dt1, "sokien");
                }
            }
            dtthem.Rows[0]["ten_bke"] = ten_ctu.Text;
            dtthem.Rows[0]["ngay_dk_den"] = ngaydk;
            try
            {
                // nsd is taken from the first shipment row. A result without that column leaves it
                // blank.
                dtthem.Rows[0]["nsd"] = dt1.Rows[0]["nsd"].ToString();
            }
            catch
            {

            }
            // Branch 210 reads its bill counts and area from the first row of the third result
            // table. There is no guard here, so that table and row must be present for 210.
            if (dt.ma_dvi == "210")
            {
                dtthem.Rows[0]["bill_cod"] = ds1.Tables[2].Rows[0]["bill_cod"].ToString();
                dtthem.Rows[0]["bill_ht"] = ds1.Tables[2].Rows[0]["bill_ht"].ToString();
                dtthem.Rows[0]["bill_th"] = ds1.Tables[2].Rows[0]["bill_th"].ToString();
                dtthem.Rows[0]["kvuc_bta"] = ds1.Tables[2].Rows[0]["kvuc_bta"].ToString();
            }
            // For branch 750, ghi_chu carries a fixed note only when the partner code is exactly
            // "EMS". Otherwise it is set to an empty string.
            if (dt.ma_dvi == "750")
            {
                if(ma_dtac.Value.ToString() == "EMS")
                {
                    dtthem.Rows[0]["ghi_chu"] = "(Bảng kê đã bao gồm VAT + PPXD)";
                } else
                {
                    dtthem.Rows[0]["ghi_chu"] = "";
                }
            }
            ds.Tables.Add(dtthem);
            // The template base name defaults to bd3_dtac. The PBP_KIEU_BC lookup for BD3_DTAC may
            // replace it. If the lookup fails or is empty, the default stays.
            string ten_bc = "bd3_dtac";
            try
            {
                DataTable dt22 = dbsql.Fdt_LKE("BD3_DTAC", "PBP_KIEU_BC");
                ten_bc = dt22.Rows[0]["ten_bc"].ToString();
            }
            catch
            {
            }
            // When the template selector is visible, a non-zero index becomes a suffix. For
            // example, bd3_dtac with index 2 gives bd3_dtac_2, which then gets .xml for Excel or
            // .rpt for the report.
            if (dr_mau.Visible)
            {
                try
                {
                    string ma_bu = "" + dr_mau.SelectedIndex;
                    if (ma_bu != "0")
                    {
                        ten_bc = ten_bc + "_" + ma_bu;
                    }
                }
                catch
                {
                }
            }
            // fileproxuat is passed by reference to the Excel calls and comes back set by them.
            string fileproxuat = "";
            if (b_kieu_in == "E")
            {
                try
                {
                    // kdoc and kngang are parsed from dt.ten_db and dt.ten_dbo. If either value is
                    // not a number, both stay at 0, or kngang alone stays at 0 when only the
                    // second parse fails.
                    float kdoc = 0;
                    float kngang = 0;
                    try
                    {
                        kdoc = float.Parse(dt.ten_db);
                        kngang = float.Parse(dt.ten_dbo);
                    }
                    catch { }
                    // Export and print differ only in the call used. Both take the same DataSet,
                    // the .xml template, the output/ folder and dt.ten_sv. An error in either call
                    // shows its message and does not stop the form.
                    c_excelmau.InputExcel(ds, ten_bc + ".xml", "output/", ref fileproxuat, dt.ten_sv, kdoc, kngang, 0, 0);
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
                    float kdoc = 0;
                    float kngang = 0;
                    try
                    {
                        kdoc = float.Parse(dt.ten_db);
                        kngang = float.Parse(dt.ten_dbo);
                    }
                    catch { }
                    c_excelmau.PrintExcel(ds, ten_bc + ".xml", "output/", ref fileproxuat, dt.ten_sv, kdoc, kngang, 0, 0);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                // Any b_kieu_in other than "E" or "I" opens BC_KT with the same DataSet and the
                // .rpt template of the same base name.
                BC_KT f = new BC_KT(ds, ten_bc + ".rpt", "");
                f.Show();

            }
        }
    }

}
