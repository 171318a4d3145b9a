/*
 * Drives keyboard entry of waybill rows in the gr_lke grid, which is bound to ultraDataSource1.
 * gr_nhap and gr_sua decide which columns can be edited, and gr_nhap also seeds the first row. The
 * ktra_ methods check the cell just keyed and then call next_cell, which moves to the next
 * editable visible column or, past the last one, calls xuong_dong to reach or create the next row.
 * The field b_so_id_sdbs, set by ktra_bp from the row's so_id, decides whether xuong_dong moves to
 * a new row or sends focus to the so_hieu control, and b_id_dong_moi hands out so_id values to new
 * rows. Blank fields are filled from the row above, both when xuong_dong creates a row and when
 * ktra_bp accepts a bill.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Documents.Excel;
using Infragistics.Win;
using Infragistics.Win.UltraWinDataSource;
using Cthuvien;
using System.Data.SqlTypes;
using ClosedXML.Excel;
using System.Data.SqlClient;
using System.Dynamic;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_ds : Cthuvien.fnhap
    {
        /// <summary>
        /// When b_sua is 2, each pass over the columns resets the data source to one empty row,
        /// rebinds it and makes b_col editable; in any other mode every column is disabled, so the
        /// grid becomes read-only.
        /// </summary>
        private void gr_xem(UltraGrid gr, string b_col)
        {
            for (int i = 0; i < gr.DisplayLayout.Bands[0].Columns.Count; i++)
            {
                if (b_sua == 2)
                {
                    this.ultraDataSource1.Rows.Clear();                     
                    this.ultraDataSource1.Rows.Add();
                    gr.DataSource = ultraDataSource1;
                    gr.DisplayLayout.Bands[0].Columns[b_col].CellActivation = Activation.AllowEdit;
                    gr.PerformAction(UltraGridAction.EnterEditMode, false, false);
                }
                else
                    gr.DisplayLayout.Bands[0].Columns[i].CellActivation = Activation.Disabled;
            }
        }

        private void gr_nhap(UltraGrid gr, string b_col)
        {
            se.se_nsd pl_se_nsd;
            pl_se_nsd = se.Fse_KTRA();
            // Every column is opened for editing first; the derived columns are locked again at
            // the end, after edit mode has started.
            for (int i = 0; i < gr.DisplayLayout.Bands[0].Columns.Count; i++)
            {
                gr.DisplayLayout.Bands[0].Columns[i].CellActivation = Activation.AllowEdit;
            }
            try
            {
                // If the pt_tt or ng_nhan column is missing, the exception is swallowed and setup
                // carries on without the drop-down styles.
                gr.DisplayLayout.Bands[0].Columns["pt_tt"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
                gr.DisplayLayout.Bands[0].Columns["ng_nhan"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
            }
            catch { }

            // Clearing and re-adding leaves exactly one blank row, so each new entry session
            // starts at row 0.
            this.ultraDataSource1.Rows.Clear();
            this.ultraDataSource1.Rows.Add();
            gr.DataSource = ultraDataSource1;

            // The cell is activated before the defaults are written, because those writes go
            // through gr.ActiveRow, which needs an active row.
            gr.Rows[0].Cells[b_col].Activate();
            // so_id takes the form-wide counter, which then advances; xuong_dong draws from the
            // same counter, so rows created in either place get different ids.
            gr.ActiveRow.Cells["so_id"].Value = b_id_dong_moi;
            b_id_dong_moi++;
            gr.ActiveRow.Cells["loai_bp"].Value = "1";
            gr.ActiveRow.Cells["huyen"].Value = "0";
            gr.ActiveRow.Cells["pt_tt"].Value = "C";
            gr.ActiveRow.Cells["stt"].Value = "1";
            // ng_nhan defaults to the nsd of the session returned by se.Fse_KTRA.
            gr.ActiveRow.Cells["ng_nhan"].Value = pl_se_nsd.nsd;
            chon_cot(this.bill_dtac, this.gr_lke);
            chon_cot(this.loai_bp, this.gr_lke);
            chon_cot(this.ma_kh, this.gr_lke);
            chon_cot(this.phong, this.gr_lke);
            chon_cot(this.tinh, this.gr_lke);
            chon_cot(this.dchi, this.gr_lke);
            chon_cot(this.huyen, this.gr_lke);
            chon_cot(this.kluong, this.gr_lke);
            chon_cot(this.vung_sau, this.gr_lke);
            chon_cot(this.ghi_chu, this.gr_lke);
            chon_cot(this.pt_tt, this.gr_lke);

            gr.PerformAction(UltraGridAction.EnterEditMode, false, false);
            // tong_cuoc, vat, dthu, phong, ten_kh and p_phi are locked; next_cell only stops on
            // AllowEdit columns, so the cursor skips them.
            gr.DisplayLayout.Bands[0].Columns["tong_cuoc"].CellActivation = Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["dthu"].CellActivation = Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["phong"].CellActivation = Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["ten_kh"].CellActivation = Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Activation.Disabled;
        }

        private void gr_sua(UltraGrid gr)
        {
            // Khi sua dung khoa cac truong de chong sua sai 
            for (int i = 0; i < gr.DisplayLayout.Bands[0].Columns.Count; i++)
            {
                // The try sits inside the loop, so a missing column key fails only that pass;
                // p_phi and vat are disabled again on each pass, so they stay locked even when the
                // loop reaches their own index.
                try
                {
                    gr.DisplayLayout.Bands[0].Columns[i].CellActivation = Activation.AllowEdit;
                    gr.DisplayLayout.Bands[0].Columns["pt_tt"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
                    gr.DisplayLayout.Bands[0].Columns["ng_nhan"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
                    gr.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Activation.Disabled;
                    gr.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.Disabled;
                    // ma_kh is set to NoEdit unless lenh.FQL_HOI_Q("CPN", "NBO", "M") returns "C".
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
        /// Scans the columns to the right of the active one, up to but not including b_so_cot, and
        /// stops on the first that is AllowEdit and not hidden; setting e to b_so_cot ends the
        /// loop. Example: active column 3, columns 4 and 5 disabled, column 6 editable and visible,
        /// so column 6 gets focus. If no column qualifies, b_stop stays 0 and xuong_dong moves to
        /// the next row.
        /// </summary>
        private void next_cell(UltraGrid gr, int b_so_cot)
        {
            string b_col = gr.ActiveCell.Column.Key;
            int b_col_so = gr.ActiveCell.Column.Index;
            int b_stop = 0;
            for (int e = b_col_so + 1; e < b_so_cot; e++)
            {
                if (gr.DisplayLayout.Bands[0].Columns[e].CellActivation == Activation.AllowEdit)
                {
                    if (!gr.DisplayLayout.Bands[0].Columns[e].Hidden)
                    {
                        gr.ActiveRow.Cells[e].Activate();
                        gr.PerformAction(UltraGridAction.EnterEditMode, false, false);
                        e = b_so_cot;
                        b_stop = 1;
                    }
                }
            }
            if (b_stop == 0) xuong_dong(this.gr_lke);
        }

        /// <summary>
        /// Moves back with the grid's own PrevCell action and reopens the editor on the cell it
        /// lands on.
        /// </summary>
        private void prev_cell(UltraGrid gr, int b_so_cot)
        {

            gr.PerformAction(UltraGridAction.PrevCell);
            gr.PerformAction(UltraGridAction.EnterEditMode, false, false);
        }

        private void xuong_dong(UltraGrid gr)
        {
            // When the so_id recorded by ktra_bp is above 100000, no row is added or moved to;
            // focus goes to the so_hieu control with its text selected.
            if (double.Parse(this.b_so_id_sdbs) > 100000)
            {
                this.so_hieu.Focus();
                this.so_hieu.SelectAll();
            }
            else
            {
                this.chung_tu_tong(this.gr_lke);
                gr.DataSource = ultraDataSource1;
                int b_row_so = 0;
                try
                {
                    // With no active cell the exception leaves b_row_so at 0, so the code below
                    // works from the first row.
                    b_row_so = gr.ActiveCell.Row.Index;
                }
                catch { }
                // Disabling ngay_nh, ma_bcuoc, tui_so, ma_nt, tu_dvi and tinh_gui here keeps those
                // values fixed for every row keyed after the first.
                if (b_row_so >= 0)
                {
                    this.ngay_nh.Enabled = false;
                    this.ma_bcuoc.Enabled = false;
                    this.tui_so.Enabled = false;
                    this.ma_nt.Enabled = false;
                    this.tu_dvi.Enabled = false;
                    this.tinh_gui.Enabled = false;
                }
                // If a row already follows, the cursor only moves down and nothing is copied.
                if (gr.ActiveRow.HasNextSibling())
                {
                    gr.PerformAction(UltraGridAction.BelowRow);
                }
                else if (!gr.ActiveRow.HasNextSibling())
                {
                    // The new row lands at b_row_so + 1, and columns 2 through b_so_cot - 9 are
                    // copied into it from the current row; with b_so_cot = 30 that is columns 2 to
                    // 21. Of the trailing columns, only pt_tt and ng_nhan are carried over.
                    ultraDataSource1.Rows.Add();
                    for (int c = 2; c <= this.b_so_cot - 9; c++)
                    {
                        gr.Rows[b_row_so + 1].Cells[c].Value = gr.Rows[b_row_so].Cells[c].Value;
                    }
                    gr.Rows[b_row_so + 1].Cells["pt_tt"].Value = gr.Rows[b_row_so].Cells["pt_tt"].Value;
                    gr.Rows[b_row_so + 1].Cells["ng_nhan"].Value = gr.Rows[b_row_so].Cells["ng_nhan"].Value;
                    // vung_sau, cuoc_bs and cod are reset rather than copied, so each waybill
                    // starts with its own values.
                    gr.Rows[b_row_so + 1].Cells["vung_sau"].Value = "";
                    gr.Rows[b_row_so + 1].Cells["cuoc_bs"].Value = "0";
                    gr.Rows[b_row_so + 1].Cells["cod"].Value = "0";

                    // A so_id is handed out only if copying left the cell empty.
                    if (gr.Rows[b_row_so + 1].Cells["so_id"].Value.ToString() == "")
                    {
                        gr.Rows[b_row_so + 1].Cells["so_id"].Value = b_id_dong_moi;
                        b_id_dong_moi++;
                    }
                }
                grid2.P_DAT_STT(this.gr_lke);
                // In both branches the row at b_row_so + 1 is now the next row, so focus lands on
                // its so_hieu cell, where the next bill number is keyed.
                gr.Rows[b_row_so + 1].Activate();
                gr.ActiveRow.Cells["so_hieu"].Activate();
                this.btnchon.Visible = true;
                b_xoa_dong = "C";

                if (gr.ActiveCell.Value.ToString() == "")
                {
                    try
                    {
                        gr.ActiveCell.Value = loc_so(gr.Rows[b_row_so].Cells["so_hieu"].Text);
                        gr.ActiveCell.Value = "";
                    }
                    catch
                    {
                    }
                }

                gr.PerformAction(UltraGridAction.EnterEditMode, false, false);
            }
        }

        /// <summary>
        /// Puts the cursor back on b_cot, as the rejection paths in ktra_bp do; if no row is
        /// active, the exception path uses row 0 instead.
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
            b_gr.PerformAction(UltraGridAction.EnterEditMode, false, false);
        }

        private void ktra_bp(UltraGrid gr, string b_cot)
        {
            string b_cu = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            string b_id = gr.ActiveRow.Cells["so_id"].Text.ToString().Trim();
            // b_so_id_sdbs keeps this row's so_id; checks later in this method and in xuong_dong
            // read it to handle rows whose so_id is above 100000 differently.
            b_so_id_sdbs = b_id;
            se.se_nsd pl_se_nsd;
            pl_se_nsd = se.Fse_KTRA();
            // For units 610, 611, 590 and 591, a bill not starting with "A" must be eight
            // characters long, and characters two to seven, read as a number, must leave a
            // remainder by 7 equal to the last digit. Example: "X1234564" gives 123456 % 7 = 4,
            // which matches the final 4, so it passes; "X1234565" is rejected.
            if (pl_se_nsd.ma_dvi == "610" || pl_se_nsd.ma_dvi == "611"|| pl_se_nsd.ma_dvi == "590" || pl_se_nsd.ma_dvi == "591")
            {
                if (b_cu.Substring(0, 1).ToUpper() == "A")
                {
                }
                else
                {
                    if (b_cu.Length != 8)
                    {
                        MessageBox.Show("lỗi:Bill không hợp lệ"); return;
                    }
                    try
                    {
                        int b_canh = int.Parse(b_cu.Substring(1, 6));
                        int b_phay = int.Parse(b_cu.Substring(7, 1));
                        int b_tt = b_canh % 7;
                        if (b_tt != b_phay)
                        {
                            MessageBox.Show("lỗi:Bill không hợp lệ"); return;
                        }
                    }
                    catch (Exception err)   
                    {
                        // A parse failure only shows the exception text and does not return, so
                        // the checks below still run.
                        MessageBox.Show(err.Message);
                    }
                }
            }

            if (b_cu == "")
            {
                // An empty bill moves on only when chk_bill_td is checked; otherwise the cursor
                // stays where it is.
                if (!this.chk_bill_td.Checked) return;
                next_cell(this.gr_lke, this.b_so_cot);

            }
            else
            {
                int b_so = 0;
                // The count includes the active row itself, so a total above 1 means another row
                // already holds this bill; the cell is then cleared.
                for (int i = 0; i < gr.Rows.Count; i++)
                {
                    if (gr.Rows[i].Cells[b_cot].Text.ToString() == b_cu)
                    {
                        b_so = b_so + 1;
                    }
                }
                if (b_so > 1)
                {
                    MessageBox.Show("Trùng số hiệu");
                    int row = gr.ActiveRow.Index;
                    gr.Rows[row].Cells[b_cot].Value = "";
                    return;
                }
                try
                {
                    if(this.ma_bcuoc.SelectedValue.ToString()=="") {
                        MessageBox.Show("Lỗi: chưa chọn bảng cước");
                        return;
                    };
                }
                catch
                {
                    // If ma_bcuoc has no selection, SelectedValue.ToString throws, and the catch
                    // falls back to lenh.FQL_KTRA("khai_thac"); any result other than "C" stops
                    // the check.
                    if (lenh.FQL_KTRA("khai_thac") != "C") { MessageBox.Show("Lỗi: chưa chọn tuyến phát"); return; };
                }
                string b_date = "";
                b_date = chuyen.CNG_CSO(ngay_nh.Text);
                object[] pa = { b_cu, b_date };
                string b_ktra = "1";
                string b_ma_k = "";
                b_ma_k =gr_lke.ActiveRow.Cells["ma_kh"].Value.ToString();
                string b_sdbs2 = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();

                // The stored procedure CPN_KTRA_BP_1 is called with the bill and the converted
                // date only when the row's so_id is empty or below 100000, or no customer code is
                // set; otherwise b_ktra stays "1" and the cursor simply moves on. Column 0 of the
                // first result row is the status, and column 1 is the customer code.
                if ((b_sdbs2 == "" || Double.Parse(b_sdbs2) < 100000) || b_ma_k == "")
                {
                    DataTable dt_bp = dbsql.Fdt_LKE(pa, "CPN_KTRA_BP_1");
                    b_ktra = dt_bp.Rows[0][0].ToString();
                    b_ma_k = dt_bp.Rows[0][1].ToString();
                    // Even after the query, a so_id above 100000 forces the status to "1".
                    if (Double.Parse(b_so_id_sdbs) > 100000) b_ktra = "1";
                }
                // With b_nhap_kh set to "C", ma_kh takes the code of the row selected in ten_ctu;
                // case "4" below can still overwrite it.
                if (b_nhap_kh == "C")
                    this.gr_lke.ActiveRow.Cells["ma_kh"].Value = this.ten_ctu.SelectedRow.Cells["ma"].Text;
                // Statuses "0", "3" and "5" reject the bill and return the cursor to the bill
                // column; "1" and "2" accept it; "4" accepts it and also writes the customer code
                // returned by the query.
                switch (b_ktra)
                {
                    case "0":
                        MessageBox.Show("Lỗi: Số bill đã sử dụng");
                        cot_act(gr_lke, b_cot);
                        break;
                    case "1":
                        next_cell(this.gr_lke, this.b_so_cot);
                        break;
                    case "2":
                        next_cell(this.gr_lke, this.b_so_cot);
                        break;
                    case "3":
                        MessageBox.Show("Lỗi: Chưa giao khách hàng");
                        cot_act(gr_lke, b_cot);
                        break;
                    case "4":
                        this.gr_lke.ActiveRow.Cells["ma_kh"].Value = b_ma_k;    //lay ra ma kh theo: ma_cty ma_ke ten...
                        // For the listed units that code is locked: the column becomes NoEdit but
                        // is drawn black on white so it stays readable, and the customer name
                        // found in se.b_dt_ma_kh is put in front of ten_huyen.
                        if (pl_se_nsd.ma_dvi == "250" || pl_se_nsd.ma_dvi == "251" || pl_se_nsd.ma_dvi == "252" ||
                            pl_se_nsd.ma_dvi == "253" || pl_se_nsd.ma_dvi == "254" || pl_se_nsd.ma_dvi == "255" || pl_se_nsd.ma_dvi == "610" || pl_se_nsd.ma_dvi == "611"|| pl_se_nsd.ma_dvi == "590" || pl_se_nsd.ma_dvi == "591")//khai_thac
                        {
                            this.ma_kh.Checked = false;
                            this.gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit;
                            int b_row = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b_ma_k);
                            this.gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.ForeColor = Color.Black;
                            this.gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.BackColor = Color.White;
                            this.gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.ForeColorDisabled = Color.Black;
                            this.gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.BackColorDisabled = Color.White;
                            ten_huyen.Text = se.b_dt_ma_kh.Rows[b_row]["ten"].ToString() + " : " + ten_huyen.Text;
                        }
                        next_cell(this.gr_lke, this.b_so_cot);
                        break;
                    case "5":
                        MessageBox.Show("Loi: Bill khong hop le");
                        cot_act(gr_lke, b_cot);
                        break;
                    default:
                        break;
                }
                // Blank fields of the active row are filled from the row above; row 0 has no row
                // above and is left as it is.
                if (b_so_id_sdbs != "0")
                {
                    int row = gr.ActiveRow.Index;
                    if (row <= 0) { }
                    else
                    {
                        if (gr.Rows[row].Cells["pt_tt"].Value.ToString() == "") gr.Rows[row].Cells["pt_tt"].Value = gr.Rows[row - 1].Cells["pt_tt"].Value;
                        if (gr.Rows[row].Cells["ng_nhan"].Value.ToString() == "") gr.Rows[row].Cells["ng_nhan"].Value = gr.Rows[row - 1].Cells["ng_nhan"].Value;
                        // Weights are compared with the text "0.000000", so only a zero held in
                        // that exact form counts as unset; units 740, 741 and 743 never copy
                        // weights.
                        if (gr.Rows[row].Cells["kluong_qd"].Value.ToString() == "0.000000")
                        {
                            if (pl_se_nsd.ma_dvi != "740" & pl_se_nsd.ma_dvi != "741" & pl_se_nsd.ma_dvi != "743")
                            {
                                gr.Rows[row].Cells["kluong_qd"].Value = gr.Rows[row - 1].Cells["kluong_qd"].Value;
                            }
                        }
                        if (gr.Rows[row].Cells["kluong"].Value.ToString() == "0.000000")
                        {
                            if (pl_se_nsd.ma_dvi != "740" & pl_se_nsd.ma_dvi != "741" & pl_se_nsd.ma_dvi != "743")
                            {
                                gr.Rows[row].Cells["kluong"].Value = gr.Rows[row - 1].Cells["kluong"].Value;
                            }
                        }
                        if (gr.Rows[row].Cells["ma_kh"].Value.ToString() == "") gr.Rows[row].Cells["ma_kh"].Value = gr.Rows[row - 1].Cells["ma_kh"].Value;
                        if (gr.Rows[row].Cells["tinh"].Value.ToString() == "") gr.Rows[row].Cells["tinh"].Value = gr.Rows[row - 1].Cells["tinh"].Value;
                        if (gr.Rows[row].Cells["loai_bp"].Value.ToString() == "") gr.Rows[row].Cells["loai_bp"].Value = gr.Rows[row - 1].Cells["loai_bp"].Value;
                    }
                }
            }
            // When b_chuyen_hang is "1", b_so_id_sdbs is reset to "0", so xuong_dong then moves to
            // the next row as usual until ktra_bp runs again.
            if (b_chuyen_hang == "1")
            {
                b_so_id_sdbs = "0";
            }
        }
        private void ktra_kh(UltraGrid gr, string b_cot)
        {
            se.se_nsd pl_se_nsd;
            pl_se_nsd = se.Fse_KTRA();
            string b_ma = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            // For unit 190 the keyed text is a ten_tat, which is replaced by the matching ma from
            // se.b_dt_ma_kh.
            if (pl_se_nsd.ma_dvi == "190")
            {
                b_ma = se.b_dt_ma_kh.Rows[bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ten_tat", b_ma)]["ma"].ToString();
            }
            // Only the part before the first "-" is kept and written back, so "KH01-ABC" becomes
            // "KH01"; it is also kept in b_ma_kh_spx.
            if (b_ma.IndexOf("-") != -1)
            {
                b_ma = b_ma.Substring(0, b_ma.IndexOf("-"));
                this.gr_lke.ActiveRow.Cells["ma_kh"].Value = b_ma;
                b_ma_kh_spx = b_ma;
            }
            string b_so_hieu = gr.ActiveRow.Cells["so_hieu"].Text.ToString().Trim();
            string b_so_id = gr.ActiveRow.Cells["so_id"].Text.ToString().Trim();

            // For unit 631, six-character codes starting with "KG" or "VT" pass. Any other code
            // that Fi_TIM_ROW finds at an index above zero is refused with a message that shows
            // that row's mo_ta.
            if (pl_se_nsd.ma_dvi == "631")
            {
                if (b_ma.Length == 6 && (b_ma.Substring(0, 2)=="KG"|| b_ma.Substring(0, 2) == "VT")) 
                {
                }
                else
                { 
                    int b_ml = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b_ma);
                    if(b_ml>0)
                    {
                        MessageBox.Show("loi: Mã khách hàng cũ không sử dụng. Đổi sang mã mới 6 ký tự:" + se.b_dt_ma_kh.Rows[b_ml]["mo_ta"].ToString());
                        return;
                    }
                }
            }

            object[] p_a = { b_ma };
            System.Data.DataTable temp = new System.Data.DataTable();
            // dr_phong lists the se.b_dt_phong_kh rows for this customer, with the ma_kh column
            // dropped; it shows ma and returns ten.
            temp = bang.Fdt_LOC(se.b_dt_phong_kh, "ma_kh", b_ma);
            bang.P_BO_COT(ref temp, "ma_kh");
            dr_phong.DataSource = temp;
            dr_phong.DisplayMember = "ma";
            dr_phong.ValueMember = "ten";
            DataTable temp1= bang.Fdt_LOC(se.b_dt_ma_kh, "ma",b_ma);
            // chk_vat is checked only when lenh.FHOI_THAMSO("ktra_vat", b_ma) returns "C".
            string b_vat = lenh.FHOI_THAMSO("ktra_vat", b_ma);
            if (b_vat == "C")
            {
                this.chk_vat.Checked = true;
            }
            else
            {
                this.chk_vat.Checked = false;
            }
            try
            {
                // With no matching customer, temp1.Rows[0] throws, and the empty catch leaves
                // ng_nhan unchanged.
                if (temp1.Rows[0]["giaonhan"].ToString().Trim() != "") gr.ActiveRow.Cells["ng_nhan"].Value = temp1.Rows[0]["giaonhan"].ToString();
            }
            catch { }
            try
            {
               // When b_kieu_cty is 740 or 200, ten_kh is not overwritten by the looked-up name.
               if (b_kieu_cty == "740" || b_kieu_cty == "200")
                { }
                else
                {
                    gr.ActiveRow.Cells["ten_kh"].Value = temp1.Rows[0]["ten"].ToString();
                }
                if (pl_se_nsd.ma_dvi == "190")
                {
                    gr.ActiveRow.Cells["phong"].Value = temp1.Rows[0]["ten"].ToString();
                }
                ten_huyen.Text = temp1.Rows[0]["ten"].ToString();
                next_cell(gr, this.b_so_cot);
            }
            catch (Exception)
            {
                // A failed lookup skips next_cell, so the cursor stays on the code; only unit 210
                // jumps to the tinh column instead.
                if (pl_se_nsd.ma_dvi == "210")
                {
                    gr_lke.ActiveRow.Cells["tinh"].Activate();
                    this.gr_lke.PerformAction(UltraGridAction.EnterEditMode, false, false);
                }
            }
        }
        private void ktra_ttoan(UltraGrid gr, string b_cot)
        {
            se.se_nsd pl_se_nsd;
            pl_se_nsd = se.Fse_KTRA();
            string b_pt_tt = gr_lke.ActiveRow.Cells["pt_tt"].Value.ToString();
            string b_ma_bc = "";
            try { b_ma_bc = ma_bcuoc.SelectedValue.ToString(); }
            catch { }
            string b_mo_ta = "0";
            // A pt_tt other than C, T or P is set to "C" in the cell, but b_pt_tt keeps the typed
            // value, so a typed "N" still reaches the note logic below while the cell ends up as
            // "C".
            if (b_pt_tt == "C" || b_pt_tt == "T" || b_pt_tt == "P")
            {
                
            }
            else
            {

                gr_lke.ActiveRow.Cells["pt_tt"].Value = "C";
            }
            if (b_pt_tt == "N")
            {
                // The note text is "Thu", then tien_hd formatted by chuyen.CH_CSO, then ";". If
                // ghi_chu does not yet contain it, it is put in front of the existing note, except
                // for unit 150.
                string b_mo_ta1 = "Thu " + chuyen.CH_CSO(gr_lke.ActiveRow.Cells["tien_hd"].Value.ToString(), -1) + ";";
                if (!gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(b_mo_ta1))
                {
                    if (pl_se_nsd.ma_dvi == "150")
                    {
                    }
                    else
                        gr_lke.ActiveRow.Cells["ghi_chu"].Value = b_mo_ta1 + " " + gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                }
                else
                {
                    // If ghi_chu already contains that text, the whole note is replaced by "Thu"
                    // with the sum of tien_hd and cuoc_cod; for example, 100000 and 20000 give a
                    // note built from 120000. Units 150 and 550 keep their note unchanged.
                    var temp = gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                    temp = temp.Replace(b_mo_ta1, "");
                    double temp1 = (chuyen.CSO_SO(gr_lke.ActiveRow.Cells["tien_hd"].Value.ToString()) + chuyen.CSO_SO(gr_lke.ActiveRow.Cells["cuoc_cod"].Value.ToString()));
                    b_mo_ta1 = "Thu " + chuyen.CH_CSO(temp1.ToString(), -1) + ";" ;
                    if (pl_se_nsd.ma_dvi == "150"|| pl_se_nsd.ma_dvi == "550")
                    {
                    }
                    else
                        gr_lke.ActiveRow.Cells["ghi_chu"].Value = b_mo_ta1 ;
                }
            }
            // The cursor always moves on afterwards, whatever pt_tt held.
            next_cell(gr, this.b_so_cot);
        }


    }
}
