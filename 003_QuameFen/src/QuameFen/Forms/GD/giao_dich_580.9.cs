/*
 * Reacts to edits of the active cell in the gr_lke grid and to the file-import button on the
 * shipment form. The ret_ma_kh handler branches on the active column's key: it copies the customer
 * code, sums item weights from se.b_dt_sk for the row's so_id, or rebuilds the vung_sau zones from
 * se.dv_gt and se.ket_qua. The vung_sau branch also writes a COD collection note whose format
 * depends on the user's ma_dvi. Rows are located by so_hieu through grid2.Fi_TIM_ROW.
 */
using System;
using System.Linq;
using Cthuvien;
using System.Windows.Forms;
using Infragistics.Shared;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_580 : fnhap
    {
        #region Code tu PTTH/DOI SOAT

        private void ret_ma_kh_TextChanged(object sender, EventArgs e)
        {
            string b_cot = gr_lke.ActiveCell.Column.Key;
            se.se_nsd nsd = se.Fse_KTRA();
            if (b_cot == "ma_kh")
                gr_lke.ActiveCell.Value = ret_ma_kh.Text;
            else if (b_cot == "kluong")
            {
                // The total is filled only when the cell is blank or "0", so a weight the user has
                // typed is never overwritten.
                if ((gr_lke.ActiveCell.Text.Trim() == "0") || (gr_lke.ActiveCell.Text.Trim() == ""))
                {
                    string a_so_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();

                    double ket_qua = 0.0;
                    // If a row fails to parse, the loop stops and the total gathered so far is
                    // still written below.
                    try
                    {
                        for (int i = 0; i <= se.b_dt_sk.Rows.Count - 1; i++)
                        {
                            if (se.b_dt_sk.Rows[i]["so_id"].ToString() == a_so_id)
                            {
                                // Each item is rounded before summing. For example, kluong 1.25
                                // and so_luong 3 give 3.75, which rounds to 3.8.
                                ket_qua += Math.Round(double.Parse(se.b_dt_sk.Rows[i]["kluong"].ToString()) * int.Parse(se.b_dt_sk.Rows[i]["so_luong"].ToString()), 1);
                            }
                        }
                    }
                    catch
                    {
                    }


                    gr_lke.ActiveCell.Value = ket_qua.ToString();
                }
            }
            else if (b_cot == "vung_sau")
            {
                //Bo vung dia giao truoc
                try
                {
                    string a_so_hieu;
                    // In the first pass, a zone is kept only if it appears between commas in
                    // b_ma_dv, so only whole codes match. With b_ma_dv ",HN,HCM," the cell "hn,xx"
                    // becomes ",HN".
                    for (int i = 0; i <= se.dv_gt.Rows.Count - 1; i++)
                    {
                        a_so_hieu = se.dv_gt.Rows[i]["so_hieu"].ToString();
                        int b_dong = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", a_so_hieu);
                        string[] a_vung = System.Text.RegularExpressions.Regex.Split(gr_lke.Rows[b_dong].Cells["vung_sau"].Text.ToUpper().Trim(), ",");

                        string a_qq = "";
                        for (int j = 0; j <= a_vung.Length - 1; j++)
                        {
                            if (b_ma_dv.Contains("," + a_vung[j] + ","))
                                a_qq += "," + a_vung[j];
                        }
                        gr_lke.Rows[b_dong].Cells["vung_sau"].Value = a_qq;
                    }

                    // The second pass runs after the filtering, so the added delivery codes are
                    // never stripped. A so_hieu listed twice in dv_gt gets both codes.
                    for (int i = 0; i <= se.dv_gt.Rows.Count - 1; i++)
                    {
                        a_so_hieu = se.dv_gt.Rows[i]["so_hieu"].ToString();
                        int b_dong = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", a_so_hieu);
                        string a_ma = se.dv_gt.Rows[i]["ma"].ToString();
                        //add vung dia giao
                        gr_lke.Rows[b_dong].Cells["vung_sau"].Value = gr_lke.Rows[b_dong].Cells["vung_sau"].Value + "," + a_ma;

                    }
                }
                catch
                {
                }


                //insert COD
                try
                {
                    bang.P_DON(ref se.ket_qua, "tien_hd");
                    for (int i = 0; i <= se.ket_qua.Rows.Count - 1; i++)
                    {
                        int b_dong;
                        // When chk_bill_td is checked, rows are matched by position, so se.ket_qua
                        // must be in the same order as the grid.
                        if (!chk_bill_td.Checked)
                        {
                            string a_so_hieu = se.ket_qua.Rows[i]["so_hieu"].ToString();
                            b_dong = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", a_so_hieu);
                        }
                        else
                            b_dong = i;

                        // Removing any existing COD first keeps it from appearing twice. For
                        // example, " hn, cod" becomes "HN,", then "HN,,COD", then "HN,COD".
                        string b_ten_vung = gr_lke.Rows[b_dong].Cells["vung_sau"].Value.ToString().ToUpper().Replace(" ", "").Replace(",COD", ",");
                        b_ten_vung = b_ten_vung + ",COD";
                        gr_lke.Rows[b_dong].Cells["vung_sau"].Value = b_ten_vung.Replace(",,", ",");

                        //--insert ghi chu
                        //--Lay phan sau ky tu K
                        //--Ghep tien bill vao ghi chu
                        string b_gc = gr_lke.Rows[b_dong].Cells["ghi_chu"].Value.ToString();
                        // IndexOf returns -1 when there is no K, so the whole note is kept.
                        // Otherwise only the text after the first K is kept, so "Thu 50K giao
                        // sang" leaves " giao sang".
                        int b_vitri = b_gc.IndexOf("K") + 1;
                        b_gc = b_gc.Substring(b_vitri);
                        // The branch codes differ only in note format. Here tien_hd 50000 gives
                        // "Thu 50000" plus the rest, and 150/550 leave the note unchanged.
                        if (nsd.ma_dvi == "740" || nsd.ma_dvi == "741" || nsd.ma_dvi == "743" || nsd.ma_dvi == "730")
                        {
                            gr_lke.Rows[b_dong].Cells["ghi_chu"].Value = "Thu " + int.Parse(se.ket_qua.Rows[i]["tien_hd"].ToString()) + b_gc;
                        }
                        else if (nsd.ma_dvi == "150" || nsd.ma_dvi == "550")
                            continue;
                        else if (nsd.ma_dvi == "210")
                        {
                            gr_lke.Rows[b_dong].Cells["ghi_chu"].Value = "Thu " + int.Parse(se.ket_qua.Rows[i]["tien_hd"].ToString()) + " " + b_gc;

                        }
                        else
                        {
                            // Integer division drops the remainder, so 50500 becomes "Thu 50K".
                            gr_lke.Rows[b_dong].Cells["ghi_chu"].Value = "Thu " + (int.Parse(se.ket_qua.Rows[i]["tien_hd"].ToString()) / 1000) + "K" + b_gc;
                        }

                    }
                }
                catch
                {
                }

                // After the rewrite, focus returns to the vung_sau cell of the row whose so_hieu
                // is in b_act_so_hieu.
                try
                {
                    int b_dong = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", b_act_so_hieu);
                    gr_lke.Rows[b_dong].Cells["vung_sau"].Activate();
                }
                catch
                {
                }

            }

        }

        #endregion

        #region Code tu QL_TIN_HC


        private void ret_tinh_TextChanged(object sender, EventArgs e)
        {
            gr_lke.ActiveCell.Value = ret_tinh.Text;
        }
        #endregion

        #region Code tu QL_PHU_THU


        private void btn_nhap_file_Click(object sender, EventArgs e)
        {
            // ctu_moi runs first, then the b_file_bstt counter is reset to zero before nhap_file
            // loads the bills.
            ctu_moi();
            b_file_bstt = 0;
            nhap_file();
        }
        #endregion
    }
}
