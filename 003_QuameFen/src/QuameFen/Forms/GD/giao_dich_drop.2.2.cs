using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_drop : fnhap
    {
        /// <summary>
        /// Runs once per column of band 0, and b_sua decides which way it goes. When b_sua is 2,
        /// each pass empties ultraDataSource1, adds one blank row, rebinds the grid, makes column
        /// b_col editable and enters edit mode. That body does not use i, so the grid ends with one
        /// blank row. Any other b_sua value makes every column Disabled, which leaves the grid
        /// read-only.
        /// </summary>
        void gr_xem(UltraGrid gr, string b_col)
        {
            for (int i = 0; i < gr.DisplayLayout.Bands[0].Columns.Count; i++)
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
                    gr.DisplayLayout.Bands[0].Columns[i].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            }
        }

        void gr_nhap(UltraGrid gr, string b_col)
        {
            // Reads the current user's session record; its nsd value becomes the default for
            // ng_nhan on the new row.
            se.se_nsd v_nsd = se.Fse_KTRA();

            for (int i = 0; i < gr.DisplayLayout.Bands[0].Columns.Count; i++)
            {
                // Every column is made editable first. The calculated and lookup columns are
                // disabled again at the end of the method. That step must stay after this loop, or
                // this loop would re-enable them.
                gr.DisplayLayout.Bands[0].Columns[i].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            }
            // Grids that lack pt_tt or ng_nhan make this block throw. The exception is swallowed,
            // so those columns simply keep their default style.
            try
            {
                gr.DisplayLayout.Bands[0].Columns["pt_tt"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                gr.DisplayLayout.Bands[0].Columns["ng_nhan"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            }
            catch { }
            // Resets the grid to a single empty row bound to ultraDataSource1 before any defaults
            // are written to it.
            ultraDataSource1.Rows.Clear();
            ultraDataSource1.Rows.Add();
            gr.DataSource = ultraDataSource1;
            gr.Rows[0].Cells[b_col].Activate();
            // so_id receives the counter b_id_dong_moi, and the counter is then incremented. Each
            // new row therefore gets a distinct local id, and xuong_dong uses the same counter for
            // the rows it adds.
            gr.ActiveRow.Cells["so_id"].Value = b_id_dong_moi;
            b_id_dong_moi++;

            // Defaults for a fresh entry: loai_bp "1", huyen "0", payment method "C", stt "1", and
            // the logged-in user as receiver.
            gr.ActiveRow.Cells["loai_bp"].Value = "1";
            gr.ActiveRow.Cells["huyen"].Value = "0";
            gr.ActiveRow.Cells["pt_tt"].Value = "C";
            gr.ActiveRow.Cells["stt"].Value = "1";
            gr.ActiveRow.Cells["ng_nhan"].Value = v_nsd.nsd;

            chon_cot(bill_dtac, gr_lke);
            chon_cot(loai_bp, gr_lke); chon_cot(ma_kh, gr_lke); chon_cot(phong, gr_lke);
            chon_cot(tinh, gr_lke); chon_cot(dchi, gr_lke); chon_cot(huyen, gr_lke);
            chon_cot(kluong, gr_lke); chon_cot(vung_sau, gr_lke);
            chon_cot(ghi_chu, gr_lke);
            chon_cot(pt_tt, gr_lke);
            gr.PerformAction(UltraGridAction.EnterEditMode);

            // Totals, VAT, revenue, room, customer name and p_phi are made Disabled after edit
            // mode starts. next_cell only stops on AllowEdit columns, so it skips them.
            gr.DisplayLayout.Bands[0].Columns["tong_cuoc"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["dthu"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["phong"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["ten_kh"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
        }

        void gr_sua(UltraGrid gr)
        {
            // Each column's work runs in its own try, so a failure on one column skips only the
            // rest of that iteration. p_phi and vat are disabled again on every pass, so they end
            // up Disabled even after the pass that re-enables their own index.
            for (int i = 0; i < gr.DisplayLayout.Bands[0].Columns.Count; i++)
            {
                try
                {
                    gr.DisplayLayout.Bands[0].Columns[i].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                    gr.DisplayLayout.Bands[0].Columns["pt_tt"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                    gr.DisplayLayout.Bands[0].Columns["ng_nhan"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                    gr.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                    gr.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                    if (gr.DisplayLayout.Bands[0].Columns[i].Key == "ma_kh")
                    {
                        // ma_kh becomes NoEdit when the setting read by lenh.FQL_HOI_Q("CPN",
                        // "NBO", "M") is not "C". Otherwise it stays editable like the other
                        // columns.
                        if (lenh.FQL_HOI_Q("CPN", "NBO", "M") != "C")
                        {
                            gr.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                        }
                    }
                }
                catch { }
            }
            gr.PerformAction(UltraGridAction.EnterEditMode);
        }

        void next_cell(UltraGrid gr, int b_so_cot)
        {
            // Searches to the right of the active cell for the first column that is AllowEdit and
            // not hidden, stopping before index b_so_cot. NoEdit and Disabled columns are skipped.
            // Example: active index 3, column 4 Disabled, column 5 hidden, column 6 editable, so
            // column 6 is activated.
            string b_cot = gr.ActiveCell.Column.Key;
            int b_col = gr.ActiveCell.Column.Index;
            int b_dung = 0;
            for (int i = b_col + 1; i < b_so_cot; i++)
            {
                if (gr.DisplayLayout.Bands[0].Columns[i].CellActivation == Infragistics.Win.UltraWinGrid.Activation.AllowEdit)
                {
                    if (!gr.DisplayLayout.Bands[0].Columns[i].Hidden)
                    {
                        gr.ActiveRow.Cells[i].Activate();
                        gr.PerformAction(UltraGridAction.EnterEditMode);

                        // Setting i to b_so_cot ends the loop after the first match, and b_dung
                        // records that a match was found.
                        i = b_so_cot;
                        b_dung = 1;
                    }
                }
            }
            // When no editable column remains in the row, control passes to xuong_dong on gr_lke,
            // which moves to or creates the next row.
            if (b_dung == 0)
                xuong_dong(gr_lke);
        }

        void prev_cell(UltraGrid gr, int b_so_cot)
        {
            // Uses the grid's built-in PrevCell action and then reopens the editor, so the user
            // can keep typing in the cell it lands on.
            gr.PerformAction(UltraGridAction.PrevCell);
            gr.PerformAction(UltraGridAction.EnterEditMode);
        }

        void xuong_dong(UltraGrid gr)
        {
            // b_so_id_sdbs holds the so_id of the row last checked by ktra_bp. When that id is
            // above 100000, the method adds no row and instead puts focus and selection on the
            // so_hieu control.
            if (double.Parse(b_so_id_sdbs) > 100000)
            {
                so_hieu.Focus();
                so_hieu.SelectAll();
            }
            else
            {
                chung_tu_tong(gr_lke);
                // chung_tu_tong runs first, and the grid is then rebound to ultraDataSource1
                // before rows are read or added.
                gr.DataSource = ultraDataSource1;

                int so_dong = 0;
                try
                {
                    // With no active cell this throws, the exception is caught, and so_dong stays
                    // 0, so the copy and activation below work from the first row.
                    so_dong = gr.ActiveCell.Row.Index;
                }
                catch { }
                if (so_dong >= 0)
                {
                    // Once entry reaches this point, the header controls for date, rate table, bag
                    // number, currency, source unit and sending province are locked. Every row in
                    // the batch therefore shares them.
                    ngay_nh.Enabled = false;
                    ma_bcuoc.Enabled = false;
                    tui_so.Enabled = false;
                    ma_nt.Enabled = false;
                    tu_dvi.Enabled = false;
                    tinh_gui.Enabled = false;
                }
                // An existing next row is reached by moving down a cell. Otherwise a new row is
                // added and seeded from the current one.
                if (gr.ActiveRow.HasNextSibling())
                {
                    gr.PerformAction(UltraGridAction.BelowCell);
                }
                else
                {
                    ultraDataSource1.Rows.Add();
                    // Copies column indexes 2 through b_so_cot - 9 from the current row. Example:
                    // with b_so_cot = 30, indexes 2 to 21 are copied. Payment method and receiver
                    // are copied separately, and vung_sau, cuoc_bs and cod are reset for the new
                    // item.
                    for (int i = 2; i <= b_so_cot - 9; i++)
                    {
                        gr.Rows[so_dong + 1].Cells[i].Value = gr.Rows[so_dong].Cells[i].Value;
                    }
                    gr.Rows[so_dong + 1].Cells["pt_tt"].Value = gr.Rows[so_dong].Cells["pt_tt"].Value;
                    gr.Rows[so_dong + 1].Cells["ng_nhan"].Value = gr.Rows[so_dong].Cells["ng_nhan"].Value;
                    gr.Rows[so_dong + 1].Cells["vung_sau"].Value = "";
                    gr.Rows[so_dong + 1].Cells["cuoc_bs"].Value = "0";
                    gr.Rows[so_dong + 1].Cells["cod"].Value = "0";
                    // A new row with a blank so_id takes the next b_id_dong_moi value, the same
                    // scheme gr_nhap uses.
                    if (gr.Rows[so_dong + 1].Cells["so_id"].Value.ToString() == "")
                    {
                        gr.Rows[so_dong + 1].Cells["so_id"].Value = b_id_dong_moi;
                        b_id_dong_moi++;
                    }
                }
                grid2.P_DAT_STT(gr_lke);

                // Row so_dong + 1 is activated whichever branch ran. In the BelowCell branch that
                // row is the existing next sibling, and in the other branch it is the row just
                // added.
                gr.Rows[so_dong + 1].Activate();
                gr.ActiveRow.Cells["so_hieu"].Activate();
                btnchon.Visible = true;

                // b_xoa_dong is set to "C" every time a row change completes here.
                b_xoa_dong = "C";

                // If the new row's so_hieu is empty, the cell first receives loc_so of the
                // previous row's so_hieu and is then set to "". The cell therefore ends empty. Any
                // exception thrown in this block is ignored.
                if (gr.ActiveCell.Value.ToString() == "") { try { gr.ActiveCell.Value = loc_so(gr.Rows[so_dong].Cells["so_hieu"].Text); gr.ActiveCell.Value = ""; } catch { } }

                gr.PerformAction(UltraGridAction.EnterEditMode);

            }
        }

        void cot_act(UltraGrid b_gr, string b_cot)
        {
            // Puts the cursor back into column b_cot of the active row. When that throws, for
            // example with no active row, it falls back to the first row. ktra_bp uses this to
            // return to a rejected bill number.
            try
            {
                b_gr.ActiveRow.Cells[b_cot].Activate();
            }
            catch { b_gr.Rows[0].Cells[b_cot].Activate(); }
            b_gr.PerformAction(UltraGridAction.EnterEditMode);
        }
        void ktra_bp(UltraGrid gr, string b_cot)
        {
            // so_id is copied into b_so_id_sdbs here. xuong_dong and the checks below read that
            // value to tell stored rows (id above 100000) from rows being entered.
            string v_so_hieu = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            string v_id = gr.ActiveRow.Cells["so_id"].Text.ToString().Trim();
            b_so_id_sdbs = v_id;
            se.se_nsd v_nsd = se.Fse_KTRA();
            // For units 610, 611, 590 and 591, numbers starting with "A" skip the check. Every
            // other number must be 8 characters long, with characters 2 to 7 read as a number
            // whose remainder mod 7 equals the last digit. Example: 123456 % 7 = 4, so "X1234564"
            // passes and "X1234565" is rejected.
            if (v_nsd.ma_dvi == "610" || v_nsd.ma_dvi == "611" || v_nsd.ma_dvi == "590" || v_nsd.ma_dvi == "591")
            {
                if (v_so_hieu.Substring(0, 1).ToUpper() == "A")
                {
                }
                else
                {
                    // Ktra bill
                    if (v_so_hieu.Length != 8)
                    {
                        MessageBox.Show("lỗi:Bill không hợp lệ");
                        return;
                    }
                    try
                    {
                        int v_bill_chan = Convert.ToInt32(v_so_hieu.Substring(1, 6));
                        int v_bill_le = Convert.ToInt32(v_so_hieu.Substring(7, 1));
                        int v_bill = v_bill_chan % 7;
                        if (v_bill != v_bill_le)
                        {
                            MessageBox.Show("lỗi:Bill không hợp lệ");
                            return;
                        }
                    }
                    catch (Exception ex)
                    {
                        // A number that cannot be parsed only shows the exception message.
                        // Execution then continues into the checks below instead of returning.
                        MessageBox.Show(ex.Message);
                    }
                }

            }
            if (v_so_hieu == "")
            {
                // An empty bill number moves on to the next cell only when chk_bill_td is checked.
                // Otherwise the cursor stays in place.
                if (!chk_bill_td.Checked) return;
                next_cell(gr_lke, b_so_cot);

            }
            else
            {
                int v_dung = 0;
                // The count includes the active row itself, so a value of 2 or more means another
                // row already holds this number. The duplicate is then cleared in the active row.
                for (int i = 0; i < gr.Rows.Count; i++)
                {
                    if (gr.Rows[i].Cells[b_cot].Text.ToString() == v_so_hieu)
                    {
                        v_dung = v_dung + 1;
                    }
                }
                if (v_dung > 1)
                {
                    MessageBox.Show("Trùng số hiệu");
                    int dong = gr.ActiveRow.Index;
                    gr.Rows[dong].Cells[b_cot].Value = "";
                    return;
                }
                else
                {

                    try
                    {
                        // A null SelectedValue makes ToString throw. The catch then allows entry
                        // to go on only when lenh.FQL_KTRA("khai_thac") returns "C", and otherwise
                        // reports that no delivery route is chosen.
                        if (ma_bcuoc.SelectedValue.ToString() == "")
                        {
                            MessageBox.Show("Lỗi: chưa chọn bảng cước");
                            return;
                        }
                    }
                    catch
                    {
                        if (lenh.FQL_KTRA("khai_thac") != "C") { MessageBox.Show("Lỗi: chưa chọn tuyến phát"); return; }
                    }

                    // KTRA BP co duoc su dung khong
                    string v_ngay_nh = "";
                    v_ngay_nh = chuyen.CNG_CSO(ngay_nh.Text);
                    object[] v_mang = { v_so_hieu, v_ngay_nh };

                    // Status "1" (go on) is the default. The stored procedure CPN_KTRA_BP_1 is
                    // consulted only when so_id is blank or below 100000, or when no customer is
                    // set yet. Its first column gives the status and its second the customer code.
                    string v_dung_ktra = "1";

                    string v_ma_kh = "";
                    v_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Value.ToString();

                    string v_so_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                    if (((v_so_id == "") || ((double.Parse(v_so_id)) < 100000)) || (v_ma_kh == ""))
                    {
                        DataTable dt = dbsql.Fdt_LKE(v_mang, "CPN_KTRA_BP_1");
                        v_dung_ktra = dt.Rows[0][0].ToString();
                        v_ma_kh = dt.Rows[0][1].ToString();
                        // Rows whose id is above 100000 always proceed, whatever status the
                        // procedure returned.
                        if (double.Parse(b_so_id_sdbs) > 100000) v_dung_ktra = "1";
                    }
                    // With b_nhap_kh equal to "C", the customer selected in ten_ctu overrides
                    // ma_kh before the status is acted on.
                    if (b_nhap_kh == "C") gr_lke.ActiveRow.Cells["ma_kh"].Value = ten_ctu.SelectedRow.Cells["ma"].Text;
                    switch (v_dung_ktra)
                    {
                        // Statuses "0", "3" and "5" show an error and return the cursor to the
                        // bill cell. Statuses "1", "2" and "4" advance to the next editable cell.
                        // Any other value does nothing.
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
                            // Status "4" fills in the customer the bill is assigned to. For the
                            // listed units it also unchecks ma_kh, locks the column with plain
                            // black-on-white colours for both normal and disabled states, and puts
                            // the customer's name in front of ten_huyen.
                            gr_lke.ActiveRow.Cells["ma_kh"].Value = v_ma_kh;
                            if (v_nsd.ma_dvi == "250" || v_nsd.ma_dvi == "251" || v_nsd.ma_dvi == "252" || v_nsd.ma_dvi == "253" || v_nsd.ma_dvi == "254" || v_nsd.ma_dvi == "255" ||
                                v_nsd.ma_dvi == "610" || v_nsd.ma_dvi == "611" || v_nsd.ma_dvi == "590" || v_nsd.ma_dvi == "591")
                            {
                                ma_kh.Checked = false;
                                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                                int dong = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", v_ma_kh);
                                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.ForeColor = Color.Black;
                                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.BackColor = Color.White;
                                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.ForeColorDisabled = Color.Black;
                                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.BackColorDisabled = Color.White;
                                ten_huyen.Text = se.b_dt_ma_kh.Rows[dong]["ten"].ToString() + " : " + ten_huyen.Text;
                            }
                            next_cell(gr_lke, b_so_cot);
                            break;
                        case "5":
                            MessageBox.Show("Loi: Bill khong hop le");
                            cot_act(gr_lke, b_cot);
                            break;
                        default:
                            break;
                    }

                    // When b_so_id_sdbs is not "0" and the row is not the first, blank fields are
                    // carried over from the row above. Weights count as blank only when their text
                    // is exactly "0.000000", and units 740, 741 and 743 never inherit weights.
                    if (b_so_id_sdbs != "0")
                    {
                        int i = gr.ActiveRow.Index;
                        if (i > 0)
                        {
                            if (gr.Rows[i].Cells["pt_tt"].Value.ToString() == "")
                            {
                                gr.Rows[i].Cells["pt_tt"].Value = gr.Rows[i - 1].Cells["pt_tt"].Value;
                            }
                            if (gr.Rows[i].Cells["ng_nhan"].Value.ToString() == "")
                            {
                                gr.Rows[i].Cells["ng_nhan"].Value = gr.Rows[i - 1].Cells["ng_nhan"].Value;
                            }
                            if (gr.Rows[i].Cells["kluong_qd"].Value.ToString() == "0.000000")
                            {
                                if (v_nsd.ma_dvi != "740" & v_nsd.ma_dvi != "741" & v_nsd.ma_dvi != "743")
                                {
                                    gr.Rows[i].Cells["kluong_qd"].Value = gr.Rows[i - 1].Cells["kluong_qd"].Value;
                                }
                            }
                            if (gr.Rows[i].Cells["kluong"].Value.ToString() == "0.000000")
                            {
                                if (v_nsd.ma_dvi != "740" & v_nsd.ma_dvi != "741" & v_nsd.ma_dvi != "743")
                                {
                                    gr.Rows[i].Cells["kluong"].Value = gr.Rows[i - 1].Cells["kluong"].Value;
                                }
                            }
                            if (gr.Rows[i].Cells["ma_kh"].Value.ToString() == "")
                            {
                                gr.Rows[i].Cells["ma_kh"].Value = gr.Rows[i - 1].Cells["ma_kh"].Value;
                            }
                            if (gr.Rows[i].Cells["tinh"].Value.ToString() == "")
                            {
                                gr.Rows[i].Cells["tinh"].Value = gr.Rows[i - 1].Cells["tinh"].Value;
                            }
                            if (gr.Rows[i].Cells["loai_bp"].Value.ToString() == "")
                            {
                                gr.Rows[i].Cells["loai_bp"].Value = gr.Rows[i - 1].Cells["loai_bp"].Value;
                            }
                        }
                    }
                }

            }
            // With b_chuyen_hang set to "1", b_so_id_sdbs is reset to "0" on every path that
            // reaches the end of the method. The early returns above skip this reset.
            if (b_chuyen_hang == "1")
            {
                b_so_id_sdbs = "0";
            }
        }

        void ktra_kh(UltraGrid gr, string b_cot)
        {
            se.se_nsd v_nsd = se.Fse_KTRA();
            string v_ma = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            // For unit 190 the typed text is a short name (ten_tat) and is replaced by the
            // matching code from se.b_dt_ma_kh.
            if (v_nsd.ma_dvi == "190")
            {
                v_ma = se.b_dt_ma_kh.Rows[bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ten_tat", v_ma)]["ma"].ToString();
            }
            // Text after the first "-" is dropped, and the rest is stored in the grid and in
            // b_ma_kh_spx. Example: "KH01-ABC" becomes "KH01".
            if (v_ma.IndexOf("-") != -1)
            {
                v_ma = v_ma.Substring(0, v_ma.IndexOf("-"));
                gr_lke.ActiveRow.Cells["ma_kh"].Value = v_ma;
                b_ma_kh_spx = v_ma;

            }
            string v_so_hieu2 = gr.ActiveRow.Cells["so_hieu"].Text.ToString().Trim();
            string v_id = gr.ActiveRow.Cells["so_id"].Text.ToString().Trim();
            if (v_nsd.ma_dvi == "631")
            {
                // Unit 631 accepts 6-character codes starting with "KG" or "VT". Any other code
                // found in the customer table at an index above 0 is refused with a message
                // showing that row's mo_ta.
                if (v_ma.Length == 6 && (v_ma.Substring(0, 2) == "KG" || v_ma.Substring(0, 2) == "VT"))
                {
                }
                else
                {
                    int dong = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", v_ma);
                    if (dong > 0)
                    {
                        MessageBox.Show("loi: Mã khách hàng cũ không sử dụng. Đổi sang mã mới 6 ký tự:" + se.b_dt_ma_kh.Rows[dong]["mo_ta"]);
                        return;
                    }
                }
            }

            object[] v_mang = { v_ma };
            // The room dropdown is rebuilt from the rooms belonging to this customer, with the
            // ma_kh column removed from the list. It shows "ma" and stores "ten".
            DataTable v_dt_phong = bang.Fdt_LOC(se.b_dt_phong_kh, "ma_kh", v_ma);
            bang.P_BO_COT(ref v_dt_phong, "ma_kh");
            dr_phong.DataSource = v_dt_phong;
            dr_phong.DisplayMember = "ma";
            dr_phong.ValueMember = "ten";

            DataTable v_dt_kh = bang.Fdt_LOC(se.b_dt_ma_kh, "ma", v_ma);
            // The customer's ktra_vat parameter drives chk_vat. Any value other than "C" unchecks
            // it.
            string v_ktra_vat = lenh.FHOI_THAMSO("ktra_vat", v_ma);

            if (v_ktra_vat == "C")
            {
                chk_vat.Checked = true;
            }
            else
            {
                chk_vat.Checked = false;
            }
            try
            {
                // The receiver is overwritten only when the customer record has a non-blank
                // giaonhan. A missing row or column is ignored.
                if (v_dt_kh.Rows[0]["giaonhan"].ToString().Trim() != "") gr.ActiveRow.Cells["ng_nhan"].Value = v_dt_kh.Rows[0]["giaonhan"].ToString();

            }
            catch { }

            try
            {

                // When the company type is 740 or 200, ten_kh is left as typed. Every other type
                // takes the name from the customer table.
                if (b_kieu_cty == "740" || b_kieu_cty == "200")
                {
                }
                else
                {
                    gr.ActiveRow.Cells["ten_kh"].Value = v_dt_kh.Rows[0]["ten"].ToString();
                }
                if (v_nsd.ma_dvi == "190")
                {
                    gr.ActiveRow.Cells["phong"].Value = v_dt_kh.Rows[0]["ten"].ToString();
                }
                ten_huyen.Text = v_dt_kh.Rows[0]["ten"].ToString();
                // next_cell is reached only if the customer lookup succeeds. An unknown code makes
                // Rows[0] throw, the cursor stays, and unit 210 alone jumps to the tinh column.
                next_cell(gr, b_so_cot);

            }
            catch (Exception)
            {
                if (v_nsd.ma_dvi == "210")
                {
                    gr_lke.ActiveRow.Cells["tinh"].Activate();
                    gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                }
            }
        }

        /// <summary>
        /// Ktra thanh toan nguoi gui(N)
        /// </summary>
        /// <param name="gr"></param>
        /// <param name="b_cot"></param>
        void ktra_ttoan(UltraGrid gr, string b_cot)
        {
            // pt_tt values other than "C", "T" or "P" are replaced by "C" in the cell. v_pt_tt
            // keeps the typed value, so the "N" block below still runs when "N" was entered.
            se.se_nsd v_nsd = se.Fse_KTRA();

            string v_pt_tt = gr_lke.ActiveRow.Cells["pt_tt"].Value.ToString();
            string v_bc = "";
            try
            {
                v_bc = ma_bcuoc.SelectedValue.ToString();
            }
            catch { }
            string v_loai_bp = "0";
            if (v_pt_tt == "C" || v_pt_tt == "T" || v_pt_tt == "P")
            {
            }
            else
            {
                gr_lke.ActiveRow.Cells["pt_tt"].Value = "C";
            }

            // Xuat hien ghi chu
            if (v_pt_tt == "N")
            {
                // The note text is "Thu " plus tien_hd formatted by chuyen.CH_CSO, followed by
                // ";". It is put in front of ghi_chu the first time, except for unit 150.
                string v_gchu = "Thu " + chuyen.CH_CSO(gr_lke.ActiveRow.Cells["tien_hd"].Value.ToString(), -1) + ";";
                if (!gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(v_gchu))
                {
                    if (v_nsd.ma_dvi == "150")
                    {
                    }
                    else
                        gr_lke.ActiveRow.Cells["ghi_chu"].Value = v_gchu + " " + gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                }
                else
                {
                    // When that text is already present, the amount is recomputed as tien_hd +
                    // cuoc_cod. Example: 100000 + 20000 gives "Thu " with 120000 formatted.
                    // ghi_chu is then set to that text alone, except for units 150 and 550, and
                    // the rest of the earlier note is not written back.
                    string v_ghi_chu = gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                    v_ghi_chu = v_ghi_chu.Replace(v_gchu, "");
                    double t = chuyen.CSO_SO(gr_lke.ActiveRow.Cells["tien_hd"].Value.ToString()) + chuyen.CSO_SO(gr_lke.ActiveRow.Cells["cuoc_cod"].Value.ToString());
                    v_gchu = "Thu " + chuyen.CH_CSO((t + "").ToString(), -1) + ";";
                    if (v_nsd.ma_dvi == "150" || v_nsd.ma_dvi == "550")
                    {
                    }
                    else
                        gr_lke.ActiveRow.Cells["ghi_chu"].Value = v_gchu;
                }
            }
            // Whichever branch ran, the cursor moves to the next editable cell.
            next_cell(gr, b_so_cot);
        }
    }
}
