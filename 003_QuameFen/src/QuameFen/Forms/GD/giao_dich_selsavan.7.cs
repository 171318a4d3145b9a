/*
 * Runs the batch shipment-entry grid gr_lke: ctu_moi resets shared session tables and form state,
 * and the option checkboxes decide through chon_cot which grid columns accept edits. chon_bp moves
 * the cursor to the next editable column on the row. ret_ma_kh_TextChanged writes helper-box input
 * into the active cell and, depending on the active column, rebuilds weights, service codes and
 * fee notes from the shared session tables dv_gt, ket_qua and b_dt_sk. chung_tu_tong totals the
 * grid into the summary boxes. Importing from a file resets the form with ctu_moi before loading.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Newtonsoft.Json;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Data;
using System.Text.RegularExpressions;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_selsavan : Cthuvien.fnhap
    {

        #region "Hàm"



        /// <summary>
        /// Resets the form for a new batch; call it before filling the grid, as btn_nhap_file_Click
        /// does before nhap_file.
        /// </summary>
        private void ctu_moi()
        {
            gr_lke.Enabled = true;
            this.b_id_dong_moi = 10001;
            // Clears the shared item table that the weight fill in ret_ma_kh_TextChanged reads;
            // until it is filled again, that fill writes 0.
            Cthuvien.se.b_dt_sk = null;
            gr_nhap(gr_lke, "so_hieu");
            b_so_id_ctu = "0";
            b_so_id_sdbs = "0";
            chk_ngay.Visible = false;
            this.bill_tong.Text = "";

            // Reapplies the current checkbox states so that grid column editability matches them
            // after the reset.
            this.chon_cot(this.dchi, this.gr_lke);
            this.chon_cot(this.cuoc_chinh, this.gr_lke);
            this.chon_cot(this.cuoc_bs, this.gr_lke);
            this.chon_cot(this.cod, this.gr_lke);
            Cthuvien.se.se_nsd b = Cthuvien.se.Fse_KTRA();
            if (b.ma_dvi == "380")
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


            if (b.ma_dvi == "520")
            {
                this.AN_HIEN_520();
            }

            if (b.ma_dvi == "740" || b.ma_dvi == "741")
            {
                AN_HIEN_740();
            }

           

            // When b_nhap_kh is "C", the customer-code column is locked (NoEdit) and its checkbox
            // is hidden and unchecked; otherwise a blank batch name gets a default built from the
            // current date and time.
            if (b_nhap_kh == "C")
            {
                ten_ctu.ReadOnly = true;
                this.gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit;
                ma_kh.Visible = false;
                ma_kh.Checked = false;
                this.gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit;
            }
            else
            {
                if (ten_ctu.Text.Trim() == "") ten_ctu.Text = DateTime.Now.ToString("MM/dd/HHMMss");

            }
            ngay_nh.Enabled = true;
            this.ma_bcuoc.Enabled = true;
            this.tui_so.Enabled = true;
            this.ma_nt.Enabled = true;
            // Only a currency other than VND shows the exchange-rate box, prefilled from b_tg.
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

            // The shared tables are cleared inside try blocks so that an exception, for example
            // when a table is null, is swallowed and the reset carries on.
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

            // A blank sending province defaults to the logged-in user's kvuc value.
            if (this.tinh_gui.Text.Trim() == "")
            {
                this.tinh_gui.Text = b.kvuc;
            }
        }

        /// <summary>
        /// Ctrl+0 through Ctrl+8 each flip one column checkbox; the flip raises CheckedChanged, and
        /// the handlers below pass it to chon_cot.
        /// </summary>
        private void giao_dich_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Modifiers == Keys.Control)
            {
                switch (e.KeyCode)
                {

                    case Keys.D0:
                        if (this.loai_bp.Checked) this.loai_bp.Checked = false; else this.loai_bp.Checked = true; break;
                    case Keys.D1:
                        if (this.ma_kh.Checked) this.ma_kh.Checked = false; else this.ma_kh.Checked = true; break;
                    case Keys.D2:
                        if (this.ten_kh.Checked) this.ten_kh.Checked = false; else this.ten_kh.Checked = true; break;
                    case Keys.D3:
                        if (this.dchi.Checked) this.dchi.Checked = false; else this.dchi.Checked = true; break;
                    case Keys.D4:
                        if (this.tinh.Checked) this.tinh.Checked = false; else this.tinh.Checked = true; break;
                    case Keys.D5:
                        if (this.vung_sau.Checked) this.vung_sau.Checked = false; else this.vung_sau.Checked = true; break;
                    case Keys.D6:
                        if (this.kluong.Checked) this.kluong.Checked = false; else this.kluong.Checked = true; break;
                    case Keys.D7:
                        if (this.cuoc_chinh.Checked) this.cuoc_chinh.Checked = false; else this.cuoc_chinh.Checked = true; break;
                    case Keys.D8:
                        if (this.cuoc_bs.Checked) this.cuoc_bs.Checked = false; else this.cuoc_bs.Checked = true; break;

                }
            }

            // Any key other than Return resets b_so_hieu_enter to "0", so only an unbroken Return
            // keeps that state.
            if (e.KeyCode != Keys.Return) this.b_so_hieu_enter = "0";
            if (e.KeyCode == Keys.Tab)
            {
            }
        }

        /// <summary>
        /// The checkbox Name must equal a column key in band 0: unchecked disables the column,
        /// checked allows edits. Checking dchi also unlocks ten_kh, but unchecking dchi leaves
        /// ten_kh as it was.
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


        private void ma_kh_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(this.ma_kh, this.gr_lke);
        }

        /// <summary>
        /// Moves to the first editable column to the right of the active cell, within the first
        /// b_so_cot columns; if there is none, or the cell already lies beyond that range, it calls
        /// xuong_dong. Example: active column 3, column 4 Disabled and column 5 AllowEdit activates
        /// column 5.
        /// </summary>
        private void chon_bp(UltraGrid gr)
        {
            int r_col = gr.ActiveCell.Column.Index;
            int r_ok = 0;

            if (r_col < b_so_cot)
            {
                for (int i = r_col + 1; i < this.b_so_cot; i++)
                {
                    if (gr.DisplayLayout.Bands[0].Columns[i].CellActivation == Activation.AllowEdit)
                    {

                        r_ok = 1;
                        gr.ActiveRow.Cells[i].Activate();
                        // Setting i to the bound ends the loop after the first editable column is
                        // found.
                        i = b_so_cot;
                    }
                }

                if (r_ok == 0) this.xuong_dong(this.gr_lke);
            }
            else xuong_dong(this.gr_lke);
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

        #region "hàm nhập hàng loạt"



        /// <summary>
        /// Sums the per-row values with chuyen_int and shows the weight, main charge, extra charge,
        /// total charge and revenue totals; the revenue total is formatted through CH_CSO.
        /// </summary>
        private void chung_tu_tong(UltraGrid gr)
        {


            int r_so_row = gr.Rows.Count;
            int r_tong_cuoc = 0;
            int r_tong_kluong = 0;
            int r_tong_chinh = 0;
            int r_tong_bs = 0;
            int r_t_phi = 0;
            int r_vat = 0;
            int r_dthu = 0;
            for (int i = 0; i < r_so_row; i++)
            {

                r_tong_kluong = r_tong_kluong + chuyen_int(gr.Rows[i].Cells["kluong"].Value.ToString());
                r_tong_chinh = r_tong_chinh + chuyen_int(gr.Rows[i].Cells["cuoc_chinh"].Value.ToString());
                r_tong_bs = r_tong_bs + chuyen_int(gr.Rows[i].Cells["cuoc_bs"].Value.ToString());
                r_tong_cuoc = r_tong_cuoc + chuyen_int(gr.Rows[i].Cells["tong_cuoc"].Value.ToString());
                r_t_phi = r_t_phi + chuyen_int(gr.Rows[i].Cells["p_phi"].Value.ToString());
                r_vat = r_vat + chuyen_int(gr.Rows[i].Cells["vat"].Value.ToString());
                r_dthu = r_dthu + chuyen_int(gr.Rows[i].Cells["dthu"].Value.ToString());
            }

            kl_tong.Text = r_tong_kluong.ToString();
            cc_tong.Text = r_tong_chinh.ToString();
            bs_tong.Text = r_tong_bs.ToString();
            cuoc_tong.Text = r_tong_cuoc.ToString();

            this.tong_dthu.Text = "Tổng Doanh Thu:" + Cthuvien.chuyen.CH_CSO(r_dthu.ToString(), 1);


        }

        /// <summary>
        /// Removes every digit and keeps the remaining characters, so "AB12C" becomes "ABC".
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



        /// <summary>
        /// Handles text typed in the helper box according to the active grid column: ma_kh copies
        /// the text, kluong fills an empty weight, and vung_sau rebuilds service codes, COD marks
        /// and notes.
        /// </summary>
        private void ret_ma_kh_TextChanged(object sender, EventArgs e)
        {
            string r_dulieu = this.gr_lke.ActiveCell.Column.Key;
            Cthuvien.se.se_nsd b = Cthuvien.se.Fse_KTRA();

            if (r_dulieu == "ma_kh")
                gr_lke.ActiveCell.Value = ret_ma_kh.Text;
            else
            if (r_dulieu == "kluong")
            {
                // A weight is filled in only when the cell is blank or "0", so a weight already
                // entered is not overwritten.
                if (gr_lke.ActiveCell.Text.Trim() == "0" || gr_lke.ActiveCell.Text.Trim() == "")
                {
                    string r_so_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                    int r_kluong = 0;

                    try
                    {
                        // Sums kluong_tt times so_luong over the b_dt_sk rows with this row's
                        // so_id; rows 3×2 and 5×1 give 11. A parse error or a null table ends the
                        // loop, and the partial sum, 0 for a null table, is still written.
                        for (int i = 0; i < Cthuvien.se.b_dt_sk.Rows.Count; i++)
                        {
                            if (Cthuvien.se.b_dt_sk.Rows[i]["so_id"].ToString() == r_so_id)
                            {
                                r_kluong = r_kluong + int.Parse(Cthuvien.se.b_dt_sk.Rows[i]["kluong_tt"].ToString()) * int.Parse(Cthuvien.se.b_dt_sk.Rows[i]["so_luong"].ToString());
                            }
                        }
                    }
                    catch
                    { }
                    gr_lke.ActiveCell.Value = r_kluong.ToString();
                }
            }
            else
            if (r_dulieu == "vung_sau")
            {
                string r_so_hieu_tam;

                try
                {
                    // First pass: for each grid row named in dv_gt, keep only the codes listed in
                    // b_ma_dv, which is matched with commas on both sides. With b_ma_dv
                    // ",COD,PTT," the cell "cod,xyz" becomes ",COD".
                    for (int i = 0; i < Cthuvien.se.dv_gt.Rows.Count; i++)
                    {
                        r_so_hieu_tam = Cthuvien.se.dv_gt.Rows[i]["so_hieu"].ToString();
                        int r_row_gr = Cthuvien.grid2.Fi_TIM_ROW(gr_lke, "so_hieu", r_so_hieu_tam);
                        string[] r_mang_tam = Regex.Split(gr_lke.Rows[r_row_gr].Cells["vung_sau"].Text.ToUpper().Trim(), @",");
                        string r_tam = "";

                        for (int x = 0; x < r_mang_tam.Length; x++)
                        {

                            if (b_ma_dv.Contains("," + r_mang_tam[x] + ","))
                                r_tam = r_tam + "," + r_mang_tam[x];
                        }
                        gr_lke.Rows[r_row_gr].Cells["vung_sau"].Value = r_tam;
                    }

                    // Second pass: appends each dv_gt code to its row, so a row listed several
                    // times gets each of its codes.
                    for (int i = 0; i < Cthuvien.se.dv_gt.Rows.Count; i++)
                    {
                        r_so_hieu_tam = Cthuvien.se.dv_gt.Rows[i]["so_hieu"].ToString();
                        int r_row = Cthuvien.grid2.Fi_TIM_ROW(gr_lke, "so_hieu", r_so_hieu_tam);
                        string r_ma = Cthuvien.se.dv_gt.Rows[i]["ma"].ToString();
                        UltraGridCell r_cell = gr_lke.Rows[r_row].Cells["vung_sau"];
                        r_cell.Value = r_cell.Value + "," + r_ma;

                        // For unit 520 only, the service name looked up by code in b_dt_dv_gt is
                        // also appended to the row's note.
                        if (b.ma_dvi == "520")
                        {
                            string r_ghi_chu = gr_lke.Rows[r_row].Cells["ghi_chu"].Value.ToString();
                            string r_gtra = Cthuvien.se.dv_gt.Rows[i]["ma"].ToString();
                            DataTable r_dt = Cthuvien.se.b_dt_dv_gt.Copy();
                            int r_dt_row = Cthuvien.bang.Fi_TIM_ROW(r_dt, "ma", r_gtra);
                            if (r_dt_row >= 0)
                            {
                                r_ghi_chu = r_ghi_chu + "," + r_dt.Rows[r_dt_row]["ten"].ToString();
                            }
                            gr_lke.Rows[r_row].Cells["ghi_chu"].Value = r_ghi_chu;
                        }
                    }
                }
                catch
                { }

                try
                {

                    Cthuvien.bang.P_DON(ref Cthuvien.se.ket_qua, "tien_hd");

                    // With chk_bill_td checked, ket_qua row i is matched to grid row i by position
                    // instead of by so_hieu, so the two must be in the same order.
                    for (int i = 0; i < Cthuvien.se.ket_qua.Rows.Count; i++)
                    {


                        int r_row;

                        if (!chk_bill_td.Checked)
                        {
                            r_so_hieu_tam = Cthuvien.se.ket_qua.Rows[i]["so_hieu"].ToString();
                            r_row = Cthuvien.grid2.Fi_TIM_ROW(gr_lke, "so_hieu", r_so_hieu_tam);
                        }
                        else
                        {
                            r_row = i;
                        }

                        // add service Cod
                        string r_value = gr_lke.Rows[r_row].Cells["vung_sau"].Value.ToString().ToUpper().Replace(" ", "").Replace(",COD", ",");
                        r_value = r_value + ",COD";
                        gr_lke.Rows[r_row].Cells["vung_sau"].Value = r_value.Replace(",,", ",");


                        string ghi_chu = gr_lke.Rows[r_row].Cells["ghi_chu"].Value.ToString();
                        // Drops the note through its first "K", so an earlier "Thu 250K" prefix is
                        // replaced rather than stacked; with no K, IndexOf gives -1, the start
                        // becomes 0 and the whole note is kept.
                        int t_vi_tri = ghi_chu.IndexOf("K");
                        t_vi_tri = t_vi_tri + 1;
                        ghi_chu = ghi_chu.Substring(t_vi_tri);

                        // Units 740, 741 and 730 write the full amount, units 150 and 550 leave
                        // the note unchanged, and all other units write thousands with integer
                        // division, so 250500 becomes "Thu 250K".
                        if (b.ma_dvi == "740" || b.ma_dvi == "741" || b.ma_dvi == "730")
                        {
                            gr_lke.Rows[r_row].Cells["ghi_chu"].Value = "Thu " + int.Parse(Cthuvien.se.ket_qua.Rows[i]["tien_hd"].ToString()).ToString() + ghi_chu;
                        }
                        else if (b.ma_dvi == "150" || b.ma_dvi =="550")
                        {

                        }
                        else
                        {
                            gr_lke.Rows[r_row].Cells["ghi_chu"].Value = "Thu " + (int.Parse(Cthuvien.se.ket_qua.Rows[i]["tien_hd"].ToString()) / 1000).ToString() + "K" + ghi_chu;
                        }

                    }


                }
                catch
                { }


                try
                {
                    // Returns the cursor to the vung_sau cell of the row whose so_hieu is
                    // b_act_so_hieu, because the passes above activated nothing themselves.
                    int r_row_act = Cthuvien.grid2.Fi_TIM_ROW(gr_lke, "so_hieu", b_act_so_hieu);
                    gr_lke.Rows[r_row_act].Cells["vung_sau"].Activate();
                }
                catch
                { }
            }


        }

        /// <summary>
        /// Copies the province helper box into whichever grid cell is active, whatever its column.
        /// </summary>
        private void ret_tinh_TextChanged(object sender, EventArgs e)
        {
            gr_lke.ActiveCell.Value = ret_tinh.Text;
        }
        #endregion

        /// <summary>
        /// The reset must run first so the imported rows start from cleared session tables and
        /// default column states.
        /// </summary>
        private void btn_nhap_file_Click(object sender, EventArgs e)
        {
            ctu_moi();
            nhap_file();
        }
    }
}
