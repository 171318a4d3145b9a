/*
 * Computes the cod charges for the active row of the gr_lke grid and writes them back into that
 * row's cells. It does this with two lookups through Cthuvien.dbsql.Fdt_LKE: one keyed by the
 * row's customer code and one keyed by ma_dtac. ma_dtac comes from ma_bcuoc unless the user's unit
 * code nsd.ma_dvi replaces it with a fixed value. tinh_cuoc_cod fills the full set of cells plus
 * the totals and the ghi_chu note, tinh_cuoc_cod_tem only refreshes the fee cells and the
 * b_tem_cuoc_cod fields, and tinh_cuoc_cod_exel takes its inputs as parameters instead of reading
 * them from the row. luu_cod merges one row of these values into the shared Cthuvien.se.ket_qua
 * table, and the remaining handlers toggle grid columns, open the cpn_tt form, show cell tool tips
 * and reset b_enter.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;

namespace QuameFen.Forms.GD
{
	public partial class giao_dich_dropship : Cthuvien.fnhap
	{
		#region fm;
		/// <summary>
		/// Returns an empty table when b_tso is the empty string; otherwise it returns whatever
		/// CPN_TSC_GT yields for b_tso as its only parameter. A null b_tso is not equal to "", so
		/// it is passed on to the lookup.
		/// </summary>
		private DataTable tinh_cuoc_bs(string b_tso)
		{
			DataTable dt = new DataTable();
			if (b_tso != "")
			{
				object[] ps = { b_tso };
				dt = Cthuvien.dbsql.Fdt_LKE(ps, "CPN_TSC_GT");
			}
			return dt;
		}
		private void tinh_cuoc_cod(int b_tien_cod)
		{
			Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
			// Both temp fields are zeroed on every call, including calls with a zero or negative
			// amount, and nothing later in this method sets them again.
			b_tem_cuoc_cod = 0;
			b_tem_cuoc_cod_dtac = 0;
			if (b_tien_cod > 0)
			{
				DataTable dt = new DataTable();
				DataTable dt_dtac = new DataTable();
				string calralix = gr_lke.ActiveRow.Cells["tinh"].Text;
				string quan = gr_lke.ActiveRow.Cells["huyen"].Text;
				string ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
				string so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
				string loai_bp_sp = gr_lke.ActiveRow.Cells["loai_bp"].Text;
				// loai_bp is always sent as "0"; the row's own loai_bp value (loai_bp_sp) is only
				// sent through ps2.
				string loai_bp = "0";
				string ma_dtac = "";
				// With nothing selected, ToString on a null SelectedValue throws and the catch
				// leaves ma_dtac as "".
				try
				{
					ma_dtac = ma_bcuoc.SelectedValue.ToString();
				}
				catch { }
				// For every unit in this list, the selection from ma_bcuoc is discarded and the
				// second lookup runs under the fixed code "TUPHAT".
				if (nsd.ma_dvi == "650" || nsd.ma_dvi == "710" || nsd.ma_dvi == "720" || nsd.ma_dvi == "730" || nsd.ma_dvi == "740" || nsd.ma_dvi == "680"
					|| nsd.ma_dvi == "681" || nsd.ma_dvi == "682" || nsd.ma_dvi == "683" || nsd.ma_dvi == "684" || nsd.ma_dvi == "685" || nsd.ma_dvi == "686"
					|| nsd.ma_dvi == "687" || nsd.ma_dvi == "688" || nsd.ma_dvi == "689" || nsd.ma_dvi == "690" || nsd.ma_dvi == "691" || nsd.ma_dvi == "694"
					|| nsd.ma_dvi == "170" || nsd.ma_dvi == "171" || nsd.ma_dvi == "172" || nsd.ma_dvi == "760" || nsd.ma_dvi == "144" || nsd.ma_dvi == "141"
					|| nsd.ma_dvi == "140" || nsd.ma_dvi == "180" || nsd.ma_dvi == "181" || nsd.ma_dvi == "182" || nsd.ma_dvi == "183" || nsd.ma_dvi == "184"
					|| nsd.ma_dvi == "110" || nsd.ma_dvi == "120" || nsd.ma_dvi == "150" || nsd.ma_dvi == "190" || nsd.ma_dvi == "641" || nsd.ma_dvi == "280"
					|| nsd.ma_dvi == "300" || nsd.ma_dvi == "260" || nsd.ma_dvi == "310" || nsd.ma_dvi == "320" || nsd.ma_dvi == "330" || nsd.ma_dvi == "350"
					|| nsd.ma_dvi == "642" || nsd.ma_dvi == "380" || nsd.ma_dvi == "390" || nsd.ma_dvi == "400" || nsd.ma_dvi == "290" || nsd.ma_dvi == "420"
					|| nsd.ma_dvi == "430" || nsd.ma_dvi == "440" || nsd.ma_dvi == "460" || nsd.ma_dvi == "500" || nsd.ma_dvi == "220" || nsd.ma_dvi == "340"
					|| nsd.ma_dvi == "660" ||nsd.ma_dvi == "631" ||  nsd.ma_dvi == "550" || nsd.ma_dvi == "510"
					|| nsd.ma_dvi == "511" || nsd.ma_dvi == "512" || nsd.ma_dvi == "513" || nsd.ma_dvi == "580" || nsd.ma_dvi == "240" || nsd.ma_dvi == "590"
					|| nsd.ma_dvi == "570" || nsd.ma_dvi == "100" || nsd.ma_dvi == "820" || nsd.ma_dvi == "480") ma_dtac = "TUPHAT";
				// 260 is already in the list above; this adds 261 and 262 to the TUPHAT group.
				if (nsd.ma_dvi == "260" || nsd.ma_dvi == "261" || nsd.ma_dvi == "262") ma_dtac = "TUPHAT";
				if (nsd.ma_dvi == "630") ma_dtac = "ASEAN";
				try
				{
					// The three parameter arrays share the same first five values in the same
					// order; ps1 appends the ngay_nh date converted by chuyen.CNG_SO, and ps2
					// appends the row's loai_bp.
					object[] ps = 
					{
					ma_kh,
					b_tien_cod,
					calralix,
					quan,
					loai_bp
					};
					object[] ps1 =
					{
					ma_kh,
					b_tien_cod,
					calralix,
					quan,
					loai_bp,
					chuyen.CNG_SO(ngay_nh.Text)
					};
					object[] ps2 =
					{
					ma_kh,
					b_tien_cod,
					calralix,
					quan,
					loai_bp,
					loai_bp_sp
					};
					// Tinh cuoc CPN
					if (nsd.ma_dvi == "520")
					{
						// Only unit 520 uses the procedure that also takes the date.
						dt = Cthuvien.dbsql.Fdt_LKE(ps1, "CPN_MA_COD_LS_CT");
					}
					else if (nsd.ma_dvi == "181" || nsd.ma_dvi == "180" || nsd.ma_dvi == "182" || nsd.ma_dvi == "183" || nsd.ma_dvi == "184"
							|| nsd.ma_dvi == "185" || nsd.ma_dvi == "300")
					{
						// Units 180 to 185 and 300 use the procedure that also takes the row's
						// loai_bp.
						dt = Cthuvien.dbsql.Fdt_LKE(ps2, "CPN_MA_COD_SP_CT");
					}
					else
					{
						dt = Cthuvien.dbsql.Fdt_LKE(ps, "CPN_MA_COD_CT");
					}

					// Tinh cuoc PB
					object[] pstu =
						{
							ma_dtac,
							b_tien_cod,
							calralix,
							quan,
							loai_bp
						};
					// Same procedure and arguments as the default customer lookup, except ma_dtac
					// takes the place of the customer code.
					dt_dtac = Cthuvien.dbsql.Fdt_LKE(pstu, "CPN_MA_COD_CT");

					// so_cod and so_hd are both set from so_hieu. These three cells are written
					// before any lookup result is read, so they keep their new values even when a
					// later step throws.
					gr_lke.ActiveRow.Cells["so_cod"].Value = so_hieu;
					gr_lke.ActiveRow.Cells["tien_hd"].Value = b_tien_cod;
					gr_lke.ActiveRow.Cells["so_hd"].Value = so_hieu;
					// If dt has no rows, Rows[0] throws and the outer catch skips everything
					// below, leaving totals and the note unchanged.
					gr_lke.ActiveRow.Cells["cuoc_cod"].Value = dt.Rows[0]["thu_ho"].ToString();
					gr_lke.ActiveRow.Cells["cuoc_ct"].Value = dt.Rows[0]["chuyen_tien"].ToString();
					// A missing row from the ma_dtac lookup is not fatal here; both of its cells
					// fall back to "0".
					try
					{
						gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = dt_dtac.Rows[0]["thu_ho"].ToString();
						gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = dt_dtac.Rows[0]["chuyen_tien"].ToString();
					}
					catch
					{
						gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = "0";
						gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = "0";
					}
					// tinh tong cuoc
					double tong_cuoc = 0;
					// Example: thu_ho "15000" and chuyen_tien "5000" give cuoc 20000. With
					// b_tem_cuoc_dv at 30000, that puts 50000 in cuoc_bs.
					double tong_cuoc_dtac = 0;
					int cuoc = 0;
					int cuoc_dtac = 0;
					// Called before b_tem_cuoc_dv and b_tem_cuoc_dv_dtac are read below, so the
					// totals use whatever values it leaves in those fields.
					cuoc_bs_temp();
					try
					{
						// A value that does not parse as an int leaves cuoc at 0, so the total
						// falls back to the b_tem_cuoc_dv part alone.
						cuoc = int.Parse(dt.Rows[0]["thu_ho"].ToString()) + int.Parse(dt.Rows[0]["chuyen_tien"].ToString());
					}
					catch
					{

					}
					try
					{
						cuoc_dtac = int.Parse(dt_dtac.Rows[0]["thu_ho"].ToString()) + int.Parse(dt_dtac.Rows[0]["chuyen_tien"].ToString());
					}
					catch
					{

					}
					tong_cuoc = b_tem_cuoc_dv + cuoc;
					tong_cuoc_dtac = b_tem_cuoc_dv_dtac + cuoc_dtac;
					gr_lke.ActiveRow.Cells["cuoc_bs"].Value = tong_cuoc;
					gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = tong_cuoc_dtac;
				
					// ghi_chu is the prefix put in front of the row's note. The Contains check
					// stops a repeat calculation from adding the same prefix twice.
					string ghi_chu = "";
					// Units in this list format the amount with chuyen.CH_CSO(…, -1); every other
					// unit takes the thousands form built in the else branch.
					if (nsd.ma_dvi == "200" || nsd.ma_dvi == "740" || nsd.ma_dvi == "741" || nsd.ma_dvi == "730" || nsd.ma_dvi == "170" || nsd.ma_dvi == "171"
					|| nsd.ma_dvi == "172" || nsd.ma_dvi == "680" || nsd.ma_dvi == "681" || nsd.ma_dvi == "682" || nsd.ma_dvi == "683" || nsd.ma_dvi == "684" || nsd.ma_dvi == "685"
					|| nsd.ma_dvi == "686" || nsd.ma_dvi == "687" || nsd.ma_dvi == "688" || nsd.ma_dvi == "689" || nsd.ma_dvi == "690" || nsd.ma_dvi == "691" || nsd.ma_dvi == "694"
					|| nsd.ma_dvi == "760" || nsd.ma_dvi == "144" || nsd.ma_dvi == "110" || nsd.ma_dvi == "120" || nsd.ma_dvi == "150" || nsd.ma_dvi == "190" || nsd.ma_dvi == "280"
					|| nsd.ma_dvi == "300" || nsd.ma_dvi == "260" || nsd.ma_dvi == "310" || nsd.ma_dvi == "320" || nsd.ma_dvi == "330" || nsd.ma_dvi == "350"
					|| nsd.ma_dvi == "642" || nsd.ma_dvi == "380" || nsd.ma_dvi == "390" || nsd.ma_dvi == "400" || nsd.ma_dvi == "290" || nsd.ma_dvi == "420" || nsd.ma_dvi == "430"
					|| nsd.ma_dvi == "440" || nsd.ma_dvi == "460" || nsd.ma_dvi == "500" || nsd.ma_dvi == "220" || nsd.ma_dvi == "340" || nsd.ma_dvi == "660" || nsd.ma_dvi == "550"
					|| nsd.ma_dvi == "510" || nsd.ma_dvi == "511" || nsd.ma_dvi == "512" || nsd.ma_dvi == "513" || nsd.ma_dvi == "580" || nsd.ma_dvi == "240" || nsd.ma_dvi == "590" 
					|| nsd.ma_dvi == "570" || nsd.ma_dvi == "100" || nsd.ma_dvi == "820") 
					{
						ghi_chu = " Thu " + chuyen.CH_CSO(gr_lke.ActiveRow.Cells["tien_hd"].Value.ToString(), -1) + "; ";
						if (!(gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(ghi_chu)))
						{
							// Units 150 and 550 build the prefix but never add it to the note.
							if (nsd.ma_dvi == "150" || nsd.ma_dvi == "550")
							{
							}
							else gr_lke.ActiveRow.Cells["ghi_chu"].Value = ghi_chu + " " + gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
						}
					}
					else
					{
						// Integer division drops the remainder. Example: tien_hd 250500 gives "Thu
						// 250K; ".
						ghi_chu = "Thu " + (int.Parse(gr_lke.ActiveRow.Cells["tien_hd"].Text.ToString()) / 1000).ToString() + "K; ";
						if (!(gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(ghi_chu)))
						{
							// In this branch only unit 150 skips adding the prefix.
							if (nsd.ma_dvi == "150")
							{
							}
							else gr_lke.ActiveRow.Cells["ghi_chu"].Value = ghi_chu + " " + gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
						}
					}
					// For every unit except 150, the note is cut to its first 99 characters after
					// the prefix is added.
					if (nsd.ma_dvi == "150")
					{
					}
					else gr_lke.ActiveRow.Cells["ghi_chu"].Value = gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Substring(0, 99);
				}
				catch (Exception ex)
				{
				}
			}
			else
			{
				// A zero or negative amount clears the cod cells, but it leaves cuoc_bs,
				// cuoc_phat_bs and ghi_chu as they were.
				gr_lke.ActiveRow.Cells["so_cod"].Value = "";
				gr_lke.ActiveRow.Cells["tien_hd"].Value = 0;
				gr_lke.ActiveRow.Cells["so_hd"].Value = "";
				gr_lke.ActiveRow.Cells["cuoc_cod"].Value = 0;
				gr_lke.ActiveRow.Cells["cuoc_ct"].Value = 0;
				gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = 0;
				gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = 0;
			}
		}
		/// <summary>
		/// Reads the amount from the row's cod cell; text that does not parse as an int counts as
		/// 0, and then the method does nothing. Unlike tinh_cuoc_cod, it does not zero the temp
		/// fields in that case.
		/// </summary>
		private void tinh_cuoc_cod_tem()
		{
			Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
			int b_tien_cod = 0;
			try
			{
				b_tien_cod = int.Parse(gr_lke.ActiveRow.Cells["cod"].Text);
			}
			catch { }
			if (b_tien_cod > 0)
			{
				DataTable dt = new DataTable();
				DataTable dt_dtac = new DataTable();
				string calralix = gr_lke.ActiveRow.Cells["tinh"].Text;
				string quan = gr_lke.ActiveRow.Cells["huyen"].Text;
				string ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
				string so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
				string loai_bp = "0";
				string ma_dtac = "";
				try
				{
					ma_dtac = ma_bcuoc.SelectedValue.ToString();
				}
				catch { }
				// The unit overrides apply only when the row's bang_cuoc cell is empty or "0";
				// otherwise the ma_bcuoc selection is kept.
				if (gr_lke.ActiveRow.Cells["bang_cuoc"].Text == "" || gr_lke.ActiveRow.Cells["bang_cuoc"].Text == "0")
				{
					if (nsd.ma_dvi == "650" || nsd.ma_dvi == "260" || nsd.ma_dvi == "261" || nsd.ma_dvi == "262" || nsd.ma_dvi == "710" || nsd.ma_dvi == "720" || nsd.ma_dvi == "730" || nsd.ma_dvi == "740"
						|| nsd.ma_dvi == "170" || nsd.ma_dvi == "171" || nsd.ma_dvi == "172" || nsd.ma_dvi == "680"
						|| nsd.ma_dvi == "681" || nsd.ma_dvi == "682" || nsd.ma_dvi == "683" || nsd.ma_dvi == "684" || nsd.ma_dvi == "685" || nsd.ma_dvi == "686"
						|| nsd.ma_dvi == "687" || nsd.ma_dvi == "688" || nsd.ma_dvi == "689" || nsd.ma_dvi == "690" || nsd.ma_dvi == "691" || nsd.ma_dvi == "694"
						|| nsd.ma_dvi == "760" || nsd.ma_dvi == "144" || nsd.ma_dvi == "141"
						|| nsd.ma_dvi == "140" || nsd.ma_dvi == "180" || nsd.ma_dvi == "181" || nsd.ma_dvi == "182" || nsd.ma_dvi == "183" || nsd.ma_dvi == "184"
						|| nsd.ma_dvi == "110" || nsd.ma_dvi == "120" || nsd.ma_dvi == "150" || nsd.ma_dvi == "190" || nsd.ma_dvi == "641" || nsd.ma_dvi == "280"
						|| nsd.ma_dvi == "300" || nsd.ma_dvi == "260" || nsd.ma_dvi == "310" || nsd.ma_dvi == "320" || nsd.ma_dvi == "330" || nsd.ma_dvi == "350"
						|| nsd.ma_dvi == "350" || nsd.ma_dvi == "642" || nsd.ma_dvi == "380" || nsd.ma_dvi == "390" || nsd.ma_dvi == "400"
						|| nsd.ma_dvi == "290" || nsd.ma_dvi == "420" || nsd.ma_dvi == "430" || nsd.ma_dvi == "440" || nsd.ma_dvi == "460" || nsd.ma_dvi == "500" || nsd.ma_dvi == "220"
						|| nsd.ma_dvi == "340" || nsd.ma_dvi == "660" || nsd.ma_dvi == "631"|| nsd.ma_dvi == "550" || nsd.ma_dvi == "510"
						|| nsd.ma_dvi == "511" || nsd.ma_dvi == "512" || nsd.ma_dvi == "513" || nsd.ma_dvi == "580" || nsd.ma_dvi == "240" || nsd.ma_dvi == "590"
						|| nsd.ma_dvi == "570" || nsd.ma_dvi == "100" || nsd.ma_dvi == "820" || nsd.ma_dvi == "531" || nsd.ma_dvi == "480") ma_dtac = "TUPHAT";
					// Units 530 and 533 to 535 use "VIPTP"; these codes appear in no other list in
					// this method.
					if (nsd.ma_dvi == "530" || nsd.ma_dvi == "533" || nsd.ma_dvi == "534" || nsd.ma_dvi == "535") ma_dtac = "VIPTP";
					if (nsd.ma_dvi == "630") ma_dtac = "ASEAN";
				}
				try
				{
					// Tinh cuoc CPN
					object[] ps =
					{
					ma_kh,
					b_tien_cod,
					calralix,
					quan,
					loai_bp
					};
					// Both lookups here use CPN_MA_COD_CT whatever the unit, unlike tinh_cuoc_cod.
					dt = Cthuvien.dbsql.Fdt_LKE(ps, "CPN_MA_COD_CT");

					// Tinh cuoc PB
					object[] pstu =
						{
							ma_dtac,
							b_tien_cod,
							calralix,
							quan,
							loai_bp
						};
					dt_dtac = Cthuvien.dbsql.Fdt_LKE(pstu, "CPN_MA_COD_CT");

					// An empty table from either lookup throws here, so the outer catch skips the
					// sums and the temp fields keep their previous values.
					gr_lke.ActiveRow.Cells["cuoc_cod"].Value = dt.Rows[0]["thu_ho"].ToString();
					gr_lke.ActiveRow.Cells["cuoc_ct"].Value = dt.Rows[0]["chuyen_tien"].ToString();
					gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = dt_dtac.Rows[0]["thu_ho"].ToString();
					gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = dt_dtac.Rows[0]["chuyen_tien"].ToString();
					try
					{
						// Stores the thu_ho plus chuyen_tien sum in the shared field. If parsing
						// fails, the field keeps its earlier value.
						b_tem_cuoc_cod = int.Parse(dt.Rows[0]["thu_ho"].ToString()) + int.Parse(dt.Rows[0]["chuyen_tien"].ToString());
					}
					catch
					{

					}
					try
					{
						b_tem_cuoc_cod_dtac = int.Parse(dt_dtac.Rows[0]["thu_ho"].ToString()) + int.Parse(dt_dtac.Rows[0]["chuyen_tien"].ToString());
					}
					catch
					{

					}
					
				}
				catch (Exception ex)
				{
				}
			}
		}
		/// <summary>
		/// Takes the province, district, customer, number and ma_dtac as arguments, but it still
		/// writes into gr_lke.ActiveRow. It sets no totals, note or temp fields.
		/// </summary>
		private void tinh_cuoc_cod_exel(int b_tien_cod, string b_tinh, string b_huyen, string b_ma_kh, string b_so_hieu, string b_ma_dtac)
		{
			Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
			if (b_tien_cod > 0)
			{
				DataTable dt = new DataTable();
				DataTable dt_dtac = new DataTable();
				string loai_bp = "0";
				if (nsd.ma_dvi == "650" || nsd.ma_dvi == "260" || nsd.ma_dvi == "261" || nsd.ma_dvi == "262" || nsd.ma_dvi == "710" || nsd.ma_dvi == "720" || nsd.ma_dvi == "730" || nsd.ma_dvi == "740"
					|| nsd.ma_dvi == "170" || nsd.ma_dvi == "171" || nsd.ma_dvi == "172" || nsd.ma_dvi == "680"
						|| nsd.ma_dvi == "681" || nsd.ma_dvi == "682" || nsd.ma_dvi == "683" || nsd.ma_dvi == "684" || nsd.ma_dvi == "685" || nsd.ma_dvi == "686"
						|| nsd.ma_dvi == "687" || nsd.ma_dvi == "688" || nsd.ma_dvi == "689" || nsd.ma_dvi == "690" || nsd.ma_dvi == "691" || nsd.ma_dvi == "694"
						|| nsd.ma_dvi == "760" || nsd.ma_dvi == "144" || nsd.ma_dvi == "141"
						|| nsd.ma_dvi == "140" || nsd.ma_dvi == "180" || nsd.ma_dvi == "181" || nsd.ma_dvi == "182" || nsd.ma_dvi == "183" || nsd.ma_dvi == "184"
						|| nsd.ma_dvi == "110" || nsd.ma_dvi == "120" || nsd.ma_dvi == "150" || nsd.ma_dvi == "190" || nsd.ma_dvi == "641" || nsd.ma_dvi == "280"
						|| nsd.ma_dvi == "300" || nsd.ma_dvi == "260" || nsd.ma_dvi == "310" || nsd.ma_dvi == "320" || nsd.ma_dvi == "330" || nsd.ma_dvi == "350"
						|| nsd.ma_dvi == "642" || nsd.ma_dvi == "380" || nsd.ma_dvi == "390" || nsd.ma_dvi == "400" || nsd.ma_dvi == "290" || nsd.ma_dvi == "420"
						|| nsd.ma_dvi == "430" || nsd.ma_dvi == "440" || nsd.ma_dvi == "460" || nsd.ma_dvi == "500" || nsd.ma_dvi == "220" || nsd.ma_dvi == "340"
						|| nsd.ma_dvi == "660" || nsd.ma_dvi == "631" || nsd.ma_dvi == "550" || nsd.ma_dvi == "510"
						|| nsd.ma_dvi == "511" || nsd.ma_dvi == "512" || nsd.ma_dvi == "513" || nsd.ma_dvi == "580" || nsd.ma_dvi == "240" || nsd.ma_dvi == "590"
						|| nsd.ma_dvi == "570" || nsd.ma_dvi == "100" || nsd.ma_dvi == "820" || nsd.ma_dvi == "480") b_ma_dtac = "TUPHAT";
				// The b_ma_dtac argument is overwritten for the listed units, so the caller's
				// value is used only for other units.
				if (nsd.ma_dvi == "630") b_ma_dtac = "ASEAN";
				try
				{
					// Tinh cuoc CPN
					object[] ps =
					{
						b_ma_kh,
					b_tien_cod,
					b_tinh,
					b_huyen,
					loai_bp
					};

					// An empty table from either lookup throws at the Rows[0] reads below, and the
					// catch leaves the remaining cells unwritten.
					dt = Cthuvien.dbsql.Fdt_LKE(ps, "CPN_MA_COD_CT");

					// Tinh cuoc PB
					object[] pstu =
						{
							b_ma_dtac,
							b_tien_cod,
							b_tinh,
							b_huyen,
							loai_bp
						};
					dt_dtac = Cthuvien.dbsql.Fdt_LKE(pstu, "CPN_MA_COD_CT");

					gr_lke.ActiveRow.Cells["so_cod"].Value = b_so_hieu;
					gr_lke.ActiveRow.Cells["tien_hd"].Value = b_tien_cod;
					gr_lke.ActiveRow.Cells["so_hd"].Value = b_so_hieu;
					gr_lke.ActiveRow.Cells["cuoc_cod"].Value = dt.Rows[0]["thu_ho"].ToString();
					gr_lke.ActiveRow.Cells["cuoc_ct"].Value = dt.Rows[0]["chuyen_tien"].ToString();
					gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = dt_dtac.Rows[0]["thu_ho"].ToString();
					gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = dt_dtac.Rows[0]["chuyen_tien"].ToString();
				}
				catch (Exception ex)
				{
				}
			}
		}
		/// <summary>
		/// Builds a one-row table whose columns are all typed string, so the int arguments are
		/// stored as their text.
		/// </summary>
		private void luu_cod(string b_so_hieu, string b_so_cod, int b_tien_cod, string b_so_hd, int b_cuoc_cod, int b_cuoc_ct, int b_cuoc_cod_dtac, int b_cuoc_ct_dtac)
		{
			DataTable tbl = new DataTable();
			tbl.Columns.Add("so_hieu", typeof(string));
			tbl.Columns.Add("so_cod", typeof(string));
			tbl.Columns.Add("tien_hd", typeof(string));
			tbl.Columns.Add("so_hd", typeof(string));
			tbl.Columns.Add("cuoc_cod", typeof(string));
			tbl.Columns.Add("cuoc_ct", typeof(string));
			tbl.Columns.Add("cuoc_cod_dtac", typeof(string));
			tbl.Columns.Add("cuoc_ct_dtac", typeof(string));
			tbl.Rows.Add();
			tbl.Rows[0][0] = b_so_hieu;
			tbl.Rows[0][1] = b_so_cod;
			tbl.Rows[0][2] = b_tien_cod;
			tbl.Rows[0][3] = b_so_hd;
			tbl.Rows[0][4] = b_cuoc_cod;
			tbl.Rows[0][5] = b_cuoc_ct;
			tbl.Rows[0][6] = b_cuoc_cod_dtac;
			tbl.Rows[0][7] = b_cuoc_ct_dtac;
			// AcceptChanges marks the new row as unchanged before it is handed to the shared
			// table.
			tbl.AcceptChanges();
			try
			{
				// Calls P_BO_HANG on the shared ket_qua with the so_hieu key, then P_THEM_HANG
				// with the new table.
				Cthuvien.bang.P_BO_HANG(ref Cthuvien.se.ket_qua, "so_hieu", b_so_hieu);
				Cthuvien.bang.P_THEM_HANG(ref Cthuvien.se.ket_qua, tbl);
			}
			catch (Exception ex)
			{
				// On any exception, ket_qua is replaced by a copy of this single row, and whatever
				// it held before is dropped.
				Cthuvien.se.ket_qua = tbl.Copy();
			}
		}
		/// <summary>
		/// Copies ret_ma_kh into the active grid cell, appending with a comma when the cell already
		/// has text. Example: "A" then "B" gives "A,B".
		/// </summary>
		private void ret_cod_TextChanged(object sender, EventArgs e)
		{
			// Whitespace-only content counts as empty, so it is replaced rather than appended to.
			if (gr_lke.ActiveCell.Value.ToString().Trim() == "")
			{
				gr_lke.ActiveCell.Value = ret_ma_kh.Text;
			}
			else
			{
				gr_lke.ActiveCell.Value += "," + ret_ma_kh.Text;
			}
		}
		#endregion fm;
		/// <summary>
		/// Reuses the cpn_tt form that form2.Ff_MO returns when there is one, and creates a new one
		/// otherwise. Setting Owner before Show ties the form to this window.
		/// </summary>
		private void btn_tt_Click(object sender, EventArgs e)
		{

			Form cpn_tt_frm = form2.Ff_MO("cpn_tt");
			if (cpn_tt_frm == null) cpn_tt_frm = new cpn_tt();
			cpn_tt_frm.Owner = this;
			cpn_tt_frm.Show();
			cpn_tt_frm.Activate();
		}
		private void bill_dtac_CheckedChanged(object sender, EventArgs e)
		{
			// Each checkbox handler passes its own checkbox and gr_lke to chon_cot.
			chon_cot(bill_dtac, gr_lke);
		}
		private void phong_CheckedChanged(object sender, EventArgs e)
		{
			chon_cot(phong, gr_lke);
		}
		private void gr_ctu_ClickCell(object sender, ClickCellEventArgs e)
		{
			// A click on any cell of gr_ctu calls CHUYEN_HANG with "0" for both arguments.
			CHUYEN_HANG("0", "0");
		}
		/// <summary>
		/// Checking chk_nt hides the rate label and box. Unchecking shows them again and resets the
		/// box text from b_tg, discarding any rate the user typed.
		/// </summary>
		private void chk_nt_CheckedChanged(object sender, EventArgs e)
		{
			if (chk_nt.Checked)
			{
				lbl_tg.Visible = false;
				ty_gia.Visible = false;
			}
			else
			{
				lbl_tg.Visible = true;
				ty_gia.Visible = true;
				ty_gia.Text = b_tg.ToString();
			}
		}
		private void dthu_CheckedChanged(object sender, EventArgs e)
		{
			chon_cot(dthu, gr_lke);
		}
		private void gr_lke_Click(object sender, EventArgs e)
		{
			// Both click handlers on gr_lke clear b_enter.
			b_enter = false;
		}
		/// <summary>
		/// Shows the text of the list cell under the mouse as the grid's tool tip, so a value cut off by a narrow column can be read.
		/// </summary>
		private void gr_lke_MouseEnterElement(object sender, Infragistics.Win.UIElementEventArgs e)
		{
			// GetContext returns null when the element under the mouse is not inside a cell, such
			// as a header or scroll bar, and then the tool tip is left as it was.
			Infragistics.Win.UltraWinGrid.UltraGridCell b_cell = e.Element.GetContext(typeof(Infragistics.Win.UltraWinGrid.UltraGridCell)) as Infragistics.Win.UltraWinGrid.UltraGridCell;
			if (b_cell == null) return;
			// The tool tip is attached to the whole grid, so each cell entered replaces the
			// previous text.
			ultraToolTipManager1.SetUltraToolTip(gr_lke, new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo(b_cell.Text, Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.True));
		}

		private void gr_lke_ClickCell(object sender, ClickCellEventArgs e)
		{
			b_enter = false;
		}
	}
}
