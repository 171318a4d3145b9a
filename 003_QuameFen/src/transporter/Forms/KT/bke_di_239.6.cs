/*
 * Builds a partner listing report and handles keyboard entry in the gr_lke grid. bd3_doitac_2
 * reads detail rows for one listing number and lays them out into table BK, in two side-by-side
 * column sets when b_so_cot is 2. It then builds a one-row header table CH, chooses a template
 * name, and exports, prints or shows a viewer. gr_lke_KeyDown acts on Enter by the active column:
 * it checks cells, recalculates charges, moves to the next cell, and calls P_DI_CHUYEN, which
 * returns focus to so_hieu when the cell did not move. P_CUOC_COD and cuoc_bo_sung fill cuoc_bs
 * from lookups; cuoc_bo_sung gets its figures through P_CUOC_DV, which reports failures as a
 * one-column loi table.
 */
using QuameFen;
using Cthuvien;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Data;
using System.Windows.Forms;
namespace transporter.Forms.KT
{
	public partial class bke_di_239 : fnhap
	{
		/// <summary>
		/// b_kieu_in "E" exports and "I" prints, and any other value opens a BC_KT viewer on the
		/// .rpt template. Rows are added to BK only in the b_so_cot == 2 branch, so with any other
		/// value BK keeps its nine base columns and no rows.
		/// </summary>
		private void bd3_doitac_2(string b_kieu_in, int b_so_cot, string b_so_bke)
		{
			se.se_nsd se_nsd = se.Fse_KTRA();
			DataSet dataSet = new DataSet();
			DataSet dataSet2 = new DataSet();
			DataTable dataTable = new DataTable();
			DataTable dataTable2 = new DataTable();
			DataTable dataTable3 = new DataTable();
			string text = ngay_dk_den.Text;
			// These eight values are passed in this order to the lookup, and the listing number
			// b_so_bke is the last one.
			object[] array = new object[]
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
				// Tables[0] holds the detail rows, and Tables[1] is read later for kluong_bke. An
				// empty result or any exception shows a message and returns before any output.
				dataSet2 = dbsql.Fds_LKE(array, "CPN_DTAC_BK_CT");
				dataTable = dataSet2.Tables[0];
				if (dataTable.Rows.Count == 0)
				{
					MessageBox.Show("Không có số liệu");
					return;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("Lỗi: " + ex.Message);
				return;
			}
			// Rows are filled by position, 0–8 for the left set and 9–17 for the right set, so the
			// _1 columns must follow the base nine in exactly this order.
			DataTable dataTable4 = new DataTable();
			dataTable4.Columns.Add("stt", typeof(string));
			dataTable4.Columns.Add("so_hieu", typeof(string));
			dataTable4.Columns.Add("ma_kh", typeof(string));
			dataTable4.Columns.Add("kluong", typeof(string));
			dataTable4.Columns.Add("tinh", typeof(string));
			dataTable4.Columns.Add("ghi_chu", typeof(string));
			dataTable4.Columns.Add("ttdn", typeof(string));
			dataTable4.Columns.Add("bill_dtac", typeof(string));
			dataTable4.Columns.Add("dthu", typeof(int));
			if (b_so_cot == 2)
			{
				dataTable4.Columns.Add("stt_1", typeof(string));
				dataTable4.Columns.Add("so_hieu_1", typeof(string));
				dataTable4.Columns.Add("ma_kh_1", typeof(string));
				dataTable4.Columns.Add("kluong_1", typeof(string));
				dataTable4.Columns.Add("tinh_1", typeof(string));
				dataTable4.Columns.Add("ghi_chu_1", typeof(string));
				dataTable4.Columns.Add("ttdn_1", typeof(string));
				dataTable4.Columns.Add("bill_dtac_1", typeof(string));
				dataTable4.Columns.Add("dthu_1", typeof(int));
			}
			if (b_so_cot == 2)
			{
				// Rows are split in halves: left gets rows 0..num2-1 and right gets
				// num2..2*num2-1. Example: 7 rows gives num 3.5 and num2 3, so the pairs are
				// (0,3), (1,4) and (2,5) with stt 1–3 on the left and 4–6 on the right. Row 6 is
				// left over.
				double num = dataTable.Rows.Count / 2.0;
				int num2 = (int)Math.Floor(num);
				for (int i = 0; i < num2; i++)
				{
					DataRow dataRow = dataTable4.NewRow();
					dataRow[0] = i + 1;
					// Source columns 1–5 are read by position, but ttdn, bill_dtac and dthu are
					// read by name, so the source must keep its first columns in this order.
					dataRow[1] = dataTable.Rows[i][1].ToString();
					dataRow[2] = dataTable.Rows[i][2].ToString();
					dataRow[3] = dataTable.Rows[i][3].ToString();
					dataRow[4] = dataTable.Rows[i][4].ToString();
					dataRow[5] = dataTable.Rows[i][5].ToString();
					dataRow[6] = dataTable.Rows[i]["ttdn"].ToString();
					dataRow[7] = dataTable.Rows[i]["bill_dtac"].ToString();
					// Any exception from reading dthu or storing it into the int column is
					// swallowed, which leaves that cell empty rather than dropping the row.
					try
					{
						dataRow[8] = dataTable.Rows[i]["dthu"].ToString();
					}
					catch
					{
					}
					dataRow[9] = i + num2 + 1;
					dataRow[10] = dataTable.Rows[i + num2][1].ToString();
					dataRow[11] = dataTable.Rows[i + num2][2].ToString();
					dataRow[12] = dataTable.Rows[i + num2][3].ToString();
					dataRow[13] = dataTable.Rows[i + num2][4].ToString();
					dataRow[14] = dataTable.Rows[i + num2][5].ToString();
					dataRow[15] = dataTable.Rows[i + num2]["ttdn"].ToString();
					dataRow[16] = dataTable.Rows[i + num2]["bill_dtac"].ToString();
					try
					{
						dataRow[17] = dataTable.Rows[i + num2]["dthu"].ToString();
					}
					catch
					{
					}
					dataTable4.Rows.Add(dataRow);
					dataTable4.AcceptChanges();
				}
				// This holds only for an odd row count, e.g. 7: floor 3 is less than ceiling 4.
				if (num2 < Math.Ceiling(num))
				{
					DataRow dataRow2 = dataTable4.NewRow();
					// The leftover row is always the last source row, so its stt is the full
					// count. It fills only the right-hand set, and the left-hand cells stay null.
					dataRow2[9] = dataTable.Rows.Count;
					dataRow2[10] = dataTable.Rows[dataTable.Rows.Count - 1][1].ToString();
					dataRow2[11] = dataTable.Rows[dataTable.Rows.Count - 1][2].ToString();
					dataRow2[12] = dataTable.Rows[dataTable.Rows.Count - 1][3].ToString();
					dataRow2[13] = dataTable.Rows[dataTable.Rows.Count - 1][4].ToString();
					dataRow2[14] = dataTable.Rows[dataTable.Rows.Count - 1][5].ToString();
					dataRow2[15] = dataTable.Rows[dataTable.Rows.Count - 1]["ttdn"].ToString();
					dataRow2[16] = dataTable.Rows[dataTable.Rows.Count - 1]["bill_dtac"].ToString();
					try
					{
						dataRow2[17] = dataTable.Rows[dataTable.Rows.Count - 1]["dthu"].ToString();
					}
					catch
					{
					}
					dataTable4.Rows.Add(dataRow2);
					dataTable4.AcceptChanges();
				}
			}
			// The data set handed to the output carries BK first and CH second.
			dataTable2 = dataTable4.Copy();
			dataTable2.TableName = "BK";
			dataSet.Tables.Add(dataTable2);
			DataTable dataTable5 = dbsql.Fdt_LKE(ma_dtac.Value.ToString(), "CPN_MA_KH_TEN");
			dataTable3 = new DataTable();
			dataTable3.TableName = "CH";
			dataTable3.Columns.Add("tinh", typeof(string));
			dataTable3.Columns.Add("tong", typeof(string));
			dataTable3.Columns.Add("ngay_ht", typeof(string));
			dataTable3.Columns.Add("ten_dvi", typeof(string));
			dataTable3.Columns.Add("ten_bc", typeof(string));
			// For these unit codes, or b_kieu_cty "740", the header becomes tinh 0, tong 1,
			// ngay_ht 2, ten_dvi 3, ten_bc 4, so_bke 5, tong_kl 6, tong_sl 7, dtac 8, cod 9,
			// barcode 10. Otherwise barcode is column 5. The positional writes below follow the
			// extended layout.
			if (se_nsd.ma_dvi == "530" || se_nsd.ma_dvi == "531" || se_nsd.ma_dvi == "532" || se_nsd.ma_dvi == "740" || se_nsd.ma_dvi == "741" || se_nsd.ma_dvi == "743" || se_nsd.ma_dvi == "170" || se_nsd.ma_dvi == "171" || se_nsd.ma_dvi == "180" || se_nsd.ma_dvi == "181" || se_nsd.ma_dvi == "182" || se_nsd.ma_dvi == "183" || se_nsd.ma_dvi == "184" || se_nsd.ma_dvi == "260" || se_nsd.ma_dvi == "430" || se_nsd.ma_dvi == "280" || se_nsd.ma_dvi == "510" || se_nsd.ma_dvi == "660" || se_nsd.ma_dvi == "210" || se_nsd.ma_dvi == "900" || se_nsd.ma_dvi == "910" || se_nsd.ma_dvi == "920" || se_nsd.ma_dvi == "890" || se_nsd.ma_dvi == "350" || se_nsd.ma_dvi == "351" || se_nsd.ma_dvi == "190" || se_nsd.ma_dvi == "930" || se_nsd.ma_dvi == "130" || se_nsd.ma_dvi == "950" || se_nsd.ma_dvi == "490" || se_nsd.ma_dvi == "640" || se_nsd.ma_dvi == "641" || se_nsd.ma_dvi == "642" || se_nsd.ma_dvi == "643" || se_nsd.ma_dvi == "650" || se_nsd.ma_dvi == "651" || se_nsd.ma_dvi == "520" || se_nsd.ma_dvi == "160" || se_nsd.ma_dvi == "170" || se_nsd.ma_dvi == "120" || se_nsd.ma_dvi == "710" || se_nsd.ma_dvi == "550" || b_kieu_cty == "740")
			{
				dataTable3.Columns.Add("so_bke", typeof(string));
				dataTable3.Columns.Add("tong_kl", typeof(string));
				dataTable3.Columns.Add("tong_sl", typeof(string));
				dataTable3.Columns.Add("dtac", typeof(string));
				dataTable3.Columns.Add("cod", typeof(string));
			}
			dataTable3.Columns.Add("barcode", typeof(string));
			// Adding an empty value array creates the single header row with every column null,
			// ready to be filled by index.
			dataTable3.Rows.Add(new object[0]);
			dataTable3.Rows[0][0] = dataTable5.Rows[0][0].ToString();
			dataTable3.Rows[0][1] = dataTable.Rows.Count;
			dataTable3.Rows[0][2] = ngay_ht.Text;
			dataTable3.Rows[0][3] = se_nsd.ten_dvi;
			dataTable3.Rows[0][4] = "BẢN KÊ ĐỐI TÁC";
			dataTable3.Rows[0][5] = so_id_ctu.Text;
			DataTable dataTable6 = dataSet2.Tables[1].Copy();
			try
			{
				// Total weight comes from kluong_bke in the second result table for these units,
				// and from summing the detail kluong column for all others. Any failure leaves
				// tong_kl empty and the report still proceeds.
				if (se_nsd.ma_dvi == "740" || se_nsd.ma_dvi == "741" || se_nsd.ma_dvi == "743" || se_nsd.ma_dvi == "745" || b_kieu_cty == "740")
				{
					dataTable3.Rows[0][6] = chuyen.CH_CSO(dataTable6.Rows[0]["kluong_bke"].ToString(), -1);
				}
				else
				{
					dataTable3.Rows[0][6] = bang.Fn_TIM_TONG(dataTable, "kluong");
				}
			}
			catch
			{
			}
			dataTable3.Rows[0][7] = dataTable.Rows.Count;
			dataTable3.Rows[0][8] = ma_dtac.Value.ToString();
			dataTable3.Rows[0]["cod"] = "";
			object[] array2 = new object[]
			{
				"K" + ma_dtac.Text
			};
			dataSet.Tables.Add(dataTable3);
			// The default template name is kept when the PBP_KIEU_BC lookup throws or returns no
			// row. The extension is added later, depending on the output mode.
			string rPT_KIEU = "bd3_dtac";
			try
			{
				DataTable dataTable7 = dbsql.Fdt_LKE("BD3_DTAC", "PBP_KIEU_BC");
				rPT_KIEU = dataTable7.Rows[0]["ten_bc"].ToString();
			}
			catch
			{
			}
			// For unit 780 with dr_mau visible, a selected index other than 0 becomes a suffix.
			// Example: index 2 turns bd3_dtac into bd3_dtac_2, and no selection (-1) gives
			// bd3_dtac_-1.
			if (se_nsd.ma_dvi == "780" && dr_mau.Visible)
			{
				try
				{
					string text2 = dr_mau.SelectedIndex.ToString();
					if (text2 != "0")
					{
						rPT_KIEU = rPT_KIEU + "_" + text2;
					}
				}
				catch
				{
				}
			}
			string b_file_excel_tong_hop = "";
			if (b_kieu_in == "E")
			{
				try
				{
					// Both sizes default to 0. If ten_db fails to parse both stay 0; if only
					// ten_dbo fails, num3 keeps its parsed value.
					float num3 = 0f;
					float hGIAY_EXCEL2 = 0f;
					try
					{
						num3 = float.Parse(se_nsd.ten_db);
						hGIAY_EXCEL2 = float.Parse(se_nsd.ten_dbo);
					}
					catch
					{
					}
					c_excelmau.InputExcel(dataSet, rPT_KIEU + ".xml", "output/", ref b_file_excel_tong_hop, se_nsd.ten_sv, num3, hGIAY_EXCEL2, 0f, 0f);
					return;
				}
				catch (Exception ex2)
				{
					MessageBox.Show(ex2.Message);
					return;
				}
			}
			if (b_kieu_in == "I")
			{
				try
				{
					float num4 = 0f;
					float hGIAY_EXCEL3 = 0f;
					try
					{
						num4 = float.Parse(se_nsd.ten_db);
						hGIAY_EXCEL3 = float.Parse(se_nsd.ten_dbo);
					}
					catch
					{
					}
					c_excelmau.PrintExcel(dataSet, rPT_KIEU + ".xml", "output/", ref b_file_excel_tong_hop, se_nsd.ten_sv, num4, hGIAY_EXCEL3, 0f, 0f);
					return;
				}
				catch (Exception ex3)
				{
					MessageBox.Show(ex3.Message);
					return;
				}
			}
			BC_KT bC_KT = new BC_KT(dataSet, rPT_KIEU + ".rpt", "");
			bC_KT.Show();
		}
		/// <summary>
		/// b_act_dong is reset to -1 on every key and set to the active row index only for Enter.
		/// Each handled column either stays put with a message or moves on through next_cell and
		/// P_DI_CHUYEN.
		/// </summary>
		private void gr_lke_KeyDown(object sender, KeyEventArgs e)
		{
			se.se_nsd se_nsd = se.Fse_KTRA();
			b_act_dong = -1;
			if (e.KeyCode == Keys.Return)
			{
				b_enter = true;
				string key = "";
				try
				{
					// With no active cell the key stays empty, and no case below matches it.
					key = gr_lke.ActiveCell.Column.Key;
				}
				catch
				{
				}
				b_act_dong = gr_lke.ActiveRow.Index;
				switch (key)
				{
				case "ma_kh":
					try
					{
						string text = gr_lke.ActiveRow.Cells["ma_kh"].Text;
						// A value such as "ABC--some text" is cut to "ABC", written back and
						// stored in b_ma_kh_spx. The code is then looked up in the ma column of
						// se.b_dt_ma_kh. No match, or any exception, shows the message and keeps
						// the cell active.
						if (text.IndexOf("--") != -1)
						{
							text = text.Substring(0, text.IndexOf("--"));
							gr_lke.ActiveRow.Cells["ma_kh"].Value = text;
							b_ma_kh_spx = text;
						}
						string text2 = "K";
						for (int i = 0; i < se.b_dt_ma_kh.Rows.Count; i++)
						{
							if (text == se.b_dt_ma_kh.Rows[i]["ma"].ToString())
							{
								text2 = "C";
								break;
							}
						}
						if (text2 == "K")
						{
							MessageBox.Show("lỗi:khách hàng không hợp lệ:lỗi");
						}
						else
						{
							grid2.next_cell(gr_lke);
							P_DI_CHUYEN(key);
						}
					}
					catch
					{
						MessageBox.Show("lỗi:khách hàng không hợp lệ:lỗi");
					}
					break;
				case "kluong":
					try
					{
						// The weight must parse as an integer once commas are removed, e.g.
						// "1,500" becomes 1500. The parsed value is only a check, and failure
						// keeps the cursor in place.
						int num = int.Parse(gr_lke.ActiveRow.Cells["kluong"].Text.Replace(",", ""));
						grid2.next_cell(gr_lke);
						P_DI_CHUYEN(key);
					}
					catch
					{
						MessageBox.Show("loi:khối lượng không hợp lệ:loi");
					}
					break;
				case "tinh":
					ktra_tinh(gr_lke);
					tong_cuoc();
					P_DI_CHUYEN(key);
					break;
				case "huyen":
					ktra_tinh(gr_lke);
					tong_cuoc();
					P_DI_CHUYEN(key);
					break;
				case "bill_dtac":
					grid2.next_cell(gr_lke);
					P_DI_CHUYEN(key);
					break;
				case "dchi":
					grid2.next_cell(gr_lke);
					P_DI_CHUYEN(key);
					break;
				case "ghi_chu":
					// With b_so_id_ctu set, a next sibling and a row index above 0, entry
					// continues on the row below from kluong onward. In every other case focus
					// goes back to so_hieu.
					if (b_so_id_ctu != "")
					{
						if (gr_lke.ActiveRow.HasNextSibling() & gr_lke.ActiveRow.Index > 0)
						{
							gr_lke.PerformAction(UltraGridAction.BelowRow);
							gr_lke.ActiveRow.Cells["kluong"].Activate();
							grid2.next_cell(gr_lke);
						}
						else
						{
							so_hieu.Focus();
						}
					}
					else
					{
						so_hieu.Focus();
					}
					break;
				case "cuoc_phat":
					// Blank charge cells are first set to 0 and ma_nt to VND, so the double.Parse
					// calls below see numbers.
					if (gr_lke.ActiveRow.Cells["cuoc_phat"].Text == "")
					{
						gr_lke.ActiveRow.Cells["cuoc_phat"].Value = "0";
					}
					if (gr_lke.ActiveRow.Cells["ppnl"].Text == "")
					{
						gr_lke.ActiveRow.Cells["ppnl"].Value = "0";
					}
					if (gr_lke.ActiveRow.Cells["cuoc_phat"].Value.ToString() == "")
					{
						gr_lke.ActiveRow.Cells["cuoc_phat"].Value = 0;
					}
					if (gr_lke.ActiveRow.Cells["ppnl"].Value.ToString() == "")
					{
						gr_lke.ActiveRow.Cells["ppnl"].Value = "0";
					}
					if (gr_lke.ActiveRow.Cells["cuoc_bs"].Value.ToString() == "")
					{
						gr_lke.ActiveRow.Cells["cuoc_bs"].Value = "0";
					}
					if (gr_lke.ActiveRow.Cells["vat"].Value.ToString() == "")
					{
						gr_lke.ActiveRow.Cells["vat"].Value = "0";
					}
					if (gr_lke.ActiveRow.Cells["ma_nt"].Value.ToString() == "")
					{
						gr_lke.ActiveRow.Cells["ma_nt"].Value = "VND";
					}
					// With chk_vat, VAT is 10% of cuoc_phat, rounded to a whole number. Example:
					// cuoc_phat 25000, ppnl 3000, cuoc_bs 0 gives vat 2500 and tong 30500. The
					// total is rounded only for VND.
					if (chk_vat.Checked)
					{
						gr_lke.ActiveRow.Cells["vat"].Value = Math.Round(double.Parse(gr_lke.ActiveRow.Cells["cuoc_phat"].Value.ToString()) * 0.1);
					}
					if (gr_lke.ActiveRow.Cells["ma_nt"].Value.ToString() == "VND")
					{
						gr_lke.ActiveRow.Cells["tong"].Value = Math.Round(double.Parse(gr_lke.ActiveRow.Cells["cuoc_phat"].Value.ToString()) + double.Parse(gr_lke.ActiveRow.Cells["ppnl"].Value.ToString()) + double.Parse(gr_lke.ActiveRow.Cells["cuoc_bs"].Value.ToString()) + double.Parse(gr_lke.ActiveRow.Cells["vat"].Value.ToString()), 0);
					}
					else if (gr_lke.ActiveRow.Cells["ma_nt"].Value.ToString() == "")
					{
						gr_lke.ActiveRow.Cells["tong"].Value = double.Parse(gr_lke.ActiveRow.Cells["cuoc_phat"].Value.ToString()) + double.Parse(gr_lke.ActiveRow.Cells["ppnl"].Value.ToString()) + double.Parse(gr_lke.ActiveRow.Cells["cuoc_bs"].Value.ToString()) + double.Parse(gr_lke.ActiveRow.Cells["vat"].Value.ToString());
					}
					else
					{
						gr_lke.ActiveRow.Cells["tong"].Value = double.Parse(gr_lke.ActiveRow.Cells["cuoc_phat"].Value.ToString()) + double.Parse(gr_lke.ActiveRow.Cells["ppnl"].Value.ToString()) + double.Parse(gr_lke.ActiveRow.Cells["cuoc_bs"].Value.ToString()) + double.Parse(gr_lke.ActiveRow.Cells["vat"].Value.ToString());
					}
					tong_cuoc();
					grid2.next_cell(gr_lke);
					P_DI_CHUYEN(key);
					break;
				case "dv_bs":
					cuoc_bo_sung();
					tong_cuoc();
					grid2.next_cell(gr_lke);
					P_DI_CHUYEN(key);
					break;
				case "cuoc_bs":
					tong_cuoc();
					grid2.next_cell(gr_lke);
					P_DI_CHUYEN(key);
					break;
				case "cod":
					P_CUOC_COD();
					// P_CUOC_COD refreshes cuoc_bs first. A nonzero cod adds a note to the front
					// of ghi_chu. For the last group of units it is thousands with the remainder
					// dropped: 150000 gives "Thu 150K" and 1500 gives "Thu 1K".
					if (gr_lke.ActiveRow.Cells["cod"].Text.ToString().Trim() != "0" & gr_lke.ActiveRow.Cells["cod"].Text.ToString() != "")
					{
						string text3 = "";
						if (se_nsd.ma_dvi == "740" || se_nsd.ma_dvi == "741" || se_nsd.ma_dvi == "743" || se_nsd.ma_dvi == "745" || se_nsd.ma_dvi == "746" || b_kieu_cty == "740" || se_nsd.ma_dvi == "730" || se_nsd.ma_dvi == "170" || se_nsd.ma_dvi == "171" || se_nsd.ma_dvi == "172")
						{
							text3 = " Thu " + chuyen.CH_CSO(gr_lke.ActiveRow.Cells["cod"].Text.ToString().Replace(",", ""), -1) + "; ";
						}
						else if (se_nsd.ma_dvi == "750" || se_nsd.ma_dvi == "751")
						{
							text3 = "";
						}
						else
						{
							text3 = "Thu " + (int.Parse(gr_lke.ActiveRow.Cells["cod"].Text.ToString().Replace(",", "")) / 1000).ToString() + "K";
						}
						// The Contains check stops the note from being added twice on repeated
						// Enter. For units 750/751 the note is empty, which every string contains,
						// so nothing is added.
						if (!gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(text3))
						{
							gr_lke.ActiveRow.Cells["ghi_chu"].Value = text3 + " " + gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
						}
					}
					grid2.next_cell(gr_lke);
					tong_cuoc();
					P_DI_CHUYEN(key);
					break;
				case "kluong_phat":
					ktra_tinh(gr_lke);
					tong_cuoc();
					P_DI_CHUYEN(key);
					break;
				case "loai_bp_phat":
					ktra_tinh(gr_lke);
					tong_cuoc();
					P_DI_CHUYEN(key);
					break;
				case "vat":
					grid2.next_cell(gr_lke);
					P_DI_CHUYEN(key);
					break;
				case "tong":
				{
					// A typed total is split back into parts, keeping the current ppnl to
					// cuoc_phat ratio. With chk_vat, vat is tong/11, the 10% already inside a
					// gross amount. Example: cuoc_phat 20000, ppnl 2000 (ratio 0.1), cuoc_bs 0,
					// new tong 33000 gives vat 3000, cuoc_phat 30000/1.1 ≈ 27272.73 and ppnl ≈
					// 2727.27, none of them rounded.
					string b_text_cuoc = gr_lke.ActiveRow.Cells["cuoc_phat"].Text;
					if (b_text_cuoc == "")
					{
						b_text_cuoc = "0";
					}
					double b_vat = 0.0;
					double b_cuoc_phat = double.Parse(b_text_cuoc);
					double b_ppnl = 0.0;
					try
					{
						b_ppnl = double.Parse(gr_lke.ActiveRow.Cells["ppnl"].Text);
					}
					catch
					{
					}
					double b_cuoc_bs = 0.0;
					try
					{
						b_cuoc_bs = double.Parse(gr_lke.ActiveRow.Cells["cuoc_bs"].Text);
					}
					catch
					{
					}
					double b_tong = 0.0;
					try
					{
						b_tong = double.Parse(gr_lke.ActiveRow.Cells["tong"].Text);
					}
					catch
					{
					}
					if (chk_vat.Checked)
					{
						b_vat = Math.Round(b_tong / 11.0, 4);
					}
					double b_ty_le = 0.0;
					// When cuoc_phat is 0 or blank the ratio stays 0, so the whole net amount goes
					// to cuoc_phat and ppnl becomes 0.
					if (b_cuoc_phat > 0.0)
					{
						b_ty_le = b_ppnl / b_cuoc_phat;
					}
					b_cuoc_phat = (b_tong - b_vat - b_cuoc_bs) / (1.0 + b_ty_le);
					b_ppnl = b_tong - b_vat - b_cuoc_phat - b_cuoc_bs;
					gr_lke.ActiveRow.Cells["cuoc_phat"].Value = b_cuoc_phat;
					gr_lke.ActiveRow.Cells["ppnl"].Value = b_ppnl;
					gr_lke.ActiveRow.Cells["vat"].Value = b_vat;
					tong_cuoc();
					grid2.next_cell(gr_lke);
					P_DI_CHUYEN(key);
					break;
				}
				}
			}
		}
		/// <summary>
		/// If the active column still equals b_cot after the steps before the call, the cursor did
		/// not advance, so entry returns to so_hieu and b_bstt becomes "K". Cases that skip
		/// next_cell arrive with the column unchanged unless ktra_tinh or tong_cuoc moved the
		/// active cell.
		/// </summary>
		private void P_DI_CHUYEN(string b_cot)
		{
			string key = gr_lke.ActiveCell.Column.Key;
			if (b_cot == key)
			{
				so_hieu.Focus();
				b_bstt = "K";
			}
		}
		/// <summary>
		/// Sends the partner, the cod amount (0 if blank or not an integer), tinh, huyen and "0" to
		/// CPN_MA_COD_CT. cuoc_bs becomes the sum of the first two cells of the first result row,
		/// e.g. 15,000 and 1,500 give "16500". Any failure, including an empty result, leaves
		/// cuoc_bs unchanged.
		/// </summary>
		private void P_CUOC_COD()
		{
			string text = ma_dtac.Value.ToString();
			int num = 0;
			try
			{
				num = int.Parse(gr_lke.ActiveRow.Cells["cod"].Value.ToString().Replace(",", ""));
			}
			catch
			{
			}
			string text2 = gr_lke.ActiveRow.Cells["tinh"].Value.ToString();
			string text3 = gr_lke.ActiveRow.Cells["huyen"].Value.ToString();
			string text4 = "0";
			try
			{
				object[] by = new object[]
				{
					text,
					num,
					text2,
					text3,
					text4
				};
				DataTable dataTable = dbsql.Fdt_LKE(by, "CPN_MA_COD_CT");
				int num5 = int.Parse(dataTable.Rows[0][0].ToString().Replace(",", "")) + int.Parse(dataTable.Rows[0][1].ToString().Replace(",", ""));
				gr_lke.ActiveRow.Cells["cuoc_bs"].Value = num5.ToString();
			}
			catch
			{
			}
		}
		/// <summary>
		/// Works only when dv_bs is not blank. huyen "1" sets the district flag, and a
		/// two-character tinh sets the flag passed as b_qte. A failure inside the charge lookup
		/// shows its message. A failure outside it, such as a missing cell, sets cuoc_bs to 0.
		/// </summary>
		private void cuoc_bo_sung()
		{
			try
			{
				se.se_nsd se_nsd = se.Fse_KTRA();
				double num = 0.0;
				DataTable dataTable = new DataTable();
				string text = gr_lke.ActiveRow.Cells["dv_bs"].Text;
				string value = gr_lke.ActiveRow.Cells["so_hieu"].Text;
				if (text.Trim() != "")
				{
					string text2 = "";
					try
					{
						text2 = ma_dtac.Value.ToString();
					}
					catch
					{
					}
					string b_kl = gr_lke.ActiveRow.Cells["kluong_phat"].Text.Replace(",", "");
					string text3 = gr_lke.ActiveRow.Cells["ma_kh"].Text;
					string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
					int num2 = 0;
					if (gr_lke.ActiveRow.Cells["huyen"].Text == "1")
					{
						num2 = 1;
					}
					int num3 = 0;
					string b_dv = text;
					if (gr_lke.ActiveRow.Cells["tinh"].Text.Length == 2)
					{
						num3 = 1;
					}
					// The sending point defaults to HNI. Only unit 320 replaces it with
					// ma_dvi_htai looked up by the row's so_id, and falls back to HNI when that
					// returns no row.
					string text4 = "HNI";
					if (se_nsd.ma_dvi == "320")
					{
						object[] by = new object[]
						{
							gr_lke.ActiveRow.Cells["so_id"].Text
						};
						DataTable dataTable2 = dbsql.Fdt_LKE(by, "CPN_BILL_DI_MADVI_HTAI");
						if (dataTable2.Rows.Count > 0)
						{
							text4 = dataTable2.Rows[0]["ma_dvi_htai"].ToString();
						}
						else
						{
							text4 = "HNI";
						}
					}
					int b_ngay_ht = chuyen.CNG_SO(ngay_ht.Text);
					try
					{
						if (b_dv.Trim() != "")
						{
							dataTable = this.P_CUOC_DV(2, text3, text2, b_dv, b_kl, b_tinh, num2, num3, "0", "0", text4, b_ngay_ht);
							// A one-column result is the loi table from P_CUOC_DV. It is shown
							// except for unit 220, where cuoc_bs is left as it was.
							if (dataTable.Columns.Count == 1)
							{
								if (!(se_nsd.ma_dvi == "220"))
								{
									MessageBox.Show(dataTable.Rows[0]["loi"].ToString());
									return;
								}
							}
							else
							{
								// cuoc_bs becomes the summed cuoc_dtac plus the COD charge from
								// P_HOI_CUOC_COD, with -1 treated as 0. Example: cuoc_dtac 12000
								// and a COD charge of 3000 give 15000.
								num = bang.Fn_TIM_TONG(dataTable, "cuoc");
								double num4 = bang.Fn_TIM_TONG(dataTable, "cuoc_dtac");
								if (num4 == -1.0)
								{
									num4 = 0.0;
								}
								string text5 = gr_lke.ActiveRow.Cells["cod"].Value.ToString();
								if (text5 == "")
								{
									text5 = "0";
								}
								int num5 = this.P_HOI_CUOC_COD(int.Parse(text5), b_tinh, num2.ToString());
								gr_lke.ActiveRow.Cells["cuoc_bs"].Value = num4 + num5;
							}
						}
					}
					catch (Exception ex)
					{
						MessageBox.Show(ex.Message);
						return;
					}
				}
				else
				{
					num = 0.0;
				}
			}
			catch (Exception)
			{
				gr_lke.ActiveRow.Cells["cuoc_bs"].Value = 0;
			}
		}
		/// <summary>
		/// Both argument arrays start with the constant 2 and differ only by the trailing
		/// b_ngay_ht. Unit 520 uses CPN_GTRI_CUOC_DV_LS with the date, and all others use
		/// CPN_GTRI_CUOC_DV_PHAT without it. A blank b_dv returns an empty table with no columns.
		/// </summary>
		private DataTable P_CUOC_DV(int b_kieu, string b_ma_kh, string b_ma_dtac, string b_dv, string b_kl, string b_tinh, int b_huyen, int b_qte, string b_kgia, string b_cchinh, string b_noi_gui, int b_ngay_ht)
		{
			object[] by = new object[]
			{
				2,
				b_ma_kh,
				b_ma_dtac,
				b_dv,
				b_kl,
				b_tinh,
				b_huyen,
				b_qte,
				b_kgia,
				b_cchinh,
				b_noi_gui
			};
			DataTable dataTable = new DataTable();
			se.se_nsd se_nsd = se.Fse_KTRA();
			try
			{
				if (b_dv.Trim() != "")
				{
					object[] by2 = new object[]
					{
						2,
						b_ma_kh,
						b_ma_dtac,
						b_dv,
						b_kl,
						b_tinh,
						b_huyen,
						b_qte,
						b_kgia,
						b_cchinh,
						b_noi_gui,
						b_ngay_ht
					};
					if (se_nsd.ma_dvi == "520")
					{
						dataTable = dbsql.Fdt_LKE(by2, "CPN_GTRI_CUOC_DV_LS");
					}
					else
					{
						dataTable = dbsql.Fdt_LKE(by, "CPN_GTRI_CUOC_DV_PHAT");
					}
				}
			}
			catch (Exception ex)
			{
				// Any exception is turned into a one-column loi table holding the message. Callers
				// detect this by column count instead of catching.
				dataTable.Columns.Add("loi");
				dataTable.Rows.Add(new object[0]);
				dataTable.Rows[0][0] = ex.Message;
			}
			return dataTable;
		}
	}
}
