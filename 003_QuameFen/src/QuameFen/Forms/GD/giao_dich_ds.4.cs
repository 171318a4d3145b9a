/*
 * Computes charges for parcel rows in the gr_lke grid. The cuoc_bs methods price the add-on
 * services listed in a row's vung_sau cell. Codes already priced in se.dv_gt are summed and
 * dropped from that list, and the remaining codes go to the CPN_GTRI_CUOC_DV_1 lookup through
 * P_CUOC_DV; the add-on and partner totals land in cuoc_bs and cuoc_phat_bs. The tong_cuoc methods
 * then read cuoc_chinh and cuoc_bs back from the same row to work out the fuel surcharge, VAT,
 * revenue and converted revenue, so the add-on step must run first for current figures. ActiveRow
 * methods act on the selected row and the _dong methods on a row index, sharing form fields such
 * as b_dt_dv_cd, b_phu_phi, b_vat, b_vat_dv and b_tg.
 */
using Cthuvien;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Data;
using System.Drawing.Printing;
using System.IO.Ports;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace QuameFen.Forms.GD
{
	public partial class giao_dich_ds : fnhap
	{
		#region base
		/// <summary>
		/// Finds the row of se.b_dt_ma_kh whose ma equals the customer code and returns its ten_tat
		/// column as text.
		/// </summary>
		private string P_HOI_TEN_TAT(string b_ma_kh)
		{
			return se.b_dt_ma_kh.Rows[bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b_ma_kh)]["ten_tat"].ToString();
		}
		/// <summary>
		/// Tính cước bưu cục
		/// </summary>
		private DataTable P_CUOC_CHINH(int b_kieu, string b_ma_kh, string b_ma_dtac, string b_loai_bp, string b_kl, string b_tinh, int b_huyen, int b_qte, string b_gui_tu, int b_ngay_ht)
		{
			object[] a = { b_kieu, b_ma_kh, b_ma_dtac, b_loai_bp, b_kl, b_tinh, b_huyen, b_qte, b_gui_tu, b_ngay_ht };
			DataTable b = new DataTable();
			try
			{
				{ b = dbsql.Fdt_LKE(a, "CPN_GTRI_CUOC_CHINH_1"); }
			}
			catch (Exception v)
			{
				// A failed lookup shows its message and returns the empty table created above,
				// with no rows or columns.
				MessageBox.Show(v.Message);
			}
			return b;
		}
		/// <summary>
		/// Returns an empty table when the service list is blank. If the lookup throws, it returns
		/// a one-column table named loi holding the message, and callers detect this by checking
		/// for exactly one column.
		/// </summary>
		private DataTable P_CUOC_DV(int b_kieu, string b_ma_kh, string b_ma_dtac, string b_dv, string b_kl, string b_tinh, int b_huyen, int b_qte, string b_kgia, string b_cchinh, string b_noi_gui, int b_ngay_ht)
		{
			object[] a = { 2, b_ma_kh, b_ma_dtac, b_dv, b_kl, b_tinh, b_huyen, b_qte, b_kgia, b_cchinh, b_noi_gui };
			DataTable b = new DataTable();
			se.se_nsd v = se.Fse_KTRA();
			try
			{
				{ if (b_dv.Trim() != "") { b = dbsql.Fdt_LKE(a, "CPN_GTRI_CUOC_DV_1"); } }
			}
			catch (Exception v1) { b.Columns.Add("loi"); b.Rows.Add(); b.Rows[0][0] = v1.Message; }
			return b;
		}
		#endregion

		#region tính bưu phí đi + bưu phí về
		/// <summary>
		/// bưu phí đi + bưu phí về
		/// </summary>
		private void cuoc_bs1()
		{
			// Prices add-on services and COD for the active row, writes the totals into cuoc_bs
			// and cuoc_phat_bs, and refreshes that parcel's rows in b_dt_dv_cd. Any uncaught error
			// sets cuoc_bs to 0.
			try
			{

				#region tính cước dịch vụ
				{ se.se_nsd v = se.Fse_KTRA();
					#region gọi
					double b = 0, c = 0, d = 0, e = 0;
					DataTable dtSource = new DataTable();
					string b_dv_ct = gr_lke.ActiveRow.Cells["vung_sau"].Text;
					string b_so_hieu_lke = gr_lke.ActiveRow.Cells["so_hieu"].Text;
					try
					{
						// Services already priced in se.dv_gt for this parcel number are summed (e
						// for charge, d for partner charge) and their codes removed so they are
						// not sent to the lookup. Example: vung_sau "A,B,C" with B in dv_gt
						// becomes "A,,C", then "A,C". If the list ends up empty, Substring throws
						// and the empty catch keeps the empty list.
						if (se.dv_gt.Rows.Count > 0)
						{
							for (int i = 0; i < se.dv_gt.Rows.Count; i++)
							{
								if (se.dv_gt.Rows[i]["so_hieu"].ToString() == b_so_hieu_lke)
								{

									e += chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc"].ToString());
									b_dv_ct = Regex.Replace(b_dv_ct, se.dv_gt.Rows[i]["ma"].ToString(), "");
									d += chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc_dtac"].ToString());
								}
							}
							b_dv_ct = Regex.Replace(b_dv_ct, ",,", ",");
							if (b_dv_ct.Substring(0, 1) == ",") b_dv_ct = b_dv_ct.Substring(1);
						}

					}
					catch (Exception) { }
					if (b_dv_ct.Trim() != "")
					{
						string b_ma_bc = "";
						try { b_ma_bc = ma_bcuoc.SelectedValue.ToString(); }
						catch { }

						try { if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0") { b_ma_bc = ""; } }
						catch { }
						// Thousands separators are stripped so the weight reaches the lookup as a
						// plain number.
						string b_kluong = gr_lke.ActiveRow.Cells["kluong"].Text.Replace(",", "");
						string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
						if (v.ma_dvi == "190")
						{
							b_ma_kh = P_HOI_MA_kh(b_ma_kh);
						}
						string b_quoc_te1 = gr_lke.ActiveRow.Cells["tinh"].Text;
						int b_quoc_te2 = 0;
						// The lookup gets 1 in one flag when huyen is "1", and 1 in another when
						// the currency is not VND.
						if (gr_lke.ActiveRow.Cells["huyen"].Text == "1") b_quoc_te2 = 1;
						int b_quoc_te3 = 0;
						string b_dv_vs = b_dv_ct;
						if (ma_nt.Text != "VND") b_quoc_te3 = 1;

						b_loi_dv = "";
						string b_tinh_gui = tinh_gui.Text;
						int b_ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
						#region tính dịch vụ kèm theo
						try
						{
							if (b_dv_vs.Trim() != "")
							{
								string b_cuoc_chinh = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Replace(",", "");
								dtSource = P_CUOC_DV(2, b_ma_kh, b_ma_bc, b_dv_vs, b_kluong, b_quoc_te1, b_quoc_te2, b_quoc_te3, "0", b_cuoc_chinh, b_tinh_gui, b_ngay_ht);
								// A single column means P_CUOC_DV caught an error. Unit 220 skips
								// the message and continues with zero lookup charges; other units
								// show it and return, leaving cuoc_bs as it was.
								if (dtSource.Columns.Count == 1)
								{
									if (v.ma_dvi == "220") { }

									else
									{
										MessageBox.Show(dtSource.Rows[0]["loi"].ToString());
										return;
									}
								}
								else
								{
									b = bang.Fn_TIM_TONG(dtSource, "cuoc");
									c = bang.Fn_TIM_TONG(dtSource, "cuoc_dtac");
									// The sums are also kept in b_tem_cuoc_dv and
									// b_tem_cuoc_dv_dtac. Each returned row is tagged with the
									// parcel number and kgia 0, so it can be found again in
									// b_dt_dv_cd.
									b_tem_cuoc_dv = b;
									b_tem_cuoc_dv_dtac = c;
									bang.P_THEM_COL(ref dtSource, "so_hieu", b_so_hieu_lke);
									bang.P_THEM_COL(ref dtSource, "kgia", "0");
								}
							}
						}
						catch (Exception ex) { MessageBox.Show(ex.Message); b_loi_dv = "loi"; return; }
						try
						{
							// Replaces this parcel's earlier rows in b_dt_dv_cd with the new ones;
							// if that fails, the table is rebuilt from this parcel's rows alone.
							bang.P_BO_HANG(ref b_dt_dv_cd, "so_hieu", b_so_hieu_lke);
							bang.P_THEM_HANG(ref b_dt_dv_cd, dtSource);
						}
						catch { b_dt_dv_cd = dtSource.Copy(); }
						#endregion tính dịch vụ kèm theo
					}
					else b = 0;

					tinh_cuoc_cod_tem();
					// cuoc_bs is the lookup charge plus COD plus the charges already in se.dv_gt,
					// and cuoc_phat_bs is the partner counterpart. When no codes remain to price,
					// c stays 0, so only COD and preset partner charges count.
					b += b_tem_cuoc_cod + e;
					c += b_tem_cuoc_cod_dtac + d;
					gr_lke.ActiveRow.Cells["cuoc_bs"].Value = b;
					gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = c;
					#endregion gọi
				}
				#endregion tính cước dịch vụ
			}
			catch (Exception) { gr_lke.ActiveRow.Cells["cuoc_bs"].Value = 0; }
		}
		/// <summary>
		/// Tính cước dịch vụ
		/// </summary>
		private void cuoc_bs_temp()
		{
			// Prices the active row's remaining add-on services the same way as cuoc_bs1, but only
			// sets b_tem_cuoc_dv and b_tem_cuoc_dv_dtac. It writes no grid cells, adds no COD and
			// leaves b_dt_dv_cd alone.
			se.se_nsd v = se.Fse_KTRA();
			// Reset first so an early return or an error leaves both totals at 0.
			b_tem_cuoc_dv = 0;
			b_tem_cuoc_dv_dtac = 0;
			try
			{
				#region tính cước dịch vụ
				{ 
					#region gọi
					double b = 0, c = 0, d = 0, e = 0;
					DataTable dtSource = new DataTable();
					string b_dv_ct = gr_lke.ActiveRow.Cells["vung_sau"].Text;
					string b_so_hieu_lke = gr_lke.ActiveRow.Cells["so_hieu"].Text;
					try
					{
						if (se.dv_gt.Rows.Count > 0)
						{
							for (int i = 0; i < se.dv_gt.Rows.Count; i++)
							{
								if (se.dv_gt.Rows[i]["so_hieu"].ToString() == b_so_hieu_lke)
								{

									e += chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc"].ToString());
									b_dv_ct = Regex.Replace(b_dv_ct, se.dv_gt.Rows[i]["ma"].ToString(), "");
									c += chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc_dtac"].ToString());
								}
							}
							b_dv_ct = Regex.Replace(b_dv_ct, ",,", ",");
							if (b_dv_ct.Substring(0, 1) == ",") b_dv_ct = b_dv_ct.Substring(1);
						}
					}
					catch (Exception) { }
					if (b_dv_ct.Trim() != "")
					{
						string b_ma_bc = "";
						try { b_ma_bc = ma_bcuoc.SelectedValue.ToString(); }
						catch { }

						try { if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0") { b_ma_bc = ""; } }
						catch { }
						string b_kluong = gr_lke.ActiveRow.Cells["kluong"].Text.Replace(",", "");
						string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
						if (v.ma_dvi == "190")
						{
							b_ma_kh = P_HOI_MA_kh(b_ma_kh);
						}
						string b_quoc_te1 = gr_lke.ActiveRow.Cells["tinh"].Text;
						string b_cuoc_chinh = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Replace(",", "");
						int b_quoc_te2 = 0;
						if (gr_lke.ActiveRow.Cells["huyen"].Text == "1") b_quoc_te2 = 1;
						int b_quoc_te3 = 0;
						string b_dv_vs = b_dv_ct;
						if (ma_nt.Text != "VND") b_quoc_te3 = 1;
						b_loi_dv = "";
						string b_tinh_gui = tinh_gui.Text;
						int b_ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
						#region tính dịch vụ kèm theo
						try
						{
							if (b_dv_vs.Trim() != "")
							{
								dtSource = P_CUOC_DV(2, b_ma_kh, b_ma_bc, b_dv_vs, b_kluong, b_quoc_te1, b_quoc_te2, b_quoc_te3, "0", b_cuoc_chinh, b_tinh_gui, b_ngay_ht);
								// Unlike cuoc_bs1, an error table is reported here for every unit.
								if (dtSource.Columns.Count == 1)
								{
									MessageBox.Show(dtSource.Rows[0]["loi"].ToString());
									return;
								}
								else
								{
									b = bang.Fn_TIM_TONG(dtSource, "cuoc");
									c = bang.Fn_TIM_TONG(dtSource, "cuoc_dtac");
									b_tem_cuoc_dv = b;
									b_tem_cuoc_dv_dtac = c;
								}
							}
						}
						catch (Exception ex) { MessageBox.Show(ex.Message); b_loi_dv = "loi"; return; }
						#endregion tính dịch vụ kèm theo
					}
					else b = 0;
					#endregion gọi
				}
				#endregion tính cước dịch vụ
			}
			catch (Exception) { b_tem_cuoc_dv = 0; b_tem_cuoc_dv_dtac = 0; }
		}

		/// <summary>
		/// bưu phí đi + bưu phí về
		/// </summary>
		private void cuoc_bs_dong(int b_dong)
		{
			// Row-index version of cuoc_bs1 for a row that need not be active. COD charges come
			// from se.ket_qua rather than tinh_cuoc_cod_tem, and there is no khai_thac check or
			// unit 190 customer mapping.
			try
			{

				#region tính cước dịch vụ
				{ 
					#region gọi
					double b = 0, c = 0, d = 0, e = 0, f = 0, g = 0;
					DataTable dtSource = new DataTable();
					string b_dv_ct = gr_lke.Rows[b_dong].Cells["vung_sau"].Text;
					string b_so_hieu_lke = gr_lke.Rows[b_dong].Cells["so_hieu"].Text;
					// When the list holds COD, the COD and collection charges (c, partner e) are
					// taken from this parcel's se.ket_qua row, and COD is removed from the list so
					// the lookup does not price it.
					if (b_dv_ct.Contains("COD"))
					{
						int viTri = bang.Fi_TIM_ROW(se.ket_qua, "so_hieu", b_so_hieu_lke);
						c = chuyen.OBJ_N(se.ket_qua.Rows[viTri]["cuoc_cod"]) + chuyen.OBJ_N(se.ket_qua.Rows[viTri]["cuoc_ct"]);
						e = chuyen.OBJ_N(se.ket_qua.Rows[viTri]["cuoc_cod_dtac"]) + chuyen.OBJ_N(se.ket_qua.Rows[viTri]["cuoc_ct_dtac"]);
						b_dv_ct = b_dv_ct.Replace("COD", "");
						b_dv_ct = b_dv_ct.Replace(",,", ",");

					}
					try
					{
						if (se.dv_gt.Rows.Count > 0)
						{
							for (int i = 0; i < se.dv_gt.Rows.Count; i++)
							{
								if (se.dv_gt.Rows[i]["so_hieu"].ToString() == b_so_hieu_lke)
								{

									f += chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc"].ToString());
									b_dv_ct = Regex.Replace(b_dv_ct, se.dv_gt.Rows[i]["ma"].ToString(), "");
									g += chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc_dtac"].ToString());
								}
							}
							b_dv_ct = Regex.Replace(b_dv_ct, ",,", ",");
							if (b_dv_ct.Substring(0, 1) == ",") b_dv_ct = b_dv_ct.Substring(1);
						}

					}
					catch (Exception) { }
					if (b_dv_ct.Trim() != "")
					{
						string b_ma_bc = "";
						try { b_ma_bc = ma_bcuoc.SelectedValue.ToString(); }
						catch { }
						string b_kluong = gr_lke.Rows[b_dong].Cells["kluong"].Text.Replace(",", "");
						string b_ma_kh = gr_lke.Rows[b_dong].Cells["ma_kh"].Text;
						string b_quoc_te1 = gr_lke.Rows[b_dong].Cells["tinh"].Text;
						int b_quoc_te2 = 0;
						if (gr_lke.Rows[b_dong].Cells["huyen"].Text == "1") b_quoc_te2 = 1;
						int b_quoc_te3 = 0;
						string b_dv_vs = b_dv_ct;
						if (ma_nt.Text != "VND") b_quoc_te3 = 1;

						b_loi_dv = "";
						string b_tinh_gui = tinh_gui.Text;
						int b_ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
						#region tính dịch vụ kèm theo
						try
						{
							if (b_dv_vs.Trim() != "")
							{
								// The main charge is sent as "0" here, where cuoc_bs1 sends the
								// row's cuoc_chinh.
								dtSource = P_CUOC_DV(2, b_ma_kh, b_ma_bc, b_dv_vs, b_kluong, b_quoc_te1, b_quoc_te2, b_quoc_te3, "0", "0", b_tinh_gui, b_ngay_ht);
								if (dtSource.Columns.Count == 1)
								{
									MessageBox.Show(dtSource.Rows[0]["loi"].ToString());
									return;
								}
								else
								{
									b = bang.Fn_TIM_TONG(dtSource, "cuoc");
									d = bang.Fn_TIM_TONG(dtSource, "cuoc_dtac");
									bang.P_THEM_COL(ref dtSource, "so_hieu", b_so_hieu_lke);
									bang.P_THEM_COL(ref dtSource, "kgia", "0");
								}
							}
						}
						catch (Exception ex) { MessageBox.Show(ex.Message); b_loi_dv = "loi"; return; }
						try
						{
							bang.P_BO_HANG(ref b_dt_dv_cd, "so_hieu", b_so_hieu_lke);
							bang.P_THEM_HANG(ref b_dt_dv_cd, dtSource);
						}
						catch { b_dt_dv_cd = dtSource.Copy(); }
						#endregion tính dịch vụ kèm theo
					}
					else b = 0;

					// cuoc_bs is the lookup charge plus COD from se.ket_qua plus se.dv_gt charges;
					// cuoc_phat_bs is the partner counterpart.
					b += c + f;
					d += e + g;
					gr_lke.Rows[b_dong].Cells["cuoc_bs"].Value = b;
					gr_lke.Rows[b_dong].Cells["cuoc_phat_bs"].Value = d;
					#endregion gọi
				}
				#endregion tính cước dịch vụ
			}
			catch (Exception) { gr_lke.Rows[b_dong].Cells["cuoc_bs"].Value = 0; }
		}
		#endregion tính bưu phí đi + bưu phí về
		#region tính tong tien

		/// <summary>
		/// Fills the active row's total, fuel surcharge (p_phi), VAT, revenue (dthu) and converted
		/// revenue (dthu_qd) from cuoc_chinh and cuoc_bs. On error, tong_cuoc is blanked.
		/// </summary>
		private void tong_cuoc1()
		{
			try
			{

				double b = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_chinh"].Text);
				double c = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_hx"].Text);
				double d = b - c;
				double e = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_phat"].Text);
				double f = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_bs"].Text);
				string b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
				string b_vung = gr_lke.ActiveRow.Cells["huyen"].Text;

				double g;
				// COD plus collection charges, left out of the surcharge base when ppnl_cod is not
				// C.
				double tongTretem = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_cod"].Text) + chuyen_double(gr_lke.ActiveRow.Cells["cuoc_ct"].Text);
				double b_CUOC = b + f;
				double cuoc_mua_hang = e;
				double b_dvu35 = 0;
				double b_thue = 0;
				// P_HOI_PPNL is called before b_phu_phi is used below as a percentage.
				P_HOI_PPNL();
				// With ppnl_dv C, the surcharge base is main plus add-on charge (minus COD when
				// ppnl_cod is not C), rounded half away from zero. Otherwise the base is the main
				// charge only, or main minus cuoc_hx for huyen "1" unless ppnl_hx is C, using
				// Math.Round's default to-even rounding. Example: main 100000, cuoc_hx 20000, rate
				// 20, huyen "1" gives 16000.
				if (lenh.FQL_KTRA("ppnl_dv") == "C")
				{
					if (lenh.FQL_KTRA("ppnl_cod") == "C")
					{
						b_dvu35 = Math.Round((b_CUOC) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
					}
					else
						b_dvu35 = Math.Round((b_CUOC - tongTretem) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
				}
				else
				{					
					if (lenh.FQL_KTRA("ppnl_hx") == "C")
					{
						b_dvu35 = Math.Round((b * b_phu_phi) / 100);
					}
					else
					{
						if (b_vung == "1")
						{
							b_dvu35 = Math.Round(((d) * b_phu_phi) / 100);
						}
						else
							b_dvu35 = Math.Round((b * b_phu_phi) / 100);
					}
				}

				// In VND with b_vat > 0, 10% is added on top. If b_vat_dv is 0, the add-on charge
				// counts as VAT-inclusive and only its 1/11 share is taxed. Example: main 100000,
				// add-on 11000 and surcharge 20000 give 12000 + 1000 = 13000. With b_vat 0, the
				// tax is the 1/11 share already inside the gross total.
				if (ma_nt.Text == "VND")
				{
					if (b_vat > 0)
					{
						if (b_vat_dv == 0)
							b_thue = Math.Round((b + b_dvu35) / 10, 0, MidpointRounding.AwayFromZero) + Math.Round(f / 11, 0, MidpointRounding.AwayFromZero);
						else
							b_thue = Math.Round((b_CUOC + b_dvu35) / 10, 0, MidpointRounding.AwayFromZero);
					}
					else
					{
						b_thue = Math.Round((b_CUOC + b_dvu35) / 11, 0, MidpointRounding.AwayFromZero);
					}
				}
				else
				{
					// Foreign currency ignores the surcharge options: the surcharge is taken on
					// main plus add-on and kept to 2 decimals, and the tax to 4 or 2 decimals.
					b_dvu35 = Math.Round((b_CUOC) * b_phu_phi / 100, 2, MidpointRounding.AwayFromZero);
					if (b_vat > 0)
					{
						b_thue = Math.Round((b_CUOC + b_dvu35) / 10, 4, MidpointRounding.AwayFromZero);
					}
					else b_thue = Math.Round((b_CUOC + b_dvu35) / 11, 2, MidpointRounding.AwayFromZero);
				}
				g = b_CUOC + b_dvu35;
				// Revenue adds tax only when VAT is charged on top, and with b_vat_dv 0 the add-on
				// enters net of its VAT. Same example: 100000 + 10000 + 20000 + 13000 = 143000.
				// With b_vat 0 the tax is already inside, so revenue is the charge plus the
				// surcharge.
				if (b_vat > 0)
				{
					if (b_vat_dv > 0)
						g += b_thue;
					else
						g = b + Math.Round(f / 11 * 10, 0, MidpointRounding.AwayFromZero) + b_dvu35 + b_thue;
				}
				// With the VAT box cleared, tax is zeroed. If b_vat is also 0, the amounts are
				// taken net by dividing by 1.1, so 110000 becomes 100000.
				if (!chk_vat.Checked)
				{
					if (b_vat == 0)//không chịu vat
					{
						b = Math.Round(b / 1.1, 0, MidpointRounding.AwayFromZero);
						f = Math.Round(f / 1.1, 0, MidpointRounding.AwayFromZero);
						b_CUOC = b + f;
						b_dvu35 = Math.Round(b_dvu35 / 1.1, 0, MidpointRounding.AwayFromZero);
					}
					b_thue = 0;
					g = b_CUOC + b_dvu35;
				}
				// tong_cuoc leaves out VAT, and cuoc_phat is written back unchanged.
				gr_lke.ActiveRow.Cells["tong_cuoc"].Value = b_CUOC + b_dvu35;
				gr_lke.ActiveRow.Cells["cuoc_phat"].Value = cuoc_mua_hang;
				gr_lke.ActiveRow.Cells["p_phi"].Value = b_dvu35;
				gr_lke.ActiveRow.Cells["vat"].Value = b_thue;
				gr_lke.ActiveRow.Cells["dthu"].Value = g;
				// Only USD is converted at b_tg, rounded to a whole number; any other currency,
				// VND included, copies revenue as is.
				if (ma_nt.Text == "USD")
				{
					gr_lke.ActiveRow.Cells["dthu_qd"].Value = Math.Round(g * b_tg, 0, MidpointRounding.AwayFromZero);
				}
				else
				{
					gr_lke.ActiveRow.Cells["dthu_qd"].Value = g;
				}
			}
			catch (Exception) { gr_lke.ActiveRow.Cells["tong_cuoc"].Value = ""; }

		}

		/// <summary>
		/// Row-index version of tong_cuoc1. COD charges come from se.ket_qua and count as 0 if that
		/// lookup throws. P_HOI_PPNL is not called, so b_phu_phi keeps its current value, and
		/// outside the ppnl_dv option the surcharge is always on the main charge only.
		/// </summary>
		private void tong_cuoc_dong(int b_dong)
		{
			try
			{

				double b = chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Text);
				double e = chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_phat"].Text);
				double f = chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_bs"].Text);
				string b_so_hieu = gr_lke.Rows[b_dong].Cells["so_hieu"].Text;
				double g = 0;
				try
				{
					int viTri = bang.Fi_TIM_ROW(se.ket_qua, "so_hieu", b_so_hieu);
					g = chuyen.OBJ_N(se.ket_qua.Rows[viTri]["cuoc_cod"].ToString()) + chuyen.OBJ_N(se.ket_qua.Rows[viTri]["cuoc_ct"].ToString());
				}
				catch { }
				double h = b + f;
				double cuoc_mua_hang = e;
				double b_dvu35 = 0;
				double b_thue = 0, i;
				if (lenh.FQL_KTRA("ppnl_dv") == "C")
				{
					if (lenh.FQL_KTRA("ppnl_cod") == "C")
					{
						b_dvu35 = Math.Round((h) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
					}
					else
						b_dvu35 = Math.Round((h - g) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
				}
				else b_dvu35 = Math.Round((b * b_phu_phi) / 100);



				if (ma_nt.Text == "VND")
				{
					if (b_vat > 0)
					{
						if (b_vat_dv == 0)
							b_thue = Math.Round((b + b_dvu35) / 10, 0, MidpointRounding.AwayFromZero) + Math.Round(f / 11, 0, MidpointRounding.AwayFromZero);
						else
							b_thue = Math.Round((h + b_dvu35) / 10, 0, MidpointRounding.AwayFromZero);
					}
					else
					{
						b_thue = Math.Round((h + b_dvu35) / 11, 0, MidpointRounding.AwayFromZero);
					}
				}
				else
				{
					b_dvu35 = Math.Round((h) * b_phu_phi / 100, 2, MidpointRounding.AwayFromZero);
					if (b_vat > 0)
					{
						b_thue = Math.Round((h + b_dvu35) / 10, 4, MidpointRounding.AwayFromZero);
					}
					else b_thue = Math.Round((h + b_dvu35) / 11, 2, MidpointRounding.AwayFromZero);
				}
				i = h + b_dvu35;
				if (b_vat > 0)
				{
					if (b_vat_dv > 0)
						i += b_thue;
					else
						i = b + Math.Round(f / 11 * 10, 0, MidpointRounding.AwayFromZero) + b_dvu35 + b_thue;
				}
				if (!chk_vat.Checked)
				{
					if (b_vat == 0)//không chịu vat
					{
						b = Math.Round(b / 1.1, 0, MidpointRounding.AwayFromZero);
						f = Math.Round(f / 1.1, 0, MidpointRounding.AwayFromZero);
						h = b + f;
						b_dvu35 = Math.Round(b_dvu35 / 1.1, 0, MidpointRounding.AwayFromZero);
					}
					b_thue = 0;
					i = h + b_dvu35;
				}
				gr_lke.Rows[b_dong].Cells["tong_cuoc"].Value = h + b_dvu35;
				gr_lke.Rows[b_dong].Cells["cuoc_phat"].Value = cuoc_mua_hang;
				gr_lke.Rows[b_dong].Cells["p_phi"].Value = b_dvu35;
				gr_lke.Rows[b_dong].Cells["vat"].Value = b_thue;
				gr_lke.Rows[b_dong].Cells["dthu"].Value = i;
				if (ma_nt.Text == "USD")
				{
					gr_lke.Rows[b_dong].Cells["dthu_qd"].Value = Math.Round(i * b_tg, 0, MidpointRounding.AwayFromZero);
				}
				else
				{
					gr_lke.Rows[b_dong].Cells["dthu_qd"].Value = i;
				}
			}
			catch (Exception) { gr_lke.Rows[b_dong].Cells["tong_cuoc"].Value = ""; }

		}

		/// <summary>
		/// Parses as double, floors and converts to int, so "12.7" gives 12 and "-1.5" gives -2.
		/// Blank, unparsable or out-of-int-range text gives 0.
		/// </summary>
		private int chuyen_int(string b_bien)
		{
			int b;
			try
			{
				b = int.Parse(Math.Floor(double.Parse(b_bien)).ToString());
			}
			catch { b = 0; }
			return b;
		}
		/// <summary>
		/// Parses with the current culture. Blank or unparsable text gives 0, so a bad cell counts
		/// as no charge instead of stopping the calculation.
		/// </summary>
		private double chuyen_double(string b_bien)
		{
			double b;
			try
			{
				b = double.Parse(b_bien);
			}
			catch { b = 0; }
			return b;
		}
		#endregion tính tong tien


	}
}
