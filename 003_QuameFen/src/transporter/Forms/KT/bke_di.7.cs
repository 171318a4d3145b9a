/*
 * Builds a partner manifest report and handles Enter-key editing in the entry grid `gr_lke`.
 * `bd3_doitac_2` loads manifest rows through a stored procedure and lays them out in two
 * side-by-side column sets. It adds a one-row header table and sends the dataset to Excel export,
 * Excel printing or a report viewer form. `gr_lke_KeyDown` checks or recomputes the cell where
 * Enter was pressed in the active row, moves to the next cell, then calls `P_DI_CHUYEN` to return
 * focus to `so_hieu` when the column has not changed. Fees for COD and extra services come from
 * `P_CUOC_COD` and `cuoc_bo_sung` (which calls `P_CUOC_DV`); both write into the `cuoc_bs` cell,
 * and the handler then calls `tong_cuoc`.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.AppStyling;
using Infragistics.Win.UltraWinGrid;

namespace transporter.Forms.KT
{
    public partial class bke_di : Cthuvien.fnhap
    {
        #region cac ham sk
        /// <summary>
        /// Output mode comes from `b_kieu_in`: "E" exports to Excel, "I" prints through Excel, and
        /// any other value opens a viewer form on the ".rpt" template. `b_so_bke` selects the
        /// manifest, and a `b_so_cot` of 2 requests the two-column layout.
        /// </summary>
        private void bd3_doitac_2(string b_kieu_in,int b_so_cot,string b_so_bke) 
        {
            //b_so_cot =bien thiet ke bang nam ngang, for theo b_so_cot
            Cthuvien.se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
            DataSet ds = new DataSet();
            DataSet ds1 = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt_in = new DataTable();
            DataTable dt_mdon = new DataTable();
            string b_ngay = ngay_dk_den.Text;
            // `b_so_bke` is the last stored-procedure parameter; the other entries are fixed.
            object[] fvar = new object[] { "", "0", "0", "0", "", "1", "", b_so_bke };
            try
            {
                // The procedure returns two tables: table 0 holds the manifest lines, and table 1
                // is read later for the total weight of some units.
                ds1 = Cthuvien.dbsql.Fds_LKE(fvar, "CPN_DTAC_BK_CT");
                dt = ds1.Tables[0];
                // With no lines, or if the query throws, the user sees a message and nothing is
                // built or shown.
                if (dt.Rows.Count == 0)
                {
                    MessageBox.Show("Không có số liệu");
                    return;
                }
            }
            catch (Exception vloi)
            {
                MessageBox.Show("Lỗi: " + vloi.Message);
                return;
            }
            // Every value is stored as a string except `dthu`, which is an int column, so the
            // copied `dthu` text must convert to an integer.
            dt_in=new DataTable();
            dt_in.Columns.Add("stt",typeof(string));
            dt_in.Columns.Add("so_hieu", typeof(string));
            dt_in.Columns.Add("ma_kh", typeof(string));
            dt_in.Columns.Add("kluong", typeof(string));
            dt_in.Columns.Add("tinh", typeof(string));
            dt_in.Columns.Add("ghi_chu", typeof(string));
            dt_in.Columns.Add("ttdn", typeof(string));
            dt_in.Columns.Add("bill_dtac", typeof(string));
            dt_in.Columns.Add("dthu", typeof(int));

            // The suffixed columns `_1` hold the right-hand half of each printed line, so one
            // output row carries two manifest lines.
            if (b_so_cot==2)
            {
                dt_in.Columns.Add("stt_1", typeof(string));
                dt_in.Columns.Add("so_hieu_1", typeof(string));
                dt_in.Columns.Add("ma_kh_1", typeof(string));
                dt_in.Columns.Add("kluong_1", typeof(string));
                dt_in.Columns.Add("tinh_1", typeof(string));
                dt_in.Columns.Add("ghi_chu_1", typeof(string));
                dt_in.Columns.Add("ttdn_1", typeof(string));
                dt_in.Columns.Add("bill_dtac_1", typeof(string));
                dt_in.Columns.Add("dthu_1", typeof(int));
            }
            if (b_so_cot == 2)
            {
                double db = dt.Rows.Count / 2.0d;
                int dd = (int)Math.Floor(db);
                for (int dr = 0; dr < dd; dr++)
                {
                    DataRow row = dt_in.NewRow();
                    // Sequence numbers are 1-based. The right-hand number is offset by `dd`, so
                    // the left side numbers 1..dd and the right side continues at dd+1.
                    row[0] = dr + 1;
                    // Source columns 1 to 5 are read by position, so the order of the procedure's
                    // result columns must match `so_hieu`, `ma_kh`, `kluong`, `tinh` and
                    // `ghi_chu`.
                    row[1] = dt.Rows[dr][1].ToString();
                    row[2] = dt.Rows[dr][2].ToString();
                    row[3] = dt.Rows[dr][3].ToString();
                    row[4] = dt.Rows[dr][4].ToString();
                    row[5] = dt.Rows[dr][5].ToString();
                    row[6] = dt.Rows[dr]["ttdn"].ToString();
                    row[7] = dt.Rows[dr]["bill_dtac"].ToString();
                    // If `dthu` is missing or does not convert to int, the catch leaves that cell
                    // null and the row is still added.
                    try { row[8] = dt.Rows[dr]["dthu"].ToString(); } catch { }
                    row[9] = dr + dd + 1;
                    row[10] = dt.Rows[dr + dd][1].ToString();
                    row[11] = dt.Rows[dr + dd][2].ToString();
                    row[12] = dt.Rows[dr + dd][3].ToString();
                    row[13] = dt.Rows[dr + dd][4].ToString();
                    row[14] = dt.Rows[dr + dd][5].ToString();
                    row[15] = dt.Rows[dr + dd]["ttdn"].ToString();
                    row[16] = dt.Rows[dr + dd]["bill_dtac"].ToString();
                    try { row[17] = dt.Rows[dr + dd]["dthu"].ToString(); } catch { }
                    dt_in.Rows.Add(row);
                    dt_in.AcceptChanges();
                }

                if (dd < Math.Ceiling(db))
                {
                    DataRow row = dt_in.NewRow();
                    row[9] = dt.Rows.Count;
                    row[10] = dt.Rows[dt.Rows.Count - 1][1].ToString();
                    row[11] = dt.Rows[dt.Rows.Count - 1][2].ToString();
                    row[12] = dt.Rows[dt.Rows.Count - 1][3].ToString();
                    row[13] = dt.Rows[dt.Rows.Count - 1][4].ToString();
                    row[14] = dt.Rows[dt.Rows.Count - 1][5].ToString();
                    row[15] = dt.Rows[dt.Rows.Count - 1]["ttdn"].ToString();
                    row[16] = dt.Rows[dt.Rows.Count - 1]["bill_dtac"].ToString();
                    try { row[17] = dt.Rows[dt.Rows.Count - 1]["dthu"].ToString(); } catch { }
                    dt_in.Rows.Add(row);
                    dt_in.AcceptChanges();
                }
            }
            // A copy of the layout table is stored as "BK" and the header table as "CH"; the
            // output step receives both in one dataset.
            DataTable dt_bk = dt_in.Copy();
            dt_bk.TableName = "BK";
            ds.Tables.Add(dt_bk);

            // Looks up the name for the selected partner code; the first cell of its first row
            // becomes the `tinh` column of the header row.
            DataTable dt_ma_kh = Cthuvien.dbsql.Fdt_LKE(ma_dtac.Value.ToString(), "CPN_MA_KH_TEN");
            dt_mdon = new DataTable();
            dt_mdon.TableName = "CH";
            dt_mdon.Columns.Add("tinh", typeof(string));
            dt_mdon.Columns.Add("tong", typeof(string));
            dt_mdon.Columns.Add("ngay_ht", typeof(string));
            dt_mdon.Columns.Add("ten_dvi", typeof(string));
            dt_mdon.Columns.Add("ten_bc", typeof(string));
            // Only for the listed unit codes, or when `b_kieu_cty` is "740", are the `so_bke`,
            // `tong_kl`, `tong_sl`, `dtac` and `cod` columns added. They sit at positions 5 to 9,
            // before `barcode`, and the positional writes below rely on that order.
            if (b_nsd.ma_dvi == "530" || b_nsd.ma_dvi == "531" || b_nsd.ma_dvi == "532" || b_nsd.ma_dvi == "740" || b_nsd.ma_dvi=="741" || b_nsd.ma_dvi == "743"
                || b_nsd.ma_dvi == "170" || b_nsd.ma_dvi == "171" || b_nsd.ma_dvi == "180" || b_nsd.ma_dvi == "181" || b_nsd.ma_dvi == "182" || b_nsd.ma_dvi == "183"
                || b_nsd.ma_dvi == "184" || b_nsd.ma_dvi == "260" || b_nsd.ma_dvi == "430" || b_nsd.ma_dvi == "280" || b_nsd.ma_dvi == "510" || b_nsd.ma_dvi == "660"
                || b_nsd.ma_dvi == "210" || b_nsd.ma_dvi == "900" || b_nsd.ma_dvi == "910" || b_nsd.ma_dvi == "920" || b_nsd.ma_dvi == "890" || b_nsd.ma_dvi == "350"
                || b_nsd.ma_dvi == "351" || b_nsd.ma_dvi == "190" || b_nsd.ma_dvi == "930" || b_nsd.ma_dvi == "130" || b_nsd.ma_dvi == "950" || b_nsd.ma_dvi == "490"
                || b_nsd.ma_dvi == "640" || b_nsd.ma_dvi == "641" || b_nsd.ma_dvi == "642" || b_nsd.ma_dvi == "643" || b_nsd.ma_dvi == "650" || b_nsd.ma_dvi == "651"
                || b_nsd.ma_dvi=="520" || b_nsd.ma_dvi=="160" || b_nsd.ma_dvi=="170" || b_nsd.ma_dvi=="120" || b_nsd.ma_dvi=="710" || b_nsd.ma_dvi=="550" || b_kieu_cty=="740")
            {
                dt_mdon.Columns.Add("so_bke", typeof(string));
                dt_mdon.Columns.Add("tong_kl", typeof(string));
                dt_mdon.Columns.Add("tong_sl", typeof(string));
                dt_mdon.Columns.Add("dtac", typeof(string));
                dt_mdon.Columns.Add("cod", typeof(string));

            }
            dt_mdon.Columns.Add("barcode", typeof(string));

            // The header table always has exactly one row. `tong` (position 1) and `tong_sl`
            // (position 7) both hold the number of manifest lines.
            dt_mdon.Rows.Add();
            dt_mdon.Rows[0][0] = dt_ma_kh.Rows[0][0].ToString();
            dt_mdon.Rows[0][1] = dt.Rows.Count;
            dt_mdon.Rows[0][2] = ngay_ht.Text;
            dt_mdon.Rows[0][3] = b_nsd.ten_dvi;
            // The title text is fixed. Position 5 is `so_bke` when the extra columns exist, and it
            // takes the voucher number from the form.
            dt_mdon.Rows[0][4] = "BẢN KÊ ĐỐI TÁC";
            dt_mdon.Rows[0][5] = so_id_ctu.Text;
            
            DataTable dt1 = ds1.Tables[1].Copy();
            try {
                // Units 740, 741, 743 and 745 (or company type 740) take the total weight from the
                // `kluong_bke` value the procedure computed, formatted by `CH_CSO`. Other units
                // sum the `kluong` column of the lines. Any failure leaves `tong_kl` empty.
                if (b_nsd.ma_dvi == "740" || b_nsd.ma_dvi == "741" || b_nsd.ma_dvi == "743" || b_nsd.ma_dvi == "745" || b_kieu_cty=="740")
                {
                    dt_mdon.Rows[0][6] = Cthuvien.chuyen.CH_CSO(dt1.Rows[0]["kluong_bke"].ToString(), -1);
                }
                else dt_mdon.Rows[0][6] = Cthuvien.bang.Fn_TIM_TONG(dt, "kluong");
            }catch { }
            dt_mdon.Rows[0][7] = dt.Rows.Count;
            dt_mdon.Rows[0][8] = ma_dtac.Value.ToString();
            dt_mdon.Rows[0]["cod"] = "";

            object[] fKey = new object[] { "K" + ma_dtac.Text }; // key "K"
            ds.Tables.Add(dt_mdon);

            // The template name defaults to "bd3_dtac" and is replaced by the `ten_bc` value
            // configured for `BD3_DTAC`, if the lookup returns a row.
            string ten_bao_cao = "bd3_dtac";
            try
            {
                DataTable dttong = Cthuvien.dbsql.Fdt_LKE("BD3_DTAC", "PBP_KIEU_BC");
                ten_bao_cao = dttong.Rows[0]["ten_bc"].ToString();
            }
            catch { }
            // For unit 780 with the template picker visible, any choice other than index 0 adds a
            // suffix. Example: index 2 with the default name gives "bd3_dtac_2", so the file
            // loaded is "bd3_dtac_2.xml" or "bd3_dtac_2.rpt".
            if (b_nsd.ma_dvi == "780")
            {
                if (dr_mau.Visible)
                {
                    try
                    {
                        string bmau = dr_mau.SelectedIndex.ToString();
                        if (bmau != "0")
                        {
                            ten_bao_cao += "_" + bmau;
                        }
                    }
                    catch { }
                }
            }


            string btt = "";
            if (b_kieu_in == "E")
            {
                try
                {
                    // The two margins are parsed from the user-session strings and stay 0 when
                    // parsing fails. If the first parse succeeds and the second fails, the first
                    // value is kept.
                    float b_chinh_le = 0;
                    float b_phu_le = 0;
                    try
                    {
                        b_chinh_le = float.Parse(b_nsd.ten_db);
                        b_phu_le = float.Parse(b_nsd.ten_dbo);
                    }
                    catch
                    {
                    }
                    // Exports to Excel from the ".xml" template into the "output/" folder; any
                    // error is shown in a message box.
                    c_excelmau.InputExcel(ds, ten_bao_cao+".xml", "output/", ref btt, b_nsd.ten_sv, b_chinh_le, b_phu_le, 0, 0);
                }
                catch (Exception vloi)
                {
                    MessageBox.Show(vloi.Message);
                }
            }
            else if (b_kieu_in == "I")
            {
                try
                {
                    float b_chinh_le = 0;
                    float b_phu_le = 0;
                    try
                    {
                        b_chinh_le = float.Parse(b_nsd.ten_db);
                        b_phu_le = float.Parse(b_nsd.ten_dbo);
                    }
                    catch
                    {
                    }
                    // Same arguments as the export branch, but goes through `PrintExcel`.
                    c_excelmau.PrintExcel(ds, ten_bao_cao + ".xml", "output/", ref btt, b_nsd.ten_sv, b_chinh_le, b_phu_le, 0, 0);
                }
                catch (Exception vloi)
                {
                    MessageBox.Show(vloi.Message);
                }
            }
            else
            {
                // Any other mode opens a viewer on the ".rpt" template with the same dataset,
                // without waiting for it to close.
                QuameFen.BC_KT frm_in = new QuameFen.BC_KT(ds, ten_bao_cao + ".rpt", "");
                frm_in.Show();
            }
        }

        #endregion

        #region baogia
        /// <summary>
        /// Reacts only to Enter. The behaviour depends on the key of the active cell's column, and
        /// an unknown column does nothing beyond setting the flags.
        /// </summary>
        private void gr_lke_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            Cthuvien.se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
            // `b_act_dong` is reset to -1 for every key and set to the active row index only when
            // Enter is pressed.
            b_act_dong = -1;
            if (e.KeyCode == Keys.Return)
            {
                b_enter = true;
                string cot = "";
                try
                {
                    // With no active cell the column key stays "", no case matches, and nothing
                    // else happens.
                    cot = gr_lke.ActiveCell.Column.Key;
                }
                catch
                {
                }
                b_act_dong = gr_lke.ActiveRow.Index;
                switch (cot)
                {
                    case "ma_kh":
                        try
                        {
                            string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                            // A customer value chosen from a list can carry extra text after "--";
                            // only the code before it is kept and written back. Example:
                            // "KH01--Name" becomes "KH01".
                            if (b_ma_kh.IndexOf("--") != -1)
                            {
                                b_ma_kh = b_ma_kh.Substring(0, b_ma_kh.IndexOf("--"));
                                gr_lke.ActiveRow.Cells["ma_kh"].Value = b_ma_kh;
                                b_ma_kh_spx = b_ma_kh;
                            }
                            string b_kq = "K";
                            // The code must match the `ma` column of the session customer table.
                            // If it does not, or if anything throws, the error is shown and focus
                            // stays in the cell.
                            for (int i = 0; i < Cthuvien.se.b_dt_ma_kh.Rows.Count; i++)
                            {
                                if (b_ma_kh == Cthuvien.se.b_dt_ma_kh.Rows[i]["ma"].ToString())
                                {
                                    b_kq = "C";
                                    break;
                                }
                            }
                            if (b_kq == "K")
                            {
                                MessageBox.Show("lỗi:khách hàng không hợp lệ:lỗi");
                                return;
                            }
                            Cthuvien.grid2.next_cell(gr_lke);
                            P_DI_CHUYEN(cot);
                        }
                        catch
                        {
                            MessageBox.Show("lỗi:khách hàng không hợp lệ:lỗi");
                            return;
                        }
                        break;
                    case "kluong":
                        try
                        {
                            // Weight must be a whole number once commas are removed: "1,200"
                            // passes, "1.5" shows the error and keeps focus. The parsed value
                            // itself is not used.
                            int x = int.Parse(gr_lke.ActiveRow.Cells["kluong"].Text.Replace(",", ""));
                            Cthuvien.grid2.next_cell(gr_lke);
                            P_DI_CHUYEN(cot);
                        }
                        catch
                        {
                            MessageBox.Show("loi:khối lượng không hợp lệ:loi");
                            return;
                        }
                        break;
                    case "tinh":
                        // `tinh` and `huyen` call no `next_cell` here, so `P_DI_CHUYEN` sends
                        // focus to `so_hieu` unless `ktra_tinh` or `tong_cuoc` changes the active
                        // cell.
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
                        Cthuvien.grid2.next_cell(gr_lke);
                        P_DI_CHUYEN(cot);
                        break;
                    case "dchi":
                        Cthuvien.grid2.next_cell(gr_lke);
                        P_DI_CHUYEN(cot);
                        break;
                    case "ghi_chu":
                        // When `b_so_id_ctu` is not empty and the row is neither the first nor the
                        // last, editing ends and the cursor moves from `kluong` one step on.
                        // Otherwise focus goes back to `so_hieu` to enter the next item.
                        if (b_so_id_ctu != "")
                        {
                            if (gr_lke.ActiveRow.HasNextSibling() == true & gr_lke.ActiveRow.Index > 0)
                            {
                                gr_lke.PerformAction(UltraGridAction.ExitEditMode);
                                gr_lke.ActiveRow.Cells["kluong"].Activate();
                                Cthuvien.grid2.next_cell(gr_lke);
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
                        // Blank fee cells are set to "0" and a blank currency to "VND" first, so
                        // the `double.Parse` calls below see numbers.
                        if (gr_lke.ActiveRow.Cells["cuoc_phat"].Text == "")
                        { gr_lke.ActiveRow.Cells["cuoc_phat"].Value = "0"; }
                        if (gr_lke.ActiveRow.Cells["ppnl"].Text == "")
                        { gr_lke.ActiveRow.Cells["ppnl"].Value = "0"; }
                        if (gr_lke.ActiveRow.Cells["cuoc_phat"].Value.ToString()=="")
                        { gr_lke.ActiveRow.Cells["cuoc_phat"].Value = 0; }
                        if (gr_lke.ActiveRow.Cells["ppnl"].Value.ToString()=="")
                        { gr_lke.ActiveRow.Cells["ppnl"].Value = "0"; }

                        if (gr_lke.ActiveRow.Cells["cuoc_bs"].Value.ToString() == "")
                        { gr_lke.ActiveRow.Cells["cuoc_bs"].Value = "0"; }
                        if (gr_lke.ActiveRow.Cells["vat"].Value.ToString() == "")
                        { gr_lke.ActiveRow.Cells["vat"].Value = "0"; }

                        if (gr_lke.ActiveRow.Cells["ma_nt"].Value.ToString() == "")
                        { gr_lke.ActiveRow.Cells["ma_nt"].Value = "VND"; }

                        // With the VAT box checked, VAT is 10% of `cuoc_phat`, rounded: 50000
                        // gives 5000. Unchecked, the existing `vat` cell is kept.
                        if (chk_vat.Checked==true)
                        {
                            gr_lke.ActiveRow.Cells["vat"].Value = Math.Round(double.Parse(gr_lke.ActiveRow.Cells["cuoc_phat"].Value.ToString()) * 0.1);
                        }
                        // `tong` is the sum of `cuoc_phat`, `ppnl`, `cuoc_bs` and `vat`. It is
                        // rounded to a whole number for VND and left unrounded for other
                        // currencies. Example: 50000+2000+0+5000 = 57000.
                        if (gr_lke.ActiveRow.Cells["ma_nt"].Value.ToString() == "VND")
                        {
                            gr_lke.ActiveRow.Cells["tong"].Value = Math.Round(double.Parse(gr_lke.ActiveRow.Cells["cuoc_phat"].Value.ToString()) + double.Parse(gr_lke.ActiveRow.Cells["ppnl"].Value.ToString()) + double.Parse(gr_lke.ActiveRow.Cells["cuoc_bs"].Value.ToString()) + double.Parse(gr_lke.ActiveRow.Cells["vat"].Value.ToString()), 0);
                        }
                        else
                        {
                            if (gr_lke.ActiveRow.Cells["ma_nt"].Value.ToString() == "")
                            {
                                gr_lke.ActiveRow.Cells["tong"].Value = (double.Parse(gr_lke.ActiveRow.Cells["cuoc_phat"].Value.ToString()) + double.Parse(gr_lke.ActiveRow.Cells["ppnl"].Value.ToString()) + double.Parse(gr_lke.ActiveRow.Cells["cuoc_bs"].Value.ToString()) + double.Parse(gr_lke.ActiveRow.Cells["vat"].Value.ToString()));
                            }
                            else
                            {
                                gr_lke.ActiveRow.Cells["tong"].Value = (double.Parse(gr_lke.ActiveRow.Cells["cuoc_phat"].Value.ToString()) + double.Parse(gr_lke.ActiveRow.Cells["ppnl"].Value.ToString()) + double.Parse(gr_lke.ActiveRow.Cells["cuoc_bs"].Value.ToString()) + double.Parse(gr_lke.ActiveRow.Cells["vat"].Value.ToString()));
                            }
                        }
                        tong_cuoc();
                        Cthuvien.grid2.next_cell(gr_lke);
                        P_DI_CHUYEN(cot);
                        break;
                    case "dv_bs":
                        cuoc_bo_sung();
                        tong_cuoc();
                        Cthuvien.grid2.next_cell(gr_lke);
                        P_DI_CHUYEN(cot);
                        break;
                    case "cuoc_bs":
                        tong_cuoc();
                        Cthuvien.grid2.next_cell(gr_lke);
                        P_DI_CHUYEN(cot);
                        break;
                    case "cod":
                        // The COD fee is written into `cuoc_bs` first, then a collection note is
                        // built from the COD amount when it is neither "0" nor empty.
                        P_CUOC_COD();
                        if (gr_lke.ActiveRow.Cells["cod"].Text.ToString().Trim() != "0" & gr_lke.ActiveRow.Cells["cod"].Text.ToString() != "")
                        {
                            string mcod = "";
                            // These units get " Thu " with the amount formatted by `CH_CSO`,
                            // followed by "; ". Units 750 and 751 get no note, and all others get
                            // thousands via integer division: "250,500" gives "Thu 250K".
                            if (b_nsd.ma_dvi=="740" || b_nsd.ma_dvi=="741" || b_nsd.ma_dvi=="743" || b_nsd.ma_dvi=="745"
                                || b_nsd.ma_dvi=="746" || b_kieu_cty=="740"
                                || b_nsd.ma_dvi=="730" || b_nsd.ma_dvi=="170" || b_nsd.ma_dvi=="171" || b_nsd.ma_dvi=="172")
                            {
                                mcod = " Thu " + Cthuvien.chuyen.CH_CSO(gr_lke.ActiveRow.Cells["cod"].Text.ToString().Replace(",", ""), -1) + "; ";
                            }
                            else if (b_nsd.ma_dvi=="750" || b_nsd.ma_dvi=="751")
                            {
                                mcod = "";
                            }
                            else
                            {
                                mcod = "Thu " + (int.Parse(gr_lke.ActiveRow.Cells["cod"].Text.ToString().Replace(",", "")) / 1000).ToString() + "K";
                            }
                            // The note is prepended only if the remark does not already contain
                            // it, so pressing Enter again adds no duplicate. An empty note counts
                            // as contained, so nothing is added for 750 and 751.
                            if (!(gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(mcod)))
                            {
                                gr_lke.ActiveRow.Cells["ghi_chu"].Value = mcod + " " + gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                            }
                        }
                        Cthuvien.grid2.next_cell(gr_lke);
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
                        Cthuvien.grid2.next_cell(gr_lke);
                        P_DI_CHUYEN(cot);
                        break;
                    case "tong":
                        // Works backward from an entered total. VAT is taken as the 10% contained
                        // in the total (`tong`/11, when checked), and the rest minus `cuoc_bs` is
                        // split between `cuoc_phat` and `ppnl` in their previous ratio.
                        string b_cuoc_phat = gr_lke.ActiveRow.Cells["cuoc_phat"].Text;
                        if (b_cuoc_phat == "") b_cuoc_phat = "0";
                        // `soi` is the old `ppnl`, `bstrich` the old `cuoc_bs`, and `b_ck` the VAT
                        // share; any cell that will not parse counts as 0.
                        double b_ck = 0,
                            b_cphat = double.Parse(b_cuoc_phat),
                            b_ppnl = 0,
                            b_cbs = 0,
                            bstrich = 0,
                            soi = 0;
                        try
                        {
                            soi = double.Parse(gr_lke.ActiveRow.Cells["ppnl"].Text);
                        }
                        catch
                        {
                        }
                        try
                        {
                            bstrich = double.Parse(gr_lke.ActiveRow.Cells["cuoc_bs"].Text);
                        }
                        catch
                        {
                        }
                        double tong = 0;
                        try
                        {
                            tong = double.Parse(gr_lke.ActiveRow.Cells["tong"].Text);
                        }
                        catch
                        {
                        }
                        if (chk_vat.Checked == true)
                        {
                            b_ck = Math.Round(tong / 11.0, 4);
                        }

                        // The ratio is `ppnl` over `cuoc_phat` before the change. If `cuoc_phat`
                        // was 0 the ratio is 0, so `ppnl` comes out as 0.
                        double b_sophi = 0;
                        if (b_cphat > 0)
                        {
                            b_sophi = soi / b_cphat;
                        }

                        // Example: `tong` 1100 with VAT checked, old `cuoc_phat` 800, `ppnl` 80
                        // and `cuoc_bs` 0 give ratio 0.1 and VAT 100. `cuoc_phat` becomes 1000/1.1
                        // ≈ 909.09 and `ppnl` ≈ 90.91, which adds back to 1100.
                        b_cphat = (tong - b_ck - bstrich) / (1 + b_sophi);
                        b_ppnl = tong - b_ck - b_cphat - bstrich;

                        gr_lke.ActiveRow.Cells["cuoc_phat"].Value = b_cphat;
                        gr_lke.ActiveRow.Cells["ppnl"].Value = b_ppnl;
                        gr_lke.ActiveRow.Cells["vat"].Value = b_ck;
                        tong_cuoc();
                        Cthuvien.grid2.next_cell(gr_lke);
                        P_DI_CHUYEN(cot);
                        break;
                }
            }
        }
        /// <summary>
        /// Called after a cell is handled, with the column where Enter was pressed. If the active
        /// cell is still in that column, focus returns to `so_hieu` and `b_bstt` is set to "K".
        /// </summary>
        private void P_DI_CHUYEN(string b_cot)
        {
            string cot = gr_lke.ActiveCell.Column.Key;
            if (b_cot == cot)
            {
                so_hieu.Focus();
                b_bstt = "K";
            }
        }
        /// <summary>
        /// A COD amount that cannot be parsed, commas removed, is sent as 0.
        /// </summary>
        private void P_CUOC_COD()
        {
            string b_ma_dtac = ma_dtac.Value.ToString();
            int b_cod = 0;
            try
            {
                b_cod = int.Parse(gr_lke.ActiveRow.Cells["cod"].Value.ToString().Replace(",", ""));
            }
            catch { }
            string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Value.ToString();
            string b_huyen = gr_lke.ActiveRow.Cells["huyen"].Value.ToString();
            string b_lay = "0";
            try
            {
                // `b_lay` is always "0" here. The procedure returns one row whose first two values
                // are added and written to `cuoc_bs`: "10,000" and "5,000" give "15000". Any
                // failure leaves `cuoc_bs` unchanged.
                object[] pas = new object[] { b_ma_dtac, b_cod, b_tinh, b_huyen, b_lay };
                DataTable dtcod = Cthuvien.dbsql.Fdt_LKE(pas, "CPN_MA_COD_CT");
                int b_phi_bs = int.Parse(dtcod.Rows[0][0].ToString().Replace(",", "")) + int.Parse(dtcod.Rows[0][1].ToString().Replace(",", ""));

                gr_lke.ActiveRow.Cells["cuoc_bs"].Value = b_phi_bs.ToString();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Prices the extra service named in `dv_bs` for the active row and writes the partner's
        /// share plus the COD fee into `cuoc_bs`. A blank `dv_bs` leaves the row untouched, and an
        /// unexpected failure sets `cuoc_bs` to 0.
        /// </summary>
        private void cuoc_bo_sung()
        {
            try
            {
                Cthuvien.se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
                double bs_cuoc_dv = 0,
                    bs_cuoc_dtac = 0;
                DataTable dt_cod = new DataTable();
                string bdv = gr_lke.ActiveRow.Cells["dv_bs"].Text;
                string ms=gr_lke.ActiveRow.Cells["so_hieu"].Text;
                if (bdv.Trim() != "") //tinh cuoc dich vu bo sung
                {
                    string b_ma_dtac = "";
                    try
                    {
                        b_ma_dtac = ma_dtac.Value.ToString();
                    }
                    catch { }
                    string b_kluong = gr_lke.ActiveRow.Cells["kluong_phat"].Text.Replace(",", "");
                    string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;

                    string b_tt = gr_lke.ActiveRow.Cells["tinh"].Text;
                    int b_huyen = 0;
                    // Only the `huyen` text "1" gives 1, and a two-character `tinh` code sets
                    // `b_quanthe` to 1. Both go to the tariff as numbers.
                    if (gr_lke.ActiveRow.Cells["huyen"].Text == "1") b_huyen = 1;
                    int b_quanthe = 0;
                    string b_kgia = bdv;
                    if (gr_lke.ActiveRow.Cells["tinh"].Text.Length == 2) b_quanthe = 1;
                    // The sending point defaults to "HNI". Only unit 320 replaces it with the
                    // current unit recorded for this row's `so_id`, and a missing record keeps
                    // "HNI".
                    string b_noi_gui = "HNI";
                    if (b_nsd.ma_dvi == "320")
                    {
                        object[] dsql = new object[] { gr_lke.ActiveRow.Cells["so_id"].Text };
                        DataTable dt_so_id = Cthuvien.dbsql.Fdt_LKE(dsql, "CPN_BILL_DI_MADVI_HTAI");
                        if (dt_so_id.Rows.Count > 0)
                        {
                            b_noi_gui = dt_so_id.Rows[0]["ma_dvi_htai"].ToString();
                        }
                        else
                        {
                            b_noi_gui = "HNI";
                        }
                    }

                    // The posting date is turned into a number by `CNG_SO` and passed to
                    // `P_CUOC_DV`, which uses it only for unit 520.
                    int b_ngay_ht = Cthuvien.chuyen.CNG_SO(ngay_ht.Text);
                    try
                    {
                        if (b_kgia.Trim() != "")
                        {
                            // The service code is passed where `P_CUOC_DV` expects `b_dv`; its own
                            // `b_kgia` and `b_cchinh` arguments are "0".
                            dt_cod = P_CUOC_DV(2, b_ma_kh, b_ma_dtac, b_kgia, b_kluong, b_tt, b_huyen, b_quanthe, "0", "0", b_noi_gui, b_ngay_ht);
                            // A one-column result is the error table built by `P_CUOC_DV`. Unit
                            // 220 ignores it and keeps `cuoc_bs`; other units see the message and
                            // nothing is written.
                            if (dt_cod.Columns.Count == 1)
                            {
                                if (b_nsd.ma_dvi == "220")
                                {
                                }
                                else
                                {
                                    MessageBox.Show(dt_cod.Rows[0]["loi"].ToString());
                                    return;
                                }
                            }
                            else
                            {

                                // Both fees are column sums over every returned row, and a
                                // partner-fee sum of -1 is treated as 0.
                                bs_cuoc_dv = Cthuvien.bang.Fn_TIM_TONG(dt_cod, "cuoc");
                                bs_cuoc_dtac = Cthuvien.bang.Fn_TIM_TONG(dt_cod, "cuoc_dtac");
                                if (bs_cuoc_dtac == -1)
                                {
                                    bs_cuoc_dtac = 0;
                                }
                                string b_gtri_cod = gr_lke.ActiveRow.Cells["cod"].Value.ToString();
                                if (b_gtri_cod == "") b_gtri_cod = "0";

                                // An empty COD cell counts as 0. The result is the partner fee
                                // plus the COD fee from `P_HOI_CUOC_COD`: 12000 and 3000 give
                                // 15000 in `cuoc_bs`.
                                int b_phi_bs = P_HOI_CUOC_COD(int.Parse(b_gtri_cod), b_tt, b_huyen.ToString());

                                gr_lke.ActiveRow.Cells["cuoc_bs"].Value = bs_cuoc_dtac + b_phi_bs;
                                
                            }
                        }

                    }
                    catch (Exception eqy)
                    {
                        MessageBox.Show(eqy.Message);
                        return;
                    }
                }
                else
                {
                    bs_cuoc_dv = 0;
                }
            }
            catch (Exception)
            {
                gr_lke.ActiveRow.Cells["cuoc_bs"].Value = 0;
            }
        }
        /// <summary>
        /// Returns the service tariff rows, an empty table with no columns when `b_dv` is blank, or
        /// a one-column "loi" table with the message when the call throws.
        /// </summary>
        private DataTable P_CUOC_DV(int b_kieu, string b_ma_kh, string b_ma_dtac, string b_dv, string b_kl, string b_tinh, int b_huyen, int b_qte, string b_kgia, string b_cchinh, string b_noi_gui, int b_ngay_ht)
        {
            // The first parameter is the constant 2 in both arrays whatever `b_kieu` is. This
            // 11-item list has no date and feeds `CPN_GTRI_CUOC_DV_PHAT`.
            object[] ds = new object[] { 2, b_ma_kh, b_ma_dtac, b_dv, b_kl, b_tinh, b_huyen, b_qte, b_kgia, b_cchinh, b_noi_gui };
            DataTable dt = new DataTable();
            Cthuvien.se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
            try
            {
                if (b_dv.Trim() != "")
                {
                    object[] pct = new object[] { 2, b_ma_kh, b_ma_dtac, b_dv, b_kl, b_tinh, b_huyen, b_qte, b_kgia, b_cchinh, b_noi_gui, b_ngay_ht };
                    // Unit 520 uses `CPN_GTRI_CUOC_DV_LS` with the same parameters plus the
                    // numeric date as a twelfth value.
                    if (b_nsd.ma_dvi == "520")
                    {
                        dt = Cthuvien.dbsql.Fdt_LKE(pct, "CPN_GTRI_CUOC_DV_LS");
                    }
                    else
                        dt = Cthuvien.dbsql.Fdt_LKE(ds, "CPN_GTRI_CUOC_DV_PHAT");
                }
            }
            catch (Exception tu)
            {
                // On failure the error sits in row 0 of the only column, which is the shape
                // `cuoc_bo_sung` checks through `Columns.Count` == 1.
                dt.Columns.Add("loi");
                dt.Rows.Add();
                dt.Rows[0][0] = tu.Message;
            }
            return dt;
        }
        #endregion 
    }
}
