/*
 * Takes one scanned bill number into the gr_lke grid. BILL_CT either re-marks a bill already in
 * the grid, or loads its charge rows from the database, or, when the database has no record and
 * b_kieu_cty is "7400", builds a single row from the b_dt_excel table. After a row is loaded,
 * focus moves to the first editable grid column from index 5 on, and b_bstt is set from the unit
 * code. Small event handlers keep focus on so_hieu after Enter, reload the list, fill ten_ctu from
 * the selected partner, and send the Excel button to P_IN with kind "E".
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;

using Cthuvien;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;


namespace transporter.Forms.KT
{
    public partial class dieu_phoi_239 : fnhap
    {
        /// <summary>
        /// Reads the bill number from so_hieu in upper case and the date from ngay_ht (num, through
        /// chuyen.CNG_SO), then follows one of three paths. Every path that does not return early
        /// ends in showTotalGrid.
        /// </summary>
        void BILL_CT()
        {
            se.se_nsd s_SE = se.Fse_KTRA();
            string text = so_hieu.Text.ToUpper();
            int num = chuyen.CNG_SO(ngay_ht.Text);
            // A bill already in the grid (index >= 0) is only flagged with "X" in xac_nhan and has
            // its so_hieu cell activated. Nothing is queried and totals are not recomputed.
            int num2 = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", text);
            if (num2 >= 0)
            {
                gr_lke.Rows[num2].Cells["xac_nhan"].Value = "X";
                gr_lke.Rows[num2].Cells["so_hieu"].Activate();
                return;
            }
            DataTable dataTable = new DataTable();
            object[] obj = new object[]
            {
                text
            };
            // CPN_SO_HIEU_CTU is queried with the bill number alone. A non-empty result sends the
            // bill down the database path; an empty one sends it down the b_kieu_cty path further
            // below.
            DataTable dataTable2 = dbsql.Fdt_LKE(obj, "CPN_SO_HIEU_CTU");
            
            try
            {
                // When the active row's tinh text is exactly two characters long, the two charge
                // columns take the format string built here. Any exception, such as there being no
                // active row, is swallowed and leaves the formats unchanged.
                string text2 = gr_lke.ActiveRow.Cells["tinh"].Text;
                if (text2.Length == 2)
                {
                    string text3 = "###.###.###";
                    text3 += ".##";
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_phat"].Format = text3;
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = text3;
                }
            }
            catch
            {
            }
            if (dataTable2.Rows.Count > 0)
            {
                // so_id of the first matching record keys the charge query. The parameter order is
                // so_id, partner value, date from chuyen.CNG_CSO, 0, three empty strings, then
                // b_so_id_ctu.
                string text4 = dataTable2.Rows[0]["so_id"].ToString();
                object[] obj2 = new object[]
                {
                    text4,
                    ma_dtac.Value,
                    chuyen.CNG_CSO(ngay_ht.Text),
                    0,
                    "",
                    "",
                    "",
                    b_so_id_ctu
                };
                // With chk_lactuyen checked, the charge query is skipped entirely and control goes
                // straight to focusing an editable cell.
                if (!chk_lactuyen.Checked)
                {
                    try
                    {
                        // chkhoan picks the _HOAN procedure; both procedures take the same
                        // parameters. A SqlException is shown and ends the method before totals
                        // are refreshed.
                        if (chkhoan.Checked)
                        {
                            dataTable = dbsql.Fdt_LKE(obj2, "CPN_BILL_DI_CUOC_CT_DP_239_HOAN");
                        }
                        else
                        {
                            dataTable = dbsql.Fdt_LKE(obj2, "CPN_BILL_DI_CUOC_CT_DP_239");
                        }
                    }
                    catch (SqlException ex)
                    {
                        MessageBox.Show("Loi: Bill " + ex.Message);
                        return;
                    }
                    if (dataTable.Rows.Count > 0)
                    {
                        string text5 = dataTable.Rows[0]["huyen"].ToString().Trim();
                        // Returned rows replace the grid's data: bang.bang_ultra fills
                        // ultraDataSource1 from dataTable, and the grid is rebound to it.
                        bang.bang_ultra(ref ultraDataSource1, dataTable, gr_lke);
                        gr_lke.DataSource = ultraDataSource1;
                    }
                    else
                    {
                        // When no charge rows come back, b_loi_excel is set to "1" and
                        // CPN_BILL_DI_TIM_DPHOI is queried with the same parameters. Its ten_ctu,
                        // ngay_ht and ma_dtac go into the message shown below.
                        b_loi_excel = "1";
                        try
                        {
                            dataTable = dbsql.Fdt_LKE(obj2, "CPN_BILL_DI_TIM_DPHOI");
                            string text7 = dataTable.Rows[0]["ten_ctu"].ToString();
                            string text8 = chuyen.CSO_CNG(dataTable.Rows[0]["ngay_ht"].ToString());
                            string text10;
                            try
                            {
                                // nhom maps to loai_tp as "1"→"0", "2"→"1", "3"→"2", and anything
                                // else→the integer 3. P_TUYEN_PHAT and P_LKE_XN then run, and any
                                // failure in this block is ignored so that the message still
                                // shows.
                                string text9 = dataTable.Rows[0]["nhom"].ToString();
                                if (text9 == "1")
                                {
                                    loai_tp.Value = "0";
                                }
                                else if (text9 == "2")
                                {
                                    loai_tp.Value = "1";
                                }
                                else if (text9 == "3")
                                {
                                    loai_tp.Value = "2";
                                }
                                else
                                {
                                    loai_tp.Value = 3;
                                }
                                P_TUYEN_PHAT();
                                P_LKE_XN();
                            }
                            catch
                            {
                            }
                            text10 = dataTable.Rows[0]["ma_dtac"].ToString();
                            MessageBox.Show("Loi: Bill " + text + " đã điều phối: Ctừ-" + text7 + " Ngày-" + text8 + " đi-" + text10);
                        }
                        catch (SqlException ex2)
                        {
                            MessageBox.Show("Loi: Bill " + ex2.Message);
                        }
                        // This path always returns, so neither cell focusing nor showTotalGrid
                        // runs after the report.
                        return;
                    }
                }
                int i;
                // Scans columns from index 5 upward and stops at the first one whose cells allow
                // editing. If no column does, the grid is left as it is and b_bstt is unchanged.
                for (i = 5; i < gr_lke.DisplayLayout.Bands[0].Columns.Count; i++)
                {
                    if (gr_lke.DisplayLayout.Bands[0].Columns[i].CellActivation == Activation.AllowEdit)
                    {
                        string key = gr_lke.DisplayLayout.Bands[0].Columns[i].Key;
                        int num3 = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu.Text.ToUpper());
                        if (num3 > -1)
                        {
                            gr_lke.Rows[num3].Cells[key].Activate();
                            gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                        }
                        // b_bstt becomes "K" for unit "170" and "C" for every other unit. It is
                        // set only once an editable column has been found.
                        if( s_SE.ma_dvi == "170" )
                        {
                            b_bstt = "K";
                        }
                        else b_bstt = "C";
                        break;
                    }
                }
            }
            else
            {
                // A bill unknown to the database can be entered only when b_kieu_cty is "7400".
                // Otherwise an error is shown and focus returns to so_hieu.
                if (b_kieu_cty == "7400")
                {
                    if (ma_dtac.Value == null)
                    {
                        MessageBox.Show("loi:Chọn đối tác:loi");
                        return;
                    }

                    // Builds a one-row table with the grid's column names. Each field is copied
                    // from the b_dt_excel row found for the bill, and each copy sits in its own
                    // try, so a missing column or an unusable row index leaves only that field
                    // empty.
                    bang.P_THEM_COL(ref dataTable, new string[]
                    {
            "stt",
            "ma_dvi",
            "so_id",
            "ngay_ht",
            "so_hieu",
            "loai_bp",
            "ma_kh",
            "ten_kh",
            "kluong",
            "tinh",
            "huyen",
            "vung_sau",
            "cod",
            "kluong_phat",
            "xac_nhan",
            "loai_bp_phat",
            "dv_bs",
            "ma_nt",
            "cuoc_phat",
            "cuoc_bs",
            "ppnl",
            "vat",
            "tong",
            "bill_dtac",
            "dchi",
            "ghi_chu"
                    });
                    dataTable.Rows.Add(new object[0]);
                    int num4 = bang.Fi_TIM_ROW(b_dt_excel, "so_hieu", so_hieu.Text.ToUpper());
                    dataTable.Rows[0]["ma_dvi"] = s_SE.ma_dvi;
                    // so_id is fixed at "0" on this path because no database record was found.
                    dataTable.Rows[0]["so_id"] = "0";
                    dataTable.Rows[0]["ngay_ht"] = ngay_ht.Text;
                    dataTable.Rows[0]["so_hieu"] = so_hieu.Text.ToUpper();
                    try
                    {
                        dataTable.Rows[0]["kluong"] = b_dt_excel.Rows[num4]["kluong"];
                    }
                    catch
                    {
                    }
                    try
                    {
                        dataTable.Rows[0]["kluong_phat"] = b_dt_excel.Rows[num4]["kluong_qd"];
                    }
                    catch
                    {
                    }
                    try
                    {
                        dataTable.Rows[0]["huyen"] = b_dt_excel.Rows[num4]["huyen"];
                    }
                    catch
                    {
                    }
                    try
                    {
                        dataTable.Rows[0]["cod"] = b_dt_excel.Rows[num4]["cod"];
                    }
                    catch
                    {
                    }
                    try
                    {
                        // loai_bp from the Excel row fills both loai_bp_phat and loai_bp.
                        dataTable.Rows[0]["loai_bp_phat"] = b_dt_excel.Rows[num4]["loai_bp"];
                    }
                    catch
                    {
                    }
                    try
                    {
                        dataTable.Rows[0]["loai_bp"] = b_dt_excel.Rows[num4]["loai_bp"];
                    }
                    catch
                    {
                    }
                    try
                    {
                        try
                        {
                            dataTable.Rows[0]["ma_kh"] = b_dt_excel.Rows[num4]["ma_kh"];
                        }
                        catch
                        {
                            // If the Excel row gives no ma_kh, units 640, 641 and 642 derive it
                            // for a 9-character bill that starts with "TC". For "TC1234567", the
                            // date num, "TC" twice and "1234567" are passed to PHD_HOI_BPHAN, and
                            // its MA_BP is used. The | and & operators evaluate both sides, so a
                            // bill shorter than two characters throws in Substring, and the outer
                            // catch absorbs it.
                            if (s_SE.ma_dvi == "640" | s_SE.ma_dvi == "641" | s_SE.ma_dvi == "642")
                            {
                                if (text.Substring(0, 2) == "TC" & text.Length == 9)
                                {
                                    DataTable dataTable3 = new DataTable();
                                    object[] obj3 = new object[]
                                    {
                                        num,
                                        "TC",
                                        "TC",
                                        text.Substring(2, 7)
                                    };
                                    dataTable3 = dbsql.Fdt_LKE(obj3, "PHD_HOI_BPHAN");
                                    dataTable.Rows[0]["ma_kh"] = dataTable3.Rows[0]["MA_BP"].ToString();
                                }
                            }
                        }
                     }
                     catch (Exception)
                     {
                    }
                    try
                    {
                        dataTable.Rows[0]["tinh"] = b_dt_excel.Rows[num4]["tinh"];
                    }
                    catch
                    {
                    }
                    try
                    {
                        // The Excel dv column fills both dv_bs and vung_sau.
                        dataTable.Rows[0]["dv_bs"] = b_dt_excel.Rows[num4]["dv"];
                    }
                    catch
                    {
                    }
                    try
                    {
                        dataTable.Rows[0]["vung_sau"] = b_dt_excel.Rows[num4]["dv"];
                    }
                    catch
                    {
                    }
                    try
                    {
                        dataTable.Rows[0]["bill_dtac"] = b_dt_excel.Rows[num4]["bill_dtac"];
                    }
                    catch
                    {
                    }
                    try
                    {
                        dataTable.Rows[0]["dchi"] = b_dt_excel.Rows[num4]["dchi"];
                    }
                    catch
                    {
                    }
                    try
                    {
                        dataTable.Rows[0]["ghi_chu"] = b_dt_excel.Rows[num4]["ghi_chu"];
                    }
                    catch
                    {
                    }
                    try
                    {
                        dataTable.Rows[0]["xac_nhan"] = "X";
                    }
                    catch
                    {
                    }
                    // For unit 640, tinh is replaced by the value in the grid's current first row,
                    // read before the grid is rebound below.
                    if (s_SE.ma_dvi == "640")
                    {
                        try
                        {
                            dataTable.Rows[0]["tinh"] = gr_lke.Rows[0].Cells["tinh"].Value.ToString();
                        }
                        catch { }
                    }
                    // AcceptChanges marks the added row as unchanged before it is handed to the
                    // grid.
                    dataTable.AcceptChanges();
                    bang.bang_ultra(ref ultraDataSource1, dataTable, gr_lke);
                    gr_lke.DataSource = ultraDataSource1;
                    // The new row's index is looked up again in the rebound grid for the focus
                    // loop that follows. That loop works like the one on the database path, but
                    // uses this index without a range check.
                    num4 = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu.Text.ToUpper());

                    for (int i = 5; i < gr_lke.DisplayLayout.Bands[0].Columns.Count; i++)
                    {
                        if (gr_lke.DisplayLayout.Bands[0].Columns[i].CellActivation == Activation.AllowEdit)
                        {
                            string key2 = gr_lke.DisplayLayout.Bands[0].Columns[i].Key;
                            gr_lke.Rows[num4].Cells[key2].Activate();
                            gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                            if (s_SE.ma_dvi == "170" )
                            {
                                b_bstt = "K";
                            }
                            else b_bstt = "C";
                            break;
                        }
                    }
                }
                else
                {
                    MessageBox.Show("loi: Bill khong ton tai :loi");
                    so_hieu.Focus();
                }
            }
            // Totals are refreshed after every path that does not return early.
            showTotalGrid();
        }

        /// <summary>
        /// When b_so_hieu_enter is "1", leaving so_hieu puts focus back on it once and clears the
        /// flag, so the next leave goes through.
        /// </summary>
        private void so_hieu_Leave(object sender, EventArgs e)
        {
            if (b_so_hieu_enter == "1")
            {
                so_hieu.Focus();
                b_so_hieu_enter = "0";
            }
        }
        private void btn_ton_Click(object sender, EventArgs e)
        {
            P_LKE();
        }
        /// <summary>
        /// Fills an empty ten_ctu with the upper-cased ten of the partner row selected in ma_dtac.
        /// Without a selected row, the field stays empty.
        /// </summary>
        private void ten_ctu_Leave(object sender, EventArgs e)
        {
            if (ten_ctu.Text.Trim() == "")
            {
                 try
                {
                    ten_ctu.Text = ten_ctu.Text = ma_dtac.SelectedRow.Cells["ten"].Text.ToUpper();
                }
                catch { };
            }
        }
        private void ngay_ht_TextChanged(object sender, EventArgs e)
        {

        }
        private void btn_excel_Click(object sender, EventArgs e)
        {
            P_IN("E");
        }
        /// <summary>
        /// Passes the print kind, the number 1 and the so_id_ctu text to bd3_doitac_ma_bke; the
        /// Excel button uses kind "E".
        /// </summary>
        void P_IN(string b_kieu)
        {
            se.se_nsd s_SE = se.Fse_KTRA();
            bd3_doitac_ma_bke(b_kieu, 1, so_id_ctu.Text);

        }

    }
}
