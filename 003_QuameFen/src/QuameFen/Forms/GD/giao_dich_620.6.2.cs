/*
 * Checks and saves a batch of shipment rows typed into the grid gr_lke as one document. The save
 * button copies the grid into a DataTable and cleans up the weight text. It checks the tariff
 * code, builds XML for the extra-price and piece tables, and, for status "D", runs ktra_th_bp over
 * every cell. It then sends everything to a database routine picked by the session unit code, and
 * clears and reloads the list only if that call succeeds. Both methods share form state
 * (b_so_id_ctu, b_so_id_sdbs, b_kieu_cty, b_cuoc_qt_vnd) and session tables held on se.
 */
using System;
using System.Windows.Forms;
using Cthuvien;
using System.Data;
using Infragistics.Win.UltraWinGrid;

namespace QuameFen.Forms.GD
{
	public partial class giao_dich_620 : fnhap
	{
		/// <summary>
		/// Checks b_dt cell by cell, row by row and column by column, and also rewrites some cells.
		/// It returns 0 at the first failure after showing a message and focusing gr_lke at the
		/// same row and column index, so b_dt's layout must match the grid's. It returns 1 only
		/// when every cell passes.
		/// </summary>
		int ktra_th_bp(ref DataTable b_dt)
		{
			se.se_nsd v_kt = se.Fse_KTRA();
			string v_ma_dvi = v_kt.ma_dvi;

			// The customer check below scans se.b_dt_ma_kh, so that table is loaded here if it is
			// empty; if it is still empty afterwards, every ma_kh fails.
			if (se.b_dt_ma_kh.Rows.Count == 0)
			{
				kenh.CHUAN_BI_SO_LIEU_SESSION();
			}

			for (int so_r = 0; so_r < b_dt.Rows.Count; so_r++)
			{
				for (int so_c = 0; so_c < b_dt.Columns.Count; so_c++)
				{
					string v_ten_cot = b_dt.Columns[so_c].ColumnName;
					string v_gia_tri = b_dt.Rows[so_r][so_c].ToString();


					switch (v_ten_cot)
					{
						// The raw cell value is compared with the trimmed "ma", so a code with
						// surrounding spaces is rejected.
						case "ma_kh":
							string v_ktra_kh = "K";
							int vi = 0;
							while (vi < se.b_dt_ma_kh.Rows.Count)
							{
								if (v_gia_tri == se.b_dt_ma_kh.Rows[vi]["ma"].ToString().Trim())
								{
									v_ktra_kh = "C";
									break;
								}
								vi++;
							}

							if (v_ktra_kh == "K")
							{
								MessageBox.Show("Mã khách hàng không hợp lệ");
								gr_lke.Rows[so_r].Cells[so_c].Activate();
								return 0;
							}

							break;

						// A tariff of "0" is allowed only when lenh.FQL_KTRA("khai_thac") returns
						// "C".
						case "bang_cuoc":
							if (v_gia_tri == "0")
							{
								if (lenh.FQL_KTRA("khai_thac") != "C")
								{
									MessageBox.Show("Lỗi: chưa chọn tuyến phát: Lỗi");
									gr_lke.Rows[so_r].Cells[so_c].Activate();
									return 0;
								}
							}
							break;

						// Zero weight is accepted only for units 631, 160 and 720.
						case "kluong":
							double v_kluong = chuyen.OBJ_N(v_gia_tri);
							if (v_kluong == 0)
							{
								if (v_kt.ma_dvi == "631" || v_kt.ma_dvi == "160" || v_kt.ma_dvi == "720")
								{
								}
								else
								{
									MessageBox.Show("Khối lượng không hợp lệ");
									gr_lke.Rows[so_r].Cells[so_c].Activate();
									return 0;
								}
							}
							break;
						// An empty or "0" destination fails, and the message quotes the row's stt
						// from the grid.
						case "tinh":
							string v_tinh = chuyen.OBJ_S(v_gia_tri);
							if ((v_tinh == "") || (v_tinh == "0"))
							{
								MessageBox.Show("Nơi đến không hợp lệ STT: " + gr_lke.Rows[so_r].Cells["stt"].Value.ToString());
								gr_lke.Rows[so_r].Cells[so_c].Activate();
								return 0;
							}
							else
								break;

						// Only the exact values "0" and "1" pass.
						case "huyen":
							string v_huyen = chuyen.OBJ_S(v_gia_tri);
							if ((v_huyen != "0") && (v_huyen != "1"))
							{
								MessageBox.Show("Huyện không hợp lệ STT: " + gr_lke.Rows[so_r].Cells["stt"].Value.ToString());
								gr_lke.Rows[so_r].Cells[so_c].Activate();
								return 0;
							}
							break;
						// stt must parse as an int: "12" passes, while "12a" fails. An empty stt
						// also fails, because blanks become "0" only after this switch.
						case "stt":
							string v_stt = chuyen.OBJ_S(v_gia_tri);
							try
							{
								int vt = int.Parse(v_stt);
							}
							catch
							{
								MessageBox.Show("STT không hợp lệ -STT: " + gr_lke.Rows[so_r].Cells["stt"].Value.ToString());
								gr_lke.Rows[so_r].Cells[so_c].Activate();
								return 0;
							}
							break;
						// These two columns are not checked; they are overwritten with the session
						// unit and the tinh_gui text.
						case "ma_dvi":
							b_dt.Rows[so_r][so_c] = v_ma_dvi;

							break;
						case "ma_dvi_htai":
							b_dt.Rows[so_r][so_c] = tinh_gui.Text;
							break;
						// A missing total is skipped for unit 250 with the listed customer codes,
						// and for b_kieu_cty 740 or 200. In all other cases it fails and the grid
						// enters edit mode.
						case "tong_cuoc":

							string v_mkhtong = gr_lke.Rows[so_r].Cells["ma_kh"].Text;

							if (v_kt.ma_dvi == "250" && (v_mkhtong == "TTHY" || v_mkhtong == "TTCM" || v_mkhtong == "TTHCM" || v_mkhtong == "TTBG" || v_mkhtong == "TTBN"))
							{
							}

							else if (v_gia_tri == "" || v_gia_tri == "0")
							{
								if (b_kieu_cty == "740" || b_kieu_cty == "200")
								{
								}
								else
								{
									MessageBox.Show("Lỗi: Chưa nhập cước " + so_r.ToString() + " " + gr_lke.Rows[so_r].Cells["tinh"].Text);
									gr_lke.Rows[so_r].Cells[so_c].Activate();
									gr_lke.PerformAction(UltraGridAction.EnterEditMode);
									return 0;
								}
							}

							break;

						// The rule depends on pt_tt in the same row. "T" needs a non-empty code
						// found (upper-cased) in se.b_dt_cbo, "P" is not checked, and "C" is
						// checked only for unit 640 when the value is non-blank and not "0".
						case "ng_nhan":
							string v_ppt = b_dt.Rows[so_r]["pt_tt"].ToString();
							if (v_ppt == "T")
							{
								if (v_gia_tri == "")
								{
									MessageBox.Show("Lỗi: Thanh toán tiền-Nhập mã nhân viên nhận");
									gr_lke.Rows[so_r].Cells[so_c].Activate();
									return 0;
								}

								int v_ktra = bang.Fi_TIM_ROW(se.b_dt_cbo, "ma", v_gia_tri.ToUpper());
								if (v_ktra < 0)
								{
									MessageBox.Show("Lỗi:Thanh toán tiền- Mã nhân viên chưa khai báo");
									return 0;
								}
							}
							else if (v_ppt == "P")
							{

							}
							else if (v_ppt.ToUpper() == "C")
							{
								if (v_gia_tri.Trim() != "" & v_gia_tri.Trim() != "0")
								{
									if (v_kt.ma_dvi == "640")
									{
										int v_ktra = bang.Fi_TIM_ROW(se.b_dt_cbo, "ma", v_gia_tri.ToUpper());
										if (v_ktra < 0)
										{
											MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo");
											gr_lke.Rows[so_r].Cells[so_c].Activate();
											gr_lke.PerformAction(UltraGridAction.EnterEditMode);
											return 0;
										}
									}
								}
							}

							break;

						case "ng_phat":
							break;

						// A code exactly three characters long is rejected.
						case "ma_tinh":
							string v_mat = b_dt.Rows[so_r]["ma_tinh"].ToString();
							if (v_mat.Length == 3)
							{
								MessageBox.Show("Mã tỉnh không hợp lệ");
								return 0;
							}
							break;
					}
					// After the switch, empty cells become "0", so the sums below and the server
					// see "0" rather than blanks.
					if (b_dt.Rows[so_r][so_c].ToString() == "" || b_dt.Rows[so_r][so_c] == null)
					{
						b_dt.Rows[so_r][so_c] = "0";
					}

					// Runs once per cell, not once per row, and needs the columns cuoc_chinh,
					// cuoc_bs, p_phi and tong_cuoc; a missing column throws to the caller.
					// Example: 100 + 20 + 5 = 125 against a tong_cuoc of 123 differs by 2 and
					// fails, while 124.5 passes. Only a sum larger than the stored total is
					// caught.
					double v_d = chuyen.OBJ_N(b_dt.Rows[so_r]["cuoc_chinh"]) + chuyen.OBJ_N(b_dt.Rows[so_r]["cuoc_bs"]) + chuyen.OBJ_N(b_dt.Rows[so_r]["p_phi"]);
					v_d = Math.Round(v_d, 4);

					if (v_d - chuyen.OBJ_N(b_dt.Rows[so_r]["tong_cuoc"]) > 1)
					{
						if (v_kt.ma_dvi != "631")
						{
							MessageBox.Show("Lỗi không đồng bộ cước bill " + b_dt.Rows[so_r]["so_hieu"].ToString());
							gr_lke.Rows[so_r].Activate();
							return 0;
						}
					}

					// Adds vat and compares the result with dthu, only in VND and not for units
					// 610, 590, 591 and 631.
					double vv_d = v_d + chuyen.OBJ_N(b_dt.Rows[so_r]["vat"]);
					if (v_kt.ma_dvi == "610" || v_kt.ma_dvi == "590" || v_kt.ma_dvi == "591" || v_kt.ma_dvi == "631")
					{ }
					else
					{
						if (vv_d - chuyen.OBJ_N(b_dt.Rows[so_r]["dthu"]) > 1 && ma_nt.Text == "VND")
						{
							MessageBox.Show("Lỗi không đồng bộ cước bill " + b_dt.Rows[so_r]["so_hieu"].ToString());
							gr_lke.Rows[so_r].Activate();
							return 0;
						}
					}

					// In VND, dthu_qd may exceed dthu by at most 1, except for unit 631.
					if (chuyen.OBJ_N(b_dt.Rows[so_r]["dthu_qd"]) - chuyen.OBJ_N(b_dt.Rows[so_r]["dthu"]) > 1 && ma_nt.Text == "VND")
					{
						if (v_kt.ma_dvi != "631")
						{
							MessageBox.Show("Lỗi không đồng bộ cước bill " + b_dt.Rows[so_r]["so_hieu"].ToString());
							gr_lke.Rows[so_r].Activate();
							return 0;
						}
					}
				}
			}
			return 1;
		}

		/// <summary>
		/// Returns early on each failed check. The server call happens only when the validation
		/// result is 1, and the screen is reset only after that call completes without an
		/// exception.
		/// </summary>
		private void button2_Click(object sender, EventArgs e)
		{
			if (b_file_bstt == 1)
			{
				MessageBox.Show("Bổ sung thông tin bấm nút Lưu BSTT"); return;
			}


			// Any id shorter than 20 characters counts as "0", which later turns off the partner
			// check and sets vdvi_u to "0".
			if (b_so_id_sdbs.Length < 20) b_so_id_sdbs = "0";


			se.se_nsd v_kt = se.Fse_KTRA();
			// "D" runs full validation; "T" ("Treo") only fills in defaults.
			string v_tt = "D";
			if (trang_thai.Text == "Treo") v_tt = "T";

			// Kiểm tra chung
			if (ten_ctu.Text.ToString().Trim() == "")
			{
				MessageBox.Show("Nhập tên chứng từ");
				ten_ctu.Focus(); return;
			}

			// Lưu chứng từ

			DataTable b_dt_ctu = grid2.Fdt_GRID_BANG(gr_lke);

			// Only unit 190 rewrites each customer code through P_HOI_MA_kh.
			if (v_kt.ma_dvi == "190")
			{
				for (int rs = 0; rs < b_dt_ctu.Rows.Count; rs++)
				{
					b_dt_ctu.Rows[rs]["ma_kh"] = P_HOI_MA_kh(b_dt_ctu.Rows[rs]["ma_kh"].ToString());
				}
			}
			for (int r = 0; r < b_dt_ctu.Rows.Count; r++)
			{
				// Removes commas and then ".0…" runs, longest first. Example: "1,500.000" becomes
				// "1500.000", then the ".000" step gives "1500"; "2.000000" becomes "2".
				b_dt_ctu.Rows[r]["kluong_qd"] = b_dt_ctu.Rows[r]["kluong_qd"].ToString().Replace(",", "").Replace(".000000", "");
				b_dt_ctu.Rows[r]["kluong_qd"] = b_dt_ctu.Rows[r]["kluong_qd"].ToString().Replace(",", "").Replace(".00000", "");
				b_dt_ctu.Rows[r]["kluong_qd"] = b_dt_ctu.Rows[r]["kluong_qd"].ToString().Replace(",", "").Replace(".0000", "");
				b_dt_ctu.Rows[r]["kluong_qd"] = b_dt_ctu.Rows[r]["kluong_qd"].ToString().Replace(",", "").Replace(".000", "");
				b_dt_ctu.Rows[r]["kluong_qd"] = b_dt_ctu.Rows[r]["kluong_qd"].ToString().Replace(",", "").Replace(".00", "");
				b_dt_ctu.Rows[r]["kluong_qd"] = b_dt_ctu.Rows[r]["kluong_qd"].ToString().Replace(",", "").Replace(".0", "");

				b_dt_ctu.Rows[r]["kluong"] = b_dt_ctu.Rows[r]["kluong"].ToString().Replace(",", "").Replace(".000000", "");
				b_dt_ctu.Rows[r]["kluong"] = b_dt_ctu.Rows[r]["kluong"].ToString().Replace(",", "").Replace(".00000", "");
				b_dt_ctu.Rows[r]["kluong"] = b_dt_ctu.Rows[r]["kluong"].ToString().Replace(",", "").Replace(".0000", "");
				b_dt_ctu.Rows[r]["kluong"] = b_dt_ctu.Rows[r]["kluong"].ToString().Replace(",", "").Replace(".000", "");
				b_dt_ctu.Rows[r]["kluong"] = b_dt_ctu.Rows[r]["kluong"].ToString().Replace(",", "").Replace(".00", "");
				b_dt_ctu.Rows[r]["kluong"] = b_dt_ctu.Rows[r]["kluong"].ToString().Replace(",", "").Replace(".0", "");

				b_dt_ctu.Rows[r]["ma_dvi_htai"] = tinh_gui.Text;
				b_dt_ctu.Rows[r]["vung_sau"] = b_dt_ctu.Rows[r]["vung_sau"].ToString().Replace(" ", "").Replace(" ", "");
			}

			// Kiểm tra bill trùng
			if (!chk_bill_td.Checked)
			{
				bang.P_DON(ref b_dt_ctu, "so_hieu");
			}

			// Kiểm tra gói cước dịch vụ khai thác, đặt bằng phím M
			string v_tnd;
			v_tnd = "";
			// Any exception in this block, such as an empty ma_bcuoc selection, is swallowed;
			// v_tnd stays "" and the partner check is skipped.
			try
			{
				if (lenh.FQL_KTRA("khai_thac") != "C")
				{
					v_tnd = ma_bcuoc.SelectedValue.ToString();

					if (v_tt == "D")
					{
						bang.P_DON(ref b_dt_ctu, "bang_cuoc");
					}
					// With status "D" and no sdbs id, every row's bang_cuoc must equal the
					// selected ma_bcuoc value. A bad stt only shows a message here; it is rejected
					// later by ktra_th_bp.
					if (v_tt == "D" & b_so_id_sdbs == "0")
					{
						for (int r = 0; r < b_dt_ctu.Rows.Count; r++)
						{
							if (b_dt_ctu.Rows[r]["bang_cuoc"].ToString() != v_tnd)
							{
								MessageBox.Show("Bill " + b_dt_ctu.Rows[r]["so_hieu"].ToString() + " khác đối tác");
								gr_lke.Rows[r].Cells["so_hieu"].Activate();
								return;
							}
							try
							{
								int v = int.Parse(b_dt_ctu.Rows[r]["stt"].ToString());
							}
							catch
							{
								MessageBox.Show("Bill " + b_dt_ctu.Rows[r]["so_hieu"].ToString() + " Stt không hợp lệ");
							}
						}
					}
				}
			}
			catch { }

			// An toản tải phát ko có cước
			if (b_kieu_cty == "740" || b_kieu_cty == "200" || b_kieu_cty == "650") if (v_tnd == "" || v_tnd == "0") v_tnd = "TUPHAT"; ;
			// The b_kieu_cty fallback just above runs first, so once it sets TUPHAT these unit
			// fallbacks no longer apply.
			if (v_kt.ma_dvi == "530") if (v_tnd == "" || v_tnd == "0") v_tnd = "VIPTP"; ;
			if (v_kt.ma_dvi == "630") if (v_tnd == "" || v_tnd == "0") v_tnd = "ASEAN"; ;

			// If copying se.dv_gt fails, the table gets one blank column and one blank row. Rows
			// from b_dt_dv_cd are appended, column names are lowercased, and the result becomes
			// XML named "kgia".
			DataTable v_dt_thep1 = new DataTable();
			try
			{
				v_dt_thep1 = se.dv_gt.Copy();
			}
			catch
			{
				v_dt_thep1.Columns.Add();
				v_dt_thep1.Rows.Add();
			}
			try
			{
				if (b_dt_dv_cd.Rows.Count > 0) bang.P_THEM_HANG(ref v_dt_thep1, b_dt_dv_cd);
			}
			catch { }
			bang.P_TENCOL_LOW(ref v_dt_thep1);
			v_dt_thep1.TableName = "kgia";
			string v_kgia = bang.bang_xml(v_dt_thep1);

			// The piece table follows the same pattern, with bang.P_BO_HANG run on so_id and any
			// failure ignored.
			DataTable v_dt_sk = new DataTable();
			try
			{
				v_dt_sk = se.b_dt_sk.Copy();
			}
			catch
			{
				v_dt_sk.Columns.Add();
				v_dt_sk.Rows.Add();
			}

			try
			{
				bang.P_BO_HANG(ref v_dt_sk, "so_id", "");
			}
			catch
			{
			}

			bang.P_TENCOL_LOW(ref v_dt_sk);
			v_dt_sk.TableName = "so_kien";
			string v_so_kien = bang.bang_xml(v_dt_sk);

			// Lưu thông tin chuyển hàng

			string v_u_name = "";
			try
			{
				v_u_name = b_dt_ctu.Rows[0]["nsd"].ToString().Trim();
			}
			catch { }
			b_dt_ctu.TableName = "bp";

			b_dt_ctu.Columns.Add("ma_tke", typeof(string));

			bang.P_THEM_COL(ref b_dt_ctu, new string[] { "kgia", "cuoc_kgia", "cuoc_kgia_dtac", "ma_dv" });
			string v_knoi = "";
			try { v_knoi = knoi.SelectedValue.ToString(); }
			catch { }

			// b_cuoc_qt_vnd is "C" for the listed units and "K" for all others, and it decides
			// when tinh is taken from ma_tinh below.
			if ((v_kt.ma_dvi != "680") & (v_kt.ma_dvi != "681") & (v_kt.ma_dvi != "682") & (v_kt.ma_dvi != "683") & (v_kt.ma_dvi != "684") & (v_kt.ma_dvi != "685") & (v_kt.ma_dvi != "686") & (v_kt.ma_dvi != "687") & (v_kt.ma_dvi != "688") & (v_kt.ma_dvi != "689") & (v_kt.ma_dvi != "690") & (v_kt.ma_dvi != "691") & (v_kt.ma_dvi != "270") & (v_kt.ma_dvi != "490") & (v_kt.ma_dvi != "320") & (v_kt.ma_dvi != "550") & (v_kt.ma_dvi != "940") & (v_kt.ma_dvi != "941") & (v_kt.ma_dvi != "410"))
				b_cuoc_qt_vnd = "K";
			else
			{
				b_cuoc_qt_vnd = "C";
			}

			for (int r = 0; r < b_dt_ctu.Rows.Count; r++)
			{
				// VND Ban trong nuoc
				if (ma_nt.Text == "VND" & b_cuoc_qt_vnd == "K")
				{
					b_dt_ctu.Rows[r]["tinh"] = b_dt_ctu.Rows[r]["ma_tinh"].ToString();
				}
				if (tn_qt.Text == "TN" & b_cuoc_qt_vnd == "C")
				{
					b_dt_ctu.Rows[r]["tinh"] = b_dt_ctu.Rows[r]["ma_tinh"].ToString();
				}
				b_dt_ctu.Rows[r]["ma_tke"] = "0";
			}
			bang.P_DOI_VTRI(ref b_dt_ctu, "kluong", "vung_sau");
			bang.P_BO_COT(ref b_dt_ctu, new string[] { "ma_tinh" });
			bang.P_BO_COT(ref b_dt_ctu, new string[] { "kgia", "cuoc_kgia", "cuoc_kgia_dtac", "ma_dv", "knoi" });

			// Checked after the duplicate and tariff steps, which can change the row count.
			if (b_dt_ctu.Rows.Count == 0)
			{ MessageBox.Show("Lỗi: Chưa có bưu phẩm"); return; }
			int v_du_lieu_dung = 0;
			// If ktra_th_bp throws, the error is shown and v_du_lieu_dung stays 0, which cancels
			// the save. Blank tariffs are filled with v_tnd only after validation.
			if (v_tt == "D")
			{
				try
				{
					v_du_lieu_dung = ktra_th_bp(ref b_dt_ctu);
				}
				catch (Exception ex)
				{
					MessageBox.Show("Lỗi:" + ex.Message);
				}

				for (int r = 0; r < b_dt_ctu.Rows.Count; r++)
				{
					if (b_dt_ctu.Rows[r]["bang_cuoc"].ToString() == "" || b_dt_ctu.Rows[r]["bang_cuoc"].ToString() == "0")
					{
						b_dt_ctu.Rows[r]["bang_cuoc"] = v_tnd;
					}
				}

			}
			else if (v_tt == "T")
			{
				// "T" always counts as valid: every blank cell becomes "0", the unit is forced to
				// the session value, and bang_cuoc is forced to v_tnd.
				v_du_lieu_dung = 1;
				for (int r = 0; r < b_dt_ctu.Rows.Count; r++)
				{
					for (int c = 0; c < b_dt_ctu.Columns.Count; c++)
					{
						if (b_dt_ctu.Rows[r][c].ToString() == "") b_dt_ctu.Rows[r][c] = "0";
					}
					b_dt_ctu.Rows[r]["ma_dvi"] = v_kt.ma_dvi;
					b_dt_ctu.Rows[r]["bang_cuoc"] = v_tnd;
				}
			}

			if (v_du_lieu_dung == 0) return;

			string v_chk_ngay = "K";
			// "C" only when chk_ngay is both checked and visible.
			if (chk_ngay.Checked == true & chk_ngay.Visible == true) v_chk_ngay = "C";

			// The column is renamed before the table is turned into XML.
			bang.P_DOI_TENCOL(ref b_dt_ctu, "calralix_xa", "calralix");
			string v_dt = bang.bang_xml(b_dt_ctu);
			// The &#x1F; character reference is removed from the XML before it is sent.
			v_dt = v_dt.Replace("&#x1F;", "");
			int v_ngay = 0;
			// Text with "/" passes its first 10 characters to chuyen.CNG_SO. Otherwise the text is
			// read as ddMMyyyy digits and reordered into an int of the form yyyyMMdd.
			if (ngay_nh.Text.Contains("/")) v_ngay = chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10));
			else
			{
				v_ngay = int.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2));
			}

			int v_tui = 0;
			try
			{
				// A non-numeric bag number becomes 0.
				v_tui = int.Parse(tui_so.Text);
			}
			catch { }
			string v_nt = ma_nt.Text;
			string vdvi_u = "0";
			if (b_so_id_sdbs != "0") vdvi_u = "1";

			// The four arrays differ only in the extra v_so_kien after v_kgia and the trailing
			// v_chk_ngay. Their order must match the parameters of the routine each one is sent
			// to.
			object[] v_pas = new object[] { v_dt, v_kgia, v_ngay, ten_ctu.Text, b_so_id_ctu, v_tui, v_nt, v_tt, vdvi_u, v_knoi, gio_nh.Text };
			object[] v_pas_sk = new object[] { v_dt, v_kgia, v_so_kien, v_ngay, ten_ctu.Text, b_so_id_ctu, v_tui, v_nt, v_tt, vdvi_u, v_knoi, gio_nh.Text };
			object[] v_pas_sqtt = new object[] { v_dt, v_kgia, v_ngay, ten_ctu.Text, b_so_id_ctu, v_tui, v_nt, v_tt, vdvi_u, v_knoi, gio_nh.Text, v_chk_ngay };
			object[] v_pas_skqtt = new object[] { v_dt, v_kgia, v_so_kien, v_ngay, ten_ctu.Text, b_so_id_ctu, v_tui, v_nt, v_tt, vdvi_u, v_knoi, gio_nh.Text, v_chk_ngay };
			try
			{
				// The unit code picks both the routine name and which array is sent.
				if (v_kt.ma_dvi == "210")
				{
					dbsql.P_GOIHAM(v_pas_skqtt, "CPN_GD_BP_LUU_210_1");
				}
				else if ((v_kt.ma_dvi == "540") || (v_kt.ma_dvi == "682") || (v_kt.ma_dvi == "450") || (v_kt.ma_dvi == "631"))
				{
					dbsql.P_GOIHAM(v_pas_sk, "CPN_GD_BP_LUU_SK");
				}
				else if (v_kt.ma_dvi == "150")
				{
					dbsql.P_GOIHAM(v_pas, "CPN_GD_BP_LUU_150");
				}
				else if (v_kt.ma_dvi == "300" || v_kt.ma_dvi == "990" || v_kt.ma_dvi == "991" || v_kt.ma_dvi == "620")
				{
					dbsql.P_GOIHAM(v_pas, "CPN_GD_BP_LUU_300");
				}
				else
					dbsql.P_GOIHAM(v_pas, "CPN_GD_BP_LUU");
				
				
				// For unit 650, each row with the matching customer code is reported through
				// P_LO_TRINH after the save, and the returned string is ignored. An exception here
				// still skips the screen reset below.
				if (v_kt.ma_dvi == "650")
				{
					for (int r = 0; r < b_dt_ctu.Rows.Count; r++)
					{
						if (b_dt_ctu.Rows[r]["ma_kh"].ToString().ToUpper() == "SNAPPY")
						{
							string v_bill = b_dt_ctu.Rows[r]["so_hieu"].ToString();
							string v_soid = b_dt_ctu.Rows[r]["so_id"].ToString();
							string v_trang_thai = "Nhập văn phòng";
							string v_ngay1 = System.DateTime.Now.ToString("dd/MM/yyyy HH:mm");
							string v_buu_cuc = "THN Hà nội";

							string ress = P_LO_TRINH(v_bill, v_trang_thai, "2", v_ngay1, v_buu_cuc, v_soid);
						}
					}
				}

				// Runs only after a successful save: it empties the grid, clears se.b_dt_sk,
				// reloads the list and resets b_so_id_ctu to "0".
				ultraDataSource1.Rows.Clear();
				gr_lke.DataSource = ultraDataSource1;
				se.b_dt_sk = null;
				P_LKE();
				b_so_id_ctu = "0";
				button5.Focus();
			}
			catch (System.Data.SqlClient.SqlException ss)
			{
				MessageBox.Show("loi: " + ss.Message);
			}
			catch (Exception exx)
			{
				MessageBox.Show("loi: " + exx.Message);
			}
		}

		/// <summary>
		/// Creates a new norrodor for each call, passes all six arguments straight through and
		/// returns its string result.
		/// </summary>
		string P_LO_TRINH(string b_so_bill, string b_trang_thai, string b_stt, string b_ngay_ht, string b_buu_cuc, string b_so_id)
		{
			Express.snappy.norrodor snap = new Express.snappy.norrodor();

			string res = snap.snappy_lo_trinh(b_so_bill, b_trang_thai, b_stt, b_ngay_ht, b_buu_cuc, b_so_id);
			return res;
		}
		/// <summary>
		/// Clicking gr_ctu calls CHUYEN_HANG with "0" for both arguments.
		/// </summary>
		private void gr_ctu_Click(object sender, EventArgs e)
		{
			CHUYEN_HANG("0", "0");
		}
	}
}
