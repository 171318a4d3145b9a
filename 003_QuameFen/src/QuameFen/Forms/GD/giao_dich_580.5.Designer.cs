namespace QuameFen.Forms.GD
{
    public partial class giao_dich_580 : Cthuvien.fnhap
    {
        private void InitializeComponentPart2()
        {
            Infragistics.Win.Appearance appearance901 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance902 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance903 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance904 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance905 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance906 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance907 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance908 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance909 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance910 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance911 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance912 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance913 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance914 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance915 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance916 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance917 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance918 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance919 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance920 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance921 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance922 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance923 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance924 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance925 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance926 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance927 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance928 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance929 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance930 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance931 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance932 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance933 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance934 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance935 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance936 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance937 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance938 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance939 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance940 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance941 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance942 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance943 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance944 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance945 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance946 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance947 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance948 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance949 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance950 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance951 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance952 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance953 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance954 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance955 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance956 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance957 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance958 = new Infragistics.Win.Appearance();
            // 
            // dr_phong
            // 
            appearance901.BackColor = System.Drawing.SystemColors.Window;
            appearance901.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.dr_phong.DisplayLayout.Appearance = appearance901;
            this.dr_phong.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dr_phong.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance905.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance905.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance905.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance905.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_phong.DisplayLayout.GroupByBox.Appearance = appearance905;
            appearance906.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_phong.DisplayLayout.GroupByBox.BandLabelAppearance = appearance906;
            this.dr_phong.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance907.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance907.BackColor2 = System.Drawing.SystemColors.Control;
            appearance907.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance907.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_phong.DisplayLayout.GroupByBox.PromptAppearance = appearance907;
            this.dr_phong.DisplayLayout.MaxColScrollRegions = 1;
            this.dr_phong.DisplayLayout.MaxRowScrollRegions = 1;
            appearance908.BackColor = System.Drawing.SystemColors.Window;
            appearance908.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dr_phong.DisplayLayout.Override.ActiveCellAppearance = appearance908;
            appearance909.BackColor = System.Drawing.SystemColors.Highlight;
            appearance909.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dr_phong.DisplayLayout.Override.ActiveRowAppearance = appearance909;
            this.dr_phong.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.dr_phong.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance910.BackColor = System.Drawing.SystemColors.Window;
            this.dr_phong.DisplayLayout.Override.CardAreaAppearance = appearance910;
            appearance911.BorderColor = System.Drawing.Color.Silver;
            appearance911.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dr_phong.DisplayLayout.Override.CellAppearance = appearance911;
            this.dr_phong.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.dr_phong.DisplayLayout.Override.CellPadding = 0;
            appearance912.BackColor = System.Drawing.SystemColors.Control;
            appearance912.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance912.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance912.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance912.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_phong.DisplayLayout.Override.GroupByRowAppearance = appearance912;
            appearance902.TextHAlignAsString = "Left";
            this.dr_phong.DisplayLayout.Override.HeaderAppearance = appearance902;
            this.dr_phong.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.dr_phong.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance903.BackColor = System.Drawing.SystemColors.Window;
            appearance903.BorderColor = System.Drawing.Color.Silver;
            this.dr_phong.DisplayLayout.Override.RowAppearance = appearance903;
            this.dr_phong.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance904.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dr_phong.DisplayLayout.Override.TemplateAddRowAppearance = appearance904;
            this.dr_phong.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.dr_phong.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.dr_phong.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.dr_phong.DisplayMember = "ma_phong";
            this.dr_phong.Location = new System.Drawing.Point(1127, 651);
            this.dr_phong.Margin = new System.Windows.Forms.Padding(4);
            this.dr_phong.Name = "dr_phong";
            this.dr_phong.Size = new System.Drawing.Size(16, 39);
            this.dr_phong.TabIndex = 152;
            this.dr_phong.ValueMember = "ma_phong";
            this.dr_phong.Visible = false;
            // 
            // chk_nt
            // 
            appearance913.FontData.UnderlineAsString = "True";
            chk_nt.Appearance = appearance913;
            chk_nt.Checked = true;
            chk_nt.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_nt.Location = new System.Drawing.Point(996, 651);
            this.chk_nt.Margin = new System.Windows.Forms.Padding(4);
            this.chk_nt.Name = "chk_nt";
            this.chk_nt.Size = new System.Drawing.Size(76, 23);
            this.chk_nt.TabIndex = 14;
            this.chk_nt.Text = "VND";
            this.chk_nt.Visible = false;
            chk_nt.CheckedChanged += new System.EventHandler(chk_nt_CheckedChanged);
            // 
            // dr_tinh
            // 
            appearance914.BackColor = System.Drawing.SystemColors.Window;
            appearance914.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.dr_tinh.DisplayLayout.Appearance = appearance914;
            this.dr_tinh.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dr_tinh.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance915.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance915.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance915.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance915.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_tinh.DisplayLayout.GroupByBox.Appearance = appearance915;
            appearance916.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_tinh.DisplayLayout.GroupByBox.BandLabelAppearance = appearance916;
            this.dr_tinh.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance917.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance917.BackColor2 = System.Drawing.SystemColors.Control;
            appearance917.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance917.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_tinh.DisplayLayout.GroupByBox.PromptAppearance = appearance917;
            this.dr_tinh.DisplayLayout.MaxColScrollRegions = 1;
            this.dr_tinh.DisplayLayout.MaxRowScrollRegions = 1;
            appearance918.BackColor = System.Drawing.SystemColors.Window;
            appearance918.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dr_tinh.DisplayLayout.Override.ActiveCellAppearance = appearance918;
            appearance919.BackColor = System.Drawing.SystemColors.Highlight;
            appearance919.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dr_tinh.DisplayLayout.Override.ActiveRowAppearance = appearance919;
            this.dr_tinh.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.dr_tinh.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance920.BackColor = System.Drawing.SystemColors.Window;
            this.dr_tinh.DisplayLayout.Override.CardAreaAppearance = appearance920;
            appearance921.BorderColor = System.Drawing.Color.Silver;
            appearance921.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dr_tinh.DisplayLayout.Override.CellAppearance = appearance921;
            this.dr_tinh.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.dr_tinh.DisplayLayout.Override.CellPadding = 0;
            appearance922.BackColor = System.Drawing.SystemColors.Control;
            appearance922.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance922.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance922.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance922.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_tinh.DisplayLayout.Override.GroupByRowAppearance = appearance922;
            appearance923.TextHAlignAsString = "Left";
            this.dr_tinh.DisplayLayout.Override.HeaderAppearance = appearance923;
            this.dr_tinh.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.dr_tinh.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance924.BackColor = System.Drawing.SystemColors.Window;
            appearance924.BorderColor = System.Drawing.Color.Silver;
            this.dr_tinh.DisplayLayout.Override.RowAppearance = appearance924;
            this.dr_tinh.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance925.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dr_tinh.DisplayLayout.Override.TemplateAddRowAppearance = appearance925;
            this.dr_tinh.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.dr_tinh.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.dr_tinh.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.dr_tinh.DisplayMember = "ten_tinh";
            this.dr_tinh.Location = new System.Drawing.Point(1175, 641);
            this.dr_tinh.Margin = new System.Windows.Forms.Padding(4);
            this.dr_tinh.Name = "dr_tinh";
            this.dr_tinh.Size = new System.Drawing.Size(109, 39);
            this.dr_tinh.TabIndex = 154;
            this.dr_tinh.ValueMember = "ten_tinh";
            this.dr_tinh.Visible = false;
            // 
            // tui_so
            // 
            appearance926.TextHAlignAsString = "Right";
            this.tui_so.Appearance = appearance926;
            this.tui_so.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tui_so.gchu = "";
            this.tui_so.Location = new System.Drawing.Point(1335, 688);
            this.tui_so.Margin = new System.Windows.Forms.Padding(4);
            this.tui_so.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            this.tui_so.Name = "tui_so";
            this.tui_so.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Integer;
            this.tui_so.PromptChar = ' ';
            this.tui_so.Size = new System.Drawing.Size(48, 29);
            this.tui_so.so_nguyen = 13;
            this.tui_so.TabIndex = 5;
            this.tui_so.Visible = false;
            // 
            // cuoc_tong
            // 
            appearance927.TextHAlignAsString = "Right";
            this.cuoc_tong.Appearance = appearance927;
            this.cuoc_tong.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cuoc_tong.gchu = "";
            this.cuoc_tong.Location = new System.Drawing.Point(1329, 650);
            this.cuoc_tong.Margin = new System.Windows.Forms.Padding(4);
            this.cuoc_tong.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.cuoc_tong.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            this.cuoc_tong.Name = "cuoc_tong";
            this.cuoc_tong.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.cuoc_tong.PromptChar = ' ';
            this.cuoc_tong.Size = new System.Drawing.Size(137, 29);
            this.cuoc_tong.so_nguyen = 13;
            this.cuoc_tong.TabIndex = 159;
            this.cuoc_tong.Visible = false;
            // 
            // bs_tong
            // 
            appearance928.TextHAlignAsString = "Right";
            this.bs_tong.Appearance = appearance928;
            this.bs_tong.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bs_tong.gchu = "";
            this.bs_tong.Location = new System.Drawing.Point(1397, 631);
            this.bs_tong.Margin = new System.Windows.Forms.Padding(4);
            this.bs_tong.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.bs_tong.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            this.bs_tong.Name = "bs_tong";
            this.bs_tong.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.bs_tong.PromptChar = ' ';
            this.bs_tong.Size = new System.Drawing.Size(87, 29);
            this.bs_tong.so_nguyen = 13;
            this.bs_tong.TabIndex = 158;
            this.bs_tong.Visible = false;
            // 
            // cc_tong
            // 
            appearance929.TextHAlignAsString = "Right";
            this.cc_tong.Appearance = appearance929;
            this.cc_tong.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cc_tong.gchu = "";
            this.cc_tong.Location = new System.Drawing.Point(856, 656);
            this.cc_tong.Margin = new System.Windows.Forms.Padding(4);
            this.cc_tong.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.cc_tong.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            this.cc_tong.Name = "cc_tong";
            this.cc_tong.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.cc_tong.PromptChar = ' ';
            this.cc_tong.Size = new System.Drawing.Size(124, 29);
            cc_tong.so_nguyen = 13;
            this.cc_tong.TabIndex = 157;
            this.cc_tong.Visible = false;
            // 
            // kl_tong
            // 
            appearance930.TextHAlignAsString = "Right";
            this.kl_tong.Appearance = appearance930;
            this.kl_tong.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            kl_tong.gchu = "";
            this.kl_tong.Location = new System.Drawing.Point(1399, 631);
            this.kl_tong.Margin = new System.Windows.Forms.Padding(4);
            this.kl_tong.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.kl_tong.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            this.kl_tong.Name = "kl_tong";
            this.kl_tong.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.kl_tong.PromptChar = ' ';
            this.kl_tong.Size = new System.Drawing.Size(100, 29);
            this.kl_tong.so_nguyen = 13;
            this.kl_tong.TabIndex = 156;
            this.kl_tong.Visible = false;
            // 
            // ret_cod
            // 
            this.ret_cod.Location = new System.Drawing.Point(1391, 608);
            this.ret_cod.Margin = new System.Windows.Forms.Padding(4);
            this.ret_cod.Name = "ret_cod";
            this.ret_cod.Size = new System.Drawing.Size(132, 22);
            this.ret_cod.TabIndex = 160;
            this.ret_cod.Visible = false;
            this.ret_cod.TextChanged += new System.EventHandler(this.ret_cod_TextChanged);
            // 
            // lbl_nsd
            // 
            this.lbl_nsd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.75F);
            this.lbl_nsd.Location = new System.Drawing.Point(1633, 1);
            this.lbl_nsd.Margin = new System.Windows.Forms.Padding(4);
            this.lbl_nsd.Name = "lbl_nsd";
            this.lbl_nsd.Size = new System.Drawing.Size(171, 26);
            this.lbl_nsd.TabIndex = 161;
            // 
            // nguoi_nhan
            // 
            this.nguoi_nhan.DisplayMember = "ten";
            this.nguoi_nhan.FormattingEnabled = true;
            this.nguoi_nhan.Location = new System.Drawing.Point(1741, 582);
            this.nguoi_nhan.Margin = new System.Windows.Forms.Padding(4);
            this.nguoi_nhan.Name = "nguoi_nhan";
            this.nguoi_nhan.Size = new System.Drawing.Size(81, 24);
            this.nguoi_nhan.TabIndex = 0;
            this.nguoi_nhan.ValueMember = "ma";
            this.nguoi_nhan.Visible = false;
            // 
            // lbl_gnhan
            // 
            this.lbl_gnhan.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_gnhan.Location = new System.Drawing.Point(1663, 591);
            this.lbl_gnhan.Margin = new System.Windows.Forms.Padding(4);
            this.lbl_gnhan.Name = "lbl_gnhan";
            this.lbl_gnhan.Size = new System.Drawing.Size(103, 26);
            this.lbl_gnhan.TabIndex = 165;
            this.lbl_gnhan.Text = "Người nhận";
            this.lbl_gnhan.Visible = false;
            // 
            // bill_dtac
            // 
            appearance931.FontData.UnderlineAsString = "True";
            this.bill_dtac.Appearance = appearance931;
            this.bill_dtac.Enabled = false;
            this.bill_dtac.Location = new System.Drawing.Point(171, 110);
            this.bill_dtac.Margin = new System.Windows.Forms.Padding(4);
            this.bill_dtac.Name = "bill_dtac";
            this.bill_dtac.Size = new System.Drawing.Size(47, 23);
            this.bill_dtac.TabIndex = 13;
            this.bill_dtac.Text = "0";
            this.bill_dtac.CheckedChanged += new System.EventHandler(this.bill_dtac_CheckedChanged);
            // 
            // phong
            // 
            appearance932.FontData.UnderlineAsString = "True";
            this.phong.Appearance = appearance932;
            this.phong.Enabled = false;
            this.phong.Location = new System.Drawing.Point(385, 110);
            this.phong.Margin = new System.Windows.Forms.Padding(4);
            this.phong.Name = "phong";
            this.phong.Size = new System.Drawing.Size(47, 23);
            this.phong.TabIndex = 17;
            this.phong.Text = "3";
            this.phong.CheckedChanged += new System.EventHandler(this.phong_CheckedChanged);
            // 
            // lbl_tg
            // 
            this.lbl_tg.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lbl_tg.Location = new System.Drawing.Point(7, 549);
            this.lbl_tg.Margin = new System.Windows.Forms.Padding(4);
            this.lbl_tg.Name = "lbl_tg";
            this.lbl_tg.Size = new System.Drawing.Size(52, 26);
            this.lbl_tg.TabIndex = 168;
            this.lbl_tg.Text = "Tỷ giá";
            this.lbl_tg.Visible = false;
            // 
            // ty_gia
            // 
            this.ty_gia.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ty_gia.Location = new System.Drawing.Point(76, 545);
            this.ty_gia.Margin = new System.Windows.Forms.Padding(4);
            this.ty_gia.Name = "ty_gia";
            this.ty_gia.Size = new System.Drawing.Size(52, 26);
            this.ty_gia.TabIndex = 169;
            this.ty_gia.Visible = false;
            // 
            // chk_vat
            // 
            appearance933.FontData.UnderlineAsString = "True";
            this.chk_vat.Appearance = appearance933;
            this.chk_vat.Checked = true;
            this.chk_vat.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_vat.Location = new System.Drawing.Point(791, 18);
            this.chk_vat.Margin = new System.Windows.Forms.Padding(4);
            this.chk_vat.Name = "chk_vat";
            this.chk_vat.Size = new System.Drawing.Size(71, 23);
            this.chk_vat.TabIndex = 8;
            this.chk_vat.Text = "VAT";
            // 
            // lbl_nte
            // 
            this.lbl_nte.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lbl_nte.Location = new System.Drawing.Point(636, 22);
            this.lbl_nte.Margin = new System.Windows.Forms.Padding(4);
            this.lbl_nte.Name = "lbl_nte";
            this.lbl_nte.Size = new System.Drawing.Size(93, 26);
            this.lbl_nte.TabIndex = 172;
            this.lbl_nte.Text = "Nguyên tệ";
            // 
            // ma_nt
            // 
            appearance934.TextHAlignAsString = "Center";
            this.ma_nt.Appearance = appearance934;
            this.ma_nt.lke = "VND;USD";
            this.ma_nt.Location = new System.Drawing.Point(725, 18);
            this.ma_nt.Margin = new System.Windows.Forms.Padding(4);
            this.ma_nt.Name = "ma_nt";
            this.ma_nt.Size = new System.Drawing.Size(47, 24);
            this.ma_nt.TabIndex = 7;
            this.ma_nt.Tag = 0;
            this.ma_nt.ten = "";
            this.ma_nt.Text = "VND";
            // 
            // dthu
            // 
            appearance935.FontData.UnderlineAsString = "True";
            this.dthu.Appearance = appearance935;
            this.dthu.Enabled = false;
            this.dthu.Location = new System.Drawing.Point(1359, 110);
            this.dthu.Margin = new System.Windows.Forms.Padding(4);
            this.dthu.Name = "dthu";
            this.dthu.Size = new System.Drawing.Size(47, 23);
            this.dthu.TabIndex = 173;
            this.dthu.Text = "13";
            this.dthu.CheckedChanged += new System.EventHandler(this.dthu_CheckedChanged);
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel3.Location = new System.Drawing.Point(1609, 105);
            this.ultraLabel3.Margin = new System.Windows.Forms.Padding(4);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(43, 26);
            this.ultraLabel3.TabIndex = 175;
            this.ultraLabel3.Text = "Bill";
            // 
            // tu_dvi
            // 
            appearance936.FontData.UnderlineAsString = "True";
            this.tu_dvi.Appearance = appearance936;
            this.tu_dvi.Checked = true;
            this.tu_dvi.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tu_dvi.Location = new System.Drawing.Point(1676, 622);
            this.tu_dvi.Margin = new System.Windows.Forms.Padding(4);
            this.tu_dvi.Name = "tu_dvi";
            this.tu_dvi.Size = new System.Drawing.Size(112, 23);
            this.tu_dvi.TabIndex = 176;
            this.tu_dvi.Text = "Gửi từ ĐVI";
            this.tu_dvi.Visible = false;
            // 
            // pt_tt
            // 
            appearance937.FontData.UnderlineAsString = "True";
            this.pt_tt.Appearance = appearance937;
            this.pt_tt.Checked = true;
            this.pt_tt.CheckState = System.Windows.Forms.CheckState.Checked;
            this.pt_tt.Location = new System.Drawing.Point(1512, 110);
            this.pt_tt.Margin = new System.Windows.Forms.Padding(4);
            this.pt_tt.Name = "pt_tt";
            this.pt_tt.Size = new System.Drawing.Size(47, 23);
            this.pt_tt.TabIndex = 177;
            this.pt_tt.Text = "15";
            // 
            // dr_ttoan
            // 
            appearance938.BackColor = System.Drawing.SystemColors.Window;
            appearance938.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.dr_ttoan.DisplayLayout.Appearance = appearance938;
            this.dr_ttoan.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dr_ttoan.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance939.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance939.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance939.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance939.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_ttoan.DisplayLayout.GroupByBox.Appearance = appearance939;
            appearance940.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_ttoan.DisplayLayout.GroupByBox.BandLabelAppearance = appearance940;
            this.dr_ttoan.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance941.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance941.BackColor2 = System.Drawing.SystemColors.Control;
            appearance941.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance941.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_ttoan.DisplayLayout.GroupByBox.PromptAppearance = appearance941;
            this.dr_ttoan.DisplayLayout.MaxColScrollRegions = 1;
            this.dr_ttoan.DisplayLayout.MaxRowScrollRegions = 1;
            appearance942.BackColor = System.Drawing.SystemColors.Window;
            appearance942.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dr_ttoan.DisplayLayout.Override.ActiveCellAppearance = appearance942;
            appearance943.BackColor = System.Drawing.SystemColors.Highlight;
            appearance943.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dr_ttoan.DisplayLayout.Override.ActiveRowAppearance = appearance943;
            this.dr_ttoan.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.dr_ttoan.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance944.BackColor = System.Drawing.SystemColors.Window;
            this.dr_ttoan.DisplayLayout.Override.CardAreaAppearance = appearance944;
            appearance945.BorderColor = System.Drawing.Color.Silver;
            appearance945.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dr_ttoan.DisplayLayout.Override.CellAppearance = appearance945;
            this.dr_ttoan.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.dr_ttoan.DisplayLayout.Override.CellPadding = 0;
            appearance946.BackColor = System.Drawing.SystemColors.Control;
            appearance946.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance946.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance946.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance946.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_ttoan.DisplayLayout.Override.GroupByRowAppearance = appearance946;
            appearance947.TextHAlignAsString = "Left";
            this.dr_ttoan.DisplayLayout.Override.HeaderAppearance = appearance947;
            this.dr_ttoan.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.dr_ttoan.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance948.BackColor = System.Drawing.SystemColors.Window;
            appearance948.BorderColor = System.Drawing.Color.Silver;
            this.dr_ttoan.DisplayLayout.Override.RowAppearance = appearance948;
            this.dr_ttoan.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance949.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dr_ttoan.DisplayLayout.Override.TemplateAddRowAppearance = appearance949;
            this.dr_ttoan.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.dr_ttoan.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.dr_ttoan.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.dr_ttoan.DisplayMember = "ma";
            this.dr_ttoan.Font = new System.Drawing.Font("Times New Roman", 8.25F);
            this.dr_ttoan.Location = new System.Drawing.Point(759, 651);
            this.dr_ttoan.Margin = new System.Windows.Forms.Padding(4);
            this.dr_ttoan.Name = "dr_ttoan";
            this.dr_ttoan.Size = new System.Drawing.Size(37, 39);
            this.dr_ttoan.TabIndex = 178;
            this.dr_ttoan.ValueMember = "ma";
            this.dr_ttoan.Visible = false;
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel7.Location = new System.Drawing.Point(5, 21);
            this.ultraLabel7.Margin = new System.Windows.Forms.Padding(4);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(97, 26);
            this.ultraLabel7.TabIndex = 180;
            this.ultraLabel7.Text = "Trạng thái";
            // 
            // trang_thai
            // 
            appearance950.TextHAlignAsString = "Center";
            this.trang_thai.Appearance = appearance950;
            this.trang_thai.lke = "Hoàn thành;Treo";
            this.trang_thai.Location = new System.Drawing.Point(97, 21);
            this.trang_thai.Margin = new System.Windows.Forms.Padding(4);
            this.trang_thai.Name = "trang_thai";
            this.trang_thai.ReadOnly = true;
            this.trang_thai.Size = new System.Drawing.Size(93, 24);
            this.trang_thai.TabIndex = 0;
            this.trang_thai.Tag = 0;
            this.trang_thai.ten = "";
            this.trang_thai.Text = "Hoàn thành";
            // 
            // ghi_chu
            // 
            appearance951.FontData.UnderlineAsString = "True";
            this.ghi_chu.Appearance = appearance951;
            this.ghi_chu.Checked = true;
            this.ghi_chu.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ghi_chu.Location = new System.Drawing.Point(1436, 110);
            this.ghi_chu.Margin = new System.Windows.Forms.Padding(4);
            this.ghi_chu.Name = "ghi_chu";
            this.ghi_chu.Size = new System.Drawing.Size(47, 23);
            this.ghi_chu.TabIndex = 183;
            this.ghi_chu.Text = "14";
            // 
            // huyen
            // 
            appearance952.FontData.UnderlineAsString = "True";
            this.huyen.Appearance = appearance952;
            this.huyen.Checked = true;
            this.huyen.CheckState = System.Windows.Forms.CheckState.Checked;
            this.huyen.Location = new System.Drawing.Point(839, 110);
            this.huyen.Margin = new System.Windows.Forms.Padding(4);
            this.huyen.Name = "huyen";
            this.huyen.Size = new System.Drawing.Size(47, 23);
            this.huyen.TabIndex = 182;
            this.huyen.Text = "6";
            // 
            // chk_bill_td
            // 
            appearance953.FontData.UnderlineAsString = "True";
            this.chk_bill_td.Appearance = appearance953;
            this.chk_bill_td.Location = new System.Drawing.Point(7, 105);
            this.chk_bill_td.Margin = new System.Windows.Forms.Padding(4);
            this.chk_bill_td.Name = "chk_bill_td";
            this.chk_bill_td.Size = new System.Drawing.Size(145, 23);
            this.chk_bill_td.TabIndex = 184;
            this.chk_bill_td.Text = "Bill tự động";
            // 
            // btn_ktra_bill
            // 
            this.btn_ktra_bill.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.btn_ktra_bill.Location = new System.Drawing.Point(492, 654);
            this.btn_ktra_bill.Margin = new System.Windows.Forms.Padding(4);
            this.btn_ktra_bill.Name = "btn_ktra_bill";
            this.btn_ktra_bill.Size = new System.Drawing.Size(100, 26);
            this.btn_ktra_bill.TabIndex = 186;
            this.btn_ktra_bill.Text = "&Check";
            this.btn_ktra_bill.UseVisualStyleBackColor = true;
            this.btn_ktra_bill.Visible = false;
            // 
            // so_hieu
            // 
            this.so_hieu.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.so_hieu.Location = new System.Drawing.Point(1644, 100);
            this.so_hieu.Margin = new System.Windows.Forms.Padding(4);
            this.so_hieu.Name = "so_hieu";
            this.so_hieu.Size = new System.Drawing.Size(131, 24);
            this.so_hieu.TabIndex = 187;
            this.so_hieu.Click += new System.EventHandler(this.so_hieu_Click);
            this.so_hieu.TextChanged += new System.EventHandler(this.so_hieu_TextChanged);
            this.so_hieu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.so_hieu_KeyDown);
            this.so_hieu.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.so_hieu_KeyPress);
            this.so_hieu.Leave += new System.EventHandler(this.so_hieu_Leave);
            // 
            // ng_phat
            // 
            appearance954.FontData.UnderlineAsString = "True";
            this.ng_phat.Appearance = appearance954;
            this.ng_phat.Checked = true;
            this.ng_phat.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ng_phat.Location = new System.Drawing.Point(1676, 666);
            this.ng_phat.Margin = new System.Windows.Forms.Padding(4);
            this.ng_phat.Name = "ng_phat";
            this.ng_phat.Size = new System.Drawing.Size(47, 23);
            this.ng_phat.TabIndex = 190;
            this.ng_phat.Text = "17";
            this.ng_phat.Visible = false;
            this.ng_phat.CheckedChanged += new System.EventHandler(this.ng_phat_CheckedChanged);
            // 
            // ng_nhan
            // 
            appearance955.FontData.UnderlineAsString = "True";
            this.ng_nhan.Appearance = appearance955;
            this.ng_nhan.Checked = true;
            this.ng_nhan.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ng_nhan.Location = new System.Drawing.Point(1555, 110);
            this.ng_nhan.Margin = new System.Windows.Forms.Padding(4);
            this.ng_nhan.Name = "ng_nhan";
            this.ng_nhan.Size = new System.Drawing.Size(47, 23);
            this.ng_nhan.TabIndex = 189;
            this.ng_nhan.Text = "16";
            this.ng_nhan.CheckedChanged += new System.EventHandler(this.ng_nhan_CheckedChanged);
            // 
            // kluong_qd
            // 
            appearance956.FontData.UnderlineAsString = "True";
            this.kluong_qd.Appearance = appearance956;
            this.kluong_qd.Checked = true;
            this.kluong_qd.CheckState = System.Windows.Forms.CheckState.Checked;
            this.kluong_qd.Location = new System.Drawing.Point(1719, 654);
            this.kluong_qd.Margin = new System.Windows.Forms.Padding(4);
            this.kluong_qd.Name = "kluong_qd";
            this.kluong_qd.Size = new System.Drawing.Size(47, 23);
            this.kluong_qd.TabIndex = 188;
            this.kluong_qd.Text = "15";
            this.kluong_qd.Visible = false;
            this.kluong_qd.CheckedChanged += new System.EventHandler(this.kluong_qd_CheckedChanged);
            // 
            // tinh_gui
            // 
            appearance957.ForeColor = System.Drawing.Color.MediumBlue;
            appearance957.TextHAlignAsString = "Center";
            this.tinh_gui.Appearance = appearance957;
            this.tinh_gui.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tinh_gui.f_sht_tkhao = "";
            this.tinh_gui.f_tkhao = "";
            this.tinh_gui.gchu = "";
            this.tinh_gui.kt_loc = "/:";
            this.tinh_gui.ktra = "";
            this.tinh_gui.lke = "";
            this.tinh_gui.Location = new System.Drawing.Point(1701, 48);
            this.tinh_gui.Margin = new System.Windows.Forms.Padding(4);
            this.tinh_gui.Name = "tinh_gui";
            this.tinh_gui.Size = new System.Drawing.Size(59, 24);
            this.tinh_gui.TabIndex = 10;
            this.tinh_gui.ten = "";
            this.tinh_gui.Visible = false;
            this.tinh_gui.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tinh_gui_KeyDown);
            // 
            // lbl20
            // 
            this.lbl20.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lbl20.Location = new System.Drawing.Point(1644, 53);
            this.lbl20.Margin = new System.Windows.Forms.Padding(4);
            this.lbl20.Name = "lbl20";
            this.lbl20.Size = new System.Drawing.Size(64, 26);
            this.lbl20.TabIndex = 192;
            this.lbl20.Text = "Gửi từ";
            this.lbl20.Visible = false;
            // 
            // knoi
            // 
            this.knoi.DisplayMember = "ten";
            this.knoi.FormattingEnabled = true;
            this.knoi.Location = new System.Drawing.Point(1105, 688);
            this.knoi.Margin = new System.Windows.Forms.Padding(4);
            this.knoi.Name = "knoi";
            this.knoi.Size = new System.Drawing.Size(147, 24);
            this.knoi.TabIndex = 4;
            this.knoi.ValueMember = "ma";
            this.knoi.Visible = false;
            // 
            // lbl_knoi
            // 
            this.lbl_knoi.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_knoi.Location = new System.Drawing.Point(1036, 688);
            this.lbl_knoi.Margin = new System.Windows.Forms.Padding(4);
            this.lbl_knoi.Name = "lbl_knoi";
            this.lbl_knoi.Size = new System.Drawing.Size(79, 26);
            this.lbl_knoi.TabIndex = 194;
            this.lbl_knoi.Text = "Kết nối";
            this.lbl_knoi.Visible = false;
            // 
            // chk_dtac
            // 
            this.chk_dtac.AutoSize = true;
            this.chk_dtac.Checked = true;
            this.chk_dtac.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_dtac.Location = new System.Drawing.Point(1648, 74);
            this.chk_dtac.Margin = new System.Windows.Forms.Padding(4);
            this.chk_dtac.Name = "chk_dtac";
            this.chk_dtac.Size = new System.Drawing.Size(102, 21);
            this.chk_dtac.TabIndex = 196;
            this.chk_dtac.Text = "Tuyến phát";
            this.chk_dtac.UseVisualStyleBackColor = true;
            this.chk_dtac.CheckedChanged += new System.EventHandler(this.chk_dtac_CheckedChanged);
            // 
            // ultraLabel8
            // 
            this.ultraLabel8.Font = new System.Drawing.Font("Times New Roman", 11F);
            this.ultraLabel8.Location = new System.Drawing.Point(391, 21);
            this.ultraLabel8.Margin = new System.Windows.Forms.Padding(4);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(84, 26);
            this.ultraLabel8.TabIndex = 197;
            this.ultraLabel8.Text = "Giờ";
            // 
            // gio_nh
            // 
            this.gio_nh.f_sht_tkhao = "";
            this.gio_nh.f_tkhao = "";
            this.gio_nh.ktc = "C";
            this.gio_nh.Location = new System.Drawing.Point(433, 21);
            this.gio_nh.Margin = new System.Windows.Forms.Padding(4);
            this.gio_nh.Name = "gio_nh";
            this.gio_nh.Size = new System.Drawing.Size(67, 24);
            this.gio_nh.TabIndex = 2;
            // 
            // tn_qt
            // 
            appearance958.TextHAlignAsString = "Center";
            this.tn_qt.Appearance = appearance958;
            this.tn_qt.lke = "TN;QT";
            this.tn_qt.Location = new System.Drawing.Point(568, 20);
            this.tn_qt.Margin = new System.Windows.Forms.Padding(4);
            this.tn_qt.Name = "tn_qt";
            this.tn_qt.Size = new System.Drawing.Size(47, 24);
            this.tn_qt.TabIndex = 6;
            this.tn_qt.Tag = 0;
            this.tn_qt.ten = "";
            this.tn_qt.Text = "TN";
            this.tn_qt.Visible = false;
            this.tn_qt.TextChanged += new System.EventHandler(this.tn_qt_TextChanged);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance104 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance105 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn30 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("stt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn31 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_hieu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn32 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("bill_dtac");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn33 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("loai_bp");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn34 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_kh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn35 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("phong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn36 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tinh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn37 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_kh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn38 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dchi");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn39 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("huyen");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn40 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kluong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn41 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("vung_sau");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn42 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cod");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn43 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_chinh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn44 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_bs");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn45 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("p_phi");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn46 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tong_cuoc");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn47 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("vat");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn48 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dthu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn49 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ghi_chu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn50 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("pt_tt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn51 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kluong_qd");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn52 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ng_nhan");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn53 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ng_phat");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn54 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ch_ct");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn55 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_id");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn56 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_dvi");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn57 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_dvi_htai");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn58 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_ctu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn59 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_id_ctu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn60 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_ht");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn61 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("nsd");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn62 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("bang_cuoc");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn63 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_phat");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn64 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_phat_bs");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn65 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("c_k");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn66 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_tinh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn67 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dthu_qd");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn68 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_hx");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn69 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("knoi");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn70 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_cod");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn71 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tien_hd");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn72 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_hd");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn73 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_cod");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn74 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_ct");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn75 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_cod_dtac");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn76 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_ct_dtac");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn77 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("phi");
            Infragistics.Win.Appearance appearance114 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance115 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance116 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance117 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance118 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance119 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance120 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn80 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_ctu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn81 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_id_ctu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn82 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_tke");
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
            this.dr_kh = new Cthuvien.DR_nhapW();
            this.dr_ten_nhan = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.dr_dchi_ct = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.dr_nvgn = new Cthuvien.DR_nhapW();
            this.ultraDataSource1 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.cuoc_bs = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cuoc_chinh = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.tinh = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.kluong = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.vung_sau = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.dchi = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.ma_bcuoc = new System.Windows.Forms.ComboBox();
            this.lbl_tp = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_ct = new Infragistics.Win.Misc.UltraLabel();
            this.ten_kh = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraDataSource2 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.ma_kh = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.loai_bp = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ngay_nh = new System.Windows.Forms.MaskedTextBox();
            this.ret_ma_kh = new System.Windows.Forms.TextBox();
            this.ret_tinh = new System.Windows.Forms.TextBox();
            this.lbl_cso = new Infragistics.Win.Misc.UltraLabel();
            this.ten_huyen = new Infragistics.Win.Misc.UltraLabel();
            this.dr_kh_cu = new Infragistics.Win.UltraWinGrid.UltraDropDown();
            this.excel_gd = new System.Windows.Forms.OpenFileDialog();
            this.dr_phong = new Infragistics.Win.UltraWinGrid.UltraDropDown();
            this.chk_nt = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.dr_tinh = new Infragistics.Win.UltraWinGrid.UltraDropDown();
            this.cuoc_tong = new Cthuvien.so();
            this.bs_tong = new Cthuvien.so();
            this.cc_tong = new Cthuvien.so();
            this.kl_tong = new Cthuvien.so();
            this.tui_so = new Cthuvien.so();
            this.ret_cod = new System.Windows.Forms.TextBox();
            this.lbl_nsd = new Infragistics.Win.Misc.UltraLabel();
            this.nguoi_nhan = new System.Windows.Forms.ComboBox();
            this.lbl_gnhan = new Infragistics.Win.Misc.UltraLabel();
            this.bill_dtac = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.phong = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lbl_tg = new Infragistics.Win.Misc.UltraLabel();
            this.ty_gia = new Infragistics.Win.Misc.UltraLabel();
            this.chk_vat = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lbl_nte = new Infragistics.Win.Misc.UltraLabel();
            this.ma_nt = new Cthuvien.kieu();
            this.dthu = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.tu_dvi = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.pt_tt = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraToolTipManager1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.dr_ttoan = new Infragistics.Win.UltraWinGrid.UltraDropDown();
            this.tn_qt = new Cthuvien.kieu();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.trang_thai = new Cthuvien.kieu();
            this.huyen = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ghi_chu = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chk_bill_td = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.btn_ktra_bill = new System.Windows.Forms.Button();
            this.so_hieu = new System.Windows.Forms.TextBox();
            this.kluong_qd = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ng_nhan = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ng_phat = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.tinh_gui = new Cthuvien.ma();
            this.lbl20 = new Infragistics.Win.Misc.UltraLabel();
            this.knoi = new System.Windows.Forms.ComboBox();
            this.lbl_knoi = new Infragistics.Win.Misc.UltraLabel();
            this.chk_dtac = new System.Windows.Forms.CheckBox();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.gio_nh = new Cthuvien.nd();
            this.ten_ctu = new Cthuvien.DR_nhapW();
            this.dr_dchi = new Infragistics.Win.UltraWinGrid.UltraDropDown();
            this.cod = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.lbl_den = new Infragistics.Win.Misc.UltraLabel();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.dr_cbo = new Infragistics.Win.UltraWinGrid.UltraDropDown();
            this.dr_den = new Cthuvien.DR_nhapW();
            this.gr_ctu = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.tong_cuoc = new System.Windows.Forms.ToolStripStatusLabel();
            this.tong_cuoc_dv = new System.Windows.Forms.ToolStripStatusLabel();
            this.tong_ppnl = new System.Windows.Forms.ToolStripStatusLabel();
            this.tong_vat = new System.Windows.Forms.ToolStripStatusLabel();
            this.tong_dthu = new System.Windows.Forms.ToolStripStatusLabel();
            this.thong_tin_chung = new System.Windows.Forms.StatusStrip();
            this.gr_lke = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.button2 = new System.Windows.Forms.Button();
            this.btn_in = new System.Windows.Forms.Button();
            this.btn_nhap_file = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.chk_ngay = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.button6 = new System.Windows.Forms.Button();
            this.btn_bstt = new System.Windows.Forms.Button();
            this.btn_in_nhieu = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.btn_mau = new System.Windows.Forms.Button();
            this.mau_in = new Cthuvien.DR_nhapE();
            this.button1 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.btnchon = new Cthuvien.nut();
            this.so_in = new Cthuvien.DR_nhapE();
            this.btn_excel = new System.Windows.Forms.Button();
            this.btn_ngay_bke = new System.Windows.Forms.Button();
            this.btn_xoa_bill = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ultraGridExcelExporter1 = new Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dr_kh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_ten_nhan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_dchi_ct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_nvgn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cuoc_bs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cuoc_chinh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tinh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kluong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vung_sau)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dchi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ten_kh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_kh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.loai_bp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_kh_cu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_phong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_nt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_tinh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cuoc_tong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs_tong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cc_tong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kl_tong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tui_so)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bill_dtac)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.phong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_vat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_nt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dthu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tu_dvi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pt_tt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_ttoan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tn_qt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trang_thai)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.huyen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ghi_chu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_bill_td)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kluong_qd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ng_nhan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ng_phat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tinh_gui)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gio_nh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ten_ctu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_dchi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_cbo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_den)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_ctu)).BeginInit();
            this.thong_tin_chung.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gr_lke)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_ngay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mau_in)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.so_in)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dr_kh
            // 
            this.dr_kh.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.dr_kh.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance45.BackColor = System.Drawing.SystemColors.Window;
            appearance45.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.dr_kh.DisplayLayout.Appearance = appearance45;
            this.dr_kh.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dr_kh.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance46.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance46.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance46.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance46.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_kh.DisplayLayout.GroupByBox.Appearance = appearance46;
            appearance47.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_kh.DisplayLayout.GroupByBox.BandLabelAppearance = appearance47;
            this.dr_kh.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance48.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance48.BackColor2 = System.Drawing.SystemColors.Control;
            appearance48.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance48.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_kh.DisplayLayout.GroupByBox.PromptAppearance = appearance48;
            this.dr_kh.DisplayLayout.MaxColScrollRegions = 1;
            this.dr_kh.DisplayLayout.MaxRowScrollRegions = 1;
            appearance49.BackColor = System.Drawing.SystemColors.Window;
            appearance49.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dr_kh.DisplayLayout.Override.ActiveCellAppearance = appearance49;
            appearance50.BackColor = System.Drawing.SystemColors.Highlight;
            appearance50.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dr_kh.DisplayLayout.Override.ActiveRowAppearance = appearance50;
            this.dr_kh.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.dr_kh.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance51.BackColor = System.Drawing.SystemColors.Window;
            this.dr_kh.DisplayLayout.Override.CardAreaAppearance = appearance51;
            appearance52.BorderColor = System.Drawing.Color.Silver;
            appearance52.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dr_kh.DisplayLayout.Override.CellAppearance = appearance52;
            this.dr_kh.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.dr_kh.DisplayLayout.Override.CellPadding = 0;
            appearance53.BackColor = System.Drawing.SystemColors.Control;
            appearance53.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance53.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance53.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance53.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_kh.DisplayLayout.Override.GroupByRowAppearance = appearance53;
            appearance54.TextHAlignAsString = "Left";
            this.dr_kh.DisplayLayout.Override.HeaderAppearance = appearance54;
            this.dr_kh.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.dr_kh.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance55.BackColor = System.Drawing.SystemColors.Window;
            appearance55.BorderColor = System.Drawing.Color.Silver;
            this.dr_kh.DisplayLayout.Override.RowAppearance = appearance55;
            this.dr_kh.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance56.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dr_kh.DisplayLayout.Override.TemplateAddRowAppearance = appearance56;
            this.dr_kh.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.dr_kh.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.dr_kh.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.dr_kh.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.dr_kh.kieu = null;
            this.dr_kh.Location = new System.Drawing.Point(343, 530);
            this.dr_kh.Name = "dr_kh";
            this.dr_kh.Size = new System.Drawing.Size(32, 22);
            this.dr_kh.TabIndex = 213;
            this.dr_kh.ten = "";
            this.dr_kh.Visible = false;
            this.dr_kh.RowSelected += new Infragistics.Win.UltraWinGrid.RowSelectedEventHandler(this.dr_kh_RowSelected);
            this.dr_kh.Leave += new System.EventHandler(this.dr_kh_Leave);
            // 
            // dr_ten_nhan
            // 
            this.dr_ten_nhan.DropDownListWidth = 300;
            this.dr_ten_nhan.Location = new System.Drawing.Point(926, 493);
            this.dr_ten_nhan.Name = "dr_ten_nhan";
            this.dr_ten_nhan.Size = new System.Drawing.Size(72, 21);
            this.dr_ten_nhan.TabIndex = 202;
            this.dr_ten_nhan.Visible = false;
            // 
            // dr_dchi_ct
            // 
            this.dr_dchi_ct.DropDownListWidth = 600;
            this.dr_dchi_ct.Location = new System.Drawing.Point(477, 531);
            this.dr_dchi_ct.Name = "dr_dchi_ct";
            this.dr_dchi_ct.Size = new System.Drawing.Size(159, 21);
            this.dr_dchi_ct.TabIndex = 200;
            this.dr_dchi_ct.Visible = false;
            // 
            // dr_nvgn
            // 
            this.dr_nvgn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.dr_nvgn.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance57.BackColor = System.Drawing.SystemColors.Window;
            appearance57.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.dr_nvgn.DisplayLayout.Appearance = appearance57;
            this.dr_nvgn.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dr_nvgn.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance58.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance58.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance58.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance58.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_nvgn.DisplayLayout.GroupByBox.Appearance = appearance58;
            appearance59.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_nvgn.DisplayLayout.GroupByBox.BandLabelAppearance = appearance59;
            this.dr_nvgn.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance60.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance60.BackColor2 = System.Drawing.SystemColors.Control;
            appearance60.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance60.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_nvgn.DisplayLayout.GroupByBox.PromptAppearance = appearance60;
            this.dr_nvgn.DisplayLayout.MaxColScrollRegions = 1;
            this.dr_nvgn.DisplayLayout.MaxRowScrollRegions = 1;
            appearance61.BackColor = System.Drawing.SystemColors.Window;
            appearance61.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dr_nvgn.DisplayLayout.Override.ActiveCellAppearance = appearance61;
            appearance62.BackColor = System.Drawing.SystemColors.Highlight;
            appearance62.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dr_nvgn.DisplayLayout.Override.ActiveRowAppearance = appearance62;
            this.dr_nvgn.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.dr_nvgn.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance63.BackColor = System.Drawing.SystemColors.Window;
            this.dr_nvgn.DisplayLayout.Override.CardAreaAppearance = appearance63;
            appearance64.BorderColor = System.Drawing.Color.Silver;
            appearance64.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dr_nvgn.DisplayLayout.Override.CellAppearance = appearance64;
            this.dr_nvgn.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.dr_nvgn.DisplayLayout.Override.CellPadding = 0;
            appearance65.BackColor = System.Drawing.SystemColors.Control;
            appearance65.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance65.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance65.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance65.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_nvgn.DisplayLayout.Override.GroupByRowAppearance = appearance65;
            appearance66.TextHAlignAsString = "Left";
            this.dr_nvgn.DisplayLayout.Override.HeaderAppearance = appearance66;
            this.dr_nvgn.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.dr_nvgn.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance104.BackColor = System.Drawing.SystemColors.Window;
            appearance104.BorderColor = System.Drawing.Color.Silver;
            this.dr_nvgn.DisplayLayout.Override.RowAppearance = appearance104;
            this.dr_nvgn.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance105.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dr_nvgn.DisplayLayout.Override.TemplateAddRowAppearance = appearance105;
            this.dr_nvgn.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.dr_nvgn.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.dr_nvgn.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.dr_nvgn.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.dr_nvgn.kieu = null;
            this.dr_nvgn.Location = new System.Drawing.Point(759, 550);
            this.dr_nvgn.Name = "dr_nvgn";
            this.dr_nvgn.Size = new System.Drawing.Size(32, 22);
            this.dr_nvgn.TabIndex = 221;
            this.dr_nvgn.ten = "";
            this.dr_nvgn.Visible = false;
            // 
            // ultraDataSource1
            // 
            ultraDataColumn43.DataType = typeof(double);
            ultraDataColumn44.DataType = typeof(double);
            ultraDataColumn45.DataType = typeof(double);
            ultraDataColumn46.DataType = typeof(double);
            ultraDataColumn47.DataType = typeof(double);
            ultraDataColumn48.DataType = typeof(double);
            this.ultraDataSource1.Band.Columns.AddRange(new object[] {
            ultraDataColumn30,
            ultraDataColumn31,
            ultraDataColumn32,
            ultraDataColumn33,
            ultraDataColumn34,
            ultraDataColumn35,
            ultraDataColumn36,
            ultraDataColumn37,
            ultraDataColumn38,
            ultraDataColumn39,
            ultraDataColumn40,
            ultraDataColumn41,
            ultraDataColumn42,
            ultraDataColumn43,
            ultraDataColumn44,
            ultraDataColumn45,
            ultraDataColumn46,
            ultraDataColumn47,
            ultraDataColumn48,
            ultraDataColumn49,
            ultraDataColumn50,
            ultraDataColumn51,
            ultraDataColumn52,
            ultraDataColumn53,
            ultraDataColumn54,
            ultraDataColumn55,
            ultraDataColumn56,
            ultraDataColumn57,
            ultraDataColumn58,
            ultraDataColumn59,
            ultraDataColumn60,
            ultraDataColumn61,
            ultraDataColumn62,
            ultraDataColumn63,
            ultraDataColumn64,
            ultraDataColumn65,
            ultraDataColumn66,
            ultraDataColumn67,
            ultraDataColumn68,
            ultraDataColumn69,
            ultraDataColumn70,
            ultraDataColumn71,
            ultraDataColumn72,
            ultraDataColumn73,
            ultraDataColumn74,
            ultraDataColumn75,
            ultraDataColumn76,
            ultraDataColumn77});
            this.ultraDataSource1.Rows.AddRange(new object[] {
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "so_id",
                        " "})});
            // 
            // cuoc_bs
            // 
            appearance114.FontData.UnderlineAsString = "True";
            this.cuoc_bs.Appearance = appearance114;
            this.cuoc_bs.Enabled = false;
            this.cuoc_bs.Location = new System.Drawing.Point(724, 89);
            this.cuoc_bs.Name = "cuoc_bs";
            this.cuoc_bs.Size = new System.Drawing.Size(35, 19);
            this.cuoc_bs.TabIndex = 23;
            this.cuoc_bs.Text = "11";
            this.cuoc_bs.CheckedChanged += new System.EventHandler(this.cuoc_bs_CheckedChanged);
            // 
            // cuoc_chinh
            // 
            appearance115.FontData.UnderlineAsString = "True";
            this.cuoc_chinh.Appearance = appearance115;
            this.cuoc_chinh.Enabled = false;
            this.cuoc_chinh.Location = new System.Drawing.Point(624, 89);
            this.cuoc_chinh.Name = "cuoc_chinh";
            this.cuoc_chinh.Size = new System.Drawing.Size(35, 19);
            this.cuoc_chinh.TabIndex = 22;
            this.cuoc_chinh.Text = "10";
            this.cuoc_chinh.CheckedChanged += new System.EventHandler(this.cuoc_chinh_CheckedChanged);
            // 
            // tinh
            // 
            appearance116.FontData.UnderlineAsString = "True";
            this.tinh.Appearance = appearance116;
            this.tinh.Checked = true;
            this.tinh.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tinh.Enabled = false;
            this.tinh.Location = new System.Drawing.Point(344, 89);
            this.tinh.Name = "tinh";
            this.tinh.Size = new System.Drawing.Size(31, 19);
            this.tinh.TabIndex = 18;
            this.tinh.Text = "4";
            this.tinh.CheckedChanged += new System.EventHandler(this.tinh_CheckedChanged);
            // 
            // kluong
            // 
            appearance117.FontData.UnderlineAsString = "True";
            this.kluong.Appearance = appearance117;
            this.kluong.Checked = true;
            this.kluong.CheckState = System.Windows.Forms.CheckState.Checked;
            this.kluong.Enabled = false;
            this.kluong.Location = new System.Drawing.Point(511, 89);
            this.kluong.Name = "kluong";
            this.kluong.Size = new System.Drawing.Size(35, 19);
            this.kluong.TabIndex = 20;
            this.kluong.Text = "7";
            this.kluong.CheckedChanged += new System.EventHandler(this.kluong_CheckedChanged);
            // 
            // vung_sau
            // 
            appearance118.FontData.UnderlineAsString = "True";
            this.vung_sau.Appearance = appearance118;
            this.vung_sau.Checked = true;
            this.vung_sau.CheckState = System.Windows.Forms.CheckState.Checked;
            this.vung_sau.Enabled = false;
            this.vung_sau.Location = new System.Drawing.Point(547, 89);
            this.vung_sau.Name = "vung_sau";
            this.vung_sau.Size = new System.Drawing.Size(35, 19);
            this.vung_sau.TabIndex = 21;
            this.vung_sau.Text = "8";
            this.vung_sau.CheckedChanged += new System.EventHandler(this.vung_sau_CheckedChanged);
            // 
            // dchi
            // 
            appearance119.FontData.UnderlineAsString = "True";
            this.dchi.Appearance = appearance119;
            this.dchi.Checked = true;
            this.dchi.CheckState = System.Windows.Forms.CheckState.Checked;
            this.dchi.Enabled = false;
            this.dchi.Location = new System.Drawing.Point(396, 89);
            this.dchi.Name = "dchi";
            this.dchi.Size = new System.Drawing.Size(35, 19);
            this.dchi.TabIndex = 19;
            this.dchi.Text = "5";
            this.dchi.CheckedChanged += new System.EventHandler(this.dchi_CheckedChanged);
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.Font = new System.Drawing.Font("Times New Roman", 11F);
            this.ultraLabel6.Location = new System.Drawing.Point(145, 17);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(96, 21);
            this.ultraLabel6.TabIndex = 120;
            this.ultraLabel6.Text = "Ngày nhận";
            // 
            // ma_bcuoc
            // 
            this.ma_bcuoc.DisplayMember = "ten";
            this.ma_bcuoc.FormattingEnabled = true;
            this.ma_bcuoc.Location = new System.Drawing.Point(452, 17);
            this.ma_bcuoc.Name = "ma_bcuoc";
            this.ma_bcuoc.Size = new System.Drawing.Size(123, 21);
            this.ma_bcuoc.TabIndex = 3;
            this.ma_bcuoc.ValueMember = "ma";
            this.ma_bcuoc.SelectedIndexChanged += new System.EventHandler(this.ma_bcuoc_SelectedIndexChanged);
            this.ma_bcuoc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ma_bcuoc_KeyDown);
            // 
            // lbl_tp
            // 
            this.lbl_tp.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_tp.Location = new System.Drawing.Point(376, 17);
            this.lbl_tp.Name = "lbl_tp";
            this.lbl_tp.Size = new System.Drawing.Size(77, 21);
            this.lbl_tp.TabIndex = 122;
            this.lbl_tp.Text = "Tuyến phát";
            // 
            // lbl_ct
            // 
            this.lbl_ct.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_ct.Location = new System.Drawing.Point(1087, 18);
            this.lbl_ct.Name = "lbl_ct";
            this.lbl_ct.Size = new System.Drawing.Size(101, 21);
            this.lbl_ct.TabIndex = 124;
            this.lbl_ct.Text = "Chứng từ";
            // 
            // ten_kh
            // 
            appearance120.FontData.UnderlineAsString = "True";
            this.ten_kh.Appearance = appearance120;
            this.ten_kh.Enabled = false;
            this.ten_kh.Location = new System.Drawing.Point(75, 65);
            this.ten_kh.Name = "ten_kh";
            this.ten_kh.Size = new System.Drawing.Size(35, 19);
            this.ten_kh.TabIndex = 16;
            this.ten_kh.Text = "3";
            this.ten_kh.Visible = false;
            this.ten_kh.CheckedChanged += new System.EventHandler(this.ten_kh_CheckedChanged);
            // 
            // ultraDataSource2
            // 
            this.ultraDataSource2.Band.Columns.AddRange(new object[] {
            ultraDataColumn80,
            ultraDataColumn81,
            ultraDataColumn82});
            this.ultraDataSource2.Rows.AddRange(new object[] {
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[0])});
            // 
            // ma_kh
            // 
            appearance121.FontData.UnderlineAsString = "True";
            this.ma_kh.Appearance = appearance121;
            this.ma_kh.Checked = true;
            this.ma_kh.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ma_kh.Enabled = false;
            this.ma_kh.Location = new System.Drawing.Point(243, 89);
            this.ma_kh.Name = "ma_kh";
            this.ma_kh.Size = new System.Drawing.Size(35, 19);
            this.ma_kh.TabIndex = 9;
            this.ma_kh.Text = "2";
            this.ma_kh.CheckedChanged += new System.EventHandler(this.ma_kh_CheckedChanged);
            // 
            // loai_bp
            // 
            appearance122.FontData.UnderlineAsString = "True";
            this.loai_bp.Appearance = appearance122;
            this.loai_bp.Checked = true;
            this.loai_bp.CheckState = System.Windows.Forms.CheckState.Checked;
            this.loai_bp.Enabled = false;
            this.loai_bp.Location = new System.Drawing.Point(207, 89);
            this.loai_bp.Name = "loai_bp";
            this.loai_bp.Size = new System.Drawing.Size(35, 19);
            this.loai_bp.TabIndex = 14;
            this.loai_bp.Text = "1";
            this.loai_bp.CheckedChanged += new System.EventHandler(this.loai_bp_CheckedChanged);
            // 
            // ngay_nh
            // 
            this.ngay_nh.Location = new System.Drawing.Point(218, 17);
            this.ngay_nh.Mask = "00/00/0000";
            this.ngay_nh.Name = "ngay_nh";
            this.ngay_nh.Size = new System.Drawing.Size(68, 20);
            this.ngay_nh.TabIndex = 1;
            this.ngay_nh.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ngay_nh.ValidatingType = typeof(System.DateTime);
            this.ngay_nh.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ngay_nh_KeyDown);
            this.ngay_nh.Leave += new System.EventHandler(this.ngay_nh_Leave);
            // 
            // ret_ma_kh
            // 
            this.ret_ma_kh.Location = new System.Drawing.Point(412, 533);
            this.ret_ma_kh.Name = "ret_ma_kh";
            this.ret_ma_kh.Size = new System.Drawing.Size(100, 20);
            this.ret_ma_kh.TabIndex = 145;
            this.ret_ma_kh.Visible = false;
            this.ret_ma_kh.TextChanged += new System.EventHandler(this.ret_ma_kh_TextChanged);
            // 
            // ret_tinh
            // 
            this.ret_tinh.Location = new System.Drawing.Point(1077, 520);
            this.ret_tinh.Name = "ret_tinh";
            this.ret_tinh.Size = new System.Drawing.Size(100, 20);
            this.ret_tinh.TabIndex = 146;
            this.ret_tinh.Visible = false;
            this.ret_tinh.TextChanged += new System.EventHandler(this.ret_tinh_TextChanged);
            // 
            // lbl_cso
            // 
            this.lbl_cso.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lbl_cso.Location = new System.Drawing.Point(747, 17);
            this.lbl_cso.Name = "lbl_cso";
            this.lbl_cso.Size = new System.Drawing.Size(66, 21);
            this.lbl_cso.TabIndex = 148;
            this.lbl_cso.Text = "Chuyến số";
            // 
            // ten_huyen
            // 
            this.ten_huyen.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ten_huyen.Location = new System.Drawing.Point(3, 45);
            this.ten_huyen.Name = "ten_huyen";
            this.ten_huyen.Size = new System.Drawing.Size(1177, 38);
            this.ten_huyen.TabIndex = 5;
            this.ten_huyen.Text = "Thông tin:";
            // 
            // dr_kh_cu
            // 
            appearance123.BackColor = System.Drawing.SystemColors.Window;
            appearance123.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.dr_kh_cu.DisplayLayout.Appearance = appearance123;
            this.dr_kh_cu.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dr_kh_cu.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance124.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance124.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance124.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance124.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_kh_cu.DisplayLayout.GroupByBox.Appearance = appearance124;
            appearance125.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_kh_cu.DisplayLayout.GroupByBox.BandLabelAppearance = appearance125;
            this.dr_kh_cu.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance126.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance126.BackColor2 = System.Drawing.SystemColors.Control;
            appearance126.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance126.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_kh_cu.DisplayLayout.GroupByBox.PromptAppearance = appearance126;
            this.dr_kh_cu.DisplayLayout.MaxColScrollRegions = 1;
            this.dr_kh_cu.DisplayLayout.MaxRowScrollRegions = 1;
            appearance127.BackColor = System.Drawing.SystemColors.Window;
            appearance127.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dr_kh_cu.DisplayLayout.Override.ActiveCellAppearance = appearance127;
            appearance128.BackColor = System.Drawing.SystemColors.Highlight;
            appearance128.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dr_kh_cu.DisplayLayout.Override.ActiveRowAppearance = appearance128;
            this.dr_kh_cu.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.dr_kh_cu.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance129.BackColor = System.Drawing.SystemColors.Window;
            this.dr_kh_cu.DisplayLayout.Override.CardAreaAppearance = appearance129;
            appearance130.BorderColor = System.Drawing.Color.Silver;
            appearance130.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dr_kh_cu.DisplayLayout.Override.CellAppearance = appearance130;
            this.dr_kh_cu.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.dr_kh_cu.DisplayLayout.Override.CellPadding = 0;
            appearance131.BackColor = System.Drawing.SystemColors.Control;
            appearance131.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance131.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance131.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance131.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_kh_cu.DisplayLayout.Override.GroupByRowAppearance = appearance131;
            appearance132.TextHAlignAsString = "Left";
            this.dr_kh_cu.DisplayLayout.Override.HeaderAppearance = appearance132;
            this.dr_kh_cu.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.dr_kh_cu.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance133.BackColor = System.Drawing.SystemColors.Window;
            appearance133.BorderColor = System.Drawing.Color.Silver;
            this.dr_kh_cu.DisplayLayout.Override.RowAppearance = appearance133;
            this.dr_kh_cu.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance134.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dr_kh_cu.DisplayLayout.Override.TemplateAddRowAppearance = appearance134;
            this.dr_kh_cu.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.dr_kh_cu.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.dr_kh_cu.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.dr_kh_cu.DisplayMember = "ma";
            this.dr_kh_cu.Location = new System.Drawing.Point(1189, 487);
            this.dr_kh_cu.Name = "dr_kh_cu";
            this.dr_kh_cu.Size = new System.Drawing.Size(16, 32);
            this.dr_kh_cu.TabIndex = 151;
            this.dr_kh_cu.ValueMember = "ma";
            this.dr_kh_cu.Visible = false;
            // 
            // excel_gd
            // 
            this.excel_gd.FileName = "excel_gd";
            this.excel_gd.Filter = "*.xls|*.xlsx";
            // 
            // giao_dich_580
            // 
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
        }
    }
}
