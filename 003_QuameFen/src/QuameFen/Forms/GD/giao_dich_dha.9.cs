/*
 * Keeps grid cells in step with lookup editors and recomputes derived shipment values when the
 * user edits a row. The handler branches on the active cell's column key: the customer code is
 * copied in, an empty or zero weight is rebuilt from the item table, and the service-code column
 * is filtered, extended, tagged with COD and annotated with the amount to collect. The user's unit
 * code (ma_dvi) picks how notes are written. The last handler resets the import state before
 * reading a file.
 */
using System;
using System.Data;
using System.Data.OracleClient;
using System.Management;
using System.Text.RegularExpressions;

using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

using Cthuvien;
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_dha : Cthuvien.fnhap
    {
       //----------------------------------- Events -------------------------------------------
       
        private void ret_ma_kh_TextChanged(object sender, System.EventArgs e)
        {
            // The active cell's column key decides which branch runs, and the user's unit code
            // read here drives the note format in the vung_sau branch.
            string t_key = gr_lke.ActiveCell.Column.Key; se.se_nsd nsd = se.Fse_KTRA();
            if (t_key == "ma_kh") gr_lke.ActiveCell.Value = ret_ma_kh.Text;
            else if (t_key == "kluong")
            {
                // The weight is only filled in when it is blank or "0", so a value typed by the
                // user is kept.
                if (gr_lke.ActiveCell.Text.Trim() == "0" || gr_lke.ActiveCell.Text.Trim() == "")
                {
                    string t_trangthai = gr_lke.ActiveRow.Cells["so_id"].Value.ToString(); int t_kluong = 0;
                    try
                    {
                        for (int i = 0; i < se.b_dt_sk.Rows.Count; i++)
                        {
                            if (se.b_dt_sk.Rows[i]["so_id"].ToString() == t_trangthai)
                            {
                                // The total is the sum of weight times quantity over the item rows
                                // with this so_id, e.g. 500×2 plus 300×1 gives 1300.
                                t_kluong = t_kluong + (int.Parse(se.b_dt_sk.Rows[i]["kluong"].ToString()) * int.Parse(se.b_dt_sk.Rows[i]["so_luong"].ToString()));
                            }
                        }
                    }
                    catch { }
                    gr_lke.ActiveCell.Value = t_kluong.ToString();
                }
            }
            else if (t_key == "vung_sau")
            {
                string t_so_hieu; //try to sub
                try
                {
                    for (int i = 0; i < se.dv_gt.Rows.Count; i++)
                    {
                        t_so_hieu = se.dv_gt.Rows[i]["so_hieu"].ToString(); int t_row = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", t_so_hieu); string t_sub = "";
                        string[] t_array = Regex.Split(gr_lke.Rows[t_row].Cells["vung_sau"].Text.ToUpper().Trim(), ",");
                        // Only codes found in the comma-wrapped b_ma_dv list survive, and each is
                        // prefixed with a comma, so a kept "A" becomes ",A".
                        for (int j = 0; j < t_array.Length; j++) if (b_ma_dv.Contains("," + t_array[j] + ",")) t_sub = t_sub + "," + t_array[j];
                        gr_lke.Rows[t_row].Cells["vung_sau"].Value = t_sub;
                    }
                    //then add in grid val
                    for (int i = 0; i < se.dv_gt.Rows.Count; i++)
                    {
                        t_so_hieu = se.dv_gt.Rows[i]["so_hieu"].ToString(); int t_row = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", t_so_hieu); string t_add = se.dv_gt.Rows[i]["ma"].ToString();
                        // The code from dv_gt is appended after the filtered list, e.g. ",A"
                        // becomes ",A,X".
                        Infragistics.Win.UltraWinGrid.UltraGridCell t_cell = gr_lke.Rows[t_row].Cells["vung_sau"]; t_cell.Value = t_cell.Value + "," + t_add;// them ghi chu mã DVGT
                        // Only for unit 520 are the names of the added services, looked up by
                        // code, appended to the note.
                        if (nsd.ma_dvi == "520")
                        {
                            string t_ghi_chu_dvgt = gr_lke.Rows[t_row].Cells["ghi_chu"].Value.ToString();  
                            string t_dvgt = se.dv_gt.Rows[i]["ma"].ToString();
                            DataTable t_dt_dv_gt = se.b_dt_dv_gt.Copy();
                            int t_row_dvgt = bang.Fi_TIM_ROW(t_dt_dv_gt, "ma", t_dvgt);
                            if (t_row_dvgt >= 0)
                            {
                                t_ghi_chu_dvgt = t_ghi_chu_dvgt + "," +t_dt_dv_gt.Rows[t_row_dvgt]["ten"].ToString();
                            }
                            gr_lke.Rows[t_row].Cells["ghi_chu"].Value = t_ghi_chu_dvgt;
                        }
                    }
                }
                catch { }
                //2.-Tinh vung_sau theo tien_hd
                try
                {
                    bang.P_DON(ref se.ket_qua, "tien_hd");
                    for (int i = 0; i < se.ket_qua.Rows.Count; i++)
                    {
                        int t_row_thu_phi;
                        // When chk_bill_td is unchecked, the result row is matched to a grid row
                        // by so_hieu; when checked, result row i is written to grid row i by
                        // position.
                        if (chk_bill_td.Checked == false)
                        {
                            t_so_hieu = se.ket_qua.Rows[i]["so_hieu"].ToString();
                            t_row_thu_phi = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", t_so_hieu);
                        }
                        else
                        {
                            t_row_thu_phi = i;
                        }
                        // Any existing COD entry is removed and one is appended at the end, e.g.
                        // "A,COD,B" becomes "A,,B", then "A,,B,COD", then "A,B,COD".
                        string t_so_hieu_row = gr_lke.Rows[t_row_thu_phi].Cells["vung_sau"].Value.ToString().ToUpper().Replace(" ", "").Replace(",COD", ",");
                        t_so_hieu_row = t_so_hieu_row + ",COD";
                        gr_lke.Rows[t_row_thu_phi].Cells["vung_sau"].Value = t_so_hieu_row.Replace(",,", ",");
                        //******************************** them ghi chu muc thu
                        string t_ma_dv = gr_lke.Rows[t_row_thu_phi].Cells["ghi_chu"].Value.ToString();
                        // Whatever follows the first "K" is kept as the note's tail; with no "K",
                        // IndexOf gives -1 and the whole note is kept.
                        int t_tim_chuoi = t_ma_dv.IndexOf("K") + 1;
                        t_ma_dv = t_ma_dv.Substring(t_tim_chuoi);
                        // Units 740, 741 and 730 show the full amount, 150 and 550 leave the note
                        // unchanged, and the rest show thousands with "K", e.g. 250500 becomes
                        // "Thu 250K" by integer division.
                        if (nsd.ma_dvi == "740" || nsd.ma_dvi == "741" || nsd.ma_dvi == "730")
                        {
                            gr_lke.Rows[t_row_thu_phi].Cells["ghi_chu"].Value = "Thu " + int.Parse(se.ket_qua.Rows[i]["tien_hd"].ToString()).ToString() + t_ma_dv;    
                        }
                        else if (nsd.ma_dvi == "150" || nsd.ma_dvi == "550")
                        {
                            
                        }
                        else
                        {
                            gr_lke.Rows[t_row_thu_phi].Cells["ghi_chu"].Value = "Thu " + (int.Parse(se.ket_qua.Rows[i]["tien_hd"].ToString()) / 1000).ToString() + "K" + t_ma_dv;
                        }
                    }
                }
                catch { }
                try
                {
                    // Focus goes back to the vung_sau cell of the row whose so_hieu is
                    // b_act_so_hieu.
                    int t_row = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", b_act_so_hieu);
                    gr_lke.Rows[t_row].Cells["vung_sau"].Activate();
                }
                catch { }
            }
        }

        private void ret_tinh_TextChanged(object sender, System.EventArgs e)
        {
            // Copies the province editor's text into whichever cell is active.
            gr_lke.ActiveCell.Value = ret_tinh.Text;
        }
       
        private void btn_nhap_file_Click(object sender, System.EventArgs e)
        {
            // b_file_bstt is set to 0 after ctu_moi and before nhap_file runs.
            ctu_moi(); b_file_bstt = 0; nhap_file();
        }

       
    }
}
