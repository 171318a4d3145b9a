#region QuameFen.Forms.xem_bao_cao_khai_thac_Design
namespace QuameFen.Forms
{
    /// <summary>
    /// Thiết kế giao diện bộ điều khiển này. Sử dụng công cụ điều khiển thiết kế để chỉnh sửa thiết kế của bộ điều khiển này.
    /// </summary>
    public partial class xem_bao_cao_khai_thac : Cthuvien.fnhap
    {
        #region Mã do Người Dùng và Công cụ Thiết kế Tạo

        /// <summary> 
        /// Phương thức cần thiết cho hỗ trợ Thiết kế - không sửa đổi 
        /// nội dung của phương thức bằng trình soạn thảo mã.
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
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
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("stt");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_ht");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_hieu");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("nguoi_nhan");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_nhan");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn6 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("gio_nhan");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn7 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dchi_ct");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn8 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tinh");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn9 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("bill_dtac");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn10 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ghi_chu");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn11 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_kh");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn12 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kluong");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn13 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_kt_di");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn14 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dtac");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn15 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ly_do");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn16 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tt_phat");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn17 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cod");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn18 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dt_gui");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn19 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("loai_bp");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn20 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_kt_den");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn21 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("gio_kt_den");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn22 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("bta_xn");
			this.btn_excel = new Infragistics.Win.Misc.UltraButton();
			this.ret_tinh = new System.Windows.Forms.TextBox();
			this.ret_ma_kh = new System.Windows.Forms.TextBox();
			this.ultraButton2 = new Infragistics.Win.Misc.UltraButton();
			this.tt_ct = new Infragistics.Win.Misc.UltraButton();
			this.gr_bc37 = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.ngay_c = new System.Windows.Forms.MaskedTextBox();
			this.ngay_d = new System.Windows.Forms.MaskedTextBox();
			this.lbl3 = new Infragistics.Win.Misc.UltraLabel();
			this.lbl2 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
			this.lbl1 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraToolTipManager1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
			this.ma_dt = new Cthuvien.DR_nhapW();
			this.lbl4 = new Infragistics.Win.Misc.UltraLabel();
			this.chk_cnhanh = new System.Windows.Forms.CheckBox();
			this.ma_kh = new Cthuvien.DR_nhapW();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.dr_mau = new Cthuvien.DR_nhapE();
			this.lbl_mau = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
			this.tt_phat = new Cthuvien.DR_nhapE();
			this.tt_knai = new Cthuvien.DR_nhapE();
			this.ma_cbo = new Cthuvien.DR_nhapW();
			this.lbl_ma_cbo = new Infragistics.Win.Misc.UltraLabel();
			this.ma_dvi = new System.Windows.Forms.ComboBox();
			this.lblMa_dvi = new Infragistics.Win.Misc.UltraLabel();
			this.ultraDataSource1 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
			this.gr_xem = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.gr_sl_tong_hop = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.ultraDataSource2 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
			this.ultraDataSource3 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
			this.gr_sl_di_th = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.ultraDataSource4 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
			this.gr_kt_den_ct = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.gr_den_di_ct = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.ultraDataSource5 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
			this.ultraDataSource6 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
			this.gr_sl_xn_den_ct = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.ultraDataSource7 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
			this.gr_bke_hoan = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.ultraDataSource8 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
			this.gr_tt_bill = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.ultraDataSource9 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
			this.gr_lich_su_goi = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.ddl_buu_cuc = new Cthuvien.DR_nhapW();
			this.lblbuu_cuc = new Infragistics.Win.Misc.UltraLabel();
			this.lbltong = new Infragistics.Win.Misc.UltraLabel();
			this.so_hieu = new System.Windows.Forms.TextBox();
			this.gr_bill_cho_xac_nhan = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.ultraDataSource10 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
			this.gr_cham_cong = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.ultraDataSource11 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
			this.ultraGridExcelExporter1 = new Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter(this.components);
			((System.ComponentModel.ISupportInitialize)(this.gr_bc37)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ma_dt)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ma_kh)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dr_mau)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tt_phat)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tt_knai)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ma_cbo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gr_xem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gr_sl_tong_hop)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraDataSource2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraDataSource3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gr_sl_di_th)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraDataSource4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gr_kt_den_ct)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gr_den_di_ct)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraDataSource5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraDataSource6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gr_sl_xn_den_ct)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraDataSource7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gr_bke_hoan)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraDataSource8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gr_tt_bill)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraDataSource9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gr_lich_su_goi)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ddl_buu_cuc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gr_bill_cho_xac_nhan)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraDataSource10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gr_cham_cong)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraDataSource11)).BeginInit();
			this.SuspendLayout();
			// 
			// btn_excel
			// 
			this.btn_excel.Location = new System.Drawing.Point(394, 134);
			this.btn_excel.Name = "btn_excel";
			this.btn_excel.Size = new System.Drawing.Size(70, 23);
			this.btn_excel.TabIndex = 9;
			this.btn_excel.Text = "Excel";
			this.btn_excel.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
			this.btn_excel.Visible = false;
			this.btn_excel.Click += new System.EventHandler(this.btn_excel_Click);
			// 
			// ret_tinh
			// 
			this.ret_tinh.Location = new System.Drawing.Point(8, 228);
			this.ret_tinh.Name = "ret_tinh";
			this.ret_tinh.Size = new System.Drawing.Size(100, 20);
			this.ret_tinh.TabIndex = 147;
			this.ret_tinh.Visible = false;
			// 
			// ret_ma_kh
			// 
			this.ret_ma_kh.Location = new System.Drawing.Point(114, 228);
			this.ret_ma_kh.Name = "ret_ma_kh";
			this.ret_ma_kh.Size = new System.Drawing.Size(100, 20);
			this.ret_ma_kh.TabIndex = 146;
			this.ret_ma_kh.Visible = false;
			// 
			// ultraButton2
			// 
			this.ultraButton2.Location = new System.Drawing.Point(8, 336);
			this.ultraButton2.Name = "ultraButton2";
			this.ultraButton2.Size = new System.Drawing.Size(64, 23);
			this.ultraButton2.TabIndex = 78;
			this.ultraButton2.Text = "Lưu";
			this.ultraButton2.Visible = false;
			// 
			// tt_ct
			// 
			this.tt_ct.Location = new System.Drawing.Point(77, 336);
			this.tt_ct.Name = "tt_ct";
			this.tt_ct.Size = new System.Drawing.Size(48, 23);
			this.tt_ct.TabIndex = 77;
			this.tt_ct.Text = "Thông tin";
			this.tt_ct.Visible = false;
			this.tt_ct.Click += new System.EventHandler(this.tt_ct_Click);
			// 
			// gr_bc37
			// 
			appearance1.BackColor = System.Drawing.SystemColors.Window;
			appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.gr_bc37.DisplayLayout.Appearance = appearance1;
			this.gr_bc37.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.gr_bc37.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance2.BorderColor = System.Drawing.SystemColors.Window;
			this.gr_bc37.DisplayLayout.GroupByBox.Appearance = appearance2;
			appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
			this.gr_bc37.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
			this.gr_bc37.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance4.BackColor2 = System.Drawing.SystemColors.Control;
			appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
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
			appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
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
			this.gr_bc37.Location = new System.Drawing.Point(8, 339);
			this.gr_bc37.Name = "gr_bc37";
			this.gr_bc37.Size = new System.Drawing.Size(207, 83);
			this.gr_bc37.TabIndex = 76;
			this.gr_bc37.Visible = false;
			// 
			// ngay_c
			// 
			this.ngay_c.Location = new System.Drawing.Point(292, 46);
			this.ngay_c.Mask = "00/00/0000";
			this.ngay_c.Name = "ngay_c";
			this.ngay_c.Size = new System.Drawing.Size(130, 20);
			this.ngay_c.TabIndex = 2;
			this.ngay_c.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.ngay_c.ValidatingType = typeof(System.DateTime);
			// 
			// ngay_d
			// 
			this.ngay_d.Location = new System.Drawing.Point(102, 48);
			this.ngay_d.Mask = "00/00/0000";
			this.ngay_d.Name = "ngay_d";
			this.ngay_d.Size = new System.Drawing.Size(128, 20);
			this.ngay_d.TabIndex = 1;
			this.ngay_d.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.ngay_d.ValidatingType = typeof(System.DateTime);
			// 
			// lbl3
			// 
			this.lbl3.Location = new System.Drawing.Point(236, 46);
			this.lbl3.Name = "lbl3";
			this.lbl3.Size = new System.Drawing.Size(72, 23);
			this.lbl3.TabIndex = 67;
			this.lbl3.Text = "Đến ngày";
			// 
			// lbl2
			// 
			this.lbl2.Location = new System.Drawing.Point(7, 46);
			this.lbl2.Name = "lbl2";
			this.lbl2.Size = new System.Drawing.Size(89, 23);
			this.lbl2.TabIndex = 65;
			this.lbl2.Text = "Từ ngày";
			// 
			// ultraButton1
			// 
			this.ultraButton1.Location = new System.Drawing.Point(318, 134);
			this.ultraButton1.Name = "ultraButton1";
			this.ultraButton1.Size = new System.Drawing.Size(70, 23);
			this.ultraButton1.TabIndex = 8;
			this.ultraButton1.Text = "Xem ";
			this.ultraButton1.Visible = false;
			this.ultraButton1.Click += new System.EventHandler(this.ultraButton1_Click);
			// 
			// lbl1
			// 
			appearance13.TextHAlignAsString = "Center";
			this.lbl1.Appearance = appearance13;
			this.lbl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl1.Location = new System.Drawing.Point(355, 12);
			this.lbl1.Name = "lbl1";
			this.lbl1.Size = new System.Drawing.Size(354, 23);
			this.lbl1.TabIndex = 53;
			this.lbl1.Text = "Xem báo cáo";
			this.lbl1.Click += new System.EventHandler(this.lbl1_Click);
			// 
			// ultraToolTipManager1
			// 
			this.ultraToolTipManager1.ContainingControl = this;
			// 
			// ma_dt
			// 
			this.ma_dt.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
			this.ma_dt.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
			appearance14.BackColor = System.Drawing.SystemColors.Window;
			appearance14.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.ma_dt.DisplayLayout.Appearance = appearance14;
			this.ma_dt.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ma_dt.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance15.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance15.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance15.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance15.BorderColor = System.Drawing.SystemColors.Window;
			this.ma_dt.DisplayLayout.GroupByBox.Appearance = appearance15;
			appearance16.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ma_dt.DisplayLayout.GroupByBox.BandLabelAppearance = appearance16;
			this.ma_dt.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance17.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance17.BackColor2 = System.Drawing.SystemColors.Control;
			appearance17.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance17.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ma_dt.DisplayLayout.GroupByBox.PromptAppearance = appearance17;
			this.ma_dt.DisplayLayout.MaxColScrollRegions = 1;
			this.ma_dt.DisplayLayout.MaxRowScrollRegions = 1;
			appearance18.BackColor = System.Drawing.SystemColors.Window;
			appearance18.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ma_dt.DisplayLayout.Override.ActiveCellAppearance = appearance18;
			appearance19.BackColor = System.Drawing.SystemColors.Highlight;
			appearance19.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.ma_dt.DisplayLayout.Override.ActiveRowAppearance = appearance19;
			this.ma_dt.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.ma_dt.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance20.BackColor = System.Drawing.SystemColors.Window;
			this.ma_dt.DisplayLayout.Override.CardAreaAppearance = appearance20;
			appearance21.BorderColor = System.Drawing.Color.Silver;
			appearance21.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.ma_dt.DisplayLayout.Override.CellAppearance = appearance21;
			this.ma_dt.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			this.ma_dt.DisplayLayout.Override.CellPadding = 0;
			appearance22.BackColor = System.Drawing.SystemColors.Control;
			appearance22.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance22.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance22.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance22.BorderColor = System.Drawing.SystemColors.Window;
			this.ma_dt.DisplayLayout.Override.GroupByRowAppearance = appearance22;
			appearance23.TextHAlignAsString = "Left";
			this.ma_dt.DisplayLayout.Override.HeaderAppearance = appearance23;
			this.ma_dt.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.ma_dt.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance24.BackColor = System.Drawing.SystemColors.Window;
			appearance24.BorderColor = System.Drawing.Color.Silver;
			this.ma_dt.DisplayLayout.Override.RowAppearance = appearance24;
			this.ma_dt.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			appearance25.BackColor = System.Drawing.SystemColors.ControlLight;
			this.ma_dt.DisplayLayout.Override.TemplateAddRowAppearance = appearance25;
			this.ma_dt.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
			this.ma_dt.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.ma_dt.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			this.ma_dt.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
			this.ma_dt.kieu = null;
			this.ma_dt.Location = new System.Drawing.Point(102, 77);
			this.ma_dt.Name = "ma_dt";
			this.ma_dt.Size = new System.Drawing.Size(128, 22);
			this.ma_dt.TabIndex = 3;
			this.ma_dt.ten = "";
			this.ma_dt.Visible = false;
			this.ma_dt.Leave += new System.EventHandler(this.ma_dt_Leave);
			// 
			// lbl4
			// 
			this.lbl4.Location = new System.Drawing.Point(7, 79);
			this.lbl4.Name = "lbl4";
			this.lbl4.Size = new System.Drawing.Size(89, 23);
			this.lbl4.TabIndex = 149;
			this.lbl4.Text = "Tuyến phát";
			// 
			// chk_cnhanh
			// 
			this.chk_cnhanh.AutoSize = true;
			this.chk_cnhanh.Location = new System.Drawing.Point(892, 47);
			this.chk_cnhanh.Name = "chk_cnhanh";
			this.chk_cnhanh.Size = new System.Drawing.Size(126, 17);
			this.chk_cnhanh.TabIndex = 5;
			this.chk_cnhanh.Text = "Chi nhánh chuyển tới";
			this.chk_cnhanh.UseVisualStyleBackColor = true;
			this.chk_cnhanh.Visible = false;
			// 
			// ma_kh
			// 
			this.ma_kh.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
			this.ma_kh.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
			appearance26.BackColor = System.Drawing.SystemColors.Window;
			appearance26.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.ma_kh.DisplayLayout.Appearance = appearance26;
			this.ma_kh.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ma_kh.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance27.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance27.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance27.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance27.BorderColor = System.Drawing.SystemColors.Window;
			this.ma_kh.DisplayLayout.GroupByBox.Appearance = appearance27;
			appearance28.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ma_kh.DisplayLayout.GroupByBox.BandLabelAppearance = appearance28;
			this.ma_kh.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance29.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance29.BackColor2 = System.Drawing.SystemColors.Control;
			appearance29.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance29.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ma_kh.DisplayLayout.GroupByBox.PromptAppearance = appearance29;
			this.ma_kh.DisplayLayout.MaxColScrollRegions = 1;
			this.ma_kh.DisplayLayout.MaxRowScrollRegions = 1;
			appearance30.BackColor = System.Drawing.SystemColors.Window;
			appearance30.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ma_kh.DisplayLayout.Override.ActiveCellAppearance = appearance30;
			appearance31.BackColor = System.Drawing.SystemColors.Highlight;
			appearance31.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.ma_kh.DisplayLayout.Override.ActiveRowAppearance = appearance31;
			this.ma_kh.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.ma_kh.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance32.BackColor = System.Drawing.SystemColors.Window;
			this.ma_kh.DisplayLayout.Override.CardAreaAppearance = appearance32;
			appearance33.BorderColor = System.Drawing.Color.Silver;
			appearance33.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.ma_kh.DisplayLayout.Override.CellAppearance = appearance33;
			this.ma_kh.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			this.ma_kh.DisplayLayout.Override.CellPadding = 0;
			appearance34.BackColor = System.Drawing.SystemColors.Control;
			appearance34.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance34.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance34.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance34.BorderColor = System.Drawing.SystemColors.Window;
			this.ma_kh.DisplayLayout.Override.GroupByRowAppearance = appearance34;
			appearance35.TextHAlignAsString = "Left";
			this.ma_kh.DisplayLayout.Override.HeaderAppearance = appearance35;
			this.ma_kh.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.ma_kh.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance36.BackColor = System.Drawing.SystemColors.Window;
			appearance36.BorderColor = System.Drawing.Color.Silver;
			this.ma_kh.DisplayLayout.Override.RowAppearance = appearance36;
			this.ma_kh.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			appearance37.BackColor = System.Drawing.SystemColors.ControlLight;
			this.ma_kh.DisplayLayout.Override.TemplateAddRowAppearance = appearance37;
			this.ma_kh.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
			this.ma_kh.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.ma_kh.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			this.ma_kh.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
			this.ma_kh.kieu = null;
			this.ma_kh.Location = new System.Drawing.Point(292, 76);
			this.ma_kh.Name = "ma_kh";
			this.ma_kh.Size = new System.Drawing.Size(131, 22);
			this.ma_kh.TabIndex = 4;
			this.ma_kh.ten = "";
			this.ma_kh.Leave += new System.EventHandler(this.ma_kh_Leave);
			// 
			// ultraLabel1
			// 
			this.ultraLabel1.Location = new System.Drawing.Point(236, 76);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(89, 23);
			this.ultraLabel1.TabIndex = 151;
			this.ultraLabel1.Text = "Mã KH";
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
			this.dr_mau.Location = new System.Drawing.Point(554, 101);
			this.dr_mau.Name = "dr_mau";
			this.dr_mau.Size = new System.Drawing.Size(321, 25);
			this.dr_mau.TabIndex = 7;
			this.dr_mau.ten = "";
			this.dr_mau.Visible = false;
			this.dr_mau.ValueChanged += new System.EventHandler(this.dr_mau_ValueChanged);
			// 
			// lbl_mau
			// 
			this.lbl_mau.Location = new System.Drawing.Point(459, 105);
			this.lbl_mau.Name = "lbl_mau";
			this.lbl_mau.Size = new System.Drawing.Size(89, 23);
			this.lbl_mau.TabIndex = 153;
			this.lbl_mau.Text = "Mẫu in";
			this.lbl_mau.Visible = false;
			this.lbl_mau.Click += new System.EventHandler(this.lbl_mau_Click);
			// 
			// ultraLabel3
			// 
			this.ultraLabel3.Location = new System.Drawing.Point(449, 79);
			this.ultraLabel3.Name = "ultraLabel3";
			this.ultraLabel3.Size = new System.Drawing.Size(89, 23);
			this.ultraLabel3.TabIndex = 154;
			this.ultraLabel3.Text = "Trạng thái phát";
			// 
			// tt_phat
			// 
			this.tt_phat.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.tt_phat.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			valueListItem4.CheckState = System.Windows.Forms.CheckState.Checked;
			valueListItem4.DataValue = "0";
			valueListItem4.DisplayText = "Toàn bộ";
			valueListItem5.DataValue = "1";
			valueListItem5.DisplayText = "Đang tồn kho";
			valueListItem6.DataValue = "2";
			valueListItem6.DisplayText = "Đã giao tuyến phát";
			valueListItem7.DataValue = "3";
			valueListItem7.DisplayText = "Phát thành công";
			valueListItem8.DataValue = "4";
			valueListItem8.DisplayText = "Chuyển hoàn";
			this.tt_phat.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem4,
            valueListItem5,
            valueListItem6,
            valueListItem7,
            valueListItem8});
			this.tt_phat.kieu = null;
			this.tt_phat.Location = new System.Drawing.Point(556, 72);
			this.tt_phat.Name = "tt_phat";
			this.tt_phat.Size = new System.Drawing.Size(319, 25);
			this.tt_phat.TabIndex = 155;
			this.tt_phat.ten = "";
			// 
			// tt_knai
			// 
			this.tt_knai.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.tt_knai.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			valueListItem9.CheckState = System.Windows.Forms.CheckState.Checked;
			valueListItem9.DataValue = "0";
			valueListItem9.DisplayText = "Toàn bộ";
			valueListItem10.DataValue = "1";
			valueListItem10.DisplayText = "Chưa xử lý";
			valueListItem11.DataValue = "2";
			valueListItem11.DisplayText = "Đã xử lý";
			this.tt_knai.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem9,
            valueListItem10,
            valueListItem11});
			this.tt_knai.kieu = null;
			this.tt_knai.Location = new System.Drawing.Point(556, 41);
			this.tt_knai.Name = "tt_knai";
			this.tt_knai.Size = new System.Drawing.Size(319, 25);
			this.tt_knai.TabIndex = 6;
			this.tt_knai.ten = "";
			this.tt_knai.Visible = false;
			// 
			// ma_cbo
			// 
			this.ma_cbo.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
			this.ma_cbo.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
			appearance38.BackColor = System.Drawing.SystemColors.Window;
			appearance38.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.ma_cbo.DisplayLayout.Appearance = appearance38;
			this.ma_cbo.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ma_cbo.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance39.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance39.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance39.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance39.BorderColor = System.Drawing.SystemColors.Window;
			this.ma_cbo.DisplayLayout.GroupByBox.Appearance = appearance39;
			appearance40.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ma_cbo.DisplayLayout.GroupByBox.BandLabelAppearance = appearance40;
			this.ma_cbo.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance41.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance41.BackColor2 = System.Drawing.SystemColors.Control;
			appearance41.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance41.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ma_cbo.DisplayLayout.GroupByBox.PromptAppearance = appearance41;
			this.ma_cbo.DisplayLayout.MaxColScrollRegions = 1;
			this.ma_cbo.DisplayLayout.MaxRowScrollRegions = 1;
			appearance42.BackColor = System.Drawing.SystemColors.Window;
			appearance42.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ma_cbo.DisplayLayout.Override.ActiveCellAppearance = appearance42;
			appearance43.BackColor = System.Drawing.SystemColors.Highlight;
			appearance43.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.ma_cbo.DisplayLayout.Override.ActiveRowAppearance = appearance43;
			this.ma_cbo.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.ma_cbo.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance44.BackColor = System.Drawing.SystemColors.Window;
			this.ma_cbo.DisplayLayout.Override.CardAreaAppearance = appearance44;
			appearance45.BorderColor = System.Drawing.Color.Silver;
			appearance45.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.ma_cbo.DisplayLayout.Override.CellAppearance = appearance45;
			this.ma_cbo.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			this.ma_cbo.DisplayLayout.Override.CellPadding = 0;
			appearance46.BackColor = System.Drawing.SystemColors.Control;
			appearance46.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance46.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance46.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance46.BorderColor = System.Drawing.SystemColors.Window;
			this.ma_cbo.DisplayLayout.Override.GroupByRowAppearance = appearance46;
			appearance47.TextHAlignAsString = "Left";
			this.ma_cbo.DisplayLayout.Override.HeaderAppearance = appearance47;
			this.ma_cbo.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.ma_cbo.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance48.BackColor = System.Drawing.SystemColors.Window;
			appearance48.BorderColor = System.Drawing.Color.Silver;
			this.ma_cbo.DisplayLayout.Override.RowAppearance = appearance48;
			this.ma_cbo.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			appearance49.BackColor = System.Drawing.SystemColors.ControlLight;
			this.ma_cbo.DisplayLayout.Override.TemplateAddRowAppearance = appearance49;
			this.ma_cbo.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
			this.ma_cbo.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.ma_cbo.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			this.ma_cbo.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
			this.ma_cbo.kieu = null;
			this.ma_cbo.Location = new System.Drawing.Point(103, 105);
			this.ma_cbo.Name = "ma_cbo";
			this.ma_cbo.Size = new System.Drawing.Size(127, 22);
			this.ma_cbo.TabIndex = 5;
			this.ma_cbo.ten = "";
			// 
			// lbl_ma_cbo
			// 
			this.lbl_ma_cbo.Location = new System.Drawing.Point(7, 111);
			this.lbl_ma_cbo.Name = "lbl_ma_cbo";
			this.lbl_ma_cbo.Size = new System.Drawing.Size(89, 23);
			this.lbl_ma_cbo.TabIndex = 158;
			this.lbl_ma_cbo.Text = "Tuyến nhận";
			// 
			// ma_dvi
			// 
			this.ma_dvi.DisplayMember = "ten";
			this.ma_dvi.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.ma_dvi.FormattingEnabled = true;
			this.ma_dvi.Location = new System.Drawing.Point(292, 104);
			this.ma_dvi.Name = "ma_dvi";
			this.ma_dvi.Size = new System.Drawing.Size(130, 23);
			this.ma_dvi.TabIndex = 159;
			this.ma_dvi.ValueMember = "ma";
			this.ma_dvi.Visible = false;
			// 
			// lblMa_dvi
			// 
			this.lblMa_dvi.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.lblMa_dvi.Location = new System.Drawing.Point(236, 107);
			this.lblMa_dvi.Name = "lblMa_dvi";
			this.lblMa_dvi.Size = new System.Drawing.Size(50, 25);
			this.lblMa_dvi.TabIndex = 190;
			this.lblMa_dvi.Text = "Đơn vị";
			this.lblMa_dvi.Visible = false;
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
            ultraDataColumn9,
            ultraDataColumn10,
            ultraDataColumn11,
            ultraDataColumn12,
            ultraDataColumn13,
            ultraDataColumn14,
            ultraDataColumn15,
            ultraDataColumn16,
            ultraDataColumn17,
            ultraDataColumn18,
            ultraDataColumn19,
            ultraDataColumn20,
            ultraDataColumn21,
            ultraDataColumn22});
			this.ultraDataSource1.Rows.AddRange(new object[] {
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[0])});
			this.gr_xem.DataSource = this.ultraDataSource1;
			this.InitializeComponentPart2();
			this.InitializeComponentPart3();
			this.InitializeComponentPart4();
			this.InitializeComponentPart5();
		}

        #endregion

        private Infragistics.Win.Misc.UltraButton btn_excel;
        private System.Windows.Forms.CheckBox chk_cnhanh;
        private System.ComponentModel.Container components;
        private Cthuvien.DR_nhapW ddl_buu_cuc;
        private Cthuvien.DR_nhapE dr_mau;
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_bc37;
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_bill_cho_xac_nhan;
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_bke_hoan;
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_cham_cong;
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_den_di_ct;
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_kt_den_ct;
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_lich_su_goi;
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_sl_di_th;
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_sl_tong_hop;
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_sl_xn_den_ct;
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_tt_bill;
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_xem;
        private Infragistics.Win.Misc.UltraLabel lbl1;
        private Infragistics.Win.Misc.UltraLabel lbl2;
        private Infragistics.Win.Misc.UltraLabel lbl3;
        private Infragistics.Win.Misc.UltraLabel lbl4;
        private Infragistics.Win.Misc.UltraLabel lblMa_dvi;
        private Infragistics.Win.Misc.UltraLabel lbl_ma_cbo;
        private Infragistics.Win.Misc.UltraLabel lbl_mau;
        private Infragistics.Win.Misc.UltraLabel lblbuu_cuc;
        private Infragistics.Win.Misc.UltraLabel lbltong;
        private Cthuvien.DR_nhapW ma_cbo;
        private Cthuvien.DR_nhapW ma_dt;
        private System.Windows.Forms.ComboBox ma_dvi;
        private Cthuvien.DR_nhapW ma_kh;
        private System.Windows.Forms.MaskedTextBox ngay_c;
        private System.Windows.Forms.MaskedTextBox ngay_d;
        private System.Windows.Forms.TextBox ret_ma_kh;
        private System.Windows.Forms.TextBox ret_tinh;
        private System.Windows.Forms.TextBox so_hieu;
        private Infragistics.Win.Misc.UltraButton tt_ct;
        private Cthuvien.DR_nhapE tt_knai;
        private Cthuvien.DR_nhapE tt_phat;
        private Infragistics.Win.Misc.UltraButton ultraButton1;
        private Infragistics.Win.Misc.UltraButton ultraButton2;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource1;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource10;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource11;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource2;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource3;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource4;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource5;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource6;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource7;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource8;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource9;
        private Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter ultraGridExcelExporter1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager1;
    }
}
#endregion
