/*
 * Sends a notice email, with an HTML body and an optional attachment, to every address returned by
 * one of three database queries, picked by the group dropdown. When the form loads, the dropdown
 * is set to its first item. Whenever the group changes, GET_NHOM shows and fills either a
 * checkable customer list (group "1") or a delivery-staff combo (group "2"). The send button
 * checks the four input fields, then runs the query for the group, passing the `loai` property as
 * the first parameter. It sends one message per returned row, through Gmail's SMTP host when the
 * sender address contains "@gmail.com" and through Zoho's otherwise, both on port 587 with SSL.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using System.Net.Mail;
using System.Net;
namespace Express.Forms.Ma
{
	public partial class mail_thongbao : Form
	{
		/// <summary>
		/// Opens a new local file picker and copies the chosen path into txtfile. This local picker
		/// hides the designer's openFileDialog1 field, and pressing Cancel leaves the earlier path
		/// in place.
		/// </summary>
		private void btntaofile_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog openFileDialog1 = new OpenFileDialog();

			openFileDialog1.Title = "Chọn file";
			
			if (openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				txtfile.Text = openFileDialog1.FileName;
			}
		}

		private void btn_luu_Click(object sender, System.EventArgs e)
		{
			#region Code
			// Any exception in the query, the row loop or the field clearing is caught by the
			// empty catch below, so nothing is shown to the user.
			try
			{
				System.Data.DataTable data = new System.Data.DataTable();
				string file_dinhkem = txtfile.Text;
				
				string email_gui = txtemail_gui.Text;
				string mat_khau = txtmatkhau.Text;
				string chu_de = txtchude.Text;
				string noi_dung_body = txtnoidung.Text;
				String email = "";

				String html = "";

				html += "<table width='100%' border='0'>";
				

				html += "<tr><td colspan='100'>";
				// Each CRLF closes the current row and opens a new one, so every typed line gets
				// its own table row. For example, "A\r\nB" becomes "<tr><td
				// colspan='100'>A</td></tr><tr><td colspan='100'>B</td></tr></table>".
				html += noi_dung_body.Replace("\r\n", "</td></tr><tr><td colspan='100'>").ToString();
				html += "</td></tr></table>";


				// The checks run in this order, and the first empty field gets focus and ends the
				// handler before any database call.
				if (email_gui == "")
				{
                    MessageBox.Show("loi" + ":" + "Nhập email gửi" + ":" + "loi");
					txtemail_gui.Focus();
					return;
				}
				if (mat_khau == "")
				{
                    MessageBox.Show("loi" + ":" + "Nhập mật khẩu" + ":" + "loi");
					txtmatkhau.Focus();
					return;
				}
				if (chu_de == "")
				{
                    MessageBox.Show("loi" + ":" + "Nhập tiêu đề" + ":" + "loi");
					txtchude.Focus();
					return;
				}
				if (noi_dung_body == "")
				{
                    MessageBox.Show("loi" + ":" + "Nhập nội dung gửi" + ":" + "loi");
					txtnoidung.Focus();
					return;
				}

				// Group "1" joins the "ma" cell of each checked customer row, with a trailing
				// slash, so codes K1 and K2 give "K1/K2/". Any value other than "1" or "2",
				// including "0", uses the unfiltered query with only `loai`.
				if (this.dr_nhom.Value.ToString() == "1")
				{
					string dskh ="";
					foreach (UltraGridRow row in ddlkhachhang.CheckedRows)
					{
						dskh = dskh + row.Cells["ma"].Value.ToString() + "/";
					}
					object[] p = { loai, dskh };
					data = dbsql.Fdt_LKE(p, "CPN_MA_KH_EMAIL_XEM_KH"); 
				}    
				else if (this.dr_nhom.Value.ToString() == "2")
				{
					string ma_gn = giaonhan.Value.ToString();
					object[] p = { loai, ma_gn };
					data = dbsql.Fdt_LKE(p, "CPN_MA_KH_EMAIL_XEM_GN"); 
				}
			   else
					data = dbsql.Fdt_LKE(loai, "CPN_MA_KH_EMAIL_XEM"); 
				
				if (data.Rows.Count > 0)
				{
					if (email_gui.Contains("@gmail.com"))
					{
						// A new message and SMTP client are built for each row, and the attachment
						// is opened again for every message.
						for (int i = 0; i < data.Rows.Count; i++)
						{
							email = data.Rows[i]["email"].ToString();
							MailMessage mail = new MailMessage();
							mail.From = new MailAddress(email_gui);
							mail.To.Add(new MailAddress(email));
							mail.Subject = chu_de;
							mail.Body = html;
							mail.IsBodyHtml = true;
							SmtpClient smtp = new SmtpClient("smtp.gmail.com", 587);

							smtp.EnableSsl = true;
							NetworkCredential cre = new NetworkCredential(email_gui, mat_khau);
							smtp.UseDefaultCredentials = false;

							smtp.Credentials = cre;
							if (file_dinhkem != null && file_dinhkem != "")
							{
								mail.Attachments.Add(new Attachment(file_dinhkem));
							}
							// Rows with an empty email are skipped. A failed send shows its
							// exception text and the loop moves on to the next row.
							if (email != "")
							{
								try
								{
									smtp.Send(mail);
								}
								catch (Exception ex)
								{
									MessageBox.Show(ex.ToString());
								}
							}
						}
					}
					else
					{
						// gửi email qua Zoho
						for (int i = 0; i < data.Rows.Count; i++)
						{
							email = data.Rows[i]["email"].ToString();
							String from = email_gui;
							String to = email;
							String subject = chu_de;
							String body = html;

							System.Net.Mail.MailMessage message = new System.Net.Mail.MailMessage(from, to, subject, body);
							SmtpClient smtpC = new SmtpClient();
							smtpC.Host = "smtp.zoho.com";
							smtpC.Port = 587;
							smtpC.Credentials = new NetworkCredential(email_gui, mat_khau);
							smtpC.EnableSsl = true;
							message.IsBodyHtml = true;
							if (file_dinhkem != null && file_dinhkem != "")
							{
								message.Attachments.Add(new Attachment(file_dinhkem));
							}
							// In the Zoho branch, send failures are dropped without any message
							// and the loop goes on.
							try
							{
								if (email != "")
								{
									smtpC.Send(message);
								}
							}
							catch (Exception)
							{
							}
						}
					}
					// Only the subject, attachment and body are cleared, so the sender and
					// password stay filled for the next send.
					txtchude.Text = "";
					
					txtfile.Text = "";
					txtnoidung.Text = "";
                    MessageBox.Show("Gửi mail thành công!");

				}
				else
				{
                    MessageBox.Show("Không có email nào!");
				}
			}
			catch (Exception)
			{
			}
			#endregion
		}
		
		private void mail_thongbao_Load(object sender, EventArgs e)
		{
			this.dr_nhom.SelectedIndex = 0;
		}

		private void dr_nhom_ValueChanged(object sender, EventArgs e)
		{
			GET_NHOM();
		}
		
		private void GET_NHOM()
		{
			if (this.dr_nhom.Value.ToString() == "1")
			{
				// Works on a copy of the customer table, so the removals of rows and columns below
				// do not touch the source table.
				DataTable dt = se.b_dt_ma_kh.Copy();
				bang.P_BO_HANG(ref dt, "loai", "2");
				bang.P_BO_COT(ref dt, new string[] {
																"ma_dvi",
																"dchi",
																"mst",
																"so_dt",
																"cmt",
																"ma_nh",
																"tk_nh",
																"ck",
																"ma_ct",
																"hoahong",
																"ten_npt",
																"bang_cuoc",
																"mabc",
																"giaonhan",
																"loai",
																"nnhan_hcm",
																"dchi_hcm",
																"dthoai_hcm",
																"nnhan_dng",
																"dchi_dng",
																"dthoai_dng",
																"lien_he",
																"kvuc",
																"ten_e",
																"ten",
																"cong_no",
																"dchi_lh",
																"mat_khau",
																"di_dong",
																"email",
																"dien_thoai", });
				bang.P_DOI_VTRI(ref dt, "ma", "ten_tat");
				this.lblkhachhang.Text = "Khách hàng";
				this.ddlkhachhang.Visible = true;
				this.lblkhachhang.Visible = true;
				this.giaonhan.Visible = false;

				if (dt.Rows.Count > 0)
				{
					ddlkhachhang.DataSource = dt;
					ddlkhachhang.DisplayMember = "ten";
					ddlkhachhang.ValueMember = "ma";
					//thêm cột có kiểu dữ liệu là CheckBox
					UltraGridColumn checkColumn = ddlkhachhang.DisplayLayout.Bands[0].Columns.Add();
					// Setting the key is wrapped, so that if it fails the remaining column setup
					// still runs.
					try
					{
						checkColumn.Key = @"Selected";
					}
					catch
					{
					}
					checkColumn.Header.Caption = string.Empty;
					checkColumn.Header.CheckBoxVisibility = HeaderCheckBoxVisibility.Always;
					checkColumn.DataType = typeof(bool);
					checkColumn.Header.VisiblePosition = 0;

					ddlkhachhang.CheckedListSettings.CheckStateMember = "Selected";
					ddlkhachhang.CheckedListSettings.EditorValueSource = Infragistics.Win.EditorWithComboValueSource.CheckedItems;
					ddlkhachhang.CheckedListSettings.ListSeparator = " / ";
					ddlkhachhang.CheckedListSettings.ItemCheckArea = Infragistics.Win.ItemCheckArea.Item;
					// Display and value both switch to "ma", so the editor text lists the checked
					// codes joined by " / ".
					ddlkhachhang.DisplayMember = "ma";
					ddlkhachhang.ValueMember = "ma";
				}
			}
			else if (this.dr_nhom.Value.ToString() == "2" )
			{
				// Group "2" binds a copy of the combo table to the delivery-staff dropdown and
				// hides the customer list.
				DataTable dt = se.b_dt_cbo.Copy();
				bang.P_DOI_VTRI(ref dt, "ma", "ten");
				giaonhan.DataSource = dt;
				this.lblkhachhang.Text = "Giao nhận";
				this.lblkhachhang.Visible = true;
				this.giaonhan.Visible = true;
				this.ddlkhachhang.Visible = false;
			}
		}


	}
}
