/*
 * Loads, edits, totals and deletes shipping vouchers on one data-entry screen, sharing state
 * through form fields and the session object `se`. CHUYEN_HANG is the central loader. It fills
 * `gr_lke` with a voucher's items and sets header controls, edit rights and currency formats, then
 * calls chung_tu_tong for the totals. Arrow keys on `gr_ctu` reload it for the neighbouring
 * voucher. ctu_moi resets the same state for a new voucher. Column checkboxes switch grid columns
 * between editable and disabled through chon_cot, either from their CheckedChanged handlers or
 * from Ctrl+digit shortcuts.
 */
using Cthuvien;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich : Cthuvien.fnhap
    {
        /// <summary>
        /// Pass b_id_ctu "0" to load the voucher on the active row of gr_ctu; any other value is
        /// used as the voucher id. Every failure inside the main try block, including a voucher
        /// that returns no item rows, ends in a message box showing the full exception text, and
        /// the screen is left partly updated.
        /// </summary>
        private void CHUYEN_HANG(string b_id_ctu, string b_so_id)
        {
            se.se_nsd obj_nsd = se.Fse_KTRA();
            se.b_dt_sk = null;
            b_id_dong_moi = 10001;
            b_chuyen_hang = "1";
            // Re-enables the column checkboxes first, so that branch-specific disabling from a
            // previously loaded voucher is undone before this voucher's rules are applied again.
            HIEN_CHK();
            b_so_id_sdbs = "0";
            // b_nhap_kh starts from the FQL_KTRA setting and is then forced to "K" for entry dates
            // below the fixed yyyymmdd cutoff, or when the "M" query returns "C". Only a final
            // value of "C" locks the ma_kh column further down.
            b_nhap_kh = lenh.FQL_KTRA("nhap_kh");
            int ngay_ap_dung = chuyen.CNG_SO(ngay_nh.Text);
            if (ngay_ap_dung < 20140915)
                b_nhap_kh = "K";
            if (lenh.FQL_HOI_Q("CPN", "NBO", "M") == "C")
            {
                b_nhap_kh = "K";
            }
            try
            {
                gr_lke.Enabled = true;
                if (b_id_ctu == "0")
                    b_so_id_ctu = gr_ctu.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
                else
                    b_so_id_ctu = b_id_ctu;
                // Tables are used by position: 0 holds the voucher items with header fields
                // repeated on each row, 1 holds COD rows, and 2 holds the rows copied into
                // se.dv_gt.
                DataSet ds = P_CTU_CT(b_so_id_ctu, b_so_id);

                DataTable table = ds.Tables[0];
                // Clear on a null table throws, and the empty catch ignores that and any other
                // exception, so a session table that was never created does not stop the load.
                try
                {
                    se.ket_qua.Rows.Clear();
                }
                catch { }
                try
                {
                    se.dv_gt.Rows.Clear();
                }
                catch { }
                DataTable dt_cod = ds.Tables[1].Copy();
                bang.P_DON(ref dt_cod, "so_cod");
                if (table.Rows[0]["vat"].ToString() == "0")
                    chk_vat.Checked = false;
                else chk_vat.Checked = true;

                // For branch codes 170, 171 and 640 the VAT box is forced on and locked, whatever
                // value the voucher stores.
                if (obj_nsd.ma_dvi == "170" || obj_nsd.ma_dvi == "171" || obj_nsd.ma_dvi == "640")
                {
                    chk_vat.Checked = true;
                    chk_vat.Enabled = false;
                }
                // se.dv_gt is replaced only when table 2 has rows. Otherwise it stays cleared from
                // the step above.
                if (ds.Tables[2].Rows.Count > 0)
                    se.dv_gt = ds.Tables[2].Copy();

                string ten_ct = table.Rows[0]["ten_ctu"].ToString();
                tui_so.Value = chuyen.OBJ_N(table.Rows[0]["tui_so"]);
                if (lenh.FQL_KTRA("giao_nhan") == "C")
                {
                    nguoi_nhan.SelectedValue = table.Rows[0]["ng_nhan"].ToString();
                }
                DataTable table2;
                try
                {
                    string b_ma_nt = table.Rows[0]["ma_nt"].ToString();
                    ma_nt.Text = b_ma_nt;
                }
                catch { }
                ma_nt.Enabled = false;
                // A non-"0" ma_tke on the first row marks the whole voucher "Treo". That status
                // later decides whether gr_sua runs on the grid.
                if (table.Rows[0]["ma_tke"].ToString() != "0")
                {
                    trang_thai.Text = "Treo";
                }
                else trang_thai.Text = "Hoàn thành";
                try
                {
                    knoi.SelectedValue = table.Rows[0]["knoi"].ToString();
                }
                catch { }
                try
                {
                    gio_nh.Text = table.Rows[0]["gio_nh"].ToString();
                }
                catch { }
                // Header-only columns are dropped before binding. table2 is copied before ma_tke
                // is removed, so the row-colouring loop below can still read ma_tke per row after
                // the grid is bound without it.
                bang.P_BO_COT(ref table, "ma_nt");
                bang.P_BO_COT(ref table, "gio_nh");
                table2 = table.Copy();
                bang.P_BO_COT(ref table, "ma_tke");
                lbl_nsd.Text = "NSD " + chuyen.OBJ_S(table.Rows[0]["nsd"]);
                // USD amounts get a display mask with two decimals for branch 231 and four for
                // every other branch. The mask is set on the six charge columns only, and VND
                // leaves the existing formats untouched.
                if (ma_nt.Text == "USD")
                {
                    string b_dinh_dang = "###.###.###";
                    if (obj_nsd.ma_dvi == "231") b_dinh_dang += ".##";
                    else b_dinh_dang += ".####";
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = b_dinh_dang;
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = b_dinh_dang;
                    gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = b_dinh_dang;
                    gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = b_dinh_dang;
                    gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = b_dinh_dang;
                    gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = b_dinh_dang;
                }
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    // Each row is reset to ch_ct "0" and renumbered 1..n. For branch 190, ma_kh is
                    // replaced by the value P_HOI_TEN_TAT returns for it before binding.
                    table.Rows[i]["ch_ct"] = "0";
                    if (obj_nsd.ma_dvi == "190")
                    {
                        table.Rows[i]["ma_kh"] = P_HOI_TEN_TAT(table.Rows[i]["ma_kh"].ToString());
                    }
                    table.Rows[i]["stt"] = i + 1;
                }
                bang.bang_ultra(ref ultraDataSource1, table);
                gr_lke.DataSource = ultraDataSource1;
                btnchon.Visible = false;
                // Grid row i is coloured from table2 row i. The two line up because the grid is
                // bound in table order and no sort has run yet.
                for (int i = 0; i < table2.Rows.Count; i++)
                {
                    if (table2.Rows[i]["ma_tke"].ToString() != "0")
                    {
                        gr_lke.DisplayLayout.Rows[i].CellAppearance.BackColor = System.Drawing.Color.Cyan;
                    }
                }
                if (trang_thai.Text != "Treo")
                {
                    gr_sua(gr_lke);
                }
                // A voucher with several items keeps ma_nt and tu_dvi locked, and tinh_gui is
                // editable only for branch 330. A single-item voucher unlocks all of them.
                if (table.Rows.Count > 1)
                {
                    ngay_nh.Enabled = true;
                    ma_bcuoc.Enabled = true;
                    tui_so.Enabled = true;
                    ma_nt.Enabled = false;
                    tu_dvi.Enabled = false;
                    if (obj_nsd.ma_dvi == "330")
                    {
                        tinh_gui.Enabled = true;
                    }
                    else
                    {
                        tinh_gui.Enabled = false;
                    }
                }
                else
                {
                    ngay_nh.Enabled = true;
                    ma_bcuoc.Enabled = true;
                    tui_so.Enabled = true;
                    ma_nt.Enabled = true;
                    tu_dvi.Enabled = true;
                    tinh_gui.Enabled = true;
                }
                ten_ctu.Text = ten_ct;
                // A two-character tinh on the first row sets tn_qt to "QT"; any other length sets
                // "TN".
                if (table.Rows[0]["tinh"].ToString().Length == 2)
                {
                    tn_qt.Text = "QT";
                }
                else
                {
                    tn_qt.Text = "TN";
                }
                ma_bcuoc.SelectedValue = table.Rows[0]["bang_cuoc"].ToString();
                // tinh_gui is overwritten only when ma_dvi_htai is neither "0" nor blank, so
                // otherwise the current value is kept.
                if (table.Rows[0]["ma_dvi_htai"].ToString().Trim() != "0" && table.Rows[0]["ma_dvi_htai"].ToString().Trim() != "")
                {
                    tinh_gui.Text = table.Rows[0]["ma_dvi_htai"].ToString();
                }
                // Totals are computed from the bound grid, so this must run after
                // gr_lke.DataSource is set.
                chung_tu_tong(gr_lke);
                string ngay = table.Rows[0]["ngay_ht"].ToString();
                // ngay_ht is read as yyyymmdd and rearranged to ddmmyyyy by taking characters 6-7,
                // then 4-5, then 0-3. A value shorter than eight characters throws and lands in
                // the catch below.
                ngay_nh.Text = ngay.Substring(6, 2) + ngay.Substring(4, 2) + ngay.Substring(0, 4);
                se.b_dt_dv = dbsql.Fdt_LKE(new object[] {
                    1}, "BP_MA_TSC_XEM_CTIET");
                CT_TREO();
                if (obj_nsd.ma_dvi == "740" || obj_nsd.ma_dvi == "741" || obj_nsd.ma_dvi == "743")
                {
                    AN_HIEN_740();
                }
                if (obj_nsd.ma_dvi == "802")
                {
                    AN_HIEN_802();
                }
                // In b_nhap_kh mode the customer code column is locked. The voucher name stays
                // editable only when the "Q" query returns "C".
                if (b_nhap_kh == "C")
                {
                    if (lenh.FQL_HOI_Q("CPN", "NBO", "Q") == "C")
                    {
                        ten_ctu.ReadOnly = false;
                    }
                    else
                    {
                        ten_ctu.ReadOnly = true;
                    }
                    gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                }
            }
            catch (Exception ex8)
            {
                MessageBox.Show(ex8.ToString());
            }
        }
        /// <summary>
        /// Without the "Q" right, every charge and payment column is disabled and three charge
        /// checkboxes are locked. b_nhap_kh becomes "C" in both cases.
        /// </summary>
        private void AN_HIEN_520()
        {
            if (lenh.FQL_HOI_Q("CPN", "NBO", "Q") != "C")
            {
                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                gr_lke.DisplayLayout.Bands[0].Columns["dthu"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                gr_lke.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                gr_lke.DisplayLayout.Bands[0].Columns["pt_tt"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                cuoc_chinh.Enabled = false;
                dthu.Enabled = false;
                cuoc_bs.Enabled = false;
            }
            b_nhap_kh = "C";
        }
        /// <summary>
        /// Preset column selection for branches 740, 741 and 743: four columns ticked and the
        /// cuoc_chinh checkbox locked.
        /// </summary>
        private void AN_HIEN_740()
        {
            bill_dtac.Checked = true;
            phong.Checked = true;
            dchi.Checked = true;
            cod.Checked = true;
            cuoc_chinh.Enabled = false;
        }
        /// <summary>
        /// Preset column selection for branch 802. The statements run in order, so huyen ends up
        /// checked.
        /// </summary>
        private void AN_HIEN_802()
        {
            bill_dtac.Checked = false;
            phong.Checked = false;
            dchi.Checked = false;
            cod.Checked = false;
            loai_bp.Checked = true;
            ghi_chu.Checked = false;
            pt_tt.Checked = false;
            kluong_qd.Checked = false;
            ng_nhan.Checked = false;
            huyen.Checked = false;
            cuoc_chinh.Enabled = false;
            dthu.Checked = true;
            vung_sau.Checked = false;
            huyen.Checked = true;
        }
        private void HIEN_CHK()
        {
            bill_dtac.Enabled = true;
            loai_bp.Enabled = true;
            ma_kh.Enabled = true;
            ten_kh.Enabled = true;
            phong.Enabled = true;
            tinh.Enabled = true;
            dchi.Enabled = true;
            kluong.Enabled = true;
            vung_sau.Enabled = true;
            cuoc_chinh.Enabled = true;
            cuoc_bs.Enabled = true;
            dthu.Enabled = true;
            cod.Enabled = true;
        }
        /// <summary>
        /// Works out the index the arrow key moves to, clamped at both ends, and loads that
        /// voucher. For example, with 5 rows and active index 4, Down keeps the index at 4 and
        /// reloads the same voucher.
        /// </summary>
        private void gr_ctu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                int vt = gr_ctu.ActiveRow.Index;
                int sodong = gr_ctu.Rows.Count - 1;
                if (e.KeyCode == Keys.Down)
                {
                    if (vt < sodong)
                        vt = vt + 1;
                }
                else
                {
                    if (vt > 0) vt = vt - 1;
                }
                b_so_id_ctu = gr_ctu.Rows[vt].Cells["so_id_ctu"].Value.ToString().Trim();
                CHUYEN_HANG(b_so_id_ctu, "0");
            }
        }
        /// <summary>
        /// Deletes every item of the loaded voucher through CPN_CTU_XOA after a Yes answer. It does
        /// nothing when b_so_id_ctu is "0", which ctu_moi sets for an unsaved voucher.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Lưu ý: Xóa toàn bộ bưu phẩm trong chứng từ", "Xóa Chứng từ", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                try
                {
                    if (b_so_id_ctu == "0")
                        return;
                    DataTable dtTemp = new DataTable();
                    object[] parameter = new object[] { b_so_id_ctu };
                    try
                    {
                        dbsql.P_GOIHAM(parameter, "CPN_CTU_XOA");
                        // After a successful delete the voucher list is reloaded and the item grid
                        // is emptied. An SqlException shows the server message, and any other
                        // error shows a bare message.
                        P_LKE();
                        this.ultraDataSource1.Rows.Clear();
                        MessageBox.Show("Xóa bản kê thành công");
                    }
                    catch (SqlException e1a)
                    {
                        MessageBox.Show("loi: " + e1a.Message);
                        return;
                    }
                    catch
                    {
                        MessageBox.Show("loi: ");
                        return;
                    }
                }
                catch (Exception er)
                {
                    MessageBox.Show(er.Message);
                }
            }
            else
            {
            }
        }
        private void ngay_nh_KeyDown(object sender, KeyEventArgs e)
        {
        }
        /// <summary>
        /// When leaving the date box, a date that CNG_SO turns into 30000101 is rejected and focus
        /// is put back. Any other date reloads the voucher list and both lookup tables, and the
        /// pricing lookup is keyed by the numeric date.
        /// </summary>
        private void ngay_nh_Leave(object sender, EventArgs e)
        {
            if (chuyen.CNG_SO(ngay_nh.Text.ToString()) == 30000101)
            {
                MessageBox.Show("loi:ngay khong hop le:loi");
                ngay_nh.Focus();
            }
            else
            {
                P_LKE();
                se.b_dt_dv = dbsql.Fdt_LKE(new object[] {
                        1}, "BP_MA_TSC_XEM_CTIET");
                int n = chuyen.CNG_SO(ngay_nh.Text);
                se.b_dt_dv_gt = dbsql.Fdt_LKE(new object[] { n, 2 }, "BP_MA_KGIA_LKE");
            }
        }
        private void gr_lke_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            // The built-in grid prompt is suppressed and replaced by this form's own rule.
            // b_xoa_dong "K" blocks row removal, and any other value asks for confirmation,
            // showing the number of selected rows.
            e.DisplayPromptMsg = false;
            if (b_xoa_dong == "K")
            {
                e.Cancel = true;
            }
            else
            {
                e.Cancel = false;
                DialogResult r1 = MessageBox.Show("Bạn muốn bỏ " + e.Rows.Length.ToString() + " bưu phẩm?", "Bỏ bưu phẩm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (DialogResult.No == r1)
                    e.Cancel = true;
            }
        }
        /// <summary>
        /// Rows of the voucher list can never be removed from the grid; a whole voucher is removed
        /// through the delete button instead.
        /// </summary>
        private void gr_ctu_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            e.DisplayPromptMsg = false;
            e.Cancel = true;
        }
        /// <summary>
        /// Resets form and session state for a new voucher. b_so_id_ctu and b_so_id_sdbs go back to
        /// "0" and b_chuyen_hang to "0", and the column rights for dchi, the charges and cod are
        /// re-applied from their checkboxes.
        /// </summary>
        private void ctu_moi()
        {
            b_file_bstt = 0;
            gr_lke.Enabled = true;
            b_id_dong_moi = 10001;
            b_chuyen_hang = "0";
            se.b_dt_sk = null;
            gr_nhap(gr_lke, "so_hieu");
            b_so_id_ctu = "0";
            b_so_id_sdbs = "0";
            chk_ngay.Visible = false;
            chon_cot(dchi, gr_lke);
            chon_cot(cuoc_chinh, gr_lke);
            chon_cot(cuoc_bs, gr_lke);
            chon_cot(cod, gr_lke);
            se.se_nsd obj_nsd = se.Fse_KTRA();
            // For branch 380 the phong column also follows its checkbox.
            if (obj_nsd.ma_dvi == "380")
            {
                chon_cot(phong, gr_lke);
            }
            bill_dtac.Enabled = true;
            loai_bp.Enabled = true;
            ma_kh.Enabled = true;
            ten_kh.Enabled = true;
            phong.Enabled = true;
            tinh.Enabled = true;
            dchi.Enabled = true;
            kluong.Enabled = true;
            vung_sau.Enabled = true;
            cuoc_chinh.Enabled = true;
            cuoc_bs.Enabled = true;
            dthu.Enabled = true;
            dthu.Checked = false;
            cod.Enabled = true;
            gr_sua(gr_lke);
            CT_TREO();
            if (obj_nsd.ma_dvi == "740" || obj_nsd.ma_dvi == "741" || obj_nsd.ma_dvi == "743")
            {
                AN_HIEN_740();
            }
            // In b_nhap_kh mode the voucher name is read-only and the ma_kh checkbox is hidden and
            // unticked. Otherwise an empty name is filled from the current time.
            if (b_nhap_kh == "C")
            {
                ten_ctu.ReadOnly = true;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                ma_kh.Visible = false;
                ma_kh.Checked = false;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            }
            else
            {
                if (ten_ctu.Text.Trim() == "") ten_ctu.Text = DateTime.Now.ToString("MM/dd/HHMMss");
            }
            ngay_nh.Enabled = true;
            ma_bcuoc.Enabled = true;
            tui_so.Enabled = true;
            ma_nt.Enabled = true;
            // The exchange-rate field is shown only for non-VND currencies, prefilled from b_tg.
            if (ma_nt.Text == "VND")
            {
                lbl_tg.Visible = false;
                ty_gia.Visible = false;
            }
            else
            {
                lbl_tg.Visible = true;
                ty_gia.Visible = true;
                ty_gia.Text = b_tg.ToString();
            }
            try
            {
                se.ket_qua.Rows.Clear();
            }
            catch { }
            try
            {
                se.dv_gt.Rows.Clear();
            }
            catch { }


            // The sending area defaults to the user's kvuc only when it is still blank, so a value
            // set earlier is kept.
            if (tinh_gui.Text.Trim() == "")
            {
                tinh_gui.Text = obj_nsd.kvuc;
            }
        }
        /// <summary>
        /// Ctrl+0 through Ctrl+8 toggle the nine column checkboxes, and each checkbox's
        /// CheckedChanged handler below passes the change on to chon_cot. Any key other than Enter
        /// resets b_so_hieu_enter to "0".
        /// </summary>
        private void giao_dich_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Modifiers == Keys.Control)
            {
                switch (e.KeyCode)
                {
                    case Keys.D0:
                        if (loai_bp.Checked) loai_bp.Checked = false;
                        else loai_bp.Checked = true;
                        break;
                    case Keys.D1:
                        if (ma_kh.Checked) ma_kh.Checked = false;
                        else ma_kh.Checked = true;
                        break;
                    case Keys.D2:
                        if (ten_kh.Checked) ten_kh.Checked = false;
                        else ten_kh.Checked = true;
                        break;
                    case Keys.D3:
                        if (dchi.Checked) dchi.Checked = false;
                        else dchi.Checked = true;
                        break;
                    case Keys.D4:
                        if (tinh.Checked) tinh.Checked = false;
                        else tinh.Checked = true;
                        break;
                    case Keys.D5:
                        if (vung_sau.Checked) vung_sau.Checked = false;
                        else vung_sau.Checked = true;
                        break;
                    case Keys.D6:
                        if (kluong.Checked) kluong.Checked = false;
                        else kluong.Checked = true;
                        break;
                    case Keys.D7:
                        if (cuoc_chinh.Checked) cuoc_chinh.Checked = false;
                        else cuoc_chinh.Checked = true;
                        break;
                    case Keys.D8:
                        if (cuoc_bs.Checked) cuoc_bs.Checked = false;
                        else cuoc_bs.Checked = true;
                        break;
                    default: break;
                }
            }
            if (e.KeyCode != Keys.Enter)
                b_so_hieu_enter = "0";

        }
        /// <summary>
        /// The checkbox Name must equal a column key in band 0, because it is used to look up the
        /// column. Ticked makes the column editable and unticked disables it. Ticking dchi also
        /// enables ten_kh, but unticking dchi leaves ten_kh as it was.
        /// </summary>
        private void chon_cot(UltraCheckEditor chk_col, UltraGrid gr)
        {
            if (chk_col.Checked == false)
            {
                gr.DisplayLayout.Bands[0].Columns[chk_col.Name].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            }
            else
            {
                gr.DisplayLayout.Bands[0].Columns[chk_col.Name].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                if (chk_col.Name == "dchi")
                {
                    gr.DisplayLayout.Bands[0].Columns["ten_kh"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                }
            }
        }
        private void ma_kh_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(ma_kh, gr_lke);
        }
        /// <summary>
        /// Moves focus to the next editable column to the right, looking only at columns below
        /// b_so_cot. For example, with the active column at 3, b_so_cot 10 and column 6 the first
        /// AllowEdit column after it, cell 6 is activated. If no such column exists, or the cursor
        /// is already at or past b_so_cot, xuong_dong moves on to the next row.
        /// </summary>
        private void chon_bp(UltraGrid gr)
        {
            int tt = gr.ActiveCell.Column.Index;
            int tt_sql = 0;
            if (tt < b_so_cot)
            {
                for (int n = tt + 1; n < b_so_cot; n++)
                {
                    if (gr.DisplayLayout.Bands[0].Columns[n].CellActivation == Infragistics.Win.UltraWinGrid.Activation.AllowEdit)
                    {
                        tt_sql = 1;
                        gr.ActiveRow.Cells[n].Activate();
                        // Setting n to b_so_cot ends the loop after the first match.
                        n = b_so_cot;
                    }
                }
                if (tt_sql == 0)
                    xuong_dong(gr_lke);
            }
            else
                xuong_dong(gr_lke);
        }
        private void ten_kh_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(ten_kh, gr_lke);
        }
        private void dchi_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(dchi, gr_lke);
        }
        private void tinh_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(tinh, gr_lke);
        }

        private void vung_sau_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(vung_sau, gr_lke);
        }
        private void kluong_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(kluong, gr_lke);
        }
        private void cuoc_chinh_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(cuoc_chinh, gr_lke);
        }
        private void cuoc_bs_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(cuoc_bs, gr_lke);
        }
        private void loai_bp_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(loai_bp, gr_lke);
        }
        private void ma_bcuoc_KeyDown(object sender, KeyEventArgs e)
        {
        }
        private void ten_ctu_KeyDown(object sender, KeyEventArgs e)
        {
        }
        #region Tong
        /// <summary>
        /// Sums each numeric column over every grid row using chuyen_int on the cell text. Weight,
        /// main charge, extra charge and total charge are shown as plain numbers, and revenue is
        /// formatted through CH_CSO.
        /// </summary>
        private void chung_tu_tong(UltraGrid gr)
        {
            int so_dong = gr.Rows.Count;
            int b_tc = 0;
            int b_kl = 0;
            int b_cc = 0;
            int b_bs = 0;
            int b_pp = 0;
            int b_vat = 0;
            int b_dthu = 0;

            for (int i = 0; i < so_dong; i++)
            {
                b_kl += chuyen_int(gr.Rows[i].Cells["kluong"].Value.ToString());
                b_cc += chuyen_int(gr.Rows[i].Cells["cuoc_chinh"].Value.ToString());
                b_bs += chuyen_int(gr.Rows[i].Cells["cuoc_bs"].Value.ToString());
                b_tc += chuyen_int(gr.Rows[i].Cells["tong_cuoc"].Value.ToString());
                b_pp += chuyen_int(gr.Rows[i].Cells["p_phi"].Value.ToString());
                b_vat += chuyen_int(gr.Rows[i].Cells["vat"].Value.ToString());
                b_dthu += chuyen_int(gr.Rows[i].Cells["dthu"].Value.ToString());
            }
            kl_tong.Text = b_kl.ToString();
            cc_tong.Text = b_cc.ToString();
            bs_tong.Text = b_bs.ToString();
            cuoc_tong.Text = b_tc.ToString();
            tong_dthu.Text = "Tổng Doanh Thu:" + chuyen.CH_CSO(b_dthu.ToString(), 1);
        }
        #endregion
        /// <summary>
        /// Returns the input with every digit 0-9 removed. For example, "AB12C3" becomes "ABC".
        /// </summary>
        private string loc_so(string b_so)
        {
            for (int i = 0; i <= 9; i++)
            {
                b_so = b_so.Replace(i.ToString(), "");
            }
            return b_so;
        }
    }
}
