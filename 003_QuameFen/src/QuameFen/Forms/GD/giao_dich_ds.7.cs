/*
 * Fills grid cells in `gr_lke` from picker text boxes and from shared tables in `Cthuvien.se`. The
 * action depends on which column is active. For `kluong`, an empty or zero weight is replaced by a
 * sum taken from the item lines. For `vung_sau`, three passes run over the rows: they filter codes
 * against `b_ma_dv`, append codes from `dv_gt`, then add COD and write the amount into the notes.
 * A button starts file import.
 */
using System;
using System.Web;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_ds : Cthuvien.fnhap
    {

        #region ==============================   INSERT UPDATE ====================================

        private void ret_ma_kh_TextChanged(object sender, EventArgs e)
        {
            // The active column key decides which branch fills the cell, so a cell must be active
            // when the text changes.
            string _col = gr_lke.ActiveCell.Column.Key;
            Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();

            if (_col == "ma_kh")
                gr_lke.ActiveCell.Value = ret_ma_kh.Text;
            else if (_col == "kluong")
            {
                // Cập nhật lỗi khối lượng
                if (gr_lke.ActiveCell.Text.Trim() == ("0") || gr_lke.ActiveCell.Text.Trim() == "")
                {
                    // Only item lines in `b_dt_sk` whose `so_id` matches the active row count
                    // toward the weight.
                    string _so_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                    int kl = 0;
                    try
                    {
                        for (int i = 0; i < Cthuvien.se.b_dt_sk.Rows.Count; i++)
                        {
                            if (Cthuvien.se.b_dt_sk.Rows[i]["so_id"].ToString() == _so_id)
                            {
                                // Each matching line adds weight times quantity; lines of 2×3 and
                                // 5×1 give 11. If a value fails to parse, the sum reached so far
                                // is still written.
                                kl += int.Parse(Cthuvien.se.b_dt_sk.Rows[i]["kluong"].ToString()) * int.Parse(Cthuvien.se.b_dt_sk.Rows[i]["so_luong"].ToString());
                            }
                        }
                    }
                    catch { }
                    gr_lke.ActiveCell.Value = kl.ToString();

                }
            }
            else if (_col == "vung_sau")
            {
                string _so_hieu, _ma;
                try
                {
                    for (int i = 0; i < Cthuvien.se.dv_gt.Rows.Count; i++)
                    {
                        _so_hieu = Cthuvien.se.dv_gt.Rows[i]["so_hieu"].ToString();
                        int ir = Cthuvien.grid2.Fi_TIM_ROW(gr_lke, "so_hieu", _so_hieu);

                        // The cell text is upper-cased and split on commas.
                        string[] words = Regex.Split(gr_lke.Rows[ir].Cells["vung_sau"].Text.ToUpper().Trim(), ",");
                        string _vung = "";
                        for (int w = 0; w < words.Length; w++)
                        {
                           
                            // A code is kept only if `b_ma_dv` holds it wrapped in commas. A cell
                            // of "A,X" with `b_ma_dv` ",A," becomes ",A".
                            if (b_ma_dv.Contains("," + words[w] + ","))
                            {
                                _vung = _vung + "," + words[w];
                            }
                        }
                        gr_lke.Rows[ir].Cells["vung_sau"].Value = _vung;
                    }
                    for (int i = 0; i < Cthuvien.se.dv_gt.Rows.Count; i++)
                    {
                        _so_hieu = Cthuvien.se.dv_gt.Rows[i]["so_hieu"].ToString();
                        int ir = Cthuvien.grid2.Fi_TIM_ROW(gr_lke, "so_hieu", _so_hieu);
                        _ma = Cthuvien.se.dv_gt.Rows[i]["ma"].ToString();
                        var c = gr_lke.Rows[ir].Cells["vung_sau"];
                        // Each `dv_gt` row appends ",ma" to its matched row, after the filtering
                        // pass above.
                        c.Value = c.Value?.ToString() + "," + _ma;
                    }
                }catch
                {

                }
                try
                {
                    Cthuvien.bang.P_DON(ref Cthuvien.se.ket_qua, "tien_hd");

                    for (int i = 0; i < Cthuvien.se.ket_qua.Rows.Count; i++)
                    {
                        int ir;
                        // When `chk_bill_td` is checked, `ket_qua` row i maps to grid row i by
                        // position; otherwise the row is found by `so_hieu`.
                        if (!chk_bill_td.Checked)
                        {
                            _so_hieu = Cthuvien.se.ket_qua.Rows[i]["so_hieu"].ToString();
                            ir = Cthuvien.grid2.Fi_TIM_ROW(gr_lke, "so_hieu", _so_hieu);
                            
                        }
                        else
                        { ir = i; }
                        // Any existing ",COD" is cut out and COD is appended once at the end.
                        // ",BP,COD" becomes ",BP," then ",BP,,COD", and collapsing ",," gives
                        // ",BP,COD".
                        string _vung_sau = gr_lke.Rows[ir].Cells["vung_sau"].Value.ToString().ToUpper().Replace(" ", "").Replace(",COD", ",");
                        _vung_sau = _vung_sau + ",COD";

                        gr_lke.Rows[ir].Cells["vung_sau"].Value = _vung_sau.Replace(",,", ",");

                        string _ghi_chu = gr_lke.Rows[ir].Cells["ghi_chu"].Value.ToString();

                        // `IndexOf` gives -1 when there is no K, so the position is 0 and the
                        // whole note is kept. "Thu 50Kfragile" leaves "fragile", so a rerun
                        // replaces the old prefix instead of stacking another.
                        int _pos = _ghi_chu.IndexOf("K") + 1;

                        _ghi_chu = _ghi_chu.Substring(_pos);

                        // Units 740, 741, 743 and 730 get the full amount with no separator, so
                        // 50000 gives "Thu 50000". Unit 210 adds a space, and 150 and 550 leave
                        // the notes unchanged.
                        if (nsd.ma_dvi == "740" || nsd.ma_dvi == "741" || nsd.ma_dvi == "743" || nsd.ma_dvi == "730")
                        {
                            gr_lke.Rows[ir].Cells["ghi_chu"].Value = "Thu " + int.Parse(Cthuvien.se.ket_qua.Rows[i]["tien_hd"].ToString()).ToString() + _ghi_chu;
                        }
                        else if (nsd.ma_dvi == "150" || nsd.ma_dvi == "550")
                        {

                        }
                        else if (nsd.ma_dvi == "210")
                        {
                            gr_lke.Rows[ir].Cells["ghi_chu"].Value = "Thu " + int.Parse(Cthuvien.se.ket_qua.Rows[i]["tien_hd"].ToString()).ToString() + " " + _ghi_chu;
                        }
                        else
                        {
                            // Other units get whole thousands by integer division, so 52500 gives
                            // "Thu 52K".
                            gr_lke.Rows[ir].Cells["ghi_chu"].Value = "Thu " + (int.Parse(Cthuvien.se.ket_qua.Rows[i]["tien_hd"].ToString()) / 1000).ToString() + "K" + _ghi_chu;
                        }

                    }

                }
                catch { }
                try
                {
                    int ir1;
                    // Focus goes back to the `vung_sau` cell of the row named by `b_act_so_hieu`
                    // after the loops above have rewritten cells.
                    ir1 = Cthuvien.grid2.Fi_TIM_ROW(gr_lke, "so_hieu", b_act_so_hieu);
                    gr_lke.Rows[ir1].Cells["vung_sau"].Activate();
                }catch
                {

                }

            }
        }

        private void ret_tinh_TextChanged(object sender, EventArgs e)
        {
            // The picked province text is written into whichever cell is active.
            gr_lke.ActiveCell.Value = ret_tinh.Text;
        }

        private void btn_nhap_file_Click(object sender, EventArgs e)
        {            
            nhap_file();
        }

        #endregion

    }

}  
