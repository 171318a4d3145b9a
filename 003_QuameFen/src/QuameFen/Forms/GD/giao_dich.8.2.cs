/*
 * Loads a chosen document and its item rows into the entry form, and controls which grid columns
 * the user can edit. CHUYEN_HANG gets three tables from P_CTU_CT, fills the header controls, binds
 * the rows to gr_lke through ultraDataSource1, then runs CT_TREO and the branch-specific AN_HIEN_*
 * methods. Column editability comes from the checkboxes: a method sets their Checked state, then
 * passes each one to chon_cot, which opens or locks the grid column whose key equals the
 * checkbox's Name. gr_lke_InitializeLayout hides columns from a stored configuration and shifts
 * the checkboxes through P_PBO, P_OFFSET and P_OFFSET_LUI, which treat each checkbox's Text as a
 * position number. State is shared through form fields such as b_so_id_ctu, b_nhap_kh and
 * b_so_id_sdbs and through the se tables ket_qua and dv_gt, which CHUYEN_HANG and ctu_moi both
 * clear before use.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Cthuvien;
using QuameFen;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Express;
using System.Data.SqlClient;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich : Cthuvien.fnhap
    {
        /// <summary>
        /// combobox bang cuoc
        /// </summary>

        #region chuyen bp
        private void CHUYEN_HANG(string b_id_ctu, string b_so_id)
        {
            // Session info; its ma_dvi (branch code) picks the branch-specific formats, layouts
            // and locks further down.
            se.se_nsd bf = se.Fse_KTRA();
            se.b_dt_sk = null;
            // Resets b_id_dong_moi to 10001, the same value ctu_moi sets, so a loaded document and
            // a new one start from the same counter.
            b_id_dong_moi = 10001;

            // "1" marks that an existing document is being loaded; ctu_moi sets "0".
            b_chuyen_hang = "1";
            // Re-enables the column checkboxes first, so locks left by the previous document do
            // not carry over before this one's rules apply.
            HIEN_CHK();
            // Keeping b_so_id_sdbs at "0" lets CT_TREO's non-"Treo" branch re-check the columns,
            // and stops ma_bcuoc_SelectedIndexChanged from writing cuoc_phat when the tariff is
            // set below.
            b_so_id_sdbs = "0";
            // b_nhap_kh starts from the "nhap_kh" setting and is forced to "K" for dates earlier
            // than 20140915 (as CNG_SO returns them) or when the "M" permission answers "C"; only
            // "C" locks customer entry further down.
            b_nhap_kh = lenh.FQL_KTRA("nhap_kh");
            int ngay = chuyen.CNG_SO(ngay_nh.Text);
            if (ngay < 20140915) b_nhap_kh = "K";
            if (lenh.FQL_HOI_Q("CPN", "NBO", "M") == "C")
            {
                b_nhap_kh = "K";
            }
            try
            {
                // The grid is enabled before the load, so a failure caught at the end still leaves
                // it usable.
                gr_lke.Enabled = true;
                // A "0" argument means "use the document on gr_ctu's active row"; with no active
                // row this throws, and the outer catch shows the error.
                if (b_id_ctu == "0") b_so_id_ctu = gr_ctu.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
                else b_so_id_ctu = b_id_ctu;
                // P_CTU_CT returns the tables in a fixed order: [0] header plus item rows, [1] a
                // second result set, [2] the rows that replace se.dv_gt.
                DataSet ta = P_CTU_CT(b_so_id_ctu, b_so_id);
                DataTable db = ta.Tables[0];
                #region cap nhat toan chung
                // The shared tables are cleared rather than replaced; the empty catches let the
                // load go on if a table does not exist yet.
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
                #endregion
                DataTable dt_kqua = ta.Tables[1].Copy();
                bang.P_DON(ref dt_kqua, "so_cod");
                #region "An hien VAT "

                // VAT follows the document's vat flag, except in branches 170, 171 and 640, where
                // it is forced on and locked.
                if (db.Rows[0]["vat"].ToString() == "0") chk_vat.Checked = false;
                else chk_vat.Checked = true;

                if (bf.ma_dvi == "170" || bf.ma_dvi == "171" || bf.ma_dvi == "640")
                {
                    chk_vat.Checked = true;
                    chk_vat.Enabled = false;
                }
                #endregion
                #region hien thi phan hien trang
                // se.dv_gt is replaced only when the third table has rows; otherwise it stays the
                // table that was just emptied.
                if (ta.Tables[2].Rows.Count > 0) se.dv_gt = ta.Tables[2].Copy();
                #endregion
                // Header values all come from the first row; a document with no rows throws here
                // and falls through to the catch at the end.
                string ten = (db.Rows[0]["ten_ctu"].ToString());
                tui_so.Value = chuyen.OBJ_N(db.Rows[0]["tui_so"]);
                // The receiver combo is filled only when the "giao_nhan" setting is "C".
                if (lenh.FQL_KTRA("giao_nhan") == "C")
                {
                    nguoi_nhan.SelectedValue = db.Rows[0]["ng_nhan"].ToString();
                }

                #region tien te
                try
                {
                    string a = db.Rows[0]["ma_nt"].ToString();
                    ma_nt.Text = a;
                }
                catch
                {
                }
                ma_nt.Enabled = false;
                // Any ma_tke other than "0" on the first row puts the document in "Treo" status,
                // which CT_TREO and the gr_sua check below both read.
                if (db.Rows[0]["ma_tke"].ToString() != "0")
                {
                    trang_thai.Text = "Treo";
                }
                else trang_thai.Text = "Hoàn thành";
                #endregion
                #region kieu noi

                try
                {
                    knoi.SelectedValue = db.Rows[0]["knoi"].ToString();
                }
                catch { }
                #endregion

                #region gio nhan
                try
                {
                    gio_nh.Text = db.Rows[0]["gio_nh"].ToString();
                }
                catch
                { }
                #endregion
                #region Xu ly phan hien tri
                // These columns exist only in the query result, so they are dropped before the
                // table is bound to the grid.
                bang.P_BO_COT(ref db, "ma_nt");
                bang.P_BO_COT(ref db, "gio_nh");

                // A copy is taken before ma_tke is dropped, so each row's flag is still there for
                // the cyan shading loop below.
                DataTable ma_tke = db.Copy();
                bang.P_BO_COT(ref db, "ma_tke");
                lbl_nsd.Text = "NSD " + chuyen.OBJ_S(db.Rows[0]["nsd"]);
                // USD amounts get extra decimals: branch 231 uses "###.###.###.##", every other
                // branch "###.###.###.####", on the six money columns.
                if (ma_nt.Text == "USD")
                {
                    string pt = "###.###.###";
                    if (bf.ma_dvi == "231") pt += ".##";
                    else pt += ".####";

                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = pt;
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = pt;
                    gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = pt;
                    gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = pt;
                    gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = pt;
                    gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = pt;
                }
                // Each row is renumbered 1, 2, 3… in stt and its ch_ct reset to "0"; branch 190
                // also swaps ma_kh for the P_HOI_TEN_TAT result.
                for (int i = 0; i < db.Rows.Count; i++)
                {

                    db.Rows[i]["ch_ct"] = "0";
                    if (bf.ma_dvi == "190")
                    {
                        db.Rows[i]["ma_kh"] = P_HOI_TEN_TAT(db.Rows[i]["ma_kh"].ToString());
                    }
                    db.Rows[i]["stt"] = i + 1;

                }
                // The data goes through ultraDataSource1 rather than straight to the grid, and is
                // then bound as gr_lke's source.
                bang.bang_ultra(ref this.ultraDataSource1, db);


                gr_lke.DataSource = this.ultraDataSource1;
                btnchon.Visible = false;
                // Shading uses the index in the copied table, so grid row i is colored only if it
                // holds row i of the query result.
                for (int i = 0; i < ma_tke.Rows.Count; i++)
                {
                    if (ma_tke.Rows[i]["ma_tke"].ToString() != "0")
                    {
                        gr_lke.DisplayLayout.Rows[i].CellAppearance.BackColor = Color.Cyan;
                    }
                }
                // gr_sua is skipped for "Treo" documents; CT_TREO then clears their column
                // checkboxes.
                if (trang_thai.Text != "Treo")
                {
                    gr_sua(gr_lke);
                }

                #endregion
                #region xac dinh bang cuoc
                // A document with more than one row keeps currency and origin unit locked;
                // tinh_gui stays open only for branch 330. A single-row document opens every
                // header field.
                if (db.Rows.Count > 1)
                {
                    ngay_nh.Enabled = true;
                    ma_bcuoc.Enabled = true;
                    tui_so.Enabled = true;
                    ma_nt.Enabled = false;
                    tu_dvi.Enabled = false;
                    if (bf.ma_dvi == "330")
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
                #endregion
                ten_ctu.Text = ten;
                // A two-character tinh value on the first row marks the document "QT"; any other
                // length gives "TN". CT_QT reads this label.
                if (db.Rows[0]["tinh"].ToString().Length == 2)
                {
                    tn_qt.Text = "QT";
                }
                else
                {
                    tn_qt.Text = "TN";
                }
                ma_bcuoc.SelectedValue = db.Rows[0]["bang_cuoc"].ToString();
                // tinh_gui is overwritten only when ma_dvi_htai is neither blank nor "0";
                // otherwise it keeps its current text.
                if (db.Rows[0]["ma_dvi_htai"].ToString().Trim() != "0" && db.Rows[0]["ma_dvi_htai"].ToString().Trim() != "")
                {
                    tinh_gui.Text = db.Rows[0]["ma_dvi_htai"].ToString();
                }

                // Totals are summed from the bound grid cells, so this must run after the binding
                // above.
                chung_tu_tong(gr_lke);
                // ngay_ht needs at least 8 characters or Substring throws. The text is reordered
                // as characters 6–7, 4–5, then 0–3, so ABCDEFGH becomes GHEFABCD.
                string ngay_chuyen = db.Rows[0]["ngay_ht"].ToString();
                ngay_nh.Text = ngay_chuyen.Substring(6, 2) + ngay_chuyen.Substring(4, 2) + ngay_chuyen.Substring(0, 4);
                // Refreshes se.b_dt_dv with the same call ngay_nh_Leave makes.
                se.b_dt_dv = dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
                // CT_TREO must run after trang_thai is set above, because it branches on that
                // text.
                CT_TREO();
                // The branch overrides run after CT_TREO, so their checkbox settings replace the
                // ones it set.
                if (bf.ma_dvi == "740" || bf.ma_dvi == "741" || bf.ma_dvi == "743")
                {
                    AN_HIEN_740();
                }
                if (bf.ma_dvi == "802")
                {
                    AN_HIEN_802();
                }
                #region nhap tien
                // In customer-entry mode the ma_kh column is read-only, and the document name can
                // be edited only by users whose "Q" permission is "C".
                if (b_nhap_kh == "C")
                {
                    if (lenh.FQL_HOI_Q("CPN", "NBO", "Q") == "C")
                    {
                        ten_ctu.ReadOnly = false;
                    }
                    else ten_ctu.ReadOnly = true;
                    gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit;
                }
                #endregion

            }
            catch (Exception ex)
            {
                // Any failure shows the full exception text. Controls already filled keep their
                // new values.
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// Without the "Q" permission, all seven money and payment columns and three checkboxes are
        /// locked. b_nhap_kh becomes "C" either way.
        /// </summary>
        private void AN_HIEN_520()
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
        /// Only sets checkbox states and locks the cuoc_chinh checkbox; the grid columns follow
        /// once chon_cot runs for those checkboxes.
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
        /// Sets the checkbox states for branch 802; the last assignment to huyen is the one that
        /// stands.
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
        /// <summary>
        /// Touches only Enabled, not Checked, so the user's column choices stay as they were.
        /// </summary>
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
        #endregion
        #region cap nhat grid_ctu
        /// <summary>
        /// Works out the row the arrow key targets from the current active row, clamped to the
        /// list: Up on row 0 stays on 0, and Down on the last row stays there. Then it loads that
        /// document.
        /// </summary>
        private void gr_ctu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                int dong = gr_ctu.ActiveRow.Index;
                int so_dong = gr_ctu.Rows.Count - 1;

                if (e.KeyCode == Keys.Down)
                {
                    if (dong < so_dong) dong++;
                }
                else
                {
                    if (dong > 0) dong--;
                }
                b_so_id_ctu = gr_ctu.Rows[dong].Cells["so_id_ctu"].Value.ToString().Trim();
                // Passing "0" as the second id loads the whole document, not a single item.
                CHUYEN_HANG(b_so_id_ctu, "0");
            }
        }
        #endregion
        #region xoa ctu
        /// <summary>
        /// Deletes the loaded document with all its items after a Yes answer; "0" in b_so_id_ctu
        /// means nothing is loaded, so it returns quietly.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Lưu ý: Xóa toàn bộ bưu phẩm trong chứng từ", "Xóa Chứng từ", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {
                try
                {
                    if (b_so_id_ctu == "0") return;
                    DataTable dt_kqua = new DataTable();

                    object[] pas = { b_so_id_ctu };
                    try
                    {
                        // After CPN_CTU_XOA succeeds, the document list reloads and the item grid
                        // is emptied; a database error shows its message and leaves both as they
                        // were.
                        dbsql.P_GOIHAM(pas, "CPN_CTU_XOA");
                        P_LKE();
                        this.ultraDataSource1.Rows.Clear();

                        MessageBox.Show("Xóa bản kê thành công");
                    }
                    catch (SqlException exec)
                    {
                        MessageBox.Show("loi: " + exec.Message);
                        return;
                    }
                    catch
                    {
                        MessageBox.Show("loi: ");
                        return;
                    }
                }
                catch (Exception exec)
                {
                    MessageBox.Show(exec.Message);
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
        /// CNG_SO returning 30000101 is treated as an unreadable date: the user is told and focus
        /// goes back to the field.
        /// </summary>
        private void ngay_nh_Leave(object sender, EventArgs e)
        {
            if (chuyen.CNG_SO(ngay_nh.Text.ToString()) == 30000101)
            {
                MessageBox.Show("loi:" + "ngay khong hop le" + ":loi");
                ngay_nh.Focus();
            }
            else
            {
                // A valid date reloads the document list and refreshes two session tables;
                // BP_MA_KGIA_LKE gets the date as the number CNG_SO returns.
                P_LKE();

                se.b_dt_dv = dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
                int ngay = chuyen.CNG_SO(ngay_nh.Text);
                se.b_dt_dv_gt = dbsql.Fdt_LKE(new object[] { ngay, 2 }, "BP_MA_KGIA_LKE");
            }
        }

        /// <summary>
        /// Replaces the grid's own delete prompt. b_xoa_dong "K" blocks deletion without a message;
        /// otherwise the user confirms with the count, e.g. 3 rows gives "Bạn muốn bỏ 3 bưu phẩm?".
        /// </summary>
        private void gr_lke_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            e.DisplayPromptMsg = false;
            if (b_xoa_dong == "K")
            {
                e.Cancel = true;
            }
            else
            {
                e.Cancel = false;
                DialogResult confirm = MessageBox.Show("Bạn muốn bỏ " + e.Rows.Length.ToString() + " bưu phẩm?", "Bỏ bưu phẩm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (DialogResult.No == confirm) e.Cancel = true;
            }
        }

        /// <summary>
        /// Rows in the document list can never be deleted from the grid; whole documents go through
        /// button6_Click.
        /// </summary>
        private void gr_ctu_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            e.DisplayPromptMsg = false;
            e.Cancel = true;
        }

        #endregion
        #region ctu_moi
        /// <summary>
        /// Resets the form for a new document: ids "0", b_chuyen_hang "0", and the entry grid
        /// prepared on so_hieu, before the column checkboxes are re-enabled and synced.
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
            // These columns are synced from their current checkbox states before CT_TREO re-checks
            // and syncs the full set below.
            chon_cot(dchi, gr_lke);
            chon_cot(cuoc_chinh, gr_lke);
            chon_cot(cuoc_bs, gr_lke);
            chon_cot(cod, gr_lke);
            se.se_nsd bf = se.Fse_KTRA();
            if (bf.ma_dvi == "380")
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

            // Unlike CHUYEN_HANG, this path applies only the 740-group override, not the 802 one.
            if (bf.ma_dvi == "740" || bf.ma_dvi == "741" || bf.ma_dvi == "743")
            {
                AN_HIEN_740();
            }
            // In customer-entry mode the customer column and checkbox are hidden and unchecked.
            // Otherwise a blank document name gets a default text built from the current time.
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
                if (ten_ctu.Text.Trim() == "") ten_ctu.Text = DateTime.Now.ToString("MM/dd/HHMMss");
            }
            ngay_nh.Enabled = true;
            ma_bcuoc.Enabled = true;
            tui_so.Enabled = true;
            ma_nt.Enabled = true;
            // The exchange-rate field shows only for currencies other than VND, prefilled from
            // b_tg.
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
            #region cap nhat toan chung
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
            #endregion
            // An empty origin field defaults to the session's kvuc.
            if (tinh_gui.Text.Trim() == "")
            {
                tinh_gui.Text = bf.kvuc;
            }

        }
        #endregion
        #region button key
        /// <summary>
        /// Ctrl+0 to Ctrl+8 toggle the column checkboxes in this order: loai_bp, ma_kh, ten_kh,
        /// dchi, tinh, vung_sau, kluong, cuoc_chinh, cuoc_bs. Ctrl+3, for example, flips dchi.
        /// </summary>
        private void giao_dich_KeyDown(object sender, KeyEventArgs e)
        {
            #region "nut tat"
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
                }
            }
            #endregion
            // Any key except Enter resets b_so_hieu_enter to "0", so only Enter pressed twice in a
            // row reaches it with another value.
            if (e.KeyCode != Keys.Return) b_so_hieu_enter = "0";
        }
        /// <summary>
        /// Uses the checkbox's Name as the grid column key. Unchecked locks the column. Checked
        /// allows editing, and checking dchi also opens ten_kh.
        /// </summary>
        private void chon_cot(Infragistics.Win.UltraWinEditors.UltraCheckEditor chk_col, Infragistics.Win.UltraWinGrid.UltraGrid gr)
        {
            if (!chk_col.Checked)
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

        #endregion
        #region chon_cot

        private void ma_kh_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(ma_kh, gr_lke);
        }
        /// <summary>
        /// Moves to the next editable cell right of the current one, scanning up to b_so_cot. If
        /// cacl is 2, column 3 is locked and column 4 is editable, column 4 gets focus. With none
        /// found, or at the last column, it goes to the next row.
        /// </summary>
        private void chon_bp(UltraGrid gr)
        {
            int cacl = gr.ActiveCell.Column.Index;
            int he = 0;
            if (cacl < b_so_cot)
            {
                for (int i = cacl + 1; i < b_so_cot; i++)
                {
                    if (gr.DisplayLayout.Bands[0].Columns[i].CellActivation == Activation.AllowEdit)
                    {
                        he = 1;
                        gr.ActiveRow.Cells[i].Activate();
                        // Pushing i past b_so_cot ends the scan at the first editable column
                        // found.
                        i = b_so_cot + 1;
                    }
                }
                if (he == 0) xuong_dong(this.gr_lke);
            }
            else xuong_dong(this.gr_lke);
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
        #endregion

        private void ma_bcuoc_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void ten_ctu_KeyDown(object sender, KeyEventArgs e)
        {
        }
        /// <summary>
        /// Sums seven numeric columns over every grid row with chuyen_int and fills the weight,
        /// main, extra and total fare labels plus a formatted revenue line. Sums are plain int.
        /// </summary>
        private void chung_tu_tong(UltraGrid gr)
        {
            int rows = gr.Rows.Count;
            int tong_cuoc1 = 0;
            int kluong1 = 0;
            int cuoc_chinh = 0;
            int cuoc_bs = 0;
            int p_phi = 0;
            int vat = 0;
            int dthu = 0;
            for (int i = 0; i < rows; i++)
            {
                kluong1 += chuyen_int(gr.Rows[i].Cells["kluong"].Value.ToString());
                cuoc_chinh += chuyen_int(gr.Rows[i].Cells["cuoc_chinh"].Value.ToString());
                cuoc_bs += chuyen_int(gr.Rows[i].Cells["cuoc_bs"].Value.ToString());
                tong_cuoc1 += chuyen_int(gr.Rows[i].Cells["tong_cuoc"].Value.ToString());
                p_phi += chuyen_int(gr.Rows[i].Cells["p_phi"].Value.ToString());
                vat += chuyen_int(gr.Rows[i].Cells["vat"].Value.ToString());
                dthu += chuyen_int(gr.Rows[i].Cells["dthu"].Value.ToString());
            }
            kl_tong.Text = (kluong1.ToString());
            cc_tong.Text = (cuoc_chinh.ToString());
            bs_tong.Text = (cuoc_bs.ToString());
            cuoc_tong.Text = (tong_cuoc1.ToString());
            tong_dthu.Text = "Tổng Doanh Thu:" + chuyen.CH_CSO(dthu.ToString(), 1);

        }

        /// <summary>
        /// Removes every digit 0–9 and keeps the other characters, e.g. "AB12C" gives "ABC".
        /// </summary>
        private string loc_so(string b_so)
        {
            for (int i = 0; i <= 9; i++)
            {
                b_so = b_so.Replace(i.ToString(), "");
            }
            return b_so;

        }

        // Members that no piece of this class holds, written as the twin form giao_dich_300 has them (GetCode128B as giao_dich_200 has it).
        /// <summary>
        /// Prints one receipt for the grid's selected row. The data source and report layout depend
        /// on the user's branch (se.ma_dvi).
        /// </summary>
        void bill_a5(string b_kieu)
              {
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();
            DataTable dt_kc = new DataTable();
            DataSet dsw = new DataSet();
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            // Fi_TIM_ROW gives the selected row's index; a negative value means no row is chosen.
            int b_vitri = grid2.Fi_TIM_ROW(gr_lke);
            if (b_vitri < 0)
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
            }
            else
            {
                string b_so_id = gr_lke.Rows[b_vitri].Cells["so_id"].Value.ToString();
                object[] p = new object[] { b_so_id };
                string bang_cpn = "CPN_PHIEU_THU";
                // Branches 300, 990 and 301 read receipt data from a different procedure. The code
                // then indexes Rows[0], so the procedure must return a row.
                if (se.ma_dvi == "300" || se.ma_dvi == "990" || se.ma_dvi == "301" ) bang_cpn = "CPN_PHIEU_THU_300";
                dt = dbsql.Fdt_LKE(p, bang_cpn);
                // For branches 682 and 850, tien_chu is rewritten as words by Fs_SO_CHU with "VND"
                // and "đồng".
                if (se.ma_dvi == "682" || se.ma_dvi == "850")
                {
                    dt.Rows[0]["tien_chu"] = chuyen.Fs_SO_CHU("VND", dt.Rows[0]["tien_chu"].ToString(), "đồng");
                }
                // The table is renamed before a copy goes into dsw, the data set handed to the
                // report form.
                dt.TableName = "TSO";
                dsw.Tables.Add(dt.Copy());
                string ts_so_in = "ABC123456";
                ts_so_in = Cthuvien.chuyen.EncodeToCode128(ts_so_in, 'C');
                string ma_bc = "phieu_thu";
                // The report name comes from PBP_KIEU_BC, and any failure keeps "phieu_thu". The
                // branch checks below run after this, so they override the looked-up name.
                try
                {
                    DataTable dt_tinh_cg = dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                    ma_bc = dt_tinh_cg.Rows[0]["ten_bc"].ToString();
                }
                catch (Exception ex)
                {
                }
                if (se.ma_dvi == "250" || se.ma_dvi == "251" || se.ma_dvi == "252" || se.ma_dvi == "253" || se.ma_dvi == "254" || se.ma_dvi == "255")
                {
                    ma_bc = "phieu_thu_250_1";
                }
                if (se.ma_dvi == "300" || se.ma_dvi == "301")
                {
                    ma_bc = "phieu_thu_300_2";
                }
                // Branch 990 picks its layout from mau_in: index 0 gives phieu_thu_990, 1 gives
                // phieu_thu_990_1, any other index phieu_thu_990_2.
                if (se.ma_dvi == "990")
                {
                    if (mau_in.SelectedIndex == 0)
                    {
                        ma_bc = "phieu_thu_990";
                    }
                    else if (mau_in.SelectedIndex == 1)
                    {
                        ma_bc = "phieu_thu_990_1";
                    }
                    else
                    {
                        ma_bc = "phieu_thu_990_2";
                    }

                }
                    // "xem" opens a report preview; any other kind builds the report form with "3"
                    // as its third argument.
                    if (b_kieu == "xem")
                    {
                        BC_KT frm = new BC_KT(dsw, ma_bc + ".rpt", "");
                        frm.Show();
                    }
                    else
                    {
                        BC_KT frm = new BC_KT(dsw, ma_bc + ".rpt", "3");
                    }
            }
        }

        /// <summary>
        /// Applies the stored column setup for this form's gr_lke: matched columns are shown with
        /// the stored caption or hidden, and their width goes to other columns and checkboxes.
        /// </summary>
        private void gr_lke_InitializeLayout(object sender, InitializeLayoutEventArgs e)
          {
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            e.Layout.Override.AllowMultiCellOperations = AllowMultiCellOperation.All;
            object[] x = new object[] { "giao_dich", "gr_lke" };
            // Each configuration row names a column (ma_cot), a caption (ten_cot) and a hidden
            // flag (an); only the exact text "false" shows the column.
            DataTable dt_flex = Cthuvien.dbsql.Fdt_LKE(x, "CPN_CAU_HINH_GRID");
            try
            {
                foreach (UltraGridColumn xxx in e.Layout.Bands[0].Columns)
                {
                    for (int w = 0; w < dt_flex.Rows.Count; w++)
                    {
                        if (xxx.Key == dt_flex.Rows[w]["ma_cot"].ToString())
                        {
                            if (dt_flex.Rows[w]["an"].ToString() == "false")
                            {
                                xxx.Hidden = false;
                                xxx.Header.Caption = dt_flex.Rows[w]["ten_cot"].ToString();
                                // When ten_kh is visible, dchi, ghi_chu and ten_kh get fixed
                                // widths of 50, 50 and 40.
                                if (xxx.Key == "ten_kh")
                                {
                                    xxx.Band.Columns["dchi"].Width = 50;
                                    xxx.Band.Columns["ghi_chu"].Width = 50;
                                    xxx.Band.Columns["ten_kh"].Width = 40;
                                }
                            }
                            else
                            {
                                xxx.Hidden = true;
                                // Finds the checkbox named after the column, searching child
                                // controls too, so it can be hidden and its Text used as a
                                // position.
                                Control[] control = Controls.Find(xxx.Key, true);
                                // A hidden phong splits its width between dchi and ten_kh: a width
                                // of 80 adds 40 to each. The phong checkbox is hidden too.
                                if (xxx.Key == "phong")
                                {
                                    gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width += xxx.Width / 2;
                                    gr_lke.DisplayLayout.Bands[0].Columns["ten_kh"].Width += xxx.Width / 2;
                                    control[0].Visible = false;
                                }
                                else if (xxx.Key == "dchi")
                                {
                                    // In branch 190 a hidden dchi gives 2/10 of its width to each
                                    // of ten columns: a width of 100 adds 20 to each.
                                    if (se.ma_dvi == "190")
                                    {
                                        gr_lke.DisplayLayout.Bands[0].Columns["huyen"].Width += 2 * xxx.Width / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["cod"].Width += 2 * xxx.Width / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Width += 2 * xxx.Width / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["tinh"].Width += 2 * xxx.Width / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["pt_tt"].Width += 2 * xxx.Width / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Width += 2 * xxx.Width / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Width += 2 * xxx.Width / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Width += 2 * xxx.Width / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["ghi_chu"].Width += 2 * xxx.Width / 10;
                                        gr_lke.DisplayLayout.Bands[0].Columns["so_hieu"].Width += 2 * xxx.Width / 10;
                                    }
                                }
                                else
                                {
                                    // The other checkboxes after the hidden one's position move
                                    // left by the column width; a Text that is not a number skips
                                    // the shift. Without a matching checkbox, those after position
                                    // 10 move unless the column is ng_phat.
                                    if (control != null && control.Length > 0)
                                    {
                                        control[0].Visible = false;
                                        try
                                        {
                                            int vtri_sau = Int32.Parse(control[0].Text);
                                            P_OFFSET_LUI(xxx.Width, vtri_sau);
                                        }
                                        catch { }
                                    }
                                    else
                                    {
                                        if (xxx.Key != "ng_phat") 
                                        
                                        {
                                            P_OFFSET_LUI(xxx.Width, 10);
                                        
                                        }
                                    }
                                    // The hidden column's width is then spread over the remaining
                                    // columns by P_PBO.
                                    P_PBO(xxx.Width);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Spreads a freed width over other columns in ninths and moves the checkboxes to match.
        /// With b_dai 90, i_dai is 10: ma_kh +10, phong (or dchi when phong is hidden) +10, dchi
        /// +30, kluong, vung_sau and kluong_qd +10 each, and ghi_chu gets 90 − 70 = 20.
        /// </summary>
        private void P_PBO(double b_dai)
        {
            int i_dai = Int32.Parse( Math.Round(b_dai / 9, 0).ToString());
            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].Width += i_dai;
            P_OFFSET(i_dai, 2);
            if (phong.Visible)
            {
                gr_lke.DisplayLayout.Bands[0].Columns["phong"].Width += i_dai;
                P_OFFSET(i_dai, 3);
            }
            else
            {
                gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width += i_dai;
                P_OFFSET(i_dai, 3);
            }
            gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width += i_dai * 3;
            P_OFFSET(i_dai * 2, 5);
            gr_lke.DisplayLayout.Bands[0].Columns["kluong"].Width += i_dai;
            P_OFFSET(i_dai, 7);
            gr_lke.DisplayLayout.Bands[0].Columns["vung_sau"].Width += i_dai;
            P_OFFSET(i_dai, 8);
            gr_lke.DisplayLayout.Bands[0].Columns["kluong_qd"].Width += i_dai;
            P_OFFSET(i_dai, 14);

            // Int32.Parse of the double's text works only for whole numbers; callers pass int
            // column widths.
            int i_con_lai = Int32.Parse(b_dai.ToString()) - (i_dai * 7);
            gr_lke.DisplayLayout.Bands[0].Columns["ghi_chu"].Width += i_con_lai;
            P_OFFSET(i_con_lai, 12);
        }

        /// <summary>
        /// Moves right by b_dai every UltraCheckEditor directly on the form whose Text parses as a
        /// number above b_vtri. With b_vtri 3, a checkbox with Text "5" moves and one with "3" does
        /// not; non-numeric Text is skipped.
        /// </summary>
        private void P_OFFSET(int b_dai, int b_vtri)
        {
            foreach (Control C in Controls)
            {
                if (C is Infragistics.Win.UltraWinEditors.UltraCheckEditor)
                {
                    try
                    {
                        int i = Int32.Parse(C.Text);
                        if (i > b_vtri)
                        {
                            C.Left += b_dai;
                        }
                    }
                    catch (Exception ex) { }
                }
            }
        }

        /// <summary>
        /// Mirror of P_OFFSET that moves the same checkboxes left, used when a column is hidden.
        /// </summary>
        private void P_OFFSET_LUI(int b_dai, int b_vtri)
        {
            foreach (Control C in Controls)
            {
                if (C is Infragistics.Win.UltraWinEditors.UltraCheckEditor)
                {
                    try
                    {
                        int i = Int32.Parse(C.Text);
                        if (i > b_vtri)
                        {
                            C.Left -= b_dai;
                        }
                    }
                    catch (Exception ex) { }
                }
            }
        }

        /// <summary>
        /// Applies only to rows with a so_id. In branch 740, users whose "Q" permission is "C" can
        /// always edit cod. Others can edit it only while it is "0" or blank: "0" allows editing,
        /// any other non-blank value locks it.
        /// </summary>
        private void gr_lke_BeforeCellActivate(object sender, CancelableCellEventArgs e)
          {
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            if (gr_lke.ActiveRow.Cells["so_id"].Value.ToString() != "")
            {
                if (se.ma_dvi == "740")
                {
                    if (lenh.FQL_HOI_Q("CPN", "NBO", "Q") == "C")
                    {
                        gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.AllowEdit;
                    }
                    else
                    {
                        if (gr_lke.ActiveRow.Cells["cod"].Value.ToString() != "0" & gr_lke.ActiveRow.Cells["cod"].Value.ToString().Trim() != "")

                            gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.Disabled;
                        else
                            gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.AllowEdit;
                    }
                }
                // Branches 300, 990 and 301 use the same cod rule, keyed on the "H" permission.
                // The setting is per column, so it changes each time a row is activated.
                if (se.ma_dvi == "300" || se.ma_dvi == "990" || se.ma_dvi == "301" )
                {
                    if (lenh.FQL_HOI_Q("CPN", "NBO", "H") == "C")
                    {
                        gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.AllowEdit;
                    }
                    else
                    {
                        if (gr_lke.ActiveRow.Cells["cod"].Value.ToString() != "0" & gr_lke.ActiveRow.Cells["cod"].Value.ToString().Trim() != "")

                            gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.Disabled;
                        else
                            gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.AllowEdit;
                    }
                }

            }
        }

        private void btn_in_nhieu_Click(object sender, EventArgs e)
        {
            // Passing an empty kind string goes to bill_a5_ttiep.
            bill_a5_ttiep("");
        }

        /// <summary>
        /// A "Treo" document gets all its listed column checkboxes cleared and vat locked.
        /// Otherwise, only when b_so_id_sdbs is "0", the usual set is re-checked and a few controls
        /// enabled. Either way chon_cot then syncs each listed column with its checkbox.
        /// </summary>
        void CT_TREO()
         {
            if (trang_thai.Text == "Treo")
            {
                bill_dtac.Checked = false;
                loai_bp.Checked = false;
                ma_kh.Checked = false;
                phong.Checked = false;
                dchi.Checked = false;
                huyen.Checked = false;
                vung_sau.Checked = false;
                ghi_chu.Checked = false;
                pt_tt.Checked = false;
                cuoc_chinh.Checked = false;
                cuoc_bs.Checked = false;
                cuoc_chinh.Checked = false;
                dthu.Checked = false;
                cod.Checked = false;
                gr_lke.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.Disabled;
            }
            else
            {
                if (b_so_id_sdbs == "0")
                {
                    bill_dtac.Checked = true;
                    loai_bp.Checked = true;
                    ma_kh.Checked = true;
                    phong.Checked = true;
                    dchi.Checked = true;
                    huyen.Checked = true;
                    vung_sau.Checked = true;
                    ghi_chu.Checked = true;
                    pt_tt.Checked = true;
                    cuoc_bs.Enabled = true;
                    cuoc_chinh.Checked = true;
                    dthu.Enabled = true;
                    ma_nt.Enabled = true;
                }
            }
            chon_cot(bill_dtac, gr_lke);
            chon_cot(loai_bp, gr_lke);
            chon_cot(ma_kh, gr_lke);
            chon_cot(phong, gr_lke);
            chon_cot(tinh, gr_lke);
            chon_cot(dchi, gr_lke);
            chon_cot(huyen, gr_lke);
            chon_cot(kluong, gr_lke);
            chon_cot(ghi_chu, gr_lke);
            chon_cot(pt_tt, gr_lke);
            chon_cot(cuoc_chinh, gr_lke);
            chon_cot(cuoc_bs, gr_lke);
            chon_cot(dthu, gr_lke);
            chon_cot(cod, gr_lke);
        }

        /// <summary>
        /// Sets the columns for the "QT" or "TN" label that CHUYEN_HANG sets: "QT" narrows the
        /// editable columns and switches an enabled currency to USD, "TN" restores the full set and
        /// VND. Then it syncs the columns like CT_TREO, adding vung_sau.
        /// </summary>
        void CT_QT()
        {
            if (tn_qt.Text == "QT")
            {
                bill_dtac.Checked = true;
                dchi.Checked = true;
                phong.Checked = false;
                vung_sau.Checked = false;
                huyen.Checked = false;
                cuoc_chinh.Checked = false;
                cuoc_bs.Checked = false;
                cuoc_chinh.Checked = false;
                dthu.Checked = false;
                gr_lke.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.Disabled;
                if (ma_nt.Enabled)
                {
                    ma_nt.Text = "USD";
                }
            }
            else
            {
                bill_dtac.Checked = true;
                loai_bp.Checked = true;
                ma_kh.Checked = true;
                phong.Checked = true;
                dchi.Checked = true;
                huyen.Checked = true;
                vung_sau.Checked = true;
                ghi_chu.Checked = true;
                pt_tt.Checked = true;
                cuoc_bs.Enabled = true;
                cuoc_chinh.Checked = true;
                dthu.Enabled = true;
                ma_nt.Enabled = true;
                if (ma_nt.Enabled)
                {
                    ma_nt.Text = "VND";
                }
            }
            chon_cot(bill_dtac, gr_lke);
            chon_cot(loai_bp, gr_lke);
            chon_cot(ma_kh, gr_lke);
            chon_cot(phong, gr_lke);
            chon_cot(tinh, gr_lke);
            chon_cot(dchi, gr_lke);
            chon_cot(huyen, gr_lke);
            chon_cot(kluong, gr_lke);
            chon_cot(vung_sau, gr_lke);
            chon_cot(ghi_chu, gr_lke);
            chon_cot(pt_tt, gr_lke);
            chon_cot(cuoc_chinh, gr_lke);
            chon_cot(cuoc_bs, gr_lke);
            chon_cot(dthu, gr_lke);
            chon_cot(cod, gr_lke);
        }

        /// <summary>
        /// While b_so_id_sdbs is not "0", any tariff change writes "-1" into the first row's
        /// cuoc_phat.
        /// </summary>
        private void ma_bcuoc_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (b_so_id_sdbs != "0")
                gr_lke.Rows[0].Cells["cuoc_phat"].Value = "-1";
        }

        /// <summary>
        /// Runs three procedures with the same two ids and adds their results in a fixed order,
        /// because CHUYEN_HANG reads Tables[0], [1] and [2] by position.
        /// </summary>
        DataSet P_CTU_CT(string b_so_id_ctu, string b_so_id)
        {
            DataSet ds_ctu = new DataSet();
            object[] p = new object[] { b_so_id_ctu, b_so_id };
            DataTable dt_ctu = dbsql.Fdt_LK_DR(p, "CPN_CTU_CHI_TIET_300");
            ds_ctu.Tables.Add(dt_ctu);
            DataTable dt_sdbs = dbsql.Fdt_LK_DR(p, "CPN_CTU_CHI_TIET_1_2");
            ds_ctu.Tables.Add(dt_sdbs);
            DataTable dt_dv_gt = dbsql.Fdt_LK_DR(p, "CPN_CTU_CHI_TIET_1_3");
            ds_ctu.Tables.Add(dt_dv_gt);
            return ds_ctu;
        }

        /// <summary>
        /// Same three-table layout as P_CTU_CT; only the first procedure differs.
        /// </summary>
        DataSet P_CTU_CT_EXCEL(string b_so_id_ctu, string b_so_id)
        {
            DataSet ds_ctu = new DataSet();
            object[] p = new object[] { b_so_id_ctu, b_so_id };
            DataTable dt_ctu = dbsql.Fdt_LK_DR(p, "CPN_CTU_CHI_TIET_EXCEL_2_1");
            ds_ctu.Tables.Add(dt_ctu);
            DataTable dt_sdbs = dbsql.Fdt_LK_DR(p, "CPN_CTU_CHI_TIET_1_2");
            ds_ctu.Tables.Add(dt_sdbs);
            DataTable dt_dv_gt = dbsql.Fdt_LK_DR(p, "CPN_CTU_CHI_TIET_1_3");
            ds_ctu.Tables.Add(dt_dv_gt);
            return ds_ctu;
        }
        /// <summary>
        /// Builds a Code 128 set B string for a barcode font: start char 204, the data, a check
        /// char, then stop char 206. The check value starts at 104, adds each char's code value
        /// times its 1-based position, and takes the result mod 103. For "A": 104 + (65-32)*1 =
        /// 137, and 137 % 103 = 34. That is below 95, so 34+32 = 66 gives 'B' as the check char.
        /// </summary>
        public string GetCode128B(string inputData)
        {
            string barcode = "";
            int sumToEncode = 104;
            // weightValue + i gives 1-based positions: the first character weighs 1, the second 2,
            // and so on.
            int weightValue = 1;

            for (int i = 0; i < inputData.Length; i++)
            {
                // Printable chars get their code value by subtracting 32; control chars below 32
                // add 64 instead.
                if (inputData[i] >= 32)
                {
                    sumToEncode += (inputData[i] - 32) * (weightValue + i);
                }
                else
                {
                    sumToEncode += (inputData[i] + 64) * (weightValue + i);
                }
            }

            // The remainder is 0–102, which the mapping below splits at 95.
            sumToEncode = sumToEncode % 103;

            // Maps the check value to a font character: values 0–94 shift by 32 into printable
            // ASCII, and values 95–102 shift by 100 to 195–202.
            if (sumToEncode < 95) { sumToEncode += 32; }
            else { sumToEncode += 100; }
            // start char: 204 | stop char : 206
            barcode = Convert.ToChar(204).ToString() + inputData.ToString()
                        + Convert.ToChar(sumToEncode).ToString()
                        + Convert.ToChar(206).ToString();

            return barcode;
        }
    }
}
