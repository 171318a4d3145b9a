/*
 * Prepares the giao_dich_620 form when it loads: it fits the layout to the primary screen, fills
 * the lookup lists and sets up each control according to the user's unit code (ma_dvi) and feature
 * flags. It first scales widths, fonts and grid columns, then stretches the form and the two grids
 * (gr_lke, gr_ctu) to the screen and lines up the controls beside them. Data comes from one of two
 * paths: the owner form's selected document through CHUYEN_HANG, or today's date through P_LKE.
 * Results are kept in form fields (b_so_id_ctu, b_vat, b_kieu_cty and others) and in the
 * session-wide tables on se for use after loading.
 */
using System;
using System.Data;
using System.Drawing;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;

namespace QuameFen.Forms.GD
{
	public partial class giao_dich_620 : fnhap
	{
		private void giao_dich_Load(object sender, EventArgs e)
		{

			so_in.SelectedIndex = 0;
			// Session user record; its ma_dvi, kvuc and nsd drive most of the unit-specific
			// branches below.
			se.se_nsd l_ssua = se.Fse_KTRA();
			int h_man = (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height);
			int vtri_button2 = button2.Location.Y;
			int man_hinh = (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width);
			int form_rong = Width;
			int form_cao = Height;
			// On wide screens everything is scaled horizontally only, since Scale gets SizeF(x1,
			// 1). At 1366 px, x1 = 1351/1364 ≈ 0.9905; at 1920 px, x1 ≈ 1.392.
			if(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width >= 1366)
			{
				float x1 = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width * (float.Parse("1366") - float.Parse("15")) / float.Parse("1366") / float.Parse("1364"); float y1 = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height / float.Parse("595");
				System.Drawing.SizeF ti_le = new System.Drawing.SizeF(x1, 1f);
				this.Scale(ti_le);
				foreach (System.Windows.Forms.Control ctl in this.Controls)
				{
					// Every top-level control's font is replaced with Times New Roman at its
					// current point size times x1, so text grows or shrinks with the horizontal
					// scale.
					ctl.Font = new System.Drawing.Font("Times New Roman", ctl.Font.SizeInPoints * x1);
					if (ctl is GR_lke)
					{
						// Grid column widths are rounded down after scaling. With x1 ≈ 0.9905, a
						// 100 px column becomes floor(99.05) = 99.
						for (int j = 0; j < (ctl as GR_lke).DisplayLayout.Bands[0].Columns.Count; j++)
						{
							(ctl as GR_lke).DisplayLayout.Bands[0].Columns[j].Width = int.Parse(System.Math.Floor((double)((ctl as GR_lke).DisplayLayout.Bands[0].Columns[j].Width * x1)).ToString());
						}
					}
					if (ctl is UltraGrid)
					{
						for (int j = 0; j < (ctl as UltraGrid).DisplayLayout.Bands[0].Columns.Count; j++)
						{
							(ctl as UltraGrid).DisplayLayout.Bands[0].Columns[j].Width = int.Parse(System.Math.Floor((double)((ctl as UltraGrid).DisplayLayout.Bands[0].Columns[j].Width * x1)).ToString());
						}
					}
				}
			}
			else
			{
				// On narrower screens the form is sized with P_KTHUOC rather than Scale, and the
				// fonts are not changed.
				float x1 = float.Parse(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width.ToString()) * 1351 / 1366 / float.Parse("1364"); float y1 = float.Parse(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height.ToString()) * 8 / 10 / float.Parse("595");
				form.P_KTHUOC(this, 1364, 603);

				if (gr_lke.Width > (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width - 20))
				{
					// If gr_lke still does not fit, x1 is set so the new gr_lke width works out to
					// 1142 × screen width / 1280. At 1280 px with gr_lke at 1300, x1 = 1142/1300
					// and gr_lke becomes 1142; gr_ctu is shrunk by the same factor.
					x1 = float.Parse("1142") / float.Parse("1280.000") * (float.Parse(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width.ToString())) / float.Parse(gr_lke.Width.ToString());
					gr_lke.Width = int.Parse(System.Math.Floor((double)(gr_lke.Width * x1)).ToString()); gr_ctu.Width = int.Parse(System.Math.Floor((double)(gr_ctu.Width * x1)).ToString());
				}


			}

			// The sizes are read again here because Scale and P_KTHUOC have already changed Width
			// and Height.
			h_man = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height; form_cao = Height; man_hinh = (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width); form_rong = this.Width;

			// The form height is stretched to the screen, keeping a 105 px margin below 800 px and
			// 95 px otherwise. With h_man 768 and form_cao 603, Height grows by 60.
			if (h_man < 800)
			{
				Height = Height + (h_man - form_cao - 105);
			}
			else
			{
				Height = Height + (h_man - form_cao - 95);
			}

			// Both grids always grow by h_man − form_cao − 95, whichever margin the form used, and
			// panel1 is then moved to sit 5 px under gr_lke.
			gr_lke.Height += (h_man - form_cao - 95);
			gr_ctu.Height += (h_man - form_cao - 95);
			panel1.Top = gr_lke.Top + gr_lke.Height + 5;


			// The right margin depends on the width band. At 1366 px with form_rong 1364 the form
			// grows by 1366 − 1364 − 15 = −13, giving 1351.
			if (man_hinh >= 1920)
			{
				this.Width = this.Width + (man_hinh - form_rong - 5);
			}
			if ((man_hinh < 1900) & (man_hinh >= 1600))
			{
				this.Width = this.Width + (man_hinh - form_rong - 10);
			}
			if ((man_hinh >= 1360) & (man_hinh < 1600))
			{
				this.Width = this.Width + (man_hinh - form_rong - 15);
			}
			if ((man_hinh < 1360) & (man_hinh >= 1028))
			{
				this.Width = this.Width + (man_hinh - form_rong - 45);
			}
			if ((man_hinh < 1028))
			{
				this.Width = this.Width + (man_hinh - form_rong - 75);
			}
			this.Top = 0;
			this.Left = 0;
			// gr_ctu goes 10 px right of gr_lke, and so_hieu is right-aligned to gr_ctu's edge;
			// ultraLabel3 follows so_hieu and is moved again further down.
			gr_ctu.Left = gr_lke.Left + gr_lke.Width + 10;
			so_hieu.Left = gr_ctu.Left + gr_ctu.Width - so_hieu.Width;

			ultraLabel3.Left = so_hieu.Left - 35;

			kenh.CHUAN_BI_SO_LIEU_SESSION();

			if (lenh.FQL_KTRA("ket_noi") == "C")
			{
				lbl_knoi.Visible = true; knoi.Visible = true;
			}
			// When an owner form exists, its "ret_so_ctu" text is the document key. The
			// CPN_CTU_TEN lookup must return at least one row so that b_so_id_ctu can be read.
			if (this.Owner != null)
			{
				string ma_ctu = this.Owner.Controls["ret_so_ctu"].Text;
				b_so_id_ctu = dbsql.Fdt_LKE(new object[] { ma_ctu }, "CPN_CTU_TEN").Rows[0]["so_id_ctu"].ToString();
				ma_bcuoc.DataSource = dbsql.Fdt_LKE("BP_MA_BCUOC_DT"); ma_bcuoc.DisplayMember = "ten"; ma_bcuoc.ValueMember = "ma";

				knoi.DataSource = dbsql.Fdt_LKE("BP_MA_KNOI"); knoi.DisplayMember = "ten"; knoi.ValueMember = "ma";

				CHUYEN_HANG(b_so_id_ctu, "0");

				// After CHUYEN_HANG fills the grid, any row whose so_id matches the owner's key
				// gets its second cell activated and put into edit mode.
				for (int i = 0; i < gr_lke.Rows.Count; i++)
				{
					if (gr_lke.Rows[i].Cells["so_id"].Value.ToString() == ma_ctu)
					{

						gr_lke.Rows[i].Cells[1].Activate();
						gr_lke.PerformAction(UltraGridAction.EnterEditMode);

					}
				}


			}
			else
			{
				// Without an owner, the entry date and time default to now, and the date is turned
				// into a number for the CPN_CTU_LKE query.
				ngay_nh.Text = System.DateTime.Now.ToString("dd/MM/yyyy");
				gio_nh.Text = System.DateTime.Now.ToString("HH:mm");
				int ngay_ht;
				if (ngay_nh.Text.Contains("/"))
				{
					ngay_ht = chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10));
				}
				else
				{
					// This fallback reads the text as ddMMyyyy and rebuilds it as yyyyMMdd, e.g.
					// "15092014" gives 20140915.
					ngay_ht = int.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2));
				}

				DataSet ds_ctu = dbsql.Fds_LKE(new object[] { ngay_ht.ToString() }, "CPN_CTU_LKE");
				DataTable dt_bc = ds_ctu.Tables[1];
				// Tables 1 and 2 of the result feed ma_bcuoc and knoi. A missing table or an empty
				// list is swallowed, so the form still loads with that combo empty.
				try
				{ ma_bcuoc.DataSource = dt_bc; ma_bcuoc.SelectedIndex = 0; }
				catch (Exception)
				{

				}
				try
				{
					DataTable dt_knoi = ds_ctu.Tables[2];
					knoi.DataSource = dt_knoi;
					knoi.SelectedIndex = 0;
				}
				catch { }


				P_LKE();
			}

			//Neu co thi hien Tung Nuoc
			b_cuoc_qt_vnd = lenh.FQL_KTRA("cuoc_qt_vnd");
			// The international-charge controls are shown only when the cuoc_qt_vnd flag is "C";
			// the flag value is also kept in b_cuoc_qt_vnd.
			if (b_cuoc_qt_vnd == "C")
			{
				tn_qt.Visible = true;
				lbl_den.Visible = true;
			}

			//Neu don vi 190 thi khong co VND
			if (l_ssua.ma_dvi == "190")
			{
				// Unit 190 fixes the currency to VND and hides the VAT and currency controls. The
				// khai_thac layout below checks those Visible states, so this block has to run
				// first.
				chk_vat.Checked = false;
				chk_vat.Visible = false;
				lbl_nte.Visible = false;
				ma_nt.Text = "VND";
				ma_nt.Visible = false;
			}
			ultraLabel3.Left = so_hieu.Left - 30;

			try
			{
				if (lenh.FQL_KTRA("khai_thac") == "C")
				{
					// The right-hand side is integer arithmetic, so the factor is a whole number:
					// 1366 px gives 10 and 1920 px gives 14.
					float ti_le_dvi = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width * 10 / 1366;

					lbl_tp.Visible = false;
					ma_bcuoc.Visible = false;
					chk_dtac.Visible = false;
					tui_so.Visible = false;
					lbl_cso.Visible = false;

					int tang1 = int.Parse(Math.Floor(45f * ti_le_dvi).ToString());
					if (tn_qt.Visible != true) { tang1 += 100; }

					// The header controls are laid out from gio_nh to the right with fixed gaps.
					// lbl_ct and ten_ctu start after gio_nh when VAT and currency are hidden, and
					// after chk_vat otherwise.
					lbl_den.Left = gio_nh.Left + 45;
					tn_qt.Left = lbl_den.Left + 30;
					lbl_nte.Left = tn_qt.Left + 45;
					ma_nt.Left = lbl_nte.Left + 110;
					chk_vat.Left = ma_nt.Left + 45;

					if (chk_vat.Visible == false & ma_nt.Visible == false)
					{
						lbl_ct.Left = gio_nh.Left + 50;
						ten_ctu.Left = lbl_ct.Left + 100;
					}
					else
					{
						lbl_ct.Left = chk_vat.Left + 50;
						ten_ctu.Left = lbl_ct.Left + 115;
					}

				}
			}
			catch
			{ }

			try
			{
				if (lenh.FQL_KTRA("tu_dvi") == "C")
				{
					tinh_gui.Visible = true;
					lbl20.Visible = true;
				}

			}
			catch
			{ }

			// The sender area text defaults to the user's kvuc from the session.
			tinh_gui.Text = l_ssua.kvuc;

			if (lenh.FQL_KTRA("thanh_toan") == "K")
			{
				btn_in_nhieu.Visible = false;
			}
			// The VAT, service VAT and exchange-rate settings are read once here and kept in
			// fields for later use by the form.
			b_vat = lenh.FQL_HOI("vat", "1", "", "", "");
			b_vat_dv = lenh.FQL_HOI("vat_dv", "1", "", "", "");
			b_tg = lenh.FQL_HOI("ty_gia", "1", "", "", "");
			// The same country table is bound to dr_tinh and dr_den, so both dropdowns share one
			// data source.
			DataTable dt_dn_nuoc = dbsql.Fdt_LKE("CPN_NUOC_LKE"); bang.P_DOI_VTRI(ref dt_dn_nuoc, "ma", "ten");
			dr_tinh.DataSource = dt_dn_nuoc; dr_tinh.DisplayMember = "ten"; dr_tinh.ValueMember = "ma";
			dr_den.DataSource = dt_dn_nuoc;
			b_dt_sp = dbsql.Fdt_LKE("CPN_MA_LOAI_SP_XEM");
			// The customer list is loaded once into the session and reused. Copies are taken so
			// that the row and column changes below do not alter the shared table.
			if (se.b_dt_ma_kh.Rows.Count < 1) { se.b_dt_ma_kh = dbsql.Fdt_LKE("CPN_MA_KH_DS"); }
			DataTable dt_kh_cu = se.b_dt_ma_kh.Copy();
			// P_BO_HANG is applied to the copy for loai "2" and "3" before it is bound to the
			// customer dropdowns.
			bang.P_BO_HANG(ref dt_kh_cu, "loai", "2"); bang.P_BO_HANG(ref dt_kh_cu, "loai", "3");

			if (l_ssua.ma_dvi == "210")
			{
				// For unit 210 each code becomes ma + "-" + cmt (e.g. "KH01" and "123" give
				// "KH01-123") before cmt is dropped, and the grid's ma_kh column gets
				// contains-style suggestion with autocomplete.
				bang.P_BO_COT(ref dt_kh_cu, new[] { "ma_dvi", "dchi", "mst", "so_dt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no", "dchi_lh", "di_dong", "dien_thoai", "email", "mat_khau", "bhoat_dong" });
				for (int i = 0; i < dt_kh_cu.Rows.Count; i++)
				{
					dt_kh_cu.Rows[i]["ma"] = dt_kh_cu.Rows[i]["ma"].ToString() + "-" + dt_kh_cu.Rows[i]["cmt"].ToString();
				}
				bang.P_BO_COT(ref dt_kh_cu, new[] { "cmt" });
				gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
				gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;

			}
			else if (l_ssua.ma_dvi == "190")
			{
				bang.P_BO_COT(ref dt_kh_cu, new[] { "ma_dvi", "dchi", "mst", "so_dt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "cong_no", "dchi_lh", "di_dong", "dien_thoai", "email", "mat_khau", "bhoat_dong", "cmt", "mo_ta" });
				for (int i = 0; i < dt_kh_cu.Rows.Count; i++)
				{
					// For unit 190 the ma column is replaced by ten_tat, so the dropdown's values
					// are the short names.
					dt_kh_cu.Rows[i]["ma"] = dt_kh_cu.Rows[i]["ten_tat"].ToString();
				}
				bang.P_BO_COT(ref dt_kh_cu, new[] { "ten_tat" });
				gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
				gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;

			}

			else
			{

				// For all other units, cmt and ten_tat are removed along with the contact and bank
				// columns.
				bang.P_BO_COT(ref dt_kh_cu, new[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no", "dchi_lh", "di_dong", "dien_thoai", "email", "mat_khau", "bhoat_dong" });
			}

			dr_kh_cu.DataSource = dt_kh_cu; dr_kh.DataSource = dt_kh_cu;
			dr_kh.DisplayLayout.Bands[0].Columns[1].Width = 300;

			DataTable dt_cbo = se.b_dt_cbo.Copy();
			bang.P_BO_COT(ref dt_cbo, new[] { "ten" });
			dr_cbo.DataSource = dt_cbo;

			if (l_ssua.ma_dvi == "380")
			{
				gr_lke.DisplayLayout.Bands[0].Columns["phong"].Header.Caption = "N.nhận"; phong.Checked = true;
			}

			if (l_ssua.ma_dvi == "640" || l_ssua.ma_dvi == "170" || l_ssua.ma_dvi == "171")
			{
				chk_vat.Enabled = false; chk_vat.Checked = true;
			}

			// The print-template picker appears only when CPN_LOAI_TIEU_DE returns more than one
			// "phieu_thu" row; each item's key is its row index as a string.
			object[] ttr = { "phieu_thu", };
			DataTable dt_tt_tr = new DataTable();
			dt_tt_tr = (dbsql.Fdt_LKE(ttr, "CPN_LOAI_TIEU_DE"));
			if (dt_tt_tr.Rows.Count > 1)
			{
				mau_in.Visible = true;

				mau_in.Items.Clear(); for (int ie = 0; ie < dt_tt_tr.Rows.Count; ie++)
				{
					mau_in.Items.Add(ie.ToString(), dt_tt_tr.Rows[ie]["ten"].ToString());
				}
				mau_in.SelectedIndex = 0;
			}
			// For units 300, 990 and 620 the entry date can be changed only when the CPN/NBO/Q
			// permission returns "C".
			if ((l_ssua.ma_dvi == "300") || (l_ssua.ma_dvi == "990") || (l_ssua.ma_dvi == "620"))
			{
				if (lenh.FQL_HOI_Q("CPN", "NBO", "Q") != "C")
				{
					this.ngay_nh.Enabled = false;
				}
			}
			// The payment-code dropdown is built in memory with T, C and P, and the listed units
			// also get N as a fourth row.
			DataTable dt_ma_cf = new DataTable();
			dt_ma_cf.Columns.Add("ma", typeof(string));
			dt_ma_cf.Rows.Add(); dt_ma_cf.Rows.Add(); dt_ma_cf.Rows.Add();
			dt_ma_cf.Rows[0][0] = "T"; dt_ma_cf.Rows[1][0] = "C"; dt_ma_cf.Rows[2][0] = "P";
			if (l_ssua.ma_dvi == "150" || l_ssua.ma_dvi == "683" || l_ssua.ma_dvi == "640" || l_ssua.ma_dvi == "641" || l_ssua.ma_dvi == "642")
			{
				dt_ma_cf.Rows.Add();
				dt_ma_cf.Rows[3][0] = "N";
			}
			dr_ttoan.DataSource = dt_ma_cf; dr_ttoan.DisplayMember = "ma"; dr_ttoan.ValueMember = "ma";
			gr_lke.DisplayLayout.Override.TipStyleCell = TipStyle.Hide;


			this.b_xem_cuoc = lenh.FQL_HOI_Q("CPN", "NTN", "X");

			this.b_nhap_kh = lenh.FQL_KTRA("nhap_kh");//co the phan biet khachs hang cu moi
			// When the entry date's numeric form is below 20140915, b_nhap_kh is forced to "K"
			// whatever the flag says.
			int so_ngay = chuyen.CNG_SO(ngay_nh.Text);
			if (so_ngay < 20140915) this.b_nhap_kh = "K";
			DataTable dt_kh = se.b_dt_ma_kh.Copy();
			// In customer-entry mode ten_ctu lists customers from the session table with ma and
			// ten_tat passed to P_DOI_VTRI, and the grid's ma_kh column is disabled.
			if (this.b_nhap_kh == "C")
			{
				lbl_ct.Text = "Khách hàng";
				bang.P_BO_COT(ref dt_kh, new[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "cong_no", "dchi_lh", "ten", "mat_khau" });
				bang.P_DOI_VTRI(ref dt_kh, "ma", "ten_tat");
				ten_ctu.DataSource = dt_kh;
				ma_kh.Visible = false; ma_kh.Checked = false;
				gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].CellActivation = Activation.Disabled;
			}
			// The service and price tables are stored on se for the session; the price list is
			// fetched for the entry date as a number.
			se.b_dt_dv = dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
			int ngay = chuyen.CNG_SO(ngay_nh.Text);
			se.b_dt_dv_gt = dbsql.Fdt_LKE(new object[] { ngay, 2 }, "BP_MA_KGIA_LKE");


			try
			{
				// The input controls above the grid are lined up with the matching columns by
				// reading the cell rectangles of row 0. With no rows or no UI element this throws,
				// and the catch leaves the control where it was.
				System.Drawing.Rectangle rec_huyen_sua = gr_lke.Rows[0].Cells["huyen"].GetUIElement().Rect; huyen.Left = rec_huyen_sua.Left;
				System.Drawing.Rectangle kluong_sua = gr_lke.Rows[0].Cells["kluong"].GetUIElement().Rect; kluong.Left = kluong_sua.Left;
				System.Drawing.Rectangle vung_sau_sua = gr_lke.Rows[0].Cells["vung_sau"].GetUIElement().Rect; vung_sau.Left = vung_sau_sua.Left;
				System.Drawing.Rectangle cod_sua = gr_lke.Rows[0].Cells["cod"].GetUIElement().Rect; cod.Left = cod_sua.Left;
			}
			catch { }

			// Each try block is separate, so a missing column only stops alignment inside its own
			// block. A failure here skips the rest of this group but not the blocks after it.
			try
			{
				System.Drawing.Rectangle cuoc_chinh_sua = gr_lke.Rows[0].Cells["cuoc_chinh"].GetUIElement().Rect;
				cuoc_chinh.Left = cuoc_chinh_sua.Left;
				System.Drawing.Rectangle cuoc_bs_sua = gr_lke.Rows[0].Cells["cuoc_bs"].GetUIElement().Rect;
				cuoc_bs.Left = cuoc_bs_sua.Left;
				System.Drawing.Rectangle dthu_sua = gr_lke.Rows[0].Cells["dthu"].GetUIElement().Rect;
				dthu.Left = dthu_sua.Left;
				System.Drawing.Rectangle pt_tt_sua = gr_lke.Rows[0].Cells["pt_tt"].GetUIElement().Rect;
				pt_tt.Left = pt_tt_sua.Left;
				System.Drawing.Rectangle ghi_chu_sua = gr_lke.Rows[0].Cells["ghi_chu"].GetUIElement().Rect;
				ghi_chu.Left = ghi_chu_sua.Left;
			}
			catch { }


			try
			{ System.Drawing.Rectangle kluong_qd_sua = gr_lke.Rows[0].Cells["kluong_qd"].GetUIElement().Rect; kluong_qd.Left = kluong_qd_sua.Left; }
			catch { }

			try
			{ System.Drawing.Rectangle tinh_sua = gr_lke.Rows[0].Cells["tinh"].GetUIElement().Rect; tinh.Left = tinh_sua.Left; }
			catch { }

			try
			{
				// For unit 631 the dchi box is placed over the ten_kh column and shown; the ADMIN
				// user also sees its computed Left in a message box.
				if (l_ssua.ma_dvi == "631")
				{
					System.Drawing.Rectangle dchi_sua = gr_lke.Rows[0].Cells["ten_kh"].GetUIElement().Rect;
					dchi.Left = dchi_sua.Left;
					dchi.Visible = true;
					if (l_ssua.nsd == "ADMIN")
					{
						System.Windows.Forms.MessageBox.Show(dchi.Left.ToString());
					}

				}
			}
			catch { }

			try
			{
				System.Drawing.Rectangle ng_nhan_sua = gr_lke.Rows[0].Cells["ng_nhan"].GetUIElement().Rect;
				ng_nhan.Left = ng_nhan_sua.Left;
			}
			catch { }
			// Every unit in this list gets b_kieu_cty "740"; other units leave the field
			// unchanged.
			if (l_ssua.ma_dvi == "740" || l_ssua.ma_dvi == "741" || l_ssua.ma_dvi == "743" ||
					l_ssua.ma_dvi == "210" || l_ssua.ma_dvi == "631" | l_ssua.ma_dvi == "730" || l_ssua.ma_dvi == "760" ||
					 l_ssua.ma_dvi == "170" || l_ssua.ma_dvi == "171" || l_ssua.ma_dvi == "172" || l_ssua.ma_dvi == "680" ||

			 l_ssua.ma_dvi == "681" || l_ssua.ma_dvi == "682" || l_ssua.ma_dvi == "683" || l_ssua.ma_dvi == "685" ||
			 l_ssua.ma_dvi == "685" || l_ssua.ma_dvi == "686" || l_ssua.ma_dvi == "687" || l_ssua.ma_dvi == "688" || l_ssua.ma_dvi == "689" || l_ssua.ma_dvi == "690" || l_ssua.ma_dvi == "691" ||

			 l_ssua.ma_dvi == "180" || l_ssua.ma_dvi == "181" || l_ssua.ma_dvi == "182" || l_ssua.ma_dvi == "183" || l_ssua.ma_dvi == "184" ||
			 l_ssua.ma_dvi == "110" ||
			 l_ssua.ma_dvi == "120" || l_ssua.ma_dvi == "141" || l_ssua.ma_dvi == "144" ||
			 l_ssua.ma_dvi == "280" ||
			 l_ssua.ma_dvi == "260" || l_ssua.ma_dvi == "261" || l_ssua.ma_dvi == "262" ||
			 l_ssua.ma_dvi == "300" || l_ssua.ma_dvi == "310" || l_ssua.ma_dvi == "320" || l_ssua.ma_dvi == "330" || l_ssua.ma_dvi == "350" || l_ssua.ma_dvi == "351" ||

			 l_ssua.ma_dvi == "620" ||
			 l_ssua.ma_dvi == "470" ||
			 l_ssua.ma_dvi == "642" ||
			 l_ssua.ma_dvi == "380" ||
			 l_ssua.ma_dvi == "390" || l_ssua.ma_dvi == "400" || l_ssua.ma_dvi == "401" ||
			 l_ssua.ma_dvi == "290" ||
			 l_ssua.ma_dvi == "420" ||
			 l_ssua.ma_dvi == "430" || l_ssua.ma_dvi == "440" || l_ssua.ma_dvi == "460" ||
			 l_ssua.ma_dvi == "500" ||
			 l_ssua.ma_dvi == "220" || l_ssua.ma_dvi == "340" || l_ssua.ma_dvi == "660" ||
			 l_ssua.ma_dvi == "550" ||
			 l_ssua.ma_dvi == "510" ||
			 l_ssua.ma_dvi == "580" ||
			 l_ssua.ma_dvi == "240" ||
			 l_ssua.ma_dvi == "590" || l_ssua.ma_dvi == "591" ||
			 l_ssua.ma_dvi == "360" ||
			 l_ssua.ma_dvi == "850" ||
			 l_ssua.ma_dvi == "100" ||
			 l_ssua.ma_dvi == "900" ||
			 l_ssua.ma_dvi == "920" ||
			 l_ssua.ma_dvi == "910" ||
			 l_ssua.ma_dvi == "930" ||
			 l_ssua.ma_dvi == "160" ||
			 l_ssua.ma_dvi == "130" ||
			 l_ssua.ma_dvi == "820" ||
			 l_ssua.ma_dvi == "130" ||
			 l_ssua.ma_dvi == "940" ||
			 l_ssua.ma_dvi == "950" ||
			 l_ssua.ma_dvi == "520" ||
			 l_ssua.ma_dvi == "410" || l_ssua.ma_dvi == "640" || l_ssua.ma_dvi == "641" || l_ssua.ma_dvi == "642" ||
			 l_ssua.ma_dvi == "650" ||
			 l_ssua.ma_dvi == "960" || l_ssua.ma_dvi == "961" || l_ssua.ma_dvi == "962" || l_ssua.ma_dvi == "963" || l_ssua.ma_dvi == "964" || l_ssua.ma_dvi == "965" ||
			 l_ssua.ma_dvi == "980" ||
			 l_ssua.ma_dvi == "490" ||
			 l_ssua.ma_dvi == "960" ||
			 l_ssua.ma_dvi == "961" ||
			 l_ssua.ma_dvi == "962" ||
			 l_ssua.ma_dvi == "963" ||
			 l_ssua.ma_dvi == "964" ||
			 l_ssua.ma_dvi == "965" ||
			 l_ssua.ma_dvi == "700" ||
			 l_ssua.ma_dvi == "710" ||
			 l_ssua.ma_dvi == "720" ||
			 l_ssua.ma_dvi == "990" ||
			 l_ssua.ma_dvi == "620")
			{
				b_kieu_cty = "740";
			}
			// This check comes last, so unit 210, which is also in the list above, ends with
			// "200".
			if (l_ssua.ma_dvi == "200" || l_ssua.ma_dvi == "210")
			{
				b_kieu_cty = "200";
			}
		}
	}
}
