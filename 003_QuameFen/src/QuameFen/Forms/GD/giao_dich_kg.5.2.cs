/*
 * Handles keyboard and cell-activation events for the gr_lke grid and works out the main charge
 * for a grid row. The KeyDown handler opens lookup or detail forms on F1/F2, sets b_enter and
 * sends Return to a per-column check method, and moves between cells on the arrow keys.
 * AfterCellActivate does its column-specific work (dropdown lists, input masks, data loads, charge
 * recalculation) only once b_enter has been set. cuoc_chinh1 prices the active row and
 * cuoc_chinh_dong prices a row chosen by index; both call P_CUOC_CHINH, write its results into the
 * row, overwrite b_phu_phi and then recompute totals. Shared state includes b_enter, b_phu_phi,
 * the currency box ma_nt and the shared package table se.b_dt_sk.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Cthuvien;
namespace QuameFen.Forms.GD
{
	public partial class giao_dich_kg : fnhap
	{
		/// <summary>
		/// The active column key is read first and becomes "" when there is no active cell, so the
		/// column-specific branches do not match. Each if below is tested on its own, so one key
		/// press can run several blocks. Any exception thrown in the handler is shown in a message
		/// box.
		/// </summary>
		private void gr_lke_KeyDown(object sender, KeyEventArgs e)
		{
			se.se_nsd nsd = se.Fse_KTRA();
			try
			{
				string key;
				try
				{
					key = gr_lke.ActiveCell.Column.Key;
				}
				catch
				{
					key = "";
				}
				if (e.KeyCode == Keys.F2 && key == "vung_sau")
				{
					string v_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text.Trim();
					// For unit code 190, the customer code is passed through P_HOI_MA_kh before it
					// is used.
					if (nsd.ma_dvi == "190")
					{
						v_ma_kh = P_HOI_MA_kh(v_ma_kh);
					}
				}
				// Only when Ff_MO returns null is frm_dvgt built from the row values gathered
				// here. Otherwise the form it returns is shown as is. b_act_so_hieu keeps the bill
				// number of the row that was opened.
				if (e.KeyCode == Keys.F1 && key == "vung_sau")
				{
					string v_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text.Trim();
					if (nsd.ma_dvi == "190")
					{
						v_ma_kh = P_HOI_MA_kh(v_ma_kh);
					}
					string v_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text.Trim();
					b_act_so_hieu = v_so_hieu;
					string v_bang_cuoc = ma_bcuoc.SelectedValue.ToString();
					string so_id_ngay_nh = chuyen.CNG_SO(ngay_nh.Text).ToString();
					string v_kluong = gr_lke.ActiveRow.Cells["kluong"].Text.Trim();
					string v_cuoc = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Trim();
					string ma_dvi = nsd.ma_dvi;
					string v_tinh = gr_lke.ActiveRow.Cells["tinh"].Text.Trim();
					string v_huyen = gr_lke.ActiveRow.Cells["huyen"].Text.Trim();
					string v_tinh_gui = tinh_gui.Text;
					transporter.Forms.GD.frm_dvgt frm_dv = (transporter.Forms.GD.frm_dvgt)form2.Ff_MO("frm_dvgt");
					if (frm_dv == null)
					{
						frm_dv = new transporter.Forms.GD.frm_dvgt(v_so_hieu, v_ma_kh, v_bang_cuoc, v_kluong, ma_dvi, v_tinh, v_huyen, v_cuoc, b_ma_vung, so_id_ngay_nh, b_ma_dv, v_tinh_gui);
					}
					// Making this form the owner keeps the child window above it and ties its
					// minimise and close to this form.
					frm_dv.Owner = this;
					frm_dv.Show();
					frm_dv.Activate();
				}
				if (e.KeyCode == Keys.F1 && key == "ma_kh")
				{
					BP_MA_CN_KH frm_kh = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
					if (frm_kh == null)
					{
						frm_kh = new BP_MA_CN_KH();
					}
					frm_kh.Owner = this;
					frm_kh.Show();
					frm_kh.Activate();
				}
				if (e.KeyCode == Keys.F1 && key == "ma_kh")
				{
					BP_MA_CN_KH frm_kh2 = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
					if (frm_kh2 == null)
					{
						frm_kh2 = new BP_MA_CN_KH();
					}
					frm_kh2.Owner = this;
					frm_kh2.Show();
					frm_kh2.Activate();
				}
				if (e.KeyCode == Keys.F1 && key == "tinh")
				{
					BP_ma_tinh frm_tinh = (BP_ma_tinh)form2.Ff_MO("BP_ma_tinh");
					if (frm_tinh == null)
					{
						frm_tinh = new BP_ma_tinh();
					}
					frm_tinh.Owner = this;
					frm_tinh.Show();
					frm_tinh.Activate();
				}
				// F1 and F2 on kluong both open frm_sk. The row's so_id reaches it only when a new
				// form has to be created.
				if (e.KeyCode == Keys.F1 && key == "kluong")
				{
					string so_id = gr_lke.ActiveRow.Cells["so_id"].Text.Trim();
					frm_sk frm_kl = (frm_sk)form2.Ff_MO("frm_sk");
					if (frm_kl == null)
					{
						frm_kl = new frm_sk(so_id);
					}
					frm_kl.Owner = this;
					frm_kl.Show();
					frm_kl.Activate();
				}
				if (e.KeyCode == Keys.F2 && key == "kluong")
				{
					string so_id2 = gr_lke.ActiveRow.Cells["so_id"].Text.Trim();
					frm_sk frm_kl2 = (frm_sk)form2.Ff_MO("frm_sk");
					if (frm_kl2 == null)
					{
						frm_kl2 = new frm_sk(so_id2);
					}
					frm_kl2.Owner = this;
					frm_kl2.Show();
					frm_kl2.Activate();
				}
				// b_enter is set before the dispatch because AfterCellActivate skips all of its
				// column logic until it is true. The bill_dtac column passes "loai_bp" to its
				// check method instead of its own key.
				if (e.KeyCode == Keys.Return)
				{
					b_enter = true;
					switch (key)
					{
					case "bill_dtac":
						ktra_bill_dtac(gr_lke, "loai_bp");
						break;
					case "so_hieu":
						ktra_bp(gr_lke, key);
						break;
					case "loai_bp":
						ktra_loai_bp(gr_lke, key);
						break;
					case "ma_kh":
						ktra_kh(gr_lke, key);
						break;
					case "phong":
						next_cell(gr_lke, b_so_cot);
						break;
					case "tinh":
						ktra_tinh(gr_lke, key);
						break;
					case "huyen":
						next_cell(gr_lke, b_so_cot);
						break;
					case "kluong":
						ktra_kluong(gr_lke, key);
						break;
					case "vung_sau":
						ktra_dv(gr_lke, key);
						break;
					case "cuoc_chinh":
						tong_cuoc1();
						next_cell(gr_lke, b_so_cot);
						break;
					case "dthu":
						ktra_dthu(gr_lke, key);
						break;
					case "pt_tt":
						ktra_ttoan(gr_lke, key);
						break;
					case "ng_nhan":
						ktra_nv_gn(gr_lke, key);
						break;
					case "cod":
						ktra_cod(gr_lke, key);
						break;
					case "ng_phat":
						xuong_dong(gr_lke);
						break;
					default:
						next_cell(gr_lke, b_so_cot);
						break;
					}
				}
				// Vertical moves are ignored for unit codes 640, 641 and 642. Otherwise the row
				// index is clamped to the grid: with 5 rows and index 4 active, Down keeps index
				// 4. The same column is then activated in the target row and opened for editing.
				// For the pt_tt column no cell is activated.
				if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
				{
					string ma_dvi2 = nsd.ma_dvi;
					if (!(ma_dvi2 == "640" || ma_dvi2 == "641" || ma_dvi2 == "642"))
					{
						int index = gr_lke.ActiveRow.Index;
						int last = gr_lke.Rows.Count - 1;
						if (e.KeyCode == Keys.Down)
						{
							if (index < last)
							{
								index++;
							}
						}
						else
						{
							if (index > 0)
							{
								index--;
							}
						}
						if (key != "pt_tt")
						{
							gr_lke.Rows[index].Cells[key].Activate();
							gr_lke.PerformAction(UltraGridAction.EnterEditMode);
						}
					}
				}
				// Right always goes through next_cell. Left uses the grid's own PrevCell action on
				// kluong_qd and prev_cell on every other column.
				if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
				{
					if (e.KeyCode == Keys.Right)
					{
						next_cell(gr_lke, b_so_cot);
					}
					else
					{
						if (key == "kluong_qd")
						{
							gr_lke.PerformAction(UltraGridAction.PrevCell);
						}
						else
						{
							prev_cell(gr_lke, b_so_cot);
						}
					}
				}
				// This second F1 switch opens the lookups without setting Owner.
				if (e.KeyCode == Keys.F1)
				{
					switch (key)
					{
					case "ma_kh":
						{
							BP_MA_CN_KH frm_kh3 = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
							if (frm_kh3 == null)
							{
								frm_kh3 = new BP_MA_CN_KH();
							}
							frm_kh3.Show();
							frm_kh3.Activate();
							break;
						}
					case "tinh":
						{
							BP_ma_tinh frm_tinh2 = (BP_ma_tinh)form2.Ff_MO("BP_ma_tinh");
							if (frm_tinh2 == null)
							{
								frm_tinh2 = new BP_ma_tinh();
							}
							frm_tinh2.Show();
							frm_tinh2.Activate();
							break;
						}
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}
		/// <summary>
		/// The first two steps run on every activation. For unit 210 an empty customer code is
		/// filled from b_ma_kh_spx.
		/// </summary>
		private void gr_lke_AfterCellActivate(object sender, EventArgs e)
		{
			se.se_nsd se_nsd = se.Fse_KTRA();
			string key = gr_lke.ActiveCell.Column.Key;
			string v_ma_kh = gr_lke.ActiveCell.Row.Cells["ma_kh"].Value.ToString();
			if (se_nsd.ma_dvi == "210" && v_ma_kh == "")
			{
				gr_lke.ActiveRow.Cells["ma_kh"].Value = b_ma_kh_spx;
				v_ma_kh = b_ma_kh_spx;
			}
			if (gr_lke.ActiveCell.Row.Cells["so_id_ctu"].ToString() != "")
			{
				gr_lke.ActiveCell.Row.Cells["ch_ct"].Value = "1";
			}
			// b_enter is not cleared in this method, so after the first Return every later
			// activation runs this switch. Exceptions inside it are swallowed without a message.
			if (b_enter)
			{
				try
				{
					switch (key)
					{
					// When the currency is not VND, the province column gets the dr_den dropdown.
					// If tn_qt is visible, its text decides instead: "QT" attaches the list and
					// anything else removes it. For example, USD with a visible tn_qt showing
					// other text ends with no list.
					case "tinh":
						if (ma_nt.Text != "VND")
						{
							gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = dr_den;
						}
						else
						{
							gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = null;
						}
						if (tn_qt.Visible)
						{
							if (tn_qt.Text == "QT")
							{
								gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = dr_den;
							}
							else
							{
								gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = null;
							}
						}
						break;
					case "kluong":
						// For USD, the six money columns show two decimals for unit 231 and four
						// decimals for other units.
						if (ma_nt.Text == "USD")
						{
							string format = "###.###.###";
							if (se_nsd.ma_dvi == "231")
							{
								format += ".##";
							}
							else
							{
								format += ".####";
							}
							gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = format;
							gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = format;
							gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = format;
							gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = format;
							gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = format;
							gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = format;
						}
						try
						{
							// The base mask is assigned before the product lookup, so a failed
							// lookup still leaves a whole-number mask. The += further down appends
							// to this fresh value, so decimals do not pile up over repeated
							// activations.
							gr_lke.DisplayLayout.Bands[0].Columns["kluong"].MaskInput = "nnn,nnn,nnn";
							int row_dt = bang.Fi_TIM_ROW(b_dt_sp, "ma", gr_lke.ActiveRow.Cells["loai_bp"].Value.ToString());
							// so_tp from the b_dt_sp row matching the row's loai_bp sets how many
							// decimal places are allowed. For example, so_tp 2 gives
							// "nnn,nnn,nnn.nn". Values outside 1–6 add no decimal part.
							int so_tp = int.Parse(b_dt_sp.Rows[row_dt]["so_tp"].ToString());
							string mask = "";
							if (row_dt >= 0)
							{
								if (so_tp == 1)
								{
									mask = ".n";
								}
								if (so_tp == 2)
								{
									mask = ".nn";
								}
								if (so_tp == 3)
								{
									mask = ".nnn";
								}
								if (so_tp == 4)
								{
									mask = ".nnnn";
								}
								if (so_tp == 5)
								{
									mask = ".nnnnn";
								}
								if (so_tp == 6)
								{
									mask = ".nnnnnn";
								}
							}
							bang.Fi_TIM_ROW(b_dt_sp, "ma", gr_lke.ActiveRow.Cells["loai_bp"].Value.ToString());
							gr_lke.DisplayLayout.Bands[0].Columns["kluong"].MaskInput += mask;
						}
						catch
						{
						}
						break;
					// For every unit except 631, the customer's addresses are loaded through
					// CPN_DCHI_KH_LKE into the dr_dchi_ct dropdown. The receiver-name table is
					// cleared at the same time.
					case "dchi":
						ten_huyen.Text += "       Tên người nhận***Điện thoại nhận***Địa chỉ nhận";
						try
						{
							if (se_nsd.ma_dvi != "631")
							{
								b_dt_dchi = null;
								b_dt_ten_nhan = null;
								b_dt_dchi = dbsql.Fdt_LKE(v_ma_kh, "CPN_DCHI_KH_LKE");
								dr_dchi_ct.DataSource = b_dt_dchi;
							}
						}
						catch (Exception ex)
						{
							MessageBox.Show(ex.Message);
						}
						break;
					// For every unit except 631, receiver names for the customer are loaded
					// through CPN_TEN_NHAN_LKE into dr_ten_nhan.
					case "ten_kh":
						try
						{
							if (se_nsd.ma_dvi != "631")
							{
								b_dt_ten_nhan = null;
								b_dt_ten_nhan = dbsql.Fdt_LKE(v_ma_kh, "CPN_TEN_NHAN_LKE");
								dr_ten_nhan.DataSource = b_dt_ten_nhan;
							}
						}
						catch (Exception ex2)
						{
							MessageBox.Show(ex2.Message);
						}
						break;
					case "vung_sau":
						ktra_bs(gr_lke, key);
						break;
					case "cuoc_chinh":
						// The charge is only recalculated when the cell is empty or "0", so a
						// value already in the cell is not replaced when the cell is activated
						// again.
						if (gr_lke.ActiveRow.Cells["cuoc_chinh"].Value.ToString() == "" || gr_lke.ActiveRow.Cells["cuoc_chinh"].Value.ToString() == "0")
						{
							cuoc_chinh1();
						}
						break;
					case "cuoc_bs":
						break;
					case "tong_cuoc":
						tong_cuoc1();
						break;
					case "ghi_chu":
						// Totals are recomputed on ghi_chu only while dthu is unchecked.
						if (!dthu.Checked)
						{
							tong_cuoc1();
						}
						break;
					case "loai_bp":
						ktra_lbp(gr_lke, key);
						break;
					case "so_hieu":
						// Keeps the bill number as it was before editing in b_so_hieu_cu.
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
		/// Calls CPN_HOI_PPNL with the customer, product type, province, district and sending
		/// province. The first cell of the result becomes b_phu_phi only while b_phu_phi is still
		/// 0. An empty result or a non-integer value leaves b_phu_phi unchanged.
		/// </summary>
		private void P_HOI_PPNL()
		{
			se.se_nsd nsd = se.Fse_KTRA();
			string v_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
			string v_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
			if (nsd.ma_dvi == "190")
			{
				v_ma_kh = P_HOI_MA_kh(v_ma_kh);
			}
			string v_huyen = gr_lke.ActiveRow.Cells["huyen"].Text;
			string v_loai_bp = gr_lke.ActiveRow.Cells["loai_bp"].Text;
			string v_tinh_gui = tinh_gui.Text;
			object[] para_dt = new object[]
			{
				v_ma_kh,
				v_loai_bp,
				v_tinh,
				v_huyen,
				v_tinh_gui
			};
			DataTable dt_ppnl = new DataTable();
			try
			{
				dt_ppnl = dbsql.Fdt_LKE(para_dt, "CPN_HOI_PPNL");
				if (b_phu_phi == 0.0)
				{
					try
					{
						b_phu_phi = int.Parse(dt_ppnl.Rows[0][0].ToString());
					}
					catch
					{
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}
		/// <summary>
		/// Prices the active row. It collects row and form values, adjusts the weight and rate
		/// table by unit and permission, calls P_CUOC_CHINH and writes the result back. Totals are
		/// recomputed through tong_cuoc1 only when no step returned early.
		/// </summary>
		private void cuoc_chinh1()
		{
			se.se_nsd se_nsd = se.Fse_KTRA();
			string v_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
			string v_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
			if (se_nsd.ma_dvi == "190")
			{
				v_ma_kh = P_HOI_MA_kh(v_ma_kh);
			}
			// Underscores and thousands commas are stripped from the weight text, so "1,250"
			// becomes "1250".
			string v_kluong = gr_lke.ActiveRow.Cells["kluong"].Text.Replace("_", "").Replace(",", "").Trim();
			string ma_dvi = se_nsd.ma_dvi;
			// For unit codes 770, 410, 411 and 415 the weight is scaled by 1000, so "1.5" becomes
			// "1500".
			if (ma_dvi == "770" || ma_dvi == "410" || ma_dvi == "411" || ma_dvi == "415")
			{
				v_kluong = (double.Parse(v_kluong) * 1000.0).ToString();
			}
			// For unit 210, the package rows for this so_id are taken from se.b_dt_sk when already
			// cached. Otherwise they are loaded through CPN_SK_XEM, but only when so_id exceeds
			// 100000. The loaded rows then replace the cached ones for that so_id, or replace the
			// whole table if that merge throws.
			if (se_nsd.ma_dvi == "210")
			{
				string v_so_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
				int tong_kl = 0;
				DataTable dt_sk = null;
				int row_sk = -1;
				try
				{
					row_sk = bang.Fi_TIM_ROW(se.b_dt_sk, "so_id", v_so_id);
				}
				catch { }
				if (row_sk >= 0)
				{
					dt_sk = bang.Fdt_LOC(se.b_dt_sk, "so_id", v_so_id);
				}
				else
				{
					if (double.Parse(v_so_id) > 100000.0)
					{
						try
						{
							object[] para = new object[]
							{
								v_so_id
							};
							dt_sk = dbsql.Fdt_LKE(para, "CPN_SK_XEM");
						}
						catch
						{
						}
					}
				}
				try
				{
					bang.P_BO_HANG(ref se.b_dt_sk, "so_id", v_so_id);
					bang.P_THEM_HANG(ref se.b_dt_sk, dt_sk);
				}
				catch
				{
					if (dt_sk != null)
					{
						se.b_dt_sk = dt_sk.Copy();
					}
				}
				try
				{
					// Each package adds kluong × so_luong. For example, rows (2, 3) and (5, 1) sum
					// to 11. If 11 is greater than an entered weight of 10, the weight becomes 11.
					for (int i = 0; i < se.b_dt_sk.Rows.Count; i++)
					{
						if (se.b_dt_sk.Rows[i]["so_id"].ToString() == v_so_id)
						{
							tong_kl += int.Parse(se.b_dt_sk.Rows[i]["kluong"].ToString()) * int.Parse(se.b_dt_sk.Rows[i]["so_luong"].ToString());
						}
					}
				}
				catch { }
				if (tong_kl > int.Parse(v_kluong))
				{
					v_kluong = tong_kl.ToString();
				}
			}
			// loai_tien is 1 for USD, or whenever tn_qt reads "QT", and 0 otherwise.
			int loai_tien;
			if (ma_nt.Text == "USD")
			{
				loai_tien = 1;
			}
			else
			{
				loai_tien = 0;
			}
			if (tn_qt.Text == "QT")
			{
				loai_tien = 1;
			}
			string v_loai_bp = gr_lke.ActiveRow.Cells["loai_bp"].Text;
			int v_huyen = 0;
			try
			{
				v_huyen = chuyen.OBJ_I(gr_lke.ActiveRow.Cells["huyen"].Text.Trim());
			}
			catch
			{
				// A district that cannot be converted ends the method before the charge cell is
				// cleared.
				MessageBox.Show("Lỗi: huyện không hợp lệ");
				return;
			}
			string v_bang_cuoc = "";
			// The rate table comes from the ma_bcuoc combo when chk_dtac is checked, falling back
			// to "0" if nothing is selected. Otherwise it comes from the row's bang_cuoc cell.
			if (chk_dtac.Checked)
			{
				try
				{
					v_bang_cuoc = ma_bcuoc.SelectedValue.ToString();
				}
				catch
				{
					v_bang_cuoc = "0";
				}
			}
			else
			{
				v_bang_cuoc = gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString();
			}
			try
			{
				// With the "khai_thac" permission returning "C" and b_so_id_ctu equal to "0", the
				// rate table is cleared. If the row already holds a non-empty, non-"0" bang_cuoc,
				// that value is put back. For example, combo 5 and row 3 give "3".
				if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
				{
					v_bang_cuoc = "";
				}
			}
			catch
			{
			}
			if (gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString() != "0" & gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString() != "")
			{
				if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
				{
					v_bang_cuoc = gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString();
				}
			}
			// The charge is zeroed before pricing, so every early return below leaves 0 in the
			// cell.
			gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = 0;
			string v_tinh_gui = tinh_gui.Text;
			int v_ngay = chuyen.CNG_SO(ngay_nh.Text);
			try
			{
				// Result columns used here: 0 is the main charge, 1 is cuoc_phat, 2 is the
				// surcharge, 4 is cuoc_hx, and "ma_nt" is the currency.
				DataTable dt_cuoc = P_CUOC_CHINH(1, v_ma_kh, v_bang_cuoc, v_loai_bp, v_kluong, v_tinh, v_huyen, loai_tien, v_tinh_gui, v_ngay);
				// The first grid row sets the form currency from the result when it is VND or USD,
				// and uses VND if the box is still empty.
				if (gr_lke.ActiveRow.Index == 0)
				{
					if (dt_cuoc.Rows[0]["ma_nt"].ToString() == "VND" || dt_cuoc.Rows[0]["ma_nt"].ToString() == "USD")
					{
						ma_nt.Text = dt_cuoc.Rows[0]["ma_nt"].ToString();
					}
					if (ma_nt.Text == "")
					{
						ma_nt.Text = "VND";
					}
				}
				int dong = 0;
				try
				{
					dong = gr_lke.ActiveCell.Row.Index;
				}
				catch
				{
				}
				string ma_dvi2 = se_nsd.ma_dvi;
				// For the listed units, row 0 takes its currency from the result. A later row
				// priced in a different currency is rejected with a message, leaving the charge at
				// 0.
				if (ma_dvi2 == "270" || ma_dvi2 == "490" || ma_dvi2 == "491" || ma_dvi2 == "320" || ma_dvi2 == "680" || ma_dvi2 == "681" || ma_dvi2 == "682" || ma_dvi2 == "683" || ma_dvi2 == "684" || ma_dvi2 == "685" || ma_dvi2 == "686" || ma_dvi2 == "687" || ma_dvi2 == "688")
				{
					if (dong == 0)
					{
						ma_nt.Text = dt_cuoc.Rows[0]["ma_nt"].ToString();
					}
					if (dong > 0 && ma_nt.Text != dt_cuoc.Rows[0]["ma_nt"].ToString())
					{
						MessageBox.Show("loi: Bill khác loại tiền với bill đã nhập trong chứng từ :loi");
						return;
					}
					if (dt_cuoc.Rows[0]["ma_nt"].ToString() == "USD")
					{
						string format = "###.###.###";
						if (se_nsd.ma_dvi == "231")
						{
							format += ".##";
						}
						else
						{
							format += ".####";
						}
						gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = format;
						gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = format;
						gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = format;
						gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = format;
						gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = format;
						gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = format;
					}
				}
				// The zero-charge check is skipped for unit 250 with the listed customer codes,
				// and when b_kieu_cty is 740 or 200.
				if (se_nsd.ma_dvi == "250" && (v_ma_kh == "TTHY" || v_ma_kh == "TTCM" || v_ma_kh == "TTHCM" || v_ma_kh == "TTBG" || v_ma_kh == "TTBN"))
				{
				}
				else
				{
					if (!(b_kieu_cty == "740" || b_kieu_cty == "200"))
					{
						if (dt_cuoc.Rows[0][0].ToString() == "0")
						{
							MessageBox.Show("Lỗi: chưa khai cước");
							return;
						}
					}
				}
				gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = dt_cuoc.Rows[0][0].ToString();
				gr_lke.ActiveRow.Cells["bang_cuoc"].Value = v_bang_cuoc;
				gr_lke.ActiveRow.Cells["cuoc_phat"].Value = dt_cuoc.Rows[0][1].ToString();
				gr_lke.ActiveRow.Cells["cuoc_hx"].Value = dt_cuoc.Rows[0][4].ToString();
				// b_phu_phi is overwritten on every successful call, unlike P_HOI_PPNL, which only
				// fills it when it is 0.
				b_phu_phi = chuyen.OBJ_N(dt_cuoc.Rows[0][2].ToString());
			}
			catch (SqlException ex)
			{
				MessageBox.Show("loi: " + ex.Message);
				return;
			}
			catch (Exception ex2)
			{
				MessageBox.Show("loi: " + ex2.Message);
				return;
			}
			tong_cuoc1();
		}
		/// <summary>
		/// Prices grid row b_dong through the same P_CUOC_CHINH call and then totals it with
		/// tong_cuoc_dong. It differs from cuoc_chinh1 in several ways: only unit 770 scales the
		/// weight, there is no unit-210 package step, tn_qt is ignored, and ma_nt is never changed.
		/// </summary>
		private void cuoc_chinh_dong(int b_dong)
		{
			string v_tinh = gr_lke.Rows[b_dong].Cells["tinh"].Text;
			string v_ma_kh = gr_lke.Rows[b_dong].Cells["ma_kh"].Text;
			string v_kluong = gr_lke.Rows[b_dong].Cells["kluong"].Text.Replace("_", "").Replace(",", "").Trim();
			se.se_nsd se_nsd = se.Fse_KTRA();
			if (se_nsd.ma_dvi == "770")
			{
				v_kluong = (double.Parse(v_kluong) * 1000.0).ToString();
			}
			int loai_tien;
			if (ma_nt.Text == "USD")
			{
				loai_tien = 1;
			}
			else
			{
				loai_tien = 0;
			}
			string v_loai_bp = gr_lke.Rows[b_dong].Cells["loai_bp"].Text;
			int v_huyen = 0;
			try
			{
				v_huyen = chuyen.OBJ_I(gr_lke.Rows[b_dong].Cells["huyen"].Text.Trim());
			}
			catch
			{
				MessageBox.Show("Lỗi: huyện không hợp lệ");
				return;
			}
			string v_bang_cuoc = "";
			if (chk_dtac.Checked)
			{
				try
				{
					v_bang_cuoc = ma_bcuoc.SelectedValue.ToString();
				}
				catch
				{
					v_bang_cuoc = "0";
				}
			}
			else
			{
				v_bang_cuoc = gr_lke.Rows[b_dong].Cells["bang_cuoc"].Value.ToString();
			}
			try
			{
				// Here the "C" permission clears the rate table whatever b_so_id_ctu is, and the
				// row's own bang_cuoc is not restored.
				if (lenh.FQL_KTRA("khai_thac") == "C")
				{
					v_bang_cuoc = "";
				}
			}
			catch
			{
			}
			gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Value = 0;
			string v_tinh_gui = tinh_gui.Text;
			int v_ngay = chuyen.CNG_SO(ngay_nh.Text);
			try
			{
				DataTable dt_cuoc = P_CUOC_CHINH(1, v_ma_kh, v_bang_cuoc, v_loai_bp, v_kluong, v_tinh, v_huyen, loai_tien, v_tinh_gui, v_ngay);
				string ma_dvi = se_nsd.ma_dvi;
				if (ma_dvi == "250" && (v_ma_kh == "TTHY" || v_ma_kh == "TTCM" || v_ma_kh == "TTHCM" || v_ma_kh == "TTBG" || v_ma_kh == "TTBN"))
				{
				}
				else
				{
					// The zero-charge exemption depends on the user's unit code (520, 740, 741,
					// 743, 641, 320) rather than on b_kieu_cty.
					if (!(ma_dvi == "520" || ma_dvi == "740" || ma_dvi == "741" || ma_dvi == "743" || ma_dvi == "641" || ma_dvi == "320"))
					{
						if (dt_cuoc.Rows[0][0].ToString() == "0")
						{
							MessageBox.Show("Lỗi: chưa khai cước");
							return;
						}
					}
				}
				gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Value = dt_cuoc.Rows[0][0].ToString();
				gr_lke.Rows[b_dong].Cells["bang_cuoc"].Value = v_bang_cuoc;
				gr_lke.Rows[b_dong].Cells["cuoc_phat"].Value = dt_cuoc.Rows[0][1].ToString();
				gr_lke.Rows[b_dong].Cells["cuoc_hx"].Value = dt_cuoc.Rows[0][4].ToString();
				b_phu_phi = chuyen.OBJ_N(dt_cuoc.Rows[0][2].ToString());
			}
			catch (SqlException ex)
			{
				MessageBox.Show("loi: " + ex.Message);
				return;
			}
			catch (Exception ex2)
			{
				MessageBox.Show("loi: " + ex2.Message);
				return;
			}
			// Totals are recomputed for b_dong only, and only after a successful pricing.
			tong_cuoc_dong(b_dong);
		}
	}
}
