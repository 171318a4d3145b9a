/*
 * Sets up the report-viewer form when it loads. It first rescales the form, its fonts and grid
 * columns to the primary screen's width, then stretches the result grids and sizes the form to
 * nearly fill the screen from the top-left corner. Next it copies the caption, date and visibility
 * values held in the m_ fields into the filter controls, and uses m_ten_bao_cao to choose which
 * result grid, buttons and extra filters are shown. The pickers ma_dt, ma_kh, ma_cbo, tt_knai,
 * tt_phat, dr_mau and ddl_buu_cuc are filled from copies of tables cached on se, from database
 * lookups, or from small tables built here, and the signed-in user's unit code narrows or extends
 * those choices. The m_ fields are read only here, so they must be set before the form is shown.
 */
using Cthuvien;
using QuameFen.Classes;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabbedMdi;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace QuameFen.Forms
{
	public partial class xem_bao_cao_khai_thac : fnhap
    {
		/// <summary>
		/// Load handler that does all the layout and filter setup in one pass; the later
		/// report-specific blocks depend on the defaults set before them, so the order of the steps
		/// matters.
		/// </summary>
		private void xem_bao_cao_Load(object sender, EventArgs e)
		{
            // Screen and form heights are taken before any scaling and are read again after it,
            // because the scaling steps can change the form's size.
            int cao_man_hinh = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;
            int cao_form = this.Height;
			// Screens at least 1366 pixels wide are scaled up proportionally; narrower screens
			// take the fixed-size path in the else branch.
			if (((float)Screen.PrimaryScreen.Bounds.Width >= 1366f))
			{
				// Horizontal factor equals screen width times 1351/1366, divided by 1364. For a
				// 1920-pixel screen: 1920 × 1351 / 1366 ≈ 1898.9, / 1364 ≈ 1.392. At exactly 1366
				// pixels the factor is 1351/1364 ≈ 0.990.
				float ty_le_rong = Screen.PrimaryScreen.Bounds.Width * (float.Parse("1366") - float.Parse("15")) / float.Parse("1366") / float.Parse("1364");
				float ty_le_cao = Screen.PrimaryScreen.Bounds.Height / float.Parse("595");
                // Only the width is scaled; the height factor is fixed at 1, and height is handled
                // later by adding the spare screen height to each grid.
                SizeF scale = new SizeF(ty_le_rong, 1f);
				base.Scale(scale);
				// Loops over the form's direct child controls only; controls nested inside panels
				// or tabs are not visited by this loop.
				foreach (Control control in base.Controls)
				{
					// Each font is replaced with Times New Roman at the old point size times the
					// width factor, so a 9-point control on a 1920-pixel screen becomes about 12.5
					// points.
					control.Font = new Font("Times New Roman", control.Font.SizeInPoints * ty_le_rong);
					// Control.Scale does not resize grid columns, so every column of the first
					// band is widened by the same factor and floored to a whole pixel, e.g. 100 ×
					// 1.392 = 139.
					if (control is GR_lke)
					{
						for (int i = 0; i < ((GR_lke)control).DisplayLayout.Bands[0].Columns.Count; i++)
						{
							((GR_lke)control).DisplayLayout.Bands[0].Columns[i].Width = int.Parse(Math.Floor(((GR_lke)control).DisplayLayout.Bands[0].Columns[i].Width * ty_le_rong).ToString());
						}
					}
					// The same column widening applied to UltraGrid controls.
					if (control is UltraGrid)
					{
						for (int j = 0; j < ((UltraGrid)control).DisplayLayout.Bands[0].Columns.Count; j++)
						{
							((UltraGrid)control).DisplayLayout.Bands[0].Columns[j].Width = int.Parse(Math.Floor(((UltraGrid)control).DisplayLayout.Bands[0].Columns[j].Width * ty_le_rong).ToString());
						}
					}
				}
			}
			else
			{
				// On screens narrower than 1366 pixels the form is given a fixed design size, and
				// the factor below is recomputed before it is used.
				float ty_le_rong = (float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString()) * 1351f / 1366f) / 1364f;
				float ty_le_cao = float.Parse(Screen.PrimaryScreen.Bounds.Height.ToString()) * 8f / 10f / 595f;
				// Passes the form with 1364 by 603 as the size values to P_KTHUOC.
				form.P_KTHUOC(this, 1364f, 603f);
				// When gr_xem would reach past the screen edge minus 20 pixels, its width is set
				// to 1142/1280 of the screen width. Example on a 1280-pixel screen with gr_xem at
				// 1300: factor = 1142/1280 × 1280 / 1300 ≈ 0.8785, and floor(1300 × 0.8785) =
				// 1142.
				if (gr_xem.Width > Screen.PrimaryScreen.Bounds.Width - 20)
				{
					ty_le_rong = ((float.Parse("1142") / float.Parse("1280.000")) * float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString())) / float.Parse(gr_xem.Width.ToString());
					gr_xem.Width = int.Parse(Math.Floor(gr_xem.Width * ty_le_rong).ToString());
				}
			}
            // Heights are read again so the spare-height sum below uses the form's size after
            // scaling.
            cao_man_hinh = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;
            cao_form = this.Height;
            // Each result grid grows by the screen height minus the form height minus 115.
            // Example: 768 − 603 − 115 = 50 extra pixels; a negative result shrinks the grid.
            gr_xem.Height += cao_man_hinh - cao_form - 115;
			// Grid widths follow the form width as it is now, before the width adjustments further
			// down, so they end up 5 pixels narrower than the form's current width.
			gr_xem.Width = (base.Width - 5);
            gr_den_di_ct.Height += cao_man_hinh - cao_form - 115;
            gr_den_di_ct.Width = (base.Width - 5);
            gr_bke_hoan.Height += cao_man_hinh - cao_form - 115;
            gr_bke_hoan.Width = (base.Width - 5);
            gr_sl_xn_den_ct.Height += cao_man_hinh - cao_form - 115;
            gr_sl_xn_den_ct.Width = (base.Width - 5);
            gr_sl_di_th.Height += cao_man_hinh - cao_form - 115;
            gr_sl_di_th.Width = (base.Width - 5);
            gr_kt_den_ct.Height += cao_man_hinh - cao_form - 115;
            gr_kt_den_ct.Width = (base.Width - 5);
            gr_sl_tong_hop.Height += cao_man_hinh - cao_form - 115;
            gr_sl_tong_hop.Width = (base.Width - 5);
            gr_tt_bill.Height += cao_man_hinh - cao_form - 115;
            gr_tt_bill.Width = (base.Width - 5);
            gr_bill_cho_xac_nhan.Height += cao_man_hinh - cao_form - 115;
            gr_bill_cho_xac_nhan.Width = (base.Width - 5);
            // gr_cham_cong uses a 90-pixel margin instead of 115 and keeps its width.
            gr_cham_cong.Height += cao_man_hinh - cao_form - 90;
            // All grids are placed at the same left edge because only one of them is made visible
            // for a given report.
            gr_xem.Left = 1;
            gr_den_di_ct.Left = 1;
            gr_bke_hoan.Left = 1;
            gr_sl_xn_den_ct.Left = 1;
            gr_sl_di_th.Left = 1;
            gr_kt_den_ct.Left = 1;
            gr_sl_tong_hop.Left = 1;
            gr_tt_bill.Left = 1;
            gr_bill_cho_xac_nhan.Left = 1;
            gr_cham_cong.Left = 1;
            int chieu_rong_man_hinh = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
            int chieu_rong_form = this.Width;
            // Adding screen height minus form height minus a margin sets the form height to the
            // screen height minus that margin: 105 pixels below 800, otherwise 95. Example: 768 −
            // 105 = 663.
            if (cao_man_hinh < 800)
            {
                this.Height += (cao_man_hinh - cao_form - 105);
            }
            else
            {
                this.Height += (cao_man_hinh - cao_form - 95);
            }
            // In the same way, the form width becomes the screen width minus a margin that grows
            // as the screen narrows: 5 from 1920, 10 from 1600, 15 from 1360, 45 from 1028 and 75
            // below 1028. Example: on a 1366-pixel screen the width becomes 1351.
            if (chieu_rong_man_hinh >= 1920)
			{
				this.Width += (chieu_rong_man_hinh - chieu_rong_form - 5);
			}
			if (chieu_rong_man_hinh < 1900 & chieu_rong_man_hinh >= 1600)
			{
				this.Width += (chieu_rong_man_hinh - chieu_rong_form - 10);
			}
			if (chieu_rong_man_hinh >= 1360 & chieu_rong_man_hinh < 1600)
			{
				this.Width += (chieu_rong_man_hinh - chieu_rong_form - 15);
			}
			if (chieu_rong_man_hinh < 1360 & chieu_rong_man_hinh >= 1028)
			{
				this.Width += (chieu_rong_man_hinh - chieu_rong_form - 45);
			}
			if (chieu_rong_man_hinh < 1028)
			{
				this.Width += (chieu_rong_man_hinh - chieu_rong_form - 75);
			}
            // The form is pinned to the top-left corner so the stretched size fits on screen.
            this.Top = 0;
            this.Left = 0;
            // Caption texts, the start/end dates and their visibility come from the m_ fields that
            // the caller fills before the form loads.
            this.lbl1.Text = m_lbl1;
			this.lbl2.Text = this.m_lbl2;
			this.lbl3.Text = this.m_lbl3;
			this.lbl2.Visible = this.m_visible1;
			this.ngay_d.Visible = this.m_visible1;
			this.ngay_d.Text = this.m_ngay_d;
			this.lbl3.Visible = this.m_visible2;
			this.ngay_c.Visible = this.m_visible2;
			this.ngay_c.Text = this.m_ngay_c;
			ultraLabel2.Visible = false;
			// ma_dt first takes its visibility from m_visible3 and is then shown along with lbl4
			// in the next lines.
			this.ma_dt.Visible = this.m_visible3;
			lbl4.Visible = true;
			ma_dt.Visible = true;
            // The lbl_ma_cbo/ma_cbo filter is hidden by default and is shown again only by the
            // sl_khai_thac_den_ct block.
            lbl_ma_cbo.Visible = false;
            ma_cbo.Visible = false;
            // Each report name gets its own independent if block rather than an else-if chain, so
            // a later block that touches the same control overrides an earlier one;
            // sl_khai_thac_den_ct has two blocks.
            if (m_ten_bao_cao == "sl_khai_thac_th")
			{
                btn_excel.Visible = true;
                ultraButton1.Visible = true;
                gr_xem.Visible = false;
                gr_sl_tong_hop.Visible = true;
                gr_kt_den_ct.Visible = false;
                gr_sl_di_th.Visible = false;
                gr_den_di_ct.Visible = false;
                gr_sl_xn_den_ct.Visible = false;
                gr_bke_hoan.Visible = false;
            }
            // knai_ct adds only the Excel button and the tt_knai picker on top of the defaults.
            if (m_ten_bao_cao == "knai_ct")
            {
                btn_excel.Visible = true;
                tt_knai.Visible = true;
            }
            // The di_th and den_th reports both show their results in gr_sl_di_th.
            if (m_ten_bao_cao == "sl_khai_thac_di_th")
			{
                btn_excel.Visible = true;
                gr_sl_di_th.Visible = true;
                ultraButton1.Visible = true;
                gr_xem.Visible = false;
                gr_sl_tong_hop.Visible = false;
                gr_kt_den_ct.Visible = false;
                gr_den_di_ct.Visible = false;
                gr_sl_xn_den_ct.Visible = false;
                gr_bke_hoan.Visible = false;
            }
			if (m_ten_bao_cao == "sl_khai_thac_den_th")
			{
                btn_excel.Visible = true;
                gr_sl_di_th.Visible = true;
                ultraButton1.Visible = true;
                gr_xem.Visible = false;
                gr_sl_tong_hop.Visible = false;
                gr_kt_den_ct.Visible = false;
                gr_den_di_ct.Visible = false;
                gr_sl_xn_den_ct.Visible = false;
                gr_bke_hoan.Visible = false;
            }
            // This report shows none of the listed grids and leaves gr_xem as it is.
            if (m_ten_bao_cao == "sl_khai_thac_di_ct")
			{
                btn_excel.Visible = true;
                ultraButton1.Visible = true;
                gr_sl_tong_hop.Visible = false;
                gr_sl_di_th.Visible = false;
                gr_kt_den_ct.Visible = false;
                gr_den_di_ct.Visible = false;
                gr_sl_xn_den_ct.Visible = false;
                gr_bke_hoan.Visible = false;
                lbl_ma_cbo.Visible = false;
                ma_cbo.Visible = false;
                // Gets the signed-in user from the session; only users whose unit code is 330 get
                // the tt_knai picker, labelled through ultraLabel2.
                se.se_nsd nsd = se.Fse_KTRA();
                if (nsd.ma_dvi == "330")
                {
                    ultraLabel2.Text = "Trạng thái bill";
                    ultraLabel2.Visible = true;
                    // Two-column code/name table for the picker; the value "0" is selected by
                    // default.
                    DataTable dt_tt = new DataTable();
                    dt_tt.Columns.Add("ma", typeof(string));
                    dt_tt.Columns.Add("ten", typeof(string));
                    dt_tt.Rows.Add();
                    dt_tt.Rows[0]["ma"] = "0";
                    dt_tt.Rows[0]["ten"] = "Toàn bộ";
                    dt_tt.Rows.Add();
                    dt_tt.Rows[1]["ma"] = "1";
                    dt_tt.Rows[1]["ten"] = "Bill tự nhập";
                    dt_tt.Rows.Add();
                    tt_knai.Visible = true;
                    tt_knai.DataSource = dt_tt;
                    tt_knai.DisplayMember = "ten";
                    tt_knai.ValueMember = "ma";
                    tt_knai.Value = "0";
                }
            }
            // Shows gr_kt_den_ct and the ma_cbo filter; the unit picker for this report is set up
            // in the second block further down.
            if (m_ten_bao_cao == "sl_khai_thac_den_ct")
			{
                btn_excel.Visible = true;
                gr_kt_den_ct.Visible = true;
                ultraButton1.Visible = true;
                gr_sl_tong_hop.Visible = false;
                gr_sl_di_th.Visible = false;
                gr_xem.Visible = false;
                gr_den_di_ct.Visible = false;
                gr_sl_xn_den_ct.Visible = false;
                gr_bke_hoan.Visible = false;
                lbl_ma_cbo.Visible = true;
                ma_cbo.Visible = true;
            }
            // chk_cnhanh is shown for this report only.
            if (m_ten_bao_cao == "sl_khai_thac_di_den_ct")
			{
                btn_excel.Visible = true;
                chk_cnhanh.Visible = true;
                gr_den_di_ct.Visible = true;
                gr_kt_den_ct.Visible = false;
                ultraButton1.Visible = true;
                gr_sl_tong_hop.Visible = false;
                gr_sl_di_th.Visible = false;
                gr_xem.Visible = false;
                gr_sl_xn_den_ct.Visible = false;
                gr_bke_hoan.Visible = false;
            }
            if (m_ten_bao_cao == "sl_khai_thac_den_di_ct_2")
			{
				btn_excel.Visible = true;
				gr_den_di_ct.Visible = false;
                gr_kt_den_ct.Visible = false;
                ultraButton1.Visible = true;
                gr_sl_tong_hop.Visible = false;
                gr_sl_di_th.Visible = false;
                gr_xem.Visible = false;
                gr_sl_xn_den_ct.Visible = false;
                gr_sl_xn_den_ct.Visible = true;
                gr_bke_hoan.Visible = false;
                // Adds the item "5" to whatever tt_phat already holds, rather than rebinding it
                // the way other reports do.
                tt_phat.Items.Add("5", "Chờ xác nhận đến");

            }
            // Uses gr_bke_hoan; its tt_phat choices are replaced later, after the shared default
            // index is set.
            if (m_ten_bao_cao == "sl_hoan_ct")
			{
                btn_excel.Visible = true;
                gr_bke_hoan.Visible = true;
                gr_den_di_ct.Visible = false;
                gr_kt_den_ct.Visible = false;
                ultraButton1.Visible = true;
                gr_sl_tong_hop.Visible = false;
                gr_sl_di_th.Visible = false;
                gr_xem.Visible = false;
                gr_sl_xn_den_ct.Visible = false;
                gr_sl_xn_den_ct.Visible = false;
            }
            if (m_ten_bao_cao == "bill_treo")
			{
                btn_excel.Visible = true;
            }
            // Second block for sl_khai_thac_den_ct: hides so_hieu and fills ma_dvi from the
            // CPN_DVI_LKE lookup, bound by its ma and ten columns.
            if (m_ten_bao_cao == "sl_khai_thac_den_ct")
			{
				so_hieu.Visible = false;
                lblMa_dvi.Visible = true;
                ma_dvi.Visible = true;
				DataTable dtbc = dbsql.Fdt_LKE("CPN_DVI_LKE");
                ma_dvi.DataSource = dtbc;
                ma_dvi.DisplayMember = "ten";
                ma_dvi.ValueMember = "ma";
            }
			// The default date range runs from the first of the current month to today in
			// dd/MM/yyyy form, so on the 15th it covers days 01 to 15.
			ngay_d.Text = "01/" + System.DateTime.Now.ToString("MM/yyyy");
			ngay_c.Text = System.DateTime.Now.ToString("dd/MM/yyyy");
			// The session user k is used for every unit-code check below.
			se.se_nsd k = se.Fse_KTRA();
			string kieu_000 = "";
			// kieu_000 becomes "000" only when FQL_KTRA returns "C"; an exception from that call
			// is swallowed and leaves it empty, so the customer-list branch is used.
			try
			{
				if (lenh.FQL_KTRA("kieu_000") == "C")
				{
					kieu_000 = "000";
				}
			}
			catch
			{
			}
			// In the "000" mode, ma_dt lists units instead of customers.
			if (kieu_000 == "000")
			{
				lblbuu_cuc.Visible = true;
				DataTable dt_mdvi = Cht_ma_dvi.Fdt_LKE();
				DataTable dt_ma_dvi = new DataTable();
				// Columns not needed by the picker are dropped so the dropdown keeps just the
				// code, name and parent columns.
				bang.P_BO_COT(ref dt_mdvi, new string[]
				{
					"xep",
					"dchi",
					"ma_thue",
					"g_doc",
					"ktt",
					"ten_sv",
					"ten_db",
					"ten_dbo",
					"ip",
					"url",
					"ma_tk",
					"nhang",
					"kvuc",
					"cap",
					"pas_di",
					"pas_den",
					"tt_hd",
					"loai",
					"vp",
					"ngay_bd",
					"ngay_kt",
					"nsd",
					"ten_tat",
					"stt"
				});
				// A user in unit 000 gets the whole unit list with the ma_ct column dropped as
				// well.
				if (k.ma_dvi == "000")
				{
					dt_ma_dvi = dt_mdvi;
					bang.P_BO_COT(ref dt_ma_dvi, new string[]
					{
						"ma_ct"
					});
				}
				else
				{
					// Any other user gets a new two-column table whose first row is their own
					// unit, followed by every unit whose ma_ct equals the user's unit code.
					// Example: user unit A with child units B and C gives rows A, B, C.
					dt_ma_dvi.Columns.Add("ma");
					dt_ma_dvi.Columns.Add("ten");
					DataRow dr = dt_ma_dvi.NewRow();
					dr[0] = k.ma_dvi;
					dr[1] = k.ten_dvi;
					dt_ma_dvi.Rows.Add(dr);
					dt_ma_dvi.AcceptChanges();
					DataTable dt_loc = bang.Fdt_LOC(dt_mdvi, "ma_ct", k.ma_dvi);
					if (dt_loc.Rows.Count > 0)
					{
						for (int i = 0; i < dt_loc.Rows.Count; i++)
						{
							dr = dt_ma_dvi.NewRow();
							dr[0] = dt_loc.Rows[i]["ma"].ToString();
							dr[1] = dt_loc.Rows[i]["ten"].ToString();
							dt_ma_dvi.Rows.Add(dr);
							dt_ma_dvi.AcceptChanges();
						}
					}
				}
				ma_dt.DataSource = dt_ma_dvi;
				ma_dt.DisplayMember = "ten";
				ma_dt.ValueMember = "ma";
			}
			else
			{
				// Outside the "000" mode ma_dt is bound to a copy of the cached table, so the row
				// and column removals below leave se.b_dt_ma_kh untouched.
				DataTable dt_ma_kh = se.b_dt_ma_kh.Copy();
				// P_BO_HANG is given the loai column and the value "1", then the unused columns
				// are removed.
				bang.P_BO_HANG(ref dt_ma_kh, "loai", "1");
				bang.P_BO_COT(ref dt_ma_kh, new string[]
				{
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
					"ten_tat",
					"cong_no"
				});
				bang.P_DOI_VTRI(ref dt_ma_kh, "ma", "ten");
				ma_dt.DataSource = dt_ma_kh;
			}
			// ma_kh gets its own copy, passed to P_BO_HANG with loai "2"; unlike ma_dt, the ten
			// column is dropped and ten_tat is kept, and ten_tat is what P_DOI_VTRI receives along
			// with ma.
			DataTable dt_ma_kh2 = se.b_dt_ma_kh.Copy();
			bang.P_BO_HANG(ref dt_ma_kh2, "loai", "2");
			bang.P_BO_COT(ref dt_ma_kh2, new string[]
			{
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
                "dien_thoai"
            });
			bang.P_DOI_VTRI(ref dt_ma_kh2, "ma", "ten_tat");
			ma_kh.DataSource = dt_ma_kh2;
			// ma_cbo is bound to a copy of the cached se.b_dt_cbo table.
			DataTable dt_ma_cbo = se.b_dt_cbo.Copy();
			ma_cbo.DataSource = dt_ma_cbo;
			// For ma_so_dh, the Excel button appears only for unit 200.
			if (this.m_ten_bao_cao == "ma_so_dh" & k.ma_dvi == "200")
			{
				this.btn_excel.Visible = true;
			}
			// Units 680 to 683 see the dr_mau picker.
			if (k.ma_dvi == "682" || k.ma_dvi == "680" || k.ma_dvi == "681" || k.ma_dvi == "683")
			{
				lbl_mau.Visible = true;
                dr_mau.Visible = true;
			}
			// dr_mau's table starts with two rows whose codes are "" and "1"; names are filled in
			// for units 682 (four rows, codes "" to "3") and 680 (two rows).
			DataTable datatable = new DataTable();
			datatable.Columns.Add("ma", typeof(string));
			datatable.Columns.Add("ten", typeof(string));
			datatable.Rows.Add();
			datatable.Rows[0]["ma"] = "";
			datatable.Rows.Add();
			datatable.Rows[1]["ma"] = "1";
			if (k.ma_dvi == "682")
			{
				datatable.Rows[0]["ten"] = "Bảng kê đầy đủ";
				datatable.Rows[1]["ten"] = "Bảng kê phát được";
				datatable.Rows.Add();
				datatable.Rows[2]["ma"] = "2";
				datatable.Rows[2]["ten"] = "Bảng kê hoàn";
				datatable.Rows.Add();
				datatable.Rows[3]["ma"] = "3";
				datatable.Rows[3]["ten"] = "Bảng kê địa chỉ";
			}
			if (k.ma_dvi == "680")
			{
				datatable.Rows[0]["ten"] = "Bảng kê đầy đủ";
				datatable.Rows[1]["ten"] = "Bảng kê PMS";
            }
            // Units 850 and 851 always hide the ma_cbo filter and show Excel; this runs after the
            // report blocks, so it overrides the sl_khai_thac_den_ct setting.
            if (k.ma_dvi == "850" || k.ma_dvi == "851")
            {
                this.ma_cbo.Visible = false;
                this.lbl_ma_cbo.Visible = false;
                this.btn_excel.Visible = true;
            }
            dr_mau.DataSource = datatable;
            dr_mau.DisplayMember = "ten";
            dr_mau.ValueMember = "ma";
            // Selects the first dr_mau row, the one whose code is "".
            dr_mau.SelectedIndex = 0;
            // Default tt_phat selection, set before the report blocks below replace the list for
            // some reports.
            this.tt_phat.SelectedIndex = 0;
            // For sl_hoan_ct the tt_phat items are cleared and replaced by a two-row table; index
            // 1 selects code "1".
            if (m_ten_bao_cao == "sl_hoan_ct")
            {
                tt_phat.Clear();
                DataTable dt1 = new DataTable();
                dt1.Columns.Add("ma", typeof(string));
                dt1.Columns.Add("ten", typeof(string));
                dt1.Rows.Add();
                dt1.Rows[0]["ma"] = "0";
                dt1.Rows[0]["ten"] = "Trả lại văn phòng";
                dt1.Rows.Add();
                dt1.Rows[1]["ma"] = "1";
                dt1.Rows[1]["ten"] = "Trả lại khách hàng";
                tt_phat.DataSource = dt1;
                tt_phat.DisplayMember = "ten";
                tt_phat.ValueMember = "ma";
                tt_phat.SelectedIndex = 1;
            }
            // tinh_trang_bill reuses lblMa_dvi and so_hieu to take a bill number, and tt_knai
            // lists products from the CPN_MA_LOAI_SP_XEM lookup.
            if (m_ten_bao_cao == "tinh_trang_bill")
			{
				lblMa_dvi.Text = "Số bill";
                lblMa_dvi.Visible = true;
				so_hieu.Visible = true;
                ultraLabel2.Visible = true;
                ultraLabel2.Text = "Sản phẩm";
                tt_knai.Visible = true;
                DataTable SP_XEM = dbsql.Fdt_LKE("CPN_MA_LOAI_SP_XEM");
                tt_knai.DataSource = SP_XEM;
                tt_knai.DisplayMember = "ten";
                tt_knai.ValueMember = "ma";
                // In the "000" mode the unit list is built the same way as for ma_dt, but goes
                // into the ddl_buu_cuc multi-select.
                if (kieu_000 == "000")
                {
                    lblbuu_cuc.Visible=true;
                    DataTable dt_mdvi = Cht_ma_dvi.Fdt_LKE();
                    DataTable dt_ma_dvi = new DataTable();
                    bang.P_BO_COT(ref dt_mdvi, new string[]
                    {
                        "xep",
                        "dchi",
                        "ma_thue",
                        "g_doc",
                        "ktt",
                        "ten_sv",
                        "ten_db",
                        "ten_dbo",
                        "ip",
                        "url",
                        "ma_tk",
                        "nhang",
                        "kvuc",
                        "cap",
                        "pas_di",
                        "pas_den",
                        "tt_hd",
                        "loai",
                        "vp",
                        "ngay_bd",
                        "ngay_kt",
                        "nsd",
                        "ten_tat",
                        "stt"
                    });
                    if (k.ma_dvi == "000")
                    {
                        dt_ma_dvi = dt_mdvi;
                        bang.P_BO_COT(ref dt_ma_dvi, new string[]
                        {
                        "ma_ct"
                        });
                    }
                    else
                    {
                        dt_ma_dvi.Columns.Add("ma");
                        dt_ma_dvi.Columns.Add("ten");
                        DataRow dr = dt_ma_dvi.NewRow();
                        dr[0] = k.ma_dvi;
                        dr[1] = k.ten_dvi;
                        dt_ma_dvi.Rows.Add(dr);
                        dt_ma_dvi.AcceptChanges();
                        DataTable dt_loc_1 = bang.Fdt_LOC(dt_mdvi, "ma_ct", k.ma_dvi);
                        if (dt_loc_1.Rows.Count > 0)
                        {
                            for (int i = 0; i < dt_loc_1.Rows.Count; i++)
                            {
                                dr = dt_ma_dvi.NewRow();
                                dr[0] = dt_loc_1.Rows[i]["ma"].ToString();
                                dr[1] = dt_loc_1.Rows[i]["ten"].ToString();
                                dt_ma_dvi.Rows.Add(dr);
                                dt_ma_dvi.AcceptChanges();
                            }
                        }
                    }
                    if (dt_ma_dvi.Rows.Count > 0)
                    {
                        if (dt_ma_dvi.Rows.Count > 0)
                        {
                            ddl_buu_cuc.DataSource = dt_ma_dvi;
                            ddl_buu_cuc.DisplayMember = "ten";
                            ddl_buu_cuc.ValueMember = "ma";
                            ddl_buu_cuc.Value = k.ma_dvi;
                        }
                        // Adds an unbound bool column "Selected" at the first position with a
                        // header checkbox, so units can be ticked one by one or all at once.
                        UltraGridColumn col = ddl_buu_cuc.DisplayLayout.Bands[0].Columns.Add();
                        col.Key = "Selected";
                        col.Header.Caption = string.Empty;
                        col.Header.CheckBoxVisibility = HeaderCheckBoxVisibility.Always;
                        col.DataType = typeof(bool);
                        col.Header.VisiblePosition = 0;
                        // With CheckedItems as the value source, the editor's value is the set of
                        // ticked rows, shown joined by " / "; for example ticking units A and B
                        // shows "A / B".
                        ddl_buu_cuc.CheckedListSettings.CheckStateMember = "Selected";
                        ddl_buu_cuc.CheckedListSettings.EditorValueSource = Infragistics.Win.EditorWithComboValueSource.CheckedItems;
                        ddl_buu_cuc.CheckedListSettings.ListSeparator = " / ";
                        ddl_buu_cuc.CheckedListSettings.ItemCheckArea = Infragistics.Win.ItemCheckArea.Item;
                        // Display and value are both switched to the code, so the text lists unit
                        // codes, and the user's own unit is preset.
                        ddl_buu_cuc.DisplayMember = "ma";
                        ddl_buu_cuc.ValueMember = "ma";
                        ddl_buu_cuc.Value = k.ma_dvi;
                        ddl_buu_cuc.Text = k.ma_dvi;
                    }
                    this.ddl_buu_cuc.Visible = true;
                }
                lbl_ma_cbo.Visible = false;
                ma_cbo.Visible = false;
                gr_tt_bill.Visible = true;
                btn_excel.Visible = true;
                gr_bke_hoan.Visible = false;
                this.gr_den_di_ct.Visible = false;
                this.gr_kt_den_ct.Visible = false;
                ultraButton1.Visible = true;
                gr_sl_tong_hop.Visible = false;
                gr_sl_di_th.Visible = false;
                gr_xem.Visible = false;
                gr_sl_xn_den_ct.Visible = false;
                gr_sl_xn_den_ct.Visible = false;
                // tt_phat is cleared and rebound to eight statuses. Codes do not follow the row
                // order (row 4 has code "8" and row 7 has code "4"), so the selection must be read
                // by value, not by index; index 1 selects code "1".
                tt_phat.Clear();
                DataTable dt = new DataTable();
                dt.Columns.Add("ma", typeof(string));
                dt.Columns.Add("ten", typeof(string));
                dt.Rows.Add();
                dt.Rows[0]["ma"] = "0";
                dt.Rows[0]["ten"] = "Toàn bộ";
                dt.Rows.Add();
                dt.Rows[1]["ma"] = "1";
                dt.Rows[1]["ten"] = "Phát sinh & đã lấy";
                dt.Rows.Add();
                dt.Rows[2]["ma"] = "2";
                dt.Rows[2]["ten"] = "Nhập kho";
                dt.Rows.Add();
                dt.Rows[3]["ma"] = "3";
                dt.Rows[3]["ten"] = "Phân công phát";
                dt.Rows.Add();
                dt.Rows[4]["ma"] = "8";
                dt.Rows[4]["ten"] = "Chuyển tiếp";
                dt.Rows.Add();
                dt.Rows[5]["ma"] = "5";
                dt.Rows[5]["ten"] = "Chuyển hoàn";
                dt.Rows.Add();
                dt.Rows[6]["ma"] = "6";
                dt.Rows[6]["ten"] = "BSTT";
                dt.Rows.Add();
                dt.Rows[7]["ma"] = "4";
                dt.Rows[7]["ten"] = "Phát thành công";
                tt_phat.DataSource = dt;
                tt_phat.DisplayMember = "ten";
                tt_phat.ValueMember = "ma";
                tt_phat.SelectedIndex = 1;
            }
            // bill_cho_xac_nhan takes a bill number and product like tinh_trang_bill, but hides
            // the customer picker and tt_phat and shows gr_bill_cho_xac_nhan.
            if(m_ten_bao_cao == "bill_cho_xac_nhan")
            {
                ultraLabel1.Visible = false;
                ma_kh.Visible = false;
                lblMa_dvi.Text = "Số bill";
                lblMa_dvi.Visible = true;
                so_hieu.Visible = true;
                ultraLabel2.Visible = true;
                ultraLabel2.Text = "Sản phẩm";
                ultraLabel3.Visible = false;
                tt_knai.Visible = true;
                DataTable SP_XEM = dbsql.Fdt_LKE("CPN_MA_LOAI_SP_XEM");
                tt_knai.DataSource = SP_XEM;
                tt_knai.DisplayMember = "ten";
                tt_knai.ValueMember = "ma";
                if (kieu_000 == "000")
                {
                    lblbuu_cuc.Visible = true;
                    DataTable dt_mdvi = Cht_ma_dvi.Fdt_LKE();
                    DataTable dt_ma_dvi = new DataTable();
                    // This list keeps the cap column, which the code below reads to find the
                    // user's parent unit.
                    bang.P_BO_COT(ref dt_mdvi, new string[]
                    {
                        "xep",
                        "dchi",
                        "ma_thue",
                        "g_doc",
                        "ktt",
                        "ten_sv",
                        "ten_db",
                        "ten_dbo",
                        "ip",
                        "url",
                        "ma_tk",
                        "nhang",
                        "kvuc",
                        "pas_di",
                        "pas_den",
                        "tt_hd",
                        "loai",
                        "vp",
                        "ngay_bd",
                        "ngay_kt",
                        "nsd",
                        "ten_tat",
                        "stt"
                    });
                    // A unit-000 user gets every unit, with the ma_ct and cap columns dropped.
                    if (k.ma_dvi == "000")
                    {
                        dt_ma_dvi = dt_mdvi;
                        bang.P_BO_COT(ref dt_ma_dvi, new string[]
                        {
                        "ma_ct",
                        "cap"
                        });
                    }
                    else
                    {
                        dt_ma_dvi.Columns.Add("ma");
                        dt_ma_dvi.Columns.Add("ten");
                        DataRow dr = dt_ma_dvi.NewRow();
                        // Finds the user's own unit row and reads its level (cap) and parent code
                        // (ma_ct).
                        DataTable dt_loc = bang.Fdt_LOC(dt_mdvi, "ma", k.ma_dvi);
                        int pos = bang.Fi_TIM_ROW(dt_loc, "ma", k.ma_dvi);
                        string cap = dt_loc.Rows[pos]["cap"].ToString();
                        string ma_ct = dt_loc.Rows[pos]["ma_ct"].ToString();
                        string ma = ma_ct;
                        // At level "2" the parent is listed first; parents 001, 002 and 003 are
                        // named TTKT KV1, KV2 and KV3, and any other parent uses its code as the
                        // name. Example: cap "2" with ma_ct "002" gives the row ("002", "TTKT
                        // KV2") first, then the user's own unit, then its children.
                        if (cap == "2")
                        {
                            if (ma_ct == "001")
                            {
                                ma = "TTKT KV1";
                            }
                            else if (ma_ct == "002")
                            {
                                ma = "TTKT KV2";
                            }
                            else if (ma_ct == "003")
                            {
                                ma = "TTKT KV3";
                            }
                            dr = dt_ma_dvi.NewRow();
                            dr[0] = ma_ct;
                            dr[1] = ma;
                            dt_ma_dvi.Rows.Add(dr);
                            dt_ma_dvi.AcceptChanges();
                        }
                        dr = dt_ma_dvi.NewRow();
                        dr[0] = k.ma_dvi;
                        dr[1] = k.ten_dvi;
                        dt_ma_dvi.Rows.Add(dr);
                        dt_ma_dvi.AcceptChanges();
                        DataTable dt_loc_1 = bang.Fdt_LOC(dt_mdvi, "ma_ct", k.ma_dvi);
                        if (dt_loc_1.Rows.Count > 0)
                        {
                            for (int i = 0; i < dt_loc_1.Rows.Count; i++)
                            {
                                dr = dt_ma_dvi.NewRow();
                                dr[0] = dt_loc_1.Rows[i]["ma"].ToString();
                                dr[1] = dt_loc_1.Rows[i]["ten"].ToString();
                                dt_ma_dvi.Rows.Add(dr);
                                dt_ma_dvi.AcceptChanges();
                            }
                        }
                    }
                    if (dt_ma_dvi.Rows.Count > 0)
                    {
                        if (dt_ma_dvi.Rows.Count > 0)
                        {
                            ddl_buu_cuc.DataSource = dt_ma_dvi;
                            ddl_buu_cuc.DisplayMember = "ten";
                            ddl_buu_cuc.ValueMember = "ma";
                            ddl_buu_cuc.Value = k.ma_dvi;
                        }
                        UltraGridColumn col = ddl_buu_cuc.DisplayLayout.Bands[0].Columns.Add();
                        col.Key = "Selected";
                        col.Header.Caption = string.Empty;
                        col.Header.CheckBoxVisibility = HeaderCheckBoxVisibility.Always;
                        col.DataType = typeof(bool);
                        col.Header.VisiblePosition = 0;
                        ddl_buu_cuc.CheckedListSettings.CheckStateMember = "Selected";
                        ddl_buu_cuc.CheckedListSettings.EditorValueSource = Infragistics.Win.EditorWithComboValueSource.CheckedItems;
                        ddl_buu_cuc.CheckedListSettings.ListSeparator = " / ";
                        ddl_buu_cuc.CheckedListSettings.ItemCheckArea = Infragistics.Win.ItemCheckArea.Item;
                        ddl_buu_cuc.DisplayMember = "ma";
                        ddl_buu_cuc.ValueMember = "ma";
                        ddl_buu_cuc.Value = k.ma_dvi;
                        ddl_buu_cuc.Text = k.ma_dvi;
                    }
                    this.ddl_buu_cuc.Visible = true;
                }
                lbl_ma_cbo.Visible = false;
                ma_cbo.Visible = false;
                gr_tt_bill.Visible = false;
                btn_excel.Visible = true;
                gr_bke_hoan.Visible = false;
                this.gr_den_di_ct.Visible = false;
                this.gr_kt_den_ct.Visible = false;
                ultraButton1.Visible = true;
                gr_sl_tong_hop.Visible = false;
                gr_sl_di_th.Visible = false;
                gr_xem.Visible = false;
                gr_sl_xn_den_ct.Visible = false;
                gr_sl_xn_den_ct.Visible = false;
                gr_bill_cho_xac_nhan.Visible = true;
                tt_phat.Visible = false;
            }
            // tinh_trang_cuoc_goi shows gr_lich_su_goi and hides the customer, status and staff
            // filters.
            if (m_ten_bao_cao == "tinh_trang_cuoc_goi")
            {
                gr_lich_su_goi.Visible = true;
                ultraLabel2.Visible = false;
                lbl_ma_cbo.Visible = false;
                ma_cbo.Visible = false;
                gr_tt_bill.Visible = false;
                btn_excel.Visible = true;
                gr_bke_hoan.Visible = false;
                this.gr_den_di_ct.Visible = false;
                this.gr_kt_den_ct.Visible = false;
                ultraButton1.Visible = true;
                gr_sl_tong_hop.Visible = false;
                gr_sl_di_th.Visible = false;
                gr_xem.Visible = false;
                gr_sl_xn_den_ct.Visible = false;
                gr_sl_xn_den_ct.Visible = false;
                ma_kh.Visible = false;
                ultraLabel1.Visible = false;
                ultraLabel3.Visible = false;
                tt_phat.Visible = false;
            }
            // lai_xe_cham_cong shows gr_cham_cong and gr_bke_hoan, and hides the customer, status
            // and bill-number inputs.
            if (m_ten_bao_cao == "lai_xe_cham_cong")
            {
                btn_excel.Visible = true;
                gr_xem.Visible = false;
                ultraButton1.Visible = true;
                ultraLabel3.Visible = false;
                tt_phat.Visible = false;
                ultraLabel1.Visible = false;
                ma_kh.Visible = false;
                so_hieu.Visible = false;
                gr_bke_hoan.Visible = true;
                gr_den_di_ct.Visible = false;
                gr_kt_den_ct.Visible = false;
                gr_sl_tong_hop.Visible = false;
                gr_sl_di_th.Visible = false;
                gr_sl_xn_den_ct.Visible = false;
                gr_tt_bill.Visible = false;
                gr_bill_cho_xac_nhan.Visible = false;
                gr_cham_cong.Visible = true;
            }
        }
    }
}
