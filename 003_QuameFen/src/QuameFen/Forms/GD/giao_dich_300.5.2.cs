/*
 * Per-cell checks and recalculations for the waybill entry grid gr_lke on the giao_dich_300 form,
 * plus loading the document list and starting a new document. gr_lke_KeyDown is the entry point:
 * it reads the active column key and, on Enter, sets b_enter and hands off to a ktra_* handler for
 * that column. Each handler validates or recomputes the row's cells, then moves the cursor with
 * next_cell. State is shared through form fields (b_enter, b_so_cot, b_vat, b_phu_phi, b_tg, b_dv,
 * b_ma_dv) and the cached lookup tables on se. The service table is reloaded by button5_Click and
 * read by ktra_bs.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using System.Management;
using Cthuvien;
using CrystalDecisions.Shared;
using Newtonsoft.Json;
using ClosedXML.Excel;
using Infragistics.Documents;
using transporter.Forms.GD;

namespace QuameFen.Forms.GD
{
	public partial class giao_dich_300 : fnhap
	{

		/// <summary>
		/// Shows the service list in ten_huyen. The list is built once from se.b_dt_dv and then
		/// served from b_dv, so later calls skip the table scan while b_dv is not empty.
		/// </summary>
		private void ktra_bs(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
		{
			try
			{
				ten_huyen.Text = "";
				if (b_dv == "")
				{
					DataTable dtdvu = se.b_dt_dv.Copy();
					ten_huyen.Text = "";
					for (int i = 0; i < dtdvu.Rows.Count; i++)
					{
						ten_huyen.Text += dtdvu.Rows[i]["ma"].ToString() + "-" + dtdvu.Rows[i]["ten"].ToString() + "; ";
						// Appends each service code to b_ma_dv. The trailing comma at the end
						// brings it to the form ",A,B," for codes A and B, which lets a code be
						// matched as ",A," without partial hits.
						b_ma_dv += "," + dtdvu.Rows[i]["ma"].ToString();
					}
					b_dv = ten_huyen.Text;
					b_ma_dv += ",";
				}
				else
				{
					ten_huyen.Text = b_dv;
				}
			}
			catch
			{
				MessageBox.Show("Lỗi: Mã dịch vụ");
			}

		}

		/// <summary>
		/// Recomputes the money cells of the active row from the revenue entered in dthu. The gross
		/// amount is split into net charge and VAT, then the net is split into main charge,
		/// surcharge and COD surcharge. It also writes the converted revenue dthu_qd and advances
		/// the cursor when Enter triggered the call.
		/// </summary>
		private void ktra_dthu(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
		{
			se.se_nsd b_nsd = se.Fse_KTRA();
			double b_cuoc = chuyen.OBJ_N(gr.ActiveRow.Cells["cuoc_chinh"].Text.Trim());
			double b_cbs = chuyen.OBJ_N(gr.ActiveRow.Cells["cuoc_bs"].Text.Trim());
			double b_pphi = chuyen.OBJ_N(gr.ActiveRow.Cells["p_phi"].Text.Trim());
			double b_pphi_cod = 0;
			double b_cuoc_tong = chuyen.OBJ_N(gr.ActiveRow.Cells["tong_cuoc"].Text.Trim());
			double b_thue = chuyen.OBJ_N(gr.ActiveRow.Cells["vat"].Text.Trim());
			var b_huyen = gr.ActiveRow.Cells["huyen"].Text.Trim();
			double b_dthu = chuyen.OBJ_N(gr.ActiveRow.Cells["dthu"].Text.Trim());

			double b_t_thue = 0;
			double b_dff = 0;
			double b_t_tg = 0;

			// CNG_SO turns the entry date into a number. Values below the threshold get a 10
			// percent VAT rate and later ones get 8.
			if (chuyen.CNG_SO(ngay_nh.Text) < 20230700)
			{
				b_vat = 10;
				b_vat_dv = 10;
			}
			else
			{
				b_vat = 8;
				b_vat_dv = 8;
			}
			b_t_tg = b_vat / 100;

			try
			{
				// The split is redone only when dthu disagrees with tong_cuoc plus vat by more
				// than 1. This keeps amounts that already agree, including ones off only by
				// rounding.
				if (Math.Abs(b_dthu - (b_cuoc_tong + b_thue)) > 1)
				{
					if (b_vat > 0)
					{
						if (chk_vat.Checked == true)
						{
							if (ma_nt.Text == "VND")
							{
								// Splits the gross amount into net and tax. For example, with a
								// rate fraction of 0.08 the divisor is 10.8, so dthu 108000 gives
								// vat 8000 and tong_cuoc 100000. VND rounds to whole units; other
								// currencies round to 4 decimals.
								b_thue = Math.Round(b_dthu / ((10 + b_t_tg * 10)) * (b_t_tg * 10), 0, MidpointRounding.AwayFromZero);
								b_cuoc_tong = Math.Round(b_dthu / ((10 + b_t_tg * 10)) * (10), 0, MidpointRounding.AwayFromZero);
							}
							else
							{
								b_thue = Math.Round(b_dthu / ((10 + b_t_tg * 10)) * (b_t_tg * 10), 4, MidpointRounding.AwayFromZero);
								b_cuoc_tong = Math.Round(b_dthu / ((10 + b_t_tg * 10)) * (10), 4, MidpointRounding.AwayFromZero);
							}
						}
						else
						{
							// When the VAT box is unchecked, no tax is separated and the whole
							// revenue counts as the net charge.
							b_thue = 0;
							b_cuoc_tong = b_dthu - b_thue;
						}
					}
					else
					{
						// In this branch the net charge is the full revenue, yet a tax amount is
						// still derived from it with the same formula.
						b_cuoc_tong = b_dthu;
						if (ma_nt.Text == "VND")
						{
							b_thue = Math.Round((b_dthu / ((10 + b_t_tg * 10)) * (b_t_tg * 10)), 0, MidpointRounding.AwayFromZero);
						}
						else
						{
							b_thue = Math.Round((b_dthu / ((10 + b_t_tg * 10)) * (b_t_tg * 10)), 4, MidpointRounding.AwayFromZero);
						}
					}
					// Starts the surcharge pool as net charge minus the supplementary charge
					// cuoc_bs. The main charge is carved out of this pool below.
					b_pphi = (b_cuoc_tong - b_cbs);
					if (b_nsd.ma_dvi == "710" & tn_qt.Text == "QT")
					{
						P_HOI_PPNL();
					}
					// A COD surcharge of b_phu_phi percent of cuoc_bs is set aside only when both
					// the ppnl_dv and ppnl_cod settings are "C". It is taken out of the pool here
					// and added back after the main charge is found.
					if (lenh.FQL_KTRA("ppnl_dv") == "C")
					{
						if (lenh.FQL_KTRA("ppnl_cod") == "C")
						{
							b_pphi_cod = Math.Round((b_cbs * b_phu_phi / 100), 0, MidpointRounding.AwayFromZero);
						}
					}
					else
					{
						b_pphi_cod = 0;
					}
					b_pphi = b_pphi - b_pphi_cod;

					// Decimal places used when rounding the main charge for non-VND currencies: 4,
					// or 2 for unit 231.
					int b_skipp = 4;
					if (b_nsd.ma_dvi == "231")
						b_skipp = 2;

					if (ma_nt.Text == "VND")
					{
						if (lenh.FQL_KTRA("ppnl_hx") == "C")
						{
							// Removes the surcharge percentage from the pool. For example, a pool
							// of 110000 with b_phu_phi 10 gives cuoc_chinh 100000, which leaves
							// p_phi 10000.
							b_cuoc = Math.Round(b_pphi / (1 + b_phu_phi / 100), 0, MidpointRounding.AwayFromZero);
						}
						else
						{
							if (b_huyen == "1")
							{
								// For huyen "1" the divisor carries a 1.2 base. With pool 110000
								// and b_phu_phi 10 this gives 110000 / 1.3 * 1.2, rounded to
								// 101538, which leaves p_phi 8462.
								b_cuoc = Math.Round(b_pphi / (1.2 + b_phu_phi / 100) * 1.2, 0, MidpointRounding.AwayFromZero);
							}
							else
								b_cuoc = Math.Round(b_pphi / (1 + b_phu_phi / 100), 0, MidpointRounding.AwayFromZero);
						}
					}
					else
						b_cuoc = Math.Round(b_pphi / (1 + b_phu_phi / 100), b_skipp, MidpointRounding.AwayFromZero);
					// p_phi becomes whatever the pool holds beyond the main charge, plus the COD
					// surcharge set aside earlier.
					b_pphi = b_pphi_cod + b_pphi - b_cuoc;

					gr.ActiveRow.Cells["p_phi"].Value = b_pphi;
					gr.ActiveRow.Cells["cuoc_chinh"].Value = b_cuoc;
					gr.ActiveRow.Cells["tong_cuoc"].Value = b_cuoc_tong;
					gr.ActiveRow.Cells["vat"].Value = b_thue;

					if (ma_nt.Text == "USD")
					{
						gr_lke.ActiveRow.Cells["dthu_qd"].Value = Math.Round(b_dthu * b_tg, 0, MidpointRounding.AwayFromZero);
					}
					else
					{
						gr_lke.ActiveRow.Cells["dthu_qd"].Value = b_dthu;
					}

				}
				// dthu_qd is written on every call, whether or not the split was recomputed. USD
				// is converted at rate b_tg and rounded to whole units; any other currency is
				// copied as is.
				if (ma_nt.Text == "USD")
				{
					gr_lke.ActiveRow.Cells["dthu_qd"].Value = Math.Round(b_dthu * b_tg, 0, MidpointRounding.AwayFromZero);
				}
				else
				{
					gr_lke.ActiveRow.Cells["dthu_qd"].Value = b_dthu;
				}

				// b_enter is set by the Enter key handler, so the cursor moves on only for
				// Enter-driven checks.
				if (b_enter) next_cell(gr, b_so_cot);
			}
			catch
			{
				MessageBox.Show("Lỗi: Mã dịch vụ");
			}

		}


		/// <summary>
		/// Validates the ng_nhan entry against the payment method in pt_tt. On success it moves to
		/// the next cell; on any rejection it shows a message and leaves the cursor where it is.
		/// </summary>
		private void ktra_nv_gn(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
		{
			se.se_nsd b_nsd = se.Fse_KTRA();
			string b_nv = chuyen.OBJ_S(gr.ActiveRow.Cells[b_cot].Text.Trim());

			// For unit 640, any non-empty code other than "0" must exist in the staff table
			// se.b_dt_cbo before the payment-method checks run.
			if (b_nv != "" & b_nv != "0" & b_nsd.ma_dvi == "640")
			{
				int b_i = bang.Fi_TIM_ROW(se.b_dt_cbo, "ma", b_nv);
				if (b_i < 0)
				{
					MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo");
					return;
				}
			}
			try
			{
				ten_huyen.Text = "";
				// Payment "T" requires a staff code. The staff name is shown in ten_huyen when the
				// code is found.
				if (gr.ActiveRow.Cells["pt_tt"].Value.ToString() == "T")
				{
					if (b_nv == "")
					{
						MessageBox.Show("Lỗi: Thanh toán tiền-Nhập mã nhân viên nhận");
						return;
					}
					if (b_nv != "")
					{
						int b_i = bang.Fi_TIM_ROW(se.b_dt_cbo, "ma", b_nv);
						if (b_i < 0)
						{
							MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo");
						}
						else
						{
							ten_huyen.Text = se.b_dt_cbo.Rows[b_i]["ten"].ToString();
							next_cell(gr_lke, b_so_cot);
						}
					}
				}
				else if (gr.ActiveRow.Cells["pt_tt"].Value.ToString() == "P")
				{
					// For payment "P", companies of kind 740 or 200, or a hidden ng_phat column,
					// skip the payer check entirely.
					if (b_kieu_cty == "740" || b_kieu_cty == "200")
					{
						next_cell(gr_lke, b_so_cot);
					}
					else
						if (gr_lke.DisplayLayout.Bands[0].Columns["ng_phat"].Hidden) { next_cell(gr_lke, b_so_cot); }
					else
					{
						if (b_nv == "")
						{
							MessageBox.Show("Lỗi: NNTT-Nhập đối tượng thanh toán: D-Đơn vị, Đối tác;K-Khách hàng; ");
							return;
						}
						// The first character selects the payer type and the rest is the code. For
						// example, "K123" looks up customer "123". An entry of one character
						// leaves an empty code to look up.
						var kieu = b_nv.Substring(0, 1);
						var ma = b_nv.Substring(1);
						if (kieu == "K")
						{
							int b_i = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", ma);
							if (b_i < 0)
							{
								MessageBox.Show("Lỗi:Mã khách hàng chưa khai báo");
								return;
							}
							next_cell(gr_lke, b_so_cot);
						}
						else if (kieu == "D")
						{
							// A "D" code is looked up among units first, then among customers. It
							// is rejected only when both lookups fail.
							int b_i = bang.Fi_TIM_ROW(se.b_dt_dvi, "ma", ma);
							if (b_i < 0)
							{
								b_i = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", ma);
								if (b_i < 0)
								{
									MessageBox.Show("Lỗi:Chưa khai báo đối tượng thu hộ");
									return;
								}
								next_cell(gr_lke, b_so_cot);
							}
							else
							{
								next_cell(gr_lke, b_so_cot);
							}
						}
						else
						{
							MessageBox.Show("Lỗi: NNTT-Nhập đối tượng thanh toán: D-đơn vị, Đối tác;K-Khách hàng");
							return;
						}
					}
				}
				else
				{
					// Any other payment method needs no check here.
					next_cell(gr_lke, b_so_cot);
				}
			}
			catch
			{
				MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo");
			}
		}

		/// <summary>
		/// Accepts only "LP" or "EMS" as the delivery route. The match is exact after trimming, so
		/// lowercase entries are rejected.
		/// </summary>
		private void ktra_nv_phat(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
		{
			se.se_nsd b_nsd = se.Fse_KTRA();
			try
			{
				string b_nv = chuyen.OBJ_S(gr.ActiveRow.Cells[b_cot].Text.Trim());
				if (b_nv != "LP" & b_nv != "EMS")
				{
					MessageBox.Show("Lỗi:Chọn tuyến phát EMS hoặc LP");
					return;
				}
				next_cell(gr_lke, b_so_cot);
			}
			catch
			{
				MessageBox.Show("Lỗi:Tuyến phát");
			}
		}
		/// <summary>
		/// Loads the documents for the entry date through the CPN_CTU_LKE procedure into gr_ctu.
		/// Rows whose ma_tke is not "0" are highlighted in cyan.
		/// </summary>
		private void P_LKE()
		{
			b_chuyen_hang = "0";
			int b_ngay = 0;
			if (ngay_nh.Text.Contains("/"))
			{
				// A date containing "/" is converted from its first 10 characters by CNG_SO.
				b_ngay = chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10));
			}
			else
			{
				// Otherwise the text is read as ddMMyyyy digits and reordered to yyyyMMdd. For
				// example, "15072023" becomes 20230715. Text shorter than 8 characters makes
				// Substring throw, and nothing here catches it.
				b_ngay = int.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2));
			}

			object[] parameters = { b_ngay.ToString() };
			var ds = dbsql.Fds_LKE(parameters, "CPN_CTU_LKE");
			var dt = ds.Tables[0];
			gr_ctu.DataSource = dt;

			for (int i = 0; i < gr_ctu.Rows.Count; i++)
			{
				if (gr_ctu.Rows[i].Cells["ma_tke"].Value.ToString() != "0")
				{
					gr_ctu.DisplayLayout.Rows[i].CellAppearance.BackColor = Color.Cyan;
				}
			}
		}
		/// <summary>
		/// Starts a new document. It unlocks and focuses the document name, selects the first rate
		/// table and reloads the service table.
		/// </summary>
		private void button5_Click(object sender, EventArgs e)
		{
			ctu_moi();
			ten_ctu.ReadOnly = false;
			ten_ctu.Text = "";
			ten_ctu.Focus();
			ma_bcuoc.SelectedIndex = 0;
			// Refreshes se.b_dt_dv. ktra_bs reads this table only while b_dv is empty.
			se.b_dt_dv = dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
		}
		/// <summary>
		/// Keyboard dispatcher for gr_lke. Function keys open lookup or detail forms for the active
		/// column, Enter runs the column's check, and arrow keys move between cells.
		/// </summary>
		private void gr_lke_KeyDown(object sender, KeyEventArgs e)
		{
			se.se_nsd b_nsd = se.Fse_KTRA();
			try
			{
				string b_cot = "";
				// With no active cell the column key stays empty, so only the column-independent
				// key handling below can match.
				try
				{
					b_cot = gr_lke.ActiveCell.Column.Key;
				}
				catch
				{ }
				// For unit 190, F2 on vung_sau calls P_HOI_MA_kh. The returned code only updates
				// the local variable.
				if (e.KeyCode == Keys.F2 && b_cot == "vung_sau")
				{
					string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text.Trim();
					if (b_nsd.ma_dvi == "190")
					{
						b_ma_kh = P_HOI_MA_kh(b_ma_kh);
					}
				}
				if (e.KeyCode == Keys.F1 && b_cot == "vung_sau")
				{
					string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text.Trim();
					if (b_nsd.ma_dvi == "190")
					{
						b_ma_kh = P_HOI_MA_kh(b_ma_kh);
					}
					string b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text.Trim();
					b_act_so_hieu = b_so_hieu;
					string b_bc_cuoc = ma_bcuoc.SelectedValue.ToString();
					string b_ng_nhan = chuyen.CNG_SO(ngay_nh.Text).ToString();
					string b_kluong = gr_lke.ActiveRow.Cells["kluong"].Text.Trim();
					string b_cuoc_chinh = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Trim();
					string b_ma_dvi = b_nsd.ma_dvi;
					string b_vung = gr_lke.ActiveRow.Cells["tinh"].Text.Trim();
					string b_huyen = gr_lke.ActiveRow.Cells["huyen"].Text.Trim();
					string b_tgui = tinh_gui.Text;
					// Ff_MO is asked for an open frm_dvgt first. The row values are passed to the
					// constructor only when a new form is created.
					frm_dvgt frm = (frm_dvgt)form2.Ff_MO("frm_dvgt");
					if (frm == null)
						frm = new frm_dvgt(b_so_hieu, b_ma_kh, b_bc_cuoc, b_kluong, b_ma_dvi, b_vung, b_huyen, b_cuoc_chinh, b_ma_vung, b_ng_nhan, b_ma_dv, b_tgui);
					frm.Owner = this;
					frm.Show();
					frm.Activate();
				}
				// F1 on ma_kh shows the customer lookup owned by this form.
				if (e.KeyCode == Keys.F1 && b_cot == "ma_kh")
				{
					BP_MA_CN_KH frm = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
					if (frm == null)
						frm = new BP_MA_CN_KH();
					frm.Owner = this;
					frm.Show();
					frm.Activate();
				}
				if (e.KeyCode == Keys.F1 && b_cot == "ma_kh")
				{
					BP_MA_CN_KH frm = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
					if (frm == null)
						frm = new BP_MA_CN_KH();
					frm.Owner = this;
					frm.Show();
					frm.Activate();
				}
				if (e.KeyCode == Keys.F1 && b_cot == "tinh")
				{
					BP_ma_tinh frm = (BP_ma_tinh)form2.Ff_MO("BP_ma_tinh");
					if (frm == null)
						frm = new BP_ma_tinh();
					frm.Owner = this;
					frm.Show();
					frm.Activate();
				}
				// F1 on kluong opens the weight detail for the row's so_id. Unit 430 gets
				// khoi_luong_430 and other units get frm_sk.
				if (e.KeyCode == Keys.F1 && b_cot == "kluong")
				{
					if (b_nsd.ma_dvi == "430")
					{
						string b_id = gr_lke.ActiveRow.Cells["so_id"].Text.Trim();
						khoi_luong_430 frm = (khoi_luong_430)form2.Ff_MO("khoi_luong_430");
						if (frm == null)
							frm = new khoi_luong_430(b_id);
						frm.Owner = this;
						frm.Show();
						frm.Activate();
					}
					else
					{
						string b_id = gr_lke.ActiveRow.Cells["so_id"].Text.Trim();
						frm_sk frm = (frm_sk)form2.Ff_MO("frm_sk");
						if (frm == null)
							frm = new frm_sk(b_id);
						frm.Owner = this;
						frm.Show();
						frm.Activate();
					}
				}
				if (e.KeyCode == Keys.F2 && b_cot == "kluong")
				{
					if (b_nsd.ma_dvi == "430")
					{
						string b_id = gr_lke.ActiveRow.Cells["so_id"].Text.Trim();
						khoi_luong_430 frm = (khoi_luong_430)form2.Ff_MO("khoi_luong_430");
						if (frm == null)
							frm = new khoi_luong_430(b_id);
						frm.Owner = this;
						frm.Show();
						frm.Activate();
					}
					else
					{
						string b_id = gr_lke.ActiveRow.Cells["so_id"].Text.Trim();
						frm_sk frm = (frm_sk)form2.Ff_MO("frm_sk");
						if (frm == null)
							frm = new frm_sk(b_id);
						frm.Owner = this;
						frm.Show();
						frm.Activate();
					}
				}
				// Enter sets b_enter before dispatching, which lets handlers such as ktra_dthu
				// advance the cursor. Columns without a check just move on.
				if (e.KeyCode == Keys.Return)
				{
					b_enter = true;
					switch (b_cot)
					{
						case "bill_dtac":
							ktra_bill_dtac(gr_lke, "loai_bp");
							break;
						case "so_hieu":
							ktra_bp(gr_lke, "so_hieu");
							break;
						case "loai_bp":
							ktra_loai_bp(gr_lke, "loai_bp");
							break;
						case "ma_kh":
							ktra_kh(gr_lke, "ma_kh");
							break;
						case "phong":
							next_cell(gr_lke, b_so_cot);
							break;
						case "tinh":
							ktra_tinh(gr_lke, "tinh");
							break;
						case "quan_huyen":
							ktra_huyen();
							break;
						case "xa_calralix":
							ktra_xa();
							break;
						case "dien_thoai":
							ktra_dthoai(gr_lke, "dien_thoai");
							break;
						case "huyen":
							next_cell(gr_lke, b_so_cot);
							break;
						case "kluong":
							ktra_kluong(gr_lke, "kluong");
							break;
						case "vung_sau":
							ktra_dv(gr_lke, "vung_sau");
							break;
						case "kgia":
							ktra_kgia(gr_lke, "kgia");
							break;
						case "cuoc_chinh":
							tong_cuoc1();
							next_cell(gr_lke, b_so_cot);
							break;
						case "dthu":
							ktra_dthu(gr_lke, "dthu");
							break;
						case "pt_tt":
							ktra_ttoan(gr_lke, "pt_tt");
							break;
						case "ng_nhan":
							ktra_nv_gn(gr_lke, "ng_nhan");
							break;
						case "cod":
							ktra_cod(gr_lke, "cod");
							break;
						case "ng_phat":
							xuong_dong(gr_lke);
							break;
						default:
							next_cell(gr_lke, b_so_cot);
							break;
					}
				}
				// Up and Down keep the same column and move one row, clamped to the first and last
				// rows, then reopen edit mode. This is skipped for units 640 to 642 and for the
				// pt_tt column.
				if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
				{
					if (!(b_nsd.ma_dvi == "640" || b_nsd.ma_dvi == "641" || b_nsd.ma_dvi == "642"))
					{
						int b_so_row = gr_lke.ActiveRow.Index;
						int b_so = gr_lke.Rows.Count - 1;
						if (e.KeyCode == Keys.Down)
						{
							if (b_so_row < b_so) b_so_row += 1;
						}
						else
						{
							if (b_so_row > 0) b_so_row -= 1;
						}
						if (b_cot != "pt_tt")
						{
							gr_lke.Rows[b_so_row].Cells[b_cot].Activate();
							gr_lke.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
						}
					}
				}
				if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
				{
					if (e.KeyCode == Keys.Right)
					{
						next_cell(gr_lke, b_so_cot);
					}
					else
					{
						// Left on kluong_qd only leaves edit mode instead of moving back a cell.
						if (b_cot == "kluong_qd")
						{
							gr_lke.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
						}
						else
						{
							prev_cell(gr_lke, b_so_cot);
						}
					}
				}
				// F1 also reaches this switch after the blocks above have run. Here the ma_kh and
				// tinh lookups are shown and activated without setting Owner.
				if (e.KeyCode == Keys.F1)
				{
					switch (b_cot)
					{
						case "ma_kh":
							BP_MA_CN_KH frm = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
							if (frm == null)
								frm = new BP_MA_CN_KH();
							frm.Show();
							frm.Activate();
							break;
						case "tinh":
							BP_ma_tinh frm1 = (BP_ma_tinh)form2.Ff_MO("BP_ma_tinh");
							if (frm1 == null)
								frm1 = new BP_ma_tinh();
							frm1.Show();
							frm1.Activate();
							break;
					}
				}
			}
			catch (Exception e1)
			{
				// Any exception raised by the key handling or the checks it calls is shown as a
				// message rather than propagated.
				MessageBox.Show(e1.Message);
			}
		}
	}
}
