/*
 * Validates the shipment grid gr_lke as the user moves through it and keeps its editors set up for
 * each column. gr_lke_KeyDown is the hub. Enter sets b_enter and sends the active column to a
 * per-column check, and each check calls next_cell only when the value passes. F1 and F2 open
 * lookup or detail forms for the current row, and the arrow keys move between cells.
 * gr_lke_AfterCellActivate reads the shared b_enter flag and the signed-in user's unit code
 * (ma_dvi). It uses them to set column value lists, masks and number formats, and to load address
 * and recipient-name tables for the row's customer. P_LKE fills gr_ctu with the vouchers for the
 * date in ngay_nh.
 */
using Cthuvien;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Excel;
using Microsoft.Win32;
using System.Management;
using System.Security.Cryptography.X509Certificates;
using Newtonsoft.Json;
using System.Net.Http;
using transporter.Forms.GD;
using CrystalDecisions.Windows.Forms;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_hoptien : fnhap
    {
		/// <summary>
		/// Checks the payer or receiving-staff code in column b_cot, with the rule chosen by the
		/// row's pt_tt value. For "T", the code must be non-empty and found in the "ma" column of
		/// se.b_dt_cbo, and the matching name is shown in ten_huyen. For "P", the code is checked
		/// by its type letter unless the user's unit or the grid layout skips the check. Any other
		/// pt_tt value moves straight to the next cell. A failed check shows a message and returns
		/// without moving, so the user stays on the cell to correct it.
		/// </summary>
		private void ktra_nv_gn(UltraGrid gr, string b_cot)
		{
			se.se_nsd r_nv = se.Fse_KTRA();
			try
			{
				String b_ma = "";
				// Cleared before any lookup so that a name from an earlier row is not left showing
				// when this check fails.
				ten_huyen.Text = "";
				b_ma = chuyen.OBJ_S(gr.ActiveRow.Cells[b_cot].Text.Trim());
				if (gr.ActiveRow.Cells["pt_tt"].Value.ToString() == "T")
				{
					if (b_ma == "")
					{
						MessageBox.Show("Lỗi: Thanh toán tiền-Nhập mã nhân viên nhận");
						return;
					}
					if (b_ma != "")
					{
						int b_nv = bang.Fi_TIM_ROW(se.b_dt_cbo, "ma", b_ma);
						if (b_nv < 0)
						{
							MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo");
							return;
						}
						ten_huyen.Text = se.b_dt_cbo.Rows[b_nv]["ten"].ToString();
						next_cell(gr_lke, b_so_cot);
					}
				}
				else if (gr.ActiveRow.Cells["pt_tt"].Value.ToString() == "P")
				{
					// Users whose ma_dvi is in this list skip the payer check, and the cursor
					// moves to the next cell with no lookup.
					if ((r_nv.ma_dvi == "650" || r_nv.ma_dvi == "680" || r_nv.ma_dvi == "681" || r_nv.ma_dvi == "682" ||
						r_nv.ma_dvi == "683" || r_nv.ma_dvi == "260" || r_nv.ma_dvi == "261" || r_nv.ma_dvi == "262" ||
						r_nv.ma_dvi == "710" || r_nv.ma_dvi == "720" || r_nv.ma_dvi == "630" || r_nv.ma_dvi == "631" ||
						r_nv.ma_dvi == "730" || r_nv.ma_dvi == "740" || r_nv.ma_dvi == "170" || r_nv.ma_dvi == "171" ||
						r_nv.ma_dvi == "172" || r_nv.ma_dvi == "680" || r_nv.ma_dvi == "681" || r_nv.ma_dvi == "682" ||
						r_nv.ma_dvi == "683" || r_nv.ma_dvi == "684" || r_nv.ma_dvi == "685" || r_nv.ma_dvi == "686" ||
						r_nv.ma_dvi == "687" || r_nv.ma_dvi == "688" || r_nv.ma_dvi == "689" || r_nv.ma_dvi == "690" ||
						r_nv.ma_dvi == "691" || r_nv.ma_dvi == "760" || r_nv.ma_dvi == "144" || r_nv.ma_dvi == "141" ||
						r_nv.ma_dvi == "148" || r_nv.ma_dvi == "180" || r_nv.ma_dvi == "181" || r_nv.ma_dvi == "182" ||
						r_nv.ma_dvi == "183" || r_nv.ma_dvi == "184" || r_nv.ma_dvi == "110" || r_nv.ma_dvi == "120" ||
						r_nv.ma_dvi == "150" || r_nv.ma_dvi == "190" || r_nv.ma_dvi == "641" || r_nv.ma_dvi == "280" ||
						r_nv.ma_dvi == "300" || r_nv.ma_dvi == "260" || r_nv.ma_dvi == "310" || r_nv.ma_dvi == "320" ||
						r_nv.ma_dvi == "620" || r_nv.ma_dvi == "470" || r_nv.ma_dvi == "330" || r_nv.ma_dvi == "350" ||
						r_nv.ma_dvi == "642" || r_nv.ma_dvi == "380" || r_nv.ma_dvi == "390" || r_nv.ma_dvi == "400" ||
						r_nv.ma_dvi == "401" || r_nv.ma_dvi == "290" || r_nv.ma_dvi == "420" || r_nv.ma_dvi == "430" ||
						r_nv.ma_dvi == "440" || r_nv.ma_dvi == "460" || r_nv.ma_dvi == "500" || r_nv.ma_dvi == "220" ||
						r_nv.ma_dvi == "340" || r_nv.ma_dvi == "660" || r_nv.ma_dvi == "550" || r_nv.ma_dvi == "510" ||
						r_nv.ma_dvi == "580" || r_nv.ma_dvi == "240" || r_nv.ma_dvi == "610" || r_nv.ma_dvi == "590" ||
						r_nv.ma_dvi == "591" || r_nv.ma_dvi=="850"))
					next_cell(gr_lke, b_so_cot);
					else
					{
						// When the ng_phat column is hidden, the payer code is accepted without
						// any lookup.
						if (gr_lke.DisplayLayout.Bands[0].Columns["ng_phat"].Hidden)
						{
							next_cell(gr_lke, b_so_cot);
						}
						else
						{
							if (b_ma == "")
							{
								MessageBox.Show("Lỗi: NNTT-Nhập đối tượng thanh toán: D-Đơn vị, Đối tác;K-Khách hàng; ");
								return;
							}
							// The first character selects the table and the rest is the code, e.g.
							// "K123" gives loai "K" and ma_tt "123". A one-character entry such as
							// "K" gives an empty ma_tt.
							string b_loai = b_ma.Substring(0, 1);
							string b_ma_tt = b_ma.Substring(1);
							if (b_loai == "K")
							{
								int b_kh = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b_ma_tt);
								if (b_kh < 0)
								{
									MessageBox.Show("Lỗi:Mã khách hàng chưa khai báo");
									return;
								}
								next_cell(gr_lke, b_so_cot);
							}
							else if (b_loai == "D")
							{
								// For "D", the unit table is searched first and the customer table
								// second, so a code found in either table passes.
								int b_dvi = bang.Fi_TIM_ROW(se.b_dt_dvi, "ma", b_ma_tt);
								if (b_dvi < 0)
								{
									b_dvi = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b_ma_tt);
									if (b_dvi < 0)
									{
										MessageBox.Show("Lỗi:Chưa khai báo đối tượng thu hộ");
										return;
									}
									next_cell(gr_lke, b_so_cot);
								}
								else
								{
									next_cell(gr_lke, b_so_cot);
								}
							}
							else
							{
								MessageBox.Show("Lỗi: NNTT-Nhập đối tượng thanh toán: D-đơn vị, Đối tác;K-Khách hàng");
								return;
							}
						}
					}
				}
				else next_cell(gr_lke, b_so_cot);
			}
			catch
			{
				// Reached on any exception inside the check, for example when there is no active
				// row or the pt_tt cell value is null, and the same message is shown whatever the
				// cause.
				MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo");
			}
		}
		/// <summary>
		/// Accepts only the exact trimmed texts "LP" or "EMS", and the comparison is
		/// case-sensitive. Any other value keeps the cursor on the cell, and an exception shows a
		/// separate message.
		/// </summary>
		private void ktra_nv_phat(UltraGrid gr, string b_cot)
		{
			se.se_nsd r_nv = se.Fse_KTRA();
			try
			{
				string b_ma = chuyen.OBJ_S(gr.ActiveRow.Cells[b_cot].Text.Trim());
				if (b_ma != "LP" & b_ma != "EMS")
				{
					MessageBox.Show("Lỗi:Chọn tuyến phát EMS hoặc LP");
					return;
				}
				next_cell(gr_lke, b_so_cot);
			}
			catch
			{
				MessageBox.Show("Lỗi:Tuyến phát");
			}
		}
		private void P_LKE()
		{
			Int32 ngay = 0;
			// Text containing "/" passes its first 10 characters to CNG_SO. Otherwise the text is
			// read as ddMMyyyy digits and reordered to yyyyMMdd: Substring(4,4) gives the year,
			// (2,2) the month and (0,2) the day.
			if (ngay_nh.Text.Contains("/")) { ngay = chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10)); }

			else { ngay = int.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2)); }
			String[] b_tu = { ngay.ToString() };
			DataSet r_ds = dbsql.Fds_LKE(b_tu, "CPN_CTU_LKE");
			DataTable b_dt = r_ds.Tables[0];
			gr_ctu.DataSource = b_dt;
			// The same index i is used for gr_ctu.Rows and DisplayLayout.Rows, which relies on
			// both listing the rows in the same order. Rows whose ma_tke is not "0" are shown in
			// cyan.
			for (int i = 0; i < gr_ctu.Rows.Count; i++)
			{
				if (gr_ctu.Rows[i].Cells["ma_tke"].Value.ToString() != "0")
				{
					gr_ctu.DisplayLayout.Rows[i].CellAppearance.BackColor = Color.Cyan;
				}
			}
		}
		/// <summary>
		/// Starts a new voucher: the voucher name is unlocked and cleared, the first ma_bcuoc entry
		/// is selected, and se.b_dt_dv is reloaded through BP_MA_TSC_XEM_CTIET with argument 1.
		/// </summary>
		private void button5_Click(object sender, EventArgs e)
		{
			ctu_moi();
			ten_ctu.ReadOnly = false;
			ten_ctu.Text = "";
			ten_ctu.Focus();
			ma_bcuoc.SelectedIndex = 0;
			se.b_dt_dv = dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
		}
		private void gr_lke_KeyDown(object sender, KeyEventArgs e)
		{
			se.se_nsd r_nv = se.Fse_KTRA();
			try
			{
				String b_cot = "";
				// With no active cell, the exception is swallowed and b_cot stays empty, so none
				// of the column-specific branches below match.
				try
				{
					b_cot = gr_lke.ActiveCell.Column.Key;
				}
				catch
				{

				}
				if (e.KeyCode == Keys.F2 & b_cot == "vung_sau")
				{
					String b_ma = gr_lke.ActiveRow.Cells["ma_kh"].Text.Trim();
				}
				// Gathers the row's customer, tracking number, weight, main charge, province and
				// district, plus the form's date and sender province, and saves so_hieu in
				// b_act_so_hieu. These values go to frm_dvgt only when Ff_MO returns null and a
				// new form is built. A form returned by Ff_MO is shown as it is.
				if (e.KeyCode == Keys.F1 & b_cot == "vung_sau")
				{
					String b_ma = gr_lke.ActiveRow.Cells["ma_kh"].Text.Trim();
					String b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text.Trim();
					b_act_so_hieu = b_so_hieu;
					String b_b2 = ma_bcuoc.SelectedValue.ToString();
					String b_chuyen_thu = chuyen.CNG_SO(ngay_nh.Text).ToString();
					String b_kluong1 = gr_lke.ActiveRow.Cells["kluong"].Text.Trim();
					String b_cuoc1 = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Trim();
					String b_ma_dvi = r_nv.ma_dvi;
					string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text.Trim();
					string b_huyen = gr_lke.ActiveRow.Cells["huyen"].Text.Trim();
					string b_tinhgui = tinh_gui.Text;
					frm_dvgt dvgt = (frm_dvgt)form2.Ff_MO("frm_dvgt");
					if (dvgt == null) dvgt = new frm_dvgt(b_so_hieu, b_ma, b_b2, b_kluong1, b_ma_dvi, b_tinh, b_huyen, b_cuoc1, b_ma_vung, b_chuyen_thu, b_ma_dv, b_tinhgui);
					dvgt.Owner = this;
					dvgt.Show();
					dvgt.Activate();


				}
				if (e.KeyCode == Keys.F1 & b_cot == "ma_kh")
				{
					BP_MA_CN_KH kh_ = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
					if (kh_ == null) kh_ = new BP_MA_CN_KH();
					kh_.Owner = this;
					kh_.Show();
					kh_.Activate();

				}
				if (e.KeyCode == Keys.F1 & b_cot == "ma_kh")
				{
					BP_MA_CN_KH kh_ = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
					if (kh_ == null) kh_ = new BP_MA_CN_KH();
					kh_.Owner = this;
					kh_.Show();
					kh_.Activate();

				}
				if (e.KeyCode == Keys.F1 & b_cot == "tinh")
				{
					BP_ma_tinh kh_ = (BP_ma_tinh)form2.Ff_MO("BP_ma_tinh");
					if (kh_ == null) kh_ = new BP_ma_tinh();
					kh_.Owner = this;
					kh_.Show();
					kh_.Activate();

				}
				// F1 and F2 on the weight column both open frm_sk for the row's so_id.
				if (e.KeyCode == Keys.F1 & b_cot == "kluong")
				{
					String b_so_id = gr_lke.ActiveRow.Cells["so_id"].Text.Trim();
					frm_sk kh_ = (frm_sk)form2.Ff_MO("frm_sk");
					if (kh_ == null) kh_ = new frm_sk(b_so_id);
					kh_.Owner = this;
					kh_.Show();
					kh_.Activate();
				}
				if (e.KeyCode == Keys.F2 & b_cot == "kluong")
				{
					String b_so_id = gr_lke.ActiveRow.Cells["so_id"].Text.Trim();
					frm_sk kh_ = (frm_sk)form2.Ff_MO("frm_sk");
					if (kh_ == null) kh_ = new frm_sk(b_so_id);
					kh_.Owner = this;
					kh_.Show();
					kh_.Activate();
				}
				if (e.KeyCode == Keys.Return)
				{
					// This handler only sets the flag. gr_lke_AfterCellActivate reads it to decide
					// whether to run its per-column setup.
					b_enter = true;
					// Most branches call a check that moves the cursor only when the value passes.
					// ng_phat calls xuong_dong instead of next_cell. Columns not listed simply
					// move to the next cell.
					switch (b_cot)
					{
						case "so_hieu":
							ktra_bp(gr_lke, "so_hieu");
							break;
						case "bill_dtac":
							ktra_bill_dtac(gr_lke, "loai_bp");
							break;
						case "loai_bp":
							ktra_loai_bp(gr_lke, "loai_bp");
							break;

						case "ma_kh":
							ktra_kh(gr_lke, "ma_kh");
							break;
						case "ng_phat":
							xuong_dong(gr_lke);
							break;
						case "phong":
							next_cell(gr_lke, b_so_cot);
							break;
						case "tinh":
							ktra_tinh(gr_lke, "tinh");
							break;
						case "huyen":
							next_cell(gr_lke, b_so_cot);
							break;
						case "kluong":
							ktra_kluong(gr_lke, "kluong");
							break;
						case "vung_sau":
							ktra_dv(gr_lke, "vung_sau");
							break;
						// Totals are recalculated before the cursor leaves the main charge, so
						// they reflect the value just entered.
						case "cuoc_chinh":
							tong_cuoc1();
							next_cell(gr_lke, b_so_cot);
							break;
						case "dthu":
							ktra_dthu(gr_lke, "dthu");
							break;
						case "pt_tt":
							ktra_ttoan(gr_lke, "pt_tt");
							break;
						case "ng_nhan":
							ktra_nv_gn(gr_lke, "ng_nhan");
							break;

						case "cod":
							ktra_cod(gr_lke, "cod");
							break;
						default:
							next_cell(gr_lke, b_so_cot);
							break;

					}
				}
				// The target row index is kept between 0 and the last row, so Up on the first row
				// and Down on the last row stay in place. The same column is then activated in
				// edit mode, except when the column is pt_tt.
				if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
				{
					int b_ap = gr_lke.ActiveRow.Index;
					int b_dong_cuoi = gr_lke.Rows.Count - 1;
					if (e.KeyCode == Keys.Down)
					{
						if (b_ap < b_dong_cuoi) b_ap += 1;
					}
					else
					{
						if (b_ap > 0) b_ap -= 1;
					}
					if (b_cot != "pt_tt")
					{
						gr_lke.Rows[b_ap].Cells[b_cot].Activate();
						gr_lke.PerformAction(UltraGridAction.EnterEditMode);
					}
				}
				// Left and Right move by column through prev_cell and next_cell rather than by
				// caret position.
				if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
				{
					if (e.KeyCode == Keys.Right)
					{
						next_cell(gr_lke, b_so_cot);
					}
					else
					{
						prev_cell(gr_lke, b_so_cot);
					}
				}
				if (e.KeyCode == Keys.F1)
				{
					switch (b_cot)
					{
						case "ma_kh":

							BP_MA_CN_KH ma_kh = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
							if (ma_kh == null) ma_kh = new BP_MA_CN_KH();
							ma_kh.Show();
							ma_kh.Activate();
							break;
						case "tinh":

							BP_ma_tinh b_tinh = (BP_ma_tinh)form2.Ff_MO("BP_ma_tinh");
							if (b_tinh == null) b_tinh = new BP_ma_tinh();
							b_tinh.Show();
							b_tinh.Activate();
							break;
					}
				}
			}
			catch (Exception ex)
			{
				// Any error from the checks or the form openings is shown as its message, and the
				// key is otherwise ignored.
				MessageBox.Show(ex.Message);
			}
		}
		/// <summary>
		/// Runs on every cell activation. For unit "210", an empty ma_kh is filled from
		/// b_ma_kh_spx. The rest of the column setup runs only when b_enter is set.
		/// </summary>
		private void gr_lke_AfterCellActivate(object sender, EventArgs e)
		{
			se.se_nsd r_nv = se.Fse_KTRA();
			String b_cot = gr_lke.ActiveCell.Column.Key;
			String b_kh = gr_lke.ActiveCell.Row.Cells["ma_kh"].Value.ToString();
			if (r_nv.ma_dvi == "210" & b_kh == "")
			{
				gr_lke.ActiveRow.Cells["ma_kh"].Value = b_ma_kh_spx;
				b_kh = b_ma_kh_spx;
			}
			if (gr_lke.ActiveCell.Row.Cells["so_id_ctu"].ToString() != "")
			{
				gr_lke.ActiveCell.Row.Cells["ch_ct"].Value = "1";
			}
			if (b_enter)
			{
				try
				{
					switch (b_cot)
					{
						case "tinh":
							// The province column uses the dr_den dropdown when the currency is
							// not VND. When tn_qt is visible, its value decides instead: "QT"
							// attaches dr_den and any other value removes it.
							if (ma_nt.Text != "VND")
								gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = dr_den;
							else
								gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = null;
							if (tn_qt.Visible)
							{
								if (tn_qt.Text == "QT")
									gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = dr_den;
								else
									gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = null;
							}
							break;
						case "kluong":
							// For USD, the six charge columns get a format that ends in ".##" for
							// unit "231" and ".####" for all other units.
							if (ma_nt.Text == "USD")
							{
								String b_dinh_dang = "###.###.###";
								if (r_nv.ma_dvi == "231") b_dinh_dang += ".##";
								else b_dinh_dang += ".####";
								gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = b_dinh_dang;
								gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = b_dinh_dang;
								gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = b_dinh_dang;
								gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = b_dinh_dang;
								gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = b_dinh_dang;
								gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = b_dinh_dang;
							}
							try
							{
								// The mask is reset to the integer-only form each time before the
								// decimal part is appended, so decimals do not pile up over
								// repeated activations. For example, a product type with so_tp 3
								// gives "nnn,nnn,nnn.nnn". If the product type is not found, the
								// row lookup throws and the catch keeps the integer-only mask.
								// so_tp values outside 1–6 add no decimal part.
								gr_lke.DisplayLayout.Bands[0].Columns["kluong"].MaskInput = "nnn,nnn,nnn";
								int r_sp = bang.Fi_TIM_ROW(b_dt_sp, "ma", gr_lke.ActiveRow.Cells["loai_bp"].Value.ToString());
								int b_so_tp = int.Parse(b_dt_sp.Rows[r_sp]["so_tp"].ToString());
								String b_mask = "";
								if (r_sp >= 0)
								{
									if (b_so_tp == 1) b_mask = ".n";
									if (b_so_tp == 2) b_mask = ".nn";
									if (b_so_tp == 3) b_mask = ".nnn";
									if (b_so_tp == 4) b_mask = ".nnnn";
									if (b_so_tp == 5) b_mask = ".nnnnn";
									if (b_so_tp == 6) b_mask = ".nnnnnn";
								}
								gr_lke.DisplayLayout.Bands[0].Columns["kluong"].MaskInput += b_mask;
							}
							catch
							{
							}
							break;
						case "dchi":
							// Adds a hint showing the name, phone and address layout used by the
							// address dropdown.
							ten_huyen.Text += "       Tên người nhận***Điện thoại nhận***Địa chỉ nhận";
							try
							{
								// Unit "631" keeps whatever address data is already loaded. Every
								// other unit clears both cached tables and reloads the saved
								// addresses for this row's customer.
								if (r_nv.ma_dvi != "631")
								{
									b_dt_dchi = null;
									b_dt_ten_nhan = null;
									b_dt_dchi = dbsql.Fdt_LKE(b_kh, "CPN_DCHI_KH_LKE");
									dr_dchi_ct.DataSource = b_dt_dchi;
								}
							}
							catch (Exception ex)
							{
								MessageBox.Show(ex.Message);
							}
							break;
						case "ten_kh":
							try
							{
								if (r_nv.ma_dvi != "631")
								{
									// Reloads the saved recipient names for this row's customer
									// into dr_ten_nhan, with the same exception for unit "631".
									b_dt_ten_nhan = null;
									b_dt_ten_nhan = dbsql.Fdt_LKE(b_kh, "CPN_TEN_NHAN_LKE");
									dr_ten_nhan.DataSource = b_dt_ten_nhan;
								}
							}
							catch (Exception ex)
							{
								MessageBox.Show(ex.Message);
							}
							break;
						case "vung_sau":
							ktra_bs(gr_lke, "vung_sau");
							break;
						case "cuoc_chinh":
							// The main charge is calculated only when it is empty or "0", so a
							// charge the user typed in is kept.
							if (gr_lke.ActiveRow.Cells["cuoc_chinh"].Value.ToString() == "" || gr_lke.ActiveRow.Cells["cuoc_chinh"].Value.ToString() == "0")
								cuoc_chinh1();
							break;
						case "tong_cuoc":
							tong_cuoc1();
							break;
						case "ghi_chu":
							// Totals are recalculated on the note column only when dthu is
							// unchecked.
							if (!dthu.Checked) tong_cuoc1();
							break;
						case "loai_bp":
							ktra_lbp(gr_lke, "loai_bp");
							break;
						case "so_hieu":
							// Saves the tracking number as it was on entry into b_so_hieu_cu.
							b_so_hieu_cu = gr_lke.ActiveRow.Cells["so_hieu"].Value.ToString();
							break;
					}
				}
				catch (Exception)
				{
				}
			}
		}
		/// <summary>
		/// Sends the active row's customer, product type, province and district, together with
		/// tu_dvi, to CPN_HOI_PPNL in that order, and shows a message if the call fails.
		/// </summary>
		private void P_HOI_PPNL()
		{
			String b_tinh1 = gr_lke.ActiveRow.Cells["tinh"].Text;
			String b_ma1 = gr_lke.ActiveRow.Cells["ma_kh"].Text;
			String b_huyen12 = gr_lke.ActiveRow.Cells["huyen"].Text;
			String b_loai2 = gr_lke.ActiveRow.Cells["loai_bp"].Text;
			String b_tu_dvi1 = tu_dvi.Text;
			object[] b_ob1 = { b_ma1, b_loai2, b_tinh1, b_huyen12, b_tu_dvi1 };
			DataTable r_dt1 = new DataTable();
			try
			{
				r_dt1 = dbsql.Fdt_LKE(b_ob1, "CPN_HOI_PPNL");
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}
    }
}
