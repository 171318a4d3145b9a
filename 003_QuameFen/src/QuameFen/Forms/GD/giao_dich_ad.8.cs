/*
 * Loads one dispatch document into the parcel grid and adjusts the form around it, and resets the
 * form for a new document. CHUYEN_HANG fetches the document through P_CTU_CT, fills the header
 * controls from the first parcel row, binds the rows to gr_lke, and then applies the branch and
 * rights rules. ctu_moi and the CheckedChanged handlers make grid columns editable or locked
 * through chon_cot, according to the matching checkboxes. State is shared through form fields such
 * as b_so_id_ctu and b_nhap_kh and through the se session tables, which both the load path and the
 * new-document path clear. The delete handlers and keyboard handlers act on whichever document
 * b_so_id_ctu currently holds.
 */
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Data;
using System.Windows.Forms;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_ad : fnhap
    {
        /// <summary>
        /// Loads document b_id_ctu, or the one in the active gr_ctu row when b_id_ctu is "0", and
        /// passes b_so_id to P_CTU_CT. Header fields are read from dt.Rows[0], so an empty first
        /// table throws. The outer catch reports that as a message box and leaves the form partly
        /// updated.
        /// </summary>
        private void CHUYEN_HANG(string b_id_ctu, string b_so_id)
        {
            se.se_nsd vse_nsd = se.Fse_KTRA();
            se.b_dt_sk = null;
            // Resets the counter for new rows and clears the session table before any document
            // data arrives. These reset the same state that ctu_moi resets.
            b_id_dong_moi = 10001;
            // Every ma_dvi except 520 re-enables the column checkboxes. For 520 only cod is
            // enabled and ticked here, and the rest is left to AN_HIEN_520 further down.
            if (vse_nsd.ma_dvi != "520")
            {
                HIEN_CHK();
            }
            else
            {
                cod.Enabled = true;
                cod.Checked = true;
            }
            b_so_id_sdbs = "0";
            // b_nhap_kh starts from the nhap_kh right. It is then forced to "K" when the ngay_nh
            // value, as CNG_SO returns it, is below the fixed cutoff, or when the M query answers
            // "C". AN_HIEN_520 can set it back to "C" later in this method.
            b_nhap_kh = lenh.FQL_KTRA("nhap_kh");
            int ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
            if (ngay_ht < 20140915)
                b_nhap_kh = "K";
            if (lenh.FQL_HOI_Q("CPN", "NBO", "M") == "C")
            {
                b_nhap_kh = "K";
            }

            try
            {
                gr_lke.Enabled = true;
                if (b_id_ctu == "0") b_so_id_ctu = gr_ctu.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
                else b_so_id_ctu = b_id_ctu;

                DataSet results = P_CTU_CT(b_so_id_ctu, b_so_id);
                DataTable dt = results.Tables[0];
                // If se.ket_qua is null or clearing it fails, the exception is swallowed so that
                // loading can continue. The same applies to se.dv_gt below.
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


                DataTable dt1 = results.Tables[1].Copy();
                bang.P_DON(ref dt1, "so_cod");

                // The first row's vat value sets the VAT box: "0" leaves it unticked and any other
                // value ticks it. For ma_dvi 170, 171 and 640 the box is then forced on and
                // locked.
                if (dt.Rows[0]["vat"].ToString() == "0")
                    chk_vat.Checked = false;
                else chk_vat.Checked = true;
                if ((vse_nsd.ma_dvi == "170") || (vse_nsd.ma_dvi == "171") || (vse_nsd.ma_dvi == "640"))
                {
                    chk_vat.Checked = true;
                    chk_vat.Enabled = false;
                }
                // se.dv_gt is replaced only when the third table has rows. Otherwise it keeps the
                // empty table cleared above.
                if (results.Tables[2].Rows.Count > 0)
                    se.dv_gt = results.Tables[2].Copy();
                string ten__ctu = dt.Rows[0]["ten_ctu"].ToString();
                tui_so.Value = chuyen.OBJ_N(dt.Rows[0]["tui_so"]);
                if (lenh.FQL_KTRA("giao_nhan") == "C")
                {

                    nguoi_nhan.SelectedValue = dt.Rows[0]["ng_nhan"].ToString();
                }

                DataTable dt_print;
                string ngay_ht_1;
                try
                {
                    string s_mant = dt.Rows[0]["ma_nt"].ToString();
                    ma_nt.Text = s_mant;
                }
                catch { }
                ma_nt.Enabled = false;
                // The document status comes from the first row only: any ma_tke other than "0"
                // shows "Treo", and "0" shows "Hoàn thành".
                if (dt.Rows[0]["ma_tke"].ToString() != "0")
                {
                    trang_thai.Text = "Treo";
                }
                else trang_thai.Text = "Hoàn thành";
                try
                {
                    knoi.SelectedValue = dt.Rows[0]["knoi"].ToString();
                }
                catch { }
                try
                {
                    gio_nh.Text = dt.Rows[0]["gio_nh"].ToString();
                }
                catch { }
                // The order matters here. ma_nt and gio_nh are dropped before dt_print is copied,
                // but ma_tke is dropped only after the copy. That way dt_print keeps ma_tke for
                // the row colouring below, while the bound grid never shows it.
                bang.P_BO_COT(ref dt, "ma_nt");
                bang.P_BO_COT(ref dt, "gio_nh");
                dt_print = dt.Copy();
                bang.P_BO_COT(ref dt, "ma_tke");
                lbl_nsd.Text = "NSD " + chuyen.OBJ_S(dt.Rows[0]["nsd"]);
                // For USD the money columns get a mask with digit groups and decimals. It ends in
                // ".##" for ma_dvi 231, giving two decimal places, and in ".####" for every other
                // branch, giving four.
                if (ma_nt.Text == "USD")
                {
                    string mask = "###.###.###";
                    if (vse_nsd.ma_dvi == "231")
                        mask = mask + ".##"; else mask = mask + ".####";
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = mask;
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = mask;
                    gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = mask;
                    gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = mask;
                    gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = mask;
                    gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = mask;
                }

                if (b_kluong_kg == "1")
                {
                    string mask = @".###";
                    gr_lke.DisplayLayout.Bands[0].Columns["kluong"].Format = mask;
                    gr_lke.DisplayLayout.Bands[0].Columns["kluong_qd"].Format = mask;
                }


                // Every row gets ch_ct reset to "0" and stt numbered from 1, so three parcels get
                // stt 1, 2 and 3 before binding.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dt.Rows[i]["ch_ct"] = "0";
                    dt.Rows[i]["stt"] = i + 1;
                }
                bang.bang_ultra(ref ultraDataSource1, dt);
                gr_lke.DataSource = ultraDataSource1;
                btnchon.Visible = false;
                // Grid row i is coloured from dt_print row i. This relies on the grid listing rows
                // in the same order as dt. Rows whose ma_tke is not "0" turn cyan.
                for (int i = 0; i < dt_print.Rows.Count; i++)
                {
                    if (dt_print.Rows[i]["ma_tke"].ToString() != "0")
                    {
                        gr_lke.DisplayLayout.Rows[i].CellAppearance.BackColor = System.Drawing.Color.Cyan;
                    }
                }
                // gr_sua is applied only to documents not shown as "Treo".
                if (trang_thai.Text != "Treo")
                {

                    gr_sua(gr_lke);
                }
                // With more than one parcel, ma_nt and tu_dvi stay locked, so all rows share them.
                // A single-parcel document allows both to be changed.
                if (dt.Rows.Count > 1)
                {
                    ngay_nh.Enabled = true;
                    ma_bcuoc.Enabled = true;
                    tui_so.Enabled = true;
                    ma_nt.Enabled = false;
                    tu_dvi.Enabled = false;
                    tinh_gui.Enabled = true;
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
                ten_ctu.Text = ten__ctu;
                // A tinh value exactly two characters long shows "QT". Any other length, including
                // empty, shows "TN".
                if (dt.Rows[0]["tinh"].ToString().Length == 2)
                {
                    tn_qt.Text = "QT";
                }
                else
                {
                    tn_qt.Text = "TN";
                }
                ma_bcuoc.SelectedValue = dt.Rows[0]["bang_cuoc"].ToString();
                // tinh_gui is overwritten only when ma_dvi_htai is neither "0" nor blank after
                // trimming. Otherwise it keeps its current text.
                if ((dt.Rows[0]["ma_dvi_htai"].ToString().Trim() != "0") && (dt.Rows[0]["ma_dvi_htai"].ToString().Trim() != ""))
                {
                    tinh_gui.Text = dt.Rows[0]["ma_dvi_htai"].ToString();
                }
                chung_tu_tong(gr_lke);
                ngay_ht_1 = dt.Rows[0]["ngay_ht"].ToString();
                // Reorders the eight-character ngay_ht into the ngay_nh layout. For example,
                // "12345678" becomes "78" + "56" + "1234" = "78561234". A shorter value throws and
                // lands in the outer catch.
                ngay_nh.Text = ngay_ht_1.Substring(6, 2) + ngay_ht_1.Substring(4, 2) + ngay_ht_1.Substring(0, 4);
                se.b_dt_dv = dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
                CT_TREO();
                // Branch overrides run after gr_sua and CT_TREO, so their column locks take effect
                // last. Because AN_HIEN_520 sets b_nhap_kh to "C", the block below always runs for
                // ma_dvi 520.
                if (vse_nsd.ma_dvi == "520")
                {
                    AN_HIEN_520();
                }
                if ((vse_nsd.ma_dvi == "740") || (vse_nsd.ma_dvi == "741"))
                {
                    AN_HIEN_740();

                }
                // When b_nhap_kh is "C", the ma_kh column can never be edited. The document name
                // stays editable only if the Q query answers "C".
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
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Without the Q right, the money and pt_tt columns are disabled in the grid and three
        /// checkboxes are turned off. In every case the method ends with b_nhap_kh set to "C",
        /// which callers test right after this call.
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
        /// Ticks four column checkboxes and disables cuoc_chinh. Ticking a box fires its
        /// CheckedChanged handler where one exists, which unlocks the matching column through
        /// chon_cot.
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
        /// Enables the column checkboxes without changing their ticks. ctu_moi enables the same set
        /// and adds dien_thoai and ten.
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
        /// <summary>
        /// The active index is read before the grid moves its selection. Stepping it by one,
        /// clamped to the first and last rows, loads the document the arrow key is moving to. For
        /// example, Down on row 2 of 5 loads row 3, and Down on row 4 stays on row 4.
        /// </summary>
        private void gr_ctu_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Down) || ((e.KeyCode == Keys.Up)))
            {
                int ngay_ht = gr_ctu.ActiveRow.Index;
                int m = gr_ctu.Rows.Count - 1;
                if (e.KeyCode == Keys.Down)
                {
                    if (ngay_ht < m) ngay_ht++;
                }
                else
                {
                    if (ngay_ht > 0) ngay_ht--;
                }
                b_so_id_ctu = gr_ctu.Rows[ngay_ht].Cells["so_id_ctu"].Value.ToString().Trim();
                CHUYEN_HANG(b_so_id_ctu, "0");
            }
        }

        private void button6_Click(object sender, EventArgs e)
        {
            // Deletes the whole current document after a Yes answer. A new document with id "0"
            // has nothing stored, so nothing happens.
            if (MessageBox.Show("Lưu ý: Xóa toàn bộ bưu phẩm trong chứng từ", "Xóa Chứng từ", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                try
                {
                    if (b_so_id_ctu == "0") return;
                    DataTable b_dt_xoa = new DataTable();
                    object[] _p1 = new object[] { b_so_id_ctu };
                    try
                    {
                        // CPN_CTU_XOA removes the document. P_LKE then reloads the document list
                        // and the parcel grid is emptied. If the call throws, the grid is left as
                        // it was and only a message is shown.
                        dbsql.P_GOIHAM(_p1, "CPN_CTU_XOA");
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
                        MessageBox.Show("loi: ");
                        return;
                    }


                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }


            }
        }

        private void ngay_nh_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// When CNG_SO returns the value that the check here treats as invalid, a message is shown
        /// and focus goes back to ngay_nh. Otherwise the document list and the two session lookup
        /// tables are reloaded, the second one keyed by the numeric value of ngay_nh.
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
            se.b_dt_dv = dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
            int ngayht = chuyen.CNG_SO(ngay_nh.Text);
            se.b_dt_dv_gt = dbsql.Fdt_LKE(new object[] { ngayht, 2 }, "BP_MA_KGIA_LKE");

        }



        /// <summary>
        /// The grid's built-in prompt is suppressed so that only this handler decides. When
        /// b_xoa_dong is "K", deletion is cancelled silently. Otherwise the user confirms with the
        /// number of selected rows, and answering No cancels.
        /// </summary>
        private void gr_lke_BeforeRowsDeleted(object sender, Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventArgs e)
        {
            e.DisplayPromptMsg = false;
            if(b_xoa_dong=="K")
            {
                e.Cancel = true;
                return;
            }
            e.Cancel = false;
            DialogResult dlr = MessageBox.Show("Bạn muốn bỏ " + e.Rows.Length.ToString()+ " bưu phẩm?", "Bỏ bưu phẩm",
                     MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (DialogResult.No == dlr) e.Cancel = true;
        }

        /// <summary>
        /// Rows in the document list can never be deleted from the grid. Whole documents go through
        /// button6_Click instead.
        /// </summary>
        private void gr_ctu_BeforeRowsDeleted(object sender, Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventArgs e)
        {
            e.DisplayPromptMsg = false;
            e.Cancel = true;
        }

        /// <summary>
        /// Resets the form for a new document: the id fields go back to "0", gr_nhap prepares
        /// gr_lke keyed on so_hieu, and each column's editability follows its checkbox. ma_dvi 380
        /// also applies phong, and the branch overrides then run over these defaults.
        /// </summary>
        private void ctu_moi()
        {
            gr_lke.Enabled = true;
            b_id_dong_moi = 10001;
            se.b_dt_sk = null;
            gr_nhap(gr_lke, "so_hieu");
            b_so_id_ctu = "0";
            b_so_id_sdbs = "0";
            chk_ngay.Visible = false;
            chon_cot(dchi, gr_lke);
            chon_cot(cuoc_chinh, gr_lke);
            chon_cot(cuoc_bs, gr_lke);
            chon_cot(cod, gr_lke);
            chon_cot(ten, gr_lke);
            se.se_nsd vse_nsd = se.Fse_KTRA();
            if (vse_nsd.ma_dvi == "380")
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
            dien_thoai.Enabled = true;
            ten.Enabled = true;
            if (vse_nsd.ma_dvi == "520")
            {
                AN_HIEN_520();
            }
            if ((vse_nsd.ma_dvi == "740") || (vse_nsd.ma_dvi == "741"))
            {
                AN_HIEN_740();
            }
            // Setting ma_kh.Checked to false can fire ma_kh_CheckedChanged, which disables the
            // column. The repeated NoEdit line afterwards makes sure the column ends in the NoEdit
            // state.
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
                // Without the b_nhap_kh rule, a blank document name gets a default built from the
                // current time in the MM/dd/HHmmss pattern.
                if (ten_ctu.Text.Trim() == "") ten_ctu.Text = DateTime.Now.ToString("MM/dd/HHmmss");
            }
            gr_sua(gr_lke);
            CT_TREO();
            ngay_nh.Enabled = true;
            ma_bcuoc.Enabled = true;
            tui_so.Enabled = true;
            ma_nt.Enabled = true;
            // The exchange-rate label and box are shown only when ma_nt is not "VND". In that case
            // they are filled from b_tg.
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
            // A blank tinh_gui takes the user's kvuc.
            if (tinh_gui.Text.Trim() == "")
            {
                tinh_gui.Text = vse_nsd.kvuc;
            }


        }

        /// <summary>
        /// Pressing Ctrl with 0 to 8, and no other modifier, flips one column checkbox. Its
        /// CheckedChanged handler then updates that grid column through chon_cot.
        /// </summary>
        private void giao_dich_KeyDown(object sender, KeyEventArgs e)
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
                    default: break;
                }
            }
            // Any key except Return resets b_so_hieu_enter to "0".
            if (e.KeyCode != Keys.Return) b_so_hieu_enter = "0";

        }

        /// <summary>
        /// The checkbox Name is used as the grid column key, except that the box named "ten" drives
        /// the ten_kh column. An unticked box disables the column and a ticked one allows editing.
        /// A Name with no matching column throws.
        /// </summary>
        private void chon_cot(Infragistics.Win.UltraWinEditors.UltraCheckEditor chk_col,
            Infragistics.Win.UltraWinGrid.UltraGrid gr)
        {
            if (!chk_col.Checked)
            {
                if (chk_col.Name=="ten")
                {
                    gr.DisplayLayout.Bands[0].Columns["ten_kh"].CellActivation = Activation.Disabled;
                }
                else
                {
                    gr.DisplayLayout.Bands[0].Columns[chk_col.Name].CellActivation = Activation.Disabled;    
                }
                

            }
            else
            {
                if (chk_col.Name == "ten")
                {
                    gr.DisplayLayout.Bands[0].Columns["ten_kh"].CellActivation = Activation.AllowEdit;
                }
                else
                {
                    gr.DisplayLayout.Bands[0].Columns[chk_col.Name].CellActivation = Activation.AllowEdit;
                }
            }
        }

        private void ma_kh_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(ma_kh, gr_lke);
        }


        /// <summary>
        /// Moves to the next editable cell to the right within the first b_so_cot columns, or to
        /// the next row through xuong_dong when none exists. For example, with the active cell in
        /// column 3, b_so_cot at 8 and column 6 the first AllowEdit column after it, column 6 is
        /// activated. Setting i to b_so_cot ends the loop at the first match.
        /// </summary>
        private void chon_bp(UltraGrid gr)
        {
            int col = gr.ActiveCell.Column.Index;
            int ngay_ht = 0;
            if (col < b_so_cot)
            {
                for (int i = col + 1; i < b_so_cot; i++)
                {
                    if (gr.DisplayLayout.Bands[0].Columns[i].CellActivation == Activation.AllowEdit)
                    {
                        ngay_ht = 1;
                        gr.ActiveRow.Cells[i].Activate();
                        i = b_so_cot;
                    }
                }
                if (ngay_ht == 0) xuong_dong(gr_lke);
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
        /// Adds up every grid row through chuyen_int into int totals and shows them. Each cell's
        /// Value must be non-null, because ToString is called on it. The revenue total is formatted
        /// through CH_CSO before it is shown.
        /// </summary>
        private void chung_tu_tong(UltraGrid gr)
        {
            int soluong = gr.Rows.Count;
            int tongcuoc = 0;
            int tongkl = 0;
            int tong_cc = 0;
            int tong_kl = 0;
            int tong_vat = 0;
            int tong_cuoc = 0;
            int tong_dt = 0;
            for (int i = 0; i < soluong; i++)
            {
                tongkl = tongkl + chuyen_int(gr.Rows[i].Cells["kluong"].Value.ToString());
                tong_cc = tong_cc + chuyen_int(gr.Rows[i].Cells["cuoc_chinh"].Value.ToString());
                tong_kl = tong_kl + chuyen_int(gr.Rows[i].Cells["cuoc_bs"].Value.ToString());
                tongcuoc = tongcuoc + chuyen_int(gr.Rows[i].Cells["tong_cuoc"].Value.ToString());
                tong_cuoc = tong_cuoc + chuyen_int(gr.Rows[i].Cells["p_phi"].Value.ToString());
                tong_vat = tong_vat + chuyen_int(gr.Rows[i].Cells["vat"].Value.ToString());
                tong_dt = tong_dt + chuyen_int(gr.Rows[i].Cells["dthu"].Value.ToString());
            }
            kl_tong.Text = tongkl.ToString();
            cc_tong.Text = tong_cc.ToString();
            bs_tong.Text = tong_kl.ToString();
            cuoc_tong.Text = tongcuoc.ToString();
            tong_dthu.Text = "Tổng Doanh Thu:" + chuyen.CH_CSO(tong_dt.ToString(), 1);
        }

        /// <summary>
        /// Returns the input with every digit removed, so "A12B3" becomes "AB" and an all-digit
        /// string becomes empty.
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
