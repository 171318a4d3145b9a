/*
 * Pushes text from editor controls into the active cell of the gr_lke grid, and starts a file
 * import. ret_ma_kh_TextChanged branches on the active column key. For ma_kh it copies the text.
 * For kluong it fills an empty or zero cell with a total taken from Cthuvien.se.b_dt_sk. For
 * vung_sau it filters and extends each listed row's vung_sau, appends COD and rewrites ghi_chu
 * from the ket_qua rows, then reactivates the row for b_act_so_hieu. Each vung_sau step swallows
 * its own exceptions, so a failure silently ends that step while later steps still run.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_ad: Cthuvien.fnhap
    {
        private void ret_ma_kh_TextChanged(object sender, EventArgs e)
        {
            // An active cell is required, since its column key chooses the branch.
            string truong = gr_lke.ActiveCell.Column.Key;
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            if (truong == "ma_kh")
            {
                gr_lke.ActiveCell.Value = ret_ma_kh.Text;
                return;
            }
            else if (truong == "kluong")
            {
                // Only an empty or "0" cell is recomputed, so a value already typed in is kept.
                if (gr_lke.ActiveCell.Text.Trim() == "0" || gr_lke.ActiveCell.Text.Trim() == "")
                {
                    string so_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                    int kluong = 0;
                    try
                    {
                        for (int i = 0; i < Cthuvien.se.b_dt_sk.Rows.Count; i++)
                        {
                            if (Cthuvien.se.b_dt_sk.Rows[i]["so_id"].ToString() == so_id)
                            {
                                // Sums kluong times so_luong over matching so_id rows, e.g. rows
                                // (2,3) and (5,1) give 11. A non-numeric value ends the loop, and
                                // the partial sum is still written below.
                                kluong += int.Parse(Cthuvien.se.b_dt_sk.Rows[i]["kluong"].ToString()) * int.Parse(Cthuvien.se.b_dt_sk.Rows[i]["so_luong"].ToString());
                            }
                        }
                    }
                    catch { }
                    gr_lke.ActiveCell.Value = kluong.ToString();
                }
            }
            else if (truong == "vung_sau")
            {
                try
                {
                    for (int i = 0; i < Cthuvien.se.dv_gt.Rows.Count; i++)
                    {
                        string so_hieu = Cthuvien.se.dv_gt.Rows[i]["so_hieu"].ToString();
                        int so_hieu_index = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu);
                        // The whole cell is uppercased and trimmed but the items are not, so "A,
                        // B" yields " B", which will not match.
                        string[] str_split = System.Text.RegularExpressions.Regex.Split(gr_lke.Rows[so_hieu_index].Cells["vung_sau"].Text.ToUpper().Trim(), ",");
                        string so_dai_ly = "";
                        for (int j = 0; j < str_split.Length; j++)
                        {
                            // Keeps only items that appear in b_ma_dv between commas, e.g. "A,X,B"
                            // with ",A,B," becomes "A,B"; first and last codes match only if
                            // b_ma_dv has outer commas.
                            if (b_ma_dv.Contains("," + str_split[j] + ","))
                            {
                                if (so_dai_ly == "")
                                {
                                    so_dai_ly = str_split[j];
                                }
                                else
                                {
                                    so_dai_ly = so_dai_ly + "," + str_split[j];
                                }
                            }
                        }
                        gr_lke.Rows[so_hieu_index].Cells["vung_sau"].Value = so_dai_ly;
                    }
                    for (int i = 0; i < Cthuvien.se.dv_gt.Rows.Count; i++)
                    {
                        string so_hieu = Cthuvien.se.dv_gt.Rows[i]["so_hieu"].ToString();
                        int so_hieu_index = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu);
                        string vung_sau = gr_lke.Rows[so_hieu_index].Cells["vung_sau"].Value.ToString();
                        string ma = Cthuvien.se.dv_gt.Rows[i]["ma"].ToString();
                        // This is a substring test, so ma "A" is skipped when vung_sau already
                        // holds "AB".
                        if (vung_sau.Contains("," + ma) || vung_sau.Contains(ma))
                            continue;
                        if (vung_sau == "")
                        {
                            gr_lke.Rows[so_hieu_index].Cells["vung_sau"].Value = ma;
                        }
                        else
                        {
                            gr_lke.Rows[so_hieu_index].Cells["vung_sau"].Value = gr_lke.Rows[so_hieu_index].Cells["vung_sau"].Value + "," + ma;
                        }
                    }
                }
                catch { }
                try
                {
                    bang.P_DON(ref Cthuvien.se.ket_qua, "tien_hd");
                    for (int i = 0; i < Cthuvien.se.ket_qua.Rows.Count; i++)
                    {
                        int so_hieu_index;
                        // With chk_bill_td checked, ket_qua row i maps to grid row i by position;
                        // otherwise the row is found by so_hieu.
                        if (!chk_bill_td.Checked)
                        {
                            string so_hieu = Cthuvien.se.ket_qua.Rows[i]["so_hieu"].ToString();
                            so_hieu_index = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu);
                        }
                        else
                        {
                            so_hieu_index = i;
                        }
                        // Removing existing ",COD" entries and then collapsing ",," keeps a single
                        // COD tail on repeated runs, e.g. "A,COD" becomes "A," then "A,,COD" then
                        // "A,COD"; an empty cell ends as ",COD".
                        string vung_sau = gr_lke.Rows[so_hieu_index].Cells["vung_sau"].Value.ToString().ToUpper().Replace(" ", "").Replace(",COD", ",");
                        vung_sau += ",COD";
                        gr_lke.Rows[so_hieu_index].Cells["vung_sau"].Value = vung_sau.Replace(",,", ",");
                        string gchu_001 = gr_lke.Rows[so_hieu_index].Cells["ghi_chu"].Value.ToString();
                        // Drops everything up to and including the first "K", e.g. "Thu 50K abc"
                        // becomes " abc"; with no K, IndexOf gives -1, so the whole note is kept.
                        int trungK = gchu_001.IndexOf("K") + 1;
                        gchu_001 = gchu_001.Substring(trungK);
                        // For these ma_dvi values the full amount is written with no K; 150 and
                        // 550 leave ghi_chu unchanged, though vung_sau was already updated.
                        if (se.ma_dvi == "740" || se.ma_dvi == "741" || se.ma_dvi=="730")
                        {
                            gr_lke.Rows[so_hieu_index].Cells["ghi_chu"].Value = "Thu " + int.Parse(Cthuvien.se.ket_qua.Rows[i]["tien_hd"].ToString()).ToString() + gchu_001;
                            continue;
                        }
                        if (se.ma_dvi == "150" || se.ma_dvi == "550")
                        {
                            continue;
                        }
                        // Integer division truncates to thousands, e.g. 125500 gives "Thu 125K".
                        gr_lke.Rows[so_hieu_index].Cells["ghi_chu"].Value = "Thu " + ((int.Parse(Cthuvien.se.ket_qua.Rows[i]["tien_hd"].ToString())) / 1000).ToString() + "K" + gchu_001;
                    }
                }
                catch { }
                try
                {
                    // Returns focus to the vung_sau cell of the b_act_so_hieu row after the edits
                    // above.
                    int so_hieu_index = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", b_act_so_hieu);
                    gr_lke.Rows[so_hieu_index].Cells["vung_sau"].Activate();
                }
                catch { }
            }
        }

        private void ret_tinh_TextChanged(object sender, EventArgs e)
        {
            // Writes into whichever column is active, with no key check.
            gr_lke.ActiveCell.Value = ret_tinh.Text;
        }
        private void btn_nhap_file_Click(object sender, EventArgs e)
        {
            ctu_moi();
            // The reset comes after ctu_moi, so nhap_file always starts with b_file_bstt at 0.
            b_file_bstt = 0;
            nhap_file();
        }
    }
}
