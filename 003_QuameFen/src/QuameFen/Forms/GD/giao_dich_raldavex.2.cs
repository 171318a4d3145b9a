/*
 * Validates and fills one grid row at a time while staff key a shipment batch, deciding where the
 * cursor goes after each cell. gr_nhap and gr_sua prepare the grid and its column rules before
 * entry starts. After each bill number, customer code or payment cell is checked, ktra_bp, ktra_kh
 * and ktra_ttoan either reactivate the same cell or call next_cell. When next_cell finds no
 * further editable visible column in the row, it calls xuong_dong, which moves down or appends a
 * row seeded from the row above. The methods share the ultraDataSource1 rows, the b_id_dong_moi
 * row-id counter, b_so_cot and the b_so_id_sdbs mode flag.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Cthuvien;
using Control = System.Windows.Forms.Control;
using Cursors = System.Windows.Forms.Cursors;
using KeyEventArgs = System.Windows.Forms.KeyEventArgs;
using MessageBox = System.Windows.Forms.MessageBox;
using Point = System.Drawing.Point;
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_raldavex : fnhap
    {
        /// <summary>
        /// Starts a fresh batch: every column is made editable, the data source is emptied down to
        /// one row, and that row gets default values and the next temporary id from b_id_dong_moi.
        /// The computed and lookup columns are locked only after edit mode is entered, so they stay
        /// read-only while the rest of the row remains editable.
        /// </summary>
        private void gr_nhap(UltraGrid gr, string b_col)
        {
            se.se_nsd b_nsd = se.Fse_KTRA();
            for (int i = 0; i < gr.DisplayLayout.Bands[0].Columns.Count; i++)
            {
                gr.DisplayLayout.Bands[0].Columns[i].CellActivation = Activation.AllowEdit;
            }
            // Any exception from setting the payment column's style is swallowed, so the rest of
            // the grid setup still runs.
            try
            {
                gr.DisplayLayout.Bands[0].Columns["pt_tt"].Style = ColumnStyle.DropDownList;
            }
            catch
            {
            }
            // Clearing then adding one row leaves exactly one blank row, so Rows[0] below always
            // exists.
            ultraDataSource1.Rows.Clear();
            ultraDataSource1.Rows.Add();
            gr.DataSource = ultraDataSource1;
            gr.Rows[0].Cells[b_col].Activate();
            gr.ActiveRow.Cells["so_id"].Value = b_id_dong_moi;
            // Each new row takes the current counter value and the counter then advances, so ids
            // stay distinct within the session.
            b_id_dong_moi++;
            gr.ActiveRow.Cells["loai_bp"].Value = "1";
            gr.ActiveRow.Cells["huyen"].Value = "0";
            gr.ActiveRow.Cells["pt_tt"].Value = "C";
            gr.ActiveRow.Cells["stt"].Value = "1";
            gr.ActiveRow.Cells["ng_nhan"].Value = b_nsd.nsd;
            chon_cot(bill_dtac,  gr_lke);
            chon_cot(loai_bp,  gr_lke);
            chon_cot(ma_kh,  gr_lke);
            chon_cot(phong,  gr_lke);
            chon_cot(tinh,  gr_lke);
            chon_cot(dchi, gr_lke);
            chon_cot(huyen,  gr_lke);
            chon_cot(kluong,  gr_lke);
            chon_cot(vung_sau, gr_lke);
            chon_cot(ghi_chu, gr_lke);
            chon_cot(pt_tt,  gr_lke);

            gr.PerformAction(UltraGridAction.EnterEditMode);
            gr.DisplayLayout.Bands[0].Columns["tong_cuoc"].CellActivation = Activation.NoEdit;
            gr.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.NoEdit;
            gr.DisplayLayout.Bands[0].Columns["dthu"].CellActivation = Activation.NoEdit;
            gr.DisplayLayout.Bands[0].Columns["phong"].CellActivation = Activation.NoEdit;
            gr.DisplayLayout.Bands[0].Columns["ten_kh"].CellActivation = Activation.NoEdit;
            gr.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Activation.NoEdit;
        }

        /// <summary>
        /// Prepares the grid for editing existing rows by making every column editable again. The
        /// customer column is disabled when FQL_HOI_Q("CPN", "NBO", "M") does not return "C".
        /// </summary>
        private void gr_sua(UltraGrid gr)
        {
            for (int k = 0; k < gr.DisplayLayout.Bands[0].Columns.Count; k++)
            {
                // Exceptions are caught per column, so a failure on one column does not stop the
                // loop for the columns after it.
                try
                {
                    gr.DisplayLayout.Bands[0].Columns[k].CellActivation = Activation.AllowEdit;
                    gr.DisplayLayout.Bands[0].Columns["pt_tt"].Style = ColumnStyle.DropDownList;

                    if (gr.DisplayLayout.Bands[0].Columns[k].Key == "ma_kh")
                    {
                        if (Cthuvien.lenh.FQL_HOI_Q("CPN", "NBO", "M") != "C")
                        {
                            gr.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.Disabled;
                        }
                    }
                }
                catch
                {
                }
            }
            gr.PerformAction(UltraGridAction.EnterEditMode);
        }
        /// <summary>
        /// Moves to the first column to the right of the active cell that is both AllowEdit and not
        /// hidden, scanning only up to index b_so_cot - 1. Setting c1 to b_so_cot ends the loop
        /// after the first match, and b_nhay records that a match was found. If none is found, the
        /// cursor leaves the row through xuong_dong.
        /// </summary>
        private void next_cell(UltraGrid gr, int b_so_cot)
        {
            string col_key = gr.ActiveCell.Column.Key;
            var b_col_index = gr.ActiveCell.Column.Index;
            int b_nhay = 0;

            for (int c1 = b_col_index + 1; c1 < b_so_cot; c1++)
            {
                if (gr.DisplayLayout.Bands[0].Columns[c1].CellActivation == Activation.AllowEdit)
                {
                    if (!gr.DisplayLayout.Bands[0].Columns[c1].Hidden)
                    {
                        gr.ActiveRow.Cells[c1].Activate();
                        gr.PerformAction(UltraGridAction.EnterEditMode);
                        c1 = b_so_cot;
                        b_nhay = 1;
                    }
                }
            }
            if (b_nhay == 0) xuong_dong(gr_lke);
        }
        /// <summary>
        /// Relies on the grid's own tab order rather than on the column scan that next_cell uses.
        /// </summary>
        private void prev_cell(UltraGrid gr, int b_so_cot)
        {
            gr.PerformAction(UltraGridAction.PrevCellByTab);
            gr.PerformAction(UltraGridAction.EnterEditMode);
        }

        /// <summary>
        /// Ends entry on the current row. When b_so_id_sdbs is not "0", focus returns to the
        /// so_hieu box and no row is added. Otherwise the header controls are disabled, the cursor
        /// moves to the row below, and a new row is appended if the active row is the last one.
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
                chung_tu_tong(gr_lke);
                gr.DataSource = ultraDataSource1;

                int b_hang = 0;

                // Without an active cell the exception is caught and b_hang stays 0, so the code
                // treats the first row as the current one.
                try
                {
                    b_hang = gr.ActiveCell.Row.Index;
                }
                catch
                {
                }
                if (b_hang >= 0)
                {
                    ngay_nh.Enabled = false;
                    ma_bcuoc.Enabled = false;
                    tui_so.Enabled = false;
                    ma_nt.Enabled = false;
                    tu_dvi.Enabled = false;
                    tinh_gui.Enabled = false;
                }

                // An existing next row is simply entered. Only at the end of the list is a new row
                // appended and filled from the row above.
                if (gr.ActiveRow.HasNextSibling())
                {
                    gr.PerformAction(UltraGridAction.BelowRow);
                }
                else if (!gr.ActiveRow.HasNextSibling())
                {
                    ultraDataSource1.Rows.Add();
                    // Copies cells by position from index 2 up to b_so_cot - 9. For example, with
                    // b_so_cot = 20 the values in columns 2 to 11 are carried down. The named
                    // cells below are then set or reset one by one.
                    for (int k = 2; k <= (b_so_cot - 9); k++)
                    {
                        gr.Rows[b_hang + 1].Cells[k].Value = gr.Rows[b_hang].Cells[k].Value;
                    }
                    gr.Rows[b_hang + 1].Cells["pt_tt"].Value = gr.Rows[b_hang].Cells["pt_tt"].Value;
                    gr.Rows[b_hang + 1].Cells["ng_nhan"].Value = gr.Rows[b_hang].Cells["ng_nhan"].Value;
                    // The cell text is used rather than its value, so the new row gets the code
                    // exactly as it is shown.
                    gr.Rows[b_hang + 1].Cells["ma_kh"].Value = gr.Rows[b_hang].Cells["ma_kh"].Text;// Copy nguyen dai ma_kh
                    gr.Rows[b_hang + 1].Cells["vung_sau"].Value = "";
                    gr.Rows[b_hang + 1].Cells["cuoc_bs"].Value = "0";
                    gr.Rows[b_hang + 1].Cells["cod"].Value = "0";

                    // Only an empty id gets a fresh number from b_id_dong_moi, so a row that
                    // already has an id keeps it.
                    if (gr.Rows[b_hang + 1].Cells["so_id"].Value.ToString() == "")
                    {
                        gr.Rows[b_hang + 1].Cells["so_id"].Value = b_id_dong_moi;
                        b_id_dong_moi++;
                    }
                }

                grid2.P_DAT_STT(gr_lke);
                // Both branches land on row b_hang + 1, so this needs either an existing next row
                // or the row just appended.
                gr.Rows[b_hang + 1].Activate();
                gr.ActiveRow.Cells["so_hieu"].Activate();
                btnchon.Visible = true;
                b_xoa_dong = "C";
                if (gr.ActiveCell.Value.ToString() == "")
                {
                    try
                    {
                        gr.ActiveCell.Value = loc_so(gr.Rows[b_hang].Cells["so_hieu"].Text);
                        gr.ActiveCell.Value = "";
                    }
                    catch
                    {
                    }
                }
                gr.PerformAction(UltraGridAction.EnterEditMode);
            }
        }

        /// <summary>
        /// Puts the cursor back into column b_cot after a rejected value. If there is no active
        /// row, the exception sends it to the same column of the first row.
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
        /// Checks the bill number in column b_cot of the active row. It runs a branch-specific
        /// format check, a duplicate check across the grid, and a database status check, then
        /// either advances the cursor or keeps it on the bill.
        /// </summary>
        private void ktra_bp(UltraGrid gr, string b_cot)
        {
            var a = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            var c = gr.ActiveRow.Cells["so_id"].Text.ToString().Trim();

            se.se_nsd b_nsd = se.Fse_KTRA();
            // For these four branches, a bill that does not start with "A" must be 8 characters
            // long. Characters 2 to 7, taken as a number modulo 7, must equal the last digit. For
            // "B1234564": 123456 % 7 = 4, which matches the final 4, so the bill passes.
            if (b_nsd.ma_dvi == "610" || b_nsd.ma_dvi == "611" || b_nsd.ma_dvi == "590" || b_nsd.ma_dvi == "591")
            {
                if (a.Substring(0, 1).ToUpper() == "A")
                {
                }
                else
                {
                    if (a.Length != 8)
                    {
                        MessageBox.Show("lỗi:Bill không hợp lệ");
                        return;
                    }
                    try
                    {
                        int b_c = Int32.Parse(a.Substring(1, 6));
                        int b_p = Int32.Parse(a.Substring(7, 1));
                        int b_t = b_c % 7;
                        if (b_t != b_p)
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

            // An empty bill advances the cursor only when chk_bill_td is checked. Otherwise the
            // cursor stays on the bill cell.
            if (a == "")
            {
                if (chk_bill_td.Checked == false)
                    return;
                next_cell(gr_lke, b_so_cot);
            }
            else
            {
                // The count includes the active row itself, so a value of 2 or more means another
                // row already holds the same bill. The current cell is then cleared.
                int b_trung = 0;
                for (int k = 0; k < gr.Rows.Count; k++)
                {
                    if (gr.Rows[k].Cells[b_cot].Text.ToString() == a)
                    {
                        b_trung++;
                    }
                }
                if (b_trung > 1)
                {
                    MessageBox.Show("Trùng số hiệu");
                    var b_chi_so = gr.ActiveRow.Index;
                    gr.Rows[b_chi_so].Cells[b_cot].Value = "";
                    return;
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
                        if (Cthuvien.lenh.FQL_KTRA("khai_thac") != "C")
                        {
                            MessageBox.Show("Lỗi: chưa chọn tuyến phát");
                            return;
                        }

                    }
                    string b_ngay = "";

                    b_ngay = chuyen.CNG_CSO(ngay_nh.Text);
                    object[] b_ma =
                    {
                    a,b_ngay
                };

                    string b_thu = "1";
                    string b_ma_kh = "";
                    b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Value.ToString();
                    var b_stt = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                    // The database is queried only for rows with an empty or below-100000 id, or
                    // an empty customer code. Otherwise b_thu stays "1" and the bill is accepted.
                    // After a query, a b_so_id_sdbs above 100000 forces acceptance whatever status
                    // came back.
                    if ((b_stt == "" || double.Parse(b_stt) < 100000) || b_ma_kh == "")
                    {
                        DataTable b_db = dbsql.Fdt_LKE(b_ma, "CPN_KTRA_BP_1");
                        b_thu = b_db.Rows[0][0].ToString();
                        b_ma_kh = b_db.Rows[0][1].ToString();
                        if (double.Parse(b_so_id_sdbs) > 100000)
                            b_thu = "1";
                    }
                    // When b_nhap_kh is "C", the customer code comes from the row selected in
                    // ten_ctu and overrides the code already in the grid.
                    if (b_nhap_kh == "C")
                        gr_lke.ActiveRow.Cells["ma_kh"].Value = ten_ctu.SelectedRow.Cells["ma"].Text;

                    // Statuses "0", "3" and "5" show a message and keep the cursor on the bill.
                    // Statuses "1", "2" and "4" advance the cursor. Any other status leaves the
                    // cursor where it is.
                    switch (b_thu)
                    {
                        case "0":
                            MessageBox.Show("Lỗi: Số bill đã sử dụng");
                            cot_act(gr_lke, b_cot);
                            break;
                        case "1":
                            next_cell(gr_lke, b_so_cot);
                            break;
                        case "2": // bill khong ton tai
                            next_cell(gr_lke, b_so_cot);
                            break;
                        case "3": // Chua giao khach hang
                            MessageBox.Show("Lỗi: Chưa giao khách hàng");
                            cot_act(gr_lke, b_cot);
                            break;
                        // The customer code from the query is written into the row. For the listed
                        // branches the customer column is also locked, and the customer name from
                        // se.b_dt_ma_kh is put in front of ten_huyen.
                        case "4":
                            gr_lke.ActiveRow.Cells["ma_kh"].Value = b_ma_kh;
                            if (b_nsd.ma_dvi == "250" || b_nsd.ma_dvi == "251" || b_nsd.ma_dvi == "252" || b_nsd.ma_dvi == "253" || b_nsd.ma_dvi == "254" || b_nsd.ma_dvi == "255" || b_nsd.ma_dvi == "610" || b_nsd.ma_dvi == "611" || b_nsd.ma_dvi == "590" || b_nsd.ma_dvi == "591")
                            {
                                ma_kh.Checked = false;
                                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.Disabled;
                                int a_row = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b_ma_kh);
                                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.ForeColor = Color.Black;
                                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.BackColor = Color.White;
                                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.ForeColorDisabled = Color.Black;
                                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.BackColorDisabled = Color.White;
                                ten_huyen.Text = se.b_dt_ma_kh.Rows[a_row]["ten"].ToString() + " : " + ten_huyen.Text;
                            }

                            next_cell(gr_lke, b_so_cot);
                            break;
                        case "5": // sai ma bill dai ly. 
                            MessageBox.Show("Loi: Bill khong hop le");
                            cot_act(gr_lke, b_cot);
                            break;
                    }
                    // When b_so_id_sdbs is not "0", xuong_dong adds no rows, so blank cells are
                    // filled here from the row above instead. The first row is skipped because it
                    // has nothing above it.
                    if (b_so_id_sdbs != "0")
                    {
                        int b_row = gr.ActiveRow.Index;
                        if (b_row > 0)
                        {
                            if (gr.Rows[b_row].Cells["pt_tt"].Value.ToString() == "")
                            {
                                gr.Rows[b_row].Cells["pt_tt"].Value = gr.Rows[b_row - 1].Cells["pt_tt"].Value;
                            }
                            if (gr.Rows[b_row].Cells["ng_nhan"].Value.ToString() == "")
                            {
                                gr.Rows[b_row].Cells["ng_nhan"].Value = gr.Rows[b_row - 1].Cells["ng_nhan"].Value;
                            }
                            // A weight shown as "0.000000" counts as empty. Branches 740, 741 and
                            // 743 keep their zero weights instead of copying them from the row
                            // above.
                            if (gr.Rows[b_row].Cells["kluong_qd"].Value.ToString() == "0.000000")
                            {
                                if (b_nsd.ma_dvi != "740" & b_nsd.ma_dvi != "741" & b_nsd.ma_dvi != "743")
                                {
                                    gr.Rows[b_row].Cells["kluong_qd"].Value = gr.Rows[b_row - 1].Cells["kluong_qd"].Value;
                                }
                            }
                            if (gr.Rows[b_row].Cells["kluong"].Value.ToString() == "0.000000")
                            {
                                if (b_nsd.ma_dvi != "740" & b_nsd.ma_dvi != "741" & b_nsd.ma_dvi != "743")
                                    gr.Rows[b_row].Cells["kluong"].Value = gr.Rows[b_row - 1].Cells["kluong"].Value;
                            }
                            if (gr.Rows[b_row].Cells["ma_kh"].Value.ToString() == "")
                            {
                                gr.Rows[b_row].Cells["ma_kh"].Value = gr.Rows[b_row - 1].Cells["ma_kh"].Value;
                            }
                            if (gr.Rows[b_row].Cells["tinh"].Value.ToString() == "")
                            {
                                gr.Rows[b_row].Cells["tinh"].Value = gr.Rows[b_row - 1].Cells["tinh"].Value;
                            }
                            if (gr.Rows[b_row].Cells["loai_bp"].Value.ToString() == "")
                            {
                                gr.Rows[b_row].Cells["loai_bp"].Value = gr.Rows[b_row - 1].Cells["loai_bp"].Value;
                            }
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Checks and resolves the customer code typed into column b_cot for the active row. It
        /// rebinds the dr_phong drop-down, sets the VAT checkbox when on the first row, and fills
        /// the receiver and customer-name cells before advancing the cursor.
        /// </summary>
        private void ktra_kh(UltraGrid gr, string b_cot)
        {
            se.se_nsd b_nsd = se.Fse_KTRA();
            var a = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            // This branch enters the short name, which is translated to the customer code through
            // the ten_tat column.
            if (b_nsd.ma_dvi == "190")
            {
                a = se.b_dt_ma_kh.Rows[bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ten_tat", a)]["ma"].ToString();

            }
            // Text after the first dash is dropped. For example "KH01-ABC" becomes "KH01", which
            // is written back to the cell and kept in b_ma_kh_spx.
            if (b_nsd.ma_dvi == "210")
            {
                if (a.IndexOf("-") != -1)
                {
                    a = a.Substring(0, a.IndexOf("-"));
                    gr_lke.ActiveRow.Cells["ma_kh"].Value = a;
                    b_ma_kh_spx = a;
                }
            }
            var b = gr.ActiveRow.Cells["so_hieu"].Text.ToString().Trim();
            var c = gr.ActiveRow.Cells["so_id"].Text.ToString().Trim();
            if (b_nsd.ma_dvi == "631")
            {
                // Six-character codes starting with "KG" or "VT" are accepted. Any other code
                // found at a row index above 0 is refused, and the message shows the value from
                // that row's mo_ta column.
                if (a.Length == 6 & (a.Substring(0, 2) == "KG" || a.Substring(0, 2) == "VT"))
                {
                }
                else
                {
                    int b_row = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", a);
                    if (b_row > 0)
                    {
                        MessageBox.Show("loi: Mã khách hàng cũ không sử dụng. Đổi sang mã mới 6 ký tự:" +
                                        se.b_dt_ma_kh.Rows[b_row]["mo_ta"].ToString());
                        return;
                    }
                }
            }
            if (b_nsd.ma_dvi == "520")
            {
                try
                {
                    object[] b_ma =
                    {
                    b, a
                };
                    DataTable b_db = dbsql.Fdt_LKE(b_ma, "CPN_KTRA_BP_KH");
                    // A returned "0" is reported as a duplicate only for rows with an empty so_id.
                    // Any exception from the query or the lookup is swallowed.
                    if (b_db.Rows[0][0].ToString() == "0" & c == "")
                    {
                        MessageBox.Show("Lỗi: Trùng bill khách hàng " + a);
                        return;
                    }

                }
                catch
                {
                }
                if (b_so_id_sdbs != "0")
                {
                    int b_row = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", a);
                    ten_ctu.Text = se.b_dt_ma_kh.Rows[b_row]["ten_tat"].ToString();
                }
            }
            object[] b_ar =
                          {
                    a
                };
            // Other branches get the room list for this customer, with the ma_kh column removed.
            // Branch 520 instead gets the full customer list, loading it from the database when it
            // is empty, dropping rows whose loai is "1", and keeping only a few columns.
            if (b_nsd.ma_dvi != "520")
            {
                DataTable b_dt_phong = bang.Fdt_LOC(se.b_dt_phong_kh, "ma_kh", a);
                bang.P_BO_COT(ref b_dt_phong, "ma_kh");
                dr_phong.DataSource = b_dt_phong;
                dr_phong.DisplayMember = "ma";
                dr_phong.ValueMember = "ten";
            }
            else
            {
                if (se.b_dt_ma_kh.Rows.Count < 1)
                {
                    se.b_dt_ma_kh = dbsql.Fdt_LKE("CPN_MA_KH_DS");
                }
                DataTable b_dt = se.b_dt_ma_kh.Copy();
                bang.P_BO_HANG(ref b_dt, "loai", "1");
                bang.P_BO_COT(ref b_dt, "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no");
                bang.P_DOI_VTRI(ref b_dt, "ma", "ten");
                dr_phong.DataSource = b_dt;
                dr_phong.DisplayMember = "ma";
                dr_phong.ValueMember = "ten";
            }
            DataTable dt = bang.Fdt_LOC(se.b_dt_ma_kh, "ma", a);

            // The VAT checkbox is set only while on the first row: "K" from FHOI_THAMSO unchecks
            // it, and any other answer checks it.
            if (gr.ActiveRow.Index == 0)
            {
                string b_vat = lenh.FHOI_THAMSO("ktra_vat", a);
                if (b_vat == "K")
                {
                    chk_vat.Checked = false;
                }
                else
                {
                    chk_vat.Checked = true;
                }
            }
            // Only a non-blank giaonhan value overwrites the receiver. If no customer row matched,
            // the exception is ignored.
            try
            {
                if (dt.Rows[0]["giaonhan"].ToString().Trim() != "")
                    gr.ActiveRow.Cells["ng_nhan"].Value = dt.Rows[0]["giaonhan"].ToString();
            }
            catch
            {

            }
            // If the customer is not found, dt.Rows[0] throws, and the cursor does not advance.
            // Branch 210 instead jumps to the tinh column.
            try
            {
                if (b_kieu_cty == "740" || b_kieu_cty == "200")
                {

                }
                else
                {
                    gr.ActiveRow.Cells["ten_kh"].Value = dt.Rows[0]["ten"].ToString();
                }
                if (b_nsd.ma_dvi == "190")
                {
                    gr.ActiveRow.Cells["phong"].Value = dt.Rows[0]["ten"].ToString();
                }
                ten_huyen.Text = dt.Rows[0]["ten"].ToString();
                next_cell(gr, b_so_cot);
            }
            catch
            {
                if (b_nsd.ma_dvi == "210")
                {
                    gr_lke.ActiveRow.Cells["tinh"].Activate();
                    gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                }
            }
        }
        /// <summary>
        /// Normalises the payment-method cell, then advances the cursor.
        /// </summary>
        private void ktra_ttoan(UltraGrid gr, string b_cot)
        {
            se.se_nsd b_nsd = se.Fse_KTRA();
            string pt_tt = gr_lke.ActiveRow.Cells["pt_tt"].Value.ToString();
            string b_ma_bc = "";
            try
            {
                b_ma_bc = ma_bcuoc.SelectedValue.ToString();
            }
            catch
            {
            }
            string b_giao_kh = "0";
            // Any value other than C, T or P is replaced by "C". For example, "X" becomes "C". The
            // local pt_tt still holds the typed value, so the following test still sees the
            // original entry.
            if (pt_tt == "C" || pt_tt == "T" || pt_tt == "P")
            {

            }
            else
            {
                gr_lke.ActiveRow.Cells["pt_tt"].Value = "C";
            }
            if (pt_tt == "N")
            {
                string b_chuoi = "";
                if (!gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(b_chuoi))
                {
                    if (b_nsd.ma_dvi == "150")
                    {
                    }
                    else
                        gr_lke.ActiveRow.Cells["ghi_chu"].Value = b_chuoi + " " + gr_lke.ActiveRow.Cells["ghi_chu"].Value;
                }
                else
                {
                    string b_tru = gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                    b_tru = b_tru.Replace(b_chuoi, "");
                    double b_tong = chuyen.CSO_SO(gr_lke.ActiveRow.Cells["tien_hd"].Value.ToString()) + chuyen.CSO_SO(gr_lke.ActiveRow.Cells["cuoc_cod"].Value.ToString());
                    if (b_nsd.ma_dvi == "150" || b_nsd.ma_dvi == "550")
                    {
                    }
                    else
                        gr_lke.ActiveRow.Cells["ghi_chu"].Value = b_chuoi;
                }
            }
            next_cell(gr, b_so_cot);
        }
    }
}
