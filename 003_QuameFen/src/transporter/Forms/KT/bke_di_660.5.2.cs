/*
 * Partner-statement form logic. bd3_doitac_2 reads a statement's entries through the dbsql listing
 * helpers and turns them into a two-column print table plus a one-row header table. It then sends
 * both to an Excel template or a report window. The rest handles the Enter key in the gr_lke grid:
 * the handler looks at the active cell's column, checks or recalculates that row's charge cells
 * (cuoc_phat, ppnl, cuoc_bs, vat, tong), and usually calls tong_cuoc, grid2.next_cell and
 * P_DI_CHUYEN in that order. P_CUOC_COD and cuoc_bo_sung fill cuoc_bs from database lookups keyed
 * by the partner in ma_dtac and the row's cells, with P_CUOC_DV choosing the query. Each method
 * fetches the session record from Cthuvien.se.Fse_KTRA afresh, and its ma_dvi code switches
 * layouts and formulas throughout.
 */
using System;
using System.Data;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Cthuvien;
using Infragistics.Shared;
namespace transporter.Forms.KT
{
    public partial class bke_di_660 : Cthuvien.fnhap

    {
        /// <summary>
        /// Builds the print data for statement b_so_bke and outputs it. b_kieu_in "E" goes to
        /// c_excelmau.InputExcel, "I" goes to c_excelmau.PrintExcel, and any other value opens
        /// QuameFen.BC_KT with a .rpt template. A b_so_cot of 2 lays the entries side by side, two
        /// per printed row.
        /// </summary>
        private void bd3_doitac_2(string b_kieu_in,int b_so_cot, string b_so_bke)
        {
            // Session record: its ma_dvi picks the header columns, the source of the weight total
            // and the template suffix, while ten_db, ten_dbo and ten_sv feed the Excel calls.
            se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
            DataSet ds = new DataSet();
            DataSet dst = new DataSet();
            DataTable tbl_mang = new DataTable(), tbl_temp;
            DataTable tbl_dtac = new DataTable();
            DataTable tbl_dvi = new DataTable();
            string b_ngay_ht = ngay_dk_den.Text;

            // Only the last slot carries the statement number; the other positional arguments are
            // fixed for this listing.
            Object[] b_mang2 = new Object[] { "", "0", "0", "0", "", "1", "", b_so_bke };
            try
            {
                // The result holds two tables. Tables[0] has one row per entry, read by column
                // positions 1–5 and by the names ttdn, bill_dtac and dthu; Tables[1] is read later
                // for kluong_bke. A query error or an empty first table shows a message and
                // returns before anything is built.
                dst = dbsql.Fds_LKE(b_mang2, "CPN_DTAC_BK_CT");
                tbl_temp = dst.Tables[0];
                if (tbl_temp.Rows.Count == 0) { MessageBox.Show("Không có số liệu"); return; }
              }
            catch(Exception ex){ MessageBox.Show("Lỗi: " + ex.Message); return; }

            // Each entry takes nine cells, indices 0–8. The two-column layout adds a second set,
            // indices 9–17 with a _1 suffix, for the entry printed on the right of the same row.
            tbl_mang = new DataTable();
            tbl_mang.Columns.Add("stt", typeof(System.String));
            tbl_mang.Columns.Add("so_hieu", typeof(System.String));
            tbl_mang.Columns.Add("ma_kh", typeof(System.String));
            tbl_mang.Columns.Add("kluong", typeof(System.String));
            tbl_mang.Columns.Add("tinh", typeof(System.String));
            tbl_mang.Columns.Add("ghi_chu", typeof(System.String));
            tbl_mang.Columns.Add("ttdn", typeof(System.String));
            tbl_mang.Columns.Add("bill_dtac", typeof(System.String));
            tbl_mang.Columns.Add("dthu", typeof(System.Int32));
            if (b_so_cot == 2)
            {
                tbl_mang.Columns.Add("stt_1", typeof(System.String));
                tbl_mang.Columns.Add("so_hieu_1", typeof(System.String));
                tbl_mang.Columns.Add("ma_kh_1", typeof(System.String));
                tbl_mang.Columns.Add("kluong_1", typeof(System.String));
                tbl_mang.Columns.Add("tinh_1", typeof(System.String));
                tbl_mang.Columns.Add("ghi_chu_1", typeof(System.String));
                tbl_mang.Columns.Add("ttdn_1", typeof(System.String));
                tbl_mang.Columns.Add("bill_dtac_1", typeof(System.String));
                tbl_mang.Columns.Add("dthu_1", typeof(System.Int32));
            }
            if (b_so_cot == 2)
            {
                // The left half holds floor(n/2) entries and the right half the rest. With 7
                // entries du2 is 3.5 and du is 3, so rows pair entries 0–2 (numbered 1–3) with
                // entries 3–5 (numbered 4–6), and the block below adds entry 6, numbered 7, on the
                // right.
                double du2 = ((double)tbl_temp.Rows.Count) / 2;
                int du = (int)Math.Floor(du2);
                for (int x = 0; x < du; x++)
                {
                    DataRow dr = tbl_mang.NewRow();
                    dr[0] = x + 1;
                    dr[1] = tbl_temp.Rows[x][1].ToString();
                    dr[2] = tbl_temp.Rows[x][2].ToString();
                    dr[3] = tbl_temp.Rows[x][3].ToString();
                    dr[4] = tbl_temp.Rows[x][4].ToString();
                    dr[5] = tbl_temp.Rows[x][5].ToString();
                    dr[6] = tbl_temp.Rows[x]["ttdn"].ToString();
                    dr[7] = tbl_temp.Rows[x]["bill_dtac"].ToString();
                    // dthu is an Int32 column, so a missing dthu source column or a value that
                    // won't convert (an empty string, for instance) throws. The empty catch leaves
                    // the cell null instead of stopping the printout.
                    try {dr[8] = tbl_temp.Rows[x]["dthu"].ToString();} catch { }
                    // Right-hand numbering continues after the left half, so with du = 3 the first
                    // row shows 1 and 4.
                    dr[9] = x + du+1;
                    dr[10] = tbl_temp.Rows[x + du][1].ToString();
                    dr[11] = tbl_temp.Rows[x + du][2].ToString();
                    dr[12] = tbl_temp.Rows[x + du][3].ToString();
                    dr[13] = tbl_temp.Rows[x + du][4].ToString();
                    dr[14] = tbl_temp.Rows[x + du][5].ToString();
                    dr[15] = tbl_temp.Rows[x + du]["ttdn"].ToString();
                    dr[16] = tbl_temp.Rows[x + du]["bill_dtac"].ToString();
                    try { dr[17] = tbl_temp.Rows[x + du]["dthu"].ToString(); } catch { }
                   
                    tbl_mang.Rows.Add(dr);
                    tbl_mang.AcceptChanges();
                }
                // True only for an odd count, since only then does Ceiling exceed Floor. The extra
                // row leaves its left cells null and puts the last entry on the right, numbered
                // with the full count. For 6 entries du2 is 3.0 and nothing is added.
                if(du<Math.Ceiling(du2))
                {

                    DataRow dr = tbl_mang.NewRow();
                    dr[9] = tbl_temp.Rows.Count;
                    dr[10] = tbl_temp.Rows[tbl_temp.Rows.Count - 1][1].ToString();
                    dr[11] = tbl_temp.Rows[tbl_temp.Rows.Count - 1][2].ToString();
                    dr[12] = tbl_temp.Rows[tbl_temp.Rows.Count - 1][3].ToString();
                    dr[13] = tbl_temp.Rows[tbl_temp.Rows.Count - 1][4].ToString();
                    dr[14] = tbl_temp.Rows[tbl_temp.Rows.Count - 1][5].ToString();
                    dr[15] = tbl_temp.Rows[tbl_temp.Rows.Count - 1]["ttdn"].ToString();
                    dr[16] = tbl_temp.Rows[tbl_temp.Rows.Count - 1]["bill_dtac"].ToString();
                    try { dr[17] = tbl_temp.Rows[tbl_temp.Rows.Count - 1]["dthu"].ToString(); } catch { }
                    tbl_mang.Rows.Add(dr);
                    tbl_mang.AcceptChanges();
                }
            }
            // The copy named BK and the header table named CH below are the two tables passed in
            // ds to the output step.
            DataTable tbl_1 = tbl_mang.Copy();
           
            tbl_1.TableName = "BK";
            ds.Tables.Add(tbl_1);
            // Looked up by the partner code in ma_dtac; only the first cell of its first row is
            // used, as header column 0.
            tbl_dtac = Cthuvien.dbsql.Fdt_LKE(ma_dtac.Value.ToString(),"CPN_MA_KH_TEN");

            // One-row header whose cells are written by position, so the column order here fixes
            // which index gets which value.
            DataTable tbl_phu = new DataTable();
            tbl_phu.TableName = "CH";
            tbl_phu.Columns.Add("tinh", typeof(System.String));
            tbl_phu.Columns.Add("tong", typeof(System.String));
            tbl_phu.Columns.Add("ngay_ht", typeof(System.String));
            tbl_phu.Columns.Add("ten_dvi", typeof(System.String));
            tbl_phu.Columns.Add("ten_bc", typeof(System.String));
            // When ma_dvi is in this list, or b_kieu_cty is "740", five columns are inserted
            // before barcode, so indices 5–8 become so_bke, tong_kl, tong_sl and dtac. The later
            // writes to indices 6–8 and to "cod" need these columns to exist.
            if (b_nsd.ma_dvi == "530" || b_nsd.ma_dvi == "531" || b_nsd.ma_dvi == "532"
             || b_nsd.ma_dvi == "740" || b_nsd.ma_dvi == "741" ||b_nsd.ma_dvi=="743"
             || b_nsd.ma_dvi == "170" || b_nsd.ma_dvi == "171"
             || b_nsd.ma_dvi == "180" || b_nsd.ma_dvi == "181"
             || b_nsd.ma_dvi == "182" || b_nsd.ma_dvi == "183" || b_nsd.ma_dvi == "184"
             || b_nsd.ma_dvi == "260" || b_nsd.ma_dvi == "430"
             || b_nsd.ma_dvi == "280" || b_nsd.ma_dvi == "510"
             || b_nsd.ma_dvi == "660"
             || b_nsd.ma_dvi == "210"
             || b_nsd.ma_dvi == "900" || b_nsd.ma_dvi == "910" || b_nsd.ma_dvi == "920"
             || b_nsd.ma_dvi == "890"
             || b_nsd.ma_dvi == "350" || b_nsd.ma_dvi == "351"
             || b_nsd.ma_dvi=="190"
             || b_nsd.ma_dvi == "930"
             || b_nsd.ma_dvi == "130"
             || b_nsd.ma_dvi == "950"
             || b_nsd.ma_dvi == "490"
             || b_nsd.ma_dvi == "640" || b_nsd.ma_dvi == "641" || b_nsd.ma_dvi == "642" || b_nsd.ma_dvi == "643"
             || b_nsd.ma_dvi == "650" || b_nsd.ma_dvi == "651"
             || b_nsd.ma_dvi == "520" || b_nsd.ma_dvi == "160" || b_nsd.ma_dvi == "170" || b_nsd.ma_dvi == "120"
             || b_nsd.ma_dvi == "710" || b_nsd.ma_dvi == "550" || b_kieu_cty=="740")
            {
           
            tbl_phu.Columns.Add("so_bke", typeof(System.String));
            tbl_phu.Columns.Add("tong_kl", typeof(System.String));
            tbl_phu.Columns.Add("tong_sl", typeof(System.String));
            tbl_phu.Columns.Add("dtac", typeof(System.String));
            tbl_phu.Columns.Add("cod", typeof(System.String));
            }
            tbl_phu.Columns.Add("barcode", typeof(System.String));
            

            tbl_phu.Rows.Add();
            tbl_phu.Rows[0][0] = tbl_dtac.Rows[0][0].ToString();
            // tong and, at index 7, tong_sl both get the entry count from the first query.
            tbl_phu.Rows[0][1] = tbl_temp.Rows.Count;
            tbl_phu.Rows[0][2] = ngay_ht.Text;
            tbl_phu.Rows[0][3] = b_nsd.ten_dvi;
            tbl_phu.Rows[0][4] = "BẢN KÊ ĐỐI TÁC";
            // so_id_ctu goes to index 5, which is so_bke when the extra columns exist and barcode
            // when they don't.
            tbl_phu.Rows[0][5] = so_id_ctu.Text;
            // Tables[1] must exist in the result, since this copy sits outside any try.
            DataTable tbl_2 = dst.Tables[1].Copy();
            try
            {
                // For this unit group the weight total is kluong_bke from the second result table,
                // formatted by chuyen.CH_CSO. Other units sum the kluong column of the entries
                // with bang.Fn_TIM_TONG. Any failure leaves tong_kl empty.
                if (b_nsd.ma_dvi == "740" || b_nsd.ma_dvi == "741"
                    || b_nsd.ma_dvi == "743" || b_nsd.ma_dvi == "745"
                    ||  b_kieu_cty=="740")
                {
                    tbl_phu.Rows[0][6]=chuyen.CH_CSO(tbl_2.Rows[0]["kluong_bke"].ToString(),-1);
                }
                else tbl_phu.Rows[0][6]=bang.Fn_TIM_TONG(tbl_temp,"kluong");
            }
            catch { }
            tbl_phu.Rows[0][7] = tbl_temp.Rows.Count;
            tbl_phu.Rows[0][8] = ma_dtac.Value.ToString();
            tbl_phu.Rows[0]["cod"] = "";
            object[] ma_dt = new Object[] { "K" + ma_dtac.Text };
            ds.Tables.Add(tbl_phu);
            // Default template base name, kept when the PBP_KIEU_BC lookup below fails or returns
            // no rows.
            string b_mau_in = "bd3_dtac";
            try
            {
                DataTable tbl_ktra = Cthuvien.dbsql.Fdt_LKE("BD3_DTAC", "PBP_KIEU_BC");
                b_mau_in = tbl_ktra.Rows[0]["ten_bc"].ToString();
            }catch { }
             // Only for unit 780 with the dr_mau selector shown: a nonzero selection index is
             // appended, so index 2 turns "bd3_dtac" into "bd3_dtac_2", while index 0 keeps the
             // base name.
             if (b_nsd.ma_dvi == "780")
            {
                if (dr_mau.Visible == true)
                {
                    try
                    {
                        string so = dr_mau.SelectedIndex.ToString();
                        if (so != "0")
                        {
                            b_mau_in = b_mau_in + "_" + so;
                        }
                    }
                    catch { }
                }
            }
            string b_file = "";
            if (b_kieu_in == "E")
            {
                try
                {
                    // Both values start at 0. If ten_db parses and ten_dbo doesn't, the first
                    // keeps its parsed value and the second stays 0.
                    float b_tren = 0, b_duoi = 0;
                    try
                    {
                        b_tren = float.Parse(b_nsd.ten_db);
                        b_duoi = float.Parse(b_nsd.ten_dbo);
                    }
                    catch { }
                    // Both Excel paths load b_mau_in + ".xml", write under "output/" and get
                    // b_file back by ref. A failure is shown in a message box and the method then
                    // ends normally.
                    c_excelmau.InputExcel(ds, b_mau_in + ".xml", "output/", ref b_file, b_nsd.ten_sv, b_tren, b_duoi, 0f, 0f);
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
                    float b_tren = 0, b_duoi = 0;
                    try
                    {
                        b_tren = float.Parse(b_nsd.ten_db);
                        b_duoi = float.Parse(b_nsd.ten_dbo);
                    }
                    catch { }
                    c_excelmau.PrintExcel(ds, b_mau_in + ".xml", "output/", ref b_file, b_nsd.ten_sv, b_tren, b_duoi, 0f, 0f);
                   
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                // Any b_kieu_in other than "E" or "I" opens a non-modal report window on the same
                // dataset, using the .rpt template.
                QuameFen.BC_KT frm = new QuameFen.BC_KT(ds, b_mau_in + ".rpt", "");

                frm.Show();
            } 

        }
        /// <summary>
        /// Every key press resets b_act_dong to -1. Only Enter records the active row index, sets
        /// b_enter and dispatches on the active column key. Most cases finish by moving to the next
        /// cell and calling P_DI_CHUYEN with the column key captured before the move.
        /// </summary>
        private void gr_lke_KeyDown(object sender, KeyEventArgs e)
        {
            se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
            b_act_dong = -1;
            if (e.KeyCode == Keys.Return)
            {
                b_enter = true;
                string ky_tu = "";
                // With no active cell the key stays empty and no case matches.
                try { ky_tu = gr_lke.ActiveCell.Column.Key; } catch { }
                b_act_dong = gr_lke.ActiveRow.Index;
                switch (ky_tu)
                {
                    case "ma_kh":
                        {
                            try
                            {
                                string b_kq = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                                // Cuts a combined entry at the first "--", so "KH01--ABC" becomes
                                // "KH01". The trimmed code is written back to the cell and kept in
                                // b_ma_kh_spx.
                                if (b_kq.IndexOf("--") != -1)
                                {
                                    b_kq = b_kq.Substring(0, b_kq.IndexOf("--"));
                                    gr_lke.ActiveRow.Cells["ma_kh"].Value = b_kq;
                                    b_ma_kh_spx = b_kq;
                                }

                                string b_nhom = "K";
                                // Linear search of the ma column in Cthuvien.se.b_dt_ma_kh; b_nhom
                                // turns "C" on the first exact match.
                                for (int i = 0; i < Cthuvien.se.b_dt_ma_kh.Rows.Count; i++)
                                {
                                    if (b_kq == Cthuvien.se.b_dt_ma_kh.Rows[i]["ma"].ToString())
                                    {
                                        b_nhom = "C";
                                        break;
                                    }
                                }
                                // An unknown code shows the error and breaks out of the switch,
                                // leaving the cursor in ma_kh. An exception anywhere in this block
                                // shows the same message.
                                if (b_nhom == "K") {  MessageBox.Show("lỗi:khách hàng không hợp lệ:lỗi"); break; }
                                grid2.next_cell(gr_lke);
                                P_DI_CHUYEN(ky_tu);

                            }
                            catch
                            {
                                MessageBox.Show("lỗi:khách hàng không hợp lệ:lỗi");
                            }

                        }
                        break;
                    case "kluong":
                        try
                        {
                            // Parsed only to check that the entry is a whole number once commas
                            // are removed; "1,250" passes as 1250. The value itself isn't kept,
                            // and a failed parse shows the error and leaves the cursor in place.
                            int x_khoi_luong = int.Parse(gr_lke.ActiveRow.Cells["kluong"].Text.Replace(",", ""));
                            grid2.next_cell(gr_lke);
                            P_DI_CHUYEN(ky_tu);
                        }
                        catch
                        {
                            MessageBox.Show("loi:khối lượng không hợp lệ:loi");
                        }
                        break;
                    case "tinh":
                        // For tinh, huyen, kluong_phat and loai_bp_phat the row goes through
                        // ktra_tinh and the totals are refreshed, with no grid2.next_cell call in
                        // the case itself.
                        ktra_tinh(gr_lke);
                        tong_cuoc();
                        P_DI_CHUYEN(ky_tu);
                      break;
                    case "huyen":
                        ktra_tinh(gr_lke);
                       tong_cuoc();
                        P_DI_CHUYEN(ky_tu);
                        break;
                    case "bill_dtac":
                        {
                            grid2.next_cell(gr_lke);
                            P_DI_CHUYEN(ky_tu);
                        }
                        break;
                    case "dchi":
                        {
                            grid2.next_cell(gr_lke);
                            P_DI_CHUYEN(ky_tu);
                        }
                        break;
                    case "ghi_chu":
                        // With b_so_id_ctu set and a row that has a next sibling and isn't the
                        // first, the cursor goes back into this row's kluong cell and then on by
                        // next_cell; otherwise focus returns to so_hieu. The & evaluates both
                        // checks.
                        if (b_so_id_ctu != "")
                        {
                            if (gr_lke.ActiveRow.HasNextSibling() & gr_lke.ActiveRow.Index > 0)
                            {
                                gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                                gr_lke.ActiveRow.Cells["kluong"].Activate();
                                grid2.next_cell(gr_lke);
                            }
                            else
                            {
                                so_hieu.Focus();
                            }
                        }
                        else
                        {
                           
                            so_hieu.Focus();
                        }
                        break;
                    case "cuoc_phat":
                        // Blank charge cells are set to "0" and a blank currency to "VND", so the
                        // double.Parse calls below have numbers to read.
                        if (gr_lke.ActiveRow.Cells["cuoc_phat"].Text == "")
                        {
                            gr_lke.ActiveRow.Cells["cuoc_phat"].Value = "0";
                        }
                        if (gr_lke.ActiveRow.Cells["ppnl"].Text == "")
                        {
                            gr_lke.ActiveRow.Cells["ppnl"].Value = "0";
                        }
                        if (gr_lke.ActiveRow.Cells["cuoc_phat"].Value.ToString() == "") { gr_lke.ActiveRow.Cells["cuoc_phat"].Value = 0; }
                        if (gr_lke.ActiveRow.Cells["ppnl"].Value.ToString() == "") { gr_lke.ActiveRow.Cells["ppnl"].Value = "0"; }
                        if (gr_lke.ActiveRow.Cells["cuoc_bs"].Value.ToString() == "") { gr_lke.ActiveRow.Cells["cuoc_bs"].Value = "0"; }
                        if (gr_lke.ActiveRow.Cells["vat"].Value.ToString() == "") { gr_lke.ActiveRow.Cells["vat"].Value = "0"; }
                        if (gr_lke.ActiveRow.Cells["ma_nt"].Value.ToString() == "") { gr_lke.ActiveRow.Cells["ma_nt"].Value = "VND"; }
                        // With chk_vat ticked, vat is 10% of cuoc_phat, rounded by Math.Round's
                        // default to-even rule: 45,500 gives 4,550, and 45 gives 4.5, which rounds
                        // to 4.
                        if (chk_vat.Checked == true)
                        {
                            gr_lke.ActiveRow.Cells["vat"].Value =Math.Round (double.Parse(gr_lke.ActiveRow.Cells["cuoc_phat"].Value.ToString()) * 0.1) ;
                        }
                        // tong is the sum of cuoc_phat, ppnl, cuoc_bs and vat. For VND it is
                        // rounded to whole units, e.g. 100,000 + 15,000 + 5,000 + 10,000 =
                        // 130,000, while other currency codes keep the fraction.
                        if (gr_lke.ActiveRow.Cells["ma_nt"].Value.ToString() == "VND")
                        {
                            gr_lke.ActiveRow.Cells["tong"].Value = Math.Round(double.Parse(gr_lke.ActiveRow.Cells["cuoc_phat"].Value.ToString()) + double.Parse(gr_lke.ActiveRow.Cells["ppnl"].Value.ToString()) + double.Parse(gr_lke.ActiveRow.Cells["cuoc_bs"].Value.ToString()) + double.Parse(gr_lke.ActiveRow.Cells["vat"].Value.ToString()), 0);
                        }
                        else
                        {
                            if (gr_lke.ActiveRow.Cells["ma_nt"].Value.ToString() == "")
                            {
                                gr_lke.ActiveRow.Cells["tong"].Value = double.Parse(gr_lke.ActiveRow.Cells["cuoc_phat"].Value.ToString()) + double.Parse(gr_lke.ActiveRow.Cells["ppnl"].Value.ToString()) + double.Parse(gr_lke.ActiveRow.Cells["cuoc_bs"].Value.ToString()) + double.Parse(gr_lke.ActiveRow.Cells["vat"].Value.ToString());

                            }
                            else
                            {
                                gr_lke.ActiveRow.Cells["tong"].Value = double.Parse(gr_lke.ActiveRow.Cells["cuoc_phat"].Value.ToString()) + double.Parse(gr_lke.ActiveRow.Cells["ppnl"].Value.ToString()) + double.Parse(gr_lke.ActiveRow.Cells["cuoc_bs"].Value.ToString()) + double.Parse(gr_lke.ActiveRow.Cells["vat"].Value.ToString());
                            }
                        }
                       // Totals are refreshed before the cursor moves on.
                       tong_cuoc();
                        grid2.next_cell(gr_lke);
                        P_DI_CHUYEN(ky_tu);
                        break;
                    case "dv_bs":
                       // cuoc_bo_sung writes cuoc_bs first, so tong_cuoc sums the new value.
                       cuoc_bo_sung();
                       tong_cuoc();
                        grid2.next_cell(gr_lke);
                        P_DI_CHUYEN(ky_tu);
                        break;
                    case "cuoc_bs":
                       tong_cuoc();
                        grid2.next_cell(gr_lke);
                        P_DI_CHUYEN(ky_tu);
                        break;
                    case "cod":
                        // P_CUOC_COD recalculates cuoc_bs for the COD amount before the note is
                        // added.
                        P_CUOC_COD();
                       // A note is added only for a nonempty, nonzero COD.
                       if (gr_lke.ActiveRow.Cells["cod"].Text.ToString().Trim() != "0" & gr_lke.ActiveRow.Cells["cod"].Text.ToString() != "")
                        {
                            string b_noi_dung_cod = "";
                            if (b_nsd.ma_dvi == "740" ||
                                b_nsd.ma_dvi == "741" ||
                                b_nsd.ma_dvi == "743" ||
                                b_nsd.ma_dvi == "745" ||
                                b_nsd.ma_dvi == "746" ||
                                b_kieu_cty == "740" || 
                                b_nsd.ma_dvi == "730" || b_nsd.ma_dvi == "170" || b_nsd.ma_dvi == "171" ||
                                b_nsd.ma_dvi == "172")
                            {
                                // For this unit group the note is the amount formatted by
                                // chuyen.CH_CSO, placed between " Thu " and "; ".
                                b_noi_dung_cod = " Thu " + chuyen.CH_CSO(gr_lke.ActiveRow.Cells["cod"].Text.ToString().Replace(",", ""), -1)+"; ";
                            }
                            else if (b_nsd.ma_dvi == "750" || b_nsd.ma_dvi == "751")
                            {
                                // An empty note is contained in any text, so the Contains check
                                // below leaves ghi_chu unchanged for units 750 and 751.
                                b_noi_dung_cod = "";
                            }
                            else
                            {
                                // Whole thousands by integer division: 250,000 gives "Thu 250K"
                                // and 1,500 gives "Thu 1K".
                                b_noi_dung_cod = "Thu " + (int.Parse(gr_lke.ActiveRow.Cells["cod"].Text.ToString().Replace(",", "")) / 1000).ToString() + "K";
                            }
                           
                            // The note is prefixed only when ghi_chu doesn't already contain it,
                            // so pressing Enter again on cod doesn't repeat it.
                            if (!gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(b_noi_dung_cod))
                            {
                                gr_lke.ActiveRow.Cells["ghi_chu"].Value = b_noi_dung_cod + " " + gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                            }

                        }
                            grid2.next_cell(gr_lke);
                       tong_cuoc();
                        P_DI_CHUYEN(ky_tu);
                        break;
                    case "kluong_phat":
                        ktra_tinh(gr_lke);
                        tong_cuoc();
                        P_DI_CHUYEN(ky_tu);
                        break;
                    case "loai_bp_phat":
                        ktra_tinh(gr_lke);
                       tong_cuoc();
                        P_DI_CHUYEN(ky_tu);
                        break;
                    case "vat":
                        grid2.next_cell(gr_lke);
                        P_DI_CHUYEN(ky_tu);
                        break;
                    case "tong":
                       
                        // Works backwards from a typed tong to split it into vat, cuoc_phat and
                        // ppnl. It keeps ppnl's previous ratio to cuoc_phat and leaves cuoc_bs as
                        // it is. A blank cuoc_phat counts as 0, and blank or unparsable ppnl,
                        // cuoc_bs and tong cells count as 0 too.
                        string cc = gr_lke.ActiveRow.Cells["cuoc_phat"].Text ;
                        if (cc == "") cc = "0";
                        double cc_vat = 0, cc_cc = double.Parse(cc), cc_ppnl = 0,cc_qt=0;
                        try { cc_ppnl = double.Parse(gr_lke.ActiveRow.Cells["ppnl"].Text); } catch { }
                        double cc_bs = 0;
                        try { cc_bs = double.Parse(gr_lke.ActiveRow.Cells["cuoc_bs"].Text); } catch { }
                        double cc_tong = 0;
                        try { cc_tong =double.Parse( gr_lke.ActiveRow.Cells["tong"].Text); } catch { }
                        if (chk_vat.Checked == true)
                        {
                            // tong is taken as including 10% VAT, so VAT is tong/11: 132,000 gives
                            // 12,000.
                            cc_vat = Math.Round(cc_tong/11,4);
                        }
                        // cc_qt is the old ppnl/cuoc_phat ratio. When cuoc_phat was 0 the ratio
                        // stays 0, and the whole remainder goes to cuoc_phat.
                        if(cc_cc>0) cc_qt = cc_ppnl/cc_cc;
                        // Trace: tong 132,000, vat 12,000, cuoc_bs 0, old cuoc_phat 100,000 and
                        // old ppnl 10,000 give cc_qt 0.1. That makes cuoc_phat 120,000/1.1 ≈
                        // 109,090.91 and ppnl ≈ 10,909.09. ppnl is taken as the remainder so the
                        // parts add back to tong.
                        cc_cc = ((cc_tong- cc_vat - cc_bs) / (1 + cc_qt));
                        cc_ppnl = cc_tong - cc_vat - cc_cc - cc_bs;
                        gr_lke.ActiveRow.Cells["cuoc_phat"].Value = cc_cc;
                        gr_lke.ActiveRow.Cells["ppnl"].Value =cc_ppnl ;
                        gr_lke.ActiveRow.Cells["vat"].Value = cc_vat;
                        tong_cuoc();
                        grid2.next_cell(gr_lke);
                        P_DI_CHUYEN(ky_tu);
                        break;
                   }
            }
        }
        /// <summary>
        /// Called after a case has handled column b_cot. If the active cell is still in that
        /// column, focus goes to so_hieu and b_bstt is set to "K"; if the cursor is now in another
        /// column nothing happens.
        /// </summary>
        private void P_DI_CHUYEN(string b_cot)
        {
            string ky_tu = gr_lke.ActiveCell.Column.Key;
            if (b_cot == ky_tu)
            {
                so_hieu.Focus();
                b_bstt = "K";
            }
        }
        /// <summary>
        /// Recomputes cuoc_bs for the row's COD amount. It sends the partner code, the COD value
        /// with commas removed (0 if it doesn't parse), the tinh and huyen cells and a fixed "0" to
        /// CPN_MA_COD_CT. It stores the sum of the first two cells of the first row, e.g. "12,000"
        /// and "3,000" give "15000". Any failure leaves cuoc_bs as it was.
        /// </summary>
        private void P_CUOC_COD()
        {
            string b_dtac = ma_dtac.Value.ToString();
            int b_cod = 0;
            try { b_cod = int.Parse(gr_lke.ActiveRow.Cells["cod"].Value.ToString().Replace(",", "")); } catch { }
            string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Value.ToString();
            string b_huyen = gr_lke.ActiveRow.Cells["huyen"].Value.ToString();
            string b_ht = "0";
            try
            {
                Object[] b_mang = new Object[] { b_dtac, b_cod, b_tinh, b_huyen,b_ht };
                DataTable tbl_temp = Cthuvien.dbsql.Fdt_LKE(b_mang, "CPN_MA_COD_CT");
                int b=int.Parse(tbl_temp.Rows[0][0].ToString().Replace(",",""))+int.Parse(tbl_temp.Rows[0][1].ToString().Replace(",",""));
                gr_lke.ActiveRow.Cells["cuoc_bs"].Value = b.ToString();
            }
            catch { }

        }
        
        /// <summary>
        /// tinh cuoc dich vu bo sung
        /// </summary>
        private void cuoc_bo_sung()
        {
            // The outer catch resets cuoc_bs to 0 when reading the row's cells or the unit 320
            // lookup throws.
            try
            {
                se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
                double b = 0;
                double b_cc = 0;
                DataTable tbl_temp = new DataTable();
                string b_ma_dv = gr_lke.ActiveRow.Cells["dv_bs"].Text;
                string b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                // With a blank dv_bs code the method leaves the row unchanged.
                if (b_ma_dv.Trim() != "")
                {
                    string b_dtac = "";
                    try { b_dtac = ma_dtac.Value.ToString(); } catch { }
                   
                    string b_kl = gr_lke.ActiveRow.Cells["kluong_phat"].Text.Replace(",", "");
                    string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                    string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
                    int b_huyen = 0;
                    // huyen is sent as 1 only when the cell text is exactly "1", otherwise as 0.
                    if (gr_lke.ActiveRow.Cells["huyen"].Text == "1") b_huyen = 1;
                    int b_qte = 0;
                    string b_dv = b_ma_dv;
                    // A two-character tinh value sets b_qte to 1.
                    if (gr_lke.ActiveRow.Cells["tinh"].Text.Length == 2) b_qte = 1;
                    // The sending point defaults to "HNI". Only unit 320 looks it up per row by
                    // so_id, falling back to "HNI" when the query returns no rows.
                    string b_noi_gui = "HNI";
                    if (b_nsd.ma_dvi == "320")
                    {
                        Object[] bien_mang = new Object[] { gr_lke.ActiveRow.Cells["so_id"].Text };
                        DataTable tbl = dbsql.Fdt_LKE(bien_mang, "CPN_BILL_DI_MADVI_HTAI");
                        if (tbl.Rows.Count > 0)
                        {
                            b_noi_gui = tbl.Rows[0]["ma_dvi_htai"].ToString();
                        }
                        else
                        {
                            b_noi_gui = "HNI";
                        }

                    }
                    // The ngay_ht text is converted to a number by chuyen.CNG_SO; only the query
                    // used for unit 520 receives it.
                    int b_ht_ngay = chuyen.CNG_SO(ngay_ht.Text);
                    try
                    {
                        if (b_dv.Trim() != "")
                        {
                            tbl_temp = P_CUOC_DV(2, b_ma_kh, b_dtac, b_dv, b_kl, b_tinh, b_huyen, b_qte, "0", "0", b_noi_gui, b_ht_ngay);

                            // A one-column result is P_CUOC_DV's error shape, with the message in
                            // loi. Unit 220 ignores it silently; other units show it and return
                            // with cuoc_bs untouched.
                            if (tbl_temp.Columns.Count == 1)
                            {
                                if (b_nsd.ma_dvi == "220")
                                {
                                }
                                else
                                {

                                    MessageBox.Show(tbl_temp.Rows[0]["loi"].ToString()); return;
                                }
                            }
                            else
                            {
                                // cuoc_bs becomes the cuoc_dtac total plus the COD charge from
                                // P_HOI_CUOC_COD, e.g. 20,000 + 5,000 = 25,000. A cuoc_dtac total
                                // of -1 counts as 0, and a blank cod is sent as 0.
                                b = bang.Fn_TIM_TONG(tbl_temp, "cuoc");
                                b_cc = bang.Fn_TIM_TONG(tbl_temp, "cuoc_dtac");
                                if (b_cc == -1)
                                { b_cc = 0; }
                                string cod = gr_lke.ActiveRow.Cells["cod"].Value.ToString();
                                        if (cod == "") cod = "0";

                                int noi_cod = P_HOI_CUOC_COD(int.Parse(cod), b_tinh, b_huyen.ToString());
                                gr_lke.ActiveRow.Cells["cuoc_bs"].Value = b_cc + noi_cod;
                            }
                        }
                    }
                    catch (Exception ex) { MessageBox.Show(ex.Message); return; }

                }
                else
                {
                    b = 0;
                }
            }
            catch (Exception)
            {
                gr_lke.ActiveRow.Cells["cuoc_bs"].Value = 0;
            }


        }
        /// <summary>
        /// tinh cuoc dich vu phat sinh
        /// </summary>
        private DataTable P_CUOC_DV(int b_kieu, string b_ma_kh, string b_ma_dtac, string b_dv, string b_kl, string b_tinh, int b_huyen, int b_qte, string b_kgia, string b_cchinh, string b_noi_gui,int b_ngay_ht)
        {
            // Looks up the charge for service b_dv, with arguments in fixed positional order. Unit
            // 520 uses CPN_GTRI_CUOC_DV_LS with b_ngay_ht appended as a twelfth argument; other
            // units use CPN_GTRI_CUOC_DV_PHAT with the first eleven.
            Object[] bien_mang = new Object[] { 2, b_ma_kh, b_ma_dtac, b_dv, b_kl, b_tinh, b_huyen, b_qte, b_kgia, b_cchinh, b_noi_gui };
            DataTable tbl = new DataTable();
            se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
          
            try
            {
                // A blank service code returns an empty table with no columns.
                if (b_dv.Trim() != "")
                {
                    Object[] b_mang2 = new Object[] { 2, b_ma_kh, b_ma_dtac, b_dv, b_kl, b_tinh, b_huyen, b_qte, b_kgia, b_cchinh, b_noi_gui ,b_ngay_ht};
                    if (b_nsd.ma_dvi == "520")
                    {
                        tbl = dbsql.Fdt_LKE(b_mang2, "CPN_GTRI_CUOC_DV_LS");
                    }
                    else
                    tbl = dbsql.Fdt_LKE(bien_mang, "CPN_GTRI_CUOC_DV_PHAT");
                }
            }
            catch (Exception ex)
            {
                // A failure comes back as a one-row table with a single loi column holding the
                // exception message, the shape cuoc_bo_sung checks by column count.
                tbl.Columns.Add("loi");
                tbl.Rows.Add();
                tbl.Rows[0][0] = ex.Message;
            }

            return tbl;
        }

       
      
    }
}
