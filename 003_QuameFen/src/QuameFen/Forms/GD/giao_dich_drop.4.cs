/*
 * Fills cells of the gr_lke parcel grid from helper text boxes as the user edits. A change in
 * ret_ma_kh is routed by the active cell's column. A customer code is copied in as is. An empty or
 * zero weight is summed from the b_dt_sk item lines that share the row's so_id. A vung_sau edit
 * rewrites service codes and notes across many rows: it filters each dv_gt row's codes against
 * b_ma_dv, appends that row's own ma, then tags ket_qua rows with COD and prefixes their ghi_chu
 * with the amount, in a format chosen by the user's ma_dvi.
 */
using System;
using System.Linq;
using System.Management;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_drop : Cthuvien.fnhap
    {
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor kluong;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor vung_sau;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ma_kh;
        private TextBox ret_ma_kh;
        private TextBox ret_tinh;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ghi_chu;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chk_bill_td;
        private TextBox so_hieu;
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_lke;
        /// <summary>
        /// Allowed service codes, matched as ",CODE,", so the list needs a comma at each end; for
        /// example ",A,B," accepts A and B.
        /// </summary>
        public string b_ma_dv;
        /// <summary>
        /// so_hieu of the row whose vung_sau cell gets focus back after the bulk rewrite.
        /// </summary>
        public string b_act_so_hieu;

        private void ret_ma_kh_TextChanged(object sender, EventArgs e)
        {
            // Every branch needs an active cell, and the column key alone decides which value is
            // written.
            string tencot = gr_lke.ActiveCell.Column.Key;
            Cthuvien.se.se_nsd se_User = Cthuvien.se.Fse_KTRA();
            if (tencot == "ma_kh")
                gr_lke.ActiveCell.Value = ret_ma_kh.Text;
            else if (tencot == "kluong")
            {
                // Only a blank or zero weight is filled, so a weight the user typed is kept.
                if (gr_lke.ActiveCell.Text.Trim() == "0" || gr_lke.ActiveCell.Text.Trim() == "")
                {
                    string so_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                    int kquong = 0;
                    try
                    {
                        for (int i = 0; i < Cthuvien.se.b_dt_sk.Rows.Count; i++)
                        {
                            if (Cthuvien.se.b_dt_sk.Rows[i]["so_id"].ToString() == so_id)
                            {
                                // Each matching item line adds kluong times so_luong, so lines of
                                // 2 x 3 and 1 x 4 give 10. A non-numeric value ends the loop, and
                                // the sum reached so far is written.
                                kquong += (int.Parse(Cthuvien.se.b_dt_sk.Rows[i]["kluong"].ToString()) * int.Parse(Cthuvien.se.b_dt_sk.Rows[i]["so_luong"].ToString()));
                            }
                        }
                    }
                    catch
                    {
                    }
                    gr_lke.ActiveCell.Value = kquong.ToString();
                }
            }
            else if (tencot == "vung_sau")
            {
                string sh = "";
                try
                {
                    for (int i = 0; i < Cthuvien.se.dv_gt.Rows.Count; i++)
                    {
                        sh = Cthuvien.se.dv_gt.Rows[i]["so_hieu"].ToString();
                        int sr = Cthuvien.grid2.Fi_TIM_ROW(gr_lke, "so_hieu", sh);
                        // Cell text is upper-cased before splitting, so "a,c" with b_ma_dv ",A,B,"
                        // leaves ",A". The result is either empty or starts with a comma.
                        string[] arrMa = Regex.Split((gr_lke.Rows[sr].Cells["vung_sau"].Text.ToUpper().Trim()), ",");
                        string kqua = "";
                        for (int j = 0; j < arrMa.Length; j++)
                        {
                            if (this.b_ma_dv.Contains("," + arrMa[j] + ","))
                                kqua = kqua + "," + arrMa[j];
                        }
                        gr_lke.Rows[sr].Cells["vung_sau"].Value = kqua;
                    }
                    // Runs after the filtering pass, so each row's own ma is appended even when
                    // b_ma_dv does not list it.
                    for (int i = 0; i < Cthuvien.se.dv_gt.Rows.Count; i++)
                    {
                        sh = Cthuvien.se.dv_gt.Rows[i]["so_hieu"].ToString();
                        int sr = Cthuvien.grid2.Fi_TIM_ROW(gr_lke, "so_hieu", sh);
                        string kq = Cthuvien.se.dv_gt.Rows[i]["ma"].ToString();
                        Infragistics.Win.UltraWinGrid.UltraGridCell gc = gr_lke.Rows[sr].Cells["vung_sau"];
                        gc.Value = gc.Value?.ToString() + "," + kq;
                    }
                }
                catch
                {
                }

                // An exception here stops the pass at that row; rows already written keep their
                // changes.
                try
                {
                    Cthuvien.bang.P_DON(ref Cthuvien.se.ket_qua, "tien_hd");
                    for (int i = 0; i < Cthuvien.se.ket_qua.Rows.Count; i++)
                    {
                        int sr;
                        // With chk_bill_td checked, ket_qua row i is taken to line up with grid
                        // row i instead of being looked up by so_hieu.
                        if (chk_bill_td.Checked == false)
                        {
                            sh = Cthuvien.se.ket_qua.Rows[i]["so_hieu"].ToString();
                            sr = Cthuvien.grid2.Fi_TIM_ROW(gr_lke, "so_hieu", sh);
                        }
                        else
                            sr = i;
                        // Existing COD tags are stripped before one is added back, so repeating
                        // the edit does not stack them: ",A,COD" becomes ",A,", then ",A,,COD",
                        // and the ",," replace yields ",A,COD".
                        string kq = gr_lke.Rows[sr].Cells["vung_sau"].Value.ToString().ToUpper().Replace(" ", "").Replace(",COD", ",");
                        kq = kq + ",COD";
                        gr_lke.Rows[sr].Cells["vung_sau"].Value = kq.Replace(",,", ",");
                        string str_gc = gr_lke.Rows[sr].Cells["ghi_chu"].Value.ToString();
                        // Drops everything up to the first K, such as an earlier "Thu 50K" prefix.
                        // With no K, IndexOf gives -1 and the whole note is kept.
                        int inta = str_gc.IndexOf("K") + 1;
                        str_gc = str_gc.Substring(inta); //Bỏ chữ thu cho bớt kí tự
                        // For the four listed branches the full amount is written with no
                        // separator; for 210 a space follows it.
                        switch (se_User.ma_dvi)
                        {
                            case "740":
                            case "741":
                            case "743":
                            case "730":
                                {
                                    gr_lke.Rows[sr].Cells["ghi_chu"].Value = "Thu " + int.Parse(Cthuvien.se.ket_qua.Rows[i]["tien_hd"].ToString()).ToString() + str_gc;
                                    break;
                                }
                            // These branches leave the note unchanged.
                            case "150":
                            case "550":
                                {
                                    break;
                                }
                            case "210":
                                {
                                    gr_lke.Rows[sr].Cells["ghi_chu"].Value = "Thu " + int.Parse(Cthuvien.se.ket_qua.Rows[i]["tien_hd"].ToString()).ToString() + " " + str_gc;
                                    break;
                                }
                            default:
                                {
                                    // The amount is shown in thousands and truncated: tien_hd
                                    // 125500 with the rest " abc" gives "Thu 125K abc".
                                    gr_lke.Rows[sr].Cells["ghi_chu"].Value = "Thu " + (int.Parse(Cthuvien.se.ket_qua.Rows[i]["tien_hd"].ToString()) / 1000).ToString() + "K" + str_gc;
                                    break;
                                }
                        }
                    }
                }
                catch
                {
                }
                try
                {
                    // Refocuses on the remembered row; if that fails, the error is ignored.
                    int sr = Cthuvien.grid2.Fi_TIM_ROW(gr_lke, "so_hieu", b_act_so_hieu);
                    gr_lke.Rows[sr].Cells["vung_sau"].Activate();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Unlike ret_ma_kh, this copies into any active column without checking its key.
        /// </summary>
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
