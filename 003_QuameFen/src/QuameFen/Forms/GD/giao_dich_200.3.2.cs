/*
 * Manages the entry grid of this transaction form: it switches the grid between view, new-entry
 * and edit modes, moves the cursor across editable columns and onto new rows, and checks the bill
 * number, customer code and payment method cells as they are entered. The checks end by calling
 * next_cell. next_cell calls xuong_dong when the row has no editable column left, and xuong_dong
 * appends a row that copies values from the row above. The methods share ultraDataSource1 as the
 * grid's data source, the b_id_dong_moi counter for new row ids, b_so_cot as the column limit, and
 * b_so_id_sdbs. ktra_bp sets b_so_id_sdbs, and xuong_dong uses it to decide whether a new row is
 * allowed.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Cthuvien;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_200 : Cthuvien.fnhap
    {
        /// <summary>
        /// Sets up the grid for viewing: when b_sua is 2 it resets the grid to one blank row with
        /// b_col editable, otherwise it disables every column of the first band.
        /// </summary>
        private void gr_xem(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_col)
        {

            for (int i = 0; i < gr.DisplayLayout.Bands[0].Columns.Count; i++)
            {

                // This branch does not depend on i, so it repeats the same reset once per column
                // and leaves the other columns' activation unchanged.
                if (b_sua == 2)
                {
                    ultraDataSource1.Rows.Clear();
                    ultraDataSource1.Rows.Add();
                    gr.DataSource = ultraDataSource1;
                    gr.DisplayLayout.Bands[0].Columns[b_col].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                    gr.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
                }
                else
                    gr.DisplayLayout.Bands[0].Columns[i].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;

            }
        }

        /// <summary>
        /// Prepares the grid for a new entry: one blank row with default values, with focus on
        /// column b_col, and with computed or lookup columns locked.
        /// </summary>
        private void gr_nhap(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_col)
        {

            se.se_nsd r = se.Fse_KTRA();
            // All columns are enabled first so that the Disabled settings at the end of the method
            // can override this for the computed columns.
            for (int i = 0; i < gr.DisplayLayout.Bands[0].Columns.Count; i++)
            {
                gr.DisplayLayout.Bands[0].Columns[i].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            }

            try
            {
                // If either column is missing, the exception is swallowed and the rest of the
                // setup still runs.
                gr.DisplayLayout.Bands[0].Columns["pt_tt"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                gr.DisplayLayout.Bands[0].Columns["ng_nhan"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            }
            catch { }
            // The grid is rebound to a data source holding a single empty row, so Rows[0] exists
            // before it is activated below.
            ultraDataSource1.Rows.Clear();
            ultraDataSource1.Rows.Add();
            gr.DataSource = ultraDataSource1;
            gr.Rows[0].Cells[b_col].Activate();
            // so_id takes the running counter, and the counter is then incremented, so each row
            // created on this form gets its own id.
            gr.ActiveRow.Cells["so_id"].Value = b_id_dong_moi;
            b_id_dong_moi = b_id_dong_moi + 1;

            // Default values for the row: pt_tt "C", stt and so_kien "1", and ng_nhan set to the
            // logged-in user from se.Fse_KTRA().
            gr.ActiveRow.Cells["loai_bp"].Value = "1";
            gr.ActiveRow.Cells["huyen"].Value = "0";
            gr.ActiveRow.Cells["pt_tt"].Value = "C";
            gr.ActiveRow.Cells["stt"].Value = "1";
            gr.ActiveRow.Cells["so_kien"].Value = "1";
            gr.ActiveRow.Cells["ng_nhan"].Value = r.nsd;

            gr.DisplayLayout.Bands[0].Columns["dien_thoai"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            gr.DisplayLayout.Bands[0].Columns["quan_huyen"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                    
            // Each call pairs a form control with gr_lke, whichever grid was passed in as gr.
            chon_cot(bill_dtac, gr_lke);
            chon_cot(loai_bp, gr_lke);
            chon_cot(ma_kh, gr_lke);
            chon_cot(phong, gr_lke);

            chon_cot(so_kien, gr_lke);
            chon_cot(tinh, gr_lke);
            chon_cot(dchi, gr_lke);

            chon_cot(huyen, gr_lke);
            chon_cot(kluong, gr_lke);
            chon_cot(vung_sau, gr_lke);

            chon_cot(ghi_chu, gr_lke);
            chon_cot(pt_tt, gr_lke);
            chon_cot(dien_thoai, gr_lke);

            chon_cot(ten, gr_lke);
            chon_cot(qh, gr_lke);
            chon_cot(xp, gr_lke);

            gr.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);

            // These columns stay read-only even though the loop above enabled every column.
            gr.DisplayLayout.Bands[0].Columns["tong_cuoc"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["dthu"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["phong"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["ten_kh"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;

            gr.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
        }

        /// <summary>
        /// Switches the grid to edit mode: every column is editable except p_phi and vat, and ma_kh
        /// is read-only unless the FQL_HOI_Q check returns "C".
        /// </summary>
        private void gr_sua(Infragistics.Win.UltraWinGrid.UltraGrid gr)
        {
            for (int i = 0; i < gr.DisplayLayout.Bands[0].Columns.Count; i++)
            {
                // Exceptions are caught per column, so a missing key stops only that iteration and
                // the loop goes on to the next column.
                try
                {
                    gr.DisplayLayout.Bands[0].Columns[i].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                    gr.DisplayLayout.Bands[0].Columns["pt_tt"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                    gr.DisplayLayout.Bands[0].Columns["ng_nhan"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;

                    // These lines run on every iteration. When the loop reaches p_phi or vat, it
                    // enables the column and then disables it again, so both always end Disabled.
                    gr.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                    gr.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                    // ma_kh is enabled on its own iteration and then may be set to NoEdit; later
                    // iterations do not touch ma_kh, so NoEdit stays in place.
                    if (gr.DisplayLayout.Bands[0].Columns[i].Key == "ma_kh")
                    {
                        if (lenh.FQL_HOI_Q("CPN", "NBO", "M") != "C")
                        {
                            gr.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                        }
                    }
                }
                catch
                {
                    ;
                }
            }

            gr.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
        }

        /// <summary>
        /// Moves focus to the next visible AllowEdit column to the right of the active cell,
        /// searching only below index b_so_cot; if none is found it moves on to the next row.
        /// </summary>
        private void next_cell(Infragistics.Win.UltraWinGrid.UltraGrid gr, int b_so_cot)
        {
            string b_cot = gr.ActiveCell.Column.Key;
            int b_cot_ketiep = gr.ActiveCell.Column.Index;
            int b_id = 0;
            for (int i = b_cot_ketiep + 1; i < b_so_cot; i++)
            {
                // Columns set to NoEdit or Disabled are skipped, so read-only cells are never
                // visited.
                if (gr.DisplayLayout.Bands[0].Columns[i].CellActivation == Infragistics.Win.UltraWinGrid.Activation.AllowEdit)
                {
                    if (gr.DisplayLayout.Bands[0].Columns[i].Hidden == false)
                    {
                        gr.ActiveRow.Cells[i].Activate();
                        gr.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
                        // Setting i to b_so_cot ends the search at the first match.
                        i = b_so_cot;
                        b_id = 1;
                    }
                }
            }
            // When no editable column is left in the row, xuong_dong moves to the next row of
            // gr_lke, or creates one.
            if (b_id == 0)
                xuong_dong(gr_lke);

        }

        /// <summary>
        /// Steps back one cell using the grid's own tab order. It does not apply the
        /// editable-column filter that next_cell uses.
        /// </summary>
        private void prev_cell(Infragistics.Win.UltraWinGrid.UltraGrid gr, int b_so_cot)
        {
            gr.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.PrevCellByTab);
            gr.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);

        }
        /// <summary>
        /// Moves from the current row of gr to the next one, appending a row prefilled from the
        /// current one when it is the last. It refuses when b_so_id_sdbs is above 100000.
        /// </summary>
        private void xuong_dong(Infragistics.Win.UltraWinGrid.UltraGrid gr)
        {

            // b_so_id_sdbs holds the so_id that ktra_bp last read; when it is above 100000 no row
            // is added, and focus goes back to the so_hieu control.
            if (double.Parse(b_so_id_sdbs) > 100000)
            {
                so_hieu.Focus();
                so_hieu.SelectAll();
            }
            else
            {
                chung_tu_tong(gr_lke);
                gr.DataSource = ultraDataSource1;
                int dong = 0;
                // If there is no active cell the exception is ignored and dong stays 0, so row 0
                // is treated as the current row.
                try
                {
                    dong = gr.ActiveCell.Row.Index;
                }
                catch { }

                // Once rows are being entered, these header fields are locked so every row shares
                // the same date, rate table and source values.
                if (dong >= 0)
                {
                    ngay_nh.Enabled = false;
                    ma_bcuoc.Enabled = false;

                    tui_so.Enabled = false;
                    ma_nt.Enabled = false;
                    tu_dvi.Enabled = false;
                    tinh_gui.Enabled = false;
                }


                // If a row already follows, the cursor simply moves to it; the fill below runs
                // only when the current row is the last one.
                if (gr.ActiveRow.HasNextSibling())
                {
                    gr.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.NextRow);
                }
                else if (gr.ActiveRow.HasNextSibling() == false)
                {
                    ultraDataSource1.Rows.Add();
                    // Copies cells 2 through b_so_cot - 9 from the current row; for example,
                    // b_so_cot = 30 copies columns 2 to 21.
                    for (int i = 2; i <= b_so_cot - 9; i++)
                    {
                        gr.Rows[dong + 1].Cells[i].Value = gr.Rows[dong].Cells[i].Value;
                    }

                    // After the bulk copy, pt_tt and ng_nhan are carried over, and so_kien,
                    // vung_sau, cuoc_bs and cod are reset to their starting values.
                    gr.Rows[dong + 1].Cells["pt_tt"].Value = gr.Rows[dong].Cells["pt_tt"].Value;
                    gr.Rows[dong + 1].Cells["so_kien"].Value = "1";

                    gr.Rows[dong + 1].Cells["ng_nhan"].Value = gr.Rows[dong].Cells["ng_nhan"].Value;
                    gr.Rows[dong + 1].Cells["vung_sau"].Value = "";
                    gr.Rows[dong + 1].Cells["cuoc_bs"].Value = "0";
                    gr.Rows[dong + 1].Cells["cod"].Value = "0";
                    // A new so_id from the counter is assigned only when the copy left so_id
                    // blank.
                    if (gr.Rows[dong + 1].Cells["so_id"].Value.ToString() == "")
                    {
                        gr.Rows[dong + 1].Cells["so_id"].Value = b_id_dong_moi;
                        b_id_dong_moi++;
                    }
                }

                grid2.P_DAT_STT(gr_lke);

                // dong + 1 is the following row in both branches, so focus lands on its so_hieu
                // cell whether that row was reached or created.
                gr.Rows[dong + 1].Activate();
                gr.ActiveRow.Cells["so_hieu"].Activate();

                btnchon.Visible = true;
                b_xoa_dong = "C";
                // For an empty so_hieu cell, loc_so is called on the previous row's so_hieu, and
                // the cell is then set back to empty; any exception is ignored.
                if (gr.ActiveCell.Value.ToString() == "")
                {
                    try
                    {
                        gr.ActiveCell.Value = loc_so(gr.Rows[dong].Cells["so_hieu"].Text);
                        gr.ActiveCell.Value = "";
                    }
                    catch { }


                }

                gr.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
            }


        }



        /// <summary>
        /// Puts focus back on column b_cot, in the active row, or in row 0 when there is no active
        /// row, and leaves it out of edit mode.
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
            b_gr.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
        }

        /// <summary>
        /// Validates the bill number in column b_cot, rejects duplicates within the grid, asks the
        /// database about the bill, then advances or returns focus according to the result code.
        /// </summary>
        private void ktra_bp(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {

            string b = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            string b_so_id = gr.ActiveRow.Cells["so_id"].Text.ToString().Trim();
            // Stored in a field so that xuong_dong and the code further down in this method can
            // see which row was last checked.
            b_so_id_sdbs = b_so_id;
            se.se_nsd r = se.Fse_KTRA();
            // Format checking applies only to units 610, 611, 590 and 591; the non-short-circuit |
            // still gives the same boolean result here.
            if (b != "" && (r.ma_dvi == "610" | r.ma_dvi == "611" | r.ma_dvi == "590" | r.ma_dvi == "591"))
            {
                // Bills beginning with "A" or "a" skip the length and checksum test.
                if (b.Substring(0, 1).ToUpper() == "A")
                {

                }
                else
                {

                    if (b.Length != 8)
                    {
                        MessageBox.Show("lỗi:Bill không hợp lệ"); return;
                    }
                    // A parse failure shows the exception text but does not return, so processing
                    // goes on with the bill.
                    try
                    {
                        // Characters 2 to 7 taken as a number modulo 7 must equal the 8th digit.
                        // For example, "X1234564" gives 123456 % 7 = 4, which matches the final 4;
                        // the first character is never checked.
                        int so1 = int.Parse(b.Substring(1, 6));
                        int so2 = int.Parse(b.Substring(7, 1));
                        int so3 = so1 % 7;
                        if (so3 != so2)
                        {
                            MessageBox.Show("lỗi:Bill không hợp lệ"); return;
                        }
                    }
                    catch (Exception e2) { MessageBox.Show(e2.Message); }
                }
            }
            // An empty bill only advances focus when chk_bill_td is checked; otherwise the method
            // returns before the b_chuyen_hang reset at the end.
            if (b == "")
            {
                if (chk_bill_td.Checked == false) return;
                next_cell(gr_lke, b_so_cot);
            }
            else
            {
                int da_ton_tai_bill = 0;
                // The count includes the row being edited, so a value of 2 or more means another
                // row has the same bill; the current cell is then cleared.
                for (int i = 0; i < gr.Rows.Count; i++)
                {
                    if (gr.Rows[i].Cells[b_cot].Text.ToString() == b)
                    {
                        da_ton_tai_bill++;
                    }
                }
                if (da_ton_tai_bill > 1)
                {
                    MessageBox.Show("Trùng số hiệu");
                    int id = gr.ActiveRow.Index;
                    gr.Rows[id].Cells[b_cot].Value = "";
                    return;
                }

                try
                {
                    // An empty rate-table selection is rejected. A null selection throws, and the
                    // catch then checks the khai_thac permission instead.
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
                b_ngay = chuyen.CNG_CSO(this.ngay_nh.Text);
                object[] hamso = { b, b_ngay };
                string b_ma_loi = "1";
                string ma_khachhang = "";

                // nếu bill chưa được tạo thì mới phải chạy hàm
                ma_khachhang = gr_lke.ActiveRow.Cells["ma_kh"].Value.ToString();
                string so_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                // The database check runs only for rows without a so_id, with so_id below 100000,
                // or without a customer; otherwise b_ma_loi stays "1" and the bill is accepted.
                if (so_id == "" || double.Parse(so_id) < 100000 || ma_khachhang == "")
                {

                    DataTable dta = dbsql.Fdt_LKE(hamso, "CPN_KTRA_BP_1");
                    b_ma_loi = dta.Rows[0][0].ToString();
                    ma_khachhang = dta.Rows[0][1].ToString();
                    // For rows whose so_id is above 100000, the database customer code is still
                    // used, but its error code is replaced with "1".
                    if (double.Parse(b_so_id_sdbs) > 100000) b_ma_loi = "1";
                }

                // This runs before the switch, so case "4" can still overwrite ma_kh with the
                // customer returned by the database.
                if (b_nhap_kh == "C")
                    gr_lke.ActiveRow.Cells["ma_kh"].Value = ten_ctu.SelectedRow.Cells["ma"].Text;

                // Codes "1" and "2" advance. Codes "0", "3" and "5" show an error and return focus
                // to the bill cell. Code "4" also fills ma_kh from the database. Any other code
                // does nothing.
                switch (b_ma_loi)
                {
                    case "0":
                        {
                            MessageBox.Show("Lỗi: Số bill đã sử dụng");
                            cot_act(gr_lke, b_cot);
                        }
                        break;
                    case "1":
                        {
                            next_cell(gr_lke, b_so_cot);
                        }
                        break;
                    case "2":
                        {
                            next_cell(gr_lke, b_so_cot);
                        }
                        break;
                    case "3":
                        {
                            MessageBox.Show("Lỗi: Chưa giao khách hàng");
                            cot_act(gr_lke, b_cot);
                        }
                        break;
                    case "4":
                        {
                            gr_lke.ActiveRow.Cells["ma_kh"].Value = ma_khachhang;
                            // For these units the customer from the database is locked into the
                            // row: the ma_kh checkbox is cleared and the column becomes NoEdit
                            // with black-on-white colours.
                            if (r.ma_dvi == "250" || r.ma_dvi == "251" || r.ma_dvi == "252" || r.ma_dvi == "253"
                                || r.ma_dvi == "254" || r.ma_dvi == "255" || r.ma_dvi == "610" || r.ma_dvi == "611"|| r.ma_dvi=="590" || r.ma_dvi == "591")
                            {
                                ma_kh.Checked = false;
                                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                                // Fi_TIM_ROW gives the index of the customer row in se.b_dt_ma_kh,
                                // and that customer's name is put in front of the ten_huyen text.
                                int dong = Cthuvien.bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", ma_khachhang);
                                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.ForeColor = Color.Black;
                                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.BackColor = Color.White;
                                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.ForeColorDisabled = Color.Black;
                                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.BackColorDisabled = Color.White;
                                ten_huyen.Text = se.b_dt_ma_kh.Rows[dong]["ten"].ToString() + " : " + ten_huyen.Text;
                            }

                            next_cell(gr_lke, b_so_cot);

                        }
                        break;
                    case "5":
                        {
                            MessageBox.Show("Loi: Bill khong hop le");
                            cot_act(gr_lke, b_cot);
                        }
                        break;
                }
                // Runs after every switch outcome, including the error codes, unless b_so_id_sdbs
                // is "0"; blank cells are filled from the row above.
                if (b_so_id_sdbs != "0")
                {
                    // dong is read after the switch; if next_cell has already moved to another
                    // row, the fill applies to that row, and row 0 is never filled.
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
                        // The test compares the cell's text with "0.000000", so only a weight that
                        // prints exactly like that counts as empty; units 740, 741 and 743 never
                        // copy the weight.
                        if (gr.Rows[dong].Cells["kluong"].Value.ToString() == "0.000000")
                        {
                            if (r.ma_dvi != "740" & r.ma_dvi != "741" & r.ma_dvi != "743")
                            {
                                gr.Rows[dong].Cells["kluong"].Value = gr.Rows[dong - 1].Cells["kluong"].Value;
                            }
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

            // Resets the shared value after a full pass; the early returns above skip this.
            if (b_chuyen_hang == "1")
            {
                b_so_id_sdbs = "0";
            }


        }

        /// <summary>
        /// Applies the customer code in column b_cot: it cuts it at the first dash, loads that
        /// customer's departments, VAT flag and default receiver, and advances when the customer
        /// exists.
        /// </summary>
        private void ktra_kh(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            se.se_nsd r = se.Fse_KTRA();

            string b = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            // Only text before the first dash is kept, so "ABC-xyz" becomes "ABC". The result is
            // written to both the ma_kh cell and b_ma_kh_spx.
            if (b.IndexOf("-") > -1)
            {
                b = b.Substring(0, b.IndexOf("-"));
                gr_lke.ActiveRow.Cells["ma_kh"].Value = b;
                b_ma_kh_spx = b;
            }

            string b_sh = gr.ActiveRow.Cells["so_hieu"].Text.ToString().Trim();
            string b_so_id = gr.ActiveRow.Cells["so_id"].Text.ToString().Trim();

            // The department list is filtered to this customer, and the ma_kh column is dropped
            // before the list is bound to dr_phong.
            DataTable dta_phong = bang.Fdt_LOC(se.b_dt_phong_kh, "ma_kh", b);
            bang.P_BO_COT(ref dta_phong, "ma_kh");

            dr_phong.DataSource = dta_phong;
            dr_phong.DisplayMember = "ma";
            dr_phong.ValueMember = "ten";

               DataTable dta = bang.Fdt_LOC(se.b_dt_ma_kh, "ma", b);

            // chk_vat is ticked only when the ktra_vat parameter for this customer is "C".
            string b_vat_YN = lenh.FHOI_THAMSO("ktra_vat",b);

            if (b_vat_YN == "C")
            {
                chk_vat.Checked = true;

            }
            else
            {
                chk_vat.Checked = false;
            }

            object[] hamso = { b_sh};
            // If the bill in so_hieu already has a customer recorded, that customer code replaces
            // the one typed and a message is shown.
            DataTable dt_ketqua = dbsql.Fdt_LKE(hamso, "CPN_CHECK_MA_KH");
            if (dt_ketqua.Rows.Count>0)
            {
                if(dt_ketqua.Rows[0]["ma_kh"].ToString()!="")
                {
                    gr_lke.ActiveRow.Cells["ma_kh"].Value = dt_ketqua.Rows[0]["ma_kh"].ToString();
                    MessageBox.Show("Loi: Khách hàng " + dt_ketqua.Rows[0]["ma_kh"].ToString() + " tự tạo đơn!");
                }


            }

            // When dta has no rows, Rows[0] throws and the catch leaves ng_nhan unchanged.
            try
            {
                if (dta.Rows[0]["giaonhan"].ToString().Trim() != "")
                    gr.ActiveRow.Cells["ng_nhan"].Value = dta.Rows[0]["giaonhan"].ToString();
            }
            catch { }
            // next_cell is reached only when the customer was found in se.b_dt_ma_kh; otherwise
            // the exception is swallowed and focus stays on the cell.
            try
            {

                ten_huyen.Text = dta.Rows[0]["ten"].ToString();
                next_cell(gr, b_so_cot);

            }
            catch (Exception)
            {
            }

        }
        /// <summary>
        /// Normalises the payment method in pt_tt and, for method "N", writes a "Thu
        /// &lt;amount&gt;;" note into ghi_chu before moving to the next cell.
        /// </summary>
        private void ktra_ttoan(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            se.se_nsd r = se.Fse_KTRA();
            string b = gr_lke.ActiveRow.Cells["pt_tt"].Value.ToString();
            string bc_cuoc= "";
            try
            {
                bc_cuoc= ma_bcuoc.SelectedValue.ToString();
            }
            catch { }
            string ma_loi = "0";


            // Any value other than C, T or P is changed to "C" in the cell, but the local b keeps
            // the value as typed, so the "N" branch below still runs.
            if (b == "C" | b == "T" | b == "P")
            {

            }
            else
            {
                gr_lke.ActiveRow.Cells["pt_tt"].Value = "C";
            }

            // For example, with pt_tt "N" the note is built from tien_hd formatted by
            // chuyen.CH_CSO.
            if (b == "N")
            {


                string b_cu_phap = "Thu " + chuyen.CH_CSO(gr_lke.ActiveRow.Cells["tien_hd"].Value.ToString(), -1) + ";";

                // First time: the phrase goes in front of the existing note, except for unit 150,
                // whose note is left unchanged.
                if (!gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(b_cu_phap))
                {
                    if (r.ma_dvi == "150")
                    {
                        
                    }
                    else
                        gr_lke.ActiveRow.Cells["ghi_chu"].Value = b_cu_phap + " " + gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                }

                else
                {
                    // When the phrase is already present, the whole note is replaced by a new
                    // phrase for tien_hd plus cuoc_cod, and any other text in it is dropped; units
                    // 150 and 550 keep their note.
                    string b_tam = gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                    
                    b_tam = b_tam.Replace(b_cu_phap, "");
                    double b_gia = chuyen.CSO_SO(gr_lke.ActiveRow.Cells["tien_hd"].Value.ToString())+ chuyen.CSO_SO(gr_lke.ActiveRow.Cells["cuoc_cod"].Value.ToString());
                    b_cu_phap = "Thu " + chuyen.CH_CSO(b_gia.ToString(), -1) + ";";
                    
                    if (r.ma_dvi == "150" || r.ma_dvi == "550")
                    {
                    }
                    else
                        gr_lke.ActiveRow.Cells["ghi_chu"].Value = b_cu_phap;
                }

            }

            // Focus always moves on after the check, even when pt_tt was changed.
            next_cell(gr, b_so_cot);
        }



    }
}
