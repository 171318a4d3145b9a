/*
 * Runs the shipment-entry grid gr_lke. gr_nhap starts the grid with one row of default values,
 * gr_sua and gr_xem set which columns can be edited, and next_cell and prev_cell move the cursor
 * between cells. When next_cell finds no editable, visible column further right, it calls
 * xuong_dong. That method either moves to the next existing row or appends a row that copies most
 * values from the current one, and it locks the header controls. ktra_bp checks the waybill number
 * in the active row against its format, duplicates in the grid and a database status query.
 * ktra_kh resolves the customer code and fills the related cells. Both checks end by advancing
 * with next_cell, and the b_ fields carry shared state such as the next row id and the so_id last
 * checked.
 */
using Cthuvien;
using static Cthuvien.se;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Newtonsoft.Json;
using System;
using System.Data;
using System.Drawing;
using System.Media;
using System.Windows.Forms;
namespace QuameFen.Forms.GD
{
    public partial class giao_dich : fnhap
    {
        // ---------------- File  : giao_dich.cs --------------
        // Mo ta : Giao dich thu hang tieu chuan
        // Cap nhat : 10/02/2016
        /// <summary>
        /// Row store bound to the grid: gr_xem and gr_nhap clear it down to a single blank row, and
        /// xuong_dong appends rows to it.
        /// </summary>
        /// <summary>
        /// Grid that next_cell, xuong_dong and ktra_bp address directly, whatever grid reference
        /// they were also given.
        /// </summary>
        #region info
        /// <summary>
        /// A value of 2 makes gr_xem reset the grid to one blank row with a single editable column,
        /// instead of locking every column.
        /// </summary>
        /// <summary>
        /// Exclusive upper bound of the column indexes that next_cell scans. xuong_dong also copies
        /// columns 2 through b_so_cot - 9 into each row it appends.
        /// </summary>
        /// <summary>
        /// so_id of the row that ktra_bp checked last, kept as text. xuong_dong parses it and, when
        /// it is above 100000, sends focus back to the so_hieu box instead of adding a row.
        /// </summary>
        /// <summary>
        /// When "C", ktra_bp copies the ma of the row selected in ten_ctu into ma_kh before it acts
        /// on the bill status.
        /// </summary>
        /// <summary>
        /// Set to "C" by xuong_dong each time it moves the cursor to the next row.
        /// </summary>
        /// <summary>
        /// so_id handed to the next new row. gr_nhap and xuong_dong assign it and then increment
        /// it.
        /// </summary>
        /// <summary>
        /// Customer code that ktra_kh cut from text typed as code-dash-suffix.
        /// </summary>
        /// <summary>
        /// "740" or "200" stops ktra_kh from writing the customer name into ten_kh.
        /// </summary>
        /// <summary>
        /// "1" makes ktra_bp reset b_so_id_sdbs to "0" as its last step.
        /// </summary>

        // --------------------  gr_xam : che do hien thi xam - chi doc
        private void gr_xem(UltraGrid gr, string b_col)
        {
            // Outside mode 2 every column becomes read-only. In mode 2 the body repeats for each
            // column, but the result is the same as running it once: one blank row, with only
            // b_col made editable and put into edit mode. The other columns keep whatever
            // activation they had.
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
                    gr.DisplayLayout.Bands[0].Columns[i].CellActivation = Activation.NoEdit;
            }
        }
        //----------------------  Che do nhap ghi hang moi
       
        private void gr_nhap(UltraGrid gr, string b_col)
        {
            // Session info; only nsd is used here, as the default receiver of the first row.
            se_nsd kt = Fse_KTRA();
            for (int i = 0; i < gr.DisplayLayout.Bands[0].Columns.Count; i++)
            {
                // Opens every column first; the read-only columns are locked again at the end, so
                // this loop must stay before those lines.
                gr.DisplayLayout.Bands[0].Columns[i].CellActivation = Activation.AllowEdit;
            }
            // The drop-down styles are set only if these columns exist; a missing key throws and
            // is ignored.
            try
            {
                gr.DisplayLayout.Bands[0].Columns["pt_tt"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                gr.DisplayLayout.Bands[0].Columns["ng_nhan"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            }
            catch { }
            // Discards any rows in the store, so the grid restarts with exactly one row.
            ultraDataSource1.Rows.Clear();
            ultraDataSource1.Rows.Add();
            gr.DataSource = ultraDataSource1;
            gr.Rows[0].Cells[b_col].Activate();
            // The first row takes the current counter value as its so_id, and the counter advances
            // so that the next appended row gets a different id.
            gr.ActiveRow.Cells["so_id"].Value = b_id_dong_moi;
            b_id_dong_moi++;
            // Defaults for the first row: loai_bp "1", huyen "0", pt_tt "C", stt "1". xuong_dong
            // later copies several of these down to new rows.
            gr.ActiveRow.Cells["loai_bp"].Value = "1";
            gr.ActiveRow.Cells["huyen"].Value = "0";
            gr.ActiveRow.Cells["pt_tt"].Value = "C";
            gr.ActiveRow.Cells["stt"].Value = "1";
            gr.ActiveRow.Cells["ng_nhan"].Value = kt.nsd;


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

            // Computed and looked-up columns are made read-only after the open-all loop. Because
            // next_cell skips any column that is not AllowEdit, Enter-key navigation passes over
            // these columns.
            gr.DisplayLayout.Bands[0].Columns["tong_cuoc"].CellActivation = Activation.NoEdit;
            gr.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.NoEdit;
            gr.DisplayLayout.Bands[0].Columns["dthu"].CellActivation = Activation.NoEdit;
            gr.DisplayLayout.Bands[0].Columns["phong"].CellActivation = Activation.NoEdit;
            gr.DisplayLayout.Bands[0].Columns["ten_kh"].CellActivation = Activation.NoEdit;
            gr.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Activation.NoEdit;
        }
        // ---------------- GR_sua --
        // Mo ta : Chuc nang sua cac dong hang
        // -----------------------------------
        private void gr_sua(UltraGrid gr)
        {
            // Each column is opened in turn. p_phi and vat are locked again on every pass, so they
            // stay read-only no matter where they sit in the column order. Any exception, such as
            // a missing key, only skips the rest of that pass.
            for (int i = 0; i < gr.DisplayLayout.Bands[0].Columns.Count ; i++)
            {
                try
                {
                    gr.DisplayLayout.Bands[0].Columns[i].CellActivation = Activation.AllowEdit;
                    gr.DisplayLayout.Bands[0].Columns["pt_tt"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                    // Unlike gr_nhap, which uses DropDownList, editing uses DropDown for ng_nhan,
                    // so a value can also be typed.
                    gr.DisplayLayout.Bands[0].Columns["ng_nhan"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDown;
                    gr.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Activation.NoEdit;
                    gr.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.NoEdit;
                    if (gr.DisplayLayout.Bands[0].Columns[i].Key == "ma_kh")
                    {
                        // ma_kh becomes disabled whenever this lenh.FQL_HOI_Q lookup returns
                        // anything other than "C".
                        if (lenh.FQL_HOI_Q("CPN", "NBO", "M") != "C")
                        {
                            gr.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.Disabled;
                        }
                    }
                }
                catch { }
                
            }
            gr.PerformAction(UltraGridAction.EnterEditMode);
        }
        // ---------------- next_cell --------------------
        // Mo ta : Chuyen den op cot tiep theo
        // Tham so : gr - UltraGrid
        // --------------------------------------------
        private void next_cell(UltraGrid gr, int b_so_cot)
        {
           
                // Scans to the right of the active column, stopping before b_so_cot, for the first
                // column that is AllowEdit and not hidden. Setting j to b_so_cot ends the loop
                // after the first match. Example: active index 3, column 4 NoEdit, column 5
                // hidden, column 6 editable, so the cursor moves to column 6.
                string key_value = gr.ActiveCell.Column.Key;
                int key_index = gr.ActiveCell.Column.Index;
                int b = 0;
                for (int j = key_index + 1; j < b_so_cot; j++)
                {
                  if (gr.DisplayLayout.Bands[0].Columns[j].CellActivation == Activation.AllowEdit)
                    {
                        if (gr.DisplayLayout.Bands[0].Columns[j].Hidden != true)
                        {
                            gr.ActiveRow.Cells[j].Activate();
                            gr.PerformAction(UltraGridAction.EnterEditMode);
                            j = b_so_cot;
                            b = 1;
                        }
                    }
                }
                
                // No editable column is left in this row, so control passes to xuong_dong on
                // gr_lke, which moves to or creates the next row.
                if (b == 0) xuong_dong(gr_lke);
            
            
        }
        // ---------------- prev_cell --------------------
        // Mo ta : Chuyen den op cot truoc do
        // Tham so : gr - UltraGrid
        // --------------------------------------------
        private void prev_cell(UltraGrid gr, int b_so_cot)
        {
          
            // Relies on the grid's own PrevCell action; unlike next_cell, it does not filter by
            // activation or by hidden columns.
            gr.PerformAction(UltraGridAction.PrevCell);
            gr.PerformAction(UltraGridAction.EnterEditMode);          
        }
        // ---------------- xuong_dong ------------------
        // Mo ta : Them va sua dong neu la dong du
        // Tham so : gr - UltraGrid
        // ------------------------------------------  
        private void xuong_dong(UltraGrid gr)
        {
            // b_so_id_sdbs must hold numeric text here, since double.Parse throws on empty or
            // non-numeric input. Above 100000 no row is added; focus returns to the so_hieu box
            // with its text selected, ready for the next number.
            if(double.Parse(b_so_id_sdbs) > 100000)
            {
                so_hieu.Focus(); 
                so_hieu.SelectAll();
            }
            else
            {
                chung_tu_tong(gr_lke);
                // Rebinds the grid to the row store before the row index is read.
                gr.DataSource = ultraDataSource1;
                int b_dong = 0;
                try
                {
                    // With no active cell this throws, and b_dong stays 0, so the first row is
                    // used as the source.
                    b_dong = gr.ActiveCell.Row.Index;
                }
                catch { }
                if (b_dong >= 0)
                {
                    // Once entry has reached a row, the header controls (date, fare table, bag,
                    // currency, sending unit, province) are disabled so that they stay fixed for
                    // the rows already entered.
                    ngay_nh.Enabled = false;
                    ma_bcuoc.Enabled = false;
                    tui_so.Enabled = false;
                    ma_nt.Enabled = false;
                    tu_dvi.Enabled = false;
                    tinh_gui.Enabled = false;
                }
                // With a following row already present, only edit mode is left. The row is not
                // copied, and the move to row b_dong + 1 below still happens.
                if (gr.ActiveRow.HasNextSibling())
                {
                    gr.PerformAction(UltraGridAction.ExitEditMode);
                }
                else
                    if (gr.ActiveRow.HasNextSibling() == false)
                    {
                        // The appended row becomes row b_dong + 1 and inherits columns 2 through
                        // b_so_cot - 9 from the current row. Example: with b_so_cot = 30, column
                        // indexes 2 to 21 are copied.
                        ultraDataSource1.Rows.Add();
                        for (int i = 2; i <= (b_so_cot - 9); i++)
                        {
                            gr.Rows[(b_dong + 1)].Cells[i].Value = gr.Rows[b_dong].Cells[i].Value;
                        }
                        gr.Rows[(b_dong + 1)].Cells["pt_tt"].Value = gr.Rows[b_dong].Cells["pt_tt"].Value;
                        gr.Rows[(b_dong + 1)].Cells["ng_nhan"].Value = gr.Rows[b_dong].Cells["ng_nhan"].Value;
                        // vung_sau is cleared and cuoc_bs and cod are reset to "0", so these
                        // per-shipment values never carry over from the row above.
                        gr.Rows[(b_dong + 1)].Cells["vung_sau"].Value = "";
                        gr.Rows[(b_dong + 1)].Cells["cuoc_bs"].Value = "0";
                        gr.Rows[(b_dong + 1)].Cells["cod"].Value = "0";
                        // A new row with no so_id takes the counter value, and the counter
                        // advances.
                        if(gr.Rows[(b_dong + 1)].Cells["so_id"].Value.ToString() == "")
                        {
                            gr.Rows[(b_dong + 1)].Cells["so_id"].Value = b_id_dong_moi;
                            b_id_dong_moi++;
                        }
                    }
                    // These lines run for both branches: the cursor lands on so_hieu of row b_dong
                    // + 1, whether that row already existed or was just appended.
                    grid2.P_DAT_STT(gr_lke);
                    gr.Rows[(b_dong + 1)].Activate();
                    gr.ActiveRow.Cells["so_hieu"].Activate();
                    btnchon.Visible = true;
                    b_xoa_dong = "C";
                    
                if(gr.ActiveCell.Value.ToString() == "")
                {
                    try
                    {
                        gr.ActiveCell.Value = loc_so(gr.Rows[b_dong].Cells["so_hieu"].Text);
                        gr.ActiveCell.Value = "";
                    }
                    catch { }
                }
                // Leaves the cursor in edit mode on so_hieu of the next row, ready for the next
                // waybill number.
                gr.PerformAction(UltraGridAction.EnterEditMode);
            }
        }
        //
        private void cot_act(UltraGrid b_gr, string b_cot)
        {
            // Returns the cursor to column b_cot of the active row. With no active row the access
            // throws, and the first row is used instead.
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
        //---------------- ktra_bp -----------------
        // Mo ta : Kiem tra so hieu thu
        // --------------------------------
        private void ktra_bp(UltraGrid gr, string b_cot)
        {
            string b_ma_bp;
            string b_so_id;
            // The waybill number is the trimmed text of column b_cot. The row's so_id is copied
            // into b_so_id_sdbs, which xuong_dong reads when next_cell reaches the end of the row.
            b_ma_bp = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            b_so_id = gr.ActiveRow.Cells["so_id"].Text.ToString().Trim();
            b_so_id_sdbs = b_so_id;

            se_nsd kt1 = Fse_KTRA();
            // For these four unit codes a number starting with "A" skips the format check. Any
            // other number must be 8 characters long.
            if (kt1.ma_dvi == "610" || kt1.ma_dvi == "611" || kt1.ma_dvi == "590" || kt1.ma_dvi == "591")
            {
                if (b_ma_bp.Substring(0, 1).ToUpper() == "A")
                {

                }
                else
                {
                    if (b_ma_bp.Length != 8)
                    {
                        MessageBox.Show("lỗi:Bill không hợp lệ");
                        return;
                    }
                    try
                    {
                        // The check digit is the 6-digit body at positions 1 to 6, taken modulo 7,
                        // and it must equal the character at position 7. Example: "X1234564" has
                        // body 123456; 123456 % 7 = 4, which matches the final 4. With a final 5
                        // it is rejected.
                        int bc = int.Parse(b_ma_bp.Substring(1, 6));
                        int bp = int.Parse(b_ma_bp.Substring(7, 1));
                        int bt = bc % 7;
                        if (bt != bp)
                        {
                            MessageBox.Show("lỗi:Bill không hợp lệ");
                            return;
                        }
                    }
                    catch(Exception ex)
                    {
                        // Non-digit text in the body only shows the exception message; the catch
                        // does not return, so the checks below still run.
                        MessageBox.Show(ex.Message);
                    }
                }
            }
            if(kt1.ma_dvi == "440")
            {
                // For unit 440 the first four characters are dropped before the number is compared
                // and queried.
                b_ma_bp = b_ma_bp.Substring(4 );
            }
            if (b_ma_bp == "")
            {
                // An empty number ends the check, unless chk_bill_td is ticked, in which case the
                // cursor simply moves on.
                if (chk_bill_td.Checked == false) return; else next_cell(gr_lke, b_so_cot);
            }
            else
            {
                se_nsd kt = Fse_KTRA();
                int scho = 0;
                // Counts the grid rows whose b_cot text equals the number. The active row counts
                // itself, so a total above 1 means the number appears at least twice, for example
                // in rows 0 and 3. The duplicate cell is then cleared and the check stops.
                for (int i = 0; i < gr.Rows.Count; i++)
                {
                    if (gr.Rows[i].Cells[b_cot].Text.ToString() == b_ma_bp) scho++;
                }
                if (scho > 1)
                {
                    MessageBox.Show("Trùng số hiệu");
                    int id_dong = gr.ActiveRow.Index;
                    gr.Rows[id_dong].Cells[b_cot].Value = "";
                    return;
                }

                try
                {
                    // An empty selected fare table stops the check with a message. With no
                    // selection at all, ToString throws, and the check stops only if
                    // lenh.FQL_KTRA("khai_thac") is not "C".
                    if (ma_bcuoc.SelectedValue.ToString() == "") { MessageBox.Show("Lỗi: chưa chọn bảng cước"); return; }
                }
                catch
                {
                    if(lenh.FQL_KTRA("khai_thac") != "C")
                    {
                         MessageBox.Show("Lỗi: chưa chọn tuyến phát"); return; 
                    }
                }
                
                
                var b_ngay_th = "";
                // The date from ngay_nh is converted by chuyen.CNG_CSO and sent with the number as
                // the two query parameters.
                b_ngay_th = chuyen.CNG_CSO(ngay_nh.Text);
                object[] b_dkien = new object[] { b_ma_bp, b_ngay_th };
                // so_ht is the bill status that picks a branch in the switch below. It stays "1"
                // (accept and move on) when the database is not asked.
                var so_ht = "1";
                string s_dvi, s_kh;
                s_dvi = "";
                s_kh = "0";
                s_kh =(((UltraGridBase)gr_lke).ActiveRow.Cells["ma_kh"].Value).ToString();
                string b_so_id1 = ((UltraGridBase)gr_lke).ActiveRow.Cells["so_id"].Value.ToString();
                // The status query runs when the row's so_id is empty or below 100000, or when the
                // row has no ma_kh. Example: so_id 150000 with ma_kh "K01" skips the query, and
                // the row is accepted with status "1".
                if ((b_so_id1 == "" || double.Parse(b_so_id1) < 100000) || s_kh == "")
                {
                   // The first result row is read without a count check: column 0 is the status,
                   // column 1 the customer code and, for some units, column 2 a flag.
                   DataTable sdt = dbsql.Fdt_LKE(b_dkien, "CPN_KTRA_BP_1");
                    so_ht = sdt.Rows[0][0].ToString();
                    s_kh = sdt.Rows[0][1].ToString();
                    
                    if (kt.ma_dvi == "802" || kt.ma_dvi == "803" || kt.ma_dvi == "804" || kt.ma_dvi == "808")
                    {
                        s_dvi = sdt.Rows[0][2].ToString();
                        // For these units, a flag of "1" on a row whose so_id is below 100000
                        // turns the status into "0", which is reported as already used.
                        if (double.Parse(b_so_id_sdbs) < 100000 && s_dvi == "1") so_ht = "0";

                    }
                    else
                    {
                        // For other units, rows with so_id above 100000 are accepted unless the
                        // status is "4". A row with no customer code returned is also accepted.
                        if (double.Parse(b_so_id1) > 100000 && so_ht != "4") so_ht = "1";
                        if (double.Parse(b_so_id_sdbs) > 100000 && s_kh == "") so_ht = "1";
                    }
                }
                // Runs before the switch, so status "4" then overwrites this value with the code
                // from the database.
                if (b_nhap_kh == "C")
                 ((UltraGridBase)gr_lke).ActiveRow.Cells["ma_kh"].Value = ((UltraDropDownBase)ten_ctu).SelectedRow.Cells["ma"].Text;
                // "0" and "5" report an error and return to the number column. "1" and "2" move
                // on. "3" needs a customer (except for the listed units). "4" fills the customer.
                // Any other status shows nothing and leaves the cursor where it is.
                switch (so_ht)
                {
                    case "0":
                        MessageBox.Show("Lỗi: Số bill đã sử dụng"); cot_act(gr_lke, b_cot); break;
                    case "1":
                        next_cell(gr_lke, b_so_cot);
                        break;
                    case "2":
                        next_cell(gr_lke, b_so_cot);
                        break;
                    case "3":
                        // For these units an unassigned bill is accepted with ma_kh cleared. Other
                        // units get an error and the cursor returns to the number.
                        if (kt.ma_dvi == "802" || kt.ma_dvi == "803" || kt.ma_dvi == "804" || kt.ma_dvi == "550")
                        {
                            ((UltraGridBase)gr_lke).ActiveRow.Cells["ma_kh"].Value = "";
                            next_cell(gr_lke, b_so_cot);
                        }
                        else
                        {
                            MessageBox.Show("Lỗi: Chưa giao khách hàng");
                            cot_act(gr_lke, b_cot);
                        }
                        break;
                    case "4":
                        ((UltraGridBase)gr_lke).ActiveRow.Cells["ma_kh"].Value = s_kh;
                        if (kt.ma_dvi == "250" || kt.ma_dvi == "251" || kt.ma_dvi == "252" || kt.ma_dvi == "253" 
                            || kt.ma_dvi == "254" || kt.ma_dvi == "255" || kt.ma_dvi == "610" || kt.ma_dvi == "611" || kt.ma_dvi == "590" || kt.ma_dvi =="591")
                        {
                            // For these units the customer column is disabled, with black-on-white
                            // disabled colours so the code stays readable. The customer's name
                            // from se.b_dt_ma_kh is placed before the text of ten_huyen.
                            ma_kh.Checked = false;
                            ((UltraGridBase)gr_lke).DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.Disabled;
                            int b_dkh = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", s_kh);
                            ((UltraGridBase)gr_lke).DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.ForeColor = Color.Black;
                            ((UltraGridBase)gr_lke).DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.BackColor = Color.White;
                            ((UltraGridBase)gr_lke).DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.ForeColorDisabled = Color.Black;
                            ((UltraGridBase)gr_lke).DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.BackColorDisabled = Color.White;
                            ten_huyen.Text = se.b_dt_ma_kh.Rows[b_dkh]["ten"].ToString() + " : " + ten_huyen.Text;
                        }
                        next_cell(gr_lke, b_so_cot);
                        break;
                    case "5":
                        MessageBox.Show("Loi: Bill khong hop le");
                        cot_act(gr_lke, b_cot);
                        break;

                }
             

                // This block and the copy-down block below use the row that is active after the
                // switch. If next_cell fell through to xuong_dong, that is already the following
                // row.
                if (kt.ma_dvi == "440")
                {
                    string b_d = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
                    object[] tham = new object[] { b_d };
                    // A detail row found for the bill fills payment, customer, province, item
                    // type, room, name, zone, address, district and COD from its first row. A
                    // failure on any column silently skips the remaining assignments.
                    DataTable dt = dbsql.Fdt_LKE(tham, "CPN_BP_CTIET_BILL_KH");
                    if (dt.Rows.Count > 0)
                    {
                        int b_dong1 = ((UltraGridBase)gr_lke).ActiveRow.Index;
                        try
                        {
                            ((UltraGridBase)gr_lke).Rows[b_dong1].Cells["pt_tt"].Value = dt.Rows[0]["pt_tt"];
                            ((UltraGridBase)gr_lke).Rows[b_dong1].Cells["ma_kh"].Value = dt.Rows[0]["ma_kh"];
                            ((UltraGridBase)gr_lke).Rows[b_dong1].Cells["tinh"].Value = dt.Rows[0]["ma_tinh"];
                            ((UltraGridBase)gr_lke).Rows[b_dong1].Cells["loai_bp"].Value = dt.Rows[0]["loai_bp"];
                            ((UltraGridBase)gr_lke).Rows[b_dong1].Cells["phong"].Value = dt.Rows[0]["phong"];
                            ((UltraGridBase)gr_lke).Rows[b_dong1].Cells["ten_kh"].Value = dt.Rows[0]["ten_kh"];
                            ((UltraGridBase)gr_lke).Rows[b_dong1].Cells["vung_sau"].Value = dt.Rows[0]["vung_sau"];
                            ((UltraGridBase)gr_lke).Rows[b_dong1].Cells["dchi"].Value = dt.Rows[0]["dchi"];
                            ((UltraGridBase)gr_lke).Rows[b_dong1].Cells["huyen"].Value = dt.Rows[0]["huyen"];
                            ((UltraGridBase)gr_lke).Rows[b_dong1].Cells["cod"].Value = dt.Rows[0]["cod"];
                        }
                        catch
                        {

                        }

                    }
                }
                // b_so_id_sdbs was set from this row's so_id at the start, so copy-down is skipped
                // only when that so_id is "0". It is also skipped on the first row, which has no
                // row above it.
                if(b_so_id_sdbs != "0")
                {
                    int b_dong = ((UltraGridBase)gr).ActiveRow.Index;
                    if (b_dong > 0)
                    {
                        // Empty pt_tt, ng_nhan, ma_kh, tinh and loai_bp cells take the previous
                        // row's values.
                        if (((UltraGridBase)gr).Rows[b_dong].Cells["pt_tt"].Value.ToString() == "")
                        {
                            ((UltraGridBase)gr).Rows[b_dong].Cells["pt_tt"].Value = ((UltraGridBase)gr).Rows[b_dong - 1].Cells["pt_tt"].Value;
                        }
                        if (((UltraGridBase)gr).Rows[b_dong].Cells["ng_nhan"].Value.ToString() == "")
                        {
                            ((UltraGridBase)gr).Rows[b_dong].Cells["ng_nhan"].Value = ((UltraGridBase)gr).Rows[b_dong - 1].Cells["ng_nhan"].Value;
                        }
                        // Weight counts as empty only when its text is exactly "0.000000"; a zero
                        // that prints differently is not replaced. Units 740, 741 and 743 never
                        // copy the weight.
                        if (((UltraGridBase)gr).Rows[b_dong].Cells["kluong"].Value.ToString() == "0.000000")
                        {
                            if (kt.ma_dvi != "740" & kt.ma_dvi != "741" & kt.ma_dvi != "743")
                            {
                                ((UltraGridBase)gr).Rows[b_dong].Cells["kluong"].Value = ((UltraGridBase)gr).Rows[b_dong - 1].Cells["kluong"].Value;
                            }
                        }
                        if (((UltraGridBase)gr).Rows[b_dong].Cells["ma_kh"].Value.ToString() == "")
                        {
                            ((UltraGridBase)gr).Rows[b_dong].Cells["ma_kh"].Value = ((UltraGridBase)gr).Rows[b_dong - 1].Cells["ma_kh"].Value;
                        }
                        if (((UltraGridBase)gr).Rows[b_dong].Cells["tinh"].Value.ToString() == "")
                        {
                            ((UltraGridBase)gr).Rows[b_dong].Cells["tinh"].Value = ((UltraGridBase)gr).Rows[b_dong - 1].Cells["tinh"].Value;
                        }
                        if (((UltraGridBase)gr).Rows[b_dong].Cells["loai_bp"].Value.ToString() == "")
                        {
                            ((UltraGridBase)gr).Rows[b_dong].Cells["loai_bp"].Value = ((UltraGridBase)gr).Rows[b_dong - 1].Cells["loai_bp"].Value;
                        }
                        // For units 120 and 550 an empty or "0" bill_dtac takes the row's own
                        // so_hieu.
                        if (kt.ma_dvi == "120" || kt.ma_dvi == "550")
                        {
                            if(((UltraGridBase)gr).Rows[b_dong].Cells["bill_dtac"].Value.ToString() == "" ||
                                ((UltraGridBase)gr).Rows[b_dong].Cells["bill_dtac"].Value.ToString() == "0")
                            {
                                ((UltraGridBase)gr).Rows[b_dong].Cells["bill_dtac"].Value = ((UltraGridBase)gr).Rows[b_dong].Cells["so_hieu"].Value.ToString();
                            }
                        }
                    }
                    
                }
            }
            // Resetting to "0" means a later xuong_dong call, for example one reached through
            // ktra_kh, does not see a value above 100000 and takes the row-adding path.
            if (b_chuyen_hang == "1")
            {
                b_so_id_sdbs = "0";
            }
        }
        private void ktra_kh(UltraGrid gr, string b_cot)
        {
            se_nsd kt = Fse_KTRA();
            var b_kh = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            // For unit 190 the typed text is a short name (ten_tat): it is looked up in b_dt_ma_kh
            // and replaced by that row's ma.
            if(kt.ma_dvi == "190")
            {
               var b_kh1 =  bang.Fi_TIM_ROW(b_dt_ma_kh, "ten_tat", b_kh);
                b_kh = b_dt_ma_kh.Rows[b_kh1]["ma"].ToString();
            }
            // Text in the form code-dash-suffix keeps only the part before the first dash, which
            // is written back to ma_kh. Example: "KH01-ABC" becomes "KH01".
            int vtri = b_kh.IndexOf('-');
            if (vtri > -1)
            {
                b_kh = b_kh.Substring(0, b_kh.IndexOf('-'));
                ((UltraGridBase)gr_lke).ActiveRow.Cells["ma_kh"].Value = b_kh;
                b_ma_kh_spx = b_kh;
            }
            String b_so_hieu = gr.ActiveRow.Cells["so_hieu"].Text.ToString().Trim();
            var b_so_id = gr.ActiveRow.Cells["so_id"].Text.ToString().Trim();
            object[] b_dk = { b_kh };
            // The rooms for this customer are filtered from b_dt_phong_kh, with the ma_kh column
            // dropped, and bound to the dr_phong drop-down: ma is shown and ten is the value.
            DataTable b_so_ban = bang.Fdt_LOC(b_dt_phong_kh, "ma_kh", b_kh);
            bang.P_BO_COT(ref b_so_ban, "ma_kh");
            dr_phong.DataSource = b_so_ban;
            dr_phong.DisplayMember = "ma";
            dr_phong.ValueMember = "ten";
            DataTable b_so_ban1 = bang.Fdt_LOC(b_dt_ma_kh, "ma", b_kh);
            // The VAT box is ticked only when lenh.FHOI_THAMSO("ktra_vat", code) returns "C".
            var b_chk_vat = lenh.FHOI_THAMSO("ktra_vat", b_kh);
            if (b_chk_vat == "C")
            {
                chk_vat.Checked = true;
            }
            else
            {
                chk_vat.Checked = false;
            }
            
            try
            {
                // A non-blank giaonhan on the customer row becomes the receiver. A missing row or
                // column is ignored here.
                if(b_so_ban1.Rows[0]["giaonhan"].ToString().Trim() != "")((UltraGridBase)gr).ActiveRow.Cells["ng_nhan"].Value = b_so_ban1.Rows[0]["giaonhan"].ToString() ;
            }
            catch { }
            
            try
            {
                // An unknown code leaves the filtered table empty, so Rows[0] throws and jumps to
                // the catch before next_cell; the cursor then does not advance.
                if(b_kieu_cty == "740" || b_kieu_cty == "200")
                {
                    
                }
                else
                {
                    ((UltraGridBase)gr).ActiveRow.Cells["ten_kh"].Value = b_so_ban1.Rows[0]["ten"].ToString();
                }
                if(kt.ma_dvi == "190")
                {
                    ((UltraGridBase)gr).ActiveRow.Cells["phong"].Value = b_so_ban1.Rows[0]["ten"].ToString();
                }
                // ten_huyen shows the customer name, and the cursor moves on only after every
                // lookup has succeeded.
                ten_huyen.Text = b_so_ban1.Rows[0]["ten"].ToString();
                next_cell(gr, b_so_cot);
            }
            catch (Exception )
            {
                // After a failed lookup, unit 210 sends the cursor to the tinh column. Other units
                // stay on the customer cell.
                if(kt.ma_dvi == "210")
                {
                    ((UltraGridBase)gr_lke).ActiveRow.Cells["tinh"].Activate();
                    gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                }
            }
            
        }
        #endregion
    }
}
