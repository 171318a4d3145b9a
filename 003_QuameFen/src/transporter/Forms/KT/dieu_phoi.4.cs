/*
 * Builds a partner manifest for one sheet number b_so_bke. It runs CPN_DTAC_BK_CT_DPHOI and turns
 * the first result table into a detail table whose columns depend on the session's se.ma_dvi and
 * on b_so_cot. It then builds a one-row header table of labels and totals. Both tables go into one
 * DataSet, named BK and CH, and b_kieu_in sends that DataSet to an Excel export, an Excel print or
 * a BC_KT report. Detail rows come either from a rebuilt table temp2 or, for a few ma_dvi codes,
 * from the procedure's own rows with numbering or asterisk-wrapped codes added. Nothing is
 * produced when the query throws or returns no rows.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Cthuvien;
using ControlTmp;
using QuameFen;

namespace transporter.Forms.KT
{
    public partial class dieu_phoi : fnhap
    {
        #region *** In bảng kê đối tác ***
        /// <summary>
        /// b_kieu_in picks the output ("E" export, "I" print, anything else the report form).
        /// b_so_cot must be 1 for the wider column sets to be added. b_so_bke is the sheet number
        /// passed as the last query parameter and shown in the header.
        /// </summary>
        private void bd3_doitac(string b_kieu_in, int b_so_cot, string b_so_bke)
        {
            // Every branch below is keyed on se.ma_dvi from this session object, so the same sheet
            // prints with different columns per branch code.
            se.se_nsd se = Cthuvien.se.Fse_KTRA();
            DataSet ds = new DataSet();
            DataSet s = new DataSet();
            DataTable source = new DataTable();
            DataTable destination = new DataTable();
            string b_ten_ctu = ten_ctu.Text;
            string b_ngay_dk_den = ngay_dk_den.Text;
            // Positional parameters for the procedure; only the last one varies here, carrying the
            // sheet number.
            object[] pas1 = new object[] { "", "0", "0", "0", "", "1", "", b_so_bke };

            try
            {
                string sback1 = "CPN_DTAC_BK_CT_DPHOI";
                // Only Tables[0] is required. Tables[1] is read later for 330 and 331, and
                // Tables[2] for 210, so the procedure must return those extra tables for those
                // codes.
                s = dbsql.Fds_LKE(pas1, sback1);
                source = s.Tables[0];
                // An empty result stops the method with a message and no output, so every later
                // source.Rows[0] access can rely on at least one row.
                if (source.Rows.Count == 0)
                {
                    MessageBox.Show("Không có số liệu");
                    return;
                }
            }
            catch (Exception ex)
            {
                // A failing query is shown to the user and ends the method without building
                // anything.
                MessageBox.Show("Lỗi: " + ex.Message);
                return;
            }

            // temp2 is the rebuilt detail table; its six base columns take indexes 0 to 5, and
            // every optional group below appends after them.
            DataTable temp2 = new DataTable();
            temp2.Columns.Add("stt", typeof(string));
            temp2.Columns.Add("so_hieu", typeof(string));
            temp2.Columns.Add("ma_kh", typeof(string));
            temp2.Columns.Add("kluong", typeof(string));
            temp2.Columns.Add("tinh", typeof(string));
            temp2.Columns.Add("ghi_chu", typeof(string));
            // Six extra columns are added only when the branch is in this list (or b_kieu_cty is
            // "740") and b_so_cot is 1; they become indexes 6 to 11 because they follow the base
            // six.
            if ((se.ma_dvi == "200" || se.ma_dvi == "141" || se.ma_dvi == "148" || se.ma_dvi == "142" || se.ma_dvi == "210" || se.ma_dvi == "230" || se.ma_dvi == "250" || se.ma_dvi == "251" || se.ma_dvi == "252" || se.ma_dvi == "253" || se.ma_dvi == "254" || se.ma_dvi == "255" || se.ma_dvi == "530" || se.ma_dvi == "531" || se.ma_dvi == "610" || se.ma_dvi == "611" || se.ma_dvi == "630" || se.ma_dvi == "631" || se.ma_dvi == "650" || se.ma_dvi == "651" || se.ma_dvi == "260" || se.ma_dvi == "261" || se.ma_dvi == "262" || se.ma_dvi == "570" || se.ma_dvi == "571" || se.ma_dvi == "572" || se.ma_dvi == "710" || se.ma_dvi == "550" || se.ma_dvi == "550" || se.ma_dvi == "720" || se.ma_dvi == "590" || se.ma_dvi == "730" || se.ma_dvi == "740" || se.ma_dvi == "741" || se.ma_dvi == "743" || se.ma_dvi == "680" || se.ma_dvi == "681" || se.ma_dvi == "682" || se.ma_dvi == "683" || se.ma_dvi == "684" || se.ma_dvi == "685" || se.ma_dvi == "150" || se.ma_dvi == "260" || se.ma_dvi == "300" || se.ma_dvi == "460" || se.ma_dvi == "360" || se.ma_dvi == "642" || se.ma_dvi == "320" || se.ma_dvi == "340" || se.ma_dvi == "620" || se.ma_dvi == "470" || se.ma_dvi == "380" || se.ma_dvi == "390" || se.ma_dvi == "400" || se.ma_dvi == "401" || se.ma_dvi == "402" || se.ma_dvi == "290" || se.ma_dvi == "420" || se.ma_dvi == "430" || se.ma_dvi == "310" || se.ma_dvi == "450" || se.ma_dvi == "460" || se.ma_dvi == "190" || se.ma_dvi == "500" || se.ma_dvi == "460" || se.ma_dvi == "330" || se.ma_dvi == "331" || se.ma_dvi == "332" || se.ma_dvi == "280" || se.ma_dvi == "510" || se.ma_dvi == "660" || se.ma_dvi == "460" || se.ma_dvi == "850" || se.ma_dvi == "210" || se.ma_dvi == "900" || se.ma_dvi == "910" || se.ma_dvi == "920" || se.ma_dvi == "890" || se.ma_dvi == "580" || se.ma_dvi == "610" || se.ma_dvi == "510" || se.ma_dvi == "350" || se.ma_dvi == "351" || se.ma_dvi == "190" || se.ma_dvi == "930" || se.ma_dvi == "130" || se.ma_dvi == "950" || se.ma_dvi == "490" || se.ma_dvi == "640" || se.ma_dvi == "641" || se.ma_dvi == "642" || se.ma_dvi == "650" || se.ma_dvi == "651" || se.ma_dvi == "520" || se.ma_dvi == "160" || se.ma_dvi == "170" || se.ma_dvi == "120" || se.ma_dvi == "710" || se.ma_dvi == "550" || se.ma_dvi == "990" || se.ma_dvi == "802" || se.ma_dvi == "804" || se.ma_dvi == "803" || b_kieu_cty == "740" || se.ma_dvi == "750" || se.ma_dvi == "780" || se.ma_dvi == "700" || se.ma_dvi == "840" || se.ma_dvi == "841" || se.ma_dvi == "842" || se.ma_dvi == "860" || se.ma_dvi == "861") && b_so_cot == 1)
            {
                temp2.Columns.Add("bill_dtac", typeof(string));
                temp2.Columns.Add("dchi", typeof(string));
                temp2.Columns.Add("ten_kh", typeof(string));
                temp2.Columns.Add("ten_nnhan", typeof(string));
                temp2.Columns.Add("dt_nnhan", typeof(string));
                temp2.Columns.Add("loai_thu", typeof(string));
            }

            // When this group follows the previous one it occupies indexes 12 to 16; ttdn and
            // barcode are int columns, so any value written to them must convert to an integer.
            if (se.ma_dvi == "650" || se.ma_dvi == "651" || se.ma_dvi == "710" || se.ma_dvi == "550" || se.ma_dvi == "590" || se.ma_dvi == "730" || se.ma_dvi == "740" || se.ma_dvi == "741" || se.ma_dvi == "743" || se.ma_dvi == "680" || se.ma_dvi == "681" || se.ma_dvi == "682" || se.ma_dvi == "683" || se.ma_dvi == "684" || se.ma_dvi == "685" || se.ma_dvi == "150" || se.ma_dvi == "260" || se.ma_dvi == "300" || se.ma_dvi == "360" || se.ma_dvi == "642" || se.ma_dvi == "320" || se.ma_dvi == "620" || se.ma_dvi == "470" || se.ma_dvi == "380" || se.ma_dvi == "390" || se.ma_dvi == "400" || se.ma_dvi == "401" || se.ma_dvi == "402" || se.ma_dvi == "290" || se.ma_dvi == "420" || se.ma_dvi == "430" || se.ma_dvi == "310" || se.ma_dvi == "450" || se.ma_dvi == "460" || se.ma_dvi == "190" || se.ma_dvi == "500" || se.ma_dvi == "330" || se.ma_dvi == "331" || se.ma_dvi == "332" || se.ma_dvi == "280" || se.ma_dvi == "340" || se.ma_dvi == "510" || se.ma_dvi == "850" || se.ma_dvi == "210" || se.ma_dvi == "900" || se.ma_dvi == "910" || se.ma_dvi == "920" || se.ma_dvi == "890" || se.ma_dvi == "580" || se.ma_dvi == "610" || se.ma_dvi == "510" || se.ma_dvi == "350" || se.ma_dvi == "351" || se.ma_dvi == "190" || se.ma_dvi == "930" || se.ma_dvi == "130" || se.ma_dvi == "950" || se.ma_dvi == "490" || se.ma_dvi == "640" || se.ma_dvi == "641" || se.ma_dvi == "642" || se.ma_dvi == "520" || se.ma_dvi == "160" || se.ma_dvi == "170" || se.ma_dvi == "120" || se.ma_dvi == "710" || se.ma_dvi == "550" || se.ma_dvi == "990" || se.ma_dvi == "80" || se.ma_dvi == "803" || se.ma_dvi == "804" || b_kieu_cty == "740" || se.ma_dvi == "860" || se.ma_dvi == "861")
            {
                temp2.Columns.Add("dthoai_gui", typeof(string));
                temp2.Columns.Add("tien_thu", typeof(string));
                temp2.Columns.Add("tien_cod", typeof(string));
                temp2.Columns.Add("ttdn", typeof(int));
                temp2.Columns.Add("barcode", typeof(int));
            }

            // These codes get a piece-type column and a piece count after the COD group.
            if (se.ma_dvi == "620" || se.ma_dvi == "210" || se.ma_dvi == "120" || se.ma_dvi == "860" || se.ma_dvi == "861")
            {
                temp2.Columns.Add("loai_bp", typeof(string));
                temp2.Columns.Add("sokien", typeof(int));
            }

            if (se.ma_dvi == "590")
            {
                temp2.Columns.Add("dthu", typeof(int));
            }

            // Adds service-type, service and date columns by name; they are filled by name later,
            // so their position does not matter.
            if (se.ma_dvi == "500" || se.ma_dvi == "490" || se.ma_dvi == "640" || se.ma_dvi == "641" || se.ma_dvi == "642" || se.ma_dvi == "650" || se.ma_dvi == "651" || se.ma_dvi == "640" || se.ma_dvi == "641" || se.ma_dvi == "642")
            {
                temp2.Columns.Add("loai_bp", typeof(string));
                temp2.Columns.Add("dvu", typeof(string));
                temp2.Columns.Add("ngay_ht", typeof(string));
            }

            // A district column for 300 and 990, appended last and written by name.
            if (se.ma_dvi == "300" || se.ma_dvi == "990")
            {
                temp2.Columns.Add("quan_huyen", typeof(string));
            }

            int imax1 = source.Rows.Count;
            for (int i = 0; i < imax1; i++)
            {
                // A blank sokien is replaced by "1" in source itself. The copy for 620 and the
                // header total taken from source later therefore see one piece instead of blank,
                // e.g. sokien "", "3" becomes "1", "3".
                if (se.ma_dvi == "620" || se.ma_dvi == "210" || se.ma_dvi == "120")
                {
                    if (source.Rows[i]["sokien"].ToString() == "")
                    {
                        source.Rows[i]["sokien"] = "1";
                    }
                }

                DataRow dr1 = temp2.NewRow();
                // The running number goes into the string column stt, so rows read "1", "2", and
                // so on, in query order.
                dr1[0] = i + 1;
                if (se.ma_dvi == "300" || se.ma_dvi == "990")
                {
                    dr1["quan_huyen"] = source.Rows[i]["quan_huyen"].ToString();
                }
                // Columns 1 to 5 are copied by position, so the procedure's columns 1 to 5 must be
                // so_hieu, ma_kh, kluong, tinh and ghi_chu in that order.
                dr1[1] = source.Rows[i][1].ToString();
                dr1[2] = source.Rows[i][2].ToString();
                dr1[3] = source.Rows[i][3].ToString();
                dr1[4] = source.Rows[i][4].ToString();
                dr1[5] = source.Rows[i][5].ToString();
                // Writes indexes 6 to 11, so it relies on those six columns having been added at
                // those positions by the block that built temp2.
                if (se.ma_dvi == "200" || se.ma_dvi == "210" || se.ma_dvi == "230" || se.ma_dvi == "141" || se.ma_dvi == "148" || se.ma_dvi == "142" || se.ma_dvi == "250" || se.ma_dvi == "251" || se.ma_dvi == "252" || se.ma_dvi == "253" || se.ma_dvi == "254" || se.ma_dvi == "255" || se.ma_dvi == "531" || se.ma_dvi == "530" || se.ma_dvi == "610" || se.ma_dvi == "611" || se.ma_dvi == "630" || se.ma_dvi == "631" || se.ma_dvi == "650" || se.ma_dvi == "651" || se.ma_dvi == "260" || se.ma_dvi == "261" || se.ma_dvi == "262" || se.ma_dvi == "570" || se.ma_dvi == "571" || se.ma_dvi == "572" || se.ma_dvi == "710" || se.ma_dvi == "550" || se.ma_dvi == "720" || se.ma_dvi == "590" || se.ma_dvi == "730" || se.ma_dvi == "740" || se.ma_dvi == "741" || se.ma_dvi == "743" || se.ma_dvi == "680" || se.ma_dvi == "681" || se.ma_dvi == "682" || se.ma_dvi == "683" || se.ma_dvi == "684" || se.ma_dvi == "685" || se.ma_dvi == "150" || se.ma_dvi == "260" || se.ma_dvi == "300" || se.ma_dvi == "460" || se.ma_dvi == "360" || se.ma_dvi == "642" || se.ma_dvi == "320" || se.ma_dvi == "620" || se.ma_dvi == "470" || se.ma_dvi == "380" || se.ma_dvi == "390" || se.ma_dvi == "400" || se.ma_dvi == "401" || se.ma_dvi == "402" || se.ma_dvi == "290" || se.ma_dvi == "420" || se.ma_dvi == "430" || se.ma_dvi == "460" || se.ma_dvi == "310" || se.ma_dvi == "450" || se.ma_dvi == "190" || se.ma_dvi == "500" || se.ma_dvi == "330" || se.ma_dvi == "331" || se.ma_dvi == "332" || se.ma_dvi == "280" || se.ma_dvi == "340" || se.ma_dvi == "510" || se.ma_dvi == "660" || se.ma_dvi == "460" || se.ma_dvi == "850" || se.ma_dvi == "210" || se.ma_dvi == "900" || se.ma_dvi == "920" || se.ma_dvi == "580" || se.ma_dvi == "890" || se.ma_dvi == "510" || se.ma_dvi == "350" || se.ma_dvi == "351" || se.ma_dvi == "930" || se.ma_dvi == "130" || se.ma_dvi == "950" || se.ma_dvi == "490" || se.ma_dvi == "640" || se.ma_dvi == "641" || se.ma_dvi == "642" || se.ma_dvi == "650" || se.ma_dvi == "651" || se.ma_dvi == "520" || se.ma_dvi == "160" || se.ma_dvi == "170" || se.ma_dvi == "120" || se.ma_dvi == "710" || se.ma_dvi == "550" || se.ma_dvi == "990" || se.ma_dvi == "803" || se.ma_dvi == "802" || se.ma_dvi == "804" || b_kieu_cty == "740" || se.ma_dvi == "750" || se.ma_dvi == "780" || se.ma_dvi == "700" || se.ma_dvi == "840" || se.ma_dvi == "841" || se.ma_dvi == "842" || se.ma_dvi == "860" || se.ma_dvi == "861")
                {
                    // bill_dtac and dchi are taken by source position 6 and 7, while the next four
                    // are taken by name.
                    dr1[6] = source.Rows[i][6].ToString();
                    dr1[7] = source.Rows[i][7].ToString();
                    dr1[8] = source.Rows[i]["ten_kh"].ToString();
                    dr1[9] = source.Rows[i]["ten_nnhan"].ToString();
                    dr1[10] = source.Rows[i]["dt_nnhan"].ToString();
                    dr1[11] = source.Rows[i]["loai_thu"].ToString();
                }

                if (se.ma_dvi == "650" || se.ma_dvi == "651" || se.ma_dvi == "710" || se.ma_dvi == "550" || se.ma_dvi == "590" || se.ma_dvi == "730" || se.ma_dvi == "740" || se.ma_dvi == "741" || se.ma_dvi == "743" || se.ma_dvi == "680" || se.ma_dvi == "681" || se.ma_dvi == "682" || se.ma_dvi == "683" || se.ma_dvi == "684" || se.ma_dvi == "685" || se.ma_dvi == "150" || se.ma_dvi == "260" || se.ma_dvi == "300" || se.ma_dvi == "460" || se.ma_dvi == "360" || se.ma_dvi == "642" || se.ma_dvi == "320" || se.ma_dvi == "620" || se.ma_dvi == "470" || se.ma_dvi == "380" || se.ma_dvi == "390" || se.ma_dvi == "400" || se.ma_dvi == "401" || se.ma_dvi == "402" || se.ma_dvi == "290" || se.ma_dvi == "420" || se.ma_dvi == "430" || se.ma_dvi == "310" || se.ma_dvi == "450" || se.ma_dvi == "460" || se.ma_dvi == "190" || se.ma_dvi == "500" || se.ma_dvi == "330" || se.ma_dvi == "331" || se.ma_dvi == "332" || se.ma_dvi == "280" || se.ma_dvi == "340" || se.ma_dvi == "510" || se.ma_dvi == "850" || se.ma_dvi == "210" || se.ma_dvi == "900" || se.ma_dvi == "910" || se.ma_dvi == "920" || se.ma_dvi == "890" || se.ma_dvi == "580" || se.ma_dvi == "610" || se.ma_dvi == "510" || se.ma_dvi == "350" || se.ma_dvi == "351" || se.ma_dvi == "930" || se.ma_dvi == "130" || se.ma_dvi == "950" || se.ma_dvi == "490" || se.ma_dvi == "640" || se.ma_dvi == "641" || se.ma_dvi == "642" || se.ma_dvi == "520" || se.ma_dvi == "160" || se.ma_dvi == "170" || se.ma_dvi == "120" || se.ma_dvi == "710" || se.ma_dvi == "550" || se.ma_dvi == "990" || b_kieu_cty == "740" || se.ma_dvi == "860" || se.ma_dvi == "861")
                {
                    // Indexes 12 to 15 are written by position and must match the order in which
                    // dthoai_gui, tien_thu, tien_cod and ttdn were added; barcode at 16 is left
                    // empty here.
                    dr1[12] = source.Rows[i]["dthoai_gui"].ToString();
                    dr1[13] = source.Rows[i]["tien_thu"].ToString();
                    dr1[14] = source.Rows[i]["tien_cod"].ToString();
                    dr1[15] = source.Rows[i]["ttdn"].ToString();
                    // Piece type and count go to positions 17 and 18, right after the five
                    // COD-group columns.
                    if (se.ma_dvi == "620" || se.ma_dvi == "210" || se.ma_dvi == "120")
                    {
                        dr1[17] = source.Rows[i]["loai_bp"].ToString();
                        dr1[18] = source.Rows[i]["sokien"].ToString();
                    }

                    if (se.ma_dvi == "590")
                    {
                        dr1[17] = source.Rows[i]["loai_bp"].ToString();
                    }
                }

                if (se.ma_dvi == "590")
                {
                    dr1[18] = source.Rows[i]["dthu"].ToString();
                }

                // These three are assigned by column name, so they land correctly wherever the
                // columns sit.
                if (se.ma_dvi == "500" || se.ma_dvi == "490" || se.ma_dvi == "650" || se.ma_dvi == "651" || se.ma_dvi == "640" || se.ma_dvi == "641" || se.ma_dvi == "642")
                {
                    dr1["loai_bp"] = source.Rows[i]["loai_bp"].ToString();
                    dr1["dvu"] = source.Rows[i]["dvu"].ToString();
                    dr1["ngay_ht"] = source.Rows[i]["ngay_ht"].ToString();
                }

                // Each built row is added and committed at once, so temp2 carries no pending row
                // states when it is copied.
                temp2.Rows.Add(dr1);
                temp2.AcceptChanges();
            }

            // For 560, temp2 is discarded and the procedure's own rows are printed. Column 0 is
            // renumbered "1" to "n" in place, so the sheet keeps a clean sequence.
            if (se.ma_dvi == "560")
            {
                for (int i = 0; i < source.Rows.Count; i++)
                {
                    source.Rows[i][0] = (i + 1).ToString();
                }

                destination = source.Copy();
            }
            else if ((se.ma_dvi == "740" || se.ma_dvi == "741" || se.ma_dvi == "743") && dr_mau.SelectedIndex == 1)
            {
                // For 740, 741 and 743 on template index 1, each so_hieu becomes "*" + number +
                // "*", e.g. 12345 becomes *12345*, the delimited form Code 39 barcode fonts
                // expect.
                for (int i = 0; i < source.Rows.Count; i++)
                {
                    source.Rows[i]["so_hieu"] = "*" + source.Rows[i]["so_hieu"].ToString() + "*";
                }

                destination = source.Copy();
            }
            else if (se.ma_dvi == "300" && dr_mau.SelectedIndex == 1)
            {
                // Code 300 on template index 1 keeps the plain so_hieu and adds a separate barcode
                // column holding the delimited form. A row that fails to convert is skipped and
                // keeps a null barcode.
                source.Columns.Add("barcode", typeof(string));
                int i = 0;
                while (i < source.Rows.Count)
                {
                    try
                    {
                        source.Rows[i]["barcode"] = "*" + source.Rows[i]["so_hieu"].ToString() + "*";
                    }
                    catch
                    {
                    }

                    i = i + 1;
                }

                destination = source.Copy();
            }
            else if (se.ma_dvi == "860" || se.ma_dvi == "861")
            {
                //số thứ tự
                source.Columns.Add("barcode", typeof(string));
                // For 860 and 861, on any template, the source rows are renumbered through stt and
                // given a delimited barcode column. The temp2 built for these codes is not used.
                int i = 0;
                while (i < source.Rows.Count)
                {
                    try
                    {
                        source.Rows[i]["stt"] = i + 1;
                        source.Rows[i]["barcode"] = "*" + source.Rows[i]["so_hieu"].ToString() + "*";
                    }
                    catch
                    {
                    }

                    i = i + 1;
                }

                destination = source.Copy();
            }
            else
            {
                // All other branches print the rebuilt temp2. Copy() detaches the result, so later
                // edits to temp2 cannot reach the DataSet.
                destination = temp2.Copy();
            }

            // BK is the name of the detail table inside the DataSet handed to the Excel and report
            // outputs.
            destination.TableName = "BK";
            ds.Tables.Add(destination);
            string ten_dtac = ma_dtac.Text;
            DataTable dt = new DataTable();
            // CH is a single-row header table; its first five columns always exist and are filled
            // by position.
            dt.TableName = "CH";
            dt.Columns.Add("tinh", typeof(string));
            dt.Columns.Add("tong", typeof(string));
            dt.Columns.Add("ngay_ht", typeof(string));
            dt.Columns.Add("ten_dvi", typeof(string));
            dt.Columns.Add("ten_bc", typeof(string));
            if (se.ma_dvi == "200" || se.ma_dvi == "210")
            {
                // nv_phat is added for 200 and 210 but is not filled anywhere in this method.
                dt.Columns.Add("nv_phat", typeof(string));
            }

            // The header gains sheet number, total weight, count, partner and barcode columns
            // under the same kind of branch list, again only when b_so_cot is 1.
            if ((se.ma_dvi == "560" || se.ma_dvi == "141" || se.ma_dvi == "230" || se.ma_dvi == "148" || se.ma_dvi == "142" || se.ma_dvi == "250" || se.ma_dvi == "251" || se.ma_dvi == "252" || se.ma_dvi == "253" || se.ma_dvi == "254" || se.ma_dvi == "255" || se.ma_dvi == "531" || se.ma_dvi == "530" || se.ma_dvi == "610" || se.ma_dvi == "611" || se.ma_dvi == "630" || se.ma_dvi == "631" || se.ma_dvi == "650" || se.ma_dvi == "651" || se.ma_dvi == "260" || se.ma_dvi == "261" || se.ma_dvi == "262" || se.ma_dvi == "570" || se.ma_dvi == "571" || se.ma_dvi == "572" || se.ma_dvi == "710" || se.ma_dvi == "550" || se.ma_dvi == "720" || se.ma_dvi == "590" || se.ma_dvi == "730" || se.ma_dvi == "740" || se.ma_dvi == "741" || se.ma_dvi == "743" || se.ma_dvi == "680" || se.ma_dvi == "681" || se.ma_dvi == "682" || se.ma_dvi == "683" || se.ma_dvi == "684" || se.ma_dvi == "685" || se.ma_dvi == "150" || se.ma_dvi == "260" || se.ma_dvi == "300" || se.ma_dvi == "460" || se.ma_dvi == "360" || se.ma_dvi == "300" || se.ma_dvi == "642" || se.ma_dvi == "320" || se.ma_dvi == "620" || se.ma_dvi == "470" || se.ma_dvi == "380" || se.ma_dvi == "390" || se.ma_dvi == "400" || se.ma_dvi == "401" || se.ma_dvi == "402" || se.ma_dvi == "290" || se.ma_dvi == "420" || se.ma_dvi == "430" || se.ma_dvi == "310" || se.ma_dvi == "450" || se.ma_dvi == "460" || se.ma_dvi == "190" || se.ma_dvi == "500" || se.ma_dvi == "330" || se.ma_dvi == "331" || se.ma_dvi == "332" || se.ma_dvi == "280" || se.ma_dvi == "340" || se.ma_dvi == "510" || se.ma_dvi == "660" || se.ma_dvi == "460" || se.ma_dvi == "850" || se.ma_dvi == "210" || se.ma_dvi == "920" || se.ma_dvi == "900" || se.ma_dvi == "910" || se.ma_dvi == "890" || se.ma_dvi == "510" || se.ma_dvi == "350" || se.ma_dvi == "351" || se.ma_dvi == "930" || se.ma_dvi == "130" || se.ma_dvi == "950" || se.ma_dvi == "490" || se.ma_dvi == "640" || se.ma_dvi == "641" || se.ma_dvi == "642" || se.ma_dvi == "650" || se.ma_dvi == "651" || se.ma_dvi == "520" || se.ma_dvi == "160" || se.ma_dvi == "170" || se.ma_dvi == "120" || se.ma_dvi == "710" || se.ma_dvi == "550" || se.ma_dvi == "990" || b_kieu_cty == "740" || se.ma_dvi == "780" || se.ma_dvi == "700" || se.ma_dvi == "840" || se.ma_dvi == "841" || se.ma_dvi == "842" || se.ma_dvi == "860" || se.ma_dvi == "861") && b_so_cot == 1)
            {
                dt.Columns.Add("so_bke", typeof(string));
                dt.Columns.Add("tong_kl", typeof(string));
                dt.Columns.Add("tong_sl", typeof(string));
                dt.Columns.Add("dtac", typeof(string));
                dt.Columns.Add("barcode", typeof(string));
                if (se.ma_dvi == "620")
                {
                    // Only 620 gets COD and piece totals in the header, matching the sokien
                    // default applied earlier.
                    dt.Columns.Add("tong_cod", typeof(string));
                    dt.Columns.Add("tong_kien", typeof(string));
                }
            }

            if (se.ma_dvi == "650" || se.ma_dvi == "651")
            {
                dt.Columns.Add("tong_thu", typeof(string));
                dt.Columns.Add("tong_cod", typeof(string));
            }

            if (se.ma_dvi == "640")
            {
                dt.Columns.Add("tong_thu", typeof(string));
                dt.Columns.Add("tong_cod", typeof(string));
            }

            // These three always exist and are filled by name, so their position after the
            // optional groups does not matter.
            dt.Columns.Add("ten_bke", typeof(string));
            dt.Columns.Add("ngay_dk_den", typeof(string));
            dt.Columns.Add("nsd", typeof(string));
            if (se.ma_dvi == "210")
            {
                // The three int columns are filled from strings read from the third result table,
                // so those values must convert to integers.
                dt.Columns.Add("bill_cod", typeof(int));
                dt.Columns.Add("bill_ht", typeof(int));
                dt.Columns.Add("bill_th", typeof(int));
                dt.Columns.Add("kvuc_bta", typeof(string));
            }

            if (se.ma_dvi == "750")
            {
                dt.Columns.Add("ghi_chu", typeof(string));
            }

            // A single header row; everything below writes into row 0.
            dt.Rows.Add();
            // The first column, named tinh, actually receives the partner text from ma_dtac.
            dt.Rows[0][0] = ten_dtac;
            // tong is the number of procedure rows, which equals the number of detail rows
            // printed.
            dt.Rows[0][1] = source.Rows.Count;

            dt.Rows[0][2] = ngay_ht.Text;
            dt.Rows[0][3] = se.ten_dvi;
            // Default report title; 330 and 331 replace it with ten_nsd from the second result
            // table, and any failure there keeps the default.
            dt.Rows[0][4] = "BẢN KÊ ĐỐI TÁC";
            try
            {
                if (se.ma_dvi == "330" || se.ma_dvi == "331")
                {
                    dt.Rows[0][4] = s.Tables[1].Rows[0]["ten_nsd"].ToString();
                }
            }
            catch
            {
            }

            // Same gate as the header column block, so the positional writes below run only when
            // those extra columns were added.
            if (((se.ma_dvi == "560" || se.ma_dvi == "141" || se.ma_dvi == "230" || se.ma_dvi == "142" || se.ma_dvi == "148" || se.ma_dvi == "251" || se.ma_dvi == "250" 
                || se.ma_dvi == "252" || se.ma_dvi == "253" || se.ma_dvi == "254" || se.ma_dvi == "255" || se.ma_dvi == "530" 
                || se.ma_dvi == "531" || se.ma_dvi == "610" || se.ma_dvi == "611" || se.ma_dvi == "630" || se.ma_dvi == "631" 
                || se.ma_dvi == "650" || se.ma_dvi == "651" || se.ma_dvi == "260" || se.ma_dvi == "261" || se.ma_dvi == "262" 
                || se.ma_dvi == "570" || se.ma_dvi == "571" || se.ma_dvi == "572" || se.ma_dvi == "720" || se.ma_dvi == "590" 
                || se.ma_dvi == "730" || se.ma_dvi == "740" || se.ma_dvi == "741" || se.ma_dvi == "743" || se.ma_dvi == "680" 
                || se.ma_dvi == "681" || se.ma_dvi == "682" || se.ma_dvi == "683" || se.ma_dvi == "684" || se.ma_dvi == "685" 
                || se.ma_dvi == "150" || se.ma_dvi == "260" || se.ma_dvi == "300" || se.ma_dvi == "460" || se.ma_dvi == "360" 
                || se.ma_dvi == "642" || se.ma_dvi == "320" || se.ma_dvi == "620" || se.ma_dvi == "470" || se.ma_dvi == "380" 
                || se.ma_dvi == "390" || se.ma_dvi == "400" || se.ma_dvi == "401" || se.ma_dvi == "402" || se.ma_dvi == "290" 
                || se.ma_dvi == "420" || se.ma_dvi == "430" || se.ma_dvi == "310" || se.ma_dvi == "450" || se.ma_dvi == "190" 
                || se.ma_dvi == "500" || se.ma_dvi == "330" || se.ma_dvi == "331" || se.ma_dvi == "332" || se.ma_dvi == "280" 
                || se.ma_dvi == "340" || se.ma_dvi == "660" || se.ma_dvi == "460" || se.ma_dvi == "850" || se.ma_dvi == "210" 
                || se.ma_dvi == "900" || se.ma_dvi == "920" || se.ma_dvi == "910" || se.ma_dvi == "890" || se.ma_dvi == "510" 
                || se.ma_dvi == "350" || se.ma_dvi == "351" || se.ma_dvi == "930" || se.ma_dvi == "130" || se.ma_dvi == "950" 
                || se.ma_dvi == "490" || se.ma_dvi == "640" || se.ma_dvi == "641" || se.ma_dvi == "642" || se.ma_dvi == "650" 
                || se.ma_dvi == "651" || se.ma_dvi == "520" || se.ma_dvi == "160" || se.ma_dvi == "170" || se.ma_dvi == "120" 
                || se.ma_dvi == "710" || se.ma_dvi == "550" || b_kieu_cty == "740" || se.ma_dvi == "990" || se.ma_dvi == "780" 
                || se.ma_dvi == "700" || se.ma_dvi == "860")|| se.ma_dvi == "861") && b_so_cot == 1)
            {
                // Index 5 receives the sheet number, index 6 the kluong total from Fn_TIM_TONG and
                // index 7 the row count.
                dt.Rows[0][5] = b_so_bke;

                dt.Rows[0][6] = Cthuvien.bang.Fn_TIM_TONG(source, "kluong");
                dt.Rows[0][7] = source.Rows.Count;

                try
                {
                    dt.Rows[0][8] = ten_dtac;
                    // The sheet number in delimited barcode form, e.g. sheet 12 becomes *12*.
                    dt.Rows[0][9] = "*" + b_so_bke + "*";
                }
                catch
                {
                }

                if (se.ma_dvi == "620")
                {
                    // For 620, indexes 10 and 11 get the values Fn_TIM_TONG derives from tien_cod
                    // and from sokien, after blanks in sokien were set to "1".
                    dt.Rows[0][10] = Cthuvien.bang.Fn_TIM_TONG(source, "tien_cod");
                    dt.Rows[0][11] = Cthuvien.bang.Fn_TIM_TONG(source, "sokien");
                }
            }

            dt.Rows[0]["ten_bke"] = ten_ctu.Text;
            dt.Rows[0]["ngay_dk_den"] = b_ngay_dk_den;
            try
            {
                // The user name comes from the first detail row; if source has no nsd column, the
                // error is swallowed and the field stays empty.
                dt.Rows[0]["nsd"] = source.Rows[0]["nsd"].ToString();
            }
            catch
            {
            }

            if (se.ma_dvi == "210")
            {
                // Not wrapped in a try, so for 210 the procedure must return a third table with at
                // least one row or this throws out of the method.
                dt.Rows[0]["bill_cod"] = s.Tables[2].Rows[0]["bill_cod"].ToString();
                dt.Rows[0]["bill_ht"] = s.Tables[2].Rows[0]["bill_ht"].ToString();
                dt.Rows[0]["bill_th"] = s.Tables[2].Rows[0]["bill_th"].ToString();
                dt.Rows[0]["kvuc_bta"] = s.Tables[2].Rows[0]["kvuc_bta"].ToString();
            }

            if (se.ma_dvi == "750")
            {
                // For 750 the note is set only when the partner value is exactly "EMS"; other
                // partners get an empty note.
                if (ma_dtac.Value.ToString() == "EMS")
                {
                    dt.Rows[0]["ghi_chu"] = "(Bảng kê đã bao gồm VAT + PPXD)";
                }
                else
                {
                    dt.Rows[0]["ghi_chu"] = "";
                }
            }

            // The DataSet now holds BK then CH and is the only input passed to each output path.
            ds.Tables.Add(dt);
            string file_name = "bd3_dtac";
            try
            {
                // The template base name defaults to bd3_dtac and is replaced by ten_bc from
                // PBP_KIEU_BC when the lookup returns a row; any failure keeps the default.
                DataTable dplcc = dbsql.Fdt_LKE("BD3_DTAC", "PBP_KIEU_BC");
                file_name = dplcc.Rows[0]["ten_bc"].ToString();
            }
            catch
            {
            }

            if (dr_mau.Visible)
            {
                try
                {
                    string b_so_mau = dr_mau.SelectedIndex.ToString();
                    // Template index 0 uses the base name, and any other index is appended, e.g.
                    // index 2 turns bd3_dtac into bd3_dtac_2.
                    if (b_so_mau != "0")
                    {
                        file_name = file_name + "_" + b_so_mau;
                    }
                }
                catch
                {
                }
            }

            string file_path1 = "";
            if (b_kieu_in == "E")
            {
                try
                {
                    // h and w come from parsing se.ten_db and se.ten_dbo and stay 0 when either is
                    // not a number; the two footer values are always 0.
                    float h = 0;
                    float w = 0;
                    float h_footer = 0;
                    float w_footer = 0;
                    try
                    {
                        h = float.Parse(se.ten_db);
                        w = float.Parse(se.ten_dbo);
                    }
                    catch
                    {
                    }

                    // Fills the .xml template from the output folder; file_path1 is passed by ref
                    // and receives the path the call sets.
                    c_excelmau.InputExcel(ds, file_name + ".xml", "output/", ref file_path1, se.ten_sv, h, w, h_footer, w_footer);
                }
                catch (Exception ex)
                {
                    // Export errors are only shown; the method ends normally either way.
                    MessageBox.Show(ex.Message);
                }
            }
            else if (b_kieu_in == "I")
            {
                try
                {
                    float h = 0;
                    float w = 0;
                    float h_footer = 0;
                    float w_footer = 0;
                    try
                    {
                        h = float.Parse(se.ten_db);
                        w = float.Parse(se.ten_dbo);
                    }
                    catch
                    {
                    }

                    // Same inputs as the export path, but through PrintExcel.
                    c_excelmau.PrintExcel(ds, file_name + ".xml", "output/", ref file_path1, se.ten_sv, h, w, h_footer, w_footer);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                BC_KT f = new BC_KT(ds, file_name + ".rpt", "");
                f.Show();
            }
        }
        #endregion
    }
}
