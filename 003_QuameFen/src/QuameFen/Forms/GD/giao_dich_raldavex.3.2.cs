/*
 * Partial-class handlers that drive keyboard entry in a waybill grid: gr_nhap and gr_sua prepare
 * the grid for new or edited rows, and the ktra_* methods validate the value just typed in a
 * column. Each ktra_* method ends by calling next_cell, cot_act or xuong_dong. next_cell walks
 * right to the next editable, visible column; when none is left, xuong_dong appends a row that
 * copies the previous row. The methods share form state: the ultraDataSource1 rows, the row-id
 * counter b_id_dong_moi, the b_so_id_sdbs flag and the column limit b_so_cot. Several branches
 * depend on the ma_dvi value read from se.Fse_KTRA().
 */
using Cthuvien;
using Infragistics.Documents.Excel;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.OracleClient;
using System.Drawing;
using System.Management;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Windows.Forms;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_raldavex : fnhap
    {
        #region gr_nhap
        private void gr_nhap(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_col)
        {
            // The ng_nhan default for the first row is taken from this object.
            se.se_nsd sse_nsd = se.Fse_KTRA();
            //
            for (int i = 0; i < gr.DisplayLayout.Bands[0].Columns.Count; i++)
            {
                // Every column is unlocked first; the calculated and lookup columns are locked
                // again at the end, after edit mode has been entered.
                gr.DisplayLayout.Bands[0].Columns[i].CellActivation = Activation.AllowEdit;
            }
            try
            {
                // The try lets the method continue when the grid has no pt_tt column.
                gr.DisplayLayout.Bands[0].Columns["pt_tt"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            }
            catch { }
            ultraDataSource1.Rows.Clear(); // clear row cho source
            // The grid is rebound to exactly one empty row, so any rows already on screen are
            // discarded.
            ultraDataSource1.Rows.Add();
            gr.DataSource = ultraDataSource1;
            gr.Rows[0].Cells[b_col].Activate();
            //
            gr.ActiveRow.Cells["so_id"].Value = b_id_dong_moi; b_id_dong_moi++;

            // Defaults for the first row. xuong_dong copies these values to each new row.
            gr.ActiveRow.Cells["loai_bp"].Value = "1";
            gr.ActiveRow.Cells["huyen"].Value = "0";
            gr.ActiveRow.Cells["pt_tt"].Value = "C";
            gr.ActiveRow.Cells["stt"].Value = "1";
            gr.ActiveRow.Cells["ng_nhan"].Value = sse_nsd.nsd;
            //
            chon_cot(bill_dtac, gr_lke);
            // Each of these form controls is passed to chon_cot together with gr_lke, whichever
            // grid was passed in as gr.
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
            //
            gr.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
            // These columns stay Disabled, so next_cell, which only stops on AllowEdit columns,
            // skips them while tabbing.
            gr.DisplayLayout.Bands[0].Columns["tong_cuoc"].CellActivation = Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["dthu"].CellActivation = Activation.Disabled;

            gr.DisplayLayout.Bands[0].Columns["phong"].CellActivation = Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["ten_kh"].CellActivation = Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Activation.Disabled;
        }
        #endregion
        #region gr_sua
        /// <summary>
        /// Unlike gr_nhap, this keeps the existing rows and values and only changes the editability
        /// of the columns.
        /// </summary>
        private void gr_sua(Infragistics.Win.UltraWinGrid.UltraGrid gr)
        {
            for (int i = 0; i < gr.DisplayLayout.Bands[0].Columns.Count; i++)
            {
                // Each column has its own try, so a failure on one column does not stop the rest
                // from being unlocked.
                try
                {
                    gr.DisplayLayout.Bands[0].Columns[i].CellActivation = Activation.AllowEdit;
                    gr.DisplayLayout.Bands[0].Columns["pt_tt"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                    //
                    if (gr.DisplayLayout.Bands[0].Columns[i].Key == "ma_kh")
                    {
                        // ma_kh stays editable only when FQL_HOI_Q("CPN","NBO","M") returns "C";
                        // any other answer makes it read-only.
                        if (lenh.FQL_HOI_Q("CPN", "NBO", "M") != "C")
                        {
                            gr.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit;
                        }
                    }
                }
                catch { }
            }
            //
            gr.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
        }
        #endregion
        #region next_cell
        /// <summary>
        /// Moves the focus to the first column to the right of the active cell whose CellActivation
        /// is AllowEdit and that is not hidden, looking only below index b_so_cot.
        /// </summary>
        private void next_cell(Infragistics.Win.UltraWinGrid.UltraGrid gr, int b_so_cot)
        {
            //
            string cot = gr.ActiveCell.Column.Key;
            int i = gr.ActiveCell.Column.Index;
            // kk records whether a target column was found. Setting j to b_so_cot ends the loop
            // after the first match.
            int kk = 0;
            for (int j = i + 1; j < b_so_cot; j++)
            {
                if (gr.DisplayLayout.Bands[0].Columns[j].CellActivation == Activation.AllowEdit)
                {
                    if (gr.DisplayLayout.Bands[0].Columns[j].Hidden == false)
                    {
                        gr.ActiveRow.Cells[j].Activate();
                        gr.PerformAction(UltraGridAction.EnterEditMode);
                        j = b_so_cot;
                        kk = 1;
                    }
                }
            }
            // When no later column qualifies, the row is finished and xuong_dong moves on to the
            // next row of gr_lke.
            if (kk == 0) xuong_dong(gr_lke);
        }
        #endregion
        #region prev_cell
        /// <summary>
        /// The cursor stays on the current cell; the grid just leaves edit mode and enters it
        /// again.
        /// </summary>
        private void prev_cell(Infragistics.Win.UltraWinGrid.UltraGrid gr, int b_so_cot)
        {
            gr.PerformAction(UltraGridAction.ExitEditMode); // xoa doi moi
            gr.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
        }
        #endregion
        #region xuong_dong
        /// <summary>
        /// Called when a row is finished. It either returns focus to so_hieu or moves to or creates
        /// the next row.
        /// </summary>
        private void xuong_dong(Infragistics.Win.UltraWinGrid.UltraGrid gr)//  ok
        {
            //
            if (b_so_id_sdbs != "0")
            {
                // When b_so_id_sdbs is not "0", no row is added and the focus goes back to the
                // so_hieu control.
                so_hieu.Focus();
                so_hieu.SelectAll();
            }
            else
            {
                // chung_tu_tong runs before the grid is rebound to ultraDataSource1.
                chung_tu_tong(gr_lke);
                gr.DataSource = ultraDataSource1;
                // If the grid has no active cell, id_row keeps 0, so the later copying works from
                // the first row.
                int id_row = 0;
                try
                {
                    id_row = gr.ActiveCell.Row.Index;
                }
                catch { }
                //
                if (id_row >= 0)
                {
                    // After the first row is committed these header controls are locked, so every
                    // row in the grid shares the same header values.
                    ngay_nh.Enabled = false;
                    ma_bcuoc.Enabled = false;
                    tui_so.Enabled = false;
                    ma_nt.Enabled = false;
                    tu_dvi.Enabled = false;
                    tinh_gui.Enabled = false;
                }
                //
                if (gr.ActiveRow.HasNextSibling())
                {
                    // When a row already follows, the cursor just moves down and no data is
                    // copied.
                    gr.PerformAction(UltraGridAction.BelowCell); // chuyen cell 
                }
                else
                {
                    if (!gr.ActiveRow.HasNextSibling())
                    {
                        // The new row is filled from the row above. Columns 2 through b_so_cot-9
                        // are copied by position; for example, b_so_cot = 20 copies columns 2 to
                        // 11.
                        ultraDataSource1.Rows.Add();
                        for (int i = 2; i <= b_so_cot - 9; i++)
                        {
                            gr.Rows[id_row + 1].Cells[i].Value = gr.Rows[id_row].Cells[i].Value;
                        }
                        gr.Rows[id_row + 1].Cells["pt_tt"].Value = gr.Rows[id_row].Cells["pt_tt"].Value;
                        gr.Rows[id_row + 1].Cells["ng_nhan"].Value = gr.Rows[id_row].Cells["ng_nhan"].Value;
                        // ma_kh is copied from the cell's display Text rather than its Value.
                        gr.Rows[id_row + 1].Cells["ma_kh"].Value = gr.Rows[id_row].Cells["ma_kh"].Text;
                        // Per-item fields are reset instead of copied, so the new row starts with
                        // zero cuoc_bs and cod and an empty vung_sau.
                        gr.Rows[id_row + 1].Cells["vung_sau"].Value = "";
                        gr.Rows[id_row + 1].Cells["cuoc_bs"].Value = "0";
                        gr.Rows[id_row + 1].Cells["cod"].Value = "0";
                        //
                        if ((gr.Rows[id_row + 1].Cells["so_id"].Value).ToString() == "")
                        {
                            // A blank so_id gets the next number from b_id_dong_moi, and the
                            // counter then advances.
                            gr.Rows[id_row + 1].Cells["so_id"].Value = b_id_dong_moi; b_id_dong_moi++;
                        }
                        //
                    }

                }

                //
                grid2.P_DAT_STT(gr_lke);
                // Row id_row+1 is activated in both branches: the existing next row or the one
                // just appended.
                gr.Rows[id_row + 1].Activate();
                gr.ActiveRow.Cells["so_hieu"].Activate();
                //
                btnchon.Visible = true;
                // This runs before the so_hieu cell is put into edit mode for the new row.
                b_xoa_dong = "C";
                if ((gr.ActiveCell.Value).ToString() == "")
                {
                    try
                    {
                        // Both writes run inside a try, so any exception from loc_so is ignored.
                        gr.ActiveCell.Value = loc_so(gr.Rows[id_row].Cells["so_hieu"].Text);
                        gr.ActiveCell.Value = "";
                    }
                    catch { }
                }
                //
                gr.PerformAction(UltraGridAction.EnterEditMode);
            }

        }
        #endregion
        #region cot_act
        /// <summary>
        /// Puts column b_cot back into edit mode so the user can retype a rejected value. Without
        /// an active row it falls back to row 0.
        /// </summary>
        private void cot_act(Infragistics.Win.UltraWinGrid.UltraGrid b_gr, string b_cot)
        {
            try
            {
                b_gr.ActiveRow.Cells[b_cot].Activate();
            }
            catch { b_gr.Rows[0].Cells[b_cot].Activate(); }
            b_gr.PerformAction(UltraGridAction.EnterEditMode);
        }
        #endregion
        #region ktra_bp
        /// <summary>
        /// Validates the bill number typed in column b_cot of the active row, then moves the cursor
        /// or shows an error.
        /// </summary>
        private void ktra_bp(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            string tim_kiem = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            string s_id = gr.ActiveRow.Cells["so_id"].Text.ToString().Trim();
            //   
            se.se_nsd sse_nsd = se.Fse_KTRA();
            // The checksum only applies to these ma_dvi values and to bills whose first character
            // is not 'A' or 'a'.
            if (sse_nsd.ma_dvi == "610" || sse_nsd.ma_dvi == "611" || sse_nsd.ma_dvi == "590" || sse_nsd.ma_dvi == "591")
            {
                if (tim_kiem != "" && (tim_kiem.Substring(0, 1)).ToUpper() != "A")
                {
                    // The bill must be exactly 8 characters long.
                    if (tim_kiem.Length != 8)
                    {
                        MessageBox.Show("lỗi:Bill không hợp lệ");
                        return;
                    }
                    try
                    {
                        // Characters 2 to 7 are read as a number, and that number modulo 7 must
                        // equal the 8th character. For example, 123456 % 7 = 4, so "B1234564"
                        // passes and "B1234565" fails.
                        int i3 = int.Parse(tim_kiem.Substring(1, 6));
                        int i4 = int.Parse(tim_kiem.Substring(7, 1));
                        int i5 = i3 % 7;
                        if (i5 != i4)
                        {
                            MessageBox.Show("lỗi:Bill không hợp lệ");
                            return;
                        }
                    }
                    catch (Exception ex)
                    {
                        // A non-numeric part only shows the exception message; unlike the checks
                        // above, it does not return, so validation goes on.
                        MessageBox.Show(ex.Message);
                    }
                }
            }
            //
            if (tim_kiem == "")
            {
                // An empty bill is accepted. The cursor moves on only when chk_bill_td is checked.
                if (chk_bill_td.Checked == true)
                {
                    next_cell(gr_lke, b_so_cot);
                }
                return;
            }
            //
            int so_bill_trung = 0;
            // The active row's own cell is counted too, so a count above 1 means another row
            // already has this bill.
            for (int i = 0; i < gr.Rows.Count; i++)
            {
                if (gr.Rows[i].Cells[b_cot].Text.ToString() == tim_kiem)
                {
                    so_bill_trung++;
                }
            }
            if (so_bill_trung > 1)
            {
                MessageBox.Show("Trùng số hiệu");
                int id = gr.ActiveRow.Index;
                gr.Rows[id].Cells[b_cot].Value = "";
                return;
            }
            //
            try
            {
                // With no tariff selected, SelectedValue is null and ToString throws. The catch
                // lets the entry continue only when FQL_KTRA("khai_thac") returns "C".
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
            //
            string ngay_ht = "";
            ngay_ht = chuyen.CNG_CSO(ngay_nh.Text);
            //
            object[] _parameters;
            _parameters = new object[] { tim_kiem, ngay_ht };
            string so_ktra = "1";
            string ma_kh_cu = "";
            //
            ma_kh_cu = ((gr_lke.ActiveRow.Cells["ma_kh"].Value).ToString());
            // The server check runs only for a row whose so_id is blank or below 100000, or whose
            // ma_kh is empty. Otherwise so_ktra keeps "1" and the cursor just moves on.
            if ((gr_lke.ActiveRow.Cells["so_id"].Value).ToString() == "" || double.Parse((gr_lke.ActiveRow.Cells["so_id"].Value).ToString()) < 100000 || ma_kh_cu == "")
            {
                // Column 0 of the first result row holds the status code and column 1 holds a
                // customer code.
                DataTable dt = dbsql.Fdt_LKE(_parameters, "CPN_KTRA_BP_1");
                so_ktra = dt.Rows[0][0].ToString();
                ma_kh_cu = dt.Rows[0][1].ToString();
                // A b_so_id_sdbs above 100000 forces status "1", whatever the server returned.
                if (double.Parse(b_so_id_sdbs) > 100000)
                    so_ktra = "1";
            }
            //
            if (b_nhap_kh == "C")
                gr_lke.ActiveRow.Cells["ma_kh"].Value = ten_ctu.SelectedRow.Cells["ma"].Text;
            // Status codes, going by the messages: 0 = bill already used, 1 or 2 = accept, 3 = not
            // issued to a customer, 4 = accept and take the customer from the server, 5 = invalid.
            // Error cases put the focus back on the bill cell.
            switch (so_ktra)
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
                    // This overwrites any ma_kh set just above from ten_ctu.
                    gr_lke.ActiveRow.Cells["ma_kh"].Value = ma_kh_cu;
                    if (sse_nsd.ma_dvi == "250" || sse_nsd.ma_dvi == "251" || sse_nsd.ma_dvi == "252" || sse_nsd.ma_dvi == "253" || sse_nsd.ma_dvi == "254" || sse_nsd.ma_dvi == "255"
                        || sse_nsd.ma_dvi == "610" || sse_nsd.ma_dvi == "611" || sse_nsd.ma_dvi == "590" || sse_nsd.ma_dvi == "591")
                    {
                        // For these units the customer from the server is fixed: the column is
                        // locked, shown black on white even while disabled, and the customer's ten
                        // is put in front of ten_huyen.
                        ma_kh.Checked = false;
                        gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit;
                        int ir1 = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", ma_kh_cu);
                        gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.ForeColor = Color.Black;
                        gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.BackColor = Color.White;
                        gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.ForeColorDisabled = Color.Black;
                        gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.BackColorDisabled = Color.White;
                        ten_huyen.Text = se.b_dt_ma_kh.Rows[ir1]["ten"].ToString() + " : " + ten_huyen.Text;
                    }
                    next_cell(gr_lke, b_so_cot);
                    break;
                case "5":
                    MessageBox.Show("Loi: Bill khong hop le");
                    cot_act(gr_lke, b_cot);
                    break;
            }
            //
            if (b_so_id_sdbs != "0")
            {
                // When b_so_id_sdbs is not "0", blank fields of the active row are filled from the
                // row above. The first row is skipped because it has no row above.
                int i = gr.ActiveRow.Index;
                if (i > 0)
                {
                    if (((gr.Rows[i].Cells["pt_tt"].Value).ToString() == ""))
                    {
                        gr.Rows[i].Cells["pt_tt"].Value = gr.Rows[i - 1].Cells["pt_tt"].Value;
                    }
                    //
                    if (((gr.Rows[i].Cells["ng_nhan"].Value).ToString() == ""))
                    {
                        gr.Rows[i].Cells["ng_nhan"].Value = gr.Rows[i - 1].Cells["ng_nhan"].Value;
                    }
                    //
                    if (((gr.Rows[i].Cells["kluong_qd"].Value).ToString() == "0.000000"))
                    {
                        // An unset weight shows as the text "0.000000". Units 740, 741 and 743
                        // keep it unset instead of copying the previous weight.
                        if (sse_nsd.ma_dvi != "740" && sse_nsd.ma_dvi != "741" && sse_nsd.ma_dvi != "743")
                        {
                            gr.Rows[i].Cells["kluong_qd"].Value = gr.Rows[i - 1].Cells["kluong_qd"].Value;
                        }
                    }
                    //
                    if (((gr.Rows[i].Cells["kluong"].Value).ToString() == "0.000000"))
                    {
                        if (sse_nsd.ma_dvi != "740" && sse_nsd.ma_dvi != "741" && sse_nsd.ma_dvi != "743")
                        {
                            gr.Rows[i].Cells["kluong"].Value = gr.Rows[i - 1].Cells["kluong"].Value;
                        }
                    }
                    //
                    if (((gr.Rows[i].Cells["ma_kh"].Value).ToString() == ""))
                    {
                        gr.Rows[i].Cells["ma_kh"].Value = gr.Rows[i - 1].Cells["ma_kh"].Value;
                    }
                    if (((gr.Rows[i].Cells["tinh"].Value).ToString() == ""))
                    {
                        gr.Rows[i].Cells["tinh"].Value = gr.Rows[i - 1].Cells["tinh"].Value;
                    }
                    //
                    if (((gr.Rows[i].Cells["loai_bp"].Value).ToString() == ""))
                    {
                        gr.Rows[i].Cells["loai_bp"].Value = gr.Rows[i - 1].Cells["loai_bp"].Value;
                    }
                    //
                }
            }
        }
        #endregion
        #region ktra_kh
        /// <summary>
        /// Resolves the customer code typed in column b_cot, fills the room list and the customer
        /// fields, then moves to the next cell.
        /// </summary>
        private void ktra_kh(UltraGrid gr, string b_cot)
        {
            se.se_nsd sse_nsd = se.Fse_KTRA();
            string tim_kiem = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            if (sse_nsd.ma_dvi == "190")
            {
                // For unit 190 the typed text is looked up as ten_tat and replaced by that row's
                // ma.
                tim_kiem = se.b_dt_ma_kh.Rows[bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ten_tat", tim_kiem)]["ma"].ToString();
            }
            if (sse_nsd.ma_dvi == "210")
            {
                if (tim_kiem.IndexOf("-") != -1)
                {
                    // For unit 210 everything from the first '-' onward is dropped; for example,
                    // "ABC-01" becomes "ABC". The result is written back to ma_kh and b_ma_kh_spx.
                    tim_kiem = tim_kiem.Substring(0, tim_kiem.IndexOf("-"));
                    gr_lke.ActiveRow.Cells["ma_kh"].Value = tim_kiem;
                    b_ma_kh_spx = tim_kiem;
                }
            }
            string so_hieu = gr.ActiveRow.Cells["so_hieu"].Text.ToString().Trim();
            string s_id = gr.ActiveRow.Cells["so_id"].Text.ToString().Trim();
            //
            if (sse_nsd.ma_dvi == "631")
            {
                // For unit 631, 6-character codes starting with "KG" or "VT" are accepted as they
                // are.
                if (tim_kiem.Length == 6 && (tim_kiem.Substring(0, 2) == "KG" || (tim_kiem.Substring(0, 2) == "VT")))
                {
                }
                else
                {
                    // Any other code that Fi_TIM_ROW finds at a row index above 0 is rejected, and
                    // the message shows that row's mo_ta.
                    int x1 = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", tim_kiem);
                    if (x1 > 0)
                    {
                        MessageBox.Show("loi: Mã khách hàng cũ không sử dụng. Đổi sang mã mới 6 ký tự:" + se.b_dt_ma_kh.Rows[x1]["mo_ta"].ToString());
                        return;
                    }
                }
            }
            //
            if (sse_nsd.ma_dvi == "520")
            {
                try
                {
                    // For unit 520, the server rejects the code when it returns "0" for this
                    // so_hieu and code and the row has no so_id yet. Exceptions from this check
                    // are ignored.
                    object[] _parameters2 = { so_hieu, tim_kiem };
                    DataTable dt = dbsql.Fdt_LKE(_parameters2, "CPN_KTRA_BP_KH");
                    if (dt.Rows[0][0].ToString() == "0" && s_id == "")
                    {
                        MessageBox.Show("Lỗi: Trùng bill khách hàng " + tim_kiem);
                        return;
                    }
                }
                catch { }
                //
                if (b_so_id_sdbs != "0")
                {
                    int ir = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", tim_kiem);
                    ten_ctu.Text = se.b_dt_ma_kh.Rows[ir]["ten_tat"].ToString();
                }
            }
            //
            object[] _parameters = { tim_kiem };
            //
            if (sse_nsd.ma_dvi != "520")
            {
                // The room dropdown gets the rows of se.b_dt_phong_kh whose ma_kh matches the
                // code, without the ma_kh column.
                System.Data.DataTable dt_phong = bang.Fdt_LOC(se.b_dt_phong_kh, "ma_kh", tim_kiem);
                bang.P_BO_COT(ref dt_phong, "ma_kh");
                dr_phong.DataSource = dt_phong;
                dr_phong.DisplayMember = "ma";
                dr_phong.ValueMember = "ten";
            }
            else
            {
                // An empty cached customer table is reloaded from CPN_MA_KH_DS before use.
                if (se.b_dt_ma_kh.Rows.Count < 1)
                {
                    se.b_dt_ma_kh = dbsql.Fdt_LKE("CPN_MA_KH_DS");
                }
                // DataTable.Copy lets the helpers below change a separate table, so the cached
                // se.b_dt_ma_kh keeps its rows and columns.
                System.Data.DataTable dt_phong = se.b_dt_ma_kh.Copy();
                bang.P_BO_HANG(ref dt_phong, "loai", "1");
                bang.P_BO_COT(ref dt_phong, "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no");
                bang.P_DOI_VTRI(ref dt_phong, "ma", "ten");
                dr_phong.DataSource = dt_phong;
                dr_phong.DisplayMember = "ma";
                dr_phong.ValueMember = "ten";
            }
            //
            System.Data.DataTable dt1 = bang.Fdt_LOC(se.b_dt_ma_kh, "ma", tim_kiem);
            //
            if (gr.ActiveRow.Index == 0)
            {
                // The VAT checkbox follows the first row's customer only: "K" clears it and any
                // other answer checks it.
                string ktra_vat = lenh.FHOI_THAMSO("ktra_vat", tim_kiem);
                if (ktra_vat == "K")
                {
                    chk_vat.Checked = false;
                }
                else
                {
                    chk_vat.Checked = true;
                }
            }
            //
            try
            {
                // ng_nhan is replaced only when the customer's giaonhan is non-blank. Errors such
                // as no matching customer are ignored.
                if ((dt1.Rows[0]["giaonhan"].ToString().Trim() != "")) gr.ActiveRow.Cells["ng_nhan"].Value = dt1.Rows[0]["giaonhan"].ToString();
            }
            catch { }
            try
            {
                // When b_kieu_cty is 740 or 200, ten_kh is left as it is.
                if (b_kieu_cty == "740" || b_kieu_cty == "200")
                {

                }
                else
                {
                    gr.ActiveRow.Cells["ten_kh"].Value = dt1.Rows[0]["ten"].ToString();
                }

                if (sse_nsd.ma_dvi == "190")
                {
                    gr.ActiveRow.Cells["phong"].Value = dt1.Rows[0]["ten"].ToString();
                }
                ten_huyen.Text = dt1.Rows[0]["ten"].ToString();
                // next_cell is reached only when dt1 has a matching row; for an unknown code,
                // Rows[0] throws before this line.
                next_cell(gr, b_so_cot);
            }
            catch (Exception)
            {
                // After an unknown customer, unit 210 jumps to the tinh cell; other units leave
                // the cursor where it is.
                if (sse_nsd.ma_dvi == "210")
                {
                    gr_lke.ActiveRow.Cells["tinh"].Activate();
                    gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                }
            }
        }
        #endregion
        #region ktra_ttoan
        /// <summary>
        /// Normalises the payment-method cell, adjusts ghi_chu for method "N", and then always
        /// moves to the next cell.
        /// </summary>
        private void ktra_ttoan(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)//  ok
        {
            se.se_nsd sse_nsd = se.Fse_KTRA();
            //
            string mt = (gr_lke.ActiveRow.Cells["pt_tt"].Value).ToString();
            string ma_bc = "";
            try
            {
                ma_bc = ma_bcuoc.SelectedValue.ToString();
            }
            catch { }
            string noi_phat = "0";
            // Any value other than C, T or P is stored as "C". mt keeps the typed value, so the
            // "N" branch below still runs after this reset.
            if (mt != "C" && mt != "T" && mt != "P")
            {
                gr_lke.ActiveRow.Cells["pt_tt"].Value = "C";
            }
            //
            if (mt == "N")
            {

                string ghi_chu_N = "";
                //
                if (((gr_lke.ActiveRow.Cells["ghi_chu"].Value)).ToString().Contains(ghi_chu_N) == false)
                {
                    // Unit 150 leaves ghi_chu unchanged; other units put ghi_chu_N and a space in
                    // front of the existing note.
                    if (sse_nsd.ma_dvi == "150" )
                    {
                        //doan share ghi_chu
                    }
                    else
                    gr_lke.ActiveRow.Cells["ghi_chu"].Value = ghi_chu_N + " " + (gr_lke.ActiveRow.Cells["ghi_chu"].Value).ToString();
                }
                else
                {
                    string gtm = (gr_lke.ActiveRow.Cells["ghi_chu"].Value).ToString();
                    gtm = gtm.Replace(ghi_chu_N, "");
                    //
                    double tong_cuoc1 = (chuyen.CSO_SO(((gr_lke.ActiveRow.Cells["tien_hd"].Value).ToString())) + chuyen.CSO_SO(((gr_lke.ActiveRow.Cells["cuoc_cod"].Value).ToString())));
                    // Units 150 and 550 keep the note; other units replace it with ghi_chu_N.
                    if (sse_nsd.ma_dvi == "150" || sse_nsd.ma_dvi == "550")
                    {
                        //doan share ghi_chu
                    }
                    else
                        gr_lke.ActiveRow.Cells["ghi_chu"].Value = ghi_chu_N;
                    //
                }

            }
            //
            next_cell(gr, b_so_cot);
        }
        #endregion
    }
}
