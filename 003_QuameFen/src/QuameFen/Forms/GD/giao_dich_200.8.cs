/*
 * Keeps the item grid's editable columns in step with a row of check toggles, and fills grid cells
 * from shared session tables. The toggle handlers and the Ctrl+digit shortcuts all go through
 * chon_cot, which maps a toggle's name to a grid column key and sets that column's activation.
 * ctu_moi resets batch state and re-applies several toggles, and btn_nhap_file needs it to run
 * before nhap_file. ret_ma_kh_TextChanged picks its work from the active column key and reads the
 * static session tables on se (b_dt_sk, dv_gt, ket_qua).
 */
using System;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Cthuvien;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinMaskedEdit;


namespace QuameFen.Forms.GD {
    using Cthuvien;

    public partial class giao_dich_200 : fnhap {
        /// <summary>
        /// Setting se.b_dt_sk to null makes the later weight lookup throw inside its try, so each
        /// weight cell filled afterwards becomes 0 until the table is loaded again.
        /// </summary>
        private void ctu_moi() {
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
            se.se_nsd ma_dv = se.Fse_KTRA();
            // Only unit "380" has the phong column follow its toggle here; for other units the
            // column keeps whatever activation it had.
            if (ma_dv.ma_dvi == "380") {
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
            so_kien.Enabled = true;
            // This runs after every toggle has been enabled above, so any state AN_HIEN_740 sets
            // on the toggles is the state that remains.
            if (ma_dv.ma_dvi == "740" || ma_dv.ma_dvi == "741" || ma_dv.ma_dvi == "743") {
                AN_HIEN_740();
            }
            if (b_nhap_kh == "C") {
                ten_ctu.ReadOnly = true;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit;
                ma_kh.Visible = false;
                ma_kh.Checked = false;
                // NoEdit is set again after the toggle is unchecked, so the column ends as NoEdit
                // whatever the uncheck leads to.
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit;
            } else {
                // The pattern gives month/day/ followed by a six-digit hour-minute-second time,
                // and a name already typed is kept.
                if (ten_ctu.Text.Trim() == "") ten_ctu.Text = DateTime.Now.ToString("MM/dd/HHmmss");
            }
            ngay_nh.Enabled = true;
            ma_bcuoc.Enabled = true;
            tui_so.Enabled = true;
            ma_nt.Enabled = true;
            // The exchange-rate box appears only when the currency is not VND, and it is then
            // filled from b_tg.
            if (ma_nt.Text == "VND") { lbl_tg.Visible = false; ty_gia.Visible = false; } else { lbl_tg.Visible = true; ty_gia.Visible = true; ty_gia.Text = b_tg.ToString(); }
            // If the table is not yet created, Clear throws and the empty catch ignores it.
            try { se.ket_qua.Rows.Clear(); } catch { }
            try { se.dv_gt.Rows.Clear(); } catch { }
            // The sender province takes the user's region only when the box is empty.
            if (tinh_gui.Text.Trim() == "") {
                tinh_gui.Text = ma_dv.kvuc;
            }
        }
        private void giao_dich_KeyDown(object sender, KeyEventArgs e) {
            // Modifiers is compared for equality, so Ctrl must be the only modifier held:
            // Ctrl+Shift+1 does not flip ma_kh.
            if (e.Modifiers == Keys.Control) {
                switch (e.KeyCode) {
                    case Keys.D0: if (loai_bp.Checked) loai_bp.Checked = false; else loai_bp.Checked = true; break;
                    case Keys.D1: if (ma_kh.Checked) ma_kh.Checked = false; else ma_kh.Checked = true; break;
                    case Keys.D2: if (ten_kh.Checked) ten_kh.Checked = false; else ten_kh.Checked = true; break;
                    case Keys.D3: if (dchi.Checked) dchi.Checked = false; else dchi.Checked = true; break;
                    case Keys.D4: if (tinh.Checked) tinh.Checked = false; else tinh.Checked = true; break;
                    case Keys.D5: if (vung_sau.Checked) vung_sau.Checked = false; else vung_sau.Checked = true; break;
                    case Keys.D6: if (kluong.Checked) kluong.Checked = false; else kluong.Checked = true; break;
                    case Keys.D7: if (cuoc_chinh.Checked) cuoc_chinh.Checked = false; else cuoc_chinh.Checked = true; break;
                    case Keys.D8: if (cuoc_bs.Checked) cuoc_bs.Checked = false; else cuoc_bs.Checked = true; break;
                }
            }
        }
        /// <summary>
        /// Names other than "ten", "qh" and "xp" are used as the column key unchanged, so the
        /// toggle's Name must match a column key or the Columns lookup throws. Checking dchi also
        /// opens ten_kh, but unchecking dchi leaves ten_kh as it is.
        /// </summary>
        private void chon_cot(UltraCheckEditor chk_col, UltraGrid gr) {
            string ten = chk_col.Name;
            if (ten == "ten") ten = "ten_kh";
            if (ten == "qh") ten = "quan_huyen";
            if (ten == "xp") ten = "xa_calralix";
            if (!chk_col.Checked) {
                gr.DisplayLayout.Bands[0].Columns[ten].CellActivation = Activation.Disabled;
            } else {
                gr.DisplayLayout.Bands[0].Columns[ten].CellActivation = Activation.AllowEdit;
                if (chk_col.Name == "dchi") { gr.DisplayLayout.Bands[0].Columns["ten_kh"].CellActivation = Activation.AllowEdit; }
            }
        }
        private void ma_kh_CheckedChanged(object sender, EventArgs e) {
            chon_cot(ma_kh, gr_lke);
        }
        private void chon_bp(UltraGrid gr) {
            // Scans right from the active cell, up to but not including b_so_cot, for the first
            // AllowEdit column in the same row. For example, active column 2, b_so_cot 6, column 3
            // Disabled and column 4 AllowEdit activates column 4.
            int act_col = gr.ActiveCell.Column.Index;
            int tt = 0;
            if (act_col < b_so_cot) {
                for (int j = act_col + 1; j < b_so_cot; j++) {
                    if (gr.DisplayLayout.Bands[0].Columns[j].CellActivation == Activation.AllowEdit) {
                        tt = 1;
                        gr.ActiveRow.Cells[j].Activate();
                        // Setting j to b_so_cot ends the scan at the first match.
                        j = b_so_cot;
                    }
                }
                // The move to the next row always works on gr_lke, whatever grid was passed in.
                if (tt == 0) xuong_dong(gr_lke);
            } else
                xuong_dong(gr_lke);
        }
        private void ten_kh_CheckedChanged(object sender, EventArgs e) {
            chon_cot(ten_kh, gr_lke);
        }
        private void dchi_CheckedChanged(object sender, EventArgs e) {
            chon_cot(dchi, gr_lke);
        }
        private void tinh_CheckedChanged(object sender, EventArgs e) {
            chon_cot(tinh, gr_lke);
        }
        private void vung_sau_CheckedChanged(object sender, EventArgs e) {
            chon_cot(vung_sau, gr_lke);
        }
        private void kluong_CheckedChanged(object sender, EventArgs e) {
            chon_cot(kluong, gr_lke);
        }
        private void cuoc_chinh_CheckedChanged(object sender, EventArgs e) {
            chon_cot(cuoc_chinh, gr_lke);
        }
        private void cuoc_bs_CheckedChanged(object sender, EventArgs e) {
            chon_cot(cuoc_bs, gr_lke);
        }
        private void loai_bp_CheckedChanged(object sender, EventArgs e) {
            chon_cot(loai_bp, gr_lke);
        }
        private void ma_bcuoc_KeyDown(object sender, KeyEventArgs e) {

        }
        private void ten_ctu_KeyDown(object sender, KeyEventArgs e) {

        }
        private void chung_tu_tong(UltraGrid gr) {
            int so_dong = gr.Rows.Count;
            // Each cell is converted by chuyen_int and summed as int. For example, weights 250 and
            // 1200 give kl_tong "1450".
            int tong_cuoc = 0; int kluong = 0; int cc = 0; int bs = 0; int phat = 0; int vat = 0; int dthu = 0;
            for (int j = 0; j < so_dong; j++) {
                kluong += chuyen_int(gr.Rows[j].Cells["kluong"].Value.ToString());
                cc += chuyen_int(gr.Rows[j].Cells["cuoc_chinh"].Value.ToString());
                bs += chuyen_int(gr.Rows[j].Cells["cuoc_bs"].Value.ToString());
                tong_cuoc += chuyen_int(gr.Rows[j].Cells["tong_cuoc"].Value.ToString());
                phat += chuyen_int(gr.Rows[j].Cells["p_phi"].Value.ToString());
                vat += chuyen_int(gr.Rows[j].Cells["vat"].Value.ToString());
                dthu += chuyen_int(gr.Rows[j].Cells["dthu"].Value.ToString());
            }
            kl_tong.Text = kluong.ToString();
            cc_tong.Text = cc.ToString();
            bs_tong.Text = bs.ToString();
            cuoc_tong.Text = tong_cuoc.ToString();
            // Revenue is formatted by chuyen.CH_CSO with a label, and the other totals are shown
            // as plain numbers.
            tong_dthu.Text = "Tổng Doanh Thu:" + chuyen.CH_CSO(dthu.ToString(), 1);
        }

        private string loc_so(string b_so) {
            // Removes every digit and keeps all other characters, so "AB12C" returns "ABC".
            for (int j = 0; j <= 9; j++) {
                b_so = b_so.Replace(j.ToString(), "");
            }
            return b_so;
        }
        private void ret_ma_kh_TextChanged(object sender, EventArgs e) {
            string col = gr_lke.ActiveCell.Column.Key;
            se.se_nsd ma_dv = se.Fse_KTRA();
            if (col == "ma_kh")
                gr_lke.ActiveCell.Value = ret_ma_kh.Text;
            else if (col == "kluong") {
                // Weight is filled only when the cell is empty or "0", so a typed weight is kept.
                // Parcel rows with the same so_id add kluong×so_luong: 500×2 plus 300×1 gives
                // 1300. A parse failure stops the loop, and the partial sum is still written.
                if (gr_lke.ActiveCell.Text.Trim() == "0" || gr_lke.ActiveCell.Text.Trim() == "") {
                    string so_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                    int kluong = 0;
                    try {
                        for (int j = 0; j < se.b_dt_sk.Rows.Count; j++) {
                            if (se.b_dt_sk.Rows[j]["so_id"].ToString() == so_id) {
                                kluong += int.Parse(se.b_dt_sk.Rows[j]["kluong"].ToString()) * int.Parse(se.b_dt_sk.Rows[j]["so_luong"].ToString());
                            }
                        }
                    } catch { }
                    gr_lke.ActiveCell.Value = kluong.ToString();
                }

            } else if (col == "vung_sau") {
                string b_ma = "";
                try {
                    for (int j = 0; j < se.dv_gt.Rows.Count; j++) {
                        b_ma = se.dv_gt.Rows[j]["so_hieu"].ToString();
                        int tim_row = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", b_ma);
                        // Codes are upper-cased and split on commas. A code is kept only if
                        // b_ma_dv holds it between commas, so b_ma_dv needs a leading and a
                        // trailing comma for its first and last codes. "cod,x" against ",COD,PH,"
                        // gives ",COD".
                        string[] ma_q = Regex.Split(gr_lke.Rows[tim_row].Cells["vung_sau"].Text.ToUpper().Trim(), ",");
                        string b_kq = "";
                        for (int j1 = 0; j1 < ma_q.Length; j1++) {
                            if (b_ma_dv.Contains("," + ma_q[j1] + ",")) b_kq = b_kq + "," + ma_q[j1];
                        }
                        gr_lke.Rows[tim_row].Cells["vung_sau"].Value = b_kq;
                    }
                    // Appending happens in a second pass. If it ran in the first loop, an item
                    // listed twice in dv_gt would be filtered again and could lose codes added
                    // earlier that are not in b_ma_dv.
                    for (int j = 0; j < se.dv_gt.Rows.Count; j++) {
                        b_ma = se.dv_gt.Rows[j]["so_hieu"].ToString();
                        int tim_row = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", b_ma);
                        string ma_gt = se.dv_gt.Rows[j]["ma"].ToString();
                        gr_lke.Rows[tim_row].Cells["vung_sau"].Value = gr_lke.Rows[tim_row].Cells["vung_sau"].Value + "," + ma_gt;
                    }
                } catch { }
                try {
                    bang.P_DON(ref se.ket_qua, "tien_hd");
                    for (int j = 0; j < se.ket_qua.Rows.Count; j++) {
                        int tim_row = 0;
                        // With chk_bill_td checked, result row j is written to grid row j by
                        // position, so ket_qua must be in grid row order. Otherwise the row is
                        // found by so_hieu.
                        if (!chk_bill_td.Checked) {
                            b_ma = se.ket_qua.Rows[j]["so_hieu"].ToString();
                            tim_row = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", b_ma);
                        } else { tim_row = j; }
                        // Spaces and any ",COD" are removed and then exactly one ",COD" is
                        // appended. "A,COD,B" becomes "A,,B,COD", and the next line collapses it
                        // to "A,B,COD".
                        string ten1 = gr_lke.Rows[tim_row].Cells["vung_sau"].Value.ToString().ToUpper().Replace(" ", "").Replace(",COD", ",");
                        ten1 = ten1 + ",COD";
                        gr_lke.Rows[tim_row].Cells["vung_sau"].Value = ten1.Replace(",,", ",");
                        string ten2 = gr_lke.Rows[tim_row].Cells["ghi_chu"].Value.ToString();
                        // Keeps the note text after the first "K", dropping an earlier amount.
                        // With no "K", IndexOf gives -1, kk is 0 and the whole note is kept. "Thu
                        // 50K abc" leaves " abc".
                        int kk = ten2.IndexOf("K") + 1;
                        ten2 = ten2.Substring(kk);
                        if (ma_dv.ma_dvi == "740" || ma_dv.ma_dvi == "741" || ma_dv.ma_dvi == "743") {
                            gr_lke.Rows[tim_row].Cells["ghi_chu"].Value
                                 = "Thu " + int.Parse(se.ket_qua.Rows[j]["tien_hd"].ToString()).ToString() + ten2;
                        } else if (ma_dv.ma_dvi == "730") {
                            gr_lke.Rows[tim_row].Cells["ghi_chu"].Value
                                 = "Thu " + int.Parse(se.ket_qua.Rows[j]["tien_hd"].ToString()).ToString() + ten2;
                        } else if (ma_dv.ma_dvi == "150" || ma_dv.ma_dvi == "550") {
                        } else if (ma_dv.ma_dvi == "210") {
                            gr_lke.Rows[tim_row].Cells["ghi_chu"].Value
                                = "Thu " + int.Parse(se.ket_qua.Rows[j]["tien_hd"].ToString()).ToString() + " " + ten2;
                        } else {
                            // The default writes the amount in thousands with integer division, so
                            // 125500 gives "Thu 125K" followed by the kept text.
                            gr_lke.Rows[tim_row].Cells["ghi_chu"].Value
                                = "Thu " + (int.Parse(se.ket_qua.Rows[j]["tien_hd"].ToString()) / 1000).ToString() + "K" + ten2;
                        }
                    }
                } catch { }
                try {
                    // Moves focus back to the vung_sau cell of the row whose so_hieu is
                    // b_act_so_hieu, after the rows above were rewritten.
                    int tim_row = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", b_act_so_hieu);
                    gr_lke.Rows[tim_row].Cells["vung_sau"].Activate();
                } catch { }
            }

        }
        private void ret_tinh_TextChanged(object sender, EventArgs e) {
            // Writes into whichever grid cell is active, whatever its column.
            gr_lke.ActiveCell.Value = ret_tinh.Text;
        }

        private void btn_nhap_file_Click(object sender, EventArgs e) {
            // The file-import flag is set before the reset, and the reset runs before nhap_file,
            // so the import starts on an emptied batch.
            this.b_nhap_file = 1;
            this.ctu_moi();
            this.b_file_bstt = 0;
            this.nhap_file();

        }
    }
}
