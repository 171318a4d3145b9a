/*
 * Part of a data-entry form that prepares a grid of shipment rows for a new document, controls
 * which grid columns can be edited through checkboxes and Ctrl+digit shortcuts, moves the cursor
 * to the next editable cell, totals weights and charges, and writes values from lookup text boxes
 * back into the active cell. Every checkbox handler goes through chon_cot, which turns a checkbox
 * name into a column key and sets that column's CellActivation. State is shared through form
 * fields (b_so_cot, b_ma_dv, b_act_so_hieu, b_nhap_kh) and through tables reached via se (b_dt_sk,
 * dv_gt, ket_qua), which ctu_moi resets. The file-import button calls ctu_moi before nhap_file so
 * that an import starts from a reset form.
 */
using System;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Windows.Forms;
using Microsoft.CSharp;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using System.Text.RegularExpressions;
using Infragistics.Win.UltraWinTabbedMdi;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_200 : Cthuvien.fnhap
    {
        /// <summary>
        /// Resets the form for a new document. Only dchi, cuoc_chinh, cuoc_bs, cod and, for unit
        /// 380, phong have their column editability reapplied here. The other columns keep whatever
        /// activation they already had.
        /// </summary>
        private void ctu_moi()
        {
            b_file_bstt = 0;
            gr_lke.Enabled = true;
            b_id_dong_moi = 10001;
            b_chuyen_hang = "0";
            // With b_dt_sk set to null, the weight sum in ret_ma_kh_TextChanged throws inside its
            // try block, and a weight of 0 is written.
            se.b_dt_sk = null;
            gr_nhap(gr_lke, "so_hieu");
            b_so_id_ctu = "0";
            b_so_id_sdbs = "0";
            chk_ngay.Visible = false;
            chon_cot(dchi, gr_lke);
            chon_cot(cuoc_chinh, gr_lke);
            chon_cot(cuoc_bs, gr_lke);
            chon_cot(cod, gr_lke);
            // d supplies the user's unit code (ma_dvi), which selects unit-specific behaviour, and
            // kvuc, which is the default for the sending province.
            se.se_nsd d = se.Fse_KTRA();
            if (d.ma_dvi=="380")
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
            so_kien.Enabled = true;
            if (d.ma_dvi == "740" || d.ma_dvi == "741" || d.ma_dvi == "743")
            {
                AN_HIEN_740();
            }
            if (b_nhap_kh == "C")
            {
                ten_ctu.ReadOnly = true;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.ActivateOnly;
                ma_kh.Visible = false;
                ma_kh.Checked = false;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.ActivateOnly;
            }
            else
            {
                // A default document name taken from the current time is filled in only when the
                // name box is empty.
                if(ten_ctu.Text.Trim() == "") ten_ctu.Text = System.DateTime.Now.ToString("MM/dd/HHMMss");
            }
            ngay_nh.Enabled = true;
            ma_bcuoc.Enabled = true;
            tui_so.Enabled = true;
            ma_nt.Enabled = true;
            // The exchange-rate box appears only for a currency other than VND, and it is then
            // filled from b_tg.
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
            // Each table is cleared in its own try block, so a failure on ket_qua (for example, a
            // null table) does not stop dv_gt from being cleared.
            try
            {
                se.ket_qua.Rows.Clear();
            }
            catch { };
            try
            {
                se.dv_gt.Rows.Clear();
            }
            catch { };
            // An existing sending province is kept, and the user's kvuc is filled in only when the
            // box is blank.
            if (tinh_gui.Text.Trim() == "")
            {
                tinh_gui.Text = d.kvuc;
            }
        }
        /// <summary>
        /// Ctrl+0 to Ctrl+8 on the top-row digits flip the nine column checkboxes. Because
        /// Modifiers is compared for equality, Ctrl+Shift+digit does nothing. Changing Checked
        /// raises the matching CheckedChanged handler, which updates the grid column.
        /// </summary>
        private void giao_dich_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.Modifiers == Keys.Control  )
            {
                switch (e.KeyCode)
                {

                    case Keys.D0:
                        if (loai_bp.Checked)
                            loai_bp.Checked = false;
                        else
                            loai_bp.Checked = true;
                        break;
                    case Keys.D1:
                        if (ma_kh.Checked)
                            ma_kh.Checked = false;
                        else
                            ma_kh.Checked = true;
                        break;
                    case Keys.D2:
                        if (ten_kh.Checked)
                            ten_kh.Checked = false;
                        else
                            ten_kh.Checked = true;
                        break;
                    case Keys.D3:
                        if (dchi.Checked)
                            dchi.Checked = false;
                        else
                            dchi.Checked = true;
                        break;
                    case Keys.D4:

                        if (tinh.Checked)
                            tinh.Checked = false;
                        else
                            tinh.Checked = true;
                        break;
                    case Keys.D5:
                        if (vung_sau.Checked)
                            vung_sau.Checked = false;
                        else
                            vung_sau.Checked = true;
                        break;
                    case Keys.D6:
                        if (kluong.Checked)
                            kluong.Checked = false;
                        else
                            kluong.Checked = true;
                        break;
                    case Keys.D7:
                        if (cuoc_chinh.Checked)
                            cuoc_chinh.Checked = false;
                        else
                            cuoc_chinh.Checked = true;
                        break;
                    case Keys.D8:
                        if (cuoc_bs.Checked)
                            cuoc_bs.Checked = false;
                        else
                            cuoc_bs.Checked = true;
                        break;
                }
            }
        }
        /// <summary>
        /// Checkbox names are used as column keys, except that "ten", "qh" and "xp" are renamed.
        /// Any other checkbox name must match a column key exactly, or the Columns lookup fails.
        /// Checking dchi also opens ten_kh for editing, but unchecking dchi leaves ten_kh
        /// unchanged.
        /// </summary>
        private void chon_cot(UltraCheckEditor chk_col, UltraGrid gr)
        {
            string b = chk_col.Name;
            if (b == "ten") b = "ten_kh";
            if (b == "qh") b = "quan_huyen";
            if (b == "xp") b = "xa_calralix";
            if (chk_col.Checked == false)
            {
                gr.DisplayLayout.Bands[0].Columns[b].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            }
            else
            {
                gr.DisplayLayout.Bands[0].Columns[b].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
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
        /// Scans right from the active column up to b_so_cot-1 and activates the first AllowEdit
        /// column. Setting i to b_so_cot ends the loop. For example, if the active column is 3,
        /// b_so_cot is 8 and only column 6 is AllowEdit, column 6 becomes active. If no column
        /// qualifies, xuong_dong moves to the next row of gr_lke, whatever grid was passed in.
        /// </summary>
        private void chon_bp(UltraGrid gr)
        {
            int b_pt = gr.ActiveCell.Column.Index;
            int kt = 0;
            if (b_pt < b_so_cot)
            {
                for (int i = b_pt + 1; i < b_so_cot; i++)
                {
                    if (gr.DisplayLayout.Bands[0].Columns[i].CellActivation == Infragistics.Win.UltraWinGrid.Activation.AllowEdit)
                    {
                        kt = 1;
                        gr.ActiveRow.Cells[i].Activate();
                        i = b_so_cot;
                    }
                }
                if (kt == 0)
                {
                    xuong_dong(gr_lke);
                }
            }
            else
            {
                xuong_dong(gr_lke);
            }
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
        /// Sums the columns over every row using chuyen_int. Each summed cell must have a non-null
        /// Value, or ToString throws. Only the weight, main charge, extra charge, total charge and
        /// revenue totals are shown, and revenue is formatted through chuyen.CH_CSO.
        /// </summary>
        private void chung_tu_tong(UltraGrid gr)
        {
            int so_d = gr.Rows.Count;
            int tong = 0, klg = 0, cc = 0, bs = 0, cod = 0, pp = 0, vat = 0, th = 0;
            for (int i = 0; i < so_d; i++)
            {
                klg += chuyen_int(gr.Rows[i].Cells["kluong"].Value.ToString());
                cc += chuyen_int(gr.Rows[i].Cells["cuoc_chinh"].Value.ToString());
                bs += chuyen_int(gr.Rows[i].Cells["cuoc_bs"].Value.ToString());
                tong += chuyen_int(gr.Rows[i].Cells["tong_cuoc"].Value.ToString());
                pp += chuyen_int(gr.Rows[i].Cells["p_phi"].Value.ToString());
                vat += chuyen_int(gr.Rows[i].Cells["vat"].Value.ToString());
                th += chuyen_int(gr.Rows[i].Cells["dthu"].Value.ToString());
            }
            kl_tong.Text = klg.ToString();
            cc_tong.Text = cc.ToString();
            bs_tong.Text = bs.ToString();
            cuoc_tong.Text = tong.ToString();
            tong_dthu.Text = "Tổng Doanh Thu:" + chuyen.CH_CSO(th.ToString(), 1);
        }
        /// <summary>
        /// Strips the digits 0 to 9 and keeps every other character. For example, "AB12C" becomes
        /// "ABC", and an empty string stays empty.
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
        /// Writes into the active grid cell according to its column key. ma_kh copies the lookup
        /// text, kluong fills in a computed weight, and vung_sau rebuilds the service-code list and
        /// the COD note.
        /// </summary>
        private void ret_ma_kh_TextChanged(object sender, EventArgs e)
        {
            
            string b = gr_lke.ActiveCell.Column.Key;
            se.se_nsd d = se.Fse_KTRA();
            if (b == "ma_kh")
                gr_lke.ActiveCell.Value = ret_ma_kh.Text;
            else if (b == "kluong")
            {
                // Weight is computed only when the cell is blank or "0". It is the sum of
                // kluong*so_luong over the b_dt_sk rows with the same so_id; for example, rows 2×3
                // and 5×1 give 11. If parsing fails partway, the sum reached so far is written.
                if (gr_lke.ActiveCell.Text.Trim() == "0" || gr_lke.ActiveCell.Text.Trim() == "")
                {
                    string my_so_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                    int my_tong = 0;
                    try
                    {
                        for (int i = 0; i < se.b_dt_sk.Rows.Count; i++)
                        {
                            if (se.b_dt_sk.Rows[i]["so_id"].ToString() == my_so_id)
                            {
                                my_tong += int.Parse(se.b_dt_sk.Rows[i]["kluong"].ToString()) * int.Parse(se.b_dt_sk.Rows[i]["so_luong"].ToString());
                            }
                        }
                    }
                    catch { };
                    gr_lke.ActiveCell.Value = my_tong.ToString();
                }
            }
            else if (b == "vung_sau")
            {

                string vt;
                try
                {
                    // For each dv_gt row, the matching grid row's codes are upper-cased, split on
                    // commas and kept only if ",code," occurs in b_ma_dv. b_ma_dv therefore needs
                    // commas at both ends for its first and last codes to match. For example,
                    // "a,x" with ",A,B," gives ",A".
                    for (int i = 0; i < se.dv_gt.Rows.Count; i++)
                    {
                        vt = se.dv_gt.Rows[i]["so_hieu"].ToString();
                        int c = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", vt);
                        string[] gt = System.Text.RegularExpressions.Regex.Split(gr_lke.Rows[c].Cells["vung_sau"].Text.ToUpper().Trim(), ",");
                        string nd_moi = "";
                        for (int j = 0; j < gt.Length; j++)
                        {
                            if (b_ma_dv.Contains("," + gt[j] + ",") == true)
                                nd_moi = nd_moi + "," + gt[j];
                        }
                        gr_lke.Rows[c].Cells["vung_sau"].Value = nd_moi;
                    }

                    // Appends each dv_gt row's code to its grid row's list after the filtering
                    // above, so a row that matches several dv_gt rows gets every code added.
                    for (int i = 0; i < se.dv_gt.Rows.Count; i++)
                    {
                        vt = se.dv_gt.Rows[i]["so_hieu"].ToString();
                        int c = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", vt);
                        string nd_them = se.dv_gt.Rows[i]["ma"].ToString();
                        UltraGridCell c2 = gr_lke.Rows[c].Cells["vung_sau"];
                        c2.Value = c2.Value?.ToString() + "," + nd_them;
                    }
                }
                catch { };
                try
                {
                    // For each ket_qua row, the grid row is found by so_hieu, or by the same index
                    // when chk_bill_td is checked. Any exception ends the loop, and later rows are
                    // left unchanged.
                    bang.P_DON(ref se.ket_qua, "tien_hd");
                    for (int i = 0; i < se.ket_qua.Rows.Count; i++)
                    {
                        int c;
                        if (chk_bill_td.Checked == false)
                        {
                            vt = se.ket_qua.Rows[i]["so_hieu"].ToString();
                            c = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", vt);
                        }
                        else
                        {
                            c = i;
                        }
                        string ps;
                        // Makes COD appear once, at the end. For example, ",A,COD" becomes ",A,",
                        // then ",A,,COD", and collapsing ",," gives ",A,COD".
                        ps = gr_lke.Rows[c].Cells["vung_sau"].Value.ToString().ToUpper().Replace(" ", "").Replace(",COD", ",");
                        ps = ps + ",COD";
                        gr_lke.Rows[c].Cells["vung_sau"].Value = ps.Replace(",,", ",");
                        string midle = gr_lke.Rows[c].Cells["ghi_chu"].Value.ToString();
                        // Keeps the note text after the first "K", so an earlier "Thu 20K" prefix
                        // is replaced. When there is no "K", IndexOf gives -1, cut is 0, and the
                        // whole note is kept.
                        int cut = midle.IndexOf("K") + 1;
                        midle = midle.Substring(cut);
                        // Units 740, 741, 743 and 730 get the full amount. Units 150 and 550 keep
                        // their note unchanged. Unit 210 gets the amount followed by a space.
                        if (d.ma_dvi == "740" || d.ma_dvi == "741" || d.ma_dvi== "743" || d.ma_dvi == "730")
                        {
                            gr_lke.Rows[c].Cells["ghi_chu"].Value = "Thu " + int.Parse(se.ket_qua.Rows[i]["tien_hd"].ToString()) + midle;
                        }
                        else
                        {
                            if (d.ma_dvi == "150" || d.ma_dvi == "550")
                            {

                            }
                            else if (d.ma_dvi == "210")
                            {
                                gr_lke.Rows[c].Cells["ghi_chu"].Value = "Thu " + (int.Parse(se.ket_qua.Rows[i]["tien_hd"].ToString())) + " " + midle;
                            }
                            else
                            {
                                // Other units get the amount in thousands, using integer division.
                                // For example, 25500 becomes "Thu 25K" followed by the rest of the
                                // note.
                                gr_lke.Rows[c].Cells["ghi_chu"].Value = "Thu " + (int.Parse(se.ket_qua.Rows[i]["tien_hd"].ToString()) / 1000) + "K" + midle;
                            }
                        }
                    }
                }
                catch { };
                try
                {
                    // Puts focus back on the vung_sau cell of the row whose so_hieu is
                    // b_act_so_hieu.
                    int cot = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", b_act_so_hieu);
                    gr_lke.Rows[cot].Cells["vung_sau"].Activate();
                }
                catch { };
            }
        }

        private void ret_tinh_TextChanged(object sender, EventArgs e)
        {
            // Copies the province text into whichever cell is active, without checking its column.
            gr_lke.ActiveCell.Value = ret_tinh.Text;
        }

        private void btn_nhap_file_Click(object sender, EventArgs e)
        {
            
            // b_nhap_file is set before ctu_moi runs. The form is then reset and nhap_file loads
            // the rows.
            b_nhap_file = 1;
            ctu_moi();
            b_file_bstt = 0;
            nhap_file();
        }
    }
}
