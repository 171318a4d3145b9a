/*
 * Loads one saved document's parcel rows into the gr_lke grid for editing, or resets the form for
 * a new document, and sets which columns and controls can be edited. CHUYEN_HANG fetches a DataSet
 * through P_CTU_CT, fills the header controls from the first detail row, binds the remaining rows
 * through ultraDataSource1, colours rows that carry a ma_tke value and shows totals through
 * chung_tu_tong. ctu_moi clears the same shared state (b_so_id_ctu, b_so_id_sdbs, b_id_dong_moi,
 * b_chuyen_hang, se.ket_qua, se.dv_gt, se.b_dt_sk) before a new entry. Column checkboxes go
 * through chon_cot, which matches each checkbox's Name to a grid column key to lock or unlock that
 * column. Keyboard handlers reload the neighbouring document on arrow keys, and Ctrl+digit
 * shortcuts flip the column checkboxes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Cthuvien;
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_toancau : fnhap
    {
        /// <summary>
        /// Loads document b_id_ctu, or the one in gr_ctu's active row when b_id_ctu is "0", passing
        /// b_so_id on to P_CTU_CT. It sets b_chuyen_hang to "1" where ctu_moi sets "0", and both
        /// restart b_id_dong_moi at 10001. Every exception, including a missing active row or an
        /// empty first table, ends in the catch at the bottom with a message box and leaves the
        /// form partly filled.
        /// </summary>
        private void CHUYEN_HANG(string b_id_ctu, string b_so_id)
        {
            se.se_nsd s_se = se.Fse_KTRA() ;
            se.b_dt_sk = null;
            b_id_dong_moi = 10001;
            b_chuyen_hang = "1";
            // Re-enables every column checkbox first, so a lock left by AN_HIEN_740 on an earlier
            // load is undone before the unit checks below apply it again.
            HIEN_CHK();
            b_so_id_sdbs = "0";
            b_nhap_kh = lenh.FQL_KTRA("nhap_kh");
            int ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
            // The entry date is turned into a number and compared with 20140915, so any smaller
            // value switches customer-entry mode off.
            if (ngay_ht < 20140915) b_nhap_kh = "K";
            // A "C" answer to permission "M" also forces the mode off, whatever the date.
            if(lenh.FQL_HOI_Q("CPN", "NBO", "M")=="C") 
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
                DataSet ds = P_CTU_CT(b_so_id_ctu, b_so_id);
                DataTable dtct = ds.Tables[0];
                // Each clear is wrapped in an empty catch, so a table that is null or otherwise
                // fails to clear does not stop the load.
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
                DataTable dt_don = ds.Tables[1].Copy();
                bang.P_DON(ref dt_don, "so_cod");
                // Header fields are read from row 0 only, so all rows are assumed to share them. A
                // vat value of "0" unchecks VAT and any other value checks it.
                if (dtct.Rows[0]["vat"].ToString() == "0")
                    chk_vat.Checked = false;
                else
                    chk_vat.Checked = true;
                // For units 170, 171 and 640, VAT is always checked and the checkbox locked,
                // overriding the value just read.
                if (s_se.ma_dvi == "170"||s_se.ma_dvi=="171" || s_se.ma_dvi =="640")
                {
                    chk_vat.Checked = true;
                    chk_vat.Enabled = false;

                }
                // se.dv_gt is replaced only when the third table has rows; otherwise it stays
                // empty from the clear above.
                if (ds.Tables[2].Rows.Count > 0)
                    se.dv_gt = ds.Tables[2].Copy();
                string ten_cthu =dtct.Rows[0]["ten_ctu"].ToString();
                tui_so.Value = chuyen.OBJ_N(dtct.Rows[0]["tui_so"]);
                if (lenh.FQL_KTRA("giao_nhan") == "C")
                {
                    nguoi_nhan.SelectedValue = dtct.Rows[0]["ng_nhan"].ToString();
                }
                DataTable dtHangBuuCuc;
                string ma_nt_ht="";
                // A missing ma_nt column is ignored here, leaving the currency box as it was.
                try
                {
                     ma_nt_ht = dtct.Rows[0]["ma_nt"].ToString();
                    ma_nt.Text = ma_nt_ht;
                }
                catch
                {
                }
                
                ma_nt.Enabled = false;
                // The header shows "Treo" when the first row's ma_tke is not "0". That status
                // later decides whether gr_sua runs.
                if (dtct.Rows[0]["ma_tke"].ToString() != "0")
                {
                    trang_thai.Text = "Treo";
                }
                else
                    trang_thai.Text = "Hoàn thành";
          
                try
                {
                    knoi.SelectedValue = dtct.Rows[0]["knoi"].ToString();
                }
                catch
                {
                

                }
                try
                {
                    gio_nh.Text = dtct.Rows[0]["gio_nh"].ToString();
                }
                catch
                {

                }
                // The order of these steps matters. ma_nt and gio_nh are dropped, a copy is taken
                // while ma_tke still exists, and only then is ma_tke dropped from dtct. The grid
                // never gets ma_tke, while dtHangBuuCuc keeps it for the row colouring below.
                bang.P_BO_COT(ref dtct, "ma_nt");
                bang.P_BO_COT(ref dtct, "gio_nh");
                dtHangBuuCuc = dtct.Copy();
                bang.P_BO_COT(ref dtct, "ma_tke");
                lbl_nsd.Text ="NSD "+chuyen.OBJ_S(dtct.Rows[0]["nsd"]);

                // For USD the six money columns get the pattern "###.###.###" plus ".##" for unit
                // 231 or ".####" for every other unit.
                if (ma_nt.Text == "USD")
                {
                    String dinh_dang = "###.###.###";
                    if (s_se.ma_dvi == "231")
                    {
                        dinh_dang += ".##";
                    }
                    else
                        dinh_dang += ".####";
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = dinh_dang;
                    gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = dinh_dang;
                    gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = dinh_dang;
                    gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = dinh_dang;
                    gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = dinh_dang;
                    gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = dinh_dang;
                }
                // Every row gets ch_ct reset to "0" and a 1-based stt (row 0 becomes 1). Unit 190
                // also has ma_kh replaced by the value P_HOI_TEN_TAT returns for it.
                for (int i = 0; i < dtct.Rows.Count; i++)
                {
                    dtct.Rows[i]["ch_ct"] = "0";
                    if (s_se.ma_dvi == "190")
                    {
                        dtct.Rows[i]["ma_kh"] = P_HOI_TEN_TAT(dtct.Rows[i]["ma_kh"].ToString());
                    }
                    dtct.Rows[i]["stt"] = (i + 1);
                }
                bang.bang_ultra(ref ultraDataSource1, dtct);
                gr_lke.DataSource = ultraDataSource1;
                btnchon.Visible = false;
                //QUẢN LÝ CHỨNG TỪ
                for (int i = 0; i < dtHangBuuCuc.Rows.Count; i++)
                {
                    if (dtHangBuuCuc.Rows[i]["ma_tke"].ToString() != "0")
                    {
                        gr_lke.DisplayLayout.Rows[i].CellAppearance.BackColor = Color.Cyan;
                    }
                }
                //QUẢN LÝ CHỨNG TỪ
                if (trang_thai.Text != "Treo")
                {
                    gr_sua(gr_lke);
                }
                // With more than one row, currency, source unit and sending province are locked. A
                // single-row document leaves them editable.
                if (dtct.Rows.Count > 1)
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
                ten_ctu.Text = ten_cthu;
                // A tinh value exactly two characters long marks the document "QT"; any other
                // length, including empty, gives "TN".
                if (dtct.Rows[0]["tinh"].ToString().Length == 2 )
                {
                    tn_qt.Text = "QT";
                }
                else
                {
                    tn_qt.Text = "TN";
                }
                ma_bcuoc.SelectedValue = dtct.Rows[0]["bang_cuoc"].ToString();
                // The sending province is overwritten only when ma_dvi_htai is neither "0" nor
                // blank.
                if (dtct.Rows[0]["ma_dvi_htai"].ToString().Trim() != "0" && dtct.Rows[0]["ma_dvi_htai"].ToString().Trim() != "")
                {
                    tinh_gui.Text = dtct.Rows[0]["ma_dvi_htai"].ToString();
                }
                // Totals are computed from the bound grid rows, so this must come after the
                // DataSource is set.
                chung_tu_tong(gr_lke);
                string ngay_nhap = dtct.Rows[0]["ngay_ht"].ToString();
                // ngay_ht is stored year-first and rearranged to day, month, year; for example
                // "20140915" becomes "15092014". A value shorter than eight characters throws and
                // lands in the catch.
                ngay_nh.Text = ngay_nhap.Substring(6, 2) + ngay_nhap.Substring(4, 2) + ngay_nhap.Substring(0, 4);
                se.b_dt_dv = dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
                CT_TREO();
                if (s_se.ma_dvi == "740" || s_se.ma_dvi == "741" || s_se.ma_dvi =="743")
                {
                    AN_HIEN_740();
                }
                // In customer-entry mode, the document name is editable only with permission "Q",
                // and the grid's ma_kh column is always locked.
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
        /// Without permission "Q", this disables the money columns in the grid and their three
        /// checkboxes. In both cases it turns customer-entry mode on.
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
        /// Used for units 740, 741 and 743. It checks four column checkboxes and locks the
        /// cuoc_chinh checkbox so that column's state cannot be changed by the user.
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
        /// Unlocks the column checkboxes. ctu_moi repeats the same list inline, and also clears
        /// dthu.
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
        /// Up and Down compute the neighbouring index from the current active row, clamped to
        /// 0..Count-1, and reload that document. On the first or last row the same document is
        /// loaded again. No check is made for a missing active row.
        /// </summary>
        private void gr_ctu_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                int row_ind = gr_ctu.ActiveRow.Index;
                int row_count = gr_ctu.Rows.Count - 1;
                if (e.KeyCode == Keys.Down)
                {
                    if (row_ind < row_count)
                        row_ind += 1;
                }
                else
                {
                    if (row_ind > 0)
                        row_ind -= 1;
                }
                b_so_id_ctu = gr_ctu.Rows[row_ind].Cells["so_id_ctu"].Value.ToString().Trim();
                CHUYEN_HANG(b_so_id_ctu,"0");
            }
        }

        /// <summary>
        /// Deletes the whole document after a Yes answer. A b_so_id_ctu of "0" means nothing has
        /// been loaded or saved, so it returns without calling the database.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {

            if (MessageBox.Show("Lưu ý: Xóa toàn bộ bưu phẩm trong chứng từ", "Xóa Chứng từ", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {

                try
                {
                    if (b_so_id_ctu == "0")
                        return;
                    DataTable dt = new DataTable();
                    object[] p_value =
                                    {
                                        b_so_id_ctu
                                    };
                    try
                    {
                        // After CPN_CTU_XOA succeeds, the document list is refreshed through P_LKE
                        // and the detail grid emptied. A SQL error shows its message; any other
                        // error shows only a generic text.
                        dbsql.P_GOIHAM(p_value, "CPN_CTU_XOA");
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
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }

            }
            else
            {
            }

        }

        private void ngay_nh_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void ngay_nh_Leave(object sender, EventArgs e)
        {
            // 30000101 is the value treated here as an invalid date. Focus is sent back to the box
            // instead of reloading.
            if (chuyen.CNG_SO(ngay_nh.Text.ToString()) == 30000101)
            {
                MessageBox.Show("loi:ngay khong hop le:loi");
                ngay_nh.Focus();
            }
            else
            {
                P_LKE();
                se.b_dt_dv = dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
                // The local variable shadows the control of the same name, which is why
                // this.ngay_nh is needed to read the text. The date number and 2 are the
                // parameters for BP_MA_KGIA_LKE.
                int ngay_nh = chuyen.CNG_SO(this.ngay_nh.Text);
                se.b_dt_dv_gt = dbsql.Fdt_LKE(new object[] { ngay_nh, 2 }, "BP_MA_KGIA_LKE");
            }
        }

        /// <summary>
        /// The grid's own prompt is replaced by a count-based question. When b_xoa_dong is "K",
        /// every deletion is refused silently.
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
                DialogResult dlr = MessageBox.Show("Bạn muốn bỏ " + e.Rows.Length.ToString() + " bưu phẩm?", "Bỏ bưu phẩm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (DialogResult.No == dlr)
                    e.Cancel = true;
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
        private void ctu_moi()
        {
            b_file_bstt = 0;
            gr_lke.Enabled = true;
            b_id_dong_moi = 10001;
            b_chuyen_hang = "0";
            se.b_dt_sk = null;
            // gr_nhap is given "so_hieu" as its column argument.
            gr_nhap(gr_lke, "so_hieu");
            b_so_id_ctu = "0";
            b_so_id_sdbs = "0";
            chk_ngay.Visible = false;
            chon_cot(dchi, gr_lke);
            chon_cot(cuoc_chinh, gr_lke);
            chon_cot(cuoc_bs, gr_lke);
            chon_cot(cod, gr_lke);// cước COD
            se.se_nsd s_se = se.Fse_KTRA();
            if (s_se.ma_dvi == "380")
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
            if (s_se.ma_dvi == "740" || s_se.ma_dvi =="741" || s_se.ma_dvi == "743")
            {
                AN_HIEN_740();
            }
            // In customer-entry mode the name box is read-only and the ma_kh checkbox is hidden
            // and unchecked. Otherwise an empty name is filled from the current time.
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
                if (ten_ctu.Text.Trim() == "")
                    ten_ctu.Text = DateTime.Now.ToString("MM/dd/HHMMss");
            }
            ngay_nh.Enabled = true;
            ma_bcuoc.Enabled = true;
            tui_so.Enabled = true;
            ma_nt.Enabled = true;
            // Exchange-rate controls appear only for non-VND currencies and show b_tg.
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

            //clear so QL
            try
            {
                se.ket_qua.Rows.Clear();
            }
            catch
            {

            }

            //clear so QL
            try
            {
                se.dv_gt.Rows.Clear();
            }
            catch
            {

            }
            // A blank sending province defaults to the user's kvuc.
            if (tinh_gui.Text.Trim()=="")
            {
                tinh_gui.Text = s_se.kvuc;
            }
        }

        /// <summary>
        /// Ctrl+0 to Ctrl+8 flip the nine column checkboxes, from loai_bp to cuoc_bs. Any key other
        /// than Enter, including these shortcuts, resets b_so_hieu_enter to "0".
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
                }
            }
            if (e.KeyCode != Keys.Enter)
                b_so_hieu_enter = "0";
        }
        /// <summary>
        /// The grid column is found by the checkbox's Name, so the two must share the same key or
        /// the lookup fails. Unchecked means Disabled and checked means AllowEdit. Checking dchi
        /// also unlocks ten_kh, but unchecking dchi leaves ten_kh as it is.
        /// </summary>
        private void chon_cot(Infragistics.Win.UltraWinEditors.UltraCheckEditor chk_col, UltraGrid gr)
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
        private void ma_kh_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(ma_kh, gr_lke);
        }

        /// <summary>
        /// Moves to the next AllowEdit column to the right of the active cell, looking only among
        /// the first b_so_cot columns. Setting i to b_so_cot stops the loop at the first match. For
        /// example, from column 2 with column 3 disabled and column 4 editable, column 4 is
        /// activated. With no match, or when already at or past b_so_cot, xuong_dong runs on
        /// gr_lke.
        /// </summary>
        private void chon_bp(UltraGrid gr)
        {
            int index_act = gr.ActiveCell.Column.Index;
            int kt = 0;
            if (index_act < b_so_cot)
            {
                for (int i = index_act + 1; i < b_so_cot; i++)
                {
                    if (gr.DisplayLayout.Bands[0].Columns[i].CellActivation == Activation.AllowEdit)
                    {
                        kt = 1;
                        gr.ActiveRow.Cells[i].Activate();
                        i = b_so_cot;
                    }
                }
                if (kt == 0)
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
        /// <summary>
        /// Sums each money and weight column over all grid rows with chuyen_int into int totals.
        /// Four of the sums are shown directly, and revenue is shown through chuyen.CH_CSO with a
        /// label prefix.
        /// </summary>
        private void chung_tu_tong(UltraGrid gr)
        {
            int so_dong = gr.Rows.Count;
            int tong_giatri = 0;
            int tong_khoiluong = 0;
            int tong_cuoc1 = 0;
            int tong_bs = 0;
            int tong_vat = 0;
            int p_phi = 0;
            int dthu = 0;
            for (int i = 0; i < so_dong; i++)
            {
                tong_khoiluong += chuyen_int(gr.Rows[i].Cells["kluong"].Value.ToString());
                tong_cuoc1 += chuyen_int(gr.Rows[i].Cells["cuoc_chinh"].Value.ToString());
                tong_bs += chuyen_int(gr.Rows[i].Cells["cuoc_bs"].Value.ToString());
                tong_giatri += chuyen_int(gr.Rows[i].Cells["tong_cuoc"].Value.ToString());
                p_phi += chuyen_int(gr.Rows[i].Cells["p_phi"].Value.ToString());
                tong_vat += chuyen_int(gr.Rows[i].Cells["vat"].Value.ToString());
                dthu += chuyen_int(gr.Rows[i].Cells["dthu"].Value.ToString());
            }
            kl_tong.Text = tong_khoiluong.ToString();
            cc_tong.Text = tong_cuoc1.ToString();
            bs_tong.Text = tong_bs.ToString();
            cuoc_tong.Text = tong_giatri.ToString();
            tong_dthu.Text = "Tổng Doanh Thu:" + chuyen.CH_CSO(dthu.ToString(), 1);
        }
        /// <summary>
        /// Strips every digit 0–9 and returns what remains; for example "AB12C3" gives "ABC", and
        /// an all-digit string gives an empty one.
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
