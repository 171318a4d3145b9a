/*
 * Drives the data-entry grid `gr_lke` of a shipment entry form: it resets the form for a new
 * document, toggles column editability from checkboxes, totals the grid and rewrites cells when
 * helper text boxes change. `ctu_moi` clears the shared tables `se.b_dt_sk`, `se.ket_qua` and
 * `se.dv_gt`. `ret_ma_kh_TextChanged` later reads those same tables to fill the weight,
 * service-code and note cells. Column state is set only through `chon_cot`, which matches each
 * checkbox to the grid column with the same name. Several branches depend on the user's unit code
 * from `se.Fse_KTRA()`.
 */
using System;
using System.Data;
using System.Linq;
using System.Management;
using System.Windows.Forms;

using QuameFen.Forms.dialog;
using Cthuvien;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Infragistics.Win.UltraWinGrid;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_hoptien : fnhap
    {
        /// <summary>
        /// Puts the form back into its blank-document state, and `btn_nhap_file_Click` calls it
        /// before importing a file. Setting `se.b_dt_sk` to null means a later weight lookup in
        /// `ret_ma_kh_TextChanged` fails inside its try and yields 0 until the table is filled
        /// again.
        /// </summary>
        private void ctu_moi()
        {
            gio_nh.Text = System.DateTime.Now.ToString("HH:mm");
            gr_lke.Enabled = true;
            b_id_dong_moi = 10001;
            se.b_dt_sk = null;
            gr_nhap(gr_lke, "so_hieu");
            b_so_id_ctu = "0";
            b_so_id_sdbs = "0";
            chk_ngay.Visible = false;
            // Re-applies each column's edit state from its checkbox, so the grid matches the
            // checkboxes left over from the previous document.
            chon_cot(dchi, gr_lke);
            chon_cot(ma_can, gr_lke);
            chon_cot(cuoc_chinh, gr_lke);
            chon_cot(cuoc_bs, gr_lke);
            chon_cot(cod, gr_lke);
            var nsd = se.Fse_KTRA();//kiểm tra truy cập
            if (nsd.ma_dvi == "380")
            {
                // The `phong` column's edit state is re-applied only for unit "380"; for other
                // units it keeps whatever state it already had.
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
            dthu.Checked = false;
            cod.Enabled = true;
            ma_can.Enabled = true;
            // These unit-specific calls run after the blanket enabling above, so anything they
            // change on those controls is not undone by it.
            if (nsd.ma_dvi == "520")//an_hien
            {
                AN_HIEN_520();
            }
            if (nsd.ma_dvi == "740" || nsd.ma_dvi == "741")
            {
                AN_HIEN_740();
            }
            // In this mode the customer code is locked: the grid column becomes NoEdit, and the
            // `ma_kh` checkbox is hidden and unchecked so it cannot be toggled back on.
            if (b_nhap_kh == "C")//nhap pbh
            {
                ten_ctu.ReadOnly = true;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit;
                ma_kh.Visible = false;
                ma_kh.Checked = false;
                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit;
            }
            else
            {
                if (ten_ctu.Text.Trim() == "") ten_ctu.Text = System.DateTime.Now.ToString("MM/dd/HHMMss");
            }
            ngay_nh.Enabled = true;
            ma_bcuoc.Enabled = true;
            tui_so.Enabled = true;
            ma_nt.Enabled = true;
            // The exchange-rate box is shown and filled from `b_tg` only when the currency is not
            // VND.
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
            // Clearing the shared result tables is wrapped in try so that an exception from either
            // clear is swallowed and the reset continues.
            try
            {
                se.ket_qua.Rows.Clear();
            }
            catch { };
            try
            {
                se.dv_gt.Rows.Clear();
            }
            catch { };
            // The sending province defaults to the user's area only when the box is empty, so a
            // value typed earlier is kept.
            if (tinh_gui.Text.Trim() == "")
            {
                tinh_gui.Text = nsd.kvuc;
            }
        }
        //hàm gờ phím tắt =ctrl+số
        private void giao_dich_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+0 through Ctrl+8 each flip one column checkbox, giving keyboard access to the
            // same column toggles as the mouse.
            if (e.Modifiers == Keys.Control)
            {
                switch (e.KeyCode)
                {
                    case Keys.D0:
                        {
                            if (loai_bp.Checked)
                                loai_bp.Checked = false;
                            else
                                loai_bp.Checked = true;
                            break;
                        }
                    case Keys.D1:
                        {
                            if (ma_kh.Checked)
                                ma_kh.Checked = false;
                            else
                                ma_kh.Checked = true;
                            break;
                        }
                    case Keys.D2:
                        {
                            if (ten_kh.Checked)
                                ten_kh.Checked = false;
                            else
                                ten_kh.Checked = true;
                            ;
                            break;
                        }
                    case Keys.D3:
                        {
                            if (dchi.Checked)
                                dchi.Checked = false;
                            else
                                dchi.Checked = true;
                            break;
                        }
                    case Keys.D4:
                        {
                            if (tinh.Checked)
                                tinh.Checked = false;
                            else
                                tinh.Checked = true;
                            ;
                            break;
                        }
                    case Keys.D5:
                        {
                            if (vung_sau.Checked)
                                vung_sau.Checked = false;
                            else
                                vung_sau.Checked = true;
                            ;
                            break;
                        }
                    case Keys.D6:
                        {
                            if (kluong.Checked)
                                kluong.Checked = false;
                            else
                                kluong.Checked = true;
                            break;
                        }
                    case Keys.D7:
                        {
                            if (cuoc_chinh.Checked)
                                cuoc_chinh.Checked = false;
                            else
                                cuoc_chinh.Checked = true;
                            ;
                            break;
                        }
                    case Keys.D8:
                        {
                            if (cuoc_bs.Checked)
                                cuoc_bs.Checked = false;
                            else
                                cuoc_bs.Checked = true;
                            ;
                            break;
                        }
                }

            }
            // Any key other than Enter, including the Ctrl shortcuts above, resets
            // `b_so_hieu_enter` to "0".
            if (e.KeyCode != Keys.Return)
                b_so_hieu_enter = "0";
        }

        #region chon_cot
        //an-hien(chon)1cot du lieu
        private void chon_cot(Infragistics.Win.UltraWinEditors.UltraCheckEditor chk_col, UltraGrid gr)
        {
            // The grid column is found by the checkbox's `Name`, so each checkbox must be named
            // exactly like its column key or the lookup fails. Unchecked gives Disabled and
            // checked gives AllowEdit.
            if (!chk_col.Checked)
            {
                gr.DisplayLayout.Bands[0].Columns[chk_col.Name].CellActivation = Activation.Disabled;
            }
            else
            {
                gr.DisplayLayout.Bands[0].Columns[chk_col.Name].CellActivation = Activation.AllowEdit;
                // Checking `dchi` also opens `ten_kh` for editing, but unchecking `dchi` leaves
                // `ten_kh` as it was.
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
        //an_hien(chon) 1 nhom cot(loc_bp)
        private void chon_bp(UltraGrid gr)
        {
            // Moves the active cell to the next editable column to its right among the first
            // `b_so_cot` columns, or goes down a row through `xuong_dong` when none is found. It
            // needs an active cell. Setting `j` to `b_so_cot` ends the scan at the first match.
            // For example, with the cursor in column 2 and columns 3 and 4 editable, column 3 is
            // activated.
            int i = gr.ActiveCell.Column.Index;
            int dem = 0;
            if (i < b_so_cot)
            {
                for (int j = i + 1; j < b_so_cot; j++)
                {
                    if (gr.DisplayLayout.Bands[0].Columns[j].CellActivation == Activation.AllowEdit)
                    {
                        dem = 1;
                        gr.ActiveRow.Cells[j].Activate();
                        j = b_so_cot;
                    }
                }
                if (dem == 0)
                    xuong_dong(gr_lke);
            }
            else
                xuong_dong(gr_lke);

        }
        //an_hien(chon) 1cot du lieu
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
        #endregion
        private void ma_bcuoc_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void ten_ctu_KeyDown(object sender, KeyEventArgs e)
        {
        }

        //hiển thị tổng tại tab chung từ
        private void chung_tu_tong(UltraGrid gr)
        {
            // Adds each numeric column over every grid row through `chuyen_int`. Weight, main fee,
            // extra fee and total fee go to their labels. Revenue is shown after formatting by
            // `chuyen.CH_CSO`.
            int so_dong = gr.Rows.Count;
            int i_cuoc = 0, i_bs = 0, i_cc = 0, i_kl = 0,i_psp=0,i_vat=0,i_dthu=0;

            for (int i = 0; i < so_dong; i++)
            {
                i_kl += chuyen_int(gr.Rows[i].Cells["kluong"].Value.ToString());
                i_cc += chuyen_int(gr.Rows[i].Cells["cuoc_chinh"].Value.ToString());
                i_bs += chuyen_int(gr.Rows[i].Cells["cuoc_bs"].Value.ToString());
                i_cuoc += chuyen_int(gr.Rows[i].Cells["tong_cuoc"].Value.ToString());
                i_psp += chuyen_int(gr.Rows[i].Cells["p_phi"].Value.ToString());
                i_vat += chuyen_int(gr.Rows[i].Cells["vat"].Value.ToString());
                i_dthu += chuyen_int(gr.Rows[i].Cells["dthu"].Value.ToString());
            }
            kl_tong.Text = i_kl.ToString();
            cc_tong.Text = i_cc.ToString();
            bs_tong.Text = i_bs.ToString();
            cuoc_tong.Text = i_cuoc.ToString();
            tong_dthu.Text = "Tổng Doanh Thu:" + chuyen.CH_CSO(i_dthu.ToString(), 1);
        }


        /// <summary>
        /// Returns the input with every digit 0–9 removed; for example "AB12C3" becomes "ABC".
        /// </summary>
        private string loc_so(string b_so)
        {
            for (int i = 0; i <= 9; i++)
            {
                b_so = b_so.Replace(i.ToString(), "");
            }
            return b_so;
        }

        private void ret_ma_kh_TextChanged(object sender, EventArgs e)
        {
            // What this handler writes depends on which grid column is active. Customer code
            // copies the text box as typed. Weight and service codes are rebuilt from the shared
            // tables.
            string s_key = gr_lke.ActiveCell.Column.Key;
            var nsd = se.Fse_KTRA();//kiểm tra truy cập  
            if (s_key == "ma_kh")
                gr_lke.ActiveCell.Value = ret_ma_kh.Text;
            else if (s_key == "kluong")
            {
                //nếu kluong=0 thì nhân lại sl*kl
                if (gr_lke.ActiveCell.Text.Trim() == "0" || gr_lke.ActiveCell.Text.Trim() == "")
                {
                    // The weight is recomputed only when the cell is blank or "0", as the sum of
                    // `kluong`×`so_luong` over the `se.b_dt_sk` rows with this row's `so_id`. For
                    // example, rows 200×3 and 50×2 give 700. If a value fails to parse, the sum
                    // stops at the rows already added.
                    string so_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                    int kl = 0;
                    try
                    {
                        for (int i = 0; i < se.b_dt_sk.Rows.Count; i++)
                        {
                            if (se.b_dt_sk.Rows[i]["so_id"].ToString() == so_id)
                            {
                                kl += int.Parse(se.b_dt_sk.Rows[i]["kluong"].ToString()) * int.Parse(se.b_dt_sk.Rows[i]["so_luong"].ToString());
                            }
                        }
                    }
                    catch { }
                    gr_lke.ActiveCell.Value = kl.ToString();
                }
            }
            //VS đông thì gán lại ghi_chú và dv giá trị thêm
            else if (s_key == "vung_sau")
            {
                string s_sh;
                try
                {
                    // First pass: for each grid row named in `se.dv_gt`, keep only the codes in
                    // `vung_sau` that appear in the comma-delimited `b_ma_dv`, each with a leading
                    // comma. For example, "A,X,B" with ",A,B," gives ",A,B".
                    for (int i = 0; i < se.dv_gt.Rows.Count; i++)
                    {
                        s_sh = se.dv_gt.Rows[i]["so_hieu"].ToString();
                        int i_vt = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", s_sh);
                        String[] p_dv = System.Text.RegularExpressions.Regex.Split(gr_lke.Rows[i_vt].Cells["vung_sau"].Text.ToUpper().Trim(), ",");
                        string s_dich_vu = "";
                        for (int k = 0; k < p_dv.Length; k++)
                        {
                            if (b_ma_dv.Contains("," + p_dv[k] + ","))
                                s_dich_vu = s_dich_vu + "," + p_dv[k];
                        }
                        gr_lke.Rows[i_vt].Cells["vung_sau"].Value = s_dich_vu;
                    }
                    // Second pass: append each `se.dv_gt` code after all rows are filtered, so the
                    // filter is never applied to the appended codes. A row listed twice gets both
                    // codes.
                    for (int i = 0; i < se.dv_gt.Rows.Count; i++)
                    {
                        s_sh = se.dv_gt.Rows[i]["so_hieu"].ToString();
                        int i_vt = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", s_sh);
                        string s_dv = se.dv_gt.Rows[i]["ma"].ToString();
                        gr_lke.Rows[i_vt].Cells["vung_sau"].Value = gr_lke.Rows[i_vt].Cells["vung_sau"].Value + "," + s_dv;
                        if (nsd.ma_dvi == "520")
                        {
                            string s_gc = gr_lke.Rows[i_vt].Cells["ghi_chu"].Value.ToString();
                            string s_ma = se.dv_gt.Rows[i]["ma"].ToString();
                            // Only for unit "520", the service name matching this code in a copy
                            // of `se.b_dt_dv_gt` is appended to the note. When no code matches,
                            // the note is written back unchanged.
                            DataTable b_dt_dvgt = se.b_dt_dv_gt.Copy();
                            int it = bang.Fi_TIM_ROW(b_dt_dvgt, "ma", s_ma);
                            if (it >= 0)
                            {
                                s_gc = s_gc + "," + b_dt_dvgt.Rows[it]["ten"].ToString();
                            }
                            gr_lke.Rows[i_vt].Cells["ghi_chu"].Value = s_gc;                            
                        }
                    }
                }
                catch { }
                try
                {
                    bang.P_DON(ref se.ket_qua, "tien_hd");
                    for (int i = 0; i < se.ket_qua.Rows.Count; i++)
                    {
                        int i_vt;
                        //test tự động=False;
                        if (!chk_bill_td.Checked)
                        {
                            // Without automatic bills, each result row finds its grid row by
                            // `so_hieu`. With automatic bills, result row `i` is assumed to be
                            // grid row `i`, so the two must be in the same order.
                            s_sh = se.ket_qua.Rows[i]["so_hieu"].ToString();
                            i_vt = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", s_sh);
                        }
                        else
                        {
                            i_vt = i;
                        }
                        // Removes any existing COD code and appends one at the end. For example,
                        // "a, cod,b" becomes "A,COD,B", then "A,,B", then "A,,B,COD", and finally
                        // "A,B,COD" after `,,` is collapsed.
                        string s_dv = gr_lke.Rows[i_vt].Cells["vung_sau"].Value.ToString().ToUpper().Replace(" ", "").Replace(",COD", ",");
                        s_dv += ",COD";
                        gr_lke.Rows[i_vt].Cells["vung_sau"].Value = s_dv.Replace(",,", ",");
                        string s_dung = gr_lke.Rows[i_vt].Cells["ghi_chu"].Value.ToString();
                        // Keeps the note text after the first "K". When there is no "K", `IndexOf`
                        // returns -1, so the whole note is kept.
                        int i_vttt = s_dung.IndexOf("K") + 1;
                        s_dung = s_dung.Substring(i_vttt);
                        // The amount prefix depends on the unit: the full amount with no space,
                        // nothing changed for "150"/"550", the full amount plus a space for "210",
                        // and otherwise thousands with "K". For example, 150000 and the note " de
                        // vo" give "Thu 150K de vo". Integer division cuts 1500 to "1K".
                        if (nsd.ma_dvi == "740" || nsd.ma_dvi == "741" || nsd.ma_dvi == "730")//không chia K
                        {
                            gr_lke.Rows[i_vt].Cells["ghi_chu"].Value = "Thu " + (int.Parse(se.ket_qua.Rows[i]["tien_hd"].ToString())).ToString() + s_dung;
                        }
                        else if (nsd.ma_dvi == "150" || nsd.ma_dvi == "550")//lam đồng
                        {

                        }
                        else if (nsd.ma_dvi == "210")//hcm
                        {
                            gr_lke.Rows[i_vt].Cells["ghi_chu"].Value = "Thu " + (int.Parse(se.ket_qua.Rows[i]["tien_hd"].ToString())).ToString() + " " + s_dung;
                        }
                        else
                        {
                            gr_lke.Rows[i_vt].Cells["ghi_chu"].Value = "Thu " + (int.Parse(se.ket_qua.Rows[i]["tien_hd"].ToString()) / 1000).ToString() + "K" + s_dung;
                        }
                    }
                }
                catch { }
                //gan lai cho vi tri dau tien trong tap
                try
                {
                    // After the bulk edits, focus goes back to the `vung_sau` cell of the row
                    // named by `b_act_so_hieu`. If that row is not found, the error is ignored.
                    int i_vt = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", b_act_so_hieu);
                    gr_lke.Rows[i_vt].Cells["vung_sau"].Activate();
                }
                catch { }
            }
        }

        private void ret_tinh_TextChanged(object sender, EventArgs e)
        {
            // Copies the text into whichever cell is active, whatever its column; this needs an
            // active cell.
            gr_lke.ActiveCell.Value = ret_tinh.Text;
        }

        private void btn_nhap_file_Click(object sender, EventArgs e)
        {
            // The form is reset before the import so the import starts from empty shared tables.
            // `b_file_bstt` is cleared only after `nhap_file` returns.
            ctu_moi();
            nhap_file();
            b_file_bstt = 0;
        }
    }
}
