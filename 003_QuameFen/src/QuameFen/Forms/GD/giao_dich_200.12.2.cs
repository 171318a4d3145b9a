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
		private async Task bill_temp_NOCrystalAsync()
		{
			se_nsd qsd = se.Fse_KTRA();

			DataSet dsbill = new DataSet();

			DataTable dt = new DataTable();
			DataTable dt1 = new DataTable();
			DataTable dt0 = new DataTable();
			DataTable dt2 = new DataTable();
			DataTable dt3 = new DataTable();

			DataTable dt_from_gd = new DataTable();

			List<string> listfilepdf = new List<string>();

			string printTem = "";

			string ghep = "K";
			string a4	= "K";
			string a5 = "K";

			DataTable ma_chon = grid2.Fdt_CTRUC_BANG(gr_lke);
			grid2.P_THEM_CHON(ref ma_chon, gr_lke);
			string sl_in = so_in.Value.ToString();
			if (ma_chon.Rows.Count == 0)
			{
				MessageBox.Show("Chưa chọn bưu phẩm!");
				return;
			}
			progressBar1.Visible = true;
			progressBar1.Maximum = ma_chon.Rows.Count;
			progressBar1.Step = 1;
			progressBar1.Value = 1;
			DataTable ma_chon_in = ma_chon.Copy();	
			bang.P_BO_COT(ref ma_chon_in, new string[] { "so_id" }, 1);
			ma_chon_in.TableName = "bp";
			string xml_id = bang.bang_xml(ma_chon_in);
			object[] obj = new object[] { xml_id };
			string strs = "CPN_PHIEU_THU_DS_200_1";
			DataTable dtbill = dbsql.Fdt_LKE(obj, strs);
			progressBar1.Value = 2;
			string so_hieu = "";
			DataTable dtIn = new DataTable();
			dtIn.Columns.Add("nguoigui");
			dtIn.Columns.Add("nguoinhan");
			dtIn.Columns.Add("ghichu");
			dtIn.Columns.Add("barcode");
			dtIn.Columns.Add("so_hieu");
			dtIn.Columns.Add("nguoigui_1");
			dtIn.Columns.Add("nguoinhan_1");
			dtIn.Columns.Add("ghichu_1");
			dtIn.Columns.Add("barcode_1");
			dtIn.Columns.Add("so_hieu_1");

			int demIn = 0;
			string barcode = "";
			string qrCode = "";
			for (int i = 0; i < dtbill.Rows.Count; i++)
			{
				try
				{
					dtIn.Rows.Add();
					so_hieu = dtbill.Rows[i]["so_hieu"].ToString();
					dtIn.Rows[demIn][0] = dtbill.Rows[i]["nguoigui"];
					dtIn.Rows[demIn][1] = dtbill.Rows[i]["nguoinhan"];
					dtIn.Rows[demIn][2] = dtbill.Rows[i]["ghichu"];
					dtIn.Rows[demIn][3] = "";
					dtIn.Rows[demIn][4] = dtbill.Rows[i]["so_hieu"];
					if (i + 1 < dtbill.Rows.Count)
					{
						dtIn.Rows[demIn][5] = dtbill.Rows[i + 1]["nguoigui"];
						dtIn.Rows[demIn][6] = dtbill.Rows[i + 1]["nguoinhan"];
						dtIn.Rows[demIn][7] = dtbill.Rows[i + 1]["ghichu"];
						dtIn.Rows[demIn][8] = "";
						dtIn.Rows[demIn][9] = dtbill.Rows[i + 1]["so_hieu"];
						i++;
					}
					else
					{

						dtIn.Rows[demIn][5] = "";
						dtIn.Rows[demIn][6] = "";
						dtIn.Rows[demIn][7] = "";
						dtIn.Rows[demIn][8] = "";
						dtIn.Rows[demIn][9] = "";

						i++;
					}

					demIn++;
				}
				catch (Exception ex)
				{

				}
			}

			try
			{
				progressBar1.Value = 3;
				
			}
			catch { }
			if (dtIn.Rows.Count > 0)
			{
				try
				{
				}
				catch (Exception ex)
				{

				}
			}
			progressBar1.Visible = false;
			progressBar1.Value = 0;
		}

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
						string newFileName = $"TemIn_Ghep_{DateTime.Now:yyyyMMddHHmmss}.pdf";
						string fullPath = Path.Combine(tempFilePath, newFileName);

						// 3. Ghi đè mảng Byte xuống ổ đĩa máy trạm
						File.WriteAllBytes(fullPath, pdfBytes);

						if (File.Exists(fullPath))
						{
							// Mở file PDF vừa lưu
							ProcessStartInfo pInfo = new ProcessStartInfo(fullPath)
							{
								UseShellExecute = true,
								Verb = "open"
							};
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
						MessageBox.Show($"Lỗi API ({response.StatusCode}): {errorMsg}", "Lỗi hệ thống");
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show($"Có lỗi xảy ra khi gọi API in tem: {ex.Message}", "Thông báo");
			}
		}

		public string GetCode128B(string inputData)
		{
			string sCode128 = "";
			int nCheckSum = 104;
			int nMltp = 1;
			for (int iT = 0; iT < inputData.Length; iT++)
			{
				if (inputData[iT] >= 32)
				{
					nCheckSum += ((inputData[iT]) - 32) * (iT + 1);
				}
				else
				{
					nCheckSum += ((inputData[iT]) + 64) * (iT + 1);
				}
			}
			nCheckSum %= 103;
			if (nCheckSum < 95)
				nCheckSum += 32;
			else nCheckSum += 100;
			sCode128 = Convert.ToChar(204).ToString() + inputData.ToString() + Convert.ToChar(nCheckSum).ToString() + Convert.ToChar(206);
			return sCode128;
		}

		private void bill_ghep(string b_kieu)
		{
			se_nsd qsd = se.Fse_KTRA();

			DataSet dsbill = new DataSet();

			DataTable dt = new DataTable();
			DataTable dt1 = new DataTable();
			DataTable dt0 = new DataTable();
			string ptpt = "";
			printDialog1.Document = printDocument1;
			DialogResult result = printDialog1.ShowDialog();

			if (result == DialogResult.OK)
			{
				ptpt = printDocument1.PrinterSettings.PrinterName;
			}
			DataTable ma_chon = grid2.Fdt_CTRUC_BANG(gr_lke);
			grid2.P_THEM_CHON(ref ma_chon, gr_lke);
			string sl_in = so_in.Value.ToString();
			if (ma_chon.Rows.Count == 0)
			{
				MessageBox.Show("Chưa chọn bưu phẩm!");

			}

			for (int i = 0; i < ma_chon.Rows.Count; i++)
			{
				try
				{

					string so_id = ma_chon.Rows[i]["so_id"].ToString();
					object[] obj = new object[] { so_id };

					String strs = "CPN_PHIEU_THU";

					dt = dbsql.Fdt_LKE(obj, strs);
					if (i + 1 < ma_chon.Rows.Count)
					{
						string sold = ma_chon.Rows[i + 1]["so_id"].ToString();
						object[] obj1 = new object[] { sold };

						dt1 = dbsql.Fdt_LKE(obj1, strs);
						for (int j = 0; j < dt.Columns.Count; j++)
						{
							bang.P_DOI_TENCOL(ref dt1, dt1.Columns[j].ColumnName.ToString(), dt1.Columns[j].ColumnName.ToString() + "_1");
						}
						i++;
						bang.P_THEM_COL(ref dt, dt1, 0);
					}
					else
					{
						string sold0 = ma_chon.Rows[i]["so_id"].ToString();
						object[] obj0 = new object[] { sold0 };

						dt1 = dbsql.Fdt_LKE(obj0, strs);
						for (int j = 0; j < dt.Columns.Count; j++)
						{
							bang.P_DOI_TENCOL(ref dt1, dt1.Columns[j].ColumnName.ToString(), dt1.Columns[j].ColumnName.ToString() + "_1");
						}
						i++;
						bang.P_THEM_COL(ref dt, dt1, 0);
					}

					dt.TableName = "TSO";
					DataSet dsbc = new DataSet();
					dsbc.Tables.Add(dt.Copy());

					String bc1 = "phieu_thu_490";
					if (qsd.ma_dvi == "490")
					{
						bc1 = "phieu_thu_490";
					}
					else if (qsd.ma_dvi == "740")
					{
						bc1 = "phieu_thu_740";
					}
					else if (qsd.ma_dvi == "741" || qsd.ma_dvi == "743")
					{
						bc1 = "phieu_thu_741";
					}

					try
					{
						DataTable tpbc = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
						bc1 = tpbc.Rows[0]["ten_bc"].ToString();
					}
					catch { }

					if (b_kieu == "xem")
					{
						BC_KT frm = new BC_KT(dsbc, bc1 + ".rpt", "");

						frm.Show();
					}
					else
					{

						BC_KT frm1 = new BC_KT(dsbc, bc1 + ".rpt", "1");
					}


				}
				catch (Exception)
				{
				}

			}
		}

		private void bill_a5(string b_kieu)
		{
			DataSet dsbill = new DataSet();

			DataTable dt = new DataTable();
			DataTable dt1 = new DataTable();
			DataTable dt0 = new DataTable();

			DataSet dsbc = new DataSet();

			se_nsd qsd = se.Fse_KTRA();

			int i_tim = grid2.Fi_TIM_ROW(gr_lke);
			if (i_tim < 0)
			{
				MessageBox.Show("Chưa chọn bưu phẩm!");
				return;
			}
			string so_id = gr_lke.Rows[i_tim].Cells["so_id"].Value.ToString();
			object[] obj = new object[] { so_id };
			String strs = "CPN_PHIEU_THU";
			if (qsd.ma_dvi == "300" || qsd.ma_dvi == "990")
				strs = "CPN_PHIEU_THU_300";
			dt = dbsql.Fdt_LKE(obj, strs);
			if (qsd.ma_dvi == "682" || qsd.ma_dvi == "850")
			{
				dt.Rows[0]["tien_chu"] = chuyen.Fs_SO_CHU("VND", dt.Rows[0]["tien_chu"].ToString(), "đồng");
			}
			dt.TableName = "TSO";
			dsbc.Tables.Add(dt.Copy());
			//barcode
			string test = "ABC123456";
			test = chuyen.EncodeToCode128(test, 'C');


			String bc1 = "phieu_thu";
			try
			{
				DataTable tpbc = dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
				bc1 = tpbc.Rows[0]["ten_bc"].ToString();
			}
			catch { }

			if (qsd.ma_dvi == "250" || qsd.ma_dvi == "251" || qsd.ma_dvi == "252" || qsd.ma_dvi == "253" || qsd.ma_dvi == "254" || qsd.ma_dvi == "255")
			{
				bc1 = "phieu_thu_250_1";
			}
			if (qsd.ma_dvi == "300")
			{
				bc1 = "phieu_thu_300_2";
			}
			if (qsd.ma_dvi == "990")
			{
				if (mau_in.SelectedIndex == 0)
				{
					bc1 = "phieu_thu_990";
				}
				else if (mau_in.SelectedIndex == 1)
				{
					bc1 = "phieu_thu_990_1";
				}
				else
				{
					bc1 = "phieu_thu_990_2";
				}

			}

			if (b_kieu == "xem")
			{
				BC_KT frm = new BC_KT(dsbc, bc1 + ".rpt", "");

				frm.Show();
			}
			else
			{
				BC_KT frm1 = new BC_KT(dsbc, bc1 + ".rpt", "3");
			}
		}

		private void gr_lke_InitializeLayout(object sender, InitializeLayoutEventArgs e)
		{
			se_nsd qsd = se.Fse_KTRA();

			e.Layout.Override.AllowMultiCellOperations = AllowMultiCellOperation.All;
			object[] obj = new object[] { "giao_dich", "gr_lke" };

			DataTable dthide = dbsql.Fdt_LKE(obj, "CPN_CAU_HINH_GRID");
			try
			{


				foreach (UltraGridColumn grd in e.Layout.Bands[0].Columns.All)
				{
					for (int i = 0; i < dthide.Rows.Count; i++)
					{
						if (grd.Key == dthide.Rows[i]["ma_cot"].ToString())
						{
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

		private void P_PBO(double b_dai)
		{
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

			int i_ghi_chu = int.Parse(b_dai.ToString()) - (i_vtri * 7);

			gr_lke.DisplayLayout.Bands[0].Columns["ghi_chu"].Width = gr_lke.DisplayLayout.Bands[0].Columns["ghi_chu"].Width + i_ghi_chu;
			P_OFFSET(i_ghi_chu, 12);

		}

		private void P_OFFSET(int b_dai, int b_vtri)
		{
			foreach (Control ct in this.Controls)
				if (ct is Infragistics.Win.UltraWinEditors.UltraCheckEditor)
				{

					try
					{
						int i = int.Parse(ct.Text);
						if (i > b_vtri)
						{
							if (i == 12)
							{
								int kk = 1;
							}

							ct.Left += b_dai;
						}
					}
					catch (Exception)
					{
					}
				}
		}

		private void P_OFFSET_LUI(int b_dai, int b_vtri)
		{
			foreach (Control ct in this.Controls)
				if (ct is Infragistics.Win.UltraWinEditors.UltraCheckEditor)
				{

					try
					{
						int i = int.Parse(ct.Text);
						if (i > b_vtri)
						{
							if (i == 12)
							{
								int kk = 0;
							}

							ct.Left -= b_dai;
						}
					}
					catch (Exception)
					{
					}
				}
		}

		private void ttoan_CheckedChanged(object sender, EventArgs e)
		{
			chon_cot(pt_tt, gr_lke);
		}

		private void huyen_CheckedChanged(object sender, EventArgs e)
		{
			chon_cot(huyen, gr_lke);
		}

		private void ghi_chu_CheckedChanged(object sender, EventArgs e)
		{
			chon_cot(ghi_chu, gr_lke);
		}

		private void pt_tt_CheckedChanged(object sender, EventArgs e)
		{

			chon_cot(pt_tt, gr_lke);
		}

		private void gr_lke_BeforeCellActivate(object sender, CancelableCellEventArgs e)
		{
			se_nsd qsd = se.Fse_KTRA();

			if (gr_lke.ActiveRow.Cells["so_id"].Value.ToString() != "")
			{
				if (qsd.ma_dvi == "740") // chặn bđh, cod
				{
					if (lenh.FQL_HOI_Q("CPN", "NBO", "Q") == "C")
					{
						gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.AllowEdit;

					}
					else
					{
						// chặn ko cho BĐH
						if (gr_lke.ActiveRow.Cells["cod"].Value.ToString() != "0" & gr_lke.ActiveRow.Cells["cod"].Value.ToString().Trim() != "")
							gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.Disabled;
						else
							gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.AllowEdit;
					}
				}


				if (qsd.ma_dvi == "300" || qsd.ma_dvi == "990") // chặn bđh, cod
				{
					if (lenh.FQL_HOI_Q("CPN", "NBO", "H") == "C")
					{
						gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.AllowEdit;
					}
					else
					{
						// chặn ko cho BĐH
						if (gr_lke.ActiveRow.Cells["cod"].Value.ToString() != "0" & gr_lke.ActiveRow.Cells["cod"].Value.ToString().Trim() != "")
							gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.Disabled;
						else
							gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.AllowEdit;
					}
				}
			}
			else
			{
			}
		}

		private void btn_in_nhieu_Click(object sender, EventArgs e)
		{
			bill_a5_ttiep("");
		}

		private void trang_thai_TextChanged(object sender, EventArgs e)
		{
			CT_TREO();
		}

		private void CT_TREO()
		{
			if (trang_thai.Text == "Treo")
			{
				bill_dtac.Checked = false;
				loai_bp.Checked = false;
				ma_kh.Checked = false;
				phong.Checked = false;
				dchi.Checked = false;

				huyen.Checked = false;
				vung_sau.Checked = false;

				ghi_chu.Checked = false;
				pt_tt.Checked = false;

				cuoc_chinh.Checked = false;
				cuoc_bs.Checked = false;
				cuoc_chinh.Checked = false;
				dthu.Checked = false;

				cod.Checked = false;
				so_kien.Checked = false;

				gr_lke.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.Disabled;
			}
			else
			{
				if (b_so_id_sdbs == "0")
				{
					bill_dtac.Checked = true;
					loai_bp.Checked = true;
					ma_kh.Checked = true;
					phong.Checked = true;
					dchi.Checked = true;

					huyen.Checked = true;
					vung_sau.Checked = true;

					ghi_chu.Checked = true;
					pt_tt.Checked = true;

					cuoc_bs.Enabled = true;
					cuoc_chinh.Checked = true;
					dthu.Enabled = true;

					so_kien.Checked = false;
					ma_nt.Enabled = true;
				}
			}
			chon_cot(bill_dtac, gr_lke);
			chon_cot(loai_bp, gr_lke);
			chon_cot(ma_kh, gr_lke);
			chon_cot(phong, gr_lke);
			chon_cot(tinh, gr_lke);
			chon_cot(dchi, gr_lke);
			chon_cot(huyen, gr_lke);
			chon_cot(kluong, gr_lke);

			chon_cot(so_kien, gr_lke);
			chon_cot(ghi_chu, gr_lke);
			chon_cot(pt_tt, gr_lke);
			chon_cot(cuoc_chinh, gr_lke);
			chon_cot(cuoc_bs, gr_lke);
			chon_cot(dthu, gr_lke);
			chon_cot(cod, gr_lke);
			chon_cot(qh, gr_lke);
			chon_cot(xp, gr_lke);
		}

		private void CT_QT()
		{
			if (tn_qt.Text == "QT")
			{
				bill_dtac.Checked = true;

				dchi.Checked = true;

				phong.Checked = false;

				vung_sau.Checked = false;
				huyen.Checked = false;

				cuoc_chinh.Checked = false;
				cuoc_bs.Checked = false;
				cuoc_chinh.Checked = false;
				dthu.Checked = false;

				gr_lke.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.Disabled;

				if (ma_nt.Enabled)
				{
					ma_nt.Text = "USD";
				}
			}
			else
			{
				bill_dtac.Checked = true;
				loai_bp.Checked = true;
				ma_kh.Checked = true;
				phong.Checked = true;
				dchi.Checked = true;

				huyen.Checked = true;
				vung_sau.Checked = true;

				ghi_chu.Checked = true;
				pt_tt.Checked = true;

				cuoc_bs.Enabled = true;
				cuoc_chinh.Checked = true;
				dthu.Enabled = true;

				ma_nt.Enabled = true;
				if (ma_nt.Enabled)
				{
					ma_nt.Text = "VND";
				}
			}
			chon_cot(bill_dtac, gr_lke);
			chon_cot(loai_bp, gr_lke);
			chon_cot(ma_kh, gr_lke);
			chon_cot(phong, gr_lke);
			chon_cot(tinh, gr_lke);
			chon_cot(dchi, gr_lke);
			chon_cot(huyen, gr_lke);
			chon_cot(kluong, gr_lke);
			chon_cot(vung_sau, gr_lke);

			chon_cot(ghi_chu, gr_lke);
			chon_cot(pt_tt, gr_lke);
			chon_cot(cuoc_chinh, gr_lke);
			chon_cot(cuoc_bs, gr_lke);
			chon_cot(dthu, gr_lke);
			chon_cot(cod, gr_lke);
		}

		private void chk_bill_td_CheckedChanged(object sender, EventArgs e)
		{

		}

		private void ma_bcuoc_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (b_so_id_sdbs != "0") // điều chuyển
			{
				gr_lke.Rows[0].Cells["cuoc_phat"].Value = "-1";
			}
		}

		private void btn_ktra_bill_Click(object sender, EventArgs e)
		{




		}


		private DataSet P_CTU_CT(string b_so_id_ctu, string b_so_id)
		{
			DataSet set = new DataSet();
			Object[] b_par = { b_so_id_ctu, b_so_id };

			DataTable dtIn = dbsql.Fdt_LK_DR(b_par, "CPN_CTU_CHI_TIET_2_1_kviet_1");
			set.Tables.Add(dtIn);

			DataTable dtIn_nb = dbsql.Fdt_LK_DR(b_par, "CPN_CTU_CHI_TIET_1_2");
			set.Tables.Add(dtIn_nb);

			DataTable dtIn_qt = dbsql.Fdt_LK_DR(b_par, "CPN_CTU_CHI_TIET_1_3");
			set.Tables.Add(dtIn_qt);

			return set;
		}

		private DataSet P_CTU_CT_EXCEL(string b_so_id_ctu, string b_so_id)
		{
			DataSet set = new DataSet();
			Object[] b_par = { b_so_id_ctu, b_so_id };

			DataTable dtIn = dbsql.Fdt_LK_DR(b_par, "CPN_CTU_CHI_TIET_EXCEL_2_1");
			set.Tables.Add(dtIn);

			DataTable dtIn_nb = dbsql.Fdt_LK_DR(b_par, "CPN_CTU_CHI_TIET_1_2");
			set.Tables.Add(dtIn_nb);

			DataTable dtIn_qt = dbsql.Fdt_LK_DR(b_par, "CPN_CTU_CHI_TIET_1_3");
			set.Tables.Add(dtIn_qt);

			return set;
		}
	}
}
