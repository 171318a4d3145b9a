/*
 * Handles edits made through pop-up editors on the gr_lke grid and the file-import button of the
 * giao_dich_kg form. ret_ma_kh_TextChanged branches on the active column's key. For ma_kh it
 * copies the editor text. For an empty or zero kluong it writes a weight summed from se.b_dt_sk.
 * For vung_sau it rebuilds zone lists from b_ma_dv and se.dv_gt, tags rows listed in se.ket_qua as
 * COD with a collection note, then reactivates the row for b_act_so_hieu. The import button calls
 * ctu_moi, zeroes b_file_bstt and then calls nhap_file.
 */
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Linq;
using System.Windows.Forms;
using Cthuvien;
using System.Text.RegularExpressions;
using DevComponents.DotNetBar;
using Infragistics.Win.UltraWinTabbedMdi;
using QuameFen.Properties;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_kg : fnhap
    {
        private void ret_ma_kh_TextChanged(object sender, EventArgs e)
        {
            // The active cell's column key picks which of the three branches runs; any other
            // column is left untouched.
            string b_ma = gr_lke.ActiveCell.Column.Key;

            var v = se.Fse_KTRA();

            if (b_ma == "ma_kh")
                gr_lke.ActiveCell.Value = ret_ma_kh.Text;
            else if (b_ma == "kluong")
            {
                // A weight the user already entered (non-zero) is kept; only a blank or "0" cell
                // is recomputed.
                if (gr_lke.ActiveCell.Text.Trim() == "0" || gr_lke.ActiveCell.Text.Trim() == "")
                {
                    // cap nhat kluong truoc
                    string b_so_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                    int b_kluong = 0;

                    try
                    {
                        for (int i = 0; i < se.b_dt_sk.Rows.Count; i++)
                        {
                            if (se.b_dt_sk.Rows[i]["so_id"].ToString() == b_so_id)
                            {
                                b_kluong = b_kluong + (int.Parse(se.b_dt_sk.Rows[i]["kluong"].ToString()) * int.Parse(se.b_dt_sk.Rows[i]["so_luong"].ToString()));
                            }
                        }
                    }
                    catch
                    {

                    }
                    gr_lke.ActiveCell.Value = b_kluong.ToString();
                }
            }
            else if (b_ma == "vung_sau")
            {
                // lkhai vung sau nao cung COD
                string b_so_hieu;
                try
                {
                    // The first pass keeps only zones found in b_ma_dv, with commas around each
                    // token so matches are exact. For example, "Q1,X9" against ",Q1,Q2," becomes
                    // ",Q1".
                    for (int i = 0; i < se.dv_gt.Rows.Count; i++)
                    {
                        b_so_hieu = se.dv_gt.Rows[i]["so_hieu"].ToString();
                        int b_row = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", b_so_hieu);

                        string[] a0 = Regex.Split(gr_lke.Rows[b_row].Cells["vung_sau"].Text.ToUpper().Trim(), ",");
                        string a1 = "";
                        for (int j = 0; j < a0.Length; j++)
                        {
                            if (b_ma_dv.Contains("," + a0[j] + ","))
                                a1 = a1 + "," + a0[j];
                        }
                        gr_lke.Rows[b_row].Cells["vung_sau"].Value = a1;
                    }

                    // The second pass appends each se.dv_gt row's ma to the filtered list of its
                    // grid row.
                    for (int i = 0; i < se.dv_gt.Rows.Count; i++)
                    {
                        b_so_hieu = se.dv_gt.Rows[i]["so_hieu"].ToString();
                        int b_row = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", b_so_hieu);
                        string val = se.dv_gt.Rows[i]["ma"].ToString();
                        gr_lke.Rows[b_row].Cells["vung_sau"].Value = gr_lke.Rows[b_row].Cells["vung_sau"].Value?.ToString() + "," + val;
                    }
                }
                catch
                {
                }

                // th voi don cod
                try
                {
                    bang.P_DON(ref se.ket_qua, "tien_hd");

                    for (int i = 0; i < se.ket_qua.Rows.Count; i++)
                    {
                        int b_row;
                        // With chk_bill_td checked, se.ket_qua row i is taken to be grid row i by
                        // position instead of being found by so_hieu.
                        if(chk_bill_td.Checked==false)
                        {
                            b_so_hieu = se.ket_qua.Rows[i]["so_hieu"].ToString();
                            b_row = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", b_so_hieu);
                        }
                        else
                        {
                            b_row = i;
                        }
                        
                        // Spaces and any existing ",COD" are removed before one ",COD" is
                        // appended, so COD appears once at the end: ",Q1,COD" → ",Q1," →
                        // ",Q1,,COD" → ",Q1,COD".
                        string a0 = gr_lke.Rows[b_row].Cells["vung_sau"].Value.ToString().ToUpper().Replace(" ", "").Replace(",COD", ",");
                        a0 = a0 + ",COD";
                        gr_lke.Rows[b_row].Cells["vung_sau"].Value = a0.Replace(",,", ",");

                        // sua ghi_chu
                        string a1 = gr_lke.Rows[b_row].Cells["ghi_chu"].Value.ToString();
                        // Drops the note up to and including its first "K"; with no "K", IndexOf
                        // gives -1, so the whole note is kept.
                        int x1 = a1.IndexOf("K") + 1;
                        a1 = a1.Substring(x1);

                        // The note format depends on ma_dvi. Units 740/741/743/730 get the full
                        // amount, 150/550 are left as is, and 210 gets the full amount plus a
                        // space. Every other unit gets thousands with "K", e.g. 250000 → "Thu
                        // 250K…".
                        if (v.ma_dvi == "740" || v.ma_dvi == "741" || v.ma_dvi == "743" || v.ma_dvi == "730")
                        {
                            gr_lke.Rows[b_row].Cells["ghi_chu"].Value = "Thu " + int.Parse(se.ket_qua.Rows[i]["tien_hd"].ToString()).ToString() + a1;
                        }
                        else if (v.ma_dvi == "150" || v.ma_dvi == "550")
                        { }
                        else if (v.ma_dvi == "210")
                        {
                            gr_lke.Rows[b_row].Cells["ghi_chu"].Value = "Thu " + int.Parse(se.ket_qua.Rows[i]["tien_hd"].ToString()).ToString() + " " + a1;
                        }
                        else
                        {
                            gr_lke.Rows[b_row].Cells["ghi_chu"].Value = "Thu " + (int.Parse(se.ket_qua.Rows[i]["tien_hd"].ToString()) / 1000).ToString() + "K" + a1;
                        }
                    }
                }
                catch
                {
                }

                try
                {
                    // Each try block runs independently, so a failure in zone or COD handling
                    // still lets focus return to b_act_so_hieu's row.
                    int b_row = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", b_act_so_hieu);
                    gr_lke.Rows[b_row].Cells["vung_sau"].Activate();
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
            ctu_moi();
            b_file_bstt = 0;
            nhap_file();
        } 
    }
}
