/*
 * Drives a grid-based entry form centred on gr_lke. ctu_moi resets shared state, enables the
 * inputs and syncs column editability for a new batch. Checkbox editors whose Name matches a grid
 * column key switch that column between disabled and editable through chon_cot, and Ctrl+digit
 * shortcuts toggle those checkboxes. Companion editors copy their text into the active cell, while
 * the kluong and vung_sau cases compute cell values from the shared tables se.b_dt_sk, se.dv_gt
 * and se.ket_qua. chung_tu_tong writes column sums to the total labels, and btn_nhap_file_Click
 * resets the form with ctu_moi before calling nhap_file.
 */
using System;
using System.Windows.Forms;
using System.Data.OracleClient;
using System.Text.RegularExpressions;
using Cthuvien;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_elrotix : fnhap

    {
        /// <summary>
        /// Prepares the form for a new batch: clears the per-batch fields, re-enables every input
        /// editor and reapplies each checkbox's state to its grid column.
        /// </summary>
        void ctu_moi()
        {
            b_file_bstt = 0;
            gr_lke.Enabled = true;

            b_id_dong_moi = 10001;
            b_chuyen_hang = "0";
            // With b_dt_sk set to null, the kluong branch of ret_ma_kh_TextChanged throws inside
            // its try and writes 0 until the table is loaded again.
            se.b_dt_sk = null;
            gr_nhap(gr_lke, "so_hieu");
            b_so_id_ctu = "0";
            b_so_id_sdbs = "0";
            chk_ngay.Visible = false;
            // chon_cot is applied to only these four columns (plus phong when ma_dvi is "380").
            // The other columns keep whatever activation they already had.
            chon_cot(dchi, gr_lke);
            chon_cot(cuoc_chinh, gr_lke);
            chon_cot(cuoc_bs, gr_lke);
            chon_cot(cod, gr_lke);
            se.se_nsd GD = se.Fse_KTRA();
            if (GD.ma_dvi == "380") { chon_cot(phong, gr_lke); }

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
            so_kien.Enabled = true;

            if (GD.ma_dvi == "740" || GD.ma_dvi == "741" || GD.ma_dvi == "743")
            {
                AN_HIEN_740();
            }
            // When b_nhap_kh is "C", ten_ctu becomes read-only and the ma_kh checkbox is hidden
            // and unchecked, so its column cannot be edited. Otherwise an empty ten_ctu gets a
            // text built from the current time.
            if (b_nhap_kh == "C")
            {
                ((UltraCombo)ten_ctu).ReadOnly = true;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit;
                ma_kh.Visible = false; ma_kh.Checked = false;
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
            // The exchange-rate label and box appear only for currencies other than VND, and b_tg
            // fills the box.
            if (ma_nt.Text == "VND")
            {
                lbl_tg.Visible = false; ty_gia.Visible = false;
            }
            else
            {
                lbl_tg.Visible = true; ty_gia.Visible = true;
                ty_gia.Text = b_tg.ToString();
            }
            // Each Clear is wrapped separately so that a missing table cannot stop the rest of the
            // reset.
            try{se.ket_qua.Rows.Clear();}catch{}
            try{ se.dv_gt.Rows.Clear();}catch{}
            // The sending province defaults to the user's kvuc only when it is blank, so a value
            // the user already entered survives a new batch.
            if (tinh_gui.Text.Trim() == "")
            { tinh_gui.Text = GD.kvuc; }
        }
        /// <summary>
        /// Ctrl+0 through Ctrl+8 each flip one column checkbox: 0 loai_bp, 1 ma_kh, 2 ten_kh, 3
        /// dchi, 4 tinh, 5 vung_sau, 6 kluong, 7 cuoc_chinh, 8 cuoc_bs. Other Ctrl combinations do
        /// nothing.
        /// </summary>
        private void giao_dich_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Modifiers == System.Windows.Forms.Keys.Control)
            {
                switch (e.KeyCode)
                {
                    case System.Windows.Forms.Keys.D0:
                        if (loai_bp.Checked == true)
                            loai_bp.Checked = false;
                        else
                            loai_bp.Checked = true;
                        break;
                    case System.Windows.Forms.Keys.D1:
                        if (ma_kh.Checked == true)
                            ma_kh.Checked = false;
                        else
                            ma_kh.Checked = true;
                        break;
                    case System.Windows.Forms.Keys.D2:
                        if (ten_kh.Checked == true)
                            ten_kh.Checked = false;
                        else
                            ten_kh.Checked = true;
                        break;
                    case System.Windows.Forms.Keys.D3:
                        if (dchi.Checked == true)
                            dchi.Checked = false;
                        else
                            dchi.Checked = true;
                        break;
                    case System.Windows.Forms.Keys.D4:
                        if (tinh.Checked == true)
                            tinh.Checked = false;
                        else
                            tinh.Checked = true;
                        break;
                    case System.Windows.Forms.Keys.D5:
                        if (vung_sau.Checked == true)
                            vung_sau.Checked = false;
                        else
                            vung_sau.Checked = true;
                        break;
                    case System.Windows.Forms.Keys.D6:
                        if (kluong.Checked == true)
                            kluong.Checked = false;
                        else
                            kluong.Checked = true;
                        break;
                    case System.Windows.Forms.Keys.D7:
                        if (cuoc_chinh.Checked == true)
                            cuoc_chinh.Checked = false;
                        else
                            cuoc_chinh.Checked = true;
                        break;
                    case System.Windows.Forms.Keys.D8:
                        if (cuoc_bs.Checked == true)
                            cuoc_bs.Checked = false;
                        else
                            cuoc_bs.Checked = true;
                        break;
                    default:
                        break;
                }
            }
            // This runs for every key, with or without Ctrl. Any key other than Enter resets
            // b_so_hieu_enter to "0".
            if (e.KeyCode!= System.Windows.Forms.Keys.Return) b_so_hieu_enter = "0";
        }
        /// <summary>
        /// The checkbox's Name is used as the column key. Unchecked disables the column and checked
        /// makes it editable. Checking dchi also makes ten_kh editable, but unchecking dchi leaves
        /// ten_kh unchanged.
        /// </summary>
        void chon_cot(UltraCheckEditor chk_col, Infragistics.Win.UltraWinGrid.UltraGrid gr)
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
        /// Moves focus to the first editable column to the right of the active cell in the same
        /// row, looking only below index b_so_cot. For example, with the active cell at index 3,
        /// b_so_cot 8 and column 5 the first AllowEdit column after it, column 5 is activated. If
        /// nothing qualifies, or the active index is already at or beyond b_so_cot,
        /// xuong_dong(gr_lke) runs instead.
        /// </summary>
        void chon_bp(UltraGrid gr)
        {
            int i_cot = gr.ActiveCell.Column.Index;
            int b_dem = 0;
            if (i_cot < b_so_cot)
            {
                for (int i = i_cot + 1; i < b_so_cot; i++)
                {
                    if (gr.DisplayLayout.Bands[0].Columns[i].CellActivation == Activation.AllowEdit)
                    {
                        b_dem = 1;
                        gr.ActiveRow.Cells[i].Activate();
                        // Setting i to b_so_cot ends the scan after the first match.
                        i = b_so_cot;
                    }

                }
                if (b_dem == 0)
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
        /// Sums each numeric column over all grid rows using chuyen_int and shows weight, main
        /// charge, extra charge, total charge and revenue in the total controls. Each summed cell
        /// needs a non-null Value, because ToString is called on it directly.
        /// </summary>
        void chung_tu_tong(UltraGrid gr)
        {
            int n_dong = gr.Rows.Count;
            int so_cuoc = 0, so_kluong = 0, so_cc = 0, so_bs = 0, so_pp = 0, so_vat = 0, so_dthu = 0;
            for (int i = 0; i < n_dong; i++)
            {
                so_kluong += chuyen_int(gr.Rows[i].Cells["kluong"].Value.ToString());
                so_cc += chuyen_int(gr.Rows[i].Cells["cuoc_chinh"].Value.ToString());
                so_bs += chuyen_int(gr.Rows[i].Cells["cuoc_bs"].Value.ToString());
                so_cuoc += chuyen_int(gr.Rows[i].Cells["tong_cuoc"].Value.ToString());
                so_pp += chuyen_int(gr.Rows[i].Cells["p_phi"].Value.ToString());
                so_vat += chuyen_int(gr.Rows[i].Cells["vat"].Value.ToString());
                so_dthu += chuyen_int(gr.Rows[i].Cells["dthu"].Value.ToString());
            }
            kl_tong.Text = so_kluong.ToString();
            cc_tong.Text = so_cc.ToString();
            bs_tong.Text = so_bs.ToString();
            cuoc_tong.Text = so_cuoc.ToString();
            tong_dthu.Text = "Tổng Doanh Thu:"+ chuyen.CH_CSO(so_dthu.ToString(), 1);
        }
        /// <summary>
        /// Removes every digit 0–9 and keeps the other characters in order, so "AB12C3" becomes
        /// "ABC".
        /// </summary>
        string loc_so(string b_so)
        {
            for (int ms_so = 0; ms_so <= 9; ms_so++)
            {
                b_so = b_so.Replace(ms_so.ToString(), "");
            }
            return b_so;
        }

        /// <summary>
        /// Acts according to the active column's key. ma_kh copies the editor text into the cell,
        /// kluong fills a blank or zero weight from the detail table, and vung_sau rebuilds the
        /// area codes and COD notes for many rows.
        /// </summary>
        private void ret_ma_kh_TextChanged(object sender, EventArgs e)
        {
            string ten_cot = gr_lke.ActiveCell.Column.Key;
            se.se_nsd GD = se.Fse_KTRA();
            if (ten_cot == "ma_kh")
                gr_lke.ActiveCell.Value = ret_ma_kh.Text;
            else if( ten_cot == "kluong")
            {
                // Only a weight of "0" or blank is replaced. The new value is the sum of kluong ×
                // so_luong over the b_dt_sk rows whose so_id matches this row; for example, rows
                // 2×3 and 5×1 give 11.
                if(gr_lke.ActiveCell.Text.Trim()=="0" || gr_lke.ActiveCell.Text.Trim() == "")
                {
                    string b_so_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                    int s_tong_kl = 0;
                    // If b_dt_sk is null or a value fails int.Parse, the loop stops and the
                    // partial sum (possibly 0) is still written.
                    try
                    {
                        for (int i_dong=0;i_dong< se.b_dt_sk.Rows.Count; i_dong++)
                        {
                            if(se.b_dt_sk.Rows[i_dong]["so_id"].ToString()== b_so_id)
                            {
                                s_tong_kl += int.Parse(se.b_dt_sk.Rows[i_dong]["kluong"].ToString()) * int.Parse(se.b_dt_sk.Rows[i_dong]["so_luong"].ToString());
                            }
                        }
                    }
                    catch
                    {

                    }
                    gr_lke.ActiveCell.Value = s_tong_kl.ToString();
                }

            }
            else if (ten_cot == "vung_sau")
            {
                try
                {
                    // First pass: for each dv_gt row, the matching grid row's vung_sau is
                    // uppercased, split on commas and reduced to the codes found in b_ma_dv as
                    // ",code,". For example, with b_ma_dv ",A,B," the text "a,c" becomes ",A".
                    for (int i_dong = 0; i_dong < se.dv_gt.Rows.Count; i_dong++)
                    {
                        string set_so_hieu = se.dv_gt.Rows[i_dong]["so_hieu"].ToString();
                        int i_row = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", set_so_hieu);
                        string[] vart = Regex.Split(gr_lke.Rows[i_row].Cells["vung_sau"].Text.ToUpper().Trim(), ",");
                        string set_vung_sau = "";
                        for (int i_arr = 0; i_arr < vart.Length; i_arr++)
                        {
                            if (b_ma_dv.Contains("," + vart[i_arr] + ","))
                                set_vung_sau += "," + vart[i_arr];
                        }
                        gr_lke.Rows[i_row].Cells["vung_sau"].Value = set_vung_sau;
                    }
                    // Second pass: runs only after every row has been filtered, so the ",ma" codes
                    // appended from dv_gt are not removed by the filter above.
                    for (int i_dong = 0; i_dong < se.dv_gt.Rows.Count; i_dong++)
                    {
                        string set_so_hieu = se.dv_gt.Rows[i_dong]["so_hieu"].ToString();
                        int i_row = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", set_so_hieu);
                        string gian_tiep = se.dv_gt.Rows[i_dong]["ma"].ToString();
                        UltraGridCell cell_vsau = gr_lke.Rows[i_row].Cells["vung_sau"];
                        cell_vsau.Value = cell_vsau.Value?.ToString() + "," + gian_tiep;
                    }

                }
                catch
                {
                }
                // One exception anywhere in the two passes skips all their remaining rows, and
                // this block still runs afterwards.
                try
                {
                    bang.P_DON(ref se.ket_qua, "tien_hd");
                    for (int i_dong = 0; i_dong < se.ket_qua.Rows.Count; i_dong++)
                    {
                        int i_row;
                        // When chk_bill_td is unchecked, grid rows are found by so_hieu. When it
                        // is checked, ket_qua row i goes to grid row i, so the two must be in the
                        // same order.
                        if (chk_bill_td.Checked == false)
                        {
                            string set_so_hieu = se.ket_qua.Rows[i_dong]["so_hieu"].ToString();
                            i_row = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", set_so_hieu);
                        }
                        else
                            i_row = i_dong;
                        // Removes spaces and any existing ",COD", appends ",COD" once, then
                        // collapses doubled commas, so ",A,COD" ends up as ",A,COD" again rather
                        // than repeating the code.
                        string b_vung_sau = gr_lke.Rows[i_row].Cells["vung_sau"].Value.ToString().ToUpper().Replace(" ", "").Replace(",COD", ",");
                        b_vung_sau += ",COD";
                        gr_lke.Rows[i_row].Cells["vung_sau"].Value = b_vung_sau.Replace(",,", ",");
                        string txt_gchu = gr_lke.Rows[i_row].Cells["ghi_chu"].Value.ToString();
                        // Keeps the text after the first "K". With no "K", IndexOf gives -1, so
                        // the whole note is kept.
                        int pos_k = txt_gchu.IndexOf("K")+1;
                        txt_gchu = txt_gchu.Substring(pos_k);
                        // Which "Thu" prefix is written depends on ma_dvi: the full amount for
                        // 740/741/743/730, the full amount plus a space for 210, no change for
                        // 150/550, and thousands with "K" for every other code. For example,
                        // tien_hd 25000 with the note "Thu 20K abc" becomes "Thu 25K abc", and
                        // integer division turns 25500 into 25.
                        if (GD.ma_dvi == "740" || GD.ma_dvi == "741" || GD.ma_dvi == "743" || GD.ma_dvi == "730")
                        {
                            gr_lke.Rows[i_row].Cells["ghi_chu"].Value = "Thu "+int.Parse(se.ket_qua.Rows[i_dong]["tien_hd"].ToString()).ToString() + txt_gchu;
                        }
                        else if (GD.ma_dvi == "150" || GD.ma_dvi == "550")
                        { }
                        else if (GD.ma_dvi == "210")
                        {
                            gr_lke.Rows[i_row].Cells["ghi_chu"].Value = "Thu " + int.Parse(se.ket_qua.Rows[i_dong]["tien_hd"].ToString()).ToString() + " " + txt_gchu;
                        }
                        else
                        {
                            gr_lke.Rows[i_row].Cells["ghi_chu"].Value = "Thu " + (int.Parse(se.ket_qua.Rows[i_dong]["tien_hd"].ToString()) / 1000).ToString() + "K" + txt_gchu;
                        }
                    }

                }
                catch
                {
                }
                try
                {
                    // Puts focus back on the vung_sau cell of the row whose so_hieu equals
                    // b_act_so_hieu, ignoring any failure to find it.
                    int i_row = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", b_act_so_hieu);
                    gr_lke.Rows[i_row].Cells["vung_sau"].Activate();
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Copies the text into the active cell whatever its column is.
        /// </summary>
        private void ret_tinh_TextChanged(object sender, EventArgs e)
        {
            gr_lke.ActiveCell.Value = ret_tinh.Text;
        }

        /// <summary>
        /// b_nhap_file is set to 1 before ctu_moi runs, and the form is fully reset before
        /// nhap_file loads the data.
        /// </summary>
        private void btn_nhap_file_Click(object sender, EventArgs e)
        {
            b_nhap_file = 1;
            ctu_moi();
            b_file_bstt = 0;
            nhap_file();
        }
    }
}
