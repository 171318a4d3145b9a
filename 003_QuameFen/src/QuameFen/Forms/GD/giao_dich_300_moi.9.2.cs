/*
 * Drives column editing and derived values on the gr_lke grid of a transaction entry form. Ctrl+0
 * to Ctrl+8 flip check editors, and each editor's CheckedChanged handler passes it to chon_cot,
 * which locks or unlocks the grid column whose key equals the editor's Name. chon_bp moves the
 * active cell to the next editable column or calls xuong_dong, and chung_tu_tong totals grid
 * columns into summary labels. ret_ma_kh_TextChanged fills the active cell according to its column
 * key, using the shared tables se.b_dt_sk, se.dv_gt and se.ket_qua for weight, service codes and
 * collection notes.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Text.RegularExpressions;
//-----------------------------
using Cthuvien;
//-----------------------------
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
using Infragistics.Documents.Excel;
using ClosedXML.Excel;
using Infragistics.Win.UltraWinMaskedEdit;

using System.Net.Http;



namespace QuameFen.Forms.GD
{
    public partial class giao_dich_300_moi : fnhap
    {
        /// <summary>
        /// Each Ctrl+digit toggle raises the editor's CheckedChanged event, so the matching grid
        /// column is locked or unlocked as a side effect.
        /// </summary>
        private void giao_dich_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Modifiers == Keys.Control)
            {
                switch (e.KeyCode)
                {
                    case Keys.D0:
                        if (loai_bp.Checked == true)
                            loai_bp.Checked = false;
                        else
                            loai_bp.Checked = true;
                        break;

                    case Keys.D1:
                        if (ma_kh.Checked == true)
                            ma_kh.Checked = false;
                        else
                            ma_kh.Checked = true;
                        break;

                    case Keys.D2:
                        if (ten_kh.Checked == true)
                            ten_kh.Checked = false;
                        else
                            ten_kh.Checked = true;
                        break;

                    case Keys.D3:
                        if (dchi.Checked == true)
                            dchi.Checked = false;
                        else
                            dchi.Checked = true;
                        break;

                    case Keys.D4:
                        if (tinh.Checked == true)
                            tinh.Checked = false;
                        else
                            tinh.Checked = true;
                        break;

                    case Keys.D5:
                        if (vung_sau.Checked == true)
                            vung_sau.Checked = false;
                        else
                            vung_sau.Checked = true;
                        break;

                    case Keys.D6:
                        if (kluong.Checked == true)
                            kluong.Checked = false;
                        else
                            kluong.Checked = true;
                        break;

                    case Keys.D7:
                        if (cuoc_chinh.Checked == true)
                            cuoc_chinh.Checked = false;
                        else
                            cuoc_chinh.Checked = true;
                        break;

                    case Keys.D8:
                        if (cuoc_bs.Checked == true)
                            cuoc_bs.Checked = false;
                        else
                            cuoc_bs.Checked = true;
                        break;
                }
            }
            // Any key other than Enter clears b_so_hieu_enter to "0", Ctrl+digit combinations
            // included.
            if (e.KeyCode != Keys.Enter)
                b_so_hieu_enter = "0";
        }

        /// <summary>
        /// The check editor's Name is used as the column key in band 0, so every editor passed here
        /// must be named exactly like a grid column. Checking dchi also unlocks ten_kh, but
        /// unchecking dchi leaves ten_kh as it was.
        /// </summary>
        private void chon_cot(UltraCheckEditor chk_col, UltraGrid gr)
        {
            if (chk_col.Checked == false)
            {
                gr.DisplayLayout.Bands[0].Columns[chk_col.Name].CellActivation = Activation.NoEdit;
            }
            else
            {
                gr.DisplayLayout.Bands[0].Columns[chk_col.Name].CellActivation = Activation.AllowEdit;
                if (chk_col.Name == "dchi")
                    gr.DisplayLayout.Bands[0].Columns["ten_kh"].CellActivation = Activation.AllowEdit;
            }
        }

        private void ma_kh_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(ma_kh, gr_lke);
        }

        /// <summary>
        /// Looks right of the active column, up to index b_so_cot - 1, for the first column set to
        /// AllowEdit and activates it in the same row; setting k to b_so_cot ends the loop at the
        /// first hit. Example: active index 2, b_so_cot 6, columns 3 and 4 NoEdit and column 5
        /// AllowEdit, so column 5 is activated. If nothing is found, or the active column is at or
        /// past b_so_cot, xuong_dong runs on gr_lke.
        /// </summary>
        private void chon_bp(UltraGrid gr)
        {
            int i = gr.ActiveCell.Column.Index;
            int b = 0;
            if (i < b_so_cot)
            {
                for (int k = i + 1; k < b_so_cot; k++)
                {
                    if (gr.DisplayLayout.Bands[0].Columns[k].CellActivation == Activation.AllowEdit)
                    {
                        b = 1;
                        gr.ActiveRow.Cells[k].Activate();
                        k = b_so_cot;
                    }
                }
                if (b == 0)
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
        /// Every row's numeric cells are run through chuyen_int and summed as int. Revenue goes
        /// through chuyen.CH_CSO with argument 1 before it is shown with its caption.
        /// </summary>
        private void chung_tu_tong(UltraGrid gr)
        {
            //add tong
            int n = gr.Rows.Count;
            int t_cuoc = 0;
            int t_kluong = 0;
            int t_cuoc_chinh = 0;
            int t_cuoc_bs = 0;
            int t_pp = 0;
            int t_vat = 0;
            int t_dthu = 0;
            for (int i = 0; i < n; i++)
            {
                t_kluong = t_kluong + chuyen_int(gr.Rows[i].Cells["kluong"].Value.ToString());
                t_cuoc_chinh = t_cuoc_chinh + chuyen_int(gr.Rows[i].Cells["cuoc_chinh"].Value.ToString());
                t_cuoc_bs = t_cuoc_bs + chuyen_int(gr.Rows[i].Cells["cuoc_bs"].Value.ToString());
                t_cuoc = t_cuoc + chuyen_int(gr.Rows[i].Cells["tong_cuoc"].Value.ToString());
                t_pp = t_pp + chuyen_int(gr.Rows[i].Cells["p_phi"].Value.ToString());
                t_vat = t_vat + chuyen_int(gr.Rows[i].Cells["vat"].Value.ToString());
                t_dthu = t_dthu + chuyen_int(gr.Rows[i].Cells["dthu"].Value.ToString());
            }
            kl_tong.Text = t_kluong.ToString();
            cc_tong.Text = t_cuoc_chinh.ToString();
            bs_tong.Text = t_cuoc_bs.ToString();
            cuoc_tong.Text = t_cuoc.ToString();
            tong_dthu.Text = "Tổng Doanh Thu:" + chuyen.CH_CSO(t_dthu.ToString(), 1);
        }

        /// <summary>
        /// Returns the input with every digit 0 to 9 removed, e.g. "AB12C3" becomes "ABC".
        /// </summary>
        private string loc_so(string b_so)
        {
            for (int i = 0; i <= 9; i++)
            {
                b_so = b_so.Replace(i.ToString(), "");
            }
            return b_so;
        }

        private void ret_ma_kh_TextChanged(object sender, EventArgs e)
        {
            string d_cot = gr_lke.ActiveCell.Column.Key;
            se.se_nsd b = se.Fse_KTRA();

            if (d_cot == "ma_kh")
                gr_lke.ActiveCell.Value = ret_ma_kh.Text;
            else if (d_cot == "kluong")
            { if (gr_lke.ActiveCell.Text.Trim()=="0" || gr_lke.ActiveCell.Text.Trim() == "")
                {
                    string s_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                    int t_luong = 0;
                    // Adds kluong × so_luong for each se.b_dt_sk row whose so_id matches the
                    // active row, e.g. rows 2×3 and 5×1 give 11. A parse failure ends the loop,
                    // and the total summed so far is still written.
                    try
                    {
                        for (int i = 0; i < se.b_dt_sk.Rows.Count; i++)
                        {
                            if (se.b_dt_sk.Rows[i]["so_id"].ToString() == s_id)
                            {
                                t_luong = t_luong + int.Parse(se.b_dt_sk.Rows[i]["kluong"].ToString()) * int.Parse(se.b_dt_sk.Rows[i]["so_luong"].ToString());
                            }
                        }
                    }
                    catch
                    {}
                    gr_lke.ActiveCell.Value = t_luong.ToString();
                }

            }
        else if (d_cot == "vung_sau")
            {
                string b_sh;

                // The first loop keeps only the vung_sau codes that appear in b_ma_dv wrapped in
                // commas, each kept code prefixed by a comma. Example: b_ma_dv ",A,B," and cell
                // "a,x,b" give ",A,B". All rows are filtered before the second loop appends each
                // se.dv_gt "ma" code, so an appended code is not removed by a later pass over a
                // so_hieu listed twice. Any exception stops the remaining rows without notice.
                try
                {
                    for (int i = 0; i < se.dv_gt.Rows.Count; i++)
                    {
                        b_sh = se.dv_gt.Rows[i]["so_hieu"].ToString();
                        int l = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", b_sh);
                        string[] b_t_dv = Regex.Split(gr_lke.Rows[l].Cells["vung_sau"].Text.ToUpper().Trim(), ",");
                        string b_dv = "";
                        for (int j = 0; j < b_t_dv.Length; j++)
                        {
                            if (b_ma_dv.Contains("," + b_t_dv[j] + ","))
                                b_dv = b_dv + "," + b_t_dv[j];
                        }
                        gr_lke.Rows[l].Cells["vung_sau"].Value = b_dv;
                    }
                    for (int i = 0; i < se.dv_gt.Rows.Count; i++)
                    {
                        b_sh = se.dv_gt.Rows[i]["so_hieu"].ToString();
                        int l = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", b_sh);
                        string b_dv = se.dv_gt.Rows[i]["ma"].ToString();
                        UltraGridCell c = gr_lke.Rows[l].Cells["vung_sau"];
                        c.Value = c.Value?.ToString() + "," + b_dv;
                    }
                }
                catch
                { }
                try
                {
                    bang.P_DON(ref se.ket_qua, "tien_hd");
                    for (int i = 0; i < se.ket_qua.Rows.Count; i++)
                    {
                        int l;
                        // When chk_bill_td is checked, row i of se.ket_qua is paired with grid row
                        // i by position instead of by so_hieu, which relies on both being in the
                        // same order.
                        if (chk_bill_td.Checked == false)
                        {
                            b_sh = se.ket_qua.Rows[i]["so_hieu"].ToString();
                            l = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", b_sh);
                        }
                        else
                            l = i;

                        // Removes spaces and any existing ",COD", appends ",COD" once and
                        // collapses ",,", so ",A,COD" ends as ",A,COD" and not ",A,COD,COD".
                        string b_dv = gr_lke.Rows[l].Cells["vung_sau"].Value.ToString().ToUpper().Replace(" ", "").Replace(",COD", ",");
                        b_dv = b_dv + ",COD";
                        gr_lke.Rows[l].Cells["vung_sau"].Value = b_dv.Replace(",,", ",");
                        string b_gc = gr_lke.Rows[l].Cells["ghi_chu"].Value.ToString();
                        // Drops everything up to and including the first "K" in ghi_chu, which
                        // strips an earlier "Thu …K" prefix when the handler runs again. Without a
                        // "K", IndexOf gives -1, n becomes 0 and the whole note is kept.
                        int n = b_gc.IndexOf("K") + 1;
                        b_gc = b_gc.Substring(n);
                        // The note prefix depends on b.ma_dvi: units 740, 741, 743 and 730 get the
                        // full amount with no space, 150 and 550 keep the note unchanged, and 210
                        // gets the full amount followed by a space. Every other unit gets the
                        // amount in thousands with "K", using integer division, e.g. 125500
                        // becomes "Thu 125K".
                        if (b.ma_dvi == "740" || b.ma_dvi == "741" || b.ma_dvi == "743" || b.ma_dvi == "730")
                        {
                            gr_lke.Rows[l].Cells["ghi_chu"].Value = "Thu " + int.Parse(se.ket_qua.Rows[i]["tien_hd"].ToString()).ToString() + b_gc;
                        }
                        else if (b.ma_dvi == "150" || b.ma_dvi == "550")
                        { }
                        else if(b.ma_dvi == "210")
                        {
                            gr_lke.Rows[l].Cells["ghi_chu"].Value = "Thu " + int.Parse(se.ket_qua.Rows[i]["tien_hd"].ToString()).ToString() + " " + b_gc;
                        }
                        else
                            gr_lke.Rows[l].Cells["ghi_chu"].Value = "Thu " + (int.Parse(se.ket_qua.Rows[i]["tien_hd"].ToString()) / 1000).ToString() + "K"+ b_gc;
                    }
                }
                catch { }
                try
                {
                    // Puts focus back on the vung_sau cell of the row whose so_hieu is
                    // b_act_so_hieu; a failed lookup is ignored.
                    int l = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", b_act_so_hieu);
                    gr_lke.Rows[l].Cells["vung_sau"].Activate();
                }
                catch { }
            }
        }

        private void ret_tinh_TextChanged(object sender, EventArgs e)
        {
            // Copies the picker text into the active cell whatever its column is, so it relies on
            // the active cell being the province column.
            gr_lke.ActiveCell.Value = ret_tinh.Text;
        }

        private void btn_nhap_file_Click(object sender, EventArgs e)
        {
            // The flag is set before nhap_file is called, so its value of 1 is already in place
            // while nhap_file runs.
            b_nhap_file = 1;
            nhap_file();
        }
    }
}
