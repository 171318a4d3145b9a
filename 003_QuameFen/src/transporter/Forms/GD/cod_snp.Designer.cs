namespace transporter.Forms.GD
{
    partial class cod
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_id");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_bcuoc");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("th_pt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("th_tthieu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tien_d");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tien_c");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("pt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tthieu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tien_tt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("phi_tt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_vung");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("pt_tt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_sp");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("loai");
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_id");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_bcuoc");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("th_pt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("th_tthieu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tien_d");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn6 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tien_c");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn7 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("pt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn8 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tthieu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn9 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tien_tt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn10 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("phi_tt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn11 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_vung");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn12 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("pt_tt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn13 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_sp");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn14 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("loai");
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.gr_cod = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraDataSource1 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.btn_nhap = new System.Windows.Forms.Button();
            this.btn_moi = new System.Windows.Forms.Button();
            this.btn_xoa = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lbl_bcuoc = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.so_id = new Cthuvien.ma();
            this.ma_bcuoc = new Cthuvien.DR_nhapE();
            this.phi_tt = new Cthuvien.so();
            this.tien_tt = new Cthuvien.so();
            this.tthieu = new Cthuvien.so();
            this.tien_c = new Cthuvien.so();
            this.tien_d = new Cthuvien.so();
            this.th_pt = new Cthuvien.nd();
            this.label11 = new System.Windows.Forms.Label();
            this.th_tthieu = new Cthuvien.so();
            this.pt = new Cthuvien.nd();
            this.ma_vung = new Cthuvien.DR_nhapE();
            this.lbl_vung = new System.Windows.Forms.Label();
            this.pt_tt = new Cthuvien.so();
            this.label10 = new System.Windows.Forms.Label();
            this.lbl_sp = new System.Windows.Forms.Label();
            this.ma_sp = new Cthuvien.DR_nhapE();
            this.loai = new Cthuvien.DR_nhapE();
            this.label13 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gr_cod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.so_id)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_bcuoc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.phi_tt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tien_tt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tthieu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tien_c)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tien_d)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.th_pt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.th_tthieu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_vung)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pt_tt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_sp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.loai)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 101);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(66, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "I. Phí chung";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(403, 116);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(213, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "COD = Phí thu hộ + Phí chuyển tiền";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(4, 160);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(103, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "II. Phí theo mức tiền";
            // 
            // gr_cod
            // 
            this.gr_cod.DataSource = this.ultraDataSource1;
            appearance33.BackColor = System.Drawing.SystemColors.Window;
            appearance33.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gr_cod.DisplayLayout.Appearance = appearance33;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn2.Header.VisiblePosition = 6;
            ultraGridColumn2.Hidden = true;
            ultraGridColumn3.Header.VisiblePosition = 5;
            ultraGridColumn3.Hidden = true;
            ultraGridColumn4.Header.VisiblePosition = 9;
            ultraGridColumn5.Header.Caption = "Tiền từ";
            ultraGridColumn5.Header.VisiblePosition = 1;
            ultraGridColumn6.Header.Caption = "Tiền đến";
            ultraGridColumn6.Header.VisiblePosition = 2;
            ultraGridColumn7.Header.Caption = "(%)";
            ultraGridColumn7.Header.VisiblePosition = 3;
            ultraGridColumn8.Header.Caption = "Tối thiểu";
            ultraGridColumn8.Header.VisiblePosition = 4;
            ultraGridColumn9.Header.VisiblePosition = 7;
            ultraGridColumn9.Hidden = true;
            ultraGridColumn10.Header.VisiblePosition = 8;
            ultraGridColumn10.Hidden = true;
            ultraGridColumn11.Header.Caption = "Mã vùng";
            ultraGridColumn11.Header.VisiblePosition = 10;
            ultraGridColumn11.Hidden = true;
            ultraGridColumn12.Header.VisiblePosition = 11;
            ultraGridColumn12.Hidden = true;
            ultraGridColumn13.Header.VisiblePosition = 12;
            ultraGridColumn13.Hidden = true;
            ultraGridColumn14.Header.Caption = "Loại dv";
            ultraGridColumn14.Header.VisiblePosition = 13;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn13,
            ultraGridColumn14});
            this.gr_cod.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.gr_cod.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gr_cod.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gr_cod.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance34.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance34.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance34.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance34.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_cod.DisplayLayout.GroupByBox.Appearance = appearance34;
            appearance35.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_cod.DisplayLayout.GroupByBox.BandLabelAppearance = appearance35;
            this.gr_cod.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance36.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance36.BackColor2 = System.Drawing.SystemColors.Control;
            appearance36.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance36.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_cod.DisplayLayout.GroupByBox.PromptAppearance = appearance36;
            this.gr_cod.DisplayLayout.MaxColScrollRegions = 1;
            this.gr_cod.DisplayLayout.MaxRowScrollRegions = 1;
            appearance37.BackColor = System.Drawing.SystemColors.Window;
            appearance37.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gr_cod.DisplayLayout.Override.ActiveCellAppearance = appearance37;
            appearance38.BackColor = System.Drawing.SystemColors.Highlight;
            appearance38.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gr_cod.DisplayLayout.Override.ActiveRowAppearance = appearance38;
            this.gr_cod.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.gr_cod.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gr_cod.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance39.BackColor = System.Drawing.SystemColors.Window;
            this.gr_cod.DisplayLayout.Override.CardAreaAppearance = appearance39;
            appearance40.BorderColor = System.Drawing.Color.Silver;
            appearance40.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gr_cod.DisplayLayout.Override.CellAppearance = appearance40;
            this.gr_cod.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gr_cod.DisplayLayout.Override.CellPadding = 0;
            appearance41.BackColor = System.Drawing.SystemColors.Control;
            appearance41.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance41.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance41.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance41.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_cod.DisplayLayout.Override.GroupByRowAppearance = appearance41;
            appearance42.TextHAlignAsString = "Left";
            this.gr_cod.DisplayLayout.Override.HeaderAppearance = appearance42;
            this.gr_cod.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.gr_cod.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance43.BackColor = System.Drawing.SystemColors.Window;
            appearance43.BorderColor = System.Drawing.Color.Silver;
            this.gr_cod.DisplayLayout.Override.RowAppearance = appearance43;
            this.gr_cod.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            this.gr_cod.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gr_cod.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gr_cod.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            appearance44.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gr_cod.DisplayLayout.Override.TemplateAddRowAppearance = appearance44;
            this.gr_cod.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.gr_cod.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gr_cod.Font = new System.Drawing.Font("Times New Roman", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.gr_cod.Location = new System.Drawing.Point(353, 3);
            this.gr_cod.Name = "gr_cod";
            this.gr_cod.Size = new System.Drawing.Size(471, 304);
            this.gr_cod.TabIndex = 17;
            this.gr_cod.Text = "gr_bp";
            this.gr_cod.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.gr_cod_ClickCell);
            // 
            // ultraDataSource1
            // 
            this.ultraDataSource1.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2,
            ultraDataColumn3,
            ultraDataColumn4,
            ultraDataColumn5,
            ultraDataColumn6,
            ultraDataColumn7,
            ultraDataColumn8,
            ultraDataColumn9,
            ultraDataColumn10,
            ultraDataColumn11,
            ultraDataColumn12,
            ultraDataColumn13,
            ultraDataColumn14});
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(4, 187);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(40, 13);
            this.label4.TabIndex = 285;
            this.label4.Text = "Tiền từ";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(162, 187);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(50, 13);
            this.label5.TabIndex = 287;
            this.label5.Text = "Tiền đến";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(4, 218);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(35, 13);
            this.label6.TabIndex = 291;
            this.label6.Text = "% Phí";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(162, 218);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(48, 13);
            this.label7.TabIndex = 293;
            this.label7.Text = "Tối thiểu";
            // 
            // btn_nhap
            // 
            this.btn_nhap.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.btn_nhap.Location = new System.Drawing.Point(50, 292);
            this.btn_nhap.Name = "btn_nhap";
            this.btn_nhap.Size = new System.Drawing.Size(75, 23);
            this.btn_nhap.TabIndex = 13;
            this.btn_nhap.Text = "Nhập";
            this.btn_nhap.UseVisualStyleBackColor = true;
            this.btn_nhap.Click += new System.EventHandler(this.btn_nhap_Click);
            // 
            // btn_moi
            // 
            this.btn_moi.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.btn_moi.Location = new System.Drawing.Point(129, 292);
            this.btn_moi.Name = "btn_moi";
            this.btn_moi.Size = new System.Drawing.Size(75, 23);
            this.btn_moi.TabIndex = 14;
            this.btn_moi.Text = "Mới";
            this.btn_moi.UseVisualStyleBackColor = true;
            this.btn_moi.Click += new System.EventHandler(this.btn_moi_Click);
            // 
            // btn_xoa
            // 
            this.btn_xoa.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.btn_xoa.Location = new System.Drawing.Point(209, 292);
            this.btn_xoa.Name = "btn_xoa";
            this.btn_xoa.Size = new System.Drawing.Size(75, 23);
            this.btn_xoa.TabIndex = 15;
            this.btn_xoa.Text = "Xóa";
            this.btn_xoa.UseVisualStyleBackColor = true;
            this.btn_xoa.Click += new System.EventHandler(this.btn_xoa_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(162, 253);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(33, 13);
            this.label8.TabIndex = 300;
            this.label8.Text = "Phí tt";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(4, 253);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(37, 13);
            this.label9.TabIndex = 298;
            this.label9.Text = "Tiền tt";
            // 
            // lbl_bcuoc
            // 
            this.lbl_bcuoc.AutoSize = true;
            this.lbl_bcuoc.Location = new System.Drawing.Point(4, 7);
            this.lbl_bcuoc.Name = "lbl_bcuoc";
            this.lbl_bcuoc.Size = new System.Drawing.Size(59, 13);
            this.lbl_bcuoc.TabIndex = 301;
            this.lbl_bcuoc.Text = "Bảng cước";
            this.lbl_bcuoc.Visible = false;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(8, 121);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(35, 13);
            this.label12.TabIndex = 306;
            this.label12.Text = "% Phí";
            // 
            // so_id
            // 
            appearance45.ForeColor = System.Drawing.Color.MediumBlue;
            appearance45.TextHAlignAsString = "Center";
            this.so_id.Appearance = appearance45;
            this.so_id.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.so_id.f_sht_tkhao = "";
            this.so_id.f_tkhao = "";
            this.so_id.gchu = "";
            this.so_id.kt_loc = "/:";
            this.so_id.ktra = "";
            this.so_id.lke = "";
            this.so_id.Location = new System.Drawing.Point(67, 323);
            this.so_id.Name = "so_id";
            this.so_id.Size = new System.Drawing.Size(170, 21);
            this.so_id.TabIndex = 303;
            this.so_id.ten = "";
            this.so_id.Visible = false;
            // 
            // ma_bcuoc
            // 
            this.ma_bcuoc.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ma_bcuoc.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ma_bcuoc.kieu = null;
            this.ma_bcuoc.Location = new System.Drawing.Point(67, 3);
            this.ma_bcuoc.Name = "ma_bcuoc";
            this.ma_bcuoc.Size = new System.Drawing.Size(283, 25);
            this.ma_bcuoc.TabIndex = 1;
            this.ma_bcuoc.ten = "";
            this.ma_bcuoc.Visible = false;
            this.ma_bcuoc.ValueChanged += new System.EventHandler(this.ma_bcuoc_ValueChanged);
            // 
            // phi_tt
            // 
            appearance46.TextHAlignAsString = "Right";
            this.phi_tt.Appearance = appearance46;
            this.phi_tt.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.phi_tt.gchu = "";
            this.phi_tt.Location = new System.Drawing.Point(214, 246);
            this.phi_tt.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            this.phi_tt.Name = "phi_tt";
            this.phi_tt.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.phi_tt.PromptChar = ' ';
            this.phi_tt.Size = new System.Drawing.Size(40, 25);
            this.phi_tt.so_nguyen = 13;
            this.phi_tt.TabIndex = 12;
            // 
            // tien_tt
            // 
            appearance47.TextHAlignAsString = "Right";
            this.tien_tt.Appearance = appearance47;
            this.tien_tt.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tien_tt.gchu = "";
            this.tien_tt.Location = new System.Drawing.Point(67, 246);
            this.tien_tt.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            this.tien_tt.Name = "tien_tt";
            this.tien_tt.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tien_tt.PromptChar = ' ';
            this.tien_tt.Size = new System.Drawing.Size(89, 25);
            this.tien_tt.so_nguyen = 13;
            this.tien_tt.TabIndex = 11;
            // 
            // tthieu
            // 
            appearance48.TextHAlignAsString = "Right";
            this.tthieu.Appearance = appearance48;
            this.tthieu.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tthieu.gchu = "";
            this.tthieu.Location = new System.Drawing.Point(214, 213);
            this.tthieu.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            this.tthieu.Name = "tthieu";
            this.tthieu.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tthieu.PromptChar = ' ';
            this.tthieu.Size = new System.Drawing.Size(136, 25);
            this.tthieu.so_nguyen = 13;
            this.tthieu.TabIndex = 10;
            // 
            // tien_c
            // 
            appearance49.TextHAlignAsString = "Right";
            this.tien_c.Appearance = appearance49;
            this.tien_c.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tien_c.gchu = "";
            this.tien_c.Location = new System.Drawing.Point(214, 180);
            this.tien_c.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            this.tien_c.Name = "tien_c";
            this.tien_c.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tien_c.PromptChar = ' ';
            this.tien_c.Size = new System.Drawing.Size(136, 25);
            this.tien_c.so_nguyen = 13;
            this.tien_c.TabIndex = 8;
            // 
            // tien_d
            // 
            appearance50.TextHAlignAsString = "Right";
            this.tien_d.Appearance = appearance50;
            this.tien_d.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tien_d.gchu = "";
            this.tien_d.Location = new System.Drawing.Point(67, 180);
            this.tien_d.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            this.tien_d.Name = "tien_d";
            this.tien_d.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tien_d.PromptChar = ' ';
            this.tien_d.Size = new System.Drawing.Size(89, 25);
            this.tien_d.so_nguyen = 13;
            this.tien_d.TabIndex = 7;
            // 
            // th_pt
            // 
            this.th_pt.f_sht_tkhao = "";
            this.th_pt.f_tkhao = "";
            this.th_pt.ktc = "C";
            this.th_pt.Location = new System.Drawing.Point(67, 119);
            this.th_pt.Name = "th_pt";
            this.th_pt.Size = new System.Drawing.Size(89, 21);
            this.th_pt.TabIndex = 5;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(162, 123);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(48, 13);
            this.label11.TabIndex = 308;
            this.label11.Text = "Tối thiểu";
            // 
            // th_tthieu
            // 
            appearance51.TextHAlignAsString = "Right";
            this.th_tthieu.Appearance = appearance51;
            this.th_tthieu.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.th_tthieu.gchu = "";
            this.th_tthieu.Location = new System.Drawing.Point(214, 116);
            this.th_tthieu.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            this.th_tthieu.Name = "th_tthieu";
            this.th_tthieu.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.th_tthieu.PromptChar = ' ';
            this.th_tthieu.Size = new System.Drawing.Size(136, 25);
            this.th_tthieu.so_nguyen = 13;
            this.th_tthieu.TabIndex = 6;
            // 
            // pt
            // 
            this.pt.f_sht_tkhao = "";
            this.pt.f_tkhao = "";
            this.pt.ktc = "C";
            this.pt.Location = new System.Drawing.Point(67, 214);
            this.pt.Name = "pt";
            this.pt.Size = new System.Drawing.Size(89, 21);
            this.pt.TabIndex = 9;
            // 
            // ma_vung
            // 
            this.ma_vung.DisplayMember = "ten";
            this.ma_vung.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ma_vung.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ma_vung.kieu = null;
            this.ma_vung.Location = new System.Drawing.Point(67, 61);
            this.ma_vung.Name = "ma_vung";
            this.ma_vung.Size = new System.Drawing.Size(89, 25);
            this.ma_vung.TabIndex = 3;
            this.ma_vung.ten = "";
            this.ma_vung.ValueMember = "ma";
            this.ma_vung.Visible = false;
            this.ma_vung.ValueChanged += new System.EventHandler(this.ma_vung_ValueChanged);
            // 
            // lbl_vung
            // 
            this.lbl_vung.AutoSize = true;
            this.lbl_vung.Location = new System.Drawing.Point(3, 64);
            this.lbl_vung.Name = "lbl_vung";
            this.lbl_vung.Size = new System.Drawing.Size(32, 13);
            this.lbl_vung.TabIndex = 310;
            this.lbl_vung.Text = "Vùng";
            this.lbl_vung.Visible = false;
            // 
            // pt_tt
            // 
            appearance52.TextHAlignAsString = "Right";
            this.pt_tt.Appearance = appearance52;
            this.pt_tt.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pt_tt.gchu = "";
            this.pt_tt.Location = new System.Drawing.Point(40, 370);
            this.pt_tt.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn.nn";
            this.pt_tt.Name = "pt_tt";
            this.pt_tt.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.pt_tt.PromptChar = ' ';
            this.pt_tt.Size = new System.Drawing.Size(40, 25);
            this.pt_tt.so_nguyen = 13;
            this.pt_tt.so_tp = 2;
            this.pt_tt.TabIndex = 16;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(268, 253);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(24, 13);
            this.label10.TabIndex = 312;
            this.label10.Text = "% tt";
            // 
            // lbl_sp
            // 
            this.lbl_sp.AutoSize = true;
            this.lbl_sp.Location = new System.Drawing.Point(162, 64);
            this.lbl_sp.Name = "lbl_sp";
            this.lbl_sp.Size = new System.Drawing.Size(55, 13);
            this.lbl_sp.TabIndex = 313;
            this.lbl_sp.Text = "Sản phẩm";
            // 
            // ma_sp
            // 
            this.ma_sp.DisplayMember = "ten";
            this.ma_sp.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ma_sp.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ma_sp.kieu = null;
            this.ma_sp.Location = new System.Drawing.Point(217, 63);
            this.ma_sp.Name = "ma_sp";
            this.ma_sp.Size = new System.Drawing.Size(133, 25);
            this.ma_sp.TabIndex = 4;
            this.ma_sp.ten = "";
            this.ma_sp.ValueMember = "ma";
            // 
            // loai
            // 
            this.loai.DisplayMember = "ten";
            this.loai.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.loai.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            valueListItem2.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem2.DataValue = "cod";
            valueListItem2.DisplayText = "COD";
            valueListItem3.DataValue = "KGIA";
            valueListItem3.DisplayText = "Khai giá";
            this.loai.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem2,
            valueListItem3});
            this.loai.kieu = null;
            this.loai.Location = new System.Drawing.Point(67, 31);
            this.loai.Name = "loai";
            this.loai.Size = new System.Drawing.Size(89, 25);
            this.loai.TabIndex = 2;
            this.loai.ten = "";
            this.loai.ValueMember = "ma";
            this.loai.ValueChanged += new System.EventHandler(this.loai_ValueChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(4, 38);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(44, 13);
            this.label13.TabIndex = 315;
            this.label13.Text = "Dịch vụ";
            this.label13.Visible = false;
            // 
            // cod
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(833, 418);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.loai);
            this.Controls.Add(this.ma_sp);
            this.Controls.Add(this.lbl_sp);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.pt_tt);
            this.Controls.Add(this.lbl_vung);
            this.Controls.Add(this.ma_vung);
            this.Controls.Add(this.pt);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.th_tthieu);
            this.Controls.Add(this.th_pt);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.so_id);
            this.Controls.Add(this.ma_bcuoc);
            this.Controls.Add(this.lbl_bcuoc);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.phi_tt);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.tien_tt);
            this.Controls.Add(this.btn_xoa);
            this.Controls.Add(this.btn_moi);
            this.Controls.Add(this.btn_nhap);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.tthieu);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.tien_c);
            this.Controls.Add(this.tien_d);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.gr_cod);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "cod";
            this.Text = "Khai báo COD";
            this.Load += new System.EventHandler(this.cod_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gr_cod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.so_id)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_bcuoc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.phi_tt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tien_tt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tthieu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tien_c)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tien_d)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.th_pt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.th_tthieu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_vung)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pt_tt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_sp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.loai)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
