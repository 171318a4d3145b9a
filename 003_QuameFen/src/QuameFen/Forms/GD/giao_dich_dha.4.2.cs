using System;
using System.Data;
using System.Windows.Forms;
using Cthuvien;
using System.Data.OracleClient;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

namespace QuameFen.Forms.GD
{
	public partial class giao_dich_dha : Cthuvien.fnhap
	{
		#region Auto_NEW
		private  UltraCheckEditor cuoc_chinh;
		private  UltraCheckEditor tinh;
		private  UltraCheckEditor kluong;
		private  UltraCheckEditor dchi;
		private  ComboBox ma_bcuoc;
		private  UltraCheckEditor ten_kh;
		private  UltraCheckEditor ma_kh;
		private  UltraLabel ten_huyen;
		private  UltraDropDown dr_phong;
		private  UltraCheckEditor chk_vat;
		private  Cthuvien.kieu ma_nt;
		private  UltraCheckEditor pt_tt;
		private  Cthuvien.kieu trang_thai;
		private  UltraCheckEditor ghi_chu;
		private  UltraCheckEditor huyen;
		private  TextBox so_hieu;
		private  UltraCheckEditor ng_nhan;
		private  UltraCheckEditor kluong_qd;
		private  CheckBox chk_dtac;
		private  Cthuvien.DR_nhapW ten_ctu;
		private  Infragistics.Win.UltraWinGrid.UltraGrid gr_lke;
		private  Cthuvien.kieu tn_qt;
		private  UltraCheckEditor cod;
		private  UltraCheckEditor ten;
		private  Cthuvien.DR_nhapW dr_tinh;
		private  Cthuvien.DR_nhapW dr_huyen;

		#endregion 
		public int b_so_cot;
		public string b_so_id_sdbs = "0";
		public string b_ma_dv, b_sp, b_ma_sp;
		public bool b_enter = false;
		public DataTable b_dt_sp;
		public string b_loi_dv = "";
		public string b_kluong_kg = "";
		public string b_ma_kh_spx = "";
		public string b_ten_kh_spx = "";
		public string b_ma_nuoc_spx;
		public string b_kieu_cty = "";
		private void ktra_kh(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)		{
			se.se_nsd r_nsd = Cthuvien.se.Fse_KTRA();
			// The code may contain an "XXX-suffix" picked from the drop-down; for branches
			// 156/545/546/547 only the part before the first '-' is kept, written back to the
			// ma_kh cell and remembered in b_ma_kh_spx.
			string b_ma = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
			if (r_nsd.ma_dvi == "156" || r_nsd.ma_dvi == "545" || r_nsd.ma_dvi == "546" || r_nsd.ma_dvi == "547")
			{
				if (b_ma.IndexOf("-") != -1)
				{
					b_ma = b_ma.Substring(0, b_ma.IndexOf("-"));
					gr_lke.ActiveRow.Cells["ma_kh"].Value = b_ma;
					b_ma_kh_spx = b_ma;
				}
			}
			string b_soh = gr.ActiveRow.Cells["so_hieu"].Text.ToString().Trim();
			string b_so_id = gr.ActiveRow.Cells["so_id"].Text.ToString().Trim();
			if (r_nsd.ma_dvi == "631")
			{
				// For branch 631 a six-character code starting with KG or VT is accepted as is;
				// any other code found in b_dt_ma_kh at row index above 0 stops the check and the
				// user is told to switch to the six-character code shown in mo_ta.
				if (b_ma.Length == 6 && (b_ma.Substring(0, 2) == "KG" || b_ma.Substring(0, 2) == "VT"))
				{
				}
				else
				{
					int i_br = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ma", b_ma);
					if (i_br > 0)
					{
						MessageBox.Show("loi: Mã khách hàng cũ không sử dụng. Đổi sang mã mới 6 ký tự:" + Cthuvien.se.b_dt_ma_kh.Rows[i_br]["mo_ta"]);
						return;
					}
				}
			}
			//kiểm tra bill bưu tá viết tay
			if (Cthuvien.se.Fse_KTRA().ma_dvi == "520")
			{
				try
				{
					Object[] p_pr = { b_soh, b_ma };
					DataTable b_dt = Cthuvien.dbsql.Fdt_LKE(p_pr, "CPN_KTRA_BP_KH");
					// The row from CPN_KTRA_BP_KH is read as "0" when the bill number and customer
					// pair already exists; only a row without so_id (a new entry) is rejected, so
					// editing a saved row passes.
					if (b_dt.Rows[0][0].ToString() == "0" & b_so_id == "")
					{
						MessageBox.Show("Lỗi: Trùng bill khách hàng " + b_ma);
						return;
					}
					
				}
				catch { }
				// When b_so_id_sdbs is not "0", the document title takes the customer's short
				// name; this relies on the code being present in b_dt_ma_kh, otherwise the row
				// index is negative.
				if(b_so_id_sdbs != "0")
				{
					int i_br = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ma", b_ma);
					ten_ctu.Text = Cthuvien.se.b_dt_ma_kh.Rows[i_br]["ten_tat"].ToString();
				}
			}
			Object[] b_pr = { b_ma };
			if (r_nsd.ma_dvi != "520")
			{
				DataTable dt_phong = Cthuvien.bang.Fdt_LOC(Cthuvien.se.b_dt_phong_kh, "ma_kh", b_ma);
				Cthuvien.bang.P_BO_COT(ref dt_phong, "ma_kh");
				dr_phong.DataSource = dt_phong;
				dr_phong.DisplayMember = "ma";
				dr_phong.ValueMember = "ten";
			}
			else{
				// Branch 520 loads the customer list on demand, then lists only rows whose loai is
				// not "1", trimmed to the code and name columns, with those two swapped so the
				// drop-down shows the code.
				if (Cthuvien.se.b_dt_ma_kh.Rows.Count < 1)
					Cthuvien.se.b_dt_ma_kh = Cthuvien.dbsql.Fdt_LKE("CPN_MA_KH_DS");
				DataTable dt_phong = Cthuvien.se.b_dt_ma_kh.Copy();
				Cthuvien.bang.P_BO_HANG(ref dt_phong, "loai", "1");
				Cthuvien.bang.P_BO_COT(ref dt_phong, "ma_dvi"
					, "dchi"
					, "mst"
					, "so_dt"
					, "cmt"
					, "ma_nh"
					, "tk_nh"
					, "ck"
					, "ma_ct"
					, "hoahong"
					, "ten_npt"
					, "bang_cuoc"
					, "mabc"
					, "giaonhan"
					, "loai"
					, "nnhan_hcm"
					, "dchi_hcm"
					, "dthoai_hcm"
					, "nnhan_dng"
					, "dchi_dng"
					, "dthoai_dng"
					, "lien_he"
					, "kvuc"
					, "ten_e"
					, "ten_tat"
					, "cong_no");
				Cthuvien.bang.P_DOI_VTRI(ref dt_phong, "ma", "ten");
				dr_phong.DataSource = dt_phong;
				dr_phong.DisplayMember = "ma";
				dr_phong.ValueMember = "ten";
			}
			DataTable dr = Cthuvien.bang.Fdt_LOC(Cthuvien.se.b_dt_ma_kh, "ma", b_ma);
			// The VAT box follows the per-customer setting ktra_vat: checked only when it is "C".
			string b_ktra_vat = Cthuvien.lenh.FHOI_THAMSO("ktra_vat", b_ma);
			if (b_ktra_vat == "C")
			{
				chk_vat.Checked = true;
			}
			else
			{
				chk_vat.Checked = false;
			}
			try
			{
				// Fills the receiver cell only when the customer has a non-blank giaonhan; an
				// unknown customer (no row) throws and is ignored here.
				if (dr.Rows[0]["giaonhan"].ToString().Trim() != "")
					gr.ActiveRow.Cells["ng_nhan"].Value = dr.Rows[0]["giaonhan"].ToString();
			}
			catch { }
			try
			{
				if (r_nsd.ma_dvi == ("210")
					|| r_nsd.ma_dvi == ("631")
					|| r_nsd.ma_dvi == ("740")
					|| r_nsd.ma_dvi == ("741")
					|| r_nsd.ma_dvi == ("730")
					|| r_nsd.ma_dvi == ("170")
					|| r_nsd.ma_dvi == ("171")
					|| r_nsd.ma_dvi == ("172")
					|| r_nsd.ma_dvi == ("680")
					|| r_nsd.ma_dvi == ("681")
					|| r_nsd.ma_dvi == ("682")
					|| r_nsd.ma_dvi == ("683")
					|| r_nsd.ma_dvi == ("685")
					|| r_nsd.ma_dvi == ("685")
					|| r_nsd.ma_dvi == ("686")
					|| r_nsd.ma_dvi == ("687")
					|| r_nsd.ma_dvi == ("688")
					|| r_nsd.ma_dvi == ("689")
					|| r_nsd.ma_dvi == ("690")
					|| r_nsd.ma_dvi == ("691")
					|| r_nsd.ma_dvi == ("760")
					|| r_nsd.ma_dvi == ("180")
					|| r_nsd.ma_dvi == ("181") 
					|| r_nsd.ma_dvi == ("182")
					|| r_nsd.ma_dvi == ("183")
					|| r_nsd.ma_dvi == ("184")
					|| r_nsd.ma_dvi == ("110")
					|| r_nsd.ma_dvi == ("120")
					|| r_nsd.ma_dvi == ("141")
					|| r_nsd.ma_dvi == ("144")
					|| r_nsd.ma_dvi == ("140")
					|| r_nsd.ma_dvi == ("150")
					|| r_nsd.ma_dvi == ("280")
					|| r_nsd.ma_dvi == ("260")
					|| r_nsd.ma_dvi == ("300")
					|| r_nsd.ma_dvi == ("310")
					|| r_nsd.ma_dvi == ("320")
					|| r_nsd.ma_dvi == ("330")
					|| r_nsd.ma_dvi == ("350")
					|| r_nsd.ma_dvi == ("642")
					|| r_nsd.ma_dvi == ("380")
					|| r_nsd.ma_dvi == ("390")
					|| r_nsd.ma_dvi == ("400")
					|| r_nsd.ma_dvi == ("290")
					|| r_nsd.ma_dvi == ("420")
					|| r_nsd.ma_dvi == ("430")
					|| r_nsd.ma_dvi == ("440")
					|| r_nsd.ma_dvi == ("460")
					|| r_nsd.ma_dvi == ("500")
					|| r_nsd.ma_dvi == ("220")
					|| r_nsd.ma_dvi == ("340")
					|| r_nsd.ma_dvi == ("660")
					|| r_nsd.ma_dvi == ("550")
					|| r_nsd.ma_dvi == ("510")
					|| r_nsd.ma_dvi == ("580")
					|| r_nsd.ma_dvi == ("240")
					|| r_nsd.ma_dvi == ("590")
					|| r_nsd.ma_dvi == ("570")
					|| r_nsd.ma_dvi == ("360")
					|| r_nsd.ma_dvi == ("100")
					|| r_nsd.ma_dvi == ("820")
					|| r_nsd.ma_dvi == ("480")
					|| r_nsd.ma_dvi == ("150") || b_kieu_cty == "560")
				{
				}
				else
				{ 
				}
				// dr is empty when the customer code is unknown, so this throws before moving on;
				// branch 210 then sends the cursor to the province cell, other branches stay on
				// the current cell.
				ten_huyen.Text = dr.Rows[0]["ten"].ToString();
				next_cell(gr, b_so_cot);
			}
			catch (Exception)
			{
				if (r_nsd.ma_dvi == "210")
				{
					gr_lke.ActiveRow.Cells["tinh"].Activate();
					gr_lke.PerformAction(UltraGridAction.EnterEditMode);
				}
				else
				{ 
				}
			}
		}
		private void ktra_ten_kh(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
		{
			se.se_nsd r_nsd = Cthuvien.se.Fse_KTRA();
			string b_ten = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
			if (r_nsd.ma_dvi == "545" || r_nsd.ma_dvi == "546" || r_nsd.ma_dvi == "547")
			{
				if (b_ten.IndexOf("-") != -1)
				{
					b_ten = b_ten.Substring(0, b_ten.IndexOf("-"));
					gr_lke.ActiveRow.Cells["ten_kh"].Value = b_ten;
				}
				b_ten_kh_spx = b_ten;
				next_cell(gr, b_so_cot);
			}
			else next_cell(gr, b_so_cot);
		}
		private void ktra_ttoan(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
		{
			se.se_nsd r_nsd = Cthuvien.se.Fse_KTRA();
			// Any payment method other than C, T or P is reset to "C" in the cell, but b_ttoan
			// keeps the typed value, so the "N" block below still runs.
			string b_ttoan = gr_lke.ActiveRow.Cells["pt_tt"].Value.ToString(); ;
			string b_mbc = "";
			try
			{
				b_mbc = ma_bcuoc.SelectedValue.ToString();
			}
			catch { }
			string b_cuoc_cod = "0";
			if (b_ttoan == "C" || b_ttoan == "T" || b_ttoan == "P")
			{

			}
			else
			{
				gr_lke.ActiveRow.Cells["pt_tt"].Value = "C";
			}
			if (b_ttoan == "N")
			{
				// For "N", the note is prefixed with "Thu <invoice amount>;" once; if that prefix
				// is already there it is replaced by "Thu <invoice + COD fee>;", e.g. tien_hd
				// 100000 and cuoc_cod 5000 give "Thu 105000;" formatted by CH_CSO. Branch 150 is
				// left unchanged in both cases and 550 in the second.
				string b_gc = "Thu " + Cthuvien.chuyen.CH_CSO(gr_lke.ActiveRow.Cells["tien_hd"].Value.ToString(), -1) + ";";
				if (!gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(b_gc))
				{
					if (r_nsd.ma_dvi == "150")
					{
					}
					else gr_lke.ActiveRow.Cells["ghi_chu"].Value = b_gc + " " + gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
				}
				else
				{
					string b_gc_cod = gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
					b_gc_cod = b_gc_cod.Replace(b_gc, "");
					double f_thu = Cthuvien.chuyen.CSO_SO(gr_lke.ActiveRow.Cells["tien_hd"].Value.ToString()) + Cthuvien.chuyen.CSO_SO(gr_lke.ActiveRow.Cells["cuoc_cod"].Value.ToString());
					b_gc = "Thu " + Cthuvien.chuyen.CH_CSO(f_thu.ToString(), -1) + ";";
					if (r_nsd.ma_dvi == "150" || r_nsd.ma_dvi == "550")
					{ }
					else gr_lke.ActiveRow.Cells["ghi_chu"].Value =  b_gc;
				}
			}
			next_cell(gr, b_so_cot);
		}
		private void ktra_kluong(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
		{
			se.se_nsd r_nsd = Cthuvien.se.Fse_KTRA();
			string b_kluong_qd = gr.ActiveRow.Cells["kluong_qd"].Text.ToString().Trim();
			// The converted weight is copied from the raw weight only when it is blank or zero, so
			// a value already entered is kept.
			if (b_kluong_qd == "" || b_kluong_qd == "0")
			{
				string b_kluong = gr_lke.ActiveRow.Cells["kluong"].Text.Replace("_", "").Replace(",", "").Trim();
				// b_kluong is normalised here (blank marks and commas removed, leading "." padded
				// to "0.") but the copied value still comes from the cell text.
				if (b_kluong_kg == "1")
				{
					if(b_kluong.StartsWith("."))
					{ 
					    b_kluong = "0" + b_kluong; 
					}

				}
				gr.ActiveRow.Cells["kluong_qd"].Value = gr.ActiveRow.Cells["kluong"].Text.ToString().Trim();
			}
			// A row in "Treo" status skips the partner and charge checks and moves on directly.
			if (trang_thai.Text == "Treo")
			{
				next_cell(gr, b_so_cot);
			}
			else
			{
				if (chk_dtac.Checked)
				{
					try
					{
						// With the partner box checked, a null selection throws and falls to the
						// catch; it is an error there unless the khai_thac permission is "C".
						if (ma_bcuoc.SelectedValue.ToString() == "")
						{
							MessageBox.Show("Lỗi: Chọn đối tác");
							return;
						}
					}
					catch
					{
						if (Cthuvien.lenh.FQL_KTRA("khai_thac") != "C")
						{
							MessageBox.Show("Lỗi: chưa chọn tuyến phát");
							return;
						}
					}
				}
				try
				{
					if (trang_thai.Text == "Treo")
					{
						next_cell(gr, b_so_cot);
					}
					else
					{
						if (r_nsd.ma_dvi != "631")
						{
							// The main charge is computed before deciding whether to advance;
							// branch 631 skips this step.
							cuoc_chinh1();
							string b_ma = gr_lke.ActiveRow.Cells["ma_kh"].Text;
							// Branch 250 lets these internal customer codes move on without a
							// charge.
							if (r_nsd.ma_dvi == "250" && (b_ma == "TTHY" || b_ma == "TTCM" || b_ma == "TTHCM" || b_ma == "TTBG" || b_ma == "TTBN"))
							{

								next_cell(gr, b_so_cot);
							}
							else
							{
								if (r_nsd.ma_dvi == "740"
									|| r_nsd.ma_dvi == "741"
									|| r_nsd.ma_dvi == "150"
									|| r_nsd.ma_dvi == "540"
									|| r_nsd.ma_dvi == "330"
									|| r_nsd.ma_dvi == "310"
									|| r_nsd.ma_dvi == "631"
									|| r_nsd.ma_dvi == "160"
									|| r_nsd.ma_dvi == "363"
									|| r_nsd.ma_dvi == "366"
									|| r_nsd.ma_dvi == "546"
									|| r_nsd.ma_dvi == "547"
									|| r_nsd.ma_dvi == "548"
									|| r_nsd.ma_dvi == "256")
								{

									next_cell(gr, b_so_cot);
								}
								else
								{
									
									// For the remaining branches the cursor stays on the weight
									// cell until the computed main charge is above zero.
									if (Cthuvien.chuyen.OBJ_N(gr_lke.ActiveRow.Cells["cuoc_chinh"].Value) > 0)
									{
										next_cell(gr, b_so_cot);
									}
								}
							}
						}
						else
						{
							next_cell(gr, b_so_cot);
						}
					}
				}
				catch (Exception ex)
				{
					MessageBox.Show("lỗi: khối lượng " + ex.Message);
				}
			}

		}
		private void ktra_tinh(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
		{
			// An empty currency defaults to VND, which sends the check to the domestic path when
			// the TN/QT selector is hidden.
			if (ma_nt.Text == "")

			{
				ma_nt.Text = "VND";
			}
			se.se_nsd r_nsd = Cthuvien.se.Fse_KTRA();
			if (tn_qt.Visible)
			{
				if (tn_qt.Text == "TN")
				{
					P_KTRA_TN(gr, b_cot);
				}
				else
				{
					P_KTRA_QT(gr, b_cot);
				}
			}
			else
			{
				if (ma_nt.Text == "VND")
				{
					P_KTRA_TN(gr, b_cot);
				}
				else
				{
					P_KTRA_QT(gr, b_cot);
				}
			}
			// After the province check, the district drop-down is reloaded with only that
			// province's districts.
			string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Value.ToString();
			DataTable dt = Cthuvien.se.b_dt_huyen.Copy();
			DataTable dt2 = Cthuvien.bang.Fdt_LOC(dt, "ma_tinh", b_tinh);
			Cthuvien.bang.P_BO_COT(ref dt2, "ma_tinh");
			dr_huyen.DataSource = dt2;
			dr_huyen.DisplayMember = "ma";
			dr_huyen.ValueMember = "ma";
		}
		private void ktra_huyen()
		{
			string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Value.ToString();
			DataTable dt = Cthuvien.se.b_dt_huyen.Copy();
			DataTable dt2 = Cthuvien.bang.Fdt_LOC(dt, "ma_tinh", b_tinh);
			string b_huyen = gr_lke.ActiveRow.Cells["quan_huyen"].Text.ToString().Trim();
			// District codes are matched in upper case within the current province; a miss blocks
			// domestic (TN) entry but lets other entry move on.
			int i_r_huyen = Cthuvien.bang.Fi_TIM_ROW(dt2, "ma", b_huyen.ToUpper());
			if (i_r_huyen < 0)
			{
				if(tn_qt.Text == "TN")
				{   
					
					MessageBox.Show("loi:Sai mã huyện :loi");
					
					
				}
				else
				{
					next_cell(gr_lke, b_so_cot);
				}
			}
			else
			{
				string ten_huyen = dt2.Rows[i_r_huyen]["huyen"].ToString();
				gr_lke.ActiveRow.Cells["huyen"].Value = ten_huyen.ToUpper();
				next_cell(gr_lke, b_so_cot);
			}
		}
		/// <summary>
		/// Returns the strings "true"/"false", not a bool; callers compare text.
		/// </summary>
		private string ktra_huyen_tinh(string b_tinh, string b_huyen)
		{
			DataTable dt = Cthuvien.se.b_dt_huyen.Copy();
			DataTable dt2 = Cthuvien.bang.Fdt_LOC(dt, "ma_tinh", b_tinh);
			int i_r_huyen = Cthuvien.bang.Fi_TIM_ROW(dt2, "ma", b_huyen.ToUpper());
			if (i_r_huyen < 0)
			{
				return "false";
			}
			else
			{
				return "true";
			}
		}
		private void huyen_lke()
		{
			string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Value.ToString();
			DataTable dt = Cthuvien.se.b_dt_huyen.Copy();
			DataTable dt2 = Cthuvien.bang.Fdt_LOC(dt, "ma_tinh", b_tinh);
			Cthuvien.bang.P_BO_COT(ref dt2, "ma_tinh");
			dr_huyen.DataSource = dt2;
			dr_huyen.DisplayMember = "ma";
			dr_huyen.ValueMember = "ma";
		}
		private void P_KTRA_TN(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
		{
			string b_ma = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
			// The typed province is looked up by ma_tinh and the ma_tinh cell receives the table's
			// ma column; the cursor advances only when b_enter is set.
			int i_r_ma = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_tinh, "ma_tinh", b_ma.ToUpper());
			if (i_r_ma >= 0)
			{
				b_ma = Cthuvien.se.b_dt_tinh.Rows[i_r_ma]["ma"].ToString();
				gr.ActiveRow.Cells["ma_tinh"].Value = b_ma;
				ten_huyen.Text = Cthuvien.se.b_dt_tinh.Rows[i_r_ma]["ten"].ToString() + " 0-Trung tâm tỉnh; 1-Huyện xã ";
				if (b_enter)
				{
					next_cell(gr, b_so_cot);
				}
				
			}
			else
			{
				MessageBox.Show("Tỉnh chưa khai báo.");
				gr_lke.ActiveRow.Cells["tinh"].Activate();
			}
		}
		/// <summary>
		/// Same lookup as P_KTRA_TN but never moves the cursor.
		/// </summary>
		private void P_KTRA_TINH_THANH(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
		{
			string b_ma = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
			int i_r_ma = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_tinh, "ma_tinh", b_ma.ToUpper());
			if (i_r_ma >= 0)
			{
				b_ma = Cthuvien.se.b_dt_tinh.Rows[i_r_ma]["ma"].ToString();
				gr.ActiveRow.Cells["ma_tinh"].Value = b_ma;
				ten_huyen.Text = Cthuvien.se.b_dt_tinh.Rows[i_r_ma]["ten"].ToString() + " 0-Trung tâm tỉnh; 1-Huyện xã ";
			}
			else
			{
				MessageBox.Show("Tỉnh chưa khai báo");
				gr_lke.ActiveRow.Cells["tinh"].Activate();
			}
		}
		private void P_KTRA_QT(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
		{
			int i = 0;
			se.se_nsd r_nsd = Cthuvien.se.Fse_KTRA();
			string b_ma = gr.ActiveRow.Cells["tinh"].Text.ToString().Trim();
			
				// A country picked as "XX-name" is cut to the part before '-'; a selected
				// drop-down row then takes precedence, and a null selection is ignored.
				if (b_ma.IndexOf("-") != -1)
				{
					b_ma = b_ma.Substring(0, b_ma.IndexOf("-"));
					gr_lke.ActiveRow.Cells["tinh"].Value = b_ma;
					b_ma_nuoc_spx = b_ma;
				}
				else
				{
					b_ma_nuoc_spx = b_ma;
				}
			try
			{
				b_ma = dr_tinh.SelectedRow.Cells["ma"].Text;
				b_ma_nuoc_spx = b_ma;
			}
			catch
			{

			}
			// A country is valid when some drop-down code contains "<code>-" or its first two
			// characters contain the code; an empty code matches the first row, and a code shorter
			// than two characters would throw in Substring.
			for (int n = 0; n < dr_tinh.Rows.Count; n++)
			{
				if (dr_tinh.Rows[n].Cells["ma"].Value.ToString().Contains(b_ma + "-"))
				{
					next_cell(gr, b_so_cot);
					ten_huyen.Text = dr_tinh.Rows[n].Cells["ten"].Value.ToString() + "  ";
					i=1;
					break;
				}
				if (dr_tinh.Rows[n].Cells["ma"].Value.ToString().Substring(0, 2).Contains(b_ma))
				{
					next_cell(gr, b_so_cot);
					ten_huyen.Text = dr_tinh.Rows[n].Cells["ten"].Value.ToString() + "  ";
					i=1;
					break;
				}
			}
			if(i==0)
			{ 
				MessageBox.Show("Lỗi: mã nước không hợp lệ");
			}
			else
			{
				gr.ActiveRow.Cells[b_cot].Value = b_ma;
			}

		}

		private void ktra_lbp(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
		{
			try
			{
				ten_huyen.Text = "";
				// The product list hint and the ",code1,code2," lookup string are built once and
				// cached in b_sp and b_ma_sp; later calls reuse them.
				if (b_sp == "")
				{
					DataTable b_props = Cthuvien.se.b_dt_sp.Copy();
					ten_huyen.Text = "";
					for (int i = 0; i < b_props.Rows.Count; i++)
					{
						ten_huyen.Text = ten_huyen.Text + b_props.Rows[i]["ma"].ToString() + "-" + b_props.Rows[i]["ten"].ToString() + "; ";
						b_ma_sp = b_ma_sp + "," + b_props.Rows[i]["ma"].ToString();
					}
					b_sp = ten_huyen.Text;
					b_ma_sp = b_ma_sp + ",";
				}
				else
				{
					ten_huyen.Text = b_sp;
				}
				se.se_nsd r_nsd = Cthuvien.se.Fse_KTRA();
				// For branches 610, 611 and 590 the customer's name is put in front of the product
				// hint.
				if (r_nsd.ma_dvi == "610" || r_nsd.ma_dvi == "611" || r_nsd.ma_dvi == "590")
				{
					string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Value.ToString();
					int i_br = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ma", b_ma_kh);
					if (i_br >= 0)
					{
						ten_huyen.Text = Cthuvien.se.b_dt_ma_kh.Rows[i_br]["ten"].ToString() + " : " + ten_huyen.Text;
					}
				}
			}
			catch
			{
				MessageBox.Show("Lỗi:Sai mã bưu phẩm");
			}
		}

		private void ktra_bill_dtac(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
		{
			try
			{
				ten_huyen.Text = "";
				if (b_sp == "")
				{
					DataTable b_props = Cthuvien.se.b_dt_sp.Copy();
					ten_huyen.Text = "";
					for (int i = 0; i < b_props.Rows.Count; i++)
					{
						ten_huyen.Text = ten_huyen.Text + b_props.Rows[i]["ma"].ToString() + "-" + b_props.Rows[i]["ten"].ToString() + "; ";
						b_ma_sp = b_ma_sp + "," + b_props.Rows[i]["ma"].ToString();
					}
					b_sp = ten_huyen.Text;
					b_ma_sp = b_ma_sp + ",";
				}
				else
				{
					ten_huyen.Text = b_sp;
				}
				next_cell(gr, b_so_cot);
			}
			catch
			{
				MessageBox.Show("Lỗi:Sai mã bưu phẩm");
			}
		}
	
		private void ktra_loai_bp(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
		{
			try
			{
				string ten_bp = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
				if (ten_bp == "") { return; }
				// The leading and trailing commas in b_ma_sp make this an exact code match, so "1"
				// does not match "10"; a blank type leaves the cursor in place.
				if (!b_ma_sp.Contains("," + ten_bp + ","))
				{
					MessageBox.Show("lỗi: loại bưu phẩm");
				}
				else
				{
					next_cell(gr, b_so_cot);
				}
			}
			catch
			{
				MessageBox.Show("Lỗi: Loại bưu phẩm");
			}
		}
		private void ktra_dv(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
		{
			try
			{
				string p_ma_dv = gr.ActiveRow.Cells[b_cot].Text.Trim().ToUpper();
				Cthuvien.se.se_nsd r_nsd = Cthuvien.se.Fse_KTRA();
				if (r_nsd.ma_dvi == "570")
				{
					// Branch 570 rejects an entry whose list contains the pair 01,13 adjacent in
					// that order.
					if (p_ma_dv.ToString().Contains("01,13"))
					{
						MessageBox.Show("Lỗi: dịch vụ " + p_ma_dv);
						return;
					}
				}
				string p_soh = gr.ActiveRow.Cells["so_hieu"].Text.Trim();
				string p_ma_kh = gr.ActiveRow.Cells["ma_kh"].Text.Trim();
				string[] b_props = System.Text.RegularExpressions.Regex.Split(p_ma_dv, ",");
				DataTable dt = new DataTable();
				DataTable dt_cod = new DataTable();
				if (p_ma_dv.Trim() != "")
				{
					try
					{
						dt = Cthuvien.bang.Fdt_LOC(Cthuvien.se.dv_gt, "so_hieu", p_soh);
					}
					catch { }
					try
					{
						dt_cod = Cthuvien.bang.Fdt_LOC(Cthuvien.se.cod, "so_hieu", p_soh);
					}
					catch { }
					for (int i = 0; i < b_props.Length; i++)
					{
						if (b_props[i].Trim() != "")
						{
							// A service not in b_ma_dv must be declared for this bill in dv_gt;
							// COD is exempt, and the first undeclared code stops the check before
							// the extra charge is computed.
							if (!b_ma_dv.Contains(string.Format(",{0},", b_props[i])))
							{
								if (Cthuvien.bang.Fi_TIM_ROW(dt, "ma", b_props[i]) < 0)
								{
									if (b_props[i] == "COD")
									{ }
									else
									{
										MessageBox.Show(string.Format("Lỗi: dịch vụ {0} chưa khai báo", b_props[i]));
										return;
									}
								}
							}
						}
					}
					// The extra-service charge is recomputed only when some service code was
					// typed.
					cuoc_bs1();
				}
				se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
				if (b_nsd.ma_dvi == "520")
				{
					// Branch 520 appends each known service name to the note on every pass, so
					// repeated checks add the names again.
					string b_gc = gr.ActiveRow.Cells["ghi_chu"].Text.Trim();
					DataTable b_dt = Cthuvien.se.b_dt_dv.Copy();
					for (int i = 0; i < b_props.Length; i++)
					{
						int i_br = Cthuvien.bang.Fi_TIM_ROW(b_dt, "ma", b_props[i].ToString());
						if (i_br >= 0)
						{
							b_gc = b_gc + "," + b_dt.Rows[i_br]["ten"].ToString();
						}
					}
					gr.ActiveRow.Cells["ghi_chu"].Value = b_gc;
				}
				// The cursor moves on only while b_loi_dv is empty.
				if (b_loi_dv == "") next_cell(gr_lke, b_so_cot);
			}
			catch (Exception ex)
			{
				MessageBox.Show("Lỗi: dịch vụ " + ex.Message);
			}

		}

	}
    
}
