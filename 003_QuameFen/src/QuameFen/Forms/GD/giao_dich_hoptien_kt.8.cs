/*
 * Sets up a shipment-entry grid (gr_lke) for a new batch and reacts to edits in it. ctu_moi resets
 * batch fields, clears the shared session tables Cthuvien.se.b_dt_sk, ket_qua and dv_gt, and
 * re-applies column editability from the column checkboxes through chon_cot. Each checkbox's
 * CheckedChanged handler passes that checkbox to chon_cot, and Ctrl+digit shortcuts flip the same
 * checkboxes. ret_ma_kh_TextChanged copies a helper editor into the active cell, or fills weight,
 * service codes and notes from the shared session tables. chung_tu_tong sums grid columns into the
 * total labels, and btn_nhap_file_Click runs ctu_moi before nhap_file.
 */
using ClosedXML.Excel;
using Cthuvien;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Net.Http;
using System.Windows.Forms;
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_hoptien_kt : Cthuvien.fnhap
    {
        private void ctu_moi()
        {
            // Entry time uses 24-hour hours and minutes.
            gio_nh.Text = DateTime.Now.ToString("HH:mm");
            gr_lke.Enabled = true;
            b_id_dong_moi = 10001;
            // With b_dt_sk set to null, the weight fill in ret_ma_kh_TextChanged throws inside its
            // try, and the weight cell is written as 0 until the table is loaded again.
            Cthuvien.se.b_dt_sk = null;
            gr_nhap(gr_lke, "so_hieu");
            b_so_id_ctu = "0";
            b_so_id_sdbs = "0";
            chk_ngay.Visible = false;
            // Only these columns, plus phong for unit code 380, get their activation re-applied
            // here; other columns keep whatever activation they already had.
            chon_cot(dchi, gr_lke);
            chon_cot(ma_can, gr_lke);
            chon_cot(cuoc_chinh, gr_lke);
            chon_cot(cuoc_bs, gr_lke);
            chon_cot(cod, gr_lke);
            Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
            if (nsd.ma_dvi == "380")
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
            ma_can.Enabled = true;
            // The per-unit layout calls come after all the Enabled = true lines, so they can
            // override them.
            if (nsd.ma_dvi == "520")
            {
                this.AN_HIEN_520();
            }
            if (nsd.ma_dvi == "740" || nsd.ma_dvi == "741")
            {
                this.AN_HIEN_740();
            }
            // When b_nhap_kh is "C", the ma_kh column is locked and its checkbox is hidden and
            // unchecked. Otherwise a blank ten_ctu gets a default built from the current time.
            if (this.b_nhap_kh == "C")
            {
                this.ten_ctu.ReadOnly = true;
                this.gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit;
                this.ma_kh.Visible = false;
                this.ma_kh.Checked = false;
                this.gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit;
            }
            else if (this.ten_ctu.Text.Trim() == "")
            {
                this.ten_ctu.Text = System.DateTime.Now.ToString("MM/dd/HHMMss");
            }
            this.ngay_nh.Enabled = true;
            this.ma_bcuoc.Enabled = true;
            this.tui_so.Enabled = true;
            this.ma_nt.Enabled = true;
            // The exchange-rate label and box appear only for a currency other than VND, prefilled
            // from b_tg.
            if (this.ma_nt.Text == "VND")
            {
                this.lbl_tg.Visible = false;
                this.ty_gia.Visible = false;
            }
            else
            {
                this.lbl_tg.Visible = true;
                this.ty_gia.Visible = true;
                this.ty_gia.Text = this.b_tg.ToString();
            }
            // Each shared table is cleared in its own try, so a failure on ket_qua does not skip
            // clearing dv_gt; errors are ignored.
            try
            {
                Cthuvien.se.ket_qua.Rows.Clear();
            }
            catch
            {
            }
            try
            {
                Cthuvien.se.dv_gt.Rows.Clear();
            }
            catch
            {
            }
            // tinh_gui is only defaulted when blank, so a value entered earlier survives a new
            // batch.
            if (this.tinh_gui.Text.Trim() == "")
            {
                this.tinh_gui.Text = nsd.kvuc;
            }
        }

        /// <summary>
        /// Ctrl+0 to Ctrl+8 toggle, in order, loai_bp, ma_kh, ten_kh, dchi, tinh, vung_sau, kluong,
        /// cuoc_chinh and cuoc_bs; cod and ma_can have no shortcut.
        /// </summary>
        private void giao_dich_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.Modifiers == Keys.Control)
            {
                switch (e.KeyCode)
                {
                    case Keys.D0:
                        if (this.loai_bp.Checked)
                            this.loai_bp.Checked = false;
                        else
                            this.loai_bp.Checked = true;
                        break;
                    case Keys.D1:
                        if (this.ma_kh.Checked)
                            this.ma_kh.Checked = false;
                        else
                            this.ma_kh.Checked = true;
                        break;
                    case Keys.D2:
                        if (this.ten_kh.Checked)
                            this.ten_kh.Checked = false;
                        else
                            this.ten_kh.Checked = true;
                        break;
                    case Keys.D3:
                        if (this.dchi.Checked)
                            this.dchi.Checked = false;
                        else
                            this.dchi.Checked = true;
                        break;
                    case Keys.D4:
                        if (this.tinh.Checked)
                            this.tinh.Checked = false;
                        else
                            this.tinh.Checked = true;
                        break;
                    case Keys.D5:
                        if (this.vung_sau.Checked)
                            this.vung_sau.Checked = false;
                        else
                            this.vung_sau.Checked = true;
                        break;
                    case Keys.D6:
                        if (this.kluong.Checked)
                            this.kluong.Checked = false;
                        else
                            this.kluong.Checked = true;
                        break;
                    case Keys.D7:
                        if (this.cuoc_chinh.Checked)
                            this.cuoc_chinh.Checked = false;
                        else
                            this.cuoc_chinh.Checked = true;
                        break;
                    case Keys.D8:
                        if ((this.cuoc_bs.Checked))
                            this.cuoc_bs.Checked = false;
                        else
                            this.cuoc_bs.Checked = true;
                        break;
                }
            }
            // Any key except Return, Ctrl shortcuts included, resets b_so_hieu_enter to "0"; only
            // Return leaves it as it was.
            if (e.KeyCode != System.Windows.Forms.Keys.Return)
                b_so_hieu_enter = "0";
        }

        /// <summary>
        /// The grid column is looked up by the checkbox's Name, so each checkbox must be named
        /// exactly like its column key or the Columns indexer fails. Unchecked gives Disabled, so
        /// the cell cannot be activated; checked gives AllowEdit. Checking dchi also opens ten_kh,
        /// but unchecking dchi leaves ten_kh as it was.
        /// </summary>
        private void chon_cot(UltraCheckEditor chk_col, UltraGrid gr)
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

        private void ma_kh_CheckedChanged(object sender, System.EventArgs e)
        {
            this.chon_cot(this.ma_kh, this.gr_lke);
            return;
        }

        /// <summary>
        /// Moves the active cell to the next AllowEdit column to its right among the first b_so_cot
        /// columns, or calls xuong_dong when there is none. Example: active index 2, b_so_cot 6,
        /// columns 3 and 4 Disabled, column 5 AllowEdit, so column 5 is activated. Starting at
        /// index 6 or beyond goes straight to xuong_dong.
        /// </summary>
        private void chon_bp(UltraGrid gr)
        {
            int i_column = gr.ActiveCell.Column.Index;
            int i_find = 0;
            if (i_column < this.b_so_cot)
            {
                for (int i = i_column + 1; (i < this.b_so_cot); i++)
                {
                    if (gr.DisplayLayout.Bands[0].Columns[i].CellActivation == Activation.AllowEdit)
                    {
                        i_find = 1;
                        gr.ActiveRow.Cells[i].Activate();
                        // Setting i to b_so_cot ends the loop after the first editable column is
                        // found.
                        i = this.b_so_cot;
                    }
                }
                if (i_find == 0)
                    this.xuong_dong(this.gr_lke);
            }
            else
            {
                this.xuong_dong(this.gr_lke);
            }
        }

        #region "CELL_ACTIVATION:"
        private void ten_kh_CheckedChanged(object sender, System.EventArgs e)
        {
            chon_cot(this.ten_kh, this.gr_lke);
            return;
        }

        private void dchi_CheckedChanged(object sender, System.EventArgs e)
        {
            chon_cot(this.dchi, this.gr_lke);
            return;
        }

        private void tinh_CheckedChanged(object sender, System.EventArgs e)
        {
            chon_cot(this.tinh, this.gr_lke);
            return;
        }

        private void vung_sau_CheckedChanged(object sender, System.EventArgs e)
        {
            chon_cot(vung_sau, gr_lke);
            return;
        }

        private void kluong_CheckedChanged(object sender, System.EventArgs e)
        {
            chon_cot(kluong, gr_lke);
            return;
        }

        private void cuoc_chinh_CheckedChanged(object sender, System.EventArgs e)
        {
            chon_cot(cuoc_chinh, gr_lke);
            return;
        }

        private void cuoc_bs_CheckedChanged(object sender, System.EventArgs e)
        {
            chon_cot(cuoc_bs, gr_lke);
            return;
        }

        private void loai_bp_CheckedChanged(object sender, System.EventArgs e)
        {
            chon_cot(loai_bp, gr_lke);
            return;
        }
        #endregion
        #region"C.TU[PHIEU_TONG;_TUI_CHI:"
        private void ma_bcuoc_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        private void ten_ctu_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }
        /// <summary>
        /// Walks every grid row and adds each column's value, converted by chuyen_int, into its own
        /// running total.
        /// </summary>
        private void chung_tu_tong(UltraGrid gr)
        {
            int n_dong_ph;
            int n_did;
            int n_kl;
            int n_cc;
            int n_bs;
            int n_phi;
            int n_vat;
            int n_dthu;
            n_dong_ph = gr.Rows.Count;
            n_did = 0; n_kl = 0; n_cc = 0; n_bs = 0; n_phi = 0; n_vat = 0; n_dthu = 0;
            for (int n_dong = 0; n_dong < n_dong_ph; n_dong++)
            {
                n_kl += chuyen_int(gr.Rows[n_dong].Cells["kluong"].Value.ToString());
                n_cc += chuyen_int(gr.Rows[n_dong].Cells["cuoc_chinh"].Value.ToString());
                n_bs += chuyen_int(gr.Rows[n_dong].Cells["cuoc_bs"].Value.ToString());
                n_did += chuyen_int(gr.Rows[n_dong].Cells["tong_cuoc"].Value.ToString());
                n_phi += chuyen_int(gr.Rows[n_dong].Cells["p_phi"].Value.ToString());
                n_vat += chuyen_int(gr.Rows[n_dong].Cells["vat"].Value.ToString());
                n_dthu += chuyen_int(gr.Rows[n_dong].Cells["dthu"].Value.ToString());
            }
            kl_tong.Text = n_kl.ToString();
            cc_tong.Text = n_cc.ToString();
            bs_tong.Text = n_bs.ToString();
            cuoc_tong.Text = n_did.ToString();
            // Only revenue goes through Cthuvien.chuyen.CH_CSO; the other totals are shown as
            // plain integer text.
            tong_dthu.Text = "Tổng Doanh Thu:" + Cthuvien.chuyen.CH_CSO(n_dthu.ToString(), 1);
        }
        #endregion
        /// <summary>
        /// Removes every digit and keeps the rest, for example "AB12C3" becomes "ABC".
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
        /// Acts on the key of the active column, so an active cell must exist when the text
        /// changes.
        /// </summary>
        private void ret_ma_kh_TextChanged(object sender, System.EventArgs e)
        {
            string a_kiem = gr_lke.ActiveCell.Column.Key;
            Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
            if (a_kiem == "ma_kh")
                gr_lke.ActiveCell.Value = ret_ma_kh.Text;
            else if (a_kiem == "kluong")
            {
                // The weight is filled only when the cell is empty or "0", so a weight typed by
                // hand is not overwritten.
                if ((gr_lke.ActiveCell.Text.Trim() == "0"
                            || gr_lke.ActiveCell.Text.Trim() == ""))
                {
                    #region "KLUONG"
                    string b_so_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                    var n_kl = 0;
                    try
                    {
                        // Adds kluong times so_luong for every b_dt_sk row with this row's so_id.
                        // Example: rows 500×2 and 300×1 give 1300. If a value fails to parse, the
                        // loop stops and the partial sum is written.
                        for (int i = 0; i < Cthuvien.se.b_dt_sk.Rows.Count; i++)
                        {
                            if (Cthuvien.se.b_dt_sk.Rows[i]["so_id"].ToString() == b_so_id)
                            {
                                n_kl += int.Parse(Cthuvien.se.b_dt_sk.Rows[i]["kluong"].ToString()) * int.Parse(Cthuvien.se.b_dt_sk.Rows[i]["so_luong"].ToString());
                            }
                        }
                    }
                    catch
                    {
                    }
                    gr_lke.ActiveCell.Value = n_kl.ToString();
                    #endregion
                }
            }
            else if (a_kiem == "vung_sau")
            {
                // For each shipment listed in dv_gt, the first loop keeps only the codes in its
                // vung_sau cell that appear comma-wrapped in b_ma_dv. Example: cell "a,zz" and
                // b_ma_dv ",A,B," give ",A". Codes are split on commas without trimming, so " B"
                // does not match.
                string b_so_hieu;
                try
                {
                    for (int i = 0; i < Cthuvien.se.dv_gt.Rows.Count; i++)
                    {
                        b_so_hieu = Cthuvien.se.dv_gt.Rows[i]["so_hieu"].ToString();
                        int n_dong_ = Cthuvien.grid2.Fi_TIM_ROW(this.gr_lke, "so_hieu", b_so_hieu);
                        string[] obj_arr_Lst_so_vung_sau = System.Text.RegularExpressions.Regex.Split(this.gr_lke.Rows[n_dong_].Cells["vung_sau"].Text.ToUpper().Trim(), ",");
                        string stt_ma_dv_1 = "";
                        for (int c = 0; c < obj_arr_Lst_so_vung_sau.Length; c++)
                        {
                            if (this.b_ma_dv.Contains("," + obj_arr_Lst_so_vung_sau[c] + ","))
                                stt_ma_dv_1 = stt_ma_dv_1 + "," + obj_arr_Lst_so_vung_sau[c];
                        }
                        this.gr_lke.Rows[n_dong_].Cells["vung_sau"].Value = stt_ma_dv_1;
                    }
                    // Appends each dv_gt row's code to its shipment's vung_sau, so ",A" with code
                    // B becomes ",A,B". A shipment with several dv_gt rows gets one code per row.
                    // Any exception ends both loops through the shared catch below.
                    for (int i = 0; i < Cthuvien.se.dv_gt.Rows.Count; i++)
                    {
                        b_so_hieu = Cthuvien.se.dv_gt.Rows[i]["so_hieu"].ToString();
                        int n_dong_ = Cthuvien.grid2.Fi_TIM_ROW(this.gr_lke, "so_hieu", b_so_hieu);
                        string b_gt = Cthuvien.se.dv_gt.Rows[i]["ma"].ToString();
                        UltraGridCell obj_vung_sau = this.gr_lke.Rows[n_dong_].Cells["vung_sau"];
                        obj_vung_sau.Value = obj_vung_sau.Value?.ToString() + "," + b_gt;
                        #region "520-ghi_chuk"
                        // For unit code 520, the name of the matching code in b_dt_dv_gt is also
                        // appended to ghi_chu; a code that is not found adds nothing.
                        if (nsd.ma_dvi == "520")
                        {
                            string b_gc = this.gr_lke.Rows[n_dong_].Cells["ghi_chu"].Value.ToString();
                            string b_gt_dv = Cthuvien.se.dv_gt.Rows[i]["ma"].ToString();
                            System.Data.DataTable dtb = Cthuvien.se.b_dt_dv_gt.Copy();
                            int i_find = Cthuvien.bang.Fi_TIM_ROW(dtb, "ma", b_gt_dv);
                            if (i_find >= 0)
                            {
                                b_gc = b_gc + "," + dtb.Rows[i_find]["ten"].ToString();
                            }
                            this.gr_lke.Rows[n_dong_].Cells["ghi_chu"].Value = b_gc;
                        }
                        #endregion
                    }
                }
                catch
                {
                }
                #region "501-BILL_TIENE"
                try
                {
                    Cthuvien.bang.P_DON(ref Cthuvien.se.ket_qua, "tien_hd");
                    for (int n_dong = 0; n_dong < Cthuvien.se.ket_qua.Rows.Count; n_dong++)
                    {
                        int n_dong_;
                        // With chk_bill_td checked, ket_qua row n is written to grid row n by
                        // position. Otherwise the row is found by so_hieu.
                        if (!chk_bill_td.Checked)
                        {
                            b_so_hieu = Cthuvien.se.ket_qua.Rows[n_dong]["so_hieu"].ToString();
                            n_dong_ = Cthuvien.grid2.Fi_TIM_ROW(this.gr_lke, "so_hieu", b_so_hieu);
                        }
                        else
                        {
                            n_dong_ = n_dong;
                        }


                        // Spaces and any existing ",COD" are stripped before ",COD" is appended,
                        // so repeated runs keep a single COD. Example: "a,cod" becomes "A," then
                        // "A,,COD", then "A,COD".
                        string b_vung_sau = this.gr_lke.Rows[n_dong_].Cells["vung_sau"].Value.ToString().ToUpper().Replace(" ", "").Replace(",COD", ",");
                        b_vung_sau += ",COD";
                        this.gr_lke.Rows[n_dong_].Cells["vung_sau"].Value = b_vung_sau.Replace(",,", ",");
                        string b_gc = this.gr_lke.Rows[n_dong_].Cells["ghi_chu"].Value.ToString();
                        // Keeps the text after the first "K" of the note, dropping an earlier "Thu
                        // ...K" prefix. With no "K", IndexOf gives -1, s_i is 0 and the whole note
                        // is kept. Example: "Thu 250K fragile" becomes " fragile".
                        int s_i = b_gc.IndexOf("K") + 1;
                        b_gc = b_gc.Substring(s_i);
                        // Units 740, 741 and 730 write the full amount with no space before the
                        // rest of the note. Units 150 and 550 leave the note untouched. Unit 210
                        // writes the full amount followed by a space.
                        if (nsd.ma_dvi == "740" || nsd.ma_dvi == "741" || nsd.ma_dvi == "730")
                        {
                            this.gr_lke.Rows[n_dong_].Cells["ghi_chu"].Value = "Thu " + int.Parse(Cthuvien.se.ket_qua.Rows[n_dong]["tien_hd"].ToString()).ToString() + b_gc;

                        }
                        else if (nsd.ma_dvi == "150" || nsd.ma_dvi == "550")
                        {
                        }
                        else if (nsd.ma_dvi == "210")
                        {
                            this.gr_lke.Rows[n_dong_].Cells["ghi_chu"].Value = "Thu " + int.Parse(Cthuvien.se.ket_qua.Rows[n_dong]["tien_hd"].ToString()).ToString() + " " + b_gc;
                        }
                        else
                        {
                            // The amount is shown in thousands with "K", and integer division
                            // truncates: 250500 gives "Thu 250K". This keeps the format that the
                            // "K" stripping above removes on the next run.
                            this.gr_lke.Rows[n_dong_].Cells["ghi_chu"].Value = "Thu " + (int.Parse(Cthuvien.se.ket_qua.Rows[n_dong]["tien_hd"].ToString()) / 1000).ToString() + "K" + b_gc;
                        }
                    }
                }
                catch
                {
                }
                #endregion
                // Puts the focus back on the vung_sau cell of the row for b_act_so_hieu; failures
                // are ignored.
                try
                {
                    int n_dong = Cthuvien.grid2.Fi_TIM_ROW(this.gr_lke, "so_hieu", this.b_act_so_hieu);
                    this.gr_lke.Rows[n_dong].Cells["vung_sau"].Activate();
                }
                catch
                {
                }
            }
        }
        #region"...TEXT_CHANGED;..."
        /// <summary>
        /// Copies ret_tinh into whichever cell is active, without checking its column.
        /// </summary>
        private void ret_tinh_TextChanged(object sender, System.EventArgs e)
        {
            gr_lke.ActiveCell.Value = ret_tinh.Text;
        }
        #endregion
        /// <summary>
        /// ctu_moi runs first so the import starts from a reset grid and empty session tables;
        /// b_file_bstt is reset only after nhap_file returns.
        /// </summary>
        private void btn_nhap_file_Click(object sender, EventArgs e)
        {
            this.ctu_moi();
            this.nhap_file();
            this.b_file_bstt = 0;
        }
    }
}
