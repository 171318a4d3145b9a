/*
 * Handles one scanned bill on the dispatch screen. BILL_CT first checks whether the bill is
 * already in the gr_lke grid. If not, it looks the bill up and does one of three things: loads its
 * charges for the chosen partner, reports the dispatch it already belongs to, or builds a row from
 * the imported spreadsheet rows in b_dt_excel. Loaded rows reach the grid through
 * ultraDataSource1, and the bill's row is then put in edit mode. Shared form state used here
 * includes b_so_id_ctu, b_kieu_cty, b_dt_excel, b_loi_excel, b_bstt and b_so_hieu_enter. The
 * smaller handlers keep focus in the bill box, default the voucher name and start the export.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Cthuvien;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using DevComponents.DotNetBar.Rendering;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System.Linq.Expressions;
#pragma warning disable CS0219
namespace transporter.Forms.KT
{
    public partial class dieu_phoi_239 : fnhap
    {
        #region[BILL_CT]        
        private void BILL_CT()
        {
            se.se_nsd b_nsd = se.Fse_KTRA();
            // Upper-casing lets the grid search and the database lookups match however the bill
            // was typed; the same upper-cased text is searched again further down.
            string b_so_hieu = so_hieu.Text.ToUpper();
            int b_ngay_ht = chuyen.CNG_SO(ngay_ht.Text);
            // A bill already in the grid is not fetched again. Its row is only marked confirmed
            // with "X" and focused, so scanning twice never adds a duplicate row.
            int num = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", b_so_hieu);
            if (num >= 0)
            {
                gr_lke.Rows[num].Cells["xac_nhan"].Value = "X";
                gr_lke.Rows[num].Cells["so_hieu"].Activate();
                return;
            }
            DataTable dt = new DataTable();
            var mangtso = new object[]
            {
                b_so_hieu
            };
            // CPN_SO_HIEU_CTU decides the main branch. Any row means the bill exists in the
            // system; no rows means it can only come from the imported spreadsheet.
            DataTable dt1 = Cthuvien.dbsql.Fdt_LKE(mangtso, "CPN_SO_HIEU_CTU");
            // Reads the active row's tinh text, so with no active row the exception is swallowed
            // and the formats stay as they were. The two pieces join into "###.###.###.##".
            try
            {
                string loai_hinh = gr_lke.ActiveRow.Cells["tinh"].Text;
                if (loai_hinh.Length == 2)
                {
                    string cuoc = "###.###.###";
                    cuoc += ".##";
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_phat"].Format = cuoc;
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = cuoc;
                }
            }
            catch
            {
            }

            if (dt1.Rows.Count > 0)
            {
                // Only the first matching row's so_id is used. The parameters are, in order: the
                // bill id, the partner, the date, 0, three empty strings, then the form's
                // b_so_id_ctu.
                string b_so_id = dt1.Rows[0]["so_id"].ToString();
                var sql =
              new object[]
              {
              b_so_id,ma_dtac.Value,chuyen.CNG_CSO(ngay_ht.Text),0,"","","",b_so_id_ctu
              };
                // When chk_lactuyen is checked, no charges are fetched and the grid is left
                // unchanged; control goes straight to the edit-focus loop below.
                if (!chk_lactuyen.Checked)
                {
                    try
                    {
                        // chkhoan picks the _HOAN variant of the charge procedure; both take the
                        // same parameters.
                        if (chkhoan.Checked)
                        {
                            dt = Cthuvien.dbsql.Fdt_LKE(sql, "CPN_BILL_DI_CUOC_CT_DP_239_HOAN");
                        }
                        else
                        {
                            dt = Cthuvien.dbsql.Fdt_LKE(sql, "CPN_BILL_DI_CUOC_CT_DP_239");
                        }
                    }
                    catch (SqlException ex)
                    {
                        // A database error stops here, before the grid or the totals are touched.
                        MessageBox.Show("Loi: Bill " + ex.Message);
                        return;
                    }
                    if (dt.Rows.Count > 0)
                    {
                        string ma_huyen = dt.Rows[0]["huyen"].ToString().Trim();
                        // bang_ultra loads the returned charge rows into ultraDataSource1, which
                        // is then rebound to the grid.
                        bang.bang_ultra(ref this.ultraDataSource1, dt, this.gr_lke);
                        gr_lke.DataSource = ultraDataSource1;


                    }
                    else
                    {
                        // With no charge rows, the code treats the bill as already dispatched. It
                        // sets b_loi_excel to "1" and looks up the dispatch holding the bill in
                        // order to report it.
                        b_loi_excel = "1";
                        try
                        { //tim tuyen
                            dt = Cthuvien.dbsql.Fdt_LKE(sql, "CPN_BILL_DI_TIM_DPHOI");
                            string ctu = dt.Rows[0]["ten_ctu"].ToString();
                            string ngay = chuyen.CSO_CNG(dt.Rows[0]["ngay_ht"].ToString());
                            try
                            {
                                // nhom maps to loai_tp as "1" to 0, "2" to 1, "3" to 2, and
                                // anything else to 3. The route list and confirmed list are then
                                // reloaded; a failure there is swallowed so the message below
                                // still shows.
                                string nhom = dt.Rows[0]["nhom"].ToString();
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
                            catch
                            { }
                            string doi_tac = dt.Rows[0]["ma_dtac"].ToString();
                            // The message names the voucher, its date converted back to text and
                            // the partner; the method then returns without adding a row.
                            MessageBox.Show("Loi: Bill " + b_so_hieu + " đã điều phối: Ctừ-" + ctu + " Ngày-" + ngay + " đi-" + doi_tac);
                        }
                        catch (SqlException ex)
                        {
                            MessageBox.Show("Loi: Bill " + ex.Message);
                        }
                        return;
                    }
                }
                // Columns before index 5 are skipped. The first editable column after that, on the
                // bill's row, is activated and put in edit mode so typing can start at once. If
                // the row is not found, focus stays put but b_bstt is still set.
                for (int cols = 5; cols < gr_lke.DisplayLayout.Bands[0].Columns.Count; cols++)
                {
                    if (gr_lke.DisplayLayout.Bands[0].Columns[cols].CellActivation.Equals(Activation.AllowEdit))
                    {
                        string key = gr_lke.DisplayLayout.Bands[0].Columns[cols].Key;
                        int ma_so = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu.Text.ToUpper());
                        if (ma_so > -1)
                        {
                            gr_lke.Rows[ma_so].Cells[key].Activate();
                            gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                        }
                        // b_bstt becomes "K" for unit 170 and "C" for every other unit.
                        if (b_nsd.ma_dvi == "170")
                        { b_bstt = "K"; }
                        else

                            b_bstt = "C";
                        break;
                    }
                }

            }
            else
            {
                // A bill missing from the system is built by hand only when b_kieu_cty is "7400";
                // otherwise the user is told it does not exist.
                if (b_kieu_cty == "7400")
                {
                    if (ma_dtac.Value == null)
                    {
                        MessageBox.Show("loi:Chọn đối tác:loi");
                        return;
                    }

                    // Builds a one-row table with these columns. stt, ten_kh, ma_nt, cuoc_phat,
                    // cuoc_bs, ppnl, vat and tong are never filled here.
                    bang.P_THEM_COL(ref dt, new String[] {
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
                    dt.Rows.Add();
                    // sl is the bill's row in b_dt_excel. Each copy below sits in its own try, so
                    // a missing column or a bill absent from the spreadsheet leaves only that cell
                    // empty.
                    int sl = bang.Fi_TIM_ROW(b_dt_excel, "so_hieu", so_hieu.Text.ToUpper());
                    dt.Rows[0]["ma_dvi"] = b_nsd.ma_dvi;
                    dt.Rows[0]["so_id"] = "0";
                    dt.Rows[0]["ngay_ht"] = ngay_ht.Text;
                    dt.Rows[0]["so_hieu"] = so_hieu.Text.ToUpper();
                    try
                    {
                        dt.Rows[0]["kluong"] = b_dt_excel.Rows[sl]["kluong"];
                    }
                    catch
                    {
                    }
                    try
                    {
                        dt.Rows[0]["kluong_phat"] = b_dt_excel.Rows[sl]["kluong_qd"];
                    }
                    catch
                    {
                    }
                    try
                    {
                        dt.Rows[0]["huyen"] = b_dt_excel.Rows[sl]["huyen"];
                    }
                    catch
                    {
                    }
                    try
                    {
                        dt.Rows[0]["cod"] = b_dt_excel.Rows[sl]["cod"];
                    }
                    catch
                    {
                    }
                    try
                    {
                        // The spreadsheet's loai_bp fills both loai_bp_phat and loai_bp.
                        dt.Rows[0]["loai_bp_phat"] = b_dt_excel.Rows[sl]["loai_bp"];
                    }
                    catch
                    {
                    }
                    try
                    {
                        dt.Rows[0]["loai_bp"] = b_dt_excel.Rows[sl]["loai_bp"];
                    }
                    catch
                    {
                    }
                    try
                    {
                        try
                        {
                            dt.Rows[0]["ma_kh"] = b_dt_excel.Rows[sl]["ma_kh"];
                        }
                        catch
                        {
                            // With no ma_kh in the spreadsheet, units 640, 641 and 642 look it up
                            // for nine-character bills starting "TC". For "TC1234567", "1234567"
                            // goes to PHD_HOI_BPHAN with the numeric date, and the first row's
                            // MA_BP is used.
                            if (b_nsd.ma_dvi == "640" || b_nsd.ma_dvi == "641" || b_nsd.ma_dvi == "642")
                            {
                                if (b_so_hieu.Substring(0, 2) == "TC" & b_so_hieu.Length == 9)
                                {
                                    DataTable dt_hoi_bp = new DataTable();
                                    var sql1 = new object[] { b_ngay_ht, @"TC", @"TC", b_so_hieu.Substring(2, 7) };
                                    dt_hoi_bp = Cthuvien.dbsql.Fdt_LKE(sql1, "PHD_HOI_BPHAN");
                                    dt.Rows[0]["ma_kh"] = dt_hoi_bp.Rows[0]["MA_BP"].ToString(); ;

                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                    try
                    {
                        dt.Rows[0]["tinh"] = b_dt_excel.Rows[sl]["tinh"];
                    }
                    catch
                    {
                    }
                    try
                    {
                        // The spreadsheet's dv column fills both dv_bs and vung_sau.
                        dt.Rows[0]["dv_bs"] = b_dt_excel.Rows[sl]["dv"];
                    }
                    catch
                    {
                    }
                    try
                    {
                        dt.Rows[0]["vung_sau"] = b_dt_excel.Rows[sl]["dv"];
                    }
                    catch
                    {
                    }
                    try
                    {
                        dt.Rows[0]["bill_dtac"] = b_dt_excel.Rows[sl]["bill_dtac"];
                    }
                    catch
                    {
                    }
                    try
                    {
                        dt.Rows[0]["dchi"] = b_dt_excel.Rows[sl]["dchi"];
                    }
                    catch
                    {
                    }
                    try
                    {
                        dt.Rows[0]["ghi_chu"] = b_dt_excel.Rows[sl]["ghi_chu"];
                    }
                    catch
                    {
                    }
                    try
                    {
                        dt.Rows[0]["xac_nhan"] = "X";
                    }
                    catch
                    {
                    }
                    // For unit 640, the tinh of the grid's first row overrides the spreadsheet
                    // value; with an empty grid the error is swallowed and the spreadsheet value
                    // stays.
                    if (b_nsd.ma_dvi == "640")
                    {
                        try
                        {
                            dt.Rows[0]["tinh"] = gr_lke.Rows[0].Cells["tinh"].Value.ToString();
                        }
                        catch
                        {
                        }
                    }
                  

                    // Marks the built row as unchanged before it is bound.
                    dt.AcceptChanges();
                    Cthuvien.bang.bang_ultra(ref this.ultraDataSource1, dt, this.gr_lke);
                    gr_lke.DataSource = ultraDataSource1;
                    int ma_so = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu.Text.ToUpper());
                    // The same edit-focus step as for bills found in the system, applied to the
                    // bill's row in the new binding.
                    for (int cols = 5; cols < gr_lke.DisplayLayout.Bands[0].Columns.Count; cols++)
                    {
                        if (gr_lke.DisplayLayout.Bands[0].Columns[cols].CellActivation.Equals(Activation.AllowEdit))
                        {
                            string key = gr_lke.DisplayLayout.Bands[0].Columns[cols].Key;
                            gr_lke.Rows[ma_so].Cells[key].Activate();
                            gr_lke.PerformAction(UltraGridAction.EnterEditMode);

                            if (b_nsd.ma_dvi == "170") { b_bstt = "K"; }
                            else

                                b_bstt = "C";
                            break;
                        }
                    }

                }
                else
                {
                    // Focus returns to the bill box for the next scan.
                    MessageBox.Show("loi: Bill khong ton tai :loi");
                    so_hieu.Focus();
                }

            }
            // Reached only when no early return fired, so totals are not recalculated for
            // duplicates, errors, already-dispatched bills or a missing partner.
            showTotalGrid();
        }
        #endregion

        private void so_hieu_Leave(object sender, EventArgs e)
        {
            // b_so_hieu_enter is a one-shot flag. When it is "1", focus is pulled back to the bill
            // box once and the flag is cleared, so the next leave goes through.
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

        private void ten_ctu_Leave(object sender, EventArgs e)
        {
            // Only an empty voucher name is filled, using the selected partner's name in upper
            // case. With no partner selected, the exception is swallowed and the field stays
            // empty.
            if (ten_ctu.Text.Trim() == "")
            {
                try
                {
                    ten_ctu.Text = ten_ctu.Text = ma_dtac.SelectedRow.Cells["ten"].Text.ToUpper();
                }
                catch
                {
                }
            }
        }

        private void ngay_ht_TextChanged(object sender, EventArgs e)
        {

        }

        private void btn_excel_Click(object sender, EventArgs e)
        {
            // "E" is the output kind passed to P_IN.
            P_IN("E");
        }
        private void P_IN(string b_kieu)
        {
            se.se_nsd b_nsd = se.Fse_KTRA();
            // Exports the voucher whose id is in so_id_ctu; the kind is passed through and the
            // second argument is always 1.
            bd3_doitac_ma_bke(b_kieu, 1, so_id_ctu.Text);
        }
    }
}
#pragma warning restore CS0219
