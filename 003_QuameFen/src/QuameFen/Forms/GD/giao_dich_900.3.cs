/*
 * Drives a consignment grid through view, entry and edit modes by switching column activation, and
 * moves the cursor as bills are keyed. gr_nhap resets ultraDataSource1 to one row seeded with
 * defaults and an so_id taken from the shared counter b_id_dong_moi. ktra_bp checks the bill in
 * the active cell and, when it passes, calls next_cell. next_cell moves to the next editable
 * visible column or, at the row's end, calls xuong_dong, which moves to or appends the next row
 * with values carried over. When b_so_id_sdbs is not "0", xuong_dong only refocuses the so_hieu
 * control, and ktra_bp fills blank fields of the checked row from the row above.
 */
using System;
using System.Data;
using System.Windows.Forms;

using QuameFen.CodeKH;
using Cthuvien;
using Cthuvien.tl;
using Cthuvien.bc;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
using Infragistics.Shared;
using System.Data.SqlClient;

using System.Management;

using Db = System.Data.OleDb.OleDbConnection;
using da = System.Data.OleDb.OleDbDataAdapter;
using System.Drawing;


namespace QuameFen.Forms.GD
{
    public partial class giao_dich_900 : fnhap
    {
        /// <summary>
        /// When b_sua is 2, each pass of the loop resets ultraDataSource1 to a single empty row,
        /// rebinds it and makes column b_col editable, leaving the other columns' activation as it
        /// was. For any other b_sua value every column of band 0 is disabled.
        /// </summary>
        private void gr_xem(UltraGrid gr, string b_col)
        {
            for (int i = 0; i < gr.DisplayLayout.Bands[0].Columns.Count; i++)
            {
                if (b_sua == 2)
                {
                    ultraDataSource1.Rows.Clear();
                    ultraDataSource1.Rows.Add();

                    gr.DataSource = ultraDataSource1;
                    gr.DisplayLayout.Bands[0].Columns[b_col].CellActivation = Activation.AllowEdit;

                    gr.PerformAction(UltraGridAction.EnterEditMode);
                }
                else
                    gr.DisplayLayout.Bands[0].Columns[i].CellActivation = Activation.Disabled;
            }
        }

        /// <summary>
        /// Puts the grid into entry mode on one fresh row. All columns are enabled first, then the
        /// row is seeded with defaults, and the derived columns are disabled again at the end, so
        /// those stay read-only even though the loop opened them.
        /// </summary>
        private void gr_nhap(UltraGrid gr, string b_col)
        {
            // The session user is read once here so that ng_nhan of the first row defaults to its
            // nsd.
            se.se_nsd ti = se.Fse_KTRA();

            for (int i = 0; i < gr.DisplayLayout.Bands[0].Columns.Count; i++)
            {
                gr.DisplayLayout.Bands[0].Columns[i].CellActivation = Activation.AllowEdit;
            }

            // The style change is wrapped so that a layout without a pt_tt column still enters
            // entry mode.
            try
            {
                gr.DisplayLayout.Bands[0].Columns["pt_tt"].Style = ColumnStyle.DropDownList;
            }
            catch
            { }

            // Clearing and re-adding leaves exactly one blank row, so row 0 below always exists.
            ultraDataSource1.Rows.Clear();
            ultraDataSource1.Rows.Add();

            gr.DataSource = ultraDataSource1;

            gr.Rows[0].Cells[b_col].Activate();

            // b_id_dong_moi is a running counter shared with xuong_dong. Taking it and then
            // incrementing gives each new row a distinct so_id, for example 7 here and 8 for the
            // next appended row.
            gr.ActiveRow.Cells["so_id"].Value = b_id_dong_moi;
            b_id_dong_moi++;

            // gan gia tri mac dinh
            gr.ActiveRow.Cells["loai_bp"].Value = "1";
            gr.ActiveRow.Cells["huyen"].Value = "0";
            gr.ActiveRow.Cells["pt_tt"].Value = "C";

            gr.ActiveRow.Cells["stt"].Value = "1";
            gr.ActiveRow.Cells["so_kien"].Value = "1";

            gr.ActiveRow.Cells["ng_nhan"].Value = ti.nsd;

            // chon_cot is applied to each of these controls with gr_lke, in the same order on
            // every entry start.
            chon_cot(bill_dtac, gr_lke);
            chon_cot(loai_bp, gr_lke);
            chon_cot(ma_kh, gr_lke);
            chon_cot(phong, gr_lke);
            chon_cot(tinh, gr_lke);
            chon_cot(dchi, gr_lke);
            chon_cot(so_kien, gr_lke);
            chon_cot(huyen, gr_lke);
            chon_cot(kluong, gr_lke);
            chon_cot(vung_sau, gr_lke);

            chon_cot(ghi_chu, gr_lke);
            chon_cot(pt_tt, gr_lke);
            chon_cot(dt_gui, gr_lke);

            gr.PerformAction(UltraGridAction.EnterEditMode);

            // cot ko cho sua
            gr.DisplayLayout.Bands[0].Columns["tong_cuoc"].CellActivation = Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["dthu"].CellActivation = Activation.Disabled;

            gr.DisplayLayout.Bands[0].Columns["phong"].CellActivation = Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["ten_kh"].CellActivation = Activation.Disabled;

            gr.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["dt_gui"].CellActivation = Activation.Disabled;
        }

        /// <summary>
        /// Opens every column, except that ma_kh becomes NoEdit when lenh.FQL_HOI_Q("CPN", "NBO",
        /// "M") does not return "C". The try sits inside the loop, so a failure on one column skips
        /// only that column's remaining steps.
        /// </summary>
        private void gr_sua(UltraGrid gr)
        {
            for (int i = 0; i < gr.DisplayLayout.Bands[0].Columns.Count; i++)
            {
                try
                {
                    gr.DisplayLayout.Bands[0].Columns[i].CellActivation = Activation.AllowEdit;
                    gr.DisplayLayout.Bands[0].Columns["pt_tt"].Style = ColumnStyle.DropDownList;

                    // The ma_kh lock is applied when the loop reaches that column. Later passes
                    // only touch their own column, so the NoEdit setting holds after the loop.
                    if (gr.DisplayLayout.Bands[0].Columns[i].Key == "ma_kh")
                    {
                        if (lenh.FQL_HOI_Q("CPN", "NBO", "M") != "C")
                        {
                            gr.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit;
                        }
                    }
                }
                catch
                { }
            }
            gr.PerformAction(UltraGridAction.EnterEditMode);
        }

        /// <summary>
        /// Moves right to the first column after the active one, up to but not including b_so_cot,
        /// whose activation is exactly AllowEdit and which is not hidden. NoEdit and Disabled
        /// columns are both passed over. Example: with column 3 active, column 4 disabled, column 5
        /// hidden and column 6 editable, column 6 is activated.
        /// </summary>
        private void next_cell(UltraGrid gr, int b_so_cot)
        {
            int b_col = gr.ActiveCell.Column.Index;
            int b_xxx = 0;

            for (int i = b_col + 1; i < b_so_cot; i++)
            {
                if (gr.DisplayLayout.Bands[0].Columns[i].CellActivation == Activation.AllowEdit)
                {
                    if (gr.DisplayLayout.Bands[0].Columns[i].Hidden == false)
                    {
                        gr.ActiveRow.Cells[i].Activate();
                        gr.PerformAction(UltraGridAction.EnterEditMode);

                        // Setting i to the bound ends the search at the first match, and b_xxx
                        // records that a match was found.
                        i = b_so_cot;
                        b_xxx = 1;
                    }
                }
            }

            // When no editable column is left on the row, control passes to xuong_dong to go on to
            // the next row.
            if (b_xxx == 0) xuong_dong(gr_lke);
        }

        /// <summary>
        /// Unlike next_cell, this relies on the grid's own PrevCell action and neither uses
        /// b_so_cot nor checks editability.
        /// </summary>
        private void prev_cell(UltraGrid gr, int b_so_cot)
        {
            gr.PerformAction(UltraGridAction.PrevCell);
            gr.PerformAction(UltraGridAction.EnterEditMode);
        }

        /// <summary>
        /// Moves entry to the next row. When b_so_id_sdbs is not "0", no row is added or moved to;
        /// focus only returns to the so_hieu control with its text selected.
        /// </summary>
        private void xuong_dong(UltraGrid gr)
        {
            if (b_so_id_sdbs != "0")
            {
                so_hieu.Focus();
                so_hieu.SelectAll();
            }
            else
            {
                se.se_nsd ti = se.Fse_KTRA();

                // chung_tu_tong runs on gr_lke before the row change, and the grid is then rebound
                // to ultraDataSource1.
                chung_tu_tong(gr_lke);

                gr.DataSource = ultraDataSource1;

                // i is the active row's index, or 0 when there is no active cell and the lookup
                // throws. The rest of the method treats row i+1 as the next row.
                int i = 0;
                try
                {
                    i = gr.ActiveCell.Row.Index;
                }
                catch
                { }

                if (i >= 0)
                {
                    // Once rows are being entered, these header controls are disabled so that the
                    // date, rate table and other header values stay fixed for the rows that
                    // follow.
                    ngay_nh.Enabled = false;
                    ma_bcuoc.Enabled = false;

                    tui_so.Enabled = false;
                    ma_nt.Enabled = false;
                    tu_dvi.Enabled = false;
                    tinh_gui.Enabled = false;
                }

                // An existing next row is simply moved to; a new row is appended only from the
                // last row.
                if (gr.ActiveRow.HasNextSibling())
                {
                    gr.PerformAction(UltraGridAction.BelowRow);
                }
                else if (!gr.ActiveRow.HasNextSibling())
                {
                    ultraDataSource1.Rows.Add();

                    // For unit 156 the new row gets no carried-over values. Every other unit
                    // copies the customer, destination, weight, payment and receiver fields from
                    // row i and resets so_kien, vung_sau, cuoc_bs and cod.
                    if (ti.ma_dvi == "156")
                    { }
                    else
                    {
                        gr.Rows[i + 1].Cells["loai_bp"].Value = gr.Rows[i].Cells["loai_bp"].Value;

                        gr.Rows[i + 1].Cells["so_kien"].Value = "1";
                        gr.Rows[i + 1].Cells["ma_kh"].Value = gr.Rows[i].Cells["ma_kh"].Value;
                        gr.Rows[i + 1].Cells["tinh"].Value = gr.Rows[i].Cells["tinh"].Value;
                        gr.Rows[i + 1].Cells["dchi"].Value = gr.Rows[i].Cells["dchi"].Value;

                        gr.Rows[i + 1].Cells["kluong"].Value = gr.Rows[i].Cells["kluong"].Value;
                        gr.Rows[i + 1].Cells["huyen"].Value = gr.Rows[i].Cells["huyen"].Value;

                        gr.Rows[i + 1].Cells["pt_tt"].Value = gr.Rows[i].Cells["pt_tt"].Value;
                        gr.Rows[i + 1].Cells["ng_nhan"].Value = gr.Rows[i].Cells["ng_nhan"].Value;

                        gr.Rows[i + 1].Cells["vung_sau"].Value = "";
                        gr.Rows[i + 1].Cells["cuoc_bs"].Value = "0";

                        gr.Rows[i + 1].Cells["cod"].Value = "0";
                    }

                    // A blank so_id on the appended row takes the next value of b_id_dong_moi, as
                    // gr_nhap does for the first row. This step also runs for unit 156.
                    if (gr.Rows[i + 1].Cells["so_id"].Value.ToString() == "")
                    {
                        gr.Rows[i + 1].Cells["so_id"].Value = b_id_dong_moi;
                        b_id_dong_moi++;
                    }
                }

                grid2.P_DAT_STT(gr_lke);

                // Focus lands on so_hieu of row i+1, the bill number column that ktra_bp checks.
                gr.Rows[i + 1].Activate();
                gr.ActiveRow.Cells["so_hieu"].Activate();

                btnchon.Visible = true;

                b_xoa_dong = "C";

                // On an empty bill cell, loc_so is run on the previous row's so_hieu and the cell
                // is then set back to "". The cell ends empty, and any exception from these steps
                // is ignored.
                if (gr.ActiveCell.Value.ToString() == "")
                {
                    try
                    {
                        gr.ActiveCell.Value = loc_so(gr.Rows[i].Cells["so_hieu"].Text);
                        gr.ActiveCell.Value = "";
                    }
                    catch
                    { }
                }

                gr.PerformAction(UltraGridAction.EnterEditMode);
            }
        }

        /// <summary>
        /// Returns the cursor to column b_cot for re-entry. When the active row cannot be used, the
        /// exception is caught and row 0's cell is activated instead.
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
        /// Validates the bill typed in column b_cot of the active row. Depending on the outcome, it
        /// either keeps the cursor there or moves on through next_cell. Every check uses the
        /// trimmed text.
        /// </summary>
        private void ktra_bp(UltraGrid gr, string b_cot)
        {
            string b_val = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();

            if (!kytu.P_KTRA_ASCII(b_val))
            {
                MessageBox.Show("Sai ký tự bill");
                return;
            }

            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            // Units 610, 611 and 590 apply a check digit to bills not starting with A. The bill
            // must be 8 characters long, characters 2 to 7 are read as a number, and character 8
            // must equal that number mod 7. Example: for "X1234564", 123456 mod 7 is 4, which
            // matches the last digit, so it passes; "X1234565" is rejected.
            if (((se.ma_dvi == "610") || (se.ma_dvi == "611") || (se.ma_dvi == "590")) && b_val != "")
            {
                string b_chu = b_val.Substring(0, 1).ToUpper();

                if (b_chu == "A") { }
                else
                {
                    if (b_val.Length != 8)
                    {
                        MessageBox.Show("lỗi:Bill không hợp lệ");
                        return;
                    }

                    try
                    {
                        int A = int.Parse(b_val.Substring(1, 6));
                        int B = int.Parse(b_val.Substring(7, 1));

                        int tg = A % 7;
                        if (tg != B)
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

            // An empty bill advances only when chk_bill_td is checked; otherwise the cursor stays.
            if (b_val == "")
            {
                if (chk_bill_td.Checked == false) return;
                next_cell(gr_lke, b_so_cot);
            }
            else
            {
                // The count includes the active row itself, so a value above 1 means another row
                // holds the same bill; the other rows' text is compared untrimmed. Example: the
                // same bill in rows 0 and 3 gives b_dem 2, and the active cell is cleared.
                int b_dem = 0;
                for (int i = 0; i < gr.Rows.Count; i++)
                {
                    if (gr.Rows[i].Cells[b_cot].Text.ToString() == b_val)
                    {
                        b_dem++;
                    }
                }

                if (b_dem > 1)
                {
                    MessageBox.Show("Trùng số hiệu");

                    int id = gr.ActiveRow.Index;
                    gr.Rows[id].Cells[b_cot].Value = "";
                }
                else
                {                    
                    // A blank ma_bcuoc selection is rejected. When reading SelectedValue throws,
                    // entry continues only if lenh.FQL_KTRA("khai_thac") returns "C".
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

                    string b_ngay = "";
                    b_ngay = chuyen.CNG_CSO(ngay_nh.Text);

                    // The lookup filter pairs the bill with the ngay_nh date after conversion by
                    // chuyen.CNG_CSO.
                    object[] filter = { b_val, b_ngay };

                    // b_co starts at "1", so a row that skips the lookup is treated as accepted
                    // and advances.
                    string b_co = "1";
                    string b_kh = "";

                    b_kh = gr_lke.ActiveRow.Cells["ma_kh"].Value.ToString();
                    string b_id_gr = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();

                    // The CPN_KTRA_BP_1 lookup runs when so_id is blank or below 100000, or when
                    // no customer is set, and returns a status code and a customer. Afterwards a
                    // b_so_id_sdbs or so_id above 100000 forces the code back to "1". For example,
                    // so_id 250000 with an empty ma_kh still queries but always advances.
                    if ( ((b_id_gr == "") || (double.Parse(b_id_gr) < 100000)) || b_kh == "")
                    {
                        DataTable dt = dbsql.Fdt_LKE(filter, "CPN_KTRA_BP_1");

                        b_co = dt.Rows[0][0].ToString();
                        b_kh = dt.Rows[0][1].ToString();

                        if (double.Parse(b_so_id_sdbs) > 100000) b_co = "1";
                        if (double.Parse(b_id_gr) > 100000) b_co = "1";
                    }

                    // This runs before the switch, so the customer taken from ten_ctu is
                    // overwritten when the code is "4".
                    if (b_nhap_kh == "C") gr_lke.ActiveRow.Cells["ma_kh"].Value = ten_ctu.SelectedRow.Cells["ma"].Text;

                    // Codes "0", "3" and "5" show their message and put the cursor back in b_cot.
                    // Codes "1" and "2" advance. Code "4" sets the customer from the lookup and
                    // advances. Any other code leaves the cursor where it is.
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
                            gr_lke.ActiveRow.Cells["ma_kh"].Value = b_kh;
                            
                            // For these units the customer taken from the bill is locked. The
                            // ma_kh control is unchecked, the column becomes NoEdit, and its
                            // colours are set to black on white, including the disabled colours,
                            // so it still looks normal. The customer's ten from se.b_dt_ma_kh is
                            // prefixed to ten_huyen.
                            if ((se.ma_dvi == "250") || (se.ma_dvi == "251") || (se.ma_dvi == "252") || (se.ma_dvi == "253")
                                || (se.ma_dvi == "254") || (se.ma_dvi == "255") || (se.ma_dvi == "610") || (se.ma_dvi == "611") || (se.ma_dvi == "590"))
                            {
                                ma_kh.Checked = false;

                                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit;

                                int id = bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ma", b_kh);

                                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.ForeColor = Color.Black;
                                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.BackColor = Color.White;
                                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.ForeColorDisabled = Color.Black;
                                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.BackColorDisabled = Color.White;

                                ten_huyen.Text = Cthuvien.se.b_dt_ma_kh.Rows[id]["ten"].ToString() + " : " + ten_huyen.Text;
                            }
                            next_cell(gr_lke, b_so_cot);
                            break;
                        case "5":
                            MessageBox.Show("Loi: Bill khong hop le");
                            cot_act(gr_lke, b_cot);
                            break;

                    }

                    // When b_so_id_sdbs is not "0", blanks on the checked row are filled from the
                    // row above; row 0 has no row above and is left alone. In this mode,
                    // next_cell's fallback to xuong_dong only refocuses so_hieu, so the active row
                    // is still the checked one.
                    if (b_so_id_sdbs != "0")
                    {
                        int dong = gr.ActiveRow.Index;
                        if (dong > 0)
                        {
                            if (gr.Rows[dong].Cells["pt_tt"].Value.ToString() == "")
                            {
                                gr.Rows[dong].Cells["pt_tt"].Value = gr.Rows[dong - 1].Cells["pt_tt"].Value;
                            }

                            if (gr.Rows[dong].Cells["ng_nhan"].Value.ToString() == "")
                            {
                                gr.Rows[dong].Cells["ng_nhan"].Value = gr.Rows[dong - 1].Cells["ng_nhan"].Value;
                            }

                            // kluong counts as empty when its value prints as "0.000000".
                            if (gr.Rows[dong].Cells["kluong"].Value.ToString() == "0.000000")
                            {
                                gr.Rows[dong].Cells["kluong"].Value = gr.Rows[dong - 1].Cells["kluong"].Value;
                            }

                            if (gr.Rows[dong].Cells["ma_kh"].Value.ToString() == "")
                            {
                                gr.Rows[dong].Cells["ma_kh"].Value = gr.Rows[dong - 1].Cells["ma_kh"].Value;
                            }

                            if (gr.Rows[dong].Cells["tinh"].Value.ToString() == "")
                            {
                                gr.Rows[dong].Cells["tinh"].Value = gr.Rows[dong - 1].Cells["tinh"].Value;
                            }

                            if (gr.Rows[dong].Cells["loai_bp"].Value.ToString() == "")
                            {
                                gr.Rows[dong].Cells["loai_bp"].Value = gr.Rows[dong - 1].Cells["loai_bp"].Value;
                            }
                        }
                    }
                }
            }
        }

    }
}
