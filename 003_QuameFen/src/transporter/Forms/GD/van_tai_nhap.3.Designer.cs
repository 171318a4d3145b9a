namespace transporter.Forms.GD
{
    /// <summary>
    /// Summary description for van_tai_nhap.
    /// </summary>
    public partial class van_tai_nhap :Cthuvien.fnhap
    {
        private void InitializeComponentPart3()
        {
            Infragistics.Win.Appearance appearance196 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance197 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance198 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance199 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance200 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance201 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance202 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance203 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance204 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance205 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance206 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance207 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance208 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance209 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance210 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance211 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance212 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance213 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance214 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance215 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance216 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance217 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance218 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn64 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("stt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn65 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tinh");
            Infragistics.Win.Appearance appearance219 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("huyen");
            Infragistics.Win.Appearance appearance220 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten");
            Infragistics.Win.Appearance appearance221 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("sl");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("trang_thai", -1, "dr_tt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("bao_phat");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_tinh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kh_nhan");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_huyen");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("xa_nhat");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_chinh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn32 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_bsung");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn33 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tong_cuoc");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn34 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dthu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn35 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("p_phi");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn36 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("km");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn37 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("don_gia");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn38 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("pho_cam");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn39 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("boc_xep");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn40 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("phi_khac");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn41 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tien_dau");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn42 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("boc_xep_tp");
            Infragistics.Win.Appearance appearance222 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance223 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance224 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance225 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance226 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance227 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance228 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance229 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance230 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance231 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance232 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("stt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tinh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("huyen");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn7 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn8 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("sl");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn10 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("trang_thai");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn11 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("bao_phat");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn12 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_tinh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn13 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kh_nhan");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn14 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_huyen");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn15 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("xa_nhat");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn16 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_chinh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn17 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_bsung");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn18 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tong_cuoc");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn19 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dthu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn20 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("p_phi");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn21 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("km");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn22 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("don_gia");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn23 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("pho_cam");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn24 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("boc_xep");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn25 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("phi_khac");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn26 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tien_dau");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("boc_xep_tp");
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
            this.gio.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance196.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance196.BackColor2 = System.Drawing.SystemColors.Control;
            appearance196.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance196.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gio.DisplayLayout.GroupByBox.PromptAppearance = appearance196;
            this.gio.DisplayLayout.MaxColScrollRegions = 1;
            this.gio.DisplayLayout.MaxRowScrollRegions = 1;
            appearance197.BackColor = System.Drawing.SystemColors.Window;
            appearance197.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gio.DisplayLayout.Override.ActiveCellAppearance = appearance197;
            appearance198.BackColor = System.Drawing.SystemColors.Highlight;
            appearance198.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gio.DisplayLayout.Override.ActiveRowAppearance = appearance198;
            this.gio.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gio.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance199.BackColor = System.Drawing.SystemColors.Window;
            this.gio.DisplayLayout.Override.CardAreaAppearance = appearance199;
            appearance200.BorderColor = System.Drawing.Color.Silver;
            appearance200.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gio.DisplayLayout.Override.CellAppearance = appearance200;
            this.gio.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gio.DisplayLayout.Override.CellPadding = 0;
            appearance201.BackColor = System.Drawing.SystemColors.Control;
            appearance201.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance201.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance201.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance201.BorderColor = System.Drawing.SystemColors.Window;
            this.gio.DisplayLayout.Override.GroupByRowAppearance = appearance201;
            appearance202.TextHAlignAsString = "Left";
            this.gio.DisplayLayout.Override.HeaderAppearance = appearance202;
            this.gio.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gio.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance203.BackColor = System.Drawing.SystemColors.Window;
            appearance203.BorderColor = System.Drawing.Color.Silver;
            this.gio.DisplayLayout.Override.RowAppearance = appearance203;
            this.gio.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance204.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gio.DisplayLayout.Override.TemplateAddRowAppearance = appearance204;
            this.gio.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gio.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gio.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.gio.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.gio.kieu = null;
            this.gio.Location = new System.Drawing.Point(591, 67);
            this.gio.Name = "gio";
            this.gio.Size = new System.Drawing.Size(128, 26);
            this.gio.TabIndex = 8;
            this.gio.ten = "";
            this.gio.Visible = false;
            this.gio.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gio_InitializeLayout);
            this.gio.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gio_KeyDown_1);
            this.gio.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gio_KeyPress);
            this.gio.Leave += new System.EventHandler(this.gio_Leave);
            // 
            // so_luong
            // 
            appearance205.TextHAlignAsString = "Right";
            this.so_luong.Appearance = appearance205;
            this.so_luong.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.so_luong.gchu = "";
            this.so_luong.Location = new System.Drawing.Point(361, 422);
            this.so_luong.MaskInput = "{LOC}nnn";
            this.so_luong.Name = "so_luong";
            this.so_luong.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Integer;
            this.so_luong.PromptChar = ' ';
            this.so_luong.Size = new System.Drawing.Size(36, 29);
            this.so_luong.so_nguyen = 3;
            this.so_luong.TabIndex = 23;
            this.so_luong.Visible = false;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(294, 450);
            this.label13.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(66, 16);
            this.label13.TabIndex = 426;
            this.label13.Text = "Số lượng";
            this.label13.Visible = false;
            // 
            // kh_gui
            // 
            this.kh_gui.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.kh_gui.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance206.BackColor = System.Drawing.SystemColors.Window;
            appearance206.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.kh_gui.DisplayLayout.Appearance = appearance206;
            this.kh_gui.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.kh_gui.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance207.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance207.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance207.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance207.BorderColor = System.Drawing.SystemColors.Window;
            this.kh_gui.DisplayLayout.GroupByBox.Appearance = appearance207;
            appearance208.ForeColor = System.Drawing.SystemColors.GrayText;
            this.kh_gui.DisplayLayout.GroupByBox.BandLabelAppearance = appearance208;
            this.kh_gui.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance209.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance209.BackColor2 = System.Drawing.SystemColors.Control;
            appearance209.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance209.ForeColor = System.Drawing.SystemColors.GrayText;
            this.kh_gui.DisplayLayout.GroupByBox.PromptAppearance = appearance209;
            this.kh_gui.DisplayLayout.MaxColScrollRegions = 1;
            this.kh_gui.DisplayLayout.MaxRowScrollRegions = 1;
            appearance210.BackColor = System.Drawing.SystemColors.Window;
            appearance210.ForeColor = System.Drawing.SystemColors.ControlText;
            this.kh_gui.DisplayLayout.Override.ActiveCellAppearance = appearance210;
            appearance211.BackColor = System.Drawing.SystemColors.Highlight;
            appearance211.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.kh_gui.DisplayLayout.Override.ActiveRowAppearance = appearance211;
            this.kh_gui.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.kh_gui.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance212.BackColor = System.Drawing.SystemColors.Window;
            this.kh_gui.DisplayLayout.Override.CardAreaAppearance = appearance212;
            appearance213.BorderColor = System.Drawing.Color.Silver;
            appearance213.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.kh_gui.DisplayLayout.Override.CellAppearance = appearance213;
            this.kh_gui.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.kh_gui.DisplayLayout.Override.CellPadding = 0;
            appearance214.BackColor = System.Drawing.SystemColors.Control;
            appearance214.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance214.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance214.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance214.BorderColor = System.Drawing.SystemColors.Window;
            this.kh_gui.DisplayLayout.Override.GroupByRowAppearance = appearance214;
            appearance215.TextHAlignAsString = "Left";
            this.kh_gui.DisplayLayout.Override.HeaderAppearance = appearance215;
            this.kh_gui.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.kh_gui.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance216.BackColor = System.Drawing.SystemColors.Window;
            appearance216.BorderColor = System.Drawing.Color.Silver;
            this.kh_gui.DisplayLayout.Override.RowAppearance = appearance216;
            this.kh_gui.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance217.BackColor = System.Drawing.SystemColors.ControlLight;
            this.kh_gui.DisplayLayout.Override.TemplateAddRowAppearance = appearance217;
            this.kh_gui.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.kh_gui.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.kh_gui.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.kh_gui.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.kh_gui.kieu = null;
            this.kh_gui.Location = new System.Drawing.Point(592, 30);
            this.kh_gui.Name = "kh_gui";
            this.kh_gui.Size = new System.Drawing.Size(127, 26);
            this.kh_gui.TabIndex = 5;
            this.kh_gui.ten = "";
            this.kh_gui.KeyDown += new System.Windows.Forms.KeyEventHandler(this.kh_gui_KeyDown);
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(171, 102);
            this.label35.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(45, 16);
            this.label35.TabIndex = 429;
            this.label35.Text = "Lái xe";
            // 
            // diem_rot
            // 
            this.diem_rot.DataSource = this.ultraDataSource2;
            appearance218.BackColor = System.Drawing.SystemColors.Window;
            appearance218.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.diem_rot.DisplayLayout.Appearance = appearance218;
            ultraGridColumn64.Header.Caption = "STT";
            ultraGridColumn64.Header.VisiblePosition = 0;
            ultraGridColumn64.PromptChar = ' ';
            ultraGridColumn64.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn64.Width = 38;
            ultraGridColumn65.Header.Caption = "Mã";
            ultraGridColumn65.Header.VisiblePosition = 1;
            ultraGridColumn65.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn65.Width = 72;
            ultraGridColumn1.EditorComponent = this.dr_den;
            appearance219.TextHAlignAsString = "Center";
            ultraGridColumn1.Header.Appearance = appearance219;
            ultraGridColumn1.Header.Caption = "Tỉnh/Tp";
            ultraGridColumn1.Header.TextOrientation = new Infragistics.Win.TextOrientationInfo(0, Infragistics.Win.TextFlowDirection.Horizontal);
            ultraGridColumn1.Header.VisiblePosition = 2;
            ultraGridColumn1.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn1.Width = 94;
            ultraGridColumn2.EditorComponent = this.dr_huyen;
            appearance220.TextHAlignAsString = "Center";
            ultraGridColumn2.Header.Appearance = appearance220;
            ultraGridColumn2.Header.Caption = "Quận/Huyện";
            ultraGridColumn2.Header.VisiblePosition = 3;
            ultraGridColumn2.Width = 91;
            ultraGridColumn23.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            ultraGridColumn23.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            ultraGridColumn23.EditorComponent = this.dr_rot;
            appearance221.TextHAlignAsString = "Center";
            ultraGridColumn23.Header.Appearance = appearance221;
            ultraGridColumn23.Header.Caption = "Tuyến đường";
            ultraGridColumn23.Header.VisiblePosition = 4;
            ultraGridColumn23.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn23.Width = 135;
            ultraGridColumn24.Header.Caption = "Kiện";
            ultraGridColumn24.Header.VisiblePosition = 6;
            ultraGridColumn24.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn24.MaskInput = "nn,nnn,nnn";
            ultraGridColumn24.PromptChar = ' ';
            ultraGridColumn24.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn24.Width = 44;
            ultraGridColumn25.Header.Caption = "C.Từ";
            ultraGridColumn25.Header.VisiblePosition = 7;
            ultraGridColumn25.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn25.Width = 67;
            ultraGridColumn26.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn26.Header.Caption = "BP";
            ultraGridColumn26.Header.VisiblePosition = 8;
            ultraGridColumn26.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn26.Width = 37;
            ultraGridColumn27.Header.VisiblePosition = 9;
            ultraGridColumn27.Hidden = true;
            ultraGridColumn28.Header.Caption = "Khách nhận";
            ultraGridColumn28.Header.VisiblePosition = 5;
            ultraGridColumn29.Header.VisiblePosition = 10;
            ultraGridColumn29.Hidden = true;
            ultraGridColumn30.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn30.Header.Caption = "Chọn";
            ultraGridColumn30.Header.VisiblePosition = 11;
            ultraGridColumn30.Width = 50;
            ultraGridColumn31.Header.VisiblePosition = 12;
            ultraGridColumn31.Hidden = true;
            ultraGridColumn32.Header.VisiblePosition = 13;
            ultraGridColumn32.Hidden = true;
            ultraGridColumn33.Header.VisiblePosition = 14;
            ultraGridColumn33.Hidden = true;
            ultraGridColumn34.Header.VisiblePosition = 15;
            ultraGridColumn34.Hidden = true;
            ultraGridColumn35.Header.VisiblePosition = 16;
            ultraGridColumn35.Hidden = true;
            ultraGridColumn36.Header.VisiblePosition = 17;
            ultraGridColumn36.Hidden = true;
            ultraGridColumn37.Header.VisiblePosition = 18;
            ultraGridColumn37.Hidden = true;
            ultraGridColumn38.Header.VisiblePosition = 19;
            ultraGridColumn38.Hidden = true;
            ultraGridColumn39.Header.VisiblePosition = 20;
            ultraGridColumn39.Hidden = true;
            ultraGridColumn40.Header.VisiblePosition = 21;
            ultraGridColumn40.Hidden = true;
            ultraGridColumn41.Header.VisiblePosition = 22;
            ultraGridColumn41.Hidden = true;
            ultraGridColumn42.Header.VisiblePosition = 23;
            ultraGridColumn42.Hidden = true;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn64,
            ultraGridColumn65,
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn23,
            ultraGridColumn24,
            ultraGridColumn25,
            ultraGridColumn26,
            ultraGridColumn27,
            ultraGridColumn28,
            ultraGridColumn29,
            ultraGridColumn30,
            ultraGridColumn31,
            ultraGridColumn32,
            ultraGridColumn33,
            ultraGridColumn34,
            ultraGridColumn35,
            ultraGridColumn36,
            ultraGridColumn37,
            ultraGridColumn38,
            ultraGridColumn39,
            ultraGridColumn40,
            ultraGridColumn41,
            ultraGridColumn42});
            ultraGridBand2.GroupHeadersVisible = false;
            this.diem_rot.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.diem_rot.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.diem_rot.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.diem_rot.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance222.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance222.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance222.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance222.BorderColor = System.Drawing.SystemColors.Window;
            this.diem_rot.DisplayLayout.GroupByBox.Appearance = appearance222;
            appearance223.ForeColor = System.Drawing.SystemColors.GrayText;
            this.diem_rot.DisplayLayout.GroupByBox.BandLabelAppearance = appearance223;
            this.diem_rot.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance224.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance224.BackColor2 = System.Drawing.SystemColors.Control;
            appearance224.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance224.ForeColor = System.Drawing.SystemColors.GrayText;
            this.diem_rot.DisplayLayout.GroupByBox.PromptAppearance = appearance224;
            this.diem_rot.DisplayLayout.MaxColScrollRegions = 1;
            this.diem_rot.DisplayLayout.MaxRowScrollRegions = 1;
            appearance225.BackColor = System.Drawing.SystemColors.Window;
            appearance225.ForeColor = System.Drawing.SystemColors.ControlText;
            this.diem_rot.DisplayLayout.Override.ActiveCellAppearance = appearance225;
            appearance226.BackColor = System.Drawing.SystemColors.Highlight;
            appearance226.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.diem_rot.DisplayLayout.Override.ActiveRowAppearance = appearance226;
            this.diem_rot.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.diem_rot.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.diem_rot.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance227.BackColor = System.Drawing.SystemColors.Window;
            this.diem_rot.DisplayLayout.Override.CardAreaAppearance = appearance227;
            appearance228.BorderColor = System.Drawing.Color.Silver;
            appearance228.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.diem_rot.DisplayLayout.Override.CellAppearance = appearance228;
            this.diem_rot.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.diem_rot.DisplayLayout.Override.CellPadding = 0;
            appearance229.BackColor = System.Drawing.SystemColors.Control;
            appearance229.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance229.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance229.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance229.BorderColor = System.Drawing.SystemColors.Window;
            this.diem_rot.DisplayLayout.Override.GroupByRowAppearance = appearance229;
            appearance230.TextHAlignAsString = "Left";
            this.diem_rot.DisplayLayout.Override.HeaderAppearance = appearance230;
            this.diem_rot.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.diem_rot.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance231.BackColor = System.Drawing.SystemColors.Window;
            appearance231.BorderColor = System.Drawing.Color.Silver;
            this.diem_rot.DisplayLayout.Override.RowAppearance = appearance231;
            this.diem_rot.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            this.diem_rot.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.diem_rot.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.diem_rot.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            appearance232.BackColor = System.Drawing.SystemColors.ControlLight;
            this.diem_rot.DisplayLayout.Override.TemplateAddRowAppearance = appearance232;
            this.diem_rot.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.diem_rot.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.diem_rot.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.diem_rot.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.diem_rot.Location = new System.Drawing.Point(730, 29);
            this.diem_rot.Name = "diem_rot";
            this.diem_rot.Size = new System.Drawing.Size(603, 234);
            this.diem_rot.TabIndex = 10;
            this.diem_rot.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.diem_rot_AfterCellUpdate);
            this.diem_rot.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.diem_rot_InitializeLayout);
            this.diem_rot.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.diem_rot_BeforeRowsDeleted);
            this.diem_rot.Error += new Infragistics.Win.UltraWinGrid.ErrorEventHandler(this.diem_rot_Error);
            this.diem_rot.BeforeMultiCellOperation += new Infragistics.Win.UltraWinGrid.BeforeMultiCellOperationEventHandler(this.diem_rot_BeforeMultiCellOperation);
            this.diem_rot.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.diem_rot_ClickCell);
            this.diem_rot.KeyDown += new System.Windows.Forms.KeyEventHandler(this.diem_rot_KeyDown);
            this.diem_rot.Leave += new System.EventHandler(this.diem_rot_Leave);
            // 
            // ultraDataSource2
            // 
            this.ultraDataSource2.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2,
            ultraDataColumn4,
            ultraDataColumn5,
            ultraDataColumn7,
            ultraDataColumn8,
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
            ultraDataColumn22,
            ultraDataColumn23,
            ultraDataColumn24,
            ultraDataColumn25,
            ultraDataColumn26,
            ultraDataColumn3});
            // 
            // ma_dtac
            // 
            this.ma_dtac.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.ma_dtac.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance233.BackColor = System.Drawing.SystemColors.Window;
            appearance233.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ma_dtac.DisplayLayout.Appearance = appearance233;
            this.ma_dtac.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ma_dtac.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance234.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance234.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance234.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance234.BorderColor = System.Drawing.SystemColors.Window;
            this.ma_dtac.DisplayLayout.GroupByBox.Appearance = appearance234;
            appearance235.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ma_dtac.DisplayLayout.GroupByBox.BandLabelAppearance = appearance235;
            this.ma_dtac.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance236.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance236.BackColor2 = System.Drawing.SystemColors.Control;
            appearance236.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance236.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ma_dtac.DisplayLayout.GroupByBox.PromptAppearance = appearance236;
            this.ma_dtac.DisplayLayout.MaxColScrollRegions = 1;
            this.ma_dtac.DisplayLayout.MaxRowScrollRegions = 1;
            appearance237.BackColor = System.Drawing.SystemColors.Window;
            appearance237.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ma_dtac.DisplayLayout.Override.ActiveCellAppearance = appearance237;
            appearance238.BackColor = System.Drawing.SystemColors.Highlight;
            appearance238.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ma_dtac.DisplayLayout.Override.ActiveRowAppearance = appearance238;
            this.ma_dtac.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ma_dtac.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance239.BackColor = System.Drawing.SystemColors.Window;
            this.ma_dtac.DisplayLayout.Override.CardAreaAppearance = appearance239;
            appearance240.BorderColor = System.Drawing.Color.Silver;
            appearance240.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ma_dtac.DisplayLayout.Override.CellAppearance = appearance240;
            this.ma_dtac.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ma_dtac.DisplayLayout.Override.CellPadding = 0;
            appearance241.BackColor = System.Drawing.SystemColors.Control;
            appearance241.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance241.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance241.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance241.BorderColor = System.Drawing.SystemColors.Window;
            this.ma_dtac.DisplayLayout.Override.GroupByRowAppearance = appearance241;
            appearance242.TextHAlignAsString = "Left";
            this.ma_dtac.DisplayLayout.Override.HeaderAppearance = appearance242;
            this.ma_dtac.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ma_dtac.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance243.BackColor = System.Drawing.SystemColors.Window;
            appearance243.BorderColor = System.Drawing.Color.Silver;
            this.ma_dtac.DisplayLayout.Override.RowAppearance = appearance243;
            this.ma_dtac.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance244.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ma_dtac.DisplayLayout.Override.TemplateAddRowAppearance = appearance244;
            this.ma_dtac.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ma_dtac.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ma_dtac.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ma_dtac.kieu = null;
            this.ma_dtac.Location = new System.Drawing.Point(229, 101);
            this.ma_dtac.Name = "ma_dtac";
            this.ma_dtac.Size = new System.Drawing.Size(128, 26);
            this.ma_dtac.TabIndex = 12;
            this.ma_dtac.ten = "";
            this.ma_dtac.Leave += new System.EventHandler(this.ma_dtac_Leave);
            // 
            // ddl_noiphat
            // 
            this.ddl_noiphat.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.ddl_noiphat.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance245.BackColor = System.Drawing.SystemColors.Window;
            appearance245.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ddl_noiphat.DisplayLayout.Appearance = appearance245;
            this.ddl_noiphat.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ddl_noiphat.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance246.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance246.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance246.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance246.BorderColor = System.Drawing.SystemColors.Window;
            this.ddl_noiphat.DisplayLayout.GroupByBox.Appearance = appearance246;
            appearance247.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ddl_noiphat.DisplayLayout.GroupByBox.BandLabelAppearance = appearance247;
            this.ddl_noiphat.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance248.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance248.BackColor2 = System.Drawing.SystemColors.Control;
            appearance248.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance248.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ddl_noiphat.DisplayLayout.GroupByBox.PromptAppearance = appearance248;
            this.ddl_noiphat.DisplayLayout.MaxColScrollRegions = 1;
            this.ddl_noiphat.DisplayLayout.MaxRowScrollRegions = 1;
            appearance249.BackColor = System.Drawing.SystemColors.Window;
            appearance249.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ddl_noiphat.DisplayLayout.Override.ActiveCellAppearance = appearance249;
            appearance250.BackColor = System.Drawing.SystemColors.Highlight;
            appearance250.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ddl_noiphat.DisplayLayout.Override.ActiveRowAppearance = appearance250;
            this.ddl_noiphat.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ddl_noiphat.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance251.BackColor = System.Drawing.SystemColors.Window;
            this.ddl_noiphat.DisplayLayout.Override.CardAreaAppearance = appearance251;
            appearance252.BorderColor = System.Drawing.Color.Silver;
            appearance252.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ddl_noiphat.DisplayLayout.Override.CellAppearance = appearance252;
            this.ddl_noiphat.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ddl_noiphat.DisplayLayout.Override.CellPadding = 0;
            appearance253.BackColor = System.Drawing.SystemColors.Control;
            appearance253.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance253.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance253.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance253.BorderColor = System.Drawing.SystemColors.Window;
            this.ddl_noiphat.DisplayLayout.Override.GroupByRowAppearance = appearance253;
            appearance254.TextHAlignAsString = "Left";
            this.ddl_noiphat.DisplayLayout.Override.HeaderAppearance = appearance254;
            this.ddl_noiphat.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ddl_noiphat.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance255.BackColor = System.Drawing.SystemColors.Window;
            appearance255.BorderColor = System.Drawing.Color.Silver;
            this.ddl_noiphat.DisplayLayout.Override.RowAppearance = appearance255;
            this.ddl_noiphat.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance256.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ddl_noiphat.DisplayLayout.Override.TemplateAddRowAppearance = appearance256;
            this.ddl_noiphat.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ddl_noiphat.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ddl_noiphat.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ddl_noiphat.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.ddl_noiphat.kieu = null;
            this.ddl_noiphat.Location = new System.Drawing.Point(412, 683);
            this.ddl_noiphat.Name = "ddl_noiphat";
            this.ddl_noiphat.Size = new System.Drawing.Size(82, 26);
            this.ddl_noiphat.TabIndex = 26;
            this.ddl_noiphat.ten = "";
            this.ddl_noiphat.Visible = false;
            this.ddl_noiphat.Leave += new System.EventHandler(this.ddl_noiphat_Leave_1);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(897, 689);
            this.label16.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label16.Name = "label16";
            this.label16.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label16.Size = new System.Drawing.Size(40, 16);
            this.label16.TabIndex = 386;
            this.label16.Text = "Tỉnh ";
            this.label16.Visible = false;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(372, 34);
            this.label36.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(55, 16);
            this.label36.TabIndex = 430;
            this.label36.Text = "Tên KH";
            // 
            // ten_kh
            // 
            this.ten_kh.Location = new System.Drawing.Point(431, 30);
            this.ten_kh.Name = "ten_kh";
            this.ten_kh.Size = new System.Drawing.Size(100, 23);
            this.ten_kh.TabIndex = 4;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(785, 70);
        }

    }
}
