/*
 * Prepares and drives a grid-based entry form (gr_lke) for a new document. ctu_moi resets the
 * controls, clears the shared tables se.ket_qua and se.dv_gt, and nulls se.b_dt_sk; each column
 * check box then decides, through chon_cot, whether its same-named grid column can be edited, and
 * Ctrl+digit shortcuts toggle those boxes. ret_ma_kh_TextChanged fills the active cell from helper
 * controls, reading the shared tables to compute weights and to rebuild the vung_sau and ghi_chu
 * cells. chung_tu_tong sums grid columns into the total labels, and the import button calls
 * ctu_moi before nhap_file so an import starts from a reset form.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cthuvien;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_850 : fnhap
    {
        void ctu_moi()
        {
            gr_lke.Enabled = true;
            // With se.b_dt_sk null, the weight lookup in ret_ma_kh_TextChanged throws inside its
            // try, and the cell gets 0 until the table is loaded again.
            b_id_dong_moi = 10001; se.b_dt_sk = null;
            gr_nhap(gr_lke, "so_hieu");
            b_so_id_ctu = "0";
            b_so_id_sdbs = "0";
            chk_ngay.Visible = false;
            // Column edit states are re-derived from the check boxes' current state after gr_nhap
            // has set up the grid.
            chon_cot(dchi, gr_lke);
            chon_cot(cuoc_chinh, gr_lke);
            chon_cot(cuoc_bs, gr_lke);
            chon_cot(cod, gr_lke);
            // The session record's ma_dvi selects the extra per-code setup below, and its kvuc is
            // the default for tinh_gui at the end.
            se.se_nsd b = se.Fse_KTRA();
            if (b.ma_dvi == "380")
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
            dthu.Enabled = true; dthu.Checked = false;
            cod.Enabled = true;
            if (b.ma_dvi == "520") { AN_HIEN_520(); }
            if ((b.ma_dvi == "740") || (b.ma_dvi == "741")) { AN_HIEN_740(); }
            // When b_nhap_kh is "C", the document name is read-only and the ma_kh column is
            // locked; otherwise an empty name is filled from the current time with the pattern
            // shown.
            if (b_nhap_kh == "C")
            {
                ten_ctu.ReadOnly = true;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                ma_kh.Visible = false;
                ma_kh.Checked = false;
                // NoEdit is set again after unchecking ma_kh, so the column stays NoEdit even if a
                // checked-change handler has just set it to Disabled through chon_cot.
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            }
            else
            {
                if (ten_ctu.Text.Trim() == "")
                    ten_ctu.Text = System.DateTime.Now.ToString("MM/dd/HHMMss");
            }
            ngay_nh.Enabled = true;
            ma_bcuoc.Enabled = true;
            tui_so.Enabled = true;
            ma_nt.Enabled = true;
            // The exchange-rate label and box appear only for a currency other than VND, and are
            // then filled from b_tg.
            if (ma_nt.Text == "VND")
            {
                lbl_tg.Visible = false; ty_gia.Visible = false;
            }
            else
            {
                lbl_tg.Visible = true; ty_gia.Visible = true;
                ty_gia.Text = b_tg.ToString();
            }
            // The empty catch lets the reset finish even when the shared table cannot be cleared.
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
            // A province already entered is kept; only a blank one takes the session default.
            if (tinh_gui.Text.Trim() == "")
            {
                tinh_gui.Text = b.kvuc;
            }
        }

        /// <summary>
        /// Ctrl+0 through Ctrl+8 flip one column check box each, and a flip reaches chon_cot
        /// through the matching CheckedChanged handler when that handler is attached.
        /// </summary>
        private void giao_dich_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Modifiers == Keys.Control)
                switch (e.KeyCode)
                {
                    case Keys.D0:
                        if (loai_bp.Checked) { loai_bp.Checked = false; } else { loai_bp.Checked = true; }
                        break;
                    case Keys.D1:
                        if (ma_kh.Checked) { ma_kh.Checked = false; } else { ma_kh.Checked = true; }
                        break;
                    case Keys.D2:
                        if (ten_kh.Checked) { ten_kh.Checked = false; } else { ten_kh.Checked = true; }
                        break;
                    case Keys.D3:
                        if (dchi.Checked) { dchi.Checked = false; } else { dchi.Checked = true; }
                        break;
                    case Keys.D4:
                        if (tinh.Checked) { tinh.Checked = false; } else { tinh.Checked = true; }
                        break;
                    case Keys.D5:
                        if (vung_sau.Checked) { vung_sau.Checked = false; } else { vung_sau.Checked = true; }
                        break;
                    case Keys.D6:
                        if (kluong.Checked) { kluong.Checked = false; } else { kluong.Checked = true; }
                        break;
                    case Keys.D7:
                        if (cuoc_chinh.Checked) { cuoc_chinh.Checked = false; } else { cuoc_chinh.Checked = true; }
                        break;
                    case Keys.D8:
                        if (cuoc_bs.Checked) { cuoc_bs.Checked = false; } else { cuoc_bs.Checked = true; }
                        break;

                }
            // Any key other than Enter resets b_so_hieu_enter to "0".
            if (e.KeyCode != Keys.Return) b_so_hieu_enter = "0";
            if (e.KeyCode == Keys.Tab)
            {
            }
        }
        /// <summary>
        /// Finds the grid column by the check box's Name, so each box must share its name with a
        /// column. Unchecked gives Disabled and checked gives AllowEdit. Checking dchi also opens
        /// ten_kh, but unchecking dchi does not lock ten_kh again.
        /// </summary>
        void chon_cot(Infragistics.Win.UltraWinEditors.UltraCheckEditor chk_col, Infragistics.Win.UltraWinGrid.UltraGrid gr)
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
        /// Moves to the next editable column to the right of the active cell within the first
        /// b_so_cot columns, or calls xuong_dong when there is none. For example, with the active
        /// column 2, b_so_cot 6, column 3 Disabled and column 4 AllowEdit, column 4 is activated.
        /// Setting i to b_so_cot ends the loop after the first match. An active cell is required.
        /// </summary>
        void chon_bp(Infragistics.Win.UltraWinGrid.UltraGrid gr)
        {
            int b_col = gr.ActiveCell.Column.Index;
            int co = 0;
            if ((b_col < b_so_cot))
            {
                for (int i = b_col + 1; i < b_so_cot; i++)
                {
                    if (gr.DisplayLayout.Bands[0].Columns[i].CellActivation == Infragistics.Win.UltraWinGrid.Activation.AllowEdit)
                    {
                        co = 1; gr.ActiveRow.Cells[i].Activate();
                        i = b_so_cot;
                    }
                }
                if (co == 0)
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
        /// Adds each listed column over every row through chuyen_int, then writes the totals; for
        /// example, kluong cells 100 and 250 give kl_tong "350". Every cell Value must be non-null,
        /// since ToString is called on it.
        /// </summary>
        void chung_tu_tong(Infragistics.Win.UltraWinGrid.UltraGrid gr)
        {
            int b_so_dong = gr.Rows.Count;
            int cuoc = 0;
            int b_kl = 0;
            int cuoc_cinh = 0;
            int b_bs = 0;
            int p_phi = 0;
            int v_at = 0;
            int dthu = 0;
            for (int jj = 0; jj < b_so_dong; jj++)
            {
                b_kl = b_kl + chuyen_int(gr.Rows[jj].Cells["kluong"].Value.ToString());
                cuoc_cinh = cuoc_cinh + chuyen_int(gr.Rows[jj].Cells["cuoc_chinh"].Value.ToString());
                b_bs = b_bs + chuyen_int(gr.Rows[jj].Cells["cuoc_bs"].Value.ToString());
                cuoc = cuoc + chuyen_int(gr.Rows[jj].Cells["tong_cuoc"].Value.ToString());
                p_phi = p_phi + chuyen_int(gr.Rows[jj].Cells["p_phi"].Value.ToString());
                v_at = v_at + chuyen_int(gr.Rows[jj].Cells["vat"].Value.ToString());
                dthu = dthu + chuyen_int(gr.Rows[jj].Cells["dthu"].Value.ToString());
            }
            kl_tong.Text = b_kl.ToString();
            cc_tong.Text = cuoc_cinh.ToString();
            bs_tong.Text = b_bs.ToString();
            cuoc_tong.Text = cuoc.ToString();
            tong_dthu.Text = "Tổng Doanh Thu:" + chuyen.CH_CSO(dthu.ToString(), 1);
        }
        /// <summary>
        /// Strips every digit 0–9 and returns what remains, so "AB12C3" becomes "ABC".
        /// </summary>
        string loc_so(string b_so)
        {
            for (int i = 0; i <= 9; i++)
            {
                b_so = b_so.Replace(i.ToString(), "");
            }
            return b_so;
        }



        /// <summary>
        /// Chooses what to write by the active column's key, so an active cell is required.
        /// </summary>
        private void ret_ma_kh_TextChanged(object sender, EventArgs e)
        {
            string b_col = gr_lke.ActiveCell.Column.Key;
            se.se_nsd b = se.Fse_KTRA();
            if (b_col == "ma_kh") { gr_lke.ActiveCell.Value = ret_ma_kh.Text; }
            else if (b_col == "kluong")
            {
                // Weight is filled only when the cell is empty or "0": the sum of kluong ×
                // so_luong over se.b_dt_sk rows whose so_id equals this row's so_id. For example,
                // matching rows (200, 3) and (50, 2) give 700. If a parse fails partway, the sum
                // reached so far is written.
                if ((gr_lke.ActiveCell.Text.Trim() == "0") || (gr_lke.ActiveCell.Text.Trim() == ""))
                {
                    string b_sohieu = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                    int kluong = 0;
                    try
                    {
                        for (int i = 0; i < se.b_dt_sk.Rows.Count; i++)
                        {
                            if (se.b_dt_sk.Rows[i]["so_id"].ToString() == b_sohieu)
                            {
                                kluong = kluong + (int.Parse(se.b_dt_sk.Rows[i]["kluong"].ToString()) * int.Parse(se.b_dt_sk.Rows[i]["so_luong"].ToString()));
                            }
                        }
                    }
                    catch { }
                    gr_lke.ActiveCell.Value = kluong.ToString();
                }
            }
            else if (b_col == "vung_sau")
            {
                // Handled in three guarded passes: filter the existing codes of each row named in
                // se.dv_gt, append that table's codes, then rewrite the COD marker and the amount
                // note from se.ket_qua. An error ends a pass without affecting the others.
                string b_so_hieu;
                try
                {
                    for (int vv = 0; vv < se.dv_gt.Rows.Count; vv++)
                    {
                        b_so_hieu = se.dv_gt.Rows[vv]["so_hieu"].ToString();
                        int kk = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", b_so_hieu);
                        // Keeps only codes found in b_ma_dv as ",code,"; for example "a,COD"
                        // becomes ["A","COD"], and if only ",A," matches, the cell becomes ",A"
                        // with a leading comma.
                        string[] dv_gt_cu = System.Text.RegularExpressions.Regex.Split(gr_lke.Rows[kk].Cells["vung_sau"].Text.ToUpper().Trim(), ",");
                        string dv_gt_new = "";
                        for (int i = 0; i < dv_gt_cu.Length; i++)
                        {
                            if (b_ma_dv.Contains("," + dv_gt_cu[i] + ","))
                                dv_gt_new = dv_gt_new + "," + dv_gt_cu[i];
                        }
                        gr_lke.Rows[kk].Cells["vung_sau"].Value = dv_gt_new;
                    }
                    for (int qq = 0; qq < se.dv_gt.Rows.Count; qq++)
                    {
                        b_so_hieu = se.dv_gt.Rows[qq]["so_hieu"].ToString();
                        int k = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", b_so_hieu);
                        string ma = se.dv_gt.Rows[qq]["ma"].ToString();
                        Infragistics.Win.UltraWinGrid.UltraGridCell ov = gr_lke.Rows[k].Cells["vung_sau"];
                        // Appends, so a row listed under two codes gets both; a null Value becomes
                        // "," plus the code.
                        ov.Value = ov.Value?.ToString() + "," + ma;
                        // For ma_dvi "520", the name of each code, looked up in a copy of
                        // se.b_dt_dv_gt, is also appended to ghi_chu; an unknown code leaves the
                        // note unchanged.
                        if (b.ma_dvi == "520")
                        {
                            string ddv = gr_lke.Rows[k].Cells["ghi_chu"].Value.ToString();
                            string b_ma_dv_gt = se.dv_gt.Rows[qq]["ma"].ToString();
                            DataTable b_dt = se.b_dt_dv_gt.Copy();
                            int i = bang.Fi_TIM_ROW(b_dt, "ma", b_ma_dv_gt);
                            if (i >= 0)
                            {
                                ddv = ddv + "," + b_dt.Rows[i]["ten"].ToString();

                            }
                            gr_lke.Rows[k].Cells["ghi_chu"].Value = ddv;
                        }
                    }
                }
                catch { }
                try
                {
                    // After bang.P_DON on tien_hd, each se.ket_qua row is matched to a grid row by
                    // so_hieu, or by the same position when chk_bill_td is checked.
                    bang.P_DON(ref se.ket_qua, "tien_hd");
                    for (int i = 0; i < se.ket_qua.Rows.Count; i++)
                    {
                        int k = 0;
                        if (chk_bill_td.Checked == false)
                        {
                            b_so_hieu = se.ket_qua.Rows[i]["so_hieu"].ToString();
                            k = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", b_so_hieu);
                        }
                        else
                            k = i;
                        // Ensures exactly one COD at the end: spaces are dropped, ",COD" is cut,
                        // ",COD" is appended, and ",," collapses. For example, ",A,COD,B" becomes
                        // ",A,,B", then ",A,,B,COD", then ",A,B,COD".
                        string ma = gr_lke.Rows[k].Cells["vung_sau"].Value.ToString().ToUpper().Replace(" ", "");
                        ma = ma.Replace(",COD", ",");
                        ma = ma + ",COD";
                        gr_lke.Rows[k].Cells["vung_sau"].Value = ma.Replace(",,", ",");
                        string noi_dung = gr_lke.Rows[k].Cells["ghi_chu"].Value.ToString();
                        // Keeps the note text after the first "K"; with no "K", IndexOf gives -1
                        // and the whole note is kept, so "Thu 150K abc" becomes " abc".
                        int kt = noi_dung.IndexOf("K") + 1;
                        noi_dung = noi_dung.Substring(kt);
                        // Codes 740, 741 and 730 write the full amount, 150 and 550 leave the note
                        // alone, and the rest write thousands with a "K". For example, 150500
                        // becomes "Thu 150K" because integer division truncates.
                        if ((b.ma_dvi == "740") || (b.ma_dvi == "741") || b.ma_dvi == "730")
                        {
                            gr_lke.Rows[k].Cells["ghi_chu"].Value = "Thu " + int.Parse(se.ket_qua.Rows[i]["tien_hd"].ToString()).ToString() + noi_dung;
                        }
                        else if (b.ma_dvi == "150" || b.ma_dvi == "550")
                        {
                        }
                        else
                        { gr_lke.Rows[k].Cells["ghi_chu"].Value = "Thu " + (int.Parse(se.ket_qua.Rows[i]["tien_hd"].ToString()) / 1000).ToString() + "K" + noi_dung; }

                    }
                }
                catch { }
                try
                {
                    // Returns focus to the vung_sau cell of the row with b_act_so_hieu; a failed
                    // lookup is ignored.
                    int k = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", b_act_so_hieu);
                    gr_lke.Rows[k].Cells["vung_sau"].Activate();
                }
                catch { }
            }
        }
        private void ret_tinh_TextChanged(object sender, EventArgs e)
        {
            // Copies the text into whatever cell is active, whatever its column.
            gr_lke.ActiveCell.Value = ret_tinh.Text;
        }

        private void btn_nhap_file_Click(object sender, EventArgs e)
        {
            ctu_moi();
            nhap_file();
        }
    }
}
