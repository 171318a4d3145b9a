/*
 * Handles typing in the grid's cell editors and the file-import button on a data-entry form. The
 * active column of gr_lke decides the effect: customer code and province text is copied into the
 * cell, and a blank or zero weight is summed from b_dt_sk item lines with the same so_id. Editing
 * the zone column rebuilds zones for the rows listed in dv_gt. It then adds a COD marker and an
 * amount note to each ket_qua row. The handlers depend on form fields such as b_dt_sk, dv_gt,
 * ket_qua and b_ma_dv being filled before they run.
 */
using Cthuvien;
using System;
using System.Text.RegularExpressions;
using Infragistics.Win.UltraWinGrid;
using static Cthuvien.se;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich : fnhap
    {
        private void ret_ma_kh_TextChanged(object sender, EventArgs e)
        {
            string colkey = gr_lke.ActiveCell.Column.Key;
            // Only test.ma_dvi is read later, to pick the note format for COD rows.
            se_nsd test = Fse_KTRA();
            if (colkey == "ma_kh")
            {
                gr_lke.ActiveCell.Value = ret_ma_kh.Text;
            }
            else if (colkey == "kluong")
            {
                // A weight that is already typed and is neither blank nor "0" is left untouched.
                if (gr_lke.ActiveCell.Text.Trim() == "0" || gr_lke.ActiveCell.Text.Trim() == "")
                {
                    string so_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                    double gu_kg = 0;
                    try
                    {
                        for (int j = 0; j < b_dt_sk.Rows.Count; j++)
                        {
                            if (b_dt_sk.Rows[j]["so_id"].ToString() == so_id)
                            {
                                // Each line's weight times quantity is rounded to one decimal
                                // before it is added, so 1.25 kg × 3 adds 3.8. A parse failure
                                // jumps to the empty catch and stores the partial sum.
                                gu_kg += Math.Round(double.Parse(b_dt_sk.Rows[j]["kluong"].ToString()) * int.Parse(b_dt_sk.Rows[j]["so_luong"].ToString()), 1);
                            }
                        }
                    }
                    catch
                    {
                    }
                    gr_lke.ActiveCell.Value = gu_kg.ToString();
                }
            }
            else if (colkey == "vung_sau")
            {
                try
                {
                    for (int j = 0; j < dv_gt.Rows.Count; j++)
                    {
                        string a_so_hieu = dv_gt.Rows[j]["so_hieu"].ToString();
                        int i = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", a_so_hieu);
                        // Zones are upper-cased and split on commas, and only those found between
                        // commas in b_ma_dv are kept. With "a1,x9" and b_ma_dv ",A1,B2," the cell
                        // becomes ",A1".
                        string[] arrVung = Regex.Split(gr_lke.Rows[i].Cells["vung_sau"].Text.ToUpper().Trim(), ",");
                        string vung_loc = "";
                        for (int ii = 0; ii < arrVung.Length; ii++)
                        {
                            if (b_ma_dv.Contains("," + arrVung[ii] + ","))
                                vung_loc += "," + arrVung[ii];
                        }
                        gr_lke.Rows[i].Cells["vung_sau"].Value = vung_loc;
                    }
                    // This pass must follow the filter, otherwise the appended dv_gt codes could
                    // be dropped by it.
                    for (int j = 0; j < dv_gt.Rows.Count; j++)
                    {
                        string a_so_hieu = dv_gt.Rows[j]["so_hieu"].ToString();
                        int i = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", a_so_hieu);
                        string ma_vung = dv_gt.Rows[j]["ma"].ToString();
                        UltraGridCell cell = gr_lke.Rows[i].Cells["vung_sau"];
                        cell.Value = cell.Value?.ToString() + "," + ma_vung;
                    }
                }
                catch
                {
                }

                try
                {
                    bang.P_DON(ref ket_qua, "tien_hd");
                    for (int j = 0; j < ket_qua.Rows.Count; j++)
                    {
                        int i;
                        // With chk_bill_td checked, ket_qua row j is matched to grid row j by
                        // position, not by so_hieu.
                        if (chk_bill_td.Checked == false)
                        {
                            string a_so_hieu = ket_qua.Rows[j]["so_hieu"].ToString();
                            i = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", a_so_hieu);
                        }
                        else
                        {
                            i = j;
                        }
                        // Any old ",COD" and all spaces are removed first, so the marker appears
                        // once: ",A1,COD" gives ",A1,,COD", which collapses to ",A1,COD".
                        string vung = gr_lke.Rows[i].Cells["vung_sau"].Value.ToString().ToUpper().Replace(" ", "").Replace(",COD", ",");
                        vung += ",COD";
                        gr_lke.Rows[i].Cells["vung_sau"].Value = vung.Replace(",,", ",");
                        
                        string ghi_chu_cu = gr_lke.Rows[i].Cells["ghi_chu"].Value.ToString();
                        // Drops everything up to and including the first "K", which removes an
                        // earlier "Thu …K" prefix. With no "K", IndexOf gives -1 and the whole
                        // note stays.
                        int y = ghi_chu_cu.IndexOf("K") + 1;
                        ghi_chu_cu = ghi_chu_cu.Substring(y);                        
                        if (test.ma_dvi == "740" || test.ma_dvi == "741" || test.ma_dvi == "743" || test.ma_dvi == "730") 
                        {
                            gr_lke.Rows[i].Cells["ghi_chu"].Value = "Thu " + int.Parse(ket_qua.Rows[j]["tien_hd"].ToString()).ToString() + ghi_chu_cu;
                        }
                        else
                        {
                            // Units 150 and 550 get the COD marker but keep their note unchanged.
                            if (test.ma_dvi == "150" || test.ma_dvi == "550")
                            {
                            }
                            else if (test.ma_dvi == "210")
                            {
                                gr_lke.Rows[i].Cells["ghi_chu"].Value = "Thu " + int.Parse(ket_qua.Rows[j]["tien_hd"].ToString()).ToString() + " " + ghi_chu_cu;
                            }
                            else
                            {
                                // Integer division truncates, so 250000 gives "Thu 250K" and 1500
                                // gives "Thu 1K".
                                gr_lke.Rows[i].Cells["ghi_chu"].Value = "Thu " + (int.Parse(ket_qua.Rows[j]["tien_hd"].ToString()) / 1000).ToString() + "K" + ghi_chu_cu;
                            }                            
                        }
                    }
                }
                catch
                {
                }

                try
                {
                    // Returns focus to the zone cell of the b_act_so_hieu row. A failed lookup is
                    // ignored.
                    int iF = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", b_act_so_hieu);
                    gr_lke.Rows[iF].Cells["vung_sau"].Activate();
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
            // ctu_moi and the b_file_bstt reset both run before nhap_file reads the file.
            ctu_moi();
            b_file_bstt = 0;
            nhap_file();
        }
    }
}
