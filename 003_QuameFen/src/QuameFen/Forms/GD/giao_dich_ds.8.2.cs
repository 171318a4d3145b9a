/*
 * Event handlers for a transaction grid. They copy editor text into the active cell of gr_lke, or,
 * depending on that cell's column, fill it with a computed weight or rebuild service codes and
 * notes. The service rebuild chains three steps, each in its own try block so that a failure in
 * one does not stop the next. It uses dv_gt, b_ma_dv and ket_qua, and ends by refocusing the row
 * for b_act_so_hieu. The file import button only calls nhap_file.
 */
using System;
using Cthuvien;
using static Cthuvien.se;
using Infragistics.Win.UltraWinGrid;
using System.Windows.Forms;
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_ds : fnhap
    {
        private void ret_ma_kh_TextChanged(object sender, EventArgs e)
        {
            string US_ActiveCOl = gr_lke.ActiveCell.Column.Key;
            // The user's unit code (ma_dvi) is read here and used only in the collect-on-delivery
            // note branches below.
            se_nsd _nsd = Fse_KTRA();
            if (US_ActiveCOl == "ma_kh") gr_lke.ActiveCell.Value = ret_ma_kh.Text;
            else
            if (US_ActiveCOl == "kluong")
            {
                            // The weight is only filled in when the cell is blank or "0", so a
                            // typed weight is never overwritten.
                            if (gr_lke.ActiveCell.Text.Trim() == "0" || gr_lke.ActiveCell.Text.Trim() == "")
                {
                    string so_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                    int _kluong = 0;
                    try
                    {
                        // The sum is kluong times so_luong over every b_dt_sk row with this so_id.
                        // For example, rows (200, 3) and (50, 2) give 700. A parse error ends the
                        // loop, and the partial sum is still written.
                        for (int i = 0; i < b_dt_sk.Rows.Count; i++)
                        {
                            if (b_dt_sk.Rows[i]["so_id"].ToString() == so_id)
                            {
                                _kluong += (int.Parse(b_dt_sk.Rows[i]["kluong"].ToString()) * int.Parse(b_dt_sk.Rows[i]["so_luong"].ToString()));
                            }
                        }
                    }
                    catch { }
                    gr_lke.ActiveCell.Value = _kluong.ToString();
                }
            }
            else
            if (US_ActiveCOl == "vung_sau")
            {
                string _sohieu;
                try
                {

                    // Each token is kept only if ",token," occurs in b_ma_dv. For example, "A,X"
                    // with b_ma_dv ",A,B," becomes ",A", with a leading comma.
                    for (int i = 0; i < dv_gt.Rows.Count; i++) // Bỏ các loại dịch vụ không được chọn
                    {
                        _sohieu = dv_gt.Rows[i]["so_hieu"].ToString();
                        int _irow = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", _sohieu);
                        string[] data = System.Text.RegularExpressions.Regex.Split(gr_lke.Rows[_irow].Cells["vung_sau"].Text.ToUpper().Trim(), ",");
                        string _str = "";
                        for (int j = 0; j < data.Length; j++)
                        {
                            if (b_ma_dv.Contains("," + data[j] + ",")) _str += "," + data[j];
                        }
                        gr_lke.Rows[_irow].Cells["vung_sau"].Value = _str;
                    }

                    // This shares the try block with the filter loop, so a missing grid row in
                    // either loop skips all remaining rows.
                    for (int i = 0; i < dv_gt.Rows.Count; i++) // Đưa các loại dịch vụ đc chọn vào (vùng sâu là bắt buộc)
                    {
                        _sohieu = dv_gt.Rows[i]["so_hieu"].ToString();
                        int _irow = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", _sohieu);
                        string _str = dv_gt.Rows[i]["ma"].ToString();
                        UltraGridCell US_CEL = gr_lke.Rows[_irow].Cells["vung_sau"];
                        US_CEL.Value = US_CEL.Value?.ToString() + "," + _str;
                    }
                }
                catch { }
                try
                {
                    // xử lý phí thu hộ
                    bang.P_DON(ref ket_qua, "tien_hd");
                    for (int i = 0; i < ket_qua.Rows.Count; i++)
                    {
                        int _irow;
                        if (!chk_bill_td.Checked)
                        {
                            _sohieu = ket_qua.Rows[i]["so_hieu"].ToString();
                            _irow = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", _sohieu);
                        }
                        else _irow = i;

                        // Any existing COD is stripped and one is appended, then doubled commas
                        // are collapsed. For example, ",A,COD" becomes ",A," then ",A,,COD" then
                        // ",A,COD", so COD appears once.
                        string _str = gr_lke.Rows[_irow].Cells["vung_sau"].Value.ToString().ToUpper().Replace(" ", "").Replace(",COD", ",");
                        _str += ",COD";
                        gr_lke.Rows[_irow].Cells["vung_sau"].Value = _str.Replace(",,", ",");
                        string _chi = gr_lke.Rows[_irow].Cells["ghi_chu"].Value.ToString();
                        // The note keeps only the text after its first "K". With no "K", IndexOf
                        // gives -1, so the whole note is kept.
                        int idx = _chi.IndexOf("K") + 1;
                        _chi = _chi.Substring(idx);
                        // The note format depends on the unit. Units 150 and 550 leave it
                        // unchanged. The default form divides by 1000 with integer truncation, so
                        // tien_hd 25500 with note "Thu 20K abc" becomes "Thu 25K abc".
                        if (_nsd.ma_dvi == "740" || _nsd.ma_dvi == "741" || _nsd.ma_dvi == "743" || _nsd.ma_dvi == "730")
                            gr_lke.Rows[_irow].Cells["ghi_chu"].Value = "Thu " + int.Parse(ket_qua.Rows[i]["tien_hd"].ToString()).ToString() + _chi;
                        else
                          if (_nsd.ma_dvi == "150" || _nsd.ma_dvi == "550") { }
                        else
                          if (_nsd.ma_dvi == "210") gr_lke.Rows[_irow].Cells["ghi_chu"].Value = "Thu " + int.Parse(ket_qua.Rows[i]["tien_hd"].ToString()).ToString() + " " + _chi;
                        else gr_lke.Rows[_irow].Cells["ghi_chu"].Value = "Thu " + (int.Parse(ket_qua.Rows[i]["tien_hd"].ToString()) / 1000).ToString() + "K" + _chi;
                    }
                }
                catch { }
                try
                {
                    // Rewriting cells can move focus, so the vung_sau cell of the row for
                    // b_act_so_hieu is activated again.
                    int _irow = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", b_act_so_hieu);
                    gr_lke.Rows[_irow].Cells["vung_sau"].Activate();
                }
                catch { }
           }
        }
        private void ret_tinh_TextChanged(object sender, EventArgs e)
        {
            // Every column gets the raw editor text, with no check of the column.
            gr_lke.ActiveCell.Value = ret_tinh.Text;
        }

        private void btn_nhap_file_Click(object sender, EventArgs e)
        {
            nhap_file();
        }

    }
}
