/*
 * Runs the shipment grid gr_lke on this entry form. Each check editor named after a grid column
 * decides, through chon_cot, whether that column's cells can be edited, and Ctrl+0 to Ctrl+8
 * toggle nine of those editors, each of which has a CheckedChanged handler here that reapplies
 * chon_cot. ctu_moi resets per-document fields and control defaults, and the file import calls it
 * before nhap_file. ret_ma_kh_TextChanged writes picked values into the active cell; for the
 * vung_sau column it rebuilds service codes and COD notes from the se.dv_gt and se.ket_qua tables.
 * chung_tu_tong sums the numeric columns into the total boxes.
 */
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using System;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ClosedXML.Excel;


namespace QuameFen.Forms.GD
{
    public partial class giao_dich_elrotix : Cthuvien.fnhap
    {
        /// <summary>
        /// Prepares the form for a new document: resets the per-document fields, syncs several grid
        /// columns with their check editors, re-enables the editors, and sets the currency and
        /// sender-province defaults.
        /// </summary>
        private void ctu_moi()
        {
            b_file_bstt = 0;
            gr_lke.Enabled = true;
            b_id_dong_moi = 10001;
            b_chuyen_hang = "0";
            // With b_dt_sk set to null, the weight lookup in ret_ma_kh_TextChanged throws inside
            // its try, so a blank weight cell is filled with 0 until the table is loaded again.
            se.b_dt_sk = null;
            gr_nhap(gr_lke, "so_hieu");

            b_so_id_ctu = "0";
            b_so_id_sdbs = "0";

            chk_ngay.Visible = false;
            // Reapplies the current checked state of these editors to their columns; a checked
            // dchi also unlocks ten_kh.
            chon_cot(dchi, gr_lke);
            chon_cot(cuoc_chinh, gr_lke);
            chon_cot(cuoc_bs, gr_lke);
            chon_cot(cod, gr_lke);
            se.se_nsd ma_ktra;
            ma_ktra = se.Fse_KTRA();
            // The phong column's edit state is resynced only for branch 380; for other branches it
            // keeps whatever activation it already had.
            if(ma_ktra.ma_dvi == "380")
            {
                chon_cot(phong, gr_lke);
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
            dthu.Enabled = true;
            // Revenue entry starts unchecked on every new document, while the other editors keep
            // their previous checked state.
            dthu.Checked = false;
            cod.Enabled = true;
            so_kien.Enabled = true;



            if ( (ma_ktra.ma_dvi == "740") || (ma_ktra.ma_dvi == "741") || (ma_ktra.ma_dvi == "743"))
            {
                AN_HIEN_740();
            }

            // In "C" mode the customer-code column is locked and its editor is hidden and
            // unchecked, so Ctrl+1 toggling cannot reopen it through a visible control.
            if (b_nhap_kh=="C")
            {
                ten_ctu.ReadOnly = true;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit;
                ma_kh.Visible = false;
                ma_kh.Checked = false;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit;
            }
            else
            {
                // A blank document name gets a timestamp in month, day and then hours, minutes and
                // seconds with no separator; the "/" in the format is replaced by the current
                // culture's date separator.
                if (ten_ctu.Text.Trim() == "")
                    ten_ctu.Text = DateTime.Now.ToString("MM/dd/HHmmss");
            }

            ngay_nh.Enabled = true;
            ma_bcuoc.Enabled = true;
            tui_so.Enabled = true;
            ma_nt.Enabled = true;
            // The exchange-rate box only matters for foreign currency, so for VND it is hidden and
            // left unfilled.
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
            // Both tables are read by the vung_sau branch of ret_ma_kh_TextChanged, so clearing
            // them stops a new document from reusing the previous one's rows; the empty catch
            // ignores a table that cannot be cleared, for example one that does not exist yet.
            try
            {
                se.ket_qua.Rows.Clear();
            }
            catch
            {
            }
            try
            {
                se.dv_gt.Rows.Clear();
            }
            catch
            {
            }
            // The sender province is only defaulted when it is empty, so a value typed for the
            // previous document is kept.
            if (tinh_gui.Text.Trim()=="")
            {
                tinh_gui.Text = ma_ktra.kvuc;
            }
        }
        private void giao_dich_KeyDown(object sender, KeyEventArgs e)
        {

            // The Modifiers test is an exact match, so Ctrl+Shift+digit does not toggle anything.
            if (e.Modifiers == System.Windows.Forms.Keys.Control)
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
                }
            }
            // Any key except Return clears b_so_hieu_enter, Ctrl+digit toggles included, so only
            // consecutive Return presses keep it.
            if (e.KeyCode != Keys.Return)
                b_so_hieu_enter = "0";
        }

        /// <summary>
        /// The grid column key must equal the check editor's Name for this lookup to work. Checked
        /// makes the column editable and unchecked locks it.
        /// </summary>
        private void chon_cot(Infragistics.Win.UltraWinEditors.UltraCheckEditor chk_col, Infragistics.Win.UltraWinGrid.UltraGrid gr)
        {
            if (!chk_col.Checked)
            {

                gr.DisplayLayout.Bands[0].Columns[chk_col.Name].CellActivation = Activation.NoEdit;
            }
            else
            {
                gr.DisplayLayout.Bands[0].Columns[chk_col.Name].CellActivation = Activation.AllowEdit;
                // Checking dchi also unlocks ten_kh, but unchecking dchi does not lock ten_kh
                // again.
                if (chk_col.Name == "dchi")
                {
                    gr.DisplayLayout.Bands[0].Columns["ten_kh"].CellActivation = Activation.AllowEdit;
                }
            }
        }

        private void ma_kh_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(ma_kh, gr_lke);
        }
        /// <summary>
        /// Moves focus to the first editable cell to the right of the active cell among the first
        /// b_so_cot columns. When none exists, or the active cell is already past that range, it
        /// calls xuong_dong on gr_lke.
        /// </summary>
        private void chon_bp(Infragistics.Win.UltraWinGrid.UltraGrid gr)
        {
            int vt = gr.ActiveCell.Column.Index;
            int bien = 0;
            if (vt < b_so_cot)
            {
                for (int i = vt + 1; i < b_so_cot; i++)
                {
                    if (gr.DisplayLayout.Bands[0].Columns[i].CellActivation == Activation.AllowEdit)
                    {
                        bien = 1;
                        gr.ActiveRow.Cells[i].Activate();
                        // Setting i to the bound ends the loop after the first editable column.
                        // For example, with the active column 3, b_so_cot 8, columns 4 and 5
                        // locked and column 6 editable, column 6 is activated.
                        i = b_so_cot;
                    }
                }
                if (bien == 0) xuong_dong(gr_lke);
            }
            else xuong_dong(gr_lke);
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

        /// <summary>
        /// Converts each cell's text with chuyen_int and adds it up over all rows, then writes the
        /// weight, main charge, extra charge and total charge sums into their boxes and the revenue
        /// sum into tong_dthu.
        /// </summary>
        private void chung_tu_tong(Infragistics.Win.UltraWinGrid.UltraGrid gr)
        {
            int so_dong = gr.Rows.Count;
            int tong_cuoc = 0;
            int c_kluong = 0, c_cuoc_chinh = 0, c_cuoc_bs = 0;
            int c_p_phi = 0;
            int c_vat = 0;
            int c_dthu = 0;
            for (int i = 0; i < so_dong; i++)
            {
                c_kluong += chuyen_int(gr.Rows[i].Cells["kluong"].Value.ToString());
                c_cuoc_chinh += chuyen_int(gr.Rows[i].Cells["cuoc_chinh"].Value.ToString());
                c_cuoc_bs += chuyen_int(gr.Rows[i].Cells["cuoc_bs"].Value.ToString());
                tong_cuoc += chuyen_int(gr.Rows[i].Cells["tong_cuoc"].Value.ToString());
                c_p_phi += chuyen_int(gr.Rows[i].Cells["p_phi"].Value.ToString());
                c_vat += chuyen_int(gr.Rows[i].Cells["vat"].Value.ToString());
                c_dthu += chuyen_int(gr.Rows[i].Cells["dthu"].Value.ToString());
            }
            kl_tong.Text = c_kluong.ToString();
            cc_tong.Text = c_cuoc_chinh.ToString();
            bs_tong.Text = c_cuoc_bs.ToString();
            cuoc_tong.Text = tong_cuoc.ToString();

            tong_dthu.Text ="Tổng Doanh Thu:"+ chuyen.CH_CSO(c_dthu.ToString(), 1);
        }
        /// <summary>
        /// Removes every digit and keeps all other characters, so "AB12-3" becomes "AB-".
        /// </summary>
        private string loc_so(string b_so)
        {
            for (int i = 0; i <= 9; i++)
            {
                b_so = b_so.Replace(i.ToString(), "");
            }

            return (b_so);
        }

        private void ret_ma_kh_TextChanged(object sender, EventArgs e)
        {
            // The active column decides what the picker text does: it is copied for ma_kh, it
            // fills an empty weight for kluong, and for vung_sau it rebuilds the service codes and
            // COD notes.
            string ten_truong = gr_lke.ActiveCell.Column.Key;
            se.se_nsd  ma_ktra;
            ma_ktra = se.Fse_KTRA();

            if (ten_truong == "ma_kh")

                gr_lke.ActiveCell.Value = ret_ma_kh.Text;
            else if (ten_truong == "kluong")
            {
                // Only a blank or "0" weight is replaced. The total is the sum of kluong times
                // so_luong over the b_dt_sk rows with the same so_id, so rows 2×3 and 5×1 give 11.
                // A failed parse stops the loop but keeps the partial sum.
                if ((gr_lke.ActiveCell.Text.Trim() == "0") || (gr_lke.ActiveCell.Text.Trim() == ""))
                {
                    string so_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                    int tong_w = 0;

                    try
                    {
                        for (int t = 0; t < se.b_dt_sk.Rows.Count; t++)
                        {
                            if (se.b_dt_sk.Rows[t]["so_id"].ToString() == so_id)
                            {
                                tong_w = tong_w + int.Parse(se.b_dt_sk.Rows[t]["kluong"].ToString()) * int.Parse(se.b_dt_sk.Rows[t]["so_luong"].ToString());
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                    }

                    gr_lke.ActiveCell.Value = tong_w.ToString();
                }



            }

            else if (ten_truong == "vung_sau")
            {
                // The first pass keeps only codes found in b_ma_dv, which is matched with commas
                // on both sides, so it must be a comma-wrapped list. With b_ma_dv ",A,B," a cell
                // "a,c" becomes ",A". The second pass then appends each dv_gt code. Filtering
                // before appending keeps the added codes from being dropped, and any exception
                // ends both passes, leaving the rows already changed.
                try
                {
                    for ( int i = 0; i < se.dv_gt.Rows.Count; i++)
                    {
                        string so_hieu;
                        so_hieu = se.dv_gt.Rows[i]["so_hieu"].ToString();
                        int vt = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu);
                        string[] vung = System.Text.RegularExpressions.Regex.Split(gr_lke.Rows[vt].Cells["vung_sau"].Text.ToUpper().Trim(), ",");
                        string vung_new = "";
                        for (int j = 0; j < vung.Length; j++)
                        {
                            if (b_ma_dv.Contains("," + vung[j] + ","))
                                vung_new = vung_new + "," + vung[j];
                        }
                        gr_lke.Rows[vt].Cells["vung_sau"].Value = vung_new;

                    }



                    for (int i = 0; i < se.dv_gt.Rows.Count; i++)
                    {
                        string so_hieu;
                        so_hieu = se.dv_gt.Rows[i]["so_hieu"].ToString();
                        int vt = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu);
                        string ten_vung = se.dv_gt.Rows[i]["ma"].ToString();

                        UltraGridCell cell = gr_lke.Rows[vt].Cells["vung_sau"];
                        cell.Value = cell.Value?.ToString() + "," + ten_vung;

                    }

                }
                catch (Exception ex)
                {
                }


               
                try
                {
                    

                    bang.P_DON(ref se.ket_qua, "tien_hd");

                        for (int i = 0; i < se.ket_qua.Rows.Count; i++)
                        {
                            int vt;
                            //Bill ngoai khong can tim vi tri vi mot bill co nhieu file
                            if (!chk_bill_td.Checked)
                            {
                                string so_hieu;
                                so_hieu = se.ket_qua.Rows[i]["so_hieu"].ToString();
                                vt = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu);
                            }
                            else
                            {
                                vt = i;
                            }


                            // Spaces and any existing ",COD" are removed before ",COD" is
                            // appended, so the code appears once. For example, "A, COD,B" becomes
                            // "A,,B", then "A,,B,COD", and finally "A,B,COD".
                            string vu = gr_lke.Rows[vt].Cells["vung_sau"].Value.ToString().ToUpper().Replace(" ", "").Replace(",COD", ",");
                            vu += ",COD";

                            gr_lke.Rows[vt].Cells["vung_sau"].Value = vu.Replace(",,", ",");

                            
                            string noi_dung = gr_lke.Rows[vt].Cells["ghi_chu"].Value.ToString();
                            // Keeps the note text after the first "K", which drops an earlier "Thu
                            // ...K" prefix. When there is no "K", IndexOf gives -1, the start
                            // becomes 0 and the whole note is kept.
                            int ch_bat_dau = noi_dung.IndexOf("K") + 1;
                            noi_dung = noi_dung.Substring(ch_bat_dau);
                        if ((ma_ktra.ma_dvi == "740") || (ma_ktra.ma_dvi == "741") || (ma_ktra.ma_dvi == "743")|| (ma_ktra.ma_dvi == "730"))// Thai nguyen
                            {
                                gr_lke.Rows[vt].Cells["ghi_chu"].Value = "Thu " + int.Parse(se.ket_qua.Rows[i]["tien_hd"].ToString()).ToString() + noi_dung;
                            }
                            else if((ma_ktra.ma_dvi == "150")|| (ma_ktra.ma_dvi == "550"))// Gia Lam
                            {

                            }
                            else if (ma_ktra.ma_dvi == "210")// Bo
                            {
                                gr_lke.Rows[vt].Cells["ghi_chu"].Value = "Thu " + int.Parse(se.ket_qua.Rows[i]["tien_hd"].ToString()).ToString()+" "+ noi_dung;
                            }
                            else
                            {
                                // Integer division writes the amount in thousands, so 125500
                                // becomes "Thu 125K" followed by the rest of the note. Branches
                                // 150 and 550 keep the note unchanged.
                                gr_lke.Rows[vt].Cells["ghi_chu"].Value = "Thu " + ((int.Parse(se.ket_qua.Rows[i]["tien_hd"].ToString()) / 1000).ToString()) + "K" + noi_dung;
                            }
                        }
                }
                catch
                {

                }
                try
                {
                    // The passes above edit other rows' cells, so this puts focus back on the
                    // vung_sau cell of row b_act_so_hieu; a failed lookup is ignored.
                    int vt = grid2.Fi_TIM_ROW(gr_lke,"so_hieu",b_act_so_hieu);
                    gr_lke.Rows[vt].Cells["vung_sau"].Activate();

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
            // The import flag is set before ctu_moi, so the reset runs in import mode, and the
            // form state is cleared before nhap_file loads the shipments.
            b_nhap_file = 1;
            ctu_moi();
            b_file_bstt = 0;


            nhap_file();
        }
    }
}
