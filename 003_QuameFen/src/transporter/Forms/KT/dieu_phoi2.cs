/*
 * Drives a dispatch screen whose grid gr_lke holds consignment rows, filled either from a manifest
 * code (BILL_CT_MA_BKE), a date and delivery-point search (btn_luu_Click) or an Excel sheet whose
 * bill numbers are fed one by one through so_hieu and BILL_CT. Choosing a partner in ma_dtac sets
 * the VAT checkbox from the partner's rate table and may generate a document name, and that VAT
 * checkbox later decides whether 10% is added to detail rows as they load. Grid events switch
 * editable columns by the user's unit code and trim customer codes. Form-level flags such as
 * b_loi_excel, b_bstt, b_enter and b_act_dong carry state between these handlers. Printing walks
 * the loaded rows, renders one receipt report per row and either prints, previews or exports and
 * merges PDFs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using CrystalDecisions.CrystalReports.Engine;
using Infragistics.Win.Misc;
using System.Drawing;
using Infragistics.Win.UltraWinEditors;
using System.Diagnostics;
using QuameFen;

namespace transporter.Forms.KT
{
    public partial class dieu_phoi : Cthuvien.fnhap
    {
        /// <summary>
        /// Runs before any cell activates and sets column editability for the whole band based on
        /// the current row, so the activation chosen here also applies to every other row until the
        /// next activation. Only users whose ma_dvi is in the listed group are affected; everyone
        /// else keeps the grid's existing settings.
        /// </summary>
        private void gr_lke_BeforeCellActivate(object sender, CancelableCellEventArgs e)
        {
            Cthuvien.se.se_nsd d_nsd = Cthuvien.se.Fse_KTRA();
            // i is the row index from Cthuvien.grid2.Fi_TIM_ROW; it is used directly as an index
            // into gr_lke.Rows.
            int i = Cthuvien.grid2.Fi_TIM_ROW(gr_lke);
            if (d_nsd.ma_dvi == "530" || d_nsd.ma_dvi == "531" || d_nsd.ma_dvi == "532" || d_nsd.ma_dvi == "350" || d_nsd.ma_dvi == "351" || d_nsd.ma_dvi == "360" || d_nsd.ma_dvi == "141" || d_nsd.ma_dvi == "142" || d_nsd.ma_dvi == "148")
            {
                // A row whose so_id cell reads "0" opens tinh, kluong and cod for editing; the
                // unit check here repeats the outer one, so only the so_id test decides between
                // the two branches.
                if (gr_lke.Rows[i].Cells["so_id"].Text == "0" & (d_nsd.ma_dvi == "530" || d_nsd.ma_dvi == "531" || d_nsd.ma_dvi == "532" || d_nsd.ma_dvi == "350" || d_nsd.ma_dvi == "351" || d_nsd.ma_dvi == "360" || d_nsd.ma_dvi == "141" || d_nsd.ma_dvi == "142" || d_nsd.ma_dvi == "148"))
                {
                    gr_lke.DisplayLayout.Bands[0].Columns["tinh"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                    gr_lke.DisplayLayout.Bands[0].Columns["kluong"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                    gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                }
                else
                {
                    // For other rows, units 141, 142 and 148 skip this block, so tinh and kluong
                    // keep whatever activation an earlier "0" row gave them; cod is never disabled
                    // here for any unit.
                    if (!(d_nsd.ma_dvi == "141" || d_nsd.ma_dvi == "142" || d_nsd.ma_dvi == "148"))
                    {
                        gr_lke.DisplayLayout.Bands[0].Columns["tinh"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                        gr_lke.DisplayLayout.Bands[0].Columns["kluong"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                    }
                }
            }
        }
        /// <summary>
        /// Imports bill numbers from the first sheet of a chosen Excel file and pushes each through
        /// the same path as a manually typed bill, stopping at the first one that raises
        /// b_loi_excel.
        /// </summary>
        private void btn_nh_excel_Click(object sender, EventArgs e)
        {
            // A partner must be chosen before importing; without one the import ends before any
            // file dialog appears.
            if (ma_dtac.Value == null)
            {
                MessageBox.Show("loi:Chọn đối tác:loi");
                return;
            }
            Cthuvien.se.se_nsd d_nsd = Cthuvien.se.Fse_KTRA();
            string kq=string.Empty;
            // b_dt_excel is a form field reused across imports, so its columns and rows are
            // cleared first to avoid mixing in the previous sheet's layout.
            b_dt_excel.Columns.Clear();
            b_dt_excel.Rows.Clear();
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx";
            ofd.Title = "Select a Excel file";
            if (ofd.ShowDialog() == DialogResult.OK)
                kq = ofd.FileName;
            // Cancelling the dialog leaves kq empty and ends the import without touching the grid.
            if (kq == string.Empty)
            {
                return;
            }

            try
            {
                OleDbConnection conn = new OleDbConnection();
                //kiểm tra đuôi của file excel
                if (kq.Contains("xlsx"))
                {
                    conn.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;" + "Data Source=" + kq + ";" + "Extended Properties=\"Excel 12.0;IMEX=1\";";
                }
                else
                {
                    conn.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;" + "Data Source=" + kq + ";" + "Extended Properties=\"Excel 8.0;IMEX=1\";";
                }
                // The sheet must be named Sheet1; any other name makes Fill throw and the whole
                // import is silently abandoned by the outer catch.
                OleDbDataAdapter oledbAdapter = new OleDbDataAdapter("select * from  [Sheet1$]", conn);
                oledbAdapter.Fill(b_dt_excel);
                try
                {
                    // Lets a sheet use either so_bill or SO_HIEU as the header; a failure here,
                    // such as the column not existing, is ignored.
                    bang.P_DOI_TENCOL(ref b_dt_excel, "so_bill", "SO_HIEU");
                }
                catch
                { 
                }
                bang.P_DON(ref b_dt_excel, "SO_HIEU");
                // Each row is loaded by placing its number in so_hieu and calling BILL_CT, so
                // every row goes through the same lookup as a typed entry. b_loi_excel is reset
                // before each call so only that row's outcome is tested.
                for (int i = 0; i < b_dt_excel.Rows.Count; i++)
                {
                    b_loi_excel = "0";
                    so_hieu.Text = b_dt_excel.Rows[i]["so_hieu"].ToString();
                    BILL_CT();
                    if (b_loi_excel == "1")
                    {
                        break;
                    }
                    so_hieu.Text = "";
                    // b_so_hieu_enter is set to "1" after each successful row, as the manual Enter
                    // path in txtma_bke_KeyDown also does.
                    b_so_hieu_enter = "1";
                }
                // After a failing row, the flag is reset and the grid emptied, so rows loaded
                // before the failure are discarded rather than kept.
                if (b_loi_excel == "1")
                {
                    b_loi_excel = "0";
                    ultraDataSource1.Rows.Clear();
                    gr_lke.DataSource = ultraDataSource1;
                    return;
                }
            }
            catch (Exception ex)
            {

            }
        }
        /// <summary>
        /// On leaving the partner box, normalises the code to upper case, sets VAT from the
        /// partner's rate row and, if no document name was typed, builds one as
        /// partner-yyMMdd-counter.
        /// </summary>
        private void ma_dtac_Leave(object sender, EventArgs e)
        {
            try
            {
                ma_dtac.Value = ma_dtac.SelectedRow.Cells["ma"].Text.ToUpper();
                DataTable dt = new DataTable();
                dt = dbsql.Fdt_LKE(new object[] { ma_dtac.SelectedRow.Cells["ma"].Text.ToUpper() }, "CPN_BANG_CUOC_HOI");
                // The first column of the CPN_BANG_CUOC_HOI result decides VAT: exactly "K"
                // unchecks chk_vat, any other value checks it.
                string vat = dt.Rows[0][0].ToString();
                if (vat == "K")
                {
                    this.chk_vat.Checked = false;
                }
                else
                {
                    this.chk_vat.Checked = true;
                }
                if (ten_ctu.Text.Trim() == "")
                {
                    Cthuvien.se.se_nsd d_nsd = Cthuvien.se.Fse_KTRA();
                    string d_cso = dt.Rows[0]["tong"].ToString();
                    // Counter example: tong "" or "0" gives "01", tong "5" gives "05", tong "12"
                    // gives "012", so a partner ABC yields "ABC-<yyMMdd>-05" for tong 5. The date
                    // part comes from the local clock, not ngay_ht.
                    if (d_cso == "" || d_cso == "0")
                    {
                        d_cso = "01";
                    }
                    else
                    {
                        d_cso = "0" + d_cso.ToString();
                    }
                    ten_ctu.Text = ma_dtac.SelectedRow.Cells["ma"].Text.ToUpper() + "-" + System.DateTime.Now.ToString("yyMMdd") + "-" + d_cso;
                } 
            }
            catch (Exception exxem)
            {
            }
        }
        private void so_hieu_TextChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Places the kluong_phat checkbox horizontally over the kluong column of the first row;
        /// with no rows yet the lookup throws and the checkbox keeps its designer position.
        /// </summary>
        private void gr_lke_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                Rectangle aRect = gr_lke.Rows[0].Cells["kluong"].GetUIElement().Rect;
                kluong_phat.Left = aRect.Left;
            }
            catch (Exception ex)
            {

            }
        }
        /// <summary>
        /// Each column checkbox handler below passes its own checkbox and gr_lke to chon_cot, so
        /// they all share one column-toggling routine.
        /// </summary>
        private void kluong_phat_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(kluong_phat, gr_lke);
        }
        private void tinh_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(tinh, gr_lke);
        }
        /// <summary>
        /// Resets the screen for a new entry: b_bstt back to "K" (which keeps focus in the manifest
        /// box after Enter) and only these eight column checkboxes cleared; cuoc_phat, dv_bs,
        /// cuoc_bs, ma_kh and tong keep their state.
        /// </summary>
        private void CT_MOI()
        {
            b_bstt = "K";
            kluong_phat.Checked = false; huyen.Checked = false; cod.Checked = false;
            ghi_chu.Checked = false; tinh.Checked = false; loai_bp_phat.Checked = false;
            bill_dtac.Checked = false; dchi.Checked = false;
            ten_ctu.Text = "";
        }
        private void CT_XEM()
        {
        }
        private void huyen_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(huyen, gr_lke);
        }
        private void cod_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(cod, gr_lke);
        }
        private void ghi_chu_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(ghi_chu, gr_lke);
        }
        private void cuoc_phat_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(cuoc_phat, gr_lke);
        }
        private void dv_bs_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(dv_bs, gr_lke);
        }
        private void cuoc_bs_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(cuoc_bs, gr_lke);
        }
        private void loai_bp_phat_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(loai_bp_phat, gr_lke);
        }
        private void label1_Click(object sender, EventArgs e)
        {
        }
        private void bill_dtac_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(bill_dtac, gr_lke);
        }
        private void dchi_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(dchi, gr_lke);
        }
        private void ma_kh_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(ma_kh, gr_lke);
        }
        private void tong_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(tong, gr_lke);
        }
        private void ultraLabel8_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Once the grid has been clicked (b_enter), activating a dchi cell fills the dr_dchi_ct
        /// dropdown with addresses for that row's ma_kh via CPN_DCHI_KH_LKE. Lookup errors are
        /// shown, not swallowed.
        /// </summary>
        private void gr_lke_AfterCellActivate(object sender, EventArgs e)
        {
            Cthuvien.se.se_nsd d_nsd = Cthuvien.se.Fse_KTRA();
            string col = gr_lke.ActiveCell.Column.Key;
            // ma_kh is read before the column check, so it is read on every activation, not only
            // for dchi.
            string t_ma_kh = gr_lke.ActiveCell.Row.Cells["ma_kh"].Value.ToString();
            if (b_enter == true)
            {
                switch (col)
                {
                    case "dchi":
                        {
                            try
                            {
                                DataTable dt_kh = null;
                                dt_kh = dbsql.Fdt_LKE(t_ma_kh, "CPN_DCHI_KH_LKE");
                                dr_dchi_ct.DataSource = dt_kh;
                            }
                            catch (Exception eXX)
                            {
                                MessageBox.Show(eXX.Message);
                            }
                            break;
                        }    
                }
            }
        }
        /// <summary>
        /// b_enter is only ever set to true in these handlers, so after the first click the address
        /// lookup stays active.
        /// </summary>
        private void gr_lke_Click(object sender, EventArgs e)
        {
            b_enter = true;
        }
        private void ten_huyen_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Same partner-to-VAT rule as ma_dtac_Leave, but runs on every value change and reports a
        /// failure and returns focus to the box instead of ignoring it. It does not build a
        /// document name.
        /// </summary>
        private void ma_dtac_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                ma_dtac.Value = ma_dtac.SelectedRow.Cells["ma"].Text.ToUpper();
                DataTable dt = new DataTable();
                dt = dbsql.Fdt_LKE(new object[] { ma_dtac.SelectedRow.Cells["ma"].Text.ToUpper() }, "CPN_BANG_CUOC_HOI");
                string vat = dt.Rows[0][0].ToString();
                if (vat == "K")
                {
                    this.chk_vat.Checked = false;
                }
                else
                {
                    this.chk_vat.Checked = true;
                }
            }
            catch (Exception exxem)
            {
                MessageBox.Show("loi:Mã đối tác:loi");
                this.ma_dtac.Focus();
            }
        }

        private void ultraButton1_Click_1(object sender, EventArgs e)
        {
            P_IN("I");
        }

        /// <summary>
        /// Cuts a customer code at its first "--" before the cell loses focus, e.g. "K01--Name"
        /// becomes "K01", and remembers the short code in b_ma_kh_spx.
        /// </summary>
        private void gr_lke_BeforeCellDeactivate(object sender, CancelEventArgs e)
        {
            string t_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
            if (t_ma_kh.IndexOf("--") != -1)
            {
                t_ma_kh = t_ma_kh.Substring(0, t_ma_kh.IndexOf("--"));
                gr_lke.ActiveRow.Cells["ma_kh"].Value = t_ma_kh;
                b_ma_kh_spx = t_ma_kh;
            }
        }

        /// <summary>
        /// Repeats the "--" trim when the whole row loses focus, so a code is shortened whether the
        /// user moves to another cell or another row.
        /// </summary>
        private void gr_lke_BeforeRowDeactivate(object sender, CancelEventArgs e)
        {
            string t_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
            if (t_ma_kh.IndexOf("--") != -1)
            {
                t_ma_kh = t_ma_kh.Substring(0, t_ma_kh.IndexOf("--"));
                gr_lke.ActiveRow.Cells["ma_kh"].Value = t_ma_kh;
                b_ma_kh_spx = t_ma_kh;
            }
        }

        /// <summary>
        /// Only for units 850 and 851: when b_act_dong points at a row, that row's ma_kh value is
        /// written back to the cell, and then b_act_dong returns to -1 and b_ma_kh_spx is emptied.
        /// </summary>
        private void gr_lke_Leave(object sender, EventArgs e)
        {
            Cthuvien.se.se_nsd d_nsd = Cthuvien.se.Fse_KTRA();
            if (d_nsd.ma_dvi == "850" || d_nsd.ma_dvi == "851")
            {
                if (b_act_dong > -1)
                {
                    string t_ma_kh = gr_lke.Rows[b_act_dong].Cells["ma_kh"].Value.ToString();
                    gr_lke.Rows[b_act_dong].Cells["ma_kh"].Value = t_ma_kh;
                    b_act_dong = -1;
                    b_ma_kh_spx = "";
                }
            }
        }
        /// <summary>
        /// Rebuilds the partner dropdown from b_dt_bcuoc according to the delivery-type index in
        /// loai_tp.
        /// </summary>
        void P_TUYEN_PHAT()
        {
            int i_vitri = 0;
            try
            {
                // If reading the index throws, i_vitri stays 0 and the full list is used.
                i_vitri = loai_tp.SelectedIndex;
            }
            catch { }
            // Works on a copy, so b_dt_bcuoc keeps every partner and a later change of type can
            // start from the full list again.
            DataTable b_dt = b_dt_bcuoc.Copy();
            // Indexes 1, 2 and 3 call bang.P_BO_HANG with the two loai values other than "0", "1"
            // and "2" respectively; index 0 calls it for none.
            if (i_vitri == 1)
            {
                bang.P_BO_HANG(ref b_dt, "loai", "1");
                bang.P_BO_HANG(ref b_dt, "loai", "2");
            }
            if (i_vitri == 2)
            {
                bang.P_BO_HANG(ref b_dt, "loai", "0");
                bang.P_BO_HANG(ref b_dt, "loai", "2");
            }
            if (i_vitri == 3)
            {
                bang.P_BO_HANG(ref b_dt, "loai", "0");
                bang.P_BO_HANG(ref b_dt, "loai", "1");
            }
            try
            {
                // The loai column is removed before binding; if it is absent the failure is
                // ignored.
                b_dt.Columns.Remove("loai");
            }
            catch { }
            // Binding shows partner names while ma_dtac.Value holds the "ma" code, which the other
            // handlers read back.
            ma_dtac.DataSource = b_dt;
            ma_dtac.DisplayMember = "ten";
            ma_dtac.ValueMember = "ma";
        }
        /// <summary>
        /// Changing the delivery type first narrows the partner list, then calls P_LKE_XN.
        /// </summary>
        private void loai_tp_ValueChanged(object sender, EventArgs e)
        {
            P_TUYEN_PHAT();
            P_LKE_XN();
        }

        /// <summary>
        /// Searches consignments by date, bill number, delivery province and delivery-point type,
        /// and shows them in the grid or clears it.
        /// </summary>
        private void btn_luu_Click(object sender, EventArgs e)
        {
            chkall.Checked = false;
            DataTable dt = new DataTable();
            string so_hieu1 = so_hieu.Text;
            string tinh_p = "";
            try
            {
                // A null tinh_phat or loai_bp value makes ToString throw; the catch leaves the
                // parameter as an empty string.
                tinh_p = tinh_phat.Value.ToString();
            }
            catch { }
            string lkm = "";
            try
            {
                lkm = loai_bp.Value.ToString();
            }
            catch { }
            // ngay_ht is passed as a number via chuyen.CNG_CSO, followed by the three text filters
            // in the order CPN_BILL_DI_CUOC_CT_DP_TIM_1 receives them.
            object[] p = { chuyen.CNG_CSO(ngay_ht.Text), so_hieu1, tinh_p, lkm };
            try
            {
                dt = dbsql.Fdt_LKE(p, "CPN_BILL_DI_CUOC_CT_DP_TIM_1");
            }
            catch (Exception EX) { }
            // If the query throws, dt is still the empty table created above, so a failed search
            // clears the grid and lbltong just as a search with no results does.
            if (dt.Rows.Count > 0)
            {
                bang.bang_ultra(ref ultraDataSource1, dt);
                gr_lke.DataSource = ultraDataSource1;
                gr_lke.Visible = true;
            }
            else
            {
                lbltong.Text = "";
                ultraDataSource1.Rows.Clear();
                gr_lke.DataSource = ultraDataSource1;
            }
        }

        /// <summary>
        /// Enter with a manifest code loads it via BILL_CT_MA_BKE. Then either focus returns to the
        /// code box (b_bstt "K") or the first row's editable column is put in edit mode. Any other
        /// key sets b_so_hieu_enter to "0".
        /// </summary>
        private void txtma_bke_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (txtma_bke.Text.Trim() != "")
                {
                    BILL_CT_MA_BKE();
                    // Checking bill_dtac switches b_bstt to "C". This method never sets it back to
                    // "K"; CT_MOI does.
                    if (bill_dtac.Checked == true)
                    {
                        b_bstt = "C";
                    }
                    
                    if (b_bstt == "K")
                    {
                        txtma_bke.Focus();
                        b_so_hieu_enter = "1";
                    }
                    else
                    {
                        b_so_hieu_enter = "1";
                        // The first row is activated only if one exists. With an empty grid,
                        // ActiveRow may be null when a column name is returned.
                        if (gr_lke.Rows.Count > 0)
                        {
                            gr_lke.Rows[0].Activate();
                        }
                        // P_COT_SUA supplies the column key to edit; an empty key means no column
                        // is editable and focus goes back to the code box.
                        string col_sua = P_COT_SUA();
                        if (col_sua != "")
                        {
                            gr_lke.ActiveRow.Cells[col_sua].Activate();
                            gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                        }
                        else
                        {
                            txtma_bke.Focus();
                        }
                    }
                }
                else
                {
                    MessageBox.Show("loi:Chon tuyen phat truoc khi nhap bill:loi");
                    b_so_hieu_enter = "1";
                    txtma_bke.Focus();
                }
            }
            else
            {
                b_so_hieu_enter = "0";
            }
        }

        /// <summary>
        /// Loads every bill of a dispatched manifest into the grid, adds COD surcharges and VAT
        /// where needed, or reports where the manifest was already handled.
        /// </summary>
        private void BILL_CT_MA_BKE()
        {
            Cthuvien.se.se_nsd d_nsd = Cthuvien.se.Fse_KTRA();
            string so_hieu1 = txtma_bke.Text.ToUpper();
            int i_ngay_ht = chuyen.CNG_SO(ngay_ht.Text);
            DataTable dt = new DataTable();
            DataSet dsx = new DataSet();
            DataTable dt2 = new DataTable();
            object[] p = { so_hieu1 };
            // CPN_SO_HIEU_CTU_MA_BKE_DPHOI resolves the typed code to so_id_ctu; no row means the
            // manifest was never dispatched and the grid is cleared.
            DataTable dt_dm = Cthuvien.dbsql.Fdt_LKE(p, "CPN_SO_HIEU_CTU_MA_BKE_DPHOI");
            try
            {
                // When the active row's tinh code has exactly two characters, cuoc_phat and
                // cuoc_bs switch to the "###.###.###.##" format before new data arrives. Without
                // an active row this step is skipped.
                string t_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
                if (t_tinh.Length == 2)
                {
                    string fm = "###.###.###";
                    fm = fm + ".##";
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_phat"].Format = fm;
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = fm;
                }
            }
            catch { }
            if (dt_dm.Rows.Count > 0)
            {
                string sso_id_ctu = dt_dm.Rows[0]["so_id_ctu"].ToString();
                object[] c = { sso_id_ctu,chuyen.CNG_CSO(ngay_ht.Text)};
                // With chk_lactuyen checked, nothing further is loaded after the lookup.
                if (chk_lactuyen.Checked == false)
                {
                    try
                    {
                            // CPN_BILL_DI_CUOC_CT_DP_KVIET_1 returns two tables: the first row of
                            // Tables[0] gives the partner and document name, Tables[1] gives the
                            // detail rows for the grid. If the call throws, dt2 stays empty and
                            // the code takes the already-handled branch below.
                            dsx = Cthuvien.dbsql.Fds_LKE(c, "CPN_BILL_DI_CUOC_CT_DP_KVIET_1");
                            dt = dsx.Tables[0];
                            dt2 = dsx.Tables[1];
                    }
                    catch (Exception EX) { }
                    if (dt2.Rows.Count > 0)
                    {
                            for (int w = 0; w < dt2.Rows.Count; w++)
                            {
                                // A COD amount that is neither blank nor "0" replaces cuoc_bs with
                                // P_HOI_CUOC_COD computed from that amount and the row's tinh and
                                // huyen. Rows without COD keep the server's cuoc_bs.
                                if (dt2.Rows[w]["cod"].ToString().Trim() != "" & dt2.Rows[w]["cod"].ToString().Trim() != "0")
                                {
                                    int i_cod = int.Parse(dt2.Rows[w]["cod"].ToString().Trim());
                                    string s_tinh = dt2.Rows[w]["tinh"].ToString().Trim();
                                    string s_huyen = dt2.Rows[w]["huyen"].ToString().Trim();
                                    int i_hoi = P_HOI_CUOC_COD(i_cod, s_tinh, s_huyen);
                                    dt2.Rows[w]["cuoc_bs"] = i_hoi.ToString();
                                }
                                if (chk_vat.Checked == true)
                                {

                                    // VAT is only added when chk_vat is checked and the server's
                                    // vat text is exactly "0.0000", so rows that already carry VAT
                                    // are not taxed twice.
                                    if (dt2.Rows[w]["vat"].ToString().Trim() == "0.0000")
                                    {
                                        // For VND, vat = round(tong × 0.1) and tong = round(tong)
                                        // + vat, e.g. tong 123456 gives vat 12346 and tong 135802.
                                        // Other currencies keep decimals: tong 100.5 gives vat
                                        // 10.05 and tong 110.55.
                                        if (dt2.Rows[w]["ma_nt"].ToString() == "VND")
                                        {
                                            dt2.Rows[w]["vat"] = System.Math.Round((double.Parse((dt2.Rows[w]["tong"].ToString())) * 0.1),0);
                                            dt2.Rows[w]["tong"] = System.Math.Round(double.Parse((dt2.Rows[w]["tong"].ToString())),0) + double.Parse((dt2.Rows[w]["vat"].ToString()));
                                        }
                                        else
                                        {
                                            dt2.Rows[w]["vat"] = double.Parse((dt2.Rows[w]["tong"].ToString())) * 0.1;
                                            dt2.Rows[w]["tong"] = double.Parse((dt2.Rows[w]["tong"].ToString())) + double.Parse((dt2.Rows[w]["vat"].ToString()));
                                        }
                                    }
                                }
                            }
                            string t_str1 = "###.###.###";
                            t_str1 = t_str1 + ".##";
                            // ma_dtac and ten_ctu are taken from the header row, so loading a
                            // manifest overrides the partner and name the user had chosen.
                            if (dt.Rows.Count > 0)
                            {
                                ma_dtac.Value = dt.Rows[0]["ma_dtac"].ToString();
                                ten_ctu.Text = dt.Rows[0]["ten_ctu"].ToString();
                                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_phat"].Format = t_str1;
                                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = t_str1;
                                gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = t_str1;
                                // The grid is only rebound when the header table has rows;
                                // otherwise the previous grid content remains despite the computed
                                // dt2.
                                Cthuvien.bang.bang_ultra_all(ref ultraDataSource1, dt2, 0);

                                gr_lke.DataSource = ultraDataSource1;
                            }
                    }
                    else
                    {
                        // Sets b_loi_excel to "1" as the failure signal, then looks the manifest
                        // up with CPN_BILL_DI_TIM_MA_BKE to report its existing document, date and
                        // partner.
                        b_loi_excel = "1";
                        try
                        {
                            dt = Cthuvien.dbsql.Fdt_LKE(c, "CPN_BILL_DI_TIM_MA_BKE");
                            string t_ten = dt.Rows[0]["ten_ctu"].ToString();
                            string t_ngay = chuyen.CSO_CNG(dt.Rows[0]["ngay_ht"].ToString());
                            try
                            {
                                // Maps the stored nhom to the delivery-type selector: "1"→"0",
                                // "2"→"1", "3"→"2", anything else→3. It then rebuilds the partner
                                // list and calls P_LKE_XN so the screen matches the earlier
                                // handling.
                                string k_nhom = dt.Rows[0]["nhom"].ToString();
                                if (k_nhom == "1")
                                {
                                    loai_tp.Value = "0";
                                }
                                else
                                {
                                    if (k_nhom == "2")
                                    {
                                        loai_tp.Value = "1";
                                    }
                                    else
                                    {
                                        if (k_nhom == "3")
                                        {
                                            loai_tp.Value = "2";
                                        }
                                        else
                                        {
                                            loai_tp.Value = 3;

                                        }
                                    }
                                }
                                P_TUYEN_PHAT();
                                P_LKE_XN();
                            }
                            catch { }
                            string t_ma_dtac = dt.Rows[0]["ma_dtac"].ToString();
                            MessageBox.Show("Loi: Bill " + so_hieu1 + " đã khai thác: Ctừ-" + t_ten + " Ngày-" + t_ngay + " đi-" + t_ma_dtac);
                        }
                        catch
                        {
                            MessageBox.Show("Loi: Bill " + so_hieu1);
                        }
                    }
                }
            }
            else
            {
                MessageBox.Show("loi: Mã bảng kê chưa được điều phối đi :loi");
                ultraDataSource1.Rows.Clear();
                gr_lke.DataSource = ultraDataSource1;
                txtma_bke.Focus();
            }
        }
        private void tinh_phat_Leave(object sender, EventArgs e)
        {
        }

        private void btn_in_nhieu_Click(object sender, System.EventArgs e)
        {
            bill_a5_ttiep("");
        }
        /// <summary>
        /// Renders one CPN_PHIEU_THU receipt per grid row. b_kieu "xem" previews each, "X" exports
        /// each to PDF and merges them, and any other value prints to the printer chosen in the
        /// dialog.
        /// </summary>
        private void bill_a5_ttiep(string b_kieu)
        {
            Cthuvien.se.se_nsd d_nsd = Cthuvien.se.Fse_KTRA();
            DataSet dsin = new DataSet();
            DataTable dt_ctu = new DataTable();
            DataTable dt_hdr = new DataTable();
            DataTable dt_hdr_tam = new DataTable();
            DataTable dt_chuyen = new DataTable();
            DataTable dt = new DataTable();
            DataTable dt_file_pdf = new DataTable();
            DataTable dt_dm = new DataTable();
            DataTable dt_cctuc = new DataTable();
            List<string> myList = new List<string>();
            string printer = "";
            string t_in_trung_chuyen = "K";
            string t_da_chot_ke = "K";
            string t_in_bill_gui_nguoi_nhan = "K";
            if (b_kieu == "X")
            {

                t_in_trung_chuyen = "C";
            }
            else
            {
                t_in_trung_chuyen = "K";
            }
            // The dialog is skipped in "X" mode. Cancelling it leaves printer as an empty string,
            // and rows are still sent to BC_KT_printname with that value.
            if (b_kieu != "X")
            {
                printDialog1.Document = printDocument1;
                var result = printDialog1.ShowDialog();
                if (result == DialogResult.OK)
                {
                    printer = printDocument1.PrinterSettings.PrinterName;
                }
            }
            // dt_in comes from Cthuvien.grid2.Fdt_GRID_BANG on gr_lke. With no rows only the
            // message appears, since the loop body never runs.
            DataTable dt_in = Cthuvien.grid2.Fdt_GRID_BANG(this.gr_lke);
            
            string gia_tri = "1";
            if (dt_in.Rows.Count == 0)
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
            }
            for (int i_ctu = 0; i_ctu < dt_in.Rows.Count; i_ctu++)
            {
                try
                {
                    string t_sohieu = dt_in.Rows[i_ctu]["so_hieu"].ToString();
                    string t_so_id = dt_in.Rows[i_ctu]["so_id"].ToString();
                    object[] r5 = { t_so_id };
                    string t_ten = "CPN_PHIEU_THU";
                    string t_fname = "phieu_thu";
                    string t_mau_in = mau_in.SelectedIndex.ToString();
                    dt_ctu = Cthuvien.dbsql.Fdt_LKE(r5, t_ten);
                    dt_ctu.TableName = "TSO";
                    DataSet dsTamp = new DataSet();
                    dsTamp.Tables.Add(dt_ctu.Copy());
                    try
                    {
                        // The report file name comes from PBP_KIEU_BC for "PHIEU_THU"; if that
                        // lookup fails, the default "phieu_thu" stays.
                        DataTable dt_ten = Cthuvien.dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                        t_fname = dt_ten.Rows[0]["ten_bc"].ToString();
                    }
                    catch
                    { }
                    // A visible mau_in with a non-zero index adds a suffix, e.g. index 2 turns
                    // "phieu_thu" into "phieu_thu_2", so "phieu_thu_2.rpt" is used.
                    if (this.mau_in.Visible == true)
                    {
                        if (t_mau_in != "0")
                        {
                            t_fname = t_fname + "_" + t_mau_in;
                        }
                    }
                    if (b_kieu == "xem")
                    {
                        BC_KT baocao = new BC_KT(dsTamp, t_fname + ".rpt", "");
                        baocao.Show();
                    }
                    else
                    {
                        if (t_in_trung_chuyen == "C" & b_kieu == "X")
                        {
                            // Each export is expected at C:\PDF\<report>_<so_hieu>.pdf. The path
                            // is added to myList before the report object is created, so the merge
                            // list follows grid row order.
                            myList.Add(@"C:\PDF\" + t_fname + "_" + t_sohieu + ".pdf");
                            BC_KT_PDF baocao = new BC_KT_PDF(dsTamp, t_fname + ".rpt", "1000", printer, t_sohieu);
                        }
                        else
                        {
                            BC_KT_printname baocao = new BC_KT_printname(dsTamp, t_fname + ".rpt", gia_tri, printer);
                        }
                    }
                }
                catch (Exception eXX)
                {
                }
            }
            // In "X" mode, the collected paths go to Cthuvien.lenh.ghep_PDF with an A4 or A5
            // layout chosen by t_da_chot_ke and t_in_bill_gui_nguoi_nhan, unit 330 passing "giong"
            // and others "khac". The merged C:\PDF\bill_ghep.pdf is then opened with the system's
            // default handler.
            if (t_in_trung_chuyen == "C" & b_kieu == "X")
            {
                if (t_da_chot_ke == "C")
                {
                    if (d_nsd.ma_dvi == "330")
                    {
                        Cthuvien.lenh.ghep_PDF(myList, @"C:\PDF\bill_ghep.pdf", "A4", "giong");
                    }
                    else
                    {
                        Cthuvien.lenh.ghep_PDF(myList, @"C:\PDF\bill_ghep.pdf", "A4", "khac");
                    }
                }
                if (t_in_bill_gui_nguoi_nhan == "C")
                {
                    Cthuvien.lenh.ghep_PDF(myList, @"C:\PDF\bill_ghep.pdf", "A5", "khac");
                }
                if (b_kieu == "X")
                {
                    Process.Start(@"C:\PDF\bill_ghep.pdf");
                    
                }
                else
                {
                    Cthuvien.lenh.PrintPDF(@"C:\PDF\bill_ghep.pdf", printer);
                }
            }
        }

        /// <summary>
        /// Builds a Code 128 subset B barcode string: the input, wrapped between characters 204 and
        /// 206, with a modulo-103 check character added before the closing character.
        /// </summary>
        public string GetCode128B(string inputData)
        {
            String outString = "";

            // Calculate Check Value
            int intCheckDigit = 104; // Code 128B Start Character
            int intNumeral;
            for (int intCounter = 0; intCounter < inputData.Length; intCounter++)
            {

                // Characters below 32 take value char + 64; printable ones take char − 32. Each
                // value is weighted by its 1-based position and added to the start value 104.
                if (inputData[intCounter] < 32)
                {
                    intNumeral = inputData[intCounter] + 64;
                    intCheckDigit += (intNumeral) * (intCounter + 1);
                }
                else
                {
                    intNumeral = inputData[intCounter] - 32;
                    intCheckDigit += (intNumeral) * (intCounter + 1);
                }
            }

            // The check value is mapped to an output character: below 95 it shifts by 32,
            // otherwise by 100. Example: "A" gives 104 + 33×1 = 137, 137 % 103 = 34, 34 + 32 = 66
            // = 'B', so the result is char 204 + "A" + "B" + char 206.
            intCheckDigit = intCheckDigit % 103;
            if (intCheckDigit < 95)
                intCheckDigit += 32;
            else
                intCheckDigit += 100;
            // Build the barcode string
            outString = Convert.ToChar(204) + inputData.ToString() + Convert.ToChar(intCheckDigit) + Convert.ToChar(206);


            return outString;
        }
    }
}
