/*
 * Loads a saved voucher into the form and lets the user edit its rows. CHUYEN_HANG takes a voucher
 * id (passed in, or read from the active gr_ctu row) and gets a DataSet from P_CTU_CT. It fills
 * the header controls from the first row, binds the rows to gr_lke through ultraDataSource1,
 * colours rows, sets which controls are enabled and recomputes the totals. ctu_moi instead resets
 * the shared fields (b_so_id_ctu, b_id_dong_moi, b_chuyen_hang, se.b_dt_sk) to start a new
 * voucher; CHUYEN_HANG marks loaded mode with b_chuyen_hang "1". The column checkboxes go through
 * chon_cot, which makes a grid column editable or not and requires each checkbox Name to equal a
 * gr_lke column key.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using System.Drawing.Printing;
using Cthuvien;
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_ds : fnhap
    {
        /// <summary>
        /// b_id_ctu of "0" means read the id from the active gr_ctu row; any other value is used
        /// directly, while b_so_id is passed to P_CTU_CT unchanged. Every step runs inside the
        /// outer try, so a failure part way leaves the controls filled so far and only shows the
        /// exception text.
        /// </summary>
        void CHUYEN_HANG(string b_id_ctu, string b_so_id)
        {
            var KTRA = se.Fse_KTRA();

            se.b_dt_sk = null;
            b_id_dong_moi = 10001;
            b_chuyen_hang = "1";
            HIEN_CHK();
            b_so_id_sdbs = "0";
            // b_nhap_kh starts from the "nhap_kh" setting and is forced to "K" when the date is
            // before 20140915 or the "M" permission answers "C". The date read here is whatever
            // ngay_nh holds before this voucher's own date is written.
            b_nhap_kh = lenh.FQL_KTRA("nhap_kh");
            int ngay = chuyen.CNG_SO(ngay_nh.Text);
            if (ngay < 20140915) b_nhap_kh = "K";

            if (lenh.FQL_HOI_Q("CPN", "NBO", "M") == "C")
            {
                b_nhap_kh = "K";
            }
            try
            {
                gr_lke.Enabled = true;
                // A null ActiveRow throws here and lands in the outer catch.
                if (b_id_ctu == "0") b_so_id_ctu = gr_ctu.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim(); else b_so_id_ctu = b_id_ctu;
                // Table 0 holds the item rows, and header values are taken from its row 0. Table 1
                // holds COD data and table 2 the dv_gt rows; an empty table 0 throws at the first
                // Rows[0] access.
                DataSet ds = P_CTU_CT(b_so_id_ctu, b_so_id);
                DataTable dt = ds.Tables[0];
                // Both session tables may not exist yet, so any error from clearing them is
                // swallowed.
                try
                {
                    se.ket_qua.Rows.Clear();
                }
                catch
                {
                }
                try
                {
                    se.dv_gt.Rows.Clear();
                }
                catch
                {
                }
                DataTable dt_cod = ds.Tables[1].Copy();
                bang.P_DON(ref dt_cod, "so_cod");

                // vat "0" unchecks VAT and any other value checks it. Units 170, 171 and 640 then
                // force it checked and locked.
                if (dt.Rows[0]["vat"].ToString() == "0") chk_vat.Checked = false; else chk_vat.Checked = true;
                if (KTRA.ma_dvi == "170" || KTRA.ma_dvi == "171" || KTRA.ma_dvi == "640")
                {
                    chk_vat.Checked = true;
                    chk_vat.Enabled = false;
                }
                // dv_gt is replaced only when table 2 has rows; otherwise it stays as just
                // cleared.
                if (ds.Tables[2].Rows.Count > 0) se.dv_gt = ds.Tables[2].Copy();
                string tye = dt.Rows[0]["ten_ctu"].ToString();
                tui_so.Value = chuyen.OBJ_N(dt.Rows[0]["tui_so"]);
                if (lenh.FQL_KTRA("giao_nhan") == "C")
                {
                    nguoi_nhan.SelectedValue = dt.Rows[0]["ng_nhan"].ToString();
                }
           
                try
                {
                    string ma = dt.Rows[0]["ma_nt"].ToString();
                    ma_nt.Text = ma;
                }
                catch
                {
                }
                ma_nt.Enabled = false;
                //trang thai gia dinh
                if (dt.Rows[0]["ma_tke"].ToString() != "0")
                {
                    trang_thai.Text = "Treo";
                }
                else trang_thai.Text = "Hoàn thành";
                try
                {
                    knoi.SelectedValue = dt.Rows[0]["knoi"].ToString();
                }
                catch
                {
                }
                try
                {
                    gio_nh.Text = dt.Rows[0]["gio_nh"].ToString();
                }
                catch
                {
                }

                // ma_nt and gio_nh are dropped before the copy, so dt_ma_tke keeps only ma_tke as
                // the extra column. ma_tke is then removed from the table that gets bound to the
                // grid.
                bang.P_BO_COT(ref dt, "ma_nt");
                bang.P_BO_COT(ref dt, "gio_nh");
                var dt_ma_tke = dt.Copy();

                bang.P_BO_COT(ref dt, "ma_tke");
                lbl_nsd.Text = "NSD " + chuyen.OBJ_S(dt.Rows[0]["nsd"]);
                if (ma_nt.Text == "USD")
                {
                    // USD amounts get a grouped pattern with two decimals for unit 231 and four
                    // for every other unit, applied to the six money columns.
                    string ddd = "###.###.###";
                    if (KTRA.ma_dvi == "231") ddd = ddd + ".##"; else ddd = ddd + ".####";
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = ddd;
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = ddd;
                    gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = ddd;
                    gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = ddd;
                    gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = ddd;
                    gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = ddd;
                }

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Each row's ch_ct is reset to "0" before binding. Unit 190 also replaces
                    // ma_kh with the value returned by P_HOI_TEN_TAT.
                    dt.Rows[i]["ch_ct"] = "0";
                    if (KTRA.ma_dvi == "190")
                    {
                        dt.Rows[i]["ma_kh"] = P_HOI_TEN_TAT(dt.Rows[i]["ma_kh"].ToString());
                    }
                    
                }

                bang.bang_ultra(ref ultraDataSource1, dt);

                gr_lke.DataSource = ultraDataSource1;
                btnchon.Visible = false;
                // Row i of dt_ma_tke is matched to grid row i, so this relies on the grid showing
                // rows in table order. Rows whose ma_tke is not "0" are painted cyan.
                for (int i = 0; i < dt_ma_tke.Rows.Count; i++)
                {

                    if (dt_ma_tke.Rows[i]["ma_tke"].ToString() != "0")
                    {
                        gr_lke.DisplayLayout.Rows[i].CellAppearance.BackColor = Color.Cyan;
                    }
                }
                if (trang_thai.Text != "Treo")
                {
                    gr_sua(gr_lke);
                }

                // With more than one row, currency, sending unit and province are locked so they
                // stay the same for all rows; a single-row voucher leaves them editable.
                if (dt.Rows.Count > 1)
                {
                    ngay_nh.Enabled = true;
                    ma_bcuoc.Enabled = true;
                    tui_so.Enabled = true;
                    ma_nt.Enabled = false;
                    tu_dvi.Enabled = false;
                    tinh_gui.Enabled = false;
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



                ten_ctu.Text = tye;
                // Only the length of the first row's tinh is tested: exactly 2 characters gives
                // "QT", anything else "TN".
                if (dt.Rows[0]["tinh"].ToString().Length == 2)
                {
                    tn_qt.Text = "QT";
                }
                else
                {
                    tn_qt.Text = "TN";
                }
                ma_bcuoc.SelectedValue = dt.Rows[0]["bang_cuoc"].ToString();
                // ma_dvi_htai replaces tinh_gui only when it is neither "0" nor blank.
                if (dt.Rows[0]["ma_dvi_htai"].ToString().Trim() != "0" && dt.Rows[0]["ma_dvi_htai"].ToString().Trim() != "")
                {
                    tinh_gui.Text = dt.Rows[0]["ma_dvi_htai"].ToString();
                }
                // Runs after binding because it sums the grid rows, not the DataTable.
                chung_tu_tong(gr_lke);
                string nh = dt.Rows[0]["ngay_ht"].ToString();
                // ngay_ht is read as yyyymmdd and rewritten as ddmmyyyy, e.g. "20140915" becomes
                // "15092014". A value shorter than 8 characters throws into the outer catch.
                ngay_nh.Text = nh.Substring(6, 2) + nh.Substring(4, 2) + nh.Substring(0, 4);
                // The lookup table is reloaded only after ngay_nh holds the voucher's date, so it
                // matches that date.
                se.b_dt_dv = dbsql.Fdt_LKE(new object[] { chuyen.CNG_SO(ngay_nh.Text), 1 }, "BP_MA_TSC_XEM_CTIET");
                CT_TREO();

                if (KTRA.ma_dvi == "740" || KTRA.ma_dvi == "741" || KTRA.ma_dvi == "743")
                {
                    AN_HIEN_740();
                }
                // When customer entry is on, the voucher name is editable only with the "Q"
                // permission, and the grid's ma_kh column is made read-only.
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
                    gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit;
                    
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// Without the "Q" permission, the money and payment columns and three checkboxes are
        /// disabled. b_nhap_kh becomes "C" whether or not the permission is held.
        /// </summary>
        void AN_HIEN_520()
        {
            if (lenh.FQL_HOI_Q("CPN", "NBO", "Q") != "C")
            {
                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].CellActivation = Activation.Disabled;
                gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Activation.Disabled;
                gr_lke.DisplayLayout.Bands[0].Columns["dthu"].CellActivation = Activation.Disabled;
                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].CellActivation = Activation.Disabled;
                gr_lke.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.Disabled;
                gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].CellActivation = Activation.Disabled;
                gr_lke.DisplayLayout.Bands[0].Columns["pt_tt"].CellActivation = Activation.Disabled;

                cuoc_chinh.Enabled = false;
                dthu.Enabled = false;
                cuoc_bs.Enabled = false;
            }
            b_nhap_kh = "C";
        }
        /// <summary>
        /// Checks four column checkboxes and disables the cuoc_chinh checkbox for units 740, 741
        /// and 743. It is called after the enabling done by HIEN_CHK or ctu_moi, so it wins.
        /// </summary>
        void AN_HIEN_740()
        {
            bill_dtac.Checked = true;
            phong.Checked = true;
            dchi.Checked = true;
            cod.Checked = true;
            cuoc_chinh.Enabled = false;
        }
        /// <summary>
        /// Only enables the checkboxes; their Checked state and the grid columns are left as they
        /// are.
        /// </summary>
        void HIEN_CHK()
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
        /// Works out the row that Up/Down will move to, clamped to 0..Count-1, and loads that
        /// voucher. At either end the index does not change, so the current voucher is reloaded.
        /// </summary>
        private void gr_ctu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                int i = gr_ctu.ActiveRow.Index;
                int k = gr_ctu.Rows.Count - 1;
                if (e.KeyCode == Keys.Down)
                {
                    if (i < k) i = i + 1;
                }
                else
                {
                    if (i > 0) i = i - 1;
                }
                b_so_id_ctu = gr_ctu.Rows[i].Cells["so_id_ctu"].Value.ToString().Trim();
                CHUYEN_HANG(b_so_id_ctu, "0");
            }
        }
        private void button6_Click(object sender, EventArgs e)
        {
          
            if (MessageBox.Show("Lưu ý: Xóa toàn bộ bưu phẩm trong chứng từ", "Xóa Chứng từ", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {
                try
                {
                    // b_so_id_ctu is "0" after ctu_moi, so no delete call is made when no saved
                    // voucher is loaded.
                    if (b_so_id_ctu == "0") return;

                    DataTable dt = new DataTable();

                    object[] p = { b_so_id_ctu };
                    try
                    {
                        // After a successful delete the voucher list is refreshed and the item
                        // grid emptied. A SqlException shows its message; other errors show a bare
                        // prefix.
                        dbsql.P_GOIHAM(p, "CPN_CTU_XOA");
                        P_LKE();
                        ultraDataSource1.Rows.Clear();
                        MessageBox.Show("Xóa bản kê thành công");
                    }
                    catch (SqlException ex)
                    {
                        MessageBox.Show("loi: " + ex.Message);
                        return;
                    }
                    catch
                    {
                        MessageBox.Show("loi: ");
                        return;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }
        private void ngay_nh_KeyDown(object sender, KeyEventArgs e)
        {
        }
        private void ngay_nh_Leave(object sender, EventArgs e)
        {
            // A CNG_SO result of 30000101 is treated as an invalid date, and focus returns to the
            // box.
            if (chuyen.CNG_SO(ngay_nh.Text.ToString()) == 30000101)
            {
                MessageBox.Show("loi:ngay khong hop le:loi");
                ngay_nh.Focus();
            }
            else
            {
                // The list is reloaded first, then both date-keyed lookup tables for the new date
                // (modes 1 and 2).
                P_LKE();
                se.b_dt_dv = dbsql.Fdt_LKE(new object[] { chuyen.CNG_SO(ngay_nh.Text), 1 }, "BP_MA_TSC_XEM_CTIET");
                int ngay = chuyen.CNG_SO(ngay_nh.Text);
                se.b_dt_dv_gt = dbsql.Fdt_LKE(new object[] { ngay, 2 }, "BP_MA_KGIA_LKE");
            }
        }
        private void gr_lke_BeforeRowsDeleted(object sender, Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventArgs e)
        {
            // The grid's built-in prompt is suppressed. b_xoa_dong "K" blocks deletion silently;
            // otherwise the user confirms with a count, e.g. "Bạn muốn bỏ 3 bưu phẩm?".
            e.DisplayPromptMsg = false;
            if (b_xoa_dong == "K")
            {
                e.Cancel = true;
            }
            else
            {
                e.Cancel = false;
                DialogResult result = MessageBox.Show("Bạn muốn bỏ " + e.Rows.Length.ToString() + " bưu phẩm?", "Bỏ bưu phẩm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (DialogResult.No == result)
                    e.Cancel = true;
            }
        }
        private void gr_ctu_BeforeRowsDeleted(object sender, Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventArgs e)
        {
            // Rows in the voucher list can never be deleted from the grid.
            e.DisplayPromptMsg = false;
            e.Cancel = true;
        }
        /// <summary>
        /// Resets the shared fields for a new voucher. b_chuyen_hang "0" marks new-entry mode and
        /// b_id_dong_moi restarts at 10001.
        /// </summary>
        void ctu_moi()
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
            // These calls make the columns' editability match the checkboxes' current state; phong
            // is included only for unit 380.
            chon_cot(dchi, gr_lke);
            chon_cot(cuoc_chinh, gr_lke);
            chon_cot(cuoc_bs, gr_lke);
            chon_cot(cod, gr_lke);
            var ksd = se.Fse_KTRA();
            if (ksd.ma_dvi == "380")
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
            if (ksd.ma_dvi == "740" || ksd.ma_dvi == "741" || ksd.ma_dvi == "743")
            {
                AN_HIEN_740();
            }
            // In customer-entry mode the ma_kh checkbox is hidden and unchecked and its column
            // read-only. Otherwise a blank voucher name defaults to the current time in the
            // "MM/dd/HHmmss" pattern.
            if (b_nhap_kh == "C")
            {
                ten_ctu.ReadOnly = true;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit;
                ma_kh.Visible = false;
                ma_kh.Checked = false;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit;
            }
            else
            {
                if (ten_ctu.Text.Trim() == "") ten_ctu.Text = DateTime.Now.ToString("MM/dd/HHmmss");
            }
            ngay_nh.Enabled = true;
            ma_bcuoc.Enabled = true;
            tui_so.Enabled = true;
            ma_nt.Enabled = true;
            // The exchange rate is shown, filled from b_tg, for any currency text other than
            // "VND".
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

            // Both session tables may be missing, so clear errors are ignored.
            try
            {
                se.ket_qua.Rows.Clear();
            }
            catch
            {
            }
            try
            {
                se.dv_gt.Rows.Clear();
            }
            catch
            {
            }
            // The sending area defaults to the user's kvuc only when the box is empty.
            if (tinh_gui.Text.Trim() == "")
            {
                tinh_gui.Text = ksd.kvuc;
            }

        }
        private void giao_dich_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+0 through Ctrl+8 each flip one column checkbox; changing Checked raises that
            // checkbox's CheckedChanged.
            if (e.Modifiers == Keys.Control)
            {
                switch (e.KeyCode)
                {
                    case Keys.D0:
                        if (loai_bp.Checked) loai_bp.Checked = false; else loai_bp.Checked = true;
                        break;

                    case Keys.D1:
                       if (ma_kh.Checked) ma_kh.Checked = false; else ma_kh.Checked = true;
                        break;


                    case Keys.D2:
                         if (ten_kh.Checked) ten_kh.Checked = false; else  ten_kh.Checked = true;
                        break;


                    case Keys.D3:
                        if (dchi.Checked) dchi.Checked = false; else dchi.Checked = true;
                        break;


                    case Keys.D4:
                        if (tinh.Checked) tinh.Checked = false; else tinh.Checked = true;
                        break;


                    case Keys.D5:
                      if (vung_sau.Checked) vung_sau.Checked = false; else vung_sau.Checked = true;
                        break;

                    case Keys.D6:

                        if (kluong.Checked) kluong.Checked = false; else kluong.Checked = true;
                        break;


                    case Keys.D7:
                        if (cuoc_chinh.Checked) cuoc_chinh.Checked = false; else cuoc_chinh.Checked = true;

                        break;


                    case Keys.D8:
                        if (cuoc_bs.Checked) cuoc_bs.Checked = false; else cuoc_bs.Checked = true;

                        break;
                }

            }
            // Any key other than Return resets b_so_hieu_enter to "0".
            if (e.KeyCode != Keys.Return) b_so_hieu_enter = "0";
        }
        /// <summary>
        /// The checkbox Name is used as the column key, so a checkbox with no matching column
        /// throws. Unchecked disables the column and checked allows edits. Checking dchi also opens
        /// ten_kh, but unchecking dchi leaves ten_kh as it is.
        /// </summary>
        void chon_cot(UltraCheckEditor chk_col, UltraGrid gr)
        {
            if (chk_col.Checked == false)
            {
                gr.DisplayLayout.Bands[0].Columns[chk_col.Name].CellActivation = Activation.Disabled;
            }
            else
            {
                gr.DisplayLayout.Bands[0].Columns[chk_col.Name].CellActivation = Activation.AllowEdit;
                if (chk_col.Name == "dchi")
                {
                    gr.DisplayLayout.Bands[0].Columns["ten_kh"].CellActivation = Activation.AllowEdit;
                }
            }
        }
        private void ma_kh_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(ma_kh, gr_lke);
        }

        /// <summary>
        /// Looks for the next editable column among the first b_so_cot columns. For example, with
        /// the active column 2, b_so_cot 6, columns 3–4 disabled and 5 AllowEdit, column 5 is
        /// activated and j = b_so_cot ends the loop. If none is found, or the active column is at
        /// or past b_so_cot, xuong_dong runs on gr_lke.
        /// </summary>
        void chon_bp(UltraGrid gr)
        {
            int col = gr.ActiveCell.Column.Index;
            int kt = 0;
            if (col < b_so_cot)
            {
                for (int j = col + 1; j < b_so_cot; j++)
                {
                    if (gr.DisplayLayout.Bands[0].Columns[j].CellActivation == Activation.AllowEdit)
                    {
                        kt = 1;
                        gr.ActiveRow.Cells[j].Activate();
                        j = b_so_cot;
                    }
                }
                if (kt == 0) xuong_dong(gr_lke);
            }
            else xuong_dong(gr_lke);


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
        /// <summary>
        /// Sums each money and weight column over every grid row, converting each cell through
        /// chuyen_int into int totals. Four of the sums are written to labels, and revenue is
        /// formatted with CH_CSO.
        /// </summary>
        void chung_tu_tong(UltraGrid gr)
        {
            int ct = gr.Rows.Count;
            int t_cuoc = 0;
            int kluong = 0;
            int chin = 0;
            int b = 0;
            int pphi = 0;
            int vatt = 0;
            int dtt = 0;
            for (int i = 0; i < ct; i++)
            {
                kluong = kluong + chuyen_int(gr.Rows[i].Cells["kluong"].Value.ToString());
                chin = chin + chuyen_int(gr.Rows[i].Cells["cuoc_chinh"].Value.ToString());
                b = b + chuyen_int(gr.Rows[i].Cells["cuoc_bs"].Value.ToString());
                t_cuoc = t_cuoc + chuyen_int(gr.Rows[i].Cells["tong_cuoc"].Value.ToString());
                pphi = pphi + chuyen_int(gr.Rows[i].Cells["p_phi"].Value.ToString());
                vatt = vatt + chuyen_int(gr.Rows[i].Cells["vat"].Value.ToString());
                dtt = dtt + chuyen_int(gr.Rows[i].Cells["dthu"].Value.ToString());

            }
            kl_tong.Text = kluong.ToString();
            cc_tong.Text = chin.ToString();
            bs_tong.Text = b.ToString();
            cuoc_tong.Text = t_cuoc.ToString();
            tong_dthu.Text = "Tổng Doanh Thu:" + chuyen.CH_CSO(dtt.ToString(), 1);
        }
        /// <summary>
        /// Removes every digit and keeps the other characters, e.g. "AB12C3" becomes "ABC".
        /// </summary>
        string loc_so(string b_so)
        {
            for (int i = 0; i <= 9; i++)
            {
                b_so = b_so.Replace(i.ToString(), "");
            }
            return b_so;
        }
    }
    
}
