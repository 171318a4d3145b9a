namespace QuameFen.Forms.GD
{
	public partial class giao_dich_ds : Cthuvien.fnhap
	{
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
		private void InitializeComponentPart2() {
			Infragistics.Win.Appearance appearance154 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance93 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance94 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance95 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance96 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance97 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance98 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance99 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance100 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance101 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance102 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance103 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance104 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance105 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance106 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance107 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance109 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance110 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance111 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance112 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance113 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance114 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance115 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance116 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance117 = new Infragistics.Win.Appearance();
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
			Infragistics.Win.Appearance appearance130 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance131 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance132 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance133 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance134 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance136 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance137 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance138 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance139 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance140 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance141 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance142 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance143 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance144 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance145 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance146 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance147 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance148 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance149 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance150 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance151 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance152 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance153 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance169 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo3 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("VND-Nội địa; USD-Quốc tế", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
			Infragistics.Win.Appearance appearance155 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance156 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance157 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance158 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo9 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("T-Tiền mặt; C-Công nợ; P-phải thu người nhận", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo15 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("TN-Nội địa; QT-Quốc tế", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);

			dr_kh_cu.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance154.BackColor = System.Drawing.SystemColors.Window;
			dr_kh_cu.DisplayLayout.Override.CardAreaAppearance = appearance154;
			appearance93.BorderColor = System.Drawing.Color.Silver;
			appearance93.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			dr_kh_cu.DisplayLayout.Override.CellAppearance = appearance93;
			dr_kh_cu.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			dr_kh_cu.DisplayLayout.Override.CellPadding = 0;
			appearance94.BackColor = System.Drawing.SystemColors.Control;
			appearance94.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance94.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance94.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance94.BorderColor = System.Drawing.SystemColors.Window;
			dr_kh_cu.DisplayLayout.Override.GroupByRowAppearance = appearance94;
			appearance95.TextHAlignAsString = "Left";
			dr_kh_cu.DisplayLayout.Override.HeaderAppearance = appearance95;
			dr_kh_cu.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
			dr_kh_cu.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance96.BackColor = System.Drawing.SystemColors.Window;
			appearance96.BorderColor = System.Drawing.Color.Silver;
			dr_kh_cu.DisplayLayout.Override.RowAppearance = appearance96;
			dr_kh_cu.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			appearance97.BackColor = System.Drawing.SystemColors.ControlLight;
			dr_kh_cu.DisplayLayout.Override.TemplateAddRowAppearance = appearance97;
			dr_kh_cu.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			dr_kh_cu.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			dr_kh_cu.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			dr_kh_cu.DisplayMember = "ma";
			dr_kh_cu.Location = new System.Drawing.Point(1189, 487);
			dr_kh_cu.Name = "dr_kh_cu";
			dr_kh_cu.Size = new System.Drawing.Size(16, 32);
			dr_kh_cu.TabIndex = 151;
			dr_kh_cu.ValueMember = "ma";
			dr_kh_cu.Visible = false;
			// 
			// excel_gd
			// 
			this.excel_gd.FileName = "excel_gd";
			this.excel_gd.Filter = "*.xls|*.xlsx";
			// 
			// dr_phong
			// 
			appearance98.BackColor = System.Drawing.SystemColors.Window;
			appearance98.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			dr_phong.DisplayLayout.Appearance = appearance98;
			dr_phong.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			dr_phong.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance99.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance99.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance99.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance99.BorderColor = System.Drawing.SystemColors.Window;
			dr_phong.DisplayLayout.GroupByBox.Appearance = appearance99;
			appearance100.ForeColor = System.Drawing.SystemColors.GrayText;
			dr_phong.DisplayLayout.GroupByBox.BandLabelAppearance = appearance100;
			dr_phong.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance101.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance101.BackColor2 = System.Drawing.SystemColors.Control;
			appearance101.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance101.ForeColor = System.Drawing.SystemColors.GrayText;
			dr_phong.DisplayLayout.GroupByBox.PromptAppearance = appearance101;
			dr_phong.DisplayLayout.MaxColScrollRegions = 1;
			dr_phong.DisplayLayout.MaxRowScrollRegions = 1;
			appearance102.BackColor = System.Drawing.SystemColors.Window;
			appearance102.ForeColor = System.Drawing.SystemColors.ControlText;
			dr_phong.DisplayLayout.Override.ActiveCellAppearance = appearance102;
			appearance103.BackColor = System.Drawing.SystemColors.Highlight;
			appearance103.ForeColor = System.Drawing.SystemColors.HighlightText;
			dr_phong.DisplayLayout.Override.ActiveRowAppearance = appearance103;
			dr_phong.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			dr_phong.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance104.BackColor = System.Drawing.SystemColors.Window;
			dr_phong.DisplayLayout.Override.CardAreaAppearance = appearance104;
			appearance105.BorderColor = System.Drawing.Color.Silver;
			appearance105.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			dr_phong.DisplayLayout.Override.CellAppearance = appearance105;
			dr_phong.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			dr_phong.DisplayLayout.Override.CellPadding = 0;
			appearance106.BackColor = System.Drawing.SystemColors.Control;
			appearance106.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance106.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance106.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance106.BorderColor = System.Drawing.SystemColors.Window;
			dr_phong.DisplayLayout.Override.GroupByRowAppearance = appearance106;
			appearance107.TextHAlignAsString = "Left";
			dr_phong.DisplayLayout.Override.HeaderAppearance = appearance107;
			dr_phong.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			dr_phong.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance109.BackColor = System.Drawing.SystemColors.Window;
			appearance109.BorderColor = System.Drawing.Color.Silver;
			dr_phong.DisplayLayout.Override.RowAppearance = appearance109;
			dr_phong.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			appearance110.BackColor = System.Drawing.SystemColors.ControlLight;
			dr_phong.DisplayLayout.Override.TemplateAddRowAppearance = appearance110;
			dr_phong.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			dr_phong.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			dr_phong.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			dr_phong.DisplayMember = "ma_phong";
			dr_phong.Location = new System.Drawing.Point(845, 529);
			dr_phong.Name = "dr_phong";
			dr_phong.Size = new System.Drawing.Size(12, 32);
			dr_phong.TabIndex = 152;
			dr_phong.ValueMember = "ma_phong";
			dr_phong.Visible = false;
			// 
			// chk_nt
			// 
			appearance111.FontData.UnderlineAsString = "True";
			this.chk_nt.Appearance = appearance111;
			this.chk_nt.Checked = true;
			this.chk_nt.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chk_nt.Location = new System.Drawing.Point(747, 529);
			this.chk_nt.Name = "chk_nt";
			this.chk_nt.Size = new System.Drawing.Size(57, 19);
			this.chk_nt.TabIndex = 14;
			this.chk_nt.Text = "VND";
			this.chk_nt.Visible = false;
			this.chk_nt.CheckedChanged += new System.EventHandler(this.chk_nt_CheckedChanged);
			// 
			// dr_tinh
			// 
			appearance112.BackColor = System.Drawing.SystemColors.Window;
			appearance112.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			dr_tinh.DisplayLayout.Appearance = appearance112;
			dr_tinh.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			dr_tinh.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance113.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance113.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance113.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance113.BorderColor = System.Drawing.SystemColors.Window;
			dr_tinh.DisplayLayout.GroupByBox.Appearance = appearance113;
			appearance114.ForeColor = System.Drawing.SystemColors.GrayText;
			dr_tinh.DisplayLayout.GroupByBox.BandLabelAppearance = appearance114;
			dr_tinh.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance115.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance115.BackColor2 = System.Drawing.SystemColors.Control;
			appearance115.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance115.ForeColor = System.Drawing.SystemColors.GrayText;
			dr_tinh.DisplayLayout.GroupByBox.PromptAppearance = appearance115;
			dr_tinh.DisplayLayout.MaxColScrollRegions = 1;
			dr_tinh.DisplayLayout.MaxRowScrollRegions = 1;
			appearance116.BackColor = System.Drawing.SystemColors.Window;
			appearance116.ForeColor = System.Drawing.SystemColors.ControlText;
			dr_tinh.DisplayLayout.Override.ActiveCellAppearance = appearance116;
			appearance117.BackColor = System.Drawing.SystemColors.Highlight;
			appearance117.ForeColor = System.Drawing.SystemColors.HighlightText;
			dr_tinh.DisplayLayout.Override.ActiveRowAppearance = appearance117;
			dr_tinh.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			dr_tinh.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance118.BackColor = System.Drawing.SystemColors.Window;
			dr_tinh.DisplayLayout.Override.CardAreaAppearance = appearance118;
			appearance119.BorderColor = System.Drawing.Color.Silver;
			appearance119.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			dr_tinh.DisplayLayout.Override.CellAppearance = appearance119;
			dr_tinh.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			dr_tinh.DisplayLayout.Override.CellPadding = 0;
			appearance120.BackColor = System.Drawing.SystemColors.Control;
			appearance120.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance120.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance120.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance120.BorderColor = System.Drawing.SystemColors.Window;
			dr_tinh.DisplayLayout.Override.GroupByRowAppearance = appearance120;
			appearance121.TextHAlignAsString = "Left";
			dr_tinh.DisplayLayout.Override.HeaderAppearance = appearance121;
			dr_tinh.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
			dr_tinh.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance122.BackColor = System.Drawing.SystemColors.Window;
			appearance122.BorderColor = System.Drawing.Color.Silver;
			dr_tinh.DisplayLayout.Override.RowAppearance = appearance122;
			dr_tinh.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			appearance123.BackColor = System.Drawing.SystemColors.ControlLight;
			dr_tinh.DisplayLayout.Override.TemplateAddRowAppearance = appearance123;
			dr_tinh.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			dr_tinh.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			dr_tinh.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			dr_tinh.DisplayMember = "ten_tinh";
			dr_tinh.Location = new System.Drawing.Point(881, 521);
			dr_tinh.Name = "dr_tinh";
			dr_tinh.Size = new System.Drawing.Size(82, 32);
			dr_tinh.TabIndex = 154;
			dr_tinh.ValueMember = "ten_tinh";
			dr_tinh.Visible = false;
			// 
			// cuoc_tong
			// 
			appearance125.TextHAlignAsString = "Right";
			this.cuoc_tong.Appearance = appearance125;
			this.cuoc_tong.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cuoc_tong.gchu = "";
			this.cuoc_tong.Location = new System.Drawing.Point(997, 528);
			this.cuoc_tong.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
			this.cuoc_tong.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
			this.cuoc_tong.Name = "cuoc_tong";
			this.cuoc_tong.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.cuoc_tong.PromptChar = ' ';
			this.cuoc_tong.Size = new System.Drawing.Size(103, 25);
			this.cuoc_tong.so_nguyen = 13;
			this.cuoc_tong.TabIndex = 159;
			this.cuoc_tong.Visible = false;
			// 
			// bs_tong
			// 
			appearance126.TextHAlignAsString = "Right";
			this.bs_tong.Appearance = appearance126;
			this.bs_tong.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.bs_tong.gchu = "";
			this.bs_tong.Location = new System.Drawing.Point(1048, 513);
			this.bs_tong.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
			this.bs_tong.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
			this.bs_tong.Name = "bs_tong";
			this.bs_tong.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.bs_tong.PromptChar = ' ';
			this.bs_tong.Size = new System.Drawing.Size(65, 25);
			this.bs_tong.so_nguyen = 13;
			this.bs_tong.TabIndex = 158;
			this.bs_tong.Visible = false;
			// 
			// cc_tong
			// 
			appearance127.TextHAlignAsString = "Right";
			this.cc_tong.Appearance = appearance127;
			this.cc_tong.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cc_tong.gchu = "";
			this.cc_tong.Location = new System.Drawing.Point(642, 533);
			this.cc_tong.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
			this.cc_tong.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
			this.cc_tong.Name = "cc_tong";
			this.cc_tong.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.cc_tong.PromptChar = ' ';
			this.cc_tong.Size = new System.Drawing.Size(93, 25);
			this.cc_tong.so_nguyen = 13;
			this.cc_tong.TabIndex = 157;
			this.cc_tong.Visible = false;
			// 
			// kl_tong
			// 
			appearance128.TextHAlignAsString = "Right";
			this.kl_tong.Appearance = appearance128;
			this.kl_tong.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.kl_tong.gchu = "";
			this.kl_tong.Location = new System.Drawing.Point(1049, 513);
			this.kl_tong.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
			this.kl_tong.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
			this.kl_tong.Name = "kl_tong";
			this.kl_tong.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.kl_tong.PromptChar = ' ';
			this.kl_tong.Size = new System.Drawing.Size(75, 25);
			this.kl_tong.so_nguyen = 13;
			this.kl_tong.TabIndex = 156;
			this.kl_tong.Visible = false;
			// 
			// tui_so
			// 
			appearance129.TextHAlignAsString = "Right";
			this.tui_so.Appearance = appearance129;
			this.tui_so.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tui_so.gchu = "";
			this.tui_so.Location = new System.Drawing.Point(440, 558);
			this.tui_so.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
			this.tui_so.Name = "tui_so";
			this.tui_so.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.tui_so.PromptChar = ' ';
			this.tui_so.Size = new System.Drawing.Size(36, 25);
			this.tui_so.so_nguyen = 13;
			this.tui_so.TabIndex = 5;
			this.tui_so.Visible = false;
			// 
			// ret_cod
			// 
			this.ret_cod.Location = new System.Drawing.Point(1043, 494);
			this.ret_cod.Name = "ret_cod";
			this.ret_cod.Size = new System.Drawing.Size(100, 20);
			this.ret_cod.TabIndex = 160;
			this.ret_cod.Visible = false;
			this.ret_cod.TextChanged += new System.EventHandler(this.ret_cod_TextChanged);
			// 
			// lbl_nsd
			// 
			this.lbl_nsd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.75F);
			this.lbl_nsd.Location = new System.Drawing.Point(1225, 1);
			this.lbl_nsd.Name = "lbl_nsd";
			this.lbl_nsd.Size = new System.Drawing.Size(128, 21);
			this.lbl_nsd.TabIndex = 161;
			// 
			// nguoi_nhan
			// 
			this.nguoi_nhan.DisplayMember = "ten";
			this.nguoi_nhan.FormattingEnabled = true;
			this.nguoi_nhan.Location = new System.Drawing.Point(1306, 473);
			this.nguoi_nhan.Name = "nguoi_nhan";
			this.nguoi_nhan.Size = new System.Drawing.Size(62, 21);
			this.nguoi_nhan.TabIndex = 0;
			this.nguoi_nhan.ValueMember = "ma";
			this.nguoi_nhan.Visible = false;
			// 
			// lbl_gnhan
			// 
			this.lbl_gnhan.Font = new System.Drawing.Font("Times New Roman", 11F);
			this.lbl_gnhan.Location = new System.Drawing.Point(1247, 480);
			this.lbl_gnhan.Name = "lbl_gnhan";
			this.lbl_gnhan.Size = new System.Drawing.Size(77, 21);
			this.lbl_gnhan.TabIndex = 165;
			this.lbl_gnhan.Text = "Người nhận";
			this.lbl_gnhan.Visible = false;
			// 
			// btn_in_nhieu
			// 
			this.btn_in_nhieu.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.btn_in_nhieu.Location = new System.Drawing.Point(215, 506);
			this.btn_in_nhieu.Name = "btn_in_nhieu";
			this.btn_in_nhieu.Size = new System.Drawing.Size(48, 21);
			this.btn_in_nhieu.TabIndex = 14;
			this.btn_in_nhieu.Text = "IN";
			this.btn_in_nhieu.UseVisualStyleBackColor = true;
			this.btn_in_nhieu.Click += new System.EventHandler(this.btn_in_nhieu_Click);
			// 
			// bill_dtac
			// 
			appearance124.FontData.UnderlineAsString = "True";
			this.bill_dtac.Appearance = appearance124;
			this.bill_dtac.Enabled = false;
			this.bill_dtac.Location = new System.Drawing.Point(128, 89);
			this.bill_dtac.Name = "bill_dtac";
			this.bill_dtac.Size = new System.Drawing.Size(35, 19);
			this.bill_dtac.TabIndex = 13;
			this.bill_dtac.Text = "0";
			this.bill_dtac.CheckedChanged += new System.EventHandler(this.bill_dtac_CheckedChanged);
			// 
			// phong
			// 
			appearance130.FontData.UnderlineAsString = "True";
			this.phong.Appearance = appearance130;
			this.phong.Enabled = false;
			this.phong.Location = new System.Drawing.Point(293, 89);
			this.phong.Name = "phong";
			this.phong.Size = new System.Drawing.Size(35, 19);
			this.phong.TabIndex = 17;
			this.phong.Text = "3";
			this.phong.CheckedChanged += new System.EventHandler(this.phong_CheckedChanged);
			// 
			// lbl_tg
			// 
			this.lbl_tg.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.lbl_tg.Location = new System.Drawing.Point(5, 446);
			this.lbl_tg.Name = "lbl_tg";
			this.lbl_tg.Size = new System.Drawing.Size(39, 21);
			this.lbl_tg.TabIndex = 168;
			this.lbl_tg.Text = "Tỷ giá";
			this.lbl_tg.Visible = false;
			// 
			// ty_gia
			// 
			this.ty_gia.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.ty_gia.Location = new System.Drawing.Point(57, 443);
			this.ty_gia.Name = "ty_gia";
			this.ty_gia.Size = new System.Drawing.Size(39, 21);
			this.ty_gia.TabIndex = 169;
			this.ty_gia.Visible = false;
			// 
			// chk_vat
			// 
			appearance131.FontData.UnderlineAsString = "True";
			this.chk_vat.Appearance = appearance131;
			this.chk_vat.Checked = true;
			this.chk_vat.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chk_vat.Location = new System.Drawing.Point(396, 20);
			this.chk_vat.Name = "chk_vat";
			this.chk_vat.Size = new System.Drawing.Size(53, 19);
			this.chk_vat.TabIndex = 8;
			this.chk_vat.Text = "VAT";
			// 
			// lbl_nte
			// 
			this.lbl_nte.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.lbl_nte.Location = new System.Drawing.Point(967, 473);
			this.lbl_nte.Name = "lbl_nte";
			this.lbl_nte.Size = new System.Drawing.Size(70, 21);
			this.lbl_nte.TabIndex = 172;
			this.lbl_nte.Text = "Nguyên tệ";
			// 
			// ma_nt
			// 
			appearance132.TextHAlignAsString = "Center";
			this.ma_nt.Appearance = appearance132;
			this.ma_nt.lke = "VND;USD";
			this.ma_nt.Location = new System.Drawing.Point(1034, 470);
			this.ma_nt.Name = "ma_nt";
			this.ma_nt.Size = new System.Drawing.Size(35, 21);
			this.ma_nt.TabIndex = 7;
			this.ma_nt.Tag = ((object)(0));
			this.ma_nt.ten = "";
			this.ma_nt.Text = "VND";
			ultraToolTipInfo3.ToolTipText = "VND-Nội địa; USD-Quốc tế";
			this.ultraToolTipManager1.SetUltraToolTip(this.ma_nt, ultraToolTipInfo3);
			// 
			// dthu
			// 
			appearance133.FontData.UnderlineAsString = "True";
			this.dthu.Appearance = appearance133;
			this.dthu.Enabled = false;
			this.dthu.Location = new System.Drawing.Point(872, 89);
			this.dthu.Name = "dthu";
			this.dthu.Size = new System.Drawing.Size(35, 19);
			this.dthu.TabIndex = 173;
			this.dthu.Text = "12";
			this.dthu.CheckedChanged += new System.EventHandler(this.dthu_CheckedChanged);
			// 
			// ultraLabel3
			// 
			this.ultraLabel3.Font = new System.Drawing.Font("Times New Roman", 11F);
			this.ultraLabel3.Location = new System.Drawing.Point(1198, 90);
			this.ultraLabel3.Name = "ultraLabel3";
			this.ultraLabel3.Size = new System.Drawing.Size(32, 21);
			this.ultraLabel3.TabIndex = 175;
			this.ultraLabel3.Text = "Bill";
			// 
			// tu_dvi
			// 
			appearance134.FontData.UnderlineAsString = "True";
			this.tu_dvi.Appearance = appearance134;
			this.tu_dvi.Checked = true;
			this.tu_dvi.CheckState = System.Windows.Forms.CheckState.Checked;
			this.tu_dvi.Location = new System.Drawing.Point(1257, 505);
			this.tu_dvi.Name = "tu_dvi";
			this.tu_dvi.Size = new System.Drawing.Size(84, 19);
			this.tu_dvi.TabIndex = 176;
			this.tu_dvi.Text = "Gửi từ ĐVI";
			this.tu_dvi.Visible = false;
			// 
			// pt_tt
			// 
			appearance136.FontData.UnderlineAsString = "True";
			this.pt_tt.Appearance = appearance136;
			this.pt_tt.Checked = true;
			this.pt_tt.CheckState = System.Windows.Forms.CheckState.Checked;
			this.pt_tt.Location = new System.Drawing.Point(988, 89);
			this.pt_tt.Name = "pt_tt";
			this.pt_tt.Size = new System.Drawing.Size(35, 19);
			this.pt_tt.TabIndex = 177;
			this.pt_tt.Text = "14";
			this.pt_tt.CheckedChanged += new System.EventHandler(this.pt_tt_CheckedChanged);
			// 
			// ultraToolTipManager1
			// 
			this.ultraToolTipManager1.ContainingControl = this;
			// 
			// dr_ttoan
			// 
			appearance137.BackColor = System.Drawing.SystemColors.Window;
			appearance137.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			dr_ttoan.DisplayLayout.Appearance = appearance137;
			dr_ttoan.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			dr_ttoan.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance138.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance138.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance138.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance138.BorderColor = System.Drawing.SystemColors.Window;
			dr_ttoan.DisplayLayout.GroupByBox.Appearance = appearance138;
			appearance139.ForeColor = System.Drawing.SystemColors.GrayText;
			dr_ttoan.DisplayLayout.GroupByBox.BandLabelAppearance = appearance139;
			dr_ttoan.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance140.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance140.BackColor2 = System.Drawing.SystemColors.Control;
			appearance140.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance140.ForeColor = System.Drawing.SystemColors.GrayText;
			dr_ttoan.DisplayLayout.GroupByBox.PromptAppearance = appearance140;
			dr_ttoan.DisplayLayout.MaxColScrollRegions = 1;
			dr_ttoan.DisplayLayout.MaxRowScrollRegions = 1;
			appearance141.BackColor = System.Drawing.SystemColors.Window;
			appearance141.ForeColor = System.Drawing.SystemColors.ControlText;
			dr_ttoan.DisplayLayout.Override.ActiveCellAppearance = appearance141;
			appearance142.BackColor = System.Drawing.SystemColors.Highlight;
			appearance142.ForeColor = System.Drawing.SystemColors.HighlightText;
			dr_ttoan.DisplayLayout.Override.ActiveRowAppearance = appearance142;
			dr_ttoan.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			dr_ttoan.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance143.BackColor = System.Drawing.SystemColors.Window;
			dr_ttoan.DisplayLayout.Override.CardAreaAppearance = appearance143;
			appearance144.BorderColor = System.Drawing.Color.Silver;
			appearance144.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			dr_ttoan.DisplayLayout.Override.CellAppearance = appearance144;
			dr_ttoan.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			dr_ttoan.DisplayLayout.Override.CellPadding = 0;
			appearance145.BackColor = System.Drawing.SystemColors.Control;
			appearance145.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance145.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance145.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance145.BorderColor = System.Drawing.SystemColors.Window;
			dr_ttoan.DisplayLayout.Override.GroupByRowAppearance = appearance145;
			appearance146.TextHAlignAsString = "Left";
			dr_ttoan.DisplayLayout.Override.HeaderAppearance = appearance146;
			dr_ttoan.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			dr_ttoan.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance147.BackColor = System.Drawing.SystemColors.Window;
			appearance147.BorderColor = System.Drawing.Color.Silver;
			dr_ttoan.DisplayLayout.Override.RowAppearance = appearance147;
			dr_ttoan.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			appearance148.BackColor = System.Drawing.SystemColors.ControlLight;
			dr_ttoan.DisplayLayout.Override.TemplateAddRowAppearance = appearance148;
			dr_ttoan.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			dr_ttoan.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			dr_ttoan.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			dr_ttoan.DisplayMember = "ma";
			dr_ttoan.Font = new System.Drawing.Font("Times New Roman", 8.25F);
			dr_ttoan.Location = new System.Drawing.Point(569, 529);
			dr_ttoan.Name = "dr_ttoan";
			dr_ttoan.Size = new System.Drawing.Size(28, 32);
			dr_ttoan.TabIndex = 178;
			ultraToolTipInfo9.ToolTipText = "T-Tiền mặt; C-Công nợ; P-phải thu người nhận";
			this.ultraToolTipManager1.SetUltraToolTip(dr_ttoan, ultraToolTipInfo9);
			dr_ttoan.ValueMember = "ma";
			dr_ttoan.Visible = false;
			// 
			// tn_qt
			// 
			appearance149.TextHAlignAsString = "Center";
			this.tn_qt.Appearance = appearance149;
			this.tn_qt.lke = "TN;QT";
			this.tn_qt.Location = new System.Drawing.Point(915, 465);
			this.tn_qt.Name = "tn_qt";
			this.tn_qt.Size = new System.Drawing.Size(31, 21);
			this.tn_qt.TabIndex = 6;
			this.tn_qt.Tag = ((object)(0));
			this.tn_qt.ten = "";
			this.tn_qt.Text = "TN";
			ultraToolTipInfo15.ToolTipText = "TN-Nội địa; QT-Quốc tế";
			this.ultraToolTipManager1.SetUltraToolTip(this.tn_qt, ultraToolTipInfo15);
			this.tn_qt.Visible = false;
			this.tn_qt.TextChanged += new System.EventHandler(this.tn_qt_TextChanged);
			// 
			// ultraLabel7
			// 
			this.ultraLabel7.Font = new System.Drawing.Font("Times New Roman", 11F);
			this.ultraLabel7.Location = new System.Drawing.Point(4, 17);
			this.ultraLabel7.Name = "ultraLabel7";
			this.ultraLabel7.Size = new System.Drawing.Size(73, 21);
			this.ultraLabel7.TabIndex = 180;
			this.ultraLabel7.Text = "Trạng thái";
			// 
			// trang_thai
			// 
			appearance150.TextHAlignAsString = "Center";
			this.trang_thai.Appearance = appearance150;
			this.trang_thai.lke = "Hoàn thành;Treo";
			this.trang_thai.Location = new System.Drawing.Point(73, 17);
			this.trang_thai.Name = "trang_thai";
			this.trang_thai.ReadOnly = true;
			this.trang_thai.Size = new System.Drawing.Size(70, 21);
			this.trang_thai.TabIndex = 0;
			this.trang_thai.Tag = ((object)(0));
			this.trang_thai.ten = "";
			this.trang_thai.Text = "Hoàn thành";
			this.trang_thai.TextChanged += new System.EventHandler(this.trang_thai_TextChanged);
			// 
			// huyen
			// 
			appearance151.FontData.UnderlineAsString = "True";
			this.huyen.Appearance = appearance151;
			this.huyen.Checked = true;
			this.huyen.CheckState = System.Windows.Forms.CheckState.Checked;
			this.huyen.Location = new System.Drawing.Point(477, 89);
			this.huyen.Name = "huyen";
			this.huyen.Size = new System.Drawing.Size(35, 19);
			this.huyen.TabIndex = 182;
			this.huyen.Text = "6";
			this.huyen.CheckedChanged += new System.EventHandler(this.huyen_CheckedChanged);
			// 
			// ghi_chu
			// 
			appearance152.FontData.UnderlineAsString = "True";
			this.ghi_chu.Appearance = appearance152;
			this.ghi_chu.Checked = true;
			this.ghi_chu.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ghi_chu.Location = new System.Drawing.Point(926, 89);
			this.ghi_chu.Name = "ghi_chu";
			this.ghi_chu.Size = new System.Drawing.Size(35, 19);
			this.ghi_chu.TabIndex = 183;
			this.ghi_chu.Text = "13";
			this.ghi_chu.CheckedChanged += new System.EventHandler(this.ghi_chu_CheckedChanged);
			// 
			// chk_bill_td
			// 
			appearance153.FontData.UnderlineAsString = "True";
			this.chk_bill_td.Appearance = appearance153;
			this.chk_bill_td.Location = new System.Drawing.Point(5, 85);
			this.chk_bill_td.Name = "chk_bill_td";
			this.chk_bill_td.Size = new System.Drawing.Size(109, 19);
			this.chk_bill_td.TabIndex = 184;
			this.chk_bill_td.Text = "Bill tự động";
			this.chk_bill_td.CheckedChanged += new System.EventHandler(this.chk_bill_td_CheckedChanged);
			// 
			// dr_den
			// 
			dr_den.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			dr_den.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
			appearance169.BackColor = System.Drawing.SystemColors.Window;
			appearance169.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			dr_den.DisplayLayout.Appearance = appearance169;
			dr_den.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			dr_den.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance155.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance155.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance155.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance155.BorderColor = System.Drawing.SystemColors.Window;
			dr_den.DisplayLayout.GroupByBox.Appearance = appearance155;
			appearance156.ForeColor = System.Drawing.SystemColors.GrayText;
			dr_den.DisplayLayout.GroupByBox.BandLabelAppearance = appearance156;
			dr_den.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance157.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance157.BackColor2 = System.Drawing.SystemColors.Control;
			appearance157.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance157.ForeColor = System.Drawing.SystemColors.GrayText;
			dr_den.DisplayLayout.GroupByBox.PromptAppearance = appearance157;
			dr_den.DisplayLayout.MaxColScrollRegions = 1;
			dr_den.DisplayLayout.MaxRowScrollRegions = 1;
			appearance158.BackColor = System.Drawing.SystemColors.Window;
			appearance158.ForeColor = System.Drawing.SystemColors.ControlText;
			dr_den.DisplayLayout.Override.ActiveCellAppearance = appearance158;
		}
	}
}
