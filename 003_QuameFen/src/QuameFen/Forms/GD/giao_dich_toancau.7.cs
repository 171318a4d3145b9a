/*
 * Fills cells of the gr_lke grid from helper editors, with the active cell's column key deciding
 * what is written. For "kluong" it sums item weights from se.b_dt_sk. For "vung_sau" it rebuilds
 * zone codes for rows listed in se.dv_gt, then marks rows in se.ket_qua as COD and rewrites their
 * notes. Finally it moves focus back to the row whose so_hieu is b_act_so_hieu. The shared se
 * tables must already hold data when these handlers run.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using Cthuvien;
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_toancau : Cthuvien.fnhap
    {
        private void ret_ma_kh_TextChanged(object sender, EventArgs e)
        {
            // Assumes a cell is active, since every branch reads or writes gr_lke.ActiveCell.
            string kieu = gr_lke.ActiveCell.Column.Key;
            // nsd supplies ma_dvi, which later picks the note format.
            se.se_nsd nsd = se.Fse_KTRA();
            if (kieu == "ma_kh")
                gr_lke.ActiveCell.Value = ret_ma_kh.Text;
            else if (kieu == "kluong")
            {
                // Only an empty or zero weight is recalculated, so a typed weight is left as it
                // is.
                if (gr_lke.ActiveCell.Text.Trim() == "0" || gr_lke.ActiveCell.Text.Trim() == "")
                {
                    string kl = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                    int s_kl = 0;
                    try
                    {
                        for (int i = 0; i < se.b_dt_sk.Rows.Count; i++)
                        {
                            if (se.b_dt_sk.Rows[i]["so_id"].ToString() == kl)
                            {
                                // Adds weight times quantity for each item with this so_id, e.g.
                                // items 3×2 and 5×1 give 11. A value that is not an integer ends
                                // the loop via the catch, and the sum reached so far is written.
                                s_kl = s_kl + (int.Parse(se.b_dt_sk.Rows[i]["kluong"].ToString()) * int.Parse(se.b_dt_sk.Rows[i]["so_luong"].ToString()));
                            }
                        }
                    }
                    catch { }
                    gr_lke.ActiveCell.Value = s_kl.ToString();
                }
            }
            else if (kieu == "vung_sau")
            {
                //XOa het cac mã
                try
                {
                    for (int i = 0; i < se.dv_gt.Rows.Count; i++)
                    {
                        string so_hieu = se.dv_gt.Rows[i]["so_hieu"].ToString();
                        int row = Cthuvien.grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu);
                        string[] strs = System.Text.RegularExpressions.Regex.Split(gr_lke.Rows[row].Cells["vung_sau"].Text.ToUpper().Trim(), ",");
                        string sau = "";
                        for (int n = 0; n < strs.Length; n++)
                        {
                            // Wrapping with commas matches whole codes only, so "A1" is not
                            // matched by ",A12,".
                            if (b_ma_dv.Contains("," + strs[n] + ","))
                                sau = sau + "," + strs[n];
                        }
                        gr_lke.Rows[row].Cells["vung_sau"].Value = sau;
                    }
                    // This second pass appends each ma, so a row listed several times in se.dv_gt
                    // receives each of its codes.
                    for (int i = 0; i < se.dv_gt.Rows.Count; i++)
                    {
                        string so_hieu = se.dv_gt.Rows[i]["so_hieu"].ToString();
                        int row = Cthuvien.grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu);
                        string ma_dv = se.dv_gt.Rows[i]["ma"].ToString();
                        gr_lke.Rows[row].Cells["vung_sau"].Value = gr_lke.Rows[row].Cells["vung_sau"].Value + "," + ma_dv;
                    }
                }
                catch { }
                try
                {
                    Cthuvien.bang.P_DON(ref se.ket_qua, "tien_hd");

                    for (int i = 0; i < se.ket_qua.Rows.Count; i++)
                    {
                        int row = 0;
                        // When chk_bill_td is checked, row i of se.ket_qua maps to grid row i by
                        // position rather than by so_hieu.
                        if (!chk_bill_td.Checked)
                        {
                            string so_hieu = se.ket_qua.Rows[i]["so_hieu"].ToString();
                            row = Cthuvien.grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu);
                        }
                        else row = i;
                        // Strips spaces and any existing ",COD", re-adds it once, and collapses
                        // doubled commas: "A1,COD,B2" becomes "A1,B2,COD".
                        string sau = gr_lke.Rows[row].Cells["vung_sau"].Value.ToString().ToUpper().Replace(" ", "").Replace(",COD", ",");
                        sau = sau + ",COD";
                        gr_lke.Rows[row].Cells["vung_sau"].Value = sau.Replace(",,", ",");
                        string gch = gr_lke.Rows[row].Cells["ghi_chu"].Value.ToString();
                        // Keeps the text after the first "K". If there is no "K", IndexOf returns
                        // -1, so the whole note is kept.
                        int fx = gch.IndexOf("K") + 1;
                        gch = gch.Substring(fx);
                        if (nsd.ma_dvi == "740" || nsd.ma_dvi == "741" || nsd.ma_dvi == "743" || nsd.ma_dvi == "730")
                            gr_lke.Rows[row].Cells["ghi_chu"].Value = "Thu " + int.Parse(se.ket_qua.Rows[i]["tien_hd"].ToString()).ToString() + gch;
                        else if (nsd.ma_dvi == "150" || nsd.ma_dvi == "550")
                        { }
                        else if (nsd.ma_dvi == "210")
                            gr_lke.Rows[row].Cells["ghi_chu"].Value = "Thu " + int.Parse(se.ket_qua.Rows[i]["tien_hd"].ToString()).ToString() + " " + gch;
                        else
                            gr_lke.Rows[row].Cells["ghi_chu"].Value = "Thu " + (int.Parse(se.ket_qua.Rows[i]["tien_hd"].ToString()) / 1000).ToString() + "K" + gch;
                    }
                }
                catch
                { }
                try
                {
                    // Puts focus back on the vung_sau cell of the row named by b_act_so_hieu.
                    int irow = Cthuvien.grid2.Fi_TIM_ROW(gr_lke, "so_hieu", b_act_so_hieu);
                    gr_lke.Rows[irow].Cells["vung_sau"].Activate();
                }
                catch { }
            }
        }

        private void ret_tinh_TextChanged(object sender, EventArgs e)
        {
            // The province text is copied into whatever cell is active.
            gr_lke.ActiveCell.Value = ret_tinh.Text;
        }

        private void btn_nhap_file_Click(object sender, EventArgs e)
        {
            nhap_file();
        }
    }
}
