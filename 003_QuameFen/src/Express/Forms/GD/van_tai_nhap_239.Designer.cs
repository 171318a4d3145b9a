namespace Express.Forms.GD
{
    partial class van_tai_nhap_239
    {
        private void InitializeComponentPart3()
        {
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand4 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn142 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("stt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn143 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn144 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tinh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn145 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("huyen");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn146 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn147 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("sl");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn148 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("trang_thai", -1, "dr_tt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn149 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("bao_phat");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn150 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_tinh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn151 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kh_nhan");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn152 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_huyen");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn153 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("xa_nhat");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn154 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_chinh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn155 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_bsung");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn156 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tong_cuoc");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn157 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dthu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn158 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("p_phi");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn159 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("km");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn160 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("don_gia");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn161 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("pho_cam");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn162 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("boc_xep");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn163 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("phi_khac");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn164 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tien_dau");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn166 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("boc_xep_tp");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn271 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("stt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn272 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn273 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tinh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn274 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("huyen");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn275 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn276 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("sl");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn277 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("trang_thai");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn278 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("bao_phat");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn279 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_tinh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn280 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kh_nhan");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn281 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_huyen");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn282 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("xa_nhat");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn283 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_chinh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn284 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_bsung");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn285 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tong_cuoc");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn286 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dthu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn287 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("p_phi");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn288 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("km");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn289 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("don_gia");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn290 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("pho_cam");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn291 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("boc_xep");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn292 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("phi_khac");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn293 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tien_dau");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn294 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("boc_xep_tp");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand5 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn210 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("stt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn211 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn212 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn213 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_luong");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn214 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn295 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("stt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn296 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn297 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn298 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_luong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn299 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kluong");
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            appearance27.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gio.DisplayLayout.GroupByBox.BandLabelAppearance = appearance27;
            this.gio.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            appearance28.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance28.BackColor2 = System.Drawing.SystemColors.Control;
            appearance28.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance28.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gio.DisplayLayout.GroupByBox.PromptAppearance = appearance28;
            this.gio.DisplayLayout.MaxColScrollRegions = 1;
            this.gio.DisplayLayout.MaxRowScrollRegions = 1;
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            appearance29.BackColor = System.Drawing.SystemColors.Window;
            appearance29.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gio.DisplayLayout.Override.ActiveCellAppearance = appearance29;
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            appearance30.BackColor = System.Drawing.SystemColors.Highlight;
            appearance30.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gio.DisplayLayout.Override.ActiveRowAppearance = appearance30;
            this.gio.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gio.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            appearance31.BackColor = System.Drawing.SystemColors.Window;
            this.gio.DisplayLayout.Override.CardAreaAppearance = appearance31;
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            appearance32.BorderColor = System.Drawing.Color.Silver;
            appearance32.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gio.DisplayLayout.Override.CellAppearance = appearance32;
            this.gio.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gio.DisplayLayout.Override.CellPadding = 0;
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            appearance33.BackColor = System.Drawing.SystemColors.Control;
            appearance33.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance33.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance33.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance33.BorderColor = System.Drawing.SystemColors.Window;
            this.gio.DisplayLayout.Override.GroupByRowAppearance = appearance33;
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            appearance34.TextHAlignAsString = "Left";
            this.gio.DisplayLayout.Override.HeaderAppearance = appearance34;
            this.gio.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gio.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            appearance35.BackColor = System.Drawing.SystemColors.Window;
            appearance35.BorderColor = System.Drawing.Color.Silver;
            this.gio.DisplayLayout.Override.RowAppearance = appearance35;
            this.gio.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            appearance36.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gio.DisplayLayout.Override.TemplateAddRowAppearance = appearance36;
            this.gio.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gio.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gio.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.gio.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.gio.kieu = null;
            this.gio.Location = new System.Drawing.Point(468, 674);
            this.gio.Name = "gio";
            this.gio.Size = new System.Drawing.Size(128, 22);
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
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            appearance37.TextHAlignAsString = "Right";
            this.so_luong.Appearance = appearance37;
            this.so_luong.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.so_luong.gchu = "";
            this.so_luong.Location = new System.Drawing.Point(361, 422);
            this.so_luong.MaskInput = "{LOC}nnn";
            this.so_luong.Name = "so_luong";
            this.so_luong.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Integer;
            this.so_luong.PromptChar = ' ';
            this.so_luong.Size = new System.Drawing.Size(36, 25);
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
            this.label13.Size = new System.Drawing.Size(51, 14);
            this.label13.TabIndex = 426;
            this.label13.Text = "Số lượng";
            this.label13.Visible = false;
            // 
            // kh_gui
            // 
            this.kh_gui.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.kh_gui.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            appearance38.BackColor = System.Drawing.SystemColors.Window;
            appearance38.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.kh_gui.DisplayLayout.Appearance = appearance38;
            this.kh_gui.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.kh_gui.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            appearance39.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance39.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance39.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance39.BorderColor = System.Drawing.SystemColors.Window;
            this.kh_gui.DisplayLayout.GroupByBox.Appearance = appearance39;
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            appearance40.ForeColor = System.Drawing.SystemColors.GrayText;
            this.kh_gui.DisplayLayout.GroupByBox.BandLabelAppearance = appearance40;
            this.kh_gui.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            appearance41.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance41.BackColor2 = System.Drawing.SystemColors.Control;
            appearance41.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance41.ForeColor = System.Drawing.SystemColors.GrayText;
            this.kh_gui.DisplayLayout.GroupByBox.PromptAppearance = appearance41;
            this.kh_gui.DisplayLayout.MaxColScrollRegions = 1;
            this.kh_gui.DisplayLayout.MaxRowScrollRegions = 1;
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            appearance42.BackColor = System.Drawing.SystemColors.Window;
            appearance42.ForeColor = System.Drawing.SystemColors.ControlText;
            this.kh_gui.DisplayLayout.Override.ActiveCellAppearance = appearance42;
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            appearance43.BackColor = System.Drawing.SystemColors.Highlight;
            appearance43.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.kh_gui.DisplayLayout.Override.ActiveRowAppearance = appearance43;
            this.kh_gui.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.kh_gui.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            appearance44.BackColor = System.Drawing.SystemColors.Window;
            this.kh_gui.DisplayLayout.Override.CardAreaAppearance = appearance44;
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            appearance45.BorderColor = System.Drawing.Color.Silver;
            appearance45.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.kh_gui.DisplayLayout.Override.CellAppearance = appearance45;
            this.kh_gui.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.kh_gui.DisplayLayout.Override.CellPadding = 0;
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            appearance46.BackColor = System.Drawing.SystemColors.Control;
            appearance46.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance46.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance46.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance46.BorderColor = System.Drawing.SystemColors.Window;
            this.kh_gui.DisplayLayout.Override.GroupByRowAppearance = appearance46;
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            appearance47.TextHAlignAsString = "Left";
            this.kh_gui.DisplayLayout.Override.HeaderAppearance = appearance47;
            this.kh_gui.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.kh_gui.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            appearance48.BackColor = System.Drawing.SystemColors.Window;
            appearance48.BorderColor = System.Drawing.Color.Silver;
            this.kh_gui.DisplayLayout.Override.RowAppearance = appearance48;
            this.kh_gui.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            appearance49.BackColor = System.Drawing.SystemColors.ControlLight;
            this.kh_gui.DisplayLayout.Override.TemplateAddRowAppearance = appearance49;
            this.kh_gui.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.kh_gui.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.kh_gui.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.kh_gui.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.kh_gui.kieu = null;
            this.kh_gui.Location = new System.Drawing.Point(59, 87);
            this.kh_gui.Name = "kh_gui";
            this.kh_gui.Size = new System.Drawing.Size(94, 22);
            this.kh_gui.TabIndex = 6;
            this.kh_gui.ten = "";
            this.kh_gui.KeyDown += new System.Windows.Forms.KeyEventHandler(this.kh_gui_KeyDown);
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(159, 155);
            this.label35.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(36, 14);
            this.label35.TabIndex = 429;
            this.label35.Text = "Lái xe";
            // 
            // diem_rot
            // 
            this.diem_rot.DataSource = this.ultraDataSource2;
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            appearance50.BackColor = System.Drawing.SystemColors.Window;
            appearance50.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.diem_rot.DisplayLayout.Appearance = appearance50;
            ultraGridColumn142.Header.Caption = "STT";
            ultraGridColumn142.Header.VisiblePosition = 0;
            ultraGridColumn142.PromptChar = ' ';
            ultraGridColumn142.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;
            ultraGridColumn142.Width = 38;
            ultraGridColumn143.Header.Caption = "Mã";
            ultraGridColumn143.Header.VisiblePosition = 1;
            ultraGridColumn143.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;
            ultraGridColumn143.Width = 56;
            ultraGridColumn144.EditorComponent = this.dr_den;
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            appearance51.TextHAlignAsString = "Center";
            ultraGridColumn144.Header.Appearance = appearance51;
            ultraGridColumn144.Header.Caption = "Tỉnh/Tp";
            ultraGridColumn144.Header.TextOrientation = new Infragistics.Win.TextOrientationInfo(0, Infragistics.Win.TextFlowDirection.Horizontal);
            ultraGridColumn144.Header.VisiblePosition = 2;
            ultraGridColumn144.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;
            ultraGridColumn144.Width = 94;
            ultraGridColumn145.EditorComponent = this.dr_huyen;
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            appearance52.TextHAlignAsString = "Center";
            ultraGridColumn145.Header.Appearance = appearance52;
            ultraGridColumn145.Header.Caption = "Quận/Huyện";
            ultraGridColumn145.Header.VisiblePosition = 3;
            ultraGridColumn145.Width = 91;
            ultraGridColumn146.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            ultraGridColumn146.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            ultraGridColumn146.EditorComponent = this.dr_rot;
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            appearance53.TextHAlignAsString = "Center";
            ultraGridColumn146.Header.Appearance = appearance53;
            ultraGridColumn146.Header.Caption = "Tuyến đường";
            ultraGridColumn146.Header.VisiblePosition = 4;
            ultraGridColumn146.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;
            ultraGridColumn146.Width = 123;
            ultraGridColumn147.Header.Caption = "Kiện";
            ultraGridColumn147.Header.VisiblePosition = 6;
            ultraGridColumn147.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn147.MaskInput = "nn,nnn,nnn";
            ultraGridColumn147.PromptChar = ' ';
            ultraGridColumn147.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;
            ultraGridColumn147.Width = 44;
            ultraGridColumn148.Header.Caption = "C.Từ";
            ultraGridColumn148.Header.VisiblePosition = 7;
            ultraGridColumn148.Hidden = true;
            ultraGridColumn148.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;
            ultraGridColumn148.Width = 67;
            ultraGridColumn149.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn149.Header.Caption = "BP";
            ultraGridColumn149.Header.VisiblePosition = 8;
            ultraGridColumn149.Hidden = true;
            ultraGridColumn149.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;
            ultraGridColumn149.Width = 37;
            ultraGridColumn150.Header.VisiblePosition = 9;
            ultraGridColumn150.Hidden = true;
            ultraGridColumn151.Header.Caption = "Sản phẩm";
            ultraGridColumn151.Header.VisiblePosition = 5;
            ultraGridColumn151.Hidden = true;
            ultraGridColumn151.Width = 214;
            ultraGridColumn152.Header.VisiblePosition = 10;
            ultraGridColumn152.Hidden = true;
            ultraGridColumn153.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn153.Header.Caption = "Chọn";
            ultraGridColumn153.Header.VisiblePosition = 11;
            ultraGridColumn153.Hidden = true;
            ultraGridColumn153.Width = 50;
            ultraGridColumn154.Header.VisiblePosition = 12;
            ultraGridColumn154.Hidden = true;
            ultraGridColumn155.Header.VisiblePosition = 13;
            ultraGridColumn155.Hidden = true;
            ultraGridColumn156.Header.VisiblePosition = 14;
            ultraGridColumn156.Hidden = true;
            ultraGridColumn157.Header.VisiblePosition = 15;
            ultraGridColumn157.Hidden = true;
            ultraGridColumn158.Header.VisiblePosition = 16;
            ultraGridColumn158.Hidden = true;
            ultraGridColumn159.Header.VisiblePosition = 17;
            ultraGridColumn159.Hidden = true;
            ultraGridColumn160.Header.VisiblePosition = 18;
            ultraGridColumn160.Hidden = true;
            ultraGridColumn161.Header.VisiblePosition = 19;
            ultraGridColumn161.Hidden = true;
            ultraGridColumn162.Header.VisiblePosition = 20;
            ultraGridColumn162.Hidden = true;
            ultraGridColumn163.Header.VisiblePosition = 21;
            ultraGridColumn163.Hidden = true;
            ultraGridColumn164.Header.VisiblePosition = 22;
            ultraGridColumn164.Hidden = true;
            ultraGridColumn166.Header.VisiblePosition = 23;
            ultraGridColumn166.Hidden = true;
            ultraGridBand4.Columns.AddRange(new object[] {
            ultraGridColumn142,
            ultraGridColumn143,
            ultraGridColumn144,
            ultraGridColumn145,
            ultraGridColumn146,
            ultraGridColumn147,
            ultraGridColumn148,
            ultraGridColumn149,
            ultraGridColumn150,
            ultraGridColumn151,
            ultraGridColumn152,
            ultraGridColumn153,
            ultraGridColumn154,
            ultraGridColumn155,
            ultraGridColumn156,
            ultraGridColumn157,
            ultraGridColumn158,
            ultraGridColumn159,
            ultraGridColumn160,
            ultraGridColumn161,
            ultraGridColumn162,
            ultraGridColumn163,
            ultraGridColumn164,
            ultraGridColumn166});
            ultraGridBand4.GroupHeadersVisible = false;
            this.diem_rot.DisplayLayout.BandsSerializer.Add(ultraGridBand4);
            this.diem_rot.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.diem_rot.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.diem_rot.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            appearance54.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance54.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance54.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance54.BorderColor = System.Drawing.SystemColors.Window;
            this.diem_rot.DisplayLayout.GroupByBox.Appearance = appearance54;
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            appearance55.ForeColor = System.Drawing.SystemColors.GrayText;
            this.diem_rot.DisplayLayout.GroupByBox.BandLabelAppearance = appearance55;
            this.diem_rot.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            appearance56.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance56.BackColor2 = System.Drawing.SystemColors.Control;
            appearance56.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance56.ForeColor = System.Drawing.SystemColors.GrayText;
            this.diem_rot.DisplayLayout.GroupByBox.PromptAppearance = appearance56;
            this.diem_rot.DisplayLayout.MaxColScrollRegions = 1;
            this.diem_rot.DisplayLayout.MaxRowScrollRegions = 1;
            this.diem_rot.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            appearance57.BackColor = System.Drawing.SystemColors.Window;
            appearance57.ForeColor = System.Drawing.SystemColors.ControlText;
            this.diem_rot.DisplayLayout.Override.ActiveCellAppearance = appearance57;
            Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
            appearance58.BackColor = System.Drawing.SystemColors.Highlight;
            appearance58.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.diem_rot.DisplayLayout.Override.ActiveRowAppearance = appearance58;
            this.diem_rot.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.diem_rot.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
            appearance59.BackColor = System.Drawing.SystemColors.Window;
            this.diem_rot.DisplayLayout.Override.CardAreaAppearance = appearance59;
            Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance();
            appearance60.BorderColor = System.Drawing.Color.Silver;
            appearance60.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.diem_rot.DisplayLayout.Override.CellAppearance = appearance60;
            this.diem_rot.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.diem_rot.DisplayLayout.Override.CellPadding = 0;
            Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
            appearance61.BackColor = System.Drawing.SystemColors.Control;
            appearance61.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance61.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance61.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance61.BorderColor = System.Drawing.SystemColors.Window;
            this.diem_rot.DisplayLayout.Override.GroupByRowAppearance = appearance61;
            Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
            appearance62.TextHAlignAsString = "Left";
            this.diem_rot.DisplayLayout.Override.HeaderAppearance = appearance62;
            this.diem_rot.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.diem_rot.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
            appearance63.BackColor = System.Drawing.SystemColors.Window;
            appearance63.BorderColor = System.Drawing.Color.Silver;
            this.diem_rot.DisplayLayout.Override.RowAppearance = appearance63;
            this.diem_rot.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            this.diem_rot.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.diem_rot.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.diem_rot.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance();
            appearance64.BackColor = System.Drawing.SystemColors.ControlLight;
            this.diem_rot.DisplayLayout.Override.TemplateAddRowAppearance = appearance64;
            this.diem_rot.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.diem_rot.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.diem_rot.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextCell;
            this.diem_rot.Font = new System.Drawing.Font("Times New Roman", 11F);
            this.diem_rot.Location = new System.Drawing.Point(502, 29);
            this.diem_rot.Name = "diem_rot";
            this.diem_rot.Size = new System.Drawing.Size(450, 208);
            this.diem_rot.TabIndex = 16;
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
            ultraDataColumn271,
            ultraDataColumn272,
            ultraDataColumn273,
            ultraDataColumn274,
            ultraDataColumn275,
            ultraDataColumn276,
            ultraDataColumn277,
            ultraDataColumn278,
            ultraDataColumn279,
            ultraDataColumn280,
            ultraDataColumn281,
            ultraDataColumn282,
            ultraDataColumn283,
            ultraDataColumn284,
            ultraDataColumn285,
            ultraDataColumn286,
            ultraDataColumn287,
            ultraDataColumn288,
            ultraDataColumn289,
            ultraDataColumn290,
            ultraDataColumn291,
            ultraDataColumn292,
            ultraDataColumn293,
            ultraDataColumn294});
            // 
            // san_pham
            // 
            this.san_pham.DataSource = this.ultraDataSource5;
            this.san_pham.DisplayLayout.Appearance = appearance50;
            ultraGridColumn210.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn210.Header.Caption = "STT";
            ultraGridColumn210.Header.VisiblePosition = 0;
            ultraGridColumn210.PromptChar = ' ';
            ultraGridColumn210.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;
            ultraGridColumn210.Width = 38;
            ultraGridColumn211.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn211.Header.Caption = "Mã";
            ultraGridColumn211.Header.VisiblePosition = 1;
            ultraGridColumn211.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;
            ultraGridColumn211.Width = 56;
            ultraGridColumn212.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn212.Header.Caption = "Tên SP";
            ultraGridColumn212.Header.VisiblePosition = 2;
            ultraGridColumn212.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;
            ultraGridColumn212.Width = 94;
            ultraGridColumn213.Header.Caption = "Số Lượng";
            ultraGridColumn213.Header.VisiblePosition = 3;
            ultraGridColumn213.Width = 72;
            ultraGridColumn214.Header.Caption = "Khối lượng";
            ultraGridColumn214.Header.VisiblePosition = 4;
            ultraGridColumn214.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;
            ultraGridColumn214.Width = 101;
            ultraGridBand5.Columns.AddRange(new object[] {
            ultraGridColumn210,
            ultraGridColumn211,
            ultraGridColumn212,
            ultraGridColumn213,
            ultraGridColumn214});
            ultraGridBand5.GroupHeadersVisible = false;
            this.san_pham.DisplayLayout.BandsSerializer.Add(ultraGridBand5);
            this.san_pham.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.san_pham.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.san_pham.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            this.san_pham.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.san_pham.DisplayLayout.MaxColScrollRegions = 1;
            this.san_pham.DisplayLayout.MaxRowScrollRegions = 1;
            this.san_pham.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.san_pham.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.san_pham.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.san_pham.DisplayLayout.Override.CellAppearance = appearance60;
            this.san_pham.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.san_pham.DisplayLayout.Override.CellPadding = 0;
            this.san_pham.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.san_pham.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.san_pham.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            this.san_pham.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.san_pham.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.san_pham.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            this.san_pham.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.san_pham.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.san_pham.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextCell;
            this.san_pham.Font = new System.Drawing.Font("Times New Roman", 11F);
            this.san_pham.Location = new System.Drawing.Point(954, 29);
            this.san_pham.Name = "san_pham";
            this.san_pham.Size = new System.Drawing.Size(382, 208);
            this.san_pham.TabIndex = 16;
            this.san_pham.KeyDown += new System.Windows.Forms.KeyEventHandler(this.san_pham_KeyDown);
            // 
            // ultraDataSource5
            // 
            this.ultraDataSource5.Band.Columns.AddRange(new object[] {
            ultraDataColumn295,
            ultraDataColumn296,
            ultraDataColumn297,
            ultraDataColumn298,
            ultraDataColumn299});
            // 
            // ma_dtac
            // 
            this.ma_dtac.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.ma_dtac.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
            appearance65.BackColor = System.Drawing.SystemColors.Window;
            appearance65.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ma_dtac.DisplayLayout.Appearance = appearance65;
            this.ma_dtac.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ma_dtac.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
            appearance66.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance66.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance66.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance66.BorderColor = System.Drawing.SystemColors.Window;
            this.ma_dtac.DisplayLayout.GroupByBox.Appearance = appearance66;
            Infragistics.Win.Appearance appearance67 = new Infragistics.Win.Appearance();
            appearance67.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ma_dtac.DisplayLayout.GroupByBox.BandLabelAppearance = appearance67;
            this.ma_dtac.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            Infragistics.Win.Appearance appearance68 = new Infragistics.Win.Appearance();
            appearance68.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance68.BackColor2 = System.Drawing.SystemColors.Control;
            appearance68.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance68.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ma_dtac.DisplayLayout.GroupByBox.PromptAppearance = appearance68;
            this.ma_dtac.DisplayLayout.MaxColScrollRegions = 1;
            this.ma_dtac.DisplayLayout.MaxRowScrollRegions = 1;
            Infragistics.Win.Appearance appearance69 = new Infragistics.Win.Appearance();
            appearance69.BackColor = System.Drawing.SystemColors.Window;
            appearance69.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ma_dtac.DisplayLayout.Override.ActiveCellAppearance = appearance69;
            Infragistics.Win.Appearance appearance70 = new Infragistics.Win.Appearance();
            appearance70.BackColor = System.Drawing.SystemColors.Highlight;
            appearance70.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ma_dtac.DisplayLayout.Override.ActiveRowAppearance = appearance70;
            this.ma_dtac.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ma_dtac.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            Infragistics.Win.Appearance appearance71 = new Infragistics.Win.Appearance();
            appearance71.BackColor = System.Drawing.SystemColors.Window;
            this.ma_dtac.DisplayLayout.Override.CardAreaAppearance = appearance71;
            Infragistics.Win.Appearance appearance72 = new Infragistics.Win.Appearance();
            appearance72.BorderColor = System.Drawing.Color.Silver;
            appearance72.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ma_dtac.DisplayLayout.Override.CellAppearance = appearance72;
            this.ma_dtac.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ma_dtac.DisplayLayout.Override.CellPadding = 0;
            Infragistics.Win.Appearance appearance73 = new Infragistics.Win.Appearance();
            appearance73.BackColor = System.Drawing.SystemColors.Control;
            appearance73.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance73.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance73.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance73.BorderColor = System.Drawing.SystemColors.Window;
            this.ma_dtac.DisplayLayout.Override.GroupByRowAppearance = appearance73;
            Infragistics.Win.Appearance appearance74 = new Infragistics.Win.Appearance();
            appearance74.TextHAlignAsString = "Left";
            this.ma_dtac.DisplayLayout.Override.HeaderAppearance = appearance74;
            this.ma_dtac.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ma_dtac.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            Infragistics.Win.Appearance appearance75 = new Infragistics.Win.Appearance();
            appearance75.BackColor = System.Drawing.SystemColors.Window;
            appearance75.BorderColor = System.Drawing.Color.Silver;
            this.ma_dtac.DisplayLayout.Override.RowAppearance = appearance75;
            this.ma_dtac.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            Infragistics.Win.Appearance appearance76 = new Infragistics.Win.Appearance();
            appearance76.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ma_dtac.DisplayLayout.Override.TemplateAddRowAppearance = appearance76;
            this.ma_dtac.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ma_dtac.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ma_dtac.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ma_dtac.kieu = null;
            this.ma_dtac.Location = new System.Drawing.Point(207, 152);
            this.ma_dtac.Name = "ma_dtac";
            this.ma_dtac.Size = new System.Drawing.Size(94, 22);
            this.ma_dtac.TabIndex = 13;
            this.ma_dtac.ten = "";
            this.ma_dtac.Leave += new System.EventHandler(this.ma_dtac_Leave);
            // 
            // ddl_noiphat
            // 
            this.ddl_noiphat.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.ddl_noiphat.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            Infragistics.Win.Appearance appearance77 = new Infragistics.Win.Appearance();
            appearance77.BackColor = System.Drawing.SystemColors.Window;
            appearance77.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ddl_noiphat.DisplayLayout.Appearance = appearance77;
            this.ddl_noiphat.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ddl_noiphat.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            Infragistics.Win.Appearance appearance78 = new Infragistics.Win.Appearance();
            appearance78.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance78.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance78.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance78.BorderColor = System.Drawing.SystemColors.Window;
            this.ddl_noiphat.DisplayLayout.GroupByBox.Appearance = appearance78;
            Infragistics.Win.Appearance appearance79 = new Infragistics.Win.Appearance();
            appearance79.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ddl_noiphat.DisplayLayout.GroupByBox.BandLabelAppearance = appearance79;
        }
    }
}
