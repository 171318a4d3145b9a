/*
 * Handles a bill number typed into the dispatch form. If the bill is already in the grid, it is
 * only marked confirmed. Otherwise its document is looked up and one of three things happens: its
 * charge detail is loaded into the grid, the user is told where it was already dispatched, or, for
 * one company kind, a single row is built from the imported spreadsheet table b_dt_excel. After
 * loading, the first editable column of the bill's row is opened for editing and b_bstt is set.
 * Small handlers keep focus, fill the document name and start the export.
 */
using Cthuvien;
using Infragistics.Win;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using System;
using System.Data;
using System.Windows.Forms;

namespace transporter.Forms.KT
{
    public partial class dieu_phoi : fnhap
    {
        #region Method

        private void BILL_CT()
        {
            // Only a.ma_dvi is used here. It switches on unit-specific behaviour for unit 170
            // (b_bstt) and units 640 to 642 (customer code and province).
            se.se_nsd a = se.Fse_KTRA();
            // The upper-cased number is the key for every grid search and query below.
            string so_hieuU = so_hieu.Text.ToUpper();
            // ng is the numeric form of the form date and is used only for the PHD_HOI_BPHAN
            // lookup.
            int ng = chuyen.CNG_SO(ngay_ht.Text);

            // A non-negative index means the bill is already listed, so it is marked "X" and no
            // query runs.
            int index = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieuU);
            if (index >= 0)
            {
                gr_lke.Rows[index].Cells["xac_nhan"].Value = "X";
                gr_lke.Rows[index].Cells["so_hieu"].Activate();
            }
            else
            {
                DataTable dt = new DataTable();
                object[] pas = { so_hieuU };
                // Whether this returns rows decides between the database path and the spreadsheet
                // path below.
                var ds = dbsql.Fdt_LKE(pas, "CPN_SO_HIEU_CTU");
                // If the active row's tinh is exactly two characters, both charge columns get the
                // format "###.###.###.##". The empty catch covers the case of no active row.
                try
                {
                    string khu = gr_lke.ActiveRow.Cells["tinh"].Text;
                    if (khu.Length == 2)
                    {
                        string kh = "###.###.###";
                        kh += ".##";
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_phat"].Format = kh;
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = kh;
                    }
                }
                catch { }

                if (ds.Rows.Count > 0)
                {
                    string so_id = ds.Rows[0]["so_id"].ToString();
                    // The same parameter array is reused by all three queries below: document id,
                    // selected partner, converted form date, 0 and three empty strings.
                    object[] pas1 = { so_id, ma_dtac.Value, chuyen.CNG_CSO(ngay_ht.Text), 0, "", "", "" };
                    // Unchecked means a normal dispatch of the bill. Checked means reopening the
                    // existing dispatch document that holds it.
                    if (!chk_lactuyen.Checked)
                    {
                        try
                        {
                            dt = dbsql.Fdt_LKE(pas1, "CPN_BILL_DI_CUOC_CT_DP");
                        }
                        catch (System.Data.SqlClient.SqlException ex)
                        {
                            System.Windows.Forms.MessageBox.Show("Loi: Bill " + ex.Message);
                            return;
                        }
                        if (dt.Rows.Count > 0)
                        {
                            string huyen_text = dt.Rows[0]["huyen"].ToString().Trim();
                            // The returned detail replaces the grid contents through
                            // ultraDataSource1.
                            bang.bang_ultra(ref ultraDataSource1, dt, gr_lke);
                            gr_lke.DataSource = ultraDataSource1;
                        }
                        else
                        {
                            // No detail rows is treated as an error. b_loi_excel is set to "1",
                            // and the document that already holds the bill is looked up to report
                            // it.
                            b_loi_excel = "1";
                            try
                            {
                                dt = dbsql.Fdt_LKE(pas1, "CPN_BILL_DI_TIM_DPHOI");
                                string ctu = dt.Rows[0]["ten_ctu"].ToString();
                                string ngay_ht1 = chuyen.CSO_CNG(dt.Rows[0]["ngay_ht"].ToString());
                                try
                                {
                                    string nhom = dt.Rows[0]["nhom"].ToString();
                                    // nhom maps to loai_tp as follows: "1"→"0", "2"→"1", "3"→"2",
                                    // and anything else → the integer 3. The two refreshes follow,
                                    // and any failure in them is swallowed so the message below
                                    // still appears.
                                    if (nhom == "1")
                                    {
                                        loai_tp.Value = "0";
                                    }
                                    else if (nhom == "2")
                                    {
                                        loai_tp.Value = "1";
                                    }
                                    else if (nhom == "3")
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
                                catch { }
                                string ma_dt = dt.Rows[0]["ma_dtac"].ToString();
                                System.Windows.Forms.MessageBox.Show("Loi: Bill " + so_hieuU + " đã điều phối: Ctừ-" + ctu + " Ngày-" + ngay_ht1 + " đi-" + ma_dt);
                            }
                            catch (System.Data.SqlClient.SqlException ex)
                            {
                                System.Windows.Forms.MessageBox.Show("Loi: Bill " + ex.Message);
                            }
                            // Both outcomes end here, so the edit-column step below never runs for
                            // a bill that was already dispatched.
                            return;
                        }
                    }
                    else
                    {
                        // Takes the existing document's id and date and switches the form date to
                        // it. It then reloads the list, calls CHUYEN_HANG with that id and
                        // reselects the bill's row.
                        dt = dbsql.Fdt_LKE(pas1, "CPN_BILL_DI_TIM_DPHOI_1");
                        if (dt.Rows.Count > 0)
                        {
                            b_so_id_ctu = dt.Rows[0]["so_id_ctu"].ToString();
                            string ngay_ht1 = dt.Rows[0]["ngay_ht"].ToString();
                            ngay_ht.Text = chuyen.CSO_CNG(ngay_ht1);
                            P_LKE_XN();
                            CHUYEN_HANG(b_so_id_ctu);
                            int r = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu.Text.ToUpper());
                            if (r >= 0) gr_lke.Rows[r].Activate();
                        }
                    }

                    // Scans from column index 5 for the first AllowEdit column and puts the bill's
                    // cell in that column into edit mode. b_bstt becomes "K" for unit 170 and "C"
                    // otherwise. If no column is editable, b_bstt keeps its previous value.
                    for (int i = 5; i < gr_lke.DisplayLayout.Bands[0].Columns.Count; i += 1)
                    {
                        if (gr_lke.DisplayLayout.Bands[0].Columns[i].CellActivation == Activation.AllowEdit)
                        {
                            string Column_Name = gr_lke.DisplayLayout.Bands[0].Columns[i].Key;
                            int ri = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu.Text.ToUpper());
                            if (ri > -1)
                            {
                                gr_lke.Rows[ri].Cells[Column_Name].Activate();
                                gr_lke.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                            }
                            if (a.ma_dvi == "170")
                            {
                                b_bstt = "K";
                            }
                            else
                                b_bstt = "C";
                            break;
                        }
                    }
                }
                else
                {
                    // Excel import path
                    if (b_kieu_cty == "7400")
                    {
                        // Building a row needs a partner, so a null selection stops here with a
                        // message.
                        if (ma_dtac.Value == null)
                        {
                            System.Windows.Forms.MessageBox.Show("loi:Chọn đối tác:loi");
                            return;
                        }
                        // The table gets the grid's column set and exactly one row, which all the
                        // copies below fill.
                        bang.P_THEM_COL(ref dt, new string[] { "stt", "ma_dvi", "so_id", "ngay_ht", "so_hieu", "loai_bp", "ma_kh", "ten_kh", "kluong", "tinh", "huyen", "vung_sau", "cod", "kluong_phat", "xac_nhan", "loai_bp_phat", "dv_bs", "ma_nt", "cuoc_phat", "cuoc_bs", "ppnl", "vat", "tong", "bill_dtac", "dchi", "ghi_chu" });
                        dt.Rows.Add();
                        // k is the bill's index in b_dt_excel. If the bill is not found, every
                        // Rows[k] read below throws and is skipped, leaving those columns empty.
                        int k = bang.Fi_TIM_ROW(b_dt_excel, "so_hieu", so_hieuU);
                        dt.Rows[0]["ma_dvi"] = a.ma_dvi;
                        dt.Rows[0]["so_id"] = "0";
                        dt.Rows[0]["ngay_ht"] = ngay_ht.Text;
                        dt.Rows[0]["so_hieu"] = so_hieuU;
                        // Each field is copied in its own try, so a column missing from the
                        // spreadsheet blanks only that field.
                        try { dt.Rows[0]["kluong"] = b_dt_excel.Rows[k]["kluong"]; } catch { }
                        try { dt.Rows[0]["kluong_phat"] = b_dt_excel.Rows[k]["kluong_qd"]; } catch { }
                        try { dt.Rows[0]["huyen"] = b_dt_excel.Rows[k]["huyen"]; } catch { }
                        try { dt.Rows[0]["cod"] = b_dt_excel.Rows[k]["cod"]; } catch { }
                        // The spreadsheet's loai_bp fills both loai_bp_phat and loai_bp.
                        try { dt.Rows[0]["loai_bp_phat"] = b_dt_excel.Rows[k]["loai_bp"]; } catch { }
                        try { dt.Rows[0]["loai_bp"] = b_dt_excel.Rows[k]["loai_bp"]; } catch { }
                        try
                        {
                            dt.Rows[0]["ma_kh"] = b_dt_excel.Rows[k]["ma_kh"];
                        }
                        catch
                        {
                            // When ma_kh cannot be copied, units 640, 641 and 642 derive it for
                            // nine-character "TC" numbers. For example, "TC1234567" sends
                            // "1234567" with the date to PHD_HOI_BPHAN and takes MA_BP from the
                            // first row.
                            try
                            {
                                if (a.ma_dvi == "640" || a.ma_dvi == "641" || a.ma_dvi == "642")
                                {
                                    if (so_hieuU.Substring(0, 2) == "TC" && so_hieuU.Length == 9)
                                    {
                                        DataTable dtM = new DataTable();
                                        object[] pasM = { ng, "TC", "TC", so_hieuU.Substring(2, 7) };
                                        dtM = dbsql.Fdt_LKE(pasM, "PHD_HOI_BPHAN");
                                        dt.Rows[0]["ma_kh"] = dtM.Rows[0]["MA_BP"].ToString();
                                    }
                                }
                            }
                            catch (Exception) { }
                        }
                        try { dt.Rows[0]["tinh"] = b_dt_excel.Rows[k]["tinh"]; } catch { }
                        // The spreadsheet's dv column fills both dv_bs and vung_sau.
                        try { dt.Rows[0]["dv_bs"] = b_dt_excel.Rows[k]["dv"]; } catch { }
                        try { dt.Rows[0]["vung_sau"] = b_dt_excel.Rows[k]["dv"]; } catch { }
                        try { dt.Rows[0]["bill_dtac"] = b_dt_excel.Rows[k]["bill_dtac"]; } catch { }
                        try { dt.Rows[0]["dchi"] = b_dt_excel.Rows[k]["dchi"]; } catch { }
                        try { dt.Rows[0]["ghi_chu"] = b_dt_excel.Rows[k]["ghi_chu"]; } catch { }
                        try { dt.Rows[0]["xac_nhan"] = "X"; } catch { }
                        if (a.ma_dvi == "640")
                        {
                            // For unit 640 the province comes from the grid's current first row,
                            // overriding the spreadsheet value. It has to run before the rebinding
                            // below replaces the grid data.
                            try { dt.Rows[0]["tinh"] = gr_lke.Rows[0].Cells["tinh"].Value.ToString(); } catch { }
                        }
                        // The built row is committed as unchanged before it is bound to the grid.
                        dt.AcceptChanges();
                        bang.bang_ultra(ref ultraDataSource1, dt, gr_lke);
                        gr_lke.DataSource = ultraDataSource1;
                        int row = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu.Text.ToUpper());
                        for (int i = 5; i < gr_lke.DisplayLayout.Bands[0].Columns.Count; i += 1)
                        {
                            if (gr_lke.DisplayLayout.Bands[0].Columns[i].CellActivation == Activation.AllowEdit)
                            {
                                string Column_Name = gr_lke.DisplayLayout.Bands[0].Columns[i].Key;
                                // Same edit-column and b_bstt rule as on the database path,
                                // applied to the newly bound row.
                                gr_lke.Rows[row].Cells[Column_Name].Activate();
                                gr_lke.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                                if (a.ma_dvi == "170")
                                {
                                    b_bstt = "K";
                                }
                                else
                                    b_bstt = "C";
                                break;
                            }
                        }
                    }
                    else
                    {
                        // For other company kinds, a bill unknown to the database is an error, and
                        // focus returns to the number box.
                        System.Windows.Forms.MessageBox.Show("loi: Bill khong ton tai :loi");
                        so_hieu.Focus();
                    }
                }
            }
        }

        #endregion

        #region Sub
        private void so_hieu_Leave(object sender, EventArgs e)
        {
            // When b_so_hieu_enter is "1", leaving the box pulls focus back once and then clears
            // the flag.
            if (b_so_hieu_enter == "1")
            {
                so_hieu.Focus();
                b_so_hieu_enter = "0";
            }
        }

        #endregion

        private void btn_ton_Click(object sender, EventArgs e)
        {
            // Reloads the list.
            P_LKE();
        }

        private void ten_ctu_Leave(object sender, EventArgs e)
        {
            // A blank document name is filled with the selected partner's upper-cased ten. Nothing
            // happens if no partner row is selected.
            if (ten_ctu.Text.Trim() == "")
            {
                try
                {
                    ten_ctu.Text = ten_ctu.Text = ma_dtac.SelectedRow.Cells["ten"].Text.ToUpper();
                }
                catch { }
            }
        }

        private void ngay_ht_TextChanged(object sender, EventArgs e)
        {
        }

        #region In

        private void btn_excel_Click(object sender, EventArgs e)
        {
            // "E" is the kind passed on to P_IN.
            P_IN("E");
        }

        private void P_IN(string b_kieu)
        {
            se.se_nsd a = se.Fse_KTRA();
            // Passes the kind, the constant 1 and the document id text from so_id_ctu to
            // bd3_doitac_ma_bke.
            bd3_doitac_ma_bke(b_kieu, 1, so_id_ctu.Text);
        }

        #endregion
    }
}
