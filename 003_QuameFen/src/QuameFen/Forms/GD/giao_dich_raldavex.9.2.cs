/*
 * Event handlers that copy text from the ret_ma_kh and ret_tinh editors into the active cell of
 * the gr_lke grid, plus a button that runs nhap_file. Edits in the "kluong" and "vung_sau" columns
 * also fill values from shared tables in Cthuvien.se. For "vung_sau", the handler first filters
 * and extends the comma-separated code list of each row named in dv_gt. It then makes sure COD
 * ends the list of each row in ket_qua, and finally moves focus back to the row for b_act_so_hieu.
 */
#region

using System;
using System.Data;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using System.Windows.Forms;
using CrystalDecisions.Shared;
using System.Linq;
using Reg = System.Text.RegularExpressions.Regex;

#endregion

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_raldavex : fnhap
    {
        private void ret_ma_kh_TextChanged(object sender, EventArgs e)
        {
            // The handler branches on the active column's key, and columns other than these three
            // are left unchanged.
            string col = gr_lke.ActiveCell.Column.Key;
            Cthuvien.se.se_nsd b = Cthuvien.se.Fse_KTRA();
            if (col == "ma_kh")
                gr_lke.ActiveCell.Value = ret_ma_kh.Text;
            else if (col == "kluong")
            {
                // A weight is filled in only when the cell is blank or "0", so a value the user
                // typed is kept.
                if (gr_lke.ActiveCell.Text.Trim() == "0" || gr_lke.ActiveCell.Text.Trim() == "")
                {
                    string so_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                    int tong = 0;
                    try
                    {
                        for (int i = 0; i < Cthuvien.se.b_dt_sk.Rows.Count; i++)
                        {
                            if (Cthuvien.se.b_dt_sk.Rows[i]["so_id"].ToString() == so_id)
                            {
                                // For example, rows with kluong 3 and so_luong 2 plus kluong 5 and
                                // so_luong 1 give 11. If a value fails to parse, the empty catch
                                // stops the loop and the partial sum is still written.
                                tong += int.Parse(Cthuvien.se.b_dt_sk.Rows[i]["kluong"].ToString()) *
                                        int.Parse(Cthuvien.se.b_dt_sk.Rows[i]["so_luong"].ToString());
                            }
                        }
                    }
                    catch
                    {

                    }

                    gr_lke.ActiveCell.Value = tong.ToString();
                }
            }
            else if (col == "vung_sau")
            {

                string so = "";
                try
                {
                    // All rows are filtered first and the dv_gt codes are appended afterwards, so
                    // an appended code is never stripped by this filter.
                    for (int i = 0; i < Cthuvien.se.dv_gt.Rows.Count; i++)
                    {
                        so = Cthuvien.se.dv_gt.Rows[i]["so_hieu"].ToString();
                        int rw = Cthuvien.grid2.Fi_TIM_ROW(this.gr_lke, "so_hieu", so);
                        string[] str1 = Reg.Split(this.gr_lke.Rows[rw].Cells["vung_sau"].Text.ToUpper().Trim(), ",");
                        string str = "";
                        for (int j = 0; j < str1.Length; j++)
                        {
                            // Wrapping each part in commas means only whole codes found in b_ma_dv
                            // are kept. For example, cell "a,c" with b_ma_dv ",A,B," becomes ",A".
                            if (b_ma_dv.Contains("," + str1[j] + ",")) str = str + "," + str1[j];
                        }
                        gr_lke.Rows[rw].Cells["vung_sau"].Value = str;
                    }

                    for (int i = 0; i < Cthuvien.se.dv_gt.Rows.Count; i++)
                    {
                        so = Cthuvien.se.dv_gt.Rows[i]["so_hieu"].ToString();
                        int rw = Cthuvien.grid2.Fi_TIM_ROW(this.gr_lke, "so_hieu", so);
                        string gt = Cthuvien.se.dv_gt.Rows[i]["ma"].ToString();
                        UltraGridCell cell = gr_lke.Rows[rw].Cells["vung_sau"];
                        // A null cell value becomes an empty string, so the result is ",code".
                        cell.Value = cell.Value?.ToString() + "," + gt;
                        // Only for unit 520, the name that b_dt_dv_gt holds for the code is also
                        // appended to ghi_chu, and a code with no match adds nothing.
                        if (b.ma_dvi == "520")
                        {
                            string gtr = gr_lke.Rows[rw].Cells["ghi_chu"].Value.ToString();
                            string dv = Cthuvien.se.dv_gt.Rows[i]["ma"].ToString();
                            DataTable dt = Cthuvien.se.b_dt_dv_gt.Copy();
                            int ii = Cthuvien.bang.Fi_TIM_ROW(dt, "ma", dv);
                            if (ii >= 0)
                            {
                                gtr = gtr + "," + dt.Rows[ii]["ten"].ToString();
                            }

                            gr_lke.Rows[rw].Cells["ghi_chu"].Value = gtr;
                        }
                    }
                }
                catch
                {

                }

                try
                {
                    bang.P_DON(ref Cthuvien.se.ket_qua, "tien_hd");
                    for (int i = 0; i < Cthuvien.se.ket_qua.Rows.Count; i++)
                    {
                        int rw;
                        // When chk_bill_td is checked, ket_qua row i is matched to grid row i by
                        // position instead of by so_hieu.
                        if (!chk_bill_td.Checked)
                        {
                            so = Cthuvien.se.ket_qua.Rows[i]["so_hieu"].ToString();
                            rw = Cthuvien.grid2.Fi_TIM_ROW(this.gr_lke, "so_hieu", so);
                        }
                        else
                            rw = i;

                        // For example, ",A,COD,B" becomes ",A,,B", then ",A,,B,COD", then
                        // ",A,B,COD", so COD appears once and last.
                        string ma = gr_lke.Rows[rw].Cells["vung_sau"].Value.ToString().ToUpper().Replace(" ", "")
                           .Replace(",COD", ",");
                        ma += ",COD";
                        gr_lke.Rows[rw].Cells["vung_sau"].Value = (ma.Replace(",,", ","));

                        string gt = gr_lke.Rows[rw].Cells["ghi_chu"].Value.ToString();
                        int _ii = gt.IndexOf("K") + 1;
                        gt = gt.Substring(_ii);
                    }
                }
                catch
                {

                }

                try
                {
                    // This restores focus to the working row, and any exception from the lookup is
                    // ignored.
                    int rw = Cthuvien.grid2.Fi_TIM_ROW(this.gr_lke, "so_hieu", b_act_so_hieu);
                    this.gr_lke.Rows[rw].Cells["vung_sau"].Activate();
                }
                catch
                {

                }
            }
        }

        private void ret_tinh_TextChanged(object sender, EventArgs e)
        {
            // The text goes into whichever column is active.
            gr_lke.ActiveCell.Value = ret_tinh.Text;
        }

        private void btn_nhap_file_Click(object sender, EventArgs e)
        {
            nhap_file();
        }
    }
}
