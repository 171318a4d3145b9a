/*
 * Handles keyboard-driven entry in the form's bill grid. gr_nhap starts a single fresh row. gr_sua
 * reopens existing rows for editing. next_cell, prev_cell and xuong_dong move the cursor, and
 * xuong_dong adds and pre-fills a new row when the last row is passed. ktra_bp validates the bill
 * number typed in a row and, through a server check, decides whether the cursor may advance.
 * ktra_kh validates the customer code and fills the related cells and dropdowns. These methods
 * share ultraDataSource1, the so_id counter b_id_dong_moi and the flag b_so_id_sdbs; whenever
 * b_so_id_sdbs is not "0", bill checks and row movement take different paths.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Font = System.Drawing.Font;
using Infragistics.Win.UltraWinDataSource;
namespace QuameFen.Forms.GD
{
	public partial class giao_dich_hoptien : Cthuvien.fnhap
	{
		#region CAU LENH CHUNG

		/// <summary>
		/// Resets the grid to exactly one new row for entry. Every band-0 column is made editable
		/// first. After entering edit mode, the computed or looked-up columns (tong_cuoc, vat,
		/// dthu, phong, ten_kh, p_phi) are disabled, which also makes next_cell skip them.
		/// </summary>
		void gr_nhap(UltraGrid gr, string b_col)
		{
			Cthuvien.se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
			for (int i = 0; i < gr.DisplayLayout.Bands[0].Columns.Count; i++)
			{
				gr.DisplayLayout.Bands[0].Columns[i].CellActivation = Activation.AllowEdit;
			}
			// A grid layout without a pt_tt column makes this throw, and the exception is
			// swallowed.
			try
			{
				gr.DisplayLayout.Bands[0].Columns["pt_tt"].Style = ColumnStyle.DropDownValidate;
			}
			catch
			{
			}
			ultraDataSource1.Rows.Clear();
			ultraDataSource1.Rows.Add();
			gr.DataSource = ultraDataSource1;
			gr.Rows[0].Cells[b_col].Activate();
			// so_id comes from the running counter b_id_dong_moi, and the counter is bumped right
			// away so the next new row gets a different id.
			gr.ActiveRow.Cells["so_id"].Value = b_id_dong_moi;
			b_id_dong_moi++;
			gr.ActiveRow.Cells["loai_bp"].Value = "1";
			gr.ActiveRow.Cells["huyen"].Value = "0";
			gr.ActiveRow.Cells["pt_tt"].Value = "C";
			gr.ActiveRow.Cells["stt"].Value = "1";
			// The receiving user defaults to the login name of the current session.
			gr.ActiveRow.Cells["ng_nhan"].Value = b_nsd.nsd;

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
			gr.PerformAction(UltraGridAction.EnterEditMode);
			gr.DisplayLayout.Bands[0].Columns["tong_cuoc"].CellActivation = Activation.Disabled;
			gr.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.Disabled;
			gr.DisplayLayout.Bands[0].Columns["dthu"].CellActivation = Activation.Disabled;
			gr.DisplayLayout.Bands[0].Columns["phong"].CellActivation = Activation.Disabled;
			gr.DisplayLayout.Bands[0].Columns["ten_kh"].CellActivation = Activation.Disabled;
			gr.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Activation.Disabled;
		}

		/// <summary>
		/// Makes every column editable, but the ma_kh column becomes read-only unless
		/// FQL_HOI_Q("CPN", "NBO", "M") returns "C". Each column is wrapped in its own try, so a
		/// failure on one column does not stop the loop.
		/// </summary>
		void gr_sua(UltraGrid gr)
		{
			for (int i = 0; i < gr.DisplayLayout.Bands[0].Columns.Count; i++)
			{
				try
				{
					gr.DisplayLayout.Bands[0].Columns[i].CellActivation = Activation.AllowEdit;
					gr.DisplayLayout.Bands[0].Columns["pt_tt"].Style = ColumnStyle.DropDownValidate;

					if ((string)gr.DisplayLayout.Bands[0].Columns[i].Key == "ma_kh")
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
			}
			gr.PerformAction(UltraGridAction.EnterEditMode);
		}
		/// <summary>
		/// Finds the first column to the right of the active cell, up to b_so_cot - 1, that is both
		/// AllowEdit and visible, and starts editing it. For example, with the active cell in
		/// column 3, column 4 disabled, column 5 hidden and column 6 editable, column 6 is
		/// activated. Setting i to b_so_cot ends the scan. When no such column exists, control
		/// passes to xuong_dong on gr_lke, which moves to or creates the next row.
		/// </summary>
		void next_cell(UltraGrid gr, int b_so_cot)
		{
			int j = gr.ActiveCell.Column.Index;
			int dung = 0;
			for (int i = j + 1; i < b_so_cot; i++)
			{
				if (gr.DisplayLayout.Bands[0].Columns[i].CellActivation == Activation.AllowEdit)
				{
					if (gr.DisplayLayout.Bands[0].Columns[i].Hidden == false)
					{
						gr.ActiveRow.Cells[i].Activate();
						gr.PerformAction(UltraGridAction.EnterEditMode);
						i = b_so_cot;
						dung = 1;
					}
				}
			}
			if (dung == 0)
				xuong_dong(gr_lke);
		}
		/// <summary>
		/// Uses the grid's own PrevCell action, so unlike next_cell it does not skip disabled or
		/// hidden columns itself.
		/// </summary>
		void prev_cell(UltraGrid gr, int b_so_cot)
		{
			gr.PerformAction(UltraGridAction.PrevCell);
			gr.PerformAction(UltraGridAction.EnterEditMode);
		}

		/// <summary>
		/// Ends the current row. When b_so_id_sdbs is not "0", focus only jumps to the so_hieu
		/// control. Otherwise totals are recalculated, the header controls are locked, and the
		/// cursor moves to the next row, adding one if needed.
		/// </summary>
		void xuong_dong(UltraGrid gr)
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
				int b_i = 0;
				try
				{
					// With no active cell this throws, and b_i stays 0, so row 0 is treated as the
					// current row.
					b_i = gr.ActiveCell.Row.Index;
				}
				catch { }
				if (b_i >= 0)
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
					gr.PerformAction(UltraGridAction.ActivateNextRow);
				}
				else if (!gr.ActiveRow.HasNextSibling())
				{
					// The new row copies columns 2 through b_so_cot - 9 from the row above. With
					// b_so_cot = 20, for example, columns 2 to 11 are copied. pt_tt and ng_nhan
					// are copied by name, and vung_sau, cuoc_bs and cod are reset.
					ultraDataSource1.Rows.Add();
					for (int j = 2; j <= b_so_cot - 9; j++)
					{
						gr.Rows[b_i + 1].Cells[j].Value = gr.Rows[b_i].Cells[j].Value;
					}
					gr.Rows[b_i + 1].Cells["pt_tt"].Value = gr.Rows[b_i].Cells["pt_tt"].Value;
					gr.Rows[b_i + 1].Cells["ng_nhan"].Value = gr.Rows[b_i].Cells["ng_nhan"].Value;
					gr.Rows[b_i + 1].Cells["vung_sau"].Value = "";
					gr.Rows[b_i + 1].Cells["cuoc_bs"].Value = "0";
					gr.Rows[b_i + 1].Cells["cod"].Value = "0";
					// A row that has no so_id yet takes the next counter value, just as gr_nhap
					// does.
					if (gr.Rows[b_i + 1].Cells["so_id"].Value.ToString() == "")
					{
						gr.Rows[b_i + 1].Cells["so_id"].Value = b_id_dong_moi;
						b_id_dong_moi++;
					}
				}
				grid2.P_DAT_STT(gr_lke);
				gr.Rows[b_i + 1].Activate();
				gr.ActiveRow.Cells["so_hieu"].Activate();
				btnchon.Visible = true;
				// b_xoa_dong is set to "C" once a row move has been made.
				b_xoa_dong = "C";

				// The new so_hieu cell is left empty. The assignment that goes through loc_so is
				// overwritten at once, and any error from it is swallowed.
				if (gr.ActiveCell.Value.ToString() == "")
				{
					try
					{

						gr.ActiveCell.Value = loc_so(gr.Rows[b_i].Cells["so_hieu"].Text);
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
		/// Moves back to the named column of the active row. If there is no active row, it falls
		/// back to row 0.
		/// </summary>
		void cot_act(UltraGrid b_gr, string b_cot)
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
		/// Validates the bill number in column b_cot of the active row and decides whether the
		/// cursor may advance.
		/// </summary>
		void ktra_bp(UltraGrid gr, string b_cot)
		{
			string bill = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();

			se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
			// For these four units, a non-empty bill that does not start with "A" must be 8
			// characters long. Digits 2–7, taken as a number, mod 7 must equal the 8th digit. For
			// example, "X1234564" passes, because 123456 % 7 = 4. A parse failure shows the
			// exception text and the checks continue.
			if (b_nsd.ma_dvi == "610" ||
			   b_nsd.ma_dvi == "611" ||
			   b_nsd.ma_dvi == "590" ||
			   b_nsd.ma_dvi == "591")
			{
				if (bill == "" || bill.Substring(0, 1).ToUpper() == "A")
				{
				}
				else if (bill.Length != 8)
				{
					MessageBox.Show("lỗi:Bill không hợp lệ");
					return;
				}
				else
				{
					try
					{
						int b_bc = int.Parse(bill.Substring(1, 6));
						int b_bp = int.Parse(bill.Substring(7, 1));
						int b_tinh = b_bc % 7;
						if (b_tinh != b_bp)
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
			// An empty bill only advances when chk_bill_td is checked; otherwise nothing happens.
			if (bill == "")
			{
				if (chk_bill_td.Checked == true)
				{
					next_cell(gr_lke, b_so_cot);
				}
				else
				{
					return;
				}
			}
			else
			{
				int b_old = 0;
				// The active row matches itself, so a count above 1 means another row already
				// holds this bill. The duplicate cell is then cleared.
				for (int i = 0; i < gr.Rows.Count; i++)
				{
					if (gr.Rows[i].Cells[b_cot].Text.ToString() == bill)
					{
						b_old++;
					}
				}
				if (b_old > 1)
				{
					MessageBox.Show("Trùng số hiệu");
					int b_id_row = gr.ActiveRow.Index;
					gr.Rows[b_id_row].Cells[b_cot].Value = "";
				}
				else
				{
					// If SelectedValue is null, ToString throws. The missing rate table is then
					// only an error when FQL_KTRA("khai_thac") is not "C".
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
					string b_ngay;
					b_ngay = "";
					b_ngay = Cthuvien.chuyen.CNG_CSO(ngay_nh.Text);
					object[] b_op = new object[] { bill, b_ngay };
					// The status defaults to "1", which means advance. The server is asked only
					// when the row has no so_id, has a so_id below 100000, or has no customer
					// code.
					string b_ma_kh_reject = "1";
					string b_ma_kh_none_lan = "";
					b_ma_kh_none_lan = gr_lke.ActiveRow.Cells["ma_kh"].Value.ToString();
					string b_so_id_dong = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();

					if (b_so_id_dong == "" ||
						double.Parse(b_so_id_dong) < 100000 ||
						b_ma_kh_none_lan == "")
					{
						// Column 0 of the first result row is the status code that drives the
						// switch below, and column 1 is a customer code. If b_so_id_sdbs is above
						// 100000, the status is forced back to "1".
						DataTable d = Cthuvien.dbsql.Fdt_LKE(b_op, "CPN_KTRA_BP_1");
						b_ma_kh_reject = d.Rows[0][0].ToString();
						b_ma_kh_none_lan = d.Rows[0][1].ToString();
						double b_ma_kh__none = double.Parse(b_so_id_sdbs);
						if (b_ma_kh__none > 100000)
							b_ma_kh_reject = "1";

					}

					// When b_nhap_kh is "C", the customer selected in ten_ctu is written into the
					// row. Having no selection is silently ignored.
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



					// "0", "3" and "5" show an error and keep the cursor on the bill cell. "1" and
					// "2" advance. "4" takes the customer code returned by the server. Any other
					// value does nothing.
					switch (b_ma_kh_reject)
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
							gr_lke.ActiveRow.Cells["ma_kh"].Value = b_ma_kh_none_lan;

							// For these units the customer code from the server is locked: the
							// cell is read-only but styled black on white so it stays readable,
							// and the customer name is prefixed to ten_huyen.
							if (b_nsd.ma_dvi == "250"
								|| b_nsd.ma_dvi == "251"
								|| b_nsd.ma_dvi == "252"
								|| b_nsd.ma_dvi == "253"
								|| b_nsd.ma_dvi == "254"
								|| b_nsd.ma_dvi == "255"
								|| b_nsd.ma_dvi == "610"
								|| b_nsd.ma_dvi == "611"
								|| b_nsd.ma_dvi == "590"
								|| b_nsd.ma_dvi == "591")
							{
								ma_kh.Checked = false;
								gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.NoEdit;
								int b_v = bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ma", b_ma_kh_none_lan);
								gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.ForeColor = System.Drawing.Color.Black;  //set the font color
								gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.BackColor = System.Drawing.Color.White;    //set the background color
								gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.ForeColorDisabled = System.Drawing.Color.Black;
								gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellAppearance.BackColorDisabled = System.Drawing.Color.White;
								ten_huyen.Text = Cthuvien.se.b_dt_ma_kh.Rows[b_v]["ten"].ToString() + " : " + ten_huyen.Text;
							}

							next_cell(gr_lke, b_so_cot);
							break;
						case "5":
							MessageBox.Show("Loi: Bill khong hop le");
							cot_act(gr_lke, b_cot);

							break;
					}
					// When b_so_id_sdbs is not "0", blank fields in any row after the first
					// inherit from the row above. kluong and kluong_qd count as blank at
					// "0.000000", but they are not inherited for units 740 and 741.
					if (b_so_id_sdbs != "0")
					{
						int b_idrow = gr.ActiveRow.Index;
						if (b_idrow > 0)
						{
							if (gr.Rows[b_idrow].Cells["pt_tt"].Value.ToString() == "")
							{
								gr.Rows[b_idrow].Cells["pt_tt"].Value = gr.Rows[b_idrow - 1].Cells["pt_tt"].Value;
							}
							if (gr.Rows[b_idrow].Cells["ng_nhan"].Value.ToString() == "")
							{
								gr.Rows[b_idrow].Cells["ng_nhan"].Value = gr.Rows[b_idrow - 1].Cells["ng_nhan"].Value;
							}
							if (gr.Rows[b_idrow].Cells["kluong_qd"].Value.ToString() == "0.000000")
							{
								if (b_nsd.ma_dvi != "740" & b_nsd.ma_dvi != "741")
								{
									gr.Rows[b_idrow].Cells["kluong_qd"].Value = gr.Rows[b_idrow - 1].Cells["kluong_qd"].Value;
								}
							}
							if (gr.Rows[b_idrow].Cells["kluong"].Value.ToString() == "0.000000")
							{
								if (b_nsd.ma_dvi != "740" & b_nsd.ma_dvi != "741")
								{
									gr.Rows[b_idrow].Cells["kluong"].Value = gr.Rows[b_idrow - 1].Cells["kluong"].Value;
								}
							}
							if (gr.Rows[b_idrow].Cells["ma_kh"].Value.ToString() == "")
							{
								gr.Rows[b_idrow].Cells["ma_kh"].Value = gr.Rows[b_idrow - 1].Cells["ma_kh"].Value;
							}
							if (gr.Rows[b_idrow].Cells["tinh"].Value.ToString() == "")
							{
								gr.Rows[b_idrow].Cells["tinh"].Value = gr.Rows[b_idrow - 1].Cells["tinh"].Value;
							}
							if (gr.Rows[b_idrow].Cells["loai_bp"].Value.ToString() == "")
							{
								gr.Rows[b_idrow].Cells["loai_bp"].Value = gr.Rows[b_idrow - 1].Cells["loai_bp"].Value;
							}
						}
					}

				}
			}
		}
		/// <summary>
		/// Validates the customer code in the active row, then fills the names and the dropdown
		/// that depend on it before advancing.
		/// </summary>
		void ktra_kh(UltraGrid gr, string b_cot)
		{
			Cthuvien.se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
			string b_makh_d = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
			// Only the part before the first hyphen is kept. For example, "KG0001-ABC" becomes
			// "KG0001". It is written back to the row and stored in b_ma_kh_spx.
			if (b_makh_d.IndexOf("-") != -1)
			{
				b_makh_d = b_makh_d.Substring(0, b_makh_d.IndexOf("-"));
				gr_lke.ActiveRow.Cells["ma_kh"].Value = b_makh_d;
				b_ma_kh_spx = b_makh_d;
			}
			string b_bill = gr.ActiveRow.Cells["so_hieu"].Text.ToString().Trim();
			string b_id = gr.ActiveRow.Cells["so_id"].Text.ToString().Trim();
			// For unit 631, codes that are 6 characters long and start with KG or VT are accepted.
			// Any other code found at a row index above 0 in the customer table is rejected, and
			// its mo_ta text is shown.
			if (b_nsd.ma_dvi == "631")
			{
				if (b_makh_d.Length == 6 && (b_makh_d.Substring(0, 2) == "KG" || b_makh_d.Substring(0, 2) == "VT"))
				{

				}
				else
				{
					int b_vt = bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ma", "" + b_makh_d);
					if (b_vt > 0)
					{
						MessageBox.Show("loi: Mã khách hàng cũ không sử dụng. Đổi sang mã mới 6 ký tự:" + Cthuvien.se.b_dt_ma_kh.Rows[b_vt]["mo_ta"].ToString());
						return;
					}
				}

			}
			if (b_nsd.ma_dvi == "520")
			{
				try
				{
					object[] b_opq = new object[] { b_bill, b_makh_d };
					DataTable b_dtable = dbsql.Fdt_LKE(b_opq, "CPN_KTRA_BP_KH");
					// A server result of "0" for a row without so_id means this bill is already
					// recorded for the customer. Any exception from the lookup is ignored.
					if (b_dtable.Rows[0][0].ToString() == "0" & b_id == "")
					{
						MessageBox.Show("Lỗi: Trùng bill khách hàng " + b_makh_d);
						return;
					}
				}
				catch
				{
				}
				if (b_so_id_sdbs != "0")
				{
					int n = bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ma", b_makh_d);
					ten_ctu.Text = Cthuvien.se.b_dt_ma_kh.Rows[n]["ten_tat"].ToString();
				}
			}
			// For units other than 520, dr_phong lists the rows of b_dt_phong_kh for this
			// customer. For unit 520, it lists the customer table instead, which is loaded into
			// the session cache if empty. Copy keeps the trimming of rows and columns off the
			// shared cache.
			if (b_nsd.ma_dvi != "520")
			{
				DataTable d = bang.Fdt_LOC(Cthuvien.se.b_dt_phong_kh, "ma_kh", b_makh_d);
				bang.P_BO_COT(ref d, "ma_kh");
				dr_phong.DataSource = d;
				dr_phong.DisplayMember = "ma";
				dr_phong.ValueMember = "ten";
			}
			else
			{
				if (Cthuvien.se.b_dt_ma_kh.Rows.Count < 1)
				{
					Cthuvien.se.b_dt_ma_kh = dbsql.Fdt_LKE("CPN_MA_KH_DS");
				}
				DataTable b = Cthuvien.se.b_dt_ma_kh.Copy();
				bang.P_BO_HANG(ref b, "loai", "1");
				bang.P_BO_COT(ref b, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct",
                "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm","dchi_hcm","dthoai_hcm",
                "nnhan_dng","dchi_dng","dthoai_dng","lien_he","kvuc", "ten_e","ten_tat","cong_no"});
				bang.P_DOI_VTRI(ref b, "ma", "ten");
				dr_phong.DataSource = b;
				dr_phong.DisplayMember = "ma";
				dr_phong.ValueMember = "ten";
			}
			DataTable d_lc = bang.Fdt_LOC(Cthuvien.se.b_dt_ma_kh, "ma", b_makh_d);
			// For unit 330, VAT is set on the first row only: it is off when the customer's
			// bang_cuoc parameter is "CUOCKVAT" and on otherwise.
			if (gr.ActiveRow.Index == 0)
			{

				string b_bc = Cthuvien.lenh.FHOI_THAMSO("bang_cuoc", b_makh_d);
				if (b_nsd.ma_dvi == "330" && b_bc == "CUOCKVAT")
				{
					chk_vat.Checked = false;
				}
				else if (b_nsd.ma_dvi == "330")
				{
					chk_vat.Checked = true;
				}

			}
			// A customer's non-blank giaonhan value becomes the row's receiver. An unknown code
			// leaves d_lc empty, and the error is ignored.
			try
			{
				if (d_lc.Rows[0]["giaonhan"].ToString().Trim() != "")
					gr.ActiveRow.Cells["ng_nhan"].Value = d_lc.Rows[0]["giaonhan"].ToString();
			}
			catch
			{
			}
			try
			{
				// ten_kh is filled from the customer table only for units outside this list.
				// ten_huyen is set and the cursor advances for every unit, but only when the code
				// was found.
				if (!(b_nsd.ma_dvi == "210" || b_nsd.ma_dvi == "631"
					|| b_nsd.ma_dvi == "740" || b_nsd.ma_dvi == "741"
					|| b_nsd.ma_dvi == "730" || b_nsd.ma_dvi == "170"
					|| b_nsd.ma_dvi == "171" || b_nsd.ma_dvi == "172"
					|| b_nsd.ma_dvi == "680" || b_nsd.ma_dvi == "681"
					|| b_nsd.ma_dvi == "682" || b_nsd.ma_dvi == "683"
					|| b_nsd.ma_dvi == "685"
					|| b_nsd.ma_dvi == "685" || b_nsd.ma_dvi == "686"
					|| b_nsd.ma_dvi == "687" || b_nsd.ma_dvi == "688"
					|| b_nsd.ma_dvi == "689" || b_nsd.ma_dvi == "690"
					|| b_nsd.ma_dvi == "691" || b_nsd.ma_dvi == "760"
					|| b_nsd.ma_dvi == "180" || b_nsd.ma_dvi == "181"
					|| b_nsd.ma_dvi == "182" || b_nsd.ma_dvi == "183"
					|| b_nsd.ma_dvi == "184" || b_nsd.ma_dvi == "110"
					|| b_nsd.ma_dvi == "120" || b_nsd.ma_dvi == "141"
					|| b_nsd.ma_dvi == "144" || b_nsd.ma_dvi == "150"
					|| b_nsd.ma_dvi == "280" || b_nsd.ma_dvi == "260"
					|| b_nsd.ma_dvi == "300" || b_nsd.ma_dvi == "310"
					|| b_nsd.ma_dvi == "320" || b_nsd.ma_dvi == "620"
					|| b_nsd.ma_dvi == "470" || b_nsd.ma_dvi == "330"
					|| b_nsd.ma_dvi == "350" || b_nsd.ma_dvi == "642"
					|| b_nsd.ma_dvi == "380" || b_nsd.ma_dvi == "390"
					|| b_nsd.ma_dvi == "400" || b_nsd.ma_dvi == "401"
					|| b_nsd.ma_dvi == "290" || b_nsd.ma_dvi == "420"
					|| b_nsd.ma_dvi == "430" || b_nsd.ma_dvi == "440"
					|| b_nsd.ma_dvi == "460" || b_nsd.ma_dvi == "500"
					|| b_nsd.ma_dvi == "220" || b_nsd.ma_dvi == "340"
					|| b_nsd.ma_dvi == "660" || b_nsd.ma_dvi == "550"
					|| b_nsd.ma_dvi == "510" || b_nsd.ma_dvi == "580"
					|| b_nsd.ma_dvi == "240" || b_nsd.ma_dvi == "590" || b_nsd.ma_dvi == "591" || b_nsd.ma_dvi == "360" || b_nsd.ma_dvi == "850" || b_nsd.ma_dvi == "920"))
				{

					gr.ActiveRow.Cells["ten_kh"].Value = d_lc.Rows[0]["ten"].ToString();
				}
				ten_huyen.Text = d_lc.Rows[0]["ten"].ToString();
				next_cell(gr, b_so_cot);

			}
			catch (Exception)
			{

				// An unknown code ends up here. Unit 210 is then sent to the tinh column, while
				// other units stay on the current cell.
				if (b_nsd.ma_dvi == "210")
				{
					gr_lke.ActiveRow.Cells["tinh"].Activate();
					gr_lke.PerformAction(UltraGridAction.EnterEditMode);
				}

			}

		}
		#endregion CAU LENH CHUNG
	}
}
