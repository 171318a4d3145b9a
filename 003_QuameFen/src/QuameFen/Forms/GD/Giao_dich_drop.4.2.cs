using System;
using System.Linq;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System.Text.RegularExpressions;
using Infragistics.Win.Misc;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_drop : fnhap
    {
        private void ret_ma_kh_TextChanged(object sender, EventArgs e)
        {
            string act_c = gr_lke.ActiveCell.Column.Key;
            se.se_nsd se_nsd_ = se.Fse_KTRA();
            if (act_c == "ma_kh") gr_lke.ActiveCell.Value = ret_ma_kh.Text;
            else if (act_c == "kluong")
            {
                // Weight is filled in only when the cell is empty or "0", so a weight the user
                // typed is never overwritten.
                if (gr_lke.ActiveCell.Text.Trim() == "0" || gr_lke.ActiveCell.Text.Trim() == "")
                {
                    string so_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                    int kluong_ = 0;
                    try
                    {
                        for (int i = 0; i < se.b_dt_sk.Rows.Count; i++)
                        {
                            if (se.b_dt_sk.Rows[i]["so_id"].ToString() == so_id)
                            {
                                // Each item row adds weight times quantity, e.g. 2×3 plus 5×1
                                // gives 11. If a parse fails, the catch ends the loop and the
                                // partial total is still written.
                                kluong_ += int.Parse(se.b_dt_sk.Rows[i]["kluong"].ToString()) * int.Parse(se.b_dt_sk.Rows[i]["so_luong"].ToString());
                            }
                        }
                    }
                    catch { }
                    gr_lke.ActiveCell.Value = kluong_.ToString();
                }
            }
            else if (act_c == "vung_sau")
            {
                //set sau dv_hthi
                string b_so = "";
                try
                {
                    for (int i = 0; i < se.dv_gt.Rows.Count; i++)
                    {
                        b_so = se.dv_gt.Rows[i]["so_hieu"].ToString();
                        int vitri = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", b_so);

                        string[] phanrahoa = Regex.Split(gr_lke.Rows[vitri].Cells["vung_sau"].Text.ToUpper().Trim(), ",");
                        string r_set_value = "";
                        for (int d = 0; d < phanrahoa.Length; d++)
                        {
                            // Both sides are wrapped in commas so one code cannot match part of a
                            // longer code. This relies on b_ma_dv being comma-delimited with
                            // commas at both ends.
                            if (b_ma_dv.Contains("," + phanrahoa[d] + ",")) r_set_value = r_set_value + "," + phanrahoa[d];
                        }
                        gr_lke.Rows[vitri].Cells["vung_sau"].Value = r_set_value;
                    }
                    // Chosen codes are appended only after every row has been filtered, so the
                    // filter never removes them.
                    for (int i = 0; i < se.dv_gt.Rows.Count; i++)
                    {
                        b_so = se.dv_gt.Rows[i]["so_hieu"].ToString();
                        int vitri = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", b_so);
                        string new_value = se.dv_gt.Rows[i]["ma"].ToString();
                        UltraGridCell activeCell_val = gr_lke.Rows[vitri].Cells["vung_sau"];
                        activeCell_val.Value = activeCell_val.Value?.ToString() + "," + new_value;
                    }
                }
                catch { }
                //COD
                try
                {
                    //lay ds da cod ktra
                    bang.P_DON(ref se.ket_qua, "tien_hd");
                    for (int r = 0; r < se.ket_qua.Rows.Count; r++)
                    {
                        int vitri;
                        // Only when the checkbox is unchecked is the grid row found by so_hieu.
                        if (!chk_bill_td.Checked)
                        {
                            //nếu bill tach
                            b_so = se.ket_qua.Rows[r]["so_hieu"].ToString();
                            vitri = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", b_so);
                        }
                        else
                        {
                            //nếu bill tổng
                            vitri = r;
                        }
                        // Any earlier ",COD" is removed before one is appended, so COD appears
                        // once. For example ",A,COD" becomes ",A," then ",A,,COD", and collapsing
                        // ",," gives ",A,COD".
                        string c_new_val = gr_lke.Rows[vitri].Cells["vung_sau"].Value.ToString().ToUpper().Replace(" ", "").Replace(",COD", ",");
                        c_new_val += ",COD";
                        gr_lke.Rows[vitri].Cells["vung_sau"].Value = c_new_val.Replace(",,", ",");
                        string tien_hd = gr_lke.Rows[vitri].Cells["ghi_chu"].Value.ToString();

                        // IndexOf returns -1 when there is no "K", so the start becomes 0 and the
                        // whole note is kept. Otherwise only the text after the first "K" is kept,
                        // e.g. "Thu 50K abc" leaves " abc".
                        int firstvitri = tien_hd.IndexOf("K") + 1;
                        tien_hd = tien_hd.Substring(firstvitri);
                        //NẾU LÀ SƠN LA HOẶC ĐIỆN BIÊN
                        if (se_nsd_.ma_dvi == "740" || se_nsd_.ma_dvi == "741" || se_nsd_.ma_dvi == "743" || se_nsd_.ma_dvi == "730")
                        {
                            gr_lke.Rows[vitri].Cells["ghi_chu"].Value = "Thu " + int.Parse(se.ket_qua.Rows[r]["tien_hd"].ToString()).ToString() + tien_hd;
                        }
                        else if (se_nsd_.ma_dvi == "150" || se_nsd_.ma_dvi == "550")
                        {
                        }
                        else if (se_nsd_.ma_dvi == "210")
                        {
                            gr_lke.Rows[vitri].Cells["ghi_chu"].Value = "Thu " + int.Parse(se.ket_qua.Rows[r]["tien_hd"].ToString()).ToString() + " " + tien_hd;
                        }
                        else
                        {
                            // Integer division drops the remainder, e.g. 125500 becomes "Thu 125K"
                            // followed by the rest of the note.
                            gr_lke.Rows[vitri].Cells["ghi_chu"].Value = "Thu " + (int.Parse(se.ket_qua.Rows[r]["tien_hd"].ToString()) / 1000).ToString() + "K" + tien_hd;
                        }
                    }
                }
                catch { }
                try
                {
                    // Editing other rows may move focus, so the cell of the row being worked on is
                    // activated again.
                    int fvitri = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", b_act_so_hieu);
                    gr_lke.Rows[fvitri].Cells["vung_sau"].Activate();
                }
                catch { }
            }
        }

        private void ret_tinh_TextChanged(object sender, EventArgs e)
        {
            gr_lke.ActiveCell.Value = ret_tinh.Text;
        }

        private void btn_nhap_file_Click(object sender, EventArgs e)
        {
            nhap_file();
        }
    }
}
