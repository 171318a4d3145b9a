/*
 * Builds printable shipment lists for a report form. Each method reads filter values from the
 * form's controls and runs a named query through dbsql. It then reshapes the result into a detail
 * table, often with two records per printed row, plus a one-row header table. Both go in a DataSet
 * to either an Excel template export or the BC_KT report window. The partner list is the most
 * involved: it takes its filters from a list-number box or a date range, checks the partner
 * against the signed-in unit and user, and varies columns and template by unit code. The methods
 * share no fields of their own and only read form controls and the session from se.Fse_KTRA.
 */
using System;
using Cthuvien;
using System.Windows.Forms;
using System.Data;

namespace QuameFen.Forms
{
    public partial class xem_bao_cao_cn : fnhap
    {
        /// <summary>
        /// Builds the partner list. b_kieu_in "E" sends it to an Excel template and any other value
        /// opens the report window. b_so_cot 2 prints two records per row, and b_so_cot 1 adds the
        /// wide set of extra columns for the listed units.
        /// </summary>
        private void bd3_doitac(string b_kieu_in, int b_so_cot)
        {
            // tu and den are the range bounds passed to the query, and dtacc is the partner code
            // used by the check and the barcode. so_hieu stays "0" unless a single bill number is
            // searched.
            string tu = "";
            string den = "";
            string dtacc = "";
            se.se_nsd a = se.Fse_KTRA();

            int so_tui = 0;
            string so_hieu = "0";

            // When the list-number box has text, the filters come from it, and the date boxes and
            // bag number are not read.
            if (so_bke.Text.Trim() != "")
            {
                try
                {
    
                    string nam = DateTime.Now.ToString("yyyy");

                    // Text starting with the current year is taken as a list number. The year is
                    // put before its first four characters and before the four at offset 8, and
                    // everything from offset 8 on becomes the partner code. Text shorter than four
                    // characters, or starting with the year but shorter than twelve, makes
                    // Substring throw and lands in the catch below.
                    if (so_bke.Text.Trim().Substring(0, 4) == nam)
                    {
                        tu = DateTime.Now.ToString("yyyy") + this.so_bke.Text.Substring(0, 4);
                        den = DateTime.Now.ToString("yyyy") + this.so_bke.Text.Substring(8, 4);
                        dtacc = so_bke.Text.Substring(8);
                    }
                    else if (so_bke.Text.Trim() != "")
                    {
                        // Any other text is taken as one bill number, with both range bounds set
                        // to "0".
                        so_hieu = so_bke.Text.Trim();
                        tu = "0";
                        den = "0";
                    }
                }
                catch
                {
                    // Reached when Substring runs past the end of the text; the value is treated
                    // as a bill number, as in the branch above.
                    so_hieu = so_bke.Text.Trim();
                    tu = "0";
                    den = "0";
                }
            }
            else
            {
                // Without a list number, the range comes from the two date boxes after conversion
                // by chuyen.CNG_CSO, and the partner comes from its own box.
                tu = chuyen.CNG_CSO(ngay_d.Text);
                den = chuyen.CNG_CSO(ngay_c.Text);

                dtacc = ma_dtac.Text;
                // A bag number that is empty or not an integer leaves so_tui at 0.
                try
                {
                    so_tui = int.Parse(tui_so.Text);
                }
                catch { }
            }

            // Three unit/user pairs are each held to one partner code. Any other code for that
            // pair stops with a message before any query runs, and other pairs are not checked.
            if (a.ma_dvi == "200" & a.nsd == "HCM")
            {
                if (dtacc != "SPXHCM")
                {
                    MessageBox.Show("loi: Doi tac khong hop le :loi");
                    return;
                }
            }
            if (a.ma_dvi == "210" & a.nsd == "HANOI")
            {
                if (dtacc != "HANOI")
                {
                    MessageBox.Show("loi: Doi tac khong hop le :loi");
                    return;
                }
            }
            if (a.ma_dvi == "210" & a.nsd == "BINHMINH")
            {
                if (dtacc != "BM")
                {
                    MessageBox.Show("loi: Doi tac khong hop le :loi");
                    return;
                }
            }
            DataSet bs = new DataSet();
            DataSet bss = new DataSet();
            DataTable bm = new DataTable();
            DataTable bw = new DataTable();
            // The new customer code is passed only while its box is visible; otherwise an empty
            // string goes in.
            string ma_kh = "";
            if (ma_kh_moi.Visible)
            {
                ma_kh = ma_kh_moi.Text;
            }
            string dvu1 = dvu.Text;
            // A non-empty service value is sent as "%," + value + "%", so "X" becomes "%,X%"; an
            // empty one stays empty.
            if (dvu1.Trim() != "") dvu1 = "%," + dvu1 + "%";
            // The order of these nine values is the parameter order of the CPN_DTAC_BK_CT_1 call,
            // so reordering them changes which filter each value feeds.
            object[] oo = { dtacc, tu, den, so_tui, this.ma_nv.Text, kvuc.Value, dvu1, so_hieu, ma_kh };
            try
            {
                // The first result table holds the shipments; if it is empty the method ends with
                // a "no data" message.
                bss = dbsql.Fds_LKE(oo, "CPN_DTAC_BK_CT_1");
                bm = bss.Tables[0];
                if (bm.Rows.Count == 0)
                {
                    MessageBox.Show("Không có số liệu");
                    return;
                }
                // If the call also returns a second table with a non-empty first cell, that value
                // fills the partner box, but only when the user left it blank. A missing table or
                // row is ignored. The partner box read later for names may therefore have been
                // filled here.
                try
                {
                    if (bss.Tables[1].Rows[0][0].ToString() != "")
                    {
                        if (ma_dtac.Text.Trim() == "")
                        {
                            ma_dtac.Text = bss.Tables[1].Rows[0][0].ToString();
                        }

                    }
                }
                catch (Exception)
                {

                }
            }
            catch (Exception ex)
            {
                // A failure of the query itself shows the error text and stops.
                MessageBox.Show("Lỗi: " + ex.Message);
                return;
            }
            // bn is the detail table. Its column positions matter because the rows below are
            // filled by index.
            DataTable bn = new DataTable();
            bn.Columns.Add("stt", typeof(string));
            bn.Columns.Add("so_hieu", typeof(string));
            bn.Columns.Add("ma_kh", typeof(string));
            bn.Columns.Add("kluong", typeof(string));
            bn.Columns.Add("tinh", typeof(string));
            bn.Columns.Add("ghi_chu", typeof(string));
            // The wide one-column layout adds eighteen columns after the six base ones, only for
            // the listed unit codes and only when b_so_cot is 1.
            if ((a.ma_dvi == "200" || a.ma_dvi == "141" || a.ma_dvi == "148" || a.ma_dvi == "210"
                || a.ma_dvi == "230" || a.ma_dvi == "250" || a.ma_dvi == "251" || a.ma_dvi == "490" || a.ma_dvi == "610" || a.ma_dvi == "630" || a.ma_dvi == "631" || a.ma_dvi == "101" || a.ma_dvi == "102" || a.ma_dvi == "590" || a.ma_dvi == "640" || a.ma_dvi == "530"
                || a.ma_dvi == "160" || a.ma_dvi == "260" || a.ma_dvi == "261" || a.ma_dvi == "262" || a.ma_dvi == "540") & b_so_cot == 1)
            {
                bn.Columns.Add("bill_dtac", typeof(string));
                bn.Columns.Add("dchi", typeof(string));
                bn.Columns.Add("dvu", typeof(string));
                bn.Columns.Add("loai_bp", typeof(string));
                bn.Columns.Add("ngay_ht", typeof(string));
                bn.Columns.Add("ten_kh", typeof(string));
                bn.Columns.Add("ngay_phat", typeof(string));
                bn.Columns.Add("gio_phat", typeof(string));
                bn.Columns.Add("dtac", typeof(string));
                bn.Columns.Add("cod", typeof(string));
                bn.Columns.Add("nguoi_nhan", typeof(string));
                bn.Columns.Add("ttdn", typeof(string));
                bn.Columns.Add("phong", typeof(string));
                bn.Columns.Add("dt_gui", typeof(string));
                bn.Columns.Add("dchi_kh", typeof(string));
                bn.Columns.Add("nvgn", typeof(string));
                bn.Columns.Add("so_kien", typeof(int));
                bn.Columns.Add("mo_ta", typeof(string));

            }

            // For two records per row, the six base columns are repeated with an _1 suffix at
            // positions 6 to 11.
            if (b_so_cot == 2)
            {
                bn.Columns.Add("stt_1", typeof(string));
                bn.Columns.Add("so_hieu_1", typeof(string));
                bn.Columns.Add("ma_kh_1", typeof(string));
                bn.Columns.Add("kluong_1", typeof(string));
                bn.Columns.Add("tinh_1", typeof(string));
                bn.Columns.Add("ghi_chu_1", typeof(string));
            }
            // In the two-column layout the first half of the result runs down the left side and
            // the second half down the right, numbered on. With 5 rows sch is 2: printed rows pair
            // source rows 0/2 and 1/3, numbered 1/3 and 2/4. The odd last row becomes a third
            // printed row with only the right side, numbered 5. Source columns 1 to 5 are copied
            // and source column 0 is not used.
            if (b_so_cot == 2)
            {
                double so_row = bm.Rows.Count / 2.0;
                int sch = (int)(Math.Floor(so_row));
                for (int i = 0; i < sch; i++)
                {
                    DataRow dr = bn.NewRow();
                    dr[0] = i + 1;
                    dr[1] = bm.Rows[i][1].ToString();
                    dr[2] = bm.Rows[i][2].ToString();
                    dr[3] = bm.Rows[i][3].ToString();
                    dr[4] = bm.Rows[i][4].ToString();
                    dr[5] = bm.Rows[i][5].ToString();
                    dr[6] = i + sch + 1;
                    dr[7] = bm.Rows[i + sch][1].ToString();
                    dr[8] = bm.Rows[i + sch][2].ToString();
                    dr[9] = bm.Rows[i + sch][3].ToString();
                    dr[10] = bm.Rows[i + sch][4].ToString();
                    dr[11] = bm.Rows[i + sch][5].ToString();
                    bn.Rows.Add(dr);
                    bn.AcceptChanges();
                }
                // True only for an odd count: for 5 rows Math.Ceiling(2.5) is 3 while sch is 2.
                if (sch < Math.Ceiling(so_row))
                {
                    DataRow dr = bn.NewRow();
                    dr[6] = bm.Rows.Count;
                    dr[7] = bm.Rows[bm.Rows.Count - 1][1].ToString();
                    dr[8] = bm.Rows[bm.Rows.Count - 1][2].ToString();
                    dr[9] = bm.Rows[bm.Rows.Count - 1][3].ToString();
                    dr[10] = bm.Rows[bm.Rows.Count - 1][4].ToString();
                    dr[11] = bm.Rows[bm.Rows.Count - 1][5].ToString();
                    bn.Rows.Add(dr);
                    bn.AcceptChanges();
                }
            }
            else
            {
                // One record per printed row, numbered from 1.
                for (int i = 0, loopTo = bm.Rows.Count; i < loopTo; i++)
                {
                    DataRow dr = bn.NewRow();
                    dr[0] = i + 1;
                    dr[1] = bm.Rows[i][1].ToString();
                    dr[2] = bm.Rows[i][2].ToString();
                    dr[3] = bm.Rows[i][3].ToString();
                    dr[4] = bm.Rows[i][4].ToString();
                    dr[5] = bm.Rows[i][5].ToString();
                    // For these unit codes, source columns 6 to 20 fill positions 6 to 20, then
                    // source columns 22 to 24 fill 21 to 23, so source column 21 is skipped. The
                    // try lets a result without those last columns still print, with those cells
                    // left empty.
                    if (a.ma_dvi == "200" || a.ma_dvi == "210" || a.ma_dvi == "230" || a.ma_dvi == "141" || a.ma_dvi == "148" || a.ma_dvi == "250" || a.ma_dvi == "251" || a.ma_dvi == "490"
                        || a.ma_dvi == "610" || a.ma_dvi == "630" || a.ma_dvi == "631" || a.ma_dvi == "101" || a.ma_dvi == "102" || a.ma_dvi == "590" || a.ma_dvi == "640"
                        || a.ma_dvi == "160" || a.ma_dvi == "260" || a.ma_dvi == "261" || a.ma_dvi == "262" || a.ma_dvi == "540")
                    {
                        dr[6] = bm.Rows[i][6].ToString();
                        dr[7] = bm.Rows[i][7].ToString();
                        dr[8] = bm.Rows[i][8].ToString();
                        dr[9] = bm.Rows[i][9].ToString();
                        dr[10] = bm.Rows[i][10].ToString();
                        dr[11] = bm.Rows[i][11].ToString();
                        dr[12] = bm.Rows[i][12].ToString();
                        dr[13] = bm.Rows[i][13].ToString();
                        dr[14] = bm.Rows[i][14].ToString();
                        dr[15] = bm.Rows[i][15].ToString();
                        dr[16] = bm.Rows[i][16].ToString();
                        dr[17] = bm.Rows[i][17].ToString();
                        dr[18] = bm.Rows[i][18].ToString();
                        dr[19] = bm.Rows[i][19].ToString();
                        dr[20] = bm.Rows[i][20].ToString();
                        try
                        {
                            dr[21] = bm.Rows[i][22].ToString();
                            dr[22] = bm.Rows[i][23].ToString();
                            dr[23] = bm.Rows[i][24].ToString();
                        }
                        catch { }
                    }
                    bn.Rows.Add(dr);
                    bn.AcceptChanges();
                }
            }
            // Unit 560 prints the raw query result instead of bn, with its first column
            // overwritten by a running number starting at "1".
            if (a.ma_dvi == "560")
            {
                for (int i = 0; i < bm.Rows.Count; i++)
                {
                    bm.Rows[i][0] = (i + 1).ToString();
                }
                bw = bm.Copy();
            }
            else
                bw = bn.Copy();
            // The detail table is named "BK"; the templates find it by this name.
            bw.TableName = "BK";
            bs.Tables.Add(bw);
            // The partner name is looked up from the partner box, which may have been filled by
            // the query above, and its first cell becomes the header's first field.
            DataTable br = dbsql.Fdt_LKE(ma_dtac.Text, "CPN_MA_KH_TEN");
            DataTable dt = new DataTable();

            // The header table "CH" has one row. Its extra columns depend on the unit, and values
            // are set by position, so the column order here must match the assignments below.
            dt.TableName = "CH";
            dt.Columns.Add("tinh", typeof(string));
            dt.Columns.Add("tong", typeof(string));
            dt.Columns.Add("ngay_ht", typeof(string));
            dt.Columns.Add("ten_dvi", typeof(string));
            dt.Columns.Add("ten_bc", typeof(string));
            // Units 200 and 210 get the delivery-staff line and partner name at positions 5 and 6.
            // These codes are absent from the next list, so positions 5 onward belong to exactly
            // one of the two sets.
            if (a.ma_dvi == "200" || a.ma_dvi == "210")
            {
                dt.Columns.Add("nv_phat", typeof(string));
                dt.Columns.Add("dtac", typeof(string));
            }
            // For these units in the one-column layout, positions 5 to 9 hold the list number,
            // total weight, count, partner name and COD total.
            if ((a.ma_dvi == "560" || a.ma_dvi == "141" || a.ma_dvi == "148" || a.ma_dvi == "142"
                || a.ma_dvi == "230" || a.ma_dvi == "250" || a.ma_dvi == "251" || a.ma_dvi == "610" || a.ma_dvi == "630" || a.ma_dvi == "631" || a.ma_dvi == "101" || a.ma_dvi == "102" || a.ma_dvi == "590" || a.ma_dvi == "640" || a.ma_dvi == "530"
                || a.ma_dvi == "160" || a.ma_dvi == "260" || a.ma_dvi == "261" || a.ma_dvi == "262") & b_so_cot == 1)
            {
                dt.Columns.Add("so_bke", typeof(string));
                dt.Columns.Add("tong_kl", typeof(string));
                dt.Columns.Add("tong_sl", typeof(string));
                dt.Columns.Add("dtac", typeof(string));
                dt.Columns.Add("cod", typeof(string));
            }
            // The barcode column is added last in every case and is set by name.
            dt.Columns.Add("barcode", typeof(string));
            dt.Rows.Add();
            dt.Rows[0][0] = br.Rows[0][0].ToString();
            // The header total is the shipment count, and its date is the from-date text as typed.
            dt.Rows[0][1] = bm.Rows.Count;
            dt.Rows[0][2] = ngay_d.Text;
            dt.Rows[0][3] = a.ten_dvi;
            dt.Rows[0][4] = "BẢN KÊ ĐỐI TÁC";
            if (a.ma_dvi == "200" || a.ma_dvi == "210")
            {
                if (ma_nv.Text != "")
                {
                    dt.Rows[0][5] = "Nhân viên phát: " + ma_nv.Text;
                }
                else dt.Rows[0][5] = "";
                // The partner's full name is looked up under "K" + partner code. Any failure,
                // including an empty result, leaves the field empty.
                try
                {
                    object[] ooo = { "K" + ma_dtac.Text };
                    DataTable b_tb = new DataTable();
                    b_tb = dbsql.Fdt_LKE(ooo, "CPN_MA_CN_CT");
                    dt.Rows[0][6] = b_tb.Rows[0]["ten"].ToString();
                }
                catch
                {
                    dt.Rows[0][6] = "";
                }
            }
            if ((a.ma_dvi == "560" || a.ma_dvi == "141" || a.ma_dvi == "142" || a.ma_dvi == "148" || a.ma_dvi == "230" || a.ma_dvi == "251" || a.ma_dvi == "250" || a.ma_dvi == "610" || a.ma_dvi == "631" || a.ma_dvi == "630" || a.ma_dvi == "101" || a.ma_dvi == "102" || a.ma_dvi == "590" || a.ma_dvi == "640" || a.ma_dvi == "530"
                || a.ma_dvi == "160" || a.ma_dvi == "260" || a.ma_dvi == "261" || a.ma_dvi == "262") & b_so_cot == 1)
            {
                // These five units print the list-number box as typed. The others build a number
                // from the dates and partner, the same as the barcode without asterisks.
                if ((a.ma_dvi == "141" || a.ma_dvi == "142" || a.ma_dvi == "148" || a.ma_dvi == "251") || a.ma_dvi == "250")
                {
                    dt.Rows[0][5] = so_bke.Text;
                }
                else
                {
                    // Characters 4 to 7 of each converted date are joined and followed by the
                    // partner code, so each converted date must be at least eight characters long.
                    dt.Rows[0][5] = chuyen.CNG_CSO(ngay_d.Text).Substring(4, 4) + chuyen.CNG_CSO(ngay_c.Text).Substring(4, 4) + dtacc;
                }
                // Total weight is the sum of the kluong column from bang.Fn_TIM_TONG.
                dt.Rows[0][6] = bang.Fn_TIM_TONG(bm, "kluong");
                dt.Rows[0][7] = bm.Rows.Count;
                // A failed name lookup leaves position 8 unset (DBNull) rather than an empty
                // string.
                object[] ooo = { "K" + ma_dtac.Text };
                DataTable b_tb = new DataTable();
                try
                {
                    b_tb = dbsql.Fdt_LKE(ooo, "CPN_MA_CN_CT");
                    dt.Rows[0][8] = b_tb.Rows[0]["ten"].ToString();
                }
                catch { }
            }
            // Built like the list number above, with an asterisk added at each end.
            dt.Rows[0]["barcode"] = "*" + chuyen.CNG_CSO(ngay_d.Text).Substring(4, 4) + chuyen.CNG_CSO(ngay_c.Text).Substring(4, 4) + dtacc + "*";
            try
            {
                // The cod column exists only in the wide header. For other units this assignment
                // throws and the catch skips it, so the COD total appears only where that column
                // exists.
                dt.Rows[0]["cod"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(bm, "cod").ToString(), 1);
            }
            catch
            {

            }
            bs.Tables.Add(dt);
            // The template name starts as a fixed default and is replaced by the name stored for
            // "BD3_DTAC" when the lookup returns a row. It then gets "_" plus the chosen variant,
            // if any. Unit 210 always uses its own fixed template, which overrides all of this.
            string mau = "bd3_dtac";
            try
            {
                DataTable b_tb = dbsql.Fdt_LKE("BD3_DTAC", "PBP_KIEU_BC");
                mau = b_tb.Rows[0]["ten_bc"].ToString();
            }
            catch
            {

            }
            try
            {
                string skieu = dr_mau.Value.ToString();
                if (skieu != "")
                {
                    mau += "_" + skieu;
                }
            }
            catch { }
            if (a.ma_dvi == "210") mau = "BD3_DTAC_210_1";
            string Kieu = "";
            // "E" fills the .xml template of the same name into the output folder. x and y are
            // parsed from two session fields and stay 0 if either does not parse, and any export
            // error is shown as a message. Other values open the .rpt report.
            if (b_kieu_in == "E")
            {
                try
                {
                    float x = 0;
                    float y = 0;
                    try
                    {
                        x = float.Parse(a.ten_db);
                        y = float.Parse(a.ten_dbo);
                    }
                    catch { }
                    c_excelmau.InputExcel(bs, mau + ".xml", "output/", ref Kieu, a.ten_sv, x, y, 0, 0);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                BC_KT frm = new BC_KT(bs, mau + ".rpt", "");
                frm.Show();
            }
        }

        /// <summary>
        /// Lists shipments with notes for the date range. b_kieu "E" exports the raw result to
        /// Excel; any other value sends the two-column layout to the report window.
        /// </summary>
        private void bd3_ghichu(string b_kieu)
        {
            DataSet bs = new DataSet();
            DataSet bss = new DataSet();
            DataTable bm = new DataTable();
            DataTable bw = new DataTable();
            DataTable bw1 = new DataTable();
            int so_tui = 0;
            try
            {
                so_tui = int.Parse(tui_so.Text);
            }
            catch { }
            string ma_tinh = transporter.Classes.TRAN_KT.ma_tinh_bchinh(ma_kh.Text);
            // Only the two converted dates are sent to the CPN_GHI_CHU_CT call.
            object[] oo = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text) };

            try
            {
                bss = dbsql.Fds_LKE(oo, "CPN_GHI_CHU_CT");
                bm = bss.Tables[0];
                if (bm.Rows.Count == 0)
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
            // Uses the same two-column scheme as the partner list, but copies source columns 0 to
            // 4: the left half goes in positions 0 to 5 and the right half in 6 to 11. An odd last
            // row prints alone on the right.
            DataTable bn = new DataTable();
            bn.Columns.Add("stt", typeof(string));
            bn.Columns.Add("ngay_ht", typeof(string));
            bn.Columns.Add("so_hieu", typeof(string));
            bn.Columns.Add("kluong", typeof(string));
            bn.Columns.Add("dthu", typeof(string));
            bn.Columns.Add("ghi_chu", typeof(string));

            bn.Columns.Add("stt_1", typeof(string));
            bn.Columns.Add("ngay_ht_1", typeof(string));
            bn.Columns.Add("so_hieu_1", typeof(string));
            bn.Columns.Add("kluong_1", typeof(string));
            bn.Columns.Add("dthu_1", typeof(string));
            bn.Columns.Add("ghi_chu_1", typeof(string));
            double so_row = bm.Rows.Count / 2.0;
            int sch = (int)(Math.Floor(so_row));
            for (int i = 0; i < sch; i++)
            {
                DataRow dr = bn.NewRow();
                dr[0] = i + 1;
                dr[1] = bm.Rows[i][0].ToString();
                dr[2] = bm.Rows[i][1].ToString();
                dr[3] = bm.Rows[i][2].ToString();
                dr[4] = bm.Rows[i][3].ToString();
                dr[5] = bm.Rows[i][4].ToString();
                dr[6] = i + sch + 1;
                dr[7] = bm.Rows[i + sch][0].ToString();
                dr[8] = bm.Rows[i + sch][1].ToString();
                dr[9] = bm.Rows[i + sch][2].ToString();
                dr[10] = bm.Rows[i + sch][3].ToString();
                dr[11] = bm.Rows[i + sch][4].ToString();
                bn.Rows.Add(dr);
                bn.AcceptChanges();
            }
            if (sch < Math.Ceiling(so_row))
            {
                DataRow dr = bn.NewRow();
                dr[6] = bm.Rows.Count;
                dr[7] = bm.Rows[bm.Rows.Count - 1][0].ToString();
                dr[8] = bm.Rows[bm.Rows.Count - 1][1].ToString();
                dr[9] = bm.Rows[bm.Rows.Count - 1][2].ToString();
                dr[10] = bm.Rows[bm.Rows.Count - 1][3].ToString();
                dr[11] = bm.Rows[bm.Rows.Count - 1][4].ToString();
                bn.Rows.Add(dr);
                bn.AcceptChanges();
            }
            bw1 = bn.Copy();
            // The Excel export takes a copy of the raw result named "BK", with an STT column
            // appended at the end and numbered from 1. The report takes the paired table instead.
            if (b_kieu == "E")
            {
                bw = bm.Copy();
                bw.TableName = "BK";
                bw.Columns.Add("STT");
                for (int i = 0; i < bw.Rows.Count; i++)
                {
                    bw.Rows[i]["STT"] = i + 1;
                }
                bs.Tables.Add(bw);
            }
            else
            {
                bs.Tables.Add(bw1);
            }
           
            // Header "CH" shows the count and the date range joined by "-", and its first field is
            // left empty.
            DataTable bp = new DataTable();

            bp.TableName = "CH";
            bp.Columns.Add("tinh", typeof(string));
            bp.Columns.Add("tong", typeof(string));
            bp.Columns.Add("ngay_ht", typeof(string));
            bp.Columns.Add("ten_dvi", typeof(string));
            bp.Columns.Add("ten_bc", typeof(string));
            bp.Rows.Add();
            bp.Rows[0][0] = "";
            bp.Rows[0][1] = bm.Rows.Count;
            bp.Rows[0][2] = ngay_d.Text + "-" + ngay_c.Text;
            se.se_nsd a = se.Fse_KTRA();
            bp.Rows[0][3] = a.ten_dvi;
            bp.Rows[0][4] = "BẢN KÊ VẬN ĐƠN CÓ GHI CHÚ";
            bs.Tables.Add(bp);

            // The template defaults to "bd3_gchu" unless the lookup for "BD3_GCHU" returns a name.
            // No variant suffix is added here.
            string mau = "bd3_gchu";
            try
            {
                DataTable b_tb = dbsql.Fdt_LKE("BD3_GCHU", "PBP_KIEU_BC");
                mau = b_tb.Rows[0]["ten_bc"].ToString();
            }
            catch
            {

            }
            string Kieu = "";

            // Same export/report choice as the partner list.
            if (b_kieu == "E")
            {
                try
                {
                    float x = 0;
                    float y = 0;
                    try
                    {
                        x = float.Parse(a.ten_db);
                        y = float.Parse(a.ten_dbo);
                    }
                    catch { }
                    c_excelmau.InputExcel(bs, mau + ".xml", "output/", ref Kieu, a.ten_sv, x, y, 0, 0);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                BC_KT frm = new BC_KT(bs, mau + ".rpt", "");
                frm.Show();
            }
        }
        /// <summary>
        /// Lists a customer's shipments in pairs of four-column records and always opens
        /// BD3_KH.rpt, whatever b_kieu_in holds.
        /// </summary>
        private void bd3_kh(string b_kieu_in)
        {
            DataSet bs = new DataSet();
            DataSet bss = new DataSet();
            DataTable bm = new DataTable();
            DataTable bw = new DataTable();
            // The converted from-date is passed as both bounds.
            object[] oo = { ma_kh.Text, chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_d.Text) };

            try
            {
                bss = dbsql.Fds_LKE(oo, "CPN_KH_BP_NGAY");
                bm = bss.Tables[0];
                if (bm.Rows.Count == 0)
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
            DataTable bn = new DataTable();
            bn.Columns.Add("stt", typeof(string));
            bn.Columns.Add("so_hieu", typeof(string));
            bn.Columns.Add("kluong", typeof(string));
            bn.Columns.Add("tinh", typeof(string));

            bn.Columns.Add("stt_1", typeof(string));
            bn.Columns.Add("so_hieu_1", typeof(string));
            bn.Columns.Add("kluong_1", typeof(string));
            bn.Columns.Add("tinh_1", typeof(string));

            // Pairs records like the methods above, copying source columns 0 to 2 into three
            // fields per side. 7 rows give sch 3, pairs 0/3, 1/4 and 2/5, and row 6 printed alone
            // as number 7.
            double so_row = bm.Rows.Count / 2.0;
            int sch = (int)(Math.Floor(so_row));
            for (int i = 0; i < sch; i++)
            {
                DataRow dr = bn.NewRow();
                dr[0] = i + 1;
                dr[1] = bm.Rows[i][0].ToString();
                dr[2] = bm.Rows[i][1].ToString();
                dr[3] = bm.Rows[i][2].ToString();
                dr[4] = i + sch + 1;
                dr[5] = bm.Rows[i + sch][0].ToString();
                dr[6] = bm.Rows[i + sch][1].ToString();
                dr[7] = bm.Rows[i + sch][2].ToString();
                bn.Rows.Add(dr);
                bn.AcceptChanges();
            }
            if (sch < Math.Ceiling(so_row))
            {
                DataRow dr = bn.NewRow();
                dr[4] = bm.Rows.Count;
                dr[5] = bm.Rows[bm.Rows.Count - 1][0].ToString();
                dr[6] = bm.Rows[bm.Rows.Count - 1][1].ToString();
                dr[7] = bm.Rows[bm.Rows.Count - 1][2].ToString();
                bn.Rows.Add(dr);
                bn.AcceptChanges();
            }
            bw = bn.Copy();

            bs.Tables.Add(bw);
            // The customer name from CPN_MA_KH_TEN fills both the first and the last header field.
            DataTable br = dbsql.Fdt_LKE(ma_kh.Text, "CPN_MA_KH_TEN");
            DataTable dt = new DataTable();

            dt.Columns.Add("tinh", typeof(string));
            dt.Columns.Add("tong", typeof(string));
            dt.Columns.Add("ngay_ht", typeof(string));
            dt.Columns.Add("ten_dvi", typeof(string));
            dt.Columns.Add("ten_kh", typeof(string));
            dt.Rows.Add();
            dt.Rows[0][0] = br.Rows[0][0].ToString();
            dt.Rows[0][1] = bm.Rows.Count;
            dt.Rows[0][2] = ngay_d.Text;
            se.se_nsd a = se.Fse_KTRA();
            dt.Rows[0][3] = a.ten_dvi;
            dt.Rows[0][4] = br.Rows[0][0].ToString();
            bs.Tables.Add(dt);
            BC_KT frm = new BC_KT(bs, "BD3_KH.rpt", "");
            frm.Show();
        }

        /// <summary>
        /// Sums the CPN_TINH_DOANH_THU_TH_TAT result for the date range and opens
        /// cong_no_th_ttinh.rpt. Unlike the other methods, it does not catch a failing query.
        /// </summary>
        private void cong_no_th_ttinh()
        {
            DataSet bs = new DataSet();
            DataSet bss = new DataSet();
            DataTable bm = new DataTable();
            DataTable bw = new DataTable();
            // The third value, "0", is passed to the call as is.
            object[] oo = {  chuyen.CNG_SO(ngay_d.Text),  chuyen.CNG_SO(ngay_c.Text),"0"};

            bss = dbsql.Fds_LKE(oo, "CPN_TINH_DOANH_THU_TH_TAT");
            bm = bss.Tables[0];
            bw = bm.Copy();
            bs.Tables.Add(bw);
            DataTable dt = new DataTable();
            dt.Columns.Add("ngay_d", typeof(string));
            dt.Columns.Add("ngay_c", typeof(string));
            dt.Columns.Add("tong_1", typeof(string));
            dt.Columns.Add("tong_2", typeof(string));
            dt.Columns.Add("tong_3", typeof(string));
            dt.Columns.Add("tong_4", typeof(string));
            dt.Columns.Add("tong", typeof(string));
            dt.Columns.Add("tong_5", typeof(string));
            dt.Rows.Add();
            dt.Rows[0][0] = ngay_d.Text;
            dt.Rows[0][1] = ngay_c.Text;
            // Totals are set by position, so tong_4 holds the sum of so_du, tong the sum of tien,
            // and tong_5 the sum of tong; the report reads these column names.
            dt.Rows[0][2] = bang.Fn_TIM_TONG(bm,"sluong1");
            dt.Rows[0][3] = bang.Fn_TIM_TONG(bm,"sluong2");
            dt.Rows[0][4] = bang.Fn_TIM_TONG(bm,"sluong3");
            dt.Rows[0][5] = bang.Fn_TIM_TONG(bm,"so_du");
            dt.Rows[0][6] = bang.Fn_TIM_TONG(bm,"tien");
            dt.Rows[0][7] = bang.Fn_TIM_TONG(bm,"tong");
            dt.AcceptChanges();
            bs.Tables.Add(dt);
            BC_KT frm = new BC_KT(bs, "cong_no_th_ttinh.rpt", "");
            frm.Show();
        }
    }
}
