namespace transporter.Forms.GD
{
    public partial class van_tai_nhap : Cthuvien.fnhap
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponentPart6()
        {
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem12 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem13 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(van_tai_nhap));
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem14 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem15 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma");
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand8 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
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
            this.kem_nguoi.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.kem_nguoi.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            valueListItem5.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem5.DataValue = "0";
            valueListItem5.DisplayText = "Không";
            valueListItem6.DataValue = "1";
            valueListItem6.DisplayText = "Có ";
            this.kem_nguoi.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem5,
            valueListItem6});
            this.kem_nguoi.kieu = null;
            this.kem_nguoi.Location = new System.Drawing.Point(229, 129);
            this.kem_nguoi.Name = "kem_nguoi";
            this.kem_nguoi.Size = new System.Drawing.Size(128, 29);
            this.kem_nguoi.TabIndex = 16;
            this.kem_nguoi.ten = "";
            this.kem_nguoi.KeyDown += new System.Windows.Forms.KeyEventHandler(this.kem_nguoi_KeyDown);
            // 
            // ky_thue
            // 
            this.ky_thue.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.ky_thue.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            valueListItem7.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem7.DataValue = "0";
            valueListItem7.DisplayText = "Chuyến";
            valueListItem8.DataValue = "6";
            valueListItem8.DisplayText = "Chuyến chiều";
            valueListItem9.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem9.DataValue = "1";
            valueListItem9.DisplayText = "nửa ngày";
            valueListItem10.DataValue = "2";
            valueListItem10.DisplayText = "Cả ngày";
            valueListItem11.DataValue = "3";
            valueListItem11.DisplayText = "Tuần";
            valueListItem12.DataValue = "4";
            valueListItem12.DisplayText = "Tháng";
            valueListItem13.DataValue = "5";
            valueListItem13.DisplayText = "Năm";
            this.ky_thue.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem7,
            valueListItem8,
            valueListItem9,
            valueListItem10,
            valueListItem11,
            valueListItem12,
            valueListItem13});
            this.ky_thue.kieu = null;
            this.ky_thue.Location = new System.Drawing.Point(67, 131);
            this.ky_thue.Name = "ky_thue";
            this.ky_thue.Size = new System.Drawing.Size(95, 29);
            this.ky_thue.TabIndex = 15;
            this.ky_thue.ten = "";
            this.ky_thue.ValueChanged += new System.EventHandler(this.ky_thue_ValueChanged);
            this.ky_thue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ky_thue_KeyDown);
            // 
            // lbl_loi
            // 
            this.lbl_loi.AutoSize = true;
            this.lbl_loi.Location = new System.Drawing.Point(230, 6);
            this.lbl_loi.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_loi.Name = "lbl_loi";
            this.lbl_loi.Size = new System.Drawing.Size(0, 16);
            this.lbl_loi.TabIndex = 450;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(1180, 4);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(62, 16);
            this.label14.TabIndex = 451;
            this.label14.Text = "Ngày HT";
            // 
            // btnchon
            // 
            appearance24.Image = resources.GetObject("appearance24.Image");
            appearance24.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance24.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.btnchon.Appearance = appearance24;
            this.btnchon.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            this.btnchon.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance25.Image = resources.GetObject("appearance25.Image");
            this.btnchon.HotTrackAppearance = appearance25;
            this.btnchon.ImageSize = new System.Drawing.Size(14, 12);
            this.btnchon.ImageTransparentColor = System.Drawing.Color.White;
            this.btnchon.Location = new System.Drawing.Point(1298, 259);
            this.btnchon.Margin = new System.Windows.Forms.Padding(0);
            this.btnchon.Name = "btnchon";
            this.btnchon.ShowOutline = false;
            this.btnchon.Size = new System.Drawing.Size(27, 25);
            this.btnchon.TabIndex = 453;
            this.btnchon.Click += new System.EventHandler(this.btnchon_Click);
            // 
            // so_hieu
            // 
            this.so_hieu.Location = new System.Drawing.Point(431, 3);
            this.so_hieu.Name = "so_hieu";
            this.so_hieu.Size = new System.Drawing.Size(100, 23);
            this.so_hieu.TabIndex = 1;
            this.so_hieu.TextChanged += new System.EventHandler(this.so_hieu_TextChanged);
            this.so_hieu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.so_hieu_KeyDown);
            // 
            // bill_tong
            // 
            this.bill_tong.Location = new System.Drawing.Point(232, 1);
            this.bill_tong.Name = "bill_tong";
            this.bill_tong.Size = new System.Drawing.Size(128, 23);
            this.bill_tong.TabIndex = 0;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(171, 5);
            this.label41.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(63, 16);
            this.label41.TabIndex = 456;
            this.label41.Text = "Bill Tổng";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(261, 168);
            this.label42.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(75, 16);
            this.label42.TabIndex = 459;
            this.label42.Text = "Nghỉ / đêm";
            // 
            // ngay_nghi
            // 
            this.ngay_nghi.AutoSize = true;
            this.ngay_nghi.Location = new System.Drawing.Point(323, 168);
            this.ngay_nghi.Name = "ngay_nghi";
            this.ngay_nghi.Size = new System.Drawing.Size(18, 17);
            this.ngay_nghi.TabIndex = 30;
            this.ngay_nghi.UseVisualStyleBackColor = true;
            this.ngay_nghi.CheckedChanged += new System.EventHandler(this.ngay_nghi_CheckedChanged);
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(372, 136);
            this.label43.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(68, 16);
            this.label43.TabIndex = 461;
            this.label43.Text = "Phút nghỉ";
            // 
            // gio_nghi
            // 
            appearance20.TextHAlignAsString = "Right";
            this.gio_nghi.Appearance = appearance20;
            this.gio_nghi.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gio_nghi.gchu = "";
            this.gio_nghi.Location = new System.Drawing.Point(431, 127);
            this.gio_nghi.MaskInput = "{LOC}n,nnn,nnn,nnn.nn";
            this.gio_nghi.Name = "gio_nghi";
            this.gio_nghi.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.gio_nghi.PromptChar = ' ';
            this.gio_nghi.Size = new System.Drawing.Size(100, 29);
            this.gio_nghi.so_nguyen = 10;
            this.gio_nghi.so_tp = 2;
            this.gio_nghi.TabIndex = 17;
            this.gio_nghi.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gio_nghi_KeyDown);
            // 
            // gio_thuong
            // 
            appearance21.TextHAlignAsString = "Right";
            this.gio_thuong.Appearance = appearance21;
            this.gio_thuong.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gio_thuong.gchu = "";
            this.gio_thuong.Location = new System.Drawing.Point(591, 127);
            this.gio_thuong.MaskInput = "{LOC}n,nnn,nnn,nnn.nn";
            this.gio_thuong.Name = "gio_thuong";
            this.gio_thuong.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.gio_thuong.PromptChar = ' ';
            this.gio_thuong.Size = new System.Drawing.Size(128, 29);
            this.gio_thuong.so_nguyen = 10;
            this.gio_thuong.so_tp = 2;
            this.gio_thuong.TabIndex = 18;
            this.gio_thuong.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gio_thuong_KeyDown);
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(531, 134);
            this.label44.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(87, 16);
            this.label44.TabIndex = 463;
            this.label44.Text = "Phút thường";
            // 
            // p_ktra
            // 
            this.p_ktra.BackColor = System.Drawing.Color.Lime;
            this.p_ktra.Controls.Add(this.label45);
            this.p_ktra.Location = new System.Drawing.Point(633, 233);
            this.p_ktra.Name = "p_ktra";
            this.p_ktra.Size = new System.Drawing.Size(71, 35);
            this.p_ktra.TabIndex = 464;
            this.p_ktra.Visible = false;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(23, 11);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(28, 16);
            this.label45.TabIndex = 0;
            this.label45.Text = "OK";
            // 
            // boc_xep
            // 
            this.boc_xep.AutoSize = true;
            this.boc_xep.Location = new System.Drawing.Point(400, 170);
            this.boc_xep.Name = "boc_xep";
            this.boc_xep.Size = new System.Drawing.Size(18, 17);
            this.boc_xep.TabIndex = 31;
            this.boc_xep.UseVisualStyleBackColor = true;
            this.boc_xep.CheckedChanged += new System.EventHandler(this.boc_xep_CheckedChanged);
            this.boc_xep.Click += new System.EventHandler(this.boc_xep_Click);
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(346, 169);
            this.label46.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(58, 16);
            this.label46.TabIndex = 466;
            this.label46.Text = "Bốc xếp";
            // 
            // quay_xe
            // 
            this.quay_xe.AutoSize = true;
            this.quay_xe.Location = new System.Drawing.Point(493, 168);
            this.quay_xe.Name = "quay_xe";
            this.quay_xe.Size = new System.Drawing.Size(18, 17);
            this.quay_xe.TabIndex = 32;
            this.quay_xe.UseVisualStyleBackColor = true;
            this.quay_xe.CheckedChanged += new System.EventHandler(this.quay_xe_CheckedChanged);
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(446, 169);
            this.label47.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(60, 16);
            this.label47.TabIndex = 468;
            this.label47.Text = "Quay xe";
            // 
            // khong_tai
            // 
            this.khong_tai.AutoSize = true;
            this.khong_tai.Location = new System.Drawing.Point(648, 166);
            this.khong_tai.Name = "khong_tai";
            this.khong_tai.Size = new System.Drawing.Size(18, 17);
            this.khong_tai.TabIndex = 34;
            this.khong_tai.UseVisualStyleBackColor = true;
            this.khong_tai.CheckedChanged += new System.EventHandler(this.khong_tai_CheckedChanged);
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(584, 167);
            this.label48.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(68, 16);
            this.label48.TabIndex = 470;
            this.label48.Text = "Không tải";
            // 
            // thu_khay
            // 
            this.thu_khay.AutoSize = true;
            this.thu_khay.Location = new System.Drawing.Point(563, 167);
            this.thu_khay.Name = "thu_khay";
            this.thu_khay.Size = new System.Drawing.Size(18, 17);
            this.thu_khay.TabIndex = 33;
            this.thu_khay.UseVisualStyleBackColor = true;
            this.thu_khay.CheckedChanged += new System.EventHandler(this.thu_khay_CheckedChanged);
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(513, 168);
            this.label49.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(67, 16);
            this.label49.TabIndex = 472;
            this.label49.Text = "Thu khay";
            // 
            // chu_nhat
            // 
            this.chu_nhat.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.chu_nhat.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            valueListItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem1.DataValue = "0";
            valueListItem1.DisplayText = "0";
            valueListItem2.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem2.DataValue = "1";
            valueListItem2.DisplayText = "1";
            valueListItem3.DataValue = "2";
            valueListItem3.DisplayText = "2";
            valueListItem4.DataValue = "3";
            valueListItem4.DisplayText = "3";
            valueListItem14.DataValue = "4";
            valueListItem14.DisplayText = "4";
            valueListItem15.DataValue = "5";
            valueListItem15.DisplayText = "5";
            this.chu_nhat.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4,
            valueListItem14,
            valueListItem15});
            this.chu_nhat.kieu = null;
            this.chu_nhat.Location = new System.Drawing.Point(68, 166);
            this.chu_nhat.Name = "chu_nhat";
            this.chu_nhat.Size = new System.Drawing.Size(94, 29);
            this.chu_nhat.TabIndex = 475;
            this.chu_nhat.ten = "";
            this.chu_nhat.Visible = false;
            this.chu_nhat.ValueChanged += new System.EventHandler(this.chu_nhat_ValueChanged);
            // 
            // txt_cn
            // 
            this.txt_cn.AutoSize = true;
            this.txt_cn.Location = new System.Drawing.Point(4, 167);
            this.txt_cn.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.txt_cn.MaximumSize = new System.Drawing.Size(0, 30);
            this.txt_cn.MinimumSize = new System.Drawing.Size(0, 30);
            this.txt_cn.Name = "txt_cn";
            this.txt_cn.Size = new System.Drawing.Size(63, 30);
            this.txt_cn.TabIndex = 476;
            this.txt_cn.Text = "Ngày CN";
            this.txt_cn.Visible = false;
            // 
            // chk2dau
            // 
            this.chk2dau.AutoSize = true;
            this.chk2dau.Location = new System.Drawing.Point(705, 686);
            this.chk2dau.Name = "chk2dau";
            this.chk2dau.Size = new System.Drawing.Size(18, 17);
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
            this.label38.Size = new System.Drawing.Size(75, 16);
            this.label38.TabIndex = 478;
            this.label38.Text = "BX 2 chiều";
            this.label38.Visible = false;
            // 
            // trong_tai
            // 
            appearance22.TextHAlignAsString = "Right";
            this.trong_tai.Appearance = appearance22;
            this.trong_tai.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.trong_tai.gchu = "";
            this.trong_tai.Location = new System.Drawing.Point(592, 95);
            this.trong_tai.MaskInput = "{LOC}n,nnn,nnn,nnn.nnnn";
            this.trong_tai.Name = "trong_tai";
            this.trong_tai.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.trong_tai.PromptChar = ' ';
            this.trong_tai.Size = new System.Drawing.Size(127, 29);
            this.trong_tai.so_nguyen = 10;
            this.trong_tai.so_tp = 4;
            this.trong_tai.TabIndex = 14;
            this.trong_tai.KeyDown += new System.Windows.Forms.KeyEventHandler(this.trong_tai_KeyDown);
            this.trong_tai.Leave += new System.EventHandler(this.trong_tai_Leave);
            // 
            // ultraDataSource3
            // 
            this.ultraDataSource3.Band.Columns.AddRange(new object[] {
            ultraDataColumn5});
            // 
            // gr_billkh
            // 
            this.gr_billkh.DataSource = this.ultraDataSource3;
            appearance19.BackColor = System.Drawing.SystemColors.Window;
            appearance19.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gr_billkh.DisplayLayout.Appearance = appearance19;
            ultraGridColumn4.Header.Caption = "Bill khách hàng";
            ultraGridColumn4.Header.VisiblePosition = 0;
            ultraGridColumn4.Width = 180;
            ultraGridBand8.Columns.AddRange(new object[] {
            ultraGridColumn4});
            ultraGridBand8.GroupHeadersVisible = false;
            this.gr_billkh.DisplayLayout.BandsSerializer.Add(ultraGridBand8);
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
            this.gr_billkh.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gr_billkh.DisplayLayout.Override.CellPadding = 0;
            appearance8.BackColor = System.Drawing.SystemColors.Control;
            appearance8.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance8.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance8.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance8.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_billkh.DisplayLayout.Override.GroupByRowAppearance = appearance8;
            appearance9.TextHAlignAsString = "Left";
            this.gr_billkh.DisplayLayout.Override.HeaderAppearance = appearance9;
            this.gr_billkh.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gr_billkh.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance10.BackColor = System.Drawing.SystemColors.Window;
            appearance10.BorderColor = System.Drawing.Color.Silver;
            this.gr_billkh.DisplayLayout.Override.RowAppearance = appearance10;
            this.gr_billkh.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ExtendFirstColumn;
            this.gr_billkh.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.gr_billkh.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gr_billkh.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            appearance11.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gr_billkh.DisplayLayout.Override.TemplateAddRowAppearance = appearance11;
            this.gr_billkh.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gr_billkh.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gr_billkh.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.gr_billkh.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.label28.Location = new System.Drawing.Point(4, 34);
            this.label28.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(48, 16);
            this.label28.TabIndex = 480;
            this.label28.Text = "Bill KH";
            // 
            // chksieuthi
            // 
            this.chksieuthi.AutoSize = true;
            this.chksieuthi.Location = new System.Drawing.Point(230, 169);
            this.chksieuthi.Name = "chksieuthi";
            this.chksieuthi.Size = new System.Drawing.Size(18, 17);
            this.chksieuthi.TabIndex = 481;
            this.chksieuthi.UseVisualStyleBackColor = true;
            this.chksieuthi.CheckedChanged += new System.EventHandler(this.chksieuthi_CheckedChanged);
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(171, 170);
            this.label39.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(70, 16);
            this.label39.TabIndex = 482;
            this.label39.Text = "Đi siêu thị";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(532, 73);
            this.label40.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(49, 16);
            this.label40.TabIndex = 483;
            this.label40.Text = "Số KM";
            // 
            // sokm
            // 
            appearance12.TextHAlignAsString = "Right";
            this.sokm.Appearance = appearance12;
            this.sokm.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sokm.gchu = "";
            this.sokm.Location = new System.Drawing.Point(592, 65);
            this.sokm.MaskInput = "{LOC}n,nnn,nnn,nnn.nnnn";
            this.sokm.Name = "sokm";
            this.sokm.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.sokm.PromptChar = ' ';
            this.sokm.Size = new System.Drawing.Size(127, 29);
            this.sokm.so_nguyen = 10;
            this.sokm.so_tp = 4;
            this.sokm.TabIndex = 9;
            this.sokm.KeyDown += new System.Windows.Forms.KeyEventHandler(this.sokm_KeyDown);
            this.sokm.Leave += new System.EventHandler(this.sokm_Leave);
            // 
            // txtmakh
            // 
            this.txtmakh.Location = new System.Drawing.Point(1130, 686);
            this.txtmakh.Name = "txtmakh";
            this.txtmakh.Size = new System.Drawing.Size(128, 23);
            this.txtmakh.TabIndex = 484;
            this.txtmakh.Visible = false;
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(4, 210);
            this.label56.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(50, 16);
            this.label56.TabIndex = 486;
            this.label56.Text = "Km PS";
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(171, 210);
            this.label58.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(44, 16);
            this.label58.TabIndex = 488;
            this.label58.Text = "Hệ số";
            // 
            // he_so
            // 
            appearance16.TextHAlignAsString = "Right";
            this.he_so.Appearance = appearance16;
            this.he_so.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.he_so.gchu = "";
            this.he_so.Location = new System.Drawing.Point(229, 203);
            this.he_so.Margin = new System.Windows.Forms.Padding(4);
            this.he_so.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn.nn";
            this.he_so.Name = "he_so";
            this.he_so.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.he_so.PromptChar = ' ';
            this.he_so.Size = new System.Drawing.Size(128, 29);
            this.he_so.so_nguyen = 13;
            this.he_so.so_tp = 2;
            this.he_so.TabIndex = 21;
            this.he_so.Leave += new System.EventHandler(this.he_so_Leave);
            // 
            // km_psinh
            // 
            appearance17.TextHAlignAsString = "Right";
            this.km_psinh.Appearance = appearance17;
            this.km_psinh.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.km_psinh.gchu = "";
            this.km_psinh.Location = new System.Drawing.Point(65, 201);
            this.km_psinh.Margin = new System.Windows.Forms.Padding(4);
            this.km_psinh.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn.nn";
            this.km_psinh.Name = "km_psinh";
            this.km_psinh.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.km_psinh.PromptChar = ' ';
            this.km_psinh.Size = new System.Drawing.Size(95, 29);
            this.km_psinh.so_nguyen = 13;
            this.km_psinh.so_tp = 2;
            this.km_psinh.TabIndex = 20;
            this.km_psinh.Leave += new System.EventHandler(this.km_psinh_Leave);
            // 
            // dongia
            // 
            appearance18.TextHAlignAsString = "Right";
            this.dongia.Appearance = appearance18;
            this.dongia.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dongia.gchu = "";
            this.dongia.Location = new System.Drawing.Point(431, 202);
            this.dongia.Margin = new System.Windows.Forms.Padding(4);
            this.dongia.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn.nn";
            this.dongia.Name = "dongia";
            this.dongia.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.dongia.PromptChar = ' ';
            this.dongia.Size = new System.Drawing.Size(100, 29);
            this.dongia.so_nguyen = 13;
            this.dongia.so_tp = 2;
            this.dongia.TabIndex = 22;
            this.dongia.Leave += new System.EventHandler(this.dongia_Leave);
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(374, 210);
            this.label59.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(58, 16);
            this.label59.TabIndex = 490;
            this.label59.Text = "Đơn giá";
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Location = new System.Drawing.Point(533, 212);
            this.label60.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(63, 16);
            this.label60.TabIndex = 491;
            this.label60.Text = "Tổng PS";
            // 
            // tong_psinh
            // 
            appearance13.TextHAlignAsString = "Right";
            this.tong_psinh.Appearance = appearance13;
            this.tong_psinh.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tong_psinh.gchu = "";
            this.tong_psinh.Location = new System.Drawing.Point(592, 202);
            this.tong_psinh.MaskInput = "{LOC}nnn,nnn,nnn,nnn,nnn";
            this.tong_psinh.Name = "tong_psinh";
            this.tong_psinh.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tong_psinh.PromptChar = ' ';
            this.tong_psinh.Size = new System.Drawing.Size(127, 29);
            this.tong_psinh.so_nguyen = 15;
            this.tong_psinh.TabIndex = 23;
            this.tong_psinh.ValueChanged += new System.EventHandler(this.tong_psinh_ValueChanged);
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(2, 168);
            this.label61.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(55, 16);
            this.label61.TabIndex = 492;
            this.label61.Text = "Số kiện";
            // 
            // txtsokien
            // 
            appearance14.TextHAlignAsString = "Right";
            this.txtsokien.Appearance = appearance14;
            this.txtsokien.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtsokien.gchu = "";
            this.txtsokien.Location = new System.Drawing.Point(64, 165);
            this.txtsokien.MaskInput = "{LOC}nnn,nnn,nnn,nnn,nnn";
            this.txtsokien.Name = "txtsokien";
            this.txtsokien.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtsokien.PromptChar = ' ';
            this.txtsokien.Size = new System.Drawing.Size(98, 29);
            this.txtsokien.so_nguyen = 15;
            this.txtsokien.TabIndex = 19;
            // 
            // txtsokien_rot
            // 
            appearance15.TextHAlignAsString = "Right";
            this.txtsokien_rot.Appearance = appearance15;
            this.txtsokien_rot.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtsokien_rot.gchu = "";
            this.txtsokien_rot.Location = new System.Drawing.Point(1042, 689);
            this.txtsokien_rot.MaskInput = "{LOC}nnn,nnn,nnn,nnn,nnn";
            this.txtsokien_rot.Name = "txtsokien_rot";
            this.txtsokien_rot.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtsokien_rot.PromptChar = ' ';
            this.txtsokien_rot.Size = new System.Drawing.Size(98, 29);
            this.txtsokien_rot.so_nguyen = 15;
            this.txtsokien_rot.TabIndex = 493;
            this.txtsokien_rot.Visible = false;
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(171, 68);
            this.label63.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(41, 16);
            this.label63.TabIndex = 494;
            this.label63.Text = "Kênh";
            // 
            // dr_kenh
            // 
            this.dr_kenh.FormattingEnabled = true;
            this.dr_kenh.kieu = null;
            this.dr_kenh.Location = new System.Drawing.Point(231, 65);
            this.dr_kenh.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.dr_kenh.Name = "dr_kenh";
            this.dr_kenh.Size = new System.Drawing.Size(126, 24);
            this.dr_kenh.TabIndex = 7;
            this.dr_kenh.ten = "";
            this.dr_kenh.Leave += new System.EventHandler(this.dr_kenh_Leave);
            // 
            // van_tai_nhap
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1344, 709);
            this.Controls.Add(this.dr_kenh);
            this.Controls.Add(this.label63);
            this.Controls.Add(this.txtsokien_rot);
            this.Controls.Add(this.txtsokien);
            this.Controls.Add(this.label61);
            this.Controls.Add(this.tong_psinh);
            this.Controls.Add(this.label60);
            this.Controls.Add(this.dongia);
            this.Controls.Add(this.label59);
            this.Controls.Add(this.them_gio_tp);
            this.Controls.Add(this.km_psinh);
            this.Controls.Add(this.he_so);
            this.Controls.Add(this.label58);
            this.Controls.Add(this.label56);
            this.Controls.Add(this.txtmakh);
            this.Controls.Add(this.sokm);
            this.Controls.Add(this.label40);
            this.Controls.Add(this.chksieuthi);
            this.Controls.Add(this.label39);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.bill_dtac);
            this.Controls.Add(this.gr_billkh);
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
            this.Controls.Add(this.khong_tai);
            this.Controls.Add(this.label48);
            this.Controls.Add(this.quay_xe);
            this.Controls.Add(this.label47);
            this.Controls.Add(this.boc_xep);
            this.Controls.Add(this.label46);
            this.Controls.Add(this.p_ktra);
            this.Controls.Add(this.gio_thuong);
        }

        #endregion
    }
}
