namespace QuameFen.Forms.GD
{
    partial class giao_dich_elrotix:Cthuvien.fnhap
    {
        private void InitializeComponentPart3() {
            Infragistics.Win.Appearance appearance148 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance149 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance150 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance151 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance152 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance153 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance154 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance155 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance156 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance157 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance158 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("VND-Nội địa; USD-Quốc tế", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance159 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance160 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance161 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance162 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance163 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance164 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance165 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance166 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance167 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance168 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance169 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance170 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance171 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance172 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance173 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo2 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("T-Tiền mặt; C-Công nợ; P-phải thu người nhận", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance174 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo3 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("TN-Nội địa; QT-Quốc tế", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance175 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance176 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance177 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance178 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance179 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance180 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance181 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance182 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance183 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance184 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance185 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance186 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance187 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance188 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance189 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance190 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance191 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance192 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance193 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance194 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance195 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance196 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance197 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance198 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance199 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance200 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance201 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance202 = new Infragistics.Win.Appearance();

            this.dr_tinh.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.dr_tinh.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance148.BackColor = System.Drawing.SystemColors.Window;
            appearance148.BorderColor = System.Drawing.Color.Silver;
            this.dr_tinh.DisplayLayout.Override.RowAppearance = appearance148;
            this.dr_tinh.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance149.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dr_tinh.DisplayLayout.Override.TemplateAddRowAppearance = appearance149;
            this.dr_tinh.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.dr_tinh.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.dr_tinh.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.dr_tinh.DisplayMember = "ten_tinh";
            this.dr_tinh.Location = new System.Drawing.Point(881, 521);
            this.dr_tinh.Name = "dr_tinh";
            this.dr_tinh.Size = new System.Drawing.Size(82, 32);
            this.dr_tinh.TabIndex = 154;
            this.dr_tinh.ValueMember = "ten_tinh";
            this.dr_tinh.Visible = false;
            appearance150.TextHAlignAsString = "Right";
            this.cuoc_tong.Appearance = appearance150;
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
            appearance151.TextHAlignAsString = "Right";
            this.bs_tong.Appearance = appearance151;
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
            appearance152.TextHAlignAsString = "Right";
            this.cc_tong.Appearance = appearance152;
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
            appearance153.TextHAlignAsString = "Right";
            this.kl_tong.Appearance = appearance153;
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
            appearance154.TextHAlignAsString = "Right";
            this.tui_so.Appearance = appearance154;
            this.tui_so.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tui_so.gchu = "";
            this.tui_so.Location = new System.Drawing.Point(1001, 559);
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
            this.btn_in_nhieu.Location = new System.Drawing.Point(210, 50);
            this.btn_in_nhieu.Name = "btn_in_nhieu";
            this.btn_in_nhieu.Size = new System.Drawing.Size(48, 21);
            this.btn_in_nhieu.TabIndex = 14;
            this.btn_in_nhieu.Text = "IN";
            this.btn_in_nhieu.UseVisualStyleBackColor = true;
            this.btn_in_nhieu.Click += new System.EventHandler(this.btn_in_nhieu_Click);
            // 
            // bill_dtac
            // 
            appearance155.FontData.UnderlineAsString = "True";
            this.bill_dtac.Appearance = appearance155;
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
            appearance156.FontData.UnderlineAsString = "True";
            this.phong.Appearance = appearance156;
            this.phong.Enabled = false;
            this.phong.Location = new System.Drawing.Point(289, 89);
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
            appearance157.FontData.UnderlineAsString = "True";
            this.chk_vat.Appearance = appearance157;
            this.chk_vat.Checked = true;
            this.chk_vat.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_vat.Location = new System.Drawing.Point(593, 15);
            this.chk_vat.Name = "chk_vat";
            this.chk_vat.Size = new System.Drawing.Size(53, 19);
            this.chk_vat.TabIndex = 6;
            this.chk_vat.Text = "VAT";
            // 
            // lbl_nte
            // 
            this.lbl_nte.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lbl_nte.Location = new System.Drawing.Point(477, 18);
            this.lbl_nte.Name = "lbl_nte";
            this.lbl_nte.Size = new System.Drawing.Size(70, 21);
            this.lbl_nte.TabIndex = 172;
            this.lbl_nte.Text = "Nguyên tệ";
            // 
            // ma_nt
            // 
            appearance158.TextHAlignAsString = "Center";
            this.ma_nt.Appearance = appearance158;
            this.ma_nt.lke = "VND;USD";
            this.ma_nt.Location = new System.Drawing.Point(544, 15);
            this.ma_nt.Name = "ma_nt";
            this.ma_nt.Size = new System.Drawing.Size(35, 21);
            this.ma_nt.TabIndex = 5;
            this.ma_nt.Tag = 0;
            this.ma_nt.ten = "";
            this.ma_nt.Text = "VND";
            ultraToolTipInfo1.ToolTipText = "VND-Nội địa; USD-Quốc tế";
            this.ultraToolTipManager1.SetUltraToolTip(this.ma_nt, ultraToolTipInfo1);
            // 
            // dthu
            // 
            appearance159.FontData.UnderlineAsString = "True";
            this.dthu.Appearance = appearance159;
            this.dthu.Enabled = false;
            this.dthu.Location = new System.Drawing.Point(1019, 89);
            this.dthu.Name = "dthu";
            this.dthu.Size = new System.Drawing.Size(35, 19);
            this.dthu.TabIndex = 173;
            this.dthu.Text = "13";
            this.dthu.CheckedChanged += new System.EventHandler(this.dthu_CheckedChanged);
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Font = new System.Drawing.Font("Times New Roman", 11F);
            this.ultraLabel3.Location = new System.Drawing.Point(1207, 85);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(32, 21);
            this.ultraLabel3.TabIndex = 175;
            this.ultraLabel3.Text = "Bill";
            // 
            // tu_dvi
            // 
            appearance160.FontData.UnderlineAsString = "True";
            this.tu_dvi.Appearance = appearance160;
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
            appearance161.FontData.UnderlineAsString = "True";
            this.pt_tt.Appearance = appearance161;
            this.pt_tt.Checked = true;
            this.pt_tt.CheckState = System.Windows.Forms.CheckState.Checked;
            this.pt_tt.Location = new System.Drawing.Point(1134, 89);
            this.pt_tt.Name = "pt_tt";
            this.pt_tt.Size = new System.Drawing.Size(35, 19);
            this.pt_tt.TabIndex = 177;
            this.pt_tt.Text = "15";
            this.pt_tt.CheckedChanged += new System.EventHandler(this.pt_tt_CheckedChanged);
            // 
            // ultraToolTipManager1
            // 
            this.ultraToolTipManager1.ContainingControl = this;
            // 
            // dr_ttoan
            // 
            appearance162.BackColor = System.Drawing.SystemColors.Window;
            appearance162.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.dr_ttoan.DisplayLayout.Appearance = appearance162;
            this.dr_ttoan.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dr_ttoan.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance163.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance163.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance163.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalBump;
            appearance163.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_ttoan.DisplayLayout.GroupByBox.Appearance = appearance163;
            appearance164.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_ttoan.DisplayLayout.GroupByBox.BandLabelAppearance = appearance164;
            this.dr_ttoan.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance165.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance165.BackColor2 = System.Drawing.SystemColors.Control;
            appearance165.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
            appearance165.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_ttoan.DisplayLayout.GroupByBox.PromptAppearance = appearance165;
            this.dr_ttoan.DisplayLayout.MaxColScrollRegions = 1;
            this.dr_ttoan.DisplayLayout.MaxRowScrollRegions = 1;
            appearance166.BackColor = System.Drawing.SystemColors.Window;
            appearance166.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dr_ttoan.DisplayLayout.Override.ActiveCellAppearance = appearance166;
            appearance167.BackColor = System.Drawing.SystemColors.Highlight;
            appearance167.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dr_ttoan.DisplayLayout.Override.ActiveRowAppearance = appearance167;
            this.dr_ttoan.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.dr_ttoan.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance168.BackColor = System.Drawing.SystemColors.Window;
            this.dr_ttoan.DisplayLayout.Override.CardAreaAppearance = appearance168;
            appearance169.BorderColor = System.Drawing.Color.Silver;
            appearance169.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dr_ttoan.DisplayLayout.Override.CellAppearance = appearance169;
            this.dr_ttoan.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.dr_ttoan.DisplayLayout.Override.CellPadding = 0;
            appearance170.BackColor = System.Drawing.SystemColors.Control;
            appearance170.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance170.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance170.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
            appearance170.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_ttoan.DisplayLayout.Override.GroupByRowAppearance = appearance170;
            appearance171.TextHAlignAsString = "Left";
            this.dr_ttoan.DisplayLayout.Override.HeaderAppearance = appearance171;
            this.dr_ttoan.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.dr_ttoan.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance172.BackColor = System.Drawing.SystemColors.Window;
            appearance172.BorderColor = System.Drawing.Color.Silver;
            this.dr_ttoan.DisplayLayout.Override.RowAppearance = appearance172;
            this.dr_ttoan.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance173.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dr_ttoan.DisplayLayout.Override.TemplateAddRowAppearance = appearance173;
            this.dr_ttoan.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.dr_ttoan.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.dr_ttoan.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.dr_ttoan.DisplayMember = "ma";
            this.dr_ttoan.Font = new System.Drawing.Font("Times New Roman", 8.25F);
            this.dr_ttoan.Location = new System.Drawing.Point(569, 529);
            this.dr_ttoan.Name = "dr_ttoan";
            this.dr_ttoan.Size = new System.Drawing.Size(28, 32);
            this.dr_ttoan.TabIndex = 178;
            ultraToolTipInfo2.ToolTipText = "T-Tiền mặt; C-Công nợ; P-phải thu người nhận";
            this.ultraToolTipManager1.SetUltraToolTip(this.dr_ttoan, ultraToolTipInfo2);
            this.dr_ttoan.ValueMember = "ma";
            this.dr_ttoan.Visible = false;
            // 
            // tn_qt
            // 
            appearance174.TextHAlignAsString = "Center";
            this.tn_qt.Appearance = appearance174;
            this.tn_qt.lke = "TN;QT";
            this.tn_qt.Location = new System.Drawing.Point(426, 16);
            this.tn_qt.Name = "tn_qt";
            this.tn_qt.Size = new System.Drawing.Size(35, 21);
            this.tn_qt.TabIndex = 4;
            this.tn_qt.Tag = 0;
            this.tn_qt.ten = "";
            this.tn_qt.Text = "TN";
            ultraToolTipInfo3.ToolTipText = "TN-Nội địa; QT-Quốc tế";
            this.ultraToolTipManager1.SetUltraToolTip(this.tn_qt, ultraToolTipInfo3);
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
            appearance175.TextHAlignAsString = "Center";
            this.trang_thai.Appearance = appearance175;
            this.trang_thai.lke = "Hoàn thành;Treo";
            this.trang_thai.Location = new System.Drawing.Point(73, 17);
            this.trang_thai.Name = "trang_thai";
            this.trang_thai.ReadOnly = true;
            this.trang_thai.Size = new System.Drawing.Size(70, 21);
            this.trang_thai.TabIndex = 0;
            this.trang_thai.Tag = 0;
            this.trang_thai.ten = "";
            this.trang_thai.Text = "Hoàn thành";
            this.trang_thai.TextChanged += new System.EventHandler(this.trang_thai_TextChanged);
            // 
            // huyen
            // 
            appearance176.FontData.UnderlineAsString = "True";
            this.huyen.Appearance = appearance176;
            this.huyen.Checked = true;
            this.huyen.CheckState = System.Windows.Forms.CheckState.Checked;
            this.huyen.Location = new System.Drawing.Point(640, 89);
            this.huyen.Name = "huyen";
            this.huyen.Size = new System.Drawing.Size(35, 19);
            this.huyen.TabIndex = 182;
            this.huyen.Text = "6";
            this.huyen.CheckedChanged += new System.EventHandler(this.huyen_CheckedChanged);
            // 
            // ghi_chu
            // 
            appearance177.FontData.UnderlineAsString = "True";
            this.ghi_chu.Appearance = appearance177;
            this.ghi_chu.Checked = true;
            this.ghi_chu.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ghi_chu.Location = new System.Drawing.Point(1077, 89);
            this.ghi_chu.Name = "ghi_chu";
            this.ghi_chu.Size = new System.Drawing.Size(35, 19);
            this.ghi_chu.TabIndex = 183;
            this.ghi_chu.Text = "14";
            this.ghi_chu.CheckedChanged += new System.EventHandler(this.ghi_chu_CheckedChanged);
            // 
            // chk_bill_td
            // 
            appearance178.FontData.UnderlineAsString = "True";
            this.chk_bill_td.Appearance = appearance178;
            this.chk_bill_td.Location = new System.Drawing.Point(5, 85);
            this.chk_bill_td.Name = "chk_bill_td";
            this.chk_bill_td.Size = new System.Drawing.Size(109, 19);
            this.chk_bill_td.TabIndex = 184;
            this.chk_bill_td.Text = "Bill tự động";
            this.chk_bill_td.CheckedChanged += new System.EventHandler(this.chk_bill_td_CheckedChanged);
            // 
            // btn_ktra_bill
            // 
            this.btn_ktra_bill.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.btn_ktra_bill.Location = new System.Drawing.Point(369, 531);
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
            this.so_hieu.Location = new System.Drawing.Point(1233, 81);
            this.so_hieu.Name = "so_hieu";
            this.so_hieu.Size = new System.Drawing.Size(99, 21);
            this.so_hieu.TabIndex = 187;
            this.so_hieu.Click += new System.EventHandler(this.so_hieu_Click);
            this.so_hieu.TextChanged += new System.EventHandler(this.so_hieu_TextChanged);
            this.so_hieu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.so_hieu_KeyDown);
            this.so_hieu.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.so_hieu_KeyPress);
            this.so_hieu.Leave += new System.EventHandler(this.so_hieu_Leave);
            // 
            // kluong_qd
            // 
            appearance179.FontData.UnderlineAsString = "True";
            this.kluong_qd.Appearance = appearance179;
            this.kluong_qd.Checked = true;
            this.kluong_qd.CheckState = System.Windows.Forms.CheckState.Checked;
            this.kluong_qd.Location = new System.Drawing.Point(1289, 531);
            this.kluong_qd.Name = "kluong_qd";
            this.kluong_qd.Size = new System.Drawing.Size(35, 19);
            this.kluong_qd.TabIndex = 188;
            this.kluong_qd.Text = "15";
            this.kluong_qd.Visible = false;
            this.kluong_qd.CheckedChanged += new System.EventHandler(this.kluong_qd_CheckedChanged);
            // 
            // ng_nhan
            // 
            appearance180.FontData.UnderlineAsString = "True";
            this.ng_nhan.Appearance = appearance180;
            this.ng_nhan.Checked = true;
            this.ng_nhan.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ng_nhan.Location = new System.Drawing.Point(1182, 89);
            this.ng_nhan.Name = "ng_nhan";
            this.ng_nhan.Size = new System.Drawing.Size(35, 19);
            this.ng_nhan.TabIndex = 189;
            this.ng_nhan.Text = "16";
            this.ng_nhan.CheckedChanged += new System.EventHandler(this.ng_nhan_CheckedChanged);
            // 
            // ng_phat
            // 
            appearance181.FontData.UnderlineAsString = "True";
            this.ng_phat.Appearance = appearance181;
            this.ng_phat.Checked = true;
            this.ng_phat.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ng_phat.Location = new System.Drawing.Point(1257, 541);
            this.ng_phat.Name = "ng_phat";
            this.ng_phat.Size = new System.Drawing.Size(35, 19);
            this.ng_phat.TabIndex = 190;
            this.ng_phat.Text = "17";
            this.ng_phat.Visible = false;
            this.ng_phat.CheckedChanged += new System.EventHandler(this.ng_phat_CheckedChanged);
            // 
            // tinh_gui
            // 
            appearance182.ForeColor = System.Drawing.Color.MediumBlue;
            appearance182.TextHAlignAsString = "Center";
            this.tinh_gui.Appearance = appearance182;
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
            this.tinh_gui.Visible = false;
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
            this.knoi.Location = new System.Drawing.Point(829, 559);
            this.knoi.Name = "knoi";
            this.knoi.Size = new System.Drawing.Size(111, 21);
            this.knoi.TabIndex = 4;
            this.knoi.ValueMember = "ma";
            this.knoi.Visible = false;
            // 
            // lbl_knoi
            // 
            this.lbl_knoi.Font = new System.Drawing.Font("Times New Roman", 11F);
            this.lbl_knoi.Location = new System.Drawing.Point(777, 559);
            this.lbl_knoi.Name = "lbl_knoi";
            this.lbl_knoi.Size = new System.Drawing.Size(59, 21);
            this.lbl_knoi.TabIndex = 194;
            this.lbl_knoi.Text = "Kết nối";
            this.lbl_knoi.Visible = false;
            // 
            // btn_mau
            // 
            this.btn_mau.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.btn_mau.Location = new System.Drawing.Point(481, 50);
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
            this.ultraLabel8.Location = new System.Drawing.Point(293, 17);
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
            this.gio_nh.Location = new System.Drawing.Point(325, 17);
            this.gio_nh.Name = "gio_nh";
            this.gio_nh.Size = new System.Drawing.Size(50, 21);
            this.gio_nh.TabIndex = 2;
            // 
            // ten_ctu
            // 
            this.ten_ctu.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.ten_ctu.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance183.BackColor = System.Drawing.SystemColors.Window;
            appearance183.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ten_ctu.DisplayLayout.Appearance = appearance183;
            this.ten_ctu.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ten_ctu.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance184.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance184.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance184.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalBump;
            appearance184.BorderColor = System.Drawing.SystemColors.Window;
            this.ten_ctu.DisplayLayout.GroupByBox.Appearance = appearance184;
            appearance185.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ten_ctu.DisplayLayout.GroupByBox.BandLabelAppearance = appearance185;
            this.ten_ctu.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance186.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance186.BackColor2 = System.Drawing.SystemColors.Control;
            appearance186.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
            appearance186.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ten_ctu.DisplayLayout.GroupByBox.PromptAppearance = appearance186;
            this.ten_ctu.DisplayLayout.MaxColScrollRegions = 1;
            this.ten_ctu.DisplayLayout.MaxRowScrollRegions = 1;
            appearance187.BackColor = System.Drawing.SystemColors.Window;
            appearance187.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ten_ctu.DisplayLayout.Override.ActiveCellAppearance = appearance187;
            appearance188.BackColor = System.Drawing.SystemColors.Highlight;
            appearance188.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ten_ctu.DisplayLayout.Override.ActiveRowAppearance = appearance188;
            this.ten_ctu.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ten_ctu.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance189.BackColor = System.Drawing.SystemColors.Window;
            this.ten_ctu.DisplayLayout.Override.CardAreaAppearance = appearance189;
            appearance190.BorderColor = System.Drawing.Color.Silver;
            appearance190.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ten_ctu.DisplayLayout.Override.CellAppearance = appearance190;
            this.ten_ctu.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ten_ctu.DisplayLayout.Override.CellPadding = 0;
            appearance191.BackColor = System.Drawing.SystemColors.Control;
            appearance191.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance191.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance191.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
            appearance191.BorderColor = System.Drawing.SystemColors.Window;
            this.ten_ctu.DisplayLayout.Override.GroupByRowAppearance = appearance191;
            appearance192.TextHAlignAsString = "Left";
            this.ten_ctu.DisplayLayout.Override.HeaderAppearance = appearance192;
            this.ten_ctu.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ten_ctu.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance193.BackColor = System.Drawing.SystemColors.Window;
            appearance193.BorderColor = System.Drawing.Color.Silver;
            this.ten_ctu.DisplayLayout.Override.RowAppearance = appearance193;
            this.ten_ctu.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance194.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ten_ctu.DisplayLayout.Override.TemplateAddRowAppearance = appearance194;
            this.ten_ctu.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ten_ctu.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ten_ctu.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ten_ctu.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.ten_ctu.kieu = null;
            this.ten_ctu.Location = new System.Drawing.Point(700, 15);
            this.ten_ctu.Name = "ten_ctu";
            this.ten_ctu.Size = new System.Drawing.Size(236, 22);
            this.ten_ctu.TabIndex = 7;
            this.ten_ctu.ten = "";
            this.ten_ctu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ten_ctu_KeyDown);
            this.ten_ctu.Leave += new System.EventHandler(this.ten_ctu_Leave);
            // 
            // dr_dchi
            // 
            appearance195.BackColor = System.Drawing.SystemColors.Window;
            appearance195.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.dr_dchi.DisplayLayout.Appearance = appearance195;
            this.dr_dchi.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.dr_dchi.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dr_dchi.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance196.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance196.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance196.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalBump;
            appearance196.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_dchi.DisplayLayout.GroupByBox.Appearance = appearance196;
            appearance197.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_dchi.DisplayLayout.GroupByBox.BandLabelAppearance = appearance197;
            this.dr_dchi.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance198.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance198.BackColor2 = System.Drawing.SystemColors.Control;
            appearance198.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
            appearance198.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_dchi.DisplayLayout.GroupByBox.PromptAppearance = appearance198;
            this.dr_dchi.DisplayLayout.LoadStyle = Infragistics.Win.UltraWinGrid.LoadStyle.LoadOnDemand;
            this.dr_dchi.DisplayLayout.MaxColScrollRegions = 1;
            this.dr_dchi.DisplayLayout.MaxRowScrollRegions = 1;
            appearance199.BackColor = System.Drawing.SystemColors.Window;
            appearance199.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dr_dchi.DisplayLayout.Override.ActiveCellAppearance = appearance199;
            appearance200.BackColor = System.Drawing.SystemColors.Highlight;
            appearance200.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dr_dchi.DisplayLayout.Override.ActiveRowAppearance = appearance200;
            this.dr_dchi.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.dr_dchi.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance201.BackColor = System.Drawing.SystemColors.Window;
            this.dr_dchi.DisplayLayout.Override.CardAreaAppearance = appearance201;
            appearance202.BorderColor = System.Drawing.Color.Silver;
            appearance202.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dr_dchi.DisplayLayout.Override.CellAppearance = appearance202;
            this.dr_dchi.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.dr_dchi.DisplayLayout.Override.CellPadding = 0;
        }
    }
}
