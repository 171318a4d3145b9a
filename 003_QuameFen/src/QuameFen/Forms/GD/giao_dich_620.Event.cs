/*
 * Drives cell-by-cell data entry in the form's shipment grid. It sets up the grid columns for
 * viewing, new entry or editing, moves the cursor between cells and rows, and checks the bill
 * number, customer code and payment method as each cell is committed. The checks ktra_bp, ktra_kh
 * and ktra_ttoan finish through next_cell, which moves to the next editable visible column or, at
 * the end of a row, hands off to xuong_dong. xuong_dong appends a row pre-filled from the current
 * one and locks the header controls. These methods share ultraDataSource1 as the grid's backing
 * rows, b_id_dong_moi as the counter for new so_id values, b_so_cot as the column bound, and
 * b_so_id_sdbs, which ktra_bp sets and xuong_dong reads.
 */
using System;
using System.Data;
using System.Deployment.Application;
using System.Drawing;

using System.Windows.Forms;
using Cthuvien;
using System.Management;
using Newtonsoft.Json;
using System.Drawing.Imaging;
using System.Linq;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_620 : Cthuvien.fnhap
    {


        /// <summary>
        /// Sets up the grid for viewing: when b_sua is not 2, each column is disabled in turn; when
        /// b_sua is 2, the grid is rebound to a single blank row and only column b_col is made
        /// editable.
        /// </summary>
        private void gr_xem(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_col)
        {
            for (int n_i=0; n_i<gr.DisplayLayout.Bands[0].Columns.Count; n_i++)
            {
                // The b_sua == 2 branch runs again on every pass of the column loop, so the
                // backing source is reset once per column; the end state is still one blank row
                // with b_col editable.
                if (b_sua == 2)
                {
                    ultraDataSource1.Rows.Clear();
                    ultraDataSource1.Rows.Add();
                    gr.DataSource = ultraDataSource1;
                    gr.DisplayLayout.Bands[0].Columns[b_col].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                    gr.PerformAction(UltraGridAction.ExitEditMode);
                }
                else
                    gr.DisplayLayout.Bands[0].Columns[n_i].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            }
        }

        /// <summary>
        /// Prepares the grid for a new entry. It enables every column, rebinds the grid to one
        /// fresh row seeded with defaults, and then disables the computed and lookup-filled
        /// columns. The disabling happens last, so those columns stay read-only even though the
        /// first loop enabled everything.
        /// </summary>
        private void gr_nhap(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_col)
        {
            Cthuvien.se.se_nsd b_tim_ion = Cthuvien.se.Fse_KTRA();
            for (int i = 0; i < gr.DisplayLayout.Bands[0].Columns.Count; i++)
            {
                gr.DisplayLayout.Bands[0].Columns[i].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;

            }
            // Grids without pt_tt or ng_nhan columns throw here; the empty catch lets setup
            // continue without the drop-down styles.
            try
            {
                gr.DisplayLayout.Bands[0].Columns["pt_tt"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                gr.DisplayLayout.Bands[0].Columns["ng_nhan"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;

            }
            catch
            {
            }
            // Clearing before Add guarantees that row 0 is the only row, which the Rows[0] and
            // ActiveRow accesses below depend on.
            ultraDataSource1.Rows.Clear();
            ultraDataSource1.Rows.Add();
            gr.DataSource = ultraDataSource1;
            gr.Rows[0].Cells[b_col].Activate();
            // Each new row takes the current counter value, and the counter is then advanced, so
            // rows created in this session get distinct so_id values; xuong_dong draws from the
            // same counter.
            gr.ActiveRow.Cells["so_id"].Value = b_id_dong_moi;
            b_id_dong_moi++;
            // Default values for the first row: loai_bp "1", huyen "0", payment method "C" and stt
            // "1".
            gr.ActiveRow.Cells["loai_bp"].Value = "1";
            gr.ActiveRow.Cells["huyen"].Value = "0";
            gr.ActiveRow.Cells["pt_tt"].Value = "C";
            gr.ActiveRow.Cells["stt"].Value = "1";
            gr.DisplayLayout.Bands[0].Columns["dien_thoai"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            gr.DisplayLayout.Bands[0].Columns["quan_huyen"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;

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
            gr.PerformAction(UltraGridAction.ExitEditMode);
            // These columns are filled by lookups or totals rather than typed, so they are locked
            // after the general enable above.
            gr.DisplayLayout.Bands[0].Columns["tong_cuoc"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["dthu"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["phong"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["ten_kh"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;

        }

        /// <summary>
        /// Prepares the grid for editing existing rows. Each column is enabled in turn, and every
        /// pass also re-disables p_phi and vat. Because the disable follows the enable within the
        /// same pass, those two columns end up locked even when the loop reaches their own index.
        /// </summary>
        private void gr_sua(Infragistics.Win.UltraWinGrid.UltraGrid gr)
        {
            for (int n_1 = 0; n_1 < gr.DisplayLayout.Bands[0].Columns.Count; n_1++)
            {
                // When a column named below is missing, the rest of that pass is skipped, but the
                // loop still goes on to the next column.
                try
                {
                    gr.DisplayLayout.Bands[0].Columns[n_1].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                    gr.DisplayLayout.Bands[0].Columns["pt_tt"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                    gr.DisplayLayout.Bands[0].Columns["ng_nhan"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                    gr.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                    gr.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                    // The permission check runs only on the pass for ma_kh, after that column was
                    // enabled, so a user without the "C" answer is left with an activate-only
                    // (non-editable) customer code.
                    if (gr.DisplayLayout.Bands[0].Columns[n_1].Key == "ma_kh")
                    {
                        if (lenh.FQL_HOI_Q("CPN", "NBO", "M") != "C")
                        {
                            gr.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
                        }
                    }
                }
                catch
                {
                }
            }
            gr.PerformAction(UltraGridAction.ExitEditMode);

        }


        /// <summary>
        /// Moves the cursor to the next column to the right that is both AllowEdit and visible,
        /// searching only indexes below b_so_cot. For example, with the active cell at index 3,
        /// column 4 disabled, column 5 hidden and column 6 editable, the cursor lands on column 6.
        /// If nothing qualifies, xuong_dong moves on to the next row of gr_lke.
        /// </summary>
        private void next_cell(Infragistics.Win.UltraWinGrid.UltraGrid gr, int b_so_cot)
        {
            string b_cot = gr.ActiveCell.Column.Key;
            int n_cot = gr.ActiveCell.Column.Index;
            int n_co = 0;
            for (int n_i = n_cot + 1; n_i < b_so_cot; n_i++)
            {
                if (gr.DisplayLayout.Bands[0].Columns[n_i].CellActivation == Infragistics.Win.UltraWinGrid.Activation.AllowEdit)
                {
                    if (gr.DisplayLayout.Bands[0].Columns[n_i].Hidden == false)
                    {
                        gr.ActiveRow.Cells[n_i].Activate();
                        gr.PerformAction(UltraGridAction.ExitEditMode);
                        // Setting the index to the bound ends the loop after the first match; n_co
                        // records that a match was found.
                        n_i = b_so_cot;
                        n_co = 1;
                    }
                }
            }
            if (n_co == 0) xuong_dong(gr_lke);
        }

        /// <summary>
        /// Steps back one cell using the grid's own PrevCell action and ignores b_so_cot;
        /// ExitEditMode leaves the cell selected but not being edited.
        /// </summary>
        private void prev_cell(Infragistics.Win.UltraWinGrid.UltraGrid gr, int b_so_cot)
        {
            gr.PerformAction(UltraGridAction.PrevCell);
            gr.PerformAction(UltraGridAction.ExitEditMode);
        }

        /// <summary>
        /// Moves from the current row to the row below, creating that row if needed. A new row
        /// copies most values from the current row, and the header controls are locked once entry
        /// has started.
        /// </summary>
        private void xuong_dong(Infragistics.Win.UltraWinGrid.UltraGrid gr)
        {
            // When the so_id stored by ktra_bp is above 100000, no row is added and focus goes
            // back to the so_hieu control. double.Parse throws if b_so_id_sdbs is empty or not
            // numeric.
            if (double.Parse(b_so_id_sdbs) > 100000)
            {
                so_hieu.Focus();
                so_hieu.SelectAll();
                return;
            }
            chung_tu_tong(gr_lke);
            gr.DataSource = ultraDataSource1;
            int n_id = 0;
            // With no active cell the property access throws and n_id keeps 0, so the rest of the
            // method works from row 0.
            try
            {
                n_id = gr.ActiveCell.Row.Index;
            }
            catch
            {

            }
            // Locking the date, tariff, bag, currency, source-unit and sending-province controls
            // keeps every row already entered tied to the same header values.
            if (n_id >= 0)
            {
                ngay_nh.Enabled = false;
                ma_bcuoc.Enabled = false;
                tui_so.Enabled = false;
                ma_nt.Enabled = false;
                tu_dvi.Enabled = false;
                tinh_gui.Enabled = false;
            }
            // An existing next row is simply entered; otherwise a row is added, so the Rows[n_id +
            // 1] accesses below always find a row.
            if (gr.ActiveRow.HasNextSibling())
            {
                gr.PerformAction(UltraGridAction.BelowCell);
            }
            else
                if (gr.ActiveRow.HasNextSibling() == false)
                {
                    ultraDataSource1.Rows.Add();
                    // Copies columns from index 2 up to b_so_cot - 9. With b_so_cot = 20, indexes
                    // 2 to 11 are copied, which leaves the trailing charge columns and the leading
                    // columns uncopied.
                    for (int n_i = 2; n_i <= (b_so_cot - 9); n_i++)
                    {
                        gr.Rows[n_id + 1].Cells[n_i].Value = gr.Rows[n_id].Cells[n_i].Value;
                    }
                    gr.Rows[n_id + 1].Cells["pt_tt"].Value = gr.Rows[n_id].Cells["pt_tt"].Value;
                    gr.Rows[n_id + 1].Cells["ng_nhan"].Value = gr.Rows[n_id].Cells["ng_nhan"].Value;
                    // Per-shipment extras (vung_sau, cuoc_bs, cod) are reset instead of inherited,
                    // so charges from the previous bill do not carry over.
                    gr.Rows[n_id + 1].Cells["vung_sau"].Value = "";
                    gr.Rows[n_id + 1].Cells["cuoc_bs"].Value = "0";
                    gr.Rows[n_id + 1].Cells["cod"].Value = "0";
                    // A copied row may already carry an so_id; a fresh one is drawn from the
                    // shared counter only when the cell is empty.
                    if (gr.Rows[n_id + 1].Cells["so_id"].Value.ToString() == "")
                    {
                        gr.Rows[n_id + 1].Cells["so_id"].Value = b_id_dong_moi;
                        b_id_dong_moi++;
                    }
                }
            grid2.P_DAT_STT(gr_lke);
            // Entry restarts at so_hieu on the new row so that the next bill number can be
            // scanned. b_xoa_dong is set to "C" and btnchon is shown.
            gr.Rows[n_id + 1].Activate();
            gr.ActiveRow.Cells["so_hieu"].Activate();
            btnchon.Visible = true;
            b_xoa_dong = "C";
            // The cell ends up with an empty value; any exception from loc_so is swallowed.
            if (gr.ActiveCell.Value.ToString() == "")
            {
                try
                {
                    gr.ActiveCell.Value = loc_so(gr.Rows[n_id].Cells["so_hieu"].Text);
                    gr.ActiveCell.Value = "";
                }
                catch
                {

                }
            }
            gr.PerformAction(UltraGridAction.ExitEditMode);
        }

        /// <summary>
        /// Puts the cursor back on column b_cot after a failed check. If there is no active row,
        /// the exception falls back to the same column on row 0.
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
        /// Checks the bill number in column b_cot of the active row. It applies a check-digit rule
        /// for some units, rejects duplicates within the grid, requires a tariff, and asks the
        /// stored procedure CPN_KTRA_BP_1 for a status code that decides whether entry moves on or
        /// returns to the cell. It then fills blank fields of the active row from the row above.
        /// </summary>
        private void ktra_bp(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            string so_hieu = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            string s_so_id = gr.ActiveRow.Cells["so_id"].Text.ToString().Trim();
            // b_so_id_sdbs is shared state: xuong_dong reads it to refuse a new row when the value
            // is above 100000.
            b_so_id_sdbs = s_so_id;

            Cthuvien.se.se_nsd b_tim_ion = Cthuvien.se.Fse_KTRA();
            // For these four units, a bill not starting with "A" must be 8 characters long, and
            // the number formed by characters 1 to 6, modulo 7, must equal character 7. For
            // example, "B1234564" gives 123456 % 7 = 4, which matches the last digit 4.
            if (b_tim_ion.ma_dvi == "610" || b_tim_ion.ma_dvi == "611" || b_tim_ion.ma_dvi == "590" || b_tim_ion.ma_dvi == "591")
            {
                if (so_hieu.Substring(0, 1).ToUpper() == "A")
                {
                }
                else
                {
                    if (so_hieu.Length != 8)
                    {
                        MessageBox.Show("lỗi:Bill không hợp lệ");
                        return;
                    }
                    else
                    {
                        try
                        {
                            int i_bc = int.Parse(so_hieu.Substring(1, 6));
                            int i_bp = int.Parse(so_hieu.Substring(7, 1));
                            int i_bt = i_bc % 7;
                            if (i_bt != i_bp)
                            {
                                MessageBox.Show("lỗi:Bill không hợp lệ");
                                return;
                            }
                        }
                        catch (Exception ex)
                        {
                            // A non-numeric body only shows the exception text; no return follows,
                            // so checking continues with the duplicate and tariff steps.
                            MessageBox.Show(ex.Message);
                        }
                    }
                }

            }
            // An empty bill stays on the cell unless chk_bill_td is checked, in which case entry
            // moves on without a lookup.
            if (so_hieu == "")
            {
                if (chk_bill_td.Checked == false) return;
                next_cell(gr_lke, b_so_cot);
                if (b_chuyen_hang == "1")
                {
                    b_so_id_sdbs = "0";
                }
                return;
            }
            // The count includes the active row itself, so a value greater than 1 means another
            // row already has the same number. The duplicate is cleared in the active row.
            int n_trung = 0;
            for (int n_i = 0; n_i < gr.Rows.Count; n_i++)
            {
                if (gr.Rows[n_i].Cells[b_cot].Text.ToString() == so_hieu)
                {
                    n_trung++;
                }
            }
            if (n_trung > 1)
            {
                MessageBox.Show("Trùng số hiệu");
                int n_dong2 = gr.ActiveRow.Index;
                gr.Rows[n_dong2].Cells[b_cot].Value = "";

                return;
            }

            // A null SelectedValue throws in ToString; the catch lets users for whom
            // FQL_KTRA("khai_thac") returns "C" continue without a tariff.
            try
            {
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

            string qh_ngay_nh = "";
            qh_ngay_nh = chuyen.CNG_CSO(ngay_nh.Text);
            // The stored-procedure parameters are the bill number and the entry date converted by
            // CNG_CSO.
            object[] SP_Value ={ so_hieu,qh_ngay_nh};
            string qh_ma_kh = "1";
            string b_tim_khach = "";
            b_tim_khach = gr_lke.ActiveRow.Cells["ma_kh"].Value.ToString();
            string ma_spx = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
            // The database is asked only when so_id is empty or below 100000, or when no customer
            // is set. Column 0 of the first result row is the status code and column 1 is the
            // customer. If b_so_id_sdbs is above 100000, the status is forced back to "1".
            if (ma_spx == "" || double.Parse(ma_spx) < 100000|| b_tim_khach=="")
            {
                DataTable qh_bang_45 = dbsql.Fdt_LKE(SP_Value, "CPN_KTRA_BP_1");
                qh_ma_kh = qh_bang_45.Rows[0][0].ToString();
                b_tim_khach = qh_bang_45.Rows[0][1].ToString();
                if (double.Parse(b_so_id_sdbs) > 100000) qh_ma_kh = "1";
            }
            // Overwrites the grid's customer cell from ten_ctu. b_tim_khach keeps the customer
            // returned by the lookup, which case "4" still uses.
            if (b_nhap_kh == "C") gr_lke.ActiveRow.Cells["ma_kh"].Value = ten_ctu.SelectedRow.Cells["ma"].Text;
            // Status codes "1" and "2" continue entry; "0", "3" and "5" show an error and return
            // to the bill cell; "4" also continues; any other value does nothing.
            switch (qh_ma_kh)
            {
                case "0":
                    MessageBox.Show("Lỗi: Số bill đã sử dụng");
                    cot_act(gr_lke, b_cot);
                    break;
                case "1"://=== bat dau nhap cuoc gui hang ===
                    next_cell(gr_lke, b_so_cot);
                    break;
                case "2":
                    next_cell(gr_lke, b_so_cot);
                    break;
                case "3"://=========== chua giao khach hang =========
                    MessageBox.Show("Lỗi: Chưa giao khách hàng");
                    cot_act(gr_lke, b_cot);
                    break;
                case "4"://=== Chi nhập hàng gián tiếp thành phố=====
                    gr_lke.ActiveRow.Cells["ma_kh"].Value = b_tim_khach;
                    // For these units the customer taken from the bill is locked (activate-only,
                    // black on white even when disabled), and ten_huyen is prefixed with that
                    // customer's name from b_dt_ma_kh.
                    if (b_tim_ion.ma_dvi == "250" || b_tim_ion.ma_dvi == "251" || b_tim_ion.ma_dvi == "252"
                        || b_tim_ion.ma_dvi == "253" || b_tim_ion.ma_dvi == "254" || b_tim_ion.ma_dvi == "255"
                        || b_tim_ion.ma_dvi == "610" || b_tim_ion.ma_dvi == "611" || b_tim_ion.ma_dvi == "590"
                        || b_tim_ion.ma_dvi == "591"
                        )
                    {
                        ma_kh.Checked = false;
                        gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
                        int ma_khn = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ma", b_tim_khach);
                        gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.ForeColor = Color.Black;
                        gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.BackColor = Color.White;
                        gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.ForeColorDisabled = Color.Black;
                        gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.BackColorDisabled = Color.White;
                        ten_huyen.Text = Cthuvien.se.b_dt_ma_kh.Rows[ma_khn]["ten"] + " : " + ten_huyen.Text;
                    }

                    next_cell(gr_lke, b_so_cot);
                    break;
                case "5":
                    MessageBox.Show("Loi: Bill khong hop le");
                    cot_act(gr_lke, b_cot);
                    break;
            }
            // The active row is read after the switch, so if next_cell went on into xuong_dong,
            // the blanks being filled are those of the new row, taken from the row just above it.
            if (b_so_id_sdbs != "0")//=== chuyen hang a ho da nhap bill ====
            {
                int n_row = gr.ActiveRow.Index;
                if (n_row > 0)
                {
                    if (gr.Rows[n_row].Cells["pt_tt"].Value.ToString() == "")
                    {
                        gr.Rows[n_row].Cells["pt_tt"].Value = gr.Rows[n_row - 1].Cells["pt_tt"].Value;
                    }
                    if (gr.Rows[n_row].Cells["ng_nhan"].Value.ToString() == "")
                    {
                        gr.Rows[n_row].Cells["ng_nhan"].Value = gr.Rows[n_row - 1].Cells["ng_nhan"].Value;
                    }
                    // Only the exact text "0.000000" counts as an empty weight here. Units 740,
                    // 741 and 743 never inherit weights.
                    if (gr.Rows[n_row].Cells["kluong_qd"].Value.ToString() == "0.000000")
                    {
                        if (b_tim_ion.ma_dvi != "740" & b_tim_ion.ma_dvi != "741" & b_tim_ion.ma_dvi != "743")
                        {
                            gr.Rows[n_row].Cells["kluong_qd"].Value = gr.Rows[n_row - 1].Cells["kluong_qd"].Value;
                        }
                    }
                    if (gr.Rows[n_row].Cells["kluong"].Value.ToString() == "0.000000")
                    {
                        if (b_tim_ion.ma_dvi != "740" & b_tim_ion.ma_dvi != "741" & b_tim_ion.ma_dvi != "743")
                        {
                            gr.Rows[n_row].Cells["kluong"].Value = gr.Rows[n_row - 1].Cells["kluong"].Value;
                        }
                    }
                    if (gr.Rows[n_row].Cells["ma_kh"].Value.ToString() == "")
                    {
                        gr.Rows[n_row].Cells["ma_kh"].Value = gr.Rows[n_row - 1].Cells["ma_kh"].Value;
                    }
                    if (gr.Rows[n_row].Cells["tinh"].Value.ToString() == "")
                    {
                        gr.Rows[n_row].Cells["tinh"].Value = gr.Rows[n_row - 1].Cells["tinh"].Value;
                    }
                    if (gr.Rows[n_row].Cells["loai_bp"].Value.ToString() == "")
                    {
                        gr.Rows[n_row].Cells["loai_bp"].Value = gr.Rows[n_row - 1].Cells["loai_bp"].Value;
                    }
                }
            }

            // The same reset is done at the early exit for an empty bill, so with b_chuyen_hang
            // "1" the next xuong_dong call is never blocked.
            if (b_chuyen_hang == "1")
            {
                b_so_id_sdbs = "0";
            }

        } // ktra_bp

        /// <summary>
        /// Checks the customer code typed in column b_cot. It resolves the code to a customer row,
        /// fills the department drop-down, VAT flag, delivery person and customer name from the
        /// session tables, and then moves on.
        /// </summary>
        private void ktra_kh(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            Cthuvien.se.se_nsd b_tim_ion = Cthuvien.se.Fse_KTRA();
            string b_tim_khach = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            // Unit 190 types the short name (ten_tat); it is translated here to the customer code
            // ("ma") before any other step.
            if (b_tim_ion.ma_dvi == "190")
            {
                b_tim_khach = Cthuvien.se.b_dt_ma_kh.Rows[Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ten_tat", b_tim_khach)]["ma"].ToString();
            }
            // Text such as "KG0001-Name" is cut to "KG0001", and that code is written back to the
            // ma_kh cell and to b_ma_kh_spx.
            if (b_tim_khach.IndexOf("-")!=-1)
            {
                b_tim_khach = b_tim_khach.Substring(0, b_tim_khach.IndexOf("-"));
                gr_lke.ActiveRow.Cells["ma_kh"].Value =  b_tim_khach;
                b_ma_kh_spx= b_tim_khach;
            }
            string so_hieu = gr.ActiveRow.Cells["so_hieu"].Text.ToString().Trim();
            string s_so_id = gr.ActiveRow.Cells["so_id"].Text.ToString().Trim();
            // Unit 631 accepts 6-character codes beginning with "KG" or "VT". Any other code is
            // rejected with its mo_ta in the message when Fi_TIM_ROW returns an index above 0.
            if (b_tim_ion.ma_dvi == "631")
            {
                if (b_tim_khach.Length==6 && (b_tim_khach.Substring(0,2)=="KG"||b_tim_khach.Substring(0,2)=="VT"))
                {
                }
                else
                {
                    int n_kh_cu = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh,"ma",b_tim_khach);
                    if (n_kh_cu > 0)
                    {
                        MessageBox.Show("loi: Mã khách hàng cũ không sử dụng. Đổi sang mã mới 6 ký tự:" +Cthuvien.se.b_dt_ma_kh.Rows[n_kh_cu]["mo_ta"]);
                        return;
                    }
                }
            }
            object[] SP_Value ={ b_tim_khach};
            // The department list is b_dt_phong_kh filtered to this customer with the ma_kh column
            // removed; it shows "ma" and uses "ten" as the value.
            DataTable qh_ban = Cthuvien.bang.Fdt_LOC(Cthuvien.se.b_dt_phong_kh, "ma_kh", b_tim_khach);
            Cthuvien.bang.P_BO_COT(ref qh_ban, "ma_kh");
             
            dr_phong.DataSource = qh_ban;
            dr_phong.DisplayMember = "ma";
            dr_phong.ValueMember = "ten";
            DataTable qh_bang_92 = Cthuvien.bang.Fdt_LOC(Cthuvien.se.b_dt_ma_kh, "ma", b_tim_khach);
            string b_ktra_vat = Cthuvien.lenh.FHOI_THAMSO("ktra_vat", b_tim_khach);
            if (b_ktra_vat == "C")
            {
                chk_vat.Checked = true;
            }
            else
            {
                chk_vat.Checked = false;
            }
            // A customer with no matching row makes Rows[0] throw; the empty catch leaves ng_nhan
            // unchanged.
            try
            {
                if (qh_bang_92.Rows[0]["giaonhan"].ToString().Trim() != "") gr.ActiveRow.Cells["ng_nhan"].Value = qh_bang_92.Rows[0]["giaonhan"].ToString();
            }
            catch
            {
            }
            try
            {
                // When b_kieu_cty is 740 or 200, ten_kh is not overwritten, so whatever is already
                // in the cell stays.
                if (b_kieu_cty == "740"||b_kieu_cty=="200")
                {

                }
                else
                {
                    gr.ActiveRow.Cells["ten_kh"].Value = qh_bang_92.Rows[0]["ten"].ToString();
                }

                if (b_tim_ion.ma_dvi == "190")
                {
                    gr.ActiveRow.Cells["phong"].Value = qh_bang_92.Rows[0]["ten"].ToString();
                }
                ten_huyen.Text = qh_bang_92.Rows[0]["ten"].ToString();
                next_cell(gr, b_so_cot);
            }
            catch (Exception)
            {
                if (b_tim_ion.ma_dvi == "210")
                {
                    gr_lke.ActiveRow.Cells["tinh"].Activate();
                    gr_lke.PerformAction(UltraGridAction.ExitEditMode);
                }
            }

        }

        /// <summary>
        /// Checks the payment method cell. Unknown methods are forced to "C", and for method "N" a
        /// "Thu &lt;amount&gt;;" collection note is written into ghi_chu before moving on.
        /// </summary>
        private void ktra_ttoan(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            Cthuvien.se.se_nsd b_tim_ion = Cthuvien.se.Fse_KTRA();
            string b_ttoan = gr_lke.ActiveRow.Cells["pt_tt"].Value.ToString();
            string tui = "";
            try
            {
                tui = ma_bcuoc.SelectedValue.ToString();
            }
            catch
            {
            }
            string b_tuyen = "0";
            // b_ttoan keeps the value read before this reset. An "N" is therefore stored as "C" in
            // the cell, but the "N" branch below still runs.
            if (b_ttoan == "C" || b_ttoan == "T" || b_ttoan == "P")
            {

            }
            else
            {
                gr_lke.ActiveRow.Cells["pt_tt"].Value = "C";
            }
            if (b_ttoan == "N")
            {
                // The marker is "Thu " followed by tien_hd as formatted by CH_CSO, then ";". It is
                // prepended to the existing note the first time, except for unit 150.
                string b_tim_co = "Thu " + chuyen.CH_CSO(gr_lke.ActiveRow.Cells["tien_hd"].Value.ToString(), -1) + ";";
                if (!gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(b_tim_co))
                {
                    if(b_tim_ion.ma_dvi == "150")
                    {
                    }
                    else
                    gr_lke.ActiveRow.Cells["ghi_chu"].Value = b_tim_co + " " + gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                }
                else
                {
                    // Once the marker is already present, the whole note is replaced by a marker
                    // built from tien_hd plus cuoc_cod. For example, 200 and 50 give a marker for
                    // 250. Units 150 and 550 are left unchanged.
                    string cu = gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                    cu = cu.Replace(b_tim_co, "");
                    double b_ph = chuyen.CSO_SO(gr_lke.ActiveRow.Cells["tien_hd"].Value.ToString()) + chuyen.CSO_SO(gr_lke.ActiveRow.Cells["cuoc_cod"].Value.ToString());
                    b_tim_co = "Thu " + chuyen.CH_CSO(b_ph.ToString(), -1) + ";";
                    if(b_tim_ion.ma_dvi == "150" ||b_tim_ion.ma_dvi == "550")
                    {
                    }
                    else
                    gr_lke.ActiveRow.Cells["ghi_chu"].Value = b_tim_co ;
                }
            }
            // Entry always moves on, whatever the method, which is how this check hands control
            // back to the next_cell/xuong_dong flow.
            next_cell(gr, b_so_cot);
        }

    }





}
