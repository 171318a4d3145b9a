/*
 * Manages the parcel grid gr_lke on a form derived from fnhap: it resets the form for a new batch,
 * makes grid columns editable or read-only from checkboxes, moves the cursor to the next editable
 * cell, confirms deletions and totals the rows. The editor handlers ret_ma_kh_TextChanged and
 * ret_tinh_TextChanged write into whichever grid cell is active. For the kluong and vung_sau
 * columns they also merge in data from se.b_dt_sk, se.dv_gt and se.ket_qua. ctu_moi clears those
 * three tables, so it runs before each new batch and before a file import.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using System.ComponentModel;

using Infragistics.Win.UltraWinDataSource;
using Cthuvien;
using Infragistics.Win.UltraWinEditors;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_ad_moi : Cthuvien.fnhap
    {
        void gr_lke_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            // Turns off the grid's built-in delete prompt so that only the custom Yes/No question
            // below is shown.
            e.DisplayPromptMsg = false;
            // When b_xoa_dong is "K", the deletion is cancelled with no message at all.
            if (b_xoa_dong == "K")
            {
                e.Cancel = true;
                return;
            }
            e.Cancel = false;
            // The question includes the number of selected rows. Answering No cancels the whole
            // deletion, never just some of the rows.
            DialogResult tl = MessageBox.Show("Bạn muốn bỏ " + e.Rows.Length.ToString() + " bưu phẩm?", "Bỏ bưu phẩm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (DialogResult.No == tl)
                e.Cancel = true;
        }

        /// <summary>
        /// Cancels every delete request on gr_ctu without asking, so its rows cannot be removed
        /// through the grid's delete action.
        /// </summary>
        void gr_ctu_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            e.DisplayPromptMsg = false;
            e.Cancel = true;
        }
        
        /// <summary>
        /// Resets the form for a new batch: editing state, row ids, cached tables, checkbox
        /// enablement, currency display and the default sending province.
        /// </summary>
        void ctu_moi()
        {       
            gr_lke.Enabled = true;
            // Row-id counter and document ids restart here. The kluong lookup in
            // ret_ma_kh_TextChanged handles the null b_dt_sk by leaving the weight at 0.
            b_id_dong_moi = 10001;
            se.b_dt_sk = null;
            gr_nhap(gr_lke , "so_hieu");
            b_so_id_ctu = "0";
            b_so_id_sdbs = "0";
            chk_ngay.Visible = false;

            // Column editability is applied from the checkboxes' current Checked state before they
            // are re-enabled below.
            chon_cot(dchi , gr_lke);
            chon_cot(cuoc_chinh , gr_lke);
            chon_cot(cuoc_bs , gr_lke);
            chon_cot(cod , gr_lke);
            chon_cot(ten , gr_lke);

            se.se_nsd f_kt = se.Fse_KTRA();

            // Only for this unit code does the phong column's editability follow its checkbox.
            if (f_kt.ma_dvi == "380")
                chon_cot(phong , gr_lke);
            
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
            dthu.Enabled = true;
            // The dthu checkbox is always reset to unchecked for a new batch, whatever it was
            // before.
            dthu.Checked = false;
            cod.Enabled = true;
            dien_thoai.Enabled = true;
            ten.Enabled = true;

            if (f_kt.ma_dvi == "520")
            {
                AN_HIEN_520();
            }
            if (f_kt.ma_dvi == "740" || f_kt.ma_dvi == "741")
            {
                AN_HIEN_740();
            }
            
            // When b_nhap_kh is "C", the document name is locked and the ma_kh column is disabled
            // and hidden from the checkbox row. Otherwise a blank document name gets a
            // month/day/hourminutesecond timestamp.
            if (b_nhap_kh == "C")
            {
                ten_ctu.ReadOnly = true;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.Disabled;
                ma_kh.Visible = false;
                ma_kh.Checked = false;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.Disabled;
            }
            else
            {
                if (ten_ctu.Text.Trim() == "")
                    ten_ctu.Text = DateTime.Now.ToString("MM/dd/HHmmss");
            }
            
            gr_sua(gr_lke);

            CT_TREO();
            ngay_nh.Enabled = true;
            ma_bcuoc.Enabled = true;
            tui_so.Enabled = true;
            ma_nt.Enabled = true;

            // Exchange-rate controls appear only for a currency other than VND, and then show
            // b_tg.
            if (ma_nt.Text == "VND")
            {
                lbl_tg.Visible = false;
                ty_gia.Visible = false;

            }
            else
            {
                lbl_tg.Visible = true;
                ty_gia.Visible = true;
                ty_gia.Text = b_tg.ToString();
            }

            // Clearing the result tables ignores any exception, such as a table that has not been
            // created yet.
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

            // Only a blank sending province is filled from the user's kvuc, so a value already
            // typed is kept.
            if (tinh_gui.Text.Trim() == "")
            {
                tinh_gui.Text = f_kt.kvuc;
            }
        }

        /// <summary>
        /// Ctrl+0 to Ctrl+8 each flip one column checkbox, in the order loai_bp, ma_kh, ten_kh,
        /// dchi, tinh, vung_sau, kluong, cuoc_chinh, cuoc_bs. Changing Checked is what the
        /// *_CheckedChanged handlers below respond to, and they call chon_cot.
        /// </summary>
        private void giao_dich_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if(e.Modifiers == Keys.Control)
            {
                switch(e.KeyCode)
                {
                    case Keys.D0:
                        if (loai_bp.Checked)
                            loai_bp.Checked = false;
                        else
                            loai_bp.Checked = true;
                        break;
                    case Keys.D1:
                        if (ma_kh.Checked)
                            ma_kh.Checked = false;
                        else
                            ma_kh.Checked = true;
                        break;
                    case Keys.D2:
                        if (ten_kh.Checked)
                            ten_kh.Checked = false;
                        else
                            ten_kh.Checked = true;
                        break;
                    case Keys.D3:
                        if (dchi.Checked)
                            dchi.Checked = false;
                        else
                            dchi.Checked = true;
                        break;
                    case Keys.D4:
                        if (tinh.Checked)
                            tinh.Checked = false;
                        else
                            tinh.Checked = true;
                        break;
                    case Keys.D5:
                        if (vung_sau.Checked)
                            vung_sau.Checked = false;
                        else
                            vung_sau.Checked = true;
                        break;
                    case Keys.D6:
                        if (kluong.Checked)
                            kluong.Checked = false;
                        else
                            kluong.Checked = true;
                        break;
                    case Keys.D7:
                        if (cuoc_chinh.Checked)
                            cuoc_chinh.Checked = false;
                        else
                            cuoc_chinh.Checked = true;
                        break;
                    case Keys.D8:
                        if (cuoc_bs.Checked)
                            cuoc_bs.Checked = false;
                        else
                            cuoc_bs.Checked = true;
                        break;
                }
            }
            // clear bien so_hieu enter khi ko phai du lieu tu textbox so_hieu
            // phuc vu cho kiem tra trung bu phieu
            if (e.KeyCode != Keys.Return)
                b_so_hieu_enter = "0";
        }

        /// <summary>
        /// Relies on each checkbox's Name matching a column key in band 0, with one exception: the
        /// checkbox "ten" controls column "ten_kh". Renaming a checkbox breaks this lookup.
        /// </summary>
        void chon_cot(UltraCheckEditor chk_col, UltraGrid gr)
        {
            if (!chk_col.Checked)
            {
                if (chk_col.Name=="ten")
                {
                    gr.DisplayLayout.Bands[0].Columns["ten_kh"].CellActivation = Activation.NoEdit;
                }
                else
                {
                    gr.DisplayLayout.Bands[0].Columns[chk_col.Name].CellActivation = Activation.NoEdit;
                }
            }
            else
            {
                if (chk_col.Name == "ten")
                {
                    gr.DisplayLayout.Bands[0].Columns["ten_kh"].CellActivation = Activation.AllowEdit;
                }
                else
                {
                    gr.DisplayLayout.Bands[0].Columns[chk_col.Name].CellActivation = Activation.AllowEdit;
                }
            }
        }

        void ma_kh_CheckedChanged(object sender, System.EventArgs e)
        {
            chon_cot(ma_kh , gr_lke);
        }

        /// <summary>
        /// Moves the active cell right to the next AllowEdit column with an index below b_so_cot.
        /// If there is none, it moves down a row through xuong_dong. Example: from column 2, with
        /// column 3 NoEdit and column 4 AllowEdit, column 4 is activated.
        /// </summary>
        void chon_bp(UltraGrid gr)
        {
            int b_hien_tai, co_cot_khac;
            b_hien_tai = gr.ActiveCell.Column.Index;
            co_cot_khac = 0;
            // A cursor already at or beyond b_so_cot skips the search and goes straight to the
            // next row.
            if (b_hien_tai >= b_so_cot)
            {
                xuong_dong(gr_lke);
                return;
            }
            for (int ncot = b_hien_tai + 1; ncot < b_so_cot; ncot++)
            {
                if (gr.DisplayLayout.Bands[0].Columns[ncot].CellActivation == Activation.AllowEdit)
                {
                    co_cot_khac = 1;
                    gr.ActiveRow.Cells[ncot].Activate();
                    // Setting ncot to b_so_cot ends the loop after the first editable column is
                    // found.
                    ncot = b_so_cot;
                }
            }
            if (co_cot_khac == 0)
                xuong_dong(gr_lke);
        }

        void ten_kh_CheckedChanged(object sender, System.EventArgs e)
        {
            chon_cot(ten_kh , gr_lke);
        }

        void dchi_CheckedChanged(object sender, System.EventArgs e)
        {
            chon_cot(dchi , gr_lke);
        }

        void tinh_CheckedChanged(object sender, System.EventArgs e)
        {
            chon_cot(tinh , gr_lke);
        }

        void vung_sau_CheckedChanged(object sender, System.EventArgs e)
        {
            chon_cot(vung_sau , gr_lke);
        }

        void kluong_CheckedChanged(object sender, System.EventArgs e)
        {
            chon_cot(kluong , gr_lke);
        }

        void cuoc_chinh_CheckedChanged(object sender, System.EventArgs e)
        {
            chon_cot(cuoc_chinh , gr_lke);
        }

        void cuoc_bs_CheckedChanged(object sender, System.EventArgs e)
        {
            chon_cot(cuoc_bs , gr_lke);
        }

        void loai_bp_CheckedChanged(object sender, System.EventArgs e)
        {
            chon_cot(loai_bp , gr_lke);
        }

        private void ma_bcuoc_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        private void ten_ctu_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {

        }

        /// <summary>
        /// Sums seven columns over every grid row, converting each cell's text with chuyen_int.
        /// Weight, main fee, extra fee and total fee go to their labels, and revenue goes to
        /// tong_dthu. Example: kluong 500 and 1200 in two rows gives kl_tong "1700".
        /// </summary>
        void chung_tu_tong(UltraGrid gr)
        {
            int ntong_row , tong, tong_kl, tong_cc, tong_bs, tong_pp, tong_vat, tong_dt, i;
            ntong_row = gr.Rows.Count;
            tong = 0;
            tong_kl = 0;
            tong_cc = 0;
            tong_bs = 0;
            tong_pp = 0;
            tong_vat = 0;
            tong_dt = 0;
            for(i = 0; i < ntong_row; i++)
            {
                tong_kl = tong_kl + chuyen_int(gr.Rows[i].Cells["kluong"].Value.ToString());
                tong_cc = tong_cc + chuyen_int(gr.Rows[i].Cells["cuoc_chinh"].Value.ToString());
                tong_bs = tong_bs + chuyen_int(gr.Rows[i].Cells["cuoc_bs"].Value.ToString());
                tong = tong + chuyen_int(gr.Rows[i].Cells["tong_cuoc"].Value.ToString());
                tong_pp = tong_pp + chuyen_int(gr.Rows[i].Cells["p_phi"].Value.ToString());
                tong_vat = tong_vat + chuyen_int(gr.Rows[i].Cells["vat"].Value.ToString());
                tong_dt = tong_dt + chuyen_int(gr.Rows[i].Cells["dthu"].Value.ToString());
            }
            kl_tong.Text = tong_kl.ToString();
            cc_tong.Text = tong_cc.ToString();
            bs_tong.Text = tong_bs.ToString();
            cuoc_tong.Text = tong.ToString();
            // Revenue is passed through chuyen.CH_CSO with argument 1 before display, unlike the
            // other totals, which use plain ToString.
            tong_dthu.Text = "Tổng Doanh Thu:" + chuyen.CH_CSO(tong_dt.ToString(), 1);
        }

        /// <summary>
        /// Strips every digit 0–9 from the text and keeps everything else, e.g. "AB12C3" becomes
        /// "ABC". An empty string comes back empty.
        /// </summary>
        string loc_so(string b_so)
        {
            for (int i = 0; i <= 9; i++)
            {
                b_so = b_so.Replace(i.ToString(), "");
            }
            return b_so;
        }

        /// <summary>
        /// Reacts to the popup editor's text according to the active cell's column key: ma_kh
        /// copies the text, kluong fills a default weight, and vung_sau rebuilds the service codes
        /// and the cash-on-delivery note.
        /// </summary>
        void ret_ma_kh_TextChanged(object sender, System.EventArgs e)
        {
            string b_ten = gr_lke.ActiveCell.Column.Key;
            se.se_nsd f_kt = se.Fse_KTRA();

            if (b_ten == "ma_kh")
                gr_lke.ActiveCell.Value = ret_ma_kh.Text;
            else if (b_ten == "kluong")
            {
                // A weight is filled in only when the cell is empty or "0", so a weight already
                // entered is never overwritten.
                if (gr_lke.ActiveCell.Text.Trim() == "0" || gr_lke.ActiveCell.Text.Trim() == "")
                {
                    string b_so_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                    int kluong = 0;
                    try
                    {
                        // Adds kluong × so_luong for each b_dt_sk row whose so_id matches the
                        // active row. Example: 200×3 and 50×2 give 700. If b_dt_sk is null or a
                        // value fails to parse, the sum so far is kept (0 for null) and still
                        // written to the cell.
                        for (int i = 0; i < se.b_dt_sk.Rows.Count; i++)
                        {
                            if (se.b_dt_sk.Rows[i]["so_id"].ToString() == b_so_id)
                            {
                                kluong += int.Parse(se.b_dt_sk.Rows[i]["kluong"].ToString()) * int.Parse(se.b_dt_sk.Rows[i]["so_luong"].ToString());
                            }
                        }
                    }
                    catch
                    {

                    }
                    gr_lke.ActiveCell.Value = kluong.ToString();
                }
            }
            else if (b_ten == "vung_sau")
            {
                #region--
                // Three guarded stages run in turn: rebuilding service codes from se.dv_gt, adding
                // COD and the amount note from se.ket_qua, and restoring the active cell. An
                // exception ends only its own stage.
                string kt_sh;
                try
                {
                    // First pass: each listed parcel keeps only the codes found in b_ma_dv, which
                    // is searched as ",code,". Example: "X,Y" with b_ma_dv containing ",X,"
                    // becomes ",X". All rows are filtered before any code is appended, so a parcel
                    // listed twice keeps codes added for its first entry.
                    for (int i = 0; i < se.dv_gt.Rows.Count; i++)
                    {
                        kt_sh = se.dv_gt.Rows[i]["so_hieu"].ToString();
                        int so_dong = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", kt_sh);
                        string[] Tcn_mang = System.Text.RegularExpressions.Regex.Split(gr_lke.Rows[so_dong].Cells["vung_sau"].Text.ToUpper().Trim(), ",");
                        string tam = "";
                        for (int h = 0; h < Tcn_mang.Length; h++)
                        {
                            if (b_ma_dv.Contains("," + Tcn_mang[h] + ","))
                                tam = tam + "," + Tcn_mang[h];
                        }
                        gr_lke.Rows[so_dong].Cells["vung_sau"].Value = tam;
                    }
                    // Second pass: appends each dv_gt code to its parcel's vung_sau.
                    for (int i = 0; i < se.dv_gt.Rows.Count; i++)
                    {
                        kt_sh = se.dv_gt.Rows[i]["so_hieu"].ToString();
                        int so_dong = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", kt_sh);
                        UltraGridCell co_dv = gr_lke.Rows[so_dong].Cells["vung_sau"];
                        co_dv.Value = co_dv.Value + "," + se.dv_gt.Rows[i]["ma"];
                        // For this unit only, the name of each added code, looked up in a copy of
                        // se.b_dt_dv_gt, is also appended to ghi_chu. Codes not found there add
                        // nothing.
                        if (f_kt.ma_dvi == "520")
                        {
                            //--- ghi chu
                            string gc = gr_lke.Rows[so_dong].Cells["ghi_chu"].Value.ToString();
                            string ma = se.dv_gt.Rows[i]["ma"].ToString();
                            DataTable dt = se.b_dt_dv_gt.Copy();
                            int kt_ma = bang.Fi_TIM_ROW(dt, "ma", ma);
                            if (kt_ma >= 0)
                            {
                                gc = gc + "," + dt.Rows[kt_ma]["ten"].ToString();
                            }
                            gr_lke.Rows[so_dong].Cells["ghi_chu"].Value = gc;
                        }
                    }
                }
                catch { }
                try
                {
                    bang.P_DON(ref se.ket_qua, "tien_hd");

                    for (int i = 0; i < se.ket_qua.Rows.Count; i++)
                    {
                        int bill_so_dong;
                        //-- tim so dong co row hien tai
                        if (!chk_bill_td.Checked)
                        {
                            // Without chk_bill_td, each ket_qua row is matched to a grid row by
                            // so_hieu. With it, ket_qua row i is assumed to be grid row i.
                            kt_sh = se.ket_qua.Rows[i]["so_hieu"].ToString();
                            bill_so_dong = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", kt_sh);
                        }
                        else
                        {
                            bill_so_dong = i;
                        }

                        // Removes any existing COD, appends one at the end and collapses double
                        // commas. Example: ",X,COD" becomes ",X," then ",X,,COD" then ",X,COD", so
                        // COD is never duplicated.
                        string tam = gr_lke.Rows[bill_so_dong].Cells["vung_sau"].Value.ToString().ToUpper().Replace(" ", "").Replace(",COD", ",");
                        tam += ",COD";
                        gr_lke.Rows[bill_so_dong].Cells["vung_sau"].Value = tam.Replace(",,", ",");

                        string ma = gr_lke.Rows[bill_so_dong].Cells["ghi_chu"].Value.ToString();

                        // Keeps only the note text after the first "K", dropping the earlier "Thu
                        // …K" prefix. With no "K", vi_tri is 0 and the whole note is kept.
                        int vi_tri = ma.IndexOf("K") + 1;
                        ma = ma.Substring(vi_tri);
                        // These units write the full amount, e.g. "Thu 25000…". The final else
                        // writes thousands, so 25000 gives "Thu 25K…", with integer division
                        // dropping any remainder.
                        if (f_kt.ma_dvi == "740" || f_kt.ma_dvi == "741" || f_kt.ma_dvi == "730")
                        {
                            gr_lke.Rows[bill_so_dong].Cells["ghi_chu"].Value = "Thu " + int.Parse(se.ket_qua.Rows[i]["tien_hd"].ToString()).ToString() + ma;
                        }
                        else if (f_kt.ma_dvi == "150" || f_kt.ma_dvi == "550")
                        {
                        }
                        else
                        {
                            gr_lke.Rows[bill_so_dong].Cells["ghi_chu"].Value = "Thu " + (int.Parse(se.ket_qua.Rows[i]["tien_hd"].ToString()) / 1000).ToString() + "K" + ma;
                        }
                    }
                }
                catch
                {

                }
                // set active lai de trach loi xu ly trong luc co too tip -------
                try
                {
                    // Re-activates the vung_sau cell of the parcel stored in b_act_so_hieu, so
                    // focus returns there after the grid rows were rewritten.
                    int bill_so_dong = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", b_act_so_hieu);
                    gr_lke.Rows[bill_so_dong].Cells["vung_sau"].Activate();
                }
                catch
                {
                }

                #endregion
            }
        }

        /// <summary>
        /// Copies the editor text into whatever cell is active, without checking its column.
        /// </summary>
        private void ret_tinh_TextChanged(object sender, System.EventArgs e)
        {
            gr_lke.ActiveCell.Value = ret_tinh.Text;
        }

        /// <summary>
        /// Resets the form through ctu_moi and sets b_file_bstt to 0 before importing, so the file
        /// loads into a cleared batch.
        /// </summary>
        private void btn_nhap_file_Click(object sender, System.EventArgs e)
        {
            ctu_moi();
            b_file_bstt = 0;
            nhap_file();
        }
    }
}
