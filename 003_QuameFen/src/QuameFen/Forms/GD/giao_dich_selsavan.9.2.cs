/*
 * Handles entry of a list of items on the grid gr_lke. ctu_moi resets the form, the se tables and
 * column editability before a new voucher or a file import. Checkboxes, toggled by mouse or by the
 * Ctrl+digit shortcuts, lock or unlock the grid column with the same name through chon_cot.
 * ret_ma_kh_TextChanged writes into the active cell from the se tables b_dt_sk, dv_gt, ket_qua and
 * b_dt_dv_gt, and chung_tu_tong sums the grid's columns into the total boxes.
 */
using System;
using System.Data;
using System.ComponentModel;
using Cthuvien;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Infragistics.Win.UltraWinGrid;
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_selsavan : fnhap
    {
        #region"Khoi tao gia tri ban dau"
        /// <summary>
        /// Re-enables every input control, resets the ids to "0" and nulls or clears the se tables.
        /// It then reapplies column editability from the checkbox states, so any later import or
        /// entry starts from a known state.
        /// </summary>
        private void ctu_moi()
        {
            gr_lke.Enabled = true;
            b_id_dong_moi = 10001;
            // With b_dt_sk null, the weight lookup in ret_ma_kh_TextChanged throws inside its try,
            // and that cell gets "0" until the table is filled again.
            se.b_dt_sk = null;
            gr_nhap(gr_lke, "so_hieu");
            b_so_id_ctu = "0";
            b_so_id_sdbs = "0";
            chk_ngay.Visible = false;
            bill_tong.Text = "";
            // Only these four columns, plus phong for unit "380", are re-synced here; the other
            // columns keep what their checkbox handlers last set.
            chon_cot(dchi, gr_lke);
            chon_cot(cuoc_chinh, gr_lke);
            chon_cot(cuoc_bs, gr_lke);
            chon_cot(cod, gr_lke);
            se.se_nsd b_dt = se.Fse_KTRA();
            if (b_dt.ma_dvi == "380") chon_cot(phong, gr_lke);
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
            if (b_dt.ma_dvi == "520")
            {
                AN_HIEN_520();
            }
            if (b_dt.ma_dvi == "740" || b_dt.ma_dvi == "741")
            {
                AN_HIEN_740();
            }
            // Unchecking ma_kh may run ma_kh_CheckedChanged, which sets the column to NoEdit, so
            // the Disabled assignment is repeated afterwards to keep the column fully locked.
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
                // An empty voucher name gets a default built from the current date and time; a
                // name already typed is kept.
                if (ten_ctu.Text.Trim() == "") ten_ctu.Text = System.DateTime.Now.ToString("MM/dd/HHMMss");
            }
            ngay_nh.Enabled = true;
            ma_bcuoc.Enabled = true;
            tui_so.Enabled = true;
            ma_nt.Enabled = true;
            // The exchange-rate label and box show only for a currency other than "VND", and are
            // then filled from b_tg.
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
            // Each clear sits in its own try/catch, so a failure on one table, for example a null
            // one, neither aborts the reset nor skips the other table.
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
            // The sending province takes the user's kvuc only when it is blank, so a value entered
            // earlier survives later resets.
            if (tinh_gui.Text.Trim() == "")
            {
                tinh_gui.Text = b_dt.kvuc;
            }
        }
        #endregion
        #region "Ham lien quan den form"

        /// <summary>
        /// Ctrl+0 through Ctrl+8 each flip one column checkbox; the grid column changes through
        /// that checkbox's CheckedChanged handler, not here.
        /// </summary>
        private void giao_dich_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Modifiers == Keys.Control)
            {
                switch (e.KeyCode)
                {
                    case Keys.D0:
                        if (loai_bp.Checked) loai_bp.Checked = false;
                        else
                            loai_bp.Checked = true;
                        break;
                    case Keys.D1:
                        if (ma_kh.Checked) ma_kh.Checked = false;
                        else
                            ma_kh.Checked = true;
                        break;
                    case Keys.D2:
                        if (ten_kh.Checked) ten_kh.Checked = false;
                        else
                            ten_kh.Checked = true;
                        break;
                    case Keys.D3:
                        if (dchi.Checked) dchi.Checked = false;
                        else
                            dchi.Checked = true;
                        break;
                    case Keys.D4:
                        if (tinh.Checked) tinh.Checked = false;
                        else
                            tinh.Checked = true;
                        break;
                    case Keys.D5:
                        if (vung_sau.Checked) vung_sau.Checked = false;
                        else
                            vung_sau.Checked = true;
                        break;
                    case Keys.D6:
                        if (kluong.Checked) kluong.Checked = false;
                        else
                            kluong.Checked = true;
                        break;
                    case Keys.D7:
                        if (cuoc_chinh.Checked) cuoc_chinh.Checked = false;
                        else
                            cuoc_chinh.Checked = true;
                        break;
                    case Keys.D8:
                        if (cuoc_bs.Checked) cuoc_bs.Checked = false;
                        else
                            cuoc_bs.Checked = true;
                        break;
                }
            }
            // Any key other than Enter sets b_so_hieu_enter to "0", so the flag only lasts across
            // a run of Enter presses.
            if (e.KeyCode != Keys.Return) b_so_hieu_enter = "0";
            if (e.KeyCode == Keys.Tab)
            { }
        }
        #endregion
        #region "Xu ly voi luoi"
        /// <summary>
        /// The column is looked up by the checkbox's Name, so a checkbox without a matching band-0
        /// column key makes the indexer throw. Checking dchi also unlocks ten_kh, while unchecking
        /// dchi leaves ten_kh as it is.
        /// </summary>
        private void chon_cot(Infragistics.Win.UltraWinEditors.UltraCheckEditor chk_col, UltraGrid gr)
        {
            if (!chk_col.Checked)
            {
                gr.DisplayLayout.Bands[0].Columns[chk_col.Name].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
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
        /// Scans the columns to the right of the active cell, below b_so_cot, and activates the
        /// first AllowEdit one; setting b_col_temp to b_so_cot ends the loop. Example: active
        /// column 2, b_so_cot 6, columns 3 and 5 editable gives column 3. With no hit, or an active
        /// column at or past b_so_cot, xuong_dong is called on gr_lke, whatever grid was passed in.
        /// </summary>
        private void chon_bp(UltraGrid gr)
        {
            int b_col = gr.ActiveCell.Column.Index;
            int i = 0;
            if (b_col < b_so_cot)
            {
                for (int b_col_temp = b_col + 1; b_col_temp < b_so_cot; b_col_temp++)
                {
                    if (gr.DisplayLayout.Bands[0].Columns[b_col_temp].CellActivation == Activation.AllowEdit)
                    {
                        i = 1;
                        gr.ActiveRow.Cells[b_col_temp].Activate();
                        b_col_temp = b_so_cot;
                    }
                }
                if (i == 0) xuong_dong(gr_lke);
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
        /// Adds up seven columns over all rows, each converted by chuyen_int; a null cell Value
        /// throws on ToString. Four sums go to the total boxes, and the revenue sum goes to
        /// tong_dthu after formatting by chuyen.CH_CSO. Inside this method the local dthu hides the
        /// dthu checkbox.
        /// </summary>
        private void chung_tu_tong(UltraGrid gr)
        {
            int a = gr.Rows.Count;
            int tong = 0, b_kl = 0, b_cc = 0, b_bsung = 0, b_pp = 0, b_thue = 0, dthu = 0;
            for (int i = 0; i < a; i++)
            {
                b_kl += chuyen_int(gr.Rows[i].Cells["kluong"].Value.ToString());
                b_cc += chuyen_int(gr.Rows[i].Cells["cuoc_chinh"].Value.ToString());
                b_bsung += chuyen_int(gr.Rows[i].Cells["cuoc_bs"].Value.ToString());
                tong += chuyen_int(gr.Rows[i].Cells["tong_cuoc"].Value.ToString());
                b_pp += chuyen_int(gr.Rows[i].Cells["p_phi"].Value.ToString());
                b_thue += chuyen_int(gr.Rows[i].Cells["vat"].Value.ToString());
                 dthu += chuyen_int(gr.Rows[i].Cells["dthu"].Value.ToString());
            }
            kl_tong.Text = b_kl.ToString();
            cc_tong.Text = b_cc.ToString();
            bs_tong.Text = b_bsung.ToString();
            cuoc_tong.Text = tong.ToString();
            tong_dthu.Text = "Tổng Doanh Thu:"+chuyen.CH_CSO(dthu.ToString(),1);
        }
        /// <summary>
        /// Strips every digit 0–9 and keeps the rest in order, for example "AB12C3" gives "ABC"; an
        /// empty string comes back empty.
        /// </summary>
        private string loc_so(string b_so)
        {
            for (int i = 0; i <= 9; i++)
            {
                b_so = b_so.Replace(i.ToString(), "");
            }
            return b_so;
        }
        /// <summary>
        /// Needs an active cell on gr_lke and acts only on the ma_kh, kluong and vung_sau columns;
        /// the lookup of ActiveCell is not guarded.
        /// </summary>
        private void ret_ma_kh_TextChanged(object sender, EventArgs e)
        {
            string col = gr_lke.ActiveCell.Column.Key;
            se.se_nsd b_dt = se.Fse_KTRA();
            if (col == "ma_kh") gr_lke.ActiveCell.Value = ret_ma_kh.Text;
            else if (col == "kluong")
            {
                // A weight is computed only when the cell is blank or "0": it sums kluong_tt ×
                // so_luong over the b_dt_sk rows whose so_id matches this row. Example: matching
                // rows 200×3 and 50×2 give 700. A parse error or a null table ends the loop and
                // keeps the partial sum.
                if (gr_lke.ActiveCell.Text.Trim() == "0" || gr_lke.ActiveCell.Text.Trim() == "")
                {
                    string id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                    int kl = 0;
                    try
                    {
                        for (int i = 0; i < se.b_dt_sk.Rows.Count; i++)
                        {
                            if (se.b_dt_sk.Rows[i]["so_id"].ToString() == id)
                            {
                                kl += (int.Parse(se.b_dt_sk.Rows[i]["kluong_tt"].ToString()) * int.Parse(se.b_dt_sk.Rows[i]["so_luong"].ToString()));
                            }
                        }
                    }
                    catch { }
                    gr_lke.ActiveCell.Value = kl.ToString();
                }
            }
            else if (col == "vung_sau")
            {
                // First pass: for each dv_gt row, the grid row is found by so_hieu, and only the
                // uppercased vung_sau codes that appear inside b_ma_dv between commas are kept,
                // each with a leading comma. Example: b_ma_dv ",A,B," and cell "a,C,b" give
                // ",A,B".
                string so_hieu;
                try
                {
                    for (int j = 0; j < se.dv_gt.Rows.Count; j++)
                    {
                        so_hieu = se.dv_gt.Rows[j]["so_hieu"].ToString();
                        int b = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu);
                        string[] list = Regex.Split(gr_lke.Rows[b].Cells["vung_sau"].Text.ToUpper().Trim(), ",");
                        string col1 = "";
                        for (int j1 = 0; j1 < list.Length; j1++)
                        {
                            if (b_ma_dv.Contains("," + list[j1] + ",")) col1 += "," + list[j1];
                        }
                        gr_lke.Rows[b].Cells["vung_sau"].Value = col1;
                    }
                    // Second pass: each dv_gt row's ma is appended to its grid row, so a so_hieu
                    // listed twice gets both codes. For unit 520, the matching ten from a copy of
                    // b_dt_dv_gt is also appended to ghi_chu. One exception stops both passes for
                    // all remaining rows.
                    for (int c = 0; c < se.dv_gt.Rows.Count; c++)
                    {
                        so_hieu = se.dv_gt.Rows[c]["so_hieu"].ToString();
                        int a = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu);
                        string giau = se.dv_gt.Rows[c]["ma"].ToString();
                        UltraGridCell tam_c = gr_lke.Rows[a].Cells["vung_sau"];
                        tam_c.Value = tam_c.Value?.ToString() + "," + giau;
                        if (b_dt.ma_dvi == "520")
                        {
                            string TP = gr_lke.Rows[a].Cells["ghi_chu"].Value.ToString();
                            string temp = se.dv_gt.Rows[c]["ma"].ToString();
                            DataTable b_dt_dv_gt = se.b_dt_dv_gt.Copy();
                            int dong = bang.Fi_TIM_ROW(b_dt_dv_gt, "ma", temp);
                            if (dong >= 0)
                            {
                                TP = TP + "," + b_dt_dv_gt.Rows[dong]["ten"].ToString();
                            }
                            gr_lke.Rows[a].Cells["ghi_chu"].Value = TP;
                        }
                    }
                }
                catch
                { }
                try
                {
                    bang.P_DON(ref se.ket_qua, "tien_hd");
                    for (int k = 0; k < se.ket_qua.Rows.Count; k++)
                    {
                        int dong;
                        // With chk_bill_td checked, row k of ket_qua is paired with grid row k by
                        // position instead of by so_hieu.
                        if (!chk_bill_td.Checked)
                        {
                            so_hieu = se.ket_qua.Rows[k]["so_hieu"].ToString();
                            dong = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu);
                        }
                        else
                        {
                            dong = k;
                        }
                        // Any ",COD" already present is removed and one is added back at the end,
                        // then ",," is collapsed, so repeated runs never stack the marker.
                        string bk = gr_lke.Rows[dong].Cells["vung_sau"].Value.ToString().ToUpper().Replace(" ", "").Replace(",COD", ",");
                        bk += ",COD";
                        gr_lke.Rows[dong].Cells["vung_sau"].Value = bk.Replace(",,", ",");
                        string bpt = gr_lke.Rows[dong].Cells["ghi_chu"].Value.ToString();
                        // The text up to and including the first "K" is dropped; with no "K",
                        // IndexOf gives -1, f is 0 and the whole text stays. Example: tien_hd
                        // 250000 and ghi_chu "Thu 100K note" become "Thu 250K note" outside units
                        // 740/741/730/150/550, so a rerun replaces the old amount.
                        int f = bpt.IndexOf("K") + 1;
                        bpt = bpt.Substring(f);
                        if (b_dt.ma_dvi == "740" || b_dt.ma_dvi == "741" || b_dt.ma_dvi == "730")
                        {
                            // Units 740, 741 and 730 write the full amount with no "K", while
                            // units 150 and 550 leave ghi_chu unchanged.
                            gr_lke.Rows[dong].Cells["ghi_chu"].Value = "Thu " + int.Parse(se.ket_qua.Rows[k]["tien_hd"].ToString()).ToString() + bpt;
                        }
                        else
                        {
                            if (b_dt.ma_dvi == "150" || b_dt.ma_dvi == "550")
                            {
                            }
                            else
                            {
                                gr_lke.Rows[dong].Cells["ghi_chu"].Value = "Thu " + (int.Parse(se.ket_qua.Rows[k]["tien_hd"].ToString()) / 1000).ToString() + "K" + bpt;
                            }
                        }
                    }
                }
                catch
                { }
                try
                {
                    // Focus goes back to the vung_sau cell of the row whose so_hieu is
                    // b_act_so_hieu; a missing row is ignored.
                    int b_dong = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", b_act_so_hieu);
                    gr_lke.Rows[b_dong].Cells["vung_sau"].Activate();
                }
                catch
                { }
            }
        }
        private void ret_tinh_TextChanged(object sender, EventArgs e)
        {
            // The text goes into whichever cell is active, whatever its column.
            gr_lke.ActiveCell.Value = ret_tinh.Text;
        }


        private void btn_nhap_file_Click(object sender, EventArgs e)
        {
            // The reset runs first, so the import starts with cleared se tables and a rebuilt
            // grid.
            ctu_moi();
            nhap_file();
        }
        #endregion
    }
}
