/*
 * A WinForms form gathers a date range, a service filter and a product filter, then builds a
 * two-table DataSet for a daily revenue report. The report is either shown in a report viewer or
 * exported to Excel. The caller must set the public properties (report key, labels, dates,
 * visibility flags) before the form loads, because the Load handler copies them into the controls
 * once and fills both dropdowns from the database. Both buttons go through chon_bc, which acts
 * only when the report key is "doanh_thu". In that case doanh_thu queries the data, renumbers the
 * rows, adds a one-row header table with column totals, looks up the template name and sends the
 * DataSet to the chosen output.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.OracleClient;
using ClosedXML.Excel;
using System.Collections.Generic;
using System.Runtime.Remoting.Messaging;
using System.Runtime.ConstrainedExecution;
using System.Resources;
using System.Security.Cryptography.X509Certificates;

namespace QuameFen.Forms
{
	/// <summary>
	/// The m_ fields behind the properties below are read only in the Load handler, so changing a
	/// property after the form has loaded does not update the screen.
	/// </summary>
	public class xem_bao_cao_dthu : Cthuvien.fnhap
	{
		private Infragistics.Win.Misc.UltraLabel lbl1;
		private Infragistics.Win.Misc.UltraButton ultraButton1;
		private Infragistics.Win.Misc.UltraLabel lbl2;
		private Infragistics.Win.Misc.UltraLabel lbl3;
		private System.Windows.Forms.MaskedTextBox ngay_d;
		private System.Windows.Forms.MaskedTextBox ngay_c;
		private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource1;
		private Infragistics.Win.UltraWinGrid.UltraGrid gr_bc37;
		private Infragistics.Win.Misc.UltraButton tt_ct;
		private Infragistics.Win.Misc.UltraButton ultraButton2;
		private System.Windows.Forms.TextBox ret_tinh;
		private Infragistics.Win.Misc.UltraButton btn_excel;
		private Cthuvien.DR_nhapE dr_mau;
		private Infragistics.Win.Misc.UltraLabel lbl_mau;
		private Cthuvien.DR_nhapE dich_vu;
		private Infragistics.Win.Misc.UltraLabel lbl9;
		private Cthuvien.DR_nhapE loai_bp;
		private Infragistics.Win.Misc.UltraLabel lbl10;
		private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager1;
		private System.Windows.Forms.Label lbl13;
		private Cthuvien.ma so_bke;
		private Infragistics.Win.Misc.UltraLabel lbl17;
		private System.ComponentModel.IContainer components = null;

		#region Chức năng Designer
		/// <summary>
		/// chon_bc reads this report key, and only "doanh_thu" leads anywhere; the same value also
		/// makes the Excel button visible at load.
		/// </summary>
		public string ten_bao_cao {
			get { return m_ten_bao_cao; }
			set { m_ten_bao_cao = value; }
		}
		public string lable1 {
			get { return m_lbl1; }
			set { m_lbl1 = value; }
		}
		public string ngay_dau {
			get { return m_ngay_d; }
			set { m_ngay_d = value; }
		}
		public string ngay_cuoi {
			get { return m_ngay_c; }
			set { m_ngay_c = value; }
		}
		public string lable2 {
			get { return m_lbl2; }
			set { m_lbl2 = value; }
		}
		public string lable3 {
			get { return m_lbl3; }
			set { m_lbl3 = value; }
		}
		public string lable4 {
			get { return m_lbl4; }
			set { m_lbl4 = value; }
		}
		public string lable5 {
			get { return m_lbl5; }
			set { m_lbl5 = value; }
		}
		public string check1 {
			get { return m_chk1; }
			set { m_chk1 = value; }
		}
		/// <summary>
		/// In this form only visible1 (start-date label and box) and visible2 (end-date label and
		/// box) are applied to controls.
		/// </summary>
		public bool visible1 {
			get { return m_visible1; }
			set { m_visible1 = value; }
		}
		public bool visible2 {
			get { return m_visible2; }
			set { m_visible2 = value; }
		}
		public bool visible3 {
			get { return m_visible3; }
			set { m_visible3 = value; }
		}
		public bool visible4 {
			get { return m_visible4; }
			set { m_visible4 = value; }
		}
		public bool visible5 {
			get { return m_visible5; }
			set { m_visible5 = value; }
		}
		public bool visible6 {
			get { return m_visible6; }
			set { m_visible6 = value; }
		}
		public bool visible7 {
			get { return m_visible7; }
			set { m_visible7 = value; }
		}
		public bool visible8 {
			get { return m_visible8; }
			set { m_visible8 = value; }
		}
		public bool visible9 {
			get { return m_visible9; }
			set { m_visible9 = value; }
		}
		public bool visible10 {
			get { return m_visible10; }
			set { m_visible10 = value; }
		}
		public bool visible11 {
			get { return m_visible11; }
			set { m_visible11 = value; }
		}
		public bool visible12 {
			get { return m_visible12; }
			set { m_visible12 = value; }
		}
		public bool visible13 {
			get { return m_visible13; }
			set { m_visible13 = value; }
		}
		public bool visible14 {
			get { return m_visible14; }
			set { m_visible14 = value; }
		}
		public bool visible15 {
			get { return m_visible15; }
			set { m_visible15 = value; }
		}
		public bool visible16 {
			get { return m_visible16; }
			set { m_visible16 = value; }
		}
		public bool visible17 {
			get { return m_visible17; }
			set { m_visible17 = value; }
		}
		public bool visible18 {
			get { return m_visible18; }
			set { m_visible18 = value; }
		}
		private string m_lbl1;
		private string m_lbl2;
		private string m_lbl3;
		private string m_lbl4;
		private string m_lbl5;
		private string m_ngay_d;
		private string m_ngay_c;
		private string m_chk1;
		private string m_ten_bao_cao;
		/// <summary>
		/// visible1 and visible2 default to true, so both date fields show unless the caller turns
		/// them off.
		/// </summary>
		private bool m_visible1 = true;
		private bool m_visible2 = true;
		private bool m_visible3 = false;
		private bool m_visible4 = true;
		private bool m_visible5 = true;
		private bool m_visible6 = false;
		private bool m_visible7 = false;
		private bool m_visible8 = false;
		private bool m_visible9 = false;
		private bool m_visible10 = false;
		private bool m_visible11 = false;
		private bool m_visible12 = false;
		private bool m_visible13 = false;
		private bool m_visible14 = false;
		private bool m_visible15 = false;
		private bool m_visible16 = false;
		private bool m_visible17 = false;
		private bool m_visible18 = false;
		#endregion Chức năng Designer
		
		public xem_bao_cao_dthu()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		//*** ham
		private void xem_bao_cao_dthu_Load(object sender, System.EventArgs e)
		{
			// These lines overwrite the designer's label texts with the caller's values, even when
			// the caller never set them.
			lbl1.Text = m_lbl1;
			lbl2.Text = m_lbl2;
			lbl3.Text = m_lbl3;
			lbl2.Visible = m_visible1;
			ngay_d.Visible = m_visible1;
			ngay_d.Text = m_ngay_d;
			lbl3.Visible = m_visible2;
			ngay_c.Visible = m_visible2;
			ngay_c.Text = m_ngay_c;
			Cthuvien.se.se_nsd kh_se = Cthuvien.se.Fse_KTRA();
			if (m_ten_bao_cao == "doanh_thu") {
				btn_excel.Visible = true;
			}
			// cơ cấu sản phẩm
			DataTable dt_loai = Cthuvien.dbsql.Fdt_LKE ("CPN_MA_LOAI_SP_XEM");
			// The extra row, with code "" and text "Chọn tất", is added at position 0.
			// SelectedIndex = 0 then selects it, so an empty code is the default filter.
			object[] mang_t = { "", "Chọn tất" };
			Cthuvien.bang.P_THEM_HANG(ref dt_loai, mang_t, 0);

			loai_bp.DataSource = dt_loai;
			loai_bp.DisplayMember = "ten";
			loai_bp.ValueMember = "ma";
			loai_bp.SelectedIndex = 0;
			// cơ cấu dịch vụ
			DataTable dt_dv = Cthuvien.dbsql.Fdt_LKE ("CPN_MA_LOAI_DV_XEM");
			// An object[] variable can hold this string[] through array covariance, so the same
			// add-row call is reused for the service list.
			mang_t = new string[] { "", "Chọn tất" };
			Cthuvien.bang.P_THEM_HANG(ref dt_dv, mang_t, 0);
			dich_vu.DataSource = dt_dv;
			dich_vu.DisplayMember = "ten";
			dich_vu.ValueMember = "ma";
			dich_vu.SelectedIndex = 0;
			// mẫu in kế toán
			DataTable dt_mau = new DataTable();
			dt_mau.Columns.Add("ma", typeof(string));
			dt_mau.Columns.Add("ten", typeof(string));
			dt_mau.Rows.Add();
			dt_mau.Rows[0]["ma"] = "";
			dt_mau.Rows.Add();
			dt_mau.Rows[1]["ma"] = "1";
		}
		//*** ham
		private void chon_bc(string b_kieu_in)
		{
			Cthuvien.se.se_nsd kh_se = Cthuvien.se.Fse_KTRA();

			// Any key other than "doanh_thu" makes both buttons do nothing.
			switch (m_ten_bao_cao) {
				case "doanh_thu":
					doanh_thu(b_kieu_in);
					break;
			}
		}
		//*** su kien
		private void ultraButton1_Click(object sender, System.EventArgs e)
		{
			// An empty output kind opens the on-screen report; "E" exports to Excel instead.
			chon_bc("");
		}
		// doanh thu tổng hợp theo ngày, feb/2018
		// nếu excel: b_kieu = E
		void doanh_thu(string b_kieu)
		{
			DataSet ds = new DataSet();
			DataTable dt_data = new DataTable();
			DataTable dt_temp = new DataTable();

			string v_dich_vu = dich_vu.Value.ToString();
			// An empty service code (the "Chọn tất" row) is sent as "-1". The product value is
			// passed as-is, so its empty code stays empty.
			if (v_dich_vu == "") v_dich_vu = "-1";
			// tham số
			string v_da_tim = "";
			string v_chu_de = "";
			string v_tu_tim = "";
			string v_tai_khoan = "K";
			string v_loc_so = "";

			// Parameter positions must match what CPN_BC_DT_NGAY_CT_1 expects: start date, end
			// date, a blank, v_da_tim, a blank, service, product, then four more parameters
			// (v_chu_de, v_tu_tim, v_tai_khoan, v_loc_so).
			object[] mang = { Cthuvien.chuyen.CNG_SO(ngay_d.Text),
					Cthuvien.chuyen.CNG_SO(ngay_c.Text),
					"", v_da_tim, "", v_dich_vu,
					loai_bp.Value,
					v_chu_de,v_tu_tim,v_tai_khoan,v_loc_so };
			// If the query fails, the error text is shown and no report is built.
			try {
				dt_data = Cthuvien.dbsql.Fdt_LKE (mang, "CPN_BC_DT_NGAY_CT_1");
			} catch (Exception ex) {
				MessageBox.Show (ex.Message);
				return;
			}
			// đánh lại stt
			for (int i_i = 0; i_i < dt_data.Rows.Count; i_i++) {
				dt_data.Rows[i_i]["stt"] = i_i + 1;
			}
			// A copy is added as "BK" because a DataTable can belong to only one DataSet; dt_data
			// stays free to be summed below.
			dt_temp = dt_data.Copy();
			dt_temp.TableName = "BK";
			ds.Tables.Add(dt_temp);
			// thêm phần 2 cho compex
			dt_temp = new DataTable ();
			dt_temp.TableName = "CH";
			dt_temp.Columns.Add ("ngay_d", typeof(string));
			dt_temp.Columns.Add ("ngay_c", typeof(string));
			dt_temp.Columns.Add ("ten_cty", typeof(string));
			dt_temp.Columns.Add ("tong", typeof(string));
			dt_temp.Columns.Add ("cc_ppnl_vat", typeof(string));
			dt_temp.Columns.Add ("pp_vat", typeof(string));
			dt_temp.Rows.Add();
			Cthuvien.se.se_nsd kh_se = Cthuvien.se.Fse_KTRA();
			dt_temp.Rows[0][0] = ngay_d.Text;
			dt_temp.Rows[0][1] = ngay_c.Text;
			dt_temp.Rows[0][2] = kh_se.ten_dvi;
			dt_temp.Rows[0][3] = Cthuvien.chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(dt_data,"tong"),1);
			dt_temp.Rows[0][4] = Cthuvien.chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(dt_data, "cc_ppnl_vat"), 1);
			dt_temp.Rows[0][5] = Cthuvien.chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(dt_data, "pp_vat"), 1);
			dt_temp.AcceptChanges();
			ds.Tables.Add(dt_temp);

			// tên báo cáo
			string v_ten_in = "DT_NGAY_CT";
			try {
				DataTable dt_tamb = Cthuvien.dbsql.Fdt_LKE ("DT_NGAY_CT", "PBP_KIEU_BC");
				v_ten_in = dt_tamb.Rows [0] ["ten_bc"].ToString ();
			} catch {
			} 
			// lỗi
			string v_loi = "";
			if (b_kieu == "E")
			{
				try
				{
					// These start at 0, and parsing stops at the first failure. If ten_db parses
					// but ten_dbo does not, v_dbo and v_ip both stay 0.
					float v_db = 0f;
					float v_dbo = 0f;
					float v_ip = 0f;
					float v_them = 0f;
					try
					{
						v_db = float.Parse(kh_se.ten_db);
						v_dbo = float.Parse(kh_se.ten_dbo);
						v_ip = float.Parse(kh_se.ip);
					}
					catch
					{
					}
					try
					{
						// Exceptions from the export are caught here and shown to no one, and the
						// error text returned through v_loi is not displayed.
						c_excelmau.InputExcel(ds, v_ten_in + ".xml", "output/", ref v_loi, kh_se.ten_sv, v_db, v_dbo, v_ip, v_them);
					}
					catch
					{
					}
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message);
				}
			} else
			{
				// The viewer receives the same DataSet with tables "BK" and "CH".
				BC_KT d_in = new BC_KT(ds, v_ten_in + ".rpt", "");
				d_in.Show();
			}
		}
		// chuyển đổi sang int
		int chuyen_int(string b_bien)
		{
			int i_1;
			try
			{
				i_1 = int.Parse(b_bien);
			}
			catch
			{
				i_1 = 0;
			}
			return i_1;
		}
		private void lbl1_Click(object sender, System.EventArgs e)
		{
		}
		private void tt_ct_Click(object sender, System.EventArgs e)
		{
		}
		private void ultraButton2_Click(object sender, System.EventArgs e)
		{
		}
		private void btn_excel_Click(object sender, System.EventArgs e)
		{
			// Passes "E", so doanh_thu takes the Excel branch.
			chon_bc("E");
		}
		private void chk_tt_CheckedChanged(object sender, System.EventArgs e)
		{

		}
		private void lbl16_Click(object sender, System.EventArgs e)
		{
		}
		private void lbl9_Click(object sender, System.EventArgs e)
		{
		}

		protected override void Dispose(bool disposing)
		{
			// Disposes only the component container; the base class disposes the controls.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Both date boxes use the mask 00/00/0000 with DateTime as the validating type. dr_mau
		/// gets three fixed items but starts hidden, as do the grid, the "Lưu" and "Thông tin"
		/// buttons, and so_bke.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("stt");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tinh");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_dvi");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_ht");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("chuyen_thu");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn6 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tui_so");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn7 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kluong");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn8 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tui_f");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn9 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ghi_chu");
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("stt");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tinh");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_dvi");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_ht");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("chuyen_thu");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tui_so");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tui_f");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ghi_chu");
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			this.ultraDataSource1 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
			this.lbl_mau = new Infragistics.Win.Misc.UltraLabel();
			this.btn_excel = new Infragistics.Win.Misc.UltraButton();
			this.ret_tinh = new System.Windows.Forms.TextBox();
			this.ultraButton2 = new Infragistics.Win.Misc.UltraButton();
			this.tt_ct = new Infragistics.Win.Misc.UltraButton();
			this.gr_bc37 = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.ngay_c = new System.Windows.Forms.MaskedTextBox();
			this.ngay_d = new System.Windows.Forms.MaskedTextBox();
			this.lbl3 = new Infragistics.Win.Misc.UltraLabel();
			this.lbl2 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
			this.lbl1 = new Infragistics.Win.Misc.UltraLabel();
			this.dr_mau = new Cthuvien.DR_nhapE();
			this.dich_vu = new Cthuvien.DR_nhapE();
			this.lbl9 = new Infragistics.Win.Misc.UltraLabel();
			this.loai_bp = new Cthuvien.DR_nhapE();
			this.lbl10 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraToolTipManager1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
			this.lbl13 = new System.Windows.Forms.Label();
			this.lbl17 = new Infragistics.Win.Misc.UltraLabel();
			this.so_bke = new Cthuvien.ma();
			((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gr_bc37)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dr_mau)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dich_vu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.loai_bp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.so_bke)).BeginInit();
			this.SuspendLayout();
			// 
			// ultraDataSource1
			// 
			this.ultraDataSource1.Band.Columns.AddRange(new object[] {
			ultraDataColumn1,
			ultraDataColumn2,
			ultraDataColumn3,
			ultraDataColumn4,
			ultraDataColumn5,
			ultraDataColumn6,
			ultraDataColumn7,
			ultraDataColumn8,
			ultraDataColumn9});
			this.ultraDataSource1.Rows.AddRange(new object[] {
			new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[0])});
			// 
			// lbl_mau
			// 
			this.lbl_mau.Location = new System.Drawing.Point(7, 145);
			this.lbl_mau.Name = "lbl_mau";
			this.lbl_mau.Size = new System.Drawing.Size(60, 23);
			this.lbl_mau.TabIndex = 150;
			this.lbl_mau.Text = "Mẫu";
			this.lbl_mau.Visible = false;
			// 
			// btn_excel
			// 
			this.btn_excel.Location = new System.Drawing.Point(186, 236);
			this.btn_excel.Name = "btn_excel";
			this.btn_excel.Size = new System.Drawing.Size(70, 23);
			this.btn_excel.TabIndex = 13;
			this.btn_excel.Text = "Excel";
			this.btn_excel.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
			this.btn_excel.Visible = false;
			this.btn_excel.Click += new System.EventHandler(this.btn_excel_Click);
			// 
			// ret_tinh
			// 
			this.ret_tinh.Location = new System.Drawing.Point(447, 124);
			this.ret_tinh.Name = "ret_tinh";
			this.ret_tinh.Size = new System.Drawing.Size(100, 20);
			this.ret_tinh.TabIndex = 147;
			this.ret_tinh.Visible = false;
			// 
			// ultraButton2
			// 
			this.ultraButton2.Location = new System.Drawing.Point(12, 350);
			this.ultraButton2.Name = "ultraButton2";
			this.ultraButton2.Size = new System.Drawing.Size(64, 23);
			this.ultraButton2.TabIndex = 78;
			this.ultraButton2.Text = "Lưu";
			this.ultraButton2.Visible = false;
			this.ultraButton2.Click += new System.EventHandler(this.ultraButton2_Click);
			// 
			// tt_ct
			// 
			this.tt_ct.Location = new System.Drawing.Point(81, 350);
			this.tt_ct.Name = "tt_ct";
			this.tt_ct.Size = new System.Drawing.Size(48, 23);
			this.tt_ct.TabIndex = 77;
			this.tt_ct.Text = "Thông tin";
			this.tt_ct.Visible = false;
			this.tt_ct.Click += new System.EventHandler(this.tt_ct_Click);
			// 
			// gr_bc37
			// 
			this.gr_bc37.DataSource = this.ultraDataSource1;
			appearance1.BackColor = System.Drawing.SystemColors.Window;
			appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.gr_bc37.DisplayLayout.Appearance = appearance1;
			ultraGridColumn1.Header.VisiblePosition = 0;
			ultraGridColumn2.Header.VisiblePosition = 1;
			ultraGridColumn3.Header.VisiblePosition = 2;
			ultraGridColumn4.Header.VisiblePosition = 3;
			ultraGridColumn5.Header.VisiblePosition = 4;
			ultraGridColumn6.Header.VisiblePosition = 5;
			ultraGridColumn7.Header.VisiblePosition = 6;
			ultraGridColumn8.Header.VisiblePosition = 7;
			ultraGridColumn9.Header.VisiblePosition = 8;
			ultraGridBand1.Columns.AddRange(new object[] {
			ultraGridColumn1,
			ultraGridColumn2,
			ultraGridColumn3,
			ultraGridColumn4,
			ultraGridColumn5,
			ultraGridColumn6,
			ultraGridColumn7,
			ultraGridColumn8,
			ultraGridColumn9});
			this.gr_bc37.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			this.gr_bc37.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.gr_bc37.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance2.BorderColor = System.Drawing.SystemColors.Window;
			this.gr_bc37.DisplayLayout.GroupByBox.Appearance = appearance2;
			appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
			this.gr_bc37.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
			this.gr_bc37.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance4.BackColor2 = System.Drawing.SystemColors.Control;
			appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
			appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
			this.gr_bc37.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
			appearance5.BackColor = System.Drawing.SystemColors.Window;
			appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
			this.gr_bc37.DisplayLayout.Override.ActiveCellAppearance = appearance5;
			appearance6.BackColor = System.Drawing.SystemColors.Highlight;
			appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.gr_bc37.DisplayLayout.Override.ActiveRowAppearance = appearance6;
			this.gr_bc37.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.gr_bc37.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance7.BackColor = System.Drawing.SystemColors.Window;
			this.gr_bc37.DisplayLayout.Override.CardAreaAppearance = appearance7;
			appearance8.BorderColor = System.Drawing.Color.Silver;
			appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.gr_bc37.DisplayLayout.Override.CellAppearance = appearance8;
			this.gr_bc37.DisplayLayout.Override.CellPadding = 0;
			appearance9.BackColor = System.Drawing.SystemColors.Control;
			appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
			appearance9.BorderColor = System.Drawing.SystemColors.Window;
			this.gr_bc37.DisplayLayout.Override.GroupByRowAppearance = appearance9;
			appearance10.TextHAlignAsString = "Left";
			this.gr_bc37.DisplayLayout.Override.HeaderAppearance = appearance10;
			this.gr_bc37.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance11.BackColor = System.Drawing.SystemColors.Window;
			appearance11.BorderColor = System.Drawing.Color.Silver;
			this.gr_bc37.DisplayLayout.Override.RowAppearance = appearance11;
			appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
			this.gr_bc37.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
			this.gr_bc37.Location = new System.Drawing.Point(12, 353);
			this.gr_bc37.Name = "gr_bc37";
			this.gr_bc37.Size = new System.Drawing.Size(207, 83);
			this.gr_bc37.TabIndex = 76;
			this.gr_bc37.Visible = false;
			// 
			// ngay_c
			// 
			this.ngay_c.Location = new System.Drawing.Point(266, 46);
			this.ngay_c.Mask = "00/00/0000";
			this.ngay_c.Name = "ngay_c";
			this.ngay_c.Size = new System.Drawing.Size(98, 20);
			this.ngay_c.TabIndex = 2;
			this.ngay_c.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.ngay_c.ValidatingType = typeof(System.DateTime);
			// 
			// ngay_d
			// 
			this.ngay_d.Location = new System.Drawing.Point(56, 46);
			this.ngay_d.Mask = "00/00/0000";
			this.ngay_d.Name = "ngay_d";
			this.ngay_d.Size = new System.Drawing.Size(107, 20);
			this.ngay_d.TabIndex = 1;
			this.ngay_d.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.ngay_d.ValidatingType = typeof(System.DateTime);
			// 
			// lbl3
			// 
			this.lbl3.Location = new System.Drawing.Point(207, 46);
			this.lbl3.Name = "lbl3";
			this.lbl3.Size = new System.Drawing.Size(72, 23);
			this.lbl3.TabIndex = 67;
			this.lbl3.Text = "Đến ngày";
			// 
			// lbl2
			// 
			this.lbl2.Location = new System.Drawing.Point(9, 46);
			this.lbl2.Name = "lbl2";
			this.lbl2.Size = new System.Drawing.Size(89, 23);
			this.lbl2.TabIndex = 65;
			this.lbl2.Text = "Từ ngày";
			// 
			// ultraButton1
			// 
			this.ultraButton1.Location = new System.Drawing.Point(109, 236);
			this.ultraButton1.Name = "ultraButton1";
			this.ultraButton1.Size = new System.Drawing.Size(70, 23);
			this.ultraButton1.TabIndex = 12;
			this.ultraButton1.Text = "Xem ";
			this.ultraButton1.Click += new System.EventHandler(this.ultraButton1_Click);
			// 
			// lbl1
			// 
			appearance13.TextHAlignAsString = "Center";
			this.lbl1.Appearance = appearance13;
			this.lbl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl1.Location = new System.Drawing.Point(9, 1);
			this.lbl1.Name = "lbl1";
			this.lbl1.Size = new System.Drawing.Size(354, 23);
			this.lbl1.TabIndex = 53;
			this.lbl1.Text = "Xem báo cáo";
			this.lbl1.Click += new System.EventHandler(this.lbl1_Click);
			// 
			// dr_mau
			// 
			this.dr_mau.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.dr_mau.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			valueListItem1.CheckState = System.Windows.Forms.CheckState.Checked;
			valueListItem1.DataValue = "";
			valueListItem1.DisplayText = "Bản kê";
			valueListItem2.DataValue = "1";
			valueListItem2.DisplayText = "Bản kê người nhận, COD";
			valueListItem3.DataValue = "2";
			valueListItem3.DisplayText = "Bản kê quận/huyện";
			this.dr_mau.Items.AddRange(new Infragistics.Win.ValueListItem[] {
			valueListItem1,
			valueListItem2,
			valueListItem3});
			this.dr_mau.kieu = null;
			this.dr_mau.Location = new System.Drawing.Point(56, 136);
			this.dr_mau.Name = "dr_mau";
			this.dr_mau.Size = new System.Drawing.Size(308, 25);
			this.dr_mau.TabIndex = 9;
			this.dr_mau.ten = "";
			this.dr_mau.Visible = false;
			// 
			// dich_vu
			// 
			this.dich_vu.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.dich_vu.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dich_vu.kieu = null;
			this.dich_vu.Location = new System.Drawing.Point(56, 72);
			this.dich_vu.Name = "dich_vu";
			this.dich_vu.Size = new System.Drawing.Size(107, 25);
			this.dich_vu.TabIndex = 2;
			this.dich_vu.ten = "";
			// 
			// lbl9
			// 
			this.lbl9.Location = new System.Drawing.Point(9, 72);
			this.lbl9.Name = "lbl9";
			this.lbl9.Size = new System.Drawing.Size(83, 23);
			this.lbl9.TabIndex = 156;
			this.lbl9.Text = "Dịch vụ";
			this.lbl9.Click += new System.EventHandler(this.lbl9_Click);
			// 
			// loai_bp
			// 
			this.loai_bp.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.loai_bp.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.loai_bp.kieu = null;
			this.loai_bp.Location = new System.Drawing.Point(265, 70);
			this.loai_bp.Name = "loai_bp";
			this.loai_bp.Size = new System.Drawing.Size(98, 25);
			this.loai_bp.TabIndex = 4;
			this.loai_bp.ten = "";
			// 
			// lbl10
			// 
			this.lbl10.Location = new System.Drawing.Point(206, 70);
			this.lbl10.Name = "lbl10";
			this.lbl10.Size = new System.Drawing.Size(83, 23);
			this.lbl10.TabIndex = 158;
			this.lbl10.Text = "Sản phẩm";
			// 
			// ultraToolTipManager1
			// 
			this.ultraToolTipManager1.ContainingControl = this;
			// 
			// lbl13
			// 
			this.lbl13.AutoSize = true;
			this.lbl13.Location = new System.Drawing.Point(57, 91);
			this.lbl13.Name = "lbl13";
			this.lbl13.Size = new System.Drawing.Size(0, 13);
			this.lbl13.TabIndex = 156;
			// 
			// lbl17
			// 
			this.lbl17.Location = new System.Drawing.Point(79, 23);
			this.lbl17.Name = "lbl17";
			this.lbl17.Size = new System.Drawing.Size(47, 20);
			this.lbl17.TabIndex = 162;
			this.lbl17.Text = "Số BKE";
			this.lbl17.Visible = false;
			// 
			// so_bke
			// 
			appearance14.ForeColor = System.Drawing.Color.MediumBlue;
			appearance14.TextHAlignAsString = "Center";
			this.so_bke.Appearance = appearance14;
			this.so_bke.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.so_bke.f_sht_tkhao = "";
			this.so_bke.f_tkhao = "";
			this.so_bke.gchu = "";
			this.so_bke.kt_loc = "/:";
			this.so_bke.ktra = "";
			this.so_bke.lke = "";
			this.so_bke.Location = new System.Drawing.Point(132, 19);
			this.so_bke.Name = "so_bke";
			this.so_bke.Size = new System.Drawing.Size(158, 21);
			this.so_bke.TabIndex = 163;
			this.so_bke.ten = "";
			this.so_bke.Visible = false;
			// 
			// xem_bao_cao_dthu
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(377, 343);
			this.Controls.Add(this.loai_bp);
			this.Controls.Add(this.lbl10);
			this.Controls.Add(this.dich_vu);
			this.Controls.Add(this.lbl9);
			this.Controls.Add(this.so_bke);
			this.Controls.Add(this.lbl17);
			this.Controls.Add(this.lbl13);
			this.Controls.Add(this.dr_mau);
			this.Controls.Add(this.ngay_d);
			this.Controls.Add(this.lbl_mau);
			this.Controls.Add(this.btn_excel);
			this.Controls.Add(this.ret_tinh);
			this.Controls.Add(this.ultraButton2);
			this.Controls.Add(this.tt_ct);
			this.Controls.Add(this.gr_bc37);
			this.Controls.Add(this.ngay_c);
			this.Controls.Add(this.lbl3);
			this.Controls.Add(this.lbl2);
			this.Controls.Add(this.ultraButton1);
			this.Controls.Add(this.lbl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.Name = "xem_bao_cao_dthu";
			this.Text = "xem_bao_cao";
			this.Load += new System.EventHandler(this.xem_bao_cao_dthu_Load);
			((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gr_bc37)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dr_mau)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dich_vu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.loai_bp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.so_bke)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
