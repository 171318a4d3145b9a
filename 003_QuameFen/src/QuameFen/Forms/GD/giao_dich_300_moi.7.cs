/*
 * Lets the user edit a shipment grid (gr_lke) and choose which of its columns are editable. Ctrl+0
 * to Ctrl+8 flip checkboxes, and each checkbox's CheckedChanged handler passes it to chon_cot,
 * which enables or disables the grid column with the checkbox's own name. chung_tu_tong adds up
 * several columns into total labels. ret_ma_kh_TextChanged acts on whichever column is active: it
 * copies a customer code, fills a blank weight from item rows, or rewrites service codes and COD
 * notes. The code shares form fields such as b_dt_sk, dv_gt, ket_qua, b_ma_dv and b_act_so_hieu.
 */
using System;
using System.Windows.Forms;

using System.Text.RegularExpressions;

using Cthuvien;

using static Cthuvien.se;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_300_moi : fnhap
    {

        private void giao_dich_KeyDown(object sender, KeyEventArgs e)
        {
            // Shortcuts fire only when Control is the sole modifier, so Ctrl+Shift+digit matches
            // none of them.
            if (e.Modifiers == (Keys.Control))
            {
                switch (e.KeyCode)
                {
                    case Keys.D0:
                        // Flipping Checked raises the checkbox's CheckedChanged event, so each
                        // shortcut also enables or disables the matching grid column.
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
            // Runs for every key press, shortcuts included, so any key other than Enter resets
            // b_so_hieu_enter to "0".
            if (e.KeyCode != Keys.Enter) b_so_hieu_enter = "0";


        }

        /// <summary>
        /// The checkbox's Name must equal a column key in band 0, or the Columns lookup fails.
        /// </summary>
        void chon_cot(UltraCheckEditor chk_col, UltraGrid gr)
        {
            if (chk_col.Checked == false)
            {
                gr.DisplayLayout.Bands[0].Columns[chk_col.Name].CellActivation = Activation.Disabled;
            }
            else
            {
                gr.DisplayLayout.Bands[0].Columns[chk_col.Name].CellActivation = Activation.AllowEdit;
                // Enabling dchi also enables ten_kh, but disabling dchi leaves ten_kh as it was.
                if (chk_col.Name == "dchi") { gr.DisplayLayout.Bands[0].Columns["ten_kh"].CellActivation = Activation.AllowEdit; }
            }
        }
        private void ma_kh_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(ma_kh, gr_lke);

        }

        /// <summary>
        /// Moves to the next editable column to the right of the active cell, searching only among
        /// the first b_so_cot columns; it needs an active cell.
        /// </summary>
        void chon_bp(UltraGrid gr)
        {
            int ac = gr.ActiveCell.Column.Index;
            int ck = 0;
            if (ac < b_so_cot)
            {
                for (int a = ac + 1; a < b_so_cot; a++)
                {
                    if (gr.DisplayLayout.Bands[0].Columns[a].CellActivation == Activation.AllowEdit)
                    {
                        ck = 1;
                        gr.ActiveRow.Cells[a].Activate();
                        // Setting the loop counter to b_so_cot stops the search at the first
                        // editable column found.
                        a = b_so_cot;
                    }
                }
                // If no editable column lies to the right, or the active column is already at or
                // past b_so_cot, control goes to xuong_dong instead.
                if (ck == 0) xuong_dong(gr_lke);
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

        void chung_tu_tong(UltraGrid gr)
        {

            // Every row's cell text is converted by chuyen_int and summed, then four totals and
            // the revenue label are written.
            int mrow = gr.Rows.Count;
            int tong_cuoc = 0;
            int kluong = 0;
            int cuoc_chinh = 0;
            int cuoc_bs = 0;

            int cuoc_cod = 0;
            int tong_vat = 0;
            int dthu = 0;

            for (int a = 0; a < mrow; a++)
            {
                kluong += chuyen_int(gr.Rows[a].Cells["kluong"].Value.ToString());
                cuoc_chinh += chuyen_int(gr.Rows[a].Cells["cuoc_chinh"].Value.ToString());
                cuoc_bs += chuyen_int(gr.Rows[a].Cells["cuoc_bs"].Value.ToString());
                tong_cuoc += chuyen_int(gr.Rows[a].Cells["tong_cuoc"].Value.ToString());
                cuoc_cod += chuyen_int(gr.Rows[a].Cells["p_phi"].Value.ToString());
                tong_vat += chuyen_int(gr.Rows[a].Cells["vat"].Value.ToString());
                dthu += chuyen_int(gr.Rows[a].Cells["dthu"].Value.ToString());
            }
            kl_tong.Text = kluong.ToString();
            cc_tong.Text = cuoc_chinh.ToString();
            bs_tong.Text = cuoc_bs.ToString();
            cuoc_tong.Text = tong_cuoc.ToString();
            this.tong_dthu.Text = "Tổng Doanh Thu:" + chuyen.CH_CSO(dthu.ToString(), 1);
        }

        /// <summary>
        /// Strips every digit 0–9 from the string, so "AB12C3" returns "ABC".
        /// </summary>
        string loc_so(string b_so)
        {
            for (int a = 0; a <= 9; a++)
            {
                b_so = b_so.Replace(a.ToString(), "");
            }
            return b_so;
        }

        private void ret_ma_kh_TextChanged(object sender, EventArgs e)
        {
            // The active column's key selects the branch; k is read here but only used in the COD
            // note step.
            string b_ten_cot = gr_lke.ActiveCell.Column.Key;
            se_nsd k = Fse_KTRA();

            if (b_ten_cot == "ma_kh") gr_lke.ActiveCell.Value = ret_ma_kh.Text;
            else
            {
                if (b_ten_cot == "kluong")
                {
                    // A weight is computed only when the cell is "0" or blank, so a weight the
                    // user typed is kept.
                    if (gr_lke.ActiveCell.Text.Trim() == "0" || gr_lke.ActiveCell.Text.Trim() == "")
                    {
                        string ten_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                        int kluong = 0;
                        try
                        {
                            for (int a = 0; a < b_dt_sk.Rows.Count; a++)
                            {
                                // Adds weight × quantity for each b_dt_sk row whose so_id matches
                                // this row. For example, rows (200, 3) and (50, 1) give 650.
                                if (b_dt_sk.Rows[a]["so_id"].ToString() == ten_id) { kluong += int.Parse(b_dt_sk.Rows[a]["kluong"].ToString()) * int.Parse(b_dt_sk.Rows[a]["so_luong"].ToString()); }


                            }
                        }
                        catch { }

                        gr_lke.ActiveCell.Value = kluong.ToString();
                    }

                    // Returning here skips the service-code and COD steps, which belong to the
                    // vung_sau column.
                    return;
                }
                if (b_ten_cot == "vung_sau")
                {
                    string ima;
                    try
                    {
                        for (int d = 0; d < dv_gt.Rows.Count; d++)
                        {
                            ima = dv_gt.Rows[d]["so_hieu"].ToString();
                            int vu = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", ima);
                            // Splits the upper-cased codes on commas and keeps only codes listed
                            // in b_ma_dv as ",CODE,". Each kept code gets a leading comma, so
                            // "COD,XX" becomes ",COD" when only COD is listed.
                            string[] Ar = Regex.Split(gr_lke.Rows[vu].Cells["vung_sau"].Text.ToUpper().Trim(), ",");
                            string sql = "";
                            for (int a = 0; a < Ar.Length; a++)
                                if (b_ma_dv.Contains("," + Ar[a] + ",")) sql = sql + "," + Ar[a];
                            gr_lke.Rows[vu].Cells["vung_sau"].Value = sql;
                        }
                        for (int a = 0; a < dv_gt.Rows.Count; a++)
                        {
                            ima = dv_gt.Rows[a]["so_hieu"].ToString();
                            int ai = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", ima);
                            string b = dv_gt.Rows[a]["ma"].ToString();
                            // Appends ",ma" once per dv_gt row, so a so_hieu that appears in
                            // several dv_gt rows collects several codes.
                            gr_lke.Rows[ai].Cells["vung_sau"].Value = gr_lke.Rows[ai].Cells["vung_sau"].Value + "," + b;
                        }
                    }
                    catch { }

                    try
                    {
                        bang.P_DON(ref ket_qua, "tien_hd");
                        for (int a = 0; a < ket_qua.Rows.Count; a++)
                        {
                            int vai;
                            // With chk_bill_td checked, ket_qua row a is taken as grid row a;
                            // otherwise the grid row is looked up by so_hieu.
                            if (!chk_bill_td.Checked)
                            {
                                ima = ket_qua.Rows[a]["so_hieu"].ToString();
                                vai = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", ima);
                            }
                            else
                            {
                                vai = a;
                            }

                            // Removes spaces and existing ",COD" entries, appends one ",COD", then
                            // collapses a double comma. For example, ",COD,BP" becomes ",,BP",
                            // then ",,BP,COD", then ",BP,COD".
                            string vu = gr_lke.Rows[vai].Cells["vung_sau"].Value.ToString().ToUpper().Replace(" ", "").Replace(",COD", ",");
                            vu = vu + ",COD";
                            gr_lke.Rows[vai].Cells["vung_sau"].Value = vu.Replace(",,", ",");
                            string ghi_chu = gr_lke.Rows[vai].Cells["ghi_chu"].Value.ToString();
                            // Keeps only the text after the first "K", which drops an earlier "Thu
                            // 50K" prefix. With no "K", IndexOf gives -1, so ag is 0 and the whole
                            // note is kept.
                            int ag = ghi_chu.IndexOf("K") + 1;
                            ghi_chu = ghi_chu.Substring(ag);

                            // For these units the note gets the full amount with nothing in
                            // between, so 150000 gives "Thu 150000" followed by the rest of the
                            // note.
                            if (k.ma_dvi == "740" || k.ma_dvi == "741" || k.ma_dvi == "743" || k.ma_dvi == "730")
                            {
                                gr_lke.Rows[vai].Cells["ghi_chu"].Value = "Thu " + int.Parse(ket_qua.Rows[a]["tien_hd"].ToString()).ToString() + ghi_chu;

                            }
                            else
                            {
                                // Units 150 and 550 leave the note unchanged.
                                if (k.ma_dvi == "150" || k.ma_dvi == "550")
                                {


                                }
                                else
                                {
                                    // Unit 210 writes the full amount followed by a space. Other
                                    // units write thousands with integer division, so 150500
                                    // becomes "Thu 150K".
                                    if (k.ma_dvi == "210") gr_lke.Rows[vai].Cells["ghi_chu"].Value = "Thu " + int.Parse(ket_qua.Rows[a]["tien_hd"].ToString()).ToString() + " " + ghi_chu;
                                    else
                                        gr_lke.Rows[vai].Cells["ghi_chu"].Value = "Thu " + (int.Parse(ket_qua.Rows[a]["tien_hd"].ToString()) / 1000).ToString() + "K" + ghi_chu;
                                }


                            }
                        }
                    }
                    catch { }
                    try
                    {


                        // After the rows are rewritten, focus returns to the vung_sau cell of the
                        // row whose so_hieu is b_act_so_hieu; a failed lookup is ignored.
                        int vi = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", b_act_so_hieu);
                        gr_lke.Rows[vi].Cells["vung_sau"].Activate();
                    }
                    catch { }

                }


            }

        }


        private void ret_tinh_TextChanged(object sender, EventArgs e)
        {
            // Writes the text into whatever cell is active, whichever column that is.
            gr_lke.ActiveCell.Value = ret_tinh.Text;

        }



        private void btn_nhap_file_Click(object sender, EventArgs e)
        {
            // The flag is set to 1 before nhap_file runs and is not reset by this handler.
            b_nhap_file = 1;

            nhap_file();

        }
    }
}
