/*
 * Runs keyboard entry of parcel consignments in the grid gr_lke, which is bound to
 * ultraDataSource1. gr_nhap, gr_sua and gr_xem set which columns can be edited. next_cell moves
 * right to the next editable, visible column; when none is left, xuong_dong moves down or appends
 * a row that copies values from the row above. ktra_bp, ktra_kh and ktra_ttoan check the bill
 * number, customer code and payment method before calling next_cell. b_so_id_sdbs, written by
 * ktra_bp and read by xuong_dong, decides whether moving down adds rows or sends focus to the
 * so_hieu control.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using System.Linq;
using Cthuvien;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_200 : Cthuvien.fnhap
    {
        // --- gr_xem
        private void gr_xem(UltraGrid gr, string b_col)
        {
            // When b_sua is 2, each pass resets the source to one blank row and leaves b_col
            // editable in edit mode; any other b_sua value sets every band-0 column to NoEdit.
            for (int a = 0; a < gr.DisplayLayout.Bands[0].Columns.Count; a++)
            {
                if (b_sua == 2)
                {
                    ultraDataSource1.Rows.Clear();
                    ultraDataSource1.Rows.Add();
                    gr.DataSource = ultraDataSource1;
                    gr.DisplayLayout.Bands[0].Columns[b_col].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                    gr.PerformAction(UltraGridAction.EnterEditMode);
                }
                else
                {
                    gr.DisplayLayout.Bands[0].Columns[a].CellActivation = Activation.NoEdit;
                }
            }
        }

        // --- gr_nhap
        private void gr_nhap(UltraGrid gr, string b_col)
        {
            // Starts a fresh entry: every column is unlocked, the grid is reset to one row with
            // defaults, and columns whose values are calculated or looked up are locked at the
            // end.
            se.se_nsd user = se.Fse_KTRA();
            for (int i = 0; i < gr.DisplayLayout.Bands[0].Columns.Count; i++)
            {
                gr.DisplayLayout.Bands[0].Columns[i].CellActivation = Activation.AllowEdit;
            }
            // Errors from setting the dropdown style on these two columns are swallowed, so a
            // layout without them still reaches the row setup below.
            try
            {
                gr.DisplayLayout.Bands[0].Columns["pt_tt"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                gr.DisplayLayout.Bands[0].Columns["ng_nhan"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            }
            catch { }
            // Clearing and adding one row discards whatever the grid held, so gr_nhap always
            // leaves exactly one row.
            ultraDataSource1.Rows.Clear();
            ultraDataSource1.Rows.Add();
            gr.DataSource = ultraDataSource1;
            gr.Rows[0].Cells[b_col].Activate();
            // so_id comes from the counter b_id_dong_moi, which is then increased; xuong_dong
            // draws from the same counter, so new rows get rising ids.
            gr.ActiveRow.Cells["so_id"].Value = b_id_dong_moi;
            b_id_dong_moi++;
            gr.ActiveRow.Cells["loai_bp"].Value = "1";
            gr.ActiveRow.Cells["huyen"].Value = "0";
            gr.ActiveRow.Cells["pt_tt"].Value = "C";
            gr.ActiveRow.Cells["stt"].Value = "1";
            gr.ActiveRow.Cells["so_kien"].Value = "1";
            gr.ActiveRow.Cells["ng_nhan"].Value = user.nsd;
            gr.DisplayLayout.Bands[0].Columns["dien_thoai"].CellActivation = Activation.AllowEdit;
            gr.DisplayLayout.Bands[0].Columns["quan_huyen"].CellActivation = Activation.AllowEdit;
            // These calls pass gr_lke rather than the gr parameter.
            chon_cot(bill_dtac, gr_lke); chon_cot(loai_bp, gr_lke); chon_cot(ma_kh, gr_lke); chon_cot(phong, gr_lke); chon_cot(so_kien, gr_lke);
            chon_cot(tinh, gr_lke); chon_cot(dchi, gr_lke); chon_cot(huyen, gr_lke); chon_cot(kluong, gr_lke); chon_cot(vung_sau, gr_lke);
            chon_cot(ghi_chu, gr_lke); chon_cot(pt_tt, gr_lke); chon_cot(dien_thoai, gr_lke); chon_cot(ten, gr_lke); chon_cot(qh, gr_lke); chon_cot(xp, gr_lke);
            // Edit mode starts before the following NoEdit settings are applied, and the loop
            // above had made these columns editable too.
            gr.PerformAction(UltraGridAction.EnterEditMode);
            // Mark readonly
            gr.DisplayLayout.Bands[0].Columns["tong_cuoc"].CellActivation = Activation.NoEdit;
            gr.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.NoEdit;
            gr.DisplayLayout.Bands[0].Columns["dthu"].CellActivation = Activation.NoEdit;
            gr.DisplayLayout.Bands[0].Columns["phong"].CellActivation = Activation.NoEdit;
            gr.DisplayLayout.Bands[0].Columns["ten_kh"].CellActivation = Activation.NoEdit;
            gr.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Activation.NoEdit;
        }

        // --- gr_sua
        private void gr_sua(UltraGrid gr)
        {
            // Each pass unlocks column i and then locks p_phi and vat again. The pass that reaches
            // those two columns therefore still leaves them locked.
            int i = 0;
            while (i < gr.DisplayLayout.Bands[0].Columns.Count)
            {
                // The try sits inside the loop, so an exception on one column skips only the rest
                // of that pass, and the loop goes on to the next column.
                try
                {
                    gr.DisplayLayout.Bands[0].Columns[i].CellActivation = Activation.AllowEdit;
                    gr.DisplayLayout.Bands[0].Columns["pt_tt"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                    gr.DisplayLayout.Bands[0].Columns["ng_nhan"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                    gr.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Activation.NoEdit;
                    gr.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.NoEdit;
                    // ma_kh stays editable only if FQL_HOI_Q("CPN","NBO","M") returns "C";
                    // otherwise it is disabled. Later passes touch only their own column, so they
                    // never re-enable it.
                    if (gr.DisplayLayout.Bands[0].Columns[i].Key == "ma_kh")
                    {
                        if (lenh.FQL_HOI_Q("CPN", "NBO", "M") != "C")
                        {
                            gr.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.Disabled;
                        }
                    }
                }
                catch { }
                i++;
            }
            gr.PerformAction(UltraGridAction.EnterEditMode);
        }

        // --- next_cell
        private void next_cell(UltraGrid gr, int b_so_cot)
        {
            // Searches columns from active index + 1 up to b_so_cot - 1 for the first one that is
            // AllowEdit and not hidden. NoEdit and Disabled columns are both skipped.
            string b_ten_cot = gr.ActiveCell.Column.Key;
            int b_vtri = gr.ActiveCell.Column.Index;
            int b_hien = 0;
            // Example: active at index 3, column 4 NoEdit, 5 hidden, 6 AllowEdit: cell 6 is
            // activated, and setting i to b_so_cot ends the loop.
            for (int i = b_vtri + 1; i < b_so_cot; i++)
            {
                if (gr.DisplayLayout.Bands[0].Columns[i].CellActivation == Activation.AllowEdit)
                {
                    if (!gr.DisplayLayout.Bands[0].Columns[i].Hidden)
                    {
                        gr.ActiveRow.Cells[i].Activate();
                        gr.PerformAction(UltraGridAction.EnterEditMode);
                        i = b_so_cot;
                        b_hien = 1;
                    }
                }
            }
            // When no column qualifies, the cursor goes down to the next row of gr_lke through
            // xuong_dong.
            if (b_hien == 0) xuong_dong(gr_lke);
        }

        // --- prev_cell
        private void prev_cell(UltraGrid gr, int b_so_cot)
        {
            // b_so_cot is not used; the grid's own PrevCell action chooses the target.
            gr.PerformAction(UltraGridAction.PrevCell);
            gr.PerformAction(UltraGridAction.EnterEditMode);
        }

        // --- xuong_dong
        private void xuong_dong(UltraGrid gr)
        {
            // b_so_id_sdbs holds the so_id saved by ktra_bp. Above 100000, focus goes to the
            // so_hieu control and no row is added. A non-numeric value makes double.Parse throw.
            if (double.Parse(b_so_id_sdbs) > 100000)
            {
                so_hieu.Focus();
                so_hieu.SelectAll();
            }
            else
            {
                chung_tu_tong(gr_lke);
                gr.DataSource = ultraDataSource1;
                int n = 0;
                // With no active cell, the exception is swallowed and n stays 0, so row 0 is
                // treated as the current row.
                try
                {
                    n = gr.ActiveCell.Row.Index;
                }
                catch { }
                // Once a row has been moved past, the header fields (date, tariff, bag, currency,
                // source unit, sending province) are disabled.
                if (n >= 0)
                {
                    ngay_nh.Enabled = false;
                    ma_bcuoc.Enabled = false;
                    tui_so.Enabled = false;
                    ma_nt.Enabled = false;
                    tu_dvi.Enabled = false;
                    tinh_gui.Enabled = false;
                }
                // An existing next row is just entered. Otherwise a row is appended and filled
                // from row n.
                if (gr.ActiveRow.HasNextSibling())
                {
                    gr.PerformAction(UltraGridAction.NextRow);
                }
                else
                {
                    if (!gr.ActiveRow.HasNextSibling())
                    {
                        ultraDataSource1.Rows.Add();
                        // Copies cells 2 through b_so_cot - 9 by position; with b_so_cot = 20 that
                        // is cells 2 to 11.
                        for (int j = 2; j <= (b_so_cot - 9); j++)
                        {
                            gr.Rows[n + 1].Cells[j].Value = gr.Rows[n].Cells[j].Value;
                        }
                        gr.Rows[n + 1].Cells["pt_tt"].Value = gr.Rows[n].Cells["pt_tt"].Value;
                        gr.Rows[n + 1].Cells["so_kien"].Value = "1";
                        gr.Rows[n + 1].Cells["ng_nhan"].Value = gr.Rows[n].Cells["ng_nhan"].Value;
                        gr.Rows[n + 1].Cells["vung_sau"].Value = "";
                        gr.Rows[n + 1].Cells["cuoc_bs"].Value = "0";
                        gr.Rows[n + 1].Cells["cod"].Value = "0";
                        // A so_id already copied over is kept. Only an empty one is taken from the
                        // counter b_id_dong_moi.
                        if (gr.Rows[n + 1].Cells["so_id"].Value.ToString() == "")
                        {
                            gr.Rows[n + 1].Cells["so_id"].Value = b_id_dong_moi;
                            b_id_dong_moi++;
                        }
                    }
                }
                grid2.P_DAT_STT(gr_lke);
                // Row n + 1 is activated in both branches, and its so_hieu cell receives the
                // cursor.
                gr.Rows[n + 1].Activate();
                gr.ActiveRow.Cells["so_hieu"].Activate();
                btnchon.Visible = true;
                b_xoa_dong = "C";
                if (gr.ActiveCell.Value.ToString() == "")
                {
                    try
                    {
                        gr.ActiveCell.Value = loc_so(gr.Rows[n].Cells["so_hieu"].Text);
                        gr.ActiveCell.Value = "";
                    }
                    catch { }
                }
                gr.PerformAction(UltraGridAction.EnterEditMode);
            }
        }

        // --- cot_act
        private void cot_act(UltraGrid b_gr, string b_cot)
        {
            // If no row is active, the lookup throws and the fallback activates b_cot in row 0.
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

        // --- ktra_bp
        private void ktra_bp(UltraGrid gr, string b_cot)
        {
            // Checks the bill number in column b_cot. Only checks that pass reach next_cell;
            // errors show a message and leave or return the cursor to the bill cell.
            string b_so_hieu = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            string b_id = gr.ActiveRow.Cells["so_id"].Text.ToString().Trim();
            // The row's so_id is saved to b_so_id_sdbs, which xuong_dong reads when it next moves
            // down.
            b_so_id_sdbs = b_id;
            se.se_nsd user = se.Fse_KTRA();
            // For units 610, 611, 590 and 591, a bill not starting with "A" must be 8 characters
            // long and pass a mod-7 check digit.
            if (user.ma_dvi == "610" || user.ma_dvi == "611" || user.ma_dvi == "590" || user.ma_dvi == "591")
            {
                if (b_so_hieu.Substring(0, 1).ToUpper() == "A")
                {
                }
                else
                {
                    // Validate logic: Bill length, check with mod
                    if (b_so_hieu.Length != 8)
                    {
                        MessageBox.Show("lỗi:Bill không hợp lệ");
                        return;
                    }
                    try
                    {
                        // Example: "X1234564": 123456 % 7 = 4, which matches the last digit 4, so
                        // the bill passes.
                        int b_int_kodau = int.Parse(b_so_hieu.Substring(1, 6));
                        int b_int_sp = int.Parse(b_so_hieu.Substring(7, 1));
                        int b_int_td = b_int_kodau % 7;
                        if (b_int_td != b_int_sp)
                        {
                            MessageBox.Show("lỗi:Bill không hợp lệ");
                            return;
                        }
                    }
                    catch (Exception ex)
                    {
                        // If a digit cannot be parsed, the exception message is shown and checking
                        // goes on without returning.
                        MessageBox.Show(ex.Message);
                    }
                }
            }
            // An empty bill moves on only when chk_bill_td is checked; otherwise the cursor stays
            // put.
            if (b_so_hieu == "")
            {
                if (!chk_bill_td.Checked) return;
                next_cell(gr_lke, b_so_cot);
            }
            else
            {
                int m = 0;
                // The count includes the active row itself, so m > 1 means another row already has
                // this bill. That row's cell is then cleared.
                for (int i = 0; i < gr.Rows.Count; i++)
                {
                    if (gr.Rows[i].Cells[b_cot].Text.ToString() == b_so_hieu)
                    {
                        m += 1;
                    }
                }
                if (m > 1)
                {
                    MessageBox.Show("Trùng số hiệu");
                    int s = gr.ActiveRow.Index;
                    gr.Rows[s].Cells[b_cot].Value = "";
                    return;
                }
                // Check for bảng cước and tuyến phát
                try
                {
                    // An empty tariff selection stops here. A null SelectedValue throws instead,
                    // and then the check passes only if FQL_KTRA("khai_thac") returns "C".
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
                string b_ngay = Cthuvien.chuyen.CNG_CSO(ngay_nh.Text);
                object[] para = new object[] { b_so_hieu, b_ngay };
                string b_tra = "1";
                string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Value.ToString();
                string b_id_trong = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                // The database check CPN_KTRA_BP_1 runs only when the row's so_id is empty or
                // below 100000, or its customer code is empty. Otherwise b_tra stays "1".
                if ((b_id_trong == "" || double.Parse(b_id_trong) < 100000) || b_ma_kh == "")
                {
                    DataTable dt_check = dbsql.Fdt_LKE(para, "CPN_KTRA_BP_1");
                    b_tra = dt_check.Rows[0][0].ToString();
                    b_ma_kh = dt_check.Rows[0][1].ToString();
                    // A saved so_id above 100000 turns any database result into "1".
                    if (double.Parse(b_so_id_sdbs) > 100000) b_tra = "1";
                }
                // When b_nhap_kh is "C", the customer code comes from the row selected in ten_ctu
                // and overwrites the code set so far.
                if (b_nhap_kh == "C") gr_lke.ActiveRow.Cells["ma_kh"].Value = ten_ctu.SelectedRow.Cells["ma"].Text;
                // Codes 1 and 2 accept the bill and 4 also fills in the customer; 0, 3 and 5 show
                // an error and return to the bill cell. Any other value moves nowhere.
                switch (b_tra)
                {
                    case "0":
                        MessageBox.Show("Lỗi: Số bill đã sử dụng");
                        cot_act(gr_lke, b_cot); break;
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
                        gr_lke.ActiveRow.Cells["ma_kh"].Value = b_ma_kh;
                        // For these units the customer code is locked once the database supplies
                        // it. The customer name found in se.b_dt_ma_kh is put in front of
                        // ten_huyen.
                        if (user.ma_dvi == "250" || user.ma_dvi == "251" || user.ma_dvi == "252" || user.ma_dvi == "253" || user.ma_dvi == "254" || user.ma_dvi == "255" || user.ma_dvi == "610" || user.ma_dvi == "611" || user.ma_dvi == "590" || user.ma_dvi == "591")
                        {
                            ma_kh.Checked = false;
                            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.Disabled;
                            int k = Cthuvien.bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b_ma_kh);
                            // Setting the disabled colours equal to the normal ones keeps the
                            // locked code as readable as an editable cell.
                            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.ForeColor = System.Drawing.Color.Black;
                            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.BackColor = System.Drawing.Color.White;
                            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.ForeColorDisabled = System.Drawing.Color.Black;
                            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.BackColorDisabled = System.Drawing.Color.White;
                            ten_huyen.Text = se.b_dt_ma_kh.Rows[k]["ten"].ToString() + " : " + ten_huyen.Text;
                        }
                        next_cell(gr_lke, b_so_cot);
                        break;
                    case "5":
                        MessageBox.Show("Loi: Bill khong hop le");
                        cot_act(gr_lke, b_cot);
                        break;
                }
                // The row is read after the navigation above, so it may already be the next or a
                // new row. Its empty fields are copied from the row above.
                if (b_so_id_sdbs != "0")
                {
                    int b_n = gr.ActiveRow.Index;
                    if (b_n > 0)
                    {
                        if (gr.Rows[b_n].Cells["pt_tt"].Value.ToString() == "")
                        {
                            gr.Rows[b_n].Cells["pt_tt"].Value = gr.Rows[b_n - 1].Cells["pt_tt"].Value;
                        }
                        if (gr.Rows[b_n].Cells["ng_nhan"].Value.ToString() == "")
                        {
                            gr.Rows[b_n].Cells["ng_nhan"].Value = gr.Rows[b_n - 1].Cells["ng_nhan"].Value;
                        }
                        // A weight whose text is "0.000000" counts as unset. Units 740, 741 and
                        // 743 never copy the weight.
                        if (gr.Rows[b_n].Cells["kluong"].Value.ToString() == "0.000000")
                        {
                            if (user.ma_dvi != "740" & user.ma_dvi != "741" & user.ma_dvi != "743")
                            {
                                gr.Rows[b_n].Cells["kluong"].Value = gr.Rows[b_n - 1].Cells["kluong"].Value;
                            }
                        }
                        if (gr.Rows[b_n].Cells["ma_kh"].Value.ToString() == "")
                        {
                            gr.Rows[b_n].Cells["ma_kh"].Value = gr.Rows[b_n - 1].Cells["ma_kh"].Value;
                        }
                        if (gr.Rows[b_n].Cells["tinh"].Value.ToString() == "")
                        {
                            gr.Rows[b_n].Cells["tinh"].Value = gr.Rows[b_n - 1].Cells["tinh"].Value;
                        }
                        if (gr.Rows[b_n].Cells["loai_bp"].Value.ToString() == "")
                        {
                            gr.Rows[b_n].Cells["loai_bp"].Value = gr.Rows[b_n - 1].Cells["loai_bp"].Value;
                        }
                    }
                }
            }
            // Resetting to "0" after the checks makes xuong_dong's next call take the row-adding
            // path.
            if (b_chuyen_hang == "1")
            {
                b_so_id_sdbs = "0";
            }
        }

        // --- ktra_kh
        private void ktra_kh(UltraGrid gr, string b_cot)
        {
            // Checks the customer code. It fills the department dropdown, VAT flag, receiver and
            // customer name from cached tables and warns when the bill is linked to a customer.
            se.se_nsd user = se.Fse_KTRA();
            string b_ma_kh = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            // Only the text before the first dash is kept, so "KH01-Shop" becomes "KH01". It is
            // written back to the cell and kept in b_ma_kh_spx.
            if (b_ma_kh.IndexOf("-") != -1)
            {
                b_ma_kh = b_ma_kh.Substring(0, b_ma_kh.IndexOf("-"));
                gr_lke.ActiveRow.Cells["ma_kh"].Value = b_ma_kh;
                b_ma_kh_spx = b_ma_kh;
            }
            string b_so_hieu = gr.ActiveRow.Cells["so_hieu"].Text.ToString().Trim();
            string b_id = gr.ActiveRow.Cells["so_id"].Text.ToString().Trim();
            // The department list is the cached se.b_dt_phong_kh filtered to this customer, with
            // the ma_kh column dropped before binding.
            DataTable dt1 = Cthuvien.bang.Fdt_LOC(se.b_dt_phong_kh, "ma_kh", b_ma_kh);
            Cthuvien.bang.P_BO_COT(ref dt1, "ma_kh");
            dr_phong.DataSource = dt1;
            dr_phong.DisplayMember = "ma";
            dr_phong.ValueMember = "ten";
            DataTable dt2 = Cthuvien.bang.Fdt_LOC(se.b_dt_ma_kh, "ma", b_ma_kh);
            string b_ktra = Cthuvien.lenh.FHOI_THAMSO("ktra_vat", b_ma_kh);
            if (b_ktra == "C")
                chk_vat.Checked = true;
            else
                chk_vat.Checked = false;
            object[] p2 = new object[] { b_so_hieu };
            // If CPN_CHECK_MA_KH returns a customer for this bill, that code replaces the one
            // entered. The tables above were already filtered with the typed code.
            DataTable dtsp = Cthuvien.dbsql.Fdt_LKE(p2, "CPN_CHECK_MA_KH");
            if (dtsp.Rows.Count > 0)
            {
                if (dtsp.Rows[0]["ma_kh"].ToString() != "")
                {
                    gr_lke.ActiveRow.Cells["ma_kh"].Value = dtsp.Rows[0]["ma_kh"].ToString();
                    MessageBox.Show("Loi: Khách hàng " + dtsp.Rows[0]["ma_kh"].ToString() + " tự tạo đơn!");
                }
            }
            // A customer with no row in se.b_dt_ma_kh throws here, and the exception is swallowed,
            // leaving ng_nhan unchanged.
            try
            {
                if (dt2.Rows[0]["giaonhan"].ToString().Trim() != "")
                    gr.ActiveRow.Cells["ng_nhan"].Value = dt2.Rows[0]["giaonhan"].ToString();
            }
            catch
            {
            }

            // With no matching customer row, the name lookup throws before next_cell, so the
            // cursor stays on the code cell.
            try
            {
                ten_huyen.Text = dt2.Rows[0]["ten"].ToString();
                next_cell(gr, b_so_cot);
            }
            catch (Exception)
            {

            }
        }

        // --- ktra_ttoan
        private void ktra_ttoan(UltraGrid gr, string b_cot)
        {
            // Checks the payment method and, for "N", writes the amount to collect into ghi_chu
            // before moving on.
            se.se_nsd user = se.Fse_KTRA();
            string b_ptt = gr_lke.ActiveRow.Cells["pt_tt"].Value.ToString();
            string b_bcuoc = "";
            try { b_bcuoc = ma_bcuoc.SelectedValue.ToString(); } catch { }
            string b_tra = "0";
            // The cell is reset to "C" for any value other than C, T or P. b_ptt still holds the
            // old value, so an "N" row still runs the branch below.
            if (!(b_ptt == "C" || b_ptt == "T" || b_ptt == "P"))
            {
                gr_lke.ActiveRow.Cells["pt_tt"].Value = "C";
            }
            // The first pass puts "Thu <tien_hd>;" in front of the existing note, except for unit
            // 150.
            if (b_ptt == "N")
            {
                string b_tsl = "Thu " + Cthuvien.chuyen.CH_CSO(gr_lke.ActiveRow.Cells["tien_hd"].Value.ToString(), -1) + ";";
                if (!gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(b_tsl))
                {
                    if (user.ma_dvi == "150")
                    {
                        // khong them vao ghi_chu
                    }
                    else gr_lke.ActiveRow.Cells["ghi_chu"].Value = b_tsl + " " + gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                }
                else
                {
                    // Once the note already contains that text, the amount becomes tien_hd +
                    // cuoc_cod. For example, 500000 + 20000 gives "Thu " plus 520000 formatted.
                    string b_tsl1 = gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                    b_tsl1 = b_tsl1.Replace(b_tsl, "");
                    double di = Cthuvien.chuyen.CSO_SO(gr_lke.ActiveRow.Cells["tien_hd"].Value.ToString()) + Cthuvien.chuyen.CSO_SO(gr_lke.ActiveRow.Cells["cuoc_cod"].Value.ToString());
                    b_tsl = "Thu " + Cthuvien.chuyen.CH_CSO(di.ToString(), -1) + ";";

                    // Except for units 150 and 550, the whole note is replaced by the new text,
                    // and any other words in it are dropped.
                    if (user.ma_dvi == "150" || user.ma_dvi == "550")
                    {
                        // Khong them ghi_chu
                    }
                    else gr_lke.ActiveRow.Cells["ghi_chu"].Value = "Thu " + Cthuvien.chuyen.CH_CSO(di.ToString(), -1) + ";";
                }
            }
            next_cell(gr, b_so_cot);
        }
    }
}
