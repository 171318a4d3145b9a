/*
 * Computes the charge columns of rows in the gr_lke grid and checks a DataTable of those rows
 * before it is accepted. tong_cuoc1 (active row) and tong_cuoc_dong (row by index) read the base,
 * extra and COD charges, add a percentage surcharge from b_phu_phi, pick a VAT rate from the
 * ngay_nh date, and write tong_cuoc, p_phi, vat, dthu and dthu_qd back into the row. ktra_th_bp
 * then walks every cell of the table, checks codes against session tables, fills some columns, and
 * re-checks that those written totals agree within 1. The three methods share the form fields
 * b_phu_phi, b_vat, b_vat_dv, b_tg and b_kieu_cty.
 */
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Data;
using System.Windows.Forms;

namespace QuameFen.Forms.GD
{
	public partial class giao_dich_300_moi : fnhap
	{
		/// <summary>
		/// Any exception while reading or writing cells is caught and only tong_cuoc is blanked, so
		/// the other result cells keep whatever they held before.
		/// </summary>
		private void tong_cuoc1()
		{
			try
			{
				se.se_nsd se_nsd = se.Fse_KTRA();
				double b_cuoc_chinh = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_chinh"].Text);
				double b_cuoc_hx = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_hx"].Text);
				// The base charge net of cuoc_hx; it is used only in the huyen == "1" surcharge
				// branch.
				double b_cuoc_con = b_cuoc_chinh - b_cuoc_hx;
				double b_cuoc_phat = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_phat"].Text);
				double b_cuoc_bs = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_bs"].Text);
				string b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
				string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
				string b_huyen = gr_lke.ActiveRow.Cells["huyen"].Text;
				// COD and cuoc_ct are summed so that, when the ppnl_cod flag is not "C", the
				// surcharge base excludes both.
				double b_cuoc_cod = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_cod"].Text) + chuyen_double(gr_lke.ActiveRow.Cells["cuoc_ct"].Text);
				double b_cuoc = b_cuoc_chinh + b_cuoc_bs;
				double b_phat = b_cuoc_phat;
				double b_pp = 0.0;
				double b_thue = 0.0;
				double b_ts = 0.0;
				string b_kieu_cty = P_HOI_BCUOC(b_ma_kh);
				P_HOI_PPNL();
				// The first matching branch sets the surcharge. The flag, unit 210 with a listed
				// price table, and unit 400 with C1HT all charge the percentage on base plus extra
				// charge, rounded to a whole number with midpoints away from zero. Example: 10,000
				// + 5,000 at 10% gives 1,500. The later branches use only the base charge.
				if (lenh.FQL_KTRA("ppnl_dv") == "C")
				{
					if (lenh.FQL_KTRA("ppnl_cod") == "C")
					{
						b_pp = Math.Round(b_cuoc * b_phu_phi / 100.0, 0, MidpointRounding.AwayFromZero);
					}
					else
					{
						b_pp = Math.Round((b_cuoc - b_cuoc_cod) * b_phu_phi / 100.0, 0, MidpointRounding.AwayFromZero);
					}
				}
				else if (se_nsd.ma_dvi == "210" & (P_HOI_BCUOC(b_ma_kh) == "SSD0017" || P_HOI_BCUOC(b_ma_kh) == "SD2000" || P_HOI_BCUOC(b_ma_kh) == "SD2005" || P_HOI_BCUOC(b_ma_kh) == "SD2010" || P_HOI_BCUOC(b_ma_kh) == "SD2015" || P_HOI_BCUOC(b_ma_kh) == "SD2020" || P_HOI_BCUOC(b_ma_kh) == "SD2025" || P_HOI_BCUOC(b_ma_kh) == "SD0017" || P_HOI_BCUOC(b_ma_kh) == "SD0517" || P_HOI_BCUOC(b_ma_kh) == "SD1017" || P_HOI_BCUOC(b_ma_kh) == "SD1517" || P_HOI_BCUOC(b_ma_kh) == "SD3019ACB" || P_HOI_BCUOC(b_ma_kh) == "SATRAFOOD" || P_HOI_BCUOC(b_ma_kh) == "SD3019."))
				{
					if (lenh.FQL_KTRA("ppnl_cod") == "C")
					{
						b_pp = Math.Round(b_cuoc * b_phu_phi / 100.0, 0, MidpointRounding.AwayFromZero);
					}
					else
					{
						b_pp = Math.Round((b_cuoc - b_cuoc_cod) * b_phu_phi / 100.0, 0, MidpointRounding.AwayFromZero);
					}
				}
				else if (se_nsd.ma_dvi == "400" & P_HOI_BCUOC(b_ma_kh) == "C1HT")
				{
					if (lenh.FQL_KTRA("ppnl_cod") == "C")
					{
						b_pp = Math.Round(b_cuoc * b_phu_phi / 100.0, 0, MidpointRounding.AwayFromZero);
					}
					else
					{
						b_pp = Math.Round((b_cuoc - b_cuoc_cod) * b_phu_phi / 100.0, 0, MidpointRounding.AwayFromZero);
					}
				}
				else if (lenh.FQL_KTRA("ppnl_hx") == "C")
				{
					// Math.Round without a mode rounds midpoints to even, so 12.5 becomes 12 here,
					// while the branches above give 13.
					b_pp = Math.Round(b_cuoc_chinh * b_phu_phi / 100.0);
				}
				else if (b_huyen == "1")
				{
					b_pp = Math.Round(b_cuoc_con * b_phu_phi / 100.0);
				}
				else
				{
					b_pp = Math.Round(b_cuoc_chinh * b_phu_phi / 100.0);
				}
				// Rows whose CNG_SO value of ngay_nh is below 20230700 get 10% VAT and all later
				// ones get 8%. b_vat_dv is set to the same rate.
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
				b_ts = b_vat / 100.0;
				if (ma_nt.Text == "VND")
				{
					if (b_vat > 0.0)
					{
						if (b_vat_dv == 0.0)
						{
							b_thue = Math.Round((b_cuoc_chinh + b_pp) * b_ts, 3, MidpointRounding.AwayFromZero) + Math.Round(b_cuoc_bs / (10.0 + b_ts * 10.0), 3, MidpointRounding.AwayFromZero);
						}
						else
						{
							// With the rate set above, VND VAT is (charge + surcharge) times the
							// rate, kept to 3 decimals. Example: (15,000 + 1,500) × 0.08 = 1,320.
							b_thue = Math.Round((b_cuoc + b_pp) * b_ts, 3, MidpointRounding.AwayFromZero);
						}
					}
					else
					{
						b_thue = Math.Round((b_cuoc + b_pp) / (10.0 + b_ts * 10.0), 3, MidpointRounding.AwayFromZero);
					}
				}
				else
				{
					// For any currency other than VND, the surcharge is recomputed on base plus
					// extra charge to 3 decimals, which replaces the branch result above. VAT is
					// then kept to 4 decimals.
					b_pp = Math.Round(b_cuoc * b_phu_phi / 100.0, 3, MidpointRounding.AwayFromZero);
					if (b_vat > 0.0)
					{
						b_thue = Math.Round((b_cuoc + b_pp) * b_ts, 4, MidpointRounding.AwayFromZero);
					}
					else
					{
						b_thue = Math.Round((b_cuoc + b_pp) / (10.0 + b_ts * 10.0), 3, MidpointRounding.AwayFromZero);
					}
				}
				double b_dthu = b_cuoc + b_pp;
				if (b_vat > 0.0)
				{
					// Revenue is charge plus surcharge plus VAT. Continuing the example, 16,500 +
					// 1,320 = 17,820.
					b_dthu = ((!(b_vat_dv > 0.0)) ? (b_cuoc_chinh + Math.Round(b_cuoc_bs / (10.0 + b_ts * 10.0) * 10.0, 0, MidpointRounding.AwayFromZero) + b_pp + b_thue) : (b_dthu + b_thue));
				}
				// When the VAT box is unchecked, tax is dropped and revenue equals charge plus
				// surcharge.
				if (!chk_vat.Checked)
				{
					if (b_vat == 0.0)
					{
						b_cuoc_chinh = Math.Round(b_cuoc_chinh / 1.1, 0, MidpointRounding.AwayFromZero);
						b_cuoc_bs = Math.Round(b_cuoc_bs / 1.1, 0, MidpointRounding.AwayFromZero);
						b_cuoc = b_cuoc_chinh + b_cuoc_bs;
						b_pp = Math.Round(b_pp / 1.1, 0, MidpointRounding.AwayFromZero);
					}
					b_thue = 0.0;
					b_dthu = b_cuoc + b_pp;
				}
				// tong_cuoc excludes VAT. ktra_th_bp later requires it to match cuoc_chinh +
				// cuoc_bs + p_phi within 1.
				gr_lke.ActiveRow.Cells["tong_cuoc"].Value = b_cuoc + b_pp;
				gr_lke.ActiveRow.Cells["cuoc_phat"].Value = b_phat;
				gr_lke.ActiveRow.Cells["p_phi"].Value = b_pp;
				gr_lke.ActiveRow.Cells["vat"].Value = b_thue;
				gr_lke.ActiveRow.Cells["dthu"].Value = b_dthu;
				// USD revenue is converted with the rate b_tg and rounded to a whole number.
				// Example: 100.5 × 24,000 = 2,412,000. Other currencies copy dthu unchanged.
				if (ma_nt.Text == "USD")
				{
					gr_lke.ActiveRow.Cells["dthu_qd"].Value = Math.Round(b_dthu * b_tg, 0, MidpointRounding.AwayFromZero);
				}
				else
				{
					gr_lke.ActiveRow.Cells["dthu_qd"].Value = b_dthu;
				}
			}
			catch (Exception)
			{
				gr_lke.ActiveRow.Cells["tong_cuoc"].Value = "";
			}
		}

		/// <summary>
		/// Same calculation as tong_cuoc1 but for the row at index b_dong. COD is taken from the
		/// session result table se.ket_qua, matched by so_hieu, rather than from grid cells. The
		/// surcharge has only two cases: the ppnl_dv flag, or the base charge alone.
		/// </summary>
		private void tong_cuoc_dong(int b_dong)
		{
			try
			{
				double b_cuoc_chinh = chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Text);
				double b_cuoc_phat = chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_phat"].Text);
				double b_cuoc_bs = chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_bs"].Text);
				string b_so_hieu = gr_lke.Rows[b_dong].Cells["so_hieu"].Text;
				double b_cuoc_cod = 0.0;
				int b_dong_kq;
				// If the bill is not found, the negative index makes Rows throw. The empty catch
				// then leaves the COD amount at 0, so the surcharge uses the full charge.
				try
				{
					b_dong_kq = bang.Fi_TIM_ROW(se.ket_qua, "so_hieu", b_so_hieu);
					b_cuoc_cod = chuyen.OBJ_N(se.ket_qua.Rows[b_dong_kq]["cuoc_cod"].ToString()) + chuyen.OBJ_N(se.ket_qua.Rows[b_dong_kq]["cuoc_ct"].ToString());
				}
				catch
				{
				}
				double b_cuoc = b_cuoc_chinh + b_cuoc_bs;
				double b_phat = b_cuoc_phat;
				double b_pp = 0.0;
				double b_thue = 0.0;
				double b_ts = 0.0;
				if (lenh.FQL_KTRA("ppnl_dv") == "C")
				{
					if (lenh.FQL_KTRA("ppnl_cod") == "C")
					{
						b_pp = Math.Round(b_cuoc * b_phu_phi / 100.0, 0, MidpointRounding.AwayFromZero);
					}
					else
					{
						b_pp = Math.Round((b_cuoc - b_cuoc_cod) * b_phu_phi / 100.0, 0, MidpointRounding.AwayFromZero);
					}
				}
				else
				{
					b_pp = Math.Round(b_cuoc_chinh * b_phu_phi / 100.0);
				}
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
				b_ts = b_vat / 100.0;
				if (ma_nt.Text == "VND")
				{
					if (b_vat > 0.0)
					{
						if (b_vat_dv == 0.0)
						{
							b_thue = Math.Round((b_cuoc_chinh + b_pp) * b_ts, 3, MidpointRounding.AwayFromZero) + Math.Round(b_cuoc_bs / (10.0 + b_ts * 10.0), 3, MidpointRounding.AwayFromZero);
						}
						else
						{
							b_thue = Math.Round((b_cuoc + b_pp) * b_ts, 3, MidpointRounding.AwayFromZero);
						}
					}
					else
					{
						b_thue = Math.Round((b_cuoc + b_pp) / (10.0 + b_ts * 10.0), 3, MidpointRounding.AwayFromZero);
					}
				}
				else
				{
					b_pp = Math.Round(b_cuoc * b_phu_phi / 100.0, 3, MidpointRounding.AwayFromZero);
					if (b_vat > 0.0)
					{
						b_thue = Math.Round((b_cuoc + b_pp) * b_ts, 4, MidpointRounding.AwayFromZero);
					}
					else
					{
						b_thue = Math.Round((b_cuoc + b_pp) / (10.0 + b_ts * 10.0), 3, MidpointRounding.AwayFromZero);
					}
				}
				double b_dthu = b_cuoc + b_pp;
				if (b_vat > 0.0)
				{
					b_dthu = ((!(b_vat_dv > 0.0)) ? (b_cuoc_chinh + Math.Round(b_cuoc_bs / (10.0 + b_ts * 10.0) * 10.0, 0, MidpointRounding.AwayFromZero) + b_pp + b_thue) : (b_dthu + b_thue));
				}
				if (!chk_vat.Checked)
				{
					if (b_vat == 0.0)
					{
						b_cuoc_chinh = Math.Round(b_cuoc_chinh / 1.1, 0, MidpointRounding.AwayFromZero);
						b_cuoc_bs = Math.Round(b_cuoc_bs / 1.1, 0, MidpointRounding.AwayFromZero);
						b_cuoc = b_cuoc_chinh + b_cuoc_bs;
						b_pp = Math.Round(b_pp / 1.1, 0, MidpointRounding.AwayFromZero);
					}
					b_thue = 0.0;
					b_dthu = b_cuoc + b_pp;
				}
				gr_lke.Rows[b_dong].Cells["tong_cuoc"].Value = b_cuoc + b_pp;
				gr_lke.Rows[b_dong].Cells["cuoc_phat"].Value = b_phat;
				gr_lke.Rows[b_dong].Cells["p_phi"].Value = b_pp;
				gr_lke.Rows[b_dong].Cells["vat"].Value = b_thue;
				gr_lke.Rows[b_dong].Cells["dthu"].Value = b_dthu;
				if (ma_nt.Text == "USD")
				{
					gr_lke.Rows[b_dong].Cells["dthu_qd"].Value = Math.Round(b_dthu * b_tg, 0, MidpointRounding.AwayFromZero);
				}
				else
				{
					gr_lke.Rows[b_dong].Cells["dthu_qd"].Value = b_dthu;
				}
			}
			catch (Exception)
			{
				gr_lke.Rows[b_dong].Cells["tong_cuoc"].Value = "";
			}
		}

		/// <summary>
		/// Parses as double with the current culture, floors, then converts to int. For example,
		/// "7.9" gives 7 and "-2.5" gives -3. Text that cannot be parsed, and values outside the
		/// int range, give 0.
		/// </summary>
		private int chuyen_int(string b_bien)
		{
			int result;
			try
			{
				result = int.Parse(Math.Floor(double.Parse(b_bien)).ToString());
			}
			catch
			{
				result = 0;
			}
			return result;
		}

		/// <summary>
		/// Parses with the current culture. Blank or invalid text yields 0, so an empty charge cell
		/// counts as zero rather than failing the calculation.
		/// </summary>
		private double chuyen_double(string b_bien)
		{
			double result;
			try
			{
				result = double.Parse(b_bien);
			}
			catch
			{
				result = 0.0;
			}
			return result;
		}

		/// <summary>
		/// Returns 1 when every row passes and 0 at the first failing cell, after showing a
		/// message. Failures activate gr_lke.Rows[i].Cells[j], so the table's row and column order
		/// must match the grid. The table is changed in place: ma_dvi and ma_dvi_htai are filled
		/// and blank cells become "0".
		/// </summary>
		private int ktra_th_bp(ref DataTable b_dt)
		{
			se.se_nsd se_nsd = se.Fse_KTRA();
			string ma_dvi = se_nsd.ma_dvi;
			// The customer list is loaded into the session before any lookups if it is still
			// empty.
			if (se.b_dt_ma_kh.Rows.Count == 0)
			{
				kenh.CHUAN_BI_SO_LIEU_SESSION();
			}
			int b_dong_cuoi = b_dt.Rows.Count - 1;
			int i = 0;
			while (i <= b_dong_cuoi)
			{
				int b_cot_cuoi = b_dt.Columns.Count - 1;
				int j = 0;
				while (j <= b_cot_cuoi)
				{
					string columnName = b_dt.Columns[j].ColumnName;
					string b_gtri = b_dt.Rows[i][j].ToString();
					string b_tam = "";
					double b_tong;
					string b_pt_tt;
					double b_tong_vat;
					switch (columnName)
					{
					case "ma_kh":
					{
						string b_co = "K";
						// Exact, case-sensitive match of the raw cell value against the trimmed
						// code of each customer.
						for (int n = 0; n < se.b_dt_ma_kh.Rows.Count; n++)
						{
							if (b_gtri == se.b_dt_ma_kh.Rows[n]["ma"].ToString().Trim())
							{
								b_co = "C";
								break;
							}
						}
						if (b_co == "K")
						{
							MessageBox.Show("Mã khách hàng không hợp lệ");
							gr_lke.Rows[i].Cells[j].Activate();
							return 0;
						}
						break;
					}
					case "bang_cuoc":
						// A price table of "0" means no delivery route was chosen. It is allowed
						// only when the khai_thac flag is "C".
						if (b_gtri == "0" && lenh.FQL_KTRA("khai_thac") != "C")
						{
							MessageBox.Show("Lỗi: chưa chọn tuyến phát: Lỗi");
							gr_lke.Rows[i].Cells[j].Activate();
							return 0;
						}
						break;
					case "kluong":
						// Zero weight is rejected except for units 631, 160 and 720.
						if (chuyen.OBJ_N(b_gtri) == 0.0 && se_nsd.ma_dvi != "631" && se_nsd.ma_dvi != "160" && se_nsd.ma_dvi != "720")
						{
							MessageBox.Show("Khối lượng không hợp lệ");
							gr_lke.Rows[i].Cells[j].Activate();
							return 0;
						}
						break;
					case "tinh":
						if ((b_tam = chuyen.OBJ_S(b_gtri)) == "" || b_tam == "0")
						{
							MessageBox.Show("Nơi đến không hợp lệ STT: " + gr_lke.Rows[i].Cells["stt"].Value.ToString());
							gr_lke.Rows[i].Cells[j].Activate();
							return 0;
						}
						break;
					case "quan_huyen":
					{
						string b_huyen = chuyen.OBJ_S(b_gtri);
						string b_tinh = gr_lke.Rows[i].Cells["tinh"].Value.ToString();
						// The district is checked against the province in the same grid row.
						// ktra_huyen_tinh reports failure with the string "false".
						if (ktra_huyen_tinh(b_tinh, b_huyen) == "false")
						{
							MessageBox.Show("Huyện không hợp lệ STT: " + gr_lke.Rows[i].Cells["stt"].Value.ToString());
							gr_lke.Rows[i].Cells[j].Activate();
							return 0;
						}
						break;
					}
					case "huyen":
						// Only "0" or "1" is accepted. tong_cuoc1 treats "1" as the case that uses
						// the base charge net of cuoc_hx.
						if ((b_tam = chuyen.OBJ_S(b_gtri)) != "0" && b_tam != "1")
						{
							MessageBox.Show("Huyện không hợp lệ STT: " + gr_lke.Rows[i].Cells["stt"].Value.ToString());
							gr_lke.Rows[i].Cells[j].Activate();
							return 0;
						}
						break;
					case "stt":
						b_tam = chuyen.OBJ_S(b_gtri);
						try
						{
							int.Parse(b_tam);
						}
						catch
						{
							MessageBox.Show("STT không hợp lệ -STT: " + gr_lke.Rows[i].Cells["stt"].Value.ToString());
							gr_lke.Rows[i].Cells[j].Activate();
							return 0;
						}
						break;
					// These columns are overwritten regardless of content, with the user's unit
					// and the sending-province text.
					case "ma_dvi":
						b_dt.Rows[i][j] = ma_dvi;
						break;
					case "ma_dvi_htai":
						b_dt.Rows[i][j] = tinh_gui.Text;
						break;
					case "tong_cuoc":
						// Unit 250 skips the missing-charge check for the five listed customer
						// codes.
						if (se_nsd.ma_dvi == "250" && (gr_lke.Rows[i].Cells["ma_kh"].Text == "TTHY" || gr_lke.Rows[i].Cells["ma_kh"].Text == "TTCM" || gr_lke.Rows[i].Cells["ma_kh"].Text == "TTHCM" || gr_lke.Rows[i].Cells["ma_kh"].Text == "TTBG" || gr_lke.Rows[i].Cells["ma_kh"].Text == "TTBN"))
						{
							break;
						}
						// An empty or zero total is rejected unless b_kieu_cty is 740 or 200.
						// PrevCell then moves focus one cell back from the activated cell.
						if ((b_gtri == "" || b_gtri == "0") && b_kieu_cty != "740" && b_kieu_cty != "200")
						{
							MessageBox.Show("Lỗi: Chưa nhập cước " + i + " " + gr_lke.Rows[i].Cells["tinh"].Text);
							gr_lke.Rows[i].Cells[j].Activate();
							gr_lke.PerformAction(UltraGridAction.PrevCell);
							return 0;
						}
						break;
					case "ng_nhan":
						// What is required here depends on the payment mode pt_tt. "T" needs a
						// staff code, upper-cased and found in b_dt_cbo. "P" needs a prefixed
						// payer code. "C" is checked only for unit 640 when a code is given.
						if ((b_pt_tt = b_dt.Rows[i]["pt_tt"].ToString()) == "T")
						{
							if (b_gtri == "")
							{
								MessageBox.Show("Lỗi: Thanh toán tiền-Nhập mã nhân viên nhận");
								gr_lke.Rows[i].Cells[j].Activate();
								return 0;
							}
							if (bang.Fi_TIM_ROW(se.b_dt_cbo, "ma", b_gtri.ToUpper()) < 0)
							{
								MessageBox.Show("Lỗi:Thanh toán tiền- Mã nhân viên chưa khai báo");
								return 0;
							}
						}
						else if (b_pt_tt == "P")
						{
							if (b_kieu_cty != "740" && b_kieu_cty != "200" && !(ma_dvi == "610"))
							{
								if (b_gtri != "" && b_gtri != "0")
								{
									string value = b_gtri;
									// The first character selects the table and the rest is the
									// code. For example, "K123" is looked up as customer "123",
									// while "D123" may match a unit or a customer. Any other
									// prefix is rejected.
									string b_loai = value.Substring(0, 1);
									string b_ma = value.Substring(1);
									if (b_loai == "K")
									{
										if (bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b_ma) < 0)
										{
											MessageBox.Show("Lỗi:Mã khách hàng chưa khai báo");
											return 0;
										}
									}
									else if (b_loai == "D")
									{
										if (bang.Fi_TIM_ROW(se.b_dt_dvi, "ma", b_ma) < 0 && bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b_ma) < 0)
										{
											MessageBox.Show("Lỗi:Đối tượng thu hộ chưa khai báo");
											return 0;
										}
									}
									else
									{
										MessageBox.Show("Lỗi: NNTT-Nhập đối tượng thanh toán: D-đơn vị, Đối tác;K-Khách hàng  STT:" + gr_lke.Rows[i].Cells["stt"].Value.ToString());
										return 0;
									}
								}
								else
								{
									MessageBox.Show("Lỗi: NNTT-Nhập đối tượng thanh toán: D-đơn vị, Đối tác;K-Khách hàng");
									return 0;
								}
							}
						}
						else if (b_pt_tt.ToUpper() == "C" && b_gtri.Trim() != "" && b_gtri.Trim() != "0" && se_nsd.ma_dvi == "640" && bang.Fi_TIM_ROW(se.b_dt_cbo, "ma", b_gtri.ToUpper()) < 0)
						{
							MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo");
							gr_lke.Rows[i].Cells[j].Activate();
							gr_lke.PerformAction(UltraGridAction.PrevCell);
							return 0;
						}
						break;
					case "ma_tinh":
						// A province code exactly three characters long is rejected.
						if (b_dt.Rows[i]["ma_tinh"].ToString().Length == 3)
						{
							MessageBox.Show("Mã tỉnh không hợp lệ");
							return 0;
						}
						break;
					}
					// Runs for every cell after the column-specific checks, so empty or DBNull
					// values become "0" before the totals below are read.
					if (b_dt.Rows[i][j].ToString() == "" || b_dt.Rows[i][j] == null)
					{
						b_dt.Rows[i][j] = "0";
					}
					// The sum checks sit inside the column loop, so they run again for each cell
					// of the row. The first mismatch stops the scan whatever column is current.
					// Example: 15,000 + 0 + 1,500 = 16,500 matches a total of 16,500 but fails
					// against 16,502.
					b_tong = chuyen.OBJ_N(b_dt.Rows[i]["cuoc_chinh"]) + chuyen.OBJ_N(b_dt.Rows[i]["cuoc_bs"]) + chuyen.OBJ_N(b_dt.Rows[i]["p_phi"]);
					b_tong = Math.Round(b_tong, 4);
					if (Math.Abs(b_tong - chuyen.OBJ_N(b_dt.Rows[i]["tong_cuoc"])) > 1.0 && se_nsd.ma_dvi != "631")
					{
						MessageBox.Show("Lỗi không đồng bộ cước bill " + b_dt.Rows[i]["so_hieu"].ToString());
						gr_lke.Rows[i].Activate();
						return 0;
					}
					b_tong_vat = b_tong + chuyen.OBJ_N(b_dt.Rows[i]["vat"]);
					// In VND, revenue must equal total plus VAT within 1, for example 16,500 +
					// 1,320 = 17,820. Units 610, 590, 591 and 631 are exempt.
					if (!(ma_dvi == "610") && !(ma_dvi == "590") && !(ma_dvi == "591") && !(ma_dvi == "631") && Math.Abs(b_tong_vat - chuyen.OBJ_N(b_dt.Rows[i]["dthu"])) > 1.0 && ma_nt.Text == "VND")
					{
						MessageBox.Show("Lỗi không đồng bộ cước bill " + b_dt.Rows[i]["so_hieu"].ToString());
						gr_lke.Rows[i].Activate();
						return 0;
					}
					// In VND, the converted revenue must equal revenue within 1, which matches the
					// way tong_cuoc1 copies dthu for non-USD rows.
					if (Math.Abs(chuyen.OBJ_N(b_dt.Rows[i]["dthu_qd"]) - chuyen.OBJ_N(b_dt.Rows[i]["dthu"])) > 1.0 && ma_nt.Text == "VND" && se_nsd.ma_dvi != "631")
					{
						MessageBox.Show("Lỗi không đồng bộ cước bill " + b_dt.Rows[i]["so_hieu"].ToString());
						gr_lke.Rows[i].Activate();
						return 0;
					}
					j++;
				}
				i++;
			}
			return 1;
		}
	}
}
