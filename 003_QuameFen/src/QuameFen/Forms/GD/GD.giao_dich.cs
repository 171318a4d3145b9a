/*
 * Grid-editing helpers for a data-entry form whose item grid is bound to ultraDataSource1. The
 * gr_xem, gr_nhap and gr_sua methods put the grid into view, input or edit mode by setting column
 * activation and styles. The next_cell, prev_cell, xuong_dong and cot_act methods move the cursor,
 * and xuong_dong appends a row that copies values from the row above. ktra_bp checks a bill number
 * typed into the grid, and ktra_kh looks up a customer code, and both usually end in next_cell.
 * next_cell falls through to xuong_dong when no editable column is left to the right. The counter
 * b_id_dong_moi and the string b_so_id_sdbs are shared between these steps.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich : Cthuvien.fnhap
    {
        /// <summary>
        /// Puts the grid into view mode. When b_sua is 2, the body resets the data source to one
        /// blank row and makes only b_col editable. It runs once per column but ends in the same
        /// single-row state. Otherwise every column is disabled.
        /// </summary>
        private void gr_xem(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_col)
        {
            for (int vong = 0; vong < gr.DisplayLayout.Bands[0].Columns.Count; vong++)
            {
                if (b_sua == 2)
                {
                    ultraDataSource1.Rows.Clear();
                    ultraDataSource1.Rows.Add();
                    gr.DataSource = ultraDataSource1;
                    gr.DisplayLayout.Bands[0].Columns[b_col].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                    gr.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
                }
                else
                    gr.DisplayLayout.Bands[0].Columns[vong].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            }
        }
        /// <summary>
        /// Starts input of a new item: every column becomes editable, the grid is rebound to a
        /// single fresh row, and that row gets default values.
        /// </summary>
        private void gr_nhap(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_col)
        {
            // The session object supplies the user name that becomes the default ng_nhan value
            // below.
            se.se_nsd dt_se = se.Fse_KTRA();
            for (int vong = 0; vong < gr.DisplayLayout.Bands[0].Columns.Count; vong++)
            {
                gr.DisplayLayout.Bands[0].Columns[vong].CellActivation = Activation.AllowEdit;
            }
            // If setting the drop-down styles throws, the exception is ignored and the rest of the
            // setup still runs.
            try {
                gr.DisplayLayout.Bands[0].Columns["pt_tt"].Style = ColumnStyle.DropDownList;
                gr.DisplayLayout.Bands[0].Columns["ng_nhan"].Style = ColumnStyle.DropDownList; 
            } catch { 
            }
            // The data source is cleared to exactly one row before binding, so Rows[0] below is
            // the new row.
            ultraDataSource1.Rows.Clear();
            ultraDataSource1.Rows.Add();
            gr.DataSource = ultraDataSource1;
            gr.Rows[0].Cells[b_col].Activate();
            // The row takes the current counter value as its so_id, and the counter is then
            // incremented. xuong_dong draws from the same counter, so ids in one session do not
            // repeat.
            gr.ActiveRow.Cells["so_id"].Value = b_id_dong_moi; b_id_dong_moi++;
            gr.ActiveRow.Cells["loai_bp"].Value = "1";
            gr.ActiveRow.Cells["huyen"].Value = "0";
            gr.ActiveRow.Cells["pt_tt"].Value = "C";
            gr.ActiveRow.Cells["stt"].Value = "1";
            gr.ActiveRow.Cells["ng_nhan"].Value = dt_se.nsd;
            chon_cot(bill_dtac, gr_lke);
            chon_cot(loai_bp, gr_lke);
            chon_cot(ma_kh, gr_lke);
            chon_cot(phong, gr_lke);
            chon_cot(tinh, gr_lke);
            chon_cot(dchi, gr_lke);
            chon_cot(huyen, gr_lke);
            chon_cot(kluong, gr_lke);
            chon_cot(vung_sau, gr_lke);
            chon_cot(ghi_chu, gr_lke);
            chon_cot(pt_tt, gr_lke);
            // The computed and looked-up columns are locked only after the defaults are set and
            // focus is placed.
            gr.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
            gr.DisplayLayout.Bands[0].Columns["tong_cuoc"].CellActivation = Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["dthu"].CellActivation = Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["phong"].CellActivation = Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["ten_kh"].CellActivation = Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Activation.Disabled;
        }
        /// <summary>
        /// Edit mode for existing rows: each column is made editable in turn. The styles and the
        /// p_phi and vat locks are reapplied on every pass, so p_phi and vat end disabled even
        /// after their own pass enables them. Unlike gr_nhap, ng_nhan becomes a DropDown, not a
        /// DropDownList.
        /// </summary>
        private void gr_sua(Infragistics.Win.UltraWinGrid.UltraGrid gr)
        {
            for (int vong = 0; vong < gr.DisplayLayout.Bands[0].Columns.Count; vong++)
            {
                try
                {
                    gr.DisplayLayout.Bands[0].Columns[vong].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                    gr.DisplayLayout.Bands[0].Columns["pt_tt"].Style = ColumnStyle.DropDownList;
                    gr.DisplayLayout.Bands[0].Columns["ng_nhan"].Style = ColumnStyle.DropDown;
                    gr.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Activation.Disabled;
                    gr.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.Disabled;
                    // The permission query runs only on the pass that reaches ma_kh. Any answer
                    // other than "C" leaves the customer code visible but not editable.
                    if (gr.DisplayLayout.Bands[0].Columns[vong].Key == "ma_kh")
                    {
                        string b_gt = lenh.FQL_HOI_Q("CPN", "NBO", "M");
                        if (b_gt != "C")
                        {
                            gr.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit;
                        }
                    }
                } catch{
                }
            }
            gr.PerformAction(UltraGridAction.ExitEditMode);
        }
        /// <summary>
        /// Moves to the first column right of the active one, below b_so_cot, that is both editable
        /// and visible. Example: active column 3, column 4 hidden, column 5 disabled, column 6
        /// editable gives column 6. If no such column exists, it moves to the next row through
        /// xuong_dong on gr_lke.
        /// </summary>
        private void next_cell(Infragistics.Win.UltraWinGrid.UltraGrid gr, int b_so_cot)
        {
            string key = gr.ActiveCell.Column.Key;
            int col = gr.ActiveCell.Column.Index;
            int k1 = 0;
            for (int k = col + 1; k < b_so_cot; k++)
            {
                if (gr.DisplayLayout.Bands[0].Columns[k].CellActivation == Activation.AllowEdit)
                {
                    if (gr.DisplayLayout.Bands[0].Columns[k].Hidden == false)
                    {
                        gr.ActiveRow.Cells[k].Activate();
                        gr.PerformAction(UltraGridAction.ExitEditMode);
                        // Setting k to the bound ends the scan after the first match, and k1
                        // records that a cell was found.
                        k = b_so_cot;
                        k1 = 1;
                    }
                }
            }
            if (k1 == 0)
                xuong_dong(gr_lke);
        }
        /// <summary>
        /// Relies on the grid's own PrevCell action, so unlike next_cell it does not skip disabled
        /// or hidden columns by its own scan.
        /// </summary>
        private void prev_cell(Infragistics.Win.UltraWinGrid.UltraGrid gr, int b_so_cot)
        {
            gr.PerformAction(UltraGridAction.PrevCell);
            gr.PerformAction(UltraGridAction.ExitEditMode);
        }
        /// <summary>
        /// Advances to the next row, or appends one. b_so_id_sdbs must parse as a number, so
        /// double.Parse throws on an empty or non-numeric value.
        /// </summary>
        private void xuong_dong(Infragistics.Win.UltraWinGrid.UltraGrid gr)
        {
            // When the stored id is above 100000, no new row is made: focus returns to the so_hieu
            // control and the method exits.
            if (double.Parse(b_so_id_sdbs) > 100000)
            {
                so_hieu.Focus();
                so_hieu.SelectAll();
                return;
            }

            // Cập nhật tổng cước hiển thị
            chung_tu_tong(gr_lke);

            // Gán lại datasource để đảm bảo binding
            gr.DataSource = ultraDataSource1;

            // keep_row stays 0 when there is no active cell, because the exception is swallowed.
            int keep_row = 0;
            try { keep_row = gr.ActiveCell.Row.Index; } catch { }

            if (keep_row >= 0)
            {
                // The header controls are disabled once entry moves past a row, which keeps header
                // values fixed while items exist.
                ngay_nh.Enabled = false;
                ma_bcuoc.Enabled = false;
                tui_so.Enabled = false;
                ma_nt.Enabled = false;
                tu_dvi.Enabled = false;
                tinh_gui.Enabled = false;
            }

            if (gr.ActiveRow.HasNextSibling())
            {
                gr.PerformAction(UltraGridAction.NextRow);
            }
            // Nếu chưa có dòng tiếp theo → thêm mới
            else
            {
                // No row follows the current one, so a blank row is added to the data source. It
                // becomes rows[currentRow + 1].
                ultraDataSource1.Rows.Add();

                var rows = gr.Rows;
                int currentRow = keep_row;
                // Only columns 2 through b_so_cot - 9 are copied by position. For example, with
                // b_so_cot = 20, columns 2 to 11 are copied.
                int lastCol = b_so_cot - 9;

                for (int col = 2; col <= lastCol; col++)
                {
                    var prevCell = rows[currentRow].Cells[col];
                    rows[currentRow + 1].Cells[col].Value = prevCell.Value;
                }

                // Các cột đặc biệt
                rows[currentRow + 1].Cells["pt_tt"].Value = rows[currentRow].Cells["pt_tt"].Value;
                // pt_tt and ng_nhan are copied by key whatever their position. vung_sau is
                // cleared, and cuoc_bs and cod start at "0" on each new row.
                rows[currentRow + 1].Cells["ng_nhan"].Value = rows[currentRow].Cells["ng_nhan"].Value;
                rows[currentRow + 1].Cells["vung_sau"].Value = "";
                rows[currentRow + 1].Cells["cuoc_bs"].Value = "0";
                rows[currentRow + 1].Cells["cod"].Value = "0";

                // Cấp so_id nếu dòng mới chưa có
                if (rows[currentRow + 1].Cells["so_id"].Value.ToString() == "")
                {
                    // A new id is drawn from the shared counter only when the copied values left
                    // so_id empty.
                    rows[currentRow + 1].Cells["so_id"].Value = b_id_dong_moi++;
                }
            }

            // Đánh lại STT
            grid2.P_DAT_STT(gr_lke);

            // Chuyển đến dòng tiếp theo
            gr.Rows[keep_row + 1].Activate();
            // The new row is always reached at keep_row + 1, either by NextRow or because it was
            // just appended, and typing resumes in so_hieu.
            gr.ActiveRow.Cells["so_hieu"].Activate();
            btnchon.Visible = true;
            b_xoa_dong = "C";

            // loc_so is run on the previous row's so_hieu text and its result is written, and then
            // the cell is cleared again, so so_hieu ends empty here. A failure in either step is
            // ignored.
            if (gr.ActiveCell.Value.ToString() == "")
            {
                try
                {
                    gr.ActiveCell.Value = loc_so(gr.Rows[keep_row].Cells["so_hieu"].Text);
                    gr.ActiveCell.Value = "";
                }
                catch { }
            }

            gr.PerformAction(UltraGridAction.ExitEditMode);
        }

        /// <summary>
        /// Returns focus to column b_cot. If the active row cannot be used, for example when
        /// ActiveRow is null, it falls back to row 0.
        /// </summary>
        private void cot_act(Infragistics.Win.UltraWinGrid.UltraGrid b_gr, string b_cot)
        {
            try
            {
                b_gr.ActiveRow.Cells[b_cot].Activate();
            }
            catch
            {
                b_gr.Rows[0].Cells[b_cot].Activate();
            }
            b_gr.PerformAction(UltraGridAction.ExitEditMode);
        }

        /// <summary>
        /// Checks the bill number in column b_cot of the active row, in stages. It checks the
        /// format for some units, then duplicates within the grid, the price table, a database
        /// status lookup and a per-status action. It then copies missing fields from the row above.
        /// </summary>
        private void ktra_bp(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            string so_hieu_moi = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            string so_id_moi = gr.ActiveRow.Cells["so_id"].Text.ToString().Trim();
            // Later steps and xuong_dong read b_so_id_sdbs to tell rows with ids above 100000 from
            // the rest.
            b_so_id_sdbs = so_id_moi; // chuyển vào biến ngầm
            se.se_nsd dt_se= se.Fse_KTRA();
            // For units 610, 611, 590 and 591, numbers that start with "A" skip the format check.
            // All others must have 8 characters, and digits 2 to 7 taken mod 7 must equal the last
            // digit. For example, 123456 % 7 = 4, so X1234564 passes and X1234565 is rejected.
            if (dt_se.ma_dvi == "610" || dt_se.ma_dvi == "611" || dt_se.ma_dvi == "590" || dt_se.ma_dvi == "591")
            {
                if (so_hieu_moi.Substring(0, 1).ToUpper() == "A")
                {
                }
                else
                {
                    if (so_hieu_moi.Length != 8)
                    {
                        MessageBox.Show("lỗi:Bill không hợp lệ");
                        return;
                    }
                    try
                    {
                        int b_dt = int.Parse(so_hieu_moi.Substring(1, 6));
                        int b_bp = int.Parse(so_hieu_moi.Substring(7, 1));
                        int b_nhay = b_dt % 7;
                        if (b_nhay != b_bp)
                        {
                            MessageBox.Show("lỗi:Bill không hợp lệ");
                            return;
                        }
                    }
                    catch (Exception ex)
                    {
                        // A parse failure only shows the exception message. Checking then goes on,
                        // because this path has no return.
                        MessageBox.Show(ex.Message);
                    }

                }
            }
            // For unit 440, the first four characters are removed before the checks below.
            if (dt_se.ma_dvi == "440")
                so_hieu_moi = so_hieu_moi.Substring(4);

            if (so_hieu_moi == "")
            {
                // An empty number either stops here or, when chk_bill_td is checked, simply moves
                // on to the next cell.
                if (chk_bill_td.Checked != true)
                    return;
                else
                    next_cell(gr_lke, b_so_cot);
            }
            else
            {
                //kiểm tra xem trùng so_hieu trong giao dich không
                int so_trung = 0;
                // The count includes the active row itself, so any value above 1 means another row
                // already holds this number. The cell is then cleared and checking stops.
                for (int k = 0; k < gr.Rows.Count; k++)
                {
                    if (gr.Rows[k].Cells[b_cot].Text.ToString() == so_hieu_moi)
                    {
                        so_trung++;
                    }
                }
                if (so_trung > 1)
                {
                    MessageBox.Show("Trùng số hiệu");
                    int hang_chon_xoa = gr.ActiveRow.Index;
                    gr.Rows[hang_chon_xoa].Cells[b_cot].Value = "";
                    return;
                }

                try
                {
                    // A null SelectedValue throws on ToString and lands in the catch. The catch
                    // accepts the missing price table only when the khai_thac check returns "C".
                    if (ma_bcuoc.SelectedValue.ToString() == "")
                    {
                        MessageBox.Show("Lỗi: chưa chọn bảng cước");
                        return;
                    }
                }
                catch
                {
                    if (lenh.FQL_KTRA("khai_thac") != "C")
                    {
                        MessageBox.Show("Lỗi: chưa chọn tuyến phát");
                        return;
                    }
                }
                String b_ngay1 = "";
                b_ngay1 = chuyen.CNG_CSO(ngay_nh.Text);
                Object[] b_gtriu = new Object[] { so_hieu_moi, b_ngay1 };
                String b_kt = "1";
                String dr = "";
                String ds = "0";
                // b_kt starts at "1", so rows that skip the database lookup are treated as valid
                // and go on to next_cell.
                dr = gr_lke.ActiveRow.Cells["ma_kh"].Value.ToString();

                String dt = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                // The database is asked only when the row has no so_id, an so_id below 100000, or
                // no customer code. The || evaluates double.Parse(dt) only when dt is not empty.
                if ((dt == "" || (double.Parse(dt) < 100000)) || dr == "")

                {
                    DataTable kt = dbsql.Fdt_LKE(b_gtriu, "CPN_KTRA_BP_1");
                    // Column 0 of the first result row is the status that the switch below acts
                    // on, and column 1 is a customer code.
                    b_kt = kt.Rows[0][0].ToString();
                    dr = kt.Rows[0][1].ToString();
                    if (dt_se.ma_dvi == "802" || dt_se.ma_dvi == "803" || dt_se.ma_dvi == "804" || dt_se.ma_dvi == "808")
                    {
                        // For units 802, 803, 804 and 808, a third result column of "1" marks the
                        // bill as used ("0") on rows whose id is below 100000.
                        ds = kt.Rows[0][2].ToString();
                        if (double.Parse(b_so_id_sdbs) < 100000 & ds == "1")
                            b_kt = "0";
                    }
                    else
                    {
                        // For other units, a row id above 100000 turns any status except "4" into
                        // "1". A missing customer code on such a row also forces "1".
                        if (double.Parse(dt) > 100000)
                        {
                            if (b_kt != "4")
                                b_kt = "1";
                        }
                        if (double.Parse(b_so_id_sdbs) > 100000)
                        {
                            if (dr == "")
                                b_kt = "1";
                        }
                    }

                }
                // When b_nhap_kh is "C", the customer chosen in ten_ctu overrides any code the
                // lookup found.
                if (b_nhap_kh == "C")
                    gr_lke.ActiveRow.Cells["ma_kh"].Value = ten_ctu.SelectedRow.Cells["ma"].Text;
                // "0" and "5" show an error and keep the cursor in the bill column, and "1" and
                // "2" move on. An unlisted status does nothing, so the cursor stays put.
                switch (b_kt)
                {
                    case "0":
                        MessageBox.Show("Lỗi: Số bill đã sử dụng");
                        cot_act(gr_lke, b_cot);
                        break;
                    case "1":
                        next_cell(gr_lke, b_so_cot);
                        break;
                    case "2":
                        next_cell(gr_lke, b_so_cot);
                        break;
                    case "3":
                        // Status "3" is accepted only for units 802, 803, 804 and 550, with ma_kh
                        // cleared. Other units get an error.
                        if (dt_se.ma_dvi == "802" || dt_se.ma_dvi == "803" || dt_se.ma_dvi == "804" || dt_se.ma_dvi == "550")
                        { 

                            gr_lke.ActiveRow.Cells["ma_kh"].Value = "";
                            next_cell(gr_lke, b_so_cot);
                        }
                        else
                        {
                            MessageBox.Show("Lỗi: Chưa giao khách hàng");
                            cot_act(gr_lke, b_cot);
                        }
                        break;
                    // Status "4" writes the looked-up customer code. For the listed units it also
                    // locks the ma_kh column, colours it black on white even while disabled, and
                    // adds the customer name from se.b_dt_ma_kh in front of ten_huyen.
                    case "4":
                        gr_lke.ActiveRow.Cells["ma_kh"].Value = dr;
                        if (dt_se.ma_dvi == "250" || dt_se.ma_dvi == "251" || dt_se.ma_dvi == "252" || dt_se.ma_dvi == "253" || dt_se.ma_dvi == "254" || dt_se.ma_dvi == "255" || dt_se.ma_dvi == "610" || dt_se.ma_dvi == "611" || dt_se.ma_dvi == "590" || dt_se.ma_dvi == "591")
                        {
                            ma_kh.Checked = false;
                            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                            int b_vt = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", dr);

                                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.ForeColor = Color.Black;
                                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.BackColor = Color.White;
                                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.ForeColorDisabled = Color.Black;
                                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.BackColorDisabled = Color.White;
                            ten_huyen.Text = se.b_dt_ma_kh.Rows[b_vt]["ten"].ToString() + " : " + ten_huyen.Text;
                        }
                        next_cell(gr_lke, b_so_cot);
                        break;
                    case "5":
                        MessageBox.Show("Loi: Bill khong hop le");
                        cot_act(gr_lke, b_cot);
                        break;
                }

                // For unit 440, the full untrimmed cell text is looked up again, and the first
                // detail row fills the active row's fields. ma_tinh maps to tinh. A failure
                // part-way keeps the fields already written.
                if (dt_se.ma_dvi == "440")
                {
                    String b_ma = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
                    Object[] b_gtriu1 = new Object[] { b_ma };
                    System.Data.DataTable kt1 = dbsql.Fdt_LKE(b_gtriu1, "CPN_BP_CTIET_BILL_KH");
                    if (kt1.Rows.Count > 0)
                    {
                        int k1 = gr_lke.ActiveRow.Index;
                        try
                        {
                            gr_lke.Rows[k1].Cells["pt_tt"].Value = kt1.Rows[0]["pt_tt"];
                            gr_lke.Rows[k1].Cells["ma_kh"].Value = kt1.Rows[0]["ma_kh"];
                            gr_lke.Rows[k1].Cells["tinh"].Value = kt1.Rows[0]["ma_tinh"];
                            gr_lke.Rows[k1].Cells["loai_bp"].Value = kt1.Rows[0]["loai_bp"];
                            gr_lke.Rows[k1].Cells["phong"].Value = kt1.Rows[0]["phong"];
                            gr_lke.Rows[k1].Cells["ten_kh"].Value = kt1.Rows[0]["ten_kh"];
                            gr_lke.Rows[k1].Cells["vung_sau"].Value = kt1.Rows[0]["vung_sau"];
                            gr_lke.Rows[k1].Cells["dchi"].Value = kt1.Rows[0]["dchi"];
                            gr_lke.Rows[k1].Cells["huyen"].Value = kt1.Rows[0]["huyen"];
                            gr_lke.Rows[k1].Cells["cod"].Value = kt1.Rows[0]["cod"];
                        }
                        catch
                        {
                        }
                    }
                }


                // ActiveRow is read again after the switch. If next_cell moved into a new row
                // through xuong_dong, this fill-down applies to that row. Row 0 has no row above
                // and is skipped.
                if (b_so_id_sdbs != "0")
                {
                    int hang = gr.ActiveRow.Index;
                    if (hang > 0)
                    {
                        if (gr.Rows[hang].Cells["pt_tt"].Value.ToString() == "")
                        {
                            gr.Rows[hang].Cells["pt_tt"].Value = gr.Rows[hang - 1].Cells["pt_tt"].Value;
                        }
                        if (gr.Rows[hang].Cells["ng_nhan"].Value.ToString() == "")
                        {
                            gr.Rows[hang].Cells["ng_nhan"].Value = gr.Rows[hang - 1].Cells["ng_nhan"].Value;
                        }
                        // A weight equal to "0.000000" counts as empty, but units 740, 741 and 743
                        // never copy the weight down.
                        if (gr.Rows[hang].Cells["kluong"].Value.ToString() == "0.000000")
                        {
                            if (dt_se.ma_dvi != "740" & dt_se.ma_dvi != "741" & dt_se.ma_dvi != "743")
                            {
                                gr.Rows[hang].Cells["kluong"].Value = gr.Rows[hang - 1].Cells["kluong"].Value;
                            }
                        }
                        if (gr.Rows[hang].Cells["ma_kh"].Value.ToString() == "")
                        {
                            gr.Rows[hang].Cells["ma_kh"].Value = gr.Rows[hang - 1].Cells["ma_kh"].Value;
                        }
                        if (gr.Rows[hang].Cells["tinh"].Value.ToString() == "")
                        {
                            gr.Rows[hang].Cells["tinh"].Value = gr.Rows[hang - 1].Cells["tinh"].Value;
                        }
                        if (gr.Rows[hang].Cells["loai_bp"].Value.ToString() == "")
                        {
                            gr.Rows[hang].Cells["loai_bp"].Value = gr.Rows[hang - 1].Cells["loai_bp"].Value;
                        }
                        // For units 120 and 550, an empty or "0" bill_dtac takes the row's own
                        // so_hieu.
                        if (dt_se.ma_dvi == "120" || dt_se.ma_dvi == "550")
                        {
                            if (gr.Rows[hang].Cells["bill_dtac"].Value.ToString() == "" || gr.Rows[hang].Cells["bill_dtac"].Value.ToString()=="0")
                            {
                                gr.Rows[hang].Cells["bill_dtac"].Value = gr.Rows[hang].Cells["so_hieu"].Value.ToString();
                            }
                        }
                    }
                }
            }
            // This reset is reached only on paths without an early return, so b_so_id_sdbs keeps
            // the row id after an error.
            if (b_chuyen_hang == "1")
            {
                b_so_id_sdbs = "0";
            }
        }
        /// <summary>
        /// Reads a customer code from column b_cot. It loads that customer's phong list into
        /// dr_phong, sets the VAT checkbox, fills ng_nhan, ten_kh and ten_huyen, and then moves on.
        /// </summary>
        private void ktra_kh(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            se.se_nsd dt_se= se.Fse_KTRA();
            String b_ma = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            // For unit 190, the typed value is a ten_tat and is replaced by the matching customer
            // ma.
            if (dt_se.ma_dvi == "190")
                b_ma = se.b_dt_ma_kh.Rows[bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ten_tat", b_ma)]["ma"].ToString();
                
            // Anything from the first "-" on is removed. For example, "KH01-ABC" becomes "KH01",
            // which is also written back to ma_kh and b_ma_kh_spx.
            if (b_ma.IndexOf("-") != -1)
            {
                b_ma = b_ma.Substring(0, b_ma.IndexOf("-"));
                gr_lke.ActiveRow.Cells["ma_kh"].Value = b_ma;
                b_ma_kh_spx = b_ma;
            }
            String so_hieu = gr.ActiveRow.Cells["so_hieu"].Text.ToString().Trim();
            String so_id = gr.ActiveRow.Cells["so_id"].Text.ToString().Trim();
            Object[] b_gtriu1 = new Object[] { b_ma };
            
            // The customer's phong rows are filtered, and ma_kh is dropped from that copy before
            // it is bound. The drop-down shows ma and returns ten.
            DataTable dt1 = bang.Fdt_LOC(se.b_dt_phong_kh, "ma_kh", b_ma);
            bang.P_BO_COT(ref dt1, "ma_kh");
            dr_phong.DataSource = dt1;
            dr_phong.DisplayMember = "ma";
            dr_phong.ValueMember = "ten";
            DataTable dt = bang.Fdt_LOC(se.b_dt_ma_kh, "ma", b_ma);

            string b_vat = lenh.FHOI_THAMSO("ktra_vat", b_ma);
            if (b_vat == "C") 
            {
                chk_vat.Checked = true;
            }
            else
            {
                chk_vat.Checked = false;
            }
            try
            {
                // ng_nhan is replaced only when the customer has a non-empty giaonhan. When no
                // customer row is found, the exception is ignored.
                if (dt.Rows[0]["giaonhan"].ToString().Trim() != "")
                    gr.ActiveRow.Cells["ng_nhan"].Value = dt.Rows[0]["giaonhan"].ToString();
                
            }
            catch
            {
            }
            try
            {
                // ten_kh is left untouched when b_kieu_cty is 740 or 200.
                if (b_kieu_cty == "740" || b_kieu_cty=="200")
                { }
                else
                { 
                    gr.ActiveRow.Cells["ten_kh"].Value = dt.Rows[0]["ten"].ToString();
                }
                if (dt_se.ma_dvi == "190")
                {
                    gr.ActiveRow.Cells["phong"].Value = dt.Rows[0]["ten"].ToString();
                }
                ten_huyen.Text = dt.Rows[0]["ten"].ToString();
                // next_cell runs inside the try, so an exception from it also reaches the catch
                // below, just like an unknown code that leaves dt empty.
                next_cell(gr, b_so_cot);
            }
            catch (Exception)
            {
                // For unit 210, a failed lookup sends the cursor to tinh. For other units the
                // cursor stays in the code column.
                if (dt_se.ma_dvi == "210")
                {
                    gr_lke.ActiveRow.Cells["tinh"].Activate();
                    gr_lke.PerformAction(UltraGridAction.ExitEditMode);
                }
                else
                {
                }
            }
        }
    }
}
