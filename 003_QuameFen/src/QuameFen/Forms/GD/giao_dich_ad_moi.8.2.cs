using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Cthuvien;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_ad_moi : fnhap
    {
        #region Su_kien
        private void gr_lke_BeforeRowsDeleted(object sender, Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventArgs e)
        {
            e.DisplayPromptMsg = false;
            // b_xoa_dong "K" blocks all deletion from this grid. Otherwise the user is asked once
            // for the whole selection, e.g. "3 bưu phẩm".
            if (b_xoa_dong == "K")
            {
                e.Cancel = true;
                return;
            }
            e.Cancel = false;
            DialogResult dr=MessageBox.Show("Bạn muốn bỏ " + e.Rows.Length.ToString() + " bưu phẩm?", "Bỏ bưu phẩm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (DialogResult.No == dr) e.Cancel = true;
        }
        private void gr_ctu_BeforeRowsDeleted(object sender, Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventArgs e)
        {
            e.DisplayPromptMsg = false;
            // Rows of gr_ctu can never be deleted by the user.
            e.Cancel = true;
        }
        /// <summary>
        /// Resets the form for a new batch: row ids start again at 10001, cached parcel detail,
        /// results and service lists are cleared, and column edit rights are set again from the
        /// checkboxes.
        /// </summary>
        void ctu_moi()
        {
            gr_lke.Enabled = true;
            b_id_dong_moi = 10001;
            se.b_dt_sk = null;
            gr_nhap(gr_lke, "so_hieu");
            b_so_id_ctu = "0";
            b_so_id_sdbs = "0";
            chk_ngay.Visible = false;
            // Column edit rights are applied before the office-specific hide or show calls, so
            // those calls can override them.
            chon_cot(this.dchi, this.gr_lke);
            chon_cot(this.cuoc_chinh, this.gr_lke);
            chon_cot(this.cuoc_bs, this.gr_lke);
            chon_cot(this.cod, this.gr_lke);
            chon_cot(this.ten, this.gr_lke);
            se.se_nsd nsd_t = se.Fse_KTRA();
            if (nsd_t.ma_dvi == "380" )
            {
                // The phong column follows its checkbox only for office 380.
                chon_cot(this.phong, this.gr_lke);
            }
            bill_dtac.Enabled = true;

            loai_bp.Enabled = true;
            ma_kh.Enabled = true;
            ten_kh.Enabled = true;
            phong.Enabled = true;
            tinh.Enabled = true;
            dchi.Enabled = true;
            kluong.Enabled = true;
            vung_sau.Enabled = true;
            cuoc_chinh.Enabled = true;
            cuoc_bs.Enabled = true;
            dthu.Enabled = true; dthu.Checked = false;
            cod.Enabled = true;
            dien_thoai.Enabled = true;
            ten.Enabled = true;
            if (nsd_t.ma_dvi == "520")
            {
                AN_HIEN_520();
            }
            if (nsd_t.ma_dvi == "740" || nsd_t.ma_dvi == "741")
            {
                AN_HIEN_740();
            }
            if (b_nhap_kh == "C")
            {
                // Đã biết chúng tu
                ten_ctu.ReadOnly = true;
                // With a known customer the ma_kh column is locked and its checkbox is hidden and
                // cleared.
                this.gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit;
                ma_kh.Visible = false;
                ma_kh.Checked = false;
                this.gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit;
            }
            else
            {
                // Chua biết chúng tu
                if (ten_ctu.Text.Trim() == "") ten_ctu.Text = DateTime.Now.ToString("MM/dd/HHmmss");
            }
            gr_sua(gr_lke);
            CT_TREO();
            ngay_nh.Enabled = true;
            ma_bcuoc.Enabled = true;
            tui_so.Enabled = true;
            ma_nt.Enabled = true;
            if (ma_nt.Text == "VND")
            {
                lbl_tg.Visible = false;
                ty_gia.Visible = false;
            }
            else
            {
                lbl_tg.Visible = true;
                ty_gia.Visible = true;
                // Any currency other than VND shows the exchange rate, filled from b_tg.
                ty_gia.Text = b_tg.ToString();
            }
            // The clears are wrapped because the shared tables may not exist yet; a failure is
            // ignored.
            try
            {
                se.ket_qua.Rows.Clear();
            }
            catch { }
            try
            {
                se.dv_gt.Rows.Clear();
            }
            catch { }
            // Tỉnh nơi gửi
            if (tinh_gui.Text.Trim() == "")
            {
                tinh_gui.Text = nsd_t.kvuc;
            }
        }
        private void giao_dich_KeyDown(object sender, KeyEventArgs e)
        {
            // Check nhanh 
            if (e.Modifiers == Keys.Control)
            {
                switch (e.KeyCode)
                {
                    case Keys.D0:
                        if (loai_bp.Checked) loai_bp.Checked = false; else loai_bp.Checked = true;
                        break;
                    case Keys.D1:
                        if (ma_kh.Checked) ma_kh.Checked = false; else ma_kh.Checked = true;
                        break;
                    case Keys.D2:
                        if (ten_kh.Checked) ten_kh.Checked = false; else ten_kh.Checked = true;
                        break;
                    case Keys.D3:
                        if (dchi.Checked) dchi.Checked = false; else dchi.Checked = true;
                        break;
                    case Keys.D4:
                        if (tinh.Checked) tinh.Checked = false; else tinh.Checked = true;
                        break;
                    case Keys.D5:
                        if (vung_sau.Checked) vung_sau.Checked = false; else vung_sau.Checked = true;
                        break;
                    case Keys.D6:
                        if (kluong.Checked) kluong.Checked = false; else kluong.Checked = true;
                        break;
                    case Keys.D7:
                        if (cuoc_chinh.Checked) cuoc_chinh.Checked = false; else cuoc_chinh.Checked = true;
                        break;
                    case Keys.D8:
                        if (cuoc_bs.Checked) cuoc_bs.Checked = false; else cuoc_bs.Checked = true;
                        break;
                    default:
                        break;
                }
            }
            // Any key other than Enter clears the b_so_hieu_enter flag.
            if (e.KeyCode != Keys.Enter) b_so_hieu_enter = "0";
            if (e.KeyCode==Keys.Tab)
            {
            }
        }
        /// <summary>
        /// The checkbox name must match a grid column key. The "ten" box is the one exception and
        /// drives column "ten_kh". An unchecked box disables the column and a checked box allows
        /// editing.
        /// </summary>
        private void chon_cot(Infragistics.Win.UltraWinEditors.UltraCheckEditor chk_col, Infragistics.Win.UltraWinGrid.UltraGrid gr)
        {
            if (chk_col.Checked == false)
            {
                if (chk_col.Name == "ten")
                {
                    gr.DisplayLayout.Bands[0].Columns["ten_kh"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                }
                else
                {
                    gr.DisplayLayout.Bands[0].Columns[chk_col.Name].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                }
                return;
            }
            if (chk_col.Name == "ten")
            {
                gr.DisplayLayout.Bands[0].Columns["ten_kh"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            }
            else
            {
                gr.DisplayLayout.Bands[0].Columns[chk_col.Name].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                
            }
        }
        private void ma_kh_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(ma_kh, gr_lke);
        }

        private void chon_bp(Infragistics.Win.UltraWinGrid.UltraGrid gr)
        {
            // Tab order: move to the next editable column to the right within the first b_so_cot
            // columns; if none is editable, or the active column is already at or past b_so_cot,
            // go down a row.
            int i_c_d = gr.ActiveCell.Column.Index;
            int i_ck = 0;
            //kiểm tra cột phía sau có cho mở cột không
            if (i_c_d < b_so_cot)
            {
                for (int i = (i_c_d) + 1; i < b_so_cot; i++)
                {
                    if (gr.DisplayLayout.Bands[0].Columns[i].CellActivation == Activation.AllowEdit)
                    {
                        i_ck = 1;
                        gr.ActiveRow.Cells[i].Activate();
                        // Setting i to b_so_cot ends the loop after the first editable column is
                        // found.
                        i = b_so_cot;
                    }
                }
                if (i_ck == 0) xuong_dong(gr_lke);
            }
            else
                xuong_dong(gr_lke);
        }

       
        private void ten_kh_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(ten_kh, gr_lke);
        }

        private void dchi_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(dchi, gr_lke);
        }

        private void tinh_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(tinh, gr_lke);
        }

        private void vung_sau_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(vung_sau, gr_lke);
        }

        private void kluong_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(kluong, gr_lke);
        }

        private void cuoc_chinh_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(cuoc_chinh, gr_lke);
        }

        private void cuoc_bs_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(cuoc_bs, gr_lke);
        }

        private void loai_bp_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(loai_bp, gr_lke);
        }

        private void ma_bcuoc_KeyDown(object sender, KeyEventArgs e)
        {

        }

        private void ten_ctu_KeyDown(object sender, KeyEventArgs e)
        {

        }
        #endregion
        #region Ham_ho_tro
        private void chung_tu_tong(Infragistics.Win.UltraWinGrid.UltraGrid gr)
        {
            int i_dong = gr.Rows.Count;
            int i_tong = 0, i_cuoc = 0, i_cc = 0, i_bs = 0, i_vat = 0, i_phi = 0, i_tien = 0;
            for (int i = 0; i < i_dong; i++)
            {
                // i_cuoc holds the total weight, not charges. Blank or text values go through
                // chuyen_int. A null cell value would throw at ToString. The fee and VAT sums are
                // computed but not shown.
                i_cuoc += chuyen_int(gr.Rows[i].Cells["kluong"].Value.ToString());
                i_cc += chuyen_int(gr.Rows[i].Cells["cuoc_chinh"].Value.ToString());
                i_bs += chuyen_int(gr.Rows[i].Cells["cuoc_bs"].Value.ToString());
                i_tong += chuyen_int(gr.Rows[i].Cells["tong_cuoc"].Value.ToString());
                i_phi += chuyen_int(gr.Rows[i].Cells["p_phi"].Value.ToString());
                i_vat += chuyen_int(gr.Rows[i].Cells["vat"].Value.ToString());
                i_tien += chuyen_int(gr.Rows[i].Cells["dthu"].Value.ToString());
            }
            kl_tong.Text = i_cuoc.ToString();
            cc_tong.Text = i_cc.ToString();
            bs_tong.Text = i_bs.ToString();
            cuoc_tong.Text = i_tong.ToString();
            tong_dthu.Text = "Tổng Doanh Thu:" + Cthuvien.chuyen.CH_CSO(i_tien.ToString(), 1);
        }
        /// <summary>
        /// Removes every digit and keeps the rest, e.g. "AB12C" gives "ABC".
        /// </summary>
        private string loc_so(string b_so)
        {
            for (int i = 0; i <= 9; i++)
            {
                b_so = b_so.Replace(i.ToString(), "");
            }
            return b_so;
        }
        #endregion

        private void ret_ma_kh_TextChanged(object sender, EventArgs e)
        {
            string b_key = gr_lke.ActiveCell.Column.Key;
            Cthuvien.se.se_nsd nsd_t = Cthuvien.se.Fse_KTRA();
            if (b_key == "ma_kh") gr_lke.ActiveCell.Value = ret_ma_kh.Text;
            else if (b_key == "kluong")
            {
                // A weight that is already typed and not zero is left as it is; it is recalculated
                // only when blank or "0".
                if ((gr_lke.ActiveCell.Text.Trim() != "0") && (gr_lke.ActiveCell.Text.Trim() != ""))
                {

               }
                else
                {
                    //tinh khoi luong
                    string kl_so_id;
                    kl_so_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                    int i_kl = 0;
                    try
                    {
                        // Weight is the sum of kluong times so_luong over b_dt_sk rows with this
                        // so_id, e.g. 2 rows of 300 x 2 and 500 x 1 give 1100. If b_dt_sk is null,
                        // the catch leaves 0.
                        for (int i = 0; i < se.b_dt_sk.Rows.Count; i++)
                        {
                            if (se.b_dt_sk.Rows[i]["so_id"].ToString() == kl_so_id)
                            {
                                i_kl += (int.Parse(se.b_dt_sk.Rows[i]["kluong"].ToString()) * int.Parse(se.b_dt_sk.Rows[i]["so_luong"].ToString()));
                            }
                        }
                    }
                    catch { }
                    gr_lke.ActiveCell.Value = i_kl.ToString();
                }
            }
            else if (b_key == "vung_sau")
            {
                //lọc mã dịch vụ hợp lệ
                try
                {
                    for (int i = 0; i < Cthuvien.se.dv_gt.Rows.Count; i++)
                    {
                        string b_so_hieu5 = Cthuvien.se.dv_gt.Rows[i]["so_hieu"].ToString();
                        int dong = Cthuvien.grid2.Fi_TIM_ROW(gr_lke, "so_hieu", b_so_hieu5);
                        // Codes in vung_sau are uppercased and split on commas; only those found
                        // in b_ma_dv wrapped in commas are kept, so partial matches are dropped.
                        // The kept string starts with a comma, e.g. "A,X" with only A valid gives
                        // ",A".
                        string[] txt5 = System.Text.RegularExpressions.Regex.Split(gr_lke.Rows[dong].Cells["vung_sau"].Text.ToUpper().Trim(), ",");
                        string xau_5 = "";
                        for (int k = 0; k < txt5.Length; k++)
                        {
                            if (b_ma_dv.Contains("," + txt5[k] + ",")) xau_5 = xau_5 + "," + txt5[k];
                        }
                        gr_lke.Rows[dong].Cells["vung_sau"].Value = xau_5;
                    }
                    //Tính vùng sau
                    for (int i = 0; i < Cthuvien.se.dv_gt.Rows.Count; i++)
                    {
                        string b_so_hieu5 = Cthuvien.se.dv_gt.Rows[i]["so_hieu"].ToString();
                        int dong = Cthuvien.grid2.Fi_TIM_ROW(gr_lke, "so_hieu", b_so_hieu5);
                        string ma = Cthuvien.se.dv_gt.Rows[i]["ma"].ToString();
                        // Each service from dv_gt is appended after the filter, so the same code
                        // can appear more than once if dv_gt lists it twice.
                        gr_lke.Rows[dong].Cells["vung_sau"].Value = gr_lke.Rows[dong].Cells["vung_sau"].Value + "," + ma;
                        if (nsd_t.ma_dvi == "520")
                        {
                            string ben_trong = gr_lke.Rows[dong].Cells["ghi_chu"].Value.ToString();
                            string ma_dv = Cthuvien.se.dv_gt.Rows[i]["ma"].ToString();
                            // The lookup runs on a copy of b_dt_dv_gt, so the shared table is not
                            // touched here.
                            DataTable dt_dv_gt_t = Cthuvien.se.b_dt_dv_gt.Copy();
                            int n_kq5 = Cthuvien.bang.Fi_TIM_ROW(dt_dv_gt_t, "ma", ma_dv);
                            if (n_kq5 >= 0)
                            {
                                ben_trong = ben_trong + "," + dt_dv_gt_t.Rows[n_kq5]["ten"].ToString();
                            }
                            gr_lke.Rows[dong].Cells["ghi_chu"].Value = ben_trong;
                        }
                    }
                }
                catch { }
                try
                {
                    // ket_qua is passed through P_DON on tien_hd before the loop reads it as an
                    // int; a value that int.Parse rejects stops the rest of the COD pass through
                    // the empty catch.
                    Cthuvien.bang.P_DON(ref Cthuvien.se.ket_qua, "tien_hd");
                    for (int i = 0; i < Cthuvien.se.ket_qua.Rows.Count; i++)
                    {
                        int dong;
                        string b_so_hieu5;
                        if (chk_bill_td.Checked == false) { 
                        b_so_hieu5 = Cthuvien.se.ket_qua.Rows[i]["so_hieu"].ToString();
                        dong = Cthuvien.grid2.Fi_TIM_ROW(gr_lke, "so_hieu", (b_so_hieu5));
                        }
                        else
                        {
                            // With chk_bill_td checked, result row i is matched to grid row i by
                            // position, not by so_hieu, so ket_qua must be in the same order as
                            // the grid.
                            dong = i;
                        }
                        // Any existing ",COD" is turned into a bare comma before one is appended,
                        // so rerunning this pass never adds COD twice; the ",," left behind is
                        // folded in the next step.
                        string txt5 = gr_lke.Rows[dong].Cells["vung_sau"].Value.ToString().ToUpper().Replace(" " , "").Replace(",COD", ",");
                        txt5 += ",COD";
                        gr_lke.Rows[dong].Cells["vung_sau"].Value = txt5.Replace(",,", ",");
                        string cuoc_ref = gr_lke.Rows[dong].Cells["ghi_chu"].Value.ToString();
                        // Only the text after the first "K" is kept as the tail; with no "K",
                        // IndexOf gives -1, so n_K is 0 and the whole note is kept.
                        int n_K = cuoc_ref.IndexOf("K")+1;
                        cuoc_ref = cuoc_ref.Substring(n_K);
                        if (nsd_t.ma_dvi == "740" || nsd_t.ma_dvi == "741")
                        {
                            // These offices write the full collected amount with no thousands
                            // scaling and no "K".
                            gr_lke.Rows[dong].Cells["ghi_chu"].Value = "Thu " + int.Parse(Cthuvien.se.ket_qua.Rows[i]["tien_hd"].ToString()).ToString() + cuoc_ref ;
                        }
                        else if (nsd_t.ma_dvi == "730")
                        {
                            gr_lke.Rows[dong].Cells["ghi_chu"].Value = "Thu " + int.Parse(Cthuvien.se.ket_qua.Rows[i]["tien_hd"].ToString()).ToString()  + cuoc_ref ;
                        }
                        else if (nsd_t.ma_dvi == "150" || nsd_t.ma_dvi == "550")
                        {
                            
                        }
                        else  
                        { 
                            //mặc nhiên
                            gr_lke.Rows[dong].Cells["ghi_chu"].Value = "Thu " + (int.Parse(Cthuvien.se.ket_qua.Rows[i]["tien_hd"].ToString()) / 1000).ToString() + "K" + cuoc_ref;
                        }

                    }
                }
                catch { }
                // active cell
                try
                {
                    // The focus goes back to the row of b_act_so_hieu after the rewrite; if that
                    // row is not found, the catch leaves focus where it was.
                    int dong = Cthuvien.grid2.Fi_TIM_ROW(this.gr_lke, "so_hieu", b_act_so_hieu);
                    this.gr_lke.Rows[dong].Cells["vung_sau"].Activate();
                }
                catch { }
            }
        }

        private void ret_tinh_TextChanged(object sender, EventArgs e)
        {
            gr_lke.ActiveCell.Value = ret_tinh.Text;
        }

        private void btn_nhap_file_Click(object sender, EventArgs e)
        {
            // The form is reset before the file is read, so imported rows start a fresh batch.
            ctu_moi();
            b_file_bstt = 0;
            nhap_file();
        }
    }
}
