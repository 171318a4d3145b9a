/*
 * Copies text typed into editor controls into the active cell of the gr_lke grid and picks the
 * action by the active column's key. It also starts a file import. For kluong, a blank or zero
 * cell gets a total from b_dt_sk. For vung_sau, the grid rows named in dv_gt and ket_qua are
 * rewritten in passes that filter and extend the region list, add a COD tag and rebuild ghi_chu,
 * and then the cell of row b_act_so_hieu is made active again. Each pass sits in its own empty
 * catch, so a failure stops that pass silently and keeps the changes made before it.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Cthuvien;
using static Cthuvien.se;
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_900 : Cthuvien.fnhap
    {
        private void ret_ma_kh_TextChanged(object sender, EventArgs e)
        {
            String hte = gr_lke.ActiveCell.Column.Key;
            se_nsd us = Fse_KTRA();
            if (hte == "ma_kh")
                gr_lke.ActiveCell.Value = ret_ma_kh.Text;
            else if (hte == "kluong")
            {
                // The total is only computed when the cell is blank or "0", so a weight typed by
                // hand is not overwritten.
                if (gr_lke.ActiveCell.Text.Trim() == "0" ||
                    gr_lke.ActiveCell.Text.Trim() == "")
                {
                    String so_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                    Int32 m_kluong = 0;
                    try
                    {
                        for (var i = 0; i < b_dt_sk.Rows.Count; i++)
                        {
                            if (b_dt_sk.Rows[i]["so_id"].ToString() == so_id)
                            {
                                // Adds kluong times so_luong for every b_dt_sk row with the same
                                // so_id, so rows 2×3 and 5×1 give 11. A value that fails to parse
                                // ends the loop in the empty catch, and the partial total from the
                                // rows before it is still written.
                                m_kluong = m_kluong + Int32.Parse(b_dt_sk.Rows[i]["kluong"].ToString()) * Int32.Parse(b_dt_sk.Rows[i]["so_luong"].ToString());
                            }
                        }
                    }
                    catch
                    {
                    }
                    gr_lke.ActiveCell.Value = m_kluong.ToString();
                }
            }
            else if (hte == "vung_sau")
            {
                String so_hieu;
                try
                {
                    for (var i = 0; i < dv_gt.Rows.Count; i++)
                    {
                        so_hieu = dv_gt.Rows[i]["so_hieu"].ToString();
                        Int32 vtr = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu);

                        //** lay vungsau ung voi bưu cuc ngheo
                        String[] arrSubStr = System.Text.RegularExpressions.Regex.Split(gr_lke.Rows[vtr].Cells["vung_sau"].Text.ToUpper().Trim(), ",");

                        String km = "";
                        for (var j = 0; j < arrSubStr.Length; j++)
                        {
                            // A token is kept only when it appears in b_ma_dv with a comma on each
                            // side, so "AB" does not match ",XAB,". The result starts with a
                            // comma: keeping A and C gives ",A,C".
                            if (b_ma_dv.Contains("," + arrSubStr[j] + ","))
                                km = km + "," + arrSubStr[j];
                        }
                        gr_lke.Rows[vtr].Cells["vung_sau"].Value = km;
                    }

                    // This pass runs after all filtering is done, so the dv_gt ma appended here is
                    // never removed by the filter.
                    for (Int32 i = 0; i < dv_gt.Rows.Count; i++)
                    {
                        so_hieu = dv_gt.Rows[i]["so_hieu"].ToString();
                        Int32 vtr = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu);
                        String vung = dv_gt.Rows[i]["ma"].ToString();
                        //** vung lay goc theo bdi nhan
                        var cell = gr_lke.Rows[vtr].Cells["vung_sau"];
                        cell.Value = cell.Value?.ToString() + "," + vung;

                        //** Ninh binh - Dung vung giao sau in dia chi bdi gui ra tem
                        if (us.ma_dvi == "520")
                        {
                            String ghi_chu = gr_lke.Rows[vtr].Cells["ghi_chu"].Value.ToString();
                            String ma = dv_gt.Rows[i]["ma"].ToString();
                            DataTable dt_dv_gt = Cthuvien.se.b_dt_dv_gt.Copy();
                            Int32 hthi = Cthuvien.bang.Fi_TIM_ROW(dt_dv_gt, "ma", ma);
                            if (hthi >= 0)
                            {
                                ghi_chu = ghi_chu + "," + dt_dv_gt.Rows[hthi]["ten"].ToString();
                            }
                            gr_lke.Rows[vtr].Cells["ghi_chu"].Value = ghi_chu;
                        }
                    }
                }
                catch
                {
                }

                //** THU HO
                try
                {
                    Cthuvien.bang.P_DON(ref Cthuvien.se.ket_qua, "tien_hd");
                    for (Int32 i = 0; i < ket_qua.Rows.Count; i++)
                    {
                        Int32 vtr;
                        // When chk_bill_td is checked, ket_qua row i maps to grid row i by
                        // position instead of by so_hieu, so both must be in the same order.
                        if (chk_bill_td.Checked == false)
                        {
                            so_hieu = ket_qua.Rows[i]["so_hieu"].ToString();
                            vtr = Cthuvien.grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu);
                        }
                        else
                            vtr = i;
                        //** BO SUNG ,COD

                        String vung = gr_lke.Rows[vtr].Cells["vung_sau"].Value.ToString().ToUpper().
                            Replace(" ", "").Replace(",COD", ",");
                        vung += ",COD";
                        // Any COD already present is removed before it is added again, so there is
                        // exactly one: "A, COD,B" becomes "A,COD,B", then "A,,B", then "A,,B,COD",
                        // and finally "A,B,COD".
                        gr_lke.Rows[vtr].Cells["vung_sau"].Value = vung.Replace(",,", ",");

                        String ghi_chu = gr_lke.Rows[vtr].Cells["ghi_chu"].Value.ToString();
                        // With no "K", IndexOf gives -1 and nmax is 0, so the whole note is kept.
                        // Otherwise everything up to and including the first "K" is dropped, so
                        // "Thu 250K nhanh" leaves " nhanh".
                        var nmax = ghi_chu.IndexOf("K") + 1;
                        ghi_chu = ghi_chu.Substring(nmax);
                        if (us.ma_dvi == "740" || us.ma_dvi == "741" || us.ma_dvi == "730")// KHÔNG XỬ LÝ Thu ho 000 dưới
                        {
                            gr_lke.Rows[vtr].Cells["ghi_chu"].Value = "Thu " + Int32.Parse(ket_qua.Rows[i]["tien_hd"].ToString()).ToString() + ghi_chu;
                        }
                        else if (us.ma_dvi == "150" || us.ma_dvi == "550")
                        { }// bỏ 000
                        else // XỬ LÝ Thu ho 000 dưới
                        {

                            // Integer division cuts the amount down to thousands, so 250000 gives
                            // "Thu 250K" and 1500 gives "Thu 1K". Units 740, 741 and 730 get the
                            // full amount with no K, and units 150 and 550 keep ghi_chu as it was.
                            gr_lke.Rows[vtr].Cells["ghi_chu"].Value = "Thu " + (Int32.Parse(ket_qua.Rows[i]["tien_hd"].ToString()) / 1000).ToString() + "K" + ghi_chu;
                        }
                    }
                }
                catch
                {
                }

                //** lay lai vi tri
                try
                {
                    // Makes the vung_sau cell of row b_act_so_hieu active again after the rewrites
                    // above. Any failure here is ignored.
                    Int32 vtr = Cthuvien.grid2.Fi_TIM_ROW(gr_lke, "so_hieu", b_act_so_hieu);
                    gr_lke.Rows[vtr].Cells["vung_sau"].Activate();
                }
                catch
                {
                }
            }
        }

        private void ret_tinh_TextChanged(object sender, EventArgs e)
        {
            gr_lke.ActiveCell.Value = ret_tinh.Text;
        }

        private void btn_nhap_file_Click(object sender, EventArgs e)
        {
            ctu_moi();
            // b_file_bstt is set back to 0 after ctu_moi and before nhap_file runs.
            b_file_bstt = 0;
            nhap_file();
        }
    }
}
