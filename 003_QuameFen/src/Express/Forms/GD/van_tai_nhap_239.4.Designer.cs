#pragma warning disable 1591

namespace Express.Forms.GD
{
    partial class van_tai_nhap_239
    {
        private void InitializeComponentPart6()
        {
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
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(van_tai_nhap_239));
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem12 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma");
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Descending, false);
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            // 
            // ma1
            // 
            this.ma1.TabIndex = 437;
            this.ma1.ten = "";
            this.ma1.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(309, 91);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 14);
            this.label1.TabIndex = 438;
            this.label1.Text = "T.Tải xe";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(4, 158);
            this.label15.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(43, 14);
            this.label15.TabIndex = 439;
            this.label15.Text = "Biển xe";
            // 
            // kluong
            // 
            appearance8.TextHAlignAsString = "Right";
            this.kluong.Appearance = appearance8;
            this.kluong.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kluong.gchu = "";
            this.kluong.Location = new System.Drawing.Point(360, 119);
            this.kluong.MaskInput = "{LOC}n,nnn,nnn,nnn.nnnn";
            this.kluong.Name = "kluong";
            this.kluong.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.kluong.PromptChar = ' ';
            this.kluong.Size = new System.Drawing.Size(131, 25);
            this.kluong.so_nguyen = 10;
            this.kluong.so_tp = 4;
            this.kluong.TabIndex = 11;
            this.kluong.KeyDown += new System.Windows.Forms.KeyEventHandler(this.kluong_KeyDown);
            this.kluong.Leave += new System.EventHandler(this.kluong_Leave_1);
            // 
            // loai_xe
            // 
            this.loai_xe.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.loai_xe.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance9.BackColor = System.Drawing.SystemColors.Window;
            appearance9.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.loai_xe.DisplayLayout.Appearance = appearance9;
            this.loai_xe.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.loai_xe.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance10.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance10.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance10.BorderColor = System.Drawing.SystemColors.Window;
            this.loai_xe.DisplayLayout.GroupByBox.Appearance = appearance10;
            appearance11.ForeColor = System.Drawing.SystemColors.GrayText;
            this.loai_xe.DisplayLayout.GroupByBox.BandLabelAppearance = appearance11;
            this.loai_xe.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance12.BackColor2 = System.Drawing.SystemColors.Control;
            appearance12.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance12.ForeColor = System.Drawing.SystemColors.GrayText;
            this.loai_xe.DisplayLayout.GroupByBox.PromptAppearance = appearance12;
            this.loai_xe.DisplayLayout.MaxColScrollRegions = 1;
            this.loai_xe.DisplayLayout.MaxRowScrollRegions = 1;
            appearance13.BackColor = System.Drawing.SystemColors.Window;
            appearance13.ForeColor = System.Drawing.SystemColors.ControlText;
            this.loai_xe.DisplayLayout.Override.ActiveCellAppearance = appearance13;
            appearance14.BackColor = System.Drawing.SystemColors.Highlight;
            appearance14.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.loai_xe.DisplayLayout.Override.ActiveRowAppearance = appearance14;
            this.loai_xe.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.loai_xe.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance15.BackColor = System.Drawing.SystemColors.Window;
            this.loai_xe.DisplayLayout.Override.CardAreaAppearance = appearance15;
            appearance16.BorderColor = System.Drawing.Color.Silver;
            appearance16.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.loai_xe.DisplayLayout.Override.CellAppearance = appearance16;
            this.loai_xe.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.loai_xe.DisplayLayout.Override.CellPadding = 0;
            appearance17.BackColor = System.Drawing.SystemColors.Control;
            appearance17.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance17.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance17.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance17.BorderColor = System.Drawing.SystemColors.Window;
            this.loai_xe.DisplayLayout.Override.GroupByRowAppearance = appearance17;
            appearance18.TextHAlignAsString = "Left";
            this.loai_xe.DisplayLayout.Override.HeaderAppearance = appearance18;
            this.loai_xe.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.loai_xe.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance19.BackColor = System.Drawing.SystemColors.Window;
            appearance19.BorderColor = System.Drawing.Color.Silver;
            this.loai_xe.DisplayLayout.Override.RowAppearance = appearance19;
            this.loai_xe.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance24.BackColor = System.Drawing.SystemColors.ControlLight;
            this.loai_xe.DisplayLayout.Override.TemplateAddRowAppearance = appearance24;
            this.loai_xe.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.loai_xe.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.loai_xe.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.loai_xe.kieu = null;
            this.loai_xe.Location = new System.Drawing.Point(360, 153);
            this.loai_xe.Name = "loai_xe";
            this.loai_xe.Size = new System.Drawing.Size(131, 22);
            this.loai_xe.TabIndex = 14;
            this.loai_xe.ten = "";
            this.loai_xe.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.loai_xe_InitializeLayout);
            this.loai_xe.KeyDown += new System.Windows.Forms.KeyEventHandler(this.loai_xe_KeyDown);
            this.loai_xe.Leave += new System.EventHandler(this.loai_xe_Leave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(309, 156);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(42, 14);
            this.label2.TabIndex = 443;
            this.label2.Text = "Loại xe";
            // 
            // dia_chi
            // 
            this.dia_chi.Location = new System.Drawing.Point(526, 683);
            this.dia_chi.Name = "dia_chi";
            this.dia_chi.Size = new System.Drawing.Size(100, 20);
            this.dia_chi.TabIndex = 448;
            this.dia_chi.Visible = false;
            this.dia_chi.TextChanged += new System.EventHandler(this.dia_chi_TextChanged);
            // 
            // lbl_loi
            // 
            this.lbl_loi.AutoSize = true;
            this.lbl_loi.Location = new System.Drawing.Point(207, 32);
            this.lbl_loi.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_loi.Name = "lbl_loi";
            this.lbl_loi.Size = new System.Drawing.Size(0, 14);
            this.lbl_loi.TabIndex = 450;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(1180, 4);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(48, 14);
            this.label14.TabIndex = 451;
            this.label14.Text = "Ngày HT";
            // 
            // btnchon
            // 
            appearance37.Image = resources.GetObject("appearance24.Image");
            appearance37.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance37.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.btnchon.Appearance = appearance37;
            this.btnchon.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            this.btnchon.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance25.Image = resources.GetObject("appearance25.Image");
            this.btnchon.HotTrackAppearance = appearance25;
            this.btnchon.ImageSize = new System.Drawing.Size(14, 12);
            this.btnchon.ImageTransparentColor = System.Drawing.Color.White;
            this.btnchon.Location = new System.Drawing.Point(1298, 235);
            this.btnchon.Margin = new System.Windows.Forms.Padding(0);
            this.btnchon.Name = "btnchon";
            this.btnchon.ShowOutline = false;
            this.btnchon.Size = new System.Drawing.Size(27, 25);
            this.btnchon.TabIndex = 453;
            this.btnchon.Click += new System.EventHandler(this.btnchon_Click);
            // 
            // so_hieu
            // 
            this.so_hieu.Location = new System.Drawing.Point(361, 27);
            this.so_hieu.Name = "so_hieu";
            this.so_hieu.Size = new System.Drawing.Size(131, 20);
            this.so_hieu.TabIndex = 2;
            this.so_hieu.TextChanged += new System.EventHandler(this.so_hieu_TextChanged);
            this.so_hieu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.so_hieu_KeyDown);
            // 
            // bill_tong
            // 
            this.bill_tong.Location = new System.Drawing.Point(207, 27);
            this.bill_tong.Name = "bill_tong";
            this.bill_tong.Size = new System.Drawing.Size(94, 20);
            this.bill_tong.TabIndex = 1;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(159, 31);
            this.label41.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(47, 14);
            this.label41.TabIndex = 456;
            this.label41.Text = "Bill Tổng";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(266, 680);
            this.label42.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(57, 14);
            this.label42.TabIndex = 459;
            this.label42.Text = "Nghỉ / đêm";
            // 
            // ngay_nghi
            // 
            this.ngay_nghi.AutoSize = true;
            this.ngay_nghi.Location = new System.Drawing.Point(663, 689);
            this.ngay_nghi.Name = "ngay_nghi";
            this.ngay_nghi.Size = new System.Drawing.Size(15, 14);
            this.ngay_nghi.TabIndex = 30;
            this.ngay_nghi.UseVisualStyleBackColor = true;
            this.ngay_nghi.CheckedChanged += new System.EventHandler(this.ngay_nghi_CheckedChanged);
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(793, 690);
            this.label43.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(51, 14);
            this.label43.TabIndex = 461;
            this.label43.Text = "Phút nghỉ";
            // 
            // gio_nghi
            // 
            appearance26.TextHAlignAsString = "Right";
            this.gio_nghi.Appearance = appearance26;
            this.gio_nghi.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gio_nghi.gchu = "";
            this.gio_nghi.Location = new System.Drawing.Point(852, 681);
            this.gio_nghi.MaskInput = "{LOC}n,nnn,nnn,nnn.nn";
            this.gio_nghi.Name = "gio_nghi";
            this.gio_nghi.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.gio_nghi.PromptChar = ' ';
            this.gio_nghi.Size = new System.Drawing.Size(100, 25);
            this.gio_nghi.so_nguyen = 10;
            this.gio_nghi.so_tp = 2;
            this.gio_nghi.TabIndex = 17;
            this.gio_nghi.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gio_nghi_KeyDown);
            // 
            // gio_thuong
            // 
            appearance27.TextHAlignAsString = "Right";
            this.gio_thuong.Appearance = appearance27;
            this.gio_thuong.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gio_thuong.gchu = "";
            this.gio_thuong.Location = new System.Drawing.Point(1012, 681);
            this.gio_thuong.MaskInput = "{LOC}n,nnn,nnn,nnn.nn";
            this.gio_thuong.Name = "gio_thuong";
            this.gio_thuong.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.gio_thuong.PromptChar = ' ';
            this.gio_thuong.Size = new System.Drawing.Size(128, 25);
            this.gio_thuong.so_nguyen = 10;
            this.gio_thuong.so_tp = 2;
            this.gio_thuong.TabIndex = 18;
            this.gio_thuong.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gio_thuong_KeyDown);
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(953, 688);
            this.label44.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(66, 14);
            this.label44.TabIndex = 463;
            this.label44.Text = "Phút thường";
            // 
            // p_ktra
            // 
            this.p_ktra.BackColor = System.Drawing.Color.Lime;
            this.p_ktra.Controls.Add(this.label45);
            this.p_ktra.Location = new System.Drawing.Point(384, 181);
            this.p_ktra.Name = "p_ktra";
            this.p_ktra.Size = new System.Drawing.Size(71, 35);
            this.p_ktra.TabIndex = 464;
            this.p_ktra.Visible = false;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(23, 12);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(22, 14);
            this.label45.TabIndex = 0;
            this.label45.Text = "OK";
            // 
            // boc_xep
            // 
            this.boc_xep.AutoSize = true;
            this.boc_xep.Location = new System.Drawing.Point(59, 192);
            this.boc_xep.Name = "boc_xep";
            this.boc_xep.Size = new System.Drawing.Size(15, 14);
            this.boc_xep.TabIndex = 31;
            this.boc_xep.UseVisualStyleBackColor = true;
            this.boc_xep.CheckedChanged += new System.EventHandler(this.boc_xep_CheckedChanged);
            this.boc_xep.Click += new System.EventHandler(this.boc_xep_Click);
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(4, 190);
            this.label46.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(47, 14);
            this.label46.TabIndex = 466;
            this.label46.Text = "Bốc xếp";
            // 
            // quay_xe
            // 
            this.quay_xe.AutoSize = true;
            this.quay_xe.Location = new System.Drawing.Point(137, 190);
            this.quay_xe.Name = "quay_xe";
            this.quay_xe.Size = new System.Drawing.Size(15, 14);
            this.quay_xe.TabIndex = 32;
            this.quay_xe.UseVisualStyleBackColor = true;
            this.quay_xe.CheckedChanged += new System.EventHandler(this.quay_xe_CheckedChanged);
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(89, 189);
            this.label47.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(48, 14);
            this.label47.TabIndex = 468;
            this.label47.Text = "Quay xe";
            // 
            // khong_tai
            // 
            this.khong_tai.AutoSize = true;
            this.khong_tai.Location = new System.Drawing.Point(105, 680);
            this.khong_tai.Name = "khong_tai";
            this.khong_tai.Size = new System.Drawing.Size(15, 14);
            this.khong_tai.TabIndex = 34;
            this.khong_tai.UseVisualStyleBackColor = true;
            this.khong_tai.CheckedChanged += new System.EventHandler(this.khong_tai_CheckedChanged);
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(589, 679);
            this.label48.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(52, 14);
            this.label48.TabIndex = 470;
            this.label48.Text = "Không tải";
            // 
            // thu_khay
            // 
            this.thu_khay.AutoSize = true;
            this.thu_khay.Location = new System.Drawing.Point(20, 681);
            this.thu_khay.Name = "thu_khay";
            this.thu_khay.Size = new System.Drawing.Size(15, 14);
            this.thu_khay.TabIndex = 33;
            this.thu_khay.UseVisualStyleBackColor = true;
            this.thu_khay.CheckedChanged += new System.EventHandler(this.thu_khay_CheckedChanged);
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(518, 680);
            this.label49.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(51, 14);
            this.label49.TabIndex = 472;
            this.label49.Text = "Thu khay";
            // 
            // chu_nhat
            // 
            this.chu_nhat.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.chu_nhat.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            valueListItem7.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem7.DataValue = "0";
            valueListItem7.DisplayText = "0";
            valueListItem8.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem8.DataValue = "1";
            valueListItem8.DisplayText = "1";
            valueListItem9.DataValue = "2";
            valueListItem9.DisplayText = "2";
            valueListItem10.DataValue = "3";
            valueListItem10.DisplayText = "3";
            valueListItem11.DataValue = "4";
            valueListItem11.DisplayText = "4";
            valueListItem12.DataValue = "5";
            valueListItem12.DisplayText = "5";
            this.chu_nhat.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem7,
            valueListItem8,
            valueListItem9,
            valueListItem10,
            valueListItem11,
            valueListItem12});
            this.chu_nhat.kieu = null;
            this.chu_nhat.Location = new System.Drawing.Point(64, 674);
            this.chu_nhat.Name = "chu_nhat";
            this.chu_nhat.Size = new System.Drawing.Size(94, 25);
            this.chu_nhat.TabIndex = 475;
            this.chu_nhat.ten = "";
            this.chu_nhat.Visible = false;
            this.chu_nhat.ValueChanged += new System.EventHandler(this.chu_nhat_ValueChanged);
            // 
            // txt_cn
            // 
            this.txt_cn.AutoSize = true;
            this.txt_cn.Location = new System.Drawing.Point(622, 685);
            this.txt_cn.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.txt_cn.MaximumSize = new System.Drawing.Size(0, 30);
            this.txt_cn.MinimumSize = new System.Drawing.Size(0, 30);
            this.txt_cn.Name = "txt_cn";
            this.txt_cn.Size = new System.Drawing.Size(49, 30);
            this.txt_cn.TabIndex = 476;
            this.txt_cn.Text = "Ngày CN";
            this.txt_cn.Visible = false;
            // 
            // chk2dau
            // 
            this.chk2dau.AutoSize = true;
            this.chk2dau.Location = new System.Drawing.Point(705, 686);
            this.chk2dau.Name = "chk2dau";
            this.chk2dau.Size = new System.Drawing.Size(15, 14);
            this.chk2dau.TabIndex = 477;
            this.chk2dau.UseVisualStyleBackColor = true;
            this.chk2dau.Visible = false;
            this.chk2dau.CheckedChanged += new System.EventHandler(this.chk2dau_CheckedChanged);
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(645, 686);
            this.label38.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(59, 14);
            this.label38.TabIndex = 478;
            this.label38.Text = "BX 2 chiều";
            this.label38.Visible = false;
            // 
            // trong_tai
            // 
            appearance28.TextHAlignAsString = "Right";
            this.trong_tai.Appearance = appearance28;
            this.trong_tai.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.trong_tai.gchu = "";
            this.trong_tai.Location = new System.Drawing.Point(359, 85);
            this.trong_tai.MaskInput = "{LOC}n,nnn,nnn,nnn.nnnn";
            this.trong_tai.Name = "trong_tai";
            this.trong_tai.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.trong_tai.PromptChar = ' ';
            this.trong_tai.Size = new System.Drawing.Size(133, 25);
            this.trong_tai.so_nguyen = 10;
            this.trong_tai.so_tp = 4;
            this.trong_tai.TabIndex = 8;
            this.trong_tai.KeyDown += new System.Windows.Forms.KeyEventHandler(this.trong_tai_KeyDown);
            this.trong_tai.Leave += new System.EventHandler(this.trong_tai_Leave);
            // 
            // gr_billkh
            // 
            this.ultraDataSource3.Band.Columns.AddRange(new object[] {
            ultraDataColumn5});
            this.gr_billkh.DataSource = this.ultraDataSource3;
            appearance29.BackColor = System.Drawing.SystemColors.Window;
            appearance29.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gr_billkh.DisplayLayout.Appearance = appearance29;
            ultraGridColumn1.Header.Caption = "Bill khách hàng";
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Width = 180;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1});
            ultraGridBand1.GroupHeadersVisible = false;
            this.gr_billkh.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.gr_billkh.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gr_billkh.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gr_billkh.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance1.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance1.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance1.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_billkh.DisplayLayout.GroupByBox.Appearance = appearance1;
            appearance2.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_billkh.DisplayLayout.GroupByBox.BandLabelAppearance = appearance2;
            this.gr_billkh.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance3.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance3.BackColor2 = System.Drawing.SystemColors.Control;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_billkh.DisplayLayout.GroupByBox.PromptAppearance = appearance3;
            this.gr_billkh.DisplayLayout.MaxColScrollRegions = 1;
            this.gr_billkh.DisplayLayout.MaxRowScrollRegions = 1;
            appearance4.BackColor = System.Drawing.SystemColors.Window;
            appearance4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gr_billkh.DisplayLayout.Override.ActiveCellAppearance = appearance4;
            appearance5.BackColor = System.Drawing.SystemColors.Highlight;
            appearance5.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gr_billkh.DisplayLayout.Override.ActiveRowAppearance = appearance5;
            this.gr_billkh.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.gr_billkh.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gr_billkh.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance6.BackColor = System.Drawing.SystemColors.Window;
            this.gr_billkh.DisplayLayout.Override.CardAreaAppearance = appearance6;
            appearance7.BorderColor = System.Drawing.Color.Silver;
            appearance7.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gr_billkh.DisplayLayout.Override.CellAppearance = appearance7;
            this.gr_billkh.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.gr_billkh.DisplayLayout.Override.CellPadding = 0;
            appearance20.BackColor = System.Drawing.SystemColors.Control;
            appearance20.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance20.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance20.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance20.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_billkh.DisplayLayout.Override.GroupByRowAppearance = appearance20;
            appearance21.TextHAlignAsString = "Left";
            this.gr_billkh.DisplayLayout.Override.HeaderAppearance = appearance21;
            this.gr_billkh.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gr_billkh.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance22.BackColor = System.Drawing.SystemColors.Window;
            appearance22.BorderColor = System.Drawing.Color.Silver;
            this.gr_billkh.DisplayLayout.Override.RowAppearance = appearance22;
            this.gr_billkh.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ColumnChooserButton;
            this.gr_billkh.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.gr_billkh.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gr_billkh.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            appearance23.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gr_billkh.DisplayLayout.Override.TemplateAddRowAppearance = appearance23;
            this.gr_billkh.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gr_billkh.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gr_billkh.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.gr_billkh.Font = new System.Drawing.Font("Times New Roman", 11F);
            this.gr_billkh.Location = new System.Drawing.Point(730, 686);
            this.gr_billkh.Name = "gr_billkh";
            this.gr_billkh.Size = new System.Drawing.Size(159, 30);
            this.gr_billkh.TabIndex = 1;
            this.gr_billkh.Visible = false;
            this.gr_billkh.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gr_billkh_InitializeLayout);
            this.gr_billkh.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.gr_billkh_BeforeRowsDeleted);
            this.gr_billkh.Error += new Infragistics.Win.UltraWinGrid.ErrorEventHandler(this.gr_billkh_Error);
            this.gr_billkh.BeforeMultiCellOperation += new Infragistics.Win.UltraWinGrid.BeforeMultiCellOperationEventHandler(this.gr_billkh_BeforeMultiCellOperation);
            this.gr_billkh.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.gr_billkh_ClickCell);
            this.gr_billkh.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gr_billkh_KeyDown);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(4, 62);
            this.label28.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(37, 14);
            this.label28.TabIndex = 480;
            this.label28.Text = "Bill KH";
            // 
            // chksieuthi
            // 
            this.chksieuthi.AutoSize = true;
            this.chksieuthi.Location = new System.Drawing.Point(171, 685);
            this.chksieuthi.Name = "chksieuthi";
            this.chksieuthi.Size = new System.Drawing.Size(15, 14);
            this.chksieuthi.TabIndex = 481;
            this.chksieuthi.UseVisualStyleBackColor = true;
            this.chksieuthi.CheckedChanged += new System.EventHandler(this.chksieuthi_CheckedChanged);
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(176, 682);
            this.label39.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(54, 14);
            this.label39.TabIndex = 482;
            this.label39.Text = "Đi siêu thị";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(159, 94);
            this.label40.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(38, 14);
            this.label40.TabIndex = 483;
            this.label40.Text = "Số KM";
            // 
            // sokm
            // 
            appearance30.TextHAlignAsString = "Right";
            this.sokm.Appearance = appearance30;
            this.sokm.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sokm.gchu = "";
            this.sokm.Location = new System.Drawing.Point(207, 87);
            this.sokm.MaskInput = "{LOC}n,nnn,nnn,nnn.nnnn";
            this.sokm.Name = "sokm";
            this.sokm.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.sokm.PromptChar = ' ';
            this.sokm.Size = new System.Drawing.Size(94, 25);
            this.sokm.so_nguyen = 10;
            this.sokm.so_tp = 4;
            this.sokm.TabIndex = 7;
            this.sokm.KeyDown += new System.Windows.Forms.KeyEventHandler(this.sokm_KeyDown);
            this.sokm.Leave += new System.EventHandler(this.sokm_Leave);
            // 
            // txtmakh
            // 
            this.txtmakh.Location = new System.Drawing.Point(1130, 686);
            this.txtmakh.Name = "txtmakh";
            this.txtmakh.Size = new System.Drawing.Size(128, 20);
            this.txtmakh.TabIndex = 484;
            this.txtmakh.Visible = false;
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(-184, 691);
            this.label56.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(38, 14);
            this.label56.TabIndex = 486;
            this.label56.Text = "Km PS";
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(174, 689);
            this.label58.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(35, 14);
            this.label58.TabIndex = 488;
            this.label58.Text = "Hệ số";
            // 
            // he_so
            // 
            appearance31.TextHAlignAsString = "Right";
            this.he_so.Appearance = appearance31;
            this.he_so.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.he_so.gchu = "";
            this.he_so.Location = new System.Drawing.Point(41, 684);
            this.he_so.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.he_so.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn.nn";
            this.he_so.Name = "he_so";
            this.he_so.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.he_so.PromptChar = ' ';
            this.he_so.Size = new System.Drawing.Size(128, 25);
            this.he_so.so_nguyen = 13;
            this.he_so.so_tp = 2;
            this.he_so.TabIndex = 21;
            this.he_so.Leave += new System.EventHandler(this.he_so_Leave);
            // 
            // km_psinh
            // 
            appearance32.TextHAlignAsString = "Right";
            this.km_psinh.Appearance = appearance32;
            this.km_psinh.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.km_psinh.gchu = "";
            this.km_psinh.Location = new System.Drawing.Point(-123, 682);
            this.km_psinh.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.km_psinh.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn.nn";
            this.km_psinh.Name = "km_psinh";
            this.km_psinh.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.km_psinh.PromptChar = ' ';
            this.km_psinh.Size = new System.Drawing.Size(95, 25);
            this.km_psinh.so_nguyen = 13;
            this.km_psinh.so_tp = 2;
            this.km_psinh.TabIndex = 20;
            this.km_psinh.Leave += new System.EventHandler(this.km_psinh_Leave);
            // 
            // dongia
            // 
            appearance33.TextHAlignAsString = "Right";
            this.dongia.Appearance = appearance33;
            this.dongia.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dongia.gchu = "";
            this.dongia.Location = new System.Drawing.Point(243, 683);
            this.dongia.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.dongia.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn.nn";
            this.dongia.Name = "dongia";
            this.dongia.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.dongia.PromptChar = ' ';
            this.dongia.Size = new System.Drawing.Size(100, 25);
            this.dongia.so_nguyen = 13;
            this.dongia.so_tp = 2;
            this.dongia.TabIndex = 22;
            this.dongia.Leave += new System.EventHandler(this.dongia_Leave);
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(377, 689);
            this.label59.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(45, 14);
            this.label59.TabIndex = 490;
            this.label59.Text = "Đơn giá";
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Location = new System.Drawing.Point(345, 693);
            this.label60.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(47, 14);
            this.label60.TabIndex = 491;
            this.label60.Text = "Tổng PS";
            // 
            // tong_psinh
            // 
            appearance34.TextHAlignAsString = "Right";
            this.tong_psinh.Appearance = appearance34;
            this.tong_psinh.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tong_psinh.gchu = "";
            this.tong_psinh.Location = new System.Drawing.Point(404, 683);
            this.tong_psinh.MaskInput = "{LOC}nnn,nnn,nnn,nnn,nnn";
            this.tong_psinh.Name = "tong_psinh";
            this.tong_psinh.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tong_psinh.PromptChar = ' ';
            this.tong_psinh.Size = new System.Drawing.Size(127, 25);
            this.tong_psinh.so_nguyen = 15;
            this.tong_psinh.TabIndex = 23;
            this.tong_psinh.ValueChanged += new System.EventHandler(this.tong_psinh_ValueChanged);
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(159, 189);
            this.label61.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(42, 14);
            this.label61.TabIndex = 492;
            this.label61.Text = "Số kiện";
            // 
            // txtsokien
            // 
            appearance35.TextHAlignAsString = "Right";
            this.txtsokien.Appearance = appearance35;
            this.txtsokien.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtsokien.gchu = "";
            this.txtsokien.Location = new System.Drawing.Point(207, 184);
            this.txtsokien.MaskInput = "{LOC}nnn,nnn,nnn,nnn,nnn";
            this.txtsokien.Name = "txtsokien";
            this.txtsokien.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtsokien.PromptChar = ' ';
            this.txtsokien.Size = new System.Drawing.Size(94, 25);
            this.txtsokien.so_nguyen = 15;
            this.txtsokien.TabIndex = 15;
            // 
            // txtsokien_rot
            // 
            appearance36.TextHAlignAsString = "Right";
            this.txtsokien_rot.Appearance = appearance36;
            this.txtsokien_rot.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtsokien_rot.gchu = "";
            this.txtsokien_rot.Location = new System.Drawing.Point(1042, 689);
            this.txtsokien_rot.MaskInput = "{LOC}nnn,nnn,nnn,nnn,nnn";
            this.txtsokien_rot.Name = "txtsokien_rot";
            this.txtsokien_rot.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtsokien_rot.PromptChar = ' ';
            this.txtsokien_rot.Size = new System.Drawing.Size(98, 25);
            this.txtsokien_rot.so_nguyen = 15;
            this.txtsokien_rot.TabIndex = 493;
            this.txtsokien_rot.Visible = false;
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(159, 121);
            this.label63.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(32, 14);
            this.label63.TabIndex = 494;
            this.label63.Text = "Kênh";
            // 
            // dr_kenh
            // 
            this.dr_kenh.FormattingEnabled = true;
            this.dr_kenh.kieu = null;
            this.dr_kenh.Location = new System.Drawing.Point(207, 121);
            this.dr_kenh.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.dr_kenh.Name = "dr_kenh";
            this.dr_kenh.Size = new System.Drawing.Size(94, 22);
            this.dr_kenh.TabIndex = 10;
            this.dr_kenh.ten = "";
            this.dr_kenh.Leave += new System.EventHandler(this.dr_kenh_Leave);
            // 
            // van_tai_nhap_239
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1344, 709);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.dr_kenh);
            this.Controls.Add(this.label63);
            this.Controls.Add(this.xang_dau_tp);
            this.Controls.Add(this.txtsokien_rot);
            this.Controls.Add(this.xang_dau);
            this.Controls.Add(this.label62);
            this.Controls.Add(this.txtsokien);
            this.Controls.Add(this.label61);
            this.Controls.Add(this.tong_psinh);
            this.Controls.Add(this.label60);
            this.Controls.Add(this.dongia);
            this.Controls.Add(this.k_tai_tp);
            this.Controls.Add(this.label59);
            this.Controls.Add(this.cuoc_tkhay_tp);
            this.Controls.Add(this.them_gio_tp);
            this.Controls.Add(this.km_psinh);
            this.Controls.Add(this.kluong_qd);
            this.Controls.Add(this.he_so);
            this.Controls.Add(this.label58);
            this.Controls.Add(this.label56);
            this.Controls.Add(this.txtmakh);
            this.Controls.Add(this.sokm);
            this.Controls.Add(this.cuoc_tkhay);
            this.Controls.Add(this.label40);
            this.Controls.Add(this.chksieuthi);
            this.Controls.Add(this.k_tai);
            this.Controls.Add(this.label39);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.label55);
            this.Controls.Add(this.bill_dtac);
            this.Controls.Add(this.gr_billkh);
            this.Controls.Add(this.label53);
            this.Controls.Add(this.trong_tai);
            this.Controls.Add(this.chk2dau);
            this.Controls.Add(this.label38);
            this.Controls.Add(this.chu_nhat);
            this.Controls.Add(this.them_gio);
            this.Controls.Add(this.txt_cn);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.gio_nghi);
            this.Controls.Add(this.dr_huyen);
            this.Controls.Add(this.thu_khay);
            this.Controls.Add(this.label49);
        }
    }
}

#pragma warning restore 1591
