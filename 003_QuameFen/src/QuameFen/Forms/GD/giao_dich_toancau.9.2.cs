/*
 * Copies values typed into helper text boxes into the active cell of the gr_lke grid, and fills or
 * rewrites cells depending on which column is active. For kluong it sums figures from the shared
 * b_dt_sk table. For vung_sau it rebuilds each row's comma list from b_ma_dv and dv_gt, appends
 * COD, and rewrites the ghi_chu note from amounts in ket_qua. These tables are static members of
 * Cthuvien.se, so they must already be filled before the text changes. The import button hands off
 * to nhap_file.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabbedMdi;
using System.Net.Http;
using Infragistics.Excel;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Data.OleDb;
using Infragistics.Win.UltraWinEditors;
using System.Security.Cryptography;
using System.Security;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_toancau : fnhap
    {
        private void ret_ma_kh_TextChanged(object sender, EventArgs e)
        {
            // The active cell's column key picks the branch, so a cell must be active when the
            // text changes.
            string ten_cot = gr_lke.ActiveCell.Column.Key;
            Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
            if (ten_cot == "ma_kh") gr_lke.ActiveCell.Value = ret_ma_kh.Text;
            else if (ten_cot == "kluong")
            {
                // Only a blank or "0" cell is filled, so a weight the user entered is kept.
                if (gr_lke.ActiveCell.Text.Trim() == "0" || gr_lke.ActiveCell.Text.Trim() == "")
                {
                    string so_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                    int kluong_i = 0;
                    try
                    {
                        for (int i = 0; i < Cthuvien.se.b_dt_sk.Rows.Count; i++)
                        {
                            if (Cthuvien.se.b_dt_sk.Rows[i]["so_id"].ToString() == so_id)
                            {
                                // Example: two rows with this so_id, with kluong 2 and so_luong 3,
                                // then kluong 5 and so_luong 1, give 6 + 5 = 11. A parse failure
                                // ends the loop through the empty catch, and the partial sum is
                                // still written.
                                kluong_i = kluong_i + (int.Parse(Cthuvien.se.b_dt_sk.Rows[i]["kluong"].ToString()) * int.Parse(Cthuvien.se.b_dt_sk.Rows[i]["so_luong"].ToString()));
                            }
                        }
                    }
                    catch { }
                    gr_lke.ActiveCell.Value = kluong_i.ToString();
                }

            }
            else if (ten_cot == "vung_sau")
            {
                try
                {
                    for (int i = 0; i < Cthuvien.se.dv_gt.Rows.Count; i++)
                    {
                        string ten = Cthuvien.se.dv_gt.Rows[i]["so_hieu"].ToString();
                        int dong = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", ten);
                        string[] vung_s = Regex.Split(gr_lke.Rows[dong].Cells["vung_sau"].Text.ToUpper().Trim(), ",");
                        string vung_s1 = "";
                        for (int ij = 0; ij < vung_s.Length; ij++)
                        {
                            // A token is kept only if it appears wrapped in commas inside b_ma_dv.
                            // With tokens A and X and a b_ma_dv of ",A,B,", the result is ",A",
                            // with a leading comma.
                            if (b_ma_dv.Contains("," + vung_s[ij] + ",")) vung_s1 = vung_s1 + "," + vung_s[ij];
                        }
                        gr_lke.Rows[dong].Cells["vung_sau"].Value = vung_s1;
                    }
                    // This second pass runs after the filtering, so the appended ma codes are not
                    // filtered out.
                    for (int i = 0; i < Cthuvien.se.dv_gt.Rows.Count; i++)
                    {
                        string ten = Cthuvien.se.dv_gt.Rows[i]["so_hieu"].ToString();
                        int dong = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", ten);
                        string ma_gt = Cthuvien.se.dv_gt.Rows[i]["ma"].ToString();
                        UltraGridCell cell = gr_lke.Rows[dong].Cells["vung_sau"];
                        // A null value becomes an empty string through ?., which gives ",ma".
                        cell.Value = cell.Value?.ToString() + "," + ma_gt;
                    }
                }
                catch { }
                try
                {
                    bang.P_DON(ref Cthuvien.se.ket_qua, "tien_hd");
                    for (int i = 0; i < Cthuvien.se.ket_qua.Rows.Count; i++)
                    {
                        int i1;
                        // When chk_bill_td is checked, ket_qua row i is paired with grid row i by
                        // position instead of being looked up by so_hieu.
                        if (!chk_bill_td.Checked)
                        {
                            string ten = Cthuvien.se.ket_qua.Rows[i]["so_hieu"].ToString();
                            i1 = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", ten);
                        }
                        else i1 = i;
                        // Spaces and any existing ",COD" are removed before one ",COD" is
                        // appended, so COD appears once and at the end. For example, "A, COD,B"
                        // becomes "A,,B,COD" and then "A,B,COD".
                        string ban_kinh = gr_lke.Rows[i1].Cells["vung_sau"].Value.ToString().ToUpper().Replace(" ", "").Replace(",COD", ",");
                        ban_kinh = ban_kinh + ",COD";
                        gr_lke.Rows[i1].Cells["vung_sau"].Value = ban_kinh.Replace(",,", ",");
                        string tien_hd = gr_lke.Rows[i1].Cells["ghi_chu"].Value.ToString();
                        // Only the text after the first K is kept. With no K, IndexOf gives -1 + 1
                        // = 0, so the whole note is kept.
                        int mm2 = tien_hd.IndexOf("K") + 1;
                        tien_hd = tien_hd.Substring(mm2);
                        // These unit codes write the full amount without K, and 210 adds a space.
                        // For 150 and 550 the note is left unchanged. Other codes divide by 1000
                        // as integers and add K, so 25500 gives "Thu 25K".
                        if (nsd.ma_dvi == "740" || nsd.ma_dvi == "741" || nsd.ma_dvi == "743" || nsd.ma_dvi == "730")
                        {
                            gr_lke.Rows[i1].Cells["ghi_chu"].Value = "Thu " + int.Parse(Cthuvien.se.ket_qua.Rows[i]["tien_hd"].ToString()).ToString() + tien_hd;
                        }
                        else if (nsd.ma_dvi == "150" || nsd.ma_dvi == "550")
                        {

                        }
                        else if (nsd.ma_dvi == "210")
                        {
                            gr_lke.Rows[i1].Cells["ghi_chu"].Value = "Thu " + int.Parse(Cthuvien.se.ket_qua.Rows[i]["tien_hd"].ToString()).ToString() + " " + tien_hd;
                        }
                        else
                            gr_lke.Rows[i1].Cells["ghi_chu"].Value = "Thu " + (int.Parse(Cthuvien.se.ket_qua.Rows[i]["tien_hd"].ToString()) / 1000).ToString() + "K" + tien_hd;
                    }
                }
                catch { }
                try
                {
                    // Reactivates the vung_sau cell of the row for b_act_so_hieu. Lookup failures
                    // are ignored.
                    int dong = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", b_act_so_hieu);
                    gr_lke.Rows[dong].Cells["vung_sau"].Activate();
                }
                catch

                { }
            }
        }
        private void ret_tinh_TextChanged(object sender, EventArgs e)
        {
            // Copies the text into the active cell whatever its column is.
            gr_lke.ActiveCell.Value = ret_tinh.Text;
        }
        private void btn_nhap_file_Click(object sender, EventArgs e)
        {
            nhap_file();
        }
    }
}
