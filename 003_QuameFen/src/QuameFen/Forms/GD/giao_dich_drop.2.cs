/*
 * Holds the grid handlers behind bill entry: they put the grid into view, entry or edit mode, move
 * the cursor from cell to cell and row to row, and check the bill number, customer code and
 * payment method typed into the active row. The checks ktra_bp, ktra_kh and ktra_ttoan each end by
 * calling next_cell when the value passes. next_cell falls through to xuong_dong when no editable,
 * visible column is left to the right. xuong_dong then adds or moves to the next row and copies
 * the previous row's values into it. The methods share ultraDataSource1, which is cleared and
 * rebound as the grid's source. They also share the b_id_dong_moi counter for new row ids, the
 * column limit b_so_cot, and b_so_id_sdbs, which ktra_bp sets from the row's so_id and xuong_dong
 * reads to decide whether to add a row at all.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;


using Microsoft.Win32;
using System.Data.SqlClient;
using Cthuvien;

using Infragistics.Win.UltraWinGrid;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_drop : Cthuvien.fnhap
    {
        /// <summary>
        /// Switches the grid to view mode by disabling every band-0 column, unless b_sua is 2. In
        /// that case each pass resets the source to one blank row, rebinds it and reopens only
        /// column b_col for editing, leaving the other columns' activation unchanged.
        /// </summary>
        void gr_xem(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_col)
        {
            for (int i = 0; i < gr.DisplayLayout.Bands[0].Columns.Count; ++i)
            {
                if (b_sua == 2)
                {
                    ultraDataSource1.Rows.Clear();
                    ultraDataSource1.Rows.Add();
                    gr.DataSource = ultraDataSource1;
                    //xoa roi cap lai nguon 
                    gr.DisplayLayout.Bands[0].Columns[b_col].CellActivation = Activation.AllowEdit;
                    gr.PerformAction(UltraGridAction.EnterEditMode);
                }
                else gr.DisplayLayout.Bands[0].Columns[i].CellActivation = Activation.Disabled;
            }
        }
        /// <summary>
        /// Prepares the grid for a new entry. It opens every column, resets the source to a single
        /// row seeded with defaults and the session user as ng_nhan, then relocks the computed and
        /// lookup-filled columns.
        /// </summary>
        void gr_nhap(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_col)
        {
            Cthuvien.se.se_nsd b_se = Cthuvien.se.Fse_KTRA();
            for (int i = 0; i < gr.DisplayLayout.Bands[0].Columns.Count; ++i)
            {
                gr.DisplayLayout.Bands[0].Columns[i].CellActivation = Activation.AllowEdit;
            }
            try
            {
                // Any exception from a missing pt_tt or ng_nhan column is swallowed, so setup
                // carries on without the drop-down style.
                gr.DisplayLayout.Bands[0].Columns["pt_tt"].Style = ColumnStyle.DropDownList; //xem xml.cs
                gr.DisplayLayout.Bands[0].Columns["ng_nhan"].Style = ColumnStyle.DropDownList; //xem xml.cs
            }
            catch { }
            // Clearing before Add guarantees exactly one row, so Rows[0] below always exists when
            // b_col is a valid key.
            ultraDataSource1.Rows.Clear();
            ultraDataSource1.Rows.Add();
            gr.DataSource = ultraDataSource1;

            gr.Rows[0].Cells[b_col].Activate();

            // Each new row takes the current counter value and the counter then advances, so rows
            // made in this session get distinct so_id values (for example 7, then 8).
            gr.ActiveRow.Cells["so_id"].Value = b_id_dong_moi; b_id_dong_moi++;
            gr.ActiveRow.Cells["loai_bp"].Value = "1"; //gan tieu chi ban dau
            gr.ActiveRow.Cells["huyen"].Value = "0"; //gan tieu chi ban dau
            gr.ActiveRow.Cells["pt_tt"].Value = "C"; //gan tieu chi ban dau
            gr.ActiveRow.Cells["stt"].Value = "1"; //gan tieu chi ban dau
            
            gr.ActiveRow.Cells["ng_nhan"].Value = b_se.nsd; //gan tieu chi ban dau

            //sao chep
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

            gr.PerformAction(UltraGridAction.EnterEditMode);

            // These locks must come after the enabling loop above, otherwise that loop would leave
            // totals, VAT, revenue, room, customer name and fee editable.
            gr.DisplayLayout.Bands[0].Columns["tong_cuoc"].CellActivation = Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["dthu"].CellActivation = Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["phong"].CellActivation = Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["ten_kh"].CellActivation = Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Activation.Disabled;
        }
        /// <summary>
        /// Switches the grid to edit mode for existing rows: everything is opened except p_phi and
        /// vat, and ma_kh is locked unless the CPN/NBO/M setting returns "C".
        /// </summary>
        void gr_sua(Infragistics.Win.UltraWinGrid.UltraGrid gr)
        {
            for (int i = 0; i < gr.DisplayLayout.Bands[0].Columns.Count; ++i)
            {
                try
                {
                    gr.DisplayLayout.Bands[0].Columns[i].CellActivation = Activation.AllowEdit;
                    gr.DisplayLayout.Bands[0].Columns["pt_tt"].Style = ColumnStyle.DropDownList; //xem xml.cs
                    gr.DisplayLayout.Bands[0].Columns["ng_nhan"].Style = ColumnStyle.DropDownList; //xem xml.cs
                    // Disabling p_phi and vat inside the loop keeps them locked even in the pass
                    // that reaches their own index, because the enable for column i runs first in
                    // the same pass.
                    gr.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Activation.Disabled;
                    gr.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.Disabled;
                    if (gr.DisplayLayout.Bands[0].Columns[i].Key == "ma_kh")
                    {
                        // Only the pass whose column key is ma_kh applies this lock, so no later
                        // pass can undo it.
                        if (Cthuvien.lenh.FQL_HOI_Q("CPN", "NBO", "M") != "C")
                        {
                            gr.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit;
                        }
                    }
                }
                catch
                {
                }
            }
            gr.PerformAction(UltraGridAction.EnterEditMode);
        }
        /// <summary>
        /// Moves to the first column after the current one, up to index b_so_cot, that is both
        /// AllowEdit and visible, and enters edit mode there. Example: from column 3 with 4
        /// disabled and 5 hidden, it lands on column 6 if that one qualifies.
        /// </summary>
        void next_cell(Infragistics.Win.UltraWinGrid.UltraGrid gr, int b_so_cot)
        {
            string b_cot = gr.ActiveCell.Column.Key;
            int b_stt = gr.ActiveCell.Column.Index;

            int b_st = 0;
            for (int i = b_stt + 1; i < b_so_cot; ++i)
            {
                if (gr.DisplayLayout.Bands[0].Columns[i].CellActivation == Activation.AllowEdit)
                {
                    if (gr.DisplayLayout.Bands[0].Columns[i].Hidden == false)
                    {
                        gr.ActiveRow.Cells[i].Activate();
                        gr.PerformAction(UltraGridAction.EnterEditMode);
                        // Setting i to b_so_cot ends the loop at the first match, and b_st records
                        // that a target was found.
                        i = b_so_cot; b_st = 1;
                    }
                }
            }
            // With no editable column left, the cursor goes to the next row of gr_lke, whichever
            // grid was passed in.
            if (b_st == 0) xuong_dong(gr_lke);
        }
        /// <summary>
        /// Does not move: it leaves and re-enters edit mode on the current cell, and b_so_cot is
        /// not used.
        /// </summary>
        void prev_cell(Infragistics.Win.UltraWinGrid.UltraGrid gr, int b_so_cot)
        {
            gr.PerformAction(UltraGridAction.ExitEditMode);
            gr.PerformAction(UltraGridAction.EnterEditMode);
        }
        /// <summary>
        /// Advances to the next row, creating it by copying the current row when the current row is
        /// the last one.
        /// </summary>
        void xuong_dong(Infragistics.Win.UltraWinGrid.UltraGrid gr)
        {
            // When the row's so_id, stored by ktra_bp, is above 100000, no row is added; focus
            // returns to the so_hieu control with its text selected. A non-numeric value throws
            // here.
            if (double.Parse(b_so_id_sdbs) > 100000)
            {
                so_hieu.Focus(); so_hieu.SelectAll();
            }
            else
            {
                chung_tu_tong(gr_lke);
                gr.DataSource = ultraDataSource1;

                // Defaults to row 0 when there is no active cell, so the copy and activation below
                // still work on rows 0 and 1.
                int b_dong = 0;
                try
                {
                    b_dong = gr.ActiveCell.Row.Index;
                }
                catch
                {
                }
                if (b_dong >= 0)
                {
                    // Once rows are being entered, the header fields (date, tariff table, bag
                    // number, currency, source unit, sending province) are locked so that all rows
                    // share them.
                    ngay_nh.Enabled = false; ma_bcuoc.Enabled = false; tui_so.Enabled = false; ma_nt.Enabled = false; tu_dvi.Enabled = false; tinh_gui.Enabled = false;
                }

                // If a row already follows, the cursor simply moves down one cell; otherwise a new
                // row is added and filled from row b_dong.
                if (gr.ActiveRow.HasNextSibling() == true) gr.PerformAction(UltraGridAction.BelowCell);
                else
                    if (gr.ActiveRow.HasNextSibling() == false)
                {
                    ultraDataSource1.Rows.Add();
                    // Copies columns by position from index 2 up to b_so_cot - 9 inclusive; with
                    // b_so_cot at 30 that is columns 2 through 21. Columns outside that range are
                    // copied by name below if needed.
                    for (int i = 2; i <= b_so_cot - 9; i++) gr.Rows[b_dong + 1].Cells[i].Value = gr.Rows[b_dong].Cells[i].Value;
                    gr.Rows[b_dong + 1].Cells["pt_tt"].Value = gr.Rows[b_dong].Cells["pt_tt"].Value;
                    gr.Rows[b_dong + 1].Cells["ng_nhan"].Value = gr.Rows[b_dong].Cells["ng_nhan"].Value;

                    // Per-parcel values are reset rather than carried over: remote zone blank,
                    // extra charge and COD 0.
                    gr.Rows[b_dong + 1].Cells["vung_sau"].Value = "";
                    gr.Rows[b_dong + 1].Cells["cuoc_bs"].Value = "0";
                    gr.Rows[b_dong + 1].Cells["cod"].Value = "0";
                    // so_id is assigned from the counter only if the copy left it blank, so a
                    // so_id inside the copied range is kept as it is.
                    if (gr.Rows[b_dong + 1].Cells["so_id"].Value.ToString() == "")
                    {
                        gr.Rows[b_dong + 1].Cells["so_id"].Value = b_id_dong_moi; b_id_dong_moi++;
                    }
                }
                Cthuvien.grid2.P_DAT_STT(gr_lke);
                // Row b_dong + 1 is activated in both branches, so after a BelowCell move the
                // cursor still lands on so_hieu of the row below.
                gr.Rows[b_dong + 1].Activate();
                gr.ActiveRow.Cells["so_hieu"].Activate();
                btnchon.Visible = true;
                // Marks that rows now exist and shows the chon button.
                b_xoa_dong = "C";

                // The new bill cell always ends empty; loc_so is still called with the previous
                // row's bill text, and any exception from it is ignored.
                if (gr.ActiveCell.Value.ToString() == "")
                {
                    try
                    {
                        gr.ActiveCell.Value = loc_so(gr.Rows[b_dong].Cells["so_hieu"].Text);
                        gr.ActiveCell.Value = "";
                    }
                    catch { }
                }

                gr.PerformAction(UltraGridAction.EnterEditMode);
            }
        }
        /// <summary>
        /// Returns the cursor to column b_cot for re-entry after a rejected value. With no active
        /// row it falls back to row 0.
        /// </summary>
        void cot_act(Infragistics.Win.UltraWinGrid.UltraGrid b_gr, string b_cot)
        {
            try
            {
                b_gr.ActiveRow.Cells[b_cot].Activate(); //so_hieu cu phai xham đến
            }
            catch
            {
                b_gr.Rows[0].Cells[b_cot].Activate();
            }
            b_gr.PerformAction(UltraGridAction.EnterEditMode);
        }
        /// <summary>
        /// Validates the bill number in column b_cot of the active row, then either moves on, or
        /// shows an error and puts the cursor back on the bill.
        /// </summary>
        void ktra_bp(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            string so_hieu; so_hieu = (string)gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            string so_id; so_id = (string)gr.ActiveRow.Cells["so_id"].Text.ToString().Trim();
            // Stored in a shared field; xuong_dong and the override and carry-forward steps below
            // read this so_id.
            b_so_id_sdbs = so_id;

            Cthuvien.se.se_nsd b_se = Cthuvien.se.Fse_KTRA();
            // For units 610, 611, 590 and 591, a bill not starting with "A" must be 8 characters,
            // and its last digit must equal characters 2-7 taken as a number mod 7. Example:
            // "X123456?" gives 123456 % 7 = 4, so "X1234564" passes. The first character is not
            // checked.
            if (b_se.ma_dvi == "610" || b_se.ma_dvi == "611" || b_se.ma_dvi == "590"  || b_se.ma_dvi == "591" )
            {
                if (so_hieu.StartsWith("A", StringComparison.OrdinalIgnoreCase))
                {
                }
                else
                {
                    if (so_hieu.Length != 8)
                    {
                        MessageBox.Show("lỗi:Bill không hợp lệ");
                        return;
                    }
                    try
                    {
                        {
                            int bc = int.Parse(so_hieu.Substring(1, 6));
                            int bp = int.Parse(so_hieu.Substring(7)); 
                            int bt = bc%7;
                            if (bt != bp)
                            {
                                MessageBox.Show("lỗi:Bill không hợp lệ");
                                return;
                            }
                        }
                    }
                    catch (System.Exception ex)
                    {
                        // A non-numeric bill only shows the exception text; checking then goes on
                        // with the steps below.
                        MessageBox.Show(ex.Message);
                    }

                }
            }

            // An empty bill stays put unless the chk_bill_td box is ticked, in which case the
            // cursor moves on without a bill.
            if (so_hieu == "")
            {
                if (chk_bill_td.Checked != true) return;
                next_cell(gr_lke, b_so_cot);
            }
            else
            {
                // The active row matches its own value, so a count above 1 means a second row has
                // the same bill. Example: the same number in rows 0 and 3 gives 2, and the active
                // cell is cleared.
                int b_trung = 0;
                for (int i = 0; i < gr.Rows.Count; ++i)
                {
                    if (gr.Rows[i].Cells[b_cot].Text.ToString() == so_hieu) b_trung++;
                }
                if (b_trung > 1)
                {
                    MessageBox.Show("Trùng số hiệu");
                    int b_index = gr.ActiveRow.Index;
                    gr.Rows[b_index].Cells[b_cot].Value = "";
                    return;
                }

                //kiem tra so_hieu tu thi trung
                try
                {
                    // A blank tariff-table selection stops the check. A null selection makes
                    // ToString throw, and the catch then allows going on only when
                    // FQL_KTRA("khai_thac") returns "C".
                    if (ma_bcuoc.SelectedValue.ToString() == "")
                    {
                        MessageBox.Show("Lỗi: chưa chọn bảng cước");
                        return;
                    }
                }
                catch
                {
                    if (Cthuvien.lenh.FQL_KTRA("khai_thac") != "C")
                    {
                        MessageBox.Show("Lỗi: chưa chọn tuyến phát");
                        return;
                    }
                }

                string b_ngay = "";
                b_ngay = Cthuvien.chuyen.CNG_CSO(ngay_nh.Text);

                string[] pr = { so_hieu, b_ngay };
                string b_co; b_co = "1";
                string b_ma_kh_cu = ""; b_ma_kh_cu = "";
                string b_tt_tu_dong;
                b_ma_kh_cu = gr_lke.ActiveRow.Cells["ma_kh"].Value.ToString();
                b_tt_tu_dong = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                // The database status lookup runs only for rows with a blank or below-100000
                // so_id, or with no customer code yet. Other rows keep status "1" and their
                // existing customer.
                if ((b_tt_tu_dong == "" || double.Parse(b_tt_tu_dong) < 100000) || b_ma_kh_cu=="")
                {
                    DataTable b_dt = Cthuvien.dbsql.Fdt_LKE(pr, "CPN_KTRA_BP_1");
                    // Column 0 of the result is the status code and column 1 is the customer
                    // already tied to the bill.
                    b_co = b_dt.Rows[0][0].ToString();
                    b_ma_kh_cu = b_dt.Rows[0][1].ToString();
                    // A so_id above 100000 forces status "1", so such rows are never rejected by
                    // the lookup.
                    if (double.Parse(b_so_id_sdbs) > 100000 ) b_co = "1";
                }

                // Runs before the switch, so for status "4" the customer returned by the lookup
                // overwrites this choice.
                if (b_nhap_kh == "C") gr_lke.ActiveRow.Cells["ma_kh"].Value = ten_ctu.SelectedRow.Cells["ma"].Text;
                // Status codes: 0 means used and 3 means not assigned to a customer, and both are
                // rejected; 5 is rejected as invalid; 1 and 2 move on; 4 fills the bill's customer
                // and moves on. Any other code does nothing.
                switch (b_co)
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
                        MessageBox.Show("Lỗi: Chưa giao khách hàng");
                        cot_act(gr_lke, b_cot);
                        break;
                    case "4":
                        gr_lke.ActiveRow.Cells["ma_kh"].Value = b_ma_kh_cu;
                        // For the listed units the customer returned with the bill is locked in.
                        // The ma_kh column becomes NoEdit but is painted black on white so it
                        // looks like a normal cell.
                        if (b_se.ma_dvi == "250" || b_se.ma_dvi == "251" || b_se.ma_dvi == "252" || b_se.ma_dvi == "253" || b_se.ma_dvi == "254" || b_se.ma_dvi == "255" || b_se.ma_dvi == "610" || b_se.ma_dvi == "611" || b_se.ma_dvi == "590" || b_se.ma_dvi == "591")
                        {
                            ma_kh.Checked = false;
                            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit;

                            int b_row = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ma", b_ma_kh_cu);
                            {
                                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.ForeColor = Color.Black;
                                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.BackColor = Color.White;
                                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.ForeColorDisabled = Color.Black;
                                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.BackColorDisabled = Color.White;
                                // Prefixes the customer's name to the ten_huyen text, using the
                                // row index Fi_TIM_ROW returns for the code in se.b_dt_ma_kh.
                                ten_huyen.Text = se.b_dt_ma_kh.Rows[b_row]["ten"].ToString() + " : " + ten_huyen.Text;
                            }
                        }
                        next_cell(gr_lke, b_so_cot);
                        break;
                    case "5":
                        MessageBox.Show("Loi: Bill khong hop le");
                        cot_act(gr_lke, b_cot);
                        break;
                }

                //Gan ma+ten_gui tu cu 10.06.16
                if (b_so_id_sdbs != "0")
                {
                    // next_cell above may have moved to a new row through xuong_dong, so this
                    // fills blanks in whatever row is active now from the row above it. Row 0 has
                    // no row above and is skipped.
                    int b_i = gr.ActiveRow.Index;
                    if (b_i > 0)
                    {
                        if (gr.Rows[b_i].Cells["pt_tt"].Value.ToString() == "")
                        {
                            gr.Rows[b_i].Cells["pt_tt"].Value = gr.Rows[b_i - 1].Cells["pt_tt"].Value;
                        }
                        if (gr.Rows[b_i].Cells["ng_nhan"].Value.ToString() == "")
                        {
                            gr.Rows[b_i].Cells["ng_nhan"].Value = gr.Rows[b_i - 1].Cells["ng_nhan"].Value;
                        }
                        // Weights are carried only when the cell reads exactly "0.000000", and
                        // never for units 740, 741 and 743.
                        if (gr.Rows[b_i].Cells["kluong_qd"].Value.ToString() == "0.000000")
                        {
                            if (b_se.ma_dvi != "740" & b_se.ma_dvi != "741" & b_se.ma_dvi != "743")
                            {
                                gr.Rows[b_i].Cells["kluong_qd"].Value = gr.Rows[b_i - 1].Cells["kluong_qd"].Value;
                            }
                        }
                        if (gr.Rows[b_i].Cells["kluong"].Value.ToString() == "0.000000")
                        {
                            if (b_se.ma_dvi != "740" & b_se.ma_dvi != "741" & b_se.ma_dvi != "743")
                            {
                                gr.Rows[b_i].Cells["kluong"].Value = gr.Rows[b_i - 1].Cells["kluong"].Value;
                            }
                        }
                        if (gr.Rows[b_i].Cells["ma_kh"].Value.ToString() == "")
                        {
                            gr.Rows[b_i].Cells["ma_kh"].Value = gr.Rows[b_i - 1].Cells["ma_kh"].Value;
                        }
                        if (gr.Rows[b_i].Cells["tinh"].Value.ToString() == "")
                        {
                            gr.Rows[b_i].Cells["tinh"].Value = gr.Rows[b_i - 1].Cells["tinh"].Value;
                        }
                        if (gr.Rows[b_i].Cells["loai_bp"].Value.ToString() == "")
                        {
                            gr.Rows[b_i].Cells["loai_bp"].Value = gr.Rows[b_i - 1].Cells["loai_bp"].Value;
                        }

                    }
                }
            }
            // Resetting to "0" means a following xuong_dong call adds a row regardless of this
            // so_id, until the next ktra_bp stores a new one.
            if (b_chuyen_hang == "1")
            {
                b_so_id_sdbs = "0";
            }
        }
        /// <summary>
        /// Checks and fills the customer in the active row. It normalises the typed code, loads
        /// that customer's rooms into dr_phong, sets the VAT box, handler and name, then moves on.
        /// An unknown customer leaves the cursor where it is.
        /// </summary>
        void ktra_kh(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            Cthuvien.se.se_nsd b_se = Cthuvien.se.Fse_KTRA();
            string ma_kh; ma_kh = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();

            // Unit 190 types the short name; it is replaced by the matching customer code from
            // se.b_dt_ma_kh.
            if (b_se.ma_dvi == "190")
            {
                //190 ma_kh tu dong bang ten tat
                ma_kh = se.b_dt_ma_kh.Rows[ Cthuvien.bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ten_tat", ma_kh )]["ma"].ToString();
            }

            //spx ngan, dai
            if (ma_kh.IndexOf("-") != -1)
            {
                // Only the part before the first dash is kept and written back. Example: "KH01-2"
                // becomes "KH01", which is also kept in b_ma_kh_spx.
                ma_kh = ma_kh.Substring(0, ma_kh.IndexOf("-"));
                gr_lke.ActiveRow.Cells["ma_kh"].Value = ma_kh;
                b_ma_kh_spx = ma_kh; //dau 3 so cua spx tuong ung voi ma_kh
            }

            string so_hieu; so_hieu = gr.ActiveRow.Cells["so_hieu"].Text.ToString().Trim();
            string so_id; so_id = gr.ActiveRow.Cells["so_id"].Text.ToString().Trim();

            // Unit 631 accepts 6-character codes starting with KG or VT. Any other code that
            // Fi_TIM_ROW finds at an index above 0 is refused, and the message shows that row's
            // mo_ta.
            if (b_se.ma_dvi == "631")
            {
                if (ma_kh.Length == 6 & (ma_kh.Substring(0, 2) == "KG" || ma_kh.Substring(0, 2) == "VT"))
                {
                }
                else
                {
                    int b_row = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ma", ma_kh);
                    if (b_row > 0)
                    {
                        MessageBox.Show("loi: Mã khách hàng cũ không sử dụng. Đổi sang mã mới 6 ký tự:" + Cthuvien.se.b_dt_ma_kh.Rows[b_row]["mo_ta"].ToString());
                        return;
                    }
                }
            }

            string[] pr = { ma_kh };

            // The rooms of this customer, without the repeated ma_kh column, become the drop-down
            // list that shows ma and returns ten.
            DataTable b_dt = Cthuvien.bang.Fdt_LOC(Cthuvien.se.b_dt_phong_kh, "ma_kh", ma_kh);
            Cthuvien.bang.P_BO_COT(ref b_dt, "ma_kh"); //nhiều phòng sẽ bị lặp
            dr_phong.DataSource = b_dt; dr_phong.DisplayMember = "ma"; dr_phong.ValueMember = "ten";

            DataTable b_dt_kh = Cthuvien.bang.Fdt_LOC(Cthuvien.se.b_dt_ma_kh, "ma", ma_kh);
            {
                // The VAT box follows the ktra_vat parameter for this customer: ticked only when
                // it returns "C".
                string b_vat = Cthuvien.lenh.FHOI_THAMSO("ktra_vat", ma_kh);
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
                    // A customer with no rows makes Rows[0] throw; the empty catch leaves ng_nhan
                    // unchanged.
                    if (b_dt_kh.Rows[0]["giaonhan"].ToString().Trim() != "") gr.ActiveRow.Cells["ng_nhan"].Value = b_dt_kh.Rows[0]["giaonhan"].ToString();
                }
                catch { }

                try
                {
                    // Company types 740 and 200 keep whatever customer name is already in the row.
                    if (b_kieu_cty == "740" || b_kieu_cty == "200") { }
                    else
                    {
                        gr.ActiveRow.Cells["ten_kh"].Value = b_dt_kh.Rows[0]["ten"].ToString();
                    }

                    if (b_se.ma_dvi == "190") gr.ActiveRow.Cells["phong"].Value = b_dt_kh.Rows[0]["ten"].ToString();
                    ten_huyen.Text = b_dt_kh.Rows[0]["ten"].ToString();
                    // next_cell sits inside the try, so errors from it or from xuong_dong are also
                    // caught below. An unknown customer reaches the catch before moving, and only
                    // unit 210 is then sent to the province cell.
                    next_cell(gr, b_so_cot);
                }
                catch (Exception)
                {
                    if (b_se.ma_dvi == "210")
                    {
                        gr_lke.ActiveRow.Cells["tinh"].Activate();
                        gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                    }
                }
            }
        }
        /// <summary>
        /// Normalises the payment method of the active row and, for method "N", writes a "Thu
        /// &lt;amount&gt;;" note into ghi_chu before moving to the next cell.
        /// </summary>
        void ktra_ttoan(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            Cthuvien.se.se_nsd b_se = Cthuvien.se.Fse_KTRA();
            string b_pt_tt = gr_lke.ActiveRow.Cells["pt_tt"].Value.ToString();
            string s_dbs = "";
            try
            {
                s_dbs = ma_bcuoc.SelectedValue.ToString();
            }
            catch { }
            string b_dia_so = "0";

            if (b_pt_tt == "C" || b_pt_tt == "T")
            {
            }
            else if (b_pt_tt == "P")
            {
            }
            else
            {
                // Any method other than C, T or P is rewritten to "C" in the cell. The local
                // b_pt_tt keeps the typed value, so the "N" branch below still runs after the cell
                // has been changed to "C".
                gr_lke.ActiveRow.Cells["pt_tt"].Value = "C";
            }

            if (b_pt_tt == "N")
            {
                // The note uses the invoice amount tien_hd formatted by CH_CSO. The text must
                // match exactly for the Contains test below.
                string b_nho = "Thu " + Cthuvien.chuyen.CH_CSO(gr_lke.ActiveRow.Cells["tien_hd"].Value.ToString(), -1) + ";";
                if (gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(b_nho) == false)
                {
                    // If ghi_chu lacks the note, unit 150 leaves it alone; every other unit gets
                    // the note prepended to the existing text.
                    if (b_se.ma_dvi == "150")
                    {
                    }
                    else
                            gr_lke.ActiveRow.Cells["ghi_chu"].Value = b_nho + " " + gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                }
                else
                {
                        // If the note is already present, a new one is built from tien_hd plus
                        // cuoc_cod. Except for units 150 and 550, it replaces the whole ghi_chu,
                        // dropping any other text. Example: tien_hd 100 and cuoc_cod 20 turn "Thu
                        // <100>; abc" into "Thu <120>;".
                        string b_ghi = gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                        b_ghi = b_ghi.Replace(b_nho, "");
                        double b_tong = Cthuvien.chuyen.CSO_SO(gr_lke.ActiveRow.Cells["tien_hd"].Value.ToString()) + Cthuvien.chuyen.CSO_SO(gr_lke.ActiveRow.Cells["cuoc_cod"].Value.ToString());
                        b_nho = "Thu " + Cthuvien.chuyen.CH_CSO(b_tong.ToString(), -1) + ";";
                    if (b_se.ma_dvi == "150" || b_se.ma_dvi == "550" )
                    {
                    }
                    else
                            gr_lke.ActiveRow.Cells["ghi_chu"].Value = b_nho;
                }
            }
            // The cursor moves on in every case, because the method has no rejecting path.
            next_cell(gr, b_so_cot);
        }
    }
}
