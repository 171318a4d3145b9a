namespace QuameFen.Forms
{
    partial class cp_nh
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_id");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_ct", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tien");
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
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_id");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_ct");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tien");
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("C-Cán bộ;P-tuyến Phat;K-Kết nối", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo2 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("VND;USD", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo3 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("C-Có bao gồm thuế;K-Không bao gồm thuế", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            this.lbl1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.btn_nhap = new Cthuvien.nut();
            this.gr_ctu = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraDataSource2 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.nd = new Cthuvien.nd();
            this.btn_xoa = new Cthuvien.nut();
            this.lbl_lct = new Infragistics.Win.Misc.UltraLabel();
            this.l_ct = new System.Windows.Forms.ComboBox();
            this.l_dt = new Cthuvien.kieu();
            this.ultraToolTipManager1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.ma_nt = new Cthuvien.kieu();
            this.l_vat = new Cthuvien.kieu();
            this.so_ct = new Cthuvien.nd();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.k_lk = new Cthuvien.nhom();
            this.ngay_ht = new Cthuvien.ngay();
            this.ngay_ct = new Cthuvien.ngay();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.tien = new Cthuvien.so();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.t_suat = new Cthuvien.so();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.thue = new Cthuvien.so();
            this.lbl_thue = new Infragistics.Win.Misc.UltraLabel();
            this.ttoan = new Cthuvien.so();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_pbo = new Infragistics.Win.Misc.UltraLabel();
            this.l_pb = new System.Windows.Forms.ComboBox();
            this.chk_pbo = new System.Windows.Forms.CheckBox();
            this.btn_moi = new Cthuvien.nut();
            this.ret_ma_kh = new System.Windows.Forms.TextBox();
            this.ma_dt = new Cthuvien.DR_nhapW();
            this.lbl_dt = new Infragistics.Win.Misc.UltraLabel();
            this.ten = new Cthuvien.DR_nhapW();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.kieu_chi = new Cthuvien.DR_nhapE();
            this.chk_bill = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.gr_ctu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.l_dt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_nt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.l_vat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.so_ct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.k_lk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tien)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.t_suat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.thue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ttoan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_dt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ten)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kieu_chi)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl1
            // 
            appearance1.TextHAlignAsString = "Center";
            this.lbl1.Appearance = appearance1;
            this.lbl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl1.Location = new System.Drawing.Point(165, 12);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new System.Drawing.Size(224, 25);
            this.lbl1.TabIndex = 54;
            this.lbl1.Text = "Nhập chi phí";
            this.lbl1.Click += new System.EventHandler(this.lbl1_Click);
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.Location = new System.Drawing.Point(273, 87);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(90, 24);
            this.ultraLabel4.TabIndex = 103;
            this.ultraLabel4.Text = "NV nhận tiền";
            // 
            // btn_nhap
            // 
            this.btn_nhap.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2010Button;
            this.btn_nhap.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_nhap.Location = new System.Drawing.Point(132, 320);
            this.btn_nhap.Name = "btn_nhap";
            this.btn_nhap.Size = new System.Drawing.Size(75, 25);
            this.btn_nhap.TabIndex = 14;
            this.btn_nhap.Text = "Nhập";
            this.btn_nhap.Click += new System.EventHandler(this.btn_nhap_Click);
            // 
            // gr_ctu
            // 
            this.gr_ctu.DataSource = this.ultraDataSource2;
            appearance2.BackColor = System.Drawing.SystemColors.Window;
            appearance2.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gr_ctu.DisplayLayout.Appearance = appearance2;
            ultraGridColumn1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn2.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            appearance3.TextHAlignAsString = "Center";
            ultraGridColumn2.CellAppearance = appearance3;
            ultraGridColumn2.Header.Caption = "Số CT";
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn3.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn3.Header.Caption = "Tiền";
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3});
            this.gr_ctu.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.gr_ctu.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gr_ctu.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gr_ctu.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance4.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance4.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_ctu.DisplayLayout.GroupByBox.Appearance = appearance4;
            appearance5.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_ctu.DisplayLayout.GroupByBox.BandLabelAppearance = appearance5;
            this.gr_ctu.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance6.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance6.BackColor2 = System.Drawing.SystemColors.Control;
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance6.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_ctu.DisplayLayout.GroupByBox.PromptAppearance = appearance6;
            this.gr_ctu.DisplayLayout.MaxColScrollRegions = 1;
            this.gr_ctu.DisplayLayout.MaxRowScrollRegions = 1;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            appearance7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gr_ctu.DisplayLayout.Override.ActiveCellAppearance = appearance7;
            appearance8.BackColor = System.Drawing.SystemColors.Highlight;
            appearance8.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gr_ctu.DisplayLayout.Override.ActiveRowAppearance = appearance8;
            this.gr_ctu.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.gr_ctu.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gr_ctu.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance9.BackColor = System.Drawing.SystemColors.Window;
            this.gr_ctu.DisplayLayout.Override.CardAreaAppearance = appearance9;
            appearance10.BorderColor = System.Drawing.Color.Silver;
            appearance10.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gr_ctu.DisplayLayout.Override.CellAppearance = appearance10;
            this.gr_ctu.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gr_ctu.DisplayLayout.Override.CellPadding = 0;
            appearance11.BackColor = System.Drawing.SystemColors.Control;
            appearance11.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance11.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance11.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_ctu.DisplayLayout.Override.GroupByRowAppearance = appearance11;
            appearance12.TextHAlignAsString = "Left";
            this.gr_ctu.DisplayLayout.Override.HeaderAppearance = appearance12;
            this.gr_ctu.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gr_ctu.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance13.BackColor = System.Drawing.SystemColors.Window;
            appearance13.BorderColor = System.Drawing.Color.Silver;
            this.gr_ctu.DisplayLayout.Override.RowAppearance = appearance13;
            this.gr_ctu.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            this.gr_ctu.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.gr_ctu.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gr_ctu.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            appearance14.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gr_ctu.DisplayLayout.Override.TemplateAddRowAppearance = appearance14;
            this.gr_ctu.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gr_ctu.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gr_ctu.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.gr_ctu.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gr_ctu.Location = new System.Drawing.Point(534, 43);
            this.gr_ctu.Name = "gr_ctu";
            this.gr_ctu.Size = new System.Drawing.Size(217, 365);
            this.gr_ctu.TabIndex = 17;
            this.gr_ctu.Text = "gr_bp";
            this.gr_ctu.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.gr_ctu_ClickCell);
            this.gr_ctu.Click += new System.EventHandler(this.gr_ctu_Click);
            // 
            // ultraDataSource2
            // 
            ultraDataColumn3.DataType = typeof(decimal);
            this.ultraDataSource2.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2,
            ultraDataColumn3});
            this.ultraDataSource2.Rows.AddRange(new object[] {
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[0])});
            // 
            // nd
            // 
            this.nd.f_sht_tkhao = "";
            this.nd.f_tkhao = "";
            this.nd.ktc = "C";
            this.nd.Location = new System.Drawing.Point(67, 204);
            this.nd.Multiline = true;
            this.nd.Name = "nd";
            this.nd.Size = new System.Drawing.Size(460, 23);
            this.nd.TabIndex = 13;
            // 
            // btn_xoa
            // 
            this.btn_xoa.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2010Button;
            this.btn_xoa.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_xoa.Location = new System.Drawing.Point(298, 320);
            this.btn_xoa.Name = "btn_xoa";
            this.btn_xoa.Size = new System.Drawing.Size(75, 25);
            this.btn_xoa.TabIndex = 16;
            this.btn_xoa.Text = "Xóa";
            this.btn_xoa.Click += new System.EventHandler(this.btn_xoa_Click);
            // 
            // lbl_lct
            // 
            this.lbl_lct.Location = new System.Drawing.Point(3, 46);
            this.lbl_lct.Name = "lbl_lct";
            this.lbl_lct.Size = new System.Drawing.Size(64, 24);
            this.lbl_lct.TabIndex = 111;
            this.lbl_lct.Text = "Nhóm chi";
            // 
            // l_ct
            // 
            this.l_ct.FormattingEnabled = true;
            this.l_ct.Location = new System.Drawing.Point(67, 43);
            this.l_ct.Name = "l_ct";
            this.l_ct.Size = new System.Drawing.Size(196, 22);
            this.l_ct.TabIndex = 2;
            this.l_ct.Leave += new System.EventHandler(this.l_ct_Leave);
            // 
            // l_dt
            // 
            appearance15.TextHAlignAsString = "Center";
            this.l_dt.Appearance = appearance15;
            this.l_dt.lke = "C;P;K;D";
            this.l_dt.Location = new System.Drawing.Point(12, 424);
            this.l_dt.Name = "l_dt";
            this.l_dt.Size = new System.Drawing.Size(35, 21);
            this.l_dt.TabIndex = 18;
            this.l_dt.Tag = 0;
            this.l_dt.ten = "";
            this.l_dt.Text = "C";
            ultraToolTipInfo1.ToolTipText = "C-Cán bộ;P-tuyến Phat;K-Kết nối";
            this.ultraToolTipManager1.SetUltraToolTip(this.l_dt, ultraToolTipInfo1);
            this.l_dt.Visible = false;
            // 
            // ultraToolTipManager1
            // 
            this.ultraToolTipManager1.ContainingControl = this;
            // 
            // ma_nt
            // 
            appearance16.TextHAlignAsString = "Center";
            this.ma_nt.Appearance = appearance16;
            this.ma_nt.lke = "VND;USD";
            this.ma_nt.Location = new System.Drawing.Point(67, 124);
            this.ma_nt.Name = "ma_nt";
            this.ma_nt.Size = new System.Drawing.Size(39, 21);
            this.ma_nt.TabIndex = 7;
            this.ma_nt.Tag = 0;
            this.ma_nt.ten = "";
            this.ma_nt.Text = "VND";
            ultraToolTipInfo2.ToolTipText = "VND;USD";
            this.ultraToolTipManager1.SetUltraToolTip(this.ma_nt, ultraToolTipInfo2);
            // 
            // l_vat
            // 
            appearance17.TextHAlignAsString = "Center";
            this.l_vat.Appearance = appearance17;
            this.l_vat.lke = "C;K";
            this.l_vat.Location = new System.Drawing.Point(309, 447);
            this.l_vat.Name = "l_vat";
            this.l_vat.Size = new System.Drawing.Size(38, 21);
            this.l_vat.TabIndex = 30;
            this.l_vat.Tag = 0;
            this.l_vat.ten = "";
            this.l_vat.Text = "C";
            ultraToolTipInfo3.ToolTipText = "C-Có bao gồm thuế;K-Không bao gồm thuế";
            this.ultraToolTipManager1.SetUltraToolTip(this.l_vat, ultraToolTipInfo3);
            this.l_vat.Visible = false;
            this.l_vat.Leave += new System.EventHandler(this.l_vat_Leave);
            // 
            // so_ct
            // 
            this.so_ct.f_sht_tkhao = "";
            this.so_ct.f_tkhao = "";
            this.so_ct.ktc = "C";
            this.so_ct.Location = new System.Drawing.Point(112, 85);
            this.so_ct.Name = "so_ct";
            this.so_ct.Size = new System.Drawing.Size(151, 21);
            this.so_ct.TabIndex = 5;
            this.so_ct.Leave += new System.EventHandler(this.so_ct_Leave);
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Location = new System.Drawing.Point(3, 91);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(64, 24);
            this.ultraLabel1.TabIndex = 116;
            this.ultraLabel1.Text = "Số CT";
            // 
            // k_lk
            // 
            appearance18.TextHAlignAsString = "Center";
            this.k_lk.Appearance = appearance18;
            this.k_lk.cthich = "T-Toàn bộ; N-NSD";
            this.k_lk.gchu = "";
            this.k_lk.lke = "T;N";
            this.k_lk.Location = new System.Drawing.Point(727, 2);
            this.k_lk.Name = "k_lk";
            this.k_lk.Size = new System.Drawing.Size(27, 21);
            this.k_lk.TabIndex = 1;
            this.k_lk.Tag = 0;
            this.k_lk.ten = "";
            this.k_lk.Text = "T";
            // 
            // ngay_ht
            // 
            appearance19.TextHAlignAsString = "Center";
            this.ngay_ht.Appearance = appearance19;
            this.ngay_ht.ClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.ngay_ht.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Date;
            this.ngay_ht.f_sht_tkhao = "";
            this.ngay_ht.f_tkhao = "";
            this.ngay_ht.InputMask = "{LOC}dd/mm/yyyy";
            this.ngay_ht.kieu_date = false;
            this.ngay_ht.ktra = false;
            this.ngay_ht.Location = new System.Drawing.Point(657, 3);
            this.ngay_ht.Name = "ngay_ht";
            this.ngay_ht.PromptChar = ' ';
            this.ngay_ht.Size = new System.Drawing.Size(63, 20);
            this.ngay_ht.TabIndex = 0;
            this.ngay_ht.ten = "";
            this.ngay_ht.Text = "26/06/2017";
            this.ngay_ht.Leave += new System.EventHandler(this.ngay_ht_Leave);
            // 
            // ngay_ct
            // 
            appearance20.TextHAlignAsString = "Center";
            this.ngay_ct.Appearance = appearance20;
            this.ngay_ct.ClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.ngay_ct.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Date;
            this.ngay_ct.f_sht_tkhao = "";
            this.ngay_ct.f_tkhao = "";
            this.ngay_ct.InputMask = "{LOC}dd/mm/yyyy";
            this.ngay_ct.kieu_date = false;
            this.ngay_ct.ktra = false;
            this.ngay_ct.Location = new System.Drawing.Point(49, 447);
            this.ngay_ct.Name = "ngay_ct";
            this.ngay_ct.PromptChar = ' ';
            this.ngay_ct.Size = new System.Drawing.Size(95, 20);
            this.ngay_ct.TabIndex = 24;
            this.ngay_ct.ten = "";
            this.ngay_ct.Text = "26/06/2017";
            this.ngay_ct.Visible = false;
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Location = new System.Drawing.Point(3, 451);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(64, 24);
            this.ultraLabel2.TabIndex = 426;
            this.ultraLabel2.Text = "Ngày CT";
            this.ultraLabel2.Visible = false;
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Location = new System.Drawing.Point(3, 125);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(69, 24);
            this.ultraLabel3.TabIndex = 427;
            this.ultraLabel3.Text = "Số tiền";
            // 
            // tien
            // 
            appearance21.TextHAlignAsString = "Right";
            this.tien.Appearance = appearance21;
            this.tien.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tien.gchu = "";
            this.tien.Location = new System.Drawing.Point(112, 122);
            this.tien.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            this.tien.Name = "tien";
            this.tien.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tien.PromptChar = ' ';
            this.tien.Size = new System.Drawing.Size(151, 25);
            this.tien.so_nguyen = 13;
            this.tien.TabIndex = 8;
            this.tien.Leave += new System.EventHandler(this.tien_Leave);
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.Location = new System.Drawing.Point(374, 450);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(69, 24);
            this.ultraLabel5.TabIndex = 430;
            this.ultraLabel5.Text = "VAT";
            this.ultraLabel5.Visible = false;
            // 
            // t_suat
            // 
            appearance22.TextHAlignAsString = "Right";
            this.t_suat.Appearance = appearance22;
            this.t_suat.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.t_suat.gchu = "";
            this.t_suat.Location = new System.Drawing.Point(346, 122);
            this.t_suat.MaskInput = "{LOC}nn,nnn";
            this.t_suat.Name = "t_suat";
            this.t_suat.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.t_suat.PromptChar = ' ';
            this.t_suat.Size = new System.Drawing.Size(58, 25);
            this.t_suat.so_nguyen = 5;
            this.t_suat.TabIndex = 9;
            this.t_suat.Leave += new System.EventHandler(this.t_suat_Leave);
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.Location = new System.Drawing.Point(271, 126);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(69, 24);
            this.ultraLabel6.TabIndex = 432;
            this.ultraLabel6.Text = "Thuế suất";
            // 
            // thue
            // 
            appearance23.TextHAlignAsString = "Right";
            this.thue.Appearance = appearance23;
            this.thue.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.thue.gchu = "";
            this.thue.Location = new System.Drawing.Point(438, 124);
            this.thue.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            this.thue.Name = "thue";
            this.thue.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.thue.PromptChar = ' ';
            this.thue.ReadOnly = true;
            this.thue.Size = new System.Drawing.Size(90, 25);
            this.thue.so_nguyen = 13;
            this.thue.TabIndex = 10;
            // 
            // lbl_thue
            // 
            this.lbl_thue.Location = new System.Drawing.Point(410, 127);
            this.lbl_thue.Name = "lbl_thue";
            this.lbl_thue.Size = new System.Drawing.Size(33, 24);
            this.lbl_thue.TabIndex = 434;
            this.lbl_thue.Text = "Thuế";
            // 
            // ttoan
            // 
            appearance24.TextHAlignAsString = "Right";
            this.ttoan.Appearance = appearance24;
            this.ttoan.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ttoan.gchu = "";
            this.ttoan.Location = new System.Drawing.Point(67, 162);
            this.ttoan.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            this.ttoan.Name = "ttoan";
            this.ttoan.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.ttoan.PromptChar = ' ';
            this.ttoan.Size = new System.Drawing.Size(196, 25);
            this.ttoan.so_nguyen = 13;
            this.ttoan.TabIndex = 11;
            this.ttoan.Leave += new System.EventHandler(this.ttoan_Leave);
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.Location = new System.Drawing.Point(3, 164);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(69, 24);
            this.ultraLabel7.TabIndex = 436;
            this.ultraLabel7.Text = "Tổng chi";
            // 
            // ultraLabel8
            // 
            this.ultraLabel8.Location = new System.Drawing.Point(3, 215);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(69, 24);
            this.ultraLabel8.TabIndex = 438;
            this.ultraLabel8.Text = "Nội dung";
            // 
            // ultraLabel9
            // 
            this.ultraLabel9.Location = new System.Drawing.Point(599, 6);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(64, 24);
            this.ultraLabel9.TabIndex = 439;
            this.ultraLabel9.Text = "Ngày HT";
            // 
            // lbl_pbo
            // 
            this.lbl_pbo.Location = new System.Drawing.Point(63, 419);
            this.lbl_pbo.Name = "lbl_pbo";
            this.lbl_pbo.Size = new System.Drawing.Size(64, 24);
            this.lbl_pbo.TabIndex = 440;
            this.lbl_pbo.Text = "Kỳ P.bổ";
            this.lbl_pbo.Visible = false;
            // 
            // l_pb
            // 
            this.l_pb.FormattingEnabled = true;
            this.l_pb.Location = new System.Drawing.Point(127, 419);
            this.l_pb.Name = "l_pb";
            this.l_pb.Size = new System.Drawing.Size(196, 22);
            this.l_pb.TabIndex = 15;
            this.l_pb.Visible = false;
            // 
            // chk_pbo
            // 
            this.chk_pbo.AutoSize = true;
            this.chk_pbo.Location = new System.Drawing.Point(150, 451);
            this.chk_pbo.Name = "chk_pbo";
            this.chk_pbo.Size = new System.Drawing.Size(140, 18);
            this.chk_pbo.TabIndex = 442;
            this.chk_pbo.Text = "Tự động phân bổ chi phí";
            this.chk_pbo.UseVisualStyleBackColor = true;
            this.chk_pbo.Visible = false;
            // 
            // btn_moi
            // 
            this.btn_moi.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2010Button;
            this.btn_moi.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_moi.Location = new System.Drawing.Point(213, 320);
            this.btn_moi.Name = "btn_moi";
            this.btn_moi.Size = new System.Drawing.Size(75, 25);
            this.btn_moi.TabIndex = 15;
            this.btn_moi.Text = "Mới";
            this.btn_moi.Click += new System.EventHandler(this.btn_moi_Click);
            // 
            // ret_ma_kh
            // 
            this.ret_ma_kh.Location = new System.Drawing.Point(410, 448);
            this.ret_ma_kh.Name = "ret_ma_kh";
            this.ret_ma_kh.Size = new System.Drawing.Size(100, 20);
            this.ret_ma_kh.TabIndex = 443;
            this.ret_ma_kh.Visible = false;
            this.ret_ma_kh.TextChanged += new System.EventHandler(this.ret_ma_kh_TextChanged);
            // 
            // ma_dt
            // 
            this.ma_dt.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.ma_dt.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            this.ma_dt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            appearance25.BackColor = System.Drawing.SystemColors.Window;
            appearance25.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ma_dt.DisplayLayout.Appearance = appearance25;
            this.ma_dt.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ma_dt.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance26.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance26.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance26.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance26.BorderColor = System.Drawing.SystemColors.Window;
            this.ma_dt.DisplayLayout.GroupByBox.Appearance = appearance26;
            appearance27.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ma_dt.DisplayLayout.GroupByBox.BandLabelAppearance = appearance27;
            this.ma_dt.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance28.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance28.BackColor2 = System.Drawing.SystemColors.Control;
            appearance28.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance28.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ma_dt.DisplayLayout.GroupByBox.PromptAppearance = appearance28;
            this.ma_dt.DisplayLayout.MaxColScrollRegions = 1;
            this.ma_dt.DisplayLayout.MaxRowScrollRegions = 1;
            appearance29.BackColor = System.Drawing.SystemColors.Window;
            appearance29.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ma_dt.DisplayLayout.Override.ActiveCellAppearance = appearance29;
            appearance30.BackColor = System.Drawing.SystemColors.Highlight;
            appearance30.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ma_dt.DisplayLayout.Override.ActiveRowAppearance = appearance30;
            this.ma_dt.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ma_dt.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance31.BackColor = System.Drawing.SystemColors.Window;
            this.ma_dt.DisplayLayout.Override.CardAreaAppearance = appearance31;
            appearance32.BorderColor = System.Drawing.Color.Silver;
            appearance32.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ma_dt.DisplayLayout.Override.CellAppearance = appearance32;
            this.ma_dt.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ma_dt.DisplayLayout.Override.CellPadding = 0;
            appearance33.BackColor = System.Drawing.SystemColors.Control;
            appearance33.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance33.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance33.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance33.BorderColor = System.Drawing.SystemColors.Window;
            this.ma_dt.DisplayLayout.Override.GroupByRowAppearance = appearance33;
            appearance34.TextHAlignAsString = "Left";
            this.ma_dt.DisplayLayout.Override.HeaderAppearance = appearance34;
            this.ma_dt.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ma_dt.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance35.BackColor = System.Drawing.SystemColors.Window;
            appearance35.BorderColor = System.Drawing.Color.Silver;
            this.ma_dt.DisplayLayout.Override.RowAppearance = appearance35;
            this.ma_dt.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance36.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ma_dt.DisplayLayout.Override.TemplateAddRowAppearance = appearance36;
            this.ma_dt.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ma_dt.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ma_dt.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ma_dt.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnFocus;
            this.ma_dt.kieu = null;
            this.ma_dt.Location = new System.Drawing.Point(346, 44);
            this.ma_dt.Name = "ma_dt";
            this.ma_dt.Size = new System.Drawing.Size(182, 22);
            this.ma_dt.TabIndex = 3;
            this.ma_dt.ten = "";
            this.ma_dt.Leave += new System.EventHandler(this.ma_dt_Leave);
            // 
            // lbl_dt
            // 
            this.lbl_dt.Location = new System.Drawing.Point(272, 46);
            this.lbl_dt.Name = "lbl_dt";
            this.lbl_dt.Size = new System.Drawing.Size(90, 24);
            this.lbl_dt.TabIndex = 444;
            this.lbl_dt.Text = "Đối tượng";
            // 
            // ten
            // 
            this.ten.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.ten.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            this.ten.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            appearance37.BackColor = System.Drawing.SystemColors.Window;
            appearance37.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ten.DisplayLayout.Appearance = appearance37;
            this.ten.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ten.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance38.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance38.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance38.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance38.BorderColor = System.Drawing.SystemColors.Window;
            this.ten.DisplayLayout.GroupByBox.Appearance = appearance38;
            appearance39.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ten.DisplayLayout.GroupByBox.BandLabelAppearance = appearance39;
            this.ten.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance40.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance40.BackColor2 = System.Drawing.SystemColors.Control;
            appearance40.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance40.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ten.DisplayLayout.GroupByBox.PromptAppearance = appearance40;
            this.ten.DisplayLayout.MaxColScrollRegions = 1;
            this.ten.DisplayLayout.MaxRowScrollRegions = 1;
            appearance41.BackColor = System.Drawing.SystemColors.Window;
            appearance41.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ten.DisplayLayout.Override.ActiveCellAppearance = appearance41;
            appearance42.BackColor = System.Drawing.SystemColors.Highlight;
            appearance42.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ten.DisplayLayout.Override.ActiveRowAppearance = appearance42;
            this.ten.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ten.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance43.BackColor = System.Drawing.SystemColors.Window;
            this.ten.DisplayLayout.Override.CardAreaAppearance = appearance43;
            appearance44.BorderColor = System.Drawing.Color.Silver;
            appearance44.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ten.DisplayLayout.Override.CellAppearance = appearance44;
            this.ten.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ten.DisplayLayout.Override.CellPadding = 0;
            appearance45.BackColor = System.Drawing.SystemColors.Control;
            appearance45.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance45.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance45.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance45.BorderColor = System.Drawing.SystemColors.Window;
            this.ten.DisplayLayout.Override.GroupByRowAppearance = appearance45;
            appearance46.TextHAlignAsString = "Left";
            this.ten.DisplayLayout.Override.HeaderAppearance = appearance46;
            this.ten.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ten.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance47.BackColor = System.Drawing.SystemColors.Window;
            appearance47.BorderColor = System.Drawing.Color.Silver;
            this.ten.DisplayLayout.Override.RowAppearance = appearance47;
            this.ten.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance48.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ten.DisplayLayout.Override.TemplateAddRowAppearance = appearance48;
            this.ten.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ten.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ten.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ten.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnFocus;
            this.ten.kieu = null;
            this.ten.Location = new System.Drawing.Point(346, 84);
            this.ten.Name = "ten";
            this.ten.Size = new System.Drawing.Size(182, 22);
            this.ten.TabIndex = 6;
            this.ten.ten = "";
            // 
            // ultraLabel10
            // 
            this.ultraLabel10.Location = new System.Drawing.Point(273, 164);
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.Size = new System.Drawing.Size(69, 24);
            this.ultraLabel10.TabIndex = 445;
            this.ultraLabel10.Text = "Kiểu chỉ";
            // 
            // kieu_chi
            // 
            this.kieu_chi.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.kieu_chi.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            valueListItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem1.DataValue = "TM";
            valueListItem1.DisplayText = "Tiền mặt";
            valueListItem2.DataValue = "CK";
            valueListItem2.DisplayText = "Chuyển khoản";
            this.kieu_chi.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.kieu_chi.kieu = null;
            this.kieu_chi.Location = new System.Drawing.Point(345, 162);
            this.kieu_chi.Name = "kieu_chi";
            this.kieu_chi.Size = new System.Drawing.Size(183, 25);
            this.kieu_chi.TabIndex = 12;
            this.kieu_chi.ten = "";
            // 
            // chk_bill
            // 
            this.chk_bill.AutoSize = true;
            this.chk_bill.Location = new System.Drawing.Point(67, 85);
            this.chk_bill.Name = "chk_bill";
            this.chk_bill.Size = new System.Drawing.Size(42, 18);
            this.chk_bill.TabIndex = 4;
            this.chk_bill.Text = "Bill";
            this.chk_bill.UseVisualStyleBackColor = true;
            // 
            // cp_nh
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(754, 420);
            this.Controls.Add(this.chk_bill);
            this.Controls.Add(this.kieu_chi);
            this.Controls.Add(this.ultraLabel10);
            this.Controls.Add(this.ma_dt);
            this.Controls.Add(this.ten);
            this.Controls.Add(this.lbl_dt);
            this.Controls.Add(this.ret_ma_kh);
            this.Controls.Add(this.btn_moi);
            this.Controls.Add(this.t_suat);
            this.Controls.Add(this.chk_pbo);
            this.Controls.Add(this.l_pb);
            this.Controls.Add(this.lbl_pbo);
            this.Controls.Add(this.ngay_ht);
            this.Controls.Add(this.ultraLabel9);
            this.Controls.Add(this.thue);
            this.Controls.Add(this.ma_nt);
            this.Controls.Add(this.so_ct);
            this.Controls.Add(this.l_ct);
            this.Controls.Add(this.nd);
            this.Controls.Add(this.ultraLabel8);
            this.Controls.Add(this.ttoan);
            this.Controls.Add(this.ultraLabel7);
            this.Controls.Add(this.lbl_thue);
            this.Controls.Add(this.ultraLabel6);
            this.Controls.Add(this.l_vat);
            this.Controls.Add(this.ngay_ct);
            this.Controls.Add(this.ultraLabel5);
            this.Controls.Add(this.tien);
            this.Controls.Add(this.ultraLabel3);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.k_lk);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.l_dt);
            this.Controls.Add(this.lbl_lct);
            this.Controls.Add(this.btn_xoa);
            this.Controls.Add(this.gr_ctu);
            this.Controls.Add(this.btn_nhap);
            this.Controls.Add(this.ultraLabel4);
            this.Controls.Add(this.lbl1);
            this.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "cp_nh";
            this.Text = "Chứng từ chi phí";
            this.Load += new System.EventHandler(this.cp_nh_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gr_ctu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.l_dt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_nt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.l_vat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.so_ct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.k_lk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tien)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.t_suat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.thue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ttoan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_dt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ten)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kieu_chi)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private Infragistics.Win.Misc.UltraLabel lbl1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Cthuvien.nut btn_nhap;
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_ctu;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource2;
        private Cthuvien.nd nd;
        private Cthuvien.nut btn_xoa;
        private Infragistics.Win.Misc.UltraLabel lbl_lct;
        private System.Windows.Forms.ComboBox l_ct;
        private Cthuvien.kieu l_dt;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager1;
        private Cthuvien.nd so_ct;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Cthuvien.so tien;
        private Cthuvien.kieu ma_nt;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Cthuvien.ngay ngay_ct;
        private Cthuvien.nhom k_lk;
        private Cthuvien.ngay ngay_ht;
        private Cthuvien.kieu l_vat;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Cthuvien.so t_suat;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Cthuvien.so ttoan;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Cthuvien.so thue;
        private Infragistics.Win.Misc.UltraLabel lbl_thue;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;
        private System.Windows.Forms.ComboBox l_pb;
        private Infragistics.Win.Misc.UltraLabel lbl_pbo;
        private System.Windows.Forms.CheckBox chk_pbo;
        private Cthuvien.nut btn_moi;
        private System.Windows.Forms.TextBox ret_ma_kh;
        private Cthuvien.DR_nhapW ma_dt;
        private Cthuvien.DR_nhapW ten;
        private Infragistics.Win.Misc.UltraLabel lbl_dt;
        private Cthuvien.DR_nhapE kieu_chi;
        private Infragistics.Win.Misc.UltraLabel ultraLabel10;
        private System.Windows.Forms.CheckBox chk_bill;
    }
}
