/*
 * Handles the item-entry grid of a postal transaction form: it confirms or blocks row deletion,
 * resets the form for a new document, and turns Ctrl+digit keys into check-box toggles. Each
 * column check box decides whether its grid column can be edited, through chon_cot. ctu_moi calls
 * chon_cot with the current check-box states, re-enables the input controls, applies unit-specific
 * layouts for the user's unit code, and clears the shared se result tables. Flags held on the
 * form, such as b_xoa_dong, b_nhap_kh and b_so_hieu_enter, steer these handlers.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Cthuvien;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_ad_moi : fnhap
    {
        #region Su_kien
        /// <summary>
        /// Replaces the grid's built-in delete prompt with a custom one: if b_xoa_dong is "K" the
        /// delete is silently cancelled; otherwise the user confirms with a count, e.g. deleting 3
        /// rows asks "Bạn muốn bỏ 3 bưu phẩm?", and answering No cancels.
        /// </summary>
        private void gr_lke_BeforeRowsDeleted(object sender, Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventArgs e)
        {
            e.DisplayPromptMsg = false;
            if (b_xoa_dong == "K")
            {
                e.Cancel = true;
                return;
            }
            e.Cancel = false;
            DialogResult dr=MessageBox.Show("Bạn muốn bỏ " + e.Rows.Length.ToString() + " bưu phẩm?", "Bỏ bưu phẩm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (DialogResult.No == dr) e.Cancel = true;
        }
        /// <summary>
        /// Rows in gr_ctu can never be deleted through the grid, and no prompt is shown.
        /// </summary>
        private void gr_ctu_BeforeRowsDeleted(object sender, Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventArgs e)
        {
            e.DisplayPromptMsg = false;
            e.Cancel = true;
        }
        /// <summary>
        /// Puts the form into new-document state: it resets the document ids to "0", re-applies the
        /// column editability from the check boxes, unlocks the header fields and clears the
        /// session result tables.
        /// </summary>
        void ctu_moi()
        {
            gr_lke.Enabled = true;
            b_id_dong_moi = 10001;
            se.b_dt_sk = null;
            gr_nhap(gr_lke, "so_hieu");
            b_so_id_ctu = "0";
            b_so_id_sdbs = "0";
            chk_ngay.Visible = false;
            // Applies each check box's current state, so a column stays disabled if its box was
            // left unchecked.
            chon_cot(this.dchi, this.gr_lke);
            chon_cot(this.cuoc_chinh, this.gr_lke);
            chon_cot(this.cuoc_bs, this.gr_lke);
            chon_cot(this.cod, this.gr_lke);
            chon_cot(this.ten, this.gr_lke);
            se.se_nsd nsd_t = se.Fse_KTRA();
            // The phong column is only re-evaluated for unit "380"; for other units it keeps its
            // current activation.
            if (nsd_t.ma_dvi == "380" )
            {
                chon_cot(this.phong, this.gr_lke);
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
            dthu.Enabled = true; dthu.Checked = false;
            cod.Enabled = true;
            dien_thoai.Enabled = true;
            ten.Enabled = true;
            if (nsd_t.ma_dvi == "520")
            {
                AN_HIEN_520();
            }
            if (nsd_t.ma_dvi == "740" || nsd_t.ma_dvi == "741")
            {
                AN_HIEN_740();
            }
            // When b_nhap_kh is "C" the customer is already known, so the ma_kh column is locked
            // and its check box is hidden and unchecked. Otherwise an empty document name is
            // filled with a month/day/time stamp.
            if (b_nhap_kh == "C")
            {
                // Đã biết chúng tu
                ten_ctu.ReadOnly = true;
                this.gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit;
                ma_kh.Visible = false;
                ma_kh.Checked = false;
                this.gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit;
            }
            else
            {
                // Chua biết chúng tu
                if (ten_ctu.Text.Trim() == "") ten_ctu.Text = DateTime.Now.ToString("MM/dd/HHmmss");
            }
            gr_sua(gr_lke);
            CT_TREO();
            ngay_nh.Enabled = true;
            ma_bcuoc.Enabled = true;
            tui_so.Enabled = true;
            ma_nt.Enabled = true;
            // The exchange-rate field only appears for a non-VND currency, and is then filled from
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
            // The empty catch lets the reset go on if clearing fails, for example when se.ket_qua
            // is null.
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
            // Tỉnh nơi gửi
            if (tinh_gui.Text.Trim() == "")
            {
                // The sending province defaults to the logged-in user's kvuc only when the field
                // is empty, so an entered value is kept.
                tinh_gui.Text = nsd_t.kvuc;
            }
        }
        /// <summary>
        /// With Ctrl held, digits 0 to 8 flip the check boxes in the order loai_bp, ma_kh, ten_kh,
        /// dchi, tinh, vung_sau, kluong, cuoc_chinh, cuoc_bs; other digits do nothing.
        /// </summary>
        private void giao_dich_KeyDown(object sender, KeyEventArgs e)
        {
            // Check nhanh 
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
                    default:
                        break;
                }
            }
            // Any key other than Enter resets b_so_hieu_enter to "0", so its value lasts only
            // until the next key that is not Enter.
            if (e.KeyCode != Keys.Enter) b_so_hieu_enter = "0";
            if (e.KeyCode==Keys.Tab)
            {
            }
        }
        /// <summary>
        /// Maps a check box to the band-0 column with the same Name: unchecked makes the column
        /// Disabled, checked makes it AllowEdit. The box named "ten" controls the "ten_kh" column,
        /// so it and the ten_kh box act on the same column. A Name with no matching column key
        /// would fail at the Columns lookup.
        /// </summary>
        private void chon_cot(Infragistics.Win.UltraWinEditors.UltraCheckEditor chk_col, Infragistics.Win.UltraWinGrid.UltraGrid gr)
        {
            if (chk_col.Checked == false)
            {
                if (chk_col.Name == "ten")
                {
                    gr.DisplayLayout.Bands[0].Columns["ten_kh"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                }
                else
                {
                    gr.DisplayLayout.Bands[0].Columns[chk_col.Name].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                }
                return;
            }
            if (chk_col.Name == "ten")
            {
                gr.DisplayLayout.Bands[0].Columns["ten_kh"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            }
            else
            {
                gr.DisplayLayout.Bands[0].Columns[chk_col.Name].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                
            }
        }
        /// <summary>
        /// Each CheckedChanged handler below passes its own check box to chon_cot, so toggling a
        /// box, by mouse or by Ctrl+digit, updates its column at once.
        /// </summary>
        private void ma_kh_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(ma_kh, gr_lke);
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
        #region Ham_ho_tro
        /// <summary>
        /// Removes every digit 0 to 9 and returns the remaining characters, e.g. "EA123VN" becomes
        /// "EAVN"; a string made only of digits returns "".
        /// </summary>
        private string loc_so(string b_so)
        {
            for (int i = 0; i <= 9; i++)
            {
                b_so = b_so.Replace(i.ToString(), "");
            }
            return b_so;
        }
        #endregion



    }
}
