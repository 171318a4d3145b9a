/*
 * Builds the output for one list, selected by the b_so_bke argument, from rows returned by a
 * stored procedure. It then shapes two tables, "BK" for the detail rows and "CH" for a one-row
 * header, and sends them in one DataSet to an Excel export, an Excel print or a report window.
 * Which columns each table gets, and which cells are filled, depends on the unit code in
 * bse_nsd.ma_dvi and on b_so_cot. The code that adds columns and the code that fills them must
 * agree, because many cells are written by position and not by name. The template name comes from
 * a lookup and may get a suffix taken from the dr_mau selection.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Resources;
using Cthuvien;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;

namespace transporter.Forms.KT
{
    public partial class dieu_phoi : Cthuvien.fnhap
    {
        /// <summary>
        /// Produces the output for list b_so_bke. If b_kieu_in is "E" the data goes to InputExcel,
        /// if it is "I" it goes to PrintExcel, and any other value opens a BC_KT window. Only when
        /// b_so_cot is 1 does the list get the wide column set and the extra header fields. The
        /// method returns early, with a message, if the query fails or returns no rows.
        /// </summary>
        void bd3_doitac(string b_kieu_in, int b_so_cot, string b_so_bke)
        {
            // bse_nsd is read once. Its ma_dvi decides every branch below, and its ten_dvi,
            // ten_db, ten_dbo and ten_sv values are used when the header is built and the output
            // is sent.
            se.se_nsd bse_nsd = se.Fse_KTRA();
            // bds is the DataSet handed to the output step. It holds the "BK" table first and the
            // "CH" table second.
            DataSet bds = new DataSet();
            // bl_DsTam keeps the whole procedure result. Table 0 holds the detail rows. Tables 1
            // and 2 are read later for a few unit codes to fill header fields.
            DataSet bl_DsTam = new DataSet();
            DataTable b_dtbd = new DataTable();
            // b_dt becomes the "BK" table. It is either a copy of the raw rows in b_dtbd or a copy
            // of the reshaped b_dtxem, depending on the branch chosen after the loop.
            DataTable b_dt = new DataTable();
            string b_ten_dvi = ten_ctu.Text;
            // The date text is captured here and later written unchanged into the header's
            // ngay_dk_den column.
            string ls_den = ngay_dk_den.Text;
            // The procedure takes its parameters by position from this eight-element array. Only
            // the last element varies, carrying b_so_bke; the other seven are fixed literals.
            object[] b_obj = { "", "0", "0", "0", "", "1", "", b_so_bke };
            try
            {
                string btenPro = "CPN_DTAC_BK_CT_DPHOI";
                // Fds_LKE receives the parameter array together with the procedure name. The first
                // table of the DataSet it returns is used as the detail rows throughout the
                // method.
                bl_DsTam = dbsql.Fds_LKE(b_obj, btenPro);
                b_dtbd = bl_DsTam.Tables[0];
                // An empty result stops the method before any table is built, so no output is
                // produced for an empty list. Instead a message box is shown.
                if (b_dtbd.Rows.Count == 0) { MessageBox.Show("Không có số liệu"); return; }
            }
            catch (Exception ex)
            {
                // Any exception from the query is reported by its message and the method ends.
                // Nothing is exported, printed or shown in that case.
                MessageBox.Show("Lỗi: " + ex.Message);
                return;
            }
            // b_dtxem is the reshaped detail table. Its columns are added in a fixed order because
            // the fill loop writes many cells by index, so the order of the Add calls sets which
            // index each value lands in.
            DataTable b_dtxem = new DataTable();

            // These six columns are always present, at indices 0 to 5. Index 0 gets a generated
            // row number; indices 1 to 5 are copied from source columns 1 to 5.
            b_dtxem.Columns.Add("stt", System.Type.GetType("System.String"));
            b_dtxem.Columns.Add("so_hieu", System.Type.GetType("System.String"));
            b_dtxem.Columns.Add("ma_kh", System.Type.GetType("System.String"));
            b_dtxem.Columns.Add("kluong", System.Type.GetType("System.String"));
            b_dtxem.Columns.Add("tinh", System.Type.GetType("System.String"));
            b_dtxem.Columns.Add("ghi_chu", System.Type.GetType("System.String"));
            // Wide column group. It applies only when the unit code is in this list and b_so_cot
            // is 1. One term compares b_kieu_cty rather than ma_dvi, so b_kieu_cty equal to "740"
            // also selects the group.
            if ((
        bse_nsd.ma_dvi == "200" ||
                bse_nsd.ma_dvi == "141" || bse_nsd.ma_dvi == "148" || bse_nsd.ma_dvi == "142" ||
                        bse_nsd.ma_dvi == "210" ||
               bse_nsd.ma_dvi == "230" ||
                 bse_nsd.ma_dvi == "250" ||
                bse_nsd.ma_dvi == "251" ||
               bse_nsd.ma_dvi == "252" ||
                 bse_nsd.ma_dvi == "253" ||
                bse_nsd.ma_dvi == "254" ||
               bse_nsd.ma_dvi == "255" ||
               bse_nsd.ma_dvi == "530" ||
               bse_nsd.ma_dvi == "531" ||
               bse_nsd.ma_dvi == "610" ||
            bse_nsd.ma_dvi == "611" ||
             bse_nsd.ma_dvi == "630" ||
              bse_nsd.ma_dvi == "631" ||
               bse_nsd.ma_dvi == "650" ||
                  bse_nsd.ma_dvi == "651" ||
                   bse_nsd.ma_dvi == "260" ||
              bse_nsd.ma_dvi == "261" ||
              bse_nsd.ma_dvi == "262" ||
              bse_nsd.ma_dvi == "570" ||
              bse_nsd.ma_dvi == "571" ||
               bse_nsd.ma_dvi == "572" ||
               bse_nsd.ma_dvi == "710" ||
                bse_nsd.ma_dvi == "550" ||
                bse_nsd.ma_dvi == "550" ||
                bse_nsd.ma_dvi == "720" ||
                bse_nsd.ma_dvi == "590" ||
               bse_nsd.ma_dvi == "730" || bse_nsd.ma_dvi == "740" || bse_nsd.ma_dvi == "741" || bse_nsd.ma_dvi == "743" ||
         bse_nsd.ma_dvi == "680" || bse_nsd.ma_dvi == "681" || bse_nsd.ma_dvi == "682" ||
               bse_nsd.ma_dvi == "683" || bse_nsd.ma_dvi == "684" || bse_nsd.ma_dvi == "685" ||
               bse_nsd.ma_dvi == "150" || bse_nsd.ma_dvi == "260" || bse_nsd.ma_dvi == "300" || bse_nsd.ma_dvi == "460" ||
                bse_nsd.ma_dvi == "360" ||
                 bse_nsd.ma_dvi == "642" ||
                 bse_nsd.ma_dvi == "320" || bse_nsd.ma_dvi == "340" || bse_nsd.ma_dvi == "620" || bse_nsd.ma_dvi == "470" ||
                 bse_nsd.ma_dvi == "380" || bse_nsd.ma_dvi == "390" ||
                bse_nsd.ma_dvi == "400" || bse_nsd.ma_dvi == "401" || bse_nsd.ma_dvi == "402" || bse_nsd.ma_dvi == "290" ||
                bse_nsd.ma_dvi == "420" || bse_nsd.ma_dvi == "430" || bse_nsd.ma_dvi == "310" || bse_nsd.ma_dvi == "450" ||
                bse_nsd.ma_dvi == "460" || bse_nsd.ma_dvi == "190" ||
                bse_nsd.ma_dvi == "500" || bse_nsd.ma_dvi == "330" || bse_nsd.ma_dvi == "331" || bse_nsd.ma_dvi == "332" ||
                bse_nsd.ma_dvi == "280" || bse_nsd.ma_dvi == "510" || bse_nsd.ma_dvi == "660" || bse_nsd.ma_dvi == "460" ||
                bse_nsd.ma_dvi == "850" || bse_nsd.ma_dvi == "210" || bse_nsd.ma_dvi == "900" || bse_nsd.ma_dvi == "910" ||
                bse_nsd.ma_dvi == "920" || bse_nsd.ma_dvi == "890" || bse_nsd.ma_dvi == "580" ||
                bse_nsd.ma_dvi == "610" || bse_nsd.ma_dvi == "510" || bse_nsd.ma_dvi == "340" || bse_nsd.ma_dvi == "350" ||
                bse_nsd.ma_dvi == "351" || bse_nsd.ma_dvi == "190" || bse_nsd.ma_dvi == "930" || bse_nsd.ma_dvi == "130" || bse_nsd.ma_dvi == "950" ||
                bse_nsd.ma_dvi == "490" || bse_nsd.ma_dvi == "640" || bse_nsd.ma_dvi == "641" || bse_nsd.ma_dvi == "642" ||
                bse_nsd.ma_dvi == "650" || bse_nsd.ma_dvi == "651" || bse_nsd.ma_dvi == "520" || bse_nsd.ma_dvi == "160" ||
                bse_nsd.ma_dvi == "170" || bse_nsd.ma_dvi == "120" || bse_nsd.ma_dvi == "710" || bse_nsd.ma_dvi == "550" ||
                bse_nsd.ma_dvi == "990" ||
                 bse_nsd.ma_dvi == "802" ||
                 bse_nsd.ma_dvi == "804" || bse_nsd.ma_dvi == "803" || b_kieu_cty == "740" || bse_nsd.ma_dvi == "750" ||
                 bse_nsd.ma_dvi == "780" || bse_nsd.ma_dvi == "700" || bse_nsd.ma_dvi == "840" || bse_nsd.ma_dvi == "841" ||
                 bse_nsd.ma_dvi == "842" || bse_nsd.ma_dvi == "860" || bse_nsd.ma_dvi == "861")
                && b_so_cot == 1)
            {
                // When this group is added, its six columns take indices 6 to 11. The fill loop
                // writes indices 6 and 7 by position and the remaining four by name.
                b_dtxem.Columns.Add("bill_dtac", System.Type.GetType("System.String"));
                b_dtxem.Columns.Add("dchi", System.Type.GetType("System.String"));
                b_dtxem.Columns.Add("ten_kh", System.Type.GetType("System.String"));
                b_dtxem.Columns.Add("ten_nnhan", System.Type.GetType("System.String"));
                b_dtxem.Columns.Add("dt_nnhan", System.Type.GetType("System.String"));
                b_dtxem.Columns.Add("loai_thu", System.Type.GetType("System.String"));
            }
            // Second group of five columns. There is no b_so_cot test here. When the group above
            // was also added, these columns take indices 12 to 16, which are the positions the
            // fill loop writes for this same code list.
            if (bse_nsd.ma_dvi == "650" || bse_nsd.ma_dvi == "651" || bse_nsd.ma_dvi == "710" || bse_nsd.ma_dvi == "550" ||
                bse_nsd.ma_dvi == "590" ||
                bse_nsd.ma_dvi == "730" || bse_nsd.ma_dvi == "740" || bse_nsd.ma_dvi == "741" || bse_nsd.ma_dvi == "743" ||
                bse_nsd.ma_dvi == "680" || bse_nsd.ma_dvi == "681" || bse_nsd.ma_dvi == "682" ||
                bse_nsd.ma_dvi == "683" || bse_nsd.ma_dvi == "684" || bse_nsd.ma_dvi == "685" ||
                bse_nsd.ma_dvi == "150" || bse_nsd.ma_dvi == "260" || bse_nsd.ma_dvi == "300" || bse_nsd.ma_dvi == "360" ||
                bse_nsd.ma_dvi == "642" ||
                 bse_nsd.ma_dvi == "320" || bse_nsd.ma_dvi == "620" || bse_nsd.ma_dvi == "470" ||
                 bse_nsd.ma_dvi == "380" || bse_nsd.ma_dvi == "390" ||
                bse_nsd.ma_dvi == "400" || bse_nsd.ma_dvi == "401" || bse_nsd.ma_dvi == "402" || bse_nsd.ma_dvi == "290" ||
                bse_nsd.ma_dvi == "420" || bse_nsd.ma_dvi == "430" ||
                bse_nsd.ma_dvi == "310" || bse_nsd.ma_dvi == "450" || bse_nsd.ma_dvi == "460" || bse_nsd.ma_dvi == "190" ||
                bse_nsd.ma_dvi == "500" || bse_nsd.ma_dvi == "330" || bse_nsd.ma_dvi == "331" || bse_nsd.ma_dvi == "332" ||
                bse_nsd.ma_dvi == "280" || bse_nsd.ma_dvi == "340" || bse_nsd.ma_dvi == "510" || bse_nsd.ma_dvi == "850" || bse_nsd.ma_dvi == "210" ||
                bse_nsd.ma_dvi == "900" || bse_nsd.ma_dvi == "910" || bse_nsd.ma_dvi == "920" || bse_nsd.ma_dvi == "890" || bse_nsd.ma_dvi == "580" ||
                bse_nsd.ma_dvi == "610" || bse_nsd.ma_dvi == "510" || bse_nsd.ma_dvi == "340" || bse_nsd.ma_dvi == "350" ||
                bse_nsd.ma_dvi == "351" || bse_nsd.ma_dvi == "190" || bse_nsd.ma_dvi == "930" || bse_nsd.ma_dvi == "130" || bse_nsd.ma_dvi == "950" ||
                bse_nsd.ma_dvi == "490" || bse_nsd.ma_dvi == "640" || bse_nsd.ma_dvi == "641" || bse_nsd.ma_dvi == "642" ||
                bse_nsd.ma_dvi == "650" || bse_nsd.ma_dvi == "651" || bse_nsd.ma_dvi == "520" || bse_nsd.ma_dvi == "160" ||
                bse_nsd.ma_dvi == "170" || bse_nsd.ma_dvi == "120" || bse_nsd.ma_dvi == "710" || bse_nsd.ma_dvi == "550" ||
                bse_nsd.ma_dvi == "990" || bse_nsd.ma_dvi == "80" || bse_nsd.ma_dvi == "803" || bse_nsd.ma_dvi == "804" || b_kieu_cty == "740"
                || bse_nsd.ma_dvi == "860" || bse_nsd.ma_dvi == "861")
            {
                b_dtxem.Columns.Add("dthoai_gui", System.Type.GetType("System.String"));
                b_dtxem.Columns.Add("tien_thu", System.Type.GetType("System.String"));
                b_dtxem.Columns.Add("tien_cod", System.Type.GetType("System.String"));
                // ttdn and barcode are Int32 columns, unlike the String columns around them. The
                // fill loop writes a string into ttdn, so that text has to convert to an integer
                // when it is stored.
                b_dtxem.Columns.Add("ttdn", System.Type.GetType("System.Int32"));
                b_dtxem.Columns.Add("barcode", System.Type.GetType("System.Int32"));
            }
            // loai_bp and sokien are added for these five codes. The loai_bp added further down
            // uses a separate code list with no code in common with this one, so the column is
            // never added twice. Adding it twice would throw DuplicateNameException.
            if (bse_nsd.ma_dvi == "620" ||
                bse_nsd.ma_dvi == "210" ||
                bse_nsd.ma_dvi == "120" || bse_nsd.ma_dvi == "860" || bse_nsd.ma_dvi == "861")
            {
                b_dtxem.Columns.Add("loai_bp", System.Type.GetType("System.String"));
                b_dtxem.Columns.Add("sokien", System.Type.GetType("System.Int32"));
            }
            // Only unit 590 gets the dthu column. The fill loop writes it by position at index 18.
            if (bse_nsd.ma_dvi == "590")
            {
                b_dtxem.Columns.Add("dthu", System.Type.GetType("System.Int32"));
            }
            // Third group, adding loai_bp, dvu and ngay_ht. The fill loop writes these by name, so
            // their index does not matter.
            if (bse_nsd.ma_dvi == "500" || bse_nsd.ma_dvi == "490" || bse_nsd.ma_dvi == "640" || bse_nsd.ma_dvi == "641" || bse_nsd.ma_dvi == "642" || bse_nsd.ma_dvi == "650" || bse_nsd.ma_dvi == "651" ||
                bse_nsd.ma_dvi == "640" || bse_nsd.ma_dvi == "641" || bse_nsd.ma_dvi == "642")
            {
                b_dtxem.Columns.Add("loai_bp", System.Type.GetType("System.String"));
                b_dtxem.Columns.Add("dvu", System.Type.GetType("System.String"));
                b_dtxem.Columns.Add("ngay_ht", System.Type.GetType("System.String"));
            }
            // quan_huyen is added only for units 300 and 990. It is filled by name, so it works
            // wherever it falls in the column order.
            if (bse_nsd.ma_dvi == "300" || bse_nsd.ma_dvi == "990")
            {
                b_dtxem.Columns.Add("quan_huyen", System.Type.GetType("System.String"));
            }
            // The row count is read once. The loop never adds or removes source rows, so it stays
            // valid for the whole loop.
            int bdem = b_dtbd.Rows.Count;
            for (int i = 0; i < bdem; i++)
            {
                // For these three units an empty sokien is replaced with "1" in the source row
                // itself. This edit also affects anything later built from b_dtbd, including the
                // sokien total for unit 620 and the raw copy used as BK in some branches.
                if ((bse_nsd.ma_dvi == "620" || bse_nsd.ma_dvi == "210" || bse_nsd.ma_dvi == "120"))
                {
                    // A DBNull value becomes "" through ToString, so a missing value is treated
                    // the same as an empty one. Example: sokien null or "" becomes "1", while "3"
                    // stays "3".
                    if (b_dtbd.Rows[i]["sokien"].ToString() == "") { b_dtbd.Rows[i]["sokien"] = "1"; }
                }
                DataRow nrow = b_dtxem.NewRow();
                // Row numbers start at 1. The int goes into a String column, so the first row
                // shows "1", the second "2", and so on.
                nrow[0] = i + 1;
                if (bse_nsd.ma_dvi == "300" || bse_nsd.ma_dvi == "990")
                {
                    nrow["quan_huyen"] = b_dtbd.Rows[i]["quan_huyen"].ToString();
                }
                // Source column 0 is skipped, because index 0 was already filled with the
                // generated number. Columns 1 to 5 are copied as text in their order as the
                // procedure returns them.
                nrow[1] = b_dtbd.Rows[i][1].ToString();
                nrow[2] = b_dtbd.Rows[i][2].ToString();
                nrow[3] = b_dtbd.Rows[i][3].ToString();
                nrow[4] = b_dtbd.Rows[i][4].ToString();
                nrow[5] = b_dtbd.Rows[i][5].ToString();
                // This code list matches the wide group that added indices 6 to 11. Unlike that
                // check, this one does not test b_so_cot.
                if (bse_nsd.ma_dvi == "200" ||
                bse_nsd.ma_dvi == "210" ||
                        bse_nsd.ma_dvi == "230" ||
                        bse_nsd.ma_dvi == "141" || bse_nsd.ma_dvi == "148" || bse_nsd.ma_dvi == "142" ||
                        bse_nsd.ma_dvi == "250" ||
                        bse_nsd.ma_dvi == "251" ||
                        bse_nsd.ma_dvi == "252" ||
                        bse_nsd.ma_dvi == "253" ||
                        bse_nsd.ma_dvi == "254" ||
                        bse_nsd.ma_dvi == "255" ||
                        bse_nsd.ma_dvi == "531" ||
                        bse_nsd.ma_dvi == "530" ||
                        bse_nsd.ma_dvi == "610" ||
                bse_nsd.ma_dvi == "611" ||
                 bse_nsd.ma_dvi == "630" ||
                  bse_nsd.ma_dvi == "631" ||
                    bse_nsd.ma_dvi == "650" ||
                 bse_nsd.ma_dvi == "651" ||
                        bse_nsd.ma_dvi == "260" ||
                bse_nsd.ma_dvi == "261" ||
                bse_nsd.ma_dvi == "262" ||
                bse_nsd.ma_dvi == "570" ||
                bse_nsd.ma_dvi == "571" ||
                   bse_nsd.ma_dvi == "572" ||
                   bse_nsd.ma_dvi == "710" ||
                bse_nsd.ma_dvi == "550" ||
                bse_nsd.ma_dvi == "720" ||
                 bse_nsd.ma_dvi == "590" ||
                bse_nsd.ma_dvi == "730" || bse_nsd.ma_dvi == "740" || bse_nsd.ma_dvi == "741" || bse_nsd.ma_dvi == "743" ||
                bse_nsd.ma_dvi == "680" || bse_nsd.ma_dvi == "681" || bse_nsd.ma_dvi == "682" ||
                bse_nsd.ma_dvi == "683" || bse_nsd.ma_dvi == "684" || bse_nsd.ma_dvi == "685" ||
                bse_nsd.ma_dvi == "150" || bse_nsd.ma_dvi == "260" || bse_nsd.ma_dvi == "300" || bse_nsd.ma_dvi == "460" ||
                bse_nsd.ma_dvi == "360" ||
                 bse_nsd.ma_dvi == "642" ||
                 bse_nsd.ma_dvi == "320" || bse_nsd.ma_dvi == "620" || bse_nsd.ma_dvi == "470" ||
                 bse_nsd.ma_dvi == "380" || bse_nsd.ma_dvi == "390" ||
                bse_nsd.ma_dvi == "400" || bse_nsd.ma_dvi == "401" || bse_nsd.ma_dvi == "402" || bse_nsd.ma_dvi == "290" ||
                bse_nsd.ma_dvi == "420" || bse_nsd.ma_dvi == "430" ||
                bse_nsd.ma_dvi == "460" ||
                bse_nsd.ma_dvi == "310" || bse_nsd.ma_dvi == "450" || bse_nsd.ma_dvi == "190" ||
                bse_nsd.ma_dvi == "500" || bse_nsd.ma_dvi == "330" || bse_nsd.ma_dvi == "331" || bse_nsd.ma_dvi == "332" ||
                bse_nsd.ma_dvi == "280" || bse_nsd.ma_dvi == "340" || bse_nsd.ma_dvi == "510" || bse_nsd.ma_dvi == "660" || bse_nsd.ma_dvi == "460" ||
               bse_nsd.ma_dvi == "850" || bse_nsd.ma_dvi == "210" || bse_nsd.ma_dvi == "900" ||
                bse_nsd.ma_dvi == "920" || bse_nsd.ma_dvi == "580" || bse_nsd.ma_dvi == "890" || bse_nsd.ma_dvi == "510" || bse_nsd.ma_dvi == "340" ||
                bse_nsd.ma_dvi == "350" || bse_nsd.ma_dvi == "351" ||
                 bse_nsd.ma_dvi == "930" || bse_nsd.ma_dvi == "130" || bse_nsd.ma_dvi == "950" || bse_nsd.ma_dvi == "490" || bse_nsd.ma_dvi == "640" || bse_nsd.ma_dvi == "641" ||
                bse_nsd.ma_dvi == "642" || bse_nsd.ma_dvi == "650" || bse_nsd.ma_dvi == "651" || bse_nsd.ma_dvi == "520" || bse_nsd.ma_dvi == "160" ||
                bse_nsd.ma_dvi == "170" || bse_nsd.ma_dvi == "120" || bse_nsd.ma_dvi == "710" || bse_nsd.ma_dvi == "550" || bse_nsd.ma_dvi == "990" || bse_nsd.ma_dvi == "803" ||
                bse_nsd.ma_dvi == "802" || bse_nsd.ma_dvi == "804" || b_kieu_cty == "740" || bse_nsd.ma_dvi == "750" || bse_nsd.ma_dvi == "780"
                 || bse_nsd.ma_dvi == "700" || bse_nsd.ma_dvi == "840" || bse_nsd.ma_dvi == "841" || bse_nsd.ma_dvi == "842"
                 || bse_nsd.ma_dvi == "860" || bse_nsd.ma_dvi == "861")
                {
                    // Indices 6 and 7 are copied from the source by position, so the procedure's
                    // seventh and eighth columns go straight into bill_dtac and dchi. The next
                    // four are taken by name.
                    nrow[6] = b_dtbd.Rows[i][6].ToString();
                    nrow[7] = b_dtbd.Rows[i][7].ToString();
                    nrow[8] = b_dtbd.Rows[i]["ten_kh"].ToString();
                    nrow[9] = b_dtbd.Rows[i]["ten_nnhan"].ToString();
                    nrow[10] = b_dtbd.Rows[i]["dt_nnhan"].ToString();
                    nrow[11] = b_dtbd.Rows[i]["loai_thu"].ToString();
                }
                // This code list matches the second column group. It writes indices 12 to 15 and,
                // for some codes, 17 and 18.
                if (bse_nsd.ma_dvi == "650" || bse_nsd.ma_dvi == "651" || bse_nsd.ma_dvi == "710" || bse_nsd.ma_dvi == "550" ||
                bse_nsd.ma_dvi == "590" ||
                    bse_nsd.ma_dvi == "730" || bse_nsd.ma_dvi == "740" || bse_nsd.ma_dvi == "741" || bse_nsd.ma_dvi == "743" ||
                    bse_nsd.ma_dvi == "680" || bse_nsd.ma_dvi == "681" || bse_nsd.ma_dvi == "682" ||
                    bse_nsd.ma_dvi == "683" || bse_nsd.ma_dvi == "684" || bse_nsd.ma_dvi == "685" ||
                    bse_nsd.ma_dvi == "150" || bse_nsd.ma_dvi == "260" || bse_nsd.ma_dvi == "300" || bse_nsd.ma_dvi == "460" ||
                    bse_nsd.ma_dvi == "360" ||
                     bse_nsd.ma_dvi == "642" ||
                     bse_nsd.ma_dvi == "320" || bse_nsd.ma_dvi == "620" || bse_nsd.ma_dvi == "470" ||
                     bse_nsd.ma_dvi == "380" || bse_nsd.ma_dvi == "390" ||
                    bse_nsd.ma_dvi == "400" || bse_nsd.ma_dvi == "401" || bse_nsd.ma_dvi == "402" || bse_nsd.ma_dvi == "290" ||
                    bse_nsd.ma_dvi == "420" || bse_nsd.ma_dvi == "430" ||
                    bse_nsd.ma_dvi == "310" || bse_nsd.ma_dvi == "450" || bse_nsd.ma_dvi == "460" || bse_nsd.ma_dvi == "190" ||
                    bse_nsd.ma_dvi == "500" || bse_nsd.ma_dvi == "330" || bse_nsd.ma_dvi == "331" || bse_nsd.ma_dvi == "332" ||
                    bse_nsd.ma_dvi == "280" || bse_nsd.ma_dvi == "340" || bse_nsd.ma_dvi == "510" || bse_nsd.ma_dvi == "850" || bse_nsd.ma_dvi == "210" ||
                    bse_nsd.ma_dvi == "900" || bse_nsd.ma_dvi == "910" || bse_nsd.ma_dvi == "920" || bse_nsd.ma_dvi == "890" || bse_nsd.ma_dvi == "580" ||
                    bse_nsd.ma_dvi == "610" || bse_nsd.ma_dvi == "510" || bse_nsd.ma_dvi == "340" || bse_nsd.ma_dvi == "350" ||
                    bse_nsd.ma_dvi == "351" || bse_nsd.ma_dvi == "190" || bse_nsd.ma_dvi == "930" || bse_nsd.ma_dvi == "130" || bse_nsd.ma_dvi == "950" ||
                    bse_nsd.ma_dvi == "490" || bse_nsd.ma_dvi == "640" || bse_nsd.ma_dvi == "641" || bse_nsd.ma_dvi == "642" ||
                    bse_nsd.ma_dvi == "520" || bse_nsd.ma_dvi == "160" ||
                    bse_nsd.ma_dvi == "170" || bse_nsd.ma_dvi == "120" || bse_nsd.ma_dvi == "710" || bse_nsd.ma_dvi == "550"
                    || bse_nsd.ma_dvi == "990" || b_kieu_cty == "740" ||
                     bse_nsd.ma_dvi == "860" || bse_nsd.ma_dvi == "861")
                {
                    // Index 16 (barcode) is not written here, so it stays DBNull in the reshaped
                    // table.
                    nrow[12] = b_dtbd.Rows[i]["dthoai_gui"].ToString();
                    nrow[13] = b_dtbd.Rows[i]["tien_thu"].ToString();
                    nrow[14] = b_dtbd.Rows[i]["tien_cod"].ToString();
                    nrow[15] = b_dtbd.Rows[i]["ttdn"].ToString();
                    // For 620, 210 and 120, indices 17 and 18 receive loai_bp and sokien. By this
                    // point sokien already holds its default of "1" if it was empty.
                    if (bse_nsd.ma_dvi == "620" ||
                bse_nsd.ma_dvi == "210" || bse_nsd.ma_dvi == "120")
                    {
                        nrow[17] = b_dtbd.Rows[i]["loai_bp"].ToString();
                        nrow[18] = b_dtbd.Rows[i]["sokien"].ToString();
                    }
                    // For unit 590, the loai_bp value from the source is written into index 17.
                    if (bse_nsd.ma_dvi == "590")
                    {
                        nrow[17] = b_dtbd.Rows[i]["loai_bp"].ToString();
                    }
                }
                // For unit 590, dthu from the source is written into index 18.
                if (bse_nsd.ma_dvi == "590")
                {
                    nrow[18] = b_dtbd.Rows[i]["dthu"].ToString();
                }
                // These three fields are written by name into the columns added for this code
                // list.
                if (bse_nsd.ma_dvi == "500" || bse_nsd.ma_dvi == "490" || bse_nsd.ma_dvi == "650" || bse_nsd.ma_dvi == "651" ||
                bse_nsd.ma_dvi == "640" || bse_nsd.ma_dvi == "641" || bse_nsd.ma_dvi == "642")
                {
                    nrow["loai_bp"] = b_dtbd.Rows[i]["loai_bp"].ToString();
                    nrow["dvu"] = b_dtbd.Rows[i]["dvu"].ToString();
                    nrow["ngay_ht"] = b_dtbd.Rows[i]["ngay_ht"].ToString();
                }
                // Each finished row is added to the table. AcceptChanges only resets the row
                // states, so the row values are left as they are.
                b_dtxem.Rows.Add(nrow);
                b_dtxem.AcceptChanges();
            }
            // This chain picks what becomes BK. Only the final else uses the reshaped b_dtxem;
            // every other branch uses a modified copy of the raw rows, and the work done on
            // b_dtxem is then not used.
            if (bse_nsd.ma_dvi == "560")
            {
                for (int i = 0; i < b_dtbd.Rows.Count; i++)
                {
                    // For unit 560, column 0 of the raw rows is renumbered as text starting at
                    // "1".
                    b_dtbd.Rows[i][0] = (i + 1).ToString();
                }
                // A copy is used because b_dtbd already belongs to bl_DsTam, and a DataTable that
                // belongs to one DataSet cannot be added to another; DataSet.Tables.Add throws
                // ArgumentException.
                b_dt = b_dtbd.Copy();
            }
            else
                if ((bse_nsd.ma_dvi == "740" || bse_nsd.ma_dvi == "741" || bse_nsd.ma_dvi == "743") && dr_mau.SelectedIndex == 1)
                {
                    //Bkem them barcode
                    for (int i = 0; i < b_dtbd.Rows.Count; i++)
                    {
                        // so_hieu is wrapped in asterisks in place. Example: "AB123" becomes
                        // "*AB123*".
                        b_dtbd.Rows[i]["so_hieu"] = "*" + b_dtbd.Rows[i]["so_hieu"].ToString() + "*";
                    }
                    b_dt = b_dtbd.Copy();
                }
                else
                    if (bse_nsd.ma_dvi == "300" && dr_mau.SelectedIndex == 1)
                    {
                        //them barcode cho mẫu Barcode
                        b_dtbd.Columns.Add("barcode", System.Type.GetType("System.String"));
                        // For unit 300 with the dr_mau index at 1, so_hieu is kept as it is and
                        // the asterisk-wrapped value goes into a new barcode column.
                        int i = 0;
                        while ((i < b_dtbd.Rows.Count))
                        {
                            try
                            {
                                // A failure on a row is ignored, so that row's barcode stays empty
                                // and the loop moves on to the next row.
                                b_dtbd.Rows[i]["barcode"] = "*" + b_dtbd.Rows[i]["so_hieu"].ToString() + "*";
                            }
                            catch { }
                            i = (i + 1);
                        }
                        b_dt = b_dtbd.Copy();
                    }
                    else
                        if (bse_nsd.ma_dvi == "860" || bse_nsd.ma_dvi == "861")
                        {
                            // For units 860 and 861 this branch runs whatever dr_mau selects. It
                            // adds a barcode column the same way the branch for unit 300 does.
                            b_dtbd.Columns.Add("barcode", System.Type.GetType("System.String"));
                            int i = 0;
                            while (i < b_dtbd.Rows.Count)
                            {
                                try
                                {
                                    // stt is renumbered from 1. If the source has no stt column,
                                    // or either write fails, the error is swallowed and that row
                                    // keeps its values.
                                    b_dtbd.Rows[i]["stt"] = (i + 1);
                                    b_dtbd.Rows[i]["barcode"] = "*" + b_dtbd.Rows[i]["so_hieu"].ToString() + "*";
                                }
                                catch { }
                                i = (i + 1);
                            }
                            b_dt = b_dtbd.Copy();
                        }
                        else
                            b_dt = b_dtxem.Copy();
            // The detail table is stored in bds under the name "BK", and the header table under
            // "CH", which is added after it.
            b_dt.TableName = "BK";
            bds.Tables.Add(b_dt);
            //Report chi tiet

            string c_dia_chi = ma_dtac.Text;
            // The header table gets exactly one row, added further down. Its first five columns,
            // at indices 0 to 4, are filled by position.
            DataTable b_dtchiTit = new DataTable();
            b_dtchiTit.TableName = "CH";
            b_dtchiTit.Columns.Add("tinh", System.Type.GetType("System.String"));
            b_dtchiTit.Columns.Add("tong", System.Type.GetType("System.String"));
            b_dtchiTit.Columns.Add("ngay_ht", System.Type.GetType("System.String"));
            b_dtchiTit.Columns.Add("ten_dvi", System.Type.GetType("System.String"));
            b_dtchiTit.Columns.Add("ten_bc", System.Type.GetType("System.String"));
            if (bse_nsd.ma_dvi == "200" ||
                      bse_nsd.ma_dvi == "210")
            {
                b_dtchiTit.Columns.Add("nv_phat", System.Type.GetType("System.String"));
            }
            // Header group for the wide layout; it again requires b_so_cot to be 1. It adds so_bke
            // to barcode at indices 5 to 9, plus tong_cod and tong_kien at 10 and 11 for unit 620.
            if ((bse_nsd.ma_dvi == "560" || bse_nsd.ma_dvi == "141" || bse_nsd.ma_dvi == "148" || bse_nsd.ma_dvi == "142" ||
               bse_nsd.ma_dvi == "230" ||
            bse_nsd.ma_dvi == "250" ||
               bse_nsd.ma_dvi == "251" ||
               bse_nsd.ma_dvi == "252" ||
               bse_nsd.ma_dvi == "253" ||
               bse_nsd.ma_dvi == "254" ||
               bse_nsd.ma_dvi == "255" ||
                bse_nsd.ma_dvi == "531" ||
                bse_nsd.ma_dvi == "530" ||
                bse_nsd.ma_dvi == "610" ||
                bse_nsd.ma_dvi == "611" ||
                          bse_nsd.ma_dvi == "630" ||
                 bse_nsd.ma_dvi == "631" ||
                bse_nsd.ma_dvi == "650" ||
                bse_nsd.ma_dvi == "651" ||
                           bse_nsd.ma_dvi == "260" ||
                bse_nsd.ma_dvi == "261" ||
                bse_nsd.ma_dvi == "262" ||
                 bse_nsd.ma_dvi == "570" ||
                bse_nsd.ma_dvi == "571" ||
                bse_nsd.ma_dvi == "572" ||
                          bse_nsd.ma_dvi == "710" ||
                          bse_nsd.ma_dvi == "550" ||
                          bse_nsd.ma_dvi == "720" ||
                bse_nsd.ma_dvi == "590" ||
                bse_nsd.ma_dvi == "730" || bse_nsd.ma_dvi == "740" || bse_nsd.ma_dvi == "741" || bse_nsd.ma_dvi == "743" ||
                bse_nsd.ma_dvi == "680" || bse_nsd.ma_dvi == "681" || bse_nsd.ma_dvi == "682" ||
                bse_nsd.ma_dvi == "683" || bse_nsd.ma_dvi == "684" || bse_nsd.ma_dvi == "685" ||
                bse_nsd.ma_dvi == "150" || bse_nsd.ma_dvi == "260" || bse_nsd.ma_dvi == "300" || bse_nsd.ma_dvi == "460" ||
                bse_nsd.ma_dvi == "360" || bse_nsd.ma_dvi == "300" ||
                 bse_nsd.ma_dvi == "642" ||
                 bse_nsd.ma_dvi == "320" || bse_nsd.ma_dvi == "620" || bse_nsd.ma_dvi == "470" ||
                 bse_nsd.ma_dvi == "380" || bse_nsd.ma_dvi == "390" ||
                bse_nsd.ma_dvi == "400" || bse_nsd.ma_dvi == "401" || bse_nsd.ma_dvi == "402" || bse_nsd.ma_dvi == "290" ||
                bse_nsd.ma_dvi == "420" || bse_nsd.ma_dvi == "430" || bse_nsd.ma_dvi == "310" || bse_nsd.ma_dvi == "450" ||
                bse_nsd.ma_dvi == "460" || bse_nsd.ma_dvi == "190" ||
                bse_nsd.ma_dvi == "500" || bse_nsd.ma_dvi == "330" || bse_nsd.ma_dvi == "331" || bse_nsd.ma_dvi == "332" ||
                bse_nsd.ma_dvi == "280" || bse_nsd.ma_dvi == "340" || bse_nsd.ma_dvi == "510" || bse_nsd.ma_dvi == "660" || bse_nsd.ma_dvi == "460" ||
                 bse_nsd.ma_dvi == "850" || bse_nsd.ma_dvi == "210" || bse_nsd.ma_dvi == "920" ||
                bse_nsd.ma_dvi == "900" || bse_nsd.ma_dvi == "910" || bse_nsd.ma_dvi == "890" || bse_nsd.ma_dvi == "510" || bse_nsd.ma_dvi == "350" ||
                bse_nsd.ma_dvi == "351" || bse_nsd.ma_dvi == "930" || bse_nsd.ma_dvi == "130" || bse_nsd.ma_dvi == "950" || bse_nsd.ma_dvi == "490" ||
                bse_nsd.ma_dvi == "640" || bse_nsd.ma_dvi == "641" || bse_nsd.ma_dvi == "642" ||
                bse_nsd.ma_dvi == "650" || bse_nsd.ma_dvi == "651" || bse_nsd.ma_dvi == "520" || bse_nsd.ma_dvi == "160" ||
                bse_nsd.ma_dvi == "170" || bse_nsd.ma_dvi == "120" || bse_nsd.ma_dvi == "710" || bse_nsd.ma_dvi == "550"
                || bse_nsd.ma_dvi == "990" || b_kieu_cty == "740" ||
                 bse_nsd.ma_dvi == "780" || bse_nsd.ma_dvi == "700" || bse_nsd.ma_dvi == "840" || bse_nsd.ma_dvi == "841" ||
                       bse_nsd.ma_dvi == "842" || bse_nsd.ma_dvi == "860" || bse_nsd.ma_dvi == "861")
                && b_so_cot == 1)
            {
                b_dtchiTit.Columns.Add("so_bke", System.Type.GetType("System.String"));
                b_dtchiTit.Columns.Add("tong_kl", System.Type.GetType("System.String"));
                b_dtchiTit.Columns.Add("tong_sl", System.Type.GetType("System.String"));
                b_dtchiTit.Columns.Add("dtac", System.Type.GetType("System.String"));
                b_dtchiTit.Columns.Add("barcode", System.Type.GetType("System.String"));
                if (bse_nsd.ma_dvi == "620")
                {
                    b_dtchiTit.Columns.Add("tong_cod", System.Type.GetType("System.String"));
                    b_dtchiTit.Columns.Add("tong_kien", System.Type.GetType("System.String"));

                }
            }
            if (bse_nsd.ma_dvi == "650" || bse_nsd.ma_dvi == "651")
            {
                b_dtchiTit.Columns.Add("tong_thu", System.Type.GetType("System.String"));
                b_dtchiTit.Columns.Add("tong_cod", System.Type.GetType("System.String"));
            }
            if (bse_nsd.ma_dvi == "640")
            {
                b_dtchiTit.Columns.Add("tong_thu", System.Type.GetType("System.String"));
                b_dtchiTit.Columns.Add("tong_cod", System.Type.GetType("System.String"));
            }
            // These three columns are added after all the variable groups and are filled by name,
            // so their position does not matter.
            b_dtchiTit.Columns.Add("ten_bke", System.Type.GetType("System.String"));
            b_dtchiTit.Columns.Add("ngay_dk_den", System.Type.GetType("System.String"));
            b_dtchiTit.Columns.Add("nsd", System.Type.GetType("System.String"));//chi hien thi NVP
            // For unit 210, four fields are added. They are later filled from the third table of
            // the procedure result.
            if (bse_nsd.ma_dvi == "210")
            {
                b_dtchiTit.Columns.Add("bill_cod", System.Type.GetType("System.Int32"));
                b_dtchiTit.Columns.Add("bill_ht", System.Type.GetType("System.Int32"));
                b_dtchiTit.Columns.Add("bill_th", System.Type.GetType("System.Int32"));
                b_dtchiTit.Columns.Add("kvuc_bta", System.Type.GetType("System.String"));
            }
            //them Ghi chú dưới bảng kê
            if (bse_nsd.ma_dvi == "750")
            {
                // For unit 750 a note column is added. Its text depends on the ma_dtac value.
                b_dtchiTit.Columns.Add("ghi_chu", System.Type.GetType("System.String"));
            }
            // A single empty row is added. Every header value below is written into row 0.
            b_dtchiTit.Rows.Add();
            // The text of ma_dtac goes into the tinh column of the header.
            b_dtchiTit.Rows[0][0] = c_dia_chi;
            // tong is the number of detail rows. Example: 12 rows are stored as "12" in the String
            // column.
            b_dtchiTit.Rows[0][1] = b_dtbd.Rows.Count;
            b_dtchiTit.Rows[0][2] = ngay_ht.Text;
            b_dtchiTit.Rows[0][3] = bse_nsd.ten_dvi;
            // This is the default title text. Units 330 and 331 may replace it just below.
            b_dtchiTit.Rows[0][4] = "BẢN KÊ ĐỐI TÁC";
            try
            {
                // Units 330 and 331 use ten_nsd from the second result table as the title. If that
                // table or its row is missing, the exception is swallowed and the default title
                // stays.
                if (bse_nsd.ma_dvi == "330" || bse_nsd.ma_dvi == "331")
                    b_dtchiTit.Rows[0][4] = bl_DsTam.Tables[1].Rows[0]["ten_nsd"].ToString();
            }
            catch { }
            // This list mirrors the header group that added indices 5 to 9. The writes below are
            // by position, so they depend on those columns being present.
            if ((bse_nsd.ma_dvi == "560" || bse_nsd.ma_dvi == "141" || bse_nsd.ma_dvi == "148" || bse_nsd.ma_dvi == "142" ||
                bse_nsd.ma_dvi == "230" ||
                bse_nsd.ma_dvi == "251" ||
                bse_nsd.ma_dvi == "250" ||
                bse_nsd.ma_dvi == "252" ||
                bse_nsd.ma_dvi == "253" ||
                bse_nsd.ma_dvi == "254" ||
                bse_nsd.ma_dvi == "255" ||
                bse_nsd.ma_dvi == "530" ||
                bse_nsd.ma_dvi == "531" ||
                bse_nsd.ma_dvi == "610" ||
                bse_nsd.ma_dvi == "611" ||
                          bse_nsd.ma_dvi == "630" ||
                 bse_nsd.ma_dvi == "631" ||
                bse_nsd.ma_dvi == "650" ||
                bse_nsd.ma_dvi == "651" ||
                           bse_nsd.ma_dvi == "260" ||
                bse_nsd.ma_dvi == "261" ||
                bse_nsd.ma_dvi == "262" ||
                 bse_nsd.ma_dvi == "570" ||
                bse_nsd.ma_dvi == "571" ||
                bse_nsd.ma_dvi == "572" ||
                 bse_nsd.ma_dvi == "720" ||
                bse_nsd.ma_dvi == "590" ||
                bse_nsd.ma_dvi == "730" || bse_nsd.ma_dvi == "740" || bse_nsd.ma_dvi == "741" || bse_nsd.ma_dvi == "743"
                || bse_nsd.ma_dvi == "680" || bse_nsd.ma_dvi == "681" || bse_nsd.ma_dvi == "682" ||
                bse_nsd.ma_dvi == "683" || bse_nsd.ma_dvi == "684" || bse_nsd.ma_dvi == "685" ||
                bse_nsd.ma_dvi == "150" || bse_nsd.ma_dvi == "260" || bse_nsd.ma_dvi == "300" || bse_nsd.ma_dvi == "360" ||
                bse_nsd.ma_dvi == "642" ||
                 bse_nsd.ma_dvi == "320" || bse_nsd.ma_dvi == "620" || bse_nsd.ma_dvi == "470" ||
                 bse_nsd.ma_dvi == "380" || bse_nsd.ma_dvi == "390" ||
                bse_nsd.ma_dvi == "400" || bse_nsd.ma_dvi == "401" || bse_nsd.ma_dvi == "402" || bse_nsd.ma_dvi == "290" ||
                bse_nsd.ma_dvi == "420" || bse_nsd.ma_dvi == "430" ||
                bse_nsd.ma_dvi == "310" || bse_nsd.ma_dvi == "450" || bse_nsd.ma_dvi == "190"
                || bse_nsd.ma_dvi == "500" || bse_nsd.ma_dvi == "330" || bse_nsd.ma_dvi == "331" || bse_nsd.ma_dvi == "332" ||
                bse_nsd.ma_dvi == "280" || bse_nsd.ma_dvi == "340" || bse_nsd.ma_dvi == "660" || bse_nsd.ma_dvi == "460" ||
                bse_nsd.ma_dvi == "850" || bse_nsd.ma_dvi == "210" || bse_nsd.ma_dvi == "900" ||
                bse_nsd.ma_dvi == "920" || bse_nsd.ma_dvi == "910" || bse_nsd.ma_dvi == "890" || bse_nsd.ma_dvi == "510" || bse_nsd.ma_dvi == "350" ||
                bse_nsd.ma_dvi == "351" ||
                 bse_nsd.ma_dvi == "930" || bse_nsd.ma_dvi == "130" || bse_nsd.ma_dvi == "950" || bse_nsd.ma_dvi == "490" ||
                bse_nsd.ma_dvi == "640" || bse_nsd.ma_dvi == "641" || bse_nsd.ma_dvi == "642" ||
                bse_nsd.ma_dvi == "650" || bse_nsd.ma_dvi == "651" || bse_nsd.ma_dvi == "520" || bse_nsd.ma_dvi == "160" ||
                bse_nsd.ma_dvi == "170" || bse_nsd.ma_dvi == "120" || bse_nsd.ma_dvi == "710" || bse_nsd.ma_dvi == "550" || b_kieu_cty == "740"
                || bse_nsd.ma_dvi == "990" ||
                bse_nsd.ma_dvi == "780" || bse_nsd.ma_dvi == "700" ||
                       bse_nsd.ma_dvi == "860" || bse_nsd.ma_dvi == "861")
                && b_so_cot == 1)
            {
                // The list number passed in goes into so_bke.
                b_dtchiTit.Rows[0][5] = b_so_bke;
                // tong_kl takes whatever bang.Fn_TIM_TONG returns for the kluong column of the raw
                // rows in b_dtbd, not of the reshaped table.
                b_dtchiTit.Rows[0][6] = bang.Fn_TIM_TONG(b_dtbd, "kluong");
                // tong_sl repeats the row count, this time as text.
                b_dtchiTit.Rows[0][7] = b_dtbd.Rows.Count.ToString();
                // A failure writing index 8 or 9 is swallowed, and the header then keeps those
                // cells empty.
                try
                {
                    b_dtchiTit.Rows[0][8] = c_dia_chi;
                    // The list number is wrapped in asterisks in the same way as the detail rows.
                    // Example: "BK01" becomes "*BK01*".
                    b_dtchiTit.Rows[0][9] = "*" + b_so_bke + "*";
                }
                catch
                {
                }
                //Them COD cho DTAC
                if (bse_nsd.ma_dvi == "620")
                {
                    // For unit 620 the cod and piece totals come from the raw rows. The sokien
                    // total therefore includes the "1" defaults set in the loop.
                    b_dtchiTit.Rows[0][10] = bang.Fn_TIM_TONG(b_dtbd, "tien_cod");
                    b_dtchiTit.Rows[0][11] = bang.Fn_TIM_TONG(b_dtbd, "sokien");
                }

            }
            // The ten_ctu text becomes the list title in ten_bke.
            b_dtchiTit.Rows[0]["ten_bke"] = ten_ctu.Text; ;
            b_dtchiTit.Rows[0]["ngay_dk_den"] = ls_den;
            //chi hien thi NVP
            try
            {
                // nsd is taken from the first detail row. The earlier empty check guarantees at
                // least one row, so an error here can come only from a missing column or value,
                // and such an error is swallowed.
                b_dtchiTit.Rows[0]["nsd"] = b_dtbd.Rows[0]["nsd"].ToString();
            }
            catch { }
            if (bse_nsd.ma_dvi == "210")
            {
                // Unit 210 reads the third result table, and these reads are not inside a try. The
                // procedure must therefore return that table with at least one row, or the
                // exception leaves the method.
                b_dtchiTit.Rows[0]["bill_cod"] = bl_DsTam.Tables[2].Rows[0]["bill_cod"].ToString();
                b_dtchiTit.Rows[0]["bill_ht"] = bl_DsTam.Tables[2].Rows[0]["bill_ht"].ToString();
                b_dtchiTit.Rows[0]["bill_th"] = bl_DsTam.Tables[2].Rows[0]["bill_th"].ToString();
                b_dtchiTit.Rows[0]["kvuc_bta"] = bl_DsTam.Tables[2].Rows[0]["kvuc_bta"].ToString();
            }
            //them Ghi chú dưới bảng kê
            if (bse_nsd.ma_dvi == "750")
            {
                // The note is set only when the text of ma_dtac.Value is exactly "EMS". The
                // comparison is case-sensitive; any other value gets an empty note.
                if ((ma_dtac.Value).ToString() == "EMS")
                {
                    b_dtchiTit.Rows[0]["ghi_chu"] = "(Bảng kê đã bao gồm VAT + PPXD)";
                }
                else
                {
                    b_dtchiTit.Rows[0]["ghi_chu"] = "";
                }
            }
            // The header table is added second, after BK.
            bds.Tables.Add(b_dtchiTit);
            // This default template base name is kept if the lookup below fails.
            string c_excels = "bd3_dtac";
            try
            {
                // The first row's ten_bc replaces the default name. If there is no row or no such
                // column, the error is swallowed and "bd3_dtac" stays.
                DataTable b_dt1 = dbsql.Fdt_LKE("BD3_DTAC", "PBP_KIEU_BC");
                c_excels = b_dt1.Rows[0]["ten_bc"].ToString();

            }
            catch { }
            // When dr_mau is visible, a non-zero index is added as a suffix. Example: base
            // "bd3_dtac" with index 2 gives "bd3_dtac_2", while index 0 leaves the name as it is.
            if (dr_mau.Visible)
            {
                try
                {
                    string c_so_bc = dr_mau.SelectedIndex.ToString();
                    if (c_so_bc != "0")
                    {
                        c_excels = c_excels + "_" + c_so_bc;
                    }

                }
                catch { }
            }

            // tmp is passed by reference to the Excel call in whichever output branch runs.
            string tmp = "";
            // "E" sends the DataSet to InputExcel with the ".xml" template name and the "output/"
            // folder.
            if (b_kieu_in == "E")
            {
                try
                {
                    // Both print offsets start at 0. If the first parse succeeds and the second
                    // fails, the horizontal offset keeps its parsed value and the vertical one
                    // stays 0.
                    float print_set_ngang = 0, print_set_doc = 0;
                    try
                    {
                        // float.Parse uses the current culture, so the decimal separator expected
                        // in ten_db and ten_dbo follows the machine's settings.
                        print_set_ngang = float.Parse(bse_nsd.ten_db);
                        print_set_doc = float.Parse(bse_nsd.ten_dbo);
                    }
                    catch { }
                    c_excelmau.InputExcel(bds, c_excels + ".xml", "output/", ref tmp, bse_nsd.ten_sv, print_set_ngang, print_set_doc);
                }
                catch (Exception ex)
                {
                    // An error from the export is shown as a message; nothing else follows it.
                    MessageBox.Show(ex.Message);
                }
            }
            else if (b_kieu_in == "I")
            {
                // "I" does the same as "E", with the same offsets and template, but calls
                // PrintExcel.
                try
                {
                    float print_set_ngang = 0, print_set_doc = 0;
                    try
                    {
                        print_set_ngang = float.Parse(bse_nsd.ten_db);
                        print_set_doc = float.Parse(bse_nsd.ten_dbo);
                    }
                    catch { }
                    c_excelmau.PrintExcel(bds, c_excels + ".xml", "output/", ref tmp, bse_nsd.ten_sv, print_set_ngang, print_set_doc);
                }
                catch (Exception ex)
                {
                    // An error from the print is shown as a message and the method ends.
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                // Any other b_kieu_in value, including null or "", opens a report window with the
                // ".rpt" template name. The window is shown without blocking, so the method
                // returns right away.
                QuameFen.BC_KT frm = new QuameFen.BC_KT(bds, c_excels + ".rpt", "");
                frm.Show();
            }
        }



    }
}
