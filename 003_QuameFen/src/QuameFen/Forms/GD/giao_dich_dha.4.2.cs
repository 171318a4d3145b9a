/*
 * Validates cells of the active row in an entry grid for customer code, payment method, weight and
 * item type, and looks up district codes. Each check reads the current unit code from the session
 * (Cthuvien.se.Fse_KTRA().ma_dvi), and many branches depend on it. Values are checked against
 * session-cached tables or stored procedures, and dependent cells and controls are filled in. The
 * cursor moves on through next_cell(gr, b_so_cot) only when a check passes; on failure a message
 * is shown and focus stays on the cell. Several reads and writes go to gr_lke, whichever grid is
 * passed in.
 */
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

		#endregion 
		/// <summary>
		/// b_ma_sp holds the allowed item-type codes for ktra_loai_bp, delimited by commas and with
		/// a comma at each end.
		/// </summary>
		public string b_ma_dv, b_sp, b_ma_sp;
		public bool b_enter = false;
		/// <summary>
		/// Validates the customer code in column b_cot, then fills the room dropdown, the VAT
		/// checkbox, the receiver cell and the district label from the customer tables before
		/// moving on.
		/// </summary>
		private void ktra_kh(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)		{
			se.se_nsd r_nsd = Cthuvien.se.Fse_KTRA();
			string b_ma = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
			if (r_nsd.ma_dvi == "156" || r_nsd.ma_dvi == "545" || r_nsd.ma_dvi == "546" || r_nsd.ma_dvi == "547")
			{
				// For these units only the part before the first dash is kept as the code, e.g.
				// "ABC-12" becomes "ABC", and it is written back to ma_kh and b_ma_kh_spx.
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
				// In unit 631, six-character codes starting with KG or VT pass. Any other code
				// found in the customer table at an index above zero is rejected, and the message
				// shows that row's mo_ta.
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
				// The procedure gets the bill number and the customer code. A first cell of "0" on
				// a row with no so_id (a new row) counts as a duplicate bill. Any exception here
				// is ignored and the checks go on.
				try
				{
					Object[] p_pr = { b_soh, b_ma };
					DataTable b_dt = Cthuvien.dbsql.Fdt_LKE(p_pr, "CPN_KTRA_BP_KH");
					if (b_dt.Rows[0][0].ToString() == "0" & b_so_id == "")
					{
						MessageBox.Show("Lỗi: Trùng bill khách hàng " + b_ma);
						return;
					}
					
				}
				catch { }
				if(b_so_id_sdbs != "0")
				{
					int i_br = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ma", b_ma);
					ten_ctu.Text = Cthuvien.se.b_dt_ma_kh.Rows[i_br]["ten_tat"].ToString();
				}
			}
			Object[] b_pr = { b_ma };
			if (r_nsd.ma_dvi != "520")
			{
				// Outside unit 520, the room list is the rows of b_dt_phong_kh for this customer,
				// without the ma_kh column.
				DataTable dt_phong = Cthuvien.bang.Fdt_LOC(Cthuvien.se.b_dt_phong_kh, "ma_kh", b_ma);
				Cthuvien.bang.P_BO_COT(ref dt_phong, "ma_kh");
				dr_phong.DataSource = dt_phong;
				dr_phong.DisplayMember = "ma";
				dr_phong.ValueMember = "ten";
			}
			else{
				// The customer table is reloaded from CPN_MA_KH_DS only when the session cache is
				// empty.
				if (Cthuvien.se.b_dt_ma_kh.Rows.Count < 1)
					Cthuvien.se.b_dt_ma_kh = Cthuvien.dbsql.Fdt_LKE("CPN_MA_KH_DS");
				// This works on a copy, so the row and column removals below leave the shared
				// session table unchanged.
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
			// The VAT box is checked only when the ktra_vat parameter for this customer is exactly
			// "C".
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
				// If no customer row matches, Rows[0] throws and the catch skips the receiver
				// fill.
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
				// With no matching customer row this line throws. next_cell is then skipped and
				// control goes to the catch, so the cursor stays put.
				ten_huyen.Text = dr.Rows[0]["ten"].ToString();
				next_cell(gr, b_so_cot);
			}
			catch (Exception)
			{
				// Only unit 210 sends focus to the province cell, in edit mode, when the customer
				// lookup fails.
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
		/// <summary>
		/// Normalises the payment method and keeps the "Thu &lt;amount&gt;;" prefix of the note in
		/// step with the invoice and COD amounts.
		/// </summary>
		private void ktra_ttoan(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
		{
			se.se_nsd r_nsd = Cthuvien.se.Fse_KTRA();
			string b_ttoan = gr_lke.ActiveRow.Cells["pt_tt"].Value.ToString(); ;
			string b_mbc = "";
			try
			{
				b_mbc = ma_bcuoc.SelectedValue.ToString();
			}
			catch { }
			string b_cuoc_cod = "0";
			// Any value other than C, T or P is set to "C". b_ttoan keeps the old value, so the
			// "N" branch below still runs after N has been changed to C.
			if (b_ttoan == "C" || b_ttoan == "T" || b_ttoan == "P")
			{

			}
			else
			{
				gr_lke.ActiveRow.Cells["pt_tt"].Value = "C";
			}
			if (b_ttoan == "N")
			{
				// First pass: if the note lacks "Thu <tien_hd>;", that text is put in front of the
				// note (not in unit 150).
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
					// When the prefix is already there, the whole note is replaced with "Thu
					// <tien_hd + cuoc_cod>;". For example, tien_hd 100000 and cuoc_cod 20000 give
					// 120000, formatted by CH_CSO. Any other note text is lost (not in units 150
					// and 550).
					double f_thu = Cthuvien.chuyen.CSO_SO(gr_lke.ActiveRow.Cells["tien_hd"].Value.ToString()) + Cthuvien.chuyen.CSO_SO(gr_lke.ActiveRow.Cells["cuoc_cod"].Value.ToString());
					b_gc = "Thu " + Cthuvien.chuyen.CH_CSO(f_thu.ToString(), -1) + ";";
					if (r_nsd.ma_dvi == "150" || r_nsd.ma_dvi == "550")
					{ }
					else gr_lke.ActiveRow.Cells["ghi_chu"].Value =  b_gc;
				}
			}
			next_cell(gr, b_so_cot);
		}
		/// <summary>
		/// Validates the weight, computes the main charge and decides whether the cursor may leave
		/// the weight cell.
		/// </summary>
		private void ktra_kluong(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
		{
			se.se_nsd r_nsd = Cthuvien.se.Fse_KTRA();
			string b_kluong_qd = gr.ActiveRow.Cells["kluong_qd"].Text.ToString().Trim();
			// An empty or zero converted weight is set to the trimmed text of kluong.
			if (b_kluong_qd == "" || b_kluong_qd == "0")
			{
				string b_kluong = gr_lke.ActiveRow.Cells["kluong"].Text.Replace("_", "").Replace(",", "").Trim();
				if (b_kluong_kg == "1")
				{
					if(b_kluong.StartsWith("."))
					{ 
					    b_kluong = "0" + b_kluong; 
					}

				}
				gr.ActiveRow.Cells["kluong_qd"].Value = gr.ActiveRow.Cells["kluong"].Text.ToString().Trim();
			}
			if (trang_thai.Text == "Treo")
			{
				next_cell(gr, b_so_cot);
			}
			else
			{
				// With the partner box ticked, an empty partner selection is rejected. A null
				// selection makes ToString throw, and it then passes only if the khai_thac
				// permission is "C".
				if (chk_dtac.Checked)
				{
					try
					{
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
							// cuoc_chinh1 computes the charge before the checks below. Unit 631
							// skips the calculation and moves on at once.
							cuoc_chinh1();
							string b_ma = gr_lke.ActiveRow.Cells["ma_kh"].Text;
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
									
									// For units not in the list, a main charge of zero or less
									// keeps focus on the weight cell, so a price must be found
									// first.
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
					// Exceptions from the charge calculation or the cell reads are reported as a
					// weight error, and focus does not move.
					MessageBox.Show("lỗi: khối lượng " + ex.Message);
				}
			}

		}
		/// <summary>
		/// Returns the string "true" or "false", not a bool: whether district b_huyen exists in
		/// province b_tinh. Only the district code is uppercased before the lookup; the province
		/// code must match as given.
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


	
		/// <summary>
		/// The item type passes only if ",&lt;code&gt;," appears in b_ma_sp. So with ",TL,HH," the
		/// code "TL" matches, but "T" does not.
		/// </summary>
		private void ktra_loai_bp(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
		{
			try
			{
				string ten_bp = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
				// An empty cell returns with no message and no cursor move.
				if (ten_bp == "") { return; }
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
				// This also catches a null b_ma_sp, because Contains then throws.
				MessageBox.Show("Lỗi: Loại bưu phẩm");
			}
		}

	}
    
}
