/*
 * Drives keyboard entry in the consignment grid gr_lke, whose rows live in ultraDataSource1.
 * gr_xem, gr_nhap and gr_sua decide which columns are editable and reset or prepare the grid.
 * ktra_bp checks the bill number just typed and ktra_kh resolves the customer code; on success
 * each calls next_cell. next_cell moves to the next editable column and, at the end of a row,
 * calls xuong_dong, which moves down or appends a row seeded from the one above. They share the
 * b_id_dong_moi row counter, the column count b_so_cot and b_so_id_sdbs, which ktra_bp sets and
 * xuong_dong reads.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using System.Data.SqlClient;
using ClosedXML.Excel;
using System.Drawing;
using Infragistics.Win.UltraWinTabControl;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_580 : Cthuvien.fnhap
    {
        /// <summary>
        /// Read-only view of the grid. When b_sua is 2 the data source is reset to one blank row
        /// and only column b_col is made editable with the cursor in it. For any other b_sua value
        /// every column is set to NoEdit.
        /// </summary>
        private void gr_xem(UltraGrid gr, string b_col)
        {
            for (int x = 0; x < gr.DisplayLayout.Bands[0].Columns.Count; x++)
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
                    gr.DisplayLayout.Bands[0].Columns[x].CellActivation = Activation.NoEdit;
            }
        }
        /// <summary>
        /// Prepares the grid for a fresh entry batch. It unlocks every column, replaces the data
        /// with one seeded row, focuses b_col and then relocks the columns that code fills in.
        /// </summary>
        private void gr_nhap(UltraGrid gr, string b_col)
        {
            // The session object supplies the current user code, which becomes the default value
            // of ng_nhan below.
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            for (int x = 0; x < gr.DisplayLayout.Bands[0].Columns.Count; x++)
            {
                gr.DisplayLayout.Bands[0].Columns[x].CellActivation = Activation.AllowEdit;
            }
            // The dropdown styles are wrapped in try so that a layout lacking pt_tt or ng_nhan
            // does not stop the rest of the setup.
            try
            {
                gr.DisplayLayout.Bands[0].Columns["pt_tt"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                gr.DisplayLayout.Bands[0].Columns["ng_nhan"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            }
            catch
            {
            }
            // Clearing first and adding one row means the grid always starts with exactly one row,
            // index 0, which the next line activates.
            ultraDataSource1.Rows.Clear();
            ultraDataSource1.Rows.Add();
            gr.DataSource = ultraDataSource1;
            gr.Rows[0].Cells[b_col].Activate();
            // so_id is taken from the shared counter and the counter is then advanced, so each new
            // row gets the next number. xuong_dong draws from the same counter.
            gr.ActiveRow.Cells["so_id"].Value = b_id_dong_moi;
            b_id_dong_moi++;
            gr.ActiveRow.Cells["loai_bp"].Value = "1";
            gr.ActiveRow.Cells["huyen"].Value = "0";
            gr.ActiveRow.Cells["pt_tt"].Value = "C";
            gr.ActiveRow.Cells["stt"].Value = "1";
            gr.ActiveRow.Cells["ng_nhan"].Value = se.nsd;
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
            // These columns are locked after edit mode starts. next_cell only stops on AllowEdit
            // columns, so Enter skips over them. ktra_kh writes ten_kh and phong itself.
            gr.DisplayLayout.Bands[0].Columns["tong_cuoc"].CellActivation = Activation.NoEdit;
            gr.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.NoEdit;
            gr.DisplayLayout.Bands[0].Columns["dthu"].CellActivation = Activation.NoEdit;
            gr.DisplayLayout.Bands[0].Columns["phong"].CellActivation = Activation.NoEdit;
            gr.DisplayLayout.Bands[0].Columns["ten_kh"].CellActivation = Activation.NoEdit;
            gr.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Activation.NoEdit;
        }
        /// <summary>
        /// Edit mode for existing rows. Every column is unlocked except p_phi and vat. ng_nhan
        /// becomes a free-text DropDown rather than the DropDownList used by gr_nhap.
        /// </summary>
        private void gr_sua(UltraGrid gr)
        {
            for (int x = 0; x < gr.DisplayLayout.Bands[0].Columns.Count; x++)
            {
                // Each pass has its own try, so an error on one column is swallowed and the loop
                // goes on with the next column.
                try
                {
                    gr.DisplayLayout.Bands[0].Columns[x].CellActivation = Activation.AllowEdit;
                    gr.DisplayLayout.Bands[0].Columns["pt_tt"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                    gr.DisplayLayout.Bands[0].Columns["ng_nhan"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDown;
                    gr.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Activation.NoEdit;
                    gr.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.NoEdit;
                    if (gr.DisplayLayout.Bands[0].Columns[x].Key == "ma_kh")
                    {
                        // ma_kh stays editable only when the permission query returns "C". Any
                        // other answer disables the column for this edit session.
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
        /// Moves to the next column to the right of the active cell, below index b_so_cot, that is
        /// both AllowEdit and visible. Example: from column 3, with column 4 NoEdit and column 5
        /// hidden, the cursor lands on column 6. If no such column exists, b stays 0 and xuong_dong
        /// is called on gr_lke, whatever grid was passed in.
        /// </summary>
        private void next_cell(UltraGrid gr, int b_so_cot)
        {
            string key = gr.ActiveCell.Column.Key;
            int c = gr.ActiveCell.Column.Index;
            int b = 0;
            for (int x = c + 1; x < b_so_cot; x++)
            {
                if (gr.DisplayLayout.Bands[0].Columns[x].CellActivation == Activation.AllowEdit)
                {
                    if (!gr.DisplayLayout.Bands[0].Columns[x].Hidden)
                    {
                        gr.ActiveRow.Cells[x].Activate();
                        gr.PerformAction(UltraGridAction.EnterEditMode);
                        // Setting x to b_so_cot ends the scan after the first match, and b records
                        // that a cell was found.
                        x = b_so_cot;
                        b = 1;
                    }
                }
            }
            if (b == 0) xuong_dong(gr_lke);
        }
        /// <summary>
        /// Uses the grid's own PrevCell action instead of the scan in next_cell. b_so_cot is not
        /// used.
        /// </summary>
        private void prev_cell(UltraGrid gr, int b_so_cot)
        {
            gr.PerformAction(UltraGridAction.PrevCell);
            gr.PerformAction(UltraGridAction.EnterEditMode);
        }
        /// <summary>
        /// Called when entry runs off the end of a row.
        /// </summary>
        private void xuong_dong(UltraGrid gr)
        {
            // bills từ file import
            if (double.Parse(b_so_id_sdbs) > 100000)
            {
                so_hieu.Focus();
                so_hieu.SelectAll();
            }
            else
            {
                // Normal path. The grid is rebound, header controls are disabled, and the cursor
                // goes to so_hieu on the next row. If there is no next row, one is created first.
                chung_tu_tong(gr_lke);
                gr.DataSource = ultraDataSource1;
                int x = 0;
                // With no active cell the exception is swallowed and x stays 0, so row 0 is
                // treated as the current row.
                try
                {
                    x = gr.ActiveCell.Row.Index;
                }
                catch
                {

                }
                // Disables the header fields (date, rate table, bag, currency, sending unit and
                // province) once rows are being entered, so they cannot change under rows already
                // keyed.
                if (x >= 0)
                {
                    ngay_nh.Enabled = false;
                    ma_bcuoc.Enabled = false;
                    tui_so.Enabled = false;
                    ma_nt.Enabled = false;
                    tu_dvi.Enabled = false;
                    tinh_gui.Enabled = false;
                }
                if (gr.ActiveRow.HasNextSibling())
                {
                    gr.PerformAction(UltraGridAction.BelowCell);
                }
                else if (!gr.ActiveRow.HasNextSibling())
                {
                    // Appends a row and copies columns 2 through b_so_cot-9 from row x. Example:
                    // with b_so_cot = 30, columns 2 to 21 are carried down. vung_sau, cuoc_bs and
                    // cod are then reset instead of inherited.
                    ultraDataSource1.Rows.Add();
                    for (int k = 2; k <= (b_so_cot - 9); k++)
                    {
                        gr.Rows[x + 1].Cells[k].Value = gr.Rows[x].Cells[k].Value;
                    }
                    gr.Rows[x + 1].Cells["pt_tt"].Value = gr.Rows[x].Cells["pt_tt"].Value;
                    gr.Rows[x + 1].Cells["ng_nhan"].Value = gr.Rows[x].Cells["ng_nhan"].Value;
                    gr.Rows[x + 1].Cells["vung_sau"].Value = "";
                    gr.Rows[x + 1].Cells["cuoc_bs"].Value = "0";
                    gr.Rows[x + 1].Cells["cod"].Value = "0";
                    // The new row takes an so_id from the shared counter only when its so_id is
                    // empty, so a value already present is kept.
                    if (gr.Rows[x + 1].Cells["so_id"].Value.ToString() == "")
                    {
                        gr.Rows[x + 1].Cells["so_id"].Value = b_id_dong_moi;
                        b_id_dong_moi++;
                    }
                }// end else if (!gr.ActiveRow.HasNextSibling())
                Cthuvien.grid2.P_DAT_STT(gr_lke);
                // Row x+1 exists on both paths: on the BelowCell path it is the existing next row,
                // and on the other it was just added.
                gr.Rows[x + 1].Activate();
                gr.ActiveRow.Cells["so_hieu"].Activate();
                btnchon.Visible = true;
                // Shows btnchon and sets b_xoa_dong to "C" whenever the cursor moves to a new row.
                b_xoa_dong = "C";
                if (gr.ActiveCell.Value.ToString() == "")
                {
                    try
                    {
                        gr.ActiveCell.Value = loc_so(gr.Rows[x].Cells["so_hieu"].Text);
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
        /// Puts the cursor back into column b_cot and enters edit mode. If there is no active row,
        /// the exception falls back to row 0. ktra_bp uses it to keep the user on a rejected bill.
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
        /// Validates the bill number in column b_cot of the active row. It checks format,
        /// duplicates in the grid and the server's status for the bill. Then it either refocuses
        /// the cell or advances with next_cell, and fills empty fields from the previous row.
        /// </summary>
        private void ktra_bp(UltraGrid gr, string b_cot)
        {
            string so_hieu = "";
            so_hieu = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            string so_id = gr.ActiveRow.Cells["so_id"].Text.ToString().Trim();
            // Stores the active row's so_id in the shared field. xuong_dong compares it against
            // 100000 to choose its path.
            b_so_id_sdbs = so_id;
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            // For these units, bills not starting with "A" need 8 characters, and the last digit
            // must equal characters 2 to 7 mod 7. Example: "E1234564" passes, because 123456 % 7 =
            // 4.
            if (se.ma_dvi == "610" || se.ma_dvi == "611"|| se.ma_dvi == "590" || se.ma_dvi== "591")
            {
                if (so_hieu.Substring(0, 1).ToUpper() == "A")
                {
                }
                else
                {
                    if (so_hieu.Length != 8)
                    {
                        MessageBox.Show("lỗi:Bill không hợp lệ");
                        return;
                    }
                        try
                        {
                        int bc = int.Parse(so_hieu.Substring(1, 6));
                        int bp = int.Parse(so_hieu.Substring(7, 1));
                        int bt = bc % 7;
                        if (bt != bp)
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
            if (se.ma_dvi == "440")
            {
                // For unit 440 the first four characters are dropped. The duplicate check and the
                // server query then use the shortened number.
                so_hieu = so_hieu.Substring(4);
            }
            if (so_hieu != "")
            {

                int b = 0;
                for (int x = 0; x < gr.Rows.Count; x++)
                {
                    if (gr.Rows[x].Cells[b_cot].Text.ToString() == so_hieu)
                    {
                        b++;
                    }
                }
                // The active row itself matches once, so a count above 1 means another row has the
                // same number. The cell is cleared and nothing else runs.
                if (b > 1)
                {
                    MessageBox.Show("Trùng số hiệu");
                    int a = gr.ActiveRow.Index;
                    gr.Rows[a].Cells[b_cot].Value = "";
                    return;
                }
                try
                {
                    // A null SelectedValue throws in ToString, and the catch then applies the
                    // khai_thac check instead of the rate-table check.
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
                object[] mn = new object[] { so_hieu, Cthuvien.chuyen.CNG_CSO(ngay_nh.Text) };

                string b_pta = "1";
                string b_ma_kh = "";
                string b_so_id = "0";
                b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Value.ToString();
                b_so_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                // The server lookup runs only when the row's so_id is empty or below 100000, or
                // when no customer code is set. Otherwise b_pta stays "1" and b_ma_kh keeps the
                // grid value. The first result row gives the status and the customer code.
                if ((b_so_id == "" || double.Parse(b_so_id) < 100000) || b_ma_kh == "")
                {
                    DataTable dt = Cthuvien.dbsql.Fdt_LKE(mn, "CPN_KTRA_BP_1"); //so hieu thuong
                    b_pta = dt.Rows[0][0].ToString();
                    b_ma_kh = dt.Rows[0][1].ToString();
                    // For units 802 to 804, a row with so_id below 100000 whose third result
                    // column is "1" is forced to status "0", the used-bill case.
                    if (se.ma_dvi == "802" || se.ma_dvi == "803" || se.ma_dvi == "804")
                    {
                        string b_td = dt.Rows[0][2].ToString();
                        if (double.Parse(b_so_id_sdbs) < 100000 & b_td == "1") b_pta = "0";
                    }
                    else
                    {
                        // For other units, on rows with so_id above 100000, any status but "4"
                        // becomes "1". An empty customer code also makes it "1".
                        if (double.Parse(b_so_id) > 100000 & b_pta != "4") b_pta = "1";

                        if (double.Parse(b_so_id_sdbs) > 100000 & b_ma_kh == "") b_pta = "1";
                    }
                }
                // This assignment runs before the switch, so status "4" overwrites the ma_kh
                // chosen from ten_ctu with the customer code from the lookup.
                if (b_nhap_kh == "C") gr_lke.ActiveRow.Cells["ma_kh"].Value = ten_ctu.SelectedRow.Cells["ma"].Text;
                // The rejecting statuses show a message and keep the cursor on the bill with
                // cot_act. The accepted ones move on with next_cell. An unlisted status does
                // neither.
                switch (b_pta)
                {
                    case "0":// bill dang su dung
                        MessageBox.Show("Lỗi: Số bill đã sử dụng");
                        cot_act(gr_lke, b_cot);
                        break;
                    case "1":// bill le
                        next_cell(gr_lke, b_so_cot);
                        break;
                    case "2":// bill doi
                        next_cell(gr_lke, b_so_cot);
                        break;
                    case "3":// bill khong giao khach hang
                        // Unassigned bills are accepted with the customer cleared only for units
                        // 802 to 804 and 550. Every other unit rejects them.
                        if (se.ma_dvi == "802" || se.ma_dvi == "803" || se.ma_dvi == "804")
                        {
                            gr_lke.ActiveRow.Cells["ma_kh"].Value = "";
                            next_cell(gr_lke, b_so_cot);
                        }
                        else
                        {
                            if (se.ma_dvi == "550")
                            {
                                gr_lke.ActiveRow.Cells["ma_kh"].Value = "";
                                next_cell(gr_lke, b_so_cot);
                            }
                            else
                            {
                                MessageBox.Show("Lỗi: Chưa giao khách hàng");
                                cot_act(gr_lke, b_cot);
                            }
                        }
                        break;
                    case "4":// bill da giao khach hang
                        gr_lke.ActiveRow.Cells["ma_kh"].Value = b_ma_kh;
                        // For these units the customer code from the server is locked in. The
                        // ma_kh column is disabled but coloured black on white so it still looks
                        // normal, and the customer's name is put in front of the ten_huyen label
                        // text.
                        if (se.ma_dvi == "250" || se.ma_dvi == "251" || se.ma_dvi == "252" || se.ma_dvi == "253" || se.ma_dvi == "254" || se.ma_dvi == "255" || se.ma_dvi == "610" || se.ma_dvi == "611"|| se.ma_dvi == "590" || se.ma_dvi == "591")
                        {
                            ma_kh.Checked = false;
                            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.Disabled;
                            int b_tr = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ma", b_ma_kh);

                            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.ForeColor = Color.Black;
                            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.BackColor = Color.White;
                            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.ForeColorDisabled = Color.Black;
                            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.BackColorDisabled = Color.White;
                            ten_huyen.Text = Cthuvien.se.b_dt_ma_kh.Rows[b_tr]["ten"].ToString() + " : " + ten_huyen.Text;

                        }
                        next_cell(gr_lke, b_so_cot);
                        break;
                    case "5":// bill sai format
                        MessageBox.Show("Loi: Bill khong hop le");
                        cot_act(gr_lke, b_cot);
                        break;
                }
                // Unit 440 makes a second query with the full cell text, not the shortened number.
                // The first result row fills the row's fields. A failing column aborts the
                // remaining assignments, and the error is ignored.
                if (se.ma_dvi == "440")
                {
                    string so_hieu_tk = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
                    object[] na = new object[] { so_hieu_tk };
                    DataTable dt1 = Cthuvien.dbsql.Fdt_LKE(na, "CPN_BP_CTIET_BILL_KH");
                    if (dt1.Rows.Count > 0)
                    {
                        int b_dong = gr_lke.ActiveRow.Index;
                        try
                        {
                            gr_lke.Rows[b_dong].Cells["pt_tt"].Value = dt1.Rows[0]["pt_tt"];
                            gr_lke.Rows[b_dong].Cells["ma_kh"].Value = dt1.Rows[0]["ma_kh"];
                            gr_lke.Rows[b_dong].Cells["tinh"].Value = dt1.Rows[0]["ma_tinh"];
                            gr_lke.Rows[b_dong].Cells["loai_bp"].Value = dt1.Rows[0]["loai_bp"];
                            gr_lke.Rows[b_dong].Cells["phong"].Value = dt1.Rows[0]["phong"];
                            gr_lke.Rows[b_dong].Cells["ten_kh"].Value = dt1.Rows[0]["ten_kh"];
                            gr_lke.Rows[b_dong].Cells["vung_sau"].Value = dt1.Rows[0]["vung_sau"];
                            gr_lke.Rows[b_dong].Cells["dchi"].Value = dt1.Rows[0]["dchi"];
                            gr_lke.Rows[b_dong].Cells["huyen"].Value = dt1.Rows[0]["huyen"];
                            gr_lke.Rows[b_dong].Cells["cod"].Value = dt1.Rows[0]["cod"];
                        }
                        catch
                        {
                        }
                    }

                }
                // On any row after the first, empty pt_tt, ng_nhan, kluong, ma_kh, tinh and
                // loai_bp take the previous row's value. A weight whose text is "0.000000" counts
                // as empty, except for units 740, 741 and 743.
                if (b_so_id_sdbs != "0")
                {
                    int b_dong = gr.ActiveRow.Index;
                    if (b_dong > 0)
                    {
                        if (gr.Rows[b_dong].Cells["pt_tt"].Value.ToString() == "")
                        {
                            gr.Rows[b_dong].Cells["pt_tt"].Value = gr.Rows[b_dong - 1].Cells["pt_tt"].Value;
                        }
                        if (gr.Rows[b_dong].Cells["ng_nhan"].Value.ToString() == "")
                        {
                            gr.Rows[b_dong].Cells["ng_nhan"].Value = gr.Rows[b_dong - 1].Cells["ng_nhan"].Value;
                        }
                        if (gr.Rows[b_dong].Cells["kluong"].Value.ToString() == "0.000000")
                        {
                            if(se.ma_dvi != "740" & se.ma_dvi != "741" & se.ma_dvi != "743")
                            {
                            gr.Rows[b_dong].Cells["kluong"].Value = gr.Rows[b_dong - 1].Cells["kluong"].Value;
                            }
                        }
                        if (gr.Rows[b_dong].Cells["ma_kh"].Value.ToString() == "")
                        {
                            gr.Rows[b_dong].Cells["ma_kh"].Value = gr.Rows[b_dong - 1].Cells["ma_kh"].Value;
                        }
                        if (gr.Rows[b_dong].Cells["tinh"].Value.ToString() == "")
                        {
                            gr.Rows[b_dong].Cells["tinh"].Value = gr.Rows[b_dong - 1].Cells["tinh"].Value;
                        }
                        if (gr.Rows[b_dong].Cells["loai_bp"].Value.ToString() == "")
                        {
                            gr.Rows[b_dong].Cells["loai_bp"].Value = gr.Rows[b_dong - 1].Cells["loai_bp"].Value;
                        }
                        // For units 120 and 550, an empty or "0" partner bill defaults to the
                        // row's own so_hieu.
                        if (se.ma_dvi == "120" || se.ma_dvi=="550")
                        {
                            if (gr.Rows[b_dong].Cells["bill_dtac"].Value.ToString() == "" || gr.Rows[b_dong].Cells["bill_dtac"].Value.ToString() == "0")
                            {
                                gr.Rows[b_dong].Cells["bill_dtac"].Value = gr.Rows[b_dong].Cells["so_hieu"].Value.ToString();
                            }
                        }

                    }
                }
            }
            else
            {
                // An empty bill number leaves the cursor in place unless chk_bill_td is checked,
                // in which case entry moves on.
                if (!chk_bill_td.Checked) return;
                next_cell(gr_lke, b_so_cot);
            }
            // With b_chuyen_hang set to "1" the stored so_id resets to "0", so xuong_dong's
            // comparison with 100000 takes its normal branch.
            if (b_chuyen_hang == "1")
            {
                b_so_id_sdbs = "0";
            }
        }
        /// <summary>
        /// Resolves the customer code in column b_cot. It loads the customer's department list,
        /// sets the VAT checkbox and fills the receiver and name fields, then advances with
        /// next_cell.
        /// </summary>
        private void ktra_kh(UltraGrid gr, string b_cot)
        {
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            string ma_kh1 = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            // Unit 190 keys in the customer short name, which is turned into the code through the
            // customer table.
            if (se.ma_dvi == "190") { 
                ma_kh1 = Cthuvien.se.b_dt_ma_kh.Rows[Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ten_tat", ma_kh1)]["ma"].ToString();
            }
            // Only the text before the first "-" is kept. For example, "KH01-XYZ" becomes "KH01",
            // which is written back to ma_kh and to b_ma_kh_spx.
            if (ma_kh1.IndexOf("-") != -1)
            {
                ma_kh1 = ma_kh1.Substring(0, ma_kh1.IndexOf("-"));
                gr_lke.ActiveRow.Cells["ma_kh"].Value = ma_kh1;
                b_ma_kh_spx = ma_kh1;
            }
            string so_hieu = gr.ActiveRow.Cells["so_hieu"].Text.ToString().Trim();
            string so_id = gr.ActiveRow.Cells["so_id"].Text.ToString().Trim();
            // For unit 631, a 6-character code starting with KG or VT is accepted. Any other code
            // that the lookup finds at a row index above 0 is rejected, and the message shows that
            // row's mo_ta.
            if (se.ma_dvi == "631")
            {
                // loai bo kh cu;
                
                if (ma_kh1.Length == 6 & (ma_kh1.Substring(0,2)== "KG" || ma_kh1.Substring(0, 2)== "VT"))
                {

                }
                else
                {
                    int xxx = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ma", ma_kh1);
                    if (xxx > 0)
                    {
                        MessageBox.Show("loi: Mã khách hàng cũ không sử dụng. Đổi sang mã mới 6 ký tự:" + Cthuvien.se.b_dt_ma_kh.Rows[xxx]["mo_ta"].ToString());
                        return;
                    }
                }
            }
            object[] rh = new object[] { ma_kh1 };
            // The department dropdown is filtered to this customer and the ma_kh column is
            // dropped. It displays ma and stores ten as the value.
            DataTable dt1 = Cthuvien.bang.Fdt_LOC(Cthuvien.se.b_dt_phong_kh, "ma_kh", ma_kh1);
            Cthuvien.bang.P_BO_COT(ref dt1, "ma_kh");
            dr_phong.DataSource = dt1;
            dr_phong.DisplayMember = "ma";
            dr_phong.ValueMember = "ten";
            DataTable b_kh_vat = Cthuvien.bang.Fdt_LOC(Cthuvien.se.b_dt_ma_kh, "ma", ma_kh1);
            // The VAT checkbox is ticked only when the parameter query returns "C" for this
            // customer.
            string b_vat = Cthuvien.lenh.FHOI_THAMSO("ktra_vat", ma_kh1);
            if (b_vat == "C")
            {
                chk_vat.Checked = true;
            }
            else
            {
                chk_vat.Checked = false;
            }
            // An unknown customer gives an empty b_kh_vat, so Rows[0] throws. Here the exception
            // is swallowed and ng_nhan stays unchanged.
            try
            {
                if (b_kh_vat.Rows[0]["giaonhan"].ToString().Trim() != "") gr.ActiveRow.Cells["ng_nhan"].Value = b_kh_vat.Rows[0]["giaonhan"].ToString();
            }
            catch
            {
            }
            try
            {
                // ten_kh is filled unless b_kieu_cty is 740 or 200. Unit 190 also writes the name
                // into phong.
                if ((b_kieu_cty == "740" || b_kieu_cty == "200")) { }
                else
                {
                gr.ActiveRow.Cells["ten_kh"].Value = b_kh_vat.Rows[0]["ten"].ToString();
                }
                if (se.ma_dvi == "190")
                {
                    gr.ActiveRow.Cells["phong"].Value = b_kh_vat.Rows[0]["ten"].ToString();
                }
                ten_huyen.Text = b_kh_vat.Rows[0]["ten"].ToString();
                next_cell(gr, b_so_cot);
            }
            catch (Exception)
            {
                if(se.ma_dvi == "210")
                {
                   gr_lke.ActiveRow.Cells["tinh"].Activate();
                    gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                }
            }
        }
    }
}
