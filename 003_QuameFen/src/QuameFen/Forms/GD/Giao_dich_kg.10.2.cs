/*
 * Handles edits in the active cell of the gr_lke grid for a form derived from fnhap, and starts a
 * file import. Editor text is copied into the cell under edit, and an empty weight is filled from
 * the se.b_dt_sk rows. When the vung_sau column is edited, the handler rebuilds that column and
 * the ghi_chu notes for the rows listed in se.dv_gt and se.ket_qua. The import button runs
 * ctu_moi, resets b_file_bstt and then calls nhap_file, in that order.
 */
using Cthuvien;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Web;
using System.Text.RegularExpressions;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.NetworkInformation;

namespace QuameFen.Forms.GD  
{
    public partial class giao_dich_kg : fnhap
    {
        #region
        private void ret_ma_kh_TextChanged(object sender, EventArgs e)
        {
            // The branch taken depends on which grid column holds the active cell, so every branch
            // writes back into that same cell or column.
            string key = gr_lke.ActiveCell.Column.Key;

            se.se_nsd d = se.Fse_KTRA();
            if (key == "ma_kh")
                gr_lke.ActiveCell.Value = ret_ma_kh.Text;
            else if (key == "kluong")
            {
                // Only an empty or zero weight is recomputed, so a weight the user typed is kept.
                if (gr_lke.ActiveCell.Text.Trim() == "0" || gr_lke.ActiveCell.Text.Trim() == "")
                {
                    string so_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                    int kluong = 0;
                    try
                    {
                        // Sums kluong times so_luong over the rows with the same so_id, for
                        // example 2×3 + 1×5 = 11. If a value fails to parse, the loop stops and
                        // the total so far is written.
                        for (int i = 0; i <= se.b_dt_sk.Rows.Count - 1; i++)
                        {
                            if (se.b_dt_sk.Rows[i]["so_id"].ToString() == so_id)
                            {
                                kluong = kluong + (int.Parse(se.b_dt_sk.Rows[i]["kluong"].ToString()) * int.Parse(se.b_dt_sk.Rows[i]["so_luong"].ToString()));
                            }
                        }
                    }
                    catch
                    {
                    }
                    gr_lke.ActiveCell.Value = kluong.ToString();
                }
            }
            else if (key == "vung_sau")
            {

                string so_hieu;
                try
                {
                    // First pass: keeps only the comma-separated tokens found in b_ma_dv as
                    // ",TOKEN,", each written with a leading comma. For example, "a, b" with
                    // b_ma_dv ",A," becomes ",A".
                    for (int i = 0; i < se.dv_gt.Rows.Count; i++)
                    {
                        so_hieu = se.dv_gt.Rows[i]["so_hieu"].ToString();
                        int dong = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu);
                        string[] k = Regex.Split(gr_lke.Rows[dong].Cells["vung_sau"].Text.ToUpper().Trim(), ",");
                        string r = "";
                        for (int j = 0; j < k.Length; j++)
                        {
                            if (b_ma_dv.Contains("," + k[j] + ","))
                                r += "," + k[j];
                        }
                        gr_lke.Rows[dong].Cells["vung_sau"].Value = r;
                    }
                    // Second pass: appends each se.dv_gt row's ma to its grid row, after the
                    // filtering above.
                    for (int i = 0; i < se.dv_gt.Rows.Count; i++)
                    {
                        so_hieu = se.dv_gt.Rows[i]["so_hieu"].ToString();
                        int dong = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu);
                        string ma = se.dv_gt.Rows[i]["ma"].ToString();
                        UltraGridCell cl = gr_lke.Rows[dong].Cells["vung_sau"];
                        cl.Value = cl.Value?.ToString() + "," + ma;

                    }
                }
                catch
                {

                }
                //thu hộ
                try
                {
                    bang.P_DON(ref se.ket_qua, "tien_hd");
                    for (int i = 0; i < se.ket_qua.Rows.Count; i++)
                    {
                        int k;
                        // When chk_bill_td is checked, result rows are matched to grid rows by
                        // position rather than by so_hieu.
                        if (!chk_bill_td.Checked)
                        {
                            so_hieu = se.ket_qua.Rows[i]["so_hieu"].ToString();
                            k = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu);
                        }
                        else
                        {
                            k = i;
                        }

                        // Moves COD to the end exactly once, for example ",AB,COD" becomes ",AB,"
                        // then ",AB,,COD" and finally ",AB,COD".
                        string thu_ho = gr_lke.Rows[k].Cells["vung_sau"].Value.ToString().ToUpper().Replace(" ", "").Replace(",COD", ",");
                        thu_ho += ",COD";
                        gr_lke.Rows[k].Cells["vung_sau"].Value = thu_ho.Replace(",,", ",");

                        string ghi_chu = gr_lke.Rows[k].Cells["ghi_chu"].Value.ToString();
                        // Drops the text up to and including the first "K". When there is no "K",
                        // IndexOf gives -1, x is 0 and the note is kept whole.
                        int x = ghi_chu.IndexOf("K") + 1;
                        ghi_chu = ghi_chu.Substring(x);
                        if (d.ma_dvi == "740" || d.ma_dvi == "741" || d.ma_dvi == "743" || d.ma_dvi=="730")
                        {
                            gr_lke.Rows[k].Cells["ghi_chu"].Value = "Thu " + int.Parse(se.ket_qua.Rows[i]["tien_hd"].ToString()).ToString() + ghi_chu;

                        }
                        else if (d.ma_dvi == "150" || d.ma_dvi == "550")
                        {

                        }
                        else if (d.ma_dvi == "210")
                        {
                            gr_lke.Rows[k].Cells["ghi_chu"].Value = "Thu " + int.Parse(se.ket_qua.Rows[i]["tien_hd"].ToString()).ToString() + " " + ghi_chu;
                        }
                        else
                        {
                            // The amount is shown in thousands using integer division, so 25500
                            // becomes "Thu 25K".
                            gr_lke.Rows[k].Cells["ghi_chu"].Value = "Thu " + (int.Parse(se.ket_qua.Rows[i]["tien_hd"].ToString()) / 1000).ToString() + "K" + ghi_chu;

                        }
                    }
                }
                catch { }
                // kết thúc thu hộ

                try
                {
                    // Moves the active cell back to the vung_sau cell of the row whose so_hieu is
                    // b_act_so_hieu.
                    int dong = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", b_act_so_hieu);
                    gr_lke.Rows[dong].Cells["vung_sau"].Activate();
                }
                catch { }
            }

        }
        private void ret_tinh_TextChanged(object sender, EventArgs e)
        {
            // Copies the editor text straight into whichever cell is active.
            gr_lke.ActiveCell.Value = ret_tinh.Text;
        }
        #endregion

        private void btn_nhap_file_Click(object sender, EventArgs e)
        {
           
            ctu_moi();
            // The counter is reset after ctu_moi and before nhap_file runs.
            b_file_bstt = 0;
            nhap_file();

        }
    }
}
