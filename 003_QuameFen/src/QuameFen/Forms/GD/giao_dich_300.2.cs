/*
 * Handles keyboard entry of bills in the gr_lke grid. gr_nhap, gr_sua and gr_xem set which columns
 * can be edited. next_cell moves the cursor to the next editable, visible column; when none is
 * left it calls xuong_dong, which moves to or appends the next row and copies values down. The
 * column checks ktra_bp, ktra_kh and ktra_ttoan check the bill number, customer code and payment
 * method and write derived values into the active row. ktra_ttoan always calls next_cell
 * afterwards, while ktra_bp and ktra_kh call it only on their success paths. Form fields carry
 * state between these methods: b_id_dong_moi hands out row ids, b_so_id_sdbs carries the current
 * row's so_id from ktra_bp to xuong_dong, and b_so_cot bounds the column scans.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Shared;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinTabbedMdi;
using Microsoft.CSharp;
using Document = iTextSharp.text.Document;
using Image = System.Drawing.Image;
using Row = Infragistics.Win.UltraWinGrid.UltraGridRow;
using Rectangle = System.Drawing.Rectangle;
using Point = System.Drawing.Point;
using Size = System.Drawing.Size;
using System.Deployment.Application;
using System.Net.Http;
using Microsoft.SqlServer.Server;
using Newtonsoft.Json;
using System.Linq;
using iTextSharp.text.pdf;
using System.Management;
using Infragistics.Excel;


namespace QuameFen.Forms.GD
{
    public partial class giao_dich_300 : Cthuvien.fnhap
    {

        /// <summary>
        /// Puts the grid in view mode: each column is disabled in turn, unless b_sua is 2.
        /// </summary>
        private void gr_xem(UltraGrid gr, string b_col)
        {
            for (int b = 0; b < gr.DisplayLayout.Bands[0].Columns.Count; b++)
            {
                // With b_sua at 2, each pass resets the data source to one empty row, rebinds it
                // and makes b_col editable instead; the other columns keep their current
                // activation.
                if (b_sua == 2)
                {
                    ultraDataSource1.Rows.Clear();
                    ultraDataSource1.Rows.Add();
                    gr.DataSource = ultraDataSource1;
                    gr.DisplayLayout.Bands[0].Columns[b_col].CellActivation = Activation.AllowEdit;
                    gr.PerformAction(UltraGridAction.EnterEditMode, false, false);
                }
                else
                    gr.DisplayLayout.Bands[0].Columns[b].CellActivation = Activation.Disabled;

            }
        }
        /// <summary>
        /// Prepares the grid for a new entry: one blank row with defaults, the cursor on b_col, and
        /// calculated columns locked.
        /// </summary>
        private void gr_nhap(UltraGrid gr, string b_col)
        {
            se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
            for (int i = 0; i < gr.DisplayLayout.Bands[0].Columns.Count; i++)
            {
                // Every column is unlocked first, so only the columns disabled at the end of this
                // method stay read-only.
                gr.DisplayLayout.Bands[0].Columns[i].CellActivation = Activation.AllowEdit;
            }
            try
            {
                // The catch lets setup go on when either column is absent from the layout.
                gr.DisplayLayout.Bands[0].Columns["pt_tt"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                gr.DisplayLayout.Bands[0].Columns["ng_nhan"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            }
            catch { }

            // lam cho luoi them moi
            ultraDataSource1.Rows.Clear();
            // The rows are reset to a single blank row before rebinding, so the grid starts empty.
            ultraDataSource1.Rows.Add();
            gr.DataSource = ultraDataSource1;

            // them dong moi
            gr.Rows[0].Cells[b_col].Activate();
            // so_id is taken from the form-wide counter, and the counter is incremented at once so
            // the next new row gets a distinct id.
            gr.ActiveRow.Cells["so_id"].Value = b_id_dong_moi;
            b_id_dong_moi++;
            gr.ActiveRow.Cells["loai_bp"].Value = "1";
            gr.ActiveRow.Cells["huyen"].Value = "0";
            gr.ActiveRow.Cells["pt_tt"].Value = "C";
            gr.ActiveRow.Cells["stt"].Value = "1";

            gr.DisplayLayout.Bands[0].Columns["dien_thoai"].CellActivation = Activation.AllowEdit;
            gr.DisplayLayout.Bands[0].Columns["quan_huyen"].CellActivation = Activation.AllowEdit;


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


            // Edit mode is entered on b_col before the columns below are locked, and the cursor
            // stays on b_col.
            gr.PerformAction(UltraGridAction.EnterEditMode, false, false);

            // These columns are locked after the general unlock above; tong_cuoc, vat and dthu
            // hold totals that the user does not type.
            gr.DisplayLayout.Bands[0].Columns["tong_cuoc"].CellActivation = Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["dthu"].CellActivation = Activation.Disabled;

            gr.DisplayLayout.Bands[0].Columns["phong"].CellActivation = Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["ten_kh"].CellActivation = Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Activation.Disabled;

        }
        /// <summary>
        /// Unlocks the grid for editing existing rows, except p_phi and vat, and ma_kh when the
        /// FQL_HOI_Q setting is not "C".
        /// </summary>
        private void gr_sua(UltraGrid gr)
        {
            for (int i = 0; i < gr.DisplayLayout.Bands[0].Columns.Count; i++)
            {
                try
                {
                    gr.DisplayLayout.Bands[0].Columns[i].CellActivation = Activation.AllowEdit;
                    gr.DisplayLayout.Bands[0].Columns["pt_tt"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                    gr.DisplayLayout.Bands[0].Columns["ng_nhan"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                    // p_phi and vat are locked again on every pass, so they end up disabled even
                    // after the pass that re-enables their own column.
                    gr.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Activation.Disabled;
                    gr.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.Disabled;
                    // ma_kh is locked in the same pass that enabled it; later passes enable only
                    // their own column, so the lock stays.
                    if (gr.DisplayLayout.Bands[0].Columns[i].Key == "ma_kh")
                    {
                        if (lenh.FQL_HOI_Q("CPN", "NBO", "M") != "C")
                        {
                            gr.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit;
                        }
                    }
                }
                catch { }
            }
            gr.PerformAction(UltraGridAction.EnterEditMode, false, false);
        }

        /// <summary>
        /// Moves to the first column after the active one that is both AllowEdit and visible,
        /// scanning indexes below b_so_cot; b_so_cot itself is excluded.
        /// </summary>
        private void next_cell(UltraGrid gr, int b_so_cot)
        {
            string b_cot = gr.ActiveCell.Column.Key;
            int b_i = gr.ActiveCell.Column.Index;
            int b_dung = 0;
            // Example: with the active cell at index 3, column 4 disabled, 5 hidden and 6
            // editable, the cursor lands on column 6.
            for (int i = b_i + 1; i < b_so_cot; i++)
            {
                if (gr.DisplayLayout.Bands[0].Columns[i].CellActivation == Activation.AllowEdit)
                {
                    if (gr.DisplayLayout.Bands[0].Columns[i].Hidden == false)
                    {
                        gr.ActiveRow.Cells[i].Activate();
                        gr.PerformAction(UltraGridAction.EnterEditMode, false, false);
                        // Setting i to the bound ends the loop after the first match.
                        i = b_so_cot;
                        b_dung = 1;
                    }
                }

            }

            // When no column qualifies, the entry moves to the next row through xuong_dong on
            // gr_lke, whatever grid was passed in.
            if (b_dung == 0)
                xuong_dong(gr_lke);
        }

        /// <summary>
        /// Relies on the grid's own PrevCell action, so it does not skip disabled or hidden columns
        /// the way next_cell does; b_so_cot is not used.
        /// </summary>
        private void prev_cell(UltraGrid gr, int b_so_cot)
        {
            gr.PerformAction(UltraGridAction.PrevCell, false, false);
            gr.PerformAction(UltraGridAction.EnterEditMode, false, false);
        }
        /// <summary>
        /// Ends the current row: it moves to the next row, or appends one that inherits most values
        /// from the current row, then puts the cursor on so_hieu.
        /// </summary>
        private void xuong_dong(UltraGrid gr)
        {
            // A so_id above 100000 sends focus to the so_hieu control outside the grid and adds no
            // row; double.Parse throws if b_so_id_sdbs is not numeric.
            if (double.Parse(b_so_id_sdbs) > 100000)
            {
                so_hieu.Focus();
                so_hieu.SelectAll();
            }
            else
            {
                chung_tu_tong(gr_lke);
                gr.DataSource = ultraDataSource1;

                int b_stt = 0;
                // With no active cell the row index stays 0, so the code after this treats the
                // first row as current.
                try
                {
                    b_stt = gr.ActiveCell.Row.Index;
                }
                catch
                { }
                // The header fields are locked once rows are being entered, so the rate table,
                // date and sender settings cannot change under rows already typed.
                if (b_stt >= 0)
                {
                    ngay_nh.Enabled = false;
                    ma_bcuoc.Enabled = false;
                    tui_so.Enabled = false;
                    ma_nt.Enabled = false;
                    tu_dvi.Enabled = false;
                    tinh_gui.Enabled = false;
                }
                // An existing next row is simply entered; a row is appended only at the end of the
                // grid.
                if (gr.ActiveRow.HasNextSibling())
                {
                    gr.PerformAction(UltraGridAction.BelowRow, false, false);
                }
                else if (!gr.ActiveRow.HasNextSibling())
                {
                    ultraDataSource1.Rows.Add();
                    // Copies columns 2 through b_so_cot-9 into the new row; with b_so_cot at 30
                    // that is columns 2 to 21. The later columns are not copied.
                    for (int b_i = 2; b_i <= b_so_cot - 9; b_i++)
                    {
                        gr.Rows[b_stt + 1].Cells[b_i].Value = gr.Rows[b_stt].Cells[b_i].Value;
                    }
                    gr.Rows[b_stt + 1].Cells["pt_tt"].Value = gr.Rows[b_stt].Cells["pt_tt"].Value;
                    gr.Rows[b_stt + 1].Cells["ng_nhan"].Value = gr.Rows[b_stt].Cells["ng_nhan"].Value;
                    // Per-bill values are cleared rather than inherited: vung_sau is blanked and
                    // cuoc_bs and cod are set to "0".
                    gr.Rows[b_stt + 1].Cells["vung_sau"].Value = "";
                    gr.Rows[b_stt + 1].Cells["cuoc_bs"].Value = "0";
                    gr.Rows[b_stt + 1].Cells["cod"].Value = "0";
                    // Only a blank so_id draws a new id from the counter, so a value copied into
                    // so_id by the loop above is kept.
                    if (gr.Rows[b_stt + 1].Cells["so_id"].Value.ToString() == "")
                    {
                        gr.Rows[b_stt + 1].Cells["so_id"].Value = b_id_dong_moi;
                        b_id_dong_moi++;
                    }
                }

                grid2.P_DAT_STT(gr_lke);
                gr.Rows[b_stt + 1].Activate();
                gr.ActiveRow.Cells["so_hieu"].Activate();
                btnchon.Visible = true;
                b_xoa_dong = "C";

                // If so_hieu is blank, the cell is set from loc_so of the previous bill and then
                // to an empty string straight after, so it ends empty; any exception is swallowed.
                if (gr.ActiveCell.Value.ToString() == "")
                {
                    try
                    {
                        gr.ActiveCell.Value = loc_so(gr.Rows[b_stt].Cells["so_hieu"].Text);
                        gr.ActiveCell.Value = "";
                    }
                    catch
                    { }
                }

                gr.PerformAction(UltraGridAction.EnterEditMode, false, false);
            }
        }
        /// <summary>
        /// Returns the cursor to column b_cot so the user can retype after an error; rows[0] is
        /// used when the active row cannot be reached.
        /// </summary>
        private void cot_act(UltraGrid b_gr, string b_cot)
        {
            // thiet lap dong thay vi cot
            try
            {
                b_gr.ActiveRow.Cells[b_cot].Activate();
            }
            catch
            {
                b_gr.Rows[0].Cells[b_cot].Activate();
            }
            b_gr.PerformAction(UltraGridAction.EnterEditMode, false, false);
        }
        /// <summary>
        /// Checks the bill number in column b_cot: a check digit for some units, duplicates in the
        /// grid, the rate-table choice, then a server status code that decides where the cursor
        /// goes.
        /// </summary>
        private void ktra_bp(UltraGrid gr, string b_cot)
        {
            string b_ma = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            string b_id = gr.ActiveRow.Cells["so_id"].Text.ToString().Trim();
            // The row's so_id is stored in the form field, where xuong_dong and the checks below
            // read it.
            b_so_id_sdbs = b_id;
            se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();

            // For units 610, 611, 590 and 591, a bill not starting with "A" must be 8 characters;
            // characters 2–7 taken as a number, modulo 7, must equal the last digit. Example:
            // 123456 % 7 = 4, so "X1234564" passes.
            if (b_ma != "" && (b_nsd.ma_dvi == "610" || b_nsd.ma_dvi == "611" || b_nsd.ma_dvi == "590" || b_nsd.ma_dvi == "591"))
            {
                if (b_ma.Substring(0, 1).ToUpper() != "A")
                {
                    if (b_ma.Length != 8)
                    {
                        MessageBox.Show("lỗi:Bill không hợp lệ");
                        return;
                    }
                    try
                    {
                        int b_so = int.Parse(b_ma.Substring(1, 6));
                        int b_kiem = int.Parse(b_ma.Substring(7, 1));
                        if (b_so % 7 != b_kiem)
                        {
                            MessageBox.Show("lỗi:Bill không hợp lệ");
                            return;
                        }
                    }
                    catch (Exception ex)
                    {
                        // A parse failure shows the exception text, and the method carries on to
                        // the checks below.
                        MessageBox.Show(ex.Message);
                    }
                }
            }

            // A blank bill moves on only when chk_bill_td is checked; otherwise the cursor stays
            // put.
            if (b_ma == "")
            {
                if (chk_bill_td.Checked == false) return;
                next_cell(gr_lke, b_so_cot);
            }
            else
            {
                // The count includes the active row itself, so a count above 1 means another row
                // has the same bill number.
                int ii = 0;
                for (int i = 0; i < gr.Rows.Count; i++)
                {
                    if (gr.Rows[i].Cells[b_cot].Text.ToString() == b_ma)
                    {
                        ii = ii + 1;
                    }
                }
                if (ii > 1)
                {
                    MessageBox.Show("Trùng số hiệu");
                    int Dong = gr.ActiveRow.Index;
                    gr.Rows[Dong].Cells[b_cot].Value = "";
                    return;
                }
                // A null SelectedValue throws and reaches the catch, where the check is skipped
                // when FQL_KTRA("khai_thac") returns "C"; an empty value always stops here.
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
                string b_ngay = chuyen.CNG_CSO(ngay_nh.Text);
                object[] b_thamso = { b_ma, b_ngay };
                // "1" is the proceed status, used when the server check below is skipped.
                string b_kq = "1";
                string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Value.ToString();
                string b_so_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                // The server check CPN_KTRA_BP_1 runs for a blank so_id, one below 100000, or a
                // row with no customer code. Its first column is the status and its second the
                // customer code. For so_id above 100000 the status is forced back to "1".
                if (b_so_id == "" || double.Parse(b_so_id) < 100000 || b_ma_kh == "")
                {
                    DataTable b_dt = dbsql.Fdt_LKE(b_thamso, "CPN_KTRA_BP_1");
                    b_kq = b_dt.Rows[0][0].ToString();
                    b_ma_kh = b_dt.Rows[0][1].ToString();
                    if (double.Parse(b_so_id_sdbs) > 100000) b_kq = "1";
                }
                // When b_nhap_kh is "C", the customer chosen in ten_ctu overrides any code on the
                // row.
                if (b_nhap_kh == "C") gr_lke.ActiveRow.Cells["ma_kh"].Value = ten_ctu.SelectedRow.Cells["ma"].Text;

                // Status codes: 0 used, 1 and 2 accepted, 3 not yet assigned to a customer, 4
                // accepted with a known customer, 5 invalid. Error cases put the cursor back on
                // the bill, and any other code leaves the cursor where it is.
                switch (b_kq)
                {
                    case "0":
                        MessageBox.Show("Lỗi: Số bill đã sử dụng");
                        cot_act(gr_lke, b_cot);
                        break;
                    case "1":
                    case "2":
                        next_cell(gr_lke, b_so_cot);
                        break;
                    case "3":
                        MessageBox.Show("Lỗi: Chưa giao khách hàng");
                        cot_act(gr_lke, b_cot);
                        break;
                    case "4":
                        gr_lke.ActiveRow.Cells["ma_kh"].Value = b_ma_kh;
                        // For these units a customer code supplied by the server is locked, and
                        // the customer's name is shown in ten_huyen.
                        if (b_nsd.ma_dvi == "250" || b_nsd.ma_dvi == "251" || b_nsd.ma_dvi == "252" || b_nsd.ma_dvi == "253" || b_nsd.ma_dvi == "254" || b_nsd.ma_dvi == "255"
                            || b_nsd.ma_dvi == "610" || b_nsd.ma_dvi == "611" || b_nsd.ma_dvi == "590" || b_nsd.ma_dvi == "591")
                        {
                            ma_kh.Checked = false;
                            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit;
                            int b_dong_kh = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b_ma_kh);
                            // The colors keep the locked ma_kh cell readable as black on white.
                            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.ForeColor = Color.Black;
                            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.BackColor = Color.White;
                            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.ForeColorDisabled = Color.Black;
                            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.BackColorDisabled = Color.White;
                            // Fi_TIM_ROW's result is used directly as a row index in
                            // se.b_dt_ma_kh.
                            ten_huyen.Text = se.b_dt_ma_kh.Rows[b_dong_kh]["ten"].ToString() + " : " + ten_huyen.Text;
                        }
                        next_cell(gr_lke, b_so_cot);
                        break;
                    case "5":
                        MessageBox.Show("Loi: Bill khong hop le");
                        cot_act(gr_lke, b_cot);
                        break;
                }

                // This fill-down runs after the switch, so it also runs after error statuses. It
                // acts on whichever row is active after next_cell, and it is skipped for the first
                // row.
                if (b_so_id_sdbs != "0")
                {
                    int b_dong = gr.ActiveRow.Index;
                    if (b_dong > 0)
                    {
                        if (gr.Rows[b_dong].Cells["pt_tt"].Value.ToString() == "")
                            gr.Rows[b_dong].Cells["pt_tt"].Value = gr.Rows[b_dong - 1].Cells["pt_tt"].Value;
                        if (gr.Rows[b_dong].Cells["ng_nhan"].Value.ToString() == "")
                            gr.Rows[b_dong].Cells["ng_nhan"].Value = gr.Rows[b_dong - 1].Cells["ng_nhan"].Value;
                        // Zero weights are read as the text "0.000000"; units 740, 741 and 743
                        // keep the zero instead of inheriting the previous row's weight.
                        if (gr.Rows[b_dong].Cells["kluong_qd"].Value.ToString() == "0.000000")
                        {
                            if (b_nsd.ma_dvi != "740" && b_nsd.ma_dvi != "741" && b_nsd.ma_dvi != "743")
                                gr.Rows[b_dong].Cells["kluong_qd"].Value = gr.Rows[b_dong - 1].Cells["kluong_qd"].Value;
                        }
                        if (gr.Rows[b_dong].Cells["kluong"].Value.ToString() == "0.000000")
                        {
                            if (b_nsd.ma_dvi != "740" && b_nsd.ma_dvi != "741" && b_nsd.ma_dvi != "743")
                                gr.Rows[b_dong].Cells["kluong"].Value = gr.Rows[b_dong - 1].Cells["kluong"].Value;
                        }
                        if (gr.Rows[b_dong].Cells["ma_kh"].Value.ToString() == "")
                            gr.Rows[b_dong].Cells["ma_kh"].Value = gr.Rows[b_dong - 1].Cells["ma_kh"].Value;
                        if (gr.Rows[b_dong].Cells["tinh"].Value.ToString() == "")
                            gr.Rows[b_dong].Cells["tinh"].Value = gr.Rows[b_dong - 1].Cells["tinh"].Value;
                        if (gr.Rows[b_dong].Cells["loai_bp"].Value.ToString() == "")
                            gr.Rows[b_dong].Cells["loai_bp"].Value = gr.Rows[b_dong - 1].Cells["loai_bp"].Value;
                    }
                }
            }
            // With b_chuyen_hang at "1" the stored so_id is reset to "0", so xuong_dong's
            // above-100000 branch is not taken afterwards; early returns skip this reset.
            if (b_chuyen_hang == "1")
            {
                b_so_id_sdbs = "0";
            }
        }

        /// <summary>
        /// Checks the customer code in column b_cot and fills the row from the customer table:
        /// name, receiver, department list and VAT flag.
        /// </summary>
        private void ktra_kh(UltraGrid gr, string b_cot)
        {
            se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
            string b_ma = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            // Unit 190 enters the short name (ten_tat), which is replaced here by the matching
            // code.
            if (b_nsd.ma_dvi == "190")
            {
                b_ma = se.b_dt_ma_kh.Rows[Cthuvien.bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ten_tat", b_ma)]["ma"].ToString();
            }
            // Text after the first dash is dropped. Example: "KG0012-A" becomes "KG0012", which is
            // written back to ma_kh and kept in b_ma_kh_spx.
            if ((b_ma.IndexOf("-") != -1))
            {
                b_ma = b_ma.Substring(0, b_ma.IndexOf("-"));
                gr_lke.ActiveRow.Cells["ma_kh"].Value = b_ma;
                b_ma_kh_spx = b_ma;
            }
            string b_so = gr.ActiveRow.Cells["so_hieu"].Text.ToString().Trim();
            string b_id = gr.ActiveRow.Cells["so_id"].Text.ToString().Trim();

            // For unit 631, a code that is not 6 characters starting with KG or VT is rejected
            // when the lookup returns a row index above zero; the message shows that row's mo_ta.
            if (b_nsd.ma_dvi == "631")
            {
                if (b_ma.Length != 6 || (b_ma.Substring(0, 2) != "KG" && b_ma.Substring(0, 2) != "VT"))
                {
                    int b_dong = Cthuvien.bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b_ma);
                    if (b_dong > 0)
                    {
                        MessageBox.Show("loi: Mã khách hàng cũ không sử dụng. Đổi sang mã mới 6 ký tự:" + se.b_dt_ma_kh.Rows[b_dong]["mo_ta"].ToString());
                        return;
                    }
                }
            }

            object[] obj = { b_ma };
            // The department dropdown is limited to this customer's rows, with the ma_kh column
            // removed before binding.
            DataTable b_dt = Cthuvien.bang.Fdt_LOC(se.b_dt_phong_kh, "ma_kh", b_ma);
            bang.P_BO_COT(ref b_dt, "ma_kh");
            dr_phong.DataSource = b_dt;
            dr_phong.DisplayMember = "ma";
            dr_phong.ValueMember = "ten";
            DataTable b_dt1 = Cthuvien.bang.Fdt_LOC(se.b_dt_ma_kh, "ma", b_ma);
            // The VAT checkbox follows the ktra_vat setting for this customer: checked only when
            // it is "C".
            string b_vat = lenh.FHOI_THAMSO("ktra_vat", b_ma);
            if (b_vat == "C")
            {
                chk_vat.Checked = true;
            }
            else
            {
                chk_vat.Checked = false;
            }
            // When the customer has no row, the failure is swallowed and ng_nhan is left
            // unchanged.
            try
            {
                if (b_dt1.Rows[0]["giaonhan"].ToString().Trim() != "") gr.ActiveRow.Cells["ng_nhan"].Value = b_dt1.Rows[0]["giaonhan"].ToString();
            }
            catch { }
            try
            {
                // Company types 740 and 200 keep whatever ten_kh the user typed.
                if (b_kieu_cty == "740" || b_kieu_cty == "200")
                {
                }
                else
                {
                    gr.ActiveRow.Cells["ten_kh"].Value = b_dt1.Rows[0]["ten"].ToString();
                }
                if (b_nsd.ma_dvi == "190")
                {
                    gr.ActiveRow.Cells["phong"].Value = b_dt1.Rows[0]["ten"].ToString();
                }

                ten_huyen.Text = b_dt1.Rows[0]["ten"].ToString();
                next_cell(gr, b_so_cot);
            }
            catch (Exception)
            {
                // An unknown customer leaves Rows[0] out of range and lands here, so the cursor
                // does not advance; only unit 210 jumps to the tinh column.
                if (b_nsd.ma_dvi == "210")
                {
                    gr_lke.ActiveRow.Cells["tinh"].Activate();
                    gr_lke.PerformAction(UltraGridAction.EnterEditMode, false, false);
                }
            }
        }

        /// <summary>
        /// Normalizes the payment method and, for method "N", writes a "Thu &lt;amount&gt;;" note
        /// into ghi_chu before moving on.
        /// </summary>
        private void ktra_ttoan(UltraGrid gr, string b_cot)
        {
            se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
            string b_pt = gr_lke.ActiveRow.Cells["pt_tt"].Value.ToString();
            // Any code other than C, T or P is replaced by "C" in the cell, but b_pt keeps the
            // typed value for the check below.
            if (b_pt != "C" && b_pt != "T" && b_pt != "P")
            {
                gr_lke.ActiveRow.Cells["pt_tt"].Value = "C";
            }
            // So a typed "N" is stored as "C" yet still produces the collection note.
            if (b_pt == "N")
            {
                string b_thu = "Thu " + chuyen.CH_CSO(gr_lke.ActiveRow.Cells["tien_hd"].Value.ToString(), -1) + ";";
                if (!gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(b_thu))
                {
                    if (b_nsd.ma_dvi != "150")
                        gr_lke.ActiveRow.Cells["ghi_chu"].Value = b_thu + " " + gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                }
                else
                {
                    // When the note for tien_hd alone is already present, ghi_chu is replaced with
                    // a note for tien_hd plus cuoc_cod; units 150 and 550 leave it as it is.
                    double b_tong = chuyen.CSO_SO(gr_lke.ActiveRow.Cells["tien_hd"].Value.ToString()) + chuyen.CSO_SO(gr_lke.ActiveRow.Cells["cuoc_cod"].Value.ToString());
                    b_thu = "Thu " + chuyen.CH_CSO(b_tong.ToString(), -1) + ";";
                    if (b_nsd.ma_dvi != "150" && b_nsd.ma_dvi != "550")
                        gr_lke.ActiveRow.Cells["ghi_chu"].Value = b_thu;
                }
            }
            // Always advances, whatever the payment code.
            next_cell(gr, b_so_cot);
        }
    }
}
