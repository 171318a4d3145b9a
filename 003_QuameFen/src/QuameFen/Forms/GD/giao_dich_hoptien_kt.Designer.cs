namespace QuameFen.Forms.GD
{
    partial class giao_dich_hoptien_kt
    {
        private void InitializeComponentPart3()
        {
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
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(giao_dich_hoptien_kt));
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dr_den.DisplayLayout.Override.ActiveCellAppearance = appearance1;
            appearance2.BackColor = System.Drawing.SystemColors.Highlight;
            appearance2.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dr_den.DisplayLayout.Override.ActiveRowAppearance = appearance2;
            this.dr_den.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.dr_den.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance3.BackColor = System.Drawing.SystemColors.Window;
            this.dr_den.DisplayLayout.Override.CardAreaAppearance = appearance3;
            appearance4.BorderColor = System.Drawing.Color.Silver;
            appearance4.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dr_den.DisplayLayout.Override.CellAppearance = appearance4;
            this.dr_den.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.dr_den.DisplayLayout.Override.CellPadding = 0;
            appearance5.BackColor = System.Drawing.SystemColors.Control;
            appearance5.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance5.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance5.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_den.DisplayLayout.Override.GroupByRowAppearance = appearance5;
            appearance6.TextHAlignAsString = "Left";
            this.dr_den.DisplayLayout.Override.HeaderAppearance = appearance6;
            this.dr_den.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.dr_den.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            appearance7.BorderColor = System.Drawing.Color.Silver;
            this.dr_den.DisplayLayout.Override.RowAppearance = appearance7;
            this.dr_den.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance8.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dr_den.DisplayLayout.Override.TemplateAddRowAppearance = appearance8;
            this.dr_den.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.dr_den.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.dr_den.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.dr_den.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.dr_den.kieu = null;
            this.dr_den.Location = new System.Drawing.Point(223, 75);
            this.dr_den.Name = "dr_den";
            this.dr_den.Size = new System.Drawing.Size(108, 22);
            this.dr_den.TabIndex = 185;
            this.dr_den.ten = "";
            this.dr_den.Visible = false;
            // 
            // btn_ktra_bill
            // 
            this.btn_ktra_bill.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.btn_ktra_bill.Location = new System.Drawing.Point(372, 74);
            this.btn_ktra_bill.Name = "btn_ktra_bill";
            this.btn_ktra_bill.Size = new System.Drawing.Size(75, 21);
            this.btn_ktra_bill.TabIndex = 186;
            this.btn_ktra_bill.Text = "&Check";
            this.btn_ktra_bill.UseVisualStyleBackColor = true;
            this.btn_ktra_bill.Visible = false;
            this.btn_ktra_bill.Click += new System.EventHandler(this.btn_ktra_bill_Click);
            // 
            // so_hieu
            // 
            this.so_hieu.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.so_hieu.Location = new System.Drawing.Point(1241, 82);
            this.so_hieu.Name = "so_hieu";
            this.so_hieu.Size = new System.Drawing.Size(87, 21);
            this.so_hieu.TabIndex = 187;
            this.so_hieu.TextChanged += new System.EventHandler(this.so_hieu_TextChanged);
            this.so_hieu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.so_hieu_KeyDown);
            this.so_hieu.Leave += new System.EventHandler(this.so_hieu_Leave);
            // 
            // kluong_qd
            // 
            appearance9.FontData.UnderlineAsString = "True";
            this.kluong_qd.Appearance = appearance9;
            this.kluong_qd.Checked = true;
            this.kluong_qd.CheckState = System.Windows.Forms.CheckState.Checked;
            this.kluong_qd.Location = new System.Drawing.Point(943, 89);
            this.kluong_qd.Name = "kluong_qd";
            this.kluong_qd.Size = new System.Drawing.Size(35, 19);
            this.kluong_qd.TabIndex = 188;
            this.kluong_qd.Text = "16";
            this.kluong_qd.CheckedChanged += new System.EventHandler(this.kluong_qd_CheckedChanged);
            // 
            // ng_nhan
            // 
            appearance10.FontData.UnderlineAsString = "True";
            this.ng_nhan.Appearance = appearance10;
            this.ng_nhan.Checked = true;
            this.ng_nhan.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ng_nhan.Location = new System.Drawing.Point(983, 89);
            this.ng_nhan.Name = "ng_nhan";
            this.ng_nhan.Size = new System.Drawing.Size(35, 19);
            this.ng_nhan.TabIndex = 189;
            this.ng_nhan.Text = "17";
            this.ng_nhan.CheckedChanged += new System.EventHandler(this.ng_nhan_CheckedChanged);
            // 
            // ng_phat
            // 
            appearance11.FontData.UnderlineAsString = "True";
            this.ng_phat.Appearance = appearance11;
            this.ng_phat.Checked = true;
            this.ng_phat.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ng_phat.Location = new System.Drawing.Point(1030, 89);
            this.ng_phat.Name = "ng_phat";
            this.ng_phat.Size = new System.Drawing.Size(35, 19);
            this.ng_phat.TabIndex = 190;
            this.ng_phat.Text = "18";
            this.ng_phat.CheckedChanged += new System.EventHandler(this.ng_phat_CheckedChanged);
            // 
            // tinh_gui
            // 
            appearance12.ForeColor = System.Drawing.Color.MediumBlue;
            appearance12.TextHAlignAsString = "Center";
            this.tinh_gui.Appearance = appearance12;
            this.tinh_gui.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tinh_gui.f_sht_tkhao = "";
            this.tinh_gui.f_tkhao = "";
            this.tinh_gui.gchu = "";
            this.tinh_gui.kt_loc = "/:";
            this.tinh_gui.ktra = "";
            this.tinh_gui.lke = "";
            this.tinh_gui.Location = new System.Drawing.Point(1276, 39);
            this.tinh_gui.Name = "tinh_gui";
            this.tinh_gui.Size = new System.Drawing.Size(44, 21);
            this.tinh_gui.TabIndex = 10;
            this.tinh_gui.ten = "";
            this.tinh_gui.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tinh_gui_KeyDown);
            // 
            // lbl20
            // 
            this.lbl20.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lbl20.Location = new System.Drawing.Point(1233, 43);
            this.lbl20.Name = "lbl20";
            this.lbl20.Size = new System.Drawing.Size(48, 21);
            this.lbl20.TabIndex = 192;
            this.lbl20.Text = "Gửi từ";
            this.lbl20.Visible = false;
            // 
            // knoi
            // 
            this.knoi.DisplayMember = "ten";
            this.knoi.FormattingEnabled = true;
            this.knoi.Location = new System.Drawing.Point(893, 14);
            this.knoi.Name = "knoi";
            this.knoi.Size = new System.Drawing.Size(111, 21);
            this.knoi.TabIndex = 4;
            this.knoi.ValueMember = "ma";
            this.knoi.Visible = false;
            // 
            // lbl_knoi
            // 
            this.lbl_knoi.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_knoi.Location = new System.Drawing.Point(841, 14);
            this.lbl_knoi.Name = "lbl_knoi";
            this.lbl_knoi.Size = new System.Drawing.Size(59, 21);
            this.lbl_knoi.TabIndex = 194;
            this.lbl_knoi.Text = "Kết nối";
            this.lbl_knoi.Visible = false;
            // 
            // btn_mau
            // 
            this.btn_mau.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.btn_mau.Location = new System.Drawing.Point(490, 49);
            this.btn_mau.Name = "btn_mau";
            this.btn_mau.Size = new System.Drawing.Size(74, 21);
            this.btn_mau.TabIndex = 195;
            this.btn_mau.Text = "File Mẫ&u";
            this.btn_mau.UseVisualStyleBackColor = true;
            this.btn_mau.Click += new System.EventHandler(this.btn_mau_Click);
            // 
            // chk_dtac
            // 
            this.chk_dtac.AutoSize = true;
            this.chk_dtac.Checked = true;
            this.chk_dtac.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_dtac.Location = new System.Drawing.Point(1236, 60);
            this.chk_dtac.Name = "chk_dtac";
            this.chk_dtac.Size = new System.Drawing.Size(80, 17);
            this.chk_dtac.TabIndex = 196;
            this.chk_dtac.Text = "Tuyến phát";
            this.chk_dtac.UseVisualStyleBackColor = true;
            this.chk_dtac.CheckedChanged += new System.EventHandler(this.chk_dtac_CheckedChanged);
            // 
            // ultraLabel8
            // 
            this.ultraLabel8.Font = new System.Drawing.Font("Times New Roman", 11F);
            this.ultraLabel8.Location = new System.Drawing.Point(164, 17);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(63, 21);
            this.ultraLabel8.TabIndex = 197;
            this.ultraLabel8.Text = "Giờ";
            // 
            // gio_nh
            // 
            this.gio_nh.f_sht_tkhao = "";
            this.gio_nh.f_tkhao = "";
            this.gio_nh.ktc = "C";
            this.gio_nh.Location = new System.Drawing.Point(196, 17);
            this.gio_nh.Name = "gio_nh";
            this.gio_nh.Size = new System.Drawing.Size(50, 21);
            this.gio_nh.TabIndex = 2;
            // 
            // ten_ctu
            // 
            this.ten_ctu.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.ten_ctu.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance13.BackColor = System.Drawing.SystemColors.Window;
            appearance13.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ten_ctu.DisplayLayout.Appearance = appearance13;
            this.ten_ctu.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ten_ctu.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance14.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance14.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance14.BorderColor = System.Drawing.SystemColors.Window;
            this.ten_ctu.DisplayLayout.GroupByBox.Appearance = appearance14;
            appearance15.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ten_ctu.DisplayLayout.GroupByBox.BandLabelAppearance = appearance15;
            this.ten_ctu.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance16.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance16.BackColor2 = System.Drawing.SystemColors.Control;
            appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance16.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ten_ctu.DisplayLayout.GroupByBox.PromptAppearance = appearance16;
            this.ten_ctu.DisplayLayout.MaxColScrollRegions = 1;
            this.ten_ctu.DisplayLayout.MaxRowScrollRegions = 1;
            appearance17.BackColor = System.Drawing.SystemColors.Window;
            appearance17.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ten_ctu.DisplayLayout.Override.ActiveCellAppearance = appearance17;
            appearance18.BackColor = System.Drawing.SystemColors.Highlight;
            appearance18.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ten_ctu.DisplayLayout.Override.ActiveRowAppearance = appearance18;
            this.ten_ctu.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ten_ctu.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance19.BackColor = System.Drawing.SystemColors.Window;
            this.ten_ctu.DisplayLayout.Override.CardAreaAppearance = appearance19;
            appearance20.BorderColor = System.Drawing.Color.Silver;
            appearance20.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ten_ctu.DisplayLayout.Override.CellAppearance = appearance20;
            this.ten_ctu.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ten_ctu.DisplayLayout.Override.CellPadding = 0;
            appearance21.BackColor = System.Drawing.SystemColors.Control;
            appearance21.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance21.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance21.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance21.BorderColor = System.Drawing.SystemColors.Window;
            this.ten_ctu.DisplayLayout.Override.GroupByRowAppearance = appearance21;
            appearance22.TextHAlignAsString = "Left";
            this.ten_ctu.DisplayLayout.Override.HeaderAppearance = appearance22;
            this.ten_ctu.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ten_ctu.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance23.BackColor = System.Drawing.SystemColors.Window;
            appearance23.BorderColor = System.Drawing.Color.Silver;
            this.ten_ctu.DisplayLayout.Override.RowAppearance = appearance23;
            this.ten_ctu.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance25.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ten_ctu.DisplayLayout.Override.TemplateAddRowAppearance = appearance25;
            this.ten_ctu.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ten_ctu.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ten_ctu.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ten_ctu.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.ten_ctu.kieu = null;
            this.ten_ctu.Location = new System.Drawing.Point(686, 11);
            this.ten_ctu.Name = "ten_ctu";
            this.ten_ctu.Size = new System.Drawing.Size(111, 22);
            this.ten_ctu.TabIndex = 9;
            this.ten_ctu.ten = "";
            this.ten_ctu.Visible = false;
            this.ten_ctu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ten_ctu_KeyDown);
            this.ten_ctu.Leave += new System.EventHandler(this.ten_ctu_Leave);
            // 
            // dr_dchi
            // 
            appearance26.BackColor = System.Drawing.SystemColors.Window;
            appearance26.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.dr_dchi.DisplayLayout.Appearance = appearance26;
            this.dr_dchi.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.dr_dchi.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dr_dchi.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance27.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance27.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance27.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance27.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_dchi.DisplayLayout.GroupByBox.Appearance = appearance27;
            appearance28.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_dchi.DisplayLayout.GroupByBox.BandLabelAppearance = appearance28;
            this.dr_dchi.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance29.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance29.BackColor2 = System.Drawing.SystemColors.Control;
            appearance29.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance29.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_dchi.DisplayLayout.GroupByBox.PromptAppearance = appearance29;
            this.dr_dchi.DisplayLayout.LoadStyle = Infragistics.Win.UltraWinGrid.LoadStyle.LoadOnDemand;
            this.dr_dchi.DisplayLayout.MaxColScrollRegions = 1;
            this.dr_dchi.DisplayLayout.MaxRowScrollRegions = 1;
            appearance30.BackColor = System.Drawing.SystemColors.Window;
            appearance30.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dr_dchi.DisplayLayout.Override.ActiveCellAppearance = appearance30;
            appearance31.BackColor = System.Drawing.SystemColors.Highlight;
            appearance31.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dr_dchi.DisplayLayout.Override.ActiveRowAppearance = appearance31;
            this.dr_dchi.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.dr_dchi.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance32.BackColor = System.Drawing.SystemColors.Window;
            this.dr_dchi.DisplayLayout.Override.CardAreaAppearance = appearance32;
            appearance33.BorderColor = System.Drawing.Color.Silver;
            appearance33.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dr_dchi.DisplayLayout.Override.CellAppearance = appearance33;
            this.dr_dchi.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.dr_dchi.DisplayLayout.Override.CellPadding = 0;
            appearance34.BackColor = System.Drawing.SystemColors.Control;
            appearance34.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance34.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance34.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance34.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_dchi.DisplayLayout.Override.GroupByRowAppearance = appearance34;
            appearance35.TextHAlignAsString = "Left";
            this.dr_dchi.DisplayLayout.Override.HeaderAppearance = appearance35;
            this.dr_dchi.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.dr_dchi.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance36.BackColor = System.Drawing.SystemColors.Window;
            appearance36.BorderColor = System.Drawing.Color.Silver;
            this.dr_dchi.DisplayLayout.Override.RowAppearance = appearance36;
            this.dr_dchi.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance37.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dr_dchi.DisplayLayout.Override.TemplateAddRowAppearance = appearance37;
            this.dr_dchi.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.dr_dchi.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.dr_dchi.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.dr_dchi.DisplayMember = "dchi";
            this.dr_dchi.DropDownSearchMethod = Infragistics.Win.UltraWinGrid.DropDownSearchMethod.Linear;
            this.dr_dchi.DropDownWidth = 300;
            this.dr_dchi.Location = new System.Drawing.Point(800, 71);
            this.dr_dchi.Name = "dr_dchi";
            this.dr_dchi.Size = new System.Drawing.Size(16, 32);
            this.dr_dchi.TabIndex = 199;
            this.dr_dchi.ValueMember = "dchi";
            this.dr_dchi.Visible = false;
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.button1.Location = new System.Drawing.Point(568, 50);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(103, 21);
            this.button1.TabIndex = 201;
            this.button1.Text = "Nhập bill Đ.tác";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // thong_tin_chung
            // 
            this.thong_tin_chung.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.thong_tin_chung.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tong_cuoc,
            this.tong_cuoc_dv,
            this.tong_ppnl,
            this.tong_vat,
            this.tong_dthu});
            this.thong_tin_chung.Location = new System.Drawing.Point(0, 568);
            this.thong_tin_chung.Name = "thong_tin_chung";
            this.thong_tin_chung.Size = new System.Drawing.Size(1344, 22);
            this.thong_tin_chung.TabIndex = 203;
            // 
            // tong_cuoc
            // 
            this.tong_cuoc.Name = "tong_cuoc";
            this.tong_cuoc.Size = new System.Drawing.Size(0, 17);
            this.tong_cuoc.Click += new System.EventHandler(this.tong_cuoc_Click);
            // 
            // tong_cuoc_dv
            // 
            this.tong_cuoc_dv.Name = "tong_cuoc_dv";
            this.tong_cuoc_dv.Size = new System.Drawing.Size(0, 17);
            // 
            // tong_ppnl
            // 
            this.tong_ppnl.Name = "tong_ppnl";
            this.tong_ppnl.Size = new System.Drawing.Size(0, 17);
            // 
            // tong_vat
            // 
            this.tong_vat.Name = "tong_vat";
            this.tong_vat.Size = new System.Drawing.Size(0, 17);
            // 
            // tong_dthu
            // 
            this.tong_dthu.Name = "tong_dthu";
            this.tong_dthu.Size = new System.Drawing.Size(95, 17);
            this.tong_dthu.Text = "Tổng Doanh Thu";
            // 
            // btn_ngay_bke
            // 
            this.btn_ngay_bke.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.btn_ngay_bke.Location = new System.Drawing.Point(673, 50);
            this.btn_ngay_bke.Name = "btn_ngay_bke";
            this.btn_ngay_bke.Size = new System.Drawing.Size(71, 21);
            this.btn_ngay_bke.TabIndex = 204;
            this.btn_ngay_bke.Text = "Sửa C.Từ";
            this.btn_ngay_bke.UseVisualStyleBackColor = true;
            this.btn_ngay_bke.Click += new System.EventHandler(this.btn_ngay_bke_Click);
            // 
            // cod
            // 
            appearance38.FontData.UnderlineAsString = "True";
            this.cod.Appearance = appearance38;
            this.cod.Enabled = false;
            this.cod.Location = new System.Drawing.Point(581, 89);
            this.cod.Name = "cod";
            this.cod.Size = new System.Drawing.Size(35, 19);
            this.cod.TabIndex = 205;
            this.cod.Text = "10";
            this.cod.CheckedChanged += new System.EventHandler(this.cod_CheckedChanged);
            // 
            // btn_excel
            // 
            this.btn_excel.Font = new System.Drawing.Font("Times New Roman", 8.25F);
            this.btn_excel.Location = new System.Drawing.Point(918, 49);
            this.btn_excel.Name = "btn_excel";
            this.btn_excel.Size = new System.Drawing.Size(72, 21);
            this.btn_excel.TabIndex = 206;
            this.btn_excel.Text = "Xuất Excel";
            this.btn_excel.UseVisualStyleBackColor = true;
            this.btn_excel.Click += new System.EventHandler(this.btn_excel_Click);
            // 
            // btn_xoa_bill
            // 
            this.btn_xoa_bill.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.btn_xoa_bill.Location = new System.Drawing.Point(430, 49);
            this.btn_xoa_bill.Name = "btn_xoa_bill";
            this.btn_xoa_bill.Size = new System.Drawing.Size(58, 21);
            this.btn_xoa_bill.TabIndex = 207;
            this.btn_xoa_bill.Text = "Xóa bill";
            this.btn_xoa_bill.UseVisualStyleBackColor = true;
            this.btn_xoa_bill.Click += new System.EventHandler(this.btn_xoa_bill_Click);
            // 
            // so_in
            // 
            this.so_in.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.so_in.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.so_in.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            valueListItem1.DataValue = "1";
            valueListItem1.DisplayText = "1 liên";
            valueListItem2.DataValue = "2";
            valueListItem2.DisplayText = "2 liên";
            valueListItem3.DataValue = "3";
            valueListItem3.DisplayText = "3 liên";
            valueListItem4.DataValue = "4";
            valueListItem4.DisplayText = "4 liên";
            this.so_in.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4});
            this.so_in.kieu = null;
            this.so_in.Location = new System.Drawing.Point(174, 50);
            this.so_in.Name = "so_in";
            this.so_in.Size = new System.Drawing.Size(44, 25);
            this.so_in.TabIndex = 208;
            this.so_in.ten = "";
            // 
            // printDialog1
            // 
            this.printDialog1.UseEXDialog = true;
            // 
            // btnchon
            // 
            appearance44.Image = ((object)(resources.GetObject("appearance24.Image")));
            appearance44.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance44.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.btnchon.Appearance = appearance44;
            this.btnchon.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPCommandButton;
            this.btnchon.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            appearance45.Image = ((object)(resources.GetObject("appearance25.Image")));
            this.btnchon.HotTrackAppearance = appearance45;
            this.btnchon.ImageSize = new System.Drawing.Size(14, 12);
            this.btnchon.ImageTransparentColor = System.Drawing.Color.White;
            this.btnchon.Location = new System.Drawing.Point(1192, 9);
            this.btnchon.Margin = new System.Windows.Forms.Padding(0);
            this.btnchon.Name = "btnchon";
            this.btnchon.ShowOutline = false;
            this.btnchon.Size = new System.Drawing.Size(27, 25);
            this.btnchon.TabIndex = 209;
            this.btnchon.Visible = false;
            this.btnchon.Click += new System.EventHandler(this.btnchon_Click);
            // 
            // button3
            // 
            this.button3.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.button3.Location = new System.Drawing.Point(998, 48);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(89, 21);
            this.button3.TabIndex = 210;
            this.button3.Text = "Phân tích";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // mau_in
            // 
            this.mau_in.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.mau_in.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.mau_in.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            valueListItem5.DataValue = "0";
            valueListItem5.DisplayText = "Ánh sáng";
            valueListItem6.DataValue = "1";
            valueListItem6.DisplayText = "TDT";
            valueListItem7.DataValue = "2";
            this.mau_in.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem5,
            valueListItem6,
            valueListItem7});
            this.mau_in.kieu = null;
            this.mau_in.Location = new System.Drawing.Point(170, 23);
            this.mau_in.Name = "mau_in";
            this.mau_in.Size = new System.Drawing.Size(75, 25);
            this.mau_in.TabIndex = 211;
            this.mau_in.ten = "";
            this.mau_in.Visible = false;
            this.mau_in.ValueChanged += new System.EventHandler(this.mau_in_ValueChanged);
            // 
            // button4
            // 
            this.button4.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.button4.Location = new System.Drawing.Point(748, 49);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(67, 21);
            this.button4.TabIndex = 212;
            this.button4.Text = "BSTT";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // lbl_den
            // 
            this.lbl_den.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lbl_den.Location = new System.Drawing.Point(394, 15);
            this.lbl_den.Name = "lbl_den";
            this.lbl_den.Size = new System.Drawing.Size(40, 21);
            this.lbl_den.TabIndex = 214;
            this.lbl_den.Text = "Đến";
            this.lbl_den.Visible = false;
            // 
            // btn_bstt
            // 
            this.btn_bstt.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.btn_bstt.Location = new System.Drawing.Point(819, 50);
            this.btn_bstt.Name = "btn_bstt";
            this.btn_bstt.Size = new System.Drawing.Size(95, 21);
            this.btn_bstt.TabIndex = 215;
            this.btn_bstt.Text = "Lưu BSTT";
            this.btn_bstt.UseVisualStyleBackColor = true;
            this.btn_bstt.Click += new System.EventHandler(this.btn_bstt_Click);
            // 
            // chk_ngay
            // 
            appearance46.FontData.UnderlineAsString = "True";
            this.chk_ngay.Appearance = appearance46;
            this.chk_ngay.Location = new System.Drawing.Point(12, 25);
            this.chk_ngay.Name = "chk_ngay";
            this.chk_ngay.Size = new System.Drawing.Size(109, 19);
            this.chk_ngay.TabIndex = 216;
            this.chk_ngay.Text = "Lưu cùng ngày";
            this.chk_ngay.Visible = false;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(537, 284);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(263, 23);
            this.progressBar1.TabIndex = 218;
            this.progressBar1.Visible = false;
            // 
            // gr_lke
            // 
            this.gr_lke.DataSource = this.ultraDataSource1;
            appearance47.BackColor = System.Drawing.SystemColors.Window;
            appearance47.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gr_lke.DisplayLayout.Appearance = appearance47;
        }
    }
}
