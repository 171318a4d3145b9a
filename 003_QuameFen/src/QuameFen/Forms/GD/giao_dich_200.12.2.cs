/*
 * Code-behind for a form with a grid named gr_lke. InTemMaVach sends a table of rows to a
 * print-export web API as JSON, saves the PDF it returns to the temp folder and opens it.
 * gr_lke_InitializeLayout reads a column configuration table to show, hide and caption grid
 * columns. When it hides a column, it also hides the form control of the same name and widens the
 * address, customer and note columns. P_PBO spreads a given extra width across fixed columns. Each
 * widening is paired with a P_OFFSET call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Cthuvien;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using static Cthuvien.se;
using System.Net.Http;
using System.Text;
using System.IO;
using System.Diagnostics;
using Newtonsoft.Json;
using System.Threading.Tasks;
using System.Security.Policy;
using ClosedXML.Excel;


namespace QuameFen.Forms.GD
{
	public partial class giao_dich_200 : fnhap
	{

		/// <summary>
		/// async void, so callers cannot await it. All failures are reported in message boxes here.
		/// Json.NET writes dtIn as an array of row objects inside the request body.
		/// </summary>
		private async void InTemMaVach(DataTable dtIn)
		{
			try
			{
				// Chuẩn bị payload gửi qua API
				var apiRequest = new
				{
					Ma_dvi = "200",
					sTen = "admin",
					sMk = "<password>",
					pro = "phieu_thu_200_2_ghep",
					loai = "gpv3",
					params_data = dtIn
				};

				string jsonPayload = JsonConvert.SerializeObject(apiRequest);

				// A new client is created for each call and disposed when the using block ends.
				using (HttpClient client = new HttpClient())
				{
					string apiUrL = "http://203.0.113.10:5000/api/print/export-batch-detail";

					var content = new StringContent(jsonPayload, Encoding.UTF8, "application/json");
					var response = await client.PostAsync(apiUrL, content);

					if (response.IsSuccessStatusCode)
					{
						// 1. Chuyển response từ API thành mảng Byte (nhị phân)
						byte[] pdfBytes = await response.Content.ReadAsByteArrayAsync();

						// 2. Xác định thư mục Temp và tạo tên file mới kèm Datetime (tránh bị trùng tên)
						string tempFilePath = Path.GetTempPath();
						// The name only has one-second precision, so two prints in the same second
						// write to the same file.
						string newFileName = $"TemIn_Ghep_{DateTime.Now:yyyyMMddHHmmss}.pdf";
						string fullPath = Path.Combine(tempFilePath, newFileName);

						// 3. Ghi đè mảng Byte xuống ổ đĩa máy trạm
						File.WriteAllBytes(fullPath, pdfBytes);

						// Checks that the file exists before opening it, so the user gets a
						// message rather than a shell error.
						if (File.Exists(fullPath))
						{
							// Mở file PDF vừa lưu
							ProcessStartInfo pInfo = new ProcessStartInfo(fullPath)
							{
								UseShellExecute = true,
								Verb = "open"
							};
							// UseShellExecute hands the file to whatever program Windows
							// associates with .pdf.
							Process.Start(pInfo);
						}
						else
						{
							MessageBox.Show("Đã nhận được dữ liệu nhưng không thể lưu file PDF xuống máy!", "Lỗi hệ thống");
						}
					}
					else
					{
						// Lấy nội dung lỗi chuỗi để in ra MessageBox nếu server API bị lỗi
						string errorMsg = await response.Content.ReadAsStringAsync();
						// On a non-success status the response body is read as text and shown with
						// the status code.
						MessageBox.Show($"Lỗi API ({response.StatusCode}): {errorMsg}", "Lỗi hệ thống");
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show($"Có lỗi xảy ra khi gọi API in tem: {ex.Message}", "Thông báo");
			}
		}




		private void gr_lke_InitializeLayout(object sender, InitializeLayoutEventArgs e)
		{
			se_nsd qsd = se.Fse_KTRA();

			e.Layout.Override.AllowMultiCellOperations = AllowMultiCellOperation.All;
			object[] obj = new object[] { "giao_dich", "gr_lke" };

			// This query runs outside the try, so a failure here escapes the handler.
			DataTable dthide = dbsql.Fdt_LKE(obj, "CPN_CAU_HINH_GRID");
			try
			{


				// Every column is compared with every configuration row. If a key appears twice,
				// the last matching row decides.
				foreach (UltraGridColumn grd in e.Layout.Bands[0].Columns.All)
				{
					for (int i = 0; i < dthide.Rows.Count; i++)
					{
						if (grd.Key == dthide.Rows[i]["ma_cot"].ToString())
						{
							// Only the exact text "false" shows the column; any other value,
							// including empty, hides it.
							if (dthide.Rows[i]["an"].ToString() == "false")
							{
								grd.Hidden = false;
								grd.Header.Caption = dthide.Rows[i]["ten_cot"].ToString();

								if (grd.Key == "ten_kh")
								{
									grd.Band.Columns["dchi"].Width = 50;
									grd.Band.Columns["ghi_chu"].Width = 50;
									grd.Band.Columns["ten_kh"].Width = 40;
								}
							}
							else
							{
								grd.Hidden = true;
								Control[] ct = this.Controls.Find(grd.Key, true);

								// Half the hidden width goes to each of dchi and ten_kh. For
								// example, a width of 100 adds 50 to each.
								if (grd.Key == "phong")
								{
									gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width = gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width + (grd.Width / 2);
									gr_lke.DisplayLayout.Bands[0].Columns["ten_kh"].Width = gr_lke.DisplayLayout.Bands[0].Columns["ten_kh"].Width + (grd.Width / 2);

									ct[0].Visible = false;
								}
								else
								{
									if (ct != null && ct.Length > 0)
									{
										ct[0].Visible = false;

										try
										{
											// Widening happens only when the matching control's
											// text parses as an integer; otherwise the catch skips
											// it. A width of 91 adds 30 to each of three columns,
											// because integer division drops the remainder.
											int ia = int.Parse(ct[0].Text);
											if (grd.Key != "ng_phat")
											{
												gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width = gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width + (grd.Width / 3);
												gr_lke.DisplayLayout.Bands[0].Columns["ten_kh"].Width = gr_lke.DisplayLayout.Bands[0].Columns["ten_kh"].Width + (grd.Width / 3);
												gr_lke.DisplayLayout.Bands[0].Columns["ghi_chu"].Width = gr_lke.DisplayLayout.Bands[0].Columns["ghi_chu"].Width + (grd.Width / 3);



											}
										}
										catch { }
									}
									else
									{
										// With no matching control, every hidden column except
										// these two is split in thirds the same way.
										if (grd.Key != "ng_phat" & grd.Key != "cuoc_phat")
										{
											gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width = gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width + (grd.Width / 3);
											gr_lke.DisplayLayout.Bands[0].Columns["ten_kh"].Width = gr_lke.DisplayLayout.Bands[0].Columns["ten_kh"].Width + (grd.Width / 3);
											gr_lke.DisplayLayout.Bands[0].Columns["ghi_chu"].Width = gr_lke.DisplayLayout.Bands[0].Columns["ghi_chu"].Width + (grd.Width / 3);


										}
									}
								}
							}
						}
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// i_vtri is one ninth of b_dai. With b_dai = 900, i_vtri = 100: ma_kh, kluong, vung_sau
		/// and kluong_qd each get 100. Either phong or dchi gets 100, and dchi gets another 300.
		/// ghi_chu takes the rest, 900 − 700 = 200.
		/// </summary>
		private void P_PBO(double b_dai)
		{
			// Math.Round rounds halves to even, so b_dai = 22.5 gives 2.5, which becomes 2.
			int i_vtri = int.Parse(Math.Round(b_dai / 9, 0).ToString());

			gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].Width = gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].Width + i_vtri;

			P_OFFSET(i_vtri, 2);

			if (((Control)phong).Visible)
			{
				gr_lke.DisplayLayout.Bands[0].Columns["phong"].Width = gr_lke.DisplayLayout.Bands[0].Columns["phong"].Width + i_vtri;
				P_OFFSET(i_vtri, 3);
			}
			else
			{
				gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width = gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width + i_vtri;
				P_OFFSET(i_vtri, 3);
			}
			

			gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width = gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width + (i_vtri * 3);
			P_OFFSET(i_vtri * 2, 5);

			gr_lke.DisplayLayout.Bands[0].Columns["kluong"].Width = gr_lke.DisplayLayout.Bands[0].Columns["kluong"].Width + i_vtri;
			P_OFFSET(i_vtri, 7);

			gr_lke.DisplayLayout.Bands[0].Columns["vung_sau"].Width = gr_lke.DisplayLayout.Bands[0].Columns["vung_sau"].Width + i_vtri;
			P_OFFSET(i_vtri, 8);

			gr_lke.DisplayLayout.Bands[0].Columns["kluong_qd"].Width = gr_lke.DisplayLayout.Bands[0].Columns["kluong_qd"].Width + i_vtri;
			P_OFFSET(i_vtri, 14);

			// b_dai must be a whole number here, since its text is parsed as an int.
			int i_ghi_chu = int.Parse(b_dai.ToString()) - (i_vtri * 7);

			gr_lke.DisplayLayout.Bands[0].Columns["ghi_chu"].Width = gr_lke.DisplayLayout.Bands[0].Columns["ghi_chu"].Width + i_ghi_chu;
			P_OFFSET(i_ghi_chu, 12);

		}

















	}
}
