/*
 * Builds delivery receipts for the shipments selected in gr_lke and sends them to a preview
 * window, a printer or PDF files. The printing row picked in mau_in and the value of oNsd.ma_dvi
 * choose the report file, the sheet layout and the output route. bill_a5_ttiep first turns the
 * b_dt_in_bill settings into "C"/"K" flags. It then fetches receipt data one shipment at a time,
 * or in groups of two, three, four or six that share one report row, and hands each DataSet to
 * BC_KT, BC_KT_printname or BC_KT_PDF. When b_kieu is "X" and merging is on, the PDF paths
 * gathered in myList go to Cthuvien.lenh.ghep_PDF, which writes one time-stamped file under C:\PDF
 * that the shell then opens.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;

namespace QuameFen.Forms.GD
{
	public partial class giao_dich
	{
		/// <summary>
		/// b_kieu picks the output route. "X" renders PDFs and merges them, "xem" opens preview
		/// windows, and any other value prints to the printer chosen in a dialog. The value is
		/// compared case-sensitively throughout, so "x" counts as a print run.
		/// </summary>
		void bill_a5_ttiep(string b_kieu)
		{
			// oNsd.ma_dvi drives nearly every branch below. It is compared only as an exact string
			// against fixed codes, so a value with extra spaces falls through to the default
			// paths.
			Cthuvien.se.se_nsd oNsd = Cthuvien.se.Fse_KTRA();
			//
			DataSet dsAll = new DataSet();
			//
			#region
			DataTable dt_dt_ghep = new DataTable();
			// Scratch tables reused across loop iterations. Each group reassigns them from a fresh
			// query, so nothing carries over from one group to the next except through a
			// reassignment that fails.
			DataTable dt_dt1 = new DataTable();
			DataTable dt_dt2 = new DataTable();
			DataTable dt_dt3 = new DataTable();
			DataTable dt_dt4 = new DataTable();
			DataTable dt_dt5 = new DataTable();
			// Collects, in order, the PDF paths requested from BC_KT_PDF. The merge step at the
			// end reads this list, so the order of additions is the page order of the merged file.
			List<string> myList = new List<string>();
			// Stays empty when b_kieu is "X" or when the print dialog is cancelled, and the empty
			// name is then passed on to every printing and PDF call.
			string strPrinterName = "";
			// Flags hold "C" for on and "K" for off. b_kieu_cpn selects an A4 merge, b_kieu_a5 an
			// A5 merge, and b_kieu_ghep whether merging and opening happen at all.
			string b_kieu_cpn = "K";
			string b_kieu_a5 = "K";
			string b_kieu_a4_cuoc = "K";
			string b_kieu_ghep = "K";
			// Index into b_dt_in_bill. It stays 0 when mau_in cannot be parsed, so the first
			// settings row is used by default.
			int i_mau_in = 0;
			string s_kieu_bc = "";
			string s_kieu_in = "";
			string s_loai_in = "";
			// "1" turns on Code128 text in the barcode column for the branches that check it. The
			// default "0" leaves the barcode as the query returned it.
			string s_kieu_ghep = "0";
			// Left empty unless loai_in is "khac". Copying ma_dvi into it makes the ma_dvi !=
			// is_ma_dvi test in the routing condition false, which sends that office out of the
			// general branch.
			string is_ma_dvi = "";
			string v_qrcode = "";
			#endregion

			#region
			// If mau_in is empty or not numeric, the exception is swallowed and i_mau_in keeps 0.
			try
			{
				i_mau_in = int.Parse(mau_in.Value.ToString()); // Kiểu xem + in ấn
			}
			catch { }
			// The four reads share one try, so a missing row or column stops at the first failure.
			// For example, a table without code_128 still sets kieu_xem, kieu_in and loai_in, but
			// s_kieu_ghep stays "0".
			try
			{
				s_kieu_bc = b_dt_in_bill.Rows[i_mau_in]["kieu_xem"].ToString(); // mã bc
				s_kieu_in = b_dt_in_bill.Rows[i_mau_in]["kieu_in"].ToString(); // khổ giấy
				s_loai_in = b_dt_in_bill.Rows[i_mau_in]["loai_in"].ToString();
				s_kieu_ghep = b_dt_in_bill.Rows[i_mau_in]["code_128"].ToString(); // mã 128
			}
			catch { }
			// Kept in its own try so that a settings table without qr_code does not undo the reads
			// above; v_qrcode then stays "".
			try
			{
				v_qrcode = b_dt_in_bill.Rows[i_mau_in]["qr_code"].ToString(); // mã qrcode
			}
			catch { }
			#region
			// Any paper size other than exactly "A5", including an empty value from a failed read,
			// selects the A4 merge instead.
			if (s_kieu_in == "A5")
			{
				b_kieu_a5 = "C";
				b_kieu_cpn = "K";
			}
			else
			{
				b_kieu_a5 = "K";
				b_kieu_cpn = "C";
			}
			// Only sets b_kieu_a4_cuoc to "C"; nothing resets it, and the later steps read the
			// other flags instead.
			if (s_kieu_in == "A4" & s_loai_in == "khac")
			{
				b_kieu_a4_cuoc = "C";
			}
			#endregion
			#endregion
			//
			#region
			if (oNsd.ma_dvi == "330" || oNsd.ma_dvi == "631" || oNsd.ma_dvi == "550" || oNsd.ma_dvi == "830" || oNsd.ma_dvi == "831")
			{
				// These ma_dvi values always get the A4 merge. The b_kieu_ghep set here and on the
				// next block is overwritten just below.
				b_kieu_ghep = "C";
				b_kieu_cpn = "C";
			}
			if ((oNsd.ma_dvi == "200" || oNsd.ma_dvi == "743" || oNsd.ma_dvi == "740" || oNsd.ma_dvi == "930") & b_kieu == "X")
			{
				b_kieu_ghep = "C";
				b_kieu_a5 = "C";
			}
			// Overrides any b_kieu_ghep set above, so from here merging depends only on b_kieu
			// being "X". Only the "520" rule and the mau_in rules further down change it again.
			if (b_kieu == "X")
			{
				b_kieu_ghep = "C";
			}
			else
			{
				b_kieu_ghep = "K";
			}
			if (oNsd.ma_dvi == "520")
			{
				b_kieu_ghep = "K";
			}
			// The dialog is shown before the selection is checked, so a clerk with nothing
			// selected still sees it. A cancelled dialog leaves strPrinterName empty and printing
			// goes on anyway.
			if (b_kieu != "X")
			{
				#region
				printDialog1.Document = printDocument1;
				DialogResult result = printDialog1.ShowDialog();
				if (result == DialogResult.OK)
				{
					strPrinterName = printDocument1.PrinterSettings.PrinterName;
				}
				#endregion
			}
			// dt0 is built from gr_lke by these two helpers. Everything below reads its so_id and,
			// in some branches, so_hieu, ma_kh and similar columns, so those column names must
			// exist in the grid.
			DataTable dt0 = Cthuvien.grid2.Fdt_CTRUC_BANG(gr_lke);
			Cthuvien.grid2.P_THEM_CHON(ref dt0, gr_lke);
			// Copy count, kept as text. It is passed straight to BC_KT_printname and parsed only
			// in the "550" check, where a non-numeric value throws outside any try.
			string kso = so_in.Value.ToString();
			// An empty selection ends the method here, before any report, PDF or merge work
			// starts.
			if (dt0.Rows.Count == 0)
			{
				MessageBox.Show("Chưa chọn bưu phẩm!");
				return;
			}
			#endregion

			#region
			// These checks run after the paper-size rules and win over them. For "500", the two
			// blocks together set every flag, whatever kieu_in said.
			if (oNsd.ma_dvi == "300" & mau_in.SelectedIndex == 0) b_kieu_a5 = "C";
			if (oNsd.ma_dvi == "900" & (mau_in.SelectedIndex == 0 || mau_in.SelectedIndex == 1))
			{
				b_kieu_a5 = "C";
			}
			if (oNsd.ma_dvi == "500" & (mau_in.SelectedIndex == 1))
			{
				b_kieu_a5 = "C";
				b_kieu_ghep = "C";
				b_kieu_cpn = "K";
			}
			if (oNsd.ma_dvi == "500" & !(mau_in.SelectedIndex == 1))
			{
				b_kieu_a5 = "K";
				b_kieu_ghep = "C";
				b_kieu_cpn = "C";
			}
			// Applies to "650" and "655" with mau_in index 0, and turns merging off even when
			// b_kieu is "X".
			if ((oNsd.ma_dvi == "650" || oNsd.ma_dvi == "655") & mau_in.SelectedIndex == 0)
			{
				b_kieu_a5 = "C";
				b_kieu_ghep = "K";
			}
			if (s_loai_in == "khac")
			{
				is_ma_dvi = oNsd.ma_dvi;
			}
			// The format has hour, month and second fields, so at 14:05:09 in March the stamp is
			// "140309". It names both the PDF subfolder and the merged file, so every path built
			// below must use this same value.
			string v_ngay_htai = DateTime.Now.ToString("HHMMss");
			#endregion

			// One instance serves every QR code request in this call; qrcode_cpn is given the
			// ma_dvi and so_hieu of each shipment.
			Express.snappy.norrodor b_snappy = new Express.snappy.norrodor();
			#region
			// & binds tighter than ||, so the general branch runs when ma_dvi is in none of the
			// listed codes and differs from is_ma_dvi, or when the A5 merge is on, or when loai_in
			// is "giong". Listed codes that fail all three fall to the "300", "930", "770" and
			// standard pair branches below.
			if (oNsd.ma_dvi != "490" & oNsd.ma_dvi != "105" & oNsd.ma_dvi != "491" & oNsd.ma_dvi != "740" & oNsd.ma_dvi != "741" & oNsd.ma_dvi != "743" & oNsd.ma_dvi != "300" & oNsd.ma_dvi != "930" & oNsd.ma_dvi != "920" & oNsd.ma_dvi != "520"
				& oNsd.ma_dvi != "650" & oNsd.ma_dvi != "700" & oNsd.ma_dvi != "710" &
				oNsd.ma_dvi != "950" & oNsd.ma_dvi != "900" & oNsd.ma_dvi != is_ma_dvi || b_kieu_a5 == "C" || s_loai_in == "giong")
			{
				// PDF route: the listed codes, or a kieu_xem of "pdf", but only when b_kieu is
				// "X". Everything else in the general branch goes to the printer or preview route
				// in the else part.
				if (((oNsd.ma_dvi == "200" || oNsd.ma_dvi == "740" || oNsd.ma_dvi == "743" || oNsd.ma_dvi == "930" || oNsd.ma_dvi == "330" || oNsd.ma_dvi == "550" || oNsd.ma_dvi == "830" || oNsd.ma_dvi == "831" || oNsd.ma_dvi == "500")
					|| s_kieu_bc == "pdf") & b_kieu == "X")
				{
					#region        
					// Layout with three shipments side by side in one report row, for "500" with
					// mau_in index 5 only.
					if (oNsd.ma_dvi == "500" & ((UltraComboEditor)mau_in).SelectedIndex.ToString() == "5")
					{
						// Never assigned in this block, so every path that this layout adds to
						// myList ends in the same "_ghep_.pdf" or "_.pdf" name.
						string v_so_hieu = "";
						// Three slots of four columns each: slot 0 uses the plain names and slots
						// 1 and 2 use the _1 and _2 suffixes, in the order the assignments below
						// index them.
						DataTable dt_c = new DataTable();
						dt_c.Columns.Add("nguoinhan");
						dt_c.Columns.Add("diachi");
						dt_c.Columns.Add("sohieu");
						dt_c.Columns.Add("ghichu");
						dt_c.Columns.Add("nguoinhan_1");
						dt_c.Columns.Add("diachi_1");
						dt_c.Columns.Add("sohieu_1");
						dt_c.Columns.Add("ghichu_1");
						dt_c.Columns.Add("nguoinhan_2");
						dt_c.Columns.Add("diachi_2");
						dt_c.Columns.Add("sohieu_2");
						dt_c.Columns.Add("ghichu_2");
						int v_count_c = 0;
						// One ReportDocument is shared by all batches of this layout and passed by
						// ref to BC_KT_PDF.
						CrystalDecisions.CrystalReports.Engine.ReportDocument reportDocument = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
						string b_file_bc_s = "";
						string b_file_bc_b = "";
						string b_file_bc_a = "cpn_phieu_thu_tem";
						// Each pass fills one dt_c row from rows j, j+1 and j+2. With 7 shipments
						// the rows are (0,1,2), (3,4,5) and (6), and the last row has slots 1 and
						// 2 blank.
						for (int j = 0; j < dt0.Rows.Count; j++)
						{
							try
							{
								string mso_id = dt0.Rows[j]["so_id"].ToString();
								object[] tso_id = { mso_id };
								dt_dt1 = Cthuvien.dbsql.Fdt_LKE(tso_id, b_file_bc_a);
								dt_c.Rows.Add();
								// Only the first row of each query result is used. An empty result
								// throws here, the catch swallows it, and j is not advanced, so
								// the loop moves on by one shipment.
								dt_c.Rows[v_count_c][0] = dt_dt1.Rows[0]["nguoi_nhan"];
								dt_c.Rows[v_count_c][1] = dt_dt1.Rows[0]["dchi"];
								dt_c.Rows[v_count_c][2] = dt_dt1.Rows[0]["so_hieu"];
								dt_c.Rows[v_count_c][3] = dt_dt1.Rows[0]["ghi_chu"];

								if (j + 1 < dt0.Rows.Count)
								{
									string mso_id_1 = dt0.Rows[j + 1]["so_id"].ToString();
									object[] tso_id_1 = { mso_id_1 };
									DataTable dt_dt1_1 = Cthuvien.dbsql.Fdt_LKE(tso_id_1, b_file_bc_a);
									dt_c.Rows[v_count_c][4] = dt_dt1_1.Rows[0]["nguoi_nhan"];
									dt_c.Rows[v_count_c][5] = dt_dt1_1.Rows[0]["dchi"];
									dt_c.Rows[v_count_c][6] = dt_dt1_1.Rows[0]["so_hieu"];
									dt_c.Rows[v_count_c][7] = dt_dt1_1.Rows[0]["ghi_chu"];
								}
								else
								{
									// When there is no j+1 there is no j+2 either, so this blanks
									// slots 1 and 2 together. Column 8 is set twice, which has no
									// extra effect.
									dt_c.Rows[v_count_c][4] = "";
									dt_c.Rows[v_count_c][5] = "";
									dt_c.Rows[v_count_c][6] = "";
									dt_c.Rows[v_count_c][7] = "";
									dt_c.Rows[v_count_c][8] = "";
									dt_c.Rows[v_count_c][8] = "";
									dt_c.Rows[v_count_c][9] = "";
									dt_c.Rows[v_count_c][10] = "";
									dt_c.Rows[v_count_c][11] = "";
								}
								if (j + 2 < dt0.Rows.Count)
								{
									string mso_id_2 = dt0.Rows[j + 2]["so_id"].ToString();
									object[] tso_id_2 = { mso_id_2 };
									DataTable dt_dt1_2 = Cthuvien.dbsql.Fdt_LKE(tso_id_2, b_file_bc_a);
									dt_c.Rows[v_count_c][8] = dt_dt1_2.Rows[0]["nguoi_nhan"];
									dt_c.Rows[v_count_c][9] = dt_dt1_2.Rows[0]["dchi"];
									dt_c.Rows[v_count_c][10] = dt_dt1_2.Rows[0]["so_hieu"];
									dt_c.Rows[v_count_c][11] = dt_dt1_2.Rows[0]["ghi_chu"];

								}

								// Together with the loop's j++, this moves j on by three shipments
								// per dt_c row.
								j = j + 2;
								v_count_c++;
							}
							catch (Exception ex)
							{
							}
							// After the advance, j+1 is 3, 6, 9 and so on, so this is true once 24
							// shipments have been consumed, that is every 8 dt_c rows, and the
							// batch is sent out.
							if ((j + 1) % 24 == 0)
							{
								try
								{
									dt_c.TableName = "TSO";
									DataSet dataSet = new DataSet();
									// The DataSet gets a copy, so clearing dt_c after output does
									// not empty the report data.
									dataSet.Tables.Add(dt_c.Copy());
									b_file_bc_b = "phieu_thu_500_5";
									if (b_kieu == "xem")
									{
										BC_KT bbc_xem7 = new BC_KT(dataSet, b_file_bc_b + ".rpt", "");
										bbc_xem7.Show();
									}
									else
									{
										if (b_kieu_ghep == "C" & b_kieu == "X")
										{
											if (oNsd.ma_dvi == "200" || oNsd.ma_dvi == "330" || oNsd.ma_dvi == "743" || oNsd.ma_dvi == "740" || oNsd.ma_dvi == "930" || oNsd.ma_dvi == "550" || oNsd.ma_dvi == "830" || oNsd.ma_dvi == "831" || oNsd.ma_dvi == "500" || s_kieu_bc == "pdf")
											{
												// The timestamp subfolder and the "_ghep_" name are
												// built from the same b_file_bc_b, v_so_hieu and
												// v_ngay_htai that are passed to BC_KT_PDF below, so
												// a change to one side must be matched on the other.
												myList.Add(@"C:\PDF\" + v_ngay_htai + @"\" + b_file_bc_b + "_ghep_" + v_so_hieu + ".pdf");
											}
											else
											{
												myList.Add(@"C:\PDF\" + b_file_bc_b + "_" + v_so_hieu + ".pdf");
											}
											if (oNsd.ma_dvi == "330" || oNsd.ma_dvi == "200" || oNsd.ma_dvi == "743" || oNsd.ma_dvi == "740" || oNsd.ma_dvi == "930" || oNsd.ma_dvi == "550" || oNsd.ma_dvi == "830" || oNsd.ma_dvi == "831" || oNsd.ma_dvi == "500" || s_kieu_bc == "pdf")
											{
												// bill a5 in ghép
												try
												{
													if (oNsd.ma_dvi == "200" || oNsd.ma_dvi == "330" || oNsd.ma_dvi == "500")
													{
														// Renders the "_ghep" report with the shared
														// ReportDocument and the time stamp. "1000" is
														// passed where the printing calls pass a copy count.
														BC_KT_PDF bnc_pdf_a433 = new BC_KT_PDF(dataSet, b_file_bc_b + "_ghep.rpt", "1000", strPrinterName, v_so_hieu, ref reportDocument, v_ngay_htai);
													}
													else
													{
														BC_KT_PDF bnc_pdf_a43 = new BC_KT_PDF(dataSet, b_file_bc_b + "_ghep.rpt", "1000", strPrinterName, v_so_hieu, ref reportDocument, v_ngay_htai);
													}

												}
												catch (System.Exception ex)
												{
													// A rendering error ends the whole method, so no
													// merge or file opening takes place for this run.
													MessageBox.Show("Lỗi: báo cáo ");
													return;
												}
											}
											else
											{
												BC_KT_PDF bnc_pdf_a43 = new BC_KT_PDF(dataSet, b_file_bc_b + ".rpt", "1000", strPrinterName, v_so_hieu);
											}
										}
										else
										{
											BC_KT_printname bnc_a = new BC_KT_printname(dataSet, b_file_bc_b + ".rpt", "1", strPrinterName);
										}

									}
									// Resetting v_count_c keeps the next Rows[v_count_c] writes in
									// step with the rows of the emptied table.
									dt_c.Rows.Clear();
									v_count_c = 0;
								}
								catch (System.Exception ex)
								{

								}
							}
						}

						// Sends out the last, partial batch of fewer than 8 rows left over when
						// the shipment count is not a multiple of 24.
						if (dt_c.Rows.Count > 0)
						{
							try
							{
								dt_c.TableName = "TSO";
								DataSet dataSet = new DataSet();
								dataSet.Tables.Add(dt_c.Copy());
								// Both cases choose the same report file.
								switch (b_kieu_ghep)
								{
									case "X":
										b_file_bc_b = "phieu_thu_500_5";
										break;
									default:
										b_file_bc_b = "phieu_thu_500_5";
										break;
								}
								if (b_kieu == "xem")
								{
									BC_KT bbc_xem16 = new BC_KT(dataSet, b_file_bc_b + ".rpt", "");
									bbc_xem16.Show();
								}
								else
								{
									if (b_kieu_ghep == "C" & b_kieu == "X")
									{
										if (oNsd.ma_dvi == "200" || oNsd.ma_dvi == "330" || oNsd.ma_dvi == "743" || oNsd.ma_dvi == "740" || oNsd.ma_dvi == "930" || oNsd.ma_dvi == "550" || oNsd.ma_dvi == "830" || oNsd.ma_dvi == "831" || oNsd.ma_dvi == "500" || s_kieu_bc == "pdf")
										{
											myList.Add(@"C:\PDF\" + v_ngay_htai + @"\" + b_file_bc_b + "_ghep_" + v_so_hieu + ".pdf");
										}
										else
										{
											myList.Add(@"C:\PDF\" + b_file_bc_b + "_" + v_so_hieu + ".pdf");
										}
										if (oNsd.ma_dvi == "330" || oNsd.ma_dvi == "200" || oNsd.ma_dvi == "743" || oNsd.ma_dvi == "740" || oNsd.ma_dvi == "930" || oNsd.ma_dvi == "550" || oNsd.ma_dvi == "830" || oNsd.ma_dvi == "831" || oNsd.ma_dvi == "500" || s_kieu_bc == "pdf")
										{
											try
											{
												if (oNsd.ma_dvi == "200" || oNsd.ma_dvi == "330" || oNsd.ma_dvi == "500")
												{
													BC_KT_PDF bnc_pdf_a433 = new BC_KT_PDF(dataSet, b_file_bc_b + "_ghep.rpt", "1000", strPrinterName, v_so_hieu, ref reportDocument, v_ngay_htai);
												}
												else
												{
													BC_KT_PDF bnc_pdf_a43 = new BC_KT_PDF(dataSet, b_file_bc_b + "_ghep.rpt", "1000", strPrinterName, v_so_hieu, ref reportDocument, v_ngay_htai);
												}
											}
											catch (System.Exception ex)
											{
												MessageBox.Show("Lỗi: báo cáo ");
												return;
											}
										}
										else
										{
											BC_KT_PDF bnc_pdf_a432 = new BC_KT_PDF(dataSet, b_file_bc_b + ".rpt", "1000", strPrinterName, v_so_hieu);
										}
									}
									else
									{
										BC_KT_printname bnc_a = new BC_KT_printname(dataSet, b_file_bc_b + ".rpt", "1", strPrinterName);
									}

								}
								dt_c.Rows.Clear();
								v_count_c = 0;
							}
							catch (System.Exception ex)
							{

							}
						}
					}
					else
					{
						// Fetches all receipts in one query: the selection is reduced with
						// P_BO_COT, turned into XML as table "bp", and passed to CPN_PHIEU_THU_DS.
						// Each returned row is then one receipt.
						DataTable dt_bp = dt0.Copy();
						Cthuvien.bang.P_BO_COT(ref dt_bp, new string[] { "so_id" }, 1);
						dt_bp.TableName = "bp";
						string b_xml_bp = Cthuvien.bang.bang_xml(dt_bp);
						object[] tso_xml = { b_xml_bp };
						string sp_ds = "CPN_PHIEU_THU_DS";
						DataTable dt_ds = Cthuvien.dbsql.Fdt_LKE(tso_xml, sp_ds);
						// Adding the column twice would throw, so the try keeps an existing qrcode
						// column and continues.
						if (v_qrcode == "1")
						{
							try
							{
								dt_ds.Columns.Add("qrcode");
							}
							catch { }
						}
						dt_ds.TableName = "TSO";
						// "phieu_thu" is only a fallback. If the PBP_KIEU_BC lookup returns a row,
						// its ten_bc replaces it.
						string b_file_bc = "phieu_thu";
						try
						{
							DataTable c_c3_x = Cthuvien.dbsql.Fdt_LKE((object)"PHIEU_THU", "PBP_KIEU_BC");
							b_file_bc = c_c3_x.Rows[0]["ten_bc"].ToString();
						}
						catch { }
						// A visible mau_in with index 2 turns "phieu_thu" into "phieu_thu_2".
						// Index 0 keeps the base name.
						if (mau_in.Visible == true)
						{
							if (mau_in.SelectedIndex.ToString() != "0")
							{
								b_file_bc = b_file_bc + "_" + mau_in.SelectedIndex;
							}
						}
						CrystalDecisions.CrystalReports.Engine.ReportDocument reportDocument = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
						// The progress value is set before each receipt is processed, so it
						// reaches Count-1 and is hidden after the loop rather than shown full.
						for (int j = 0; j < dt_ds.Rows.Count; j++)
						{
							progressBar1.Visible = true;
							progressBar1.Maximum = dt_ds.Rows.Count;
							progressBar1.Step = 1;
							progressBar1.Value = j;
							// Upper-cased so that the Code128 text and the PDF file name use the
							// same form of so_hieu.
							string my_so_hieu = dt_ds.Rows[j]["so_hieu"].ToString().ToUpper();
							// Writes into the barcode column of dt_ds, so CPN_PHIEU_THU_DS must
							// return that column whenever one of these codes is active or
							// s_kieu_ghep is "1".
							if (oNsd.ma_dvi == "200" || oNsd.ma_dvi == "550" || oNsd.ma_dvi == "802" || s_kieu_ghep == "1")
							{
								string barCode_cpn_128 = "";
								barCode_cpn_128 = GetCode128B(my_so_hieu);
								dt_ds.Rows[j]["barcode"] = barCode_cpn_128;
							}
							if (v_qrcode == "1")
							{
								string m_so_hieu = dt_ds.Rows[j]["so_hieu"].ToString();
								string m_qrCode_cpn = "";
								m_qrCode_cpn = b_snappy.qrcode_cpn(oNsd.ma_dvi, m_so_hieu);
								dt_ds.Rows[j]["qrcode"] = m_qrCode_cpn;
							}
							// Clone copies only the schema. Adding the single ItemArray gives a
							// one-row table, so each PDF holds one receipt.
							dt_dt1 = dt_ds.Clone();
							dt_dt1.Rows.Add(dt_ds.Rows[j].ItemArray);
							dt_dt1.TableName = "TSO";
							DataSet dataSet = new DataSet();
							dataSet.Tables.Add(dt_dt1.Copy());
							if (oNsd.ma_dvi == "200" || oNsd.ma_dvi == "330" || oNsd.ma_dvi == "743" || oNsd.ma_dvi == "740" || oNsd.ma_dvi == "930" || oNsd.ma_dvi == "550" || oNsd.ma_dvi == "830" || oNsd.ma_dvi == "831" || oNsd.ma_dvi == "500" || s_kieu_bc == "pdf")
							{
								myList.Add(@"C:\PDF\" + v_ngay_htai + @"\" + b_file_bc + "_ghep_" + my_so_hieu + ".pdf");
							}
							else
							{
								myList.Add(@"C:\PDF\" + b_file_bc + "_" + my_so_hieu + ".pdf");
							}
							// Same code list as the path test just above, so the "_ghep" report
							// and the timestamp-folder path are always chosen together.
							if (oNsd.ma_dvi == "330" || oNsd.ma_dvi == "200" || oNsd.ma_dvi == "743" || oNsd.ma_dvi == "740" || oNsd.ma_dvi == "930" || oNsd.ma_dvi == "550" || oNsd.ma_dvi == "830" || oNsd.ma_dvi == "831" || oNsd.ma_dvi == "500" || s_kieu_bc == "pdf")
							{
								// bill a5 in ghép
								try
								{
									if (oNsd.ma_dvi == "200" || oNsd.ma_dvi == "330" || oNsd.ma_dvi == "500")
									{
										BC_KT_PDF bnc_pdf_a433 = new BC_KT_PDF(dataSet, b_file_bc + "_ghep.rpt", "1000", strPrinterName, my_so_hieu, ref reportDocument, v_ngay_htai);
									}
									else
									{
										BC_KT_PDF bnc_pdf_a43 = new BC_KT_PDF(dataSet, b_file_bc + "_ghep.rpt", "1000", strPrinterName, my_so_hieu, ref reportDocument, v_ngay_htai);
									}
								}
								catch (System.Exception ex)
								{
									// Ends the method on the first failed receipt. The progress
									// bar stays visible because the lines after the loop are
									// skipped.
									MessageBox.Show("Lỗi: báo cáo ");
									return;
								}
							}
							else
							{
								BC_KT_PDF bnc_pdf_a4 = new BC_KT_PDF(dataSet, b_file_bc + ".rpt", "1000", strPrinterName, my_so_hieu);
							}
						}
						progressBar1.Visible = false;
						progressBar1.Value = 0;
					}
					#endregion
				}
				else
				{
					#region
					// For "550" with three or more copies, each shipment is listed twice and
					// printed once. For example, 3 shipments with kso "3" become 6 rows and kso
					// becomes "1".
					if (Int32.Parse(kso.ToString()) >= 3 && oNsd.ma_dvi == "550")
					{
						// The assignment of dt0 is replaced at once by Clone, which gives an empty
						// table with the same columns for the doubled rows.
						DataTable tam_a_6 = dt0;
						tam_a_6 = dt0.Clone();
						for (int m = dt0.Rows.Count, n = 0; n < m; n++)
						{
							DataRow tam_b_6 = dt0.Rows[n];
							tam_a_6.Rows.Add(tam_b_6.ItemArray);
							tam_a_6.Rows.Add(tam_b_6.ItemArray);
						}
						dt0 = tam_a_6;
						kso = "1";
					}
					// Same three-across layout as in the PDF route, but here b_kieu may be "xem"
					// or a print run. Paths carry no timestamp folder, and only "200", "330" and
					// "743" use the "_ghep" report.
					if (oNsd.ma_dvi == "500" & ((UltraComboEditor)mau_in).SelectedIndex.ToString() == "5")
					{
						string v_so_hieu = "";
						DataTable dt_c = new DataTable();
						dt_c.Columns.Add("nguoinhan");
						dt_c.Columns.Add("diachi");
						dt_c.Columns.Add("sohieu");
						dt_c.Columns.Add("ghichu");
						dt_c.Columns.Add("nguoinhan_1");
						dt_c.Columns.Add("diachi_1");
						dt_c.Columns.Add("sohieu_1");
						dt_c.Columns.Add("ghichu_1");
						dt_c.Columns.Add("nguoinhan_2");
						dt_c.Columns.Add("diachi_2");
						dt_c.Columns.Add("sohieu_2");
						dt_c.Columns.Add("ghichu_2");
						int v_count_c = 0;
						string b_file_bc_s = "";
						string b_file_bc_b = "";
						string b_file_bc_a = "cpn_phieu_thu_tem";
						for (int j = 0; j < dt0.Rows.Count; j++)
						{
							try
							{
								string mso_id = dt0.Rows[j]["so_id"].ToString();
								object[] tso_id = { mso_id };
								dt_dt1 = Cthuvien.dbsql.Fdt_LKE(tso_id, b_file_bc_a);
								dt_c.Rows.Add();
								dt_c.Rows[v_count_c][0] = dt_dt1.Rows[0]["nguoi_nhan"];
								dt_c.Rows[v_count_c][1] = dt_dt1.Rows[0]["dchi"];
								dt_c.Rows[v_count_c][2] = dt_dt1.Rows[0]["so_hieu"];
								dt_c.Rows[v_count_c][3] = dt_dt1.Rows[0]["ghi_chu"];

								if (j + 1 < dt0.Rows.Count)
								{
									string mso_id_1 = dt0.Rows[j + 1]["so_id"].ToString();
									object[] tso_id_1 = { mso_id_1 };
									DataTable dt_dt1_1 = Cthuvien.dbsql.Fdt_LKE(tso_id_1, b_file_bc_a);
									dt_c.Rows[v_count_c][4] = dt_dt1_1.Rows[0]["nguoi_nhan"];
									dt_c.Rows[v_count_c][5] = dt_dt1_1.Rows[0]["dchi"];
									dt_c.Rows[v_count_c][6] = dt_dt1_1.Rows[0]["so_hieu"];
									dt_c.Rows[v_count_c][7] = dt_dt1_1.Rows[0]["ghi_chu"];
								}
								else
								{
									dt_c.Rows[v_count_c][4] = "";
									dt_c.Rows[v_count_c][5] = "";
									dt_c.Rows[v_count_c][6] = "";
									dt_c.Rows[v_count_c][7] = "";
									dt_c.Rows[v_count_c][8] = "";
									dt_c.Rows[v_count_c][8] = "";
									dt_c.Rows[v_count_c][9] = "";
									dt_c.Rows[v_count_c][10] = "";
									dt_c.Rows[v_count_c][11] = "";
								}
								if (j + 2 < dt0.Rows.Count)
								{
									string mso_id_2 = dt0.Rows[j + 2]["so_id"].ToString();
									object[] tso_id_2 = { mso_id_2 };
									DataTable dt_dt1_2 = Cthuvien.dbsql.Fdt_LKE(tso_id_2, b_file_bc_a);
									dt_c.Rows[v_count_c][8] = dt_dt1_2.Rows[0]["nguoi_nhan"];
									dt_c.Rows[v_count_c][9] = dt_dt1_2.Rows[0]["dchi"];
									dt_c.Rows[v_count_c][10] = dt_dt1_2.Rows[0]["so_hieu"];
									dt_c.Rows[v_count_c][11] = dt_dt1_2.Rows[0]["ghi_chu"];

								}

								j = j + 2;
								v_count_c++;
							}
							catch (System.Exception ex)
							{
							}
							if ((j + 1) % 24 == 0)
							{
								try
								{
									dt_c.TableName = "TSO";
									DataSet dataSet = new DataSet();
									dataSet.Tables.Add(dt_c.Copy());
									b_file_bc_b = "phieu_thu_500_5";
									if (b_kieu == "xem")
									{
										BC_KT bbc_xem7 = new BC_KT(dataSet, b_file_bc_b + ".rpt", "");
										bbc_xem7.Show();
									}
									else
									{
										if (b_kieu_ghep == "C" & b_kieu == "X")
										{
											if (oNsd.ma_dvi == "200" || oNsd.ma_dvi == "330" || oNsd.ma_dvi == "743")
											{
												myList.Add(@"C:\PDF\" + b_file_bc_b + "_ghep_" + v_so_hieu + ".pdf");
											}
											else
											{
												myList.Add(@"C:\PDF\" + b_file_bc_b + "_" + v_so_hieu + ".pdf");
											}
											if (oNsd.ma_dvi == "330" || oNsd.ma_dvi == "200" || oNsd.ma_dvi == "743")
											{
												BC_KT_PDF bnc_pdf_a43 = new BC_KT_PDF(dataSet, b_file_bc_b + "_ghep.rpt", "1000", strPrinterName, v_so_hieu);
											}
											else
											{
												// Unlike the other PDF calls in this layout, this
												// one passes "1" rather than "1000".
												BC_KT_PDF bnc_pdf_a432 = new BC_KT_PDF(dataSet, b_file_bc_b + ".rpt", "1", strPrinterName, v_so_hieu);
											}
										}
										else
										{
											BC_KT_printname bnc_a = new BC_KT_printname(dataSet, b_file_bc_b + ".rpt", "1", strPrinterName);
										}

									}
									dt_c.Rows.Clear();
									v_count_c = 0;
								}
								catch (System.Exception ex)
								{

								}
							}
						}
						if (dt_c.Rows.Count > 0)
						{
							try
							{
								dt_c.TableName = "TSO";
								DataSet dataSet = new DataSet();
								dataSet.Tables.Add(dt_c.Copy());
								switch (b_kieu_ghep)
								{
									case "X":
										b_file_bc_b = "phieu_thu_500_5";
										break;
									default:
										b_file_bc_b = "phieu_thu_500_5";
										break;
								}
								if (b_kieu == "xem")
								{
									BC_KT bbc_xem16 = new BC_KT(dataSet, b_file_bc_b + ".rpt", "");
									bbc_xem16.Show();
								}
								else
								{
									if (b_kieu_ghep == "C" & b_kieu == "X")
									{
										if (oNsd.ma_dvi == "200" || oNsd.ma_dvi == "330" || oNsd.ma_dvi == "743")
										{
											myList.Add(@"C:\PDF\" + b_file_bc_b + "_ghep_" + v_so_hieu + ".pdf");
										}
										else
										{
											myList.Add(@"C:\PDF\" + b_file_bc_b + "_" + v_so_hieu + ".pdf");
										}
										if (oNsd.ma_dvi == "330" || oNsd.ma_dvi == "200" || oNsd.ma_dvi == "743")
										{
											BC_KT_PDF bnc_pdf_a43 = new BC_KT_PDF(dataSet, b_file_bc_b + "_ghep.rpt", "1000", strPrinterName, v_so_hieu);
										}
										else
										{
											BC_KT_PDF bnc_pdf_a4 = new BC_KT_PDF(dataSet, b_file_bc_b + ".rpt", "1000", strPrinterName, v_so_hieu);
										}
									}
									else
									{
										BC_KT_printname bnc_a = new BC_KT_printname(dataSet, b_file_bc_b + ".rpt", "1", strPrinterName);
									}

								}
								dt_c.Rows.Clear();
								v_count_c = 0;
							}
							catch (System.Exception ex)
							{

							}
						}
					}
					else
					{
						// One report per shipment. A failure anywhere in a pass is swallowed by
						// the outer catch and that shipment is skipped.
						for (int j = 0; j < dt0.Rows.Count; j++)
						{
							try
							{
								// Taken from the grid row and not upper-cased. It becomes part of
								// the PDF file name.
								string my_so_hieu = dt0.Rows[j]["so_hieu"].ToString();
								string mso_id = dt0.Rows[j]["so_id"].ToString();
								object[] tso_id = { mso_id };
								string sp = "CPN_PHIEU_THU";
								dt_dt1 = Cthuvien.dbsql.Fdt_LKE(tso_id, sp);
								if (v_qrcode == "1")
								{
									try
									{
										dt_dt1.Columns.Add("qrcode");
									}
									catch { }
									string m_so_hieu = dt_dt1.Rows[0]["so_hieu"].ToString();
									string m_qrCode_cpn = "";
									m_qrCode_cpn = b_snappy.qrcode_cpn(oNsd.ma_dvi, m_so_hieu);
									dt_dt1.Rows[0]["qrcode"] = m_qrCode_cpn;
								}
								dt_dt1.TableName = "TSO";
								// Rewrites tien_chu through Fs_SO_CHU with "VND" and "đồng"; it
								// runs before the DataSet is built, so the report gets the new
								// text.
								if (oNsd.ma_dvi == "682")
								{
									dt_dt1.Rows[0]["tien_chu"] = Cthuvien.chuyen.Fs_SO_CHU("VND", dt_dt1.Rows[0]["tien_chu"].ToString(), "đồng");
								}

								// Tables added here before dt_dt1 come first in the DataSet, so
								// for "540" and "450" the receipt table is not Tables[0].
								DataSet dataSet = new DataSet();
								if (oNsd.ma_dvi == "540" & mau_in.SelectedIndex == 1) // inn invoice
								{
									try
									{
										// Reads so_id from the grid's active row, not from dt0 row
										// j, so every receipt in the run gets the CPN_INVOICE rows
										// of that one shipment.
										string mso_id_1 = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
										object[] tso_id_1 = { mso_id_1 };
										DataTable c_4_1_3 = Cthuvien.dbsql.Fdt_LKE(tso_id_1, "CPN_INVOICE");
										if (c_4_1_3.Rows.Count > 0)
										{
											dataSet.Tables.Add(c_4_1_3.Copy());
										}
									}
									catch { }
								}
								if (oNsd.ma_dvi == "450")
								{
									object[] tso_4 = { mso_id };
									DataTable dp_4 = Cthuvien.dbsql.Fdt_LKE(tso_4, "CPN_SK_XEM");
									dataSet.Tables.Add(dp_4.Copy());
								}
								// With index 2 for "631", the receipt shows phong in place of
								// so_hieu, and the barcode becomes phong wrapped in asterisks.
								if (oNsd.ma_dvi == "631")
								{
									if (((UltraComboEditor)mau_in).SelectedIndex.ToString() == "2")
									{
										dt_dt1.Rows[0]["so_hieu"] = dt_dt1.Rows[0]["phong"].ToString();
										dt_dt1.Rows[0]["barcode"] = "*" + dt_dt1.Rows[0]["phong"].ToString() + "*";
									}
								}
								// Loops over every row of dt_dt1, although the other steps read
								// and write only row 0.
								if (oNsd.ma_dvi == "550" || oNsd.ma_dvi == "430" || oNsd.ma_dvi == "431" || oNsd.ma_dvi == "330" || oNsd.ma_dvi == "802" || s_kieu_ghep == "1")
								{
									for (int n = 0; n < dt_dt1.Rows.Count; n++)
									{
										string barCode_cpn_64 = dt_dt1.Rows[n]["so_hieu"].ToString().ToUpper();
										string barCode_cpn_128 = "";
										barCode_cpn_128 = GetCode128B(barCode_cpn_64);
										dt_dt1.Rows[n]["barcode"] = barCode_cpn_128;
									}
								}
								// Copy takes a snapshot now. The "631" edits repeated below change
								// only dt_dt1, and the snapshot already holds them from the block
								// above.
								dataSet.Tables.Add(dt_dt1.Copy());
								string b_file_bc = "phieu_thu";
								try
								{
									DataTable c_c3_x = Cthuvien.dbsql.Fdt_LKE((object)"PHIEU_THU", "PBP_KIEU_BC");
									b_file_bc = c_c3_x.Rows[0]["ten_bc"].ToString();
								}
								catch { }
								// Same base name and index suffix rule as in the batch PDF route.
								// The office-specific names just below replace the result
								// entirely.
								if (mau_in.Visible == true)
								{
									if (mau_in.SelectedIndex.ToString() != "0")
									{
										b_file_bc = b_file_bc + "_" + mau_in.SelectedIndex;
									}
								}
								if (oNsd.ma_dvi == "631")
								{
									if (((UltraComboEditor)mau_in).SelectedIndex.ToString() == "2")
									{
										dt_dt1.Rows[0]["so_hieu"] = dt_dt1.Rows[0]["phong"].ToString();
										dt_dt1.Rows[0]["barcode"] = "*" + dt_dt1.Rows[0]["phong"].ToString() + "*";
									}
									if (((UltraComboEditor)mau_in).SelectedIndex.ToString() != "0")
									{
										b_file_bc = "phieu_thu_631_1";
									}
								}
								if (oNsd.ma_dvi == "250" || oNsd.ma_dvi == "251" || oNsd.ma_dvi == "252" || oNsd.ma_dvi == "253" || oNsd.ma_dvi == "254" || oNsd.ma_dvi == "255")
								{
									b_file_bc = "phieu_thu_250_1";
								}
								// For "802", a copy count of exactly "2" selects its own report
								// file, which is then still printed kso times.
								if (oNsd.ma_dvi == "802")
								{
									if(kso == "2")
										b_file_bc = "phieu_thu_802_1";
								}
								if (b_kieu == "xem")
								{
									BC_KT bbc_xem = new BC_KT(dataSet, b_file_bc + ".rpt", "");
									bbc_xem.Show();
								}
								else
								{
									// "210" is printed directly whatever b_kieu is, except "xem",
									// with so_kien set to the number of CPN_SK_XEM rows, or to ""
									// for "PHIEU_THU_210_1". Tables[0] is the receipt here because
									// no extra table was added for this code.
									if (oNsd.ma_dvi == "210")
									{
										try
										{
											string mso_id_1 = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
											object[] tso_id_1 = { mso_id_1 };
											DataTable c_4_1_3 = Cthuvien.dbsql.Fdt_LKE(tso_id_1, "CPN_SK_XEM");
											if (c_4_1_3.Rows.Count > 0)
											{
												dataSet.Tables[0].Columns.Add("so_kien");
												dataSet.Tables[0].Rows[0]["so_kien"] = c_4_1_3.Rows.Count;
												BC_KT_printname bnc_2_1 = new BC_KT_printname(dataSet, b_file_bc + ".rpt", kso, strPrinterName);
											}
											else
											{
												// String equality is case-sensitive, so a ten_bc of
												// "phieu_thu_210_1" would not add the so_kien column
												// here.
												if (b_file_bc == "PHIEU_THU_210_1")
												{
													dataSet.Tables[0].Columns.Add("so_kien");
													dataSet.Tables[0].Rows[0]["so_kien"] = "";
												}
												BC_KT_printname bnc_2_1 = new BC_KT_printname(dataSet, b_file_bc + ".rpt", kso, strPrinterName);
											}
											
										}
										catch { }
									}
									else
									{
										// c20 ghep
										if (b_kieu_ghep == "C" & b_kieu == "X")
										{
											// Paths carry no timestamp folder in this branch,
											// while the merge step looks only for C:\PDF\bill_ghep
											// plus the stamp.
											if (oNsd.ma_dvi == "200" || oNsd.ma_dvi == "330" || oNsd.ma_dvi == "743" || oNsd.ma_dvi == "500")
											{
												myList.Add(@"C:\PDF\" + b_file_bc + "_ghep_" + my_so_hieu + ".pdf");
											}
											else
											{
												myList.Add(@"C:\PDF\" + b_file_bc + "_" + my_so_hieu + ".pdf");
											}
											if (oNsd.ma_dvi == "330" || oNsd.ma_dvi == "200" || oNsd.ma_dvi == "743" || oNsd.ma_dvi == "500")
											{
												// The using blocks are empty, so each object is
												// disposed as soon as its constructor returns.
												using (BC_KT_PDF bnc_pdf_a43 = new BC_KT_PDF(dataSet, b_file_bc + "_ghep.rpt", "1000", strPrinterName, my_so_hieu)) { }
											}
											else
											{
												using (BC_KT_PDF bnc_pdf_a4 = new BC_KT_PDF(dataSet, b_file_bc + ".rpt", "1000", strPrinterName, my_so_hieu)) { }
											}
										}
										else
										{
											using (BC_KT_printname bnc_2_1 = new BC_KT_printname(dataSet, b_file_bc + ".rpt", kso, strPrinterName)) { }
										}
									}

								}
							}
							catch { }
						}
					}
					#endregion
				}
			}
			else if (oNsd.ma_dvi == "300")
			{
				#region
				// Pads dt0 to a multiple of four by repeating the last row. For example, 6
				// shipments give remainder 2 and two copies of row 5 are added.
				int so_du = dt0.Rows.Count % 4;
				if (so_du == 3)
				{
					DataRow tam_1 = dt0.Rows[dt0.Rows.Count - 1];
					dt0.Rows.Add(tam_1.ItemArray);
				}
				if (so_du == 2)
				{
					DataRow tam_2 = dt0.Rows[dt0.Rows.Count - 1];
					dt0.Rows.Add(tam_2.ItemArray);
					dt0.Rows.Add(tam_2.ItemArray);
				}
				if (so_du == 1)
				{
					// Writes to the real last row before copying it, so these columns must exist
					// in dt0. This runs outside any try.
					DataRow tam_3 = dt0.Rows[dt0.Rows.Count - 1];
					tam_3["so_hieu"] = " ";
					tam_3["dchi"] = " ";
					tam_3["ma_kh"] = " ";
					tam_3["loai_bp"] = " ";
					tam_3["tinh"] = " ";
					tam_3["kluong"] = " ";
					tam_3["cod"] = " ";
					dt0.Rows.Add(tam_3.ItemArray);
					dt0.Rows.Add(tam_3.ItemArray);
					dt0.Rows.Add(tam_3.ItemArray);
				}
				// Each pass joins four shipments into one report row. dt_dt2, dt_dt3 and dt_dt4
				// get _1, _2 and _3 column suffixes so they cannot clash with dt_dt1 when passed
				// to P_THEM_COL.
				for (int j = 0; j < dt0.Rows.Count; j++)
				{
					try
					{
						string mso_id = dt0.Rows[j]["so_id"].ToString();
						object[] tso_id = { mso_id };
						dt_dt1 = Cthuvien.dbsql.Fdt_LKE(tso_id, "CPN_PHIEU_THU_300");
						if (j + 1 < dt0.Rows.Count)
						{
							string mso_id1 = dt0.Rows[j + 1]["so_id"].ToString();
							object[] tso_id1 = { mso_id1 };
							dt_dt2 = Cthuvien.dbsql.Fdt_LKE(tso_id1, "CPN_PHIEU_THU_300");
							// True only for the last group. With remainder 1, slots 1 to 3 are
							// padding and all are blanked; with remainder 2, only slots 2 and 3
							// are; with remainder 3, only slot 3 is, so the real shipments keep
							// their data.
							if (dt0.Rows.Count == (j + 4) && so_du == 1)
							{
								dt_dt2.Rows[0]["so_hieu"] = " ";
								dt_dt2.Rows[0]["dchi"] = " ";
								dt_dt2.Rows[0]["ma_kh"] = " ";
								dt_dt2.Rows[0]["tinh_nhan"] = " ";
								dt_dt2.Rows[0]["kluong"] = "0";
								dt_dt2.Rows[0]["dchi_gui"] = " ";
								dt_dt2.Rows[0]["barcode"] = "";
								dt_dt2.Rows[0]["ghi_chu"] = "";
								dt_dt2.Rows[0]["ngay_ht"] = "";
								dt_dt2.Rows[0]["cod"] = "0";
								dt_dt2.Rows[0]["gio_gui"] = "";
								dt_dt2.Rows[0]["ten_nhan"] = "";
								dt_dt2.Rows[0]["dthoai_nhan"] = "";
							}
							for (int k = 0; k < dt_dt2.Columns.Count; k++)
							{
								Cthuvien.bang.P_DOI_TENCOL(ref dt_dt2, dt_dt2.Columns[k].ColumnName.ToString(),
									dt_dt2.Columns[k].ColumnName.ToString() + "_1");
							}
							Cthuvien.bang.P_THEM_COL(ref dt_dt1, dt_dt2);
						}
						if (j + 2 < dt0.Rows.Count)
						{
							string mso_id2 = dt0.Rows[j + 2]["so_id"].ToString();
							object[] tso_id2 = { mso_id2 };
							dt_dt3 = Cthuvien.dbsql.Fdt_LKE(tso_id2, "CPN_PHIEU_THU_300");
							if (dt0.Rows.Count == (j + 4) && (so_du == 1 || so_du == 2))
							{
								dt_dt3.Rows[0]["so_hieu"] = " ";
								dt_dt3.Rows[0]["dchi"] = " ";
								dt_dt3.Rows[0]["ma_kh"] = " ";
								dt_dt3.Rows[0]["tinh_nhan"] = " ";
								dt_dt3.Rows[0]["kluong"] = "0";
								dt_dt3.Rows[0]["dchi_gui"] = " ";
								dt_dt3.Rows[0]["barcode"] = "";
								dt_dt3.Rows[0]["ghi_chu"] = "";
								dt_dt3.Rows[0]["ngay_ht"] = "";
								dt_dt3.Rows[0]["cod"] = "0";
								dt_dt3.Rows[0]["gio_gui"] = "";
								dt_dt3.Rows[0]["ten_nhan"] = "";
								dt_dt3.Rows[0]["dthoai_nhan"] = "";
							}
							for (int k = 0; k < dt_dt3.Columns.Count; k++)
							{
								Cthuvien.bang.P_DOI_TENCOL(ref dt_dt3, dt_dt3.Columns[k].ColumnName.ToString(),
									dt_dt3.Columns[k].ColumnName.ToString() + "_2");
							}
							Cthuvien.bang.P_THEM_COL(ref dt_dt1, dt_dt3);
						}
						if (j + 3 < dt0.Rows.Count)
						{
							string mso_id3 = dt0.Rows[j + 3]["so_id"].ToString();
							object[] tso_id3 = { mso_id3 };
							dt_dt4 = Cthuvien.dbsql.Fdt_LKE(tso_id3, "CPN_PHIEU_THU_300");
							if (dt0.Rows.Count == (j + 4) && (so_du == 1 || so_du == 2 || so_du == 3))
							{
								dt_dt4.Rows[0]["so_hieu"] = " ";
								dt_dt4.Rows[0]["dchi"] = " ";
								dt_dt4.Rows[0]["ma_kh"] = " ";
								dt_dt4.Rows[0]["tinh_nhan"] = " ";
								dt_dt4.Rows[0]["kluong"] = "0";
								dt_dt4.Rows[0]["dchi_gui"] = " ";
								dt_dt4.Rows[0]["barcode"] = "";
								dt_dt4.Rows[0]["ghi_chu"] = "";
								dt_dt4.Rows[0]["ngay_ht"] = "";
								dt_dt4.Rows[0]["cod"] = "0";
								dt_dt4.Rows[0]["gio_gui"] = "";
								dt_dt4.Rows[0]["ten_nhan"] = "";
								dt_dt4.Rows[0]["dthoai_nhan"] = "";
							}
							for (int k = 0; k < dt_dt4.Columns.Count; k++)
							{
								Cthuvien.bang.P_DOI_TENCOL(ref dt_dt4, dt_dt4.Columns[k].ColumnName.ToString(),
									dt_dt4.Columns[k].ColumnName.ToString() + "_3");
							}
							Cthuvien.bang.P_THEM_COL(ref dt_dt1, dt_dt4);
						}
						// Together with the loop's j++, this moves j on by four, to the next
						// group.
						j = j + 3;
						dt_dt1.TableName = "TSO";
						DataSet dataSet = new DataSet();
						dataSet.Tables.Add(dt_dt1.Copy());
						// In this branch ma_dvi is "300", so the chain ends at "phieu_thu_300_2",
						// unless the PBP_KIEU_BC lookup for "PHIEU_THU_2" returns a name.
						string b_file_bc = "phieu_thu_490";
						if (oNsd.ma_dvi == "490" || oNsd.ma_dvi == "491")
						{
							b_file_bc = "phieu_thu_490";
						}
						else if (oNsd.ma_dvi == "740")
						{
							b_file_bc = "phieu_thu_740";
						}
						else if (oNsd.ma_dvi == "741")
						{
							b_file_bc = "phieu_thu_741";
						}
						else if (oNsd.ma_dvi == "743")
						{
							b_file_bc = "phieu_thu_743";
						}
						else if (oNsd.ma_dvi == "300")
						{
							b_file_bc = "phieu_thu_300_2";
						}
						try
						{
							DataTable c_c3_2 = Cthuvien.dbsql.Fdt_LKE((object)"PHIEU_THU_2", "PBP_KIEU_BC");
							b_file_bc = c_c3_2.Rows[0]["ten_bc"].ToString();
						}
						catch { }
						if (b_kieu == "xem")
						{
							BC_KT bbcx = new BC_KT(dataSet, b_file_bc + ".rpt", "");
							bbcx.Show();
						}
						else
						{
							// Passing "1" to BC_KT is the print run; the empty third argument in
							// the branch above goes with the preview Show.
							BC_KT bbc_1 = new BC_KT(dataSet, b_file_bc + ".rpt", "1");
						}
					}
					catch { }
				}
				#endregion
			}
			else if (oNsd.ma_dvi == "930" && ((UltraComboEditor)mau_in).SelectedIndex.ToString() == "1")
			{
				#region
				// Six shipments per report row for "930" with mau_in index 1. No padding is added,
				// so a short last group simply combines fewer slot tables.
				DataTable dt_6 = new DataTable();
				DataTable dt_6_1 = new DataTable();
				DataTable dt_6_2 = new DataTable();
				// The blanking tests below need dt0.Rows.Count to equal j+5, which with groups of
				// six means a remainder of 5.
				int so_du_930 = dt0.Rows.Count % 6;
				for (int j = 0; j < dt0.Rows.Count; j++)
				{
					try
					{
						string mso_id = dt0.Rows[j]["so_id"].ToString();
						object[] tso_id = { mso_id };
						dt_dt1 = Cthuvien.dbsql.Fdt_LKE(tso_id, "CPN_PHIEU_THU_930");
						if (j + 1 < dt0.Rows.Count)
						{
							string mso_id1 = dt0.Rows[j + 1]["so_id"].ToString();
							object[] tso_id1 = { mso_id1 };
							dt_dt2 = Cthuvien.dbsql.Fdt_LKE(tso_id1, "CPN_PHIEU_THU_930");
							if (dt0.Rows.Count == (j + 5) && so_du_930 == 1)
							{
								dt_dt2.Rows[0]["so_hieu"] = " ";
								dt_dt2.Rows[0]["ten_kh"] = " ";
								dt_dt2.Rows[0]["dchi"] = " ";
								dt_dt2.Rows[0]["barcode"] = "";
							}
							for (int k = 0; k < dt_dt2.Columns.Count; k++)
							{
								Cthuvien.bang.P_DOI_TENCOL(ref dt_dt2, dt_dt2.Columns[k].ColumnName.ToString(),
									dt_dt2.Columns[k].ColumnName.ToString() + "_1");
							}
							Cthuvien.bang.P_THEM_COL(ref dt_dt1, dt_dt2);
						}
						if (j + 2 < dt0.Rows.Count)
						{
							string mso_id2 = dt0.Rows[j + 2]["so_id"].ToString();
							object[] tso_id2 = { mso_id2 };
							dt_dt3 = Cthuvien.dbsql.Fdt_LKE(tso_id2, "CPN_PHIEU_THU_930");
							if (dt0.Rows.Count == (j + 5) && (so_du_930 == 1 || so_du_930 == 2))
							{
								dt_dt3.Rows[0]["so_hieu"] = " ";
								dt_dt3.Rows[0]["ten_kh"] = " ";
								dt_dt3.Rows[0]["dchi"] = " ";
								dt_dt3.Rows[0]["barcode"] = "";
							}
							for (int k = 0; k < dt_dt3.Columns.Count; k++)
							{
								Cthuvien.bang.P_DOI_TENCOL(ref dt_dt3, dt_dt3.Columns[k].ColumnName.ToString(),
									dt_dt3.Columns[k].ColumnName.ToString() + "_2");
							}
							Cthuvien.bang.P_THEM_COL(ref dt_dt1, dt_dt3);
						}
						if (j + 3 < dt0.Rows.Count)
						{
							string mso_id3 = dt0.Rows[j + 3]["so_id"].ToString();
							object[] tso_id3 = { mso_id3 };
							dt_dt4 = Cthuvien.dbsql.Fdt_LKE(tso_id3, "CPN_PHIEU_THU_930");
							if (dt0.Rows.Count == (j + 5) && (so_du_930 == 1 || so_du_930 == 2 || so_du_930 == 3))
							{
								dt_dt4.Rows[0]["so_hieu"] = " ";
								dt_dt4.Rows[0]["ten_kh"] = " ";
								dt_dt4.Rows[0]["dchi"] = " ";
								dt_dt4.Rows[0]["barcode"] = "";
							}
							for (int k = 0; k < dt_dt4.Columns.Count; k++)
							{
								Cthuvien.bang.P_DOI_TENCOL(ref dt_dt4, dt_dt4.Columns[k].ColumnName.ToString(),
									dt_dt4.Columns[k].ColumnName.ToString() + "_3");
							}
							Cthuvien.bang.P_THEM_COL(ref dt_dt1, dt_dt4);
						}
						if (j + 4 < dt0.Rows.Count)
						{
							string mso_id4 = dt0.Rows[j + 4]["so_id"].ToString();
							object[] tso_id4 = { mso_id4 };
							dt_6 = Cthuvien.dbsql.Fdt_LKE(tso_id4, "CPN_PHIEU_THU_930");
							if (dt0.Rows.Count == (j + 5) && (so_du_930 == 1 || so_du_930 == 2 || so_du_930 == 3 || so_du_930 == 4))
							{
								dt_6.Rows[0]["so_hieu"] = " ";
								dt_6.Rows[0]["ten_kh"] = " ";
								dt_6.Rows[0]["dchi"] = " ";
								dt_6.Rows[0]["barcode"] = "";
							}
							for (int k = 0; k < dt_6.Columns.Count; k++)
							{
								Cthuvien.bang.P_DOI_TENCOL(ref dt_6, dt_6.Columns[k].ColumnName.ToString(),
									dt_6.Columns[k].ColumnName.ToString() + "_4");
							}
							Cthuvien.bang.P_THEM_COL(ref dt_dt1, dt_6);
						}
						if (j + 5 < dt0.Rows.Count)
						{
							string mso_id5 = dt0.Rows[j + 5]["so_id"].ToString();
							object[] tso_id5 = { mso_id5 };
							dt_6_1 = Cthuvien.dbsql.Fdt_LKE(tso_id5, "CPN_PHIEU_THU_930");
							if (dt0.Rows.Count == (j + 5) && (so_du_930 == 1 || so_du_930 == 2 || so_du_930 == 3 || so_du_930 == 4|| so_du_930 == 5))
							{
								dt_6_1.Rows[0]["so_hieu"] = " ";
								dt_6_1.Rows[0]["ten_kh"] = " ";
								dt_6_1.Rows[0]["dchi"] = " ";
								dt_6_1.Rows[0]["barcode"] = "";
							}
							for (int k = 0; k < dt_6_1.Columns.Count; k++)
							{
								Cthuvien.bang.P_DOI_TENCOL(ref dt_6_1, dt_6_1.Columns[k].ColumnName.ToString(),
									dt_6_1.Columns[k].ColumnName.ToString() + "_5");
							}
							Cthuvien.bang.P_THEM_COL(ref dt_dt1, dt_6_1);
						}
						// Together with the loop's j++, this moves j on by six shipments.
						j = j + 5;
						dt_dt1.TableName = "TSO";
						DataSet dataSet = new DataSet();
						dataSet.Tables.Add(dt_dt1.Copy());
						string b_file_bc = "phieu_thu_930_1";
						if (b_kieu == "xem")
						{
							BC_KT bbcx = new BC_KT(dataSet, b_file_bc + ".rpt", "");
							bbcx.Show();
						}
						else
						{
							BC_KT bbc_1 = new BC_KT(dataSet, b_file_bc + ".rpt", "1");
						}
					}
					catch { }
				}
				#endregion
			}
			else if (oNsd.ma_dvi == "770" && ((UltraComboEditor)mau_in).SelectedIndex.ToString() == "2")
			{
				#region
				// Same four-per-row padding and blanking as the "300" branch, but receipts come
				// from CPN_PHIEU_THU.
				int so_du_770 = dt0.Rows.Count % 4;
				if (so_du_770 == 3)
				{
					DataRow tam_1_770 = dt0.Rows[dt0.Rows.Count - 1];
					dt0.Rows.Add(tam_1_770.ItemArray);
				}
				if (so_du_770 == 2)
				{
					DataRow tam_2_770 = dt0.Rows[dt0.Rows.Count - 1];
					dt0.Rows.Add(tam_2_770.ItemArray);
					dt0.Rows.Add(tam_2_770.ItemArray);
				}
				if (so_du_770 == 1)
				{
					DataRow tam_3_770 = dt0.Rows[dt0.Rows.Count - 1];
					tam_3_770["so_hieu"] = " ";
					tam_3_770["dchi"] = " ";
					tam_3_770["ma_kh"] = " ";
					tam_3_770["loai_bp"] = " ";
					tam_3_770["tinh"] = " ";
					tam_3_770["kluong"] = " ";
					tam_3_770["cod"] = " ";
					dt0.Rows.Add(tam_3_770.ItemArray);
					dt0.Rows.Add(tam_3_770.ItemArray);
					dt0.Rows.Add(tam_3_770.ItemArray);
				}
				for (int j = 0; j < dt0.Rows.Count; j++)
				{
					try
					{
						string mso_id = dt0.Rows[j]["so_id"].ToString();
						object[] tso_id = { mso_id };
						dt_dt1 = Cthuvien.dbsql.Fdt_LKE(tso_id, "CPN_PHIEU_THU");
						if (j + 1 < dt0.Rows.Count)
						{
							string mso_id1 = dt0.Rows[j + 1]["so_id"].ToString();
							object[] tso_id1 = { mso_id1 };
							dt_dt2 = Cthuvien.dbsql.Fdt_LKE(tso_id1, "CPN_PHIEU_THU");
							if (dt0.Rows.Count == (j + 4) && so_du_770 == 1)
							{
								dt_dt2.Rows[0]["so_hieu"] = " ";
								dt_dt2.Rows[0]["dchi"] = " ";
								dt_dt2.Rows[0]["ma_kh"] = " ";
								dt_dt2.Rows[0]["tinh_nhan"] = " ";
								dt_dt2.Rows[0]["kluong"] = "0";
								dt_dt2.Rows[0]["dchi_gui"] = " ";
								dt_dt2.Rows[0]["barcode"] = "";
								dt_dt2.Rows[0]["ghi_chu"] = "";
								dt_dt2.Rows[0]["ngay_ht"] = "";
								dt_dt2.Rows[0]["cod"] = "0";
								dt_dt2.Rows[0]["gio_gui"] = "";
								dt_dt2.Rows[0]["ten_nhan"] = "";
								dt_dt2.Rows[0]["dthoai_nhan"] = "";
							}
							for (int k = 0; k < dt_dt2.Columns.Count; k++)
							{
								Cthuvien.bang.P_DOI_TENCOL(ref dt_dt2, dt_dt2.Columns[k].ColumnName.ToString(),
									dt_dt2.Columns[k].ColumnName.ToString() + "_1");
							}
							Cthuvien.bang.P_THEM_COL(ref dt_dt1, dt_dt2);
						}
						if (j + 2 < dt0.Rows.Count)
						{
							string mso_id2 = dt0.Rows[j + 2]["so_id"].ToString();
							object[] tso_id2 = { mso_id2 };
							dt_dt3 = Cthuvien.dbsql.Fdt_LKE(tso_id2, "CPN_PHIEU_THU");
							if (dt0.Rows.Count == (j + 4) && (so_du_770 == 1 || so_du_770 == 2))
							{
								dt_dt3.Rows[0]["so_hieu"] = " ";
								dt_dt3.Rows[0]["dchi"] = " ";
								dt_dt3.Rows[0]["ma_kh"] = " ";
								dt_dt3.Rows[0]["tinh_nhan"] = " ";
								dt_dt3.Rows[0]["kluong"] = "0";
								dt_dt3.Rows[0]["dchi_gui"] = " ";
								dt_dt3.Rows[0]["barcode"] = "";
								dt_dt3.Rows[0]["ghi_chu"] = "";
								dt_dt3.Rows[0]["ngay_ht"] = "";
								dt_dt3.Rows[0]["cod"] = "0";
								dt_dt3.Rows[0]["gio_gui"] = "";
								dt_dt3.Rows[0]["ten_nhan"] = "";
								dt_dt3.Rows[0]["dthoai_nhan"] = "";
							}
							for (int k = 0; k < dt_dt3.Columns.Count; k++)
							{
								Cthuvien.bang.P_DOI_TENCOL(ref dt_dt3, dt_dt3.Columns[k].ColumnName.ToString(),
									dt_dt3.Columns[k].ColumnName.ToString() + "_2");
							}
							Cthuvien.bang.P_THEM_COL(ref dt_dt1, dt_dt3);
						}
						if (j + 3 < dt0.Rows.Count)
						{
							string mso_id3 = dt0.Rows[j + 3]["so_id"].ToString();
							object[] tso_id3 = { mso_id3 };
							dt_dt4 = Cthuvien.dbsql.Fdt_LKE(tso_id3, "CPN_PHIEU_THU");
							if (dt0.Rows.Count == (j + 4) && (so_du_770 == 1 || so_du_770 == 2 || so_du_770 == 3))
							{
								dt_dt4.Rows[0]["so_hieu"] = " ";
								dt_dt4.Rows[0]["dchi"] = " ";
								dt_dt4.Rows[0]["ma_kh"] = " ";
								dt_dt4.Rows[0]["tinh_nhan"] = " ";
								dt_dt4.Rows[0]["kluong"] = "0";
								dt_dt4.Rows[0]["dchi_gui"] = " ";
								dt_dt4.Rows[0]["barcode"] = "";
								dt_dt4.Rows[0]["ghi_chu"] = "";
								dt_dt4.Rows[0]["ngay_ht"] = "";
								dt_dt4.Rows[0]["cod"] = "0";
								dt_dt4.Rows[0]["gio_gui"] = "";
								dt_dt4.Rows[0]["ten_nhan"] = "";
								dt_dt4.Rows[0]["dthoai_nhan"] = "";
							}
							for (int k = 0; k < dt_dt4.Columns.Count; k++)
							{
								Cthuvien.bang.P_DOI_TENCOL(ref dt_dt4, dt_dt4.Columns[k].ColumnName.ToString(),
									dt_dt4.Columns[k].ColumnName.ToString() + "_3");
							}
							Cthuvien.bang.P_THEM_COL(ref dt_dt1, dt_dt4);
						}
						j = j + 3;
						dt_dt1.TableName = "TSO";
						DataSet dataSet = new DataSet();
						dataSet.Tables.Add(dt_dt1.Copy());
						string b_file_bc = "phieu_thu_490";
						if (oNsd.ma_dvi == "490" || oNsd.ma_dvi == "491")
						{
							b_file_bc = "phieu_thu_490";
						}
						else if (oNsd.ma_dvi == "740")
						{
							b_file_bc = "phieu_thu_740";
						}
						else if (oNsd.ma_dvi == "741")
						{
							b_file_bc = "phieu_thu_741";
						}
						else if (oNsd.ma_dvi == "743")
						{
							b_file_bc = "phieu_thu_743";
						}
						else if (oNsd.ma_dvi == "300")
						{
							b_file_bc = "phieu_thu_300_2";
						}
						try
						{
							DataTable c_c3_2 = Cthuvien.dbsql.Fdt_LKE((object)"PHIEU_THU_2", "PBP_KIEU_BC");
							b_file_bc = c_c3_2.Rows[0]["ten_bc"].ToString();
						}
						catch { }
						// This branch is entered only with index 2, so the name found above always
						// ends with "_2".
						if (oNsd.ma_dvi == "770")
						{
							if (mau_in.SelectedIndex.ToString() != "0")
							{
								b_file_bc = b_file_bc + "_" + mau_in.SelectedIndex;
							}
						}
						if (b_kieu == "xem")
						{
							BC_KT bbcx = new BC_KT(dataSet, b_file_bc + ".rpt", "");
							bbcx.Show();
						}
						else
						{
							BC_KT bbc_1 = new BC_KT(dataSet, b_file_bc + ".rpt", "1");
						}
					}
					catch { }
				}
				#endregion
			}
			else
			{ // standar
				// Pairs shipments two per report row. With 3 shipments the rows are (0,1) and then
				// (2,2), so an odd last shipment fills both halves.
				for (int j = 0; j < dt0.Rows.Count; j++)
				{
					try
					{
						string mso_id = dt0.Rows[j]["so_id"].ToString();
						object[] tso_id = { mso_id };
						dt_dt1 = Cthuvien.dbsql.Fdt_LKE(tso_id, "CPN_PHIEU_THU");
						string my_so_hieu = dt_dt1.Rows[0]["so_hieu"].ToString();
						string barCode_cpn_128 = "";
						if (s_kieu_ghep == "1")
						{
							barCode_cpn_128 = GetCode128B(my_so_hieu);
							dt_dt1.Rows[0]["barcode"] = barCode_cpn_128;
						}
						if (v_qrcode == "1")
						{
							try
							{
								dt_dt1.Columns.Add("qrcode");
							}
							catch { }
							string m_qrCode_cpn = "";
							m_qrCode_cpn = b_snappy.qrcode_cpn(oNsd.ma_dvi, my_so_hieu);
							dt_dt1.Rows[0]["qrcode"] = m_qrCode_cpn;
						}
						if (j + 1 < dt0.Rows.Count)
						{
							string mso_id1 = dt0.Rows[j + 1]["so_id"].ToString();
							object[] tso_id1 = { mso_id1 };
							dt_dt2 = Cthuvien.dbsql.Fdt_LKE(tso_id1, "CPN_PHIEU_THU");
							my_so_hieu = dt_dt2.Rows[0]["so_hieu"].ToString();
							if (s_kieu_ghep == "1")
							{
								barCode_cpn_128 = GetCode128B(my_so_hieu);
								dt_dt2.Rows[0]["barcode"] = barCode_cpn_128;
							}
							if (v_qrcode == "1")
							{
								try
								{
									dt_dt2.Columns.Add("qrcode");
								}
								catch { }
								string m_qrCode_cpn = "";
								m_qrCode_cpn = b_snappy.qrcode_cpn(oNsd.ma_dvi, my_so_hieu);
								dt_dt2.Rows[0]["qrcode"] = m_qrCode_cpn;
							}
							// The loop bound is dt_dt1's column count, so it relies on dt_dt2
							// having the same columns. This holds while both come from
							// CPN_PHIEU_THU with the same qrcode step.
							for (int k = 0; k < dt_dt1.Columns.Count; k++)
							{
								Cthuvien.bang.P_DOI_TENCOL(ref dt_dt2, dt_dt2.Columns[k].ColumnName.ToString(),
									dt_dt2.Columns[k].ColumnName.ToString() + "_1");
							}
							// Together with the loop's j++, this moves j on by two, to the next
							// pair.
							j = j + 1;
							Cthuvien.bang.P_THEM_COL(ref dt_dt1, dt_dt2);
						}
						else
						{
							// No next shipment, so row j is fetched again and becomes the second
							// half of the pair.
							string mso_id1 = dt0.Rows[j]["so_id"].ToString();
							object[] tso_id1 = { mso_id1 };
							dt_dt2 = Cthuvien.dbsql.Fdt_LKE(tso_id1, "CPN_PHIEU_THU");
							my_so_hieu = dt_dt2.Rows[0]["so_hieu"].ToString();
							if (s_kieu_ghep == "1")
							{
								barCode_cpn_128 = GetCode128B(my_so_hieu);
								dt_dt2.Rows[0]["barcode"] = barCode_cpn_128;
							}
							if (v_qrcode == "1")
							{
								try
								{
									dt_dt2.Columns.Add("qrcode");
								}
								catch { }
								string m_qrCode_cpn = "";
								m_qrCode_cpn = b_snappy.qrcode_cpn(oNsd.ma_dvi, my_so_hieu);
								dt_dt2.Rows[0]["qrcode"] = m_qrCode_cpn;
							}
							for (int k = 0; k < dt_dt1.Columns.Count; k++)
							{
								Cthuvien.bang.P_DOI_TENCOL(ref dt_dt2, dt_dt2.Columns[k].ColumnName.ToString(),
									dt_dt2.Columns[k].ColumnName.ToString() + "_1");
							}
							j = j + 1;
							Cthuvien.bang.P_THEM_COL(ref dt_dt1, dt_dt2);
						}
						dt_dt1.TableName = "TSO";
						DataSet dataSet = new DataSet();
						dataSet.Tables.Add(dt_dt1.Copy());
						// The offices listed here are the codes that reach this branch. The
						// PBP_KIEU_BC lookup below, with "PHIEU_THU" for "900" and "PHIEU_THU_2"
						// otherwise, replaces the name whenever it returns a row.
						string b_file_bc = "phieu_thu_490";
						if (oNsd.ma_dvi == "490" || oNsd.ma_dvi == "491")
						{
							b_file_bc = "phieu_thu_490";
						}
						else if (oNsd.ma_dvi == "740")
						{
							b_file_bc = "phieu_thu_740_1";
						}
						else if (oNsd.ma_dvi == "741")
						{
							b_file_bc = "phieu_thu_741";
						}
						else if (oNsd.ma_dvi == "743")
						{
							b_file_bc = "phieu_thu_743";
						}
						else if (oNsd.ma_dvi == "520")
						{
							b_file_bc = "phieu_thu_520";
						}
						else if (oNsd.ma_dvi == "105")
						{
							b_file_bc = "phieu_thu_105";
						}
						try
						{
							string so_bien_thu = "PHIEU_THU_2";
							if(oNsd.ma_dvi == "900")
								so_bien_thu = "PHIEU_THU";
							DataTable c_c3_2 = Cthuvien.dbsql.Fdt_LKE((object)so_bien_thu, "PBP_KIEU_BC");
							b_file_bc = c_c3_2.Rows[0]["ten_bc"].ToString();
						}
						catch { }
						if (oNsd.ma_dvi == "930")
						{
							if (mau_in.SelectedIndex.ToString() != "0")
							{
								b_file_bc = b_file_bc + "_" + mau_in.SelectedIndex;
							}
						}
						// Resets mau_in inside the loop. For "430" and "431", SelectedIndex is 0
						// before the suffix test below, so no suffix is added, and the clerk's
						// earlier choice is lost for later pairs too.
						if (oNsd.ma_dvi == "430" || oNsd.ma_dvi == "431")
						{
							mau_in.Visible = true;
							mau_in.SelectedIndex = 0;
							mau_in.Items[0].DisplayText = "Bill thường";
							mau_in.Items[1].DisplayText = "In cước";
						}
						object[] tk_dm_1 = { "phieu_thu" };
						DataTable dt_dm_1 = new DataTable();
						dt_dm_1 = Cthuvien.dbsql.Fdt_LKE(tk_dm_1, "CPN_LOAI_TIEU_DE");
						// Only when CPN_LOAI_TIEU_DE lists more than one type for "phieu_thu" does
						// the mau_in index become a suffix. For "930" this can follow the suffix
						// already added above.
						if (dt_dm_1.Rows.Count > 1)
						{
							if (mau_in.SelectedIndex.ToString() != "0")
							{
								b_file_bc = b_file_bc + "_" + mau_in.SelectedIndex;
							}
						}
						// my_so_hieu now holds the second shipment of the pair, so the PDF path is
						// named after that shipment.
						if (oNsd.ma_dvi == "200" || oNsd.ma_dvi == "330" || oNsd.ma_dvi == "743" || oNsd.ma_dvi == "740" || oNsd.ma_dvi == "930" || oNsd.ma_dvi == "550" || oNsd.ma_dvi == "830" || oNsd.ma_dvi == "831" || oNsd.ma_dvi == "500" || s_kieu_bc == "pdf")
						{
							myList.Add(@"C:\PDF\"+ v_ngay_htai+ @"\" + b_file_bc + "_ghep_" +my_so_hieu + ".pdf");
						}
						else
						{
							myList.Add(@"C:\PDF\" + b_file_bc + "_" + my_so_hieu + ".pdf");
						}
						if (b_kieu == "X")
						{
							if (s_kieu_bc == "pdf")
							{
								// bill a5 in ghép
								try
								{
									// A new ReportDocument for each pair, unlike the PDF routes
									// above, which share one across the loop.
									CrystalDecisions.CrystalReports.Engine.ReportDocument reportDocument = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
									BC_KT_PDF bnc_pdf_a434 = new BC_KT_PDF(dataSet, b_file_bc + "_ghep.rpt", "1000", strPrinterName, my_so_hieu, ref reportDocument, v_ngay_htai);
								}
								catch (System.Exception ex)
								{
									MessageBox.Show("Lỗi: báo cáo ");
									return;
								}
							}
							else
							{
								if (b_kieu == "xem")
								{
									BC_KT bbc_7 = new BC_KT(dataSet, b_file_bc + ".rpt", "");
									bbc_7.Show();
								}
								else
								{
									BC_KT bnc_pdf_a4_t = new BC_KT(dataSet, b_file_bc + ".rpt", "1");
								}
							}
						}
						else
						{
							if (b_kieu == "xem")
							{
								BC_KT bbc_7 = new BC_KT(dataSet, b_file_bc + ".rpt", "");
								bbc_7.Show();
							}
							else
							{
								BC_KT bnc_pdf_a4_t = new BC_KT(dataSet, b_file_bc + ".rpt", "1");
							}
						}
					}
					catch { }
				}
			}
			#endregion
			// Runs only for "X" runs with merging on, after all PDFs have been requested. It
			// merges whatever paths myList holds, in order.
			if (b_kieu_ghep == "C" & b_kieu == "X")
			{
				#region
				// Both flags can be "C", for example "330" with an A5 kieu_in. ghep_PDF then runs
				// twice with the same target path, A4 first and A5 second.
				if (b_kieu_cpn == "C")
				{
					// Only "330" passes "giong" as the last argument; every other office passes
					// "khac".
					if (oNsd.ma_dvi == "330")
					{
						Cthuvien.lenh.ghep_PDF(myList, @"C:\PDF\bill_ghep" + v_ngay_htai + ".pdf", "A4", "giong");
					}
					else
					{
						Cthuvien.lenh.ghep_PDF(myList, @"C:\PDF\bill_ghep" + v_ngay_htai + ".pdf", "A4", "khac");
					}
				}
				if (b_kieu_a5 == "C")
				{
					Cthuvien.lenh.ghep_PDF(myList, @"C:\PDF\bill_ghep" + v_ngay_htai + ".pdf", "A5", "khac");
				}
				if (b_kieu == "X")
				{
					try
					{
						// Đường dẫn đến file PDF của bạn
						string filePath = @"C:\PDF\bill_ghep" + v_ngay_htai + ".pdf";

						// 1. Kiểm tra xem file có tồn tại không để tránh lỗi
						if (System.IO.File.Exists(filePath))
						{
							// 2. Khởi tạo một ProcessStartInfo, đây là lớp giúp chạy chương trình bên ngoài
							System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo();

							// 3. Gán đường dẫn file vào thuộc tính FileName
							startInfo.FileName = filePath;

							// 4. QUAN TRỌNG: Thiết lập UseShellExecute = true
							// Đây là chìa khóa để chương trình biết nên mở file bằng ứng dụng mặc định của Windows
							startInfo.UseShellExecute = true;

							// 5. Bắt đầu chạy file
							// Ngay dòng này, chương trình trên máy sẽ được gọi, ví dụ: Adobe Reader, SumatraPDF...
							System.Diagnostics.Process.Start(startInfo);
						}
						else
						{
							// Shown when neither merge call ran or none produced a file at the
							// stamped path.
							MessageBox.Show("Không tìm thấy file để mở tại đường dẫn: " + filePath, "Thông báo");
						}
					}
					catch (System.ComponentModel.Win32Exception ex)
					{
						// Lỗi này thường xảy ra khi Windows không tìm thấy ứng dụng phù hợp để mở file PDF
						if (ex.ErrorCode == -2147467259)
						{
							// Shown only for the error code tested above; any other Win32Exception
							// shows its own message instead.
							MessageBox.Show("Máy tính của bạn chưa cài đặt phần mềm để đọc loại file này. Vui lòng cài đặt (ví dụ: PDF Reader) và thử lại.", "Thiếu phần mềm", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						}
						else
						{
							// Hiển thị các lỗi khác
							MessageBox.Show(ex.Message);
						}
					}
					catch (Exception ex)
					{
						// Bắt các lỗi chung khác
						MessageBox.Show("Lỗi khi mở file: " + ex.Message);
					}
				}
				if (b_kieu != "X")
					Cthuvien.lenh.PrintPDF(@"C:\PDF\bill_ghep" + v_ngay_htai + ".pdf", strPrinterName);
				#endregion
			}
		}



	}
}
