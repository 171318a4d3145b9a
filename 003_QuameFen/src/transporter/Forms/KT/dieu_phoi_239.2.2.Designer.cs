namespace transporter.Forms.KT {
    public partial class dieu_phoi_239 : Cthuvien.fnhap {
        private void InitializeComponentPart3() {
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn43 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("stt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn44 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_dvi");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn45 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_id");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn46 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_ht");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn47 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_hieu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn48 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("loai_bp");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn49 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_kh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn50 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_kh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn51 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kluong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn52 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tinh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn53 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("huyen");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn54 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("vung_sau");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn55 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cod");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn56 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kluong_phat");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn57 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("xac_nhan");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn58 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("loai_bp_phat");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn59 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dv_bs");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn60 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_nt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn61 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_phat");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn62 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_bs");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn63 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ppnl");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn64 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("vat");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn65 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn66 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("bill_dtac");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn67 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dchi");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn68 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ghi_chu");
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.Appearance appearance85 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance86 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance87 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance88 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance89 = new Infragistics.Win.Appearance();

            appearance36.BackColor = System.Drawing.SystemColors.Control;
            appearance36.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance36.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance36.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance36.BorderColor = System.Drawing.SystemColors.Window;
            this.dR_nhapW1.DisplayLayout.Override.GroupByRowAppearance = appearance36;
            appearance37.TextHAlignAsString = "Left";
            this.dR_nhapW1.DisplayLayout.Override.HeaderAppearance = appearance37;
            this.dR_nhapW1.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.dR_nhapW1.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance38.BackColor = System.Drawing.SystemColors.Window;
            appearance38.BorderColor = System.Drawing.Color.Silver;
            this.dR_nhapW1.DisplayLayout.Override.RowAppearance = appearance38;
            this.dR_nhapW1.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance39.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dR_nhapW1.DisplayLayout.Override.TemplateAddRowAppearance = appearance39;
            this.dR_nhapW1.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.dR_nhapW1.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.dR_nhapW1.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.dR_nhapW1.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.dR_nhapW1.kieu = null;
            this.dR_nhapW1.Location = new System.Drawing.Point(889, 626);
            this.dR_nhapW1.Name = "dR_nhapW1";
            this.dR_nhapW1.Size = new System.Drawing.Size(105, 25);
            this.dR_nhapW1.TabIndex = 19;
            this.dR_nhapW1.ten = "";
            this.dR_nhapW1.Visible = false;
            appearance40.FontData.UnderlineAsString = "True";
            this.tong.Appearance = appearance40;
            this.tong.Location = new System.Drawing.Point(748, 86);
            this.tong.Name = "tong";
            this.tong.Size = new System.Drawing.Size(35, 19);
            this.tong.TabIndex = 222;
            this.tong.TabStop = false;
            this.tong.Text = "9";
            this.tong.CheckedChanged += new System.EventHandler(this.tong_CheckedChanged);
            this.knoi.DisplayMember = "ten";
            this.knoi.FormattingEnabled = true;
            this.knoi.Location = new System.Drawing.Point(1128, 648);
            this.knoi.Name = "knoi";
            this.knoi.Size = new System.Drawing.Size(79, 24);
            this.knoi.TabIndex = 22;
            this.knoi.ValueMember = "ma";
            this.knoi.Visible = false;
            this.lbl_knoi.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_knoi.Location = new System.Drawing.Point(1078, 651);
            this.lbl_knoi.Name = "lbl_knoi";
            this.lbl_knoi.Size = new System.Drawing.Size(59, 21);
            this.lbl_knoi.TabIndex = 225;
            this.lbl_knoi.Text = "Kết nối";
            this.lbl_knoi.Visible = false;
            appearance41.TextHAlignAsString = "Right";
            this.phi_kn.Appearance = appearance41;
            this.phi_kn.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.phi_kn.gchu = "";
            this.phi_kn.Location = new System.Drawing.Point(1257, 645);
            this.phi_kn.MaskInput = "{LOC}n,nnn,nnn,nnn";
            this.phi_kn.Name = "phi_kn";
            this.phi_kn.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.phi_kn.PromptChar = ' ';
            this.phi_kn.Size = new System.Drawing.Size(76, 29);
            this.phi_kn.so_nguyen = 10;
            this.phi_kn.TabIndex = 23;
            this.phi_kn.Visible = false;
            this.lbl_phi_kn.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lbl_phi_kn.Location = new System.Drawing.Point(1210, 649);
            this.lbl_phi_kn.Name = "lbl_phi_kn";
            this.lbl_phi_kn.Size = new System.Drawing.Size(50, 25);
            this.lbl_phi_kn.TabIndex = 227;
            this.lbl_phi_kn.Text = "Phí KN";
            this.lbl_phi_kn.Visible = false;
            appearance42.FontData.UnderlineAsString = "True";
            this.chk_vat.Appearance = appearance42;
            this.chk_vat.Checked = true;
            this.chk_vat.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_vat.Location = new System.Drawing.Point(925, 648);
            this.chk_vat.Name = "chk_vat";
            this.chk_vat.Size = new System.Drawing.Size(53, 19);
            this.chk_vat.TabIndex = 228;
            this.chk_vat.Text = "VAT";
            this.chk_vat.Visible = false;
            this.ultraButton1.Location = new System.Drawing.Point(368, 628);
            this.ultraButton1.Name = "ultraButton1";
            this.ultraButton1.Size = new System.Drawing.Size(79, 25);
            this.ultraButton1.StyleLibraryName = "if(@so_id_ctu = 0)\r\nbegin\r\nexec PHT_ID_CPN_MOI @ma_dvi, @so_id_ctu out\r\nend";
            this.ultraButton1.TabIndex = 18;
            this.ultraButton1.Text = "In";
            this.ultraButton1.Click += new System.EventHandler(this.ultraButton1_Click_1);
            this.ultraComboEditor1.DropDownListWidth = 300;
            this.ultraComboEditor1.Location = new System.Drawing.Point(1212, 628);
            this.ultraComboEditor1.Name = "ultraComboEditor1";
            this.ultraComboEditor1.Size = new System.Drawing.Size(91, 24);
            this.ultraComboEditor1.TabIndex = 26;
            this.ultraComboEditor1.Visible = false;
            this.loai_tp.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.loai_tp.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            valueListItem1.DataValue = "3";
            valueListItem1.DisplayText = "Chọn tất";
            valueListItem2.DataValue = "0";
            valueListItem2.DisplayText = "Bưu tá";
            valueListItem3.DataValue = "1";
            valueListItem3.DisplayText = "CPN";
            valueListItem4.DataValue = "2";
            valueListItem4.DisplayText = "Bưu cục";
            this.loai_tp.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4});
            this.loai_tp.kieu = null;
            this.loai_tp.Location = new System.Drawing.Point(1240, 618);
            this.loai_tp.Name = "loai_tp";
            this.loai_tp.Size = new System.Drawing.Size(108, 29);
            this.loai_tp.TabIndex = 231;
            this.loai_tp.ten = "";
            this.loai_tp.Visible = false;
            this.loai_tp.ValueChanged += new System.EventHandler(this.loai_tp_ValueChanged);
            this.ultraLabel9.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ultraLabel9.Location = new System.Drawing.Point(978, 6);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(50, 25);
            this.ultraLabel9.TabIndex = 233;
            this.ultraLabel9.Text = "Lái xe";
            this.ultraLabel9.Visible = false;
            ultraDataSource5.Band.Columns.AddRange(new object[] {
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
            ultraDataColumn68});
            this.ultraLabel11.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ultraLabel11.Location = new System.Drawing.Point(27, 30);
            this.ultraLabel11.Name = "ultraLabel11";
            this.ultraLabel11.Size = new System.Drawing.Size(73, 25);
            this.ultraLabel11.TabIndex = 237;
            this.ultraLabel11.Text = "Tỉnh phát";
            this.ultraLabel12.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ultraLabel12.Location = new System.Drawing.Point(1183, 644);
            this.ultraLabel12.Name = "ultraLabel12";
            this.ultraLabel12.Size = new System.Drawing.Size(51, 25);
            this.ultraLabel12.TabIndex = 238;
            this.ultraLabel12.Text = "Loại BP";
            this.ultraLabel12.Visible = false;
            this.loai_bp.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.loai_bp.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.loai_bp.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            valueListItem5.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem5.DataValue = "1";
            valueListItem5.DisplayText = "Khách hàng";
            valueListItem6.DataValue = "2";
            valueListItem6.DisplayText = "Tuyến phát";
            valueListItem7.DataValue = "3";
            valueListItem7.DisplayText = "Kết nối";
            this.loai_bp.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem5,
            valueListItem6,
            valueListItem7});
            this.loai_bp.kieu = null;
            this.loai_bp.Location = new System.Drawing.Point(1225, 638);
            this.loai_bp.Name = "loai_bp";
            this.loai_bp.Size = new System.Drawing.Size(108, 29);
            this.loai_bp.TabIndex = 12;
            this.loai_bp.ten = "";
            this.loai_bp.Visible = false;
            this.btn_luu.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Automatic;
            this.btn_luu.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_luu.Location = new System.Drawing.Point(1006, 21);
            this.btn_luu.Margin = new System.Windows.Forms.Padding(4);
            this.btn_luu.Name = "btn_luu";
            this.btn_luu.Size = new System.Drawing.Size(101, 25);
            this.btn_luu.TabIndex = 15;
            this.btn_luu.Text = "Tìm";
            this.btn_luu.Click += new System.EventHandler(this.btn_luu_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dr_kenh);
            this.panel1.Controls.Add(this.ultraLabel18);
            this.panel1.Controls.Add(this.chkhoan);
            this.panel1.Controls.Add(this.tinh_phat);
            this.panel1.Controls.Add(this.ddl_xa);
            this.panel1.Controls.Add(this.ultraLabel15);
            this.panel1.Controls.Add(this.ddl_huyen);
            this.panel1.Controls.Add(this.lblbuu_cuc);
            this.panel1.Controls.Add(this.ultraLabel14);
            this.panel1.Controls.Add(this.so_hieu);
            this.panel1.Controls.Add(this.btn_luu);
            this.panel1.Controls.Add(this.ultraLabel7);
            this.panel1.Controls.Add(this.ultraLabel11);
            this.panel1.Location = new System.Drawing.Point(13, 29);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1152, 56);
            this.panel1.TabIndex = 244;
            // 
            // dr_kenh
            // 
            this.dr_kenh.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.dr_kenh.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.dr_kenh.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            valueListItem8.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem8.DataValue = "1";
            valueListItem8.DisplayText = "Khách hàng";
            valueListItem9.DataValue = "2";
            valueListItem9.DisplayText = "Tuyến phát";
            valueListItem10.DataValue = "3";
            valueListItem10.DisplayText = "Kết nối";
            this.dr_kenh.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem8,
            valueListItem9,
            valueListItem10});
            this.dr_kenh.kieu = null;
            this.dr_kenh.Location = new System.Drawing.Point(612, 21);
            this.dr_kenh.Name = "dr_kenh";
            this.dr_kenh.Size = new System.Drawing.Size(99, 29);
            this.dr_kenh.TabIndex = 481;
            this.dr_kenh.ten = "";
            // 
            // ultraLabel18
            // 
            this.ultraLabel18.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ultraLabel18.Location = new System.Drawing.Point(582, 28);
            this.ultraLabel18.Name = "ultraLabel18";
            this.ultraLabel18.Size = new System.Drawing.Size(73, 25);
            this.ultraLabel18.TabIndex = 480;
            this.ultraLabel18.Text = "Kênh";
            // 
            // chkhoan
            // 
            this.chkhoan.AutoSize = true;
            this.chkhoan.Location = new System.Drawing.Point(906, 28);
            this.chkhoan.Name = "chkhoan";
            this.chkhoan.Size = new System.Drawing.Size(87, 20);
            this.chkhoan.TabIndex = 479;
            this.chkhoan.Text = "Giao hoàn";
            this.chkhoan.UseVisualStyleBackColor = true;
            // 
            // tinh_phat
            // 
            this.tinh_phat.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.tinh_phat.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance43.BackColor = System.Drawing.SystemColors.Window;
            appearance43.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.tinh_phat.DisplayLayout.Appearance = appearance43;
            this.tinh_phat.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.tinh_phat.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance44.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance44.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance44.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance44.BorderColor = System.Drawing.SystemColors.Window;
            this.tinh_phat.DisplayLayout.GroupByBox.Appearance = appearance44;
            appearance45.ForeColor = System.Drawing.SystemColors.GrayText;
            this.tinh_phat.DisplayLayout.GroupByBox.BandLabelAppearance = appearance45;
            this.tinh_phat.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance46.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance46.BackColor2 = System.Drawing.SystemColors.Control;
            appearance46.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance46.ForeColor = System.Drawing.SystemColors.GrayText;
            this.tinh_phat.DisplayLayout.GroupByBox.PromptAppearance = appearance46;
            this.tinh_phat.DisplayLayout.MaxColScrollRegions = 1;
            this.tinh_phat.DisplayLayout.MaxRowScrollRegions = 1;
            appearance47.BackColor = System.Drawing.SystemColors.Window;
            appearance47.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tinh_phat.DisplayLayout.Override.ActiveCellAppearance = appearance47;
            appearance48.BackColor = System.Drawing.SystemColors.Highlight;
            appearance48.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.tinh_phat.DisplayLayout.Override.ActiveRowAppearance = appearance48;
            this.tinh_phat.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.tinh_phat.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance49.BackColor = System.Drawing.SystemColors.Window;
            this.tinh_phat.DisplayLayout.Override.CardAreaAppearance = appearance49;
            appearance50.BorderColor = System.Drawing.Color.Silver;
            appearance50.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.tinh_phat.DisplayLayout.Override.CellAppearance = appearance50;
            this.tinh_phat.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.tinh_phat.DisplayLayout.Override.CellPadding = 0;
            appearance51.BackColor = System.Drawing.SystemColors.Control;
            appearance51.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance51.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance51.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance51.BorderColor = System.Drawing.SystemColors.Window;
            this.tinh_phat.DisplayLayout.Override.GroupByRowAppearance = appearance51;
            appearance52.TextHAlignAsString = "Left";
            this.tinh_phat.DisplayLayout.Override.HeaderAppearance = appearance52;
            this.tinh_phat.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.tinh_phat.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance53.BackColor = System.Drawing.SystemColors.Window;
            appearance53.BorderColor = System.Drawing.Color.Silver;
            this.tinh_phat.DisplayLayout.Override.RowAppearance = appearance53;
            this.tinh_phat.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance54.BackColor = System.Drawing.SystemColors.ControlLight;
            this.tinh_phat.DisplayLayout.Override.TemplateAddRowAppearance = appearance54;
            this.tinh_phat.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.tinh_phat.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.tinh_phat.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.tinh_phat.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.tinh_phat.kieu = null;
            this.tinh_phat.Location = new System.Drawing.Point(78, 24);
            this.tinh_phat.Margin = new System.Windows.Forms.Padding(4);
            this.tinh_phat.Name = "tinh_phat";
            this.tinh_phat.Size = new System.Drawing.Size(109, 25);
            this.tinh_phat.TabIndex = 478;
            this.tinh_phat.ten = "";
            this.tinh_phat.Leave += new System.EventHandler(this.tinh_phat_Leave);
            // 
            // ddl_xa
            // 
            this.ddl_xa.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.ddl_xa.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance55.BackColor = System.Drawing.SystemColors.Window;
            appearance55.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ddl_xa.DisplayLayout.Appearance = appearance55;
            this.ddl_xa.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ddl_xa.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance56.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance56.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance56.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance56.BorderColor = System.Drawing.SystemColors.Window;
            this.ddl_xa.DisplayLayout.GroupByBox.Appearance = appearance56;
            appearance57.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ddl_xa.DisplayLayout.GroupByBox.BandLabelAppearance = appearance57;
            this.ddl_xa.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance58.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance58.BackColor2 = System.Drawing.SystemColors.Control;
            appearance58.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance58.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ddl_xa.DisplayLayout.GroupByBox.PromptAppearance = appearance58;
            this.ddl_xa.DisplayLayout.MaxColScrollRegions = 1;
            this.ddl_xa.DisplayLayout.MaxRowScrollRegions = 1;
            appearance59.BackColor = System.Drawing.SystemColors.Window;
            appearance59.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ddl_xa.DisplayLayout.Override.ActiveCellAppearance = appearance59;
            appearance60.BackColor = System.Drawing.SystemColors.Highlight;
            appearance60.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ddl_xa.DisplayLayout.Override.ActiveRowAppearance = appearance60;
            this.ddl_xa.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ddl_xa.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance61.BackColor = System.Drawing.SystemColors.Window;
            this.ddl_xa.DisplayLayout.Override.CardAreaAppearance = appearance61;
            appearance62.BorderColor = System.Drawing.Color.Silver;
            appearance62.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ddl_xa.DisplayLayout.Override.CellAppearance = appearance62;
            this.ddl_xa.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ddl_xa.DisplayLayout.Override.CellPadding = 0;
            appearance63.BackColor = System.Drawing.SystemColors.Control;
            appearance63.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance63.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance63.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance63.BorderColor = System.Drawing.SystemColors.Window;
            this.ddl_xa.DisplayLayout.Override.GroupByRowAppearance = appearance63;
            appearance64.TextHAlignAsString = "Left";
            this.ddl_xa.DisplayLayout.Override.HeaderAppearance = appearance64;
            this.ddl_xa.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ddl_xa.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance65.BackColor = System.Drawing.SystemColors.Window;
            appearance65.BorderColor = System.Drawing.Color.Silver;
            this.ddl_xa.DisplayLayout.Override.RowAppearance = appearance65;
            this.ddl_xa.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance66.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ddl_xa.DisplayLayout.Override.TemplateAddRowAppearance = appearance66;
            this.ddl_xa.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ddl_xa.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ddl_xa.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ddl_xa.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.ddl_xa.kieu = null;
            this.ddl_xa.Location = new System.Drawing.Point(473, 24);
            this.ddl_xa.Margin = new System.Windows.Forms.Padding(4);
            this.ddl_xa.Name = "ddl_xa";
            this.ddl_xa.Size = new System.Drawing.Size(102, 25);
            this.ddl_xa.TabIndex = 12;
            this.ddl_xa.ten = "";
            // 
            // ultraLabel15
            // 
            this.ultraLabel15.AccessibleDescription = "";
            this.ultraLabel15.Location = new System.Drawing.Point(403, 28);
            this.ultraLabel15.Margin = new System.Windows.Forms.Padding(4);
            this.ultraLabel15.Name = "ultraLabel15";
            this.ultraLabel15.Size = new System.Drawing.Size(91, 25);
            this.ultraLabel15.TabIndex = 477;
            this.ultraLabel15.Text = "Xã/ Phường";
            // 
            // ddl_huyen
            // 
            this.ddl_huyen.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.ddl_huyen.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance67.BackColor = System.Drawing.SystemColors.Window;
            appearance67.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ddl_huyen.DisplayLayout.Appearance = appearance67;
            this.ddl_huyen.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ddl_huyen.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance68.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance68.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance68.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance68.BorderColor = System.Drawing.SystemColors.Window;
            this.ddl_huyen.DisplayLayout.GroupByBox.Appearance = appearance68;
            appearance69.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ddl_huyen.DisplayLayout.GroupByBox.BandLabelAppearance = appearance69;
            this.ddl_huyen.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance70.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance70.BackColor2 = System.Drawing.SystemColors.Control;
            appearance70.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance70.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ddl_huyen.DisplayLayout.GroupByBox.PromptAppearance = appearance70;
            this.ddl_huyen.DisplayLayout.MaxColScrollRegions = 1;
            this.ddl_huyen.DisplayLayout.MaxRowScrollRegions = 1;
            appearance71.BackColor = System.Drawing.SystemColors.Window;
            appearance71.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ddl_huyen.DisplayLayout.Override.ActiveCellAppearance = appearance71;
            appearance72.BackColor = System.Drawing.SystemColors.Highlight;
            appearance72.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ddl_huyen.DisplayLayout.Override.ActiveRowAppearance = appearance72;
            this.ddl_huyen.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ddl_huyen.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance73.BackColor = System.Drawing.SystemColors.Window;
            this.ddl_huyen.DisplayLayout.Override.CardAreaAppearance = appearance73;
            appearance74.BorderColor = System.Drawing.Color.Silver;
            appearance74.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ddl_huyen.DisplayLayout.Override.CellAppearance = appearance74;
            this.ddl_huyen.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ddl_huyen.DisplayLayout.Override.CellPadding = 0;
            appearance75.BackColor = System.Drawing.SystemColors.Control;
            appearance75.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance75.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance75.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance75.BorderColor = System.Drawing.SystemColors.Window;
            this.ddl_huyen.DisplayLayout.Override.GroupByRowAppearance = appearance75;
            appearance76.TextHAlignAsString = "Left";
            this.ddl_huyen.DisplayLayout.Override.HeaderAppearance = appearance76;
            this.ddl_huyen.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ddl_huyen.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance77.BackColor = System.Drawing.SystemColors.Window;
            appearance77.BorderColor = System.Drawing.Color.Silver;
            this.ddl_huyen.DisplayLayout.Override.RowAppearance = appearance77;
            this.ddl_huyen.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance78.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ddl_huyen.DisplayLayout.Override.TemplateAddRowAppearance = appearance78;
            this.ddl_huyen.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ddl_huyen.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ddl_huyen.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ddl_huyen.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.ddl_huyen.kieu = null;
            this.ddl_huyen.Location = new System.Drawing.Point(267, 24);
            this.ddl_huyen.Margin = new System.Windows.Forms.Padding(4);
            this.ddl_huyen.Name = "ddl_huyen";
            this.ddl_huyen.Size = new System.Drawing.Size(125, 25);
            this.ddl_huyen.TabIndex = 11;
            this.ddl_huyen.ten = "";
            this.ddl_huyen.Leave += new System.EventHandler(this.ddl_huyen_Leave);
            // 
            // lblbuu_cuc
            // 
            this.lblbuu_cuc.AccessibleDescription = "";
            this.lblbuu_cuc.Location = new System.Drawing.Point(188, 27);
            this.lblbuu_cuc.Margin = new System.Windows.Forms.Padding(4);
            this.lblbuu_cuc.Name = "lblbuu_cuc";
            this.lblbuu_cuc.Size = new System.Drawing.Size(107, 25);
            this.lblbuu_cuc.TabIndex = 475;
            this.lblbuu_cuc.Text = "Quận/ huyện";
            // 
            // ultraLabel14
            // 
            this.ultraLabel14.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ultraLabel14.Location = new System.Drawing.Point(4, 3);
            this.ultraLabel14.Name = "ultraLabel14";
            this.ultraLabel14.Size = new System.Drawing.Size(241, 20);
            this.ultraLabel14.TabIndex = 244;
            this.ultraLabel14.Text = "Lọc các bill lập bảng kê";
            // 
            // ddltrang_thai
            // 
            this.ddltrang_thai.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.ddltrang_thai.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance79.BackColor = System.Drawing.SystemColors.Window;
            appearance79.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ddltrang_thai.DisplayLayout.Appearance = appearance79;
            this.ddltrang_thai.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ddltrang_thai.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance80.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance80.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance80.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance80.BorderColor = System.Drawing.SystemColors.Window;
            this.ddltrang_thai.DisplayLayout.GroupByBox.Appearance = appearance80;
            appearance81.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ddltrang_thai.DisplayLayout.GroupByBox.BandLabelAppearance = appearance81;
            this.ddltrang_thai.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance82.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance82.BackColor2 = System.Drawing.SystemColors.Control;
            appearance82.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance82.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ddltrang_thai.DisplayLayout.GroupByBox.PromptAppearance = appearance82;
            this.ddltrang_thai.DisplayLayout.MaxColScrollRegions = 1;
            this.ddltrang_thai.DisplayLayout.MaxRowScrollRegions = 1;
            appearance83.BackColor = System.Drawing.SystemColors.Window;
            appearance83.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ddltrang_thai.DisplayLayout.Override.ActiveCellAppearance = appearance83;
            appearance84.BackColor = System.Drawing.SystemColors.Highlight;
            appearance84.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ddltrang_thai.DisplayLayout.Override.ActiveRowAppearance = appearance84;
            this.ddltrang_thai.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ddltrang_thai.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance85.BackColor = System.Drawing.SystemColors.Window;
            this.ddltrang_thai.DisplayLayout.Override.CardAreaAppearance = appearance85;
            appearance86.BorderColor = System.Drawing.Color.Silver;
            appearance86.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ddltrang_thai.DisplayLayout.Override.CellAppearance = appearance86;
            this.ddltrang_thai.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ddltrang_thai.DisplayLayout.Override.CellPadding = 0;
            appearance87.BackColor = System.Drawing.SystemColors.Control;
            appearance87.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance87.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance87.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance87.BorderColor = System.Drawing.SystemColors.Window;
            this.ddltrang_thai.DisplayLayout.Override.GroupByRowAppearance = appearance87;
            appearance88.TextHAlignAsString = "Left";
            this.ddltrang_thai.DisplayLayout.Override.HeaderAppearance = appearance88;
            this.ddltrang_thai.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ddltrang_thai.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance89.BackColor = System.Drawing.SystemColors.Window;
            appearance89.BorderColor = System.Drawing.Color.Silver;
            this.ddltrang_thai.DisplayLayout.Override.RowAppearance = appearance89;
        }
    }
}
