/*
 * Partial form logic for a shipment-entry grid bound to ultraDataSource1. gr_xem, gr_nhap and
 * gr_sua set which columns are editable, and gr_nhap also resets the source to one row with
 * default values. next_cell moves to the next visible editable column; past the last one it hands
 * over to xuong_dong, which moves down a row or appends one copied from the row above. ktra_bp
 * validates the bill number in the active row and, using the status code from a database check,
 * either keeps the cursor there through cot_act or advances through next_cell. The counter
 * b_id_dong_moi supplies so_id for new rows, and while b_so_id_sdbs is not "0" no rows are added
 * and blanks are filled from the previous row instead.
 */
using Cthuvien;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.EmbeddableEditors;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_dha : fnhap
    {
        /// <summary>
        /// When b_sua is 2, the source is reset to a single blank row and column b_col is made
        /// editable, while the other columns keep their current activation. Otherwise every column
        /// is disabled.
        /// </summary>
        private void gr_xem(UltraGrid gr, string b_col)
        {
            for (int j = 0; j < gr.DisplayLayout.Bands[0].Columns.Count; j++)
            {
                if (b_sua == 2)
                {
                    ultraDataSource1.Rows.Clear();
                    ultraDataSource1.Rows.Add();
                    gr.DataSource = ultraDataSource1;
                    gr.DisplayLayout.Bands[0].Columns[b_col].CellActivation = Activation.AllowEdit;
                    gr.PerformAction(UltraGridAction.EnterEditMode);
                }
                else gr.DisplayLayout.Bands[0].Columns[j].CellActivation = Activation.Disabled;
            }
        }
        /// <summary>
        /// Prepares a fresh entry: every column is enabled and the source is reset to one row. That
        /// row gets an so_id from the counter, default values, and the signed-in user's nsd as
        /// ng_nhan.
        /// </summary>
        private void gr_nhap(UltraGrid gr, string b_col)
        {
            se.se_nsd se_ = se.Fse_KTRA();
            for (int j = 0; j < gr.DisplayLayout.Bands[0].Columns.Count; j++)
            {
                gr.DisplayLayout.Bands[0].Columns[j].CellActivation = Activation.AllowEdit;
            }
            // Styling pt_tt is optional here; if it throws, the exception is swallowed and setup
            // continues.
            try
            {
                gr.DisplayLayout.Bands[0].Columns["pt_tt"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            }
            catch
            {
            }
            ultraDataSource1.Rows.Clear();
            ultraDataSource1.Rows.Add();
            gr.DataSource = ultraDataSource1;
            gr.Rows[0].Cells[b_col].Activate();
            // The row takes the current counter value and the counter then advances. xuong_dong
            // draws from the same counter, so ids stay distinct within the form.
            gr.ActiveRow.Cells["so_id"].Value = b_id_dong_moi;
            b_id_dong_moi++;
            gr.ActiveRow.Cells["loai_bp"].Value = "1";
            gr.ActiveRow.Cells["huyen"].Value = "0";
            gr.ActiveRow.Cells["pt_tt"].Value = "C";
            gr.ActiveRow.Cells["stt"].Value = "1";
            gr.ActiveRow.Cells["so_kien"].Value = "1";
            gr.ActiveRow.Cells["ng_nhan"].Value = se_.nsd;
            chon_cot(bill_dtac, gr_lke);

            chon_cot(loai_bp, gr_lke);
            chon_cot(ma_kh, gr_lke);
            chon_cot(phong, gr_lke);
            chon_cot(tinh, gr_lke);
            chon_cot(dchi, gr_lke);
            chon_cot(so_kien, gr_lke);
            chon_cot(huyen, gr_lke);
            chon_cot(kluong, gr_lke);
            chon_cot(vung_sau, gr_lke);

            chon_cot(ghi_chu, gr_lke);
            chon_cot(pt_tt, gr_lke);

            gr.PerformAction(UltraGridAction.EnterEditMode);
            // The loop above enabled these six columns, and they are disabled again only after
            // edit mode starts, so they end up read-only.
            gr.DisplayLayout.Bands[0].Columns["tong_cuoc"].CellActivation = Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["dthu"].CellActivation = Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["phong"].CellActivation = Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["ten_kh"].CellActivation = Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Activation.Disabled;
        }

        /// <summary>
        /// Re-enables all columns for editing existing rows. ma_kh stays read-only unless
        /// lenh.FQL_HOI_Q("CPN", "NBO", "M") returns "C".
        /// </summary>
        private void gr_sua(UltraGrid gr)
        {
            int i = 0;
            while (i < gr.DisplayLayout.Bands[0].Columns.Count)
            {
                // Each column has its own try. If setting the pt_tt style throws, the rest of that
                // pass is skipped, including the ma_kh check, and the loop moves on.
                try
                {
                    gr.DisplayLayout.Bands[0].Columns[i].CellActivation = Activation.AllowEdit;
                    gr.DisplayLayout.Bands[0].Columns["pt_tt"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                    if (gr.DisplayLayout.Bands[0].Columns[i].Key == "ma_kh")
                    {
                        if (lenh.FQL_HOI_Q("CPN", "NBO", "M") != "C")
                        {
                            gr.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit;
                        }
                    }
                }
                catch
                {
                }
                i++;
            }
            gr.PerformAction(UltraGridAction.EnterEditMode);
        }
        /// <summary>
        /// Scans the columns right of the active cell, below index b_so_cot, and opens the first
        /// editable, visible one in the same row. Example: from column 3, with 4 disabled, 5 hidden
        /// and 6 editable, column 6 is opened. If no column qualifies, xuong_dong runs on gr_lke.
        /// </summary>
        private void next_cell(Infragistics.Win.UltraWinGrid.UltraGrid gr, int b_so_cot)
        {
            int c_col_hien = gr.ActiveCell.Column.Index;
            int kt = 0;
            for (int i = c_col_hien + 1; i < b_so_cot; i++)
            {
                if (gr.DisplayLayout.Bands[0].Columns[i].CellActivation == Activation.AllowEdit)
                {
                    if (!gr.DisplayLayout.Bands[0].Columns[i].Hidden)
                    {
                        gr.ActiveRow.Cells[i].Activate();
                        gr.PerformAction(UltraGridAction.EnterEditMode);
                        i = b_so_cot;
                        kt = 1;
                    }
                }
            }
            if (kt == 0) xuong_dong(gr_lke);

        }
        /// <summary>
        /// Steps back with the grid's PrevCell action and reopens the editor.
        /// </summary>
        private void prev_cell(Infragistics.Win.UltraWinGrid.UltraGrid gr, int b_so_cot)
        {
            gr.PerformAction(UltraGridAction.PrevCell);
            gr.PerformAction(UltraGridAction.EnterEditMode);

        }
        private void xuong_dong(Infragistics.Win.UltraWinGrid.UltraGrid gr)
        {
            // In this mode no row is moved or added; focus returns to the so_hieu control with its
            // text selected.
            if (b_so_id_sdbs != "0")//sua doi bien
            {
                so_hieu.Focus();
                so_hieu.SelectAll();
                return;
            }
            se.se_nsd se_ = se.Fse_KTRA();
            chung_tu_tong(gr_lke);
            gr.DataSource = ultraDataSource1;
            int b_dong = 0;
            // If there is no active cell, the access throws and b_dong stays 0, so the first row
            // becomes the copy source.
            try
            {
                b_dong = gr.ActiveCell.Row.Index;
            }
            catch
            {

            }
            // The header controls below are disabled once the row index is not negative, so they
            // cannot change while rows are being added.
            if (b_dong >= 0)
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
                // The active row had no next sibling, so the appended row sits at index b_dong +
                // 1.
                ultraDataSource1.Rows.Add();
                // Unit 156 copies nothing. Other units copy loai_bp, ma_kh, tinh, dchi, kluong,
                // huyen, pt_tt and ng_nhan from the row above, set so_kien to "1", and reset
                // vung_sau, cuoc_bs and cod.
                if (se_.ma_dvi=="156")
                {

                }
                else
                {
                gr.Rows[b_dong + 1].Cells["loai_bp"].Value = gr.Rows[b_dong].Cells["loai_bp"].Value;
                    gr.Rows[b_dong + 1].Cells["so_kien"].Value = "1";
                    gr.Rows[b_dong + 1].Cells["ma_kh"].Value = gr.Rows[b_dong].Cells["ma_kh"].Value;
                gr.Rows[b_dong + 1].Cells["tinh"].Value = gr.Rows[b_dong].Cells["tinh"].Value;
                gr.Rows[b_dong + 1].Cells["dchi"].Value = gr.Rows[b_dong].Cells["dchi"].Value;
                gr.Rows[b_dong + 1].Cells["kluong"].Value = gr.Rows[b_dong].Cells["kluong"].Value;
                gr.Rows[b_dong + 1].Cells["huyen"].Value = gr.Rows[b_dong].Cells["huyen"].Value;
                gr.Rows[b_dong + 1].Cells["pt_tt"].Value = gr.Rows[b_dong].Cells["pt_tt"].Value;
                gr.Rows[b_dong + 1].Cells["ng_nhan"].Value = gr.Rows[b_dong].Cells["ng_nhan"].Value;
                gr.Rows[b_dong + 1].Cells["vung_sau"].Value = "";
                gr.Rows[b_dong + 1].Cells["cuoc_bs"].Value = "0";
                    gr.Rows[b_dong + 1].Cells["cod"].Value = "0";
                }
                // A new row takes an id from the counter only if its so_id is empty, so an
                // existing id is never replaced.
                if (gr.Rows[b_dong + 1].Cells["so_id"].Value.ToString() == "")
                {
                    gr.Rows[b_dong + 1].Cells["so_id"].Value = b_id_dong_moi;
                    b_id_dong_moi++;
                }
            }
            grid2.P_DAT_STT(gr_lke);
            // Row b_dong + 1 is either the existing next row or the one just appended; either way
            // its so_hieu cell gets the cursor.
            gr.Rows[b_dong + 1].Activate();
            gr.ActiveRow.Cells["so_hieu"].Activate();
            btnchon.Visible = true;
            b_xoa_dong = "C";
            // When the bill cell is empty, loc_so runs on the previous row's bill text and the
            // cell is then cleared again. Any exception here is ignored.
            if (gr.ActiveCell.Value.ToString() == "")
            {
                try
                {
                    gr.ActiveCell.Value = loc_so(gr.Rows[b_dong].Cells["so_hieu"].Text);
                    gr.ActiveCell.Value = "";
                }
                catch
                {
                }
            }
            gr.PerformAction(UltraGridAction.EnterEditMode);
        }


        /// <summary>
        /// Sends the cursor back to column b_cot. It tries the active row first and falls back to
        /// the first row if that throws.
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
            b_gr.PerformAction(UltraGridAction.EnterEditMode);
        }
        /// <summary>
        /// Validates the bill in column b_cot of the active row in this order: characters, unit
        /// check digit, blank, duplicate, rate table, then database status. Each failure shows a
        /// message and returns, so the cursor stays put.
        /// </summary>
        private void ktra_bp(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            string b_so_hieu;
            b_so_hieu = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            if (!kytu.P_KTRA_ASCII(b_so_hieu))
            {
                MessageBox.Show("Sai ký tự bill");
                return;
            }
            se.se_nsd se_ = se.Fse_KTRA();
            // For units 610, 611 and 590, a bill that is not blank and does not start with A or a
            // must be 8 characters long. Its positions 1–6, taken modulo 7, must equal the last
            // digit, and the first character is not checked. Example: X1234564 passes because
            // 123456 % 7 = 4.
            if (se_.ma_dvi == "610" || se_.ma_dvi == "611" || se_.ma_dvi == "590")
            {
                if (b_so_hieu == "" || b_so_hieu.Substring(0, 1).ToUpper() == "A")
                {

                }
                else
                {
                    if (b_so_hieu.Length != 8)
                    {
                        MessageBox.Show("lỗi:Bill không hợp lệ");
                        return;

                    }

                    // If either part is not numeric, the parse exception's message is shown, but
                    // execution continues to the checks below instead of returning.
                    try
                    {
                        int bill_phan = int.Parse(b_so_hieu.Substring(1, 6));
                        int asci_bill = int.Parse(b_so_hieu.Substring(7, 1));
                        int asci_g = bill_phan % 7;
                        if (asci_g != asci_bill)
                        {
                            MessageBox.Show("lỗi:Bill không hợp lệ");
                            return;
                        }



                    }
                    catch (Exception x)
                    {
                        MessageBox.Show(x.Message);
                    }

                }
            }
            // A blank bill is accepted; the cursor advances only when chk_bill_td is checked.
            if (b_so_hieu == "")
            {
                if (!chk_bill_td.Checked) return;
                next_cell(gr_lke, b_so_cot);
                return;
            }
            int index;
            int kt = 0;
            // The active row always matches itself, so a count above 1 means another row already
            // holds this bill. Only the active cell is cleared.
            for (index = 0; index < gr.Rows.Count; index++)
            {
                if (gr.Rows[index].Cells[b_cot].Text.ToString() == b_so_hieu) { kt++; }
            }
            if (kt > 1)
            {
                MessageBox.Show("Trùng số hiệu");
                int Id = gr.ActiveRow.Index;
                gr.Rows[Id].Cells[b_cot].Value = "";
                return;

            }

            // An empty selected rate table stops validation. A null SelectedValue throws on
            // ToString, and the catch then stops only when lenh.FQL_KTRA("khai_thac") does not
            // return "C".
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
            string k_ngay;
            k_ngay = "";
            // The date converted by chuyen.CNG_CSO and the bill form the two parameters of
            // CPN_KTRA_BP_1.
            k_ngay = chuyen.CNG_CSO(ngay_nh.Text);
            object[] js = { b_so_hieu, k_ngay };
            string d_kq, s_ten_kh, b_so_id;
            // If the lookup below is skipped, the status stays "1" and the cursor advances.
            d_kq = "1";
            s_ten_kh = "";
            s_ten_kh = gr_lke.ActiveRow.Cells["ma_kh"].Value.ToString();
            b_so_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();

            // The lookup runs only when so_id is empty, so_id is below 100000, or ma_kh is empty.
            // The empty test comes first, so double.Parse never sees "". Example: so_id 5 runs the
            // lookup, while so_id 200000 with ma_kh K1 skips it.
            if ((b_so_id == "") || (double.Parse(b_so_id) < 100000) || (s_ten_kh == ""))
            {
                // Column 0 of the first row is the status code and column 1 is a customer code,
                // which case 4 uses.
                DataTable b_dt = dbsql.Fdt_LKE(js, "CPN_KTRA_BP_1");
                d_kq = b_dt.Rows[0][0].ToString();
                s_ten_kh = b_dt.Rows[0][1].ToString();
                // A b_so_id_sdbs or so_id above 100000 forces the status to "1", though the
                // returned customer code is kept. An so_id of exactly 100000 runs the lookup and
                // is not forced.
                if (double.Parse(b_so_id_sdbs) > 100000) d_kq = "1";
                if (b_so_id != "" && double.Parse(b_so_id) > 100000) d_kq = "1";

            }
            // With b_nhap_kh set to "C", ma_kh comes from the row selected in ten_ctu; case 4 can
            // still overwrite it.
            if (b_nhap_kh == "C")
                gr_lke.ActiveRow.Cells["ma_kh"].Value = ten_ctu.SelectedRow.Cells["ma"].Text;
            // Codes 0, 3 and 5 show a message and refocus the bill cell, and codes 1, 2 and 4
            // advance. Any other code leaves the cursor where it is.
            switch (d_kq)
            {
                case "0":
                    {
                        MessageBox.Show("Lỗi: Số bill đã sử dụng");
                        cot_act(gr_lke, b_cot);
                        break;
                    }
                case "1":
                    {
                        next_cell(gr_lke, b_so_cot);
                        break;
                    }
                case "2":
                    {
                        next_cell(gr_lke, b_so_cot);
                        break;
                    }
                case "3":
                    {
                        MessageBox.Show("Lỗi: Chưa giao khách hàng");
                        cot_act(gr_lke, b_cot);
                        break;
                    }
                case "4":
                    {
                        gr_lke.ActiveRow.Cells["ma_kh"].Value = s_ten_kh;
                        // For these units the ma_kh checkbox is cleared and the whole ma_kh column
                        // becomes read-only. Its disabled colours are set to black on white so the
                        // text does not look greyed.
                        if (se_.ma_dvi == "250" || se_.ma_dvi == "251" || se_.ma_dvi == "252" || se_.ma_dvi == "253" || se_.ma_dvi == "254" || se_.ma_dvi == "255" || se_.ma_dvi == "610" || se_.ma_dvi == "611" || se_.ma_dvi == "590")
                        {
                            ma_kh.Checked = false;
                            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit;
                            // The ten value of the returned code's row in se.b_dt_ma_kh is put in
                            // front of ten_huyen's text, so each call adds another prefix.
                            int b_hang = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", s_ten_kh);
                            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.ForeColor = Color.Black;
                            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.BackColor = Color.White;


                            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.ForeColorDisabled = Color.Black;
                            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.BackColorDisabled = Color.White;
                            ten_huyen.Text = se.b_dt_ma_kh.Rows[b_hang]["ten"].ToString() + " : " + ten_huyen.Text;
                        }
                        next_cell(gr_lke, b_so_cot);
                        break;
                    }
                case "5":
                    {
                        MessageBox.Show("Loi: Bill khong hop le");
                        cot_act(gr_lke, b_cot);
                        break;
                    }
            }

            // xuong_dong never moves rows in this mode, so the active row is still the one just
            // checked. Blank fields in any row but the first are filled from the row above,
            // whatever status came back.
            if (b_so_id_sdbs != "0")
            {
                int itr = gr.ActiveRow.Index;
                if (itr > 0)
                {
                    if (gr.Rows[itr].Cells["pt_tt"].Value.ToString() == "")
                    {
                        gr.Rows[itr].Cells["pt_tt"].Value =
                        gr.Rows[itr - 1].Cells["pt_tt"].Value;
                    }

                    if (gr.Rows[itr].Cells["ng_nhan"].Value.ToString() == "")
                    {
                        gr.Rows[itr].Cells["ng_nhan"].Value =
                        gr.Rows[itr - 1].Cells["ng_nhan"].Value;
                    }
                    // Weight counts as blank only when its text is exactly 0.000000.
                    if (gr.Rows[itr].Cells["kluong"].Value.ToString() == "0.000000")
                    {
                        gr.Rows[itr].Cells["kluong"].Value =
                        gr.Rows[itr - 1].Cells["kluong"].Value;
                    }

                    if (gr.Rows[itr].Cells["ma_kh"].Value.ToString() == "")
                    {
                        gr.Rows[itr].Cells["ma_kh"].Value =
                        gr.Rows[itr - 1].Cells["ma_kh"].Value;
                    }



                    if (gr.Rows[itr].Cells["tinh"].Value.ToString() == "")
                    {
                        gr.Rows[itr].Cells["tinh"].Value =
                        gr.Rows[itr - 1].Cells["tinh"].Value;
                    }
                   

                    if (gr.Rows[itr].Cells["loai_bp"].Value.ToString() == "")
                    {
                        gr.Rows[itr].Cells["loai_bp"].Value =
                        gr.Rows[itr - 1].Cells["loai_bp"].Value;
                    }


                }

            }


        }
    }
}
