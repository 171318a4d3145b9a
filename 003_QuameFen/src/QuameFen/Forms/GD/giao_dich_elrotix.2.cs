/*
 * Drives keyboard entry in the consignment grid gr_lke, which is bound to ultraDataSource1.
 * gr_nhap resets the grid to one defaulted line and gr_sua reopens its columns for editing. The
 * ktra_* methods check the active row's bill number, customer code or payment method, then call
 * next_cell to move right. When next_cell finds no further editable column, xuong_dong finishes
 * the line, locks the header controls and moves to or creates the next line, carrying values down.
 * The methods share b_id_dong_moi (the next row id), b_so_id_sdbs (set in ktra_bp, tested in
 * xuong_dong) and the column limit b_so_cot.
 */
using System;
using System.Data;
using System.Drawing;
using Cthuvien;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_elrotix : fnhap
    {
        /// <summary>
        /// Prepares the grid for a new entry session: one line with defaults, focus on column
        /// b_col, and the computed columns locked.
        /// </summary>
        private void gr_nhap(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_col)
        {
            se.se_nsd bdn = se.Fse_KTRA();
            for (int i = 0; i < gr.DisplayLayout.Bands[0].Columns.Count; i++)
            {
                gr.DisplayLayout.Bands[0].Columns[i].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            }

            // If either column is missing, its exception is swallowed and the remaining setup
            // still runs.
            try
            {
                gr.DisplayLayout.Bands[0].Columns["pt_tt"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                gr.DisplayLayout.Bands[0].Columns["ng_nhan"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            }
            catch { }

            // Clearing and adding before rebinding leaves exactly one row, so Rows[0] below always
            // exists.
            ultraDataSource1.Rows.Clear();
            ultraDataSource1.Rows.Add();
            gr.DataSource = ultraDataSource1;
            gr.Rows[0].Cells[b_col].Activate();
            // Every new line takes the counter's current value and the counter then advances, so
            // ids given out on this form do not repeat.
            gr.ActiveRow.Cells["so_id"].Value = b_id_dong_moi;
            b_id_dong_moi = b_id_dong_moi + 1;
            gr.ActiveRow.Cells["loai_bp"].Value = "1";
            gr.ActiveRow.Cells["huyen"].Value = "0";
            gr.ActiveRow.Cells["pt_tt"].Value = "C";
            gr.ActiveRow.Cells["stt"].Value = "1";
            gr.ActiveRow.Cells["so_kien"].Value = "1";
            // The receiver defaults to the user returned by the session check.
            gr.ActiveRow.Cells["ng_nhan"].Value = bdn.nsd;

            gr.DisplayLayout.Bands[0].Columns["dien_thoai"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            gr.DisplayLayout.Bands[0].Columns["quan_huyen"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;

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

            gr.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
            // These columns are disabled after the AllowEdit loop so that next_cell, which only
            // stops on AllowEdit columns, skips them.
            gr.DisplayLayout.Bands[0].Columns["tong_cuoc"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["dthu"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["phong"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["ten_kh"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
        }

        /// <summary>
        /// Opens every column for editing, then locks the fee and VAT columns again and sometimes
        /// the customer code.
        /// </summary>
        private void gr_sua(Infragistics.Win.UltraWinGrid.UltraGrid gr)
        {
            for (int i = 0; i < gr.DisplayLayout.Bands[0].Columns.Count; i++)
            {
                try
                {
                    // Each pass enables column i and then disables p_phi and vat again, so those
                    // two end up disabled whatever their position in the column order.
                    gr.DisplayLayout.Bands[0].Columns[i].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                    gr.DisplayLayout.Bands[0].Columns["pt_tt"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                    gr.DisplayLayout.Bands[0].Columns["ng_nhan"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                    gr.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                    gr.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                    // ma_kh becomes NoEdit when the permission query does not return "C". Later
                    // passes only enable columns after it, so the lock stays.
                    if (gr.DisplayLayout.Bands[0].Columns[i].Key == "ma_kh")
                        if (lenh.FQL_HOI_Q("CPN", "NBO", "M") != "C")
                        {
                            gr.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                        }
                }
                catch { }
                
            }
            gr.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
        }

        /// <summary>
        /// Searches columns after the active one, up to index b_so_cot (exclusive), for the first
        /// that is AllowEdit and not hidden. Order follows the column collection index, not
        /// on-screen position.
        /// </summary>
        private void next_cell(Infragistics.Win.UltraWinGrid.UltraGrid gr, int b_so_cot)
        {
            string b_cot = gr.ActiveCell.Column.Key;
            int a = gr.ActiveCell.Column.Index;
            int ktra = 0;
            for (int i = a + 1; i < b_so_cot; i++)
            {
                if ((gr.DisplayLayout.Bands[0].Columns[i].CellActivation == Infragistics.Win.UltraWinGrid.Activation.AllowEdit
                       && gr.DisplayLayout.Bands[0].Columns[i].Hidden == false))
                {
                    gr.ActiveRow.Cells[i].Activate();
                    gr.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
                    // Setting i to the limit ends the loop after the first match.
                    i = b_so_cot;
                    ktra = 1;
                }
            }
            // With no editable column left on the line, control goes to xuong_dong, which always
            // works on gr_lke.
            if (ktra == 0)
                xuong_dong(gr_lke);
        }

        /// <summary>
        /// Moves to the same column in the row above. It does not move to the previous column, and
        /// b_so_cot is not used.
        /// </summary>
        private void prev_cell(Infragistics.Win.UltraWinGrid.UltraGrid gr, int b_so_cot)
        {
            gr.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.AboveCell);
            gr.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
        }

        private void xuong_dong(Infragistics.Win.UltraWinGrid.UltraGrid gr)
        {
            // A stored row id above 100000 stops the move to a new line and sends focus back to
            // the so_hieu box. b_so_id_sdbs must be numeric here or double.Parse throws.
            if (double.Parse(b_so_id_sdbs) > 100000)
            {
                so_hieu.Focus();
                so_hieu.SelectAll();
                return;
            }

            chung_tu_tong(gr_lke);

            gr.DataSource = ultraDataSource1;
            int i = 0;
            // Without an active cell the index stays 0, so the first row is treated as the current
            // line.
            try { i = gr.ActiveCell.Row.Index; } catch { }
            if (i >= 0)
            {
                // Once a line exists, the header fields are disabled so later lines share the same
                // date, rate table, bag and sending unit.
                ngay_nh.Enabled = false;
                ma_bcuoc.Enabled = false;
                tui_so.Enabled = false;
                ma_nt.Enabled = false;
                tu_dvi.Enabled = false;
                tinh_gui.Enabled = false;
            }

            // An existing next row is simply entered. Otherwise a row is added and filled from row
            // i.
            if (gr.ActiveRow.HasNextSibling())
            {
                gr.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.BelowRow);
            }
            else if (gr.ActiveRow.HasNextSibling() == false)
            {
                ultraDataSource1.Rows.Add();
                // Copies cells by position from index 2 up to b_so_cot - 9 inclusive. For example,
                // with b_so_cot = 30, indexes 2 to 21 are copied.
                for (int ii = 2; ii <= b_so_cot - 9; ii++)
                {
                    gr.Rows[i + 1].Cells[ii].Value = gr.Rows[i].Cells[ii].Value;
                }
                gr.Rows[i + 1].Cells["pt_tt"].Value = gr.Rows[i].Cells["pt_tt"].Value;
                // The piece count, zone, extra charge and COD are reset instead of copied, so each
                // consignment starts with its own values.
                gr.Rows[i + 1].Cells["so_kien"].Value = "1";
                gr.Rows[i + 1].Cells["ng_nhan"].Value = gr.Rows[i].Cells["ng_nhan"].Value;
                gr.Rows[i + 1].Cells["vung_sau"].Value = "";
                gr.Rows[i + 1].Cells["cuoc_bs"].Value = "0";
                gr.Rows[i + 1].Cells["cod"].Value = "0";
                // A new row gets an id only if it has none, using the same counter as gr_nhap.
                if (gr.Rows[i + 1].Cells["so_id"].Value.ToString() == "")
                {
                    gr.Rows[i + 1].Cells["so_id"].Value = b_id_dong_moi;
                    b_id_dong_moi = b_id_dong_moi + 1;
                }
            }
            Cthuvien.grid2.P_DAT_STT(gr_lke);
            // In both branches row i+1 is the next line, and editing resumes at its bill number
            // cell.
            gr.Rows[i + 1].Activate();
            gr.ActiveRow.Cells["so_hieu"].Activate();
            btnchon.Visible = true;
            b_xoa_dong = "C";
            if (gr.ActiveCell.Value.ToString() == "")
            {
                try
                {
                    gr.ActiveCell.Value = loc_so(gr.Rows[i].Cells["so_hieu"].Text); gr.ActiveCell.Value = "";
                }
                catch { }
            }
            gr.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
        }

        /// <summary>
        /// Puts focus on column b_cot of the active row, or of the first row when there is no
        /// active row.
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
            // Leaving edit mode selects the cell without opening an editor.
            b_gr.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
        }

        /// <summary>
        /// Checks the bill number in column b_cot in stages: a format check for some units, blank
        /// handling, duplicates within the grid, rate table selection, then the server status. Each
        /// failure shows a message and returns.
        /// </summary>
        private void ktra_bp(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            //kiem tra neu ma bp rong
            string b_c = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            string b_so_id = gr.ActiveRow.Cells["so_id"].Text.ToString().Trim();
            // Keeps the row id in the shared field that xuong_dong tests before it adds a line.
            b_so_id_sdbs = b_so_id;

            se.se_nsd bdn = se.Fse_KTRA();
            // Only units 610, 611, 590 and 591 apply the format check. Bills starting with "A" or
            // "a" skip it.
            if (b_c != "" && (bdn.ma_dvi == "610" || bdn.ma_dvi == "611" || bdn.ma_dvi == "590" || bdn.ma_dvi == "591"))
            {
                if (b_c.Substring(0, 1).ToUpper() == "A") { }
                else
                {
                    if (b_c.Length != 8)
                    {
                    System.Windows.Forms.MessageBox.Show("lỗi:Bill không hợp lệ");
                    return;
                }
                try
                {
                    // Characters 2–7 taken as a number, mod 7, must equal the 8th character. For
                    // "X1234564", 123456 % 7 = 4, so it passes. "X1234565" fails.
                    int so = Int32.Parse(b_c.Substring(1, 6));
                    int du = Int32.Parse(b_c.Substring(7, 1));
                    int k = so % 7;
                    if (k != du)
                    {
                        System.Windows.Forms.MessageBox.Show("lỗi:Bill không hợp lệ");
                        return;
                           }
                       }
                       catch(Exception ex)
                       {
                           // A parse error only shows the exception text, and the remaining checks
                           // still run.
                           System.Windows.Forms.MessageBox.Show(ex.Message);
                       }
                }
             }

            // chua co so bill
            if (b_c == "")
            {
                // A blank bill keeps focus in place unless chk_bill_td is ticked, in which case
                // entry moves on without a bill number.
                if (chk_bill_td.Checked == false) return;
                next_cell(gr_lke, b_so_cot);
                if (b_chuyen_hang == "1") { b_so_id_sdbs = "0"; }
                return;
            }

            //KIEM TRA TRUNG SO HIEU
            int ktra = 0;
            // The active row matches itself, so a count above 1 means another row has the same
            // text. The cell is then cleared.
            for (int i = 0; i < gr.Rows.Count; i++)
            {
                if (gr.Rows[i].Cells[b_cot].Text.ToString() == b_c)
                {
                    ktra = ktra + 1;
                }
            }
            if (ktra > 1)
            {
                System.Windows.Forms.MessageBox.Show("Trùng số hiệu");
                int rw = gr.ActiveRow.Index;
                gr.Rows[rw].Cells[b_cot].Value = "";
                return;
            }
            // end kiem tra trung so hieu

            // MA BANG CUOC
            try
            {
                // A null SelectedValue throws on ToString and ends up in the catch. There the
                // "khai_thac" check decides whether entry may continue without a rate table.
                if (ma_bcuoc.SelectedValue.ToString() == "")
                {
                    System.Windows.Forms.MessageBox.Show("Lỗi: chưa chọn bảng cước");
                    return;
                }
            }
            catch
            {
                if (lenh.FQL_KTRA("khai_thac") != "C")
                {
                    System.Windows.Forms.MessageBox.Show("Lỗi: chưa chọn tuyến phát");
                    return;
                }
            }

            // KIEM TRA GIA TRI BILL
            string b_ngay = "";
            b_ngay = chuyen.CNG_CSO(ngay_nh.Text);

            Object[] b_dt = { b_c, b_ngay };

            string b_tt = "1";
            string b_ma_kh = "";

            b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Value.ToString();
            string b_so_id1 = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
            // The server is asked for the bill status only when the row id is blank or below
            // 100000, or no customer is set. Otherwise the status stays "1".
            if (b_so_id1 == "" || double.Parse(b_so_id1) < 100000 || b_ma_kh == "")
            {
                DataTable b_ktra = dbsql.Fdt_LKE(b_dt, "CPN_KTRA_BP_1");
                b_tt = b_ktra.Rows[0][0].ToString();
                b_ma_kh = b_ktra.Rows[0][1].ToString();
                // Rows whose stored id is above 100000 always get status "1", whatever the server
                // returns.
                if (double.Parse(b_so_id_sdbs) > 100000) b_tt = "1";
            }
            
            // When b_nhap_kh is "C", the customer code is taken from the row selected in ten_chu,
            // and this happens before the status is applied.
            if (b_nhap_kh == "C") gr_lke.ActiveRow.Cells["ma_kh"].Value = ten_ctu.SelectedRow.Cells["ma"].Text;

            // Statuses 1 and 2 move on. Statuses 0, 3 and 5 show an error and return focus to the
            // bill. Status 4 also sets the server's customer code. Any other value does nothing.
            switch (b_tt)
            {
                case "0":
                    System.Windows.Forms.MessageBox.Show("Lỗi: Số bill đã sử dụng");
                    cot_act(gr_lke, b_cot);
                    break;
                case "1":
                    next_cell(gr_lke, b_so_cot);
                    break;
                case "2":
                    next_cell(gr_lke, b_so_cot);
                    break;
                case "3":
                    System.Windows.Forms.MessageBox.Show("Lỗi: Chưa giao khách hàng");
                    cot_act(gr_lke, b_cot);
                    break;
                case "4":
                    gr_lke.ActiveRow.Cells["ma_kh"].Value = b_ma_kh;
                    // For these units the customer code is locked, and it is shown black on white
                    // even when disabled.
                    if (bdn.ma_dvi == "250" || bdn.ma_dvi == "251" || bdn.ma_dvi == "252" || bdn.ma_dvi == "253" || bdn.ma_dvi == "254" || bdn.ma_dvi == "255" || bdn.ma_dvi == "610" || bdn.ma_dvi == "611" || bdn.ma_dvi == "590"
                        || bdn.ma_dvi == "591")
                    {
                        ma_kh.Checked = false;
                        gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                        // Looks up the customer's row in the cached customer table to put its name
                        // in front of ten_huyen. The lookup assumes the code is present.
                        int i = bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ma", b_ma_kh);

                        gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.ForeColor = Color.Black;
                        gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.BackColor = Color.White;
                        gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.ForeColorDisabled = Color.Black;
                        gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.BackColorDisabled = Color.White;
                        ten_huyen.Text = Cthuvien.se.b_dt_ma_kh.Rows[i]["ten"].ToString() + " : " + ten_huyen.Text;
                    }
                    next_cell(gr_lke, b_so_cot);
                    break;
                case "5":
                    System.Windows.Forms.MessageBox.Show("Loi: Bill khong hop le");
                    cot_act(gr_lke, b_cot);
                    break;
                default:
                    break;
            }
            // end kiem tra gia trj bill


            //neu khong nhap cac gia tri trong den so hieu, tu dong nhap
            if (b_so_id_sdbs != "0")
            {
                // The row index is read after the switch. If next_cell went through xuong_dong,
                // the active row is the next line, and that line is the one filled here.
                int rw = gr.ActiveRow.Index;
                if (rw > 0)
                {
                    // Blank fields are filled from the row above. The first row (index 0) is never
                    // filled.
                    if (gr.Rows[rw].Cells["pt_tt"].Value.ToString() == "") { gr.Rows[rw].Cells["pt_tt"].Value = gr.Rows[rw - 1].Cells["pt_tt"].Value; }
                    if (gr.Rows[rw].Cells["ng_nhan"].Value.ToString() == "") { gr.Rows[rw].Cells["ng_nhan"].Value = gr.Rows[rw - 1].Cells["ng_nhan"].Value; }
                    // The weights are compared as the text "0.000000", so only that exact form
                    // counts as empty. Units 740, 741 and 743 never copy weights.
                    if (gr.Rows[rw].Cells["kluong_qd"].Value.ToString() == "0.000000")
                    {
                        if( bdn.ma_dvi != "740" & bdn.ma_dvi != "741" & bdn.ma_dvi != "743")
                        gr.Rows[rw].Cells["kluong_qd"].Value = gr.Rows[rw - 1].Cells["kluong_qd"].Value;
                    }
                    if (gr.Rows[rw].Cells["kluong"].Value.ToString() == "0.000000")
                    {
                        if (bdn.ma_dvi != "740" & bdn.ma_dvi != "741" & bdn.ma_dvi != "743")
                        gr.Rows[rw].Cells["kluong"].Value = gr.Rows[rw - 1].Cells["kluong"].Value;
                    }
                    if (gr.Rows[rw].Cells["ma_kh"].Value.ToString() == "") { gr.Rows[rw].Cells["ma_kh"].Value = gr.Rows[rw - 1].Cells["ma_kh"].Value; }
                    if (gr.Rows[rw].Cells["tinh"].Value.ToString() == "") { gr.Rows[rw].Cells["tinh"].Value = gr.Rows[rw - 1].Cells["tinh"].Value; }
                    if (gr.Rows[rw].Cells["loai_bp"].Value.ToString() == "") { gr.Rows[rw].Cells["loai_bp"].Value = gr.Rows[rw - 1].Cells["loai_bp"].Value; }
                }
            }
            //loai bo chuyen hang tu dong sang du

            if (b_chuyen_hang == "1") { b_so_id_sdbs = "0"; }
        }

        /// <summary>
        /// Reads the customer code, loads that customer's departments, VAT flag and receiver, warns
        /// if the server links the bill to another customer, and moves on when the customer exists
        /// in the cache.
        /// </summary>
        private void ktra_kh(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            se.se_nsd bdn = se.Fse_KTRA();
            string b_ma = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            // Only the text before the first hyphen is kept, so "KH01-ABC" becomes "KH01". It is
            // written back to the cell and kept in b_ma_kh_spx.
            if (b_ma.IndexOf("-") != -1)
            {
                b_ma = b_ma.Substring(0, b_ma.IndexOf("-"));
                gr_lke.ActiveRow.Cells["ma_kh"].Value = b_ma;
                b_ma_kh_spx = b_ma;
            }

            string b_so_hieu = gr.ActiveRow.Cells["so_hieu"].Text.ToString().Trim();
            string b_so_id = gr.ActiveRow.Cells["so_id"].Text.ToString().Trim();

            // The department list is narrowed to this customer and bound with "ma" as the display
            // member and "ten" as the value member.
            DataTable b_ma_phong = bang.Fdt_LOC(Cthuvien.se.b_dt_phong_kh, "ma_kh", b_ma);

            bang.P_BO_COT(ref b_ma_phong, "ma_kh");
            dr_phong.DataSource = b_ma_phong;
            dr_phong.DisplayMember = "ma";
            dr_phong.ValueMember = "ten";
            DataTable b_ma_kh = bang.Fdt_LOC(Cthuvien.se.b_dt_ma_kh, "ma", b_ma);
            // The VAT box is ticked only when the parameter query returns "C".
            string kt_vat = lenh.FHOI_THAMSO("ktra_vat", b_ma);
            if (kt_vat == "C") { chk_vat.Checked = true; }
            else
            {
                chk_vat.Checked = false;
            }

            Object[] b_dt_kh = { b_so_hieu };

            // If the server returns a customer code for this bill, it overwrites the entered one.
            DataTable b_ktra_kh = dbsql.Fdt_LKE(b_dt_kh, "CPN_CHECK_MA_KH");
            if (b_ktra_kh.Rows.Count > 0)
            {
                if (b_ktra_kh.Rows[0]["ma_kh"].ToString() != "")
                {
                    gr_lke.ActiveRow.Cells["ma_kh"].Value = b_ktra_kh.Rows[0]["ma_kh"].ToString();
                    System.Windows.Forms.MessageBox.Show("Loi: Khách hàng " + b_ktra_kh.Rows[0]["ma_kh"] + " tự tạo đơn!");
                }
            }
            try
            {
                // An unknown customer leaves the filtered table empty, so Rows[0] throws. The
                // receiver then keeps its value.
                if (b_ma_kh.Rows[0]["giaonhan"].ToString().Trim() != "")
                    gr.ActiveRow.Cells["ng_nhan"].Value = b_ma_kh.Rows[0]["giaonhan"].ToString();
            }
            catch { }
            //end get giaonhan

            try
            {
                // For an unknown customer the same exception skips setting the name and moving on,
                // so focus stays on the code.
                ten_huyen.Text = b_ma_kh.Rows[0]["ten"].ToString();
                next_cell(gr, b_so_cot);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Normalises the payment method and, for method "N", writes a collection note into ghi_chu
        /// before moving on.
        /// </summary>
        private void ktra_ttoan(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            se.se_nsd bdn = se.Fse_KTRA();
            string b_tt = gr_lke.ActiveRow.Cells["pt_tt"].Value.ToString();
            string b_ma_bc = "";
            try
            {
                b_ma_bc = ma_bcuoc.SelectedValue.ToString();
            }
            catch { }
            string b_cod = "0";
            // Any method other than C, T or P is reset to "C", including "N". b_tt still holds the
            // value read earlier, so the "N" note logic below runs.
            if (b_tt == "C" || b_tt == "T" || b_tt == "P") { }
            else
            {
                gr_lke.ActiveRow.Cells["pt_tt"].Value = "C";
            }
            if (b_tt == "N")
            {
                // The note is "Thu " followed by the invoice amount passed through chuyen.CH_CSO,
                // then ";".
                string b_duno = "Thu " + chuyen.CH_CSO(gr_lke.ActiveRow.Cells["tien_hd"].Value.ToString(), -1) + ";";
                if ((gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(b_duno) == false))
                {

                    // On the first pass the note is put in front of the existing text, except for
                    // unit 150.
                    if (bdn.ma_dvi == "150") { }
                    else
                        gr_lke.ActiveRow.Cells["ghi_chu"].Value = b_duno + " " + gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                }
                else
                {
                    string b_noidung = gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                    b_noidung = b_noidung.Replace(b_duno, "");
                    // If the note is already there, the amount is recomputed as invoice plus COD
                    // fee. The whole ghi_chu is then replaced by the new note, except for units
                    // 150 and 550.
                    double so = chuyen.CSO_SO(gr_lke.ActiveRow.Cells["tien_hd"].Value.ToString()) + chuyen.CSO_SO(gr_lke.ActiveRow.Cells["cuoc_cod"].Value.ToString());
                    b_duno = "Thu " + chuyen.CH_CSO(so + "", -1) + ";";
                    if (bdn.ma_dvi == "150" || bdn.ma_dvi == "550") { }
                    else
                        gr_lke.ActiveRow.Cells["ghi_chu"].Value = b_duno;
                }
            }

            // Entry moves on whether or not the note changed.
            next_cell(gr, b_so_cot);
        }

        
    }
}
