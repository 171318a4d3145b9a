/*
 * Builds and outputs a partner dispatch manifest for a single manifest number. bd3_doitac01 loads
 * the lines through a stored procedure picked from the user's unit code and the dr_mau template
 * choice, then copies them into table "BK". It adds a one-row header table "CH" whose columns and
 * values depend on the unit code, b_so_cot and b_kieu_cty. It then resolves the template name and,
 * depending on b_kieu_in, exports to Excel, prints through Excel or opens a report viewer. Several
 * header values are written by column position, so the order in which columns are added is part of
 * the contract.
 */
using transporter;
using Cthuvien;
using System;
using System.Data;
using System.Runtime.InteropServices;
using System.Windows.Forms;
namespace transporter.Forms.KT
{
	/// <summary>
	/// Callers set the public fields b_so_cot and b_kieu_cty before bd3_doitac01 runs, because both
	/// feed the header-layout conditions.
	/// </summary>
	public partial class bke_di : fnhap
	{
		/// <summary>
		/// b_kieu_in chooses the output ("E" export, "I" print, anything else a report window),
		/// b_so_cot gates the extra header columns, and b_so_bke is the manifest number that is
		/// loaded and printed.
		/// </summary>
		private void bd3_doitac01(string b_kieu_in, int b_so_cot, string b_so_bke)
		{
			// oNSD supplies ma_dvi, which drives almost every branch, plus ten_dvi, ten_sv and the
			// ten_db/ten_dbo strings used as Excel offsets.
			se.se_nsd oNSD = se.Fse_KTRA();
			DataSet ddl = new DataSet();
			DataSet ds = new DataSet();
			DataTable dt1 = new DataTable();
			DataTable dt2 = new DataTable();
			string ten_dtac = ten_ctu.Text;
			string ngay_hienthi = ngay_dk_den.Text;
			// Eight positional arguments in the order the procedure expects; only the last one
			// carries the manifest number.
			object[] args = new object[]
			{
				"",
				"0",
				"0",
				"0",
				"",
				"1",
				"",
				b_so_bke
			};
			try
			{
				string sql = "CPN_DTAC_BK_CT";
				// Unit 210 uses its own procedure, and a second one when a non-default template is
				// selected, so the returned columns match that template.
				bool flag = oNSD.ma_dvi == "210";
				if (flag)
				{
					sql = "CPN_DTAC_BK_CT_210";
					string ind_mau = dr_mau.SelectedIndex.ToString();
					bool flag2 = ind_mau != "0";
					if (flag2)
					{
						sql = "CPN_DTAC_BK_CT_211";
					}
				}
				ds = Cthuvien.dbsql.Fds_LKE(args, sql);
				dt1 = ds.Tables[0];
				// An empty result or any load error shows a message and returns before anything is
				// built or output.
				bool flag3 = dt1.Rows.Count == 0;
				if (flag3)
				{
					MessageBox.Show("Không có số liệu");
					return;
				}
			}
			catch (Exception ex3)
			{
				MessageBox.Show("Lỗi: " + ex3.Message);
				return;
			}
			// dt1 already belongs to ds and a DataTable can sit in only one DataSet, so a copy
			// named "BK" goes into the output set.
			dt2 = dt1.Copy();
			dt2.TableName = "BK";
			ddl.Tables.Add(dt2);
			string ma_dtac = this.ma_dtac.Text;
			DataTable dt_ch = new DataTable();
			dt_ch.TableName = "CH";
			dt_ch.Columns.Add("tinh", typeof(string));
			dt_ch.Columns.Add("tong", typeof(string));
			dt_ch.Columns.Add("ngay_ht", typeof(string));
			dt_ch.Columns.Add("ten_dvi", typeof(string));
			dt_ch.Columns.Add("ten_bc", typeof(string));
			// Units 200 and 210 get nv_phat at position 5, which moves every column added after it
			// one place to the right.
			bool flag4 = oNSD.ma_dvi == "200" || oNSD.ma_dvi == "210";
			if (flag4)
			{
				dt_ch.Columns.Add("nv_phat", typeof(string));
			}
			// True only when b_so_cot is 1, b_kieu_cty is not "740", and ma_dvi is either outside
			// this exclusion list or equal to "643". Those units get the manifest number, weight,
			// count, partner and barcode columns.
			bool flag5 = ((oNSD.ma_dvi != "560" && oNSD.ma_dvi != "141" && oNSD.ma_dvi != "230" && oNSD.ma_dvi != "148" && oNSD.ma_dvi != "142" && oNSD.ma_dvi != "250" && oNSD.ma_dvi != "251" && oNSD.ma_dvi != "252" && oNSD.ma_dvi != "253" && oNSD.ma_dvi != "254" && oNSD.ma_dvi != "255" && oNSD.ma_dvi != "531" && oNSD.ma_dvi != "530" && oNSD.ma_dvi != "610" && oNSD.ma_dvi != "611" && oNSD.ma_dvi != "630" && oNSD.ma_dvi != "631" && oNSD.ma_dvi != "650" && oNSD.ma_dvi != "651" && oNSD.ma_dvi != "260" && oNSD.ma_dvi != "261" && oNSD.ma_dvi != "262" && oNSD.ma_dvi != "570" && oNSD.ma_dvi != "571" && oNSD.ma_dvi != "572" && oNSD.ma_dvi != "710" && oNSD.ma_dvi != "550" && oNSD.ma_dvi != "720" && oNSD.ma_dvi != "590" && oNSD.ma_dvi != "730" && oNSD.ma_dvi != "740" && oNSD.ma_dvi != "741" && oNSD.ma_dvi != "743" && oNSD.ma_dvi != "680" && oNSD.ma_dvi != "681" && oNSD.ma_dvi != "682" && oNSD.ma_dvi != "683" && oNSD.ma_dvi != "684" && oNSD.ma_dvi != "685" && oNSD.ma_dvi != "150" && oNSD.ma_dvi != "260" && oNSD.ma_dvi != "300" && oNSD.ma_dvi != "460" && oNSD.ma_dvi != "360" && oNSD.ma_dvi != "300" && oNSD.ma_dvi != "642" && oNSD.ma_dvi != "320" && oNSD.ma_dvi != "620" && oNSD.ma_dvi != "470" && oNSD.ma_dvi != "380" && oNSD.ma_dvi != "390" && oNSD.ma_dvi != "400" && oNSD.ma_dvi != "401" && oNSD.ma_dvi != "402" && oNSD.ma_dvi != "290" && oNSD.ma_dvi != "420" && oNSD.ma_dvi != "430" && oNSD.ma_dvi != "310" && oNSD.ma_dvi != "450" && oNSD.ma_dvi != "460" && oNSD.ma_dvi != "190" && oNSD.ma_dvi != "500" && oNSD.ma_dvi != "330" && oNSD.ma_dvi != "331" && oNSD.ma_dvi != "332" && oNSD.ma_dvi != "280" && oNSD.ma_dvi != "340" && oNSD.ma_dvi != "510" && oNSD.ma_dvi != "660" && oNSD.ma_dvi != "460" && oNSD.ma_dvi != "850" && oNSD.ma_dvi != "210" && oNSD.ma_dvi != "920" && oNSD.ma_dvi != "900" && oNSD.ma_dvi != "910" && oNSD.ma_dvi != "890" && oNSD.ma_dvi != "510" && oNSD.ma_dvi != "350" && oNSD.ma_dvi != "351" && oNSD.ma_dvi != "930" && oNSD.ma_dvi != "130" && oNSD.ma_dvi != "950" && oNSD.ma_dvi != "490" && oNSD.ma_dvi != "640" && oNSD.ma_dvi != "641" && oNSD.ma_dvi != "642" && oNSD.ma_dvi != "650" && oNSD.ma_dvi != "651" && oNSD.ma_dvi != "520" && oNSD.ma_dvi != "160" && oNSD.ma_dvi != "170" && oNSD.ma_dvi != "120" && oNSD.ma_dvi != "710" && oNSD.ma_dvi != "550" && oNSD.ma_dvi != "990" && this.b_kieu_cty != "740" && oNSD.ma_dvi != "780" && oNSD.ma_dvi != "700" && oNSD.ma_dvi != "840" && oNSD.ma_dvi != "841" && oNSD.ma_dvi != "842" && oNSD.ma_dvi != "860" && oNSD.ma_dvi != "861") || oNSD.ma_dvi == "643") && b_so_cot == 1;
			if (flag5)
			{
				dt_ch.Columns.Add("so_bke", typeof(string));
				dt_ch.Columns.Add("tong_kl", typeof(string));
				dt_ch.Columns.Add("tong_sl", typeof(string));
				dt_ch.Columns.Add("dtac", typeof(string));
				dt_ch.Columns.Add("barcode", typeof(string));
				bool flag6 = oNSD.ma_dvi == "620";
				if (flag6)
				{
					dt_ch.Columns.Add("tong_cod", typeof(string));
					dt_ch.Columns.Add("tong_kien", typeof(string));
				}
			}
			bool flag7 = oNSD.ma_dvi == "650" || oNSD.ma_dvi == "651";
			if (flag7)
			{
				dt_ch.Columns.Add("tong_thu", typeof(string));
				dt_ch.Columns.Add("tong_cod", typeof(string));
			}
			bool flag8 = oNSD.ma_dvi == "640" || oNSD.ma_dvi == "641" || oNSD.ma_dvi == "642" || oNSD.ma_dvi == "643";
			if (flag8)
			{
				dt_ch.Columns.Add("tong_thu", typeof(float));
				dt_ch.Columns.Add("tong_cod", typeof(float));
			}
			dt_ch.Columns.Add("ten_bke", typeof(string));
			dt_ch.Columns.Add("ngay_dk_den", typeof(string));
			dt_ch.Columns.Add("nsd", typeof(string));
			bool flag9 = oNSD.ma_dvi == "210";
			if (flag9)
			{
				dt_ch.Columns.Add("bill_cod", typeof(int));
				dt_ch.Columns.Add("bill_ht", typeof(int));
				dt_ch.Columns.Add("bill_th", typeof(int));
				dt_ch.Columns.Add("kvuc_bta", typeof(string));
			}
			bool flag10 = oNSD.ma_dvi == "750";
			if (flag10)
			{
				dt_ch.Columns.Add("ghi_chu", typeof(string));
			}
			// Adds one empty header row that all the following writes fill, by index or by name.
			dt_ch.Rows.Add(new object[0]);
			dt_ch.Rows[0][0] = ma_dtac;
			// The line count is stored in a string column, so 12 lines becomes "12".
			dt_ch.Rows[0][1] = dt1.Rows.Count;
			dt_ch.Rows[0][2] = ngay_ht.Text;
			dt_ch.Rows[0][3] = oNSD.ten_dvi;
			dt_ch.Rows[0][4] = "BẢN KÊ ĐỐI TÁC";
			try
			{
				bool flag11 = oNSD.ma_dvi == "330" || oNSD.ma_dvi == "331";
				if (flag11)
				{
					// Units 330 and 331 replace the title with ten_nsd from the second result
					// table; if that table or row is missing, the default title stays.
					dt_ch.Rows[0][4] = ds.Tables[1].Rows[0]["ten_nsd"].ToString();
				}
			}
			catch
			{
			}
			// Writes to positions 5 to 11 assume the layout built above. With no nv_phat column,
			// position 5 is so_bke, 6 is tong_kl and 9 is barcode.
			bool flag12 = ((oNSD.ma_dvi != "560" && oNSD.ma_dvi != "141" && oNSD.ma_dvi != "230" && oNSD.ma_dvi != "142" && oNSD.ma_dvi != "148" && oNSD.ma_dvi != "251" && oNSD.ma_dvi != "250" && oNSD.ma_dvi != "252" && oNSD.ma_dvi != "253" && oNSD.ma_dvi != "254" && oNSD.ma_dvi != "255" && oNSD.ma_dvi != "530" && oNSD.ma_dvi != "531" && oNSD.ma_dvi != "610" && oNSD.ma_dvi != "611" && oNSD.ma_dvi != "630" && oNSD.ma_dvi != "631" && oNSD.ma_dvi != "650" && oNSD.ma_dvi != "651" && oNSD.ma_dvi != "260" && oNSD.ma_dvi != "261" && oNSD.ma_dvi != "262" && oNSD.ma_dvi != "570" && oNSD.ma_dvi != "571" && oNSD.ma_dvi != "572" && oNSD.ma_dvi != "720" && oNSD.ma_dvi != "590" && oNSD.ma_dvi != "730" && oNSD.ma_dvi != "740" && oNSD.ma_dvi != "741" && oNSD.ma_dvi != "743" && oNSD.ma_dvi != "680" && oNSD.ma_dvi != "681" && oNSD.ma_dvi != "682" && oNSD.ma_dvi != "683" && oNSD.ma_dvi != "684" && oNSD.ma_dvi != "685" && oNSD.ma_dvi != "150" && oNSD.ma_dvi != "260" && oNSD.ma_dvi != "300" && oNSD.ma_dvi != "460" && oNSD.ma_dvi != "360" && oNSD.ma_dvi != "642" && oNSD.ma_dvi != "320" && oNSD.ma_dvi != "620" && oNSD.ma_dvi != "470" && oNSD.ma_dvi != "380" && oNSD.ma_dvi != "390" && oNSD.ma_dvi != "400" && oNSD.ma_dvi != "401" && oNSD.ma_dvi != "402" && oNSD.ma_dvi != "290" && oNSD.ma_dvi != "420" && oNSD.ma_dvi != "430" && oNSD.ma_dvi != "310" && oNSD.ma_dvi != "450" && oNSD.ma_dvi != "190" && oNSD.ma_dvi != "500" && oNSD.ma_dvi != "330" && oNSD.ma_dvi != "331" && oNSD.ma_dvi != "332" && oNSD.ma_dvi != "280" && oNSD.ma_dvi != "340" && oNSD.ma_dvi != "660" && oNSD.ma_dvi != "460" && oNSD.ma_dvi != "850" && oNSD.ma_dvi != "210" && oNSD.ma_dvi != "900" && oNSD.ma_dvi != "920" && oNSD.ma_dvi != "910" && oNSD.ma_dvi != "890" && oNSD.ma_dvi != "510" && oNSD.ma_dvi != "350" && oNSD.ma_dvi != "351" && oNSD.ma_dvi != "930" && oNSD.ma_dvi != "130" && oNSD.ma_dvi != "950" && oNSD.ma_dvi != "490" && oNSD.ma_dvi != "640" && oNSD.ma_dvi != "641" && oNSD.ma_dvi != "642" && oNSD.ma_dvi != "650" && oNSD.ma_dvi != "651" && oNSD.ma_dvi != "520" && oNSD.ma_dvi != "160" && oNSD.ma_dvi != "170" && oNSD.ma_dvi != "120" && oNSD.ma_dvi != "710" && oNSD.ma_dvi != "550" && this.b_kieu_cty != "740" && oNSD.ma_dvi != "990" && oNSD.ma_dvi != "780" && oNSD.ma_dvi != "700" && oNSD.ma_dvi != "860" && oNSD.ma_dvi != "861" && oNSD.ma_dvi != "840" && oNSD.ma_dvi != "841") || oNSD.ma_dvi == "842") && b_so_cot == 1;
			if (flag12)
			{
				dt_ch.Rows[0][5] = b_so_bke;
				dt_ch.Rows[0][6] = Cthuvien.bang.Fn_TIM_TONG(dt1, "kluong");
				dt_ch.Rows[0][7] = dt1.Rows.Count;
				try
				{
					dt_ch.Rows[0][8] = ma_dtac;
					// The manifest number is wrapped in asterisks, so "BK001" becomes "*BK001*".
					// Errors from missing positions 8 or 9 are swallowed.
					dt_ch.Rows[0][9] = "*" + b_so_bke + "*";
				}
				catch
				{
				}
				bool flag13 = oNSD.ma_dvi == "620";
				if (flag13)
				{
					dt_ch.Rows[0][10] = Cthuvien.bang.Fn_TIM_TONG(dt1, "tien_cod");
					dt_ch.Rows[0][11] = Cthuvien.bang.Fn_TIM_TONG(dt1, "sokien");
				}
			}
			dt_ch.Rows[0]["ten_bke"] = ten_ctu.Text;
			dt_ch.Rows[0]["ngay_dk_den"] = ngay_hienthi;
			try
			{
				// dt1 has at least one row at this point, so only a missing nsd column can fail,
				// and that failure leaves the field empty.
				dt_ch.Rows[0]["nsd"] = dt1.Rows[0]["nsd"].ToString();
			}
			catch
			{
			}
			bool flag14 = oNSD.ma_dvi == "210";
			if (flag14)
			{
				// Unit 210 reads four values from the third result table with no guard, so a
				// missing table ends the method with an exception. The bill_ values are converted
				// into int columns when assigned.
				dt_ch.Rows[0]["bill_cod"] = ds.Tables[2].Rows[0]["bill_cod"].ToString();
				dt_ch.Rows[0]["bill_ht"] = ds.Tables[2].Rows[0]["bill_ht"].ToString();
				dt_ch.Rows[0]["bill_th"] = ds.Tables[2].Rows[0]["bill_th"].ToString();
				dt_ch.Rows[0]["kvuc_bta"] = ds.Tables[2].Rows[0]["kvuc_bta"].ToString();
			}
			bool flag15 = oNSD.ma_dvi == "750";
			if (flag15)
			{
				// Under unit 750 the note is filled only when the partner value is exactly "EMS"
				// and is left empty otherwise.
				bool flag16 = this.ma_dtac.Value.ToString() == "EMS";
				if (flag16)
				{
					dt_ch.Rows[0]["ghi_chu"] = "(Bảng kê đã bao gồm VAT + PPXD)";
				}
				else
				{
					dt_ch.Rows[0]["ghi_chu"] = "";
				}
			}
			bool flag17 = oNSD.ma_dvi == "640" || oNSD.ma_dvi == "641" || oNSD.ma_dvi == "642" || oNSD.ma_dvi == "643";
			if (flag17)
			{
				// For units 640 to 643 the totals are written by column name, so their position
				// does not matter. Weight, revenue and COD come from Fn_TIM_TONG over the kluong,
				// dthu and tien_cod columns.
				dt_ch.Rows[0]["tong_kl"] = Cthuvien.bang.Fn_TIM_TONG(dt1, "kluong");
				dt_ch.Rows[0]["tong_sl"] = dt1.Rows.Count;
				dt_ch.Rows[0]["tong_thu"] = Cthuvien.bang.Fn_TIM_TONG(dt1, "dthu");
				dt_ch.Rows[0]["tong_cod"] = Cthuvien.bang.Fn_TIM_TONG(dt1, "tien_cod");
			}
			ddl.Tables.Add(dt_ch);
			string report_name = "bd3_dtac";
			try
			{
				// The template name comes from the first row's ten_bc; any lookup failure keeps
				// "bd3_dtac".
				DataTable dt3 = Cthuvien.dbsql.Fdt_LKE("BD3_DTAC", "PBP_KIEU_BC");
				report_name = dt3.Rows[0]["ten_bc"].ToString();
			}
			catch
			{
			}
			bool visible = dr_mau.Visible;
			if (visible)
			{
				try
				{
					// The suffix is applied only while dr_mau is visible, so index 2 turns
					// "bd3_dtac" into "bd3_dtac_2". The procedure choice above checks the index
					// without checking visibility.
					string ind_mau = dr_mau.SelectedIndex.ToString();
					bool flag18 = ind_mau != "0";
					if (flag18)
					{
						report_name = report_name + "_" + ind_mau;
					}
				}
				catch
				{
				}
			}
			string saveFileAs = "";
			bool flag19 = b_kieu_in == "E";
			if (flag19)
			{
				try
				{
					float left = 0f;
					float top = 0f;
					try
					{
						// Each parse can fail on its own, so a valid ten_db with an invalid
						// ten_dbo gives a parsed left and a top of 0.
						left = float.Parse(oNSD.ten_db);
						top = float.Parse(oNSD.ten_dbo);
					}
					catch
					{
					}
					bool flag20 = oNSD.ma_dvi == "580";
					if (flag20)
					{
						// Unit 580 fills an .xlsx template through InputExcel_goc_NoExcel. All
						// other units fill an .xml template using the server name and offsets.
						c_excelmau.InputExcel_goc_NoExcel(ddl, report_name + ".xlsx", "output/", ref saveFileAs);
					}
					else
					{
						c_excelmau.InputExcel(ddl, report_name + ".xml", "output/", ref saveFileAs, oNSD.ten_sv, left, top, 0f, 0f);
					}
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message);
				}
			}
			else
			{
				bool flag21 = b_kieu_in == "I";
				if (flag21)
				{
					try
					{
						float left2 = 0f;
						float top2 = 0f;
						try
						{
							left2 = float.Parse(oNSD.ten_db);
							top2 = float.Parse(oNSD.ten_dbo);
						}
						catch
						{
						}
						// Printing uses the .xml template with the same offsets, and errors appear
						// only in a message box.
						c_excelmau.PrintExcel(ddl, report_name + ".xml", "output/", ref saveFileAs, oNSD.ten_sv, left2, top2, 0f, 0f);
					}
					catch (Exception ex2)
					{
						MessageBox.Show(ex2.Message);
					}
				}
				else
				{
					// Any b_kieu_in other than "E" or "I" opens the .rpt template in a BC_KT
					// window built on the "BK" and "CH" tables.
					QuameFen.BC_KT bC_KT = new QuameFen.BC_KT(ddl, report_name + ".rpt", "");
					bC_KT.Show();
				}
			}
		}
	}
}
