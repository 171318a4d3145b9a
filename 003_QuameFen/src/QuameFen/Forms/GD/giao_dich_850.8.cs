/*
 * Drives a data-entry grid, gr_lke, where each row is one item keyed by so_hieu. Check boxes named
 * after grid columns decide which columns can be edited, and Ctrl+0 to Ctrl+8 toggle those boxes.
 * ctu_moi resets the form for a new document and must run before nhap_file. The shared tables
 * se.b_dt_sk, se.dv_gt and se.ket_qua feed the weight, service-code and COD-note updates in
 * ret_ma_kh_TextChanged. chung_tu_tong sums the grid columns into the total labels, and a few
 * ma_dvi values switch on their own layouts and note formats.
 */
using Cthuvien;
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using System.Windows.Forms;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_850 : Cthuvien.fnhap
    {
        /// <summary>
        /// Resets the form for a new document: ids go back to their start values, se.b_dt_sk is
        /// dropped, inputs are re-enabled and per-unit layouts are applied. Only dchi, cuoc_chinh,
        /// cuoc_bs, cod and, for ma_dvi 380, phong are re-applied to the grid here. The other
        /// columns keep whatever activation they last had.
        /// </summary>
        private void ctu_moi()
        {
            gr_lke.Enabled = true;
            b_id_dong_moi = 10001;
            // Once this is null, a weight lookup in ret_ma_kh_TextChanged throws inside its try,
            // and the weight cell gets 0.
            se.b_dt_sk = null;
            gr_nhap(gr_lke, "so_hieu");
            b_so_id_ctu = "0";
            b_so_id_sdbs = "0";
            chk_ngay.Visible = false;
            chon_cot(dchi, gr_lke);
            chon_cot(cuoc_chinh, gr_lke);
            chon_cot(cuoc_bs, gr_lke);
            chon_cot(cod, gr_lke);
            se.se_nsd a = se.Fse_KTRA();
            if (a.ma_dvi == "380")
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
            if (a.ma_dvi == "520")
            {
                AN_HIEN_520();
            }
            if (a.ma_dvi == "740" || a.ma_dvi == "741")
            {
                AN_HIEN_740();
            }
            // The ma_kh column is set to NoEdit both before and after the box is unchecked. If the
            // ma_kh CheckedChanged handler runs on that uncheck, chon_cot sets Disabled, and the
            // second assignment is the one that stays.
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
                // Fills ten_ctu from the current time only when it is blank, so a name the user
                // typed is kept.
                if (ten_ctu.Text.Trim() == "") ten_ctu.Text = DateTime.Now.ToString("MM/dd/HHMMss");
            }
            ngay_nh.Enabled = true;
            ma_bcuoc.Enabled = true;
            tui_so.Enabled = true;
            ma_nt.Enabled = true;
            // Any currency other than VND shows the rate field and fills it from b_tg.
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
            // Each clear sits in its own try, so a null or failing table does not stop the rest of
            // the reset.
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
            // Fills the sending area from the user's kvuc only when it is blank.
            if (tinh_gui.Text.Trim() == "")
            {
                tinh_gui.Text = a.kvuc;
            }
        }
        /// <summary>
        /// Ctrl plus a digit flips one check box. The _CheckedChanged handlers below then pass that
        /// box to chon_cot, which changes its grid column.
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
            // Any key other than Return clears b_so_hieu_enter back to "0".
            if (e.KeyCode != Keys.Return) b_so_hieu_enter = "0";
            if (e.KeyCode == Keys.Tab)
            {
            }
        }
        /// <summary>
        /// Finds the column whose key equals the check box's Name, so renaming a box or a column
        /// breaks this lookup. Unchecked gives Disabled and checked gives AllowEdit. Checking dchi
        /// also makes ten_kh editable, but unchecking dchi leaves ten_kh as it was.
        /// </summary>
        private void chon_cot(Infragistics.Win.UltraWinEditors.UltraCheckEditor chk_col, Infragistics.Win.UltraWinGrid.UltraGrid gr)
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
        /// Moves to the next AllowEdit column to the right of the active cell, looking only at
        /// indexes below b_so_cot. Example: active index 2, b_so_cot 6, column 3 Disabled and
        /// column 4 AllowEdit, so cell 4 is activated. If nothing is found, or the active index is
        /// already at or past b_so_cot, it calls xuong_dong on gr_lke, whatever grid was passed in.
        /// </summary>
        private void chon_bp(Infragistics.Win.UltraWinGrid.UltraGrid gr)
        {
            int a = gr.ActiveCell.Column.Index;
            int y = 0;
            if (a < b_so_cot)
            {
                for (int b = +(a + 1); b < b_so_cot; b++)
                {
                    if (gr.DisplayLayout.Bands[0].Columns[b].CellActivation == Infragistics.Win.UltraWinGrid.Activation.AllowEdit)
                    {
                        y = 1;
                        gr.ActiveRow.Cells[b].Activate();
                        // Setting b to b_so_cot ends the loop at the first editable column.
                        b = b_so_cot;
                    }
                }
                if (y == 0) xuong_dong(gr_lke);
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
        /// <summary>
        /// Ctrl+Enter jumps into the grid at its first row's first cell, so the grid must have at
        /// least one row.
        /// </summary>
        private void ma_bcuoc_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.Modifiers == Keys.Control) && (e.KeyCode == Keys.Return))
            {
                gr_lke.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                gr_lke.ActiveCell = gr_lke.Rows[0].Cells[0];
                gr_lke.Focus();
            }
        }
        private void ten_ctu_KeyDown(object sender, KeyEventArgs e)
        {
        }
        /// <summary>
        /// Adds up each numeric column over every row through chuyen_int and writes the sums to the
        /// total labels. Every summed cell must hold a non-null Value, because ToString is called
        /// on it directly.
        /// </summary>
        private void chung_tu_tong(Infragistics.Win.UltraWinGrid.UltraGrid gr)
        {
            int a_so_dong = gr.Rows.Count;
            int Ftong_cuoc = 0, Fcuoc_chinh = 0, Fcuoc_bs = 0, Fkluong = 0, Fp_phi = 0, Fvat = 0, Fdthu = 0;
            for (int i = 0; i < a_so_dong; i++)
            {
                Fkluong = Fkluong + chuyen_int(gr.Rows[i].Cells["kluong"].Value.ToString());
                Fcuoc_chinh = Fcuoc_chinh + chuyen_int(gr.Rows[i].Cells["cuoc_chinh"].Value.ToString());
                Fcuoc_bs = Fcuoc_bs + chuyen_int(gr.Rows[i].Cells["cuoc_bs"].Value.ToString());
                Ftong_cuoc = +Ftong_cuoc + chuyen_int(gr.Rows[i].Cells["tong_cuoc"].Value.ToString());
                Fp_phi = Fp_phi + chuyen_int(gr.Rows[i].Cells["p_phi"].Value.ToString());
                Fvat = Fvat + chuyen_int(gr.Rows[i].Cells["vat"].Value.ToString());
                Fdthu = Fdthu + chuyen_int(gr.Rows[i].Cells["dthu"].Value.ToString());
            }
            kl_tong.Text = Fkluong.ToString();
            cc_tong.Text = Fcuoc_chinh.ToString();
            bs_tong.Text = Fcuoc_bs.ToString();
            cuoc_tong.Text = Ftong_cuoc.ToString();
            tong_dthu.Text = "Tổng Doanh Thu:" + chuyen.CH_CSO(Fdthu.ToString(), 1);
        }
        /// <summary>
        /// Returns the string with every digit 0 to 9 removed. Example: "AB12C3" gives "ABC", and
        /// an all-digit string gives "".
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
        /// Acts on whichever grid column is active, so it needs an active cell. For ma_kh it copies
        /// the text. For kluong and vung_sau it fills values from the shared se tables. Each try
        /// block swallows its errors, so a failure partway leaves the remaining rows untouched.
        /// </summary>
        private void ret_ma_kh_TextChanged(object sender, EventArgs e)
        {

            string a_key;
            a_key = gr_lke.ActiveCell.Column.Key;
            se.se_nsd a = se.Fse_KTRA();
            if (a_key == "ma_kh") gr_lke.ActiveCell.Value = ret_ma_kh.Text;
            else if (a_key == "kluong")
            {
                // Only a blank or "0" weight is replaced, so a typed weight is kept. The weight is
                // the sum of kluong times so_luong over the se.b_dt_sk rows with the same so_id.
                // Example: rows 200×3 and 50×2 give 700.
                if (gr_lke.ActiveCell.Text.Trim() == "0" || gr_lke.ActiveCell.Text.Trim() == "")
                {
                    string so_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                    int kluong = 0;
                    try
                    {
                        for (int i = 0; i < se.b_dt_sk.Rows.Count; i++)
                        {
                            if (se.b_dt_sk.Rows[i]["so_id"].ToString() == so_id)
                            {
                                kluong = kluong + int.Parse(se.b_dt_sk.Rows[i]["kluong"].ToString()) * int.Parse(se.b_dt_sk.Rows[i]["so_luong"].ToString());
                            }
                        }
                    }
                    catch { }
                    gr_lke.ActiveCell.Value = kluong.ToString();
                }
            }
            else if (a_key == "vung_sau")
            {
                string a_so_hieu;
                try
                {
                    // For each item listed in se.dv_gt, keeps only the codes that appear in
                    // b_ma_dv as ",code,", so b_ma_dv needs commas at both ends. The text is
                    // uppercased and trimmed as a whole, not per item. Example: "ar, xx" splits
                    // into "AR" and " XX", and only ",AR" survives when b_ma_dv is ",AR,".
                    for (int i = 0; i < se.dv_gt.Rows.Count; i++)
                    {
                        a_so_hieu = se.dv_gt.Rows[i]["so_hieu"].ToString();
                        int a_so_dong = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", a_so_hieu);
                        string[] mangKT = Regex.Split(gr_lke.Rows[a_so_dong].Cells["vung_sau"].Text.ToUpper().Trim(), ",");
                        string noidung = "";
                        for (int y = 0; y < mangKT.Length; y++)
                        {
                            if (b_ma_dv.Contains("," + mangKT[y] + ","))
                                noidung = noidung + "," + mangKT[y];
                        }
                        gr_lke.Rows[a_so_dong].Cells["vung_sau"].Value = noidung;
                    }
                    // Appending runs only after all filtering is done. If an item appeared twice
                    // in se.dv_gt and the two steps were mixed, the second filter pass would strip
                    // codes already appended for that item.
                    for (int i = 0; i < se.dv_gt.Rows.Count; i++)
                    {
                        a_so_hieu = se.dv_gt.Rows[i]["so_hieu"].ToString();
                        int a_so_dong = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", a_so_hieu);
                        string noidung = se.dv_gt.Rows[i]["ma"].ToString();
                        var x = gr_lke.Rows[a_so_dong].Cells["vung_sau"];

                        x.Value = (x.Value)?.ToString() + "," + noidung;

                        // For ma_dvi 520, the name found for the code in se.b_dt_dv_gt is also
                        // appended to ghi_chu. Codes with no match add nothing.
                        if (a.ma_dvi == "520")
                        {
                            string ghi_chu = gr_lke.Rows[a_so_dong].Cells["ghi_chu"].Value.ToString();
                            string ma = se.dv_gt.Rows[i]["ma"].ToString();
                            DataTable chi_phi = se.b_dt_dv_gt.Copy();
                            int id = bang.Fi_TIM_ROW(chi_phi, "ma", ma);
                            if (id >= 0)
                            {
                                ghi_chu = ghi_chu + "," + chi_phi.Rows[id]["ten"].ToString();
                            }
                            gr_lke.Rows[a_so_dong].Cells["ghi_chu"].Value = ghi_chu;
                        }
                    }
                }
                catch { }
                try
                {
                    bang.P_DON(ref se.ket_qua, "tien_hd");
                    for (int i = 0; i < se.ket_qua.Rows.Count; i++)
                    {
                        int a_so_dong;
                        // With chk_bill_td checked, se.ket_qua row i is matched to grid row i by
                        // position, not by so_hieu.
                        if (chk_bill_td.Checked == false)
                        {
                            a_so_hieu = se.ket_qua.Rows[i]["so_hieu"].ToString();
                            a_so_dong = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", a_so_hieu);
                        }
                        else
                        {
                            a_so_dong = i;
                        }
                        // Removes any existing COD code and then adds one at the end, so the cell
                        // ends up with a single COD. Example: "a,cod,b" becomes "A,,B", then
                        // "A,,B,COD", then "A,B,COD".
                        string noidung = gr_lke.Rows[a_so_dong].Cells["vung_sau"].Value.ToString().ToUpper().Replace(" ", "").Replace(",COD", ",");
                        noidung = noidung + ",COD";
                        gr_lke.Rows[a_so_dong].Cells["vung_sau"].Value = noidung.Replace(",,", ",");

                        string ma = gr_lke.Rows[a_so_dong].Cells["ghi_chu"].Value.ToString();
                        // Keeps the note text after the first "K". With no "K", IndexOf gives -1,
                        // da becomes 0 and the whole note is kept. Example: "Thu 150K sang" leaves
                        // " sang".
                        int da = ma.IndexOf("K") + 1;
                        ma = ma.Substring(da);
                        if (a.ma_dvi == "740" || a.ma_dvi == "741" || a.ma_dvi == "730")
                        {
                            gr_lke.Rows[a_so_dong].Cells["ghi_chu"].Value = "Thu " + int.Parse(se.ket_qua.Rows[i]["tien_hd"].ToString()).ToString() + ma;
                        }
                        else if ((a.ma_dvi == "150" || a.ma_dvi == "550"))
                        {
                            // For 150 and 550 the COD code is still added above, and only the note
                            // is left unchanged.
                            continue;
                        }
                        else
                        {
                            // Writes the amount in thousands with integer division. Example:
                            // tien_hd 150500 gives "Thu 150K" followed by the kept text. Because
                            // the old prefix up to "K" was dropped, running this again does not
                            // stack prefixes.
                            gr_lke.Rows[a_so_dong].Cells["ghi_chu"].Value = "Thu " + (int.Parse(se.ket_qua.Rows[i]["tien_hd"].ToString()) / 1000).ToString() + "K" + ma;
                        }
                    }
                }
                catch { }
                try
                {
                    // Puts the active cell back on vung_sau in the row whose so_hieu is
                    // b_act_so_hieu, and ignores a lookup that fails.
                    int a_so_dong = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", b_act_so_hieu);
                    gr_lke.Rows[a_so_dong].Cells["vung_sau"].Activate();
                }
                catch { }
            }

        }
        private void ret_tinh_TextChanged(object sender, EventArgs e)
        {

            // Copies the text into whatever cell is active, whatever its column, so an active cell
            // is required.
            gr_lke.ActiveCell.Value = ret_tinh.Text;
        }
        private void btn_nhap_file_Click(object sender, EventArgs e)
        {
            // Resets the form first, so file import always starts from a fresh document.
            ctu_moi();
            nhap_file();
        }
    }
}
