/*
 * Imports a sheet of delivery drops from an Excel file and saves them as trips through the form's
 * own entry routines. It reads Sheet1 over OLE DB into a string table, mapping sheet headers to
 * fixed column names and filling constant defaults. A first pass gives each customer-and-plate
 * group a trip number and looks up each drop's district and province. It also carries blank trip
 * fields down from earlier rows and checks each plate against b_dt_xe, stopping on the first bad
 * district or unknown plate. A second pass fills the form header from each trip's first row and
 * adds every row as a drop to ultraDataSource2 through a one-row template. When a trip ends it
 * calls TINH_CUOC and P_NHAP, then adds the resulting soid to b_dt_luu.
 */
using Cthuvien;
using Infragistics.Excel;
using Infragistics.Shared;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinTabbedMdi;
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.OracleClient;
using System.Net.Http;
using System.Web;
using System.Web.Services;
using System.Windows.Forms;

namespace Express.Forms.GD
{
	public partial class van_tai_nhap_239 : fnhap
	{
		/// <summary>
		/// Needs b_dt_xe to be loaded before it runs, because plates are checked against it. If the
		/// file dialog is cancelled it returns without touching the form.
		/// </summary>
		private void nhap_file_old()
		{
			try
			{
				string text = "";
				string text2 = "";
				string text3 = "";
				// The "K"/"C" strings are flags. "C" marks a found customer in text4, a district
				// error in c_loi, and an unknown plate in text6.
				string text4 = "K";
				string c_loi = "K";
				string text5 = "";
				string text6 = "K";
				string text7 = "";
				string xxx2 = "K";
				string text8 = "";
				// Holds the last nonzero piece count seen, so that rows with zero pieces can
				// inherit it.
				string y_so_kien = "0";
				double num = 0.0;
				string text11 = "0";
				string text12 = "0";
				string text13 = "";
				string text19 = "";
				string description2 = "";
				// Cleared at the start of each import.
				b_so_id_ctu = "0";
				se.se_nsd xz = se.Fse_KTRA();
				string text15 = string.Empty;
				DataTable dataTable_excel = new DataTable();
				// DataColumnCollection.Add throws on a duplicate name, so on a second import the
				// existing so_id column is kept and the exception is swallowed.
				try
				{
					b_dt_luu.Columns.Add("so_id", typeof(string));
				}
				catch
				{
				}
				OpenFileDialog openFileDialog = new OpenFileDialog();
				openFileDialog.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx";
				openFileDialog.Title = "Select a Excel file";
				if (openFileDialog.ShowDialog() == DialogResult.OK)
				{
					text15 = openFileDialog.FileName;
				}
				// A cancelled dialog leaves the file name empty, and the method then ends here.
				if (text15 == string.Empty)
				{
					return;
				}
				try
				{
					OleDbConnection oleDbConnection = new OleDbConnection();
					// The whole path is tested for "xlsx": those files use the ACE 12.0 provider
					// and everything else uses Jet 4.0. IMEX=1 with ImportMixedTypes=Text reads
					// mixed columns as text.
					if (text15.Contains("xlsx"))
					{
						oleDbConnection.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + text15 + ";Extended Properties=\"Excel 12.0;IMEX=1;ImportMixedTypes=Text\";";
					}
					else
					{
						oleDbConnection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + text15 + ";Extended Properties=\"Excel 8.0;IMEX=1;TypeGuessRows=100;ImportMixedTypes=Text\";";
					}
					OleDbDataAdapter oleDbDataAdapter = new OleDbDataAdapter();
					// Only Sheet1 is read. Sheet headers are renamed to the internal column names,
					// and constants fill the columns the sheet lacks (noi_dong, kho_hang,
					// trong_tai '1T', loai_hang, kenh, boc_xep 'K' and the zero fees), so every
					// later step can rely on these names being present.
					oleDbDataAdapter = new OleDbDataAdapter("select '0' as stt, [Sold-to pt] as ma_kh, 'NGUYENKHOAI' as noi_dong,'HNI' as kho_hang,[Ship - To] as ma_diem_rot, [Địa Chỉ] as ten_diem_rot, '' as xa_nhat, Description as ten_kh_nhan, bks as bien_so, [TÊN LÁI XE] as ten_lai_xe,'' as lai_xe, '1T' as trong_tai,'' as bo_sung, 'Khô' as loai_hang, 'Không' AS kenh, '' as ky_thue, '' as kem_nguoi, '' as bill_kh, Palet as so_kien,'0' as km_psinh, '0' as don_gia, '0' as pho_cam,'K' as boc_xep, '0' as phi_khac from  [Sheet1$]", oleDbConnection);
					DataTable dataTable = null;
					DataTable dataTable2 = null;
					oleDbDataAdapter.Fill(dataTable_excel);
					dataTable_excel.TableName = "bill";
					bang.P_DON(ref dataTable_excel, "ten_diem_rot");
					try
					{
						// Working columns added for the two passes. check and check_sk hold a
						// row's trip number, stt_check is a row key, and ma_huyen_cuoi holds the
						// trip's last district.
						dataTable_excel.Columns.Add("so_tt");
						dataTable_excel.Columns.Add("check");
						dataTable_excel.Columns.Add("tinh_cuoc");
						dataTable_excel.Columns.Add("so_kien_tong");
						dataTable_excel.Columns.Add("check_sk");
						dataTable_excel.Columns.Add("tinh");
						dataTable_excel.Columns.Add("huyen_gui");
						dataTable_excel.Columns.Add("ma_tinh");
						dataTable_excel.Columns.Add("ma_huyen_gui");
						dataTable_excel.Columns.Add("stt_check");
						dataTable_excel.Columns.Add("ma_huyen_cuoi");
						for (int i = 0; i < dataTable_excel.Rows.Count; i++)
						{
							// stt_check numbers rows from 1, so rows returned by Fdt_LOC can be
							// mapped back to their position in the sheet with Fi_TIM_ROW.
							dataTable_excel.Rows[i]["stt_check"] = i + 1;
						}
						// These locals remember the last non-blank value of each trip field for
						// the carry-down below. num3 is the running trip counter.
						text = "";
						text2 = "";
						string text16 = "";
						string text17 = "";
						string text18 = "0";
						string description = "";
						string text20 = "";
						int num2 = 0;
						string text21 = "";
						string text22 = "";
						int num3 = 0;
						// First pass: assign trip numbers, resolve districts, carry values down
						// and validate plates.
						for (int j = 0; j < dataTable_excel.Rows.Count; j++)
						{
							text21 = dataTable_excel.Rows[j]["ma_kh"].ToString();
							text22 = dataTable_excel.Rows[j]["bien_so"].ToString();
							// Only rows not yet given a trip number start a new group. Every row
							// of the group receives check = num3 here, so later rows of the same
							// customer and plate skip this block. Example: if rows with stt_check
							// 1, 3 and 4 share ma_kh and bien_so, all three get check 1 when the
							// first of them is processed.
							if (dataTable_excel.Rows[j]["check"].ToString() == "")
							{
								try
								{
									// On the first group both tables are still null; Clear then
									// throws, and the empty catch ignores it.
									dataTable.Rows.Clear();
									dataTable2.Rows.Clear();
								}
								catch
								{
								}
								// Fdt_LOC is called on the sheet with the row's customer code, and
								// that result is narrowed again by plate, using the raw sheet
								// values.
								dataTable = bang.Fdt_LOC(dataTable_excel, "ma_kh", text21);
								dataTable2 = bang.Fdt_LOC(dataTable, "bien_so", text22);
								if (dataTable2.Rows.Count > 0)
								{
									for (int k = 0; k < dataTable2.Rows.Count; k++)
									{
										int num4 = bang.Fi_TIM_ROW(dataTable_excel, "stt_check", dataTable2.Rows[k]["stt_check"]);
										if (num4 > -1)
										{
											// Only the first row of a group gets a visible stt, so
											// in the second pass a non-empty stt marks the start
											// of a new trip.
											if (k == 0)
											{
												num3++;
												dataTable_excel.Rows[num4]["stt"] = num3.ToString();
											}
											else
											{
												dataTable_excel.Rows[num4]["stt"] = "";
											}
											description = dataTable_excel.Rows[num4]["ten_diem_rot"].ToString();
											string text23 = dataTable_excel.Rows[num4]["ma_diem_rot"].ToString();
											try
											{
												// An 8-character drop code is looked up in
												// VTAI_MA_DROT_CT, and its district and province are
												// used only when exactly one row matches. The
												// district is also written into dataTable2, so the
												// last row of the group can supply ma_huyen_cuoi.
												if (text23.Length == 8)
												{
													DataTable dataTable3 = dbsql.Fdt_LKE(text23, "VTAI_MA_DROT_CT");
													if (dataTable3.Rows.Count == 1)
													{
														dataTable_excel.Rows[num4]["ma_huyen_gui"] = dataTable3.Rows[0]["ma_huyen"].ToString();
														dataTable_excel.Rows[num4]["huyen_gui"] = dataTable3.Rows[0]["huyen"].ToString();
														dataTable_excel.Rows[num4]["ma_tinh"] = dataTable3.Rows[0]["ma_tinh"].ToString();
														dataTable_excel.Rows[num4]["tinh"] = dataTable3.Rows[0]["tinh"].ToString();
														dataTable2.Rows[k]["ma_huyen_gui"] = dataTable3.Rows[0]["ma_huyen"].ToString();
													}
												}
												else if (description != "")
												{
													// Any other code falls back to resolving the address
													// text through CPN_BP_PT_DCHI. An empty district
													// shows a message and ends the whole import. An
													// empty province ends it without a message. If the
													// lookup returns no rows, Rows[0] throws and the
													// empty catch leaves the row without a district.
													DataTable dataTable3 = dbsql.Fdt_LKE(description, "CPN_BP_PT_DCHI");
													if (dataTable3.Rows[0]["ma_huyen"].ToString() == "")
													{
														description2 = description;
														MessageBox.Show("loi:Quận huyện không hợp lệ: " + description + " :loi");
														return;
													}
													dataTable_excel.Rows[num4]["ma_huyen_gui"] = dataTable3.Rows[0]["ma_huyen"].ToString();
													dataTable_excel.Rows[num4]["huyen_gui"] = dataTable3.Rows[0]["huyen"].ToString();
													if (dataTable3.Rows[0]["ma_tinh"].ToString() == "")
													{
														text19 = description;
														return;
													}
													dataTable_excel.Rows[num4]["ma_tinh"] = dataTable3.Rows[0]["ma_tinh"].ToString();
													dataTable_excel.Rows[num4]["tinh"] = dataTable3.Rows[0]["tinh"].ToString();
												}
											}
											catch
											{
											}
											// Set even when the district lookup failed, so the row
											// still belongs to its trip in the second pass.
											dataTable_excel.Rows[num4]["check"] = num3;
											dataTable_excel.Rows[num4]["check_sk"] = num3;
											// Copies the district held by the group's last
											// filtered row. The second pass reads this value from
											// the group's last row, which is written after that
											// row's own lookup has filled it.
											dataTable_excel.Rows[num4]["ma_huyen_cuoi"] = dataTable2.Rows[dataTable2.Rows.Count - 1]["ma_huyen_gui"];
										}
									}
								}
							}
							// Carry-down: a blank value takes the last non-blank one above it, but
							// only on rows that have a drop code. Example: kenh "A" on one row
							// followed by a blank kenh on a drop row gives that row "A". The same
							// rule applies to loai_hang, ma_kh and bien_so below.
							if (dataTable_excel.Rows[j]["trong_tai"].ToString() != "")
							{
								text18 = dataTable_excel.Rows[j]["trong_tai"].ToString();
							}
							else if (dataTable_excel.Rows[j]["ma_diem_rot"].ToString() != "")
							{
								dataTable_excel.Rows[j]["trong_tai"] = text18;
							}
							if (dataTable_excel.Rows[j]["kenh"].ToString() != "")
							{
								text20 = dataTable_excel.Rows[j]["kenh"].ToString();
							}
							else if (dataTable_excel.Rows[j]["ma_diem_rot"].ToString() != "")
							{
								dataTable_excel.Rows[j]["kenh"] = text20;
							}
							if (dataTable_excel.Rows[j]["loai_hang"].ToString() != "")
							{
								text17 = dataTable_excel.Rows[j]["loai_hang"].ToString();
							}
							else if (dataTable_excel.Rows[j]["ma_diem_rot"].ToString() != "")
							{
								dataTable_excel.Rows[j]["loai_hang"] = text17;
							}
							if (dataTable_excel.Rows[j]["ma_kh"].ToString() != "")
							{
								text = dataTable_excel.Rows[j]["ma_kh"].ToString();
							}
							else if (dataTable_excel.Rows[j]["ma_diem_rot"].ToString() != "")
							{
								dataTable_excel.Rows[j]["ma_kh"] = text;
							}
							if (dataTable_excel.Rows[j]["bien_so"].ToString() != "")
							{
								text2 = dataTable_excel.Rows[j]["bien_so"].ToString();
							}
							else if (dataTable_excel.Rows[j]["ma_diem_rot"].ToString() != "")
							{
								dataTable_excel.Rows[j]["bien_so"] = text2;
							}
							// A blank piece count becomes "0", so float.Parse in the second pass
							// gets a number.
							if (dataTable_excel.Rows[j]["so_kien"].ToString() == "")
							{
								dataTable_excel.Rows[j]["so_kien"] = "0";
							}
							// A nonzero count becomes the running value; zero-count drop rows
							// inherit it in so_kien_tong. Example: so_kien 5, 0, 3 gives
							// so_kien_tong 5, 5, 3.
							if (dataTable_excel.Rows[j]["so_kien"].ToString() != "" && dataTable_excel.Rows[j]["so_kien"].ToString() != "0")
							{
								y_so_kien = dataTable_excel.Rows[j]["so_kien"].ToString();
								dataTable_excel.Rows[j]["so_kien_tong"] = y_so_kien;
							}
							else
							{
								if (y_so_kien == "")
								{
									y_so_kien = "0";
								}
								if (dataTable_excel.Rows[j]["ma_diem_rot"].ToString() != "")
								{
									dataTable_excel.Rows[j]["so_kien_tong"] = y_so_kien;
								}
							}
							// The fee columns default to "0" when blank.
							if (dataTable_excel.Rows[j]["km_psinh"].ToString() == "")
							{
								dataTable_excel.Rows[j]["km_psinh"] = "0";
							}
							if (dataTable_excel.Rows[j]["don_gia"].ToString() == "")
							{
								dataTable_excel.Rows[j]["don_gia"] = "0";
							}
							if (dataTable_excel.Rows[j]["boc_xep"].ToString() == "")
							{
								dataTable_excel.Rows[j]["boc_xep"] = "0";
							}
							if (dataTable_excel.Rows[j]["pho_cam"].ToString() == "")
							{
								dataTable_excel.Rows[j]["pho_cam"] = "0";
							}
							if (dataTable_excel.Rows[j]["phi_khac"].ToString() == "")
							{
								dataTable_excel.Rows[j]["phi_khac"] = "0";
							}
							// A huyen_gui holding Excel's #REF! text stops the pass and keeps the
							// address for the message below.
							if (dataTable_excel.Rows[j]["huyen_gui"].ToString() == "#REF!")
							{
								c_loi = "C";
								text5 = dataTable_excel.Rows[j]["ten_diem_rot"].ToString();
								break;
							}
							string text24 = dataTable_excel.Rows[j]["bien_so"].ToString();
							// Rows without a plate skip the vehicle check.
							if (!(text24 != ""))
							{
								continue;
							}
							// The plate must be in b_dt_xe's ma column. When it is found, the
							// driver from that row fills lai_xe. When it is not found, the pass
							// stops and keeps the plate for the error message.
							int num5 = bang.Fi_TIM_ROW(b_dt_xe, "ma", text24);
							if (num5 > -1)
							{
								text6 = "K";
								dataTable_excel.Rows[j]["lai_xe"] = b_dt_xe.Rows[num5]["lai_xe"].ToString();
								continue;
							}
							text6 = "C";
							text7 = text24;
							break;
						}
						// Commits all edits from the first pass, so the rows are in the Unchanged
						// state before the second pass.
						dataTable_excel.AcceptChanges();
						// The first error found wins; the method returns before any trip is saved.
						if (c_loi == "C")
						{
							MessageBox.Show("loi:Quận huyện không hợp lệ: " + text5 + " :loi");
							return;
						}
						if (xxx2 == "C")
						{
							MessageBox.Show("loi:Kho hàng không hợp lệ : " + text8 + " :loi");
							return;
						}
						if (text6 == "C")
						{
							MessageBox.Show("loi:Biển xe chưa khai báo : " + text7 + " :loi");
							return;
						}
						if (text19 != "")
						{
							MessageBox.Show("loi:Không tìm thấy tỉnh phát, Địa chỉ: " + text19 + " :loi");
							return;
						}
						if (description2 != "")
						{
							MessageBox.Show("loi:Không tìm thấy quận huyên phát, Địa chỉ: " + description2 + " :loi");
							return;
						}
						string text25 = bang.bang_xml(dataTable_excel);
					}
					catch (Exception e)
					{
						// Any exception in the first pass aborts the import after showing its
						// message.
						MessageBox.Show(e.Message);
						return;
					}
					// The second pass reads the plate under the name bien_xe.
					bang.P_DOI_TENCOL(ref dataTable_excel, "bien_so", "bien_xe");
					// Resets the document id and number before the first trip is entered.
					soid.Text = "0";
					so_hieu.Text = "";
					// "C" means the next row begins a trip and the header controls must be filled
					// from it. The flag is set back to "C" after each trip is saved.
					string text26 = "C";
					// A one-row template with string columns. For each drop its single row is
					// overwritten and passed to bang_ultra together with ultraDataSource2.
					DataTable dataTable4 = new DataTable();
					dataTable4.Columns.Add("stt", typeof(string));
					dataTable4.Columns.Add("ma", typeof(string));
					dataTable4.Columns.Add("tinh", typeof(string));
					dataTable4.Columns.Add("huyen", typeof(string));
					dataTable4.Columns.Add("ten", typeof(string));
					dataTable4.Columns.Add("sl", typeof(string));
					dataTable4.Columns.Add("trang_thai", typeof(string));
					dataTable4.Columns.Add("bao_phat", typeof(string));
					dataTable4.Columns.Add("ma_tinh", typeof(string));
					dataTable4.Columns.Add("kh_nhan", typeof(string));
					dataTable4.Columns.Add("ten_huyen", typeof(string));
					dataTable4.Columns.Add("xa_nhat", typeof(string));
					dataTable4.Columns.Add("cuoc_chinh", typeof(string));
					dataTable4.Columns.Add("cuoc_bsung", typeof(string));
					dataTable4.Columns.Add("tong_cuoc", typeof(string));
					dataTable4.Columns.Add("dthu", typeof(string));
					dataTable4.Columns.Add("p_phi", typeof(string));
					dataTable4.Columns.Add("km", typeof(string));
					dataTable4.Columns.Add("don_gia", typeof(string));
					dataTable4.Columns.Add("pho_cam", typeof(string));
					dataTable4.Columns.Add("cuoc_bx", typeof(string));
					dataTable4.Columns.Add("phi_khac", typeof(string));
					dataTable4.Columns.Add("tien_dau", typeof(string));
					dataTable4.Columns.Add("boc_xep_tp", typeof(string));
					dataTable4.Rows.Add();
					DataTable dataTable5 = null;
					string text27 = "";
					string text28 = "";
					// num6 counts drops in the current trip and numbers them from 1; it is reset
					// to 0 when a trip is saved.
					int num6 = 0;
					// Second pass: build each trip and save it.
					for (int l = 0; l < dataTable_excel.Rows.Count; l++)
					{
						if (text26 == "C")
						{
							// Clears the drop grid left over from the previous trip.
							ultraDataSource2.Rows.Clear();
							// Maps goods-type text to a code, for example "Rau" to "2". Unmatched
							// non-empty text stays as it is, and a blank value becomes "1".
							if (dataTable_excel.Rows[l]["loai_hang"].ToString().Trim() == "Khô")
							{
								dataTable_excel.Rows[l]["loai_hang"] = "1";
							}
							if (dataTable_excel.Rows[l]["loai_hang"].ToString().Trim() == "Lạnh")
							{
								dataTable_excel.Rows[l]["loai_hang"] = "11";
							}
							if (dataTable_excel.Rows[l]["loai_hang"].ToString().Trim() == "Rau")
							{
								dataTable_excel.Rows[l]["loai_hang"] = "2";
							}
							if (dataTable_excel.Rows[l]["loai_hang"].ToString().Trim() == "Thịt")
							{
								dataTable_excel.Rows[l]["loai_hang"] = "3";
							}
							if (dataTable_excel.Rows[l]["loai_hang"].ToString().Trim() == "Hoa quả")
							{
								dataTable_excel.Rows[l]["loai_hang"] = "4";
							}
							if (dataTable_excel.Rows[l]["loai_hang"].ToString().Trim() == "Gom")
							{
								dataTable_excel.Rows[l]["loai_hang"] = "5";
							}
							if (dataTable_excel.Rows[l]["loai_hang"].ToString().Trim() == "Truyền thống")
							{
								dataTable_excel.Rows[l]["loai_hang"] = "6";
							}
							if (dataTable_excel.Rows[l]["loai_hang"].ToString().Trim() == "Bánh kẹo")
							{
								dataTable_excel.Rows[l]["loai_hang"] = "7";
							}
							if (dataTable_excel.Rows[l]["loai_hang"].ToString().Trim() == "Linh kiện")
							{
								dataTable_excel.Rows[l]["loai_hang"] = "8";
							}
							if (dataTable_excel.Rows[l]["loai_hang"].ToString().Trim() == "Hóa chất")
							{
								dataTable_excel.Rows[l]["loai_hang"] = "9";
							}
							if (dataTable_excel.Rows[l]["loai_hang"].ToString() == "")
							{
								dataTable_excel.Rows[l]["loai_hang"] = "1";
							}
							// Maps the rental period text to an index from "0" to "6", with blank
							// giving "0". Text that matches none of these makes int.Parse throw.
							// The outer empty catch then swallows it, and the import ends
							// silently.
							if (dataTable_excel.Rows[l]["ky_thue"].ToString().Trim() == "Chuyến")
							{
								dataTable_excel.Rows[l]["ky_thue"] = "0";
							}
							if (dataTable_excel.Rows[l]["ky_thue"].ToString().Trim() == "Nửa ngày")
							{
								dataTable_excel.Rows[l]["ky_thue"] = "1";
							}
							if (dataTable_excel.Rows[l]["ky_thue"].ToString().Trim() == "Cả ngày")
							{
								dataTable_excel.Rows[l]["ky_thue"] = "2";
							}
							if (dataTable_excel.Rows[l]["ky_thue"].ToString().Trim() == "Tuần")
							{
								dataTable_excel.Rows[l]["ky_thue"] = "3";
							}
							if (dataTable_excel.Rows[l]["ky_thue"].ToString().Trim() == "Tháng")
							{
								dataTable_excel.Rows[l]["ky_thue"] = "4";
							}
							if (dataTable_excel.Rows[l]["ky_thue"].ToString().Trim() == "Năm")
							{
								dataTable_excel.Rows[l]["ky_thue"] = "5";
							}
							if (dataTable_excel.Rows[l]["ky_thue"].ToString().Trim() == "Chuyến chiều")
							{
								dataTable_excel.Rows[l]["ky_thue"] = "6";
							}
							if (dataTable_excel.Rows[l]["ky_thue"].ToString().Trim() == "")
							{
								dataTable_excel.Rows[l]["ky_thue"] = "0";
							}
							ky_thue.SelectedIndex = int.Parse(dataTable_excel.Rows[l]["ky_thue"].ToString());
							// Only "Có" gives "1"; every other value ends as "0", so the int.Parse
							// below always succeeds.
							if (dataTable_excel.Rows[l]["kem_nguoi"].ToString().Trim() == "Không")
							{
								dataTable_excel.Rows[l]["kem_nguoi"] = "0";
							}
							if (dataTable_excel.Rows[l]["kem_nguoi"].ToString().Trim() == "Không")
							{
								dataTable_excel.Rows[l]["kem_nguoi"] = "0";
							}
							if (dataTable_excel.Rows[l]["kem_nguoi"].ToString().Trim() == "Có")
							{
								dataTable_excel.Rows[l]["kem_nguoi"] = "1";
							}
							if (dataTable_excel.Rows[l]["kem_nguoi"].ToString().Trim() != "1")
							{
								dataTable_excel.Rows[l]["kem_nguoi"] = "0";
							}
							if (dataTable_excel.Rows[l]["kem_nguoi"].ToString().Trim() == "")
							{
								dataTable_excel.Rows[l]["kem_nguoi"] = "0";
							}
							kem_nguoi.SelectedIndex = int.Parse(dataTable_excel.Rows[l]["kem_nguoi"].ToString());
							// Header fields are set from the trip's first row. P_LKE_KHO runs
							// after the customer code is set and before kh_gui is assigned.
							dr_hang.SelectedValue = dataTable_excel.Rows[l]["loai_hang"].ToString();
							ma_kh.Value = dataTable_excel.Rows[l]["ma_kh"].ToString();
							P_LKE_KHO();
							kh_gui.Value = dataTable_excel.Rows[l]["noi_dong"];
							// Plate, driver and channel are set inside a try, so a value the
							// controls reject does not stop the import.
							try
							{
								bien_xe.Value = dataTable_excel.Rows[l]["bien_xe"].ToString();
								ma_dtac.Value = dataTable_excel.Rows[l]["lai_xe"].ToString();
								dr_kenh.SelectedValue = dataTable_excel.Rows[l]["kenh"].ToString();
							}
							catch
							{
							}
							try
							{
								// Scans the customer grid for the code and selects it when found.
								// If the code is missing, a message is shown but the trip is still
								// entered. text4 is reset to "K" at the end of each row.
								text3 = dataTable_excel.Rows[l]["ma_kh"].ToString();
								for (int m = 0; m < ma_kh.Rows.Count; m++)
								{
									if (ma_kh.Rows[m].Cells["ma"].Value.ToString() == text3)
									{
										text4 = "C";
										ma_kh.Text = text3;
										break;
									}
								}
								if (text4 == "K")
								{
									MessageBox.Show("loi:Mã khách hàng: " + text3 + " chưa khai báo:loi");
								}
							}
							catch
							{
								MessageBox.Show("loi:Mã khách hàng: " + text3 + " chưa khai báo:loi");
							}
							if (dataTable_excel.Rows[l]["bill_kh"].ToString() != "")
							{
								bill_dtac.Value = dataTable_excel.Rows[l]["bill_kh"].ToString();
							}
							else
							{
								bill_dtac.Value = "";
							}
							// Maps tonnage labels to numeric strings, for example "1.5T" to
							// "1.50", with blank giving "0". Other text passes through unchanged.
							// If the control rejects the value, kluong becomes 0.
							try
							{
								if (dataTable_excel.Rows[l]["trong_tai"].ToString().Trim() == "0.8T")
								{
									dataTable_excel.Rows[l]["trong_tai"] = "0.8";
								}
								if (dataTable_excel.Rows[l]["trong_tai"].ToString().Trim() == "1T")
								{
									dataTable_excel.Rows[l]["trong_tai"] = "1.00";
								}
								if (dataTable_excel.Rows[l]["trong_tai"].ToString().Trim() == "1.25T")
								{
									dataTable_excel.Rows[l]["trong_tai"] = "1.25";
								}
								if (dataTable_excel.Rows[l]["trong_tai"].ToString().Trim() == "1.4T")
								{
									dataTable_excel.Rows[l]["trong_tai"] = "1.40";
								}
								if (dataTable_excel.Rows[l]["trong_tai"].ToString().Trim() == "1.5T")
								{
									dataTable_excel.Rows[l]["trong_tai"] = "1.50";
								}
								if (dataTable_excel.Rows[l]["trong_tai"].ToString().Trim() == "2T")
								{
									dataTable_excel.Rows[l]["trong_tai"] = "1.25";
								}
								if (dataTable_excel.Rows[l]["trong_tai"].ToString().Trim() == "2.5T")
								{
									dataTable_excel.Rows[l]["trong_tai"] = "2.50";
								}
								if (dataTable_excel.Rows[l]["trong_tai"].ToString().Trim() == "3T")
								{
									dataTable_excel.Rows[l]["trong_tai"] = "3.0";
								}
								if (dataTable_excel.Rows[l]["trong_tai"].ToString().Trim() == "3.5T")
								{
									dataTable_excel.Rows[l]["trong_tai"] = "3.50";
								}
								if (dataTable_excel.Rows[l]["trong_tai"].ToString().Trim() == "4T")
								{
									dataTable_excel.Rows[l]["trong_tai"] = "4.0";
								}
								if (dataTable_excel.Rows[l]["trong_tai"].ToString().Trim() == "5T")
								{
									dataTable_excel.Rows[l]["trong_tai"] = "5.00";
								}
								if (dataTable_excel.Rows[l]["trong_tai"].ToString().Trim() == "6T")
								{
									dataTable_excel.Rows[l]["trong_tai"] = "6.00";
								}
								if (dataTable_excel.Rows[l]["trong_tai"].ToString().Trim() == "7T")
								{
									dataTable_excel.Rows[l]["trong_tai"] = "7.00";
								}
								if (dataTable_excel.Rows[l]["trong_tai"].ToString().Trim() == "8T")
								{
									dataTable_excel.Rows[l]["trong_tai"] = "8.00";
								}
								if (dataTable_excel.Rows[l]["trong_tai"].ToString().Trim() == "9T")
								{
									dataTable_excel.Rows[l]["trong_tai"] = "9.00";
								}
								if (dataTable_excel.Rows[l]["trong_tai"].ToString().Trim() == "10T")
								{
									dataTable_excel.Rows[l]["trong_tai"] = "10.00";
								}
								if (dataTable_excel.Rows[l]["trong_tai"].ToString().Trim() == "11T")
								{
									dataTable_excel.Rows[l]["trong_tai"] = "11.00";
								}
								if (dataTable_excel.Rows[l]["trong_tai"].ToString().Trim() == "112T")
								{
									dataTable_excel.Rows[l]["trong_tai"] = "12.00";
								}
								if (dataTable_excel.Rows[l]["trong_tai"].ToString().Trim() == "13T")
								{
									dataTable_excel.Rows[l]["trong_tai"] = "13.00";
								}
								if (dataTable_excel.Rows[l]["trong_tai"].ToString().Trim() == "14T")
								{
									dataTable_excel.Rows[l]["trong_tai"] = "14.00";
								}
								if (dataTable_excel.Rows[l]["trong_tai"].ToString().Trim() == "15T")
								{
									dataTable_excel.Rows[l]["trong_tai"] = "15.00";
								}
								if (dataTable_excel.Rows[l]["trong_tai"].ToString().Trim() == "16T")
								{
									dataTable_excel.Rows[l]["trong_tai"] = "16.00";
								}
								if (dataTable_excel.Rows[l]["trong_tai"].ToString().Trim() == "17T")
								{
									dataTable_excel.Rows[l]["trong_tai"] = "17.00";
								}
								if (dataTable_excel.Rows[l]["trong_tai"].ToString().Trim() == "18T")
								{
									dataTable_excel.Rows[l]["trong_tai"] = "18.00";
								}
								if (dataTable_excel.Rows[l]["trong_tai"].ToString().Trim() == "19T")
								{
									dataTable_excel.Rows[l]["trong_tai"] = "19.00";
								}
								if (dataTable_excel.Rows[l]["trong_tai"].ToString().Trim() == "20T")
								{
									dataTable_excel.Rows[l]["trong_tai"] = "20.00";
								}
								if (dataTable_excel.Rows[l]["trong_tai"].ToString().Trim() == "")
								{
									dataTable_excel.Rows[l]["trong_tai"] = "0";
								}
								kluong.Value = dataTable_excel.Rows[l]["trong_tai"].ToString();
							}
							catch
							{
								kluong.Value = 0;
							}
							try
							{
								gio.Value = dataTable_excel.Rows[l]["bo_sung"].ToString();
							}
							catch
							{
							}
							// Setting text26 to "K" makes the remaining rows of this trip skip the
							// header setup.
							pthuc.SelectedValue = "T";
							text26 = "K";
						}
						// Fills the template row for the current drop from the sheet row.
						dataTable4.Rows[0]["stt"] = (num6 + 1).ToString();
						dataTable4.Rows[0]["ten"] = dataTable_excel.Rows[l]["ten_diem_rot"].ToString();
						dataTable4.Rows[0]["tinh"] = dataTable_excel.Rows[l]["ma_tinh"].ToString();
						dataTable4.Rows[0]["ma"] = dataTable_excel.Rows[l]["ma_diem_rot"].ToString();
						dataTable4.Rows[0]["ma_tinh"] = dataTable_excel.Rows[l]["ma_tinh"].ToString();
						dataTable4.Rows[0]["kh_nhan"] = dataTable_excel.Rows[l]["ten_kh_nhan"].ToString();
						dataTable4.Rows[0]["huyen"] = dataTable_excel.Rows[l]["ma_huyen_gui"].ToString();
						dataTable4.Rows[0]["ten_huyen"] = dataTable_excel.Rows[l]["huyen_gui"].ToString();
						// The piece count is parsed as a float in the current culture and rounded
						// up, so "2.3" becomes 3.
						dataTable4.Rows[0]["sl"] = Math.Ceiling(float.Parse(dataTable_excel.Rows[l]["so_kien"].ToString()));
						txtsokien_rot.Value = Math.Ceiling(float.Parse(dataTable_excel.Rows[l]["so_kien"].ToString()));
						// Only a trip's first row has an stt. For that row, num is taken from
						// Fn_TIM_TONG over so_kien_tong on the rows with the same check_sk. Other
						// rows keep the num computed at their trip's first row.
						text3 = dataTable_excel.Rows[l]["stt"].ToString();
						if (text3 != "")
						{
							try
							{
								dataTable.Rows.Clear();
							}
							catch
							{
							}
							dataTable = bang.Fdt_LOC(dataTable_excel, "check_sk", text3);
							num = bang.Fn_TIM_TONG(dataTable, "so_kien_tong");
						}
						dataTable_excel.Rows[l]["tinh_cuoc"] = "0";
						// On later rows, check gives the same trip number that stt holds on the
						// first row, because both were set from num3.
						if (text3 == "")
						{
							text3 = dataTable_excel.Rows[l]["check"].ToString();
						}
						try
						{
							dataTable.Rows.Clear();
						}
						catch
						{
						}
						// Chooses the destination code in text, which is reused here after its use
						// in the carry-down. The first choice is the last row's ma_huyen_cuoi.
						// Next comes the first row's district, or its province when the last row's
						// district is blank. If no group rows are found, the current row's own
						// district or province is used.
						dataTable = bang.Fdt_LOC(dataTable_excel, "check", text3);
						if (dataTable.Rows.Count > 0)
						{
							if (dataTable.Rows[dataTable.Rows.Count - 1]["ma_huyen_cuoi"].ToString() == "")
							{
								if (dataTable.Rows[dataTable.Rows.Count - 1]["ma_huyen_gui"].ToString() == "")
								{
									text = dataTable.Rows[0]["ma_tinh"].ToString();
								}
								else
								{
									text = dataTable.Rows[0]["ma_huyen_gui"].ToString();
								}
							}
							else
							{
								text = dataTable.Rows[dataTable.Rows.Count - 1]["ma_huyen_cuoi"].ToString();
							}
						}
						else if (dataTable_excel.Rows[l]["ma_huyen_gui"].ToString() == "")
						{
							text = dataTable_excel.Rows[l]["ma_tinh"].ToString();
						}
						else
						{
							text = dataTable_excel.Rows[l]["ma_huyen_gui"].ToString();
						}
						text11 = "0";
						try
						{
							// Overwrites the tonnage set on the header with the rounded piece
							// total; if the conversion fails, both controls get "0".
							txtsokien.Value = Math.Ceiling(num);
							kluong.Value = Math.Ceiling(num);
						}
						catch
						{
							txtsokien.Value = "0";
							kluong.Value = "0";
						}
						// Only the exact text "Xa nhất" marks the drop with "X".
						if (dataTable_excel.Rows[l]["xa_nhat"].ToString() == "Xa nhất")
						{
							text28 = "X";
						}
						else
						{
							text28 = "";
						}
						dataTable4.Rows[0]["xa_nhat"] = text28;
						// P_BO_HANG is called on the template for ma values of "" and " " before
						// the fares are written.
						bang.P_BO_HANG(ref dataTable4, "ma", "");
						bang.P_BO_HANG(ref dataTable4, "ma", " ");
						// Fares come from the b_*_drot fields with commas stripped from their
						// string form, and dthu takes the total fare. After the row is added, the
						// fields are zeroed so the next drop starts from 0.
						dataTable4.Rows[0]["cuoc_chinh"] = b_cuocchinh_drot.ToString().Replace(",", "");
						dataTable4.Rows[0]["cuoc_bsung"] = b_cuocbsung_drot.ToString().Replace(",", "");
						dataTable4.Rows[0]["tong_cuoc"] = b_tongcuoc_drot.ToString().Replace(",", "");
						dataTable4.Rows[0]["dthu"] = b_tongcuoc_drot.ToString().Replace(",", "");
						dataTable4.Rows[0]["p_phi"] = b_pphi_drot.ToString().Replace(",", "");
						bang.bang_ultra(ref ultraDataSource2, dataTable4, 1);
						num6++;
						b_cuocchinh_drot = 0.0;
						b_cuocbsung_drot = 0.0;
						b_tongcuoc_drot = 0.0;
						b_pphi_drot = 0.0;
						// The last row always closes its trip. The fare is computed with the
						// chosen destination, and P_NHAP saves the trip. If b_thoat is "K"
						// afterwards, soid is recorded in b_dt_luu and the form is cleared with
						// P_MOI. Any other value calls P_XOA_EXCEL and leaves the loop.
						if (l == dataTable_excel.Rows.Count - 1)
						{
							// The province name is passed here, while the branch below passes
							// ma_tinh.
							P_TINH_TEN_MA(dataTable_excel.Rows[l]["tinh"].ToString());
							try
							{
								ddl_noiphat.Value = text;
								TINH_CUOC();
								P_NHAP();
								num6 = 0;
								if (b_thoat == "K")
								{
									b_dt_luu.Rows.Add();
									b_dt_luu.Rows[b_dt_luu.Rows.Count - 1]["so_id"] = soid.Text;
								}
								else
								{
									P_XOA_EXCEL();
									break;
								}
								P_MOI();
								text26 = "C";
							}
							catch (Exception e)
							{
								MessageBox.Show(e.Message);
							}
						}
						// A next row with an stt starts a new trip, so the current one is closed
						// first. Here b_thoat is checked before the fare is computed. Any value
						// other than "K" calls P_XOA_EXCEL and ends the method.
						if (l < dataTable_excel.Rows.Count - 1 && dataTable_excel.Rows[l + 1]["stt"].ToString() != "")
						{
							P_TINH_TEN_MA(dataTable_excel.Rows[l + 1]["ma_tinh"].ToString());
							try
							{
								if (b_thoat == "K")
								{
									ddl_noiphat.Value = text;
									TINH_CUOC();
									P_NHAP();
									num6 = 0;
									b_dt_luu.Rows.Add();
									b_dt_luu.Rows[b_dt_luu.Rows.Count - 1]["so_id"] = soid.Text;
								}
								else
								{
									P_XOA_EXCEL();
									return;
								}
								text26 = "C";
							}
							catch (Exception e)
							{
								// A failure while saving shows its message, and the loop moves on
								// to the next row.
								MessageBox.Show(e.Message);
							}
						}
						// Resets the customer-found flag for the next row.
						text4 = "K";
					}
					// Clears the address error holders after the loop has finished.
					text19 = "";
					description2 = "";
				}
				catch (Exception)
				{
				}
			}
			catch (Exception e)
			{
				// Catches failures in setup code that runs before the inner try, such as the
				// session check or the file dialog.
				MessageBox.Show(e.Message);
			}
		}
	}
}
