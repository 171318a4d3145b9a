/*
 * Drives a batch shipment-entry grid, gr_lke. ctu_moi resets it for a new batch: it clears the
 * shared session tables, re-enables the option checkboxes and sets column editability through
 * chon_cot, with extra steps for certain ma_dvi values of the signed-in user. The column
 * checkboxes, through their CheckedChanged handlers and the Ctrl+digit shortcuts, keep each grid
 * column's CellActivation in step with its checkbox, and chon_bp moves the cursor to the next
 * editable cell or row. ret_ma_kh_TextChanged writes lookup results into the active cell; for
 * vung_sau it merges service codes from se.dv_gt and COD amounts from se.ket_qua into the vung_sau
 * and ghi_chu cells. chung_tu_tong sums grid columns into the total labels, and
 * btn_nhap_file_Click resets the screen before importing a file.
 */
using System;
using System.Dynamic;
using System.Linq;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using System.Data;
using Infragistics.Win.UltraWinEditors;
using Excel = Infragistics.Documents.Excel;
using System.Text.RegularExpressions;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_hoptien : fnhap
    {
        /// <summary>
        /// Puts the screen into a fresh-batch state; btn_nhap_file_Click calls it before nhap_file
        /// so an import starts from this state.
        /// </summary>
        private void ctu_moi()
        {
            this.gio_nh.Text = System.DateTime.Now.ToString("HH:mm");
            this.gr_lke.Enabled = true;
            this.b_id_dong_moi = 10001;
            // With b_dt_sk null, the weight lookup in ret_ma_kh_TextChanged throws inside its try
            // block and leaves 0 in the cell until the table is filled again.
            se.b_dt_sk = null;

            this.gr_nhap(this.gr_lke, "so_hieu");

            this.b_so_id_ctu = "0";
            this.b_so_id_sdbs = "0";

            this.chk_ngay.Visible = false;

            // Applies chon_cot directly because CheckedChanged does not fire when a checkbox keeps
            // its state, so the grid would otherwise keep whatever activation it had before.
            this.chon_cot(this.dchi, this.gr_lke);
            this.chon_cot(this.ma_can, this.gr_lke);
            this.chon_cot(this.cuoc_chinh, this.gr_lke);
            this.chon_cot(this.cuoc_bs, this.gr_lke);
            this.chon_cot(this.cod, this.gr_lke);

            // The session user record; its ma_dvi picks the extra per-unit steps below and its
            // kvuc supplies the default sender province.
            se.se_nsd obj1 = se.Fse_KTRA();
            // Within this method, the phong column's editability is set from its checkbox only
            // when ma_dvi is 380.
            if (obj1.ma_dvi == "380")
            {
                this.chon_cot(this.phong, this.gr_lke);
            }

            this.bill_dtac.Enabled = true;
            this.loai_bp.Enabled = true;
            this.ma_kh.Enabled = true;
            this.ten_kh.Enabled = true;
            this.phong.Enabled = true;
            this.tinh.Enabled = true;
            this.dchi.Enabled = true;
            this.kluong.Enabled = true;
            this.vung_sau.Enabled = true;
            this.cuoc_chinh.Enabled = true;
            this.cuoc_bs.Enabled = true;
            this.dthu.Enabled = true;
            this.dthu.Checked = false;
            this.cod.Enabled = true;
            this.ma_can.Enabled = true;

            // The AN_HIEN calls run after the block of Enabled = true assignments, so any state
            // they set is not overwritten later in this method.
            if (obj1.ma_dvi == "520")
            {
                this.AN_HIEN_520();
            }

            if ((obj1.ma_dvi == "740") || (obj1.ma_dvi == "741"))
            {
                this.AN_HIEN_740();
            }

            // When b_nhap_kh is "C", the batch name is locked and the ma_kh column is made
            // non-editable.
            if (b_nhap_kh == "C")
            {
                this.ten_ctu.ReadOnly = true;
                this.gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit;
                this.ma_kh.Visible = false;
                // Unchecking ma_kh can run chon_cot through ma_kh_CheckedChanged, which sets the
                // column to Disabled; the repeated assignment after it leaves the column at
                // NoEdit.
                this.ma_kh.Checked = false;
                this.gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit;
            }
            else
            {
                // An empty batch name gets a default built from the current time.
                if (this.ten_ctu.Text.Trim() == "")
                    this.ten_ctu.Text = System.DateTime.Now.ToString("MM/dd/HHMMss");
            }

            this.ngay_nh.Enabled = true;
            this.ma_bcuoc.Enabled = true;
            this.tui_so.Enabled = true;
            this.ma_nt.Enabled = true;
            // The exchange-rate field is shown only for a non-VND currency, and is then filled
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

            // The empty catch blocks let the reset go on if these shared tables have not been
            // created yet.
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

            // The sender province is filled from the user's kvuc only when it is blank, so a value
            // already entered is kept.
            if (this.tinh_gui.Text.Trim() == "")
            {
                this.tinh_gui.Text = obj1.kvuc;
            }
        }

        /// <summary>
        /// Ctrl+0 to Ctrl+8 toggle the column checkboxes, and each toggle reaches chon_cot through
        /// that checkbox's CheckedChanged handler.
        /// </summary>
        private void giao_dich_KeyDown(object sender, KeyEventArgs e)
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
                        if (this.cuoc_bs.Checked)
                            this.cuoc_bs.Checked = false;
                        else
                            this.cuoc_bs.Checked = true;
                        break;
                }
            }
            // Every key other than Enter resets b_so_hieu_enter to "0", whether or not Ctrl was
            // held.
            if (e.KeyCode != Keys.Enter)
                this.b_so_hieu_enter = "0";
        }

        /// <summary>
        /// Looks up the grid column by the checkbox's Name, so each checkbox passed in must be
        /// named after a column key in band 0.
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
                // Enabling dchi also makes ten_kh editable, but unchecking dchi disables only dchi
                // and leaves ten_kh as it was.
                if (chk_col.Name == "dchi")
                {
                    gr.DisplayLayout.Bands[0].Columns["ten_kh"].CellActivation = Activation.AllowEdit;
                }
            }
        }

        private void ma_kh_CheckedChanged(object sender, EventArgs e)
        {
            this.chon_cot(this.ma_kh, this.gr_lke);
        }

        /// <summary>
        /// Looks for the first AllowEdit column to the right of the active one, below b_so_cot. For
        /// example, with the active column 2, b_so_cot 6, column 3 Disabled and column 4 AllowEdit,
        /// it activates column 4. If none is found, it moves on to the next row through xuong_dong.
        /// </summary>
        private void chon_bp(UltraGrid gr)
        {

            int ab = gr.ActiveCell.Column.Index;
            int kt = 0;
            // An active column at or past b_so_cot goes straight to the next row.
            if (ab < this.b_so_cot)
            {
                for (int i = ab + 1; i < this.b_so_cot; i++)
                {
                    if (gr.DisplayLayout.Bands[0].Columns[i].CellActivation == Activation.AllowEdit)
                    {
                        kt = 1;
                        gr.ActiveRow.Cells[i].Activate();
                        // Setting i to b_so_cot ends the loop after the first editable column is
                        // activated.
                        i = this.b_so_cot;
                    }
                }
                if (kt == 0)
                    this.xuong_dong(this.gr_lke);
            }
            else
                this.xuong_dong(this.gr_lke);
        }

        private void ten_kh_CheckedChanged(object sender, EventArgs e)
        {
            this.chon_cot(this.ten_kh, this.gr_lke);
        }

        private void dchi_CheckedChanged(object sender, EventArgs e)
        {
            this.chon_cot(this.dchi, this.gr_lke);
        }

        private void tinh_CheckedChanged(object sender, EventArgs e)
        {
            this.chon_cot(this.tinh, this.gr_lke);
        }

        private void vung_sau_CheckedChanged(object sender, EventArgs e)
        {
            this.chon_cot(this.vung_sau, this.gr_lke);
        }

        private void kluong_CheckedChanged(object sender, EventArgs e)
        {
            this.chon_cot(this.kluong, this.gr_lke);
        }

        private void cuoc_chinh_CheckedChanged(object sender, EventArgs e)
        {
            this.chon_cot(this.cuoc_chinh, this.gr_lke);
        }

        private void cuoc_bs_CheckedChanged(object sender, EventArgs e)
        {
            this.chon_cot(this.cuoc_bs, this.gr_lke);
        }

        private void loai_bp_CheckedChanged(object sender, EventArgs e)
        {
            this.chon_cot(this.loai_bp, this.gr_lke);
        }

        private void ma_bcuoc_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void ten_ctu_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Sums each listed column over every grid row, turning each cell's text into a number with
        /// chuyen_int, then writes the weight, main charge, extra charge, total charge and revenue
        /// totals to their labels.
        /// </summary>
        private void chung_tu_tong(UltraGrid gr)
        {
            int so_dong = gr.Rows.Count;
            int so_tong = 0;
            int kl_tong = 0;
            int cuoc_chinh = 0;
            int cuoc_bs = 0;
            int p_phi=0;
            int vat=0;
            int dthu=0;

            for (int i = 0; i < so_dong; i++)
            {
                kl_tong += this.chuyen_int(gr.Rows[i].Cells["kluong"].Value.ToString());
                cuoc_chinh += this.chuyen_int(gr.Rows[i].Cells["cuoc_chinh"].Value.ToString());
                cuoc_bs += this.chuyen_int(gr.Rows[i].Cells["cuoc_bs"].Value.ToString());
                so_tong += this.chuyen_int(gr.Rows[i].Cells["tong_cuoc"].Value.ToString());
                p_phi += this.chuyen_int(gr.Rows[i].Cells["p_phi"].Value.ToString());
                vat += this.chuyen_int(gr.Rows[i].Cells["vat"].Value.ToString());
                dthu += this.chuyen_int(gr.Rows[i].Cells["dthu"].Value.ToString());
            }
            this.kl_tong.Text = kl_tong.ToString();
            this.cc_tong.Text = cuoc_chinh.ToString();
            this.bs_tong.Text = cuoc_bs.ToString();
            this.cuoc_tong.Text = so_tong.ToString();

            this.tong_dthu.Text ="Tổng Doanh Thu:" + chuyen.CH_CSO(dthu.ToString(),1);
        }

        /// <summary>
        /// Removes every digit and keeps all other characters, so "AB12C3" becomes "ABC".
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
        /// Acts on the grid's active cell according to its column key: ma_kh copies the lookup
        /// text, kluong fills in a derived weight, and vung_sau merges service codes and COD
        /// amounts.
        /// </summary>
        private void ret_ma_kh_TextChanged(object sender, EventArgs e)
        {
            string so_the=this.gr_lke.ActiveCell.Column.Key;
            se.se_nsd obj = se.Fse_KTRA();
            if (so_the == "ma_kh")
                this.gr_lke.ActiveCell.Value = this.ret_ma_kh.Text;
            else if (so_the == "kluong")
            {
                // A weight is derived only when the cell is blank or "0". It is the sum of kluong
                // × so_luong over the b_dt_sk rows with the same so_id, so rows (2, 3) and (5, 1)
                // give 11. A parse error stops the loop and keeps the partial sum.
                if (this.gr_lke.ActiveCell.Text.Trim() == "0" || this.gr_lke.ActiveCell.Text.Trim() == "")
                {
                    string so_id = this.gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                    int kl_tong = 0;
                    try
                    {
                        for (int i = 0; i < se.b_dt_sk.Rows.Count; i++)
                        {
                            if (se.b_dt_sk.Rows[i]["so_id"].ToString() == so_id)
                            {
                                kl_tong += (int.Parse(se.b_dt_sk.Rows[i]["kluong"].ToString()) * int.Parse(se.b_dt_sk.Rows[i]["so_luong"].ToString()));
                            }
                        }
                    }
                    catch
                    { }
                    this.gr_lke.ActiveCell.Value = kl_tong.ToString();
                }
            }
            else if (so_the == "vung_sau")
            {
                try
                {
                    String so_hieu_2;
                    int b_dong_2;
                    // First pass: for each shipment in dv_gt, keeps only the vung_sau codes that
                    // appear in b_ma_dv with a comma on each side. For example, "bp,xx" with
                    // b_ma_dv ",BP," becomes ",BP".
                    for (int i = 0; i < se.dv_gt.Rows.Count; i++)
                    {
                        so_hieu_2 = se.dv_gt.Rows[i]["so_hieu"].ToString();
                        b_dong_2 = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu_2);
                        string[] b_nd = System.Text.RegularExpressions.Regex.Split(gr_lke.Rows[b_dong_2].Cells["vung_sau"].Text.ToUpper().Trim(), ",");
                        String b_ma3 = "";
                        for (int k = 0; k < b_nd.Length; k++)
                        {
                            if (b_ma_dv.Contains(","+b_nd[k] +","))
                                b_ma3 = b_ma3 + "," + b_nd[k];
                        }
                        gr_lke.Rows[b_dong_2].Cells["vung_sau"].Value = b_ma3;
                    }
                    // Second pass: appends each dv_gt code to its shipment. It is a separate loop
                    // so that a shipment with several dv_gt rows is filtered before any append and
                    // keeps all of its appended codes.
                    for (int i = 0; i < se.dv_gt.Rows.Count; i++)
                    {
                        so_hieu_2 = se.dv_gt.Rows[i]["so_hieu"].ToString();
                        int b_dong = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu_2);
                        string ma = se.dv_gt.Rows[i]["ma"].ToString();
                        gr_lke.Rows[b_dong].Cells["vung_sau"].Value += "," + ma;

                        // For ma_dvi 520, the service's ten from b_dt_dv_gt, found by ma, is also
                        // appended to ghi_chu when a match exists.
                        if (obj.ma_dvi == "520")
                        {
                            string so = gr_lke.Rows[b_dong].Cells["ghi_chu"].Value.ToString();
                            string ma1 = se.dv_gt.Rows[i]["ma"].ToString();
                            DataTable dt1 = se.b_dt_dv_gt.Copy();
                            int bijv = bang.Fi_TIM_ROW(dt1, "ma", ma1);
                            if (bijv >= 0)
                            {
                                so = so + "," + dt1.Rows[bijv]["ten"].ToString();
                            }
                            gr_lke.Rows[b_dong].Cells["ghi_chu"].Value = so;
                        }
                    }

                }
                catch
                {
                }
                try
                {
                    bang.P_DON(ref se.ket_qua, "tien_hd");

                    for (int i = 0; i < se.ket_qua.Rows.Count; i++)
                    {
                        String so_hieu_2;
                        int b_dong_2;
                        // With chk_bill_td unchecked, each ket_qua row is matched to a grid row by
                        // so_hieu; with it checked, ket_qua row i is written to grid row i, so
                        // both must be in the same order.
                        if (chk_bill_td.Checked == false)
                        {
                            so_hieu_2 = se.ket_qua.Rows[i]["so_hieu"].ToString();
                            b_dong_2 = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu_2);
                        }
                        else
                        {
                            b_dong_2 = i;
                        }

                        // Normalises vung_sau so it ends with a single COD code: ",bp,cod" →
                        // ",BP," → ",BP,,COD" → ",BP,COD".
                        string ketqua2 = gr_lke.Rows[b_dong_2].Cells["vung_sau"].Value.ToString().ToUpper().Replace(" ", "").Replace(",COD", ",");
                        ketqua2 = ketqua2 + ",COD";
                        gr_lke.Rows[b_dong_2].Cells["vung_sau"].Value = ketqua2.Replace(",,", ",");

                        string ketqua3 = gr_lke.Rows[b_dong_2].Cells["ghi_chu"].Value.ToString();
                        // Keeps the note text after the first "K". When there is no "K", IndexOf
                        // returns -1, so p3 is 0 and the whole note is kept: "Thu 150K abc" gives
                        // " abc", and "abc" stays "abc".
                        int p3 = ketqua3.IndexOf("K") + 1;
                        ketqua3 = ketqua3.Substring(p3);
                        if ((obj.ma_dvi == "740") || (obj.ma_dvi == "741") || (obj.ma_dvi == "730"))
                        {
                            // For ma_dvi 740, 741 and 730, the full amount is written with no "K"
                            // and no space before the rest of the note.
                            gr_lke.Rows[b_dong_2].Cells["ghi_chu"].Value = "Thu " + int.Parse(se.ket_qua.Rows[i]["tien_hd"].ToString()).ToString() + ketqua3;
                            continue;
                        }
                        // For ma_dvi 150 and 550, the note is left unchanged, though vung_sau has
                        // already had COD added.
                        if ((obj.ma_dvi == "150") || (obj.ma_dvi == "550"))
                        {
                            continue;
                        }
                        // For ma_dvi 210, the full amount is written followed by a space.
                        if (obj.ma_dvi == "210")
                            gr_lke.Rows[b_dong_2].Cells["ghi_chu"].Value = "Thu " + int.Parse(se.ket_qua.Rows[i]["tien_hd"].ToString()).ToString() + " " + ketqua3;
                        else
                            gr_lke.Rows[b_dong_2].Cells["ghi_chu"].Value = "Thu " + (int.Parse(se.ket_qua.Rows[i]["tien_hd"].ToString()) / 1000).ToString() + "K" + ketqua3;
                    }
                }
                catch
                { }
                try
                {
                    int b_dong_2;
                    // Returns focus to the vung_sau cell of the shipment in b_act_so_hieu once the
                    // merges are done.
                    b_dong_2 = grid2.Fi_TIM_ROW(this.gr_lke, "so_hieu", this.b_act_so_hieu);
                    this.gr_lke.Rows[b_dong_2].Cells["vung_sau"].Activate();
                }
                catch
                { }

            }
        }

        private void ret_tinh_TextChanged(object sender, EventArgs e)
        {
            // Copies the lookup text into the active cell whatever its column.
            this.gr_lke.ActiveCell.Value = this.ret_tinh.Text;
        }

        /// <summary>
        /// Resets the batch, imports the file, then sets b_file_bstt to 0 after the import.
        /// </summary>
        private void btn_nhap_file_Click(object sender, EventArgs e)
        {
            ctu_moi();
            nhap_file();
            this.b_file_bstt = 0;
        }
    }
}
