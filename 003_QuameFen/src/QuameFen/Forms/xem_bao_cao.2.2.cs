/*
 * Sets up the report-filter form when it loads, configuring it for the report named in
 * m_ten_bao_cao and for the logged-in user's unit code. Captions and base visibility come from the
 * m_lbl*, m_chk1 and m_visible* fields. Many if-blocks keyed on the report name and on
 * se_nsd2.ma_dvi then override those settings, so a control's final state is whatever the last
 * matching assignment in the method sets. The method also binds lookup tables to the dropdowns,
 * reshaping copies of se.b_dt_ma_kh and se.b_dt_tinh with the bang helpers. Finally it sets both
 * date fields from the current date.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cthuvien;
using DevComponents.DotNetBar.SuperGrid;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using Newtonsoft.Json;
using Size = System.Drawing.Size;

namespace QuameFen.Forms
{
	public partial class xem_bao_cao : fnhap
	{
        /// <summary>
        /// Runs every assignment in one sequence with no early return, so later report-specific or
        /// unit-specific blocks override the m_visible* defaults set earlier.
        /// </summary>
        private void xem_bao_cao_Load(object sender, EventArgs e)
		{
			lbl1.Text = m_lbl1;
			lbl2.Text = m_lbl2;
			lbl3.Text = m_lbl3;
			lbl4.Text = m_lbl4;
			lbl5.Text = m_lbl5;
			chk_tt.Text = m_chk1;
			lbl2.Visible = m_visible1;
			ngay_d.Visible = m_visible1;
			// This value and the one set into ngay_c below are replaced near the end of the method
			// by dates derived from DateTime.Now.
			ngay_d.Text = m_ngay_d;
			lbl3.Visible = m_visible2;
			ngay_c.Visible = m_visible2;
			ngay_c.Text = m_ngay_c;
			lbl4.Visible = m_visible4;
			// Three report names show noi_den instead of ma_kh, while every other report lets
			// m_visible4 decide ma_kh.
			if (m_ten_bao_cao == "doanh_thu_th" || m_ten_bao_cao == "doanh_thu" || m_ten_bao_cao == "tien_do_tong_hop_tinh")
			{
				ma_kh.Visible = false;
				noi_den.Visible = true;
			}
			else
			{
				ma_kh.Visible = m_visible4;
				noi_den.Visible = false;
			}
			// For bd3_tinh this hides ma_kh and ma_dt and shows tinh_den, but ma_dt is assigned
			// again from m_visible10 a few lines later.
			if (m_ten_bao_cao == "bd3_tinh")
			{
				ma_kh.Visible = false;
				ma_dt.Visible = false;
				tinh_den.Visible = true;
			}
			else
			{
				tinh_den.Visible = false;
			}
			// Hidden by default here and shown again only by the report-name blocks below that set
			// it to true.
			btn_excel.Visible = false;
			lbl5.Visible = m_visible5;
			tui_so.Visible = m_visible5;
			chk_tt.Visible = m_visible3;
			gio.SelectedIndex = 0;
			ma_dtac.Visible = m_visible9;
			lbl11.Visible = m_visible9;
			ma_cbo.Visible = m_visible11;
			lbl16.Visible = m_visible11;
			loai_dt.Visible = m_visible10;
			// Because this runs after the bd3_tinh block, m_visible10 decides ma_dt's final
			// visibility even for bd3_tinh.
			ma_dt.Visible = m_visible10;
			lbl15.Visible = m_visible10;
			lbl21.Visible = m_visible14;
			trang_thai.Visible = m_visible14;
			lbl22.Visible = m_visible15;
			l_bc.Visible = m_visible15;
			chk_kh_moi.Visible = m_visible16;
			// The ma_dvi of this object drives every unit-specific branch that follows, including
			// the one just below.
			se.se_nsd se_nsd2 = Cthuvien.se.Fse_KTRA();
			// For unit 370, m_visible8 controls this group, including lbl5, whose visibility was
			// just set from m_visible5.
			if (se_nsd2.ma_dvi == "370")
			{
				tinh.Visible = m_visible8;
				dich_vu.Visible = m_visible8;
				gio.Visible = m_visible8;
				loai_bp.Visible = m_visible8;
				giao_hang.Visible = m_visible8;
				lbl5.Visible = m_visible8;
				lbl8.Visible = m_visible8;
				lbl7.Visible = m_visible8;
				lbl9.Visible = m_visible8;
				lbl10.Visible = m_visible8;
			}
			lbl18.Visible = m_visible18;
			ma_nv.Visible = m_visible18;
			lbl19.Visible = m_visible18;
			lbl20.Visible = m_visible13;
			dvu.Visible = m_visible13;
			// kvuc follows m_visible18 here, but units 640 and 320 force it visible later for
			// specific reports.
			kvuc.Visible = m_visible18;
			kvuc.SelectedIndex = 0;
			chk_tct.Visible = m_visible17;
			// For units 751 and 750, chk_tct is enabled and shown regardless of m_visible17.
			if (se_nsd2.ma_dvi == "751" || se_nsd2.ma_dvi == "750")
			{
				chk_tct.Enabled = true;
				chk_tct.Visible = true;
			}
			if (m_ten_bao_cao == "BC37")
			{
				gr_bc37.Visible = true;
				tt_ct.Visible = true;
				ultraButton2.Visible = true;
			}
			// The three cong_no variants show the Excel button and chk_tg, show the template
			// picker only when lenh.FQL_KTRA("bc_cno_kh") returns "C", and show ultraButton1 only
			// for units 370, 530, 531 and 532.
			if (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo")
			{
				btn_excel.Visible = true;
				chk_tg.Visible = true;
				if (lenh.FQL_KTRA("bc_cno_kh") == "C")
				{
					lbl_mau.Visible = true;
					dr_mau.Visible = true;
				}
				chk_khtong.Visible = true;
				if ((se_nsd2.ma_dvi == "370" || se_nsd2.ma_dvi == "531" || se_nsd2.ma_dvi == "530" || se_nsd2.ma_dvi == "532"))
				{
					ultraButton1.Visible = true;
				}
				else
				{
					ultraButton1.Visible = false;
				}
			}
			// ultraButton1 is shown here only for unit 370. Unit 141 also gets the template
			// picker.
			if (m_ten_bao_cao == "doanh_thu" || m_ten_bao_cao == "doanh_thu_tct")
			{
				btn_excel.Visible = true;
				if (se_nsd2.ma_dvi != "370")
				{
					ultraButton1.Visible = false;
				}
				else
				{
					ultraButton1.Visible = true;
				}
				if (se_nsd2.ma_dvi == "141")
				{
					lbl_mau.Visible = true;
					dr_mau.Visible = true;
				}
			}
			if (m_ten_bao_cao == "doanh_thu_th")
			{
				btn_excel.Visible = true;
			}
			if (m_ten_bao_cao == "cong_no_dtac")
			{
				btn_excel.Visible = true;
				ultraButton1.Visible = false;
			}
			// For cn_kh_th, the Excel button appears only for units 960 and 961.
			if (m_ten_bao_cao == "cn_kh_th" && (se_nsd2.ma_dvi == "960" || se_nsd2.ma_dvi == "961"))
			{
				btn_excel.Visible = true;
			}
			if (m_ten_bao_cao == "cn_kh_ct")
			{
				btn_excel.Visible = true;
				if (se_nsd2.ma_dvi == "370" || se_nsd2.ma_dvi == "610")
				{
					ultraButton1.Visible = true;
				}
				else
				{
					ultraButton1.Visible = false;
				}
			}
			if (m_ten_bao_cao == "cong_no_th")
			{
				btn_excel.Visible = true;
			}
			if (m_ten_bao_cao == "tien_do_bao_phat_dtac_ct")
			{
				btn_excel.Visible = true;
				ultraButton1.Visible = false;
			}
			if (m_ten_bao_cao == "bd3_tinh")
			{
				btn_excel.Visible = true;
				if (se_nsd2.ma_dvi == "370" || se_nsd2.ma_dvi == "520")
				{
					ultraButton1.Visible = true;
				}
				else
				{
					ultraButton1.Visible = false;
				}
			}
			if (m_ten_bao_cao == "tt_ct_ngay")
			{
				btn_excel.Visible = true;
				ultraButton1.Visible = false;
			}
			if (m_ten_bao_cao == "tt_th_ngay" || m_ten_bao_cao == "tt_th_thang")
			{
				btn_excel.Visible = true;
				ultraButton1.Visible = false;
			}
			if (m_ten_bao_cao == "th_no_kh")
			{
				btn_excel.Visible = true;
				ultraButton1.Visible = false;
			}
			if (m_ten_bao_cao == "bd3_gchu")
			{
				btn_excel.Visible = true;
				ultraButton1.Visible = false;
			}
			if (m_ten_bao_cao == "bk_cl_ngay")
			{
				btn_excel.Visible = true;
				ultraButton1.Visible = false;
			}
			if (m_ten_bao_cao == "cn_th_bill")
			{
				btn_excel.Visible = true;
				ultraButton1.Visible = false;
			}
			if (m_ten_bao_cao == "tien_do_bao_phat")
			{
				btn_excel.Visible = true;
				ultraButton1.Visible = false;
			}
			if (m_ten_bao_cao == "tien_do_bao_phat_khct")
			{
				btn_excel.Visible = true;
				ultraButton1.Visible = false;
			}
			if (m_ten_bao_cao == "dt_nvkd_ct")
			{
				btn_excel.Visible = true;
				ultraButton1.Visible = false;
			}
			// This shows the Excel button for bd3_doitac only in the listed units. Any other unit
			// keeps the default set earlier.
			if (m_ten_bao_cao == "bd3_doitac" && (se_nsd2.ma_dvi == "560" || se_nsd2.ma_dvi == "200" || se_nsd2.ma_dvi == "141" || se_nsd2.ma_dvi == "148" || se_nsd2.ma_dvi == "230" || se_nsd2.ma_dvi == "520" || se_nsd2.ma_dvi == "210" || se_nsd2.ma_dvi == "250" || se_nsd2.ma_dvi == "251" || se_nsd2.ma_dvi == "490" || se_nsd2.ma_dvi == "610" || se_nsd2.ma_dvi == "611" || se_nsd2.ma_dvi == "101" || se_nsd2.ma_dvi == "102" || se_nsd2.ma_dvi == "590" || se_nsd2.ma_dvi == "640" || se_nsd2.ma_dvi == "540" || se_nsd2.ma_dvi == "530" || se_nsd2.ma_dvi == "160" || se_nsd2.ma_dvi == "260" || se_nsd2.ma_dvi == "261" || se_nsd2.ma_dvi == "262"))
			{
				btn_excel.Visible = true;
				ultraButton1.Visible = false;
			}
			// ma_kh_moi and its label are hidden for every case except bd3_doitac in units 610 and
			// 611.
			if (m_ten_bao_cao == "bd3_doitac" && (se_nsd2.ma_dvi == "610" || se_nsd2.ma_dvi == "611"))
			{
				ma_kh_moi.Visible = true;
				lbl23.Visible = true;
			}
			else
			{
				ma_kh_moi.Visible = false;
				lbl23.Visible = false;
			}
			if (m_ten_bao_cao == "kqkd_ct")
			{
				btn_excel.Visible = true;
				ultraButton1.Visible = false;
			}
			if (m_ten_bao_cao == "dt_nvkd")
			{
				btn_excel.Visible = true;
			}
			if (m_ten_bao_cao == "ck_kh_th")
			{
				btn_excel.Visible = true;
				ultraButton1.Visible = false;
			}
			if (m_ten_bao_cao == "cong_no_dtac")
			{
				lbl20.Visible = true;
				dvu.Visible = true;
			}
			if (m_ten_bao_cao == "tien_do_tong_hop_dtac" && se_nsd2.ma_dvi == "120")
			{
				btn_excel.Visible = true;
			}
			// For unit 640 with doanh_thu, kvuc is shown and rebound to the table returned by
			// dbsql.Fdt_LKE("CPN_MA_KVUC_KH_XEM").
			if (se_nsd2.ma_dvi == "640" && m_ten_bao_cao == "doanh_thu")
			{
				kvuc.Visible = true;
				lbl19.Visible = true;
				DataTable dataTable5 = dbsql.Fdt_LKE("CPN_MA_KVUC_KH_XEM");
				kvuc.DataSource = dataTable5;
				kvuc.DataBind();
			}
			// These units get the template picker for bd3_doitac. Its contents are chosen further
			// down, from dataTable8.
			if (m_ten_bao_cao == "bd3_doitac" && (se_nsd2.ma_dvi == "141" || se_nsd2.ma_dvi == "230" || se_nsd2.ma_dvi == "560" || se_nsd2.ma_dvi == "490" || se_nsd2.ma_dvi == "210" || se_nsd2.ma_dvi == "610" || se_nsd2.ma_dvi == "611" || se_nsd2.ma_dvi == "640"))
			{
				lbl_mau.Visible = true;
				dr_mau.Visible = true;
			}
			DataTable dataTable = dbsql.Fdt_LKE("CPN_MA_LOAI_SP_XEM");
			// These two values are handed to bang.P_THEM_HANG with index 0 before binding, and
			// loai_bp then selects index 0.
			string[] rong = new string[2] { "", "Chọn tất" };
			bang.P_THEM_HANG(ref dataTable, rong, 0);
			loai_bp.DataSource = dataTable;
			loai_bp.DisplayMember = "ten";
			loai_bp.ValueMember = "ma";
			loai_bp.SelectedIndex = 0;
			dich_vu.SelectedIndex = 0;
			gio.SelectedIndex = 0;
			lbl17.Visible = m_visible12;
			so_bke.Visible = m_visible12;
			// Works on a copy of se.b_dt_ma_kh, filtered by column loai with value "2". Units 370
			// and 520 keep ten_tat and drop ten, while the other units keep ten and drop ten_tat.
			// The two column lists differ only in that name.
			DataTable dataTable2 = se.b_dt_ma_kh.Copy();
			if (se_nsd2.ma_dvi == "370" || se_nsd2.ma_dvi == "520")
			{
				bang.P_BO_HANG(ref dataTable2, "loai", "2");
				bang.P_BO_COT(ref dataTable2, "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten", "cong_no");
				bang.P_DOI_VTRI(ref dataTable2, "ma", "ten_tat");
			}
			else
			{
				bang.P_BO_HANG(ref dataTable2, "loai", "2");
				bang.P_BO_COT(ref dataTable2, "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no");
				bang.P_DOI_VTRI(ref dataTable2, "ma", "ten");
			}
			ma_kh.DataSource = dataTable2;
			// ma_kh and ma_kh_moi are bound to the same table object.
			ma_kh_moi.DataSource = dataTable2;
			// This copy is filtered on loai "1" instead of "2". Here only unit 370, not 520, takes
			// the ten_tat branch.
			DataTable dataTable3 = se.b_dt_ma_kh.Copy();
			if (se_nsd2.ma_dvi == "370")
			{
				bang.P_BO_HANG(ref dataTable3, "loai", "1");
				bang.P_BO_COT(ref dataTable3, "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten", "cong_no");
				bang.P_DOI_VTRI(ref dataTable3, "ma", "ten_tat");
			}
			else
			{
				bang.P_BO_HANG(ref dataTable3, "loai", "1");
				bang.P_BO_COT(ref dataTable3, "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no");
				bang.P_DOI_VTRI(ref dataTable3, "ma", "ten");
			}
			ma_dtac.DataSource = dataTable3;
			// Unit 230 reuses the partner table for dr_doitac and relabels chk_kh_moi, overriding
			// m_visible16.
			if (se_nsd2.ma_dvi == "230")
			{
				dr_doitac.DataSource = dataTable3;
				dr_doitac.Visible = true;
				chk_kh_moi.Visible = true;
				chk_kh_moi.Text = "Lấy cước thầu phụ";
			}
			// This runs after the unit-230 block, so for cn_kh_ct_tp it replaces dr_doitac's
			// source and chk_kh_moi's text in every unit. It also reuses lbl5 as the branch label.
			if (m_ten_bao_cao == "cn_kh_ct_tp")
			{
				chk_kh_moi.Text = "Phát hộ chi nhánh";
				chk_kh_moi.Visible = true;
				DataTable dataTable4 = dbsql.Fdt_LKE("CPN_GET_CHINHANH");
				dr_doitac.DataSource = dataTable4;
				dr_doitac.Visible = true;
				lbl5.Text = "Chi nhánh";
				lbl5.Visible = true;
				btn_excel.Visible = true;
				ultraButton1.Visible = false;
			}
			if (se_nsd2.ma_dvi == "750" && m_ten_bao_cao == "dt_nvkd")
			{
				ma_cbo.Visible = true;
				lbl16.Text = "Mã NV";
				lbl16.Visible = true;
			}
			// tinh_den gets a copy of se.b_dt_tinh without its ma and kvuc columns, with ma_tinh
			// and ten passed to P_DOI_VTRI.
			DataTable dataTable6 = se.b_dt_tinh.Copy();
			bang.P_BO_COT(ref dataTable6, "ma", "kvuc");
			bang.P_DOI_VTRI(ref dataTable6, "ma_tinh", "ten");
			tinh_den.DataSource = dataTable6;
			// Built with the same steps as dataTable2, except that only unit 370, not 520, takes
			// the ten_tat branch.
			DataTable dataTable7 = se.b_dt_ma_kh.Copy();
			if (se_nsd2.ma_dvi == "370")
			{
				bang.P_BO_HANG(ref dataTable7, "loai", "2");
				bang.P_BO_COT(ref dataTable7, "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten", "cong_no");
				bang.P_DOI_VTRI(ref dataTable7, "ma", "ten_tat");
			}
			else
			{
				bang.P_BO_HANG(ref dataTable7, "loai", "2");
				bang.P_BO_COT(ref dataTable7, "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no");
				bang.P_DOI_VTRI(ref dataTable7, "ma", "ten");
			}
			ma_dt.DataSource = dataTable7;
			// se.b_dt_cbo is passed to P_DOI_VTRI by ref without a Copy call, unlike the tables
			// above.
			DataTable b_dt_cbo = se.b_dt_cbo;
			bang.P_DOI_VTRI(ref b_dt_cbo, "ma", "ten");
			ma_cbo.DataSource = b_dt_cbo;
			// For th_no_kh, ma_kh is rebound from the customer table set earlier to the b_dt_cbo
			// table.
			if (m_ten_bao_cao == "th_no_kh")
			{
				btn_excel.Visible = true;
				ultraButton1.Visible = false;
				ma_kh.DataSource = b_dt_cbo;
			}
			// This two-row template list has codes "" and "1". Names are filled only for
			// bd3_doitac in units 490, 210, 640 and 610. Otherwise the ten cells stay unset.
			DataTable dataTable8 = new DataTable();
			dataTable8.Columns.Add("ma", typeof(string));
			dataTable8.Columns.Add("ten", typeof(string));
			dataTable8.Rows.Add();
			dataTable8.Rows[0]["ma"] = "";
			dataTable8.Rows.Add();
			dataTable8.Rows[1]["ma"] = "1";
			if (se_nsd2.ma_dvi == "490" && m_ten_bao_cao == "bd3_doitac")
			{
				dataTable8.Rows[0]["ten"] = "Bảng kê SPX HCM";
				dataTable8.Rows[1]["ten"] = "Bảng kê ";
			}
			if (se_nsd2.ma_dvi == "210" && m_ten_bao_cao == "bd3_doitac")
			{
				dataTable8.Rows[0]["ten"] = "Bảng kê rút gọn";
				dataTable8.Rows[1]["ten"] = "Bảng kê ngày tháng ";
			}
			if (se_nsd2.ma_dvi == "640" && m_ten_bao_cao == "bd3_doitac")
			{
				dataTable8.Rows[0]["ten"] = "Bảng kê tuyến phát";
				dataTable8.Rows[1]["ten"] = "Bảng kê điều hành";
			}
			if (se_nsd2.ma_dvi == "610" && m_ten_bao_cao == "bd3_doitac")
			{
				dataTable8.Rows[0]["ten"] = "Bảng kê rút gọn";
				dataTable8.Rows[1]["ten"] = "Bảng kê tổng hợp ";
			}
			// The CPN_LOAI_TIEU_DE lookup runs for every report, but its result is bound only for
			// the three cong_no variants.
			object[] fieldNames = new object[1] { "cong_no" };
			DataTable dataSource = dbsql.Fdt_LKE(fieldNames, "CPN_LOAI_TIEU_DE");
			if (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo")
			{
				dr_mau.DataSource = dataSource;
			}
			else
			{
				dr_mau.DataSource = dataTable8;
			}
			// Unit 230 with cong_no_dtac replaces the template source with a fixed two-row table,
			// with codes "1" and "2", and shows dr_mau.
			if (se_nsd2.ma_dvi == "230" && (m_ten_bao_cao == "cong_no_dtac"))
			{
				DataTable dataTable9 = new DataTable();
				dataTable9.Columns.Add("ma", typeof(string));
				dataTable9.Columns.Add("ten", typeof(string));
				dataTable9.Rows.Add();
				dataTable9.Rows[0]["ma"] = "1";
				dataTable9.Rows[0]["ten"] = "Bảng kê chi tiết";
				dataTable9.Rows.Add();
				dataTable9.Rows[1]["ma"] = "2";
				dataTable9.Rows[1]["ten"] = "Bảng kê tổng hợp";
				dr_mau.DataSource = dataTable9;
				dr_mau.Visible = true;
			}
			if (se_nsd2.ma_dvi == "320" && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
			{
				kvuc.Visible = true;
				lbl19.Visible = true;
			}
			// Display and value members are set after whichever source was chosen above.
			// SelectedIndex 0 then picks that table's first row.
			dr_mau.DisplayMember = "ten";
			dr_mau.ValueMember = "ma";
			dr_mau.SelectedIndex = 0;
			// Replaces the dates set from m_ngay_d and m_ngay_c. Run on the 15th of a month,
			// ngay_d becomes "01/<month>/<year>" and ngay_c becomes "15/<month>/<year>", using MM
			// and yyyy formatting.
			ngay_d.Text = "01/" + DateTime.Now.ToString("MM/yyyy");
			ngay_c.Text = DateTime.Now.ToString("dd/MM/yyyy");
			// Unit 148 with doanh_thu_th binds trang_thai to a copy of b_dt_cbo and captions lbl21
			// "NVGN". Only the other cases reset trang_thai to index 0.
			if (se_nsd2.ma_dvi == "148" && m_ten_bao_cao == "doanh_thu_th")
			{
				DataTable dataTable10 = se.b_dt_cbo.Copy();
				bang.P_BO_COT(ref dataTable2, "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten", "cong_no", "dchi_lh", "mat_khau");
				bang.P_DOI_VTRI(ref dataTable10, "ma", "ten");
				lbl21.Text = "NVGN";
				trang_thai.DataSource = dataTable10;
				trang_thai.DisplayMember = "ten";
				trang_thai.ValueMember = "ma";
			}
			else
			{
				trang_thai.SelectedIndex = 0;
			}
		}
	}
}
