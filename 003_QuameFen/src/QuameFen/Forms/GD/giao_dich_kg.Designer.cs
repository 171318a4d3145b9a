namespace QuameFen.Forms.GD
{
    public partial class giao_dich_kg : Cthuvien.fnhap
    {
        private void InitializeComponentPart2()
        {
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
            Infragistics.Win.Appearance appearance67 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance68 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance69 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance70 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance71 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance72 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance73 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance74 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance75 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance76 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance77 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance78 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance79 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance80 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance81 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance82 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance83 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance84 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("VND-Nội địa; USD-Quốc tế", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance85 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance86 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance87 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance88 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance89 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance90 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance91 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance92 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance93 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance94 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance95 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance96 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance97 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance98 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance99 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance100 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance101 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo2 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("T-Tiền mặt; C-Công nợ; P-phải thu người nhận", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance102 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo3 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("TN-Nội địa; QT-Quốc tế", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance103 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance104 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance105 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance106 = new Infragistics.Win.Appearance();
            // 
            // dr_phong
            // 
            appearance48.BackColor = System.Drawing.SystemColors.Window;
            appearance48.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            dr_phong.DisplayLayout.Appearance = appearance48;
            dr_phong.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            dr_phong.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance49.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance49.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance49.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance49.BorderColor = System.Drawing.SystemColors.Window;
            dr_phong.DisplayLayout.GroupByBox.Appearance = appearance49;
            appearance50.ForeColor = System.Drawing.SystemColors.GrayText;
            dr_phong.DisplayLayout.GroupByBox.BandLabelAppearance = appearance50;
            dr_phong.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance51.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance51.BackColor2 = System.Drawing.SystemColors.Control;
            appearance51.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance51.ForeColor = System.Drawing.SystemColors.GrayText;
            dr_phong.DisplayLayout.GroupByBox.PromptAppearance = appearance51;
            dr_phong.DisplayLayout.MaxColScrollRegions = 1;
            dr_phong.DisplayLayout.MaxRowScrollRegions = 1;
            appearance52.BackColor = System.Drawing.SystemColors.Window;
            appearance52.ForeColor = System.Drawing.SystemColors.ControlText;
            dr_phong.DisplayLayout.Override.ActiveCellAppearance = appearance52;
            appearance53.BackColor = System.Drawing.SystemColors.Highlight;
            appearance53.ForeColor = System.Drawing.SystemColors.HighlightText;
            dr_phong.DisplayLayout.Override.ActiveRowAppearance = appearance53;
            dr_phong.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            dr_phong.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance54.BackColor = System.Drawing.SystemColors.Window;
            dr_phong.DisplayLayout.Override.CardAreaAppearance = appearance54;
            appearance55.BorderColor = System.Drawing.Color.Silver;
            appearance55.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            dr_phong.DisplayLayout.Override.CellAppearance = appearance55;
            dr_phong.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            dr_phong.DisplayLayout.Override.CellPadding = 0;
            appearance56.BackColor = System.Drawing.SystemColors.Control;
            appearance56.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance56.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance56.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance56.BorderColor = System.Drawing.SystemColors.Window;
            dr_phong.DisplayLayout.Override.GroupByRowAppearance = appearance56;
            appearance57.TextHAlignAsString = "Left";
            dr_phong.DisplayLayout.Override.HeaderAppearance = appearance57;
            dr_phong.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            dr_phong.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance58.BackColor = System.Drawing.SystemColors.Window;
            appearance58.BorderColor = System.Drawing.Color.Silver;
            dr_phong.DisplayLayout.Override.RowAppearance = appearance58;
            dr_phong.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance59.BackColor = System.Drawing.SystemColors.ControlLight;
            dr_phong.DisplayLayout.Override.TemplateAddRowAppearance = appearance59;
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
            appearance60.FontData.UnderlineAsString = "True";
            chk_nt.Appearance = appearance60;
            chk_nt.Checked = true;
            chk_nt.CheckState = System.Windows.Forms.CheckState.Checked;
            chk_nt.Location = new System.Drawing.Point(747, 529);
            chk_nt.Name = "chk_nt";
            chk_nt.Size = new System.Drawing.Size(57, 19);
            chk_nt.TabIndex = 14;
            chk_nt.Text = "VND";
            chk_nt.Visible = false;
            chk_nt.CheckedChanged += new System.EventHandler(chk_nt_CheckedChanged);
            // 
            // dr_tinh
            // 
            appearance61.BackColor = System.Drawing.SystemColors.Window;
            appearance61.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            dr_tinh.DisplayLayout.Appearance = appearance61;
            dr_tinh.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            dr_tinh.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance62.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance62.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance62.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance62.BorderColor = System.Drawing.SystemColors.Window;
            dr_tinh.DisplayLayout.GroupByBox.Appearance = appearance62;
            appearance63.ForeColor = System.Drawing.SystemColors.GrayText;
            dr_tinh.DisplayLayout.GroupByBox.BandLabelAppearance = appearance63;
            dr_tinh.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance64.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance64.BackColor2 = System.Drawing.SystemColors.Control;
            appearance64.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance64.ForeColor = System.Drawing.SystemColors.GrayText;
            dr_tinh.DisplayLayout.GroupByBox.PromptAppearance = appearance64;
            dr_tinh.DisplayLayout.MaxColScrollRegions = 1;
            dr_tinh.DisplayLayout.MaxRowScrollRegions = 1;
            appearance65.BackColor = System.Drawing.SystemColors.Window;
            appearance65.ForeColor = System.Drawing.SystemColors.ControlText;
            dr_tinh.DisplayLayout.Override.ActiveCellAppearance = appearance65;
            appearance66.BackColor = System.Drawing.SystemColors.Highlight;
            appearance66.ForeColor = System.Drawing.SystemColors.HighlightText;
            dr_tinh.DisplayLayout.Override.ActiveRowAppearance = appearance66;
            dr_tinh.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            dr_tinh.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance67.BackColor = System.Drawing.SystemColors.Window;
            dr_tinh.DisplayLayout.Override.CardAreaAppearance = appearance67;
            appearance68.BorderColor = System.Drawing.Color.Silver;
            appearance68.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            dr_tinh.DisplayLayout.Override.CellAppearance = appearance68;
            dr_tinh.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            dr_tinh.DisplayLayout.Override.CellPadding = 0;
            appearance69.BackColor = System.Drawing.SystemColors.Control;
            appearance69.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance69.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance69.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance69.BorderColor = System.Drawing.SystemColors.Window;
            dr_tinh.DisplayLayout.Override.GroupByRowAppearance = appearance69;
            appearance70.TextHAlignAsString = "Left";
            dr_tinh.DisplayLayout.Override.HeaderAppearance = appearance70;
            dr_tinh.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            dr_tinh.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance71.BackColor = System.Drawing.SystemColors.Window;
            appearance71.BorderColor = System.Drawing.Color.Silver;
            dr_tinh.DisplayLayout.Override.RowAppearance = appearance71;
            dr_tinh.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance72.BackColor = System.Drawing.SystemColors.ControlLight;
            dr_tinh.DisplayLayout.Override.TemplateAddRowAppearance = appearance72;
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
            appearance73.TextHAlignAsString = "Right";
            cuoc_tong.Appearance = appearance73;
            cuoc_tong.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            cuoc_tong.gchu = "";
            cuoc_tong.Location = new System.Drawing.Point(997, 528);
            cuoc_tong.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            cuoc_tong.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            cuoc_tong.Name = "cuoc_tong";
            cuoc_tong.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Currency;
            cuoc_tong.PromptChar = ' ';
            cuoc_tong.Size = new System.Drawing.Size(103, 25);
            cuoc_tong.so_nguyen = 13;
            cuoc_tong.TabIndex = 159;
            cuoc_tong.Visible = false;
            // 
            // bs_tong
            // 
            appearance74.TextHAlignAsString = "Right";
            bs_tong.Appearance = appearance74;
            bs_tong.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            bs_tong.gchu = "";
            bs_tong.Location = new System.Drawing.Point(1048, 513);
            bs_tong.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            bs_tong.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            bs_tong.Name = "bs_tong";
            bs_tong.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Currency;
            bs_tong.PromptChar = ' ';
            bs_tong.Size = new System.Drawing.Size(65, 25);
            bs_tong.so_nguyen = 13;
            bs_tong.TabIndex = 158;
            bs_tong.Visible = false;
            // 
            // cc_tong
            // 
            appearance75.TextHAlignAsString = "Right";
            cc_tong.Appearance = appearance75;
            cc_tong.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            cc_tong.gchu = "";
            cc_tong.Location = new System.Drawing.Point(642, 533);
            cc_tong.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            cc_tong.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            cc_tong.Name = "cc_tong";
            cc_tong.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Currency;
            cc_tong.PromptChar = ' ';
            cc_tong.Size = new System.Drawing.Size(93, 25);
            cc_tong.so_nguyen = 13;
            cc_tong.TabIndex = 157;
            cc_tong.Visible = false;
            // 
            // kl_tong
            // 
            appearance76.TextHAlignAsString = "Right";
            kl_tong.Appearance = appearance76;
            kl_tong.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            kl_tong.gchu = "";
            kl_tong.Location = new System.Drawing.Point(1049, 513);
            kl_tong.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            kl_tong.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            kl_tong.Name = "kl_tong";
            kl_tong.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Currency;
            kl_tong.PromptChar = ' ';
            kl_tong.Size = new System.Drawing.Size(75, 25);
            kl_tong.so_nguyen = 13;
            kl_tong.TabIndex = 156;
            kl_tong.Visible = false;
            // 
            // tui_so
            // 
            appearance77.TextHAlignAsString = "Right";
            tui_so.Appearance = appearance77;
            tui_so.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            tui_so.gchu = "";
            tui_so.Location = new System.Drawing.Point(809, 17);
            tui_so.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            tui_so.Name = "tui_so";
            tui_so.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Currency;
            tui_so.PromptChar = ' ';
            tui_so.Size = new System.Drawing.Size(36, 25);
            tui_so.so_nguyen = 13;
            tui_so.TabIndex = 5;
            // 
            // ret_cod
            // 
            ret_cod.Location = new System.Drawing.Point(1043, 494);
            ret_cod.Name = "ret_cod";
            ret_cod.Size = new System.Drawing.Size(100, 20);
            ret_cod.TabIndex = 160;
            ret_cod.Visible = false;
            ret_cod.TextChanged += new System.EventHandler(ret_cod_TextChanged);
            // 
            // lbl_nsd
            // 
            lbl_nsd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.75F);
            lbl_nsd.Location = new System.Drawing.Point(1225, 1);
            lbl_nsd.Name = "lbl_nsd";
            lbl_nsd.Size = new System.Drawing.Size(128, 21);
            lbl_nsd.TabIndex = 161;
            // 
            // nguoi_nhan
            // 
            nguoi_nhan.DisplayMember = "ten";
            nguoi_nhan.FormattingEnabled = true;
            nguoi_nhan.Location = new System.Drawing.Point(1306, 473);
            nguoi_nhan.Name = "nguoi_nhan";
            nguoi_nhan.Size = new System.Drawing.Size(62, 21);
            nguoi_nhan.TabIndex = 0;
            nguoi_nhan.ValueMember = "ma";
            nguoi_nhan.Visible = false;
            // 
            // lbl_gnhan
            // 
            lbl_gnhan.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lbl_gnhan.Location = new System.Drawing.Point(1247, 480);
            lbl_gnhan.Name = "lbl_gnhan";
            lbl_gnhan.Size = new System.Drawing.Size(77, 21);
            lbl_gnhan.TabIndex = 165;
            lbl_gnhan.Text = "Người nhận";
            lbl_gnhan.Visible = false;
            // 
            // bill_dtac
            // 
            appearance78.FontData.UnderlineAsString = "True";
            bill_dtac.Appearance = appearance78;
            bill_dtac.Enabled = false;
            bill_dtac.Location = new System.Drawing.Point(128, 89);
            bill_dtac.Name = "bill_dtac";
            bill_dtac.Size = new System.Drawing.Size(35, 19);
            bill_dtac.TabIndex = 13;
            bill_dtac.Text = "0";
            bill_dtac.CheckedChanged += new System.EventHandler(bill_dtac_CheckedChanged);
            // 
            // phong
            // 
            appearance79.FontData.UnderlineAsString = "True";
            phong.Appearance = appearance79;
            phong.Enabled = false;
            phong.Location = new System.Drawing.Point(293, 89);
            phong.Name = "phong";
            phong.Size = new System.Drawing.Size(35, 19);
            phong.TabIndex = 17;
            phong.Text = "3";
            phong.CheckedChanged += new System.EventHandler(phong_CheckedChanged);
            // 
            // lbl_tg
            // 
            lbl_tg.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 0);
            lbl_tg.Location = new System.Drawing.Point(5, 446);
            lbl_tg.Name = "lbl_tg";
            lbl_tg.Size = new System.Drawing.Size(39, 21);
            lbl_tg.TabIndex = 168;
            lbl_tg.Text = "Tỷ giá";
            lbl_tg.Visible = false;
            // 
            // ty_gia
            // 
            ty_gia.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 0);
            ty_gia.Location = new System.Drawing.Point(57, 443);
            ty_gia.Name = "ty_gia";
            ty_gia.Size = new System.Drawing.Size(39, 21);
            ty_gia.TabIndex = 169;
            ty_gia.Visible = false;
            // 
            // chk_vat
            // 
            appearance80.FontData.UnderlineAsString = "True";
            chk_vat.Appearance = appearance80;
            chk_vat.Checked = true;
            chk_vat.CheckState = System.Windows.Forms.CheckState.Checked;
            chk_vat.Location = new System.Drawing.Point(1041, 17);
            chk_vat.Name = "chk_vat";
            chk_vat.Size = new System.Drawing.Size(53, 19);
            chk_vat.TabIndex = 8;
            chk_vat.Text = "VAT";
            // 
            // lbl_nte
            // 
            lbl_nte.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 0);
            lbl_nte.Location = new System.Drawing.Point(934, 20);
            lbl_nte.Name = "lbl_nte";
            lbl_nte.Size = new System.Drawing.Size(70, 21);
            lbl_nte.TabIndex = 172;
            lbl_nte.Text = "Nguyên tệ";
            // 
            // ma_nt
            // 
            appearance81.TextHAlignAsString = "Center";
            ma_nt.Appearance = appearance81;
            ma_nt.lke = "VND;USD";
            ma_nt.Location = new System.Drawing.Point(1001, 17);
            ma_nt.Name = "ma_nt";
            ma_nt.Size = new System.Drawing.Size(35, 21);
            ma_nt.TabIndex = 7;
            ma_nt.Tag = (object)0;
            ma_nt.ten = "";
            ma_nt.Text = "VND";
            ultraToolTipInfo1.ToolTipText = "VND-Nội địa; USD-Quốc tế";
            ultraToolTipManager1.SetUltraToolTip(ma_nt, ultraToolTipInfo1);
            // 
            // dthu
            // 
            appearance82.FontData.UnderlineAsString = "True";
            dthu.Appearance = appearance82;
            dthu.Enabled = false;
            dthu.Location = new System.Drawing.Point(872, 89);
            dthu.Name = "dthu";
            dthu.Size = new System.Drawing.Size(35, 19);
            dthu.TabIndex = 173;
            dthu.Text = "12";
            dthu.CheckedChanged += new System.EventHandler(dthu_CheckedChanged);
            // 
            // ultraLabel3
            // 
            ultraLabel3.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            ultraLabel3.Location = new System.Drawing.Point(1198, 88);
            ultraLabel3.Name = "ultraLabel3";
            ultraLabel3.Size = new System.Drawing.Size(32, 21);
            ultraLabel3.TabIndex = 175;
            ultraLabel3.Text = "Bill";
            // 
            // tu_dvi
            // 
            appearance83.FontData.UnderlineAsString = "True";
            tu_dvi.Appearance = appearance83;
            tu_dvi.Checked = true;
            tu_dvi.CheckState = System.Windows.Forms.CheckState.Checked;
            tu_dvi.Location = new System.Drawing.Point(1257, 505);
            tu_dvi.Name = "tu_dvi";
            tu_dvi.Size = new System.Drawing.Size(84, 19);
            tu_dvi.TabIndex = 176;
            tu_dvi.Text = "Gửi từ ĐVI";
            tu_dvi.Visible = false;
            // 
            // pt_tt
            // 
            appearance84.FontData.UnderlineAsString = "True";
            pt_tt.Appearance = appearance84;
            pt_tt.Checked = true;
            pt_tt.CheckState = System.Windows.Forms.CheckState.Checked;
            pt_tt.Location = new System.Drawing.Point(988, 89);
            pt_tt.Name = "pt_tt";
            pt_tt.Size = new System.Drawing.Size(35, 19);
            pt_tt.TabIndex = 177;
            pt_tt.Text = "14";
            pt_tt.CheckedChanged += new System.EventHandler(pt_tt_CheckedChanged);
            // 
            // ultraToolTipManager1
            // 
            ultraToolTipManager1.ContainingControl = this;
            // 
            // dr_ttoan
            // 
            appearance85.BackColor = System.Drawing.SystemColors.Window;
            appearance85.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            dr_ttoan.DisplayLayout.Appearance = appearance85;
            dr_ttoan.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            dr_ttoan.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance86.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance86.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance86.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance86.BorderColor = System.Drawing.SystemColors.Window;
            dr_ttoan.DisplayLayout.GroupByBox.Appearance = appearance86;
            appearance87.ForeColor = System.Drawing.SystemColors.GrayText;
            dr_ttoan.DisplayLayout.GroupByBox.BandLabelAppearance = appearance87;
            dr_ttoan.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance88.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance88.BackColor2 = System.Drawing.SystemColors.Control;
            appearance88.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance88.ForeColor = System.Drawing.SystemColors.GrayText;
            dr_ttoan.DisplayLayout.GroupByBox.PromptAppearance = appearance88;
            dr_ttoan.DisplayLayout.MaxColScrollRegions = 1;
            dr_ttoan.DisplayLayout.MaxRowScrollRegions = 1;
            appearance89.BackColor = System.Drawing.SystemColors.Window;
            appearance89.ForeColor = System.Drawing.SystemColors.ControlText;
            dr_ttoan.DisplayLayout.Override.ActiveCellAppearance = appearance89;
            appearance90.BackColor = System.Drawing.SystemColors.Highlight;
            appearance90.ForeColor = System.Drawing.SystemColors.HighlightText;
            dr_ttoan.DisplayLayout.Override.ActiveRowAppearance = appearance90;
            dr_ttoan.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            dr_ttoan.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance91.BackColor = System.Drawing.SystemColors.Window;
            dr_ttoan.DisplayLayout.Override.CardAreaAppearance = appearance91;
            appearance92.BorderColor = System.Drawing.Color.Silver;
            appearance92.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            dr_ttoan.DisplayLayout.Override.CellAppearance = appearance92;
            dr_ttoan.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            dr_ttoan.DisplayLayout.Override.CellPadding = 0;
            appearance93.BackColor = System.Drawing.SystemColors.Control;
            appearance93.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance93.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance93.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance93.BorderColor = System.Drawing.SystemColors.Window;
            dr_ttoan.DisplayLayout.Override.GroupByRowAppearance = appearance93;
            appearance94.TextHAlignAsString = "Left";
            dr_ttoan.DisplayLayout.Override.HeaderAppearance = appearance94;
            dr_ttoan.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            dr_ttoan.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance95.BackColor = System.Drawing.SystemColors.Window;
            appearance95.BorderColor = System.Drawing.Color.Silver;
            dr_ttoan.DisplayLayout.Override.RowAppearance = appearance95;
            dr_ttoan.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance96.BackColor = System.Drawing.SystemColors.ControlLight;
            dr_ttoan.DisplayLayout.Override.TemplateAddRowAppearance = appearance96;
            dr_ttoan.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            dr_ttoan.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            dr_ttoan.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            dr_ttoan.DisplayMember = "ma";
            dr_ttoan.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dr_ttoan.Location = new System.Drawing.Point(569, 529);
            dr_ttoan.Name = "dr_ttoan";
            dr_ttoan.Size = new System.Drawing.Size(28, 32);
            dr_ttoan.TabIndex = 178;
            ultraToolTipInfo2.ToolTipText = "T-Tiền mặt; C-Công nợ; P-phải thu người nhận";
            ultraToolTipManager1.SetUltraToolTip(dr_ttoan, ultraToolTipInfo2);
            dr_ttoan.ValueMember = "ma";
            dr_ttoan.Visible = false;
            // 
            // tn_qt
            // 
            appearance97.TextHAlignAsString = "Center";
            tn_qt.Appearance = appearance97;
            tn_qt.lke = "TN;QT";
            tn_qt.Location = new System.Drawing.Point(890, 18);
            tn_qt.Name = "tn_qt";
            tn_qt.Size = new System.Drawing.Size(35, 21);
            tn_qt.TabIndex = 6;
            tn_qt.Tag = (object)0;
            tn_qt.ten = "";
            tn_qt.Text = "TN";
            ultraToolTipInfo3.ToolTipText = "TN-Nội địa; QT-Quốc tế";
            ultraToolTipManager1.SetUltraToolTip(tn_qt, ultraToolTipInfo3);
            tn_qt.Visible = false;
            tn_qt.TextChanged += new System.EventHandler(tn_qt_TextChanged);
            // 
            // ultraLabel7
            // 
            ultraLabel7.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            ultraLabel7.Location = new System.Drawing.Point(4, 17);
            ultraLabel7.Name = "ultraLabel7";
            ultraLabel7.Size = new System.Drawing.Size(73, 21);
            ultraLabel7.TabIndex = 180;
            ultraLabel7.Text = "Trạng thái";
            // 
            // trang_thai
            // 
            appearance98.TextHAlignAsString = "Center";
            trang_thai.Appearance = appearance98;
            trang_thai.lke = "Hoàn thành;Treo";
            trang_thai.Location = new System.Drawing.Point(73, 17);
            trang_thai.Name = "trang_thai";
            trang_thai.ReadOnly = true;
            trang_thai.Size = new System.Drawing.Size(70, 21);
            trang_thai.TabIndex = 0;
            trang_thai.Tag = (object)0;
            trang_thai.ten = "";
            trang_thai.Text = "Hoàn thành";
            trang_thai.TextChanged += new System.EventHandler(trang_thai_TextChanged);
            // 
            // huyen
            // 
            appearance99.FontData.UnderlineAsString = "True";
            huyen.Appearance = appearance99;
            huyen.Checked = true;
            huyen.CheckState = System.Windows.Forms.CheckState.Checked;
            huyen.Location = new System.Drawing.Point(477, 89);
            huyen.Name = "huyen";
            huyen.Size = new System.Drawing.Size(35, 19);
            huyen.TabIndex = 182;
            huyen.Text = "6";
            huyen.CheckedChanged += new System.EventHandler(huyen_CheckedChanged);
            // 
            // ghi_chu
            // 
            appearance100.FontData.UnderlineAsString = "True";
            ghi_chu.Appearance = appearance100;
            ghi_chu.Checked = true;
            ghi_chu.CheckState = System.Windows.Forms.CheckState.Checked;
            ghi_chu.Location = new System.Drawing.Point(926, 89);
            ghi_chu.Name = "ghi_chu";
            ghi_chu.Size = new System.Drawing.Size(35, 19);
            ghi_chu.TabIndex = 183;
            ghi_chu.Text = "13";
            ghi_chu.CheckedChanged += new System.EventHandler(ghi_chu_CheckedChanged);
            // 
            // chk_bill_td
            // 
            appearance101.FontData.UnderlineAsString = "True";
            chk_bill_td.Appearance = appearance101;
            chk_bill_td.Location = new System.Drawing.Point(5, 85);
            chk_bill_td.Name = "chk_bill_td";
            chk_bill_td.Size = new System.Drawing.Size(109, 19);
            chk_bill_td.TabIndex = 184;
            chk_bill_td.Text = "Bill tự động";
            chk_bill_td.CheckedChanged += new System.EventHandler(chk_bill_td_CheckedChanged);
            // 
            // btn_ktra_bill
            // 
            btn_ktra_bill.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 0);
            btn_ktra_bill.Location = new System.Drawing.Point(369, 531);
            btn_ktra_bill.Name = "btn_ktra_bill";
            btn_ktra_bill.Size = new System.Drawing.Size(75, 21);
            btn_ktra_bill.TabIndex = 186;
            btn_ktra_bill.Text = "&Check";
            btn_ktra_bill.UseVisualStyleBackColor = true;
            btn_ktra_bill.Visible = false;
            btn_ktra_bill.Click += new System.EventHandler(btn_ktra_bill_Click);
            // 
            // so_hieu
            // 
            so_hieu.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            so_hieu.Location = new System.Drawing.Point(1233, 83);
            so_hieu.Name = "so_hieu";
            so_hieu.Size = new System.Drawing.Size(99, 21);
            so_hieu.TabIndex = 187;
            so_hieu.Click += new System.EventHandler(so_hieu_Click);
            so_hieu.TextChanged += new System.EventHandler(so_hieu_TextChanged);
            so_hieu.KeyDown += new System.Windows.Forms.KeyEventHandler(so_hieu_KeyDown);
            so_hieu.KeyPress += new System.Windows.Forms.KeyPressEventHandler(so_hieu_KeyPress);
            so_hieu.Leave += new System.EventHandler(so_hieu_Leave);
            // 
            // kluong_qd
            // 
            appearance102.FontData.UnderlineAsString = "True";
            kluong_qd.Appearance = appearance102;
            kluong_qd.Checked = true;
            kluong_qd.CheckState = System.Windows.Forms.CheckState.Checked;
            kluong_qd.Location = new System.Drawing.Point(1033, 89);
            kluong_qd.Name = "kluong_qd";
            kluong_qd.Size = new System.Drawing.Size(35, 19);
            kluong_qd.TabIndex = 188;
            kluong_qd.Text = "15";
            kluong_qd.CheckedChanged += new System.EventHandler(kluong_qd_CheckedChanged);
            // 
            // ng_nhan
            // 
            appearance103.FontData.UnderlineAsString = "True";
            ng_nhan.Appearance = appearance103;
            ng_nhan.Checked = true;
            ng_nhan.CheckState = System.Windows.Forms.CheckState.Checked;
            ng_nhan.Location = new System.Drawing.Point(1073, 89);
            ng_nhan.Name = "ng_nhan";
            ng_nhan.Size = new System.Drawing.Size(35, 19);
            ng_nhan.TabIndex = 189;
            ng_nhan.Text = "16";
            ng_nhan.CheckedChanged += new System.EventHandler(ng_nhan_CheckedChanged);
            // 
            // ng_phat
            // 
            appearance104.FontData.UnderlineAsString = "True";
            ng_phat.Appearance = appearance104;
            ng_phat.Checked = true;
            ng_phat.CheckState = System.Windows.Forms.CheckState.Checked;
            ng_phat.Location = new System.Drawing.Point(1120, 89);
            ng_phat.Name = "ng_phat";
            ng_phat.Size = new System.Drawing.Size(35, 19);
            ng_phat.TabIndex = 190;
            ng_phat.Text = "17";
            ng_phat.CheckedChanged += new System.EventHandler(ng_phat_CheckedChanged);
            // 
            // tinh_gui
            // 
            appearance105.ForeColor = System.Drawing.Color.MediumBlue;
            appearance105.TextHAlignAsString = "Center";
            tinh_gui.Appearance = appearance105;
            tinh_gui.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            tinh_gui.f_sht_tkhao = "";
            tinh_gui.f_tkhao = "";
            tinh_gui.gchu = "";
            tinh_gui.kt_loc = "/:";
            tinh_gui.ktra = "";
            tinh_gui.lke = "";
            tinh_gui.Location = new System.Drawing.Point(1276, 39);
            tinh_gui.Name = "tinh_gui";
            tinh_gui.Size = new System.Drawing.Size(44, 21);
            tinh_gui.TabIndex = 10;
            tinh_gui.ten = "";
            tinh_gui.Visible = false;
            tinh_gui.KeyDown += new System.Windows.Forms.KeyEventHandler(tinh_gui_KeyDown);
            // 
            // lbl20
            // 
            lbl20.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 0);
            lbl20.Location = new System.Drawing.Point(1233, 43);
            lbl20.Name = "lbl20";
            lbl20.Size = new System.Drawing.Size(48, 21);
            lbl20.TabIndex = 192;
            lbl20.Text = "Gửi từ";
            lbl20.Visible = false;
            // 
            // knoi
            // 
            knoi.DisplayMember = "ten";
            knoi.FormattingEnabled = true;
            knoi.Location = new System.Drawing.Point(630, 17);
            knoi.Name = "knoi";
            knoi.Size = new System.Drawing.Size(111, 21);
            knoi.TabIndex = 4;
            knoi.ValueMember = "ma";
            knoi.Visible = false;
            // 
            // lbl_knoi
            // 
            lbl_knoi.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lbl_knoi.Location = new System.Drawing.Point(578, 17);
            lbl_knoi.Name = "lbl_knoi";
            lbl_knoi.Size = new System.Drawing.Size(59, 21);
            lbl_knoi.TabIndex = 194;
            lbl_knoi.Text = "Kết nối";
            lbl_knoi.Visible = false;
            // 
            // chk_dtac
            // 
            chk_dtac.AutoSize = true;
            chk_dtac.Location = new System.Drawing.Point(1236, 60);
            chk_dtac.Name = "chk_dtac";
            chk_dtac.Size = new System.Drawing.Size(80, 17);
            chk_dtac.TabIndex = 196;
            chk_dtac.Text = "Tuyến phát";
            chk_dtac.UseVisualStyleBackColor = true;
            chk_dtac.CheckedChanged += new System.EventHandler(chk_dtac_CheckedChanged);
            // 
            // ultraLabel8
            // 
            ultraLabel8.Font = new System.Drawing.Font("Times New Roman", 11F);
            ultraLabel8.Location = new System.Drawing.Point(293, 17);
            ultraLabel8.Name = "ultraLabel8";
            ultraLabel8.Size = new System.Drawing.Size(63, 21);
            ultraLabel8.TabIndex = 197;
            ultraLabel8.Text = "Giờ";
            // 
            // gio_nh
            // 
            gio_nh.f_sht_tkhao = "";
            gio_nh.f_tkhao = "";
            gio_nh.ktc = "C";
            gio_nh.Location = new System.Drawing.Point(325, 17);
            gio_nh.Name = "gio_nh";
            gio_nh.Size = new System.Drawing.Size(45, 21);
            gio_nh.TabIndex = 2;
            // 
            // ten_ctu
            // 
            ten_ctu.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            ten_ctu.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.StartsWith;
            appearance106.BackColor = System.Drawing.SystemColors.Window;
            appearance106.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            ten_ctu.DisplayLayout.Appearance = appearance106;
        }
    }
}
