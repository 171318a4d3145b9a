/*
 * Checks and completes each cell the operator enters in the active row of the shipment grid. Each
 * check either shows an error in a message box and leaves focus where it is, or passes and calls
 * next_cell with b_so_cot to move on. The checks share form-level state: the lookup tables on se,
 * the cached product and service lists in b_sp/b_ma_sp and b_dv/b_ma_dv, and the b_tem_* fee
 * fields that cuoc_bs_temp and tinh_cuoc_cod fill. The list builders ktra_lbp and ktra_bs must run
 * before ktra_loai_bp and ktra_dv can accept any code, since those look codes up in the comma
 * lists. P_LKE loads the day's vouchers, and button5_Click starts a new voucher.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;

namespace QuameFen.Forms.GD
{
	public partial class giao_dich_620 : fnhap
	{
		private void ktra_kluong(UltraGrid gr, string b_cot)
		{
			se.se_nsd sEKTRA = se.Fse_KTRA();
			// kluong_qd falls back to the raw kluong text when it is blank or "0", so the later
			// fee calculation always has a weight to use.
			string text = gr.ActiveRow.Cells["kluong_qd"].Text.ToString().Trim();
			if (text == "" || text == "0")
			{
				gr.ActiveRow.Cells["kluong_qd"].Value = gr.ActiveRow.Cells["kluong"].Text.ToString().Trim();
			}
			// A row whose status is "Treo" skips every partner and fee check and moves straight
			// on.
			if (trang_thai.Text == "Treo")
			{
				next_cell(gr, b_so_cot);
				return;
			}
			if (chk_dtac.Checked)
			{
				// If reading SelectedValue throws, the catch does not reject the row when the
				// "khai_thac" setting returns "C".
				try
				{
					if (ma_bcuoc.SelectedValue.ToString() == "")
					{
						MessageBox.Show("Lỗi: Chọn đối tác");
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
			}
			try
			{
				if (trang_thai.Text == "Treo")
				{
					next_cell(gr, b_so_cot);
					return;
				}
				string a = sEKTRA.ma_dvi;
				string text2;
				// For most unit codes, cuoc_chinh1 recalculates the main fee and the cursor moves
				// on only if cuoc_chinh is above zero. The listed unit codes, and the listed
				// customer codes for unit "250", move on whatever the fee.
				if (!(a == "631"))
				{
					cuoc_chinh1();
					text2 = gr_lke.ActiveRow.Cells["ma_kh"].Text;
					if (sEKTRA.ma_dvi == "190")
					{
						// For unit "190" the customer code is first passed through P_HOI_MA_kh,
						// and the result is what the "250" list test sees.
						text2 = P_HOI_MA_kh(text2);
					}
					if (sEKTRA.ma_dvi == "250" && (text2 == "TTHY" || text2 == "TTCM" || text2 == "TTHCM" || text2 == "TTBG" || text2 == "TTBN"))
					{
						next_cell(gr, b_so_cot);
					}
					else if (a == "740" || a == "741" || a == "743" || a == "150" || a == "540" || a == "330" || a == "310" || a == "631" || a == "960" || a == "961" || a == "962" || a == "963" || a == "964" || a == "700" || a == "710" || a == "720")
					{
						next_cell(gr, b_so_cot);
					}
					else if (chuyen.OBJ_N(gr_lke.ActiveRow.Cells["cuoc_chinh"].Value) > 0.0)
					{
						next_cell(gr, b_so_cot);
					}
				}
				else
				{
					next_cell(gr, b_so_cot);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("lỗi: khối lượng " + ex.Message);
			}
		}

		private void ktra_tinh(UltraGrid gr, string b_cot)
		{
			// A blank currency defaults to VND before the domestic-or-international choice is
			// made.
			if (ma_nt.Text == "")
			{
				ma_nt.Text = "VND";
			}
			se.se_nsd sEKTRA = se.Fse_KTRA();
			// When the TN/QT selector is visible it decides the check; otherwise VND means a
			// domestic province and any other currency means a country.
			if (tn_qt.Visible)
			{
				if (tn_qt.Text == "TN")
				{
					P_KTRA_TN(gr, b_cot);
				}
				else
				{
					P_KTRA_QT(gr, b_cot);
				}
			}
			else if (ma_nt.Text == "VND")
			{
				P_KTRA_TN(gr, b_cot);
			}
			else
			{
				P_KTRA_QT(gr, b_cot);
			}
		}

		private void P_KTRA_TN(UltraGrid gr, string b_cot)
		{
			string text = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
			// The search uses the upper-cased entry against the ma_tinh column, but the cell
			// receives that row's "ma" value. The cursor advances only when b_enter is set.
			int num = bang.Fi_TIM_ROW(se.b_dt_tinh, "ma_tinh", text.ToUpper());
			if (num >= 0)
			{
				text = se.b_dt_tinh.Rows[num]["ma"].ToString();
				gr.ActiveRow.Cells["ma_tinh"].Value = text;
				ten_huyen.Text = se.b_dt_tinh.Rows[num]["ten"].ToString() + " 0-Trung tâm tỉnh; 1-Huyện xã ";
				if (b_enter)
				{
					next_cell(gr, b_so_cot);
				}
			}
			else
			{
				MessageBox.Show("Tỉnh chưa khai báo");
				gr_lke.ActiveRow.Cells["tinh"].Activate();
			}
		}

		private void P_KTRA_QT(UltraGrid gr, string b_cot)
		{
			int num = 0;
			string text = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
			try
			{
				// A code picked in dr_den overrides the typed text. When nothing is selected, the
				// exception is swallowed and the typed text is used.
				text = dr_den.SelectedRow.Cells["ma"].Text;
			}
			catch
			{
			}
			// Linear search of dr_tinh. On a match the cursor moves on and the cell is overwritten
			// with the matched code.
			for (int num3 = 0; num3 < dr_tinh.Rows.Count; num3++)
			{
				if (dr_tinh.Rows[num3].Cells["ma"].Value.ToString() == text)
				{
					next_cell(gr, b_so_cot);
					ten_huyen.Text = dr_tinh.Rows[num3].Cells["ten"].Value.ToString() + "  ";
					num = 1;
					break;
				}
			}
			if (num == 0)
			{
				MessageBox.Show("Lỗi: mã nước không hợp lệ");
			}
			else
			{
				gr.ActiveRow.Cells[b_cot].Value = text;
			}
		}

		private void ktra_lbp(UltraGrid gr, string b_cot)
		{
			try
			{
				ten_huyen.Text = "";
				// b_sp caches the display list of product codes, so se.b_dt_sp is read only once.
				// In the same pass the codes are appended to b_ma_sp with commas on both sides;
				// starting from empty, codes A and B give ",A,B,".
				if (b_sp == "")
				{
					DataTable dataTable = se.b_dt_sp.Copy();
					ten_huyen.Text = "";
					int num = dataTable.Rows.Count - 1;
					for (int i = 0; i <= num; i++)
					{
						ten_huyen.Text = ten_huyen.Text + dataTable.Rows[i]["ma"].ToString() + "-" + dataTable.Rows[i]["ten"].ToString() + "; ";
						b_ma_sp = b_ma_sp + "," + dataTable.Rows[i]["ma"].ToString();
					}
					b_sp = ten_huyen.Text;
					b_ma_sp += ",";
				}
				else
				{
					ten_huyen.Text = b_sp;
				}
				se.se_nsd sEKTRA = se.Fse_KTRA();
				// For these unit codes the customer's name from se.b_dt_ma_kh is put in front of
				// the hint text. This method never advances the cursor.
				if (sEKTRA.ma_dvi == "610" || sEKTRA.ma_dvi == "611" || sEKTRA.ma_dvi == "590" || sEKTRA.ma_dvi == "591")
				{
					string bd = gr_lke.ActiveRow.Cells["ma_kh"].Value.ToString();
					int num2 = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", bd);
					if (num2 >= 0)
					{
						ten_huyen.Text = se.b_dt_ma_kh.Rows[num2]["ten"].ToString() + " : " + ten_huyen.Text;
					}
				}
			}
			catch
			{
				MessageBox.Show("Lỗi:Sai mã bưu phẩm");
			}
		}

		private void ktra_bill_dtac(UltraGrid gr, string b_cot)
		{
			try
			{
				ten_huyen.Text = "";
				// Builds the same product caches as ktra_lbp, but then always advances the cursor.
				if (b_sp == "")
				{
					DataTable dataTable = se.b_dt_sp.Copy();
					ten_huyen.Text = "";
					int num = dataTable.Rows.Count - 1;
					for (int i = 0; i <= num; i++)
					{
						ten_huyen.Text = ten_huyen.Text + dataTable.Rows[i]["ma"].ToString() + "-" + dataTable.Rows[i]["ten"].ToString() + "; ";
						b_ma_sp = b_ma_sp + "," + dataTable.Rows[i]["ma"].ToString();
					}
					b_sp = ten_huyen.Text;
					b_ma_sp += ",";
				}
				else
				{
					ten_huyen.Text = b_sp;
				}
				next_cell(gr, b_so_cot);
			}
			catch
			{
				MessageBox.Show("Lỗi:Sai mã bưu phẩm");
			}
		}

		private void ktra_loai_bp(UltraGrid gr, string b_cot)
		{
			try
			{
				string text = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
				if (!(text == ""))
				{
					// Wrapping the code in commas makes the lookup match whole codes only, so "A"
					// does not match inside ",AB,". A blank cell neither shows an error nor
					// advances.
					if (!b_ma_sp.Contains("," + text + ","))
					{
						MessageBox.Show("lỗi: loại bưu phẩm");
						return;
					}
					next_cell(gr, b_so_cot);
				}
			}
			catch
			{
				MessageBox.Show("Lỗi: Loại bưu phẩm");
			}
		}

		private void ktra_dv(UltraGrid gr, string b_cot)
		{
			try
			{
				string text = gr.ActiveRow.Cells[b_cot].Text.Trim().ToUpper();
				// The cell is rewritten upper-cased with spaces removed, so "ab, c" becomes "AB,C"
				// before it is split on commas.
				text = text.Replace(" ", "").Replace(" ", "");
				gr.ActiveRow.Cells[b_cot].Value = text;
				string text2 = gr.ActiveRow.Cells["so_hieu"].Text.Trim();
				string[] array = Regex.Split(text, ",");
				DataTable dataTable = new DataTable();
				DataTable dataTable2 = new DataTable();
				if (text.Trim() != "")
				{
					try
					{
						dataTable = bang.Fdt_LOC(se.dv_gt, "so_hieu", text2);
					}
					catch
					{
					}
					try
					{
						dataTable2 = bang.Fdt_LOC(se.cod, "so_hieu", text2);
					}
					catch
					{
					}
					int i = 0;
					int num = array.Length - 1;
					while (i <= num)
					{
						// Each code is accepted if it is in the b_ma_dv list from ktra_bs, is in
						// the dv_gt rows filtered by this so_hieu, or is "COD". The first unknown
						// code stops the check.
						if (array[i].Trim() != "" && !b_ma_dv.Contains(string.Format(",{0},", array[i])) && bang.Fi_TIM_ROW(dataTable, "ma", array[i]) < 0 && array[i] != "COD")
						{
							MessageBox.Show(string.Format("Lỗi: dịch vụ {0} chưa khai báo", array[i]));
							return;
						}
						i++;
					}
					// cuoc_bs1 runs only when at least one service was entered, and the cursor
					// then advances only if b_loi_dv is still empty.
					cuoc_bs1();
				}
				se.se_nsd sEKTRA = se.Fse_KTRA();
				if (b_loi_dv == "")
				{
					next_cell(gr_lke, b_so_cot);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("Lỗi: dịch vụ " + ex.Message);
			}
		}

		private void ktra_cod(UltraGrid gr, string b_cot)
		{
			try
			{
				// A blank or "0" COD amount clears COD, and the supplementary fee is rebuilt from
				// the service fees alone.
				if (gr.ActiveRow.Cells[b_cot].Text.Trim() == "" || gr.ActiveRow.Cells[b_cot].Text.Trim() == "0")
				{
					gr.ActiveRow.Cells[b_cot].Value = "0";
					// With vung_sau filled, the COD parts are set to zero directly. Otherwise
					// tinh_cuoc_cod(0) computes them and they are added to the service fees.
					if (gr.ActiveRow.Cells["vung_sau"].Text.Trim() != "")
					{
						b_tem_cuoc_cod = 0.0;
						b_tem_cuoc_cod_dtac = 0.0;
						cuoc_bs_temp();
						double num = 0.0;
						num += b_tem_cuoc_dv;
						double num2 = 0.0;
						num2 += b_tem_cuoc_dv_dtac;
						gr_lke.ActiveRow.Cells["cuoc_bs"].Value = num;
						gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = num2;
					}
					else
					{
						int num3 = int.Parse(gr.ActiveRow.Cells[b_cot].Text);
						tinh_cuoc_cod(num3);
						cuoc_bs_temp();
						double value = b_tem_cuoc_dv + b_tem_cuoc_cod;
						double value2 = b_tem_cuoc_dv_dtac + b_tem_cuoc_cod_dtac;
						gr_lke.ActiveRow.Cells["cuoc_bs"].Value = value;
						gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = value2;
					}
					gr_lke.ActiveRow.Cells["so_cod"].Value = "";
					gr_lke.ActiveRow.Cells["tien_hd"].Value = "0";
					gr_lke.ActiveRow.Cells["so_hd"].Value = "";
					gr_lke.ActiveRow.Cells["cuoc_cod"].Value = "0";
					gr_lke.ActiveRow.Cells["cuoc_ct"].Value = "0";
					gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = "0";
					gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = "0";
					next_cell(gr_lke, b_so_cot);
				}
				else
				{
					// Thousands separators are removed before parsing, so "1,500,000" becomes
					// 1500000. A decimal or out-of-range value makes int.Parse throw, and the
					// catch shows the COD error.
					int num4 = int.Parse(gr.ActiveRow.Cells[b_cot].Text.Replace(",", ""));
					tinh_cuoc_cod(num4);
					next_cell(gr_lke, b_so_cot);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("Lỗi: COD " + ex.Message);
			}
		}

		private void ktra_bs(UltraGrid gr, string b_cot)
		{
			try
			{
				ten_huyen.Text = "";
				if (b_dv == "")
				{
					DataTable dataTable = se.b_dt_dv.Copy();
					ten_huyen.Text = "";
					int num = dataTable.Rows.Count - 1;
					for (int i = 0; i <= num; i++)
					{
						ten_huyen.Text = ten_huyen.Text + dataTable.Rows[i]["ma"].ToString() + "-" + dataTable.Rows[i]["ten"].ToString() + "; ";
						b_ma_dv = b_ma_dv + "," + dataTable.Rows[i]["ma"].ToString();
					}
					b_dv = ten_huyen.Text;
					b_ma_dv += ",";
				}
				else
				{
					ten_huyen.Text = b_dv;
				}
			}
			catch
			{
				MessageBox.Show("Lỗi: Mã dịch vụ");
			}
		}

		private void ktra_dthu(UltraGrid gr, string b_cot)
		{
			se.se_nsd sEKTRA = se.Fse_KTRA();
			double num = chuyen.OBJ_N(gr.ActiveRow.Cells["cuoc_chinh"].Text.Trim());
			double num2 = chuyen.OBJ_N(gr.ActiveRow.Cells["cuoc_bs"].Text.Trim());
			double phi = chuyen.OBJ_N(gr.ActiveRow.Cells["p_phi"].Text.Trim());
			double num3 = 0.0;
			double num4 = chuyen.OBJ_N(gr.ActiveRow.Cells["tong_cuoc"].Text.Trim());
			double num5 = chuyen.OBJ_N(gr.ActiveRow.Cells["vat"].Text.Trim());
			string text = gr.ActiveRow.Cells["huyen"].Text.Trim();
			double num6 = chuyen.OBJ_N(gr.ActiveRow.Cells["dthu"].Text.Trim());
			double num7 = 0.0;
			double num8 = 0.0;
			// The VAT rate is 10 percent when the entry date converts to a number below the
			// threshold, and 8 percent otherwise.
			if (chuyen.CNG_SO(ngay_nh.Text) < 20230700)
			{
				b_vat = 10.0;
				b_vat_dv = 10.0;
			}
			else
			{
				b_vat = 8.0;
				b_vat_dv = 8.0;
			}
			num8 = b_vat / 100.0;
			try
			{
				// The split is recalculated only when dthu differs from tong_cuoc plus vat by more
				// than 1. Otherwise only dthu_qd is refreshed.
				if (Math.Abs(num6 - (num4 + num5)) > 1.0)
				{
					if (b_vat > 0.0)
					{
						if (chk_vat.Checked)
						{
							if (ma_nt.Text == "VND")
							{
								// Removes VAT from the gross amount. At 8 percent, dthu 108000
								// gives tong_cuoc 108000/10.8*10 = 100000 and vat 8000. Non-VND
								// amounts keep 4 decimals.
								num5 = Math.Round(num6 / (10.0 + num8 * 10.0) * num8 * 10.0, 0, MidpointRounding.AwayFromZero);
								num4 = Math.Round(num6 / (10.0 + num8 * 10.0) * 10.0, 0, MidpointRounding.AwayFromZero);
							}
							else
							{
								num5 = Math.Round(num6 / (10.0 + num8 * 10.0) * num8 * 10.0, 4, MidpointRounding.AwayFromZero);
								num4 = Math.Round(num6 / (10.0 + num8 * 10.0) * 10.0, 4, MidpointRounding.AwayFromZero);
							}
						}
						else
						{
							num5 = 0.0;
							num4 = num6 - num5;
						}
					}
					else
					{
						num4 = num6;
						if (ma_nt.Text == "VND")
						{
							num5 = Math.Round(num6 / (10.0 + num8 * 10.0) * num8 * 10.0, 0, MidpointRounding.AwayFromZero);
						}
						else
						{
							num5 = Math.Round(num6 / (10.0 + num8 * 10.0) * num8 * 10.0, 4, MidpointRounding.AwayFromZero);
						}
					}
					// num7 is the net amount minus the supplementary fee cuoc_bs, which is then
					// reduced by the surcharge on cuoc_bs. num3 stays 0 unless both the "ppnl_dv"
					// and "ppnl_cod" settings return "C".
					num7 = num4 - num2;
					if (sEKTRA.ma_dvi == "710" & tn_qt.Text == "QT")
					{
						P_HOI_PPNL();
					}
					if (lenh.FQL_KTRA("ppnl_dv") == "C")
					{
						if (lenh.FQL_KTRA("ppnl_cod") == "C")
						{
							num3 = Math.Round(num2 * b_phu_phi / 100.0, 0, MidpointRounding.AwayFromZero);
						}
					}
					else
					{
						num3 = 0.0;
					}
					num7 -= num3;
					int num9 = 4;
					if (sEKTRA.ma_dvi == "231")
					{
						num9 = 2;
					}
					if (ma_nt.Text == "VND")
					{
						if (lenh.FQL_KTRA("ppnl_hx") == "C")
						{
							// The main fee is what is left after the b_phu_phi percentage is taken
							// out. For example, net 100000 with cuoc_bs 10000 and b_phu_phi 20,
							// where num3 = 2000, gives num7 88000 and cuoc_chinh 88000/1.2 =
							// 73333.
							num = Math.Round(num7 / (1.0 + b_phu_phi / 100.0), 0, MidpointRounding.AwayFromZero);
						}
						else if (text == "1")
						{
							// When huyen is "1" and "ppnl_hx" is not "C", the divisor gains an
							// extra 0.2 and the result is scaled by 1.2. With b_phu_phi 20,
							// 88000/1.4*1.2 rounds to 75429.
							num = Math.Round(num7 / (1.2 + b_phu_phi / 100.0) * 1.2, 0, MidpointRounding.AwayFromZero);
						}
						else
						{
							num = Math.Round(num7 / (1.0 + b_phu_phi / 100.0), 0, MidpointRounding.AwayFromZero);
						}
					}
					else
					{
						num = Math.Round(num7 / (1.0 + b_phu_phi / 100.0), num9, MidpointRounding.AwayFromZero);
					}
					// p_phi takes the remainder, so cuoc_chinh + p_phi + cuoc_bs equals tong_cuoc.
					// In the first example that is 2000 + 88000 - 73333 = 16667.
					phi = num3 + num7 - num;
					gr.ActiveRow.Cells["p_phi"].Value = phi;
					gr.ActiveRow.Cells["cuoc_chinh"].Value = num;
					gr.ActiveRow.Cells["tong_cuoc"].Value = num4;
					gr.ActiveRow.Cells["vat"].Value = num5;
					// USD revenue is converted with the rate b_tg and rounded to whole units. Any
					// other currency is copied as it is.
					if (ma_nt.Text == "USD")
					{
						gr_lke.ActiveRow.Cells["dthu_qd"].Value = Math.Round(num6 * b_tg, 0, MidpointRounding.AwayFromZero);
					}
					else
					{
						gr_lke.ActiveRow.Cells["dthu_qd"].Value = num6;
					}
				}
				if (ma_nt.Text == "USD")
				{
					gr_lke.ActiveRow.Cells["dthu_qd"].Value = Math.Round(num6 * b_tg, 0, MidpointRounding.AwayFromZero);
				}
				else
				{
					gr_lke.ActiveRow.Cells["dthu_qd"].Value = num6;
				}
				if (b_enter)
				{
					next_cell(gr, b_so_cot);
				}
			}
			catch
			{
				MessageBox.Show("Lỗi: Mã dịch vụ");
			}
		}

		private void ktra_nv_gn(UltraGrid gr, string b_cot)
		{
			se.se_nsd sEKTRA = se.Fse_KTRA();
			string text = chuyen.OBJ_S(gr.ActiveRow.Cells[b_cot].Text.Trim());
			// For unit "640", any non-blank, non-zero code must exist in se.b_dt_cbo, whatever the
			// payment method.
			if (text != "" && text != "0" && sEKTRA.ma_dvi == "640")
			{
				int num = bang.Fi_TIM_ROW(se.b_dt_cbo, "ma", text);
				if (num < 0)
				{
					MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo");
					return;
				}
			}
			try
			{
				ten_huyen.Text = "";
				// pt_tt "T" needs a known staff code, whose name is then shown in the hint. "P"
				// needs a payer code unless the ng_phat column is hidden or b_kieu_cty is one of
				// the two listed values.
				if (gr.ActiveRow.Cells["pt_tt"].Value.ToString() == "T")
				{
					if (text == "")
					{
						MessageBox.Show("Lỗi: Thanh toán tiền-Nhập mã nhân viên nhận");
						return;
					}
					if (text != "")
					{
						int num2 = bang.Fi_TIM_ROW(se.b_dt_cbo, "ma", text);
						if (num2 < 0)
						{
							MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo");
						}
						else
						{
							ten_huyen.Text = se.b_dt_cbo.Rows[num2]["ten"].ToString();
							next_cell(gr_lke, b_so_cot);
						}
					}
				}
				else if (gr.ActiveRow.Cells["pt_tt"].Value.ToString() == "P")
				{
					if (!(b_kieu_cty == "740" || b_kieu_cty == "200"))
					{
						if (gr_lke.DisplayLayout.Bands[0].Columns["ng_phat"].Hidden)
						{
							next_cell(gr_lke, b_so_cot);
							return;
						}
						if (text == "")
						{
							MessageBox.Show("Lỗi: NNTT-Nhập đối tượng thanh toán: D-Đơn vị, Đối tác;K-Khách hàng; ");
							return;
						}
						// The first letter picks the payer type and the rest is the code, so
						// "K123" looks up customer "123". A "D" code is looked up in units first,
						// then in customers.
						string text2 = text.Substring(0, 1);
						string ttkh_MA_KH = text.Substring(1);
						if (text2 == "K")
						{
							int num3 = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", ttkh_MA_KH);
							if (num3 < 0)
							{
								MessageBox.Show("Lỗi:Mã khách hàng chưa khai báo");
							}
							else
							{
								next_cell(gr_lke, b_so_cot);
							}
						}
						else
						{
							if (text2 != "D")
							{
								MessageBox.Show("Lỗi: NNTT-Nhập đối tượng thanh toán: D-đơn vị, Đối tác;K-Khách hàng");
							}
							else
							{
								int num4 = bang.Fi_TIM_ROW(se.b_dt_dvi, "ma", ttkh_MA_KH);
								if (num4 < 0)
								{
									num4 = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", ttkh_MA_KH);
									if (num4 < 0)
									{
										MessageBox.Show("Lỗi:Chưa khai báo đối tượng thu hộ");
									}
									else
									{
										next_cell(gr_lke, b_so_cot);
									}
								}
								else
								{
									next_cell(gr_lke, b_so_cot);
								}
							}
						}
					}
					else
					{
						next_cell(gr_lke, b_so_cot);
					}
				}
				else
				{
					next_cell(gr_lke, b_so_cot);
				}
			}
			catch
			{
				MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo");
			}
		}

		private void ktra_nv_phat(UltraGrid gr, string b_cot)
		{
			se.se_nsd sEKTRA = se.Fse_KTRA();
			try
			{
				string text = chuyen.OBJ_S(gr.ActiveRow.Cells[b_cot].Text.Trim());
				// Only "LP" or "EMS" is accepted as the delivery route.
				if (!(text == "LP") && !(text == "EMS"))
				{
					MessageBox.Show("Lỗi:Chọn tuyến phát EMS hoặc LP");
				}
				else
				{
					next_cell(gr_lke, b_so_cot);
				}
			}
			catch
			{
				MessageBox.Show("Lỗi:Tuyến phát");
			}
		}

		private void P_LKE()
		{
			b_chuyen_hang = "0";
			int ncngay;
			// A date containing "/" is converted from its first 10 characters by CNG_SO. Otherwise
			// the text is taken as ddMMyyyy digits and reordered into a yyyyMMdd number.
			if (ngay_nh.Text.Contains("/"))
			{
				ncngay = chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10));
			}
			else
			{
				ncngay = int.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2));
			}
			object[] array = new object[1]
			{
				ncngay.ToString()
			};
			DataTable dataTable = dbsql.Fds_LKE(array, "CPN_CTU_LKE").Tables[0];
			gr_ctu.DataSource = dataTable;
			int num = gr_ctu.Rows.Count - 1;
			// Vouchers whose ma_tke is not "0" are shown with a cyan background.
			for (int i = 0; i <= num; i++)
			{
				if (gr_ctu.Rows[i].Cells["ma_tke"].Value.ToString() != "0")
				{
					gr_ctu.DisplayLayout.Rows[i].CellAppearance.BackColor = Color.Cyan;
				}
			}
		}

		private void button5_Click(object sender, EventArgs e)
		{
			ctu_moi();
			ten_ctu.ReadOnly = false;
			ten_ctu.Text = "";
			ten_ctu.Focus();
			// After a new voucher is started, the partner list is reset to its first entry and the
			// service table se.b_dt_dv is reloaded from BP_MA_TSC_XEM_CTIET.
			ma_bcuoc.SelectedIndex = 0;
			se.b_dt_dv = dbsql.Fdt_LKE(new object[1]
			{
				1
			}, "BP_MA_TSC_XEM_CTIET");
		}
	}
}
