/*
 * Handles entry of rows in grid gr_lke, which is bound to ultraDataSource1 and carries bill
 * numbers, customer codes and delivery fields. gr_nhap starts a fresh one-row entry with defaults,
 * gr_sua opens the grid for editing, and gr_xem makes it view-only. next_cell moves focus to the
 * next editable, visible column and, at the end of a row, calls xuong_dong, which adds a row that
 * inherits fields from the row above. ktra_bp checks a bill number and ktra_kh checks a customer
 * code. On success each moves on through next_cell; on most errors cot_act puts focus back on the
 * field. Several fields are shared across these methods: b_id_dong_moi numbers new rows,
 * b_so_id_sdbs (when not "0") stops new rows being added, b_so_cot bounds the column scan, and the
 * user's unit code rstr.ma_dvi chooses unit-specific rules.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.Misc;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Net.Http;
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_ad_moi : fnhap
    {
        /// <summary>
        /// Sets the grid mode for viewing. When b_sua is 2, the data source is reset to one empty
        /// row and only column b_col is made editable. Otherwise every column becomes ActivateOnly,
        /// so cells can be focused but not changed.
        /// </summary>
        private void gr_xem(UltraGrid gr, string b_col)
        {
            for (int i = 0; i < gr.DisplayLayout.Bands[0].Columns.Count; i++)
            {
                // The reset runs once per column in the loop, so the grid ends with a single empty
                // row whatever the column count.
                if (b_sua == 2)
                {
                    ultraDataSource1.Rows.Clear();
                    ultraDataSource1.Rows.Add();
                    gr.DataSource = ultraDataSource1;
                    gr.DisplayLayout.Bands[0].Columns[b_col].CellActivation = Activation.AllowEdit;
                    gr.PerformAction(UltraGridAction.EnterEditMode);
                }
                else
                    gr.DisplayLayout.Bands[0].Columns[i].CellActivation = Activation.ActivateOnly;

            }

        }

        /// <summary>
        /// Starts a new entry: one empty bound row, the focus on column b_col, default values in
        /// place and edit mode on.
        /// </summary>
        private void gr_nhap(UltraGrid gr, string b_col)
        {
            se.se_nsd rnsd = se.Fse_KTRA();
            for (int i = 0; i < gr.DisplayLayout.Bands[0].Columns.Count; i++)
            {
                // Every column is unlocked first; the six computed or looked-up columns are locked
                // again at the end, so that order must be kept.
                gr.DisplayLayout.Bands[0].Columns[i].CellActivation = Activation.AllowEdit;
            }
            try
            {
                // The try lets grids without a pt_tt column pass; the style change is skipped for
                // them.
                gr.DisplayLayout.Bands[0].Columns["pt_tt"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            }
            catch { }
            // Clearing and re-adding leaves exactly one row, so Rows[0] below always exists.
            ultraDataSource1.Rows.Clear();
            ultraDataSource1.Rows.Add();
            gr.DataSource = ultraDataSource1;

            gr.Rows[0].Cells[b_col].Activate();
            // so_id comes from the b_id_dong_moi counter, which is incremented right after so the
            // next new row gets a different id; xuong_dong draws from the same counter.
            gr.ActiveRow.Cells["so_id"].Value = b_id_dong_moi;
            b_id_dong_moi++;
            gr.ActiveRow.Cells["loai_bp"].Value = "1";
            gr.ActiveRow.Cells["huyen"].Value = "0";
            gr.ActiveRow.Cells["pt_tt"].Value = "C";
            gr.ActiveRow.Cells["stt"].Value = "1";
            // The receiver defaults to the logged-in user's nsd returned by se.Fse_KTRA.
            gr.ActiveRow.Cells["ng_nhan"].Value = rnsd.nsd;
            // các cột để mặc định giống dòng đầu 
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
            // These columns are set read-only after edit mode is entered, so they can be focused
            // but not typed into.
            gr.DisplayLayout.Bands[0].Columns["tong_cuoc"].CellActivation = Activation.ActivateOnly;
            gr.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.ActivateOnly;
            gr.DisplayLayout.Bands[0].Columns["dthu"].CellActivation = Activation.ActivateOnly;
            gr.DisplayLayout.Bands[0].Columns["phong"].CellActivation = Activation.ActivateOnly;
            gr.DisplayLayout.Bands[0].Columns["ten_kh"].CellActivation = Activation.ActivateOnly;
            gr.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Activation.ActivateOnly;
        }

        /// <summary>
        /// Makes every column editable for changing existing rows and sets pt_tt to a drop-down
        /// list. The ma_kh column stays locked unless lenh.FQL_HOI_Q("CPN", "NBO", "M") returns
        /// "C".
        /// </summary>
        private void gr_sua(UltraGrid gr)
        {
            for (int i = 0; i < gr.DisplayLayout.Bands[0].Columns.Count; i++)
            {
                try
                {
                    gr.DisplayLayout.Bands[0].Columns[i].CellActivation = Activation.AllowEdit;
                    // This line is inside the per-column try; if pt_tt is absent, its exception
                    // skips the ma_kh check for that column as well.
                    gr.DisplayLayout.Bands[0].Columns["pt_tt"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                    if (gr.DisplayLayout.Bands[0].Columns[i].Key == "ma_kh")
                    {
                        if (lenh.FQL_HOI_Q("CPN", "NBO", "M") != "C")
                        {
                            gr.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit;
                        }
                    }
                }
                catch { }
            }
            gr.PerformAction(UltraGridAction.EnterEditMode);
        }

        /// <summary>
        /// Scans columns after the active one, up to index b_so_cot (exclusive), and activates the
        /// first column that is AllowEdit and not hidden. For example, with the active column at
        /// index 3 and b_so_cot = 10, indexes 4 to 9 are tried in order.
        /// </summary>
        private void next_cell(UltraGrid gr, int b_so_cot)
        {
            string bien_cot = gr.ActiveCell.Column.Key;
            int bien_stt = gr.ActiveCell.Column.Index;
            int ktra = 0;
            for (int i = bien_stt + 1; i < b_so_cot; i++)
            {
                
                if (gr.DisplayLayout.Bands[0].Columns[i].CellActivation == Activation.AllowEdit)
                {
                    
                    if (!gr.DisplayLayout.Bands[0].Columns[i].Hidden)
                    {
                        gr.ActiveRow.Cells[i].Activate();
                        gr.PerformAction(UltraGridAction.EnterEditMode);
                        // Setting i to b_so_cot ends the loop after the first match, and ktra
                        // records that a column was found.
                        i = b_so_cot;
                        ktra = 1;
                    }
                }
            }
            // With no editable column left in the row, control passes to xuong_dong on gr_lke (not
            // on the gr parameter) to move to the next row.
            if (ktra == 0) xuong_dong(gr_lke);
        }

        /// <summary>
        /// Relies on the grid's own PrevCell action, then reopens the editor; b_so_cot plays no
        /// part.
        /// </summary>
        private void prev_cell(UltraGrid gr, int b_so_cot)
        {
            gr.PerformAction(UltraGridAction.PrevCell);
            gr.PerformAction(UltraGridAction.EnterEditMode);
                       
        }

        /// <summary>
        /// Finishes the current row and moves to the next one. If there is no next row, it adds one
        /// that copies the shared fields from the row just left, then focuses its so_hieu cell in
        /// edit mode.
        /// </summary>
        private void xuong_dong(UltraGrid gr)
        {
            // When b_so_id_sdbs is not "0", no row is added; focus goes to the so_hieu control
            // with its text selected.
            if (b_so_id_sdbs != "0")
            {
                so_hieu.Focus();
                so_hieu.SelectAll();
                return;
            }
            chung_tu_tong(gr_lke);
            gr.DataSource = ultraDataSource1;
            int b_stt_row = 0;
            try
            {
                // If there is no active cell, the exception is swallowed and the row index stays
                // 0.
                b_stt_row = gr.ActiveCell.Row.Index;
            }
            catch { }
            if (b_stt_row >= 0)
            {
                // Once a row is completed, these header controls are disabled so their values stay
                // fixed for the rows already entered.
                ngay_nh.Enabled = false;
                ma_bcuoc.Enabled = false;
                tui_so.Enabled = false;
                ma_nt.Enabled = false;
                tu_dvi.Enabled = false;
                tinh_gui.Enabled = false;
            }
            // An existing following row is simply entered; only the last row triggers a new one.
            if (gr.ActiveRow.HasNextSibling())
            {
                gr.PerformAction(UltraGridAction.NextRow);
            }
            else
                if (gr.ActiveRow.HasNextSibling() == false)
                {
                    // The new row lands at b_stt_row + 1 and takes loai_bp, ma_kh, tinh, dchi,
                    // kluong, huyen, pt_tt and ng_nhan from the row above.
                    ultraDataSource1.Rows.Add();
                    gr.Rows[b_stt_row + 1].Cells["loai_bp"].Value = gr.Rows[b_stt_row].Cells["loai_bp"].Value;
                    gr.Rows[b_stt_row + 1].Cells["ma_kh"].Value = gr.Rows[b_stt_row].Cells["ma_kh"].Value;
                    gr.Rows[b_stt_row + 1].Cells["tinh"].Value = gr.Rows[b_stt_row].Cells["tinh"].Value;
                    gr.Rows[b_stt_row + 1].Cells["dchi"].Value = gr.Rows[b_stt_row].Cells["dchi"].Value;
                    gr.Rows[b_stt_row + 1].Cells["kluong"].Value = gr.Rows[b_stt_row].Cells["kluong"].Value;
                    gr.Rows[b_stt_row + 1].Cells["huyen"].Value = gr.Rows[b_stt_row].Cells["huyen"].Value;
                    gr.Rows[b_stt_row + 1].Cells["pt_tt"].Value = gr.Rows[b_stt_row].Cells["pt_tt"].Value;
                    gr.Rows[b_stt_row + 1].Cells["ng_nhan"].Value = gr.Rows[b_stt_row].Cells["ng_nhan"].Value;
                    // Per-bill fields are reset instead of copied: vung_sau to empty, cuoc_bs and
                    // cod to "0".
                    gr.Rows[b_stt_row + 1].Cells["vung_sau"].Value = "";
                    gr.Rows[b_stt_row + 1].Cells["cuoc_bs"].Value = "0";
                    gr.Rows[b_stt_row + 1].Cells["cod"].Value = "0";
                    // A row with no so_id draws the next value from b_id_dong_moi, the same
                    // counter gr_nhap uses.
                    if (gr.Rows[b_stt_row + 1].Cells["so_id"].Value.ToString() == "")
                    {
                        gr.Rows[b_stt_row + 1].Cells["so_id"].Value = b_id_dong_moi;
                        b_id_dong_moi++;
                    }
                }
            grid2.P_DAT_STT(gr_lke);
            // In both branches row b_stt_row + 1 exists at this point, so activating it and its
            // so_hieu cell does not go out of range.
            gr.Rows[b_stt_row + 1].Activate();
            gr.ActiveRow.Cells["so_hieu"].Activate();
            btnchon.Visible = true;
            b_xoa_dong = "C";
            if (gr.ActiveCell.Value.ToString() == "")
            {
                try
                {
                    gr.ActiveCell.Value = loc_so(gr.Rows[b_stt_row].Cells["so_hieu"].Text);
                    gr.ActiveCell.Value = "";
                }
                catch { }
            }
            gr.PerformAction(UltraGridAction.EnterEditMode);
        }

        /// <summary>
        /// Returns focus to column b_cot in edit mode, and is used after a validation message. If
        /// the grid has no active row, the activation throws and row 0's cell is used instead.
        /// </summary>
        private void cot_act(UltraGrid b_gr, string b_cot)
        {
            try
            {
                b_gr.ActiveRow.Cells[b_cot].Activate();
            }
            catch
            {
                b_gr.Rows[0].Cells[b_cot].Activate();
            }
            b_gr.PerformAction(UltraGridAction.EnterEditMode);
        }

        /// <summary>
        /// Validates the bill number typed in column b_cot of the active row. It checks ASCII
        /// characters, a unit-specific check digit, duplicates within the grid and a database
        /// lookup. It then moves on, puts focus back, or fills blanks from the previous row.
        /// </summary>
        private void ktra_bp(UltraGrid gr, string b_cot)
        {

            string ten_truong = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            // A non-ASCII character stops validation here and focus stays on the cell.
            if (kytu.P_KTRA_ASCII(ten_truong) == false) { MessageBox.Show("Sai ký tự bill"); return; };
            string ktra = gr.ActiveRow.Cells["so_id"].Text.ToString().Trim();
            if (ktra.Length > 10)
                if (b_so_hieu_cu != ten_truong) { }
            se.se_nsd rstr = se.Fse_KTRA();
            // For units 610, 611 and 590, a bill not starting with "A" must be 8 characters, and
            // its last digit must equal the six digits before it modulo 7. Example: "B1234564"
            // gives 123456 % 7 = 4, which matches the final 4; "B1234565" is rejected.
            if (rstr.ma_dvi == "610" || rstr.ma_dvi == "611" || rstr.ma_dvi == "590")
            {
                if (ten_truong.Substring(0, 1).ToUpper() != "A")
                {
                    if (ten_truong.Length != 8) { MessageBox.Show("lỗi:Bill không hợp lệ"); return; };
                    // If the digit parts are not numeric, the exception message is shown and
                    // validation carries on instead of returning.
                    try
                    {
                        int z1 = int.Parse(ten_truong.Substring(1, 6));
                        int z2 = int.Parse(ten_truong.Substring(7, 1));
                        int z3 = z1 % 7;
                        if (z3 != z2)
                        {
                            MessageBox.Show("lỗi:Bill không hợp lệ");
                            return;
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
            }
            if (rstr.ma_dvi == "440")
            {
            }
            // An empty bill only advances to the next column when chk_bill_td is checked;
            // otherwise focus stays put.
            if (ten_truong == "")
            {
                if (chk_bill_td.Checked == false) return;
                next_cell(gr_lke, b_so_cot);
            }
            else
            {
                // The count includes the active row itself, so a value of 2 or more means another
                // row already holds this bill; that row's cell is then cleared.
                int b_j = 0;
                for (int i = 0; i < gr.Rows.Count; i++)
                {
                    if (gr.Rows[i].Cells[b_cot].Text.ToString() == ten_truong)
                        b_j += 1;
                }

                if (b_j > 1)
                {
                    MessageBox.Show("Trùng số hiệu");
                    int b_stt = gr.ActiveRow.Index;
                    gr.Rows[b_stt].Cells[b_cot].Value = "";
                }
                else
                {
                    try
                    {
                        // A null SelectedValue throws here; in that case an empty rate table is
                        // tolerated only when lenh.FQL_KTRA("khai_thac") returns "C".
                        if (ma_bcuoc.SelectedValue.ToString() == "") { MessageBox.Show("Lỗi: chưa chọn bảng cước"); return; }
                    }
                    catch
                    {
                        if (lenh.FQL_KTRA("khai_thac") != "C") { MessageBox.Show("Lỗi: chưa chọn tuyến phát"); return; }
                    }
                    string dt_ngay = "";
                    dt_ngay = chuyen.CNG_CSO(ngay_nh.Text);
                    object[] so_hieu = { ten_truong, dt_ngay };
                    string v_ktra = "1";
                    string b_ma_kh1 = "";
                    b_ma_kh1 = gr_lke.ActiveRow.Cells["ma_kh"].Value.ToString();
                    string b_id_dong = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                    // The CPN_KTRA_BP_1 lookup, taking the bill and the converted date, runs for
                    // rows with no so_id, an so_id under 100000, or no ma_kh. Column 0 of the
                    // result is the status code and column 1 a customer code.
                    if ((b_id_dong == "" || double.Parse(b_id_dong) < 100000) || b_ma_kh1 == "")
                    {
                        DataTable dt_ktra = dbsql.Fdt_LKE(so_hieu, "CPN_KTRA_BP_1");
                        v_ktra = dt_ktra.Rows[0][0].ToString();
                        b_ma_kh1 = dt_ktra.Rows[0][1].ToString();
                        // An so_id above 100000, on the form or on the row, forces status "1" even
                        // after the lookup. Example: row so_id 250000 with an empty ma_kh is
                        // looked up, but still passes.
                        if (double.Parse(b_so_id_sdbs) > 100000) v_ktra = "1";
                        if (b_id_dong != "" && double.Parse(b_id_dong) > 100000) v_ktra = "1";
                    }
                    // This assignment runs before the switch, so status "4" below can overwrite
                    // ma_kh with the code returned by the lookup.
                    if (b_nhap_kh == "C") gr_lke.ActiveRow.Cells["ma_kh"].Value = ten_ctu.SelectedRow.Cells["ma"].Text;
                    // "1" and "2" advance, "0", "3" and "5" show an error and refocus the bill
                    // cell, and "4" assigns the customer; any other value leaves focus where it
                    // is.
                    switch (v_ktra)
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
                            gr_lke.ActiveRow.Cells["ma_kh"].Value = b_ma_kh1;

                            if (rstr.ma_dvi == "250"
                                || rstr.ma_dvi == "251"
                                || rstr.ma_dvi == "252"
                                || rstr.ma_dvi == "253"
                                || rstr.ma_dvi == "254"
                                || rstr.ma_dvi == "255"
                                || rstr.ma_dvi == "610"
                                || rstr.ma_dvi == "611"
                                || rstr.ma_dvi == "590")
                            {
                                // For these units, the looked-up customer is fixed: the ma_kh
                                // checkbox is cleared and the column becomes NoEdit.
                                ma_kh.Checked = false;
                                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit; //ma kh
                                int i1 = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b_ma_kh1);
                                // Normal and disabled colours are both set to black on white so
                                // the locked code stays readable.
                                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.ForeColor = Color.Black;
                                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.BackColor = Color.White;
                                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.ForeColorDisabled = Color.Black;
                                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.BackColorDisabled = Color.White;
                                // The customer's name from the row found in se.b_dt_ma_kh is put
                                // in front of the existing ten_huyen text.
                                ten_huyen.Text = se.b_dt_ma_kh.Rows[i1]["ten"].ToString() + " : " + ten_huyen.Text;
                            }
                            next_cell(gr_lke, b_so_cot);
                            break;
                        case "5": MessageBox.Show("Loi: Bill khong hop le"); cot_act(gr_lke, b_cot); break;
                    }
                    // When b_so_id_sdbs is not "0", xuong_dong returns early, so the active row is
                    // still the one just checked. Its blank fields are then filled from the row
                    // above; the first row (index 0) is left as is.
                    if (b_so_id_sdbs != "0")
                    {
                        int d_ib = gr.ActiveRow.Index;
                        if (d_ib > 0)
                        {
                            if (gr.Rows[d_ib].Cells["pt_tt"].Value.ToString() == "")
                            {
                                gr.Rows[d_ib].Cells["pt_tt"].Value = gr.Rows[d_ib - 1].Cells["pt_tt"].Value;
                            }
                            if (gr.Rows[d_ib].Cells["ng_nhan"].Value.ToString() == "")
                            {
                                gr.Rows[d_ib].Cells["ng_nhan"].Value = gr.Rows[d_ib - 1].Cells["ng_nhan"].Value;
                            }
                            // A zero weight counts as blank only when its text is exactly
                            // "0.000000".
                            if (gr.Rows[d_ib].Cells["kluong"].Value.ToString() == "0.000000")
                            {
                                gr.Rows[d_ib].Cells["kluong"].Value = gr.Rows[d_ib - 1].Cells["kluong"].Value;
                            }
                            if (gr.Rows[d_ib].Cells["ma_kh"].Value.ToString() == "")
                            {
                                gr.Rows[d_ib].Cells["ma_kh"].Value = gr.Rows[d_ib - 1].Cells["ma_kh"].Value;
                            }
                            if (gr.Rows[d_ib].Cells["tinh"].Value.ToString() == "")
                            {
                                gr.Rows[d_ib].Cells["tinh"].Value = gr.Rows[d_ib - 1].Cells["tinh"].Value;
                            }
                            if (gr.Rows[d_ib].Cells["loai_bp"].Value.ToString() == "")
                            {
                                gr.Rows[d_ib].Cells["loai_bp"].Value = gr.Rows[d_ib - 1].Cells["loai_bp"].Value;
                            }
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Validates the customer code in column b_cot. It applies unit-specific checks, loads the
        /// dr_phong drop-down and the VAT checkbox, fills the receiver and customer name, and then
        /// moves to the next column.
        /// </summary>
        private void ktra_kh(UltraGrid gr, string b_cot)// ma_kh
        {

            se.se_nsd rstr = se.Fse_KTRA();
            string ten_truong = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            // tach ma khach hang 
            if (rstr.ma_dvi == "210")
                if (ten_truong.IndexOf("-") != -1)
                {
                    // For unit 210, everything from the first "-" on is dropped. For example,
                    // "KH01-ABC" becomes "KH01", which is written back to ma_kh and kept in
                    // b_ma_kh_spx.
                    ten_truong = ten_truong.Substring(0, ten_truong.IndexOf("-"));
                    gr_lke.ActiveRow.Cells["ma_kh"].Value = ten_truong;
                    b_ma_kh_spx = ten_truong;
                }
            string ten_hieu = gr.ActiveRow.Cells["so_hieu"].Text.ToString().Trim();
            string ten_id = gr.ActiveRow.Cells["so_id"].Text.ToString().Trim();
            if (rstr.ma_dvi == "631")
            {
                // For unit 631, six-character codes starting with KG or VT pass straight through;
                // other codes are looked up in se.b_dt_ma_kh.
                if (ten_truong.Length == 6 && (ten_truong.Substring(0, 2) == "KG" || ten_truong.Substring(0, 2) == "VT"))
                { }
                else
                {
                    int c_row = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", ten_truong);
                    // A match at a row index above 0 is refused, with a message naming that row's
                    // mo_ta.
                    if (c_row > 0)
                    {
                        MessageBox.Show("loi: Mã khách hàng cũ không sử dụng. Đổi sang mã mới 6 ký tự:" + se.b_dt_ma_kh.Rows[c_row]["mo_ta"].ToString());
                        return;
                    }
                }
            }
            if (rstr.ma_dvi == "520")
            {
                try
                {
                    object[] so_hieu1 = { ten_hieu, ten_truong };
                    // For unit 520, CPN_KTRA_BP_KH is given the bill and the customer. A "0"
                    // result on a row without so_id is a duplicate; any exception, such as an
                    // empty result, is ignored.
                    DataTable dt_ktra1 = dbsql.Fdt_LKE(so_hieu1, "CPN_KTRA_BP_KH");
                    if (dt_ktra1.Rows[0][0].ToString() == "0" & ten_id == "") { MessageBox.Show("Lỗi: Trùng bill khách hàng " + ten_truong); return; }

                }
                catch { }
                // When b_so_id_sdbs is not "0", ten_ctu shows the customer's ten_tat taken from
                // se.b_dt_ma_kh.
                if (b_so_id_sdbs != "0")
                {
                    int b_h1 = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", ten_truong);
                    ten_ctu.Text = se.b_dt_ma_kh.Rows[b_h1]["ten_tat"].ToString();
                }
            }
            object[] b_p1 = { ten_truong };
            if (rstr.ma_dvi != "520")
            {
                // Other units bind dr_phong to se.b_dt_phong_kh filtered to this customer, with
                // the ma_kh column removed; "ma" is displayed and "ten" is the value.
                DataTable b_p = bang.Fdt_LOC(se.b_dt_phong_kh,"ma_kh", ten_truong);
                bang.P_BO_COT(ref b_p, "ma_kh");
                dr_phong.DataSource = b_p;
                dr_phong.DisplayMember = "ma";
                dr_phong.ValueMember = "ten";
            }
            else
            {
                if (se.b_dt_ma_kh.Rows.Count < 1)
                {
                    se.b_dt_ma_kh = dbsql.Fdt_LKE("CPN_MA_KH_DS");
                }
                // Unit 520 loads the customer list once if it is empty. It then hands a copy, not
                // the shared table, to P_BO_HANG, P_BO_COT and P_DOI_VTRI before binding it to
                // dr_phong.
                DataTable b_p = se.b_dt_ma_kh.Copy();
                bang.P_BO_HANG(ref b_p, "loai", "1");
                bang.P_BO_COT(ref b_p,new string[] { "ma_dvi"    
                , "dchi"   
                , "mst"    
                , "so_dt"   
                , "cmt"  
                , "ma_nh"   
                , "tk_nh"   
                , "ck"   
                , "ma_ct"    
                , "hoahong"       
                , "ten_npt"    
                , "bang_cuoc"  
                , "mabc"   
                , "giaonhan"   
                , "loai"   
                , "nnhan_hcm"   
                , "dchi_hcm"    
                , "dthoai_hcm"    
                , "nnhan_dng"  
                , "dchi_dng"   
                , "dthoai_dng"    
                , "lien_he"    
                , "kvuc"    
                , "ten_e"   
                , "ten_tat"   
                , "cong_no"    
            });
                bang.P_DOI_VTRI(ref b_p, "ma","ten");
                dr_phong.DataSource = b_p;
                dr_phong.DisplayMember = "ma";
                dr_phong.ValueMember = "ten";
            }
            // b_pp holds the customer's rows; an unknown code leaves it empty, which makes the
            // Rows[0] reads below throw.
            DataTable b_pp = bang.Fdt_LOC(se.b_dt_ma_kh, "ma", ten_truong);
            // chk_vat follows the "ktra_vat" parameter for this customer: checked only when the
            // parameter returns "C".
            string b_tach_phi = lenh.FHOI_THAMSO("ktra_vat", ten_truong);
            if (b_tach_phi == "C")
            {
                chk_vat.Checked = true;
            }
            else
            {
                chk_vat.Checked = false;
            }
            try
            {
                // The receiver is replaced only when the customer has a non-empty giaonhan; a
                // missing row is ignored.
                if (b_pp.Rows[0]["giaonhan"].ToString().Trim() != "")
                    gr.ActiveRow.Cells["ng_nhan"].Value = b_pp.Rows[0]["giaonhan"].ToString();              
            }
            catch { }
           
            try
            {
                // ten_kh is filled only for units not in this list and only when b_kieu_cty is not
                // "560". ten_huyen and the move to the next column apply to every unit.
                if (!((rstr.ma_dvi == "210" 
                    || rstr.ma_dvi == "631" 
                    || rstr.ma_dvi == "740"
                    || rstr.ma_dvi == "741"
                    || rstr.ma_dvi == "730"
                    || rstr.ma_dvi == "170"
                    || rstr.ma_dvi == "171"
                    || rstr.ma_dvi == "172"
                    || rstr.ma_dvi == "680"
                    || rstr.ma_dvi == "681"
                    || rstr.ma_dvi == "682"
                    || rstr.ma_dvi == "683"
                    || rstr.ma_dvi == "685"
                    || rstr.ma_dvi == "685"
                    || rstr.ma_dvi == "686"
                    || rstr.ma_dvi == "687"
                    || rstr.ma_dvi == "688"
                    || rstr.ma_dvi == "689"
                    || rstr.ma_dvi == "690"
                    || rstr.ma_dvi == "691"
                    || rstr.ma_dvi == "760"
                    || rstr.ma_dvi == "180"
                    || rstr.ma_dvi == "181"
                    || rstr.ma_dvi == "182"
                    || rstr.ma_dvi == "183"
                    || rstr.ma_dvi == "184"
                    || rstr.ma_dvi == "110"
                    || rstr.ma_dvi == "120"
                    || rstr.ma_dvi == "141"
                    || rstr.ma_dvi == "144"
                    || rstr.ma_dvi == "140"
                    || rstr.ma_dvi == "150"
                    || rstr.ma_dvi == "280"
                    || rstr.ma_dvi == "260"
                    || rstr.ma_dvi == "300"
                    || rstr.ma_dvi == "310"
                    || rstr.ma_dvi == "320"
                    || rstr.ma_dvi == "330"
                    || rstr.ma_dvi == "350"
                    || rstr.ma_dvi == "642"
                    || rstr.ma_dvi == "380"
                    || rstr.ma_dvi == "390"
                    || rstr.ma_dvi == "400"
                    || rstr.ma_dvi == "290"
                    || rstr.ma_dvi == "420"
                    || rstr.ma_dvi == "430"
                    || rstr.ma_dvi == "440"
                    || rstr.ma_dvi == "460"
                    || rstr.ma_dvi == "500"
                    || rstr.ma_dvi == "220"
                    || rstr.ma_dvi == "340"
                    || rstr.ma_dvi == "660"
                    || rstr.ma_dvi == "550"
                    || rstr.ma_dvi == "510"
                    || rstr.ma_dvi == "580"
                    || rstr.ma_dvi == "240"
                    || rstr.ma_dvi == "590"
                    || rstr.ma_dvi == "570"
                    || rstr.ma_dvi == "360"
                    || rstr.ma_dvi == "100"
                    || rstr.ma_dvi == "820"
                    || rstr.ma_dvi == "480"
                    || rstr.ma_dvi == "150") || b_kieu_cty == "560"))
                {
                    gr.ActiveRow.Cells["ten_kh"].Value = b_pp.Rows[0]["ten"].ToString();
                }
                ten_huyen.Text = b_pp.Rows[0]["ten"].ToString();
                next_cell(gr, b_so_cot);
            }
            catch (Exception)
            {
                // Reached when the customer is not found. Unit 210 jumps to the tinh cell in edit
                // mode; other units keep focus on the code.
                if (rstr.ma_dvi == "210")
                {
                    gr_lke.ActiveRow.Cells["tinh"].Activate();
                    gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                }
                else
                {
                }
            }
        }
    }
}
