/*
 * Partial form handlers for giao_dich_580 that copy text from the ret_ma_kh and ret_tinh editors
 * into the gr_lke grid's active cell, choosing what to do by that cell's column key. For the
 * kluong and vung_sau columns they derive values from the shared tables in se (b_dt_sk, dv_gt,
 * ket_qua) and from b_ma_dv, and write them back into grid rows located by so_hieu. The import
 * button clears the form before starting a file import.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Cthuvien;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_580 : fnhap
    {
        private void ret_ma_kh_TextChanged(object sender, EventArgs e)
        {
            // Reads the active cell's column key, so a grid cell must be active when this handler
            // fires.
            string col = gr_lke.ActiveCell.Column.Key;
            // r is used only later, for its ma_dvi code in the ghi_chu branch.
            se.se_nsd r = se.Fse_KTRA();
            if (col == "ma_kh")
                gr_lke.ActiveCell.Value = ret_ma_kh.Text;
            else if (col=="kluong")
            {
                // Only a zero or blank weight is filled in, so a weight the user entered is never
                // overwritten.
                if (gr_lke.ActiveCell.Text.Trim() == "0" || gr_lke.ActiveCell.Text.Trim() == "")
                {
                    string so_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                    double kl = 0;
                    try
                    {
                        for (int i = 0; i < se.b_dt_sk.Rows.Count; i++)
                        {
                            if (se.b_dt_sk.Rows[i]["so_id"].ToString() == so_id)
                            {
                                // Each matching row adds kluong times so_luong rounded to one
                                // decimal, e.g. 1.25 × 3 gives 3.8. A parse error leaves the loop
                                // and keeps the partial sum.
                                kl += Math.Round(double.Parse(se.b_dt_sk.Rows[i]["kluong"].ToString()) * int.Parse(se.b_dt_sk.Rows[i]["so_luong"].ToString()), 1);
                            }
                        }
                    }
                    catch
                    {

                    }
                    gr_lke.ActiveCell.Value = kl.ToString();
                }
            }
            else if (col == "vung_sau")
            {
                string so_hieu;
                try
                {
                    for (int i = 0; i < se.dv_gt.Rows.Count; i++)
                    {
                        so_hieu = se.dv_gt.Rows[i]["so_hieu"].ToString();

                        int irow = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu);
                        string[] vung_ong = Regex.Split(gr_lke.Rows[irow].Cells["vung_sau"].Text.ToUpper().Trim(), ",");
                        string vung_con = "";
                        for (int j = 0; j < vung_ong.Length; j++)
                        {
                            // A code is kept only if b_ma_dv holds it between commas. Each kept
                            // code gets a leading comma, e.g. "HN,XX" becomes ",HN" when only HN
                            // is listed.
                            if (b_ma_dv.Contains("," + vung_ong[j] + ","))
                                vung_con = vung_con + "," + vung_ong[j];
                        }
                        gr_lke.Rows[irow].Cells["vung_sau"].Value = vung_con;
                    }

                    for (int i = 0; i < se.dv_gt.Rows.Count; i++)
                    {
                        so_hieu = se.dv_gt.Rows[i]["so_hieu"].ToString();



                        int irow = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu);
                        string ma_dv = se.dv_gt.Rows[i]["ma"].ToString();

                        UltraGridCell vungs = gr_lke.Rows[irow].Cells["vung_sau"];
                        // This second pass appends each dv_gt row's ma after the first pass has
                        // filtered every row. Any exception ends both passes.
                        vungs.Value = vungs.Value?.ToString() + "," + ma_dv;
                    }

                }
                catch
                {

                }
                try
                {
                    bang.P_DON(ref se.ket_qua, "tien_hd");
                    for (int j = 0; j < se.ket_qua.Rows.Count; j++)
                    {
                        int irow;
                        if (chk_bill_td.Checked==false)
                        {
                            so_hieu = se.ket_qua.Rows[j]["so_hieu"].ToString();
                            irow = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu);
                        }
                        else
                        {
                            // With chk_bill_td checked, the ket_qua row index is used directly as
                            // the grid row index instead of searching by so_hieu.
                            irow = j;
                        }
                            

                        // Puts COD last exactly once, e.g. ",COD,HN" becomes ",,HN", then
                        // ",,HN,COD", then ",HN,COD".
                        string k1 = gr_lke.Rows[irow].Cells["vung_sau"].Value.ToString().ToUpper().Replace(" ","").Replace(",COD", ",");
                        k1 = k1 + ",COD";
                        gr_lke.Rows[irow].Cells["vung_sau"].Value = k1.Replace(",,", ",");

                        string k2 = gr_lke.Rows[irow].Cells["ghi_chu"].Value.ToString();
                        // Keeps the text after the first "K". With no "K", IndexOf gives -1, so k3
                        // is 0 and the whole note is kept.
                        int k3 = k2.IndexOf("K") + 1;
                        k2= k2.Substring(k3);
                        if (r.ma_dvi == "740" || r.ma_dvi == "741" || r.ma_dvi == "743" || r.ma_dvi == "730")
                        { gr_lke.Rows[irow].Cells["ghi_chu"].Value = "Thu "+ int.Parse(se.ket_qua.Rows[j]["tien_hd"].ToString()).ToString()+ k2; }
                        else if (r.ma_dvi == "150" || r.ma_dvi == "550")
                        {  }
                        else if (r.ma_dvi == "210")
                        { gr_lke.Rows[irow].Cells["ghi_chu"].Value = "Thu " + int.Parse(se.ket_qua.Rows[j]["tien_hd"].ToString()).ToString() + " " + k2; }
                            else {
                            // Amounts use integer division by 1000, e.g. tien_hd 25500 with note
                            // "Thu 20K de vo" gives "Thu 25K de vo". The 150 and 550 branch leaves
                            // the note unchanged.
                            gr_lke.Rows[irow].Cells["ghi_chu"].Value = "Thu " + (int.Parse(se.ket_qua.Rows[j]["tien_hd"].ToString()) / 1000).ToString() + "K" + k2;
                        }
                        
                    }
                }
                catch
                {

                }
                try
                {
                    // Moves the focus back to the vung_sau cell of the row matching b_act_so_hieu.
                    // If the lookup fails, the error is swallowed.
                    int irow = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", b_act_so_hieu);
                    gr_lke.Rows[irow].Cells["vung_sau"].Activate();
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
            // b_file_bstt is reset after ctu_moi and before nhap_file runs.
            b_file_bstt = 0;
            nhap_file();
        }
    }

}
