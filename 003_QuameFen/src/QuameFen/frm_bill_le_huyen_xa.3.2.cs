/*
 * Event handlers for a data-entry form. Enter moves focus through a fixed chain of fields. Leaving
 * so_hieu calls Get_Data_by_sohieu, which either resets every field or fills them from the
 * CPN_BP_KL_XEM result. The province, district and ward pickers are rebound according to
 * chk_dchi_moi and the ma_nt currency, and cuoc_chinh1 recalculates the main charge only while
 * kluong is not "0". A preview image in panel1 can be panned by mouse and rotated; the drag state
 * is shared through Dragging, xPos and yPos.
 */
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace QuameFen
{
	public partial class frm_bill_le_huyen_xa : fnhap
	{
		/// <summary>
		/// Marks Enter as handled so the control does not process the key itself, then moves focus
		/// to dc_nhan. The other KeyPress handlers in this file use the same pattern, so changing
		/// one target changes the form's Enter order.
		/// </summary>
		private void drhuyenxa_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				e.Handled = true;
				dc_nhan.Focus();
			}
		}

		private void kh_nhan_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				e.Handled = true;
				ddl_noiphat.Focus();
			}
		}

		private void dc_nhan_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				e.Handled = true;
				dr_hang.Focus();
			}
		}

		private void dt_nhan_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				e.Handled = true;
				kh_nhan.Focus();
			}
		}

		private void so_hieu_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				e.Handled = true;
				ma_kh.Focus();
			}
		}

		/// <summary>
		/// Does nothing when so_hieu is empty. Otherwise it queries CPN_BP_KL_XEM with so_hieu as
		/// the only parameter and works on a copy of the first result table. No rows resets the
		/// form for a new entry; otherwise only the first row is used to fill the fields.
		/// </summary>
		private void Get_Data_by_sohieu()
		{
			string text = so_hieu.Text;
			if (text != "")
			{
				DataSet dataSet = dbsql.Fds_LKE(new object[1]
				{
				text
				}, "CPN_BP_KL_XEM");
				DataTable dataTable = dataSet.Tables[0].Copy();
				if (dataTable.Rows.Count <= 0)
				{
					// soid "0" is the same value gr_lke_ClickCell treats as no record.
					soid.Text = "0";
					kh_gui.Text = "";
					dthoai_gui.Text = "";
					kh_nhan.Text = "";
					dt_nhan.Text = "";
					sokien.Value = "1";
					kluong.Value = "0";
					dthu.Value = 0;
					dc_gui.Text = "";
					dc_nhan.Text = "";
					cuoc_chinh.Value = "0";
					vat.Value = "0";
					dai.Value = "0";
					rong.Value = "0";
					cao.Value = "0";
					kluong_qd.Value = "0";
					nd.Text = "";
					dthu.ReadOnly = false;
					trang_thai.Text = "Hoàn thành";
					// nv_gn defaults to the user of the current session returned by se.Fse_KTRA.
					se.se_nsd se_nsd = se.Fse_KTRA();
					nv_gn.Text = se_nsd.nsd;
					tong_cuoc.Value = "0";
					ppnl.Value = "0";
					cod.Value = "0";
					label17.Text = "Dịch vụ";
					// "hh" is the 12-hour hour, so 14:05 is shown as 02:05.
					string text2 = string.Format("{0:hh:mm}", DateTime.Now);
					gio_nhan.Text = text2;
					// The lists are reloaded before dr_dichvu and dr_hang get their defaults, so
					// the defaults are set on the refreshed items.
					Get_LoaiHang();
					Get_Dichvu();
					dr_dichvu.Value = "0";
					dr_hang.SelectedValue = "1";
					txtfileupload.Text = "";
					ma_nt.Value = "VND";
				}
				else
				{
					// The whole fill runs in one try with an empty catch. If any column is missing
					// or a setter throws, the fields set so far keep their new values and the rest
					// keep their old ones.
					try
					{
						string text3 = dataTable.Rows[0]["imageurl"].ToString();
						// An empty imageurl, or one shorter than 50 characters, is replaced by a
						// fixed placeholder location. The picture box is sized to panel1 minus 10
						// pixels each way only when imageurl is non-empty.
						if (text3 != "")
						{
							if (text3.Length < 50)
							{
								text3 = "http://baophat.example/assets/img/no_image.jpg";
							}
							se.se_nsd se_nsd2 = new se.se_nsd();
							if (se_nsd2.ma_dvi == "141" || se_nsd2.ma_dvi == "148")
							{
								ptbimage.ImageLocation = text3.Replace("2019", "2018");
							}
							else
							{
								ptbimage.ImageLocation = text3;
							}
							ptbimage.Width = panel1.Width - 10;
							ptbimage.Height = panel1.Height - 10;
						}
						else
						{
							ptbimage.ImageLocation = "http://baophat.example/assets/img/no_image.jpg";
						}
						ptbimage.Visible = true;
						ma_kh.Value = dataTable.Rows[0]["ma_kh"].ToString();
						so_hieu.Text = dataTable.Rows[0]["so_hieu"].ToString();
						kh_gui.Text = dataTable.Rows[0]["kh_gui"].ToString();
						dthoai_gui.Text = dataTable.Rows[0]["dt_gui"].ToString();
						bill_dtac.Text = dataTable.Rows[0]["bill_dtac"].ToString();
						ngay_adung.Text = dataTable.Rows[0]["ngay_adung"].ToString();
						// ddl_noiphat is set here and again after each rebind below, so the value
						// is matched against the list actually loaded.
						ddl_noiphat.Value = dataTable.Rows[0]["tinh"].ToString();
						kh_nhan.Text = dataTable.Rows[0]["nnhan_nhan"].ToString();
						dt_nhan.Text = dataTable.Rows[0]["dthoai_nhan"].ToString();
						string text4 = dataTable.Rows[0]["loai_bp"].ToString();
						// An empty loai_bp selects "0" in dr_hang.
						if (text4 != "")
						{
							dr_hang.SelectedValue = text4;
						}
						else
						{
							dr_hang.SelectedValue = "0";
						}
						sokien.Value = dataTable.Rows[0]["so_kien"].ToString();
						txtkgia.Value = dataTable.Rows[0]["khai_gia"].ToString();
						kluong.Value = dataTable.Rows[0]["kluong"].ToString();
						dc_gui.Text = dataTable.Rows[0]["dchi_gui"].ToString();
						dc_nhan.Text = dataTable.Rows[0]["dchi_nhan"].ToString();
						dvu.Text = dataTable.Rows[0]["dvu"].ToString();
						ma_nt.Value = dataTable.Rows[0]["ma_nt"].ToString();
						// text5 is read back from the control after the assignment. "VND" picks
						// the province lists and any other value picks the country list.
						string text5 = ma_nt.Text;
						string text6 = "0";
						// The dchi_moi column is optional. If reading it throws, text6 stays "0",
						// which takes the old-address path.
						try
						{
							text6 = dataTable.Rows[0]["dchi_moi"].ToString();
						}
						catch
						{
						}
						// For VND with dchi_moi "1", Get_Tinh_moi loads the list. For other VND
						// rows, PBP_MA_TINH_XEM is bound with ten shown and ma_tinh as the value,
						// then tinh is selected. Any other currency binds PBP_MA_NUOC_XEM and
						// selects noi_den instead.
						if (text5 == "VND")
						{
							if (text6 == "1")
							{
								chk_dchi_moi.Checked = true;
								Get_Tinh_moi();
								ddl_noiphat.Value = dataTable.Rows[0]["tinh"].ToString();
							}
							else
							{
								chk_dchi_moi.Checked = false;
								DataTable dataTable2 = dbsql.Fdt_LKE("PBP_MA_TINH_XEM");
								ddl_noiphat.DataSource = dataTable2;
								ddl_noiphat.DisplayMember = "ten";
								ddl_noiphat.ValueMember = "ma_tinh";
								ddl_noiphat.Value = dataTable.Rows[0]["tinh"].ToString();
							}
						}
						else
						{
							DataTable dataTable3 = dbsql.Fdt_LKE("PBP_MA_NUOC_XEM");
							ddl_noiphat.DataSource = dataTable3;
							ddl_noiphat.DisplayMember = "ten";
							ddl_noiphat.ValueMember = "ma";
							ddl_noiphat.Value = dataTable.Rows[0]["noi_den"].ToString();
						}
						// The new scheme hides the district picker and its label. Otherwise the
						// district list is loaded before huyen is selected. Errors here are
						// ignored so the ward step still runs.
						try
						{
							if (text6 == "1")
							{
								label5.Visible = false;
								drhuyenxa.Visible = false;
							}
							else
							{
								label5.Visible = true;
								drhuyenxa.Visible = true;
								Get_quanhuyen();
								drhuyenxa.Value = dataTable.Rows[0]["huyen"].ToString();
							}
						}
						catch
						{
						}
						// The ward list is loaded by the loader matching the scheme, and ma_xa is
						// selected from it afterwards.
						try
						{
							if (text6 == "1")
							{
								Get_xaphuong_moi();
								drxa_calralix.Value = dataTable.Rows[0]["ma_xa"].ToString();
							}
							else
							{
								Get_xaphuong();
								drxa_calralix.Value = dataTable.Rows[0]["ma_xa"].ToString();
							}
						}
						catch
						{
						}
						soid.Text = dataTable.Rows[0]["so_id"].ToString();
						dr_phongban.Value = dataTable.Rows[0]["phong"].ToString();
						drhuyenxa.Value = dataTable.Rows[0]["huyen"].ToString();
						cuoc_dvu.Value = dataTable.Rows[0]["cuoc_bs"].ToString();
						ppnl.Value = dataTable.Rows[0]["p_phi"].ToString();
						vat.Value = dataTable.Rows[0]["vat"].ToString();
						gio_nhan.Text = dataTable.Rows[0]["gio"].ToString();
						dthu.Value = chuyen.OBJ_I(dataTable.Rows[0]["dthu"].ToString());
						dai.Value = chuyen.CH_CSO(dataTable.Rows[0]["dai"].ToString(), 1);
						rong.Value = chuyen.CH_CSO(dataTable.Rows[0]["rong"].ToString(), 1);
						cao.Value = chuyen.CH_CSO(dataTable.Rows[0]["cao"].ToString(), 1);
						kluong_qd.Value = chuyen.CH_CSO(dataTable.Rows[0]["kluong_qd"].ToString(), 1);
						nd.Text = dataTable.Rows[0]["nd"].ToString();
						nv_gn.Text = dataTable.Rows[0]["nv_gn"].ToString();
						cod.Value = chuyen.OBJ_I(dataTable.Rows[0]["dvu_db"].ToString());
						tong_cuoc.Value = chuyen.CH_CSO(dataTable.Rows[0]["tien_tt"].ToString(), 1);
						cuoc_chinh.Value = chuyen.CH_CSO(dataTable.Rows[0]["cuoc_chinh"].ToString(), 1);
						// ma_tke "3" gives one status label; any other value gives the other.
						if (dataTable.Rows[0]["ma_tke"].ToString() == "3")
						{
							trang_thai.Text = "Treo";
						}
						else
						{
							trang_thai.Text = "Hoàn thành";
						}
						// p_t values T, P and C map to pthuc indexes 0, 1 and 2. Any other value
						// leaves pthuc as it was.
						if (dataTable.Rows[0]["p_t"].ToString() == "T")
						{
							pthuc.SelectedIndex = 0;
						}
						else if (dataTable.Rows[0]["p_t"].ToString() == "P")
						{
							pthuc.SelectedIndex = 1;
						}
						else if (dataTable.Rows[0]["p_t"].ToString() == "C")
						{
							pthuc.SelectedIndex = 2;
						}
					}
					catch
					{
					}
				}
			}
		}

		private void dr_hang_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				e.Handled = true;
				dvu.Focus();
			}
		}

		private void dr_dichvu_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				e.Handled = true;
				gio_nhan.Focus();
			}
		}

		private void gio_nhan_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				e.Handled = true;
				kluong.Focus();
			}
		}

		private void kluong_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				e.Handled = true;
				sokien.Focus();
			}
		}

		private void sokien_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				e.Handled = true;
				cod.Focus();
			}
		}

		private void nv_gn_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				e.Handled = true;
				dai.Focus();
			}
		}

		private void dai_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				e.Handled = true;
				rong.Focus();
			}
		}

		private void rong_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				e.Handled = true;
				cao.Focus();
			}
		}

		private void cao_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				e.Handled = true;
				kluong_qd.Focus();
			}
		}

		private void kluong_qd_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				e.Handled = true;
				nd.Focus();
			}
		}

		private void dvu_db_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				e.Handled = true;
				txtkgia.Focus();
			}
		}

		private void nd_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				e.Handled = true;
				pthuc.Focus();
			}
		}

		private void pthuc_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				e.Handled = true;
				btn_luu.Focus();
			}
		}

		/// <summary>
		/// The chosen file is shown at once as a Bitmap, and its path is kept in txtfileupload. The
		/// lookup clears txtfileupload when no record is found.
		/// </summary>
		private void btnchonanh_Click(object sender, EventArgs e)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.Filter = "Image Files (*.jpg;*.jpeg;*.gif;)|*.jpg;*.jpeg;*.gif";
			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				ptbimage.Image = new Bitmap(openFileDialog.FileName);
				txtfileupload.Text = openFileDialog.FileName;
			}
		}

		/// <summary>
		/// The lookup runs when focus leaves so_hieu. so_hieu_KeyPress only moves focus to ma_kh,
		/// which raises this Leave.
		/// </summary>
		private void so_hieu_Leave(object sender, EventArgs e)
		{
			Get_Data_by_sohieu();
		}

		/// <summary>
		/// get_dtac runs before Get_Data, then focus moves to ma_dtac.
		/// </summary>
		private void ngay_adung_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				get_dtac();
				Get_Data();
				ma_dtac.Focus();
			}
		}

		private void ma_dtac_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				Get_Data();
				Get_Data();
				ma_kh.Focus();
			}
		}

		private void ma_dtac_Leave(object sender, EventArgs e)
		{
			Get_Data();
		}

		/// <summary>
		/// Gets the bound table and the current row index through grid2. An so_id of "0" or empty
		/// is skipped; any other value is passed to CHUYEN_HANG. Any exception is swallowed.
		/// </summary>
		private void gr_lke_ClickCell(object sender, ClickCellEventArgs e)
		{
			try
			{
				string text = "";
				DataTable dataTable = grid2.Fdt_GRID_BANG(gr_lke);
				int index = grid2.Fi_TIM_ROW(gr_lke);
				text = dataTable.Rows[index]["so_id"].ToString();
				if (text != "0" && text != "")
				{
					CHUYEN_HANG(text);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Get_Data runs on every key press, KeyDown, Leave and value change of ma_dtac.
		/// </summary>
		private void ma_dtac_KeyPress(object sender, KeyPressEventArgs e)
		{
			Get_Data();
		}

		private void ma_dtac_ValueChanged(object sender, EventArgs e)
		{
			Get_Data();
		}

		/// <summary>
		/// The charge is looked up by dvu's text, not by dr_dichvu's own value.
		/// </summary>
		private void dr_dichvu_ValueChanged(object sender, EventArgs e)
		{
			string text = dvu.Text;
			Get_cuoc_dvu(text);
		}

		private void label38_Click(object sender, EventArgs e)
		{
		}

		private void label11_Click(object sender, EventArgs e)
		{
		}

		private void label7_Click(object sender, EventArgs e)
		{
		}

		private void dvu_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				string text = dvu.Text;
				Get_cuoc_dvu(text);
				kluong.Focus();
			}
		}

		private void dt_nhan_Leave(object sender, EventArgs e)
		{
			try
			{
				if (dt_nhan.Text.ToString() != "")
				{
					Get_thongtin_kh();
				}
			}
			catch
			{
			}
		}

		private void dvu_Leave(object sender, EventArgs e)
		{
			string text = dvu.Text;
			Get_cuoc_dvu(text);
		}

		private void dvu_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				e.Handled = true;
				kluong.Focus();
			}
		}

		/// <summary>
		/// A left press starts a drag and records the grab point in the picture box's own
		/// coordinates. A right press does nothing.
		/// </summary>
		private void ptbimage_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				if (e.Button == MouseButtons.Left)
				{
					Dragging = true;
					xPos = e.X;
					yPos = e.Y;
				}
			}
			else if (e.Button == MouseButtons.Right)
			{
			}
		}

		private void ptbimage_MouseHover(object sender, EventArgs e)
		{
			ptbimage.Focus();
		}

		private void ptbimage_Click(object sender, EventArgs e)
		{
			ptbimage.Focus();
		}

		/// <summary>
		/// Pans the picture box inside panel1. num and num2 are the lowest offsets allowed (panel
		/// size minus image size). The new position is the pointer in parent coordinates minus the
		/// grab point, clamped to between that minimum and 0. For example, an image 800 wide in a
		/// panel 500 wide gives num = -300, so Left stays within -300..0.
		/// </summary>
		private void ptbimage_MouseMove(object sender, MouseEventArgs e)
		{
			Control control = sender as Control;
			if (Dragging && control != null)
			{
				int num = (ptbimage.Size.Width * -1) + panel1.Size.Width;
				int num2 = (ptbimage.Size.Height * -1) + panel1.Size.Height;
				int num3 = e.X + control.Left - xPos;
				int num4 = e.Y + control.Top - yPos;
				if (num4 > 0)
				{
					num4 = 0;
				}
				if (num3 > 0)
				{
					num3 = 0;
				}
				if (num3 < num)
				{
					num3 = num;
				}
				if (num4 < num2)
				{
					num4 = num2;
				}
				control.Top = num4;
				control.Left = num3;
			}
		}

		/// <summary>
		/// Releasing any button ends the drag.
		/// </summary>
		private void ptbimage_MouseUp(object sender, MouseEventArgs e)
		{
			Dragging = false;
		}

		private void dr_trangthai_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				get_dtac();
				Get_Data();
				ngay_adung.Focus();
			}
		}

		private void dr_trangthai_Leave(object sender, EventArgs e)
		{
			get_dtac();
			Get_Data();
		}

		/// <summary>
		/// RotateFlip changes the image in place. Reassigning it makes the box show the turned
		/// image: nut1 turns 270 degrees clockwise, nut2 90 degrees clockwise.
		/// </summary>
		private void nut1_Click(object sender, EventArgs e)
		{
			Image image = ptbimage.Image;
			image.RotateFlip(RotateFlipType.Rotate270FlipNone);
			ptbimage.Image = image;
		}

		private void nut2_Click(object sender, EventArgs e)
		{
			Image image = ptbimage.Image;
			image.RotateFlip(RotateFlipType.Rotate90FlipNone);
			ptbimage.Image = image;
		}

		/// <summary>
		/// Draws a 4-pixel dotted border in ControlDark on all four edges. The right and bottom
		/// lines use Width-1 and Height-1 so they lie inside the panel.
		/// </summary>
		private void panel1_Paint(object sender, PaintEventArgs e)
		{
			Panel panel = (Panel)sender;
			float width = 4f;
			Pen pen = new Pen(SystemColors.ControlDark, width);
			pen.DashStyle = global::System.Drawing.Drawing2D.DashStyle.Dot;
			e.Graphics.DrawLine(pen, 0, 0, 0, panel.Height);
			e.Graphics.DrawLine(pen, 0, 0, panel.Width, 0);
			e.Graphics.DrawLine(pen, panel.Width - 1, panel.Height - 1, 0, panel.Height - 1);
			e.Graphics.DrawLine(pen, panel.Width - 1, panel.Height - 1, panel.Width - 1, 0);
		}

		/// <summary>
		/// Changing the currency reloads the destination list through Get_Tinh.
		/// </summary>
		private void ma_nt_ValueChanged(object sender, EventArgs e)
		{
			Get_Tinh();
		}

		/// <summary>
		/// When the session's ma_dvi is "130", Enter on dc_nhan jumps straight to btn_luu;
		/// otherwise it continues at dr_hang. The KeyPress version below does the same.
		/// </summary>
		private void dc_nhan_KeyDown_1(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				se.se_nsd se_nsd = se.Fse_KTRA();
				if (se_nsd.ma_dvi == "130")
				{
					btn_luu.Focus();
				}
				else
				{
					dr_hang.Focus();
				}
			}
		}

		private void dc_nhan_KeyPress_1(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				e.Handled = true;
				se.se_nsd se_nsd = se.Fse_KTRA();
				if (se_nsd.ma_dvi == "130")
				{
					btn_luu.Focus();
				}
				else
				{
					dr_hang.Focus();
				}
			}
		}

		/// <summary>
		/// Reloads the wards for the chosen district. The main charge is recalculated only when
		/// kluong is not "0".
		/// </summary>
		private void drhuyenxa_Leave(object sender, EventArgs e)
		{
			Get_xaphuong();
			if (kluong.Value.ToString() != "0")
			{
				cuoc_chinh1();
			}
		}

		/// <summary>
		/// The address scheme decides which lists are reloaded after the destination changes;
		/// pricing then follows the same kluong rule.
		/// </summary>
		private void ddl_noiphat_Leave(object sender, EventArgs e)
		{
			if (chk_dchi_moi.Checked)
			{
				Get_xaphuong_moi();
			}
			else
			{
				Get_quanhuyen();
				Get_xaphuong();
			}
			if (kluong.Value.ToString() != "0")
			{
				cuoc_chinh1();
			}
		}

		private void drxa_calralix_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				dc_nhan.Focus();
			}
		}

		private void drxa_calralix_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				e.Handled = true;
				dc_nhan.Focus();
			}
		}

		private void txtkgia_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				dai.Focus();
			}
		}

		private void txtkgia_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				e.Handled = true;
				dai.Focus();
			}
		}

		/// <summary>
		/// A cod other than "0" is prefixed to nd. For example, cod 50000 and nd "abc" give "Thu
		/// :50000; abc".
		/// </summary>
		private void cod_Leave(object sender, EventArgs e)
		{
			if (cod.Value.ToString() != "0")
			{
				string text = nd.Text;
				nd.Text = "Thu :" + cod.Value?.ToString() + "; " + text;
			}
		}

		/// <summary>
		/// A declared value other than "0" prices the service code "KG" through Get_cuoc_dvu.
		/// </summary>
		private void txtkgia_Leave(object sender, EventArgs e)
		{
			if (txtkgia.Value.ToString() != "0")
			{
				string text = "KG";
				Get_cuoc_dvu(text);
			}
		}

		/// <summary>
		/// Switches the address scheme. Checked hides the district picker and loads the province
		/// and ward lists from the _moi loaders. Unchecked shows the picker and reloads the
		/// province, district and ward lists.
		/// </summary>
		private void chk_dchi_moi_CheckedChanged(object sender, EventArgs e)
		{
			if (chk_dchi_moi.Checked)
			{
				drhuyenxa.Visible = false;
				label5.Visible = false;
				Get_Tinh_moi();
				Get_xaphuong_moi();
			}
			else
			{
				drhuyenxa.Visible = true;
				label5.Visible = true;
				Get_Tinh();
				Get_Huyenxa();
				Get_quanhuyen();
				Get_xaphuong();
			}
		}

		/// <summary>
		/// Recalculates the main charge when the option changes, only if kluong is not "0".
		/// </summary>
		private void ultraCheckEditor1_CheckedChanged(object sender, EventArgs e)
		{
			if (kluong.Value.ToString() != "0")
			{
				cuoc_chinh1();
			}
		}

		/// <summary>
		/// Disposes the designer's components, when there are any, before the base form is
		/// disposed.
		/// </summary>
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
