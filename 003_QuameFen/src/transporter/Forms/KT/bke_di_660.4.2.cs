/*
 * Builds and outputs a report for the list number b_so_bke. A stored procedure, chosen by the
 * session unit code ma_dvi, returns the detail rows. The method reshapes them into a print table
 * named BK and fills a one-row header table named CH from form fields, the session and totals.
 * Nearly every branch is keyed on ma_dvi, so the columns differ per unit, and many rows are filled
 * by column position, which ties each fill step to the order in which its columns were added. Both
 * tables go into one DataSet; b_kieu_in "E" exports it through an Excel template, "I" prints
 * through one, and any other value opens a BC_KT report window.
 */
using System;
using System.Windows.Forms;

using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using System.Data;
using Infragistics.Win.UltraWinEditors;
using QuameFen;
namespace transporter.Forms.KT
{
    public partial class bke_di_660 : fnhap
    {
        // =====================================================
        // DOITAC
        private void bd3_doitac(String b_kieu_in, int b_so_cot, String b_so_bke)
        {
            //------------------------------------------------------------------------------------------
            se.se_nsd _nsd = se.Fse_KTRA();
            //------------------------------------------------------------------------------------------
            DataSet lds = new DataSet();
            // lds1 keeps the procedure's whole result set: table 0 holds the detail rows, table 1
            // is read for units 330/331 and table 2 for unit 210.
            DataSet lds1 = new DataSet();
            // Replaced by table 0 of lds1 once the procedure returns.
            DataTable ldt = new DataTable();
            // Replaced later by a copy of either the raw detail table or the reshaped one, so this
            // initial instance is never filled.
            DataTable ldt1 = new DataTable();
            //------------------------------------------------------------------------------------------
            String ls_ten_ctu = ten_ctu.Text, ls_ngay_dk_den = ngay_dk_den.Text;
            // Parameters for the listing procedure; only the last element varies, carrying
            // b_so_bke, and the other elements are passed as fixed values.
            object[] p_ttin = new object[] { "", "0", "0", "0", "", "1", "", b_so_bke };
            // Any failure while loading data is shown in a message box and ends the method, so no
            // report is produced.
            try
            {
                // Default procedure; unit 210 swaps it for a variant chosen by the sample list
                // dr_mau.
                String ls_sql = "CPN_DTAC_BK_CT";
                if (_nsd.ma_dvi == "210")
                {
                    ls_sql = "CPN_DTAC_BK_CT_210";
                    // The index is compared as text, so "0" is the only value that keeps
                    // CPN_DTAC_BK_CT_210; for example, index 1 becomes "1" and selects
                    // CPN_DTAC_BK_CT_211.
                    String ls_kieu_in = dr_mau.SelectedIndex.ToString();
                    if (ls_kieu_in != "0")
                    {
                        ls_sql = "CPN_DTAC_BK_CT_211";
                    }
                }
                // Runs the chosen procedure with p_ttin. The full DataSet is kept because the
                // header later reads its extra tables.
                lds1 = dbsql.Fds_LKE(p_ttin, ls_sql);
                ldt = lds1.Tables[0];

                // An empty detail table ends the method after a message, so every later step can
                // rely on ldt having at least one row, for example ldt.Rows[0] when reading nsd.
                if (ldt.Rows.Count == 0)
                {
                    MessageBox.Show("Không có số liệu");
                    return;
                }
            }
            catch (Exception ex) { MessageBox.Show("Lỗi: " + ex.Message); return; }

            // =====================================================
            // BUILD TABLE IN
            DataTable ldt_in = new DataTable();
            // Six base columns are present for every unit at positions 0 to 5, and the row loop
            // fills them by index from the same positions of the source rows.
            ldt_in.Columns.Add("stt", typeof(String));
            ldt_in.Columns.Add("so_hieu", typeof(String));
            ldt_in.Columns.Add("ma_kh", typeof(String));
            ldt_in.Columns.Add("kluong", typeof(String));
            ldt_in.Columns.Add("tinh", typeof(String));
            ldt_in.Columns.Add("ghi_chu", typeof(String));

            // BILLDTAC
            if (b_so_cot == 1 &&
               (_nsd.ma_dvi == "200" || _nsd.ma_dvi == "141" || _nsd.ma_dvi == "148" || _nsd.ma_dvi == "142" || _nsd.ma_dvi == "210" || _nsd.ma_dvi == "230" ||
               _nsd.ma_dvi == "250" || _nsd.ma_dvi == "251" || _nsd.ma_dvi == "252" || _nsd.ma_dvi == "253" || _nsd.ma_dvi == "254" || _nsd.ma_dvi == "255" || _nsd.ma_dvi == "530" || _nsd.ma_dvi == "531" ||
               _nsd.ma_dvi == "610" || _nsd.ma_dvi == "611" || _nsd.ma_dvi == "650" || _nsd.ma_dvi == "651" || _nsd.ma_dvi == "630" || _nsd.ma_dvi == "631" || _nsd.ma_dvi == "260" || _nsd.ma_dvi == "261" || _nsd.ma_dvi == "262" || _nsd.ma_dvi == "570" || _nsd.ma_dvi == "571" ||
               _nsd.ma_dvi == "572" || _nsd.ma_dvi == "710" || _nsd.ma_dvi == "550" || _nsd.ma_dvi == "550" || _nsd.ma_dvi == "720" || _nsd.ma_dvi == "590" || _nsd.ma_dvi == "730" ||
               _nsd.ma_dvi == "740" || _nsd.ma_dvi == "741" || _nsd.ma_dvi == "743" || _nsd.ma_dvi == "680" || _nsd.ma_dvi == "681" || _nsd.ma_dvi == "682" || _nsd.ma_dvi == "683" || _nsd.ma_dvi == "684" || _nsd.ma_dvi == "685" || _nsd.ma_dvi == "150" ||
               _nsd.ma_dvi == "260" || _nsd.ma_dvi == "300" || _nsd.ma_dvi == "460" || _nsd.ma_dvi == "360" || _nsd.ma_dvi == "642" || _nsd.ma_dvi == "320" ||
               _nsd.ma_dvi == "340" || _nsd.ma_dvi == "620" || _nsd.ma_dvi == "470" || _nsd.ma_dvi == "380" || _nsd.ma_dvi == "390" || _nsd.ma_dvi == "400" || _nsd.ma_dvi == "401" || _nsd.ma_dvi == "402" || _nsd.ma_dvi == "290" || _nsd.ma_dvi == "420" || _nsd.ma_dvi == "430" || _nsd.ma_dvi == "310" || _nsd.ma_dvi == "450" ||
               _nsd.ma_dvi == "460" || _nsd.ma_dvi == "190" || _nsd.ma_dvi == "500" || _nsd.ma_dvi == "460" || _nsd.ma_dvi == "330" || _nsd.ma_dvi == "331" || _nsd.ma_dvi == "332" || _nsd.ma_dvi == "280" || _nsd.ma_dvi == "340" || _nsd.ma_dvi == "510" ||
               _nsd.ma_dvi == "660" || _nsd.ma_dvi == "460" || _nsd.ma_dvi == "850" || _nsd.ma_dvi == "210" || _nsd.ma_dvi == "900" || _nsd.ma_dvi == "910" || _nsd.ma_dvi == "920" || _nsd.ma_dvi == "890" || _nsd.ma_dvi == "580" ||
               _nsd.ma_dvi == "610" || _nsd.ma_dvi == "510" || _nsd.ma_dvi == "350" || _nsd.ma_dvi == "351" || _nsd.ma_dvi == "190" || _nsd.ma_dvi == "930" || _nsd.ma_dvi == "130" || _nsd.ma_dvi == "950" || _nsd.ma_dvi == "490" || _nsd.ma_dvi == "640" || _nsd.ma_dvi == "641" || _nsd.ma_dvi == "642" ||
               _nsd.ma_dvi == "643" || _nsd.ma_dvi == "650" || _nsd.ma_dvi == "651" || _nsd.ma_dvi == "520" || _nsd.ma_dvi == "160" || _nsd.ma_dvi == "170" || _nsd.ma_dvi == "120" || _nsd.ma_dvi == "710" || _nsd.ma_dvi == "550" || _nsd.ma_dvi == "990" || _nsd.ma_dvi == "802" || _nsd.ma_dvi == "804" || _nsd.ma_dvi == "803" ||
               b_kieu_cty == "740" || _nsd.ma_dvi == "750" || _nsd.ma_dvi == "780" || _nsd.ma_dvi == "700" || _nsd.ma_dvi == "840" || _nsd.ma_dvi == "841" || _nsd.ma_dvi == "842" || _nsd.ma_dvi == "860" || _nsd.ma_dvi == "861"))
            {
                // Added only when b_so_cot is 1 and the unit is listed, or when b_kieu_cty is
                // "740". These become positions 6 to 11 and are filled by index in the loop. Codes
                // that repeat in the condition change nothing.
                ldt_in.Columns.Add("bill_dtac", typeof(String));
                ldt_in.Columns.Add("dchi", typeof(String));
                ldt_in.Columns.Add("ten_kh", typeof(String));
                ldt_in.Columns.Add("ten_nnhan", typeof(String));
                ldt_in.Columns.Add("dt_nnhan", typeof(String));
                ldt_in.Columns.Add("loai_thu", typeof(String));
            }
            //--------
            if (_nsd.ma_dvi == "650" || _nsd.ma_dvi == "651" || _nsd.ma_dvi == "710" || _nsd.ma_dvi == "550" || _nsd.ma_dvi == "590" || _nsd.ma_dvi == "730" || _nsd.ma_dvi == "740" || _nsd.ma_dvi == "741" || _nsd.ma_dvi == "743" ||
                _nsd.ma_dvi == "680" || _nsd.ma_dvi == "681" || _nsd.ma_dvi == "682" || _nsd.ma_dvi == "683" || _nsd.ma_dvi == "684" || _nsd.ma_dvi == "685" ||
                _nsd.ma_dvi == "150" || _nsd.ma_dvi == "260" || _nsd.ma_dvi == "300" || _nsd.ma_dvi == "460" || _nsd.ma_dvi == "360" || _nsd.ma_dvi == "642" || _nsd.ma_dvi == "320" || _nsd.ma_dvi == "620" || _nsd.ma_dvi == "470" ||
                _nsd.ma_dvi == "380" || _nsd.ma_dvi == "390" || _nsd.ma_dvi == "400" || _nsd.ma_dvi == "401" || _nsd.ma_dvi == "402" || _nsd.ma_dvi == "290" || _nsd.ma_dvi == "420" || _nsd.ma_dvi == "430" || _nsd.ma_dvi == "310" || _nsd.ma_dvi == "450" ||
                _nsd.ma_dvi == "460" || _nsd.ma_dvi == "190" || _nsd.ma_dvi == "500" || _nsd.ma_dvi == "330" || _nsd.ma_dvi == "331" ||
                _nsd.ma_dvi == "332" || _nsd.ma_dvi == "280" || _nsd.ma_dvi == "340" || _nsd.ma_dvi == "510" || _nsd.ma_dvi == "850" || _nsd.ma_dvi == "210" || _nsd.ma_dvi == "900" || _nsd.ma_dvi == "910" || _nsd.ma_dvi == "920" || _nsd.ma_dvi == "890" || _nsd.ma_dvi == "580" ||
                _nsd.ma_dvi == "610" || _nsd.ma_dvi == "510" || _nsd.ma_dvi == "350" || _nsd.ma_dvi == "351" || _nsd.ma_dvi == "190" || _nsd.ma_dvi == "930" || _nsd.ma_dvi == "130" || _nsd.ma_dvi == "950" || _nsd.ma_dvi == "490" || _nsd.ma_dvi == "640" || _nsd.ma_dvi == "641" || _nsd.ma_dvi == "642" ||
                _nsd.ma_dvi == "643" || _nsd.ma_dvi == "520" || _nsd.ma_dvi == "160" || _nsd.ma_dvi == "170" || _nsd.ma_dvi == "120" || _nsd.ma_dvi == "710" || _nsd.ma_dvi == "550" || _nsd.ma_dvi == "990" || _nsd.ma_dvi == "80" || _nsd.ma_dvi == "803" || _nsd.ma_dvi == "804" || b_kieu_cty == "740" || _nsd.ma_dvi == "860" || _nsd.ma_dvi == "861" || _nsd.ma_dvi == "840" || _nsd.ma_dvi == "841" || _nsd.ma_dvi == "842")
            {
                // Second unit block; when the block above is also present, these columns land at
                // positions 12 to 16, with barcode at 16.
                ldt_in.Columns.Add("dthoai_gui", typeof(String));
                ldt_in.Columns.Add("tien_thu", typeof(String));
                ldt_in.Columns.Add("tien_cod", typeof(String));
                // ttdn is declared int, so the text copied into it at fill time is converted by
                // the DataRow when it is assigned.
                ldt_in.Columns.Add("ttdn", typeof(int));
                ldt_in.Columns.Add("barcode", typeof(int));
            }
            // For unit 620 with b_so_cot 1, the layout is 0–5 base, 6–11 first block, 12–16 second
            // block, 17 loai_bp, 18 sokien; the loop writes positions 17 and 18 by index for 620,
            // 210 and 120.
            if (_nsd.ma_dvi == "620" || _nsd.ma_dvi == "210" || _nsd.ma_dvi == "120" || _nsd.ma_dvi == "860" || _nsd.ma_dvi == "861" || _nsd.ma_dvi == "840" || _nsd.ma_dvi == "841" || _nsd.ma_dvi == "842")
            {
                ldt_in.Columns.Add("loai_bp", typeof(String));
                ldt_in.Columns.Add("sokien", typeof(int));
            }
            // Unit 590 also gets a dthu column.
            if (_nsd.ma_dvi == "590")
            {
                ldt_in.Columns.Add("dthu", typeof(int));
            }
            // These units get loai_bp, dvu and ngay_ht, filled by name, so their position does not
            // matter. No code here also appears in the loai_bp list above, which matters because
            // adding a second loai_bp column throws.
            if (_nsd.ma_dvi == "500" || _nsd.ma_dvi == "490" || _nsd.ma_dvi == "640" || _nsd.ma_dvi == "641" || _nsd.ma_dvi == "642" || _nsd.ma_dvi == "650" || _nsd.ma_dvi == "651" || _nsd.ma_dvi == "640" || _nsd.ma_dvi == "641" || _nsd.ma_dvi == "642" || _nsd.ma_dvi == "643")
            {
                ldt_in.Columns.Add("loai_bp", typeof(String));
                ldt_in.Columns.Add("dvu", typeof(String));
                ldt_in.Columns.Add("ngay_ht", typeof(String));
            }
            // Units 300 and 990 get quan_huyen, filled by name.
            if (_nsd.ma_dvi == "300" || _nsd.ma_dvi == "990")
            {
                ldt_in.Columns.Add("quan_huyen", typeof(String));
            }
            // Units 840–842 get cty_nhan, filled by name inside a try in the loop.
            if (_nsd.ma_dvi == "840" || _nsd.ma_dvi == "841" || _nsd.ma_dvi == "842")
            {
                ldt_in.Columns.Add("cty_nhan", typeof(String));
            }
            //------------------------------------------------------------
            int li_j = Convert.ToInt32(ldt.Rows.Count);
            // Produces one output row per detail row. li_j is taken once before the loop, which
            // holds because ldt gains no rows here.
            for (int li_i = 0; li_i < li_j; li_i++)
            {
                // For 620, 210 and 120, an empty sokien is set to "1" in ldt itself and not only
                // in the output. The piece total computed later from ldt for unit 620 therefore
                // sees 1 for such rows; for example, sokien values "" and "3" become "1" and "3".
                if ((_nsd.ma_dvi == "620" || _nsd.ma_dvi == "210" || _nsd.ma_dvi == "120"))
                {
                    if (ldt.Rows[li_i]["sokien"].ToString() == "")
                    {
                        ldt.Rows[li_i]["sokien"] = "1";
                    }
                }
                DataRow ldr = ldt_in.NewRow();
                // stt is the 1-based sequence, so the third detail row gets 3.
                ldr[0] = li_i + 1;
                if (_nsd.ma_dvi == "300" || _nsd.ma_dvi == "990")
                {
                    ldr["quan_huyen"] = ldt.Rows[li_i]["quan_huyen"].ToString();
                }
                // Source positions 1 to 5 map directly onto positions 1 to 5 of the output
                // (so_hieu to ghi_chu), so the procedure's column order decides what lands in
                // each.
                ldr[1] = ldt.Rows[li_i][1].ToString();
                ldr[2] = ldt.Rows[li_i][2].ToString();
                ldr[3] = ldt.Rows[li_i][3].ToString();
                ldr[4] = ldt.Rows[li_i][4].ToString();
                ldr[5] = ldt.Rows[li_i][5].ToString();
                // This list mostly mirrors the one that added positions 6 to 11. Because the
                // writes below are by index, any unit passing here needs those columns, including
                // the b_so_cot condition that gated them.
                if (_nsd.ma_dvi == "200" || _nsd.ma_dvi == "210" || _nsd.ma_dvi == "230" || _nsd.ma_dvi == "141" || _nsd.ma_dvi == "148" || _nsd.ma_dvi == "142" ||
                    _nsd.ma_dvi == "250" || _nsd.ma_dvi == "251" || _nsd.ma_dvi == "252" || _nsd.ma_dvi == "253" || _nsd.ma_dvi == "254" || _nsd.ma_dvi == "255" || _nsd.ma_dvi == "531" || _nsd.ma_dvi == "530" || _nsd.ma_dvi == "610" ||
                    _nsd.ma_dvi == "611" || _nsd.ma_dvi == "630" || _nsd.ma_dvi == "631" || _nsd.ma_dvi == "650" || _nsd.ma_dvi == "651" || _nsd.ma_dvi == "260" ||
                    _nsd.ma_dvi == "261" || _nsd.ma_dvi == "262" || _nsd.ma_dvi == "570" || _nsd.ma_dvi == "571" || _nsd.ma_dvi == "572" || _nsd.ma_dvi == "710" || _nsd.ma_dvi == "550" ||
                    _nsd.ma_dvi == "720" || _nsd.ma_dvi == "590" || _nsd.ma_dvi == "730" || _nsd.ma_dvi == "740" || _nsd.ma_dvi == "741" || _nsd.ma_dvi == "743" || _nsd.ma_dvi == "680" || _nsd.ma_dvi == "681" || _nsd.ma_dvi == "682" || _nsd.ma_dvi == "683" || _nsd.ma_dvi == "684" || _nsd.ma_dvi == "685" || _nsd.ma_dvi == "150" ||
                    _nsd.ma_dvi == "260" || _nsd.ma_dvi == "300" || _nsd.ma_dvi == "460" || _nsd.ma_dvi == "360" || _nsd.ma_dvi == "642" || _nsd.ma_dvi == "620" || _nsd.ma_dvi == "320" ||
                    _nsd.ma_dvi == "470" || _nsd.ma_dvi == "380" || _nsd.ma_dvi == "390" || _nsd.ma_dvi == "400" || _nsd.ma_dvi == "401" || _nsd.ma_dvi == "402" || _nsd.ma_dvi == "290" || _nsd.ma_dvi == "420" || _nsd.ma_dvi == "430" || _nsd.ma_dvi == "460" || _nsd.ma_dvi == "310" || _nsd.ma_dvi == "450" ||
                    _nsd.ma_dvi == "190" || _nsd.ma_dvi == "500" || _nsd.ma_dvi == "330" || _nsd.ma_dvi == "331" || _nsd.ma_dvi == "332" || _nsd.ma_dvi == "280" || _nsd.ma_dvi == "340" || _nsd.ma_dvi == "510" ||
                    _nsd.ma_dvi == "660" || _nsd.ma_dvi == "460" || _nsd.ma_dvi == "850" || _nsd.ma_dvi == "210" || _nsd.ma_dvi == "900" || _nsd.ma_dvi == "920" || _nsd.ma_dvi == "580" || _nsd.ma_dvi == "890" || _nsd.ma_dvi == "510" || _nsd.ma_dvi == "350" || _nsd.ma_dvi == "351" || _nsd.ma_dvi == "930" || _nsd.ma_dvi == "130" || _nsd.ma_dvi == "950" || _nsd.ma_dvi == "490" ||
                    _nsd.ma_dvi == "640" || _nsd.ma_dvi == "641" || _nsd.ma_dvi == "642" || _nsd.ma_dvi == "643" || _nsd.ma_dvi == "650" || _nsd.ma_dvi == "651" || _nsd.ma_dvi == "520" || _nsd.ma_dvi == "160" || _nsd.ma_dvi == "170" || _nsd.ma_dvi == "120" ||
                    _nsd.ma_dvi == "710" || _nsd.ma_dvi == "550" || _nsd.ma_dvi == "990" || _nsd.ma_dvi == "803" || _nsd.ma_dvi == "802" || _nsd.ma_dvi == "804" || b_kieu_cty == "740" ||
                    _nsd.ma_dvi == "750" || _nsd.ma_dvi == "780" || _nsd.ma_dvi == "700" || _nsd.ma_dvi == "840" || _nsd.ma_dvi == "841" || _nsd.ma_dvi == "842" || _nsd.ma_dvi == "860" || _nsd.ma_dvi == "861")
                {
                    // Source positions 6 and 7 copy straight across; the remaining four are read
                    // by name.
                    ldr[6] = ldt.Rows[li_i][6].ToString();
                    ldr[7] = ldt.Rows[li_i][7].ToString();
                    ldr[8] = ldt.Rows[li_i]["ten_kh"].ToString();
                    ldr[9] = ldt.Rows[li_i]["ten_nnhan"].ToString();
                    ldr[10] = ldt.Rows[li_i]["dt_nnhan"].ToString();
                    ldr[11] = ldt.Rows[li_i]["loai_thu"].ToString();
                }
                // Fills positions 12 to 15 by index for the units given the second column block;
                // barcode at 16 is left unset in ldt_in.
                if (_nsd.ma_dvi == "650" || _nsd.ma_dvi == "651" || _nsd.ma_dvi == "710" || _nsd.ma_dvi == "550" || _nsd.ma_dvi == "590" || _nsd.ma_dvi == "730" || _nsd.ma_dvi == "740" ||
                    _nsd.ma_dvi == "741" || _nsd.ma_dvi == "743" || _nsd.ma_dvi == "680" || _nsd.ma_dvi == "681" || _nsd.ma_dvi == "682" || _nsd.ma_dvi == "683" || _nsd.ma_dvi == "684" || _nsd.ma_dvi == "685" || _nsd.ma_dvi == "150" ||
                    _nsd.ma_dvi == "260" || _nsd.ma_dvi == "300" || _nsd.ma_dvi == "460" || _nsd.ma_dvi == "360" || _nsd.ma_dvi == "642" || _nsd.ma_dvi == "320" || _nsd.ma_dvi == "620" || _nsd.ma_dvi == "470" || _nsd.ma_dvi == "380" || _nsd.ma_dvi == "390" || _nsd.ma_dvi == "400" || _nsd.ma_dvi == "401" || _nsd.ma_dvi == "402" || _nsd.ma_dvi == "290" ||
                    _nsd.ma_dvi == "420" || _nsd.ma_dvi == "430" || _nsd.ma_dvi == "310" || _nsd.ma_dvi == "450" || _nsd.ma_dvi == "460" || _nsd.ma_dvi == "190" || _nsd.ma_dvi == "500" || _nsd.ma_dvi == "330" || _nsd.ma_dvi == "331" || _nsd.ma_dvi == "332" || _nsd.ma_dvi == "280" || _nsd.ma_dvi == "340" || _nsd.ma_dvi == "510" ||
                    _nsd.ma_dvi == "850" || _nsd.ma_dvi == "210" || _nsd.ma_dvi == "900" || _nsd.ma_dvi == "910" || _nsd.ma_dvi == "920" || _nsd.ma_dvi == "890" || _nsd.ma_dvi == "580" || _nsd.ma_dvi == "610" ||
                    _nsd.ma_dvi == "510" || _nsd.ma_dvi == "350" || _nsd.ma_dvi == "351" || _nsd.ma_dvi == "930" || _nsd.ma_dvi == "130" || _nsd.ma_dvi == "950" || _nsd.ma_dvi == "490" || _nsd.ma_dvi == "640" || _nsd.ma_dvi == "641" || _nsd.ma_dvi == "642" ||
                    _nsd.ma_dvi == "643" || _nsd.ma_dvi == "520" || _nsd.ma_dvi == "160" || _nsd.ma_dvi == "170" || _nsd.ma_dvi == "120" || _nsd.ma_dvi == "710" || _nsd.ma_dvi == "550" || _nsd.ma_dvi == "990" || b_kieu_cty == "740" || _nsd.ma_dvi == "860" || _nsd.ma_dvi == "861" || _nsd.ma_dvi == "840" || _nsd.ma_dvi == "841" || _nsd.ma_dvi == "842")
                {
                    ldr[12] = ldt.Rows[li_i]["dthoai_gui"].ToString();
                    ldr[13] = ldt.Rows[li_i]["tien_thu"].ToString();
                    ldr[14] = ldt.Rows[li_i]["tien_cod"].ToString();
                    ldr[15] = ldt.Rows[li_i]["ttdn"].ToString();
                    // Writes positions 17 and 18 for 620, 210 and 120, matching the loai_bp and
                    // sokien columns added for them.
                    if (_nsd.ma_dvi == "620" || _nsd.ma_dvi == "210" || _nsd.ma_dvi == "120")
                    {
                        ldr[17] = ldt.Rows[li_i]["loai_bp"].ToString();
                        ldr[18] = ldt.Rows[li_i]["sokien"].ToString();
                    }
                    if (_nsd.ma_dvi == "590")
                    {
                        ldr[17] = ldt.Rows[li_i]["loai_bp"].ToString();
                    }
                }
                if (_nsd.ma_dvi == "590")
                {
                    ldr[18] = ldt.Rows[li_i]["dthu"].ToString();
                }
                // Filled by name for the units that received loai_bp, dvu and ngay_ht.
                if (_nsd.ma_dvi == "500" || _nsd.ma_dvi == "490" || _nsd.ma_dvi == "650" || _nsd.ma_dvi == "651" || _nsd.ma_dvi == "640" || _nsd.ma_dvi == "641" || _nsd.ma_dvi == "642" || _nsd.ma_dvi == "643")
                {
                    ldr["loai_bp"] = ldt.Rows[li_i]["loai_bp"].ToString();
                    ldr["dvu"] = ldt.Rows[li_i]["dvu"].ToString();
                    ldr["ngay_ht"] = ldt.Rows[li_i]["ngay_ht"].ToString();
                }
                if (_nsd.ma_dvi == "840" || _nsd.ma_dvi == "841" || _nsd.ma_dvi == "842")
                {
                    // The empty catch makes cty_nhan optional in the source: if reading it fails,
                    // the output column stays unset.
                    try
                    {
                        ldr["cty_nhan"] = ldt.Rows[li_i]["cty_nhan"].ToString();
                    }
                    catch
                    {
                    }
                }
                // AcceptChanges after each add marks the rows unchanged, so ldt_in carries no
                // pending-add state into the copy below.
                ldt_in.Rows.Add(ldr);
                ldt_in.AcceptChanges();

            }

            // ==========================
            //PBP560
            if (_nsd.ma_dvi == "560")
            {
                // Unit 560 and the next three branches skip ldt_in and print a copy of the raw
                // detail table, edited in place first; only the final else uses the reshaped
                // table. Because this is an else-if chain, 560 is tested first.
                for (int s = 0; s < ldt.Rows.Count; s++)
                {
                    // Overwrites source column 0 with the 1-based sequence as text.
                    ldt.Rows[s][0] = (s + 1).ToString();
                }
                ldt1 = ldt.Copy();
            }
            else if ((_nsd.ma_dvi == "740" || _nsd.ma_dvi == "741" || _nsd.ma_dvi == "743") && dr_mau.SelectedIndex == 1)
            {
                // For 740, 741 and 743 with sample index 1, so_hieu itself is wrapped in asterisks
                // (12345 becomes *12345*), the same form used for the header barcode.
                for (int s = 0; s < ldt.Rows.Count; s++)
                {
                    ldt.Rows[s]["so_hieu"] = "*" + ldt.Rows[s]["so_hieu"].ToString() + "*";
                }
                ldt1 = ldt.Copy();
            }
            else if (_nsd.ma_dvi == "300" && dr_mau.SelectedIndex == 1)
            {
                // Unit 300 with sample index 1 keeps so_hieu unchanged and puts the wrapped value
                // in a new barcode column; the empty catch skips rows where setting it fails.
                ldt.Columns.Add("barcode", typeof(String));
                for (int s = 0; s < ldt.Rows.Count; s++)
                {
                    try
                    {
                        ldt.Rows[s]["barcode"] = "*" + ldt.Rows[s]["so_hieu"].ToString() + "*";
                    }
                    catch
                    {
                    }
                }
                ldt1 = ldt.Copy();
            }
            else if (_nsd.ma_dvi == "860" || _nsd.ma_dvi == "861" || _nsd.ma_dvi == "840" || _nsd.ma_dvi == "841" || _nsd.ma_dvi == "842")
            {
                // Units 840–842, 860 and 861 take this path whatever the sample index: stt is
                // renumbered and a wrapped barcode column is added, and the reshaped table built
                // for them is not printed.
                ldt.Columns.Add("barcode", typeof(String));
                for (int s = 0; s < ldt.Rows.Count; s++)
                {
                    try
                    {
                        ldt.Rows[s]["stt"] = (s + 1);
                        ldt.Rows[s]["barcode"] = "*" + ldt.Rows[s]["so_hieu"].ToString() + "*";
                    }
                    catch
                    {
                    }
                }
                ldt1 = ldt.Copy();
            }
            else ldt1 = ldt_in.Copy();
            // Names the detail table BK inside lds; the header table follows as CH.
            ldt1.TableName = "BK";
            lds.Tables.Add(ldt1);
            //==========================

            String ls_ma_dtac = ma_dtac.Text;
            // The header table has five fixed columns, then unit-dependent ones, then ten_bke,
            // ngay_dk_den and nsd. The position of those last three varies, so they are filled by
            // name.
            DataTable ldt_ch = new DataTable();
            ldt_ch.TableName = "CH";
            ldt_ch.Columns.Add("tinh", typeof(String));
            ldt_ch.Columns.Add("tong", typeof(String));
            ldt_ch.Columns.Add("ngay_ht", typeof(String));
            ldt_ch.Columns.Add("ten_dvi", typeof(String));
            ldt_ch.Columns.Add("ten_bc", typeof(String));
            if (_nsd.ma_dvi == "200" || _nsd.ma_dvi == "210")
            {
                // Units 200 and 210 get nv_phat right after ten_bc, at position 5.
                ldt_ch.Columns.Add("nv_phat", typeof(String));
            }
            // Header totals block, gated on b_so_cot 1 like the detail block. It is filled by
            // index at positions 5 to 11 under the matching condition further down, so the two
            // conditions must stay in step.
            if (b_so_cot == 1 && (_nsd.ma_dvi == "560" || _nsd.ma_dvi == "141" || _nsd.ma_dvi == "230" || _nsd.ma_dvi == "148" || _nsd.ma_dvi == "142" || _nsd.ma_dvi == "250" || _nsd.ma_dvi == "251" ||
                _nsd.ma_dvi == "252" || _nsd.ma_dvi == "253" || _nsd.ma_dvi == "254" || _nsd.ma_dvi == "255" || _nsd.ma_dvi == "531" || _nsd.ma_dvi == "530" || _nsd.ma_dvi == "610" ||
                _nsd.ma_dvi == "611" || _nsd.ma_dvi == "630" || _nsd.ma_dvi == "631" || _nsd.ma_dvi == "650" || _nsd.ma_dvi == "651" || _nsd.ma_dvi == "260" || _nsd.ma_dvi == "261" ||
                _nsd.ma_dvi == "262" || _nsd.ma_dvi == "570" || _nsd.ma_dvi == "571" || _nsd.ma_dvi == "572" || _nsd.ma_dvi == "710" || _nsd.ma_dvi == "550" || _nsd.ma_dvi == "720" || _nsd.ma_dvi == "590" ||
                _nsd.ma_dvi == "730" || _nsd.ma_dvi == "740" || _nsd.ma_dvi == "741" || _nsd.ma_dvi == "743" || _nsd.ma_dvi == "680" || _nsd.ma_dvi == "681" || _nsd.ma_dvi == "682" || _nsd.ma_dvi == "683" || _nsd.ma_dvi == "684" || _nsd.ma_dvi == "685" || _nsd.ma_dvi == "150" ||
                _nsd.ma_dvi == "260" || _nsd.ma_dvi == "300" || _nsd.ma_dvi == "460" || _nsd.ma_dvi == "360" || _nsd.ma_dvi == "300" || _nsd.ma_dvi == "642" || _nsd.ma_dvi == "320" || _nsd.ma_dvi == "620" || _nsd.ma_dvi == "470" ||
                _nsd.ma_dvi == "380" || _nsd.ma_dvi == "390" || _nsd.ma_dvi == "400" || _nsd.ma_dvi == "401" || _nsd.ma_dvi == "402" || _nsd.ma_dvi == "290" || _nsd.ma_dvi == "420" || _nsd.ma_dvi == "430" || _nsd.ma_dvi == "310" || _nsd.ma_dvi == "450" ||
                _nsd.ma_dvi == "460" || _nsd.ma_dvi == "190" || _nsd.ma_dvi == "500" || _nsd.ma_dvi == "330" || _nsd.ma_dvi == "331" || _nsd.ma_dvi == "332" || _nsd.ma_dvi == "280" || _nsd.ma_dvi == "340" || _nsd.ma_dvi == "510" ||
                _nsd.ma_dvi == "660" || _nsd.ma_dvi == "460" || _nsd.ma_dvi == "850" || _nsd.ma_dvi == "210" || _nsd.ma_dvi == "920" || _nsd.ma_dvi == "900" || _nsd.ma_dvi == "910" || _nsd.ma_dvi == "890" || _nsd.ma_dvi == "510" ||
                _nsd.ma_dvi == "350" || _nsd.ma_dvi == "351" || _nsd.ma_dvi == "930" || _nsd.ma_dvi == "130" || _nsd.ma_dvi == "950" || _nsd.ma_dvi == "490" || _nsd.ma_dvi == "640" || _nsd.ma_dvi == "641" || _nsd.ma_dvi == "642" ||
                _nsd.ma_dvi == "643" || _nsd.ma_dvi == "650" || _nsd.ma_dvi == "651" || _nsd.ma_dvi == "520" || _nsd.ma_dvi == "160" || _nsd.ma_dvi == "170" || _nsd.ma_dvi == "120" || _nsd.ma_dvi == "710" || _nsd.ma_dvi == "550" || _nsd.ma_dvi == "990" || b_kieu_cty == "740" || _nsd.ma_dvi == "780" ||
                _nsd.ma_dvi == "700" || _nsd.ma_dvi == "840" || _nsd.ma_dvi == "841" || _nsd.ma_dvi == "842" || _nsd.ma_dvi == "860" || _nsd.ma_dvi == "861"))
            {
                // For unit 620 the positions are so_bke 5, tong_kl 6, tong_sl 7, dtac 8, barcode
                // 9, tong_cod 10 and tong_kien 11.
                ldt_ch.Columns.Add("so_bke", typeof(String));
                ldt_ch.Columns.Add("tong_kl", typeof(String));
                ldt_ch.Columns.Add("tong_sl", typeof(String));
                ldt_ch.Columns.Add("dtac", typeof(String));
                ldt_ch.Columns.Add("barcode", typeof(String));
                if (_nsd.ma_dvi == "620")
                {
                    ldt_ch.Columns.Add("tong_cod", typeof(String));
                    ldt_ch.Columns.Add("tong_kien", typeof(String));
                }

            }
            // Units 650, 651 and 640 get tong_thu and tong_cod. Unit 620, the only other one
            // adding tong_cod, is not in these lists, so no duplicate column arises.
            if (_nsd.ma_dvi == "650" || _nsd.ma_dvi == "651")
            {
                ldt_ch.Columns.Add("tong_thu", typeof(String));
                ldt_ch.Columns.Add("tong_cod", typeof(String));
            }
            if (_nsd.ma_dvi == "640")
            {
                ldt_ch.Columns.Add("tong_thu", typeof(String));
                ldt_ch.Columns.Add("tong_cod", typeof(String));
            }
            // Added for every unit and written by name below.
            ldt_ch.Columns.Add("ten_bke", typeof(String));
            ldt_ch.Columns.Add("ngay_dk_den", typeof(String));
            ldt_ch.Columns.Add("nsd", typeof(String));
            if (_nsd.ma_dvi == "210")
            {
                // Unit 210 header counts, filled from the third result table.
                ldt_ch.Columns.Add("bill_cod", typeof(int));
                ldt_ch.Columns.Add("bill_ht", typeof(int));
                ldt_ch.Columns.Add("bill_th", typeof(int));
                ldt_ch.Columns.Add("kvuc_bta", typeof(String));
            }
            if (_nsd.ma_dvi == "750")
            {
                // Only unit 750 gets ghi_chu; its text depends on the partner value.
                ldt_ch.Columns.Add("ghi_chu", typeof(String));
            }
            //------------------------------------------------------------
            ldt_ch.Rows.Add();
            // Positions 0 to 4 are common to all units: tinh holds the partner code from ma_dtac,
            // tong the detail row count, then the ngay_ht text, the unit name and a fixed title.
            ldt_ch.Rows[0][0] = ls_ma_dtac;
            ldt_ch.Rows[0][1] = ldt.Rows.Count;
            ldt_ch.Rows[0][2] = ngay_ht.Text;
            ldt_ch.Rows[0][3] = _nsd.ten_dvi;
            ldt_ch.Rows[0][4] = "BẢN KÊ ĐỐI TÁC";
            try
            {
                // For 330 and 331 the title is replaced by ten_nsd from the second result table;
                // if that table or row is absent, the empty catch keeps the fixed title.
                if (_nsd.ma_dvi == "330" || _nsd.ma_dvi == "331")
                {
                    ldt_ch.Rows[0][4] = lds1.Tables[1].Rows[0]["ten_nsd"].ToString();
                }
            }
            catch { }
            // Writes by index into positions 5 to 11, so the unit must have had the totals block
            // added above.
            if (b_so_cot == 1 && (_nsd.ma_dvi == "560" || _nsd.ma_dvi == "141" || _nsd.ma_dvi == "230" || _nsd.ma_dvi == "142" || _nsd.ma_dvi == "148" || _nsd.ma_dvi == "251" || _nsd.ma_dvi == "250" ||
                _nsd.ma_dvi == "252" || _nsd.ma_dvi == "253" || _nsd.ma_dvi == "254" || _nsd.ma_dvi == "255" || _nsd.ma_dvi == "530" || _nsd.ma_dvi == "531" || _nsd.ma_dvi == "610" || _nsd.ma_dvi == "611" ||
                _nsd.ma_dvi == "630" || _nsd.ma_dvi == "631" || _nsd.ma_dvi == "650" || _nsd.ma_dvi == "651" || _nsd.ma_dvi == "260" || _nsd.ma_dvi == "261" || _nsd.ma_dvi == "262" || _nsd.ma_dvi == "570" ||
                _nsd.ma_dvi == "571" || _nsd.ma_dvi == "572" || _nsd.ma_dvi == "720" || _nsd.ma_dvi == "590" || _nsd.ma_dvi == "730" || _nsd.ma_dvi == "740" || _nsd.ma_dvi == "741" || _nsd.ma_dvi == "743" || _nsd.ma_dvi == "680" || _nsd.ma_dvi == "681" || _nsd.ma_dvi == "682" || _nsd.ma_dvi == "683" || _nsd.ma_dvi == "684" || _nsd.ma_dvi == "685" || _nsd.ma_dvi == "150" ||
                _nsd.ma_dvi == "260" || _nsd.ma_dvi == "300" || _nsd.ma_dvi == "460" || _nsd.ma_dvi == "360" || _nsd.ma_dvi == "642" || _nsd.ma_dvi == "320" || _nsd.ma_dvi == "620" || _nsd.ma_dvi == "470" ||
                _nsd.ma_dvi == "380" || _nsd.ma_dvi == "390" || _nsd.ma_dvi == "400" || _nsd.ma_dvi == "401" || _nsd.ma_dvi == "402" || _nsd.ma_dvi == "290" || _nsd.ma_dvi == "420" || _nsd.ma_dvi == "430" || _nsd.ma_dvi == "310" || _nsd.ma_dvi == "450" ||
                _nsd.ma_dvi == "190" || _nsd.ma_dvi == "500" || _nsd.ma_dvi == "330" || _nsd.ma_dvi == "331" || _nsd.ma_dvi == "332" || _nsd.ma_dvi == "280" || _nsd.ma_dvi == "340" || _nsd.ma_dvi == "660" ||
                _nsd.ma_dvi == "460" || _nsd.ma_dvi == "850" || _nsd.ma_dvi == "210" || _nsd.ma_dvi == "900" || _nsd.ma_dvi == "920" || _nsd.ma_dvi == "910" || _nsd.ma_dvi == "890" || _nsd.ma_dvi == "510" ||
                _nsd.ma_dvi == "350" || _nsd.ma_dvi == "351" || _nsd.ma_dvi == "930" || _nsd.ma_dvi == "130" || _nsd.ma_dvi == "950" || _nsd.ma_dvi == "490" || _nsd.ma_dvi == "640" || _nsd.ma_dvi == "641" || _nsd.ma_dvi == "642" ||
                _nsd.ma_dvi == "643" || _nsd.ma_dvi == "650" || _nsd.ma_dvi == "651" || _nsd.ma_dvi == "520" || _nsd.ma_dvi == "160" || _nsd.ma_dvi == "170" || _nsd.ma_dvi == "120" || _nsd.ma_dvi == "710" || _nsd.ma_dvi == "550" || b_kieu_cty == "740" || _nsd.ma_dvi == "990" || _nsd.ma_dvi == "780" || _nsd.ma_dvi == "700" || _nsd.ma_dvi == "860" || _nsd.ma_dvi == "861" || _nsd.ma_dvi == "840" || _nsd.ma_dvi == "841" || _nsd.ma_dvi == "842"))
            {
                ldt_ch.Rows[0][5] = b_so_bke;
                // tong_kl is the Fn_TIM_TONG result over the kluong column of the detail table;
                // tong_sl is the detail row count.
                ldt_ch.Rows[0][6] = bang.Fn_TIM_TONG(ldt, "kluong");
                ldt_ch.Rows[0][7] = ldt.Rows.Count;
                try
                {
                    ldt_ch.Rows[0][8] = ls_ma_dtac;
                    // The list number wrapped in asterisks, so 123 becomes *123*.
                    ldt_ch.Rows[0][9] = "*" + b_so_bke + "*";
                }
                catch { }
                if (_nsd.ma_dvi == "620")
                {
                    // Unit 620 totals are taken over ldt after the loop has defaulted empty sokien
                    // values to "1".
                    ldt_ch.Rows[0][10] = bang.Fn_TIM_TONG(ldt, "tien_cod");
                    ldt_ch.Rows[0][11] = bang.Fn_TIM_TONG(ldt, "sokien");
                }
            }
            // Filled by name, so the varying column position of ten_bke and ngay_dk_den does not
            // matter.
            ldt_ch.Rows[0]["ten_bke"] = ls_ten_ctu;
            ldt_ch.Rows[0]["ngay_dk_den"] = ls_ngay_dk_den;
            try
            {
                // nsd comes from the first detail row, which exists because an empty result
                // returned earlier; the empty catch leaves it unset if the column is absent.
                ldt_ch.Rows[0]["nsd"] = ldt.Rows[0]["nsd"].ToString();
            }
            catch { }
            if (_nsd.ma_dvi == "210")
            {
                // Unit 210 reads row 0 of the third result table with no handler, so its
                // procedures are expected to return that table; otherwise the exception leaves the
                // method before any output.
                ldt_ch.Rows[0]["bill_cod"] = lds1.Tables[2].Rows[0]["bill_cod"].ToString();
                ldt_ch.Rows[0]["bill_ht"] = lds1.Tables[2].Rows[0]["bill_ht"].ToString();
                ldt_ch.Rows[0]["bill_th"] = lds1.Tables[2].Rows[0]["bill_th"].ToString();
                ldt_ch.Rows[0]["kvuc_bta"] = lds1.Tables[2].Rows[0]["kvuc_bta"].ToString();
            }
            if (_nsd.ma_dvi == "750")
            {
                // For unit 750 the note is set only when the partner value is exactly "EMS"; any
                // other value gives an empty note.
                if (ma_dtac.Value.ToString() == "EMS")
                {
                    ldt_ch.Rows[0]["ghi_chu"] = "(Bảng kê đã bao gồm VAT + PPXD)";
                }
                else
                {
                    ldt_ch.Rows[0]["ghi_chu"] = "";
                }
            }
            // lds now holds BK followed by CH, the only data passed to every output path.
            lds.Tables.Add(ldt_ch);
            //------------------------------------------
            String ls_bc = "bd3_dtac";
            try
            {
                // The report base name comes from a lookup; any failure, including a lookup with
                // no rows, keeps "bd3_dtac".
                DataTable ldt4 = dbsql.Fdt_LKE("BD3_DTAC", "PBP_KIEU_BC");
                ls_bc = ldt4.Rows[0]["ten_bc"].ToString();
            }
            catch
            {
            }
            //-----------------------------------------
            if (dr_mau.Visible)
            {
                try
                {
                    String ls_dr_mau = dr_mau.SelectedIndex.ToString();
                    // A visible sample list with a non-zero index appends that index, so index 2
                    // gives bd3_dtac_2; ".xml" or ".rpt" is added later depending on the output
                    // mode.
                    if (ls_dr_mau != "0") ls_bc = ls_bc + "_" + ls_dr_mau;
                }
                catch { }
            }
            //-----------------------------------------
            String ls_export = "";
            if (b_kieu_in == "E")
            {
                try
                {
                    // Page offsets are parsed from the session fields ten_db and ten_dbo. A parse
                    // failure keeps 0 for the failing field and any after it, so "5" and "x" give
                    // top 5, left 0.
                    float fTop = 0, fLeft = 0;
                    try
                    {
                        fTop = float.Parse(_nsd.ten_db);
                        fLeft = float.Parse(_nsd.ten_dbo);
                    }
                    catch { }
                    // Exports from the .xml template into the output/ folder, with ls_export
                    // passed by reference.
                    c_excelmau.InputExcel(lds, ls_bc + ".xml", @"output/", ref ls_export, _nsd.ten_sv, fTop, fLeft, 0, 0);
                }
                catch (Exception ex) { MessageBox.Show(ex.Message); }
            }
            else if (b_kieu_in == "I")
            {
                try
                {
                    float fTop = 0, fLeft = 0;
                    try
                    {
                        fTop = float.Parse(_nsd.ten_db);
                        fLeft = float.Parse(_nsd.ten_dbo);
                    }
                    catch { }
                    // Same inputs as the export path, but sent to print.
                    c_excelmau.PrintExcel(lds, ls_bc + ".xml", @"output/", ref ls_export, _nsd.ten_sv, fTop, fLeft, 0, 0);
                }
                catch (Exception ex) { MessageBox.Show(ex.Message); }
            }
            else
            {
                QuameFen.BC_KT f = new BC_KT(lds, ls_bc + ".rpt", "");
                f.Show();
            }
        }
    }
}
