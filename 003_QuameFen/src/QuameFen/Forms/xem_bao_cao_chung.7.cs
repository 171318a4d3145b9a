/*
 * Builds three printable lists: a per-province list for one day and bag, a partner list, and a
 * list of waybills with notes over a date range. Each method reads filters from the form's
 * controls and checks the signed-in user returned by se.Fse_KTRA against per-unit rules. It then
 * runs a stored query through dbsql, reshapes the rows into a detail table, and adds a one-row
 * header table named "CH". A template name is chosen from a built-in default, replaced by the
 * "PBP_KIEU_BC" lookup when that succeeds. The resulting DataSet goes to c_excelmau.InputExcel
 * with an ".xml" template when the print kind is "E", or to a BC_KT window with an ".rpt" template
 * otherwise.
 */
namespace QuameFen.Forms
{
    using Cthuvien;
    using Infragistics.Win.UltraWinEditors;
    using System;
    using System.Data;
    using System.Windows.Forms;

    public partial class xem_bao_cao_chung : fnhap
    {

        /// <summary>
        /// Produces the per-province list for the date in ngay_d. b_kieu_in "E" sends it to the
        /// Excel template; any other value opens the report window. The method returns early with a
        /// message when the user lacks rights, the query fails or the query returns no rows.
        /// </summary>
        private void bd3_tinh_hk(string b_kieu_in)
        {
            DataSet output = new DataSet();
            DataSet dsTable = new DataSet();
            DataTable bk = new DataTable();
            DataTable bk_1 = new DataTable();
            // tui stays 0 when tui_so is empty or not an integer, because the parse failure is
            // swallowed; 0 is then sent to the query as the bag number.
            int tui = 0;
            try
            {
                tui = int.Parse(this.tui_so.Text);
            }
            catch
            {
            }
            // The province text is turned into a code, and the short codes "HCM" and "DNG" are
            // replaced by six-digit values before they reach the query and the rights check below.
            string ma_tinh = transporter.Classes.TRAN_KT.ma_tinh_bchinh(this.tinh.Text);
            if (ma_tinh == "HCM") ma_tinh = "700000";
            if (ma_tinh == "DNG") ma_tinh = "550000";

            // gio_pbo carries the gio control's value only while that control is visible; a hidden
            // control sends "-1" instead, so the query receives a value in either case.
            string gio_pbo = "0";
            if (this.gio.Visible)
                gio_pbo = this.gio.Value.ToString();
            else
                gio_pbo = "-1";


            se.se_nsd nsd = se.Fse_KTRA();
           
            // A user named "HCM" in unit "370" may only print for code "700000", the value "HCM"
            // was mapped to above; any other province stops here with a message. Other users and
            // units pass without a check.
            if (nsd.ma_dvi == "370")
            {
                if ((nsd.nsd == "HCM") & (ma_tinh != "700000"))
                {
                    MessageBox.Show("loi:khong vuot quyen:loi");
                    return;
                }
            }

            #region SELECT BK
            // Parameter order for CPN_TINH_CTHU_NGAY_TUI_1: province code, date through
            // chuyen.CNG_SO, bag number, gio value, then the dich_vu and loai_bp selections as
            // text.
            object[] pls = new object[]{
                                ma_tinh,
                                chuyen.CNG_SO(ngay_d.Text),
                                tui, 
                                gio_pbo, 
                                this.dich_vu.Value.ToString(),
                                this.loai_bp.Value.ToString()
                            };
            // A query exception and an empty first table both end the method with a message; the
            // empty case shows "Không có số liệu".
            try
            {
                output = dbsql.Fds_LKE(pls, "CPN_TINH_CTHU_NGAY_TUI_1");
                bk = output.Tables[0];
                if (bk.Rows.Count == 0)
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
            //Copying Table

            bk_1 = bk.Copy();
            // The copy goes into the DataSet as "BK", while bk itself stays untouched and is
            // reused for the totals below.
            bk_1.TableName = "BK";
            //set DataSet
            dsTable.Tables.Add(bk_1);
            #endregion

            #region CHUNG
            // Only the first cell of the first row of this lookup is read, as the province name in
            // the header.
            DataTable db = dbsql.Fdt_LKE(ma_tinh, "CPN_MA_TINH_TEN");


            // The header's eight string columns are filled by index below, so the order of these
            // Add calls fixes where each value lands; ch.Rows.Add() creates the single empty row
            // those assignments fill.
            DataTable ch = new DataTable();
            ch.Columns.Add("tinh", typeof(string));
            ch.Columns.Add("tong", typeof(string));
            ch.Columns.Add("ngay_ht", typeof(string));
            ch.Columns.Add("ten_dvi", typeof(string));
            ch.Columns.Add("ten_bc", typeof(string));
            ch.Columns.Add("gio", typeof(string));
            ch.Columns.Add("so_kien", typeof(string));
            ch.Columns.Add("tong_txt", typeof(string));
            ch.Rows.Add();

            // so_kien, kluong and kluong_qd are summed over every detail row with bang.Fn_TIM_TONG
            // and passed through chuyen.SO_CSO with 0 as the second argument; they feed both the
            // so_kien column and the combined text in tong_txt.
            string so_kien = chuyen.SO_CSO(bang.Fn_TIM_TONG(bk, "so_kien"), 0);
            string kluong = chuyen.SO_CSO(bang.Fn_TIM_TONG(bk, "kluong"), 0);
            string kluong_qd = chuyen.SO_CSO(bang.Fn_TIM_TONG(bk, "kluong_qd"), 0);

            ch.Rows[0][0] = db.Rows[0][0].ToString();
            // Here "tong" holds the kluong total, unlike bd3_doitac, where the same column holds
            // the row count.
            ch.Rows[0][1] = kluong;
            ch.Rows[0][2] = this.ngay_d.Text;
            ch.Rows[0][3] = nsd.ten_dvi;
            ch.Rows[0][4] = "BẢNG KÊ HÀNG KHÔNG";
            ch.Rows[0][5] = this.gio.Text;
            ch.Rows[0][6] = so_kien;
            // With totals 12, 340 and 360 this reads "Tổng 12 kiện, khối lượng 340 kg, quy đổi 360
            // kg", the numbers appearing as SO_CSO formats them.
            ch.Rows[0][7] = "Tổng " + so_kien + " kiện, khối lượng " + kluong + " kg, quy đổi " + kluong_qd + " kg";
            ch.TableName = "CH";
            // Copying Table
            dsTable.Tables.Add(ch);
            // The template name defaults to "bd3"; if the "PBP_KIEU_BC" lookup for "BD3_TINH"
            // throws or has no row, the exception is swallowed and the default stays.
            string bm = "bd3";
            try
            {
                DataTable dt_b = dbsql.Fdt_LKE("BD3_TINH", "PBP_KIEU_BC");
                bm = dt_b.Rows[0]["ten_bc"].ToString();
            }
            catch
            {
            }
            #endregion

            string txt_out = "";
            if (b_kieu_in == "E")
            {
                try
                {
                    // ct and d come from the user's ten_db and ten_dbo; a failed parse is
                    // swallowed, so if ten_db parses and ten_dbo does not, ct keeps its value and
                    // d stays 0.
                    float ct = 0, d = 0;

                    try
                    {
                        ct = float.Parse(nsd.ten_db);
                        d = float.Parse(nsd.ten_dbo);
                    }
                    catch
                    {
                    }
                    // InputExcel receives the DataSet, the template bm + ".xml", the folder
                    // "output/", txt_out by reference, the user's ten_sv and the two parsed
                    // numbers; any exception from it is shown and ends the method.
                    c_excelmau.InputExcel(dsTable, bm + ".xml", "output/", ref txt_out, nsd.ten_sv, ct, d, 0, 0);
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    return;
                }
            }
            else
            {
                // Any kind other than "E" opens a BC_KT window over the same DataSet with bm +
                // ".rpt".
                BC_KT bc_kt = new BC_KT(dsTable, bm + ".rpt", "");
                bc_kt.Show();
            }

        }

        /// <summary>
        /// Produces the partner list. b_kieu_in picks Excel ("E") or the report window as in
        /// bd3_tinh_hk. b_so_cot 2 puts two entries side by side per row, and b_so_cot 1 gives the
        /// listed units an extended column set. The method stops early on a partner mismatch, a
        /// query error or no rows.
        /// </summary>
        private void bd3_doitac(string b_kieu_in, int b_so_cot)
        {
            string ngay_d = "";
            string ngay_c = "";
            string doi_tac = "";
            se.se_nsd nsd = se.Fse_KTRA();

            int tui = 0;
            // so_bke stays "0" unless the so_bke box holds text that is not read as a
            // date-and-partner code; in that case the text is sent as is, with both dates "0".
            string so_bke = "0";
            // Text whose first four characters equal the current year is cut up: ngay_d is the
            // year followed by characters 0–3, ngay_c the year followed by characters 8–11, and
            // doi_tac everything from index 8 on. Other text, or text too short for these
            // Substring calls, goes the so_bke route. For example, eight characters starting with
            // the year throw at Substring(8, 4) and land in the catch, leaving doi_tac empty and
            // tui 0.
            if (this.so_bke.Text.Trim() != "")
            {
                try
                {
                    string nam = System.DateTime.Now.ToString("yyyy");
                    if (this.so_bke.Text.Trim().Substring(0, 4) == nam)
                    {
                        ngay_d = System.DateTime.Now.ToString("yyyy") + this.so_bke.Text.Substring(0, 4);
                        ngay_c = System.DateTime.Now.ToString("yyyy") + this.so_bke.Text.Substring(8, 4);
                        doi_tac = this.so_bke.Text.Substring(8);
                    }
                    else if (this.so_bke.Text.Trim() != "")
                    {
                        so_bke = this.so_bke.Text.Trim();
                        ngay_d = "0";
                        ngay_c = "0";
                    }
                }
                catch
                {
                    so_bke = this.so_bke.Text.Trim();
                    ngay_d = "0";
                    ngay_c = "0";
                }
            }
            else
            {
                // Without so_bke, the range comes from ngay_d and ngay_c through chuyen.CNG_CSO,
                // the partner from ma_dtac, and tui from tui_so, which stays 0 if it does not
                // parse.
                ngay_d = chuyen.CNG_CSO(this.ngay_d.Text);
                ngay_c = chuyen.CNG_CSO(this.ngay_c.Text);
                doi_tac = this.ma_dtac.Text;
                try
                {
                    tui = int.Parse(this.tui_so.Text);
                }
                catch
                {
                }
            }
            // Partner restrictions by unit and user: "200"/"HCM" must use "SPXHCM", "210"/"HANOI"
            // must use "HANOI", and "210"/"BINHMINH" must use "BM". On the so_bke route doi_tac is
            // empty, so these users are refused there as well.
            if ((nsd.ma_dvi == "200") & (nsd.nsd == "HCM"))
            {
                if ((doi_tac != "SPXHCM"))
                {
                    MessageBox.Show("loi: Doi tac khong hop le :loi");
                    return;
                }
            }
            if ((nsd.ma_dvi == "210") & (nsd.nsd == "HANOI"))
            {
                if ((doi_tac != "HANOI"))
                {
                    MessageBox.Show("loi: Doi tac khong hop le :loi");
                    return;
                }
            }
            if ((nsd.ma_dvi == "210") & (nsd.nsd == "BINHMINH"))
            {
                if ((doi_tac != "BM"))
                {
                    MessageBox.Show("loi: Doi tac khong hop le :loi");
                    return;
                }
            }
            DataSet output = new DataSet();
            DataSet dsTable = new DataSet();
            DataTable bk = new DataTable();
            DataTable bk_1 = new DataTable();
            string ma_kh_moi = "";
            // ma_kh_moi is only sent when its control is visible; otherwise an empty string goes
            // to the query.
            if (this.ma_kh_moi.Visible)
            {
                ma_kh_moi = this.ma_kh_moi.Text;
            }
            string pbo = this.dvu.Text;
            // A non-empty dvu text is wrapped as "%," + text + "%", so "ABC" becomes "%,ABC%";
            // empty or blank text is passed through unchanged.
            if (pbo.Trim() != "") pbo = "%," + pbo + "%";
            // Nine parameters in this order for CPN_DTAC_BK_CT_1: partner, start, end, bag, ma_nv,
            // kvuc value, service pattern, so_bke and ma_kh_moi.
            object[] pls = new object[]{
                                doi_tac,
                                ngay_d,
                                ngay_c,
                                tui, 
                                this.ma_nv.Text,
                                this.kvuc.Value,
                                pbo,
                                so_bke,
                                ma_kh_moi
                            };
            #region SELECT BK
            try
            {
                bk = new DataTable();
                output = dbsql.Fds_LKE(pls, "CPN_DTAC_BK_CT_1");
                bk = output.Tables[0];
                if (bk.Rows.Count == 0)
                {
                    MessageBox.Show("Không có số liệu");
                    return;
                }
                else
                {
                    try
                    {
                        // A second result set, when present, supplies a partner code that fills
                        // ma_dtac only if the user left it blank; a missing table or row is
                        // ignored. ma_dtac.Text is read again below for the header lookups, so
                        // this value reaches them.
                        if (output.Tables[1].Rows[0][0].ToString() != "")
                        {
                            if (this.ma_dtac.Text.Trim() == "")
                            {
                                this.ma_dtac.Text = output.Tables[1].Rows[0][0].ToString();
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi: " + ex.Message);
                return;
            }
            //Copying Table

            DataTable bk_tt = new DataTable();
            // bk_tt starts with six columns, stt through ghi_chu, which take a running number and
            // bk columns 1–5; bk column 0 is never copied into it.
            bk_tt.Columns.Add("stt", typeof(string));
            bk_tt.Columns.Add("so_hieu", typeof(string));
            bk_tt.Columns.Add("ma_kh", typeof(string));
            bk_tt.Columns.Add("kluong", typeof(string));
            bk_tt.Columns.Add("tinh", typeof(string));
            bk_tt.Columns.Add("ghi_chu", typeof(string));
            // Eighteen extended columns are added, 24 in all with indexes 0–23, only for the units
            // listed here and only when b_so_cot is 1.
            if (((nsd.ma_dvi == "200") || (nsd.ma_dvi == "141") || (nsd.ma_dvi == "148") || (nsd.ma_dvi == "210") || (nsd.ma_dvi == "230") || (nsd.ma_dvi == "250") || (nsd.ma_dvi == "251") || (nsd.ma_dvi == "490") || (nsd.ma_dvi == "610") || (nsd.ma_dvi == "630") || (nsd.ma_dvi == "631") || (nsd.ma_dvi == "101") || (nsd.ma_dvi == "102") || (nsd.ma_dvi == "590") || (nsd.ma_dvi == "640") || (nsd.ma_dvi == "530") || (nsd.ma_dvi == "160") || (nsd.ma_dvi == "260") || (nsd.ma_dvi == "261") || (nsd.ma_dvi == "262") || (nsd.ma_dvi == "540")) & (b_so_cot == 1))
            {
                bk_tt.Columns.Add("bill_dtac", typeof(string));
                bk_tt.Columns.Add("dchi", typeof(string));
                bk_tt.Columns.Add("dvu", typeof(string));
                bk_tt.Columns.Add("loai_bp", typeof(string));
                bk_tt.Columns.Add("ngay_ht", typeof(string));
                bk_tt.Columns.Add("ten_kh", typeof(string));

                bk_tt.Columns.Add("ngay_phat", typeof(string));
                bk_tt.Columns.Add("gio_phat", typeof(string));
                bk_tt.Columns.Add("dtac", typeof(string));
                bk_tt.Columns.Add("cod", typeof(string));
                bk_tt.Columns.Add("nguoi_nhan", typeof(string));
                bk_tt.Columns.Add("ttdn", typeof(string));
                bk_tt.Columns.Add("phong", typeof(string));
                bk_tt.Columns.Add("dt_gui", typeof(string));
                bk_tt.Columns.Add("dchi_kh", typeof(string));
                bk_tt.Columns.Add("nvgn", typeof(string));
                bk_tt.Columns.Add("so_kien", typeof(int));
                bk_tt.Columns.Add("mo_ta", typeof(string));
            }
            // Layout 2 adds a second copy of the six base columns with the suffix "_1", at indexes
            // 6–11, for the right-hand entry.
            if (b_so_cot == 2)
            {
                bk_tt.Columns.Add("stt_1", typeof(string));
                bk_tt.Columns.Add("so_hieu_1", typeof(string));
                bk_tt.Columns.Add("ma_kh_1", typeof(string));
                bk_tt.Columns.Add("kluong_1", typeof(string));
                bk_tt.Columns.Add("tinh_1", typeof(string));
                bk_tt.Columns.Add("ghi_chu_1", typeof(string));
            }
            if (b_so_cot == 2)
            {
                // The first half of bk goes on the left and the second half on the right, numbered
                // straight through. With 7 rows, m = 3.5 and n = 3, so rows 0–2 sit on the left
                // with stt 1–3 and rows 3–5 on the right with stt 4–6.
                double m = (double)bk.Rows.Count / 2;
                int n = (int)Math.Floor(m);
                for (int i = 0; i < n; i++)
                {
                    DataRow dr = bk_tt.NewRow();
                    dr[0] = i + 1;
                    dr[1] = bk.Rows[i][1].ToString();
                    dr[2] = bk.Rows[i][2].ToString();
                    dr[3] = bk.Rows[i][3].ToString();
                    dr[4] = bk.Rows[i][4].ToString();
                    dr[5] = bk.Rows[i][5].ToString();
                    dr[6] = i + n + 1;
                    dr[7] = bk.Rows[i + n][1].ToString();
                    dr[8] = bk.Rows[i + n][2].ToString();
                    dr[9] = bk.Rows[i + n][3].ToString();
                    dr[10] = bk.Rows[i + n][4].ToString();
                    dr[11] = bk.Rows[i + n][5].ToString();
                    bk_tt.Rows.Add(dr);
                    bk_tt.AcceptChanges();
                }
                // An odd count leaves one row over; it gets a final row of its own with only the
                // right-hand columns filled, such as row 6 with stt 7 in the 7-row case. An even
                // count never enters this branch.
                if (n < Math.Ceiling(m))
                {
                    DataRow dr = bk_tt.NewRow();

                    dr[6] = (int)bk.Rows.Count;
                    dr[7] = bk.Rows[bk.Rows.Count - 1][1].ToString();
                    dr[8] = bk.Rows[bk.Rows.Count - 1][2].ToString();
                    dr[9] = bk.Rows[bk.Rows.Count - 1][3].ToString();
                    dr[10] = bk.Rows[bk.Rows.Count - 1][4].ToString();
                    dr[11] = bk.Rows[bk.Rows.Count - 1][5].ToString();

                    bk_tt.Rows.Add(dr);
                    bk_tt.AcceptChanges();
                }
            }
            else
            {
                // In the one-column layout each bk row becomes one bk_tt row with a running number
                // and bk columns 1–5.
                int n = bk.Rows.Count;
                for (int i = 0; i < n; i++)
                {
                    DataRow dr = bk_tt.NewRow();
                    dr[0] = i + 1;
                    dr[1] = bk.Rows[i][1].ToString();
                    dr[2] = bk.Rows[i][2].ToString();
                    dr[3] = bk.Rows[i][3].ToString();
                    dr[4] = bk.Rows[i][4].ToString();
                    dr[5] = bk.Rows[i][5].ToString();
                    // For the units listed here the extended columns are also filled: bk columns
                    // 6–20 go to indexes 6–20, then bk columns 22–24 go to 21–23, so bk column 21
                    // is skipped. If reading columns 22–24 throws, the exception is swallowed and
                    // those cells stay empty.
                    if ((nsd.ma_dvi == "200") || (nsd.ma_dvi == "210") || (nsd.ma_dvi == "230") || (nsd.ma_dvi == "141") || (nsd.ma_dvi == "148") || (nsd.ma_dvi == "250") || (nsd.ma_dvi == "251") || (nsd.ma_dvi == "250") || (nsd.ma_dvi == "490") || (nsd.ma_dvi == "610") || (nsd.ma_dvi == "630") || (nsd.ma_dvi == "631") || (nsd.ma_dvi == "101") || (nsd.ma_dvi == "102") || (nsd.ma_dvi == "590") || (nsd.ma_dvi == "640") || (nsd.ma_dvi == "160") || (nsd.ma_dvi == "260") || (nsd.ma_dvi == "261") || (nsd.ma_dvi == "262") || (nsd.ma_dvi == "540"))
                    {
                        dr[6] = bk.Rows[i][6].ToString();
                        dr[7] = bk.Rows[i][7].ToString();
                        dr[8] = bk.Rows[i][8].ToString();
                        dr[9] = bk.Rows[i][9].ToString();
                        dr[10] = bk.Rows[i][10].ToString();
                        dr[11] = bk.Rows[i][11].ToString();
                        dr[12] = bk.Rows[i][12].ToString();
                        dr[13] = bk.Rows[i][13].ToString();
                        dr[14] = bk.Rows[i][14].ToString();
                        dr[15] = bk.Rows[i][15].ToString();
                        dr[16] = bk.Rows[i][16].ToString();
                        dr[17] = bk.Rows[i][17].ToString();
                        dr[18] = bk.Rows[i][18].ToString();
                        dr[19] = bk.Rows[i][19].ToString();
                        dr[20] = bk.Rows[i][20].ToString();
                        try
                        {
                            dr[21] = bk.Rows[i][22].ToString();
                            dr[22] = bk.Rows[i][23].ToString();
                            dr[23] = bk.Rows[i][24].ToString();
                        }
                        catch
                        {
                        }
                    }
                    bk_tt.Rows.Add(dr);
                    bk_tt.AcceptChanges();
                }

            }
            // Unit "560" prints the raw query rows instead of bk_tt, after overwriting column 0 of
            // each with its 1-based position; every other unit prints bk_tt.
            if (nsd.ma_dvi == "560")
            {
                for (int i = 0; i < bk.Rows.Count; i++)
                {
                    bk.Rows[i][0] = (i + 1).ToString();
                }
                bk_1 = bk.Copy();
            }
            else
                bk_1 = bk_tt.Copy();
            bk_1.TableName = "BK";
            //set DataSet
            dsTable.Tables.Add(bk_1);
            #endregion

            #region CHUNG
            // The header name comes from the first cell of a lookup on ma_dtac.Text, which may
            // have been filled from the second result set above.
            DataTable db = dbsql.Fdt_LKE(this.ma_dtac.Text, "CPN_MA_KH_TEN");


            DataTable ch = new DataTable();
            ch.TableName = "CH";
            ch.Columns.Add("tinh", typeof(string));
            ch.Columns.Add("tong", typeof(string));
            ch.Columns.Add("ngay_ht", typeof(string));
            ch.Columns.Add("ten_dvi", typeof(string));
            ch.Columns.Add("ten_bc", typeof(string));
            // Header columns are filled by index, so these conditional Add calls decide positions.
            // Units "200" and "210" get nv_phat and dtac at 5 and 6. The listed units in layout 1
            // get so_bke, tong_kl, tong_sl, dtac and cod at 5–9. barcode is always the last
            // column, and since neither "200" nor "210" is in the second list, dtac is never added
            // twice.
            if (nsd.ma_dvi == "200" || nsd.ma_dvi == "210")
            {
                ch.Columns.Add("nv_phat", typeof(string));
                ch.Columns.Add("dtac", typeof(string));
            }
            if (((nsd.ma_dvi == "560") || (nsd.ma_dvi == "141") || (nsd.ma_dvi == "142") || (nsd.ma_dvi == "148") || (nsd.ma_dvi == "230") || (nsd.ma_dvi == "250") || (nsd.ma_dvi == "251") || (nsd.ma_dvi == "610") || (nsd.ma_dvi == "630") || (nsd.ma_dvi == "631") || (nsd.ma_dvi == "101") || (nsd.ma_dvi == "102") || (nsd.ma_dvi == "590") || (nsd.ma_dvi == "640") || (nsd.ma_dvi == "530") || (nsd.ma_dvi == "160") || (nsd.ma_dvi == "260") || (nsd.ma_dvi == "261") || (nsd.ma_dvi == "262")) & (b_so_cot == 1))
            {
                ch.Columns.Add("so_bke", typeof(string));
                ch.Columns.Add("tong_kl", typeof(string));
                ch.Columns.Add("tong_sl", typeof(string));
                ch.Columns.Add("dtac", typeof(string));
                ch.Columns.Add("cod", typeof(string));
            }
            ch.Columns.Add("barcode", typeof(string));

            ch.Rows.Add();

            ch.Rows[0][0] = db.Rows[0][0].ToString();
            // Here "tong" is the number of detail rows from the query.
            ch.Rows[0][1] = bk.Rows.Count;
            ch.Rows[0][2] = this.ngay_d.Text;
            ch.Rows[0][3] = nsd.ten_dvi;
            ch.Rows[0][4] = "BẢN KÊ ĐỐI TÁC";
            // For units "200" and "210", column 5 holds the prefixed ma_nv text, or "" when ma_nv
            // is empty. Column 6 holds the "ten" value that CPN_MA_CN_CT returns for "K" +
            // ma_dtac, and a failed or empty lookup leaves "".
            if (nsd.ma_dvi == "200" || nsd.ma_dvi == "210")
            {
                if (this.ma_nv.Text != "")
                {
                    ch.Rows[0][5] = "Nhân viên phát: " + this.ma_nv.Text;
                }
                else
                    ch.Rows[0][5] = "";
                try
                {
                    object[] pls1 = new object[]{
                                "K" +  ma_dtac.Text
                            };
                    DataTable db1 = new DataTable();
                    db1 = dbsql.Fdt_LKE(pls1, "CPN_MA_CN_CT");
                    ch.Rows[0][6] = db1.Rows[0]["ten"].ToString();
                }
                catch
                {
                    ch.Rows[0][6] = "";
                }
            }
            // This is the same unit list used for the columns above, so indexes 5–8 are so_bke,
            // tong_kl, tong_sl and dtac. Units "141", "142", "148", "250" and "251" show the
            // so_bke text; the others get characters 4–7 of each converted date followed by
            // doi_tac.
            if (((nsd.ma_dvi == "560") || (nsd.ma_dvi == "141") || (nsd.ma_dvi == "142") || (nsd.ma_dvi == "148") || (nsd.ma_dvi == "230") || (nsd.ma_dvi == "251") || (nsd.ma_dvi == "250") || (nsd.ma_dvi == "610") || (nsd.ma_dvi == "631") || (nsd.ma_dvi == "630") || (nsd.ma_dvi == "101") || (nsd.ma_dvi == "102") || (nsd.ma_dvi == "590") || (nsd.ma_dvi == "640") || (nsd.ma_dvi == "530") || (nsd.ma_dvi == "160") || (nsd.ma_dvi == "260") || (nsd.ma_dvi == "261") || (nsd.ma_dvi == "262")) & (b_so_cot == 1))
            {
                if ((nsd.ma_dvi == "141") || (nsd.ma_dvi == "142") || (nsd.ma_dvi == "148") || (nsd.ma_dvi == "251") || (nsd.ma_dvi == "250"))
                {
                    ch.Rows[0][5] = this.so_bke.Text;
                }
                else
                {
                    ch.Rows[0][5] = chuyen.CNG_CSO(this.ngay_d.Text).Substring(4, 4) + chuyen.CNG_CSO(this.ngay_c.Text).Substring(4, 4) + doi_tac;
                }
                // tong_kl is the kluong sum and tong_sl the row count; a failed partner-name
                // lookup below leaves dtac unset.
                ch.Rows[0][6] = bang.Fn_TIM_TONG(bk, "kluong");
                ch.Rows[0][7] = bk.Rows.Count;
                object[] pls1 = new object[]{
                                "K" +  ma_dtac.Text
                            };
                DataTable db1 = new DataTable();
                try
                {
                    db1 = dbsql.Fdt_LKE(pls1, "CPN_MA_CN_CT");
                    ch.Rows[0][8] = db1.Rows[0]["ten"].ToString();
                }
                catch
                {
                }
            }
            // barcode is built from the same date-and-partner code wrapped in "*", and it is set
            // for every unit, including those whose column 5 shows so_bke.
            ch.Rows[0]["barcode"] = "*" + chuyen.CNG_CSO(this.ngay_d.Text).Substring(4, 4) + chuyen.CNG_CSO(this.ngay_c.Text).Substring(4, 4) + doi_tac + "*";
            try
            {
                // Only the layout-1 listed units have a "cod" column; for the rest this assignment
                // throws and the catch skips it.
                ch.Rows[0]["cod"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(bk, "cod").ToString(), 1);
            }
            catch
            {
            }
            dsTable.Tables.Add(ch);
            // The template name defaults to "bd3_dtac", is replaced by the "PBP_KIEU_BC" value for
            // "BD3_DTAC" if found, and then gets "_" plus the dr_mau selection when that is not
            // empty, so name "X" with selection "2" gives "X_2".
            string bm = "bd3_dtac";
            try
            {
                DataTable dt_b = dbsql.Fdt_LKE("BD3_DTAC", "PBP_KIEU_BC");
                bm = dt_b.Rows[0]["ten_bc"].ToString();
            }
            catch
            {
            }
            try
            {
                string mau = this.dr_mau.Value.ToString();
                if (mau != "")
                {
                    bm = bm + "_" + mau;
                }
            }
            catch
            {

            }
            // Unit "210" ends with "BD3_DTAC_210_1" whatever the steps above produced.
            if (nsd.ma_dvi == "210") bm = "BD3_DTAC_210_1";

            #endregion

            // The output step matches bd3_tinh_hk: "E" fills the Excel template with ct and d
            // parsed from ten_db and ten_dbo, left at 0 on a failed parse; any other kind opens
            // BC_KT with the ".rpt" name.
            string txt_out = "";
            if (b_kieu_in == "E")
            {
                try
                {
                    float ct = 0, d = 0;

                    try
                    {
                        ct = float.Parse(nsd.ten_db);
                        d = float.Parse(nsd.ten_dbo);
                    }
                    catch
                    {
                    }
                    c_excelmau.InputExcel(dsTable, bm + ".xml", "output/", ref txt_out, nsd.ten_sv, ct, d, 0, 0);
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    return;
                }
            }
            else
            {
                BC_KT bc_kt = new BC_KT(dsTable, bm + ".rpt", "");
                bc_kt.Show();
            }

        }

        /// <summary>
        /// Produces the list of waybills with notes for the range ngay_d to ngay_c. b_kieu "E"
        /// sends the raw query rows plus an STT column to Excel; any other value builds a
        /// two-column table and opens the report window. The method returns early with a message on
        /// a query error or no rows.
        /// </summary>
        private void bd3_ghichu(string b_kieu)
        {
            DataSet output = new DataSet();
            DataSet dsTable = new DataSet();
            DataTable bk = new DataTable();
            DataTable bk_tt = new DataTable();
            DataTable bk_1 = new DataTable();
            int tui = 0;
            try
            {
                tui = int.Parse(this.tui_so.Text);
            }
            catch
            {

            }
            string ma_tinh = transporter.Classes.TRAN_KT.ma_tinh_bchinh(this.ma_kh.Text);
            // Only the two dates converted by chuyen.CNG_SO are passed to CPN_GHI_CHU_CT.
            object[] pls = new object[]{
                                chuyen.CNG_SO(ngay_d.Text),
                                chuyen.CNG_SO(ngay_c.Text)
                            };
            #region SELECT BK
            try
            {
                output = dbsql.Fds_LKE(pls, "CPN_GHI_CHU_CT");
                bk = output.Tables[0];
                if (bk.Rows.Count == 0)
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
            bk_tt = new DataTable();
            // In the two-column table, bk columns 0–4 fill indexes 1–5 on the left and 7–11 on the
            // right, with running numbers at indexes 0 and 6.
            bk_tt.Columns.Add("stt", typeof(string));
            bk_tt.Columns.Add("ngay_ht", typeof(string));
            bk_tt.Columns.Add("so_hieu", typeof(string));
            bk_tt.Columns.Add("kluong", typeof(string));
            bk_tt.Columns.Add("dthu", typeof(string));
            bk_tt.Columns.Add("ghi_chu", typeof(string));
            bk_tt.Columns.Add("stt_1", typeof(string));
            bk_tt.Columns.Add("ngay_ht_1", typeof(string));
            bk_tt.Columns.Add("so_hieu_1", typeof(string));
            bk_tt.Columns.Add("kluong_1", typeof(string));
            bk_tt.Columns.Add("dthu_1", typeof(string));
            bk_tt.Columns.Add("ghi_chu_1", typeof(string));

            // This is the same half split as bd3_doitac's layout 2: for 5 rows n = 2, so rows 0–1
            // go left with stt 1–2, rows 2–3 go right with stt 3–4, and row 4 sits alone on the
            // right of an extra row with stt 5.
            double m = (double)bk.Rows.Count / 2;
            int n = (int)Math.Floor(m);
            for (int i = 0; i < n; i++)
            {
                DataRow dr = bk_tt.NewRow();
                dr[0] = i + 1;
                dr[1] = bk.Rows[i][0].ToString();
                dr[2] = bk.Rows[i][1].ToString();
                dr[3] = bk.Rows[i][2].ToString();
                dr[4] = bk.Rows[i][3].ToString();
                dr[5] = bk.Rows[i][4].ToString();
                dr[6] = i + n + 1;
                dr[7] = bk.Rows[i + n][0].ToString();
                dr[8] = bk.Rows[i + n][1].ToString();
                dr[9] = bk.Rows[i + n][2].ToString();
                dr[10] = bk.Rows[i + n][3].ToString();
                dr[11] = bk.Rows[i + n][4].ToString();
                bk_tt.Rows.Add(dr);
                bk_tt.AcceptChanges();
            }
            if (n < Math.Ceiling(m))
            {
                DataRow dr = bk_tt.NewRow();

                dr[6] = (int)bk.Rows.Count;
                dr[7] = bk.Rows[bk.Rows.Count - 1][0].ToString();
                dr[8] = bk.Rows[bk.Rows.Count - 1][1].ToString();
                dr[9] = bk.Rows[bk.Rows.Count - 1][2].ToString();
                dr[10] = bk.Rows[bk.Rows.Count - 1][3].ToString();
                dr[11] = bk.Rows[bk.Rows.Count - 1][4].ToString();

                bk_tt.Rows.Add(dr);
                bk_tt.AcceptChanges();
            }
            bk_1 = bk_tt.Copy();
            // For Excel the two-column table is replaced by a copy of the raw rows named "BK",
            // with an STT column appended after the query's columns and set to 1, 2, 3 and so on
            // in row order.
            if (b_kieu == "E")
            {

                bk_1 = bk.Copy();
                bk_1.TableName = "BK";

                bk_1.Columns.Add("STT");
                for (int i = 0; i < bk_1.Rows.Count; i++)
                {
                    bk_1.Rows[i]["STT"] = i + 1;
                }
                dsTable.Tables.Add(bk_1);
            }
            else
            {
                // The report window path gets the two-column layout.
                dsTable.Tables.Add(bk_1);
            }
            #endregion

            #region CHUNG
            // This header has no province, so tinh is "", tong is the row count and ngay_ht shows
            // both date texts joined by "-".
            DataTable ch = new DataTable();
            ch.TableName = "CH";
            ch.Columns.Add("tinh", typeof(string));
            ch.Columns.Add("tong", typeof(string));
            ch.Columns.Add("ngay_ht", typeof(string));
            ch.Columns.Add("ten_dvi", typeof(string));
            ch.Columns.Add("ten_bc", typeof(string));
            ch.Rows.Add();
            ch.Rows[0][0] = "";
            ch.Rows[0][1] = bk.Rows.Count;
            ch.Rows[0][2] = ngay_d.Text + "-" + ngay_c.Text;
            // The user record is read only here, after the query, and supplies ten_dvi and the
            // Excel parameters below.
            se.se_nsd nsd = se.Fse_KTRA();
            ch.Rows[0][3] = nsd.ten_dvi;
            ch.Rows[0][4] = "BẢN KÊ VẬN ĐƠN CÓ GHI CHÚ";
            dsTable.Tables.Add(ch);
            // The template name defaults to "bd3_gchu" unless the "PBP_KIEU_BC" lookup for
            // "BD3_GCHU" returns a row.
            string bm = "bd3_gchu";
            try
            {
                DataTable dt_b = dbsql.Fdt_LKE("BD3_GCHU", "PBP_KIEU_BC");
                bm = dt_b.Rows[0]["ten_bc"].ToString();
            }
            catch
            {
            }
            #endregion

            string txt_out = "";
            // Same output step as the other two methods: Excel with ".xml" for "E", and BC_KT with
            // ".rpt" otherwise.
            if (b_kieu == "E")
            {
                try
                {
                    float ct = 0, d = 0;

                    try
                    {
                        ct = float.Parse(nsd.ten_db);
                        d = float.Parse(nsd.ten_dbo);
                    }
                    catch
                    {
                    }
                    c_excelmau.InputExcel(dsTable, bm + ".xml", "output/", ref txt_out, nsd.ten_sv, ct, d, 0, 0);
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    return;
                }
            }
            else
            {
                BC_KT bc_kt = new BC_KT(dsTable, bm + ".rpt", "");
                bc_kt.Show();
            }
        }
    }
}
