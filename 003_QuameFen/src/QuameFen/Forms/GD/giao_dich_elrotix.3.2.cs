/*
 * Runs row-by-row entry of bill records in an editable grid bound to ultraDataSource1: one method
 * sets up a first row with defaults, another unlocks columns for editing, and handlers check each
 * entered bill number, customer code and payment code. After a check passes, next_cell moves to
 * the next editable visible column; at the last one, xuong_dong moves down or appends a row that
 * copies values from the row above. The handlers share form fields: b_so_id_sdbs (the current
 * row's id, set by ktra_bp and read by xuong_dong), the counter b_id_dong_moi for new row ids, and
 * b_so_cot as the column limit. Bill checks call the stored procedures CPN_KTRA_BP_1 and
 * CPN_CHECK_MA_KH through dbsql.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Cthuvien;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_elrotix : fnhap
    {
        /// <summary>
        /// Resets the grid to one empty row and fills its defaults: so_id from the b_id_dong_moi
        /// counter, loai_bp "1", huyen "0", pt_tt "C", stt "1", so_kien "1", and the current user's
        /// nsd as ng_nhan. All columns are made editable first, and then the computed columns are
        /// disabled at the end. Once every column is editable, next_cell can step through all of
        /// them except the disabled ones.
        /// </summary>
        private void gr_nhap(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_col)
        {
            se.se_nsd r1 = se.Fse_KTRA();

            for (int b = 0; b < gr.DisplayLayout.Bands[0].Columns.Count; b++)
            {
                gr.DisplayLayout.Bands[0].Columns[b].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            }
            // If either column is missing, the exception is swallowed and the rest of the set-up
            // still runs.
            try
            {
                gr.DisplayLayout.Bands[0].Columns["pt_tt"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                gr.DisplayLayout.Bands[0].Columns["ng_nhan"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            }
            catch { }
            // Clearing the rows and adding one gives the grid exactly one row, so Rows[0] below
            // exists.
            ultraDataSource1.Rows.Clear();
            ultraDataSource1.Rows.Add();
            gr.DataSource = ultraDataSource1;
            
            gr.Rows[0].Cells[b_col].Activate();
            // Each new row takes the counter value and then increments it, so rows added in one
            // session get ids that rise by 1, e.g. 5, 6, 7.
            gr.ActiveRow.Cells["so_id"].Value = b_id_dong_moi;
            b_id_dong_moi++;
            gr.ActiveRow.Cells["loai_bp"].Value = "1";
            gr.ActiveRow.Cells["huyen"].Value = "0";
            gr.ActiveRow.Cells["pt_tt"].Value = "C";
            gr.ActiveRow.Cells["stt"].Value = "1";
            gr.ActiveRow.Cells["so_kien"].Value = "1";
            gr.ActiveRow.Cells["ng_nhan"].Value = r1.nsd;
            gr.DisplayLayout.Bands[0].Columns["dien_thoai"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            gr.DisplayLayout.Bands[0].Columns["quan_huyen"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            // These calls all pass gr_lke, not the gr parameter.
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
            // Ending edit mode leaves the activated cell selected without opening its editor.
            gr.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
            // These columns are disabled last, so they override the AllowEdit set by the loop
            // above, and next_cell skips them.
            gr.DisplayLayout.Bands[0].Columns["tong_cuoc"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["dthu"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["phong"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["ten_kh"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
        }
        /// <summary>
        /// Unlocks columns for editing an existing row. In each pass the loop sets column a to
        /// AllowEdit and then disables p_phi and vat again. So when the loop reaches p_phi or vat,
        /// its AllowEdit is undone at once, and both columns end up disabled. ma_kh is set to
        /// NoEdit only when lenh.FQL_HOI_Q("CPN","NBO","M") does not return "C".
        /// </summary>
        private void gr_sua(Infragistics.Win.UltraWinGrid.UltraGrid gr)
        {
            for (int a = 0; a < gr.DisplayLayout.Bands[0].Columns.Count; a++)
            {
                // The AllowEdit on column a runs first, so a missing named column only skips the
                // remaining settings for that pass.
                try
                {
                    gr.DisplayLayout.Bands[0].Columns[a].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                    gr.DisplayLayout.Bands[0].Columns["pt_tt"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                    gr.DisplayLayout.Bands[0].Columns["ng_nhan"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                    gr.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                   
                    gr.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                    if (gr.DisplayLayout.Bands[0].Columns[a].Key =="ma_kh")
                    {
                        if (lenh.FQL_HOI_Q("CPN", "NBO", "M") != "C")
                        { gr.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit; }
                    }
                }
                catch
                { }
            }
            gr.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
        }
        /// <summary>
        /// Searches columns by index from the one after the active cell up to b_so_cot, not
        /// including b_so_cot. It picks the first column that is AllowEdit and not hidden. The
        /// order follows column index, not on-screen position.
        /// </summary>
        private void next_cell(Infragistics.Win.UltraWinGrid.UltraGrid gr, int b_so_cot)
        {
            
            string b_cot = gr.ActiveCell.Column.Key;        
            int b_so = gr.ActiveCell.Column.Index;
            int b_neu = 0;
            for (int a = b_so + 1; a < b_so_cot; a++)
            {
                if (gr.DisplayLayout.Bands[0].Columns[a].CellActivation == Infragistics.Win.UltraWinGrid.Activation.AllowEdit)
                {                   
                    if (gr.DisplayLayout.Bands[0].Columns[a].Hidden==false)
                    {
                        gr.ActiveRow.Cells[a].Activate();
                        gr.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
                        // Setting a to b_so_cot ends the loop after the first match.
                        a = b_so_cot;
                        b_neu = 1;
                    }
                }
            }
            // No editable visible column remains to the right, so the cursor moves to the next
            // row.
            if (b_neu == 0) xuong_dong(gr_lke);
        }
        /// <summary>
        /// b_so_cot is not used here. Moving back relies on the grid's own PrevCell action.
        /// </summary>
        private void prev_cell(Infragistics.Win.UltraWinGrid.UltraGrid gr, int b_so_cot)
        {
            gr.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.PrevCell); 
            gr.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
        }
        /// <summary>
        /// Moves the cursor to the next row, creating one when the active row is the last. When the
        /// row id stored by ktra_bp is above 100000, no row is added and focus goes to the so_hieu
        /// box instead. double.Parse throws if b_so_id_sdbs is not numeric.
        /// </summary>
        private void xuong_dong(Infragistics.Win.UltraWinGrid.UltraGrid gr)
        {
            if (double.Parse(b_so_id_sdbs)>100000)
            {
                so_hieu.Focus(); 
                so_hieu.SelectAll(); 
            }
            else
            {
                chung_tu_tong(gr_lke);
                gr.DataSource = ultraDataSource1;
                // a stays 0 when there is no active cell, because the exception is swallowed. So
                // the header controls below are disabled in that case too.
                int a = 0;
                try{a=gr.ActiveCell.Row.Index; }
                catch { }
                // Once the user has moved past a row, the header fields are locked so later rows
                // share the same date, tariff and source values.
                if (a >= 0) 
                {
                    ngay_nh.Enabled = false;
                    ma_bcuoc.Enabled = false;
                    tui_so.Enabled = false;
                    ma_nt.Enabled = false;
                    tu_dvi.Enabled = false;
                    tinh_gui.Enabled = false;
                }
                // The inner check repeats the same condition, so the else branch always appends a
                // row.
                if (gr.ActiveRow.HasNextSibling()) gr.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.BelowRow);
                else
                {
                    if (!gr.ActiveRow.HasNextSibling())
                    {
                        ultraDataSource1.Rows.Add();
                        // Copies cells by index from column 2 through b_so_cot-9 into the new row.
                        // With b_so_cot = 30 that is columns 2 to 21. Columns after that are left
                        // as the data source creates them.
                        for (int b = 2; b <= b_so_cot-9; b++)
                        {
                            gr.Rows[a + 1].Cells[b].Value = gr.Rows[a].Cells[b].Value;
                        }
                        gr.Rows[a + 1].Cells["pt_tt"].Value = gr.Rows[a].Cells["pt_tt"].Value;
                        // After the copy, so_kien is reset to 1, vung_sau is cleared, and cuoc_bs
                        // and cod are set to zero, so the new row does not inherit them.
                        gr.Rows[a + 1].Cells["so_kien"].Value = "1";
                        gr.Rows[a + 1].Cells["ng_nhan"].Value = gr.Rows[a].Cells["ng_nhan"].Value;
                        gr.Rows[a + 1].Cells["vung_sau"].Value = "";
                        gr.Rows[a + 1].Cells["cuoc_bs"].Value = "0";
                        gr.Rows[a + 1].Cells["cod"].Value = "0";
                        // so_id is assigned from the counter only when it is empty, so a value
                        // carried into the new row is not replaced.
                        if (gr.Rows[a + 1].Cells["so_id"].Value.ToString()=="")
                        {
                            gr.Rows[a + 1].Cells["so_id"].Value = b_id_dong_moi;
                            b_id_dong_moi++;
                        }
                    }
                }
                grid2.P_DAT_STT(gr_lke);
                // Row a+1 is the row below the one that was active. It is either the row reached
                // by BelowRow or the row just appended.
                gr.Rows[a + 1].Activate();
                gr.ActiveRow.Cells["so_hieu"].Activate();
                btnchon.Visible = true;
                // b_xoa_dong and btnchon are set for every row change on this path.
                b_xoa_dong = "C"; 
                // If so_hieu is still empty, loc_so is called with the previous row's number. The
                // cell is then set back to empty, and any exception from loc_so is ignored.
                if (gr.ActiveCell.Value.ToString()=="")
                {
                    try
                    {
                        gr.ActiveCell.Value = loc_so(gr.Rows[a].Cells["so_hieu"].Text);
                        gr.ActiveCell.Value = "";
                    }
                    catch { }
                }
                gr.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
            }
        }  
        /// <summary>
        /// Puts the cursor back on column b_cot. If the active row cannot be used, it falls back to
        /// row 0. It is used after a failed bill check so the user can retype.
        /// </summary>
        private void cot_act(Infragistics.Win.UltraWinGrid.UltraGrid b_gr,string b_cot)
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
        /// Checks the bill number in column b_cot of the active row and decides whether the cursor
        /// may move on. It also saves the row's so_id in b_so_id_sdbs, which xuong_dong later
        /// compares with 100000. Outcomes are: a message and a return, a return to the cell through
        /// cot_act, or a move on through next_cell. next_cell may in turn call xuong_dong before
        /// this method finishes.
        /// </summary>
        private void ktra_bp(Infragistics.Win.UltraWinGrid.UltraGrid gr,string b_cot)
        {          
            string so_ct = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            string b_id = gr.ActiveRow.Cells["so_id"].Text.ToString().Trim();
            b_so_id_sdbs = b_id;
            se.se_nsd r1 = se.Fse_KTRA();
            // For these four unit codes, a number that is not empty and does not start with "A"
            // must be 8 characters long. Its 7 digits after the first character must also pass a
            // check-digit test.
            if (r1.ma_dvi == "610" || r1.ma_dvi == "611" || r1.ma_dvi == "590" || r1.ma_dvi == "591")
            {               
                if (so_ct == "" || so_ct.Substring(0, 1).ToUpper() == "A")
                { }
                else
                {
                    if (so_ct.Length != 8)
                    {
                        MessageBox.Show("lỗi:Bill không hợp lệ");
                        return;
                    }
                    else
                    {
                        try
                        {
                            // The check digit is the 6-digit body mod 7. Example: for "B1234564",
                            // 123456 % 7 = 4, which matches the last digit, so it passes. A parse
                            // failure shows the exception text but does not stop the method.
                            int so_bill = int.Parse(so_ct.Substring(1, 6));
                            int so_last = int.Parse(so_ct.Substring(7, 1));
                            int so_ck = so_bill % 7;
                            if (so_ck != so_last)
                            {
                            MessageBox.Show("lỗi:Bill không hợp lệ"); return;
                            }
                        }
                        catch (Exception er)
                        {
                            MessageBox.Show(er.Message);
                        }
                    }
                }
            }
            // An empty bill number moves on only when chk_bill_td is checked. Otherwise the cursor
            // stays.
            if (so_ct == "")
            {
                if (chk_bill_td.Checked == false) return;
                next_cell(gr_lke,b_so_cot);
            }
            else
            {
                int i_tmp = 0;
                // The count includes the active row itself, so a count above 1 means another row
                // already has this number.
                for (int a = 0; a < gr.Rows.Count; a++)
                {
                    if (gr.Rows[a].Cells[b_cot].Text.ToString() == so_ct)
                    {
                        i_tmp++;
                    }
                }
                if (i_tmp > 1)
                {
                    MessageBox.Show("Trùng số hiệu");
                    int dem = gr.ActiveRow.Index;
                    gr.Rows[dem].Cells[b_cot].Value = "";
                    return;
                }
                // An empty tariff selection stops the check. If SelectedValue throws, the check
                // stops unless lenh.FQL_KTRA("khai_thac") returns "C".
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
                string v_tham = "";
                v_tham = chuyen.CNG_CSO(ngay_nh.Text);
                object[] arr = { so_ct, v_tham };
                string v_dem = "1";
                string b_ma_kh = "";
                b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Value.ToString();
                string bb_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                // The database is asked for a status only when the row has no id, has an id below
                // 100000, or has no customer code. Otherwise v_dem stays "1" and the cursor just
                // moves on. Column 0 of the result is the status code and column 1 is the customer
                // code.
                if ((bb_id == "" || double.Parse(bb_id) < 100000) || b_ma_kh=="") //ma_seri tu nhap bill
                {
                    DataTable dt = dbsql.Fdt_LKE(arr, "CPN_KTRA_BP_1");
                    v_dem = dt.Rows[0][0].ToString();
                    b_ma_kh = dt.Rows[0][1].ToString();
                    // For a stored row id above 100000, the returned status is overridden to "1"
                    // while the returned customer code is kept.
                    if (double.Parse(b_so_id_sdbs)>100000) v_dem = "1";
                }

                // This sets ma_kh before the switch. Case "4" below then overwrites it with the
                // code from the database.
                if (b_nhap_kh == "C") gr_lke.ActiveRow.Cells["ma_kh"].Value = (ten_ctu).SelectedRow.Cells["ma"].Text;
                // Codes "0", "3" and "5" show an error and return to the bill cell. Codes "1", "2"
                // and "4" advance. Any other value does nothing.
                switch (v_dem)
                {
                    case "0":
                        MessageBox.Show("Lỗi: Số bill đã sử dụng");
                        cot_act(gr_lke,b_cot);
                        break;
                    case "1":
                        next_cell(gr_lke,b_so_cot);
                        break;
                    case "2":
                        next_cell(gr_lke,b_so_cot);
                        break;
                    case "3":
                        MessageBox.Show("Lỗi: Chưa giao khách hàng");
                        cot_act(gr_lke,b_cot);
                        break;
                    case "4":
                        gr_lke.ActiveRow.Cells["ma_kh"].Value = b_ma_kh;
                        // For these unit codes, the customer code is locked after case "4" assigns
                        // it. The locked cell is painted black on white, including its disabled
                        // colors, so it still reads like a normal cell.
                        if (r1.ma_dvi == "250" || r1.ma_dvi == "251" || r1.ma_dvi == "252" || r1.ma_dvi == "253" || r1.ma_dvi == "254" ||
                            r1.ma_dvi == "255" || r1.ma_dvi == "610" || r1.ma_dvi == "611" || r1.ma_dvi == "590" || r1.ma_dvi == "591")
                        {
                            //SPX
                            ma_kh.Checked = false;
                            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                            int i_tim = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b_ma_kh);
                            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.ForeColor = Color.Black;
                            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.BackColor = Color.White;
                            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.ForeColorDisabled = Color.Black;
                            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.BackColorDisabled = Color.White;
                            // The customer's name is put in front of the existing ten_huyen text,
                            // separated by " : ". i_tim comes from a search of se.b_dt_ma_kh by
                            // the returned code.
                            ten_huyen.Text = se.b_dt_ma_kh.Rows[i_tim]["ten"].ToString() + " : " + ten_huyen.Text;
                        }
                        next_cell(gr_lke,b_so_cot);
                        break;
                    case "5": MessageBox.Show("Loi: Bill khong hop le"); cot_act(gr_lke,b_cot); break;
                    default: break;
                }
                // For any row after the first, empty fields are filled from the row above:
                // payment, receiver, customer, province and type. Weights read as "0.000000" are
                // treated as empty, except for units 740, 741 and 743.
                if (b_so_id_sdbs!="0")
                {//copy so voi dong phia tren
                    int d1 = gr.ActiveRow.Index;
                    if (d1 > 0)
                    {
                        if (gr.Rows[d1].Cells["pt_tt"].Value.ToString() == "") gr.Rows[d1].Cells["pt_tt"].Value= gr.Rows[d1 - 1].Cells["pt_tt"].Value;
                        if (gr.Rows[d1].Cells["ng_nhan"].Value.ToString() == "") gr.Rows[d1].Cells["ng_nhan"].Value = gr.Rows[d1 - 1].Cells["ng_nhan"].Value;
                        if (gr.Rows[d1].Cells["kluong_qd"].Value.ToString() == "0.000000")
                        {
                            if (r1.ma_dvi != "740" & r1.ma_dvi != "741" & r1.ma_dvi != "743")
                            {
                                gr.Rows[d1].Cells["kluong_qd"].Value = gr.Rows[d1 - 1].Cells["kluong_qd"].Value;
                            }
                        }
                        if (gr.Rows[d1].Cells["kluong"].Value.ToString() == "0.000000")
                        {
                            if (r1.ma_dvi != "740" & r1.ma_dvi != "741" & r1.ma_dvi != "743")
                            {
                                gr.Rows[d1].Cells["kluong"].Value = gr.Rows[d1 - 1].Cells["kluong"].Value;
                            }
                        }
                        if (gr.Rows[d1].Cells["ma_kh"].Value.ToString() == "") gr.Rows[d1].Cells["ma_kh"].Value = gr.Rows[d1 - 1].Cells["ma_kh"].Value;
                        if (gr.Rows[d1].Cells["tinh"].Value.ToString() == "") gr.Rows[d1].Cells["tinh"].Value = gr.Rows[d1 - 1].Cells["tinh"].Value;
                        if (gr.Rows[d1].Cells["loai_bp"].Value.ToString() == "") gr.Rows[d1].Cells["loai_bp"].Value = gr.Rows[d1 - 1].Cells["loai_bp"].Value;

                    }
                }
            }
            // The reset runs only after the switch. A xuong_dong reached through next_cell in this
            // call still sees the id stored at the start, but later xuong_dong calls see "0" and
            // add rows.
            if (b_chuyen_hang == "1")
            {
                b_so_id_sdbs = "0";                
            }
        }
        /// <summary>
        /// Handles an entered customer code. Text such as "KH01-Name" is cut to "KH01" and written
        /// back to ma_kh and b_ma_kh_spx. The code then filters the room list and VAT flag, checks
        /// whether the bill's order already names a customer, and sets the receiver.
        /// </summary>
        private void ktra_kh(Infragistics.Win.UltraWinGrid.UltraGrid gr,string b_cot)
        {
            se.se_nsd r1 = se.Fse_KTRA();
            string ib_cot = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            if (ib_cot.IndexOf("-") != -1)
            {
                ib_cot = ib_cot.Substring(0, ib_cot.IndexOf("-"));
                gr_lke.ActiveRow.Cells["ma_kh"].Value = ib_cot;
                b_ma_kh_spx = ib_cot;
            }
            string so_ct = gr.ActiveRow.Cells["so_hieu"].Text.ToString().Trim();
            string b_id = gr.ActiveRow.Cells["so_id"].Text.ToString().Trim();
            // The dr_phong list shows the "ma" column and returns "ten" as its value.
            DataTable r_kh = bang.Fdt_LOC(se.b_dt_phong_kh, "ma_kh", ib_cot);
            bang.P_BO_COT(ref r_kh, "ma_kh");
            dr_phong.DataSource = r_kh;
            dr_phong.DisplayMember = "ma";
            dr_phong.ValueMember = "ten";
            DataTable dt = bang.Fdt_LOC(se.b_dt_ma_kh, "ma", ib_cot);
            // chk_vat is checked only when the ktra_vat parameter for this code is "C".
            string b_tham_so = lenh.FHOI_THAMSO("ktra_vat", ib_cot);
            if (b_tham_so == "C") { chk_vat.Checked = true; } else { chk_vat.Checked = false; }
            //ktra ma kh
            object[] arr2 = { so_ct };
            // If the bill's order already carries a customer code, that code replaces the typed
            // one with a message. The room list and VAT flag above stay based on the typed code.
            DataTable dt2 = dbsql.Fdt_LKE(arr2, "CPN_CHECK_MA_KH");
            if (dt2.Rows.Count > 0)
            {
                if (dt2.Rows[0]["ma_kh"].ToString() != "")
                {
                    gr_lke.ActiveRow.Cells["ma_kh"].Value = dt2.Rows[0]["ma_kh"].ToString();
                    MessageBox.Show("Loi: Khách hàng " + dt2.Rows[0]["ma_kh"].ToString() + " tự tạo đơn!");
                }
            }
            try
            {
                if (dt.Rows[0]["giaonhan"].ToString().Trim() != "") gr.ActiveRow.Cells["ng_nhan"].Value = dt.Rows[0]["giaonhan"].ToString();
            }
            catch { }
            // If the code matches no customer, reading Rows[0] throws and the exception is
            // swallowed. next_cell is then skipped, so the cursor stays on the code.
            try
            {
                ten_huyen.Text = dt.Rows[0]["ten"].ToString();
                next_cell(gr,b_so_cot);
            }
            catch (Exception)
            { }     
        }
        /// <summary>
        /// Checks the payment code. Anything other than C, T or P is rewritten to "C" in the cell.
        /// so_ct keeps the typed value, so "N" still runs the note logic below and leaves pt_tt as
        /// "C". The cursor always moves on at the end.
        /// </summary>
        private void ktra_ttoan(Infragistics.Win.UltraWinGrid.UltraGrid gr,string b_cot)
        {
            se.se_nsd r1 = se.Fse_KTRA();
            string so_ct = gr_lke.ActiveRow.Cells["pt_tt"].Value.ToString();
            string b_ma_bc= "";
            try
            {
                b_ma_bc = ma_bcuoc.SelectedValue.ToString();
            }
            catch
            {}
            string khai_thac = "0";
            if (so_ct == "C" || so_ct == "T" || so_ct == "P")
            {
                
            }
            else
            {
                gr_lke.ActiveRow.Cells["pt_tt"].Value = "C";
            }
           if (so_ct=="N")
            {
                // The note text is "Thu ", then tien_hd formatted by chuyen.CH_CSO, then ";". It
                // is added to the front of ghi_chu only if not already present, and not for unit
                // 150.
                string temp1 = "Thu " + chuyen.CH_CSO(gr_lke.ActiveRow.Cells["tien_hd"].Value.ToString(), -1) + ";";
                if (gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(temp1)==false)
                {
                    if (r1.ma_dvi == "150" ) { }
                    else gr_lke.ActiveRow.Cells["ghi_chu"].Value = temp1 + " " + gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                }
                else
                {
                    // When the text is already there, the note is replaced by a new "Thu …;" for
                    // the sum of tien_hd and cuoc_cod, except for units 150 and 550. For example,
                    // 200000 + 15000 gives the formatted 215000.
                    string temp2 = gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                    temp2 = temp2.Replace(temp1,"");
                    double tongtemp = chuyen.CSO_SO(gr_lke.ActiveRow.Cells["tien_hd"].Value.ToString()) + chuyen.CSO_SO(gr_lke.ActiveRow.Cells["cuoc_cod"].Value.ToString());
                    temp1 = "Thu " + chuyen.CH_CSO(tongtemp.ToString(), -1) + ";";
                    if (r1.ma_dvi == "150"|| r1.ma_dvi == "550") { }
                    else gr_lke.ActiveRow.Cells["ghi_chu"].Value = temp1;
                }
            }
            next_cell(gr,b_so_cot);
        }
    }
}
