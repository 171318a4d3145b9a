/*
 * Runs the bill-entry grid gr_lke: it sets which columns can be edited for viewing, entry and
 * editing, moves the cursor between editable cells, appends rows that take values from the row
 * above, and checks the bill number and customer code cells. gr_nhap resets the bound
 * ultraDataSource1 to one seeded row. next_cell moves to the next editable visible column and, at
 * the end of a row, calls xuong_dong, which appends a row or moves down. ktra_bp and ktra_kh check
 * a cell against the other grid rows, the cached table Cthuvien.se.b_dt_ma_kh and stored
 * procedures, then send focus back through cot_act or forward through next_cell. They share the
 * so_id counter b_id_dong_moi, the flag b_so_id_sdbs and the unit code ma_dvi from Fse_KTRA, which
 * chooses the per-branch rules.
 */
namespace QuameFen.Forms.GD
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.Misc;
    using Cthuvien;
    public partial class giao_dich_850
    {
        /// <summary>
        /// When b_sua is 2, every pass of the loop clears the data source to one blank bound row
        /// and makes only b_col editable, so the grid ends with that single row no matter how many
        /// columns there are. For any other b_sua value, every column is disabled and the grid
        /// becomes read-only.
        /// </summary>
        private void gr_xem(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_col)
        {
            for (int i1 = 0; i1 < gr.DisplayLayout.Bands[0].Columns.Count; i1++)
            {
                
                if (b_sua == 2)
                {
                    ultraDataSource1.Rows.Clear();
                    ultraDataSource1.Rows.Add();
                    gr.DataSource = ultraDataSource1;
                    
                    gr.DisplayLayout.Bands[0].Columns[b_col].CellActivation = Activation.AllowEdit;
                    gr.PerformAction(UltraGridAction.CommitRow);
                    
                }
                else
                    gr.DisplayLayout.Bands[0].Columns[i1].CellActivation = Activation.Disabled;
            }
        }

        /// <summary>
        /// Sets up the grid for a new entry: it opens every column for editing, rebinds a single
        /// blank row, seeds defaults and then locks the derived columns. The locks must come after
        /// the enable loop, or the loop would open those columns again.
        /// </summary>
        private void gr_nhap(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_col)
        {
            Cthuvien.se.se_nsd lc = Cthuvien.se.Fse_KTRA();
            for (int i1 = 0; i1 < gr.DisplayLayout.Bands[0].Columns.Count; i1++)
            {
                gr.DisplayLayout.Bands[0].Columns[i1].CellActivation = Activation.AllowEdit;
            }
            // Setting the style throws if the grid has no pt_tt column, and the empty catch lets
            // setup go on without a dropdown.
            try
            {
                gr.DisplayLayout.Bands[0].Columns["pt_tt"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            }
            catch
            {
            }
            
            // Clearing and adding a row before binding means row 0 always exists for the Activate
            // and the ActiveRow writes below.
            ultraDataSource1.Rows.Clear();
            ultraDataSource1.Rows.Add();
            gr.DataSource = ultraDataSource1;
            
            gr.Rows[0].Cells[b_col].Activate();
            // so_id comes from the form-wide counter, and the counter is bumped straight away, so
            // each new row gets a different so_id (for example 7, then 8 for the next row that
            // xuong_dong appends).
            gr.ActiveRow.Cells["so_id"].Value = b_id_dong_moi;
            b_id_dong_moi = b_id_dong_moi + 1;
            gr.ActiveRow.Cells["loai_bp"].Value = "1";
            gr.ActiveRow.Cells["huyen"].Value = "0";
            gr.ActiveRow.Cells["pt_tt"].Value = "C";
            gr.ActiveRow.Cells["stt"].Value = "1";
            // The receiver column starts with the nsd value of the object returned by Fse_KTRA.
            gr.ActiveRow.Cells["ng_nhan"].Value = lc.nsd;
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
            // Committing before the locks saves the seeded values into ultraDataSource1.
            gr.PerformAction(UltraGridAction.CommitRow);
            gr.DisplayLayout.Bands[0].Columns["tong_cuoc"].CellActivation = Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["dthu"].CellActivation = Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["phong"].CellActivation = Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["ten_kh"].CellActivation = Activation.Disabled;

            gr.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Activation.Disabled;
        }

        /// <summary>
        /// Opens every column for editing on existing rows. The only exception is ma_kh, which
        /// becomes NoEdit unless FQL_HOI_Q("CPN","NBO","M") returns "C". Each column runs in its
        /// own try, so one failing key does not stop the loop.
        /// </summary>
        private void gr_sua(Infragistics.Win.UltraWinGrid.UltraGrid gr)
        {
            for (int i1 = 0; i1 < gr.DisplayLayout.Bands[0].Columns.Count; i1++)
            {
                try
                {
                    gr.DisplayLayout.Bands[0].Columns[i1].CellActivation = Activation.AllowEdit;
                    gr.DisplayLayout.Bands[0].Columns["pt_tt"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                    if (gr.DisplayLayout.Bands[0].Columns[i1].Key == "ma_kh")
                    {
                        if (Cthuvien.lenh.FQL_HOI_Q("CPN", "NBO", "M") != "C")
                            gr.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit;
                    }
                }
                catch
                {
                }
            }
            gr.PerformAction(UltraGridAction.CommitRow);
        }
        /// <summary>
        /// Finds the first column to the right of the active cell, up to index b_so_cot
        /// (exclusive), whose activation is AllowEdit and which is not hidden, and activates it in
        /// the same row. NoEdit and Disabled columns are skipped. For example, from column 2 with
        /// column 3 disabled and column 4 editable, the cursor lands on column 4.
        /// </summary>
        private void next_cell(Infragistics.Win.UltraWinGrid.UltraGrid gr, int b_so_cot)
        {
            string b_col_key = gr.ActiveCell.Column.Key;
            int b_col_vtri = gr.ActiveCell.Column.Index;
            int bt = 0;
            for (int i1 = b_col_vtri + 1; i1 < b_so_cot; i1++)
            {
                if (gr.DisplayLayout.Bands[0].Columns[i1].CellActivation == Activation.AllowEdit & gr.DisplayLayout.Bands[0].Columns[i1].Hidden == false)
                {
                    gr.ActiveRow.Cells[i1].Activate();
                    gr.PerformAction(UltraGridAction.CommitRow);
                    // Setting i1 to b_so_cot ends the scan after the first match, and bt records
                    // that a match was found.
                    i1 = b_so_cot;
                    bt = 1;
                }

            }
            // If nothing editable is left in the row, control moves to the row logic, always on
            // gr_lke whatever grid was passed in.
            if (bt == 0) { xuong_dong(gr_lke); }
        }

        private void prev_cell(Infragistics.Win.UltraWinGrid.UltraGrid gr, int b_so_cot)
        {
            // Uses the grid's own PrevCell action, so it does not apply the editable or hidden
            // filter that next_cell uses.
            gr.PerformAction(UltraGridAction.PrevCell);
            gr.PerformAction(UltraGridAction.CommitRow);
        }
        /// <summary>
        /// Ends the current row. When b_so_id_sdbs is not "0", no row is added and focus jumps to
        /// the so_hieu control. Otherwise it moves to the next row, appending one when the active
        /// row is the last.
        /// </summary>
        private void xuong_dong(Infragistics.Win.UltraWinGrid.UltraGrid gr)
        {
            if (b_so_id_sdbs != "0")
            {
                so_hieu.Focus();
                so_hieu.SelectAll();

            }
            else
            {
                chung_tu_tong(gr_lke);
                gr.DataSource = ultraDataSource1;

                int bp = 0;
                try
                {
                    // If there is no active cell, the exception is swallowed and bp stays 0, so
                    // row 0 is used as the source.
                    bp = gr.ActiveCell.Row.Index;
                }
                catch { }
                if (bp >= 0)
                {

                    // Once a row has been completed, the header controls are disabled so the rows
                    // already keyed stay consistent with them.
                    ngay_nh.Enabled = false;
                    ma_bcuoc.Enabled = false;


                    tui_so.Enabled = false;

                    ma_nt.Enabled = false;

                    tu_dvi.Enabled = false;
                    tinh_gui.Enabled = false;
                    
                    
                }
                // An existing next row is simply entered. A new row is only appended from the last
                // row.
                if (gr.ActiveRow.HasNextSibling())
                {
                    gr.PerformAction(UltraGridAction.ExitEditMode);
                }
                else if (!gr.ActiveRow.HasNextSibling())
                {
                    // The new data-source row appears in the grid at bp + 1. It inherits the
                    // customer, address, weight, type, payment and receiver from row bp. vung_sau
                    // is cleared, and cuoc_bs and cod start at "0".
                    ultraDataSource1.Rows.Add();
                    gr.Rows[bp + 1].Cells["loai_bp"].Value = gr.Rows[bp].Cells["loai_bp"].Value;
                    gr.Rows[bp + 1].Cells["ma_kh"].Value = gr.Rows[bp].Cells["ma_kh"].Value;

                    gr.Rows[bp + 1].Cells["tinh"].Value = gr.Rows[bp].Cells["tinh"].Value;
                    gr.Rows[bp + 1].Cells["dchi"].Value = gr.Rows[bp].Cells["dchi"].Value;
                    gr.Rows[bp + 1].Cells["kluong"].Value = gr.Rows[bp].Cells["kluong"].Value;
                    


                    gr.Rows[bp + 1].Cells["huyen"].Value = gr.Rows[bp].Cells["huyen"].Value;
                    gr.Rows[bp + 1].Cells["pt_tt"].Value = gr.Rows[bp].Cells["pt_tt"].Value;
                    gr.Rows[bp + 1].Cells["ng_nhan"].Value = gr.Rows[bp].Cells["ng_nhan"].Value;
                    gr.Rows[bp + 1].Cells["vung_sau"].Value = "";

                    gr.Rows[bp + 1].Cells["cuoc_bs"].Value = "0";
                    gr.Rows[bp + 1].Cells["cod"].Value = "0";

                    

                    // An so_id already on the row is kept. An empty one takes the next value of
                    // the b_id_dong_moi counter.
                    if (gr.Rows[bp + 1].Cells["so_id"].Value.ToString() == "")
                    {
                        gr.Rows[bp + 1].Cells["so_id"].Value = b_id_dong_moi;
                        b_id_dong_moi = b_id_dong_moi + 1;
                    }

                }
                
                Cthuvien.grid2.P_DAT_STT(gr_lke);
                // Focus goes to the so_hieu cell of row bp + 1, so the next keystrokes enter the
                // next bill number.
                gr.Rows[bp + 1].Activate();
                gr_lke.ActiveRow.Cells["so_hieu"].Activate();
                btnchon.Visible = true;
                b_xoa_dong = "C";
                if (gr.ActiveCell.Value.ToString()=="")
                {
                try
                {
                    gr.ActiveCell.Value = loc_so(gr.Rows[bp].Cells["so_hieu"].Text);
                        gr.ActiveCell.Value = "";
                }
                catch(Exception ex)
                { }
                }
                gr.PerformAction(UltraGridAction.CommitRow);

            }

        }
        /// <summary>
        /// Sends focus back to column b_cot in the active row, or in row 0 when there is no active
        /// row. The validators use it to return the user to a rejected cell.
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
            b_gr.PerformAction(UltraGridAction.CommitRow);
        }

        /// <summary>
        /// Checks the bill number in column b_cot of the active row. Bad input shows a message and
        /// either returns or sends focus back to the cell; good input moves on with next_cell.
        /// </summary>
        private void ktra_bp(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            string b_so_hieu = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            // Bills that fail P_KTRA_ASCII are rejected before any lookup.
            if (Cthuvien.kytu.P_KTRA_ASCII(b_so_hieu) == false)
            {
                MessageBox.Show("Sai ký tự bill");
                return;
            }
            string so_id_ins = gr.ActiveRow.Cells["so_id"].Text.ToString().Trim();
            if (so_id_ins.Length > 10)
            {
                if (b_so_hieu_cu != b_so_hieu)
                {
                }
            }
            Cthuvien.se.se_nsd lc = Cthuvien.se.Fse_KTRA();
            // For units 610, 611 and 590, bills starting with "A" are accepted as they are. Any
            // other bill must be 8 characters long, and its last digit must equal characters 2 to
            // 7 read as a number, mod 7. For example, 123456 % 7 = 4, so the bill must end in 4.
            if (lc.ma_dvi == "610" | lc.ma_dvi == "611" | lc.ma_dvi == "590")
            {
                if (b_so_hieu.Substring(0, 1).ToUpper() == "A")
                { }
                else
                {
                    if (b_so_hieu.Length != 8)
                    {
                        MessageBox.Show("lỗi:Bill không hợp lệ");
                        return;
                    }
                    try
                    {
                        int b_t1 = int.Parse(b_so_hieu.Substring(1, 6));
                        int b_t2 = int.Parse(b_so_hieu.Substring(7, 1));
                        int b_t3 = b_t1 % 7;
                        if (b_t3 != b_t2)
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


            // An empty bill stays on the cell unless chk_bill_td is checked, in which case the
            // cursor moves on.
            if (b_so_hieu == "")
            {
                if (chk_bill_td.Checked == false) 
                return;
                next_cell(gr_lke, b_so_cot);
            }
            else
            {
                int bp = 0;
                // Counts the rows holding this bill. The active row counts once itself, so a count
                // above 1 means a duplicate, and the duplicate's cell is cleared.
                for (int i1 = 0; i1 < gr.Rows.Count; i1++)
                {
                    if (gr.Rows[i1].Cells[b_cot].Text.ToString() == b_so_hieu)
                    {
                        bp = bp + 1;
                    }

                }
                if (bp > 1)
                {
                    MessageBox.Show("Trùng số hiệu");
                    int b_row_id1 = gr.ActiveRow.Index;
                    gr.Rows[b_row_id1].Cells[b_cot].Value = "";
                }
                else
                {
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
                        if (Cthuvien.lenh.FQL_KTRA("khai_thac") != "C") { MessageBox.Show("Lỗi: chưa chọn tuyến phát"); return; }
                    }
                    string ngay = "";
                    ngay = Cthuvien.chuyen.CNG_CSO(ngay_nh.Text);
                    object[] aa = new object[] { b_so_hieu, ngay };
                    // The status defaults to "1" (accepted). The database is asked only when the
                    // row has no so_id, the so_id is below 100000, or ma_kh is empty. For example,
                    // so_id 100005 with a customer filled in skips the query and advances.
                    string b_ktra_so_bill = "1"; ;
                    string b_ktra_so_bill_ma_kh = "";
                    b_ktra_so_bill_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Value.ToString();
                    string so_idt = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                    if ((so_idt == "") || (double.Parse(so_idt) < 100000) || b_ktra_so_bill_ma_kh == "")
                    {
                        // CPN_KTRA_BP_1 is given the bill and the converted date. It returns the
                        // status in column 0 and a customer code in column 1.
                        DataTable bb = Cthuvien.dbsql.Fdt_LKE(aa, "CPN_KTRA_BP_1");
                        b_ktra_so_bill = bb.Rows[0][0].ToString();
                        b_ktra_so_bill_ma_kh = bb.Rows[0][1].ToString();
                        // When b_so_id_sdbs or the row's so_id is above 100000, the status is
                        // forced back to "1" whatever the procedure returned.
                        if (double.Parse(b_so_id_sdbs) > 100000)
                            b_ktra_so_bill = "1";
                        if (double.Parse(so_idt) > 100000)
                            b_ktra_so_bill = "1";
                    }

                    // When b_nhap_kh is "C", the customer code is overwritten with the code
                    // selected in ten_ctu before the status is acted on.
                    if (b_nhap_kh == "C")
                        gr_lke.ActiveRow.Cells["ma_kh"].Value = ten_ctu.SelectedRow.Cells["ma"].Text;
                    // Statuses "0", "3" and "5" are rejected and focus returns to the bill cell.
                    // "1" and "2" advance. "4" advances after taking the customer from the
                    // database. Any other value does nothing.
                    switch (b_ktra_so_bill)
                    {
                        case "0":
                            MessageBox.Show("Lỗi: Số bill đã sử dụng"); cot_act(gr_lke, b_cot);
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
                            // Status "4" writes the database customer into the row. For the listed
                            // units, it also sets the whole ma_kh column, for every row, to NoEdit
                            // while keeping it shown in black on white, and puts the customer name
                            // in front of ten_huyen.
                            gr_lke.ActiveRow.Cells["ma_kh"].Value = b_ktra_so_bill_ma_kh;
                            if (lc.ma_dvi == "250" || lc.ma_dvi == "251" || lc.ma_dvi == "252" || lc.ma_dvi == "253" || lc.ma_dvi == "254"
                                || lc.ma_dvi == "255" || lc.ma_dvi == "610" || lc.ma_dvi == "611" || lc.ma_dvi == "590")
                            {
                                ma_kh.Checked = false;
                                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit;
                                int b_row1 = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ma", b_ktra_so_bill_ma_kh);
                                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.ForeColor = System.Drawing.Color.Black;
                                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.BackColor = System.Drawing.Color.White;
                                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.ForeColorDisabled = System.Drawing.Color.Black;
                                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.BackColorDisabled = System.Drawing.Color.White;

                                ten_huyen.Text = Cthuvien.se.b_dt_ma_kh.Rows[b_row1]["ten"].ToString() + " : " + ten_huyen.Text;
                            }
                            next_cell(gr_lke, b_so_cot);


                            break;
                        case "5":
                            MessageBox.Show("Loi: Bill khong hop le");
                            cot_act(gr_lke, b_cot);
                            break;
                    }
                    // When b_so_id_sdbs is not "0" and this is not the first row, empty fields are
                    // filled from the row above. kluong counts as empty only when its text is
                    // exactly "0.000000".
                    if (b_so_id_sdbs != "0")
                    {
                        int b_row_id = gr.ActiveRow.Index;
                        if ((b_row_id) > 0)
                        {

                            if (gr.Rows[b_row_id].Cells["pt_tt"].Value.ToString() == "")
                                gr.Rows[b_row_id].Cells["pt_tt"].Value = gr.Rows[b_row_id - 1].Cells["pt_tt"].Value;

                            if (gr.Rows[b_row_id].Cells["ng_nhan"].Value.ToString() == "")
                                gr.Rows[b_row_id].Cells["ng_nhan"].Value = gr.Rows[b_row_id - 1].Cells["ng_nhan"].Value;


                            if (gr.Rows[b_row_id].Cells["kluong"].Value.ToString() == "0.000000")
                                gr.Rows[b_row_id].Cells["kluong"].Value = gr.Rows[b_row_id - 1].Cells["kluong"].Value;


                            if (gr.Rows[b_row_id].Cells["ma_kh"].Value.ToString() == "")
                                gr.Rows[b_row_id].Cells["ma_kh"].Value = gr.Rows[b_row_id - 1].Cells["ma_kh"].Value;

                            if (gr.Rows[b_row_id].Cells["tinh"].Value.ToString() == "")
                                gr.Rows[b_row_id].Cells["tinh"].Value = gr.Rows[b_row_id - 1].Cells["tinh"].Value;

                            if (gr.Rows[b_row_id].Cells["loai_bp"].Value.ToString() == "")
                                gr.Rows[b_row_id].Cells["loai_bp"].Value = gr.Rows[b_row_id - 1].Cells["loai_bp"].Value;

                        }
                    }
                }
            }
        }





        /// <summary>
        /// Checks and resolves the customer code in column b_cot, binds the dr_phong dropdown to
        /// match it, and fills the name and receiver fields. The cursor moves on only when the
        /// customer is found.
        /// </summary>
        private void ktra_kh(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            Cthuvien.se.se_nsd lc = Cthuvien.se.Fse_KTRA();
            string b_kh = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            // A value like "KH01--Name" is cut at "--" to "KH01". The cut code goes back into
            // ma_kh and into b_ma_kh_spx.
            if (b_kh.IndexOf("--") != -1)
            {
                b_kh = b_kh.Substring(0, b_kh.IndexOf("--"));
                gr_lke.ActiveRow.Cells["ma_kh"].Value = b_kh;
                b_ma_kh_spx = b_kh;
            }

            string b_so_hieu1 = gr.ActiveRow.Cells["so_hieu"].Text.ToString().Trim();
            string so_id = gr.ActiveRow.Cells["so_id"].Text.ToString().Trim();
            // For unit 631, six-character codes starting with KG or VT pass. Other codes found in
            // the customer table at an index above 0 are refused, and the message shows that row's
            // mo_ta.
            if (lc.ma_dvi == "631")
            {
                if (b_kh.Length == 6 & (b_kh.Substring(0, 2) == "KG" | b_kh.Substring(0, 2) == "VT"))
                {
                }
                else
                {
                    int bb = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ma", b_kh);
                    if (bb > 0)
                    {
                        MessageBox.Show("loi: Mã khách hàng cũ không sử dụng. Đổi sang mã mới 6 ký tự:" + Cthuvien.se.b_dt_ma_kh.Rows[bb]["mo_ta"].ToString());
                        return;
                    }
                }
            }
            // For unit 520, CPN_KTRA_BP_KH is given the bill and the customer. Status "0" on a row
            // without an so_id is refused as a duplicate, and any exception from the check is
            // ignored.
            if (lc.ma_dvi == "520")
            {
                try
                {
                    object[] aaa = new object[] { b_so_hieu1, b_kh };
                    DataTable bb = Cthuvien.dbsql.Fdt_LKE(aaa, "CPN_KTRA_BP_KH");
                    if (bb.Rows[0][0].ToString() == "0" & so_id == "")
                    {
                        MessageBox.Show("Lỗi: Trùng bill khách hàng " + b_kh);
                        return;
                    }

                }
                catch
                {
                }
                if (b_so_id_sdbs != "0")
                {
                    int bp = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ma", b_kh);
                    ten_ctu.Text = Cthuvien.se.b_dt_ma_kh.Rows[bp]["ten_tat"].ToString();
                }
            }
            object[] aa = new object[] { b_kh };
            // For units other than 520, dr_phong lists the rooms of this customer from
            // b_dt_phong_kh, with the customer column left out.
            if (lc.ma_dvi != "520")
            {
                DataTable ff = Cthuvien.bang.Fdt_LOC(Cthuvien.se.b_dt_phong_kh, "ma_kh", b_kh);
                Cthuvien.bang.P_BO_COT(ref ff, "ma_kh");
                dr_phong.DataSource = ff;
                dr_phong.DisplayMember = "ma";
                dr_phong.ValueMember = "ten";
            }
            else
            {
                // For unit 520, the customer cache is loaded on first use from CPN_MA_KH_DS. The
                // dropdown is then built from a Copy, so the changes made to ff leave the shared
                // table as it is.
                if (Cthuvien.se.b_dt_ma_kh.Rows.Count < 1)
                {
                    Cthuvien.se.b_dt_ma_kh = Cthuvien.dbsql.Fdt_LKE("CPN_MA_KH_DS");
                }
                DataTable ff = Cthuvien.se.b_dt_ma_kh.Copy();
                
                Cthuvien.bang.P_BO_HANG(ref ff, "loai", "1");
                Cthuvien.bang.P_BO_COT(ref ff, "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng",
                    "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no");
                Cthuvien.bang.P_DOI_VTRI(ref ff, "ma", "ten");
                dr_phong.DataSource = ff;
                dr_phong.DisplayMember = "ma";
                dr_phong.ValueMember = "ten";
            }
            // If no customer matches, b_dt is empty and Rows[0] throws. The first try then leaves
            // ng_nhan unchanged, and the second skips the name fill and the move to the next cell.
            DataTable b_dt = Cthuvien.bang.Fdt_LOC(Cthuvien.se.b_dt_ma_kh, "ma", b_kh);
            try
            {
                if (b_dt.Rows[0]["giaonhan"].ToString().Trim() != "")
                    gr.ActiveRow.Cells["ng_nhan"].Value = b_dt.Rows[0]["giaonhan"].ToString();

            }
            catch { }
            try
            {
                // For units outside this list, and when b_kieu_cty is not "560", the customer's
                // name is written into ten_kh. ten_huyen always shows the name.
                if (!(lc.ma_dvi == "210" || lc.ma_dvi == "631" || lc.ma_dvi == "740" || lc.ma_dvi == "741" || lc.ma_dvi == "730"
                    || lc.ma_dvi == "170" || lc.ma_dvi == "171" || lc.ma_dvi == "172" || lc.ma_dvi == "680" || lc.ma_dvi == "681" || lc.ma_dvi == "682" || lc.ma_dvi == "683" ||
                    lc.ma_dvi == "685" || lc.ma_dvi == "685" || lc.ma_dvi == "686" || lc.ma_dvi == "687" || lc.ma_dvi == "688" || lc.ma_dvi == "689" || lc.ma_dvi == "690" || lc.ma_dvi == "691" || lc.ma_dvi == "760"
                    || lc.ma_dvi == "180" || lc.ma_dvi == "181" || lc.ma_dvi == "182" || lc.ma_dvi == "183" || lc.ma_dvi == "184" || lc.ma_dvi == "110" || lc.ma_dvi == "120"
                    || lc.ma_dvi == "141" || lc.ma_dvi == "144" || lc.ma_dvi == "140" || lc.ma_dvi == "150" || lc.ma_dvi == "280" || lc.ma_dvi == "260" || lc.ma_dvi == "300"
                    || lc.ma_dvi == "310" || lc.ma_dvi == "320" || lc.ma_dvi == "330" || lc.ma_dvi == "350" || lc.ma_dvi == "642" || lc.ma_dvi == "380" || lc.ma_dvi == "390" || lc.ma_dvi == "400" || lc.ma_dvi == "290" || lc.ma_dvi == "420" || lc.ma_dvi == "430" || lc.ma_dvi == "440" || lc.ma_dvi == "460"
                     || lc.ma_dvi=="500" ||lc.ma_dvi =="220" || lc.ma_dvi =="340" || lc.ma_dvi == "660" || lc.ma_dvi == "550" || lc.ma_dvi == "510" || lc.ma_dvi =="580" || lc.ma_dvi == "240" 
                    || lc.ma_dvi =="590" || lc.ma_dvi =="570" || lc.ma_dvi =="360" || lc.ma_dvi =="100" || lc.ma_dvi =="820" || lc.ma_dvi =="480" || lc.ma_dvi =="150" || b_kieu_cty == "560"
                ))
                    gr.ActiveRow.Cells["ten_kh"].Value = b_dt.Rows[0]["ten"].ToString();
                ten_huyen.Text = b_dt.Rows[0]["ten"].ToString();
                next_cell(gr, b_so_cot);
            }
            catch (Exception ex1)
            {
                // For units 850, 851, 860 and 861, an unknown customer sends focus to the tinh
                // cell. For other units, focus stays on the customer cell.
                if (lc.ma_dvi == "850" || lc.ma_dvi == "851" || lc.ma_dvi == "860"|| lc.ma_dvi == "861")
                {
                    gr_lke.ActiveRow.Cells["tinh"].Activate();
                    gr_lke.PerformAction(UltraGridAction.CommitRow);
                }
            }
        }

    }
}
