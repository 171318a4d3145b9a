/*
 * Handles the dispatch form's event handlers for loading bills into the gr_lke grid, choosing a
 * partner and route type, and printing receipts. Bills come in three ways: by bill number
 * (btn_luu_Click), by statement code (txtma_bke_KeyDown, which calls BILL_CT_MA_BKE), or by
 * reading numbers from an Excel sheet and passing each one through BILL_CT. The handlers share
 * form-level state: b_loi_excel stops the Excel loop, b_so_hieu_enter records whether Enter was
 * pressed, b_bstt and b_enter gate later steps, and b_act_dong with b_ma_kh_spx track
 * customer-code edits. The partner list ma_dtac is rebuilt from a copy of b_dt_bcuoc whenever the
 * route type changes, and choosing a partner sets the VAT checkbox.
 */
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using static Cthuvien.lenh;

namespace transporter.Forms.KT
{
	public partial class dieu_phoi : fnhap
	{
		/// <summary>
		/// Chooses which columns can be edited for certain unit codes. A row whose so_id is "0"
		/// opens tinh, kluong and cod for editing. For units other than 141, 142 and 148, any other
		/// row disables tinh and kluong. For those three units, such rows leave the columns as they
		/// were.
		/// </summary>
		private void gr_lke_BeforeCellActivate(object sender, CancelableCellEventArgs e)
		{
			se.se_nsd dr = se.Fse_KTRA();
			int num = grid2.Fi_TIM_ROW(gr_lke);
			if (dr.ma_dvi == "530" | dr.ma_dvi == "531" | dr.ma_dvi == "532" | dr.ma_dvi == "350" | dr.ma_dvi == "351" | dr.ma_dvi == "360" | dr.ma_dvi == "141" | dr.ma_dvi == "142" | dr.ma_dvi == "148")
			{
				if (this.gr_lke.Rows[num].Cells["so_id"].Text == "0" & (dr.ma_dvi == "530" | dr.ma_dvi == "531" | dr.ma_dvi == "532" | dr.ma_dvi == "350" | dr.ma_dvi == "351" | dr.ma_dvi == "360" | dr.ma_dvi == "141" | dr.ma_dvi == "142" | dr.ma_dvi == "148"))
				{
					this.gr_lke.DisplayLayout.Bands[0].Columns["tinh"].CellActivation = Activation.AllowEdit;
					this.gr_lke.DisplayLayout.Bands[0].Columns["kluong"].CellActivation = Activation.AllowEdit;
					this.gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.AllowEdit;
				}
				else if (!(dr.ma_dvi == "141" | dr.ma_dvi == "142") & dr.ma_dvi != "148")
				{
					this.gr_lke.DisplayLayout.Bands[0].Columns["tinh"].CellActivation = Activation.Disabled;
					this.gr_lke.DisplayLayout.Bands[0].Columns["kluong"].CellActivation = Activation.Disabled;
				}
			}
		}

		/// <summary>
		/// A partner must be chosen first. Cancelling the file dialog leaves fileName empty and
		/// ends the handler before any database work.
		/// </summary>
		private void btn_nh_excel_Click(object sender, EventArgs e)
		{
			if (ma_dtac.Value == null)
			{
				MessageBox.Show("loi:Chọn đối tác:loi");
				return;
			}
			se.se_nsd dr = se.Fse_KTRA();
			string fileName = string.Empty;
			// b_dt_excel is shared with the row loop below, so it is cleared of both columns and
			// rows before each import.
			b_dt_excel.Columns.Clear();
			b_dt_excel.Rows.Clear();
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx";
			openFileDialog.Title = "Select a Excel file";
			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				fileName = openFileDialog.FileName;
			}
			if (fileName == string.Empty)
			{
				return;
			}
			try
			{
				System.Data.OleDb.OleDbConnection oleDbConnection = new System.Data.OleDb.OleDbConnection();
				// Any name containing "xlsx" goes to the ACE provider. Everything else uses the
				// older Jet provider. IMEX=1 in both connection strings makes columns with mixed
				// types read as text.
				if (fileName.Contains("xlsx"))
				{
					oleDbConnection.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + fileName + ";Extended Properties=\"Excel 12.0;IMEX=1\";";
				}
				else
				{
					oleDbConnection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + fileName + ";Extended Properties=\"Excel 8.0;IMEX=1\";";
				}
				new System.Data.OleDb.OleDbDataAdapter("select * from  [Sheet1$]", oleDbConnection).Fill(b_dt_excel);
				try
				{
					// Only some sheets have a so_bill column, so the rename is tried and a failure
					// is ignored. Either way, SO_HIEU is the column read below.
					bang.P_DOI_TENCOL(ref b_dt_excel, "so_bill", "SO_HIEU");
				}
				catch
				{
				}
				bang.P_DON(ref b_dt_excel, "SO_HIEU");
				// Each number is placed in so_hieu and processed by BILL_CT. The loop stops at the
				// first row for which b_loi_excel comes back as "1". b_so_hieu_enter is set to "1"
				// after each processed row.
				for (int i = 0; i < b_dt_excel.Rows.Count; i++)
				{
					b_loi_excel = "0";
					so_hieu.Text = b_dt_excel.Rows[i]["so_hieu"].ToString();
					BILL_CT();
					if (b_loi_excel == "1")
					{
						break;
					}
					so_hieu.Text = "";
					b_so_hieu_enter = "1";
				}
				// The grid is cleared only when a row stopped the import. A run with no stop
				// leaves the loaded rows in place.
				if (!(b_loi_excel == "1"))
				{
					return;
				}
				b_loi_excel = "0";
				ultraDataSource1.Rows.Clear();
				gr_lke.DataSource = ultraDataSource1;
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// When focus leaves the partner box, the code normalises it to upper case. If the first
		/// value from CPN_BANG_CUOC_HOI is "K", VAT is turned off; otherwise it is on. Any failure
		/// is ignored.
		/// </summary>
		private void ma_dtac_Leave(object sender, EventArgs e)
		{
			try
			{
				ma_dtac.Value = ma_dtac.SelectedRow.Cells["ma"].Text.ToUpper();
				DataTable dataTable = dbsql.Fdt_LKE(new string[1] { ma_dtac.SelectedRow.Cells["ma"].Text.ToUpper() }, "CPN_BANG_CUOC_HOI");
				string a = dataTable.Rows[0][0].ToString();
				if (a == "K")
				{
					chk_vat.Checked = false;
				}
				else
				{
					chk_vat.Checked = true;
				}
				// A document name is generated only when ten_ctu is empty. The suffix comes from
				// "tong": empty or "0" gives "01", and any other value gets a leading "0". For
				// example, partner ABC with tong "5" becomes ABC-<today as yyMMdd>-05.
				if (ten_ctu.Text.Trim() == "")
				{
					se.se_nsd dr = se.Fse_KTRA();
					string text = dataTable.Rows[0]["tong"].ToString();
					text = ((!(text == "") && !(text == "0")) ? ("0" + text) : "01");
					ten_ctu.Text = ma_dtac.SelectedRow.Cells["ma"].Text.ToUpper() + "-" + DateTime.Now.ToString("yyMMdd") + "-" + text + "";
				}
			}
			catch (Exception)
			{
			}
		}

		private void so_hieu_TextChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Lines up the kluong_phat checkbox with the kluong column of the first row. With no rows,
		/// the lookup throws and the position stays the same.
		/// </summary>
		private void gr_lke_InitializeLayout(object sender, InitializeLayoutEventArgs e)
		{
			try
			{
				Rectangle rect = this.gr_lke.Rows[0].Cells["kluong"].GetUIElement().Rect;
				this.kluong_phat.Left = rect.Left;
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Each column checkbox handler passes its checkbox and the grid to chon_cot.
		/// </summary>
		private void kluong_phat_CheckedChanged(object sender, EventArgs e)
		{
			this.chon_cot(this.kluong_phat, this.gr_lke);
		}

		private void tinh_CheckedChanged(object sender, EventArgs e)
		{
			this.chon_cot(this.tinh, this.gr_lke);
		}

		/// <summary>
		/// Resets the state for a new entry. b_bstt goes back to "K", the column checkboxes are
		/// unchecked, and the document name is cleared.
		/// </summary>
		private void CT_MOI()
		{
			this.b_bstt = "K";
			this.kluong_phat.Checked = false;
			this.huyen.Checked = false;
			this.cod.Checked = false;
			this.ghi_chu.Checked = false;
			this.tinh.Checked = false;
			this.loai_bp_phat.Checked = false;
			this.bill_dtac.Checked = false;
			this.dchi.Checked = false;
			this.ten_ctu.Text = "";
		}

		private void CT_XEM()
		{
		}

		private void huyen_CheckedChanged(object sender, EventArgs e)
		{
			this.chon_cot(this.huyen, this.gr_lke);
		}

		private void cod_CheckedChanged(object sender, EventArgs e)
		{
			this.chon_cot(this.cod, this.gr_lke);
		}

		private void ghi_chu_CheckedChanged(object sender, EventArgs e)
		{
			this.chon_cot(this.ghi_chu, this.gr_lke);
		}

		private void cuoc_phat_CheckedChanged(object sender, EventArgs e)
		{
			this.chon_cot(this.cuoc_phat, this.gr_lke);
		}

		private void dv_bs_CheckedChanged(object sender, EventArgs e)
		{
			this.chon_cot(this.dv_bs, this.gr_lke);
		}

		private void cuoc_bs_CheckedChanged(object sender, EventArgs e)
		{
			this.chon_cot(this.cuoc_bs, this.gr_lke);
		}

		private void loai_bp_phat_CheckedChanged(object sender, EventArgs e)
		{
			this.chon_cot(this.loai_bp_phat, this.gr_lke);
		}

		private void label1_Click(object sender, EventArgs e)
		{
		}

		private void bill_dtac_CheckedChanged(object sender, EventArgs e)
		{
			this.chon_cot(this.bill_dtac, this.gr_lke);
		}

		private void dchi_CheckedChanged(object sender, EventArgs e)
		{
			this.chon_cot(this.dchi, this.gr_lke);
		}

		private void ma_kh_CheckedChanged(object sender, EventArgs e)
		{
			this.chon_cot(this.ma_kh, this.gr_lke);
		}

		private void tong_CheckedChanged(object sender, EventArgs e)
		{
			this.chon_cot(this.tong, this.gr_lke);
		}

		private void ultraLabel8_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Loads the address list into dr_dchi_ct only after the grid has been clicked (b_enter)
		/// and only when the active column is dchi. The list comes from the row's ma_kh.
		/// </summary>
		private void gr_lke_AfterCellActivate(object sender, EventArgs e)
		{
			se.se_nsd a = se.Fse_KTRA();
			string key = this.gr_lke.ActiveCell.Column.Key;
			string objkey = this.gr_lke.ActiveCell.Row.Cells["ma_kh"].Value.ToString();
			if (!this.b_enter)
			{
				return;
			}
			string text = key;
			if (!(text == "dchi"))
			{
				return;
			}
			try
			{
				new DataTable();
				DataTable dataTable = Cthuvien.dbsql.Fdt_LKE(objkey, "CPN_DCHI_KH_LKE");
				this.dr_dchi_ct.DataSource = dataTable;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		private void gr_lke_Click(object sender, EventArgs e)
		{
			this.b_enter = true;
		}

		private void ten_huyen_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Does the same VAT lookup as ma_dtac_Leave but does not build a document name. A failure
		/// shows an error and puts focus back on the partner box.
		/// </summary>
		private void ma_dtac_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				ma_dtac.Value = ma_dtac.SelectedRow.Cells["ma"].Text.ToUpper();
				DataTable dataTable = dbsql.Fdt_LKE(new string[1] { ma_dtac.SelectedRow.Cells["ma"].Text.ToUpper() }, "CPN_BANG_CUOC_HOI");
				string text = dataTable.Rows[0][0].ToString();
				if (text == "K")
				{
					chk_vat.Checked = false;
				}
				else
				{
					chk_vat.Checked = true;
				}
			}
			catch (Exception)
			{
				MessageBox.Show("loi:Mã đối tác:loi");
				ma_dtac.Focus();
			}
		}

		private void ultraButton1_Click_1(object sender, EventArgs e)
		{
			P_IN("I");
		}

		/// <summary>
		/// Trims a customer code shown as "code--text" down to the code when the cell loses focus.
		/// For example, "KH01--Name" becomes "KH01", which is also kept in b_ma_kh_spx. The
		/// row-deactivate handler below applies the same rule.
		/// </summary>
		private void gr_lke_BeforeCellDeactivate(object sender, CancelEventArgs e)
		{
			string text = this.gr_lke.ActiveRow.Cells["ma_kh"].Text;
			if (!(text.IndexOf("--") == -1))
			{
				text = text.Substring(0, text.IndexOf("--"));
				this.gr_lke.ActiveRow.Cells["ma_kh"].Value = text;
				this.b_ma_kh_spx = text;
			}
		}

		private void gr_lke_BeforeRowDeactivate(object sender, CancelEventArgs e)
		{
			string text = this.gr_lke.ActiveRow.Cells["ma_kh"].Text;
			if (!(text.IndexOf("--") == -1))
			{
				text = text.Substring(0, text.IndexOf("--"));
				this.gr_lke.ActiveRow.Cells["ma_kh"].Value = text;
				this.b_ma_kh_spx = text;
			}
		}

		/// <summary>
		/// For units 850 and 851, when b_act_dong points at a row, the ma_kh value is written back
		/// to itself. After that, the row marker is reset to -1 and b_ma_kh_spx is cleared.
		/// </summary>
		private void gr_lke_Leave(object sender, EventArgs e)
		{
			se.se_nsd a = se.Fse_KTRA();
			if ((a.ma_dvi == "850" || a.ma_dvi == "851") && this.b_act_dong > -1)
			{
				string text = this.gr_lke.Rows[this.b_act_dong].Cells["ma_kh"].Value.ToString();
				this.gr_lke.Rows[this.b_act_dong].Cells["ma_kh"].Value = text;
				this.b_act_dong = -1;
				this.b_ma_kh_spx = "";
			}
		}

		/// <summary>
		/// Rebuilds the partner dropdown from a copy of b_dt_bcuoc, so the source table is left
		/// unchanged. Route-type index 1, 2 or 3 calls bang.P_BO_HANG with the two other loai
		/// values. Index 0, or a failed read, keeps the whole copy.
		/// </summary>
		private void P_TUYEN_PHAT()
		{
			int num = 0;
			try
			{
				num = this.loai_tp.SelectedIndex;
			}
			catch
			{
			}
			DataTable dataTable = this.b_dt_bcuoc.Copy();
			if (num == 1)
			{
				bang.P_BO_HANG(ref dataTable, "loai", "1");
				bang.P_BO_HANG(ref dataTable, "loai", "2");
			}
			if (num == 2)
			{
				bang.P_BO_HANG(ref dataTable, "loai", "0");
				bang.P_BO_HANG(ref dataTable, "loai", "2");
			}
			if (num == 3)
			{
				bang.P_BO_HANG(ref dataTable, "loai", "0");
				bang.P_BO_HANG(ref dataTable, "loai", "1");
			}
			try
			{
				// The loai column is only needed for the filtering above. It is removed before
				// binding, and an error is ignored if it is missing.
				dataTable.Columns.Remove("loai");
			}
			catch
			{
			}
			this.ma_dtac.DataSource = dataTable;
			this.ma_dtac.DisplayMember = "ten";
			this.ma_dtac.ValueMember = "ma";
		}

		/// <summary>
		/// Changing the route type refreshes the partner list first and then calls P_LKE_XN.
		/// </summary>
		private void loai_tp_ValueChanged(object sender, EventArgs e)
		{
			this.P_TUYEN_PHAT();
			this.P_LKE_XN();
		}

		/// <summary>
		/// Searches bills by date, bill number, destination province and type. If a province or
		/// type has no value, an empty string is sent instead. A failed query leaves the empty
		/// table, which clears the grid and the total label.
		/// </summary>
		private void btn_luu_Click(object sender, EventArgs e)
		{
			this.chkall.Checked = false;
			DataTable dataTable = new DataTable();
			string text = this.so_hieu.Text;
			string text2 = "";
			try
			{
				text2 = this.tinh_phat.Value.ToString();
			}
			catch
			{
			}
			string text3 = "";
			try
			{
				text3 = this.loai_bp.Value.ToString();
			}
			catch
			{
			}
			object[] obj = new object[4]
			{
		chuyen.CNG_CSO(this.ngay_ht.Text),
		text,
		text2,
		text3
			};
			try
			{
				dataTable = dbsql.Fdt_LKE(obj, "CPN_BILL_DI_CUOC_CT_DP_TIM_1");
			}
			catch (Exception)
			{
			}
			if (dataTable.Rows.Count > 0)
			{
				bang.bang_ultra(ref this.ultraDataSource1, dataTable);
				this.gr_lke.DataSource = this.ultraDataSource1;
				this.gr_lke.Visible = true;
			}
			else
			{
				this.lbltong.Text = "";
				this.ultraDataSource1.Rows.Clear();
				this.gr_lke.DataSource = this.ultraDataSource1;
			}
		}

		/// <summary>
		/// Only Enter runs the lookup. Every other key sets b_so_hieu_enter back to "0".
		/// </summary>
		private void txtma_bke_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				if (this.txtma_bke.Text.Trim() != "")
				{
					this.BILL_CT_MA_BKE();
					// Checking bill_dtac forces b_bstt to "C". While b_bstt is "K", focus returns
					// to the code box. Otherwise the first row is activated and editing starts in
					// the column returned by P_COT_SUA, if there is one.
					if (this.bill_dtac.Checked)
					{
						this.b_bstt = "C";
					}
					if (this.b_bstt == "K")
					{
						this.txtma_bke.Focus();
						this.b_so_hieu_enter = "1";
						return;
					}
					this.b_so_hieu_enter = "1";
					if (this.gr_lke.Rows.Count > 0)
					{
						this.gr_lke.Rows[0].Activate();
					}
					string text = this.P_COT_SUA();
					if (text != "")
					{
						this.gr_lke.ActiveRow.Cells[text].Activate();
						this.gr_lke.PerformAction(UltraGridAction.EnterEditMode);
						return;
					}
					this.txtma_bke.Focus();
				}
				else
				{
					MessageBox.Show("loi:Chon tuyen phat truoc khi nhap bill:loi");
					this.b_so_hieu_enter = "1";
					this.txtma_bke.Focus();
				}
			}
			else
			{
				this.b_so_hieu_enter = "0";
			}
		}

		/// <summary>
		/// Loads the bills of a dispatched statement. CPN_SO_HIEU_CTU_MA_BKE_DPHOI finds the
		/// statement's document id. With that id and the date, CPN_BILL_DI_CUOC_CT_DP_KVIET_1
		/// returns a header table (Tables[0]) and a detail table (Tables[1]). Nothing is loaded
		/// while chk_lactuyen is checked.
		/// </summary>
		private void BILL_CT_MA_BKE()
		{
			se.se_nsd dr = se.Fse_KTRA();
			string text = this.txtma_bke.Text.ToUpper();
			int num = chuyen.CNG_SO(this.ngay_ht.Text);
			DataTable dataTable = new DataTable();
			DataSet dataSet = new DataSet();
			DataTable dataTable2 = new DataTable();
			object[] obj = new object[1] { text };
			DataTable dataTable3 = Cthuvien.dbsql.Fdt_LKE(obj, "CPN_SO_HIEU_CTU_MA_BKE_DPHOI");
			try
			{
				string text2 = this.gr_lke.ActiveRow.Cells["tinh"].Text;
				// When the active row's tinh value is two characters long, the charge columns are
				// given two decimal places.
				if (text2.Length == 2)
				{
					string text3 = "###.###.###";
					text3 += ".##";
					this.gr_lke.DisplayLayout.Bands[0].Columns["cuoc_phat"].Format = text3;
					this.gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = text3;
				}
			}
			catch
			{
			}
			if (dataTable3.Rows.Count > 0)
			{
				string text4 = dataTable3.Rows[0]["so_id_ctu"].ToString();
				object[] objkey = new object[2]
				{
			text4,
			chuyen.CNG_CSO(ngay_ht.Text)
				};
				if (!chk_lactuyen.Checked)
				{
					try
					{
						dataSet = dbsql.Fds_LKE(objkey, "CPN_BILL_DI_CUOC_CT_DP_KVIET_1");
						dataTable2 = dataSet.Tables[0];
						dataTable = dataSet.Tables[1];
					}
					catch (Exception)
					{
					}
					if (dataTable.Rows.Count > 0)
					{
						for (int i = 0; i < dataTable.Rows.Count; i++)
						{
							// For any row with a non-zero COD amount, cuoc_bs is recalculated by
							// P_HOI_CUOC_COD from that amount, the tinh value and the district
							// (huyen).
							if (dataTable.Rows[i]["cod"].ToString().Trim() != "" & dataTable.Rows[i]["cod"].ToString().Trim() != "0")
							{
								int num2 = int.Parse(dataTable.Rows[i]["cod"].ToString().Trim());
								string text5 = dataTable.Rows[i]["tinh"].ToString().Trim();
								string quan_nhan = dataTable.Rows[i]["huyen"].ToString().Trim();
								int num3 = P_HOI_CUOC_COD(num2, text5, quan_nhan);
								dataTable.Rows[i]["cuoc_bs"] = num3.ToString();
							}
							// When VAT is on and a row has no VAT yet ("0.0000"), 10% of tong is
							// added. For VND, the VAT is rounded: tong 100000 gives vat 10000 and
							// tong 110000. Other currencies keep the unrounded values.
							if (chk_vat.Checked && dataTable.Rows[i]["vat"].ToString().Trim() == "0.0000")
							{
								if (dataTable.Rows[i]["ma_nt"].ToString() == "VND")
								{
									dataTable.Rows[i]["vat"] = Math.Round(double.Parse(dataTable.Rows[i]["tong"].ToString()) * 0.1);
									dataTable.Rows[i]["tong"] = Math.Round(double.Parse(dataTable.Rows[i]["tong"].ToString())) + double.Parse(dataTable.Rows[i]["vat"].ToString());
								}
								else
								{
									dataTable.Rows[i]["vat"] = double.Parse(dataTable.Rows[i]["tong"].ToString()) * 0.1;
									dataTable.Rows[i]["tong"] = double.Parse(dataTable.Rows[i]["tong"].ToString()) + double.Parse(dataTable.Rows[i]["vat"].ToString());
								}
							}
						}
						string text6 = "###.###.###";
						text6 += ".##";
						// Partner, document name and grid contents are taken from the header only
						// when it has a row. A statement with details but no header changes
						// nothing on screen.
						if (dataTable2.Rows.Count > 0)
						{
							this.ma_dtac.Value = dataTable2.Rows[0]["ma_dtac"].ToString();
							this.ten_ctu.Text = dataTable2.Rows[0]["ten_ctu"].ToString();
							this.gr_lke.DisplayLayout.Bands[0].Columns["cuoc_phat"].Format = text6;
							this.gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = text6;
							this.gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = text6;
							Cthuvien.bang.bang_ultra_all(ref this.ultraDataSource1, dataTable, 0);
							this.gr_lke.DataSource = this.ultraDataSource1;
						}
						return;
					}
					// An empty detail table sets b_loi_excel to "1". The code then looks up where
					// the statement was already processed. Its nhom value is mapped onto the
					// route-type box ("1" to "0", "2" to "1", "3" to "2", anything else to 3), the
					// partner list is refreshed, and the existing document is reported.
					this.b_loi_excel = "1";
					try
					{
						dataTable = Cthuvien.dbsql.Fdt_LKE(objkey, "CPN_BILL_DI_TIM_MA_BKE");
						string text7 = dataTable.Rows[0]["ten_ctu"].ToString();
						string text8 = Cthuvien.chuyen.CSO_CNG(dataTable.Rows[0]["ngay_ht"].ToString());
						try
						{
							string value = dataTable.Rows[0]["nhom"].ToString();
							this.loai_tp.Value = (!(value == "1")) ? ((!(value == "2")) ? ((!(value == "3")) ? (object)3 : "2") : "1") : "0";
							this.P_TUYEN_PHAT();
							this.P_LKE_XN();
						}
						catch
						{
						}
						string text9 = dataTable.Rows[0]["ma_dtac"].ToString();
						MessageBox.Show("Loi: Bill " + text + " đã khai thác: Ctừ-" + text7 + " Ngày-" + text8 + " đi-" + text9 + "");
					}
					catch
					{
						MessageBox.Show("Loi: Bill " + text + "");
					}
				}
				return;
			}
			MessageBox.Show("loi: Mã bảng kê chưa được điều phối đi :loi");
			this.ultraDataSource1.Rows.Clear();
			this.gr_lke.DataSource = this.ultraDataSource1;
			this.txtma_bke.Focus();
		}

		private void tinh_phat_Leave(object sender, EventArgs e)
		{
		}

		private void btn_in_nhieu_Click(object sender, EventArgs e)
		{
			this.bill_a5_ttiep("");
		}

		/// <summary>
		/// Prints a receipt for each row in the grid. b_kieu "xem" opens a viewer for each receipt
		/// and "X" writes PDFs. Any other value asks for a printer and prints there.
		/// </summary>
		private void bill_a5_ttiep(string b_kieu)
		{
			se.se_nsd dr = se.Fse_KTRA();
			DataSet dataSet = new DataSet();
			DataTable dataTable = new DataTable
			{
				TableName = "1000"
			};
			DataTable dataTable2 = new DataTable();
			new DataTable();
			new DataTable();
			new DataTable();
			new DataTable();
			new DataTable();
			new DataTable();
			new DataTable();
			new DataTable();
			new DataTable();
			new DataTable();
			List<string> list = new List<string>();
			string text = "";
			string text2 = "K";
			string text3 = "K";
			string text4;
			if (b_kieu == "X")
			{
				text4 = "C";
			}
			else
			{
				text4 = "K";
				PrintDialog printDialog = printDialog1;
				printDialog.Document = printDocument1;
				if (printDialog.ShowDialog() == DialogResult.OK)
				{
					text = printDocument1.PrinterSettings.PrinterName;
				}
			}
			DataTable dataTable3 = Cthuvien.grid2.Fdt_GRID_BANG(this.gr_lke);
			string pt_so = "1";
			if (dataTable3.Rows.Count == 0)
			{
				MessageBox.Show("Chưa chọn bưu phẩm!");
			}
			// Each receipt loads its data from CPN_PHIEU_THU by the row's so_id. The report name
			// comes from PBP_KIEU_BC. When mau_in is visible and not on its first entry, the
			// chosen index is added, so index 2 gives phieu_thu_2.rpt. A row that fails is skipped
			// and the loop goes on.
			for (int i = 0; i < dataTable3.Rows.Count; i++)
			{
				try
				{
					string text5 = dataTable3.Rows[i]["so_hieu"].ToString();
					string text6 = dataTable3.Rows[i]["so_id"].ToString();
					object[] nd_key = new object[1] { text6 };
					string sP_SELECT = "CPN_PHIEU_THU";
					string text7 = "phieu_thu";
					string text8 = mau_in.SelectedIndex.ToString();
					dataTable = Cthuvien.dbsql.Fdt_LKE(nd_key, sP_SELECT);
					dataTable.TableName = "TSO";
					DataSet dataSet2 = new DataSet();
					dataSet2.Tables.Add(dataTable.Copy());
					try
					{
						DataTable dataTable4 = Cthuvien.dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
						text7 = dataTable4.Rows[0]["ten_bc"].ToString();
					}
					catch
					{
					}
					if (mau_in.Visible && text8 != "0")
					{
						text7 = text7 + "_" + text8;
					}
					if (b_kieu == "xem")
					{
						QuameFen.BC_KT bC_KT = new QuameFen.BC_KT(dataSet2, text7 + ".rpt", "");
						bC_KT.Show();
						continue;
					}
					if (text4 == "C" & (b_kieu == "X"))
					{
						// In PDF mode, each file path is named after the report and bill number
						// under C:\PDF. The paths are collected in list.
						list.Add("C:\\PDF\\" + text7 + "_" + text5 + ".pdf");
						new QuameFen.BC_KT_PDF(dataSet2, text7 + ".rpt", "1000", text, text5);
					}
					else
					{
						new QuameFen.BC_KT_printname(dataSet2, text7 + ".rpt", pt_so, text);
					}
				}
				catch (Exception)
				{
				}
			}
			// After the loop, only PDF mode goes on to the merged file step.
			if (!(text4 == "C" & b_kieu == "X"))
			{
				return;
			}
			if (text2 == "C")
			{
				if (dr.ma_dvi == "330")
				{
					Cthuvien.lenh.ghep_PDF(list, "C:\\PDF\\bill_ghep.pdf", "A4", "giong");
				}
				else
				{
					Cthuvien.lenh.ghep_PDF(list, "C:\\PDF\\bill_ghep.pdf", "A4", "khac");
				}
			}
			if (text3 == "C")
			{
				Cthuvien.lenh.ghep_PDF(list, "C:\\PDF\\bill_ghep.pdf", "A5", "khac");
			}
			if (b_kieu == "X")
			{
				Process.Start("C:\\PDF\\bill_ghep.pdf");
			}
			else
			{
				Cthuvien.lenh.PrintPDF("C:\\PDF\\bill_ghep.pdf", text);
			}
		}

		/// <summary>
		/// Builds a Code 128 set B barcode string: start character, data, check character and stop
		/// character. The check sum starts at 104 (Start B), and each character's value is
		/// multiplied by its 1-based position; characters below space use code + 64 instead of code
		/// - 32. For example, for "A": 104 + 33 = 137, and 137 % 103 = 34. Since 34 is below 95, 32
		/// is added, giving 66 ('B').
		/// </summary>
		public string GetCode128B(string inputData)
		{
			string result = "";
			int num = 104;
			int num2 = 1;
			for (int i = 0; i < inputData.Length; i++)
			{
				num += inputData[i] >= ' ' ? ((inputData[i] - 32) * (i + 1)) : ((inputData[i] + 64) * (i + 1));
			}
			num %= 103;
			num = ((num >= 95) ? (num + 100) : (num + 32));
			return Convert.ToChar(204) + inputData + Convert.ToChar(num) + Convert.ToChar(206);
		}
	}
}
