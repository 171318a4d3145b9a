/*
 * Builds and outputs a delivery-partner manifest, and drives data entry and fee recalculation in
 * the shipment grid gr_lke. bd3_doitac_2 reads the manifest's items through dbsql stored
 * procedures and builds a DataSet with a detail table "BK" and a one-row header table "CH". It
 * then sends that DataSet to an Excel template export, to a direct print, or to a Crystal Reports
 * viewer. gr_lke_KeyDown handles Enter per column: it validates the customer and weight,
 * recalculates fees, VAT, COD and totals through the helper methods below, and then moves to the
 * next cell. P_DI_CHUYEN sends focus back to so_hieu once the cursor cannot move further. The
 * handlers share the form fields b_act_dong, b_enter, b_bstt and b_ma_kh_spx with the rest of the
 * form.
 */
using System;
using System.Windows.Forms;
using Cthuvien;
using QuameFen;
using System.Data;
using System.Data.OleDb;
using Infragistics.Win.UltraWinGrid;
namespace transporter.Forms.KT
{
    public partial class bke_di_660 : Cthuvien.fnhap
    {
        /// <summary>
        /// Builds the manifest for list number b_so_bke. b_kieu_in picks the output: "E" exports to
        /// Excel, "I" prints, and anything else opens the Crystal viewer. b_so_cot == 2 lays the
        /// items out in two side-by-side columns.
        /// </summary>
        private void bd3_doitac_2(string b_kieu_in, int b_so_cot, string b_so_bke)
        {
            // The session object supplies the unit code ma_dvi, the unit name, the server name and
            // the print margins used further down.
            Cthuvien.se.se_nsd x = Cthuvien.se.Fse_KTRA();
            DataSet c_tap = new DataSet();
            DataSet b_tab = new DataSet();
            DataTable b_bang = new DataTable();//bảng chính
            DataTable dt_bang = new DataTable();//bảng in
            DataTable b_bang1 = new DataTable();
            string ngay = ngay_dk_den.Text;
            // Positional arguments for CPN_DTAC_BK_CT, in the order the procedure expects; only
            // the last one, the list number, varies per call.
            object[] p1 = new object[]{
                            "",
                            "0",
                            "0",
                            "0",
                            "",
                            "1",
                            "",
                            b_so_bke
                        };
            try
            {
                // Table 0 holds the item rows, read by position 1 to 5 and by the names ttdn,
                // bill_dtac and dthu; table 1 holds list-level totals used for tong_kl below.
                c_tap = dbsql.Fds_LKE(p1, "CPN_DTAC_BK_CT");
                b_bang = c_tap.Tables[0];
                // An empty list or a failed query shows a message and stops, so nothing after this
                // point runs with zero rows.
                if (b_bang.Rows.Count == 0) { MessageBox.Show("Không có số liệu"); return; }
            }
            catch (Exception b_l) { MessageBox.Show("Lỗi: " + b_l.Message); return; }
            // The print table uses string columns except dthu. Its column order matters because
            // rows are filled by index: 0 to 8 are the left block and 9 to 17 the "_1" right
            // block.
            DataTable dtb = new DataTable();
            dtb.Columns.Add("stt", typeof(string));
            dtb.Columns.Add("so_hieu", typeof(string));
            dtb.Columns.Add("ma_kh", typeof(string));
            dtb.Columns.Add("kluong", typeof(string));
            dtb.Columns.Add("tinh", typeof(string));
            dtb.Columns.Add("ghi_chu", typeof(string));
            dtb.Columns.Add("ttdn", typeof(string));
            dtb.Columns.Add("bill_dtac", typeof(string));
            dtb.Columns.Add("dthu", typeof(int));
            if (b_so_cot == 2)
            {
                dtb.Columns.Add("stt_1", typeof(string));
                dtb.Columns.Add("so_hieu_1", typeof(string));
                dtb.Columns.Add("ma_kh_1", typeof(string));
                dtb.Columns.Add("kluong_1", typeof(string));
                dtb.Columns.Add("tinh_1", typeof(string));
                dtb.Columns.Add("ghi_chu_1", typeof(string));
                dtb.Columns.Add("ttdn_1", typeof(string));
                dtb.Columns.Add("bill_dtac_1", typeof(string));
                dtb.Columns.Add("dthu_1", typeof(int));
            }

            // Two-column layout: the first half of the items fills the left block and the second
            // half the right block, with numbering running down the left side first.
            if (b_so_cot == 2)
            {
                // Example: 5 items give ll = 2.5 and floorlp = 2, so the loop makes 2 rows pairing
                // items 1/3 and 2/4, and item 5 is handled by the odd-count branch below.
                double ll = (double)(b_bang.Rows.Count / 2d);
                int floorlp = (int)Math.Floor(ll);
                for (int i = 0; i < floorlp; i++)
                {
                    DataRow dr = dtb.NewRow();
                    dr[0] = i + 1;
                    dr[1] = b_bang.Rows[i][1].ToString();
                    dr[2] = b_bang.Rows[i][2].ToString();
                    dr[3] = b_bang.Rows[i][3].ToString();
                    dr[4] = b_bang.Rows[i][4].ToString();
                    dr[5] = b_bang.Rows[i][5].ToString();
                    dr[6] = b_bang.Rows[i]["ttdn"].ToString();
                    dr[7] = b_bang.Rows[i]["bill_dtac"].ToString();
                    // A missing or unconvertible dthu is swallowed, which leaves that cell empty
                    // instead of aborting the whole manifest.
                    try
                    { dr[8] = b_bang.Rows[i]["dthu"].ToString(); }
                    catch { }
                    //cột lớn thứ 2
                    dr[9] = i + floorlp + 1;
                    // The right-hand item on print row i is source row i + floorlp; its serial
                    // number above is i + floorlp + 1.
                    dr[10] = b_bang.Rows[i + floorlp][1].ToString();
                    dr[11] = b_bang.Rows[i + floorlp][2].ToString();
                    dr[12] = b_bang.Rows[i + floorlp][3].ToString();
                    dr[13] = b_bang.Rows[i + floorlp][4].ToString();
                    dr[14] = b_bang.Rows[i + floorlp][5].ToString();
                    dr[15] = b_bang.Rows[i + floorlp]["ttdn"].ToString();
                    dr[16] = b_bang.Rows[i + floorlp]["bill_dtac"].ToString();
                    try
                    { dr[17] = b_bang.Rows[i + floorlp]["dthu"].ToString(); }
                    catch { }
                    dtb.Rows.Add(dr);
                    dtb.AcceptChanges();
                }
                // With an odd count, ceiling exceeds floor and one more print row is added. Only
                // its right block is filled, with the last item and serial number equal to the
                // item count, so its left block stays empty.
                if (floorlp < Math.Ceiling(ll))
                {
                    DataRow dr = dtb.NewRow();
                    dr[9] = b_bang.Rows.Count;
                    dr[10] = b_bang.Rows[b_bang.Rows.Count - 1][1].ToString();
                    dr[11] = b_bang.Rows[b_bang.Rows.Count - 1][2].ToString();
                    dr[12] = b_bang.Rows[b_bang.Rows.Count - 1][3].ToString();
                    dr[13] = b_bang.Rows[b_bang.Rows.Count - 1][4].ToString();
                    dr[14] = b_bang.Rows[b_bang.Rows.Count - 1][5].ToString();
                    dr[15] = b_bang.Rows[b_bang.Rows.Count - 1]["ttdn"].ToString();
                    dr[16] = b_bang.Rows[b_bang.Rows.Count - 1]["bill_dtac"].ToString();
                    try
                    { dr[17] = b_bang.Rows[b_bang.Rows.Count - 1]["dthu"].ToString(); }
                    catch { }
                    dtb.Rows.Add(dr);
                    dtb.AcceptChanges();
                }
            }
            // The copy is named "BK" because the report templates bind their detail section to
            // that table name.
            dt_bang = dtb.Copy();
            dt_bang.TableName = "BK";

            b_tab.Tables.Add(dt_bang);

            // Looks up the selected partner through CPN_MA_KH_TEN; the first cell of the first row
            // becomes the header's tinh field.
            DataTable bp_tab = dbsql.Fdt_LKE(((object)((UltraCombo)ma_dtac).Value).ToString(), "CPN_MA_KH_TEN");
            DataTable bt_tab = new DataTable();
            bt_tab.TableName = "CH";
            bt_tab.Columns.Add("tinh", typeof(string));
            bt_tab.Columns.Add("tong", typeof(string));
            bt_tab.Columns.Add("ngay_ht", typeof(string));
            bt_tab.Columns.Add("ten_dvi", typeof(string));
            bt_tab.Columns.Add("ten_bc", typeof(string));
            // The extra header columns are added only for these unit codes or when b_kieu_cty is
            // "740". The header writes at positions 5 to 8 below line up with so_bke, tong_kl,
            // tong_sl and dtac only when this branch has run.
            if (x.ma_dvi == "530" || x.ma_dvi == "531" || x.ma_dvi == "532" || x.ma_dvi == "740" ||
                x.ma_dvi == "741" || x.ma_dvi == "743" || x.ma_dvi == "170" || x.ma_dvi == "171" ||
                x.ma_dvi == "180" || x.ma_dvi == "181" || x.ma_dvi == "182" || x.ma_dvi == "183" ||
                x.ma_dvi == "184" || x.ma_dvi == "260" || x.ma_dvi == "430" ||
                x.ma_dvi == "280" || x.ma_dvi == "510" || x.ma_dvi == "660" || x.ma_dvi == "210" ||
                x.ma_dvi == "900" ||
                x.ma_dvi == "910" || x.ma_dvi == "920" ||
                x.ma_dvi == "890" || x.ma_dvi == "350" || x.ma_dvi == "351" ||
                x.ma_dvi == "190" || x.ma_dvi == "930" ||
                x.ma_dvi == "130" || x.ma_dvi == "950" || x.ma_dvi == "490" ||
                x.ma_dvi == "640" || x.ma_dvi == "641" || x.ma_dvi == "642" ||
                x.ma_dvi == "643" || x.ma_dvi == "650" ||
                x.ma_dvi == "651" || x.ma_dvi == "520" ||
                x.ma_dvi == "160" || x.ma_dvi == "170" || x.ma_dvi == "120" ||
                x.ma_dvi == "710" || x.ma_dvi == "550" || b_kieu_cty == "740")
            {
                bt_tab.Columns.Add("so_bke", typeof(string));
                bt_tab.Columns.Add("tong_kl", typeof(string));
                bt_tab.Columns.Add("tong_sl", typeof(string));
                bt_tab.Columns.Add("dtac", typeof(string));
                bt_tab.Columns.Add("cod", typeof(string));
            }
            // barcode is always the last header column, so its index depends on whether the extra
            // columns were added.
            bt_tab.Columns.Add("barcode", typeof(string));
            bt_tab.Rows.Add();
            // The header has exactly one row. tong is the item count, and ngay_ht, the unit name
            // and the fixed title follow by position.
            bt_tab.Rows[0][0] = bp_tab.Rows[0][0].ToString();
            bt_tab.Rows[0][1] = b_bang.Rows.Count;
            bt_tab.Rows[0][2] = ngay_ht.Text;
            bt_tab.Rows[0][3] = x.ten_dvi;
            bt_tab.Rows[0][4] = "BẢN KÊ ĐỐI TÁC";
            bt_tab.Rows[0][5] = so_id_ctu.Text;
            // The list-level totals are taken from the procedure's second result table.
            b_bang1 = c_tap.Tables[1].Copy();
            try
            {
                // For these units, total weight comes from the stored list total kluong_bke,
                // formatted by chuyen.CH_CSO. Other units sum the kluong column of the item rows
                // instead. Any failure leaves tong_kl blank.
                if (x.ma_dvi == "740" || x.ma_dvi == "741" || x.ma_dvi == "743" || x.ma_dvi == "745" || b_kieu_cty == "740")
                {
                    bt_tab.Rows[0][6] = chuyen.CH_CSO(b_bang1.Rows[0]["kluong_bke"].ToString(), -1);
                }
                else
                    bt_tab.Rows[0][6] = bang.Fn_TIM_TONG(b_bang, "kluong");
            }
            catch { }
            //so luong
            bt_tab.Rows[0][7] = b_bang.Rows.Count;
            //ma_dtac
            bt_tab.Rows[0][8] = ((object)((UltraCombo)ma_dtac).Value).ToString();
            //tổng cod
            bt_tab.Rows[0]["cod"] = "";
            // Header positions 7 and 8 are the item count and the partner code, and cod is always
            // written as an empty string.
            object[] p = new object[] { "K" + ma_dtac.Text };
            b_tab.Tables.Add(bt_tab);
            //tìm file báo cáo
            string ten_bc = "bd3_dtac";
            // The template name defaults to "bd3_dtac" and is replaced by the ten_bc that
            // PBP_KIEU_BC returns for key "BD3_DTAC". A failed lookup keeps the default.
            try
            {
                DataTable kt_tab = dbsql.Fdt_LKE((object)"BD3_DTAC", "PBP_KIEU_BC");
                ten_bc = kt_tab.Rows[0]["ten_bc"].ToString();
            }
            catch { }
            // Only unit 780 with a visible dr_mau chooses a template variant: index 0 keeps the
            // base name, and index 1 gives "bd3_dtac_1".
            if (x.ma_dvi == "780")
            {
                if (dr_mau.Visible)
                {
                    try
                    {
                        string kieu = dr_mau.SelectedIndex.ToString();
                        if (kieu != "0")
                        {
                            ten_bc = ten_bc + "_" + kieu;//bd3_dtac_1
                        }
                    }
                    catch { }
                }
            }
            string bien_excel = "";
            // Excel export and direct print both use the ".xml" template in "output/" and receive
            // the same margins; the Crystal path uses the ".rpt" template.
            if (b_kieu_in == "E")
            {
                try
                {

                    // Left and top margins come from the session fields ten_db and ten_dbo; if
                    // either fails to parse, that margin and any not yet parsed stay 0.
                    float b_le = 0; float b_tren = 0;
                    try
                    {
                        b_le = float.Parse(x.ten_db);
                        b_tren = float.Parse(x.ten_dbo);
                    }
                    catch { }
                    c_excelmau.InputExcel(b_tab, ten_bc + ".xml", "output/", ref bien_excel, x.ten_sv, b_le, b_tren, 0f, 0f);
                }
                catch (Exception b_l)
                { MessageBox.Show(b_l.Message); }
            }
            else if (b_kieu_in == "I")
            {

                try
                {
                    float b_le = 0; float b_tren = 0;
                    try
                    {
                        b_le = float.Parse(x.ten_db);
                        b_tren = float.Parse(x.ten_dbo);
                    }
                    catch { }
                    c_excelmau.PrintExcel(b_tab, ten_bc + ".xml", "output/", ref bien_excel, x.ten_sv, b_le, b_tren, 0f, 0f);
                }
                catch (Exception b_l)
                { MessageBox.Show(b_l.Message); }
            }
            else
            {
                // The fallback path shows the report in a viewer window instead of writing or
                // printing a file.
                QuameFen.BC_KT r = new QuameFen.BC_KT(b_tab, ten_bc + ".rpt", "");
                r.Show();
            }
        }
        /// <summary>
        /// Handles Enter in the grid according to the active column: it validates or recalculates
        /// that cell, then usually calls grid2.next_cell and P_DI_CHUYEN. Other keys only reset
        /// b_act_dong.
        /// </summary>
        private void gr_lke_KeyDown(object sender, KeyEventArgs e)
        {
            Cthuvien.se.se_nsd x = Cthuvien.se.Fse_KTRA();
            // b_act_dong is -1 for any key and holds the active row index only while an Enter is
            // being handled.
            b_act_dong = -1;
            if (((e).KeyCode == Keys.Return))
            {
                b_enter = true;
                string cot = "";
                // With no active cell, cot stays empty and no case matches, so Enter does nothing
                // beyond setting the flags.
                try
                { cot = gr_lke.ActiveCell.Column.Key; }
                catch { }
                b_act_dong = gr_lke.ActiveRow.Index;
                switch (cot)
                {
                    case "ma_kh":
                        try
                        {
                            string b_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                            // Text from the first "--" onward is cut off, so "ABC--xyz" becomes
                            // "ABC". The trimmed code is written back to the cell and kept in
                            // b_ma_kh_spx.
                            if (b_kh.IndexOf("--") != -1)
                            {
                                b_kh = b_kh.Substring(0, b_kh.IndexOf("--"));
                                gr_lke.ActiveRow.Cells["ma_kh"].Value = b_kh;
                                b_ma_kh_spx = b_kh;
                            }
                            string b_kq = "K";
                            // Linear search of the shared customer table by its ma column. b_kq
                            // becomes "C" on the first match.
                            for (int i = 0; i < Cthuvien.se.b_dt_ma_kh.Rows.Count; i++)
                            {
                                if (b_kh == Cthuvien.se.b_dt_ma_kh.Rows[i]["ma"].ToString())
                                { b_kq = "C"; break; }
                            }
                            // An unknown customer shows an error and leaves the cursor in the
                            // cell, because the break skips next_cell.
                            if (b_kq == "K")
                            {
                                MessageBox.Show("lỗi:khách hàng không hợp lệ:lỗi");
                                break;
                            }
                            grid2.next_cell(gr_lke);
                            P_DI_CHUYEN(cot);
                        }
                        catch
                        { MessageBox.Show("lỗi:khách hàng không hợp lệ:lỗi"); }
                        break;
                    case "kluong":
                        try
                        {
                            // Checks only that the weight parses as an integer once commas are
                            // removed, so "1,250" passes and "1.5" fails. The parsed value is not
                            // stored, and a failure keeps the cursor in place.
                            int jk = int.Parse(gr_lke.ActiveRow.Cells["kluong"].Text.Replace(",", ""));
                            grid2.next_cell(gr_lke);
                            P_DI_CHUYEN(cot);
                        }
                        catch { MessageBox.Show("loi:khối lượng không hợp lệ:loi"); }
                        break;
                    case "tinh":
                        // tinh, huyen, kluong_phat and loai_bp_phat all run ktra_tinh and then
                        // tong_cuoc without calling next_cell. Any move of the cursor therefore
                        // has to come from those calls before P_DI_CHUYEN checks it.
                        ktra_tinh(gr_lke);
                        tong_cuoc();
                        P_DI_CHUYEN(cot);
                        break;
                    case "huyen":
                        ktra_tinh(gr_lke);
                        tong_cuoc();
                        P_DI_CHUYEN(cot);
                        break;
                    case "bill_dtac":
                        grid2.next_cell(gr_lke);
                        P_DI_CHUYEN(cot);
                        break;
                    case "dchi":
                        grid2.next_cell(gr_lke);
                        P_DI_CHUYEN(cot);
                        break;
                    case "ghi_chu":
                        // When b_so_id_ctu is set and the row is neither the first nor the last,
                        // grid action 20 runs and entry resumes on kluong of the row that becomes
                        // active. In every other case, Enter on ghi_chu returns focus to so_hieu.
                        if (b_so_id_ctu != "")
                        {
                            if (gr_lke.ActiveRow.HasNextSibling() & gr_lke.ActiveRow.Index > 0)
                            {
                                gr_lke.PerformAction((UltraGridAction)20);
                                gr_lke.ActiveRow.Cells["kluong"].Activate();
                                grid2.next_cell(gr_lke);
                            }
                            else
                            { so_hieu.Focus(); }
                        }
                        else
                        { so_hieu.Focus(); }
                        break;
                    case "cuoc_phat":
                        {
                            // Blank fee cells are set to "0" and a blank currency to "VND" before
                            // any arithmetic, so the double.Parse calls below do not see empty
                            // text.
                            if (gr_lke.ActiveRow.Cells["cuoc_phat"].Text == "") { gr_lke.ActiveRow.Cells["cuoc_phat"].Value = "0"; }
                            if (gr_lke.ActiveRow.Cells["ppnl"].Text == "") gr_lke.ActiveRow.Cells["ppnl"].Value = "0";
                            if ((gr_lke.ActiveRow.Cells["cuoc_phat"].Value).ToString() == "") gr_lke.ActiveRow.Cells["cuoc_phat"].Value = 0;
                            if ((gr_lke.ActiveRow.Cells["ppnl"].Value).ToString() == "") gr_lke.ActiveRow.Cells["ppnl"].Value = "0";
                            if ((gr_lke.ActiveRow.Cells["cuoc_bs"].Value).ToString() == "") gr_lke.ActiveRow.Cells["cuoc_bs"].Value = "0";
                            if ((gr_lke.ActiveRow.Cells["vat"].Value).ToString() == "") gr_lke.ActiveRow.Cells["vat"].Value = "0";
                            if ((gr_lke.ActiveRow.Cells["ma_nt"].Value).ToString() == "") gr_lke.ActiveRow.Cells["ma_nt"].Value = "VND";
                            // With chk_vat checked, VAT is 10% of cuoc_phat rounded to a whole
                            // number: 123456 gives 12346.
                            if (chk_vat.Checked)
                            {
                                gr_lke.ActiveRow.Cells["vat"].Value = Math.Round((double.Parse(gr_lke.ActiveRow.Cells["cuoc_phat"].Value.ToString())) * 0.1);
                            }
                            // For VND the total is rounded to whole units. Example: cuoc_phat
                            // 100000, ppnl 5000, cuoc_bs 20000 and vat 10000 give tong 135000.
                            // Other currencies keep the unrounded sum.
                            if ((gr_lke.ActiveRow.Cells["ma_nt"].Value).ToString() == "VND")
                            {
                                gr_lke.ActiveRow.Cells["tong"].Value = Math.Round((double.Parse(gr_lke.ActiveRow.Cells["cuoc_phat"].Value.ToString())) + (double.Parse(gr_lke.ActiveRow.Cells["ppnl"].Value.ToString()))
                                 + (double.Parse(gr_lke.ActiveRow.Cells["cuoc_bs"].Value.ToString())) + (double.Parse(gr_lke.ActiveRow.Cells["vat"].Value.ToString())), 0);//cộng tổng nt đã làm tròn
                            }
                            else
                            {
                                if ((gr_lke.ActiveRow.Cells["ma_nt"].Value).ToString() == "")
                                {
                                    gr_lke.ActiveRow.Cells["tong"].Value = (double.Parse(gr_lke.ActiveRow.Cells["cuoc_phat"].Value.ToString())) + (double.Parse(gr_lke.ActiveRow.Cells["ppnl"].Value.ToString()))
                                 + (double.Parse(gr_lke.ActiveRow.Cells["cuoc_bs"].Value.ToString())) + (double.Parse(gr_lke.ActiveRow.Cells["vat"].Value.ToString()));
                                }
                                else
                                {
                                    gr_lke.ActiveRow.Cells["tong"].Value = (double.Parse(gr_lke.ActiveRow.Cells["cuoc_phat"].Value.ToString())) + (double.Parse(gr_lke.ActiveRow.Cells["ppnl"].Value.ToString()))
                                  + (double.Parse(gr_lke.ActiveRow.Cells["cuoc_bs"].Value.ToString())) + (double.Parse(gr_lke.ActiveRow.Cells["vat"].Value.ToString()));
                                }


                            }
                            tong_cuoc();
                            grid2.next_cell(gr_lke);
                            P_DI_CHUYEN(cot);
                        }
                        break;
                    case "dv_bs":
                        cuoc_bo_sung();
                        tong_cuoc();
                        grid2.next_cell(gr_lke);
                        P_DI_CHUYEN(cot);
                        break;
                    case "cuoc_bs":
                        tong_cuoc();
                        grid2.next_cell(gr_lke);
                        P_DI_CHUYEN(cot);
                        break;
                    case "cod":
                        P_CUOC_COD();
                        // The COD note is built only when the cod cell is neither "0" nor empty.
                        // P_CUOC_COD above has already updated cuoc_bs in either case.
                        if (gr_lke.ActiveRow.Cells["cod"].Text.ToString().Trim() != "0" & gr_lke.ActiveRow.Cells["cod"].Text.ToString() != "")
                        {
                            string b_noi = "";
                            // For this group of units the note is " Thu " plus the amount
                            // formatted by chuyen.CH_CSO and "; ". Units 750 and 751 get no note.
                            if (x.ma_dvi == "740" || x.ma_dvi == "741" || x.ma_dvi == "743" || x.ma_dvi == "745" || x.ma_dvi == "746"
                                || b_kieu_cty == "740" || x.ma_dvi == "730" || x.ma_dvi == "170" || x.ma_dvi == "171" ||
                                x.ma_dvi == "172")
                            {
                                b_noi = " Thu " + chuyen.CH_CSO(gr_lke.ActiveRow.Cells["cod"].Text.ToString().Replace(",", ""), -1) + "; ";
                            }
                            else if (x.ma_dvi == "750" || x.ma_dvi == "751")
                            {
                                b_noi = "";
                            }
                            else
                            {
                                // The other units show the amount in thousands using integer
                                // division: 1,250,000 gives "Thu 1250K" and 1,999 gives "Thu 1K".
                                b_noi = "Thu " + ((int.Parse(gr_lke.ActiveRow.Cells["cod"].Text.ToString().Replace(",", "")) / 1000).ToString()) + "K";
                            }
                            // The Contains check stops a repeated Enter from adding the same note
                            // twice. An empty note is always contained, so nothing is added for
                            // 750 and 751.
                            if (!gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(b_noi))
                            {
                                gr_lke.ActiveRow.Cells["ghi_chu"].Value = b_noi + " " + gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                            }
                        }
                        grid2.next_cell(gr_lke);
                        tong_cuoc();
                        P_DI_CHUYEN(cot);
                        break;
                    case "kluong_phat":
                        ktra_tinh(gr_lke);
                        tong_cuoc();
                        P_DI_CHUYEN(cot);
                        break;
                    case "loai_bp_phat":
                        ktra_tinh(gr_lke);
                        tong_cuoc();
                        P_DI_CHUYEN(cot);
                        break;
                    case "vat":
                        grid2.next_cell(gr_lke);
                        P_DI_CHUYEN(cot);
                        break;
                    case "tong":
                        {
                            // Reverse calculation: the typed total is split back into cuoc_phat,
                            // ppnl and vat, keeping the existing ppnl-to-cuoc_phat ratio and
                            // leaving cuoc_bs as typed.
                            string b_cp = gr_lke.ActiveRow.Cells["cuoc_phat"].Text;
                            if (b_cp == "") b_cp = "0";
                            double b_vat = 0;
                            double b_l1 = double.Parse(b_cp);
                            double b_ppnl = 0;
                            try
                            {
                                b_ppnl = double.Parse(gr_lke.ActiveRow.Cells["ppnl"].Text);
                            }
                            catch { }
                            double b_cb = 0;
                            try
                            {
                                b_cb = double.Parse(gr_lke.ActiveRow.Cells["cuoc_bs"].Text);
                            }
                            catch { }
                            double b_tong = 0;
                            try
                            {
                                b_tong = double.Parse(gr_lke.ActiveRow.Cells["tong"].Text);
                            }
                            catch { }
                            // With VAT the total is taken as VAT-inclusive at 10%, so VAT is
                            // total/11 to four decimals: 121000 gives 11000.
                            if (chk_vat.Checked) { b_vat = Math.Round(b_tong / 11, 4); }
                            double b_kq = 0;
                            // A zero or negative cuoc_phat leaves the ratio at 0, so all of the
                            // remainder goes to cuoc_phat and ppnl becomes 0.
                            if (b_l1 > 0)
                            {
                                b_kq = (b_ppnl / b_l1);
                            }
                            // Example: old cuoc_phat 100000 and ppnl 10000 give ratio 0.1. A total
                            // of 121000 with VAT 11000 and cuoc_bs 0 then gives cuoc_phat
                            // 110000/1.1 = 100000.
                            b_l1 = ((b_tong - b_vat - b_cb) / (1 + b_kq));
                            // ppnl takes the remainder, so cuoc_phat, ppnl, vat and cuoc_bs always
                            // add up exactly to the typed total: 121000 - 11000 - 100000 - 0 =
                            // 10000.
                            b_ppnl = b_tong - b_vat - b_l1 - b_cb;
                            gr_lke.ActiveRow.Cells["cuoc_phat"].Value = b_l1;
                            gr_lke.ActiveRow.Cells["ppnl"].Value = b_ppnl;
                            gr_lke.ActiveRow.Cells["vat"].Value = b_vat;

                            tong_cuoc();
                            grid2.next_cell(gr_lke);
                            P_DI_CHUYEN(cot);
                            break;
                        }
                }
            }
        }
        /// <summary>
        /// Called after a column's Enter work. If the active column is still the one just handled,
        /// the cursor did not advance, so focus returns to so_hieu and b_bstt is set to "K".
        /// </summary>
        private void P_DI_CHUYEN(string b_cot)
        {
            string bien = gr_lke.ActiveCell.Column.Key;
            if (b_cot == bien) { so_hieu.Focus(); b_bstt = "K"; }
        }
        /// <summary>
        /// Gets the COD service fee for the active row from CPN_MA_COD_CT, using the partner, COD
        /// amount, province, district and a fixed "0", and stores it in cuoc_bs.
        /// </summary>
        private void P_CUOC_COD()
        {
            string b_ma_dtac = ((object)((UltraCombo)ma_dtac).Value).ToString();
            int b_cod = 0;
            try
            {
                // An empty or non-numeric COD amount is sent as 0, and commas are stripped first
                // so "1,500,000" parses.
                b_cod = int.Parse(((object)gr_lke.ActiveRow.Cells["cod"].Value).ToString().Replace(",", ""));
            }
            catch { }
            string b_tinh = ((object)gr_lke.ActiveRow.Cells["tinh"].Value).ToString();
            string b_huyen = ((object)gr_lke.ActiveRow.Cells["huyen"].Value).ToString();
            string b_q_to = "0";
            try
            {
                {
                    object[] p4 = new object[] {
                b_ma_dtac,
                b_cod,
                        b_tinh,
                        b_huyen,
                        b_q_to};
                    // Any failure here, including an empty result, is swallowed and leaves cuoc_bs
                    // unchanged.
                    DataTable bc_tab = Cthuvien.dbsql.Fdt_LKE(p4, "CPN_MA_COD_CT");
                    int b_dvu = int.Parse(bc_tab.Rows[0][0].ToString().Replace(",", ""));
                    int b_bp = int.Parse(bc_tab.Rows[0][1].ToString().Replace(",", ""));
                    // The fee is the sum of the first two columns of the first result row: 15,000
                    // and 5,000 give "20000".
                    int b_kq = b_dvu + b_bp;
                    gr_lke.ActiveRow.Cells["cuoc_bs"].Value = b_kq.ToString();
                }
            }
            catch { }
        }
        /// <summary>
        /// Recomputes cuoc_bs from the row's extra service dv_bs. It adds the partner fee for that
        /// service from P_CUOC_DV and the COD fee from P_HOI_CUOC_COD.
        /// </summary>
        private void cuoc_bo_sung()
        {
            try
            {
                Cthuvien.se.se_nsd x = Cthuvien.se.Fse_KTRA();
                double bg1 = 0; double b_cuoc1 = 0;
                DataTable dt6_tab = new DataTable();
                string dv, so_hieu1;
                dv = gr_lke.ActiveRow.Cells["dv_bs"].Text;
                so_hieu1 = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                // A blank service leaves cuoc_bs as it is.
                if (dv.Trim() != "")
                {
                    string dtac = "";
                    try
                    { dtac = ((object)((UltraCombo)ma_dtac).Value).ToString(); }
                    catch { }
                    string kl = gr_lke.ActiveRow.Cells["kluong_phat"].Text.Replace(",", "");
                    string makh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                    string tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
                    int huyen = 0;//mặc định quận
                    // The district flag is 1 only when the huyen cell is exactly "1"; any other
                    // text counts as 0.
                    if (gr_lke.ActiveRow.Cells["huyen"].Text == "1") huyen = 1;//huyện 
                    int qte = 0; string dvu = dv;
                    // A two-character province code sets qte = 1, and any other length sends 0.
                    if (gr_lke.ActiveRow.Cells["tinh"].Text.Length == 2) qte = 1;//quốc tế
                    string noigui = "HNI";
                    // The sending point defaults to "HNI". Unit 320 replaces it with ma_dvi_htai,
                    // looked up by the row's so_id, when that lookup returns a row.
                    if (x.ma_dvi == "320")
                    {
                        object[] p6 = new object[] { gr_lke.ActiveRow.Cells["so_id"].Text };
                        DataTable kt = dbsql.Fdt_LKE(p6, "CPN_BILL_DI_MADVI_HTAI");
                        if (kt.Rows.Count > 0)
                        {
                            noigui = kt.Rows[0]["ma_dvi_htai"].ToString();
                        }
                        else noigui = "HNI";
                    }
                    // The entry date is converted by chuyen.CNG_SO and only reaches the procedure
                    // on the path that P_CUOC_DV chooses for unit 520.
                    int ngay_so = chuyen.CNG_SO(ngay_ht.Text);
                    try
                    {
                        if (dvu.Trim() != "")
                        {
                            dt6_tab = P_CUOC_DV(2, makh, dtac, dvu, kl, tinh, huyen, qte, "0", "0", noigui, ngay_so);//ma_kh_ - ma_dtac_-dv_-kluong_-tinh_-huyen_-qte_ 0-0-noi gui
                            // A single-column result is P_CUOC_DV's error table: its loi message
                            // is shown and cuoc_bs stays unchanged. Unit 220 skips both the
                            // message and the update.
                            if (dt6_tab.Columns.Count == 1)
                            {
                                if (x.ma_dvi == "220")
                                {
                                }
                                else { MessageBox.Show(dt6_tab.Rows[0]["loi"].ToString()); return; }
                            }
                            else
                            {
                                //cước dt6
                                bg1 = bang.Fn_TIM_TONG(dt6_tab, "cuoc");//tổng cước dịch vụ bp
                                //cước dtac
                                b_cuoc1 = bang.Fn_TIM_TONG(dt6_tab, "cuoc_dtac");
                                // A partner-fee sum of -1 is replaced by 0 before it is added to
                                // cuoc_bs.
                                if (b_cuoc1 == -1)
                                {
                                    b_cuoc1 = 0;
                                }
                                //cod

                                string to_cod = gr_lke.ActiveRow.Cells["cod"].Value.ToString();
                                if (to_cod == "") to_cod = "0";
                                // A blank cod cell is sent as 0, and the district flag is passed
                                // as text.
                                int gt1 = P_HOI_CUOC_COD(int.Parse(to_cod), tinh, huyen.ToString());
                                gr_lke.ActiveRow.Cells["cuoc_bs"].Value = b_cuoc1 + gt1;

                            }
                        }
                    }
                    catch (Exception w_l)
                    {
                        MessageBox.Show(w_l.Message);
                        return;
                    }
                }
                else
                {
                    bg1 = 0;
                }
            }
            catch (Exception)
            {
                // Any other failure in this method, outside the inner handler, resets cuoc_bs to
                // 0.
                gr_lke.ActiveRow.Cells["cuoc_bs"].Value = 0;
            }
        }
        /// <summary>
        /// Looks up service pricing rows with the columns cuoc and cuoc_dtac. Errors come back as a
        /// one-column "loi" table instead of an exception, and callers detect them by the column
        /// count.
        /// </summary>
        private DataTable P_CUOC_DV(int b_kieu, string b_ma_kh, string b_ma_dtac, string b_dv, string b_kl
            , string b_tinh, int b_huyen, int b_qte, string b_kgia, string b_cchinh, string b_noi_gui
            , int b_ngay_ht)
        {
            object[] p6 = new object[] { 2, b_ma_kh, b_ma_dtac,
                        b_dv, b_kl, b_tinh, b_huyen, b_qte, b_kgia, b_cchinh, b_noi_gui
                        };
            DataTable dt6_tab = new DataTable();
            Cthuvien.se.se_nsd x = Cthuvien.se.Fse_KTRA();
            try
            {
                // A blank service skips the query and returns a table with no columns.
                if ((b_dv.Trim() != ""))
                {
                    object[] p6ke = new object[] { 2, b_ma_kh, b_ma_dtac,
                        b_dv, b_kl, b_tinh, b_huyen, b_qte, b_kgia, b_cchinh, b_noi_gui,b_ngay_ht
                        };
                    // Unit 520 calls CPN_GTRI_CUOC_DV_LS with the date appended as the last
                    // argument. All other units call CPN_GTRI_CUOC_DV_PHAT without the date.
                    if (x.ma_dvi == "520")
                    {
                        dt6_tab = dbsql.Fdt_LKE(p6ke, "CPN_GTRI_CUOC_DV_LS");
                    }
                    else
                        dt6_tab = dbsql.Fdt_LKE(p6, "CPN_GTRI_CUOC_DV_PHAT");//ma_kh_ - ma_dtac_-dv_-kluong_-tinh_-huyen_-qte_ kgia-cchinh- noi gui
                }
            }
            catch (Exception b_l)
            {
                // On a failed query, a single "loi" column carrying the exception message is built
                // on the table and returned instead.
                dt6_tab.Columns.Add("loi");
                dt6_tab.Rows.Add();
                dt6_tab.Rows[0][0] = b_l.Message;
            }
            return dt6_tab;
        }
    }
}
