/*
 * Builds printable reports from stored-procedure results. Each method reads filters from the
 * form's controls and queries through dbsql. It reshapes the returned rows into a detail table and
 * adds a one-row header table "CH". The combined DataSet then goes either to c_excelmau.InputExcel
 * for Excel output or to a new BC_KT window that shows a .rpt report. The session from se.Fse_KTRA
 * supplies the unit code ma_dvi, which picks the extra columns, the header fields and the template
 * name. The methods share only form controls; bd3_doitac may write ma_dtac.Text back to the form.
 */
using Cthuvien;
using System;
using System.Data;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ClosedXML.Excel;
using ClosedXML;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using DevComponents.DotNetBar;
using Infragistics.Shared;
using Infragistics.Win.UltraWinGrid.ExcelExport;
namespace QuameFen.Forms
{
    public partial class xem_bao_cao_grid : fnhap
    {
        /// <summary>
        /// Builds the partner listing. b_kieu_in "E" exports to Excel; any other value opens the
        /// report window. b_so_cot 2 prints two items per row, while 1 gives one item per row, plus
        /// wide extra columns for the units listed below.
        /// </summary>
        private void bd3_doitac(string b_kieu_in, int b_so_cot)
        {

            // so_den and so_tu become the second and third procedure arguments, and doi_tac the
            // first; all three stay empty unless a branch below sets them.
            string so_den = "", so_tu = "", doi_tac = "";
            se.se_nsd mtin = se.Fse_KTRA();

            int so_tui = 0;
            // "0" means no single-number search; it is replaced by the typed text whenever so_bke
            // is not read as a year-prefixed listing number.
            string so_hieu_tim = "0";
            if (so_bke.Text.Trim() != "")
            {
                try
                {
                    string nam = DateTime.Now.ToString("yyyy");
                    // A listing number must start with the current year. so_den becomes the year
                    // followed by characters 0–3 (the year again), so_tu the year followed by
                    // characters 8–11, and doi_tac everything from index 8 on. Text shorter than
                    // 12 characters throws in Substring, and the catch turns it into a number
                    // search with both bounds reset to "0".
                    if (so_bke.Text.Trim().Substring(0, 4) == nam)
                    {
                        so_den = DateTime.Now.ToString("yyyy") + so_bke.Text.Substring(0, 4);
                        so_tu = DateTime.Now.ToString("yyyy") + so_bke.Text.Substring(8, 4);

                        doi_tac = so_bke.Text.Substring(8);
                    }
                    else
                        if (so_bke.Text.Trim() != "")
                    {
                        so_hieu_tim = so_bke.Text.Trim();
                        so_den = "0"; so_tu = "0";

                    }
                }
                catch
                {
                    so_hieu_tim = so_bke.Text.Trim();
                    so_den = "0"; so_tu = "0";
                }

            }
            else
            {
                // With no listing number, the range comes from the two date boxes converted by
                // chuyen.CNG_CSO, and the partner comes from ma_dtac. A bag number that fails to
                // parse leaves so_tui at 0.
                so_den = chuyen.CNG_CSO(ngay_d.Text); so_tu = chuyen.CNG_CSO(ngay_c.Text);
                doi_tac = ma_dtac.Text;
                try
                {

                    so_tui = int.Parse(tui_so.Text);
                }
                catch
                { }
            }
            // These session unit/user pairs may only print one partner code each, and any other
            // value stops before the query. On the number-search path doi_tac stays empty, so
            // these users get the error there too.
            if (mtin.ma_dvi == "200" & mtin.nsd == "HCM")
            {
                if (doi_tac != "SPXHCM")
                {
                    MessageBox.Show("loi: Doi tac khong hop le :loi");
                    return;
                }
            }
            if (mtin.ma_dvi == "210" & mtin.nsd == "HANOI")
            {
                if (doi_tac != "HANOI")
                {
                    MessageBox.Show("loi: Doi tac khong hop le :loi");
                    return;
                }
            }
            if (mtin.ma_dvi == "210" & mtin.nsd == "BINHMINH")
            {
                if (doi_tac != "BM")
                {
                    MessageBox.Show("loi: Doi tac khong hop le :loi");
                    return;

                }
            }
            DataSet dt = new DataSet();
            DataSet dt_table = new DataSet();
            DataTable bk = new DataTable();
            DataTable bk_ct = new DataTable();
            string co_ma_kh_moi = "";
            // The new-customer filter is sent only while its box is visible; otherwise an empty
            // string goes to the procedure.
            if (ma_kh_moi.Visible) { co_ma_kh_moi = ma_kh_moi.Text; }

            string o_dvu = dvu.Text;
            // A non-empty service code is wrapped as "%," + code + "%", so "X" becomes "%,X%";
            // blank input is sent unchanged.
            if (o_dvu.Trim() != "") o_dvu =  "%," + o_dvu + "%";
            // The procedure reads these nine values by position, so their order must match its
            // parameter list.
            object[] mang = new object[9] { doi_tac, so_den, so_tu, so_tui, ma_nv.Text, kvuc.Value, o_dvu, so_hieu_tim, co_ma_kh_moi };

            try
            {
                // Table 0 holds the detail rows, and an empty result stops with a message. Table 1
                // is optional: its first cell fills ma_dtac only when the user left it blank, and
                // the later name lookups read ma_dtac. The inner catch ignores a missing table 1.
                dt_table = dbsql.Fds_LKE(mang, "CPN_DTAC_BK_CT_1");
                bk = dt_table.Tables[0];
                if (bk.Rows.Count == 0) { MessageBox.Show("Không có số liệu"); return; }
                try
                {
                    if (dt_table.Tables[1].Rows[0][0].ToString() != "")
                    {
                        if (ma_dtac.Text.Trim() == "") { ma_dtac.Text = dt_table.Tables[1].Rows[0][0].ToString(); }
                    }
                }
                catch (Exception) { }
            }
            catch (Exception ex)
            { MessageBox.Show("Lỗi: " + ex.Message); return; }
            // The first six columns always exist; rows copy bk columns 1–5 into them, and stt is
            // renumbered instead of taken from bk column 0.
            DataTable ct = new DataTable();
            ct.Columns.Add("stt", typeof(string));
            ct.Columns.Add("so_hieu", typeof(string));
            ct.Columns.Add("ma_kh", typeof(string));
            ct.Columns.Add("kluong", typeof(string));
            ct.Columns.Add("tinh", typeof(string));
            ct.Columns.Add("ghi_chu", typeof(string));

            // For these units in single-column mode, 18 more columns are added at indexes 6–23.
            // The column order matters because rows are filled by position.
            if ((mtin.ma_dvi == "200" || mtin.ma_dvi == "141" || mtin.ma_dvi == "148" || mtin.ma_dvi == "210" || mtin.ma_dvi == "230" || mtin.ma_dvi == "250" || mtin.ma_dvi == "251" || mtin.ma_dvi == "490" || mtin.ma_dvi == "610" || mtin.ma_dvi == "630" || mtin.ma_dvi == "631" || mtin.ma_dvi == "101" || mtin.ma_dvi == "102" || mtin.ma_dvi == "590" || mtin.ma_dvi == "640" || mtin.ma_dvi == "530" || mtin.ma_dvi == "160" || mtin.ma_dvi == "260" || mtin.ma_dvi == "261" || mtin.ma_dvi == "262" || mtin.ma_dvi == "540") & b_so_cot == 1)
            {
                ct.Columns.Add("bill_dtac", typeof(string));
                ct.Columns.Add("dchi", typeof(string));
                ct.Columns.Add("dvu", typeof(string));
                ct.Columns.Add("loai_bp", typeof(string));
                ct.Columns.Add("ngay_ht", typeof(string));
                ct.Columns.Add("ten_kh", typeof(string));
                ct.Columns.Add("ngay_phat", typeof(string));
                ct.Columns.Add("gio_phat", typeof(string));
                ct.Columns.Add("dtac", typeof(string));
                ct.Columns.Add("cod", typeof(string));
                ct.Columns.Add("nguoi_nhan", typeof(string));
                ct.Columns.Add("ttdn", typeof(string));
                ct.Columns.Add("phong", typeof(string));
                ct.Columns.Add("dt_gui", typeof(string));
                ct.Columns.Add("dchi_kh", typeof(string));
                ct.Columns.Add("nvgn", typeof(string));

                ct.Columns.Add("so_kien", typeof(int));
                ct.Columns.Add("mo_ta", typeof(string));

            }
            // Two-column mode adds a second set of six columns at indexes 6–11, holding the
            // right-hand item of each printed row.
            if (b_so_cot == 2)
            {
                ct.Columns.Add("stt_1", typeof(string));
                ct.Columns.Add("so_hieu_1", typeof(string));
                ct.Columns.Add("ma_kh_1", typeof(string));
                ct.Columns.Add("kluong_1", typeof(string));
                ct.Columns.Add("tinh_1", typeof(string));
                ct.Columns.Add("ghi_chu_1", typeof(string));
            }
            if (b_so_cot == 2)
            {
                // Rows are split in half: the left side takes the first half and the right side
                // the second. With 7 rows, so_dong is 3; printed row i pairs bk row i (stt 1–3)
                // with bk row i+3 (stt 4–6).
                double dtich = bk.Rows.Count / 2d;
                int so_dong = (int)(Math.Floor(dtich));
                for (int i = 0; i < so_dong; i++)
                {
                    DataRow r = ct.NewRow();
                    r[0] = i + 1; r[1] = bk.Rows[i][1].ToString(); r[2] = bk.Rows[i][2].ToString();
                    r[3] = bk.Rows[i][3].ToString(); r[4] = bk.Rows[i][4].ToString(); r[5] = bk.Rows[i][5].ToString();
                    r[6] = i + so_dong + 1; r[7] = bk.Rows[i + so_dong][1].ToString(); r[8] = bk.Rows[i + so_dong][2].ToString();
                    r[9] = bk.Rows[i + so_dong][3].ToString(); r[10] = bk.Rows[i + so_dong][4].ToString(); r[11] = bk.Rows[i + so_dong][5].ToString();
                    ct.Rows.Add(r); ct.AcceptChanges();
                }
                // With an odd count, the ceiling exceeds so_dong, and the last item (stt 7 in the
                // example) goes alone on the right side of an extra row, with the left side left
                // null.
                if (so_dong < Math.Ceiling(dtich))
                {
                    DataRow r = ct.NewRow();
                    r[6] = bk.Rows.Count; r[7] = bk.Rows[bk.Rows.Count - 1][1].ToString(); r[8] = bk.Rows[bk.Rows.Count - 1][2].ToString();
                    r[9] = bk.Rows[bk.Rows.Count - 1][3].ToString(); r[10] = bk.Rows[bk.Rows.Count - 1][4].ToString(); r[11] = bk.Rows[bk.Rows.Count - 1][5].ToString();
                    ct.Rows.Add(r); ct.AcceptChanges();
                }
            }
            else
                for (int i = 0; i < bk.Rows.Count; i++)
                {
                    DataRow r = ct.NewRow();
                    r[0] = i + 1; r[1] = bk.Rows[i][1].ToString(); r[2] = bk.Rows[i][2].ToString();
                    r[3] = bk.Rows[i][3].ToString(); r[4] = bk.Rows[i][4].ToString(); r[5] = bk.Rows[i][5].ToString();
                    // For these units, bk columns 6–20 copy one to one. Columns 21–23 come from bk
                    // 22–24, skipping bk 21. The try leaves them empty when bk has fewer than 25
                    // columns.
                    if ((mtin.ma_dvi == "200" || mtin.ma_dvi == "210" || mtin.ma_dvi == "230" || mtin.ma_dvi == "141" || mtin.ma_dvi == "148" || mtin.ma_dvi == "250" || mtin.ma_dvi == "251" || mtin.ma_dvi == "490" || mtin.ma_dvi == "610" || mtin.ma_dvi == "630" || mtin.ma_dvi == "631" || mtin.ma_dvi == "101" || mtin.ma_dvi == "102" || mtin.ma_dvi == "590" || mtin.ma_dvi == "640" || mtin.ma_dvi == "160" || mtin.ma_dvi == "260" || mtin.ma_dvi == "261" || mtin.ma_dvi == "262" || mtin.ma_dvi == "540"))
                    {
                        r[6] = bk.Rows[i][6].ToString(); r[7] = bk.Rows[i][7].ToString();
                        r[8] = bk.Rows[i][8].ToString(); r[9] = bk.Rows[i][9].ToString();
                        r[10] = bk.Rows[i][10].ToString(); r[11] = bk.Rows[i][11].ToString();
                        r[12] = bk.Rows[i][12].ToString(); r[13] = bk.Rows[i][13].ToString();
                        r[14] = bk.Rows[i][14].ToString(); r[15] = bk.Rows[i][15].ToString();
                        r[16] = bk.Rows[i][16].ToString(); r[17] = bk.Rows[i][17].ToString();
                        r[18] = bk.Rows[i][18].ToString(); r[19] = bk.Rows[i][19].ToString();
                        r[20] = bk.Rows[i][20].ToString();
                        try
                        {
                            r[21] = bk.Rows[i][22].ToString();
                            r[22] = bk.Rows[i][23].ToString();
                            r[23] = bk.Rows[i][24].ToString();
                        }
                        catch
                        {
                        }
                    }
                    ct.Rows.Add(r); ct.AcceptChanges();
                }

            // Unit 560 prints the raw query table instead of ct, with its first column overwritten
            // by 1-based row numbers held as strings.
            if (mtin.ma_dvi == "560")
            {
                for (int i = 0; i < bk.Rows.Count; i++)
                { bk.Rows[i][0] = (i + 1).ToString(); }
                bk_ct = bk.Copy();
            }
            else
            {
                bk_ct = ct.Copy();
            }
            // The detail table must be named "BK"; the report or Excel template looks it up by
            // that name.
            bk_ct.TableName = "BK";
            dt.Tables.Add(bk_ct);

            DataTable cn = new DataTable();
            // The first cell of this lookup fills the header's first field. An empty result makes
            // Rows[0] throw at the assignment below, and nothing here catches it.
            cn = dbsql.Fdt_LKE(ma_dtac.Text, "CPN_MA_KH_TEN");
            DataTable ch = new DataTable();
            // The header is written by column index, so the order of the optional columns sets the
            // indexes. Units 200/210 get nv_phat at 5 and dtac at 6. The second unit list gets
            // so_bke 5, tong_kl 6, tong_sl 7, dtac 8 and cod 9. The two lists share no unit, so
            // "dtac" is never added twice.
            ch.TableName = "CH"; ch.Columns.Add("tinh", typeof(string));
            ch.Columns.Add("tong", typeof(string));
            ch.Columns.Add("ngay_ht", typeof(string));
            ch.Columns.Add("ten_dvi", typeof(string));
            ch.Columns.Add("ten_bc", typeof(string));
            if (mtin.ma_dvi == "200" || mtin.ma_dvi == "210")
            {
                ch.Columns.Add("nv_phat", typeof(string));
                ch.Columns.Add("dtac", typeof(string));
            }
            if ((mtin.ma_dvi == "560" || mtin.ma_dvi == "141" || mtin.ma_dvi == "148" || mtin.ma_dvi == "142" || mtin.ma_dvi == "230" || mtin.ma_dvi == "250" || mtin.ma_dvi == "251" || mtin.ma_dvi == "610" || mtin.ma_dvi == "630" || mtin.ma_dvi == "631" || mtin.ma_dvi == "101" || mtin.ma_dvi == "102" || mtin.ma_dvi == "590" || mtin.ma_dvi == "640" || mtin.ma_dvi == "530" || mtin.ma_dvi == "160" || mtin.ma_dvi == "260" || mtin.ma_dvi == "261" || mtin.ma_dvi == "262") & b_so_cot == 1)
            {
                ch.Columns.Add("so_bke", typeof(string));
                ch.Columns.Add("tong_kl", typeof(string));
                ch.Columns.Add("tong_sl", typeof(string));
                ch.Columns.Add("dtac", typeof(string));
                ch.Columns.Add("cod", typeof(string));
            }

            ch.Columns.Add("barcode", typeof(string));
            ch.Rows.Add();
            ch.Rows[0][0] = cn.Rows[0][0].ToString();
            ch.Rows[0][1] = bk.Rows.Count;
            ch.Rows[0][2] = ngay_d.Text;
            ch.Rows[0][3] = mtin.ten_dvi;
            ch.Rows[0][4] = "BẢN KÊ ĐỐI TÁC";
            // Only unit 200 fills the employee and partner-name fields; 210 has the columns but
            // leaves them unset. The partner name is looked up with "K" prefixed to ma_dtac, and
            // any failure leaves it empty.
            if (mtin.ma_dvi == "200" || mtin.ma_dvi == "200")
            {
                if (ma_nv.Text != "") { ch.Rows[0][5] = "Nhân viên phát: " + ma_nv.Text; }
                else ch.Rows[0][5] = "";
                try
                {
                    object[] ds1 = new object[1];
                    ds1[0] = "K" + ma_dtac.Text;
                    DataTable dv1 = new DataTable();
                    dv1 = dbsql.Fdt_LKE(ds1, "CPN_MA_CN_CT");
                    ch.Rows[0][6] = dv1.Rows[0]["ten"].ToString(); }
                catch
                {
                    ch.Rows[0][6] = "";
                }
            }
            // Same unit set as the header columns above. For 141, 142, 148, 250 and 251 the
            // listing number is the raw so_bke text. Other units build it from characters 4–7 of
            // each converted date, followed by doi_tac.
            if ((mtin.ma_dvi == "560" || mtin.ma_dvi == "141" || mtin.ma_dvi == "142" || mtin.ma_dvi == "148" || mtin.ma_dvi == "230" || mtin.ma_dvi == "251" || mtin.ma_dvi == "250" || mtin.ma_dvi == "610" || mtin.ma_dvi == "631" || mtin.ma_dvi == "630" || mtin.ma_dvi == "101" || mtin.ma_dvi == "102" || mtin.ma_dvi == "590" || mtin.ma_dvi == "640" || mtin.ma_dvi == "530" || mtin.ma_dvi == "160" || mtin.ma_dvi == "260" || mtin.ma_dvi == "261" || mtin.ma_dvi == "262") & b_so_cot == 1)
            {
                if (mtin.ma_dvi == "141" || mtin.ma_dvi == "142" || mtin.ma_dvi == "148" || mtin.ma_dvi == "251" || mtin.ma_dvi=="250")
                {
                    ch.Rows[0][5] = so_bke.Text;
                }
                else
                {
                    ch.Rows[0][5] = chuyen.CNG_CSO(ngay_d.Text).Substring(4, 4) + chuyen.CNG_CSO(ngay_c.Text).Substring(4, 4) + doi_tac;
                };
                // tong_kl is the sum of the bk "kluong" column, and tong_sl is the item count. A
                // failed partner-name lookup leaves field 8 unset.
                ch.Rows[0][6] = bang.Fn_TIM_TONG(bk, "kluong"); ch.Rows[0][7] = bk.Rows.Count;
                try
                {
                    object[] ds2 = new object[1];
                    ds2[0] = "K" + ma_dtac.Text;
                    DataTable dv2 = new DataTable();
                    dv2 = dbsql.Fdt_LKE(ds2, "CPN_MA_CN_CT");
                    ch.Rows[0][8] = dv2.Rows[0]["ten"].ToString(); }
                catch
                {
                }
            }
            // The barcode text is set for every unit and wrapped in asterisks, the start/stop
            // characters used by Code 39 barcode fonts. Substring(4, 4) needs each converted date
            // to have at least 8 characters.
            ch.Rows[0]["barcode"] = "*" + chuyen.CNG_CSO(ngay_d.Text).Substring(4, 4) + chuyen.CNG_CSO(ngay_c.Text).Substring(4, 4) + doi_tac + "*";
            // The "cod" column exists only for the second unit list. For other units the lookup by
            // name throws, and the catch skips the COD total.
            try
            {
                ch.Rows[0]["cod"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(bk, "cod").ToString(), 1);
            }
            catch { }

            dt.Tables.Add(ch);
            // Template name resolution: this default is replaced by "ten_bc" from the PBP_KIEU_BC
            // lookup, then suffixed with "_" plus a non-empty dr_mau value. For unit 210 a fixed
            // name overrides both.
            string m_bc_rpt = "bd3_dtac";
            try
            {
                DataTable dv = Cthuvien.dbsql.Fdt_LKE("BD3_DTAC", "PBP_KIEU_BC");
                m_bc_rpt = dv.Rows[0]["ten_bc"].ToString();
            }
            catch { }
            try
            {
                string s = dr_mau.Value.ToString();
                if (s != "")
                {
                    m_bc_rpt = m_bc_rpt + "_" + s;
                }
            }
            catch { }
            if (mtin.ma_dvi == "210") m_bc_rpt = "BD3_DTAC_210_1";
            string b_so = "";
            if (b_kieu_in == "E")
            {
                try
                {
                    // Print offsets come from the session's ten_db and ten_dbo values. If the
                    // first parses and the second does not, x keeps its value and y stays 0.
                    float x = 0;
                    float y = 0;
                    try
                    {
                        x = float.Parse(mtin.ten_db); ;
                        y = float.Parse(mtin.ten_dbo);
                    }
                    catch { }
                    // The ".xml" template is filled from the DataSet, and b_so is returned by
                    // reference but not read afterwards here.
                    c_excelmau.InputExcel(dt, m_bc_rpt + ".xml", "output/", ref b_so, mtin.ten_sv, x, y);
                }
                catch (Exception ex)
                { MessageBox.Show(ex.Message); }
            }
            else
            {
                // The report window receives the same DataSet with the ".rpt" template; the Excel
                // and report paths share the table layout built above.
                BC_KT f = new BC_KT(dt, m_bc_rpt + ".rpt", "");
                f.Show();
            }

        }
        /// <summary>
        /// Lists waybills that carry notes for the date range. The report window gets a two-column
        /// layout, while Excel gets the query rows as returned with a numbering column.
        /// </summary>
        private void bd3_ghichu(string b_kieu)
        {
            DataSet dt = new DataSet();
            DataSet dt_table = new DataSet();
            DataTable bk = new DataTable();
            DataTable bk_table = new DataTable();
            DataTable bk_ct = new DataTable();
            int so_tui = 0;
            try
            {
                so_tui = int.Parse(tui_so.Text);
            }
            catch
            { }
            string ma_kh_1 = transporter.Classes.TRAN_KT.ma_tinh_bchinh(ma_kh.Text);
            // Only the two dates are sent, converted with chuyen.CNG_SO, not CNG_CSO as in the
            // partner listing.
            object[] mang = new object[2] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text) };
            try
            {
                dt_table = dbsql.Fds_LKE(mang, "CPN_GHI_CHU_CT");
                bk = dt_table.Tables[0];
                if (bk.Rows.Count == 0) { MessageBox.Show("Không có số liệu"); return; }
            }
            catch (Exception ex)
            { MessageBox.Show("Lỗi: " + ex.Message); return; }
            DataTable ct = new DataTable();
            ct.Columns.Add("stt", typeof(string));
            ct.Columns.Add("ngay_ht", typeof(string));
            ct.Columns.Add("so_hieu", typeof(string));
            ct.Columns.Add("kluong", typeof(string));
            ct.Columns.Add("dthu", typeof(string));
            ct.Columns.Add("ghi_chu", typeof(string));
            ct.Columns.Add("stt_1", typeof(string));
            ct.Columns.Add("ngay_ht_1", typeof(string));
            ct.Columns.Add("so_hieu_1", typeof(string));
            ct.Columns.Add("kluong_1", typeof(string));
            ct.Columns.Add("dthu_1", typeof(string));
            ct.Columns.Add("ghi_chu_1", typeof(string));
            // The cast truncates, which equals Math.Floor for a non-negative count. Here bk
            // columns 0–4 fill each side. With 5 rows, so_dong is 2: left stt 1–2, right stt 3–4,
            // and an extra row carries stt 5 on the right only.
            double dtich = bk.Rows.Count / 2d;
            int so_dong = (int)dtich;
            for (int i = 0; i < so_dong; i++)
            {
                DataRow r = ct.NewRow();
                r[0] = i + 1; r[1] = bk.Rows[i][0].ToString(); r[2] = bk.Rows[i][1].ToString();
                r[3] = bk.Rows[i][2].ToString(); r[4] = bk.Rows[i][3].ToString(); r[5] = bk.Rows[i][4].ToString();
                r[6] = i + so_dong + 1; r[7] = bk.Rows[i + so_dong][0].ToString(); r[8] = bk.Rows[i + so_dong][1].ToString();
                r[9] = bk.Rows[i + so_dong][2].ToString(); r[10] = bk.Rows[i + so_dong][3].ToString(); r[11] = bk.Rows[i + so_dong][4].ToString();
                ct.Rows.Add(r); ct.AcceptChanges();
            }
            if (so_dong < Math.Ceiling(dtich))
            {
                DataRow r = ct.NewRow();
                r[6] = bk.Rows.Count; r[7] = bk.Rows[bk.Rows.Count - 1][0].ToString(); r[8] = bk.Rows[bk.Rows.Count - 1][1].ToString();
                r[9] = bk.Rows[bk.Rows.Count - 1][2].ToString(); r[10] = bk.Rows[bk.Rows.Count - 1][3].ToString(); r[11] = bk.Rows[bk.Rows.Count - 1][4].ToString();
                ct.Rows.Add(r); ct.AcceptChanges();
            }
            // This copy keeps an empty table name, unlike the "BK" name used on the Excel path.
            DataTable ct1 = ct.Copy();
            if (b_kieu == "E")
            {
                // Excel gets the original rows, with "STT" appended as the last column and
                // numbered from 1.
                bk_ct = bk.Copy();
                bk_ct.TableName = "BK";
                bk_ct.Columns.Add("STT");
                for (int i = 0; i < bk_ct.Rows.Count; i++)
                {
                    bk_ct.Rows[i]["STT"] = i + 1;
                }
            }

            if (b_kieu == "E")
                dt.Tables.Add(bk_ct);
            else
                dt.Tables.Add(ct1);
            DataTable ch = new DataTable();
            ch.TableName = "CH"; ch.Columns.Add("tinh", typeof(string));
            ch.Columns.Add("tong", typeof(string));
            ch.Columns.Add("ngay_ht", typeof(string));
            ch.Columns.Add("ten_dvi", typeof(string));
            ch.Columns.Add("ten_bc", typeof(string));
            ch.Rows.Add();
            ch.Rows[0][0] = "";
            ch.Rows[0][1] = bk.Rows.Count;
            // The header date shows the range as "from-to" text, taken as typed in the two date
            // boxes.
            ch.Rows[0][2] = ngay_d.Text + "-" + ngay_c.Text;
            se.se_nsd mtin = se.Fse_KTRA();
            ch.Rows[0][3] = mtin.ten_dvi;
            ch.Rows[0][4] = "BẢN KÊ VẬN ĐƠN CÓ GHI CHÚ";
            dt.Tables.Add(ch);
            // The default template is overridden by the PBP_KIEU_BC lookup when it returns a row;
            // no dr_mau suffix or unit override applies here.
            string m_bc_rpt = "bd3_gchu";
            try
            {
                DataTable dv = Cthuvien.dbsql.Fdt_LKE("BD3_GCHU", "PBP_KIEU_BC");
                m_bc_rpt = dv.Rows[0]["ten_bc"].ToString();
            }
            catch { }
            string b_so = "";
            if (b_kieu == "E")
            {
                try
                {
                    float x = 0;
                    float y = 0;
                    try
                    {
                        x = float.Parse(mtin.ten_db); ;
                        y = float.Parse(mtin.ten_dbo);
                    }
                    catch { }

                    c_excelmau.InputExcel(dt, m_bc_rpt + ".xml", "output/", ref b_so, mtin.ten_sv, x, y);
                }
                catch (Exception ex)
                { MessageBox.Show(ex.Message); }

            }
            else
            {
                BC_KT f = new BC_KT(dt, m_bc_rpt + ".rpt", "");
                f.Show();
            }
        }
        #region "Bản kê khách hàng"
        /// <summary>
        /// Customer listing in two columns, always shown in the report window with a fixed
        /// template.
        /// </summary>
        private void bd3_kh(string b_kieu_in)
        {
            DataSet dt = new DataSet();
            DataSet dt_table = new DataSet();
            DataTable bk = new DataTable();
            DataTable bk_table = new DataTable();
            DataTable bk_ct = new DataTable();
            // The start date is sent for both date arguments, so ngay_c is not read and the range
            // covers the single day in ngay_d.
            object[] mang = new object[3] { ma_kh.Text, chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_d.Text) };
            try
            {
                dt_table = dbsql.Fds_LKE(mang, "CPN_KH_BP_NGAY");
                bk = dt_table.Tables[0];
                if (bk.Rows.Count == 0) { MessageBox.Show("Không có số liệu"); return; }
            }
            catch (Exception ex)
            { MessageBox.Show("Lỗi: " + ex.Message); return; }
            DataTable ct = new DataTable();
            ct.Columns.Add("stt", typeof(string));
            ct.Columns.Add("so_hieu", typeof(string));
            ct.Columns.Add("kluong", typeof(string));
            ct.Columns.Add("tinh", typeof(string));
            ct.Columns.Add("stt_1", typeof(string));
            ct.Columns.Add("so_hieu_1", typeof(string));
            ct.Columns.Add("kluong_1", typeof(string));
            ct.Columns.Add("tinh_1", typeof(string));
            // Same half-split as the other listings, but each side has four fields from bk columns
            // 0–2. With 3 rows: stt 1 left, stt 2 right, then stt 3 alone on the right.
            double dtich = bk.Rows.Count / 2d;
            int so_dong = (int)(Math.Floor(dtich));
            for (int i = 0; i < so_dong; i++)
            {
                DataRow r = ct.NewRow();
                r[0] = i + 1;
                r[1] = bk.Rows[i][0].ToString();
                r[2] = bk.Rows[i][1].ToString();
                r[3] = bk.Rows[i][2].ToString();
                r[4] = i + so_dong + 1;
                r[5] = bk.Rows[i + so_dong][0].ToString();
                r[6] = bk.Rows[i + so_dong][1].ToString();
                r[7] = bk.Rows[i + so_dong][2].ToString();
                ct.Rows.Add(r); ct.AcceptChanges();
            }
            if (so_dong < Math.Ceiling(dtich))
            {
                DataRow r = ct.NewRow();

                r[4] = bk.Rows.Count;
                r[5] = bk.Rows[bk.Rows.Count - 1][0].ToString();
                r[6] = bk.Rows[bk.Rows.Count - 1][1].ToString();
                r[7] = bk.Rows[bk.Rows.Count - 1][2].ToString();
                ct.Rows.Add(r); ct.AcceptChanges();
            }
            bk_ct = ct.Copy();
            dt.Tables.Add(bk_ct);
            DataTable cn = new DataTable();
            // The first cell of the customer lookup fills both the "tinh" and "ten_kh" header
            // fields; an empty result throws uncaught.
            cn = dbsql.Fdt_LKE(ma_kh.Text, "CPN_MA_KH_TEN");
            DataTable ch = new DataTable();
            ch.Columns.Add("tinh", typeof(string));
            ch.Columns.Add("tong", typeof(string));
            ch.Columns.Add("ngay_ht", typeof(string));
            ch.Columns.Add("ten_dvi", typeof(string));
            ch.Columns.Add("ten_kh", typeof(string));
            ch.Rows.Add();
            ch.Rows[0][0] = cn.Rows[0][0].ToString();
            ch.Rows[0][1] = bk.Rows.Count;
            ch.Rows[0][2] = ngay_d.Text;
            se.se_nsd mtin = se.Fse_KTRA();
            ch.Rows[0][3] = mtin.ten_dvi;
            ch.Rows[0][4] = cn.Rows[0][0].ToString();
            dt.Tables.Add(ch);
            BC_KT f = new BC_KT(dt, "BD3_KH.rpt", "");
            f.Show();
        }
        #endregion
        #region tinh_tong_cong_no
        /// <summary>
        /// Summary of totals for the date range, sent to the report window. It has no try blocks,
        /// so query or lookup failures propagate to the caller.
        /// </summary>
        private void cong_no_th_ttinh()
        {
            DataSet dt = new DataSet();
            DataSet dt_table = new DataSet();
            DataTable bk = new DataTable();
            DataTable bk_ct = new DataTable();
            object[] mang = new object[3] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), "0" };
            // "0" is the fixed third argument, and table 0 of the result is the detail table,
            // shown unchanged.
            dt_table = dbsql.Fds_LKE(mang, "CPN_TINH_DOANH_THU_TH_TAT");
            bk = dt_table.Tables[0];
            bk_ct = bk.Copy();
            dt.Tables.Add(bk_ct);
            DataTable ch = new DataTable();
            ch.Columns.Add("ngay_d", typeof(string));
            ch.Columns.Add("ngay_c", typeof(string));
            ch.Columns.Add("tong_1", typeof(string));
            ch.Columns.Add("tong_2", typeof(string));
            ch.Columns.Add("tong_3", typeof(string));
            ch.Columns.Add("tong_4", typeof(string));
            ch.Columns.Add("tong", typeof(string));
            ch.Columns.Add("tong_5", typeof(string));
            ch.Rows.Add();
            ch.Rows[0][0] = ngay_d.Text;
            ch.Rows[0][1] = ngay_c.Text;
            // Header fields are set by index in the order the columns were added. tong_1–tong_3
            // total sluong1–sluong3, tong_4 totals so_du, "tong" totals tien, and tong_5 totals
            // the query's own "tong" column.
            ch.Rows[0][2] = bang.Fn_TIM_TONG(bk, "sluong1");
            ch.Rows[0][3] = bang.Fn_TIM_TONG(bk, "sluong2");
            ch.Rows[0][4] = bang.Fn_TIM_TONG(bk, "sluong3");
            ch.Rows[0][5] = bang.Fn_TIM_TONG(bk, "so_du");
            ch.Rows[0][6] = bang.Fn_TIM_TONG(bk, "tien");
            ch.Rows[0][7] = bang.Fn_TIM_TONG(bk, "tong");
            ch.AcceptChanges();
            dt.Tables.Add(ch);
            BC_KT f = new BC_KT(dt, "cong_no_th_ttinh.rpt", "");
            f.Show();
        }
        #endregion
    }
}
