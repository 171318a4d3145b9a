/*
 * Drives row-by-row entry of shipment records in the gr_lke grid, which is bound to
 * ultraDataSource1. gr_nhap, gr_sua and gr_xem set which columns can be edited. next_cell moves
 * focus to the next editable, visible column and calls xuong_dong once the row has none left;
 * xuong_dong then moves down or appends a row seeded from the current one. ktra_bp, ktra_kh and
 * ktra_ttoan check the value just typed into the active cell and then call next_cell. Form fields
 * carry state between these calls: ktra_bp stores the row's so_id in b_so_id_sdbs, which
 * xuong_dong reads next, and b_id_dong_moi supplies a fresh so_id for each row added.
 */
namespace QuameFen.Forms.GD
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinDataSource;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinMaskedEdit;
    using CrystalDecisions.Shared;
    using DevComponents.DotNetBar.Controls;
    using Infragistics.Win.Misc;
    using System.Management;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Windows.Forms;
    using Cthuvien;
    using System.Diagnostics.Eventing.Reader;

    public partial class giao_dich_300_moi : Cthuvien.fnhap
    {
        /// <summary>
        /// With b_sua equal to 2, each pass of the loop empties the data source, adds one blank
        /// row, rebinds the grid and makes b_col editable. The grid therefore ends with a single
        /// empty row, and no other column's activation is changed. With any other b_sua, every
        /// column in band 0 is disabled, which makes the grid read-only.
        /// </summary>
        private void gr_xem(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_col)
        {
            //bat dau xem
            for (int ii = 0; ii < gr.DisplayLayout.Bands[0].Columns.Count; ii++)
            {
                if (b_sua == 2)
                {
                    ultraDataSource1.Rows.Clear();
                    ultraDataSource1.Rows.Add();
                    gr.DataSource = ultraDataSource1;
                    gr.DisplayLayout.Bands[0].Columns[b_col].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                    gr.PerformAction(UltraGridAction.ExitEditMode);
                }
                else
                    gr.DisplayLayout.Bands[0].Columns[ii].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            }
            //ket thuc xem
        }

        /// <summary>
        /// Prepares the grid for a new entry. All columns are enabled first, and the grid is then
        /// reset to exactly one row so that Rows[0] is the new record. That row gets its defaults,
        /// and after that the computed and looked-up columns are locked. The locking must come
        /// last, because the loop at the top re-enables everything.
        /// </summary>
        private void gr_nhap(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_col)
        {
            //bat dau nhap
            Cthuvien.se.se_nsd b_dt = Cthuvien.se.Fse_KTRA();
            for (int ii = 0; ii < gr.DisplayLayout.Bands[0].Columns.Count; ii++)
            {
                gr.DisplayLayout.Bands[0].Columns[ii].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            }
            // If either dropdown column does not exist in the layout, the exception is ignored and
            // only the style change is lost.
            try
            {
                gr.DisplayLayout.Bands[0].Columns["pt_tt"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                gr.DisplayLayout.Bands[0].Columns["ng_nhan"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            }
            catch
            {

            }

            // Clearing before adding guarantees the bound grid holds one row, so Rows[0] and
            // ActiveRow below refer to it.
            ultraDataSource1.Rows.Clear(); ultraDataSource1.Rows.Add();
            gr.DataSource = ultraDataSource1;
            gr.Rows[0].Cells[b_col].Activate();
            // so_id takes the current counter value and the counter then moves up by one, so each
            // row created in this form gets a different id. xuong_dong draws from the same
            // counter.
            gr.ActiveRow.Cells["so_id"].Value = b_id_dong_moi; b_id_dong_moi++;

            gr.ActiveRow.Cells["loai_bp"].Value = "1";
            gr.ActiveRow.Cells["huyen"].Value = "0";
            gr.ActiveRow.Cells["pt_tt"].Value = "C";
            gr.ActiveRow.Cells["stt"].Value = "1";
            gr.DisplayLayout.Bands[0].Columns["dien_thoai"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            gr.DisplayLayout.Bands[0].Columns["quan_huyen"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            chon_cot(bill_dtac, gr_lke);chon_cot(loai_bp, gr_lke);chon_cot(ma_kh, gr_lke);
            chon_cot(phong, gr_lke); chon_cot(tinh, gr_lke);chon_cot(dchi, gr_lke);
            chon_cot(huyen, gr_lke);chon_cot(kluong, gr_lke);
            chon_cot(vung_sau, gr_lke);chon_cot(ghi_chu, gr_lke);
            chon_cot(pt_tt, gr_lke);
            // Editing ends before the columns below are disabled, so the active cell is left
            // selected rather than open in an editor.
            gr.PerformAction(UltraGridAction.ExitEditMode);
            gr.DisplayLayout.Bands[0].Columns["tong_cuoc"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["dthu"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["phong"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["ten_kh"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;

            gr.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
        }

        /// <summary>
        /// Unlocks every column for editing an existing record, then locks p_phi and vat again. The
        /// named-column statements run inside the loop, so they are reapplied on each pass. If any
        /// of them throws, the rest of that pass is skipped, but column ii has already been set to
        /// AllowEdit.
        /// </summary>
        private void gr_sua(Infragistics.Win.UltraWinGrid.UltraGrid gr)
        {
            for (int ii = 0; ii < gr.DisplayLayout.Bands[0].Columns.Count; ii++)
            {
                try
                {
                    gr.DisplayLayout.Bands[0].Columns[ii].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                    gr.DisplayLayout.Bands[0].Columns["pt_tt"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                    gr.DisplayLayout.Bands[0].Columns["ng_nhan"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                    gr.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                    gr.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                    if (((Infragistics.Win.UltraWinGrid.UltraGridBase)gr).DisplayLayout.Bands[0].Columns[ii].Key == "ma_kh")
                    {
                        // ma_kh stays editable only when the FQL_HOI_Q query returns "C". For any
                        // other answer the column becomes NoEdit.
                        if (Cthuvien.lenh.FQL_HOI_Q("CPN", "NBO", "M") != "C")
                        {
                            gr.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                        }
                    }
                }
                catch { }
            }
            gr.PerformAction(UltraGridAction.ExitEditMode);
        }

        /// <summary>
        /// Scans the columns after the active one, up to but not including index b_so_cot, and
        /// activates the first one that is both AllowEdit and not hidden. Example: the active cell
        /// is at index 3, column 4 is disabled, column 5 is hidden and column 6 is editable, so
        /// column 6 is activated. Setting ii to b_so_cot stops the loop after the first match.
        /// </summary>
        private void next_cell(Infragistics.Win.UltraWinGrid.UltraGrid gr, int b_so_cot)
        {
            string b_cot = gr.ActiveCell.Column.Key;
            int id = gr.ActiveCell.Column.Index;
            int dem = 0;
            for (int ii = id + 1; ii < b_so_cot; ii++)
            {
                if (gr.DisplayLayout.Bands[0].Columns[ii].CellActivation == Activation.AllowEdit)
                {
                    if (!gr.DisplayLayout.Bands[0].Columns[ii].Hidden)
                    {
                        gr.ActiveRow.Cells[ii].Activate(); gr.PerformAction(UltraGridAction.ExitEditMode);
                        ii = b_so_cot; dem = 1;
                    }
                }
            }
            // No editable column remains to the right, so control passes to xuong_dong. That call
            // always targets gr_lke, whatever grid was passed in.
            if (dem == 0)
                xuong_dong(gr_lke);
        }

        /// <summary>
        /// Moves to the cell in the row above by means of AboveCell; b_so_cot is not used.
        /// </summary>
        private void prev_cell(Infragistics.Win.UltraWinGrid.UltraGrid gr, int b_so_cot)
        {
            gr.PerformAction(UltraGridAction.AboveCell); gr.PerformAction(UltraGridAction.ExitEditMode);
        }

        /// <summary>
        /// Ends work on the current row. When the last so_id checked by ktra_bp is above 100000,
        /// focus goes to the so_hieu box and the grid is left as it is. double.Parse throws if
        /// b_so_id_sdbs is not numeric. Otherwise the totals are refreshed, the header controls are
        /// frozen, and focus goes to the so_hieu cell of the next row, which is created first when
        /// the current row is the last one.
        /// </summary>
        private void xuong_dong(Infragistics.Win.UltraWinGrid.UltraGrid gr)
        {
            if(double.Parse(b_so_id_sdbs) > 100000)
            {
                so_hieu.Focus();so_hieu.SelectAll();
            }
            else
            {
                chung_tu_tong(gr_lke);
                gr.DataSource = ultraDataSource1;
                // x stays 0 when there is no active cell, because the exception from reading its
                // row is swallowed. Rows 0 and 1 are then used as source and target.
                int x = 0;
                try
                {
                    x = gr.ActiveCell.Row.Index;
                }
                catch
                {
                }
                
                if (x >= 0)
                {
                    // After the first row has been entered, the date, rate table, bag, currency
                    // and origin controls are disabled, so every row shares the same header
                    // values.
                    ngay_nh.Enabled = false; ma_bcuoc.Enabled = false; tui_so.Enabled = false; ma_nt.Enabled = false;
                    tu_dvi.Enabled = false; tinh_gui.Enabled = false;
                    
                }
                if (gr.ActiveRow.HasNextSibling())
                {
                    gr.PerformAction(UltraGridAction.BelowRow);
                }
                else if (!gr.ActiveRow.HasNextSibling())
                {
                    ultraDataSource1.Rows.Add();
                    // Copies the cells at indices 2 through b_so_cot − 9, inclusive, from the
                    // current row to the new one. For example, with b_so_cot = 30 it copies
                    // indices 2 to 21. With b_so_cot below 11 the loop copies nothing, so the
                    // layout of those columns decides what is inherited.
                    for (int ii = 2; ii <= b_so_cot - 9; ii++)
                    {
                        gr.Rows[x + 1].Cells[ii].Value = gr.Rows[x].Cells[ii].Value;
                    }
                    // pt_tt and ng_nhan are copied by name whatever their index, while the
                    // surcharge, COD and vung_sau values are reset, so the new row does not take
                    // them over.
                    gr.Rows[x + 1].Cells["pt_tt"].Value = gr.Rows[x].Cells["pt_tt"].Value;
                    gr.Rows[x + 1].Cells["ng_nhan"].Value = gr.Rows[x].Cells["ng_nhan"].Value;
                    gr.Rows[x + 1].Cells["vung_sau"].Value = "";
                    gr.Rows[x + 1].Cells["cuoc_bs"].Value = "0";
                    gr.Rows[x + 1].Cells["cod"].Value = "0";
                    // so_id is assigned only when the copied value is empty, so an id that is
                    // already there is kept.
                    if (gr.Rows[x + 1].Cells["so_id"].Value.ToString() == "")
                    {
                        gr.Rows[x + 1].Cells["so_id"].Value = b_id_dong_moi; b_id_dong_moi++;
                    }
                }
                // Row numbering is redone after a row may have been added, and only then is row x
                // + 1 activated.
                grid2.P_DAT_STT(gr_lke);
                gr.Rows[x + 1].Activate();
                gr.ActiveRow.Cells["so_hieu"].Activate();
                btnchon.Visible = true; b_xoa_dong = "C";
                // loc_so is run on the previous row's so_hieu text, and any exception from it is
                // swallowed. The cell is then set back to an empty string.
                if (gr.ActiveCell.Value.ToString() == "")
                {
                    try
                    {
                        gr.ActiveCell.Value = loc_so(gr.Rows[x].Cells["so_hieu"].Text);
                        gr.ActiveCell.Value = "";
                    }
                    catch
                    {
                    }
                }
                gr.PerformAction(UltraGridAction.ExitEditMode);
            }
        }

        /// <summary>
        /// Puts focus back on column b_cot. When there is no active row, reading its cells throws,
        /// and the first row's cell is used instead.
        /// </summary>
        private void cot_act(Infragistics.Win.UltraWinGrid.UltraGrid b_gr, string b_cot)
        {
            try { b_gr.ActiveRow.Cells[b_cot].Activate(); }
            catch { b_gr.Rows[0].Cells[b_cot].Activate(); }
            b_gr.PerformAction(UltraGridAction.ExitEditMode);
        }

        /// <summary>
        /// Checks the bill number in b_cot for the active row and then decides where focus goes. It
        /// also stores the row's so_id in b_so_id_sdbs; xuong_dong reads that field, and the copy
        /// step at the end of this method depends on it.
        /// </summary>
        private void ktra_bp(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            string b_gt = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            string b_so_id = gr.ActiveRow.Cells["so_id"].Text.ToString().Trim(); b_so_id_sdbs = b_so_id;
            Cthuvien.se.se_nsd b_dt = Cthuvien.se.Fse_KTRA();

            // For these ma_dvi values, a non-empty bill that does not start with "A" must be 8
            // characters long. The six digits at positions 1–6, taken modulo 7, must equal the
            // digit at position 7. Example: "X1234564" passes because 123456 % 7 = 4. "X1234565"
            // is rejected.
            if (b_dt.ma_dvi == "610" || b_dt.ma_dvi == "611" || b_dt.ma_dvi == "590" || b_dt.ma_dvi == "591")
            {
                if (b_gt == "" || b_gt.Substring(0, 1).ToUpper() == "A")
                { }
                else
                {
                    if (b_gt.Length != 8)
                    {
                        MessageBox.Show("lỗi:Bill không hợp lệ"); return;
                    }
                    try
                    {
                        int so_bc = int.Parse(b_gt.Substring(1, 6));
                        int so_bp = int.Parse(b_gt.Substring(7, 1));

                        int rt = so_bc % 7;

                        if (rt != so_bp)
                        {
                            MessageBox.Show("lỗi:Bill không hợp lệ"); return;
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }

                }

            }

            // An empty bill moves on only when chk_bill_td is checked. Otherwise focus stays in
            // the cell.
            if (b_gt == "")
            {
                if (chk_bill_td.Checked == true)
                {
                    next_cell(gr_lke, b_so_cot);
                }
                else return;
            }
            else
            {
                //bat dau kiem tra

                //kiem tra trung bill trong gr
                int dem = 0;
                // The count includes the active row itself, so a value greater than 1 means
                // another row already holds the same bill. The active cell is then cleared.
                for (int i = 0; i < gr.Rows.Count; i++)
                {
                    if (gr.Rows[i].Cells[b_cot].Text.ToString() == b_gt)
                    {
                        dem++;
                    }
                }
                if (dem > 1)
                {
                    MessageBox.Show("Trùng số hiệu");
                    int b_id = gr.ActiveRow.Index;
                    gr.Rows[b_id].Cells[b_cot].Value = "";
                    return;
                }

                // An empty rate-table selection stops the check. When SelectedValue is null,
                // ToString throws, and the catch stops the check only if FQL_KTRA("khai_thac")
                // does not return "C".
                try { if (ma_bcuoc.SelectedValue.ToString() == "") { MessageBox.Show("Lỗi: chưa chọn bảng cước"); return; } }
                catch
                {
                    if (lenh.FQL_KTRA("khai_thac") != "C") { MessageBox.Show("Lỗi: chưa chọn tuyến phát"); return; }
                }

                string b_ngay_ql = "";
                b_ngay_ql = chuyen.CNG_CSO(ngay_nh.Text);
                object[] pas = new object[] { b_gt, b_ngay_ql };
                // b_kq defaults to "1", which means accept. The CPN_KTRA_BP_1 lookup runs only
                // when the row has no so_id, an so_id below 100000, or no customer code. A row
                // with a larger so_id and a customer code is accepted without it.
                string b_kq = "1";
                string b_ma_kh = "";
                b_ma_kh = ((Infragistics.Win.UltraWinGrid.UltraGridBase)gr_lke).ActiveRow.Cells["ma_kh"].Value.ToString();
                string b_so_id3 =  ((Infragistics.Win.UltraWinGrid.UltraGridBase)gr_lke).ActiveRow.Cells["so_id"].Value.ToString();
                if(b_so_id3 == "" || double.Parse(b_so_id3) < 100000 || b_ma_kh == "")
                {
                    DataTable dt = dbsql.Fdt_LKE(pas, "CPN_KTRA_BP_1");

                    // Column 0 of the first result row is the status code that the switch handles,
                    // and column 1 is a customer code. An empty result makes Rows[0] throw.
                    b_kq = dt.Rows[0][0].ToString(); b_ma_kh = dt.Rows[0][1].ToString();

                    // When the stored so_id is above 100000, the status from the lookup is
                    // replaced by "1".
                    if (double.Parse(b_so_id_sdbs) > 100000) b_kq = "1";
                }
                
                // With b_nhap_kh set to "C", ma_kh is overwritten by the selected entry of ten_ctu
                // before the status is handled.
                if(b_nhap_kh == "C") ((Infragistics.Win.UltraWinGrid.UltraGridBase)gr_lke).ActiveRow.Cells["ma_kh"].Value = ten_ctu.SelectedRow.Cells["ma"].Text;
                // Statuses "0", "3" and "5" show an error and return focus to the bill cell.
                // Statuses "1", "2" and "4" advance. Any other value does neither.
                switch (b_kq)
                {
                    case "0":
                        {
                            MessageBox.Show("Lỗi: Số bill đã sử dụng"); cot_act(gr_lke, b_cot);
                            break;
                        }
                    case "1":
                        {
                            next_cell(gr_lke, b_so_cot);
                            break;
                        }

                    case "2":
                        {
                            next_cell(gr_lke, b_so_cot);

                            break;
                        }
                    case "3":
                        {
                            MessageBox.Show("Lỗi: Chưa giao khách hàng"); cot_act(gr_lke, b_cot);
                            break;
                        }
                    // Status "4" writes the customer code returned by the lookup into the row. For
                    // the listed ma_dvi values it also locks the ma_kh column with black-on-white
                    // styling that stays the same when disabled, and puts that customer's name in
                    // front of ten_huyen.
                    case "4":
                        {
                            ((Infragistics.Win.UltraWinGrid.UltraGridBase)gr_lke).ActiveRow.Cells["ma_kh"].Value = b_ma_kh;
                            if (b_dt.ma_dvi == "250" || b_dt.ma_dvi =="251" || b_dt.ma_dvi == "252" || 
                                b_dt.ma_dvi == "253" || b_dt.ma_dvi == "254" || b_dt.ma_dvi =="255" ||
                                b_dt.ma_dvi == "610" || b_dt.ma_dvi == "611" || b_dt.ma_dvi == "590" ||
                                b_dt.ma_dvi == "591")
                            {
                                ma_kh.Checked = false;
                                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                                int b_dong = bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ma", b_ma_kh);
                                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.ForeColor = Color.Black;
                                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.BackColor = Color.White;

                                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.ForeColorDisabled = Color.Black;
                                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.BackColorDisabled = Color.White;
                                ten_huyen.Text = Cthuvien.se.b_dt_ma_kh.Rows[b_dong]["ten"].ToString() + " : " + ten_huyen.Text;
                            }
                            next_cell(gr_lke, b_so_cot);
                            break;
                        }
                    case "5":
                        {
                            MessageBox.Show("Loi: Bill khong hop le"); cot_act(gr_lke, b_cot);

                            break;
                        }
                }
                //ket thuc kiem tra

                if (b_so_id_sdbs != "0")
                {
                    // next_cell may have reached xuong_dong and activated another row, so
                    // ActiveRow here is the row that holds focus after the switch. Blank fields in
                    // that row are filled from the row above it. The first row has no row above
                    // and is skipped.
                    int b_dong = ((Infragistics.Win.UltraWinGrid.UltraGridBase)gr).ActiveRow.Index;
                    if (b_dong > 0)
                    {
                        if (((Infragistics.Win.UltraWinGrid.UltraGridBase)gr).Rows[b_dong].Cells["pt_tt"].Value.ToString() == "")
                        {
                            ((Infragistics.Win.UltraWinGrid.UltraGridBase)gr).Rows[b_dong].Cells["pt_tt"].Value = ((Infragistics.Win.UltraWinGrid.UltraGridBase)gr).Rows[b_dong - 1].Cells["pt_tt"].Value;
                        }
                        if (((Infragistics.Win.UltraWinGrid.UltraGridBase)gr).Rows[b_dong].Cells["ng_nhan"].Value.ToString() == "")
                        {
                            ((Infragistics.Win.UltraWinGrid.UltraGridBase)gr).Rows[b_dong].Cells["ng_nhan"].Value = ((Infragistics.Win.UltraWinGrid.UltraGridBase)gr).Rows[b_dong - 1].Cells["ng_nhan"].Value;
                        }
                        // Weights are compared with the text "0.000000", and they are inherited
                        // only when ma_dvi is not 740, 741 or 743.
                        if (((Infragistics.Win.UltraWinGrid.UltraGridBase)gr).Rows[b_dong].Cells["kluong_qd"].Value.ToString() == "0.000000")
                        {

                            if (b_dt.ma_dvi != "740" & b_dt.ma_dvi != "741" & b_dt.ma_dvi != "743")
                            {
                                ((Infragistics.Win.UltraWinGrid.UltraGridBase)gr).Rows[b_dong].Cells["kluong_qd"].Value = ((Infragistics.Win.UltraWinGrid.UltraGridBase)gr).Rows[b_dong - 1].Cells["kluong_qd"].Value;
                            }
                        }
                        if (((Infragistics.Win.UltraWinGrid.UltraGridBase)gr).Rows[b_dong].Cells["kluong"].Value.ToString() == "0.000000")
                        {
                            if (b_dt.ma_dvi != "740" & b_dt.ma_dvi != "741" & b_dt.ma_dvi != "743")
                            {
                                ((Infragistics.Win.UltraWinGrid.UltraGridBase)gr).Rows[b_dong].Cells["kluong"].Value = ((Infragistics.Win.UltraWinGrid.UltraGridBase)gr).Rows[b_dong - 1].Cells["kluong"].Value;
                            }
                        }
                        if (((Infragistics.Win.UltraWinGrid.UltraGridBase)gr).Rows[b_dong].Cells["ma_kh"].Value.ToString() == "")
                        {
                            ((Infragistics.Win.UltraWinGrid.UltraGridBase)gr).Rows[b_dong].Cells["ma_kh"].Value = ((Infragistics.Win.UltraWinGrid.UltraGridBase)gr).Rows[b_dong - 1].Cells["ma_kh"].Value;
                        }
                        if (((Infragistics.Win.UltraWinGrid.UltraGridBase)gr).Rows[b_dong].Cells["tinh"].Value.ToString() == "")
                        {
                            ((Infragistics.Win.UltraWinGrid.UltraGridBase)gr).Rows[b_dong].Cells["tinh"].Value = ((Infragistics.Win.UltraWinGrid.UltraGridBase)gr).Rows[b_dong - 1].Cells["tinh"].Value;
                        }
                        if (((Infragistics.Win.UltraWinGrid.UltraGridBase)gr).Rows[b_dong].Cells["loai_bp"].Value.ToString() == "")
                        {
                            ((Infragistics.Win.UltraWinGrid.UltraGridBase)gr).Rows[b_dong].Cells["loai_bp"].Value = ((Infragistics.Win.UltraWinGrid.UltraGridBase)gr).Rows[b_dong - 1].Cells["loai_bp"].Value;
                        }
                    }
                }
            }
            // Resetting to "0" turns off the fill step above on the next call, and it also means
            // xuong_dong's test against 100000 fails.
            if (b_chuyen_hang == "1")
            {
                b_so_id_sdbs = "0";
            }
        }
        /// <summary>
        /// Resolves the customer code typed into b_cot, loads that customer's rooms into dr_phong
        /// and the VAT flag into chk_vat, and fills in the name-related cells. When the code is not
        /// found in Cthuvien.se.b_dt_ma_kh, reading Rows[0] throws inside the second try, so
        /// next_cell is skipped and focus stays put. For ma_dvi 210 the tinh cell is activated
        /// instead.
        /// </summary>
        private void ktra_kh(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            Cthuvien.se.se_nsd b_dt = Cthuvien.se.Fse_KTRA();
            string b_gt = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            // For ma_dvi 190 the typed text is looked up in the ten_tat column and replaced by
            // that row's ma.
            if (b_dt.ma_dvi == "190")
            {
                b_gt = Cthuvien.se.b_dt_ma_kh.Rows[bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ten_tat", b_gt)]["ma"].ToString();
            }
            // Only the text before the first dash is kept. For example, "KH01-ABC" becomes "KH01".
            // The result is written back to ma_kh and to b_ma_kh_spx.
            if (b_gt.IndexOf("-") != -1)
            {
                b_gt = b_gt.Substring(0, b_gt.IndexOf("-"));
                ((Infragistics.Win.UltraWinGrid.UltraGridBase)gr_lke).ActiveRow.Cells["ma_kh"].Value = b_gt;
                b_ma_kh_spx = b_gt;
            }
            int b_dong;
            string b_so_hieu = gr.ActiveRow.Cells["so_hieu"].Text.ToString().Trim();
            string b_so_id = gr.ActiveRow.Cells["so_id"].Text.ToString().Trim();

            if (b_dt.ma_dvi == "631")
            {
                // For ma_dvi 631, a six-character code beginning with "KG" or "VT" is accepted as
                // typed. Any other code found at a row index above 0 shows that row's mo_ta in a
                // message, and the method returns without moving on.
                if (b_gt.Length == 6 && (b_gt.Substring(0,2) =="KG" || b_gt.Substring(0, 2) == "VT"))
                { }
                else
                {
                    b_dong = bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ma", b_gt);
                    if (b_dong > 0)
                    {
                        MessageBox.Show("loi: Mã khách hàng cũ không sử dụng. Đổi sang mã mới 6 ký tự:"+Cthuvien.se.b_dt_ma_kh.Rows[b_dong]["mo_ta"].ToString());
                    return;}
                    
                }
            }

            object[] pas = new object[] { b_gt };
            // The room list is filtered to this customer and its ma_kh column is dropped before
            // binding. The dropdown shows ma and stores ten.
            DataTable b_dt_phong = bang.Fdt_LOC(Cthuvien.se.b_dt_phong_kh, "ma_kh", b_gt); bang.P_BO_COT(ref b_dt_phong, "ma_kh");
            dr_phong.DataSource = b_dt_phong; dr_phong.DisplayMember = "ma"; dr_phong.ValueMember = "ten";

            DataTable b_dt1 = bang.Fdt_LOC(Cthuvien.se.b_dt_ma_kh, "ma", b_gt);
            
            string ktra_vat = lenh.FHOI_THAMSO("ktra_vat", b_gt);
            if(ktra_vat == "C") { chk_vat.Checked = true; }else { chk_vat.Checked = false; }
            try
            {
                // Delivery staff are taken from the customer's giaonhan only when it is not blank.
                // Errors, such as no matching customer, are ignored here.
                if (b_dt1.Rows[0]["giaonhan"].ToString().Trim() != "") ((Infragistics.Win.UltraWinGrid.UltraGridBase)gr).ActiveRow.Cells["ng_nhan"].Value = b_dt1.Rows[0]["giaonhan"].ToString(); 
            }
            catch { }

            
            try
            {
                // ten_kh is left alone when b_kieu_cty is 740 or 200.
                if(b_kieu_cty == "740" || b_kieu_cty == "200")
                {

                }
                else
                {
                    ((Infragistics.Win.UltraWinGrid.UltraGridBase)gr).ActiveRow.Cells["ten_kh"].Value = b_dt1.Rows[0]["ten"].ToString();
                }
                
                if (b_dt.ma_dvi == "190")
                {
                    ((Infragistics.Win.UltraWinGrid.UltraGridBase)gr).ActiveRow.Cells["phong"].Value = b_dt1.Rows[0]["ten"].ToString();
                }
                
                ten_huyen.Text = b_dt1.Rows[0]["ten"].ToString();
                next_cell(gr, b_so_cot);
            }
            catch (Exception)
            {
                if (b_dt.ma_dvi == "210")
                {
                    ((Infragistics.Win.UltraWinGrid.UltraGridBase)gr_lke).ActiveRow.Cells["tinh"].Activate(); gr_lke.PerformAction(UltraGridAction.ExitEditMode);
                }
            }
        }

        /// <summary>
        /// Normalises the payment method in pt_tt and, for method "N", keeps a "Thu …;" collection
        /// note in ghi_chu, then calls next_cell. Any value other than C, T or P is changed to "C"
        /// in the cell. b_gt still holds the value as read, so the "N" branch below still runs
        /// after that rewrite.
        /// </summary>
        private void ktra_ttoan(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            Cthuvien.se.se_nsd b_dt = Cthuvien.se.Fse_KTRA();
            string b_gt = ((Infragistics.Win.UltraWinGrid.UltraGridBase)gr_lke).ActiveRow.Cells["pt_tt"].Value.ToString();
            string b_tuyen = "";
            try { b_tuyen = ma_bcuoc.SelectedValue.ToString(); } catch { }

            string b_tinh = "0";
            if(b_gt == "C" || b_gt == "T" || b_gt == "P")
            {
            }
            else
            {
                ((Infragistics.Win.UltraWinGrid.UltraGridBase)gr_lke).ActiveRow.Cells["pt_tt"].Value = "C";
            }

            
            if (b_gt == "N")
            {
                
                // The note holds tien_hd as formatted by CH_CSO. When ghi_chu does not contain it
                // yet, it is put in front of the existing text, except for ma_dvi 150.
                string b_lq = "Thu " + chuyen.CH_CSO(((Infragistics.Win.UltraWinGrid.UltraGridBase)gr_lke).ActiveRow.Cells["tien_hd"].Value.ToString(),-1) + ";";
                if(!((Infragistics.Win.UltraWinGrid.UltraGridBase)gr_lke).ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(b_lq))
                {
                    if(b_dt.ma_dvi != "150")
                    ((Infragistics.Win.UltraWinGrid.UltraGridBase)gr_lke).ActiveRow.Cells["ghi_chu"].Value = b_lq + " " + ((Infragistics.Win.UltraWinGrid.UltraGridBase)gr_lke).ActiveRow.Cells["ghi_chu"].Value.ToString();
                }
                else
                {
                    // When the note is already present, a new note is built from tien_hd plus
                    // cuoc_cod. For example, 500000 + 20000 gives 520000, formatted by CH_CSO.
                    // Outside ma_dvi 150 and 550 that note replaces the whole of ghi_chu.
                    string b_lq_chu_thich = ((Infragistics.Win.UltraWinGrid.UltraGridBase)gr_lke).ActiveRow.Cells["ghi_chu"].Value.ToString();
                    b_lq_chu_thich = b_lq_chu_thich.Replace(b_lq, "");
                    double vl = chuyen.CSO_SO(((Infragistics.Win.UltraWinGrid.UltraGridBase)gr_lke).ActiveRow.Cells["tien_hd"].Value.ToString()) + chuyen.CSO_SO(((Infragistics.Win.UltraWinGrid.UltraGridBase)gr_lke).ActiveRow.Cells["cuoc_cod"].Value.ToString());
                    b_lq = "Thu " + chuyen.CH_CSO(vl.ToString(), -1) + ";";
                    if (b_dt.ma_dvi == "150" || b_dt.ma_dvi == "550")
                    {
                    }
                    else 
                    ((Infragistics.Win.UltraWinGrid.UltraGridBase)gr_lke).ActiveRow.Cells["ghi_chu"].Value = b_lq ;
                }
            }

            next_cell(gr, b_so_cot);
        }

       
    }
}
