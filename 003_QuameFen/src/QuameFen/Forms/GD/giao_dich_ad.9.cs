/*
 * Fills in grid cells as they are edited, choosing the action by the active cell's column. A
 * customer code is copied into the cell, and a blank weight is replaced by a total from
 * se.b_dt_sk. Editing vung_sau cleans the zone lists of the rows named in se.dv_gt, then marks
 * rows with a nonzero tien_hd in se.ket_qua as COD, and finally refocuses the row in
 * b_act_so_hieu.
 */
using Cthuvien;
using Infragistics.Documents.Excel;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinTabbedMdi;
using System;
using System.Windows.Forms;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_ad : fnhap
    {
        /// <summary>
        /// Columns other than ma_kh, kluong and vung_sau are left untouched; b_nsd is read only by
        /// the COD note step.
        /// </summary>
        private void ret_ma_kh_TextChanged(object sender, EventArgs e)
        {
	    string kkey = gr_lke.ActiveCell.Column.Key;
            se.se_nsd b_nsd = se.Fse_KTRA();
            if (kkey == "ma_kh")
            {
                gr_lke.ActiveCell.Value = ret_ma_kh.Text;
            }
            else
               if (kkey == "kluong")
            {
                // A weight the user already entered is kept; only a blank or "0" cell is filled.
                if (gr_lke.ActiveCell.Text.Trim() == "0" || gr_lke.ActiveCell.Text.Trim() == "")
                {
                    string any_k1 = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                    int tong_kl = 0;
                    try
                    {
                        // Rows match on so_id, e.g. kluong 2 with so_luong 3 plus kluong 5 with
                        // so_luong 1 gives 11; a value that fails to parse stops the sum, but the
                        // total reached so far is still written.
                        for (int k = 0; k < se.b_dt_sk.Rows.Count; k++)
                            if (se.b_dt_sk.Rows[k]["so_id"].ToString() == any_k1)
                            {
                                tong_kl = tong_kl + int.Parse(se.b_dt_sk.Rows[k]["kluong"].ToString()) * int.Parse(se.b_dt_sk.Rows[k]["so_luong"].ToString());
                            }
                    }
                    catch
                    {
                    }
                    gr_lke.ActiveCell.Value = tong_kl.ToString();
                }
            }
            else
               if (kkey == "vung_sau")
            {
                int row_index;
                string our_k;

                try
                {
                    // This pass keeps only zones found in b_ma_dv, matched with commas on both
                    // sides, so with ",A,B," the cell "a,b,x" becomes "A,B".
                    for (int k = 0; k < se.dv_gt.Rows.Count; k++)
                    {
                        our_k = se.dv_gt.Rows[k]["so_hieu"].ToString();
                        row_index = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", our_k);
                        string[] tachvung = System.Text.RegularExpressions.Regex.Split(gr_lke.Rows[row_index].Cells["vung_sau"].Text.ToUpper().Trim(), @",");
                        string kq = "";
                        for (int j = 0; j < tachvung.Length; j++)
                            if (b_ma_dv.Contains("," + tachvung[j] + ","))
                            {
                                if (kq == "")
                                {
                                    kq = tachvung[j];
                                }
                                else
                                {
                                    kq = kq + "," + tachvung[j];
                                }
                            }
                        gr_lke.Rows[row_index].Cells["vung_sau"].Value = kq;
                    }

                    // This pass appends each row's required ma code when it is missing, adding a
                    // comma unless the list is empty.
                    for (int k = 0; k < se.dv_gt.Rows.Count; k++)
                    {
                        our_k = se.dv_gt.Rows[k]["so_hieu"].ToString();
                        row_index = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", our_k);
                        string fin_vung_sau = gr_lke.Rows[row_index].Cells["vung_sau"].Value.ToString();
                        string ma = se.dv_gt.Rows[k]["ma"].ToString();
                        if (!(fin_vung_sau.Contains("," + ma) || fin_vung_sau.Contains(ma)))
                        {
                            if (fin_vung_sau == "")
                            {
                                gr_lke.Rows[row_index].Cells["vung_sau"].Value = gr_lke.Rows[row_index].Cells["vung_sau"].Value + ma;
                            }
                            else
                                gr_lke.Rows[row_index].Cells["vung_sau"].Value = gr_lke.Rows[row_index].Cells["vung_sau"].Value + "," + ma;
                        }
                    }
                   

                }
                catch
                {

                }
                try     // Gửi tiền COD
                {
                    bang.P_DON(ref se.ket_qua, "tien_hd");
                    for (int k = 0; k < se.ket_qua.Rows.Count; k++)
                    {
                        if (se.ket_qua.Rows[k]["tien_hd"].ToString() != "0")
                        {
                            if (!chk_bill_td.Checked)
                            {
                                our_k = se.ket_qua.Rows[k]["so_hieu"].ToString();
                                row_index = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", our_k);
                            }
                            else
                            {
                                // The result row's position is used as the grid row, so both must
                                // be in the same order.
                                row_index = k;
                            }

                            // Any existing COD tag is stripped before one is appended, so it
                            // appears once: "a, cod,b" becomes "A,,B", then "A,,B,COD", then
                            // "A,B,COD".
                            string bien_vung = gr_lke.Rows[row_index].Cells["vung_sau"].Value.ToString().ToUpper().Replace(" ", "").Replace(",COD", ",");
                            bien_vung = bien_vung + ",COD";
                            gr_lke.Rows[row_index].Cells["vung_sau"].Value = bien_vung.Replace(",,", ",");
                            string ghi_chu = gr_lke.Rows[row_index].Cells["ghi_chu"].Value.ToString();
                            // Text up to and including the first K is dropped, removing an earlier
                            // amount; with no K the index is 0 and the whole note stays. For
                            // tien_hd 50000, the note "Thu 20K gia" becomes "Thu 50K gia" in the
                            // last branch.
                            int tach_GC = ghi_chu.IndexOf("K") + 1;
                            ghi_chu = ghi_chu.Substring(tach_GC);
                            // Units 740, 741 and 730 get the full amount with no K; units 150 and
                            // 550 keep their note unchanged.
                            if (b_nsd.ma_dvi == "740" || b_nsd.ma_dvi == "741" || b_nsd.ma_dvi == "730")
                            {
                                gr_lke.Rows[row_index].Cells["ghi_chu"].Value = "Thu " + int.Parse(se.ket_qua.Rows[k]["tien_hd"].ToString()).ToString() + ghi_chu;
                            }
                            else
                               if (b_nsd.ma_dvi == "150" || b_nsd.ma_dvi == "550") { }
                            else
                                gr_lke.Rows[row_index].Cells["ghi_chu"].Value = "Thu " + (int.Parse(se.ket_qua.Rows[k]["tien_hd"].ToString()) / 1000).ToString() + "K" + ghi_chu;
                        }
                    }
                }
                catch
                {
                }
                try
                {
                    // Focus returns to the vung_sau cell of the row whose so_hieu is
                    // b_act_so_hieu.
                    int hien_hanh = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", b_act_so_hieu);
                    gr_lke.Rows[hien_hanh].Cells["vung_sau"].Activate();
                }
                catch { }


            }
        }

        /// <summary>
        /// Copies ret_tinh's text into whichever grid cell is active.
        /// </summary>
        private void ret_tinh_TextChanged(object sender, EventArgs e)
        {
            gr_lke.ActiveCell.Value = ret_tinh.Text;
        }

        /// <summary>
        /// ctu_moi runs first, then b_file_bstt is reset to 0 before nhap_file starts the import.
        /// </summary>
        private void btn_nhap_file_Click(object sender, EventArgs e)
        {
            ctu_moi();
            b_file_bstt = 0;
            nhap_file();
        }

    }
}
