/*
 * Copies values typed into helper editors into the active cell of the gr_lke grid, and the active
 * column's key decides what happens. For the kluong column it fills a blank or zero cell with a
 * total taken from the shared table Cthuvien.se.b_dt_sk. For vung_sau it rebuilds service codes
 * and COD notes across rows from Cthuvien.se.dv_gt and Cthuvien.se.ket_qua, then refocuses a row.
 * Each block swallows its own exceptions, so a failure ends only that block.
 */
namespace QuameFen.Forms.GD
{
    using System;
    using Cthuvien;
    using System.Windows.Forms;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinDataSource;
    using Infragistics.Win.UltraWinGrid;
    using System.Text.RegularExpressions;

    public partial class giao_dich : Cthuvien.fnhap
    {
        private void ret_ma_kh_TextChanged(object sender, EventArgs e)
        {
            // The column key selects one branch below; any other column is left unchanged.
            string c_truong = gr_lke.ActiveCell.Column.Key;
            // This is read for every column but used only to pick the note format by ma_dvi.
            Cthuvien.se.se_nsd se_user = Cthuvien.se.Fse_KTRA();
            if (c_truong == "ma_kh")
                gr_lke.ActiveCell.Value = ret_ma_kh.Text;// cập nhật giá trị cho cột mã khách hàng
            else if (c_truong == "kluong")
            {
                // Only a blank or zero weight is recomputed, so a value typed by hand is kept.
                if (gr_lke.ActiveCell.Text.Trim() == "0" || gr_lke.ActiveCell.Text.Trim() == "")
                {
                    string sid = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                    double dbht_luong = 0;
                    try
                    {
                        for (int i = 0; i < Cthuvien.se.b_dt_sk.Rows.Count; i++)
                        {
                            if (Cthuvien.se.b_dt_sk.Rows[i]["so_id"].ToString() == sid)
                            {
                                // Each matching row adds weight times quantity, rounded to one
                                // decimal: kluong 2.34 with so_luong 2 adds 4.7. A parse failure
                                // stops the loop, and the partial sum is still written.
                                dbht_luong = dbht_luong + Math.Round(double.Parse(Cthuvien.se.b_dt_sk.Rows[i]["kluong"].ToString()) * int.Parse(Cthuvien.se.b_dt_sk.Rows[i]["so_luong"].ToString()), 1);
                            }
                        }
                    }
                    catch { }
                    gr_lke.ActiveCell.Value = dbht_luong.ToString();
                }
            }
            else if (c_truong == "vung_sau")
            {

                // Hủy tất cả đích dịch vụ gia tăng trước khi cập nhật lại từ chức năng lệnh tắt
                try
                {
                    for (int i = 0; i < Cthuvien.se.dv_gt.Rows.Count; i++)
                    {
                        string so_hieu = Cthuvien.se.dv_gt.Rows[i]["so_hieu"].ToString();
                        int so_hang = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu);

                        // Entries are upper-cased and kept only if b_ma_dv contains them wrapped
                        // in commas. For example, "cod,xyz" with b_ma_dv ",COD," becomes ",COD".
                        string[] arr_dv = Regex.Split(gr_lke.Rows[so_hang].Cells["vung_sau"].Text.ToUpper().Trim(), ",");
                        string ds_dvu = "";
                        for (int k = 0; k < arr_dv.Length; k++)
                        {
                            if (b_ma_dv.Contains("," + arr_dv[k] + ","))
                                ds_dvu = ds_dvu + "," + arr_dv[k];
                        }
                        gr_lke.Rows[so_hang].Cells["vung_sau"].Value = ds_dvu;
                    }
                    // This runs only after every listed row is filtered, so a row listed several
                    // times in dv_gt keeps all of its appended codes.
                    for (int i = 0; i < Cthuvien.se.dv_gt.Rows.Count; i++)
                    {
                        string so_hieu = Cthuvien.se.dv_gt.Rows[i]["so_hieu"].ToString();
                        int so_hang = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu);
                        string dvu = Cthuvien.se.dv_gt.Rows[i]["ma"].ToString();
                        UltraGridCell o_dvu = gr_lke.Rows[so_hang].Cells["vung_sau"];
                        o_dvu.Value = o_dvu.Value?.ToString() + "," + dvu;
                    }
                }
                catch { }


                // cập nhật dịch vụ thu hộ (COD) và số tiền thu hộ vào ghi chú
                try
                {
                    Cthuvien.bang.P_DON(ref Cthuvien.se.ket_qua, "tien_hd");

                    for (int i = 0; i < Cthuvien.se.ket_qua.Rows.Count; i++)
                    {
                        int so_hang;
                        // When chk_bill_td is checked, result row i is applied to grid row i by
                        // position instead of by so_hieu.
                        if (!chk_bill_td.Checked)
                        {
                            string so_hieu = Cthuvien.se.ket_qua.Rows[i]["so_hieu"].ToString();
                            so_hang = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu);
                        }
                        else
                            so_hang = i;
                        // Moves the COD flag to the end: ",ABC,COD" becomes ",ABC,", then
                        // ",ABC,,COD", then ",ABC,COD".
                        string dvu = gr_lke.Rows[so_hang].Cells["vung_sau"].Value.ToString().ToUpper().Replace(" ", "").Replace(",COD", ",");
                        dvu = dvu + ",COD";
                        gr_lke.Rows[so_hang].Cells["vung_sau"].Value = dvu.Replace(",,", ",");
                        string ghi_chu = gr_lke.Rows[so_hang].Cells["ghi_chu"].Value.ToString();
                        // Drops everything through the first "K", so an earlier "Thu 100K" prefix
                        // is replaced rather than stacked. With no "K", IndexOf returns -1 and the
                        // whole note is kept.
                        int sau = ghi_chu.IndexOf("K") + 1;
                        ghi_chu = ghi_chu.Substring(sau);
					// The listed units write the full amount, and 150 and 550 leave the note
					// unchanged. Unit 210 adds a space, and all other units write thousands using
					// integer division, so 250000 becomes "Thu 250K".
					if ((se_user.ma_dvi == "740") || (se_user.ma_dvi == "741") || (se_user.ma_dvi == "743") || (se_user.ma_dvi == "730"))
						gr_lke.Rows[so_hang].Cells["ghi_chu"].Value = "Thu " + int.Parse(Cthuvien.se.ket_qua.Rows[i]["tien_hd"].ToString()) + ghi_chu;
                    else if (se_user.ma_dvi == "150" || se_user.ma_dvi == "550")
                    {

                    }
					else if (se_user.ma_dvi == "210")
						gr_lke.Rows[so_hang].Cells["ghi_chu"].Value = "Thu " + int.Parse(Cthuvien.se.ket_qua.Rows[i]["tien_hd"].ToString()) + " " + ghi_chu;
					else
						gr_lke.Rows[so_hang].Cells["ghi_chu"].Value = "Thu " + (int.Parse(Cthuvien.se.ket_qua.Rows[i]["tien_hd"].ToString()) / 1000) + "K" + ghi_chu;
                    }
                }
                catch { }

                try
                {
                    // Puts focus back on the vung_sau cell of the row whose so_hieu is
                    // b_act_so_hieu; a failed lookup is ignored.
                    int ht = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", b_act_so_hieu);
                    gr_lke.Rows[ht].Cells["vung_sau"].Activate();
                }
                catch { }
            }
        }
        private void ret_tinh_TextChanged(object sender, EventArgs e)
        {
            // Writes into whichever cell is active, with no check on its column.
            gr_lke.ActiveCell.Value = ret_tinh.Text;
        }

        private void btn_nhap_file_Click(object sender, EventArgs e)
        {
            ctu_moi();
            // The counter is zeroed after ctu_moi and before nhap_file runs.
            b_file_bstt = 0;
            nhap_file();
        }


    }
}
