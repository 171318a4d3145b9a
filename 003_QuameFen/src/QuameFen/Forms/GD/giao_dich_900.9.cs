/*
 * Writes the text of helper editors into the active cell of the item grid and derives item fields
 * from shared tables. The active column decides the work. For weight, a blank or zero cell gets
 * the sum of weight times quantity over the item's package lines. For the service column, each
 * item's codes are filtered against the form's allowed list, then rebuilt from the shared service
 * table, and collection rows mark items with COD and a collection note. The import button starts a
 * new document before reading the file.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Shared;
using Cthuvien;
using System.Text.RegularExpressions;
using Infragistics.Win.UltraWinEditors;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_900 : fnhap
    {
        private void ret_ma_kh_TextChanged(object sender, EventArgs e)
        {
            // The column key of the active cell picks the branch, so the same editor event serves
            // several columns.
            string str = this.gr_lke.ActiveCell.Column.Key;
            se.se_nsd pv_nsd = se.Fse_KTRA();
            if (str == "ma_kh") this.gr_lke.ActiveCell.Value = ret_ma_kh.Text;
            else if (str == "kluong")
            {
                // Only a blank or "0" weight is filled, so a weight typed by the user is kept.
                if (this.gr_lke.ActiveCell.Text.Trim() == "0" || this.gr_lke.ActiveCell.Text.Trim() == "")
                {
                    string so_id = this.gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                    int kluong = 0;
                    try
                    {
                        for (int i = 0; i < Cthuvien.se.b_dt_sk.Rows.Count; i++)
                        {
                            if (Cthuvien.se.b_dt_sk.Rows[i]["so_id"].ToString() == so_id)
                            {
                                kluong = kluong + int.Parse(Cthuvien.se.b_dt_sk.Rows[i]["kluong"].ToString()) * int.Parse(Cthuvien.se.b_dt_sk.Rows[i]["so_luong"].ToString());
                            }
                        }
                    }
                    catch
                    { }

                    this.gr_lke.ActiveCell.Value = kluong.ToString();
                }
            }
            else if (str == "vung_sau")
            {
                try
                {
                    for (int i = 0; i < Cthuvien.se.dv_gt.Rows.Count; i++)
                    {
                        string row = Cthuvien.se.dv_gt.Rows[i]["so_hieu"].ToString();
                        int b = Cthuvien.grid2.Fi_TIM_ROW(gr_lke, "so_hieu", row);
                        string[] dv_gts = Regex.Split(gr_lke.Rows[b].Cells["vung_sau"].Text.ToUpper().Trim(), ",");
                        string dv_gt_moi = "";
                        for (int j = 0; j < dv_gts.Length; j++)
                        {
                            // Commas on both sides make only whole codes match. Example: cell
                            // "BP,XX" with b_ma_dv ",BP," gives ",BP".
                            if (this.b_ma_dv.Contains("," + dv_gts[j] + ",")) dv_gt_moi = dv_gt_moi + "," + dv_gts[j];
                        }
                        this.gr_lke.Rows[b].Cells["vung_sau"].Value = dv_gt_moi;
                    }

                    // This second pass appends one code per service row, so an item with several
                    // rows gets several codes after the filtered ones.
                    for (int i = 0; i < Cthuvien.se.dv_gt.Rows.Count; i++)
                    {
                        string row = Cthuvien.se.dv_gt.Rows[i]["so_hieu"].ToString();
                        int x = Cthuvien.grid2.Fi_TIM_ROW(gr_lke, "so_hieu", row);
                        string ma_dv_gt = Cthuvien.se.dv_gt.Rows[i]["ma"].ToString();
                        UltraGridCell uc = gr_lke.Rows[x].Cells["vung_sau"];
                        uc.Value = uc.Value?.ToString() + "," + ma_dv_gt;
                        // For unit 520 the service name found by code is also appended to the
                        // notes.
                        if (pv_nsd.ma_dvi == "520") //TB lưu lại thông tin dịch vụ gia tăng từ bưu gửi 
                        {
                            string temp = this.gr_lke.Rows[x].Cells["ghi_chu"].Value.ToString();
                            string ma_dv = Cthuvien.se.dv_gt.Rows[i]["ma"].ToString();
                            DataTable dt = Cthuvien.se.b_dt_dv_gt.Copy();
                            int iPos = Cthuvien.bang.Fi_TIM_ROW(dt, "ma", ma_dv);
                            if (iPos >= 0)
                            {
                                temp = temp + "," + dt.Rows[iPos]["ten"].ToString();
                            }
                            this.gr_lke.Rows[x].Cells["ghi_chu"].Value = temp;
                        }
                    }
                }
                catch { }

                try
                {
                    Cthuvien.bang.P_DON(ref Cthuvien.se.ket_qua, "tien_hd");
                    for (int i = 0; i < Cthuvien.se.ket_qua.Rows.Count; i++)
                    {
                        int xCod = 0;
                        // When chk_bill_td is checked, collection rows are matched to grid rows by
                        // position, not by so_hieu.
                        if (!chk_bill_td.Checked)
                        {
                            string row = Cthuvien.se.ket_qua.Rows[i]["so_hieu"].ToString();
                            xCod = Cthuvien.grid2.Fi_TIM_ROW(gr_lke, "so_hieu", row);
                        }
                        else
                        {
                            xCod = i;
                        }
                        // Any existing COD is removed first so it ends up once, at the end.
                        // Example: ",BP,COD" becomes ",BP," and then ",BP,COD".
                        string vung_sau = gr_lke.Rows[xCod].Cells["vung_sau"].Value.ToString().ToUpper().Replace(" ", "").Replace(",COD", ",");
                        vung_sau += ",COD";
                        this.gr_lke.Rows[xCod].Cells["vung_sau"].Value = vung_sau.Replace(",,", ",");
                        string ghi_chu_ = gr_lke.Rows[xCod].Cells["ghi_chu"].Value.ToString();
                        // Drops the text up to and including the first "K". With no "K", IndexOf
                        // gives -1, so the whole note is kept.
                        int ipos = ghi_chu_.IndexOf("K") + 1;
                        ghi_chu_ = ghi_chu_.Substring(ipos);
                        if (pv_nsd.ma_dvi == "740" || pv_nsd.ma_dvi == "741" || pv_nsd.ma_dvi == "730")
                        {
                            // Units 740, 741 and 730 get the full amount: 150000 gives "Thu
                            // 150000" plus the rest of the note.
                            this.gr_lke.Rows[xCod].Cells["ghi_chu"].Value = "Thu " + int.Parse(Cthuvien.se.ket_qua.Rows[i]["tien_hd"].ToString()).ToString() + ghi_chu_;
                        }
                        else
                        {
                            // Units 150 and 550 keep their notes unchanged.
                            if (pv_nsd.ma_dvi == "150" || pv_nsd.ma_dvi == "550")
                            { }
                            else
                            {
                                // Other units get the amount in thousands, rounded down: 150500
                                // gives "Thu 150K".
                                this.gr_lke.Rows[xCod].Cells["ghi_chu"].Value = "Thu " + (int.Parse(Cthuvien.se.ket_qua.Rows[i]["tien_hd"].ToString()) / 1000).ToString() + "K" + ghi_chu_;
                            }
                        }
                    }
                }
                catch { }

                try
                {
                    // Moves focus back to the service cell of the item in b_act_so_hieu. If the
                    // lookup fails, the error is ignored.
                    int iRow = Cthuvien.grid2.Fi_TIM_ROW(gr_lke, "so_hieu", this.b_act_so_hieu);
                    this.gr_lke.Rows[iRow].Cells["vung_sau"].Activate();
                }
                catch { }
            }
        }

        private void ret_tinh_TextChanged(object sender, EventArgs e)
        {
            // Copies the text into the active cell whatever its column.
            this.gr_lke.ActiveCell.Value = this.ret_tinh.Text;
        }

        private void btn_nhap_file_Click(object sender, EventArgs e)
        {
            // The new document is started and b_file_bstt is reset before the import runs.
            this.ctu_moi();
            b_file_bstt = 0;
            this.nhap_file();
        }
    }
}
