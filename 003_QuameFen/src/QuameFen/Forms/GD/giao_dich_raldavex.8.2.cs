/*
 * Loads a saved document and its item rows into the gr_lke grid, and resets the form for entering
 * a new document. CHUYEN_HANG fetches the data, fills the header controls and binds the rows. It
 * then sets which columns and checkboxes are editable from the user's unit code and from lenh
 * permission checks. ctu_moi resets the same form-level fields (b_so_id_ctu, b_so_id_sdbs,
 * b_id_dong_moi, se.b_dt_sk) for a new document. The checkbox handlers route through chon_cot,
 * whose column names match checkbox names, and chung_tu_tong recomputes the footer totals from the
 * grid.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using Cthuvien;
using System.Data.SqlClient;
using Infragistics.Win.UltraWinGrid;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_raldavex : fnhap
    {
        /// <summary>
        /// Loads document b_id_ctu, or the active gr_ctu row's so_id_ctu when b_id_ctu is "0", and
        /// shows it. Any exception, including a missing active row or a result with no rows in
        /// table 0, is caught at the end and shown as full exception text.
        /// </summary>
        void CHUYEN_HANG(string b_id_ctu, string b_so_id)
        {
            se.se_nsd A_nsd = se.Fse_KTRA();
            se.b_dt_sk = null;
            // Resets the row-id counter and the cached se.b_dt_sk so values from the previously
            // shown document are not reused.
            b_id_dong_moi = 10001;

            // Unit "520" skips HIEN_CHK and only enables and checks cod; all other units get every
            // entry checkbox enabled.
            if (A_nsd.ma_dvi != "520") HIEN_CHK(); else
            {
                cod.Enabled = true;
                cod.Checked = true;
            }
            b_so_id_sdbs = "0";
            // b_nhap_kh ends up "K" when the setting check says so, when the CNG_SO value of
            // ngay_nh is below 20140915, or when the "M" permission query returns "C". Only "C"
            // later locks ten_ctu and the ma_kh column.
            b_nhap_kh = lenh.FQL_KTRA("nhap_kh");
            int ngayht = chuyen.CNG_SO(ngay_nh.Text);
            if (ngayht < 20140915) b_nhap_kh = "K";

            if (lenh.FQL_HOI_Q("CPN", "NBO", "M") == "C")
            {
                b_nhap_kh = "K";
            }

            try
            {
                gr_lke.Enabled = true;
                
                if (b_id_ctu == "0") b_so_id_ctu = gr_ctu.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
                else b_so_id_ctu = b_id_ctu;
                // P_CTU_CT must return at least three tables: table 0 holds the rows (its first
                // row also supplies header values), table 1 the cod data, and table 2 the dv_gt
                // rows.
                DataSet ds = P_CTU_CT(b_so_id_ctu, b_so_id);
                DataTable dt = ds.Tables[0];
                // The empty catches let a null se.ket_qua or se.dv_gt pass without stopping the
                // load.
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

                // This cod is a local copy of table 1, separate from the cod checkbox used above.
                DataTable cod = ds.Tables[1].Copy();
                bang.P_DON(ref cod, "so_cod");
                // The first row's vat value of "0" unchecks chk_vat; any other value checks it.
                // Units "170", "171" and "640" then force it checked and lock it.
                if (dt.Rows[0]["vat"].ToString() == "0") chk_vat.Checked = false; else chk_vat.Checked = true;
               
                if (A_nsd.ma_dvi == "170" || A_nsd.ma_dvi == "171" || A_nsd.ma_dvi == "640")
                {
                    chk_vat.Checked = true;
                    chk_vat.Enabled = false;
                }
                
                // se.dv_gt is replaced only when table 2 has rows; otherwise it keeps the rows
                // just cleared, so it stays empty.
                if (ds.Tables[2].Rows.Count > 0) se.dv_gt = ds.Tables[2].Copy();// them dv gia tri
                string nt = dt.Rows[0]["ten_ctu"].ToString();
                tui_so.Value = chuyen.OBJ_N(dt.Rows[0]["tui_so"]);
                if (lenh.FQL_KTRA("giao_nhan") == "C")
                {
                    nguoi_nhan.SelectedValue = dt.Rows[0]["ng_nhan"].ToString();
                }
             
                try
                {
                    string nt1 = dt.Rows[0]["ma_nt"].ToString();
                    ma_nt.Text = nt1;
                }
                catch { }
                ma_nt.Enabled = false;
                // A non-"0" ma_tke on the first row marks the whole document as held ("Treo");
                // this choice later decides whether gr_sua runs.
                if (dt.Rows[0]["ma_tke"].ToString() != "0")
                {
                    trang_thai.Text = "Treo";
                }
                else trang_thai.Text = "Hoàn thành";

                try { knoi.SelectedValue = dt.Rows[0]["knoi"].ToString(); }
                catch { }
                     
                try
                {
                    gio_nh.Text = dt.Rows[0]["gio_nh"].ToString();
                }
                catch { }
               
                // Columns shown in header controls are dropped before binding so they do not
                // appear in the grid.
                bang.P_BO_COT(ref dt , "ma_nt");
                bang.P_BO_COT(ref dt ,"gio_nh");
                
                // tmp is copied before ma_tke is removed so it still has that column for colouring
                // rows below.
                DataTable tmp = dt.Copy();
                bang.P_BO_COT(ref dt, "ma_tke");
                lbl_nsd.Text = "NSD " + chuyen.OBJ_S(dt.Rows[0]["nsd"]);
                // For USD the money columns get extra decimal places: "###.###.###.##" for unit
                // "231", "###.###.###.####" otherwise.
                if (ma_nt.Text == "USD")
                {
                    string fm = "###.###.###";
                    if (A_nsd.ma_dvi == "231") fm += ".##"; else fm += ".####";
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = fm;
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = fm;
                    gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = fm;
                    gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = fm;
                    gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = fm;
                    gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = fm;
                }
                // ch_ct is reset to "0" on every row and stt is numbered from 1. For example,
                // three rows get stt 1, 2 and 3.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dt.Rows[i]["ch_ct"] = "0";
                    dt.Rows[i]["stt"] = i+ 1   ;
                }

                bang.bang_ultra(ref ultraDataSource1, dt);
                gr_lke.DataSource = ultraDataSource1;
                btnchon.Visible = false;
                // Colours grid row i from tmp row i, so this relies on the grid keeping the
                // DataTable's row order. Rows with a non-"0" ma_tke turn cyan.
                for (int i = 0; i < tmp.Rows.Count; i++)
                {
                    if (tmp.Rows[i]["ma_tke"].ToString() != "0")
                    {
                        gr_lke.DisplayLayout.Rows[i].CellAppearance.BackColor = Color.Cyan;
                    }
                }

                // Rows are opened for editing through gr_sua only when the document is not held.
                if (trang_thai.Text != "Treo")
                {
                    gr_sua(gr_lke);
                }
                
                // With more than one row, currency, source unit and sending province stay locked
                // so they cannot diverge from the saved rows. A single-row document unlocks them.
                if (dt.Rows.Count >1)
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
                  
                ten_ctu.Text = nt;
                // A tinh value of exactly two characters sets tn_qt to "QT"; any other length sets
                // "TN".
                if (dt.Rows[0]["tinh"].ToString().Length == 2) { tn_qt.Text = "QT"; }
                else { tn_qt.Text = "TN"; }
                ma_bcuoc.SelectedValue = dt.Rows[0]["bang_cuoc"].ToString();
                // tinh_gui is overwritten only when ma_dvi_htai is neither "0" nor blank, so
                // otherwise the control keeps its current text.
                if (dt.Rows[0]["ma_dvi_htai"].ToString().Trim() != "0" && dt.Rows[0]["ma_dvi_htai"].ToString().Trim() != "" )
                {
                    tinh_gui.Text = dt.Rows[0]["ma_dvi_htai"].ToString();
                }
                // Totals are computed from the grid, so this must run after the grid is bound.
                chung_tu_tong(gr_lke);
                string nt3 = dt.Rows[0]["ngay_ht"].ToString();
                // Reorders the eight-character ngay_ht into day, month and year parts. For
                // example, "20230105" becomes "05" + "01" + "2023" = "05012023".
                ngay_nh.Text = nt3.Substring(6, 2) + nt3.Substring(4, 2) + nt3.Substring(0, 4);

                se.b_dt_dv = dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");

                // The unit-specific hides run last so they override the enabling done above.
                // AN_HIEN_520 also sets b_nhap_kh to "C", so for unit "520" the block below always
                // runs.
                CT_TREO();
                if (A_nsd.ma_dvi == "520") AN_HIEN_520();
                if (A_nsd.ma_dvi == "740" || A_nsd.ma_dvi == "741" || A_nsd.ma_dvi == "743") AN_HIEN_740();
                if(b_nhap_kh =="C")
                {
                    // With b_nhap_kh "C", ten_ctu is editable only when the "Q" permission query
                    // returns "C", and the ma_kh column is always disabled.
                    if (lenh.FQL_HOI_Q("CPN", "NBO", "Q") == "C")
                    {
                        ten_ctu.ReadOnly = false;
                    }
                    else ten_ctu.ReadOnly = true;

                    gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.Disabled;
                }

            }
            catch (Exception r)
            {
                 MessageBox.Show(r.ToString());
            }
        }
        /// <summary>
        /// Without the "Q" permission, the money columns become ActivateOnly, so cells can be
        /// focused but not edited, and their checkboxes are disabled. b_nhap_kh is set to "C" in
        /// every case.
        /// </summary>
        void AN_HIEN_520()
        {
            
            if (lenh.FQL_HOI_Q("CPN", "NBO", "Q") != "C")
            {
                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].CellActivation = Activation.ActivateOnly;
                gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Activation.ActivateOnly;
                gr_lke.DisplayLayout.Bands[0].Columns["dthu"].CellActivation = Activation.ActivateOnly;
                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].CellActivation = Activation.ActivateOnly;
                gr_lke.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.ActivateOnly;
                gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].CellActivation = Activation.ActivateOnly;                 
                gr_lke.DisplayLayout.Bands[0].Columns["pt_tt"].CellActivation = Activation.ActivateOnly;
                cuoc_chinh.Enabled = false;
                dthu.Enabled = false;
                cuoc_bs.Enabled = false;   
            }

            b_nhap_kh = "C";
        }
        /// <summary>
        /// Checks four column checkboxes and disables cuoc_chinh so its column cannot be switched
        /// on from the checkbox.
        /// </summary>
        void AN_HIEN_740()
        {
            bill_dtac.Checked = true;
            phong.Checked = true;
            dchi.Checked = true;
            cod.Checked = true;
            cuoc_chinh.Enabled = false;
        }
        void AN_HIEN_190()
        {
            bill_dtac.Checked = true;
            phong.Checked = true;
            dchi.Checked = true;
            cod.Checked = true;
            cuoc_chinh.Enabled = false;
        }
        /// <summary>
        /// Enables every column checkbox without changing its checked state.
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

        #region event
        /// <summary>
        /// Up and Down load the row the cursor is moving to, clamped to the grid. With 5 rows, Down
        /// on index 4 stays at 4 and Up on index 0 stays at 0, so the same document is reloaded.
        /// </summary>
        private void gr_ctu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                int sochitiet = Int32.Parse(gr_ctu.ActiveRow.Index.ToString());
                int tdong = gr_ctu.Rows.Count - 1;
                if (e.KeyCode == Keys.Down)
                {
                    if (sochitiet < tdong)
                        sochitiet = sochitiet + 1;
                }
                else
                {
                    if (sochitiet > 0)
                        sochitiet = sochitiet - 1;
                }
                b_so_id_ctu = gr_ctu.Rows[sochitiet].Cells["so_id_ctu"].Value.ToString().Trim();
                // Passing "0" as b_so_id keeps the lookup to the document alone.
                CHUYEN_HANG(b_so_id_ctu, "0");
            }
        }

        /// <summary>
        /// After confirmation, deletes the whole loaded document through CPN_CTU_XOA. It then
        /// refreshes the list with P_LKE and empties the grid's data source.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Lưu ý: Xóa toàn bộ bưu phẩm trong chứng từ", "Xóa Chứng từ", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                try
                {
                    // "0" means no saved document is loaded, so there is nothing to delete.
                    if (b_so_id_ctu == "0") return;
                    DataTable dt_tam = new DataTable();
                    object[] sKieu = new object[] { b_so_id_ctu };
                    try
                    {
                        dbsql.P_GOIHAM(sKieu, "CPN_CTU_XOA");
                        P_LKE();
                        ultraDataSource1.Rows.Clear();
                        MessageBox.Show("Xóa bản kê thành công");
                    }
                    catch (System.Data.SqlClient.SqlException ex)
                    {
                        MessageBox.Show("loi: " + ex.Message);
                        return;
                    }
                    catch
                    {
                        MessageBox.Show("loi: " );
                        return;
                    }

                }
                catch (Exception ex) { MessageBox.Show(ex.Message); }
             }
            else { }


        }
        private void ngay_nh_KeyDown(object sender, KeyEventArgs e)
        {
        }
        /// <summary>
        /// Rejects the date when CNG_SO returns 30000101 and keeps focus on the field. Otherwise it
        /// reloads the list and the two lookup tables, the second one for the entered date number.
        /// </summary>
        private void ngay_nh_Leave(object sender, EventArgs e)
        {
            if (chuyen.CNG_SO(ngay_nh.Text.ToString()) == 30000101)
            {
                MessageBox.Show("loi:ngay khong hop le:loi");
                ngay_nh.Focus();
                return;
            }
            P_LKE();
            se.b_dt_dv = Cthuvien.dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
            int ngayht1 = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);
            Cthuvien.se.b_dt_dv_gt = Cthuvien.dbsql.Fdt_LKE(new object[] { ngayht1, 2 }, "BP_MA_KGIA_LKE");

        }
        /// <summary>
        /// The grid's own prompt is turned off and replaced with a count-based question. When
        /// b_xoa_dong is "K", deletion is blocked without asking.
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
                DialogResult tl = MessageBox.Show("Bạn muốn bỏ " + e.Rows.Length.ToString() + " bưu phẩm?", "Bỏ bưu phẩm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (DialogResult.No == tl) e.Cancel = true;
            } 

        }
        /// <summary>
        /// Rows in the document list can never be deleted from the grid.
        /// </summary>
        private void gr_ctu_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            e.DisplayPromptMsg = false;
            e.Cancel = true;
        }
        #endregion
        /// <summary>
        /// Prepares the form for a new document: it clears the loaded document's ids and caches,
        /// opens gr_lke for entry keyed on "so_hieu", and syncs several column activations with
        /// their checkboxes.
        /// </summary>
        void ctu_moi()
        {
            gr_lke.Enabled = true;
            b_id_dong_moi = 10001;
            Cthuvien.se.b_dt_sk = null;

            gr_nhap(gr_lke, "so_hieu");
            b_so_id_ctu = "0";
            b_so_id_sdbs = "0";
            chk_ngay.Visible = false;
            gio_nh.Text = DateTime.Now.ToString("HH:mm");
            
            chon_cot(dchi, gr_lke);
            chon_cot(cuoc_chinh, gr_lke);
            chon_cot(cuoc_bs, gr_lke);
            chon_cot(cod, gr_lke);

           se.se_nsd A_nsd = Cthuvien.se.Fse_KTRA();
           // Unit "380" also syncs the phong column with its checkbox.
           if (A_nsd.ma_dvi == "380") chon_cot(phong, gr_lke);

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
            // The unit-specific hides run after the blanket enabling above so they can override
            // it.
            if (A_nsd.ma_dvi == "520") AN_HIEN_520();
            if (A_nsd.ma_dvi == "740" || A_nsd.ma_dvi == "741" || A_nsd.ma_dvi == "743") AN_HIEN_740();
            // With b_nhap_kh "C", ten_ctu is read-only and ma_kh is hidden, unchecked and its
            // column disabled. Otherwise a blank ten_ctu gets a default built from the current
            // time.
            if (b_nhap_kh == "C")
            {
                ten_ctu.ReadOnly = true;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.Disabled;
                ma_kh.Visible = false;
                ma_kh.Checked = false;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.Disabled;
            }
            else
            {
                if (ten_ctu.Text.Trim() == "") ten_ctu.Text = System.DateTime.Now.ToString("MM/dd/HHMMss");
            }
            
            ngay_nh.Enabled = true;
            ma_bcuoc.Enabled = true;
            tui_so.Enabled = true;
            ma_nt.Enabled = true;
            // The exchange-rate field is shown only for currencies other than "VND", prefilled
            // from b_tg.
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
            // The empty catches let a null se.ket_qua or se.dv_gt pass without stopping the reset.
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

            // A blank sending province defaults to the user's kvuc.
            if (tinh_gui.Text.Trim() == "") tinh_gui.Text = A_nsd.kvuc;
        }
        /// <summary>
        /// Ctrl plus a digit 0–8 toggles the matching column checkbox, which raises its
        /// CheckedChanged event.
        /// </summary>
        void giao_dich_KeyDown(object sender, KeyEventArgs e)
        {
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
                        if (ten_kh.Checked) ten_kh.Checked = false; else ten_kh.Checked = true;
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
            // Any key other than Return, including the Ctrl shortcuts, resets b_so_hieu_enter to
            // "0".
            if (e.KeyCode != Keys.Return) b_so_hieu_enter = "0";
        }

        #region checked changed event

        /// <summary>
        /// The grid column is found by the checkbox's Name, so each checkbox passed here needs a
        /// grid column of the same name. Unchecked disables the column; checked makes it editable.
        /// </summary>
        void chon_cot(Infragistics.Win.UltraWinEditors.UltraCheckEditor chk_col, Infragistics.Win.UltraWinGrid.UltraGrid gr)
           {
            if (chk_col.Checked == false)
            {
                gr.DisplayLayout.Bands[0].Columns[chk_col.Name].CellActivation = Activation.Disabled;
            }
            else
            {
                gr.DisplayLayout.Bands[0].Columns[chk_col.Name].CellActivation = Activation.AllowEdit;
                // Checking dchi also opens ten_kh for editing, but unchecking dchi leaves ten_kh
                // as it is.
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
        /// Moves focus to the next editable column to the right of the active cell, scanning up to
        /// b_so_cot. Setting i to b_so_cot ends the scan at the first match. For example, with the
        /// active cell in column 3, b_so_cot 8 and only column 6 editable, column 6 is activated.
        /// With no editable column, or when already at or past b_so_cot, it calls xuong_dong.
        /// </summary>
        void chon_bp(Infragistics.Win.UltraWinGrid.UltraGrid gr)
        {
            int ccot = gr.ActiveCell.Column.Index;
            int tc = 0;
            if (ccot < b_so_cot)
            {
                for (int i = ccot + 1; i < b_so_cot; i++)
                {
                    if (gr.DisplayLayout.Bands[0].Columns[i].CellActivation == Activation.AllowEdit)
                    {
                        tc = 1;
                        gr.ActiveRow.Cells[i].Activate();
                        i = b_so_cot;
                    }
                }
                if (tc == 0)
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
        #endregion
        private void ma_bcuoc_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void ten_ctu_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Sums weight and each money column over all grid rows, converting each cell through
        /// chuyen_int into int totals. The revenue total is formatted with CH_CSO before display.
        /// </summary>
        private void chung_tu_tong(Infragistics.Win.UltraWinGrid.UltraGrid gr)
        {
            int dem = gr.Rows.Count;
            int tong_cuoc = 0;
            int tong_kl = 0;
            int cc = 0;
            int bs = 0;
            int p_phi = 0;
            int vat = 0;
            int dthu = 0;
            for (int i = 0; i < dem; i++)
            {
                tong_kl = tong_kl + chuyen_int(gr.Rows[i].Cells["kluong"].Value.ToString());
                cc = cc + chuyen_int(gr.Rows[i].Cells["cuoc_chinh"].Value.ToString());
                bs = bs + chuyen_int(gr.Rows[i].Cells["cuoc_bs"].Value.ToString());
                tong_cuoc = tong_cuoc + chuyen_int(gr.Rows[i].Cells["tong_cuoc"].Value.ToString());
                p_phi = p_phi + chuyen_int(gr.Rows[i].Cells["p_phi"].Value.ToString());
                vat = vat + chuyen_int(gr.Rows[i].Cells["vat"].Value.ToString());
                dthu = dthu + chuyen_int(gr.Rows[i].Cells["dthu"].Value.ToString());
            }
            kl_tong.Text = tong_kl.ToString();
            cc_tong.Text = cc.ToString();
            bs_tong.Text = bs.ToString();
            cuoc_tong.Text = tong_cuoc.ToString();
            tong_dthu.Text = "Tổng Doanh Thu:" + chuyen.CH_CSO(dthu.ToString(), 1);
        }
        /// <summary>
        /// Removes every digit 0–9 and returns the other characters. For example, "AB12C3" gives
        /// "ABC", and "123" gives an empty string.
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
