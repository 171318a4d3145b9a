namespace transporter.Forms.KT
{
    public partial class dieu_phoi_239 : Cthuvien.fnhap
    {
        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponentPart3()
        {
            Infragistics.Win.Appearance appearance100 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance110 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance111 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance112 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance113 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance114 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance115 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn95 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("stt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn96 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_dvi");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn97 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_id");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn98 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_ht");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn99 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_hieu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn100 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("loai_bp");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn101 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_kh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn102 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_kh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn103 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kluong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn104 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tinh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn105 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("huyen");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn106 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("vung_sau");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn107 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cod");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn108 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kluong_phat");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn109 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("xac_nhan");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn110 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("loai_bp_phat");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn111 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dv_bs");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn112 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_nt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn113 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_phat");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn114 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_bs");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn115 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ppnl");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn116 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("vat");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn117 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn118 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("bill_dtac");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn119 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dchi");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn120 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ghi_chu");
            Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem12 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem13 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem14 = new Infragistics.Win.ValueListItem();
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
            Infragistics.Win.Appearance appearance135 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.Appearance appearance154 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance155 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance156 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance157 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance158 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance159 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance160 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance161 = new Infragistics.Win.Appearance();

            appearance100.BackColor = System.Drawing.SystemColors.Control;
            appearance100.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance100.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance100.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance100.BorderColor = System.Drawing.SystemColors.Window;
            this.dR_nhapW1.DisplayLayout.Override.GroupByRowAppearance = appearance100;
            appearance110.TextHAlignAsString = "Left";
            this.dR_nhapW1.DisplayLayout.Override.HeaderAppearance = appearance110;
            this.dR_nhapW1.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.dR_nhapW1.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance111.BackColor = System.Drawing.SystemColors.Window;
            appearance111.BorderColor = System.Drawing.Color.Silver;
            this.dR_nhapW1.DisplayLayout.Override.RowAppearance = appearance111;
            this.dR_nhapW1.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance112.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dR_nhapW1.DisplayLayout.Override.TemplateAddRowAppearance = appearance112;
            this.dR_nhapW1.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.dR_nhapW1.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.dR_nhapW1.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.dR_nhapW1.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.dR_nhapW1.kieu = null;
            this.dR_nhapW1.Location = new System.Drawing.Point(889, 626);
            this.dR_nhapW1.Name = "dR_nhapW1";
            this.dR_nhapW1.Size = new System.Drawing.Size(105, 25);
            this.dR_nhapW1.TabIndex = 19;
            this.dR_nhapW1.ten = "";
            this.dR_nhapW1.Visible = false;
            // 
            // tong
            // 
            appearance113.FontData.UnderlineAsString = "True";
            this.tong.Appearance = appearance113;
            this.tong.Location = new System.Drawing.Point(748, 86);
            this.tong.Name = "tong";
            this.tong.Size = new System.Drawing.Size(35, 19);
            this.tong.TabIndex = 222;
            this.tong.TabStop = false;
            this.tong.Text = "9";
            this.tong.CheckedChanged += new System.EventHandler(this.tong_CheckedChanged);
            // 
            // knoi
            // 
            this.knoi.DisplayMember = "ten";
            this.knoi.FormattingEnabled = true;
            this.knoi.Location = new System.Drawing.Point(1128, 648);
            this.knoi.Name = "knoi";
            this.knoi.Size = new System.Drawing.Size(79, 24);
            this.knoi.TabIndex = 22;
            this.knoi.ValueMember = "ma";
            this.knoi.Visible = false;
            // 
            // lbl_knoi
            // 
            this.lbl_knoi.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_knoi.Location = new System.Drawing.Point(1078, 651);
            this.lbl_knoi.Name = "lbl_knoi";
            this.lbl_knoi.Size = new System.Drawing.Size(59, 21);
            this.lbl_knoi.TabIndex = 225;
            this.lbl_knoi.Text = "Kết nối";
            this.lbl_knoi.Visible = false;
            // 
            // phi_kn
            // 
            appearance114.TextHAlignAsString = "Right";
            this.phi_kn.Appearance = appearance114;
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
            // 
            // lbl_phi_kn
            // 
            this.lbl_phi_kn.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lbl_phi_kn.Location = new System.Drawing.Point(1210, 649);
            this.lbl_phi_kn.Name = "lbl_phi_kn";
            this.lbl_phi_kn.Size = new System.Drawing.Size(50, 25);
            this.lbl_phi_kn.TabIndex = 227;
            this.lbl_phi_kn.Text = "Phí KN";
            this.lbl_phi_kn.Visible = false;
            // 
            // chk_vat
            // 
            appearance115.FontData.UnderlineAsString = "True";
            this.chk_vat.Appearance = appearance115;
            this.chk_vat.Checked = true;
            this.chk_vat.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_vat.Location = new System.Drawing.Point(925, 648);
            this.chk_vat.Name = "chk_vat";
            this.chk_vat.Size = new System.Drawing.Size(53, 19);
            this.chk_vat.TabIndex = 228;
            this.chk_vat.Text = "VAT";
            this.chk_vat.Visible = false;
            // 
            // ultraButton1
            // 
            this.ultraButton1.Location = new System.Drawing.Point(368, 628);
            this.ultraButton1.Name = "ultraButton1";
            this.ultraButton1.Size = new System.Drawing.Size(79, 25);
            this.ultraButton1.StyleLibraryName = "if(@so_id_ctu = 0)\r\nbegin\r\nexec PHT_ID_CPN_MOI @ma_dvi, @so_id_ctu out\r\nend";
            this.ultraButton1.TabIndex = 18;
            this.ultraButton1.Text = "In";
            this.ultraButton1.Click += new System.EventHandler(this.ultraButton1_Click_1);
            // 
            // ultraComboEditor1
            // 
            this.ultraComboEditor1.DropDownListWidth = 300;
            this.ultraComboEditor1.Location = new System.Drawing.Point(1212, 628);
            this.ultraComboEditor1.Name = "ultraComboEditor1";
            this.ultraComboEditor1.Size = new System.Drawing.Size(91, 24);
            this.ultraComboEditor1.TabIndex = 26;
            this.ultraComboEditor1.Visible = false;
            // 
            // loai_tp
            // 
            this.loai_tp.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.loai_tp.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            valueListItem5.DataValue = "3";
            valueListItem5.DisplayText = "Chọn tất";
            valueListItem6.DataValue = "0";
            valueListItem6.DisplayText = "Bưu tá";
            valueListItem7.DataValue = "1";
            valueListItem7.DisplayText = "CPN";
            valueListItem8.DataValue = "2";
            valueListItem8.DisplayText = "Bưu cục";
            this.loai_tp.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem5,
            valueListItem6,
            valueListItem7,
            valueListItem8});
            this.loai_tp.kieu = null;
            this.loai_tp.Location = new System.Drawing.Point(1240, 618);
            this.loai_tp.Name = "loai_tp";
            this.loai_tp.Size = new System.Drawing.Size(108, 29);
            this.loai_tp.TabIndex = 231;
            this.loai_tp.ten = "";
            this.loai_tp.Visible = false;
            this.loai_tp.ValueChanged += new System.EventHandler(this.loai_tp_ValueChanged);
            // 
            // ultraLabel9
            // 
            this.ultraLabel9.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ultraLabel9.Location = new System.Drawing.Point(978, 6);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(50, 25);
            this.ultraLabel9.TabIndex = 233;
            this.ultraLabel9.Text = "Lái xe";
            this.ultraLabel9.Visible = false;
            // 
            // ultraDataSource5
            // 
            this.ultraDataSource5.Band.Columns.AddRange(new object[] {
            ultraDataColumn95,
            ultraDataColumn96,
            ultraDataColumn97,
            ultraDataColumn98,
            ultraDataColumn99,
            ultraDataColumn100,
            ultraDataColumn101,
            ultraDataColumn102,
            ultraDataColumn103,
            ultraDataColumn104,
            ultraDataColumn105,
            ultraDataColumn106,
            ultraDataColumn107,
            ultraDataColumn108,
            ultraDataColumn109,
            ultraDataColumn110,
            ultraDataColumn111,
            ultraDataColumn112,
            ultraDataColumn113,
            ultraDataColumn114,
            ultraDataColumn115,
            ultraDataColumn116,
            ultraDataColumn117,
            ultraDataColumn118,
            ultraDataColumn119,
            ultraDataColumn120});
            // 
            // ultraLabel11
            // 
            this.ultraLabel11.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ultraLabel11.Location = new System.Drawing.Point(27, 30);
            this.ultraLabel11.Name = "ultraLabel11";
            this.ultraLabel11.Size = new System.Drawing.Size(73, 25);
            this.ultraLabel11.TabIndex = 237;
            this.ultraLabel11.Text = "Tỉnh phát";
            // 
            // ultraLabel12
            // 
            this.ultraLabel12.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ultraLabel12.Location = new System.Drawing.Point(1183, 644);
            this.ultraLabel12.Name = "ultraLabel12";
            this.ultraLabel12.Size = new System.Drawing.Size(51, 25);
            this.ultraLabel12.TabIndex = 238;
            this.ultraLabel12.Text = "Loại BP";
            this.ultraLabel12.Visible = false;
            // 
            // loai_bp
            // 
            this.loai_bp.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.loai_bp.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.loai_bp.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            valueListItem9.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem9.DataValue = "1";
            valueListItem9.DisplayText = "Khách hàng";
            valueListItem10.DataValue = "2";
            valueListItem10.DisplayText = "Tuyến phát";
            valueListItem11.DataValue = "3";
            valueListItem11.DisplayText = "Kết nối";
            this.loai_bp.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem9,
            valueListItem10,
            valueListItem11});
            this.loai_bp.kieu = null;
            this.loai_bp.Location = new System.Drawing.Point(1225, 638);
            this.loai_bp.Name = "loai_bp";
            this.loai_bp.Size = new System.Drawing.Size(108, 29);
            this.loai_bp.TabIndex = 12;
            this.loai_bp.ten = "";
            this.loai_bp.Visible = false;
            // 
            // btn_luu
            // 
            this.btn_luu.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2005Button;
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
            valueListItem12.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem12.DataValue = "1";
            valueListItem12.DisplayText = "Khách hàng";
            valueListItem13.DataValue = "2";
            valueListItem13.DisplayText = "Tuyến phát";
            valueListItem14.DataValue = "3";
            valueListItem14.DisplayText = "Kết nối";
            this.dr_kenh.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem12,
            valueListItem13,
            valueListItem14});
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
            appearance116.BackColor = System.Drawing.SystemColors.Window;
            appearance116.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.tinh_phat.DisplayLayout.Appearance = appearance116;
            this.tinh_phat.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.tinh_phat.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance117.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance117.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance117.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance117.BorderColor = System.Drawing.SystemColors.Window;
            this.tinh_phat.DisplayLayout.GroupByBox.Appearance = appearance117;
            appearance118.ForeColor = System.Drawing.SystemColors.GrayText;
            this.tinh_phat.DisplayLayout.GroupByBox.BandLabelAppearance = appearance118;
            this.tinh_phat.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance119.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance119.BackColor2 = System.Drawing.SystemColors.Control;
            appearance119.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance119.ForeColor = System.Drawing.SystemColors.GrayText;
            this.tinh_phat.DisplayLayout.GroupByBox.PromptAppearance = appearance119;
            this.tinh_phat.DisplayLayout.MaxColScrollRegions = 1;
            this.tinh_phat.DisplayLayout.MaxRowScrollRegions = 1;
            appearance120.BackColor = System.Drawing.SystemColors.Window;
            appearance120.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tinh_phat.DisplayLayout.Override.ActiveCellAppearance = appearance120;
            appearance121.BackColor = System.Drawing.SystemColors.Highlight;
            appearance121.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.tinh_phat.DisplayLayout.Override.ActiveRowAppearance = appearance121;
            this.tinh_phat.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.tinh_phat.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance122.BackColor = System.Drawing.SystemColors.Window;
            this.tinh_phat.DisplayLayout.Override.CardAreaAppearance = appearance122;
            appearance123.BorderColor = System.Drawing.Color.Silver;
            appearance123.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.tinh_phat.DisplayLayout.Override.CellAppearance = appearance123;
            this.tinh_phat.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.tinh_phat.DisplayLayout.Override.CellPadding = 0;
            appearance124.BackColor = System.Drawing.SystemColors.Control;
            appearance124.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance124.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance124.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance124.BorderColor = System.Drawing.SystemColors.Window;
            this.tinh_phat.DisplayLayout.Override.GroupByRowAppearance = appearance124;
            appearance125.TextHAlignAsString = "Left";
            this.tinh_phat.DisplayLayout.Override.HeaderAppearance = appearance125;
            this.tinh_phat.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.tinh_phat.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance126.BackColor = System.Drawing.SystemColors.Window;
            appearance126.BorderColor = System.Drawing.Color.Silver;
            this.tinh_phat.DisplayLayout.Override.RowAppearance = appearance126;
            this.tinh_phat.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance127.BackColor = System.Drawing.SystemColors.ControlLight;
            this.tinh_phat.DisplayLayout.Override.TemplateAddRowAppearance = appearance127;
            this.tinh_phat.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.tinh_phat.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.tinh_phat.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.tinh_phat.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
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
            appearance128.BackColor = System.Drawing.SystemColors.Window;
            appearance128.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ddl_xa.DisplayLayout.Appearance = appearance128;
            this.ddl_xa.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ddl_xa.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance129.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance129.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance129.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance129.BorderColor = System.Drawing.SystemColors.Window;
            this.ddl_xa.DisplayLayout.GroupByBox.Appearance = appearance129;
            appearance130.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ddl_xa.DisplayLayout.GroupByBox.BandLabelAppearance = appearance130;
            this.ddl_xa.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance131.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance131.BackColor2 = System.Drawing.SystemColors.Control;
            appearance131.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance131.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ddl_xa.DisplayLayout.GroupByBox.PromptAppearance = appearance131;
            this.ddl_xa.DisplayLayout.MaxColScrollRegions = 1;
            this.ddl_xa.DisplayLayout.MaxRowScrollRegions = 1;
            appearance132.BackColor = System.Drawing.SystemColors.Window;
            appearance132.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ddl_xa.DisplayLayout.Override.ActiveCellAppearance = appearance132;
            appearance133.BackColor = System.Drawing.SystemColors.Highlight;
            appearance133.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ddl_xa.DisplayLayout.Override.ActiveRowAppearance = appearance133;
            this.ddl_xa.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ddl_xa.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance134.BackColor = System.Drawing.SystemColors.Window;
            this.ddl_xa.DisplayLayout.Override.CardAreaAppearance = appearance134;
            appearance135.BorderColor = System.Drawing.Color.Silver;
            appearance135.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ddl_xa.DisplayLayout.Override.CellAppearance = appearance135;
            this.ddl_xa.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ddl_xa.DisplayLayout.Override.CellPadding = 0;
            appearance136.BackColor = System.Drawing.SystemColors.Control;
            appearance136.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance136.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance136.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance136.BorderColor = System.Drawing.SystemColors.Window;
            this.ddl_xa.DisplayLayout.Override.GroupByRowAppearance = appearance136;
            appearance137.TextHAlignAsString = "Left";
            this.ddl_xa.DisplayLayout.Override.HeaderAppearance = appearance137;
            this.ddl_xa.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ddl_xa.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance138.BackColor = System.Drawing.SystemColors.Window;
            appearance138.BorderColor = System.Drawing.Color.Silver;
            this.ddl_xa.DisplayLayout.Override.RowAppearance = appearance138;
            this.ddl_xa.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance139.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ddl_xa.DisplayLayout.Override.TemplateAddRowAppearance = appearance139;
            this.ddl_xa.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ddl_xa.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ddl_xa.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ddl_xa.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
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
            appearance140.BackColor = System.Drawing.SystemColors.Window;
            appearance140.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ddl_huyen.DisplayLayout.Appearance = appearance140;
            this.ddl_huyen.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ddl_huyen.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance141.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance141.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance141.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance141.BorderColor = System.Drawing.SystemColors.Window;
            this.ddl_huyen.DisplayLayout.GroupByBox.Appearance = appearance141;
            appearance142.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ddl_huyen.DisplayLayout.GroupByBox.BandLabelAppearance = appearance142;
            this.ddl_huyen.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance143.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance143.BackColor2 = System.Drawing.SystemColors.Control;
            appearance143.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance143.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ddl_huyen.DisplayLayout.GroupByBox.PromptAppearance = appearance143;
            this.ddl_huyen.DisplayLayout.MaxColScrollRegions = 1;
            this.ddl_huyen.DisplayLayout.MaxRowScrollRegions = 1;
            appearance144.BackColor = System.Drawing.SystemColors.Window;
            appearance144.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ddl_huyen.DisplayLayout.Override.ActiveCellAppearance = appearance144;
            appearance145.BackColor = System.Drawing.SystemColors.Highlight;
            appearance145.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ddl_huyen.DisplayLayout.Override.ActiveRowAppearance = appearance145;
            this.ddl_huyen.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ddl_huyen.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance146.BackColor = System.Drawing.SystemColors.Window;
            this.ddl_huyen.DisplayLayout.Override.CardAreaAppearance = appearance146;
            appearance147.BorderColor = System.Drawing.Color.Silver;
            appearance147.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ddl_huyen.DisplayLayout.Override.CellAppearance = appearance147;
            this.ddl_huyen.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ddl_huyen.DisplayLayout.Override.CellPadding = 0;
            appearance148.BackColor = System.Drawing.SystemColors.Control;
            appearance148.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance148.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance148.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance148.BorderColor = System.Drawing.SystemColors.Window;
            this.ddl_huyen.DisplayLayout.Override.GroupByRowAppearance = appearance148;
            appearance149.TextHAlignAsString = "Left";
            this.ddl_huyen.DisplayLayout.Override.HeaderAppearance = appearance149;
            this.ddl_huyen.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ddl_huyen.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance150.BackColor = System.Drawing.SystemColors.Window;
            appearance150.BorderColor = System.Drawing.Color.Silver;
            this.ddl_huyen.DisplayLayout.Override.RowAppearance = appearance150;
            this.ddl_huyen.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance151.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ddl_huyen.DisplayLayout.Override.TemplateAddRowAppearance = appearance151;
            this.ddl_huyen.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ddl_huyen.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ddl_huyen.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ddl_huyen.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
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
            appearance152.BackColor = System.Drawing.SystemColors.Window;
            appearance152.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ddltrang_thai.DisplayLayout.Appearance = appearance152;
            this.ddltrang_thai.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ddltrang_thai.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance153.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance153.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance153.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance153.BorderColor = System.Drawing.SystemColors.Window;
            this.ddltrang_thai.DisplayLayout.GroupByBox.Appearance = appearance153;
            appearance154.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ddltrang_thai.DisplayLayout.GroupByBox.BandLabelAppearance = appearance154;
            this.ddltrang_thai.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance155.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance155.BackColor2 = System.Drawing.SystemColors.Control;
            appearance155.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance155.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ddltrang_thai.DisplayLayout.GroupByBox.PromptAppearance = appearance155;
            this.ddltrang_thai.DisplayLayout.MaxColScrollRegions = 1;
            this.ddltrang_thai.DisplayLayout.MaxRowScrollRegions = 1;
            appearance156.BackColor = System.Drawing.SystemColors.Window;
            appearance156.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ddltrang_thai.DisplayLayout.Override.ActiveCellAppearance = appearance156;
            appearance157.BackColor = System.Drawing.SystemColors.Highlight;
            appearance157.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ddltrang_thai.DisplayLayout.Override.ActiveRowAppearance = appearance157;
            this.ddltrang_thai.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ddltrang_thai.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance158.BackColor = System.Drawing.SystemColors.Window;
            this.ddltrang_thai.DisplayLayout.Override.CardAreaAppearance = appearance158;
            appearance159.BorderColor = System.Drawing.Color.Silver;
            appearance159.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ddltrang_thai.DisplayLayout.Override.CellAppearance = appearance159;
            this.ddltrang_thai.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ddltrang_thai.DisplayLayout.Override.CellPadding = 0;
            appearance160.BackColor = System.Drawing.SystemColors.Control;
            appearance160.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance160.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance160.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance160.BorderColor = System.Drawing.SystemColors.Window;
            this.ddltrang_thai.DisplayLayout.Override.GroupByRowAppearance = appearance160;
            appearance161.TextHAlignAsString = "Left";
            this.ddltrang_thai.DisplayLayout.Override.HeaderAppearance = appearance161;
            this.ddltrang_thai.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ddltrang_thai.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
        }

        #endregion
    }
}
