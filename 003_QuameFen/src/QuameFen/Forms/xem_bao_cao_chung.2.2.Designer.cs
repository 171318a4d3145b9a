namespace QuameFen.Forms
{
    public partial class xem_bao_cao_chung : Cthuvien.fnhap
    {
        private void InitializeComponentPart2()
        {
			Infragistics.Win.Appearance appearance106 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance107 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance108 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance109 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance110 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance111 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance112 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance113 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance114 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance115 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance116 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn11 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("stt");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn12 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_ht");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn13 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_kh");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn14 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_hieu");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn15 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("bcuoc");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn16 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dchi");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn17 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kluong");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn18 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dthu");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn19 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ttoan");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn20 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ton");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn21 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tien_cod");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn22 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ttoan_cod");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn23 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ton_cod");
			Infragistics.Win.Appearance appearance117 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand4 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn100 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("stt");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn101 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_ht", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.None, false);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn102 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_hieu");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn103 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_kh");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn104 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("phong");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn105 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("loai_bp");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn106 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn107 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dv");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn108 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_nhan");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn109 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dien_thoai");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn110 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tinh");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn111 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cod");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn112 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("huyen");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn113 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dchi_ct");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn114 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_chinh");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn115 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_bs");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn116 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ppnl");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn117 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dthu");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn118 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("pttt");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn119 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ghi_chu");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn120 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("vat");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn121 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong_qd");
			Infragistics.Win.Appearance appearance118 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance119 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance120 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance121 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance122 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance123 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance124 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance125 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance126 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance127 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance128 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance129 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo18 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("K-Khách hàng;C-Cán bộ;D-Đơn vị", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
			Infragistics.Win.Appearance appearance230 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo19 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("K-Khách hàng;C-Cán bộ;D-Đơn vị", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
			Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.Appearance appearance231 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance232 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance233 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance234 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance235 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance236 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance237 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance238 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance239 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance240 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance241 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance242 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance243 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance244 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance245 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance246 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance247 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance248 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance249 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance250 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance251 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance252 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance253 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance254 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance255 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance256 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance257 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance258 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance259 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance260 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance261 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance262 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance263 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance264 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance265 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance266 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance267 = new Infragistics.Win.Appearance();
			// 
			// gr_cn
			// 
			appearance106.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance106.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance106.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance106.BorderColor = System.Drawing.SystemColors.Window;
			this.gr_cn.DisplayLayout.GroupByBox.Appearance = appearance106;
			appearance107.ForeColor = System.Drawing.SystemColors.GrayText;
			this.gr_cn.DisplayLayout.GroupByBox.BandLabelAppearance = appearance107;
			this.gr_cn.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance108.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance108.BackColor2 = System.Drawing.SystemColors.Control;
			appearance108.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance108.ForeColor = System.Drawing.SystemColors.GrayText;
			this.gr_cn.DisplayLayout.GroupByBox.PromptAppearance = appearance108;
			appearance109.BackColor = System.Drawing.SystemColors.Window;
			appearance109.ForeColor = System.Drawing.SystemColors.ControlText;
			this.gr_cn.DisplayLayout.Override.ActiveCellAppearance = appearance109;
			appearance110.BackColor = System.Drawing.SystemColors.Highlight;
			appearance110.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.gr_cn.DisplayLayout.Override.ActiveRowAppearance = appearance110;
			this.gr_cn.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.gr_cn.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance111.BackColor = System.Drawing.SystemColors.Window;
			this.gr_cn.DisplayLayout.Override.CardAreaAppearance = appearance111;
			appearance112.BorderColor = System.Drawing.Color.Silver;
			appearance112.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.gr_cn.DisplayLayout.Override.CellAppearance = appearance112;
			this.gr_cn.DisplayLayout.Override.CellPadding = 0;
			appearance113.BackColor = System.Drawing.SystemColors.Control;
			appearance113.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance113.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance113.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance113.BorderColor = System.Drawing.SystemColors.Window;
			this.gr_cn.DisplayLayout.Override.GroupByRowAppearance = appearance113;
			appearance114.TextHAlignAsString = "Left";
			this.gr_cn.DisplayLayout.Override.HeaderAppearance = appearance114;
			this.gr_cn.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance115.BackColor = System.Drawing.SystemColors.Window;
			appearance115.BorderColor = System.Drawing.Color.Silver;
			this.gr_cn.DisplayLayout.Override.RowAppearance = appearance115;
			appearance116.BackColor = System.Drawing.SystemColors.ControlLight;
			this.gr_cn.DisplayLayout.Override.TemplateAddRowAppearance = appearance116;
			this.gr_cn.Location = new System.Drawing.Point(6, 130);
			this.gr_cn.Name = "gr_cn";
			this.gr_cn.Size = new System.Drawing.Size(1326, 448);
			this.gr_cn.TabIndex = 185;
			this.gr_cn.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			this.gr_cn.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.gr_cn.Visible = false;
			this.gr_cn.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gr_cn_InitializeLayout);
			ultraDataColumn17.DataType = typeof(double);
			ultraDataColumn18.DataType = typeof(double);
			ultraDataColumn19.DataType = typeof(double);
			ultraDataColumn20.DataType = typeof(double);
			ultraDataColumn21.DataType = typeof(double);
			ultraDataColumn22.DataType = typeof(double);
			ultraDataColumn23.DataType = typeof(double);
			this.ultraDataSource3.Band.Columns.AddRange(new object[] {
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
            ultraDataColumn22,
            ultraDataColumn23});
			this.ultraDataSource3.Rows.AddRange(new object[] {
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[0])});
			this.gr_xem.DataSource = this.ultraDataSource1;
			appearance117.BackColor = System.Drawing.SystemColors.Window;
			appearance117.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.gr_xem.DisplayLayout.Appearance = appearance117;
			ultraGridColumn100.Header.VisiblePosition = 0;
			ultraGridColumn100.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;
			ultraGridColumn100.Width = 30;
			ultraGridColumn101.Header.Caption = "Ngày gửi";
			ultraGridColumn101.Header.VisiblePosition = 1;
			ultraGridColumn101.Width = 71;
			ultraGridColumn102.Header.Caption = "Số bill";
			ultraGridColumn102.Header.VisiblePosition = 2;
			ultraGridColumn102.Width = 81;
			ultraGridColumn103.Header.Caption = "Mã KH";
			ultraGridColumn103.Header.VisiblePosition = 3;
			ultraGridColumn103.Width = 59;
			ultraGridColumn104.Header.Caption = "Phòng";
			ultraGridColumn104.Header.VisiblePosition = 4;
			ultraGridColumn104.Width = 50;
			ultraGridColumn105.Header.Caption = "Loại BP";
			ultraGridColumn105.Header.VisiblePosition = 11;
			ultraGridColumn105.Width = 59;
			ultraGridColumn106.Header.Caption = "Khối lượng";
			ultraGridColumn106.Header.VisiblePosition = 10;
			ultraGridColumn106.Width = 65;
			ultraGridColumn107.Header.Caption = "DV";
			ultraGridColumn107.Header.VisiblePosition = 12;
			ultraGridColumn107.Width = 38;
			ultraGridColumn108.Header.Caption = "Tên nhận";
			ultraGridColumn108.Header.VisiblePosition = 5;
			ultraGridColumn108.Width = 74;
			ultraGridColumn109.Header.Caption = "Điện thoại";
			ultraGridColumn109.Header.VisiblePosition = 6;
			ultraGridColumn109.Width = 73;
			ultraGridColumn110.Header.Caption = "Tỉnh";
			ultraGridColumn110.Header.VisiblePosition = 7;
			ultraGridColumn110.Width = 67;
			ultraGridColumn111.Header.Caption = "COD";
			ultraGridColumn111.Header.VisiblePosition = 13;
			ultraGridColumn111.Width = 52;
			ultraGridColumn112.Header.Caption = "H/X";
			ultraGridColumn112.Header.VisiblePosition = 8;
			ultraGridColumn112.Width = 31;
			ultraGridColumn113.Header.Caption = "Địa chỉ";
			ultraGridColumn113.Header.VisiblePosition = 9;
			ultraGridColumn113.Width = 78;
			ultraGridColumn114.Header.Caption = "Cước chính";
			ultraGridColumn114.Header.VisiblePosition = 14;
			ultraGridColumn114.Width = 77;
			ultraGridColumn115.Header.Caption = "Phụ phí";
			ultraGridColumn115.Header.VisiblePosition = 15;
			ultraGridColumn115.Width = 77;
			ultraGridColumn116.Header.Caption = "PPNL";
			ultraGridColumn116.Header.VisiblePosition = 16;
			ultraGridColumn116.Width = 59;
			ultraGridColumn117.Header.Caption = "Doanh thu";
			ultraGridColumn117.Header.VisiblePosition = 18;
			ultraGridColumn117.Width = 72;
			ultraGridColumn118.Header.Caption = "PTTT";
			ultraGridColumn118.Header.VisiblePosition = 19;
			ultraGridColumn118.Width = 40;
			ultraGridColumn119.Header.Caption = "Ghi chú";
			ultraGridColumn119.Header.VisiblePosition = 20;
			ultraGridColumn119.Width = 81;
			ultraGridColumn120.Header.Caption = "VAT";
			ultraGridColumn120.Header.VisiblePosition = 17;
			ultraGridColumn120.Width = 57;
			ultraGridColumn121.Header.VisiblePosition = 21;
			ultraGridBand4.Columns.AddRange(new object[] {
            ultraGridColumn100,
            ultraGridColumn101,
            ultraGridColumn102,
            ultraGridColumn103,
            ultraGridColumn104,
            ultraGridColumn105,
            ultraGridColumn106,
            ultraGridColumn107,
            ultraGridColumn108,
            ultraGridColumn109,
            ultraGridColumn110,
            ultraGridColumn111,
            ultraGridColumn112,
            ultraGridColumn113,
            ultraGridColumn114,
            ultraGridColumn115,
            ultraGridColumn116,
            ultraGridColumn117,
            ultraGridColumn118,
            ultraGridColumn119,
            ultraGridColumn120,
            ultraGridColumn121});
            
			this.gr_xem.DisplayLayout.BandsSerializer.Add(ultraGridBand4);
			this.gr_xem.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.gr_xem.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			this.gr_xem.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
			appearance118.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance118.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance118.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance118.BorderColor = System.Drawing.SystemColors.Window;
			this.gr_xem.DisplayLayout.GroupByBox.Appearance = appearance118;
			appearance119.ForeColor = System.Drawing.SystemColors.GrayText;
			this.gr_xem.DisplayLayout.GroupByBox.BandLabelAppearance = appearance119;
			this.gr_xem.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance120.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance120.BackColor2 = System.Drawing.SystemColors.Control;
			appearance120.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance120.ForeColor = System.Drawing.SystemColors.GrayText;
			this.gr_xem.DisplayLayout.GroupByBox.PromptAppearance = appearance120;
			appearance121.BackColor = System.Drawing.SystemColors.Window;
			appearance121.ForeColor = System.Drawing.SystemColors.ControlText;
			this.gr_xem.DisplayLayout.Override.ActiveCellAppearance = appearance121;
			appearance122.BackColor = System.Drawing.SystemColors.Highlight;
			appearance122.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.gr_xem.DisplayLayout.Override.ActiveRowAppearance = appearance122;
			this.gr_xem.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
			this.gr_xem.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.gr_xem.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance123.BackColor = System.Drawing.SystemColors.Window;
			this.gr_xem.DisplayLayout.Override.CardAreaAppearance = appearance123;
			appearance124.BorderColor = System.Drawing.Color.Silver;
			appearance124.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.gr_xem.DisplayLayout.Override.CellAppearance = appearance124;
			this.gr_xem.DisplayLayout.Override.CellPadding = 0;
			this.gr_xem.DisplayLayout.Override.FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
			this.gr_xem.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
			appearance125.BackColor = System.Drawing.SystemColors.Control;
			appearance125.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance125.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance125.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance125.BorderColor = System.Drawing.SystemColors.Window;
			this.gr_xem.DisplayLayout.Override.GroupByRowAppearance = appearance125;
			appearance126.TextHAlignAsString = "Left";
			this.gr_xem.DisplayLayout.Override.HeaderAppearance = appearance126;
			this.gr_xem.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance127.BackColor = System.Drawing.SystemColors.Window;
			appearance127.BorderColor = System.Drawing.Color.Silver;
			this.gr_xem.DisplayLayout.Override.RowAppearance = appearance127;
			appearance128.BackColor = System.Drawing.SystemColors.ControlLight;
			this.gr_xem.DisplayLayout.Override.TemplateAddRowAppearance = appearance128;
			this.gr_xem.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gr_xem.Location = new System.Drawing.Point(7, 152);
			this.gr_xem.Name = "gr_xem";
			this.gr_xem.Size = new System.Drawing.Size(1337, 426);
			this.gr_xem.TabIndex = 181;
			this.gr_xem.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			this.gr_xem.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.gr_xem.Visible = false;
			// 
			// ultraToolTipManager1
			// 
			this.ultraToolTipManager1.ContainingControl = this;
			// 
			// loai_dt
			// 
			appearance129.TextHAlignAsString = "Center";
			this.loai_dt.Appearance = appearance129;
			this.loai_dt.lke = "K;C;D";
			this.loai_dt.Location = new System.Drawing.Point(731, 335);
			this.loai_dt.Name = "loai_dt";
			this.loai_dt.Size = new System.Drawing.Size(22, 21);
			this.loai_dt.TabIndex = 5;
			this.loai_dt.Tag = 0;
			this.loai_dt.ten = "";
			this.loai_dt.Text = "K";
			ultraToolTipInfo18.ToolTipText = "K-Khách hàng;C-Cán bộ;D-Đơn vị";
			this.ultraToolTipManager1.SetUltraToolTip(this.loai_dt, ultraToolTipInfo18);
			this.loai_dt.ValueChanged += new System.EventHandler(this.loai_dt_ValueChanged);
			// 
			// loai_dtac
			// 
			appearance230.TextHAlignAsString = "Center";
			this.loai_dtac.Appearance = appearance230;
			this.loai_dtac.lke = "K;C;D";
			this.loai_dtac.Location = new System.Drawing.Point(439, 49);
			this.loai_dtac.Name = "loai_dtac";
			this.loai_dtac.Size = new System.Drawing.Size(22, 21);
			this.loai_dtac.TabIndex = 186;
			this.loai_dtac.Tag = 0;
			this.loai_dtac.ten = "";
			this.loai_dtac.Text = "K";
			ultraToolTipInfo19.ToolTipText = "K-Khách hàng;C-Cán bộ;D-Đơn vị";
			this.ultraToolTipManager1.SetUltraToolTip(this.loai_dtac, ultraToolTipInfo19);
			this.loai_dtac.Visible = false;
			this.loai_dtac.ValueChanged += new System.EventHandler(this.loai_dtac_ValueChanged);
			// 
			// giao_hang
			// 
			this.giao_hang.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			this.giao_hang.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			valueListItem1.CheckState = System.Windows.Forms.CheckState.Checked;
			valueListItem1.DataValue = "1";
			valueListItem1.DisplayText = "Văn phòng";
			valueListItem2.DataValue = "2";
			valueListItem2.DisplayText = "Sân bay";
			valueListItem3.DataValue = "3";
			valueListItem3.DisplayText = "Địa chỉ kh";
			this.giao_hang.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
			this.giao_hang.kieu = null;
			this.giao_hang.Location = new System.Drawing.Point(426, 205);
			this.giao_hang.Name = "giao_hang";
			this.giao_hang.Size = new System.Drawing.Size(100, 25);
			this.giao_hang.TabIndex = 7;
			this.giao_hang.ten = "";
			this.giao_hang.Visible = false;
			// 
			// ma_kh
			// 
			this.ma_kh.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			this.ma_kh.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
			appearance231.BackColor = System.Drawing.SystemColors.Window;
			appearance231.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.ma_kh.DisplayLayout.Appearance = appearance231;
			this.ma_kh.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ma_kh.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance232.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance232.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance232.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance232.BorderColor = System.Drawing.SystemColors.Window;
			this.ma_kh.DisplayLayout.GroupByBox.Appearance = appearance232;
			appearance233.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ma_kh.DisplayLayout.GroupByBox.BandLabelAppearance = appearance233;
			this.ma_kh.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance234.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance234.BackColor2 = System.Drawing.SystemColors.Control;
			appearance234.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance234.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ma_kh.DisplayLayout.GroupByBox.PromptAppearance = appearance234;
			this.ma_kh.DisplayLayout.MaxColScrollRegions = 1;
			this.ma_kh.DisplayLayout.MaxRowScrollRegions = 1;
			appearance235.BackColor = System.Drawing.SystemColors.Window;
			appearance235.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ma_kh.DisplayLayout.Override.ActiveCellAppearance = appearance235;
			appearance236.BackColor = System.Drawing.SystemColors.Highlight;
			appearance236.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.ma_kh.DisplayLayout.Override.ActiveRowAppearance = appearance236;
			this.ma_kh.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.ma_kh.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance237.BackColor = System.Drawing.SystemColors.Window;
			this.ma_kh.DisplayLayout.Override.CardAreaAppearance = appearance237;
			appearance238.BorderColor = System.Drawing.Color.Silver;
			appearance238.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.ma_kh.DisplayLayout.Override.CellAppearance = appearance238;
			this.ma_kh.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			this.ma_kh.DisplayLayout.Override.CellPadding = 0;
			appearance239.BackColor = System.Drawing.SystemColors.Control;
			appearance239.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance239.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance239.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance239.BorderColor = System.Drawing.SystemColors.Window;
			this.ma_kh.DisplayLayout.Override.GroupByRowAppearance = appearance239;
			appearance240.TextHAlignAsString = "Left";
			this.ma_kh.DisplayLayout.Override.HeaderAppearance = appearance240;
			this.ma_kh.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.ma_kh.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance241.BackColor = System.Drawing.SystemColors.Window;
			appearance241.BorderColor = System.Drawing.Color.Silver;
			this.ma_kh.DisplayLayout.Override.RowAppearance = appearance241;
			this.ma_kh.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			appearance242.BackColor = System.Drawing.SystemColors.ControlLight;
			this.ma_kh.DisplayLayout.Override.TemplateAddRowAppearance = appearance242;
			this.ma_kh.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.ma_kh.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.ma_kh.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			this.ma_kh.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
			this.ma_kh.kieu = null;
			this.ma_kh.Location = new System.Drawing.Point(464, 49);
			this.ma_kh.Name = "ma_kh";
			this.ma_kh.Size = new System.Drawing.Size(106, 22);
			this.ma_kh.TabIndex = 3;
			this.ma_kh.ten = "";
			this.ma_kh.Leave += new System.EventHandler(this.ma_kh_Leave);
			// 
			// ma_dtac
			// 
			this.ma_dtac.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			this.ma_dtac.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
			appearance243.BackColor = System.Drawing.SystemColors.Window;
			appearance243.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.ma_dtac.DisplayLayout.Appearance = appearance243;
			this.ma_dtac.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ma_dtac.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance244.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance244.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance244.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance244.BorderColor = System.Drawing.SystemColors.Window;
			this.ma_dtac.DisplayLayout.GroupByBox.Appearance = appearance244;
			appearance245.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ma_dtac.DisplayLayout.GroupByBox.BandLabelAppearance = appearance245;
			this.ma_dtac.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance246.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance246.BackColor2 = System.Drawing.SystemColors.Control;
			appearance246.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance246.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ma_dtac.DisplayLayout.GroupByBox.PromptAppearance = appearance246;
			this.ma_dtac.DisplayLayout.MaxColScrollRegions = 1;
			this.ma_dtac.DisplayLayout.MaxRowScrollRegions = 1;
			appearance247.BackColor = System.Drawing.SystemColors.Window;
			appearance247.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ma_dtac.DisplayLayout.Override.ActiveCellAppearance = appearance247;
			appearance248.BackColor = System.Drawing.SystemColors.Highlight;
			appearance248.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.ma_dtac.DisplayLayout.Override.ActiveRowAppearance = appearance248;
			this.ma_dtac.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.ma_dtac.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance249.BackColor = System.Drawing.SystemColors.Window;
			this.ma_dtac.DisplayLayout.Override.CardAreaAppearance = appearance249;
			appearance250.BorderColor = System.Drawing.Color.Silver;
			appearance250.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.ma_dtac.DisplayLayout.Override.CellAppearance = appearance250;
			this.ma_dtac.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			this.ma_dtac.DisplayLayout.Override.CellPadding = 0;
			appearance251.BackColor = System.Drawing.SystemColors.Control;
			appearance251.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance251.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance251.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance251.BorderColor = System.Drawing.SystemColors.Window;
			this.ma_dtac.DisplayLayout.Override.GroupByRowAppearance = appearance251;
			appearance252.TextHAlignAsString = "Left";
			this.ma_dtac.DisplayLayout.Override.HeaderAppearance = appearance252;
			this.ma_dtac.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.ma_dtac.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance253.BackColor = System.Drawing.SystemColors.Window;
			appearance253.BorderColor = System.Drawing.Color.Silver;
			this.ma_dtac.DisplayLayout.Override.RowAppearance = appearance253;
			this.ma_dtac.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			appearance254.BackColor = System.Drawing.SystemColors.ControlLight;
			this.ma_dtac.DisplayLayout.Override.TemplateAddRowAppearance = appearance254;
			this.ma_dtac.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.ma_dtac.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.ma_dtac.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			this.ma_dtac.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
			this.ma_dtac.kieu = null;
			this.ma_dtac.Location = new System.Drawing.Point(886, 102);
			this.ma_dtac.Name = "ma_dtac";
			this.ma_dtac.Size = new System.Drawing.Size(106, 22);
			this.ma_dtac.TabIndex = 5;
			this.ma_dtac.ten = "";
			this.ma_dtac.Leave += new System.EventHandler(this.ma_dtac_Leave);
			// 
			// lbl11
			// 
			this.lbl11.Location = new System.Drawing.Point(597, 326);
			this.lbl11.Name = "lbl11";
			this.lbl11.Size = new System.Drawing.Size(43, 19);
			this.lbl11.TabIndex = 152;
			this.lbl11.Text = "Mã đt";
			this.lbl11.Visible = false;
			// 
			// ma_dt
			// 
			this.ma_dt.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			this.ma_dt.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
			appearance255.BackColor = System.Drawing.SystemColors.Window;
			appearance255.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.ma_dt.DisplayLayout.Appearance = appearance255;
			this.ma_dt.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ma_dt.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance256.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance256.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance256.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance256.BorderColor = System.Drawing.SystemColors.Window;
			this.ma_dt.DisplayLayout.GroupByBox.Appearance = appearance256;
			appearance257.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ma_dt.DisplayLayout.GroupByBox.BandLabelAppearance = appearance257;
			this.ma_dt.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance258.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance258.BackColor2 = System.Drawing.SystemColors.Control;
			appearance258.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance258.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ma_dt.DisplayLayout.GroupByBox.PromptAppearance = appearance258;
			this.ma_dt.DisplayLayout.MaxColScrollRegions = 1;
			this.ma_dt.DisplayLayout.MaxRowScrollRegions = 1;
			appearance259.BackColor = System.Drawing.SystemColors.Window;
			appearance259.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ma_dt.DisplayLayout.Override.ActiveCellAppearance = appearance259;
			appearance260.BackColor = System.Drawing.SystemColors.Highlight;
			appearance260.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.ma_dt.DisplayLayout.Override.ActiveRowAppearance = appearance260;
			this.ma_dt.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.ma_dt.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance261.BackColor = System.Drawing.SystemColors.Window;
			this.ma_dt.DisplayLayout.Override.CardAreaAppearance = appearance261;
			appearance262.BorderColor = System.Drawing.Color.Silver;
			appearance262.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.ma_dt.DisplayLayout.Override.CellAppearance = appearance262;
			this.ma_dt.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			this.ma_dt.DisplayLayout.Override.CellPadding = 0;
			appearance263.BackColor = System.Drawing.SystemColors.Control;
			appearance263.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance263.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance263.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance263.BorderColor = System.Drawing.SystemColors.Window;
			this.ma_dt.DisplayLayout.Override.GroupByRowAppearance = appearance263;
			appearance264.TextHAlignAsString = "Left";
			this.ma_dt.DisplayLayout.Override.HeaderAppearance = appearance264;
			this.ma_dt.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.ma_dt.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance265.BackColor = System.Drawing.SystemColors.Window;
			appearance265.BorderColor = System.Drawing.Color.Silver;
			this.ma_dt.DisplayLayout.Override.RowAppearance = appearance265;
			this.ma_dt.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			appearance266.BackColor = System.Drawing.SystemColors.ControlLight;
			this.ma_dt.DisplayLayout.Override.TemplateAddRowAppearance = appearance266;
			this.ma_dt.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.ma_dt.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.ma_dt.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			this.ma_dt.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
			this.ma_dt.kieu = null;
			this.ma_dt.Location = new System.Drawing.Point(509, 364);
			this.ma_dt.Name = "ma_dt";
			this.ma_dt.Size = new System.Drawing.Size(84, 22);
			this.ma_dt.TabIndex = 6;
			this.ma_dt.ten = "";
			this.ma_dt.Visible = false;
			this.ma_dt.Leave += new System.EventHandler(this.ma_dt_Leave);
			// 
			// lbl13
			// 
			this.lbl13.AutoSize = true;
			this.lbl13.Location = new System.Drawing.Point(57, 91);
			this.lbl13.Name = "lbl13";
			this.lbl13.Size = new System.Drawing.Size(0, 13);
			this.lbl13.TabIndex = 156;
			// 
			// lbl15
			// 
			this.lbl15.Location = new System.Drawing.Point(512, 339);
			this.lbl15.Name = "lbl15";
			this.lbl15.Size = new System.Drawing.Size(43, 19);
			this.lbl15.TabIndex = 158;
			this.lbl15.Text = "Mã CN";
			this.lbl15.Visible = false;
			// 
			// ma_cbo
			// 
			this.ma_cbo.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			this.ma_cbo.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
			appearance267.BackColor = System.Drawing.SystemColors.Window;
			appearance267.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.ma_cbo.DisplayLayout.Appearance = appearance267;
			this.ma_cbo.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ma_cbo.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
		}
    }
}
