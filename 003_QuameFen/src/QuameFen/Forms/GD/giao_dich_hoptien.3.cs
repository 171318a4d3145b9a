/*
 * Handles keyed entry of a batch of shipment bills in the gr_lke grid, which is bound to
 * ultraDataSource1. gr_nhap starts a fresh one-row batch and gr_sua makes the grid's columns
 * editable again. ktra_bp checks a bill number and ktra_kh checks a customer code; when a value is
 * accepted they move the cursor on through next_cell, which passes to xuong_dong at the end of a
 * row to go to or create the row below. These methods share three fields: b_id_dong_moi gives each
 * new row its so_id, b_so_cot limits the column scans, and a b_so_id_sdbs other than "0" makes
 * xuong_dong jump back to the so_hieu text box instead of adding rows. The per-unit rules compare
 * ma_dvi of the session user returned by Cthuvien.se.Fse_KTRA.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Data.OleDb;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_hoptien : Cthuvien.fnhap
    {
        /// <summary>
        /// Check editors named after grid columns; twelve of them are passed with gr_lke to
        /// chon_cot when gr_nhap starts a batch, and ktra_bp unchecks ma_kh in status case "4".
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cuoc_bs;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor tinh;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor kluong;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor vung_sau;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor dchi;
        private System.Windows.Forms.ComboBox ma_bcuoc;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ten_kh;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ma_kh;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor loai_bp;
        private System.Windows.Forms.MaskedTextBox ngay_nh;
        private Infragistics.Win.UltraWinGrid.UltraDropDown dr_phong;
        private Cthuvien.so tui_so;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor bill_dtac;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor phong;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chk_vat;
        private Cthuvien.kieu ma_nt;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor dthu;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor tu_dvi;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor pt_tt;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ghi_chu;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor huyen;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chk_bill_td;
        private System.Windows.Forms.TextBox so_hieu;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ng_nhan;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor kluong_qd;
        private Cthuvien.ma tinh_gui;
        private Cthuvien.DR_nhapW ten_ctu;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cod;
        private Cthuvien.nut btnchon;
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_lke;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ma_can;

        /// <summary>
        /// Resets the grid to a single blank row, seeds its defaults and opens the editor on column
        /// b_col. All columns are made editable first and the computed or looked-up columns are
        /// disabled at the end, so next_cell, which stops only on AllowEdit columns, steps over
        /// tong_cuoc, vat, dthu, phong, ten_kh and p_phi.
        /// </summary>
        private void gr_nhap(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_col)
        {
            // Session user; its nsd becomes the default ng_nhan of the first row.
            Cthuvien.se.se_nsd byna = Cthuvien.se.Fse_KTRA();
            for (int i = 0; i < gr.DisplayLayout.Bands[0].Columns.Count; i++)
            {
                gr.DisplayLayout.Bands[0].Columns[i].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            }
            // The try lets setup continue if the pt_tt style can't be applied.
            try
            {
                gr.DisplayLayout.Bands[0].Columns["pt_tt"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            }
            catch { }

            // Clearing and then adding one row means each batch starts with exactly one row at
            // index 0, which the activation below depends on.
            ultraDataSource1.Rows.Clear();
            ultraDataSource1.Rows.Add();
            gr.DataSource = ultraDataSource1;
            gr.Rows[0].Cells[b_col].Activate();

            // The first row takes its so_id from the shared counter, and xuong_dong continues from
            // the value left here.
            gr.ActiveRow.Cells["so_id"].Value = b_id_dong_moi;
            b_id_dong_moi++;
            gr.ActiveRow.Cells["loai_bp"].Value = "1";
            gr.ActiveRow.Cells["huyen"].Value = "0";
            gr.ActiveRow.Cells["pt_tt"].Value = "C";
            gr.ActiveRow.Cells["stt"].Value = "1";
            gr.ActiveRow.Cells["ng_nhan"].Value = byna.nsd;

            chon_cot(bill_dtac, gr_lke);
            chon_cot(loai_bp, gr_lke);
            chon_cot(ma_kh, gr_lke);
            chon_cot(phong, gr_lke);
            chon_cot(tinh, gr_lke);
            chon_cot(dchi, gr_lke);
            chon_cot(ma_can, gr_lke);
            chon_cot(huyen, gr_lke);
            chon_cot(kluong, gr_lke);
            chon_cot(vung_sau, gr_lke);
            chon_cot(ghi_chu, gr_lke);
            chon_cot(pt_tt, gr_lke);
            gr.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
            gr.DisplayLayout.Bands[0].Columns["tong_cuoc"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["dthu"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["phong"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["ten_kh"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
        }
        /// <summary>
        /// Makes every column editable and uses a drop-down list for pt_tt. ma_kh becomes NoEdit
        /// unless FQL_HOI_Q("CPN", "NBO", "M") returns "C". The try is inside the loop, so a
        /// failure on one column still lets the remaining columns be processed.
        /// </summary>
        private void gr_sua(Infragistics.Win.UltraWinGrid.UltraGrid gr)
        {

            for (int i = 0; i < gr.DisplayLayout.Bands[0].Columns.Count; i++)
            {
                try
                {
                    gr.DisplayLayout.Bands[0].Columns[i].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                    gr.DisplayLayout.Bands[0].Columns["pt_tt"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                    if (gr.DisplayLayout.Bands[0].Columns[i].Key == "ma_kh")
                    {
                        if (Cthuvien.lenh.FQL_HOI_Q("CPN", "NBO", "M") != "C")
                        {
                            gr.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                        }
                    }
                }
                catch
                {
                }
            }
            gr.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
        }
        /// <summary>
        /// Moves to the first column after the active one, stopping before b_so_cot, that is
        /// AllowEdit and not hidden, and enters edit mode there. Setting c to b_so_cot ends the
        /// loop at the first match, and i records that one was found. Example: active index 3,
        /// column 4 Disabled, column 5 hidden, column 6 AllowEdit, so the cursor goes to column 6.
        /// If no column qualifies, the row is finished and xuong_dong is called on gr_lke,
        /// whichever grid was passed in.
        /// </summary>
        private void next_cell(Infragistics.Win.UltraWinGrid.UltraGrid gr, int b_so_cot)
        {
            string col = gr.ActiveCell.Column.Key;
            int b_so = gr.ActiveCell.Column.Index;
            int i = 0;
            for (int c = b_so + 1; c < b_so_cot; c++)
            {
                if (gr.DisplayLayout.Bands[0].Columns[c].CellActivation == Infragistics.Win.UltraWinGrid.Activation.AllowEdit)
                {
                    if (!gr.DisplayLayout.Bands[0].Columns[c].Hidden)
                    {
                        gr.ActiveRow.Cells[c].Activate();
                        gr.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                        c = b_so_cot;
                        i = 1;
                    }
                }

            }
            if (i == 0) xuong_dong(gr_lke);
        }
        /// <summary>
        /// Moves one row up in the same column through AboveCell, not to the previous column, and
        /// reopens the editor.
        /// </summary>
        private void prev_cell(Infragistics.Win.UltraWinGrid.UltraGrid gr, int b_so_cot)
        {
            gr.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.AboveCell);
            gr.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
        }
        /// <summary>
        /// Finishes a row. It either hands focus back to so_hieu, or moves to the row below,
        /// creating and seeding that row when the active row is the last one.
        /// </summary>
        private void xuong_dong(Infragistics.Win.UltraWinGrid.UltraGrid gr)
        {
            // When b_so_id_sdbs is not "0", no row is added or moved to; the so_hieu text is
            // selected so the next number can be typed over it.
            if (b_so_id_sdbs != "0")
            {
                so_hieu.Focus();
                so_hieu.SelectAll();
                return;
            }
            // chung_tu_tong runs on gr_lke before the data source is assigned again.
            chung_tu_tong(gr_lke);
       
            gr.DataSource = ultraDataSource1;
            // b_dong stays 0 when there is no active cell, so the steps below then work from the
            // first row.
            int b_dong = 0;
            try
            {
                b_dong = gr.ActiveCell.Row.Index;
            }
            catch
            {
            }
            // Once rows are being keyed, the header controls (date, ma_bcuoc, tui_so, ma_nt,
            // tu_dvi, tinh_gui) are locked.
            if (b_dong >= 0)
            {
                ngay_nh.Enabled = false;
                ma_bcuoc.Enabled = false;
                tui_so.Enabled = false;
                ma_nt.Enabled = false;
                tu_dvi.Enabled = false;
                tinh_gui.Enabled = false;
            }
            // If a row already exists below, the cursor just moves down; otherwise a new row is
            // appended and seeded from the current one.
            if (gr.ActiveRow.HasNextSibling())
            {
                gr.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.BelowCell);
            }
            else if (!gr.ActiveRow.HasNextSibling())
            {
                ultraDataSource1.Rows.Add();
                // Copies cells by position from index 2 through b_so_cot - 9 inclusive. With
                // b_so_cot = 30, columns 2 to 21 are carried down, so the column order in
                // ultraDataSource1 decides which values repeat.
                for (int i = 2; i <= b_so_cot - 9; i++)
                {
                    gr.Rows[b_dong + 1].Cells[i].Value = gr.Rows[b_dong].Cells[i].Value;
                }
                // pt_tt and ng_nhan are copied by key whatever their position, while vung_sau,
                // cuoc_bs and cod are reset rather than carried over.
                gr.Rows[b_dong + 1].Cells["pt_tt"].Value = gr.Rows[b_dong].Cells["pt_tt"].Value;
                gr.Rows[b_dong + 1].Cells["ng_nhan"].Value = gr.Rows[b_dong].Cells["ng_nhan"].Value;
                gr.Rows[b_dong + 1].Cells["vung_sau"].Value = "";
                gr.Rows[b_dong + 1].Cells["cuoc_bs"].Value = "0";
                gr.Rows[b_dong + 1].Cells["cod"].Value = "0";
                // The new row gets a so_id only while it is empty, taking the shared counter and
                // advancing it.
                if (gr.Rows[b_dong + 1].Cells["so_id"].Value.ToString() == "")
                {
                    gr.Rows[b_dong + 1].Cells["so_id"].Value = b_id_dong_moi;
                    b_id_dong_moi++;
                }
            }
            Cthuvien.grid2.P_DAT_STT(gr_lke);
            // Both branches end on row b_dong + 1 in its so_hieu cell, ready for the next bill
            // number.
            gr.Rows[b_dong + 1].Activate();
            gr.ActiveRow.Cells["so_hieu"].Activate();
     
            btnchon.Visible = true;
            b_xoa_dong = "C";
            if (gr.ActiveCell.Value.ToString() == "")
            {
                try
                {
                    gr.ActiveCell.Value =
                        loc_so(gr.Rows[b_dong].Cells["so_hieu"].Text);
                    gr.ActiveCell.Value = "";
                }
                catch
                {
                }
            }
            gr.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
        }

        /// <summary>
        /// Puts the cursor back on column b_cot of the active row, for example after a rejected
        /// bill. With no active row, the null ActiveRow throws and the catch uses the first row
        /// instead.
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
            b_gr.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
        }
        /// <summary>
        /// Validates the bill number in column b_cot of the active row and decides whether the
        /// cursor moves on. The order is: a format check for some units, a duplicate check within
        /// the grid, the tariff check, a server lookup that returns a status code, and finally the
        /// copy-down of blank fields when b_so_id_sdbs is not "0".
        /// </summary>
        private void ktra_bp(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            string b_bp = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            string b_soid = gr.ActiveRow.Cells["so_id"].Text.ToString().Trim();

            Cthuvien.se.se_nsd row1 = Cthuvien.se.Fse_KTRA();
            // Only for units 610, 611, 590 and 591: a bill not starting with "A" must be 8
            // characters, and its last digit must equal the six characters after the first, read
            // as a number, modulo 7. Example: "B1234564" gives 123456 % 7 = 4, which matches the
            // last digit 4 and passes; "B1234565" shows the invalid-bill message and returns.
            if (b_bp != "" && (row1.ma_dvi == "610" || row1.ma_dvi == "611" || row1.ma_dvi == "590"
                || row1.ma_dvi == "591"))
            {
                if (b_bp.Substring(0, 1).ToUpper() != "A")
                {
                    if (b_bp.Length != 8)
                    {
                        MessageBox.Show("lỗi:Bill không hợp lệ");
                        return;
                    }
                    try
                    {
                        int b_bp_so = int.Parse(b_bp.Substring(1, 6));
                        int b_bp_kiem = int.Parse(b_bp.Substring(7, 1));
                        int b_bp_phepchia = b_bp_so % 7;
                        if (b_bp_phepchia != b_bp_kiem)
                        {
                            MessageBox.Show("lỗi:Bill không hợp lệ");
                            return;
                        }
                    }
                    catch (Exception eex)
                    {
                        MessageBox.Show(eex.Message);
                    }
                }
            }
            // An empty bill moves the cursor on only when chk_bill_td is checked; otherwise the
            // cursor stays.
            if (b_bp == "")
            {
                if (this.chk_bill_td.Checked == false) return;
                this.next_cell(gr_lke, b_so_cot); ;
            }
            else
            {
                // The count includes the active row itself, so b_dem > 1 means another row already
                // has the same number; the active cell is then cleared and no server check is
                // made.
                int b_dem = 0;
                for (int i = 0; i < gr.Rows.Count; i++)
                {
                    if (gr.Rows[i].Cells[b_cot].Text.ToString() == b_bp)
                    {
                        b_dem++;
                    }
                }
                if (b_dem > 1)
                {
                    MessageBox.Show("Trùng số hiệu");
                    int b_dong = gr.ActiveRow.Index;
                    gr.Rows[b_dong].Cells[b_cot].Value = "";

                }
                else
                {
                    try
                    {
                        // A null SelectedValue makes ToString throw, so the catch handles the case
                        // where no tariff is selected. Entry is then blocked unless
                        // FQL_KTRA("khai_thac") returns "C".
                        if (this.ma_bcuoc.SelectedValue.ToString() == "")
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
                    string ngay = "";
                    // The entry date is converted by CNG_CSO and sent with the bill number to the
                    // server check.
                    ngay = Cthuvien.chuyen.CNG_CSO(ngay_nh.Text);

                    object[] b_arg ={
                                            b_bp, ngay
                            };
                    // b_ngu starts as "1", which moves the cursor on. The server is asked only
                    // when the row's so_id is empty or below 100000, or ma_kh is empty; a row with
                    // so_id 100250 and ma_kh filled skips the lookup. The first result column is
                    // the status and the second is a customer code.
                    string b_ngu = "1";
                    string b_ma_kh = "";
                    b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Value.ToString();
                    string b_id_bp = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                    if (b_id_bp == "" || double.Parse(b_id_bp) < 100000 || b_ma_kh == "")
                    {
                        DataTable row = Cthuvien.dbsql.Fdt_LKE(b_arg, "CPN_KTRA_BP_1");
                        b_ngu = row.Rows[0][0].ToString();
                        b_ma_kh = row.Rows[0][1].ToString();
                        // When b_so_id_sdbs is above 100000, the returned status is overridden to
                        // "1".
                        if (double.Parse(b_so_id_sdbs) > 100000) b_ngu = "1";
                    }
                    if (b_nhap_kh == "C")
                    {
                        try
                        {
                            gr_lke.ActiveRow.Cells["ma_kh"].Value = ten_ctu.SelectedRow.Cells["ma"].Text;
                        }
                        catch
                        {
                        }
                    }
                    // Statuses "0", "3" and "5" show a message and put the cursor back on the bill
                    // cell. "1" and "2" move on. "4" also writes the looked-up customer code into
                    // ma_kh before moving on. Any other value leaves the cursor where it is.
                    switch (b_ngu)
                    {
                        case "0":
                            MessageBox.Show("Lỗi: Số bill đã sử dụng");
                            this.cot_act(gr_lke, b_cot);
                            break;
                        case "1":
                            this.next_cell(gr_lke, b_so_cot);
                            break;
                        case "2":
                            this.next_cell(gr_lke, b_so_cot);
                            break;
                        case "3":
                            MessageBox.Show("Lỗi: Chưa giao khách hàng");
                            this.cot_act(gr_lke, b_cot);
                            break;
                        case "4":
                            gr_lke.ActiveRow.Cells["ma_kh"].Value = b_ma_kh;

                            // For the listed units, case "4" also locks the ma_kh column, keeps it
                            // black on white even when disabled, and prefixes ten_huyen with the
                            // customer name found in Cthuvien.se.b_dt_ma_kh.
                            if (row1.ma_dvi == "250" || row1.ma_dvi == "251"
                                || row1.ma_dvi == "252" || row1.ma_dvi == "253"
                                || row1.ma_dvi == "254" || row1.ma_dvi == "255"
                            || row1.ma_dvi == "610" || row1.ma_dvi == "611" || row1.ma_dvi == "590"
                                || row1.ma_dvi == "591"
                                )
                            {
                                ma_kh.Checked = false;
                                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation
                                = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                                int b_vitriKH = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ma", b_ma_kh);
                                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.ForeColor = Color.Black;
                                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.BackColor = Color.White;
                                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.ForeColorDisabled = Color.Black;
                                gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.BackColorDisabled = Color.White;
                                ten_huyen.Text = Cthuvien.se.b_dt_ma_kh.Rows[b_vitriKH]["ten"].ToString() + " : " + ten_huyen.Text;
                            }

                            this.next_cell(gr_lke, b_so_cot);
                            break;
                        case "5":
                            MessageBox.Show("Loi: Bill khong hop le");
                            this.cot_act(gr_lke, b_cot);
                            break;
                    }

                    // When b_so_id_sdbs is not "0" and the row is not the first, blanks are filled
                    // from the row above. pt_tt, ng_nhan, ma_kh, tinh and loai_bp are filled when
                    // empty; kluong and kluong_qd are filled when their text is "0.000000", except
                    // for units 740 and 741. This runs after the switch whatever the status was.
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

                            if (gr.Rows[b_dong].Cells["kluong_qd"].Value.ToString() == "0.000000")
                            {
                                if (row1.ma_dvi != "740" & row1.ma_dvi != "741")
                                {
                                    gr.Rows[b_dong].Cells["kluong_qd"].Value = gr.Rows[b_dong - 1].Cells["kluong_qd"].Value;
                                }
                            }
                            if (gr.Rows[b_dong].Cells["kluong"].Value.ToString() == "0.000000")
                            {
                                if (row1.ma_dvi != "740" & row1.ma_dvi != "741")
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

                        }
                    }
                }
            }
        }
        /// <summary>
        /// Normalises and checks the customer code in column b_cot, fills the dr_phong drop-down
        /// and the customer-derived cells, then moves on. If the code matches no customer row, the
        /// cursor stays on the cell, except for unit 210, where it jumps to tinh.
        /// </summary>
        private void ktra_kh(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            Cthuvien.se.se_nsd row1 = Cthuvien.se.Fse_KTRA();
            string b_ma_kh = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            // Keeps only the part before the first "-": "KH01-Name" becomes "KH01", which is
            // written back to ma_kh and stored in b_ma_kh_spx.
            if (b_ma_kh.IndexOf("-") != -1)
            {
                b_ma_kh = b_ma_kh.Substring(0, b_ma_kh.IndexOf("-"));
                gr_lke.ActiveRow.Cells["ma_kh"].Value = b_ma_kh;
                b_ma_kh_spx = b_ma_kh;
            }

            string b_bp = gr.ActiveRow.Cells["so_hieu"].Text.ToString().Trim();
            string b_soid = gr.ActiveRow.Cells["so_id"].Text.ToString().Trim();
            // For unit 631, a code that isn't 6 characters starting with "KG" or "VT" is refused
            // when Fi_TIM_ROW on b_dt_ma_kh returns more than 0. The message shows that row's
            // mo_ta.
            if (row1.ma_dvi == "631")
            {
                if (b_ma_kh.Length == 6 && (b_ma_kh.Substring(0, 2) == "KG" || b_ma_kh.Substring(0, 2) == "VT"))
                {
                }
                else
                {
                    int r0 = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ma", b_ma_kh);
                    if (r0 > 0)
                    {
                        MessageBox.Show("loi: Mã khách hàng cũ không sử dụng. Đổi sang mã mới 6 ký tự:" + Cthuvien.se.b_dt_ma_kh.Rows[r0]["mo_ta"].ToString());
                        return;
                    }
                }
            }

            // For unit 520, CPN_KTRA_BP_KH is called with the bill and the customer. A result of
            // "0" on a row without so_id is refused as a repeated bill for that customer. Lookup
            // errors are ignored and processing continues.
            if (row1.ma_dvi == "520")
            {
                try
                {
                    object[] b_arg_bp=new object [2];
                    b_arg_bp[0] = b_bp;
                    b_arg_bp[1] = b_ma_kh;
                    System.Data.DataTable r1 = Cthuvien.dbsql.Fdt_LKE(b_arg_bp, "CPN_KTRA_BP_KH");
                    if (r1.Rows[0][0].ToString() == "0" & b_soid=="")
                    {
                        MessageBox.Show("Lỗi: Trùng bill khách hàng " + b_ma_kh);
                        return; ;
                    }
                }
                catch
                {
                }
                // When b_so_id_sdbs is not "0", ten_ctu shows the customer's ten_tat.
                if (b_so_id_sdbs != "0")
                {
                    int r3=Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ma", b_ma_kh);
                    ten_ctu.Text = Cthuvien.se.b_dt_ma_kh.Rows[r3]["ten_tat"].ToString();
                }
            }

            // Other units get the rows of b_dt_phong_kh filtered to this customer. Unit 520 gets
            // the session customer list, which is loaded from CPN_MA_KH_DS when it is empty.
            if (row1.ma_dvi != "520")
            {
                DataTable data = Cthuvien.bang.Fdt_LOC(Cthuvien.se.b_dt_phong_kh, "ma_kh", b_ma_kh);
                Cthuvien.bang.P_BO_COT(ref data, "ma_kh");
                dr_phong.DataSource = data;
                dr_phong.DisplayMember = "ma";
                dr_phong.ValueMember = "ten";
            }
            else
            {
                if (Cthuvien.se.b_dt_ma_kh.Rows.Count < 1)
                {
                    Cthuvien.se.b_dt_ma_kh = Cthuvien.dbsql.Fdt_LKE("CPN_MA_KH_DS");
                }
                // Copy() makes the calls below act on an independent table, not on the shared
                // Cthuvien.se.b_dt_ma_kh.
                DataTable data = Cthuvien.se.b_dt_ma_kh.Copy();
                Cthuvien.bang.P_BO_HANG(ref data, "loai", "1");
                Cthuvien.bang.P_BO_COT(ref data, new string[]{
                                                "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh",
                                                "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc",
                                                "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm",
                                                "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng",
                                                "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no"});
                Cthuvien.bang.P_DOI_VTRI(ref data, "ma", "ten");
                dr_phong.DataSource = data;
                dr_phong.DisplayMember = "ma";
                dr_phong.ValueMember = "ten";
            }
            DataTable row = Cthuvien.bang.Fdt_LOC(Cthuvien.se.b_dt_ma_kh, "ma", b_ma_kh);
            // Only on the first row and for unit 330, chk_vat follows the customer's bang_cuoc
            // parameter: "CUOCKVAT" unchecks it and any other value checks it.
            if (gr.ActiveRow.Index == 0)
            {
                string b_bang_cuoc = Cthuvien.lenh.FHOI_THAMSO("bang_cuoc", b_ma_kh);
                if (row1.ma_dvi == "330")
                {
                    if (b_bang_cuoc == "CUOCKVAT")
                    {
                        chk_vat.Checked = false;
                    }
                    else
                    {
                        chk_vat.Checked = true;
                    }
                }
            }
            // A non-blank giaonhan fills ng_nhan. With no matching customer row, Rows[0] throws
            // and the error is ignored.
            try
            {
                if (row.Rows[0]["giaonhan"].ToString().Trim() != "") gr.ActiveRow.Cells["ng_nhan"].Value = row.Rows[0]["giaonhan"].ToString();
            }
            catch
            {
            }
            // Units outside the list get ten_kh from the customer's ten; for all units ten_huyen
            // shows the name and the cursor moves on. An unmatched code throws at Rows[0] before
            // next_cell, which sends control to the catch.
            try
            {
                if (!(row1.ma_dvi == "210" || row1.ma_dvi == "631" || row1.ma_dvi == "740" || row1.ma_dvi == "741" || row1.ma_dvi == "730"
                    || row1.ma_dvi == "170" || row1.ma_dvi == "171" || row1.ma_dvi == "172"
                    || row1.ma_dvi == "680" || row1.ma_dvi == "681" || row1.ma_dvi == "682"
                    || row1.ma_dvi == "683" || row1.ma_dvi == "685" || row1.ma_dvi == "685" || row1.ma_dvi == "686" || row1.ma_dvi == "687" || row1.ma_dvi == "688" || row1.ma_dvi == "689" || row1.ma_dvi == "690" || row1.ma_dvi == "691"
                        || row1.ma_dvi == "760" || row1.ma_dvi == "180" || row1.ma_dvi == "181" || row1.ma_dvi == "182" || row1.ma_dvi == "183" || row1.ma_dvi == "184"
                    || row1.ma_dvi == "110" || row1.ma_dvi == "120" || row1.ma_dvi == "141" || row1.ma_dvi == "144" || row1.ma_dvi == "150" || row1.ma_dvi == "280"
                    || row1.ma_dvi == "260" || row1.ma_dvi == "300" || row1.ma_dvi == "310" || row1.ma_dvi == "320" || row1.ma_dvi == "620"
                    || row1.ma_dvi == "470" || row1.ma_dvi == "330" || row1.ma_dvi == "350" || row1.ma_dvi == "642" || row1.ma_dvi == "380" || row1.ma_dvi == "390"

                     || row1.ma_dvi == "400" || row1.ma_dvi == "401" || row1.ma_dvi == "290" || row1.ma_dvi == "420" || row1.ma_dvi == "430" || row1.ma_dvi == "440" || row1.ma_dvi == "460"
                     || row1.ma_dvi == "500" || row1.ma_dvi == "220" || row1.ma_dvi == "340" || row1.ma_dvi == "660" || row1.ma_dvi == "550"
                    || row1.ma_dvi == "510" || row1.ma_dvi == "580" || row1.ma_dvi == "240" || row1.ma_dvi == "590" || row1.ma_dvi == "591" || row1.ma_dvi == "360"
                    || row1.ma_dvi == "850" || row1.ma_dvi == "920"
                    ))
                {
                    gr.ActiveRow.Cells["ten_kh"].Value = row.Rows[0]["ten"].ToString();
                }
                ten_huyen.Text = row.Rows[0]["ten"].ToString();
                this.next_cell(gr, b_so_cot);

            }
            catch (Exception)
            {
                if (row1.ma_dvi == "210")
                {
                    gr_lke.ActiveRow.Cells["tinh"].Activate();
                    gr_lke.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                }
                else
                {
                }
            }
        }
    }
}
