/*
 * Builds report data for partner lists, noted-waybill lists, customer lists and a revenue summary,
 * then shows each in a BC_KT report form or exports it to Excel. Each method runs a named query
 * through dbsql and stops with a message when the first result table is empty. It copies the rows
 * into a detail table and adds a one-row header table; in the partner and noted-waybill exports
 * these are named "BK" and "CH". The logged-in user from se.Fse_KTRA supplies the unit code
 * ma_dvi, which selects extra columns, validation and template names. The form fields ngay_d,
 * ngay_c, ma_dtac, ma_kh and so_bke supply the query inputs.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cthuvien;

namespace QuameFen.Forms
{
    public partial class xem_bao_cao : fnhap
    {
        /// <summary>
        /// Builds the partner list. b_so_cot == 2 lays rows out in two side-by-side halves; with 1,
        /// listed units get 20 extra detail columns. b_kieu_in "E" sends the data to Excel, and any
        /// other value opens a BC_KT form. The inputs come either from the so_bke text or from the
        /// date and partner fields, so one of these must be filled in.
        /// </summary>
        private void bd3_doitac(string b_kieu_in, int b_so_cot)
        {
            string ngd = "";
            string ngc = "";
            string dtac = "";
            // ma_dvi on this user object picks every unit-specific branch below. nsd.nsd is also
            // checked against fixed names to limit which partner some users may list.
            se.se_nsd nsd = se.Fse_KTRA();
            int tui_so = 0;
            // Stays "0" unless the so_bke text is not taken as a year-prefixed code; in that case
            // the whole trimmed text is passed to the query instead of dates.
            string v_hieu_tu = "0";

            // A filled so_bke field overrides the date range, partner and bag-number fields.
            if (so_bke.Text.Trim() != "")
            {
                try
                {
                    string nam = DateTime.Now.ToString("yyyy");
                    // Compares with the current year only, so a code that starts with last year's
                    // digits falls into the else branch and is sent as v_hieu_tu.
                    if (so_bke.Text.Trim().Substring(0, 4) == nam)
                    {
                        // The date parts and the partner come from fixed positions in the
                        // untrimmed text. A text shorter than 12 characters makes Substring throw,
                        // and the catch below then treats the text like the else branch.
                        ngd = DateTime.Now.ToString("yyyy") + so_bke.Text.Substring(0, 4);
                        ngc = DateTime.Now.ToString("yyyy") + so_bke.Text.Substring(8, 4);
                        dtac = so_bke.Text.Substring(8);
                    }
                    else if (so_bke.Text.Trim() != "")
                    {
                        v_hieu_tu = so_bke.Text.Trim();
                        ngd = "0";
                        ngc = "0";
                    }
                }
                catch
                {
                    // Same fallback as the else branch: the raw text is the search key and both
                    // dates are "0".
                    v_hieu_tu = so_bke.Text.Trim();
                    ngd = "0";
                    ngc = "0";
                }
            }
            else
            {
                // Manual mode: dates go through chuyen.CNG_CSO, and tui_so stays 0 if the
                // bag-number box is empty or not an integer.
                ngd = chuyen.CNG_CSO(ngay_d.Text);
                ngc = chuyen.CNG_CSO(ngay_c.Text);
                dtac = ma_dtac.Text;
                try { tui_so = int.Parse(this.tui_so.Text); }
                catch { }

            }

            // Users of some units may only list their own partner code. Any other dtac, including
            // an empty one, ends the method with an error message before the query runs.
            if (nsd.ma_dvi == "200" & nsd.nsd == "HCM")
            {
                if (dtac != "SPXHCM")
                {
                    MessageBox.Show("loi: Doi tac khong hop le :loi");
                    return;
                }
            }
            if (nsd.ma_dvi == "210" & nsd.nsd == "HANOI")
            {
                if (dtac != "HANOI")
                {
                    MessageBox.Show("loi: Doi tac khong hop le :loi");
                    return;
                }
            }

            if (nsd.ma_dvi == "210" & nsd.nsd == "BINHMINH")
            {
                if (dtac != "BM")
                {
                    MessageBox.Show("loi: Doi tac khong hop le :loi");
                    return;
                }
            }
            DataSet s = new DataSet();
            DataSet ds = new DataSet();
            DataTable dtb = new DataTable();
            DataTable dt_nguon = new DataTable();
            string s_makh = "";
            // The customer filter applies only while the ma_kh_moi box is shown; otherwise an
            // empty string is sent.
            if (ma_kh_moi.Visible)
            {
                s_makh = ma_kh_moi.Text;
            }
            string s_dvu = dvu.Text;
            // A non-empty service code is wrapped, so "X" becomes "%,X%". An empty value is passed
            // unchanged.
            if (s_dvu.Trim() != "")
                s_dvu = "%," + s_dvu + "%";
            // The order of these nine values is the parameter order that CPN_DTAC_BK_CT_1
            // receives.
            object[] otopic1 = { dtac, ngd, ngc, tui_so, ma_nv.Text, kvuc.Value, s_dvu, v_hieu_tu, s_makh };
            try
            {
                ds = dbsql.Fds_LKE(otopic1, "CPN_DTAC_BK_CT_1");
                dtb = ds.Tables[0];
                if (dtb.Rows.Count == 0)
                {
                    MessageBox.Show("Không có số liệu");
                    return;
                }

                try
                {
                    // The query may return a second table whose first cell is a partner code. It
                    // fills ma_dtac only when that box is empty, and later lookups read
                    // ma_dtac.Text. A missing second table or row throws and is ignored.
                    if (ds.Tables[1].Rows[0][0].ToString() != "")
                    {
                        if (ma_dtac.Text.Trim() == "")
                        {
                            ma_dtac.Text = ds.Tables[1].Rows[0][0].ToString();
                        }
                    }
                }
                catch (Exception)
                {


                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi: " + ex.Message);
                return;

            }

            // Columns are filled by index below: 0–5 are the base columns, 6–25 are the extra set
            // for listed units in one-column mode, and 6–11 are the right half in two-column mode.
            DataTable dt = new DataTable();
            dt.Columns.Add("stt", typeof(string));
            dt.Columns.Add("so_hieu", typeof(string));
            dt.Columns.Add("ma_kh", typeof(string));
            dt.Columns.Add("kluong", typeof(string));
            dt.Columns.Add("tinh", typeof(string));
            dt.Columns.Add("ghi_chu", typeof(string));
            // The 20 extra columns are added only when both the unit is in this list and b_so_cot
            // is 1.
            if (((nsd.ma_dvi == "200") || (nsd.ma_dvi == "141") || (nsd.ma_dvi == "148") || (nsd.ma_dvi == "210") || (nsd.ma_dvi == "230") || (nsd.ma_dvi == "250") || (nsd.ma_dvi == "251") || (nsd.ma_dvi == "490") || (nsd.ma_dvi == "610") || (nsd.ma_dvi == "630") || (nsd.ma_dvi == "631") || (nsd.ma_dvi == "101") || (nsd.ma_dvi == "102") || (nsd.ma_dvi == "590") || (nsd.ma_dvi == "640") || (nsd.ma_dvi == "530") || (nsd.ma_dvi == "160") || (nsd.ma_dvi == "260") || (nsd.ma_dvi == "261") || (nsd.ma_dvi == "262") || (nsd.ma_dvi == "540")) & (b_so_cot == 1))
            {
                dt.Columns.Add("bill_dtac", typeof(string));
                dt.Columns.Add("dchi", typeof(string));
                dt.Columns.Add("dvu", typeof(string));
                dt.Columns.Add("loai_bp", typeof(string));
                dt.Columns.Add("ngay_ht", typeof(string));
                dt.Columns.Add("ten_kh", typeof(string));
                dt.Columns.Add("ngay_phat", typeof(string));
                dt.Columns.Add("gio_phat", typeof(string));
                dt.Columns.Add("dtac", typeof(string));
                dt.Columns.Add("cod", typeof(string));
                dt.Columns.Add("nguoi_nhan", typeof(string));
                dt.Columns.Add("ttdn", typeof(string));
                dt.Columns.Add("phong", typeof(string));
                dt.Columns.Add("dt_gui", typeof(string));
                dt.Columns.Add("dchi_kh", typeof(string));
                dt.Columns.Add("nvgn", typeof(string));
                dt.Columns.Add("so_kien", typeof(int));
                dt.Columns.Add("mo_ta", typeof(string));
                dt.Columns.Add("ten_nnhan", typeof(string));
                dt.Columns.Add("dt_nnhan", typeof(string));
            }
            if (b_so_cot == 2)
            {
                dt.Columns.Add("stt_1", typeof(string));
                dt.Columns.Add("so_hieu_1", typeof(string));
                dt.Columns.Add("ma_kh_1", typeof(string));
                dt.Columns.Add("kluong_1", typeof(string));
                dt.Columns.Add("tinh_1", typeof(string));
                dt.Columns.Add("ghi_chu_1", typeof(string));

            }
            if (b_so_cot == 2)
            {
                // Two-column layout. The first half of the source rows goes on the left and the
                // second half on the right. Example with 5 rows: pt = 2.5 and nt = 2, so output
                // row 1 holds sources 0 and 2 numbered 1 and 3, and row 2 holds sources 1 and 3
                // numbered 2 and 4.
                double pt = dtb.Rows.Count / 2.0;
                int nt = (int)(Math.Floor(pt));
                for (int i = 0; i < nt; i++)
                {
                    DataRow dr = dt.NewRow();
                    // Source column 0 is skipped and the sequence number is regenerated. Source
                    // columns 1–5 map to the base columns.
                    dr[0] = i + 1; dr[1] = dtb.Rows[i][1].ToString();
                    dr[2] = dtb.Rows[i][2].ToString();
                    dr[3] = dtb.Rows[i][3].ToString();
                    dr[4] = dtb.Rows[i][4].ToString();
                    dr[5] = dtb.Rows[i][5].ToString();
                    // Right-half number: the left row's position plus nt, so it continues after
                    // the last left-hand number.
                    dr[6] = i + nt + 1;
                    dr[7] = dtb.Rows[i + nt][1].ToString();
                    dr[8] = dtb.Rows[i + nt][2].ToString();
                    dr[9] = dtb.Rows[i + nt][3].ToString();
                    dr[10] = dtb.Rows[i + nt][4].ToString();
                    dr[11] = dtb.Rows[i + nt][5].ToString();
                    dt.Rows.Add(dr);
                    dt.AcceptChanges();

                }
                // For an odd row count the last source row gets its own output row with only the
                // right half filled. In the 5-row example it is numbered 5 and holds source row 4.
                if (nt < Math.Ceiling(pt))
                {
                    DataRow dr = dt.NewRow();
                    dr[6] = dtb.Rows.Count;
                    dr[7] = dtb.Rows[dtb.Rows.Count - 1][1].ToString();
                    dr[8] = dtb.Rows[dtb.Rows.Count - 1][2].ToString();
                    dr[9] = dtb.Rows[dtb.Rows.Count - 1][3].ToString();
                    dr[10] = dtb.Rows[dtb.Rows.Count - 1][4].ToString();
                    dr[11] = dtb.Rows[dtb.Rows.Count - 1][5].ToString();
                    dt.Rows.Add(dr);
                    dt.AcceptChanges();                // them 1 dong
                }
            }
            else
            {
                // One-column layout: one output row per source row, numbered from 1.
                int nt = dtb.Rows.Count;
                for (int i = 0; i < nt; i++)
                {
                    DataRow dr = dt.NewRow();
                    dr[0] = i + 1;
                    dr[1] = dtb.Rows[i][1].ToString();
                    dr[2] = dtb.Rows[i][2].ToString();
                    dr[3] = dtb.Rows[i][3].ToString();
                    dr[4] = dtb.Rows[i][4].ToString();
                    dr[5] = dtb.Rows[i][5].ToString();
                    // This unit list decides which rows fill the extra columns. It must stay
                    // aligned with the list that added those columns above, or dr[6] onward has no
                    // column to write to.
                    if ((nsd.ma_dvi == "200") || (nsd.ma_dvi == "210") || (nsd.ma_dvi == "230") || (nsd.ma_dvi == "141") || (nsd.ma_dvi == "148") || (nsd.ma_dvi == "250") || (nsd.ma_dvi == "251") || (nsd.ma_dvi == "490") || (nsd.ma_dvi == "610") || (nsd.ma_dvi == "630") || (nsd.ma_dvi == "631") || (nsd.ma_dvi == "101") || (nsd.ma_dvi == "102") || (nsd.ma_dvi == "590") || (nsd.ma_dvi == "640") || (nsd.ma_dvi == "160") || (nsd.ma_dvi == "260") || (nsd.ma_dvi == "261") || (nsd.ma_dvi == "262") || (nsd.ma_dvi == "540"))
                    {
                        // Source columns 6–20 copy straight to target columns 6–20.
                        dr[6] = dtb.Rows[i][6].ToString();
                        dr[7] = dtb.Rows[i][7].ToString();
                        dr[8] = dtb.Rows[i][8].ToString();
                        dr[9] = dtb.Rows[i][9].ToString();
                        dr[10] = dtb.Rows[i][10].ToString();
                        dr[11] = dtb.Rows[i][11].ToString();
                        dr[12] = dtb.Rows[i][12].ToString();
                        dr[13] = dtb.Rows[i][13].ToString();
                        dr[14] = dtb.Rows[i][14].ToString();
                        dr[15] = dtb.Rows[i][15].ToString();
                        dr[16] = dtb.Rows[i][16].ToString();
                        dr[17] = dtb.Rows[i][17].ToString();
                        dr[18] = dtb.Rows[i][18].ToString();
                        dr[19] = dtb.Rows[i][19].ToString();
                        dr[20] = dtb.Rows[i][20].ToString();
                        // Source column 21 is not copied; target columns 21–25 are read from
                        // source columns 22–25.
                        try
                        {
                            dr[21] = dtb.Rows[i][22].ToString();
                            dr[22] = dtb.Rows[i][23].ToString();
                            dr[23] = dtb.Rows[i][24].ToString();
                            dr[24] = dtb.Rows[i][24].ToString();
                            dr[25] = dtb.Rows[i][25].ToString();
                        }
                        catch
                        {
                            // Reached when the source has too few columns. Any earlier assignments
                            // in the try stay, and source columns 22 and 23 go into the last two
                            // target columns.
                            dr[24] = dtb.Rows[i][22].ToString();
                            dr[25] = dtb.Rows[i][23].ToString();
                        }
                    }
                    dt.Rows.Add(dr);
                    dt.AcceptChanges();
                }
            }
            // Unit 560 uses the raw query table instead of the rebuilt one, after overwriting its
            // column 0 with 1-based row numbers.
            if (nsd.ma_dvi == "560")
            {
                for (int i = 0; i < dtb.Rows.Count; i++)
                {
                    dtb.Rows[i][0] = (i + 1).ToString();
                }
                dt_nguon = dtb.Copy();
            }
            else dt_nguon = dt.Copy();
            // The report templates find the detail table by the name "BK" and the header table by
            // "CH".
            dt_nguon.TableName = "BK";
            s.Tables.Add(dt_nguon);
            // Looks up the partner in ma_dtac.Text, which may have been filled from the query
            // above. Its first cell becomes the header's tinh value, and an empty result makes the
            // Rows[0] read below throw.
            DataTable dt2 = dbsql.Fdt_LKE(ma_dtac.Text, "CPN_MA_KH_TEN");
            DataTable dt3 = new DataTable();
            dt3.TableName = "CH";
            dt3.Columns.Add("tinh", typeof(string));
            dt3.Columns.Add("tong", typeof(string));
            dt3.Columns.Add("ngay_ht", typeof(string));
            dt3.Columns.Add("ten_dvi", typeof(string));
            dt3.Columns.Add("ten_bc", typeof(string));
            // Columns 5 and 6 of the header are nv_phat and dtac for units 200 and 210. For the
            // units below with b_so_cot 1, columns 5–9 are so_bke, tong_kl, tong_sl, dtac and cod.
            // The two lists do not overlap, so indexes 5 onward mean one set or the other.
            if (nsd.ma_dvi == "200" || nsd.ma_dvi == "210")
            {
                dt3.Columns.Add("nv_phat", typeof(string));
                dt3.Columns.Add("dtac", typeof(string));
            }
            if ((nsd.ma_dvi == "560" ||
                nsd.ma_dvi == "141" ||
                nsd.ma_dvi == "148" ||
                nsd.ma_dvi == "142"||
                nsd.ma_dvi == "230" ||
                nsd.ma_dvi == "250" ||
                nsd.ma_dvi == "251" ||
                nsd.ma_dvi == "610" ||
                nsd.ma_dvi == "630" ||
                nsd.ma_dvi == "631" ||
                nsd.ma_dvi == "101" ||
                nsd.ma_dvi == "102" ||
                nsd.ma_dvi == "590" ||
                nsd.ma_dvi == "640" ||
                nsd.ma_dvi == "530" ||
                nsd.ma_dvi == "160" ||
                nsd.ma_dvi == "260" ||
                nsd.ma_dvi == "261" ||
                nsd.ma_dvi == "262") && b_so_cot == 1)
            {
                dt3.Columns.Add("so_bke", typeof(string));
                dt3.Columns.Add("tong_kl", typeof(string));
                dt3.Columns.Add("tong_sl", typeof(string));
                dt3.Columns.Add("dtac", typeof(string));
                dt3.Columns.Add("cod", typeof(string));
            }
            // barcode is always added last, so it is written by name rather than by index.
            dt3.Columns.Add("barcode", typeof(string));

            dt3.Rows.Add();
            dt3.Rows[0][0] = dt2.Rows[0][0].ToString();
            dt3.Rows[0][1] = dtb.Rows.Count;
            dt3.Rows[0][2] = ngay_d.Text;
            dt3.Rows[0][3] = nsd.ten_dvi;
            dt3.Rows[0][4] = "BẢN KÊ ĐỐI TÁC";
            // Filled only for unit 200. A failed partner lookup with the "K"-prefixed code leaves
            // the dtac column empty.
            if (nsd.ma_dvi == "200" || nsd.ma_dvi == "200")
            {
                if (ma_nv.Text != "")
                {
                    dt3.Rows[0][5] = "Nhân viên phát: " + ma_nv.Text;
                }
                else
                    dt3.Rows[0][5] = "";
                try
                {

                    object[] oddata = { "K" + ma_dtac.Text };
                    DataTable dtodata = new DataTable();
                    dtodata = dbsql.Fdt_LKE(oddata, "CPN_MA_CN_CT");
                    dt3.Rows[0][6] = dtodata.Rows[0]["ten"].ToString();
                }
                catch
                {
                    dt3.Rows[0][6] = "";
                }
            }
            if ((nsd.ma_dvi == "560" ||
                nsd.ma_dvi == "141" ||
                nsd.ma_dvi == "142" ||
                nsd.ma_dvi == "148" ||
                nsd.ma_dvi == "230" ||
                nsd.ma_dvi == "251" ||
                nsd.ma_dvi == "250" ||
                nsd.ma_dvi == "610" ||
                nsd.ma_dvi == "631" ||
                nsd.ma_dvi == "630" ||
                nsd.ma_dvi == "101" ||
                nsd.ma_dvi == "102" ||
                nsd.ma_dvi == "590" ||
                nsd.ma_dvi == "640" ||
                nsd.ma_dvi == "530" ||
                nsd.ma_dvi == "160" ||
                nsd.ma_dvi == "260" ||
                nsd.ma_dvi == "261" ||
                nsd.ma_dvi == "262") && b_so_cot == 1)
            {
                // These units print the so_bke text as typed. The others build the number from
                // four characters at position 4 of each converted date, followed by the partner
                // code.
                if ((nsd.ma_dvi == "141")
                  || (nsd.ma_dvi == "142")
                  || (nsd.ma_dvi == "148")
                  ||(nsd.ma_dvi == "251")
                  ||(nsd.ma_dvi == "250"))
                {
                    dt3.Rows[0][5] = ((string)so_bke.Text);
                }
                else
                {
                    dt3.Rows[0][5] = chuyen.CNG_CSO(ngay_d.Text).Substring(4, 4) + chuyen.CNG_CSO(ngay_c.Text).Substring(4, 4) + dtac;
                }
                // tong_kl is the value bang.Fn_TIM_TONG gives for the kluong column, and tong_sl
                // is the row count. A failed partner-name lookup leaves column 8 unset.
                dt3.Rows[0][6] = bang.Fn_TIM_TONG(dtb, "kluong");
                dt3.Rows[0][7] = dtb.Rows.Count;
                object[] oddata = { "K" + ma_dtac.Text };
                DataTable dtodata = new DataTable();
                try
                {
                    dtodata = dbsql.Fdt_LKE(oddata, "CPN_MA_CN_CT");
                    dt3.Rows[0][8] = dtodata.Rows[0]["ten"].ToString();
                }
                catch
                {

                }
            }
            // Built from the same date pieces and partner code as the generated so_bke value,
            // wrapped in asterisks.
            dt3.Rows[0]["barcode"] = "*" + chuyen.CNG_CSO(ngay_d.Text).Substring(4, 4) + chuyen.CNG_CSO(ngay_c.Text).Substring(4, 4) + dtac + "*";
            try
            {
                // The cod column exists only in the second column set above. For other units the
                // indexer throws and the empty catch skips the value.
                dt3.Rows[0]["cod"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dtb, "cod").ToString(), 1);
            }
            catch
            {

            }
            s.Tables.Add(dt3);

            // The template name starts as "bd3_dtac". It is replaced by ten_bc from PBP_KIEU_BC
            // when that lookup returns a row, then gets "_" plus the dr_mau value when that value
            // is not empty.
            string tent = "bd3_dtac";
            try
            {
                DataTable ct = dbsql.Fdt_LKE("BD3_DTAC", "PBP_KIEU_BC");
                tent = ct.Rows[0]["ten_bc"].ToString();

            }
            catch
            {

            }
            try
            {
                string b = dr_mau.Value.ToString();
                if (b != "")
                {
                    tent = tent + "_" + b;
                }
            }
            catch
            {

            }
            // Unit 210 always uses this template, whatever the lookup or dr_mau gave.
            if (nsd.ma_dvi == "210") tent = "BD3_DTAC_210_1";
            string v_ten_file = "";
            if (b_kieu_in == "E")
            {
                try
                {
                    float lemu = 0;
                    float le = 0;
                    // Both numbers passed to InputExcel are parsed from the user's ten_db and
                    // ten_dbo fields. If either parse fails, the values parsed so far are kept and
                    // the rest stay 0.
                    try { lemu = float.Parse(nsd.ten_db); le = float.Parse(nsd.ten_dbo); }
                    catch { }
                    // Exports the data set through the ".xml" template into "output/", and
                    // v_ten_file receives the file name by reference. Errors are shown in a
                    // message box.
                    c_excelmau.InputExcel(s, tent + ".xml", "output/", ref v_ten_file, nsd.ten_sv, lemu, le, 0, 0);
                }
                catch (Exception loi)
                {
                    MessageBox.Show(loi.Message);
                }
            }
            else
            {

                // Any value other than "E" opens the ".rpt" template in a BC_KT form.
                BC_KT frm = new BC_KT(s, tent + ".rpt", "");
                frm.Show();
            }
        }
        /// <summary>
        /// Lists waybills with notes for the ngay_d–ngay_c range. b_kieu "E" exports the raw rows
        /// with an appended STT column; other values show a two-column layout in BC_KT.
        /// </summary>
        private void bd3_ghichu(string b_kieu)
        {
            DataSet ds = new DataSet();
            DataSet ds1 = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();
            DataTable dt2 = new DataTable();
            int tui_so = 0;
            try { tui_so = int.Parse(this.tui_so.Text); }
            catch { }
            string s_matinh = transporter.Classes.TRAN_KT.ma_tinh_bchinh(ma_kh.Text);
            // Dates here go through chuyen.CNG_SO, not the CNG_CSO used by the partner list.
            object[] tbd1 = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text) };
            try
            {
                ds1 = dbsql.Fds_LKE(tbd1, "CPN_GHI_CHU_CT");
                dt = ds1.Tables[0];
                if (dt.Rows.Count == 0)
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

            DataTable dt3 = new DataTable();
            dt3.Columns.Add("stt", typeof(string));
            dt3.Columns.Add("ngay_ht", typeof(string));
            dt3.Columns.Add("so_hieu", typeof(string));
            dt3.Columns.Add("kluong", typeof(string));
            dt3.Columns.Add("dthu", typeof(string));
            dt3.Columns.Add("ghi_chu", typeof(string));
            dt3.Columns.Add("stt_1", typeof(string));
            dt3.Columns.Add("ngay_ht_1", typeof(string));
            dt3.Columns.Add("so_hieu_1", typeof(string));
            dt3.Columns.Add("kluong_1", typeof(string));
            dt3.Columns.Add("dthu_1", typeof(string));
            dt3.Columns.Add("ghi_chu_1", typeof(string));

            // Same two-column split as the partner list, but all five source columns 0–4 are
            // copied. Example with 3 rows: nt = 1, row 1 holds sources 0 and 1 numbered 1 and 2,
            // and an extra row holds source 2 numbered 3.
            double pt = dt.Rows.Count / 2.0;
            int nt = (int)(Math.Floor(pt));
            for (int i = 0; i < nt; i++)
            {
                DataRow dr = dt3.NewRow();
                dr[0] = i + 1;
                dr[1] = dt.Rows[i][0].ToString();
                dr[2] = dt.Rows[i][1].ToString();
                dr[3] = dt.Rows[i][2].ToString();
                dr[4] = dt.Rows[i][3].ToString();
                dr[5] = dt.Rows[i][4].ToString();
                dr[6] = i + nt + 1;
                dr[7] = dt.Rows[i + nt][0].ToString();
                dr[8] = dt.Rows[i + nt][1].ToString();
                dr[9] = dt.Rows[i + nt][2].ToString();
                dr[10] = dt.Rows[i + nt][3].ToString();
                dr[11] = dt.Rows[i + nt][4].ToString();
                dt3.Rows.Add(dr);
                dt3.AcceptChanges();

            }
            if (nt < Math.Ceiling(pt))
            {
                DataRow dr = dt3.NewRow();
                dr[6] = dt.Rows.Count;
                dr[7] = dt.Rows[dt.Rows.Count - 1][0].ToString();
                dr[8] = dt.Rows[dt.Rows.Count - 1][1].ToString();
                dr[9] = dt.Rows[dt.Rows.Count - 1][2].ToString();
                dr[10] = dt.Rows[dt.Rows.Count - 1][3].ToString();
                dr[11] = dt.Rows[dt.Rows.Count - 1][4].ToString();
                dt3.Rows.Add(dr);
                dt3.AcceptChanges();                // them 1 dong
            }
            dt2 = dt3.Copy();
            // The Excel path ignores the two-column table. It copies the query rows as "BK" and
            // adds STT as the last column, numbered from 1.
            if (b_kieu == "E")
            {
                dt1 = dt.Copy();
                dt1.TableName = "BK";
                dt1.Columns.Add("STT");
                for (int i = 0; i < dt1.Rows.Count; i++)
                {
                    dt1.Rows[i]["STT"] = i + 1;
                }
                ds.Tables.Add(dt1);
            }
            else
            {
                // This table has no name, so a template that reads "BK" would not find it.
                ds.Tables.Add(dt2);
            }

            DataTable dt4 = new DataTable();
            dt4.TableName = "CH";
            dt4.Columns.Add("tinh", typeof(string));
            dt4.Columns.Add("tong", typeof(string));
            dt4.Columns.Add("ngay_ht", typeof(string));
            dt4.Columns.Add("ten_dvi", typeof(string));
            dt4.Columns.Add("ten_bc", typeof(string));
            dt4.Rows.Add();
            dt4.Rows[0][0] = "";
            dt4.Rows[0][1] = dt.Rows.Count;
            // The header date shows the range as typed in both boxes, joined with "-". tinh is
            // left blank.
            dt4.Rows[0][2] = ngay_d.Text + "-" + ngay_c.Text;
            se.se_nsd nsd = se.Fse_KTRA();
            dt4.Rows[0][3] = nsd.ten_dvi;
            dt4.Rows[0][4] = "BẢN KÊ VẬN ĐƠN CÓ GHI CHÚ";
            ds.Tables.Add(dt4);
            string tent = "bd3_gchu";
            try
            {
                // The template name defaults to "bd3_gchu" and is replaced by ten_bc when the
                // PBP_KIEU_BC lookup returns a row. No dr_mau suffix or unit override applies
                // here.
                DataTable ct = dbsql.Fdt_LKE("BD3_GCHU", "PBP_KIEU_BC");
                tent = ct.Rows[0]["ten_bc"].ToString();

            }
            catch
            {

            }
            string v_ten_file = "";
            if (b_kieu == "E")
            {
                try
                {
                    float lemu = 0;
                    float le = 0;
                    try { lemu = float.Parse(nsd.ten_db); le = float.Parse(nsd.ten_dbo); }
                    catch { }
                    c_excelmau.InputExcel(ds, tent + ".xml", "output/", ref v_ten_file, nsd.ten_sv, lemu, le, 0, 0);
                }
                catch (Exception loi)
                {
                    MessageBox.Show(loi.Message);
                }
            }
            else
            {

                BC_KT frm = new BC_KT(ds, tent + ".rpt", "");
                frm.Show();
            }
        }
        /// <summary>
        /// Lists a customer's items in two columns and always opens BD3_KH.rpt in BC_KT. b_kieu_in
        /// does not change the output.
        /// </summary>
        private void bd3_kh(string b_kieu_in)
        {
            DataSet ds = new DataSet();
            DataSet ds2 = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt2 = new DataTable();
            // Both date parameters are taken from ngay_d.
            object[] oddata = { ma_kh.Text, chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_d.Text) };
            try
            {
                ds2 = dbsql.Fds_LKE(oddata, "CPN_KH_BP_NGAY");
                dt = ds2.Tables[0];
                if (dt.Rows.Count == 0)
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

            DataTable dt3 = new DataTable();
            dt3.Columns.Add("stt", typeof(string));
            dt3.Columns.Add("so_hieu", typeof(string));
            dt3.Columns.Add("kluong", typeof(string));
            dt3.Columns.Add("tinh", typeof(string));
            dt3.Columns.Add("stt_1", typeof(string));
            dt3.Columns.Add("so_hieu_1", typeof(string));
            dt3.Columns.Add("kluong_1", typeof(string));
            dt3.Columns.Add("tinh_1", typeof(string));

            // Same half-split as the other lists, using source columns 0–2. With 4 rows nt = 2, so
            // rows pair sources 0/2 and 1/3 and no extra row is added.
            double pt = dt.Rows.Count / 2.0;
            int nt = (int)(Math.Floor(pt));
            for (int i = 0; i < nt; i++)
            {
                DataRow dr = dt3.NewRow();
                dr[0] = i + 1;
                dr[1] = dt.Rows[i][0].ToString();
                dr[2] = dt.Rows[i][1].ToString();
                dr[3] = dt.Rows[i][2].ToString();
                dr[4] = i + nt + 1;
                dr[5] = dt.Rows[i + nt][0].ToString();
                dr[6] = dt.Rows[i + nt][1].ToString();
                dr[7] = dt.Rows[i + nt][2].ToString();
                dt3.Rows.Add(dr);
                dt3.AcceptChanges();

            }
            if (nt < Math.Ceiling(pt))
            {
                DataRow dr = dt3.NewRow();
                dr[4] = dt.Rows.Count;
                dr[5] = dt.Rows[dt.Rows.Count - 1][0].ToString();
                dr[6] = dt.Rows[dt.Rows.Count - 1][1].ToString();
                dr[7] = dt.Rows[dt.Rows.Count - 1][2].ToString();
                dt3.Rows.Add(dr);
                dt3.AcceptChanges();                // them 1 dong
            }
            dt2 = dt3.Copy();
            ds.Tables.Add(dt2);
            // The first cell of this customer lookup goes into both tinh and ten_kh. An empty
            // result makes the Rows[0] reads below throw.
            DataTable dt5 = dbsql.Fdt_LKE(ma_kh.Text, "CPN_MA_KH_TEN");
            DataTable dt4 = new DataTable();

            dt4.Columns.Add("tinh", typeof(string));
            dt4.Columns.Add("tong", typeof(string));
            dt4.Columns.Add("ngay_ht", typeof(string));
            dt4.Columns.Add("ten_dvi", typeof(string));
            dt4.Columns.Add("ten_kh", typeof(string));
            dt4.Rows.Add();
            dt4.Rows[0][0] = dt5.Rows[0][0].ToString();
            dt4.Rows[0][1] = dt.Rows.Count;
            dt4.Rows[0][2] = ngay_d.Text;
            se.se_nsd nsd = se.Fse_KTRA();
            dt4.Rows[0][3] = nsd.ten_dvi;
            dt4.Rows[0][4] = dt5.Rows[0][0].ToString();
            ds.Tables.Add(dt4);
            BC_KT frm = new BC_KT(ds, "BD3_KH.rpt", "");
            frm.Show();
        }
        /// <summary>
        /// Shows the revenue summary for the date range: the query rows as the detail table, plus
        /// one row of column totals.
        /// </summary>
        private void cong_no_th_ttinh()
        {
            DataSet ds = new DataSet();
            DataSet ds1 = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();

            // No try/catch wraps this query, so a failure propagates to the caller. An empty
            // result still opens the report with the totals row.
            object[] oddata = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), "0" };
            ds1 = dbsql.Fds_LKE(oddata, "CPN_TINH_DOANH_THU_TH_TAT");

            dt = ds1.Tables[0];
            dt1 = dt.Copy();
            ds.Tables.Add(dt1);

            DataTable dttt = new DataTable();
            dttt.Columns.Add("ngay_d", typeof(string));

            dttt.Columns.Add("ngay_c", typeof(string));
            dttt.Columns.Add("tong_1", typeof(string));
            dttt.Columns.Add("tong_2", typeof(string));
            dttt.Columns.Add("tong_3", typeof(string));
            dttt.Columns.Add("tong_4", typeof(string));
            dttt.Columns.Add("tong", typeof(string));
            dttt.Columns.Add("tong_5", typeof(string));
            dttt.Rows.Add();
            dttt.Rows[0][0] = ngay_d.Text;
            dttt.Rows[0][1] = ngay_c.Text;
            // The totals map by position to header columns whose names differ from the source
            // columns. sluong1–3 go to tong_1–3, so_du to tong_4, tien to tong and the source
            // column tong to tong_5.
            dttt.Rows[0][2] = bang.Fn_TIM_TONG(dt, "sluong1");
            dttt.Rows[0][3] = bang.Fn_TIM_TONG(dt, "sluong2");
            dttt.Rows[0][4] = bang.Fn_TIM_TONG(dt, "sluong3");
            dttt.Rows[0][5] = bang.Fn_TIM_TONG(dt, "so_du");
            dttt.Rows[0][6] = bang.Fn_TIM_TONG(dt, "tien");
            dttt.Rows[0][7] = bang.Fn_TIM_TONG(dt, "tong");

            dttt.AcceptChanges();


            ds.Tables.Add(dttt);

            // Neither table is named, so the report template reads them by the DataSet's default
            // names or order.
            BC_KT frm = new BC_KT(ds, "cong_no_th_ttinh.rpt", "");
            frm.Show();

        }
    }
}
