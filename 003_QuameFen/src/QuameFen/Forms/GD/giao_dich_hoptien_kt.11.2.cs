/*
 * Prices rows of the gr_lke grid: tinh_cuoc_chinh gets a main charge from stored procedure
 * CPN_GTRI_CUOC_CHINH_1, and the three tinh_cuoc_cod variants look up thu_ho and chuyen_tien
 * charges for a COD amount twice, once for the row's customer and once for a partner code, then
 * write both sets into the active row's cells. tinh_cuoc_cod and tinh_cuoc_cod_tem read their
 * inputs from the active row, so a row must be active before they run; tinh_cuoc_cod_exel takes
 * its inputs as arguments but still writes to the active row. tinh_cuoc_cod_tem leaves its totals
 * in the fields b_tem_cuoc_cod and b_tem_cuoc_cod_dtac, which tinh_cuoc_cod sets back to zero.
 * luu_cod keeps one row per so_hieu in the shared table se.ket_qua, and the remaining handlers
 * toggle grid columns, open the cpn_tt form and clear the b_enter flag.
 */
using Cthuvien;
using QuameFen.Classes;
using Infragistics.Win.UltraWinGrid;
using Microsoft.Win32;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace QuameFen.Forms.GD
{
public partial class giao_dich_hoptien_kt : fnhap
	{
		/// <summary>
		/// Returns the first cell of the first row that CPN_GTRI_CUOC_CHINH_1 gives for b_bcuoc,
		/// b_lbp, b_kl and the zone code from khaithac.cuoc_vung, or "" when the procedure returns
		/// no rows.
		/// </summary>
		private string tinh_cuoc_chinh(string b_tinh, string b_huyen, string b_kl, string b_bcuoc, string b_lbp, string b_ma_kh)
		{
			string result;
			se.se_nsd se_nsd = se.Fse_KTRA();
			string ma_dvi = se_nsd.ma_dvi;
			// The zone lookup is passed "K" unless setting vung_sp reads "C", in which case b_lbp
			// is passed in its place.
			string text = "K";
			if (lenh.FQL_KTRA("vung_sp") == "C")
			{
				text = b_lbp;
			}
			// Only the exact string "1" in b_huyen becomes 1 for cuoc_vung; anything else,
			// including "", becomes 0.
			int num = 0;
			if (b_huyen == "1")
			{
				num = 1;
			}
			string text2 = khaithac.cuoc_vung(1, text, ma_dvi, b_tinh, num, 0, b_ma_kh);
			object[] array = new object[]
			{
				b_bcuoc,
				b_lbp,
				b_kl,
				text2
			};
			// Parameters go to the procedure as b_bcuoc, b_lbp, b_kl, then the zone, so reordering
			// the array changes what the procedure receives.
			DataTable dataTable = dbsql.Fdt_LKE(array, "CPN_GTRI_CUOC_CHINH_1");
			if (dataTable.Rows.Count > 0)
			{
				result = dataTable.Rows[0][0].ToString();
			}
			else
			{
				result = "";
			}
			return result;
		}

		/// <summary>
		/// When b_tso is "" no database call is made and an empty table with no columns comes back,
		/// so callers must check the row count before reading.
		/// </summary>
		private DataTable tinh_cuoc_bs(string b_tso)
		{
			DataTable dataTable = new DataTable();
			if (b_tso != "")
			{
				object[] array = new object[]
				{
					b_tso
				};
				dataTable = dbsql.Fdt_LKE(array, "CPN_TSC_GT");
			}
			return dataTable;
		}

		private void tinh_cuoc_cod(int b_tien_cod)
		{
            se.se_nsd se_nsd = se.Fse_KTRA();
			// Both fields are zeroed on every call, so totals left by an earlier tinh_cuoc_cod_tem
			// call never carry into this one, even when the amount is zero.
			this.b_tem_cuoc_cod = 0.0;
			this.b_tem_cuoc_cod_dtac = 0.0;
			if (b_tien_cod > 0)
			{
				DataTable dataTable = new DataTable();
				DataTable dataTable2 = new DataTable();
				string text = this.gr_lke.ActiveRow.Cells["tinh"].Text;
				string text2 = this.gr_lke.ActiveRow.Cells["huyen"].Text;
				string text3 = this.gr_lke.ActiveRow.Cells["ma_kh"].Text;
				string text4 = this.gr_lke.ActiveRow.Cells["so_hieu"].Text;
				string text5 = this.gr_lke.ActiveRow.Cells["loai_bp"].Text;
				// Every lookup below receives "0" as its fifth parameter.
				string text6 = "0";
				// The partner code starts as the ma_bcuoc selection; if nothing is selected the
				// exception is swallowed and it stays "".
				string text7 = "";
				try
				{
					text7 = this.ma_bcuoc.SelectedValue.ToString();
				}
				catch
				{
				}
				// For each unit listed here the partner code becomes TUPHAT whatever was selected.
				if (se_nsd.ma_dvi == "650" || se_nsd.ma_dvi == "710" || se_nsd.ma_dvi == "720" || se_nsd.ma_dvi == "730" || se_nsd.ma_dvi == "740" || se_nsd.ma_dvi == "680" || se_nsd.ma_dvi == "681" || se_nsd.ma_dvi == "682" || se_nsd.ma_dvi == "683" || se_nsd.ma_dvi == "684" || se_nsd.ma_dvi == "685" || se_nsd.ma_dvi == "686" || se_nsd.ma_dvi == "687" || se_nsd.ma_dvi == "688" || se_nsd.ma_dvi == "689" || se_nsd.ma_dvi == "690" || se_nsd.ma_dvi == "691" || se_nsd.ma_dvi == "170" || se_nsd.ma_dvi == "171" || se_nsd.ma_dvi == "172" || se_nsd.ma_dvi == "760" || se_nsd.ma_dvi == "144" || se_nsd.ma_dvi == "141" || se_nsd.ma_dvi == "180" || se_nsd.ma_dvi == "181" || se_nsd.ma_dvi == "182" || se_nsd.ma_dvi == "183" || se_nsd.ma_dvi == "184" || se_nsd.ma_dvi == "110" || se_nsd.ma_dvi == "120" || se_nsd.ma_dvi == "150" || se_nsd.ma_dvi == "190" || se_nsd.ma_dvi == "641" || se_nsd.ma_dvi == "280" || se_nsd.ma_dvi == "300" || se_nsd.ma_dvi == "260" || se_nsd.ma_dvi == "310" || se_nsd.ma_dvi == "320" || se_nsd.ma_dvi == "620" || se_nsd.ma_dvi == "470" || se_nsd.ma_dvi == "330" || se_nsd.ma_dvi == "350" || se_nsd.ma_dvi == "642" || se_nsd.ma_dvi == "380" || se_nsd.ma_dvi == "390" || se_nsd.ma_dvi == "400" || se_nsd.ma_dvi == "401" || se_nsd.ma_dvi == "290" || se_nsd.ma_dvi == "420" || se_nsd.ma_dvi == "430" || se_nsd.ma_dvi == "440" || se_nsd.ma_dvi == "460" || se_nsd.ma_dvi == "500" || se_nsd.ma_dvi == "220" || se_nsd.ma_dvi == "340" || se_nsd.ma_dvi == "660" || se_nsd.ma_dvi == "631" || se_nsd.ma_dvi == "550" || se_nsd.ma_dvi == "510" || se_nsd.ma_dvi == "580" || se_nsd.ma_dvi == "240" || se_nsd.ma_dvi == "590" || se_nsd.ma_dvi == "591" || se_nsd.ma_dvi == "850")
				{
					text7 = "TUPHAT";
				}
				// Units 261 and 262 join the TUPHAT group here.
				if (se_nsd.ma_dvi == "260" || se_nsd.ma_dvi == "261" || se_nsd.ma_dvi == "262")
				{
					text7 = "TUPHAT";
				}
				if (se_nsd.ma_dvi == "630")
				{
					text7 = "ASEAN";
				}
				try
				{
					object[] array = new object[]
					{
						text3,
						b_tien_cod,
						text,
						text2,
						text6
					};
					object[] array2 = new object[]
					{
						text3,
						b_tien_cod,
						text,
						text2,
						text6,
						chuyen.CNG_SO(this.ngay_nh.Text)
					};
					object[] array3 = new object[]
					{
						text3,
						b_tien_cod,
						text,
						text2,
						text6,
						text5
					};
					// The customer-side table comes from one of three procedures: unit 520 adds
					// the entry date converted by chuyen.CNG_SO, units 180 to 185 and 300 add the
					// row's loai_bp, and every other unit uses five-argument CPN_MA_COD_CT.
					if (se_nsd.ma_dvi == "520")
					{
						dataTable = dbsql.Fdt_LKE(array2, "CPN_MA_COD_LS_CT");
					}
					else if (se_nsd.ma_dvi == "181" || se_nsd.ma_dvi == "180" || se_nsd.ma_dvi == "182" || se_nsd.ma_dvi == "183" || se_nsd.ma_dvi == "184" || se_nsd.ma_dvi == "185" || se_nsd.ma_dvi == "300")
					{
						dataTable = dbsql.Fdt_LKE(array3, "CPN_MA_COD_SP_CT");
					}
					else
					{
						dataTable = dbsql.Fdt_LKE(array, "CPN_MA_COD_CT");
					}
					object[] array4 = new object[]
					{
						text7,
						b_tien_cod,
						text,
						text2,
						text6
					};
					// The partner side always uses CPN_MA_COD_CT, with the partner code where the
					// customer code would go.
					dataTable2 = dbsql.Fdt_LKE(array4, "CPN_MA_COD_CT");
					this.gr_lke.ActiveRow.Cells["so_cod"].Value = text4;
					this.gr_lke.ActiveRow.Cells["tien_hd"].Value = b_tien_cod;
					this.gr_lke.ActiveRow.Cells["so_hd"].Value = text4;
					// If the customer table has no rows, Rows[0] throws and the outer catch
					// silently skips everything after this point, leaving so_cod, tien_hd and
					// so_hd already written.
					this.gr_lke.ActiveRow.Cells["cuoc_cod"].Value = dataTable.Rows[0]["thu_ho"].ToString();
					this.gr_lke.ActiveRow.Cells["cuoc_ct"].Value = dataTable.Rows[0]["chuyen_tien"].ToString();
					// When the partner lookup yields no row or no such column, both partner cells
					// fall back to "0" instead of aborting.
					try
					{
						this.gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = dataTable2.Rows[0]["thu_ho"].ToString();
						this.gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = dataTable2.Rows[0]["chuyen_tien"].ToString();
					}
					catch
					{
						this.gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = "0";
						this.gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = "0";
					}
					double num = 0.0;
					double num2 = 0.0;
					int num3 = 0;
					int num4 = 0;
					// cuoc_bs_temp runs before b_tem_cuoc_dv and b_tem_cuoc_dv_dtac are read
					// below.
					this.cuoc_bs_temp();
					try
					{
						// Stays 0 when either value fails to parse as an int; with thu_ho 15000
						// and chuyen_tien 5000 it is 20000, and cuoc_bs becomes b_tem_cuoc_dv plus
						// 20000.
						num3 = int.Parse(dataTable.Rows[0]["thu_ho"].ToString()) + int.Parse(dataTable.Rows[0]["chuyen_tien"].ToString());
					}
					catch
					{
					}
					try
					{
						num4 = int.Parse(dataTable2.Rows[0]["thu_ho"].ToString()) + int.Parse(dataTable2.Rows[0]["chuyen_tien"].ToString());
					}
					catch
					{
					}
					num = this.b_tem_cuoc_dv + (double)num3;
					num2 = this.b_tem_cuoc_dv_dtac + (double)num4;
					this.gr_lke.ActiveRow.Cells["cuoc_bs"].Value = num;
					this.gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = num2;
					// A "Thu ..." note is put in front of ghi_chu only when ghi_chu does not
					// already contain it, so repeated runs with the same amount add it once.
					string text8 = "";
					if (se_nsd.ma_dvi == "200" || se_nsd.ma_dvi == "740" || se_nsd.ma_dvi == "741" || se_nsd.ma_dvi == "730" || se_nsd.ma_dvi == "170" || se_nsd.ma_dvi == "171" || se_nsd.ma_dvi == "172" || se_nsd.ma_dvi == "680" || se_nsd.ma_dvi == "681" || se_nsd.ma_dvi == "682" || se_nsd.ma_dvi == "683" || se_nsd.ma_dvi == "684" || se_nsd.ma_dvi == "685" || se_nsd.ma_dvi == "686" || se_nsd.ma_dvi == "687" || se_nsd.ma_dvi == "688" || se_nsd.ma_dvi == "689" || se_nsd.ma_dvi == "690" || se_nsd.ma_dvi == "691" || se_nsd.ma_dvi == "760" || se_nsd.ma_dvi == "144" || se_nsd.ma_dvi == "110" || se_nsd.ma_dvi == "120" || se_nsd.ma_dvi == "150" || se_nsd.ma_dvi == "190" || se_nsd.ma_dvi == "280" || se_nsd.ma_dvi == "300" || se_nsd.ma_dvi == "260" || se_nsd.ma_dvi == "310" || se_nsd.ma_dvi == "320" || se_nsd.ma_dvi == "620" || se_nsd.ma_dvi == "470" || se_nsd.ma_dvi == "330" || se_nsd.ma_dvi == "350" || se_nsd.ma_dvi == "642" || se_nsd.ma_dvi == "380" || se_nsd.ma_dvi == "390" || se_nsd.ma_dvi == "400" || se_nsd.ma_dvi == "401" || se_nsd.ma_dvi == "290" || se_nsd.ma_dvi == "420" || se_nsd.ma_dvi == "430" || se_nsd.ma_dvi == "440" || se_nsd.ma_dvi == "460" || se_nsd.ma_dvi == "500" || se_nsd.ma_dvi == "220" || se_nsd.ma_dvi == "340" || se_nsd.ma_dvi == "660" || se_nsd.ma_dvi == "550" || se_nsd.ma_dvi == "510" || se_nsd.ma_dvi == "580" || se_nsd.ma_dvi == "240" || se_nsd.ma_dvi == "590" || se_nsd.ma_dvi == "591" || se_nsd.ma_dvi == "850" || se_nsd.ma_dvi == "210")
					{
						// Units in this list format the amount with chuyen.CH_CSO; unit 550 gets
						// no note in this branch and unit 150 gets none in either branch.
						text8 = " Thu " + chuyen.CH_CSO(this.gr_lke.ActiveRow.Cells["tien_hd"].Value.ToString(), -1) + "; ";
						if (!this.gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(text8) && se_nsd.ma_dvi != "150" && se_nsd.ma_dvi != "550")
						{
							this.gr_lke.ActiveRow.Cells["ghi_chu"].Value = text8 + " " + this.gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
						}
					}
					else
					{
						// Other units show thousands with a K: tien_hd 250000 gives "Thu 250K; ",
						// and integer division also turns 250900 into 250K.
						text8 = "Thu " + (int.Parse(this.gr_lke.ActiveRow.Cells["tien_hd"].Text.ToString()) / 1000).ToString() + "K; ";
						if (!this.gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(text8) && se_nsd.ma_dvi != "150")
						{
							this.gr_lke.ActiveRow.Cells["ghi_chu"].Value = text8 + " " + this.gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
						}
					}
					if (se_nsd.ma_dvi != "150")
					{
						this.gr_lke.ActiveRow.Cells["ghi_chu"].Value = this.gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Substring(0, 99);
					}
				}
				catch (Exception)
				{
				}
			}
			else
			{
				// An amount of zero or less clears the COD cells but leaves cuoc_bs, cuoc_phat_bs
				// and ghi_chu as they were.
				this.gr_lke.ActiveRow.Cells["so_cod"].Value = "";
				this.gr_lke.ActiveRow.Cells["tien_hd"].Value = 0;
				this.gr_lke.ActiveRow.Cells["so_hd"].Value = "";
				this.gr_lke.ActiveRow.Cells["cuoc_cod"].Value = 0;
				this.gr_lke.ActiveRow.Cells["cuoc_ct"].Value = 0;
				this.gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = 0;
				this.gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = 0;
			}
		}

		/// <summary>
		/// Reads the amount from the row's cod cell, where text that is not a number counts as 0
		/// and nothing happens, and when it is positive stores the two totals in b_tem_cuoc_cod and
		/// b_tem_cuoc_cod_dtac; with a zero amount those fields keep their earlier values.
		/// </summary>
		private void tinh_cuoc_cod_tem()
		{
			se.se_nsd se_nsd = se.Fse_KTRA();
			int num = 0;
			try
			{
				num = int.Parse(this.gr_lke.ActiveRow.Cells["cod"].Text);
			}
			catch
			{
			}
			if (num > 0)
			{
				DataTable dataTable = new DataTable();
				DataTable dataTable2 = new DataTable();
				string text = this.gr_lke.ActiveRow.Cells["tinh"].Text;
				string text2 = this.gr_lke.ActiveRow.Cells["huyen"].Text;
				string text3 = this.gr_lke.ActiveRow.Cells["ma_kh"].Text;
				string text4 = this.gr_lke.ActiveRow.Cells["so_hieu"].Text;
				string text5 = "0";
				string text6 = "";
				try
				{
					text6 = this.ma_bcuoc.SelectedValue.ToString();
				}
				catch
				{
				}
				// The partner code is overridden only when the row's bang_cuoc is empty or "0";
				// otherwise the ma_bcuoc selection stands.
				if (this.gr_lke.ActiveRow.Cells["bang_cuoc"].Text == "" || this.gr_lke.ActiveRow.Cells["bang_cuoc"].Text == "0")
				{
					if (se_nsd.ma_dvi == "650" || se_nsd.ma_dvi == "260" || se_nsd.ma_dvi == "261" || se_nsd.ma_dvi == "262" || se_nsd.ma_dvi == "710" || se_nsd.ma_dvi == "720" || se_nsd.ma_dvi == "730" || se_nsd.ma_dvi == "740" || se_nsd.ma_dvi == "170" || se_nsd.ma_dvi == "171" || se_nsd.ma_dvi == "172" || se_nsd.ma_dvi == "680" || se_nsd.ma_dvi == "681" || se_nsd.ma_dvi == "682" || se_nsd.ma_dvi == "683" || se_nsd.ma_dvi == "684" || se_nsd.ma_dvi == "685" || se_nsd.ma_dvi == "686" || se_nsd.ma_dvi == "687" || se_nsd.ma_dvi == "688" || se_nsd.ma_dvi == "689" || se_nsd.ma_dvi == "690" || se_nsd.ma_dvi == "691" || se_nsd.ma_dvi == "760" || se_nsd.ma_dvi == "144" || se_nsd.ma_dvi == "141" || se_nsd.ma_dvi == "180" || se_nsd.ma_dvi == "181" || se_nsd.ma_dvi == "182" || se_nsd.ma_dvi == "183" || se_nsd.ma_dvi == "184" || se_nsd.ma_dvi == "110" || se_nsd.ma_dvi == "120" || se_nsd.ma_dvi == "150" || se_nsd.ma_dvi == "190" || se_nsd.ma_dvi == "641" || se_nsd.ma_dvi == "280" || se_nsd.ma_dvi == "300" || se_nsd.ma_dvi == "260" || se_nsd.ma_dvi == "310" || se_nsd.ma_dvi == "320" || se_nsd.ma_dvi == "620" || se_nsd.ma_dvi == "470" || se_nsd.ma_dvi == "330" || se_nsd.ma_dvi == "350" || se_nsd.ma_dvi == "350" || se_nsd.ma_dvi == "642" || se_nsd.ma_dvi == "380" || se_nsd.ma_dvi == "390" || se_nsd.ma_dvi == "400" || se_nsd.ma_dvi == "401" || se_nsd.ma_dvi == "290" || se_nsd.ma_dvi == "420" || se_nsd.ma_dvi == "430" || se_nsd.ma_dvi == "440" || se_nsd.ma_dvi == "460" || se_nsd.ma_dvi == "500" || se_nsd.ma_dvi == "220" || se_nsd.ma_dvi == "340" || se_nsd.ma_dvi == "660" || se_nsd.ma_dvi == "631" || se_nsd.ma_dvi == "550" || se_nsd.ma_dvi == "510" || se_nsd.ma_dvi == "580" || se_nsd.ma_dvi == "240" || se_nsd.ma_dvi == "590" || se_nsd.ma_dvi == "591" || se_nsd.ma_dvi == "850")
					{
						text6 = "TUPHAT";
					}
					if (se_nsd.ma_dvi == "530")
					{
						// Unit 530 uses VIPTP, a code this group has and tinh_cuoc_cod does not.
						text6 = "VIPTP";
					}
					if (se_nsd.ma_dvi == "630")
					{
						text6 = "ASEAN";
					}
				}
				try
				{
					object[] array = new object[]
					{
						text3,
						num,
						text,
						text2,
						text5
					};
					// Unlike tinh_cuoc_cod, the customer side always uses five-argument
					// CPN_MA_COD_CT, with no per-unit procedure.
					dataTable = dbsql.Fdt_LKE(array, "CPN_MA_COD_CT");
					object[] array2 = new object[]
					{
						text6,
						num,
						text,
						text2,
						text5
					};
					dataTable2 = dbsql.Fdt_LKE(array2, "CPN_MA_COD_CT");
					// If either table has no rows, Rows[0] throws and the outer catch leaves the
					// cells and both fields unchanged.
					this.gr_lke.ActiveRow.Cells["cuoc_cod"].Value = dataTable.Rows[0]["thu_ho"].ToString();
					this.gr_lke.ActiveRow.Cells["cuoc_ct"].Value = dataTable.Rows[0]["chuyen_tien"].ToString();
					this.gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = dataTable2.Rows[0]["thu_ho"].ToString();
					this.gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = dataTable2.Rows[0]["chuyen_tien"].ToString();
					try
					{
						// Sums thu_ho and chuyen_tien as ints; if parsing fails the field keeps
						// its earlier value.
						this.b_tem_cuoc_cod = (double)(int.Parse(dataTable.Rows[0]["thu_ho"].ToString()) + int.Parse(dataTable.Rows[0]["chuyen_tien"].ToString()));
					}
					catch
					{
					}
					try
					{
						this.b_tem_cuoc_cod_dtac = (double)(int.Parse(dataTable2.Rows[0]["thu_ho"].ToString()) + int.Parse(dataTable2.Rows[0]["chuyen_tien"].ToString()));
					}
					catch
					{
						return;
					}
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Runs the same paired lookup on caller-supplied values; for an amount of zero or less it
		/// does nothing, not even clearing cells as tinh_cuoc_cod does.
		/// </summary>
		private void tinh_cuoc_cod_exel(int b_tien_cod, string b_tinh, string b_huyen, string b_ma_kh, string b_so_hieu, string b_ma_dtac)
		{
			se.se_nsd se_nsd = se.Fse_KTRA();
			if (b_tien_cod > 0)
			{
				DataTable dataTable = new DataTable();
				DataTable dataTable2 = new DataTable();
				string text = "0";
				// For the listed units b_ma_dtac from the caller is replaced by TUPHAT, and unit
				// 630 uses ASEAN.
				if (se_nsd.ma_dvi == "650" || se_nsd.ma_dvi == "260" || se_nsd.ma_dvi == "261" || se_nsd.ma_dvi == "262" || se_nsd.ma_dvi == "710" || se_nsd.ma_dvi == "720" || se_nsd.ma_dvi == "730" || se_nsd.ma_dvi == "740" || se_nsd.ma_dvi == "170" || se_nsd.ma_dvi == "171" || se_nsd.ma_dvi == "172" || se_nsd.ma_dvi == "680" || se_nsd.ma_dvi == "681" || se_nsd.ma_dvi == "682" || se_nsd.ma_dvi == "683" || se_nsd.ma_dvi == "684" || se_nsd.ma_dvi == "685" || se_nsd.ma_dvi == "686" || se_nsd.ma_dvi == "687" || se_nsd.ma_dvi == "688" || se_nsd.ma_dvi == "689" || se_nsd.ma_dvi == "690" || se_nsd.ma_dvi == "691" || se_nsd.ma_dvi == "760" || se_nsd.ma_dvi == "144" || se_nsd.ma_dvi == "141" || se_nsd.ma_dvi == "180" || se_nsd.ma_dvi == "181" || se_nsd.ma_dvi == "182" || se_nsd.ma_dvi == "183" || se_nsd.ma_dvi == "184" || se_nsd.ma_dvi == "110" || se_nsd.ma_dvi == "120" || se_nsd.ma_dvi == "150" || se_nsd.ma_dvi == "190" || se_nsd.ma_dvi == "641" || se_nsd.ma_dvi == "280" || se_nsd.ma_dvi == "300" || se_nsd.ma_dvi == "260" || se_nsd.ma_dvi == "310" || se_nsd.ma_dvi == "320" || se_nsd.ma_dvi == "620" || se_nsd.ma_dvi == "470" || se_nsd.ma_dvi == "330" || se_nsd.ma_dvi == "350" || se_nsd.ma_dvi == "642" || se_nsd.ma_dvi == "380" || se_nsd.ma_dvi == "390" || se_nsd.ma_dvi == "400" || se_nsd.ma_dvi == "401" || se_nsd.ma_dvi == "290" || se_nsd.ma_dvi == "420" || se_nsd.ma_dvi == "430" || se_nsd.ma_dvi == "440" || se_nsd.ma_dvi == "460" || se_nsd.ma_dvi == "500" || se_nsd.ma_dvi == "220" || se_nsd.ma_dvi == "340" || se_nsd.ma_dvi == "660" || se_nsd.ma_dvi == "631" || se_nsd.ma_dvi == "550" || se_nsd.ma_dvi == "510" || se_nsd.ma_dvi == "580" || se_nsd.ma_dvi == "240" || se_nsd.ma_dvi == "590" || se_nsd.ma_dvi == "591" || se_nsd.ma_dvi == "850")
				{
					b_ma_dtac = "TUPHAT";
				}
				if (se_nsd.ma_dvi == "630")
				{
					b_ma_dtac = "ASEAN";
				}
				try
				{
					object[] array = new object[]
					{
						b_ma_kh,
						b_tien_cod,
						b_tinh,
						b_huyen,
						text
					};
					dataTable = dbsql.Fdt_LKE(array, "CPN_MA_COD_CT");
					object[] array2 = new object[]
					{
						b_ma_dtac,
						b_tien_cod,
						b_tinh,
						b_huyen,
						text
					};
					dataTable2 = dbsql.Fdt_LKE(array2, "CPN_MA_COD_CT");
					// Cells are written only after both lookups return; a missing row then throws
					// partway through and the catch returns with only the earlier cells set.
					this.gr_lke.ActiveRow.Cells["so_cod"].Value = b_so_hieu;
					this.gr_lke.ActiveRow.Cells["tien_hd"].Value = b_tien_cod;
					this.gr_lke.ActiveRow.Cells["so_hd"].Value = b_so_hieu;
					this.gr_lke.ActiveRow.Cells["cuoc_cod"].Value = dataTable.Rows[0]["thu_ho"].ToString();
					this.gr_lke.ActiveRow.Cells["cuoc_ct"].Value = dataTable.Rows[0]["chuyen_tien"].ToString();
					this.gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = dataTable2.Rows[0]["thu_ho"].ToString();
					this.gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = dataTable2.Rows[0]["chuyen_tien"].ToString();
				}
				catch
				{
					return;
				}
			}
		}

		/// <summary>
		/// Builds a one-row table whose columns are all strings, so the int charges are stored as
		/// text.
		/// </summary>
		private void luu_cod(string b_so_hieu, string b_so_cod, int b_tien_cod, string b_so_hd, int b_cuoc_cod, int b_cuoc_ct, int b_cuoc_cod_dtac, int b_cuoc_ct_dtac)
		{
			DataTable dataTable = new DataTable();
			dataTable.Columns.Add("so_hieu", typeof(string));
			dataTable.Columns.Add("so_cod", typeof(string));
			dataTable.Columns.Add("tien_hd", typeof(string));
			dataTable.Columns.Add("so_hd", typeof(string));
			dataTable.Columns.Add("cuoc_cod", typeof(string));
			dataTable.Columns.Add("cuoc_ct", typeof(string));
			dataTable.Columns.Add("cuoc_cod_dtac", typeof(string));
			dataTable.Columns.Add("cuoc_ct_dtac", typeof(string));
			dataTable.Rows.Add(new object[0]);
			dataTable.Rows[0][0] = b_so_hieu;
			dataTable.Rows[0][1] = b_so_cod;
			dataTable.Rows[0][2] = b_tien_cod;
			dataTable.Rows[0][3] = b_so_hd;
			dataTable.Rows[0][4] = b_cuoc_cod;
			dataTable.Rows[0][5] = b_cuoc_ct;
			dataTable.Rows[0][6] = b_cuoc_cod_dtac;
			dataTable.Rows[0][7] = b_cuoc_ct_dtac;
			dataTable.AcceptChanges();
			try
			{
				// Removes any existing row with this so_hieu from se.ket_qua before appending,
				// keeping one row per so_hieu.
				bang.P_BO_HANG(ref se.ket_qua, "so_hieu", b_so_hieu);
				bang.P_THEM_HANG(ref se.ket_qua, dataTable);
			}
			catch (Exception)
			{
				// If either call throws, se.ket_qua is replaced by a copy of this row alone, so
				// any earlier rows are dropped.
				se.ket_qua = dataTable.Copy();
				return;
			}
		}


		/// <summary>
		/// Puts ret_ma_kh's text into the active grid cell: an empty or blank cell takes the text
		/// as is, otherwise it is appended after a comma, so "A" then "B" gives "A,B".
		/// </summary>
		private void ret_cod_TextChanged(object sender, EventArgs e)
		{
			if (this.gr_lke.ActiveCell.Value.ToString().Trim() == "")
			{
				this.gr_lke.ActiveCell.Value = this.ret_ma_kh.Text;
				return;
			}
			UltraGridCell cell = this.gr_lke.ActiveCell;
			cell.Value = cell.Value?.ToString() + "," + this.ret_ma_kh.Text;
		}

		private void btn_tt_Click(object sender, EventArgs e)
		{
			// Reuses a cpn_tt form that form2.Ff_MO finds open and builds a new one only when none
			// is returned.
			cpn_tt cpn_tt = (cpn_tt)form2.Ff_MO("cpn_tt");
			if (cpn_tt == null)
			{
				cpn_tt = new cpn_tt();
			}
			// Setting Owner ties the cpn_tt window to this form before it is shown and brought to
			// the front.
			cpn_tt.Owner = this;
			cpn_tt.Show();
			cpn_tt.Activate();
		}

		private void bill_dtac_CheckedChanged(object sender, EventArgs e)
		{
			// The checkbox and the list grid are handed to chon_cot, as the phong and dthu
			// handlers do.
			this.chon_cot(this.bill_dtac, this.gr_lke);
		}

		private void phong_CheckedChanged(object sender, EventArgs e)
		{
			this.chon_cot(this.phong, this.gr_lke);
		}

		private void gr_ctu_ClickCell(object sender, ClickCellEventArgs e)
		{
			// Any cell click in gr_ctu calls CHUYEN_HANG with "0" for both arguments.
			this.CHUYEN_HANG("0", "0");
		}

		private void chk_nt_CheckedChanged(object sender, EventArgs e)
		{
			// Checking chk_nt hides the rate label and box; unchecking shows them and resets
			// ty_gia to b_tg, discarding anything typed there.
			if (this.chk_nt.Checked)
			{
				this.lbl_tg.Visible = false;
				this.ty_gia.Visible = false;
				return;
			}
			this.lbl_tg.Visible = true;
			this.ty_gia.Visible = true;
			this.ty_gia.Text = this.b_tg.ToString();
		}

		private void dthu_CheckedChanged(object sender, EventArgs e)
		{
			this.chon_cot(this.dthu, this.gr_lke);
		}

		private void gr_lke_Click(object sender, EventArgs e)
		{
			// Any mouse click on the grid clears b_enter; gr_lke_ClickCell does the same for
			// clicks on a cell.
			this.b_enter = false;
		}

		/// <summary>
		/// Shows the text of the list cell under the mouse as the grid's tool tip, so a value cut off by a narrow column can be read.
		/// </summary>
		private void gr_lke_MouseEnterElement(object sender, Infragistics.Win.UIElementEventArgs e)
		{
			Infragistics.Win.UltraWinGrid.UltraGridCell b_cell = e.Element.GetContext(typeof(Infragistics.Win.UltraWinGrid.UltraGridCell)) as Infragistics.Win.UltraWinGrid.UltraGridCell;
			// When the pointer is not over a cell the method returns early, leaving the current
			// tool tip in place.
			if (b_cell == null) return;
			ultraToolTipManager1.SetUltraToolTip(gr_lke, new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo(b_cell.Text, Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.True));
		}

		private void gr_lke_ClickCell(object sender, ClickCellEventArgs e)
		{
			this.b_enter = false;
		}
	}
}
