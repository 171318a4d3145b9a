/*
 * Builds printable report data sets for the form: each method pulls rows through dbsql, copies
 * them into a DataTable laid out for the report, adds a one-row header table, and then hands the
 * DataSet to an Excel template via c_excelmau.InputExcel or to a BC_KT window with a .rpt name.
 * The methods share no fields of their own; they read the form's controls (ngay_d, ngay_c,
 * ma_dtac, so_bke and others) and the session values returned by se.Fse_KTRA. Three of the methods
 * use the same pairing scheme, which prints row j beside row j+half so that one page holds two
 * columns of entries.
 */
using System;
using Cthuvien;
using System.Data;
using System.Windows.Forms;

namespace QuameFen.Forms
{
    public partial class xem_bao_cao : fnhap
    {
        /// <summary>
        /// Builds the partner list report. The range is taken from so_bke when it is filled in,
        /// otherwise from the date boxes. Some session units are held to one fixed partner. Column
        /// sets differ by ma_dvi and by b_so_cot (1 = wide single column, 2 = paired). The result
        /// goes to Excel when b_kieu_in is "E" and to BC_KT for any other value.
        /// </summary>
        private void bd3_doitac(string b_kieu_in, int b_so_cot)
        {
            // These "" and "0" defaults are what reach the query for whichever inputs the branches
            // below do not set.
            string tu_so = "";
            string den_so = "";
            string b_ma_dtac = "";
            se.se_nsd nsd = se.Fse_KTRA();
            int tui = 0;
            string so_bke_n = "0";

            // A filled so_bke replaces the date range and partner boxes; tui then stays 0.
            if (this.so_bke.Text.Trim() != "")
            {
                try
                {
                    string nam = DateTime.Now.ToString("yyyy");
                    // Substring(0, 4) throws when the trimmed text is shorter than four
                    // characters, and that case lands in the catch below as a plain list number.
                    if (this.so_bke.Text.Trim().Substring(0, 4) == nam)
                    {
                        // When the text starts with the current year, tu_so is the year followed
                        // by characters 0–3 and den_so is the year followed by characters 8–11.
                        // b_ma_dtac is everything from index 8 on. A text shorter than 12
                        // characters throws here and falls to the catch.
                        tu_so = DateTime.Now.ToString("yyyy") + this.so_bke.Text.Substring(0, 4);
                        den_so = DateTime.Now.ToString("yyyy") + this.so_bke.Text.Substring(8, 4);
                        b_ma_dtac = this.so_bke.Text.Substring(8);
                    }
                    else if (this.so_bke.Text.Trim() != "")
                    {
                        // Any other text is sent whole as so_bke_n, and the range becomes "0" to
                        // "0".
                        so_bke_n = this.so_bke.Text.Trim();
                        tu_so = "0";
                        den_so = "0";
                    }
                }
                catch
                {
                    so_bke_n = this.so_bke.Text.Trim();
                    tu_so = "0";
                    den_so = "0";
                }
            }
            else
            {
                // Without so_bke, both dates go through chuyen.CNG_CSO and the partner comes from
                // ma_dtac. A tui_so that does not parse as an int leaves tui at 0.
                tu_so = chuyen.CNG_CSO(this.ngay_d.Text);
                den_so = chuyen.CNG_CSO(this.ngay_c.Text);
                b_ma_dtac = this.ma_dtac.Text;
                try
                {
                    tui = int.Parse(this.tui_so.Text);
                }
                catch
                {
                }
            }

            // For these three ma_dvi/nsd pairs only one partner code is accepted. Any other code
            // shows the message and returns before any query runs.
            if (nsd.ma_dvi == "200" & nsd.nsd == "HCM")
            {
                if (b_ma_dtac != "SPXHCM")
                {
                    MessageBox.Show("loi: Doi tac khong hop le :loi");
                    return;
                }
            }
            if (nsd.ma_dvi == "210" & nsd.nsd == "HANOI")
            {
                if (b_ma_dtac != "HANOI")
                {
                    MessageBox.Show("loi: Doi tac khong hop le :loi");
                    return;
                }
            }

            if (nsd.ma_dvi == "210" & nsd.nsd == "BINHMINH")
            {
                if (b_ma_dtac != "BM")
                {
                    MessageBox.Show("loi: Doi tac khong hop le :loi");
                    return;
                }
            }

            DataSet ds = new DataSet();
            DataSet ds1 = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt5 = new DataTable();

            string ma_kh_moi = "";
            // The new customer code is passed only while its control is visible; otherwise "" is
            // sent.
            if (this.ma_kh_moi.Visible == true)
            {
                ma_kh_moi = this.ma_kh_moi.Text;
            }

            string dvu1 = dvu.Text;
            // A non-empty service text is wrapped as a pattern, e.g. "ABC" becomes "%,ABC%". An
            // empty text is sent as "".
            if (dvu1.Trim() != "") dvu1 = "%," + dvu1 + "%";

            // These values are positional, so their order must match what CPN_DTAC_BK_CT_1
            // expects.
            var p = new object[] { b_ma_dtac, tu_so, den_so, tui, this.ma_nv.Text, this.kvuc.Value, dvu1, so_bke_n, ma_kh_moi };
            try
            {

                ds1 = dbsql.Fds_LKE(p, "CPN_DTAC_BK_CT_1");

                dt = ds1.Tables[0];
                // An empty first table ends the method with a message, so every later read of
                // dt.Rows[0] or dt.Rows[i] has at least one row.
                if (dt.Rows.Count == 0)
                {
                    MessageBox.Show("Không có số liệu");
                    return;
                }
                try
                {
                    // The second result table can fill in the partner box when the user left it
                    // blank. ma_dtac.Text is later used for the CPN_MA_KH_TEN and CPN_MA_CN_CT
                    // lookups. A missing table or row is ignored.
                    if (ds1.Tables[1].Rows[0][0].ToString() != "")
                    {
                        if (ma_dtac.Text.Trim() == "")
                        {
                            ma_dtac.Text = ds1.Tables[1].Rows[0][0].ToString();
                        }
                    }
                }
                catch
                {
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi: " + ex.Message);
                return;
            }

            // The six base columns are indices 0–5. Later code writes by index, so the order of
            // every Columns.Add matters.
            DataTable dt2 = new DataTable();
            dt2.Columns.Add("stt", typeof(string));
            dt2.Columns.Add("so_hieu", typeof(string));
            dt2.Columns.Add("ma_kh", typeof(string));
            dt2.Columns.Add("kluong", typeof(string));
            dt2.Columns.Add("tinh", typeof(string));
            dt2.Columns.Add("ghi_chu", typeof(string));
            // With b_so_cot 1 and one of these ma_dvi codes, 20 more columns are added as indices
            // 6–25. The else branch below fills them from source columns 6–25.
            if ((nsd.ma_dvi == "200" || nsd.ma_dvi == "141" || nsd.ma_dvi == "148" || nsd.ma_dvi == "210" || nsd.ma_dvi == "230" || nsd.ma_dvi == "250" || nsd.ma_dvi == "251" || nsd.ma_dvi == "490" || nsd.ma_dvi == "610" ||
                                                          nsd.ma_dvi == "630" || nsd.ma_dvi == "631" || nsd.ma_dvi == "101" || nsd.ma_dvi == "102" || nsd.ma_dvi == "590" || nsd.ma_dvi == "640" || nsd.ma_dvi == "530" || nsd.ma_dvi == "160" || nsd.ma_dvi == "260" || nsd.ma_dvi == "261" ||
                                                          nsd.ma_dvi == "262" || nsd.ma_dvi == "540") & b_so_cot == 1)
            {
                dt2.Columns.Add("bill_dtac", typeof(string));
                dt2.Columns.Add("dchi", typeof(string));
                dt2.Columns.Add("dvu", typeof(string));
                dt2.Columns.Add("loai_bp", typeof(string));
                dt2.Columns.Add("ngay_ht", typeof(string));
                dt2.Columns.Add("ten_kh", typeof(string));
                dt2.Columns.Add("ngay_phat", typeof(string));
                dt2.Columns.Add("gio_phat", typeof(string));
                dt2.Columns.Add("dtac", typeof(string));
                dt2.Columns.Add("cod", typeof(string));
                dt2.Columns.Add("nguoi_nhan", typeof(string));
                dt2.Columns.Add("ttdn", typeof(string));
                dt2.Columns.Add("phong", typeof(string));
                dt2.Columns.Add("dt_gui", typeof(string));
                dt2.Columns.Add("dchi_kh", typeof(string));
                dt2.Columns.Add("nvgn", typeof(string));
                dt2.Columns.Add("so_kien", typeof(int));
                dt2.Columns.Add("mo_ta", typeof(string));
                dt2.Columns.Add("ten_nnhan", typeof(string));
                dt2.Columns.Add("dt_nnhan", typeof(string));
            }
            // The paired layout adds the right-hand copy of the base columns as indices 6–11.
            if (b_so_cot == 2)
            {
                dt2.Columns.Add("stt_1", typeof(string));
                dt2.Columns.Add("so_hieu_1", typeof(string));
                dt2.Columns.Add("ma_kh_1", typeof(string));
                dt2.Columns.Add("kluong_1", typeof(string));
                dt2.Columns.Add("tinh_1", typeof(string));
                dt2.Columns.Add("ghi_chu_1", typeof(string));
            }


            if (b_so_cot == 2)
            {
                // Example with 7 rows: half = 3.5 and half_num = 3. Rows 0–2 go on the left,
                // numbered 1–3, and rows 3–5 go on the right, numbered 4–6. Source column 0 is not
                // copied; stt is renumbered.
                double half = (double)dt.Rows.Count / 2;
                int half_num = (int)Math.Floor(half);
                for (int j = 0; j < half_num; j++)
                {
                    DataRow dr = dt2.NewRow();
                    dr[0] = j + 1;
                    dr[1] = dt.Rows[j][1].ToString();
                    dr[2] = dt.Rows[j][2].ToString();
                    dr[3] = dt.Rows[j][3].ToString();
                    dr[4] = dt.Rows[j][4].ToString();
                    dr[5] = dt.Rows[j][5].ToString();
                    dr[6] = j + half_num + 1;
                    dr[7] = dt.Rows[j + half_num][1].ToString();
                    dr[8] = dt.Rows[j + half_num][2].ToString();
                    dr[9] = dt.Rows[j + half_num][3].ToString();
                    dr[10] = dt.Rows[j + half_num][4].ToString();
                    dr[11] = dt.Rows[j + half_num][5].ToString();
                    dt2.Rows.Add(dr); dt2.AcceptChanges();
                }
                // With an odd count, Ceiling(3.5) = 4 > 3, so one more row carries only the last
                // source row (number 7) on the right side. Its left cells stay empty.
                if ((double)half_num < Math.Ceiling(half))
                {
                    DataRow dr = dt2.NewRow();
                    dr[6] = dt.Rows.Count;
                    dr[7] = dt.Rows[dt.Rows.Count - 1][1].ToString();
                    dr[8] = dt.Rows[dt.Rows.Count - 1][2].ToString();
                    dr[9] = dt.Rows[dt.Rows.Count - 1][3].ToString();
                    dr[10] = dt.Rows[dt.Rows.Count - 1][4].ToString();
                    dr[11] = dt.Rows[dt.Rows.Count - 1][5].ToString();
                    dt2.Rows.Add(dr); dt2.AcceptChanges();
                }
            }
            else
            {
                int i = 0, rowcnt = 0;
                rowcnt = dt.Rows.Count;
                for (i = 0; i < rowcnt; i++)
                {
                    DataRow dr = dt2.NewRow();
                    dr[0] = i + 1;
                    dr[1] = dt.Rows[i][1].ToString();
                    dr[2] = dt.Rows[i][2].ToString();
                    dr[3] = dt.Rows[i][3].ToString();
                    dr[4] = dt.Rows[i][4].ToString();
                    dr[5] = dt.Rows[i][5].ToString();
                    // This list matches the one at 138 except that it lacks "530". A 530 wide
                    // layout therefore gets the extra columns but leaves them empty.
                    if (nsd.ma_dvi == "200" || nsd.ma_dvi == "210" || nsd.ma_dvi == "230" || nsd.ma_dvi == "141" || nsd.ma_dvi == "148" || nsd.ma_dvi == "250" || nsd.ma_dvi == "251" || nsd.ma_dvi == "490" || nsd.ma_dvi == "610" ||
                                                              nsd.ma_dvi == "630" || nsd.ma_dvi == "631" || nsd.ma_dvi == "101" || nsd.ma_dvi == "102" || nsd.ma_dvi == "590" || nsd.ma_dvi == "640" || nsd.ma_dvi == "160" || nsd.ma_dvi == "260" || nsd.ma_dvi == "261" ||
                                                              nsd.ma_dvi == "262" || nsd.ma_dvi == "540")
                    {
                        dr[6] = dt.Rows[i][6].ToString();
                        dr[7] = dt.Rows[i][7].ToString();
                        dr[8] = dt.Rows[i][8].ToString();
                        dr[9] = dt.Rows[i][9].ToString();
                        dr[10] = dt.Rows[i][10].ToString();
                        dr[11] = dt.Rows[i][11].ToString();
                        dr[12] = dt.Rows[i][12].ToString();
                        dr[13] = dt.Rows[i][13].ToString();
                        dr[14] = dt.Rows[i][14].ToString();
                        dr[15] = dt.Rows[i][15].ToString();
                        dr[16] = dt.Rows[i][16].ToString();
                        dr[17] = dt.Rows[i][17].ToString();
                        dr[18] = dt.Rows[i][18].ToString();
                        dr[19] = dt.Rows[i][19].ToString();
                        dr[20] = dt.Rows[i][20].ToString();
                        // Source column 21 is skipped, and columns 22–25 fill indices 21–25. If
                        // the source has only 24 columns, dr[21] and dr[22] are already set when
                        // reading column 24 throws. The catch then fills indices 24 and 25 from
                        // source columns 22 and 23.
                        try
                        {
                            dr[21] = dt.Rows[i][22].ToString();
                            dr[22] = dt.Rows[i][23].ToString();
                            dr[23] = dt.Rows[i][24].ToString();
                            dr[24] = dt.Rows[i][24].ToString();
                            dr[25] = dt.Rows[i][25].ToString();
                        }
                        catch
                        {
                            dr[24] = dt.Rows[i][22].ToString();
                            dr[25] = dt.Rows[i][23].ToString();
                        }
                    }
                    dt2.Rows.Add(dr); dt2.AcceptChanges();
                }
            }


            // For "560" the raw query table is printed instead of dt2, with its column 0
            // overwritten by 1, 2, 3 and so on.
            if (nsd.ma_dvi == "560")
            {
                for (int j = 0; j < dt.Rows.Count; j++)
                {
                    dt.Rows[j][0] = (j + 1).ToString();
                }
                dt5 = dt.Copy();
            }
            else
                dt5 = dt2.Copy();

            // The body table is named BK, next to the one-row CH header table built below.
            dt5.TableName = "BK";
            ds.Tables.Add(dt5);

            // Row 0 of this lookup is read below without a guard, so the partner code in ma_dtac
            // must return at least one row.
            DataTable dt3 = dbsql.Fdt_LKE(ma_dtac.Text, "CPN_MA_KH_TEN");
            DataTable dt1 = new DataTable();
            dt1.TableName = "CH";
            dt1.Columns.Add("tinh", typeof(string));
            dt1.Columns.Add("tong", typeof(string));
            dt1.Columns.Add("ngay_ht", typeof(string));
            dt1.Columns.Add("ten_dvi", typeof(string));
            dt1.Columns.Add("ten_bc", typeof(string));
            // Header columns 0–4 are fixed. 200 and 210 add indices 5–6, and the listed codes with
            // b_so_cot 1 add indices 5–9. barcode is always added last, so the numeric writes
            // below depend on which set was added.
            if (nsd.ma_dvi == "200" || nsd.ma_dvi == "210")
            {
                dt1.Columns.Add("nv_phat", typeof(string));
                dt1.Columns.Add("dtac", typeof(string));
            }
            if ((nsd.ma_dvi == "560" || nsd.ma_dvi == "141" || nsd.ma_dvi == "148" || nsd.ma_dvi == "142" || nsd.ma_dvi == "230" || nsd.ma_dvi == "250" || nsd.ma_dvi == "251" || nsd.ma_dvi == "610" || nsd.ma_dvi == "630" ||
                                                           nsd.ma_dvi == "631" || nsd.ma_dvi == "101" || nsd.ma_dvi == "102" || nsd.ma_dvi == "590" || nsd.ma_dvi == "640" || nsd.ma_dvi == "530" || nsd.ma_dvi == "160" || nsd.ma_dvi == "260" || nsd.ma_dvi == "261" ||
                                                           nsd.ma_dvi == "262") & b_so_cot == 1)
            {
                dt1.Columns.Add("so_bke", typeof(string));
                dt1.Columns.Add("tong_kl", typeof(string));
                dt1.Columns.Add("tong_sl", typeof(string));
                dt1.Columns.Add("dtac", typeof(string));
                dt1.Columns.Add("cod", typeof(string));
            }
            dt1.Columns.Add("barcode", typeof(string));
            dt1.Rows.Add();
            dt1.Rows[0][0] = dt3.Rows[0][0].ToString();
            dt1.Rows[0][1] = dt.Rows.Count;
            dt1.Rows[0][2] = ngay_d.Text;
            dt1.Rows[0][3] = nsd.ten_dvi;
            dt1.Rows[0][4] = "BẢN KÊ ĐỐI TÁC";
            // For "200", index 5 holds the delivery staff line and index 6 holds the "ten" from
            // CPN_MA_CN_CT for "K" plus the partner code. Index 6 is left blank if that lookup
            // fails or returns no row.
            if (nsd.ma_dvi == "200" || nsd.ma_dvi == "200")
            {
                if (ma_nv.Text != "")
                {
                    dt1.Rows[0][5] = "Nhân viên phát: " + ma_nv.Text;
                }
                else
                    dt1.Rows[0][5] = "";

                try
                {
                    var p1 = new object[] { "K" + ma_dtac.Text };
                    DataTable dt4 = new DataTable();
                    dt4 = dbsql.Fdt_LKE(p1, "CPN_MA_CN_CT");
                    dt1.Rows[0][6] = dt4.Rows[0]["ten"].ToString();
                }
                catch
                {
                    dt1.Rows[0][6] = "";
                }
            }
            if ((nsd.ma_dvi == "560" || nsd.ma_dvi == "141" || nsd.ma_dvi == "142" || nsd.ma_dvi == "148" || nsd.ma_dvi == "230" || nsd.ma_dvi == "251" || nsd.ma_dvi == "250" || nsd.ma_dvi == "610" || nsd.ma_dvi == "631" ||
                                                           nsd.ma_dvi == "630" || nsd.ma_dvi == "101" || nsd.ma_dvi == "102" || nsd.ma_dvi == "590" || nsd.ma_dvi == "640" || nsd.ma_dvi == "530" || nsd.ma_dvi == "160" || nsd.ma_dvi == "260" || nsd.ma_dvi == "261" ||
                                                           nsd.ma_dvi == "262") & b_so_cot == 1)
            {
                // For these five codes index 5 shows so_bke as typed. For the rest it is
                // characters 4–7 of each converted date followed by b_ma_dtac. That Substring
                // throws, unhandled, if a converted date is shorter than eight characters.
                if (nsd.ma_dvi == "141" || nsd.ma_dvi == "142" || nsd.ma_dvi == "148" || nsd.ma_dvi == "251" || nsd.ma_dvi == "250")
                {
                    dt1.Rows[0][5] = so_bke.Text;
                }
                else
                {
                    dt1.Rows[0][5] = chuyen.CNG_CSO(ngay_d.Text).Substring(4, 4) + chuyen.CNG_CSO(ngay_c.Text).Substring(4, 4) + b_ma_dtac;
                }

                // The weight total and the row count come from the raw query table dt, not from
                // the reshaped dt2.
                dt1.Rows[0][6] = bang.Fn_TIM_TONG(dt, "kluong");
                dt1.Rows[0][7] = dt.Rows.Count;

                var p1 = new object[] { "K" + ma_dtac.Text };
                DataTable dt4 = new DataTable();
                try
                {
                    dt4 = dbsql.Fdt_LKE(p1, "CPN_MA_CN_CT");
                    // A failed partner name lookup leaves index 8 unset.
                    dt1.Rows[0][8] = dt4.Rows[0]["ten"].ToString();
                }
                catch
                {
                }
            }
            // The barcode text repeats the date and partner composition of index 5 between
            // asterisks. It is filled for every ma_dvi, even when so_bke was used.
            dt1.Rows[0]["barcode"] = "*" + chuyen.CNG_CSO(ngay_d.Text).Substring(4, 4) + chuyen.CNG_CSO(ngay_c.Text).Substring(4, 4) + b_ma_dtac + "*";
            try
            {
                // Only headers built with the listed-code columns have a "cod" column. For the
                // others, this write throws and is silently skipped.
                dt1.Rows[0]["cod"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dt, "cod").ToString(), 1);
            }
            catch
            {

            }
            ds.Tables.Add(dt1);
            // The report name starts as a default and is replaced by the ten_bc stored for
            // "BD3_DTAC". It then gets "_" plus the dr_mau value when that is non-empty, e.g. "X"
            // and "2" give "X_2". For "210" it is finally forced to a fixed name.
            string ten_bc = "bd3_dtac";
            try
            {
                DataTable dt4 = dbsql.Fdt_LKE("BD3_DTAC", "PBP_KIEU_BC");
                ten_bc = dt4.Rows[0]["ten_bc"].ToString();
            }
            catch
            {

            }
            try
            {
                string ten_bc1 = this.dr_mau.Value.ToString();
                if (ten_bc1 != "")
                {
                    ten_bc = ten_bc + "_" + ten_bc1;
                }
            }
            catch
            {

            }
            if (nsd.ma_dvi == "210")
                ten_bc = "BD3_DTAC_210_1";
            string ff1 = "";
            if (b_kieu_in == "E")
            {
                try
                {
                    // Margins default to 0. If ten_db parses but ten_dbo does not, left keeps its
                    // parsed value and bot stays 0.
                    float left = 0;
                    float bot = 0;
                    try
                    {
                        left = float.Parse(nsd.ten_db);
                        bot = float.Parse(nsd.ten_dbo);
                    }
                    catch
                    {

                    }
                    // The Excel path uses ten_bc plus ".xml" as the template and "output/" as the
                    // folder. Errors here are shown in a message instead of ending the form.
                    c_excelmau.InputExcel(ds, ten_bc + ".xml", "output/", ref ff1, nsd.ten_sv, left, bot, 0f, 0f);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                BC_KT f = new BC_KT(ds, ten_bc + ".rpt", "");
                f.Show();
            }
        }

        /// <summary>
        /// Builds the list of waybills with notes over the ngay_d–ngay_c range. Screen output uses
        /// the paired layout; "E" exports the raw rows with an added STT column instead.
        /// </summary>
        private void bd3_ghichu(string b_kieu)
        {
            DataSet ds = new DataSet();
            DataSet ds1 = new DataSet();
            DataTable dt = new DataTable();
            DataTable dtp = new DataTable();
            DataTable dt1 = new DataTable();
            int tui_so = 0;
            try
            {
                tui_so = int.Parse(this.tui_so.Text);
            }
            catch
            {
            }
            string tinh = transporter.Classes.TRAN_KT.ma_tinh_bchinh(this.ma_kh.Text);

            var p = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text) };
            try
            {
                // An empty result or any query error shows a message and returns before any table
                // is built.
                ds1 = dbsql.Fds_LKE(p, "CPN_GHI_CHU_CT");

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

            DataTable dt2 = new DataTable();
            dt2.Columns.Add("stt", typeof(string));
            dt2.Columns.Add("ngay_ht", typeof(string));
            dt2.Columns.Add("so_hieu", typeof(string));
            dt2.Columns.Add("kluong", typeof(string));
            dt2.Columns.Add("dthu", typeof(string));
            dt2.Columns.Add("ghi_chu", typeof(string));
            dt2.Columns.Add("stt_1", typeof(string));
            dt2.Columns.Add("ngay_ht_1", typeof(string));
            dt2.Columns.Add("so_hieu_1", typeof(string));
            dt2.Columns.Add("kluong_1", typeof(string));
            dt2.Columns.Add("dthu_1", typeof(string));
            dt2.Columns.Add("ghi_chu_1", typeof(string));


            // Same pairing as in bd3_doitac, but source columns 0–4 are copied here. For 5 rows,
            // rows 0–1 and 2–3 pair up and row 4 is printed alone on the right as number 5.
            double half = (double)dt.Rows.Count / 2;
            int half_num = (int)Math.Floor(half);
            for (int j = 0; j < half_num; j++)
            {
                DataRow dr = dt2.NewRow();
                dr[0] = j + 1;
                dr[1] = dt.Rows[j][0].ToString();
                dr[2] = dt.Rows[j][1].ToString();
                dr[3] = dt.Rows[j][2].ToString();
                dr[4] = dt.Rows[j][3].ToString();
                dr[5] = dt.Rows[j][4].ToString();
                dr[6] = j + half_num + 1;
                dr[7] = dt.Rows[j + half_num][0].ToString();
                dr[8] = dt.Rows[j + half_num][1].ToString();
                dr[9] = dt.Rows[j + half_num][2].ToString();
                dr[10] = dt.Rows[j + half_num][3].ToString();
                dr[11] = dt.Rows[j + half_num][4].ToString();
                dt2.Rows.Add(dr); dt2.AcceptChanges();
            }
            if ((double)half_num < Math.Ceiling(half))
            {
                DataRow dr = dt2.NewRow();
                dr[6] = dt.Rows.Count;
                dr[7] = dt.Rows[dt.Rows.Count - 1][0].ToString();
                dr[8] = dt.Rows[dt.Rows.Count - 1][1].ToString();
                dr[9] = dt.Rows[dt.Rows.Count - 1][2].ToString();
                dr[10] = dt.Rows[dt.Rows.Count - 1][3].ToString();
                dr[11] = dt.Rows[dt.Rows.Count - 1][4].ToString();
                dt2.Rows.Add(dr); dt2.AcceptChanges();
            }
            dt1 = dt2.Copy();
            // Excel gets every source row in original order with a 1-based STT column. The paired
            // dt1 is only used for the .rpt path.
            if (b_kieu == "E")
            {
                dtp = dt.Copy();
                dtp.TableName = "BK";
                dtp.Columns.Add("STT");
                for (int j = 0; j < dtp.Rows.Count; j++)
                {
                    dtp.Rows[j]["STT"] = j + 1;
                }
                ds.Tables.Add(dtp);

            }
            else
            {
                ds.Tables.Add(dt1);
            }
            DataTable dt3 = new DataTable();
            dt3.TableName = "CH";
            dt3.Columns.Add("tinh", typeof(string));
            dt3.Columns.Add("tong", typeof(string));
            dt3.Columns.Add("ngay_ht", typeof(string));
            dt3.Columns.Add("ten_dvi", typeof(string));
            dt3.Columns.Add("ten_bc", typeof(string));
            dt3.Rows.Add();
            dt3.Rows[0][0] = "";
            dt3.Rows[0][1] = dt.Rows.Count;
            // The header date cell shows both range ends joined by "-", unlike bd3_doitac, which
            // shows only the start date.
            dt3.Rows[0][2] = ngay_d.Text + "-" + ngay_c.Text;

            se.se_nsd nsd = se.Fse_KTRA();
            dt3.Rows[0][3] = nsd.ten_dvi;
            dt3.Rows[0][4] = "BẢN KÊ VẬN ĐƠN CÓ GHI CHÚ";
            ds.Tables.Add(dt3);
            // The report name defaults to "bd3_gchu" unless the PBP_KIEU_BC lookup for "BD3_GCHU"
            // returns a ten_bc.
            string ten_bc = "bd3_gchu";
            try
            {
                DataTable dt4 = dbsql.Fdt_LKE("BD3_GCHU", "PBP_KIEU_BC");
                ten_bc = dt4.Rows[0]["ten_bc"].ToString();
            }
            catch
            {

            }
            string ff1 = "";
            if (b_kieu == "E")
            {
                try
                {
                    float left = 0;
                    float bot = 0;
                    try
                    {
                        left = float.Parse(nsd.ten_db);
                        bot = float.Parse(nsd.ten_dbo);
                    }
                    catch
                    {

                    }
                    c_excelmau.InputExcel(ds, ten_bc + ".xml", "output/", ref ff1, nsd.ten_sv, left, bot, 0f, 0f);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                BC_KT f = new BC_KT(ds, ten_bc + ".rpt", "");
                f.Show();
            }
        }

        /// <summary>
        /// Builds the per-customer list for the customer in ma_kh and always opens BD3_KH.rpt
        /// through BC_KT; b_kieu_in does not change the output.
        /// </summary>
        private void bd3_kh(string b_kieu_in)
        {

            DataSet ds = new DataSet();
            DataSet ds1 = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();

            var p = new object[] { this.ma_kh.Text, chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_d.Text) };
            try
            {
                // Query errors and empty results end the method with a message.
                ds1 = dbsql.Fds_LKE(p, "CPN_KH_BP_NGAY");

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



            DataTable dt2 = new DataTable();
            dt2.Columns.Add("stt", typeof(string));
            dt2.Columns.Add("so_hieu", typeof(string));
            dt2.Columns.Add("kluong", typeof(string));
            dt2.Columns.Add("tinh", typeof(string));
            dt2.Columns.Add("stt_1", typeof(string));
            dt2.Columns.Add("so_hieu_1", typeof(string));
            dt2.Columns.Add("kluong_1", typeof(string));
            dt2.Columns.Add("tinh_1", typeof(string));

            // Paired layout with three source columns per side, columns 0–2. The odd last row goes
            // to the right half only, as in the other methods.
            double half = (double)dt.Rows.Count / 2;
            int half_num = (int)Math.Floor(half);
            for (int j = 0; j < half_num; j++)
            {
                DataRow dr = dt2.NewRow();
                dr[0] = j + 1;
                dr[1] = dt.Rows[j][0].ToString();
                dr[2] = dt.Rows[j][1].ToString();
                dr[3] = dt.Rows[j][2].ToString();

                dr[4] = j + half_num + 1;
                dr[5] = dt.Rows[j + half_num][0].ToString();
                dr[6] = dt.Rows[j + half_num][1].ToString();
                dr[7] = dt.Rows[j + half_num][2].ToString();

                dt2.Rows.Add(dr); dt2.AcceptChanges();
            }
            if ((double)half_num < Math.Ceiling(half))
            {
                DataRow dr = dt2.NewRow();
                dr[4] = dt.Rows.Count;
                dr[5] = dt.Rows[dt.Rows.Count - 1][0].ToString();
                dr[6] = dt.Rows[dt.Rows.Count - 1][1].ToString();
                dr[7] = dt.Rows[dt.Rows.Count - 1][2].ToString();

                dt2.Rows.Add(dr); dt2.AcceptChanges();
            }
            dt1 = dt2.Copy();

            ds.Tables.Add(dt1);


            // This lookup must return a row, because row 0 fills both the tinh and ten_kh header
            // cells.
            DataTable dt3 = dbsql.Fdt_LKE(this.ma_kh.Text, "CPN_MA_KH_TEN");
            DataTable dt4 = new DataTable();
            dt4.Columns.Add("tinh", typeof(string));
            dt4.Columns.Add("tong", typeof(string));
            dt4.Columns.Add("ngay_ht", typeof(string));
            dt4.Columns.Add("ten_dvi", typeof(string));
            dt4.Columns.Add("ten_kh", typeof(string));

            dt4.Rows.Add();
            dt4.Rows[0][0] = dt3.Rows[0][0].ToString();
            dt4.Rows[0][1] = dt.Rows.Count;
            dt4.Rows[0][2] = ngay_d.Text;

            se.se_nsd nsd = se.Fse_KTRA();
            dt4.Rows[0][3] = nsd.ten_dvi;
            dt4.Rows[0][4] = dt3.Rows[0][0].ToString();
            ds.Tables.Add(dt4);
            BC_KT f = new BC_KT(ds, "BD3_KH.rpt", "");
            f.Show();

        }
        /// <summary>
        /// Builds the summary debt report for the ngay_d–ngay_c range and opens
        /// cong_no_th_ttinh.rpt. Nothing here catches query errors or checks for empty results, so
        /// those reach the caller.
        /// </summary>
        private void cong_no_th_ttinh()
        {

            DataSet ds = new DataSet();
            DataSet ds1 = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();


            var p = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), "0" };

            // The third parameter is passed as the fixed text "0".
            ds1 = dbsql.Fds_LKE(p, "CPN_TINH_DOANH_THU_TH_TAT");

            dt = ds1.Tables[0];

            dt1 = dt.Copy();

            ds.Tables.Add(dt1);


            DataTable dtb5 = new DataTable();
            dtb5.Columns.Add("ngay_d", typeof(string));
            dtb5.Columns.Add("ngay_c", typeof(string));

            dtb5.Columns.Add("tong_1", typeof(string));
            dtb5.Columns.Add("tong_2", typeof(string));
            dtb5.Columns.Add("tong_3", typeof(string));
            dtb5.Columns.Add("tong_4", typeof(string));
            dtb5.Columns.Add("tong", typeof(string));
            dtb5.Columns.Add("tong_5", typeof(string));

            dtb5.Rows.Add();
            dtb5.Rows[0][0] = ngay_d.Text;
            dtb5.Rows[0][1] = ngay_c.Text;

            // The header names do not follow the source names: tong_1–tong_3 hold the sums of
            // sluong1–sluong3, tong_4 holds so_du, tong holds tien, and tong_5 holds the sum of
            // the source column tong.
            dtb5.Rows[0][2] = bang.Fn_TIM_TONG(dt, "sluong1");
            dtb5.Rows[0][3] = bang.Fn_TIM_TONG(dt, "sluong2");
            dtb5.Rows[0][4] = bang.Fn_TIM_TONG(dt, "sluong3");
            dtb5.Rows[0][5] = bang.Fn_TIM_TONG(dt, "so_du");
            dtb5.Rows[0][6] = bang.Fn_TIM_TONG(dt, "tien");
            dtb5.Rows[0][7] = bang.Fn_TIM_TONG(dt, "tong");
            dtb5.AcceptChanges();

            ds.Tables.Add(dtb5);

            BC_KT f = new BC_KT(ds, "cong_no_th_ttinh.rpt", "");
            f.Show();
        }

    }
}
