/*
 * Computes the amounts for the rows of grid gr_lke by calling stored procedures through
 * dbsql.Fdt_LKE and writing the results back into the row's cells. cuoc_chinh1 works on the active
 * row and cuoc_chinh_dong on a given row index. Each reads province, customer, weight, district
 * and the bang_cuoc code, calls P_CUOC_CHINH, fills cuoc_chinh, bang_cuoc, cuoc_phat and cuoc_hx,
 * sets b_phu_phi, then hands off to tong_cuoc1 or tong_cuoc_dong. cuoc_bs1 and cuoc_bs_temp price
 * the services listed in vung_sau through P_CUOC_DV, leaving out services already in the shared
 * table Cthuvien.se.dv_gt. Both pass the cuoc_chinh cell to the procedure, so cuoc_chinh must be
 * computed first.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using Cthuvien;

using System.Runtime.InteropServices;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using System.Text.RegularExpressions;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Documents.Excel;
using ClosedXML.Excel;
using Newtonsoft.Json.Linq;

namespace QuameFen.Forms.GD
	{
	public partial class giao_dich_580 :Cthuvien.fnhap
		{
		/// <summary>
		/// Returns early without calling tong_cuoc1 when the huyen value is invalid, when the
		/// currency conflicts with an earlier row, or when any error occurs in the calculation
		/// block.
		/// </summary>
		private void cuoc_chinh1()
			{
			Cthuvien.se.se_nsd b_se = Cthuvien.se.Fse_KTRA();
			#region TRONG NƯỚC
			// TRONG NƯỚC
			string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
			string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
			if (b_se.ma_dvi == "190")
				{
				// For ma_dvi "190" the cell holds a ten_tat value, which P_HOI_MA_kh maps to the
				// ma column; this call is outside any try, so a failed lookup goes to the caller.
				b_ma_kh = P_HOI_MA_kh(b_ma_kh);
				}
			// Removes underscores and commas, so "1,250" becomes "1250".
			string b_kl = gr_lke.ActiveRow.Cells["kluong"].Text.Replace("_", "").Replace(",", "").Trim();
			// When b_kluong_kg is "1" the weight is multiplied by 1000, so "2.5" becomes "2500"; a
			// parse failure here is not caught.
			if (b_kluong_kg == "1")
				{
				b_kl = (double.Parse(b_kl) * 1000).ToString();
				}
			// For ma_dvi "210" the weight may be raised to the total of kluong times so_luong over
			// the rows of Cthuvien.se.b_dt_sk that carry this so_id.
			if (b_se.ma_dvi == "210")
				{
				string b_so_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
				int b_tong_kl = 0;
				DataTable b_dt_sk = null;
				int b_dong_sk = -1;
				try
					{
					// A failed lookup is ignored and leaves b_dong_sk at -1, which leads to the
					// database fallback.
					b_dong_sk = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_sk, "so_id", b_so_id);
					}
				catch
					{
					}
				if (b_dong_sk >= 0)
					{
					b_dt_sk = Cthuvien.bang.Fdt_LOC(Cthuvien.se.b_dt_sk, "so_id", b_so_id);
					}
				else
					{
					// Only so_id values above 100000 are fetched from CPN_SK_XEM; otherwise
					// b_dt_sk stays null.
					if (double.Parse(b_so_id) > 100000)
						{
						try
							{
							object[] dd = { b_so_id };
							b_dt_sk = dbsql.Fdt_LKE(dd, "CPN_SK_XEM");
							}
						catch
							{
							}
						}
					}
				try
					{
					// Replaces this so_id's rows in the shared table with the fetched ones; if
					// that throws, the whole shared table becomes a copy of the fetched rows.
					Cthuvien.bang.P_BO_HANG(ref Cthuvien.se.b_dt_sk, "so_id", b_so_id);
					Cthuvien.bang.P_THEM_HANG(ref Cthuvien.se.b_dt_sk, b_dt_sk);
					}
				catch
					{
					if (b_dt_sk != null)
						{
						Cthuvien.se.b_dt_sk = b_dt_sk.Copy();
						}
					}
				try
					{
					// A parse error stops the loop and keeps the partial sum. Example: rows 300×2
					// and 150×1 give 750, which replaces a b_kl of "500".
					for (int i = 0; i < Cthuvien.se.b_dt_sk.Rows.Count; i++)
						{
						if (Cthuvien.se.b_dt_sk.Rows[i]["so_id"].ToString() == b_so_id)
							{
							b_tong_kl = b_tong_kl + int.Parse(Cthuvien.se.b_dt_sk.Rows[i]["kluong"].ToString()) * int.Parse(Cthuvien.se.b_dt_sk.Rows[i]["so_luong"].ToString());
							}
						}
					}
				catch
					{
					}
				// The total can only raise the weight, never lower it.
				if (b_tong_kl > int.Parse(b_kl))
					{
					b_kl = b_tong_kl.ToString();
					}
				}
			// trong nước qte=0 ,nn qte=1
			int b_qte;
			// b_qte is 1 when the currency is USD or tn_qt is "QT", else 0.
			if (ma_nt.Text == "USD") b_qte = 1; else b_qte = 0;
			if (tn_qt.Text == "QT") b_qte = 1;
			string b_loai_bp = gr_lke.ActiveRow.Cells["loai_bp"].Text;
			// huyen
			int b_huyen = 0;
			try
				{
				b_huyen = Cthuvien.chuyen.OBJ_I(gr_lke.ActiveRow.Cells["huyen"].Text.Trim());
				}
			catch
				{
				// An unparsable huyen stops the calculation and leaves the cells unchanged.
				MessageBox.Show("Lỗi: huyện không hợp lệ");
				return;
				}



			string b_ma_dtac = "";
			// When chk_dtac is checked the code comes from the ma_bcuoc selection, or "0" if
			// reading it throws (for example with nothing selected); otherwise it comes from the
			// row's bang_cuoc cell.
			if (chk_dtac.Checked)
				{
				try
					{
					b_ma_dtac = ma_bcuoc.SelectedValue.ToString();
					}
				catch
					{
					b_ma_dtac = "0";
					}
				}
			else
				{
				b_ma_dtac = gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString();
				}
			try
				{
				// When FQL_KTRA("khai_thac") is "C" and b_so_id_ctu is "0", the code is cleared,
				// and the block below puts the row's own bang_cuoc back if it is neither "0" nor
				// empty.
				if (Cthuvien.lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
					{
					b_ma_dtac = "";
					}
				}
			catch
				{
				}
			if (gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString() != "0" & gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString() != "")
				{
				if (Cthuvien.lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
					{
					b_ma_dtac = gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString();
					}
				}

			// Zeroed first so that a failed calculation leaves 0 in the cell rather than the
			// previous amount.
			gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = 0;
			string b_gui_tu = tinh_gui.Text;
			int b_ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
			try
				{
				DataTable dt = P_CUOC_CHINH(1, b_ma_kh, b_ma_dtac, b_loai_bp, b_kl, b_tinh, b_huyen, b_qte, b_gui_tu, b_ngay_ht);
				// chenh ngoai te
				if (gr_lke.ActiveRow.Index == 0)
					{
					if (dt.Rows[0]["ma_nt"].ToString() == "VND" || dt.Rows[0]["ma_nt"].ToString() == "USD")
						{
						ma_nt.Text = dt.Rows[0]["ma_nt"].ToString();
						}
					if (ma_nt.Text == "") ma_nt.Text = "VND";
					}
				int ma = 0;
				try
					{
					ma = gr_lke.ActiveCell.Row.Index;
					}
				catch
					{
					}
				// For these units the first row sets ma_nt; a later row with a different currency
				// shows a message and returns with cuoc_chinh still 0. A USD result switches six
				// columns to a format with decimal places.
				if (b_se.ma_dvi == "270" || b_se.ma_dvi == "490" || b_se.ma_dvi == "491" || b_se.ma_dvi == "320" || b_se.ma_dvi == "680" || b_se.ma_dvi == "681" || b_se.ma_dvi == "682" || b_se.ma_dvi == "683" || b_se.ma_dvi == "684" || b_se.ma_dvi == "685" || b_se.ma_dvi == "686" || b_se.ma_dvi == "687" || b_se.ma_dvi == "688")
					{
					if (ma == 0)
						{
						ma_nt.Text = dt.Rows[0]["ma_nt"].ToString();
						}
					if (ma > 0)
						{
						if (ma_nt.Text != dt.Rows[0]["ma_nt"].ToString())
							{
							MessageBox.Show("loi: Bill khác loại tiền với bill đã nhập trong chứng từ :loi");
							return;
							}
						}
					if (dt.Rows[0]["ma_nt"].ToString() == "USD")
						{
						string sss = "###.###.###";
						if (b_se.ma_dvi == "231") sss = sss + ".##"; else sss = sss + ".####";
						gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = sss;
						gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = sss;
						gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = sss;
						gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = sss;
						gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = sss;
						gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = sss;
						}
					}
				// When P_HOI_GOM_VAT gives "C", column 0 is divided by 1.1 and rounded, so 110000
				// becomes 100000. The result columns are read as 0 to cuoc_chinh, 1 to cuoc_phat,
				// 2 to b_phu_phi and 4 to cuoc_hx.
				if (P_HOI_GOM_VAT() == "C")
					{
					gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = Math.Round(double.Parse(dt.Rows[0][0].ToString()) / 1.1, 0);
					gr_lke.ActiveRow.Cells["bang_cuoc"].Value = b_ma_dtac;
					gr_lke.ActiveRow.Cells["cuoc_phat"].Value = dt.Rows[0][1].ToString();
					gr_lke.ActiveRow.Cells["cuoc_hx"].Value = dt.Rows[0][4].ToString();
					b_phu_phi = chuyen.OBJ_N(dt.Rows[0][2].ToString());
					}
				else
					{
					gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = dt.Rows[0][0].ToString();
					gr_lke.ActiveRow.Cells["bang_cuoc"].Value = b_ma_dtac;
					gr_lke.ActiveRow.Cells["cuoc_phat"].Value = dt.Rows[0][1].ToString();
					gr_lke.ActiveRow.Cells["cuoc_hx"].Value = dt.Rows[0][4].ToString();
					b_phu_phi = chuyen.OBJ_N(dt.Rows[0][2].ToString());
					}
				b_phu_phi = chuyen.OBJ_N(dt.Rows[0][2].ToString());
				}
			catch (System.Data.SqlClient.SqlException ex)
				{
				MessageBox.Show("loi: " + ex.Message);
				return;
				}
			catch (Exception ex)
				{
				MessageBox.Show("loi: " + ex.Message);
				return;
				}
			#endregion
			// Runs only when the calculation block completed.
			tong_cuoc1();
			}
		/// <summary>
		/// Queries CPN_HOI_GOM_VAT with the active row's raw ma_kh cell. It returns "C" only when
		/// the first cell of the first row is "C"; an empty result or an error (after a message)
		/// gives "K".
		/// </summary>
		private string P_HOI_GOM_VAT()
			{
			string rt = "K";
			string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
			object[] dd = { b_ma_kh };
			DataTable dt = new DataTable();
			try
				{
				dt = dbsql.Fdt_LKE(dd,"CPN_HOI_GOM_VAT");
				if(dt.Rows.Count>0)
					{
					if (dt.Rows[0][0].ToString() == "C")
						{
						rt = "C";
						}
					}
				}
			catch (Exception ex)
				{
				MessageBox.Show(ex.Message);
				}
			return rt;
			}
		/// <summary>
		/// Same as the overload above, but uses the customer code it is given and calls
		/// CPN_HOI_VAT.
		/// </summary>
		private string P_HOI_GOM_VAT(string b_ma_kh)
			{
			string rt = "K";
			object[] dd = { b_ma_kh };
			DataTable dt = new DataTable();
			try
				{
				dt = dbsql.Fdt_LKE(dd, "CPN_HOI_VAT");
				if (dt.Rows.Count > 0)
					{
					if (dt.Rows[0][0].ToString() == "C")
						{
						rt = "C";
						}
					}
				}
			catch (Exception ex)
				{
				MessageBox.Show(ex.Message);
				}
			return rt;
			}
		/// <summary>
		/// Same flow as cuoc_chinh1 for row b_dong, with these differences: no "190" mapping, no
		/// "210" weight adjustment, no QT flag, no currency check and no division by 1.1. The
		/// khai_thac check clears the code whatever b_so_id_ctu is, and nothing puts it back.
		/// </summary>
		private void cuoc_chinh_dong(int b_dong)
			{
			#region TRONG NƯỚC	
			// TRONG NƯỚC
			string b_tinh = gr_lke.Rows[b_dong].Cells["tinh"].Text;
			string b_ma_kh = gr_lke.Rows[b_dong].Cells["ma_kh"].Text;
			string b_kl = gr_lke.Rows[b_dong].Cells["kluong"].Text.Replace("_", "").Replace(",", "").Trim();
			Cthuvien.se.se_nsd b_se = Cthuvien.se.Fse_KTRA();
			if (b_kluong_kg == "1")
				{
				b_kl = (double.Parse(b_kl) * 1000).ToString();
				}
			// trong nước qte=0 ,nn qte=1
			int b_qte;
			if (ma_nt.Text == "USD") b_qte = 1; else b_qte = 0;
			string b_loai_bp = gr_lke.Rows[b_dong].Cells["loai_bp"].Text;
			// huyen
			int b_huyen = 0;
			try
				{
				b_huyen = Cthuvien.chuyen.OBJ_I(gr_lke.Rows[b_dong].Cells["huyen"].Text.Trim());
				}
			catch
				{
				MessageBox.Show("Lỗi: huyện không hợp lệ");
				return;
				}
			string b_ma_dtac = "";
			if (chk_dtac.Checked)
				{
				try
					{
					b_ma_dtac = ma_bcuoc.SelectedValue.ToString();
					}
				catch
					{
					b_ma_dtac = "0";
					}
				}
			else
				{
				b_ma_dtac = gr_lke.Rows[b_dong].Cells["bang_cuoc"].Value.ToString();
				}
			try
				{
				if (Cthuvien.lenh.FQL_KTRA("khai_thac") == "C")
					{
					b_ma_dtac = "";
					}
				}
			catch
				{
				}
			gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Value = 0;
			string b_gui_tu = tinh_gui.Text;
			int b_ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
			try
				{
				DataTable dt = P_CUOC_CHINH(1, b_ma_kh, b_ma_dtac, b_loai_bp, b_kl, b_tinh, b_huyen, b_qte, b_gui_tu, b_ngay_ht);
				gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Value = dt.Rows[0][0].ToString();
				gr_lke.Rows[b_dong].Cells["bang_cuoc"].Value = b_ma_dtac;
				gr_lke.Rows[b_dong].Cells["cuoc_phat"].Value = dt.Rows[0][1].ToString();
				gr_lke.Rows[b_dong].Cells["cuoc_hx"].Value = dt.Rows[0][4].ToString();
				b_phu_phi = chuyen.OBJ_N(dt.Rows[0][2].ToString());
				}
			catch (System.Data.SqlClient.SqlException ex)
				{
				MessageBox.Show("loi: " + ex.Message);
				return;
				}
			catch (Exception ex)
				{
				MessageBox.Show("loi: " + ex.Message);
				return;
				}
			#endregion
			tong_cuoc_dong(b_dong);
			}
		/// <summary>
		/// Looks up the row of session table b_dt_ma_kh that Fi_TIM_ROW finds by ten_tat and
		/// returns its ma; the two helpers below map ma to mabc and ma to ten_tat in the same way.
		/// </summary>
		private string P_HOI_MA_kh(string b_ten_tat)
			{
			return Cthuvien.se.b_dt_ma_kh.Rows[Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ten_tat", b_ten_tat)]["ma"].ToString();
			}
		private string P_HOI_BCUOC(string b_ma_kh)
			{
			return Cthuvien.se.b_dt_ma_kh.Rows[Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ma", b_ma_kh)]["mabc"].ToString();
			}
		private string P_HOI_TEN_TAT(string b_ma_kh)
			{
			return Cthuvien.se.b_dt_ma_kh.Rows[Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ma", b_ma_kh)]["ten_tat"].ToString();
			}
		/// <summary>
		/// The order of the values in the array must match the parameters of CPN_GTRI_CUOC_CHINH_1.
		/// On error it shows a message and returns an empty table.
		/// </summary>
		private DataTable P_CUOC_CHINH(int b_kieu, string b_ma_kh, string b_ma_dtac, string b_loai_bp, string b_kl, string b_tinh, int b_huyen, int b_qte, string b_gui_tu, int b_ngay_ht)
			{
			object[] dd = { b_kieu, b_ma_kh, b_ma_dtac, b_loai_bp, b_kl, b_tinh, b_huyen, b_qte, b_gui_tu, b_ngay_ht };
			DataTable dt = new DataTable();
			try
				{
				dt = dbsql.Fdt_LKE(dd, "CPN_GTRI_CUOC_CHINH_1");
				}
			catch (Exception ex)
				{
				MessageBox.Show(ex.Message);
				}
			return dt;
			}
		/// <summary>
		/// Sends the constant 2 first and then ten more values ending with b_noi_gui. A blank b_dv
		/// skips the call and returns a table with no columns. An error returns a one-column "loi"
		/// table holding the message, which callers detect through Columns.Count == 1.
		/// </summary>
		private DataTable P_CUOC_DV(int b_kieu, string b_ma_kh, string b_ma_dtac, string b_dv, string b_kl, string b_tinh, int b_huyen, int b_qte, string b_kgia, string b_cchinh, string b_noi_gui, int b_ngay_ht)
			{
			object[] dd = { 2, b_ma_kh, b_ma_dtac, b_dv, b_kl, b_tinh, b_huyen, b_qte, b_kgia, b_cchinh, b_noi_gui };
			DataTable dt = new DataTable();

			Cthuvien.se.se_nsd b_se = Cthuvien.se.Fse_KTRA();
			try
				{
				if (b_dv.Trim() != "")
					{
					dt = dbsql.Fdt_LKE(dd, "CPN_GTRI_CUOC_DV_1");
					}
				}
			catch (Exception ex)
				{
				dt.Columns.Add("loi");
				dt.Rows.Add(new object[] { });
				dt.Rows[0][0] = ex.Message;
				}

			return dt;
			}
		/// <summary>
		/// Same as P_CUOC_DV, but inserts b_chxa before b_noi_gui and calls CPN_GTRI_CUOC_DV_1_803.
		/// </summary>
		private DataTable P_CUOC_DV_803(int b_kieu, string b_ma_kh, string b_ma_dtac, string b_dv, string b_kl, string b_tinh, int b_huyen, int b_qte, string b_kgia, string b_cchinh, string b_chxa, string b_noi_gui, int b_ngay_ht)
			{
			object[] dd = { 2, b_ma_kh, b_ma_dtac, b_dv, b_kl, b_tinh, b_huyen, b_qte, b_kgia, b_cchinh, b_chxa, b_noi_gui };
			DataTable dt = new DataTable();

			Cthuvien.se.se_nsd b_se = Cthuvien.se.Fse_KTRA();
			try
				{
				if (b_dv.Trim() != "")
					{
					dt = dbsql.Fdt_LKE(dd, "CPN_GTRI_CUOC_DV_1_803");
					}
				}
			catch (Exception ex)
				{
				dt.Columns.Add("loi");
				dt.Rows.Add(new object[] { });
				dt.Rows[0][0] = ex.Message;
				}

			return dt;
			}
		/// <summary>
		/// Writes into cuoc_bs the sum of three parts: the procedure result for the remaining
		/// services, the amount from tinh_cuoc_cod_tem, and the dv_gt amounts for this so_hieu. The
		/// matching _dtac sums go into cuoc_phat_bs, and the priced rows are merged into
		/// b_dt_dv_cd.
		/// </summary>
		private void cuoc_bs1()
			{
			try
				{
				Cthuvien.se.se_nsd b_se = Cthuvien.se.Fse_KTRA();
				double dv_bs = 0;
				double dv_dtac = 0;
				double cod_bs = 0;
				double cod_dtac = 0;
				DataTable dt_dv_cod = new DataTable();
				string b_dv = gr_lke.ActiveRow.Cells["vung_sau"].Text;
				string b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
				try
					{
					if (Cthuvien.se.dv_gt.Rows.Count > 0)
						{
						for (int i = 0; i < Cthuvien.se.dv_gt.Rows.Count; i++)
							{
							if (Cthuvien.se.dv_gt.Rows[i]["so_hieu"].ToString() == b_so_hieu)
								{
								cod_bs = cod_bs + chuyen.OBJ_N(Cthuvien.se.dv_gt.Rows[i]["cuoc"].ToString());
								// The ma value is used as a regex pattern and deleted. Example:
								// "A,B,C" with ma "B" becomes "A,,C", then "A,C"; removing "A"
								// instead gives ",B,C", then "B,C". An empty list throws at
								// Substring and the error is swallowed.
								b_dv = Regex.Replace(b_dv, Cthuvien.se.dv_gt.Rows[i]["ma"].ToString(), "");
								cod_dtac = cod_dtac + chuyen.OBJ_N(Cthuvien.se.dv_gt.Rows[i]["cuoc_dtac"].ToString());
								}

							}
						// tach dau ,
						b_dv = Regex.Replace(b_dv, ",,", ",");
						if (b_dv.Substring(0, 1) == ",") b_dv = b_dv.Substring(1);
						}


					}
				catch (Exception ex)
					{

					}
				if (b_dv.Trim() != "")
					{

					string b_ma_dtac = "";
					try
						{
						// Here the ma_bcuoc selection is used whatever chk_dtac says, and stays
						// empty if reading it throws.
						b_ma_dtac = ma_bcuoc.SelectedValue.ToString();

						}
					catch
						{
						}
					try
						{
						if (Cthuvien.lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
							{
							b_ma_dtac = "";
							}
						}
					catch
						{
						}
					// Only commas are removed here, not underscores.
					string b_kl = gr_lke.ActiveRow.Cells["kluong"].Text.Replace(",", "");
					if (b_kluong_kg == "1")
						{
						b_kl = (double.Parse(b_kl) * 1000).ToString();
						}
					string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
					if (b_se.ma_dvi == "190")
						{
						b_ma_kh = P_HOI_MA_kh(b_ma_kh);
						}
					string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
					int b_huyen = 0;
					// huyen is 1 only when the cell is exactly "1"; any other text gives 0.
					if (gr_lke.ActiveRow.Cells["huyen"].Text == "1") b_huyen = 1;
					int b_qte = 0;
					string b_cchinh = b_dv;
					// Any currency other than VND sets b_qte to 1.
					if (ma_nt.Text != "VND") b_qte = 1;
					// Cleared here and set to "loi" on an exception, so a caller can tell that the
					// service pricing failed.
					b_loi_dv = "";
					string b_gui_tu = tinh_gui.Text;
					int b_ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
					try
						{
						if (b_cchinh.Trim() != "")
							{
							string b_cchinh1 = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Replace(",", "");
							string b_ma_kh1 = gr_lke.ActiveRow.Cells["ma_kh"].Text.Replace(",", "");

							// For ma_dvi "803" with customer RONGXIN, the cuoc_hx cell is also
							// sent, as b_chxa.
							if (b_se.ma_dvi == "803" && b_ma_kh1 == "RONGXIN")
								{
								string b_cchinh2 = gr_lke.ActiveRow.Cells["cuoc_hx"].Text.Replace(",", "");
								dt_dv_cod = P_CUOC_DV_803(2, b_ma_kh, b_ma_dtac, b_dv, b_kl, b_tinh, b_huyen, b_qte, "0", b_cchinh1, b_cchinh2, b_gui_tu, b_ngay_ht);
								}
							else
								{
								dt_dv_cod = P_CUOC_DV(2, b_ma_kh, b_ma_dtac, b_dv, b_kl, b_tinh, b_huyen, b_qte, "0", b_cchinh1, b_gui_tu, b_ngay_ht);
								}



							// An error table stops the method after a message, except for ma_dvi
							// "220", where it goes on with dv_bs at 0.
							if (dt_dv_cod.Columns.Count == 1)
								{
								if (b_se.ma_dvi == "220")
									{
									}
								else
									{
									MessageBox.Show(dt_dv_cod.Rows[0]["loi"].ToString());
									return;
									}

								}
							else
								{
								// The so_hieu and kgia columns are added so that these rows can
								// later be removed from b_dt_dv_cd by so_hieu.
								dv_bs = Cthuvien.bang.Fn_TIM_TONG(dt_dv_cod, "cuoc");
								dv_dtac = Cthuvien.bang.Fn_TIM_TONG(dt_dv_cod, "cuoc_dtac");
								b_tem_cuoc_dv = dv_bs;
								b_tem_cuoc_dv_dtac = dv_dtac;
								Cthuvien.bang.P_THEM_COL(ref dt_dv_cod, "so_hieu", b_so_hieu); // them so_hieu
								Cthuvien.bang.P_THEM_COL(ref dt_dv_cod, "kgia", "0");
								}
							}
						}
					catch (Exception ex)
						{
						MessageBox.Show(ex.Message);
						b_loi_dv = "loi";
						return;
						}
					// update dub_dv_cd
					try
						{
						// bo cu
						Cthuvien.bang.P_BO_HANG(ref b_dt_dv_cd, "so_hieu", b_so_hieu);
						// them moi
						Cthuvien.bang.P_THEM_HANG(ref b_dt_dv_cd, dt_dv_cod);
						}
					catch
						{
						// If removing or adding rows throws, b_dt_dv_cd is replaced by a copy of
						// this result alone.
						b_dt_dv_cd = dt_dv_cod.Copy();
						}

					}
				else
					dv_bs = 0;
				// tinh_cuoc_cod_tem sets the b_tem_cuoc_cod fields used next. Example: 20000 from
				// the procedure, 15000 from it and 5000 from dv_gt give cuoc_bs 40000.
				tinh_cuoc_cod_tem();
				dv_bs = dv_bs + b_tem_cuoc_cod + cod_bs;
				dv_dtac = dv_dtac + b_tem_cuoc_cod_dtac + cod_dtac;
				gr_lke.ActiveRow.Cells["cuoc_bs"].Value = dv_bs;
				gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = dv_dtac;
				}
			catch (Exception ex)
				{
				// Any outer error sets cuoc_bs to 0 and leaves cuoc_phat_bs as it was.
				gr_lke.ActiveRow.Cells["cuoc_bs"].Value = 0;
				}
			}
		/// <summary>
		/// Runs the same service pricing as cuoc_bs1 but only sets b_tem_cuoc_dv and
		/// b_tem_cuoc_dv_dtac. These are reset first, so an early return or an error leaves them at
		/// 0. It writes no cells, skips the "803" and "220" cases, and makes no tinh_cuoc_cod_tem
		/// call.
		/// </summary>
		private void cuoc_bs_temp()
			{
			Cthuvien.se.se_nsd b_se = Cthuvien.se.Fse_KTRA();
			b_tem_cuoc_dv = 0;
			b_tem_cuoc_dv_dtac = 0;
			try
				{
				double dv_bs = 0;
				double dv_dtac = 0;
				double cod_bs = 0;
				double cod_dtac = 0;
				DataTable dt_dv_cod;

				string b_dv = gr_lke.ActiveRow.Cells["vung_sau"].Text;
				string b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
				try
					{
					if (Cthuvien.se.dv_gt.Rows.Count > 0)
						{
						for (int i = 0; i < Cthuvien.se.dv_gt.Rows.Count; i++)
							{
							if (Cthuvien.se.dv_gt.Rows[i]["so_hieu"].ToString() == b_so_hieu)
								{
								cod_bs = cod_bs + chuyen.OBJ_N(Cthuvien.se.dv_gt.Rows[i]["cuoc"].ToString());
								b_dv = Regex.Replace(b_dv, Cthuvien.se.dv_gt.Rows[i]["ma"].ToString(), "");
								cod_dtac = cod_dtac + chuyen.OBJ_N(Cthuvien.se.dv_gt.Rows[i]["cuoc_dtac"].ToString());
								}

							}
						// tach dau ,
						b_dv = Regex.Replace(b_dv, ",,", ",");
						if (b_dv.Substring(0, 1) == ",") b_dv = b_dv.Substring(1);
						}


					}
				catch (Exception ex)
					{

					}
				if (b_dv.Trim() != "")
					{
					string b_ma_dtac = "";
					try
						{
						b_ma_dtac = ma_bcuoc.SelectedValue.ToString();

						}
					catch
						{
						}
					try
						{
						if (Cthuvien.lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
							{
							b_ma_dtac = "";
							}
						}
					catch
						{
						}
					string b_kl = gr_lke.ActiveRow.Cells["kluong"].Text.Replace(",", "");
					if (b_kluong_kg == "1")
						{
						b_kl = (double.Parse(b_kl) * 1000).ToString();
						}
					string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
					if (b_se.ma_dvi == "190")
						{
						b_ma_kh = P_HOI_MA_kh(b_ma_kh);
						}
					string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
					// The row's cuoc_chinh is sent to the procedure, so it has to be computed
					// before this method runs.
					string b_cchinh2 = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Replace(",", "");
					int b_huyen = 0;
					if (gr_lke.ActiveRow.Cells["huyen"].Text == "1") b_huyen = 1;
					int b_qte = 0;
					string b_cchinh = b_dv;
					if (ma_nt.Text != "VND") b_qte = 1;
					b_loi_dv = "";
					string b_gui_tu = tinh_gui.Text;
					int b_ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
					try
						{
						if (b_cchinh.Trim() != "")
							{
							dt_dv_cod = P_CUOC_DV(2, b_ma_kh, b_ma_dtac, b_cchinh, b_kl, b_tinh, b_huyen, b_qte, "0", b_cchinh2, b_gui_tu, b_ngay_ht);


							if (dt_dv_cod.Columns.Count == 1)
								{
								MessageBox.Show(dt_dv_cod.Rows[0]["loi"].ToString());
								return;
								}
							else
								{
								dv_bs = Cthuvien.bang.Fn_TIM_TONG(dt_dv_cod, "cuoc");
								dv_dtac = Cthuvien.bang.Fn_TIM_TONG(dt_dv_cod, "cuoc_dtac");
								b_tem_cuoc_dv = dv_bs;
								b_tem_cuoc_dv_dtac = dv_dtac;
								}
							}
						}
					catch (Exception ex)
						{
						MessageBox.Show(ex.Message);
						b_loi_dv = "loi";
						return;
						}

					}
				else
					dv_bs = 0;
				}
			catch (Exception ex)
				{
				// Any outer error leaves both amounts at 0.
				b_tem_cuoc_dv = 0;
				b_tem_cuoc_dv_dtac = 0;
				}
			}
        }
	}
