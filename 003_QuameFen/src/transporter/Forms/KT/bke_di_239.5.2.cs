/*
 * Builds and outputs a partner statement for one statement number. A stored procedure is queried
 * for the detail rows. Those rows are reshaped into a detail table named BK and a one-row header
 * table named CH, and both go into a DataSet that is sent to an Excel template or to a report
 * form. Almost every step branches on the unit code ma_dvi from the session object, which decides
 * the procedure name, which optional column groups exist and which table is finally printed. Cells
 * are written by position as well as by name, so the column order built for BK and CH must match
 * the order of the positional writes that follow.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace transporter.Forms.KT
{
	public partial class bke_di_239 : Cthuvien.fnhap
	{
		/// <summary>
		/// Reads the rows for b_so_bke and renders them. b_kieu_in selects the output: "E" exports,
		/// "I" prints, and any other value opens the report form. b_so_cot must equal 1 for the
		/// wider layout groups behind flag3, flag25 and flag32 to apply. The method returns early,
		/// after a message box, when the query fails or returns no rows.
		/// </summary>
		private void bd3_doitac(string b_kieu_in, int b_so_cot, string b_so_bke)
		{
			// Session values used throughout: ma_dvi drives every branch, ten_dvi fills the
			// header, and ten_sv, ten_db and ten_dbo feed the Excel calls.
			Cthuvien.se.se_nsd se_nsd = Cthuvien.se.Fse_KTRA();
			DataSet dataSet = new DataSet();
			DataSet dataSet2 = new DataSet();
			DataTable dataTable = new DataTable();
			DataTable dataTable2 = new DataTable();
			string str = this.ten_ctu.Text;
			string str2 = this.ngay_dk_den.Text;
			// Eight positional parameters for the procedure. Only the last one varies here; it
			// carries the statement number passed in.
			object[] sm_tim = new object[]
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
				// Unit 210 uses its own procedure. Any dr_mau index other than 0 switches to the
				// _211 variant; because the index is compared as text, this includes -1 when
				// nothing is selected. Later code for unit 210 reads a third result table, so both
				// 210 variants must return one.
				string b_sprocduce = "CPN_DTAC_BK_CT";
				if (se_nsd.ma_dvi == "210")
				{
					b_sprocduce = "CPN_DTAC_BK_CT_210";
					string text = this.dr_mau.SelectedIndex.ToString();
					if (text != "0")
					{
						b_sprocduce = "CPN_DTAC_BK_CT_211";
					}
				}
				// Only the first result table becomes the detail source. dataSet2 is still needed
				// later, because the header step reads Tables[1] for units 330 and 331 and
				// Tables[2] for unit 210.
				dataSet2 = Cthuvien.dbsql.Fds_LKE(sm_tim, b_sprocduce);
				dataTable = dataSet2.Tables[0];
				// An empty result stops here, so everything below can assume at least one detail
				// row and a header row count of at least 1.
				bool flag = dataTable.Rows.Count == 0;
				if (flag)
				{
					MessageBox.Show("Không có số liệu");
					return;
				}
			}
			catch (Exception ex)
			{
				// Any failure in the query, including a missing Tables[0], is shown to the user
				// and ends the method without output.
				MessageBox.Show("Lỗi: " + ex.Message, "");
				return;
			}
			// The reshaped detail table. Its six base columns hold positions 0 to 5, and each
			// optional group below is appended after them, so a column's position depends on which
			// groups were added for the current unit.
			DataTable dataTable3 = new DataTable();
			dataTable3.Columns.Add("stt", typeof(string));
			dataTable3.Columns.Add("so_hieu", typeof(string));
			dataTable3.Columns.Add("ma_kh", typeof(string));
			dataTable3.Columns.Add("kluong", typeof(string));
			dataTable3.Columns.Add("tinh", typeof(string));
			dataTable3.Columns.Add("ghi_chu", typeof(string));
			// Adds sender and receiver details at positions 6 to 11, but only when the unit is in
			// this list and b_so_cot is 1. The non-short-circuit & gives the same result as &&
			// here, since both sides are plain bools.
			bool flag3 = (se_nsd.ma_dvi == "200" || se_nsd.ma_dvi == "141" || se_nsd.ma_dvi == "148" || se_nsd.ma_dvi == "142" || se_nsd.ma_dvi == "210" || se_nsd.ma_dvi == "230" || se_nsd.ma_dvi == "250" || se_nsd.ma_dvi == "251" || se_nsd.ma_dvi == "252" || se_nsd.ma_dvi == "253" || se_nsd.ma_dvi == "254" || se_nsd.ma_dvi == "255" || se_nsd.ma_dvi == "530" || se_nsd.ma_dvi == "531" || se_nsd.ma_dvi == "610" || se_nsd.ma_dvi == "611" || se_nsd.ma_dvi == "630" || se_nsd.ma_dvi == "631" || se_nsd.ma_dvi == "650" || se_nsd.ma_dvi == "651" || se_nsd.ma_dvi == "260" || se_nsd.ma_dvi == "261" || se_nsd.ma_dvi == "262" || se_nsd.ma_dvi == "570" || se_nsd.ma_dvi == "571" || se_nsd.ma_dvi == "572" || se_nsd.ma_dvi == "710" || se_nsd.ma_dvi == "550" || se_nsd.ma_dvi == "550" || se_nsd.ma_dvi == "720" || se_nsd.ma_dvi == "590" || se_nsd.ma_dvi == "730" || se_nsd.ma_dvi == "740" || se_nsd.ma_dvi == "741" || se_nsd.ma_dvi == "743" || se_nsd.ma_dvi == "680" || se_nsd.ma_dvi == "681" || se_nsd.ma_dvi == "682" || se_nsd.ma_dvi == "683" || se_nsd.ma_dvi == "684" || se_nsd.ma_dvi == "685" || se_nsd.ma_dvi == "150" || se_nsd.ma_dvi == "260" || se_nsd.ma_dvi == "300" || se_nsd.ma_dvi == "460" || se_nsd.ma_dvi == "360" || se_nsd.ma_dvi == "642" || se_nsd.ma_dvi == "320" || se_nsd.ma_dvi == "340" || se_nsd.ma_dvi == "620" || se_nsd.ma_dvi == "470" || se_nsd.ma_dvi == "380" || se_nsd.ma_dvi == "390" || se_nsd.ma_dvi == "400" || se_nsd.ma_dvi == "401" || se_nsd.ma_dvi == "402" || se_nsd.ma_dvi == "290" || se_nsd.ma_dvi == "420" || se_nsd.ma_dvi == "430" || se_nsd.ma_dvi == "310" || se_nsd.ma_dvi == "450" || se_nsd.ma_dvi == "460" || se_nsd.ma_dvi == "190" || se_nsd.ma_dvi == "500" || se_nsd.ma_dvi == "460" || se_nsd.ma_dvi == "330" || se_nsd.ma_dvi == "331" || se_nsd.ma_dvi == "332" || se_nsd.ma_dvi == "280" || se_nsd.ma_dvi == "510" || se_nsd.ma_dvi == "660" || se_nsd.ma_dvi == "460" || se_nsd.ma_dvi == "850" || se_nsd.ma_dvi == "210" || se_nsd.ma_dvi == "900" || se_nsd.ma_dvi == "910" || se_nsd.ma_dvi == "920" || se_nsd.ma_dvi == "890" || se_nsd.ma_dvi == "580" || se_nsd.ma_dvi == "610" || se_nsd.ma_dvi == "510" || se_nsd.ma_dvi == "350" || se_nsd.ma_dvi == "351" || se_nsd.ma_dvi == "190" || se_nsd.ma_dvi == "930" || se_nsd.ma_dvi == "130" || se_nsd.ma_dvi == "950" || se_nsd.ma_dvi == "490" || se_nsd.ma_dvi == "640" || se_nsd.ma_dvi == "641" || se_nsd.ma_dvi == "642" || se_nsd.ma_dvi == "643" || se_nsd.ma_dvi == "650" || se_nsd.ma_dvi == "651" || se_nsd.ma_dvi == "520" || se_nsd.ma_dvi == "160" || se_nsd.ma_dvi == "170" || se_nsd.ma_dvi == "120" || se_nsd.ma_dvi == "710" || se_nsd.ma_dvi == "550" || se_nsd.ma_dvi == "990" || se_nsd.ma_dvi == "802" || se_nsd.ma_dvi == "804" || se_nsd.ma_dvi == "803" || this.b_kieu_cty == "740" || se_nsd.ma_dvi == "750" || se_nsd.ma_dvi == "780" || se_nsd.ma_dvi == "700" || se_nsd.ma_dvi == "840" || se_nsd.ma_dvi == "841" || se_nsd.ma_dvi == "842" || se_nsd.ma_dvi == "860" || se_nsd.ma_dvi == "861") & b_so_cot == 1;
			if (flag3)
			{
				dataTable3.Columns.Add("bill_dtac", typeof(string));
				dataTable3.Columns.Add("dchi", typeof(string));
				dataTable3.Columns.Add("ten_kh", typeof(string));
				dataTable3.Columns.Add("ten_nnhan", typeof(string));
				dataTable3.Columns.Add("dt_nnhan", typeof(string));
				dataTable3.Columns.Add("loai_thu", typeof(string));
			}
			// Adds the phone and money group. Unlike flag3, this does not depend on b_so_cot. When
			// both groups apply, these columns land at positions 12 to 16.
			bool flag4 = se_nsd.ma_dvi == "650" || se_nsd.ma_dvi == "651" || se_nsd.ma_dvi == "710" || se_nsd.ma_dvi == "550" || se_nsd.ma_dvi == "590" || se_nsd.ma_dvi == "730" || se_nsd.ma_dvi == "740" || se_nsd.ma_dvi == "741" || se_nsd.ma_dvi == "743" || se_nsd.ma_dvi == "680" || se_nsd.ma_dvi == "681" || se_nsd.ma_dvi == "682" || se_nsd.ma_dvi == "683" || se_nsd.ma_dvi == "684" || se_nsd.ma_dvi == "685" || se_nsd.ma_dvi == "150" || se_nsd.ma_dvi == "260" || se_nsd.ma_dvi == "300" || se_nsd.ma_dvi == "460" || se_nsd.ma_dvi == "360" || se_nsd.ma_dvi == "642" || se_nsd.ma_dvi == "320" || se_nsd.ma_dvi == "620" || se_nsd.ma_dvi == "470" || se_nsd.ma_dvi == "380" || se_nsd.ma_dvi == "390" || se_nsd.ma_dvi == "400" || se_nsd.ma_dvi == "401" || se_nsd.ma_dvi == "402" || se_nsd.ma_dvi == "290" || se_nsd.ma_dvi == "420" || se_nsd.ma_dvi == "430" || se_nsd.ma_dvi == "310" || se_nsd.ma_dvi == "450" || se_nsd.ma_dvi == "460" || se_nsd.ma_dvi == "190" || se_nsd.ma_dvi == "500" || se_nsd.ma_dvi == "330" || se_nsd.ma_dvi == "331" || se_nsd.ma_dvi == "332" || se_nsd.ma_dvi == "280" || se_nsd.ma_dvi == "340" || se_nsd.ma_dvi == "510" || se_nsd.ma_dvi == "850" || se_nsd.ma_dvi == "210" || se_nsd.ma_dvi == "900" || se_nsd.ma_dvi == "910" || se_nsd.ma_dvi == "920" || se_nsd.ma_dvi == "890" || se_nsd.ma_dvi == "580" || se_nsd.ma_dvi == "610" || se_nsd.ma_dvi == "510" || se_nsd.ma_dvi == "350" || se_nsd.ma_dvi == "351" || se_nsd.ma_dvi == "190" || se_nsd.ma_dvi == "930" || se_nsd.ma_dvi == "130" || se_nsd.ma_dvi == "950" || se_nsd.ma_dvi == "490" || se_nsd.ma_dvi == "640" || se_nsd.ma_dvi == "641" || se_nsd.ma_dvi == "642" || se_nsd.ma_dvi == "643" || se_nsd.ma_dvi == "520" || se_nsd.ma_dvi == "160" || se_nsd.ma_dvi == "170" || se_nsd.ma_dvi == "120" || se_nsd.ma_dvi == "710" || se_nsd.ma_dvi == "550" || se_nsd.ma_dvi == "990" || se_nsd.ma_dvi == "80" || se_nsd.ma_dvi == "803" || se_nsd.ma_dvi == "804" || this.b_kieu_cty == "740" || se_nsd.ma_dvi == "860" || se_nsd.ma_dvi == "861" || se_nsd.ma_dvi == "840" || se_nsd.ma_dvi == "841" || se_nsd.ma_dvi == "842";
			if (flag4)
			{
				dataTable3.Columns.Add("dthoai_gui", typeof(string));
				dataTable3.Columns.Add("tien_thu", typeof(string));
				dataTable3.Columns.Add("tien_cod", typeof(string));
				dataTable3.Columns.Add("ttdn", typeof(int));
				dataTable3.Columns.Add("barcode", typeof(int));
			}
			// Adds loai_bp and sokien for a few units. When flag3 and flag4 also hold, they sit at
			// positions 17 and 18, which is what the positional writes in the loop expect for
			// units 620, 210 and 120.
			bool flag5 = se_nsd.ma_dvi == "620" || se_nsd.ma_dvi == "210" || se_nsd.ma_dvi == "120" || se_nsd.ma_dvi == "860" || se_nsd.ma_dvi == "861" || se_nsd.ma_dvi == "840" || se_nsd.ma_dvi == "841" || se_nsd.ma_dvi == "842";
			if (flag5)
			{
				dataTable3.Columns.Add("loai_bp", typeof(string));
				dataTable3.Columns.Add("sokien", typeof(int));
			}
			// Unit 590 gets a dthu column, appended after the money group.
			bool flag6 = se_nsd.ma_dvi == "590";
			if (flag6)
			{
				dataTable3.Columns.Add("dthu", typeof(int));
			}
			// This group also adds a column named loai_bp. A DataTable rejects a second column
			// with the same name, so no unit may match both this list and flag5's.
			bool flag7 = se_nsd.ma_dvi == "500" || se_nsd.ma_dvi == "490" || se_nsd.ma_dvi == "640" || se_nsd.ma_dvi == "641" || se_nsd.ma_dvi == "642" || se_nsd.ma_dvi == "650" || se_nsd.ma_dvi == "651" || se_nsd.ma_dvi == "640" || se_nsd.ma_dvi == "641" || se_nsd.ma_dvi == "642" || se_nsd.ma_dvi == "643";
			if (flag7)
			{
				dataTable3.Columns.Add("loai_bp", typeof(string));
				dataTable3.Columns.Add("dvu", typeof(string));
				dataTable3.Columns.Add("ngay_ht", typeof(string));
			}
			// Adds a district column, filled by name in the loop for the same two units.
			bool flag8 = se_nsd.ma_dvi == "300" || se_nsd.ma_dvi == "990";
			if (flag8)
			{
				dataTable3.Columns.Add("quan_huyen", typeof(string));
			}
			// Adds a receiving-company column for units 840 to 842, filled by name in the loop.
			bool flag9 = se_nsd.ma_dvi == "840" || se_nsd.ma_dvi == "841" || se_nsd.ma_dvi == "842";
			if (flag9)
			{
				dataTable3.Columns.Add("cty_nhan", typeof(string));
			}
			// Produces one output row per source row, in source order.
			int rowCount = dataTable.Rows.Count;
			for (int i = 0; i < rowCount; i++)
			{
				// For these three units, a blank sokien in the source is set to "1" in place
				// before copying. The copy at position 18, and for unit 620 the sokien total in
				// the header, then count 1 instead of an empty value.
				bool flag10 = se_nsd.ma_dvi == "620" || se_nsd.ma_dvi == "210" || se_nsd.ma_dvi == "120";
				if (flag10)
				{
					bool flag11 = dataTable.Rows[i]["sokien"].ToString() == "";
					if (flag11)
					{
						dataTable.Rows[i]["sokien"] = "1";
					}
				}
				DataRow dataRow = dataTable3.NewRow();
				// stt is numbered from 1 regardless of any numbering in the source; the int is
				// stored as text because the column is a string column.
				dataRow[0] = i + 1;
				bool flag12 = se_nsd.ma_dvi == "300" || se_nsd.ma_dvi == "990";
				if (flag12)
				{
					dataRow["quan_huyen"] = dataTable.Rows[i]["quan_huyen"].ToString();
				}
				// Positions 1 to 5 are copied by index, so the procedure must return its first six
				// columns in the same order as the base columns here.
				dataRow[1] = dataTable.Rows[i][1].ToString();
				dataRow[2] = dataTable.Rows[i][2].ToString();
				dataRow[3] = dataTable.Rows[i][3].ToString();
				dataRow[4] = dataTable.Rows[i][4].ToString();
				dataRow[5] = dataTable.Rows[i][5].ToString();
				// The unit list is close to flag3's but has no b_so_cot check. The writes to
				// positions 6 to 11 need that group's columns, so any unit matching here must have
				// received them above.
				bool flag13 = se_nsd.ma_dvi == "200" || se_nsd.ma_dvi == "210" || se_nsd.ma_dvi == "230" || se_nsd.ma_dvi == "141" || se_nsd.ma_dvi == "148" || se_nsd.ma_dvi == "142" || se_nsd.ma_dvi == "250" || se_nsd.ma_dvi == "251" || se_nsd.ma_dvi == "252" || se_nsd.ma_dvi == "253" || se_nsd.ma_dvi == "254" || se_nsd.ma_dvi == "255" || se_nsd.ma_dvi == "531" || se_nsd.ma_dvi == "530" || se_nsd.ma_dvi == "610" || se_nsd.ma_dvi == "611" || se_nsd.ma_dvi == "630" || se_nsd.ma_dvi == "631" || se_nsd.ma_dvi == "650" || se_nsd.ma_dvi == "651" || se_nsd.ma_dvi == "260" || se_nsd.ma_dvi == "261" || se_nsd.ma_dvi == "262" || se_nsd.ma_dvi == "570" || se_nsd.ma_dvi == "571" || se_nsd.ma_dvi == "572" || se_nsd.ma_dvi == "710" || se_nsd.ma_dvi == "550" || se_nsd.ma_dvi == "720" || se_nsd.ma_dvi == "590" || se_nsd.ma_dvi == "730" || se_nsd.ma_dvi == "740" || se_nsd.ma_dvi == "741" || se_nsd.ma_dvi == "743" || se_nsd.ma_dvi == "680" || se_nsd.ma_dvi == "681" || se_nsd.ma_dvi == "682" || se_nsd.ma_dvi == "683" || se_nsd.ma_dvi == "684" || se_nsd.ma_dvi == "685" || se_nsd.ma_dvi == "150" || se_nsd.ma_dvi == "260" || se_nsd.ma_dvi == "300" || se_nsd.ma_dvi == "460" || se_nsd.ma_dvi == "360" || se_nsd.ma_dvi == "642" || se_nsd.ma_dvi == "320" || se_nsd.ma_dvi == "620" || se_nsd.ma_dvi == "470" || se_nsd.ma_dvi == "380" || se_nsd.ma_dvi == "390" || se_nsd.ma_dvi == "400" || se_nsd.ma_dvi == "401" || se_nsd.ma_dvi == "402" || se_nsd.ma_dvi == "290" || se_nsd.ma_dvi == "420" || se_nsd.ma_dvi == "430" || se_nsd.ma_dvi == "460" || se_nsd.ma_dvi == "310" || se_nsd.ma_dvi == "450" || se_nsd.ma_dvi == "190" || se_nsd.ma_dvi == "500" || se_nsd.ma_dvi == "330" || se_nsd.ma_dvi == "331" || se_nsd.ma_dvi == "332" || se_nsd.ma_dvi == "280" || se_nsd.ma_dvi == "340" || se_nsd.ma_dvi == "510" || se_nsd.ma_dvi == "660" || se_nsd.ma_dvi == "460" || se_nsd.ma_dvi == "850" || se_nsd.ma_dvi == "210" || se_nsd.ma_dvi == "900" || se_nsd.ma_dvi == "920" || se_nsd.ma_dvi == "580" || se_nsd.ma_dvi == "890" || se_nsd.ma_dvi == "510" || se_nsd.ma_dvi == "350" || se_nsd.ma_dvi == "351" || se_nsd.ma_dvi == "930" || se_nsd.ma_dvi == "130" || se_nsd.ma_dvi == "950" || se_nsd.ma_dvi == "490" || se_nsd.ma_dvi == "640" || se_nsd.ma_dvi == "641" || se_nsd.ma_dvi == "642" || se_nsd.ma_dvi == "643" || se_nsd.ma_dvi == "650" || se_nsd.ma_dvi == "651" || se_nsd.ma_dvi == "520" || se_nsd.ma_dvi == "160" || se_nsd.ma_dvi == "170" || se_nsd.ma_dvi == "120" || se_nsd.ma_dvi == "710" || se_nsd.ma_dvi == "550" || se_nsd.ma_dvi == "990" || se_nsd.ma_dvi == "803" || se_nsd.ma_dvi == "802" || se_nsd.ma_dvi == "804" || this.b_kieu_cty == "740" || se_nsd.ma_dvi == "750" || se_nsd.ma_dvi == "780" || se_nsd.ma_dvi == "700" || se_nsd.ma_dvi == "840" || se_nsd.ma_dvi == "841" || se_nsd.ma_dvi == "842" || se_nsd.ma_dvi == "860" || se_nsd.ma_dvi == "861";
				if (flag13)
				{
					dataRow[6] = dataTable.Rows[i][6].ToString();
					dataRow[7] = dataTable.Rows[i][7].ToString();
					// Positions 6 and 7 are read from the source by index, while positions 8 to 11
					// are read by source column name.
					dataRow[8] = dataTable.Rows[i]["ten_kh"].ToString();
					dataRow[9] = dataTable.Rows[i]["ten_nnhan"].ToString();
					dataRow[10] = dataTable.Rows[i]["dt_nnhan"].ToString();
					dataRow[11] = dataTable.Rows[i]["loai_thu"].ToString();
				}
				// Copies the money group into positions 12 to 15; this assumes the 6-to-11 group
				// is present ahead of it. The barcode cell at position 16 is not written in this
				// loop.
				bool flag14 = se_nsd.ma_dvi == "650" || se_nsd.ma_dvi == "651" || se_nsd.ma_dvi == "710" || se_nsd.ma_dvi == "550" || se_nsd.ma_dvi == "590" || se_nsd.ma_dvi == "730" || se_nsd.ma_dvi == "740" || se_nsd.ma_dvi == "741" || se_nsd.ma_dvi == "743" || se_nsd.ma_dvi == "680" || se_nsd.ma_dvi == "681" || se_nsd.ma_dvi == "682" || se_nsd.ma_dvi == "683" || se_nsd.ma_dvi == "684" || se_nsd.ma_dvi == "685" || se_nsd.ma_dvi == "150" || se_nsd.ma_dvi == "260" || se_nsd.ma_dvi == "300" || se_nsd.ma_dvi == "460" || se_nsd.ma_dvi == "360" || se_nsd.ma_dvi == "642" || se_nsd.ma_dvi == "320" || se_nsd.ma_dvi == "620" || se_nsd.ma_dvi == "470" || se_nsd.ma_dvi == "380" || se_nsd.ma_dvi == "390" || se_nsd.ma_dvi == "400" || se_nsd.ma_dvi == "401" || se_nsd.ma_dvi == "402" || se_nsd.ma_dvi == "290" || se_nsd.ma_dvi == "420" || se_nsd.ma_dvi == "430" || se_nsd.ma_dvi == "310" || se_nsd.ma_dvi == "450" || se_nsd.ma_dvi == "460" || se_nsd.ma_dvi == "190" || se_nsd.ma_dvi == "500" || se_nsd.ma_dvi == "330" || se_nsd.ma_dvi == "331" || se_nsd.ma_dvi == "332" || se_nsd.ma_dvi == "280" || se_nsd.ma_dvi == "340" || se_nsd.ma_dvi == "510" || se_nsd.ma_dvi == "850" || se_nsd.ma_dvi == "210" || se_nsd.ma_dvi == "900" || se_nsd.ma_dvi == "910" || se_nsd.ma_dvi == "920" || se_nsd.ma_dvi == "890" || se_nsd.ma_dvi == "580" || se_nsd.ma_dvi == "610" || se_nsd.ma_dvi == "510" || se_nsd.ma_dvi == "350" || se_nsd.ma_dvi == "351" || se_nsd.ma_dvi == "930" || se_nsd.ma_dvi == "130" || se_nsd.ma_dvi == "950" || se_nsd.ma_dvi == "490" || se_nsd.ma_dvi == "640" || se_nsd.ma_dvi == "641" || se_nsd.ma_dvi == "642" || se_nsd.ma_dvi == "643" || se_nsd.ma_dvi == "520" || se_nsd.ma_dvi == "160" || se_nsd.ma_dvi == "170" || se_nsd.ma_dvi == "120" || se_nsd.ma_dvi == "710" || se_nsd.ma_dvi == "550" || se_nsd.ma_dvi == "990" || this.b_kieu_cty == "740" || se_nsd.ma_dvi == "860" || se_nsd.ma_dvi == "861" || se_nsd.ma_dvi == "840" || se_nsd.ma_dvi == "841" || se_nsd.ma_dvi == "842";
				if (flag14)
				{
					dataRow[12] = dataTable.Rows[i]["dthoai_gui"].ToString();
					dataRow[13] = dataTable.Rows[i]["tien_thu"].ToString();
					dataRow[14] = dataTable.Rows[i]["tien_cod"].ToString();
					dataRow[15] = dataTable.Rows[i]["ttdn"].ToString();
					// Positions 17 and 18 hold loai_bp and sokien only when flag5's group follows
					// the money group, as it does for these units.
					bool flag15 = se_nsd.ma_dvi == "620" || se_nsd.ma_dvi == "210" || se_nsd.ma_dvi == "120";
					if (flag15)
					{
						dataRow[17] = dataTable.Rows[i]["loai_bp"].ToString();
						dataRow[18] = dataTable.Rows[i]["sokien"].ToString();
					}
					bool flag16 = se_nsd.ma_dvi == "590";
					if (flag16)
					{
						dataRow[17] = dataTable.Rows[i]["loai_bp"].ToString();
					}
				}
				bool flag17 = se_nsd.ma_dvi == "590";
				if (flag17)
				{
					dataRow[18] = dataTable.Rows[i]["dthu"].ToString();
				}
				// These three values are written by name, so they do not depend on column
				// positions.
				bool flag18 = se_nsd.ma_dvi == "500" || se_nsd.ma_dvi == "490" || se_nsd.ma_dvi == "650" || se_nsd.ma_dvi == "651" || se_nsd.ma_dvi == "640" || se_nsd.ma_dvi == "641" || se_nsd.ma_dvi == "642" || se_nsd.ma_dvi == "643";
				if (flag18)
				{
					dataRow["loai_bp"] = dataTable.Rows[i]["loai_bp"].ToString();
					dataRow["dvu"] = dataTable.Rows[i]["dvu"].ToString();
					dataRow["ngay_ht"] = dataTable.Rows[i]["ngay_ht"].ToString();
				}
				// The try catches a missing cty_nhan column in the source, leaving the cell empty
				// instead of aborting the loop.
				bool flag19 = se_nsd.ma_dvi == "840" || se_nsd.ma_dvi == "841" || se_nsd.ma_dvi == "842";
				if (flag19)
				{
					try
					{
						dataRow["cty_nhan"] = dataTable.Rows[i]["cty_nhan"].ToString();
					}
					catch
					{
					}
				}
				// AcceptChanges marks each added row as unchanged straight away.
				dataTable3.Rows.Add(dataRow);
				dataTable3.AcceptChanges();
			}
			// Chooses which table is printed as BK. Unit 560, units 740 to 743 with template index
			// 1, unit 300 with template index 1, and units 840 to 861 print the procedure's own
			// table after adjusting it. Every other unit prints the reshaped table built above.
			bool flag20 = se_nsd.ma_dvi == "560";
			if (flag20)
			{
				// Unit 560 renumbers the first source column from 1, overwriting whatever the
				// procedure put there.
				int j = 0;
				while (j < dataTable.Rows.Count)
				{
					dataTable.Rows[j][0] = (j + 1).ToString();
					j++;
				}
				// A copy is needed because the source table already belongs to dataSet2, and a
				// DataTable can belong to only one DataSet at a time.
				dataTable2 = dataTable.Copy();
			}
			else
			{
				bool flag21 = (se_nsd.ma_dvi == "740" || se_nsd.ma_dvi == "741" || se_nsd.ma_dvi == "743") && this.dr_mau.SelectedIndex == 1;
				if (flag21)
				{
					for (int k = 0; k < dataTable.Rows.Count; k++)
					{
						// so_hieu is wrapped in asterisks in place; for example, AB12 becomes
						// *AB12*.
						dataTable.Rows[k]["so_hieu"] = "*" + dataTable.Rows[k]["so_hieu"].ToString() + "*";
					}
					dataTable2 = dataTable.Copy();
				}
				else
				{
					bool flag22 = se_nsd.ma_dvi == "300" && this.dr_mau.SelectedIndex == 1;
					if (flag22)
					{
						// A new text barcode column receives the wrapped so_hieu. The try skips a
						// row whose so_hieu cannot be read, leaving its barcode empty.
						dataTable.Columns.Add("barcode", typeof(string));
						int l = 0;
						while (l < dataTable.Rows.Count)
						{
							try
							{
								dataTable.Rows[l]["barcode"] = "*" + dataTable.Rows[l]["so_hieu"].ToString() + "*";
							}
							catch
							{
							}
							l++;
						}
						dataTable2 = dataTable.Copy();
					}
					else
					{
						bool flag23 = se_nsd.ma_dvi == "860" || se_nsd.ma_dvi == "861" || se_nsd.ma_dvi == "840" || se_nsd.ma_dvi == "841" || se_nsd.ma_dvi == "842";
						if (flag23)
						{
							dataTable.Columns.Add("barcode", typeof(string));
							int m = 0;
							while (m < dataTable.Rows.Count)
							{
								try
								{
									// stt is renumbered from 1 and barcode is filled as for unit
									// 300. If the source has no stt column, the try skips the rest
									// of that row, including its barcode.
									dataTable.Rows[m]["stt"] = m + 1;
									dataTable.Rows[m]["barcode"] = "*" + dataTable.Rows[m]["so_hieu"].ToString() + "*";
								}
								catch
								{
								}
								m++;
							}
							dataTable2 = dataTable.Copy();
						}
						else
						{
							// Every other unit prints the reshaped table, added as a copy.
							dataTable2 = dataTable3.Copy();
						}
					}
				}
			}
			dataTable2.TableName = "BK";
			dataSet.Tables.Add(dataTable2);
			string text2 = this.ma_dtac.Text;
			// The one-row header table. Positions 0 to 4 are fixed. nv_phat (for units 200 and
			// 210) and the flag25 group follow in the order added, and the positional writes below
			// target those positions.
			DataTable dataTable4 = new DataTable();
			dataTable4.TableName = "CH";
			dataTable4.Columns.Add("tinh", typeof(string));
			dataTable4.Columns.Add("tong", typeof(string));
			dataTable4.Columns.Add("ngay_ht", typeof(string));
			dataTable4.Columns.Add("ten_dvi", typeof(string));
			dataTable4.Columns.Add("ten_bc", typeof(string));
			bool flag24 = se_nsd.ma_dvi == "200" || se_nsd.ma_dvi == "210";
			if (flag24)
			{
				dataTable4.Columns.Add("nv_phat", typeof(string));
			}
			// Adds the statement number, totals, partner code and barcode columns, under the same
			// b_so_cot == 1 condition as the detail group.
			bool flag25 = (se_nsd.ma_dvi == "560" || se_nsd.ma_dvi == "141" || se_nsd.ma_dvi == "230" || se_nsd.ma_dvi == "148" || se_nsd.ma_dvi == "142" || se_nsd.ma_dvi == "250" || se_nsd.ma_dvi == "251" || se_nsd.ma_dvi == "252" || se_nsd.ma_dvi == "253" || se_nsd.ma_dvi == "254" || se_nsd.ma_dvi == "255" || se_nsd.ma_dvi == "531" || se_nsd.ma_dvi == "530" || se_nsd.ma_dvi == "610" || se_nsd.ma_dvi == "611" || se_nsd.ma_dvi == "630" || se_nsd.ma_dvi == "631" || se_nsd.ma_dvi == "650" || se_nsd.ma_dvi == "651" || se_nsd.ma_dvi == "260" || se_nsd.ma_dvi == "261" || se_nsd.ma_dvi == "262" || se_nsd.ma_dvi == "570" || se_nsd.ma_dvi == "571" || se_nsd.ma_dvi == "572" || se_nsd.ma_dvi == "710" || se_nsd.ma_dvi == "550" || se_nsd.ma_dvi == "720" || se_nsd.ma_dvi == "590" || se_nsd.ma_dvi == "730" || se_nsd.ma_dvi == "740" || se_nsd.ma_dvi == "741" || se_nsd.ma_dvi == "743" || se_nsd.ma_dvi == "680" || se_nsd.ma_dvi == "681" || se_nsd.ma_dvi == "682" || se_nsd.ma_dvi == "683" || se_nsd.ma_dvi == "684" || se_nsd.ma_dvi == "685" || se_nsd.ma_dvi == "150" || se_nsd.ma_dvi == "260" || se_nsd.ma_dvi == "300" || se_nsd.ma_dvi == "460" || se_nsd.ma_dvi == "360" || se_nsd.ma_dvi == "300" || se_nsd.ma_dvi == "642" || se_nsd.ma_dvi == "320" || se_nsd.ma_dvi == "620" || se_nsd.ma_dvi == "470" || se_nsd.ma_dvi == "380" || se_nsd.ma_dvi == "390" || se_nsd.ma_dvi == "400" || se_nsd.ma_dvi == "401" || se_nsd.ma_dvi == "402" || se_nsd.ma_dvi == "290" || se_nsd.ma_dvi == "420" || se_nsd.ma_dvi == "430" || se_nsd.ma_dvi == "310" || se_nsd.ma_dvi == "450" || se_nsd.ma_dvi == "460" || se_nsd.ma_dvi == "190" || se_nsd.ma_dvi == "500" || se_nsd.ma_dvi == "330" || se_nsd.ma_dvi == "331" || se_nsd.ma_dvi == "332" || se_nsd.ma_dvi == "280" || se_nsd.ma_dvi == "340" || se_nsd.ma_dvi == "510" || se_nsd.ma_dvi == "660" || se_nsd.ma_dvi == "460" || se_nsd.ma_dvi == "850" || se_nsd.ma_dvi == "210" || se_nsd.ma_dvi == "920" || se_nsd.ma_dvi == "900" || se_nsd.ma_dvi == "910" || se_nsd.ma_dvi == "890" || se_nsd.ma_dvi == "510" || se_nsd.ma_dvi == "350" || se_nsd.ma_dvi == "351" || se_nsd.ma_dvi == "930" || se_nsd.ma_dvi == "130" || se_nsd.ma_dvi == "950" || se_nsd.ma_dvi == "490" || se_nsd.ma_dvi == "640" || se_nsd.ma_dvi == "641" || se_nsd.ma_dvi == "642" || se_nsd.ma_dvi == "643" || se_nsd.ma_dvi == "650" || se_nsd.ma_dvi == "651" || se_nsd.ma_dvi == "520" || se_nsd.ma_dvi == "160" || se_nsd.ma_dvi == "170" || se_nsd.ma_dvi == "120" || se_nsd.ma_dvi == "710" || se_nsd.ma_dvi == "550" || se_nsd.ma_dvi == "990" || this.b_kieu_cty == "740" || se_nsd.ma_dvi == "780" || se_nsd.ma_dvi == "700" || se_nsd.ma_dvi == "840" || se_nsd.ma_dvi == "841" || se_nsd.ma_dvi == "842" || se_nsd.ma_dvi == "860" || se_nsd.ma_dvi == "861") & b_so_cot == 1;
			if (flag25)
			{
				dataTable4.Columns.Add("so_bke", typeof(string));
				dataTable4.Columns.Add("tong_kl", typeof(string));
				dataTable4.Columns.Add("tong_sl", typeof(string));
				dataTable4.Columns.Add("dtac", typeof(string));
				dataTable4.Columns.Add("barcode", typeof(string));
				bool flag26 = se_nsd.ma_dvi == "620";
				if (flag26)
				{
					dataTable4.Columns.Add("tong_cod", typeof(string));
					dataTable4.Columns.Add("tong_kien", typeof(string));
				}
			}
			bool flag27 = se_nsd.ma_dvi == "650" || se_nsd.ma_dvi == "651";
			if (flag27)
			{
				dataTable4.Columns.Add("tong_thu", typeof(string));
				dataTable4.Columns.Add("tong_cod", typeof(string));
			}
			bool flag28 = se_nsd.ma_dvi == "640";
			if (flag28)
			{
				dataTable4.Columns.Add("tong_thu", typeof(string));
				dataTable4.Columns.Add("tong_cod", typeof(string));
			}
			// These three columns are added last for every unit and are always written by name, so
			// their positions do not matter.
			dataTable4.Columns.Add("ten_bke", typeof(string));
			dataTable4.Columns.Add("ngay_dk_den", typeof(string));
			dataTable4.Columns.Add("nsd", typeof(string));
			bool flag29 = se_nsd.ma_dvi == "210";
			if (flag29)
			{
				dataTable4.Columns.Add("bill_cod", typeof(int));
				dataTable4.Columns.Add("bill_ht", typeof(int));
				dataTable4.Columns.Add("bill_th", typeof(int));
				dataTable4.Columns.Add("kvuc_bta", typeof(string));
			}
			bool flag30 = se_nsd.ma_dvi == "750";
			if (flag30)
			{
				dataTable4.Columns.Add("ghi_chu", typeof(string));
			}
			// new object[0] adds one row with every column at its default value; the cells are
			// then set one by one.
			dataTable4.Rows.Add(new object[0]);
			// tinh gets the partner code text and tong gets the detail row count; for example, 25
			// source rows give 25.
			dataTable4.Rows[0][0] = text2;
			dataTable4.Rows[0][1] = dataTable.Rows.Count;
			dataTable4.Rows[0][2] = this.ngay_ht.Text;
			dataTable4.Rows[0][3] = se_nsd.ten_dvi;
			// A fixed title. For units 330 and 331 it is replaced by ten_nsd from the procedure's
			// second result table; if that table or value is missing, the try keeps the fixed
			// title.
			dataTable4.Rows[0][4] = "BẢN KÊ ĐỐI TÁC";
			try
			{
				bool flag31 = se_nsd.ma_dvi == "330" || se_nsd.ma_dvi == "331";
				if (flag31)
				{
					dataTable4.Rows[0][4] = dataSet2.Tables[1].Rows[0]["ten_nsd"].ToString();
				}
			}
			catch
			{
			}
			// Fills positions 5 to 9 of the header group, plus 10 and 11 for unit 620. The
			// statement number is also stored in asterisks; for example, 1234 becomes *1234*.
			bool flag32 = (se_nsd.ma_dvi == "560" || se_nsd.ma_dvi == "141" || se_nsd.ma_dvi == "230" || se_nsd.ma_dvi == "142" || se_nsd.ma_dvi == "148" || se_nsd.ma_dvi == "251" || se_nsd.ma_dvi == "250" || se_nsd.ma_dvi == "252" || se_nsd.ma_dvi == "253" || se_nsd.ma_dvi == "254" || se_nsd.ma_dvi == "255" || se_nsd.ma_dvi == "530" || se_nsd.ma_dvi == "531" || se_nsd.ma_dvi == "610" || se_nsd.ma_dvi == "611" || se_nsd.ma_dvi == "630" || se_nsd.ma_dvi == "631" || se_nsd.ma_dvi == "650" || se_nsd.ma_dvi == "651" || se_nsd.ma_dvi == "260" || se_nsd.ma_dvi == "261" || se_nsd.ma_dvi == "262" || se_nsd.ma_dvi == "570" || se_nsd.ma_dvi == "571" || se_nsd.ma_dvi == "572" || se_nsd.ma_dvi == "720" || se_nsd.ma_dvi == "590" || se_nsd.ma_dvi == "730" || se_nsd.ma_dvi == "740" || se_nsd.ma_dvi == "741" || se_nsd.ma_dvi == "743" || se_nsd.ma_dvi == "680" || se_nsd.ma_dvi == "681" || se_nsd.ma_dvi == "682" || se_nsd.ma_dvi == "683" || se_nsd.ma_dvi == "684" || se_nsd.ma_dvi == "685" || se_nsd.ma_dvi == "150" || se_nsd.ma_dvi == "260" || se_nsd.ma_dvi == "300" || se_nsd.ma_dvi == "460" || se_nsd.ma_dvi == "360" || se_nsd.ma_dvi == "642" || se_nsd.ma_dvi == "320" || se_nsd.ma_dvi == "620" || se_nsd.ma_dvi == "470" || se_nsd.ma_dvi == "380" || se_nsd.ma_dvi == "390" || se_nsd.ma_dvi == "400" || se_nsd.ma_dvi == "401" || se_nsd.ma_dvi == "402" || se_nsd.ma_dvi == "290" || se_nsd.ma_dvi == "420" || se_nsd.ma_dvi == "430" || se_nsd.ma_dvi == "310" || se_nsd.ma_dvi == "450" || se_nsd.ma_dvi == "190" || se_nsd.ma_dvi == "500" || se_nsd.ma_dvi == "330" || se_nsd.ma_dvi == "331" || se_nsd.ma_dvi == "332" || se_nsd.ma_dvi == "280" || se_nsd.ma_dvi == "340" || se_nsd.ma_dvi == "660" || se_nsd.ma_dvi == "460" || se_nsd.ma_dvi == "850" || se_nsd.ma_dvi == "210" || se_nsd.ma_dvi == "900" || se_nsd.ma_dvi == "920" || se_nsd.ma_dvi == "910" || se_nsd.ma_dvi == "890" || se_nsd.ma_dvi == "510" || se_nsd.ma_dvi == "350" || se_nsd.ma_dvi == "351" || se_nsd.ma_dvi == "930" || se_nsd.ma_dvi == "130" || se_nsd.ma_dvi == "950" || se_nsd.ma_dvi == "490" || se_nsd.ma_dvi == "640" || se_nsd.ma_dvi == "641" || se_nsd.ma_dvi == "642" || se_nsd.ma_dvi == "643" || se_nsd.ma_dvi == "650" || se_nsd.ma_dvi == "651" || se_nsd.ma_dvi == "520" || se_nsd.ma_dvi == "160" || se_nsd.ma_dvi == "170" || se_nsd.ma_dvi == "120" || se_nsd.ma_dvi == "710" || se_nsd.ma_dvi == "550" || this.b_kieu_cty == "740" || se_nsd.ma_dvi == "990" || se_nsd.ma_dvi == "780" || se_nsd.ma_dvi == "700" || se_nsd.ma_dvi == "860" || se_nsd.ma_dvi == "861" || se_nsd.ma_dvi == "840" || se_nsd.ma_dvi == "841" || se_nsd.ma_dvi == "842") & b_so_cot == 1;
			if (flag32)
			{
				dataTable4.Rows[0][5] = b_so_bke;
				// The weight total and row count come from the procedure's table through
				// Fn_TIM_TONG, not from the reshaped copy.
				dataTable4.Rows[0][6] = Cthuvien.bang.Fn_TIM_TONG(dataTable, "kluong");
				dataTable4.Rows[0][7] = dataTable.Rows.Count;
				// The try lets the method continue when positions 8 and 9 do not exist in this
				// unit's header layout.
				try
				{
					dataTable4.Rows[0][8] = text2;
					dataTable4.Rows[0][9] = "*" + b_so_bke + "*";
				}
				catch
				{
				}
				bool flag33 = se_nsd.ma_dvi == "620";
				if (flag33)
				{
					// For unit 620, positions 10 and 11 are tong_cod and tong_kien. The sokien
					// total includes the blanks that were set to 1 in the loop.
					dataTable4.Rows[0][10] = Cthuvien.bang.Fn_TIM_TONG(dataTable, "tien_cod");
					dataTable4.Rows[0][11] = Cthuvien.bang.Fn_TIM_TONG(dataTable, "sokien");
				}
			}
			// ten_bke and ngay_dk_den are written by name for every unit, from ten_ctu.Text and
			// the ngay_dk_den text read at the start.
			dataTable4.Rows[0]["ten_bke"] = ten_ctu.Text;
			dataTable4.Rows[0]["ngay_dk_den"] = str2;
			try
			{
				// nsd comes from the first detail row; the try leaves it empty when the procedure
				// returns no nsd column.
				dataTable4.Rows[0]["nsd"] = dataTable.Rows[0]["nsd"].ToString();
			}
			catch
			{
			}
			// Unit 210 reads four values from the third result table without a guard, so its
			// procedures must return that table with at least one row.
			bool flag34 = se_nsd.ma_dvi == "210";
			if (flag34)
			{
				dataTable4.Rows[0]["bill_cod"] = dataSet2.Tables[2].Rows[0]["bill_cod"].ToString();
				dataTable4.Rows[0]["bill_ht"] = dataSet2.Tables[2].Rows[0]["bill_ht"].ToString();
				dataTable4.Rows[0]["bill_th"] = dataSet2.Tables[2].Rows[0]["bill_th"].ToString();
				dataTable4.Rows[0]["kvuc_bta"] = dataSet2.Tables[2].Rows[0]["kvuc_bta"].ToString();
			}
			bool flag35 = se_nsd.ma_dvi == "750";
			if (flag35)
			{
				// For unit 750, the note is set only when the partner value is exactly EMS;
				// otherwise it is cleared to an empty string.
				bool flag36 = this.ma_dtac.Value.ToString() == "EMS";
				if (flag36)
				{
					dataTable4.Rows[0]["ghi_chu"] = "(Bảng kê đã bao gồm VAT + PPXD)";
				}
				else
				{
					dataTable4.Rows[0]["ghi_chu"] = "";
				}
			}
			dataSet.Tables.Add(dataTable4);
			// Base template name. The default bd3_dtac is kept unless the lookup for BD3_DTAC
			// returns a ten_bc, and any failure in the lookup also keeps the default.
			string text3 = "bd3_dtac";
			try
			{
				DataTable dataTable5 = Cthuvien.dbsql.Fdt_LKE("BD3_DTAC", "PBP_KIEU_BC");
				text3 = dataTable5.Rows[0]["ten_bc"].ToString();
			}
			catch
			{
			}
			// A visible dr_mau with a nonzero index appends a suffix; for example, bd3_dtac with
			// index 2 becomes bd3_dtac_2. Index 0 keeps the base name.
			bool visible = this.dr_mau.Visible;
			if (visible)
			{
				try
				{
					string text4 = this.dr_mau.SelectedIndex.ToString();
					bool flag37 = text4 != "0";
					if (flag37)
					{
						text3 = text3 + "_" + text4;
					}
				}
				catch
				{
				}
			}
			// text5 is passed by reference to the Excel routines; its value afterwards is not read
			// here.
			string text5 = "";
			bool flag38 = b_kieu_in == "E";
			if (flag38)
			{
				try
				{
					// ten_db and ten_dbo are parsed as floats for the Excel call. If the first
					// parse fails both stay 0; if only the second fails, num keeps its parsed
					// value and num2 stays 0.
					float num = 0f;
					float num2 = 0f;
					try
					{
						num = float.Parse(se_nsd.ten_db);
						num2 = float.Parse(se_nsd.ten_dbo);
					}
					catch
					{
					}
					// Export uses the .xml template of the chosen name, with output/ as the
					// folder; any error it throws is shown in a message box.
					c_excelmau.InputExcel(dataSet, text3 + ".xml", "output/", ref text5, se_nsd.ten_sv, num, num2, 0f, 0f);
					return;
				}
				catch (Exception ex2)
				{
					MessageBox.Show(ex2.Message, "");
					return;
				}
			}
			// "I" sends the same template and data to PrintExcel instead of exporting, with the
			// same parsing of the two float values.
			bool flag39 = b_kieu_in == "I";
			if (flag39)
			{
				try
				{
					float num3 = 0f;
					float num4 = 0f;
					try
					{
						num3 = float.Parse(se_nsd.ten_db);
						num4 = float.Parse(se_nsd.ten_dbo);
					}
					catch
					{
					}
					c_excelmau.PrintExcel(dataSet, text3 + ".xml", "output/", ref text5, se_nsd.ten_sv, num3, num4, 0f, 0f);
					return;
				}
				catch (Exception ex3)
				{
					MessageBox.Show(ex3.Message, "");
					return;
				}
			}
			// Any other b_kieu_in value opens the report form, using the .rpt file of the same
			// base name over the BK and CH tables.
			QuameFen.BC_KT bc_KT = new QuameFen.BC_KT(dataSet, text3 + ".rpt", "");
			bc_KT.Show();
		}
	}
}
