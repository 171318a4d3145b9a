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
        /// <summary>
        /// Loads one voucher into the grid and sets which controls are editable. A b_id_ctu of "0"
        /// means the voucher id is taken from the active row of gr_ctu. Any failure, including a
        /// voucher with no rows, ends in the outer catch and shows the full exception text.
        /// </summary>
        private void CHUYEN_HANG(string b_id_ctu, string b_so_id)
        {
            se.se_nsd bf = se.Fse_KTRA();
            se.b_dt_sk = null;
            // Resets the counter for new row ids, as ctu_moi does, so rows added after loading
            // count from 10001 again.
            b_id_dong_moi = 10001;

            b_chuyen_hang = "1";
            HIEN_CHK();
            b_so_id_sdbs = "0";
            b_nhap_kh = lenh.FQL_KTRA("nhap_kh");
            int ngay = chuyen.CNG_SO(ngay_nh.Text);
            // CNG_SO returns the date as a yyyyMMdd integer, so this is a plain numeric date
            // comparison. Vouchers dated before 15 Sep 2014 never use the customer-entry mode,
            // whatever the setting says.
            if (ngay < 20140915) b_nhap_kh = "K";
            if (lenh.FQL_HOI_Q("CPN", "NBO", "M") == "C")
            {
                b_nhap_kh = "K";
            }
            try
            {
                gr_lke.Enabled = true;
                // ActiveRow must exist here; a null active row throws and lands in the outer
                // catch.
                if (b_id_ctu == "0") b_so_id_ctu = gr_ctu.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
                else b_so_id_ctu = b_id_ctu;
                DataSet ta = P_CTU_CT(b_so_id_ctu, b_so_id);
                DataTable db = ta.Tables[0];
                #region cap nhat toan chung
                // The shared tables may not exist yet, so the clears are wrapped and an error is
                // ignored.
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
                // The sorted copy in dt_kqua is not written back to the grid in this method.
                DataTable dt_kqua = ta.Tables[1].Copy();
                bang.P_DON(ref dt_kqua, "so_cod");
                #region "An hien VAT "

                if (db.Rows[0]["vat"].ToString() == "0") chk_vat.Checked = false;
                else chk_vat.Checked = true;

                // For units 170, 171 and 640, VAT is always ticked and locked, overriding the
                // voucher's own vat value.
                if (bf.ma_dvi == "170" || bf.ma_dvi == "171" || bf.ma_dvi == "640")
                {
                    chk_vat.Checked = true;
                    chk_vat.Enabled = false;
                }
                #endregion
                #region hien thi phan hien trang
                // The shared dv_gt is replaced only when the voucher returns detail rows.
                // Otherwise it stays as the empty table cleared above.
                if (ta.Tables[2].Rows.Count > 0) se.dv_gt = ta.Tables[2].Copy();
                #endregion
                string ten = (db.Rows[0]["ten_ctu"].ToString());
                tui_so.Value = chuyen.OBJ_N(db.Rows[0]["tui_so"]);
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
                // ma_nt and gio_nh were read into their controls above, so their columns are
                // dropped before binding to the grid.
                bang.P_BO_COT(ref db, "ma_nt");
                bang.P_BO_COT(ref db, "gio_nh");

                // A copy is taken before ma_tke is dropped, so the pending flag stays available
                // for row colouring below. Row i of the copy matches grid row i because both keep
                // the same order.
                DataTable ma_tke = db.Copy();
                bang.P_BO_COT(ref db, "ma_tke");
                lbl_nsd.Text = "NSD " + chuyen.OBJ_S(db.Rows[0]["nsd"]);
                if (ma_nt.Text == "USD")
                {
                    // Money columns get two decimals for unit 231 and four for everyone else, only
                    // when the currency is USD.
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
                for (int i = 0; i < db.Rows.Count; i++)
                {

                    // Every loaded row starts with ch_ct "0", and stt is renumbered 1..n in the
                    // current row order.
                    db.Rows[i]["ch_ct"] = "0";
                    if (bf.ma_dvi == "190")
                    {
                        db.Rows[i]["ma_kh"] = P_HOI_TEN_TAT(db.Rows[i]["ma_kh"].ToString());
                    }
                    db.Rows[i]["stt"] = i + 1;

                }
                bang.bang_ultra(ref this.ultraDataSource1, db);


                gr_lke.DataSource = this.ultraDataSource1;
                btnchon.Visible = false;
                // Rows with a nonzero ma_tke are pending and are shown in cyan.
                for (int i = 0; i < ma_tke.Rows.Count; i++)
                {
                    if (ma_tke.Rows[i]["ma_tke"].ToString() != "0")
                    {
                        gr_lke.DisplayLayout.Rows[i].CellAppearance.BackColor = Color.Cyan;
                    }
                }
                // The editing setup from gr_sua is applied only when the voucher is not pending
                // ("Treo").
                if (trang_thai.Text != "Treo")
                {
                    gr_sua(gr_lke);
                }

                #endregion
                #region xac dinh bang cuoc
                // A voucher that already holds more than one item keeps its currency and sending
                // unit locked. Only unit 330 may still change tinh_gui. A single-item voucher
                // leaves them all editable.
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
                // A two-character province code marks the voucher as international ("QT"). Any
                // other length marks it as domestic ("TN").
                if (db.Rows[0]["tinh"].ToString().Length == 2)
                {
                    tn_qt.Text = "QT";
                }
                else
                {
                    tn_qt.Text = "TN";
                }
                ma_bcuoc.SelectedValue = db.Rows[0]["bang_cuoc"].ToString();
                // The current unit overrides tinh_gui only when it is set, meaning neither "0" nor
                // blank.
                if (db.Rows[0]["ma_dvi_htai"].ToString().Trim() != "0" && db.Rows[0]["ma_dvi_htai"].ToString().Trim() != "")
                {
                    tinh_gui.Text = db.Rows[0]["ma_dvi_htai"].ToString();
                }

                chung_tu_tong(gr_lke);
                string ngay_chuyen = db.Rows[0]["ngay_ht"].ToString();
                // ngay_ht is stored as yyyyMMdd and the mask expects ddMMyyyy. For example,
                // "20140915" becomes "15092014". A value shorter than 8 characters throws here.
                ngay_nh.Text = ngay_chuyen.Substring(6, 2) + ngay_chuyen.Substring(4, 2) + ngay_chuyen.Substring(0, 4);
                se.b_dt_dv = dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
                // CT_TREO and the per-unit column presets run after binding, so they act on the
                // new grid layout.
                CT_TREO();
                if (bf.ma_dvi == "740" || bf.ma_dvi == "741" || bf.ma_dvi == "743")
                {
                    AN_HIEN_740();
                }
                if (bf.ma_dvi == "802")
                {
                    AN_HIEN_802();
                }
                #region nhap tien
                // In customer-entry mode the customer code in the grid is never editable. The
                // voucher name is editable only with the "Q" right.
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
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// Without the "Q" right, all charge and revenue columns and their checkboxes are locked.
        /// The customer-entry flag is set to "C" in every case.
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
        /// Preset for units 740, 741 and 743. It ticks the partner bill, room, address and COD
        /// columns and locks the main-charge checkbox.
        /// </summary>
        private void AN_HIEN_740()
        {
            bill_dtac.Checked = true;
            phong.Checked = true;
            
            dchi.Checked = true;

            cod.Checked = true;
            cuoc_chinh.Enabled = false;
        }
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
        /// Re-enables every column checkbox before the per-unit presets may lock some of them
        /// again.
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
        private void gr_ctu_KeyDown(object sender, KeyEventArgs e)
        {
            // Up and Down stop at the first and last row, then load the voucher of the row being
            // moved to. ActiveRow must not be null.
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
                CHUYEN_HANG(b_so_id_ctu, "0");
            }
        }
        #endregion
        #region xoa ctu
        /// <summary>
        /// Deletes every item of the current voucher after a Yes answer. Nothing is sent when no
        /// voucher is loaded (id "0"). The voucher list is reloaded and the grid emptied only after
        /// the delete call returns.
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

        private void ngay_nh_Leave(object sender, EventArgs e)
        {
            // CNG_SO returns 30000101 for an unreadable date. In that case focus stays in the
            // field and the lists are not reloaded.
            if (chuyen.CNG_SO(ngay_nh.Text.ToString()) == 30000101)
            {
                MessageBox.Show("loi:" + "ngay khong hop le" + ":loi");
                ngay_nh.Focus();
            }
            else
            {
                P_LKE();

                se.b_dt_dv = dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
                int ngay = chuyen.CNG_SO(ngay_nh.Text);
                // The price list is reloaded for the newly entered date, so charges use the tariff
                // valid on that day.
                se.b_dt_dv_gt = dbsql.Fdt_LKE(new object[] { ngay, 2 }, "BP_MA_KGIA_LKE");
            }
        }

        /// <summary>
        /// Row deletion is blocked outright when b_xoa_dong is "K". Otherwise the user must confirm
        /// with the number of rows, and the grid's own prompt is suppressed.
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
        /// Rows of the voucher list can never be deleted from the grid; whole vouchers are deleted
        /// by button6.
        /// </summary>
        private void gr_ctu_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            e.DisplayPromptMsg = false;
            e.Cancel = true;
        }

        #endregion
        #region ctu_moi
        /// <summary>
        /// Prepares an empty voucher. It resets the row counter and voucher ids and re-applies the
        /// column checkboxes to the grid. Unit 380 also reapplies the room column, and units 740,
        /// 741 and 743 get their preset.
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

            if (bf.ma_dvi == "740" || bf.ma_dvi == "741" || bf.ma_dvi == "743")
            {
                AN_HIEN_740();
            }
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
                // Outside customer-entry mode, a blank voucher name is filled from the current
                // time so it is not left empty.
                if (ten_ctu.Text.Trim() == "") ten_ctu.Text = DateTime.Now.ToString("MM/dd/HHMMss");
            }
            ngay_nh.Enabled = true;
            ma_bcuoc.Enabled = true;
            tui_so.Enabled = true;
            ma_nt.Enabled = true;
            // The exchange rate is shown only for currencies other than VND, taken from b_tg.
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
            // A blank sending unit defaults to the user's region.
            if (tinh_gui.Text.Trim() == "")
            {
                tinh_gui.Text = bf.kvuc;
            }

        }
        #endregion
        #region button key
        private void giao_dich_KeyDown(object sender, KeyEventArgs e)
        {
            #region "nut tat"
            // Ctrl+0 to Ctrl+8 toggle the column checkboxes. Each toggle raises CheckedChanged,
            // which calls chon_cot and updates the grid.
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
            // Any key other than Enter clears b_so_hieu_enter to "0".
            if (e.KeyCode != Keys.Return) b_so_hieu_enter = "0";
        }
        /// <summary>
        /// The checkbox Name must equal a grid column key, or the column lookup throws. Ticking
        /// dchi also unlocks ten_kh, but unticking it leaves ten_kh as it was.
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
        /// Moves to the next editable column to the right in the active row. If there is none, or
        /// the cell is past b_so_cot, it moves down a row with xuong_dong. ActiveCell must not be
        /// null.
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
                        // Setting i past b_so_cot ends the loop at the first editable column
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
        /// Sums the totals over all grid rows as integers, so fractional amounts are cut by
        /// chuyen_int. Revenue is formatted with CH_CSO for the status bar.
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
        /// Strips every digit and keeps the rest; for example, "AB12C" gives "ABC".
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
