/*
 * Loads a dispatch list's parcels into gr_lke, adjusts each parcel's COD surcharge and VAT, keeps
 * running selection totals, and turns selected parcels into Crystal receipts. Each server call
 * passes a stored-procedure name to dbsql.Fdt_LKE or dbsql.Fds_LKE. Grid contents are copied into
 * ultraDataSource1, which is bound to gr_lke, and the print methods read the rows back through
 * grid2 helpers. There are three print paths: one receipt for the active row, two receipts per
 * report row, or one PDF per selected parcel merged into a single file. showTotalGrid keeps the
 * band it configured in gridBand so that a later call can clear those summaries.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Cthuvien;
using System.Data;
using Infragistics.Win.UltraWinGrid;
using CrystalDecisions.CrystalReports.Engine;

namespace transporter.Forms.KT
{
	public partial class dieu_phoi_239 : fnhap
	{

		/// <summary>
		/// Uppercases txtma_bke and looks up the dispatch list. If the list is found and
		/// chk_lactuyen is unchecked, it loads the header and the parcels, recalculates charges and
		/// binds the grid. If the list has no parcels, it reports where the bill was already
		/// handled. If chk_lactuyen is checked, nothing happens after the lookup.
		/// </summary>
		private void BILL_CT_MA_BKE()
		{
			Cthuvien.se.se_nsd sEKTRA_nsd = se.Fse_KTRA();
			string text = txtma_bke.Text.ToUpper();
			int computerDate = chuyen.CNG_SO(ngay_ht.Text);
			DataTable aTable = new DataTable();
			DataSet ds = new DataSet();
			DataTable dt_KT_NHAN_GUI = new DataTable();
			object[] cau_lenh = new object[]
			{
				text
			};
			// A returned row means the list has been dispatched, and its so_id_ctu is the key for
			// every later call.
			DataTable dataTable = dbsql.Fdt_LKE(cau_lenh, "CPN_SO_HIEU_CTU_MA_BKE_DPHOI");
			// Applies the number format when the active grid row's tinh is two characters long.
			// With no active row the exception is swallowed and the formats stay unchanged.
			try
			{
				string text2 = gr_lke.ActiveRow.Cells["tinh"].Text;
				if (text2.Length == 2)
				{
					string text3 = "###.###.###";
					text3 += ".##";
					gr_lke.DisplayLayout.Bands[0].Columns["cuoc_phat"].Format = text3;
					gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = text3;
				}
			}
			catch
			{
			}
			if (dataTable.Rows.Count > 0)
			{
				string value = dataTable.Rows[0]["so_id_ctu"].ToString();
				object[] cau_lenh2 = new object[]
				{
					value,
					chuyen.CNG_CSO(ngay_ht.Text)
				};
				if (!chk_lactuyen.Checked)
				{
					// If this call throws, aTable stays an empty new table, so the code falls into
					// the already-handled branch below.
					try
					{
						ds = dbsql.Fds_LKE(cau_lenh2, "CPN_BILL_DI_CUOC_CT_DP_KVIET_1");
						dt_KT_NHAN_GUI = ds.Tables[0];
						aTable = ds.Tables[1];
					}
					catch (Exception)
					{
					}
					if (aTable.Rows.Count > 0)
					{
						for (int i = 0; i < aTable.Rows.Count; i++)
						{
							// Only rows whose cod is neither blank nor "0" get cuoc_bs replaced by
							// P_HOI_CUOC_COD's result, computed from cod, tinh and huyen.
							if (aTable.Rows[i]["cod"].ToString().Trim() != "" & aTable.Rows[i]["cod"].ToString().Trim() != "0")
							{
								int iCod = int.Parse(aTable.Rows[i]["cod"].ToString().Trim());
								string iTinh = aTable.Rows[i]["tinh"].ToString().Trim();
								string iHuyen = aTable.Rows[i]["huyen"].ToString().Trim();
								int num = P_HOI_CUOC_COD(iCod, iTinh, iHuyen);
								aTable.Rows[i]["cuoc_bs"] = num.ToString();
							}
							// VAT is added only when chk_vat is checked and vat reads exactly
							// "0.0000". For VND the amounts are rounded: tong 125455 gives vat
							// Math.Round(12545.5)=12546 (banker's rounding to even) and tong
							// 125455+12546=138001.
							if (chk_vat.Checked && aTable.Rows[i]["vat"].ToString().Trim() == "0.0000" && aTable.Rows[i]["ma_nt"].ToString() == "VND")
							{
								aTable.Rows[i]["vat"] = Math.Round(double.Parse(aTable.Rows[i]["tong"].ToString()) * 0.1, 0);
								aTable.Rows[i]["tong"] = Math.Round(double.Parse(aTable.Rows[i]["tong"].ToString()), 0) + double.Parse(aTable.Rows[i]["vat"].ToString());
							}
							else if (chk_vat.Checked && aTable.Rows[i]["vat"].ToString().Trim() == "0.0000")
							{
								// Other currencies keep fractions: tong 20.5 gives vat 2.05 and
								// tong 22.55.
								aTable.Rows[i]["vat"] = double.Parse(aTable.Rows[i]["tong"].ToString()) * 0.1;
								aTable.Rows[i]["tong"] = double.Parse(aTable.Rows[i]["tong"].ToString()) + double.Parse(aTable.Rows[i]["vat"].ToString());
							}
						}
						string text4 = "###.###.###";
						text4 += ".##";
						// The grid is rebound only when a header row exists. Otherwise the
						// previous grid contents stay on screen even though the charges were
						// recalculated.
						if (dt_KT_NHAN_GUI.Rows.Count > 0)
						{
							ma_dtac.Value = dt_KT_NHAN_GUI.Rows[0]["ma_dtac"].ToString();
							ten_ctu.Text = dt_KT_NHAN_GUI.Rows[0]["ten_ctu"].ToString();
							ddket_noi.Value = dt_KT_NHAN_GUI.Rows[0]["kvuc_phat"].ToString();
							gr_lke.DisplayLayout.Bands[0].Columns["cuoc_phat"].Format = text4;
							gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = text4;
							gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = text4;
							Cthuvien.bang.bang_ultra_all(ref ultraDataSource1, aTable, 0);
							gr_lke.DataSource = ultraDataSource1;
						}
					}
					else
					{
						// No parcel rows came back. b_loi_excel is set to "1", and the bill is
						// looked up to show which voucher, date and partner already handled it.
						b_loi_excel = "1";
						try
						{
							aTable = dbsql.Fdt_LKE(cau_lenh2, "CPN_BILL_DI_TIM_MA_BKE");
							string sValue = aTable.Rows[0]["ten_ctu"].ToString();
							string sValue2 = chuyen.CSO_CNG(aTable.Rows[0]["ngay_ht"].ToString());
							try
							{
								// Maps nhom 1, 2 and 3 to loai_tp "0", "1" and "2". Any other
								// value sets loai_tp to 3.
								string sValue3 = aTable.Rows[0]["nhom"].ToString();
								if (sValue3 == "1")
								{
									loai_tp.Value = "0";
								}
								else if (sValue3 == "2")
								{
									loai_tp.Value = "1";
								}
								else if (sValue3 == "3")
								{
									loai_tp.Value = "2";
								}
								else
								{
									loai_tp.Value = 3;
								}
								// Both routines run only after loai_tp is set. If either throws,
								// the failure is ignored and the message below still shows.
								P_TUYEN_PHAT();
								P_LKE_XN();
							}
							catch
							{
							}
							string sValue4 = aTable.Rows[0]["ma_dtac"].ToString();
							MessageBox.Show("Loi: Bill " + text + " đã khai thác: Ctừ-" + sValue + " Ngày-" + sValue2 + " đi-" + sValue4);
						}
						catch
						{
							// Reached when the lookup returns no row or a column is missing, so
							// only the bill code is reported.
							MessageBox.Show("Loi: Bill " + text);
						}
					}
				}
			}
			else
			{
				// Unknown or undispatched list: the grid is emptied and focus returns to the code
				// box so it can be re-entered.
				MessageBox.Show("loi: Mã bảng kê chưa được điều phối đi :loi");
				ultraDataSource1.Rows.Clear();
				gr_lke.DataSource = ultraDataSource1;
				txtma_bke.Focus();
			}
		}

		private void tinh_phat_Leave(object sender, EventArgs e)
		{
			Get_quanhuyen();
			Get_xaphuong();
		}

		private void ddl_huyen_Leave(object sender, EventArgs e)
		{
			Get_xaphuong();
		}

		private void ddlai_xe_Leave(object sender, EventArgs e)
		{
			DataTable laixeDataTable;
			string value = ddket_noi.Value.ToString();
			// The lookup is keyed by ddket_noi's value, not by the control that raised the event.
			// If no row comes back, the plate field is cleared.
			laixeDataTable = dbsql.Fdt_LKE(value, "CPN_MA_KH_CT_1");
			try
			{
				txtbienxe.Text = laixeDataTable.Rows[0]["bien_xe"].ToString();
			}
			catch
			{
				txtbienxe.Text = "";
			}
		}

		private void btn_in_nhieu_Click(object sender, EventArgs e)
		{
			// "X" selects the path that skips the printer dialog, merges the PDFs and opens the
			// result.
			bill_a5_ttiep("X");
		}

		/// <summary>
		/// Sends the selected grid rows to the server as XML and gets back one row per receipt. For
		/// each receipt it builds the TSO and CH tables and renders a PDF through
		/// QuameFen.BC_KT_PDF. When b_kieu is "X", all the PDFs are merged into one file under
		/// C:\PDF.
		/// </summary>
		private void bill_a5_ttiep(string b_kieu)
		{
			Cthuvien.se.se_nsd sEKTRA_nsd = se.Fse_KTRA();
			DataSet ds = new DataSet();
			new DataTable();
			DataTable dataTable = new DataTable();
			DataTable dataTable2 = new DataTable();
			DataTable dataTable3 = new DataTable();
			DataTable dataTable4 = new DataTable();
			DataTable dataTable5 = new DataTable();
			DataTable dataTable6 = new DataTable();
			DataTable content_tb = new DataTable();
			DataTable content_tb_1 = new DataTable();
			DataTable sender_tb = new DataTable();
			List<string> list = new List<string>();
			string defaultPrinter = "";
			string path = "K";
			string path2 = "K";
			string path3 = "K";
			DataSet dataSet = new DataSet();
			// This stamp names both the subfolder holding the individual PDFs and the merged file,
			// so the two always match within one call.
			string text = DateTime.Now.ToString("HHMMss");
			string text2 = "phieu_thu_239";
			if (b_kieu == "X")
			{
				path = "C";
			}
			else
			{
				path = "K";
			}
			// The printer dialog is shown only for modes other than "X". Cancelling it leaves
			// defaultPrinter empty.
			if (b_kieu != "X")
			{
				printDialog1.Document = printDocument1;
				DialogResult dialogResult = printDialog1.ShowDialog();
				if (dialogResult == DialogResult.OK)
				{
					defaultPrinter = printDocument1.PrinterSettings.PrinterName;
				}
			}
			DataTable dataTable7 = grid2.Fdt_GRID_BANG(gr_lke);
			// With no rows this only warns. The steps below still run, with an empty list.
			if (dataTable7.Rows.Count == 0)
			{
				MessageBox.Show("Chưa chọn bưu phẩm!");
			}
			// The work is done on a copy so the grid's table is not changed. The copy is renamed
			// bp before being serialized by bang.bang_xml.
			DataTable cau_lenh = dataTable7.Copy();
			bang.P_BO_COT(ref cau_lenh, new string[]
			{
				"so_id"
			}, 1);
			cau_lenh.TableName = "bp";
			string value = bang.bang_xml(cau_lenh);
			object[] cau_lenh2 = new object[]
			{
				value
			};
			string cau_lenh3 = "CPN_PHIEU_THU_DS_239";
			DataTable dataTable8 = dbsql.Fdt_LKE(cau_lenh2, cau_lenh3);
			dataTable8.TableName = "TSO";
			ReportDocument rpt = new ReportDocument();
			for (int i = 0; i < dataTable8.Rows.Count; i++)
			{
				string sValue = dataTable8.Rows[i]["so_hieu"].ToString();
				string sValue2 = dataTable8.Rows[i]["so_id"].ToString();
				object[] cau_lenh4 = new object[]
				{
					sValue2
				};
				string cau_lenh5 = "CPN_PHIEU_THU_SK_239";
				DataTable dataTable9 = new DataTable();
				dataTable9 = dbsql.Fdt_LKE(cau_lenh4, cau_lenh5);
				dataTable9.TableName = "TSO";
				// DataSet rejects two tables with the same name, so the previous pass's TSO is
				// removed before this pass's table is added.
				try
				{
					dataSet.Tables.Remove("TSO");
				}
				catch
				{
				}
				dataSet.Tables.Add(dataTable9.Copy());
				// dataTable becomes a one-row table holding only the current receipt, and the CH
				// row is filled from it.
				dataTable = dataTable8.Clone();
				DataRow row = dataTable8.Rows[i];
				dataTable.Rows.Add(row.ItemArray);
				DataTable dataTable10 = new DataTable();
				dataTable10.TableName = "CH";
				dataTable10.Columns.Add("so_hieu", typeof(string));
				dataTable10.Columns.Add("ma_kh", typeof(string));
				dataTable10.Columns.Add("ten_kh", typeof(string));
				dataTable10.Columns.Add("ten_dvi", typeof(string));
				dataTable10.Columns.Add("dchi_gui", typeof(string));
				dataTable10.Columns.Add("dthoai_gui", typeof(string));
				dataTable10.Columns.Add("dchi", typeof(string));
				dataTable10.Columns.Add("tinh_nhan", typeof(string));
				dataTable10.Columns.Add("dthoai_nhan", typeof(string));
				dataTable10.Columns.Add("ghi_chu", typeof(string));
				dataTable10.Columns.Add("kluong", typeof(float));
				dataTable10.Columns.Add("ngay_ht", typeof(string));
				dataTable10.Columns.Add("cuoc_chinh", typeof(float));
				dataTable10.Columns.Add("cuoc_dv", typeof(float));
				dataTable10.Columns.Add("dthu", typeof(float));
				dataTable10.Columns.Add("vat", typeof(float));
				dataTable10.Columns.Add("cod", typeof(float));
				dataTable10.Columns.Add("barcode", typeof(string));
				dataTable10.Columns.Add("nguoi_nhan", typeof(string));
				dataTable10.Columns.Add("so_kien", typeof(string));
				dataTable10.Columns.Add("gio_gui", typeof(string));
				dataTable10.Columns.Add("lai_xe", typeof(string));
				dataTable10.Columns.Add("bien_xe", typeof(string));
				dataTable10.Columns.Add("tai_trong", typeof(string));
				dataTable10.Columns.Add("khach_hang", typeof(string));
				dataTable10.Columns.Add("dvi_vchuyen", typeof(string));
				dataTable10.Columns.Add("so_phieu", typeof(string));
				dataTable10.Columns.Add("dien_thoai_lxe", typeof(string));
				dataTable10.Columns.Add("trip", typeof(string));
				dataTable10.Columns.Add("nguoi_lap", typeof(string));
				dataTable10.Rows.Add(new object[0]);
				// A missing column stops the remaining assignments silently, which leaves the
				// later CH fields as DBNull.
				try
				{
					dataTable10.Rows[0][0] = dataTable.Rows[0]["so_hieu"].ToString();
					dataTable10.Rows[0][1] = dataTable.Rows[0]["ma_kh"].ToString();
					dataTable10.Rows[0][2] = dataTable.Rows[0]["ten_kh"].ToString();
					dataTable10.Rows[0][3] = dataTable.Rows[0]["ten_dvi"].ToString();
					dataTable10.Rows[0][4] = dataTable.Rows[0]["dchi_gui"].ToString();
					dataTable10.Rows[0][5] = dataTable.Rows[0]["dthoai_gui"].ToString();
					dataTable10.Rows[0][6] = dataTable.Rows[0]["dchi"].ToString();
					dataTable10.Rows[0][7] = dataTable.Rows[0]["tinh_nhan"].ToString();
					dataTable10.Rows[0][8] = dataTable.Rows[0]["dthoai_nhan"].ToString();
					dataTable10.Rows[0][9] = dataTable.Rows[0]["ghi_chu"].ToString();
					dataTable10.Rows[0][10] = dataTable.Rows[0]["kluong"];
					dataTable10.Rows[0][11] = dataTable.Rows[0]["ngay_ht"].ToString();
					dataTable10.Rows[0][12] = dataTable.Rows[0]["cuoc_chinh"];
					dataTable10.Rows[0][13] = dataTable.Rows[0]["cuoc_dv"];
					dataTable10.Rows[0][14] = dataTable.Rows[0]["dthu"];
					dataTable10.Rows[0][15] = dataTable.Rows[0]["vat"];
					dataTable10.Rows[0][16] = dataTable.Rows[0]["cod"];
					dataTable10.Rows[0][17] = dataTable.Rows[0]["barcode"].ToString();
					dataTable10.Rows[0][18] = dataTable.Rows[0]["nguoi_nhan"].ToString();
					dataTable10.Rows[0][19] = dataTable.Rows[0]["so_kien"].ToString();
					dataTable10.Rows[0][20] = dataTable.Rows[0]["gio_gui"].ToString();
					dataTable10.Rows[0][21] = dataTable.Rows[0]["lai_xe"].ToString();
					dataTable10.Rows[0][22] = dataTable.Rows[0]["bien_xe"].ToString();
					dataTable10.Rows[0][23] = dataTable.Rows[0]["tai_trong"].ToString();
					dataTable10.Rows[0][24] = dataTable.Rows[0]["khach_hang"].ToString();
					dataTable10.Rows[0][25] = dataTable.Rows[0]["dvi_vchuyen"].ToString();
					dataTable10.Rows[0][26] = dataTable.Rows[0]["so_phieu"].ToString();
					dataTable10.Rows[0][27] = dataTable.Rows[0]["dien_thoai_lxe"].ToString();
					dataTable10.Rows[0][28] = dataTable.Rows[0]["trip"].ToString();
					dataTable10.Rows[0][29] = dataTable.Rows[0]["nguoi_lap"].ToString();
				}
				catch
				{
				}
				try
				{
					dataSet.Tables.Remove("CH");
				}
				catch
				{
				}
				dataSet.Tables.Add(dataTable10);
				// The report name from PBP_KIEU_BC overrides phieu_thu_239 whenever the lookup
				// returns a row. The lookup is repeated on every pass.
				try
				{
					DataTable dataTable11 = dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
					text2 = dataTable11.Rows[0]["ten_bc"].ToString();
				}
				catch
				{
				}
				// This path is built from the same report name, so_hieu and stamp that are passed
				// to BC_KT_PDF. The list gives the merge order, which is the order of the server's
				// rows.
				list.Add("C:\\PDF\\" + text + "\\" + text2 + "_" + sValue + ".pdf");
				// The single ReportDocument is passed by ref and reused for every receipt in the
				// loop.
				QuameFen.BC_KT_PDF bC_KT_PDF = new QuameFen.BC_KT_PDF(dataSet, text2 + ".rpt", "1000", defaultPrinter, sValue, ref rpt, text);
			}
			// Merging happens only when path is "C", which is set only for b_kieu "X". The merged
			// file is A4 and is opened with the system's default handler.
			if (path == "C")
			{
				lenh.ghep_PDF(list, "C:\\PDF\\bill_ghep" + text + ".pdf", "A4", "khac");
				if (b_kieu == "X")
				{
					System.Diagnostics.Process.Start("C:\\PDF\\bill_ghep" + text + ".pdf");
				}
				else
				{
					lenh.PrintPDF("C:\\PDF\\bill_ghep" + text + ".pdf", defaultPrinter);
				}
			}
		}

		/// <summary>
		/// Wraps inputData between the characters 204 and 206 and places a Code 128 check character
		/// just before the closing one. The checksum starts at 104 and adds each character's value
		/// times its 1-based position. A character at or above ' ' counts as (c-32), and a control
		/// character counts as (c+64).
		/// </summary>
		public string GetCode128B(string inputData)
		{
			string text = "";
			int num = 104;
			int num2 = 1;
			for (int i = 0; i < inputData.Length; i++)
			{
				if (inputData[i] >= ' ')
				{
					num += (inputData[i] - ' ') * (i + 1);
				}
				else
				{
					num += (inputData[i] + '@') * (i + 1);
				}
			}
			// For input "A": 104+33 = 137, and 137 % 103 = 34. That is below 95, so 32 is added to
			// give 66 ('B'), and the result is char204 + "A" + "B" + char206.
			num %= 103;
			if (num < 95)
			{
				num += 32;
			}
			else
			{
				num += 100;
			}
			return text + Convert.ToChar(204) + inputData + Convert.ToChar(num) + Convert.ToChar(206);
		}

		/// <summary>
		/// Prints two receipts per report row. Receipt i+1's columns are renamed with a "_1" suffix
		/// and appended beside receipt i's columns. The printer dialog is always shown, but the
		/// chosen printer name is not passed to the report.
		/// </summary>
		private void bill_ghep(string b_kieu)
		{
			Cthuvien.se.se_nsd sEKTRA_nsd = se.Fse_KTRA();
			DataSet dataSet = new DataSet();
			DataTable content_tb = new DataTable();
			DataTable content_tb_1 = new DataTable();
			DataTable dataTable = new DataTable();
			string text = "";
			printDialog1.Document = printDocument1;
			DialogResult dialogResult = printDialog1.ShowDialog();
			if (dialogResult == DialogResult.OK)
			{
				text = printDocument1.PrinterSettings.PrinterName;
			}
			DataTable dataTable2 = grid2.Fdt_CTRUC_BANG(gr_lke);
			grid2.P_THEM_CHON(ref dataTable2, gr_lke);
			string so_lien = "1";
			if (dataTable2.Rows.Count == 0)
			{
				MessageBox.Show("Chưa chọn bưu phẩm!");
			}
			// Each pass consumes two rows through the inner increment plus the one at the loop's
			// end. With three rows, the passes use rows 0 and 1, then row 2 twice, and i ends at
			// 4. If a pass throws before the inner increment, i advances by one only.
			int i = 0;
			while (i < dataTable2.Rows.Count)
			{
				try
				{
					string sValue = dataTable2.Rows[i]["so_id"].ToString();
					object[] cau_lenh = new object[]
					{
						sValue
					};
					content_tb = dbsql.Fdt_LKE(cau_lenh, "CPN_PHIEU_THU");
					if (i + 1 < dataTable2.Rows.Count)
					{
						string sValue2 = dataTable2.Rows[i + 1]["so_id"].ToString();
						object[] cau_lenh2 = new object[]
						{
							sValue2
						};
						content_tb_1 = dbsql.Fdt_LKE(cau_lenh2, "CPN_PHIEU_THU");
						// The renaming loop is bounded by content_tb's column count, so both
						// results must have at least that many columns.
						for (int j = 0; j < content_tb.Columns.Count; j++)
						{
							bang.P_DOI_TENCOL(ref content_tb_1, content_tb_1.Columns[j].ColumnName.ToString(), content_tb_1.Columns[j].ColumnName.ToString() + "_1");
						}
						i++;
						bang.P_THEM_COL(ref content_tb, content_tb_1, 0);
					}
					else
					{
						// With an odd count, the last receipt is paired with itself so the
						// report's "_1" columns are still filled.
						string sValue3 = dataTable2.Rows[i]["so_id"].ToString();
						object[] cau_lenh3 = new object[]
						{
							sValue3
						};
						content_tb_1 = dbsql.Fdt_LKE(cau_lenh3, "CPN_PHIEU_THU");
						for (int k = 0; k < content_tb.Columns.Count; k++)
						{
							bang.P_DOI_TENCOL(ref content_tb_1, content_tb_1.Columns[k].ColumnName.ToString(), content_tb_1.Columns[k].ColumnName.ToString() + "_1");
						}
						i++;
						bang.P_THEM_COL(ref content_tb, content_tb_1, 0);
					}
					content_tb.TableName = "TSO";
					DataSet dataSet2 = new DataSet();
					dataSet2.Tables.Add(content_tb.Copy());
					// The unit code picks phieu_thu_490, phieu_thu_740 or phieu_thu_741. A
					// PHIEU_THU_2 entry in PBP_KIEU_BC overrides all of them.
					string text2 = "phieu_thu_490";
					if (sEKTRA_nsd.ma_dvi == "490")
					{
						text2 = "phieu_thu_490";
					}
					else if (sEKTRA_nsd.ma_dvi == "740")
					{
						text2 = "phieu_thu_740";
					}
					else if (sEKTRA_nsd.ma_dvi == "741" || sEKTRA_nsd.ma_dvi == "743")
					{
						text2 = "phieu_thu_741";
					}
					try
					{
						DataTable dataTable3 = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
						text2 = dataTable3.Rows[0]["ten_bc"].ToString();
					}
					catch
					{
					}
					// "xem" opens a viewer. Any other mode constructs the report with "1" and
					// never shows the form.
					if (b_kieu == "xem")
					{
						QuameFen.BC_KT bC_KT = new QuameFen.BC_KT(dataSet2, text2 + ".rpt", "");
						bC_KT.Show();
					}
					else
					{
						QuameFen.BC_KT bC_KT2 = new QuameFen.BC_KT(dataSet2, text2 + ".rpt", "1");
					}
				}
				catch (Exception)
				{
				}
				i++;
			}
		}

		/// <summary>
		/// Prints the receipt for the single row found by grid2.Fi_TIM_ROW. A negative index means
		/// nothing is selected, and only a warning is shown.
		/// </summary>
		private void bill_a5(string b_kieu)
		{
			DataSet dataSet = new DataSet();
			DataTable content_tb = new DataTable();
			new DataTable();
			new DataTable();
			DataTable dataTable = new DataTable();
			Cthuvien.se.se_nsd sEKTRA_nsd = se.Fse_KTRA();
			int num = grid2.Fi_TIM_ROW(gr_lke);
			if (num < 0)
			{
				MessageBox.Show("Chưa chọn bưu phẩm!");
			}
			else
			{
				string sValue = gr_lke.Rows[num].Cells["so_id"].Value.ToString();
				object[] cau_lenh = new object[]
				{
					sValue
				};
				string cau_lenh2 = "CPN_PHIEU_THU";
				// Units 300 and 990 read their data from CPN_PHIEU_THU_300, and every other unit
				// uses CPN_PHIEU_THU.
				if (sEKTRA_nsd.ma_dvi == "300" || sEKTRA_nsd.ma_dvi == "990")
				{
					cau_lenh2 = "CPN_PHIEU_THU_300";
				}
				content_tb = dbsql.Fdt_LKE(cau_lenh, cau_lenh2);
				// For units 682 and 850, tien_chu is passed through chuyen.Fs_SO_CHU with "VND"
				// and "đồng". This assumes at least one row was returned.
				if (sEKTRA_nsd.ma_dvi == "682" || sEKTRA_nsd.ma_dvi == "850")
				{
					content_tb.Rows[0]["tien_chu"] = chuyen.Fs_SO_CHU("VND", content_tb.Rows[0]["tien_chu"].ToString(), "đồng");
				}
				content_tb.TableName = "TSO";
				dataSet.Tables.Add(content_tb.Copy());
				string text = "ABC123456";
				text = chuyen.EncodeToCode128(text, 'C');
				string text2 = "phieu_thu";
				try
				{
					DataTable dataTable2 = dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
					text2 = dataTable2.Rows[0]["ten_bc"].ToString();
				}
				catch
				{
				}
				// These unit checks run after the PBP_KIEU_BC lookup, so for units 250–255, 300
				// and 990 they take precedence over the configured report name.
				if (sEKTRA_nsd.ma_dvi == "250" || sEKTRA_nsd.ma_dvi == "251" || sEKTRA_nsd.ma_dvi == "252" || sEKTRA_nsd.ma_dvi == "253" || sEKTRA_nsd.ma_dvi == "254" || sEKTRA_nsd.ma_dvi == "255")
				{
					text2 = "phieu_thu_250_1";
				}
				if (sEKTRA_nsd.ma_dvi == "300") text2 = "phieu_thu_300_2";
				if (sEKTRA_nsd.ma_dvi == "990")
				{
					// Index 0 selects phieu_thu_990 and index 1 selects phieu_thu_990_1. Every
					// other index, including -1 for no selection, selects phieu_thu_990_2.
					if (mau_in.SelectedIndex == 0)
					{
						text2 = "phieu_thu_990";
					}
					else if (mau_in.SelectedIndex == 1)
					{
						text2 = "phieu_thu_990_1";
					}
					else
					{
						text2 = "phieu_thu_990_2";
					}
				}
				// "xem" shows the report. Otherwise the report is constructed with "3" and not
				// shown.
				if (b_kieu == "xem")
				{
					QuameFen.BC_KT bC_KT = new QuameFen.BC_KT(dataSet, text2 + ".rpt", "");
					bC_KT.Show();
				}
				else
				{
					QuameFen.BC_KT bC_KT2 = new QuameFen.BC_KT(dataSet, text2 + ".rpt", "3");
				}
			}
		}

		/// <summary>
		/// Sets xac_nhan to "X" on every grid row, or clears it, then rebinds the grid. When
		/// checked, it also shows the count, pieces and weight totals in lbltong.
		/// </summary>
		private void chkall_CheckedChanged(object sender, EventArgs e)
		{
			DataTable dataTable = grid2.Fdt_GRID_BANG(gr_lke);
			if (chkall.Checked)
			{
				float num = 0f;
				for (int i = 0; i < dataTable.Rows.Count; i++)
				{
					dataTable.Rows[i]["xac_nhan"] = "X";
				}
				bang.bang_ultra(ref ultraDataSource1, dataTable);
				gr_lke.DataSource = ultraDataSource1;
				num = float.Parse(dataTable.Rows.Count.ToString());
				float num2 = 0f;
				float num3 = 0f;
				try
				{
					// A parse failure in either sum leaves that total at 0 instead of aborting the
					// update.
					num3 = float.Parse(bang.Fn_TIM_TONG(dataTable, "so_kien").ToString());
				}
				catch
				{
				}
				try
				{
					num2 = float.Parse(bang.Fn_TIM_TONG(dataTable, "kluong").ToString());
				}
				catch
				{
				}
				// "{0:0,0}" groups thousands and shows at least two digits, so 5 displays as "05",
				// 1250 as "1,250" (the separator depends on culture), and 12.6 kg as "13".
				lbltong.Text = "Tổng " + string.Format("{0:0,0}", num) + " đơn được chọn - " + string.Format("{0:0,0}", num3) + " kiện - " + string.Format("{0:0,0}", num2) + " KG";
				lbltong.Visible = true;
				return;
			}
			for (int j = 0; j < dataTable.Rows.Count; j++)
			{
				dataTable.Rows[j]["xac_nhan"] = "";
			}
			lbltong.Text = "";
			lbltong.Visible = false;
			bang.bang_ultra(ref ultraDataSource1, dataTable);
			gr_lke.DataSource = ultraDataSource1;
		}

		/// <summary>
		/// Runs on every key press while the box is non-empty, looking up the list by its code.
		/// Then CHUYEN_HANG_MA_BAKE is called with the list's so_id_ctu, dvi_goc and ma_dtac.
		/// </summary>
		private void mabke_tim_KeyDown(object sender, KeyEventArgs e)
		{
			string sValue = mabke_tim.Text.ToString();
			if (sValue != "")
			{
				object[] cau_lenh = new object[]
				{
					sValue
				};
				DataTable dataTable = dbsql.Fdt_LKE(cau_lenh, "CPN_BP_DI_XN_LKE_DPHOI_MABKE");
				if (dataTable.Rows.Count > 0)
				{
					string text = dataTable.Rows[0]["so_id_ctu"].ToString();
					string sValue2 = dataTable.Rows[0]["dvi_goc"].ToString().Trim();
					string sValue3 = dataTable.Rows[0]["ma_dtac"].ToString().Trim();
					string sValue4 = dataTable.Rows[0]["hoan"].ToString().Trim();
					// hoan "1" forces chkhoan checked and locks it. Any other value unchecks it
					// and lets staff change it.
					if (sValue4 == "1")
					{
						chkhoan.Checked = true;
						chkhoan.Enabled = false;
					}
					else
					{
						chkhoan.Checked = false;
						chkhoan.Enabled = true;
					}
					DataTable dataTable2 = grid2.Fdt_GRID_BANG(gr_ctu_xn);
					int num = bang.Fi_TIM_ROW(dataTable2, "so_id_ctu", text);
					// If the list is already in gr_ctu_xn, the grid is left as is. Otherwise the
					// lookup result is bound to gr_ctu_xn first.
					if (num > -1)
					{
						CHUYEN_HANG_MA_BAKE(text, sValue2, sValue3);
					}
					else
					{
						bang.bang_ultra_all(ref ultraDataSource3, dataTable, 0);
						gr_ctu_xn.DataSource = ultraDataSource3;
						CHUYEN_HANG_MA_BAKE(text, sValue2, sValue3);
					}
				}
				else
				{
					MessageBox.Show("loi:Mã bảng kê không tồn tại!:loi");
					mabke_tim.Focus();
				}
			}
		}

		private void ddket_noi_Leave(object sender, EventArgs e)
		{
			try
			{
				// If there is no selected row or no bien_xe cell, the exception is caught and the
				// plate field is cleared.
				txtbienxe.Text = ddket_noi.SelectedRow.Cells["bien_xe"].Value.ToString();
			}
			catch
			{
				txtbienxe.Text = "";
			}
		}

		private void showTotalGrid()
		{
			try
			{
				// Clears the summaries added by the previous call so repeated calls do not stack
				// duplicate totals.
				if (gridBand != null)
				{
					gridBand.Summaries.Clear();
				}
			}
			catch
			{
			}
			gridBand = gr_lke.DisplayLayout.Bands[0];
			gridBand.Columns["so_hieu"].AllowRowSummaries = AllowRowSummaries.True;
			// Adds a count of so_hieu and sums of kluong and so_kien. Each total shows in the
			// group-by footers and in a footer fixed at the grid's bottom.
			gridBand.Summaries.Add(SummaryType.Count, gridBand.Columns["so_hieu"]).SummaryDisplayArea = (SummaryDisplayAreas.GroupByRowsFooter | SummaryDisplayAreas.BottomFixed);
			gridBand.Columns["kluong"].AllowRowSummaries = AllowRowSummaries.True;
			gridBand.Summaries.Add(SummaryType.Sum, gridBand.Columns["kluong"]).SummaryDisplayArea = (SummaryDisplayAreas.GroupByRowsFooter | SummaryDisplayAreas.BottomFixed);
			gridBand.Columns["so_kien"].AllowRowSummaries = AllowRowSummaries.True;
			gridBand.Summaries.Add(SummaryType.Sum, gridBand.Columns["so_kien"]).SummaryDisplayArea = (SummaryDisplayAreas.GroupByRowsFooter | SummaryDisplayAreas.BottomFixed);
			gridBand.SummaryFooterCaption = "Total: ";
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
