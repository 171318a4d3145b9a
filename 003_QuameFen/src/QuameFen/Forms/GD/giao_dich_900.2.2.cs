/*
 * Grid-editing helpers for the transaction form's line grid gr_lke, which is bound to
 * ultraDataSource1. They switch columns between editable and disabled for view, new-entry and edit
 * modes, move the cursor cell by cell and row by row, and check each bill number as it is typed.
 * gr_nhap seeds the first row and gr_sua reopens an existing grid; next_cell walks right across
 * editable, visible columns and, at the end of a row, hands off to xuong_dong, which either reuses
 * the next row or appends one copied from the current row. ktra_bp checks a bill locally, asks the
 * database about it, and then routes the cursor through next_cell or cot_act. New rows take their
 * so_id from the shared counter b_id_dong_moi, which is incremented after each use, and
 * b_so_id_sdbs decides whether row advancing and previous-row filling run.
 */
using System;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_900: Cthuvien.fnhap
        {
       
        /// <summary>
        /// Sets up the grid for viewing, column by column. When b_sua is 2, each pass resets the
        /// data source to one empty row, rebinds it and opens column b_col for editing, so the grid
        /// ends with a single blank row. Otherwise each column is disabled in turn, which leaves
        /// every column read-only.
        /// </summary>
        private void gr_xem(UltraGrid gr,string b_col)
        {
            for (int i = 0; i < gr.DisplayLayout.Bands[0].Columns.Count; i++)
            {
               if (b_sua == 2) {
                   ultraDataSource1.Rows.Clear();
                   ultraDataSource1.Rows.Add();
                   gr.DataSource = ultraDataSource1;
                    
                   gr.DisplayLayout.Bands[0].Columns[b_col].CellActivation = Activation.AllowEdit;
                  gr.PerformAction(UltraGridAction.EnterEditMode);
                
                }
            else gr.DisplayLayout.Bands[0].Columns[i].CellActivation = Activation.Disabled;
                
            }
        }
        /// <summary>
        /// Prepares the grid for a fresh entry. All columns start editable, the data source is cut
        /// back to one new row with default values, and afterwards the computed and lookup columns
        /// are locked. The user record from Fse_KTRA supplies ng_nhan.
        /// </summary>
        private void gr_nhap(UltraGrid gr,string b_col)
        {
            Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();

            for (int j = 0; j < gr.DisplayLayout.Bands[0].Columns.Count; j++)
            {
                gr.DisplayLayout.Bands[0].Columns[j].CellActivation = Activation.AllowEdit;
            }
            // The try lets grids without a pt_tt column pass, and the empty catch ignores the
            // missing key.
            try
            {
                gr.DisplayLayout.Bands[0].Columns["pt_tt"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            }
            catch { };
              // Clearing before adding makes the new row row 0, which the Activate call below
              // relies on.
              ultraDataSource1.Rows.Clear(); 
      
            // tao dong moi
                   
             ultraDataSource1.Rows.Add();
             gr.DataSource = ultraDataSource1;
             gr.Rows[0].Cells[b_col].Activate();
             // The row takes the current counter value as its so_id and the counter moves on, so a
             // row appended later by xuong_dong gets a different number. For example, a counter of
             // 1 gives this row 1 and leaves the counter at 2.
             gr.ActiveRow.Cells["so_id"].Value = b_id_dong_moi;
             
             b_id_dong_moi = b_id_dong_moi + 1;
             // Outside unit 156, xuong_dong copies the loai_bp, huyen, pt_tt and ng_nhan values
             // set here into each appended row. It does not copy stt.
             gr.ActiveRow.Cells["loai_bp"].Value = "1";
             gr.ActiveRow.Cells["huyen"].Value = "0";
             gr.ActiveRow.Cells["pt_tt"].Value = "C";
             gr.ActiveRow.Cells["stt"].Value = "1";
             gr.ActiveRow.Cells["so_kien"].Value = "1";
             gr.ActiveRow.Cells["ng_nhan"].Value = nsd.nsd;

             chon_cot(bill_dtac, gr_lke);
             chon_cot(loai_bp, gr_lke);
             chon_cot(ma_kh, gr_lke);
             chon_cot(phong, gr_lke);
             chon_cot(tinh, gr_lke);
             chon_cot(dchi, gr_lke);
             chon_cot(so_kien,gr_lke);
             chon_cot(huyen, gr_lke);
             chon_cot(kluong, gr_lke);
             chon_cot(vung_sau, gr_lke);
             chon_cot(ghi_chu, gr_lke);
             chon_cot(pt_tt, gr_lke);
             chon_cot(dt_gui, gr_lke);
             gr.PerformAction(UltraGridAction.EnterEditMode);

             // These columns are locked only after the loop above has unlocked every column, so
             // the order matters: placing these lines before that loop would undo them.
             gr.DisplayLayout.Bands[0].Columns["tong_cuoc"].CellActivation = Activation.Disabled;
             gr.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.Disabled;
             gr.DisplayLayout.Bands[0].Columns["dthu"].CellActivation = Activation.Disabled;
             gr.DisplayLayout.Bands[0].Columns["phong"].CellActivation = Activation.Disabled;
             gr.DisplayLayout.Bands[0].Columns["ten_kh"].CellActivation = Activation.Disabled;
             gr.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Activation.Disabled;
             gr.DisplayLayout.Bands[0].Columns["dt_gui"].CellActivation = Activation.Disabled;
                   

        }
        /// <summary>
        /// Reopens an existing grid for editing. Every column becomes editable and pt_tt becomes a
        /// drop-down, but ma_kh is set to NoEdit unless FQL_HOI_Q("CPN","NBO","M") returns "C".
        /// </summary>
        private void gr_sua(UltraGrid gr)
        {

            {
                for (int j = 0; j < gr.DisplayLayout.Bands[0].Columns.Count; j++)
                {
                    // The try covers one column at a time. If pt_tt is missing, the throw on the
                    // style line skips the ma_kh check for that pass, but the column has already
                    // been made editable.
                    try { 
                    gr.DisplayLayout.Bands[0].Columns[j].CellActivation = Activation.AllowEdit;
                        gr.DisplayLayout.Bands[0].Columns["pt_tt"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                    if (gr.DisplayLayout.Bands[0].Columns[j].Key == "ma_kh")
                    {
                        if (Cthuvien.lenh.FQL_HOI_Q("CPN", "NBO", "M") != "C")
                        {
                            gr.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit;
                        }

                    }
                    }
                    catch { }
                }
                gr.PerformAction(UltraGridAction.EnterEditMode);
            }
        }
        /// <summary>
        /// Moves the cursor right to the next column that is both editable and visible, searching
        /// from the active column's index up to b_so_cot minus one. Example: active index 3,
        /// b_so_cot 10, column 4 disabled, column 5 hidden and column 6 editable: the cursor lands
        /// on column 6. If no such column exists, xuong_dong advances to the next row of gr_lke.
        /// </summary>
        private void next_cell(UltraGrid gr, int b_so_cot)
        {
         
            string col = gr.ActiveCell.Column.Key;
            int index = gr.ActiveCell.Column.Index;
            int k = 0;
            for (int j = index + 1; j < b_so_cot; j++)
            {
                if (gr.DisplayLayout.Bands[0].Columns[j].CellActivation == Activation.AllowEdit)
                {
                    if (!gr.DisplayLayout.Bands[0].Columns[j].Hidden)
                    {
                       
                        gr.ActiveRow.Cells[j].Activate();
                        gr.PerformAction(UltraGridAction.EnterEditMode);
                        // Setting j to b_so_cot ends the loop after the first match, and k records
                        // that a target was found.
                        j = b_so_cot;
                        k = 1;
                    }
                }
            }
            if (k == 0)
            {
               
                xuong_dong(gr_lke);
            }


        }
        /// <summary>
        /// Does not move the cursor. It leaves edit mode and enters it again on the same cell.
        /// </summary>
        private void prev_cell(UltraGrid gr, int b_so_cot)
        {

            gr.PerformAction(UltraGridAction.ExitEditMode);
                             
                  gr.PerformAction(UltraGridAction.EnterEditMode);
               

           
        }
        /// <summary>
        /// Advances after a row is completed. When b_so_id_sdbs is not "0", it only moves focus to
        /// the so_hieu box. Otherwise it runs chung_tu_tong, locks the header controls, then moves
        /// to the next existing row or appends one.
        /// </summary>
        private void xuong_dong(UltraGrid gr)
        {
            if (b_so_id_sdbs != "0")
            {
                this.so_hieu.Focus();
                so_hieu.SelectAll();
            }
            else
            {

                Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();

                chung_tu_tong(gr_lke);
                    gr.DataSource = ultraDataSource1;
                // ro stays 0 when there is no active cell, so the first row is then treated as
                // current.
                int ro = 0; 
                try { ro =gr.ActiveCell.Row.Index; }
                catch { };
                // Once a row is being worked on, the header controls are disabled so they stay
                // fixed for the lines already entered.
                if (ro >= 0)
                {
                    ngay_nh.Enabled = false;
                    ma_bcuoc.Enabled = false;
                    tui_so.Enabled = false;
                    ma_nt.Enabled = false;
                    this.tu_dvi.Enabled = false;
                    this.tinh_gui.Enabled = false;

                }
                // An existing next row is reused; a new row is appended only at the last row.
                if (gr.ActiveRow.HasNextSibling())
                {
                    gr.PerformAction(UltraGridAction.BelowRow);
                }
                else if (!gr.ActiveRow.HasNextSibling())
                {

                    //  tao dong moi
                    ultraDataSource1.Rows.Add();
                    // For unit 156 the new row stays blank. For every other unit it inherits
                    // loai_bp, ma_kh, tinh, dchi, kluong, huyen, pt_tt and ng_nhan from row ro,
                    // while so_kien, vung_sau, cuoc_bs and cod are reset.
                    if (nsd.ma_dvi == "156")
                    {
                    }
                    else
                    {
                        gr.Rows[ro + 1].Cells["loai_bp"].Value = gr.Rows[ro].Cells["loai_bp"].Value;
                        gr.Rows[ro + 1].Cells["so_kien"].Value = "1";
                        gr.Rows[ro + 1].Cells["ma_kh"].Value = gr.Rows[ro].Cells["ma_kh"].Value;
                        gr.Rows[ro + 1].Cells["tinh"].Value = gr.Rows[ro].Cells["tinh"].Value;
                        gr.Rows[ro + 1].Cells["dchi"].Value = gr.Rows[ro].Cells["dchi"].Value;
                        gr.Rows[ro + 1].Cells["kluong"].Value = gr.Rows[ro].Cells["kluong"].Value;
                        gr.Rows[ro + 1].Cells["huyen"].Value = gr.Rows[ro].Cells["huyen"].Value;
                        gr.Rows[ro + 1].Cells["pt_tt"].Value = gr.Rows[ro].Cells["pt_tt"].Value;
                        gr.Rows[ro + 1].Cells["ng_nhan"].Value = gr.Rows[ro].Cells["ng_nhan"].Value;
                        gr.Rows[ro + 1].Cells["vung_sau"].Value = "";
                        gr.Rows[ro + 1].Cells["cuoc_bs"].Value = "0";
                        gr.Rows[ro + 1].Cells["cod"].Value = "0";
                    }

                    // A freshly appended row with an empty so_id draws the next number from
                    // b_id_dong_moi.
                    if (gr.Rows[ro + 1].Cells["so_id"].Value.ToString() == "")
                    {
                        gr.Rows[ro + 1].Cells["so_id"].Value = b_id_dong_moi;
                        b_id_dong_moi = b_id_dong_moi + 1;
                    }
                    
                }
                Cthuvien.grid2.P_DAT_STT(gr_lke);
                
                // Row ro+1 is either the row BelowRow moved to or the one just appended, and the
                // cursor starts on its so_hieu cell.
                gr.Rows[ro + 1].Activate();
                gr.ActiveRow.Cells["so_hieu"].Activate();
                btnchon.Visible = true;
             b_xoa_dong = "C";
                // When so_hieu is empty, loc_so is called on the previous row's bill text, but the
                // cell is cleared again at once, so it ends empty. Any exception is swallowed.
                if (gr.ActiveCell.Value.ToString() == "")
                {
                    try
                    {

                        gr.ActiveCell.Value = loc_so(gr.Rows[ro].Cells["so_hieu"].Text);
                        gr.ActiveCell.Value = "";
                    }
                    catch
                    { };
                }
                gr.PerformAction(UltraGridAction.EnterEditMode); 

            }

        }
        /// <summary>
        /// Puts the cursor back on column b_cot of the active row, and falls back to row 0 when
        /// that throws, for example when there is no active row. ktra_bp uses it to send the user
        /// back to the bill cell after a rejection.
        /// </summary>
        private void cot_act(UltraGrid b_gr,string b_cot)
        {
            
            try
            {
                b_gr.ActiveRow.Cells[b_cot].Activate();

            }
            catch {
                b_gr.Rows[0].Cells[b_cot].Activate();
                   }
            
          
            
            b_gr.PerformAction(UltraGridAction.EnterEditMode);
    
    
        }
        /// <summary>
        /// Checks the bill typed into column b_cot of the active row, then decides where the cursor
        /// goes. The checks run in order: ASCII characters, a unit-specific check digit, emptiness,
        /// duplicates in the grid, a rate-table selection, and finally a database lookup whose
        /// result code picks the next step.
        /// </summary>
        private void ktra_bp(UltraGrid gr, string b_cot)
        {

            string b_stbp;
            b_stbp = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            if (!kytu.P_KTRA_ASCII(b_stbp))
            {
                
               MessageBox.Show("Sai ký tự bill");
                return;
            }
            Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
            // For units 610, 611 and 590, a bill starting with A in either case skips this check.
            // Any other bill must be 8 characters long, and its last digit must equal the six
            // characters after the first, read as a number, modulo 7. Example: B1234564 passes
            // because 123456 % 7 is 4.
            if (nsd.ma_dvi == "610" || nsd.ma_dvi == "611" || nsd.ma_dvi == "590")
            {
                if (b_stbp.Substring(0, 1).ToUpper() == "A")
                {
                }
                else 
                {
                if (b_stbp.Length != 8)
                {
                    MessageBox.Show("lỗi:Bill không hợp lệ");
                    return;
                }

                try
                {
                    int b_ma1 = int.Parse(b_stbp.Substring(1, 6));
                    int b_ma2 = int.Parse(b_stbp.Substring(7, 1));
                    int b_ma3 = b_ma1 % 7;

                    if (b_ma3 != b_ma2)
                    {
                        MessageBox.Show("lỗi:Bill không hợp lệ");
                        return;
                    }
                }
                catch (System.Exception ex)
                {
                    // A parse failure only shows the exception message. There is no return, so the
                    // checks below still run.
                    MessageBox.Show(ex.Message);

                }
                }
            }
                
            // An empty bill is accepted. When chk_bill_td is checked the cursor moves on;
            // otherwise it stays where it is.
            if (b_stbp == "")
            {

                if (chk_bill_td.Checked == true)
                    next_cell(gr_lke, b_so_cot);
            }
            else
            {

                // The count includes the active row itself, so a k above 1 means another row holds
                // the same bill, and the active cell is then cleared.
                int k = 0;

                for (int i = 0; i < gr.Rows.Count; i++)
                {
                   
                    if (gr.Rows[i].Cells[b_cot].Text.ToString() == b_stbp)
                    {
                        k = k + 1;
                    }


                }
                if (k > 1)
                {

                    MessageBox.Show("Trùng số hiệu");
                    int row = gr.ActiveRow.Index;
                    gr.Rows[row].Cells[b_cot].Value = "";
                    return;

                }

                 // If reading ma_bcuoc's selected value throws, the missing selection is tolerated
                 // only when FQL_KTRA("khai_thac") returns "C". Otherwise an error is shown and
                 // the checking stops.
                 try
                 {
                   if (ma_bcuoc.SelectedValue.ToString() == "")
                            {

                                MessageBox.Show("Lỗi: chưa chọn bảng cước");
                                return;
                            }
                        }
                        catch { 
                          if (Cthuvien.lenh.FQL_KTRA("khai_thac")!="C")
                        {

                                MessageBox.Show("Lỗi: chưa chọn tuyến phát");
                                return;
                        }
                    };

                        string b_ngay_nh8;
                        b_ngay_nh8 = "";
                        // The bill and the entry date converted by CNG_CSO form the parameters for
                        // the CPN_KTRA_BP_1 lookup.
                        b_ngay_nh8 = Cthuvien.chuyen.CNG_CSO(ngay_nh.Text);
                        object[] b_mang = { b_stbp, b_ngay_nh8 };
                        // b_kq starts at "1", the code that simply advances, so rows that skip the
                        // lookup are treated as accepted.
                        string b_kq = "1";
                        string b_ma_kh2 = "";
                        {
                            b_ma_kh2 = gr_lke.ActiveRow.Cells["ma_kh"].Value.ToString();
                            string b_so_id3 = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                            // The database is consulted only for rows with no so_id, an so_id
                            // below 100000, or an empty ma_kh. The empty test comes first, so the
                            // parse here is never reached for an empty so_id. Example: so_id 7
                            // from the local counter triggers the lookup, while so_id 150000 with
                            // ma_kh filled keeps b_kq at "1".
                            if (b_so_id3 == "" || double.Parse(b_so_id3) < 100000 || b_ma_kh2=="")
                            {
                                // Column 0 of the first result row is the status code, and column
                                // 1 is a customer code that case 4 uses.
                                DataTable dt_b_kq = Cthuvien.dbsql.Fdt_LKE(b_mang, "CPN_KTRA_BP_1");
                                b_kq = dt_b_kq.Rows[0][0].ToString();
                                b_ma_kh2 = dt_b_kq.Rows[0][1].ToString();
                                // Even after a lookup, a b_so_id_sdbs or row so_id above 100000
                                // forces the result back to "1".
                                if (double.Parse(b_so_id_sdbs) > 100000) b_kq = "1";
                                if (double.Parse(b_so_id3) > 100000) b_kq = "1"; 
                            }
                        }
                      
                        // When b_nhap_kh is "C", the row selected in ten_ctu overwrites the row's
                        // ma_kh, and case 4 may overwrite it again afterwards.
                        if (b_nhap_kh=="C")
                        gr_lke.ActiveRow.Cells["ma_kh"].Value = this.ten_ctu.SelectedRow.Cells["ma"].Text;

                        // Codes 1 and 2 advance. Codes 0, 3 and 5 show an error and return the
                        // cursor to the bill cell. Code 4 adopts the looked-up customer and
                        // advances. Any other code does nothing.
                        switch (b_kq)
                        {
                            case "0":
                                MessageBox.Show("Lỗi: Số bill đã sử dụng");
                                this.cot_act(gr_lke, b_cot);
                                break;
                            case "1":
                                next_cell(gr_lke, b_so_cot);
                                break;
                            case "2":
                                next_cell(gr_lke, b_so_cot);
                                break;
                            case "3"://chua giao khach hang
                                MessageBox.Show("Lỗi: Chưa giao khách hàng");
                                this.cot_act(gr_lke, b_cot);
                                break;



                            case "4":

                                gr_lke.ActiveRow.Cells["ma_kh"].Value = b_ma_kh2;

                                // For the listed units, the customer is also fixed: the ma_kh
                                // toggle is unchecked, and the column becomes NoEdit, black on
                                // white in both normal and disabled states. The matching ten from
                                // b_dt_ma_kh is prefixed to ten_huyen.
                                if (nsd.ma_dvi == "250" || nsd.ma_dvi == "251" || nsd.ma_dvi == "252" || nsd.ma_dvi == "253" || nsd.ma_dvi == "254" || nsd.ma_dvi == "255" || nsd.ma_dvi == "610" || nsd.ma_dvi == "611" || nsd.ma_dvi == "590")
                                {
                                    ma_kh.Checked = false;
                                    gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit;
                                    int q = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ma", b_ma_kh2);
                                    gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.ForeColor = System.Drawing.Color.Black;
                                    gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.BackColor = System.Drawing.Color.White;
                                    gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.ForeColorDisabled = System.Drawing.Color.Black;
                                    gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.BackColorDisabled = System.Drawing.Color.White;
                                    ten_huyen.Text = Cthuvien.se.b_dt_ma_kh.Rows[q]["ten"].ToString() + " : " + ten_huyen.Text;
                                }

                                next_cell(gr_lke, b_so_cot);

                             
                                break;
                            case "5":

                                MessageBox.Show("Loi: Bill khong hop le");
                                this.cot_act(gr_lke, b_cot);
                                break;


                        }
                        // When b_so_id_sdbs is not "0", empty fields of the active row, from the
                        // second row on, are filled from the row above. kluong counts as empty
                        // when its text is 0.000000. The active row is still the checked row here,
                        // because in this mode the calls above do not change rows.
                        if (b_so_id_sdbs != "0")
                        {
                        int  row = gr.ActiveRow.Index;
                            if (row > 0)
                            {
                                if (gr.Rows[row].Cells["pt_tt"].Value.ToString() == "") gr.Rows[row].Cells["pt_tt"].Value = gr.Rows[row - 1].Cells["pt_tt"].Value;
                                if (gr.Rows[row].Cells["ng_nhan"].Value.ToString() == "") gr.Rows[row].Cells["ng_nhan"].Value = gr.Rows[row - 1].Cells["ng_nhan"].Value;
                                if (gr.Rows[row].Cells["kluong"].Value.ToString() == "0.000000") gr.Rows[row].Cells["kluong"].Value = gr.Rows[row - 1].Cells["kluong"].Value;
                                if (gr.Rows[row].Cells["ma_kh"].Value.ToString() == "") gr.Rows[row].Cells["ma_kh"].Value = gr.Rows[row - 1].Cells["ma_kh"].Value;
                                if (gr.Rows[row].Cells["tinh"].Value.ToString() == "") gr.Rows[row].Cells["tinh"].Value = gr.Rows[row - 1].Cells["tinh"].Value;
                             if (gr.Rows[row].Cells["loai_bp"].Value.ToString() == "") gr.Rows[row].Cells["loai_bp"].Value = gr.Rows[row - 1].Cells["loai_bp"].Value;

                            
                            }
                         }
                    
                }
            }
        }
       
    }
