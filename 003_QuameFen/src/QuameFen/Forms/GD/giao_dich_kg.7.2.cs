/*
 * Checks and normalizes the rows of a DataTable shown in the gr_lke grid, returning 1 when every
 * row passes and 0 at the first failure. It visits each cell, applies a rule chosen by column
 * name, shows a message box and usually activates the failing grid cell. Customer and staff codes
 * are looked up in session tables on se. Some columns are overwritten in place, blanks become "0",
 * and each row's fee totals are cross-checked. Several rules are skipped for particular unit codes
 * or b_kieu_cty values.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
namespace QuameFen.Forms.GD
{
	public partial class giao_dich_kg : fnhap
	{
		/// <summary>
		/// b_dt is changed in place, and its row index i is used directly as the gr_lke row index
		/// when a cell is activated, so both must list rows in the same order.
		/// </summary>
		private int ktra_th_bp(ref DataTable b_dt)
		{
			se.se_nsd se_nsd2 = se.Fse_KTRA();
			string ma_dvi = se_nsd2.ma_dvi;
			// Fills the session tables when the customer table is empty, so that the code lookups
			// below have data to search.
			if (se.b_dt_ma_kh.Rows.Count == 0)
			{
				kenh.CHUAN_BI_SO_LIEU_SESSION();
			}
			for (int i = 0; i < b_dt.Rows.Count; i++)
			{
				for (int j = 0; j < b_dt.Columns.Count; j++)
				{
					string columnName = b_dt.Columns[j].ColumnName;
					string text = b_dt.Rows[i][j].ToString();
					switch (columnName)
					{
					case "ma_kh":
					{
						// "K" marks not found and becomes "C" on a match; only the table value is
						// trimmed, not the cell text.
						string text10 = "K";
						for (int num = 0; num < se.b_dt_ma_kh.Rows.Count; num++)
						{
							if (text == se.b_dt_ma_kh.Rows[num]["ma"].ToString().Trim())
							{
								text10 = "C";
								break;
							}
						}
						if (text10 == "K")
						{
							MessageBox.Show("Mã khách hàng không hợp lệ");
							((UltraGridBase)gr_lke).Rows[i].Cells[j].Activate();
							return 0;
						}
						break;
					}
					case "bang_cuoc":
						// A rate table of "0" is rejected unless lenh.FQL_KTRA("khai_thac")
						// returns "C".
						if (text == "0" && lenh.FQL_KTRA("khai_thac") != "C")
						{
							MessageBox.Show("Lỗi: chưa chọn tuyến phát: Lỗi");
							((UltraGridBase)gr_lke).Rows[i].Cells[j].Activate();
							return 0;
						}
						break;
					case "kluong":
					{
						// A weight of zero is rejected unless the user's unit is one of the three
						// listed codes.
						double num2 = chuyen.OBJ_N(text);
						if (num2 == 0.0)
						{
							if (se_nsd2.ma_dvi != "631" && se_nsd2.ma_dvi != "160" && se_nsd2.ma_dvi != "720")
							{
								MessageBox.Show("Khối lượng không hợp lệ");
								((UltraGridBase)gr_lke).Rows[i].Cells[j].Activate();
								return 0;
							}
						}
						break;
					}
					case "tinh":
					{
						string text3 = chuyen.OBJ_S(text);
						if (text3 == "" || text3 == "0")
						{
							MessageBox.Show("Nơi đến không hợp lệ STT: " + ((UltraGridBase)gr_lke).Rows[i].Cells["stt"].Value);
							((UltraGridBase)gr_lke).Rows[i].Cells[j].Activate();
							return 0;
						}
						break;
					}
					case "huyen":
					{
						string text4 = chuyen.OBJ_S(text);
						// Only "0" or "1" passes; for example, "2" is rejected.
						if (text4 != "0" & text4 != "1")
						{
							MessageBox.Show("Huyện không hợp lệ STT: " + ((UltraGridBase)gr_lke).Rows[i].Cells["stt"].Value);
							((UltraGridBase)gr_lke).Rows[i].Cells[j].Activate();
							return 0;
						}
						break;
					}
					case "stt":
					{
						string text6 = chuyen.OBJ_S(text);
						try
						{
							// The parsed value is not used; parsing only confirms that stt is an
							// integer, so "1a" throws and is reported.
							int num = int.Parse(text6);
						}
						catch
						{
							MessageBox.Show("STT không hợp lệ -STT: " + ((UltraGridBase)gr_lke).Rows[i].Cells["stt"].Value);
							((UltraGridBase)gr_lke).Rows[i].Cells[j].Activate();
							return 0;
						}
						break;
					}
					case "ma_dvi":
						// Replaces whatever the row held with the logged-in user's unit code.
						b_dt.Rows[i][j] = ma_dvi;
						break;
					case "ma_dvi_htai":
						b_dt.Rows[i][j] = ((Control)tinh_gui).Text;
						break;
					case "ma_tinh":
					{
						string text8 = b_dt.Rows[i]["ma_tinh"].ToString();
						// A three-character code is rejected, and unlike the other checks no cell
						// is activated.
						if (text8.Length == 3)
						{
							MessageBox.Show("Mã tỉnh không hợp lệ");
							return 0;
						}
						break;
					}
					case "tong_cuoc":
					{
						string text12 = ((UltraGridBase)gr_lke).Rows[i].Cells["ma_kh"].Text;
						// For unit 250, the listed customer codes bypass the missing-fee check.
						if (se_nsd2.ma_dvi == "250" && (text12 == "TTHY" || text12 == "TTCM" || text12 == "TTHCM" || text12 == "TTBG" || text12 == "TTBN"))
						{
							break;
						}
						if (text == "" || text == "0")
						{
							if (b_kieu_cty != "740" && b_kieu_cty != "200")
							{
								MessageBox.Show("Lỗi: Chưa nhập cước " + i + " " + ((UltraGridBase)gr_lke).Rows[i].Cells["tinh"].Text);
								((UltraGridBase)gr_lke).Rows[i].Cells[j].Activate();
								gr_lke.PerformAction(UltraGridAction.ExitEditMode);
								return 0;
							}
						}
						break;
					}
					case "ng_nhan":
					{
						// The rule for this column depends on pt_tt in the same row: "T" needs a
						// staff code found in se.b_dt_cbo, "P" needs a prefixed payer code, and
						// "C" checks a staff code only for unit 640.
						string text11 = b_dt.Rows[i]["pt_tt"].ToString();
						if (text11 == "T")
						{
							if (text == "")
							{
								MessageBox.Show("Lỗi: Thanh toán tiền-Nhập mã nhân viên nhận");
								((UltraGridBase)gr_lke).Rows[i].Cells[j].Activate();
								return 0;
							}
							int num6 = bang.Fi_TIM_ROW(se.b_dt_cbo, "ma", text.ToUpper());
							if (num6 < 0)
							{
								MessageBox.Show("Lỗi:Thanh toán tiền- Mã nhân viên chưa khai báo");
								return 0;
							}
						}
						else if (text11 == "P")
						{
							if (b_kieu_cty != "740" && b_kieu_cty != "200" && ma_dvi != "610")
							{
								if (text != "" && text != "0")
								{
									string text13 = text;
									// For "K123", left is "K" and "123" is looked up in the
									// customer table; a "D" prefix searches the unit table first
									// and then the customer table.
									string left = text13.Substring(0, 1);
									string text14 = text13.Substring(1);
									if (left == "K")
									{
										int num7 = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", text14);
										if (num7 < 0)
										{
											MessageBox.Show("Lỗi:Mã khách hàng chưa khai báo");
											return 0;
										}
									}
									else if (left == "D")
									{
										int num8 = bang.Fi_TIM_ROW(se.b_dt_dvi, "ma", text14);
										if (num8 < 0)
										{
											num8 = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", text14);
											if (num8 < 0)
											{
												MessageBox.Show("Lỗi:Đối tượng thu hộ chưa khai báo");
												return 0;
											}
										}
									}
									else
									{
										MessageBox.Show("Lỗi: NNTT-Nhập đối tượng thanh toán: D-đơn vị, Đối tác;K-Khách hàng  STT:" + ((UltraGridBase)gr_lke).Rows[i].Cells["stt"].Value);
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
						else if (text11.ToUpper() == "C" && text.Trim() != "" && text.Trim() != "0" && se_nsd2.ma_dvi == "640")
						{
							int num11 = bang.Fi_TIM_ROW(se.b_dt_cbo, "ma", text.ToUpper());
							if (num11 < 0)
							{
								MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo");
								((UltraGridBase)gr_lke).Rows[i].Cells[j].Activate();
								gr_lke.PerformAction(UltraGridAction.ExitEditMode);
								return 0;
							}
						}
						break;
					}
					}
					// Blanks become "0" after the switch, so columns visited later in the row read
					// zero instead of an empty value.
					if (b_dt.Rows[i][j].ToString() == "" || b_dt.Rows[i][j] == null)
					{
						b_dt.Rows[i][j] = "0";
					}
					// This check runs once for every cell, using the row's values as they stand at
					// that point. Example: cuoc_chinh 100, cuoc_bs 20 and p_phi 5 give 125, which
					// must equal tong_cuoc unless the unit is 631.
					double num13 = chuyen.OBJ_N(b_dt.Rows[i]["cuoc_chinh"]) + chuyen.OBJ_N(b_dt.Rows[i]["cuoc_bs"]) + chuyen.OBJ_N(b_dt.Rows[i]["p_phi"]);
					num13 = Math.Round(num13, 4);
					if (!(num13 == chuyen.OBJ_N(b_dt.Rows[i]["tong_cuoc"])) && se_nsd2.ma_dvi != "631")
					{
						MessageBox.Show("Lỗi không đồng bộ cước bill " + b_dt.Rows[i]["so_hieu"]);
						((UltraGridBase)gr_lke).Rows[i].Activate();
						return 0;
					}
					// Continuing the example, a vat of 12.5 requires dthu to be 137.5 when the
					// currency is VND, except for the four listed units.
					double num15 = num13 + chuyen.OBJ_N(b_dt.Rows[i]["vat"]);
					if (se_nsd2.ma_dvi != "610" && se_nsd2.ma_dvi != "590" && se_nsd2.ma_dvi != "591" && se_nsd2.ma_dvi != "631" && num15 != chuyen.OBJ_N(b_dt.Rows[i]["dthu"]) & ((Control)ma_nt).Text == "VND")
					{
						MessageBox.Show("Lỗi không đồng bộ cước bill " + b_dt.Rows[i]["so_hieu"]);
						((UltraGridBase)gr_lke).Rows[i].Activate();
						return 0;
					}
					// For VND, the converted revenue must equal dthu exactly.
					if (chuyen.OBJ_N(b_dt.Rows[i]["dthu_qd"]) != chuyen.OBJ_N(b_dt.Rows[i]["dthu"]) & ((Control)ma_nt).Text == "VND" && se_nsd2.ma_dvi != "631")
					{
						MessageBox.Show("Lỗi không đồng bộ cước bill " + b_dt.Rows[i]["so_hieu"]);
						((UltraGridBase)gr_lke).Rows[i].Activate();
						return 0;
					}
				}
			}
			// Reached only when no rule has returned 0.
			return 1;
		}
	}
}
