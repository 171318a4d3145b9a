/*
 * Event handlers for the grid entry form switch the UltraGrid gr_lke between view, new-entry and
 * edit modes, move the cursor across editable visible columns, and append rows that copy values
 * from the row above. They also check the bill number, customer code and payment method typed into
 * the active row. The ktra_* checks end by calling next_cell, which falls through to xuong_dong
 * once no editable column is left in the row. Shared fields tie the steps together:
 * ultraDataSource1 is the grid's data source, b_id_dong_moi numbers new rows, b_so_cot bounds
 * column scans, and b_so_id_sdbs carries the current row's so_id from ktra_bp into xuong_dong.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using ClosedXML.Excel;
using Newtonsoft.Json;
using System.Net.Http;

namespace QuameFen.Forms.GD
{
	public partial class giao_dich_ds:fnhap
	{
		/// <summary>
		/// Sets up the grid for viewing: when b_sua is 2 the data source is reset to one blank row
		/// with only column b_col editable, otherwise every column in band 0 is disabled.
		/// </summary>
		private void gr_xem(UltraGrid gr, string b_col)
		{
			for (int i = 0; i < gr.DisplayLayout.Bands[0].Columns.Count; i++)
			{
				// This branch runs once per column, so the reset, rebind and edit-mode entry
				// repeat Columns.Count times with the same result.
				if (b_sua == 2)
				{
					ultraDataSource1.Rows.Clear();
					ultraDataSource1.Rows.Add();
					gr.DataSource = ultraDataSource1;
					gr.DisplayLayout.Bands[0].Columns[b_col].CellActivation = Activation.AllowEdit;
					gr.PerformAction(UltraGridAction.EnterEditMode);
				}
				else
				{
					gr.DisplayLayout.Bands[0].Columns[i].CellActivation = Activation.Disabled;
				}
			}
		}

		/// <summary>
		/// Starts a new entry: the grid is rebound to a single blank row filled with default
		/// values, and the cursor is placed in column b_col in edit mode.
		/// </summary>
		private void gr_nhap(UltraGrid gr, string b_col)
		{
			// The session record supplies the user code that becomes the default ng_nhan.
			se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
			for (int i = 0; i < gr.DisplayLayout.Bands[0].Columns.Count; i++)
			{
				gr.DisplayLayout.Bands[0].Columns[i].CellActivation = Activation.AllowEdit;
			}
			// Exceptions are swallowed here, so a grid without pt_tt or ng_nhan columns still
			// reaches the row reset below.
			try
			{
				gr.DisplayLayout.Bands[0].Columns["pt_tt"].Style = ColumnStyle.DropDownList;
				gr.DisplayLayout.Bands[0].Columns["ng_nhan"].Style = ColumnStyle.DropDownList;

			}
			catch (Exception ex)
			{
			}

			// Clearing ultraDataSource1 drops any rows already in the grid, so the new entry
			// always starts at row 0.
			ultraDataSource1.Rows.Clear();
			ultraDataSource1.Rows.Add();
			gr.DataSource = ultraDataSource1;
			gr.Rows[0].Cells[b_col].Activate();
			// Each new row takes the next value of the b_id_dong_moi counter, which is then
			// incremented; for example, with the counter at 5 this row gets so_id 5 and the next
			// new row gets 6.
			gr.ActiveRow.Cells["so_id"].Value = b_id_dong_moi;
			b_id_dong_moi += 1;
			gr.ActiveRow.Cells["loai_bp"].Value = "1";
			gr.ActiveRow.Cells["huyen"].Value = "0";
			gr.ActiveRow.Cells["pt_tt"].Value = "C";
			gr.ActiveRow.Cells["stt"].Value = "1";
			gr.ActiveRow.Cells["ng_nhan"].Value = b_nsd.nsd;
			// The same chon_cot call is made for each input control, each paired with gr_lke.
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
			// These columns are disabled after all others were enabled above, so the user cannot
			// type into them.
			gr.DisplayLayout.Bands[0].Columns["tong_cuoc"].CellActivation = Activation.Disabled;
			gr.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.Disabled;
			gr.DisplayLayout.Bands[0].Columns["dthu"].CellActivation = Activation.Disabled;
			gr.DisplayLayout.Bands[0].Columns["phong"].CellActivation = Activation.Disabled;
			gr.DisplayLayout.Bands[0].Columns["ten_kh"].CellActivation = Activation.Disabled;
			gr.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Activation.Disabled;

		}

		/// <summary>
		/// Puts an existing grid into edit mode: every column is enabled, pt_tt and ng_nhan become
		/// drop-down lists, and p_phi and vat stay disabled.
		/// </summary>
		private void gr_sua(UltraGrid gr)
		{
			for (int i = 0; i < gr.DisplayLayout.Bands[0].Columns.Count; i++)
			{
				try
				{
					gr.DisplayLayout.Bands[0].Columns[i].CellActivation = Activation.AllowEdit;
					gr.DisplayLayout.Bands[0].Columns["pt_tt"].Style = ColumnStyle.DropDownList;
					gr.DisplayLayout.Bands[0].Columns["ng_nhan"].Style = ColumnStyle.DropDownList;
					// These settings repeat on every loop pass; if a named column is missing, the
					// exception skips the rest of that pass but the loop goes on to the next
					// column.
					gr.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Activation.Disabled;
					gr.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.Disabled;
					// ma_kh is locked against editing unless the FQL_HOI_Q("CPN","NBO","M") query
					// answers "C".
					if (gr.DisplayLayout.Bands[0].Columns[i].Key == "ma_kh")
					{
						if (lenh.FQL_HOI_Q("CPN", "NBO", "M") != "C")
						{
							// chinh sua thi ko duoc sua ma kh
							gr.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit;
						}
					}
				}
				catch (Exception ex)
				{
				}
			}
            gr.PerformAction(UltraGridAction.EnterEditMode);
        }

		/// <summary>
		/// Moves to the next column to the right that is both AllowEdit and not hidden, scanning
		/// only up to index b_so_cot - 1; if none is found, the cursor drops to the next row
		/// through xuong_dong.
		/// </summary>
		private void next_cell(UltraGrid gr, int b_so_cot)
		{
			string b_cot = gr.ActiveCell.Column.Key;
			int b_id_cu = gr.ActiveCell.Column.Index;
			int b_kt = 0;
			// kiem tra con cot sau khong
			for (int i = b_id_cu + 1; i < b_so_cot; i++)
			{
				if (gr.DisplayLayout.Bands[0].Columns[i].CellActivation == Activation.AllowEdit)
				{
					if (gr.DisplayLayout.Bands[0].Columns[i].Hidden == false)
					{
						gr.ActiveRow.Cells[i].Activate();
						gr.PerformAction(UltraGridAction.EnterEditMode);
						// Setting i to b_so_cot ends the scan at the first match, and b_kt records
						// that a cell was found.
						i = b_so_cot;
						b_kt = 1;
					}
				}
			}
			// The fallback always passes gr_lke, whatever grid was given as gr.
			if (b_kt == 0)
				// xuong hang
				xuong_dong(gr_lke);
		}

		/// <summary>
		/// Steps back one cell using the grid's built-in PrevCell action and reopens the editor;
		/// b_so_cot is not used.
		/// </summary>
		private void prev_cell(UltraGrid gr, int b_so_cot)
		{
			gr.PerformAction(UltraGridAction.PrevCell);
			gr.PerformAction(UltraGridAction.EnterEditMode);
		}
        /// <summary>
        /// Handles the end of a row. When b_so_id_sdbs is above 100000, focus goes to the so_hieu
        /// control and the grid is left alone. Otherwise the cursor moves to the next row, and a
        /// new row is appended if the current one is the last.
        /// </summary>
        private void xuong_dong(UltraGrid gr)
        {
            // b_so_id_sdbs is set by ktra_bp before it calls next_cell, so this test sees the
            // so_id of the row that was just checked; the same 100000 threshold appears in
            // ktra_bp.
            if (double.Parse(b_so_id_sdbs) > 100000)
            {
                so_hieu.Focus();
                so_hieu.SelectAll();
            }
            else
            {
                chung_tu_tong(gr_lke);
                gr.DataSource = ultraDataSource1;
                // With no active cell the lookup throws and b_id stays 0, so row 0 is treated as
                // the current row.
                int b_id = 0;
                try {
                    b_id = gr.ActiveCell.Row.Index;
                } catch(Exception) { }
                // Once a row is being moved past, the header controls for date, rate table, bag
                // number, currency, source unit and sending province are locked.
                if (b_id >= 0)
                {
                    ngay_nh.Enabled = false;
                    ma_bcuoc.Enabled = false;
                    tui_so.Enabled = false;

                    ma_nt.Enabled = false;
                    tu_dvi.Enabled = false;
                    tinh_gui.Enabled = false;
                }
                // Row b_id + 1 is the target in both branches: the existing next row, or the row
                // appended below.
                if (gr.ActiveRow.HasNextSibling())
                {
                    gr.PerformAction(UltraGridAction.BelowRow);
                }
                else
                {
                    if (gr.ActiveRow.HasNextSibling() == false)
                    {
                        ultraDataSource1.Rows.Add();
                        // Columns 2 through b_so_cot - 9 are copied into the new row; for example,
                        // with b_so_cot = 30 that is columns 2 to 21.
                        for (int i = 2; i <= b_so_cot - 9; i++)
                        {
                            gr.Rows[b_id + 1].Cells[i].Value = gr.Rows[b_id].Cells[i].Value;
                        }
                        gr.Rows[b_id + 1].Cells["pt_tt"].Value = gr.Rows[b_id].Cells["pt_tt"].Value;
                        gr.Rows[b_id + 1].Cells["ng_nhan"].Value = gr.Rows[b_id].Cells["ng_nhan"].Value;


                        // Per-item fields are reset instead of copied, so vung_sau starts empty
                        // and the cuoc_bs and cod amounts start at 0.
                        gr.Rows[b_id + 1].Cells["vung_sau"].Value = "";
                        gr.Rows[b_id + 1].Cells["cuoc_bs"].Value = "0";
                        gr.Rows[b_id + 1].Cells["cod"].Value = "0";
                        // A so_id copied from the row above is kept; only an empty so_id takes a
                        // new number from b_id_dong_moi.
                        if ((gr.Rows[b_id + 1].Cells["so_id"].Value).ToString() == "")
                        {
                            gr.Rows[b_id + 1].Cells["so_id"].Value = b_id_dong_moi;
                            b_id_dong_moi += 1;
                        }
                    }
                }
                // Row order numbers are reassigned by grid2.P_DAT_STT after a row may have been
                // added.
                grid2.P_DAT_STT(gr_lke);
                gr.Rows[b_id + 1].Activate();
                gr.ActiveRow.Cells["so_hieu"].Activate();
                btnchon.Visible = true;
                b_xoa_dong = "C";
                // When the new so_hieu cell is empty, loc_so is called with the previous row's
                // bill number, but the cell is set back to empty right after, and any exception
                // from loc_so is ignored.
                if ((gr.ActiveCell.Value).ToString() == "")
                {
                    try
                    {
                        gr.ActiveCell.Value = loc_so(gr.Rows[b_id].Cells["so_hieu"].Text);
                        gr.ActiveCell.Value = "";
                    }
                    catch (Exception ex)
                    {
                    }
                }
                gr.PerformAction(UltraGridAction.EnterEditMode);
            }

        }

        /// <summary>
        /// Activates column b_cot on the active row and opens its editor; if that throws, as when
        /// there is no active row, it uses row 0 instead.
        /// </summary>
        private void cot_act(UltraGrid b_gr,string b_cot)
        {
            try
            {
                b_gr.ActiveRow.Cells[b_cot].Activate();
            }
            catch (Exception)
            {
                b_gr.Rows[0].Cells[b_cot].Activate();
            }
            b_gr.PerformAction(UltraGridAction.EnterEditMode);
        }

		/// <summary>
		/// Validates the bill number in column b_cot of the active row, then either moves on
		/// through next_cell or keeps the cursor on the bill cell through cot_act.
		/// </summary>
		private void ktra_bp(UltraGrid gr, string b_cot)
		{
			string b_bill_ht = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
			string b_sid_ht = gr.ActiveRow.Cells["so_id"].Text.ToString().Trim();
            // Storing so_id here, before any next_cell call, lets xuong_dong use it when the
            // cursor leaves the row.
            b_so_id_sdbs = b_sid_ht;

            se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
            if (b_nsd.ma_dvi == "610" || b_nsd.ma_dvi == "611" || b_nsd.ma_dvi == "590" || b_nsd.ma_dvi=="591")
            {
                // For units 610, 611, 590 and 591, a non-empty bill that does not start with A
                // must be 8 characters long with a check digit. Digits 2 to 7, taken as a number,
                // modulo 7 must equal the last digit: 123456 % 7 = 4, so a bill like X1234564
                // passes and X1234565 is rejected.
                if (b_bill_ht == "" || b_bill_ht.Substring(0,1).ToUpper() == "A")
                {

                }
                else
                {
                    if (b_bill_ht.Length != 8)
                    {
                        MessageBox.Show("lỗi:Bill không hợp lệ");
                        return;
                    }
                    try {
                        int bc = int.Parse(b_bill_ht.Substring(1, 6));
                        int bp = int.Parse(b_bill_ht.Substring(7, 1));
                        int bt = bc % 7;
                        if (bt != bp)
                        {
                            MessageBox.Show("lỗi:Bill không hợp lệ");
                            return;
                        }
                    }catch(Exception ex) {
                        MessageBox.Show(ex.Message);
                    }
                }
            }

            // An empty bill keeps the cursor in place unless chk_bill_td is checked, in which case
            // the cursor advances.
            if (b_bill_ht == "") {
                // bill rong
                if (chk_bill_td.Checked == false) {
                    return;
                } else {
                    next_cell(gr_lke, b_so_cot);
                    if (b_chuyen_hang == "1")
                    {
                        b_so_id_sdbs = "0";
                    }
                    return;
                }
            }
            // The count includes the active row itself, so a total above 1 means another row has
            // the same bill; the active cell is then cleared.
            int b_so_trung = 0;
			for (int i = 0; i < gr.Rows.Count; i++)
			{
				if (gr.Rows[i].Cells[b_cot].Text.ToString() == b_bill_ht)
				{
					b_so_trung += 1;
				}
			}
			if (b_so_trung > 1) {
                MessageBox.Show("Trùng số hiệu");
                int b_id_trung = gr.ActiveRow.Index;
                gr.Rows[b_id_trung].Cells[b_cot].Value = "";
                return;
            }
            // An empty rate-table selection is an error. If SelectedValue is null, ToString
            // throws, and the row is blocked only when FQL_KTRA("khai_thac") does not return "C".
            try {
                if (ma_bcuoc.SelectedValue.ToString() == "")
                {
                    MessageBox.Show("Lỗi: chưa chọn bảng cước");
                    return;
                }
            } catch(Exception ex ) {
                if(lenh.FQL_KTRA("khai_thac")!="C") {
                    MessageBox.Show("Lỗi: chưa chọn tuyến phát");
                    return;
                }
            }
            string b_ngay_ll="";
            b_ngay_ll = chuyen.CNG_CSO(ngay_nh.Text);
            object[] b_mang2 = {
                b_bill_ht,
                b_ngay_ll
            };
            string b_nd_ktra = "1";
                string b_kh = "";
            b_kh = gr_lke.ActiveRow.Cells["ma_kh"].Value.ToString();
            string b_sid = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
            
            // The server check runs only when so_id is empty or below 100000, or the row has no
            // customer; otherwise the code stays "1" and the cursor simply advances.
            if (b_sid == "" || double.Parse(b_sid)< 100000 ||b_kh=="")
            {
                
                // The CPN_KTRA_BP_1 procedure takes the bill and the converted date. Column 0 of
                // its first row is the result code and column 1 is a customer code.
                DataTable b_dt = dbsql.Fdt_LKE(b_mang2, "CPN_KTRA_BP_1");
                b_nd_ktra = b_dt.Rows[0][0].ToString();
                b_kh = b_dt.Rows[0][1].ToString();
                // A so_id above 100000 overrides the server result with "1", so the cursor
                // advances.
                if (double.Parse(b_so_id_sdbs) > 100000) b_nd_ktra = "1";
            }
            // When b_nhap_kh is "C", the customer selected in ten_ctu replaces whatever ma_kh
            // holds.
            if (b_nhap_kh=="C") gr_lke.ActiveRow.Cells["ma_kh"].Value = ten_ctu.SelectedRow.Cells["ma"].Text;
            // Codes 0, 3 and 5 show an error and return the cursor to the bill cell; codes 1, 2
            // and 4 advance; any other code leaves the cursor where it is.
            switch (b_nd_ktra)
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
                // Code 4 fills ma_kh with the customer returned by the server.
                case "4": // chuyen dung
                    gr_lke.ActiveRow.Cells["ma_kh"].Value = b_kh;
                    // For the listed units the ma_kh column is also locked, shown in black on
                    // white whether enabled or disabled, and the label ten_huyen is prefixed with
                    // the customer's name from se.b_dt_ma_kh.
                    if (b_nsd.ma_dvi == "250" || b_nsd.ma_dvi == "251" || b_nsd.ma_dvi == "252" || b_nsd.ma_dvi == "253" || b_nsd.ma_dvi == "254" || b_nsd.ma_dvi == "255" || b_nsd.ma_dvi == "610" || b_nsd.ma_dvi == "611" || b_nsd.ma_dvi == "590" || b_nsd.ma_dvi=="591")
                    {
                        ma_kh.Checked = false;
                        gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit;
                        int b_i_phong_kh = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b_kh);
                        gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.ForeColor = Color.Black;
                        gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.BackColor = Color.White;
                        gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.ForeColorDisabled = Color.Black;
                        gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.BackColorDisabled = Color.White;
                        ten_huyen.Text = se.b_dt_ma_kh.Rows[b_i_phong_kh]["ten"] + " : " + ten_huyen.Text;
                        next_cell(gr_lke, b_so_cot);
                        break;
                    }
                    next_cell(gr_lke, b_so_cot);
                    break;
                case "5":
                    MessageBox.Show("Loi: Bill khong hop le");
                    cot_act(gr_lke, b_cot);
                    break;
            }
            // chang tu
            if (b_sid_ht !="0") { 
            // next_cell may already have moved to another row or appended one, so this carry-over
            // fills whichever row is active now. Empty fields are filled from the row above, and
            // row 0 is skipped because it has no row above.
            int b_i_hang = gr.ActiveRow.Index;
                if (b_i_hang > 0)
                {
                    if ((gr.Rows[b_i_hang].Cells["pt_tt"].Value).ToString() == "")
                    {
                        gr.Rows[b_i_hang].Cells["pt_tt"].Value = gr.Rows[b_i_hang - 1].Cells["pt_tt"].Value;
                    }
                    if ((gr.Rows[b_i_hang].Cells["ng_nhan"].Value).ToString() == "")
                    {
                        gr.Rows[b_i_hang].Cells["ng_nhan"].Value = gr.Rows[b_i_hang - 1].Cells["ng_nhan"].Value;
                    }
                    // Weights are copied only when their text is exactly 0.000000, and never for
                    // units 740, 741 and 743.
                    if ((gr.Rows[b_i_hang].Cells["kluong_qd"].Value).ToString() == "0.000000")
                    {
                        if (b_nsd.ma_dvi != "740" && b_nsd.ma_dvi != "741" && b_nsd.ma_dvi != "743")
                        {
                            gr.Rows[b_i_hang].Cells["kluong_qd"].Value = gr.Rows[b_i_hang - 1].Cells["kluong_qd"].Value;
                        }
                    }
                    if ((gr.Rows[b_i_hang].Cells["kluong"].Value).ToString() == "0.000000")
                    {
                        if (b_nsd.ma_dvi != "740" && b_nsd.ma_dvi != "741" && b_nsd.ma_dvi != "743")
                        {
                            gr.Rows[b_i_hang].Cells["kluong"].Value = gr.Rows[b_i_hang - 1].Cells["kluong"].Value;
                        }
                    }
                    if ((gr.Rows[b_i_hang].Cells["ma_kh"].Value).ToString() == "")
                    {
                        gr.Rows[b_i_hang].Cells["ma_kh"].Value = gr.Rows[b_i_hang - 1].Cells["ma_kh"].Value;
                    }
                    if ((gr.Rows[b_i_hang].Cells["tinh"].Value).ToString() == "")
                    {
                        gr.Rows[b_i_hang].Cells["tinh"].Value = gr.Rows[b_i_hang - 1].Cells["tinh"].Value;
                    }
                    if ((gr.Rows[b_i_hang].Cells["loai_bp"].Value).ToString() == "")
                    {
                        gr.Rows[b_i_hang].Cells["loai_bp"].Value = gr.Rows[b_i_hang - 1].Cells["loai_bp"].Value;
                    }
                }
            }
            // When b_chuyen_hang is "1", b_so_id_sdbs is reset to "0" after navigation, so a later
            // xuong_dong call goes down the row-advance branch.
            if (b_chuyen_hang == "1")
            {
                b_so_id_sdbs = "0";
            }

        }
        /// <summary>
        /// Validates the customer code, loads that customer's departments into dr_phong and its
        /// defaults into the row, then advances. When the customer is not found, the cursor stays,
        /// except that unit 210 jumps to the tinh column.
        /// </summary>
        private void ktra_kh(UltraGrid gr, string b_cot)
        {
            se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
            string b_kh = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            // For unit 190 the entered text is looked up in the ten_tat column and replaced by
            // that row's ma code.
            if (b_nsd.ma_dvi == "190")
            {
                int k = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ten_tat", b_kh);
                b_kh = (se.b_dt_ma_kh.Rows[k]["ma"]).ToString();
            }
            //   spx han chế
            if (b_kh.IndexOf("-") != -1)
            {
                // Anything from the first hyphen on is dropped; for example, KH01-X becomes KH01,
                // which is written back to ma_kh and kept in b_ma_kh_spx.
                b_kh = b_kh.Substring(0, b_kh.IndexOf("-"));
                gr_lke.ActiveRow.Cells["ma_kh"].Value = b_kh;
                b_ma_kh_spx = b_kh;
            }
            string b_bill_ht = gr.ActiveRow.Cells["so_hieu"].Text.ToString().Trim();
            string b_sid_ht = gr.ActiveRow.Cells["so_id"].Text.ToString().Trim();
            if (b_nsd.ma_dvi == "631")
            {
                // Unit 631 accepts 6-character codes beginning with KG or VT. Any other code found
                // at row index above 0 is rejected with that row's mo_ta in the message.
                if (b_kh.Length == 6 && (b_kh.Substring(0, 2) == "KG" | b_kh.Substring(0, 2) == "VT"))
                {

                }
                else
                {
                    int b_i_kh = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b_kh);
                    if (b_i_kh > 0)
                    {
                        MessageBox.Show("loi: Mã khách hàng cũ không sử dụng. Đổi sang mã mới 6 ký tự:" + se.b_dt_ma_kh.Rows[b_i_kh]["mo_ta"]);
                        return;
                    }
                }
            }
                // The department list is filtered to this customer and the ma_kh column is dropped
                // before binding, so dr_phong shows ma and returns ten.
                DataTable b_dt1 = bang.Fdt_LOC(se.b_dt_phong_kh, "ma_kh", b_kh);
                bang.P_BO_COT(ref b_dt1, "ma_kh");
                dr_phong.DataSource = b_dt1;
                dr_phong.DisplayMember = "ma";
            dr_phong.ValueMember = "ten";
            // loc
            DataTable b_dt = bang.Fdt_LOC(se.b_dt_ma_kh, "ma", b_kh);
            // The VAT checkbox follows the customer's ktra_vat parameter: checked only when it
            // returns "C".
            string b_hoi = lenh.FHOI_THAMSO("ktra_vat", b_kh);
            if (b_hoi == "C") chk_vat.Checked=true; else chk_vat.Checked=false;
            try
            {
                if (b_dt.Rows[0]["giaonhan"].ToString().Trim() !="") gr.ActiveRow.Cells["ng_nhan"].Value = b_dt.Rows[0]["giaonhan"].ToString();
            }
            catch (Exception ex)
            {

            }
            try
            {
                // yeu cau khong cho chon khach hang theo dia chi
                if (b_kieu_cty == "740" || b_kieu_cty == "200")
                {
                }
                else
                {
                    // If the filter found no customer, Rows[0] throws and the catch below runs, so
                    // next_cell is skipped.
                    gr.ActiveRow.Cells["ten_kh"].Value = b_dt.Rows[0]["ten"].ToString();
                }

                if (b_nsd.ma_dvi == "190")
                {
                    gr.ActiveRow.Cells["phong"].Value = b_dt.Rows[0]["ten"].ToString();
                }
                ten_huyen.Text = b_dt.Rows[0]["ten"].ToString();
                next_cell(gr, b_so_cot);
            }
            catch (Exception ex)
            {
                // Unit 210 sends the cursor to tinh when the lookup fails; for other units the
                // cursor stays on the customer cell.
                if (b_nsd.ma_dvi == "210")
                {
                    gr_lke.ActiveRow.Cells["tinh"].Activate();
                    gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                }
            }
        }

		/// <summary>
		/// Normalizes the payment method, keeps a collect amount note in ghi_chu when the method is
		/// N, then advances.
		/// </summary>
		private void ktra_ttoan(UltraGrid gr, string b_cot)
		{
            se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
            // The value is read before normalization, so an entered N is rewritten to C in the
            // cell while b_ttoan still drives the note logic below.
            string b_ttoan = gr_lke.ActiveRow.Cells["pt_tt"].Value.ToString();
            if (b_ttoan == "C" | b_ttoan == "T" | b_ttoan == "P")
            {

            }
            else
            {
                gr_lke.ActiveRow.Cells["pt_tt"].Value = "C";
            }

            //cod
            if (b_ttoan == "N")
            {
                // The note has the form "Thu <amount>;" built from tien_hd. It is put in front of
                // the existing ghi_chu unless already present or the unit is 150.
                string b_cod = "Thu " + chuyen.CH_CSO(gr_lke.ActiveRow.Cells["tien_hd"].Value.ToString(), -1) + ";";
                if (!gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(b_cod))
                {
                    if (b_nsd.ma_dvi == "150")
                    {

                    }
                    else gr_lke.ActiveRow.Cells["ghi_chu"].Value = b_cod + " " + gr_lke.ActiveRow.Cells["ghi_chu"].Value;

                }
                else
                {
                    // When the tien_hd note is already present, the total of tien_hd and cuoc_cod
                    // is used instead; for example, 100000 plus 20000 gives a note for 120000.
                    // Outside units 150 and 550, ghi_chu is set to that new note alone.
                    string b_gchu = gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                    b_gchu = b_gchu.Replace(b_cod, "");
                    double b_tto = chuyen.CSO_SO(gr_lke.ActiveRow.Cells["tien_hd"].Value.ToString()) + chuyen.CSO_SO(gr_lke.ActiveRow.Cells["cuoc_cod"].Value.ToString());
                    b_cod = "Thu " + chuyen.CH_CSO(b_tto.ToString(), -1) + ";";
                    if (b_nsd.ma_dvi == "150" || b_nsd.ma_dvi == "550")
                    {

                    }
                    else gr_lke.ActiveRow.Cells["ghi_chu"].Value = b_cod;
                }
            }
            // The cursor always advances after the payment check, whatever the method was.
            next_cell(gr, b_so_cot);
        }
    }
}
